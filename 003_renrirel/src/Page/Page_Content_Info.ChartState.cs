/*
 * Restores and captures the chart's layout: LoadChartInfo rebuilds sub-indicator panes, constant
 * lines, trend lines, text annotations and price info from a saved ChartState, and getChartInfo
 * walks the live chart to build a ChartInfo whose state feeds that loader. Model objects and chart
 * elements are linked both ways: the chart element's Tag holds the model and the model holds the
 * chart element. getChartInfo finds everything again by checking those Tag types. Constant lines
 * carry a pane index counted over diagram.Panes, or null when they sit on the main X or Y axis.
 * NextStep1 fills the sub-indicator tree list and shows an extra button for admins.
 */
using renrirel.Connect;
using renrirel.Libs;
using renrirel.Model;
using renrirel.Structs;
using DevExpress.XtraCharts;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace renrirel.Page
{
    public partial class Page_Content_Info : UserControl, 
        ICanReceive_YOAData
    {
        /// <summary>
        /// Rebuilds the chart from chartState. The full teardown and rebuild run only when
        /// isLoadChartToolbox is false and either bFirstReqAfterStartProgram is set or
        /// needLoadChartInfo is non-null. If isLoadChartToolbox is false and neither holds, the
        /// method returns early. If isLoadChartToolbox is true, the rebuild is skipped but the axis
        /// refresh and drawing restore below still run.
        /// </summary>
        private void LoadChartInfo(MODEL_SubIndicatorConfigure.ChartState chartState)
        {
            btnToolboxAllRemove_Click(null, null);

            // Several series can share one Indicator tag, so grouping by Tag yields each overlay
            // indicator once before updateIndicatorData is called on it with false.
            var indicatorGroups = chartControl차트.Series.Where(x => x.Tag != null && x.Tag.GetType() == typeof(renrirel.Model.MODEL_SubIndicator.Indicator)).GroupBy(x => x.Tag).ToList();
            for (int i = 0; i < indicatorGroups.Count; i++)
                updateIndicatorData(indicatorGroups[i].Key as MODEL_SubIndicator.Indicator, false);

            if (diagram != null)
            {
                // Gives every sub-indicator pane the same refresh, passing the pane object itself
                // instead of an indicator.
                for (int i = 0; i < diagram.Panes.Count; i++)
                    updateIndicatorData(diagram.Panes[i], false);
            }

            // A bull/bear indicator is kept on AxisX.Tag rather than on a series, so it is
            // re-added through addSubIndicatorPane with its stored bull and bear colors.
            if (diagram.AxisX.Tag != null && diagram.AxisX.Tag.GetType() == typeof(MODEL_SubIndicatorBullBear.Indicator))
            {
                var indicator = diagram.AxisX.Tag as MODEL_SubIndicatorBullBear.Indicator;
                addSubIndicatorPane(indicator.indicatorType, indicator.indicatorName,
                        indicator.parameters, indicator.bullColor, indicator.bearColor);
            }

            if (!isLoadChartToolbox)
            {
                // Clearing bFirstReqAfterStartProgram here means the start-up reset happens once;
                // later calls need a non-null needLoadChartInfo to reach it again.
                if (bFirstReqAfterStartProgram || needLoadChartInfo != null)
                {
                    bFirstReqAfterStartProgram = false;

                    // Removes every overlay indicator series, those tagged with a
                    // MODEL_SubIndicator.Indicator, before the panes are torn down.
                    var remodeIndicators = chartControl차트.Series.Where(x => x.Tag != null && x.Tag.GetType() == typeof(renrirel.Model.MODEL_SubIndicator.Indicator))
                                .Select(x => x as Series).ToList();
                    foreach (var indicator in remodeIndicators)
                        chartControl차트.Series.Remove(indicator);
                    foreach (var pane in diagram.Panes)
                    {
                        var removeSeries = new List<Series>();
                        foreach (Series series in chartControl차트.Series)
                        {
                            // Each series drawn in the current pane is collected, and the
                            // secondary Y axis its view uses is removed from the diagram along
                            // with it. The series themselves are removed after the loop rather
                            // than while the collection is being enumerated.
                            var view = series.View as XYDiagramSeriesViewBase;
                            if (view.Pane.Equals(pane))
                            {
                                diagram.SecondaryAxesY.Remove(view.AxisY);
                                removeSeries.Add(series);
                            }
                        }
                        foreach (var series in removeSeries)
                            chartControl차트.Series.Remove(series);
                    }
                    // With the pane series gone, the panes are cleared. The default pane gets back
                    // the X-axis scroll bar and a visible X axis, and the bull/bear tag, strips
                    // and all legend items are dropped.
                    diagram.Panes.Clear();
                    diagram.DefaultPane.ScrollBarOptions.XAxisScrollBarVisible = true;
                    diagram.AxisX.SetVisibilityInPane(true, diagram.DefaultPane);
                    diagram.AxisX.Tag = null;
                    diagram.AxisX.Strips.Clear();
                    chartControl차트.Legend.CustomItems.Clear();
                    foreach (Legend legend in chartControl차트.Legends)
                        legend.CustomItems.Clear();
                    chartControl차트.Legends.Clear();


                    // Layout is reset to a single row in pixel mode, 100 pixels high, with the
                    // default pane at row 0.
                    diagram.PaneLayout.RowDefinitions.Clear();
                    diagram.PaneLayout.RowDefinitions.Add(new LayoutDefinition() {SizeMode = PaneSizeMode.UseSizeInPixels, SizeInPixels = 100 });
                    diagram.DefaultPane.LayoutOptions.Row = 0;

                    // With no saved state the chart gets PMR and VOLUMES panes, and the return
                    // skips the axis refresh and drawing restore further down.
                    if (chartState == null)
                    {
                        addSubIndicatorPane(MODEL_SubIndicator.INDICATOR_TYPE.PMR, "", null);
                        addSubIndicatorPane(MODEL_SubIndicator.INDICATOR_TYPE.VOLUMES, "", null);
                        return;
                    }
                    else
                    {
                        // paneIndex advances only for indicators whose
                        // getSubIndicatorDefaultPaneType is false, so it counts separate panes in
                        // the order they are added. For example, saved entries A, B, C where only
                        // B and C return false give B index 0 and C index 1.
                        int paneIndex = 0;
                        foreach (var subIndicatorState in chartState.subIndicatorStatus)
                        {
                            addSubIndicatorPane(subIndicatorState.indicator.indicatorType,
                                                subIndicatorState.indicator.customIndicatorName, subIndicatorState.indicator);

                            if (MODEL_SubIndicator.getSubIndicatorDefaultPaneType(subIndicatorState.indicator.indicatorType) == false)
                            {
                                var constantLineStatuses = chartState.constantLines.Where(x => x.paneIndex.HasValue && x.paneIndex.Value == paneIndex).ToList();
                                // Saved lines for this pane go on the Y axis of the first series
                                // found in diagram.Panes[paneIndex]. If that pane has no series,
                                // its lines are not restored.
                                var customIndicatorSeries = chartControl차트.Series.Where(x => (x.SeriesView as XYDiagramSeriesViewBase).Pane == diagram.Panes[paneIndex]).FirstOrDefault();
                                if (customIndicatorSeries != null)
                                {
                                    foreach (var constantLineStatus in constantLineStatuses)
                                    {
                                        // Model and chart line are cross-linked so getChartInfo
                                        // can find the line again by its Tag. The title shows the
                                        // value rounded to two decimals, so 1234.5678 reads
                                        // 1234.57.
                                        ConstantLine constantLine = getNewChartConstantLine();
                                        constantLine.Color = constantLineStatus.constantLine.color;
                                        constantLine.AxisValue = constantLineStatus.constantLine.currentValue;
                                        constantLineStatus.constantLine.constantLine = constantLine;
                                        constantLine.Tag = constantLineStatus.constantLine;
                                        constantLine.Title.Text = Math.Round(Convert.ToDouble(constantLineStatus.constantLine.currentValue), 2).ToString();
                                        (customIndicatorSeries.SeriesView as XYDiagramSeriesViewBase).AxisY.ConstantLines.Add(constantLine);
                                    }
                                }
                                paneIndex++;
                            }

                        }
                    }

                    // The bull/bear indicator held in needLoadChartInfo is added after all the
                    // other panes.
                    if (needLoadChartInfo != null && needLoadChartInfo.state.bullbearIndicator != null)
                        addSubIndicatorPane(needLoadChartInfo.state.bullbearIndicator.indicatorType,
                            needLoadChartInfo.state.bullbearIndicator.indicatorName,
                            needLoadChartInfo.state.bullbearIndicator.parameters,
                            needLoadChartInfo.state.bullbearIndicator.bullColor,
                            needLoadChartInfo.state.bullbearIndicator.bearColor);
                }
                else
                    return;
            }

            // Refreshes the stock series' Y axis view and the custom Y-axis labels. This is
            // reached after a rebuild and also whenever isLoadChartToolbox is true.
            chartControl차트.AxisYViewChange(_MODEL_CODE_INFO.SERIES_STOCK, true);
            CustomAxisYLabelChangeEx();

            if (chartState != null)
            {
                // Lines without a pane index belong to the main axes. isAxisY picks AxisY, titled
                // with the value rounded to two decimals, or AxisX, titled with the value's plain
                // text.
                var constantLineStatuses = chartState.constantLines.Where(x => x.paneIndex.HasValue == false).ToList();
                foreach (var constantLineStatus in constantLineStatuses)
                {
                    ConstantLine constantLine = getNewChartConstantLine();
                    constantLine.Color = constantLineStatus.constantLine.color;
                    constantLine.AxisValue = constantLineStatus.constantLine.currentValue;
                    constantLineStatus.constantLine.constantLine = constantLine;
                    constantLine.Tag = constantLineStatus.constantLine;
                    if (constantLineStatus.constantLine.isAxisY)
                    {
                        constantLine.Title.Text = Math.Round(Convert.ToDouble(constantLineStatus.constantLine.currentValue), 2).ToString();
                        diagram.AxisY.ConstantLines.Add(constantLine);
                    }
                    else
                    {
                        constantLine.Title.Text = constantLineStatus.constantLine.currentValue.ToString();
                        diagram.AxisX.ConstantLines.Add(constantLine);
                    }
                }

                //create trendline
                foreach (var trendLine in chartState.trendLines)
                {
                    // Each trend line gets two text annotations of its own, added to the
                    // repository before refreshAnnotation runs on it.
                    trendLine.annotation = new TextAnnotation();
                    trendLine.annotation.ShapePosition = new RelativePosition();
                    trendLine.annotation2 = new TextAnnotation();
                    trendLine.annotation2.ShapePosition = new RelativePosition();
                    chartControl차트.AnnotationRepository.Add(trendLine.annotation);
                    chartControl차트.AnnotationRepository.Add(trendLine.annotation2);


                    // The line is a two-point qualitative series between the saved first and
                    // second points. It is tagged with the model so getChartInfo can collect it,
                    // and inserting at index 0 puts it first in the Series collection.
                    Series series = new Series("trendLine", ViewType.Line);
                    series.ArgumentScaleType = ScaleType.Qualitative;
                    series.Points.Add(new SeriesPoint(trendLine.first.argument, trendLine.first.value));
                    series.Points.Add(new SeriesPoint(trendLine.second.argument, trendLine.second.value));
                    series.Tag = trendLine;
                    series.View.Color = trendLine.color;
                    (series.View as LineSeriesView).LineStyle.DashStyle = trendLine.dashType;
                    (series.View as LineSeriesView).LineStyle.Thickness = trendLine.thickness;
                    chartControl차트.Series.Insert(0,series);
                    trendLine.series = series;

                    // drawExpandLine is given the series named "주가", so that series must already
                    // exist when drawings are restored.
                    trendLine.drawExpandLine(chartControl차트.Series["주가"]);

                    trendLine.refreshAnnotation();
                }

                //create textobject
                foreach (var textAnnotation in chartState.textAnnotations)
                {
                    var annotation = new TextAnnotation();
                    var anchorPosition = new PaneAnchorPoint();

                    // -1 stands for the default pane, which is what getChartInfo writes when the
                    // anchor pane is not in diagram.Panes. The index is read with .Value, so every
                    // saved text annotation must carry one.
                    if (textAnnotation.paneIndex.Value == -1)
                        anchorPosition.Pane = diagram.DefaultPane;
                    else
                        anchorPosition.Pane = diagram.Panes[textAnnotation.paneIndex.Value];

                    anchorPosition.AxisXCoordinate.AxisValue = textAnnotation.axisValueX;
                    // Only an annotation in the default pane gets its saved Y value; in other
                    // panes only the X coordinate is set.
                    if (anchorPosition.Pane == diagram.DefaultPane)
                        anchorPosition.AxisYCoordinate.AxisValue = textAnnotation.axisValueY;
                    annotation.AnchorPoint = anchorPosition;
                    annotation.ShapePosition = new RelativePosition(textAnnotation.angle, textAnnotation.connectorLength);
                    // Annotations can be dragged but not edited in place. When isBackColor is
                    // false, the back color is Color.Empty.
                    annotation.LabelMode = false;
                    annotation.RuntimeEditing = false;
                    annotation.RuntimeMoving = true;
                    annotation.ConnectorStyle = AnnotationConnectorStyle.Line;
                    annotation.Font = textAnnotation.annotation.font;
                    annotation.BackColor = (textAnnotation.annotation.isBackColor) ? textAnnotation.annotation.backColor : Color.Empty;
                    annotation.TextColor = textAnnotation.annotation.foreColor;
                    annotation.Text = textAnnotation.annotation.text;
                    // Cross-linking model and annotation lets getChartInfo recognize this
                    // annotation by its Tag type.
                    textAnnotation.annotation.annotation = annotation;
                    annotation.Tag = textAnnotation.annotation;
                    chartControl차트.AnnotationRepository.Add(annotation);
                }

                // priceInfos may be null in a saved state, so it is checked before each entry is
                // rebound to the chart control.
                if (chartState.priceInfos != null)
                {
                    foreach (var priceInfo in chartState.priceInfos)
                        priceInfo.setChartControl(chartControl차트);
                }

            }
        }

        /// <summary>
        /// Builds a new ChartInfo from the live chart: stock code, chart type and tick, the visible
        /// X range, default pane size, indicators, constant lines, trend lines and annotations.
        /// Everything except the first items is read back through the Tag links on chart elements.
        /// </summary>
        private MODEL_SubIndicatorConfigure.ChartInfo getChartInfo()
        {
            var chartInfo = new MODEL_SubIndicatorConfigure.ChartInfo();
            chartInfo.stockCode = _MODEL_CODE_INFO.CODE;
            chartInfo.chartType = _MODEL_CODE_INFO.SELECT_CHART_TYPE;
            chartInfo.chartTick = _MODEL_CODE_INFO.SELECT_CHART_TICK;
            chartInfo.state.minValueX = diagram.AxisX.VisualRange.MinValue;
            chartInfo.state.maxValueX = diagram.AxisX.VisualRange.MaxValue;

            // Row 0 is taken as the default pane's row. Its size is stored as a weight in weight
            // mode, otherwise as a pixel count.
            chartInfo.state.defaultPaneSizeMode = diagram.PaneLayout.RowDefinitions[0].SizeMode;
            if (diagram.PaneLayout.RowDefinitions[0].SizeMode == PaneSizeMode.UseWeight)
                chartInfo.state.defaultPaneSize = diagram.PaneLayout.RowDefinitions[0].Weight;
            else
                chartInfo.state.defaultPaneSize = diagram.PaneLayout.RowDefinitions[0].SizeInPixels;

            // Overlay indicators are grouped so a shared tag counts once, then reversed. They are
            // saved in the opposite order to the Series collection, each with pixel mode and row
            // 0's pixel height.
            var indicatorGroups = chartControl차트.Series.Where(x => x.Tag != null && x.Tag.GetType() == typeof(renrirel.Model.MODEL_SubIndicator.Indicator)).GroupBy(x => x.Tag).ToList();
            indicatorGroups.Reverse();

            var constantLineStatuses = new List<MODEL_SubIndicatorConfigure.ConstaintLineStatus>();
            foreach (var indicatorGroup in indicatorGroups)
            {
                chartInfo.state.subIndicatorStatus.Add(new MODEL_SubIndicatorConfigure.SubIndicatorStatus()
                {
                    paneSizeMode = PaneSizeMode.UseSizeInPixels,
                    paneSize = diagram.PaneLayout.RowDefinitions[0].SizeInPixels,
                    indicator = indicatorGroup.Key as MODEL_SubIndicator.Indicator
                });
            }

            // The bull/bear indicator is read from AxisX.Tag, where LoadChartInfo also looks for
            // it.
            if (diagram.AxisX.Tag != null && diagram.AxisX.Tag.GetType() == typeof(MODEL_SubIndicatorBullBear.Indicator))
                chartInfo.state.bullbearIndicator = diagram.AxisX.Tag as MODEL_SubIndicatorBullBear.Indicator;

            // Main Y-axis lines tagged with a MODEL_ConstantLine are saved with a null pane index.
            // The loader puts those back on AxisY or AxisX according to isAxisY.
            foreach (ConstantLine constantLine in diagram.AxisY.ConstantLines)
            {
                if (constantLine.Tag != null && constantLine.Tag.GetType() == typeof(MODEL_ConstantLine))
                {
                    constantLineStatuses.Add(new MODEL_SubIndicatorConfigure.ConstaintLineStatus()
                    {
                        paneIndex = null,
                        constantLine = constantLine.Tag as MODEL_ConstantLine
                    });
                }
            }


            //서브 지표들
            for (int paneIndex = 0; paneIndex < diagram.Panes.Count; paneIndex++)
            {
                // Pane entries follow the overlay entries and keep diagram.Panes order. Each
                // pane's size comes from the row definition named by its LayoutOptions.Row: the
                // weight in weight mode, pixels otherwise.
                var pane = diagram.Panes[paneIndex];

                var rowLayoutDef = diagram.PaneLayout.RowDefinitions[pane.LayoutOptions.Row];

                chartInfo.state.subIndicatorStatus.Add(new MODEL_SubIndicatorConfigure.SubIndicatorStatus()
                {
                    paneSizeMode = rowLayoutDef.SizeMode,
                    paneSize = (rowLayoutDef.SizeMode == PaneSizeMode.UseWeight) ? rowLayoutDef.Weight : rowLayoutDef.SizeInPixels,
                    indicator = pane.Tag as MODEL_SubIndicator.Indicator
                });

                // Only the first series in the pane whose Y axis has any constant lines is used,
                // and all of its lines are saved under this pane index. The Tag is cast with as
                // and no type check, so a line tagged with another type is saved with a null
                // model.
                var findSeries = chartControl차트.Series.Where(x => (x.SeriesView as XYDiagramSeriesViewBase).Pane.Equals(pane)
                    && (x.SeriesView as XYDiagramSeriesViewBase).AxisY.ConstantLines.Count > 0).Select(x => (x.SeriesView as XYDiagramSeriesViewBase).AxisY.ConstantLines).FirstOrDefault();
                if (findSeries != null)
                {
                    foreach (ConstantLine constantLine in findSeries)
                    {
                        constantLineStatuses.Add(new MODEL_SubIndicatorConfigure.ConstaintLineStatus()
                        {
                            paneIndex = paneIndex,
                            constantLine = constantLine.Tag as MODEL_ConstantLine
                        });
                    }
                }
            }

            // Main X-axis lines are saved after the pane lines, also with a null pane index.
            foreach (ConstantLine constantLine in diagram.AxisX.ConstantLines)
            {
                if (constantLine.Tag != null && constantLine.Tag.GetType() == typeof(MODEL_ConstantLine))
                {
                    constantLineStatuses.Add(new MODEL_SubIndicatorConfigure.ConstaintLineStatus()
                    {
                        paneIndex = null,
                        constantLine = constantLine.Tag as MODEL_ConstantLine
                    });
                }
            }

            chartInfo.state.constantLines = constantLineStatuses;

            // Trend lines are the Tag models of series tagged with MODEL_TrendLine, the same link
            // LoadChartInfo sets when it creates them.
            chartInfo.state.trendLines = chartControl차트.Series.Where(x => x.Tag != null && x.Tag.GetType() == typeof(MODEL_TrendLine))
                .Select(x => x.Tag as MODEL_TrendLine).ToList();

            foreach (Annotation annotation in chartControl차트.AnnotationRepository)
            {
                if(annotation.Tag != null)
                {
                    if (annotation.Tag.GetType() == typeof(MODEL_TextAnnotation))
                    {
                        var anchorPosition = annotation.AnchorPoint as PaneAnchorPoint;
                        var shapePosition = annotation.ShapePosition as RelativePosition;

                        // An anchor pane that is not in diagram.Panes, which is the default pane,
                        // is saved as -1.
                        int paneIndex = -1;
                        for (int i = 0; i < diagram.Panes.Count; i++)
                        {
                            if (diagram.Panes[i].Equals(anchorPosition.Pane))
                            {
                                paneIndex = i;
                                break;
                            }
                        }

                        // The X anchor value is saved as text, and a null Y anchor value is saved
                        // as 0.
                        chartInfo.state.textAnnotations.Add(new MODEL_SubIndicatorConfigure.TextAnnotationStatus()
                        {
                            paneIndex = paneIndex,
                            axisValueX = anchorPosition.AxisXCoordinate.AxisValue.ToString(),
                            axisValueY = anchorPosition.AxisYCoordinate.AxisValue == null ? 0 : (double)anchorPosition.AxisYCoordinate.AxisValue,
                            angle = shapePosition.Angle,
                            connectorLength = shapePosition.ConnectorLength,
                            annotation = annotation.Tag as MODEL_TextAnnotation
                        });

                    }
                    else if (annotation.Tag.GetType() == typeof(MODEL_PriceInfo))
                        chartInfo.state.priceInfos.Add(annotation.Tag as MODEL_PriceInfo);
                }
            }

            return chartInfo;
        }

        /// <summary>
        /// Binds the sub-indicator tree list, then shows simpleButtonPick only when
        /// Connector_BP.IsAdmin is true; for other users the button's visibility is left as it was.
        /// </summary>
        public void NextStep1()
        {
            bindingSubIndicatorTreeList();

            if (Connector_BP.IsAdmin)
            {
                simpleButtonPick.Visible = true;
            }
        }
    }
}
