/*
 * Drives the page's index candle chart. It finds series points by date, sets how many candles the
 * X axis shows, switches chart type and tick unit from the toolbox buttons, colors grid cells by
 * sign, and takes chart data through the ICanReceive_YOAData callbacks. A type or tick click saves
 * the current X range in _PrevArgumentMin and _PrevArgumentMax, stores the choice in
 * _MODEL_CODE_INFO and chartControl차트, and calls RequestChartData. When data for the current code
 * and selected type arrives, CallBack_ReceiveChartData replaces SERIES_STOCK and calls
 * UpdateViewRange, which restores the saved range if both ends still exist or else lets
 * AdjustCandleCount count candles back from the axis maximum. Data of another chart type for the
 * same code is fed to InflectionPoint and drawn as extra angle and resistance line series over the
 * main series. _MODEL_CODE_INFO, diagram and the candle count text edits are the state the chart
 * methods share.
 */
using CommonControlLibrary;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraCharts;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using renrirel.Model;
using renrirel.Structs;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Point = System.Drawing.Point;

namespace renrirel.Page
{
    public partial class Page_Content_Index : UserControl, ICanReceive_YOAData
    {
        /// <summary>
        /// Scans the points from last to first and returns the first one whose DateTimeArgument
        /// equals the parsed target, so with duplicate times the latest point wins. It returns null
        /// on an empty series or when nothing matches. When format is null or empty the string is
        /// never parsed and the target stays at the default DateTime.
        /// </summary>
        private SeriesPoint GetPointByReverseSearch(Series series, string dateTime, string format = null)
        {
            if (series.Points.Count == 0)
            {
                return null;
            }

            DateTime dtTime = new DateTime();

            if (string.IsNullOrEmpty(format) != true)
            {
                dtTime = Utils.ConvertStringDateTime(dateTime, format);
            }

            SeriesPoint ret = null;
            for (int i = series.Points.Count - 1; i >= 0; --i)
            {
                if (series.Points[i].DateTimeArgument.CompareTo(dtTime) == 0)
                {
                    ret = series.Points[i];
                    break;
                }
            }

            return ret;
        }

        /// <summary>
        /// Does the same backward scan as GetPointByReverseSearch, but also hands back the point
        /// just before the match through seriesPoint2. Both outs start as null, and seriesPoint2
        /// stays null when the match is the first point or nothing matches.
        /// </summary>
        private void GetPointByReverseSearch2(Series series, string dateTime, out SeriesPoint seriesPoint1, out SeriesPoint seriesPoint2, string format = null)
        {
            seriesPoint1 = null;
            seriesPoint2 = null;

            if (series.Points.Count == 0)
            {
                return;
            }

            DateTime dtTime = new DateTime();

            if (string.IsNullOrEmpty(format) != true)
            {
                dtTime = Utils.ConvertStringDateTime(dateTime, format);
            }

            SeriesPoint ret = null;
            for (int i = series.Points.Count - 1; i >= 0; --i)
            {
                if (series.Points[i].DateTimeArgument.CompareTo(dtTime) == 0)
                {
                    ret = series.Points[i];
                    seriesPoint1 = ret;
                    // Index 0 has no predecessor, so this guard keeps i - 1 in range.
                    if (i > 0)
                        seriesPoint2 = series.Points[i - 1];
                    return;
                }
            }

            return;
        }

        /// <summary>
        /// Runs an exact-match binary search over a copy of the points sorted by DateTimeArgument,
        /// so it does not depend on the order of the series. It returns null for an empty series or
        /// when no point has exactly the target time; with duplicate times any one of them may be
        /// returned.
        /// </summary>
        private SeriesPoint GetPointByBinarySearch(Series series, string dateTime, string format = null)
        {
            if (series.Points.Count == 0)
            {
                return null;
            }

            SeriesPoint[] seriesPoints = series.Points.OrderBy(x => (x as SeriesPoint).DateTimeArgument).Select(x => x as SeriesPoint).ToArray();

            DateTime dtTime = new DateTime();

            if (string.IsNullOrEmpty(format) != true)
            {
                dtTime = Utils.ConvertStringDateTime(dateTime, format);
            }

            int low = 0;
            int high = seriesPoints.Length - 1;

            while (low <= high)
            {
                // The midpoint is written as low + (high - low) / 2 so the sum cannot overflow
                // int; for example, low 0 and high 9 give mid 4.
                int mid = low + (high - low) / 2;
                SeriesPoint midVal = seriesPoints[mid];
                DateTime midTime = new DateTime();
                int nRet = -1;
                midTime = midVal.DateTimeArgument;
                nRet = midTime.CompareTo(dtTime);

                // A midpoint earlier than the target means the match can only lie to its right,
                // and a later one means it can only lie to its left.
                if (nRet < 0)
                {
                    low = mid + 1;
                }
                else if (nRet > 0)
                {
                    high = mid - 1;
                }
                else
                {
                    return midVal;
                }
            }

            return null;
        }

        /// <summary>
        /// Sets the X-axis visual range to show viewCount candles ending at the current axis
        /// maximum. totCount is first capped at the length of SERIES_STOCK and then only serves to
        /// cap viewCount; both capped values are written back to the text edits. Axis values are
        /// strings in _AxisLabelXFormatter._formatX, so the pivot candle is found by comparing
        /// formatted text.
        /// </summary>
        private void AdjustCandleCount(int viewCount, int totCount)
        {
            try
            {
                //맨 마지막 객체의 argument 문자열을 알아냄.
                //해당 argument 문자열의 포인트를 찾는다.
                //해당 포인트의 DateTime에서 미리보기값만큼 원본을 앞으로 땡긴다. 여기서 index정보 보고 마지막 차트 고정해서 봐야함.
                //앞으로 땡겻을때 인덱스 전체 캔들의 개수 넘어가면 더이상 땡기지 않는다.
                //여기서 앞으로 땡어진 해당 포인트의 argument 를 AxisXMin에 넣고 AxisXMax에 해당 포인트의 argument를 넣는다.

                textEdit_CandleCount.EditValue = viewCount;
                textEdit_CandleTotCount.EditValue = totCount;

                int TotCount = _MODEL_CODE_INFO.SERIES_STOCK.Count; //전체캔들의 개수

                // Example: totCount 500 with 300 candles becomes 300; viewCount 40 then stays 40,
                // while viewCount 400 would become 300.
                if (totCount > TotCount)
                {
                    textEdit_CandleTotCount.EditValue = totCount = TotCount;
                }

                if (viewCount > totCount)
                {
                    textEdit_CandleCount.EditValue = viewCount = totCount;
                }

                // count stays -1 until the pivot candle is found. From then on it counts how many
                // candles before the pivot have been passed.
                int count = -1;

                DateTime minDateTime = new DateTime();
                DateTime maxDateTime = new DateTime();

                // The current right edge of the visible range is the pivot the new range is
                // anchored to, so the rightmost visible candle stays in place.
                string argument = diagram.AxisX.VisualRange.MaxValue.ToString();

                // 검색 조건에 넘어온 argument가 없다면 차트 시리즈의 가장 마지막 argument값을 할당한다.
                if (argument == "Max" || string.IsNullOrEmpty(argument))
                    argument = _MODEL_CODE_INFO.SERIES_STOCK.Last().argument;

                DateTime findPivotDt = Utils.ConvertStringDateTime(argument, _AxisLabelXFormatter._formatX);

                // 기준 일자가 차트 데이터의 날짜보다 크면 차트데이터의 가장 마지막날짜를 기준일로 한다.
                // 예를 들어 수신할 Q1_min 차트의 마지막 데이터가 2024-01-26 15:03이다. 기준일 2024-02-02 9:10 형태라면 아래 for문은 count = 1 에서 끝난다.
                // 기준일자가 차트데이터의 마지막날짜보다 크기 때문에 for문 초기 목표는 차트를 보여 줄수 있는 max개의 캔들을 반환하지 않는다.
                if (findPivotDt > _MODEL_CODE_INFO.SERIES_STOCK.Last().datetime)
                {
                    findPivotDt = _MODEL_CODE_INFO.SERIES_STOCK.Last().datetime;
                    argument = findPivotDt.ToString(_AxisLabelXFormatter._formatX);
                }

                // 차트 시리즈의 마지막 데이터를 시작으로 반복문 돌면서 캔들개수만큼 visual range를 계산한다.
                for (int i = TotCount - 1; i >= 0; --i)
                {
                    DateTime currDateTime = _MODEL_CODE_INFO.SERIES_STOCK[i].datetime;

                    // Because the match is on the formatted string, candles whose times format the
                    // same are treated alike; the latest of them becomes the pivot because the
                    // scan runs from the end.
                    if (count < 0 && currDateTime.ToString(_AxisLabelXFormatter._formatX) == argument)
                    {
                        // 목표 argument시간에서 차트 개수만큼 반복문 돌면서 minDateTime, maxDateTime을 찾아낸다.
                        maxDateTime = currDateTime;
                        count++;
                    }
                    else if (count >= 0)
                    {
                        ++count;

                        // Example: with viewCount 40 and the pivot at index 99, count is 1 at
                        // index 98 and 39 at index 60, so the range covers indexes 60 to 99, forty
                        // candles.
                        if (count >= viewCount - 1)
                        {
                            minDateTime = currDateTime;
                            break;
                        }
                    }
                }

                // 정해진 조건내에서 minDateTime, maxDateTime을 결정하지 못하는 경우는 일단 첫일자로부터 viewCount만큼으로 설정한다.
                if (minDateTime == new DateTime())
                {
                    // This fallback runs when the pivot was never matched or fewer than viewCount
                    // - 1 candles lie before it. It indexes SERIES_STOCK with viewCount - 1, which
                    // relies on the clamping above to keep viewCount within the series length.
                    minDateTime = _MODEL_CODE_INFO.SERIES_STOCK[0].datetime;
                    maxDateTime = _MODEL_CODE_INFO.SERIES_STOCK[viewCount - 1].datetime;
                }

                // Both ends are set as strings in _formatX, the same form as the point arguments
                // that UpdateViewRange compares against.
                diagram.AxisX.VisualRange.MinValue = minDateTime.ToString(_AxisLabelXFormatter._formatX);
                diagram.AxisX.VisualRange.MaxValue = maxDateTime.ToString(_AxisLabelXFormatter._formatX);

                chartControl차트.Refresh();


            }
            catch (Exception ex)
            {

            }
        }

        /// <summary>
        /// Handles clicks on chart type buttons and tick unit buttons, and is also called with a
        /// null sender to restore the stored chart type. It saves the visible X range first so
        /// UpdateViewRange can restore it once the new data arrives. It then updates the button
        /// group, _MODEL_CODE_INFO and chartControl차트, and finally requests new data.
        /// </summary>
        private void ChartTypeCheckedClicked(object sender, EventArgs e)
        {
            _PrevArgumentMin = diagram.AxisX.VisualRange.MinValue.ToString();
            _PrevArgumentMax = diagram.AxisX.VisualRange.MaxValue.ToString();

            // A real click is ignored, apart from whitening the button, until
            // CallBack_ReceiveChartData sets bReceive_Chart_Index. Until then no type or tick
            // change and no request happen.
            if (sender != null && _MODEL_CODE_INFO.bReceive_Chart_Index == false)
            {
                (sender as CheckButton).BackColor = Color.White;

                return;
            }

            string tag;
            bool bIsNumeric;
            int nSelectedTickValue;
            GroupControl gc;

            if (sender != null)
            {
                // Only a user click saves the current chart status and sets isLoadChartToolbox;
                // the null-sender path clears that flag instead.
                LastChartStatusSave();
                isLoadChartToolbox = true;
            }
            else
            {
                isLoadChartToolbox = false;

                // On the first request after start, or when needLoadChartInfo is set, the type is
                // forced to "D" and the tick is cleared. Otherwise the stored type is reused, with
                // "D" as the default when none is stored.
                if (bFirstReqAfterStartProgram || needLoadChartInfo != null)
                {
                    tag = _MODEL_CODE_INFO.SELECT_CHART_TYPE = "D";
                    _MODEL_CODE_INFO.SELECT_CHART_TICK = "";
                }
                else
                {
                    if (string.IsNullOrEmpty(_MODEL_CODE_INFO.SELECT_CHART_TYPE))
                        tag = _MODEL_CODE_INFO.SELECT_CHART_TYPE = "D";
                    else
                        tag = _MODEL_CODE_INFO.SELECT_CHART_TYPE;
                }

                // The stored type letter is mapped back to its button so the rest of the method
                // can treat this path like a click.
                if (tag == "D")
                    sender = checkButton_D;
                else if (tag == "W")
                    sender = checkButton_W;
                else if (tag == "M")
                    sender = checkButton_M;
                else if (tag == "Y")
                    sender = checkButton_Y;
                else if (tag == "m")
                    sender = checkButton_mm;
            }

            // The button's Tag decides the group: a numeric Tag is a tick unit from
            // groupControl틱단위, and any other Tag is a chart type from groupControl틱타입. For a type
            // button int.TryParse fails and leaves nSelectedTickValue at 0, so D, W, M and Y store
            // tick "0".
            tag = (sender as CheckButton).Tag.ToString();
            bIsNumeric = int.TryParse(tag, out nSelectedTickValue);

            gc = bIsNumeric ? groupControl틱단위 : groupControl틱타입;

            // Only buttons in the clicked button's own group are toggled, so choosing a tick unit
            // keeps the current type highlighted and vice versa.
            foreach (CheckButton x in ((GroupControl)gc).Controls)
            {
                x.Checked = x.Equals(sender);
                x.Appearance.BackColor = x.Checked ? Color.LightSkyBlue : Color.White;
            }

            // A type change rebuilds the tick buttons. All are hidden and whitened, the group is
            // shown only for m, s and t, and each case sets the Tag and Text of the buttons it
            // shows, plus a default tick whose button is painted as selected.
            if (bIsNumeric == false)
            {
                foreach (CheckButton cb in groupControl틱단위.Controls)
                {
                    cb.Visible = false;
                    cb.Appearance.BackColor = Color.White;
                }

                groupControl틱단위.Visible = tag == "m" || tag == "s" || tag == "t" ? true : false;

                switch (tag)
                {
                    case "m":   //분
                        checkButton_t1.Visible = true; checkButton_t1.Tag = "1"; checkButton_t1.Text = "1";
                        checkButton_t2.Visible = true; checkButton_t2.Tag = "3"; checkButton_t2.Text = "3";
                        checkButton_t3.Visible = true; checkButton_t3.Tag = "5"; checkButton_t3.Text = "5";
                        checkButton_t4.Visible = true; checkButton_t4.Tag = "10"; checkButton_t4.Text = "10";
                        checkButton_t5.Visible = true; checkButton_t5.Tag = "15"; checkButton_t5.Text = "15";
                        checkButton_t6.Visible = true; checkButton_t6.Tag = "30"; checkButton_t6.Text = "30";
                        checkButton_t7.Visible = true; checkButton_t7.Tag = "45"; checkButton_t7.Text = "45";
                        checkButton_t8.Visible = true; checkButton_t8.Tag = "60"; checkButton_t8.Text = "60";
                        // For m the default is 10, the value on checkButton_t4, which is the
                        // button painted as selected.
                        nSelectedTickValue = 10;

                        checkButton_t4.Appearance.BackColor = Color.LightSkyBlue;
                        break;
                    case "s":   //초
                        checkButton_t1.Visible = true; checkButton_t1.Tag = "30"; checkButton_t1.Text = "30";
                        // s offers a single tick button, 30, which is also the default.
                        nSelectedTickValue = 30;

                        checkButton_t1.Appearance.BackColor = Color.LightSkyBlue;
                        break;
                    case "t":   //틱
                        checkButton_t1.Visible = true; checkButton_t1.Tag = "1"; checkButton_t1.Text = "1";
                        checkButton_t2.Visible = true; checkButton_t2.Tag = "3"; checkButton_t2.Text = "3";
                        checkButton_t3.Visible = true; checkButton_t3.Tag = "5"; checkButton_t3.Text = "5";
                        checkButton_t4.Visible = true; checkButton_t4.Tag = "10"; checkButton_t4.Text = "10";
                        checkButton_t5.Visible = true; checkButton_t5.Tag = "15"; checkButton_t5.Text = "15";
                        checkButton_t6.Visible = true; checkButton_t6.Tag = "30"; checkButton_t6.Text = "30";
                        checkButton_t7.Visible = true; checkButton_t7.Tag = "45"; checkButton_t7.Text = "45";
                        checkButton_t8.Visible = true; checkButton_t8.Tag = "60"; checkButton_t8.Text = "60";
                        // For t the default 30 sits on checkButton_t6.
                        nSelectedTickValue = 30;

                        checkButton_t6.Appearance.BackColor = Color.LightSkyBlue;
                        break;
                }
            }

            // A tick click leaves the chart type unchanged and only replaces the tick; a type
            // click stores both.
            if (bIsNumeric == false)
                _MODEL_CODE_INFO.SELECT_CHART_TYPE = tag;

            _MODEL_CODE_INFO.SELECT_CHART_TICK = nSelectedTickValue.ToString();
            // The chart control keeps its own type and tick, set here so they match the model
            // before the data request.
            chartControl차트.SELECT_CHART_TYPE = _MODEL_CODE_INFO.SELECT_CHART_TYPE;
            chartControl차트.SELECT_CHART_TICK = nSelectedTickValue.ToString();

            RequestChartData(_MODEL_CODE_INFO.CODE); // 화면갱신후 차트 정보 재수신
        }

        /// <summary>
        /// Fires on any visual range change but acts only for the axis named "Primary AxisX". It
        /// refits the Y axis to the candles now in view, rebuilds the custom Y labels and shows the
        /// visible candle count from chartControl차트.AxisXCount. The null and count checks skip all
        /// of this before the first series has arrived.
        /// </summary>
        private void chartControl차트_AxisVisualRangeChanged(object sender, AxisRangeChangedEventArgs e)
        {
            if (e.Axis.Name=="Primary AxisX")
            {
                if (_MODEL_CODE_INFO?.SERIES_STOCK != null && _MODEL_CODE_INFO.SERIES_STOCK.Count > 0)
                {
                    chartControl차트.AxisYViewChange(_MODEL_CODE_INFO.SERIES_STOCK, true);
                    CustomAxisYLabelChangeEx();
                    textEdit_CandleCount.EditValue = chartControl차트.AxisXCount;
                }
            }
        }

        /// <summary>
        /// Colors grid cells. The sign column is colored by its arrow symbol and the rate and diff
        /// columns by the sign of their value: red for up or positive, blue for down or negative,
        /// and 0x364F6B otherwise.
        /// </summary>
        private void bandedGridView기본정보_RowCellStyle(object sender, DevExpress.XtraGrid.Views.Grid.RowCellStyleEventArgs e)
        {
            if (e.Column.FieldName == "sign")
            {
                string signTxt = Convert.ToString(e.CellValue);

                if (signTxt == "▲" || signTxt == "⬆")
                {
                    if (e.Appearance.ForeColor != Color.Red)
                        e.Appearance.ForeColor = Color.Red;

                    e.Column.AppearanceCell.BorderColor = Color.Transparent;
                }
                else if (signTxt == "▼" || signTxt == "⬇")
                {
                    if (e.Appearance.ForeColor != Color.Blue)
                        e.Appearance.ForeColor = Color.Blue;

                    e.Column.AppearanceCell.BorderColor = Color.Transparent;
                }
                else
                {
                    // Color.FromArgb(0x364F6B) yields that RGB with alpha 0; wrapping it in
                    // FromArgb(0xFF, ...) makes it fully opaque.
                    if (e.Appearance.ForeColor != Color.FromArgb(0xFF, Color.FromArgb(0x364F6B)))
                        e.Appearance.ForeColor = Color.FromArgb(0xFF, Color.FromArgb(0x364F6B));

                    e.Column.AppearanceCell.BorderColor = Color.Transparent;
                }
            }
            else if (e.Column.FieldName == "rate" ||
                      e.Column.FieldName == "diff")
            {
                if (Convert.ToDouble(e.CellValue) > 0)
                {
                    e.Appearance.ForeColor = Color.Red;
                }
                else if (Convert.ToDouble(e.CellValue) < 0)
                {
                    e.Appearance.ForeColor = Color.Blue;
                }
                else
                {
                    e.Appearance.ForeColor = Color.FromArgb(0xFF, Color.FromArgb(0x364F6B));
                }
            }
        }
        #region ICanReceive_YOAData
        /// <summary>
        /// The empty body means account data has no effect on this page.
        /// </summary>
        public void CallBack_ReceiveAccountData(AccountData accountData, bool bReal)
        {
        }

        /// <summary>
        /// Receives chart data for any code but uses only data whose code has length 3 and equals
        /// _MODEL_CODE_INFO.CODE. Data of the selected chart type becomes the main candle series.
        /// Data of another type feeds the assisting inflection-point lines. The Y-axis refit at the
        /// end runs on every call, matched or not.
        /// </summary>
        public void CallBack_ReceiveChartData(CODE_CHART codechart)
        {
            if (codechart.code.Length == 3)
            {

                if (codechart.code == _MODEL_CODE_INFO.CODE)
                {
                    if (codechart.charttype == _MODEL_CODE_INFO.SELECT_CHART_TYPE)
                    {
                        _MODEL_CODE_INFO.bReceive_Price = true;

                        // An empty SERIES keeps the old candles, but the chart is still marked as
                        // received and the view range is still reapplied.
                        if (codechart.SERIES.Count > 0)
                        {
                            // A new list built from DeepCopy of each entry replaces SERIES_STOCK
                            // rather than changing the old list in place.
                            List<CODE_INFO> SERIES_STOCK = new List<CODE_INFO>();

                            for (int i = 0; i < codechart.SERIES.Count; ++i)
                                SERIES_STOCK.Add(codechart.SERIES[i].DeepCopy());

                            _MODEL_CODE_INFO.SERIES_STOCK = SERIES_STOCK;
                            UpdateIndexCandle(_MODEL_CODE_INFO.SERIES_STOCK);
                        }
                        // Setting bReceive_Chart_Index lets ChartTypeCheckedClicked accept user
                        // clicks from now on.
                        _MODEL_CODE_INFO.bReceive_Chart_Index = true;

                        if (bInit)
                            bInit = false;

                        loading = false;
                        // UpdateViewRange either restores the range saved by
                        // ChartTypeCheckedClicked or recomputes it with AdjustCandleCount.
                        UpdateViewRange();
                    }
                    else
                    {
                        // Assisting lines are drawn only once the main chart has its own
                        // InflectionPoint. The received candles are sorted by time before their
                        // datetime, close, high, low and open columns go to a new InflectionPoint.
                        if(_MODEL_CODE_INFO.InflectionPoint != null)
                        {
                            List<CODE_INFO> tmp = codechart.SERIES.OrderBy(x => x.datetime).ToList();
                            InflectionPoint inflectionPoint = new InflectionPoint(tmp.Select(x => x.datetime).ToArray(), tmp.Select(x => x.close).ToArray(),
                                tmp.Select(x => x.high).ToArray(), tmp.Select(x => x.low).ToArray(), tmp.Select(x => x.open).ToArray());

                            // Both calculation calls come before any InflectionPoint result is
                            // read below.
                            inflectionPoint.StartCalculate();
                            inflectionPoint.StartCalculateIfTrendLines();

                            if (inflectionPoint.SpecialAnglelines.Count > 0)
                            {
                                // BeginInit and the EndInit further down bracket every Series.Add
                                // call made for the assisting lines.
                                chartControl차트.BeginInit();

                                // The X positions come from the main "주가" series arguments parsed
                                // with _formatX. Indexes found in SERIES_STOCK are used into this
                                // array, so both must list the same candles in the same order.
                                DateTime[] dateTimes = chartControl차트.Series["주가"].Points.Select(x => DateTime.ParseExact(x.Argument.ToString(), _AxisLabelXFormatter._formatX, null)).ToArray();

                                //추가할 시리즈만 보낸다.
                                _MODEL_CODE_INFO.SubInflectionPoint = inflectionPoint;
                                int startIndex = 0; //상위차트의 기준각의 위치
                                double StartVal = inflectionPoint.completedAngleVal; //상위차트의 기준각의 값
                                DateTime StartDateTime = inflectionPoint.angleDateTime; //상위차트의 기준각의 값

                                DateTime viewLine1DateTime = inflectionPoint.viewLine1Time;
                                DateTime viewLine2DateTime = inflectionPoint.viewLine2Time;
                                // Searches back from the newest candle for one whose low equals
                                // completedAngleVal. A match counts only if either date is the
                                // default or its date equals angleDateTime's date. Index 0 is
                                // never tested, and startIndex stays 0 when nothing matches.
                                for (int i = _MODEL_CODE_INFO.SERIES_STOCK.Count - 1; i >= 0; --i)
                                {
                                    CODE_INFO curr = _MODEL_CODE_INFO.SERIES_STOCK[i];
                                    if (i > 0)
                                    {
                                        if (curr.low == StartVal)
                                        {
                                            DateTime currDt = curr.datetime;
                                            if (currDt != default(DateTime) && StartDateTime != default(DateTime) && currDt.Date != StartDateTime.Date)
                                            {
                                              
                                            }
                                            else
                                            {
                                                
                                                startIndex = i;
                                                break;
                                            }
                                        }
                                    }

                                }

                                for (int i = 0; i < inflectionPoint.SpecialAnglelines.Count; ++i)
                                {
                                    // Item2 is the line's rise per candle. For ticks 1, 5, 10, 30
                                    // and 60 it is divided by a fixed factor per tick, and any
                                    // other tick leaves it unchanged. Example: Item2 3.9 on tick
                                    // "10" gives 0.1 per candle.
                                    double anglePrice = inflectionPoint.SpecialAnglelines[i].Item2;
                                    //1분, 5분, 10분, 30분, 60분 분기 넣어줌
                                    if (_MODEL_CODE_INFO.SELECT_CHART_TICK == "1")
                                    {
                                        anglePrice /= 379;
                                    }
                                    else if (_MODEL_CODE_INFO.SELECT_CHART_TICK == "5")
                                    {
                                        anglePrice /= 77;
                                    }
                                    else if (_MODEL_CODE_INFO.SELECT_CHART_TICK == "10")
                                    {
                                        anglePrice /= 39;
                                    }
                                    else if (_MODEL_CODE_INFO.SELECT_CHART_TICK == "30")
                                    {
                                        anglePrice /= 14;
                                    }
                                    else if (_MODEL_CODE_INFO.SELECT_CHART_TICK == "60")
                                    {
                                        anglePrice /= 7;
                                    }
                                    // Cells left as NaN carry no value for the line; only those
                                    // filled by DrawLineIFPointContinuously do.
                                    double[] anglePoint = new double[dateTimes.Length];

                                    for (int c = 0; c < dateTimes.Length; ++c)
                                        anglePoint[c] = double.NaN;

                                    // The points (startIndex, StartVal) and (startIndex + 1,
                                    // StartVal + anglePrice) fix the line's start and slope. For
                                    // example, StartVal 250 with anglePrice 0.1 gives 250.1 at the
                                    // next index.
                                    inflectionPoint.DrawLineIFPointContinuously(anglePoint, startIndex, StartVal, startIndex + 1, StartVal + anglePrice);
                                    // Each angle line is named by its index i, and its visibility
                                    // follows checkEdit기준각.
                                    var ifTrendLine = inflectionPoint.MakeIfTrendLineSeries("levelStandAngleIfTrendLine_Assist" + i.ToString(), dateTimes, anglePoint, _AxisLabelXFormatter._formatX, checkEdit기준각.Checked);

                                    chartControl차트.Series.Add(ifTrendLine);
                                }

                                string dir01String = $"일봉기준각({inflectionPoint.angleState})";

                                // The direction label carries angleState and is placed at the same
                                // start candle and value as the angle lines; checkEdit각도설명 decides
                                // whether it shows.
                                AddDirectionOnAnglePoint(startIndex, StartVal, checkEdit각도설명.Checked, dir01String, inflectionPoint.isValidAnglePoint);

                                // Both level arrays are handled the same way. Reference comparison
                                // with levels.First() and levels.Last() tells which one is being
                                // drawn and picks its view-line date, series name and check box.
                                List<double[]> levels = new List<double[]>() { inflectionPoint.level01IfTrendLine, inflectionPoint.level02IfTrendLine };

                                foreach (var x in levels)
                                {
                                    for (int i = 0; i < x.Length; ++i)
                                    {
                                        double price = x[i];

                                        if (double.IsNaN(price) == true)
                                        {
                                            continue;
                                        }

                                        // A non-NaN value equal to the high at the same index is
                                        // taken as the line start, and the next entry gives its
                                        // rise. If that next entry is NaN, no line is drawn for
                                        // this level.
                                        if (inflectionPoint.highs[i] == price)
                                        {
                                            double constantVal = x[i + 1];

                                            if (double.IsNaN(constantVal) == true)
                                            {
                                                break;
                                            }

                                            // Example: price 300 with a next value of 303.9 on
                                            // tick "10" gives a rise of 0.1 per candle after the
                                            // division.
                                            double draw = constantVal - price;
                                            //1분, 5분, 10분, 30분, 60분 분기 넣어줌
                                            if (_MODEL_CODE_INFO.SELECT_CHART_TICK == "1")
                                            {
                                                draw /= 379;
                                            }
                                            else if (_MODEL_CODE_INFO.SELECT_CHART_TICK == "5")
                                            {
                                                draw /= 77;
                                            }
                                            else if (_MODEL_CODE_INFO.SELECT_CHART_TICK == "10")
                                            {
                                                draw /= 39;
                                            }
                                            else if (_MODEL_CODE_INFO.SELECT_CHART_TICK == "30")
                                            {
                                                draw /= 14;
                                            }
                                            else if (_MODEL_CODE_INFO.SELECT_CHART_TICK == "60")
                                            {
                                                draw /= 7;
                                            }

                                            int startIndex2 = 0;
                                            double startVal2 = price;
                                            double startLine1Angle = draw;

                                            // Walks back from the newest candle over every candle
                                            // whose high equals the start price. Each match moves
                                            // startIndex2 earlier, so the earliest match wins. A
                                            // match dated before the level's view-line date ends
                                            // the search and keeps the previous match. With no
                                            // match startIndex2 stays 0.
                                            for (int k = _MODEL_CODE_INFO.SERIES_STOCK.Count - 1; k >= 0; --k)
                                            {
                                                CODE_INFO curr = _MODEL_CODE_INFO.SERIES_STOCK[k];
                                                if (curr.high == startVal2)
                                                {
                                                    DateTime usingTimeSeriesDateTime = dateTimes[k];

                                                    if (usingTimeSeriesDateTime != default(DateTime))
                                                    {
                                                        if (x == levels.First() && viewLine1DateTime != default(System.DateTime) &&
                                                            usingTimeSeriesDateTime.Date < viewLine1DateTime.Date)
                                                        {
                                                            break;
                                                        }
                                                        else if (x == levels.Last() && viewLine2DateTime != default(System.DateTime) &&
                                                            usingTimeSeriesDateTime.Date < viewLine2DateTime.Date)
                                                        {
                                                            break;
                                                        }
                                                    }

                                                    startIndex2 = k;
                                                }
                                            }

                                            double[] firstPoint = new double[dateTimes.Length];

                                            for (int n = 0; n < dateTimes.Length; ++n)
                                                firstPoint[n] = double.NaN;

                                            // The resistance line is drawn like the angle lines,
                                            // from startIndex2 with slope startLine1Angle.
                                            inflectionPoint.DrawLineIFPointContinuously(firstPoint, startIndex2, startVal2, startIndex2 + 1, startVal2 + startLine1Angle);

                                            if (x == levels.First())
                                            {
                                                var ifTrendLine = inflectionPoint.MakeIfTrendLineSeries("level01ResistIfTrendLine_Assist", dateTimes, firstPoint, _AxisLabelXFormatter._formatX, checkEditLv01.Checked);

                                                chartControl차트.Series.Add(ifTrendLine);
                                            }
                                            else
                                            {
                                                var ifTrendLine = inflectionPoint.MakeIfTrendLineSeries("level02ResistIfTrendLine_Assist", dateTimes, firstPoint, _AxisLabelXFormatter._formatX, checkEditLv02.Checked);

                                                chartControl차트.Series.Add(ifTrendLine);
                                            }

                                            // Only the first qualifying point of each level
                                            // produces a line.
                                            break;
                                        }
                                    }
                                }

                                chartControl차트.EndInit();
                            }
                        }
                        // This flag is set for any assisting data of the current code, even when
                        // no InflectionPoint exists and nothing was drawn.
                        _MODEL_CODE_INFO.bReceive_Chart_Stock_Assist = true;
                    }
                }
            }

            // This refit runs on every call, including data for other codes, and always uses
            // SERIES_STOCK.
            chartControl차트.AxisYViewChange(_MODEL_CODE_INFO.SERIES_STOCK, true);
        }

        /// <summary>
        /// Chooses the X range after new data. If both ends of the range saved before the request
        /// still appear as arguments in the chart's stock series, that range is restored and the
        /// candle count becomes the number of candles between them inclusive. Otherwise
        /// AdjustCandleCount anchors a fresh range on the current axis maximum.
        /// </summary>
        private void UpdateViewRange()
        {
            int defaultViewCount = 40;
            // The text edit's count is used when it is set, but never above 40. For example, 60
            // becomes 40, and an empty edit also gives 40.
            int viewCount = string.IsNullOrEmpty(textEdit_CandleCount.EditValue?.ToString()) ? defaultViewCount : Convert.ToInt16(textEdit_CandleCount.EditValue);

            if (viewCount > defaultViewCount)
                viewCount = defaultViewCount;

            // 1. 받은 차트에서 이전 argument 최소값 최대값의 시간으로 visual Range 를 걸어야함.
            // 2. 해당 차트에 이전 argument 최소값을 포함하지 않을 경우는. 처음 visual range 값을 적용함.
            ObservableCollection<MODEL_StockPrice> stockPrices = chartControl차트.GetStockSeries();

            // Both ends must match exactly as formatted strings, so a new chart type whose
            // arguments differ falls through to AdjustCandleCount.
            if (stockPrices != null && stockPrices.Where(x => x.Argument == _PrevArgumentMin).ToArray().Length != 0 && stockPrices.Where(x => x.Argument == _PrevArgumentMax).ToArray().Length != 0)
            {
                // Example: with a candle each minute, a saved range of 09:00 to 09:39 counts the
                // 40 arguments whose parsed ticks lie between the two ends.
                viewCount = stockPrices.Where(x => DateTime.ParseExact(_PrevArgumentMin, _AxisLabelXFormatter._formatX, null).Ticks <= DateTime.ParseExact(x.Argument, _AxisLabelXFormatter._formatX, null).Ticks &&
                   DateTime.ParseExact(x.Argument, _AxisLabelXFormatter._formatX, null).Ticks <= DateTime.ParseExact(_PrevArgumentMax, _AxisLabelXFormatter._formatX, null).Ticks).Count();

                textEdit_CandleCount.EditValue = viewCount;

                diagram.AxisX.VisualRange.MinValue = _PrevArgumentMin;
                diagram.AxisX.VisualRange.MaxValue = _PrevArgumentMax;
            }
            else
            {
                // Here the count capped at 40 is passed, with SERIES_STOCK.Count as the total.
                AdjustCandleCount(viewCount, _MODEL_CODE_INFO.SERIES_STOCK.Count);
            }
        }

        /// <summary>
        /// The finance, foreign company and quote callbacks below have empty bodies, so that data
        /// has no effect on this page.
        /// </summary>
        public void CallBack_ReceiveFinanceData(CODE_INFO codeinfo)
        {
        }

        public void CallBack_ReceiveForignCoData(List<FORIGN_CO> FORIGN_COs)
        {
        }

        public void CallBack_ReceiveHogas(HOGA_CHEGYEOL hcinfo, bool bReal)
        {
        }

        public void CallBack_ReceiveMultiHogas(List<CODE_INFO> codeinfos)
        {
        }
        #endregion
    }
}
