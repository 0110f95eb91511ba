/*
 * Adds a sub-indicator to the stock chart, either drawn over the main price pane or in a new pane
 * of its own below it. Its settings are looked up first (the default for its type, or a saved
 * custom one by name). Its values are then computed from the loaded price series, and each
 * returned line becomes a chart series fed by a collection of Argument/Value points. The boolean
 * in the computed result picks the layout: true shares the default pane and main Y axis, false
 * builds a new row, pane, legend and secondary Y axis. Either way the series and their settings
 * are bundled into one indicator object kept in Tag properties, and the Y axis is readjusted at
 * the end.
 */
using DevExpress.Data.Helpers;
using DevExpress.Utils;
using DevExpress.Utils.Animation;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Alerter;
using DevExpress.XtraCharts;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Mask;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using renrirel.Adapter;
using renrirel.Connect;
using renrirel.Libs;
using renrirel.Model;
using static renrirel.Module.SubIndicator;
using renrirel.Structs;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Linq;
using System.Runtime.Remoting.Channels;
using System.Threading.Tasks;
using System.Windows.Forms;
using static renrirel.Model.MODEL_SubIndicator;
using static renrirel.Page.Page_Content_Info;
using Image = System.Drawing.Image;
using Point = System.Drawing.Point;
using Task = System.Threading.Tasks.Task;

namespace renrirel.Page
{
    /// <summary>
    ///  심볼 정보 차트 처리 로직 별도 분리
    /// </summary>
    public partial class Page_Content_Info : System.Windows.Forms.UserControl, ICanReceive_YOAData
    {
        /// <summary>
        /// Draws one sub-indicator. An empty name means the default setup for indicatorType,
        /// otherwise the saved custom indicator with that name. A non-null _p_indicator means the
        /// indicator is already on the chart and is being redrawn: its parameters win over the
        /// stored ones, and its IndicatorData entries are reused so their settings survive.
        /// </summary>
        private void addSubIndicatorPane(INDICATOR_TYPE indicatorType, string name = "", renrirel.Model.MODEL_SubIndicator.Indicator _p_indicator = null)
        {
            // db에서 subindicator 정보 불러오기
            renrirel.Model.MODEL_SubIndicator.Indicator indicator = null;
            // Both lookups are keyed by the connected user's ID and _indicatorFileName, so a
            // custom name that is not found leaves indicator null and falls through to the
            // defaults below.
            if (string.IsNullOrEmpty(name))
                indicator = Model.MODEL_SubIndicatorConfigure.getDefaultIndicator(Connector_BP.ID, indicatorType, _indicatorFileName);
            else
                indicator = renrirel.Model.MODEL_SubIndicatorConfigure.getCustomIndicator(Connector_BP.ID, name, _indicatorFileName);

            // Parameter precedence is: the passed-in indicator, then the stored one, then the
            // built-in defaults for the type. For example, a redraw after editing parameters keeps
            // the edited values even if a stored config exists.
            Dictionary<string, Object> parameters = _p_indicator == null ? (indicator != null ? indicator.parameters : renrirel.Model.MODEL_SubIndicator.getDefaultParameters(indicatorType)) : _p_indicator.parameters;

            (bool, List<SeriesData>) seriesData = renrirel.Model.MODEL_SubIndicator.getSubIndicatorData(_MODEL_CODE_INFO.SERIES_STOCK.ToList(), indicatorType, parameters);
            // A null series list means nothing could be computed for these parameters, so nothing
            // is added to the chart.
            if (seriesData.Item2 == null)
                return;

            // One category label per price candle; every indicator point uses these same labels so
            // it lines up with the candle at the same position on the qualitative X axis.
            string[] arguments = _MODEL_CODE_INFO.SERIES_STOCK.Select(x => x.argument).ToArray();

            // With no candles there are no labels to attach points to, so the method stops before
            // touching the chart.
            if (arguments == null || arguments.Length == 0)
                return;

            int indexIndicatorData = 0;                         // 보조지표 frame 이 존재하지 않을 경우에만 indicator data 에 값을 추가해주기 위해 사용. ( 예외처리 하지말고 이렇게 구현하면 됩니다.)
            // True means the indicator is drawn over the prices (for example Ichimoku-style
            // lines), using the default pane and the main Y axis; false means it gets its own pane
            // and scale.
            if (seriesData.Item1)
            {
                // 보조지표 별도 Row 
                Legend newLegend = chartControl차트.Legends.Where(x => x.DockTarget == ((XYDiagram2D)diagram).DefaultPane).FirstOrDefault();
                // Reuses the legend already docked to the main pane so several overlay indicators
                // list their entries together, and creates it only for the first one.
                if (newLegend == null)
                {
                    // The new legend is docked to the same default pane the overlay series will be
                    // drawn in.
                    newLegend = new Legend();
                    newLegend.DockTarget = ((XYDiagram2D)diagram).DefaultPane;
                    setLegendStyle(newLegend);
                    chartControl차트.Legends.Add(newLegend);
                }

                List<renrirel.Model.MODEL_SubIndicator.Indicator.IndicatorData> list_indicators = new List<renrirel.Model.MODEL_SubIndicator.Indicator.IndicatorData>();

                foreach (var data in seriesData.Item2)
                {
                    if (!data.disabled)
                        continue;

                    // One chart series per computed line; its view type, color and style all come
                    // from the computed entry.
                    Series newSeries = new Series();

                    // 2023-08-07 : 기본차트로 초기화
                    newSeries.ChangeView(data.viewType);

                    //2023-11-13 : arguemnt 형식으로 변경
                    // 2023-08-02 : 수동으로 argument 형태 문자열로 설정
                    newSeries.ArgumentScaleType = DevExpress.XtraCharts.ScaleType.Qualitative;

                    // Crosshair is turned off for indicator series, so hovering reports the price
                    // series rather than every indicator line.
                    newSeries.CrosshairEnabled = DefaultBoolean.False;

                    // 2023-08-02 : line 인 경우 두께 조정
                    if (data.viewType == DevExpress.XtraCharts.ViewType.Line)
                    {
                        // Only line views are thinned to 1 pixel; bar and other views keep their
                        // defaults.
                        LineSeriesView lv = newSeries.View as LineSeriesView;
                        lv.LineStyle.Thickness = 1;
                    }

                    // 2023-08-02 : 수동으로 Series 추가
                    newSeries.DataSource = chartControl차트.GetObservableCollcetion(newSeries, true);
                    // Binding by member name means points added to the collection afterwards
                    // appear on the chart without rebinding; the names must match the
                    // MODEL_SubIndicatorValue properties.
                    newSeries.ArgumentDataMember = "Argument";
                    newSeries.ArgumentScaleType = DevExpress.XtraCharts.ScaleType.Qualitative;
                    newSeries.ValueDataMembers.AddRange(new string[] { "Value" });
                    newSeries.ValueScaleType = DevExpress.XtraCharts.ScaleType.Numerical;

                    //Serise에 Points 추가
                    for (int i = 0; i < arguments.Length; i++)
                    {
                        // Point i uses candle label i, so data.values must hold at least as many
                        // entries as there are candles.
                        chartControl차트.AddSeriesPoints(newSeries, new MODEL_SubIndicatorValue() { Argument = arguments[i], Value = data.values[i] });
                    }

                    // Some lines are shifted forward past the last candle, so they carry more
                    // values than there are candles. For example, 100 candles and 126 values leave
                    // 26 values that need labels which do not exist yet.
                    if (arguments.Length < data.values.Count)
                    {
                        // New labels are made by stepping forward from the last candle's
                        // timestamp; if there is no timestamp, the extra values are silently left
                        // off.
                        DateTime? lastDate = _MODEL_CODE_INFO.SERIES_STOCK.LastOrDefault()?.datetime;
                        if (lastDate.HasValue)
                        {
                            for (int i = arguments.Length; i < data.values.Count; i++)
                            {
                                // Each extra point steps one chart interval further. The label is
                                // formatted with the same X formatter pattern, so it sorts after
                                // the candle labels as a new category.
                                lastDate = chartControl차트.getNextArgument(lastDate.Value);
                                chartControl차트.AddSeriesPoints(newSeries, new MODEL_SubIndicatorValue() { Argument = lastDate.Value.ToString(_AxisLabelXFormatter._formatX), Value = data.values[i] });
                            }
                        }
                    }

                    // All overlay series share the single main-pane legend found or created above.
                    newSeries.Legend = newLegend;

                    // The main Y axis is used so the indicator is drawn on the same price scale as
                    // the candles.
                    XYDiagramSeriesViewBase view = newSeries.View as XYDiagramSeriesViewBase;
                    view.Pane = ((XYDiagram2D)diagram).DefaultPane;
                    view.AxisY = diagram.AxisY;

                    // 그래프가 다른 그래프 밑으로 들어가지 않도록하기 위함
                    chartControl차트.Series.Insert(0, newSeries);

                    // The color is set after the series is in the collection; the overlay-case
                    // IndicatorData built below reads this color back from the view.
                    newSeries.View.Color = data.lineColor;

                    // The IndicatorData that records this series is chosen in priority order: an
                    // existing entry with the same series name, then the stored config entry at
                    // the same position, then a new entry.
                    renrirel.Model.MODEL_SubIndicator.Indicator.IndicatorData indicatorData = null;

                    // 이미 추가된 보조지표일 경우
                    if (_p_indicator != null)
                        indicatorData = _p_indicator.Indicators.Where(x => x.seriesName == data.name).FirstOrDefault();

                    // For a redraw only the series reference and values are refreshed, so
                    // user-edited colors and styles on the existing entry are kept.
                    if (indicatorData != null)
                    {
                        indicatorData.series = newSeries;
                        indicatorData.values = data.values;
                    }
                    else
                    {
                        // The stored config is matched by position: indexIndicatorData counts only
                        // the entries drawn so far, so the n-th drawn line takes the n-th stored
                        // entry, and its style is overwritten with the computed one.
                        if (indicator != null)
                        {
                            indicator.Indicators[indexIndicatorData].series = newSeries;
                            indicator.Indicators[indexIndicatorData].values = data.values;
                            indicator.Indicators[indexIndicatorData].viewType = data.viewType;
                            indicator.Indicators[indexIndicatorData].lineColor = data.lineColor;
                            indicator.Indicators[indexIndicatorData].lineStyle = data.lineStyle;
                            indicator.Indicators[indexIndicatorData].barStyle = data.barStyle;

                            indicatorData = indicator.Indicators[indexIndicatorData];
                        }
                        else
                        {
                            // With no stored config, a new entry is created from the computed
                            // data; the indicator's visibility flag comes only from here.
                            indicatorData = new renrirel.Model.MODEL_SubIndicator.Indicator.IndicatorData()
                            {
                                visibled = data.visibled,
                                seriesName = data.name,
                                series = newSeries,
                                values = data.values,
                                viewType = data.viewType,
                                lineColor = newSeries.View.Color,
                                lineStyle = data.lineStyle,
                                barStyle = data.barStyle
                            };
                        }
                    }

                    // NaN upperValue means no upper threshold is set. Otherwise the series' points
                    // and the threshold are handed to RangeSeriesAdapter with true for the upper
                    // side, and the result becomes a "positive" shaded area; with no color set,
                    // Color.Empty is passed.
                    if (!Double.IsNaN(indicatorData.lineStyle.upperValue))
                    {
                        // The collection passed in is the series' own DataSource, so the shading
                        // is computed from every point added above, including any forward-shifted
                        // ones.
                        List<MODEL_SubIndicatorValue> ds = new RangeSeriesAdapter().calculator(newSeries.DataSource as ObservableCollection<MODEL_SubIndicatorValue>, indicatorData.lineStyle.upperValue, true);
                        CreateRangeAreaSeries(
                            indicatorData.series,
                            "positive",
                            indicatorData.lineStyle.upperColor.HasValue ? indicatorData.lineStyle.upperColor.Value : Color.Empty,
                            ds);
                    }

                    // Same as the upper band but for the lower threshold: false selects the lower
                    // side and the area is named "negative".
                    if (!Double.IsNaN(indicatorData.lineStyle.lowerValue))
                    {
                        List<MODEL_SubIndicatorValue> ds = new RangeSeriesAdapter().calculator(newSeries.DataSource as ObservableCollection<MODEL_SubIndicatorValue>, indicatorData.lineStyle.lowerValue, false);
                        CreateRangeAreaSeries(
                            indicatorData.series,
                            "negative",
                            indicatorData.lineStyle.lowerColor.HasValue ? indicatorData.lineStyle.lowerColor.Value : Color.Empty,
                            ds);
                    }

                    // Only drawn lines go into list_indicators, so positions in this list match
                    // the drawn order and not the order of seriesData.
                    list_indicators.Add(indicatorData);
                    // Hidden lines are still created and kept in the list, so they can be shown
                    // later without recomputing the indicator.
                    newSeries.Visible = data.visibled;

                    if (data.visibled)
                    {
                        // A custom legend entry is used only for visible lines. It shows the name
                        // in the line's color, and its Tag points back at the series so the entry
                        // can be tied to it.
                        CustomLegendItem legendItem = new CustomLegendItem(data.name, data.name);
                        legendItem.Tag = newSeries;
                        legendItem.TextColor = newSeries.View.Color;
                        legendItem.MarkerColor = newSeries.View.Color;
                        // The marker is shrunk and hidden so the entry shows as colored text only.
                        legendItem.MarkerSize = new Size(1, 1);
                        legendItem.MarkerVisible = false;
                        newLegend.CustomItems.Add(legendItem);
                    }

                    // Advanced only for drawn entries, keeping positional lookups into the stored
                    // config aligned with list_indicators.
                    indexIndicatorData++;
                }

                // Declared outside the branch so the Tag assignment further down can test them for
                // null when the indicator type has no cloud.
                Series positiveSeries = null, negativeSeries = null;
                // These two types get a cloud between two of their lines: "positive" fills where
                // the first line is above the second, "negative" fills the other way round.
                if (indicatorType == INDICATOR_TYPE.ICHIMOKU || indicatorType == INDICATOR_TYPE.INFLUENCE_CHART)
                {
                    // positive area 색상 채우기
                    positiveSeries = new Series("positive", ViewType.RangeArea);
                    // Each RangeArea series takes two values per point, Value and SecondValue, and
                    // fills the band between them.
                    negativeSeries = new Series("negative", ViewType.RangeArea);

                    positiveSeries.DataSource = chartControl차트.GetObservableCollcetion(positiveSeries, true);
                    positiveSeries.ArgumentDataMember = "Argument";
                    positiveSeries.ArgumentScaleType = DevExpress.XtraCharts.ScaleType.Qualitative;
                    positiveSeries.ValueDataMembers.AddRange(new string[] { "Value", "SecondValue" });
                    positiveSeries.ValueScaleType = DevExpress.XtraCharts.ScaleType.Numerical;

                    negativeSeries.DataSource = chartControl차트.GetObservableCollcetion(negativeSeries, true);
                    negativeSeries.ArgumentDataMember = "Argument";
                    negativeSeries.ArgumentScaleType = DevExpress.XtraCharts.ScaleType.Qualitative;
                    negativeSeries.ValueDataMembers.AddRange(new string[] { "Value", "SecondValue" });
                    negativeSeries.ValueScaleType = DevExpress.XtraCharts.ScaleType.Numerical;

                    List<Series> lstSeries = new List<Series>();
                    List<ObservableCollection<MODEL_SubIndicatorValue>> series_DataSources = new List<ObservableCollection<MODEL_SubIndicatorValue>>();
                    if (indicatorType == INDICATOR_TYPE.ICHIMOKU)
                    {
                        // For Ichimoku the two lines chosen are the ones longer than the candle
                        // count, i.e. the forward-shifted lines, taken in drawn order.
                        lstSeries = list_indicators.Where(x => x.values.Count > arguments.Length).Select(x => x.series).ToList();

                        series_DataSources = list_indicators.Where(x => x.values.Count > arguments.Length).Select(x => chartControl차트.GetObservableCollcetion(x.series, true)).ToList();
                    }
                    else if (indicatorType == INDICATOR_TYPE.INFLUENCE_CHART)
                    {
                        lstSeries.Insert(0, list_indicators[3].series);
                        lstSeries.Insert(0, list_indicators[4].series);

                        // The collections fetched here are compared point by point with each
                        // other, so they must line up index for index.
                        series_DataSources.Add(chartControl차트.GetObservableCollcetion(lstSeries[0], true));
                        series_DataSources.Add(chartControl차트.GetObservableCollcetion(lstSeries[1], true));
                    }

                    //2023-11-15 : 일목차트 입력 방식 수정.
                    if (series_DataSources.Count >= 2 && series_DataSources[0].Count == series_DataSources[1].Count)
                    {
                        // The cloud is filled only when both lines have the same number of points,
                        // because they are compared index by index.
                        for (int i = 0; i < series_DataSources[0].Count; i++)
                        {
                            string argument = series_DataSources[0][i].Argument;

                            // At each label exactly one of the two areas gets the real pair and
                            // the other gets NaN. The NaN points leave gaps, so the areas never
                            // overlap. For example, values 12 and 10 fill "positive" from 12 down
                            // to 10, while "negative" has a gap there.
                            bool greaterThan = series_DataSources[0][i].Value > series_DataSources[1][i].Value;

                            // Equal values count as not greater and go to the "negative" area.
                            if (greaterThan)
                            {
                                chartControl차트.AddSeriesPoints(positiveSeries, new MODEL_SubIndicatorValue() { Argument = argument, Value = series_DataSources[0][i].Value, SecondValue = series_DataSources[1][i].Value });
                                chartControl차트.AddSeriesPoints(negativeSeries, new MODEL_SubIndicatorValue() { Argument = argument, Value = Double.NaN, SecondValue = Double.NaN });
                            }
                            else
                            {
                                chartControl차트.AddSeriesPoints(negativeSeries, new MODEL_SubIndicatorValue() { Argument = argument, Value = series_DataSources[0][i].Value, SecondValue = series_DataSources[1][i].Value });
                                chartControl차트.AddSeriesPoints(positiveSeries, new MODEL_SubIndicatorValue() { Argument = argument, Value = Double.NaN, SecondValue = Double.NaN });
                            }
                        }
                    }

                    // Inserting negative first and then positive puts positive at index 0 and
                    // negative at 1, ahead of all indicator series added so far.
                    chartControl차트.Series.Insert(0, negativeSeries);
                    chartControl차트.Series.Insert(0, positiveSeries);

                    (positiveSeries.View as RangeAreaSeriesView).Color = lstSeries[0].View.Color;
                    (positiveSeries.View as RangeAreaSeriesView).FillStyle.FillMode = DevExpress.XtraCharts.FillMode.Solid;
                    (positiveSeries.View as RangeAreaSeriesView).Transparency = 95;

                    (negativeSeries.View as RangeAreaSeriesView).Color = lstSeries[1].View.Color;
                    (negativeSeries.View as RangeAreaSeriesView).FillStyle.FillMode = DevExpress.XtraCharts.FillMode.Solid;
                    (negativeSeries.View as RangeAreaSeriesView).Transparency = 95;
                }

                // Groups everything drawn for this overlay into one object. If there is no stored
                // config, an empty constraint-line style is used.
                var indicators = new renrirel.Model.MODEL_SubIndicator.Indicator()
                {
                    customIndicatorName = name,
                    indicatorType = indicatorType,
                    Indicators = list_indicators,
                    parameters = parameters,
                    constaintLineStyle = indicator != null ? indicator.constaintLineStyle : new Model.MODEL_SubIndicator.ConstaintLineStyle()
                };

                //indicator data 에 tag 추가
                foreach (var indicatorItem in list_indicators)
                    indicatorItem.series.Tag = indicators;

                // The cloud series get the same group Tag as the lines, so any series of the
                // indicator leads back to the whole group; they stay null when the type has no
                // cloud.
                if (positiveSeries != null)
                    positiveSeries.Tag = indicators;
                if (negativeSeries != null)
                    negativeSeries.Tag = indicators;
            }
            else
            {
                // Every existing pane loses its X scroll bar and X axis labels, so only the newest
                // pane at the bottom shows them.
                diagram.DefaultPane.ScrollBarOptions.XAxisScrollBarVisible = false;
                diagram.AxisX.SetVisibilityInPane(false, diagram.DefaultPane);

                // DefaultPane is handled separately above because diagram.Panes holds only the
                // extra panes.
                foreach (XYDiagramPane pane in diagram.Panes)
                {
                    pane.ScrollBarOptions.XAxisScrollBarVisible = false;
                    diagram.AxisX.SetVisibilityInPane(false, pane);
                }

                // 새로운 pane 생성 및 스타일 적용
                XYDiagramPane _pane = new XYDiagramPane();

                //신규 Pane추가
                addRowDefinition();

                // pane option 설정
                _pane.LayoutOptions.Column = 0;
                // addRowDefinition has just appended a row, so the last row index places the new
                // pane at the very bottom.
                _pane.LayoutOptions.Row = diagram.PaneLayout.RowDefinitions.Count - 1;

                // The bottom pane alone carries the horizontal scroll bar, replacing the ones
                // hidden above.
                _pane.ScrollBarOptions.XAxisScrollBarVisible = true;
                _pane.ScrollBarOptions.YAxisScrollBarVisible = false;
                _pane.ScrollBarOptions.BackColor = Color.White;
                _pane.ScrollBarOptions.BarColor = Color.LightCoral;

                diagram.AxisX.SetVisibilityInPane(true, _pane);

                // Diagram 에 새로운 pane 추가
                diagram.Panes.Add(_pane);

                // Created lazily inside the loop so that all lines of this indicator share a
                // single secondary Y axis in the new pane.
                SecondaryAxisY secondaryAxisY = null;

                //보조지표 추가
                List<renrirel.Model.MODEL_SubIndicator.Indicator.IndicatorData> list_indicators = new List<renrirel.Model.MODEL_SubIndicator.Indicator.IndicatorData>();

                // Each separate pane gets its own legend docked to it, unlike overlays, which
                // share the main pane's legend.
                Legend newLegend = new Legend();
                newLegend.DockTarget = _pane;
                setLegendStyle(newLegend);
                chartControl차트.Legends.Add(newLegend);

                // The pane is given its exit button before its series are added.
                AddPaneExitButton(_pane);

                foreach (var data in seriesData.Item2)
                {
                    if (!data.disabled)
                        continue;

                    // Series setup matches the overlay branch, except that the series is named and
                    // no points are added past the last candle.
                    Series newSeries = new Series();

                    // 2023-08-07 : 기본차트로 초기화
                    newSeries.ChangeView(data.viewType);

                    //2023-11-13 : arguemnt 형식으로 변경
                    // 2023-08-02 : 수동으로 argument 형태 문자열로 설정
                    newSeries.ArgumentScaleType = DevExpress.XtraCharts.ScaleType.Qualitative;

                    newSeries.CrosshairEnabled = DefaultBoolean.False;

                    // 2023-08-02 : line 인 경우 두께 조정
                    if (data.viewType == DevExpress.XtraCharts.ViewType.Line)
                    {
                        LineSeriesView lv = newSeries.View as LineSeriesView;
                        lv.LineStyle.Thickness = 1;
                    }

                    // 2023-08-02 : 수동으로 Series 추가
                    newSeries.DataSource = chartControl차트.GetObservableCollcetion(newSeries, true);
                    newSeries.ArgumentDataMember = "Argument";
                    newSeries.ArgumentScaleType = DevExpress.XtraCharts.ScaleType.Qualitative;
                    newSeries.ValueDataMembers.AddRange(new string[] { "Value" });
                    newSeries.ValueScaleType = DevExpress.XtraCharts.ScaleType.Numerical;
                    // The series name is the computed line name; the overlay branch leaves its
                    // series unnamed.
                    newSeries.Name = data.name;

                    //Serise에 Points 추가
                    for (int i = 0; i < arguments.Length; i++)
                    {
                        // Only one point per candle is added, so values beyond the candle count
                        // are ignored in a separate pane.
                        chartControl차트.AddSeriesPoints(newSeries, new MODEL_SubIndicatorValue() { Argument = arguments[i], Value = data.values[i] });
                    }

                    newSeries.Legend = newLegend;
                    newSeries.View.Color = data.lineColor;

                    // The axis is aligned to the far side and shows grid lines; it is added to the
                    // diagram only once per call.
                    if (secondaryAxisY == null)
                    {
                        secondaryAxisY = new SecondaryAxisY();
                        secondaryAxisY.Alignment = AxisAlignment.Far;
                        secondaryAxisY.GridLines.Visible = true;
                        secondaryAxisY.LabelVisibilityMode = AxisLabelVisibilityMode.AutoGeneratedAndCustom;
                        diagram.SecondaryAxesY.Add(secondaryAxisY);
                    }

                    // The view is tied to the new pane and the shared secondary axis, so its scale
                    // is independent of the price axis.
                    XYDiagramSeriesViewBase view = newSeries.View as XYDiagramSeriesViewBase;

                    view.Pane = _pane;
                    view.AxisY = secondaryAxisY;

                    // 그래프가 다른 그래프 밑으로 들어가지 않도록하기 위함
                    chartControl차트.Series.Insert(0, newSeries);

                    // getAxisFormatType 0 selects whole-number labels (N0), any other value two
                    // decimals (F2). This is set on the shared axis for every series, always with
                    // the same value within one call.
                    if (renrirel.Model.MODEL_SubIndicator.getAxisFormatType(indicatorType) == 0)
                    {
                        view.AxisY.Label.Formatter = _AxisLabelYFormatter_N0;
                        view.AxisY.CrosshairAxisLabelOptions.Pattern = "{V:N0}";
                    }
                    else
                    {
                        view.AxisY.Label.Formatter = _AxisLabelYFormatter_F2;
                        view.AxisY.CrosshairAxisLabelOptions.Pattern = "{V:F2}";
                    }

                    // If the view has no X axis of its own, the diagram's main X axis is assigned
                    // so the shared label formatter below can be applied.
                    if (view.AxisX == null)
                        view.AxisX = diagram.AxisX;

                    view.AxisX.Label.Formatter = _AxisLabelXFormatter;

                    // Unlike the overlay branch, a redraw matches the existing entry by position
                    // rather than by series name, so the existing Indicators list must have an
                    // entry for every drawn line.
                    renrirel.Model.MODEL_SubIndicator.Indicator.IndicatorData indicatorData = null;

                    if (_p_indicator != null)
                        indicatorData = _p_indicator.Indicators[indexIndicatorData];

                    if (indicatorData != null)
                    {
                        indicatorData.series = newSeries;
                        indicatorData.values = data.values;
                    }
                    else
                    {
                        // With no existing indicator, the stored config entry at the same drawn
                        // position is overwritten with the computed style, as in the overlay
                        // branch.
                        if (indicator != null)
                        {
                            indicator.Indicators[indexIndicatorData].series = newSeries;
                            indicator.Indicators[indexIndicatorData].values = data.values;
                            indicator.Indicators[indexIndicatorData].viewType = data.viewType;
                            indicator.Indicators[indexIndicatorData].lineColor = data.lineColor;
                            indicator.Indicators[indexIndicatorData].lineStyle = data.lineStyle;
                            indicator.Indicators[indexIndicatorData].barStyle = data.barStyle;

                            indicatorData = indicator.Indicators[indexIndicatorData];
                        }
                        else
                        {
                            indicatorData = new renrirel.Model.MODEL_SubIndicator.Indicator.IndicatorData()
                            {
                                visibled = data.visibled,
                                seriesName = data.name,
                                series = newSeries,
                                values = data.values,
                                viewType = data.viewType,
                                lineColor = data.lineColor,
                                lineStyle = data.lineStyle,
                                barStyle = data.barStyle
                            };
                        }
                    }

                    // Threshold bands work as in the overlay branch: NaN means no band, true
                    // selects the upper side, false the lower.
                    if (!Double.IsNaN(indicatorData.lineStyle.upperValue))
                    {
                        List<MODEL_SubIndicatorValue> ds = new RangeSeriesAdapter().calculator(indicatorData.series.DataSource as ObservableCollection<MODEL_SubIndicatorValue>, indicatorData.lineStyle.upperValue, true);
                        CreateRangeAreaSeries(
                            indicatorData.series,
                            "positive",
                            indicatorData.lineStyle.upperColor.HasValue ? indicatorData.lineStyle.upperColor.Value : Color.Empty,
                            ds);
                    }

                    if (!Double.IsNaN(indicatorData.lineStyle.lowerValue))
                    {
                        List<MODEL_SubIndicatorValue> ds = new RangeSeriesAdapter().calculator(indicatorData.series.DataSource as ObservableCollection<MODEL_SubIndicatorValue>, indicatorData.lineStyle.lowerValue, false);
                        CreateRangeAreaSeries(
                            indicatorData.series,
                            "negative",
                            indicatorData.lineStyle.lowerColor.HasValue ? indicatorData.lineStyle.lowerColor.Value : Color.Empty,
                            ds);
                    }

                    // Series Tag here holds the single IndicatorData, while the whole indicator
                    // group is stored on the pane's Tag below.
                    list_indicators.Add(indicatorData);
                    newSeries.Tag = indicatorData;

                    // Incremented before the visibility handling, but still only for drawn
                    // entries, so positions stay aligned with list_indicators.
                    indexIndicatorData++;

                    newSeries.Visible = data.visibled;

                    // As in the overlay branch, hidden lines stay in the list but get no legend
                    // entry.
                    if (data.visibled)
                    {
                        CustomLegendItem legendItem = new CustomLegendItem(data.name, data.name);
                        legendItem.Tag = newSeries;
                        legendItem.TextColor = newSeries.View.Color;
                        legendItem.MarkerColor = newSeries.View.Color;
                        legendItem.MarkerSize = new Size(1, 1);
                        legendItem.MarkerVisible = false;
                        newLegend.CustomItems.Add(legendItem);
                    }
                }

                // The pane's Tag holds the indicator group, so code that works on a pane can find
                // every line, the parameters and the constraint-line style behind it.
                _pane.Tag = new renrirel.Model.MODEL_SubIndicator.Indicator()
                {
                    customIndicatorName = name,
                    indicatorType = indicatorType,
                    Indicators = list_indicators,
                    parameters = parameters,
                    constaintLineStyle = indicator != null ? indicator.constaintLineStyle : new Model.MODEL_SubIndicator.ConstaintLineStyle()
                };
            }


            //2023-11-24 : 전체 차트에 실시간차트 자동 보정 설정 추가

            chartControl차트.AxisYViewChange(_MODEL_CODE_INFO.SERIES_STOCK, true);

            // The custom volume Y-axis labels are applied only for the volume indicator and only
            // when candles exist.
            if (_MODEL_CODE_INFO.SERIES_STOCK.Count > 0 && indicatorType == INDICATOR_TYPE.VOLUMES)
                CustomAxisYLabelVolumneChange(_MODEL_CODE_INFO.SERIES_STOCK);
        }
    }
}
