/*
 * Describes one trend line drawn on a DevExpress chart: its two anchor points, its display
 * options, and the chart series and text annotations that render it. The data fields are
 * binary-serializable, but the series and annotations are marked NonSerialized, so they come back
 * null after deserialization. They must be assigned again before setMovePosition,
 * refreshAnnotation or drawExpandLine is called. Dragging goes through setMovePosition, which
 * updates an anchor and its series point. refreshAnnotation rewrites the label text and positions,
 * and drawExpandLine appends extension points derived from a price series. The angle and percent
 * shown in the labels are computed from the two anchors.
 */
using DevExpress.XtraCharts;
using renrirel.Module;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;

namespace renrirel.Model
{
    [Serializable]
    public class MODEL_TrendLine
    {
        /// <summary>
        /// Chooses the label content in refreshAnnotation. DEGREE also hides the second label.
        /// </summary>
        public enum VALUE_SHOW_TYPE
        {
            ALL,
            DEGREE,
            PRICE
        }

        /// <summary>
        /// Each member's Description text serves as its display key in magnetTypeToDictionary.
        /// </summary>
        public enum MAGNET_TYPE
        {
            [Description("종가(C)")]
            CLOSE,
            [Description("시가(O)")]
            OPEN,
            [Description("고가(H)")]
            HIGH,
            [Description("저가(L)")]
            LOW
        }

        /// <summary>
        /// Builds a map from each member's Description text to the member, for example "종가(C)" to
        /// CLOSE. ToDictionary throws if two members share the same description.
        /// </summary>
        public static Dictionary<string, MAGNET_TYPE> magnetTypeToDictionary()
        {
            return System.Enum.GetValues(typeof(MAGNET_TYPE)).Cast<MAGNET_TYPE>().ToDictionary(x=>x.GetEnumDescription(),x=>x);
        }


        public bool applyLine = false;
        /// <summary>
        /// 시간 기준값
        /// </summary>
        public DateTime makeTime
        {
            // Backed by tv, which the constructor sets to the creation time.
            get { return tv; }
            set { tv = value; }
        }

        /// <summary>
        /// 각도
        /// </summary>
        public double angle
        {
            get
            {
                // Either anchor may be null, because the constructor sets only first. Until both
                // exist, the angle is NaN.
                if (first == null || second == null) return double.NaN;

                // Takes the Atan2 of the pixel differences and converts it to degrees, with
                // 3.1415f standing in for π. For example, first (0,0) and second (10,-10) give dy
                // 10 and dx -10, which is 135°.
                double angle = System.Math.Atan2((double)first.location.Y - second.location.Y, (double)first.location.X - second.location.X) * 180 / 3.1415f;
                // Folds the raw angle so the sign reflects the slope regardless of which point
                // comes first. In the example, 135 becomes 180 − 135 = 45. Swapping the points
                // gives −45, which is negated to 45. A line whose right end has the larger Y comes
                // out negative.
                if (angle > -90 && angle < 90)
                    angle = angle * -1;
                else if (angle <= -90)
                    angle = (angle + 180) * -1;
                else if (angle >= 90)
                    angle = 180 - angle;
                // Rounded to two decimals for display in the labels.
                return System.Math.Round(angle, 2);
            }
        }

        /// <summary>
        /// argument is the X-axis text, which drawExpandLine parses with FORMAT_CHART_X. value is
        /// the Y value, and location is the pixel point that angle uses.
        /// </summary>
        [Serializable]
        public class PointArgument
        {
            public string argument;
            public double value;
            public Point location;
            public bool magnet;
            public MAGNET_TYPE magnetType;
        }

        /// <summary>
        /// second stays null until something assigns it. angle returns NaN in the meantime, and the
        /// other methods dereference it without checking.
        /// </summary>
        public PointArgument first = null;
        public PointArgument second = null;

        [NonSerialized]
        public DevExpress.XtraCharts.Series series;
        [NonSerialized]
        public Annotation annotation;
        [NonSerialized]
        public Annotation annotation2;

        /// <summary>
        /// The backing store for makeTime, hidden from the debugger view.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        DateTime tv = new DateTime();

        /// <summary>
        /// The two expand flags decide whether drawExpandLine adds points at the first and last
        /// bars of the price series.
        /// </summary>
        public bool expandLeft = false;
        public bool expandRight = false;
        public bool textShowing = true;
        public VALUE_SHOW_TYPE textShowType = VALUE_SHOW_TYPE.ALL;

        public Color color = Color.Blue;
        public int thickness = 1;


        public bool mouseOver
        {
            get
            {
                return _mouseOver;
            }
            set
            {
                _mouseOver = value;
            }
        }
        bool _mouseOver = false;
        Color saveColor = Color.Empty;
        public bool selected
        {
            get
            {
                return _selected;
            }
            set
            {
                // Selecting remembers the current color and paints the line red. Deselecting
                // restores the remembered color only if one was saved, then clears it, so a second
                // deselect changes nothing.
                if (value == true)
                {
                    saveColor = color;
                    color = Color.Red;
                }
                else
                {
                    if (saveColor != Color.Empty)
                    {
                        color = saveColor;
                        saveColor = Color.Empty;
                    }
                }
                _selected = value;
            }
        }
        bool _selected = false;

        public DashStyle dashType = DashStyle.Solid;
        /// <summary>
        /// Must match the format of the argument strings exactly. Otherwise DateTime.ParseExact in
        /// drawExpandLine throws a FormatException.
        /// </summary>
        public String FORMAT_CHART_X = string.Empty;
        
        /// <summary>
        /// moveFirst and moveRight choose which anchor setMovePosition updates.
        /// </summary>
        public bool moveFirst = false;
        public bool moveRight = false;
        public bool moveAll = false;

        /// <summary>
        /// Only the first anchor is known at construction, so second starts null. makeTime is
        /// stamped with the current local time, and the default color, thickness and dash style
        /// become the initial style.
        /// </summary>
        public MODEL_TrendLine(DevExpress.XtraCharts.Series series, Annotation annotation, Annotation annotation2, PointArgument firstPointArgument, bool expandLeft, bool expandRight, bool textShowing, String FORMAT_CHART_X,
            Color defaultColor, int defaultTickness, DashStyle defaultDashStyle)
        {
            first = firstPointArgument;
            this.series = series;
            this.annotation = annotation;
            this.annotation2 = annotation2;
            this.expandLeft = expandLeft;
            this.expandRight = expandRight;
            this.textShowing = textShowing;
            this.makeTime = DateTime.Now;
            this.FORMAT_CHART_X = FORMAT_CHART_X;

            this.color = defaultColor;
            this.thickness = defaultTickness;
            this.dashType = defaultDashStyle;
        }

        /// <summary>
        /// Keeps the model and the chart in step. Point 0 of the series mirrors first, and point 1
        /// mirrors second. A null or empty argument leaves everything unchanged.
        /// </summary>
        public void setMovePosition(string argument, double value, Point location)
        {
            if (string.IsNullOrEmpty(argument)) return;
            SeriesPoint sp = null;

            if (moveFirst)
            {
                sp = series.Points[0];
                first.argument = argument;
                first.value = value;
                first.location = location;
            }
            if (moveRight)
            {
                sp = series.Points[1];
                second.argument = argument;
                second.value = value;
                second.location = location;
            }
            // sp stays null when neither move flag is set, and then only the flag-selected
            // anchors, if any, are changed.
            if (sp != null)
            {
                sp.Argument = argument;
                sp.Values[0] = value;
            }
        }

        /// <summary>
        /// Expects annotation and annotation2 to be TextAnnotation instances and series.View to be
        /// an XYDiagramSeriesViewBase. If they are not, the `as` casts yield null and the next
        /// member access throws.
        /// </summary>
        public void refreshAnnotation()
        {
            if (textShowing == false)
            {
                annotation.Visible = false;
                annotation2.Visible = false;

            }
            else
            {
                annotation.Visible = true;
                annotation2.Visible = true;
                // The change from first to second as a percent of first. For example, 100 to 110
                // gives 10 / 1 = 10. A first value of 0 makes the double division infinite or NaN
                // rather than throwing.
                double percent = (second.value - first.value) / (first.value / 100);

                string text = string.Empty;
                switch (textShowType)
                {
                    case VALUE_SHOW_TYPE.ALL:
                        // For example, a first value of 12345.6, a percent of 10 and an angle of
                        // 45 produce "12,345.6(10%, 45°)".
                        text = string.Format("{0}({1}%, {2}°)", first.value.ToString("#,#.##"), System.Math.Round(percent, 2), angle);
                        break;
                    case VALUE_SHOW_TYPE.DEGREE:
                        text = string.Format("{0}°({1}%)", angle, System.Math.Round(percent, 2));
                        annotation2.Visible = false;
                        break;
                    case VALUE_SHOW_TYPE.PRICE:
                        text = string.Format("{0}({1}%)", first.value.ToString("#,#.##"), System.Math.Round(percent, 2));
                        break;
                }

                // Pins the first label to the first anchor's argument and value on the same pane
                // as the line.
                PaneAnchorPoint ap = new PaneAnchorPoint();
                ap.Pane = (series.View as XYDiagramSeriesViewBase).Pane;
                ap.AxisXCoordinate.AxisValue = first.argument;
                ap.AxisYCoordinate.AxisValue = first.value;
                (annotation as TextAnnotation).AnchorPoint = ap;
                (annotation as TextAnnotation).Text = text;

                // The second label shows only the second anchor's value, anchored at that point.
                PaneAnchorPoint ap2 = new PaneAnchorPoint();
                ap2.Pane = (series.View as XYDiagramSeriesViewBase).Pane;
                ap2.AxisXCoordinate.AxisValue = second.argument;
                ap2.AxisYCoordinate.AxisValue = second.value;
                (annotation2 as TextAnnotation).AnchorPoint = ap2;
                (annotation2 as TextAnnotation).Text = second.value.ToString("#,#.##");
            }
        }

        /// <summary>
        /// Extends the line to the first and/or last bar of the price series _Series. It continues
        /// the slope at a constant price step per bar, and the new points are appended after the
        /// two anchors.
        /// </summary>
        public void drawExpandLine(Series _Series)
        {
            // No extension is drawn until both anchors have an argument.
            if (string.IsNullOrEmpty(first.argument) || string.IsNullOrEmpty(second.argument)) return;

            // A null provider means the current culture is used. Each argument must match
            // FORMAT_CHART_X exactly.
            DateTime first_argument = DateTime.ParseExact(first.argument, FORMAT_CHART_X, null);
            DateTime second_argument = DateTime.ParseExact(second.argument, FORMAT_CHART_X, null);
            bool exchangeArgument = false;

            // Orders the two times so the span runs from earlier to later. exchangeArgument
            // records whether a swap happened, so the later code can tell which anchor is on the
            // left.
            if (DateTime.Compare(first_argument, second_argument) > 0)
            {
                exchangeArgument = true;
                DateTime temp = first_argument;
                first_argument = second_argument;
                second_argument = temp;
            }

            // count1 counts bars before the span, count2 counts bars after it, and count3 counts
            // bars inside it, both ends included. Every point of _Series is parsed, so every
            // argument must match FORMAT_CHART_X.
            int count1 = 0, count2 = 0, count3 = 0;
            foreach (SeriesPoint sp in _Series.Points)
            {
                DateTime sp_argument = DateTime.ParseExact(sp.Argument, FORMAT_CHART_X, null);
                if (sp_argument.Ticks < first_argument.Ticks) count1++;
                if (sp_argument.Ticks > second_argument.Ticks) count2++;
                if (sp_argument.Ticks >= first_argument.Ticks && sp_argument.Ticks <= second_argument.Ticks) count3++;
            }
            // Price step per bar, over the count3 - 1 intervals of the span. Example: 100 to 110
            // with 6 bars in the span gives 2. If fewer than two bars fall in the span, the whole
            // difference is one step.
            double unit = System.Math.Abs(second.value - first.value) / System.Math.Max(count3 - 1, 1);

            // Removes extension points left by an earlier call and keeps only the two anchors, so
            // repeated calls do not pile up points.
            if (series.Points.Count > 2)
                series.Points.RemoveRange(2, series.Points.Count - 2);

            // Example: first at bar 3 with value 110 and second at bar 8 with value 100, in a
            // 10-bar series. count3 is 6, so unit is 2. The left point at bar 0 is 110 + 3·2 =
            // 116, and the right point at bar 9 is 100 − 1·2 = 98.
            if (exchangeArgument == false)
            {
                if (first.value > second.value)
                {
                    if (expandLeft)
                        series.Points.Add(new SeriesPoint(_Series.Points.First().Argument, first.value + (count1 * unit)));
                    if (expandRight)
                        series.Points.Add(new SeriesPoint(_Series.Points.Last().Argument, second.value - (count2 * unit)));
                }
                else
                {
                    if (expandLeft)
                        series.Points.Add(new SeriesPoint(_Series.Points.First().Argument, first.value - (count1 * unit)));
                    if (expandRight)
                        series.Points.Add(new SeriesPoint(_Series.Points.Last().Argument, second.value + (count2 * unit)));
                }
            }
            else
            {
                // After a swap, second is the earlier anchor, so the left extension starts from
                // second.value and the right extension from first.value. The signs are chosen to
                // continue the same slope.
                if (first.value > second.value)
                {
                    if (expandLeft)
                        series.Points.Add(new SeriesPoint(_Series.Points.First().Argument, second.value - (count1 * unit)));
                    if (expandRight)
                        series.Points.Add(new SeriesPoint(_Series.Points.Last().Argument, first.value + (count2 * unit)));
                }
                else
                {
                    if (expandLeft)
                        series.Points.Add(new SeriesPoint(_Series.Points.First().Argument, second.value + (count1 * unit)));
                    if (expandRight)
                        series.Points.Add(new SeriesPoint(_Series.Points.Last().Argument, first.value - (count2 * unit)));
                }
            }
        }
    }
}
