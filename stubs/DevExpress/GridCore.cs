// Stand-in for the DevExpress control library: the column and drawing core that its grid and
// tree list share, built on a Windows Forms DataGridView in virtual mode.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.Utils
{
    /// <summary>A bound column of the grid or tree list.</summary>
    public class ColumnBase
    {
        /// <summary>
        /// Columns here are drawn by a read-only Windows Forms DataGridView in virtual mode:
        /// SetColumns picks the visible columns, and each painted cell asks its owner for text and
        /// style. Unlike the DevExpress grid and tree list, nothing here can be edited or sorted by
        /// the user.
        /// </summary>
        public string Name { get; set; }
        public string FieldName { get; set; } = "";
        public string Caption { get; set; } = "";
        /// <summary>
        /// Only Visible decides whether a column shows here, and VisibleIndex only orders the
        /// columns. In DevExpress, setting VisibleIndex to zero or more also shows the column.
        /// </summary>
        public bool Visible { get; set; }
        public int VisibleIndex { get; set; } = -1;
        public int Width { get; set; } = 75;
        /// <summary>
        /// MinWidth is never read here, so nothing keeps a column from getting narrower.
        /// </summary>
        public int MinWidth { get; set; }
        public FormatInfo DisplayFormat { get; } = new FormatInfo();
        public AppearanceObject AppearanceCell { get; } = new AppearanceObject();
        public AppearanceObject AppearanceHeader { get; } = new AppearanceObject();
        public RepositoryItem ColumnEdit { get; set; }

        /// <summary>The value as the column's own or its editor's display format shows it.</summary>
        public string Format(object value)
        {
            if (DisplayFormat.FormatType == FormatType.None && ColumnEdit is RepositoryItemTextEdit te)
                return te.DisplayFormat.Format(value);
            return DisplayFormat.Format(value);
        }

        internal static object ValueOf(object row, string field)
        {
            if (row == null) return null;
            return TypeDescriptor.GetProperties(row)[field]?.GetValue(row);
        }
    }

    /// <summary>A DataGridView that asks its owner for each cell.</summary>
    internal class VirtualGrid : DataGridView
    {
        public Func<int, ColumnBase, string> CellText;
        public Action<int, ColumnBase, AppearanceObject> CellStyle;
        public List<ColumnBase> Shown = new List<ColumnBase>();

        public VirtualGrid()
        {
            VirtualMode = true;
            ReadOnly = true;
            AllowUserToAddRows = false;
            AllowUserToDeleteRows = false;
            AllowUserToResizeRows = false;
            RowHeadersVisible = false;
            SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            MultiSelect = false;
            BackgroundColor = SystemColors.Window;
            Dock = DockStyle.Fill;
        }

        public void SetColumns(IEnumerable<ColumnBase> columns)
        {
            Shown = columns.Where(c => c.Visible).OrderBy(c => c.VisibleIndex).ToList();
            Columns.Clear();
            foreach (ColumnBase c in Shown)
            {
                var col = new DataGridViewTextBoxColumn { HeaderText = c.Caption, Width = c.Width, SortMode = DataGridViewColumnSortMode.NotSortable };
                col.DefaultCellStyle.Alignment = Align(c.AppearanceCell.TextOptions.HAlignment);
                col.HeaderCell.Style.Alignment = Align(c.AppearanceHeader.TextOptions.HAlignment);
                if (c.AppearanceHeader.Font != null) col.HeaderCell.Style.Font = c.AppearanceHeader.Font;
                Columns.Add(col);
            }
        }

        public void SetRowCount(int count)
        {
            if (RowCount != count) RowCount = count;
            Invalidate();
        }

        static DataGridViewContentAlignment Align(HorzAlignment h)
        {
            return h == HorzAlignment.Center ? DataGridViewContentAlignment.MiddleCenter
                : h == HorzAlignment.Far ? DataGridViewContentAlignment.MiddleRight : DataGridViewContentAlignment.MiddleLeft;
        }

        protected override void OnCellValueNeeded(DataGridViewCellValueEventArgs e)
        {
            if (e.ColumnIndex < Shown.Count && CellText != null) e.Value = CellText(e.RowIndex, Shown[e.ColumnIndex]);
            base.OnCellValueNeeded(e);
        }

        protected override void OnCellFormatting(DataGridViewCellFormattingEventArgs e)
        {
            if (e.RowIndex >= 0 && e.ColumnIndex < Shown.Count && CellStyle != null)
            {
                // The owner's style event sees the cell's font and may change font and colours.
                var a = new AppearanceObject { Font = e.CellStyle.Font ?? Font };
                CellStyle(e.RowIndex, Shown[e.ColumnIndex], a);
                if (a.Font != null) e.CellStyle.Font = a.Font;
                if (!a.ForeColor.IsEmpty) e.CellStyle.ForeColor = a.ForeColor;
                if (!a.BackColor.IsEmpty) e.CellStyle.BackColor = a.BackColor;
            }
            base.OnCellFormatting(e);
        }

        /// <summary>Row and column under a point, -1 and null where there is none.</summary>
        public void Hit(Point pt, out int row, out ColumnBase column)
        {
            HitTestInfo h = HitTest(pt.X, pt.Y);
            row = h.Type == DataGridViewHitTestType.Cell ? h.RowIndex : -1;
            column = row >= 0 && h.ColumnIndex >= 0 && h.ColumnIndex < Shown.Count ? Shown[h.ColumnIndex] : null;
        }
    }
}
