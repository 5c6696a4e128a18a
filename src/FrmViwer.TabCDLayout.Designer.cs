using System;
using System.Drawing;
using System.Windows.Forms;

namespace COPYTRADE
{
    public partial class FrmViwer : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Tab C and D controls share the same event handlers.
        /// </summary>
        private void InitializeTabCDLayout()
        {
            this.txtMsTick_C.EditValue = "";
            this.txtMsTick_C.Location = new System.Drawing.Point(160, 145);
            this.txtMsTick_C.Name = "txtMsTick_C";
            this.txtMsTick_C.Properties.Appearance.BackColor = System.Drawing.Color.White;
            this.txtMsTick_C.Properties.Appearance.Font = new System.Drawing.Font("굴림", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.txtMsTick_C.Properties.Appearance.ForeColor = System.Drawing.Color.Black;
            this.txtMsTick_C.Properties.Appearance.Options.UseBackColor = true;
            this.txtMsTick_C.Properties.Appearance.Options.UseFont = true;
            this.txtMsTick_C.Properties.Appearance.Options.UseForeColor = true;
            this.txtMsTick_C.Properties.Appearance.Options.UseTextOptions = true;
            this.txtMsTick_C.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.txtMsTick_C.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Style3D;
            this.txtMsTick_C.Properties.MaxLength = 10;
            this.txtMsTick_C.Size = new System.Drawing.Size(51, 22);
            this.txtMsTick_C.TabIndex = 61;
            this.txtMsTick_C.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtMsTick_KeyDown);
            // 
            // txtMsRatio_C
            // 
            this.txtMsRatio_C.EditValue = "";
            this.txtMsRatio_C.Location = new System.Drawing.Point(160, 115);
            this.txtMsRatio_C.Name = "txtMsRatio_C";
            this.txtMsRatio_C.Properties.Appearance.BackColor = System.Drawing.Color.White;
            this.txtMsRatio_C.Properties.Appearance.Font = new System.Drawing.Font("굴림", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.txtMsRatio_C.Properties.Appearance.ForeColor = System.Drawing.Color.Black;
            this.txtMsRatio_C.Properties.Appearance.Options.UseBackColor = true;
            this.txtMsRatio_C.Properties.Appearance.Options.UseFont = true;
            this.txtMsRatio_C.Properties.Appearance.Options.UseForeColor = true;
            this.txtMsRatio_C.Properties.Appearance.Options.UseTextOptions = true;
            this.txtMsRatio_C.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.txtMsRatio_C.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Style3D;
            this.txtMsRatio_C.Properties.MaxLength = 10;
            this.txtMsRatio_C.Size = new System.Drawing.Size(51, 22);
            this.txtMsRatio_C.TabIndex = 62;
            this.txtMsRatio_C.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtMsRatio_KeyDown);
            // 
            // btnMsTick_C
            // 
            this.btnMsTick_C.Appearance.Font = new System.Drawing.Font("굴림", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.btnMsTick_C.Appearance.Options.UseFont = true;
            this.btnMsTick_C.Location = new System.Drawing.Point(217, 144);
            this.btnMsTick_C.LookAndFeel.SkinName = "DevExpress Style";
            this.btnMsTick_C.LookAndFeel.UseDefaultLookAndFeel = false;
            this.btnMsTick_C.Name = "btnMsTick_C";
            this.btnMsTick_C.Size = new System.Drawing.Size(30, 24);
            this.btnMsTick_C.TabIndex = 65;
            this.btnMsTick_C.Text = "☞";
            this.btnMsTick_C.Click += new System.EventHandler(this.btnMsTick_Click);
            // 
            // btnMsRatio_C
            // 
            this.btnMsRatio_C.Appearance.Font = new System.Drawing.Font("굴림", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.btnMsRatio_C.Appearance.Options.UseFont = true;
            this.btnMsRatio_C.Location = new System.Drawing.Point(217, 114);
            this.btnMsRatio_C.LookAndFeel.SkinName = "DevExpress Style";
            this.btnMsRatio_C.LookAndFeel.UseDefaultLookAndFeel = false;
            this.btnMsRatio_C.Name = "btnMsRatio_C";
            this.btnMsRatio_C.Size = new System.Drawing.Size(30, 24);
            this.btnMsRatio_C.TabIndex = 66;
            this.btnMsRatio_C.Text = "☞";
            this.btnMsRatio_C.Click += new System.EventHandler(this.btnMsRatio_Click);
            // 
            // lblMsTick_C
            // 
            this.lblMsTick_C.Appearance.Font = new System.Drawing.Font("굴림", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lblMsTick_C.Appearance.ForeColor = System.Drawing.Color.DarkOrange;
            this.lblMsTick_C.Appearance.Options.UseFont = true;
            this.lblMsTick_C.Appearance.Options.UseForeColor = true;
            this.lblMsTick_C.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.lblMsTick_C.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.lblMsTick_C.Location = new System.Drawing.Point(253, 143);
            this.lblMsTick_C.Name = "lblMsTick_C";
            this.lblMsTick_C.Size = new System.Drawing.Size(40, 26);
            this.lblMsTick_C.TabIndex = 63;
            this.lblMsTick_C.Text = "?";
            // 
            // lblMsRatio_C
            // 
            this.lblMsRatio_C.Appearance.Font = new System.Drawing.Font("굴림", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lblMsRatio_C.Appearance.ForeColor = System.Drawing.Color.DarkOrange;
            this.lblMsRatio_C.Appearance.Options.UseFont = true;
            this.lblMsRatio_C.Appearance.Options.UseForeColor = true;
            this.lblMsRatio_C.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.lblMsRatio_C.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.lblMsRatio_C.Location = new System.Drawing.Point(253, 113);
            this.lblMsRatio_C.Name = "lblMsRatio_C";
            this.lblMsRatio_C.Size = new System.Drawing.Size(50, 26);
            this.lblMsRatio_C.TabIndex = 64;
            this.lblMsRatio_C.Text = "?";
            // 
            // chkNoneGiveupRatio_C
            // 
            this.chkNoneGiveupRatio_C.Location = new System.Drawing.Point(13, 353);
            this.chkNoneGiveupRatio_C.Name = "chkNoneGiveupRatio_C";
            this.chkNoneGiveupRatio_C.Properties.Appearance.Font = new System.Drawing.Font("굴림", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.chkNoneGiveupRatio_C.Properties.Appearance.Options.UseFont = true;
            this.chkNoneGiveupRatio_C.Properties.Caption = "미체결포기 비율(%)";
            this.chkNoneGiveupRatio_C.Size = new System.Drawing.Size(139, 19);
            this.chkNoneGiveupRatio_C.TabIndex = 0;
            this.chkNoneGiveupRatio_C.TabStop = false;
            this.chkNoneGiveupRatio_C.CheckedChanged += new System.EventHandler(this.chkNoneGiveupRatio_CheckedChanged);
            // 
            // chkNoneGiveupTime_C
            // 
            this.chkNoneGiveupTime_C.Location = new System.Drawing.Point(13, 307);
            this.chkNoneGiveupTime_C.Name = "chkNoneGiveupTime_C";
            this.chkNoneGiveupTime_C.Properties.Appearance.Font = new System.Drawing.Font("굴림", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.chkNoneGiveupTime_C.Properties.Appearance.Options.UseFont = true;
            this.chkNoneGiveupTime_C.Properties.Caption = "미체결포기 시간(초)";
            this.chkNoneGiveupTime_C.Size = new System.Drawing.Size(139, 19);
            this.chkNoneGiveupTime_C.TabIndex = 0;
            this.chkNoneGiveupTime_C.TabStop = false;
            this.chkNoneGiveupTime_C.CheckedChanged += new System.EventHandler(this.chkNoneGiveupTime_CheckedChanged);
            // 
            // txtNoneGiveupRatio_C
            // 
            this.txtNoneGiveupRatio_C.EditValue = "";
            this.txtNoneGiveupRatio_C.Location = new System.Drawing.Point(158, 351);
            this.txtNoneGiveupRatio_C.Name = "txtNoneGiveupRatio_C";
            this.txtNoneGiveupRatio_C.Properties.Appearance.BackColor = System.Drawing.Color.White;
            this.txtNoneGiveupRatio_C.Properties.Appearance.Font = new System.Drawing.Font("굴림", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.txtNoneGiveupRatio_C.Properties.Appearance.ForeColor = System.Drawing.Color.Black;
            this.txtNoneGiveupRatio_C.Properties.Appearance.Options.UseBackColor = true;
            this.txtNoneGiveupRatio_C.Properties.Appearance.Options.UseFont = true;
            this.txtNoneGiveupRatio_C.Properties.Appearance.Options.UseForeColor = true;
            this.txtNoneGiveupRatio_C.Properties.Appearance.Options.UseTextOptions = true;
            this.txtNoneGiveupRatio_C.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.txtNoneGiveupRatio_C.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Style3D;
            this.txtNoneGiveupRatio_C.Properties.MaxLength = 10;
            this.txtNoneGiveupRatio_C.Size = new System.Drawing.Size(53, 22);
            this.txtNoneGiveupRatio_C.TabIndex = 1;
            this.txtNoneGiveupRatio_C.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtNoneGiveupRatio_KeyDown);
            // 
            // txtNoneGiveupTime_C
            // 
            this.txtNoneGiveupTime_C.EditValue = "";
            this.txtNoneGiveupTime_C.Location = new System.Drawing.Point(158, 305);
            this.txtNoneGiveupTime_C.Name = "txtNoneGiveupTime_C";
            this.txtNoneGiveupTime_C.Properties.Appearance.BackColor = System.Drawing.Color.White;
            this.txtNoneGiveupTime_C.Properties.Appearance.Font = new System.Drawing.Font("굴림", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.txtNoneGiveupTime_C.Properties.Appearance.ForeColor = System.Drawing.Color.Black;
            this.txtNoneGiveupTime_C.Properties.Appearance.Options.UseBackColor = true;
            this.txtNoneGiveupTime_C.Properties.Appearance.Options.UseFont = true;
            this.txtNoneGiveupTime_C.Properties.Appearance.Options.UseForeColor = true;
            this.txtNoneGiveupTime_C.Properties.Appearance.Options.UseTextOptions = true;
            this.txtNoneGiveupTime_C.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.txtNoneGiveupTime_C.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Style3D;
            this.txtNoneGiveupTime_C.Properties.MaxLength = 10;
            this.txtNoneGiveupTime_C.Size = new System.Drawing.Size(53, 22);
            this.txtNoneGiveupTime_C.TabIndex = 1;
            this.txtNoneGiveupTime_C.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtNoneGiveupTime_KeyDown);
            // 
            // labelControl28
            // 
            this.labelControl28.Appearance.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.labelControl28.Appearance.ForeColor = System.Drawing.Color.Red;
            this.labelControl28.Appearance.Options.UseFont = true;
            this.labelControl28.Appearance.Options.UseForeColor = true;
            this.labelControl28.Appearance.Options.UseTextOptions = true;
            this.labelControl28.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.labelControl28.Location = new System.Drawing.Point(100, 61);
            this.labelControl28.Name = "labelControl28";
            this.labelControl28.Size = new System.Drawing.Size(324, 36);
            this.labelControl28.TabIndex = 60;
            this.labelControl28.Text = "신용거래 사용 시\r\nLS증권 HTS 신용계좌등록 화면 (7222) 에서\r\n반드시 신용거래유형을 \'현금형\'으로 신청 후 사용 바랍니다.";
            // 
            // lblNoneGiveupRatio_C
            // 
            this.lblNoneGiveupRatio_C.Appearance.Font = new System.Drawing.Font("굴림", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lblNoneGiveupRatio_C.Appearance.ForeColor = System.Drawing.Color.DarkOrange;
            this.lblNoneGiveupRatio_C.Appearance.Options.UseFont = true;
            this.lblNoneGiveupRatio_C.Appearance.Options.UseForeColor = true;
            this.lblNoneGiveupRatio_C.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.lblNoneGiveupRatio_C.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.lblNoneGiveupRatio_C.Location = new System.Drawing.Point(253, 349);
            this.lblNoneGiveupRatio_C.Name = "lblNoneGiveupRatio_C";
            this.lblNoneGiveupRatio_C.Size = new System.Drawing.Size(50, 26);
            this.lblNoneGiveupRatio_C.TabIndex = 47;
            this.lblNoneGiveupRatio_C.Text = "?";
            // 
            // lblNoneGiveupTime_C
            // 
            this.lblNoneGiveupTime_C.Appearance.Font = new System.Drawing.Font("굴림", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lblNoneGiveupTime_C.Appearance.ForeColor = System.Drawing.Color.DarkOrange;
            this.lblNoneGiveupTime_C.Appearance.Options.UseFont = true;
            this.lblNoneGiveupTime_C.Appearance.Options.UseForeColor = true;
            this.lblNoneGiveupTime_C.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.lblNoneGiveupTime_C.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.lblNoneGiveupTime_C.Location = new System.Drawing.Point(253, 303);
            this.lblNoneGiveupTime_C.Name = "lblNoneGiveupTime_C";
            this.lblNoneGiveupTime_C.Size = new System.Drawing.Size(40, 26);
            this.lblNoneGiveupTime_C.TabIndex = 47;
            this.lblNoneGiveupTime_C.Text = "?";
            // 
            // btnNoneGiveupRatio_C
            // 
            this.btnNoneGiveupRatio_C.Appearance.Font = new System.Drawing.Font("굴림", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.btnNoneGiveupRatio_C.Appearance.Options.UseFont = true;
            this.btnNoneGiveupRatio_C.Location = new System.Drawing.Point(217, 350);
            this.btnNoneGiveupRatio_C.LookAndFeel.SkinName = "DevExpress Style";
            this.btnNoneGiveupRatio_C.LookAndFeel.UseDefaultLookAndFeel = false;
            this.btnNoneGiveupRatio_C.Name = "btnNoneGiveupRatio_C";
            this.btnNoneGiveupRatio_C.Size = new System.Drawing.Size(30, 24);
            this.btnNoneGiveupRatio_C.TabIndex = 48;
            this.btnNoneGiveupRatio_C.Text = "☞";
            this.btnNoneGiveupRatio_C.Click += new System.EventHandler(this.btnNoneGiveupRatio_Click);
            // 
            // btnNoneGiveupTime_C
            // 
            this.btnNoneGiveupTime_C.Appearance.Font = new System.Drawing.Font("굴림", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.btnNoneGiveupTime_C.Appearance.Options.UseFont = true;
            this.btnNoneGiveupTime_C.Location = new System.Drawing.Point(217, 304);
            this.btnNoneGiveupTime_C.LookAndFeel.SkinName = "DevExpress Style";
            this.btnNoneGiveupTime_C.LookAndFeel.UseDefaultLookAndFeel = false;
            this.btnNoneGiveupTime_C.Name = "btnNoneGiveupTime_C";
            this.btnNoneGiveupTime_C.Size = new System.Drawing.Size(30, 24);
            this.btnNoneGiveupTime_C.TabIndex = 48;
            this.btnNoneGiveupTime_C.Text = "☞";
            this.btnNoneGiveupTime_C.Click += new System.EventHandler(this.btnNoneGiveupTime_Click);
            // 
            // chkChoojongMargin_C
            // 
            this.chkChoojongMargin_C.Location = new System.Drawing.Point(13, 58);
            this.chkChoojongMargin_C.Name = "chkChoojongMargin_C";
            this.chkChoojongMargin_C.Properties.Appearance.Font = new System.Drawing.Font("굴림", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.chkChoojongMargin_C.Properties.Appearance.Options.UseFont = true;
            this.chkChoojongMargin_C.Properties.Caption = "신용매수";
            this.chkChoojongMargin_C.Size = new System.Drawing.Size(73, 19);
            this.chkChoojongMargin_C.TabIndex = 0;
            this.chkChoojongMargin_C.TabStop = false;
            this.chkChoojongMargin_C.CheckedChanged += new System.EventHandler(this.chkChoojongMargin_CheckedChanged);
            // 
            // chkChoojongGiveUpValue_C
            // 
            this.chkChoojongGiveUpValue_C.Location = new System.Drawing.Point(13, 193);
            this.chkChoojongGiveUpValue_C.Name = "chkChoojongGiveUpValue_C";
            this.chkChoojongGiveUpValue_C.Properties.Appearance.Font = new System.Drawing.Font("굴림", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.chkChoojongGiveUpValue_C.Properties.Appearance.Options.UseFont = true;
            this.chkChoojongGiveUpValue_C.Properties.Caption = "매수금지 호가잔량 금액(만원):";
            this.chkChoojongGiveUpValue_C.Size = new System.Drawing.Size(194, 19);
            this.chkChoojongGiveUpValue_C.TabIndex = 3;
            this.chkChoojongGiveUpValue_C.CheckedChanged += new System.EventHandler(this.chkChoojongGiveUpValue_CheckedChanged);
            // 
            // chkChoojongGiveUpRate_C
            // 
            this.chkChoojongGiveUpRate_C.Location = new System.Drawing.Point(13, 240);
            this.chkChoojongGiveUpRate_C.Name = "chkChoojongGiveUpRate_C";
            this.chkChoojongGiveUpRate_C.Properties.Appearance.Font = new System.Drawing.Font("굴림", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.chkChoojongGiveUpRate_C.Properties.Appearance.Options.UseFont = true;
            this.chkChoojongGiveUpRate_C.Properties.Caption = "매수금지 매수금액 비중(소수점)";
            this.chkChoojongGiveUpRate_C.Size = new System.Drawing.Size(210, 19);
            this.chkChoojongGiveUpRate_C.TabIndex = 5;
            this.chkChoojongGiveUpRate_C.CheckedChanged += new System.EventHandler(this.chkChoojongGiveUpRate_CheckedChanged);
            // 
            // xtraTabPage6
            // 
            this.xtraTabPage6.Controls.Add(this.panelControl8);
            this.xtraTabPage6.Name = "xtraTabPage6";
            this.xtraTabPage6.Size = new System.Drawing.Size(487, 590);
            this.xtraTabPage6.Text = "D (ETF)";
            // 
            // panelControl8
            // 
            this.panelControl8.Controls.Add(this.groupControl15);
            this.panelControl8.Controls.Add(this.groupControl16);
            this.panelControl8.Controls.Add(this.groupControl17);
            this.panelControl8.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelControl8.Location = new System.Drawing.Point(0, 0);
            this.panelControl8.Name = "panelControl8";
            this.panelControl8.Size = new System.Drawing.Size(487, 590);
            this.panelControl8.TabIndex = 57;
            // 
            // groupControl15
            // 
            this.groupControl15.Controls.Add(this.labelControl7);
            this.groupControl15.Controls.Add(this.labelControl35);
            this.groupControl15.Controls.Add(this.btnChoojongRate_D);
            this.groupControl15.Controls.Add(this.txtChoojongRate_D);
            this.groupControl15.Controls.Add(this.lblChoojongRate_D);
            this.groupControl15.Location = new System.Drawing.Point(12, 10);
            this.groupControl15.Name = "groupControl15";
            this.groupControl15.Size = new System.Drawing.Size(460, 82);
            this.groupControl15.TabIndex = 55;
            this.groupControl15.Text = "배 수";
            // 
            // labelControl7
            // 
            this.labelControl7.Appearance.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.labelControl7.Appearance.ForeColor = System.Drawing.Color.Gray;
            this.labelControl7.Appearance.Options.UseFont = true;
            this.labelControl7.Appearance.Options.UseForeColor = true;
            this.labelControl7.Appearance.Options.UseTextOptions = true;
            this.labelControl7.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.labelControl7.Location = new System.Drawing.Point(13, 58);
            this.labelControl7.Name = "labelControl7";
            this.labelControl7.Size = new System.Drawing.Size(404, 12);
            this.labelControl7.TabIndex = 61;
            this.labelControl7.Text = "예를들어 배수가 3인 경우, 운전자의 매매체결이 5주 수신 되면 15주를 매매";
            // 
            // labelControl35
            // 
            this.labelControl35.Appearance.Font = new System.Drawing.Font("굴림", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.labelControl35.Appearance.Options.UseFont = true;
            this.labelControl35.Location = new System.Drawing.Point(13, 34);
            this.labelControl35.Name = "labelControl35";
            this.labelControl35.Size = new System.Drawing.Size(105, 13);
            this.labelControl35.TabIndex = 52;
            this.labelControl35.Text = "매매 배수(소수점)";
            // 
            // groupControl16
            // 
            this.groupControl16.Controls.Add(this.chkAutoBojungMd_D);
            this.groupControl16.Controls.Add(this.chkChoojongMd_D);
            this.groupControl16.Location = new System.Drawing.Point(12, 519);
            this.groupControl16.Name = "groupControl16";
            this.groupControl16.Size = new System.Drawing.Size(460, 61);
            this.groupControl16.TabIndex = 55;
            this.groupControl16.Text = "매 도";
            // 
            // chkAutoBojungMd_D
            // 
            this.chkAutoBojungMd_D.EditValue = true;
            this.chkAutoBojungMd_D.Location = new System.Drawing.Point(135, 32);
            this.chkAutoBojungMd_D.Name = "chkAutoBojungMd_D";
            this.chkAutoBojungMd_D.Properties.Caption = "자동매도보정 가능";
            this.chkAutoBojungMd_D.Size = new System.Drawing.Size(137, 19);
            this.chkAutoBojungMd_D.TabIndex = 3;
            this.chkAutoBojungMd_D.CheckedChanged += new System.EventHandler(this.chkAutoBojungMd_CheckedChanged);
            // 
            // groupControl17
            // 
            this.groupControl17.Controls.Add(this.chkAutoBojungMs_D);
            this.groupControl17.Controls.Add(this.labelControl31);
            this.groupControl17.Controls.Add(this.labelControl27);
            this.groupControl17.Controls.Add(this.labelControl11);
            this.groupControl17.Controls.Add(this.labelControl10);
            this.groupControl17.Controls.Add(this.chkMsRatio_D);
            this.groupControl17.Controls.Add(this.chkMsTick_D);
            this.groupControl17.Controls.Add(this.txtMsTick_D);
            this.groupControl17.Controls.Add(this.txtMsRatio_D);
            this.groupControl17.Controls.Add(this.btnMsTick_D);
            this.groupControl17.Controls.Add(this.btnMsRatio_D);
            this.groupControl17.Controls.Add(this.lblMsTick_D);
            this.groupControl17.Controls.Add(this.lblMsRatio_D);
            this.groupControl17.Controls.Add(this.chkChoojongMs_D);
            this.groupControl17.Controls.Add(this.chkNoneGiveupRatio_D);
            this.groupControl17.Controls.Add(this.btnChoojongGiveUpRate_D);
            this.groupControl17.Controls.Add(this.txtChoojongGiveUpRate_D);
            this.groupControl17.Controls.Add(this.chkNoneGiveupTime_D);
            this.groupControl17.Controls.Add(this.lblChoojongGiveUpRate_D);
            this.groupControl17.Controls.Add(this.btnChoojongGiveUpValue_D);
            this.groupControl17.Controls.Add(this.txtNoneGiveupRatio_D);
            this.groupControl17.Controls.Add(this.txtNoneGiveupTime_D);
            this.groupControl17.Controls.Add(this.labelControl38);
            this.groupControl17.Controls.Add(this.lblNoneGiveupRatio_D);
            this.groupControl17.Controls.Add(this.txtChoojongGiveUpValue_D);
            this.groupControl17.Controls.Add(this.lblChoojongGiveUpValue_D);
            this.groupControl17.Controls.Add(this.lblNoneGiveupTime_D);
            this.groupControl17.Controls.Add(this.btnNoneGiveupRatio_D);
            this.groupControl17.Controls.Add(this.btnNoneGiveupTime_D);
            this.groupControl17.Controls.Add(this.chkChoojongMargin_D);
            this.groupControl17.Controls.Add(this.chkChoojongGiveUpValue_D);
            this.groupControl17.Controls.Add(this.chkChoojongGiveUpRate_D);
            this.groupControl17.Location = new System.Drawing.Point(12, 99);
            this.groupControl17.Name = "groupControl17";
            this.groupControl17.Size = new System.Drawing.Size(460, 413);
            this.groupControl17.TabIndex = 55;
            this.groupControl17.Text = "매 수";
            // 
            // chkAutoBojungMs_D
            // 
            this.chkAutoBojungMs_D.Enabled = false;
            this.chkAutoBojungMs_D.Location = new System.Drawing.Point(135, 31);
            this.chkAutoBojungMs_D.Name = "chkAutoBojungMs_D";
            this.chkAutoBojungMs_D.Properties.Caption = "자동매수보정 가능";
            this.chkAutoBojungMs_D.Size = new System.Drawing.Size(137, 19);
            this.chkAutoBojungMs_D.TabIndex = 74;
            // 
            // labelControl31
            // 
            this.labelControl31.Appearance.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.labelControl31.Appearance.ForeColor = System.Drawing.Color.Gray;
            this.labelControl31.Appearance.Options.UseFont = true;
            this.labelControl31.Appearance.Options.UseForeColor = true;
            this.labelControl31.Appearance.Options.UseTextOptions = true;
            this.labelControl31.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.labelControl31.Location = new System.Drawing.Point(31, 380);
            this.labelControl31.Name = "labelControl31";
            this.labelControl31.Size = new System.Drawing.Size(285, 12);
            this.labelControl31.TabIndex = 70;
            this.labelControl31.Text = "현재가와 주문가격 간 이격이 n% 이상 벌어지면 포기";
            // 
            // labelControl27
            // 
            this.labelControl27.Appearance.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.labelControl27.Appearance.ForeColor = System.Drawing.Color.Gray;
            this.labelControl27.Appearance.Options.UseFont = true;
            this.labelControl27.Appearance.Options.UseForeColor = true;
            this.labelControl27.Appearance.Options.UseTextOptions = true;
            this.labelControl27.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.labelControl27.Location = new System.Drawing.Point(31, 334);
            this.labelControl27.Name = "labelControl27";
            this.labelControl27.Size = new System.Drawing.Size(251, 12);
            this.labelControl27.TabIndex = 69;
            this.labelControl27.Text = "매수주문 뒤 n초 간 체결되지 않으면 매수 포기";
            // 
            // labelControl11
            // 
            this.labelControl11.Appearance.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.labelControl11.Appearance.ForeColor = System.Drawing.Color.Gray;
            this.labelControl11.Appearance.Options.UseFont = true;
            this.labelControl11.Appearance.Options.UseForeColor = true;
            this.labelControl11.Appearance.Options.UseTextOptions = true;
            this.labelControl11.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.labelControl11.Location = new System.Drawing.Point(31, 266);
            this.labelControl11.Name = "labelControl11";
            this.labelControl11.Size = new System.Drawing.Size(382, 12);
            this.labelControl11.TabIndex = 61;
            this.labelControl11.Text = "매수예정금액 / 매도호가잔량합,  비중이 설정한 값 이상이면 매수 금지";
            // 
            // labelControl10
            // 
            this.labelControl10.Appearance.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.labelControl10.Appearance.ForeColor = System.Drawing.Color.Gray;
            this.labelControl10.Appearance.Options.UseFont = true;
            this.labelControl10.Appearance.Options.UseForeColor = true;
            this.labelControl10.Appearance.Options.UseTextOptions = true;
            this.labelControl10.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.labelControl10.Location = new System.Drawing.Point(31, 218);
            this.labelControl10.Name = "labelControl10";
            this.labelControl10.Size = new System.Drawing.Size(300, 12);
            this.labelControl10.TabIndex = 61;
            this.labelControl10.Text = "매도10호가 잔량금액합이 설정한 값 미만이면 매수 금지";
            // 
            // chkMsRatio_D
            // 
            this.chkMsRatio_D.EditValue = true;
            this.chkMsRatio_D.Location = new System.Drawing.Point(13, 117);
            this.chkMsRatio_D.Name = "chkMsRatio_D";
            this.chkMsRatio_D.Properties.Caption = "n% 위로 매수주문";
            this.chkMsRatio_D.Properties.CheckBoxOptions.Style = DevExpress.XtraEditors.Controls.CheckBoxStyle.CircleType1;
            this.chkMsRatio_D.Properties.RadioGroupIndex = 1;
            this.chkMsRatio_D.Size = new System.Drawing.Size(127, 19);
            this.chkMsRatio_D.TabIndex = 67;
            this.chkMsRatio_D.CheckedChanged += new System.EventHandler(this.chkMsRatio_CheckedChanged);
            // 
            // chkMsTick_D
            // 
            this.chkMsTick_D.Location = new System.Drawing.Point(13, 147);
            this.chkMsTick_D.Name = "chkMsTick_D";
            this.chkMsTick_D.Properties.Caption = "n틱 위로 매수주문";
            this.chkMsTick_D.Properties.CheckBoxOptions.Style = DevExpress.XtraEditors.Controls.CheckBoxStyle.CircleType1;
            this.chkMsTick_D.Properties.RadioGroupIndex = 1;
            this.chkMsTick_D.Size = new System.Drawing.Size(127, 19);
            this.chkMsTick_D.TabIndex = 68;
            this.chkMsTick_D.TabStop = false;
            this.chkMsTick_D.CheckedChanged += new System.EventHandler(this.chkMsTick_CheckedChanged);
            // 
            // txtMsTick_D
            // 
            this.txtMsTick_D.EditValue = "";
            this.txtMsTick_D.Location = new System.Drawing.Point(160, 145);
            this.txtMsTick_D.Name = "txtMsTick_D";
            this.txtMsTick_D.Properties.Appearance.BackColor = System.Drawing.Color.White;
            this.txtMsTick_D.Properties.Appearance.Font = new System.Drawing.Font("굴림", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.txtMsTick_D.Properties.Appearance.ForeColor = System.Drawing.Color.Black;
            this.txtMsTick_D.Properties.Appearance.Options.UseBackColor = true;
            this.txtMsTick_D.Properties.Appearance.Options.UseFont = true;
            this.txtMsTick_D.Properties.Appearance.Options.UseForeColor = true;
            this.txtMsTick_D.Properties.Appearance.Options.UseTextOptions = true;
            this.txtMsTick_D.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.txtMsTick_D.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Style3D;
            this.txtMsTick_D.Properties.MaxLength = 10;
            this.txtMsTick_D.Size = new System.Drawing.Size(51, 22);
            this.txtMsTick_D.TabIndex = 61;
            this.txtMsTick_D.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtMsTick_KeyDown);
            // 
            // txtMsRatio_D
            // 
            this.txtMsRatio_D.EditValue = "";
            this.txtMsRatio_D.Location = new System.Drawing.Point(160, 115);
            this.txtMsRatio_D.Name = "txtMsRatio_D";
            this.txtMsRatio_D.Properties.Appearance.BackColor = System.Drawing.Color.White;
            this.txtMsRatio_D.Properties.Appearance.Font = new System.Drawing.Font("굴림", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.txtMsRatio_D.Properties.Appearance.ForeColor = System.Drawing.Color.Black;
            this.txtMsRatio_D.Properties.Appearance.Options.UseBackColor = true;
            this.txtMsRatio_D.Properties.Appearance.Options.UseFont = true;
            this.txtMsRatio_D.Properties.Appearance.Options.UseForeColor = true;
            this.txtMsRatio_D.Properties.Appearance.Options.UseTextOptions = true;
            this.txtMsRatio_D.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.txtMsRatio_D.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Style3D;
            this.txtMsRatio_D.Properties.MaxLength = 10;
            this.txtMsRatio_D.Size = new System.Drawing.Size(51, 22);
            this.txtMsRatio_D.TabIndex = 62;
            this.txtMsRatio_D.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtMsRatio_KeyDown);
            // 
            // btnMsTick_D
            // 
            this.btnMsTick_D.Appearance.Font = new System.Drawing.Font("굴림", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.btnMsTick_D.Appearance.Options.UseFont = true;
            this.btnMsTick_D.Location = new System.Drawing.Point(217, 144);
            this.btnMsTick_D.LookAndFeel.SkinName = "DevExpress Style";
            this.btnMsTick_D.LookAndFeel.UseDefaultLookAndFeel = false;
            this.btnMsTick_D.Name = "btnMsTick_D";
            this.btnMsTick_D.Size = new System.Drawing.Size(30, 24);
            this.btnMsTick_D.TabIndex = 65;
            this.btnMsTick_D.Text = "☞";
            this.btnMsTick_D.Click += new System.EventHandler(this.btnMsTick_Click);
            // 
            // btnMsRatio_D
            // 
            this.btnMsRatio_D.Appearance.Font = new System.Drawing.Font("굴림", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.btnMsRatio_D.Appearance.Options.UseFont = true;
            this.btnMsRatio_D.Location = new System.Drawing.Point(217, 114);
            this.btnMsRatio_D.LookAndFeel.SkinName = "DevExpress Style";
            this.btnMsRatio_D.LookAndFeel.UseDefaultLookAndFeel = false;
            this.btnMsRatio_D.Name = "btnMsRatio_D";
            this.btnMsRatio_D.Size = new System.Drawing.Size(30, 24);
            this.btnMsRatio_D.TabIndex = 66;
            this.btnMsRatio_D.Text = "☞";
            this.btnMsRatio_D.Click += new System.EventHandler(this.btnMsRatio_Click);
            // 
            // lblMsTick_D
            // 
            this.lblMsTick_D.Appearance.Font = new System.Drawing.Font("굴림", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lblMsTick_D.Appearance.ForeColor = System.Drawing.Color.DarkOrange;
            this.lblMsTick_D.Appearance.Options.UseFont = true;
            this.lblMsTick_D.Appearance.Options.UseForeColor = true;
            this.lblMsTick_D.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.lblMsTick_D.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.lblMsTick_D.Location = new System.Drawing.Point(253, 143);
            this.lblMsTick_D.Name = "lblMsTick_D";
            this.lblMsTick_D.Size = new System.Drawing.Size(40, 26);
            this.lblMsTick_D.TabIndex = 63;
            this.lblMsTick_D.Text = "?";
            // 
            // lblMsRatio_D
            // 
            this.lblMsRatio_D.Appearance.Font = new System.Drawing.Font("굴림", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lblMsRatio_D.Appearance.ForeColor = System.Drawing.Color.DarkOrange;
            this.lblMsRatio_D.Appearance.Options.UseFont = true;
            this.lblMsRatio_D.Appearance.Options.UseForeColor = true;
            this.lblMsRatio_D.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.lblMsRatio_D.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.lblMsRatio_D.Location = new System.Drawing.Point(253, 113);
            this.lblMsRatio_D.Name = "lblMsRatio_D";
            this.lblMsRatio_D.Size = new System.Drawing.Size(50, 26);
            this.lblMsRatio_D.TabIndex = 64;
            this.lblMsRatio_D.Text = "?";
            // 
            // chkNoneGiveupRatio_D
            // 
            this.chkNoneGiveupRatio_D.Location = new System.Drawing.Point(13, 353);
            this.chkNoneGiveupRatio_D.Name = "chkNoneGiveupRatio_D";
            this.chkNoneGiveupRatio_D.Properties.Appearance.Font = new System.Drawing.Font("굴림", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.chkNoneGiveupRatio_D.Properties.Appearance.Options.UseFont = true;
            this.chkNoneGiveupRatio_D.Properties.Caption = "미체결포기 비율(%)";
            this.chkNoneGiveupRatio_D.Size = new System.Drawing.Size(139, 19);
            this.chkNoneGiveupRatio_D.TabIndex = 0;
            this.chkNoneGiveupRatio_D.TabStop = false;
            this.chkNoneGiveupRatio_D.CheckedChanged += new System.EventHandler(this.chkNoneGiveupRatio_CheckedChanged);
            // 
            // chkNoneGiveupTime_D
            // 
            this.chkNoneGiveupTime_D.Location = new System.Drawing.Point(13, 307);
            this.chkNoneGiveupTime_D.Name = "chkNoneGiveupTime_D";
            this.chkNoneGiveupTime_D.Properties.Appearance.Font = new System.Drawing.Font("굴림", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.chkNoneGiveupTime_D.Properties.Appearance.Options.UseFont = true;
            this.chkNoneGiveupTime_D.Properties.Caption = "미체결포기 시간(초)";
            this.chkNoneGiveupTime_D.Size = new System.Drawing.Size(139, 19);
            this.chkNoneGiveupTime_D.TabIndex = 0;
            this.chkNoneGiveupTime_D.TabStop = false;
            this.chkNoneGiveupTime_D.CheckedChanged += new System.EventHandler(this.chkNoneGiveupTime_CheckedChanged);
            // 
            // txtNoneGiveupRatio_D
            // 
            this.txtNoneGiveupRatio_D.EditValue = "";
            this.txtNoneGiveupRatio_D.Location = new System.Drawing.Point(158, 351);
            this.txtNoneGiveupRatio_D.Name = "txtNoneGiveupRatio_D";
            this.txtNoneGiveupRatio_D.Properties.Appearance.BackColor = System.Drawing.Color.White;
            this.txtNoneGiveupRatio_D.Properties.Appearance.Font = new System.Drawing.Font("굴림", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.txtNoneGiveupRatio_D.Properties.Appearance.ForeColor = System.Drawing.Color.Black;
            this.txtNoneGiveupRatio_D.Properties.Appearance.Options.UseBackColor = true;
            this.txtNoneGiveupRatio_D.Properties.Appearance.Options.UseFont = true;
            this.txtNoneGiveupRatio_D.Properties.Appearance.Options.UseForeColor = true;
            this.txtNoneGiveupRatio_D.Properties.Appearance.Options.UseTextOptions = true;
            this.txtNoneGiveupRatio_D.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.txtNoneGiveupRatio_D.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Style3D;
            this.txtNoneGiveupRatio_D.Properties.MaxLength = 10;
            this.txtNoneGiveupRatio_D.Size = new System.Drawing.Size(53, 22);
            this.txtNoneGiveupRatio_D.TabIndex = 1;
            this.txtNoneGiveupRatio_D.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtNoneGiveupRatio_KeyDown);
            // 
            // txtNoneGiveupTime_D
            // 
            this.txtNoneGiveupTime_D.EditValue = "";
            this.txtNoneGiveupTime_D.Location = new System.Drawing.Point(158, 305);
            this.txtNoneGiveupTime_D.Name = "txtNoneGiveupTime_D";
            this.txtNoneGiveupTime_D.Properties.Appearance.BackColor = System.Drawing.Color.White;
            this.txtNoneGiveupTime_D.Properties.Appearance.Font = new System.Drawing.Font("굴림", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.txtNoneGiveupTime_D.Properties.Appearance.ForeColor = System.Drawing.Color.Black;
            this.txtNoneGiveupTime_D.Properties.Appearance.Options.UseBackColor = true;
            this.txtNoneGiveupTime_D.Properties.Appearance.Options.UseFont = true;
            this.txtNoneGiveupTime_D.Properties.Appearance.Options.UseForeColor = true;
            this.txtNoneGiveupTime_D.Properties.Appearance.Options.UseTextOptions = true;
            this.txtNoneGiveupTime_D.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.txtNoneGiveupTime_D.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Style3D;
            this.txtNoneGiveupTime_D.Properties.MaxLength = 10;
            this.txtNoneGiveupTime_D.Size = new System.Drawing.Size(53, 22);
            this.txtNoneGiveupTime_D.TabIndex = 1;
            this.txtNoneGiveupTime_D.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtNoneGiveupTime_KeyDown);
            // 
            // labelControl38
            // 
            this.labelControl38.Appearance.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.labelControl38.Appearance.ForeColor = System.Drawing.Color.Red;
            this.labelControl38.Appearance.Options.UseFont = true;
            this.labelControl38.Appearance.Options.UseForeColor = true;
            this.labelControl38.Appearance.Options.UseTextOptions = true;
            this.labelControl38.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.labelControl38.Location = new System.Drawing.Point(100, 61);
            this.labelControl38.Name = "labelControl38";
            this.labelControl38.Size = new System.Drawing.Size(324, 36);
            this.labelControl38.TabIndex = 60;
            this.labelControl38.Text = "신용거래 사용 시\r\nLS증권 HTS 신용계좌등록 화면 (7222) 에서\r\n반드시 신용거래유형을 \'현금형\'으로 신청 후 사용 바랍니다.";
            // 
            // lblNoneGiveupRatio_D
            // 
            this.lblNoneGiveupRatio_D.Appearance.Font = new System.Drawing.Font("굴림", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lblNoneGiveupRatio_D.Appearance.ForeColor = System.Drawing.Color.DarkOrange;
            this.lblNoneGiveupRatio_D.Appearance.Options.UseFont = true;
            this.lblNoneGiveupRatio_D.Appearance.Options.UseForeColor = true;
            this.lblNoneGiveupRatio_D.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.lblNoneGiveupRatio_D.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.lblNoneGiveupRatio_D.Location = new System.Drawing.Point(253, 349);
            this.lblNoneGiveupRatio_D.Name = "lblNoneGiveupRatio_D";
            this.lblNoneGiveupRatio_D.Size = new System.Drawing.Size(50, 26);
            this.lblNoneGiveupRatio_D.TabIndex = 47;
            this.lblNoneGiveupRatio_D.Text = "?";
            // 
            // lblNoneGiveupTime_D
            // 
            this.lblNoneGiveupTime_D.Appearance.Font = new System.Drawing.Font("굴림", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lblNoneGiveupTime_D.Appearance.ForeColor = System.Drawing.Color.DarkOrange;
            this.lblNoneGiveupTime_D.Appearance.Options.UseFont = true;
            this.lblNoneGiveupTime_D.Appearance.Options.UseForeColor = true;
            this.lblNoneGiveupTime_D.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.lblNoneGiveupTime_D.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.lblNoneGiveupTime_D.Location = new System.Drawing.Point(253, 303);
            this.lblNoneGiveupTime_D.Name = "lblNoneGiveupTime_D";
        }
    }
}
