// Stand-in for DevExpress: TEMPORARY minimal types of the editors part, deleted once main has the real ones.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;

namespace DevExpress.Utils
{
    public enum DefaultBoolean { True, False, Default }
    public enum HorzAlignment { Default, Near, Center, Far }
    public enum EditorShowMode { Default, MouseDown, MouseUp, Click, MouseDownFocused }
    public class AppearanceOptions { public bool UseTextOptions { get; set; } public bool UseFont { get; set; } }
    public class TextOptions { public HorzAlignment HAlignment { get; set; } }
    public partial class AppearanceObject
    {
        public AppearanceOptions Options { get; } = new AppearanceOptions();
        public TextOptions TextOptions { get; } = new TextOptions();
        public Color BackColor { get; set; }
        public Color ForeColor { get; set; }
        public Color BorderColor { get; set; }
        public Font Font { get; set; }
        public void FillRectangle(Graphics g, Rectangle bounds) { }
    }
    public class AppearanceObjectEx : AppearanceObject { }
    public class FormatInfo
    {
        public string FormatString { get; set; } = "";
        public string GetDisplayText(object value) => value?.ToString() ?? "";
    }
    public class ToolTipController : Component { }
}
namespace DevExpress.XtraEditors.Repository
{
    public class RepositoryItem : Component { }
    public class RepositoryItemCollection : List<RepositoryItem> { }
}
namespace DevExpress.XtraEditors.Controls
{
    public enum BorderStyles { Default, Simple, NoBorder }
    public enum FilterButtonShowMode { Default, Button, SmartTag }
}
namespace DevExpress.XtraEditors
{
    public class ControlNavigator : System.Windows.Forms.Control { }
}
