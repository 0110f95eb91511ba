/*
 * Handles pointer movement over the stock chart and sends it down one of several paths depending
 * on state. If a trend line is being dragged, one or both of its end points move and the handler
 * returns. Otherwise hover markers on trend lines are updated. After that, the handler either
 * builds a crosshair tooltip for the category under the cursor or updates the preview object of
 * the active drawing mode. Tooltip rows come from the chart's own series, the code-info model and
 * the visibility settings, and are shown through a shared tooltip form and tooltip controller.
 * Drag state lives in movingTrendLine, _clickedArgument and _clickedValue; the last two act as the
 * drag anchor and are advanced here after each applied move.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using Newtonsoft.Json;
using DevExpress.XtraCharts;
using Newtonsoft.Json.Linq;
using DevExpress.XtraEditors;

using renrirel.Structs;
using renrirel.Model;
using DevExpress.XtraVerticalGrid;
using System.Security.AccessControl;

namespace renrirel.Page
{
    public partial class Page_Content_Info : UserControl, ICanReceive_YOAData
    {
        /// <summary>
        /// Runs on every mouse move. The drag branch comes first and always returns, so hover,
        /// tooltip and preview updates never run while a trend line is being dragged.
        /// </summary>
        private void chartControl차트_MouseMove(object sender, MouseEventArgs e)
        {
            // Crosshair lines are switched on at the start of every move. Near the end they are
            // switched off again when a drawing or info mode other than trend line is active, so
            // the final state follows the current mode.
            chartControl차트.Refresh();
            chartControl차트.CrosshairOptions.ShowValueLine = true;
            chartControl차트.CrosshairOptions.ShowArgumentLine = true;

            // The diagram coordinates and the hit info are each taken once from the same pointer
            // location and shared by every branch below.
            DevExpress.XtraCharts.DiagramCoordinates current = diagram.PointToDiagram(e.Location);
            ChartHitInfo hitInfo = chartControl차트.CalcHitInfo(e.Location, true);
            // A non-null movingTrendLine means a trend line is being dragged. This branch ends
            // with a return, so nothing after it runs during a drag.
            if (movingTrendLine != null)
            {

                // With moveAll, both end points shift by the same offset and the slope is kept.
                // Otherwise only the grabbed point follows the pointer.
                if (movingTrendLine.moveAll)
                {
                    // 평행이동

                    var numValue = current.NumericalValue;

                    // A numeric value of exactly zero is treated as no usable position. The move
                    // is skipped and the anchor is left unchanged.
                    if (numValue == 0) return;

                    var argument = current.QualitativeArgument;

                    // An empty argument means no category is under the pointer, so there is
                    // nothing to measure the horizontal offset against.
                    if (string.IsNullOrEmpty(argument)) return;

                    // Offsets are measured from the previous pointer position, not from the start
                    // of the drag, so each event applies only the change since the last one.
                    // Example: anchor value 10000 and pointer value 10250 give moveValue 250, and
                    // both end values rise by 250.
                    var moveValue = numValue - _clickedValue;
                    // moveCount is the category distance that GetCountBetweenArguments returns
                    // from the anchor argument to the current one. It is later passed to
                    // NextIntervalArgument for each end point.
                    var moveCount = chartControl차트.GetCountBetweenArguments(_clickedArgument, argument);

                    // When neither the category nor the value changed, nothing is written and the
                    // anchor stays where it is.
                    if (moveCount != 0 || moveValue != 0)
                    {
                        var after_value_first = movingTrendLine.first.value + moveValue;
                        var after_value_second = movingTrendLine.second.value + moveValue;
                        try
                        {
                            // If a shifted end value falls outside the visible Y range but still
                            // inside the whole range, the visible range is stretched to that value
                            // so the line stays on screen. A value beyond the whole range leaves
                            // the visible range unchanged.
                            var minY = Convert.ToDouble(diagram.AxisY.VisualRange.MinValue);
                            var maxY = Convert.ToDouble(diagram.AxisY.VisualRange.MaxValue);
                            if (minY > after_value_first || maxY < after_value_first)
                            {
                                if (minY > after_value_first)
                                {
                                    if (after_value_first >= Convert.ToDouble(diagram.AxisY.WholeRange.MinValue))
                                        diagram.AxisY.VisualRange.MinValue = after_value_first;
                                }

                                if (maxY < after_value_first)
                                {
                                    if (after_value_first <= Convert.ToDouble(diagram.AxisY.WholeRange.MaxValue))
                                        diagram.AxisY.VisualRange.MaxValue = after_value_first;
                                }
                            }

                            // The bounds are read again because the first end point may have just
                            // stretched them. The second end point is then checked against the
                            // updated range.
                            minY = Convert.ToDouble(diagram.AxisY.VisualRange.MinValue);
                            maxY = Convert.ToDouble(diagram.AxisY.VisualRange.MaxValue);
                            if (minY > after_value_second || maxY < after_value_second)
                            {
                                if (minY > after_value_second)
                                {
                                    if (after_value_second >= Convert.ToDouble(diagram.AxisY.WholeRange.MinValue))
                                        diagram.AxisY.VisualRange.MinValue = after_value_second;
                                }

                                if (maxY < after_value_second)
                                {
                                    if (after_value_second <= Convert.ToDouble(diagram.AxisY.WholeRange.MaxValue))
                                        diagram.AxisY.VisualRange.MaxValue = after_value_second;
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            // If a range bound cannot be converted to double, this event is
                            // dropped: nothing moves and the anchor is not advanced.
                            return;
                        }

                        // Each end argument is shifted by moveCount categories through
                        // NextIntervalArgument.
                        var after_argument_first = NextIntervalArgument(movingTrendLine.first.argument, moveCount);
                        var after_argument_second = NextIntervalArgument(movingTrendLine.second.argument, moveCount);
                        // If either shifted argument comes back empty, the whole move is cancelled
                        // on both axes, so the line is never moved only partly.
                        if (string.IsNullOrEmpty(after_argument_first) || string.IsNullOrEmpty(after_argument_second))
                        {
                            after_argument_first = movingTrendLine.first.argument;
                            after_argument_second = movingTrendLine.second.argument;
                            after_value_first = movingTrendLine.first.value;
                            after_value_second = movingTrendLine.second.value;
                        }

                        // The series points and the model end points are written together so the
                        // drawn line and MODEL_TrendLine stay in step. Points[0] pairs with first
                        // and Points[1] pairs with second.
                        movingTrendLine.series.Points[0].Values[0] = after_value_first;
                        movingTrendLine.series.Points[1].Values[0] = after_value_second;
                        movingTrendLine.series.Points[0].Argument = after_argument_first;
                        movingTrendLine.series.Points[1].Argument = after_argument_second;
                        movingTrendLine.first.value = after_value_first;
                        movingTrendLine.first.argument = after_argument_first;
                        movingTrendLine.second.value = after_value_second;
                        movingTrendLine.second.argument = after_argument_second;
                        movingTrendLine.refreshAnnotation();

                        // The anchor advances even when the move was cancelled above, so a blocked
                        // offset is discarded rather than applied on a later event.
                        _clickedArgument = argument;

                        _clickedValue = numValue;

                        // Extended lines are redrawn against the 주가 series because their end
                        // points have moved.
                        if (movingTrendLine.expandLeft || movingTrendLine.expandRight)
                            movingTrendLine.drawExpandLine(chartControl차트.Series["주가"]);
                        movingTrendLine.refreshAnnotation();
                    }
                }
                else
                {
                    // 한점만 이동
                    movingTrendLine.setMovePosition(current.QualitativeArgument, current.NumericalValue, e.Location);
                    // setMovePosition has just updated the grabbed end point from the current
                    // argument, value and pixel location. The extension and annotation are then
                    // redrawn as in the parallel move.
                    if (movingTrendLine.expandLeft || movingTrendLine.expandRight)
                        movingTrendLine.drawExpandLine(chartControl차트.Series["주가"]);
                    movingTrendLine.refreshAnnotation();

                }


                return;
            }

            // Trend-line series are recognised by a Tag whose exact runtime type is
            // MODEL_TrendLine; a subclass instance would not match this comparison.
            var trendLineSeries = chartControl차트.Series.Where(x => x.Tag != null && x.Tag.GetType() == typeof(MODEL_TrendLine));

            // Hover highlighting: only the series under the pointer gets mouseOver and visible
            // markers, and every other trend line loses mouseOver.
            if (hitInfo.InSeries && hitInfo.Series.Tag != null && hitInfo.Series.Tag.GetType() == typeof(MODEL_TrendLine))
            {

                foreach (var series_element in trendLineSeries)
                {
                    if (series_element.Equals(hitInfo.Series))
                    {
                        (series_element.Tag as MODEL_TrendLine).mouseOver = true;
                        (series_element.SeriesView as LineSeriesView).MarkerVisibility = DevExpress.Utils.DefaultBoolean.True;
                    }
                    else
                    {
                        (series_element.Tag as MODEL_TrendLine).mouseOver = false;
                        // Markers of a selected line stay visible even when the pointer is
                        // elsewhere.
                        if ((series_element.Tag as MODEL_TrendLine).selected == false)
                            (series_element.SeriesView as LineSeriesView).MarkerVisibility = DevExpress.Utils.DefaultBoolean.False;
                    }
                }
            }
            else
            {

                // With no trend line under the pointer, every trend line loses mouseOver and
                // unselected ones hide their markers.
                foreach (var series_element in trendLineSeries)
                {
                    (series_element.Tag as MODEL_TrendLine).mouseOver = false;
                    if ((series_element.Tag as MODEL_TrendLine).selected == false)
                        (series_element.SeriesView as LineSeriesView).MarkerVisibility = DevExpress.Utils.DefaultBoolean.False;
                }
            }

            // Crosshair mode is the state in which no drawing or info flag is set. textBoxMode and
            // priceInfoMode only suppress the crosshair tooltip here and have no branch of their
            // own below.
            bool IS_CROSSHAIR_MODE = !horizontalLineMode && !verticalLineMode && !trendLineMode && !textBoxMode && !priceInfoMode;


            if (IS_CROSSHAIR_MODE)
            {
                // While a mouse button is held, the tooltip is hidden and the handler ends.
                if (CurrentMouseDownStatus)
                {
                    toolTipController_Chart.HideHint();
                    return;
                }

                // Without a pane under the pointer there is nothing to describe, so the hint is
                // hidden.
                if (current.Pane == null)
                {
                    toolTipController_Chart.HideHint();
                    return;
                }

                // Point highlighting is turned off and free crosshair lines are set, each only
                // when the current value differs.
                if (chartControl차트.CrosshairOptions.HighlightPoints)
                    chartControl차트.CrosshairOptions.HighlightPoints = false;
                
                if (chartControl차트.CrosshairOptions.LinesMode != CrosshairLinesMode.Free)
                    chartControl차트.CrosshairOptions.LinesMode = CrosshairLinesMode.Free;


                // For chart types other than "t", the tooltip needs the pointer on a series, on a
                // point or in a non-default pane. For "t" it appears anywhere a pane exists.
                if (_MODEL_CODE_INFO.SELECT_CHART_TYPE != "t")
                {
                    if (hitInfo.InSeries == false && hitInfo.InSeriesPoint == false && hitInfo.InNonDefaultPane == false)
                    {
                        toolTipController_Chart.HideHint();
                        return;
                    }
                }

                var code = _MODEL_CODE_INFO.CODE;
                var codeName = _MODEL_CODE_INFO.CODENAME;
                string argument = current.QualitativeArgument;
                // The price data for the hovered category comes from GetSeriesStockFromArgument.
                // When that returns null, the handler ends and the current hint is left as it is.
                CODE_INFO mp = _MODEL_CODE_INFO.GetSeriesStockFromArgument(argument);
                if (mp == null)
                    return;

                // The title and date rows are added before the pane-specific rows, so they head
                // both the price tooltip and the indicator tooltip.
                _ChartToolTipForm.AddTitle(string.Format("{0}({1})", codeName, code));

                _ChartToolTipForm.AddBody("일자", argument);

                // The default pane shows price, volume and overlay values. Other panes show the
                // values of the sub-indicator that owns the pane.
                if (current.Pane.Equals(diagram.DefaultPane))
                {
                    try
                    {
                        long vol_tmp;
                        string vol_unit;
                        // With chart type "t" and tick "1", only the close row is shown; every
                        // other case lists open, high, low and close. Example: close 52300 and
                        // closePer 1.234 format as "52,300(1.23%)" under a culture that uses comma
                        // group separators.
                        if (_MODEL_CODE_INFO.SELECT_CHART_TYPE == "t" && _MODEL_CODE_INFO.SELECT_CHART_TICK == "1")
                        {
                            _ChartToolTipForm.AddBody("종가", string.Format("{0:N0}({1:F2}%)", mp.close, mp.closePer));
                        }
                        else
                        {
                            _ChartToolTipForm.AddBody("시가", string.Format("{0:N0}({1:F2}%)", mp.open, mp.openPer));
                            _ChartToolTipForm.AddBody("고가", string.Format("{0:N0}({1:F2}%)", mp.high, mp.highPer));
                            _ChartToolTipForm.AddBody("저가", string.Format("{0:N0}({1:F2}%)", mp.low, mp.lowPer));
                            _ChartToolTipForm.AddBody("종가", string.Format("{0:N0}({1:F2}%)", mp.close, mp.closePer));
                        }
                        _ChartToolTipForm.AddBody("거래량", string.Format("{0:N0}", mp.cheVol));
                        // The traded amount is split by GetValueByUnit into a scaled number and a
                        // unit string, which are printed side by side.
                        CommonControlLibrary.Utils.GetValueByUnit(mp.cheVal, out vol_tmp, out vol_unit);
                        _ChartToolTipForm.AddBody("거래대금", string.Format("{0:N0}{1}", vol_tmp, vol_unit));

                        string TOOLTIP_HEAD = " - 분할 가격 정보";
                        //주식분할가 표시가 보일경우만
                        if (_Main._PageSub_Setting.Get주식분할가Visible())
                        {
                            // The head is added only if some series Tag reads "분할가정보". Value rows
                            // come from every series whose name contains "분할" and that has a point
                            // at the hovered argument.
                            if (chartControl차트.Series.Where(s => s.Tag != null && s.Tag.ToString() == "분할가정보").ToArray().Length > 0)
                                _ChartToolTipForm.AddHead(TOOLTIP_HEAD);

                            foreach (Series add in chartControl차트.Series)
                            {
                                if (add.Name.Contains("분할"))
                                {
                                    // Points are matched by comparing the argument's string form
                                    // with the hovered category text, and the first match is used.
                                    var series_point = add.Points.Where(x => x.Argument.ToString() == argument).FirstOrDefault();
                                    if (series_point != null)
                                        _ChartToolTipForm.AddBody(add.Name, string.Format("{0:N0}", series_point.NumericalValue));
                                }
                            }
                        }

                        // The inflection head is added when either setting is visible, even if no
                        // matching point is found below.
                        TOOLTIP_HEAD = " - 변곡점 정보";

                        //변곡점이 하나라도 보일경우만
                        if (_Main._PageSub_Setting.Get주가변곡점Visible() || _Main._PageSub_Setting.Get지수변곡점Visible())
                            _ChartToolTipForm.AddHead(TOOLTIP_HEAD);

                        // Each inflection series is read inside its own try, so a failure on one
                        // does not skip the other or the indicator rows that follow. NaN values
                        // add no row.
                        try
                        {
                            if (_Main._PageSub_Setting.Get주가변곡점Visible())
                            {
                                Series CS = chartControl차트.Series["주가변곡점"];
                                if (CS != null)
                                {
                                    var series_point = CS.Points.Where(x => x.Argument.ToString() == argument).FirstOrDefault();
                                    if (series_point != null && !Double.IsNaN(series_point.NumericalValue))
                                        _ChartToolTipForm.AddBody(CS.Name, string.Format("{0:N0}", series_point.NumericalValue));
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                        }

                        try
                        {
                            if (_Main._PageSub_Setting.Get지수변곡점Visible())
                            {
                                Series CS = chartControl차트.Series["지수변곡점"];
                                if (CS != null)
                                {
                                    var series_point = CS.Points.Where(x => x.Argument.ToString() == argument).FirstOrDefault();
                                    if (series_point != null && !Double.IsNaN(series_point.NumericalValue))
                                        _ChartToolTipForm.AddBody(CS.Name, string.Format("{0:N0}", series_point.NumericalValue));
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                        }

                        try
                        {
                            // Series whose Tag is a MODEL_SubIndicator.Indicator are grouped by
                            // that Tag. This gives one head per indicator object even when it owns
                            // several series.
                            List<IGrouping<object, DevExpress.Charts.Native.ISeries>> lists = chartControl차트.Series.Where(x => x.Tag != null && x.Tag.GetType() == typeof(MODEL_SubIndicator.Indicator)).GroupBy(x => x.Tag).ToList();
                            foreach (var list in lists)
                            {
                                MODEL_SubIndicator.Indicator key = list.Key as MODEL_SubIndicator.Indicator;

                                // The custom name is used when it is set; otherwise the indicator
                                // name is used.
                                _ChartToolTipForm.AddHead(" - " + (string.IsNullOrEmpty(key.customIndicatorName) ? key.indicatorName : key.customIndicatorName));

                                foreach (var indicator in key.Indicators)
                                {
                                    // For each series of the indicator, the point collection is
                                    // fetched through GetObservableCollcetion; a null result adds
                                    // no row.
                                    var chartPointData = chartControl차트.GetObservableCollcetion(indicator.series, true);
                                    if (chartPointData != null)
                                    {
                                        double? value = null;
                                        // The point list is scanned from the end, so the last
                                        // point whose argument matches the hovered category
                                        // supplies the value.
                                        for (int i = chartPointData.Count - 1; i >= 0; i--)
                                        {
                                            var chart_param = chartPointData[i];
                                            if (chart_param.Argument == argument)
                                            {
                                                value = chart_param.Value;
                                                break;
                                            }
                                        }


                                        // Missing or NaN values add no row. Other values are
                                        // formatted by ATO_PFS with 2 as its second argument.
                                        if (value != null && !Double.IsNaN((double)value))
                                        {
                                            _ChartToolTipForm.AddBody(indicator.seriesName, CommonControlLibrary.Utils.ATO_PFS(((double)value).ToString(), 2));
                                        }
                                    }
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                        }

                        //지표

                        if (diagram.AxisX.Tag != null)
                        {
                            // When the X axis Tag is a MODEL_SubIndicatorBullBear.Indicator, its
                            // values list is indexed by the position of the matching 주가 point. The
                            // list must therefore line up one to one with that series' points.
                            if (diagram.AxisX.Tag.GetType() == typeof(MODEL_SubIndicatorBullBear.Indicator))
                            {
                                // Both displays start at "0.00". A match sets exactly one of them
                                // to "1.00": true marks 강세패턴 and false marks 약세패턴.
                                string 강세표시 = "0.00";
                                string 약세표시 = "0.00";
                                var indicator = diagram.AxisX.Tag as MODEL_SubIndicatorBullBear.Indicator;

                                // The 주가 points are scanned from the last one backwards, and the
                                // scan stops at the first point whose argument matches.
                                for (int i = chartControl차트.Series["주가"].Points.Count - 1; i >= 0; i--)
                                {
                                    var chart_param = chartControl차트.Series["주가"].Points[i];
                                    if (chart_param.Argument == argument)
                                    {
                                        switch (indicator.values[i])
                                        {
                                            case true:
                                                강세표시 = "1.00";
                                                약세표시 = "0.00";
                                                break;
                                            case false:
                                                강세표시 = "0.00";
                                                약세표시 = "1.00";
                                                break;
                                        }
                                        break;
                                    }
                                }

                                // Both displays stay "0.00" only when no 주가 point matched the
                                // hovered argument, and in that case no section is added.
                                if (강세표시 != "0.00" || 약세표시 != "0.00")
                                {
                                    _ChartToolTipForm.AddHead(" - " + indicator.indicatorName);

                                    _ChartToolTipForm.AddBody("강세패턴", string.Format("{0}", 강세표시));

                                    _ChartToolTipForm.AddBody("약세패턴", string.Format("{0}", 약세표시));

                                }
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                    }
                }
                else
                {
                    // In indicator panes the pointer must be on a series or a point; otherwise the
                    // hint is hidden.
                    if (hitInfo.InSeries == false && hitInfo.InSeriesPoint == false)
                    {
                        toolTipController_Chart.HideHint();
                        return;
                    }

                    // The pane's Tag identifies its indicator. A pane without such a Tag ends the
                    // handler without touching the hint.
                    var indic = (current.Pane.Tag as MODEL_SubIndicator.Indicator);

                    if (indic == null)
                        return;

                    _ChartToolTipForm.AddHead(" - " + (string.IsNullOrEmpty(indic.customIndicatorName) ? indic.indicatorName : indic.customIndicatorName));

                    foreach (var indicator in indic.Indicators)
                    {
                        // Each indicator series is searched for the first point at the hovered
                        // argument, and that point's first value is read.
                        var series_point = indicator.series.Points.Where(x => x.Argument.ToString() == argument).Select(x => x as SeriesPoint).FirstOrDefault();
                        var value = series_point?.Values[0];
                        if (value != null && !Double.IsNaN((double)value))
                        {
                            // Format type 2 uses ATO_PFS with 2. Other types round to two decimals
                            // and then print with N0, so 1234.567 becomes 1234.57 and shows as
                            // "1,235".
                            if (MODEL_SubIndicator.getAxisFormatType(indic.indicatorType) == 2)
                                _ChartToolTipForm.AddBody(indicator.seriesName, CommonControlLibrary.Utils.ATO_PFS(((double)value).ToString(), 2));
                            else
                                _ChartToolTipForm.AddBody(indicator.seriesName, string.Format("{0:N0}", Math.Round(((double)value), 2)));
                        }
                    }
                }

                try
                {
                    // If the form still holds a different code or date, the old hint is hidden
                    // first so that the hint for the new point is shown afresh.
                    if (_ChartToolTipForm.code != code || _ChartToolTipForm.dt != argument)
                        toolTipController_Chart.HideHint();

                    // The hint is shown only when at least one row was added. SetChartPointDetail
                    // passes the code, name, date and X-label format to the form before the hint
                    // is shown.
                    if (_ChartToolTipForm.ContentCount > 0)
                    {
                        _ChartToolTipForm.SetChartPointDetail(code, codeName, argument, _AxisLabelXFormatter._formatX);
                        toolTipController_Chart.ShowHint("");
                    }
                }
                catch (Exception ex)
                {
                    // A failure while showing the hint is logged locally and the hint is hidden.
                    CommonControlLibrary.Utils.WriteSystemLogToLocal("Exception On Page3_GetStock_RFold_Info - chartControl차트_MouseMove " + ex.ToString());
                    toolTipController_Chart.HideHint();
                }
            }
            else
            {
                // In the line drawing and info modes, the crosshair lines turned on at the top are
                // switched off again; trend-line mode keeps them.
                if (!trendLineMode)
                {
                    chartControl차트.CrosshairOptions.ShowValueLine = false;
                    chartControl차트.CrosshairOptions.ShowArgumentLine = false;
                }
            }

            // Horizontal line preview: an untagged constant line on the Y axis of the pane under
            // the pointer follows the pointer's value. Untagged lines are removed from the other Y
            // axes handled below, while lines with a Tag are never removed here.
            if (horizontalLineMode)
            {
                ConstantLineCollection collections = null;

                // In the default pane the primary Y axis holds the preview, and untagged lines are
                // cleared from each of diagram.SecondaryAxesY.
                if (current.Pane == diagram.DefaultPane)
                {
                    collections = diagram.AxisY.ConstantLines;

                    List<ConstantLine> removeObjects = new List<ConstantLine>();


                    foreach (SecondaryAxisY element in diagram.SecondaryAxesY)
                    {
                        removeObjects.Clear();

                        foreach (ConstantLine line in element.ConstantLines)
                        {
                            if (line.Tag == null)
                                removeObjects.Add(line);
                        }
                        foreach (var remove in removeObjects)
                            element.ConstantLines.Remove(remove);
                    }
                }
                else
                {
                    // In another pane, the Y axis of the first series drawn in that pane holds the
                    // preview. If no series is found, collections stays null and no preview is
                    // drawn.
                    DevExpress.Charts.Native.ISeries series = chartControl차트.Series.Where(x => ((XYDiagramSeriesViewBase)x.SeriesView).Pane.Equals(current.Pane)).FirstOrDefault();
                    if (series != null)
                    {
                        XYDiagramSeriesViewBase xyDiagramSeriesViewBase = series.SeriesView as XYDiagramSeriesViewBase;
                        collections = xyDiagramSeriesViewBase.AxisY.ConstantLines;
                    }

                    // Untagged lines are cleared from the primary Y axis and from the Y axes of
                    // series in every pane that is neither the current one nor the default.
                    List<ConstantLine> removeObjects = new List<ConstantLine>();
                    foreach (ConstantLine str in diagram.AxisY.ConstantLines)
                    {
                        if (str.Tag == null)
                            removeObjects.Add(str);
                    }
                    foreach (var remove in removeObjects)
                        diagram.AxisY.ConstantLines.Remove(remove);

                    IEnumerable<XYDiagramSeriesViewBase> list = chartControl차트.Series.Where(x => ((XYDiagramSeriesViewBase)x.SeriesView).Pane.Equals(current.Pane) == false && ((XYDiagramSeriesViewBase)x.SeriesView).Pane.Equals(diagram.DefaultPane) == false).Select(x => x.SeriesView as XYDiagramSeriesViewBase).ToList();
                    foreach (var lists in list)
                    {
                        removeObjects.Clear();
                        foreach (ConstantLine str in lists.AxisY.ConstantLines)
                        {
                            if (str.Tag == null)
                                removeObjects.Add(str);
                        }
                        foreach (var remove in removeObjects)
                            lists.AxisY.ConstantLines.Remove(remove);
                    }
                }

                if (collections != null)
                {
                    // If the last line is missing or carries a Tag, a new line from
                    // getNewChartConstantLine is appended. An untagged last line is reused, so
                    // repeated moves update one preview instead of piling up lines.
                    ConstantLine lastLine = collections.Count <= 0 ? null : collections[collections.Count - 1] as ConstantLine;
                    if (lastLine == null)
                    {
                        lastLine = getNewChartConstantLine();
                        collections.Add(lastLine);
                    }
                    else
                    {
                        if (lastLine.Tag != null)
                        {
                            lastLine = getNewChartConstantLine();
                            collections.Add(lastLine);
                        }
                    }

                    if (lastLine != null)
                    {
                        lastLine.AxisValue = current.NumericalValue;

                        // The default pane shows the value cut to an integer, for example 12345.7
                        // as "12345". Other panes round to two places, for example 0.12345 as
                        // "0.12".
                        if (current.Pane == diagram.DefaultPane)
                            lastLine.Title.Text = ((int)(current.NumericalValue)).ToString();
                        else
                            lastLine.Title.Text = Math.Round(current.NumericalValue, 2).ToString();
                    }
                }
            }

            // Vertical line preview works the same way on X axes using the category under the
            // pointer. It needs both a pane and an argument, otherwise the handler ends.
            if (verticalLineMode)
            {
                if (current.Pane == null || string.IsNullOrEmpty(current.QualitativeArgument))
                    return;

                ConstantLineCollection collections = null;

                if (current.Pane == diagram.DefaultPane)
                {
                    collections = diagram.AxisX.ConstantLines;

                    List<ConstantLine> removeObjects = new List<ConstantLine>();
                    foreach (SecondaryAxisX element in diagram.SecondaryAxesX)
                    {
                        removeObjects.Clear();

                        foreach (ConstantLine line in element.ConstantLines)
                        {
                            if (line.Tag == null)
                                removeObjects.Add(line);
                        }
                        foreach (var remove in removeObjects)
                            element.ConstantLines.Remove(remove);
                    }
                }
                else
                {
                    // In a non-default pane, the X axis of the first series in that pane holds the
                    // preview; untagged X lines elsewhere are then removed as for the horizontal
                    // case.
                    var series = chartControl차트.Series.Where(x => ((XYDiagramSeriesViewBase)x.SeriesView).Pane.Equals(current.Pane)).FirstOrDefault();
                    if (series != null)
                    {
                        XYDiagramSeriesViewBase xyDiagramSeriesViewBase = series.SeriesView as XYDiagramSeriesViewBase;

                        collections = xyDiagramSeriesViewBase.AxisX.ConstantLines;
                    }

                    List<ConstantLine> removeObjects = new List<ConstantLine>();

                    foreach (ConstantLine line in diagram.AxisX.ConstantLines)
                    {
                        if (line.Tag == null)
                            removeObjects.Add(line);
                    }

                    foreach (var remove in removeObjects)
                        diagram.AxisX.ConstantLines.Remove(remove);

                    var list = chartControl차트.Series.Where(x => ((XYDiagramSeriesViewBase)x.SeriesView).Pane.Equals(current.Pane) == false && ((XYDiagramSeriesViewBase)x.SeriesView).Pane.Equals(diagram.DefaultPane) == false).Select(x => x.SeriesView as XYDiagramSeriesViewBase).ToList();
                    foreach (var lists in list)
                    {
                        removeObjects.Clear();

                        foreach (ConstantLine line in lists.AxisX.ConstantLines)
                        {
                            if (line.Tag == null)
                                removeObjects.Add(line);
                        }

                        foreach (var remove in removeObjects)
                            lists.AxisX.ConstantLines.Remove(remove);
                    }
                }

                if (collections != null)
                {
                    // This is the same reuse rule as the horizontal preview: a new line is
                    // appended only when the last one is missing or tagged.
                    var lastLine = collections.LastOrDefault();
                    ConstantLine lanstLineToConstanLine = null;
                    if (lastLine == null)
                    {
                        lanstLineToConstanLine = getNewChartConstantLine();
                        collections.Add(lanstLineToConstanLine);
                    }
                    else
                    {
                        lanstLineToConstanLine = lastLine as ConstantLine;
                        if (lanstLineToConstanLine.Tag != null)
                        {
                            lanstLineToConstanLine = getNewChartConstantLine();
                            collections.Add(lanstLineToConstanLine);
                        }
                    }

                    if (lanstLineToConstanLine != null)
                    {
                        // The line is placed at the hovered category. Title text is set only in
                        // the default pane.
                        lanstLineToConstanLine.AxisValue = current.QualitativeArgument;
                        if (current.Pane == diagram.DefaultPane)
                            lanstLineToConstanLine.Title.Text = current.QualitativeArgument;
                    }
                }
            }

            if (trendLineMode)
            {
                chartControl차트.Update();
                if (current != null && string.IsNullOrEmpty(current.QualitativeArgument) == false)
                {
                    // The line being drawn is the first series named "trendLine" whose
                    // MODEL_TrendLine has applyLine false.
                    Series series_trendLine = chartControl차트.Series.Where(x => x.Name.Equals("trendLine") && x.Tag.GetType() == typeof(MODEL_TrendLine) && (x.Tag as MODEL_TrendLine).applyLine == false).Select(x => x as Series).FirstOrDefault();
                    if (series_trendLine != null)
                    {
                        // Moves over a pane other than the one holding the line being drawn are
                        // ignored.
                        if ((series_trendLine.View as XYDiagramSeriesViewBase).Pane.Equals(current.Pane) == false)
                            return;

                        MODEL_TrendLine model_trendLine = series_trendLine.Tag as MODEL_TrendLine;
                        // With one point, the second point is added at the pointer. With two or
                        // more, Points[1] is moved, so the start point stays fixed. With no points
                        // nothing is added, but the annotation and extension are still refreshed
                        // below.
                        if (series_trendLine.Points.Count > 0)
                        {
                            if (series_trendLine.Points.Count == 1)
                                series_trendLine.Points.Add(new SeriesPoint(current.QualitativeArgument, current.NumericalValue));
                            else
                            {
                                if (string.IsNullOrEmpty(current.QualitativeArgument) == false)
                                {
                                    series_trendLine.Points[1].Argument = current.QualitativeArgument;
                                    series_trendLine.Points[1].Values[0] = current.NumericalValue;
                                }
                            }

                            //끝선
                            if (model_trendLine.second == null)
                            {
                                // The model's second end point is created on the first move and
                                // updated on later ones, so it keeps the same argument and value
                                // as Points[1] plus the pixel location.
                                model_trendLine.second = new MODEL_TrendLine.PointArgument
                                {
                                    argument = current.QualitativeArgument,
                                    value = current.NumericalValue,
                                    location = e.Location
                                };
                            }
                            else
                            {
                                model_trendLine.second.argument = current.QualitativeArgument;
                                model_trendLine.second.value = current.NumericalValue;
                                model_trendLine.second.location = e.Location;
                            }
                        }
                        model_trendLine.refreshAnnotation();
                        // Extended lines are redrawn against 주가 only when an extension flag is
                        // set.
                        if (model_trendLine.expandLeft || model_trendLine.expandRight)
                            model_trendLine.drawExpandLine(chartControl차트.Series["주가"]);
                    }
                }
            }
        }
    }
}
