/*
 * Turns mouse presses and releases on the chart into selection, deletion, dragging and drawing
 * actions. MouseDown hit-tests the press and, on a miss, probes nearby pixels for a series. It
 * then picks one branch: deleting a pane, selecting an annotation or constant line, recording
 * price-info endpoints, selecting series groups, grabbing a trend line, claiming a constant line,
 * or starting a trend line through StartTrendLine. The mode flags, movingTrendLine, _clickedValue,
 * _clickedArgument and mouseDownPoint are shared between the two handlers. MouseUp clears the drag
 * state that MouseDown set, and places a text annotation only when the pointer did not move.
 */
using renrirel.Libs;
using renrirel.Model;
using renrirel.Connect;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using static renrirel.Model.MODEL_SubIndicator;
using System.Drawing;
using DevExpress.Utils;
using DevExpress.XtraCharts;
using renrirel.Structs;

namespace renrirel.Page
{
    public partial class Page_Content_Info : UserControl, ICanReceive_YOAData
    {
        /// <summary>
        /// Handles every button press on the chart. Left presses run the hit-test branches in
        /// order, and most branches return early. Right presses cancel all drawing modes.
        /// </summary>
        private void chartControl차트_MouseDown(object sender, MouseEventArgs e)
        {
            // Set before any early return, so the flag is true for every press until MouseUp
            // clears it.
            CurrentMouseDownStatus = true;
            // MouseUp compares its location with this point to tell a plain click from a drag.
            mouseDownPoint = e.Location;

            ChartHitInfo info = chartControl차트.CalcHitInfo(e.X, e.Y);

            // An image annotation whose Tag is a pane acts as that pane's delete control. When no
            // drawing mode is active, every series drawn in that pane is selected and the Delete
            // key handler is invoked directly.
            if (info.InAnnotation)
            {
                if (!horizontalLineMode && !verticalLineMode && !trendLineMode && !textBoxMode)
                {
                    if (info.Annotation.Tag != null)
                    {
                        if (info.Annotation.GetType() == typeof(ImageAnnotation) && info.Annotation.Tag.GetType() == typeof(XYDiagramPane))
                        {
                            XYDiagramPane pane = info.Annotation.Tag as XYDiagramPane;

                            // Keeps each series whose view pane equals the tagged pane. The cast
                            // assumes every series view is an XYDiagramSeriesViewBase.
                            var _series = chartControl차트.Series.Where(x => ((x.SeriesView as XYDiagramSeriesViewBase).Pane).Equals(pane)).Select(x => x as Series).ToList();
                            foreach (Series series in _series) chartControl차트.SetObjectSelection(series);

                            // The handler is called with a synthetic Delete key event, so deletion
                            // uses the same path as pressing the key while those series are
                            // selected.
                            chartControl차트_KeyDown(sender, new KeyEventArgs(Keys.Delete));
                            return;
                        }
                    }
                }
            }

            // A press inside the chart but outside the diagram ends here. A press where InChart is
            // false does not stop here and falls through.
            if (info.InChart)
            {
                if (!info.InDiagram)
                {
                    return;
                }
            }

            if (e.Button == MouseButtons.Left)
            {
                // Clicking a tagged constant line outside drawing modes clears all other chart
                // selections and marks its MODEL_ConstantLine model as selected. Only models of
                // that exact type are marked, but the method returns for any non-null tag.
                if (info.InConstantLine)
                {
                    if (!horizontalLineMode && !verticalLineMode && !trendLineMode && !textBoxMode)
                    {
                        if (info.ConstantLine.Tag != null)
                        {
                            chartControl차트.ClearChartElementSelection();
                            if (info.ConstantLine.Tag.GetType() == typeof(MODEL_ConstantLine)) (info.ConstantLine.Tag as MODEL_ConstantLine).selected = true;
                            return;
                        }
                    }
                }

                // Pixel tolerance used to widen a near miss into a series hit.
                int range = 10;

                try
                {
                    // On a miss, the code first probes the 21 pixels from X-10 to X+10 on the same
                    // row, then the 21 pixels from Y-10 to Y+10 in the same column. The first
                    // series hit replaces info. For example, a press at (200,150) tests (190,150)
                    // through (210,150) before testing (200,140) through (200,160), so the
                    // leftmost hit, then the topmost hit, wins.
                    if (!info.InSeries && !info.InCustomLegendItem)
                    {
                        //시리즈가 아닌 경우 조건에 부합하는 마우스 포인트를 찾는다.
                        if (!info.InSeries)
                        {
                            int i = range * -1;
                            ChartHitInfo probe = null;
                            while (!(i > range))
                            {
                                probe = chartControl차트.CalcHitInfo(e.Location.X + i, e.Location.Y);
                                if (probe.InSeries)
                                {
                                    info = probe;
                                    break;
                                }
                                i++;
                            }

                            // The vertical scan runs only when the horizontal scan found no
                            // series.
                            if (!info.InSeries)
                            {
                                i = range * -1;
                                while (!(i > range))
                                {
                                    probe = chartControl차트.CalcHitInfo(e.Location.X, e.Location.Y + i);
                                    if (probe.InSeries)
                                    {
                                        info = probe;
                                        break;
                                    }
                                    i++;
                                }
                            }
                        }
                    }
                }
                catch (Exception) { }


                // This check also excludes priceInfoMode, unlike the first annotation check.
                // Clicking one text or price-info annotation first clears selected on every
                // annotation model of the same type, so at most one of each type stays selected.
                // The method then returns whatever the tag is.
                if (info.InAnnotation)
                {
                    if (!horizontalLineMode && !verticalLineMode && !trendLineMode && !textBoxMode && !priceInfoMode)
                    {
                        if (info.Annotation.Tag != null)
                        {
                            if (info.Annotation.Tag.GetType() == typeof(MODEL_TextAnnotation))
                            {
                                foreach (DevExpress.XtraCharts.Annotation ann in chartControl차트.AnnotationRepository)
                                {
                                    if (ann.Tag != null && ann.Tag.GetType() == typeof(renrirel.Model.MODEL_TextAnnotation)) (ann.Tag as renrirel.Model.MODEL_TextAnnotation).selected = false;
                                }

                                (info.Annotation.Tag as renrirel.Model.MODEL_TextAnnotation).selected = true;
                            }
                            else if (info.Annotation.Tag.GetType() == typeof(MODEL_PriceInfo))
                            {
                                foreach (DevExpress.XtraCharts.Annotation ann in chartControl차트.AnnotationRepository)
                                {
                                    if (ann.Tag != null && ann.Tag.GetType() == typeof(MODEL_PriceInfo)) (ann.Tag as MODEL_PriceInfo).selected = false;
                                }

                                (info.Annotation.Tag as MODEL_PriceInfo).selected = true;
                            }
                        }

                        return;
                    }
                }


                // Any earlier chart element selection is cleared before a new action starts.
                chartControl차트.ClearChartElementSelection();

                // Converts the pixel position into diagram coordinates. The x value is read as a
                // qualitative argument string and the y value as a number; the price-info,
                // trend-line and placement branches below all use this result.
                DiagramCoordinates point = (diagram as XYDiagram2D).PointToDiagram(e.Location);

                // Price info is a two-click flow. The first X-axis constant line tagged with an
                // incomplete MODEL_PriceInfo is treated as pending. The first click creates a new
                // model that stores before; the next click fills in after and makeTime. This
                // branch does not return, so series selection below still runs.
                if (priceInfoMode)
                {
                    MODEL_PriceInfo priceInfo = null;

                    foreach (var line in diagram.AxisX.ConstantLines)
                    {
                        if (line.Tag != null && line.Tag.GetType() == typeof(MODEL_PriceInfo))
                        {
                            var info2 = line.Tag as MODEL_PriceInfo;
                            if (!info2.complete)
                            {
                                priceInfo = info2;
                                break;
                            }
                        }
                    }

                    // No pending price info was found, so this click starts a new one.
                    if (priceInfo == null)
                    {
                        priceInfo = new MODEL_PriceInfo(chartControl차트, _AxisLabelXFormatter._formatX);
                        priceInfo.before = point.QualitativeArgument;
                    }
                    else
                    {
                        priceInfo.after = point.QualitativeArgument;
                        priceInfo.makeTime = DateTime.Now;
                    }
                }


                // A series hit and a custom legend item hit share one path. A legend item whose
                // Tag is not a Series is only shown in bold, and the method returns.
                if (info.InSeries || info.InCustomLegendItem)
                {
                    if (!horizontalLineMode && !verticalLineMode && !trendLineMode && !textBoxMode)
                    {
                        DevExpress.XtraCharts.Series series = null;

                        if (info.InSeries) series = info.Series as Series;
                        else
                        {
                            if (info.CustomLegendItem.Tag.GetType() == typeof(Series)) series = info.CustomLegendItem.Tag as Series;
                            else
                            {
                                info.CustomLegendItem.Font = new Font(info.CustomLegendItem.Font, FontStyle.Bold);
                                return;
                            }
                        }

                        // Series named trendLine carry a MODEL_TrendLine. The click decides which
                        // part is grabbed: the first end, the second end, or the whole line.
                        if (series.Name.Equals("trendLine")) // 추세선
                        {
                            MODEL_TrendLine trendLine = series.Tag as MODEL_TrendLine;
                            trendLine.selected = true;
                            // This case applies to a vertical line clicked on its own argument.
                            // The grab zone is 1/20 of the vertical span. For example, with
                            // first=120 and second=100 the zone is 1, so a click at 119.5 gives
                            // 120-119.5=0.5<1 and sets moveFirst. The two checks are independent,
                            // so both flags can be set.
                            if (trendLine.first.argument == point.QualitativeArgument && trendLine.first.argument == trendLine.second.argument)
                            {
                                double tempData = Math.Abs(trendLine.first.value - trendLine.second.value) / 20;

                                if (trendLine.first.value > trendLine.second.value)
                                {
                                    if (trendLine.first.value - point.NumericalValue < tempData)
                                    {
                                        movingTrendLine = trendLine;
                                        trendLine.moveFirst = true;
                                    }
                                    if (point.NumericalValue - trendLine.second.value < tempData)
                                    {
                                        movingTrendLine = trendLine;
                                        trendLine.moveRight = true;
                                    }
                                }
                                else
                                {
                                    if (trendLine.second.value - point.NumericalValue < tempData)
                                    {
                                        movingTrendLine = trendLine;
                                        trendLine.moveRight = true;
                                    }
                                    if (point.NumericalValue - trendLine.first.value < tempData)
                                    {
                                        movingTrendLine = trendLine;
                                        trendLine.moveFirst = true;
                                    }
                                }
                            }
                            else
                            {
                                // Endpoints are matched by index in the argument list of the
                                // series named "주가". The tolerance is 0 indexes when AxisXCount is
                                // below 125 and 1 otherwise. For example, with AxisXCount 200, a
                                // first endpoint at index 50 and a click at index 51, |50-51|=1
                                // passes and the first end moves. The first end is checked before
                                // the second.
                                List<string> argumentList = chartControl차트.Series["주가"].Points.Select(x => x.Argument.ToString()).ToList();

                                int myIndex = argumentList.IndexOf(point.QualitativeArgument);
                                if (Math.Abs(argumentList.IndexOf(trendLine.first.argument) - myIndex) <= (chartControl차트.AxisXCount < 125 ? 0 : 1))
                                {
                                    movingTrendLine = trendLine;
                                    trendLine.moveFirst = true;
                                }
                                else if (Math.Abs(argumentList.IndexOf(trendLine.second.argument) - myIndex) <= (chartControl차트.AxisXCount < 125 ? 0 : 1))
                                {
                                    movingTrendLine = trendLine;
                                    trendLine.moveRight = true;
                                }
                                else
                                {
                                    // A click on the line body away from both endpoints records
                                    // the reference argument and value used for dragging the whole
                                    // line. They are recorded only while both are unset, and
                                    // MouseUp resets them to NaN and null.
                                    if (!string.IsNullOrEmpty(point.QualitativeArgument))
                                    {
                                        if (double.IsNaN(_clickedValue) && _clickedArgument == null)
                                        {
                                            var clickedArgument = point.QualitativeArgument;
                                            var clickedValue = point.NumericalValue;
                                            var firstArgument = trendLine.first.argument;
                                            var secondArgument = trendLine.second.argument;

                                            if (firstArgument != clickedArgument && (secondArgument != clickedArgument))
                                            {
                                                _clickedValue = clickedValue;
                                                _clickedArgument = clickedArgument;

                                                movingTrendLine = trendLine;
                                                movingTrendLine.moveAll = true;

                                                // Writes the recorded drag reference to the console.
                                                Console.WriteLine($"{_clickedArgument}, {_clickedValue}");
                                            }
                                        }
                                    }
                                }
                            }
                        }

                        // The selection widens to related series. An Indicator tag selects every
                        // series with an equal tag. An IndicatorData tag selects every series in
                        // the same pane. Any other tag type leaves the list empty, so only the
                        // trend-line flags set above take effect.
                        if (series != null && series.Tag != null)
                        {
                            var seriesList = new List<Series>();

                            if (series.Tag.GetType() == typeof(MODEL_SubIndicator.Indicator))
                                seriesList = chartControl차트.Series.Where(x => x.Tag != null && x.Tag.Equals(series.Tag as MODEL_SubIndicator.Indicator)).Select(x => x as Series).ToList();
                            else if (series.Tag.GetType() == typeof(MODEL_SubIndicator.Indicator.IndicatorData))
                            {
                                XYDiagramPane pane = ((series.View as XYDiagramSeriesViewBase).Pane) as XYDiagramPane;
                                seriesList = chartControl차트.Series.Where(x => ((x.SeriesView as XYDiagramSeriesViewBase).Pane).Equals(pane)).Select(x => x as Series).ToList();
                            }

                            foreach (Series _series in seriesList)
                            {
                                // Series without a legend are skipped and are not selected either.
                                if (_series.Legend == null)
                                {
                                    continue;
                                }

                                // Finds the legend item whose Tag is this series and makes it
                                // bold, using the control's font as the base. The series is then
                                // added to the chart selection.
                                CustomLegendItem customLegendItem = _series.Legend.CustomItems.Where(x => (x as CustomLegendItem).Tag.Equals(_series)).Select(x => x as CustomLegendItem).FirstOrDefault();
                                if (customLegendItem != null) customLegendItem.Font = new Font(this.Font, FontStyle.Bold);

                                chartControl차트.SetObjectSelection(_series);
                            }
                        }

                        // Reached for every series or legend hit outside drawing modes, so no
                        // drawing action follows a selection.
                        return;
                    }
                }

                // A line drawing mode claims the first untagged constant line, searching the
                // primary Y axis, the secondary Y axes, the primary X axis and then the secondary
                // X axes. That line gets a new MODEL_ConstantLine built with the horizontal flag.
                // If none is found, nothing happens.
                if (horizontalLineMode || verticalLineMode)
                {
                    DevExpress.XtraCharts.ConstantLine constantLine = diagram.AxisY.ConstantLines.Where(x => x.Tag == null).Select(x => x as DevExpress.XtraCharts.ConstantLine).FirstOrDefault();

                    if (constantLine == null)
                    {
                        foreach (SecondaryAxisY secondaryAxisX in diagram.SecondaryAxesY)
                        {
                            constantLine = secondaryAxisX.ConstantLines.Where(x => x.Tag == null).Select(x => x as DevExpress.XtraCharts.ConstantLine).FirstOrDefault();

                            if (constantLine != null)
                            {
                                break;
                            }
                        }
                    }

                    if (constantLine == null)
                    {
                        constantLine = diagram.AxisX.ConstantLines.Where(x => x.Tag == null).Select(x => x as DevExpress.XtraCharts.ConstantLine).FirstOrDefault();
                        if (constantLine == null)
                        {
                            foreach (SecondaryAxisX secondaryAxisX in diagram.SecondaryAxesX)
                            {
                                constantLine = secondaryAxisX.ConstantLines.Where(x => x.Tag == null).Select(x => x as DevExpress.XtraCharts.ConstantLine).FirstOrDefault();

                                if (constantLine != null)
                                {
                                    break;
                                }
                            }
                        }
                    }

                    if (constantLine != null) constantLine.Tag = new MODEL_ConstantLine(constantLine, horizontalLineMode);
                }

                // Trend lines are drawn only in the default pane. A click outside any pane, or
                // without an argument, does nothing.
                if (trendLineMode)
                {
                    if (point != null && point.Pane != null)
                    {
                        if (point.Pane != ((XYDiagram2D)diagram).DefaultPane) return;

                        DevExpress.XtraCharts.Series series = null;

                        // A trendLine series whose applyLine is false is the line in progress.
                        // With none, this click starts one. With one, this click sets its second
                        // endpoint and applies it.
                        series = chartControl차트.Series.Where(x => x.Name.Equals("trendLine") && x.Tag.GetType() == typeof(MODEL_TrendLine) && (x.Tag as MODEL_TrendLine).applyLine == false).Select(x => x as DevExpress.XtraCharts.Series).FirstOrDefault();

                        if (series == null)
                        {
                            if (string.IsNullOrEmpty(point.QualitativeArgument)) return;

                            StartTrendLine(series, point, e);
                        }
                        else
                        {
                            if (string.IsNullOrEmpty(point.QualitativeArgument)) return;

                            MODEL_TrendLine trendLine = series.Tag as MODEL_TrendLine;
                            trendLine.second = new MODEL_TrendLine.PointArgument { argument = point.QualitativeArgument, value = point.NumericalValue, location = e.Location };
                            trendLine.applyLine = true;

                            // StartTrendLine ignores the series passed in and always builds a new
                            // series, so completing a line also begins another line from the same
                            // point.
                            StartTrendLine(series, point, e);
                        }
                    }
                }
            }

            else if (e.Button == MouseButtons.Right)
            {
                // Right-click cancels every drawing mode, resets the toolbox, and removes toolbox
                // items that are not yet complete.
                horizontalLineMode = verticalLineMode = trendLineMode = textBoxMode = priceInfoMode = false;

                toolboxStatusFalse(null);

                removeNotCompletedToolbox();
            }
        }

        /// <summary>
        /// Creates a new one-point trendLine series together with two relative-position text
        /// annotations in the repository. The series argument is overwritten on the first line, so
        /// the caller's value is never used. Without a saved configuration, the defaults are no
        /// left or right extension, text shown, blue, thickness 1 and a solid line.
        /// </summary>
        public void StartTrendLine(DevExpress.XtraCharts.Series series, DiagramCoordinates coordinates, MouseEventArgs e)
        {
            series = new DevExpress.XtraCharts.Series("trendLine", ViewType.Line);
            DevExpress.XtraCharts.Annotation firstTextAnnotation = new DevExpress.XtraCharts.TextAnnotation();
            firstTextAnnotation.ShapePosition = new RelativePosition();
            chartControl차트.AnnotationRepository.Add(firstTextAnnotation);

            DevExpress.XtraCharts.Annotation secondTextAnnotation = new DevExpress.XtraCharts.TextAnnotation();
            secondTextAnnotation.ShapePosition = new RelativePosition();
            chartControl차트.AnnotationRepository.Add(secondTextAnnotation);

            // The saved configuration is looked up by the connector's ID and the current indicator
            // file name. It may be null.
            var configure = MODEL_SubIndicatorConfigure.getConfigure(Connector_BP.ID, _indicatorFileName);
            MODEL_TrendLine trendLine = new MODEL_TrendLine(series, firstTextAnnotation, secondTextAnnotation, new MODEL_TrendLine.PointArgument { argument = coordinates.QualitativeArgument, value = coordinates.NumericalValue, location = e.Location }, configure != null && configure.defaultTrendLineExpandLeft, configure != null && configure.defaultTrendLineExpandRight, configure == null || configure.defaultTextShowing, _AxisLabelXFormatter._formatX, configure == null ? Color.Blue : configure.defaultColor, configure == null ? 1 : configure.defaultTickness, configure == null ? DashStyle.Solid : configure.defaultDashStyle);
            // If the new view's pane is not the default pane, it is moved to the clicked pane and
            // bound to the primary Y axis.
            if ((series.View as XYDiagramSeriesViewBase).Pane != ((XYDiagram2D)diagram).DefaultPane)
            {
                (series.View as XYDiagramSeriesViewBase).Pane = coordinates.Pane;
                (series.View as XYDiagramSeriesViewBase).AxisY = (AxisYBase)diagram.AxisY;
            }

            // A qualitative scale matches the string arguments stored in the model's endpoints.
            series.ArgumentScaleType = ScaleType.Qualitative;
            series.Tag = trendLine;
            // The colour and dash style come from the model, so they reflect the configuration
            // defaults resolved above.
            series.View.Color = trendLine.color;
            (series.View as LineSeriesView).LineStyle.DashStyle = trendLine.dashType;
            (series.View as LineSeriesView).MarkerVisibility = DefaultBoolean.False;
            (((series.View as LineSeriesView).LineMarkerOptions) as MarkerBase).Kind = MarkerKind.Square;
            // Only the first point is added here. The second endpoint is set on the model by a
            // later click.
            series.Points.Add(new SeriesPoint(coordinates.QualitativeArgument, new double[] { coordinates.NumericalValue }));
            chartControl차트.Series.Add(series);
        }

        /// <summary>
        /// Ends any drag started in MouseDown, and on a still click in text box mode places a new
        /// text annotation.
        /// </summary>
        private void chartControl차트_MouseUp(object sender, MouseEventArgs e)
        {
            CurrentMouseDownStatus = false;

            // Clearing all three move flags, re-enabling X scrolling on the default pane and
            // resetting the drag reference lets the next body grab record a fresh reference.
            if (movingTrendLine != null)
            {
                movingTrendLine.moveFirst = false;
                movingTrendLine.moveRight = false;
                movingTrendLine.moveAll = false;
                (diagram.DefaultPane as XYDiagramPane).EnableAxisXScrolling = DefaultBoolean.True;

                movingTrendLine = null;
                _clickedValue = double.NaN;
                _clickedArgument = null;
            }

            // Only an exact same-pixel release counts as a click. Any movement skips text
            // placement.
            if (mouseDownPoint.X == e.Location.X && mouseDownPoint.Y == e.Location.Y)
            {
                ChartHitInfo info = chartControl차트.CalcHitInfo(e.X, e.Y);

                // A click on an existing annotation does not create a new text box.
                if (textBoxMode && !info.InAnnotation)
                {
                    DiagramCoordinates point = (diagram as XYDiagram2D).PointToDiagram(e.Location);

                    // A click outside every pane creates nothing.
                    if (point.Pane == null) return;

                    TextAnnotation ta = new TextAnnotation();
                    PaneAnchorPoint pap = new PaneAnchorPoint();
                    pap.Pane = point.Pane;
                    pap.AxisXCoordinate.AxisValue = point.QualitativeArgument;
                    // Only the default pane anchors the text at the clicked value. In other panes
                    // only the X coordinate is set.
                    if (pap.Pane == diagram.DefaultPane) pap.AxisYCoordinate.AxisValue = point.NumericalValue;
                    ta.AnchorPoint = pap;
                    ta.ShapePosition = new RelativePosition();
                    RelativePosition sp = (ta.ShapePosition as RelativePosition);
                    // A zero connector length and angle put the text box directly at the anchor
                    // point.
                    sp.ConnectorLength = 0;
                    sp.Angle = 0;


                    MODEL_TextAnnotation model_textAnnotation = new MODEL_TextAnnotation(ta) { font = this.Font };

                    // The annotation is added only when the settings dialog is confirmed and the
                    // text is not blank. Otherwise the new TextAnnotation is simply discarded.
                    if (new renrirel.Dialog.Dialog_TextAnnotationSettings(_Main, model_textAnnotation).ShowDialog())
                    {
                        if (!string.IsNullOrEmpty(model_textAnnotation.text.Trim()))
                        {
                            ta.LabelMode = false;
                            ta.RuntimeEditing = false;
                            // The user can drag the annotation at run time but cannot edit its
                            // text in place.
                            ta.RuntimeMoving = true;
                            ta.ConnectorStyle = AnnotationConnectorStyle.None;
                            ta.BackColor = model_textAnnotation.isBackColor ? model_textAnnotation.backColor : Color.Empty;

                            // Tagging the annotation with its model lets MouseDown recognise it as
                            // a MODEL_TextAnnotation when it is clicked for selection.
                            ta.Tag = model_textAnnotation;

                            ta.Font = model_textAnnotation.font;
                            ta.TextColor = model_textAnnotation.foreColor;
                            ta.Text = model_textAnnotation.text;

                            ta.EnableAntialiasing = DefaultBoolean.True;

                            chartControl차트.AnnotationRepository.Add(ta);
                        }
                    }
                }
            }
        }
    }
}
