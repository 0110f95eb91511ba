// Stand-in for DevExpress (XtraCharts): annotations, their anchor points and shape positions, and
// legends with custom items. The chart keeps them in its AnnotationRepository (a pane's
// Annotations are the pane's share of it) and draws them as plain boxes.
using System.Drawing;
using DevExpress.Utils;

namespace DevExpress.XtraCharts
{
    public abstract class AnnotationAnchorPoint : ChartElement { }

    public class ChartAnchorPoint : AnnotationAnchorPoint
    {
        public ChartAnchorPoint() { }
        public ChartAnchorPoint(int x, int y) { X = x; Y = y; }
        public int X { get; set; }
        public int Y { get; set; }
    }

    public class AxisXCoordinate : ChartElement
    {
        public object AxisValue { get; set; }
        public AxisXBase Axis { get; set; }
    }

    public class AxisYCoordinate : ChartElement
    {
        public object AxisValue { get; set; }
        public AxisYBase Axis { get; set; }
    }

    public class PaneAnchorPoint : AnnotationAnchorPoint
    {
        public XYDiagramPaneBase Pane { get; set; }
        public AxisXCoordinate AxisXCoordinate { get; } = new AxisXCoordinate();
        public AxisYCoordinate AxisYCoordinate { get; } = new AxisYCoordinate();
    }

    public class SeriesPointAnchorPoint : AnnotationAnchorPoint
    {
        public SeriesPointAnchorPoint() { }
        public SeriesPointAnchorPoint(SeriesPoint point) { SeriesPoint = point; }
        public SeriesPoint SeriesPoint { get; set; }
    }

    public abstract class AnnotationShapePosition : ChartElement
    {
        public DockCorner DockCorner { get; set; } = DockCorner.LeftTop;
        public RectangleIndents InnerIndents { get; } = new RectangleIndents();
    }

    /// <summary>The box sits at Angle (degrees, counter-clockwise from the right) and ConnectorLength pixels from its anchor.</summary>
    public class RelativePosition : AnnotationShapePosition
    {
        public RelativePosition() { }
        public RelativePosition(double angle, double connectorLength) { Angle = angle; ConnectorLength = connectorLength; }
        public double Angle { get; set; } = 45;
        public double ConnectorLength { get; set; } = 30;
    }

    /// <summary>The box is docked in a corner of its target (a pane, or the chart), moved in by OuterIndents.</summary>
    public class FreePosition : AnnotationShapePosition
    {
        public ChartElement DockTarget { get; set; }
        public RectangleIndents OuterIndents { get; } = new RectangleIndents();
    }

    public abstract class Annotation : ChartElement
    {
        AnnotationAnchorPoint anchorPoint = new ChartAnchorPoint(0, 0);
        internal AnnotationCollection Pane;
        internal Rectangle Bounds;

        public string Name { get; set; } = "";
        public AnnotationAnchorPoint AnchorPoint { get => anchorPoint; set => anchorPoint = value ?? new ChartAnchorPoint(0, 0); }
        public AnnotationShapePosition ShapePosition { get; set; } = new RelativePosition();
        public bool Visible { get; set; } = true;
        public bool RuntimeMoving { get; set; }
        public bool RuntimeEditing { get; set; }
        public bool LabelMode { get; set; }
        public Color BackColor { get; set; } = Color.White;
        public RectangularBorder Border { get; } = new RectangularBorder();
        public RectanglePadding Padding { get; } = new RectanglePadding();
        public AnnotationConnectorStyle ConnectorStyle { get; set; } = AnnotationConnectorStyle.Line;
        public ShapeKind ShapeKind { get; set; } = ShapeKind.Rectangle;
        public int ZOrder { get; set; }
        public DefaultBoolean EnableAntialiasing { get; set; }
    }

    public class TextAnnotation : Annotation
    {
        public TextAnnotation() { }
        public TextAnnotation(string name) { Name = name; }
        public TextAnnotation(string name, string text) { Name = name; Text = text; }
        public string Text { get; set; } = "";
        public Color TextColor { get; set; } = Color.Black;
        public Font Font { get; set; }
    }

    public class ChartImage : ChartElement
    {
        public System.Drawing.Image Image { get; set; }
    }

    public class ImageAnnotation : Annotation
    {
        public ChartImage Image { get; } = new ChartImage();
        public ChartImageSizeMode SizeMode { get; set; }
    }

    /// <summary>All annotations of a chart.</summary>
    public class AnnotationRepository : ChartCollection<Annotation, Annotation>
    {
        internal AnnotationRepository(ChartControl chart)
        {
            Removed = a => { a.Pane?.Own.Remove(a); a.Pane = null; };
            Changed = chart.Changed;
        }
    }

    /// <summary>The annotations docked in one pane; adding here adds to the chart's repository too.</summary>
    public class AnnotationCollection : System.Collections.Generic.IEnumerable<Annotation>
    {
        readonly XYDiagramPaneBase pane;
        internal readonly System.Collections.Generic.List<Annotation> Own = new System.Collections.Generic.List<Annotation>();

        internal AnnotationCollection(XYDiagramPaneBase pane) { this.pane = pane; }

        AnnotationRepository Repository => pane.Diagram?.Chart?.AnnotationRepository;

        public int Count => Own.Count;

        public void Add(Annotation annotation)
        {
            Own.Add(annotation);
            annotation.Pane = this;
            if (annotation.AnchorPoint is ChartAnchorPoint) annotation.AnchorPoint = new PaneAnchorPoint { Pane = pane };
            if (Repository != null && !Repository.Contains(annotation)) Repository.Add(annotation);
        }

        public TextAnnotation AddTextAnnotation() { var a = new TextAnnotation(); Add(a); return a; }
        public TextAnnotation AddTextAnnotation(string name) { var a = new TextAnnotation(name); Add(a); return a; }
        public ImageAnnotation AddImageAnnotation() { var a = new ImageAnnotation(); Add(a); return a; }

        public void Remove(Annotation annotation)
        {
            Own.Remove(annotation);
            annotation.Pane = null;
            Repository?.Remove(annotation);
        }

        public System.Collections.Generic.IEnumerator<Annotation> GetEnumerator() => Own.GetEnumerator();
        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() => GetEnumerator();
    }

    public class CustomLegendItem : ChartElement
    {
        internal Rectangle Bounds;

        public CustomLegendItem() { }
        public CustomLegendItem(string name, string text) { Name = name; Text = text; }
        public string Name { get; set; } = "";
        public string Text { get; set; } = "";
        public Font Font { get; set; }
        public Size MarkerSize { get; set; } = new Size(10, 10);
        public bool MarkerVisible { get; set; } = true;
        public Color TextColor { get; set; } = Color.Black;
        public Color MarkerColor { get; set; } = Color.Gray;
    }

    public class CustomLegendItemCollection : ChartCollection<CustomLegendItem, CustomLegendItem> { }

    public class Legend : ChartElement
    {
        public Legend() { CustomItems.Changed = () => Chart?.Changed(); }
        internal ChartControl Chart;

        public string Name { get; set; } = "";
        public CustomLegendItemCollection CustomItems { get; } = new CustomLegendItemCollection();
        public ChartElement DockTarget { get; set; }
        public RectanglePadding Padding { get; } = new RectanglePadding();
        public DefaultBoolean Visibility { get; set; } = DefaultBoolean.Default;
        /// <summary>
        /// Right puts the legend inside the diagram's right edge; DevExpress defaults to
        /// RightOutside.
        /// </summary>
        public LegendAlignmentHorizontal AlignmentHorizontal { get; set; } = LegendAlignmentHorizontal.Right;
        public LegendAlignmentVertical AlignmentVertical { get; set; } = LegendAlignmentVertical.Top;
        public LegendDirection Direction { get; set; }
        public Color BackColor { get; set; } = Color.Empty;
        public RectangularBorder Border { get; } = new RectangularBorder();
        public DefaultBoolean EnableAntialiasing { get; set; }
        public Font Font { get; set; }
    }

    public class LegendCollection : ChartCollection<Legend, Legend> { }
}
