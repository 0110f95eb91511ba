/*
 * Draws the price candles on the chart and rebuilds everything derived from them. Each incoming
 * candle is first adjusted in place: empty change fields are filled, tick-chart labels are made
 * unique, and minute-chart times are snapped to the end of their bucket. The candle is then added,
 * and placeholder points are appended so the axis extends past the data. Moving averages,
 * Bollinger values, disparity and inflection points are computed from the model's SERIES_STOCK
 * list and stored on the model. The trend-line series and angle annotations are redrawn for the D,
 * W, M, Y and m chart types, and the saved chart info is loaded last. ExpandIfTrendLine and
 * ClearDirectionOnAnglePoint are helpers called from UpdateIndexCandle.
 */
using DevExpress.Charts.Native;
using DevExpress.XtraCharts;
using DevExpress.XtraEditors;
using renrirel.Connect;
using renrirel.Libs;
using renrirel.Model;
using renrirel.Structs;
using CommonControlLibrary;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using WinFormAnimation;

namespace renrirel.Page
{
    public partial class Page_Content_Index : UserControl, ICanReceive_YOAData
    {
        /// <summary>
        /// Changes the CODE_INFO items of SERIES in place (cheVol, cheVal, datetime and argument)
        /// while adding them to the "주가" series. All indicators below are read from
        /// _MODEL_CODE_INFO.SERIES_STOCK, not from SERIES, so they reflect the model's list as it
        /// stands when this runs. The steps depend on each other in order: candles first, then
        /// padding, then indicators, then trend lines, and the inflection series last.
        /// </summary>
        private void UpdateIndexCandle(List<CODE_INFO> SERIES)
        {
            // Holds the adjusted bucket end of the current minute candle. It is only assigned and
            // read inside the loop.
            DateTime end = default(DateTime);
            for (int i = 0; i < SERIES.Count; i++)
            {
                // A zero change volume or change value counts as unset and falls back to the
                // candle's own volume or value.
                if (SERIES[i].cheVol == 0)
                    SERIES[i].cheVol = SERIES[i].vol;
                if (SERIES[i].cheVal == 0)
                    SERIES[i].cheVal = SERIES[i].val;

                // The chart keys points by this formatted label, so two candles that format to the
                // same text would share an axis position.
                string strDateTime = SERIES[i].datetime.ToString(_AxisLabelXFormatter._formatX);
                // On tick charts, candles can share a timestamp. Each pass moves this candle
                // forward by 1 ms and reformats it, until no item in SERIES carries that label.
                // Every pass scans the whole list, and only arguments already assigned can match.
                if (_MODEL_CODE_INFO.SELECT_CHART_TYPE == "t")
                {
                    while (SERIES.Where(x => x.argument == strDateTime).Count() > 0)
                    {
                        DateTime datetime = SERIES[i].datetime.AddMilliseconds(1);
                        SERIES[i].datetime = datetime;
                        strDateTime = datetime.ToString(_AxisLabelXFormatter._formatX);
                    }
                    SERIES[i].argument = strDateTime;
                }
                else
                    SERIES[i].argument = strDateTime;

                try
                {
                    // Minute charts snap each candle to the end of its tick bucket. For example,
                    // tick 5 at 10:07:30 gives mod 2 and add 3. That makes 10:10:30, and removing
                    // 30 seconds gives 10:10:00. A candle at exactly 10:05:00 is left unchanged.
                    // Milliseconds are not touched.
                    if (_MODEL_CODE_INFO.SELECT_CHART_TYPE == "m")
                    {
                        // A tick of zero makes the modulo below throw DivideByZeroException. The
                        // catch then logs it, and that candle is not added to the chart.
                        int tick = Utils.ATOL(_MODEL_CODE_INFO.SELECT_CHART_TICK);
                        int mod = SERIES[i].datetime.Minute % tick;
                        int sec = SERIES[i].datetime.Second;
                        if (mod == 0)
                        {
                            if (sec > 0)
                            {
                                // The candle is on a tick boundary but has leftover seconds, so it
                                // is pushed to the end of its tick bucket. For example, 10:05:20
                                // with tick 5 becomes 10:10:00.
                                end = SERIES[i].datetime.AddMinutes(tick).AddSeconds(-sec);
                                SERIES[i].datetime = end;
                                SERIES[i].argument = end.ToString(_AxisLabelXFormatter._formatX);
                            }
                        }
                        else if (mod > 0)
                        {
                            int add = tick - mod;
                            end = SERIES[i].datetime.AddMinutes(add);
                            end = end.AddSeconds(-sec);
                            SERIES[i].datetime = end;
                            SERIES[i].argument = end.ToString(_AxisLabelXFormatter._formatX);
                        }
                    }
                    // Price fields are cast to double for the chart model. The Argument must be
                    // the final, adjusted label so the candle lines up with the trend-line points
                    // built later from the same format.
                    chartControl차트.AddSeriesPoints(chartControl차트.Series["주가"], new MODEL_StockPrice()
                    {
                        Argument = SERIES[i].argument,
                        Open = (double)SERIES[i].open,
                        High = (double)SERIES[i].high,
                        Low = (double)SERIES[i].low,
                        Close = (double)SERIES[i].close
                    });
                }
                catch (Exception e)
                {
                    // A failing candle is only logged, and the loop continues with the next one,
                    // so the chart can end up with fewer points than SERIES.
                    Utils.WriteSystemLogToLocal("Exception On Page3_GetStock_RFold_Info - UpdateStockCandle Points Add Impossible - " + e.ToString());
                }
            }
            // Pads the candle series to 30 points beyond the server's candle count. For example,
            // 100 server candles and 100 chart points give a target of 130, so 30 placeholder
            // points are added.
            var count = chartControl차트.GetStockSeries().Count;
            var serverCount = _MODEL_CODE_INFO.SERIES_STOCK.Count;
            var newItemCount = serverCount + 30;
            if (count < newItemCount)
            {
                // Padding continues from the last SERIES_STOCK time, not from the last chart
                // point. When SERIES_STOCK is empty, lastArgs is null and no padding is added.
                var lastArgs = _MODEL_CODE_INFO.SERIES_STOCK.LastOrDefault()?.datetime;
                if (lastArgs != null)
                {
                    for (int i = count; i < newItemCount; i++)
                    {
                        // Each placeholder takes the next axis time after the previous one, as
                        // produced by the chart's getNextArgument. Its OHLC of -999999 marks it as
                        // empty.
                        lastArgs = chartControl차트.getNextArgument((DateTime)lastArgs);
                        string argument = ((DateTime)lastArgs).ToString(_AxisLabelXFormatter._formatX);
                        chartControl차트.AddSeriesPoints(chartControl차트.Series["주가"], new MODEL_StockPrice()
                        {
                            Argument = argument,
                            Open = -999999,
                            High = -999999,
                            Low = -999999,
                            Close = -999999
                        });
                    }
                }
            }
            // Set after the candles and padding are in place, whether or not any point failed.
            chartControl차트.bstockPriceInited = true;

            // These arrays are parallel, with one entry per SERIES_STOCK item at the same index.
            // InflectionPoint and the trend-line series below rely on this alignment with
            // DATETIME.
            var DATETIME = _MODEL_CODE_INFO.SERIES_STOCK.Select(x => x.datetime).ToArray();
            var CLOSE = _MODEL_CODE_INFO.SERIES_STOCK.Select(x => x.close).ToArray();
            var HIGH = _MODEL_CODE_INFO.SERIES_STOCK.Select(x => x.high).ToArray();
            var LOW = _MODEL_CODE_INFO.SERIES_STOCK.Select(x => x.low).ToArray();
            var OPEN = _MODEL_CODE_INFO.SERIES_STOCK.Select(x => x.open).ToArray();
            var VOLUME = _MODEL_CODE_INFO.SERIES_STOCK.Select(x => x.vol).ToArray();
            // Any of these indicator results may come back null; the copies into the model below
            // keep null as null.
            double[] MV5 = Indexing.StandardMoveAverage(CLOSE, 5);
            double[] MV10 = Indexing.StandardMoveAverage(CLOSE, 10);
            double[] MV20 = Indexing.StandardMoveAverage(CLOSE, 20);
            double[] MV60 = Indexing.StandardMoveAverage(CLOSE, 60);
            double[] MV120 = Indexing.StandardMoveAverage(CLOSE, 120);
            double[] MV240 = Indexing.StandardMoveAverage(CLOSE, 240);
            double[] VOL5 = Indexing.StandardMoveAverage(VOLUME, 5);
            double[] VOL10 = Indexing.StandardMoveAverage(VOLUME, 10);
            double[] VOL20 = Indexing.StandardMoveAverage(VOLUME, 20);
            double[] VOL60 = Indexing.StandardMoveAverage(VOLUME, 60);
            double[] VOL120 = Indexing.StandardMoveAverage(VOLUME, 120);
            double[] VOL240 = Indexing.StandardMoveAverage(VOLUME, 240);
            // All five calls use Bollingerband_BOT. The model list each result goes to is named
            // after the call's two arguments: (20,2) to Bollinger20_2, (20,4) to Bollinger20_4,
            // (40,3) to Bollinger40_3, (60,4) to Bollinger60_4 and (60,8) to Bollinger60_8.
            double[] BBTOP20_2 = Indexing.Bollingerband_BOT(CLOSE, 20, 2);
            double[] BBBOT20_2 = Indexing.Bollingerband_BOT(CLOSE, 20, 4);
            double[] BBTOP40_3 = Indexing.Bollingerband_BOT(CLOSE, 40, 3);
            double[] BBBOT60_4 = Indexing.Bollingerband_BOT(CLOSE, 60, 4);
            double[] BBTOP60_8 = Indexing.Bollingerband_BOT(CLOSE, 60, 8);
            double[] DISPARITY20 = Indexing.Disparity(CLOSE, 20);
            double[] DISPARITY60 = Indexing.Disparity(CLOSE, 60);
            double[] DISPARITY120 = Indexing.Disparity(CLOSE, 120);
            double[] DISPARITY240 = Indexing.Disparity(CLOSE, 240);

            #region 변곡점

            // StartCalculate runs on every call, before the trend-line step, and fills the point
            // arrays read a few lines below.
            var inflectionPoint = new InflectionPoint(DATETIME, CLOSE, HIGH, LOW, OPEN);
            inflectionPoint.StartCalculate();
            // Trend lines are built only for these chart types, so tick charts get inflection
            // points without trend lines. Any exception is swallowed, and the model still keeps
            // the InflectionPoint calculated above.
            _MODEL_CODE_INFO.InflectionPoint = inflectionPoint;
            if (_MODEL_CODE_INFO.SELECT_CHART_TYPE == "D" || _MODEL_CODE_INFO.SELECT_CHART_TYPE == "W" || _MODEL_CODE_INFO.SELECT_CHART_TYPE == "M" || _MODEL_CODE_INFO.SELECT_CHART_TYPE == "Y" || _MODEL_CODE_INFO.SELECT_CHART_TYPE == "m")
            {
                try
                {
                    inflectionPoint.StartCalculateIfTrendLines();
                }
                catch
                {
                }
            }

            // These reads come from the InflectionPoint calculated just above, which is now
            // stored on the model for every chart type.
            var resultIfPoints = _MODEL_CODE_INFO.InflectionPoint.ifPoints;
            var resultIfLine = _MODEL_CODE_INFO.InflectionPoint.ifLine;
            var resultUPPoint = _MODEL_CODE_INFO.InflectionPoint.upPoints;
            var resultDNPoint = _MODEL_CODE_INFO.InflectionPoint.dnPoints;
            #endregion

            //계산된 값을 임시보관
            _MODEL_CODE_INFO.LIST_Move5 = MV5 != null ? new List<double>(MV5) : null;
            // Each array is copied into a new List, so the model holds its own list rather than
            // the array.
            _MODEL_CODE_INFO.LIST_Move10 = MV10 != null ? new List<double>(MV10) : null;
            _MODEL_CODE_INFO.LIST_Move20 = MV20 != null ? new List<double>(MV20) : null;
            _MODEL_CODE_INFO.LIST_Move60 = MV60 != null ? new List<double>(MV60) : null;
            _MODEL_CODE_INFO.LIST_Move120 = MV120 != null ? new List<double>(MV120) : null;
            _MODEL_CODE_INFO.LIST_Move240 = MV240 != null ? new List<double>(MV240) : null;

            _MODEL_CODE_INFO.LIST_Bollinger20_2 = BBTOP20_2 != null ? new List<double>(BBTOP20_2) : null;
            _MODEL_CODE_INFO.LIST_Bollinger20_4 = BBBOT20_2 != null ? new List<double>(BBBOT20_2) : null;
            _MODEL_CODE_INFO.LIST_Bollinger40_3 = BBTOP40_3 != null ? new List<double>(BBTOP40_3) : null;
            _MODEL_CODE_INFO.LIST_Bollinger60_4 = BBBOT60_4 != null ? new List<double>(BBBOT60_4) : null;
            _MODEL_CODE_INFO.LIST_Bollinger60_8 = BBTOP60_8 != null ? new List<double>(BBTOP60_8) : null;

            _MODEL_CODE_INFO.LIST_Disparity20 = DISPARITY20 != null ? new List<double>(DISPARITY20) : null;
            _MODEL_CODE_INFO.LIST_Disparity60 = DISPARITY60 != null ? new List<double>(DISPARITY60) : null;
            _MODEL_CODE_INFO.LIST_Disparity120 = DISPARITY120 != null ? new List<double>(DISPARITY120) : null;
            _MODEL_CODE_INFO.LIST_Disparity240 = DISPARITY240 != null ? new List<double>(DISPARITY240) : null;

            // The inflection-point series at the end of this method reads this list by index, once
            // for each DATETIME entry.
            _MODEL_CODE_INFO.LIST_InflectionPoint = resultIfPoints != null ? new List<double>(resultIfPoints) : null;
            _MODEL_CODE_INFO.LIST_InflectionLine = resultIfLine != null ? new List<double>(resultIfLine) : null;
            _MODEL_CODE_INFO.LIST_InflectionUPPoint = resultUPPoint != null ? new List<double>(resultUPPoint) : null;
            _MODEL_CODE_INFO.LIST_InflectionDNPoint = resultDNPoint != null ? new List<double>(resultDNPoint) : null;

            //패턴변곡선을 제거한다. 
            var patternLines = chartControl차트.Series.Where(x => x.Tag != null && x.Tag.ToString().Contains("IfTrendLine"))
                .Select(x => x as Series).ToList();
            // Old trend-line series are collected into a list before removal, because the Series
            // collection cannot be changed while it is being enumerated. Removing them first keeps
            // repeated calls from stacking duplicate lines.
            if (patternLines.Count > 0)
            {
                foreach (var line in patternLines)
                    chartControl차트.Series.Remove(line);
            }

            if (_MODEL_CODE_INFO.SELECT_CHART_TYPE == "D" || _MODEL_CODE_INFO.SELECT_CHART_TYPE == "W" || _MODEL_CODE_INFO.SELECT_CHART_TYPE == "M" || _MODEL_CODE_INFO.SELECT_CHART_TYPE == "Y" || _MODEL_CODE_INFO.SELECT_CHART_TYPE == "m")
            {
                #region 변곡선 생성
                // The suffix is always 0, so every series built with dupCode is named "<name>_0".
                var dupCode = 0;
                // Insert at 0 puts these three series at the front of the Series collection. After
                // all three calls the front order is level03, level02, level01. Each series'
                // visibility starts from its check box.
                chartControl차트.Series.Insert(0, inflectionPoint.MakeIfTrendLineSeries(string.Format("{0}_{1}", "level01IfTrendLine", dupCode), DATETIME, inflectionPoint.level01IfTrendLine, _AxisLabelXFormatter._formatX, checkEditLv01.Checked));
                chartControl차트.Series.Insert(0, inflectionPoint.MakeIfTrendLineSeries(string.Format("{0}_{1}", "level02IfTrendLine", dupCode), DATETIME, inflectionPoint.level02IfTrendLine, _AxisLabelXFormatter._formatX, checkEditLv02.Checked));
                chartControl차트.Series.Insert(0, inflectionPoint.MakeIfTrendLineSeries(string.Format("{0}_{1}", "level03IfTrendLine", dupCode), DATETIME, inflectionPoint.level03IfTrendLine, _AxisLabelXFormatter._formatX, checkEditLv03.Checked));

                //추세각
                int completedIndex = inflectionPoint.completedAngleIndex;
                double completedVal = inflectionPoint.completedAngleVal;
                // If no valid angle point was found, the marker falls back to the last candle and
                // its low. For example, with 200 candles it uses index 199 and LOW[199].
                if (!inflectionPoint.isValidAnglePoint)
                {
                    completedIndex = CLOSE.Length - 1;
                    completedVal = LOW[completedIndex];
                }
                var originalIndex = inflectionPoint.originalAngleIndex;
                var originalVal = inflectionPoint.originalAngleVal;
                // Removes the previous angle-point annotations before the new one is added, so
                // only one marker remains after each update.
                ClearDirectionOnAnglePoint();
                var msg = "";
                // The last argument is true only when the state text contains 유효 ("valid").
                msg = string.Format("기준각({0})", inflectionPoint.angleState);
                AddDirectionOnAnglePoint(completedIndex, completedVal, checkEdit각도설명.Checked, msg, msg.Contains("유효"));

                // The four standard-angle lines are named without the "_0" suffix.
                // ExpandIfTrendLine parses the digit after "levelStandAngleIfTrendLine" to index
                // SpecialAnglelines, so these names must keep that form.
                if (inflectionPoint.isValidAnglePoint)
                {
                    chartControl차트.Series.Add(inflectionPoint.MakeIfTrendLineSeries(string.Format("{0}", "levelStandAngleIfTrendLine1"), DATETIME, inflectionPoint.levelStandAngleIfTrendLine1, _AxisLabelXFormatter._formatX, checkEdit기준각.Checked));
                    chartControl차트.Series.Add(inflectionPoint.MakeIfTrendLineSeries(string.Format("{0}", "levelStandAngleIfTrendLine2"), DATETIME, inflectionPoint.levelStandAngleIfTrendLine2, _AxisLabelXFormatter._formatX, checkEdit기준각.Checked));
                    chartControl차트.Series.Add(inflectionPoint.MakeIfTrendLineSeries(string.Format("{0}", "levelStandAngleIfTrendLine3"), DATETIME, inflectionPoint.levelStandAngleIfTrendLine3, _AxisLabelXFormatter._formatX, checkEdit기준각.Checked));
                    chartControl차트.Series.Add(inflectionPoint.MakeIfTrendLineSeries(string.Format("{0}", "levelStandAngleIfTrendLine4"), DATETIME, inflectionPoint.levelStandAngleIfTrendLine4, _AxisLabelXFormatter._formatX, checkEdit기준각.Checked));
                }
                // The substitute line is added whether or not the angle point is valid.
                chartControl차트.Series.Add(inflectionPoint.MakeIfTrendLineSeries(string.Format("{0}_{1}", "InsteadStandAngleIfTrendLine", dupCode), DATETIME, inflectionPoint.levelInsteadStandAngleIfTrendLine, _AxisLabelXFormatter._formatX, checkEdit대체선.Checked));

                // 변곡선
                chartControl차트.Series.Add(inflectionPoint.MakeIfTrendLineSeries(string.Format("{0}_{1}", "level1BelowUpDashIfTrendLine", dupCode), DATETIME, inflectionPoint.level1BelowUpDashIfTrendLine, _AxisLabelXFormatter._formatX, checkEditLv1.Checked));
                chartControl차트.Series.Add(inflectionPoint.MakeIfTrendLineSeries(string.Format("{0}_{1}", "level1BelowUpDotIfTrendLine", dupCode), DATETIME, inflectionPoint.level1BelowUpDotIfTrendLine, _AxisLabelXFormatter._formatX, checkEditLv1.Checked));
                chartControl차트.Series.Add(inflectionPoint.MakeIfTrendLineSeries(string.Format("{0}_{1}", "level1BelowDnDashIfTrendLine", dupCode), DATETIME, inflectionPoint.level1BelowDnDashIfTrendLine, _AxisLabelXFormatter._formatX, checkEditLv1.Checked));
                chartControl차트.Series.Add(inflectionPoint.MakeIfTrendLineSeries(string.Format("{0}_{1}", "level1BelowDnDotIfTrendLine", dupCode), DATETIME, inflectionPoint.level1BelowDnDotIfTrendLine, _AxisLabelXFormatter._formatX, checkEditLv1.Checked));
                chartControl차트.Series.Add(inflectionPoint.MakeIfTrendLineSeries(string.Format("{0}_{1}", "level1AboveUpDashIfTrendLine", dupCode), DATETIME, inflectionPoint.level1AboveUpDashIfTrendLine, _AxisLabelXFormatter._formatX, checkEditLv1.Checked));
                chartControl차트.Series.Add(inflectionPoint.MakeIfTrendLineSeries(string.Format("{0}_{1}", "level1AboveUpDotIfTrendLine", dupCode), DATETIME, inflectionPoint.level1AboveUpDotIfTrendLine, _AxisLabelXFormatter._formatX, checkEditLv1.Checked));
                chartControl차트.Series.Add(inflectionPoint.MakeIfTrendLineSeries(string.Format("{0}_{1}", "level1AboveDnDashIfTrendLine", dupCode), DATETIME, inflectionPoint.level1AboveDnDashIfTrendLine, _AxisLabelXFormatter._formatX, checkEditLv1.Checked));
                chartControl차트.Series.Add(inflectionPoint.MakeIfTrendLineSeries(string.Format("{0}_{1}", "level1AboveDnDotIfTrendLine", dupCode), DATETIME, inflectionPoint.level1AboveDnDotIfTrendLine, _AxisLabelXFormatter._formatX, checkEditLv1.Checked));

                chartControl차트.Series.Add(inflectionPoint.MakeIfTrendLineSeries(string.Format("{0}_{1}", "level2TopWardIfTrendLine", dupCode), DATETIME, inflectionPoint.level2TopWardIfTrendLine, _AxisLabelXFormatter._formatX, checkEditLv2.Checked));
                chartControl차트.Series.Add(inflectionPoint.MakeIfTrendLineSeries(string.Format("{0}_{1}", "level2BotWardIfTrendLine", dupCode), DATETIME, inflectionPoint.level2BotWardIfTrendLine, _AxisLabelXFormatter._formatX, checkEditLv2.Checked));

                chartControl차트.Series.Add(inflectionPoint.MakeIfTrendLineSeries(string.Format("{0}_{1}", "level3AboveIfTrendLine", dupCode), DATETIME, inflectionPoint.level3AboveIfTrendLine, _AxisLabelXFormatter._formatX, checkEditLv3.Checked));
                chartControl차트.Series.Add(inflectionPoint.MakeIfTrendLineSeries(string.Format("{0}_{1}", "level3BelowIfTrendLine", dupCode), DATETIME, inflectionPoint.level3BelowIfTrendLine, _AxisLabelXFormatter._formatX, checkEditLv3.Checked));

                chartControl차트.Series.Add(inflectionPoint.MakeIfTrendLineSeries(string.Format("{0}_{1}", "level40AboveIfTrendLine", dupCode), DATETIME, inflectionPoint.level40AboveIfTrendLine, _AxisLabelXFormatter._formatX, checkEditLv40.Checked));
                chartControl차트.Series.Add(inflectionPoint.MakeIfTrendLineSeries(string.Format("{0}_{1}", "level40BelowIfTrendLine", dupCode), DATETIME, inflectionPoint.level40BelowIfTrendLine, _AxisLabelXFormatter._formatX, checkEditLv40.Checked));

                //대
                chartControl차트.Series.Add(inflectionPoint.MakeIfTrendLineSeries(string.Format("{0}_{1}", "IfTrendLineAboveP_BIG", dupCode), DATETIME, inflectionPoint.IfTrendLineAboveP_BIG, _AxisLabelXFormatter._formatX, checkEdit대.Checked));
                chartControl차트.Series.Add(inflectionPoint.MakeIfTrendLineSeries(string.Format("{0}_{1}", "IfTrendLineBelowP_BIG", dupCode), DATETIME, inflectionPoint.IfTrendLineBelowP_BIG, _AxisLabelXFormatter._formatX, checkEdit대.Checked));

                //중
                chartControl차트.Series.Add(inflectionPoint.MakeIfTrendLineSeries(string.Format("{0}_{1}", "IfTrendLineAboveP_MID", dupCode), DATETIME, inflectionPoint.IfTrendLineAboveP_MID, _AxisLabelXFormatter._formatX, checkEdit중.Checked));
                chartControl차트.Series.Add(inflectionPoint.MakeIfTrendLineSeries(string.Format("{0}_{1}", "IfTrendLineBelowP_MID", dupCode), DATETIME, inflectionPoint.IfTrendLineBelowP_MID, _AxisLabelXFormatter._formatX, checkEdit중.Checked));

                //소
                chartControl차트.Series.Add(inflectionPoint.MakeIfTrendLineSeries(string.Format("{0}_{1}", "IfTrendLineAboveP_SMA", dupCode), DATETIME, inflectionPoint.IfTrendLineAboveP_SMA, _AxisLabelXFormatter._formatX, checkEdit소.Checked));
                chartControl차트.Series.Add(inflectionPoint.MakeIfTrendLineSeries(string.Format("{0}_{1}", "IfTrendLineBelowP_SMA", dupCode), DATETIME, inflectionPoint.IfTrendLineBelowP_SMA, _AxisLabelXFormatter._formatX, checkEdit소.Checked));


                //각도 요약
                var stAngles = inflectionPoint.SpecialAnglelines;
                // When SpecialAnglelines is null, no angle summary is drawn and the trend lines
                // are not extended.
                if (stAngles != null)
                {
                    // Missing stand angles default to (0, 0.0). For example, with two angles, ang3
                    // and ang4 print as "-10°(0)" because of the -10 applied in the text below.
                    var ang1 = stAngles.Count > 0 ? inflectionPoint.GetTrendDegree(stAngles[0].Item1, stAngles[0].Item2) : (0, 0.0d);
                    var ang2 = stAngles.Count > 1 ? inflectionPoint.GetTrendDegree(stAngles[1].Item1, stAngles[1].Item2) : (0, 0.0d);
                    var ang3 = stAngles.Count > 2 ? inflectionPoint.GetTrendDegree(stAngles[2].Item1, stAngles[2].Item2) : (0, 0.0d);
                    var ang4 = stAngles.Count > 3 ? inflectionPoint.GetTrendDegree(stAngles[3].Item1, stAngles[3].Item2) : (0, 0.0d);
                    // The first argument is 1 for the Above lines and 2 for the Below lines, and
                    // it is applied to the BIG, MID and SMA pairs alike.
                    var bigTrendLimit1Ang = inflectionPoint.GetTrendDegree(1, inflectionPoint.IfTrendLineAboveP_BIG);
                    var bigTrendLimit2Ang = inflectionPoint.GetTrendDegree(2, inflectionPoint.IfTrendLineBelowP_BIG);
                    var midTrendLimit1Ang = inflectionPoint.GetTrendDegree(1, inflectionPoint.IfTrendLineAboveP_MID);
                    var midTrendLimit2Ang = inflectionPoint.GetTrendDegree(2, inflectionPoint.IfTrendLineBelowP_MID);
                    var sMATrendLimit1Ang = inflectionPoint.GetTrendDegree(1, inflectionPoint.IfTrendLineAboveP_SMA);
                    var sMATrendLimit2Ang = inflectionPoint.GetTrendDegree(2, inflectionPoint.IfTrendLineBelowP_SMA);
                    var stAnglesTxt = "";
                    var bigTrendText = "";
                    var midTrendText = "";
                    var smaTrendText = "";

                    // Only the stand angles have 10 subtracted. The trend angles are printed as
                    // returned, with two decimals.
                    stAnglesTxt = string.Format("Stand Angles : {0}°({1}), {2}°({3}), {4}°({5}), {6}°({7})", ang1.Item2 - 10, ang1.Item1, ang2.Item2 - 10, ang2.Item1, ang3.Item2 - 10, ang3.Item1, ang4.Item2 - 10, ang4.Item1);
                    bigTrendText = string.Format("Large Trend : Above({0}) {1:F2}°, Below({2}) {3:F2}°", bigTrendLimit1Ang.Item1, bigTrendLimit1Ang.Item2, bigTrendLimit2Ang.Item1, bigTrendLimit2Ang.Item2);
                    midTrendText = string.Format("Midium Trend : Above({0}) {1:F2}°, Below({2}) {3:F2}°", midTrendLimit1Ang.Item1, midTrendLimit1Ang.Item2, midTrendLimit2Ang.Item1, midTrendLimit2Ang.Item2);
                    smaTrendText = string.Format("Short Trend : Above({0}) {1:F2}°, Below({2}) {3:F2}°", sMATrendLimit1Ang.Item1, sMATrendLimit1Ang.Item2, sMATrendLimit2Ang.Item1, sMATrendLimit2Ang.Item2);

                    // PadLeft(200) right-aligns each of the four lines to 200 characters. A line
                    // already longer than 200 characters is left as is.
                    var allText = string.Format("{0}\n{1}\n{2}\n{3}", stAnglesTxt.PadLeft(200, ' '), bigTrendText.PadLeft(200, ' '), midTrendText.PadLeft(200, ' '), smaTrendText.PadLeft(200, ' '));

                    AddAngleAnnotation(allText, checkEdit각도설명.Checked);
                    // Runs after every trend-line series is in place, so all of them are extended
                    // together.
                    ExpandIfTrendLine(inflectionPoint);
                }
                #endregion
            }

            #region 변곡점

            // The series is cleared and rebuilt with one point per DATETIME entry, using the same
            // label format as the candles.
            chartControl차트.Series["주가변곡점"].Points.Clear();
            for (int i = 0; i < DATETIME.Length; i++)
            {
                var args = DATETIME[i];
                string strArgs = args.ToString(_AxisLabelXFormatter._formatX);
                chartControl차트.Series["주가변곡점"].Points.Add(new SeriesPoint(strArgs, new double[] { _MODEL_CODE_INFO.LIST_InflectionPoint[i] }));
            }
            #endregion
            try
            {
                // needLoadChartInfo is a one-shot pending state. It is applied once and then
                // cleared, so the next update falls back to the saved configuration for this user,
                // code, chart type, tick and file. When nothing is saved, the null-conditional
                // passes a null state, and any exception from the load is ignored.
                if (needLoadChartInfo != null)
                {
                    LoadChartInfo(needLoadChartInfo.state);
                    needLoadChartInfo = null;
                }
                else
                {
                    LoadChartInfo(MODEL_SubIndicatorConfigure.getChartInfo(Connector_BP.ID, _MODEL_CODE_INFO.CODE, _MODEL_CODE_INFO.SELECT_CHART_TYPE, _MODEL_CODE_INFO.SELECT_CHART_TICK, _indicatorFileName)?.state);
                }
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Extends each trend-line series by five points past the last candle. Ordinary lines
        /// continue the slope of their last two points: values 100 and 102 give a delta of 2, so
        /// the new points are 104, 106, 108, 110 and 112. Standard-angle lines use their
        /// SpecialAnglelines step instead.
        /// </summary>
        private void ExpandIfTrendLine(InflectionPoint inflectionPoint)
        {
            var currentCount = chartControl차트.Series["주가"].Points.Count;
            var newItemCount = currentCount + 30;
            if (currentCount < newItemCount)
            {
                // Only series whose Tag is a string containing "IfTrendLine" are extended.
                var ifTrendLines = chartControl차트.Series.Where(x => x.Tag != null && x.Tag.GetType() == typeof(string) && x.Tag.ToString().Contains("IfTrendLine")).ToList();

                foreach (ISeries series in ifTrendLines)
                {
                    var dxSeries = series as Series;
                    // A series needs at least two points so that there is a last value to extend
                    // from.
                    if (dxSeries.Points != null && dxSeries.Points.Count > 1)
                    {
                        double delta = double.NaN;
                        var secondLastSeriesPoint = dxSeries.Points[dxSeries.Points.Count - 2];
                        var lastSeriesPoint = dxSeries.Points[dxSeries.Points.Count - 1];
                        var value1 = secondLastSeriesPoint.Values[0];
                        var value2 = lastSeriesPoint.Values[0];
                        if (dxSeries.Name.Contains("levelStandAngleIfTrendLine"))
                        {
                            // For example, "levelStandAngleIfTrendLine3" leaves "3", which reads
                            // SpecialAnglelines[2]. A name that does not parse, or an index past
                            // the list, skips the series.
                            var strNum = dxSeries.Name.Replace("levelStandAngleIfTrendLine", "");
                            var num = 0;
                            if (int.TryParse(strNum, out num))
                            {
                                if (inflectionPoint.SpecialAnglelines.Count > (num - 1))
                                    delta = inflectionPoint.SpecialAnglelines[num - 1].Item2;
                                else
                                    continue;
                            }
                            else
                                continue;
                        }
                        else
                        {
                            // A line with a NaN among its last two values has no usable slope and
                            // is skipped.
                            if (double.IsNaN(value1)) continue;
                            if (double.IsNaN(value2)) continue;
                            delta = (value2 - value1);
                        }
                        // Restarted for each series, so every extended line gets the same five
                        // arguments, starting after the last SERIES_STOCK candle.
                        var latestArgs = _MODEL_CODE_INFO.SERIES_STOCK.LastOrDefault()?.datetime;
                        for (int i = 1; i <= 5; i++)
                        {
                            var newValue = value2 + (delta * i);
                            latestArgs = chartControl차트.getNextArgument((DateTime)latestArgs);
                            string argument = ((DateTime)latestArgs).ToString(_AxisLabelXFormatter._formatX);
                            dxSeries.Points.Add(new SeriesPoint(argument, new double[] { newValue }));
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Removes the angle-point text annotations, matched by a string Tag containing
        /// "IfTrendLineAnglePoint". It iterates over a ToArray snapshot so the removals don't
        /// disturb the loop, and the exact type check matches TextAnnotation itself only.
        /// </summary>
        private void ClearDirectionOnAnglePoint()
        {
            var addTag = "IfTrendLineAnglePoint";
            foreach (var anot in chartControl차트.AnnotationRepository.ToArray())
            {
                if (anot.GetType() == typeof(TextAnnotation))
                {
                    if ((anot as TextAnnotation).Tag != null)
                    {
                        if ((anot as TextAnnotation).Tag.GetType() == typeof(string))
                        {
                            if(((anot as TextAnnotation).Tag as string).Contains(addTag))
                            {
                                diagram.DefaultPane.Annotations.Remove(anot);
                            }
                        }
                    }
                }
            }
        }
    }
}
