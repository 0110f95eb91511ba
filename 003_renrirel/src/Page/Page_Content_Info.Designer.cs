namespace renrirel.Page
{
    partial class Page_Content_Info
    {
        #region 구성 요소 디자이너에서 생성한 코드

        /// <summary>
        /// 디자이너 지원에 필요한 메서드입니다.
        /// 이 메서드의 내용을 코드 편집기로 수정하지 마세요.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            DevExpress.XtraCharts.XYDiagram xyDiagram1 = new DevExpress.XtraCharts.XYDiagram();
            DevExpress.XtraCharts.LayoutDefinition layoutDefinition1 = new DevExpress.XtraCharts.LayoutDefinition();
            DevExpress.XtraCharts.SecondaryAxisY secondaryAxisY1 = new DevExpress.XtraCharts.SecondaryAxisY();
            DevExpress.XtraCharts.Series series1 = new DevExpress.XtraCharts.Series();
            DevExpress.XtraCharts.CandleStickSeriesView candleStickSeriesView1 = new DevExpress.XtraCharts.CandleStickSeriesView();
            DevExpress.XtraCharts.Series series2 = new DevExpress.XtraCharts.Series();
            DevExpress.XtraCharts.CandleStickSeriesView candleStickSeriesView2 = new DevExpress.XtraCharts.CandleStickSeriesView();
            DevExpress.XtraCharts.Series series3 = new DevExpress.XtraCharts.Series();
            DevExpress.XtraCharts.PointSeriesView pointSeriesView1 = new DevExpress.XtraCharts.PointSeriesView();
            DevExpress.XtraCharts.Series series4 = new DevExpress.XtraCharts.Series();
            DevExpress.XtraCharts.PointSeriesView pointSeriesView2 = new DevExpress.XtraCharts.PointSeriesView();
            this.Panel1 = new System.Windows.Forms.Panel();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.tableLayoutPanel8 = new System.Windows.Forms.TableLayoutPanel();
            this.panel5 = new System.Windows.Forms.Panel();
            this.label9 = new System.Windows.Forms.Label();
            this.stockComboCtrl1 = new StockComboControl.StockComboCtrl();
            this.TextBox종목명 = new DevExpress.XtraEditors.TextEdit();
            this.TextBox시장구분 = new DevExpress.XtraEditors.TextEdit();
            this.simpleButton관심 = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonPick = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton조회 = new DevExpress.XtraEditors.SimpleButton();
            this.panel11 = new System.Windows.Forms.Panel();
            this.gridControl기본정보 = new DevExpress.XtraGrid.GridControl();
            this.bandedGridView기본정보 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridView();
            this.gridBand1 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.gridBand2 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.gridBand3 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.gridBand4 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.gridBand5 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.gridBand6 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.gridBand7 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.gridBand8 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.gridBand9 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.gridBand10 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.gridBand11 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.bandedGridColumn현재가 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.bandedGridColumn부호 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.bandedGridColumn대비 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.bandedGridColumn등락율 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.bandedGridColumn시가 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.bandedGridColumn고가 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.bandedGridColumn저가 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.bandedGridColumn거래량 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.bandedGridColumn거래대금 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.bandedGridColumnPER = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.bandedGridColumnEPS = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.bandedGridColumnBPS = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.panel3 = new System.Windows.Forms.Panel();
            this.panel4 = new System.Windows.Forms.Panel();
            this.Label로딩 = new System.Windows.Forms.Label();
            this.xtraTabControl1 = new DevExpress.XtraTab.XtraTabControl();
            this.xtraTabPage차트 = new DevExpress.XtraTab.XtraTabPage();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel14 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel13 = new System.Windows.Forms.TableLayoutPanel();
            this.txtSubIndicator = new DevExpress.XtraEditors.ButtonEdit();
            this.treeSubIndicator = new DevExpress.XtraTreeList.TreeList();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.panel8 = new System.Windows.Forms.Panel();
            this.simpleButton지표테이블폴딩버튼 = new DevExpress.XtraEditors.SimpleButton();
            this.groupControl틱타입 = new DevExpress.XtraEditors.GroupControl();
            this.checkButton_D = new DevExpress.XtraEditors.CheckButton();
            this.checkButton_W = new DevExpress.XtraEditors.CheckButton();
            this.checkButton_M = new DevExpress.XtraEditors.CheckButton();
            this.checkButton_Y = new DevExpress.XtraEditors.CheckButton();
            this.checkButton_mm = new DevExpress.XtraEditors.CheckButton();
            this.checkButton_ss = new DevExpress.XtraEditors.CheckButton();
            this.checkButton_tt = new DevExpress.XtraEditors.CheckButton();
            this.groupControl틱단위 = new DevExpress.XtraEditors.GroupControl();
            this.checkButton_t1 = new DevExpress.XtraEditors.CheckButton();
            this.checkButton_t2 = new DevExpress.XtraEditors.CheckButton();
            this.checkButton_t3 = new DevExpress.XtraEditors.CheckButton();
            this.checkButton_t4 = new DevExpress.XtraEditors.CheckButton();
            this.checkButton_t5 = new DevExpress.XtraEditors.CheckButton();
            this.checkButton_t6 = new DevExpress.XtraEditors.CheckButton();
            this.checkButton_t7 = new DevExpress.XtraEditors.CheckButton();
            this.checkButton_t8 = new DevExpress.XtraEditors.CheckButton();
            this.groupControl4 = new DevExpress.XtraEditors.GroupControl();
            this.textEdit_CandleCount = new DevExpress.XtraEditors.TextEdit();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.textEdit_CandleTotCount = new DevExpress.XtraEditors.TextEdit();
            this.checkEdit기준각 = new DevExpress.XtraEditors.CheckEdit();
            this.checkEdit각도설명 = new DevExpress.XtraEditors.CheckEdit();
            this.checkEditLv01 = new DevExpress.XtraEditors.CheckEdit();
            this.checkEditLv02 = new DevExpress.XtraEditors.CheckEdit();
            this.checkEdit대체선 = new DevExpress.XtraEditors.CheckEdit();
            this.checkEditLv03 = new DevExpress.XtraEditors.CheckEdit();
            this.checkEdit대 = new DevExpress.XtraEditors.CheckEdit();
            this.checkEdit중 = new DevExpress.XtraEditors.CheckEdit();
            this.checkEdit소 = new DevExpress.XtraEditors.CheckEdit();
            this.checkEditLv1 = new DevExpress.XtraEditors.CheckEdit();
            this.checkEditLv2 = new DevExpress.XtraEditors.CheckEdit();
            this.checkEditLv3 = new DevExpress.XtraEditors.CheckEdit();
            this.checkEditLv40 = new DevExpress.XtraEditors.CheckEdit();
            this.Panel차트 = new System.Windows.Forms.Panel();
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.btnSaveChart = new System.Windows.Forms.PictureBox();
            this.btnLoadChart = new System.Windows.Forms.PictureBox();
            this.btnPanesAllRemove = new System.Windows.Forms.PictureBox();
            this.btnToolBoxLastTrendLineRemove = new System.Windows.Forms.PictureBox();
            this.btnToolboxAllRemove = new System.Windows.Forms.PictureBox();
            this.btnMakePriceInfo = new System.Windows.Forms.PictureBox();
            this.btnMakeTextBox = new System.Windows.Forms.PictureBox();
            this.btnMakeTrendLine = new System.Windows.Forms.PictureBox();
            this.btnMakeVerticalLine = new System.Windows.Forms.PictureBox();
            this.btnMakeHorizontalLine = new System.Windows.Forms.PictureBox();
            this.chartControl차트 = new renrirel.Libs.QuatebexStockChart();
            this.toolTipController_Chart = new DevExpress.Utils.ToolTipController(this.components);
            this.tmiSeriesUpdate = new System.Windows.Forms.Timer(this.components);
            this.panel9 = new System.Windows.Forms.Panel();
            this.gridControl분할가목록 = new DevExpress.XtraGrid.GridControl();
            this.gridView분할가목록 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn분할 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnROE = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnROA = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnPER = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnPBR = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnGT가치분석 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn볼린저밴드 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn이격도 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn이동평균선가격 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn중요거래량핵심가격 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn전저점 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn전고점 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn균등분할가 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.xtraTabPage분할그리드 = new DevExpress.XtraTab.XtraTabPage();
            this.tableLayoutPanel5 = new System.Windows.Forms.TableLayoutPanel();
            this.panel6 = new System.Windows.Forms.Panel();
            this.tableLayoutPanel4 = new System.Windows.Forms.TableLayoutPanel();
            this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
            this.tableLayoutPanel6 = new System.Windows.Forms.TableLayoutPanel();
            this.trackBar시장강도 = new DevExpress.XtraEditors.TrackBarControl();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.tableLayoutPanel18 = new System.Windows.Forms.TableLayoutPanel();
            this.labelControl22 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl시장강도커멘트 = new DevExpress.XtraEditors.LabelControl();
            this.groupControl2 = new DevExpress.XtraEditors.GroupControl();
            this.tableLayoutPanel7 = new System.Windows.Forms.TableLayoutPanel();
            this.circularProgressBar분할 = new CircularProgressBar.CircularProgressBar();
            this.tableLayoutPanel11 = new System.Windows.Forms.TableLayoutPanel();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.numericUpDown분할가이격율 = new DevExpress.XtraEditors.SpinEdit();
            this.numericUpDown균등분할율 = new DevExpress.XtraEditors.SpinEdit();
            this.groupControl3 = new DevExpress.XtraEditors.GroupControl();
            this.tableLayoutPanel10 = new System.Windows.Forms.TableLayoutPanel();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl20 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl시장방향 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl10 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl시장베타 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl11 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl상승베타 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl12 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl하락베타 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl14 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl종합베타 = new DevExpress.XtraEditors.LabelControl();
            this.comboBoxEdit베타옵션 = new DevExpress.XtraEditors.ComboBoxEdit();
            this.tableLayoutPanel17 = new System.Windows.Forms.TableLayoutPanel();
            this.labelControl15 = new DevExpress.XtraEditors.LabelControl();
            this.tableLayoutPanel15 = new System.Windows.Forms.TableLayoutPanel();
            this.panel신호등 = new System.Windows.Forms.Panel();
            this.tableLayoutPanel19 = new System.Windows.Forms.TableLayoutPanel();
            this.labelControl위험도 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl분할매수리스크 = new DevExpress.XtraEditors.LabelControl();
            this.panel7 = new System.Windows.Forms.Panel();
            this.tableLayoutPanel12 = new System.Windows.Forms.TableLayoutPanel();
            this.gridControl지표목록 = new DevExpress.XtraGrid.GridControl();
            this.gridView지표목록 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn카테고리 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn지표명 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn사용 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemCheckEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.xtraTabPage계산 = new DevExpress.XtraTab.XtraTabPage();
            this.tableLayoutPanel9 = new System.Windows.Forms.TableLayoutPanel();
            this.gridControl계산결과 = new DevExpress.XtraGrid.GridControl();
            this.gridView계산결과 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn항목 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn3 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn4 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn5 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn6 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn7 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn8 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn9 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn10 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn설명 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridView2 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.Panel1.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.tableLayoutPanel8.SuspendLayout();
            this.panel5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.TextBox종목명.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TextBox시장구분.Properties)).BeginInit();
            this.panel11.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl기본정보)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bandedGridView기본정보)).BeginInit();
            this.panel3.SuspendLayout();
            this.panel4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl1)).BeginInit();
            this.xtraTabControl1.SuspendLayout();
            this.xtraTabPage차트.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.tableLayoutPanel14.SuspendLayout();
            this.tableLayoutPanel13.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtSubIndicator.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.treeSubIndicator)).BeginInit();
            this.tableLayoutPanel3.SuspendLayout();
            this.panel8.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl틱타입)).BeginInit();
            this.groupControl틱타입.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl틱단위)).BeginInit();
            this.groupControl틱단위.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl4)).BeginInit();
            this.groupControl4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_CandleCount.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_CandleTotCount.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit기준각.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit각도설명.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditLv01.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditLv02.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit대체선.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditLv03.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit대.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit중.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit소.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditLv1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditLv2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditLv3.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditLv40.Properties)).BeginInit();
            this.Panel차트.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnSaveChart)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnLoadChart)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnPanesAllRemove)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnToolBoxLastTrendLineRemove)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnToolboxAllRemove)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnMakePriceInfo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnMakeTextBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnMakeTrendLine)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnMakeVerticalLine)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnMakeHorizontalLine)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chartControl차트)).BeginInit();
            this.panel9.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl분할가목록)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView분할가목록)).BeginInit();
            this.xtraTabPage분할그리드.SuspendLayout();
            this.tableLayoutPanel5.SuspendLayout();
            this.panel6.SuspendLayout();
            this.tableLayoutPanel4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
            this.groupControl1.SuspendLayout();
            this.tableLayoutPanel6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackBar시장강도.Properties)).BeginInit();
            this.tableLayoutPanel18.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl2)).BeginInit();
            this.groupControl2.SuspendLayout();
            this.tableLayoutPanel7.SuspendLayout();
            this.tableLayoutPanel11.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown분할가이격율.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown균등분할율.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl3)).BeginInit();
            this.groupControl3.SuspendLayout();
            this.tableLayoutPanel10.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit베타옵션.Properties)).BeginInit();
            this.tableLayoutPanel17.SuspendLayout();
            this.tableLayoutPanel15.SuspendLayout();
            this.panel신호등.SuspendLayout();
            this.tableLayoutPanel19.SuspendLayout();
            this.panel7.SuspendLayout();
            this.tableLayoutPanel12.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl지표목록)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView지표목록)).BeginInit();
            this.xtraTabPage계산.SuspendLayout();
            this.tableLayoutPanel9.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl계산결과)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView계산결과)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView2)).BeginInit();
            this.SuspendLayout();
            // 
            // Panel1
            // 
            this.Panel1.Controls.Add(this.tableLayoutPanel1);
            this.Panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Panel1.Name = "Panel1";
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.Controls.Add(this.panel2, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.panel3, 0, 1);
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 87F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.tableLayoutPanel8);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Margin = new System.Windows.Forms.Padding(0);
            this.panel2.BackColor = System.Drawing.Color.White;
            this.panel2.Name = "panel2";
            // 
            // tableLayoutPanel8
            // 
            this.tableLayoutPanel8.Controls.Add(this.panel5, 0, 0);
            this.tableLayoutPanel8.Controls.Add(this.panel11, 0, 1);
            this.tableLayoutPanel8.ColumnCount = 1;
            this.tableLayoutPanel8.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel8.RowCount = 2;
            this.tableLayoutPanel8.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 32F));
            this.tableLayoutPanel8.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel8.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel8.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel8.Name = "tableLayoutPanel8";
            // 
            // panel5
            // 
            this.panel5.Controls.Add(this.label9);
            this.panel5.Controls.Add(this.stockComboCtrl1);
            this.panel5.Controls.Add(this.TextBox종목명);
            this.panel5.Controls.Add(this.TextBox시장구분);
            this.panel5.Controls.Add(this.simpleButton관심);
            this.panel5.Controls.Add(this.simpleButtonPick);
            this.panel5.Controls.Add(this.simpleButton조회);
            this.panel5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel5.Margin = new System.Windows.Forms.Padding(0);
            this.panel5.Name = "panel5";
            // 
            // label9
            // 
            this.label9.Text = "종목";
            this.label9.Location = new System.Drawing.Point(3, 8);
            this.label9.Size = new System.Drawing.Size(40, 18);
            this.label9.Name = "label9";
            // 
            // stockComboCtrl1
            // 
            this.stockComboCtrl1.Location = new System.Drawing.Point(46, 3);
            this.stockComboCtrl1.Size = new System.Drawing.Size(143, 26);
            this.stockComboCtrl1.Name = "stockComboCtrl1";
            // 
            // TextBox종목명
            // 
            this.TextBox종목명.Location = new System.Drawing.Point(195, 3);
            this.TextBox종목명.Size = new System.Drawing.Size(197, 26);
            this.TextBox종목명.Properties.ReadOnly = true;
            this.TextBox종목명.Name = "TextBox종목명";
            // 
            // TextBox시장구분
            // 
            this.TextBox시장구분.Location = new System.Drawing.Point(398, 3);
            this.TextBox시장구분.Size = new System.Drawing.Size(90, 26);
            this.TextBox시장구분.Properties.ReadOnly = true;
            this.TextBox시장구분.Name = "TextBox시장구분";
            // 
            // simpleButton관심
            // 
            this.simpleButton관심.Location = new System.Drawing.Point(494, 3);
            this.simpleButton관심.Size = new System.Drawing.Size(59, 24);
            this.simpleButton관심.Text = "관심";
            this.simpleButton관심.Name = "simpleButton관심";
            this.simpleButton관심.Click += new System.EventHandler(this.simpleButton관심_Click);
            // 
            // simpleButtonPick
            // 
            this.simpleButtonPick.Location = new System.Drawing.Point(559, 3);
            this.simpleButtonPick.Size = new System.Drawing.Size(59, 24);
            this.simpleButtonPick.Text = "Pick";
            this.simpleButtonPick.Visible = false;
            this.simpleButtonPick.Name = "simpleButtonPick";
            this.simpleButtonPick.Click += new System.EventHandler(this.simpleButtonPick_Click);
            // 
            // simpleButton조회
            // 
            this.simpleButton조회.Location = new System.Drawing.Point(624, 3);
            this.simpleButton조회.Size = new System.Drawing.Size(59, 24);
            this.simpleButton조회.Text = "조회";
            this.simpleButton조회.Name = "simpleButton조회";
            this.simpleButton조회.Click += new System.EventHandler(this.simpleButton조회_Click);
            // 
            // panel11
            // 
            this.panel11.Controls.Add(this.gridControl기본정보);
            this.panel11.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel11.Margin = new System.Windows.Forms.Padding(0);
            this.panel11.Name = "panel11";
            // 
            // gridControl기본정보
            // 
            this.gridControl기본정보.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControl기본정보.MainView = this.bandedGridView기본정보;
            this.gridControl기본정보.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.bandedGridView기본정보});
            this.gridControl기본정보.Name = "gridControl기본정보";
            // 
            // bandedGridView기본정보
            // 
            this.bandedGridView기본정보.Bands.AddRange(new DevExpress.XtraGrid.Views.BandedGrid.GridBand[] {
            this.gridBand1,
            this.gridBand2,
            this.gridBand3,
            this.gridBand4,
            this.gridBand5,
            this.gridBand6,
            this.gridBand7,
            this.gridBand8,
            this.gridBand9,
            this.gridBand10,
            this.gridBand11});
            this.bandedGridView기본정보.Columns.AddRange(new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn[] {
            this.bandedGridColumn현재가,
            this.bandedGridColumn부호,
            this.bandedGridColumn대비,
            this.bandedGridColumn등락율,
            this.bandedGridColumn시가,
            this.bandedGridColumn고가,
            this.bandedGridColumn저가,
            this.bandedGridColumn거래량,
            this.bandedGridColumn거래대금,
            this.bandedGridColumnPER,
            this.bandedGridColumnEPS,
            this.bandedGridColumnBPS});
            this.bandedGridView기본정보.GridControl = this.gridControl기본정보;
            this.bandedGridView기본정보.OptionsBehavior.Editable = false;
            this.bandedGridView기본정보.OptionsView.ColumnAutoWidth = false;
            this.bandedGridView기본정보.OptionsView.ShowColumnHeaders = false;
            this.bandedGridView기본정보.OptionsView.ShowGroupPanel = false;
            this.bandedGridView기본정보.OptionsView.ShowIndicator = false;
            this.bandedGridView기본정보.Name = "bandedGridView기본정보";
            this.bandedGridView기본정보.RowCellStyle += new DevExpress.XtraGrid.Views.Grid.RowCellStyleEventHandler(this.bandedGridView기본정보_RowCellStyle);
            // 
            // gridBand1
            // 
            this.gridBand1.Caption = "현재가";
            this.gridBand1.Columns.Add(this.bandedGridColumn현재가);
            this.gridBand1.VisibleIndex = 0;
            this.gridBand1.Name = "gridBand1";
            // 
            // gridBand2
            // 
            this.gridBand2.Caption = "대비";
            this.gridBand2.Columns.Add(this.bandedGridColumn부호);
            this.gridBand2.Columns.Add(this.bandedGridColumn대비);
            this.gridBand2.VisibleIndex = 1;
            this.gridBand2.Name = "gridBand2";
            // 
            // gridBand3
            // 
            this.gridBand3.Caption = "등락율";
            this.gridBand3.Columns.Add(this.bandedGridColumn등락율);
            this.gridBand3.VisibleIndex = 2;
            this.gridBand3.Name = "gridBand3";
            // 
            // gridBand4
            // 
            this.gridBand4.Caption = "시가";
            this.gridBand4.Columns.Add(this.bandedGridColumn시가);
            this.gridBand4.VisibleIndex = 3;
            this.gridBand4.Name = "gridBand4";
            // 
            // gridBand5
            // 
            this.gridBand5.Caption = "고가";
            this.gridBand5.Columns.Add(this.bandedGridColumn고가);
            this.gridBand5.VisibleIndex = 4;
            this.gridBand5.Name = "gridBand5";
            // 
            // gridBand6
            // 
            this.gridBand6.Caption = "저가";
            this.gridBand6.Columns.Add(this.bandedGridColumn저가);
            this.gridBand6.VisibleIndex = 5;
            this.gridBand6.Name = "gridBand6";
            // 
            // gridBand7
            // 
            this.gridBand7.Caption = "거래량";
            this.gridBand7.Columns.Add(this.bandedGridColumn거래량);
            this.gridBand7.VisibleIndex = 6;
            this.gridBand7.Name = "gridBand7";
            // 
            // gridBand8
            // 
            this.gridBand8.Caption = "거래대금";
            this.gridBand8.Columns.Add(this.bandedGridColumn거래대금);
            this.gridBand8.VisibleIndex = 7;
            this.gridBand8.Name = "gridBand8";
            // 
            // gridBand9
            // 
            this.gridBand9.Caption = "PER";
            this.gridBand9.Columns.Add(this.bandedGridColumnPER);
            this.gridBand9.VisibleIndex = 8;
            this.gridBand9.Name = "gridBand9";
            // 
            // gridBand10
            // 
            this.gridBand10.Caption = "EPS";
            this.gridBand10.Columns.Add(this.bandedGridColumnEPS);
            this.gridBand10.VisibleIndex = 9;
            this.gridBand10.Name = "gridBand10";
            // 
            // gridBand11
            // 
            this.gridBand11.Caption = "BPS";
            this.gridBand11.Columns.Add(this.bandedGridColumnBPS);
            this.gridBand11.VisibleIndex = 10;
            this.gridBand11.Name = "gridBand11";
            // 
            // bandedGridColumn현재가
            // 
            this.bandedGridColumn현재가.Caption = "close";
            this.bandedGridColumn현재가.FieldName = "close";
            this.bandedGridColumn현재가.DisplayFormat.FormatString = "F2";
            this.bandedGridColumn현재가.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.bandedGridColumn현재가.Visible = true;
            this.bandedGridColumn현재가.Width = 70;
            this.bandedGridColumn현재가.Name = "bandedGridColumn현재가";
            // 
            // bandedGridColumn부호
            // 
            this.bandedGridColumn부호.Caption = "sign";
            this.bandedGridColumn부호.FieldName = "sign";
            this.bandedGridColumn부호.Tag = "diff";
            this.bandedGridColumn부호.Visible = true;
            this.bandedGridColumn부호.Width = 25;
            this.bandedGridColumn부호.Name = "bandedGridColumn부호";
            // 
            // bandedGridColumn대비
            // 
            this.bandedGridColumn대비.Caption = "diff";
            this.bandedGridColumn대비.FieldName = "diff";
            this.bandedGridColumn대비.DisplayFormat.FormatString = "F2";
            this.bandedGridColumn대비.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.bandedGridColumn대비.Visible = true;
            this.bandedGridColumn대비.Width = 60;
            this.bandedGridColumn대비.Name = "bandedGridColumn대비";
            // 
            // bandedGridColumn등락율
            // 
            this.bandedGridColumn등락율.Caption = "rate";
            this.bandedGridColumn등락율.FieldName = "rate";
            this.bandedGridColumn등락율.DisplayFormat.FormatString = "0.00\"%\"";
            this.bandedGridColumn등락율.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.bandedGridColumn등락율.Visible = true;
            this.bandedGridColumn등락율.Width = 60;
            this.bandedGridColumn등락율.Name = "bandedGridColumn등락율";
            // 
            // bandedGridColumn시가
            // 
            this.bandedGridColumn시가.Caption = "open";
            this.bandedGridColumn시가.FieldName = "open";
            this.bandedGridColumn시가.DisplayFormat.FormatString = "F2";
            this.bandedGridColumn시가.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.bandedGridColumn시가.Visible = true;
            this.bandedGridColumn시가.Width = 70;
            this.bandedGridColumn시가.Name = "bandedGridColumn시가";
            // 
            // bandedGridColumn고가
            // 
            this.bandedGridColumn고가.Caption = "high";
            this.bandedGridColumn고가.FieldName = "high";
            this.bandedGridColumn고가.DisplayFormat.FormatString = "F2";
            this.bandedGridColumn고가.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.bandedGridColumn고가.Visible = true;
            this.bandedGridColumn고가.Width = 70;
            this.bandedGridColumn고가.Name = "bandedGridColumn고가";
            // 
            // bandedGridColumn저가
            // 
            this.bandedGridColumn저가.Caption = "low";
            this.bandedGridColumn저가.FieldName = "low";
            this.bandedGridColumn저가.DisplayFormat.FormatString = "F2";
            this.bandedGridColumn저가.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.bandedGridColumn저가.Visible = true;
            this.bandedGridColumn저가.Width = 70;
            this.bandedGridColumn저가.Name = "bandedGridColumn저가";
            // 
            // bandedGridColumn거래량
            // 
            this.bandedGridColumn거래량.Caption = "vol";
            this.bandedGridColumn거래량.FieldName = "vol";
            this.bandedGridColumn거래량.DisplayFormat.FormatString = "N0";
            this.bandedGridColumn거래량.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.bandedGridColumn거래량.Visible = true;
            this.bandedGridColumn거래량.Width = 100;
            this.bandedGridColumn거래량.Name = "bandedGridColumn거래량";
            // 
            // bandedGridColumn거래대금
            // 
            this.bandedGridColumn거래대금.Caption = "val";
            this.bandedGridColumn거래대금.FieldName = "val";
            this.bandedGridColumn거래대금.DisplayFormat.FormatString = "N0";
            this.bandedGridColumn거래대금.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.bandedGridColumn거래대금.Visible = true;
            this.bandedGridColumn거래대금.Width = 120;
            this.bandedGridColumn거래대금.Name = "bandedGridColumn거래대금";
            // 
            // bandedGridColumnPER
            // 
            this.bandedGridColumnPER.Caption = "per";
            this.bandedGridColumnPER.FieldName = "per";
            this.bandedGridColumnPER.DisplayFormat.FormatString = "F2";
            this.bandedGridColumnPER.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.bandedGridColumnPER.Visible = true;
            this.bandedGridColumnPER.Width = 60;
            this.bandedGridColumnPER.Name = "bandedGridColumnPER";
            // 
            // bandedGridColumnEPS
            // 
            this.bandedGridColumnEPS.Caption = "eps";
            this.bandedGridColumnEPS.FieldName = "eps";
            this.bandedGridColumnEPS.DisplayFormat.FormatString = "N0";
            this.bandedGridColumnEPS.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.bandedGridColumnEPS.Visible = true;
            this.bandedGridColumnEPS.Width = 70;
            this.bandedGridColumnEPS.Name = "bandedGridColumnEPS";
            // 
            // bandedGridColumnBPS
            // 
            this.bandedGridColumnBPS.Caption = "bps";
            this.bandedGridColumnBPS.FieldName = "bps";
            this.bandedGridColumnBPS.DisplayFormat.FormatString = "N0";
            this.bandedGridColumnBPS.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.bandedGridColumnBPS.Visible = true;
            this.bandedGridColumnBPS.Width = 70;
            this.bandedGridColumnBPS.Name = "bandedGridColumnBPS";
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.panel4);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel3.Margin = new System.Windows.Forms.Padding(0);
            this.panel3.Name = "panel3";
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.Label로딩);
            this.panel4.Controls.Add(this.xtraTabControl1);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel4.Margin = new System.Windows.Forms.Padding(0);
            this.panel4.Name = "panel4";
            // 
            // Label로딩
            // 
            this.Label로딩.BackColor = System.Drawing.Color.White;
            this.Label로딩.Font = new System.Drawing.Font("맑은 고딕", 18F);
            this.Label로딩.ForeColor = System.Drawing.Color.DimGray;
            this.Label로딩.Location = new System.Drawing.Point(43, 120);
            this.Label로딩.Size = new System.Drawing.Size(888, 35);
            this.Label로딩.Text = "차트데이터 로드중입니다...";
            this.Label로딩.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.Label로딩.Visible = false;
            this.Label로딩.Name = "Label로딩";
            // 
            // xtraTabControl1
            // 
            this.xtraTabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.xtraTabControl1.SelectedTabPage = this.xtraTabPage차트;
            this.xtraTabControl1.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.xtraTabPage차트,
            this.xtraTabPage분할그리드,
            this.xtraTabPage계산});
            this.xtraTabControl1.Name = "xtraTabControl1";
            // 
            // xtraTabPage차트
            // 
            this.xtraTabPage차트.Controls.Add(this.tableLayoutPanel2);
            this.xtraTabPage차트.Text = "          분할가차트          ";
            this.xtraTabPage차트.Name = "xtraTabPage차트";
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.Controls.Add(this.tableLayoutPanel14, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.panel9, 0, 1);
            this.tableLayoutPanel2.ColumnCount = 1;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.RowCount = 2;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 125F));
            this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel2.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            // 
            // tableLayoutPanel14
            // 
            this.tableLayoutPanel14.Controls.Add(this.tableLayoutPanel13, 0, 0);
            this.tableLayoutPanel14.Controls.Add(this.tableLayoutPanel3, 1, 0);
            this.tableLayoutPanel14.ColumnCount = 2;
            this.tableLayoutPanel14.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 190F));
            this.tableLayoutPanel14.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel14.RowCount = 1;
            this.tableLayoutPanel14.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel14.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel14.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel14.Name = "tableLayoutPanel14";
            // 
            // tableLayoutPanel13
            // 
            this.tableLayoutPanel13.Controls.Add(this.txtSubIndicator, 0, 0);
            this.tableLayoutPanel13.Controls.Add(this.treeSubIndicator, 0, 1);
            this.tableLayoutPanel13.ColumnCount = 1;
            this.tableLayoutPanel13.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel13.RowCount = 2;
            this.tableLayoutPanel13.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel13.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel13.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel13.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel13.Name = "tableLayoutPanel13";
            // 
            // txtSubIndicator
            // 
            this.txtSubIndicator.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtSubIndicator.Name = "txtSubIndicator";
            this.txtSubIndicator.EditValueChanged += new System.EventHandler(this.txtSubIndicator_EditValueChanged);
            // 
            // treeSubIndicator
            // 
            this.treeSubIndicator.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeSubIndicator.OptionsBehavior.Editable = false;
            this.treeSubIndicator.OptionsView.ShowIndicator = false;
            this.treeSubIndicator.Name = "treeSubIndicator";
            this.treeSubIndicator.PopupMenuShowing += new DevExpress.XtraTreeList.PopupMenuShowingEventHandler(this.treeSubIndicator_PopupMenuShowing);
            this.treeSubIndicator.DoubleClick += new System.EventHandler(this.treeSubIndicator_DoubleClick);
            // 
            // tableLayoutPanel3
            // 
            this.tableLayoutPanel3.Controls.Add(this.panel8, 0, 0);
            this.tableLayoutPanel3.Controls.Add(this.Panel차트, 0, 1);
            this.tableLayoutPanel3.ColumnCount = 1;
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel3.RowCount = 2;
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 55F));
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel3.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel3.BackColor = System.Drawing.Color.White;
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            // 
            // panel8
            // 
            this.panel8.Controls.Add(this.simpleButton지표테이블폴딩버튼);
            this.panel8.Controls.Add(this.groupControl틱타입);
            this.panel8.Controls.Add(this.groupControl틱단위);
            this.panel8.Controls.Add(this.groupControl4);
            this.panel8.Controls.Add(this.checkEdit기준각);
            this.panel8.Controls.Add(this.checkEdit각도설명);
            this.panel8.Controls.Add(this.checkEditLv01);
            this.panel8.Controls.Add(this.checkEditLv02);
            this.panel8.Controls.Add(this.checkEdit대체선);
            this.panel8.Controls.Add(this.checkEditLv03);
            this.panel8.Controls.Add(this.checkEdit대);
            this.panel8.Controls.Add(this.checkEdit중);
            this.panel8.Controls.Add(this.checkEdit소);
            this.panel8.Controls.Add(this.checkEditLv1);
            this.panel8.Controls.Add(this.checkEditLv2);
            this.panel8.Controls.Add(this.checkEditLv3);
            this.panel8.Controls.Add(this.checkEditLv40);
            this.panel8.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel8.Margin = new System.Windows.Forms.Padding(0);
            this.panel8.Name = "panel8";
            // 
            // simpleButton지표테이블폴딩버튼
            // 
            this.simpleButton지표테이블폴딩버튼.Location = new System.Drawing.Point(2, 2);
            this.simpleButton지표테이블폴딩버튼.Size = new System.Drawing.Size(24, 24);
            this.simpleButton지표테이블폴딩버튼.Text = "←";
            this.simpleButton지표테이블폴딩버튼.Name = "simpleButton지표테이블폴딩버튼";
            this.simpleButton지표테이블폴딩버튼.Click += new System.EventHandler(this.simpleButton지표테이블폴딩버튼_Click);
            // 
            // groupControl틱타입
            // 
            this.groupControl틱타입.Controls.Add(this.checkButton_D);
            this.groupControl틱타입.Controls.Add(this.checkButton_W);
            this.groupControl틱타입.Controls.Add(this.checkButton_M);
            this.groupControl틱타입.Controls.Add(this.checkButton_Y);
            this.groupControl틱타입.Controls.Add(this.checkButton_mm);
            this.groupControl틱타입.Controls.Add(this.checkButton_ss);
            this.groupControl틱타입.Controls.Add(this.checkButton_tt);
            this.groupControl틱타입.Location = new System.Drawing.Point(30, 1);
            this.groupControl틱타입.Size = new System.Drawing.Size(212, 25);
            this.groupControl틱타입.ShowCaption = false;
            this.groupControl틱타입.Name = "groupControl틱타입";
            // 
            // checkButton_D
            // 
            this.checkButton_D.Location = new System.Drawing.Point(1, 1);
            this.checkButton_D.Size = new System.Drawing.Size(25, 23);
            this.checkButton_D.Tag = "D";
            this.checkButton_D.Text = "일";
            this.checkButton_D.Name = "checkButton_D";
            this.checkButton_D.Click += new System.EventHandler(this.ChartTypeCheckedClicked);
            // 
            // checkButton_W
            // 
            this.checkButton_W.Location = new System.Drawing.Point(31, 1);
            this.checkButton_W.Size = new System.Drawing.Size(25, 23);
            this.checkButton_W.Tag = "W";
            this.checkButton_W.Text = "주";
            this.checkButton_W.Name = "checkButton_W";
            this.checkButton_W.Click += new System.EventHandler(this.ChartTypeCheckedClicked);
            // 
            // checkButton_M
            // 
            this.checkButton_M.Location = new System.Drawing.Point(61, 1);
            this.checkButton_M.Size = new System.Drawing.Size(25, 23);
            this.checkButton_M.Tag = "M";
            this.checkButton_M.Text = "월";
            this.checkButton_M.Name = "checkButton_M";
            this.checkButton_M.Click += new System.EventHandler(this.ChartTypeCheckedClicked);
            // 
            // checkButton_Y
            // 
            this.checkButton_Y.Location = new System.Drawing.Point(91, 1);
            this.checkButton_Y.Size = new System.Drawing.Size(25, 23);
            this.checkButton_Y.Tag = "Y";
            this.checkButton_Y.Text = "년";
            this.checkButton_Y.Name = "checkButton_Y";
            this.checkButton_Y.Click += new System.EventHandler(this.ChartTypeCheckedClicked);
            // 
            // checkButton_mm
            // 
            this.checkButton_mm.Location = new System.Drawing.Point(121, 1);
            this.checkButton_mm.Size = new System.Drawing.Size(25, 23);
            this.checkButton_mm.Tag = "m";
            this.checkButton_mm.Text = "분";
            this.checkButton_mm.Name = "checkButton_mm";
            this.checkButton_mm.Click += new System.EventHandler(this.ChartTypeCheckedClicked);
            // 
            // checkButton_ss
            // 
            this.checkButton_ss.Location = new System.Drawing.Point(151, 1);
            this.checkButton_ss.Size = new System.Drawing.Size(25, 23);
            this.checkButton_ss.Tag = "s";
            this.checkButton_ss.Text = "초";
            this.checkButton_ss.Name = "checkButton_ss";
            this.checkButton_ss.Click += new System.EventHandler(this.ChartTypeCheckedClicked);
            // 
            // checkButton_tt
            // 
            this.checkButton_tt.Location = new System.Drawing.Point(181, 1);
            this.checkButton_tt.Size = new System.Drawing.Size(25, 23);
            this.checkButton_tt.Tag = "t";
            this.checkButton_tt.Text = "틱";
            this.checkButton_tt.Name = "checkButton_tt";
            this.checkButton_tt.Click += new System.EventHandler(this.ChartTypeCheckedClicked);
            // 
            // groupControl틱단위
            // 
            this.groupControl틱단위.Controls.Add(this.checkButton_t1);
            this.groupControl틱단위.Controls.Add(this.checkButton_t2);
            this.groupControl틱단위.Controls.Add(this.checkButton_t3);
            this.groupControl틱단위.Controls.Add(this.checkButton_t4);
            this.groupControl틱단위.Controls.Add(this.checkButton_t5);
            this.groupControl틱단위.Controls.Add(this.checkButton_t6);
            this.groupControl틱단위.Controls.Add(this.checkButton_t7);
            this.groupControl틱단위.Controls.Add(this.checkButton_t8);
            this.groupControl틱단위.Location = new System.Drawing.Point(248, 1);
            this.groupControl틱단위.Size = new System.Drawing.Size(247, 25);
            this.groupControl틱단위.ShowCaption = false;
            this.groupControl틱단위.Visible = false;
            this.groupControl틱단위.Name = "groupControl틱단위";
            // 
            // checkButton_t1
            // 
            this.checkButton_t1.Location = new System.Drawing.Point(1, 1);
            this.checkButton_t1.Size = new System.Drawing.Size(25, 23);
            this.checkButton_t1.Tag = "1";
            this.checkButton_t1.Text = "1";
            this.checkButton_t1.Name = "checkButton_t1";
            this.checkButton_t1.Click += new System.EventHandler(this.ChartTypeCheckedClicked);
            // 
            // checkButton_t2
            // 
            this.checkButton_t2.Location = new System.Drawing.Point(32, 1);
            this.checkButton_t2.Size = new System.Drawing.Size(25, 23);
            this.checkButton_t2.Tag = "3";
            this.checkButton_t2.Text = "3";
            this.checkButton_t2.Name = "checkButton_t2";
            this.checkButton_t2.Click += new System.EventHandler(this.ChartTypeCheckedClicked);
            // 
            // checkButton_t3
            // 
            this.checkButton_t3.Location = new System.Drawing.Point(63, 1);
            this.checkButton_t3.Size = new System.Drawing.Size(25, 23);
            this.checkButton_t3.Tag = "5";
            this.checkButton_t3.Text = "5";
            this.checkButton_t3.Name = "checkButton_t3";
            this.checkButton_t3.Click += new System.EventHandler(this.ChartTypeCheckedClicked);
            // 
            // checkButton_t4
            // 
            this.checkButton_t4.Location = new System.Drawing.Point(94, 1);
            this.checkButton_t4.Size = new System.Drawing.Size(25, 23);
            this.checkButton_t4.Tag = "10";
            this.checkButton_t4.Text = "10";
            this.checkButton_t4.Name = "checkButton_t4";
            this.checkButton_t4.Click += new System.EventHandler(this.ChartTypeCheckedClicked);
            // 
            // checkButton_t5
            // 
            this.checkButton_t5.Location = new System.Drawing.Point(125, 1);
            this.checkButton_t5.Size = new System.Drawing.Size(25, 23);
            this.checkButton_t5.Tag = "15";
            this.checkButton_t5.Text = "15";
            this.checkButton_t5.Name = "checkButton_t5";
            this.checkButton_t5.Click += new System.EventHandler(this.ChartTypeCheckedClicked);
            // 
            // checkButton_t6
            // 
            this.checkButton_t6.Location = new System.Drawing.Point(156, 1);
            this.checkButton_t6.Size = new System.Drawing.Size(25, 23);
            this.checkButton_t6.Tag = "30";
            this.checkButton_t6.Text = "30";
            this.checkButton_t6.Name = "checkButton_t6";
            this.checkButton_t6.Click += new System.EventHandler(this.ChartTypeCheckedClicked);
            // 
            // checkButton_t7
            // 
            this.checkButton_t7.Location = new System.Drawing.Point(187, 1);
            this.checkButton_t7.Size = new System.Drawing.Size(25, 23);
            this.checkButton_t7.Tag = "45";
            this.checkButton_t7.Text = "45";
            this.checkButton_t7.Name = "checkButton_t7";
            this.checkButton_t7.Click += new System.EventHandler(this.ChartTypeCheckedClicked);
            // 
            // checkButton_t8
            // 
            this.checkButton_t8.Location = new System.Drawing.Point(218, 1);
            this.checkButton_t8.Size = new System.Drawing.Size(25, 23);
            this.checkButton_t8.Tag = "60";
            this.checkButton_t8.Text = "60";
            this.checkButton_t8.Name = "checkButton_t8";
            this.checkButton_t8.Click += new System.EventHandler(this.ChartTypeCheckedClicked);
            // 
            // groupControl4
            // 
            this.groupControl4.Controls.Add(this.textEdit_CandleCount);
            this.groupControl4.Controls.Add(this.labelControl1);
            this.groupControl4.Controls.Add(this.textEdit_CandleTotCount);
            this.groupControl4.Location = new System.Drawing.Point(500, 2);
            this.groupControl4.Size = new System.Drawing.Size(90, 24);
            this.groupControl4.ShowCaption = false;
            this.groupControl4.Name = "groupControl4";
            // 
            // textEdit_CandleCount
            // 
            this.textEdit_CandleCount.EditValue = "";
            this.textEdit_CandleCount.Location = new System.Drawing.Point(1, 1);
            this.textEdit_CandleCount.Size = new System.Drawing.Size(36, 22);
            this.textEdit_CandleCount.Name = "textEdit_CandleCount";
            this.textEdit_CandleCount.Properties.MaskSettings.Set("MaskManagerType", typeof(DevExpress.Data.Mask.NumericMaskManager));
            this.textEdit_CandleCount.Properties.MaskSettings.Set("mask", "N0");
            this.textEdit_CandleCount.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textEdit_CandleCount_KeyDown);
            this.textEdit_CandleCount.MouseDown += new System.Windows.Forms.MouseEventHandler(this.textEdit_CandleCount_MouseDown);
            // 
            // labelControl1
            // 
            this.labelControl1.Text = "/";
            this.labelControl1.Location = new System.Drawing.Point(41, 5);
            this.labelControl1.Name = "labelControl1";
            // 
            // textEdit_CandleTotCount
            // 
            this.textEdit_CandleTotCount.EditValue = "";
            this.textEdit_CandleTotCount.Location = new System.Drawing.Point(50, 1);
            this.textEdit_CandleTotCount.Size = new System.Drawing.Size(36, 22);
            this.textEdit_CandleTotCount.Properties.ReadOnly = true;
            this.textEdit_CandleTotCount.Name = "textEdit_CandleTotCount";
            // 
            // checkEdit기준각
            // 
            this.checkEdit기준각.EditValue = true;
            this.checkEdit기준각.Location = new System.Drawing.Point(3, 32);
            this.checkEdit기준각.Properties.Caption = "기준각";
            this.checkEdit기준각.Size = new System.Drawing.Size(62, 20);
            this.checkEdit기준각.Name = "checkEdit기준각";
            this.checkEdit기준각.CheckedChanged += new System.EventHandler(this.checkEdit기준각_CheckedChanged);
            // 
            // checkEdit각도설명
            // 
            this.checkEdit각도설명.EditValue = true;
            this.checkEdit각도설명.Location = new System.Drawing.Point(69, 32);
            this.checkEdit각도설명.Properties.Caption = "각도설명";
            this.checkEdit각도설명.Size = new System.Drawing.Size(76, 20);
            this.checkEdit각도설명.Name = "checkEdit각도설명";
            this.checkEdit각도설명.CheckedChanged += new System.EventHandler(this.checkEdit각도설명_CheckedChanged);
            // 
            // checkEditLv01
            // 
            this.checkEditLv01.EditValue = true;
            this.checkEditLv01.Location = new System.Drawing.Point(149, 32);
            this.checkEditLv01.Properties.Caption = "저항선1";
            this.checkEditLv01.Size = new System.Drawing.Size(76, 20);
            this.checkEditLv01.Name = "checkEditLv01";
            this.checkEditLv01.CheckedChanged += new System.EventHandler(this.checkEditLv01_CheckedChanged);
            // 
            // checkEditLv02
            // 
            this.checkEditLv02.EditValue = true;
            this.checkEditLv02.Location = new System.Drawing.Point(229, 32);
            this.checkEditLv02.Properties.Caption = "저항선2";
            this.checkEditLv02.Size = new System.Drawing.Size(76, 20);
            this.checkEditLv02.Name = "checkEditLv02";
            this.checkEditLv02.CheckedChanged += new System.EventHandler(this.checkEditLv02_CheckedChanged);
            // 
            // checkEdit대체선
            // 
            this.checkEdit대체선.EditValue = true;
            this.checkEdit대체선.Location = new System.Drawing.Point(309, 32);
            this.checkEdit대체선.Properties.Caption = "대체선";
            this.checkEdit대체선.Size = new System.Drawing.Size(62, 20);
            this.checkEdit대체선.Name = "checkEdit대체선";
            this.checkEdit대체선.CheckedChanged += new System.EventHandler(this.checkEdit대체선_CheckedChanged);
            // 
            // checkEditLv03
            // 
            this.checkEditLv03.EditValue = true;
            this.checkEditLv03.Location = new System.Drawing.Point(375, 32);
            this.checkEditLv03.Properties.Caption = "지지선";
            this.checkEditLv03.Size = new System.Drawing.Size(62, 20);
            this.checkEditLv03.Name = "checkEditLv03";
            this.checkEditLv03.CheckedChanged += new System.EventHandler(this.checkEditLv03_CheckedChanged);
            // 
            // checkEdit대
            // 
            this.checkEdit대.Location = new System.Drawing.Point(441, 32);
            this.checkEdit대.Properties.Caption = "대추세";
            this.checkEdit대.Size = new System.Drawing.Size(62, 20);
            this.checkEdit대.Name = "checkEdit대";
            this.checkEdit대.CheckedChanged += new System.EventHandler(this.checkEdit대_CheckedChanged);
            // 
            // checkEdit중
            // 
            this.checkEdit중.Location = new System.Drawing.Point(507, 32);
            this.checkEdit중.Properties.Caption = "중추세";
            this.checkEdit중.Size = new System.Drawing.Size(62, 20);
            this.checkEdit중.Name = "checkEdit중";
            this.checkEdit중.CheckedChanged += new System.EventHandler(this.checkEdit중_CheckedChanged);
            // 
            // checkEdit소
            // 
            this.checkEdit소.Location = new System.Drawing.Point(573, 32);
            this.checkEdit소.Properties.Caption = "소추세";
            this.checkEdit소.Size = new System.Drawing.Size(62, 20);
            this.checkEdit소.Name = "checkEdit소";
            this.checkEdit소.CheckedChanged += new System.EventHandler(this.checkEdit소_CheckedChanged);
            // 
            // checkEditLv1
            // 
            this.checkEditLv1.Location = new System.Drawing.Point(639, 32);
            this.checkEditLv1.Properties.Caption = "Lv1";
            this.checkEditLv1.Size = new System.Drawing.Size(50, 20);
            this.checkEditLv1.Name = "checkEditLv1";
            this.checkEditLv1.CheckedChanged += new System.EventHandler(this.checkEditLv1_CheckedChanged);
            // 
            // checkEditLv2
            // 
            this.checkEditLv2.Location = new System.Drawing.Point(693, 32);
            this.checkEditLv2.Properties.Caption = "Lv2";
            this.checkEditLv2.Size = new System.Drawing.Size(50, 20);
            this.checkEditLv2.Name = "checkEditLv2";
            this.checkEditLv2.CheckedChanged += new System.EventHandler(this.checkEditLv2_CheckedChanged);
            // 
            // checkEditLv3
            // 
            this.checkEditLv3.Location = new System.Drawing.Point(747, 32);
            this.checkEditLv3.Properties.Caption = "Lv3";
            this.checkEditLv3.Size = new System.Drawing.Size(50, 20);
            this.checkEditLv3.Name = "checkEditLv3";
            this.checkEditLv3.CheckedChanged += new System.EventHandler(this.checkEditLv3_CheckedChanged);
            // 
            // checkEditLv40
            // 
            this.checkEditLv40.Location = new System.Drawing.Point(801, 32);
            this.checkEditLv40.Properties.Caption = "Lv4";
            this.checkEditLv40.Size = new System.Drawing.Size(50, 20);
            this.checkEditLv40.Name = "checkEditLv40";
            this.checkEditLv40.CheckedChanged += new System.EventHandler(this.checkEditLv40_CheckedChanged);
            // 
            // Panel차트
            // 
            this.Panel차트.Controls.Add(this.chartControl차트);
            this.Panel차트.Controls.Add(this.panelControl1);
            this.Panel차트.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Panel차트.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Panel차트.Margin = new System.Windows.Forms.Padding(0);
            this.Panel차트.Name = "Panel차트";
            // 
            // panelControl1
            // 
            this.panelControl1.Controls.Add(this.btnSaveChart);
            this.panelControl1.Controls.Add(this.btnLoadChart);
            this.panelControl1.Controls.Add(this.btnPanesAllRemove);
            this.panelControl1.Controls.Add(this.btnToolBoxLastTrendLineRemove);
            this.panelControl1.Controls.Add(this.btnToolboxAllRemove);
            this.panelControl1.Controls.Add(this.btnMakePriceInfo);
            this.panelControl1.Controls.Add(this.btnMakeTextBox);
            this.panelControl1.Controls.Add(this.btnMakeTrendLine);
            this.panelControl1.Controls.Add(this.btnMakeVerticalLine);
            this.panelControl1.Controls.Add(this.btnMakeHorizontalLine);
            this.panelControl1.Dock = System.Windows.Forms.DockStyle.Right;
            this.panelControl1.Size = new System.Drawing.Size(29, 404);
            this.panelControl1.Name = "panelControl1";
            // 
            // btnSaveChart
            // 
            this.btnSaveChart.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.btnSaveChart.Image = global::renrirel.Properties.Resources.cht_btn_save_chart;
            this.btnSaveChart.Location = new System.Drawing.Point(2, 246);
            this.btnSaveChart.Size = new System.Drawing.Size(25, 24);
            this.btnSaveChart.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.btnSaveChart.TabStop = false;
            this.btnSaveChart.Tag = "N";
            this.toolTipController_Chart.SetToolTip(this.btnSaveChart, "차트 저장하기");
            this.btnSaveChart.Name = "btnSaveChart";
            this.btnSaveChart.Click += new System.EventHandler(this.btnSaveChart_Click);
            this.btnSaveChart.MouseEnter += new System.EventHandler(this.btnSaveChart_MouseEnter);
            this.btnSaveChart.MouseLeave += new System.EventHandler(this.btnSaveChart_MouseLeave);
            // 
            // btnLoadChart
            // 
            this.btnLoadChart.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.btnLoadChart.Image = global::renrirel.Properties.Resources.cht_btn_load_chart;
            this.btnLoadChart.Location = new System.Drawing.Point(2, 219);
            this.btnLoadChart.Size = new System.Drawing.Size(25, 24);
            this.btnLoadChart.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.btnLoadChart.TabStop = false;
            this.btnLoadChart.Tag = "N";
            this.toolTipController_Chart.SetToolTip(this.btnLoadChart, "차트 불러오기");
            this.btnLoadChart.Name = "btnLoadChart";
            this.btnLoadChart.Click += new System.EventHandler(this.btnLoadChart_Click);
            this.btnLoadChart.MouseEnter += new System.EventHandler(this.btnLoadChart_MouseEnter);
            this.btnLoadChart.MouseLeave += new System.EventHandler(this.btnLoadChart_MouseLeave);
            // 
            // btnPanesAllRemove
            // 
            this.btnPanesAllRemove.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.btnPanesAllRemove.Image = global::renrirel.Properties.Resources.cht_btn_init_all;
            this.btnPanesAllRemove.Location = new System.Drawing.Point(2, 192);
            this.btnPanesAllRemove.Size = new System.Drawing.Size(25, 24);
            this.btnPanesAllRemove.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.btnPanesAllRemove.TabStop = false;
            this.btnPanesAllRemove.Tag = "N";
            this.toolTipController_Chart.SetToolTip(this.btnPanesAllRemove, "차트 설정 초기화");
            this.btnPanesAllRemove.Name = "btnPanesAllRemove";
            this.btnPanesAllRemove.Click += new System.EventHandler(this.btnPanesAllRemove_Click);
            this.btnPanesAllRemove.MouseEnter += new System.EventHandler(this.btnPanesAllRemove_MouseEnter);
            this.btnPanesAllRemove.MouseLeave += new System.EventHandler(this.btnPanesAllRemove_MouseLeave);
            // 
            // btnToolBoxLastTrendLineRemove
            // 
            this.btnToolBoxLastTrendLineRemove.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.btnToolBoxLastTrendLineRemove.Image = global::renrirel.Properties.Resources.cht_btn_back_trend;
            this.btnToolBoxLastTrendLineRemove.Location = new System.Drawing.Point(2, 165);
            this.btnToolBoxLastTrendLineRemove.Size = new System.Drawing.Size(25, 24);
            this.btnToolBoxLastTrendLineRemove.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.btnToolBoxLastTrendLineRemove.TabStop = false;
            this.btnToolBoxLastTrendLineRemove.Tag = "N";
            this.toolTipController_Chart.SetToolTip(this.btnToolBoxLastTrendLineRemove, "마지막 도구 지우기");
            this.btnToolBoxLastTrendLineRemove.Name = "btnToolBoxLastTrendLineRemove";
            this.btnToolBoxLastTrendLineRemove.Click += new System.EventHandler(this.btnToolBoxLastTrendLineRemove_Click);
            this.btnToolBoxLastTrendLineRemove.MouseEnter += new System.EventHandler(this.btnToolBoxLastTrendLineRemove_MouseEnter);
            this.btnToolBoxLastTrendLineRemove.MouseLeave += new System.EventHandler(this.btnToolBoxLastTrendLineRemove_MouseLeave);
            // 
            // btnToolboxAllRemove
            // 
            this.btnToolboxAllRemove.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.btnToolboxAllRemove.Image = global::renrirel.Properties.Resources.cht_btn_init_trend;
            this.btnToolboxAllRemove.Location = new System.Drawing.Point(2, 138);
            this.btnToolboxAllRemove.Size = new System.Drawing.Size(25, 24);
            this.btnToolboxAllRemove.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.btnToolboxAllRemove.TabStop = false;
            this.btnToolboxAllRemove.Tag = "N";
            this.toolTipController_Chart.SetToolTip(this.btnToolboxAllRemove, "도구 모두 지우기");
            this.btnToolboxAllRemove.Name = "btnToolboxAllRemove";
            this.btnToolboxAllRemove.Click += new System.EventHandler(this.btnToolboxAllRemove_Click);
            this.btnToolboxAllRemove.MouseEnter += new System.EventHandler(this.btnToolboxAllRemove_MouseEnter);
            this.btnToolboxAllRemove.MouseLeave += new System.EventHandler(this.btnToolboxAllRemove_MouseLeave);
            // 
            // btnMakePriceInfo
            // 
            this.btnMakePriceInfo.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.btnMakePriceInfo.Image = global::renrirel.Properties.Resources.cht_btn_changeline;
            this.btnMakePriceInfo.Location = new System.Drawing.Point(2, 111);
            this.btnMakePriceInfo.Size = new System.Drawing.Size(25, 24);
            this.btnMakePriceInfo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.btnMakePriceInfo.TabStop = false;
            this.btnMakePriceInfo.Tag = "N";
            this.toolTipController_Chart.SetToolTip(this.btnMakePriceInfo, "가격 정보");
            this.btnMakePriceInfo.Name = "btnMakePriceInfo";
            this.btnMakePriceInfo.Click += new System.EventHandler(this.btnMakePriceInfo_Click);
            this.btnMakePriceInfo.MouseEnter += new System.EventHandler(this.btnMakePriceInfo_MouseEnter);
            this.btnMakePriceInfo.MouseLeave += new System.EventHandler(this.btnMakePriceInfo_MouseLeave);
            // 
            // btnMakeTextBox
            // 
            this.btnMakeTextBox.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.btnMakeTextBox.Image = global::renrirel.Properties.Resources.cht_btn_text;
            this.btnMakeTextBox.Location = new System.Drawing.Point(2, 84);
            this.btnMakeTextBox.Size = new System.Drawing.Size(25, 24);
            this.btnMakeTextBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.btnMakeTextBox.TabStop = false;
            this.btnMakeTextBox.Tag = "N";
            this.toolTipController_Chart.SetToolTip(this.btnMakeTextBox, "텍스트");
            this.btnMakeTextBox.Name = "btnMakeTextBox";
            this.btnMakeTextBox.Click += new System.EventHandler(this.btnMakeTextBox_Click);
            this.btnMakeTextBox.MouseEnter += new System.EventHandler(this.btnMakeTextBox_MouseEnter);
            this.btnMakeTextBox.MouseLeave += new System.EventHandler(this.btnMakeTextBox_MouseLeave);
            // 
            // btnMakeTrendLine
            // 
            this.btnMakeTrendLine.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.btnMakeTrendLine.Image = global::renrirel.Properties.Resources.cht_btn_trend;
            this.btnMakeTrendLine.Location = new System.Drawing.Point(2, 57);
            this.btnMakeTrendLine.Size = new System.Drawing.Size(25, 24);
            this.btnMakeTrendLine.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.btnMakeTrendLine.TabStop = false;
            this.btnMakeTrendLine.Tag = "N";
            this.toolTipController_Chart.SetToolTip(this.btnMakeTrendLine, "추세선");
            this.btnMakeTrendLine.Name = "btnMakeTrendLine";
            this.btnMakeTrendLine.Click += new System.EventHandler(this.btnMakeTrendLine_Click);
            this.btnMakeTrendLine.MouseEnter += new System.EventHandler(this.btnMakeTrendLine_MouseEnter);
            this.btnMakeTrendLine.MouseLeave += new System.EventHandler(this.btnMakeTrendLine_MouseLeave);
            // 
            // btnMakeVerticalLine
            // 
            this.btnMakeVerticalLine.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.btnMakeVerticalLine.Image = global::renrirel.Properties.Resources.cht_btn_vertical_trend;
            this.btnMakeVerticalLine.Location = new System.Drawing.Point(2, 30);
            this.btnMakeVerticalLine.Size = new System.Drawing.Size(25, 24);
            this.btnMakeVerticalLine.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.btnMakeVerticalLine.TabStop = false;
            this.btnMakeVerticalLine.Tag = "N";
            this.toolTipController_Chart.SetToolTip(this.btnMakeVerticalLine, "수직선");
            this.btnMakeVerticalLine.Name = "btnMakeVerticalLine";
            this.btnMakeVerticalLine.Click += new System.EventHandler(this.btnMakeVerticalLine_Click);
            this.btnMakeVerticalLine.MouseEnter += new System.EventHandler(this.btnMakeVerticalLine_MouseEnter);
            this.btnMakeVerticalLine.MouseLeave += new System.EventHandler(this.btnMakeVerticalLine_MouseLeave);
            // 
            // btnMakeHorizontalLine
            // 
            this.btnMakeHorizontalLine.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.btnMakeHorizontalLine.Image = global::renrirel.Properties.Resources.cht_btn_horizon_trend;
            this.btnMakeHorizontalLine.Location = new System.Drawing.Point(2, 3);
            this.btnMakeHorizontalLine.Size = new System.Drawing.Size(25, 24);
            this.btnMakeHorizontalLine.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.btnMakeHorizontalLine.TabStop = false;
            this.btnMakeHorizontalLine.Tag = "N";
            this.toolTipController_Chart.SetToolTip(this.btnMakeHorizontalLine, "수평선");
            this.btnMakeHorizontalLine.Name = "btnMakeHorizontalLine";
            this.btnMakeHorizontalLine.Click += new System.EventHandler(this.btnMakeHorizontalLine_Click);
            this.btnMakeHorizontalLine.MouseEnter += new System.EventHandler(this.btnMakeHorizontalLine_MouseEnter);
            this.btnMakeHorizontalLine.MouseLeave += new System.EventHandler(this.btnMakeHorizontalLine_MouseLeave);
            // 
            // chartControl차트
            // 
            xyDiagram1.AxisX.Label.ResolveOverlappingOptions.AllowRotate = false;
            xyDiagram1.AxisX.VisibleInPanesSerializable = "-1";
            xyDiagram1.AxisY.Alignment = DevExpress.XtraCharts.AxisAlignment.Far;
            xyDiagram1.AxisY.VisibleInPanesSerializable = "-1";
            xyDiagram1.AxisY.WholeRange.AlwaysShowZeroLevel = false;
            xyDiagram1.EnableAxisXScrolling = true;
            xyDiagram1.EnableAxisXZooming = true;
            xyDiagram1.PaneLayout.RowDefinitions.AddRange(new DevExpress.XtraCharts.LayoutDefinition[] {
            layoutDefinition1});
            xyDiagram1.RuntimePaneResize = true;
            secondaryAxisY1.AxisID = 0;
            secondaryAxisY1.Name = "Secondary_AxisY_Market";
            secondaryAxisY1.Visibility = DevExpress.Utils.DefaultBoolean.False;
            secondaryAxisY1.VisibleInPanesSerializable = "-1";
            secondaryAxisY1.WholeRange.AlwaysShowZeroLevel = false;
            xyDiagram1.SecondaryAxesY.AddRange(new DevExpress.XtraCharts.SecondaryAxisY[] {
            secondaryAxisY1});
            this.chartControl차트.Diagram = xyDiagram1;
            series1.ArgumentScaleType = DevExpress.XtraCharts.ScaleType.Qualitative;
            series1.Name = "지수";
            series1.ShowInLegend = false;
            candleStickSeriesView1.AxisYName = "Secondary_AxisY_Market";
            candleStickSeriesView1.Color = System.Drawing.Color.LightCoral;
            series1.View = candleStickSeriesView1;
            series1.Visible = false;
            series2.ArgumentScaleType = DevExpress.XtraCharts.ScaleType.Qualitative;
            series2.Name = "주가";
            series2.ShowInLegend = false;
            candleStickSeriesView2.Color = System.Drawing.Color.FromArgb(252, 81, 133);
            candleStickSeriesView2.ReductionOptions.Color = System.Drawing.Color.FromArgb(30, 144, 255);
            candleStickSeriesView2.ReductionOptions.ColorMode = DevExpress.XtraCharts.ReductionColorMode.Value1;
            candleStickSeriesView2.ReductionOptions.FillMode = DevExpress.XtraCharts.CandleStickFillMode.AlwaysFilled;
            series2.View = candleStickSeriesView2;
            series3.ArgumentScaleType = DevExpress.XtraCharts.ScaleType.Qualitative;
            series3.Name = "주가변곡점";
            series3.ShowInLegend = false;
            pointSeriesView1.Color = System.Drawing.Color.FromArgb(0, 176, 80);
            pointSeriesView1.PointMarkerOptions.Kind = DevExpress.XtraCharts.MarkerKind.Diamond;
            series3.View = pointSeriesView1;
            series4.ArgumentScaleType = DevExpress.XtraCharts.ScaleType.Qualitative;
            series4.Name = "지수변곡점";
            series4.ShowInLegend = false;
            pointSeriesView2.AxisYName = "Secondary_AxisY_Market";
            pointSeriesView2.Color = System.Drawing.Color.FromArgb(255, 192, 0);
            pointSeriesView2.PointMarkerOptions.Kind = DevExpress.XtraCharts.MarkerKind.Diamond;
            series4.View = pointSeriesView2;
            series4.Visible = false;
            this.chartControl차트.Dock = System.Windows.Forms.DockStyle.Fill;
            this.chartControl차트.Legend.Visibility = DevExpress.Utils.DefaultBoolean.False;
            this.chartControl차트.RuntimeHitTesting = true;
            this.chartControl차트.SeriesSerializable = new DevExpress.XtraCharts.Series[] {
        series1,
        series2,
        series3,
        series4};
            this.chartControl차트.ToolTipController = this.toolTipController_Chart;
            this.chartControl차트.Name = "chartControl차트";
            this.chartControl차트.AxisVisualRangeChanged += new System.EventHandler<DevExpress.XtraCharts.AxisRangeChangedEventArgs>(this.chartControl차트_AxisVisualRangeChanged);
            this.chartControl차트.ObjectHotTracked += new DevExpress.XtraCharts.HotTrackEventHandler(this.chartControl차트_ObjectHotTracked);
            this.chartControl차트.QueryCursor += new DevExpress.XtraCharts.QueryCursorEventHandler(this.chartControl차트_QueryCursor);
            this.chartControl차트.KeyDown += new System.Windows.Forms.KeyEventHandler(this.chartControl차트_KeyDown);
            this.chartControl차트.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.chartControl차트_MouseDoubleClick);
            this.chartControl차트.MouseDown += new System.Windows.Forms.MouseEventHandler(this.chartControl차트_MouseDown);
            this.chartControl차트.MouseMove += new System.Windows.Forms.MouseEventHandler(this.chartControl차트_MouseMove);
            this.chartControl차트.MouseUp += new System.Windows.Forms.MouseEventHandler(this.chartControl차트_MouseUp);
            // 
            // toolTipController_Chart
            // 
            this.toolTipController_Chart.BeforeShow += new DevExpress.Utils.ToolTipControllerBeforeShowEventHandler(this.toolTipController_Chart_BeforeShow);
            this.toolTipController_Chart.CalcSize += new DevExpress.Utils.ToolTipControllerCalcSizeEventHandler(this.toolTipController_Chart_CalcSize);
            // 
            // tmiSeriesUpdate
            // 
            this.tmiSeriesUpdate.Interval = 1000;
            this.tmiSeriesUpdate.Tick += new System.EventHandler(this.tmiSeriesUpdate_Tick);
            // 
            // panel9
            // 
            this.panel9.Controls.Add(this.gridControl분할가목록);
            this.panel9.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel9.Margin = new System.Windows.Forms.Padding(0);
            this.panel9.Name = "panel9";
            // 
            // gridControl분할가목록
            // 
            this.gridControl분할가목록.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControl분할가목록.MainView = this.gridView분할가목록;
            this.gridControl분할가목록.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView분할가목록});
            this.gridControl분할가목록.Name = "gridControl분할가목록";
            // 
            // gridView분할가목록
            // 
            this.gridView분할가목록.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn분할,
            this.gridColumnROE,
            this.gridColumnROA,
            this.gridColumnPER,
            this.gridColumnPBR,
            this.gridColumnGT가치분석,
            this.gridColumn볼린저밴드,
            this.gridColumn이격도,
            this.gridColumn이동평균선가격,
            this.gridColumn중요거래량핵심가격,
            this.gridColumn전저점,
            this.gridColumn전고점,
            this.gridColumn균등분할가});
            this.gridView분할가목록.GridControl = this.gridControl분할가목록;
            this.gridView분할가목록.OptionsView.ShowGroupPanel = false;
            this.gridView분할가목록.OptionsView.ShowIndicator = false;
            this.gridView분할가목록.Name = "gridView분할가목록";
            this.gridView분할가목록.CustomColumnDisplayText += new DevExpress.XtraGrid.Views.Base.CustomColumnDisplayTextEventHandler(this.gridView분할가목록_CustomColumnDisplayText);
            // 
            // gridColumn분할
            // 
            this.gridColumn분할.Caption = "분할";
            this.gridColumn분할.FieldName = "분할";
            this.gridColumn분할.Visible = true;
            this.gridColumn분할.VisibleIndex = 0;
            this.gridColumn분할.Name = "gridColumn분할";
            // 
            // gridColumnROE
            // 
            this.gridColumnROE.Caption = "ROE";
            this.gridColumnROE.FieldName = "ROE";
            this.gridColumnROE.DisplayFormat.FormatString = "N0";
            this.gridColumnROE.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumnROE.Visible = true;
            this.gridColumnROE.VisibleIndex = 1;
            this.gridColumnROE.Name = "gridColumnROE";
            // 
            // gridColumnROA
            // 
            this.gridColumnROA.Caption = "ROA";
            this.gridColumnROA.FieldName = "ROA";
            this.gridColumnROA.DisplayFormat.FormatString = "N0";
            this.gridColumnROA.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumnROA.Visible = true;
            this.gridColumnROA.VisibleIndex = 2;
            this.gridColumnROA.Name = "gridColumnROA";
            // 
            // gridColumnPER
            // 
            this.gridColumnPER.Caption = "PER";
            this.gridColumnPER.FieldName = "PER";
            this.gridColumnPER.DisplayFormat.FormatString = "N0";
            this.gridColumnPER.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumnPER.Visible = true;
            this.gridColumnPER.VisibleIndex = 3;
            this.gridColumnPER.Name = "gridColumnPER";
            // 
            // gridColumnPBR
            // 
            this.gridColumnPBR.Caption = "PBR";
            this.gridColumnPBR.FieldName = "PBR";
            this.gridColumnPBR.DisplayFormat.FormatString = "N0";
            this.gridColumnPBR.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumnPBR.Visible = true;
            this.gridColumnPBR.VisibleIndex = 4;
            this.gridColumnPBR.Name = "gridColumnPBR";
            // 
            // gridColumnGT가치분석
            // 
            this.gridColumnGT가치분석.Caption = "GT가치분석";
            this.gridColumnGT가치분석.FieldName = "GT가치분석";
            this.gridColumnGT가치분석.DisplayFormat.FormatString = "N0";
            this.gridColumnGT가치분석.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumnGT가치분석.Visible = true;
            this.gridColumnGT가치분석.VisibleIndex = 5;
            this.gridColumnGT가치분석.Name = "gridColumnGT가치분석";
            // 
            // gridColumn볼린저밴드
            // 
            this.gridColumn볼린저밴드.Caption = "볼린저밴드";
            this.gridColumn볼린저밴드.FieldName = "볼린저밴드";
            this.gridColumn볼린저밴드.DisplayFormat.FormatString = "N0";
            this.gridColumn볼린저밴드.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn볼린저밴드.Visible = true;
            this.gridColumn볼린저밴드.VisibleIndex = 6;
            this.gridColumn볼린저밴드.Name = "gridColumn볼린저밴드";
            // 
            // gridColumn이격도
            // 
            this.gridColumn이격도.Caption = "이격도";
            this.gridColumn이격도.FieldName = "이격도";
            this.gridColumn이격도.DisplayFormat.FormatString = "N0";
            this.gridColumn이격도.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn이격도.Visible = true;
            this.gridColumn이격도.VisibleIndex = 7;
            this.gridColumn이격도.Name = "gridColumn이격도";
            // 
            // gridColumn이동평균선가격
            // 
            this.gridColumn이동평균선가격.Caption = "이동평균선";
            this.gridColumn이동평균선가격.FieldName = "이동평균선가격";
            this.gridColumn이동평균선가격.DisplayFormat.FormatString = "N0";
            this.gridColumn이동평균선가격.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn이동평균선가격.Visible = true;
            this.gridColumn이동평균선가격.VisibleIndex = 8;
            this.gridColumn이동평균선가격.Name = "gridColumn이동평균선가격";
            // 
            // gridColumn중요거래량핵심가격
            // 
            this.gridColumn중요거래량핵심가격.Caption = "중요거래량";
            this.gridColumn중요거래량핵심가격.FieldName = "중요거래량핵심가격";
            this.gridColumn중요거래량핵심가격.DisplayFormat.FormatString = "N0";
            this.gridColumn중요거래량핵심가격.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn중요거래량핵심가격.Visible = true;
            this.gridColumn중요거래량핵심가격.VisibleIndex = 9;
            this.gridColumn중요거래량핵심가격.Name = "gridColumn중요거래량핵심가격";
            // 
            // gridColumn전저점
            // 
            this.gridColumn전저점.Caption = "전저점";
            this.gridColumn전저점.FieldName = "전저점";
            this.gridColumn전저점.DisplayFormat.FormatString = "N0";
            this.gridColumn전저점.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn전저점.Visible = true;
            this.gridColumn전저점.VisibleIndex = 10;
            this.gridColumn전저점.Name = "gridColumn전저점";
            // 
            // gridColumn전고점
            // 
            this.gridColumn전고점.Caption = "전고점";
            this.gridColumn전고점.FieldName = "전고점";
            this.gridColumn전고점.DisplayFormat.FormatString = "N0";
            this.gridColumn전고점.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn전고점.Visible = true;
            this.gridColumn전고점.VisibleIndex = 11;
            this.gridColumn전고점.Name = "gridColumn전고점";
            // 
            // gridColumn균등분할가
            // 
            this.gridColumn균등분할가.Caption = "균등분할가";
            this.gridColumn균등분할가.FieldName = "균등분할가";
            this.gridColumn균등분할가.DisplayFormat.FormatString = "N0";
            this.gridColumn균등분할가.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn균등분할가.Visible = true;
            this.gridColumn균등분할가.VisibleIndex = 12;
            this.gridColumn균등분할가.Name = "gridColumn균등분할가";
            // 
            // xtraTabPage분할그리드
            // 
            this.xtraTabPage분할그리드.Controls.Add(this.tableLayoutPanel5);
            this.xtraTabPage분할그리드.Text = "분할가분석";
            this.xtraTabPage분할그리드.Name = "xtraTabPage분할그리드";
            // 
            // tableLayoutPanel5
            // 
            this.tableLayoutPanel5.Controls.Add(this.panel6, 0, 0);
            this.tableLayoutPanel5.Controls.Add(this.panel7, 1, 0);
            this.tableLayoutPanel5.ColumnCount = 2;
            this.tableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 330F));
            this.tableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel5.RowCount = 1;
            this.tableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel5.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel5.Name = "tableLayoutPanel5";
            // 
            // panel6
            // 
            this.panel6.Controls.Add(this.tableLayoutPanel4);
            this.panel6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel6.Margin = new System.Windows.Forms.Padding(0);
            this.panel6.Name = "panel6";
            // 
            // tableLayoutPanel4
            // 
            this.tableLayoutPanel4.Controls.Add(this.groupControl1, 0, 0);
            this.tableLayoutPanel4.Controls.Add(this.groupControl2, 0, 1);
            this.tableLayoutPanel4.Controls.Add(this.groupControl3, 0, 2);
            this.tableLayoutPanel4.Controls.Add(this.tableLayoutPanel17, 0, 3);
            this.tableLayoutPanel4.ColumnCount = 1;
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel4.RowCount = 4;
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 130F));
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 130F));
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 190F));
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel4.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel4.Name = "tableLayoutPanel4";
            // 
            // groupControl1
            // 
            this.groupControl1.Controls.Add(this.tableLayoutPanel6);
            this.groupControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupControl1.Text = "시장강도";
            this.groupControl1.Name = "groupControl1";
            // 
            // tableLayoutPanel6
            // 
            this.tableLayoutPanel6.Controls.Add(this.trackBar시장강도, 0, 0);
            this.tableLayoutPanel6.Controls.Add(this.labelControl2, 0, 1);
            this.tableLayoutPanel6.Controls.Add(this.tableLayoutPanel18, 0, 2);
            this.tableLayoutPanel6.ColumnCount = 1;
            this.tableLayoutPanel6.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel6.RowCount = 3;
            this.tableLayoutPanel6.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tableLayoutPanel6.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel6.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel6.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel6.Name = "tableLayoutPanel6";
            // 
            // trackBar시장강도
            // 
            this.trackBar시장강도.Dock = System.Windows.Forms.DockStyle.Fill;
            this.trackBar시장강도.Properties.Maximum = 100;
            this.trackBar시장강도.Properties.TickFrequency = 10;
            this.trackBar시장강도.Name = "trackBar시장강도";
            // 
            // labelControl2
            // 
            this.labelControl2.Text = "강세  ←  중립  →  약세";
            this.labelControl2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelControl2.Name = "labelControl2";
            // 
            // tableLayoutPanel18
            // 
            this.tableLayoutPanel18.Controls.Add(this.labelControl22, 0, 0);
            this.tableLayoutPanel18.Controls.Add(this.labelControl시장강도커멘트, 1, 0);
            this.tableLayoutPanel18.ColumnCount = 2;
            this.tableLayoutPanel18.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 120F));
            this.tableLayoutPanel18.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel18.RowCount = 1;
            this.tableLayoutPanel18.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel18.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel18.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel18.Name = "tableLayoutPanel18";
            // 
            // labelControl22
            // 
            this.labelControl22.Text = "권장 분할수";
            this.labelControl22.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelControl22.Name = "labelControl22";
            // 
            // labelControl시장강도커멘트
            // 
            this.labelControl시장강도커멘트.Text = "0";
            this.labelControl시장강도커멘트.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelControl시장강도커멘트.Name = "labelControl시장강도커멘트";
            // 
            // groupControl2
            // 
            this.groupControl2.Controls.Add(this.tableLayoutPanel7);
            this.groupControl2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupControl2.Text = "분할";
            this.groupControl2.Name = "groupControl2";
            // 
            // tableLayoutPanel7
            // 
            this.tableLayoutPanel7.Controls.Add(this.circularProgressBar분할, 0, 0);
            this.tableLayoutPanel7.Controls.Add(this.tableLayoutPanel11, 1, 0);
            this.tableLayoutPanel7.ColumnCount = 2;
            this.tableLayoutPanel7.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.tableLayoutPanel7.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel7.RowCount = 1;
            this.tableLayoutPanel7.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel7.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel7.Name = "tableLayoutPanel7";
            // 
            // circularProgressBar분할
            // 
            this.circularProgressBar분할.BackColor = System.Drawing.Color.Transparent;
            this.circularProgressBar분할.Dock = System.Windows.Forms.DockStyle.Fill;
            this.circularProgressBar분할.Font = new System.Drawing.Font("맑은 고딕", 9F, System.Drawing.FontStyle.Bold);
            this.circularProgressBar분할.ForeColor = System.Drawing.Color.DimGray;
            this.circularProgressBar분할.InnerColor = System.Drawing.Color.Azure;
            this.circularProgressBar분할.OuterColor = System.Drawing.Color.DodgerBlue;
            this.circularProgressBar분할.OuterWidth = 12;
            this.circularProgressBar분할.ProgressColor = System.Drawing.Color.FromArgb(252, 81, 133);
            this.circularProgressBar분할.ProgressWidth = 11;
            this.circularProgressBar분할.StartAngle = 270;
            this.circularProgressBar분할.Text = "분할";
            this.circularProgressBar분할.Name = "circularProgressBar분할";
            // 
            // tableLayoutPanel11
            // 
            this.tableLayoutPanel11.Controls.Add(this.labelControl3, 0, 0);
            this.tableLayoutPanel11.Controls.Add(this.numericUpDown분할가이격율, 1, 0);
            this.tableLayoutPanel11.Controls.Add(this.labelControl4, 0, 1);
            this.tableLayoutPanel11.Controls.Add(this.numericUpDown균등분할율, 1, 1);
            this.tableLayoutPanel11.ColumnCount = 2;
            this.tableLayoutPanel11.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 110F));
            this.tableLayoutPanel11.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel11.RowCount = 3;
            this.tableLayoutPanel11.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel11.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel11.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel11.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel11.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel11.Name = "tableLayoutPanel11";
            // 
            // labelControl3
            // 
            this.labelControl3.Text = "분할가 이격률";
            this.labelControl3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelControl3.Name = "labelControl3";
            // 
            // labelControl4
            // 
            this.labelControl4.Text = "균등분할가 이격률";
            this.labelControl4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelControl4.Name = "labelControl4";
            // 
            // numericUpDown분할가이격율
            // 
            this.numericUpDown분할가이격율.EditValue = new decimal(new int[] { 5, 0, 0, 0});
            this.numericUpDown분할가이격율.Dock = System.Windows.Forms.DockStyle.Fill;
            this.numericUpDown분할가이격율.Properties.MaxValue = new decimal(new int[] { 100, 0, 0, 0});
            this.numericUpDown분할가이격율.Properties.MinValue = new decimal(new int[] { 1, 0, 0, 0});
            this.numericUpDown분할가이격율.Name = "numericUpDown분할가이격율";
            this.numericUpDown분할가이격율.TextChanged += new System.EventHandler(this.numericUpDown분할가이격율_TextChanged);
            // 
            // numericUpDown균등분할율
            // 
            this.numericUpDown균등분할율.EditValue = new decimal(new int[] { 5, 0, 0, 0});
            this.numericUpDown균등분할율.Dock = System.Windows.Forms.DockStyle.Fill;
            this.numericUpDown균등분할율.Properties.MaxValue = new decimal(new int[] { 100, 0, 0, 0});
            this.numericUpDown균등분할율.Properties.MinValue = new decimal(new int[] { 1, 0, 0, 0});
            this.numericUpDown균등분할율.Name = "numericUpDown균등분할율";
            this.numericUpDown균등분할율.TextChanged += new System.EventHandler(this.numericUpDown균등분할율_TextChanged);
            // 
            // groupControl3
            // 
            this.groupControl3.Controls.Add(this.tableLayoutPanel10);
            this.groupControl3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupControl3.Text = "베타";
            this.groupControl3.Name = "groupControl3";
            // 
            // tableLayoutPanel10
            // 
            this.tableLayoutPanel10.Controls.Add(this.labelControl5, 0, 0);
            this.tableLayoutPanel10.Controls.Add(this.comboBoxEdit베타옵션, 1, 0);
            this.tableLayoutPanel10.Controls.Add(this.labelControl20, 0, 1);
            this.tableLayoutPanel10.Controls.Add(this.labelControl시장방향, 1, 1);
            this.tableLayoutPanel10.Controls.Add(this.labelControl10, 0, 2);
            this.tableLayoutPanel10.Controls.Add(this.labelControl시장베타, 1, 2);
            this.tableLayoutPanel10.Controls.Add(this.labelControl11, 0, 3);
            this.tableLayoutPanel10.Controls.Add(this.labelControl상승베타, 1, 3);
            this.tableLayoutPanel10.Controls.Add(this.labelControl12, 0, 4);
            this.tableLayoutPanel10.Controls.Add(this.labelControl하락베타, 1, 4);
            this.tableLayoutPanel10.Controls.Add(this.labelControl14, 0, 5);
            this.tableLayoutPanel10.Controls.Add(this.labelControl종합베타, 1, 5);
            this.tableLayoutPanel10.ColumnCount = 2;
            this.tableLayoutPanel10.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 110F));
            this.tableLayoutPanel10.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel10.RowCount = 6;
            this.tableLayoutPanel10.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tableLayoutPanel10.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tableLayoutPanel10.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tableLayoutPanel10.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tableLayoutPanel10.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tableLayoutPanel10.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tableLayoutPanel10.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel10.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel10.Name = "tableLayoutPanel10";
            // 
            // labelControl5
            // 
            this.labelControl5.Text = "베타옵션";
            this.labelControl5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelControl5.Name = "labelControl5";
            // 
            // labelControl20
            // 
            this.labelControl20.Text = "시장방향";
            this.labelControl20.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelControl20.Name = "labelControl20";
            // 
            // labelControl시장방향
            // 
            this.labelControl시장방향.Text = "-";
            this.labelControl시장방향.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelControl시장방향.Name = "labelControl시장방향";
            // 
            // labelControl10
            // 
            this.labelControl10.Text = "시장베타";
            this.labelControl10.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelControl10.Name = "labelControl10";
            // 
            // labelControl시장베타
            // 
            this.labelControl시장베타.Text = "-";
            this.labelControl시장베타.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelControl시장베타.Name = "labelControl시장베타";
            // 
            // labelControl11
            // 
            this.labelControl11.Text = "상승베타";
            this.labelControl11.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelControl11.Name = "labelControl11";
            // 
            // labelControl상승베타
            // 
            this.labelControl상승베타.Text = "-";
            this.labelControl상승베타.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelControl상승베타.Name = "labelControl상승베타";
            // 
            // labelControl12
            // 
            this.labelControl12.Text = "하락베타";
            this.labelControl12.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelControl12.Name = "labelControl12";
            // 
            // labelControl하락베타
            // 
            this.labelControl하락베타.Text = "-";
            this.labelControl하락베타.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelControl하락베타.Name = "labelControl하락베타";
            // 
            // labelControl14
            // 
            this.labelControl14.Text = "종합베타";
            this.labelControl14.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelControl14.Name = "labelControl14";
            // 
            // labelControl종합베타
            // 
            this.labelControl종합베타.Text = "-";
            this.labelControl종합베타.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelControl종합베타.Name = "labelControl종합베타";
            // 
            // comboBoxEdit베타옵션
            // 
            this.comboBoxEdit베타옵션.Dock = System.Windows.Forms.DockStyle.Fill;
            this.comboBoxEdit베타옵션.Properties.Items.AddRange(new object[] {
            "변곡점 1",
            "변곡점 2",
            "변곡점 3",
            "변곡점 4",
            "변곡점 무관 1",
            "변곡점 무관 2",
            "변곡점 무관 3",
            "변곡점 무관 4"});
            this.comboBoxEdit베타옵션.EditValue = "변곡점 1";
            this.comboBoxEdit베타옵션.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboBoxEdit베타옵션.Name = "comboBoxEdit베타옵션";
            this.comboBoxEdit베타옵션.SelectedIndexChanged += new System.EventHandler(this.comboBoxEdit베타옵션_SelectedIndexChanged);
            // 
            // tableLayoutPanel17
            // 
            this.tableLayoutPanel17.Controls.Add(this.labelControl15, 0, 0);
            this.tableLayoutPanel17.Controls.Add(this.tableLayoutPanel15, 0, 1);
            this.tableLayoutPanel17.ColumnCount = 1;
            this.tableLayoutPanel17.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel17.RowCount = 2;
            this.tableLayoutPanel17.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.tableLayoutPanel17.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel17.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel17.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel17.Name = "tableLayoutPanel17";
            // 
            // labelControl15
            // 
            this.labelControl15.Text = "분할매수 리스크";
            this.labelControl15.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelControl15.Name = "labelControl15";
            // 
            // tableLayoutPanel15
            // 
            this.tableLayoutPanel15.Controls.Add(this.panel신호등, 0, 0);
            this.tableLayoutPanel15.Controls.Add(this.tableLayoutPanel19, 1, 0);
            this.tableLayoutPanel15.ColumnCount = 2;
            this.tableLayoutPanel15.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 80F));
            this.tableLayoutPanel15.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel15.RowCount = 1;
            this.tableLayoutPanel15.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel15.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel15.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel15.Name = "tableLayoutPanel15";
            // 
            // panel신호등
            // 
            this.panel신호등.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.panel신호등.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel신호등.Name = "panel신호등";
            // 
            // tableLayoutPanel19
            // 
            this.tableLayoutPanel19.Controls.Add(this.labelControl위험도, 0, 0);
            this.tableLayoutPanel19.Controls.Add(this.labelControl분할매수리스크, 0, 1);
            this.tableLayoutPanel19.ColumnCount = 1;
            this.tableLayoutPanel19.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel19.RowCount = 2;
            this.tableLayoutPanel19.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tableLayoutPanel19.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel19.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel19.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel19.Name = "tableLayoutPanel19";
            // 
            // labelControl위험도
            // 
            this.labelControl위험도.Appearance.Font = new System.Drawing.Font("맑은 고딕", 14F, System.Drawing.FontStyle.Bold);
            this.labelControl위험도.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelControl위험도.Name = "labelControl위험도";
            // 
            // labelControl분할매수리스크
            // 
            this.labelControl분할매수리스크.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControl분할매수리스크.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelControl분할매수리스크.Name = "labelControl분할매수리스크";
            // 
            // panel7
            // 
            this.panel7.Controls.Add(this.tableLayoutPanel12);
            this.panel7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel7.Margin = new System.Windows.Forms.Padding(0);
            this.panel7.Name = "panel7";
            // 
            // tableLayoutPanel12
            // 
            this.tableLayoutPanel12.Controls.Add(this.gridControl지표목록, 0, 0);
            this.tableLayoutPanel12.ColumnCount = 1;
            this.tableLayoutPanel12.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel12.RowCount = 1;
            this.tableLayoutPanel12.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel12.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel12.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel12.Name = "tableLayoutPanel12";
            // 
            // gridControl지표목록
            // 
            this.gridControl지표목록.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControl지표목록.MainView = this.gridView지표목록;
            this.gridControl지표목록.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView지표목록});
            this.gridControl지표목록.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemCheckEdit1});
            this.gridControl지표목록.Name = "gridControl지표목록";
            // 
            // gridView지표목록
            // 
            this.gridView지표목록.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn카테고리,
            this.gridColumn지표명,
            this.gridColumn사용});
            this.gridView지표목록.GridControl = this.gridControl지표목록;
            this.gridView지표목록.OptionsView.ShowGroupPanel = false;
            this.gridView지표목록.OptionsView.ShowIndicator = false;
            this.gridView지표목록.Name = "gridView지표목록";
            this.gridView지표목록.CellValueChanging += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(this.gridView지표목록_CellValueChanging);
            // 
            // gridColumn카테고리
            // 
            this.gridColumn카테고리.Caption = "분류";
            this.gridColumn카테고리.FieldName = "indexCategory";
            this.gridColumn카테고리.Visible = true;
            this.gridColumn카테고리.VisibleIndex = 0;
            this.gridColumn카테고리.Name = "gridColumn카테고리";
            // 
            // gridColumn지표명
            // 
            this.gridColumn지표명.Caption = "지표명";
            this.gridColumn지표명.FieldName = "indexName";
            this.gridColumn지표명.Visible = true;
            this.gridColumn지표명.VisibleIndex = 1;
            this.gridColumn지표명.Name = "gridColumn지표명";
            // 
            // gridColumn사용
            // 
            this.gridColumn사용.Caption = "사용";
            this.gridColumn사용.ColumnEdit = this.repositoryItemCheckEdit1;
            this.gridColumn사용.FieldName = "indexUse";
            this.gridColumn사용.Visible = true;
            this.gridColumn사용.VisibleIndex = 2;
            this.gridColumn사용.Name = "gridColumn사용";
            // 
            // repositoryItemCheckEdit1
            // 
            this.repositoryItemCheckEdit1.Name = "repositoryItemCheckEdit1";
            // 
            // xtraTabPage계산
            // 
            this.xtraTabPage계산.Controls.Add(this.tableLayoutPanel9);
            this.xtraTabPage계산.Text = "계산";
            this.xtraTabPage계산.Name = "xtraTabPage계산";
            // 
            // tableLayoutPanel9
            // 
            this.tableLayoutPanel9.Controls.Add(this.gridControl계산결과, 0, 0);
            this.tableLayoutPanel9.ColumnCount = 1;
            this.tableLayoutPanel9.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel9.RowCount = 1;
            this.tableLayoutPanel9.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel9.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel9.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel9.Name = "tableLayoutPanel9";
            // 
            // gridControl계산결과
            // 
            this.gridControl계산결과.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControl계산결과.MainView = this.gridView계산결과;
            this.gridControl계산결과.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView계산결과});
            this.gridControl계산결과.Name = "gridControl계산결과";
            // 
            // gridView계산결과
            // 
            this.gridView계산결과.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn항목,
            this.gridColumn1,
            this.gridColumn2,
            this.gridColumn3,
            this.gridColumn4,
            this.gridColumn5,
            this.gridColumn6,
            this.gridColumn7,
            this.gridColumn8,
            this.gridColumn9,
            this.gridColumn10,
            this.gridColumn설명});
            this.gridView계산결과.GridControl = this.gridControl계산결과;
            this.gridView계산결과.OptionsView.ShowGroupPanel = false;
            this.gridView계산결과.OptionsView.ShowIndicator = false;
            this.gridView계산결과.Name = "gridView계산결과";
            // 
            // gridColumn항목
            // 
            this.gridColumn항목.Caption = "항목";
            this.gridColumn항목.FieldName = "name";
            this.gridColumn항목.Visible = true;
            this.gridColumn항목.VisibleIndex = 0;
            this.gridColumn항목.Name = "gridColumn항목";
            // 
            // gridColumn1
            // 
            this.gridColumn1.Caption = "1";
            this.gridColumn1.FieldName = "value1";
            this.gridColumn1.DisplayFormat.FormatString = "F2";
            this.gridColumn1.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn1.Visible = true;
            this.gridColumn1.VisibleIndex = 1;
            this.gridColumn1.Name = "gridColumn1";
            // 
            // gridColumn2
            // 
            this.gridColumn2.Caption = "2";
            this.gridColumn2.FieldName = "value2";
            this.gridColumn2.DisplayFormat.FormatString = "F2";
            this.gridColumn2.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn2.Visible = true;
            this.gridColumn2.VisibleIndex = 2;
            this.gridColumn2.Name = "gridColumn2";
            // 
            // gridColumn3
            // 
            this.gridColumn3.Caption = "3";
            this.gridColumn3.FieldName = "value3";
            this.gridColumn3.DisplayFormat.FormatString = "F2";
            this.gridColumn3.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn3.Visible = true;
            this.gridColumn3.VisibleIndex = 3;
            this.gridColumn3.Name = "gridColumn3";
            // 
            // gridColumn4
            // 
            this.gridColumn4.Caption = "4";
            this.gridColumn4.FieldName = "value4";
            this.gridColumn4.DisplayFormat.FormatString = "F2";
            this.gridColumn4.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn4.Visible = true;
            this.gridColumn4.VisibleIndex = 4;
            this.gridColumn4.Name = "gridColumn4";
            // 
            // gridColumn5
            // 
            this.gridColumn5.Caption = "5";
            this.gridColumn5.FieldName = "value5";
            this.gridColumn5.DisplayFormat.FormatString = "F2";
            this.gridColumn5.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn5.Visible = true;
            this.gridColumn5.VisibleIndex = 5;
            this.gridColumn5.Name = "gridColumn5";
            // 
            // gridColumn6
            // 
            this.gridColumn6.Caption = "6";
            this.gridColumn6.FieldName = "value6";
            this.gridColumn6.DisplayFormat.FormatString = "F2";
            this.gridColumn6.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn6.Visible = true;
            this.gridColumn6.VisibleIndex = 6;
            this.gridColumn6.Name = "gridColumn6";
            // 
            // gridColumn7
            // 
            this.gridColumn7.Caption = "7";
            this.gridColumn7.FieldName = "value7";
            this.gridColumn7.DisplayFormat.FormatString = "F2";
            this.gridColumn7.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn7.Visible = true;
            this.gridColumn7.VisibleIndex = 7;
            this.gridColumn7.Name = "gridColumn7";
            // 
            // gridColumn8
            // 
            this.gridColumn8.Caption = "8";
            this.gridColumn8.FieldName = "value8";
            this.gridColumn8.DisplayFormat.FormatString = "F2";
            this.gridColumn8.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn8.Visible = true;
            this.gridColumn8.VisibleIndex = 8;
            this.gridColumn8.Name = "gridColumn8";
            // 
            // gridColumn9
            // 
            this.gridColumn9.Caption = "9";
            this.gridColumn9.FieldName = "value9";
            this.gridColumn9.DisplayFormat.FormatString = "F2";
            this.gridColumn9.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn9.Visible = true;
            this.gridColumn9.VisibleIndex = 9;
            this.gridColumn9.Name = "gridColumn9";
            // 
            // gridColumn10
            // 
            this.gridColumn10.Caption = "10";
            this.gridColumn10.FieldName = "value10";
            this.gridColumn10.DisplayFormat.FormatString = "F2";
            this.gridColumn10.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn10.Visible = true;
            this.gridColumn10.VisibleIndex = 10;
            this.gridColumn10.Name = "gridColumn10";
            // 
            // gridColumn설명
            // 
            this.gridColumn설명.Caption = "설명";
            this.gridColumn설명.FieldName = "comment";
            this.gridColumn설명.Visible = true;
            this.gridColumn설명.VisibleIndex = 11;
            this.gridColumn설명.Name = "gridColumn설명";
            // 
            // gridView1
            // 
            this.gridView1.Name = "gridView1";
            // 
            // gridView2
            // 
            this.gridView2.Name = "gridView2";
            // 
            // Page_Content_Info
            // 
            this.Controls.Add(this.Panel1);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Name = "Page_Content_Info";
            this.Size = new System.Drawing.Size(1416, 800);
            this.Load += new System.EventHandler(this.Page_Content_Info_Load);
            ((System.ComponentModel.ISupportInitialize)(this.gridView2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView계산결과)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl계산결과)).EndInit();
            this.tableLayoutPanel9.ResumeLayout(false);
            this.xtraTabPage계산.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridView지표목록)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl지표목록)).EndInit();
            this.tableLayoutPanel12.ResumeLayout(false);
            this.panel7.ResumeLayout(false);
            this.tableLayoutPanel19.ResumeLayout(false);
            this.panel신호등.ResumeLayout(false);
            this.tableLayoutPanel15.ResumeLayout(false);
            this.tableLayoutPanel17.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit베타옵션.Properties)).EndInit();
            this.tableLayoutPanel10.ResumeLayout(false);
            this.groupControl3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupControl3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown균등분할율.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown분할가이격율.Properties)).EndInit();
            this.tableLayoutPanel11.ResumeLayout(false);
            this.tableLayoutPanel7.ResumeLayout(false);
            this.groupControl2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupControl2)).EndInit();
            this.tableLayoutPanel18.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.trackBar시장강도.Properties)).EndInit();
            this.tableLayoutPanel6.ResumeLayout(false);
            this.groupControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
            this.tableLayoutPanel4.ResumeLayout(false);
            this.panel6.ResumeLayout(false);
            this.tableLayoutPanel5.ResumeLayout(false);
            this.xtraTabPage분할그리드.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridView분할가목록)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl분할가목록)).EndInit();
            this.panel9.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.chartControl차트)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnMakeHorizontalLine)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnMakeVerticalLine)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnMakeTrendLine)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnMakeTextBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnMakePriceInfo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnToolboxAllRemove)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnToolBoxLastTrendLineRemove)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnPanesAllRemove)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnLoadChart)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnSaveChart)).EndInit();
            this.panelControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.Panel차트.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.checkEditLv40.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditLv3.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditLv2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditLv1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit소.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit중.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit대.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditLv03.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit대체선.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditLv02.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditLv01.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit각도설명.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit기준각.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_CandleTotCount.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_CandleCount.Properties)).EndInit();
            this.groupControl4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupControl4)).EndInit();
            this.groupControl틱단위.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupControl틱단위)).EndInit();
            this.groupControl틱타입.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupControl틱타입)).EndInit();
            this.panel8.ResumeLayout(false);
            this.tableLayoutPanel3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.treeSubIndicator)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSubIndicator.Properties)).EndInit();
            this.tableLayoutPanel13.ResumeLayout(false);
            this.tableLayoutPanel14.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            this.xtraTabPage차트.ResumeLayout(false);
            this.xtraTabControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl1)).EndInit();
            this.panel4.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.bandedGridView기본정보)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl기본정보)).EndInit();
            this.panel11.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.TextBox시장구분.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TextBox종목명.Properties)).EndInit();
            this.panel5.ResumeLayout(false);
            this.tableLayoutPanel8.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.Panel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
