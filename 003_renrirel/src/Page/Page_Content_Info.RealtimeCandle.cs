/*
 * Turns each real-time quote for the loaded code into chart updates. A copy of the quote either
 * starts a new candle, which is appended to _MODEL_CODE_INFO.SERIES_STOCK, or is folded into the
 * last candle's high, low, close and volume. getCurrentArgument decides which of the two applies,
 * using SELECT_CHART_TYPE and the last candle's argument, and gives the x argument string
 * formatted with _AxisLabelXFormatter._formatX. After the data changes, the "주가" series points are
 * rewritten, tagged indicator series get a point when a candle is added, and indicators and panes
 * are recomputed. The y axis is rescaled only when the range may have moved. AdjustCandleCount
 * fits the visible x range to a requested candle count, and two helpers map ROE to a band
 * multiplier and disparities to a price.
 */
using CommonControlLibrary;
using DevExpress.Charts.Native;
using DevExpress.LookAndFeel;
using DevExpress.XtraBars;
using DevExpress.XtraCharts;
using DevExpress.XtraCharts.Native;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Filtering;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Views.Grid;
using renrirel.Libs;
using renrirel.Model;
using renrirel.Structs;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace renrirel.Page
{
    public partial class Page_Content_Info : UserControl, ICanReceive_YOAData
    {
        #region 실시간

        /// <summary>
        /// Handles one quote. It returns at once unless a code is loaded, the quote's code matches
        /// it and at least one candle exists, because the last candle is the base for every rate
        /// and argument below.
        /// </summary>
        private void NextSingleChartCandle(CODE_INFO inputcodeinfo)
        {
            var item = inputcodeinfo.DeepCopy();
            CODE_INFO pre = null;
            if (_MODEL_CODE_INFO == null || _MODEL_CODE_INFO.CODE != inputcodeinfo.code || _MODEL_CODE_INFO.SERIES_STOCK == null || _MODEL_CODE_INFO.SERIES_STOCK.Count == 0) return;
            // pre is the last candle before this quote. In the update branch it is the same object
            // that gets changed in place, so the later chart update can read both its argument and
            // its fresh prices.
            pre = _MODEL_CODE_INFO.SERIES_STOCK[_MODEL_CODE_INFO.SERIES_STOCK.Count - 1];
            bool isAxisRange = false;
            // Item1 is true when the quote opens a new candle, and Item2 is then that candle's x
            // argument. When Item1 is false, Item2 may be empty and is not read.
            var current_argument = getCurrentArgument(item, pre.argument);
            if (current_argument.Item1)
            {
                //캔들 다음
                isAxisRange = true;
                item.argument = current_argument.Item2;
                // The copy is appended before its prices are set. The assignments below still show
                // in the list because the list holds the same object.
                _MODEL_CODE_INFO.SERIES_STOCK.Add(item);

                // For t, m and s charts the new candle takes the quote's second-level open, high
                // and low. For the other types it starts flat at the previous close, so pre.close
                // 10000 gives 10000 on all four prices.
                if (_MODEL_CODE_INFO.SELECT_CHART_TYPE == "t" || _MODEL_CODE_INFO.SELECT_CHART_TYPE == "m" || _MODEL_CODE_INFO.SELECT_CHART_TYPE == "s")
                {
                    item.open = item.secondOpen; item.high = item.secondhigh; item.low = item.secondlow; item.close = item.close;
                }
                else
                {
                    item.open = pre.close; item.high = pre.close; item.low = pre.close; item.close = pre.close;
                }

                // Every rate is a percent change against the previous close: pre.close 10000 and
                // close 10150 give rate and closePer 1.5. Because these are doubles, a previous
                // close of 0 yields infinity or NaN rather than an exception.
                item.rate = (item.close - pre.close) / pre.close * 100;
                item.openPer = (item.open - pre.close) / pre.close * 100;
                item.highPer = (item.high - pre.close) / pre.close * 100;
                item.lowPer = (item.low - pre.close) / pre.close * 100;
                item.closePer = (item.close - pre.close) / pre.close * 100;

                // Tagged indicator series must gain a point for the new candle so they stay
                // aligned with the price series. Trend lines, the 분할가정보 series and tags containing
                // IfTrendLine are left out.
                var indicatorpoints = new List<MODEL_IndicatorAddPointTemporary>();
                for (int i = 0; i < chartControl차트.Series.Count; i++)
                {
                    var series = chartControl차트.Series[i] as Series;
                    if (series.Tag != null && series.Tag.GetType() != typeof(MODEL_TrendLine) && series.Tag.ToString() != "분할가정보" && !series.Tag.ToString().Contains("IfTrendLine"))
                    {
                        var coll = chartControl차트.GetObservableCollcetion(series, true);
                        if (coll.Count > 0)
                        {
                            var ob1 = coll.Last();
                            // A series whose last point sits at the previous candle gets the new
                            // candle's argument. A series that lags instead gets the step after
                            // its own last point, parsed with _formatX and advanced by
                            // getNextArgument.
                            if (pre.argument == ob1.Argument)
                            {
                                indicatorpoints.Add(new MODEL_IndicatorAddPointTemporary() { Series = series, Argument = current_argument.Item2 });
                            }
                            else
                            {
                                indicatorpoints.Add(new MODEL_IndicatorAddPointTemporary() { Series = series, Argument = chartControl차트.getNextArgument(DateTime.ParseExact(ob1.Argument, _AxisLabelXFormatter._formatX, null)).ToString(_AxisLabelXFormatter._formatX) });
                            }
                        }
                    }
                }
                // Points are gathered first and added in a single call, and only if any series
                // qualified.
                if (indicatorpoints.Count > 0) chartControl차트.AddIndicatorSeriesPoints(indicatorpoints);
            }
            else
            {
                //변화 갱신
                if (_MODEL_CODE_INFO.SERIES_STOCK.Count > 1)
                {
                    //전전 캔들
                    double pp_open = _MODEL_CODE_INFO.SERIES_STOCK[(_MODEL_CODE_INFO.SERIES_STOCK.Count - 2)].open;
                    // This branch needs two candles, because the one before the last is the base
                    // for the last candle's rates. With a single candle, the quote changes no
                    // stored data and only the grid and chart refresh.
                    double pp_high = _MODEL_CODE_INFO.SERIES_STOCK[(_MODEL_CODE_INFO.SERIES_STOCK.Count - 2)].high;
                    double pp_low = _MODEL_CODE_INFO.SERIES_STOCK[(_MODEL_CODE_INFO.SERIES_STOCK.Count - 2)].low;
                    double pp_close = _MODEL_CODE_INFO.SERIES_STOCK[(_MODEL_CODE_INFO.SERIES_STOCK.Count - 2)].close;

                    //전 캔들
                    double p_open = _MODEL_CODE_INFO.SERIES_STOCK[(_MODEL_CODE_INFO.SERIES_STOCK.Count - 1)].open;
                    double p_high = _MODEL_CODE_INFO.SERIES_STOCK[(_MODEL_CODE_INFO.SERIES_STOCK.Count - 1)].high;
                    double p_low = _MODEL_CODE_INFO.SERIES_STOCK[(_MODEL_CODE_INFO.SERIES_STOCK.Count - 1)].low;
                    double p_close = _MODEL_CODE_INFO.SERIES_STOCK[(_MODEL_CODE_INFO.SERIES_STOCK.Count - 1)].close;

                    // The last candle keeps its open, its low and high only widen toward the
                    // quote's secondlow and secondhigh, and its close follows the quote. For
                    // example, low 9900 and high 10100 with a secondlow of 9850 become low 9850
                    // and high 10100.
                    _MODEL_CODE_INFO.SERIES_STOCK[(_MODEL_CODE_INFO.SERIES_STOCK.Count - 1)].low = p_low < item.secondlow ? p_low : item.secondlow;        //저가 갱신
                    _MODEL_CODE_INFO.SERIES_STOCK[(_MODEL_CODE_INFO.SERIES_STOCK.Count - 1)].high = p_high > item.secondhigh ? p_high : item.secondhigh;   //고가 갱신
                    _MODEL_CODE_INFO.SERIES_STOCK[(_MODEL_CODE_INFO.SERIES_STOCK.Count - 1)].close = item.close;                                          //종가 갱신

                    double currh = _MODEL_CODE_INFO.SERIES_STOCK[(_MODEL_CODE_INFO.SERIES_STOCK.Count - 1)].high;
                    double currl = _MODEL_CODE_INFO.SERIES_STOCK[(_MODEL_CODE_INFO.SERIES_STOCK.Count - 1)].low;
                    double currc = _MODEL_CODE_INFO.SERIES_STOCK[(_MODEL_CODE_INFO.SERIES_STOCK.Count - 1)].close;
                    // p_high and p_low take the new extremes so highPer and lowPer below use them.
                    // Any change in either also asks for a y-axis rescale.
                    if (currh != p_high)
                    {
                        isAxisRange = true;
                        p_high = currh;
                    }//최고가 변동시 y축 갱신
                    if (currl != p_low)
                    {
                        isAxisRange = true;
                        p_low = currl;
                    } //최저가 변동시 y축 갱신
                    // Volume and trading value accumulate over every quote that falls in the same
                    // candle instead of being replaced.
                    _MODEL_CODE_INFO.SERIES_STOCK[(_MODEL_CODE_INFO.SERIES_STOCK.Count - 1)].cheVol += item.cheVol;           //거래량 갱신
                    _MODEL_CODE_INFO.SERIES_STOCK[(_MODEL_CODE_INFO.SERIES_STOCK.Count - 1)].cheVal += item.cheVal;             //거래대금 갱신

                    // Rates are measured against the close of the candle before the last one. With
                    // pp_close 10000 and a new high of 10200, highPer becomes 2. openPer uses the
                    // open, which this branch never changes.
                    _MODEL_CODE_INFO.SERIES_STOCK[(_MODEL_CODE_INFO.SERIES_STOCK.Count - 1)].rate = (currc - pp_close) / pp_close * 100;              //등락율 갱신
                    _MODEL_CODE_INFO.SERIES_STOCK[(_MODEL_CODE_INFO.SERIES_STOCK.Count - 1)].openPer = (p_open - pp_close) / pp_close * 100;              //시가등락율 갱신
                    _MODEL_CODE_INFO.SERIES_STOCK[(_MODEL_CODE_INFO.SERIES_STOCK.Count - 1)].highPer = (p_high - pp_close) / pp_close * 100;              //고가등락율 갱신
                    _MODEL_CODE_INFO.SERIES_STOCK[(_MODEL_CODE_INFO.SERIES_STOCK.Count - 1)].lowPer = (p_low - pp_close) / pp_close * 100;              //저가등락율 갱신
                    _MODEL_CODE_INFO.SERIES_STOCK[(_MODEL_CODE_INFO.SERIES_STOCK.Count - 1)].closePer = (currc - pp_close) / pp_close * 100;              //종가등락율 갱신
                }
            }

            // The grid receives the incoming quote itself, not the copy whose prices were
            // rewritten above.
            UpdateDefaultInfoGrid(inputcodeinfo);
            if (pre == null) return;
            if (current_argument.Item1)
            {
                // After a candle is added, the point for the finished candle, now second from the
                // end, is written with its final open, high, low and close.
                chartControl차트.UpdateSeriesPoints(chartControl차트.Series["주가"], new MODEL_StockPrice() { Argument = _MODEL_CODE_INFO.SERIES_STOCK[_MODEL_CODE_INFO.SERIES_STOCK.Count - 2].argument, Open = _MODEL_CODE_INFO.SERIES_STOCK[_MODEL_CODE_INFO.SERIES_STOCK.Count - 2].open, High = _MODEL_CODE_INFO.SERIES_STOCK[_MODEL_CODE_INFO.SERIES_STOCK.Count - 2].high, Low = _MODEL_CODE_INFO.SERIES_STOCK[_MODEL_CODE_INFO.SERIES_STOCK.Count - 2].low, Close = _MODEL_CODE_INFO.SERIES_STOCK[_MODEL_CODE_INFO.SERIES_STOCK.Count - 2].close });
                var items = new List<MODEL_StockPrice>();
                for (int i = _MODEL_CODE_INFO.SERIES_STOCK.Count - 1; i < _MODEL_CODE_INFO.SERIES_STOCK.Count; i++)
                {
                    if (i == _MODEL_CODE_INFO.SERIES_STOCK.Count - 1)
                    {
                        items.Add(new MODEL_StockPrice() { Argument = _MODEL_CODE_INFO.SERIES_STOCK[i].argument, Open = _MODEL_CODE_INFO.SERIES_STOCK[i].close, High = _MODEL_CODE_INFO.SERIES_STOCK[i].close, Low = _MODEL_CODE_INFO.SERIES_STOCK[i].close, Close = _MODEL_CODE_INFO.SERIES_STOCK[i].close });
                    }
                    else
                    {
                        items.Add(new MODEL_StockPrice() { Argument = _MODEL_CODE_INFO.SERIES_STOCK[i].argument, Open = _MODEL_CODE_INFO.SERIES_STOCK[i].open, High = _MODEL_CODE_INFO.SERIES_STOCK[i].high, Low = _MODEL_CODE_INFO.SERIES_STOCK[i].low, Close = _MODEL_CODE_INFO.SERIES_STOCK[i].close });
                    }
                }
            }
            else
            {
                // Otherwise the point at pre.argument is rewritten from the last candle, which
                // after the in-place update is pre itself.
                chartControl차트.UpdateSeriesPoints(chartControl차트.Series["주가"], new MODEL_StockPrice() { Argument = pre.argument, Open = _MODEL_CODE_INFO.SERIES_STOCK[_MODEL_CODE_INFO.SERIES_STOCK.Count - 1].open, High = _MODEL_CODE_INFO.SERIES_STOCK[_MODEL_CODE_INFO.SERIES_STOCK.Count - 1].high, Low = _MODEL_CODE_INFO.SERIES_STOCK[_MODEL_CODE_INFO.SERIES_STOCK.Count - 1].low, Close = _MODEL_CODE_INFO.SERIES_STOCK[_MODEL_CODE_INFO.SERIES_STOCK.Count - 1].close });
            }

            // Series sharing the same MODEL_SubIndicator.Indicator tag are grouped, so each
            // indicator is recomputed once rather than once per series.
            var indis = chartControl차트.Series.Where(x => x.Tag != null && x.Tag.GetType() == typeof(MODEL_SubIndicator.Indicator)).GroupBy(x => x.Tag).ToList();
            try
            {
                // An exception from any indicator or pane is written to the console and skips the
                // remaining recomputations, but the axis and label steps below still run.
                for (int i = 0; i < indis.Count; i++) updateIndicatorData(indis[i].Key as MODEL_SubIndicator.Indicator, false);

                if (diagram != null)
                    for (int i = 0; i < diagram.Panes.Count; i++) updateIndicatorData(diagram.Panes[i], false);
            }
            catch (Exception ex)
            {
                Console.WriteLine("NextSingleChartCandle : " + ex.ToString());
            }

            // The y axis is rescaled over the whole candle list only when a candle was added or
            // the last high or low moved. The custom label step runs on every quote.
            if (isAxisRange) { chartControl차트.AxisYViewChange(_MODEL_CODE_INFO.SERIES_STOCK, false); }

            CustomAxisYLabelChangeEx();
        }
        /// <summary>
        /// Same flow as NextSingleChartCandle, but the quote's close is the only price used for
        /// every chart type. A new candle starts flat at the close, and an existing candle's high
        /// and low widen toward the close.
        /// </summary>
        private void NextSingleChartCandleEx(CODE_INFO inputcodeinfo)
        {
            var item = inputcodeinfo.DeepCopy();
            CODE_INFO pre = null;
            if (_MODEL_CODE_INFO == null || _MODEL_CODE_INFO.CODE != inputcodeinfo.code || _MODEL_CODE_INFO.SERIES_STOCK == null || _MODEL_CODE_INFO.SERIES_STOCK.Count == 0) return;
            pre = _MODEL_CODE_INFO.SERIES_STOCK[_MODEL_CODE_INFO.SERIES_STOCK.Count - 1];
            bool isAxisRange = false;
            var current_argument = getCurrentArgument(item, pre.argument);
            if (current_argument.Item1)
            {
                //캔들 다음
                isAxisRange = true;
                item.argument = current_argument.Item2;
                _MODEL_CODE_INFO.SERIES_STOCK.Add(item);

                // With close 10150, all four prices are 10150, so openPer, highPer, lowPer and
                // closePer all equal rate.
                item.open = item.close; item.high = item.close; item.low = item.close; item.close = item.close;

                item.rate = (item.close - pre.close) / pre.close * 100;
                item.openPer = (item.open - pre.close) / pre.close * 100;
                item.highPer = (item.high - pre.close) / pre.close * 100;
                item.lowPer = (item.low - pre.close) / pre.close * 100;
                item.closePer = (item.close - pre.close) / pre.close * 100;

                // Each eligible series gets one point for the new candle, placed either at the new
                // argument or one step after its own last point.
                var indicatorpoints = new List<MODEL_IndicatorAddPointTemporary>();
                for (int i = 0; i < chartControl차트.Series.Count; i++)
                {
                    var series = chartControl차트.Series[i] as Series;
                    if (series.Tag != null && series.Tag.GetType() != typeof(MODEL_TrendLine) && series.Tag.ToString() != "분할가정보" && !series.Tag.ToString().Contains("IfTrendLine"))
                    {
                        var coll = chartControl차트.GetObservableCollcetion(series, true);
                        if (coll.Count > 0)
                        {
                            var ob1 = coll.Last();
                            if (pre.argument == ob1.Argument)
                            {
                                indicatorpoints.Add(new MODEL_IndicatorAddPointTemporary() { Series = series, Argument = current_argument.Item2 });
                            }
                            else
                            {
                                indicatorpoints.Add(new MODEL_IndicatorAddPointTemporary() { Series = series, Argument = chartControl차트.getNextArgument(DateTime.ParseExact(ob1.Argument, _AxisLabelXFormatter._formatX, null)).ToString(_AxisLabelXFormatter._formatX) });
                            }
                        }
                    }
                }
                if (indicatorpoints.Count > 0) chartControl차트.AddIndicatorSeriesPoints(indicatorpoints);
            }
            else
            {
                //변화 갱신
                if (_MODEL_CODE_INFO.SERIES_STOCK.Count > 1)
                {
                    // PP and P are references into the list, so assigning P's fields updates the
                    // stored last candle directly.
                    CODE_INFO PP = _MODEL_CODE_INFO.SERIES_STOCK[(_MODEL_CODE_INFO.SERIES_STOCK.Count - 2)];
                    CODE_INFO P = _MODEL_CODE_INFO.SERIES_STOCK[(_MODEL_CODE_INFO.SERIES_STOCK.Count - 1)];
                    //전전 캔들
                    double pp_open = PP.open;
                    double pp_high = PP.high;
                    double pp_low = PP.low;
                    double pp_close = PP.close;

                    //전 캔들
                    double p_open = P.open;
                    double p_high = P.high;
                    double p_low = P.low;
                    double p_close = P.close;

                    // A close of 9850 under a low of 9900 makes the low 9850. The high changes
                    // only when the close exceeds it.
                    P.low = p_low < item.close ? p_low : item.close;        //저가 갱신
                    P.high = p_high > item.close ? p_high : item.close;   //고가 갱신
                    P.close = item.close;                                          //종가 갱신

                    double currh = P.high;
                    double currl = P.low;
                    // p_close is refreshed to the new close so that rate and closePer below use
                    // it.
                    p_close = P.close;
                    if (currh != p_high)
                    {
                        isAxisRange = true;
                        p_high = currh;
                    }//최고가 변동시 y축 갱신
                    if (currl != p_low)
                    {
                        isAxisRange = true;
                        p_low = currl;
                    } //최저가 변동시 y축 갱신
                    // Volume and trading value add up across every quote inside the same candle.
                    P.cheVol += item.cheVol;           //거래량 갱신
                    P.cheVal += item.cheVal;             //거래대금 갱신

                    // With pp_close 10000 and a close of 9850, rate and closePer become -1.5.
                    P.rate = (p_close - pp_close) / pp_close * 100;              //등락율 갱신
                    P.openPer = (p_open - pp_close) / pp_close * 100;              //시가등락율 갱신
                    P.highPer = (p_high - pp_close) / pp_close * 100;              //고가등락율 갱신
                    P.lowPer = (p_low - pp_close) / pp_close * 100;              //저가등락율 갱신
                    P.closePer = (p_close - pp_close) / pp_close * 100;              //종가등락율 갱신
                }
            }

            // The grid gets the unmodified incoming quote.
            UpdateDefaultInfoGrid(inputcodeinfo);
            if (pre == null) return;
            if (current_argument.Item1)
            {
                // After a candle is added, the finished candle's point is written with its final
                // prices.
                chartControl차트.UpdateSeriesPoints(chartControl차트.Series["주가"], new MODEL_StockPrice() { Argument = _MODEL_CODE_INFO.SERIES_STOCK[_MODEL_CODE_INFO.SERIES_STOCK.Count - 2].argument, Open = _MODEL_CODE_INFO.SERIES_STOCK[_MODEL_CODE_INFO.SERIES_STOCK.Count - 2].open, High = _MODEL_CODE_INFO.SERIES_STOCK[_MODEL_CODE_INFO.SERIES_STOCK.Count - 2].high, Low = _MODEL_CODE_INFO.SERIES_STOCK[_MODEL_CODE_INFO.SERIES_STOCK.Count - 2].low, Close = _MODEL_CODE_INFO.SERIES_STOCK[_MODEL_CODE_INFO.SERIES_STOCK.Count - 2].close });
                var items = new List<MODEL_StockPrice>();
                for (int i = _MODEL_CODE_INFO.SERIES_STOCK.Count - 1; i < _MODEL_CODE_INFO.SERIES_STOCK.Count; i++)
                {
                    if (i == _MODEL_CODE_INFO.SERIES_STOCK.Count - 1)
                    {
                        items.Add(new MODEL_StockPrice() { Argument = _MODEL_CODE_INFO.SERIES_STOCK[i].argument, Open = _MODEL_CODE_INFO.SERIES_STOCK[i].close, High = _MODEL_CODE_INFO.SERIES_STOCK[i].close, Low = _MODEL_CODE_INFO.SERIES_STOCK[i].close, Close = _MODEL_CODE_INFO.SERIES_STOCK[i].close });
                    }
                    else
                    {
                        items.Add(new MODEL_StockPrice() { Argument = _MODEL_CODE_INFO.SERIES_STOCK[i].argument, Open = _MODEL_CODE_INFO.SERIES_STOCK[i].open, High = _MODEL_CODE_INFO.SERIES_STOCK[i].high, Low = _MODEL_CODE_INFO.SERIES_STOCK[i].low, Close = _MODEL_CODE_INFO.SERIES_STOCK[i].close });
                    }
                }
            }
            else
            {
                // Without a new candle, the point at pre.argument takes the prices of the updated
                // last candle.
                chartControl차트.UpdateSeriesPoints(chartControl차트.Series["주가"], new MODEL_StockPrice() { Argument = pre.argument, Open = _MODEL_CODE_INFO.SERIES_STOCK[_MODEL_CODE_INFO.SERIES_STOCK.Count - 1].open, High = _MODEL_CODE_INFO.SERIES_STOCK[_MODEL_CODE_INFO.SERIES_STOCK.Count - 1].high, Low = _MODEL_CODE_INFO.SERIES_STOCK[_MODEL_CODE_INFO.SERIES_STOCK.Count - 1].low, Close = _MODEL_CODE_INFO.SERIES_STOCK[_MODEL_CODE_INFO.SERIES_STOCK.Count - 1].close });
            }

            // Grouping by tag recomputes each sub-indicator once, even when it spans several
            // series.
            var indis = chartControl차트.Series.Where(x => x.Tag != null && x.Tag.GetType() == typeof(MODEL_SubIndicator.Indicator)).GroupBy(x => x.Tag).ToList();
            try
            {
                for (int i = 0; i < indis.Count; i++) updateIndicatorData(indis[i].Key as MODEL_SubIndicator.Indicator, false);

                if (diagram != null)
                    for (int i = 0; i < diagram.Panes.Count; i++) updateIndicatorData(diagram.Panes[i], false);
            }
            catch (Exception ex)
            {
                Console.WriteLine("NextSingleChartCandle : " + ex.ToString());
            }

            // Rescaling happens only when a candle was added or the last high or low changed.
            if (isAxisRange) { chartControl차트.AxisYViewChange(_MODEL_CODE_INFO.SERIES_STOCK, false); }

            CustomAxisYLabelChangeEx();
        }

        /// <summary>
        /// Sets the visible candle count out of a total and moves the x visual range so that
        /// viewCount candles end at the current right edge. Any exception ends the method silently,
        /// possibly after the two text edits were already set.
        /// </summary>
        private void AdjustCandleCount(int viewCount, int totCount)
        {
            try
            {
                textEdit_CandleCount.EditValue = viewCount;
                textEdit_CandleTotCount.EditValue = totCount;

                // totCount is capped first, then viewCount is capped by it. With 50 candles,
                // totCount 80 and viewCount 60 both end at 50.
                var count = _MODEL_CODE_INFO.SERIES_STOCK.Count;
                if (totCount > count)
                {
                    textEdit_CandleTotCount.EditValue = totCount = count;
                }

                if (viewCount > totCount)   //나올 수 있는 캔들 수보다 viewCount가 클 수 없다.
                {
                    textEdit_CandleCount.EditValue = viewCount = totCount;
                }

                int c = -1;
                DateTime minTime = new DateTime(); DateTime maxTime = new DateTime();
                // The right edge is the current VisualRange maximum. The literal Max or an empty
                // value falls back to the last candle's argument, and an edge past the last candle
                // is pulled back to it.
                var x = diagram.AxisX.VisualRange.MaxValue.ToString();
                if (x == "Max" || string.IsNullOrEmpty(x)) x = _MODEL_CODE_INFO.SERIES_STOCK.Last().argument;
                DateTime datetime_x = Utils.ConvertStringDateTime(x, _AxisLabelXFormatter._formatX);
                if (datetime_x > _MODEL_CODE_INFO.SERIES_STOCK.Last().datetime) { datetime_x = _MODEL_CODE_INFO.SERIES_STOCK.Last().datetime; x = datetime_x.ToString(_AxisLabelXFormatter._formatX); }
                // Walking backward, c stays -1 until the candle matching the edge is found, then
                // counts candles to its left. With viewCount 5 and the edge at index 99, c reaches
                // 4 at index 95, so the range is indices 95 to 99.
                for (int i = count - 1; i >= 0; i--)
                {
                    var datetime = _MODEL_CODE_INFO.SERIES_STOCK[i].datetime;
                    if (c < 0 && datetime.ToString(_AxisLabelXFormatter._formatX) == x)
                    {
                        maxTime = datetime;
                        c += 1;
                    }
                    else if (c >= 0)
                    {
                        c += 1;
                        if (c >= viewCount - 1)
                        {
                            minTime = datetime;
                            break;
                        }
                    }
                }
                // If the edge never matched, or too few candles lie before it, minTime keeps its
                // default. The range then falls back to the first viewCount candles.
                if (minTime == new DateTime())
                {
                    minTime = _MODEL_CODE_INFO.SERIES_STOCK[0].datetime;
                    maxTime = _MODEL_CODE_INFO.SERIES_STOCK[viewCount - 1].datetime;
                }
                // Both bounds are set as _formatX strings, matching the argument strings of the
                // series.
                diagram.AxisX.VisualRange.MinValue = minTime.ToString(_AxisLabelXFormatter._formatX);
                diagram.AxisX.VisualRange.MaxValue = maxTime.ToString(_AxisLabelXFormatter._formatX);
            }
            catch (Exception) { }
        }

        //현재 배치의 argument
        private (bool, string) getCurrentArgument(CODE_INFO codeinfo, string lastArgument)
        {
            // isAxisRange here is the new-candle flag returned as Item1. Chart types not handled
            // below return false with an empty argument.
            bool isAxisRange = false;
            string current_argument = string.Empty;
            // lastArgument has to parse with _formatX, otherwise ParseExact throws a
            // FormatException out of the call.
            DateTime lastArgTime = DateTime.ParseExact(lastArgument, _AxisLabelXFormatter._formatX, null);
            switch (_MODEL_CODE_INFO.SELECT_CHART_TYPE)
            {
                case "t":   //이건 초봉에 대한 것이 아니다.
                    {
                        // Tick chart: a new candle starts once receiveTick reaches the tick size
                        // parsed from SELECT_CHART_TICK. A size that fails to parse becomes 0 and
                        // never starts one.
                        int.TryParse(_MODEL_CODE_INFO.SELECT_CHART_TICK, out int t);
                        if (t > 0 && receiveTick >= t)
                        {
                            isAxisRange = true;
                            var currentArgTime = codeinfo.datetime;
                            // The new argument starts at the quote's time and moves forward 1 ms
                            // per pass until no stored candle has the same formatted argument. The
                            // loop relies on SERIES_STOCK being non-empty, which both callers
                            // check.
                            bool flag = true;
                            while (flag)
                            {
                                current_argument = currentArgTime.ToString(_AxisLabelXFormatter._formatX);

                                for (int j = _MODEL_CODE_INFO.SERIES_STOCK.Count - 1; j >= 0; j--)
                                {
                                    var argtime = DateTime.ParseExact(_MODEL_CODE_INFO.SERIES_STOCK[j].argument, _AxisLabelXFormatter._formatX, null);
                                    if (_MODEL_CODE_INFO.SERIES_STOCK[j].argument == current_argument)
                                    {
                                        flag = true;
                                        break;
                                    }
                                    if (j == 0) flag = false;
                                }

                                currentArgTime = currentArgTime.AddMilliseconds(1);
                            }
                        }
                        break;
                    }
                case "s":
                    {
                        // Second chart: the candle is labelled by the end of its s-second bucket.
                        // With s 10, a quote at 09:00:23 gives 23 % 10 = 3, remsec 7 and argument
                        // 09:00:30. A quote at exactly 09:00:20 also gets 09:00:30, since remsec
                        // is then a full 10.
                        int.TryParse(_MODEL_CODE_INFO.SELECT_CHART_TICK, out int s);
                        if (s > 0)
                        {
                            //판별할 현재배치
                            int remsec = s - (codeinfo.datetime.Second % s);
                            DateTime currentArgTime = codeinfo.datetime.AddSeconds(remsec);
                            var currtext = currentArgTime.ToString(_AxisLabelXFormatter._formatX);

                            bool notexist = false;
                            // notexist turns true when a stored candle already carries this
                            // argument, meaning no new candle. Only when none matches is the
                            // bucket returned as new.
                            for (int j = _MODEL_CODE_INFO.SERIES_STOCK.Count - 1; j >= 0; j--)
                            {
                                if (_MODEL_CODE_INFO.SERIES_STOCK[j].argument == currtext)
                                {
                                    notexist = true;
                                    current_argument = _MODEL_CODE_INFO.SERIES_STOCK[j].argument;
                                    break;
                                }
                            }
                            if (!notexist)
                            {
                                isAxisRange = true;
                                current_argument = currtext;
                            }
                        }
                        break;
                    }
                case "m":
                    {
                        // Minute chart does the same with minutes: m 5 and 09:07:12 give 7 % 5 =
                        // 2, remmin 3 and 09:10:12 before formatting with _formatX.
                        int.TryParse(_MODEL_CODE_INFO.SELECT_CHART_TICK, out int m);
                        if (m > 0)
                        {
                            //판별할 현재배치
                            int remmin = 0;
                            remmin = m - (codeinfo.datetime.Minute % m);
                            DateTime currentArgTime = codeinfo.datetime.AddMinutes(remmin);

                            var currtext = currentArgTime.ToString(_AxisLabelXFormatter._formatX);
                            bool notexist = false;
                            // When the bucket already exists, the result is false with an empty
                            // argument, whereas the s case returns the matched argument.
                            for (int j = _MODEL_CODE_INFO.SERIES_STOCK.Count - 1; j >= 0; j--)
                            {
                                if (_MODEL_CODE_INFO.SERIES_STOCK[j].argument == currtext)
                                {
                                    notexist = true; break;
                                }
                            }
                            if (!notexist)
                            {
                                isAxisRange = true;
                                current_argument = currtext;
                            }
                        }
                        break;
                    }
                // Monthly and daily charts compare the formatted quote time with the last argument
                // directly, so the candle boundary is the granularity of _formatX.
                case "M":
                case "D":
                    {
                        string current_t = codeinfo.datetime.ToString(_AxisLabelXFormatter._formatX);    //codeinfo로 판별
                        if (current_t != lastArgument)      //기존 argument와 codeinfo로 판별된 argument가 다르다면
                        {
                            isAxisRange = true;         //최대 Axis값을 조정할 수 있는 여부
                            current_argument = codeinfo.datetime.ToString(_AxisLabelXFormatter._formatX);
                        }
                        break;
                    }
                case "Y":
                    {
                        string current_t = codeinfo.datetime.ToString(_AxisLabelXFormatter._formatX);    //codeinfo로 판별
                        // The yearly chart compares only the first four characters of both
                        // strings, which assumes _formatX begins with the year.
                        if (current_t.Substring(0, 4) != lastArgument.Substring(0, 4))      //기존 argument와 codeinfo로 판별된 argument가 다르다면
                        {
                            isAxisRange = true;         //최대 Axis값을 조정할 수 있는 여부
                            current_argument = codeinfo.datetime.ToString(_AxisLabelXFormatter._formatX);
                        }
                        break;
                    }
                case "W":
                    {
                        // Shifts the quote's date to the Monday of its week. Wednesday (3) moves
                        // by 1 - 3 = -2 days, while Sunday (0) moves by +1 to the following
                        // Monday.
                        var week_first = codeinfo.datetime.AddDays(Convert.ToInt32(DayOfWeek.Monday) - Convert.ToInt32(codeinfo.datetime.DayOfWeek));
                        string current_t = week_first.ToString(_AxisLabelXFormatter._formatX);    //codeinfo로 판별
                        // A new week candle needs that Monday to be later than the last argument
                        // and to format differently from it.
                        if (week_first.Ticks > Convert.ToInt64(DateTime.ParseExact(lastArgument, _AxisLabelXFormatter._formatX, null).Ticks) && current_t != lastArgument)      //기존 argument와 codeinfo로 판별된 argument가 다르다면
                        {
                            isAxisRange = true;         //최대 Axis값을 조정할 수 있는 여부
                            current_argument = current_t;
                        }
                        break;
                    }
            }

            // Item2 is non-empty only on paths that set it, and callers read it only when Item1 is
            // true.
            return (isAxisRange, current_argument);
        }
        #endregion

        #region 지표 프로퍼티
        /// <summary>
        /// Step function from ROE to a band multiplier. 10 or more gives 1.3, 4 to below 10 gives
        /// 1.2, and -1 to below 4 gives 1.1. Below that come 0.8, 0.7 and 0.6 down to -10, and 0.5
        /// under it or for NaN. For example, ROE 5 gives 1.2.
        /// </summary>
        public double GetROE밴드승수(double roe)
        {
            if (roe >= 20) return 1.3;
            else if (roe >= 10) return 1.3;
            else if (roe >= 6) return 1.2;
            else if (roe >= 4) return 1.2;
            else if (roe >= 2) return 1.1;
            else if (roe >= 0) return 1.1;
            else if (roe >= -1) return 1.1;
            else if (roe >= -3) return 0.8;
            else if (roe >= -6) return 0.7;
            else if (roe >= -10) return 0.6;
            else return 0.5;
        }

        /// <summary>
        /// Takes the largest absolute disparity, keeps its remainder modulo 100 and lowers 현재가 by
        /// that percentage, truncating toward zero. For example, {-112, 105} gives 112 and rate 12,
        /// so 10000 becomes 8800. An empty array makes Max throw InvalidOperationException.
        /// </summary>
        public int Get이격도변환분할가(double[] disparitys, double 현재가)
        {
            var absDisparitys = Array.ConvertAll(disparitys, x => Math.Abs(x));
            double maxDisparity = absDisparitys.Max();
            // Because of the remainder, maxima of 112 and 12 give the same rate, and a maximum of
            // exactly 100 or 200 gives rate 0 and returns the price unchanged.
            double rate = maxDisparity % 100;
            int price = (int)(현재가 * (100 - rate) / 100);
            return price;
        }
        #endregion
    }
}
