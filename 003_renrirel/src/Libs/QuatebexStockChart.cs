/*
 * Displays price candles and indicator series on a DevExpress chart and keeps them in sync with
 * data pushed in from other threads. The "주가" series is bound to an ObservableCollection of
 * prices, and each indicator series gets its own collection held in subIndicatorSources. Most
 * public mutators check InvokeRequired and re-invoke themselves on the UI thread through Invoke,
 * quietly dropping ObjectDisposedException, before they edit those collections.
 * MappingSeriesDataSource has to run before any prices arrive, and Initialize clears the data and
 * temporary drawings between loads. AxisYViewChange and the Zoom handler refit the Y axes and
 * recount the visible candles, and the event handlers add highlighting, tracking of dragged lines
 * and bar colouring.
 */
using CommonControlLibrary;
using DevExpress.Charts.Model;
using DevExpress.Charts.Native;
using DevExpress.Internal;
using DevExpress.Utils;
using DevExpress.XtraCharts;
using renrirel.Model;
using renrirel.Structs;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace renrirel.Libs
{
    public class QuatebexStockChart : ChartControl
    {
        /// <summary>
        /// Returns null when the chart's diagram is not an XYDiagram. AxisYViewChange checks for
        /// that null, but most other members dereference this property directly and so assume an XY
        /// diagram.
        /// </summary>
        private XYDiagram diagram => Diagram as XYDiagram;

        /// <summary>
        /// Number of price candles inside the visible X window. The Zoom handler updates it from
        /// the new X range, and AxisYViewChange updates it after a full Y refit succeeds.
        /// </summary>
        public int AxisXCount => _axisXCount;

        object lockProcess = new object();

        /// <summary>
        /// Each delegate matches the signature of the method of the same name, so that method can
        /// pass itself to Invoke and run again on the UI thread with the same arguments.
        /// </summary>
        public delegate void AxisYViewChangeDelegate(List<CODE_INFO> stockPrices, bool userMoved);

        public delegate void AddSeriesDelegate(Series series);

        public delegate void InsertSeriesPointsDelegate(Series series, int index, object data);

        public delegate void AddSeriesPointsDelegate(Series series, object data);

        public delegate void AddIndicatorSeriesPointsDelegate(List<MODEL_IndicatorAddPointTemporary> serieses);

        private delegate void UpdateSeriesPointsDelegate(Series series, int index, object data);

        private delegate void UpdateSeriesIndicatorDataDelegate(Series series, List<double> datas);

        private delegate void UpdateRangeSeriesDataDelegate(Series series, List<MODEL_SubIndicatorValue> datas);

        private delegate void UpdatePositiveNegativeSeriesDataDelegate(Series positiveSeries, Series negativeSeries, List<double> positiveDatas, List<double> negativeDatas);

        private delegate void RemoveRangeOverMaxDelegate(int maxCount);

        private delegate void AddCustomLabelDelegate(AxisYBase axisY, double value, string lab, Color backColor, Color textColor);

        /// <summary>
        /// Set by MappingSeriesDataSource. getNextArgument switches on the type ("Y", "M", "W",
        /// "D", "m", "s") and parses the tick as the minute or second step for the "m" and "s"
        /// types.
        /// </summary>
        public string SELECT_CHART_TYPE = "";
        public string SELECT_CHART_TICK = "";

        /// <summary>
        /// Only reset to false in this class. While it is false, the indicator fill methods return
        /// without seeding an empty indicator collection, because seeding copies its arguments from
        /// stockPrices.
        /// </summary>
        public bool bstockPriceInited = false;
        /// <summary>
        /// Data source of the "주가" series once MappingSeriesDataSource has run. Indicator
        /// collections are seeded with arguments taken from this collection by position, so
        /// indicator entry i lines up with candle i.
        /// </summary>
        private ObservableCollection<MODEL_StockPrice> stockPrices = new ObservableCollection<MODEL_StockPrice>();
        // key: series, value: subIndicatorValue source
        private Dictionary<Series, ObservableCollection<MODEL_SubIndicatorValue>> subIndicatorSources = new Dictionary<Series, ObservableCollection<MODEL_SubIndicatorValue>>();

        /// <summary>
        /// Backing value of AxisXCount. It starts at 0 and is only written by the Zoom handler and
        /// at the end of AxisYViewChange.
        /// </summary>
        private int _axisXCount = 0;

        /// <summary>
        /// Wires the zoom, constant-line drag and per-point draw handlers that recount candles,
        /// track dragged values and colour indicator bars.
        /// </summary>
        public QuatebexStockChart()
        {
            Zoom += new ChartZoomEventHandler(QuatebexStockChart_Zoom);
            ConstantLineMoved += new ConstantLineMovedEventHandler(QuatebexStockChart_ConstantLineMoved);
            CustomDrawSeriesPoint += new CustomDrawSeriesPointEventHandler(QuatebexStockChart_CustomDrawSeriesPoint);
            AxisVisualRangeChanged += QuatebexStockChart_AxisVisualRangeChanged;
        }

        private void QuatebexStockChart_AxisVisualRangeChanged(object sender, AxisRangeChangedEventArgs e)
        {
            if (ReferenceEquals(e.Axis, this.diagram.AxisX))
            {
            }
        }

        /// <summary>
        /// selectionLock guards selectionSeries, so that highlighting and clearing from different
        /// callers do not interleave their edits of the list.
        /// </summary>
        private object selectionLock = new object();
        private List<Series> selectionSeries = new List<Series>();
        /// <summary>
        /// Returns the live list, not a copy, so a caller holding it sees later selections and
        /// clears.
        /// </summary>
        public List<Series> SelectedItems { get { return this.selectionSeries; } }
        /// <summary>
        /// Highlights a series by its exact view type: a line gets 2 more thickness, a point series
        /// gets 2 more marker size, and a side-by-side bar gets a visible 1-pixel border in its own
        /// colour. Only then is the series recorded, so ClearSeriesSelection can undo the same
        /// change. Other view types, including subclasses of these three, are neither changed nor
        /// recorded. Selecting a series twice records it twice. For example, thickness 1 becomes 5,
        /// and one clear subtracts 2 per entry, which brings it back to 1.
        /// </summary>
        public void SetObjectSelection(object series)
        {
            lock (this.selectionLock)
            {
                Series ser = series as Series;
                if (ser.View.GetType() == typeof(LineSeriesView))
                {
                    var lineSeriesView = ser.View as LineSeriesView;
                    lineSeriesView.LineStyle.Thickness += 2;
                    this.selectionSeries.Add(ser);
                }
                else if (ser.View.GetType() == typeof(SideBySideBarSeriesView))
                {
                    SideBySideBarSeriesView barSeriesView = ser.View as SideBySideBarSeriesView;
                    // The border takes the bar's own colour, so the highlight shows as a thicker
                    // outline and not as a second colour.
                    barSeriesView.Border.Color = barSeriesView.Color;
                    barSeriesView.Border.Thickness = 1; //바 차트 너비 증가
                    barSeriesView.Border.Visibility = DefaultBoolean.True;// 바 차트 테두리 강조
                    this.selectionSeries.Add(ser);
                }
                else if (ser.View.GetType() == typeof(PointSeriesView))
                {
                    PointSeriesView pointSeriesView = ser.View as PointSeriesView;
                    pointSeriesView.PointMarkerOptions.Size += 2;
                    this.selectionSeries.Add(ser);
                }
            }

        }
        /// <summary>
        /// Reverses each recorded highlight by the same exact type test: it subtracts 2 from the
        /// line thickness or marker size, or hides the bar border. The border's colour and
        /// thickness stay as set and only become visible again on the next selection. A series
        /// whose view type changed after it was selected is passed over, and the list is emptied
        /// either way.
        /// </summary>
        private void ClearSeriesSelection()
        {
            lock (this.selectionLock)
            {
                foreach (Series ser in selectionSeries)
                {
                    if (ser.View.GetType() == typeof(LineSeriesView))
                    {
                        var lineSeriesView = ser.View as LineSeriesView;
                        lineSeriesView.LineStyle.Thickness -= 2;
                    }
                    else if (ser.View.GetType() == typeof(SideBySideBarSeriesView))
                    {
                        SideBySideBarSeriesView barSeriesView = ser.View as SideBySideBarSeriesView;
                        barSeriesView.Border.Visibility = DefaultBoolean.False;
                    }
                    else if (ser.View.GetType() == typeof(PointSeriesView))
                    {
                        PointSeriesView pointSeriesView = ser.View as PointSeriesView;
                        pointSeriesView.PointMarkerOptions.Size -= 2;
                    }
                }
                this.selectionSeries.Clear();
            }
        }

        /// <summary>
        /// Resets the chart for a new load. Split-price objects go first, then the ready flag, the
        /// prices and every indicator collection are cleared. The collections are emptied, not
        /// removed, so each series stays bound to the same collection instance. It assumes the
        /// series "주가변곡점", "지수" and "지수변곡점" exist.
        /// </summary>
        public void Initialize()
        {
            InitSpiltPricesInfo();
            this.bstockPriceInited = false;
            this.stockPrices.Clear();
            foreach (var o in this.subIndicatorSources)
                o.Value.Clear();
            this.diagram.AxisX.Strips.Clear();

            this.Series["주가변곡점"].Points.Clear();
            this.Series["지수"].Points.Clear();
            this.Series["지수변곡점"].Points.Clear();
            // The matching series are copied with ToArray before removal, because removing from
            // Series while enumerating it directly would change the collection under the loop.
            foreach (ISeries srs in this.Series.Where(x => x.Name.Contains("IfTrendLine")).ToArray())
            {
                (srs as Series).Points.Clear();
                this.Series.Remove(srs as Series);
            }

            // Text annotations whose string Tag contains this marker are removed from the default
            // pane's annotation list. The repository is copied first so the loop is not disturbed
            // by the removal.
            string tagName = "IfTrendLineAnglePoint";
            foreach (Annotation annotation in this.AnnotationRepository.ToArray())
            {
                if (annotation.GetType() == typeof(TextAnnotation))
                {
                    if (((annotation as TextAnnotation)).Tag != null)
                    {
                        if (((annotation as TextAnnotation)).Tag.GetType() == typeof(string))
                        {
                            if ((((annotation as TextAnnotation)).Tag as string).Contains(tagName))
                            {
                                ((XYDiagram2D)diagram).DefaultPane.Annotations.Remove(annotation);
                            }
                        }
                    }
                }
            }

            // On a qualitative X axis the margin counts in argument slots, so both ranges leave
            // room for 5 empty candle positions after the last one.
            diagram.AxisX.WholeRange.SideMarginSizeUnit = SideMarginSizeUnit.AxisUnit;
            diagram.AxisX.WholeRange.EndSideMargin = 5;
            diagram.AxisX.VisualRange.SideMarginSizeUnit = SideMarginSizeUnit.AxisUnit;
            diagram.AxisX.VisualRange.EndSideMargin = 5;
        }

        /// <summary>
        /// Removes every annotation and series whose Tag, turned into a string, equals "분할가정보". The
        /// matches are gathered into lists first and removed afterwards, because removing inside
        /// the forward index loops would shift later items and skip some of them.
        /// </summary>
        public void InitSpiltPricesInfo()
        {
            List<Annotation> removelist = new List<Annotation>();
            for (int i = 0; i < this.AnnotationRepository.Count; i++)
            {
                if (this.AnnotationRepository[i].Tag != null && this.AnnotationRepository[i].Tag.ToString() == "분할가정보")
                    removelist.Add(this.AnnotationRepository[i]);
            }

            foreach (Annotation r in removelist)
                this.AnnotationRepository.Remove(r);

            List<Series> removelist2 = new List<Series>();
            for (int i = 0; i < this.Series.Count; i++)
            {
                if (this.Series[i].Tag != null && this.Series[i].Tag.ToString() == "분할가정보")
                    removelist2.Add(this.Series[i]);
            }

            foreach (Series r in removelist2)
                this.Series.Remove(r);
        }

        /// <summary>
        /// Binds "주가" to stockPrices with the string "Argument" on a qualitative X scale. Type "t"
        /// with tick "1" maps only Close, giving one value per point. Every other combination maps
        /// Low, High, Open and Close in that order, which is the value order DevExpress financial
        /// views read. The type and tick are then kept for getNextArgument.
        /// </summary>
        public void MappingSeriesDataSource(string chartType, string chartTick)
        {
            this.Series["주가"].ArgumentDataMember = "Argument";
            this.Series["주가"].ArgumentScaleType = ScaleType.Qualitative;
            if (chartType == "t" && chartTick == "1")
                this.Series["주가"].ValueDataMembers.AddRange(new string[] { "Close" });
            else
                this.Series["주가"].ValueDataMembers.AddRange(new string[] { "Low", "High", "Open", "Close" });
            this.Series["주가"].ValueScaleType = ScaleType.Numerical;

            this.Series["주가"].DataSource = this.stockPrices;

            SELECT_CHART_TYPE = chartType;
            SELECT_CHART_TICK = chartTick;
        }

        /// <summary>
        /// The name has to match a secondary Y axis already added to the diagram.
        /// </summary>
        public void SecondaryAxesYVisibility(string name, DefaultBoolean visibility)
        {
            diagram.SecondaryAxesY[name].Visibility = visibility;
        }

        /// <summary>
        /// Refits every Y axis to the data inside the visible X window. The parameter hides the
        /// stockPrices field, so every stockPrices inside this method means the CODE_INFO list
        /// passed in, with lowercase argument, low and high. Any exception inside the try ends the
        /// refit silently, which leaves _axisXCount and any axis not yet updated unchanged.
        /// </summary>
        public void AxisYViewChange(List<CODE_INFO> stockPrices, bool userMoved)
        {
            if (InvokeRequired)
            {
                try
                {
                    Invoke(new AxisYViewChangeDelegate(AxisYViewChange), stockPrices, userMoved);
                }
                catch (ObjectDisposedException e)
                {
                }
            }
            else
            {
                if (stockPrices.Count == 0)
                    return;

                // DateTime.MinValue is only a starting value, and the try block reassigns both
                // bounds before they are used.
                DateTime minDate = DateTime.MinValue;
                DateTime maxDate = DateTime.MinValue;

                if (diagram == null)
                    return;

                // The formatter's _formatX is the one format used to parse every argument string
                // in this method, so all window comparisons depend on it.
                AxisLabelXFormatter formatter = ((AxisLabel)diagram.AxisX.Label).Formatter as AxisLabelXFormatter;

                // A visual bound that reads as the literal text "Min" or "Max", or as empty, is
                // treated as an open end of the window.
                if (diagram.AxisX.VisualRange.MinValue.ToString() == "Min" || string.IsNullOrEmpty(diagram.AxisX.VisualRange.MinValue.ToString()))
                    minDate = CommonControlLibrary.Utils.ConvertStringDateTime(diagram.AxisX.WholeRange.MinValue.ToString(), formatter._formatX);
                if (diagram.AxisX.VisualRange.MaxValue.ToString() == "Max" || string.IsNullOrEmpty(diagram.AxisX.VisualRange.MaxValue.ToString()))
                    maxDate = CommonControlLibrary.Utils.ConvertStringDateTime(diagram.AxisX.WholeRange.MaxValue.ToString(), formatter._formatX);

                try
                {
                    // An open minimum starts the window at the first item of the passed list.
                    // Otherwise the window starts at the item whose argument string equals the
                    // visible minimum exactly.
                    if (diagram.AxisX.VisualRange.MinValue.ToString() == "Min" || string.IsNullOrEmpty(diagram.AxisX.VisualRange.MinValue.ToString()))
                        minDate = CommonControlLibrary.Utils.ConvertStringDateTime(stockPrices.First().argument, formatter._formatX);
                    else
                    {
                        int index = -1;
                        for (int i = 0; i < stockPrices.Count; i++)
                        {
                            if (stockPrices[i].argument == diagram.AxisX.VisualRange.MinValue.ToString())
                            {
                                index = i;
                                break;
                            }
                        }
                        // If no argument matches, index stays -1, the indexer throws
                        // ArgumentOutOfRangeException, and the catch ends the refit before any
                        // axis has changed.
                        minDate = CommonControlLibrary.Utils.ConvertStringDateTime(stockPrices[index].argument, formatter._formatX);
                    }

                    // A visible maximum equal to the last passed argument is handled like an open
                    // maximum, so the window ends at that last item.
                    var maxArg = stockPrices.LastOrDefault()?.argument;
                    if (diagram.AxisX.VisualRange.MaxValue.ToString() == "Max" || string.IsNullOrEmpty(diagram.AxisX.VisualRange.MaxValue.ToString())
                        || (!string.IsNullOrEmpty(maxArg) && diagram.AxisX.VisualRange.MaxValue.ToString() == maxArg))
                    {
                        // 차트 화면의 가장 오른쪽 데이터가 마지막일때 (현재 시세)
                        maxDate = CommonControlLibrary.Utils.ConvertStringDateTime(stockPrices.Last().argument, formatter._formatX);
                    }
                    else
                    {
                        maxDate = CommonControlLibrary.Utils.ConvertStringDateTime(diagram.AxisX.VisualRange.MaxValue.ToString(), formatter._formatX);
                    }

                    // Picks the visible series in the default pane on the primary Y axis. The
                    // price series, "trendLine" and any IfTrendLine series are left out, because
                    // prices are added separately below and drawn lines should not stretch the
                    // axis.
                    List<Series> allSeriesInMainPane = this.Series.Where(x =>
                        (x.SeriesView as XYDiagramSeriesViewBase).Pane != null && (x.SeriesView as XYDiagramSeriesViewBase).Pane.Equals(((XYDiagram2D)diagram).DefaultPane)
                        && (x.SeriesView as XYDiagramSeriesViewBase).AxisY.Equals(diagram.AxisY)
                        && x.Name != "trendLine" && x.Name != "주가" && !x.Name.Contains("IfTrendLine") && x.Visible
                    ).Select(x => x as Series).ToList();

                    List<double> values = new List<double>();

                    // 메인pane의 AxisY 범위 갱신
                    foreach (Series ser in allSeriesInMainPane)
                    {
                        // Passing false only looks the series up, so a series with no registered
                        // collection does not get an empty entry created as a side effect. In that
                        // case its bound points are read instead.
                        ObservableCollection<MODEL_SubIndicatorValue> source = GetObservableCollcetion(ser, false);
                        if (source == null)
                        {
                            for (int i = 0; i < ser.Points.Count; i++)
                            {
                                DateTime pointDateTime = CommonControlLibrary.Utils.ConvertStringDateTime(ser.Points[i].Argument, formatter._formatX);
                                if (pointDateTime.Ticks >= minDate.Ticks && pointDateTime.Ticks <= maxDate.Ticks)
                                {
                                    // NaN values are skipped. The NaN placeholders that
                                    // AddIndicatorSeriesPoints appends therefore do not turn Min
                                    // or Max into NaN.
                                    if (!double.IsNaN(ser.Points[i].Values[0]))
                                        values.Add(ser.Points[i].Values[0]);
                                }
                            }
                        }
                        else
                        {
                            for (int i = 0; i < source.Count; i++)
                            {
                                DateTime pointDateTime = CommonControlLibrary.Utils.ConvertStringDateTime(source[i].Argument, formatter._formatX);
                                if (pointDateTime.Ticks >= minDate.Ticks && pointDateTime.Ticks <= maxDate.Ticks)
                                {
                                    if (!double.IsNaN(source[i].Value))
                                        values.Add(source[i].Value);
                                }
                            }
                        }
                    }

                    // Counts the passed items inside the window. Their low and high are the price
                    // extremes for the primary axis.
                    int tempCount = 0;
                    for (int i = 0; i < stockPrices.Count; i++)
                    {
                        DateTime priceDateTime = CommonControlLibrary.Utils.ConvertStringDateTime(stockPrices[i].argument, formatter._formatX);
                        if (priceDateTime.Ticks >= minDate.Ticks && priceDateTime.Ticks <= maxDate.Ticks)
                        {
                            tempCount += 1;
                            values.Add(stockPrices[i].low);
                            values.Add(stockPrices[i].high);
                        }
                    }

                    // For example, if the window holds lows 100, 101, 99, highs 103, 104, 102 and
                    // an indicator value of 98.5, the axis becomes 98.5 to 104 and tempCount is 3.
                    // If no values are found, the axis keeps its old range.
                    if (values.Count > 0)
                    {
                        // The whole and visual ranges get the same bounds, so the axis shows
                        // exactly the visible data span.
                        diagram.AxisY.WholeRange.MinValue = values.Min();
                        diagram.AxisY.VisualRange.MinValue = values.Min();

                        diagram.AxisY.WholeRange.MaxValue = values.Max();
                        diagram.AxisY.VisualRange.MaxValue = values.Max();
                    }

                    if (this.Series["지수"].Points.Count > 0)
                    {
                        // The "지수" points are filtered by DateTimeArgument, not by their argument
                        // string. The axis minimum comes from Values[0] and the maximum from
                        // Values[1], so each point needs at least two values with the lower one
                        // first.
                        SeriesPoint[] indexSeriesPoints = this.Series["지수"].Points.Cast<SeriesPoint>().Where(x => x.DateTimeArgument.Ticks >= minDate.Ticks && x.DateTimeArgument.Ticks <= maxDate.Ticks).ToArray();

                        if (indexSeriesPoints.Length > 0)
                        {
                            AxisYBase indexAxisY = ((XYDiagramSeriesViewBase)this.Series["지수"].View).AxisY;
                            indexAxisY.WholeRange.MinValue = indexSeriesPoints.Min(x => x.Values[0]);
                            indexAxisY.VisualRange.MinValue = indexSeriesPoints.Min(x => x.Values[0]);

                            indexAxisY.WholeRange.MaxValue = indexSeriesPoints.Max(x => x.Values[1]);
                            indexAxisY.VisualRange.MaxValue = indexSeriesPoints.Max(x => x.Values[1]);
                        }
                    }

                    // 서브지표 pane의 AxisY 범위 갱신
                    for (int paneIndex = 0; paneIndex < ((XYDiagram2D)diagram).Panes.Count; paneIndex++)
                    {
                        List<Series> allSeriesInSelectedPane = this.Series.Where(x =>
                            (x.SeriesView as XYDiagramSeriesViewBase).Pane != null && (x.SeriesView as XYDiagramSeriesViewBase).Pane.Equals(((XYDiagram2D)diagram).Panes[paneIndex])
                        ).Select(x => x as Series).ToList();

                        if (allSeriesInSelectedPane.Count > 0)
                        {
                            List<double> subDatas = new List<double>();
                            foreach (Series ser in allSeriesInSelectedPane)
                            {
                                // Each series in an extra pane is expected to have an indicator
                                // collection as its DataSource. Any other source gives null here,
                                // and the resulting exception ends the refit through the catch.
                                var source = ser.DataSource as ObservableCollection<MODEL_SubIndicatorValue>;
                                subDatas.AddRange(source.Where(x =>
                                {
                                    DateTime argumentDateTime = CommonControlLibrary.Utils.ConvertStringDateTime(x.Argument, formatter._formatX);
                                    return argumentDateTime.Ticks >= minDate.Ticks && argumentDateTime.Ticks <= maxDate.Ticks && !double.IsNaN(x.Value);
                                }).Select(x => x.Value).ToList());
                            }

                            if (subDatas.Count > 0)
                            {
                                // The range goes to the Y axis of the pane's first series, which
                                // assumes that every series in the pane shares that axis.
                                AxisYBase subAxisY = ((XYDiagramSeriesViewBase)allSeriesInSelectedPane[0].View).AxisY;
                                subAxisY.WholeRange.MinValue = subDatas.Min();
                                subAxisY.VisualRange.MinValue = subDatas.Min();
                                subAxisY.WholeRange.MaxValue = subDatas.Max();
                                subAxisY.VisualRange.MaxValue = subDatas.Max();
                            }
                        }
                    }

                    // The candle count is only published after every axis has been fitted without
                    // an exception.
                    _axisXCount = tempCount;
                }
                catch (Exception ex)
                { }
            }
        }

        /// <summary>
        /// Keeps one collection per series. With make true, an unknown series gets a new empty
        /// collection registered for it. With make false, an unknown series returns null.
        /// Registering a collection does not make it the series' DataSource.
        /// </summary>
        public ObservableCollection<MODEL_SubIndicatorValue> GetObservableCollcetion(Series series, bool make = true)
        {
            
            if (this.subIndicatorSources.ContainsKey(series))
                return this.subIndicatorSources[series];
            else
            {
                if (make)
                {
                    var collection = new ObservableCollection<MODEL_SubIndicatorValue>();
                    this.subIndicatorSources.Add(series, collection);
                    return collection;
                }
                else
                    return null;
            }
        }

        /// <summary>
        /// Inserts at position 0, so the newest series added comes first when Series is enumerated.
        /// </summary>
        public void AddSeries(Series series)
        {
            if (InvokeRequired)
            {
                try
                {
                    Invoke(new AddSeriesDelegate(AddSeries), series);
                }
                catch (ObjectDisposedException e)
                {
                }
            }
            else
            {
                this.Series.Insert(0, series);
            }
        }

        /// <summary>
        /// Chooses what to do by the exact runtime types of the series' DataSource and of data, and
        /// ignores any other combination. A list is inserted item by item at the same index, so it
        /// ends up reversed: inserting [a, b, c] at 0 gives c, b, a. A single indicator value goes
        /// to the registered collection, or nowhere if there is none, while a list goes straight
        /// into the DataSource.
        /// </summary>
        public void InsertSeriesPoints(Series series, int index, object data)
        {
            if (InvokeRequired)
            {
                try
                {
                    Invoke(new InsertSeriesPointsDelegate(InsertSeriesPoints), series, index, data);
                }
                catch (ObjectDisposedException e)
                {
                }
            }
            else
            {
                if (series.DataSource.GetType() == typeof(ObservableCollection<MODEL_StockPrice>))
                {
                    if (data.GetType() == typeof(MODEL_StockPrice))
                        (series.DataSource as ObservableCollection<MODEL_StockPrice>).Insert(index, data as MODEL_StockPrice);
                    else if (data.GetType() == typeof(List<MODEL_StockPrice>))
                    {
                        List<MODEL_StockPrice> s = data as List<MODEL_StockPrice>;
                        for (int i = 0; i < s.Count; i++)
                            (series.DataSource as ObservableCollection<MODEL_StockPrice>).Insert(index, s[i]);
                    }
                }
                else if (series.DataSource.GetType() == typeof(ObservableCollection<MODEL_SubIndicatorValue>))
                {
                    if (data.GetType() == typeof(MODEL_SubIndicatorValue))
                        GetObservableCollcetion(series, false)?.Insert(index, data as MODEL_SubIndicatorValue);
                    else if (data.GetType() == typeof(List<MODEL_SubIndicatorValue>))
                    {
                        List<MODEL_SubIndicatorValue> s = data as List<MODEL_SubIndicatorValue>;
                        for (int i = 0; i < s.Count; i++)
                            (series.DataSource as ObservableCollection<MODEL_SubIndicatorValue>).Insert(index, s[i]);
                    }
                }
            }
        }

        /// <summary>
        /// Appends with the same type dispatch as InsertSeriesPoints, so a list keeps its order at
        /// the end of the collection. Edits to the bound collection reach the chart through its
        /// change notifications.
        /// </summary>
        public void AddSeriesPoints(Series series, object data)
        {
            if (InvokeRequired)
            {
                try
                {
                    Invoke(new AddSeriesPointsDelegate(AddSeriesPoints), series, data);
                }
                catch (ObjectDisposedException e)
                {
                }
            }
            else
            {
                if (series.DataSource.GetType() == typeof(ObservableCollection<MODEL_StockPrice>))
                {
                    if (data.GetType() == typeof(MODEL_StockPrice))
                        (series.DataSource as ObservableCollection<MODEL_StockPrice>).Add(data as MODEL_StockPrice);
                    else if (data.GetType() == typeof(List<MODEL_StockPrice>))
                    {
                        List<MODEL_StockPrice> s = data as List<MODEL_StockPrice>;
                        for (int i = 0; i < s.Count; i++)
                            (series.DataSource as ObservableCollection<MODEL_StockPrice>).Add(s[i]);
                    }
                }
                else if (series.DataSource.GetType() == typeof(ObservableCollection<MODEL_SubIndicatorValue>))
                {
                    if (data.GetType() == typeof(MODEL_SubIndicatorValue))
                        GetObservableCollcetion(series, false)?.Add(data as MODEL_SubIndicatorValue);
                    else if (data.GetType() == typeof(List<MODEL_SubIndicatorValue>))
                    {
                        List<MODEL_SubIndicatorValue> s = data as List<MODEL_SubIndicatorValue>;
                        for (int i = 0; i < s.Count; i++)
                            (series.DataSource as ObservableCollection<MODEL_SubIndicatorValue>).Add(s[i]);
                    }
                }
            }
        }

        /// <summary>
        /// Appends a NaN placeholder with the given argument to each listed series' registered
        /// collection. This keeps indicator collections as long as the price data, so later updates
        /// can find the argument and fill in the value. Series with no registered collection are
        /// skipped.
        /// </summary>
        public void AddIndicatorSeriesPoints(List<MODEL_IndicatorAddPointTemporary> serieses)
        {
            if (InvokeRequired)
            {
                try
                {
                    Invoke(new AddIndicatorSeriesPointsDelegate(AddIndicatorSeriesPoints), serieses);
                }
                catch (ObjectDisposedException e)
                {
                }
            }
            else
            {
                for (int i = 0; i < serieses.Count; i++)
                {
                    GetObservableCollcetion(serieses[i].Series, false)?.Add(new MODEL_SubIndicatorValue()
                    {
                        Argument = serieses[i].Argument,
                        Value = double.NaN
                    });
                }
            }
        }

        /// <summary>
        /// Prices are replaced only when index is inside the collection, and any other index does
        /// nothing. For indicators, an empty incoming Argument takes the argument already stored at
        /// index, so callers can send a value alone. The entry is replaced only when its value
        /// actually changes, which saves a needless redraw.
        /// </summary>
        public void UpdateSeriesPoints(Series series, int index, object data)
        {
            if (InvokeRequired)
            {
                try
                {
                    Invoke(new UpdateSeriesPointsDelegate(UpdateSeriesPoints), series, index, data);
                }
                catch (ObjectDisposedException e)
                {
                }
            }
            else
            {
                if (series.DataSource.GetType() == typeof(ObservableCollection<MODEL_StockPrice>))
                {
                    if (index >= 0 && index < (series.DataSource as ObservableCollection<MODEL_StockPrice>).Count)
                        (series.DataSource as ObservableCollection<MODEL_StockPrice>)[index] = data as MODEL_StockPrice;
                }
                else if (series.DataSource.GetType() == typeof(ObservableCollection<MODEL_SubIndicatorValue>))
                {
                    ObservableCollection<MODEL_SubIndicatorValue> subIndicator = GetObservableCollcetion(series, false);
                    if (subIndicator == null)
                        return;

                    MODEL_SubIndicatorValue target = data as MODEL_SubIndicatorValue;
                    if (string.IsNullOrEmpty(target.Argument))
                        target.Argument = subIndicator[index].Argument;

                    // Without this check, NaN != NaN evaluates to true and an unchanged
                    // placeholder would be replaced on every call.
                    if (double.IsNaN(subIndicator[index].Value) && double.IsNaN((target).Value)) //둘다 NaN일때 패스
                        return;

                    if (subIndicator[index].Value != (target).Value)
                    {
                        Console.WriteLine($"보조지표 업데이트 (index: {index})");
                        subIndicator[index] = target;
                    }
                }
            }
        }

        /// <summary>
        /// Finds the position by matching Argument strings, scanning from the end so the most
        /// recent entries are checked first. Price lookups always search the stockPrices field,
        /// whatever collection the series is bound to. This overload does its search on the
        /// caller's thread, and only the overload it calls marshals to the UI thread. When nothing
        /// matches, index stays -1 and is passed on unchanged, and the price branch there ignores
        /// it.
        /// </summary>
        public void UpdateSeriesPoints(Series series, object data)
        {
            int index = -1;
            if (series.DataSource.GetType() == typeof(ObservableCollection<MODEL_StockPrice>))
            {
                MODEL_StockPrice target = data as MODEL_StockPrice;
                for (int i = stockPrices.Count - 1; i >= 0; i--)
                {
                    if (stockPrices[i].Argument == target.Argument)
                    {
                        index = i;
                        break;
                    }
                }
            }
            else if (series.DataSource.GetType() == typeof(ObservableCollection<MODEL_SubIndicatorValue>))
            {
                ObservableCollection<MODEL_SubIndicatorValue> subIndicator = GetObservableCollcetion(series, false);
                if (subIndicator == null)
                    return;

                if (subIndicator.Count > 0)
                {
                    MODEL_SubIndicatorValue target = data as MODEL_SubIndicatorValue;
                    for (int i = subIndicator.Count - 1; i >= 0; i--)
                    {
                        if (subIndicator[i].Argument == target.Argument)
                        {
                            index = i;
                            break;
                        }
                    }
                }
            }

            UpdateSeriesPoints(series, index, data);
        }

        /// <summary>
        /// Fills or refreshes a single-value indicator from a full list of values. With true, a
        /// collection is created for an unregistered series. An empty collection is seeded once
        /// prices are ready. A collection of the same length has its changed entries replaced in
        /// place, keeping each argument. Any other length, such as 100 stored against 101 incoming,
        /// changes nothing.
        /// </summary>
        public void UpdateSeriesIndicatorData(Series series, List<double> datas)
        {
            if (InvokeRequired)
            {
                try
                {
                    Invoke(new UpdateSeriesIndicatorDataDelegate(UpdateSeriesIndicatorData), series, datas);
                }
                catch (ObjectDisposedException e)
                {
                }
            }
            else
            {
                ObservableCollection<MODEL_SubIndicatorValue> subIndicator = GetObservableCollcetion(series, true);
                if (subIndicator == null)
                    return;

                if (subIndicator.Count == 0)
                {
                    if (!bstockPriceInited)
                        return;

                    // Used to parse the last seeded argument and to format the next one when the
                    // values outnumber the candles.
                    string format = (((AxisLabel)diagram.AxisX.Label).Formatter as AxisLabelXFormatter)?._formatX;
                    for (int i = 0; i < datas.Count; i++)
                    {
                        string argument = string.Empty;
                        // Values beyond the candles get arguments extended from the previous entry
                        // by getNextArgument. For example, on a "D" chart whose third and last
                        // candle is a Friday, a fourth value is placed on the following Monday.
                        if (i >= stockPrices.Count)
                            argument = getNextArgument(DateTime.ParseExact(subIndicator[subIndicator.Count - 1].Argument, format, null)).ToString(format);
                        else
                            argument = stockPrices[i].Argument;
                        subIndicator.Add(
                            new MODEL_SubIndicatorValue()
                            {
                                Argument = argument,
                                Value = datas[i]
                            });
                    }
                }
                else if (subIndicator.Count == datas.Count)
                {
                    for (int i = 0; i < datas.Count; i++)
                    {
                        // Both NaN means the placeholder is unchanged. This skip is needed because
                        // a NaN-to-NaN comparison would otherwise count as a change.
                        if (double.IsNaN(subIndicator[i].Value) && double.IsNaN(datas[i]))
                        {
                            continue;
                        }

                        if (subIndicator[i].Value != datas[i])
                        {
                            // Infinite values are only logged and are still stored, so they reach
                            // the axis fitting in AxisYViewChange.
                            if (double.IsInfinity(datas[i]))
                                Console.WriteLine("data isInfinity");
                            subIndicator[i] = new MODEL_SubIndicatorValue()
                            {
                                Argument = subIndicator[i].Argument,
                                Value = datas[i]
                            };
                        }
                    }
                }
            }
        }

        /// <summary>
        /// The two-value version of UpdateSeriesIndicatorData. It uses false, so an unregistered
        /// series is ignored. Seeding copies arguments only from stockPrices, so datas must not
        /// outnumber the candles at that point.
        /// </summary>
        public void UpdateRangeSeriesData(Series series, List<MODEL_SubIndicatorValue> datas)
        {
            if (InvokeRequired)
            {
                try
                {
                    Invoke(new UpdateRangeSeriesDataDelegate(UpdateRangeSeriesData), series, datas);
                }
                catch (ObjectDisposedException e)
                {
                }
            }
            else
            {

                ObservableCollection<MODEL_SubIndicatorValue> subIndicator = GetObservableCollcetion(series, false);
                if (subIndicator == null)
                    return;

                if (subIndicator.Count == 0)
                {
                    if (!bstockPriceInited)
                        return;

                    for (int i = 0; i < datas.Count; i++)
                    {
                        subIndicator.Add(
                            new MODEL_SubIndicatorValue()
                            {
                                Argument = stockPrices[i].Argument,
                                Value = datas[i].Value,
                                SecondValue = datas[i].SecondValue
                            });
                    }
                }
                else if (subIndicator.Count == datas.Count)
                {
                    for (int i = 0; i < datas.Count; i++)
                    {
                        // An entry is skipped only when all four values are NaN. If just one pair
                        // is NaN the comparison below still counts as a change: stored (NaN, 5)
                        // against new (NaN, 5) is rewritten, because NaN != NaN.
                        if (double.IsNaN(subIndicator[i].Value) && double.IsNaN(datas[i].Value) && double.IsNaN(subIndicator[i].SecondValue) && double.IsNaN(datas[i].SecondValue))
                        {
                            continue;
                        }

                        if (subIndicator[i].Value != datas[i].Value || subIndicator[i].SecondValue != datas[i].SecondValue)
                        {
                            subIndicator[i] = new MODEL_SubIndicatorValue()
                            {
                                Argument = subIndicator[i].Argument,
                                Value = datas[i].Value,
                                SecondValue = datas[i].SecondValue
                            };
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Splits each pair of values between two range series. When the positive value is strictly
        /// greater, the positive series gets both values and the negative series gets a NaN pair.
        /// Otherwise the reverse happens. Both inputs must be the same length, and both collections
        /// must be registered and the same length. If not, nothing changes.
        /// </summary>
        public void UpdatePositiveNegativeSeriesData(Series positiveSeries, Series negativeSeries, List<double> positiveDatas, List<double> negativeDatas)
        {
            if (InvokeRequired)
            {
                try
                {
                    Invoke(new UpdatePositiveNegativeSeriesDataDelegate(UpdatePositiveNegativeSeriesData), positiveSeries, negativeSeries, positiveDatas, negativeDatas);
                }
                catch (ObjectDisposedException e)
                {
                }
            }
            else
            {
                if (positiveDatas.Count != negativeDatas.Count)
                    return;

                ObservableCollection<MODEL_SubIndicatorValue> positiveSource = GetObservableCollcetion(positiveSeries, false);
                ObservableCollection<MODEL_SubIndicatorValue> negativeSource = GetObservableCollcetion(negativeSeries, false);

                if (positiveSource == null || negativeSource == null)
                    return;

                if (positiveSource.Count != negativeSource.Count)
                    return;
                if (positiveSource.Count == 0)
                {
                    if (!bstockPriceInited)
                        return;

                    string format = (((AxisLabel)diagram.AxisX.Label).Formatter as AxisLabelXFormatter)?._formatX;
                    for (int i = 0; i < positiveDatas.Count; i++)
                    {
                        string argument = string.Empty;
                        if (i >= stockPrices.Count)
                            argument = getNextArgument(DateTime.ParseExact(positiveSource[positiveSource.Count - 1].Argument, format, null)).ToString(format);
                        else
                            argument = stockPrices[i].Argument;
                        
                        // Strictly greater, so equal values and any comparison involving NaN go to
                        // the negative series. For example, 12 against 10 goes to the positive
                        // series and 9 against 10 goes to the negative one.
                        bool compare = positiveDatas[i] > negativeDatas[i];
                        if (compare)
                        {
                            positiveSource.Add(
                            new MODEL_SubIndicatorValue()
                            {
                                Argument = argument,
                                Value = positiveDatas[i],
                                SecondValue = negativeDatas[i]
                            });
                            negativeSource.Add(
                            new MODEL_SubIndicatorValue()
                            {
                                Argument = argument,
                                Value = double.NaN,
                                SecondValue = double.NaN
                            });
                        }
                        else
                        {
                            negativeSource.Add(
                            new MODEL_SubIndicatorValue()
                            {
                                Argument = argument,
                                Value = positiveDatas[i],
                                SecondValue = negativeDatas[i]
                            });
                            positiveSource.Add(
                            new MODEL_SubIndicatorValue()
                            {
                                Argument = argument,
                                Value = double.NaN,
                                SecondValue = double.NaN
                            });
                        }
                    }
                }
                else
                {
                    for (int i = 0; i < positiveDatas.Count; i++)
                    {
                        bool compare = positiveDatas[i] > negativeDatas[i];
                        if (compare)
                        {
                            // Only the receiving side is compared. When a point switches sides,
                            // that side held NaN placeholders, so the comparison shows a change
                            // and both entries are rewritten.
                            if (positiveSource[i].Value != positiveDatas[i] || positiveSource[i].SecondValue != negativeDatas[i])
                            {
                                positiveSource[i] = new MODEL_SubIndicatorValue()
                                {
                                    Argument = positiveSource[i].Argument,
                                    Value = positiveDatas[i],
                                    SecondValue = negativeDatas[i]
                                };
                                negativeSource[i] = new MODEL_SubIndicatorValue()
                                {
                                    Argument = positiveSource[i].Argument,
                                    Value = double.NaN,
                                    SecondValue = double.NaN
                                };
                            }

                        }
                        else
                        {
                            if (negativeSource[i].Value != positiveDatas[i] || negativeSource[i].SecondValue != negativeDatas[i])
                            {
                                negativeSource[i] = new MODEL_SubIndicatorValue()
                                {
                                    Argument = positiveSource[i].Argument,
                                    Value = positiveDatas[i],
                                    SecondValue = negativeDatas[i]
                                };
                                positiveSource[i] = new MODEL_SubIndicatorValue()
                                {
                                    Argument = positiveSource[i].Argument,
                                    Value = double.NaN,
                                    SecondValue = double.NaN
                                };
                            }
                            
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Trims the oldest entries from the front of each bound collection, down to maxCount.
        /// Every series bound to the price type trims the same stockPrices field, and repeating
        /// that is harmless once the count is at or below maxCount. Series with no DataSource, or
        /// indicator series with no registered collection, are passed over.
        /// </summary>
        public void RemoveRangeOverMax(int maxCount)
        {
            if (InvokeRequired)
            {
                try
                {
                    Invoke(new RemoveRangeOverMaxDelegate(RemoveRangeOverMax), maxCount);
                }
                catch (ObjectDisposedException e)
                {
                }
            }
            else
            {
                for (int i = 0; i < this.Series.Count; i++)
                {
                    Series series = this.Series[i];
                    if (series.DataSource == null)
                        continue;
                    if (series.DataSource.GetType() == typeof(ObservableCollection<MODEL_StockPrice>))
                    {
                        while (stockPrices.Count > maxCount)
                            stockPrices.RemoveAt(0);
                    }
                    else
                    {
                        ObservableCollection<MODEL_SubIndicatorValue> subIndicator = GetObservableCollcetion(series, false);
                        if (subIndicator == null)
                            continue;

                        if (series.Tag != null && series.Tag.GetType() == typeof(MODEL_SubIndicator.Indicator))
                        {
                            MODEL_SubIndicator.Indicator indicator = series.Tag as MODEL_SubIndicator.Indicator;
                            // ICHIMOKU collections keep midPeriod extra entries beyond maxCount.
                            // For example, a maxCount of 500 with a midPeriod of 26 keeps 526
                            // entries. The parameter has to be stored as a boxed int for this cast
                            // to work.
                            if (indicator.indicatorType == MODEL_SubIndicator.INDICATOR_TYPE.ICHIMOKU)
                            {
                                if (subIndicator.Count > (maxCount + ((int)indicator.parameters["midPeriod"])))
                                    while (subIndicator.Count > (maxCount + ((int)indicator.parameters["midPeriod"])))
                                        subIndicator.RemoveAt(0);
                            }
                            else
                            {
                                while (subIndicator.Count > maxCount)
                                    subIndicator.RemoveAt(0);
                            }
                        }
                        else
                        {
                            while (subIndicator.Count > maxCount)
                                subIndicator.RemoveAt(0);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Keeps one custom label per axis. The first call creates it with the given text, value
        /// and colours. Later calls rewrite the axis's first custom label in place, unless that
        /// label's Name equals this chart control's own Name.
        /// </summary>
        public void AddCustomLabel(AxisYBase axisY, double value, string lab, Color backColor, Color textColor)
        {
            if (InvokeRequired)
            {
                try
                {
                    Invoke(new AddCustomLabelDelegate(AddCustomLabel), axisY, value, lab, backColor, textColor);
                }
                catch (ObjectDisposedException e)
                {
                }
            }
            else
            {
                ICustomAxisLabel labels = ((Axis2D)axisY).CustomLabels.FirstOrDefault();

                if (labels == null)
                {
                    CustomAxisLabelCollection collection = ((Axis2D)axisY).CustomLabels;
                    CustomAxisLabel newLabel = new CustomAxisLabel()
                    {
                        Visible = true,
                        Font = new Font("Consolas", 8f),
                        GridLineVisible = false,
                        Name = lab,
                        AxisValue = value,
                        BackColor = backColor,
                        TextColor = textColor
                    };

                    collection.Add(newLabel);
                }
                else
                {
                    CustomAxisLabel cLabel = labels as CustomAxisLabel;

                    if (cLabel.Name != this.Name)
                    {
                        cLabel.Name = lab;
                        cLabel.AxisValue = value;
                        cLabel.BackColor = backColor;
                        cLabel.TextColor = textColor;
                    }
                }
            }
        }

        /// <summary>
        /// Clears the series highlights and resets legend custom items to a regular 8-point font in
        /// the parent's font family, so Parent must be set. It also clears the selected flag on
        /// constant-line, price-info, trend-line and text-annotation models found in tags. Only
        /// those flags change here, apart from the series highlights and legend fonts.
        /// </summary>
        public void ClearChartElementSelection()
        {
            ClearSeriesSelection();

            foreach (Legend legend in Legends)
                foreach (CustomLegendItem item in legend.CustomItems)
                    item.Font = new Font(Parent.Font.FontFamily, 8f, FontStyle.Regular);


            foreach (ConstantLine line in diagram.AxisY.ConstantLines)
                if (line.Tag != null && line.Tag.GetType() == typeof(MODEL_ConstantLine))
                    (line.Tag as MODEL_ConstantLine).selected = false;

            foreach (SecondaryAxisY axis in diagram.SecondaryAxesY)
                foreach (ConstantLine line in axis.ConstantLines)
                    if (line.Tag != null && line.Tag.GetType() == typeof(MODEL_ConstantLine))
                        (line.Tag as MODEL_ConstantLine).selected = false;

            foreach (SecondaryAxisX axis in diagram.SecondaryAxesX)
                foreach (ConstantLine line in axis.ConstantLines)
                    if (line.Tag != null && line.Tag.GetType() == typeof(MODEL_ConstantLine))
                        (line.Tag as MODEL_ConstantLine).selected = false;

            foreach (ConstantLine line in diagram.AxisX.ConstantLines)
            {
                if (line.Tag != null && line.Tag.GetType() == typeof(MODEL_PriceInfo))
                {
                    MODEL_PriceInfo c = line.Tag as MODEL_PriceInfo;
                    c.selected = false;
                }
            }

            foreach (Series series in this.Series)
            {
                if (series.Tag != null && series.Tag.GetType() == typeof(MODEL_TrendLine))
                {
                    MODEL_TrendLine lineInfo = series.Tag as MODEL_TrendLine;
                    lineInfo.selected = false;
                }
            }

            foreach (Annotation ann in this.AnnotationRepository)
            {
                if (ann.Tag != null && ann.Tag.GetType() == typeof(MODEL_TextAnnotation))
                    (ann.Tag as MODEL_TextAnnotation).selected = false;
            }
        }

        /// <summary>
        /// Counts the steps between two dates along the price points. It counts the points inside
        /// the inclusive window and subtracts one, and the result is negative when from is later
        /// than to. For example, with points at 09:00 to 09:04, from 09:01 to 09:03 gives 2 and the
        /// reverse gives -2. A window with no point or one point gives 0.
        /// </summary>
        public int GetCountBetweenArguments(DateTime from, DateTime to)
        {
            string format = (((AxisLabel)diagram.AxisX.Label).Formatter as AxisLabelXFormatter)?._formatX;

            bool reverse = false;
            if (from > to)
            {
                reverse = true;
                DateTime temp = to;
                to = from;
                from = temp;
            }

            int count = -1;
            for (int i = 0; i < this.Series["주가"].Points.Count; i++)
            {
                SeriesPoint point = this.Series["주가"].Points[i];
                string arg = point.Argument;
                DateTime pointDateTime = CommonControlLibrary.Utils.ConvertStringDateTime(arg, format);
                if (from.Ticks <= pointDateTime.Ticks && pointDateTime.Ticks <= to.Ticks)
                {
                    count++; // 더해주지 않고 0으로 리턴 되기때문에 보정
                }
            }
            if (count > -1)
            {
                if (!reverse)
                    return count;
                else
                    return -count;
            }
            else
                return 0;
        }

        /// <summary>
        /// Returns 0 when the X label has no usable format, because the strings cannot be parsed
        /// into dates without one.
        /// </summary>
        public int GetCountBetweenArguments(string from, string to)
        {
            string format = (((AxisLabel)diagram.AxisX.Label).Formatter as AxisLabelXFormatter)?._formatX;
            if (string.IsNullOrEmpty(format))
                return 0;

            return GetCountBetweenArguments(CommonControlLibrary.Utils.ConvertStringDateTime(from, format), CommonControlLibrary.Utils.ConvertStringDateTime(to, format));
        }

        /// <summary>
        /// Returns the argument that lies count price points right of from, or left of it for a
        /// negative count, matching from by exact string. With arguments A, B, C, D and from B, a
        /// count of 2 gives D, -1 gives A and 3 gives null. A count of 0 returns from unchanged,
        /// and a from that is not found gives null.
        /// </summary>
        public string GetSideArguments(string from, int count)
        {
            string format = (((AxisLabel)diagram.AxisX.Label).Formatter as AxisLabelXFormatter)?._formatX;
            DateTime d = CommonControlLibrary.Utils.ConvertStringDateTime(from, format);
            if (count > 0)
            {
                int countedPoint = -1;
                for (int i = 0; i < this.Series["주가"].Points.Count; i++)
                {
                    SeriesPoint point = this.Series["주가"].Points[i];
                    string arg = point.Argument;
                    if (arg == from)
                    {
                        countedPoint = 0;
                    }

                    if (countedPoint > -1)
                    {
                        if (countedPoint == count)
                            return arg;
                        countedPoint++;
                    }
                }
            }
            else if (count < 0)
            {
                int countedPoint = -1;

                for (int i = this.Series["주가"].Points.Count - 1; i >= 0; i--)
                {
                    SeriesPoint point = this.Series["주가"].Points[i];
                    string arg = point.Argument;
                    if (arg == from)
                    {
                        countedPoint = 0;
                    }

                    if (countedPoint > -1)
                    {
                        if (countedPoint == Math.Abs(count))
                            return arg;
                        countedPoint++;
                    }
                }
            }
            else
                return from;
            return null;
        }

        /// <summary>
        /// Returns the next bar time for the selected chart type. "Y" adds a year, "M" a month and
        /// "W" seven days. "D" moves to the next weekday. "m" and "s" add the parsed tick, then
        /// push forward a day at a time while the result falls on a weekend, keeping the time of
        /// day. For example, Friday 23:59:30 plus 60 seconds becomes Monday 00:00:30. Any other
        /// type, or a tick that is zero or does not parse, gives DateTime.MinValue.
        /// </summary>
        public DateTime getNextArgument(DateTime value)
        {
            DateTime result = DateTime.MinValue;

            switch (SELECT_CHART_TYPE)
            {
                case "Y":
                    result = value.AddYears(1);
                    break;

                case "M":
                    result = value.AddMonths(1);
                    break;

                case "W":
                    result = value.AddDays(7);
                    break;

                case "D":
                    result = value.AddDays(1);
                    while (result.DayOfWeek == DayOfWeek.Saturday || result.DayOfWeek == DayOfWeek.Sunday)
                    {
                        result = result.AddDays(1);
                    }
                    break;

                case "m":
                    int.TryParse(SELECT_CHART_TICK, out int m);
                    if (m != 0)
                    {
                        result = value.AddMinutes((double)m);
                        while (result.DayOfWeek == DayOfWeek.Saturday || result.DayOfWeek == DayOfWeek.Sunday)
                        {
                            result = result.AddDays(1);
                        }
                    }
                    break;

                case "s":
                    int.TryParse(SELECT_CHART_TICK, out int s);
                    if (s != 0)
                    {
                        result = value.AddSeconds((double)s);
                        while (result.DayOfWeek == DayOfWeek.Saturday || result.DayOfWeek == DayOfWeek.Sunday)
                        {
                            result = result.AddDays(1);
                        }
                    }
                    break;
            }

            return result;
        }

        /// <summary>
        /// Recounts the visible candles for the new X range, converting every "주가" argument with
        /// the label format. An empty bound leaves that side open, and with both bounds empty every
        /// point is counted.
        /// </summary>
        private void QuatebexStockChart_Zoom(object sender, ChartZoomEventArgs e)
        {
            string format = (((AxisLabel)diagram.AxisX.Label).Formatter as AxisLabelXFormatter)?._formatX;

            List<DateTime> arguments = this.Series["주가"].Points.Select(x => CommonControlLibrary.Utils.ConvertStringDateTime(x.Argument.ToString(), format)).ToList();
            if (string.IsNullOrEmpty(e.NewXRange.MinValue.ToString()) && string.IsNullOrEmpty(e.NewXRange.MaxValue.ToString()))
                _axisXCount = arguments.Count;
            else
            {
                if (string.IsNullOrEmpty(e.NewXRange.MinValue.ToString()))
                {
                    DateTime max = CommonControlLibrary.Utils.ConvertStringDateTime(e.NewXRange.MaxValue.ToString(), format);
                    _axisXCount = arguments.Where(x => x.Ticks <= max.Ticks).Count();
                }
                else if (string.IsNullOrEmpty(e.NewXRange.MaxValue.ToString()))
                {
                    DateTime min = CommonControlLibrary.Utils.ConvertStringDateTime(e.NewXRange.MinValue.ToString(), format);
                    _axisXCount = arguments.Where(x => x.Ticks >= min.Ticks).Count();
                }
                else
                {
                    DateTime min = CommonControlLibrary.Utils.ConvertStringDateTime(e.NewXRange.MinValue.ToString(), format);
                    DateTime max = CommonControlLibrary.Utils.ConvertStringDateTime(e.NewXRange.MaxValue.ToString(), format);
                    _axisXCount = arguments.Where(x => x.Ticks >= min.Ticks && x.Ticks <= max.Ticks).Count();
                }
            }
        }

        /// <summary>
        /// Tracks dragged constant lines. A string axis value comes from a qualitative axis: a
        /// constant-line model takes the value as its title and current value, and a price-info
        /// line updates before when its old value equals before, and after otherwise. A numeric
        /// value is rounded to 2 decimals, so 1234.5678 becomes 1234.57, and is assumed to be a
        /// double with a constant-line model as its tag.
        /// </summary>
        private void QuatebexStockChart_ConstantLineMoved(object sender, ConstantLineMovedEventArgs e)
        {
            if (e.ConstantLine.Tag == null)
                return;

            if (e.ConstantLine.AxisValue.GetType() == typeof(string))
            {
                if (e.ConstantLine.Tag.GetType() == typeof(MODEL_ConstantLine))
                {
                    e.ConstantLine.Title.Text = e.ConstantLine.AxisValue.ToString();
                    (e.ConstantLine.Tag as MODEL_ConstantLine).currentValue = e.ConstantLine.AxisValue;
                }
                else if (e.ConstantLine.Tag.GetType() == typeof(MODEL_PriceInfo))
                {
                    MODEL_PriceInfo info = e.ConstantLine.Tag as MODEL_PriceInfo;
                    if (e.OldValue.ToString() == info.before)
                        info.before = e.ConstantLine.AxisValue.ToString();
                    else
                        info.after = e.ConstantLine.AxisValue.ToString();
                }
            }
            else
            {
                e.ConstantLine.Title.Text = Math.Round((double)e.ConstantLine.AxisValue, 2).ToString();
                (e.ConstantLine.Tag as MODEL_ConstantLine).currentValue = Math.Round((double)e.ConstantLine.AxisValue, 2);
            }
        }

        /// <summary>
        /// Colours bars only for series tagged with indicator data whose view type is Bar. NONE
        /// uses the line colour. ZERO_BASELINE uses the upper colour above zero, with zero itself
        /// counting as lower. Any other compare type uses the lower colour for the first bar or a
        /// fall from the previous bar, and the upper colour otherwise. So values 3, 5, 5, 4 come
        /// out lower, upper, upper, lower, and a missing colour becomes Color.Empty.
        /// </summary>
        private void QuatebexStockChart_CustomDrawSeriesPoint(object sender, CustomDrawSeriesPointEventArgs e)
        {
            if (e.Series.Tag == null || e.Series.Tag.GetType() != typeof(MODEL_SubIndicator.Indicator.IndicatorData))
                return;

            MODEL_SubIndicator.Indicator.IndicatorData indicatorData = e.Series.Tag as MODEL_SubIndicator.Indicator.IndicatorData;
            if (indicatorData != null)
            {
                if (indicatorData.viewType == ViewType.Bar)
                {
                    int index = e.Series.Points.IndexOf(e.SeriesPoint);
                    switch (indicatorData.barStyle.compareType)
                    {
                        case MODEL_SubIndicator.Indicator.BarStyle.COMPARE_TYPE.NONE:
                            e.SeriesDrawOptions.Color = indicatorData.lineColor;
                            break;

                        case MODEL_SubIndicator.Indicator.BarStyle.COMPARE_TYPE.ZERO_BASELINE:
                            if (e.SeriesPoint.Values[0] > 0)
                                e.SeriesDrawOptions.Color = indicatorData.barStyle.upperColor.HasValue ? indicatorData.barStyle.upperColor.Value : Color.Empty;
                            else
                                e.SeriesDrawOptions.Color = indicatorData.barStyle.lowerColor.HasValue ? indicatorData.barStyle.lowerColor.Value : Color.Empty;

                            break;

                        default:
                            double prevValue = double.NaN;
                            if (index > 0)
                                prevValue = e.Series.Points[index - 1].Values[0];

                            if (index == 0 || prevValue > e.SeriesPoint.Values[0])
                                e.SeriesDrawOptions.Color = indicatorData.barStyle.lowerColor.HasValue ? indicatorData.barStyle.lowerColor.Value : Color.Empty;
                            else
                                e.SeriesDrawOptions.Color = indicatorData.barStyle.upperColor.HasValue ? indicatorData.barStyle.upperColor.Value : Color.Empty;

                            break;
                    }
                }
            }
        }

        private void InitializeComponent()
        {
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // QuatebexStockChart
            // 
            this.SeriesSerializable = new Series[] {};
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);

        }

        /// <summary>
        /// Returns the live collection bound to the "주가" series, not a copy. Callers that edit it
        /// skip the Invoke marshalling the public mutators use.
        /// </summary>
        internal ObservableCollection<MODEL_StockPrice> GetStockSeries()
        {
            return stockPrices;
        }
    }
}
