// Stand-in for the DevExpress control library (XtraTab, XtraWaitForm), built on Windows Forms.
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;

namespace DevExpress.XtraTab
{
    /// <summary>
    /// The tab control is a plain Windows Forms TabControl, and the progress panel only draws a
    /// turning arc. ShowCaption and ShowDescription are stored but never read, so no caption or
    /// description text is drawn, unlike DevExpress.
    /// </summary>
    public class XtraTabPage : TabPage
    {
    }

    public class XtraTabPageCollection
    {
        readonly TabControl owner;
        internal XtraTabPageCollection(TabControl owner) { this.owner = owner; }
        public void Add(XtraTabPage page) { owner.TabPages.Add(page); }
        public void AddRange(XtraTabPage[] pages) { foreach (var p in pages) Add(p); }
    }

    public class XtraTabControl : TabControl, System.ComponentModel.ISupportInitialize
    {
        public XtraTabControl() { TabPages = new XtraTabPageCollection(this); }
        public new XtraTabPageCollection TabPages { get; }
        public XtraTabPage SelectedTabPage { get { return (XtraTabPage)SelectedTab; } set { SelectedTab = value; } }
        public int SelectedTabPageIndex { get { return SelectedIndex; } set { SelectedIndex = value; } }
        public int TabPageWidth
        {
            get { return ItemSize.Width; }
            set { if (value > 0) { SizeMode = TabSizeMode.Fixed; ItemSize = new Size(value, Math.Max(ItemSize.Height, 22)); } }
        }
        public void BeginInit() { }
        public void EndInit() { }
    }
}

namespace DevExpress.XtraWaitForm
{
    /// <summary>A busy indicator: a turning arc while it is visible.</summary>
    public class ProgressPanel : Control
    {
        readonly Timer timer = new Timer { Interval = 100 };
        int angle;

        public ProgressPanel()
        {
            SetStyle(ControlStyles.SupportsTransparentBackColor | ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint, true);
            timer.Tick += (s, e) => { angle = (angle + 30) % 360; Invalidate(); };
            Appearance.Changed += (s, e) => { if (!Appearance.BackColor.IsEmpty) BackColor = Appearance.BackColor; };
        }

        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public bool ShowCaption { get; set; }
        public bool ShowDescription { get; set; }

        protected override void OnVisibleChanged(EventArgs e)
        {
            timer.Enabled = Visible;
            base.OnVisibleChanged(e);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            int d = Math.Min(Width, Height) - 8;
            if (d <= 0) return;
            using (var pen = new Pen(Color.SteelBlue, 3))
                e.Graphics.DrawArc(pen, (Width - d) / 2, (Height - d) / 2, d, d, angle, 270);
        }
    }
}
