// Stand-in for the DevExpress control library (XtraEditors), built on Windows Forms.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors.Controls
{
    public enum BorderStyles { NoBorder, Style3D }
    public enum CheckBoxStyle { Radio, Custom, SvgCheckBox1, CircleType1, SvgRadio1 }
    public enum TextEditStyles { Standard, DisableTextEditor, HideTextEditor }
    public enum ButtonPredefines { Glyph }

    public class CheckBoxOptions
    {
        public CheckBoxStyle Style { get; set; }
    }

    public class EditorButtonImageOptions
    {
    }

    public class EditorButton
    {
        /// <summary>
        /// Every argument is ignored in this stub, so the button keeps no kind, caption, width or
        /// visibility. In DevExpress the constructor stores them on the button's properties.
        /// </summary>
        public EditorButton(ButtonPredefines kind, string caption, int width, bool enabled, bool visible, bool isLeft,
            EditorButtonImageOptions imageOptions, KeyShortcut shortcut, SerializableAppearanceObject appearance,
            SerializableAppearanceObject appearanceHovered, SerializableAppearanceObject appearancePressed,
            SerializableAppearanceObject appearanceDisabled, string toolTip, object tag,
            object superTip, ToolTipAnchor toolTipAnchor)
        {
        }
    }

    public class EditorButtonCollection : System.Collections.ObjectModel.Collection<EditorButton>
    {
        public void AddRange(EditorButton[] buttons) { foreach (var b in buttons) Add(b); }
    }
}

namespace DevExpress.XtraEditors.Repository
{
    /// <summary>Editor settings; the owning control applies them when they change.</summary>
    public class RepositoryItem : Component, ISupportInitialize
    {
        public string Name { get; set; }
        public bool AutoHeight { get; set; } = true;
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel();
        /// <summary>
        /// This does nothing in this stub, and each property change applies at once. DevExpress
        /// defers change handling between BeginInit and EndInit.
        /// </summary>
        public void BeginInit() { }
        public void EndInit() { }
    }

    public class RepositoryItemTextEdit : RepositoryItem
    {
        int maxLength;
        internal event EventHandler Changed;
        public int MaxLength { get { return maxLength; } set { maxLength = value; Changed?.Invoke(this, EventArgs.Empty); } }
        public BorderStyles BorderStyle { get; set; }
        public Padding Padding { get; set; }
        public TextEditStyles TextEditStyle { get; set; }
        public FormatInfo DisplayFormat { get; } = new FormatInfo();
    }

    public class RepositoryItemMemoEdit : RepositoryItemTextEdit
    {
    }

    public class RepositoryItemButtonEdit : RepositoryItemTextEdit
    {
        public EditorButtonCollection Buttons { get; } = new EditorButtonCollection();
        public BorderStyles ButtonsStyle { get; set; }
    }

    public class RepositoryItemCheckEdit : RepositoryItem
    {
        string caption = "";
        internal event EventHandler Changed;
        public string Caption { get { return caption; } set { caption = value; Changed?.Invoke(this, EventArgs.Empty); } }
        public int RadioGroupIndex { get; set; }
        public bool AutoWidth { get; set; }
        public CheckBoxOptions CheckBoxOptions { get; } = new CheckBoxOptions();
    }

    public class RepositoryItemCollection : System.Collections.ObjectModel.Collection<RepositoryItem>
    {
        public void AddRange(RepositoryItem[] items) { foreach (var i in items) Add(i); }
    }
}

namespace DevExpress.XtraEditors
{
    public enum LabelAutoSizeMode { Default, None, Horizontal, Vertical }

    static class AppearanceApply
    {
        /// <summary>Applies the appearance's font and colours to the control now and whenever they change.</summary>
        public static void Bind(Control c, AppearanceObject a)
        {
            a.Changed += (s, e) =>
            {
                if (a.Font != null) c.Font = a.Font;
                if (!a.ForeColor.IsEmpty) c.ForeColor = a.ForeColor;
                if (!a.BackColor.IsEmpty) c.BackColor = a.BackColor;
            };
        }

        /// <summary>
        /// Draws the text inside the control's padding without a line limit, so a control lower than its
        /// font's line still shows it, clipped; grey when the control is disabled.
        /// </summary>
        public static void DrawText(Graphics g, Control c, string text, StringAlignment h, StringAlignment v, bool wrap)
        {
            using (var sf = new StringFormat { Alignment = h, LineAlignment = v })
            using (var brush = new SolidBrush(c.Enabled ? c.ForeColor : SystemColors.GrayText))
            {
                if (!wrap) sf.FormatFlags |= StringFormatFlags.NoWrap;
                g.DrawString(text, c.Font, brush, new RectangleF(c.Padding.Left, c.Padding.Top, c.Width - c.Padding.Horizontal, c.Height - c.Padding.Vertical), sf);
            }
        }
    }

    public class FormIconOptions
    {
        readonly Form form;
        internal FormIconOptions(Form form) { this.form = form; }
        public Icon Icon { get { return form.Icon; } set { if (value != null) form.Icon = value; } }
    }

    public class XtraForm : Form
    {
        public XtraForm() { IconOptions = new FormIconOptions(this); AppearanceApply.Bind(this, Appearance); }
        public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel();
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public FormIconOptions IconOptions { get; }
    }

    public class XtraUserControl : UserControl
    {
    }

    public static class XtraMessageBox
    {
        /// <summary>
        /// This stub opens a plain Windows Forms MessageBox, not the skinned DevExpress message
        /// box.
        /// </summary>
        public static DialogResult Show(string text, string caption) { return MessageBox.Show(text, caption); }
        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons) { return MessageBox.Show(text, caption, buttons); }
    }

    public class LabelControl : Label
    {
        public LabelControl()
        {
            AutoSize = true;
            AppearanceApply.Bind(this, Appearance);
        }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public LabelAutoSizeMode AutoSizeMode
        {
            get { return AutoSize ? LabelAutoSizeMode.Horizontal : LabelAutoSizeMode.None; }
            set { AutoSize = value != LabelAutoSizeMode.None && value != LabelAutoSizeMode.Vertical; }
        }
        public new BorderStyles BorderStyle { get; set; }

        protected override void OnPaint(PaintEventArgs e)
        {
            HorzAlignment h = Appearance.TextOptions.HAlignment;
            AppearanceApply.DrawText(e.Graphics, this, Text, h == HorzAlignment.Center ? StringAlignment.Center : h == HorzAlignment.Far ? StringAlignment.Far : StringAlignment.Near,
                StringAlignment.Near, Appearance.TextOptions.WordWrap == WordWrap.Wrap);
        }
    }

    public class SimpleButton : Button
    {
        readonly ToolTip tip = new ToolTip();
        string toolTip;
        public SimpleButton() { AppearanceApply.Bind(this, Appearance); }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public string ToolTip { get { return toolTip; } set { toolTip = value; tip.SetToolTip(this, value); } }
        public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel();

        // The button's face is drawn without its caption, which Windows Forms leaves out when the button
        // is lower than its font's line; the caption is then drawn centred like a label's text.
        bool painting;
        public override string Text { get { return painting ? "" : base.Text; } set { base.Text = value; } }

        protected override void OnPaint(PaintEventArgs e)
        {
            painting = true;
            try { base.OnPaint(e); }
            finally { painting = false; }
            AppearanceApply.DrawText(e.Graphics, this, Text, StringAlignment.Center, StringAlignment.Center, false);
        }
    }

    public class TextEdit : TextBox
    {
        public TextEdit()
        {
            AppearanceApply.Bind(this, Properties.Appearance);
            Properties.Changed += (s, e) => MaxLength = Properties.MaxLength > 0 ? Properties.MaxLength : 32767;
            Properties.Appearance.Changed += (s, e) => TextAlign = Properties.Appearance.TextOptions.HAlignment == HorzAlignment.Center ? HorizontalAlignment.Center
                : Properties.Appearance.TextOptions.HAlignment == HorzAlignment.Far ? HorizontalAlignment.Right : HorizontalAlignment.Left;
        }
        public RepositoryItemTextEdit Properties { get; } = new RepositoryItemTextEdit();
        /// <summary>
        /// The getter here always returns the Text string, and setting null gives an empty string.
        /// The DevExpress TextEdit keeps EditValue as an object that can be null or of another
        /// type.
        /// </summary>
        public object EditValue { get { return Text; } set { Text = value?.ToString() ?? ""; } }
    }

    public class CheckEdit : CheckBox
    {
        public CheckEdit()
        {
            AutoSize = true;
            AppearanceApply.Bind(this, Properties.Appearance);
            Properties.Changed += (s, e) => Text = Properties.Caption;
        }
        public RepositoryItemCheckEdit Properties { get; } = new RepositoryItemCheckEdit();
        public object EditValue { get { return Checked; } set { Checked = value is bool b && b; } }

        protected override void OnCheckedChanged(EventArgs e)
        {
            // A checked edit unchecks the others of its radio group in the same parent.
            if (Checked && Properties.RadioGroupIndex != 0 && Parent != null)
                foreach (Control c in Parent.Controls)
                    if (c != this && c is CheckEdit other && other.Properties.RadioGroupIndex == Properties.RadioGroupIndex)
                        other.Checked = false;
            base.OnCheckedChanged(e);
        }

        protected override void OnClick(EventArgs e)
        {
            // A radio-grouped edit is not unchecked by clicking it again.
            if (Checked && Properties.RadioGroupIndex != 0) return;
            base.OnClick(e);
        }
    }

    public class PanelControl : Panel, ISupportInitialize
    {
        public new BorderStyles BorderStyle { get; set; }
        public void BeginInit() { }
        public void EndInit() { }
    }

    public class SidePanel : Panel
    {
        public bool AllowResize { get; set; }
        public int BorderThickness { get { return Padding.All; } set { Padding = new Padding(value); } }
    }

    public class GroupControl : GroupBox, ISupportInitialize
    {
        public void BeginInit() { }
        public void EndInit() { }
    }
}
