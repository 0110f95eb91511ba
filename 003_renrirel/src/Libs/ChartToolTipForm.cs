using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Linq;

namespace renrirel.Libs.ChartToolTip
{
    /// <summary>
    /// The chart's point tool tip: a title, section heads and name/value rows collected while the
    /// mouse moves, drawn into <see cref="image"/> for the chart's SuperToolTip.
    /// </summary>
    public class ChartToolTipForm
    {
        private string _title = "";
        private readonly List<(bool head, string name, string value)> _lines = new List<(bool, string, string)>();

        /// <summary>The code and argument (date label) the current image was drawn for.</summary>
        public string code { get; private set; }
        public string dt { get; private set; }
        public Image image { get; private set; }

        /// <summary>Rows collected since the last title, heads not counted.</summary>
        public int ContentCount => _lines.Count(l => !l.head);

        /// <summary>A new title starts a new tool tip: the lines collected so far are dropped.</summary>
        public void AddTitle(string title)
        {
            _title = title ?? "";
            _lines.Clear();
        }

        public void AddHead(string head)
        {
            _lines.Add((true, head ?? "", ""));
        }

        public void AddBody(string name, string value)
        {
            _lines.Add((false, name ?? "", value ?? ""));
        }

        /// <summary>
        /// Marks the tool tip as belonging to this point and draws it. An argument that reads as a
        /// date in the axis format is shown in that format under the title.
        /// </summary>
        public void SetChartPointDetail(string code, string codeName, string argument, string formatX)
        {
            this.code = code;
            this.dt = argument;
            string sub = argument;
            DateTime d;
            if (!string.IsNullOrEmpty(formatX) && DateTime.TryParseExact(argument, formatX, CultureInfo.InvariantCulture, DateTimeStyles.None, out d))
                sub = d.ToString(formatX);
            string title = string.IsNullOrEmpty(_title) ? string.Format("{0}({1})", codeName, code) : _title;
            image?.Dispose();
            image = Draw(title, sub);
        }

        private Image Draw(string title, string sub)
        {
            using (var font = new Font(FontFamily.GenericSansSerif, 8.5f))
            using (var bold = new Font(FontFamily.GenericSansSerif, 8.5f, FontStyle.Bold))
            using (var measure = new Bitmap(1, 1))
            using (var mg = Graphics.FromImage(measure))
            {
                const int pad = 6, gap = 12;
                int lineH = (int)Math.Ceiling(font.GetHeight(mg)) + 2;
                float nameW = 0, valueW = 0;
                foreach (var l in _lines.Where(x => !x.head))
                {
                    nameW = Math.Max(nameW, mg.MeasureString(l.name, font).Width);
                    valueW = Math.Max(valueW, mg.MeasureString(l.value, font).Width);
                }
                float width = Math.Max(nameW + gap + valueW, mg.MeasureString(title, bold).Width);
                foreach (var l in _lines.Where(x => x.head))
                    width = Math.Max(width, mg.MeasureString(l.name, bold).Width);
                int w = (int)Math.Ceiling(width) + pad * 2;
                int h = lineH * (_lines.Count + 2) + pad * 2;

                var bmp = new Bitmap(w, h);
                using (var g = Graphics.FromImage(bmp))
                {
                    g.Clear(Color.FromArgb(250, 250, 250));
                    g.DrawRectangle(Pens.Gray, 0, 0, w - 1, h - 1);
                    float y = pad;
                    g.DrawString(title, bold, Brushes.Black, pad, y); y += lineH;
                    g.DrawString(sub, font, Brushes.DimGray, pad, y); y += lineH;
                    foreach (var l in _lines)
                    {
                        if (l.head)
                            g.DrawString(l.name, bold, Brushes.SteelBlue, pad, y);
                        else
                        {
                            g.DrawString(l.name, font, Brushes.DimGray, pad, y);
                            g.DrawString(l.value, font, Brushes.Black, w - pad - g.MeasureString(l.value, font).Width, y);
                        }
                        y += lineH;
                    }
                }
                return bmp;
            }
        }
    }
}

namespace renrirel.Libs.PriceToolTip
{
    /// <summary>
    /// The favourite page's price tool tip. The page creates it and holds it; nothing in the
    /// program fills or shows it yet, so it carries no members of its own.
    /// </summary>
    public class PriceToolTipForm
    {
    }
}
