// Stand-in for DevExpress (XtraCharts): the chart control on a plain WinForms Control. It keeps
// its series, diagram, annotations and legends, maps between pixels and axis values from the
// visual ranges and its size (PointToDiagram, CalcHitInfo), raises the events the project wires,
// lets constant lines and annotations with RuntimeMoving be dragged, scrolls and zooms the X axis,
// and draws each series plainly (see ChartControl.Drawing.cs).
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;

namespace DevExpress.XtraCharts
{
    public class ChartZoomEventArgs : EventArgs
    {
        public ChartZoomEventArgs(RangeInfo oldXRange, RangeInfo newXRange) { OldXRange = oldXRange; NewXRange = newXRange; }
        public RangeInfo OldXRange { get; }
        public RangeInfo NewXRange { get; }
    }

    public class RangeInfo
    {
        public RangeInfo(object minValue, object maxValue) { MinValue = minValue; MaxValue = maxValue; }
        public object MinValue { get; }
        public object MaxValue { get; }
    }

    public class ConstantLineMovedEventArgs : EventArgs
    {
        public ConstantLineMovedEventArgs(ConstantLine line, object oldValue) { ConstantLine = line; OldValue = oldValue; }
        public ConstantLine ConstantLine { get; }
        public object OldValue { get; }
        public object NewValue => ConstantLine.AxisValue;
    }

    public class AxisRangeChangedEventArgs : EventArgs
    {
        public AxisRangeChangedEventArgs(AxisBase axis) { Axis = axis; }
        public AxisBase Axis { get; }
    }

    public class CustomDrawSeriesPointEventArgs : EventArgs
    {
        public CustomDrawSeriesPointEventArgs(Series series, SeriesPoint point, DrawOptions options) { Series = series; SeriesPoint = point; SeriesDrawOptions = options; }
        public Series Series { get; }
        public SeriesPoint SeriesPoint { get; }
        public DrawOptions SeriesDrawOptions { get; }
    }

    public class AxisLabelItem
    {
        public AxisBase Axis { get; internal set; }
        public object AxisValue { get; internal set; }
        public string Text { get; set; }
    }

    public class CustomDrawAxisLabelEventArgs : EventArgs
    {
        public CustomDrawAxisLabelEventArgs(AxisLabelItem item) { Item = item; }
        public AxisLabelItem Item { get; }
    }

    public class QueryCursorEventArgs : EventArgs
    {
        public QueryCursorEventArgs(CursorType cursorType, Cursor cursor) { CursorType = cursorType; Cursor = cursor; }
        public CursorType CursorType { get; }
        public Cursor Cursor { get; set; }
    }

    public class HotTrackEventArgs : EventArgs
    {
        public HotTrackEventArgs(object obj, ChartHitInfo hitInfo) { Object = obj; HitInfo = hitInfo; }
        public object Object { get; }
        public ChartHitInfo HitInfo { get; }
        /// <summary>
        /// Nothing here reads Cancel, unlike DevExpress, where setting it stops the object from
        /// being hot-tracked.
        /// </summary>
        public bool Cancel { get; set; }
    }

    /// <summary>What lies under a point of the chart.</summary>
    public class ChartHitInfo
    {
        public bool InChart { get; internal set; }
        public bool InDiagram { get; internal set; }
        public bool InNonDefaultPane { get; internal set; }
        public bool InSeries => Series != null;
        public bool InSeriesPoint => SeriesPoint != null;
        public bool InAnnotation => Annotation != null;
        public bool InConstantLine => ConstantLine != null;
        public bool InCustomLegendItem => CustomLegendItem != null;
        public Series Series { get; internal set; }
        public SeriesPoint SeriesPoint { get; internal set; }
        public Annotation Annotation { get; internal set; }
        public ConstantLine ConstantLine { get; internal set; }
        public CustomLegendItem CustomLegendItem { get; internal set; }
        public XYDiagramPaneBase Pane { get; internal set; }
    }

    public partial class ChartControl : Control, ISupportInitialize
    {
        Diagram diagram;
        int version;
        bool invalidatePosted;

        public ChartControl()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.Selectable, true);
            BackColor = Color.White;
            AnnotationRepository = new AnnotationRepository(this);
            Series.Added = s => { s.Chart = this; s.MarkStale(); };
            Series.Removed = s => s.Chart = null;
            Series.Changed = Changed;
            Legends.Added = l => l.Chart = this;
            Legends.Changed = Changed;
            Legend.Chart = this;
            Diagram = new XYDiagram();
        }

        public SeriesCollection Series { get; } = new SeriesCollection();
        public Series[] SeriesSerializable
        {
            get => Series.Items.ToArray();
            set { Series.Clear(); Series.AddRange(value); }
        }
        public Series SeriesTemplate { get; } = new Series();
        public AnnotationRepository AnnotationRepository { get; }
        public Legend Legend { get; } = new Legend();
        public LegendCollection Legends { get; } = new LegendCollection();
        public CrosshairOptions CrosshairOptions { get; } = new CrosshairOptions();
        public DefaultBoolean CrosshairEnabled { get; set; }
        public DefaultBoolean ToolTipEnabled { get; set; }
        public ToolTipController ToolTipController { get; set; }
        /// <summary>
        /// CalcHitInfo never reads this flag and reports series and points either way, unlike
        /// DevExpress, which hit-tests series points only when RuntimeHitTesting is true.
        /// </summary>
        public bool RuntimeHitTesting { get; set; }
        public bool AutoLayout { get; set; } = true;
        public SmallChartText SmallChartText { get; } = new SmallChartText();
        public new RectanglePadding Padding { get; } = new RectanglePadding();

        public Diagram Diagram
        {
            get => diagram;
            set
            {
                diagram = value;
                if (diagram != null) diagram.Chart = this;
                Changed();
            }
        }

        public event ChartZoomEventHandler Zoom;
        public event ConstantLineMovedEventHandler ConstantLineMoved;
        public event EventHandler<AxisRangeChangedEventArgs> AxisVisualRangeChanged;
        public event CustomDrawSeriesPointEventHandler CustomDrawSeriesPoint;
        public event CustomDrawAxisLabelEventHandler CustomDrawAxisLabel;
        public event QueryCursorEventHandler QueryCursor;
        public event HotTrackEventHandler ObjectHotTracked;

        /// <summary>
        /// BeginInit does nothing in this stub, so each change made before EndInit still calls
        /// Changed at once, unlike DevExpress, which holds updates until EndInit.
        /// </summary>
        public void BeginInit() { }
        public void EndInit() { Changed(); }

        /// <summary>Rereads the points of the series bound to a data source or adapter.</summary>
        public void RefreshData()
        {
            foreach (Series s in Series.Items) s.MarkStale();
            Changed();
        }

        internal void RaiseAxisVisualRangeChanged(AxisBase axis) => AxisVisualRangeChanged?.Invoke(this, new AxisRangeChangedEventArgs(axis));

        /// <summary>Something the chart shows changed: forget cached layout and redraw (from any thread).</summary>
        internal void Changed()
        {
            version++;
            if (!IsHandleCreated || invalidatePosted) return;
            if (InvokeRequired)
            {
                invalidatePosted = true;
                try { BeginInvoke(new Action(() => { invalidatePosted = false; Invalidate(); })); }
                catch (InvalidOperationException) { invalidatePosted = false; }
            }
            else Invalidate();
        }

        public ChartHitInfo CalcHitInfo(int x, int y) => CalcHitInfo(new Point(x, y));

        public ChartHitInfo CalcHitInfo(Point p, bool useHitTestFlags) => CalcHitInfo(p);

        public ChartHitInfo CalcHitInfo(Point p)
        {
            var info = new ChartHitInfo { InChart = ClientRectangle.Contains(p) };
            Layout layout = GetLayout();
            XYDiagramPaneBase under = layout.PaneUnder(p);
            if (under != null)
            {
                info.InDiagram = true;
                info.Pane = under;
                info.InNonDefaultPane = !(under is XYDiagramDefaultPane);
            }
            for (int i = hits.Count - 1; i >= 0; i--)
            {
                Hit hit = hits[i];
                if (!hit.Contains(p)) continue;
                if (hit.Target is Annotation a) { if (info.Annotation == null) info.Annotation = a; }
                else if (hit.Target is CustomLegendItem item) { if (info.CustomLegendItem == null) info.CustomLegendItem = item; }
                else if (hit.Target is ConstantLine line) { if (info.ConstantLine == null) info.ConstantLine = line; }
                else if (hit.Target is Series s && info.Series == null) { info.Series = s; info.SeriesPoint = hit.Point; }
            }
            return info;
        }

        /// <summary>The argument and value under a point, in the pane it falls in (empty outside the panes).</summary>
        internal DiagramCoordinates PointToDiagram(Point p)
        {
            var result = new DiagramCoordinates();
            Layout layout = GetLayout();
            XYDiagramPaneBase pane = layout.PaneUnder(p);
            if (pane == null) return result;
            result.Pane = pane;
            result.AxisX = (diagram as XYDiagram2D)?.AxisX;
            double index = layout.PixelToIndex(pane, p.X);
            result.NumericalArgument = index;
            int i = (int)Math.Round(index);
            result.QualitativeArgument = i >= 0 && i < layout.Categories.Count ? layout.Categories[i] : "";
            AxisYBase axisY = layout.MainAxisY(pane);
            result.AxisY = axisY;
            if (axisY != null) result.NumericalValue = layout.PixelToValue(pane, axisY, p.Y);
            return result;
        }

        /// <summary>An unset bound of a range: the first or last argument (X) or the lowest or highest value (Y) on the axis.</summary>
        internal object AutoBound(AxisBase axis, bool max)
        {
            Layout layout = GetLayout();
            if (axis.IsX)
                return layout.Categories.Count == 0 ? "" : layout.Categories[max ? layout.Categories.Count - 1 : 0];
            double[] range = layout.DataRange(axis as AxisYBase, null);
            return range == null ? 0.0 : (max ? range[1] : range[0]);
        }

        // ---- mouse: dragging constant lines and annotations, scrolling and zooming the X axis ----

        object dragged;
        object dragOldValue;
        Point dragStart;
        double dragMin, dragMax;

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            if (e.Button != MouseButtons.Left) return;
            ChartHitInfo hit = CalcHitInfo(e.Location);
            dragStart = e.Location;
            if (hit.InAnnotation && hit.Annotation.RuntimeMoving) dragged = hit.Annotation;
            else if (hit.InConstantLine && hit.ConstantLine.RuntimeMoving) { dragged = hit.ConstantLine; dragOldValue = hit.ConstantLine.AxisValue; }
            else if (hit.InDiagram && !hit.InSeries && diagram is XYDiagram xy && xy.EnableAxisXScrolling && hit.Pane.EnableAxisXScrolling != DefaultBoolean.False)
            {
                Layout layout = GetLayout();
                dragged = xy.AxisX;
                dragMin = layout.XMin;
                dragMax = layout.XMax;
            }
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            if (dragged == null)
            {
                if (QueryCursor == null && ObjectHotTracked == null) return;
                ChartHitInfo hit = CalcHitInfo(e.Location);
                object target = (object)hit.Annotation ?? (object)hit.CustomLegendItem ?? (object)hit.ConstantLine ?? hit.Series;
                if (target != null) ObjectHotTracked?.Invoke(this, new HotTrackEventArgs(target, hit));
                bool hand = target != null || (hit.InDiagram && diagram is XYDiagram xy && xy.EnableAxisXScrolling);
                var args = new QueryCursorEventArgs(hand ? CursorType.Hand : CursorType.Default, hand ? Cursors.Hand : Cursors.Default);
                QueryCursor?.Invoke(this, args);
                if (args.Cursor != null) Cursor = args.Cursor;
                return;
            }
            Layout layout = GetLayout();
            if (dragged is ConstantLine line)
            {
                XYDiagramPaneBase pane = layout.PaneAt(e.Location);
                if (pane == null) return;
                if (line.Axis != null && line.Axis.IsX)
                {
                    int i = (int)Math.Round(layout.PixelToIndex(pane, e.X));
                    if (i >= 0 && i < layout.Categories.Count) line.AxisValue = layout.Categories[i];
                }
                else if (line.Axis is AxisYBase axisY) line.AxisValue = layout.PixelToValue(pane, axisY, e.Y);
            }
            else if (dragged is Annotation annotation)
            {
                MoveAnnotation(annotation, e.X - dragStart.X, e.Y - dragStart.Y);
                dragStart = e.Location;
            }
            else if (dragged is AxisX axisX && layout.Panes.Count > 0)
            {
                double perPixel = (dragMax - dragMin) / Math.Max(1, layout.Panes[0].Bounds.Width);
                double shift = Math.Round((dragStart.X - e.X) * perPixel);
                SetXRange(layout, dragMin + shift, dragMax + shift, false);
            }
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            if (dragged is ConstantLine line && !Equals(line.AxisValue, dragOldValue))
                ConstantLineMoved?.Invoke(this, new ConstantLineMovedEventArgs(line, dragOldValue));
            dragged = null;
        }

        protected override void OnMouseWheel(MouseEventArgs e)
        {
            base.OnMouseWheel(e);
            if (!(diagram is XYDiagram xy) || !xy.EnableAxisXZooming) return;
            Layout layout = GetLayout();
            XYDiagramPaneBase pane = layout.PaneAt(e.Location);
            if (pane == null || layout.Categories.Count == 0) return;
            double center = layout.PixelToIndex(pane, e.X);
            double factor = e.Delta > 0 ? 0.8 : 1.25;
            SetXRange(layout, center - (center - layout.XMin) * factor, center + (layout.XMax - center) * factor, true);
        }

        /// <summary>Shows the arguments from index min to max on the X axis (raising Zoom when zooming).</summary>
        void SetXRange(Layout layout, double min, double max, bool zoom)
        {
            int last = layout.Categories.Count - 1;
            int from = Math.Max(0, Math.Min(last, (int)Math.Ceiling(min)));
            int to = Math.Max(from, Math.Min(last, (int)Math.Floor(max)));
            if (last < 0) return;
            AxisX axisX = ((XYDiagram2D)diagram).AxisX;
            var oldRange = new RangeInfo(axisX.VisualRange.MinValue, axisX.VisualRange.MaxValue);
            axisX.VisualRange.SetMinMaxValues(layout.Categories[from], layout.Categories[to]);
            if (zoom) Zoom?.Invoke(this, new ChartZoomEventArgs(oldRange, new RangeInfo(layout.Categories[from], layout.Categories[to])));
        }

        void MoveAnnotation(Annotation annotation, int dx, int dy)
        {
            if (annotation.ShapePosition is RelativePosition relative)
            {
                double rad = relative.Angle * Math.PI / 180;
                double x = Math.Cos(rad) * relative.ConnectorLength + dx;
                double y = -Math.Sin(rad) * relative.ConnectorLength + dy;
                relative.ConnectorLength = Math.Sqrt(x * x + y * y);
                relative.Angle = Math.Atan2(-y, x) * 180 / Math.PI;
            }
            else if (annotation.ShapePosition is FreePosition free)
            {
                free.OuterIndents.Left += dx;
                free.OuterIndents.Right -= dx;
                free.OuterIndents.Top += dy;
                free.OuterIndents.Bottom -= dy;
            }
            else if (annotation.AnchorPoint is ChartAnchorPoint anchor)
            {
                anchor.X += dx;
                anchor.Y += dy;
            }
            Changed();
        }
    }
}
