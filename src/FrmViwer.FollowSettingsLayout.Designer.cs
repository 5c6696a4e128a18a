namespace COPYTRADE
{
    public partial class FrmViwer : DevExpress.XtraEditors.XtraForm
    {
        private void InitializeFollowSettingsLayout()
        {
            DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions1 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject1 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject2 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject3 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject4 = new DevExpress.Utils.SerializableAppearanceObject();
            // 
            // lblChoojongGiveUpValue_C
            // 
            this.lblChoojongGiveUpValue_C.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.lblChoojongGiveUpValue_C.Location = new System.Drawing.Point(345, 189);
            this.lblChoojongGiveUpValue_C.Name = "lblChoojongGiveUpValue_C";
            this.lblChoojongGiveUpValue_C.Size = new System.Drawing.Size(97, 26);
            this.lblChoojongGiveUpValue_C.TabIndex = 47;
            this.lblChoojongGiveUpValue_C.Text = "?";
            // 
            // lblChoojongGiveUpValue_B
            // 
            this.lblChoojongGiveUpValue_B.Appearance.Font = new System.Drawing.Font("굴림", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lblChoojongGiveUpValue_B.Appearance.ForeColor = System.Drawing.Color.DarkOrange;
            this.lblChoojongGiveUpValue_B.Appearance.Options.UseFont = true;
            this.lblChoojongGiveUpValue_B.Appearance.Options.UseForeColor = true;
            this.lblChoojongGiveUpValue_B.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblChoojongGiveUpValue_B.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.lblChoojongGiveUpValue_B.Location = new System.Drawing.Point(345, 189);
            this.lblChoojongGiveUpValue_B.Name = "lblChoojongGiveUpValue_B";
            this.lblChoojongGiveUpValue_B.Size = new System.Drawing.Size(97, 26);
            this.lblChoojongGiveUpValue_B.TabIndex = 47;
            this.lblChoojongGiveUpValue_B.Text = "?";
            // 
            // txtChoojongGiveUpValue_D
            // 
            this.txtChoojongGiveUpValue_D.EditValue = "";
            this.txtChoojongGiveUpValue_D.Location = new System.Drawing.Point(234, 191);
            this.txtChoojongGiveUpValue_D.Name = "txtChoojongGiveUpValue_D";
            this.txtChoojongGiveUpValue_D.Properties.Appearance.BackColor = System.Drawing.Color.White;
            this.txtChoojongGiveUpValue_D.Properties.Appearance.Font = new System.Drawing.Font("굴림", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.txtChoojongGiveUpValue_D.Properties.Appearance.ForeColor = System.Drawing.Color.Black;
            this.txtChoojongGiveUpValue_D.Properties.Appearance.Options.UseBackColor = true;
            this.txtChoojongGiveUpValue_D.Properties.Appearance.Options.UseFont = true;
            this.txtChoojongGiveUpValue_D.Properties.Appearance.Options.UseForeColor = true;
            this.txtChoojongGiveUpValue_D.Properties.Appearance.Options.UseTextOptions = true;
            this.txtChoojongGiveUpValue_D.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.txtChoojongGiveUpValue_D.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Style3D;
            this.txtChoojongGiveUpValue_D.Properties.MaxLength = 10;
            this.txtChoojongGiveUpValue_D.Size = new System.Drawing.Size(69, 22);
            this.txtChoojongGiveUpValue_D.TabIndex = 3;
            this.txtChoojongGiveUpValue_D.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtChoojongGiveUpValue_KeyDown);
            // 
            // txtChoojongGiveUpValue_C
            // 
            this.txtChoojongGiveUpValue_C.EditValue = "";
            this.txtChoojongGiveUpValue_C.Location = new System.Drawing.Point(234, 191);
            this.txtChoojongGiveUpValue_C.Name = "txtChoojongGiveUpValue_C";
            this.txtChoojongGiveUpValue_C.Properties.Appearance.BackColor = System.Drawing.Color.White;
            this.txtChoojongGiveUpValue_C.Properties.Appearance.Font = new System.Drawing.Font("굴림", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.txtChoojongGiveUpValue_C.Properties.Appearance.ForeColor = System.Drawing.Color.Black;
            this.txtChoojongGiveUpValue_C.Properties.Appearance.Options.UseBackColor = true;
            this.txtChoojongGiveUpValue_C.Properties.Appearance.Options.UseFont = true;
            this.txtChoojongGiveUpValue_C.Properties.Appearance.Options.UseForeColor = true;
            this.txtChoojongGiveUpValue_C.Properties.Appearance.Options.UseTextOptions = true;
            this.txtChoojongGiveUpValue_C.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.txtChoojongGiveUpValue_C.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Style3D;
            this.txtChoojongGiveUpValue_C.Properties.MaxLength = 10;
            this.txtChoojongGiveUpValue_C.Size = new System.Drawing.Size(69, 22);
            this.txtChoojongGiveUpValue_C.TabIndex = 3;
            this.txtChoojongGiveUpValue_C.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtChoojongGiveUpValue_KeyDown);
            // 
            // txtChoojongGiveUpValue_B
            // 
            this.txtChoojongGiveUpValue_B.EditValue = "";
            this.txtChoojongGiveUpValue_B.Location = new System.Drawing.Point(234, 191);
            this.txtChoojongGiveUpValue_B.Name = "txtChoojongGiveUpValue_B";
            this.txtChoojongGiveUpValue_B.Properties.Appearance.BackColor = System.Drawing.Color.White;
            this.txtChoojongGiveUpValue_B.Properties.Appearance.Font = new System.Drawing.Font("굴림", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.txtChoojongGiveUpValue_B.Properties.Appearance.ForeColor = System.Drawing.Color.Black;
            this.txtChoojongGiveUpValue_B.Properties.Appearance.Options.UseBackColor = true;
            this.txtChoojongGiveUpValue_B.Properties.Appearance.Options.UseFont = true;
            this.txtChoojongGiveUpValue_B.Properties.Appearance.Options.UseForeColor = true;
            this.txtChoojongGiveUpValue_B.Properties.Appearance.Options.UseTextOptions = true;
            this.txtChoojongGiveUpValue_B.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.txtChoojongGiveUpValue_B.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Style3D;
            this.txtChoojongGiveUpValue_B.Properties.MaxLength = 10;
            this.txtChoojongGiveUpValue_B.Size = new System.Drawing.Size(69, 22);
            this.txtChoojongGiveUpValue_B.TabIndex = 3;
            this.txtChoojongGiveUpValue_B.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtChoojongGiveUpValue_KeyDown);
            // 
            // txtChoojongRate_D
            // 
            this.txtChoojongRate_D.Location = new System.Drawing.Point(160, 29);
            this.txtChoojongRate_D.Name = "txtChoojongRate_D";
            this.txtChoojongRate_D.Properties.Appearance.BackColor = System.Drawing.Color.White;
            this.txtChoojongRate_D.Properties.Appearance.Font = new System.Drawing.Font("굴림", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.txtChoojongRate_D.Properties.Appearance.ForeColor = System.Drawing.Color.Black;
            this.txtChoojongRate_D.Properties.Appearance.Options.UseBackColor = true;
            this.txtChoojongRate_D.Properties.Appearance.Options.UseFont = true;
            this.txtChoojongRate_D.Properties.Appearance.Options.UseForeColor = true;
            this.txtChoojongRate_D.Properties.Appearance.Options.UseTextOptions = true;
            this.txtChoojongRate_D.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.txtChoojongRate_D.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Style3D;
            this.txtChoojongRate_D.Properties.MaxLength = 10;
            this.txtChoojongRate_D.Size = new System.Drawing.Size(51, 22);
            this.txtChoojongRate_D.TabIndex = 2;
            this.txtChoojongRate_D.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtChoojongRate_KeyDown);
            // 
            // lblChoojongRate_D
            // 
            this.lblChoojongRate_D.Appearance.Font = new System.Drawing.Font("굴림", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lblChoojongRate_D.Appearance.ForeColor = System.Drawing.Color.DarkOrange;
            this.lblChoojongRate_D.Appearance.Options.UseFont = true;
            this.lblChoojongRate_D.Appearance.Options.UseForeColor = true;
            this.lblChoojongRate_D.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblChoojongRate_D.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.lblChoojongRate_D.Location = new System.Drawing.Point(253, 27);
            this.lblChoojongRate_D.Name = "lblChoojongRate_D";
            this.lblChoojongRate_D.Size = new System.Drawing.Size(49, 26);
            this.lblChoojongRate_D.TabIndex = 47;
            this.lblChoojongRate_D.Text = "?";
            // 
            // txtChoojongRate_C
            // 
            this.txtChoojongRate_C.Location = new System.Drawing.Point(160, 29);
            this.txtChoojongRate_C.Name = "txtChoojongRate_C";
            this.txtChoojongRate_C.Properties.Appearance.BackColor = System.Drawing.Color.White;
            this.txtChoojongRate_C.Properties.Appearance.Font = new System.Drawing.Font("굴림", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.txtChoojongRate_C.Properties.Appearance.ForeColor = System.Drawing.Color.Black;
            this.txtChoojongRate_C.Properties.Appearance.Options.UseBackColor = true;
            this.txtChoojongRate_C.Properties.Appearance.Options.UseFont = true;
            this.txtChoojongRate_C.Properties.Appearance.Options.UseForeColor = true;
            this.txtChoojongRate_C.Properties.Appearance.Options.UseTextOptions = true;
            this.txtChoojongRate_C.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.txtChoojongRate_C.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Style3D;
            this.txtChoojongRate_C.Properties.MaxLength = 10;
            this.txtChoojongRate_C.Size = new System.Drawing.Size(51, 22);
            this.txtChoojongRate_C.TabIndex = 2;
            this.txtChoojongRate_C.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtChoojongRate_KeyDown);
            // 
            // lblChoojongRate_C
            // 
            this.lblChoojongRate_C.Appearance.Font = new System.Drawing.Font("굴림", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lblChoojongRate_C.Appearance.ForeColor = System.Drawing.Color.DarkOrange;
            this.lblChoojongRate_C.Appearance.Options.UseFont = true;
            this.lblChoojongRate_C.Appearance.Options.UseForeColor = true;
            this.lblChoojongRate_C.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblChoojongRate_C.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.lblChoojongRate_C.Location = new System.Drawing.Point(253, 27);
            this.lblChoojongRate_C.Name = "lblChoojongRate_C";
            this.lblChoojongRate_C.Size = new System.Drawing.Size(49, 26);
            this.lblChoojongRate_C.TabIndex = 47;
            this.lblChoojongRate_C.Text = "?";
            // 
            // txtChoojongRate_B
            // 
            this.txtChoojongRate_B.Location = new System.Drawing.Point(160, 29);
            this.txtChoojongRate_B.Name = "txtChoojongRate_B";
            this.txtChoojongRate_B.Properties.Appearance.BackColor = System.Drawing.Color.White;
            this.txtChoojongRate_B.Properties.Appearance.Font = new System.Drawing.Font("굴림", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.txtChoojongRate_B.Properties.Appearance.ForeColor = System.Drawing.Color.Black;
            this.txtChoojongRate_B.Properties.Appearance.Options.UseBackColor = true;
            this.txtChoojongRate_B.Properties.Appearance.Options.UseFont = true;
            this.txtChoojongRate_B.Properties.Appearance.Options.UseForeColor = true;
            this.txtChoojongRate_B.Properties.Appearance.Options.UseTextOptions = true;
            this.txtChoojongRate_B.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.txtChoojongRate_B.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Style3D;
            this.txtChoojongRate_B.Properties.MaxLength = 10;
            this.txtChoojongRate_B.Size = new System.Drawing.Size(51, 22);
            this.txtChoojongRate_B.TabIndex = 1;
            this.txtChoojongRate_B.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtChoojongRate_KeyDown);
            // 
            // lblChoojongRate_B
            // 
            this.lblChoojongRate_B.Appearance.Font = new System.Drawing.Font("굴림", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lblChoojongRate_B.Appearance.ForeColor = System.Drawing.Color.DarkOrange;
            this.lblChoojongRate_B.Appearance.Options.UseFont = true;
            this.lblChoojongRate_B.Appearance.Options.UseForeColor = true;
            this.lblChoojongRate_B.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblChoojongRate_B.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.lblChoojongRate_B.Location = new System.Drawing.Point(253, 27);
            this.lblChoojongRate_B.Name = "lblChoojongRate_B";
            this.lblChoojongRate_B.Size = new System.Drawing.Size(49, 26);
            this.lblChoojongRate_B.TabIndex = 47;
            this.lblChoojongRate_B.Text = "?";
            // 
            // btnChoojongRate_D
            // 
            this.btnChoojongRate_D.Appearance.Font = new System.Drawing.Font("굴림", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.btnChoojongRate_D.Appearance.Options.UseFont = true;
            this.btnChoojongRate_D.Location = new System.Drawing.Point(217, 28);
            this.btnChoojongRate_D.LookAndFeel.SkinName = "DevExpress Style";
            this.btnChoojongRate_D.LookAndFeel.UseDefaultLookAndFeel = false;
            this.btnChoojongRate_D.Name = "btnChoojongRate_D";
            this.btnChoojongRate_D.Size = new System.Drawing.Size(30, 24);
            this.btnChoojongRate_D.TabIndex = 48;
            this.btnChoojongRate_D.Text = "☞";
            this.btnChoojongRate_D.Click += new System.EventHandler(this.btnChoojongRate_Click);
            // 
            // btnChoojongRate_C
            // 
            this.btnChoojongRate_C.Appearance.Font = new System.Drawing.Font("굴림", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.btnChoojongRate_C.Appearance.Options.UseFont = true;
            this.btnChoojongRate_C.Location = new System.Drawing.Point(217, 28);
            this.btnChoojongRate_C.LookAndFeel.SkinName = "DevExpress Style";
            this.btnChoojongRate_C.LookAndFeel.UseDefaultLookAndFeel = false;
            this.btnChoojongRate_C.Name = "btnChoojongRate_C";
            this.btnChoojongRate_C.Size = new System.Drawing.Size(30, 24);
            this.btnChoojongRate_C.TabIndex = 48;
            this.btnChoojongRate_C.Text = "☞";
            this.btnChoojongRate_C.Click += new System.EventHandler(this.btnChoojongRate_Click);
            // 
            // btnChoojongRate_B
            // 
            this.btnChoojongRate_B.Appearance.Font = new System.Drawing.Font("굴림", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.btnChoojongRate_B.Appearance.Options.UseFont = true;
            this.btnChoojongRate_B.Location = new System.Drawing.Point(217, 28);
            this.btnChoojongRate_B.LookAndFeel.SkinName = "DevExpress Style";
            this.btnChoojongRate_B.LookAndFeel.UseDefaultLookAndFeel = false;
            this.btnChoojongRate_B.Name = "btnChoojongRate_B";
            this.btnChoojongRate_B.Size = new System.Drawing.Size(30, 24);
            this.btnChoojongRate_B.TabIndex = 48;
            this.btnChoojongRate_B.Text = "☞";
            this.btnChoojongRate_B.Click += new System.EventHandler(this.btnChoojongRate_Click);
            // 
            // chkChoojongMd_D
            // 
            this.chkChoojongMd_D.Location = new System.Drawing.Point(13, 32);
            this.chkChoojongMd_D.Name = "chkChoojongMd_D";
            this.chkChoojongMd_D.Properties.Caption = "매도 가능";
            this.chkChoojongMd_D.Size = new System.Drawing.Size(105, 19);
            this.chkChoojongMd_D.TabIndex = 2;
            this.chkChoojongMd_D.CheckedChanged += new System.EventHandler(this.chkChoojongMd_CheckedChanged);
            // 
            // chkChoojongMd_C
            // 
            this.chkChoojongMd_C.Location = new System.Drawing.Point(13, 32);
            this.chkChoojongMd_C.Name = "chkChoojongMd_C";
            this.chkChoojongMd_C.Properties.Caption = "매도 가능";
            this.chkChoojongMd_C.Size = new System.Drawing.Size(89, 19);
            this.chkChoojongMd_C.TabIndex = 2;
            this.chkChoojongMd_C.CheckedChanged += new System.EventHandler(this.chkChoojongMd_CheckedChanged);
            // 
            // chkChoojongMd_B
            // 
            this.chkChoojongMd_B.Location = new System.Drawing.Point(13, 32);
            this.chkChoojongMd_B.Name = "chkChoojongMd_B";
            this.chkChoojongMd_B.Properties.Caption = "매도 가능";
            this.chkChoojongMd_B.Size = new System.Drawing.Size(89, 19);
            this.chkChoojongMd_B.TabIndex = 1;
            this.chkChoojongMd_B.CheckedChanged += new System.EventHandler(this.chkChoojongMd_CheckedChanged);
            // 
            // chkChoojongMs_D
            // 
            this.chkChoojongMs_D.Location = new System.Drawing.Point(13, 31);
            this.chkChoojongMs_D.Name = "chkChoojongMs_D";
            this.chkChoojongMs_D.Properties.Caption = "매수 가능";
            this.chkChoojongMs_D.Size = new System.Drawing.Size(77, 19);
            this.chkChoojongMs_D.TabIndex = 2;
            this.chkChoojongMs_D.CheckedChanged += new System.EventHandler(this.chkChoojongMs_CheckedChanged);
            // 
            // chkChoojongMs_C
            // 
            this.chkChoojongMs_C.Location = new System.Drawing.Point(13, 31);
            this.chkChoojongMs_C.Name = "chkChoojongMs_C";
            this.chkChoojongMs_C.Properties.Caption = "매수 가능";
            this.chkChoojongMs_C.Size = new System.Drawing.Size(77, 19);
            this.chkChoojongMs_C.TabIndex = 2;
            this.chkChoojongMs_C.CheckedChanged += new System.EventHandler(this.chkChoojongMs_CheckedChanged);
            // 
            // chkChoojongMs_B
            // 
            this.chkChoojongMs_B.Location = new System.Drawing.Point(13, 31);
            this.chkChoojongMs_B.Name = "chkChoojongMs_B";
            this.chkChoojongMs_B.Properties.Caption = "매수 가능";
            this.chkChoojongMs_B.Size = new System.Drawing.Size(77, 19);
            this.chkChoojongMs_B.TabIndex = 1;
            this.chkChoojongMs_B.CheckedChanged += new System.EventHandler(this.chkChoojongMs_CheckedChanged);
            // 
            // btnChoojongGiveUpRate_E
            // 
            this.btnChoojongGiveUpRate_E.Appearance.Font = new System.Drawing.Font("굴림", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.btnChoojongGiveUpRate_E.Appearance.Options.UseFont = true;
            this.btnChoojongGiveUpRate_E.Location = new System.Drawing.Point(309, 237);
            this.btnChoojongGiveUpRate_E.LookAndFeel.SkinName = "DevExpress Style";
            this.btnChoojongGiveUpRate_E.LookAndFeel.UseDefaultLookAndFeel = false;
            this.btnChoojongGiveUpRate_E.Name = "btnChoojongGiveUpRate_E";
            this.btnChoojongGiveUpRate_E.Size = new System.Drawing.Size(30, 24);
            this.btnChoojongGiveUpRate_E.TabIndex = 48;
            this.btnChoojongGiveUpRate_E.Text = "☞";
            this.btnChoojongGiveUpRate_E.Click += new System.EventHandler(this.btnChoojongGiveUpRate_Click);
            // 
            // btnChoojongGiveUpRate_F
            // 
            this.btnChoojongGiveUpRate_F.Appearance.Font = new System.Drawing.Font("굴림", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.btnChoojongGiveUpRate_F.Appearance.Options.UseFont = true;
            this.btnChoojongGiveUpRate_F.Location = new System.Drawing.Point(309, 237);
            this.btnChoojongGiveUpRate_F.LookAndFeel.SkinName = "DevExpress Style";
            this.btnChoojongGiveUpRate_F.LookAndFeel.UseDefaultLookAndFeel = false;
            this.btnChoojongGiveUpRate_F.Name = "btnChoojongGiveUpRate_F";
            this.btnChoojongGiveUpRate_F.Size = new System.Drawing.Size(30, 24);
            this.btnChoojongGiveUpRate_F.TabIndex = 48;
            this.btnChoojongGiveUpRate_F.Text = "☞";
            this.btnChoojongGiveUpRate_F.Click += new System.EventHandler(this.btnChoojongGiveUpRate_Click);
            // 
            // txtChoojongGiveUpRate_E
            // 
            this.txtChoojongGiveUpRate_E.EditValue = "";
            this.txtChoojongGiveUpRate_E.Location = new System.Drawing.Point(235, 238);
            this.txtChoojongGiveUpRate_E.Name = "txtChoojongGiveUpRate_E";
            this.txtChoojongGiveUpRate_E.Properties.Appearance.BackColor = System.Drawing.Color.White;
            this.txtChoojongGiveUpRate_E.Properties.Appearance.Font = new System.Drawing.Font("굴림", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.txtChoojongGiveUpRate_E.Properties.Appearance.ForeColor = System.Drawing.Color.Black;
            this.txtChoojongGiveUpRate_E.Properties.Appearance.Options.UseBackColor = true;
            this.txtChoojongGiveUpRate_E.Properties.Appearance.Options.UseFont = true;
            this.txtChoojongGiveUpRate_E.Properties.Appearance.Options.UseForeColor = true;
            this.txtChoojongGiveUpRate_E.Properties.Appearance.Options.UseTextOptions = true;
            this.txtChoojongGiveUpRate_E.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.txtChoojongGiveUpRate_E.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Style3D;
            this.txtChoojongGiveUpRate_E.Properties.MaxLength = 10;
            this.txtChoojongGiveUpRate_E.Size = new System.Drawing.Size(69, 22);
            this.txtChoojongGiveUpRate_E.TabIndex = 5;
            this.txtChoojongGiveUpRate_E.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtChoojongGiveUpRate_KeyDown);
            // 
            // txtChoojongGiveUpRate_F
            // 
            this.txtChoojongGiveUpRate_F.EditValue = "";
            this.txtChoojongGiveUpRate_F.Location = new System.Drawing.Point(235, 238);
            this.txtChoojongGiveUpRate_F.Name = "txtChoojongGiveUpRate_F";
            this.txtChoojongGiveUpRate_F.Properties.Appearance.BackColor = System.Drawing.Color.White;
            this.txtChoojongGiveUpRate_F.Properties.Appearance.Font = new System.Drawing.Font("굴림", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.txtChoojongGiveUpRate_F.Properties.Appearance.ForeColor = System.Drawing.Color.Black;
            this.txtChoojongGiveUpRate_F.Properties.Appearance.Options.UseBackColor = true;
            this.txtChoojongGiveUpRate_F.Properties.Appearance.Options.UseFont = true;
            this.txtChoojongGiveUpRate_F.Properties.Appearance.Options.UseForeColor = true;
            this.txtChoojongGiveUpRate_F.Properties.Appearance.Options.UseTextOptions = true;
            this.txtChoojongGiveUpRate_F.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.txtChoojongGiveUpRate_F.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Style3D;
            this.txtChoojongGiveUpRate_F.Properties.MaxLength = 10;
            this.txtChoojongGiveUpRate_F.Size = new System.Drawing.Size(69, 22);
            this.txtChoojongGiveUpRate_F.TabIndex = 5;
            this.txtChoojongGiveUpRate_F.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtChoojongGiveUpRate_KeyDown);
            // 
            // lblChoojongGiveUpRate_E
            // 
            this.lblChoojongGiveUpRate_E.Appearance.Font = new System.Drawing.Font("굴림", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lblChoojongGiveUpRate_E.Appearance.ForeColor = System.Drawing.Color.DarkOrange;
            this.lblChoojongGiveUpRate_E.Appearance.Options.UseFont = true;
            this.lblChoojongGiveUpRate_E.Appearance.Options.UseForeColor = true;
            this.lblChoojongGiveUpRate_E.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblChoojongGiveUpRate_E.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.lblChoojongGiveUpRate_E.Location = new System.Drawing.Point(345, 236);
            this.lblChoojongGiveUpRate_E.Name = "lblChoojongGiveUpRate_E";
            this.lblChoojongGiveUpRate_E.Size = new System.Drawing.Size(39, 26);
            this.lblChoojongGiveUpRate_E.TabIndex = 47;
            this.lblChoojongGiveUpRate_E.Text = "?";
            // 
            // lblChoojongGiveUpRate_F
            // 
            this.lblChoojongGiveUpRate_F.Appearance.Font = new System.Drawing.Font("굴림", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lblChoojongGiveUpRate_F.Appearance.ForeColor = System.Drawing.Color.DarkOrange;
            this.lblChoojongGiveUpRate_F.Appearance.Options.UseFont = true;
            this.lblChoojongGiveUpRate_F.Appearance.Options.UseForeColor = true;
            this.lblChoojongGiveUpRate_F.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblChoojongGiveUpRate_F.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.lblChoojongGiveUpRate_F.Location = new System.Drawing.Point(345, 236);
            this.lblChoojongGiveUpRate_F.Name = "lblChoojongGiveUpRate_F";
            this.lblChoojongGiveUpRate_F.Size = new System.Drawing.Size(39, 26);
            this.lblChoojongGiveUpRate_F.TabIndex = 47;
            this.lblChoojongGiveUpRate_F.Text = "?";
            // 
            // btnChoojongGiveUpValue_E
            // 
            this.btnChoojongGiveUpValue_E.Appearance.Font = new System.Drawing.Font("굴림", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.btnChoojongGiveUpValue_E.Appearance.Options.UseFont = true;
            this.btnChoojongGiveUpValue_E.Location = new System.Drawing.Point(309, 190);
            this.btnChoojongGiveUpValue_E.LookAndFeel.SkinName = "DevExpress Style";
            this.btnChoojongGiveUpValue_E.LookAndFeel.UseDefaultLookAndFeel = false;
            this.btnChoojongGiveUpValue_E.Name = "btnChoojongGiveUpValue_E";
            this.btnChoojongGiveUpValue_E.Size = new System.Drawing.Size(30, 24);
            this.btnChoojongGiveUpValue_E.TabIndex = 48;
            this.btnChoojongGiveUpValue_E.Text = "☞";
            this.btnChoojongGiveUpValue_E.Click += new System.EventHandler(this.btnChoojongGiveUpValue_Click);
            // 
            // btnChoojongGiveUpValue_F
            // 
            this.btnChoojongGiveUpValue_F.Appearance.Font = new System.Drawing.Font("굴림", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.btnChoojongGiveUpValue_F.Appearance.Options.UseFont = true;
            this.btnChoojongGiveUpValue_F.Location = new System.Drawing.Point(309, 190);
            this.btnChoojongGiveUpValue_F.LookAndFeel.SkinName = "DevExpress Style";
            this.btnChoojongGiveUpValue_F.LookAndFeel.UseDefaultLookAndFeel = false;
            this.btnChoojongGiveUpValue_F.Name = "btnChoojongGiveUpValue_F";
            this.btnChoojongGiveUpValue_F.Size = new System.Drawing.Size(30, 24);
            this.btnChoojongGiveUpValue_F.TabIndex = 48;
            this.btnChoojongGiveUpValue_F.Text = "☞";
            this.btnChoojongGiveUpValue_F.Click += new System.EventHandler(this.btnChoojongGiveUpValue_Click);
            // 
            // lblChoojongGiveUpValue_E
            // 
            this.lblChoojongGiveUpValue_E.Appearance.Font = new System.Drawing.Font("굴림", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lblChoojongGiveUpValue_E.Appearance.ForeColor = System.Drawing.Color.DarkOrange;
            this.lblChoojongGiveUpValue_E.Appearance.Options.UseFont = true;
            this.lblChoojongGiveUpValue_E.Appearance.Options.UseForeColor = true;
            this.lblChoojongGiveUpValue_E.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblChoojongGiveUpValue_E.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.lblChoojongGiveUpValue_E.Location = new System.Drawing.Point(345, 189);
            this.lblChoojongGiveUpValue_E.Name = "lblChoojongGiveUpValue_E";
            this.lblChoojongGiveUpValue_E.Size = new System.Drawing.Size(97, 26);
            this.lblChoojongGiveUpValue_E.TabIndex = 47;
            this.lblChoojongGiveUpValue_E.Text = "?";
            // 
            // lblChoojongGiveUpValue_F
            // 
            this.lblChoojongGiveUpValue_F.Appearance.Font = new System.Drawing.Font("굴림", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lblChoojongGiveUpValue_F.Appearance.ForeColor = System.Drawing.Color.DarkOrange;
            this.lblChoojongGiveUpValue_F.Appearance.Options.UseFont = true;
            this.lblChoojongGiveUpValue_F.Appearance.Options.UseForeColor = true;
            this.lblChoojongGiveUpValue_F.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblChoojongGiveUpValue_F.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.lblChoojongGiveUpValue_F.Location = new System.Drawing.Point(345, 189);
            this.lblChoojongGiveUpValue_F.Name = "lblChoojongGiveUpValue_F";
            this.lblChoojongGiveUpValue_F.Size = new System.Drawing.Size(97, 26);
            this.lblChoojongGiveUpValue_F.TabIndex = 47;
            this.lblChoojongGiveUpValue_F.Text = "?";
            // 
            // txtChoojongGiveUpValue_E
            // 
            this.txtChoojongGiveUpValue_E.EditValue = "";
            this.txtChoojongGiveUpValue_E.Location = new System.Drawing.Point(234, 191);
            this.txtChoojongGiveUpValue_E.Name = "txtChoojongGiveUpValue_E";
            this.txtChoojongGiveUpValue_E.Properties.Appearance.BackColor = System.Drawing.Color.White;
            this.txtChoojongGiveUpValue_E.Properties.Appearance.Font = new System.Drawing.Font("굴림", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.txtChoojongGiveUpValue_E.Properties.Appearance.ForeColor = System.Drawing.Color.Black;
            this.txtChoojongGiveUpValue_E.Properties.Appearance.Options.UseBackColor = true;
            this.txtChoojongGiveUpValue_E.Properties.Appearance.Options.UseFont = true;
            this.txtChoojongGiveUpValue_E.Properties.Appearance.Options.UseForeColor = true;
            this.txtChoojongGiveUpValue_E.Properties.Appearance.Options.UseTextOptions = true;
            this.txtChoojongGiveUpValue_E.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.txtChoojongGiveUpValue_E.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Style3D;
            this.txtChoojongGiveUpValue_E.Properties.MaxLength = 10;
            this.txtChoojongGiveUpValue_E.Size = new System.Drawing.Size(69, 22);
            this.txtChoojongGiveUpValue_E.TabIndex = 3;
            this.txtChoojongGiveUpValue_E.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtChoojongGiveUpValue_KeyDown);
            // 
            // txtChoojongGiveUpValue_F
            // 
            this.txtChoojongGiveUpValue_F.EditValue = "";
            this.txtChoojongGiveUpValue_F.Location = new System.Drawing.Point(234, 191);
            this.txtChoojongGiveUpValue_F.Name = "txtChoojongGiveUpValue_F";
            this.txtChoojongGiveUpValue_F.Properties.Appearance.BackColor = System.Drawing.Color.White;
            this.txtChoojongGiveUpValue_F.Properties.Appearance.Font = new System.Drawing.Font("굴림", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.txtChoojongGiveUpValue_F.Properties.Appearance.ForeColor = System.Drawing.Color.Black;
            this.txtChoojongGiveUpValue_F.Properties.Appearance.Options.UseBackColor = true;
            this.txtChoojongGiveUpValue_F.Properties.Appearance.Options.UseFont = true;
            this.txtChoojongGiveUpValue_F.Properties.Appearance.Options.UseForeColor = true;
            this.txtChoojongGiveUpValue_F.Properties.Appearance.Options.UseTextOptions = true;
            this.txtChoojongGiveUpValue_F.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.txtChoojongGiveUpValue_F.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Style3D;
            this.txtChoojongGiveUpValue_F.Properties.MaxLength = 10;
            this.txtChoojongGiveUpValue_F.Size = new System.Drawing.Size(69, 22);
            this.txtChoojongGiveUpValue_F.TabIndex = 3;
            this.txtChoojongGiveUpValue_F.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtChoojongGiveUpValue_KeyDown);
            // 
            // txtChoojongRate_E
            // 
            this.txtChoojongRate_E.Location = new System.Drawing.Point(160, 29);
            this.txtChoojongRate_E.Name = "txtChoojongRate_E";
            this.txtChoojongRate_E.Properties.Appearance.BackColor = System.Drawing.Color.White;
            this.txtChoojongRate_E.Properties.Appearance.Font = new System.Drawing.Font("굴림", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.txtChoojongRate_E.Properties.Appearance.ForeColor = System.Drawing.Color.Black;
            this.txtChoojongRate_E.Properties.Appearance.Options.UseBackColor = true;
            this.txtChoojongRate_E.Properties.Appearance.Options.UseFont = true;
            this.txtChoojongRate_E.Properties.Appearance.Options.UseForeColor = true;
            this.txtChoojongRate_E.Properties.Appearance.Options.UseTextOptions = true;
            this.txtChoojongRate_E.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.txtChoojongRate_E.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Style3D;
            this.txtChoojongRate_E.Properties.MaxLength = 10;
            this.txtChoojongRate_E.Size = new System.Drawing.Size(51, 22);
            this.txtChoojongRate_E.TabIndex = 2;
            this.txtChoojongRate_E.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtChoojongRate_KeyDown);
            // 
            // txtChoojongRate_F
            // 
            this.txtChoojongRate_F.Location = new System.Drawing.Point(160, 29);
            this.txtChoojongRate_F.Name = "txtChoojongRate_F";
            this.txtChoojongRate_F.Properties.Appearance.BackColor = System.Drawing.Color.White;
            this.txtChoojongRate_F.Properties.Appearance.Font = new System.Drawing.Font("굴림", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.txtChoojongRate_F.Properties.Appearance.ForeColor = System.Drawing.Color.Black;
            this.txtChoojongRate_F.Properties.Appearance.Options.UseBackColor = true;
            this.txtChoojongRate_F.Properties.Appearance.Options.UseFont = true;
            this.txtChoojongRate_F.Properties.Appearance.Options.UseForeColor = true;
            this.txtChoojongRate_F.Properties.Appearance.Options.UseTextOptions = true;
            this.txtChoojongRate_F.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.txtChoojongRate_F.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Style3D;
            this.txtChoojongRate_F.Properties.MaxLength = 10;
            this.txtChoojongRate_F.Size = new System.Drawing.Size(51, 22);
            this.txtChoojongRate_F.TabIndex = 2;
            this.txtChoojongRate_F.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtChoojongRate_KeyDown);
            // 
            // lblChoojongRate_E
            // 
            this.lblChoojongRate_E.Appearance.Font = new System.Drawing.Font("굴림", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lblChoojongRate_E.Appearance.ForeColor = System.Drawing.Color.DarkOrange;
            this.lblChoojongRate_E.Appearance.Options.UseFont = true;
            this.lblChoojongRate_E.Appearance.Options.UseForeColor = true;
            this.lblChoojongRate_E.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblChoojongRate_E.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.lblChoojongRate_E.Location = new System.Drawing.Point(253, 27);
            this.lblChoojongRate_E.Name = "lblChoojongRate_E";
            this.lblChoojongRate_E.Size = new System.Drawing.Size(49, 26);
            this.lblChoojongRate_E.TabIndex = 47;
            this.lblChoojongRate_E.Text = "?";
            // 
            // lblChoojongRate_F
            // 
            this.lblChoojongRate_F.Appearance.Font = new System.Drawing.Font("굴림", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lblChoojongRate_F.Appearance.ForeColor = System.Drawing.Color.DarkOrange;
            this.lblChoojongRate_F.Appearance.Options.UseFont = true;
            this.lblChoojongRate_F.Appearance.Options.UseForeColor = true;
            this.lblChoojongRate_F.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblChoojongRate_F.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.lblChoojongRate_F.Location = new System.Drawing.Point(253, 27);
            this.lblChoojongRate_F.Name = "lblChoojongRate_F";
            this.lblChoojongRate_F.Size = new System.Drawing.Size(49, 26);
            this.lblChoojongRate_F.TabIndex = 47;
            this.lblChoojongRate_F.Text = "?";
            // 
            // btnChoojongRate_E
            // 
            this.btnChoojongRate_E.Appearance.Font = new System.Drawing.Font("굴림", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.btnChoojongRate_E.Appearance.Options.UseFont = true;
            this.btnChoojongRate_E.Location = new System.Drawing.Point(217, 28);
            this.btnChoojongRate_E.LookAndFeel.SkinName = "DevExpress Style";
            this.btnChoojongRate_E.LookAndFeel.UseDefaultLookAndFeel = false;
            this.btnChoojongRate_E.Name = "btnChoojongRate_E";
            this.btnChoojongRate_E.Size = new System.Drawing.Size(30, 24);
            this.btnChoojongRate_E.TabIndex = 48;
            this.btnChoojongRate_E.Text = "☞";
            this.btnChoojongRate_E.Click += new System.EventHandler(this.btnChoojongRate_Click);
            // 
            // btnChoojongRate_F
            // 
            this.btnChoojongRate_F.Appearance.Font = new System.Drawing.Font("굴림", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.btnChoojongRate_F.Appearance.Options.UseFont = true;
            this.btnChoojongRate_F.Location = new System.Drawing.Point(217, 28);
            this.btnChoojongRate_F.LookAndFeel.SkinName = "DevExpress Style";
            this.btnChoojongRate_F.LookAndFeel.UseDefaultLookAndFeel = false;
            this.btnChoojongRate_F.Name = "btnChoojongRate_F";
            this.btnChoojongRate_F.Size = new System.Drawing.Size(30, 24);
            this.btnChoojongRate_F.TabIndex = 48;
            this.btnChoojongRate_F.Text = "☞";
            this.btnChoojongRate_F.Click += new System.EventHandler(this.btnChoojongRate_Click);
            // 
            // chkChoojongMd_E
            // 
            this.chkChoojongMd_E.Location = new System.Drawing.Point(13, 32);
            this.chkChoojongMd_E.Name = "chkChoojongMd_E";
            this.chkChoojongMd_E.Properties.Caption = "매도 가능";
            this.chkChoojongMd_E.Size = new System.Drawing.Size(105, 19);
            this.chkChoojongMd_E.TabIndex = 2;
            this.chkChoojongMd_E.CheckedChanged += new System.EventHandler(this.chkChoojongMd_CheckedChanged);
            // 
            // chkChoojongMd_F
            // 
            this.chkChoojongMd_F.Location = new System.Drawing.Point(13, 32);
            this.chkChoojongMd_F.Name = "chkChoojongMd_F";
            this.chkChoojongMd_F.Properties.Caption = "매도 가능";
            this.chkChoojongMd_F.Size = new System.Drawing.Size(105, 19);
            this.chkChoojongMd_F.TabIndex = 2;
            this.chkChoojongMd_F.CheckedChanged += new System.EventHandler(this.chkChoojongMd_CheckedChanged);
            // 
            // chkChoojongMs_E
            // 
            this.chkChoojongMs_E.Location = new System.Drawing.Point(13, 31);
            this.chkChoojongMs_E.Name = "chkChoojongMs_E";
            this.chkChoojongMs_E.Properties.Caption = "매수 가능";
            this.chkChoojongMs_E.Size = new System.Drawing.Size(77, 19);
            this.chkChoojongMs_E.TabIndex = 2;
            this.chkChoojongMs_E.CheckedChanged += new System.EventHandler(this.chkChoojongMs_CheckedChanged);
            // 
            // chkChoojongMs_F
            // 
            this.chkChoojongMs_F.Location = new System.Drawing.Point(13, 31);
            this.chkChoojongMs_F.Name = "chkChoojongMs_F";
            this.chkChoojongMs_F.Properties.Caption = "매수 가능";
            this.chkChoojongMs_F.Size = new System.Drawing.Size(77, 19);
            this.chkChoojongMs_F.TabIndex = 2;
            this.chkChoojongMs_F.CheckedChanged += new System.EventHandler(this.chkChoojongMs_CheckedChanged);
            // 
            // repositoryItemCheckEdit2
            // 
            this.repositoryItemCheckEdit2.AutoHeight = false;
            this.repositoryItemCheckEdit2.AutoWidth = true;
            this.repositoryItemCheckEdit2.CheckBoxOptions.Style = DevExpress.XtraEditors.Controls.CheckBoxStyle.Custom;
            this.repositoryItemCheckEdit2.Name = "repositoryItemCheckEdit2";
            // 
            // repositoryItemMemoEdit2
            // 
            this.repositoryItemMemoEdit2.Appearance.Options.UseTextOptions = true;
            this.repositoryItemMemoEdit2.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            this.repositoryItemMemoEdit2.Name = "repositoryItemMemoEdit2";
            // 
            // repositoryItemButtonEdit1
            // 
            serializableAppearanceObject1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            serializableAppearanceObject1.ForeColor = System.Drawing.Color.Black;
            serializableAppearanceObject1.Options.UseBackColor = true;
            serializableAppearanceObject1.Options.UseForeColor = true;
            this.repositoryItemButtonEdit1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "초기화", -1, true, true, true, editorButtonImageOptions1, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject1, serializableAppearanceObject2, serializableAppearanceObject3, serializableAppearanceObject4, "", null, null, DevExpress.Utils.ToolTipAnchor.Default)});
            this.repositoryItemButtonEdit1.ButtonsStyle = DevExpress.XtraEditors.Controls.BorderStyles.Style3D;
            this.repositoryItemButtonEdit1.LookAndFeel.SkinName = "DevExpress Style";
            this.repositoryItemButtonEdit1.LookAndFeel.UseDefaultLookAndFeel = false;
            this.repositoryItemButtonEdit1.Name = "repositoryItemButtonEdit1";
            this.repositoryItemButtonEdit1.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            // 
            // sidePanel1
            // 
            this.sidePanel1.AllowResize = false;
            this.sidePanel1.Controls.Add(this.groupControl1);
            this.sidePanel1.Controls.Add(this.groupControl3);
            this.sidePanel1.Controls.Add(this.xtraTabControl1);
            this.sidePanel1.Controls.Add(this.groupControl4);
            this.sidePanel1.Dock = System.Windows.Forms.DockStyle.Right;
            this.sidePanel1.Location = new System.Drawing.Point(958, 0);
            this.sidePanel1.Name = "sidePanel1";
            this.sidePanel1.Size = new System.Drawing.Size(532, 933);
            this.sidePanel1.TabIndex = 58;
            this.sidePanel1.Text = "sidePanel1";
            // 
            // groupControl1
            // 
            this.groupControl1.Controls.Add(this.checkEdit1);
            this.groupControl1.Controls.Add(this.simpleButton2);
            this.groupControl1.Controls.Add(this.chkAutoBojungMd);
            this.groupControl1.Location = new System.Drawing.Point(21, 733);
            this.groupControl1.Name = "groupControl1";
            this.groupControl1.Size = new System.Drawing.Size(488, 64);
            this.groupControl1.TabIndex = 61;
        }
    }
}
