// Stand-in for DevExpress: appearance objects and the shared DevExpress.Utils enums. An appearance stores
// what the code sets; controls of this stand-in apply its colours and font to themselves when it changes.
using System;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace DevExpress.Utils
{
    public enum DefaultBoolean { True, False, Default }
    public enum HorzAlignment { Default, Near, Center, Far }
    public enum VertAlignment { Default, Top, Center, Bottom }
    public enum FormatType { None, Numeric, DateTime, Custom }
    public enum EditorShowMode { Default, MouseDown, MouseUp, Click, MouseDownFocused }

    public class AppearanceOptions
    {
        public bool UseTextOptions { get; set; }
        public bool UseFont { get; set; }
        public bool UseForeColor { get; set; }
        public bool UseBackColor { get; set; }
        public bool UseBorderColor { get; set; }
        public bool UseImage { get; set; }
        public bool HighPriority { get; set; }
    }

    public class TextOptions
    {
        public HorzAlignment HAlignment { get; set; }
        public VertAlignment VAlignment { get; set; }

        /// <summary>The text alignment as a WinForms ContentAlignment (Near/Default = left/top).</summary>
        public ContentAlignment ToContentAlignment()
        {
            int h = HAlignment == HorzAlignment.Center ? 1 : HAlignment == HorzAlignment.Far ? 2 : 0;
            int v = VAlignment == VertAlignment.Top ? 0 : VAlignment == VertAlignment.Bottom ? 2 : 1;
            return (ContentAlignment)(1 << (v * 4 + h));
        }
    }

    public partial class AppearanceObject
    {
        Color backColor, backColor2, foreColor, borderColor;
        Font font;

        /// <summary>Raised when a colour or the font changes (controls re-apply the appearance).</summary>
        public event EventHandler Changed;

        public AppearanceOptions Options { get; } = new AppearanceOptions();
        public TextOptions TextOptions { get; } = new TextOptions();
        public Color BackColor { get => backColor; set { backColor = value; OnChanged(); } }
        public Color BackColor2 { get => backColor2; set { backColor2 = value; OnChanged(); } }
        public Color ForeColor { get => foreColor; set { foreColor = value; OnChanged(); } }
        public Color BorderColor { get => borderColor; set { borderColor = value; OnChanged(); } }
        public Font Font { get => font; set { font = value; OnChanged(); } }
        public LinearGradientMode GradientMode { get; set; }

        /// <summary>Fills the bounds with the back colour (a gradient to BackColor2 when that is set).</summary>
        public void FillRectangle(Graphics g, Rectangle bounds)
        {
            if (bounds.Width <= 0 || bounds.Height <= 0 || backColor.IsEmpty) return;
            using (Brush b = backColor2.IsEmpty ? (Brush)new SolidBrush(backColor)
                   : new LinearGradientBrush(bounds, backColor, backColor2, GradientMode))
                g.FillRectangle(b, bounds);
        }

        protected void OnChanged() => Changed?.Invoke(this, EventArgs.Empty);
    }

    public class AppearanceObjectEx : AppearanceObject { }

    public class SerializableAppearanceObject : AppearanceObject { }

    public class FormatInfo
    {
        public FormatType FormatType { get; set; }
        public string FormatString { get; set; } = "";

        /// <summary>Formats a value the way the format type and string ask.</summary>
        public string GetDisplayText(object value)
        {
            if (value == null) return "";
            if (FormatType == FormatType.None || string.IsNullOrEmpty(FormatString)) return value.ToString();
            if (FormatString.Contains("{")) return string.Format(FormatString, value);
            return value is IFormattable f ? f.ToString(FormatString, null) : value.ToString();
        }
    }

    public class KeyShortcut
    {
        public KeyShortcut(System.Windows.Forms.Keys key) { Key = key; }
        public System.Windows.Forms.Keys Key { get; }
    }
}
