/*
 * Draws indicators onto a DevExpress chart that plots the stock series held in
 * _MODEL_CODE_INFO.SERIES_STOCK. A bull/bear indicator becomes coloured X-axis strips, with one
 * legend entry on the default pane. A line-based sub-indicator is recomputed and pushed into its
 * existing series, and threshold fills are created or refreshed through CreateRangeAreaSeries.
 * When the view changes, the sub-indicator's styles, pane title, constant lines and legend text
 * are also rebuilt. Helper range-area series are found again by their Name ("positive" or
 * "negative") together with a Tag that points to a base series, and legend items are matched by
 * their Tag in the same way.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using DevExpress.XtraCharts;
using renrirel.Connect;
using renrirel.Model;
using renrirel.Structs;

namespace renrirel.Page
{
    public partial class Page_Content_Index : UserControl, ICanReceive_YOAData
    {
        /// <summary>
        /// Computes a bull/bear signal for every stock bar and paints each run of equal non-null
        /// signals as a strip across the X axis, replacing all existing strips. It then swaps the
        /// old strip legend item for a new one. An empty name loads the saved default indicator for
        /// the type; any other name loads the custom indicator of that name.
        /// </summary>
        private void addSubIndicatorPane(MODEL_SubIndicatorBullBear.INDICATOR_TYPE indicatorType, string name = "", Dictionary<string, object> _parameters = null, Color? bullColor = null, Color? bearColor = null)
        {
            MODEL_SubIndicatorBullBear.Indicator indicator = null;
            if (string.IsNullOrEmpty(name))
                indicator = MODEL_SubIndicatorConfigure.getDefaultBullBearIndicator(Connector_BP.ID, indicatorType, _indicatorFileName);
            else
                indicator = MODEL_SubIndicatorConfigure.getCustomBullBearIndicator(Connector_BP.ID, name, _indicatorFileName);

            Dictionary<string, object> parameters = null;

            // Parameter precedence is the explicit argument first, then the saved indicator's
            // parameters, then the defaults for the type.
            if (_parameters != null)
                parameters = _parameters;
            else
                parameters = indicator != null ? indicator.parameters : MODEL_SubIndicatorBullBear.getDefaultParameters(indicatorType);

            var values = MODEL_SubIndicatorBullBear.getSubIndicatorData(_MODEL_CODE_INFO.SERIES_STOCK.ToList(), indicatorType, parameters);
            // Returning here leaves the strips already drawn untouched. The indices of values are
            // used below to index labels, so values must line up bar for bar with SERIES_STOCK.
            if (values == null) return;

            var labels = _MODEL_CODE_INFO.SERIES_STOCK.Select(x => x.argument).ToList();

            MODEL_SubIndicatorBullBear.Indicator new_indicator = new MODEL_SubIndicatorBullBear.Indicator()
            {
                indicatorType = indicatorType,
                parameters = parameters,
                values = values
            };
            // Saved colours carry over to the new indicator; without a saved indicator,
            // new_indicator keeps whatever colours its initializer gives it.
            if (indicator != null)
            {
                new_indicator.bullColor = indicator.bullColor;
                new_indicator.bearColor = indicator.bearColor;
            }

            // The X axis tag records the bull/bear indicator that is currently drawn.
            diagram.AxisX.Tag = new_indicator;

            int startIndex = 0;
            bool? value = values[0];

            var ranges = new List<(int startIndex, int endIndex, bool? value)>();

            // Run-length grouping of consecutive equal signals, e.g. values [T,T,F,F,F] give
            // (0,1,true) and (2,4,false). The loop closes a run when the value changes; the last
            // run (here 2 to 4, or the whole series if it never changes) is added after it.
            for (int i = 1; i < values.Count; i++)
            {
                // Nullable<bool>.Equals does not throw when value is null, and it returns true
                // against another null, so runs of null signals group together just like true and
                // false runs.
                if (value.Equals(values[i])) continue;

                ranges.Add((startIndex, i - 1, values[i - 1]));
                startIndex = i;
                value = values[i];
            }
            ranges.Add((startIndex, values.Count - 1, value));

            // Runs with a null signal get no strip, so bars without a signal are left as gaps. For
            // example, [T,null,null,F] draws strips for (0,0) and (3,3) only.
            var strips = ranges.Where(x => x.value != null).ToList();

            diagram.AxisX.Strips.Clear();

            foreach (var strip in strips)
            {
                var _strip = new DevExpress.XtraCharts.Strip();
                // Caller colours override the indicator's colours only when both are supplied; a
                // single override is ignored.
                if (bullColor != null && bearColor != null)
                    _strip.Color = (bool)strip.value ? (Color)bullColor : (Color)bearColor;
                else
                    _strip.Color = (bool)strip.value ? new_indicator.bullColor : new_indicator.bearColor;

                // The strip limits are argument labels, not indices, because strips are placed by
                // axis value.
                _strip.MinLimit.AxisValue = labels[strip.startIndex];
                // A single-bar run would give a strip of zero width, so it is stretched to the
                // next label; a final single-bar run has none and keeps its own.
                if (strip.startIndex == strip.endIndex)
                    _strip.MaxLimit.AxisValue = labels[Math.Min(strip.endIndex + 1, labels.Count - 1)];
                else
                    _strip.MaxLimit.AxisValue = labels[strip.endIndex];

                diagram.AxisX.Strips.Add(_strip);
            }

            // The legend docked to the default pane is created once and reused by later calls.
            var customLegend = chartControl차트.Legends.Where(x => x.DockTarget == diagram.DefaultPane).FirstOrDefault();
            if (customLegend == null)
            {
                customLegend = new Legend();
                customLegend.DockTarget = diagram.DefaultPane;
                setLegendStyle(customLegend);
                chartControl차트.Legends.Add(customLegend);
            }
            // The strip legend item is recognised by its Tag being a StripCollection, which is set
            // below. Removing the old item keeps a single entry after repeated calls.
            var customLegendItem = customLegend.CustomItems.Where(x => (x as CustomLegendItem).Tag.GetType() == typeof(DevExpress.XtraCharts.StripCollection)).Select(x => x as CustomLegendItem).FirstOrDefault();
            if (customLegendItem != null)
                customLegend.CustomItems.Remove(customLegendItem);

            // An unnamed default indicator is labelled with the indicator's own name.
            var legendName = string.IsNullOrEmpty(name) ? new_indicator.indicatorName : name;
            var newLegendItem = new CustomLegendItem(legendName, legendName);
            newLegendItem.Tag = diagram.AxisX.Strips;
            newLegendItem.TextColor = Color.DimGray;
            // The marker is hidden, so the item shows as text only.
            newLegendItem.MarkerSize = new Size(1, 1);
            newLegendItem.MarkerVisible = false;
            customLegend.CustomItems.Add(newLegendItem);

        }

        /// <summary>
        /// Accepts either a pane whose Tag holds the indicator or the indicator itself, then
        /// refreshes its series from freshly computed values. With changeView the method also
        /// switches view types and restyles lines. It rebuilds the pane title and constant lines,
        /// renames legend items and saves a custom indicator.
        /// </summary>
        private void updateIndicatorData(object model, bool changeView = false)
        {
            MODEL_SubIndicator.Indicator indicator_ = null;
            // The test compares exact types, so a type derived from XYDiagramPane falls through to
            // the else branch, where the as cast gives null.
            if (model.GetType() == typeof(DevExpress.XtraCharts.XYDiagramPane))
                indicator_ = (model as DevExpress.XtraCharts.XYDiagramPane).Tag as MODEL_SubIndicator.Indicator;
            else
                indicator_ = model as MODEL_SubIndicator.Indicator;

            var paneName = string.Empty;

            if (changeView)
            {
                // ChangeView replaces the view object, so the Y axis, pane and visual range are
                // read from the old view first and then put back on the new one.
                foreach (MODEL_SubIndicator.Indicator.IndicatorData indicator in indicator_.Indicators)
                {
                    var originView = indicator.series.View as XYDiagramSeriesViewBase;
                    var axisY = originView.AxisY;
                    // The visual range is saved so the Y zoom survives the view switch.
                    var minValue = Convert.ToDouble(axisY.VisualRange.MinValue);
                    var maxValue = Convert.ToDouble(axisY.VisualRange.MaxValue);

                    var pane = originView.Pane;

                    indicator.series.ChangeView(indicator.viewType);
                    var view = indicator.series.View as XYDiagramSeriesViewBase;

                    axisY.VisualRange.MinValue = minValue;
                    axisY.VisualRange.MaxValue = maxValue;

                    view.AxisY = axisY;
                    view.Pane = pane;

                    view.Color = indicator.lineColor;
                    indicator.series.Visible = indicator.visibled;

                }
            }
            if (indicator_ == null) return;

            var values = MODEL_SubIndicator.getSubIndicatorData(_MODEL_CODE_INFO.SERIES_STOCK.ToList(), indicator_.indicatorType, indicator_.parameters);
            // Item2 holds one result per line, indexed the same way as indicator_.Indicators.
            if (values.Item2 == null) return;

            for (int i = 0; i < values.Item2.Count; i++)
            {
                // Only entries whose disabled flag is set are updated; all other entries are
                // skipped.
                if (!values.Item2[i].disabled) continue;

                var series = indicator_.Indicators[i].series;
                indicator_.Indicators[i].seriesName = values.Item2[i].name;
                if (model.GetType() == typeof(MODEL_SubIndicator.Indicator))
                    series.Tag = model;

                // The pane title is built from the processed line names, each followed by a space.
                if (model.GetType() == typeof(DevExpress.XtraCharts.XYDiagramPane))
                    paneName += values.Item2[i].name + " ";

                try
                {
                    Series positiveSeries = null;
                    Series negativeSeries = null;

                    if (indicator_.indicatorType == MODEL_SubIndicator.INDICATOR_TYPE.ICHIMOKU || indicator_.indicatorType == MODEL_SubIndicator.INDICATOR_TYPE.INFLUENCE_CHART)
                    {
                        var rangeAreaSeriesList = chartControl차트.Series.Where(x => x.Tag != null && x.Tag.Equals(indicator_.Indicators[0].series.Tag) && x.SeriesView.GetType() == typeof(RangeAreaSeriesView)).Select(x => x as Series).ToList();
                        if (rangeAreaSeriesList.Count > 1)
                        {
                            positiveSeries = rangeAreaSeriesList.Where(x => x.Name == "positive").FirstOrDefault();
                            negativeSeries = rangeAreaSeriesList.Where(x => x.Name == "negative").FirstOrDefault();
                        }
                        
                    }
                    chartControl차트.UpdateSeriesIndicatorData(series, values.Item2[i].values);
                    if (positiveSeries != null && negativeSeries != null)
                    {
                        if (indicator_.indicatorType == MODEL_SubIndicator.INDICATOR_TYPE.ICHIMOKU)
                            chartControl차트.UpdatePositiveNegativeSeriesData(positiveSeries, negativeSeries, values.Item2[3].values, values.Item2[4].values);                        
                        else
                            chartControl차트.UpdatePositiveNegativeSeriesData(negativeSeries, positiveSeries, values.Item2[3].values, values.Item2[4].values);

                        if (changeView)
                        {
                            if (indicator_.indicatorType == MODEL_SubIndicator.INDICATOR_TYPE.ICHIMOKU)
                            {
                                (positiveSeries.View as RangeAreaSeriesView).Color = (indicator_.Indicators[3].series.View as XYDiagramSeriesViewBase).Color;
                                (negativeSeries.View as RangeAreaSeriesView).Color = (indicator_.Indicators[4].series.View as XYDiagramSeriesViewBase).Color;
                            }
                            else
                            {
                                (positiveSeries.View as RangeAreaSeriesView).Color = (indicator_.Indicators[4].series.View as XYDiagramSeriesViewBase).Color;
                                (negativeSeries.View as RangeAreaSeriesView).Color = (indicator_.Indicators[3].series.View as XYDiagramSeriesViewBase).Color;
                            }
                        }
                    }

                    
                }
                catch (Exception ex)
                {
                    // A failure is logged and the loop moves on to the next line.
                    Console.WriteLine("updateIndicatorData - " + ex.ToString());
                }

            }

            // A line with a non-NaN upper threshold gets a "positive" fill above that threshold,
            // and a non-NaN lower threshold gives a "negative" fill below it. NaN turns a fill
            // off, and a missing colour becomes Color.Empty.
            foreach(MODEL_SubIndicator.Indicator.IndicatorData i in indicator_.Indicators)
            {
                if (!double.IsNaN(i.lineStyle.upperValue))
                {
                    var _series = new renrirel.Adapter.RangeSeriesAdapter().calculator(i.series.DataSource as ObservableCollection<MODEL_SubIndicatorValue>, i.lineStyle.upperValue, true);
                    CreateRangeAreaSeries(i.series, "positive", (i.lineStyle.upperColor != null ? i.lineStyle.upperColor.Value : Color.Empty), _series);
                }

                if (!double.IsNaN(i.lineStyle.lowerValue))
                {
                    var _series = new renrirel.Adapter.RangeSeriesAdapter().calculator(i.series.DataSource as ObservableCollection<MODEL_SubIndicatorValue>, i.lineStyle.lowerValue, false);
                    CreateRangeAreaSeries(i.series, "negative", (i.lineStyle.lowerColor != null ? i.lineStyle.lowerColor.Value : Color.Empty), _series);
                }
            }
            
            if (changeView)
            {
                foreach (MODEL_SubIndicator.Indicator.IndicatorData indicator in indicator_.Indicators)
                {
                    // Fills were created above for every line, so lines in Bar view have theirs
                    // removed here. This removal happens only when changeView is set.
                    if (indicator.viewType == ViewType.Line)
                    {
                        var originView = indicator.series.View as LineSeriesView;
                        originView.LineStyle.Thickness = indicator.lineStyle.thickness;
                        originView.LineStyle.DashStyle = indicator.lineStyle.dashType;
                    }
                    else if(indicator.viewType == ViewType.Bar)
                    {
                        // Fills are located by the same key that CreateRangeAreaSeries uses: the
                        // name plus a Tag equal to the base series.
                        var rangeAreaSeriesList = chartControl차트.Series.Where(x => (x.Name.Equals("positive") || x.Name.Equals("negative")) && x.Tag != null && x.Tag.Equals(indicator.series)).Select(x => x as Series).ToList();
                        foreach (var series in rangeAreaSeriesList)
                            chartControl차트.Series.Remove(series);
                    }
                }

                if (model.GetType() == typeof(DevExpress.XtraCharts.XYDiagramPane))
                {
                    var pane = model as DevExpress.XtraCharts.XYDiagramPane;

                    // A custom name becomes the title prefix, with the trimmed line names in
                    // parentheses. Otherwise the raw names are used, trailing space included.
                    if (!string.IsNullOrEmpty(indicator_.customIndicatorName))
                        pane.Title.Text = indicator_.customIndicatorName + " (" + paneName.Trim() + ")";
                    else
                        pane.Title.Text = paneName;

                    // The first series found on this pane supplies the Y axis that holds the
                    // constant lines.
                    var series = chartControl차트.Series.Where(x => (x.SeriesView as XYDiagramSeriesViewBase).Pane.Equals(pane)).Select(x => x.SeriesView as XYDiagramSeriesViewBase).FirstOrDefault();

                    if (series != null)
                    {
                        // Constant lines tagged with an indicator are removed before the current
                        // ones are added, so repeated calls do not pile them up. Lines with any
                        // other tag are kept.
                        var removeConstantLine = series.AxisY.ConstantLines.Where(x => (x as DevExpress.XtraCharts.ConstantLine).Tag != null && (x as DevExpress.XtraCharts.ConstantLine).Tag.GetType() == typeof(MODEL_SubIndicator.Indicator)).Select(x => x as DevExpress.XtraCharts.ConstantLine).ToList();
                        foreach (var item in removeConstantLine)
                            series.AxisY.ConstantLines.Remove(item);

                        // One fixed (non-draggable) line is drawn per configured value, all in the
                        // same style.
                        foreach (var value in indicator_.constaintLineStyle.lineValues)
                        {
                            DevExpress.XtraCharts.ConstantLine constantLine = new DevExpress.XtraCharts.ConstantLine();
                            constantLine.RuntimeMoving = false;
                            constantLine.Color = indicator_.constaintLineStyle.color;
                            constantLine.LineStyle.DashStyle = indicator_.constaintLineStyle.dashType;
                            constantLine.LineStyle.Thickness = indicator_.constaintLineStyle.thickness;
                            constantLine.AxisValue = value;
                            constantLine.Tag = indicator_;

                            series.AxisY.ConstantLines.Add(constantLine);
                        }
                    }
                }

                foreach (MODEL_SubIndicator.Indicator.IndicatorData indicator in indicator_.Indicators)
                {
                    foreach (Legend _series in chartControl차트.Legends)
                    {
                        // Every legend is searched, and each custom item tagged with the line's
                        // series takes the line's current name and colour.
                        var legendItem = _series.CustomItems.Where(x => (x as DevExpress.XtraCharts.CustomLegendItem).Tag.Equals(indicator.series)).Select(x => x as DevExpress.XtraCharts.CustomLegendItem).FirstOrDefault();
                        if (legendItem != null)
                        {
                            legendItem.Text = indicator.seriesName;
                            legendItem.TextColor = indicator.lineColor;
                        }

                    }
                }
                


                // A custom indicator is saved under its custom name, so the changed settings
                // persist.
                if (!string.IsNullOrEmpty(indicator_.customIndicatorName))
                    MODEL_SubIndicatorConfigure.putCustomIndicator(Connector_BP.ID, indicator_.customIndicatorName, indicator_.customIndicatorName, indicator_, _indicatorFileName);
            }
        }

        /// <summary>
        /// Finds the range-area series keyed by name and base series, or creates one if none
        /// exists. A new series is bound to an observable collection, given Value and SecondValue
        /// as its range bounds, and hidden from the legend and crosshair. On every call the fill is
        /// moved to the base series' pane and Y axis. A new series is then filled point by point,
        /// while an existing one has its data replaced.
        /// </summary>
        private void CreateRangeAreaSeries(Series baseSeries, string name, Color color, List<MODEL_SubIndicatorValue> datas)
        {
            var isNew = false;
            Series series = null;
            for (int i = 0; i < chartControl차트.Series.Count; i++)
            {
                var _series = chartControl차트.Series[i];
                // This lookup uses the same key that updateIndicatorData uses, so each base series
                // has at most one fill per name.
                if (_series.Name == name && _series.Tag.Equals(baseSeries))
                {
                    series = _series;
                    break;
                }   
            }

            if (series == null)
            {
                isNew = true;
                series = new Series(name, ViewType.RangeArea);

                series.DataSource = chartControl차트.GetObservableCollcetion(series, true);

                series.ArgumentDataMember = "Argument";
                series.ArgumentScaleType = DevExpress.XtraCharts.ScaleType.Qualitative;
                // The two value members give the lower and upper edges of each range point.
                series.ValueDataMembers.AddRange(new string[] { "Value", "SecondValue" });
                series.ValueScaleType = DevExpress.XtraCharts.ScaleType.Numerical; ;

                (series as DevExpress.XtraCharts.Series).Tag = baseSeries;
                (series as DevExpress.XtraCharts.Series).ShowInLegend = false;
                (series as DevExpress.XtraCharts.Series).CrosshairEnabled = DevExpress.Utils.DefaultBoolean.False;

            }

            var serviesView = baseSeries.View as XYDiagramSeriesViewBase;
            var rangeAreaView = series.View as RangeAreaSeriesView;

            // The colour, pane and axis are set on every call, so an existing fill follows its
            // base series after a view or pane change.
            rangeAreaView.Color = color;
            rangeAreaView.Pane = serviesView.Pane;
            rangeAreaView.AxisY = serviesView.AxisY;

            if (isNew)
            {
                // The series is added to the chart before its points are pushed.
                chartControl차트.AddSeries(series);

                for(int i = 0; i < datas.Count; i++)
                    chartControl차트.AddSeriesPoints(series, datas[i]);
            }
            else
                chartControl차트.UpdateRangeSeriesData(series, datas);
        }

        /// <summary>
        /// Applies the shared legend look: placed at the top left, laid out left to right,
        /// transparent, borderless, with an 8-point font in the control's font family.
        /// </summary>
        private void setLegendStyle(Legend legend)
        {
            legend.AlignmentHorizontal = LegendAlignmentHorizontal.Left;
            legend.AlignmentVertical = LegendAlignmentVertical.Top;
            legend.Direction = LegendDirection.LeftToRight;
            legend.Visibility = DevExpress.Utils.DefaultBoolean.True;
            legend.Padding.Top = 3;
            legend.Padding.Bottom = 3;
            legend.Font = new Font(this.Font.FontFamily, 8);
            legend.EnableAntialiasing = DevExpress.Utils.DefaultBoolean.True;
            legend.BackColor = Color.Transparent;

            legend.Border.Visibility = DevExpress.Utils.DefaultBoolean.False;
        }

        /// <summary>
        /// Adds a close icon to the pane's top-left corner that cannot be moved at run time. The
        /// annotation's Tag holds the pane it belongs to.
        /// </summary>
        private void AddPaneExitButton(DevExpress.XtraCharts.XYDiagramPane pane)
        {
            var annotation = pane.Annotations.AddImageAnnotation();

            annotation.Image.Image = DevExpress.Images.ImageResourceCache.Default.GetImage("images/actions/close_16x16.png");
            annotation.AnchorPoint = new DevExpress.XtraCharts.ChartAnchorPoint(0, 0);

            DevExpress.XtraCharts.FreePosition freePoisition = new DevExpress.XtraCharts.FreePosition();

            freePoisition.DockTarget = pane;
            freePoisition.DockCorner = DevExpress.XtraCharts.DockCorner.LeftTop;
            // The indents push the icon 16 pixels right and 10 pixels down from the docked corner.
            freePoisition.OuterIndents.Right = 16;
            freePoisition.OuterIndents.Top = 10;

            annotation.ShapePosition = freePoisition;
            annotation.ConnectorStyle = DevExpress.XtraCharts.AnnotationConnectorStyle.None;
            annotation.Border.Visibility = DevExpress.Utils.DefaultBoolean.False;
            annotation.Padding.All = 0;
            annotation.BackColor = Color.Transparent;
            annotation.RuntimeMoving = false;
            annotation.SizeMode = DevExpress.XtraCharts.ChartImageSizeMode.AutoSize;
            annotation.Tag = pane;
        }
    }

}
