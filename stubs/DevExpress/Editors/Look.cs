// Stand-in for DevExpress: applies an appearance (colours, font, alignment) to a WinForms control,
// and gives editors their plain tooltips.
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;

namespace DevExpress.XtraEditors
{
    internal static class Look
    {
        static System.Windows.Forms.ToolTip tips;

        public static void Apply(Control c, AppearanceObject a)
        {
            if (!a.BackColor.IsEmpty)
            {
                try { c.BackColor = a.BackColor; }
                catch (ArgumentException) { } // a control that takes no transparent back colour keeps its own
            }
            if (!a.ForeColor.IsEmpty) c.ForeColor = a.ForeColor;
            if (a.Font != null) c.Font = a.Font;
        }

        public static HorizontalAlignment Horizontal(HorzAlignment h) =>
            h == HorzAlignment.Center ? HorizontalAlignment.Center : h == HorzAlignment.Far ? HorizontalAlignment.Right : HorizontalAlignment.Left;

        public static void SetToolTip(Control c, string text)
        {
            if (tips == null) tips = new System.Windows.Forms.ToolTip();
            tips.SetToolTip(c, text);
        }
    }
}
