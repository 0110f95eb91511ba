// Stand-in for DevExpress (XtraCharts): the XY diagram, its panes, axes, ranges, constant lines
// and strips. Ranges keep the min/max they are given (an unset bound answers with the bound of
// the data) and setting a visual range raises the chart's AxisVisualRangeChanged.
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using DevExpress.Charts.Native;
using DevExpress.Utils;

namespace DevExpress.XtraCharts
{
    public class Diagram : ChartElement
    {
        internal ChartControl Chart;
    }

    public class XYDiagram2D : Diagram
    {
        public XYDiagram2D()
        {
            DefaultPane = new XYDiagramDefaultPane { Diagram = this };
            Panes.Added = p => p.Diagram = this;
            Panes.Changed = () => Chart?.Changed();
            AxisX = new AxisX { Diagram = this, IsX = true };
            AxisY = new AxisY { Diagram = this };
        }

        public XYDiagramDefaultPane DefaultPane { get; }
        public XYDiagramPaneCollection Panes { get; } = new XYDiagramPaneCollection();
        public XYDiagramPaneLayout PaneLayout { get; } = new XYDiagramPaneLayout();
        public AxisX AxisX { get; }
        public AxisY AxisY { get; }

        /// <summary>The pane, argument and value under a point of the chart control.</summary>
        public DiagramCoordinates PointToDiagram(Point p) => Chart?.PointToDiagram(p) ?? new DiagramCoordinates();
    }

    public class XYDiagram : XYDiagram2D, ISupportInitialize
    {
        public XYDiagram()
        {
            SecondaryAxesY.Added = a => { a.Diagram = this; };
            SecondaryAxesX.Added = a => { a.Diagram = this; a.IsX = true; };
            SecondaryAxesY.Changed = SecondaryAxesX.Changed = () => Chart?.Changed();
        }

        public SecondaryAxisYCollection SecondaryAxesY { get; } = new SecondaryAxisYCollection();
        public SecondaryAxisXCollection SecondaryAxesX { get; } = new SecondaryAxisXCollection();
        public bool EnableAxisXScrolling { get; set; }
        public bool EnableAxisXZooming { get; set; }
        public int LabelsResolveOverlappingMinIndent { get; set; }
        public int PaneDistance { get; set; } = 10;
        public bool RuntimePaneResize { get; set; }

        /// <summary>
        /// BeginInit and EndInit do nothing in this stub, unlike DevExpress, which suspends diagram
        /// updates between them.
        /// </summary>
        public void BeginInit() { }
        public void EndInit() { }
    }

    public class XYDiagramPaneBase : ChartElement
    {
        internal XYDiagram2D Diagram;
        internal Rectangle Bounds;

        public XYDiagramPaneBase() { Annotations = new AnnotationCollection(this); }

        public string Name { get; set; } = "";
        public ScrollBarOptions ScrollBarOptions { get; } = new ScrollBarOptions();
        public GridLayoutOptions LayoutOptions { get; } = new GridLayoutOptions();
        public AnnotationCollection Annotations { get; }
        public DefaultBoolean EnableAxisXScrolling { get; set; } = DefaultBoolean.Default;
    }

    public class XYDiagramPane : XYDiagramPaneBase
    {
        public XYDiagramPane() { }
        public XYDiagramPane(string name) { Name = name; }
        public PaneTitle Title { get; } = new PaneTitle();
    }

    /// <summary>The diagram's first pane (the code treats it as an XYDiagramPane too).</summary>
    public class XYDiagramDefaultPane : XYDiagramPane { }

    public class XYDiagramPaneCollection : ChartCollection<XYDiagramPane, XYDiagramPane>
    {
        public void Remove(XYDiagramPaneBase pane) { if (pane is XYDiagramPane p) base.Remove(p); }
    }

    public class LayoutDefinitionCollection : ChartCollection<LayoutDefinition, LayoutDefinition> { }

    public class XYDiagramPaneLayout : ChartElement
    {
        public LayoutDefinitionCollection RowDefinitions { get; } = new LayoutDefinitionCollection();
        public PaneAutoLayoutMode AutoLayoutMode { get; set; }
    }

    public class RangeBase : ChartElement
    {
        internal AxisBase Axis;
        internal bool IsVisual;
        object min, max;

        /// <summary>The lower bound: the one set, else the lowest of the data on the axis.</summary>
        public object MinValue
        {
            get => min ?? Axis?.Diagram?.Chart?.AutoBound(Axis, false) ?? "";
            set { min = value; Changed(); }
        }

        public object MaxValue
        {
            get => max ?? Axis?.Diagram?.Chart?.AutoBound(Axis, true) ?? "";
            set { max = value; Changed(); }
        }

        internal object SetMin => min;
        internal object SetMax => max;

        public void SetMinMaxValues(object minValue, object maxValue) { min = minValue; max = maxValue; Changed(); }

        public SideMarginSizeUnit SideMarginSizeUnit { get; set; } = SideMarginSizeUnit.AxisUnit;
        public double StartSideMargin { get; set; } = double.NaN;
        public double EndSideMargin { get; set; } = double.NaN;
        public bool AutoSideMargins { get; set; } = true;
        public bool AlwaysShowZeroLevel { get; set; } = true;

        void Changed()
        {
            ChartControl chart = Axis?.Diagram?.Chart;
            if (chart == null) return;
            if (IsVisual) chart.RaiseAxisVisualRangeChanged(Axis);
            chart.Changed();
        }
    }

    public class VisualRange : RangeBase { }

    public class WholeRange : RangeBase { }

    public class AxisBase : ChartElement
    {
        internal XYDiagram2D Diagram;
        internal bool IsX;

        public AxisBase()
        {
            VisualRange = new VisualRange { Axis = this, IsVisual = true };
            WholeRange = new WholeRange { Axis = this };
        }

        public string Name { get; set; } = "";
        public VisualRange VisualRange { get; }
        public WholeRange WholeRange { get; }
    }

    public class Axis2D : AxisBase
    {
        public Axis2D()
        {
            ConstantLines.Added = c => c.Axis = this;
            ConstantLines.Changed = () => Diagram?.Chart?.Changed();
        }

        public ConstantLineCollection ConstantLines { get; } = new ConstantLineCollection();
        public CustomAxisLabelCollection CustomLabels { get; } = new CustomAxisLabelCollection();
    }

    public class Axis : Axis2D
    {
        internal readonly Dictionary<XYDiagramPaneBase, bool> PaneVisibility = new Dictionary<XYDiagramPaneBase, bool>();

        public AxisLabel Label { get; } = new AxisLabel();
        public StripCollection Strips { get; } = new StripCollection();
        public DefaultBoolean Visibility { get; set; } = DefaultBoolean.Default;
        public AxisAlignment Alignment { get; set; } = AxisAlignment.Near;
        public GridLines GridLines { get; } = new GridLines();
        public AxisLabelVisibilityMode LabelVisibilityMode { get; set; }
        public CrosshairAxisLabelOptions CrosshairAxisLabelOptions { get; } = new CrosshairAxisLabelOptions();
        public string VisibleInPanesSerializable { get; set; } = "";

        public void SetVisibilityInPane(bool visible, XYDiagramPaneBase pane) { PaneVisibility[pane] = visible; Diagram?.Chart?.Changed(); }
    }

    public class AxisXBase : Axis
    {
        /// <summary>Orders the arguments of a qualitative axis.</summary>
        public IComparer QualitativeScaleComparer { get; set; }
        public DateTimeScaleOptions DateTimeScaleOptions { get; } = new DateTimeScaleOptions();
    }

    public class AxisX : AxisXBase { public AxisX() { Name = "Primary AxisX"; } }

    public class SecondaryAxisX : AxisXBase, ISupportInitialize
    {
        public void BeginInit() { }
        public void EndInit() { }
    }

    public class AxisYBase : Axis { }

    public class AxisY : AxisYBase { public AxisY() { Name = "Primary AxisY"; } }

    public class SecondaryAxisY : AxisYBase, ISupportInitialize
    {
        public SecondaryAxisY() { }
        public SecondaryAxisY(string name) { Name = name; }
        public int AxisID { get; set; }
        public void BeginInit() { }
        public void EndInit() { }
    }

    public class SecondaryAxisYCollection : ChartCollection<SecondaryAxisY, SecondaryAxisY>
    {
        public void Remove(AxisYBase axis) { if (axis is SecondaryAxisY a) base.Remove(a); }

        public SecondaryAxisY this[string name]
        {
            get
            {
                foreach (SecondaryAxisY a in Items) if (a.Name == name) return a;
                return null;
            }
        }
    }

    public class SecondaryAxisXCollection : ChartCollection<SecondaryAxisX, SecondaryAxisX> { }

    public class ConstantLine : ChartElement, IConstantLine
    {
        object axisValue;
        internal Axis2D Axis;

        public ConstantLine() { }
        public ConstantLine(string name) { Name = name; }
        public ConstantLine(string name, object axisValue) { Name = name; this.axisValue = axisValue; }

        public string Name { get; set; } = "";
        public object AxisValue { get => axisValue; set { axisValue = value; Axis?.Diagram?.Chart?.Changed(); } }
        public Color Color { get; set; } = Color.Empty;
        public LineStyle LineStyle { get; } = new LineStyle();
        public ConstantLineTitle Title { get; } = new ConstantLineTitle();
        public bool RuntimeMoving { get; set; }
        public bool Visible { get; set; } = true;
        public bool ShowInLegend { get; set; } = true;
    }

    public class ConstantLineCollection : ChartCollection<ConstantLine, IConstantLine> { }

    public class StripCollection : ChartCollection<Strip, Strip> { }

    public class CustomAxisLabelCollection : ChartCollection<CustomAxisLabel, CustomAxisLabel> { }

    /// <summary>A point of the diagram in axis terms.</summary>
    public class DiagramCoordinates
    {
        public string QualitativeArgument { get; internal set; } = "";
        public double NumericalArgument { get; internal set; } = double.NaN;
        public double NumericalValue { get; internal set; } = double.NaN;
        public XYDiagramPaneBase Pane { get; internal set; }
        public AxisXBase AxisX { get; internal set; }
        public AxisYBase AxisY { get; internal set; }
        public bool IsEmpty => Pane == null;
    }
}
