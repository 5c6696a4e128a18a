using DevExpress.Utils;
using DevExpress.XtraEditors;
using System;

namespace COPYTRADE
{
	public partial class FrmViwer : DevExpress.XtraEditors.XtraForm
	{
		/// <summary>
		/// chkMsRatio_A and chkMsTick_A share radio group 1, so only one stays checked.
		/// </summary>
		private void InitializeTabALayout()
		{
			// 보정
			this.groupControl1.Text = "보정";

			// 자동보정(매수)
			this.checkEdit1.Enabled = false;
			this.checkEdit1.Location = new System.Drawing.Point(143, 31);
			this.checkEdit1.Name = "checkEdit1";
			this.checkEdit1.Properties.Caption = "자동보정(매수)";
			this.checkEdit1.Size = new System.Drawing.Size(117, 19);
			this.checkEdit1.TabIndex = 0;

			// simpleButton2 운전자보유조회
			this.simpleButton2.Location = new System.Drawing.Point(314, 27);
			this.simpleButton2.Name = "simpleButton2";
			this.simpleButton2.Size = new System.Drawing.Size(141, 23);
			this.simpleButton2.TabIndex = 59;
			this.simpleButton2.Text = "운전자보유조회";
			this.simpleButton2.Click += new System.EventHandler(this.simpleButton2_Click);

			// chkAutoBojungMd 자동보정(매도)
			this.chkAutoBojungMd.EditValue = true;
			this.chkAutoBojungMd.Location = new System.Drawing.Point(22, 31);
			this.chkAutoBojungMd.Name = "chkAutoBojungMd";
			this.chkAutoBojungMd.Properties.Caption = "자동보정(매도)";
			this.chkAutoBojungMd.Size = new System.Drawing.Size(109, 19);
			this.chkAutoBojungMd.TabIndex = 0;
			this.chkAutoBojungMd.CheckedChanged += new System.EventHandler(this.chkAutoBojungMd_CheckedChanged);

			// groupControl3 매수
			this.groupControl3.Controls.Add(this.chkMd);
			this.groupControl3.Controls.Add(this.chkMs);
			this.groupControl3.Location = new System.Drawing.Point(21, 21);
			this.groupControl3.Name = "groupControl3";
			this.groupControl3.Size = new System.Drawing.Size(488, 69);
			this.groupControl3.TabIndex = 55;
			this.groupControl3.Text = "매수";

			// chkMd 매도가능(최상단스위치)
			this.chkMd.Location = new System.Drawing.Point(193, 30);
			this.chkMd.Name = "chkMd";
			this.chkMd.Properties.Caption = "매도가능(최상단스위치)";
			this.chkMd.Size = new System.Drawing.Size(159, 19);
			this.chkMd.TabIndex = 0;
			this.chkMd.CheckedChanged += new System.EventHandler(this.chkMsMd_CheckedChanged);

			// chkMs 매수가능(최상단스위치)
			this.chkMs.Location = new System.Drawing.Point(22, 31);
			this.chkMs.Name = "chkMs";
			this.chkMs.Properties.Caption = "매수가능(최상단스위치)";
			this.chkMs.Size = new System.Drawing.Size(159, 19);
			this.chkMs.TabIndex = 0;
			this.chkMs.CheckedChanged += new System.EventHandler(this.chkMsMd_CheckedChanged);

			// xtraTabControl1
			this.xtraTabControl1.Location = new System.Drawing.Point(21, 104);
			this.xtraTabControl1.Name = "xtraTabControl1";
			this.xtraTabControl1.SelectedTabPage = this.xtraTabPage3;
			this.xtraTabControl1.Size = new System.Drawing.Size(493, 618);
			this.xtraTabControl1.TabIndex = 60;
			this.xtraTabControl1.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
				this.xtraTabPage3, this.xtraTabPage4, this.xtraTabPage5, this.xtraTabPage6,
				this.xtraTabPage7, this.xtraTabPage8, this.xtraTabPage8_G});
			this.xtraTabControl1.TabPageWidth = 48;

			// xtraTabPage3 (A KTH)
			this.xtraTabPage3.Controls.Add(this.panelControl5);
			this.xtraTabPage3.Name = "xtraTabPage3";
			this.xtraTabPage3.Size = new System.Drawing.Size(487, 590);
			this.xtraTabPage3.Text = "A (KTH)";

			// panelControl5
			this.panelControl5.Controls.Add(this.groupControl5);
			this.panelControl5.Controls.Add(this.groupControl8);
			this.panelControl5.Controls.Add(this.groupControl6);
			this.panelControl5.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelControl5.Location = new System.Drawing.Point(0, 0);
			this.panelControl5.Name = "panelControl5";
			this.panelControl5.Size = new System.Drawing.Size(487, 590);
			this.panelControl5.TabIndex = 56;

			// groupControl5 배수
			this.groupControl5.Controls.Add(this.labelControl14);
			this.groupControl5.Controls.Add(this.labelControl19);
			this.groupControl5.Controls.Add(this.btnChoojongRate_A);
			this.groupControl5.Controls.Add(this.txtChoojongRate_A);
			this.groupControl5.Controls.Add(this.lblChoojongRate_A);
			this.groupControl5.Location = new System.Drawing.Point(12, 10);
			this.groupControl5.Name = "groupControl5";
			this.groupControl5.Size = new System.Drawing.Size(460, 82);
			this.groupControl5.TabIndex = 55;
			this.groupControl5.Text = "배 수";

			// labelControl14
			this.labelControl14.Appearance.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (129)));
			this.labelControl14.Appearance.ForeColor = System.Drawing.Color.Gray;
			this.labelControl14.Appearance.Options.UseFont = true;
			this.labelControl14.Appearance.Options.UseForeColor = true;
			this.labelControl14.Appearance.Options.UseTextOptions = true;
			this.labelControl14.Appearance.TextOptions.WordWrap = WordWrap.Wrap;
			this.labelControl14.Location = new System.Drawing.Point(13, 58);
			this.labelControl14.Name = "labelControl14";
			this.labelControl14.Size = new System.Drawing.Size(404, 12);
			this.labelControl14.TabIndex = 62;
			this.labelControl14.Text = "예를들어 배수가 3인 경우, 운전자의 매매체결이 5주 수신 되면 15주를 매매";

			// labelControl19
			this.labelControl19.Appearance.Font = new System.Drawing.Font("굴림", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (129)));
			this.labelControl19.Appearance.Options.UseFont = true;
			this.labelControl19.Location = new System.Drawing.Point(13, 34);
			this.labelControl19.Name = "labelControl19";
			this.labelControl19.Size = new System.Drawing.Size(105, 13);
			this.labelControl19.TabIndex = 52;
			this.labelControl19.Text = "매매 배수(소수점)";

			// btnChoojongRate_A
			this.btnChoojongRate_A.Appearance.Font = new System.Drawing.Font("굴림", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (129)));
			this.btnChoojongRate_A.Appearance.Options.UseFont = true;
			this.btnChoojongRate_A.Location = new System.Drawing.Point(217, 28);
			this.btnChoojongRate_A.LookAndFeel.SkinName = "DevExpress Style";
			this.btnChoojongRate_A.LookAndFeel.UseDefaultLookAndFeel = false;
			this.btnChoojongRate_A.Name = "btnChoojongRate_A";
			this.btnChoojongRate_A.Size = new System.Drawing.Size(30, 24);
			this.btnChoojongRate_A.TabIndex = 48;
			this.btnChoojongRate_A.Text = "☞";
			this.btnChoojongRate_A.Click += new System.EventHandler(this.btnChoojongRate_Click);

			// txtChoojongRate_A
			this.txtChoojongRate_A.EditValue = "";
			this.txtChoojongRate_A.Location = new System.Drawing.Point(160, 29);
			this.txtChoojongRate_A.Name = "txtChoojongRate_A";
			this.txtChoojongRate_A.Properties.Appearance.BackColor = System.Drawing.Color.White;
			this.txtChoojongRate_A.Properties.Appearance.Font = new System.Drawing.Font("굴림", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (129)));
			this.txtChoojongRate_A.Properties.Appearance.ForeColor = System.Drawing.Color.Black;
			this.txtChoojongRate_A.Properties.Appearance.Options.UseBackColor = true;
			this.txtChoojongRate_A.Properties.Appearance.Options.UseFont = true;
			this.txtChoojongRate_A.Properties.Appearance.Options.UseForeColor = true;
			this.txtChoojongRate_A.Properties.Appearance.Options.UseTextOptions = true;
			this.txtChoojongRate_A.Properties.Appearance.TextOptions.HAlignment = HorzAlignment.Center;
			this.txtChoojongRate_A.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Style3D;
			this.txtChoojongRate_A.Properties.MaxLength = 10;
			this.txtChoojongRate_A.Size = new System.Drawing.Size(51, 22);
			this.txtChoojongRate_A.TabIndex = 0;
			this.txtChoojongRate_A.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtChoojongRate_KeyDown);

			// lblChoojongRate_A
			this.lblChoojongRate_A.Appearance.Font = new System.Drawing.Font("굴림", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (129)));
			this.lblChoojongRate_A.Appearance.ForeColor = System.Drawing.Color.DarkOrange;
			this.lblChoojongRate_A.Appearance.Options.UseFont = true;
			this.lblChoojongRate_A.Appearance.Options.UseForeColor = true;
			this.lblChoojongRate_A.AutoSizeMode = LabelAutoSizeMode.None;
			this.lblChoojongRate_A.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.lblChoojongRate_A.Location = new System.Drawing.Point(253, 27);
			this.lblChoojongRate_A.Name = "lblChoojongRate_A";
			this.lblChoojongRate_A.Size = new System.Drawing.Size(49, 26);
			this.lblChoojongRate_A.TabIndex = 47;
			this.lblChoojongRate_A.Text = "9.99 배";

			// groupControl8 매 도
			this.groupControl8.Controls.Add(this.chkAutoBojungMd_A);
			this.groupControl8.Controls.Add(this.chkChoojongMd_A);
			this.groupControl8.Location = new System.Drawing.Point(12, 519);
			this.groupControl8.Name = "groupControl8";
			this.groupControl8.Size = new System.Drawing.Size(460, 61);
			this.groupControl8.TabIndex = 55;
			this.groupControl8.Text = "매 도";

			// chkAutoBojungMd_A
			this.chkAutoBojungMd_A.EditValue = true;
			this.chkAutoBojungMd_A.Location = new System.Drawing.Point(135, 32);
			this.chkAutoBojungMd_A.Name = "chkAutoBojungMd_A";
			this.chkAutoBojungMd_A.Properties.Caption = "자동매도보정 가능";
			this.chkAutoBojungMd_A.Size = new System.Drawing.Size(137, 19);
			this.chkAutoBojungMd_A.TabIndex = 0;
			this.chkAutoBojungMd_A.CheckedChanged += new System.EventHandler(this.chkAutoBojungMd_CheckedChanged);

			// chkChoojongMd_A
			this.chkChoojongMd_A.Location = new System.Drawing.Point(13, 32);
			this.chkChoojongMd_A.Name = "chkChoojongMd_A";
			this.chkChoojongMd_A.Properties.Caption = "매도 가능";
			this.chkChoojongMd_A.Size = new System.Drawing.Size(76, 19);
			this.chkChoojongMd_A.TabIndex = 0;
			this.chkChoojongMd_A.CheckedChanged += new System.EventHandler(this.chkChoojongMd_CheckedChanged);

			// groupControl6 매 수
			this.groupControl6.Controls.Add(this.chkAutoBojungMs_A);
			this.groupControl6.Controls.Add(this.labelControl22);
			this.groupControl6.Controls.Add(this.labelControl23);
			this.groupControl6.Controls.Add(this.labelControl21);
			this.groupControl6.Controls.Add(this.labelControl17);
			this.groupControl6.Controls.Add(this.chkNoneGiveupRatio_A);
			this.groupControl6.Controls.Add(this.chkNoneGiveupTime_A);
			this.groupControl6.Controls.Add(this.txtNoneGiveupRatio_A);
			this.groupControl6.Controls.Add(this.chkMsRatio_A);
			this.groupControl6.Controls.Add(this.txtNoneGiveupTime_A);
			this.groupControl6.Controls.Add(this.labelControl8);
			this.groupControl6.Controls.Add(this.btnChoojongGiveUpRate_A);
			this.groupControl6.Controls.Add(this.lblNoneGiveupRatio_A);
			this.groupControl6.Controls.Add(this.chkMsTick_A);
			this.groupControl6.Controls.Add(this.lblNoneGiveupTime_A);
			this.groupControl6.Controls.Add(this.chkChoojongMs_A);
			this.groupControl6.Controls.Add(this.btnNoneGiveupRatio_A);
			this.groupControl6.Controls.Add(this.txtMsTick_A);
			this.groupControl6.Controls.Add(this.txtMsRatio_A);
			this.groupControl6.Controls.Add(this.btnNoneGiveupTime_A);
			this.groupControl6.Controls.Add(this.chkChoojongMargin_A);
			this.groupControl6.Controls.Add(this.txtChoojongGiveUpRate_A);
			this.groupControl6.Controls.Add(this.btnMsTick_A);
			this.groupControl6.Controls.Add(this.btnMsRatio_A);
			this.groupControl6.Controls.Add(this.lblMsTick_A);
			this.groupControl6.Controls.Add(this.lblMsRatio_A);
			this.groupControl6.Controls.Add(this.chkChoojongGiveUpValue_A);
			this.groupControl6.Controls.Add(this.lblChoojongGiveUpValue_A);
			this.groupControl6.Controls.Add(this.btnChoojongGiveUpValue_A);
			this.groupControl6.Controls.Add(this.txtChoojongGiveUpValue_A);
			this.groupControl6.Controls.Add(this.chkChoojongGiveUpRate_A);
			this.groupControl6.Controls.Add(this.lblChoojongGiveUpRate_A);
			this.groupControl6.Location = new System.Drawing.Point(12, 99);
			this.groupControl6.Name = "groupControl6";
			this.groupControl6.Size = new System.Drawing.Size(460, 413);
			this.groupControl6.TabIndex = 55;
			this.groupControl6.Text = "매 수";

			// chkAutoBojungMs_A
			this.chkAutoBojungMs_A.Enabled = false;
			this.chkAutoBojungMs_A.Location = new System.Drawing.Point(135, 31);
			this.chkAutoBojungMs_A.Name = "chkAutoBojungMs_A";
			this.chkAutoBojungMs_A.Properties.Caption = "자동매수보정 가능";
			this.chkAutoBojungMs_A.Size = new System.Drawing.Size(137, 19);
			this.chkAutoBojungMs_A.TabIndex = 0;

			// labelControl22
			this.labelControl22.Appearance.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (129)));
			this.labelControl22.Appearance.ForeColor = System.Drawing.Color.Gray;
			this.labelControl22.Appearance.Options.UseFont = true;
			this.labelControl22.Appearance.Options.UseForeColor = true;
			this.labelControl22.Appearance.Options.UseTextOptions = true;
			this.labelControl22.Appearance.TextOptions.WordWrap = WordWrap.Wrap;
			this.labelControl22.Location = new System.Drawing.Point(31, 380);
			this.labelControl22.Name = "labelControl22";
			this.labelControl22.Size = new System.Drawing.Size(285, 12);
			this.labelControl22.TabIndex = 65;
			this.labelControl22.Text = "현재가와 주문가격 간 이격이 n% 이상 벌어지면 포기";

			// labelControl23
			this.labelControl23.Appearance.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (129)));
			this.labelControl23.Appearance.ForeColor = System.Drawing.Color.Gray;
			this.labelControl23.Appearance.Options.UseFont = true;
			this.labelControl23.Appearance.Options.UseForeColor = true;
			this.labelControl23.Appearance.Options.UseTextOptions = true;
			this.labelControl23.Appearance.TextOptions.WordWrap = WordWrap.Wrap;
			this.labelControl23.Location = new System.Drawing.Point(31, 334);
			this.labelControl23.Name = "labelControl23";
			this.labelControl23.Size = new System.Drawing.Size(251, 12);
			this.labelControl23.TabIndex = 64;
			this.labelControl23.Text = "매수주문 뒤 n초 간 체결되지 않으면 매수 포기";

			// labelControl21
			this.labelControl21.Appearance.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (129)));
			this.labelControl21.Appearance.ForeColor = System.Drawing.Color.Gray;
			this.labelControl21.Appearance.Options.UseFont = true;
			this.labelControl21.Appearance.Options.UseForeColor = true;
			this.labelControl21.Appearance.Options.UseTextOptions = true;
			this.labelControl21.Appearance.TextOptions.WordWrap = WordWrap.Wrap;
			this.labelControl21.Location = new System.Drawing.Point(31, 266);
			this.labelControl21.Name = "labelControl21";
			this.labelControl21.Size = new System.Drawing.Size(382, 12);
			this.labelControl21.TabIndex = 63;
			this.labelControl21.Text = "매수예정금액 / 매도호가잔량합,  비중이 설정한 값 이상이면 매수 금지";

			// labelControl17
			this.labelControl17.Appearance.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (129)));
			this.labelControl17.Appearance.ForeColor = System.Drawing.Color.Gray;
			this.labelControl17.Appearance.Options.UseFont = true;
			this.labelControl17.Appearance.Options.UseForeColor = true;
			this.labelControl17.Appearance.Options.UseTextOptions = true;
			this.labelControl17.Appearance.TextOptions.WordWrap = WordWrap.Wrap;
			this.labelControl17.Location = new System.Drawing.Point(31, 218);
			this.labelControl17.Name = "labelControl17";
			this.labelControl17.Size = new System.Drawing.Size(300, 12);
			this.labelControl17.TabIndex = 62;
			this.labelControl17.Text = "매도10호가 잔량금액합이 설정한 값 미만이면 매수 금지";

			// chkNoneGiveupRatio_A
			this.chkNoneGiveupRatio_A.Location = new System.Drawing.Point(13, 353);
			this.chkNoneGiveupRatio_A.Name = "chkNoneGiveupRatio_A";
			this.chkNoneGiveupRatio_A.Properties.Appearance.Font = new System.Drawing.Font("굴림", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (129)));
			this.chkNoneGiveupRatio_A.Properties.Appearance.Options.UseFont = true;
			this.chkNoneGiveupRatio_A.Properties.Caption = "미체결포기 비율(%)";
			this.chkNoneGiveupRatio_A.Size = new System.Drawing.Size(139, 19);
			this.chkNoneGiveupRatio_A.TabIndex = 0;
			this.chkNoneGiveupRatio_A.TabStop = false;
			this.chkNoneGiveupRatio_A.CheckedChanged += new System.EventHandler(this.chkNoneGiveupRatio_CheckedChanged);

			// chkNoneGiveupTime_A
			this.chkNoneGiveupTime_A.Location = new System.Drawing.Point(13, 307);
			this.chkNoneGiveupTime_A.Name = "chkNoneGiveupTime_A";
			this.chkNoneGiveupTime_A.Properties.Appearance.Font = new System.Drawing.Font("굴림", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (129)));
			this.chkNoneGiveupTime_A.Properties.Appearance.Options.UseFont = true;
			this.chkNoneGiveupTime_A.Properties.Caption = "미체결포기 시간(초)";
			this.chkNoneGiveupTime_A.Size = new System.Drawing.Size(139, 19);
			this.chkNoneGiveupTime_A.TabIndex = 0;
			this.chkNoneGiveupTime_A.TabStop = false;
			this.chkNoneGiveupTime_A.CheckedChanged += new System.EventHandler(this.chkNoneGiveupTime_CheckedChanged);

			// txtNoneGiveupRatio_A
			this.txtNoneGiveupRatio_A.EditValue = "";
			this.txtNoneGiveupRatio_A.Location = new System.Drawing.Point(158, 351);
			this.txtNoneGiveupRatio_A.Name = "txtNoneGiveupRatio_A";
			this.txtNoneGiveupRatio_A.Properties.Appearance.BackColor = System.Drawing.Color.White;
			this.txtNoneGiveupRatio_A.Properties.Appearance.Font = new System.Drawing.Font("굴림", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (129)));
			this.txtNoneGiveupRatio_A.Properties.Appearance.ForeColor = System.Drawing.Color.Black;
			this.txtNoneGiveupRatio_A.Properties.Appearance.Options.UseBackColor = true;
			this.txtNoneGiveupRatio_A.Properties.Appearance.Options.UseFont = true;
			this.txtNoneGiveupRatio_A.Properties.Appearance.Options.UseForeColor = true;
			this.txtNoneGiveupRatio_A.Properties.Appearance.Options.UseTextOptions = true;
			this.txtNoneGiveupRatio_A.Properties.Appearance.TextOptions.HAlignment = HorzAlignment.Center;
			this.txtNoneGiveupRatio_A.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Style3D;
			this.txtNoneGiveupRatio_A.Properties.MaxLength = 10;
			this.txtNoneGiveupRatio_A.Size = new System.Drawing.Size(53, 22);
			this.txtNoneGiveupRatio_A.TabIndex = 1;
			this.txtNoneGiveupRatio_A.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtNoneGiveupRatio_KeyDown);

			// chkMsRatio_A
			this.chkMsRatio_A.EditValue = true;
			this.chkMsRatio_A.Location = new System.Drawing.Point(13, 117);
			this.chkMsRatio_A.Name = "chkMsRatio_A";
			this.chkMsRatio_A.Properties.Caption = "n% 위로 매수주문";
			this.chkMsRatio_A.Properties.CheckBoxOptions.Style = DevExpress.XtraEditors.Controls.CheckBoxStyle.SvgRadio1;
			this.chkMsRatio_A.Properties.RadioGroupIndex = 1;
			this.chkMsRatio_A.Size = new System.Drawing.Size(127, 19);
			this.chkMsRatio_A.TabIndex = 59;
			this.chkMsRatio_A.CheckedChanged += new System.EventHandler(this.chkMsRatio_CheckedChanged);

			// txtNoneGiveupTime_A
			this.txtNoneGiveupTime_A.EditValue = "";
			this.txtNoneGiveupTime_A.Location = new System.Drawing.Point(158, 305);
			this.txtNoneGiveupTime_A.Name = "txtNoneGiveupTime_A";
			this.txtNoneGiveupTime_A.Properties.Appearance.BackColor = System.Drawing.Color.White;
			this.txtNoneGiveupTime_A.Properties.Appearance.Font = new System.Drawing.Font("굴림", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (129)));
			this.txtNoneGiveupTime_A.Properties.Appearance.ForeColor = System.Drawing.Color.Black;
			this.txtNoneGiveupTime_A.Properties.Appearance.Options.UseBackColor = true;
			this.txtNoneGiveupTime_A.Properties.Appearance.Options.UseFont = true;
			this.txtNoneGiveupTime_A.Properties.Appearance.Options.UseForeColor = true;
			this.txtNoneGiveupTime_A.Properties.Appearance.Options.UseTextOptions = true;
			this.txtNoneGiveupTime_A.Properties.Appearance.TextOptions.HAlignment = HorzAlignment.Center;
			this.txtNoneGiveupTime_A.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Style3D;
			this.txtNoneGiveupTime_A.Properties.MaxLength = 10;
			this.txtNoneGiveupTime_A.Size = new System.Drawing.Size(53, 22);
			this.txtNoneGiveupTime_A.TabIndex = 1;
			this.txtNoneGiveupTime_A.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtNoneGiveupTime_KeyDown);

			// labelControl8
			this.labelControl8.Appearance.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (129)));
			this.labelControl8.Appearance.ForeColor = System.Drawing.Color.Red;
			this.labelControl8.Appearance.Options.UseFont = true;
			this.labelControl8.Appearance.Options.UseForeColor = true;
			this.labelControl8.Appearance.Options.UseTextOptions = true;
			this.labelControl8.Appearance.TextOptions.WordWrap = WordWrap.Wrap;
			this.labelControl8.Location = new System.Drawing.Point(100, 61);
			this.labelControl8.Name = "labelControl8";
			this.labelControl8.Size = new System.Drawing.Size(324, 36);
			this.labelControl8.TabIndex = 60;
			this.labelControl8.Text = "신용거래 사용 시\r\nLS증권 HTS 신용계좌등록 화면 (7222) 에서\r\n반드시 신용거래유형을 '현금형'으로 신청 후 사용 바랍니다.";

			// btnChoojongGiveUpRate_A
			this.btnChoojongGiveUpRate_A.Appearance.Font = new System.Drawing.Font("굴림", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (129)));
			this.btnChoojongGiveUpRate_A.Appearance.Options.UseFont = true;
			this.btnChoojongGiveUpRate_A.Location = new System.Drawing.Point(309, 237);
			this.btnChoojongGiveUpRate_A.LookAndFeel.SkinName = "DevExpress Style";
			this.btnChoojongGiveUpRate_A.LookAndFeel.UseDefaultLookAndFeel = false;
			this.btnChoojongGiveUpRate_A.Name = "btnChoojongGiveUpRate_A";
			this.btnChoojongGiveUpRate_A.Size = new System.Drawing.Size(30, 24);
			this.btnChoojongGiveUpRate_A.TabIndex = 48;
			this.btnChoojongGiveUpRate_A.Text = "☞";
			this.btnChoojongGiveUpRate_A.Click += new System.EventHandler(this.btnChoojongGiveUpRate_Click);

			// lblNoneGiveupRatio_A
			this.lblNoneGiveupRatio_A.Appearance.Font = new System.Drawing.Font("굴림", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (129)));
			this.lblNoneGiveupRatio_A.Appearance.ForeColor = System.Drawing.Color.DarkOrange;
			this.lblNoneGiveupRatio_A.Appearance.Options.UseFont = true;
			this.lblNoneGiveupRatio_A.Appearance.Options.UseForeColor = true;
			this.lblNoneGiveupRatio_A.AutoSizeMode = LabelAutoSizeMode.None;
			this.lblNoneGiveupRatio_A.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.lblNoneGiveupRatio_A.Location = new System.Drawing.Point(253, 349);
			this.lblNoneGiveupRatio_A.Name = "lblNoneGiveupRatio_A";
			this.lblNoneGiveupRatio_A.Size = new System.Drawing.Size(50, 26);
			this.lblNoneGiveupRatio_A.TabIndex = 47;
			this.lblNoneGiveupRatio_A.Text = "9.99 %";

			// chkMsTick_A
			this.chkMsTick_A.Location = new System.Drawing.Point(13, 147);
			this.chkMsTick_A.Name = "chkMsTick_A";
			this.chkMsTick_A.Properties.Caption = "n틱 위로 매수주문";
			this.chkMsTick_A.Properties.CheckBoxOptions.Style = DevExpress.XtraEditors.Controls.CheckBoxStyle.SvgRadio1;
			this.chkMsTick_A.Properties.RadioGroupIndex = 1;
			this.chkMsTick_A.Size = new System.Drawing.Size(127, 19);
			this.chkMsTick_A.TabIndex = 59;
			this.chkMsTick_A.TabStop = false;
			this.chkMsTick_A.CheckedChanged += new System.EventHandler(this.chkMsTick_CheckedChanged);

			// lblNoneGiveupTime_A
			this.lblNoneGiveupTime_A.Appearance.Font = new System.Drawing.Font("굴림", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (129)));
			this.lblNoneGiveupTime_A.Appearance.ForeColor = System.Drawing.Color.DarkOrange;
			this.lblNoneGiveupTime_A.Appearance.Options.UseFont = true;
			this.lblNoneGiveupTime_A.Appearance.Options.UseForeColor = true;
			this.lblNoneGiveupTime_A.AutoSizeMode = LabelAutoSizeMode.None;
			this.lblNoneGiveupTime_A.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.lblNoneGiveupTime_A.Location = new System.Drawing.Point(253, 303);
			this.lblNoneGiveupTime_A.Name = "lblNoneGiveupTime_A";
			this.lblNoneGiveupTime_A.Size = new System.Drawing.Size(40, 26);
			this.lblNoneGiveupTime_A.TabIndex = 47;
			this.lblNoneGiveupTime_A.Text = "10,800 초";

			// chkChoojongMs_A
			this.chkChoojongMs_A.Location = new System.Drawing.Point(13, 31);
			this.chkChoojongMs_A.Name = "chkChoojongMs_A";
			this.chkChoojongMs_A.Properties.Caption = "매수 가능";
			this.chkChoojongMs_A.Size = new System.Drawing.Size(77, 19);
			this.chkChoojongMs_A.TabIndex = 0;
			this.chkChoojongMs_A.CheckedChanged += new System.EventHandler(this.chkChoojongMs_CheckedChanged);

			// btnNoneGiveupRatio_A
			this.btnNoneGiveupRatio_A.Appearance.Font = new System.Drawing.Font("굴림", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (129)));
			this.btnNoneGiveupRatio_A.Appearance.Options.UseFont = true;
			this.btnNoneGiveupRatio_A.Location = new System.Drawing.Point(217, 350);
			this.btnNoneGiveupRatio_A.LookAndFeel.SkinName = "DevExpress Style";
			this.btnNoneGiveupRatio_A.LookAndFeel.UseDefaultLookAndFeel = false;
			this.btnNoneGiveupRatio_A.Name = "btnNoneGiveupRatio_A";
			this.btnNoneGiveupRatio_A.Size = new System.Drawing.Size(30, 24);
			this.btnNoneGiveupRatio_A.TabIndex = 48;
			this.btnNoneGiveupRatio_A.Text = "☞";
			this.btnNoneGiveupRatio_A.Click += new System.EventHandler(this.btnNoneGiveupRatio_Click);

			// txtMsTick_A
			this.txtMsTick_A.EditValue = "";
			this.txtMsTick_A.Location = new System.Drawing.Point(160, 145);
			this.txtMsTick_A.Name = "txtMsTick_A";
			this.txtMsTick_A.Properties.Appearance.BackColor = System.Drawing.Color.White;
			this.txtMsTick_A.Properties.Appearance.Font = new System.Drawing.Font("굴림", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (129)));
			this.txtMsTick_A.Properties.Appearance.ForeColor = System.Drawing.Color.Black;
			this.txtMsTick_A.Properties.Appearance.Options.UseBackColor = true;
			this.txtMsTick_A.Properties.Appearance.Options.UseFont = true;
			this.txtMsTick_A.Properties.Appearance.Options.UseForeColor = true;
			this.txtMsTick_A.Properties.Appearance.Options.UseTextOptions = true;
			this.txtMsTick_A.Properties.Appearance.TextOptions.HAlignment = HorzAlignment.Center;
			this.txtMsTick_A.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Style3D;
			this.txtMsTick_A.Properties.MaxLength = 10;
			this.txtMsTick_A.Size = new System.Drawing.Size(51, 22);
			this.txtMsTick_A.TabIndex = 1;
			this.txtMsTick_A.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtMsTick_KeyDown);

			// txtMsRatio_A
			this.txtMsRatio_A.EditValue = "";
			this.txtMsRatio_A.Location = new System.Drawing.Point(160, 115);
			this.txtMsRatio_A.Name = "txtMsRatio_A";
			this.txtMsRatio_A.Properties.Appearance.BackColor = System.Drawing.Color.White;
			this.txtMsRatio_A.Properties.Appearance.Font = new System.Drawing.Font("굴림", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (129)));
			this.txtMsRatio_A.Properties.Appearance.ForeColor = System.Drawing.Color.Black;
			this.txtMsRatio_A.Properties.Appearance.Options.UseBackColor = true;
			this.txtMsRatio_A.Properties.Appearance.Options.UseFont = true;
			this.txtMsRatio_A.Properties.Appearance.Options.UseForeColor = true;
			this.txtMsRatio_A.Properties.Appearance.Options.UseTextOptions = true;
			this.txtMsRatio_A.Properties.Appearance.TextOptions.HAlignment = HorzAlignment.Center;
			this.txtMsRatio_A.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Style3D;
			this.txtMsRatio_A.Properties.MaxLength = 10;
			this.txtMsRatio_A.Size = new System.Drawing.Size(51, 22);
			this.txtMsRatio_A.TabIndex = 1;
			this.txtMsRatio_A.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtMsRatio_KeyDown);

			// btnNoneGiveupTime_A
			this.btnNoneGiveupTime_A.Appearance.Font = new System.Drawing.Font("굴림", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (129)));
			this.btnNoneGiveupTime_A.Appearance.Options.UseFont = true;
			this.btnNoneGiveupTime_A.Location = new System.Drawing.Point(217, 304);
			this.btnNoneGiveupTime_A.LookAndFeel.SkinName = "DevExpress Style";
			this.btnNoneGiveupTime_A.LookAndFeel.UseDefaultLookAndFeel = false;
			this.btnNoneGiveupTime_A.Name = "btnNoneGiveupTime_A";
			this.btnNoneGiveupTime_A.Size = new System.Drawing.Size(30, 24);
			this.btnNoneGiveupTime_A.TabIndex = 48;
			this.btnNoneGiveupTime_A.Text = "☞";
			this.btnNoneGiveupTime_A.Click += new System.EventHandler(this.btnNoneGiveupTime_Click);

			// chkChoojongMargin_A
			this.chkChoojongMargin_A.Location = new System.Drawing.Point(13, 58);
			this.chkChoojongMargin_A.Name = "chkChoojongMargin_A";
			this.chkChoojongMargin_A.Properties.Appearance.Font = new System.Drawing.Font("굴림", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (129)));
			this.chkChoojongMargin_A.Properties.Appearance.Options.UseFont = true;
			this.chkChoojongMargin_A.Properties.Caption = "신용매수";
			this.chkChoojongMargin_A.Size = new System.Drawing.Size(73, 19);
			this.chkChoojongMargin_A.TabIndex = 0;
			this.chkChoojongMargin_A.TabStop = false;
			this.chkChoojongMargin_A.CheckedChanged += new System.EventHandler(this.chkChoojongMargin_CheckedChanged);

			// txtChoojongGiveUpRate_A
			this.txtChoojongGiveUpRate_A.EditValue = "";
			this.txtChoojongGiveUpRate_A.Location = new System.Drawing.Point(235, 238);
			this.txtChoojongGiveUpRate_A.Name = "txtChoojongGiveUpRate_A";
			this.txtChoojongGiveUpRate_A.Properties.Appearance.BackColor = System.Drawing.Color.White;
			this.txtChoojongGiveUpRate_A.Properties.Appearance.Font = new System.Drawing.Font("굴림", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (129)));
			this.txtChoojongGiveUpRate_A.Properties.Appearance.ForeColor = System.Drawing.Color.Black;
			this.txtChoojongGiveUpRate_A.Properties.Appearance.Options.UseBackColor = true;
			this.txtChoojongGiveUpRate_A.Properties.Appearance.Options.UseFont = true;
			this.txtChoojongGiveUpRate_A.Properties.Appearance.Options.UseForeColor = true;
			this.txtChoojongGiveUpRate_A.Properties.Appearance.Options.UseTextOptions = true;
			this.txtChoojongGiveUpRate_A.Properties.Appearance.TextOptions.HAlignment = HorzAlignment.Center;
			this.txtChoojongGiveUpRate_A.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Style3D;
			this.txtChoojongGiveUpRate_A.Properties.MaxLength = 10;
			this.txtChoojongGiveUpRate_A.Size = new System.Drawing.Size(69, 22);
			this.txtChoojongGiveUpRate_A.TabIndex = 4;
			this.txtChoojongGiveUpRate_A.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtChoojongGiveUpRate_KeyDown);

			// btnMsTick_A
			this.btnMsTick_A.Appearance.Font = new System.Drawing.Font("굴림", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (129)));
			this.btnMsTick_A.Appearance.Options.UseFont = true;
			this.btnMsTick_A.Location = new System.Drawing.Point(217, 144);
			this.btnMsTick_A.LookAndFeel.SkinName = "DevExpress Style";
			this.btnMsTick_A.LookAndFeel.UseDefaultLookAndFeel = false;
			this.btnMsTick_A.Name = "btnMsTick_A";
			this.btnMsTick_A.Size = new System.Drawing.Size(30, 24);
			this.btnMsTick_A.TabIndex = 48;
			this.btnMsTick_A.Text = "☞";
			this.btnMsTick_A.Click += new System.EventHandler(this.btnMsTick_Click);

			// btnMsRatio_A
			this.btnMsRatio_A.Appearance.Font = new System.Drawing.Font("굴림", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (129)));
			this.btnMsRatio_A.Appearance.Options.UseFont = true;
			this.btnMsRatio_A.Location = new System.Drawing.Point(217, 114);
			this.btnMsRatio_A.LookAndFeel.SkinName = "DevExpress Style";
			this.btnMsRatio_A.LookAndFeel.UseDefaultLookAndFeel = false;
			this.btnMsRatio_A.Name = "btnMsRatio_A";
			this.btnMsRatio_A.Size = new System.Drawing.Size(30, 24);
			this.btnMsRatio_A.TabIndex = 48;
			this.btnMsRatio_A.Text = "☞";
			this.btnMsRatio_A.Click += new System.EventHandler(this.btnMsRatio_Click);

			// lblMsTick_A
			this.lblMsTick_A.Appearance.Font = new System.Drawing.Font("굴림", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (129)));
			this.lblMsTick_A.Appearance.ForeColor = System.Drawing.Color.DarkOrange;
			this.lblMsTick_A.Appearance.Options.UseFont = true;
			this.lblMsTick_A.Appearance.Options.UseForeColor = true;
			this.lblMsTick_A.AutoSizeMode = LabelAutoSizeMode.None;
			this.lblMsTick_A.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.lblMsTick_A.Location = new System.Drawing.Point(253, 143);
			this.lblMsTick_A.Name = "lblMsTick_A";
			this.lblMsTick_A.Size = new System.Drawing.Size(40, 26);
			this.lblMsTick_A.TabIndex = 47;
			this.lblMsTick_A.Text = "99 틱";

			// lblMsRatio_A
			this.lblMsRatio_A.Appearance.Font = new System.Drawing.Font("굴림", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (129)));
			this.lblMsRatio_A.Appearance.ForeColor = System.Drawing.Color.DarkOrange;
			this.lblMsRatio_A.Appearance.Options.UseFont = true;
			this.lblMsRatio_A.Appearance.Options.UseForeColor = true;
			this.lblMsRatio_A.AutoSizeMode = LabelAutoSizeMode.None;
			this.lblMsRatio_A.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.lblMsRatio_A.Location = new System.Drawing.Point(253, 113);
			this.lblMsRatio_A.Name = "lblMsRatio_A";
			this.lblMsRatio_A.Size = new System.Drawing.Size(50, 26);
			this.lblMsRatio_A.TabIndex = 47;
			this.lblMsRatio_A.Text = "9.99 %";

			// chkChoojongGiveUpValue_A
			this.chkChoojongGiveUpValue_A.Location = new System.Drawing.Point(13, 193);
			this.chkChoojongGiveUpValue_A.Name = "chkChoojongGiveUpValue_A";
			this.chkChoojongGiveUpValue_A.Properties.Appearance.Font = new System.Drawing.Font("굴림", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (129)));
			this.chkChoojongGiveUpValue_A.Properties.Appearance.Options.UseFont = true;
			this.chkChoojongGiveUpValue_A.Properties.Caption = "매수금지 호가잔량 금액(만원)";
			this.chkChoojongGiveUpValue_A.Size = new System.Drawing.Size(194, 19);
			this.chkChoojongGiveUpValue_A.TabIndex = 3;
			this.chkChoojongGiveUpValue_A.CheckedChanged += new System.EventHandler(this.chkChoojongGiveUpValue_CheckedChanged);

			// lblChoojongGiveUpValue_A
			this.lblChoojongGiveUpValue_A.Appearance.Font = new System.Drawing.Font("굴림", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (129)));
			this.lblChoojongGiveUpValue_A.Appearance.ForeColor = System.Drawing.Color.DarkOrange;
			this.lblChoojongGiveUpValue_A.Appearance.Options.UseFont = true;
			this.lblChoojongGiveUpValue_A.Appearance.Options.UseForeColor = true;
			this.lblChoojongGiveUpValue_A.AutoSizeMode = LabelAutoSizeMode.None;
			this.lblChoojongGiveUpValue_A.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.lblChoojongGiveUpValue_A.Location = new System.Drawing.Point(345, 189);
			this.lblChoojongGiveUpValue_A.Name = "lblChoojongGiveUpValue_A";
			this.lblChoojongGiveUpValue_A.Size = new System.Drawing.Size(97, 26);
			this.lblChoojongGiveUpValue_A.TabIndex = 47;
			this.lblChoojongGiveUpValue_A.Text = "99,999,999 만원";

			// btnChoojongGiveUpValue_A
			this.btnChoojongGiveUpValue_A.Appearance.Font = new System.Drawing.Font("굴림", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (129)));
			this.btnChoojongGiveUpValue_A.Appearance.Options.UseFont = true;
			this.btnChoojongGiveUpValue_A.Location = new System.Drawing.Point(309, 190);
			this.btnChoojongGiveUpValue_A.LookAndFeel.SkinName = "DevExpress Style";
			this.btnChoojongGiveUpValue_A.LookAndFeel.UseDefaultLookAndFeel = false;
			this.btnChoojongGiveUpValue_A.Name = "btnChoojongGiveUpValue_A";
			this.btnChoojongGiveUpValue_A.Size = new System.Drawing.Size(30, 24);
			this.btnChoojongGiveUpValue_A.TabIndex = 48;
			this.btnChoojongGiveUpValue_A.Text = "☞";
			this.btnChoojongGiveUpValue_A.ToolTip = "현재 10호 잔량금액합이 특정 금액 미만 시 매수 안함";
			this.btnChoojongGiveUpValue_A.Click += new System.EventHandler(this.btnChoojongGiveUpValue_Click);

			// txtChoojongGiveUpValue_A
			this.txtChoojongGiveUpValue_A.EditValue = "";
			this.txtChoojongGiveUpValue_A.Location = new System.Drawing.Point(234, 191);
			this.txtChoojongGiveUpValue_A.Name = "txtChoojongGiveUpValue_A";
			this.txtChoojongGiveUpValue_A.Properties.Appearance.BackColor = System.Drawing.Color.White;
			this.txtChoojongGiveUpValue_A.Properties.Appearance.Font = new System.Drawing.Font("굴림", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (129)));
			this.txtChoojongGiveUpValue_A.Properties.Appearance.ForeColor = System.Drawing.Color.Black;
			this.txtChoojongGiveUpValue_A.Properties.Appearance.Options.UseBackColor = true;
			this.txtChoojongGiveUpValue_A.Properties.Appearance.Options.UseFont = true;
			this.txtChoojongGiveUpValue_A.Properties.Appearance.Options.UseForeColor = true;
			this.txtChoojongGiveUpValue_A.Properties.Appearance.Options.UseTextOptions = true;
			this.txtChoojongGiveUpValue_A.Properties.Appearance.TextOptions.HAlignment = HorzAlignment.Center;
			this.txtChoojongGiveUpValue_A.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Style3D;
			this.txtChoojongGiveUpValue_A.Properties.MaxLength = 10;
			this.txtChoojongGiveUpValue_A.Size = new System.Drawing.Size(69, 22);
			this.txtChoojongGiveUpValue_A.TabIndex = 3;
			this.txtChoojongGiveUpValue_A.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtChoojongGiveUpValue_KeyDown);

			// chkChoojongGiveUpRate_A
			this.chkChoojongGiveUpRate_A.Location = new System.Drawing.Point(13, 240);
			this.chkChoojongGiveUpRate_A.Name = "chkChoojongGiveUpRate_A";
			this.chkChoojongGiveUpRate_A.Properties.Appearance.Font = new System.Drawing.Font("굴림", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (129)));
			this.chkChoojongGiveUpRate_A.Properties.Appearance.Options.UseFont = true;
			this.chkChoojongGiveUpRate_A.Properties.Caption = "매수금지 매수금액 비중(소수점)";
			this.chkChoojongGiveUpRate_A.Size = new System.Drawing.Size(210, 19);
			this.chkChoojongGiveUpRate_A.TabIndex = 5;
			this.chkChoojongGiveUpRate_A.CheckedChanged += new System.EventHandler(this.chkChoojongGiveUpRate_CheckedChanged);

			// lblChoojongGiveUpRate_A
			this.lblChoojongGiveUpRate_A.Appearance.Font = new System.Drawing.Font("굴림", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (129)));
		}
	}
}
