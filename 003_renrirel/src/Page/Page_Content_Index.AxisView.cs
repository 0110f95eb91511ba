/*
 * Fits chart Y axes to the points inside a chosen date range on the X axis, and also holds a
 * search-button handler and a save of the chart state. AxisViewChangeStock first rescales the Y
 * axis shared with the "주가" series on the default pane. It then moves every price annotation to
 * the top of that range and rescales each additional pane from its own series. The same parsed
 * date bounds drive all three steps.
 */
using DevExpress.Charts.Native;
using DevExpress.XtraCharts;
using renrirel.Connect;
using renrirel.Libs;
using renrirel.Model;
using renrirel.Structs;
using System;
using System.CodeDom;
using System.Collections.Generic;
using System.Data;
using System.Drawing.Printing;
using System.Linq;
using System.Windows.Forms;

namespace renrirel.Page
{
    public partial class Page_Content_Index : UserControl, ICanReceive_YOAData
    {
        /// <summary>
        /// "Min", "Max" or an empty string stands for the first or last argument of the "주가"
        /// series. Both bounds are parsed with the axis label format _formatX, so they must be in
        /// that format.
        /// </summary>
        private void AxisViewChangeStock(string sminX, string smaxX)
        {
            Series stockSeries = chartControl차트.Series["주가"];
            // With no stock points there is nothing to fit, and the axes and annotations stay as
            // they are.
            if (stockSeries.Points.Count == 0) return;

            if (sminX == "Min" || string.IsNullOrEmpty(sminX))
            {
                sminX = (stockSeries.Points.First() as SeriesPoint).Argument;
            }
            if (smaxX == "Max" || string.IsNullOrEmpty(smaxX))
            {
                smaxX = (stockSeries.Points.Last() as SeriesPoint).Argument;
            }

            DateTime minX = CommonControlLibrary.Utils.ConvertStringDateTime(sminX, _AxisLabelXFormatter._formatX);
            DateTime maxX = CommonControlLibrary.Utils.ConvertStringDateTime(smaxX, _AxisLabelXFormatter._formatX);

            // Only visible series on the default pane that use the same Y axis as "주가" count,
            // except the one named "trendLine".
            var seriesAll = chartControl차트.Series.Where(x => ((x.SeriesView as DevExpress.XtraCharts.XYDiagramSeriesViewBase).Pane != null) &&
                (x.SeriesView as DevExpress.XtraCharts.XYDiagramSeriesViewBase).Pane.Equals((diagram as XYDiagram).DefaultPane) &&
                (x.SeriesView as XYDiagramSeriesViewBase).AxisY == (stockSeries.View as XYDiagramSeriesViewBase).AxisY)
                .Where(x => x.Name != "trendLine" && x.Visible)
                .Select(x => x as Series).ToList();

            List<double> listValue = new List<double>();
            foreach (Series seriesChild in seriesAll)
            {
                // Candlestick points take their first two values, which for financial points are
                // low and high. Each point is checked against minX..maxX by ticks, inclusive at
                // both ends, and points with a NaN value are skipped.
                if (seriesChild.View.GetType() == typeof(CandleStickSeriesView))
                {
                    listValue.AddRange(seriesChild.Points.Where(x => (x as SeriesPoint).DateTimeArgument.Ticks >= minX.Ticks && (x as SeriesPoint).DateTimeArgument.Ticks <= maxX.Ticks && !double.IsNaN(x.NumericalValue)).Select(x => (x as SeriesPoint).Values[0]).ToList());
                    listValue.AddRange(seriesChild.Points.Where(x => (x as SeriesPoint).DateTimeArgument.Ticks >= minX.Ticks && (x as SeriesPoint).DateTimeArgument.Ticks <= maxX.Ticks && !double.IsNaN(x.NumericalValue)).Select(x => (x as SeriesPoint).Values[1]).ToList());
                }
                else if(seriesChild.View.GetType() == typeof(RangeAreaSeriesView))
                {
                    // A range area contributes both its first and last value, so both edges of the
                    // band stay visible.
                    listValue.AddRange(seriesChild.Points.Where(x => (x as SeriesPoint).DateTimeArgument.Ticks >= minX.Ticks && (x as SeriesPoint).DateTimeArgument.Ticks <= maxX.Ticks && !double.IsNaN(x.NumericalValue)).Select(x => (x as SeriesPoint).Values.First()).ToList());
                    listValue.AddRange(seriesChild.Points.Where(x => (x as SeriesPoint).DateTimeArgument.Ticks >= minX.Ticks && (x as SeriesPoint).DateTimeArgument.Ticks <= maxX.Ticks && !double.IsNaN(x.NumericalValue)).Select(x => (x as SeriesPoint).Values.Last()).ToList());
                }
                else
                {
                    // Any other view type contributes only its first value.
                    listValue.AddRange(seriesChild.Points.Where(x => (x as SeriesPoint).DateTimeArgument.Ticks >= minX.Ticks && (x as SeriesPoint).DateTimeArgument.Ticks <= maxX.Ticks && !double.IsNaN(x.NumericalValue)).Select(x => (x as SeriesPoint).Values.First()).ToList());
                }
            }

            // If no point falls in the range, the Y axis keeps its current range.
            if (listValue.Count > 0)
            {
                var minQuery = listValue.Min();
                var maxQuery = listValue.Max();

                (stockSeries.View as XYDiagramSeriesViewBase).AxisY.VisualRange.MinValue = minQuery;
                (stockSeries.View as XYDiagramSeriesViewBase).AxisY.VisualRange.MaxValue = maxQuery;

                // The whole range is only ever widened, never narrowed. For example, a whole range
                // of 100–200 with visible values 90–150 becomes 90–200.
                double minWhole = Convert.ToDouble((stockSeries.View as XYDiagramSeriesViewBase).AxisY.WholeRange.MinValue);
                double maxWhole = Convert.ToDouble((stockSeries.View as XYDiagramSeriesViewBase).AxisY.WholeRange.MaxValue);

                if (minQuery < minWhole)
                    (stockSeries.View as XYDiagramSeriesViewBase).AxisY.WholeRange.MinValue = minQuery;
                if (maxQuery > maxWhole)
                    (stockSeries.View as XYDiagramSeriesViewBase).AxisY.WholeRange.MaxValue = maxQuery;
            }

            //가격 판단선 및 박스의 위치 재조정
            List<MODEL_PriceInfo> list = new List<MODEL_PriceInfo>();
            // Only annotations whose Tag is exactly of type MODEL_PriceInfo are moved, because the
            // GetType equality rejects subclasses.
            foreach (Annotation item in chartControl차트.AnnotationRepository)
            {
                if (item.Tag != null && item.Tag.GetType() == typeof(MODEL_PriceInfo))
                    list.Add(item.Tag as MODEL_PriceInfo);
            }
            // Each anchor is pinned to the visual maximum of diagram.AxisY, which was just set
            // above.
            foreach (MODEL_PriceInfo it in list)
            {
                (it.annotation.AnchorPoint as PaneAnchorPoint).AxisYCoordinate.AxisValue = (double)diagram.AxisY.VisualRange.MaxValue;
            }

            //다른 섹션의 차트 영역도
            foreach (XYDiagramPane pane in (diagram as XYDiagram2D).Panes)
            {
                // Here every series on the pane counts, visible or not, and only the first value
                // of each point is used.
                var seriesAllOther = chartControl차트.Series.Where(x => ((x.SeriesView as DevExpress.XtraCharts.XYDiagramSeriesViewBase).Pane != null) &&
                (x.SeriesView as DevExpress.XtraCharts.XYDiagramSeriesViewBase).Pane.Equals(pane))
                .Select(x => x as Series).ToList();

                if (seriesAllOther.Count > 0)
                {
                    var listValueOther = new List<double>();
                    foreach (Series seriesChild in seriesAllOther)
                    {
                        listValueOther.AddRange(seriesChild.Points.Where(x => (x as SeriesPoint).DateTimeArgument.Ticks >= minX.Ticks && (x as SeriesPoint).DateTimeArgument.Ticks <= maxX.Ticks && !double.IsNaN(x.NumericalValue)).Select(x => (x as SeriesPoint).Values[0]).ToList());
                    }

                    // The fitted range is applied to the Y axis of the first series in the pane. A
                    // pane with no in-range values keeps its range.
                    if (listValueOther.Count > 0)
                    {
                        (seriesAllOther[0].View as XYDiagramSeriesViewBase).AxisY.VisualRange.MinValue = listValueOther.Min();
                        (seriesAllOther[0].View as XYDiagramSeriesViewBase).AxisY.VisualRange.MaxValue = listValueOther.Max();
                    }
                }
            }
        }

        private void simpleButton조회_Click(object sender, EventArgs e)
        {
            // Requests data again for the current code in _MODEL_CODE_INFO.
            RequestNewIndexKey(_MODEL_CODE_INFO.CODE, true);
        }

        public void LastChartStatusSave()
        {
            // The chart info is built even when it will not be written.
            MODEL_SubIndicatorConfigure.ChartInfo data = getChartInfo();
            // It is saved only when a non-empty Connector_BP.ID exists, and it is stored under
            // that ID together with _indicatorFileName.
            if (!string.IsNullOrEmpty(Connector_BP.ID))
                MODEL_SubIndicatorConfigure.putChartInfo(Connector_BP.ID, data, _indicatorFileName);
        }
    }
}
