// Stand-in for DevExpress (XtraCharts): plain drawing of the chart. Each pane is a white box with
// its strips, series (lines, points, bars, range areas, candles as simple bars), constant lines
// and Y labels; the X labels go under the bottom pane; annotations and legends are plain boxes.
// What is drawn is remembered for CalcHitInfo.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace DevExpress.XtraCharts
{
    public partial class ChartControl
    {
        internal class Hit
        {
            public object Target;
            public SeriesPoint Point;
            public RectangleF Box;
            public PointF[] Line;

            public bool Contains(Point p)
            {
                if (Line == null) return Box.Contains(p);
                for (int i = 1; i < Line.Length; i++)
                    if (Distance(p, Line[i - 1], Line[i]) <= 4) return true;
                return false;
            }

            static double Distance(Point p, PointF a, PointF b)
            {
                double dx = b.X - a.X, dy = b.Y - a.Y, len = dx * dx + dy * dy;
                double t = len == 0 ? 0 : Math.Max(0, Math.Min(1, ((p.X - a.X) * dx + (p.Y - a.Y) * dy) / len));
                double x = a.X + t * dx - p.X, y = a.Y + t * dy - p.Y;
                return Math.Sqrt(x * x + y * y);
            }
        }

        readonly List<Hit> hits = new List<Hit>();

        /// <summary>
        /// A series with no color of its own takes one of these six colors by its index in Series,
        /// repeating after six; DevExpress takes such colors from the chart's palette instead.
        /// </summary>
        static readonly Color[] Palette = { Color.SteelBlue, Color.IndianRed, Color.SeaGreen, Color.DarkOrange, Color.MediumPurple, Color.Teal };

        Color ColorOf(Series s, Color color) => color.IsEmpty ? Palette[Math.Max(0, Series.IndexOf(s)) % Palette.Length] : color;

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Graphics g = e.Graphics;
            hits.Clear();
            Layout layout = GetLayout();
            if (!(diagram is XYDiagram2D xy) || layout.Panes.Count == 0) return;
            Font font = Font;
            if (layout.Panes[0].Bounds.Height < 20)
            {
                g.DrawString(SmallChartText.Text, SmallChartText.Font ?? font, Brushes.Gray, 4, 4);
                return;
            }
            foreach (XYDiagramPaneBase pane in layout.Panes)
            {
                g.FillRectangle(Brushes.White, pane.Bounds);
                g.SetClip(pane.Bounds);
                foreach (Strip strip in xy.AxisX.Strips.Items)
                {
                    float x1 = layout.IndexToPixel(pane, layout.IndexOf(strip.MinLimit.AxisValue, layout.XMin + 0.5) - 0.5);
                    float x2 = layout.IndexToPixel(pane, layout.IndexOf(strip.MaxLimit.AxisValue, layout.XMax - 0.5) + 0.5);
                    using (var brush = new SolidBrush(strip.Color)) g.FillRectangle(brush, Math.Min(x1, x2), pane.Bounds.Top, Math.Abs(x2 - x1), pane.Bounds.Height);
                }
                foreach (Series s in layout.SeriesIn(pane)) DrawSeries(g, layout, pane, s);
                g.ResetClip();
                g.DrawRectangle(Pens.Silver, pane.Bounds);
                DrawYLabels(g, layout, pane, font);
            }
            DrawConstantLines(g, layout, xy, font);
            DrawXLabels(g, layout, xy, font);
            foreach (Annotation a in AnnotationRepository.Items) DrawAnnotation(g, layout, a, font);
            var legends = new List<Legend> { Legend };
            legends.AddRange(Legends.Items);
            foreach (Legend legend in legends) DrawLegend(g, layout, legend, font);
        }

        void DrawSeries(Graphics g, Layout layout, XYDiagramPaneBase pane, Series s)
        {
            var view = (XYDiagramSeriesViewBase)s.View;
            AxisYBase axis = view.AxisY;
            if (axis == null) return;
            Color color = ColorOf(s, view.Color);
            float width = layout.CategoryWidth(pane);
            var line = new List<PointF>();
            var lower = new List<PointF>();
            bool gaps = !(view is LineSeriesView lv && lv.EmptyPointOptions.ProcessPoints == ProcessEmptyPointsMode.Interpolate);
            foreach (SeriesPoint p in s.Points)
            {
                double i = layout.IndexOf(p.Argument, double.NaN);
                if (double.IsNaN(i) || i < layout.XMin - 1 || i > layout.XMax + 1) continue;
                float x = layout.IndexToPixel(pane, i);
                double v = p.Values.Length > 0 ? p.Values[0] : double.NaN;
                if (view is BarSeriesView bar)
                {
                    if (double.IsNaN(v)) continue;
                    var options = new DrawOptions { Color = color };
                    CustomDrawSeriesPoint?.Invoke(this, new CustomDrawSeriesPointEventArgs(s, p, options));
                    float y = layout.ValueToPixel(pane, axis, v), y0 = layout.ValueToPixel(pane, axis, 0);
                    y0 = Math.Max(pane.Bounds.Top, Math.Min(pane.Bounds.Bottom, y0));
                    float w = (float)Math.Max(1, width * bar.BarWidth);
                    var box = new RectangleF(x - w / 2, Math.Min(y, y0), w, Math.Max(1, Math.Abs(y0 - y)));
                    using (var brush = new SolidBrush(options.Color.IsEmpty ? color : options.Color)) g.FillRectangle(brush, box);
                    hits.Add(new Hit { Target = s, Point = p, Box = box });
                }
                else if (view is CandleStickSeriesView candle && p.Values.Length >= 4 && !double.IsNaN(p.Values[1]) && !double.IsNaN(p.Values[2]))
                {
                    double low = p.Values[0], high = p.Values[1], open = p.Values[2], close = p.Values[3];
                    Color c = close >= open ? color : candle.ReductionOptions.Color;
                    float yh = layout.ValueToPixel(pane, axis, high), yl = layout.ValueToPixel(pane, axis, low);
                    float yo = layout.ValueToPixel(pane, axis, open), yc = layout.ValueToPixel(pane, axis, close);
                    float w = Math.Max(1, width * 0.6f);
                    var box = new RectangleF(x - w / 2, Math.Min(yo, yc), w, Math.Max(1, Math.Abs(yo - yc)));
                    using (var pen = new Pen(c, candle.LineThickness)) g.DrawLine(pen, x, yh, x, yl);
                    using (var brush = new SolidBrush(c)) g.FillRectangle(brush, box);
                    hits.Add(new Hit { Target = s, Point = p, Box = RectangleF.FromLTRB(box.Left, Math.Min(yh, yl), box.Right, Math.Max(yh, yl)) });
                }
                else if (view is PointSeriesView pv)
                {
                    if (double.IsNaN(v)) continue;
                    float y = layout.ValueToPixel(pane, axis, v), r = Math.Max(2, pv.PointMarkerOptions.Size / 2f);
                    var box = new RectangleF(x - r, y - r, 2 * r, 2 * r);
                    using (var brush = new SolidBrush(color))
                    {
                        if (pv.PointMarkerOptions.Kind == MarkerKind.Square) g.FillRectangle(brush, box);
                        else g.FillPolygon(brush, new[] { new PointF(x, y - r), new PointF(x + r, y), new PointF(x, y + r), new PointF(x - r, y) });
                    }
                    hits.Add(new Hit { Target = s, Point = p, Box = box });
                }
                else
                {
                    double v2 = view is RangeAreaSeriesView && p.Values.Length > 1 ? p.Values[1] : double.NaN;
                    if (double.IsNaN(v) || (view is RangeAreaSeriesView && double.IsNaN(v2)))
                    {
                        if (gaps) { Flush(g, s, view, color, line, lower); }
                        continue;
                    }
                    line.Add(new PointF(x, layout.ValueToPixel(pane, axis, v)));
                    if (view is RangeAreaSeriesView) lower.Add(new PointF(x, layout.ValueToPixel(pane, axis, v2)));
                    hits.Add(new Hit { Target = s, Point = p, Box = new RectangleF(x - 4, line[line.Count - 1].Y - 4, 8, 8) });
                }
            }
            Flush(g, s, view, color, line, lower);
        }

        void Flush(Graphics g, Series s, XYDiagramSeriesViewBase view, Color color, List<PointF> line, List<PointF> lower)
        {
            if (view is RangeAreaSeriesView area && line.Count > 0)
            {
                var polygon = new List<PointF>(line);
                lower.Reverse();
                polygon.AddRange(lower);
                using (var brush = new SolidBrush(Color.FromArgb(255 - area.Transparency, color)))
                    if (polygon.Count > 2) g.FillPolygon(brush, polygon.ToArray());
            }
            else if (line.Count > 1)
            {
                var style = (view as LineSeriesView)?.LineStyle;
                using (var pen = new Pen(color, style?.Thickness ?? 1))
                {
                    if (style != null && style.DashStyle > DashStyle.Solid) pen.DashStyle = (System.Drawing.Drawing2D.DashStyle)(style.DashStyle - 1);
                    g.DrawLines(pen, line.ToArray());
                }
                hits.Add(new Hit { Target = s, Line = line.ToArray() });
            }
            line.Clear();
            lower.Clear();
        }

        void DrawYLabels(Graphics g, Layout layout, XYDiagramPaneBase pane, Font font)
        {
            AxisYBase axis = layout.MainAxisY(pane);
            if (axis == null || axis.Visibility == Utils.DefaultBoolean.False) return;
            double[] r = layout.YRange(pane, axis);
            int ticks = Math.Max(2, pane.Bounds.Height / 40);
            for (int k = 0; k <= ticks; k++)
            {
                double v = r[0] + (r[1] - r[0]) * k / ticks;
                float y = layout.ValueToPixel(pane, axis, v);
                // These labels go to the right of each pane, spaced about every 40 pixels of pane
                // height; DevExpress draws the primary Y axis and its labels on the left by
                // default.
                g.DrawString(axis.Label.GetText(v), font, Brushes.DimGray, pane.Bounds.Right + 3, y - font.Height / 2f);
            }
            foreach (CustomAxisLabel label in axis.CustomLabels.Items)
            {
                if (!label.Visible || label.AxisValue == null) continue;
                float y = layout.ValueToPixel(pane, axis, Convert.ToDouble(label.AxisValue));
                Font f = label.Font ?? font;
                SizeF size = g.MeasureString(label.Name, f);
                using (var back = new SolidBrush(label.BackColor)) g.FillRectangle(back, pane.Bounds.Right + 1, y - size.Height / 2, size.Width, size.Height);
                using (var text = new SolidBrush(label.TextColor)) g.DrawString(label.Name, f, text, pane.Bounds.Right + 1, y - size.Height / 2);
            }
        }

        void DrawXLabels(Graphics g, Layout layout, XYDiagram2D xy, Font font)
        {
            XYDiagramPaneBase pane = layout.Panes[layout.Panes.Count - 1];
            if (xy.AxisX.Visibility == Utils.DefaultBoolean.False || layout.Categories.Count == 0) return;
            int first = Math.Max(0, (int)Math.Ceiling(layout.XMin)), last = Math.Min(layout.Categories.Count - 1, (int)Math.Floor(layout.XMax));
            int step = Math.Max(1, (int)Math.Ceiling(90 / Math.Max(0.1, layout.CategoryWidth(pane))));
            for (int i = first; i <= last; i += step)
            {
                var item = new AxisLabelItem { Axis = xy.AxisX, AxisValue = layout.Categories[i], Text = xy.AxisX.Label.GetText(layout.Categories[i]) };
                CustomDrawAxisLabel?.Invoke(this, new CustomDrawAxisLabelEventArgs(item));
                float x = layout.IndexToPixel(pane, i);
                SizeF size = g.MeasureString(item.Text, font);
                g.DrawString(item.Text, font, Brushes.DimGray, x - size.Width / 2, pane.Bounds.Bottom + 3);
            }
        }

        void DrawConstantLines(Graphics g, Layout layout, XYDiagram2D xy, Font font)
        {
            var axesY = new List<AxisYBase> { xy.AxisY };
            if (xy is XYDiagram d) axesY.AddRange(d.SecondaryAxesY.Items);
            var axesX = new List<AxisXBase> { xy.AxisX };
            if (xy is XYDiagram d2) axesX.AddRange(d2.SecondaryAxesX.Items);
            foreach (AxisXBase axis in axesX)
                foreach (ConstantLine line in axis.ConstantLines.Items)
                {
                    double i = layout.IndexOf(line.AxisValue, double.NaN);
                    if (!line.Visible || double.IsNaN(i)) continue;
                    foreach (XYDiagramPaneBase pane in layout.Panes)
                    {
                        float x = layout.IndexToPixel(pane, i);
                        if (x < pane.Bounds.Left || x > pane.Bounds.Right) continue;
                        DrawConstantLine(g, line, new PointF(x, pane.Bounds.Top), new PointF(x, pane.Bounds.Bottom), font);
                    }
                }
            foreach (AxisYBase axis in axesY)
                foreach (ConstantLine line in axis.ConstantLines.Items)
                {
                    if (!line.Visible || line.AxisValue == null) continue;
                    double v;
                    try { v = Convert.ToDouble(line.AxisValue); } catch (Exception) { continue; }
                    foreach (XYDiagramPaneBase pane in layout.PanesOf(axis))
                    {
                        float y = layout.ValueToPixel(pane, axis, v);
                        if (y < pane.Bounds.Top || y > pane.Bounds.Bottom) continue;
                        DrawConstantLine(g, line, new PointF(pane.Bounds.Left, y), new PointF(pane.Bounds.Right, y), font);
                    }
                }
        }

        void DrawConstantLine(Graphics g, ConstantLine line, PointF a, PointF b, Font font)
        {
            Color color = line.Color.IsEmpty ? Color.DarkGray : line.Color;
            using (var pen = new Pen(color, line.LineStyle.Thickness))
            {
                if (line.LineStyle.DashStyle > DashStyle.Solid) pen.DashStyle = (System.Drawing.Drawing2D.DashStyle)(line.LineStyle.DashStyle - 1);
                g.DrawLine(pen, a, b);
            }
            if (line.Title.Visible && !string.IsNullOrEmpty(line.Title.Text))
                using (var brush = new SolidBrush(line.Title.TextColor.IsEmpty ? color : line.Title.TextColor))
                    g.DrawString(line.Title.Text, line.Title.Font ?? font, brush, a.X + 2, a.Y + (line.Title.ShowBelowLine ? 1 : -(line.Title.Font ?? font).Height));
            hits.Add(new Hit { Target = line, Line = new[] { a, b } });
        }

        /// <summary>Where an anchor point lies on the chart, or null when it cannot be placed.</summary>
        PointF? AnchorPixel(Layout layout, AnnotationAnchorPoint anchor)
        {
            if (anchor is ChartAnchorPoint c) return new PointF(c.X, c.Y);
            if (anchor is PaneAnchorPoint pa)
            {
                XYDiagramPaneBase pane = pa.Pane ?? (diagram as XYDiagram2D)?.DefaultPane;
                AxisYBase axis = pa.AxisYCoordinate.Axis ?? (pane == null ? null : layout.MainAxisY(pane));
                if (pane == null || !layout.Panes.Contains(pane)) return null;
                double i = layout.IndexOf(pa.AxisXCoordinate.AxisValue, layout.XMin + 0.5);
                float y = pane.Bounds.Top;
                if (axis != null && pa.AxisYCoordinate.AxisValue != null)
                    try { y = layout.ValueToPixel(pane, axis, Convert.ToDouble(pa.AxisYCoordinate.AxisValue)); } catch (Exception) { }
                return new PointF(layout.IndexToPixel(pane, i), y);
            }
            if (anchor is SeriesPointAnchorPoint sp && sp.SeriesPoint?.Series?.View is XYDiagramSeriesViewBase view && view.Pane != null && view.AxisY != null && layout.Panes.Contains(view.Pane))
            {
                double i = layout.IndexOf(sp.SeriesPoint.Argument, double.NaN);
                if (double.IsNaN(i) || double.IsNaN(sp.SeriesPoint.NumericalValue)) return null;
                return new PointF(layout.IndexToPixel(view.Pane, i), layout.ValueToPixel(view.Pane, view.AxisY, sp.SeriesPoint.NumericalValue));
            }
            return null;
        }

        void DrawAnnotation(Graphics g, Layout layout, Annotation a, Font font)
        {
            if (!a.Visible) return;
            var text = a as TextAnnotation;
            Image image = (a as ImageAnnotation)?.Image.Image;
            Font f = text?.Font ?? font;
            SizeF size = text != null ? g.MeasureString(text.Text, f) : image?.Size ?? new Size(16, 16);
            size = new SizeF(size.Width + a.Padding.Left + a.Padding.Right + 4, size.Height + a.Padding.Top + a.Padding.Bottom + 2);
            PointF? anchor = AnchorPixel(layout, a.AnchorPoint);
            RectangleF box;
            if (a.ShapePosition is FreePosition free)
            {
                Rectangle target = free.DockTarget is XYDiagramPaneBase pane && layout.Panes.Contains(pane) ? pane.Bounds : ClientRectangle;
                bool right = free.DockCorner == DockCorner.RightTop || free.DockCorner == DockCorner.RightBottom;
                bool bottom = free.DockCorner == DockCorner.LeftBottom || free.DockCorner == DockCorner.RightBottom;
                float x = right ? target.Right - size.Width - free.OuterIndents.Right : target.Left + free.OuterIndents.Left;
                float y = bottom ? target.Bottom - size.Height - free.OuterIndents.Bottom : target.Top + free.OuterIndents.Top;
                box = new RectangleF(x, y, size.Width, size.Height);
            }
            else
            {
                if (anchor == null) return;
                var relative = a.ShapePosition as RelativePosition ?? new RelativePosition();
                double rad = relative.Angle * Math.PI / 180;
                float cx = anchor.Value.X + (float)(Math.Cos(rad) * relative.ConnectorLength) + a.ShapePosition.InnerIndents.Left - a.ShapePosition.InnerIndents.Right;
                float cy = anchor.Value.Y - (float)(Math.Sin(rad) * relative.ConnectorLength) + a.ShapePosition.InnerIndents.Top - a.ShapePosition.InnerIndents.Bottom;
                box = new RectangleF(cx - size.Width / 2, cy - size.Height / 2, size.Width, size.Height);
                if (a.ConnectorStyle != AnnotationConnectorStyle.None)
                    using (var pen = new Pen(Color.Gray)) g.DrawLine(pen, anchor.Value, new PointF(cx, cy));
            }
            using (var back = new SolidBrush(a.BackColor)) g.FillRectangle(back, box);
            if (a.Border.Visibility != Utils.DefaultBoolean.False)
                using (var pen = new Pen(a.Border.Color.IsEmpty ? Color.Gray : a.Border.Color, a.Border.Thickness)) g.DrawRectangle(pen, box.X, box.Y, box.Width, box.Height);
            if (text != null)
                using (var brush = new SolidBrush(text.TextColor)) g.DrawString(text.Text, f, brush, box.X + 2 + a.Padding.Left, box.Y + 1 + a.Padding.Top);
            else if (image != null) g.DrawImage(image, box.X + 2, box.Y + 1);
            a.Bounds = Rectangle.Round(box);
            hits.Add(new Hit { Target = a, Box = box });
        }

        void DrawLegend(Graphics g, Layout layout, Legend legend, Font font)
        {
            // A legend with no custom items is skipped entirely, and the series themselves are
            // never listed; in DevExpress the legend lists the series too.
            if (legend.Visibility == Utils.DefaultBoolean.False || legend.CustomItems.Count == 0) return;
            Rectangle target = legend.DockTarget is XYDiagramPaneBase pane && layout.Panes.Contains(pane) ? pane.Bounds : ClientRectangle;
            // Items always start at the top-left of the dock target, so AlignmentHorizontal and
            // AlignmentVertical are ignored here, unlike DevExpress, which places the legend by
            // them.
            float x = target.Left + 4 + legend.Padding.Left, y = target.Top + 2 + legend.Padding.Top;
            foreach (CustomLegendItem item in legend.CustomItems.Items)
            {
                Font f = item.Font ?? legend.Font ?? font;
                SizeF size = g.MeasureString(item.Text, f);
                float marker = item.MarkerVisible ? item.MarkerSize.Width + 3 : 0;
                var box = new RectangleF(x, y, marker + size.Width, Math.Max(size.Height, item.MarkerSize.Height));
                if (!legend.BackColor.IsEmpty) using (var back = new SolidBrush(legend.BackColor)) g.FillRectangle(back, box);
                if (item.MarkerVisible) using (var brush = new SolidBrush(item.MarkerColor)) g.FillRectangle(brush, x, y + (box.Height - item.MarkerSize.Height) / 2, item.MarkerSize.Width, item.MarkerSize.Height);
                using (var brush = new SolidBrush(item.TextColor)) g.DrawString(item.Text, f, brush, x + marker, y);
                item.Bounds = Rectangle.Round(box);
                hits.Add(new Hit { Target = item, Box = box });
                if (legend.Direction == LegendDirection.LeftToRight) x += box.Width + 8;
                else y += box.Height + 2;
            }
        }
    }
}
