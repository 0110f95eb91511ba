/*
 * Loads a batch of stock bars into the chart, derives indicator arrays from the stored stock
 * series, and redraws the inflection-based trend-line overlay. UpdateStockCandle first appends one
 * candle per bar, using the string from _AxisLabelXFormatter._formatX as the X argument. It then
 * pads the price series with placeholder slots after the last bar and computes moving averages,
 * Bollinger bands, disparity and inflection data from _MODEL_CODE_INFO.SERIES_STOCK, storing each
 * result back on _MODEL_CODE_INFO. For D, W, M, Y and m chart types it rebuilds the trend-line
 * series and, when the special angle list is present, ExpandIfTrendLine extends each one five
 * steps past the last bar. Finally it refills the inflection-point series, applies visibility
 * settings and reloads any saved chart layout.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.IdentityModel.Tokens.Jwt;
using static DevExpress.XtraCharts.Functions.Atr;
using Newtonsoft.Json;
using CircularProgressBar;
using DevExpress.XtraEditors;
using Newtonsoft.Json.Linq;
using CommonControlLibrary;
using renrirel.Model;
using DevExpress.Data.ChartDataSources;
using DevExpress.Charts.NotificationCenter;
using DevExpress.XtraCharts;
using DevExpress.Charts.Model;
using DevExpress.Data.Extensions;
using DevExpress.Mvvm.Native;
using renrirel.Structs;
using renrirel.Connect;
using DevExpress.XtraEditors.Popup;
using System.IO.Compression;
using DevExpress.Charts.Native;
using renrirel.Libs;
using Microsoft.CSharp.RuntimeBinder;
using DevExpress.XtraBars.Docking.Helpers;

namespace renrirel.Page
{
    public partial class Page_Content_Info : UserControl, ICanReceive_YOAData
    {
        private void UpdateStockCandle(List<CODE_INFO> SERIES)
        {
            // Only the minute-chart branch below assigns this value; it is reused for every bar in
            // the loop.
            DateTime argument = new DateTime();

            for (int i = 0; i < SERIES.Count; i++)
            {
                // A zero cheVol or cheVal is replaced with the bar's own vol or val, so later
                // readers of these fields never see zero while vol and val are non-zero.
                if (SERIES[i].cheVol == 0) SERIES[i].cheVol = SERIES[i].vol;
                if (SERIES[i].cheVal == 0) SERIES[i].cheVal = SERIES[i].val;

                // The formatted string is the category argument the chart uses to place the point;
                // the padding and trend-line code formats its own dates with the same format
                // string so that their arguments line up with these candles.
                string rename_argument = SERIES[i].datetime.ToString(_AxisLabelXFormatter._formatX);

                // 2024-02-07 - VTA-163 중복 argument 발견( 뭐지 내 스타일이 나와서 내가 짠건가 잠시 고민함 )
                if (_MODEL_CODE_INFO.SELECT_CHART_TYPE == "t")
                {
                    // On tick charts several bars can share a timestamp. Each pass adds 1 ms to
                    // the bar's datetime and re-formats the label, and the loop repeats while any
                    // bar in the list already carries that label.
                    while (SERIES.Where(x => x.argument == rename_argument).Count() > 0)
                    {
                        DateTime rename_datetime = SERIES[i].datetime.AddMilliseconds(1);
                        SERIES[i].datetime = rename_datetime;
                        rename_argument = rename_datetime.ToString(_AxisLabelXFormatter._formatX);
                    }
                    // The bar's datetime may have been moved forward here, so SERIES now holds the
                    // adjusted time as well as the unique label.
                    SERIES[i].argument = rename_argument;
                }
                else SERIES[i].argument = rename_argument;

                // Each bar has its own try block, so a bar that throws is logged and skipped while
                // the remaining bars are still added.
                try
                {

                    // 분봉 tick이 1 이상일 때 데이터 정합
                    if (_MODEL_CODE_INFO.SELECT_CHART_TYPE == "m")
                    {
                        // Starts from the bar's own time, so a bar already on a tick boundary with
                        // zero seconds, such as 10:05:00 with tick 5, is left unchanged.
                        argument = SERIES[i].datetime;

                        // The tick comes from a string setting. A tick of 0 makes the modulo on
                        // the next line throw; the catch below logs this, and that bar is not
                        // added.
                        int modi_TICK = CommonControlLibrary.Utils.ATOL(_MODEL_CODE_INFO.SELECT_CHART_TICK);
                        int modi_MIN = SERIES[i].datetime.Minute % modi_TICK;
                        int modi_SEC = SERIES[i].datetime.Second;

                        // If there are seconds but no minute remainder, the bar is pushed to the end
                        // of its tick bucket. For example, with tick 5, 10:05:20 becomes 10:10:00.
                        if (modi_SEC > 0)
                        {
                            argument = SERIES[i].datetime.AddMinutes(modi_TICK).AddSeconds(-modi_SEC);
                        }
                        // When the minute is off the tick grid, this branch replaces the previous
                        // result and rounds up to the next boundary. With tick 5 and a bar at
                        // 10:07:30, modi_MIN is 2 and diff is 3, giving 10:10:30, and removing the
                        // 30 seconds leaves 10:10:00.
                        if (modi_MIN > 0)
                        {
                            int diff = modi_TICK - modi_MIN;
                            argument = SERIES[i].datetime.AddMinutes(diff);
                            argument = argument.AddSeconds(-modi_SEC);
                        }

                        // The rounded time is written back to the bar itself. The later indicator
                        // arrays and the padding start date therefore use the aligned time.
                        SERIES[i].datetime = argument;
                        SERIES[i].argument = argument.ToString(_AxisLabelXFormatter._formatX);
                    }

                    // The candle goes into the series named "주가"; every other series in this file
                    // is placed against the arguments created here.
                    chartControl차트.AddSeriesPoints(chartControl차트.Series["주가"], new MODEL_StockPrice()
                    {
                        Argument = SERIES[i].argument,
                        Open = SERIES[i].open,
                        High = SERIES[i].high,
                        Low = SERIES[i].low,
                        Close = SERIES[i].close
                    });
                }
                catch (Exception ex)
                {
                    // Only the exception text is written to the local system log; the bar is
                    // dropped and the loop continues.
                    Utils.WriteSystemLogToLocal("Exception On Page3_GetStock_RFold_Info - UpdateStockCandle Points Add Impossible - " + ex.ToString());
                }
            }

            // Compares the points already present with the stored bar count plus 30, so 30 future
            // slots are kept after the last real bar. For example, 200 stored bars and 200 points
            // add 30 placeholders, while 215 points add 15.
            int nPointsCount = chartControl차트.GetStockSeries().Count;
            int nLimitSTOCKCount = _MODEL_CODE_INFO.SERIES_STOCK.Count;    
            int needStockCount = nLimitSTOCKCount + 30;                                                 // 최신 30개의 주가 데이터를 밀어두기 위한 데이터 갯수

            if (nPointsCount < needStockCount)
            {
                // An empty SERIES_STOCK yields null here, and no padding is added.
                DateTime? nextArgument = _MODEL_CODE_INFO.SERIES_STOCK.LastOrDefault()?.datetime;
                if(nextArgument != null)
                {
                    // Each placeholder date is derived from the previous one through
                    // getNextArgument, starting from the last stored bar, so the slots follow each
                    // other.
                    for (int i = nPointsCount; i < needStockCount; i++)
                    {
                        nextArgument = chartControl차트.getNextArgument((DateTime)nextArgument);
                        string nextArgumentMaded = ((DateTime)nextArgument).ToString(_AxisLabelXFormatter._formatX);
                        // All four price fields are set to the sentinel -999999, so these slots
                        // can be told apart from real bars.
                        chartControl차트.AddSeriesPoints(chartControl차트.Series["주가"], new MODEL_StockPrice()
                        {
                            Argument = nextArgumentMaded,
                            Open = -999999,
                            High = -999999,
                            Low = -999999,
                            Close = -999999
                        });
                    }
                }
            }

            // The flag is set even when no padding was added.
            chartControl차트.bstockPriceInited = true;

            // The indicator inputs come from the whole stored series in
            // _MODEL_CODE_INFO.SERIES_STOCK, not only from the SERIES batch passed in.
            DateTime[] x = _MODEL_CODE_INFO.SERIES_STOCK.Select(x => x.datetime).ToArray();                 // x축에 대한 정보(dateTime)
            double[] y = _MODEL_CODE_INFO.SERIES_STOCK.Select(x => x.close).ToArray();                      // y축에 대한 정보(주식가)
            double[] y2 = _MODEL_CODE_INFO.SERIES_STOCK.Select(x => x.high).ToArray();                      // 주식고가
            double[] y3 = _MODEL_CODE_INFO.SERIES_STOCK.Select(x => x.low).ToArray();                       // 주식저가
            double[] y4 = _MODEL_CODE_INFO.SERIES_STOCK.Select(x => x.open).ToArray();                      // 주식시가
            long[] y5 = _MODEL_CODE_INFO.SERIES_STOCK.Select(x => x.vol).ToArray();                         // 주식거래량

            // Each indicator call returns an array or null, and the null case is carried through
            // to the stored lists further down.
            double[] move5 = Indexing.StandardMoveAverage(y, 5);                                            // 종가를 기준으로 5일 이동평균
            double[] move10 = Indexing.StandardMoveAverage(y, 10);                                          // 종가를 기준으로 10일 이동평균
            double[] move20 = Indexing.StandardMoveAverage(y, 20);                                          // 종가를 기준으로 20일 이동평균
            double[] move60 = Indexing.StandardMoveAverage(y, 60);                                          // 종가를 기준으로 60일 이동평균
            double[] move120 = Indexing.StandardMoveAverage(y, 120);                                        // 종가를 기준으로 120일 이동평균
            double[] move240 = Indexing.StandardMoveAverage(y, 240);                                        // 종가를 기준으로 240일 이동평균
            double[] vmove5 = Indexing.StandardMoveAverage(y5, 5);                                          // 거래량을 기준으로 5일 이동평균
            double[] vmove10 = Indexing.StandardMoveAverage(y5, 10);                                        // 거래량을 기준으로 10일 이동평균
            double[] vmove20 = Indexing.StandardMoveAverage(y5, 20);                                        // 거래량을 기준으로 20일 이동평균
            double[] vmove60 = Indexing.StandardMoveAverage(y5, 60);                                        // 거래량을 기준으로 60일 이동평균
            double[] vmove120 = Indexing.StandardMoveAverage(y5, 120);                                      // 거래량을 기준으로 120일 이동평균
            double[] vmove240 = Indexing.StandardMoveAverage(y5, 240);                                      // 거래량을 기준으로 240일 이동평균

            double[] Bollinger20_2 = Indexing.Bollingerband_BOT(y, 20, 2);                                  // 종가를 기준으로 [20, 2] 볼린저밴드
            double[] Bollinger20_4 = Indexing.Bollingerband_BOT(y, 20, 4);                                  // 종가를 기준으로 [20, 4] 볼린저밴드
            double[] Bollinger40_3 = Indexing.Bollingerband_BOT(y, 40, 3);                                  // 종가를 기준으로 [40, 3] 볼린저밴드
            double[] Bollinger60_4 = Indexing.Bollingerband_BOT(y, 60, 4);                                  // 종가를 기준으로 [60, 4] 볼린저밴드
            double[] Bollinger60_8 = Indexing.Bollingerband_BOT(y, 60, 8);                                  // 종가를 기준으로 [60, 8] 볼린저밴드

            double[] Disparity20 = Indexing.Disparity(y, 20);                                               // 종가를 기준으로 [20] 이격도
            double[] Disparity60 = Indexing.Disparity(y, 60);                                               // 종가를 기준으로 [60] 이격도
            double[] Disparity120 = Indexing.Disparity(y, 120);                                             // 종가를 기준으로 [120] 이격도
            double[] Disparity240 = Indexing.Disparity(y, 240);                                             // 종가를 기준으로 [240] 이격도

            // The constructor takes the dates followed by close, high, low and open, in that
            // order.
            InflectionPoint inflectionPoint = new InflectionPoint(x, y, y2, y3, y4);
            // StartCalculate runs for every chart type, so the inflection arrays read below are
            // produced even on tick charts.
            inflectionPoint.StartCalculate();

            // The trend-line calculation runs only for the day, week, month, year and minute chart
            // types.
            if (_MODEL_CODE_INFO.SELECT_CHART_TYPE == "D" ||
                _MODEL_CODE_INFO.SELECT_CHART_TYPE == "W" ||
                _MODEL_CODE_INFO.SELECT_CHART_TYPE == "M" ||
                _MODEL_CODE_INFO.SELECT_CHART_TYPE == "Y" ||
                _MODEL_CODE_INFO.SELECT_CHART_TYPE == "m")
            {
                try
                {
                    // Any exception from the trend-line calculation is swallowed. In that case
                    // _MODEL_CODE_INFO.InflectionPoint is not replaced and keeps its earlier
                    // value.
                    inflectionPoint.StartCalculateIfTrendLines();

                    _MODEL_CODE_INFO.InflectionPoint = inflectionPoint;
                }
                catch
                {
                }
            }

            // These arrays are read after both calculations have run.
            double[] inflection = inflectionPoint.ifPoints;
            double[] inflectionLine = inflectionPoint.ifLine;
            double[] inflectionUpPoint = inflectionPoint.upPoints;
            double[] inflectionDnPoint = inflectionPoint.dnPoints;

            // Each array is copied into a new List, and a null array is stored as null, so readers
            // of _MODEL_CODE_INFO must allow for null lists.
            _MODEL_CODE_INFO.LIST_Move5 = (move5 != null ? new List<double>(move5) : null);                                                 // 종가를 기준으로 5일 이동평균 리스트
            _MODEL_CODE_INFO.LIST_Move10 = (move10 != null ? new List<double>(move10) : null);                                              // 종가를 기준으로 10일 이동평균 리스트
            _MODEL_CODE_INFO.LIST_Move20 = (move20 != null ? new List<double>(move20) : null);                                              // 종가를 기준으로 20일 이동평균 리스트
            _MODEL_CODE_INFO.LIST_Move60 = (move60 != null ? new List<double>(move60) : null);                                              // 종가를 기준으로 60일 이동평균 리스트
            _MODEL_CODE_INFO.LIST_Move120 = (move120 != null ? new List<double>(move120) : null);                                           // 종가를 기준으로 120일 이동평균 리스트
            _MODEL_CODE_INFO.LIST_Move240 = (move240 != null ? new List<double>(move240) : null);                                           // 종가를 기준으로 240일 이동평균 리스트
            _MODEL_CODE_INFO.LIST_Bollinger20_2 = (Bollinger20_2 != null ? new List<double>(Bollinger20_2) : null);                         // 종가를 기준으로 [20, 2] 볼린저밴드 리스트
            _MODEL_CODE_INFO.LIST_Bollinger20_4 = (Bollinger20_4 != null ? new List<double>(Bollinger20_4) : null);                         // 종가를 기준으로 [20, 4] 볼린저밴드 리스트
            _MODEL_CODE_INFO.LIST_Bollinger40_3 = (Bollinger40_3 != null ? new List<double>(Bollinger40_3) : null);                         // 종가를 기준으로 [40, 3] 볼린저밴드 리스트
            _MODEL_CODE_INFO.LIST_Bollinger60_4 = (Bollinger60_4 != null ? new List<double>(Bollinger60_4) : null);                         // 종가를 기준으로 [60, 4] 볼린저밴드 리스트
            _MODEL_CODE_INFO.LIST_Bollinger60_8 = (Bollinger60_8 != null ? new List<double>(Bollinger60_8) : null);                         // 종가를 기준으로 [60, 8] 볼린저밴드 리스트
            _MODEL_CODE_INFO.LIST_Disparity20 = (Disparity20 != null ? new List<double>(Disparity20) : null);                               // 종가를 기준으로 [20] 이격도 리스트
            _MODEL_CODE_INFO.LIST_Disparity60 = (Disparity60 != null ? new List<double>(Disparity60) : null);                               // 종가를 기준으로 [60] 이격도 리스트
            _MODEL_CODE_INFO.LIST_Disparity120 = (Disparity120 != null ? new List<double>(Disparity120) : null);                            // 종가를 기준으로 [120] 이격도 리스트
            _MODEL_CODE_INFO.LIST_Disparity240 = (Disparity240 != null ? new List<double>(Disparity240) : null);                            // 종가를 기준으로 [240] 이격도 리스트
            _MODEL_CODE_INFO.LIST_InflectionPoint = (inflection != null ? new List<double>(inflection) : null);                             // 변곡점 리스트
            _MODEL_CODE_INFO.LIST_InflectionLine = (inflectionLine != null ? new List<double>(inflectionLine) : null);                      // 변곡선 리스트
            _MODEL_CODE_INFO.LIST_InflectionUPPoint = (inflectionUpPoint != null ? new List<double>(inflectionUpPoint) : null);             // 상처저점 리스트
            _MODEL_CODE_INFO.LIST_InflectionDNPoint = (inflectionDnPoint != null ? new List<double>(inflectionDnPoint) : null);             // 하향저점 리스트

            // All trend-line checkboxes are hidden first. The same chart-type test further down
            // shows them again, so only the other chart types, such as "t", keep them hidden.
            checkEdit기준각.Visible = false;
            checkEdit각도설명.Visible = false;
            checkEdit대체선.Visible = false;
            checkEditLv01.Visible = false;
            checkEditLv02.Visible = false;
            checkEditLv03.Visible = false;
            checkEditLv1.Visible = false;
            checkEditLv2.Visible = false;
            checkEditLv3.Visible = false;
            checkEditLv40.Visible = false;
            checkEdit대.Visible = false;
            checkEdit중.Visible = false;
            checkEdit소.Visible = false;

            // Any series whose Tag text contains "IfTrendLine" is removed first, so repeated calls
            // do not pile up copies of the trend lines.
            var seriesList = chartControl차트.Series.Where(x => x.Tag != null && x.Tag.ToString().Contains("IfTrendLine")).Select(x => x as Series).ToList();
            if (seriesList.Count > 0)
            {
                foreach (var series in seriesList) chartControl차트.Series.Remove(series);
            }

            if (_MODEL_CODE_INFO.SELECT_CHART_TYPE == "D" ||
                _MODEL_CODE_INFO.SELECT_CHART_TYPE == "W" ||
                _MODEL_CODE_INFO.SELECT_CHART_TYPE == "M" ||
                _MODEL_CODE_INFO.SELECT_CHART_TYPE == "Y" ||
                _MODEL_CODE_INFO.SELECT_CHART_TYPE == "m")
            {
                checkEdit기준각.Visible = true;
                checkEdit각도설명.Visible = true;
                checkEdit대체선.Visible = true;
                checkEditLv01.Visible = true;
                checkEditLv02.Visible = true;
                checkEditLv03.Visible = true;
                checkEditLv1.Visible = true;
                checkEditLv2.Visible = true;
                checkEditLv3.Visible = true;
                checkEditLv40.Visible = true;
                checkEdit대.Visible = true;
                checkEdit중.Visible = true;
                checkEdit소.Visible = true;

                // index stays 0, so every generated series name ends in "_0".
                int index = 0;

                // These three series are inserted at position 0 rather than appended. After all
                // three inserts the order at the front of the collection is level03, level02,
                // level01.
                chartControl차트.Series.Insert(0, inflectionPoint.MakeIfTrendLineSeries($"level01IfTrendLine_{index}", x, inflectionPoint.level01IfTrendLine, _AxisLabelXFormatter._formatX, checkEditLv01.Checked));     // 그룹명
                chartControl차트.Series.Insert(0, inflectionPoint.MakeIfTrendLineSeries($"level02IfTrendLine_{index}", x, inflectionPoint.level02IfTrendLine, _AxisLabelXFormatter._formatX, checkEditLv02.Checked));
                chartControl차트.Series.Insert(0, inflectionPoint.MakeIfTrendLineSeries($"level03IfTrendLine_{index}", x, inflectionPoint.level03IfTrendLine, _AxisLabelXFormatter._formatX, checkEditLv03.Checked));

                // When the calculation finds no valid angle point, the marker falls back to the
                // last bar and that bar's low. For example, with 300 bars it uses index 299 and
                // the low at 299.
                int angleIndex = inflectionPoint.completedAngleIndex;
                double angleval = inflectionPoint.completedAngleVal;

                if (inflectionPoint.isValidAnglePoint == false)
                {
                    angleIndex = y.Length - 1;
                    angleval = y3[angleIndex];
                }

                var oridegree = inflectionPoint.originalAngleIndex;
                var oriangle = inflectionPoint.originalAngleVal;

                // Clear 각도 표시
                ClearDirectionOnAnglePoint();

                // 달성 실패여부 (각도가 유효하지 않음)                   
                string annotationStateMSG = "";
                annotationStateMSG = string.Format("기준각({0})", inflectionPoint.angleState);

                // 각도표시
                AddDirectionOnAnglePoint(angleIndex, angleval, checkEdit각도설명.Checked, annotationStateMSG, annotationStateMSG.Contains("유효"));

                // The four stand-angle lines are added only when the angle point is valid.
                // ExpandIfTrendLine later extends them using SpecialAnglelines, matched through
                // the number at the end of each name.
                if (inflectionPoint.isValidAnglePoint)
                {
                    chartControl차트.Series.Add(inflectionPoint.MakeIfTrendLineSeries($"levelStandAngleIfTrendLine1", x, inflectionPoint.levelStandAngleIfTrendLine1, _AxisLabelXFormatter._formatX, checkEdit기준각.Checked));
                    chartControl차트.Series.Add(inflectionPoint.MakeIfTrendLineSeries($"levelStandAngleIfTrendLine2", x, inflectionPoint.levelStandAngleIfTrendLine2, _AxisLabelXFormatter._formatX, checkEdit기준각.Checked));
                    chartControl차트.Series.Add(inflectionPoint.MakeIfTrendLineSeries($"levelStandAngleIfTrendLine3", x, inflectionPoint.levelStandAngleIfTrendLine3, _AxisLabelXFormatter._formatX, checkEdit기준각.Checked));
                    chartControl차트.Series.Add(inflectionPoint.MakeIfTrendLineSeries($"levelStandAngleIfTrendLine4", x, inflectionPoint.levelStandAngleIfTrendLine4, _AxisLabelXFormatter._formatX, checkEdit기준각.Checked));
                }

                // This and each following series are visible only when their checkbox is ticked.
                // The checkbox is read once here, at creation time.
                chartControl차트.Series.Add(inflectionPoint.MakeIfTrendLineSeries($"InsteadStandAngleIfTrendLine_{index}", x, inflectionPoint.levelInsteadStandAngleIfTrendLine, _AxisLabelXFormatter._formatX, checkEdit대체선.Checked));

                // Each level-1 checkbox controls a dash and a dot variant, for up and down, both
                // below and above the line.
                chartControl차트.Series.Add(inflectionPoint.MakeIfTrendLineSeries($"level1BelowUpDashIfTrendLine_{index}", x, inflectionPoint.level1BelowUpDashIfTrendLine, _AxisLabelXFormatter._formatX, checkEditLv1.Checked));     // 1st level 작은 점선 점선
                chartControl차트.Series.Add(inflectionPoint.MakeIfTrendLineSeries($"level1BelowUpDotIfTrendLine_{index}", x, inflectionPoint.level1BelowUpDotIfTrendLine, _AxisLabelXFormatter._formatX, checkEditLv1.Checked));

                chartControl차트.Series.Add(inflectionPoint.MakeIfTrendLineSeries($"level1BelowDnDashIfTrendLine_{index}", x, inflectionPoint.level1BelowDnDashIfTrendLine, _AxisLabelXFormatter._formatX, checkEditLv1.Checked));     // 1st level 작은 점선 실선
                chartControl차트.Series.Add(inflectionPoint.MakeIfTrendLineSeries($"level1BelowDnDotIfTrendLine_{index}", x, inflectionPoint.level1BelowDnDotIfTrendLine, _AxisLabelXFormatter._formatX, checkEditLv1.Checked));

                chartControl차트.Series.Add(inflectionPoint.MakeIfTrendLineSeries($"level1AboveUpDashIfTrendLine_{index}", x, inflectionPoint.level1AboveUpDashIfTrendLine, _AxisLabelXFormatter._formatX, checkEditLv1.Checked));     // 1st level 작은 실선 점선
                chartControl차트.Series.Add(inflectionPoint.MakeIfTrendLineSeries($"level1AboveUpDotIfTrendLine_{index}", x, inflectionPoint.level1AboveUpDotIfTrendLine, _AxisLabelXFormatter._formatX, checkEditLv1.Checked));

                chartControl차트.Series.Add(inflectionPoint.MakeIfTrendLineSeries($"level1AboveDnDashIfTrendLine_{index}", x, inflectionPoint.level1AboveDnDashIfTrendLine, _AxisLabelXFormatter._formatX, checkEditLv1.Checked));     // 1st level 작은 실선 실선
                chartControl차트.Series.Add(inflectionPoint.MakeIfTrendLineSeries($"level1AboveDnDotIfTrendLine_{index}", x, inflectionPoint.level1AboveDnDotIfTrendLine, _AxisLabelXFormatter._formatX, checkEditLv1.Checked));

                // The level-2, level-3 and level-40 groups each add a pair of lines, one for the
                // top side and one for the bottom side, under a single checkbox.
                chartControl차트.Series.Add(inflectionPoint.MakeIfTrendLineSeries($"level2TopWardIfTrendLine_{index}", x, inflectionPoint.level2TopWardIfTrendLine, _AxisLabelXFormatter._formatX, checkEditLv2.Checked));       // 2nd level
                chartControl차트.Series.Add(inflectionPoint.MakeIfTrendLineSeries($"level2BotWardIfTrendLine_{index}", x, inflectionPoint.level2BotWardIfTrendLine, _AxisLabelXFormatter._formatX, checkEditLv2.Checked));

                chartControl차트.Series.Add(inflectionPoint.MakeIfTrendLineSeries($"level3AboveIfTrendLine_{index}", x, inflectionPoint.level3AboveIfTrendLine, _AxisLabelXFormatter._formatX, checkEditLv3.Checked));            // 3rd level
                chartControl차트.Series.Add(inflectionPoint.MakeIfTrendLineSeries($"level3BelowIfTrendLine_{index}", x, inflectionPoint.level3BelowIfTrendLine, _AxisLabelXFormatter._formatX, checkEditLv3.Checked));

                chartControl차트.Series.Add(inflectionPoint.MakeIfTrendLineSeries($"level40AboveIfTrendLine_{index}", x, inflectionPoint.level40AboveIfTrendLine, _AxisLabelXFormatter._formatX, checkEditLv40.Checked));     // 4th level
                chartControl차트.Series.Add(inflectionPoint.MakeIfTrendLineSeries($"level40BelowIfTrendLine_{index}", x, inflectionPoint.level40BelowIfTrendLine, _AxisLabelXFormatter._formatX, checkEditLv40.Checked));

                // 대추세
                chartControl차트.Series.Add(inflectionPoint.MakeIfTrendLineSeries($"IfTrendLineAboveP_BIG_{index}", x, inflectionPoint.IfTrendLineAboveP_BIG, _AxisLabelXFormatter._formatX, checkEdit대.Checked));
                // The BIG, MID and SMA pairs are the large, medium and short trends, shown by
                // checkEdit대, checkEdit중 and checkEdit소.
                chartControl차트.Series.Add(inflectionPoint.MakeIfTrendLineSeries($"IfTrendLineBelowP_BIG_{index}", x, inflectionPoint.IfTrendLineBelowP_BIG, _AxisLabelXFormatter._formatX, checkEdit대.Checked));

                // 중추세
                chartControl차트.Series.Add(inflectionPoint.MakeIfTrendLineSeries($"IfTrendLineAboveP_MID_{index}", x, inflectionPoint.IfTrendLineAboveP_MID, _AxisLabelXFormatter._formatX, checkEdit중.Checked));
                chartControl차트.Series.Add(inflectionPoint.MakeIfTrendLineSeries($"IfTrendLineBelowP_MID_{index}", x, inflectionPoint.IfTrendLineBelowP_MID, _AxisLabelXFormatter._formatX, checkEdit중.Checked));

                // 소추세
                chartControl차트.Series.Add(inflectionPoint.MakeIfTrendLineSeries($"IfTrendLineAboveP_SMA_{index}", x, inflectionPoint.IfTrendLineAboveP_SMA, _AxisLabelXFormatter._formatX, checkEdit소.Checked));
                chartControl차트.Series.Add(inflectionPoint.MakeIfTrendLineSeries($"IfTrendLineBelowP_SMA_{index}", x, inflectionPoint.IfTrendLineBelowP_SMA, _AxisLabelXFormatter._formatX, checkEdit소.Checked));

                // Trend 각도 주석
                if (inflectionPoint.SpecialAnglelines is List<(int degree, double angle)> SpecialAnglelines)
                {
                    // Up to four special angle entries are converted, and any missing entry
                    // becomes (0, 0).
                    var SpecialAngleCase1 = SpecialAnglelines.Count > 0 ? inflectionPoint.GetTrendDegree(SpecialAnglelines[0].degree, SpecialAnglelines[0].angle) : (0, 0);
                    var SpecialAngleCase2 = SpecialAnglelines.Count > 1 ? inflectionPoint.GetTrendDegree(SpecialAnglelines[1].degree, SpecialAnglelines[1].angle) : (0, 0);
                    var SpecialAngleCase3 = SpecialAnglelines.Count > 2 ? inflectionPoint.GetTrendDegree(SpecialAnglelines[2].degree, SpecialAnglelines[2].angle) : (0, 0);
                    var SpecialAngleCase4 = SpecialAnglelines.Count > 3 ? inflectionPoint.GetTrendDegree(SpecialAnglelines[3].degree, SpecialAnglelines[3].angle) : (0, 0);

                    // Each trend pair is passed to GetTrendDegree with 1 for the Above line and 2
                    // for the Below line. Item1 and Item2 of the result are printed in the texts
                    // below.
                    var ifTrendLineDegreeAboveP_BIG = inflectionPoint.GetTrendDegree(1, inflectionPoint.IfTrendLineAboveP_BIG);
                    var ifTrendLineDegreeBelowP_BIG = inflectionPoint.GetTrendDegree(2, inflectionPoint.IfTrendLineBelowP_BIG);

                    var ifTrendLineDegreeAboveP_MID = inflectionPoint.GetTrendDegree(1, inflectionPoint.IfTrendLineAboveP_MID);
                    var ifTrendLineDegreeBelowP_MID = inflectionPoint.GetTrendDegree(2, inflectionPoint.IfTrendLineBelowP_MID);

                    var ifTrendLineDegreeAboveP_SMA = inflectionPoint.GetTrendDegree(1, inflectionPoint.IfTrendLineAboveP_SMA);
                    var ifTrendLineDegreeBelowP_SMA = inflectionPoint.GetTrendDegree(2, inflectionPoint.IfTrendLineBelowP_SMA);

                    // Each stand angle is shown as Item2 minus 10, with Item1 in parentheses. An
                    // Item2 of 55 prints as 45°, and a missing entry prints as -10°(0).
                    string TrendLineStr = string.Format("Stand Angles : {0}°({1}), {2}°({3}), {4}°({5}), {6}°({7})"
                                                    , SpecialAngleCase1.Item2 - 10, SpecialAngleCase1.Item1
                                                    , SpecialAngleCase2.Item2 - 10, SpecialAngleCase2.Item1
                                                    , SpecialAngleCase3.Item2 - 10, SpecialAngleCase3.Item1
                                                    , SpecialAngleCase4.Item2 - 10, SpecialAngleCase4.Item1);

                    string ifAngleStrBig = string.Format("Large Trend : Above({0}) {1:F2}°, Below({2}) {3:F2}°"
                                                    , ifTrendLineDegreeAboveP_BIG.Item1, ifTrendLineDegreeAboveP_BIG.Item2
                                                    , ifTrendLineDegreeBelowP_BIG.Item1, ifTrendLineDegreeBelowP_BIG.Item2);

                    string ifAngleStrMid = string.Format("Midium Trend : Above({0}) {1:F2}°, Below({2}) {3:F2}°"
                                                    , ifTrendLineDegreeAboveP_MID.Item1, ifTrendLineDegreeAboveP_MID.Item2
                                                    , ifTrendLineDegreeBelowP_MID.Item1, ifTrendLineDegreeBelowP_MID.Item2);

                    string ifAngleStrSma = string.Format("Short Trend : Above({0}) {1:F2}°, Below({2}) {3:F2}°"
                                                    , ifTrendLineDegreeAboveP_SMA.Item1, ifTrendLineDegreeAboveP_SMA.Item2
                                                    , ifTrendLineDegreeBelowP_SMA.Item1, ifTrendLineDegreeBelowP_SMA.Item2);

                    // Each of the four lines is left-padded with spaces to 200 characters, which
                    // right-aligns them against each other, and the lines are joined with newlines
                    // into one annotation.
                    string TrendText = $"{TrendLineStr.PadLeft(200, (char)32)}\n{ifAngleStrBig.PadLeft(200, (char)32)}\n{ifAngleStrMid.PadLeft(200, (char)32)}\n{ifAngleStrSma.PadLeft(200, (char)32)}";

                    AddAngleAnnotation(TrendText, checkEdit각도설명.Checked);

                    // Runs after all trend-line series have been added, because it extends
                    // whatever IfTrendLine series the chart holds at that moment.
                    ExpandIfTrendLine(inflectionPoint);
                }
            }

            // The inflection-point series is rebuilt from scratch. LIST_InflectionPoint must be
            // non-null and at least as long as x, or this loop throws, and nothing here catches
            // it.
            chartControl차트.Series["주가변곡점"].Points.Clear();

            for (int i = 0; i < x.Length; i++)
            {
                DateTime datetime = x[i];
                string rename_argument = datetime.ToString(_AxisLabelXFormatter._formatX);

                // The argument is formatted the same way as the candles, so each inflection value
                // lines up with its bar.
                chartControl차트.Series["주가변곡점"].Points.Add(new SeriesPoint(rename_argument, _MODEL_CODE_INFO.LIST_InflectionPoint[i]));
            }

            // Visibility comes from the settings page and is applied after the series are
            // refilled.
            Visible주가변곡점(_Main._PageSub_Setting.Get주가변곡점Visible());
            Visible지수변곡점(_Main._PageSub_Setting.Get지수변곡점Visible());

            // The split-price overlay can only be turned on for the daily chart; every other chart
            // type forces it off.
            if (_MODEL_CODE_INFO.SELECT_CHART_TYPE == "D") Visible주식일봉분할가(_Main._PageSub_Setting.Get주식분할가Visible());
            else Visible주식일봉분할가(false);

            try
            {
                // A pending needLoadChartInfo takes priority and is used only once, because it is
                // cleared after loading. Otherwise the saved state is looked up by user ID, code,
                // chart type, tick and indicator file name, and a missing entry passes null.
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
            catch (Exception ex)
            {

            };
        }

        /// <summary>
        /// Extends every IfTrendLine series by five points beyond the last stored bar. Each new
        /// point continues the line with a constant step, so a line ending at 100 then 102 gains
        /// 104, 106, 108, 110 and 112. The step for stand-angle lines comes instead from
        /// SpecialAnglelines, chosen by the number at the end of the series name. A series with
        /// fewer than two points is left as it is.
        /// </summary>
        private void ExpandIfTrendLine(InflectionPoint inflectionPoint)
        {
            // 현재 주식 봉 갯수
            int curCandleCount = chartControl차트.Series["주가"].Points.Count;
            // The point count includes the placeholder slots added by UpdateStockCandle, not only
            // real bars.
            int expandCount = curCandleCount + 30;

            // 봉 갯수가 +30보다 적었었으면
            if (curCandleCount < expandCount)
            {
                // 기존 IfTrendLine은 delete후 다시 draw하므로 최신 IfTrendLine 들을 찾음
                // Child 클래스 ChartTrackLineOnFigure_PatternObject에 따로 정의한 Tag 속성으로 가려냄
                List<ISeries> lastIfTrendLine = chartControl차트.Series.Where(x => x.Tag != null && x.Tag.GetType() == typeof(string) && x.Tag.ToString().Contains("IfTrendLine")).ToList();

                // lastIfTrendLine is a separate list built by ToList, so adding points to a series
                // inside this loop does not disturb the iteration.
                foreach (ISeries iseries in lastIfTrendLine)
                {
                    Series series = (Series)iseries;

                    if (series.Points != null && series.Points.Count > 1)
                    {
                        double diff = double.NaN;   // <매우 중요> 변화량을 구한 후 이 변화량을 이용해 추가되는 data를 얻음
                        // The last two points supply the final value and, for ordinary lines, the
                        // slope used for the extension.
                        SeriesPoint point1 = series.Points[series.Points.Count - 2];
                        SeriesPoint point2 = series.Points[series.Points.Count - 1];
                        double value1 = point1.Values[0];
                        double value2 = point2.Values[0];

                        // For a name such as "levelStandAngleIfTrendLine3" the suffix "3" selects
                        // SpecialAnglelines[2].val as the step. A suffix that does not parse, or a
                        // list shorter than that number, skips the series.
                        if (series.Name.Contains("levelStandAngleIfTrendLine"))
                        {
                            string ss = series.Name.Replace("levelStandAngleIfTrendLine", "");
                            int sss = 0;

                            // 특수각선 값을 만듦
                            if (int.TryParse(ss, out sss))
                            {
                                if (inflectionPoint.SpecialAnglelines.Count > sss - 1)
                                    diff = inflectionPoint.SpecialAnglelines[sss - 1].val;
                                else continue;
                            }
                            else continue;
                            // 특수각선 값을 만듦 끝
                        }
                        else
                        {
                            if (double.IsNaN(value1)) continue;     // value 한쪽이 nan 값이면 추가 불가능
                            if (double.IsNaN(value2)) continue;     // value 한쪽이 nan 값이면 추가 불가능

                            // The per-bar change of the line's final segment; for example, values
                            // 50.5 and 51.0 give a step of 0.5.
                            diff = value2 - value1;
                        }

                        // The new arguments start after the last stored bar rather than after the
                        // placeholder slots. SERIES_STOCK must not be empty, because a null here
                        // makes the cast below throw.
                        DateTime? nextArgument = _MODEL_CODE_INFO.SERIES_STOCK.LastOrDefault()?.datetime;

                        // trendline 추세값을 5만큼 늘림
                        for (int i = 1; i <= 5; i++)
                        {
                            double addValue = value2 + (diff * i);

                            // Each new date is derived from the previous one, so the five new
                            // points take consecutive arguments formatted in the same way as the
                            // candles.
                            nextArgument = chartControl차트.getNextArgument((DateTime)nextArgument);
                            string nextArgumentMaded = ((DateTime)nextArgument).ToString(_AxisLabelXFormatter._formatX);

                            series.Points.Add(new SeriesPoint(nextArgumentMaded, addValue));
                        }
                    }
                }
            }
        }
    }
}
