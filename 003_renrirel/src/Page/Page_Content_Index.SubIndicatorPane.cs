/*
 * Builds one sub-indicator on the stock chart from the loaded price series. It resolves the
 * indicator's configuration and parameters and asks MODEL_SubIndicator for the computed lines. It
 * then either overlays those lines on the main price pane or adds a new pane below the existing
 * ones with its own secondary Y axis. Each drawn line becomes a Series fed through
 * chartControl차트's observable collections, with optional upper and lower threshold fills, a legend
 * entry and a linked IndicatorData record. ICHIMOKU and INFLUENCE_CHART overlays also get a
 * two-colour cloud between two of their lines, and the resulting Indicator model is stored in Tag
 * properties so a series or pane leads back to its settings.
 */
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraCharts;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using renrirel.Adapter;
using renrirel.Connect;
using renrirel.Libs;
using renrirel.Model;
using renrirel.Module;
using renrirel.Structs;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using WinFormAnimation;

namespace renrirel.Page
{
    public partial class Page_Content_Index : UserControl, ICanReceive_YOAData
    {
        /// <summary>
        /// Adds the indicator of the given type. A non-empty name loads a saved custom indicator
        /// instead of the default one. When _p_indicator is given, it supplies the parameters and
        /// the per-line records to reuse. Returns before touching the chart when no line data comes
        /// back or the stock series is empty.
        /// </summary>
        private void addSubIndicatorPane(MODEL_SubIndicator.INDICATOR_TYPE indicatorType, String name = "", MODEL_SubIndicator.Indicator _p_indicator = null)
        {
            MODEL_SubIndicator.Indicator indicator = null;
            // An empty or null name selects the stored default for this type; otherwise the custom
            // indicator with that name is loaded. Both lookups are keyed by Connector_BP.ID and
            // _indicatorFileName, and either may yield null, which the later steps allow for.
            if (String.IsNullOrEmpty(name))
                indicator = (MODEL_SubIndicator.Indicator)MODEL_SubIndicatorConfigure.getDefaultIndicator(Connector_BP.ID, indicatorType, _indicatorFileName);
            else
                indicator = (MODEL_SubIndicator.Indicator)MODEL_SubIndicatorConfigure.getCustomIndicator(Connector_BP.ID, name, _indicatorFileName);

            // Parameter priority is the passed-in indicator's parameters, then the loaded
            // configuration's, then the type's defaults. For example, with _p_indicator null and
            // no saved configuration, getDefaultParameters(indicatorType) is used.
            Dictionary<String, Object> parameters = _p_indicator == null ? indicator != null ? indicator.parameters : MODEL_SubIndicator.getDefaultParameters(indicatorType) : _p_indicator.parameters;

            // The result is a pair. Item1 chooses between overlaying on the main pane (true) and a
            // separate pane (false), and Item2 holds one entry per computed line. ToList hands
            // over a new list built from the stock series.
            var data = MODEL_SubIndicator.getSubIndicatorData(_MODEL_CODE_INFO.SERIES_STOCK.ToList(), indicatorType, parameters);

            if (data.Item2 == null)
                return;

            // X-axis arguments come from the stock series, one per candle, and indicator values
            // are paired with them by index.
            String[] arguments = _MODEL_CODE_INFO.SERIES_STOCK.Select(x => x.argument).ToArray();

            if (arguments == null || arguments.Length == 0)
                return;

            // Counts the lines actually drawn and doubles as the index into the loaded
            // configuration's Indicators, so skipped entries don't advance it.
            Int32 adjust = 0;

            if (data.Item1)
            {
                // Lines overlaid on the price pane share one legend docked to the default pane,
                // which is created and styled only if none is docked there yet.
                var legendDiagram = chartControl차트.Legends.Where(x => x.DockTarget == ((XYDiagram2D)diagram).DefaultPane).FirstOrDefault();

                if (legendDiagram == null)
                {
                    legendDiagram = new Legend();
                    legendDiagram.DockTarget = ((XYDiagram2D)diagram).DefaultPane;
                    setLegendStyle(legendDiagram);
                    chartControl차트.Legends.Add(legendDiagram);
                }

                List<MODEL_SubIndicator.Indicator.IndicatorData> indicatorDatas = new List<MODEL_SubIndicator.Indicator.IndicatorData>();

                foreach (var _data in data.Item2)
                {
                    // Entries whose disabled flag is false are skipped; only entries with it set
                    // to true are drawn.
                    if (_data.disabled == false)
                        continue;

                    Series series = new Series();
                    series.ChangeView(_data.viewType);
                    series.ArgumentScaleType = ScaleType.Qualitative;
                    series.CrosshairEnabled = DefaultBoolean.False;
               
                    // Line views are thinned to one pixel. The cast holds because ChangeView has
                    // already switched the series to a Line view.
                    if (_data.viewType == ViewType.Line)
                    {
                        LineSeriesView lineSeriesView = (LineSeriesView)series.View;
                        lineSeriesView.LineStyle.Thickness = 1;
                    }

                    // Points go through an observable collection that chartControl차트 keeps for
                    // this series, bound by the Argument and Value members of
                    // MODEL_SubIndicatorValue.
                    series.DataSource = chartControl차트.GetObservableCollcetion(series);
                    series.ArgumentDataMember = "Argument";
                    series.ArgumentScaleType = ScaleType.Qualitative;
                    series.ValueDataMembers.AddRange(new string[] { "Value" });
                    series.ValueScaleType = ScaleType.Numerical;

                    // The first arguments.Length values are paired with the candles by index, so
                    // values must hold at least that many entries.
                    for (int i = 0; i < arguments.Length; i++)
                    {
                        chartControl차트.AddSeriesPoints(series, new MODEL_SubIndicatorValue()
                        {
                            Argument = arguments[i],
                            Value = _data.values[i]
                        });
                    }

                    // Values beyond the last candle get synthetic arguments: starting from the
                    // last candle's datetime, getNextArgument is applied once per extra value and
                    // the result is formatted with the X-axis format. With 100 candles and 126
                    // values, 26 future arguments are generated. If the last candle has no
                    // datetime, the extra values are not plotted.
                    if (arguments.Length < _data.values.Count)
                    {
                        DateTime? dateTime = _MODEL_CODE_INFO.SERIES_STOCK.LastOrDefault()?.datetime;

                        if (dateTime != null)
                        {
                            for (int i = arguments.Length; i < _data.values.Count; i++)
                            {
                                dateTime = getNextArgument(dateTime.Value);

                                chartControl차트.AddSeriesPoints(series, new MODEL_SubIndicatorValue()
                                {
                                    Argument = dateTime.Value.ToString(_AxisLabelXFormatter._formatX),
                                    Value = _data.values[i]
                                });
                            }
                        }
                    }

                    ((SeriesBase)series).Legend = legendDiagram;
                    var seriesViewBase = series.View as XYDiagramSeriesViewBase;
                    // The overlay line is bound to the main pane and the primary Y axis, so it
                    // shares the price scale.
                    seriesViewBase.Pane = (XYDiagramPaneBase)((XYDiagram2D)diagram).DefaultPane;
                    seriesViewBase.AxisY = diagram.AxisY;

                    // Inserting at index 0 puts the new series ahead of every series already in
                    // the collection.
                    chartControl차트.Series.Insert(0, series);

                    series.View.Color = _data.lineColor;

                    // The per-line record is resolved in this order: the entry in _p_indicator
                    // with the same seriesName, then the loaded configuration's entry at position
                    // adjust, then a new record built from the computed data. Reused records are
                    // updated in place with the new series and values.
                    MODEL_SubIndicator.Indicator.IndicatorData data1 = null;

                    if (_p_indicator != null)
                        data1 = _p_indicator.Indicators.Where(x => x.seriesName == _data.name).FirstOrDefault();

                    if (data1 != null)
                    {
                        data1.series = series;
                        data1.values = _data.values;
                    }
                    else
                    {
                        if (indicator != null)
                        {
                            indicator.Indicators[adjust].series = series;
                            indicator.Indicators[adjust].values = _data.values;

                            data1 = indicator.Indicators[adjust];
                        }
                        else
                        {
                            data1 = new MODEL_SubIndicator.Indicator.IndicatorData()
                            {
                                visibled = _data.visibled,
                                seriesName = _data.name,
                                series = series,
                                values = _data.values,
                                viewType = _data.viewType,
                                lineColor = series.View.Color,
                                lineStyle = _data.lineStyle,
                                barStyle = _data.barStyle
                            };
                        }
                    }

                    // A numeric upperValue (not NaN) adds a filled range named positive, computed
                    // by RangeSeriesAdapter from this series' points against that level. Without
                    // an upperColor the fill gets Color.Empty.
                    if (!Double.IsNaN(data1.lineStyle.upperValue))
                    {
                        var value_Positive = new RangeSeriesAdapter().calculator(series.DataSource as ObservableCollection<MODEL_SubIndicatorValue>, data1.lineStyle.upperValue, true);

                        CreateRangeAreaSeries(data1.series, "positive", data1.lineStyle.upperColor.HasValue == true ? data1.lineStyle.upperColor.Value : System.Drawing.Color.Empty, value_Positive);
                    }

                    // The lower level works the same way and produces a range named negative.
                    if (!Double.IsNaN(data1.lineStyle.lowerValue))
                    {
                        var value_Negitive = new RangeSeriesAdapter().calculator(series.DataSource as ObservableCollection<MODEL_SubIndicatorValue>, data1.lineStyle.lowerValue, false);

                        CreateRangeAreaSeries(data1.series, "negative", data1.lineStyle.lowerColor.HasValue == true ? data1.lineStyle.lowerColor.Value : System.Drawing.Color.Empty, value_Negitive);
                    }

                    indicatorDatas.Add(data1);

                    // Hidden lines are still built, recorded and added to the chart; only visible
                    // ones get a legend item.
                    series.Visible = _data.visibled;

                    if (_data.visibled == true)
                    {
                        // The legend item carries the series in its Tag and shows the name in the
                        // line colour, with the marker hidden.
                        CustomLegendItem customLegendItem = new CustomLegendItem(_data.name, _data.name);
                        customLegendItem.Tag = series;
                        customLegendItem.TextColor = series.View.Color;
                        customLegendItem.MarkerColor = series.View.Color;
                        customLegendItem.MarkerSize = new Size(1, 1);
                        customLegendItem.MarkerVisible = false;
                        legendDiagram.CustomItems.Add(customLegendItem);
                    }

                    adjust++;
                }

                // Both stay null unless the cloud branch below runs, which the Tag assignments at
                // the end check for.
                Series positive = null;
                Series negative = null;


                // ICHIMOKU and INFLUENCE_CHART get a cloud: two RangeArea series drawn between two
                // chosen lines. One holds the spans where the first line is above the second, and
                // the other holds the remaining spans.
                if (indicatorType == MODEL_SubIndicator.INDICATOR_TYPE.ICHIMOKU || indicatorType == MODEL_SubIndicator.INDICATOR_TYPE.INFLUENCE_CHART)
                {
                    positive = new Series("positive", ViewType.RangeArea);
                    negative = new Series("negative", ViewType.RangeArea);

                    positive.DataSource = chartControl차트.GetObservableCollcetion(positive);
                    positive.ArgumentDataMember = "Argument";
                    positive.ArgumentScaleType = ScaleType.Qualitative;
                    positive.ValueDataMembers.AddRange(new string[] { "Value", "SecondValue" });
                    positive.ValueScaleType = ScaleType.Numerical;

                    negative.DataSource = chartControl차트.GetObservableCollcetion(negative);
                    negative.ArgumentDataMember = "Argument";
                    negative.ArgumentScaleType = ScaleType.Qualitative;
                    negative.ValueDataMembers.AddRange(new string[] { "Value", "SecondValue" });
                    negative.ValueScaleType = ScaleType.Numerical;

                    List<Series> seriesForRangeAreaSeriesView = new List<Series>();

                    List<ObservableCollection<MODEL_SubIndicatorValue>> values = new List<ObservableCollection<MODEL_SubIndicatorValue>>();

                    if (indicatorType == MODEL_SubIndicator.INDICATOR_TYPE.ICHIMOKU)
                    {
                        // For ICHIMOKU, the boundaries are the lines with more values than
                        // candles, i.e. the forward-projected ones, taken in the order they were
                        // drawn.
                        seriesForRangeAreaSeriesView = indicatorDatas.Where(x => x.values.Count > arguments.Length).Select(x => x.series).ToList();
                        values = indicatorDatas.Where(x => x.values.Count > arguments.Length).Select(x => chartControl차트.GetObservableCollcetion(x.series)).ToList();
                    }
                    else if (indicatorType == MODEL_SubIndicator.INDICATOR_TYPE.INFLUENCE_CHART)
                    {
                        // For INFLUENCE_CHART, the boundaries are the fifth and fourth drawn
                        // lines. Both lists put the fifth line first and the fourth second, so
                        // colours and values stay paired, and at least five drawn lines are
                        // needed.
                        seriesForRangeAreaSeriesView.Insert(0, indicatorDatas[3].series);
                        seriesForRangeAreaSeriesView.Insert(0, indicatorDatas[4].series);

                        values.Add(chartControl차트.GetObservableCollcetion(indicatorDatas[4].series));
                        values.Add(chartControl차트.GetObservableCollcetion(indicatorDatas[3].series));
                    }

                    // The cloud is filled only when two boundary collections exist and have equal
                    // length. Each point goes to exactly one range series, and the other gets a
                    // NaN pair at the same argument so both stay aligned. For example, 10 and 8
                    // put (10, 8) into positive, while 8 and 10, equal values or any NaN put the
                    // pair into negative, since the comparison is then false.
                    if (values.Count >= 2 && values[0].Count == values[1].Count)
                    {
                        for (int i = 0; i < values[0].Count; i++)
                        {
                            String arg = values[0][i].Argument;
                            Boolean same = values[0][i].Value > values[1][i].Value;

                            if (same == true)
                            {
                                chartControl차트.AddSeriesPoints(positive, new MODEL_SubIndicatorValue()
                                {
                                    Argument = arg,
                                    Value = values[0][i].Value,
                                    SecondValue = values[1][i].Value,
                                });

                                chartControl차트.AddSeriesPoints(negative, new MODEL_SubIndicatorValue()
                                {
                                    Argument = arg,
                                    Value = Double.NaN,
                                    SecondValue = Double.NaN
                                });
                            }
                            else
                            {
                                chartControl차트.AddSeriesPoints(negative, new MODEL_SubIndicatorValue()
                                {
                                    Argument = arg,
                                    Value = values[0][i].Value,
                                    SecondValue = values[1][i].Value
                                });

                                chartControl차트.AddSeriesPoints(positive, new MODEL_SubIndicatorValue()
                                {
                                    Argument = arg,
                                    Value = Double.NaN,
                                    SecondValue = Double.NaN
                                });
                            }
                        }
                    }

                    // Both cloud series go ahead of all others, with negative ending at index 0
                    // and positive at index 1. Each takes the colour of its boundary line, with a
                    // solid fill at transparency 95.
                    chartControl차트.Series.Insert(0, positive);
                    chartControl차트.Series.Insert(0, negative);

                    ((RangeAreaSeriesView)positive.View).Color = ((XYDiagramSeriesViewBase)seriesForRangeAreaSeriesView[0].View).Color;
                    ((RangeAreaSeriesView)positive.View).FillStyle.FillMode = FillMode.Solid;
                    ((RangeAreaSeriesView)positive.View).Transparency = 95;

                    ((RangeAreaSeriesView)negative.View).Color = ((XYDiagramSeriesViewBase)seriesForRangeAreaSeriesView[1].View).Color;
                    ((RangeAreaSeriesView)negative.View).FillStyle.FillMode = FillMode.Solid;
                    ((RangeAreaSeriesView)negative.View).Transparency = 95;
                }

                // One Indicator model describes the whole overlay. Every line series and both
                // cloud series carry it in Tag. Its constraint line style comes from the loaded
                // configuration or a new default.
                MODEL_SubIndicator.Indicator indicatorConfigureModel = new MODEL_SubIndicator.Indicator()
                {
                    customIndicatorName = name,
                    indicatorType = indicatorType,
                    Indicators = indicatorDatas,
                    parameters = parameters,
                    constaintLineStyle = indicator != null ? indicator.constaintLineStyle : new MODEL_SubIndicator.ConstaintLineStyle()
                };

                foreach (var _indicatorDatas in indicatorDatas)
                    _indicatorDatas.series.Tag = indicatorConfigureModel;

                if (positive != null)
                    positive.Tag = indicatorConfigureModel;

                if (negative != null)
                    negative.Tag = indicatorConfigureModel;
            }
            else
            {
                ((XYDiagram2D)diagram).DefaultPane.ScrollBarOptions.XAxisScrollBarVisible = false;
                // A separate pane takes the bottom row. The X-axis scroll bar and X-axis labels
                // are turned off in the default pane and in every existing pane, so only the
                // newest pane shows them.
                diagram.AxisX.SetVisibilityInPane(false, ((XYDiagram2D)diagram).DefaultPane);

                foreach (XYDiagramPane xYDiagramPane in ((XYDiagram2D)diagram).Panes)
                {
                    xYDiagramPane.ScrollBarOptions.XAxisScrollBarVisible = false;
                    diagram.AxisX.SetVisibilityInPane(false, xYDiagramPane);
                }

                XYDiagramPane pane = new XYDiagramPane();

                // The row index is read after addRowDefinition, so the pane takes the last row
                // defined at that point; with three rows then, it sits in row 2.
                addRowDefinition();

                ((XYDiagramPaneBase)pane).LayoutOptions.Column = 0;
                ((XYDiagramPaneBase)pane).LayoutOptions.Row = ((XYDiagram2D)diagram).PaneLayout.RowDefinitions.Count - 1;
                ((XYDiagramPaneBase)pane).ScrollBarOptions.XAxisScrollBarVisible = true;
                ((XYDiagramPaneBase)pane).ScrollBarOptions.YAxisScrollBarVisible = false;
                ((XYDiagramPaneBase)pane).ScrollBarOptions.BackColor = Color.White;
                ((XYDiagramPaneBase)pane).ScrollBarOptions.BarColor = Color.LightCoral;
                // The X axis is shown only in this pane, which also gets its own horizontal scroll
                // bar.
                diagram.AxisX.SetVisibilityInPane(true, pane);

                ((XYDiagram2D)diagram).Panes.Add(pane);

                String customSeriesName = String.Empty;
                // One secondary Y axis per pane is created with the first drawn line and shared by
                // the rest. If no line is drawn, no axis is added.
                SecondaryAxisY customYAxis = null;
                List<MODEL_SubIndicator.Indicator.IndicatorData> indicatorDatas = new List<MODEL_SubIndicator.Indicator.IndicatorData>();

                // Each separate pane gets its own legend docked to it, plus the exit button added
                // by AddPaneExitButton.
                Legend legendDiagram = new Legend();
                legendDiagram.DockTarget = pane;
                setLegendStyle(legendDiagram);

                chartControl차트.Legends.Add(legendDiagram);

                AddPaneExitButton(pane);

                foreach (var _data in data.Item2)
                {
                    if (_data.disabled == false)
                        continue;

                    Series series = new Series();
                    series.ChangeView(_data.viewType);
                    series.ArgumentScaleType = ScaleType.Qualitative;
                    series.CrosshairEnabled = DefaultBoolean.False;
                    
                    if (_data.viewType == ViewType.Line)
                    {
                        LineSeriesView lineSeriesView = (LineSeriesView)series.View;
                        lineSeriesView.LineStyle.Thickness = 1;
                    }

                    series.DataSource = chartControl차트.GetObservableCollcetion(series);
                    series.ArgumentDataMember = "Argument";
                    series.ArgumentScaleType = ScaleType.Qualitative;
                    series.ValueDataMembers.AddRange(new string[] { "Value" });
                    series.ValueScaleType = ScaleType.Numerical;

                    // Unlike the overlay branch, series here are named, and values beyond the
                    // candle count are not plotted.
                    series.Name = _data.name;

                    for (int i = 0; i < arguments.Length; i++)
                    {
                        chartControl차트.AddSeriesPoints(series, new MODEL_SubIndicatorValue()
                        {
                            Argument = arguments[i],
                            Value = _data.values[i]
                        });
                    }

                    ((SeriesBase)series).Legend = legendDiagram;

                    series.View.Color = _data.lineColor;

                    if (customYAxis == null)
                    {
                        // The axis sits on the far side, with grid lines and with labels outside
                        // the data area.
                        customYAxis = new SecondaryAxisY();
                        customYAxis.Alignment = AxisAlignment.Far;
                        customYAxis.GridLines.Visible = true;
                        customYAxis.LabelVisibilityMode = AxisLabelVisibilityMode.OutsideData;

                        diagram.SecondaryAxesY.Add(customYAxis);
                    }

                    var seriesViewBase = series.View as XYDiagramSeriesViewBase;
                    seriesViewBase.Pane = pane;
                    seriesViewBase.AxisY = customYAxis;

                    chartControl차트.Series.Insert(0, series);

                    // Axis format type 0 uses whole-number labels (N0) on the axis and crosshair;
                    // any other type uses two decimals (F2).
                    int axisType = MODEL_SubIndicator.getAxisFormatType(indicatorType);

                    if (axisType == 0)
                    {
                        ((AxisLabel)seriesViewBase.AxisY.Label).Formatter = _AxisLabelYFormatter_N0;
                        seriesViewBase.AxisY.CrosshairAxisLabelOptions.Pattern = "{V:N0}";
                    }
                    else
                    {
                        ((AxisLabel)seriesViewBase.AxisY.Label).Formatter = _AxisLabelYFormatter_F2;
                        seriesViewBase.AxisY.CrosshairAxisLabelOptions.Pattern = "{V:F2}";
                    }

                    ((AxisLabel)seriesViewBase.AxisX.Label).Formatter = _AxisLabelXFormatter;

                    MODEL_SubIndicator.Indicator.IndicatorData data1 = null;

                    if (_p_indicator != null)
                        data1 = _p_indicator.Indicators.Where(x => x.seriesName == _data.name).FirstOrDefault();

                    if (data1 != null)
                    {
                        data1.series = series;
                        data1.values = _data.values;
                    }
                    else
                    {
                        if (indicator != null)
                        {
                            indicator.Indicators[adjust].series = series;
                            indicator.Indicators[adjust].values = _data.values;

                            data1 = indicator.Indicators[adjust];
                        }
                        else
                        {
                            data1 = new MODEL_SubIndicator.Indicator.IndicatorData()
                            {
                                visibled = _data.visibled,
                                seriesName = _data.name,
                                series = series,
                                values = _data.values,
                                viewType = _data.viewType,
                                lineColor = series.View.Color,
                                lineStyle = _data.lineStyle,
                                barStyle = _data.barStyle
                            };
                        }
                    }

                    // Threshold fills work as in the overlay branch; data1.series is the series
                    // just created, whichever record was chosen.
                    if (!Double.IsNaN(data1.lineStyle.upperValue))
                    {
                        var value_Positive = new RangeSeriesAdapter().calculator(data1.series.DataSource as ObservableCollection<MODEL_SubIndicatorValue>, data1.lineStyle.upperValue, true);

                        CreateRangeAreaSeries(data1.series, "positive", data1.lineStyle.upperColor.HasValue == true ? data1.lineStyle.upperColor.Value : System.Drawing.Color.Empty, value_Positive);
                    }

                    if (!Double.IsNaN(data1.lineStyle.lowerValue))
                    {
                        var value_Negitive = new RangeSeriesAdapter().calculator(data1.series.DataSource as ObservableCollection<MODEL_SubIndicatorValue>, data1.lineStyle.lowerValue, false);

                        CreateRangeAreaSeries(data1.series, "negative", data1.lineStyle.lowerColor.HasValue == true ? data1.lineStyle.lowerColor.Value : System.Drawing.Color.Empty, value_Negitive);
                    }

                    indicatorDatas.Add(data1);

                    // Here each line series carries its own IndicatorData in Tag, while the pane's
                    // Tag holds the whole Indicator model.
                    series.Tag = data1;

                    adjust++;

                    series.Visible = _data.visibled;

                    if (_data.visibled == true)
                    {
                        CustomLegendItem customLegendItem = new CustomLegendItem(_data.name, _data.name);
                        customLegendItem.Tag = series;
                        customLegendItem.TextColor = series.View.Color;
                        customLegendItem.MarkerColor = series.View.Color;
                        customLegendItem.MarkerSize = new Size(1, 1);
                        customLegendItem.MarkerVisible = false;
                        legendDiagram.CustomItems.Add(customLegendItem);
                    }
                }

                // The pane's Tag describes the indicator shown in it and is built like the overlay
                // model, including the constraint line style fallback.
                pane.Tag = new MODEL_SubIndicator.Indicator()
                {
                    customIndicatorName = name,
                    indicatorType = indicatorType,
                    Indicators = indicatorDatas,
                    parameters = parameters,
                    constaintLineStyle = indicator != null ? indicator.constaintLineStyle : new MODEL_SubIndicator.ConstaintLineStyle()
                };
            }

            // Runs after either branch, passing the full stock series to AxisYViewChange.
            chartControl차트.AxisYViewChange(_MODEL_CODE_INFO.SERIES_STOCK, true);

            // Volume indicators get an extra Y-axis label update, and only when the stock series
            // holds data.
            if (_MODEL_CODE_INFO.SERIES_STOCK.Count > 0 && indicatorType == MODEL_SubIndicator.INDICATOR_TYPE.VOLUMES)
                CustomAxisYLabelVolumneChange(_MODEL_CODE_INFO.SERIES_STOCK);
        }
    }
}
