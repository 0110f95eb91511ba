/*
 * Turns mouse presses and releases on the stock chart into selections, deletions and drawing
 * actions, depending on which drawing mode flag is set. A press first checks pane delete images
 * and constant lines. If the press missed a series, nearby points are probed for one. It then
 * selects annotations or series, grabs trend line endpoints for dragging, or places price info,
 * constant lines or trend lines, with StartTrendLine building each new trend line series. The
 * release clears the drag state that the press set up, and it adds a text annotation only when the
 * pointer did not move.
 */
using DevExpress.Charts.Native;
using DevExpress.Utils;
using DevExpress.XtraCharts;
using renrirel.Connect;
using renrirel.Dialog;
using renrirel.Libs;
using renrirel.Model;
using renrirel.Structs;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using static System.Net.Mime.MediaTypeNames;

namespace renrirel.Page
{
    public partial class Page_Content_Index : UserControl, ICanReceive_YOAData
    {
        /// <summary>
        /// Records the press and runs the first branch that matches the hit. A right press clears
        /// every drawing mode. Presses on the chart but outside the diagram are ignored for both
        /// buttons.
        /// </summary>
        private void chartControl차트_MouseDown(object sender, MouseEventArgs e)
        {
            CurrentMouseDownStatus = true;
            // MouseUp compares this point with the release point, so text boxes are only created
            // by a click with no drag.
            mouseDownPoint = e.Location;
            ChartHitInfo info = chartControl차트.CalcHitInfo(e.X, e.Y);
            // check image click
            if (info.InAnnotation)
            {
                // Image annotations act as buttons only when no drawing mode is on, so a drawing
                // click over one falls through to the normal handling.
                if(!horizontalLineMode && !verticalLineMode && !trendLineMode && !textBoxMode)
                {
                    if (info.Annotation.Tag != null)
                    {
                        if (info.Annotation.GetType() == typeof(ImageAnnotation))
                        {
                            if (info.Annotation.Tag.GetType() == typeof(XYDiagramPane))
                            {


                                // The image's Tag holds the pane it belongs to. Every series drawn
                                // in that pane is selected, and then the Delete key handler is
                                // called, so the pane is removed by the same path as a keyboard
                                // delete.
                                var paneSeries = (info.Annotation.Tag as XYDiagramPane);

                                List<Series> seriesToDelete = chartControl차트.Series.Where(x => (x.SeriesView as XYDiagramSeriesViewBase).Pane.Equals(paneSeries)).Select(x => x as Series).ToList();
                                foreach (Series _series in seriesToDelete)
                                    chartControl차트.SetObjectSelection(_series);

                                chartControl차트_KeyDown(sender, new KeyEventArgs(Keys.Delete));
                                return;
                            }
                        }
                    }
                }
            }

            // Hits on titles, legends or margins end here, before the left and right button
            // branches run.
            if (info.InChart && !info.InDiagram) return;
            if (e.Button == MouseButtons.Left)
            {
                //check CS / click constant line
                if(info.InConstantLine && !horizontalLineMode && !verticalLineMode && !trendLineMode && !textBoxMode && info.ConstantLine.Tag != null)
                {
                    chartControl차트.ClearChartElementSelection();
                    if (info.ConstantLine.Tag.GetType() == typeof(MODEL_ConstantLine))
                        (info.ConstantLine.Tag as MODEL_ConstantLine).selected = true;
                    return;
                }
                // Pixel tolerance, in each direction, for hitting thin series lines.
                int range = 10;
                try
                {
                    // When the press missed a series, the code probes horizontal offsets from -10
                    // to +10 and takes the first probe that lands on a series. If none does, it
                    // tries the same offsets vertically. Because the scan starts at -10, the
                    // leftmost or topmost hit wins, not the closest. For example, a click at x=200
                    // probes x=190 through x=210.
                    if (!info.InSeries && !info.InCustomLegendItem)
                    {
                        //mouse left click add range
                        if (!info.InSeries)
                        {
                            int i = range * -1;
                            ChartHitInfo probe = null;
                            while (i <= range)
                            {
                                // info takes a probe only when it hits a series; otherwise it
                                // keeps the result of the actual click point.
                                probe = chartControl차트.CalcHitInfo(e.Location.X + i, e.Location.Y);
                                if (probe.InSeries)
                                {
                                    info = probe;
                                    break;
                                }
                                i++;
                            }
                            if (!info.InSeries)
                            {
                                i = range * -1;
                                while (i <= range)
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

                // Annotation clicks with no mode active (price info mode included) always return
                // here. A text or price info annotation becomes the single selected one of its
                // model type, and other annotations are simply ignored.
                if (info.InAnnotation)
                {
                    if (!horizontalLineMode && !verticalLineMode && !trendLineMode && !textBoxMode && !priceInfoMode)
                    {
                        if (info.Annotation.Tag != null)
                        {
                            if (info.Annotation.Tag.GetType() == typeof(MODEL_TextAnnotation))
                            {
                                // Deselects every other text annotation first, so at most one text
                                // model stays selected.
                                foreach (var a in chartControl차트.AnnotationRepository)
                                {
                                    if (a.Tag != null && a.Tag.GetType() == typeof(MODEL_TextAnnotation))
                                        (a.Tag as MODEL_TextAnnotation).selected = false;
                                }
                                (info.Annotation.Tag as MODEL_TextAnnotation).selected = true;
                            }
                            else if (info.Annotation.Tag.GetType() == typeof(MODEL_PriceInfo))
                            {
                                foreach (var a in chartControl차트.AnnotationRepository)
                                {
                                    if (a.Tag != null && a.Tag.GetType() == typeof(MODEL_PriceInfo))
                                        (a.Tag as MODEL_PriceInfo).selected = false;
                                }
                                (info.Annotation.Tag as MODEL_PriceInfo).selected = true;
                            }
                        }
                        return;
                    }
                }

                // Past this point the click starts a new action, so any earlier element selection
                // is dropped.
                chartControl차트.ClearChartElementSelection();

                // Converts the pixel position into an axis argument string and a value. The
                // branches below use these coordinates instead of pixels.
                DiagramCoordinates coordinates = diagram.PointToDiagram(e.Location);

                // draw PriceInfo
                if (priceInfoMode)
                {
                    // Price info takes two clicks. The first click creates a model holding the
                    // start argument. The second finds the model that is not yet complete, among
                    // the X axis constant lines' tags, and gives it the end argument and a
                    // timestamp. This branch does not return, so series selection below can still
                    // run.
                    MODEL_PriceInfo inProgressInfo = null;
                    foreach (ConstantLine constantLine in diagram.AxisX.ConstantLines)
                    {
                        if (constantLine.Tag != null && constantLine.Tag.GetType() == typeof(MODEL_PriceInfo))
                        {
                            MODEL_PriceInfo info_ = constantLine.Tag as MODEL_PriceInfo;
                            if (!info_.complete)
                            {
                                inProgressInfo = info_;
                                break;
                            }
                        }
                    }
                    if (inProgressInfo == null)
                    {
                        inProgressInfo = new MODEL_PriceInfo(chartControl차트, _AxisLabelXFormatter._formatX);
                        inProgressInfo.before = coordinates.QualitativeArgument;
                    }
                    else
                    {
                        inProgressInfo.after = coordinates.QualitativeArgument;
                        inProgressInfo.makeTime = DateTime.Now;
                    }
                }
                // select series or grab trend line
                if (info.InSeries || info.InCustomLegendItem)
                {
                    // Series selection and grabbing only happen with no line or text mode on.
                    // Price info mode does not block them.
                    if (!horizontalLineMode && !verticalLineMode && !trendLineMode && !textBoxMode)
                    {
                        Series series = null;
                        if (info.InSeries)
                            series = info.Series as Series;
                        else
                        {
                            // A legend item whose Tag is not a Series is only made bold, and
                            // nothing is selected.
                            if (info.CustomLegendItem.Tag.GetType() == typeof(Series))
                                series = info.CustomLegendItem.Tag as Series;
                            else
                            {
                                info.CustomLegendItem.Font = new Font(info.CustomLegendItem.Font, FontStyle.Bold);
                                return;
                            }
                        }
                        // Trend lines are recognised by the series name "trendLine", and their Tag
                        // holds the MODEL_TrendLine. Setting moveFirst, moveRight or moveAll
                        // together with movingTrendLine tells the drag handling which part to move
                        // until MouseUp clears them.
                        if (series.Name.Equals("trendLine"))
                        {
                            MODEL_TrendLine trendLine = series.Tag as MODEL_TrendLine;
                            trendLine.selected = true;
                            // A vertical trend line has both endpoints on one argument, so
                            // argument indexes cannot tell the endpoints apart. Instead the value
                            // distance is compared with 1/20 of the line's height. For example,
                            // with values 100 and 80 the tolerance is 1, so a click at 99.5 grabs
                            // the first point.
                            if (trendLine.first.argument == coordinates.QualitativeArgument && trendLine.first.argument == trendLine.second.argument)
                            {
                                double maxFiError = Math.Abs((trendLine.first.value - trendLine.second.value) / 20);

                                if (trendLine.first.value > trendLine.second.value)
                                {
                                    if (trendLine.first.value - coordinates.NumericalValue < maxFiError)
                                    {
                                        movingTrendLine = trendLine;
                                        trendLine.moveFirst = true;
                                    }

                                    if (coordinates.NumericalValue - trendLine.second.value < maxFiError)
                                    {
                                        movingTrendLine = trendLine;
                                        trendLine.moveRight = true;
                                    }
                                }
                                else
                                {
                                    if (trendLine.second.value - coordinates.NumericalValue < maxFiError)
                                    {
                                        movingTrendLine = trendLine;
                                        trendLine.moveRight = true;
                                    }

                                    if (coordinates.NumericalValue - trendLine.first.value < maxFiError)
                                    {
                                        movingTrendLine = trendLine;
                                        trendLine.moveFirst = true;
                                    }
                                }
                            }
                            else
                            {
                                // For other lines, endpoints are matched by their index among the
                                // "주가" series arguments. The click must be on the same index, or
                                // within one index once the axis holds 125 or more points. If an
                                // argument is missing from the list, IndexOf gives -1, and two
                                // missing arguments count as a match.
                                var list = chartControl차트.Series["주가"].Points.Select(x => x.Argument.ToString()).ToList();
                                int clickIndex = list.IndexOf(coordinates.QualitativeArgument);
                                if (Math.Abs(list.IndexOf(trendLine.first.argument) - clickIndex) <= (chartControl차트.AxisXCount < 125 ? 0 : 1))
                                {
                                    movingTrendLine = trendLine;
                                    trendLine.moveFirst = true;
                                }
                                else if (Math.Abs(list.IndexOf(trendLine.second.argument) - clickIndex) <= (chartControl차트.AxisXCount < 125 ? 0 : 1))
                                {
                                    movingTrendLine = trendLine;
                                    trendLine.moveRight = true;
                                }
                                else
                                {
                                    if (!string.IsNullOrEmpty(coordinates.QualitativeArgument))
                                    {
                                        // A click on the body of the line grabs the whole line.
                                        // The click's argument and value are stored as the drag
                                        // anchor. NaN together with null means no anchor is held,
                                        // and MouseUp restores that state. A click on an
                                        // endpoint's argument does not start a whole-line move.
                                        if (double.IsNaN(_clickedValue) && _clickedArgument == null)
                                        {
                                            string argument = coordinates.QualitativeArgument;
                                            double value = coordinates.NumericalValue;
                                            string firstArg = trendLine.first.argument;
                                            string secondArg = trendLine.second.argument;
                                            if (firstArg != argument && secondArg != argument)
                                            {
                                                _clickedValue = value;
                                                _clickedArgument = argument;

                                                movingTrendLine = trendLine;
                                                movingTrendLine.moveAll = true;
                                                Console.WriteLine(_clickedArgument + ", " + _clickedValue.ToString());
                                            }
                                        }
                                    }
                                }
                            }

                            // Horizontal scrolling is turned off while a trend line is grabbed, so
                            // the drag moves the line rather than panning the axis. MouseUp turns
                            // it back on.
                            if (movingTrendLine != null)
                                (chartControl차트.Diagram as XYDiagram).DefaultPane.EnableAxisXScrolling = DevExpress.Utils.DefaultBoolean.False;
                        }
                        // Indicator series are selected as a group. With an Indicator tag, every
                        // series sharing that indicator is selected. With an IndicatorData tag,
                        // every series in the same pane is selected. Trend line tags match neither
                        // case, so the list stays empty for them.
                        if (series != null && series.Tag != null)
                        {
                            List<Series> seriesList = new List<Series>();
                            if (series.Tag.GetType() == typeof(MODEL_SubIndicator.Indicator))
                                seriesList = chartControl차트.Series.Where(x => x.Tag != null && x.Tag.Equals(series.Tag as MODEL_SubIndicator.Indicator)).Select(x => x as Series).ToList();
                            else if (series.Tag.GetType() == typeof(MODEL_SubIndicator.Indicator.IndicatorData))
                            {
                                XYDiagramPane xYDiagramPane = (series.View as XYDiagramSeriesViewBase).Pane as XYDiagramPane;
                                seriesList = chartControl차트.Series.Where(x => ((x.SeriesView as XYDiagramSeriesViewBase).Pane.Equals(xYDiagramPane))).Select(x => x as Series).ToList();
                            }

                            foreach (Series _series in seriesList)
                            {
                                if (_series.Legend == null)
                                    continue;
                                // The legend item for a series is the custom item whose Tag is
                                // that series. It is made bold to show the selection.
                                CustomLegendItem customLegendItem = _series.Legend.CustomItems.Where(x => (x as CustomLegendItem).Tag.Equals(_series)).Select(x => x as CustomLegendItem).FirstOrDefault();
                                if (customLegendItem != null)
                                    customLegendItem.Font = new Font(this.Font, FontStyle.Bold);
                                chartControl차트.SetObjectSelection(_series);
                            }
                        }

                        return;
                    }
                }

                //do draw line chart
                if (horizontalLineMode || verticalLineMode)
                {
                    ConstantLine newConstantLine = diagram.AxisY.ConstantLines.Where(x => (x as ConstantLine).Tag == null).Select(x => x as ConstantLine).FirstOrDefault();
                    if (newConstantLine == null)
                    {
                        foreach (SecondaryAxisY secondaryAxisY in diagram.SecondaryAxesY)
                        {
                            newConstantLine = secondaryAxisY.ConstantLines.Where(x => (x as ConstantLine).Tag == null).Select(x => x as ConstantLine).FirstOrDefault();
                            if (newConstantLine != null)
                            {
                                break;
                            }
                        }

                        if (newConstantLine == null)
                            newConstantLine = diagram.AxisX.ConstantLines.Where(x => (x as ConstantLine).Tag == null).Select(x => x as ConstantLine).FirstOrDefault();

                        if (newConstantLine == null)
                        {
                            foreach (SecondaryAxisX axisX in diagram.SecondaryAxesX)
                            {
                                newConstantLine = axisX.ConstantLines.Where(x => (x as ConstantLine).Tag == null).Select(x => x as ConstantLine).FirstOrDefault();
                                if (newConstantLine != null)
                                {
                                    break;
                                }
                            }
                        }
                    }

                    if (newConstantLine != null)
                        newConstantLine.Tag = new MODEL_ConstantLine(newConstantLine, horizontalLineMode);
                }
                // Trend lines can only be drawn in the default pane, and only on a point that maps
                // to an argument.
                if (trendLineMode)
                {
                    if (coordinates == null || coordinates.Pane == null)
                        return;
                    if (coordinates.Pane != diagram.DefaultPane)
                        return;
                    // A trend line series with applyLine still false is the line waiting for its
                    // second point.
                    Series series = chartControl차트.Series.Where(x => x.Name.Equals("trendLine") && x.Tag.GetType() == typeof(MODEL_TrendLine) && !(x.Tag as MODEL_TrendLine).applyLine).Select(x => x as Series).FirstOrDefault();
                    if (series == null)
                    {
                        if (string.IsNullOrEmpty(coordinates.QualitativeArgument))
                            return;
                        // The series argument here is null. StartTrendLine builds its own series
                        // in any case.
                        StartTrendLine(series, coordinates, e);
                    }
                    else
                    {
                        if (string.IsNullOrEmpty(coordinates.QualitativeArgument))
                            return;
                        // The second click fixes the pending line's end point and marks it
                        // applied. It then starts a new pending line at the same spot, so
                        // consecutive clicks chain line segments until the mode is cancelled.
                        MODEL_TrendLine trendLine = series.Tag as MODEL_TrendLine;
                        trendLine.second = new MODEL_TrendLine.PointArgument()
                        {
                            argument = coordinates.QualitativeArgument,
                            value = coordinates.NumericalValue,
                            location = e.Location
                        };
                        trendLine.applyLine = true;
                        StartTrendLine(series, coordinates, e);
                    }
                }
            }
            else if (e.Button == MouseButtons.Right)
            {
                // A right click cancels every drawing mode, resets the toolbox state, and has
                // unfinished toolbox items removed.
                horizontalLineMode = false;
                verticalLineMode = false;
                trendLineMode = false;
                textBoxMode = false;
                priceInfoMode = false;
                toolboxStatusFalse(null);
                removeNotCompletedToolbox();
            }
        }

        /// <summary>
        /// Creates a pending trend line series holding a single point at the click position,
        /// together with two text annotations registered with the chart for the MODEL_TrendLine.
        /// The series parameter is overwritten right away, so the value passed in is never used.
        /// </summary>
        public void StartTrendLine(Series series, DiagramCoordinates coordinates, MouseEventArgs e)
        {
            series = new Series("trendLine", ViewType.Line);

            Annotation annotationLT = new TextAnnotation();
            annotationLT.ShapePosition = new RelativePosition();
            chartControl차트.AnnotationRepository.Add(annotationLT);

            Annotation annotationRT = new TextAnnotation();
            annotationRT.ShapePosition = new RelativePosition();
            chartControl차트.AnnotationRepository.Add(annotationRT);

            // Default style and extend settings come from the saved indicator configuration for
            // the connected ID. Without a configuration, the line is blue, thickness 1 and solid,
            // with text shown and no extension on either side.
            MODEL_SubIndicatorConfigure.Configure indicatorConfigure = MODEL_SubIndicatorConfigure.getConfigure(Connect.Connector_BP.ID, _indicatorFileName);
            MODEL_TrendLine trend = new MODEL_TrendLine(
                series,
                annotationLT,
                annotationRT,
                new MODEL_TrendLine.PointArgument()
                {
                    argument = coordinates.QualitativeArgument,
                    value = coordinates.NumericalValue,
                    location = e.Location
                },
                indicatorConfigure != null && indicatorConfigure.defaultTrendLineExpandLeft,
                indicatorConfigure != null && indicatorConfigure.defaultTrendLineExpandRight,
                indicatorConfigure == null || indicatorConfigure.defaultTextShowing,
                _AxisLabelXFormatter._formatX,
                indicatorConfigure == null ? Color.Blue : indicatorConfigure.defaultColor,
                indicatorConfigure == null ? 1 : indicatorConfigure.defaultTickness,
                indicatorConfigure == null ? DashStyle.Solid : indicatorConfigure.defaultDashStyle);


            // A series that is not in the default pane is moved to the clicked pane and tied to
            // the primary Y axis.
            if ((series.View as XYDiagramSeriesViewBase).Pane != diagram.DefaultPane)
            {
                (series.View as XYDiagramSeriesViewBase).Pane = coordinates.Pane;
                (series.View as XYDiagramSeriesViewBase).AxisY = diagram.AxisY;
            }

            // Qualitative scaling makes the point's X position come from the argument string, the
            // same form as the coordinates' QualitativeArgument.
            series.ArgumentScaleType = ScaleType.Qualitative;
            series.Tag = trend;
            series.View.Color = trend.color;
            (series.View as LineSeriesView).LineStyle.DashStyle = trend.dashType;
            (series.View as LineSeriesView).MarkerVisibility = DevExpress.Utils.DefaultBoolean.False;
            (series.View as LineSeriesView).LineMarkerOptions.Kind = MarkerKind.Square;
            // Only the first point is added here. The second point is set on the model by the next
            // click in MouseDown.
            series.Points.Add(new SeriesPoint(coordinates.QualitativeArgument, new double[] { coordinates.NumericalValue }));

            chartControl차트.Series.Add(series);
        }

        /// <summary>
        /// Ends any trend line drag and resets the whole-line anchor to NaN and null, so the next
        /// press can record a new one. A text annotation is created only when the release is at the
        /// exact pixel of the press.
        /// </summary>
        private void chartControl차트_MouseUp(object sender, MouseEventArgs e)
        {
            CurrentMouseDownStatus = false;
            if (movingTrendLine != null)
            {
                movingTrendLine.moveFirst = false;
                movingTrendLine.moveRight = false;
                movingTrendLine.moveAll = false;
                (chartControl차트.Diagram as XYDiagram).DefaultPane.EnableAxisXScrolling = DevExpress.Utils.DefaultBoolean.True;
                movingTrendLine = null;
                _clickedValue = double.NaN;
                _clickedArgument = null;
            }
            // Any movement between press and release counts as a drag, and nothing more is done.
            if (mouseDownPoint.X != e.Location.X || mouseDownPoint.Y != e.Location.Y)
                return;
            ChartHitInfo info = chartControl차트.CalcHitInfo(e.X, e.Y);
            
            // In text box mode, a click on empty diagram space asks for text and places an
            // annotation there. A click on an existing annotation does not create one.
            if (textBoxMode && !info.InAnnotation)
            {
                DiagramCoordinates coordinates = diagram.PointToDiagram(e.Location);
                if (coordinates.Pane == null)
                    return;
                TextAnnotation annotation = new TextAnnotation();
                PaneAnchorPoint anchor = new PaneAnchorPoint();
                // The annotation is anchored to the click's pane and argument. The Y value is set
                // only in the default pane. In other panes, the Y coordinate is left at its
                // default.
                anchor.Pane = coordinates.Pane;
                anchor.AxisXCoordinate.AxisValue = coordinates.QualitativeArgument;
                if (anchor.Pane == diagram.DefaultPane)
                    anchor.AxisYCoordinate.AxisValue = coordinates.NumericalValue;
                annotation.AnchorPoint = anchor;
                annotation.ShapePosition = new RelativePosition();
                RelativePosition position = (annotation.ShapePosition as RelativePosition);
                // Zero connector length and zero angle place the text box right on the anchor
                // point.
                position.ConnectorLength = 0;
                position.Angle = 0;

                MODEL_TextAnnotation model = new MODEL_TextAnnotation(annotation) { font = this.Font };
                // The annotation is added to the chart only if the dialog is confirmed and the
                // text is not empty. Otherwise it is discarded.
                if (new Dialog_TextAnnotationSettings(_Main, model).ShowDialog())
                {
                    if (!string.IsNullOrEmpty(model.text))
                    {
                        // Runtime moving is on and in-place editing is off, so the user can drag
                        // the text but cannot edit it directly on the chart. The model is kept in
                        // Tag so that MouseDown can select it later.
                        annotation.LabelMode = false;
                        annotation.RuntimeEditing = false;
                        annotation.RuntimeMoving = true;
                        annotation.ConnectorStyle = AnnotationConnectorStyle.None;
                        annotation.BackColor = model.isBackColor ? model.backColor : Color.Empty;
                        annotation.Tag = model;
                        annotation.Font = model.font;
                        annotation.TextColor = model.foreColor;
                        annotation.Text = model.text;
                        annotation.EnableAntialiasing = DevExpress.Utils.DefaultBoolean.True;
                        chartControl차트.AnnotationRepository.Add(annotation);
                    }
                }
            }
        }
    }
}
