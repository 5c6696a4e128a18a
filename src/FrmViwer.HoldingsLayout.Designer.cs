using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;

namespace COPYTRADE
{
    public partial class FrmViwer : XtraForm
    {
        private void InitializeHoldingsLayout()
        {
                DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions1 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
                DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject1 = new DevExpress.Utils.SerializableAppearanceObject();
                DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject2 = new DevExpress.Utils.SerializableAppearanceObject();
                DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject3 = new DevExpress.Utils.SerializableAppearanceObject();
                DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject4 = new DevExpress.Utils.SerializableAppearanceObject();
                gridColumn52.VisibleIndex = 3;
                gridColumn52.Width = 108;
                //
                // gridColumn53
                //
                gridColumn53.AppearanceCell.Options.UseTextOptions = true;
                gridColumn53.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
                gridColumn53.Caption = "주문가격";
                gridColumn53.DisplayFormat.FormatString = "N0";
                gridColumn53.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
                gridColumn53.FieldName = "주문가격";
                gridColumn53.Name = "gridColumn53";
                gridColumn53.OptionsColumn.AllowEdit = false;
                gridColumn53.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
                gridColumn53.OptionsColumn.ReadOnly = true;
                gridColumn53.OptionsFilter.AllowAutoFilter = false;
                gridColumn53.OptionsFilter.AllowFilter = false;
                gridColumn53.Visible = true;
                gridColumn53.VisibleIndex = 4;
                gridColumn53.Width = 108;
                //
                // gridColumn54
                //
                gridColumn54.AppearanceCell.Options.UseTextOptions = true;
                gridColumn54.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
                gridColumn54.AppearanceHeader.Options.UseTextOptions = true;
                gridColumn54.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
                gridColumn54.Caption = "주문수량";
                gridColumn54.DisplayFormat.FormatString = "N0";
                gridColumn54.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
                gridColumn54.FieldName = "주문수량";
                gridColumn54.MinWidth = 19;
                gridColumn54.Name = "gridColumn54";
                gridColumn54.OptionsColumn.AllowEdit = false;
                gridColumn54.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
                gridColumn54.OptionsColumn.ReadOnly = true;
                gridColumn54.OptionsFilter.AllowAutoFilter = false;
                gridColumn54.OptionsFilter.AllowFilter = false;
                gridColumn54.Visible = true;
                gridColumn54.VisibleIndex = 5;
                gridColumn54.Width = 108;
                //
                // gridColumn55
                //
                gridColumn55.AppearanceCell.Options.UseTextOptions = true;
                gridColumn55.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
                gridColumn55.Caption = "체결수량";
                gridColumn55.DisplayFormat.FormatString = "N0";
                gridColumn55.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
                gridColumn55.FieldName = "체결수량";
                gridColumn55.Name = "gridColumn55";
                gridColumn55.OptionsColumn.AllowEdit = false;
                gridColumn55.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
                gridColumn55.OptionsColumn.ReadOnly = true;
                gridColumn55.OptionsFilter.AllowAutoFilter = false;
                gridColumn55.OptionsFilter.AllowFilter = false;
                gridColumn55.Visible = true;
                gridColumn55.VisibleIndex = 6;
                gridColumn55.Width = 108;
                //
                // gridColumn56
                //
                gridColumn56.AppearanceCell.Options.UseTextOptions = true;
                gridColumn56.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
                gridColumn56.Caption = "미체결";
                gridColumn56.DisplayFormat.FormatString = "N0";
                gridColumn56.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
                gridColumn56.FieldName = "미체결수량";
                gridColumn56.Name = "gridColumn56";
                gridColumn56.OptionsColumn.AllowEdit = false;
                gridColumn56.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
                gridColumn56.OptionsColumn.ReadOnly = true;
                gridColumn56.OptionsFilter.AllowAutoFilter = false;
                gridColumn56.OptionsFilter.AllowFilter = false;
                gridColumn56.Visible = true;
                gridColumn56.VisibleIndex = 7;
                gridColumn56.Width = 114;
                // 
                // panelControl1
                // 
                panelControl1.Controls.Add(labelControl5);
                panelControl1.Controls.Add(labelControl1);
                panelControl1.Controls.Add(btnCancel);
                panelControl1.Controls.Add(lblNone);
                panelControl1.Controls.Add(txtCntCancel);
                panelControl1.Dock = DockStyle.Top;
                panelControl1.Location = new Point(0, 2);
                panelControl1.Name = "panelControl1";
                panelControl1.Size = new Size(958, 45);
                panelControl1.TabIndex = 0;
                // 
                // labelControl5
                // 
                labelControl5.Appearance.Font = new Font("굴림", 14.25F, FontStyle.Bold, GraphicsUnit.Point, 129);
                labelControl5.Appearance.ForeColor = Color.Green;
                labelControl5.Appearance.Options.UseFont = true;
                labelControl5.Appearance.Options.UseForeColor = true;
                labelControl5.Location = new Point(10, 11);
                labelControl5.Name = "labelControl5";
                labelControl5.Size = new Size(60, 19);
                labelControl5.TabIndex = 49;
                labelControl5.Text = "미체결";
                // 
                // labelControl1
                // 
                labelControl1.Location = new Point(85, 15);
                labelControl1.Name = "labelControl1";
                labelControl1.Size = new Size(56, 13);
                labelControl1.TabIndex = 49;
                labelControl1.Text = "취소수량:";

                btnCancel.Appearance.Font = new Font("굴림", 12F, FontStyle.Bold, GraphicsUnit.Point, 129);
                btnCancel.Appearance.ForeColor = Color.Blue;
                btnCancel.Appearance.Options.UseFont = true;
                btnCancel.Appearance.Options.UseForeColor = true;
                btnCancel.Location = new Point(228, 10);
                btnCancel.LookAndFeel.SkinName = "DevExpress Style";
                btnCancel.LookAndFeel.UseDefaultLookAndFeel = false;
                btnCancel.Name = "btnCancel";
                btnCancel.Size = new Size(88, 24);
                btnCancel.TabIndex = 48;
                btnCancel.Text = "취소주문";
                btnCancel.Click += btnCancel_Click;
                // 
                // txtCntCancel
                // 
                txtCntCancel.Location = new Point(147, 10);
                txtCntCancel.Name = "txtCntCancel";
                txtCntCancel.Properties.Appearance.BackColor = Color.White;
                txtCntCancel.Properties.Appearance.Font = new Font("굴림", 12F, FontStyle.Bold, GraphicsUnit.Point, 129);
                txtCntCancel.Properties.Appearance.ForeColor = Color.Black;
                txtCntCancel.Properties.Appearance.Options.UseBackColor = true;
                txtCntCancel.Properties.Appearance.Options.UseFont = true;
                txtCntCancel.Properties.Appearance.Options.UseForeColor = true;
                txtCntCancel.Properties.Appearance.Options.UseTextOptions = true;
                txtCntCancel.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
                txtCntCancel.Properties.BorderStyle = BorderStyles.Style3D;
                txtCntCancel.Properties.MaxLength = 10;
                txtCntCancel.Size = new Size(73, 24);
                txtCntCancel.TabIndex = 50;
                // 
                // btnCash
                // 
                btnCash.Location = new Point(767, 10);
                btnCash.Name = "btnCash";
                btnCash.Size = new Size(29, 24);
                btnCash.TabIndex = 53;
                btnCash.TabStop = false;
                btnCash.Tag = "A";
                btnCash.Text = "=>";
                btnCash.Click += btnCash_Click;
                // 
                // rdoMdFix
                // 
                rdoMdFix.Location = new Point(280, 13);
                rdoMdFix.Name = "rdoMdFix";
                rdoMdFix.Properties.Caption = "지정가:";
                rdoMdFix.Properties.CheckBoxOptions.Style = DevExpress.XtraEditors.Controls.CheckBoxStyle.SvgRadio1;
                rdoMdFix.Properties.RadioGroupIndex = 2;
                rdoMdFix.Size = new Size(61, 19);
                rdoMdFix.TabIndex = 24;
                rdoMdFix.TabStop = false;
                rdoMdFix.CheckedChanged += rdoMdFix_CheckedChanged;
                // 
                // repositoryItemCheckEdit1
                // 
                repositoryItemCheckEdit1.AutoHeight = false;
                repositoryItemCheckEdit1.AutoWidth = true;
                repositoryItemCheckEdit1.CheckBoxOptions.Style = DevExpress.XtraEditors.Controls.CheckBoxStyle.SvgCheckBox1;
                repositoryItemCheckEdit1.Name = "repositoryItemCheckEdit1";
                // 
                // repositoryItemMemoEdit1
                // 
                repositoryItemMemoEdit1.Appearance.Options.UseTextOptions = true;
                repositoryItemMemoEdit1.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
                repositoryItemMemoEdit1.Name = "repositoryItemMemoEdit1";
                // 
                // repoBtnRefleshHigh
                // 
                serializableAppearanceObject1.BackColor = Color.FromArgb(64, 64, 64);
                serializableAppearanceObject1.ForeColor = Color.Black;
                serializableAppearanceObject1.Options.UseBackColor = true;
                serializableAppearanceObject1.Options.UseForeColor = true;
                repoBtnRefleshHigh.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "초기화", -1, true, true, true, editorButtonImageOptions1,
                        new DevExpress.Utils.KeyShortcut(Keys.None), serializableAppearanceObject1, serializableAppearanceObject2, serializableAppearanceObject3, serializableAppearanceObject4, "", null, null, DevExpress.Utils.ToolTipAnchor.Default)});
                repoBtnRefleshHigh.ButtonsStyle = DevExpress.XtraEditors.Controls.BorderStyles.Style3D;
                repoBtnRefleshHigh.LookAndFeel.SkinName = "DevExpress Style";
                repoBtnRefleshHigh.LookAndFeel.UseDefaultLookAndFeel = false;
                repoBtnRefleshHigh.Name = "repoBtnRefleshHigh";
                repoBtnRefleshHigh.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
                sidePanelHave.BorderThickness = 2;
                sidePanelHave.Controls.Add(treeList1);
                sidePanelHave.Controls.Add(panelControl4);
                sidePanelHave.Dock = DockStyle.Fill;
                sidePanelHave.Location = new Point(0, 45);
                sidePanelHave.Name = "sidePanelHave";
                sidePanelHave.Size = new Size(958, 599);
                sidePanelHave.TabIndex = 2;
                sidePanelHave.Text = "sidePanel1";
                // 
                // treeList1
                // 
                treeList1.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] { treeListColumn10, treeListColumn1, treeListColumn2, treeListColumn3, treeListColumn4, treeListColumn5, treeListColumn6, treeListColumn7, treeListColumn8, treeListColumn9 });
                treeList1.Dock = DockStyle.Fill;
                treeList1.Location = new Point(0, 45);
                treeList1.Name = "treeList1";
                treeList1.OptionsBehavior.Editable = false;
                treeList1.OptionsBehavior.ReadOnly = true;
                treeList1.OptionsView.FocusRectStyle = DevExpress.XtraTreeList.DrawFocusRectStyle.None;
                treeList1.OptionsView.ShowIndicator = false;
                treeList1.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] { repoDouble, repoLong, repoDateTime });
                treeList1.Size = new Size(958, 554);
                treeList1.TabIndex = 64;
                treeList1.NodeCellStyle += treeList1_NodeCellStyle;
                treeList1.CustomColumnSort += treeList1_CustomColumnSort;
                treeList1.CustomColumnDisplayText += treeList1_CustomColumnDisplayText;
                treeList1.MouseDown += treeList1_MouseDown;
                // 
                // treeListColumn10
                // 
                treeListColumn10.AppearanceHeader.Options.UseTextOptions = true;
                treeListColumn10.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
                treeListColumn10.Caption = "운전자";
                treeListColumn10.FieldName = "운전자";
                treeListColumn10.Name = "treeListColumn10";
                treeListColumn10.SortOrder = SortOrder.Ascending;
                treeListColumn10.Visible = true;
                treeListColumn10.VisibleIndex = 0;
                treeListColumn10.Width = 60;
                // 
                // treeListColumn1
                // 
                treeListColumn1.AppearanceHeader.Font = new Font("굴림", 9.75F, FontStyle.Bold);
                treeListColumn1.AppearanceHeader.Options.UseFont = true;
                treeListColumn1.AppearanceHeader.Options.UseTextOptions = true;
                treeListColumn1.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
                treeListColumn1.Caption = "종목명";
                treeListColumn1.FieldName = "종목명";
                treeListColumn1.Name = "treeListColumn1";
                treeListColumn1.Visible = true;
                treeListColumn1.VisibleIndex = 1;
                treeListColumn1.Width = 187;
                // 
                // treeListColumn2
                // 
                treeListColumn2.AppearanceHeader.Font = new Font("굴림", 9.75F, FontStyle.Bold);
                treeListColumn2.AppearanceHeader.Options.UseFont = true;
                treeListColumn2.AppearanceHeader.Options.UseTextOptions = true;
                treeListColumn2.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
                treeListColumn2.Caption = "신용구분";
                treeListColumn2.FieldName = "신용구분";
                treeListColumn2.Name = "treeListColumn2";
                treeListColumn2.SortOrder = SortOrder.Descending;
                treeListColumn2.Visible = true;
                treeListColumn2.VisibleIndex = 2;
                treeListColumn2.Width = 81;
                // 
                // treeListColumn3
                // 
                treeListColumn3.AppearanceHeader.Font = new Font("굴림", 9.75F, FontStyle.Bold);
                treeListColumn3.AppearanceHeader.Options.UseFont = true;
                treeListColumn3.AppearanceHeader.Options.UseTextOptions = true;
                treeListColumn3.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
                treeListColumn3.Caption = "보유수량";
                treeListColumn3.ColumnEdit = repoLong;
                treeListColumn3.FieldName = "보유수량";
                treeListColumn3.Name = "treeListColumn3";
                treeListColumn3.Visible = true;
                treeListColumn3.VisibleIndex = 3;
                treeListColumn3.Width = 95;
                // 
                // repoLong
                // 
                repoLong.AutoHeight = false;
                repoLong.DisplayFormat.FormatString = "N0";
                repoLong.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
                repoLong.Name = "repoLong";
                // 
                // treeListColumn4
                // 
                treeListColumn4.AppearanceHeader.Font = new Font("굴림", 9.75F, FontStyle.Bold);
                treeListColumn4.AppearanceHeader.Options.UseFont = true;
                treeListColumn4.AppearanceHeader.Options.UseTextOptions = true;
                treeListColumn4.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
                treeListColumn4.Caption = "매도가능수량";
                treeListColumn4.ColumnEdit = repoLong;
                treeListColumn4.FieldName = "매도가능수량";
                treeListColumn4.Name = "treeListColumn4";
                treeListColumn4.Visible = true;
                treeListColumn4.VisibleIndex = 4;
                treeListColumn4.Width = 94;
                // 
                // treeListColumn5
                // 
                treeListColumn5.AppearanceHeader.Font = new Font("굴림", 9.75F, FontStyle.Bold);
                treeListColumn5.AppearanceHeader.Options.UseFont = true;
                treeListColumn5.AppearanceHeader.Options.UseTextOptions = true;
                treeListColumn5.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
                treeListColumn5.Caption = "평균매수단가";
                treeListColumn5.ColumnEdit = repoLong;
                treeListColumn5.FieldName = "평균매수단가";
                treeListColumn5.Name = "treeListColumn5";
                treeListColumn5.Visible = true;
                treeListColumn5.VisibleIndex = 5;
                treeListColumn5.Width = 93;
                // 
                // treeListColumn6
                // 
                treeListColumn6.AppearanceHeader.Font = new Font("굴림", 9.75F, FontStyle.Bold);
                treeListColumn6.AppearanceHeader.Options.UseFont = true;
                treeListColumn6.AppearanceHeader.Options.UseTextOptions = true;
                treeListColumn6.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
                treeListColumn6.Caption = "평가금액";
                treeListColumn6.ColumnEdit = repoLong;
                treeListColumn6.FieldName = "평가금액";
                treeListColumn6.Name = "treeListColumn6";
                treeListColumn6.Visible = true;
                treeListColumn6.VisibleIndex = 6;
                treeListColumn6.Width = 92;
                // 
                // treeListColumn7
                // 
                treeListColumn7.AppearanceHeader.Font = new Font("굴림", 9.75F, FontStyle.Bold);
                treeListColumn7.AppearanceHeader.Options.UseFont = true;
                treeListColumn7.AppearanceHeader.Options.UseTextOptions = true;
                treeListColumn7.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
                treeListColumn7.Caption = "평가손익";
                treeListColumn7.ColumnEdit = repoLong;
                treeListColumn7.FieldName = "평가손익";
                treeListColumn7.Name = "treeListColumn7";
                treeListColumn7.Visible = true;
                treeListColumn7.VisibleIndex = 7;
                treeListColumn7.Width = 93;
                // 
                // treeListColumn8
                // 
                treeListColumn8.AppearanceHeader.Font = new Font("굴림", 9.75F, FontStyle.Bold);
                treeListColumn8.AppearanceHeader.Options.UseFont = true;
                treeListColumn8.AppearanceHeader.Options.UseTextOptions = true;
                treeListColumn8.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
                treeListColumn8.Caption = "수익률";
                treeListColumn8.ColumnEdit = repoDouble;
                treeListColumn8.FieldName = "수익률";
                treeListColumn8.Name = "treeListColumn8";
                treeListColumn8.Visible = true;
                treeListColumn8.VisibleIndex = 8;
                treeListColumn8.Width = 66;
                // 
                // repoDouble
                // 
                repoDouble.AutoHeight = false;
                repoDouble.DisplayFormat.FormatString = "N2";
                repoDouble.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
                repoDouble.Name = "repoDouble";
                // 
                // treeListColumn9
                // 
                treeListColumn9.AppearanceCell.Options.UseTextOptions = true;
                treeListColumn9.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
                treeListColumn9.AppearanceHeader.Font = new Font("굴림", 9.75F, FontStyle.Bold);
                treeListColumn9.AppearanceHeader.Options.UseFont = true;
                treeListColumn9.AppearanceHeader.Options.UseTextOptions = true;
                treeListColumn9.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
                treeListColumn9.Caption = "신용일자";
                treeListColumn9.ColumnEdit = repoDateTime;
                treeListColumn9.FieldName = "신용일자";
                treeListColumn9.Name = "treeListColumn9";
                treeListColumn9.SortOrder = SortOrder.Descending;
                treeListColumn9.Visible = true;
                treeListColumn9.VisibleIndex = 9;
                treeListColumn9.Width = 95;
                // 
                // repoDateTime
                // 
                repoDateTime.AutoHeight = false;
                repoDateTime.DisplayFormat.FormatString = "yyyy-MM-dd";
                repoDateTime.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
                repoDateTime.Name = "repoDateTime";
                // 
                // panelControl4
                // 
                panelControl4.Controls.Add(btnMd);
                panelControl4.Controls.Add(labelControl2);
                panelControl4.Controls.Add(txtPriceMdFix);
                panelControl4.Controls.Add(chkNxt);
                panelControl4.Controls.Add(txtCntMd);
                panelControl4.Controls.Add(rdoMdFix);
                panelControl4.Controls.Add(lblHave);
                panelControl4.Controls.Add(rdoMdSijangga);
                panelControl4.Controls.Add(labelControl3);
                panelControl4.Dock = DockStyle.Top;
                panelControl4.Location = new Point(0, 0);
                panelControl4.Name = "panelControl4";
                panelControl4.Size = new Size(958, 45);
                panelControl4.TabIndex = 63;
                // 
                // btnMd
                // 
                btnMd.Appearance.Font = new Font("굴림", 12F, FontStyle.Bold, GraphicsUnit.Point, 129);
                btnMd.Appearance.ForeColor = Color.Blue;
                btnMd.Appearance.Options.UseFont = true;
                btnMd.Appearance.Options.UseForeColor = true;
                btnMd.Location = new Point(576, 10);
                btnMd.LookAndFeel.SkinName = "DevExpress Style";
                btnMd.LookAndFeel.UseDefaultLookAndFeel = false;
                btnMd.Name = "btnMd";
                btnMd.Size = new Size(88, 24);
                btnMd.TabIndex = 60;
                btnMd.Text = "매도주문";
                btnMd.Click += btnMd_Click;
                // 
                // txtPriceMdFix
                // 
                txtPriceMdFix.Enabled = false;
                txtPriceMdFix.Location = new Point(347, 9);
                txtPriceMdFix.Name = "txtPriceMdFix";
                txtPriceMdFix.Properties.Appearance.BackColor = Color.Silver;
                txtPriceMdFix.Properties.Appearance.Font = new Font("굴림", 12F, FontStyle.Bold, GraphicsUnit.Point, 129);
                txtPriceMdFix.Properties.Appearance.ForeColor = Color.Black;
                txtPriceMdFix.Properties.Appearance.Options.UseBackColor = true;
                txtPriceMdFix.Properties.Appearance.Options.UseFont = true;
                txtPriceMdFix.Properties.Appearance.Options.UseForeColor = true;
                txtPriceMdFix.Properties.Appearance.Options.UseTextOptions = true;
                txtPriceMdFix.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
                txtPriceMdFix.Properties.BorderStyle = BorderStyles.Style3D;
                txtPriceMdFix.Properties.MaxLength = 10;
                txtPriceMdFix.Size = new Size(73, 24);
                txtPriceMdFix.TabIndex = 46;
                // 
                // txtCntMd
                // 
                txtCntMd.Location = new Point(497, 9);
                txtCntMd.Name = "txtCntMd";
                txtCntMd.Properties.Appearance.BackColor = Color.White;
                txtCntMd.Properties.Appearance.Font = new Font("굴림", 12F, FontStyle.Bold, GraphicsUnit.Point, 129);
                txtCntMd.Properties.Appearance.ForeColor = Color.Black;
                txtCntMd.Properties.Appearance.Options.UseBackColor = true;
                txtCntMd.Properties.Appearance.Options.UseFont = true;
                txtCntMd.Properties.Appearance.Options.UseForeColor = true;
                txtCntMd.Properties.Appearance.Options.UseTextOptions = true;
                txtCntMd.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
                txtCntMd.Properties.BorderStyle = BorderStyles.Style3D;
                txtCntMd.Properties.MaxLength = 10;
                txtCntMd.Size = new Size(73, 24);
                txtCntMd.TabIndex = 46;
                // 
                // lblHave
                // 
                lblHave.Appearance.Font = new Font("굴림", 12F, FontStyle.Bold, GraphicsUnit.Point, 129);
                lblHave.Appearance.ForeColor = Color.DarkOrange;
                lblHave.Appearance.Options.UseFont = true;
                lblHave.Appearance.Options.UseForeColor = true;
                lblHave.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
                lblHave.BorderStyle = BorderStyles.NoBorder;
                lblHave.Location = new Point(675, 9);
                lblHave.Name = "lblHave";
                lblHave.Size = new Size(242, 26);
                lblHave.TabIndex = 6;
                lblHave.Text = "선택한 보유 종목";
                // 
                // rdoMdSijangga
                // 
                rdoMdSijangga.EditValue = true;
                rdoMdSijangga.Location = new Point(210, 13);
                rdoMdSijangga.Name = "rdoMdSijangga";
                rdoMdSijangga.Properties.Caption = "시장가";
                rdoMdSijangga.Properties.CheckBoxOptions.Style = DevExpress.XtraEditors.Controls.CheckBoxStyle.SvgRadio1;
                rdoMdSijangga.Properties.RadioGroupIndex = 2;
                rdoMdSijangga.Size = new Size(61, 19);
                rdoMdSijangga.TabIndex = 23;
                // 
                // labelControl3
                // 
                labelControl3.Location = new Point(436, 15);
                labelControl3.Name = "labelControl3";
                labelControl3.Size = new Size(56, 13);
                labelControl3.TabIndex = 22;
                labelControl3.Text = "매도수량:";
                // 
                // lblCashUse
                // 
                lblCashUse.Appearance.Font = new Font("굴림", 12F, FontStyle.Bold, GraphicsUnit.Point, 129);
                lblCashUse.Appearance.ForeColor = Color.DarkOrange;
                lblCashUse.Appearance.Options.UseFont = true;
                lblCashUse.Appearance.Options.UseForeColor = true;
                lblCashUse.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
                lblCashUse.BorderStyle = BorderStyles.NoBorder;
                lblCashUse.Location = new Point(802, 9);
                lblCashUse.Name = "lblCashUse";
                lblCashUse.Size = new Size(108, 26);
                lblCashUse.TabIndex = 59;
                lblCashUse.Text = "?";
                // 
                // lblCashTitle
                // 
                lblCashTitle.Appearance.Font = new Font("굴림", 12F, FontStyle.Bold, GraphicsUnit.Point, 129);
                lblCashTitle.Appearance.Options.UseFont = true;
                lblCashTitle.Appearance.Options.UseTextOptions = true;
                lblCashTitle.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
                lblCashTitle.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
                lblCashTitle.BorderStyle = BorderStyles.NoBorder;
                lblCashTitle.Location = new Point(316, 10);
                lblCashTitle.Name = "lblCashTitle";
                lblCashTitle.Size = new Size(42, 24);
                lblCashTitle.TabIndex = 6;
                lblCashTitle.Text = "현금";
                // 
                // lblCash
                // 
                lblCash.Appearance.Font = new Font("굴림", 12F, FontStyle.Bold, GraphicsUnit.Point, 129);
                lblCash.Appearance.Options.UseFont = true;
                lblCash.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
                lblCash.BorderStyle = BorderStyles.NoBorder;
                lblCash.Location = new Point(363, 10);
                lblCash.Name = "lblCash";
                lblCash.Size = new Size(104, 24);
                lblCash.TabIndex = 6;
                lblCash.Text = "0";
                // 
                // labelControl4
                // 
                labelControl4.Location = new Point(535, 16);
                labelControl4.Name = "labelControl4";
                labelControl4.Size = new Size(118, 13);
                labelControl4.TabIndex = 22;
                labelControl4.Text = "운용자금제한(만원):";
                // 
                // txtCash
                // 
                txtCash.EditValue = "";
                txtCash.Location = new Point(654, 9);
                txtCash.Name = "txtCash";
                txtCash.Properties.Appearance.BackColor = Color.White;
                txtCash.Properties.Appearance.Font = new Font("굴림", 12F, FontStyle.Bold, GraphicsUnit.Point, 129);
                txtCash.Properties.Appearance.ForeColor = Color.Black;
                txtCash.Properties.Appearance.Options.UseBackColor = true;
                txtCash.Properties.Appearance.Options.UseFont = true;
                txtCash.Properties.Appearance.Options.UseForeColor = true;
                txtCash.Properties.Appearance.Options.UseTextOptions = true;
                txtCash.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
                txtCash.Properties.BorderStyle = BorderStyles.Style3D;
                txtCash.Properties.MaxLength = 10;
                txtCash.Size = new Size(105, 24);
                txtCash.TabIndex = 46;
                txtCash.KeyDown += txtCash_KeyDown;
                // 
                // btnChoojongGiveUpRate_D
                // 
                btnChoojongGiveUpRate_D.Appearance.Font = new Font("굴림", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 129);
                btnChoojongGiveUpRate_D.Appearance.Options.UseFont = true;
                btnChoojongGiveUpRate_D.Location = new Point(309, 237);
                btnChoojongGiveUpRate_D.LookAndFeel.SkinName = "DevExpress Style";
                btnChoojongGiveUpRate_D.LookAndFeel.UseDefaultLookAndFeel = false;
                btnChoojongGiveUpRate_D.Name = "btnChoojongGiveUpRate_D";
                btnChoojongGiveUpRate_D.Size = new Size(30, 24);
                btnChoojongGiveUpRate_D.TabIndex = 48;
                btnChoojongGiveUpRate_D.Text = "☞";
                btnChoojongGiveUpRate_D.Click += btnChoojongGiveUpRate_Click;
                // 
                // btnChoojongGiveUpRate_B
                // 
                btnChoojongGiveUpRate_B.Appearance.Font = new Font("굴림", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 129);
                btnChoojongGiveUpRate_B.Appearance.Options.UseFont = true;
                btnChoojongGiveUpRate_B.Location = new Point(309, 237);
                btnChoojongGiveUpRate_B.LookAndFeel.SkinName = "DevExpress Style";
                btnChoojongGiveUpRate_B.LookAndFeel.UseDefaultLookAndFeel = false;
                btnChoojongGiveUpRate_B.Name = "btnChoojongGiveUpRate_B";
                btnChoojongGiveUpRate_B.Size = new Size(30, 24);
                btnChoojongGiveUpRate_B.TabIndex = 48;
                btnChoojongGiveUpRate_B.Text = "☞";
                btnChoojongGiveUpRate_B.Click += btnChoojongGiveUpRate_Click;
                // 
                // btnChoojongGiveUpRate_C
                // 
                btnChoojongGiveUpRate_C.Appearance.Font = new Font("굴림", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 129);
                btnChoojongGiveUpRate_C.Appearance.Options.UseFont = true;
                btnChoojongGiveUpRate_C.Location = new Point(309, 237);
                btnChoojongGiveUpRate_C.LookAndFeel.SkinName = "DevExpress Style";
                btnChoojongGiveUpRate_C.LookAndFeel.UseDefaultLookAndFeel = false;
                btnChoojongGiveUpRate_C.Name = "btnChoojongGiveUpRate_C";
                btnChoojongGiveUpRate_C.Size = new Size(30, 24);
                btnChoojongGiveUpRate_C.TabIndex = 48;
                btnChoojongGiveUpRate_C.Text = "☞";
                btnChoojongGiveUpRate_C.Click += btnChoojongGiveUpRate_Click;
                // 
                // txtChoojongGiveUpRate_D
                // 
                txtChoojongGiveUpRate_D.EditValue = "";
                txtChoojongGiveUpRate_D.Location = new Point(235, 238);
                txtChoojongGiveUpRate_D.Name = "txtChoojongGiveUpRate_D";
                txtChoojongGiveUpRate_D.Properties.Appearance.BackColor = Color.White;
                txtChoojongGiveUpRate_D.Properties.Appearance.Font = new Font("굴림", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 129);
                txtChoojongGiveUpRate_D.Properties.Appearance.ForeColor = Color.Black;
                txtChoojongGiveUpRate_D.Properties.Appearance.Options.UseBackColor = true;
                txtChoojongGiveUpRate_D.Properties.Appearance.Options.UseFont = true;
                txtChoojongGiveUpRate_D.Properties.Appearance.Options.UseForeColor = true;
                txtChoojongGiveUpRate_D.Properties.Appearance.Options.UseTextOptions = true;
                txtChoojongGiveUpRate_D.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
                txtChoojongGiveUpRate_D.Properties.BorderStyle = BorderStyles.Style3D;
                txtChoojongGiveUpRate_D.Properties.MaxLength = 10;
                txtChoojongGiveUpRate_D.Size = new Size(69, 22);
                txtChoojongGiveUpRate_D.TabIndex = 4;
                txtChoojongGiveUpRate_D.KeyDown += txtChoojongGiveUpRate_KeyDown;
                // 
                // txtChoojongGiveUpRate_B
                // 
                txtChoojongGiveUpRate_B.EditValue = "";
                txtChoojongGiveUpRate_B.Location = new Point(235, 238);
                txtChoojongGiveUpRate_B.Name = "txtChoojongGiveUpRate_B";
                txtChoojongGiveUpRate_B.Properties.Appearance.BackColor = Color.White;
                txtChoojongGiveUpRate_B.Properties.Appearance.Font = new Font("굴림", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 129);
                txtChoojongGiveUpRate_B.Properties.Appearance.ForeColor = Color.Black;
                txtChoojongGiveUpRate_B.Properties.Appearance.Options.UseBackColor = true;
                txtChoojongGiveUpRate_B.Properties.Appearance.Options.UseFont = true;
                txtChoojongGiveUpRate_B.Properties.Appearance.Options.UseForeColor = true;
                txtChoojongGiveUpRate_B.Properties.Appearance.Options.UseTextOptions = true;
                txtChoojongGiveUpRate_B.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
                txtChoojongGiveUpRate_B.Properties.BorderStyle = BorderStyles.Style3D;
                txtChoojongGiveUpRate_B.Properties.MaxLength = 10;
                txtChoojongGiveUpRate_B.Size = new Size(69, 22);
                txtChoojongGiveUpRate_B.TabIndex = 4;
                txtChoojongGiveUpRate_B.KeyDown += txtChoojongGiveUpRate_KeyDown;
                // 
                // txtChoojongGiveUpRate_C
                // 
                txtChoojongGiveUpRate_C.EditValue = "";
                txtChoojongGiveUpRate_C.Location = new Point(235, 238);
                txtChoojongGiveUpRate_C.Name = "txtChoojongGiveUpRate_C";
                txtChoojongGiveUpRate_C.Properties.Appearance.BackColor = Color.White;
                txtChoojongGiveUpRate_C.Properties.Appearance.Font = new Font("굴림", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 129);
                txtChoojongGiveUpRate_C.Properties.Appearance.ForeColor = Color.Black;
                txtChoojongGiveUpRate_C.Properties.Appearance.Options.UseBackColor = true;
                txtChoojongGiveUpRate_C.Properties.Appearance.Options.UseFont = true;
                txtChoojongGiveUpRate_C.Properties.Appearance.Options.UseForeColor = true;
                txtChoojongGiveUpRate_C.Properties.Appearance.Options.UseTextOptions = true;
                txtChoojongGiveUpRate_C.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
                txtChoojongGiveUpRate_C.Properties.BorderStyle = BorderStyles.Style3D;
                txtChoojongGiveUpRate_C.Properties.MaxLength = 10;
                txtChoojongGiveUpRate_C.Size = new Size(69, 22);
                txtChoojongGiveUpRate_C.TabIndex = 4;
                txtChoojongGiveUpRate_C.KeyDown += txtChoojongGiveUpRate_KeyDown;
                // 
                // btnChoojongGiveUpValue_D
                // 
                btnChoojongGiveUpValue_D.Appearance.Font = new Font("굴림", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 129);
                btnChoojongGiveUpValue_D.Appearance.Options.UseFont = true;
                btnChoojongGiveUpValue_D.Location = new Point(309, 190);
                btnChoojongGiveUpValue_D.LookAndFeel.SkinName = "DevExpress Style";
                btnChoojongGiveUpValue_D.LookAndFeel.UseDefaultLookAndFeel = false;
                btnChoojongGiveUpValue_D.Name = "btnChoojongGiveUpValue_D";
                btnChoojongGiveUpValue_D.Size = new Size(30, 24);
                btnChoojongGiveUpValue_D.TabIndex = 48;
                btnChoojongGiveUpValue_D.Text = "☞";
                btnChoojongGiveUpValue_D.ToolTip = "현재 10호 잔량금액합이 특정 금액 미만 시 매수 안함";
                btnChoojongGiveUpValue_D.Click += btnChoojongGiveUpValue_Click;
                // 
                // btnChoojongGiveUpValue_C
                // 
                btnChoojongGiveUpValue_C.Appearance.Font = new Font("굴림", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 129);
                btnChoojongGiveUpValue_C.Appearance.Options.UseFont = true;
                btnChoojongGiveUpValue_C.Location = new Point(309, 190);
                btnChoojongGiveUpValue_C.LookAndFeel.SkinName = "DevExpress Style";
                btnChoojongGiveUpValue_C.LookAndFeel.UseDefaultLookAndFeel = false;
                btnChoojongGiveUpValue_C.Name = "btnChoojongGiveUpValue_C";
                btnChoojongGiveUpValue_C.Size = new Size(30, 24);
                btnChoojongGiveUpValue_C.TabIndex = 48;
                btnChoojongGiveUpValue_C.Text = "☞";
                btnChoojongGiveUpValue_C.ToolTip = "현재 10호 잔량금액합이 특정 금액 미만 시 매수 안함";
                btnChoojongGiveUpValue_C.Click += btnChoojongGiveUpValue_Click;
                // 
                // lblChoojongGiveUpRate_D
                // 
                lblChoojongGiveUpRate_D.Appearance.Font = new Font("굴림", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 129);
                lblChoojongGiveUpRate_D.Appearance.ForeColor = Color.DarkOrange;
                lblChoojongGiveUpRate_D.Appearance.Options.UseFont = true;
                lblChoojongGiveUpRate_D.Appearance.Options.UseForeColor = true;
                lblChoojongGiveUpRate_D.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
                lblChoojongGiveUpRate_D.BorderStyle = BorderStyles.NoBorder;
                lblChoojongGiveUpRate_D.Location = new Point(345, 236);
                lblChoojongGiveUpRate_D.Name = "lblChoojongGiveUpRate_D";
                lblChoojongGiveUpRate_D.Size = new Size(39, 26);
                lblChoojongGiveUpRate_D.TabIndex = 47;
                lblChoojongGiveUpRate_D.Text = "?";
                // 
                // btnChoojongGiveUpValue_B
                // 
                btnChoojongGiveUpValue_B.Appearance.Font = new Font("굴림", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 129);
                btnChoojongGiveUpValue_B.Appearance.Options.UseFont = true;
                btnChoojongGiveUpValue_B.Location = new Point(309, 190);
                btnChoojongGiveUpValue_B.LookAndFeel.SkinName = "DevExpress Style";
                btnChoojongGiveUpValue_B.LookAndFeel.UseDefaultLookAndFeel = false;
                btnChoojongGiveUpValue_B.Name = "btnChoojongGiveUpValue_B";
                btnChoojongGiveUpValue_B.Size = new Size(30, 24);
                btnChoojongGiveUpValue_B.TabIndex = 48;
                btnChoojongGiveUpValue_B.Text = "☞";
                btnChoojongGiveUpValue_B.ToolTip = "현재 10호 잔량금액합이 특정 금액 미만 시 매수 안함";
                btnChoojongGiveUpValue_B.Click += btnChoojongGiveUpValue_Click;
                // 
                // lblChoojongGiveUpRate_B
                // 
                lblChoojongGiveUpRate_B.Appearance.Font = new Font("굴림", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 129);
                lblChoojongGiveUpRate_B.Appearance.ForeColor = Color.DarkOrange;
                lblChoojongGiveUpRate_B.Appearance.Options.UseFont = true;
                lblChoojongGiveUpRate_B.Appearance.Options.UseForeColor = true;
                lblChoojongGiveUpRate_B.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
                lblChoojongGiveUpRate_B.BorderStyle = BorderStyles.NoBorder;
                lblChoojongGiveUpRate_B.Location = new Point(345, 236);
                lblChoojongGiveUpRate_B.Name = "lblChoojongGiveUpRate_B";
                lblChoojongGiveUpRate_B.Size = new Size(39, 26);
                lblChoojongGiveUpRate_B.TabIndex = 47;
                lblChoojongGiveUpRate_B.Text = "?";
                // 
                // lblChoojongGiveUpRate_C
                // 
                lblChoojongGiveUpRate_C.Appearance.Font = new Font("굴림", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 129);
                lblChoojongGiveUpRate_C.Appearance.ForeColor = Color.DarkOrange;
                lblChoojongGiveUpRate_C.Appearance.Options.UseFont = true;
                lblChoojongGiveUpRate_C.Appearance.Options.UseForeColor = true;
                lblChoojongGiveUpRate_C.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
                lblChoojongGiveUpRate_C.BorderStyle = BorderStyles.NoBorder;
                lblChoojongGiveUpRate_C.Location = new Point(345, 236);
                lblChoojongGiveUpRate_C.Name = "lblChoojongGiveUpRate_C";
                lblChoojongGiveUpRate_C.Size = new Size(39, 26);
                lblChoojongGiveUpRate_C.TabIndex = 47;
                lblChoojongGiveUpRate_C.Text = "?";
                // 
                // lblChoojongGiveUpValue_D
                // 
                lblChoojongGiveUpValue_D.Appearance.Font = new Font("굴림", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 129);
                lblChoojongGiveUpValue_D.Appearance.ForeColor = Color.DarkOrange;
                lblChoojongGiveUpValue_D.Appearance.Options.UseFont = true;
                lblChoojongGiveUpValue_D.Appearance.Options.UseForeColor = true;
                lblChoojongGiveUpValue_D.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
                lblChoojongGiveUpValue_D.BorderStyle = BorderStyles.NoBorder;
                lblChoojongGiveUpValue_D.Location = new Point(345, 189);
                lblChoojongGiveUpValue_D.Name = "lblChoojongGiveUpValue_D";
                lblChoojongGiveUpValue_D.Size = new Size(97, 26);
                lblChoojongGiveUpValue_D.TabIndex = 47;
                lblChoojongGiveUpValue_D.Text = "?";
                // 
                // lblChoojongGiveUpValue_C
                // 
                lblChoojongGiveUpValue_C.Appearance.Font = new Font("굴림", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 129);
                lblChoojongGiveUpValue_C.Appearance.ForeColor = Color.DarkOrange;
                lblChoojongGiveUpValue_C.Appearance.Options.UseFont = true;
                lblChoojongGiveUpValue_C.Appearance.Options.UseForeColor = true;
                lblChoojongGiveUpValue_C.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
        }
    }

}
