// Stand-in for DevExpress: ListBoxControl (ListBox), CheckedListBoxControl (CheckedListBox, rows taken
// from DataSource with Display/Value/CheckMember) and HtmlContentControl, which draws the rows and cells
// of the simple HTML tables its template holds.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using DevExpress.Utils.Html;

namespace DevExpress.XtraEditors
{
    public class ListBoxControl : ListBox, ISupportInitialize
    {
        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }
    }

    public class CheckedListBoxControl : CheckedListBox, ISupportInitialize
    {
        readonly List<object> rows = new List<object>();
        object dataSource;
        bool filling;

        public new object DataSource { get => dataSource; set { dataSource = value; Fill(); } }
        /// <summary>
        /// Setting DisplayMember, ValueMember or CheckMember after DataSource does not refill the
        /// rows in this stub, since only the DataSource setter calls Fill; the real control rebinds
        /// when these change.
        /// </summary>
        public new string DisplayMember { get; set; } = "";
        public new string ValueMember { get; set; } = "";
        public string CheckMember { get; set; } = "";

        public new object SelectedValue => SelectedIndex < 0 || SelectedIndex >= rows.Count ? null : Member(rows[SelectedIndex], ValueMember);

        public new event EventHandler SelectedValueChanged;
        public new event Controls.ItemCheckEventHandler ItemCheck;

        static object Member(object row, string member)
        {
            if (row == null || string.IsNullOrEmpty(member)) return row;
            var prop = TypeDescriptor.GetProperties(row).Find(member, true);
            return prop != null ? prop.GetValue(row) : row;
        }

        void Fill()
        {
            filling = true;
            try
            {
                Items.Clear();
                rows.Clear();
                if (dataSource is IEnumerable list)
                    foreach (var row in list)
                    {
                        rows.Add(row);
                        var c = string.IsNullOrEmpty(CheckMember) ? null : Member(row, CheckMember);
                        Items.Add(Convert.ToString(Member(row, DisplayMember)), c is bool b && b);
                    }
            }
            finally { filling = false; }
        }

        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            base.OnSelectedIndexChanged(e);
            SelectedValueChanged?.Invoke(this, e);
        }

        /// <summary>The check goes to the row's CheckMember; the row is focused first, as in the real control.</summary>
        protected override void OnItemCheck(System.Windows.Forms.ItemCheckEventArgs ice)
        {
            base.OnItemCheck(ice);
            if (filling || ice.Index < 0 || ice.Index >= rows.Count) return;
            if (SelectedIndex != ice.Index) SelectedIndex = ice.Index;
            var prop = string.IsNullOrEmpty(CheckMember) ? null : TypeDescriptor.GetProperties(rows[ice.Index]).Find(CheckMember, true);
            if (prop != null && !prop.IsReadOnly) prop.SetValue(rows[ice.Index], ice.NewValue == CheckState.Checked);
            ItemCheck?.Invoke(this, new Controls.ItemCheckEventArgs(ice.Index, ice.NewValue));
        }

        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }
    }

    public class HtmlContentControl : Control
    {
        public HtmlContentControl()
        {
            HtmlTemplate.Changed += (s, e) => Invalidate();
            SetStyle(ControlStyles.ResizeRedraw, true);
        }

        public HtmlTemplate HtmlTemplate { get; } = new HtmlTemplate();
        public bool AutoScroll { get; set; }

        static readonly Regex Row = new Regex(@"<tr[^>]*>(.*?)</tr>", RegexOptions.Singleline | RegexOptions.IgnoreCase);
        static readonly Regex Cell = new Regex(@"<td([^>]*)>(.*?)</td>", RegexOptions.Singleline | RegexOptions.IgnoreCase);
        static readonly Regex Tag = new Regex(@"<[^>]+>");

        /// <summary>
        /// Only the &lt;tr&gt; rows and their &lt;td&gt; cells are drawn. Each cell gets an equal
        /// share of the width and one text line of height, turns bold if it holds &lt;b&gt;, and is
        /// aligned by words in its attributes. CSS, styles and all other tags are ignored, unlike
        /// the real control, which lays out the full HTML and CSS of its template.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            int y = 2;
            foreach (Match row in Row.Matches(HtmlTemplate.Template))
            {
                var cells = Cell.Matches(row.Groups[1].Value).Cast<Match>().ToList();
                int h = Font.Height + 2;
                for (int i = 0; i < cells.Count; i++)
                {
                    string attrs = cells[i].Groups[1].Value, inner = cells[i].Groups[2].Value;
                    var flags = TextFormatFlags.VerticalCenter | (attrs.Contains("right") ? TextFormatFlags.Right : attrs.Contains("center") ? TextFormatFlags.HorizontalCenter : TextFormatFlags.Left);
                    var bounds = new Rectangle(i * Width / cells.Count, y, Width / cells.Count, h);
                    using (var font = inner.Contains("<b>") ? new Font(Font, FontStyle.Bold) : (Font)Font.Clone())
                        TextRenderer.DrawText(e.Graphics, System.Net.WebUtility.HtmlDecode(Tag.Replace(inner, "")).Trim(), font, bounds, ForeColor, flags);
                }
                y += h;
            }
            base.OnPaint(e);
        }
    }
}
