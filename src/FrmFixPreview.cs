/*
 * Shows a driver's correction plan in a grid where every row starts checked and keeps its 보정계획Row
 * in Tag; the caller shows the form modally and, after OK, reads 선택된 for the rows left checked.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace COPYTRADE
{
    /// <summary>
    /// Modal preview of a driver's correction plan: each 보정계획Row with a check, kept in its grid row's
    /// Tag so a column sort does not mix them up; OK hands back the checked rows in 선택된.
    /// </summary>
    public class FrmFixPreview : XtraForm
    {
        DataGridView dgv = new DataGridView();

        /// <summary>
        /// Set only in the OK handler, so it stays null when the dialog is cancelled or closed, and
        /// is an empty list when every box is unchecked.
        /// </summary>
        public List<보정계획Row> 선택된 { get; private set; }

        public FrmFixPreview(string driver, BindingList<보정계획Row> _계획)
        {
            Text = "운전자 " + driver + " 수동보정 미리보기";
            Size = new System.Drawing.Size(900, 450);
            StartPosition = FormStartPosition.CenterParent;

            dgv.Dock = DockStyle.Fill;
            dgv.AllowUserToAddRows = false;
            dgv.AllowUserToDeleteRows = false;
            dgv.RowHeadersVisible = false;
            dgv.Columns.Add(new DataGridViewCheckBoxColumn { HeaderText = "선택", Width = 45 });
            string[] 컬럼 = { "driver", "매매", "종목명", "수량", "현재가", "총금액", "편차", "평단대비율", "비고" };
            foreach (string c in 컬럼) dgv.Columns.Add(c, c == "driver" ? "운전자" : c);
            // Starts at 1 so only the check column at index 0 can be edited.
            for (int i = 1; i < dgv.Columns.Count; i++) dgv.Columns[i].ReadOnly = true;
            foreach (보정계획Row r in _계획)
                dgv.Rows[dgv.Rows.Add(true, r.driver, r.매매, r.종목명, r.수량.ToString("N0"), r.현재가.ToString("N0"),
                    r.총금액.ToString("N0"), r.편차.ToString("N0"), r.평단대비율.ToString("N2"), r.비고)].Tag = r;

            FlowLayoutPanel pnl = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 40, FlowDirection = FlowDirection.RightToLeft };
            SimpleButton btnCancel = new SimpleButton { Text = "취소", DialogResult = DialogResult.Cancel, Width = 90 };
            SimpleButton btnOk = new SimpleButton { Text = "보정 실행", DialogResult = DialogResult.OK, Width = 90 };
            btnOk.Click += (s, e) =>
            {
                // Commits a check the user just toggled but has not moved away from, so that last
                // click is counted.
                dgv.EndEdit();
                선택된 = dgv.Rows.Cast<DataGridViewRow>().Where(g => (bool)g.Cells[0].Value).Select(g => (보정계획Row)g.Tag).ToList();
            };
            pnl.Controls.AddRange(new Control[] { btnCancel, btnOk });
            AcceptButton = btnOk;
            CancelButton = btnCancel;

            // Docking works from the last added control, so pnl takes the bottom first and dgv
            // fills what remains.
            Controls.Add(dgv);
            Controls.Add(pnl);
        }
    }
}
