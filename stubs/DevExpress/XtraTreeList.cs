// Stand-in for the DevExpress control library (XtraTreeList), built on Windows Forms: the flat
// DataSource list is shown as a tree through each row's ID and ParentID.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;

namespace DevExpress.XtraTreeList.Columns
{
    /// <summary>
    /// The tree is built from the flat list through the fixed fields ID and ParentID and shown as
    /// indented text in a read-only VirtualGrid. Each first cell starts with spaces and an arrow
    /// glyph, and a click on the glyph opens or closes the node. Every list change rebuilds the
    /// tree, except an item change to a field that is neither key, parent nor sort field, which
    /// only repaints.
    /// </summary>
    public class TreeListColumn : ColumnBase
    {
        public SortOrder SortOrder { get; set; }
    }

    public class TreeListColumnCollection : Collection<TreeListColumn>
    {
        public void AddRange(TreeListColumn[] columns) { foreach (var c in columns) Add(c); }
    }
}

namespace DevExpress.XtraTreeList.Nodes
{
    public class TreeListNode
    {
        internal TreeListNode(TreeList tree, int id, int level) { TreeList = tree; Id = id; Level = level; Nodes = new TreeListNodes(); }

        public TreeList TreeList { get; }
        public int Id { get; }
        public int Level { get; }
        public TreeListNodes Nodes { get; }
        internal object Key;
        internal bool expanded;

        public bool Expanded
        {
            get { return expanded; }
            set { if (expanded != value) { expanded = value; TreeList.Expand(this, value); } }
        }

        public object GetValue(object column)
        {
            string field = column is ColumnBase c ? c.FieldName : column?.ToString();
            return ColumnBase.ValueOf(TreeList.GetRow(Id), field);
        }
    }

    public class TreeListNodes : IEnumerable<TreeListNode>
    {
        internal readonly List<TreeListNode> Items = new List<TreeListNode>();
        public int Count => Items.Count;
        public IEnumerator<TreeListNode> GetEnumerator() { return Items.GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return Items.GetEnumerator(); }
    }
}

namespace DevExpress.XtraTreeList
{
    public enum DrawFocusRectStyle { None }
    public enum HitInfoType { Cell, Empty }

    public class TreeListHitInfo
    {
        public HitInfoType HitInfoType { get; internal set; }
        public TreeListNode Node { get; internal set; }
        public TreeListColumn Column { get; internal set; }
    }

    public class GetCustomNodeCellStyleEventArgs : EventArgs
    {
        public TreeListNode Node { get; internal set; }
        public TreeListColumn Column { get; internal set; }
        public AppearanceObject Appearance { get; internal set; }
    }

    public class CustomColumnDisplayTextEventArgs : EventArgs
    {
        public TreeListNode Node { get; internal set; }
        public TreeListColumn Column { get; internal set; }
        public object Value { get; internal set; }
        public string DisplayText { get; set; }
    }

    public class CustomColumnSortEventArgs : EventArgs
    {
        public TreeListNode Node1 { get; internal set; }
        public TreeListNode Node2 { get; internal set; }
        public TreeListColumn Column { get; internal set; }
        public SortOrder SortOrder { get; internal set; }
        public int Result { get; set; }
    }

    public delegate void GetCustomNodeCellStyleEventHandler(object sender, GetCustomNodeCellStyleEventArgs e);
    public delegate void CustomColumnDisplayTextEventHandler(object sender, CustomColumnDisplayTextEventArgs e);
    public delegate void CustomColumnSortEventHandler(object sender, CustomColumnSortEventArgs e);

    /// <summary>
    /// Editable and ReadOnly are never read, and cells here can never be edited.
    /// </summary>
    public class TreeListOptionsBehavior { public bool Editable { get; set; } = true; public bool ReadOnly { get; set; } }
    public class TreeListOptionsView { public DrawFocusRectStyle FocusRectStyle { get; set; } public bool ShowIndicator { get; set; } = true; }

    public class TreeList : UserControl, ISupportInitialize
    {
        const int Indent = 16;
        /// <summary>
        /// The key and parent field names are fixed here, whereas DevExpress sets them through its
        /// KeyFieldName and ParentFieldName properties.
        /// </summary>
        const string KeyFieldName = "ID", ParentFieldName = "ParentID";
        readonly VirtualGrid grid = new VirtualGrid();
        readonly List<TreeListNode> shown = new List<TreeListNode>();
        IList list;
        object dataSource;
        TreeListNode focusedNode;

        public TreeList()
        {
            grid.CellText = CellText;
            grid.CellStyle = CellStyle;
            grid.MouseDown += Grid_MouseDown;
            Controls.Add(grid);
        }

        public TreeListColumnCollection Columns { get; } = new TreeListColumnCollection();
        /// <summary>
        /// These repository items are kept but never used as editors.
        /// </summary>
        public RepositoryItemCollection RepositoryItems { get; } = new RepositoryItemCollection();
        public TreeListOptionsBehavior OptionsBehavior { get; } = new TreeListOptionsBehavior();
        public TreeListOptionsView OptionsView { get; } = new TreeListOptionsView();
        public TreeListNodes Nodes { get; private set; } = new TreeListNodes();
        public TreeListColumn FocusedColumn { get; set; }

        public event GetCustomNodeCellStyleEventHandler NodeCellStyle;
        public event CustomColumnDisplayTextEventHandler CustomColumnDisplayText;
        public event CustomColumnSortEventHandler CustomColumnSort;

        public object DataSource
        {
            get { return dataSource; }
            set
            {
                if (list is IBindingList old) old.ListChanged -= OnListChanged;
                dataSource = value;
                list = value as IList;
                if (list is IBindingList bl) bl.ListChanged += OnListChanged;
                grid.SetColumns(Columns);
                Rebuild();
            }
        }

        public object GetRow(int id)
        {
            return list != null && id >= 0 && id < list.Count ? list[id] : null;
        }

        public TreeListNode FocusedNode
        {
            get { return focusedNode; }
            set
            {
                focusedNode = value;
                int row = value == null ? -1 : shown.IndexOf(value);
                if (row >= 0 && grid.ColumnCount > 0) grid.CurrentCell = grid.Rows[row].Cells[0];
                else grid.ClearSelection();
            }
        }

        public TreeListHitInfo CalcHitInfo(Point pt)
        {
            grid.Hit(pt, out int row, out ColumnBase column);
            return new TreeListHitInfo
            {
                HitInfoType = row >= 0 ? HitInfoType.Cell : HitInfoType.Empty,
                Node = row >= 0 ? shown[row] : null,
                Column = column as TreeListColumn,
            };
        }

        /// <summary>
        /// BeginInit and EndInit do nothing here, so no setting is held back until EndInit.
        /// </summary>
        public void BeginInit() { }
        public void EndInit() { }

        void OnListChanged(object sender, ListChangedEventArgs e)
        {
            Action update = () =>
            {
                string changed = e.PropertyDescriptor?.Name;
                if (e.ListChangedType == ListChangedType.ItemChanged && changed != null && changed != KeyFieldName && changed != ParentFieldName
                    && !Columns.Any(c => c.SortOrder != SortOrder.None && c.FieldName == changed))
                    grid.Invalidate();
                else
                    Rebuild();
            };
            if (IsHandleCreated && InvokeRequired) BeginInvoke(update); else update();
        }

        /// <summary>Builds the nodes from the list, keeping each row's expanded state and the focus.</summary>
        void Rebuild()
        {
            var wasExpanded = new HashSet<object>(All(Nodes).Where(n => n.expanded).Select(n => n.Key));
            object focusedKey = focusedNode?.Key;
            var byKey = new Dictionary<object, TreeListNode>();
            var keys = new List<object>();
            for (int i = 0; list != null && i < list.Count; i++)
            {
                object key = ColumnBase.ValueOf(list[i], KeyFieldName);
                keys.Add(key);
                if (key != null && !byKey.ContainsKey(key)) byKey[key] = null;
            }
            var roots = new TreeListNodes();
            // Parents first: a row is placed once its parent node exists.
            var pending = Enumerable.Range(0, keys.Count).ToList();
            while (pending.Count > 0)
            {
                int before = pending.Count;
                foreach (int i in pending.ToList())
                {
                    object parent = ColumnBase.ValueOf(list[i], ParentFieldName);
                    bool isRoot = parent == null || !byKey.ContainsKey(parent) || Equals(parent, keys[i]);
                    if (!isRoot && byKey[parent] == null) continue;
                    TreeListNode p = isRoot ? null : byKey[parent];
                    var node = new TreeListNode(this, i, p == null ? 0 : p.Level + 1) { Key = keys[i] };
                    node.expanded = keys[i] != null && wasExpanded.Contains(keys[i]);
                    (p == null ? roots : p.Nodes).Items.Add(node);
                    if (keys[i] != null && byKey[keys[i]] == null) byKey[keys[i]] = node;
                    pending.Remove(i);
                }
                if (pending.Count == before) break;   // a cycle: those rows are left out
            }
            Sort(roots);
            Nodes = roots;
            focusedNode = focusedKey == null ? null : All(Nodes).FirstOrDefault(n => Equals(n.Key, focusedKey));
            Refill();
        }

        void Sort(TreeListNodes nodes)
        {
            var sorted = Columns.Where(c => c.SortOrder != SortOrder.None).ToList();
            if (sorted.Count > 0)
            {
                var ordered = nodes.Items.OrderBy(n => n, Comparer<TreeListNode>.Create((a, b) =>
                {
                    foreach (TreeListColumn c in sorted)
                    {
                        int r = Comparer.Default.Compare(a.GetValue(c), b.GetValue(c));
                        if (c.SortOrder == SortOrder.Descending) r = -r;
                        var e = new CustomColumnSortEventArgs { Node1 = a, Node2 = b, Column = c, SortOrder = c.SortOrder, Result = r };
                        // CustomColumnSort is raised for every comparison on every sorted column
                        // and carries the default result, whereas DevExpress raises it only for
                        // columns whose SortMode is Custom.
                        CustomColumnSort?.Invoke(this, e);
                        if (e.Result != 0) return e.Result;
                    }
                    return 0;
                })).ToList();
                nodes.Items.Clear();
                nodes.Items.AddRange(ordered);
            }
            foreach (TreeListNode n in nodes) Sort(n.Nodes);
        }

        static IEnumerable<TreeListNode> All(TreeListNodes nodes)
        {
            foreach (TreeListNode n in nodes)
            {
                yield return n;
                foreach (TreeListNode c in All(n.Nodes)) yield return c;
            }
        }

        internal void Expand(TreeListNode node, bool expanded) { Refill(); }

        /// <summary>Lists the visible nodes, each expanded node followed by its children.</summary>
        void Refill()
        {
            shown.Clear();
            Action<TreeListNodes> add = null;
            add = nodes => { foreach (TreeListNode n in nodes) { shown.Add(n); if (n.expanded) add(n.Nodes); } };
            add(Nodes);
            grid.SetRowCount(shown.Count);
            FocusedNode = focusedNode;
        }

        string CellText(int row, ColumnBase column)
        {
            if (row >= shown.Count) return "";
            TreeListNode node = shown[row];
            object value = node.GetValue(column);
            // CustomColumnDisplayText gets the formatted text of every cell, and the indent and
            // glyph are added after the handler runs, so a handler cannot change them.
            var e = new CustomColumnDisplayTextEventArgs { Node = node, Column = (TreeListColumn)column, Value = value, DisplayText = column.Format(value) };
            CustomColumnDisplayText?.Invoke(this, e);
            if (column != grid.Shown[0]) return e.DisplayText;
            string glyph = node.Nodes.Count == 0 ? "   " : node.expanded ? "▼ " : "▶ ";
            return new string(' ', node.Level * 3) + glyph + e.DisplayText;
        }

        void CellStyle(int row, ColumnBase column, AppearanceObject a)
        {
            if (row < shown.Count) NodeCellStyle?.Invoke(this, new GetCustomNodeCellStyleEventArgs { Node = shown[row], Column = (TreeListColumn)column, Appearance = a });
        }

        void Grid_MouseDown(object sender, MouseEventArgs e)
        {
            TreeListHitInfo h = CalcHitInfo(e.Location);
            // A click on the glyph in front of the first column opens or closes the node.
            if (h.Node != null && h.Node.Nodes.Count > 0 && h.Column == grid.Shown[0]
                && e.X - grid.GetCellDisplayRectangle(0, shown.IndexOf(h.Node), false).X < (h.Node.Level + 1) * Indent + 8)
                h.Node.Expanded = !h.Node.Expanded;
            OnMouseDown(e);
        }
    }
}
