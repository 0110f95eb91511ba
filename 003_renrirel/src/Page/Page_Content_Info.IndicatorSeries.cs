/*
 * Draws sub-indicators on the info page's chart and keeps them current, working on the shared
 * diagram, chartControl차트 and the stock series in _MODEL_CODE_INFO.SERIES_STOCK.
 * addSubIndicatorPane turns a per-point bull/bear result into colored X-axis strips and puts one
 * matching custom item in the default pane's legend. updateIndicatorData recomputes the series of
 * a line sub-indicator, given either its pane or its model, and adds range-area fills through
 * CreateRangeAreaSeries. When asked to change the view, it also reapplies view types, line styles,
 * constant lines, pane titles and legend text, and saves custom indicators. The remaining helpers
 * style legends, add a close button to a pane, and remove trend-line angle text annotations.
 */
using DevExpress.XtraCharts;
using renrirel.Adapter;
using renrirel.Connect;
using renrirel.Libs;
using renrirel.Model;
using renrirel.Properties;
using renrirel.Structs;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace renrirel.Page
{
    public partial class Page_Content_Info : UserControl, ICanReceive_YOAData
    {
        /// <summary>
        /// Picks the stored default indicator for the type when name is empty, and otherwise the
        /// named custom one. Explicit _parameters win over the stored parameters, which win over
        /// the type's defaults. The bullColor and bearColor arguments override the stored colors
        /// only when both are given.
        /// </summary>
        private void addSubIndicatorPane(MODEL_SubIndicatorBullBear.INDICATOR_TYPE indicatorType, string name = "", Dictionary<string, object> _parameters = null, Color? bullColor = null, Color? bearColor = null)
        {
            MODEL_SubIndicatorBullBear.Indicator indicator = null;

            if (string.IsNullOrEmpty(name))
                indicator = MODEL_SubIndicatorConfigure.getDefaultBullBearIndicator(Connector_BP.ID, indicatorType, _indicatorFileName);
            else
                indicator = MODEL_SubIndicatorConfigure.getCustomBullBearIndicator(Connector_BP.ID, name, _indicatorFileName);

            // Precedence example: with _parameters null and no stored indicator found, the
            // defaults from getDefaultParameters(indicatorType) are used.
            Dictionary<string, object> parameters = null;
            if (_parameters != null)
                parameters = _parameters;
            else
                parameters = indicator != null ? indicator.parameters : MODEL_SubIndicatorBullBear.getDefaultParameters(indicatorType);


            var _values = MODEL_SubIndicatorBullBear.getSubIndicatorData(_MODEL_CODE_INFO.SERIES_STOCK.ToList(), indicatorType, parameters);

            // A null result returns before any strip or legend change, so whatever the axis and
            // legend showed before stays in place.
            if (_values == null)
                return;

            var _args = _MODEL_CODE_INFO.SERIES_STOCK.Select(x => x.argument).ToList();

            // info keeps its default colors unless a stored indicator is found, in which case its
            // colors are copied below.
            var info = new MODEL_SubIndicatorBullBear.Indicator
            {
                customIndicatorName = name,
                indicatorType = indicatorType,
                parameters = parameters,
                values = _values
            };

            if (indicator != null)
            {
                info.bullColor = indicator.bullColor;
                info.bearColor = indicator.bearColor;
            }

            // The built indicator goes on the X axis Tag, replacing whatever was stored there by
            // an earlier call.
            diagram.AxisX.Tag = info;

            var startIdx = 0;
            // Runs are grouped by comparing each value with the one before it. A run is recorded
            // when the value changes, and the last run after the loop. For example, values
            // [T,T,F,F,null] give (0,1,T), (2,3,F) and (4,4,null).
            bool? anterior = _values[0];
            var tupleList = new List<(int start, int end, bool? value)>();
            for (int i = 1; i < _values.Count; i++)
            {
                // Nullable Equals treats two nulls as equal, so consecutive null points also form
                // a run; they are dropped below.
                if (!anterior.Equals(_values[i]))
                    tupleList.Add((startIdx, i - 1, _values[i - 1]));
                else
                    continue;

                startIdx = i;
                anterior = _values[i];
            }
            tupleList.Add((startIdx, _values.Count - 1, anterior));
            // Null runs get no strip, so those points show no bull or bear color.
            var strips = tupleList.Where(x => x.value != null).ToList();

            // Every strip on the X axis is cleared, not only those from an earlier bull/bear call,
            // so only the current runs remain.
            diagram.AxisX.Strips.Clear();
            foreach (var strip in strips)
            {
                Strip t_strip = null;
                // Both override colors must be present. With only one given, the colors stored on
                // info are used for both states.
                if (bullColor.HasValue && bearColor.HasValue)
                    t_strip = new Strip() { Color = strip.value.Value ? bullColor.Value : bearColor.Value };
                else
                    t_strip = new Strip() { Color = strip.value.Value ? info.bullColor : info.bearColor };

                // Run indices are positions in _values and are used directly as positions in
                // _args, so the code relies on both lists lining up one-to-one. Example for the
                // stretch below: with 10 arguments, a run (4,4) ends at _args[5], while a run
                // (9,9) stays at _args[9].
                t_strip.MinLimit.AxisValue = _args[strip.start];
                // A run of one point spans no width on a qualitative axis, so its strip stretches
                // to the next argument; a last run of one point has none and keeps its own.
                if (strip.start == strip.end)
                    t_strip.MaxLimit.AxisValue = _args[Math.Min(strip.end + 1, _args.Count - 1)];
                else
                    t_strip.MaxLimit.AxisValue = _args[strip.end];

                diagram.AxisX.Strips.Add(t_strip);
            }

            // Exactly one legend docked to the default pane is reused. It is created and styled
            // only on the first call.
            var legend = chartControl차트.Legends.Where(x => x.DockTarget == diagram.DefaultPane).FirstOrDefault();
            if (legend == null)
            {
                legend = new Legend();
                legend.DockTarget = diagram.DefaultPane;
                setLegendStyle(legend);
                chartControl차트.Legends.Add(legend);
            }

            // An earlier bull/bear item is recognised by its Tag being a StripCollection, and it
            // is removed so the legend holds at most one such item.
            var item = legend.CustomItems
                .Where(x => (x as CustomLegendItem).Tag.GetType() == typeof(StripCollection))
                .Select(x => x as CustomLegendItem)
                .FirstOrDefault();
            if (item != null)
                legend.CustomItems.Remove(item);

            // Default indicators are labelled with info.indicatorName, and custom ones with their
            // own name.
            var seriesName = string.IsNullOrEmpty(name) ? info.indicatorName : name;
            var legendItem = new CustomLegendItem(seriesName, seriesName);
            // Tagging the item with the strip collection is what lets the search above find and
            // replace it on the next call.
            legendItem.Tag = diagram.AxisX.Strips;
            legendItem.TextColor = Color.DimGray;
            // The marker is shrunk and hidden, so the item shows as dim gray text only.
            legendItem.MarkerSize = new Size(1, 1);
            legendItem.MarkerVisible = false;

            legend.CustomItems.Add(legendItem);
        }

        /// <summary>
        /// model is either an XYDiagramPane whose Tag holds the indicator, or the
        /// MODEL_SubIndicator.Indicator itself. Data is always refreshed. When changeView is true,
        /// series views are rebuilt first, and styles, constant lines, pane title and legend text
        /// are applied after the refresh.
        /// </summary>
        private void updateIndicatorData(object model, bool changeView = false)
        {
            MODEL_SubIndicator.Indicator indicator = null;
            if (model.GetType() == typeof(XYDiagramPane))
                indicator = (model as XYDiagramPane).Tag as MODEL_SubIndicator.Indicator;
            else
                indicator = model as MODEL_SubIndicator.Indicator;

            var title = string.Empty;
            // ChangeView gives each series a new view object. The old view's Y axis, its visual
            // range and its pane are therefore read before the change and written onto the new
            // view afterward, together with color and visibility.
            if (changeView)
            {
                foreach (var iData in indicator.Indicators)
                {
                    var view = iData.series.View as XYDiagramSeriesViewBase;
                    var axis = view.AxisY;
                    var min = Convert.ToDouble(axis.VisualRange.MinValue);
                    var max = Convert.ToDouble(axis.VisualRange.MaxValue);
                    var pane = view.Pane;
                    iData.series.ChangeView(iData.viewType);

                    view = iData.series.View as XYDiagramSeriesViewBase;
                    axis.VisualRange.MinValue = min;
                    axis.VisualRange.MaxValue = max;
                    view.AxisY = axis;
                    view.Pane = pane;
                    view.Color = iData.lineColor;
                    iData.series.Visible = iData.visibled;
                }
            }

            if (indicator == null)
                return;

            // Item2 is a list of per-line results, and index i in it corresponds to
            // indicator.Indicators[i].
            var values = MODEL_SubIndicator.getSubIndicatorData(_MODEL_CODE_INFO.SERIES_STOCK.ToList(), indicator.indicatorType, indicator.parameters);

            if (values.Item2 == null)
                return;

            for (int i = 0; i < values.Item2.Count; i++)
            {
                // Only entries whose disabled flag is true are updated. All others are skipped.
                if (!values.Item2[i].disabled)
                    continue;

                var series = indicator.Indicators[i].series;
                indicator.Indicators[i].seriesName = values.Item2[i].name;

                // Series are tagged with the model only when the model is the indicator itself.
                // For a pane model, the line names are collected into the pane title instead.
                if (model.GetType() == typeof(MODEL_SubIndicator.Indicator))
                    series.Tag = model;
                if (model.GetType() == typeof(XYDiagramPane))
                    title += values.Item2[i].name + " ";

                try
                {
                    Series _positive = null;
                    Series _negative = null;
                    // For these two types, the existing fills are looked up as range-area series
                    // that share the first line's Tag, by the names positive and negative.
                    if (indicator.indicatorType == MODEL_SubIndicator.INDICATOR_TYPE.ICHIMOKU || indicator.indicatorType == MODEL_SubIndicator.INDICATOR_TYPE.INFLUENCE_CHART)
                    {
                        var series2 = chartControl차트.Series.Where(x => x.Tag != null && x.Tag.Equals(indicator.Indicators[0].series.Tag) && x.SeriesView.GetType() == typeof(RangeAreaSeriesView))
                            .Select(x => x as Series).ToList();

                        if (series2.Count > 1)
                        {
                            _positive = series2.Where(x => x.Name == "positive").FirstOrDefault();
                            _negative = series2.Where(x => x.Name == "negative").FirstOrDefault();
                        }
                    }

                    chartControl차트.UpdateSeriesIndicatorData(series, values.Item2[i].values);
                    if (_positive != null && _negative != null)
                    {
                        // Ichimoku passes the fills in positive, negative order and the influence
                        // chart passes them in reverse. Both read result entries 3 and 4, so at
                        // least five entries are needed. This runs on every loop pass that finds
                        // both fills.
                        if (indicator.indicatorType == MODEL_SubIndicator.INDICATOR_TYPE.ICHIMOKU)
                            chartControl차트.UpdatePositiveNegativeSeriesData(_positive, _negative, values.Item2[3].values, values.Item2[4].values);
                        else
                            chartControl차트.UpdatePositiveNegativeSeriesData(_negative, _positive, values.Item2[3].values, values.Item2[4].values);
                    }
                }
                catch(Exception ex)
                {
                    // A failure is written to the console and only that line is skipped. Later
                    // lines are still updated.
                    Console.WriteLine("updateIndicatorData - " + ex.ToString());
                    continue;
                }
            }

            // For each line, a set upper or lower threshold (not NaN) gives a fill named positive
            // or negative. It is computed from the line's data source by RangeSeriesAdapter, with
            // Color.Empty when no color is set.
            foreach (var _indicator in indicator.Indicators)
            {
                if (!double.IsNaN(_indicator.lineStyle.upperValue))
                {
                    var t_data = new RangeSeriesAdapter().calculator(_indicator.series.DataSource as ObservableCollection<MODEL_SubIndicatorValue>, _indicator.lineStyle.upperValue, true);
                    CreateRangeAreaSeries(_indicator.series, "positive", _indicator.lineStyle.upperColor.HasValue 
                        ? _indicator.lineStyle.upperColor.Value : Color.Empty, t_data);
                }

                if (!double.IsNaN(_indicator.lineStyle.lowerValue))
                {
                    var t_data = new RangeSeriesAdapter().calculator(_indicator.series.DataSource as ObservableCollection<MODEL_SubIndicatorValue>, _indicator.lineStyle.lowerValue, false);
                    CreateRangeAreaSeries(_indicator.series, "negative", _indicator.lineStyle.lowerColor.HasValue
                        ? _indicator.lineStyle.lowerColor.Value : Color.Empty, t_data);
                }
            }

            if (changeView)
            {
                foreach (var indicatorData in indicator.Indicators)
                {
                    // Line views take thickness and dash style from the indicator. Bar views lose
                    // any positive or negative fills tagged with that series, including ones just
                    // created above.
                    if (indicatorData.viewType == ViewType.Line)
                    {
                        var view = indicatorData.series.View as LineSeriesView;
                        view.LineStyle.Thickness = indicatorData.lineStyle.thickness;
                        view.LineStyle.DashStyle = indicatorData.lineStyle.dashType;
                    }
                    else if (indicatorData.viewType == ViewType.Bar)
                    {
                        var rangeSeries = chartControl차트.Series.Where(x => (x.Name.Equals("positive") || x.Name.Equals("negative")) 
                            && x.Tag != null && x.Tag.Equals(indicatorData.series)).Select(x => x as Series).ToList();

                        foreach(var series in rangeSeries)
                            chartControl차트.Series.Remove(series);
                    }
                }

                // Title example: line names A and B build "A B ". With a custom name X, the title
                // becomes "X (A B)"; without one, it keeps the trailing space.
                if (model.GetType() == typeof(XYDiagramPane))
                {
                    var pane = model as XYDiagramPane;

                    if (!string.IsNullOrEmpty(indicator.customIndicatorName))
                        pane.Title.Text = indicator.customIndicatorName + " (" + title.Trim() + ")";
                    else
                        pane.Title.Text = title;

                    // The first series view found in this pane supplies the Y axis that holds the
                    // constant lines.
                    var xyDiagram = chartControl차트.Series.Where(x => (x.SeriesView as XYDiagramSeriesViewBase).Pane.Equals(pane))
                        .Select(x => (x.SeriesView as XYDiagramSeriesViewBase)).FirstOrDefault();

                    if (xyDiagram != null)
                    {
                        // Earlier constant lines are identified by a MODEL_SubIndicator.Indicator
                        // Tag and removed. The new lines get the same kind of Tag, so the next
                        // call can remove them as well.
                        var removeTargets = xyDiagram.AxisY.ConstantLines.Where(x => (x as ConstantLine).Tag != null && (x as ConstantLine).Tag.GetType() == typeof(MODEL_SubIndicator.Indicator))
                            .Select(x => x as ConstantLine).ToList();
                        foreach (var removeTarget in removeTargets)
                            xyDiagram.AxisY.ConstantLines.Remove(removeTarget);

                        foreach (var lineValue in indicator.constaintLineStyle.lineValues)
                        {
                            var constLine = new ConstantLine();
                            constLine.RuntimeMoving = false;
                            constLine.Color = indicator.constaintLineStyle.color;
                            constLine.LineStyle.DashStyle = indicator.constaintLineStyle.dashType;
                            constLine.LineStyle.Thickness = indicator.constaintLineStyle.thickness;
                            constLine.AxisValue = lineValue;

                            constLine.Tag = indicator;
                            xyDiagram.AxisY.ConstantLines.Add(constLine);
                        }
                    }
                }

                // Legend items are matched by a Tag equal to the line's series, and every legend
                // is searched, so the text and color update wherever the item is docked.
                foreach (var indicatorData in indicator.Indicators)
                {
                    foreach (Legend legend in chartControl차트.Legends)
                    {
                        var item = legend.CustomItems
                            .Where(x => (x as CustomLegendItem).Tag.Equals(indicatorData.series))
                            .Select(x => x as CustomLegendItem).FirstOrDefault();

                        if (item != null)
                        {
                            item.Text = indicatorData.seriesName;
                            item.TextColor = indicatorData.lineColor;
                        }
                    }
                }

                // Custom indicators are saved under their own name, keyed by Connector_BP.ID and
                // _indicatorFileName.
                if (!string.IsNullOrEmpty(indicator.customIndicatorName))
                    MODEL_SubIndicatorConfigure.putCustomIndicator(Connector_BP.ID, indicator.customIndicatorName, indicator.customIndicatorName, indicator, _indicatorFileName);
            }
        }

        /// <summary>
        /// Looks up the range-area series by its name and by a Tag equal to baseSeries. isExist is
        /// set true only when no match is found and a new series is created; that new series is
        /// added and filled point by point. A matching series has its data replaced through
        /// UpdateRangeSeriesData. In both cases, color, pane and Y axis are set to follow the base
        /// series.
        /// </summary>
        private void CreateRangeAreaSeries(Series baseSeries, string name, Color color, List<MODEL_SubIndicatorValue> datas)
        {
            bool isExist = false;
            Series series = null;
            for(int i = 0; i < chartControl차트.Series.Count; i++)
            {
                var s = chartControl차트.Series[i];
                if (s.Name == name && s.Tag.Equals(baseSeries))
                {
                    series = s;
                    break;
                }
            }

            if (series == null)
            {
                isExist = true;
                series = new Series(name, ViewType.RangeArea);
                series.DataSource = chartControl차트.GetObservableCollcetion(series, true);
                // Points are bound through the Argument, Value and SecondValue members, with a
                // qualitative argument scale matching the stock series arguments.
                series.ArgumentDataMember = "Argument";
                series.ArgumentScaleType = ScaleType.Qualitative;
                series.ValueDataMembers.AddRange(new string[] { "Value", "SecondValue" });
                series.ValueScaleType = ScaleType.Numerical;
                // The Tag links the fill to its base series, which is how both this lookup and the
                // Bar-view removal find it.
                series.Tag = baseSeries;
                series.ShowInLegend = false;
                series.CrosshairEnabled = DevExpress.Utils.DefaultBoolean.False;
            }

            var baseSeriesView = baseSeries.View as XYDiagramSeriesViewBase;
            var seriesView = series.View as RangeAreaSeriesView;
            seriesView.Color = color;
            seriesView.Pane = baseSeriesView.Pane;
            seriesView.AxisY = baseSeriesView.AxisY;

            if (isExist)
            {
                chartControl차트.AddSeries(series);
                if (datas != null)
                {
                    for(int i = 0; i < datas.Count; i++)
                        chartControl차트.AddSeriesPoints(series, datas[i]);
                }
            }
            else
                chartControl차트.UpdateRangeSeriesData(series, datas);
        }

        /// <summary>
        /// Shared legend look: top-left, laid out left to right, small regular font from the
        /// control's font family, with a transparent background and no border.
        /// </summary>
        private void setLegendStyle(Legend legend)
        {
            legend.AlignmentHorizontal = LegendAlignmentHorizontal.Left;
            legend.AlignmentVertical = LegendAlignmentVertical.Top;
            legend.Direction = LegendDirection.LeftToRight;
            legend.Visibility = DevExpress.Utils.DefaultBoolean.True;
            legend.Padding.Top = 3;
            legend.Padding.Bottom = 3;
            legend.Font = new Font(this.Font.FontFamily, 8, FontStyle.Regular);
            legend.EnableAntialiasing = DevExpress.Utils.DefaultBoolean.True;
            legend.BackColor = Color.Transparent;
            legend.Border.Visibility = DevExpress.Utils.DefaultBoolean.False;
        }

        /// <summary>
        /// Adds a close image at the pane's top-left corner. It cannot be dragged at run time, and
        /// its Tag holds the pane it belongs to.
        /// </summary>
        private void AddPaneExitButton(XYDiagramPane pane)
        {
            var btn = pane.Annotations.AddImageAnnotation();
            btn.Image.Image = DevExpress.Images.ImageResourceCache.Default.GetImage("images/actions/close_16x16.png");
            btn.AnchorPoint = new ChartAnchorPoint(0, 0);
            var position = new FreePosition();
            position.DockTarget = pane;
            position.DockCorner = DockCorner.LeftTop;
            position.OuterIndents.Right = 16;
            position.OuterIndents.Top = 10;
            btn.ShapePosition = position;
            btn.ConnectorStyle = AnnotationConnectorStyle.None;
            btn.Border.Visibility = DevExpress.Utils.DefaultBoolean.False;
            btn.Padding.All = 0;
            btn.BackColor = Color.Transparent;
            btn.RuntimeMoving = false;
            btn.SizeMode = ChartImageSizeMode.AutoSize;
            btn.Tag = pane;
        }

        /// <summary>
        /// Direction 표시를 Clear
        /// </summary>
        private void ClearDirectionOnAnglePoint()
        {
            // Removes text annotations whose string Tag contains the key. The repository is copied
            // to an array before the loop, so removals do not change the sequence being iterated,
            // and removal goes through diagram.DefaultPane.Annotations.
            var targetKey = "IfTrendLineAnglePoint";
            var annotations = chartControl차트.AnnotationRepository.ToArray();
            foreach (var an in annotations)
            {
                if (an.GetType() == typeof(TextAnnotation))
                {
                    if ((an as TextAnnotation).Tag != null)
                    {
                        if ((an as TextAnnotation).Tag.GetType() == typeof(string))
                        {
                            if (((an as TextAnnotation).Tag as string).Contains(targetKey))
                            {
                                diagram.DefaultPane.Annotations.Remove(an);
                            }
                        }
                    }

                }
            }
        }
    }
}
