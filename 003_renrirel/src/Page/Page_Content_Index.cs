/*
 * A WinForms user control shows one index code as an info grid plus a price chart with indicator
 * panes. RequestNewIndexKey switches the code: it saves the old chart state, drops the old
 * real-time price feed, updates the shared _MODEL_CODE_INFO, requests info data and persists the
 * code to the INI settings. RequestChartData resets the chart, picks the X-label format for the
 * chart type, requests chart data and swaps the "주가" series between a line view and a candlestick
 * view. UpdateDefaultInfoGrid moves incoming info onto the UI thread. AxisViewChange rescales the
 * "지수" pane's Y axis to the visible X range, parsing arguments with the same format string the
 * axis labels use.
 */
#region Using Directives

using CommonControlLibrary;

using DevExpress.Charts.Native;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Docking;
using DevExpress.XtraCharts;
using DevExpress.XtraCharts.Native;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.BandedGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraTreeList;

using renrirel.Libs;
using renrirel.Libs.ChartToolTip;
using renrirel.Model;
using renrirel.Properties;
using renrirel.Structs;
using renrirel.GarneriaAPI;


using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;

#endregion



namespace renrirel.Page
{
    public partial class Page_Content_Index : UserControl, ICanReceive_YOAData
    {
        public const string CALLER_NAME = "INDEX";

        #region Controls
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Label Label로딩;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel14;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel13;
        private ButtonEdit txtSubIndicator;
        private TreeList treeSubIndicator;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
        private System.Windows.Forms.Panel Panel차트;
        private QuatebexStockChart chartControl차트;
        private ToolTipController toolTipController_Chart;
        private PanelControl panelControl1;
        private System.Windows.Forms.PictureBox btnSaveChart;
        private System.Windows.Forms.PictureBox btnLoadChart;
        private System.Windows.Forms.PictureBox btnPanesAllRemove;
        private System.Windows.Forms.PictureBox btnToolBoxLastTrendLineRemove;
        private System.Windows.Forms.PictureBox btnToolboxAllRemove;
        private System.Windows.Forms.PictureBox btnMakePriceInfo;
        private System.Windows.Forms.PictureBox btnMakeTextBox;
        private System.Windows.Forms.PictureBox btnMakeTrendLine;
        private System.Windows.Forms.PictureBox btnMakeVerticalLine;
        private System.Windows.Forms.PictureBox btnMakeHorizontalLine;
        private System.Windows.Forms.Panel panel8;
        private SimpleButton simpleButton지표테이블폴딩버튼;
        private GridView gridView1;
        private GridView gridView2;
        private System.Windows.Forms.Panel Panel1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Panel panel2;
        private SimpleButton simpleButton조회;
        private TextEdit TextBox종목명;
        private TextEdit TextBox시장구분;
        private GridControl gridControl기본정보;
        private BandedGridView bandedGridView기본정보;
        private GridBand gridBand1;
        private BandedGridColumn bandedGridColumn현재가;
        private GridBand gridBand2;
        private BandedGridColumn bandedGridColumn부호;
        private BandedGridColumn bandedGridColumn대비;
        private GridBand gridBand3;
        private BandedGridColumn bandedGridColumn등락율;
        private GridBand gridBand4;
        private BandedGridColumn bandedGridColumn시가;
        private GridBand gridBand5;
        private BandedGridColumn bandedGridColumn고가;
        private GridBand gridBand6;
        private BandedGridColumn bandedGridColumn저가;
        private GridBand gridBand7;
        private BandedGridColumn bandedGridColumn거래량;
        private GridBand gridBand8;
        private BandedGridColumn bandedGridColumn거래대금;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private GridView gridView3;
        private GridView gridView4;
        private GridView gridView5;
        private IndexComboCtrl indexComboCtrl1;
        private GroupControl groupControl4;
        private TextEdit textEdit_CandleCount;
        private LabelControl labelControl1;
        private TextEdit textEdit_CandleTotCount;
        private GroupControl groupControl틱타입;
        private CheckButton checkButton_mm;
        private CheckButton checkButton_Y;
        private CheckButton checkButton_M;
        private CheckButton checkButton_W;
        private CheckButton checkButton_D;
        private GroupControl groupControl틱단위;
        private CheckButton checkButton_t5;
        private CheckButton checkButton_t4;
        private CheckButton checkButton_t3;
        private CheckButton checkButton_t2;
        private CheckButton checkButton_t1;
        private CheckEdit checkEditLv03;
        private CheckEdit checkEditLv02;
        private CheckEdit checkEdit중;
        private CheckEdit checkEdit대체선;
        private CheckEdit checkEdit각도설명;
        private CheckEdit checkEdit기준각;
        private CheckEdit checkEditLv3;
        private CheckEdit checkEdit소;
        private CheckEdit checkEditLv2;
        private CheckEdit checkEditLv01;
        private CheckEdit checkEditLv40;
        private CheckEdit checkEditLv1;
        private CheckEdit checkEdit대;
        private CheckButton checkButton_t8;
        private CheckButton checkButton_t7;
        private CheckButton checkButton_t6;

        private System.ComponentModel.IContainer components = null;
        #endregion

        #region Property
        private Main _Main { get; set; }
        /// <summary>
        /// The setter drives the overlay label. When true, it shows the loading text and docks the
        /// label over the whole control. When false, it hides and undocks the label. The label must
        /// already exist, so this can only be set after InitializeComponent.
        /// </summary>
        public bool loading { get { return _loading; } set { _loading = value; Label로딩.Visible = value; if (value == true) { Label로딩.Text = "차트데이터 로드중입니다..."; Label로딩.Dock = DockStyle.Fill; } else { Label로딩.Dock = DockStyle.None; } } }
        public MODEL_INDEX_INFO _MODEL_CODE_INFO { get; set; }
        private DTQualIndexXCompare _DTQualXCompare { get; set; }
        public AxisLabelXFormatter _AxisLabelXFormatter { get; set; }
        public AxisLabelYFormatter_F2 _AxisLabelYFormatter_F2 { get; set; }
        public AxisLabelYFormatter_N0 _AxisLabelYFormatter_N0 { get; set; }
        #endregion



        #region UI Event

        /// <summary>
        /// Created eagerly with the control, so one tooltip form instance lives for the page's
        /// whole lifetime.
        /// </summary>
        private ChartToolTipForm _ChartToolTipForm { get; set; } = new ChartToolTipForm();

        /// <summary>
        /// Yields null when the chart's diagram is not an XYDiagram. AxisViewChange checks for
        /// that, but the constructor dereferences it directly.
        /// </summary>
        private XYDiagram diagram
        {
            get
            {
                return chartControl차트.Diagram as XYDiagram;
            }
        }

        /// <summary>
        /// Bound as the info grid's data source. Through UpdateDefaultInfoGrid it holds at most one
        /// row, and that first object is kept and updated in place.
        /// </summary>
        ObservableCollection<CODE_INFO> gridDefaultInfos = new ObservableCollection<CODE_INFO>();



        /// <summary>
        /// Starts true but the constructor sets loading to false, so the overlay is hidden until a
        /// code is requested.
        /// </summary>
        private bool _loading = true;




        private bool MOUSEDOWN { get;set; } = false;

        private bool bInit { get; set; } = true;

        public bool isLoadChartToolbox = true;


        Random random = new Random();


        string _PrevArgumentMin;

        string _PrevArgumentMax;



        /// <summary>
        /// Passed to MODEL_SubIndicatorConfigure.loadConfigure in the constructor to load the saved
        /// sub-indicator configuration.
        /// </summary>
        string _indicatorFileName = "indexIndicator.dat";

        /// <summary>
        /// Safe to call from any thread. Off the UI thread it re-invokes itself through Invoke and
        /// ignores ObjectDisposedException, which covers updates arriving after the control is
        /// disposed. On the UI thread, the first call stores the given object as the grid row.
        /// Later calls copy data and real-time price into that same row and refresh the grid, and
        /// their own objects are never stored.
        /// </summary>
        public void UpdateDefaultInfoGrid(CODE_INFO codeinfo)
        {
            if (gridControl기본정보.InvokeRequired)
            {
                try
                {
                    // Invoke blocks the caller until the UI thread has run the update.
                    Invoke(new UpdateDefaultInfoGridDelegate(UpdateDefaultInfoGrid), codeinfo);
                }
                catch (ObjectDisposedException)
                {
                    //무시한다.
                }
            }
            else
            {
                if (gridDefaultInfos.Count > 0)
                {
                    // Copies general data first, then real-time price fields, into the existing
                    // row object that the grid is already bound to.
                    gridDefaultInfos[0].DATA_UPDATE(codeinfo);
                    gridDefaultInfos[0].PRICE_UPDATE_REAL(codeinfo);
                    // Forces the grid to redraw, because the row object changed in place rather
                    // than being replaced in the collection.
                    gridControl기본정보.RefreshDataSource();
                }
                else
                    gridDefaultInfos.Add(codeinfo);
            }
        }

        private int receiveTick { get; set; } = 0;

        private string receiveTickArgu { get; set; } = "";

        DateTime rg;

        bool horizontalLineMode = false;
        bool verticalLineMode = false;
        bool trendLineMode = false;
        bool textBoxMode = false;
        bool priceInfoMode = false;
        MODEL_SubIndicatorConfigure.ChartInfo needLoadChartInfo = null;

        /// <summary>
        /// Returns val of the first grid row. When no info has arrived yet, the index access
        /// throws, the exception is swallowed, and the method returns 0.
        /// </summary>
        public long getCodeCurrentValue()
        {
            try
            {
                return gridDefaultInfos[0].val;
            }
            catch(Exception )
            {

            }
            return 0;
        }

        #endregion


        #region Constructor/Destructor
        bool bFirstReqAfterStartProgram { get; set; } = true;

        /// <summary>
        /// Order matters here: InitializeComponent must run first, because every later step touches
        /// designer-created controls such as Label로딩 and chartControl차트.
        /// </summary>
        public Page_Content_Index(Main _Main)
        {
            InitializeComponent();

            //1. _Main 컨테이너로 보냄
            this._Main = _Main;
            this.Dock = DockStyle.Fill;
            //2. 로딩-인디케이터 초기화
            Label로딩.Visible = false;
            Label로딩.Dock = DockStyle.None;
            // Alpha 20 makes the loading overlay a faint translucent white over the chart.
            Label로딩.BackColor = Color.FromArgb(20, Color.White);
            // Runs after the label is set up, since the loading setter writes to Label로딩.
            loading = false;
            //3. dtXComper 초기화
            _DTQualXCompare = new DTQualIndexXCompare(this);
            //4. X축-레이블 포멧팅
            _AxisLabelXFormatter = new AxisLabelXFormatter();
            _AxisLabelYFormatter_F2 = new AxisLabelYFormatter_F2();
            _AxisLabelYFormatter_N0 = new AxisLabelYFormatter_N0();

            //5. MODEL_STOCKPAGE
            _MODEL_CODE_INFO = new MODEL_INDEX_INFO();

            MODEL_SubIndicatorConfigure.loadConfigure(_indicatorFileName);






            //왼쪽-메뉴 그리드 초기화

            gridControl기본정보.DataSource = gridDefaultInfos;
            // Binds the text boxes to CODENAME and MARKET of the model, which RequestNewIndexKey
            // assigns for each new code.
            TextBox종목명.DataBindings.Add("Text", _MODEL_CODE_INFO, "CODENAME");
            TextBox시장구분.DataBindings.Add("Text", _MODEL_CODE_INFO, "MARKET");






            //CrossHair Default
            foreach (Series i in chartControl차트.Series)
            {
                // Both branches enable the crosshair. Series other than "주가" also hide their own
                // crosshair label, show their values in legend mode and highlight the points under
                // the crosshair.
                if (i.Name.Contains("주가"))
                {
                    

                    i.CrosshairEnabled = DevExpress.Utils.DefaultBoolean.True;
                }
                else
                {
                    i.CrosshairEnabled = DevExpress.Utils.DefaultBoolean.True;
                    i.CrosshairLabelVisibility = DevExpress.Utils.DefaultBoolean.False;
                    i.CrosshairContentShowMode = CrosshairContentShowMode.Legend;
                    i.CrosshairHighlightPoints = DevExpress.Utils.DefaultBoolean.True;
                }

                //ToolTip Default
                i.ToolTipEnabled = DevExpress.Utils.DefaultBoolean.False;
            }

            //X축 - 레이블 Stagger false
            diagram.AxisX.Label.ResolveOverlappingOptions.AllowStagger = false;

            //CustomAxisLabel..
            chartControl차트.CustomDrawAxisLabel += ChartCustomDrawAxisLabel;


            //-차트 Crosshair Options

            //--범위 초과 포인트 라인.
            chartControl차트.CrosshairOptions.ShowOutOfRangePoints = true;
            //--X축과 Y축을 연결하는 라인.
            chartControl차트.CrosshairOptions.ShowValueLine = true;
            //--X축, Y축 값이 표시되는 기본-레이블 표시.
            chartControl차트.CrosshairOptions.ShowValueLabels = true;
            //--X축, Y축 선위에 표시되는 레이블.
            chartControl차트.CrosshairOptions.ShowArgumentLabels = true;
            //--팝업에 표시되는 컨텐츠.
            chartControl차트.CrosshairOptions.ContentShowMode = CrosshairContentShowMode.Default;
            //--Crosshaie기능이 적용되는 범위.
            chartControl차트.CrosshairOptions.ShowOnlyInFocusedPane = false;



            // X arguments are ordered by DTQualIndexXCompare on a qualitative scale. Y labels and
            // the crosshair's Y label both show two decimals.
            diagram.AxisX.QualitativeScaleComparer = _DTQualXCompare;
            diagram.AxisY.Label.Formatter = _AxisLabelYFormatter_F2;
            diagram.AxisY.CrosshairAxisLabelOptions.Pattern = "{V:F2}";

        }
        #endregion



        #region >> Reeust...

        /// <summary>
        /// Reloads everything for a new index code. A null code is ignored. The current code is
        /// also ignored unless bForce is true, so repeat selections do not trigger new requests.
        /// </summary>
        public void RequestNewIndexKey(string code, bool bForce = false)
        {
            {

                // CODE == null marks the first request after construction, which always passes for
                // a non-null code.
                if (code != null && (bForce || _MODEL_CODE_INFO.CODE == null || _MODEL_CODE_INFO.CODE != code))
                {
                    // Saving the chart status and unregistering the price feed must happen while
                    // _MODEL_CODE_INFO.CODE still holds the old code. Both steps are skipped on
                    // the first request, when CODE is null.
                    loading = true;

                    //Chart setting 저장한다.
                    if (_MODEL_CODE_INFO.CODE != null)
                        LastChartStatusSave();    //Chart setting 저장한다.



                    //일자별 , 1초 , 1분. 있는데 이것을 하나 해지 해줌.
                    if (_MODEL_CODE_INFO.CODE != null) _Main._YConnect.RealUnRegister(REALTYPE.PRICE, _MODEL_CODE_INFO.CODE, this);


                    // These assignments come after the save and unregister above, so that those
                    // steps saw the previous code.
                    _MODEL_CODE_INFO.MARKET = _Main._YConnect.GetMarketType(code);
                    _MODEL_CODE_INFO.CODE = code;                            //초기 셋팅.
                    _MODEL_CODE_INFO.CODENAME = _Main._YConnect.GetCodeName(code);
                    // The combo's fonts and master data are set up only once, on the first
                    // request, when MasterList is still null.
                    if (indexComboCtrl1.MasterList == null)
                    {
                        indexComboCtrl1.SetEditFont(new Font(this.Font.FontFamily, 12));
                        indexComboCtrl1.SetListFont(new Font(this.Font.FontFamily, 8));
                        indexComboCtrl1.SetMaster(_Main);
                    }
                    indexComboCtrl1.SetCode(code);

                    //------------------------------------------------------------
                    //                    query = index 코드
                    //------------------------------------------------------------
                    _MODEL_CODE_INFO.bReceive_Price = false;
                    // bReceive_Price is cleared just before the INFO request, so it reads false
                    // until the reply for this code arrives.
                    _Main._YConnect.RequestY(YREQTYPE.INFO, this, code, "");

                    //Chart 갱신 요청
                    ChartTypeCheckedClicked(null, null);

                    // Remembers the last index code in the INI settings. Save with FileMode.Create
                    // rewrites the whole file each time.
                    _Main.INI_SETTING["SET"]["INIINDEX"] = code;
                    _Main.INI_SETTING.Save(FileMode.Create);
                }
            }
        }

        public void EventSetting()
        {

        }


        //차트 update request
        private void RequestChartData(string code)

        {
            // A null code does nothing. Otherwise the previous series list is replaced with an
            // empty one and the chart is initialized before new data is requested.
            if ((code != null))
            {
                // Cleared so that the chart reply for this request can be told apart from earlier
                // ones.
                _MODEL_CODE_INFO.bReceive_Chart_Index = false;

                _MODEL_CODE_INFO.SERIES_STOCK = new List<CODE_INFO>();

                chartControl차트.Initialize();


                // Only the daily type shows the loading overlay here.
                if(_MODEL_CODE_INFO.SELECT_CHART_TYPE == "D")
                    loading = true;

                treeSubIndicator.Enabled = true;
                txtSubIndicator.Enabled = true;


                //-- 차트 X 축 값 튜닝
                if (_MODEL_CODE_INFO.SELECT_CHART_TYPE == "D")
                {
                    // The format string also parses point arguments in GetCountBetweenArguments
                    // and AxisViewChangeMarket, so it must match how arguments are written. A
                    // chart type not listed keeps the previous format.
                    _AxisLabelXFormatter._formatX = "yyyy-MM-dd";

                }
                else if (_MODEL_CODE_INFO.SELECT_CHART_TYPE == "W")
                {
                    _AxisLabelXFormatter._formatX = "yyyy-MM-dd";

                }
                else if (_MODEL_CODE_INFO.SELECT_CHART_TYPE == "M")
                {
                    _AxisLabelXFormatter._formatX = "yyyy-MM";

                }
                else if (_MODEL_CODE_INFO.SELECT_CHART_TYPE == "Y")
                {
                    _AxisLabelXFormatter._formatX = "yyyy-MM";

                }
                else if (_MODEL_CODE_INFO.SELECT_CHART_TYPE == "m")
                {
                    _AxisLabelXFormatter._formatX = "yyyy-MM-dd HH:mm";

                }
                else if (_MODEL_CODE_INFO.SELECT_CHART_TYPE == "s")
                {
                    _AxisLabelXFormatter._formatX = "yyyy-MM-dd HH:mm:ss";

                }
                else if (_MODEL_CODE_INFO.SELECT_CHART_TYPE == "t")
                {
                    _AxisLabelXFormatter._formatX = "yyyy-MM-dd HH:mm:ss.fff";
                }

                // The formatter is reassigned after the format changes, so labels use the format
                // for the new chart type.
                diagram.AxisX.Label.Formatter = _AxisLabelXFormatter;

                //------------------------------------------------------------
                //                    query = 주가우선 + "|" + 차트타입식별자 
                //------------------------------------------------------------
                _Main._YConnect.RequestY(YREQTYPE.ICHART, this, code, "", true,
                             new object[] { _MODEL_CODE_INFO.SELECT_CHART_TYPE
                            , _MODEL_CODE_INFO.SELECT_CHART_TICK});


                // Only the "t" type with tick unit "1" gets a line view. Every other type and tick
                // uses candlesticks. The Begin/EndInit pairs wrap each view swap so the series is
                // updated as one change.
                if (_MODEL_CODE_INFO.SELECT_CHART_TYPE == "t" && _MODEL_CODE_INFO.SELECT_CHART_TICK == "1")
                {
                    chartControl차트.Series["주가"].BeginInit();
                    chartControl차트.Series["주가"].View.BeginInit();
                    LineSeriesView lineSeriesView1 = new LineSeriesView();
                    lineSeriesView1.Color = System.Drawing.Color.FromArgb(252, 81, 133);

                   // Gaps mode leaves missing points as breaks instead of joining across them.
                   lineSeriesView1.EmptyPointOptions.ProcessPoints = ProcessEmptyPointsMode.Gaps;
                    lineSeriesView1.LineStyle.Thickness = 1;
                    chartControl차트.Series["주가"].View = lineSeriesView1;
                    chartControl차트.Series["주가"].View.EndInit();
                    chartControl차트.Series["주가"].EndInit();
                }
                else
                {
                    chartControl차트.Series["주가"].BeginInit();
                    chartControl차트.Series["주가"].View.BeginInit();
                    CandleStickSeriesView candleStickSeriesView1 = new CandleStickSeriesView();
                    candleStickSeriesView1.Color = System.Drawing.Color.FromArgb(252, 81, 133);
                    candleStickSeriesView1.EmptyPointOptions.ProcessPoints = ProcessEmptyPointsMode.Gaps;
                    // LevelLineLength 0.45 is the length of the candle's open/close marks,
                    // relative to the argument step.
                    candleStickSeriesView1.LevelLineLength = 0.45D;
                    candleStickSeriesView1.LineThickness = 1;
                    // Falling candles use this blue, drawn with transparency and always filled, to
                    // separate them from the pink rising colour.
                    candleStickSeriesView1.ReductionOptions.Color = System.Drawing.Color.FromArgb(30, 144, 255);
                    candleStickSeriesView1.ReductionOptions.ColorMode = ReductionColorMode.Transparency;
                    candleStickSeriesView1.ReductionOptions.FillMode = CandleStickFillMode.AlwaysFilled;
                    chartControl차트.Series["주가"].View = candleStickSeriesView1;
                    chartControl차트.Series["주가"].View.EndInit();
                    chartControl차트.Series["주가"].EndInit();
                }

                chartControl차트.MappingSeriesDataSource(_MODEL_CODE_INFO.SELECT_CHART_TYPE, _MODEL_CODE_INFO.SELECT_CHART_TICK);
            }


        }

        #endregion

        #region crosshair event
        bool CurrentMouseDownStatus = false;
        MODEL_TrendLine movingTrendLine = null;
        Point mouseDownPoint = new Point(0, 0);
        #endregion


        #region >> Range Change Event






        /// <summary>
        /// Syncs dependent ranges with the visible X range of the "주가" series. An unset bound
        /// ("Min", "Max" or empty) falls back to the first or last price point's argument. The
        /// resolved strings go to the stock and market handlers. Any exception is swallowed, so a
        /// failed rescale leaves the ranges unchanged.
        /// </summary>
        public void AxisViewChange()
        {
            string sminX = "";
            string smaxX = "";
            try
            {
                if (diagram == null) return;

                sminX = diagram.AxisX.VisualRange.MinValue.ToString();
                smaxX = diagram.AxisX.VisualRange.MaxValue.ToString();
                Series s = chartControl차트.Series["주가"];
                // With no price points the method returns early, so the market pane is not
                // rescaled either.
                if (s.Points.Count == 0) return;

                if (sminX == "Min" || string.IsNullOrEmpty(sminX))
                {
                    sminX = (s.Points.First() as SeriesPoint).Argument;
                }
                if (smaxX == "Max" || string.IsNullOrEmpty(smaxX))
                {
                    smaxX = (s.Points.Last() as SeriesPoint).Argument;
                }



                AxisViewChangeStock(sminX, smaxX);
                AxisViewChangeMarket(sminX, smaxX);
            }
            catch (Exception e)
            {
            }

            try
            {
                if (!string.IsNullOrEmpty(sminX) && !string.IsNullOrEmpty(smaxX))
                {
                }
            }
            catch (Exception ee)
            {
            }
        }

        /// <summary>
        /// Counts the first series' points whose argument, parsed with the current X format, lies
        /// in the inclusive range from..to. For five points with from as the 2nd argument and to as
        /// the 4th, it returns 3. It returns 0 when the chart has no series or no points, and it
        /// parses every point, so the cost grows with point count.
        /// </summary>
        private int GetCountBetweenArguments(string from, string to)
        {
            if (chartControl차트 == null) return 0;
            if (chartControl차트.Series.Count == 0) return 0;
            if (chartControl차트.Series[0].Points.Count == 0) return 0;

            DateTime dtFrom = Utils.ConvertStringDateTime(from, _AxisLabelXFormatter._formatX);
            DateTime dtTo = Utils.ConvertStringDateTime(to, _AxisLabelXFormatter._formatX);

            int cnt = 0;
            for (int i = 0; i < chartControl차트.Series[0].Points.Count; i++)
            {
                SeriesPoint sp = chartControl차트.Series[0].Points[i];
                string argument = sp.Argument;
                DateTime dtTemp = Utils.ConvertStringDateTime(argument, _AxisLabelXFormatter._formatX);
                if (dtFrom.Ticks <= dtTemp.Ticks && dtTemp.Ticks <= dtTo.Ticks)
                {
                    cnt++;
                }
            }
            return cnt;
        }


        /// <summary>
        /// Rescales the "지수" series' own Y axis to the values visible between sminX and smaxX.
        /// Unset bounds fall back to this series' first or last argument, because the caller may
        /// pass strings taken from the price series.
        /// </summary>
        private void AxisViewChangeMarket(string sminX, string smaxX)
        {

            Series s = chartControl차트.Series["지수"];
            if (s.Points.Count == 0) return;

            if (sminX == "Min" || string.IsNullOrEmpty(sminX))
            {
                sminX = (s.Points.First() as SeriesPoint).Argument;
            }
            if (smaxX == "Max" || string.IsNullOrEmpty(smaxX))
            {
                smaxX = (s.Points.Last() as SeriesPoint).Argument;
            }

            // Bounds are parsed with the current axis label format. The filter below, however,
            // compares the points' DateTimeArgument ticks, so both must describe the same
            // instants.
            DateTime minX = Utils.ConvertStringDateTime(sminX, _AxisLabelXFormatter._formatX);
            DateTime maxX = Utils.ConvertStringDateTime(smaxX, _AxisLabelXFormatter._formatX);



            if (s != null)
            {
                if (s.Points.Count > 0)
                {
                    // Collects the first and second value of every point in range whose
                    // NumericalValue is not NaN. The min and max are therefore taken over both
                    // value slots together.
                    List<double> listData = new List<double>();
                    listData.AddRange((s.Points.Where(x =>
                        ((x as SeriesPoint).DateTimeArgument.Ticks >= minX.Ticks &&
                        (x as SeriesPoint).DateTimeArgument.Ticks <= maxX.Ticks) &&
                        (!double.IsNaN(x.NumericalValue))).ToList()
                                       .Select(x => (x as SeriesPoint).Values[0])).ToList());

                    listData.AddRange((s.Points.Where(x =>
                        ((x as SeriesPoint).DateTimeArgument.Ticks >= minX.Ticks &&
                        (x as SeriesPoint).DateTimeArgument.Ticks <= maxX.Ticks) &&
                        (!double.IsNaN(x.NumericalValue))).ToList()
                                       .Select(x => (x as SeriesPoint).Values[1])).ToList());


                    // For in-range points with values (10, 12) and (11, 15), the Y range becomes
                    // 10 to 15. When nothing is in range, the previous Y range stays.
                    if (listData.Count > 0)
                    {
                        (s.View as XYDiagramSeriesViewBase).AxisY
                            .VisualRange.MinValue = listData.Min();
                        (s.View as XYDiagramSeriesViewBase).AxisY
                           .VisualRange.MaxValue = listData.Max();
                    }

                }
            }
        }


        #endregion
    }
}
