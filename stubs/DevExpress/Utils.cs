// Stand-in for the DevExpress control library (DevExpress.Utils, LookAndFeel, Data), built on Windows Forms.
using System;
using System.ComponentModel;
using System.Drawing;

namespace DevExpress.Utils
{
    /// <summary>
    /// Only the font, colours and horizontal alignment of these appearance types take effect in
    /// this stub. The Use flags, word wrap and skin name are stored but never read, whereas
    /// DevExpress applies an appearance setting only where its Use flag is on.
    /// </summary>
    public enum HorzAlignment { Default, Near, Center, Far }
    public enum WordWrap { Default, Wrap, NoWrap }
    public enum DefaultBoolean { True, False, Default }
    public enum FormatType { None, Numeric, DateTime, Custom }
    public enum ToolTipAnchor { Default, Object, Cursor }

    public class KeyShortcut
    {
        /// <summary>
        /// The key is dropped.
        /// </summary>
        public KeyShortcut(System.Windows.Forms.Keys key) { }
    }

    public class AppearanceOptions
    {
        public bool UseFont { get; set; }
        public bool UseForeColor { get; set; }
        public bool UseBackColor { get; set; }
        public bool UseTextOptions { get; set; }
    }

    public class TextOptions
    {
        public HorzAlignment HAlignment { get; set; }
        public WordWrap WordWrap { get; set; }
    }

    /// <summary>Font and colours of a control part; Changed tells the owner to apply them.</summary>
    public class AppearanceObject
    {
        Font font;
        Color foreColor, backColor;
        public event EventHandler Changed;

        public AppearanceOptions Options { get; } = new AppearanceOptions();
        public TextOptions TextOptions { get; } = new TextOptions();
        public Font Font { get { return font; } set { font = value; Changed?.Invoke(this, EventArgs.Empty); } }
        public Color ForeColor { get { return foreColor; } set { foreColor = value; Changed?.Invoke(this, EventArgs.Empty); } }
        public Color BackColor { get { return backColor; } set { backColor = value; Changed?.Invoke(this, EventArgs.Empty); } }
    }

    public class SerializableAppearanceObject : AppearanceObject
    {
    }

    public class FormatInfo
    {
        public FormatType FormatType { get; set; }
        public string FormatString { get; set; } = "";

        /// <summary>The value as this format shows it.</summary>
        public string Format(object value)
        {
            if (value == null) return "";
            if (FormatType != FormatType.None && FormatString != "" && value is IFormattable f)
                return FormatString.Contains("{") ? string.Format(FormatString, value) : f.ToString(FormatString, null);
            return value.ToString();
        }
    }
}

namespace DevExpress.LookAndFeel
{
    public class UserLookAndFeel
    {
        public string SkinName { get; set; }
        public bool UseDefaultLookAndFeel { get; set; } = true;
    }

    public class DefaultLookAndFeel : Component
    {
        public DefaultLookAndFeel(IContainer container) { container?.Add(this); }
        public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel();
    }
}

namespace DevExpress.Data
{
    public enum SummaryItemType { None, Sum }
}
