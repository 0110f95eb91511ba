/*
 * Draws split-price result blocks on the stock chart and lists them in the split-price grid, both
 * read from _MODEL_RESULT_INFO.RESULT. SetResult_CHART takes the date axis from another page's
 * model, reverses it, and turns each positive-price block into a flat dashed series with a text
 * label. Those series come from MakeResultDevSeries, and any series with the same name is removed
 * first. SetResult_GRID resets the grid rows and writes one label and price per block through
 * Utils.InvokeAction.
 */
using CommonControlLibrary;
using DevExpress.Charts.Native;
using DevExpress.Utils;
using DevExpress.XtraCharts;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using renrirel.Libs;
using renrirel.Structs;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace renrirel.Page
{
    public partial class Page_Content_Info : UserControl, ICanReceive_YOAData
    {
        /// <summary>
        /// Builds an empty, visible line series, 2 thick and dash-dot with size-5 square markers,
        /// with tooltip and crosshair display turned off; the caller adds points.
        /// </summary>
        private Series MakeResultDevSeries(string name)
        {
            Series series = new Series();
            series.Name = name;
            LineSeriesView makeResultView = new LineSeriesView();
            makeResultView.BeginInit();
            makeResultView.LineStyle.Thickness = 2;
            makeResultView.LineStyle.DashStyle = DashStyle.DashDot;
            makeResultView.LineMarkerOptions.Size = 5;
            makeResultView.LineMarkerOptions.Kind = MarkerKind.Square;
            series.View = makeResultView;
            // The arguments are formatted date strings, so a qualitative scale treats each as a
            // category.
            series.ArgumentScaleType = ScaleType.Qualitative;
            series.ToolTipEnabled = DefaultBoolean.False;
            series.CrosshairEnabled = DefaultBoolean.False;
            series.CrosshairLabelVisibility = DefaultBoolean.False;
            series.CrosshairContentShowMode = CrosshairContentShowMode.Default;
            series.CrosshairHighlightPoints = DefaultBoolean.False;
            series.Visible = true;
            makeResultView.EndInit();

            return series;
        }

        /// <summary>
        /// 결과치 표시
        /// </summary>
        public void SetResult_CHART()
        {
            chartControl차트.InitSpiltPricesInfo();
            List<PRICE_BLOCK> list = _MODEL_RESULT_INFO.RESULT;
            if (list.Count > 0)
            {
                try
                {
                    MODEL_CODE_INFO modelInfo = _Main._Page3_GetStock._Page3_GetStock_RFold._Page_Content_Info._MODEL_CODE_INFO;
                    // The dates come from the stock series, not from the result blocks, so every
                    // split line spans the full charted period.
                    DateTime[] dateTimes = modelInfo.SERIES_STOCK.Select(x => x.datetime).ToArray();
                    // 시계열 데이터는 역순이다 그래서 뒤짚자, 차트 출력위해서 
                    Array.Reverse(dateTimes);

                    for (int n = 0; n < list.Count; n++)
                    {
                        var block = list[n];
                        // 결과치가 0이면 그리지 않는다(그앞 시계열 숫자는 유효하지만 예측할 수 없을때 0처리)
                        if (block.price <= 0) continue;

                        // The number comes from the position in the list, zero-price blocks
                        // included, so it matches the grid row; for example index "A" at n = 0
                        // gives "A 1분할".
                        string seriesName = string.Format("{0} {1}분할", block.indexName, n + 1);
                        {
                            // Removing series with this name first means calling this again
                            // replaces the line instead of drawing a duplicate.
                            var seriesToRemove = this.chartControl차트.Series.Cast<Series>().Where(series => series.Name == seriesName).ToList();
                            foreach (var series in seriesToRemove)
                            {
                                this.chartControl차트.Series.Remove(series);
                            }

                            Series seriesResult = MakeResultDevSeries(seriesName);

                            for (int i = 0; i < dateTimes.Length; i++)
                            {
                                DateTime dt = dateTimes[i];
                                string formattedDateTime = dt.ToString(_AxisLabelXFormatter._formatX);
                                // Every point gets the same value, so the series is a horizontal
                                // line at block.price.
                                seriesResult.Points.Add(new SeriesPoint(formattedDateTime, new double[] { block.price }));
                            }
                            seriesResult.Visible = _Main._PageSub_Setting.Get주식분할가Visible();
                            this.chartControl차트.Series.Insert(0, seriesResult);

                            seriesResult.ToolTipPointPattern = seriesName + " : {V:N0}";
                            seriesResult.Tag = "분할가정보";

                            int sRightIndentRange = 30;

                            // The clamp and test only let a label be added when there are at least
                            // two dates: 1 date gives 0 and 0 dates gives -1, and both skip it, so
                            // Points.First() below always has a point.
                            if (sRightIndentRange > dateTimes.Length - 1) sRightIndentRange = dateTimes.Length - 1;
                            if (sRightIndentRange > 0)
                            {

                                string argValue = string.Format("{0} : {1:N0}", seriesName, block.price);

                                TextAnnotation annotation = new TextAnnotation(argValue);

                                SeriesPoint seriesPoint = (SeriesPoint)seriesResult.Points.First();
                                PaneAnchorPoint pane = new PaneAnchorPoint();
                                pane.Pane = (seriesResult.View as XYDiagramSeriesViewBase).Pane;
                                pane.AxisXCoordinate.AxisValue = seriesPoint.Argument;
                                pane.AxisYCoordinate.AxisValue = seriesPoint.Values.FirstOrDefault();
                                // The label is anchored to the first point, which is the earliest
                                // date after the reversal.
                                annotation.AnchorPoint = new SeriesPointAnchorPoint((SeriesPoint)seriesResult.Points.First());
                                annotation.Text = argValue;
                                annotation.Tag = "분할가정보";
                                annotation.ShapePosition.InnerIndents.Right = 90;

                                // Labels are pushed down by block position so they don't overlap:
                                // n = 0 gives 5, n = 1 gives 30, n = 2 gives 55.
                                int shiftAnnotationMargin = 5 + (n * 25);
                                annotation.ShapePosition.InnerIndents.Top = shiftAnnotationMargin;
                                annotation.ShapePosition.DockCorner = DockCorner.LeftTop;

                                chartControl차트.AnnotationRepository.Add(annotation);
                            }
                        }
                    }

                }
                catch (Exception ex)
                {
                    // The exception is logged and swallowed, so series and labels added before the
                    // failure stay on the chart.
                    Utils.WriteSystemLogToLocal("Exception On Page3_GetStock_RFold_Info - SetResult_CHART - " + ex.ToString());
                }
            }
        }
        /// <summary>
        /// 그리드 표시
        /// </summary>
        public void SetResult_GRID()
        {
            // The grid update runs inside Utils.InvokeAction with the grid control.
            Utils.InvokeAction(this.gridControl분할가목록, () =>
            {
                _MODEL_RESULT_INFO.InitGrid();
                List<PRICE_BLOCK> list = _MODEL_RESULT_INFO.RESULT;
                for (int i = 0; i < list.Count; i++)
                {
                    // Rows are filled by position, so SPLIT_RESULT_PARTs must have at least as
                    // many entries as RESULT after InitGrid; unlike on the chart, zero-price
                    // blocks still get a row, and i = 0 is labelled "1분할".
                    _MODEL_RESULT_INFO.SPLIT_RESULT_PARTs[i].분할 = string.Format("{0}분할", i + 1);
                    _MODEL_RESULT_INFO.SPLIT_RESULT_PARTs[i].SetPrice(list[i].indexName, list[i].price);
                }
                // Refresh makes the grid show the values just written.
                this.gridControl분할가목록.Refresh();
            });
        }
    }
}
