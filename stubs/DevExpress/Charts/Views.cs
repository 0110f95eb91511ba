// Stand-in for DevExpress (XtraCharts): series views. A view keeps its drawing settings and the
// pane and axes its series is drawn against; a view that names a secondary axis (AxisYName) or
// sets none answers with that axis or the diagram's primary one, and its pane defaults to the
// diagram's default pane.
using System.ComponentModel;
using System.Drawing;
using DevExpress.Utils;

namespace DevExpress.XtraCharts
{
    public class SeriesViewBase : ChartElement, ISupportInitialize
    {
        internal Series Owner;
        public Color Color { get; set; } = Color.Empty;
        public void BeginInit() { }
        public void EndInit() { }
    }

    public class XYDiagramSeriesViewBase : SeriesViewBase
    {
        XYDiagramPaneBase pane;
        AxisYBase axisY;
        AxisXBase axisX;

        XYDiagram Diagram => Owner?.Chart?.Diagram as XYDiagram;

        public string AxisYName { get; set; } = "";
        public EmptyPointOptions EmptyPointOptions { get; } = new EmptyPointOptions();

        public XYDiagramPaneBase Pane
        {
            get => pane ?? Diagram?.DefaultPane;
            set { pane = value; Owner?.Chart?.Changed(); }
        }

        public AxisYBase AxisY
        {
            get
            {
                if (axisY != null) return axisY;
                XYDiagram diagram = Diagram;
                if (diagram == null) return null;
                if (!string.IsNullOrEmpty(AxisYName) && diagram.SecondaryAxesY[AxisYName] != null) return diagram.SecondaryAxesY[AxisYName];
                return diagram.AxisY;
            }
            set { axisY = value; Owner?.Chart?.Changed(); }
        }

        /// <summary>The view's Y axis as well (the stand-in draws each view against one Y axis).</summary>
        public AxisYBase AxisY2 => AxisY;

        public AxisXBase AxisX
        {
            get => axisX ?? Diagram?.AxisX;
            set { axisX = value; Owner?.Chart?.Changed(); }
        }
    }

    public class PointSeriesViewBase : XYDiagramSeriesViewBase { }

    public class PointSeriesView : PointSeriesViewBase
    {
        public SimpleMarker PointMarkerOptions { get; } = new SimpleMarker();
    }

    public class LineSeriesView : PointSeriesViewBase
    {
        public LineStyle LineStyle { get; } = new LineStyle();
        public Marker LineMarkerOptions { get; } = new Marker();
        public DefaultBoolean MarkerVisibility { get; set; } = DefaultBoolean.Default;
    }

    public class SplineSeriesView : LineSeriesView { }

    public class BarSeriesView : XYDiagramSeriesViewBase
    {
        public double BarWidth { get; set; } = 0.6;
        public FillStyle2D FillStyle { get; } = new FillStyle2D();
        public RectangularBorder Border { get; } = new RectangularBorder();
        public byte Transparency { get; set; }
    }

    public class SideBySideBarSeriesView : BarSeriesView { }

    public class StackedBarSeriesView : BarSeriesView { }

    public class FinancialSeriesViewBase : XYDiagramSeriesViewBase
    {
        public double LevelLineLength { get; set; } = 0.25;
        public int LineThickness { get; set; } = 1;
        public ReductionStockOptions ReductionOptions { get; } = new ReductionStockOptions();
    }

    public class CandleStickSeriesView : FinancialSeriesViewBase { }

    public class AreaSeriesView : XYDiagramSeriesViewBase
    {
        public FillStyle2D FillStyle { get; } = new FillStyle2D();
        public byte Transparency { get; set; } = 135;
    }

    public class RangeAreaSeriesView : AreaSeriesView { }
}
