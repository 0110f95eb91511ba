/*
 * A WinForms user control for one stock. It binds an info grid, split-price and indicator lists,
 * check results, labels and spin editors to three model objects created in its constructor, and it
 * hosts a DevExpress chart whose X axis uses a custom comparer and formatter. A thread-pool loop
 * drains the locked realQueue every 500 ms and folds each tick into one-second candles in
 * _SecondTicks. When the chart-assist flag is set, candles more than two seconds old go to
 * NextSingleChartCandle and are dropped. UpdateDefaultInfoGrid keeps the info grid's row current
 * from any thread, and LastChartStatusSave stores the chart layout under the connected ID.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Charts.Native;
using DevExpress.Utils;
using DevExpress.XtraCharts;
using DevExpress.XtraCharts.Native;
using renrirel.Connect;
using renrirel.Libs.ChartToolTip;
using renrirel.Model;
using renrirel.Structs;

namespace renrirel.Page
{
    public partial class Page_Content_Info : System.Windows.Forms.UserControl, ICanReceive_YOAData
    {
        /// <summary>
        /// Kept from the constructor; it supplies the cancellation token that stops the tick loop
        /// and the path to the favourites page used by the favourite button.
        /// </summary>
        Main _Main;
        public const string CALLER_NAME = "INFO";

        private int lastMinuteTick;
        private string _PrevArgumentMin;
        private string _PrevArgumentMax;

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Panel Panel1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Panel panel2;
        private DevExpress.XtraGrid.GridControl gridControl기본정보;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridView bandedGridView기본정보;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn bandedGridColumn현재가;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn bandedGridColumn부호;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn bandedGridColumn대비;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn bandedGridColumn등락율;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn bandedGridColumn시가;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn bandedGridColumn고가;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn bandedGridColumn저가;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn bandedGridColumn거래량;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn bandedGridColumn거래대금;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn bandedGridColumnPER;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn bandedGridColumnEPS;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn bandedGridColumnBPS;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Panel panel4;
        private DevExpress.XtraTab.XtraTabControl xtraTabControl1;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage차트;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
        private System.Windows.Forms.Panel panel8;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage분할그리드;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel5;
        private DevExpress.XtraGrid.GridControl gridControl지표목록;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView지표목록;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn카테고리;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn지표명;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn사용;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit1;
        private System.Windows.Forms.Panel panel9;
        private DevExpress.XtraGrid.GridControl gridControl분할가목록;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView분할가목록;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn분할;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnROE;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnPER;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnPBR;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnGT가치분석;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn볼린저밴드;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn이격도;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn이동평균선가격;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn중요거래량핵심가격;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn전저점;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn전고점;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView2;
        private DevExpress.XtraEditors.TextEdit TextBox종목명;
        private System.Windows.Forms.Panel panel6;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel4;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel6;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel7;
        private DevExpress.XtraEditors.TrackBarControl trackBar시장강도;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage계산;
        private DevExpress.XtraGrid.GridControl gridControl계산결과;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView계산결과;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn항목;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn2;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn3;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn4;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn5;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn6;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn7;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn8;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn9;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn10;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnROA;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn설명;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn균등분할가;
        private DevExpress.XtraEditors.TextEdit TextBox시장구분;
        private System.Windows.Forms.Panel panel5;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private System.Windows.Forms.Panel panel7;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.SpinEdit numericUpDown균등분할율;
        private DevExpress.XtraEditors.SpinEdit numericUpDown분할가이격율;
        private DevExpress.XtraEditors.SimpleButton simpleButton관심;
        private DevExpress.XtraEditors.SimpleButton simpleButton조회;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel10;
        private DevExpress.XtraEditors.LabelControl labelControl10;
        private DevExpress.XtraEditors.LabelControl labelControl11;
        private DevExpress.XtraEditors.LabelControl labelControl12;
        private DevExpress.XtraEditors.LabelControl labelControl14;
        private DevExpress.XtraEditors.LabelControl labelControl종합베타;
        private DevExpress.XtraEditors.LabelControl labelControl하락베타;
        private DevExpress.XtraEditors.LabelControl labelControl상승베타;
        private DevExpress.XtraEditors.LabelControl labelControl시장베타;
        private DevExpress.XtraEditors.LabelControl labelControl시장방향;
        private DevExpress.XtraEditors.LabelControl labelControl20;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel15;
        private System.Windows.Forms.Panel panel신호등;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel9;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel18;
        private DevExpress.XtraEditors.GroupControl groupControl1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel8;
        private DevExpress.XtraEditors.GroupControl groupControl2;
        private DevExpress.XtraEditors.GroupControl groupControl3;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel17;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel11;
        private System.Windows.Forms.Panel panel11;
        private DevExpress.Utils.ToolTipController toolTipController_Chart;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel13;
        private DevExpress.XtraTreeList.TreeList treeSubIndicator;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel14;
        private DevExpress.XtraEditors.ButtonEdit txtSubIndicator;
        private DevExpress.XtraEditors.SimpleButton simpleButton지표테이블폴딩버튼;
        private StockComboControl.StockComboCtrl stockComboCtrl1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel12;
        private CircularProgressBar.CircularProgressBar circularProgressBar분할;
        private DevExpress.XtraEditors.LabelControl labelControl15;
        private DevExpress.XtraEditors.LabelControl labelControl시장강도커멘트;
        private DevExpress.XtraEditors.LabelControl labelControl22;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel19;
        private DevExpress.XtraEditors.LabelControl labelControl분할매수리스크;
        private DevExpress.XtraEditors.LabelControl labelControl위험도;
        private DevExpress.XtraEditors.GroupControl groupControl4;
        private DevExpress.XtraEditors.TextEdit textEdit_CandleCount;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.TextEdit textEdit_CandleTotCount;
        private DevExpress.XtraEditors.GroupControl groupControl틱타입;
        private DevExpress.XtraEditors.CheckButton checkButton_tt;
        private DevExpress.XtraEditors.CheckButton checkButton_ss;
        private DevExpress.XtraEditors.CheckButton checkButton_mm;
        private DevExpress.XtraEditors.CheckButton checkButton_Y;
        private DevExpress.XtraEditors.CheckButton checkButton_M;
        private DevExpress.XtraEditors.CheckButton checkButton_W;
        private DevExpress.XtraEditors.CheckButton checkButton_D;
        private DevExpress.XtraEditors.GroupControl groupControl틱단위;
        private DevExpress.XtraEditors.CheckButton checkButton_t5;
        private DevExpress.XtraEditors.CheckButton checkButton_t4;
        private DevExpress.XtraEditors.CheckButton checkButton_t3;
        private DevExpress.XtraEditors.CheckButton checkButton_t2;
        private DevExpress.XtraEditors.CheckButton checkButton_t1;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit베타옵션;
        private System.Windows.Forms.Timer tmiSeriesUpdate;
        private System.Windows.Forms.Panel Panel차트;
        private DevExpress.XtraEditors.PanelControl panelControl1;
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
        /// <summary>
        /// The chart that the diagram property reads and that the constructor configures; its
        /// Diagram is expected to be an XYDiagram.
        /// </summary>
        private renrirel.Libs.QuatebexStockChart chartControl차트;
        private System.Windows.Forms.Label Label로딩;
        private DevExpress.XtraEditors.CheckEdit checkEditLv3;
        private DevExpress.XtraEditors.CheckEdit checkEditLv2;
        private DevExpress.XtraEditors.CheckEdit checkEditLv1;
        private DevExpress.XtraEditors.CheckEdit checkEditLv01;
        private DevExpress.XtraEditors.CheckEdit checkEditLv40;
        private DevExpress.XtraEditors.CheckEdit checkEditLv02;
        private DevExpress.XtraEditors.CheckEdit checkEdit기준각;
        private DevExpress.XtraEditors.CheckEdit checkEditLv03;
        private DevExpress.XtraEditors.CheckEdit checkEdit중;
        private DevExpress.XtraEditors.CheckEdit checkEdit소;
        private DevExpress.XtraEditors.CheckEdit checkEdit대;
        private DevExpress.XtraEditors.CheckEdit checkEdit대체선;
        private DevExpress.XtraEditors.CheckEdit checkEdit각도설명;
        private DevExpress.XtraEditors.CheckButton checkButton_t8;
        private DevExpress.XtraEditors.CheckButton checkButton_t7;
        private DevExpress.XtraEditors.CheckButton checkButton_t6;
        private DevExpress.XtraEditors.SimpleButton simpleButtonPick;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand1;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand2;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand3;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand4;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand5;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand6;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand7;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand8;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand9;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand10;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand11;

        /// <summary>
        /// Showing the overlay docks Label로딩 over the whole control and picks one of two messages:
        /// the first when SELECT_CHART_TYPE is empty or "D", the second for any other chart type.
        /// Hiding it undocks the label. Setting true reads _MODEL_CODE_INFO, so that model must
        /// exist before loading is set to true.
        /// </summary>
        public bool loading
        {
            get => _loading;
            set
            {
                _loading = value;
                Label로딩.Visible = value;
                if (value)
                {
                    Label로딩.Dock = DockStyle.Fill;
                    if (string.IsNullOrEmpty(_MODEL_CODE_INFO.SELECT_CHART_TYPE) || _MODEL_CODE_INFO.SELECT_CHART_TYPE == "D")
                        Label로딩.Text = "분할가 산출을 위한 차트데이터 분석중입니다...";
                    else
                        Label로딩.Text = "차트데이터 로드중입니다...";
                }
                else
                {
                    Label로딩.Dock = DockStyle.None;
                }
            }
        }
        /// <summary>
        /// Starts true, but the constructor sets loading to false before any model exists. That is
        /// fine only because the false branch never touches _MODEL_CODE_INFO.
        /// </summary>
        bool _loading = true;

        private bool MOUSEDOWN { get; set; } = false;
        private bool bInit { get; set; } = true;
        public bool isLoadChartToolbox = true;


        /// <summary>
        /// The constructor creates this model and binds TextBox종목명 and TextBox시장구분 to that
        /// instance. A Windows Forms Binding keeps the object it was given, so assigning a new
        /// object here does not move those bindings.
        /// </summary>
        public MODEL_CODE_INFO _MODEL_CODE_INFO { get; set; }
        /// <summary>
        /// Supplies the risk label, gauge trackbar, both spin editors and the indicator and
        /// split-price grids through bindings made once in the constructor. Replacing the instance
        /// later leaves the controls on the old one.
        /// </summary>
        public MODEL_RESULT_INFO _MODEL_RESULT_INFO { get; set; }
        /// <summary>
        /// Its _CHECK_BLOCKs collection becomes gridControl계산결과's data source in the constructor.
        /// </summary>
        public MODEL_CHECK_DATA _MODEL_CHECK_DATA { get; set; }

        /// <summary>
        /// Built with a reference to this control and installed as the chart X axis
        /// QualitativeScaleComparer, so it decides the order of the qualitative X arguments.
        /// </summary>
        DTQualXCompare _DTQualXCompare { get; set; }
        public AxisLabelXFormatter _AxisLabelXFormatter { get; set; }
        public AxisLabelYFormatter_F2 _AxisLabelYFormatter_F2 { get; set; }
        public AxisLabelYFormatter_N0 _AxisLabelYFormatter_N0 { get; set; }
        private ChartToolTipForm _ChartToolTipForm { get; set; } = new ChartToolTipForm();
        private readonly List<MODEL_ChartQueingData> chartQueue = new List<MODEL_ChartQueingData>();

        private System.Random random = new Random();
        /// <summary>
        /// One file name shared by the configuration load in the constructor and by
        /// LastChartStatusSave, so the settings are read from and saved to the same file.
        /// </summary>
        private string _indicatorFileName = "indicator.dat";

        private bool horizontalLineMode = false;
        private bool verticalLineMode = false;
        private bool trendLineMode = false;
        private bool textBoxMode = false;
        private bool priceInfoMode = false;
        private MODEL_SubIndicatorConfigure.ChartInfo needLoadChartInfo = null;
        private bool CurrentMouseDownStatus = false;
        private MODEL_TrendLine movingTrendLine = null;
        private System.Drawing.Point mouseDownPoint = new System.Drawing.Point(0, 0);

        /// <summary>
        /// May be called from any thread. Off the UI thread it calls itself again through Invoke,
        /// which blocks the caller until the UI thread has run it. On the UI thread, the first
        /// object passed in becomes the grid's single row. Later calls hand their data to that row
        /// through DATA_UPDATE and PRICE_UPDATE_REAL instead of adding rows.
        /// </summary>
        public void UpdateDefaultInfoGrid(CODE_INFO codeinfo)
        {
            // The grid is created on the same thread as this control, so checking its
            // InvokeRequired gives the same answer as checking the control's.
            if (gridControl기본정보.InvokeRequired)
            {
                try
                {
                    // If the control has already been disposed, Invoke throws
                    // ObjectDisposedException. It is caught here and the update is dropped.
                    this.Invoke(new UpdateDefaultInfoGridDelegate(UpdateDefaultInfoGrid), codeinfo);
                }
                catch (ObjectDisposedException)
                {
                }
            }
            else
            {
                if (gridDefaultInfos.Count > 0)
                {
                    gridDefaultInfos[0].DATA_UPDATE(codeinfo);
                    gridDefaultInfos[0].PRICE_UPDATE_REAL(codeinfo);
                    // Changing properties of an element already in an ObservableCollection raises
                    // no CollectionChanged, so the grid must be told to re-read its data.
                    gridControl기본정보.RefreshDataSource();
                }
                else
                    gridDefaultInfos.Add(codeinfo);
            }
        }

        #region 속성

        /// <summary>
        /// The as-cast yields null if the chart's Diagram is not an XYDiagram. The constructor
        /// dereferences it straight away, so it relies on the designer having set an XY diagram.
        /// </summary>
        DevExpress.XtraCharts.XYDiagram diagram { get { return (chartControl차트.Diagram) as DevExpress.XtraCharts.XYDiagram; } }
        public readonly ObservableCollection<CODE_INFO> gridDefaultInfos = new ObservableCollection<CODE_INFO>();
        #endregion

        #region 이벤트
        /// <summary>
        /// Order matters here. The designer controls must exist before their properties are
        /// touched, and _SecondTicks and the models must exist before bindings are made and before
        /// the tick loop starts. The loop is queued last, when everything it reads is ready.
        /// </summary>
        public Page_Content_Info(Main _Main)
        {
            InitializeComponent();
            this._Main = _Main;
            this.Dock = DockStyle.Fill;

            // Created before the worker loop is queued, because CheckQueue and MakeSecCandleTick
            // read this list from the pool thread.
            _SecondTicks = new List<CODE_INFO>();

            Label로딩.Visible = false;
            Label로딩.Dock = DockStyle.None;
            // An alpha of 20 out of 255 gives an almost transparent white wash, so the chart stays
            // visible behind the loading message.
            Label로딩.BackColor = System.Drawing.Color.FromArgb(20, System.Drawing.Color.White);
            loading = false;
            _DTQualXCompare = new DTQualXCompare(this);
            _AxisLabelYFormatter_N0 = new AxisLabelYFormatter_N0();
            _AxisLabelYFormatter_F2 = new AxisLabelYFormatter_F2();
            _AxisLabelXFormatter = new AxisLabelXFormatter();
            // X axis labels show dates in year-month-day form until the formatter's _formatX is
            // changed.
            _AxisLabelXFormatter._formatX = "yyyy-MM-dd";
            diagram.AxisX.Label.Formatter = _AxisLabelXFormatter;

            _MODEL_CODE_INFO = new MODEL_CODE_INFO();
            _MODEL_RESULT_INFO = new MODEL_RESULT_INFO();
            _MODEL_CHECK_DATA = new MODEL_CHECK_DATA();
            // Loads the sub-indicator configuration from indicator.dat. It runs before any chart
            // status is saved to the same file.
            MODEL_SubIndicatorConfigure.loadConfigure(_indicatorFileName);

            // OnPropertyChanged writes a control-side change back to _MODEL_RESULT_INFO at once,
            // not only when the control is validated.
            labelControl분할매수리스크.DataBindings.Add(new System.Windows.Forms.Binding("Text", _MODEL_RESULT_INFO, "RISKTEXT", false, DataSourceUpdateMode.OnPropertyChanged));

            trackBar시장강도.DataBindings.Add(new System.Windows.Forms.Binding("Value", _MODEL_RESULT_INFO, "GAUGE", false, DataSourceUpdateMode.OnPropertyChanged));


            gridControl기본정보.DataSource = gridDefaultInfos;
            gridControl지표목록.DataSource = _MODEL_RESULT_INFO.지표목록;
            gridControl분할가목록.DataSource = _MODEL_RESULT_INFO.SPLIT_RESULT_PARTs;
            gridControl계산결과.DataSource = _MODEL_CHECK_DATA._CHECK_BLOCKs;

            // The three-argument Binding uses the default OnValidation update mode, so edits reach
            // CODENAME only when the text box validates.
            TextBox종목명.DataBindings.Add(new System.Windows.Forms.Binding("Text", _MODEL_CODE_INFO, "CODENAME"));
            TextBox시장구분.DataBindings.Add("Text", _MODEL_CODE_INFO, "MARKET").Format += (s, e) =>
            {
                if (e.Value != null)
                {
                }
            };

            // These two bindings use the default mode as well, so a spin value reaches
            // SPLIT_OFFSET or SPLIT_PAIR_OFFSET when the editor validates, not on every spin.
            numericUpDown분할가이격율.DataBindings.Add(new System.Windows.Forms.Binding("Value", _MODEL_RESULT_INFO, "SPLIT_OFFSET"));
            numericUpDown균등분할율.DataBindings.Add(new System.Windows.Forms.Binding("Value", _MODEL_RESULT_INFO, "SPLIT_PAIR_OFFSET"));


            // Every series has tooltips turned off and its crosshair turned on. Any series not
            // named "주가" also hides its crosshair label, shows its value in the legend instead and
            // highlights the points under the crosshair.
            foreach (Series item in chartControl차트.Series)
            {
                if (item.Name == "주가")
                {
                    item.CrosshairEnabled = DevExpress.Utils.DefaultBoolean.True;
                }
                else
                {
                    item.CrosshairEnabled = DevExpress.Utils.DefaultBoolean.True;
                    item.CrosshairLabelVisibility = DevExpress.Utils.DefaultBoolean.False;
                    item.CrosshairContentShowMode = CrosshairContentShowMode.Legend;
                    item.CrosshairHighlightPoints = DefaultBoolean.True;
                }
                item.ToolTipEnabled = DefaultBoolean.False;
            }


            diagram.AxisX.Label.ResolveOverlappingOptions.AllowStagger = false;

            chartControl차트.CrosshairOptions.ShowOutOfRangePoints = true;
            chartControl차트.CrosshairOptions.ShowValueLine = true;
            chartControl차트.CrosshairOptions.ShowValueLabels = true;
            chartControl차트.CrosshairOptions.ShowArgumentLabels = true;
            chartControl차트.CrosshairOptions.ContentShowMode = CrosshairContentShowMode.Default;
            // False lets the crosshair show values from series in every pane at once, not just the
            // pane under the cursor.
            chartControl차트.CrosshairOptions.ShowOnlyInFocusedPane = false;
            chartControl차트.Series["주가변곡점"].CrosshairEnabled = DevExpress.Utils.DefaultBoolean.False;
            chartControl차트.Series["지수변곡점"].CrosshairEnabled = DevExpress.Utils.DefaultBoolean.False;

            // Replaces the default ordering of qualitative X arguments with _DTQualXCompare.
            diagram.AxisX.QualitativeScaleComparer = _DTQualXCompare;

            // 실시간 레이더 TASK 세컨드단위 차트 작성
            System.Threading.ThreadPool.QueueUserWorkItem(new System.Threading.WaitCallback((obj) =>
            {
                var token = (System.Threading.CancellationToken)obj;
                while (!token.IsCancellationRequested)
                {
                    CheckQueue();
                    System.Threading.Thread.Sleep(500);
                }
            }), _Main.CancelTokenSource.Token);
        }
        /// <summary>
        /// The list itself is the lock object, so any code adding ticks must lock realQueue too for
        /// the snapshot-and-clear to stay consistent.
        /// </summary>
        private List<CODE_INFO> realQueue { get; set; } = new List<CODE_INFO>();
        private int receiveTick { get; set; } = 0;
        /// <summary>
        /// Runs on the pool thread. It copies and empties realQueue inside the lock and builds
        /// candles outside it, so the lock is held only for the copy. It then flushes finished
        /// candles when the chart-assist flag is set.
        /// </summary>
        private void CheckQueue()
        {
            try
            {
                var removeQueue = new List<CODE_INFO>();
                lock (realQueue)
                {
                    removeQueue.AddRange(realQueue);
                    // Clears the queue while the lock is still held, so a tick added after the
                    // copy is kept for the next pass rather than lost.
                    realQueue.RemoveRange(0, realQueue.Count);
                }
                foreach (var item in removeQueue)
                {
                    // The exact type test also rejects objects whose runtime type derives from
                    // CODE_INFO. Null entries and ticks with an empty code are skipped.
                    if (item != null && item.GetType() == typeof(CODE_INFO) && !string.IsNullOrEmpty(item.code))
                    {
                        MakeSecCandleTick(item);
                    }
                }
            }
            catch (Exception) { }

            if (_MODEL_CODE_INFO.bReceive_Chart_Stock_Assist)
            {
                // Truncates now to the whole second and takes two seconds off it. At 12:00:07.350
                // the cutoff is 12:00:05.000, so a candle last updated at 12:00:04.900 is flushed
                // and one at 12:00:05.200 waits.
                var secondMaxTick = DateTime.Now;
                secondMaxTick = secondMaxTick.AddMilliseconds(-DateTime.Now.Millisecond);
                var secondMinTick = secondMaxTick.AddSeconds(-2);
                try
                {
                    // ToArray takes a snapshot, so Remove inside the loop does not invalidate the
                    // enumeration.
                    foreach (var item in _SecondTicks.ToArray())
                    {
                        try
                        {
                            if (item != null && item.datetime < secondMinTick)
                            {
                                // The candle is removed only after NextSingleChartCandle returns.
                                // If it throws, the candle stays in the list and is tried again on
                                // the next pass.
                                NextSingleChartCandle(item);
                                _SecondTicks.Remove(item);
                                continue;
                            }
                        }
                        catch (Exception ex)
                        {
                            Console.WriteLine(ex.ToString());
                        }
                    }
                }
                catch (Exception) { }
            }
        }

        private bool bFirstReqAfterStartProgram { get; set; } = true;
        /// <summary>
        /// One-second candles with the newest last, capped at 100. A candle's datetime is the time
        /// of the latest tick merged into it, not the start of its second.
        /// </summary>
        private List<CODE_INFO> _SecondTicks { get; set; }
        /// <summary>
        /// Merges a tick into the last candle when IsAppend says it falls in the same second.
        /// Otherwise it opens a new candle whose open, high and low all equal the tick's close.
        /// </summary>
        private void MakeSecCandleTick(CODE_INFO pData)
        {
            try
            {
                CODE_INFO tickData = null;
                if (_SecondTicks.Count > 0)
                    tickData = _SecondTicks.Last();

                var appendAble = IsAppend(_SecondTicks, pData);

                // Example: a candle with low 100 and high 102 gets a tick at 99. Low becomes 99,
                // high stays 102, and close becomes 99. cheVol and cheVal are summed, while vol
                // and val take the latest tick's values.
                if (tickData != null && !appendAble.Item1)
                {
                    tickData.close = pData.close;
                    tickData.datetime = pData.datetime;
                    if (tickData.secondlow > pData.close)
                        tickData.secondlow = pData.close;
                    if (tickData.secondhigh < pData.close)
                        tickData.secondhigh = pData.close;
                    tickData.cheVol += pData.cheVol;
                    tickData.cheVal += pData.cheVal;
                    tickData.vol = pData.vol;
                    tickData.val = pData.val;
                }
                else
                {
                    // Merges write into the object stored in the list. Here that is the DeepCopy
                    // result, not pData.
                    CODE_INFO temp = pData.DeepCopy();
                    temp.datetime = pData.datetime;
                    temp.secondOpen = pData.close;
                    temp.secondhigh = pData.close;
                    temp.secondlow = pData.close;
                    temp.cheVol = pData.cheVol;
                    temp.cheVal = pData.cheVal;
                    temp.vol = pData.vol;
                    temp.val = pData.val;
                    _SecondTicks.Add(temp);

                    // Bounds memory: with 101 candles, the oldest at index 0 is discarded, leaving
                    // 100.
                    while (_SecondTicks.Count > 100)
                        _SecondTicks.RemoveAt(0);
                }
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Returns true when the tick should start a new candle. Callers here read only the
        /// boolean.
        /// </summary>
        private (bool, DateTime) IsAppend(List<CODE_INFO> list, CODE_INFO pData)
        {
            DateTime temp = new DateTime();
            // With no candles the tick always starts one. The returned time is the tick's time cut
            // to the whole second.
            if (list.Count == 0)
            {
                temp = pData.datetime;
                temp = temp.AddMilliseconds(-temp.Millisecond);
                return (true, temp);
            }
            DateTime item = pData.datetime; item = item.AddMilliseconds(-item.Millisecond);
            // The last candle's datetime is truncated to its whole second, so the boundary is the
            // start of the next second. With a last tick at 12:00:05.400, the boundary is
            // 12:00:06.000, and a new tick at 12:00:06.100 (06.000 after truncation) starts a new
            // candle.
            DateTime last = list[list.Count - 1].datetime;
            last = last.AddMilliseconds(-last.Millisecond).AddSeconds(1);
            // DateTime comparisons use Ticks, so both tests agree. A tick earlier than the last
            // candle's second, such as 12:00:04.900 after a candle at 12:00:05.400, falls through
            // and is merged into the last candle.
            if (item.Ticks >= last.Ticks && item >= last)
            {
                return (true, item);
            }
            // The last candle's time is returned untruncated, unlike the truncated time in the
            // other two branches.
            return (false, list[list.Count - 1].datetime);
        }

        /// <summary>
        /// Adds the stock currently shown (_MODEL_CODE_INFO.CODE) to favourites through the receive
        /// page reached from _Main.
        /// </summary>
        private void simpleButton관심_Click(object sender, EventArgs e)
        {
            _Main._Page3_GetStock._Page3_GetStock_LFold._Page_Content_Receive.FavoriteCode(_MODEL_CODE_INFO.CODE);
        }
        /// <summary>
        /// Requests the current code again, passing true as the second argument to
        /// RequestNewCodeKey.
        /// </summary>
        private void simpleButton조회_Click(object sender, EventArgs e)
        {
            RequestNewCodeKey(_MODEL_CODE_INFO.CODE, true);
        }
        #endregion

        /// <summary>
        /// getChartInfo runs every time, but the result is written to indicator.dat only when
        /// Connector_BP.ID is non-empty. It is filed under that ID, so each login keeps its own
        /// chart layout.
        /// </summary>
        public void LastChartStatusSave()
        {
            MODEL_SubIndicatorConfigure.ChartInfo chartInfo = getChartInfo();
            if (!string.IsNullOrEmpty(Connector_BP.ID))
                MODEL_SubIndicatorConfigure.putChartInfo(Connector_BP.ID, chartInfo, _indicatorFileName);
        }
    }
}
