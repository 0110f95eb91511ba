/*
 * Marks a date range on a DevExpress chart with two movable X-axis constant lines and a text
 * annotation that sums up how the "주가" series moved between them. Dates are strings in the x-axis
 * format given to the constructor and are read with DateTime.ParseExact. Setting before and then
 * after places the lines, keeps them in time order and rebuilds the annotation. The chart, lines
 * and annotation are not serialized, so setChartControl rebuilds them on a chart.
 */
using DevExpress.XtraCharts;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Linq;

namespace renrirel.Model
{
    [Serializable]
    public class MODEL_PriceInfo
    {
        [NonSerialized]
        private ChartControl _chartControl;
        XYDiagram diagram { get { return _chartControl.Diagram as XYDiagram; } }
        public Font font;
        [NonSerialized]
        private Random random = new Random();
        /// <summary>
        /// Chosen at random the first time a line is made and then used for both lines. It is
        /// serialized, so restored lines keep the color.
        /// </summary>
        private Color lineColor = Color.Empty;
        string _format_chart_x = string.Empty;

        public MODEL_PriceInfo(ChartControl _chartControl, string _format_chart_x)
        {
            this._chartControl = _chartControl;
            this._format_chart_x = _format_chart_x;
        }

        private string _before = string.Empty;
        /// <summary>
        /// Set by the after setter. Until then the range has one end and calculate returns at once.
        /// </summary>
        public bool complete = false;
        public string before
        {
            get { return _before; }
            // Assigning before redraws the annotation only once after is set, so setting before
            // first never parses an empty end.
            set
            {
                _before = value;
                dateTimeOrderBy();
                makeConstantLine(ref beforeContantLine, _before);
                if(complete) calculate();
            }
        }

        private string _after = string.Empty;
        public string after
        {
            get { return _after; }
            // Marks the range complete before ordering it, so calculate runs from here on.
            set
            {
                _after = value;
                complete = true;
                dateTimeOrderBy();
                makeConstantLine(ref afterContantLine, _after);
                calculate();
            }
        }

        private bool _selected;
        public bool selected
        {
            get { return _selected; }
            // With no annotation the call is ignored and _selected keeps its old value.
            set
            {
                if (annotation == null) return;
                if (value) annotation.BackColor = Color.Orange;
                else annotation.BackColor = Color.White;
                _selected = value;
            }
        }
        [NonSerialized]
        public TextAnnotation annotation;
        [NonSerialized]
        ConstantLine beforeContantLine;
        [NonSerialized]
        ConstantLine afterContantLine;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        DateTime tt = new DateTime();

        public DateTime makeTime { get => tt; set => tt = value; }

        /// <summary>
        /// Attaches to a chart, for example after deserialization. The line fields are then null,
        /// so makeConstantLine makes fresh lines here before the annotation is rebuilt.
        /// </summary>
        public void setChartControl(ChartControl _chartControl)
        {
            this._chartControl = _chartControl;
            makeConstantLine(ref beforeContantLine, before);
            makeConstantLine(ref afterContantLine, after);
            calculate();
        }

        /// <summary>
        /// Swaps the ends through the public setters when before is later than after. Trace with
        /// before X later than after Y: setting before to Y makes both ends equal, so the nested
        /// call does not swap. Setting after to X restores order, and the outer setter then places
        /// the lines at the swapped values.
        /// </summary>
        private void dateTimeOrderBy()
        {
            if(string.IsNullOrEmpty(_before) || string.IsNullOrEmpty(_after)) return;
            if(DateTime.Compare(DateTime.ParseExact(_before, _format_chart_x, null), 
                DateTime.ParseExact(_after, _format_chart_x, null)) > 0)
            {
                string save = before;
                before = after;
                after = save;
            }
        }
        /// <summary>
        /// Creates the line on first use and adds it to the X axis. Later calls only move it.
        /// </summary>
        private void makeConstantLine(ref ConstantLine line, string value)
        {
            if (line == null)
            {
                line = new ConstantLine();
                line.RuntimeMoving = true;
                line.Title.Visible = false;
                if (lineColor == Color.Empty) lineColor = Color.FromArgb(random.Next(256), random.Next(256), random.Next(256));
                line.Color = lineColor;
                line.LineStyle.Thickness = 2;
                line.Tag = this;
                line.AxisValue = value;
                diagram.AxisX.ConstantLines.Add(line);
            }
            line.AxisValue = value;
        }

        /// <summary>
        /// Gathers the "주가" points whose argument falls in the range, with both ends included. It
        /// creates the annotation once, then re-anchors and rewrites it on every call.
        /// </summary>
        public void calculate()
        {
            if (!complete) return;
            DateTime dtb = DateTime.ParseExact(_before, _format_chart_x, null);
            DateTime dta = DateTime.ParseExact(_after, _format_chart_x, null);

            List<SeriesPoint> targetPoint = new List<SeriesPoint>();
            foreach (SeriesPoint sp in _chartControl.Series["주가"].Points)
            {
                DateTime dt = DateTime.ParseExact(sp.Argument, _format_chart_x, null);
                if (dtb.Ticks <= dt.Ticks && dt.Ticks <= dta.Ticks) targetPoint.Add(sp);
            }
            // First throws when no point lies inside the range.
            SeriesPoint firstpoint = targetPoint.First();
            SeriesPoint lastpoint = targetPoint.Last();
            int cnt = targetPoint.Count;

            if (annotation == null)
            {
                annotation = new TextAnnotation();
                _chartControl.AnnotationRepository.Add(annotation);
            }

            // Anchors near the middle of the range: 5 points give index 1, 4 give 1, 2 give 0, and
            // 1 gives 0.
            string argument = targetPoint[cnt == 1 ? 0 : cnt / 2 - 1].Argument;
            // The annotation sits at the top of the Y range that is visible when this runs.
            double y = (double)diagram.AxisY.VisualRange.MaxValue;
            PaneAnchorPoint anchor = new PaneAnchorPoint();
            anchor.Pane = diagram.DefaultPane;
            anchor.AxisXCoordinate.AxisValue = argument;
            anchor.AxisYCoordinate.AxisValue = y;
            annotation.AnchorPoint = anchor;
            annotation.ShapePosition = new RelativePosition();
            RelativePosition r = annotation.ShapePosition as RelativePosition;
            r.ConnectorLength = 0;
            r.Angle = 0;
            annotation.LabelMode = false;
            annotation.RuntimeEditing = false;
            annotation.RuntimeMoving = false;
            annotation.ConnectorStyle = AnnotationConnectorStyle.None;
            if (font != null) annotation.Font = font;
            annotation.Tag = this;
            string value = $"가격변화선: {before} ~ {after}\n" ;
            // The percent divides the difference by one hundredth of the start value: a start of
            // 10,000 and an end of 10,500 give 500 / 100 = 5 %. This line pairs the first point's
            // Values[1] with the last point's Values[0], and the next line uses Values[3] for
            // both.
            value += string.Format("시작가(고가): {0}원 마지막값(저가): {1} 등락: {2}원 {3} % 기간: {4} 봉\n",
                string.Format("{0:n0}", firstpoint.Values[1]),
                string.Format("{0:n0}", lastpoint.Values[0]),
                string.Format("{0:n0}", lastpoint.Values[0] - firstpoint.Values[1]),
                string.Format("{0:#,0.##}", ((lastpoint.Values[0] - firstpoint.Values[1]) / (firstpoint.Values[1] / 100))),
                cnt);
            value += string.Format("시작가(종가): {0}원 마지막값(종가): {1} 등락: {2}원 {3} % 기간: {4} 봉",
                string.Format("{0:n0}", firstpoint.Values[3]),
                string.Format("{0:n0}", lastpoint.Values[3]),
                string.Format("{0:n0}", lastpoint.Values[3] - firstpoint.Values[3]),
                string.Format("{0:#,0.##}", ((lastpoint.Values[3] - firstpoint.Values[3]) / (firstpoint.Values[3] / 100))),
                cnt);
            annotation.Text = value;

        }

        /// <summary>
        /// Removes the annotation and both lines from the chart and clears the fields, so a later
        /// setChartControl builds new ones.
        /// </summary>
        public void Dispose()
        {
           if(annotation != null) _chartControl.AnnotationRepository.Remove(annotation);
           if(beforeContantLine != null) diagram.AxisX.ConstantLines.Remove(beforeContantLine);
           if(afterContantLine != null) diagram.AxisX.ConstantLines.Remove(afterContantLine);
            annotation = null;
            beforeContantLine = null;
            afterContantLine = null;
        }
    }
}
