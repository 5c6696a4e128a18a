namespace COPYTRADE
{
    partial class FrmViwer
    {
        private void InitializeTabBLayout()
        {
            this.lblChoojongGiveUpRate_A.Appearance.ForeColor = System.Drawing.Color.DarkOrange;
            this.lblChoojongGiveUpRate_A.Appearance.Options.UseFont = true;
            this.lblChoojongGiveUpRate_A.Appearance.Options.UseForeColor = true;
            this.lblChoojongGiveUpRate_A.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblChoojongGiveUpRate_A.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.lblChoojongGiveUpRate_A.Location = new System.Drawing.Point(345, 236);
            this.lblChoojongGiveUpRate_A.Name = "lblChoojongGiveUpRate_A";
            this.lblChoojongGiveUpRate_A.Size = new System.Drawing.Size(39, 26);
            this.lblChoojongGiveUpRate_A.TabIndex = 47;
            this.lblChoojongGiveUpRate_A.Text = "9.99";

            // xtraTabPage4 (B)
            this.xtraTabPage4.Controls.Add(this.panelControl6);
            this.xtraTabPage4.Name = "xtraTabPage4";
            this.xtraTabPage4.Size = new System.Drawing.Size(487, 590);
            this.xtraTabPage4.Text = "B (PQR)";

            this.panelControl6.Controls.Add(this.groupControl9);
            this.panelControl6.Controls.Add(this.groupControl10);
            this.panelControl6.Controls.Add(this.groupControl11);
            this.panelControl6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelControl6.Location = new System.Drawing.Point(0, 0);
            this.panelControl6.Name = "panelControl6";
            this.panelControl6.Size = new System.Drawing.Size(487, 590);
            this.panelControl6.TabIndex = 57;

            this.groupControl9.Controls.Add(this.labelControl13);
            this.groupControl9.Controls.Add(this.labelControl9);
            this.groupControl9.Controls.Add(this.btnChoojongRate_B);
            this.groupControl9.Controls.Add(this.txtChoojongRate_B);
            this.groupControl9.Controls.Add(this.lblChoojongRate_B);
            this.groupControl9.Location = new System.Drawing.Point(12, 10);
            this.groupControl9.Name = "groupControl9";
            this.groupControl9.Size = new System.Drawing.Size(460, 82);
            this.groupControl9.TabIndex = 55;
            this.groupControl9.Text = "배 수";

            this.labelControl13.Appearance.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.labelControl13.Appearance.ForeColor = System.Drawing.Color.Gray;
            this.labelControl13.Appearance.Options.UseFont = true;
            this.labelControl13.Appearance.Options.UseForeColor = true;
            this.labelControl13.Appearance.Options.UseTextOptions = true;
            this.labelControl13.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.labelControl13.Location = new System.Drawing.Point(13, 58);
            this.labelControl13.Name = "labelControl13";
            this.labelControl13.Size = new System.Drawing.Size(404, 12);
            this.labelControl13.TabIndex = 62;
            this.labelControl13.Text = "예를들어 배수가 3인 경우, 운전자의 매매체결이 5주 수신 되면 15주를 매매";

            this.labelControl9.Appearance.Font = new System.Drawing.Font("굴림", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.labelControl9.Appearance.Options.UseFont = true;
            this.labelControl9.Location = new System.Drawing.Point(13, 34);
            this.labelControl9.Name = "labelControl9";
            this.labelControl9.Size = new System.Drawing.Size(105, 13);
            this.labelControl9.TabIndex = 52;
            this.labelControl9.Text = "매매 배수(소수점)";

            this.groupControl10.Controls.Add(this.chkAutoBojungMd_B);
            this.groupControl10.Controls.Add(this.chkChoojongMd_B);
            this.groupControl10.Location = new System.Drawing.Point(12, 519);
            this.groupControl10.Name = "groupControl10";
            this.groupControl10.Size = new System.Drawing.Size(460, 61);
            this.groupControl10.TabIndex = 55;
            this.groupControl10.Text = "매 도";

            this.chkAutoBojungMd_B.EditValue = true;
            this.chkAutoBojungMd_B.Location = new System.Drawing.Point(135, 32);
            this.chkAutoBojungMd_B.Name = "chkAutoBojungMd_B";
            this.chkAutoBojungMd_B.Properties.Caption = "자동매도보정 가능";
            this.chkAutoBojungMd_B.Size = new System.Drawing.Size(137, 19);
            this.chkAutoBojungMd_B.TabIndex = 2;
            this.chkAutoBojungMd_B.CheckedChanged += new System.EventHandler(this.chkAutoBojungMd_CheckedChanged);

            this.groupControl11.Controls.Add(this.chkAutoBojungMs_B);
            this.groupControl11.Controls.Add(this.labelControl29);
            this.groupControl11.Controls.Add(this.labelControl24);
            this.groupControl11.Controls.Add(this.labelControl20);
            this.groupControl11.Controls.Add(this.labelControl16);
            this.groupControl11.Controls.Add(this.chkMsRatio_B);
            this.groupControl11.Controls.Add(this.chkMsTick_B);
            this.groupControl11.Controls.Add(this.txtMsTick_B);
            this.groupControl11.Controls.Add(this.txtMsRatio_B);
            this.groupControl11.Controls.Add(this.btnMsTick_B);
            this.groupControl11.Controls.Add(this.btnMsRatio_B);
            this.groupControl11.Controls.Add(this.lblMsTick_B);
            this.groupControl11.Controls.Add(this.lblMsRatio_B);
            this.groupControl11.Controls.Add(this.chkNoneGiveupRatio_B);
            this.groupControl11.Controls.Add(this.btnChoojongGiveUpRate_B);
            this.groupControl11.Controls.Add(this.chkChoojongMs_B);
            this.groupControl11.Controls.Add(this.chkNoneGiveupTime_B);
            this.groupControl11.Controls.Add(this.txtNoneGiveupRatio_B);
            this.groupControl11.Controls.Add(this.txtChoojongGiveUpRate_B);
            this.groupControl11.Controls.Add(this.txtNoneGiveupTime_B);
            this.groupControl11.Controls.Add(this.labelControl12);
            this.groupControl11.Controls.Add(this.lblNoneGiveupRatio_B);
            this.groupControl11.Controls.Add(this.lblNoneGiveupTime_B);
            this.groupControl11.Controls.Add(this.btnChoojongGiveUpValue_B);
            this.groupControl11.Controls.Add(this.lblChoojongGiveUpRate_B);
            this.groupControl11.Controls.Add(this.btnNoneGiveupRatio_B);
            this.groupControl11.Controls.Add(this.btnNoneGiveupTime_B);
            this.groupControl11.Controls.Add(this.chkChoojongMargin_B);
            this.groupControl11.Controls.Add(this.txtChoojongGiveUpValue_B);
            this.groupControl11.Controls.Add(this.chkChoojongGiveUpValue_B);
            this.groupControl11.Controls.Add(this.chkChoojongGiveUpRate_B);
            this.groupControl11.Controls.Add(this.lblChoojongGiveUpValue_B);
            this.groupControl11.Location = new System.Drawing.Point(12, 99);
            this.groupControl11.Name = "groupControl11";
            this.groupControl11.Size = new System.Drawing.Size(460, 413);
            this.groupControl11.TabIndex = 55;
            this.groupControl11.Text = "매 수";

            this.chkAutoBojungMs_B.Enabled = false;
            this.chkAutoBojungMs_B.Location = new System.Drawing.Point(135, 31);
            this.chkAutoBojungMs_B.Name = "chkAutoBojungMs_B";
            this.chkAutoBojungMs_B.Properties.Caption = "자동매수보정 가능";
            this.chkAutoBojungMs_B.Size = new System.Drawing.Size(137, 19);
            this.chkAutoBojungMs_B.TabIndex = 73;

            this.labelControl29.Appearance.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.labelControl29.Appearance.ForeColor = System.Drawing.Color.Gray;
            this.labelControl29.Appearance.Options.UseFont = true;
            this.labelControl29.Appearance.Options.UseForeColor = true;
            this.labelControl29.Appearance.Options.UseTextOptions = true;
            this.labelControl29.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.labelControl29.Location = new System.Drawing.Point(31, 380);
            this.labelControl29.Name = "labelControl29";
            this.labelControl29.Size = new System.Drawing.Size(285, 12);
            this.labelControl29.TabIndex = 72;
            this.labelControl29.Text = "현재가와 주문가격 간 이격이 n% 이상 벌어지면 포기";

            this.labelControl24.Appearance.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.labelControl24.Appearance.ForeColor = System.Drawing.Color.Gray;
            this.labelControl24.Appearance.Options.UseFont = true;
            this.labelControl24.Appearance.Options.UseForeColor = true;
            this.labelControl24.Appearance.Options.UseTextOptions = true;
            this.labelControl24.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.labelControl24.Location = new System.Drawing.Point(31, 334);
            this.labelControl24.Name = "labelControl24";
            this.labelControl24.Size = new System.Drawing.Size(251, 12);
            this.labelControl24.TabIndex = 71;
            this.labelControl24.Text = "매수주문 뒤 n초 간 체결되지 않으면 매수 포기";

            this.labelControl20.Appearance.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.labelControl20.Appearance.ForeColor = System.Drawing.Color.Gray;
            this.labelControl20.Appearance.Options.UseFont = true;
            this.labelControl20.Appearance.Options.UseForeColor = true;
            this.labelControl20.Appearance.Options.UseTextOptions = true;
            this.labelControl20.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.labelControl20.Location = new System.Drawing.Point(31, 266);
            this.labelControl20.Name = "labelControl20";
            this.labelControl20.Size = new System.Drawing.Size(382, 12);
            this.labelControl20.TabIndex = 70;
            this.labelControl20.Text = "매수예정금액 / 매도호가잔량합,  비중이 설정한 값 이상이면 매수 금지";

            this.labelControl16.Appearance.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.labelControl16.Appearance.ForeColor = System.Drawing.Color.Gray;
            this.labelControl16.Appearance.Options.UseFont = true;
            this.labelControl16.Appearance.Options.UseForeColor = true;
            this.labelControl16.Appearance.Options.UseTextOptions = true;
            this.labelControl16.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.labelControl16.Location = new System.Drawing.Point(31, 218);
            this.labelControl16.Name = "labelControl16";
            this.labelControl16.Size = new System.Drawing.Size(300, 12);
            this.labelControl16.TabIndex = 69;
            this.labelControl16.Text = "매도10호가 잔량금액합이 설정한 값 미만이면 매수 금지";

            this.chkMsRatio_B.EditValue = true;
            this.chkMsRatio_B.Location = new System.Drawing.Point(13, 117);
            this.chkMsRatio_B.Name = "chkMsRatio_B";
            this.chkMsRatio_B.Properties.Caption = "n% 위로 매수주문";
            this.chkMsRatio_B.Properties.CheckBoxOptions.Style = DevExpress.XtraEditors.Controls.CheckBoxStyle.SvgCheckBox1;
            this.chkMsRatio_B.Properties.RadioGroupIndex = 1;
            this.chkMsRatio_B.Size = new System.Drawing.Size(127, 19);
            this.chkMsRatio_B.TabIndex = 67;
            this.chkMsRatio_B.CheckedChanged += new System.EventHandler(this.chkMsRatio_CheckedChanged);

            this.chkMsTick_B.Location = new System.Drawing.Point(13, 147);
            this.chkMsTick_B.Name = "chkMsTick_B";
            this.chkMsTick_B.Properties.Caption = "n틱 위로 매수주문";
            this.chkMsTick_B.Properties.CheckBoxOptions.Style = DevExpress.XtraEditors.Controls.CheckBoxStyle.SvgCheckBox1;
            this.chkMsTick_B.Properties.RadioGroupIndex = 1;
            this.chkMsTick_B.Size = new System.Drawing.Size(127, 19);
            this.chkMsTick_B.TabIndex = 68;
            this.chkMsTick_B.TabStop = false;
            this.chkMsTick_B.CheckedChanged += new System.EventHandler(this.chkMsTick_CheckedChanged);

            this.txtMsTick_B.EditValue = "";
            this.txtMsTick_B.Location = new System.Drawing.Point(160, 145);
            this.txtMsTick_B.Name = "txtMsTick_B";
            this.txtMsTick_B.Properties.Appearance.BackColor = System.Drawing.Color.White;
            this.txtMsTick_B.Properties.Appearance.Font = new System.Drawing.Font("굴림", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.txtMsTick_B.Properties.Appearance.ForeColor = System.Drawing.Color.Black;
            this.txtMsTick_B.Properties.Appearance.Options.UseBackColor = true;
            this.txtMsTick_B.Properties.Appearance.Options.UseFont = true;
            this.txtMsTick_B.Properties.Appearance.Options.UseForeColor = true;
            this.txtMsTick_B.Properties.Appearance.Options.UseTextOptions = true;
            this.txtMsTick_B.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.txtMsTick_B.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Style3D;
            this.txtMsTick_B.Properties.MaxLength = 10;
            this.txtMsTick_B.Size = new System.Drawing.Size(51, 22);
            this.txtMsTick_B.TabIndex = 61;
            this.txtMsTick_B.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtMsTick_KeyDown);

            this.txtMsRatio_B.EditValue = "";
            this.txtMsRatio_B.Location = new System.Drawing.Point(160, 115);
            this.txtMsRatio_B.Name = "txtMsRatio_B";
            this.txtMsRatio_B.Properties.Appearance.BackColor = System.Drawing.Color.White;
            this.txtMsRatio_B.Properties.Appearance.Font = new System.Drawing.Font("굴림", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.txtMsRatio_B.Properties.Appearance.ForeColor = System.Drawing.Color.Black;
            this.txtMsRatio_B.Properties.Appearance.Options.UseBackColor = true;
            this.txtMsRatio_B.Properties.Appearance.Options.UseFont = true;
            this.txtMsRatio_B.Properties.Appearance.Options.UseForeColor = true;
            this.txtMsRatio_B.Properties.Appearance.Options.UseTextOptions = true;
            this.txtMsRatio_B.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.txtMsRatio_B.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Style3D;
            this.txtMsRatio_B.Properties.MaxLength = 10;
            this.txtMsRatio_B.Size = new System.Drawing.Size(51, 22);
            this.txtMsRatio_B.TabIndex = 62;
            this.txtMsRatio_B.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtMsRatio_KeyDown);

            this.btnMsTick_B.Appearance.Font = new System.Drawing.Font("굴림", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.btnMsTick_B.Appearance.Options.UseFont = true;
            this.btnMsTick_B.Location = new System.Drawing.Point(217, 144);
            this.btnMsTick_B.LookAndFeel.SkinName = "DevExpress Style";
            this.btnMsTick_B.LookAndFeel.UseDefaultLookAndFeel = false;
            this.btnMsTick_B.Name = "btnMsTick_B";
            this.btnMsTick_B.Size = new System.Drawing.Size(30, 24);
            this.btnMsTick_B.TabIndex = 65;
            this.btnMsTick_B.Text = "☞";
            this.btnMsTick_B.Click += new System.EventHandler(this.btnMsTick_Click);

            this.btnMsRatio_B.Appearance.Font = new System.Drawing.Font("굴림", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.btnMsRatio_B.Appearance.Options.UseFont = true;
            this.btnMsRatio_B.Location = new System.Drawing.Point(217, 114);
            this.btnMsRatio_B.LookAndFeel.SkinName = "DevExpress Style";
            this.btnMsRatio_B.LookAndFeel.UseDefaultLookAndFeel = false;
            this.btnMsRatio_B.Name = "btnMsRatio_B";
            this.btnMsRatio_B.Size = new System.Drawing.Size(30, 24);
            this.btnMsRatio_B.TabIndex = 66;
            this.btnMsRatio_B.Text = "☞";
            this.btnMsRatio_B.Click += new System.EventHandler(this.btnMsRatio_Click);

            this.lblMsTick_B.Appearance.Font = new System.Drawing.Font("굴림", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lblMsTick_B.Appearance.ForeColor = System.Drawing.Color.DarkOrange;
            this.lblMsTick_B.Appearance.Options.UseFont = true;
            this.lblMsTick_B.Appearance.Options.UseForeColor = true;
            this.lblMsTick_B.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblMsTick_B.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.lblMsTick_B.Location = new System.Drawing.Point(253, 143);
            this.lblMsTick_B.Name = "lblMsTick_B";
            this.lblMsTick_B.Size = new System.Drawing.Size(40, 26);
            this.lblMsTick_B.TabIndex = 63;
            this.lblMsTick_B.Text = "?";

            this.lblMsRatio_B.Appearance.Font = new System.Drawing.Font("굴림", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lblMsRatio_B.Appearance.ForeColor = System.Drawing.Color.DarkOrange;
            this.lblMsRatio_B.Appearance.Options.UseFont = true;
            this.lblMsRatio_B.Appearance.Options.UseForeColor = true;
            this.lblMsRatio_B.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblMsRatio_B.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.lblMsRatio_B.Location = new System.Drawing.Point(253, 113);
            this.lblMsRatio_B.Name = "lblMsRatio_B";
            this.lblMsRatio_B.Size = new System.Drawing.Size(50, 26);
            this.lblMsRatio_B.TabIndex = 64;
            this.lblMsRatio_B.Text = "?";

            this.chkNoneGiveupRatio_B.Location = new System.Drawing.Point(13, 353);
            this.chkNoneGiveupRatio_B.Name = "chkNoneGiveupRatio_B";
            this.chkNoneGiveupRatio_B.Properties.Appearance.Font = new System.Drawing.Font("굴림", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.chkNoneGiveupRatio_B.Properties.Appearance.Options.UseFont = true;
            this.chkNoneGiveupRatio_B.Properties.Caption = "미체결포기 비율(%)";
            this.chkNoneGiveupRatio_B.Size = new System.Drawing.Size(139, 19);
            this.chkNoneGiveupRatio_B.TabIndex = 0;
            this.chkNoneGiveupRatio_B.TabStop = false;
            this.chkNoneGiveupRatio_B.CheckedChanged += new System.EventHandler(this.chkNoneGiveupRatio_CheckedChanged);

            this.chkNoneGiveupTime_B.Location = new System.Drawing.Point(13, 307);
            this.chkNoneGiveupTime_B.Name = "chkNoneGiveupTime_B";
            this.chkNoneGiveupTime_B.Properties.Appearance.Font = new System.Drawing.Font("굴림", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.chkNoneGiveupTime_B.Properties.Appearance.Options.UseFont = true;
            this.chkNoneGiveupTime_B.Properties.Caption = "미체결포기 시간(초)";
            this.chkNoneGiveupTime_B.Size = new System.Drawing.Size(139, 19);
            this.chkNoneGiveupTime_B.TabIndex = 0;
            this.chkNoneGiveupTime_B.TabStop = false;
            this.chkNoneGiveupTime_B.CheckedChanged += new System.EventHandler(this.chkNoneGiveupTime_CheckedChanged);

            this.txtNoneGiveupRatio_B.EditValue = "";
            this.txtNoneGiveupRatio_B.Location = new System.Drawing.Point(158, 351);
            this.txtNoneGiveupRatio_B.Name = "txtNoneGiveupRatio_B";
            this.txtNoneGiveupRatio_B.Properties.Appearance.BackColor = System.Drawing.Color.White;
            this.txtNoneGiveupRatio_B.Properties.Appearance.Font = new System.Drawing.Font("굴림", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.txtNoneGiveupRatio_B.Properties.Appearance.ForeColor = System.Drawing.Color.Black;
            this.txtNoneGiveupRatio_B.Properties.Appearance.Options.UseBackColor = true;
            this.txtNoneGiveupRatio_B.Properties.Appearance.Options.UseFont = true;
            this.txtNoneGiveupRatio_B.Properties.Appearance.Options.UseForeColor = true;
            this.txtNoneGiveupRatio_B.Properties.Appearance.Options.UseTextOptions = true;
            this.txtNoneGiveupRatio_B.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.txtNoneGiveupRatio_B.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Style3D;
            this.txtNoneGiveupRatio_B.Properties.MaxLength = 10;
            this.txtNoneGiveupRatio_B.Size = new System.Drawing.Size(53, 22);
            this.txtNoneGiveupRatio_B.TabIndex = 1;
            this.txtNoneGiveupRatio_B.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtNoneGiveupRatio_KeyDown);

            this.txtNoneGiveupTime_B.EditValue = "";
            this.txtNoneGiveupTime_B.Location = new System.Drawing.Point(158, 305);
            this.txtNoneGiveupTime_B.Name = "txtNoneGiveupTime_B";
            this.txtNoneGiveupTime_B.Properties.Appearance.BackColor = System.Drawing.Color.White;
            this.txtNoneGiveupTime_B.Properties.Appearance.Font = new System.Drawing.Font("굴림", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.txtNoneGiveupTime_B.Properties.Appearance.ForeColor = System.Drawing.Color.Black;
            this.txtNoneGiveupTime_B.Properties.Appearance.Options.UseBackColor = true;
            this.txtNoneGiveupTime_B.Properties.Appearance.Options.UseFont = true;
            this.txtNoneGiveupTime_B.Properties.Appearance.Options.UseForeColor = true;
            this.txtNoneGiveupTime_B.Properties.Appearance.Options.UseTextOptions = true;
            this.txtNoneGiveupTime_B.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.txtNoneGiveupTime_B.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Style3D;
            this.txtNoneGiveupTime_B.Properties.MaxLength = 10;
            this.txtNoneGiveupTime_B.Size = new System.Drawing.Size(53, 22);
            this.txtNoneGiveupTime_B.TabIndex = 1;
            this.txtNoneGiveupTime_B.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtNoneGiveupTime_KeyDown);

            this.labelControl12.Appearance.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.labelControl12.Appearance.ForeColor = System.Drawing.Color.Red;
            this.labelControl12.Appearance.Options.UseFont = true;
            this.labelControl12.Appearance.Options.UseForeColor = true;
            this.labelControl12.Appearance.Options.UseTextOptions = true;
            this.labelControl12.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.labelControl12.Location = new System.Drawing.Point(100, 61);
            this.labelControl12.Name = "labelControl12";
            this.labelControl12.Size = new System.Drawing.Size(324, 36);
            this.labelControl12.TabIndex = 60;
            this.labelControl12.Text = "신용거래 사용 시\r\nLS증권 HTS 신용계좌등록 화면 (7222) 에서\r\n반드시 신용거래유형을 '현금형'으로 신청 후 사용 바랍니다.";

            this.lblNoneGiveupRatio_B.Appearance.Font = new System.Drawing.Font("굴림", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lblNoneGiveupRatio_B.Appearance.ForeColor = System.Drawing.Color.DarkOrange;
            this.lblNoneGiveupRatio_B.Appearance.Options.UseFont = true;
            this.lblNoneGiveupRatio_B.Appearance.Options.UseForeColor = true;
            this.lblNoneGiveupRatio_B.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblNoneGiveupRatio_B.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.lblNoneGiveupRatio_B.Location = new System.Drawing.Point(253, 349);
            this.lblNoneGiveupRatio_B.Name = "lblNoneGiveupRatio_B";
            this.lblNoneGiveupRatio_B.Size = new System.Drawing.Size(50, 26);
            this.lblNoneGiveupRatio_B.TabIndex = 47;
            this.lblNoneGiveupRatio_B.Text = "?";

            this.lblNoneGiveupTime_B.Appearance.Font = new System.Drawing.Font("굴림", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lblNoneGiveupTime_B.Appearance.ForeColor = System.Drawing.Color.DarkOrange;
            this.lblNoneGiveupTime_B.Appearance.Options.UseFont = true;
            this.lblNoneGiveupTime_B.Appearance.Options.UseForeColor = true;
            this.lblNoneGiveupTime_B.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblNoneGiveupTime_B.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.lblNoneGiveupTime_B.Location = new System.Drawing.Point(253, 303);
            this.lblNoneGiveupTime_B.Name = "lblNoneGiveupTime_B";
            this.lblNoneGiveupTime_B.Size = new System.Drawing.Size(40, 26);
            this.lblNoneGiveupTime_B.TabIndex = 47;
            this.lblNoneGiveupTime_B.Text = "?";

            this.btnNoneGiveupRatio_B.Appearance.Font = new System.Drawing.Font("굴림", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.btnNoneGiveupRatio_B.Appearance.Options.UseFont = true;
            this.btnNoneGiveupRatio_B.Location = new System.Drawing.Point(217, 350);
            this.btnNoneGiveupRatio_B.LookAndFeel.SkinName = "DevExpress Style";
            this.btnNoneGiveupRatio_B.LookAndFeel.UseDefaultLookAndFeel = false;
            this.btnNoneGiveupRatio_B.Name = "btnNoneGiveupRatio_B";
            this.btnNoneGiveupRatio_B.Size = new System.Drawing.Size(30, 24);
            this.btnNoneGiveupRatio_B.TabIndex = 48;
            this.btnNoneGiveupRatio_B.Text = "☞";
            this.btnNoneGiveupRatio_B.Click += new System.EventHandler(this.btnNoneGiveupRatio_Click);

            this.btnNoneGiveupTime_B.Appearance.Font = new System.Drawing.Font("굴림", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.btnNoneGiveupTime_B.Appearance.Options.UseFont = true;
            this.btnNoneGiveupTime_B.Location = new System.Drawing.Point(217, 304);
            this.btnNoneGiveupTime_B.LookAndFeel.SkinName = "DevExpress Style";
            this.btnNoneGiveupTime_B.LookAndFeel.UseDefaultLookAndFeel = false;
            this.btnNoneGiveupTime_B.Name = "btnNoneGiveupTime_B";
            this.btnNoneGiveupTime_B.Size = new System.Drawing.Size(30, 24);
            this.btnNoneGiveupTime_B.TabIndex = 48;
            this.btnNoneGiveupTime_B.Text = "☞";
            this.btnNoneGiveupTime_B.Click += new System.EventHandler(this.btnNoneGiveupTime_Click);

            this.chkChoojongMargin_B.Location = new System.Drawing.Point(13, 58);
            this.chkChoojongMargin_B.Name = "chkChoojongMargin_B";
            this.chkChoojongMargin_B.Properties.Appearance.Font = new System.Drawing.Font("굴림", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.chkChoojongMargin_B.Properties.Appearance.Options.UseFont = true;
            this.chkChoojongMargin_B.Properties.Caption = "신용매수";
            this.chkChoojongMargin_B.Size = new System.Drawing.Size(73, 19);
            this.chkChoojongMargin_B.TabIndex = 0;
            this.chkChoojongMargin_B.TabStop = false;
            this.chkChoojongMargin_B.CheckedChanged += new System.EventHandler(this.chkChoojongMargin_CheckedChanged);

            this.chkChoojongGiveUpValue_B.Location = new System.Drawing.Point(13, 193);
            this.chkChoojongGiveUpValue_B.Name = "chkChoojongGiveUpValue_B";
            this.chkChoojongGiveUpValue_B.Properties.Appearance.Font = new System.Drawing.Font("굴림", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.chkChoojongGiveUpValue_B.Properties.Appearance.Options.UseFont = true;
            this.chkChoojongGiveUpValue_B.Properties.Caption = "매수금지 호가잔량 금액(만원):";
            this.chkChoojongGiveUpValue_B.Size = new System.Drawing.Size(194, 19);
            this.chkChoojongGiveUpValue_B.TabIndex = 3;
            this.chkChoojongGiveUpValue_B.CheckedChanged += new System.EventHandler(this.chkChoojongGiveUpValue_CheckedChanged);

            this.chkChoojongGiveUpRate_B.Location = new System.Drawing.Point(13, 240);
            this.chkChoojongGiveUpRate_B.Name = "chkChoojongGiveUpRate_B";
            this.chkChoojongGiveUpRate_B.Properties.Appearance.Font = new System.Drawing.Font("굴림", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.chkChoojongGiveUpRate_B.Properties.Appearance.Options.UseFont = true;
            this.chkChoojongGiveUpRate_B.Properties.Caption = "매수금지 매수금액 비중(소수점)";
            this.chkChoojongGiveUpRate_B.Size = new System.Drawing.Size(210, 19);
            this.chkChoojongGiveUpRate_B.TabIndex = 5;
            this.chkChoojongGiveUpRate_B.CheckedChanged += new System.EventHandler(this.chkChoojongGiveUpRate_CheckedChanged);

            // xtraTabPage5 (C)
            this.xtraTabPage5.Controls.Add(this.panelControl7);
            this.xtraTabPage5.Name = "xtraTabPage5";
            this.xtraTabPage5.Size = new System.Drawing.Size(487, 590);
            this.xtraTabPage5.Text = "C (UVW)";

            this.panelControl7.Controls.Add(this.groupControl12);
            this.panelControl7.Controls.Add(this.groupControl13);
            this.panelControl7.Controls.Add(this.groupControl14);
            this.panelControl7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelControl7.Location = new System.Drawing.Point(0, 0);
            this.panelControl7.Name = "panelControl7";
            this.panelControl7.Size = new System.Drawing.Size(487, 590);
            this.panelControl7.TabIndex = 57;

            this.groupControl12.Controls.Add(this.labelControl6);
            this.groupControl12.Controls.Add(this.labelControl25);
            this.groupControl12.Controls.Add(this.btnChoojongRate_C);
            this.groupControl12.Controls.Add(this.txtChoojongRate_C);
            this.groupControl12.Controls.Add(this.lblChoojongRate_C);
            this.groupControl12.Location = new System.Drawing.Point(12, 10);
            this.groupControl12.Name = "groupControl12";
            this.groupControl12.Size = new System.Drawing.Size(460, 82);
            this.groupControl12.TabIndex = 55;
            this.groupControl12.Text = "배 수";

            this.labelControl6.Appearance.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.labelControl6.Appearance.ForeColor = System.Drawing.Color.Gray;
            this.labelControl6.Appearance.Options.UseFont = true;
            this.labelControl6.Appearance.Options.UseForeColor = true;
            this.labelControl6.Appearance.Options.UseTextOptions = true;
            this.labelControl6.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.labelControl6.Location = new System.Drawing.Point(13, 58);
            this.labelControl6.Name = "labelControl6";
            this.labelControl6.Size = new System.Drawing.Size(404, 12);
            this.labelControl6.TabIndex = 62;
            this.labelControl6.Text = "예를들어 배수가 3인 경우, 운전자의 매매체결이 5주 수신 되면 15주를 매매";

            this.labelControl25.Appearance.Font = new System.Drawing.Font("굴림", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.labelControl25.Appearance.Options.UseFont = true;
            this.labelControl25.Location = new System.Drawing.Point(13, 34);
            this.labelControl25.Name = "labelControl25";
            this.labelControl25.Size = new System.Drawing.Size(105, 13);
            this.labelControl25.TabIndex = 52;
            this.labelControl25.Text = "매매 배수(소수점)";

            this.groupControl13.Controls.Add(this.chkAutoBojungMd_C);
            this.groupControl13.Controls.Add(this.chkChoojongMd_C);
            this.groupControl13.Location = new System.Drawing.Point(12, 519);
            this.groupControl13.Name = "groupControl13";
            this.groupControl13.Size = new System.Drawing.Size(460, 61);
            this.groupControl13.TabIndex = 55;
            this.groupControl13.Text = "매 도";

            this.chkAutoBojungMd_C.EditValue = true;
            this.chkAutoBojungMd_C.Location = new System.Drawing.Point(135, 32);
            this.chkAutoBojungMd_C.Name = "chkAutoBojungMd_C";
            this.chkAutoBojungMd_C.Properties.Caption = "자동매도보정 가능";
            this.chkAutoBojungMd_C.Size = new System.Drawing.Size(137, 19);
            this.chkAutoBojungMd_C.TabIndex = 3;
            this.chkAutoBojungMd_C.CheckedChanged += new System.EventHandler(this.chkAutoBojungMd_CheckedChanged);

            this.groupControl14.Controls.Add(this.chkAutoBojungMs_C);
            this.groupControl14.Controls.Add(this.labelControl30);
            this.groupControl14.Controls.Add(this.labelControl26);
            this.groupControl14.Controls.Add(this.labelControl18);
            this.groupControl14.Controls.Add(this.labelControl15);
            this.groupControl14.Controls.Add(this.chkMsRatio_C);
            this.groupControl14.Controls.Add(this.chkMsTick_C);
            this.groupControl14.Controls.Add(this.txtMsTick_C);
            this.groupControl14.Controls.Add(this.txtMsRatio_C);
            this.groupControl14.Controls.Add(this.btnMsTick_C);
            this.groupControl14.Controls.Add(this.btnMsRatio_C);
            this.groupControl14.Controls.Add(this.lblMsTick_C);
            this.groupControl14.Controls.Add(this.lblMsRatio_C);
            this.groupControl14.Controls.Add(this.chkNoneGiveupRatio_C);
            this.groupControl14.Controls.Add(this.chkChoojongMs_C);
            this.groupControl14.Controls.Add(this.btnChoojongGiveUpRate_C);
            this.groupControl14.Controls.Add(this.chkNoneGiveupTime_C);
            this.groupControl14.Controls.Add(this.txtNoneGiveupRatio_C);
            this.groupControl14.Controls.Add(this.txtChoojongGiveUpRate_C);
            this.groupControl14.Controls.Add(this.txtNoneGiveupTime_C);
            this.groupControl14.Controls.Add(this.btnChoojongGiveUpValue_C);
            this.groupControl14.Controls.Add(this.labelControl28);
            this.groupControl14.Controls.Add(this.lblNoneGiveupRatio_C);
            this.groupControl14.Controls.Add(this.lblNoneGiveupTime_C);
            this.groupControl14.Controls.Add(this.lblChoojongGiveUpRate_C);
            this.groupControl14.Controls.Add(this.txtChoojongGiveUpValue_C);
            this.groupControl14.Controls.Add(this.btnNoneGiveupRatio_C);
            this.groupControl14.Controls.Add(this.btnNoneGiveupTime_C);
            this.groupControl14.Controls.Add(this.lblChoojongGiveUpValue_C);
            this.groupControl14.Controls.Add(this.chkChoojongMargin_C);
            this.groupControl14.Controls.Add(this.chkChoojongGiveUpValue_C);
            this.groupControl14.Controls.Add(this.chkChoojongGiveUpRate_C);
            this.groupControl14.Location = new System.Drawing.Point(12, 99);
            this.groupControl14.Name = "groupControl14";
            this.groupControl14.Size = new System.Drawing.Size(460, 413);
            this.groupControl14.TabIndex = 55;
            this.groupControl14.Text = "매 수";

            this.chkAutoBojungMs_C.Enabled = false;
            this.chkAutoBojungMs_C.Location = new System.Drawing.Point(135, 31);
            this.chkAutoBojungMs_C.Name = "chkAutoBojungMs_C";
            this.chkAutoBojungMs_C.Properties.Caption = "자동매수보정 가능";
            this.chkAutoBojungMs_C.Size = new System.Drawing.Size(137, 19);
            this.chkAutoBojungMs_C.TabIndex = 74;

            this.labelControl30.Appearance.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.labelControl30.Appearance.ForeColor = System.Drawing.Color.Gray;
            this.labelControl30.Appearance.Options.UseFont = true;
            this.labelControl30.Appearance.Options.UseForeColor = true;
            this.labelControl30.Appearance.Options.UseTextOptions = true;
            this.labelControl30.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.labelControl30.Location = new System.Drawing.Point(31, 380);
            this.labelControl30.Name = "labelControl30";
            this.labelControl30.Size = new System.Drawing.Size(285, 12);
            this.labelControl30.TabIndex = 72;
            this.labelControl30.Text = "현재가와 주문가격 간 이격이 n% 이상 벌어지면 포기";

            this.labelControl26.Appearance.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.labelControl26.Appearance.ForeColor = System.Drawing.Color.Gray;
            this.labelControl26.Appearance.Options.UseFont = true;
            this.labelControl26.Appearance.Options.UseForeColor = true;
            this.labelControl26.Appearance.Options.UseTextOptions = true;
            this.labelControl26.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.labelControl26.Location = new System.Drawing.Point(31, 334);
            this.labelControl26.Name = "labelControl26";
            this.labelControl26.Size = new System.Drawing.Size(251, 12);
            this.labelControl26.TabIndex = 71;
            this.labelControl26.Text = "매수주문 뒤 n초 간 체결되지 않으면 매수 포기";

            this.labelControl18.Appearance.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.labelControl18.Appearance.ForeColor = System.Drawing.Color.Gray;
            this.labelControl18.Appearance.Options.UseFont = true;
            this.labelControl18.Appearance.Options.UseForeColor = true;
            this.labelControl18.Appearance.Options.UseTextOptions = true;
            this.labelControl18.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.labelControl18.Location = new System.Drawing.Point(31, 266);
            this.labelControl18.Name = "labelControl18";
            this.labelControl18.Size = new System.Drawing.Size(382, 12);
            this.labelControl18.TabIndex = 70;
            this.labelControl18.Text = "매수예정금액 / 매도호가잔량합,  비중이 설정한 값 이상이면 매수 금지";

            this.labelControl15.Appearance.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.labelControl15.Appearance.ForeColor = System.Drawing.Color.Gray;
            this.labelControl15.Appearance.Options.UseFont = true;
            this.labelControl15.Appearance.Options.UseForeColor = true;
            this.labelControl15.Appearance.Options.UseTextOptions = true;
            this.labelControl15.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.labelControl15.Location = new System.Drawing.Point(31, 218);
            this.labelControl15.Name = "labelControl15";
            this.labelControl15.Size = new System.Drawing.Size(300, 12);
            this.labelControl15.TabIndex = 69;
            this.labelControl15.Text = "매도10호가 잔량금액합이 설정한 값 미만이면 매수 금지";

            this.chkMsRatio_C.EditValue = true;
            this.chkMsRatio_C.Location = new System.Drawing.Point(13, 117);
            this.chkMsRatio_C.Name = "chkMsRatio_C";
            this.chkMsRatio_C.Properties.Caption = "n% 위로 매수주문";
            this.chkMsRatio_C.Properties.CheckBoxOptions.Style = DevExpress.XtraEditors.Controls.CheckBoxStyle.SvgCheckBox1;
            this.chkMsRatio_C.Properties.RadioGroupIndex = 1;
            this.chkMsRatio_C.Size = new System.Drawing.Size(127, 19);
            this.chkMsRatio_C.TabIndex = 67;
            this.chkMsRatio_C.CheckedChanged += new System.EventHandler(this.chkMsRatio_CheckedChanged);

            this.chkMsTick_C.Location = new System.Drawing.Point(13, 147);
            this.chkMsTick_C.Name = "chkMsTick_C";
            this.chkMsTick_C.Properties.Caption = "n틱 위로 매수주문";
            this.chkMsTick_C.Properties.CheckBoxOptions.Style = DevExpress.XtraEditors.Controls.CheckBoxStyle.SvgCheckBox1;
            this.chkMsTick_C.Properties.RadioGroupIndex = 1;
            this.chkMsTick_C.Size = new System.Drawing.Size(127, 19);
            this.chkMsTick_C.TabIndex = 68;
            this.chkMsTick_C.TabStop = false;
            this.chkMsTick_C.CheckedChanged += new System.EventHandler(this.chkMsTick_CheckedChanged);
        }
    }
}
