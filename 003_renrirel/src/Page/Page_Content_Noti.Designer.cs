namespace renrirel.Page
{
    partial class Page_Content_Noti
    {
        #region 구성 요소 디자이너에서 생성한 코드

        /// <summary>
        /// 디자이너 지원에 필요한 메서드입니다.
        /// 이 메서드의 내용을 코드 편집기로 수정하지 마세요.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel5 = new System.Windows.Forms.TableLayoutPanel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.Label전체감시가레이블 = new DevExpress.XtraEditors.LabelControl();
            this.checkEdit1 = new DevExpress.XtraEditors.CheckEdit();
            this.checkEdit2 = new DevExpress.XtraEditors.CheckEdit();
            this.Button초기화 = new DevExpress.XtraEditors.SimpleButton();
            this.gridControl전체분할가 = new DevExpress.XtraGrid.GridControl();
            this.gridView전체분할가 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn종목명코드 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn종목코드 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn종목명 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn분할 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn감시가 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn현재가 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn대비율 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn도달 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn등록일시 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn도달일시 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn숨김 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn13 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn삭제 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemCheckEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.repositoryItemCheckEdit2 = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.repositoryItemButtonEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this.panel3 = new System.Windows.Forms.Panel();
            this.xtraTabControl분할가탭 = new DevExpress.XtraTab.XtraTabControl();
            this.xtraTabPage기본 = new DevExpress.XtraTab.XtraTabPage();
            this.tableLayoutPanel4 = new System.Windows.Forms.TableLayoutPanel();
            this.panel4 = new System.Windows.Forms.Panel();
            this.gridControl개별분할가기본 = new DevExpress.XtraGrid.GridControl();
            this.gridView개별분할가기본 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn7 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn8 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn9 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn10 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn11 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn12 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemCheckEdit3 = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel9 = new System.Windows.Forms.TableLayoutPanel();
            this.panel6 = new System.Windows.Forms.Panel();
            this.checkEdit기본없을떄경고 = new DevExpress.XtraEditors.CheckEdit();
            this.checkEdit3 = new DevExpress.XtraEditors.CheckEdit();
            this.checkEdit4 = new DevExpress.XtraEditors.CheckEdit();
            this.simpleButton저장하기 = new DevExpress.XtraEditors.SimpleButton();
            this.xtraTabPage추가 = new DevExpress.XtraTab.XtraTabPage();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.panel5 = new System.Windows.Forms.Panel();
            this.gridControl개별분할가추가 = new DevExpress.XtraGrid.GridControl();
            this.gridView개별분할가추가 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn3 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn4 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn5 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn6 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn추가 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.CHECK = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.repositoryItemButtonEdit2 = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this.tableLayoutPanel7 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel8 = new System.Windows.Forms.TableLayoutPanel();
            this.panel7 = new System.Windows.Forms.Panel();
            this.checkEdit감시중가격경고1 = new DevExpress.XtraEditors.CheckEdit();
            this.checkEdit감시중가격경고2 = new DevExpress.XtraEditors.CheckEdit();
            this.simpleButton추가하기 = new DevExpress.XtraEditors.SimpleButton();
            this.alertControl1 = new DevExpress.XtraBars.Alerter.AlertControl(this.components);
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.tableLayoutPanel3.SuspendLayout();
            this.tableLayoutPanel5.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl전체분할가)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView전체분할가)).BeginInit();
            this.panel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl분할가탭)).BeginInit();
            this.xtraTabControl분할가탭.SuspendLayout();
            this.xtraTabPage기본.SuspendLayout();
            this.tableLayoutPanel4.SuspendLayout();
            this.panel4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl개별분할가기본)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView개별분할가기본)).BeginInit();
            this.tableLayoutPanel1.SuspendLayout();
            this.tableLayoutPanel9.SuspendLayout();
            this.panel6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit기본없을떄경고.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit3.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit4.Properties)).BeginInit();
            this.xtraTabPage추가.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.panel5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl개별분할가추가)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView개별분할가추가)).BeginInit();
            this.tableLayoutPanel7.SuspendLayout();
            this.tableLayoutPanel8.SuspendLayout();
            this.panel7.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit감시중가격경고1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit감시중가격경고2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
            this.SuspendLayout();
            // 
            // tableLayoutPanel3
            // 
            this.tableLayoutPanel3.Controls.Add(this.tableLayoutPanel5, 0, 0);
            this.tableLayoutPanel3.Controls.Add(this.panel3, 1, 0);
            this.tableLayoutPanel3.ColumnCount = 2;
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 420F));
            this.tableLayoutPanel3.RowCount = 1;
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel3.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            // 
            // tableLayoutPanel5
            // 
            this.tableLayoutPanel5.Controls.Add(this.panel1, 0, 0);
            this.tableLayoutPanel5.Controls.Add(this.gridControl전체분할가, 0, 1);
            this.tableLayoutPanel5.ColumnCount = 1;
            this.tableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel5.RowCount = 2;
            this.tableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel5.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel5.Name = "tableLayoutPanel5";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.Label전체감시가레이블);
            this.panel1.Controls.Add(this.checkEdit1);
            this.panel1.Controls.Add(this.checkEdit2);
            this.panel1.Controls.Add(this.Button초기화);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Name = "panel1";
            // 
            // Label전체감시가레이블
            // 
            this.Label전체감시가레이블.Location = new System.Drawing.Point(6, 8);
            this.Label전체감시가레이블.Text = "감시종목 : 0, 감시가격 : 0";
            this.Label전체감시가레이블.Name = "Label전체감시가레이블";
            // 
            // checkEdit1
            // 
            this.checkEdit1.Location = new System.Drawing.Point(300, 5);
            this.checkEdit1.Properties.Caption = "checkEdit1";
            this.checkEdit1.Size = new System.Drawing.Size(75, 20);
            this.checkEdit1.Visible = false;
            this.checkEdit1.Name = "checkEdit1";
            // 
            // checkEdit2
            // 
            this.checkEdit2.Location = new System.Drawing.Point(380, 5);
            this.checkEdit2.Properties.Caption = "checkEdit2";
            this.checkEdit2.Size = new System.Drawing.Size(75, 20);
            this.checkEdit2.Visible = false;
            this.checkEdit2.Name = "checkEdit2";
            // 
            // Button초기화
            // 
            this.Button초기화.Dock = System.Windows.Forms.DockStyle.Right;
            this.Button초기화.Size = new System.Drawing.Size(70, 30);
            this.Button초기화.Text = "초기화";
            this.Button초기화.Name = "Button초기화";
            this.Button초기화.Click += new System.EventHandler(this.Button초기화_Click);
            // 
            // gridControl전체분할가
            // 
            this.gridControl전체분할가.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControl전체분할가.MainView = this.gridView전체분할가;
            this.gridControl전체분할가.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView전체분할가});
            this.gridControl전체분할가.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemCheckEdit1,
            this.repositoryItemCheckEdit2,
            this.repositoryItemButtonEdit1});
            this.gridControl전체분할가.Name = "gridControl전체분할가";
            // 
            // gridView전체분할가
            // 
            this.gridView전체분할가.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn종목명코드,
            this.gridColumn종목코드,
            this.gridColumn종목명,
            this.gridColumn분할,
            this.gridColumn감시가,
            this.gridColumn현재가,
            this.gridColumn대비율,
            this.gridColumn도달,
            this.gridColumn등록일시,
            this.gridColumn도달일시,
            this.gridColumn숨김,
            this.gridColumn13,
            this.gridColumn삭제});
            this.gridView전체분할가.GridControl = this.gridControl전체분할가;
            this.gridView전체분할가.OptionsView.ShowGroupPanel = false;
            this.gridView전체분할가.OptionsView.ShowIndicator = false;
            this.gridView전체분할가.Name = "gridView전체분할가";
            this.gridView전체분할가.GroupRowCollapsed += new DevExpress.XtraGrid.Views.Base.RowEventHandler(this.gridView전체분할가_GroupRowCollapsed);
            this.gridView전체분할가.GroupRowExpanded += new DevExpress.XtraGrid.Views.Base.RowEventHandler(this.gridView전체분할가_GroupRowExpanded);
            this.gridView전체분할가.StartGrouping += new System.EventHandler(this.gridView전체분할가_StartGrouping);
            this.gridView전체분할가.EndGrouping += new System.EventHandler(this.gridView전체분할가_EndGrouping);
            this.gridView전체분할가.DoubleClick += new System.EventHandler(this.gridView전체분할가_DoubleClick);
            this.gridView전체분할가.CustomColumnSort += new DevExpress.XtraGrid.Views.Base.CustomColumnSortEventHandler(this.gridView전체분할가_CustomColumnSort);
            // 
            // gridColumn종목명코드
            // 
            this.gridColumn종목명코드.Caption = "종목";
            this.gridColumn종목명코드.FieldName = "codenamecode";
            this.gridColumn종목명코드.OptionsColumn.AllowEdit = false;
            this.gridColumn종목명코드.Visible = true;
            this.gridColumn종목명코드.VisibleIndex = 0;
            this.gridColumn종목명코드.Name = "gridColumn종목명코드";
            // 
            // gridColumn종목코드
            // 
            this.gridColumn종목코드.Caption = "종목코드";
            this.gridColumn종목코드.FieldName = "code";
            this.gridColumn종목코드.OptionsColumn.AllowEdit = false;
            this.gridColumn종목코드.Visible = false;
            this.gridColumn종목코드.Name = "gridColumn종목코드";
            // 
            // gridColumn종목명
            // 
            this.gridColumn종목명.Caption = "종목명";
            this.gridColumn종목명.FieldName = "codename";
            this.gridColumn종목명.OptionsColumn.AllowEdit = false;
            this.gridColumn종목명.Visible = true;
            this.gridColumn종목명.VisibleIndex = 1;
            this.gridColumn종목명.Name = "gridColumn종목명";
            // 
            // gridColumn분할
            // 
            this.gridColumn분할.Caption = "분할";
            this.gridColumn분할.FieldName = "order";
            this.gridColumn분할.OptionsColumn.AllowEdit = false;
            this.gridColumn분할.Visible = true;
            this.gridColumn분할.VisibleIndex = 2;
            this.gridColumn분할.Name = "gridColumn분할";
            // 
            // gridColumn감시가
            // 
            this.gridColumn감시가.Caption = "감시가";
            this.gridColumn감시가.FieldName = "watchPrice";
            this.gridColumn감시가.DisplayFormat.FormatString = "N0";
            this.gridColumn감시가.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn감시가.OptionsColumn.AllowEdit = false;
            this.gridColumn감시가.Visible = true;
            this.gridColumn감시가.VisibleIndex = 3;
            this.gridColumn감시가.Name = "gridColumn감시가";
            // 
            // gridColumn현재가
            // 
            this.gridColumn현재가.Caption = "현재가";
            this.gridColumn현재가.FieldName = "price";
            this.gridColumn현재가.DisplayFormat.FormatString = "N0";
            this.gridColumn현재가.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn현재가.OptionsColumn.AllowEdit = false;
            this.gridColumn현재가.Visible = true;
            this.gridColumn현재가.VisibleIndex = 4;
            this.gridColumn현재가.Name = "gridColumn현재가";
            // 
            // gridColumn대비율
            // 
            this.gridColumn대비율.Caption = "대비율";
            this.gridColumn대비율.FieldName = "diffrate";
            this.gridColumn대비율.DisplayFormat.FormatString = "0.00\"%\"";
            this.gridColumn대비율.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn대비율.OptionsColumn.AllowEdit = false;
            this.gridColumn대비율.Visible = true;
            this.gridColumn대비율.VisibleIndex = 5;
            this.gridColumn대비율.Name = "gridColumn대비율";
            // 
            // gridColumn도달
            // 
            this.gridColumn도달.Caption = "도달";
            this.gridColumn도달.FieldName = "bReach";
            this.gridColumn도달.ColumnEdit = this.repositoryItemCheckEdit1;
            this.gridColumn도달.OptionsColumn.AllowEdit = false;
            this.gridColumn도달.Visible = true;
            this.gridColumn도달.VisibleIndex = 6;
            this.gridColumn도달.Name = "gridColumn도달";
            // 
            // gridColumn등록일시
            // 
            this.gridColumn등록일시.Caption = "등록일시";
            this.gridColumn등록일시.FieldName = "registTime";
            this.gridColumn등록일시.DisplayFormat.FormatString = "yyyy-MM-dd HH:mm:ss";
            this.gridColumn등록일시.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.gridColumn등록일시.OptionsColumn.AllowEdit = false;
            this.gridColumn등록일시.Visible = true;
            this.gridColumn등록일시.VisibleIndex = 7;
            this.gridColumn등록일시.Name = "gridColumn등록일시";
            // 
            // gridColumn도달일시
            // 
            this.gridColumn도달일시.Caption = "도달일시";
            this.gridColumn도달일시.FieldName = "reachTime";
            this.gridColumn도달일시.DisplayFormat.FormatString = "yyyy-MM-dd HH:mm:ss";
            this.gridColumn도달일시.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.gridColumn도달일시.OptionsColumn.AllowEdit = false;
            this.gridColumn도달일시.Visible = true;
            this.gridColumn도달일시.VisibleIndex = 8;
            this.gridColumn도달일시.Name = "gridColumn도달일시";
            // 
            // gridColumn숨김
            // 
            this.gridColumn숨김.Caption = "숨김";
            this.gridColumn숨김.FieldName = "isHide";
            this.gridColumn숨김.ColumnEdit = this.repositoryItemCheckEdit2;
            this.gridColumn숨김.OptionsColumn.AllowEdit = false;
            this.gridColumn숨김.Visible = false;
            this.gridColumn숨김.Name = "gridColumn숨김";
            // 
            // gridColumn13
            // 
            this.gridColumn13.Caption = "사용";
            this.gridColumn13.FieldName = "bUse";
            this.gridColumn13.OptionsColumn.AllowEdit = false;
            this.gridColumn13.Visible = false;
            this.gridColumn13.Name = "gridColumn13";
            // 
            // gridColumn삭제
            // 
            this.gridColumn삭제.Caption = "삭제";
            this.gridColumn삭제.ColumnEdit = this.repositoryItemButtonEdit1;
            this.gridColumn삭제.Visible = true;
            this.gridColumn삭제.VisibleIndex = 9;
            this.gridColumn삭제.Name = "gridColumn삭제";
            // 
            // repositoryItemCheckEdit1
            // 
            this.repositoryItemCheckEdit1.Name = "repositoryItemCheckEdit1";
            // 
            // repositoryItemCheckEdit2
            // 
            this.repositoryItemCheckEdit2.Name = "repositoryItemCheckEdit2";
            // 
            // repositoryItemButtonEdit1
            // 
            this.repositoryItemButtonEdit1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.repositoryItemButtonEdit1.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.repositoryItemButtonEdit1.Name = "repositoryItemButtonEdit1";
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.xtraTabControl분할가탭);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel3.Margin = new System.Windows.Forms.Padding(0);
            this.panel3.Name = "panel3";
            // 
            // xtraTabControl분할가탭
            // 
            this.xtraTabControl분할가탭.Dock = System.Windows.Forms.DockStyle.Fill;
            this.xtraTabControl분할가탭.SelectedTabPage = this.xtraTabPage기본;
            this.xtraTabControl분할가탭.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.xtraTabPage기본,
            this.xtraTabPage추가});
            this.xtraTabControl분할가탭.Name = "xtraTabControl분할가탭";
            // 
            // xtraTabPage기본
            // 
            this.xtraTabPage기본.Controls.Add(this.tableLayoutPanel4);
            this.xtraTabPage기본.Text = "기본 분할가";
            this.xtraTabPage기본.Name = "xtraTabPage기본";
            // 
            // tableLayoutPanel4
            // 
            this.tableLayoutPanel4.Controls.Add(this.panel4, 0, 0);
            this.tableLayoutPanel4.Controls.Add(this.tableLayoutPanel1, 0, 1);
            this.tableLayoutPanel4.ColumnCount = 1;
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel4.RowCount = 2;
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 56F));
            this.tableLayoutPanel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel4.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel4.Name = "tableLayoutPanel4";
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.gridControl개별분할가기본);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel4.Margin = new System.Windows.Forms.Padding(0);
            this.panel4.Name = "panel4";
            // 
            // gridControl개별분할가기본
            // 
            this.gridControl개별분할가기본.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControl개별분할가기본.MainView = this.gridView개별분할가기본;
            this.gridControl개별분할가기본.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView개별분할가기본});
            this.gridControl개별분할가기본.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemCheckEdit3});
            this.gridControl개별분할가기본.Name = "gridControl개별분할가기본";
            // 
            // gridView개별분할가기본
            // 
            this.gridView개별분할가기본.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn7,
            this.gridColumn8,
            this.gridColumn9,
            this.gridColumn10,
            this.gridColumn11,
            this.gridColumn12});
            this.gridView개별분할가기본.GridControl = this.gridControl개별분할가기본;
            this.gridView개별분할가기본.OptionsView.ShowGroupPanel = false;
            this.gridView개별분할가기본.OptionsView.ShowIndicator = false;
            this.gridView개별분할가기본.Name = "gridView개별분할가기본";
            this.gridView개별분할가기본.GroupRowCollapsed += new DevExpress.XtraGrid.Views.Base.RowEventHandler(this.gridView개별분할가기본_GroupRowCollapsed);
            this.gridView개별분할가기본.GroupRowExpanded += new DevExpress.XtraGrid.Views.Base.RowEventHandler(this.gridView개별분할가기본_GroupRowExpanded);
            this.gridView개별분할가기본.DoubleClick += new System.EventHandler(this.gridView개별분할가기본_DoubleClick);
            // 
            // gridColumn7
            // 
            this.gridColumn7.Caption = "종목코드";
            this.gridColumn7.FieldName = "code";
            this.gridColumn7.OptionsColumn.AllowEdit = false;
            this.gridColumn7.Visible = false;
            this.gridColumn7.Name = "gridColumn7";
            // 
            // gridColumn8
            // 
            this.gridColumn8.Caption = "종목명";
            this.gridColumn8.FieldName = "codename";
            this.gridColumn8.OptionsColumn.AllowEdit = false;
            this.gridColumn8.Visible = true;
            this.gridColumn8.VisibleIndex = 0;
            this.gridColumn8.Name = "gridColumn8";
            // 
            // gridColumn9
            // 
            this.gridColumn9.Caption = "분할";
            this.gridColumn9.FieldName = "order";
            this.gridColumn9.OptionsColumn.AllowEdit = false;
            this.gridColumn9.Visible = true;
            this.gridColumn9.VisibleIndex = 1;
            this.gridColumn9.Name = "gridColumn9";
            // 
            // gridColumn10
            // 
            this.gridColumn10.Caption = "감시가";
            this.gridColumn10.FieldName = "watchPrice";
            this.gridColumn10.DisplayFormat.FormatString = "N0";
            this.gridColumn10.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn10.Visible = true;
            this.gridColumn10.VisibleIndex = 2;
            this.gridColumn10.Name = "gridColumn10";
            // 
            // gridColumn11
            // 
            this.gridColumn11.Caption = "대비율";
            this.gridColumn11.FieldName = "diffrate";
            this.gridColumn11.DisplayFormat.FormatString = "0.00\"%\"";
            this.gridColumn11.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn11.OptionsColumn.AllowEdit = false;
            this.gridColumn11.Visible = true;
            this.gridColumn11.VisibleIndex = 3;
            this.gridColumn11.Name = "gridColumn11";
            // 
            // gridColumn12
            // 
            this.gridColumn12.Caption = "사용";
            this.gridColumn12.FieldName = "bUse";
            this.gridColumn12.ColumnEdit = this.repositoryItemCheckEdit3;
            this.gridColumn12.Visible = true;
            this.gridColumn12.VisibleIndex = 4;
            this.gridColumn12.Name = "gridColumn12";
            // 
            // repositoryItemCheckEdit3
            // 
            this.repositoryItemCheckEdit3.Name = "repositoryItemCheckEdit3";
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel9, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.simpleButton저장하기, 1, 0);
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // tableLayoutPanel9
            // 
            this.tableLayoutPanel9.Controls.Add(this.panel6, 0, 0);
            this.tableLayoutPanel9.ColumnCount = 1;
            this.tableLayoutPanel9.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel9.RowCount = 1;
            this.tableLayoutPanel9.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel9.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel9.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel9.Name = "tableLayoutPanel9";
            // 
            // panel6
            // 
            this.panel6.Controls.Add(this.checkEdit기본없을떄경고);
            this.panel6.Controls.Add(this.checkEdit3);
            this.panel6.Controls.Add(this.checkEdit4);
            this.panel6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel6.Name = "panel6";
            // 
            // checkEdit기본없을떄경고
            // 
            this.checkEdit기본없을떄경고.Location = new System.Drawing.Point(3, 3);
            this.checkEdit기본없을떄경고.Properties.Caption = "기본 감시가를 먼저 설정 후 저장해주세요.";
            this.checkEdit기본없을떄경고.Properties.ReadOnly = true;
            this.checkEdit기본없을떄경고.Size = new System.Drawing.Size(300, 20);
            this.checkEdit기본없을떄경고.Visible = false;
            this.checkEdit기본없을떄경고.Name = "checkEdit기본없을떄경고";
            // 
            // checkEdit3
            // 
            this.checkEdit3.Location = new System.Drawing.Point(3, 26);
            this.checkEdit3.Properties.Caption = "checkEdit3";
            this.checkEdit3.Size = new System.Drawing.Size(75, 20);
            this.checkEdit3.Visible = false;
            this.checkEdit3.Name = "checkEdit3";
            // 
            // checkEdit4
            // 
            this.checkEdit4.Location = new System.Drawing.Point(83, 26);
            this.checkEdit4.Properties.Caption = "checkEdit4";
            this.checkEdit4.Size = new System.Drawing.Size(75, 20);
            this.checkEdit4.Visible = false;
            this.checkEdit4.Name = "checkEdit4";
            // 
            // simpleButton저장하기
            // 
            this.simpleButton저장하기.Dock = System.Windows.Forms.DockStyle.Fill;
            this.simpleButton저장하기.Text = "저장하기";
            this.simpleButton저장하기.Name = "simpleButton저장하기";
            // 
            // xtraTabPage추가
            // 
            this.xtraTabPage추가.Controls.Add(this.tableLayoutPanel2);
            this.xtraTabPage추가.Text = "추가 분할가";
            this.xtraTabPage추가.Name = "xtraTabPage추가";
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.Controls.Add(this.panel5, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.tableLayoutPanel7, 0, 1);
            this.tableLayoutPanel2.ColumnCount = 1;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.RowCount = 2;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 56F));
            this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel2.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            // 
            // panel5
            // 
            this.panel5.Controls.Add(this.gridControl개별분할가추가);
            this.panel5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel5.Margin = new System.Windows.Forms.Padding(0);
            this.panel5.Name = "panel5";
            // 
            // gridControl개별분할가추가
            // 
            this.gridControl개별분할가추가.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControl개별분할가추가.MainView = this.gridView개별분할가추가;
            this.gridControl개별분할가추가.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView개별분할가추가});
            this.gridControl개별분할가추가.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.CHECK,
            this.repositoryItemButtonEdit2});
            this.gridControl개별분할가추가.Name = "gridControl개별분할가추가";
            // 
            // gridView개별분할가추가
            // 
            this.gridView개별분할가추가.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn1,
            this.gridColumn2,
            this.gridColumn3,
            this.gridColumn4,
            this.gridColumn5,
            this.gridColumn6,
            this.gridColumn추가});
            this.gridView개별분할가추가.GridControl = this.gridControl개별분할가추가;
            this.gridView개별분할가추가.OptionsView.ShowGroupPanel = false;
            this.gridView개별분할가추가.OptionsView.ShowIndicator = false;
            this.gridView개별분할가추가.Name = "gridView개별분할가추가";
            this.gridView개별분할가추가.GroupRowCollapsed += new DevExpress.XtraGrid.Views.Base.RowEventHandler(this.gridView개별분할가추가_GroupRowCollapsed);
            this.gridView개별분할가추가.GroupRowExpanded += new DevExpress.XtraGrid.Views.Base.RowEventHandler(this.gridView개별분할가추가_GroupRowExpanded);
            this.gridView개별분할가추가.DoubleClick += new System.EventHandler(this.gridView개별분할가추가_DoubleClick);
            // 
            // gridColumn1
            // 
            this.gridColumn1.Caption = "종목코드";
            this.gridColumn1.FieldName = "code";
            this.gridColumn1.OptionsColumn.AllowEdit = false;
            this.gridColumn1.Visible = false;
            this.gridColumn1.Name = "gridColumn1";
            // 
            // gridColumn2
            // 
            this.gridColumn2.Caption = "종목명";
            this.gridColumn2.FieldName = "codename";
            this.gridColumn2.OptionsColumn.AllowEdit = false;
            this.gridColumn2.Visible = true;
            this.gridColumn2.VisibleIndex = 0;
            this.gridColumn2.Name = "gridColumn2";
            // 
            // gridColumn3
            // 
            this.gridColumn3.Caption = "분할";
            this.gridColumn3.FieldName = "order";
            this.gridColumn3.OptionsColumn.AllowEdit = false;
            this.gridColumn3.Visible = true;
            this.gridColumn3.VisibleIndex = 1;
            this.gridColumn3.Name = "gridColumn3";
            // 
            // gridColumn4
            // 
            this.gridColumn4.Caption = "감시가";
            this.gridColumn4.FieldName = "watchPrice";
            this.gridColumn4.DisplayFormat.FormatString = "N0";
            this.gridColumn4.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn4.Visible = true;
            this.gridColumn4.VisibleIndex = 2;
            this.gridColumn4.Name = "gridColumn4";
            // 
            // gridColumn5
            // 
            this.gridColumn5.Caption = "대비율";
            this.gridColumn5.FieldName = "diffrate";
            this.gridColumn5.DisplayFormat.FormatString = "0.00\"%\"";
            this.gridColumn5.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn5.OptionsColumn.AllowEdit = false;
            this.gridColumn5.Visible = true;
            this.gridColumn5.VisibleIndex = 3;
            this.gridColumn5.Name = "gridColumn5";
            // 
            // gridColumn6
            // 
            this.gridColumn6.Caption = "사용";
            this.gridColumn6.FieldName = "bUse";
            this.gridColumn6.ColumnEdit = this.CHECK;
            this.gridColumn6.Visible = true;
            this.gridColumn6.VisibleIndex = 4;
            this.gridColumn6.Name = "gridColumn6";
            // 
            // gridColumn추가
            // 
            this.gridColumn추가.Caption = "추가";
            this.gridColumn추가.ColumnEdit = this.repositoryItemButtonEdit2;
            this.gridColumn추가.Visible = true;
            this.gridColumn추가.VisibleIndex = 5;
            this.gridColumn추가.Name = "gridColumn추가";
            // 
            // CHECK
            // 
            this.CHECK.Name = "CHECK";
            // 
            // repositoryItemButtonEdit2
            // 
            this.repositoryItemButtonEdit2.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.repositoryItemButtonEdit2.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.repositoryItemButtonEdit2.Name = "repositoryItemButtonEdit2";
            // 
            // tableLayoutPanel7
            // 
            this.tableLayoutPanel7.Controls.Add(this.tableLayoutPanel8, 0, 0);
            this.tableLayoutPanel7.Controls.Add(this.simpleButton추가하기, 1, 0);
            this.tableLayoutPanel7.ColumnCount = 2;
            this.tableLayoutPanel7.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel7.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.tableLayoutPanel7.RowCount = 1;
            this.tableLayoutPanel7.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel7.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel7.Name = "tableLayoutPanel7";
            // 
            // tableLayoutPanel8
            // 
            this.tableLayoutPanel8.Controls.Add(this.panel7, 0, 0);
            this.tableLayoutPanel8.ColumnCount = 1;
            this.tableLayoutPanel8.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel8.RowCount = 1;
            this.tableLayoutPanel8.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel8.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel8.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel8.Name = "tableLayoutPanel8";
            // 
            // panel7
            // 
            this.panel7.Controls.Add(this.checkEdit감시중가격경고1);
            this.panel7.Controls.Add(this.checkEdit감시중가격경고2);
            this.panel7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel7.Name = "panel7";
            // 
            // checkEdit감시중가격경고1
            // 
            this.checkEdit감시중가격경고1.Location = new System.Drawing.Point(3, 3);
            this.checkEdit감시중가격경고1.Properties.Caption = "이미 감시중인 가격은 추가할 수 없습니다.";
            this.checkEdit감시중가격경고1.Properties.ReadOnly = true;
            this.checkEdit감시중가격경고1.Size = new System.Drawing.Size(300, 20);
            this.checkEdit감시중가격경고1.Visible = false;
            this.checkEdit감시중가격경고1.Name = "checkEdit감시중가격경고1";
            // 
            // checkEdit감시중가격경고2
            // 
            this.checkEdit감시중가격경고2.Location = new System.Drawing.Point(3, 26);
            this.checkEdit감시중가격경고2.Properties.Caption = "분할매수 진행중인 종목은 추가할 수 없습니다.";
            this.checkEdit감시중가격경고2.Properties.ReadOnly = true;
            this.checkEdit감시중가격경고2.Size = new System.Drawing.Size(300, 20);
            this.checkEdit감시중가격경고2.Visible = false;
            this.checkEdit감시중가격경고2.Name = "checkEdit감시중가격경고2";
            // 
            // simpleButton추가하기
            // 
            this.simpleButton추가하기.Dock = System.Windows.Forms.DockStyle.Fill;
            this.simpleButton추가하기.Text = "추가하기";
            this.simpleButton추가하기.Name = "simpleButton추가하기";
            // 
            // alertControl1
            // 
            this.alertControl1.AlertClick += new DevExpress.XtraBars.Alerter.AlertClickEventHandler(this.alertControl1_AlertClick);
            this.alertControl1.BeforeFormShow += new DevExpress.XtraBars.Alerter.AlertFormEventHandler(this.alertControl1_BeforeFormShow);
            // 
            // gridView1
            // 
            this.gridView1.Name = "gridView1";
            // 
            // Page_Content_Noti
            // 
            this.Controls.Add(this.tableLayoutPanel3);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Name = "Page_Content_Noti";
            this.Size = new System.Drawing.Size(1200, 600);
            this.Load += new System.EventHandler(this.Page3_GetStock_RFold_Noti_Load);
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit감시중가격경고2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit감시중가격경고1.Properties)).EndInit();
            this.panel7.ResumeLayout(false);
            this.tableLayoutPanel8.ResumeLayout(false);
            this.tableLayoutPanel7.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridView개별분할가추가)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl개별분할가추가)).EndInit();
            this.panel5.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            this.xtraTabPage추가.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit4.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit3.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit기본없을떄경고.Properties)).EndInit();
            this.panel6.ResumeLayout(false);
            this.tableLayoutPanel9.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridView개별분할가기본)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl개별분할가기본)).EndInit();
            this.panel4.ResumeLayout(false);
            this.tableLayoutPanel4.ResumeLayout(false);
            this.xtraTabPage기본.ResumeLayout(false);
            this.xtraTabControl분할가탭.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl분할가탭)).EndInit();
            this.panel3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridView전체분할가)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl전체분할가)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit1.Properties)).EndInit();
            this.panel1.ResumeLayout(false);
            this.tableLayoutPanel5.ResumeLayout(false);
            this.tableLayoutPanel3.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
