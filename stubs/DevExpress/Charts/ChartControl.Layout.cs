// Stand-in for DevExpress (XtraCharts): where the chart's panes sit and how axis values map to
// pixels. The X axis is qualitative (the arguments of all series in order, or in the order of
// AxisX.QualitativeScaleComparer); its visible part is the visual range, else the whole range
// with the side margins. Each Y axis maps in each pane from its visual range, else from its data.
// Pane rows in pixels keep their size (shrunk to fit if too many); rows by weight share the rest,
// which the default pane takes when every row is in pixels.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;

namespace DevExpress.XtraCharts
{
    public partial class ChartControl
    {
        internal const int LeftMargin = 8, TopMargin = 8, RightMargin = 72, BottomMargin = 24;

        Layout layout;

        internal Layout GetLayout()
        {
            if (layout == null || layout.Version != version || layout.Size != ClientSize)
                layout = new Layout(this);
            return layout;
        }

        internal class Layout
        {
            public readonly int Version;
            public readonly Size Size;
            public readonly List<XYDiagramPaneBase> Panes = new List<XYDiagramPaneBase>();
            public readonly List<string> Categories = new List<string>();
            public readonly List<Series> Series = new List<Series>();
            public double XMin, XMax;
            readonly Dictionary<string, int> index = new Dictionary<string, int>();
            readonly Dictionary<Tuple<XYDiagramPaneBase, AxisYBase>, double[]> yRanges = new Dictionary<Tuple<XYDiagramPaneBase, AxisYBase>, double[]>();
            readonly XYDiagram2D diagram;

            public Layout(ChartControl chart)
            {
                Version = chart.version;
                Size = chart.ClientSize;
                diagram = chart.Diagram as XYDiagram2D;
                if (diagram == null) return;
                foreach (Series s in chart.Series.Items)
                    if (s.Visible && s.View is XYDiagramSeriesViewBase) Series.Add(s);
                BuildCategories();
                BuildXRange();
                PlacePanes(chart);
            }

            void BuildCategories()
            {
                foreach (Series s in Series)
                    foreach (SeriesPoint p in s.Points)
                        if (!index.ContainsKey(p.Argument)) { index[p.Argument] = Categories.Count; Categories.Add(p.Argument); }
                if (diagram.AxisX.QualitativeScaleComparer != null)
                {
                    try { Categories.Sort((a, b) => diagram.AxisX.QualitativeScaleComparer.Compare(a, b)); } catch (Exception) { }
                    for (int i = 0; i < Categories.Count; i++) index[Categories[i]] = i;
                }
            }

            public double IndexOf(object value, double fallback)
            {
                if (value == null) return fallback;
                if (value is string s) return index.TryGetValue(s, out int i) ? i : fallback;
                try { return Convert.ToDouble(value, CultureInfo.InvariantCulture); } catch (Exception) { return fallback; }
            }

            void BuildXRange()
            {
                AxisX axis = diagram.AxisX;
                int last = Math.Max(0, Categories.Count - 1);
                double wholeMin = IndexOf(axis.WholeRange.SetMin, 0), wholeMax = IndexOf(axis.WholeRange.SetMax, last);
                XMin = axis.VisualRange.SetMin != null ? IndexOf(axis.VisualRange.SetMin, 0) - 0.5 : wholeMin - Margin(axis, false);
                XMax = axis.VisualRange.SetMax != null ? IndexOf(axis.VisualRange.SetMax, last) + 0.5 : wholeMax + Margin(axis, true);
                if (XMax <= XMin) XMax = XMin + 1;
            }

            double Margin(AxisBase axis, bool end)
            {
                RangeBase range = axis.VisualRange;
                double m = end ? range.EndSideMargin : range.StartSideMargin;
                if (double.IsNaN(m)) { range = axis.WholeRange; m = end ? range.EndSideMargin : range.StartSideMargin; }
                if (double.IsNaN(m)) return 0.5;
                return range.SideMarginSizeUnit == SideMarginSizeUnit.Percentage ? m / 100 * Math.Max(1, Categories.Count) : m;
            }

            void PlacePanes(ChartControl chart)
            {
                var panes = new List<XYDiagramPaneBase> { diagram.DefaultPane };
                foreach (XYDiagramPane p in diagram.Panes.Items) panes.Add(p);
                int n = 0;
                var ordered = new List<XYDiagramPaneBase>(panes);
                ordered.Sort((a, b) => a.LayoutOptions.Row != b.LayoutOptions.Row ? a.LayoutOptions.Row.CompareTo(b.LayoutOptions.Row) : panes.IndexOf(a).CompareTo(panes.IndexOf(b)));
                Panes.AddRange(ordered);
                n = Panes.Count;
                int distance = diagram is XYDiagram xy ? xy.PaneDistance : 10;
                var area = new Rectangle(LeftMargin + chart.Padding.Left, TopMargin + chart.Padding.Top,
                    Math.Max(10, Size.Width - LeftMargin - RightMargin - chart.Padding.Left - chart.Padding.Right),
                    Math.Max(10, Size.Height - TopMargin - BottomMargin - chart.Padding.Top - chart.Padding.Bottom - distance * (n - 1)));
                var weights = new double[n];
                var pixels = new int[n];
                double weightSum = 0;
                int pixelSum = 0;
                for (int i = 0; i < n; i++)
                {
                    int row = Panes[i].LayoutOptions.Row;
                    LayoutDefinition def = row >= 0 && row < diagram.PaneLayout.RowDefinitions.Count ? diagram.PaneLayout.RowDefinitions[row] : null;
                    if (def != null && def.SizeMode == PaneSizeMode.UseSizeInPixels) { pixels[i] = def.SizeInPixels; pixelSum += def.SizeInPixels; }
                    else { weights[i] = def?.Weight ?? (i == 0 && n > 1 ? 3 : 1); weightSum += weights[i]; }
                }
                // Rows all in pixels: the default pane takes what the other rows leave.
                int main = Panes.IndexOf(diagram.DefaultPane);
                if (weightSum == 0) { pixelSum -= pixels[main]; pixels[main] = 0; weights[main] = weightSum = 1; }
                double rest = Math.Max(0, area.Height - pixelSum);
                double scale = pixelSum > area.Height ? area.Height / (double)pixelSum : 1;
                int y = area.Top;
                for (int i = 0; i < n; i++)
                {
                    int h = pixels[i] > 0 ? (int)(pixels[i] * scale) : (int)(weightSum > 0 ? rest * weights[i] / weightSum : 0);
                    Panes[i].Bounds = new Rectangle(area.Left, y, area.Width, Math.Max(1, h));
                    y += h + distance;
                }
            }

            /// <summary>The pane whose drawn box (its edges included) holds a point; null around and between the panes.</summary>
            public XYDiagramPaneBase PaneUnder(Point p)
            {
                foreach (XYDiagramPaneBase pane in Panes)
                    if (p.X >= pane.Bounds.Left && p.X <= pane.Bounds.Right && p.Y >= pane.Bounds.Top && p.Y <= pane.Bounds.Bottom) return pane;
                return null;
            }

            /// <summary>The pane under a point, else the nearest one by height (for drags and zooms).</summary>
            public XYDiagramPaneBase PaneAt(Point p)
            {
                XYDiagramPaneBase best = null;
                int bestDistance = int.MaxValue;
                foreach (XYDiagramPaneBase pane in Panes)
                {
                    int d = p.Y < pane.Bounds.Top ? pane.Bounds.Top - p.Y : p.Y > pane.Bounds.Bottom ? p.Y - pane.Bounds.Bottom : 0;
                    if (d < bestDistance) { bestDistance = d; best = pane; }
                }
                return best;
            }

            public double PixelToIndex(XYDiagramPaneBase pane, int x) => XMin + (x - pane.Bounds.Left) / (double)Math.Max(1, pane.Bounds.Width) * (XMax - XMin);

            public float IndexToPixel(XYDiagramPaneBase pane, double i) => (float)(pane.Bounds.Left + (i - XMin) / (XMax - XMin) * pane.Bounds.Width);

            public float CategoryWidth(XYDiagramPaneBase pane) => (float)(pane.Bounds.Width / (XMax - XMin));

            public IEnumerable<Series> SeriesIn(XYDiagramPaneBase pane)
            {
                foreach (Series s in Series)
                    if (((XYDiagramSeriesViewBase)s.View).Pane == pane) yield return s;
            }

            /// <summary>The Y axis a pane is read with: that of its first series, else the primary one.</summary>
            public AxisYBase MainAxisY(XYDiagramPaneBase pane)
            {
                foreach (Series s in SeriesIn(pane)) return ((XYDiagramSeriesViewBase)s.View).AxisY;
                return pane is XYDiagramDefaultPane ? diagram.AxisY : null;
            }

            /// <summary>The panes an axis is drawn in: those of the series that point at it.</summary>
            public List<XYDiagramPaneBase> PanesOf(AxisYBase axis)
            {
                var result = new List<XYDiagramPaneBase>();
                foreach (Series s in Series)
                {
                    var view = (XYDiagramSeriesViewBase)s.View;
                    if (view.AxisY == axis && !result.Contains(view.Pane)) result.Add(view.Pane);
                }
                if (result.Count == 0 && axis == diagram.AxisY) result.Add(diagram.DefaultPane);
                return result;
            }

            internal static int ValueCount(Series s) => s.View is CandleStickSeriesView ? 4 : s.View is RangeAreaSeriesView ? 2 : 1;

            /// <summary>Lowest and highest value of the visible series on an axis (in one pane, or all); null without data.</summary>
            public double[] DataRange(AxisYBase axis, XYDiagramPaneBase pane, bool visibleOnly = false)
            {
                double min = double.MaxValue, max = double.MinValue;
                foreach (Series s in Series)
                {
                    var view = (XYDiagramSeriesViewBase)s.View;
                    if (view.AxisY != axis || (pane != null && view.Pane != pane)) continue;
                    int count = ValueCount(s);
                    foreach (SeriesPoint p in s.Points)
                    {
                        if (visibleOnly)
                        {
                            double i = IndexOf(p.Argument, -1);
                            if (i < XMin || i > XMax) continue;
                        }
                        for (int k = 0; k < count && k < p.Values.Length; k++)
                        {
                            double v = p.Values[k];
                            if (double.IsNaN(v) || double.IsInfinity(v)) continue;
                            if (v < min) min = v;
                            if (v > max) max = v;
                        }
                    }
                }
                return min > max ? null : new[] { min, max };
            }

            public double[] YRange(XYDiagramPaneBase pane, AxisYBase axis)
            {
                var key = Tuple.Create(pane, axis);
                if (yRanges.TryGetValue(key, out double[] cached)) return cached;
                double[] data = DataRange(axis, pane, true) ?? DataRange(axis, null);
                double min = ToDouble(axis.VisualRange.SetMin ?? axis.WholeRange.SetMin, data?[0] ?? 0);
                double max = ToDouble(axis.VisualRange.SetMax ?? axis.WholeRange.SetMax, data?[1] ?? 1);
                if (max < min) { double t = min; min = max; max = t; }
                double pad = (max - min) * 0.05;
                if (pad == 0) pad = Math.Max(1, Math.Abs(min) * 0.01);
                var range = new[] { min - pad, max + pad };
                yRanges[key] = range;
                return range;
            }

            static double ToDouble(object value, double fallback)
            {
                if (value == null) return fallback;
                try { return Convert.ToDouble(value, CultureInfo.InvariantCulture); } catch (Exception) { return fallback; }
            }

            public float ValueToPixel(XYDiagramPaneBase pane, AxisYBase axis, double v)
            {
                double[] r = YRange(pane, axis);
                return (float)(pane.Bounds.Bottom - (v - r[0]) / (r[1] - r[0]) * pane.Bounds.Height);
            }

            public double PixelToValue(XYDiagramPaneBase pane, AxisYBase axis, int y)
            {
                double[] r = YRange(pane, axis);
                return r[0] + (pane.Bounds.Bottom - y) / (double)Math.Max(1, pane.Bounds.Height) * (r[1] - r[0]);
            }
        }
    }
}
