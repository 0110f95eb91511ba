namespace renrirel.Page
{
    partial class Page_Content_Receive
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.panel상단 = new System.Windows.Forms.Panel();
            this.labelControl상태 = new DevExpress.XtraEditors.LabelControl();
            this.simpleButton시뮬레이션 = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton관심 = new DevExpress.XtraEditors.SimpleButton();
            this.xtraTabControl발굴 = new DevExpress.XtraTab.XtraTabControl();
            this.xtraTabPage전체 = new DevExpress.XtraTab.XtraTabPage();
            this.xtraTabPage당일 = new DevExpress.XtraTab.XtraTabPage();
            this.xtraTabPage필터 = new DevExpress.XtraTab.XtraTabPage();
            this.xtraTabPage필터설정 = new DevExpress.XtraTab.XtraTabPage();
            this.gridControl전체 = new DevExpress.XtraGrid.GridControl();
            this.gridView전체 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gc전체_condition = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gc전체_codename = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gc전체_code = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gc전체_close = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gc전체_sign = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gc전체_diff = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gc전체_rate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gc전체_recommendtime = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gc전체_recommendPrice = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gc전체_recommendProfit = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gc전체_recommendProfitMax = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gc전체_recommendCount = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gc전체_MedalCnt = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gc전체_simulationProfit = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridControl당일 = new DevExpress.XtraGrid.GridControl();
            this.gridView당일 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gc당일_condition = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gc당일_codename = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gc당일_code = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gc당일_close = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gc당일_sign = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gc당일_diff = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gc당일_rate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gc당일_recommendtime = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gc당일_recommendPrice = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gc당일_recommendProfit = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gc당일_recommendProfitMax = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gc당일_recommendCount = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gc당일_MedalCnt = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gc당일_simulationProfit = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridControl필터 = new DevExpress.XtraGrid.GridControl();
            this.gridView필터 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gc필터_condition = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gc필터_codename = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gc필터_code = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gc필터_close = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gc필터_sign = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gc필터_diff = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gc필터_rate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gc필터_recommendtime = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gc필터_recommendPrice = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gc필터_recommendProfit = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gc필터_recommendProfitMax = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gc필터_recommendCount = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gc필터_MedalCnt = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gc필터_simulationProfit = new DevExpress.XtraGrid.Columns.GridColumn();
            this.labelControl시뮬레이션 = new DevExpress.XtraEditors.LabelControl();
            this.gridControl시뮬레이션 = new DevExpress.XtraGrid.GridControl();
            this.gridView시뮬레이션 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gc시뮬레이션_order = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gc시뮬레이션_splitprice = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gc시뮬레이션_reach = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gc시뮬레이션_reachdate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gc시뮬레이션_profit = new DevExpress.XtraGrid.Columns.GridColumn();
            this.panel상단.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl발굴)).BeginInit();
            this.xtraTabControl발굴.SuspendLayout();
            this.xtraTabPage전체.SuspendLayout();
            this.xtraTabPage당일.SuspendLayout();
            this.xtraTabPage필터.SuspendLayout();
            this.xtraTabPage필터설정.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl전체)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView전체)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl당일)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView당일)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl필터)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView필터)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl시뮬레이션)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView시뮬레이션)).BeginInit();
            this.SuspendLayout();
            // 
            // panel상단
            // 
            this.panel상단.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel상단.Size = new System.Drawing.Size(540, 32);
            this.panel상단.Name = "panel상단";
            // 
            // labelControl상태
            // 
            this.labelControl상태.Text = "";
            this.labelControl상태.Location = new System.Drawing.Point(8, 9);
            this.labelControl상태.Name = "labelControl상태";
            this.panel상단.Controls.Add(this.labelControl상태);
            // 
            // simpleButton시뮬레이션
            // 
            this.simpleButton시뮬레이션.Text = "시뮬레이션";
            this.simpleButton시뮬레이션.Location = new System.Drawing.Point(340, 4);
            this.simpleButton시뮬레이션.Size = new System.Drawing.Size(90, 24);
            this.simpleButton시뮬레이션.Name = "simpleButton시뮬레이션";
            this.panel상단.Controls.Add(this.simpleButton시뮬레이션);
            // 
            // simpleButton관심
            // 
            this.simpleButton관심.Text = "관심추가";
            this.simpleButton관심.Location = new System.Drawing.Point(436, 4);
            this.simpleButton관심.Size = new System.Drawing.Size(90, 24);
            this.simpleButton관심.Name = "simpleButton관심";
            this.panel상단.Controls.Add(this.simpleButton관심);
            // 
            // xtraTabPage전체
            // 
            this.xtraTabPage전체.Name = "xtraTabPage전체";
            this.xtraTabPage전체.Size = new System.Drawing.Size(538, 300);
            this.xtraTabPage전체.Text = "전체누적";
            // 
            // xtraTabPage당일
            // 
            this.xtraTabPage당일.Name = "xtraTabPage당일";
            this.xtraTabPage당일.Size = new System.Drawing.Size(538, 300);
            this.xtraTabPage당일.Text = "당일";
            // 
            // xtraTabPage필터
            // 
            this.xtraTabPage필터.Name = "xtraTabPage필터";
            this.xtraTabPage필터.Size = new System.Drawing.Size(538, 300);
            this.xtraTabPage필터.Text = "필터적용";
            // 
            // xtraTabPage필터설정
            // 
            this.xtraTabPage필터설정.Name = "xtraTabPage필터설정";
            this.xtraTabPage필터설정.Size = new System.Drawing.Size(538, 300);
            this.xtraTabPage필터설정.Text = "필터설정";
            // 
            // gridControl전체
            // 
            this.gridControl전체.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControl전체.MainView = this.gridView전체;
            this.gridControl전체.Name = "gridControl전체";
            this.gridControl전체.Size = new System.Drawing.Size(540, 200);
            this.gridControl전체.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView전체});
            this.xtraTabPage전체.Controls.Add(this.gridControl전체);
            // 
            // gridView전체
            // 
            this.gridView전체.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gc전체_condition,
            this.gc전체_codename,
            this.gc전체_code,
            this.gc전체_close,
            this.gc전체_sign,
            this.gc전체_diff,
            this.gc전체_rate,
            this.gc전체_recommendtime,
            this.gc전체_recommendPrice,
            this.gc전체_recommendProfit,
            this.gc전체_recommendProfitMax,
            this.gc전체_recommendCount,
            this.gc전체_MedalCnt,
            this.gc전체_simulationProfit});
            this.gridView전체.GridControl = this.gridControl전체;
            this.gridView전체.Name = "gridView전체";
            this.gridView전체.OptionsBehavior.Editable = false;
            this.gridView전체.OptionsView.ShowGroupPanel = false;
            this.gridView전체.OptionsView.ShowIndicator = false;
            // 
            // gc전체_condition
            // 
            this.gc전체_condition.Caption = "조건명";
            this.gc전체_condition.FieldName = "condition";
            this.gc전체_condition.Name = "gc전체_condition";
            this.gc전체_condition.Visible = true;
            this.gc전체_condition.VisibleIndex = 0;
            this.gc전체_condition.Width = 90;
            // 
            // gc전체_codename
            // 
            this.gc전체_codename.Caption = "종목명";
            this.gc전체_codename.FieldName = "codename";
            this.gc전체_codename.Name = "gc전체_codename";
            this.gc전체_codename.Visible = true;
            this.gc전체_codename.VisibleIndex = 1;
            this.gc전체_codename.Width = 90;
            // 
            // gc전체_code
            // 
            this.gc전체_code.Caption = "종목코드";
            this.gc전체_code.FieldName = "code";
            this.gc전체_code.Name = "gc전체_code";
            this.gc전체_code.Visible = true;
            this.gc전체_code.VisibleIndex = 2;
            this.gc전체_code.Width = 60;
            // 
            // gc전체_close
            // 
            this.gc전체_close.Caption = "현재가";
            this.gc전체_close.DisplayFormat.FormatString = "N0";
            this.gc전체_close.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gc전체_close.FieldName = "close";
            this.gc전체_close.Name = "gc전체_close";
            this.gc전체_close.Visible = true;
            this.gc전체_close.VisibleIndex = 3;
            this.gc전체_close.Width = 70;
            // 
            // gc전체_sign
            // 
            this.gc전체_sign.Caption = "부호";
            this.gc전체_sign.FieldName = "sign";
            this.gc전체_sign.Name = "gc전체_sign";
            this.gc전체_sign.Visible = true;
            this.gc전체_sign.VisibleIndex = 4;
            this.gc전체_sign.Width = 20;
            // 
            // gc전체_diff
            // 
            this.gc전체_diff.Caption = "전일대비";
            this.gc전체_diff.DisplayFormat.FormatString = "N0";
            this.gc전체_diff.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gc전체_diff.FieldName = "diff";
            this.gc전체_diff.Name = "gc전체_diff";
            this.gc전체_diff.Visible = true;
            this.gc전체_diff.VisibleIndex = 5;
            this.gc전체_diff.Width = 60;
            // 
            // gc전체_rate
            // 
            this.gc전체_rate.Caption = "등락율";
            this.gc전체_rate.DisplayFormat.FormatString = "N2";
            this.gc전체_rate.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gc전체_rate.FieldName = "rate";
            this.gc전체_rate.Name = "gc전체_rate";
            this.gc전체_rate.Visible = true;
            this.gc전체_rate.VisibleIndex = 6;
            this.gc전체_rate.Width = 55;
            // 
            // gc전체_recommendtime
            // 
            this.gc전체_recommendtime.Caption = "식별시간";
            this.gc전체_recommendtime.DisplayFormat.FormatString = "MM-dd HH:mm";
            this.gc전체_recommendtime.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.gc전체_recommendtime.FieldName = "recommendtime";
            this.gc전체_recommendtime.Name = "gc전체_recommendtime";
            this.gc전체_recommendtime.Visible = true;
            this.gc전체_recommendtime.VisibleIndex = 7;
            this.gc전체_recommendtime.Width = 100;
            // 
            // gc전체_recommendPrice
            // 
            this.gc전체_recommendPrice.Caption = "식별가";
            this.gc전체_recommendPrice.DisplayFormat.FormatString = "N0";
            this.gc전체_recommendPrice.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gc전체_recommendPrice.FieldName = "recommendPrice";
            this.gc전체_recommendPrice.Name = "gc전체_recommendPrice";
            this.gc전체_recommendPrice.Visible = true;
            this.gc전체_recommendPrice.VisibleIndex = 8;
            this.gc전체_recommendPrice.Width = 70;
            // 
            // gc전체_recommendProfit
            // 
            this.gc전체_recommendProfit.Caption = "수익률";
            this.gc전체_recommendProfit.DisplayFormat.FormatString = "N2";
            this.gc전체_recommendProfit.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gc전체_recommendProfit.FieldName = "recommendProfit";
            this.gc전체_recommendProfit.Name = "gc전체_recommendProfit";
            this.gc전체_recommendProfit.Visible = true;
            this.gc전체_recommendProfit.VisibleIndex = 9;
            this.gc전체_recommendProfit.Width = 55;
            // 
            // gc전체_recommendProfitMax
            // 
            this.gc전체_recommendProfitMax.Caption = "최대수익률";
            this.gc전체_recommendProfitMax.DisplayFormat.FormatString = "N2";
            this.gc전체_recommendProfitMax.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gc전체_recommendProfitMax.FieldName = "recommendProfitMax";
            this.gc전체_recommendProfitMax.Name = "gc전체_recommendProfitMax";
            this.gc전체_recommendProfitMax.Visible = true;
            this.gc전체_recommendProfitMax.VisibleIndex = 10;
            this.gc전체_recommendProfitMax.Width = 60;
            // 
            // gc전체_recommendCount
            // 
            this.gc전체_recommendCount.Caption = "횟수";
            this.gc전체_recommendCount.FieldName = "recommendCount";
            this.gc전체_recommendCount.Name = "gc전체_recommendCount";
            this.gc전체_recommendCount.Visible = true;
            this.gc전체_recommendCount.VisibleIndex = 11;
            this.gc전체_recommendCount.Width = 40;
            // 
            // gc전체_MedalCnt
            // 
            this.gc전체_MedalCnt.Caption = "메달";
            this.gc전체_MedalCnt.FieldName = "MedalCnt";
            this.gc전체_MedalCnt.Name = "gc전체_MedalCnt";
            this.gc전체_MedalCnt.Visible = true;
            this.gc전체_MedalCnt.VisibleIndex = 12;
            this.gc전체_MedalCnt.Width = 80;
            // 
            // gc전체_simulationProfit
            // 
            this.gc전체_simulationProfit.Caption = "시뮬";
            this.gc전체_simulationProfit.DisplayFormat.FormatString = "N2";
            this.gc전체_simulationProfit.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gc전체_simulationProfit.FieldName = "simulationProfit";
            this.gc전체_simulationProfit.Name = "gc전체_simulationProfit";
            this.gc전체_simulationProfit.Visible = true;
            this.gc전체_simulationProfit.VisibleIndex = 13;
            this.gc전체_simulationProfit.Width = 55;
            // 
            // gridControl당일
            // 
            this.gridControl당일.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControl당일.MainView = this.gridView당일;
            this.gridControl당일.Name = "gridControl당일";
            this.gridControl당일.Size = new System.Drawing.Size(540, 200);
            this.gridControl당일.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView당일});
            this.xtraTabPage당일.Controls.Add(this.gridControl당일);
            // 
            // gridView당일
            // 
            this.gridView당일.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gc당일_condition,
            this.gc당일_codename,
            this.gc당일_code,
            this.gc당일_close,
            this.gc당일_sign,
            this.gc당일_diff,
            this.gc당일_rate,
            this.gc당일_recommendtime,
            this.gc당일_recommendPrice,
            this.gc당일_recommendProfit,
            this.gc당일_recommendProfitMax,
            this.gc당일_recommendCount,
            this.gc당일_MedalCnt,
            this.gc당일_simulationProfit});
            this.gridView당일.GridControl = this.gridControl당일;
            this.gridView당일.Name = "gridView당일";
            this.gridView당일.OptionsBehavior.Editable = false;
            this.gridView당일.OptionsView.ShowGroupPanel = false;
            this.gridView당일.OptionsView.ShowIndicator = false;
            // 
            // gc당일_condition
            // 
            this.gc당일_condition.Caption = "조건명";
            this.gc당일_condition.FieldName = "condition";
            this.gc당일_condition.Name = "gc당일_condition";
            this.gc당일_condition.Visible = true;
            this.gc당일_condition.VisibleIndex = 0;
            this.gc당일_condition.Width = 90;
            // 
            // gc당일_codename
            // 
            this.gc당일_codename.Caption = "종목명";
            this.gc당일_codename.FieldName = "codename";
            this.gc당일_codename.Name = "gc당일_codename";
            this.gc당일_codename.Visible = true;
            this.gc당일_codename.VisibleIndex = 1;
            this.gc당일_codename.Width = 90;
            // 
            // gc당일_code
            // 
            this.gc당일_code.Caption = "종목코드";
            this.gc당일_code.FieldName = "code";
            this.gc당일_code.Name = "gc당일_code";
            this.gc당일_code.Visible = true;
            this.gc당일_code.VisibleIndex = 2;
            this.gc당일_code.Width = 60;
            // 
            // gc당일_close
            // 
            this.gc당일_close.Caption = "현재가";
            this.gc당일_close.DisplayFormat.FormatString = "N0";
            this.gc당일_close.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gc당일_close.FieldName = "close";
            this.gc당일_close.Name = "gc당일_close";
            this.gc당일_close.Visible = true;
            this.gc당일_close.VisibleIndex = 3;
            this.gc당일_close.Width = 70;
            // 
            // gc당일_sign
            // 
            this.gc당일_sign.Caption = "부호";
            this.gc당일_sign.FieldName = "sign";
            this.gc당일_sign.Name = "gc당일_sign";
            this.gc당일_sign.Visible = true;
            this.gc당일_sign.VisibleIndex = 4;
            this.gc당일_sign.Width = 20;
            // 
            // gc당일_diff
            // 
            this.gc당일_diff.Caption = "전일대비";
            this.gc당일_diff.DisplayFormat.FormatString = "N0";
            this.gc당일_diff.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gc당일_diff.FieldName = "diff";
            this.gc당일_diff.Name = "gc당일_diff";
            this.gc당일_diff.Visible = true;
            this.gc당일_diff.VisibleIndex = 5;
            this.gc당일_diff.Width = 60;
            // 
            // gc당일_rate
            // 
            this.gc당일_rate.Caption = "등락율";
            this.gc당일_rate.DisplayFormat.FormatString = "N2";
            this.gc당일_rate.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gc당일_rate.FieldName = "rate";
            this.gc당일_rate.Name = "gc당일_rate";
            this.gc당일_rate.Visible = true;
            this.gc당일_rate.VisibleIndex = 6;
            this.gc당일_rate.Width = 55;
            // 
            // gc당일_recommendtime
            // 
            this.gc당일_recommendtime.Caption = "식별시간";
            this.gc당일_recommendtime.DisplayFormat.FormatString = "MM-dd HH:mm";
            this.gc당일_recommendtime.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.gc당일_recommendtime.FieldName = "recommendtime";
            this.gc당일_recommendtime.Name = "gc당일_recommendtime";
            this.gc당일_recommendtime.Visible = true;
            this.gc당일_recommendtime.VisibleIndex = 7;
            this.gc당일_recommendtime.Width = 100;
            // 
            // gc당일_recommendPrice
            // 
            this.gc당일_recommendPrice.Caption = "식별가";
            this.gc당일_recommendPrice.DisplayFormat.FormatString = "N0";
            this.gc당일_recommendPrice.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gc당일_recommendPrice.FieldName = "recommendPrice";
            this.gc당일_recommendPrice.Name = "gc당일_recommendPrice";
            this.gc당일_recommendPrice.Visible = true;
            this.gc당일_recommendPrice.VisibleIndex = 8;
            this.gc당일_recommendPrice.Width = 70;
            // 
            // gc당일_recommendProfit
            // 
            this.gc당일_recommendProfit.Caption = "수익률";
            this.gc당일_recommendProfit.DisplayFormat.FormatString = "N2";
            this.gc당일_recommendProfit.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gc당일_recommendProfit.FieldName = "recommendProfit";
            this.gc당일_recommendProfit.Name = "gc당일_recommendProfit";
            this.gc당일_recommendProfit.Visible = true;
            this.gc당일_recommendProfit.VisibleIndex = 9;
            this.gc당일_recommendProfit.Width = 55;
            // 
            // gc당일_recommendProfitMax
            // 
            this.gc당일_recommendProfitMax.Caption = "최대수익률";
            this.gc당일_recommendProfitMax.DisplayFormat.FormatString = "N2";
            this.gc당일_recommendProfitMax.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gc당일_recommendProfitMax.FieldName = "recommendProfitMax";
            this.gc당일_recommendProfitMax.Name = "gc당일_recommendProfitMax";
            this.gc당일_recommendProfitMax.Visible = true;
            this.gc당일_recommendProfitMax.VisibleIndex = 10;
            this.gc당일_recommendProfitMax.Width = 60;
            // 
            // gc당일_recommendCount
            // 
            this.gc당일_recommendCount.Caption = "횟수";
            this.gc당일_recommendCount.FieldName = "recommendCount";
            this.gc당일_recommendCount.Name = "gc당일_recommendCount";
            this.gc당일_recommendCount.Visible = true;
            this.gc당일_recommendCount.VisibleIndex = 11;
            this.gc당일_recommendCount.Width = 40;
            // 
            // gc당일_MedalCnt
            // 
            this.gc당일_MedalCnt.Caption = "메달";
            this.gc당일_MedalCnt.FieldName = "MedalCnt";
            this.gc당일_MedalCnt.Name = "gc당일_MedalCnt";
            this.gc당일_MedalCnt.Visible = true;
            this.gc당일_MedalCnt.VisibleIndex = 12;
            this.gc당일_MedalCnt.Width = 80;
            // 
            // gc당일_simulationProfit
            // 
            this.gc당일_simulationProfit.Caption = "시뮬";
            this.gc당일_simulationProfit.DisplayFormat.FormatString = "N2";
            this.gc당일_simulationProfit.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gc당일_simulationProfit.FieldName = "simulationProfit";
            this.gc당일_simulationProfit.Name = "gc당일_simulationProfit";
            this.gc당일_simulationProfit.Visible = true;
            this.gc당일_simulationProfit.VisibleIndex = 13;
            this.gc당일_simulationProfit.Width = 55;
            // 
            // gridControl필터
            // 
            this.gridControl필터.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControl필터.MainView = this.gridView필터;
            this.gridControl필터.Name = "gridControl필터";
            this.gridControl필터.Size = new System.Drawing.Size(540, 200);
            this.gridControl필터.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView필터});
            this.xtraTabPage필터.Controls.Add(this.gridControl필터);
            // 
            // gridView필터
            // 
            this.gridView필터.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gc필터_condition,
            this.gc필터_codename,
            this.gc필터_code,
            this.gc필터_close,
            this.gc필터_sign,
            this.gc필터_diff,
            this.gc필터_rate,
            this.gc필터_recommendtime,
            this.gc필터_recommendPrice,
            this.gc필터_recommendProfit,
            this.gc필터_recommendProfitMax,
            this.gc필터_recommendCount,
            this.gc필터_MedalCnt,
            this.gc필터_simulationProfit});
            this.gridView필터.GridControl = this.gridControl필터;
            this.gridView필터.Name = "gridView필터";
            this.gridView필터.OptionsBehavior.Editable = false;
            this.gridView필터.OptionsView.ShowGroupPanel = false;
            this.gridView필터.OptionsView.ShowIndicator = false;
            // 
            // gc필터_condition
            // 
            this.gc필터_condition.Caption = "조건명";
            this.gc필터_condition.FieldName = "condition";
            this.gc필터_condition.Name = "gc필터_condition";
            this.gc필터_condition.Visible = true;
            this.gc필터_condition.VisibleIndex = 0;
            this.gc필터_condition.Width = 90;
            // 
            // gc필터_codename
            // 
            this.gc필터_codename.Caption = "종목명";
            this.gc필터_codename.FieldName = "codename";
            this.gc필터_codename.Name = "gc필터_codename";
            this.gc필터_codename.Visible = true;
            this.gc필터_codename.VisibleIndex = 1;
            this.gc필터_codename.Width = 90;
            // 
            // gc필터_code
            // 
            this.gc필터_code.Caption = "종목코드";
            this.gc필터_code.FieldName = "code";
            this.gc필터_code.Name = "gc필터_code";
            this.gc필터_code.Visible = true;
            this.gc필터_code.VisibleIndex = 2;
            this.gc필터_code.Width = 60;
            // 
            // gc필터_close
            // 
            this.gc필터_close.Caption = "현재가";
            this.gc필터_close.DisplayFormat.FormatString = "N0";
            this.gc필터_close.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gc필터_close.FieldName = "close";
            this.gc필터_close.Name = "gc필터_close";
            this.gc필터_close.Visible = true;
            this.gc필터_close.VisibleIndex = 3;
            this.gc필터_close.Width = 70;
            // 
            // gc필터_sign
            // 
            this.gc필터_sign.Caption = "부호";
            this.gc필터_sign.FieldName = "sign";
            this.gc필터_sign.Name = "gc필터_sign";
            this.gc필터_sign.Visible = true;
            this.gc필터_sign.VisibleIndex = 4;
            this.gc필터_sign.Width = 20;
            // 
            // gc필터_diff
            // 
            this.gc필터_diff.Caption = "전일대비";
            this.gc필터_diff.DisplayFormat.FormatString = "N0";
            this.gc필터_diff.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gc필터_diff.FieldName = "diff";
            this.gc필터_diff.Name = "gc필터_diff";
            this.gc필터_diff.Visible = true;
            this.gc필터_diff.VisibleIndex = 5;
            this.gc필터_diff.Width = 60;
            // 
            // gc필터_rate
            // 
            this.gc필터_rate.Caption = "등락율";
            this.gc필터_rate.DisplayFormat.FormatString = "N2";
            this.gc필터_rate.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gc필터_rate.FieldName = "rate";
            this.gc필터_rate.Name = "gc필터_rate";
            this.gc필터_rate.Visible = true;
            this.gc필터_rate.VisibleIndex = 6;
            this.gc필터_rate.Width = 55;
            // 
            // gc필터_recommendtime
            // 
            this.gc필터_recommendtime.Caption = "식별시간";
            this.gc필터_recommendtime.DisplayFormat.FormatString = "MM-dd HH:mm";
            this.gc필터_recommendtime.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.gc필터_recommendtime.FieldName = "recommendtime";
            this.gc필터_recommendtime.Name = "gc필터_recommendtime";
            this.gc필터_recommendtime.Visible = true;
            this.gc필터_recommendtime.VisibleIndex = 7;
            this.gc필터_recommendtime.Width = 100;
            // 
            // gc필터_recommendPrice
            // 
            this.gc필터_recommendPrice.Caption = "식별가";
            this.gc필터_recommendPrice.DisplayFormat.FormatString = "N0";
            this.gc필터_recommendPrice.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gc필터_recommendPrice.FieldName = "recommendPrice";
            this.gc필터_recommendPrice.Name = "gc필터_recommendPrice";
            this.gc필터_recommendPrice.Visible = true;
            this.gc필터_recommendPrice.VisibleIndex = 8;
            this.gc필터_recommendPrice.Width = 70;
            // 
            // gc필터_recommendProfit
            // 
            this.gc필터_recommendProfit.Caption = "수익률";
            this.gc필터_recommendProfit.DisplayFormat.FormatString = "N2";
            this.gc필터_recommendProfit.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gc필터_recommendProfit.FieldName = "recommendProfit";
            this.gc필터_recommendProfit.Name = "gc필터_recommendProfit";
            this.gc필터_recommendProfit.Visible = true;
            this.gc필터_recommendProfit.VisibleIndex = 9;
            this.gc필터_recommendProfit.Width = 55;
            // 
            // gc필터_recommendProfitMax
            // 
            this.gc필터_recommendProfitMax.Caption = "최대수익률";
            this.gc필터_recommendProfitMax.DisplayFormat.FormatString = "N2";
            this.gc필터_recommendProfitMax.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gc필터_recommendProfitMax.FieldName = "recommendProfitMax";
            this.gc필터_recommendProfitMax.Name = "gc필터_recommendProfitMax";
            this.gc필터_recommendProfitMax.Visible = true;
            this.gc필터_recommendProfitMax.VisibleIndex = 10;
            this.gc필터_recommendProfitMax.Width = 60;
            // 
            // gc필터_recommendCount
            // 
            this.gc필터_recommendCount.Caption = "횟수";
            this.gc필터_recommendCount.FieldName = "recommendCount";
            this.gc필터_recommendCount.Name = "gc필터_recommendCount";
            this.gc필터_recommendCount.Visible = true;
            this.gc필터_recommendCount.VisibleIndex = 11;
            this.gc필터_recommendCount.Width = 40;
            // 
            // gc필터_MedalCnt
            // 
            this.gc필터_MedalCnt.Caption = "메달";
            this.gc필터_MedalCnt.FieldName = "MedalCnt";
            this.gc필터_MedalCnt.Name = "gc필터_MedalCnt";
            this.gc필터_MedalCnt.Visible = true;
            this.gc필터_MedalCnt.VisibleIndex = 12;
            this.gc필터_MedalCnt.Width = 80;
            // 
            // gc필터_simulationProfit
            // 
            this.gc필터_simulationProfit.Caption = "시뮬";
            this.gc필터_simulationProfit.DisplayFormat.FormatString = "N2";
            this.gc필터_simulationProfit.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gc필터_simulationProfit.FieldName = "simulationProfit";
            this.gc필터_simulationProfit.Name = "gc필터_simulationProfit";
            this.gc필터_simulationProfit.Visible = true;
            this.gc필터_simulationProfit.VisibleIndex = 13;
            this.gc필터_simulationProfit.Width = 55;
            // 
            // labelControl시뮬레이션
            // 
            this.labelControl시뮬레이션.Text = "";
            this.labelControl시뮬레이션.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControl시뮬레이션.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.labelControl시뮬레이션.Padding = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.labelControl시뮬레이션.Size = new System.Drawing.Size(540, 22);
            this.labelControl시뮬레이션.Name = "labelControl시뮬레이션";
            // 
            // gridControl시뮬레이션
            // 
            this.gridControl시뮬레이션.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.gridControl시뮬레이션.MainView = this.gridView시뮬레이션;
            this.gridControl시뮬레이션.Name = "gridControl시뮬레이션";
            this.gridControl시뮬레이션.Size = new System.Drawing.Size(540, 120);
            this.gridControl시뮬레이션.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView시뮬레이션});
            // 
            // gridView시뮬레이션
            // 
            this.gridView시뮬레이션.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gc시뮬레이션_order,
            this.gc시뮬레이션_splitprice,
            this.gc시뮬레이션_reach,
            this.gc시뮬레이션_reachdate,
            this.gc시뮬레이션_profit});
            this.gridView시뮬레이션.GridControl = this.gridControl시뮬레이션;
            this.gridView시뮬레이션.Name = "gridView시뮬레이션";
            this.gridView시뮬레이션.OptionsBehavior.Editable = false;
            this.gridView시뮬레이션.OptionsView.ShowGroupPanel = false;
            this.gridView시뮬레이션.OptionsView.ShowIndicator = false;
            // 
            // gc시뮬레이션_order
            // 
            this.gc시뮬레이션_order.Caption = "순서";
            this.gc시뮬레이션_order.FieldName = "order";
            this.gc시뮬레이션_order.Name = "gc시뮬레이션_order";
            this.gc시뮬레이션_order.Visible = true;
            this.gc시뮬레이션_order.VisibleIndex = 0;
            this.gc시뮬레이션_order.Width = 45;
            // 
            // gc시뮬레이션_splitprice
            // 
            this.gc시뮬레이션_splitprice.Caption = "분할가";
            this.gc시뮬레이션_splitprice.DisplayFormat.FormatString = "N0";
            this.gc시뮬레이션_splitprice.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gc시뮬레이션_splitprice.FieldName = "splitprice";
            this.gc시뮬레이션_splitprice.Name = "gc시뮬레이션_splitprice";
            this.gc시뮬레이션_splitprice.Visible = true;
            this.gc시뮬레이션_splitprice.VisibleIndex = 1;
            this.gc시뮬레이션_splitprice.Width = 80;
            // 
            // gc시뮬레이션_reach
            // 
            this.gc시뮬레이션_reach.Caption = "도달";
            this.gc시뮬레이션_reach.FieldName = "reach";
            this.gc시뮬레이션_reach.Name = "gc시뮬레이션_reach";
            this.gc시뮬레이션_reach.Visible = true;
            this.gc시뮬레이션_reach.VisibleIndex = 2;
            this.gc시뮬레이션_reach.Width = 45;
            // 
            // gc시뮬레이션_reachdate
            // 
            this.gc시뮬레이션_reachdate.Caption = "도달일";
            this.gc시뮬레이션_reachdate.DisplayFormat.FormatString = "yy.MM.dd";
            this.gc시뮬레이션_reachdate.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.gc시뮬레이션_reachdate.FieldName = "reachdate";
            this.gc시뮬레이션_reachdate.Name = "gc시뮬레이션_reachdate";
            this.gc시뮬레이션_reachdate.Visible = true;
            this.gc시뮬레이션_reachdate.VisibleIndex = 3;
            this.gc시뮬레이션_reachdate.Width = 90;
            // 
            // gc시뮬레이션_profit
            // 
            this.gc시뮬레이션_profit.Caption = "수익률";
            this.gc시뮬레이션_profit.DisplayFormat.FormatString = "N2";
            this.gc시뮬레이션_profit.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gc시뮬레이션_profit.FieldName = "profit";
            this.gc시뮬레이션_profit.Name = "gc시뮬레이션_profit";
            this.gc시뮬레이션_profit.Visible = true;
            this.gc시뮬레이션_profit.VisibleIndex = 4;
            this.gc시뮬레이션_profit.Width = 70;
            // 
            // xtraTabControl발굴
            // 
            this.xtraTabControl발굴.Dock = System.Windows.Forms.DockStyle.Fill;
            this.xtraTabControl발굴.Name = "xtraTabControl발굴";
            this.xtraTabControl발굴.SelectedTabPage = this.xtraTabPage당일;
            this.xtraTabControl발굴.Size = new System.Drawing.Size(540, 300);
            this.xtraTabControl발굴.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.xtraTabPage전체,
            this.xtraTabPage당일,
            this.xtraTabPage필터,
            this.xtraTabPage필터설정});
            // 
            // Page_Content_Receive
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.xtraTabControl발굴);
            this.Controls.Add(this.gridControl시뮬레이션);
            this.Controls.Add(this.labelControl시뮬레이션);
            this.Controls.Add(this.panel상단);
            this.Name = "Page_Content_Receive";
            this.Size = new System.Drawing.Size(540, 480);
            this.panel상단.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl발굴)).EndInit();
            this.xtraTabControl발굴.ResumeLayout(false);
            this.xtraTabPage전체.ResumeLayout(false);
            this.xtraTabPage당일.ResumeLayout(false);
            this.xtraTabPage필터.ResumeLayout(false);
            this.xtraTabPage필터설정.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridControl전체)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView전체)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl당일)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView당일)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl필터)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView필터)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl시뮬레이션)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView시뮬레이션)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panel상단;
        private DevExpress.XtraEditors.LabelControl labelControl상태;
        private DevExpress.XtraEditors.SimpleButton simpleButton시뮬레이션;
        private DevExpress.XtraEditors.SimpleButton simpleButton관심;
        private DevExpress.XtraTab.XtraTabControl xtraTabControl발굴;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage전체;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage당일;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage필터;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage필터설정;
        private DevExpress.XtraGrid.GridControl gridControl전체;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView전체;
        private DevExpress.XtraGrid.Columns.GridColumn gc전체_condition;
        private DevExpress.XtraGrid.Columns.GridColumn gc전체_codename;
        private DevExpress.XtraGrid.Columns.GridColumn gc전체_code;
        private DevExpress.XtraGrid.Columns.GridColumn gc전체_close;
        private DevExpress.XtraGrid.Columns.GridColumn gc전체_sign;
        private DevExpress.XtraGrid.Columns.GridColumn gc전체_diff;
        private DevExpress.XtraGrid.Columns.GridColumn gc전체_rate;
        private DevExpress.XtraGrid.Columns.GridColumn gc전체_recommendtime;
        private DevExpress.XtraGrid.Columns.GridColumn gc전체_recommendPrice;
        private DevExpress.XtraGrid.Columns.GridColumn gc전체_recommendProfit;
        private DevExpress.XtraGrid.Columns.GridColumn gc전체_recommendProfitMax;
        private DevExpress.XtraGrid.Columns.GridColumn gc전체_recommendCount;
        private DevExpress.XtraGrid.Columns.GridColumn gc전체_MedalCnt;
        private DevExpress.XtraGrid.Columns.GridColumn gc전체_simulationProfit;
        private DevExpress.XtraGrid.GridControl gridControl당일;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView당일;
        private DevExpress.XtraGrid.Columns.GridColumn gc당일_condition;
        private DevExpress.XtraGrid.Columns.GridColumn gc당일_codename;
        private DevExpress.XtraGrid.Columns.GridColumn gc당일_code;
        private DevExpress.XtraGrid.Columns.GridColumn gc당일_close;
        private DevExpress.XtraGrid.Columns.GridColumn gc당일_sign;
        private DevExpress.XtraGrid.Columns.GridColumn gc당일_diff;
        private DevExpress.XtraGrid.Columns.GridColumn gc당일_rate;
        private DevExpress.XtraGrid.Columns.GridColumn gc당일_recommendtime;
        private DevExpress.XtraGrid.Columns.GridColumn gc당일_recommendPrice;
        private DevExpress.XtraGrid.Columns.GridColumn gc당일_recommendProfit;
        private DevExpress.XtraGrid.Columns.GridColumn gc당일_recommendProfitMax;
        private DevExpress.XtraGrid.Columns.GridColumn gc당일_recommendCount;
        private DevExpress.XtraGrid.Columns.GridColumn gc당일_MedalCnt;
        private DevExpress.XtraGrid.Columns.GridColumn gc당일_simulationProfit;
        private DevExpress.XtraGrid.GridControl gridControl필터;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView필터;
        private DevExpress.XtraGrid.Columns.GridColumn gc필터_condition;
        private DevExpress.XtraGrid.Columns.GridColumn gc필터_codename;
        private DevExpress.XtraGrid.Columns.GridColumn gc필터_code;
        private DevExpress.XtraGrid.Columns.GridColumn gc필터_close;
        private DevExpress.XtraGrid.Columns.GridColumn gc필터_sign;
        private DevExpress.XtraGrid.Columns.GridColumn gc필터_diff;
        private DevExpress.XtraGrid.Columns.GridColumn gc필터_rate;
        private DevExpress.XtraGrid.Columns.GridColumn gc필터_recommendtime;
        private DevExpress.XtraGrid.Columns.GridColumn gc필터_recommendPrice;
        private DevExpress.XtraGrid.Columns.GridColumn gc필터_recommendProfit;
        private DevExpress.XtraGrid.Columns.GridColumn gc필터_recommendProfitMax;
        private DevExpress.XtraGrid.Columns.GridColumn gc필터_recommendCount;
        private DevExpress.XtraGrid.Columns.GridColumn gc필터_MedalCnt;
        private DevExpress.XtraGrid.Columns.GridColumn gc필터_simulationProfit;
        private DevExpress.XtraEditors.LabelControl labelControl시뮬레이션;
        private DevExpress.XtraGrid.GridControl gridControl시뮬레이션;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView시뮬레이션;
        private DevExpress.XtraGrid.Columns.GridColumn gc시뮬레이션_order;
        private DevExpress.XtraGrid.Columns.GridColumn gc시뮬레이션_splitprice;
        private DevExpress.XtraGrid.Columns.GridColumn gc시뮬레이션_reach;
        private DevExpress.XtraGrid.Columns.GridColumn gc시뮬레이션_reachdate;
        private DevExpress.XtraGrid.Columns.GridColumn gc시뮬레이션_profit;
    }
}
