/*
 * Turns each incoming real-time quote into chart updates. NextChartSingleCandle either opens a new
 * candle in _MODEL_CODE_INFO.SERIES_STOCK or folds the quote into the last one, then pushes that
 * candle to the "주가" series, recalculates indicators and refreshes the Y axis. getCurrentArgument
 * decides, from SELECT_CHART_TYPE and SELECT_CHART_TICK, whether a new candle is needed and what
 * its X argument string is. getNextArgument steps a date forward one period for indicator series
 * that lag behind the price series. The two label methods put the price and volume of the candle
 * at the right edge of the visible X range onto Y axes as coloured custom labels, and all argument
 * lookups compare strings formatted with _AxisLabelXFormatter._formatX.
 */
using DevExpress.Charts.Native;
using DevExpress.XtraCharts;
using renrirel.Libs;
using renrirel.Model;
using renrirel.Structs;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace renrirel.Page
{
    public partial class Page_Content_Index : System.Windows.Forms.UserControl, ICanReceive_YOAData
    {
        #region 차트컨트롤 이벤트 처리

        /// <summary>
        /// Draws a price label on the main Y axis for the candle at the right edge of the visible X
        /// range: close on the first line, rate on the second, red when the rate is positive, blue
        /// when negative, orange at zero.
        /// </summary>
        private void CustomAxisYLabelChange(List<CODE_INFO> stockPrices)
        {
            if (stockPrices.Count == 0) return;
            CODE_INFO codeInfo = null;

            // The visual range maximum reads as "Max", "Min" or empty when it is not tied to a
            // concrete argument; then the newest candle in the passed list is used instead of a
            // lookup.
            if (diagram.AxisX.VisualRange.MaxValue.ToString() == "Max"
                || diagram.AxisX.VisualRange.MaxValue.ToString() == "Min" ||
                string.IsNullOrEmpty(diagram.AxisX.VisualRange.MaxValue.ToString()))
                codeInfo = stockPrices.LastOrDefault();

            // Otherwise the candle is looked up in the model by the argument string at the range
            // maximum; no match means no label.
            if (codeInfo == null)
                codeInfo = _MODEL_CODE_INFO.GetSeriesStockFromArgument(diagram.AxisX.VisualRange.MaxValue.ToString());
            if (codeInfo == null) return;

            // The positive section of the format starts with a space, so a close of 12345.6
            // becomes " 12,345.60", already 10 characters; PadLeft only widens shorter values.
            string closeString = string.Format("{0: #,##0.00;-#,##0.00}", codeInfo.close).PadLeft(10, ' ');
            // closeString is at least 10 characters, so this always takes its length and the rate
            // line is right-aligned under the close; a rate of 1.5 becomes "     1.50%".
            int rateIntegerCount = closeString.Length > 7 ? closeString.Length : 7;
            string rateString = string.Format("{0: #0.00;-#0.00}%", codeInfo.rate).PadLeft(rateIntegerCount, ' ');
            string result = string.Format("{0}\n{1}", closeString, rateString);
            chartControl차트.AddCustomLabel(diagram.AxisY, codeInfo.close, result,
                codeInfo.rate > 0 ? Color.Red : codeInfo.rate < 0 ? Color.Blue : Color.Orange, Color.White);
        }

        /// <summary>
        /// Draws the volume label for the candle at the right edge of the visible range on the Y
        /// axis of every series tagged as the "거래량" indicator, comparing its volume with the
        /// previous candle's.
        /// </summary>
        private void CustomAxisYLabelVolumneChange(List<CODE_INFO> stockPrices)
        {
            if (stockPrices.Count == 0) return;
            (CODE_INFO prevCodeInfo, CODE_INFO codeInfo) = (null, null);

            // As in the price label, an unset range maximum falls back to the newest candle, but
            // here the previous and current candles are fetched as a pair by that candle's
            // argument.
            if (diagram.AxisX.VisualRange.MaxValue.ToString() == "Max"
                || diagram.AxisX.VisualRange.MaxValue.ToString() == "Min" ||
                string.IsNullOrEmpty(diagram.AxisX.VisualRange.MaxValue.ToString()))
                (prevCodeInfo, codeInfo) = _MODEL_CODE_INFO.GetSeriesStockFromArgument2(stockPrices.LastOrDefault().argument);

            // Both candles are needed because the percentage below divides by the previous
            // candle's volume.
            if (codeInfo == null || prevCodeInfo == null)
                (prevCodeInfo, codeInfo) = _MODEL_CODE_INFO.GetSeriesStockFromArgument2(diagram.AxisX.VisualRange.MaxValue.ToString());
            if (codeInfo == null || prevCodeInfo == null) return;

            // A NaN volume leaves the labels unchanged.
            double dbl = codeInfo.cheVol;
            if (double.IsNaN(dbl)) return;
            double dbl2 = 0, dbl3 = 0;
            double dbl4 = prevCodeInfo.cheVol;
            // dbl3 is the volume change and dbl2 the current volume as a percentage of the
            // previous one: 200 then 250 gives dbl3 = 50 and dbl2 = 125, so the label shows
            // 125.00% in red.
            dbl3 = double.IsNaN(dbl) ? 0 : dbl - dbl4;
            dbl2 = double.IsNaN(dbl) ? 0 : 100 + (dbl3 / dbl4) * 100;

            string str = "";
            long l = 0;
            // The volume is truncated to a long and split by GetValueByUnit into a number l and a
            // unit suffix str, printed together with thousands separators.
            long l2 = Convert.ToInt64(dbl);
            CommonControlLibrary.Utils.GetValueByUnit(l2, ref l, ref str);

            string closeString = string.Format("{0:N0}{1}", l, str);
            closeString = string.Format(" {0}", closeString).PadLeft(10, ' ');
            int rateIntegerCount = closeString.Length > 7 ? closeString.Length : 7;
            string rateString = string.Format("{0: #0.00;-#0.00}%", dbl2).PadLeft(rateIntegerCount, ' ');
            string result = string.Format("{0}\n{1}", closeString, rateString);

            // Only series whose Tag is exactly an IndicatorData named "거래량" get the label, placed
            // at the raw volume value on each such series' own Y axis.
            ISeries[] list = chartControl차트.Series.Where(x => x.Tag != null && x.Tag.GetType() == typeof(MODEL_SubIndicator.Indicator.IndicatorData) &&
                (x.Tag as MODEL_SubIndicator.Indicator.IndicatorData).seriesName == "거래량")
                .ToArray();
            foreach (var series in list)
                chartControl차트.AddCustomLabel(
                    (series.SeriesView as XYDiagramSeriesViewBase).AxisY, dbl, result,
                    dbl3 > 0 ? Color.Red : dbl3 < 0 ? Color.Blue : Color.Orange, Color.White);
        }
        #endregion

        private DateTime receiveTickDateTime
        {
            get => rg;
            set => rg = value;
        }

        /// <summary>
        /// Folds one real-time quote into the price data; nothing happens until SERIES_STOCK holds
        /// at least one candle, which the tick branch of getCurrentArgument also relies on.
        /// </summary>
        private void NextChartSingleCandle(CODE_INFO codeinfo)
        {
            CODE_INFO lastInfo = null;
            if (_MODEL_CODE_INFO != null && _MODEL_CODE_INFO.SERIES_STOCK != null && _MODEL_CODE_INFO.SERIES_STOCK.Count != 0)
                lastInfo = _MODEL_CODE_INFO.SERIES_STOCK[_MODEL_CODE_INFO.SERIES_STOCK.Count - 1];
            else
                return;

            // Decides from the quote's time, and for date-based chart types from the last candle's
            // argument, whether a new candle starts and under which argument.
            var argument = getCurrentArgument(codeinfo, lastInfo.argument);

            #region _MODEL_CODE_INFO.SERIES_STOCK에 정보 추가
            if (argument.IsCreate)
            {
                // The tick counter restarts for the new candle, and the quote object itself
                // becomes the new last entry, so every assignment below changes the stored candle.
                receiveTick = 0;
                codeinfo.argument = argument.Argument;
                _MODEL_CODE_INFO.SERIES_STOCK.Add(codeinfo);

                // Percentages are taken against the previous close before open, high and low are
                // overwritten: previous close 100 and quote close 102 give rate and closePer 2,
                // and an open of 101 gives openPer 1.
                codeinfo.rate = (codeinfo.close - lastInfo.close) / lastInfo.close * 100;
                codeinfo.openPer = (codeinfo.open - lastInfo.close) / lastInfo.close * 100;
                codeinfo.highPer = (codeinfo.high - lastInfo.close) / lastInfo.close * 100;
                codeinfo.lowPer = (codeinfo.low - lastInfo.close) / lastInfo.close * 100;
                codeinfo.closePer = (codeinfo.close - lastInfo.close) / lastInfo.close * 100;

                //초, 분, 체결틱
                if (_MODEL_CODE_INFO.SELECT_CHART_TYPE == "t" ||
                    _MODEL_CODE_INFO.SELECT_CHART_TYPE == "m" ||
                    _MODEL_CODE_INFO.SELECT_CHART_TYPE == "s")
                {
                    // Tick, minute and second charts start the new candle flat at the quote's
                    // close.
                    codeinfo.open = codeinfo.close;
                    codeinfo.high = codeinfo.close;
                    codeinfo.low = codeinfo.close;
                    codeinfo.close = codeinfo.close;
                }
                else
                {
                    // The other chart types start the new candle flat at the previous candle's
                    // close.
                    codeinfo.open = lastInfo.close;
                    codeinfo.high = lastInfo.close;
                    codeinfo.low = lastInfo.close;
                    codeinfo.close = lastInfo.close;
                }

                // Every series except trend lines and the "분할가정보" series gets a placeholder point
                // so indicator series keep pace with the price series; series without points are
                // skipped.
                List<MODEL_IndicatorAddPointTemporary> values = new List<MODEL_IndicatorAddPointTemporary>();
                for (int i = 0; i < chartControl차트.Series.Count; i++)
                {
                    Series series = chartControl차트.Series[i];
                    if (series.Tag != null
                    && series.Tag.GetType() != typeof(MODEL_TrendLine)
                    && series.Tag.ToString() != "분할가정보")
                    {
                        var observers = chartControl차트.GetObservableCollcetion(series, true);
                        if (observers.Count > 0)
                        {
                            MODEL_SubIndicatorValue last = observers.Last();
                            //Last와 lastInfo는 다를 수 있다.(보조지표가 다를 수 있기에)
                            if (lastInfo.argument == last.Argument)
                                values.Add(new MODEL_IndicatorAddPointTemporary() { Series = series, Argument = argument.Argument });
                            else
                            {
                                // An indicator whose last point is not at the previous candle gets
                                // the period after its own last point instead; on a daily chart a
                                // Friday yields the following Monday, formatted back with
                                // _formatX.
                                string argumentValue = getNextArgument(DateTime.ParseExact(last.Argument, _AxisLabelXFormatter._formatX, null)).ToString(_AxisLabelXFormatter._formatX);
                                values.Add(new MODEL_IndicatorAddPointTemporary() { Series = series, Argument = argumentValue });
                            }
                        }
                    }
                }

                // All placeholder points are added in one call, and only when there is at least
                // one.
                if (values.Count > 0)
                    chartControl차트.AddIndicatorSeriesPoints(values);
            }
            else
            {
                // Otherwise the quote updates the last candle in place; with a single candle there
                // is no earlier close to measure against, so nothing changes.
                if (_MODEL_CODE_INFO.SERIES_STOCK.Count > 1)
                {
                    double prevClose = _MODEL_CODE_INFO.SERIES_STOCK[_MODEL_CODE_INFO.SERIES_STOCK.Count - 2].close;

                    // lastInfo is the same object as the last entry, so low and high only widen
                    // toward the quote's close, while volume and value accumulate over all quotes
                    // of the candle.
                    _MODEL_CODE_INFO.SERIES_STOCK[_MODEL_CODE_INFO.SERIES_STOCK.Count - 1].low = lastInfo.low < codeinfo.close ? lastInfo.low : codeinfo.close;
                    _MODEL_CODE_INFO.SERIES_STOCK[_MODEL_CODE_INFO.SERIES_STOCK.Count - 1].high = lastInfo.high > codeinfo.close ? lastInfo.high : codeinfo.close;
                    _MODEL_CODE_INFO.SERIES_STOCK[_MODEL_CODE_INFO.SERIES_STOCK.Count - 1].close = codeinfo.close;
                    _MODEL_CODE_INFO.SERIES_STOCK[_MODEL_CODE_INFO.SERIES_STOCK.Count - 1].cheVol += codeinfo.cheVol;
                    _MODEL_CODE_INFO.SERIES_STOCK[_MODEL_CODE_INFO.SERIES_STOCK.Count - 1].cheVal += codeinfo.cheVal;

                    // Percentages use the close of the candle before the last one; for example
                    // prevClose 200 and close 210 give a rate of 5.
                    _MODEL_CODE_INFO.SERIES_STOCK[_MODEL_CODE_INFO.SERIES_STOCK.Count - 1].rate = (codeinfo.close - prevClose) / prevClose * 100;
                    _MODEL_CODE_INFO.SERIES_STOCK[_MODEL_CODE_INFO.SERIES_STOCK.Count - 1].openPer = (codeinfo.open - prevClose) / prevClose * 100;
                    _MODEL_CODE_INFO.SERIES_STOCK[_MODEL_CODE_INFO.SERIES_STOCK.Count - 1].highPer = (codeinfo.high - prevClose) / prevClose * 100;
                    _MODEL_CODE_INFO.SERIES_STOCK[_MODEL_CODE_INFO.SERIES_STOCK.Count - 1].lowPer = (codeinfo.low - prevClose) / prevClose * 100;
                    _MODEL_CODE_INFO.SERIES_STOCK[_MODEL_CODE_INFO.SERIES_STOCK.Count - 1].closePer = (codeinfo.close - prevClose) / prevClose * 100;
                }
            }
            #endregion

            // The info grid gets the quote object, which after a new candle is also the stored
            // last entry.
            UpdateDefaultInfoGrid(codeinfo);

            if (lastInfo == null) return;

            // Either way the last stored candle is pushed to the "주가" series; without a new candle
            // its argument comes from lastInfo, which is that same candle.
            if (argument.IsCreate)
            {
                chartControl차트.UpdateSeriesPoints(chartControl차트.Series["주가"],
                    (new MODEL_StockPrice()
                    {
                        Argument = _MODEL_CODE_INFO.SERIES_STOCK[_MODEL_CODE_INFO.SERIES_STOCK.Count - 1].argument,
                        Open = _MODEL_CODE_INFO.SERIES_STOCK[_MODEL_CODE_INFO.SERIES_STOCK.Count - 1].open,
                        High = _MODEL_CODE_INFO.SERIES_STOCK[_MODEL_CODE_INFO.SERIES_STOCK.Count - 1].high,
                        Low = _MODEL_CODE_INFO.SERIES_STOCK[_MODEL_CODE_INFO.SERIES_STOCK.Count - 1].low,
                        Close = _MODEL_CODE_INFO.SERIES_STOCK[_MODEL_CODE_INFO.SERIES_STOCK.Count - 1].close
                    })
                );
            }
            else
                chartControl차트.UpdateSeriesPoints(chartControl차트.Series["주가"],
                    (new MODEL_StockPrice()
                    {
                        Argument = lastInfo.argument,
                        Open = _MODEL_CODE_INFO.SERIES_STOCK[_MODEL_CODE_INFO.SERIES_STOCK.Count - 1].open,
                        High = _MODEL_CODE_INFO.SERIES_STOCK[_MODEL_CODE_INFO.SERIES_STOCK.Count - 1].high,
                        Low = _MODEL_CODE_INFO.SERIES_STOCK[_MODEL_CODE_INFO.SERIES_STOCK.Count - 1].low,
                        Close = _MODEL_CODE_INFO.SERIES_STOCK[_MODEL_CODE_INFO.SERIES_STOCK.Count - 1].close
                    })
                );

            // Indicator series are grouped by their shared Indicator tag so each indicator is
            // recalculated once, then every pane is recalculated, both with false as the second
            // argument.
            List<IGrouping<object, ISeries>> indicators = chartControl차트.Series
                .Where(x => x.Tag != null && x.Tag.GetType() == typeof(MODEL_SubIndicator.Indicator))
                .GroupBy(x => x.Tag).ToList();
            for (int i = 0; i < indicators.Count; i++)
                updateIndicatorData(indicators[i].Key as MODEL_SubIndicator.Indicator, false);
            if (diagram != null)
            {
                for (int i = 0; i < diagram.Panes.Count; i++)
                    updateIndicatorData(diagram.Panes[i], false);
            }

            // The Y axis range is refreshed from the full candle list and the custom Y labels are
            // redrawn.
            chartControl차트.AxisYViewChange(_MODEL_CODE_INFO.SERIES_STOCK, false);
            CustomAxisYLabelChangeEx();
        }

        /// <summary>
        /// Returns whether the quote opens a new candle and, if so, its argument string; when
        /// IsCreate is false the argument is empty.
        /// </summary>
        private (bool IsCreate, string Argument) getCurrentArgument(CODE_INFO codeinfo, string lastArgument)
        {
            bool createSeriesPoint = false;
            string nextArgument = string.Empty;
            switch (_MODEL_CODE_INFO.SELECT_CHART_TYPE)
            {
                case "t":
                    int tick;
                    int.TryParse(_MODEL_CODE_INFO.SELECT_CHART_TICK, out tick);
                    // Tick charts open a candle once receiveTick reaches the configured count; a
                    // count that does not parse gives 0 and never opens one.
                    if (tick > 0 && receiveTick >= tick)
                    {
                        createSeriesPoint = true;
                        DateTime argumentValue = codeinfo.datetime;
                        bool isNext = true;
                        // The candidate is the quote's time, advanced one millisecond at a time
                        // until no candle in SERIES_STOCK has the same formatted string; isNext is
                        // cleared only when the scan reaches index 0 without a match, so the list
                        // must be non-empty.
                        while (isNext)
                        {
                            nextArgument = argumentValue.ToString(_AxisLabelXFormatter._formatX);
                            for (int i = _MODEL_CODE_INFO.SERIES_STOCK.Count - 1; i >= 0; i--)
                            {
                                var prevDateTime = DateTime.ParseExact(_MODEL_CODE_INFO.SERIES_STOCK[i].argument, _AxisLabelXFormatter._formatX, null);
                                if (_MODEL_CODE_INFO.SERIES_STOCK[i].argument == nextArgument)
                                {
                                    isNext = true;
                                    break;
                                }
                                else if (i == 0) isNext = false;
                            }
                            // The increment also runs after the free candidate is found, but
                            // nextArgument already holds it.
                            argumentValue = argumentValue.AddMilliseconds(1);
                        }
                    }
                    break;
                case "s":
                    int second;
                    int.TryParse(_MODEL_CODE_INFO.SELECT_CHART_TICK, out second);
                    // Second charts label a candle with the end of its bucket: with 10-second
                    // buckets a quote at 09:00:23 gives x = 7 and 09:00:30, and one at exactly
                    // 09:00:20 also maps to 09:00:30.
                    if (second > 0)
                    {
                        //후보를 다 같는다.
                        var x = (second - (codeinfo.datetime.Second % second));
                        string argumentSecond = codeinfo.datetime.AddSeconds(x).ToString(_AxisLabelXFormatter._formatX);
                        bool isAlreadyAdd = false;
                        for (int i = _MODEL_CODE_INFO.SERIES_STOCK.Count - 1; i >= 0; i--)
                        {
                            if (_MODEL_CODE_INFO.SERIES_STOCK[i].argument == argumentSecond)
                            {
                                isAlreadyAdd = true;
                                break;
                            }
                        }
                        // A candle opens only if no existing candle has this bucket argument;
                        // otherwise the quote belongs to that candle.
                        if (!isAlreadyAdd)
                        {
                            createSeriesPoint = true;
                            nextArgument = argumentSecond;
                        }
                    }
                    break;
                case "m":
                    int minute;
                    int.TryParse(_MODEL_CODE_INFO.SELECT_CHART_TICK, out minute);
                    // Minute buckets use the minute within the hour the same way: with 5-minute
                    // buckets both 10:07 and 10:05 map to 10:10.
                    if (minute > 0)
                    {
                        //후보를 다 같는다.
                        var x = (minute - (codeinfo.datetime.Minute % minute));
                        string argumentMinute = codeinfo.datetime.AddMinutes(x).ToString(_AxisLabelXFormatter._formatX);
                        bool isAlreadyAdd = false;
                        for (int i = _MODEL_CODE_INFO.SERIES_STOCK.Count - 1; i >= 0; i--)
                        {
                            if (_MODEL_CODE_INFO.SERIES_STOCK[i].argument == argumentMinute)
                            {
                                isAlreadyAdd = true;
                                break;
                            }
                        }
                        if (!isAlreadyAdd)
                        {
                            createSeriesPoint = true;
                            nextArgument = argumentMinute;
                        }
                    }
                    break;
                case "M":
                case "D":
                    {
                        // Monthly and daily charts open a candle whenever the quote's formatted
                        // time differs from the last argument, so the granularity comes from
                        // _formatX alone.
                        string currentDateTimeArgument = codeinfo.datetime.ToString(_AxisLabelXFormatter._formatX);

                        //단순히 동일하지 않으면 처리
                        if (currentDateTimeArgument != lastArgument)
                        {
                            createSeriesPoint = true;
                            nextArgument = codeinfo.datetime.ToString(_AxisLabelXFormatter._formatX);
                        }
                    }
                    break;
                case "Y":
                    {
                        // Yearly charts compare only the first four characters of the formatted
                        // strings, so lastArgument must have at least four characters.
                        string currentDateTimeArgument = codeinfo.datetime.ToString(_AxisLabelXFormatter._formatX);

                        //단순히 첫번째 4글자만 동일여부로 결정된다.
                        if (currentDateTimeArgument.Substring(0, 4) != lastArgument.Substring(0, 4))
                        {
                            createSeriesPoint = true;
                            nextArgument = codeinfo.datetime.ToString(_AxisLabelXFormatter._formatX);
                        }
                    }
                    break;
                case "W":
                    {
                        //단순히 동일하지 않으면 처리
                        //calendarweek 정보를 구한다.
                        DateTime day = codeinfo.datetime.AddDays(Convert.ToInt32(DayOfWeek.Monday) - Convert.ToInt32(codeinfo.datetime.DayOfWeek));
                        // day is the quote shifted to the Monday of its week by DayOfWeek values
                        // (Sunday 0, Monday 1): a Wednesday moves back two days, a Sunday forward
                        // one day to the next Monday.
                        string week = day.ToString(_AxisLabelXFormatter._formatX);
                        long weekDayTicks = day.Ticks;
                        // A week opens only if that Monday is later than the last argument's
                        // parsed time and its string differs; parsing throws if lastArgument does
                        // not match _formatX.
                        if ((weekDayTicks > DateTime.ParseExact(lastArgument, _AxisLabelXFormatter._formatX, null).Ticks) && (week != lastArgument))
                        {
                            createSeriesPoint = true;
                            nextArgument = week;
                        }
                    }
                    break;
                // Other chart types never open a candle.
                default:
                    break;
            }

            return (createSeriesPoint, nextArgument);
        }

        /// <summary>
        /// Returns the start of the period after value for the current chart type; tick charts,
        /// other types and a zero or unparsable interval leave DateTime.MinValue.
        /// </summary>
        private DateTime getNextArgument(DateTime value)
        {
            DateTime dtNext = DateTime.MinValue;

            switch (_MODEL_CODE_INFO.SELECT_CHART_TYPE)
            {
                case "Y":
                    dtNext = value.AddYears(1);
                    break;
                case "M":
                    dtNext = value.AddMonths(1);
                    break;
                case "W":
                    dtNext = value.AddDays(7);
                    break;
                // Daily steps skip Saturdays and Sundays, so Friday gives Monday.
                case "D":
                    dtNext = value.AddDays(1);
                    while (dtNext.DayOfWeek == DayOfWeek.Saturday || dtNext.DayOfWeek == DayOfWeek.Sunday)
                        dtNext = dtNext.AddDays(1);
                    break;
                case "m":
                    int minute;
                    int.TryParse(_MODEL_CODE_INFO.SELECT_CHART_TICK, out minute);
                    if (minute == 0) break;
                    // The interval is added, and a weekend result gets whole days added with the
                    // time kept: Friday 23:58 plus 5 minutes is Saturday 00:03, which becomes
                    // Monday 00:03.
                    dtNext = value.AddMinutes(minute);
                    while (dtNext.DayOfWeek == DayOfWeek.Saturday || dtNext.DayOfWeek == DayOfWeek.Sunday)
                        dtNext = dtNext.AddDays(1);
                    break;
                case "s":
                    int second;
                    int.TryParse(_MODEL_CODE_INFO.SELECT_CHART_TICK, out second);
                    if (second == 0) break;
                    dtNext = value.AddSeconds(second);
                    while (dtNext.DayOfWeek == DayOfWeek.Saturday || dtNext.DayOfWeek == DayOfWeek.Sunday)
                        dtNext = dtNext.AddDays(1);
                    break;
                default:
                    break;
            }
            return dtNext;
        }

        /// <summary>
        /// 동일 Argument를 가지고 있는지 확인
        /// </summary>
        private DateTime GetOnlyTickOnPoints(DevExpress.XtraCharts.SeriesPointCollection collection, DateTime dateTime, string format)
        {
            // Advances dateTime by 1 ms while any point's argument, formatted with format, equals
            // the candidate; at most 49 steps are taken and the value after the last step is
            // returned without another check.
            DateTime result = dateTime;
            var stTime = result.ToString(format);

            int nCount = 0;
            while (++nCount < 50 &&
                collection.Where(sp => (sp as SeriesPoint).DateTimeArgument.ToString(format) == stTime).ToArray().Length != 0)
            {
                result = result.AddMilliseconds(1);
                stTime = result.ToString(format);
            }

            return result;
        }
    }
}
