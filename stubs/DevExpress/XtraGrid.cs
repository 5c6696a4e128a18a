// Stand-in for the DevExpress control library (XtraGrid), built on Windows Forms.
using System;
using System.Collections;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;

namespace DevExpress.XtraGrid.Columns
{
    /// <summary>
    /// A GridControl shows its GridView's VirtualGrid and a footer label, and the view rebinds
    /// whenever DataSource or MainView is set and rereads its rows on each ListChanged. Most option
    /// classes here only hold values that nothing reads, so the grid stays read-only and unsorted
    /// whatever AllowEdit, AllowSort, Editable or the filter options say.
    /// </summary>
    public class OptionsColumn
    {
        public bool AllowEdit { get; set; } = true;
        public DefaultBoolean AllowSort { get; set; }
        public bool ReadOnly { get; set; }
    }

    public class OptionsColumnFilter
    {
        public bool AllowAutoFilter { get; set; } = true;
        public bool AllowFilter { get; set; } = true;
    }

    public class GridColumnSummaryItem
    {
        public SummaryItemType SummaryType { get; set; }
        public string DisplayFormat { get; set; } = "{0}";
    }

    public class GridColumn : ColumnBase
    {
        public OptionsColumn OptionsColumn { get; } = new OptionsColumn();
        public OptionsColumnFilter OptionsFilter { get; } = new OptionsColumnFilter();
        public GridColumnSummaryItem SummaryItem { get; } = new GridColumnSummaryItem();
    }

    public class GridColumnCollection : Collection<GridColumn>
    {
        /// <summary>
        /// Changed fires only on insert, so removing or replacing a column leaves the shown columns
        /// as they were, unlike DevExpress.
        /// </summary>
        internal event EventHandler Changed;
        public void AddRange(GridColumn[] columns) { foreach (var c in columns) Add(c); }
        protected override void InsertItem(int index, GridColumn item) { base.InsertItem(index, item); Changed?.Invoke(this, EventArgs.Empty); }
    }
}

namespace DevExpress.XtraGrid.Views.Base
{
    public enum ShowButtonModeEnum { ShowAlways }
    public enum ScrollVisibility { Always }

    public class BaseView : Component, ISupportInitialize
    {
        public string Name { get; set; }
        public void BeginInit() { }
        public void EndInit() { }
    }
}

namespace DevExpress.XtraGrid.Views.Grid.ViewInfo
{
    public class GridHitInfo
    {
        public bool InRow { get; internal set; }
        public int RowHandle { get; internal set; } = -1;
        public GridColumn Column { get; internal set; }
    }
}

namespace DevExpress.XtraGrid.Views.Grid
{
    public enum DrawFocusRectStyle { CellFocus }

    public class GridViewAppearances
    {
        public AppearanceObject HeaderPanel { get; } = new AppearanceObject();
        public AppearanceObject Row { get; } = new AppearanceObject();
    }

    public class GridOptionsBehavior { public bool Editable { get; set; } = true; }
    public class GridOptionsCustomization { public bool AllowFilter { get; set; } = true; public bool AllowSort { get; set; } = true; }
    public class GridOptionsFilter { public bool AllowFilterEditor { get; set; } = true; }
    public class GridOptionsSelection
    {
        public bool MultiSelect { get; set; }
        public bool EnableAppearanceFocusedCell { get; set; } = true;
        public bool EnableAppearanceFocusedRow { get; set; } = true;
        public bool EnableAppearanceHideSelection { get; set; } = true;
    }
    public class GridOptionsView
    {
        public bool ShowGroupPanel { get; set; } = true;
        public bool ShowFooter { get; set; }
        public bool ShowIndicator { get; set; } = true;
        public bool ColumnAutoWidth { get; set; } = true;
        public ShowButtonModeEnum ShowButtonMode { get; set; }
    }

    public class RowCellStyleEventArgs : EventArgs
    {
        public int RowHandle { get; internal set; }
        public GridColumn Column { get; internal set; }
        public AppearanceObject Appearance { get; internal set; }
    }

    public delegate void RowCellStyleEventHandler(object sender, RowCellStyleEventArgs e);

    /// <summary>Shows the rows of its grid's DataSource in its columns.</summary>
    public class GridView : BaseView
    {
        internal readonly VirtualGrid Grid = new VirtualGrid();
        internal readonly Label Footer = new Label { Dock = DockStyle.Bottom, Height = 22, TextAlign = ContentAlignment.MiddleRight, Visible = false };
        IList list;
        GridControl gridControl;

        public GridView()
        {
            Grid.CellText = (r, c) => c.Format(ColumnBase.ValueOf(GetRow(r), c.FieldName));
            Grid.CellStyle = (r, c, a) => RowCellStyle?.Invoke(this, new RowCellStyleEventArgs { RowHandle = r, Column = (GridColumn)c, Appearance = a });
            Grid.MouseDown += (s, e) => MouseDown?.Invoke(this, e);
            Columns.Changed += (s, e) => { if (list != null) Grid.SetColumns(Columns); };
            Appearance.Row.Changed += (s, e) => { if (Appearance.Row.Font != null) Grid.Font = Appearance.Row.Font; };
            Appearance.HeaderPanel.Changed += (s, e) => { if (Appearance.HeaderPanel.Font != null) Grid.ColumnHeadersDefaultCellStyle.Font = Appearance.HeaderPanel.Font; };
        }

        public GridView(GridControl grid) : this() { GridControl = grid; }

        public GridControl GridControl
        {
            get { return gridControl; }
            set { gridControl = value; gridControl?.Show(this); }
        }

        public GridColumnCollection Columns { get; } = new GridColumnCollection();
        public GridViewAppearances Appearance { get; } = new GridViewAppearances();
        public GridOptionsBehavior OptionsBehavior { get; } = new GridOptionsBehavior();
        public GridOptionsCustomization OptionsCustomization { get; } = new GridOptionsCustomization();
        public GridOptionsFilter OptionsFilter { get; } = new GridOptionsFilter();
        public GridOptionsSelection OptionsSelection { get; } = new GridOptionsSelection();
        public GridOptionsView OptionsView { get; } = new GridOptionsView();
        public XtraEditors.Controls.BorderStyles BorderStyle { get; set; }
        public int ColumnPanelRowHeight { get; set; }
        public DrawFocusRectStyle FocusRectStyle { get; set; }
        /// <summary>
        /// Values of zero or less are ignored, so the DevExpress value of -1 for automatic row
        /// height leaves the last height in place.
        /// </summary>
        public int RowHeight { get { return Grid.RowTemplate.Height; } set { if (value > 0) Grid.RowTemplate.Height = value; } }
        public ScrollVisibility VertScrollVisibility { get; set; }
        /// <summary>
        /// Setting FocusedColumn only stores it and moves no focus, unlike DevExpress.
        /// </summary>
        public GridColumn FocusedColumn { get; set; }

        public event MouseEventHandler MouseDown;
        public event RowCellStyleEventHandler RowCellStyle;

        public object GetRow(int rowHandle)
        {
            return list != null && rowHandle >= 0 && rowHandle < list.Count ? list[rowHandle] : null;
        }

        public int FocusedRowHandle
        {
            get { return Grid.CurrentCell != null ? Grid.CurrentCell.RowIndex : -1; }
            set
            {
                if (value < 0 || value >= Grid.RowCount) { Grid.CurrentCell = null; Grid.ClearSelection(); }
                else if (Grid.ColumnCount > 0) Grid.CurrentCell = Grid.Rows[value].Cells[0];
            }
        }

        public GridHitInfo CalcHitInfo(Point pt)
        {
            Grid.Hit(pt, out int row, out ColumnBase column);
            return new GridHitInfo { InRow = row >= 0, RowHandle = row, Column = column as GridColumn };
        }

        public void RefreshData()
        {
            Grid.SetRowCount(list?.Count ?? 0);
            UpdateFooter();
        }

        internal void Bind(object dataSource)
        {
            if (list is IBindingList old) old.ListChanged -= OnListChanged;
            list = dataSource as IList;
            if (list is IBindingList bl) bl.ListChanged += OnListChanged;
            Grid.SetColumns(Columns);
            RefreshData();
        }

        void OnListChanged(object sender, ListChangedEventArgs e)
        {
            if (Grid.IsHandleCreated && Grid.InvokeRequired) Grid.BeginInvoke((Action)RefreshData);
            else RefreshData();
        }

        void UpdateFooter()
        {
            // Only Sum summaries are totalled, as decimals over every row of the list, and they
            // are shown in a plain label below the grid.
            var sums = Columns.Where(c => c.SummaryItem.SummaryType == SummaryItemType.Sum).ToList();
            Footer.Visible = OptionsView.ShowFooter && sums.Count > 0;
            if (!Footer.Visible || list == null) return;
            Footer.Text = string.Join("    ", sums.Select(c =>
            {
                decimal total = 0;
                foreach (object row in list) total += Convert.ToDecimal(ColumnBase.ValueOf(row, c.FieldName) ?? 0);
                return c.Caption + " " + string.Format(c.SummaryItem.DisplayFormat, total);
            }));
        }
    }
}

namespace DevExpress.XtraGrid
{
    public class EmbeddedNavigator
    {
        public Padding Margin { get; set; }
    }

    public class ViewCollection : Collection<BaseView>
    {
        public void AddRange(BaseView[] views) { foreach (var v in views) Add(v); }
    }

    /// <summary>Hosts its main view and hands it the DataSource.</summary>
    public class GridControl : UserControl, ISupportInitialize
    {
        GridView mainView;
        object dataSource;

        public EmbeddedNavigator EmbeddedNavigator { get; } = new EmbeddedNavigator();
        public ViewCollection ViewCollection { get; } = new ViewCollection();

        public BaseView MainView
        {
            get { return mainView; }
            set { mainView = value as GridView; if (mainView != null) { Show(mainView); mainView.Bind(dataSource); } }
        }

        public object DataSource
        {
            get { return dataSource; }
            set { dataSource = value; mainView?.Bind(value); }
        }

        internal void Show(GridView view)
        {
            if (Controls.Contains(view.Grid)) return;
            Controls.Clear();
            Controls.Add(view.Grid);
            Controls.Add(view.Footer);
        }

        /// <summary>
        /// BeginInit and EndInit do nothing, so each setting takes effect at once instead of being
        /// held until EndInit.
        /// </summary>
        public void BeginInit() { }
        public void EndInit() { }
    }
}
