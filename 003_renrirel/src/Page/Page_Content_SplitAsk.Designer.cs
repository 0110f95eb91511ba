namespace renrirel.Page
{
    partial class Page_Content_SplitAsk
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
            this.panel설정 = new System.Windows.Forms.Panel();
            this.labelControl종목 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl매수금액 = new DevExpress.XtraEditors.LabelControl();
            this.spinEdit매수금액 = new DevExpress.XtraEditors.SpinEdit();
            this.simpleButton저장 = new DevExpress.XtraEditors.SimpleButton();
            this.gridControl분할가 = new DevExpress.XtraGrid.GridControl();
            this.gridView분할가 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gc분할가_splitOrder = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gc분할가_splitPrice = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gc분할가_splitStocks = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gc분할가_splitMoney = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gc분할가_bReach_Price = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gc분할가_bReach_Che = new DevExpress.XtraGrid.Columns.GridColumn();
            this.labelControl메시지 = new DevExpress.XtraEditors.LabelControl();
            this.panel총계 = new System.Windows.Forms.Panel();
            this.labelControl총계 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl매수가능금액 = new DevExpress.XtraEditors.LabelControl();
            this.simpleButton해제 = new DevExpress.XtraEditors.SimpleButton();
            this.gridControl대기분할 = new DevExpress.XtraGrid.GridControl();
            this.gridView대기분할 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gc대기분할_codename = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gc대기분할_code = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gc대기분할_totalSplitCount = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gc대기분할_completeCount = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gc대기분할_trackingCount = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gc대기분할_futureMoney = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gc대기분할_haveMoney = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gc대기분할_waitMoney = new DevExpress.XtraGrid.Columns.GridColumn();
            this.panel설정.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.spinEdit매수금액.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl분할가)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView분할가)).BeginInit();
            this.panel총계.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl대기분할)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView대기분할)).BeginInit();
            this.SuspendLayout();
            // 
            // panel설정
            // 
            this.panel설정.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel설정.Size = new System.Drawing.Size(520, 62);
            this.panel설정.Name = "panel설정";
            // 
            // labelControl종목
            // 
            this.labelControl종목.Text = "분할매수할 종목을 차트에서 선택하세요.";
            this.labelControl종목.Appearance.Font = new System.Drawing.Font("맑은 고딕", 9F, System.Drawing.FontStyle.Bold);
            this.labelControl종목.Appearance.Options.UseFont = true;
            this.labelControl종목.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControl종목.Dock = System.Windows.Forms.DockStyle.Top;
            this.labelControl종목.Padding = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.labelControl종목.Size = new System.Drawing.Size(520, 24);
            this.labelControl종목.Name = "labelControl종목";
            this.panel설정.Controls.Add(this.labelControl종목);
            // 
            // labelControl매수금액
            // 
            this.labelControl매수금액.Text = "한 종목 매수금액";
            this.labelControl매수금액.Location = new System.Drawing.Point(8, 34);
            this.labelControl매수금액.Name = "labelControl매수금액";
            this.panel설정.Controls.Add(this.labelControl매수금액);
            // 
            // spinEdit매수금액
            // 
            this.spinEdit매수금액.EditValue = new decimal(new int[] { 10000000, 0, 0, 0 });
            this.spinEdit매수금액.Location = new System.Drawing.Point(110, 31);
            this.spinEdit매수금액.Properties.MaxValue = new decimal(new int[] { 1000000000, 0, 0, 0 });
            this.spinEdit매수금액.Properties.MaskSettings.Set("mask", "N0");
            this.spinEdit매수금액.Properties.UseMaskAsDisplayFormat = true;
            this.spinEdit매수금액.Size = new System.Drawing.Size(140, 22);
            this.spinEdit매수금액.Name = "spinEdit매수금액";
            this.panel설정.Controls.Add(this.spinEdit매수금액);
            // 
            // simpleButton저장
            // 
            this.simpleButton저장.Text = "분할매수 저장";
            this.simpleButton저장.Location = new System.Drawing.Point(262, 30);
            this.simpleButton저장.Size = new System.Drawing.Size(110, 24);
            this.simpleButton저장.Name = "simpleButton저장";
            this.panel설정.Controls.Add(this.simpleButton저장);
            // 
            // gridControl분할가
            // 
            this.gridControl분할가.Dock = System.Windows.Forms.DockStyle.Top;
            this.gridControl분할가.MainView = this.gridView분할가;
            this.gridControl분할가.Name = "gridControl분할가";
            this.gridControl분할가.Size = new System.Drawing.Size(520, 170);
            this.gridControl분할가.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView분할가});
            // 
            // gridView분할가
            // 
            this.gridView분할가.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gc분할가_splitOrder,
            this.gc분할가_splitPrice,
            this.gc분할가_splitStocks,
            this.gc분할가_splitMoney,
            this.gc분할가_bReach_Price,
            this.gc분할가_bReach_Che});
            this.gridView분할가.GridControl = this.gridControl분할가;
            this.gridView분할가.Name = "gridView분할가";
            this.gridView분할가.OptionsBehavior.Editable = false;
            this.gridView분할가.OptionsView.ShowGroupPanel = false;
            this.gridView분할가.OptionsView.ShowIndicator = false;
            // 
            // gc분할가_splitOrder
            // 
            this.gc분할가_splitOrder.Caption = "순서";
            this.gc분할가_splitOrder.FieldName = "splitOrder";
            this.gc분할가_splitOrder.Name = "gc분할가_splitOrder";
            this.gc분할가_splitOrder.Visible = true;
            this.gc분할가_splitOrder.VisibleIndex = 0;
            this.gc분할가_splitOrder.Width = 50;
            // 
            // gc분할가_splitPrice
            // 
            this.gc분할가_splitPrice.Caption = "분할가";
            this.gc분할가_splitPrice.DisplayFormat.FormatString = "N0";
            this.gc분할가_splitPrice.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gc분할가_splitPrice.FieldName = "splitPrice";
            this.gc분할가_splitPrice.Name = "gc분할가_splitPrice";
            this.gc분할가_splitPrice.Visible = true;
            this.gc분할가_splitPrice.VisibleIndex = 1;
            this.gc분할가_splitPrice.Width = 90;
            // 
            // gc분할가_splitStocks
            // 
            this.gc분할가_splitStocks.Caption = "수량";
            this.gc분할가_splitStocks.DisplayFormat.FormatString = "N0";
            this.gc분할가_splitStocks.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gc분할가_splitStocks.FieldName = "splitStocks";
            this.gc분할가_splitStocks.Name = "gc분할가_splitStocks";
            this.gc분할가_splitStocks.Visible = true;
            this.gc분할가_splitStocks.VisibleIndex = 2;
            this.gc분할가_splitStocks.Width = 70;
            // 
            // gc분할가_splitMoney
            // 
            this.gc분할가_splitMoney.Caption = "금액";
            this.gc분할가_splitMoney.DisplayFormat.FormatString = "N0";
            this.gc분할가_splitMoney.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gc분할가_splitMoney.FieldName = "splitMoney";
            this.gc분할가_splitMoney.Name = "gc분할가_splitMoney";
            this.gc분할가_splitMoney.Visible = true;
            this.gc분할가_splitMoney.VisibleIndex = 3;
            this.gc분할가_splitMoney.Width = 100;
            // 
            // gc분할가_bReach_Price
            // 
            this.gc분할가_bReach_Price.Caption = "도달";
            this.gc분할가_bReach_Price.FieldName = "bReach_Price";
            this.gc분할가_bReach_Price.Name = "gc분할가_bReach_Price";
            this.gc분할가_bReach_Price.Visible = true;
            this.gc분할가_bReach_Price.VisibleIndex = 4;
            this.gc분할가_bReach_Price.Width = 50;
            // 
            // gc분할가_bReach_Che
            // 
            this.gc분할가_bReach_Che.Caption = "체결";
            this.gc분할가_bReach_Che.FieldName = "bReach_Che";
            this.gc분할가_bReach_Che.Name = "gc분할가_bReach_Che";
            this.gc분할가_bReach_Che.Visible = true;
            this.gc분할가_bReach_Che.VisibleIndex = 5;
            this.gc분할가_bReach_Che.Width = 50;
            // 
            // labelControl메시지
            // 
            this.labelControl메시지.Text = "";
            this.labelControl메시지.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControl메시지.Dock = System.Windows.Forms.DockStyle.Top;
            this.labelControl메시지.Padding = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.labelControl메시지.Size = new System.Drawing.Size(520, 22);
            this.labelControl메시지.Name = "labelControl메시지";
            // 
            // panel총계
            // 
            this.panel총계.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel총계.Size = new System.Drawing.Size(520, 52);
            this.panel총계.Name = "panel총계";
            // 
            // labelControl총계
            // 
            this.labelControl총계.Text = "";
            this.labelControl총계.Location = new System.Drawing.Point(8, 6);
            this.labelControl총계.Name = "labelControl총계";
            this.panel총계.Controls.Add(this.labelControl총계);
            // 
            // labelControl매수가능금액
            // 
            this.labelControl매수가능금액.Text = "";
            this.labelControl매수가능금액.Location = new System.Drawing.Point(8, 28);
            this.labelControl매수가능금액.Name = "labelControl매수가능금액";
            this.panel총계.Controls.Add(this.labelControl매수가능금액);
            // 
            // simpleButton해제
            // 
            this.simpleButton해제.Text = "분할매수 해제";
            this.simpleButton해제.Location = new System.Drawing.Point(400, 12);
            this.simpleButton해제.Size = new System.Drawing.Size(110, 26);
            this.simpleButton해제.Name = "simpleButton해제";
            this.panel총계.Controls.Add(this.simpleButton해제);
            // 
            // gridControl대기분할
            // 
            this.gridControl대기분할.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControl대기분할.MainView = this.gridView대기분할;
            this.gridControl대기분할.Name = "gridControl대기분할";
            this.gridControl대기분할.Size = new System.Drawing.Size(520, 200);
            this.gridControl대기분할.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView대기분할});
            // 
            // gridView대기분할
            // 
            this.gridView대기분할.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gc대기분할_codename,
            this.gc대기분할_code,
            this.gc대기분할_totalSplitCount,
            this.gc대기분할_completeCount,
            this.gc대기분할_trackingCount,
            this.gc대기분할_futureMoney,
            this.gc대기분할_haveMoney,
            this.gc대기분할_waitMoney});
            this.gridView대기분할.GridControl = this.gridControl대기분할;
            this.gridView대기분할.Name = "gridView대기분할";
            this.gridView대기분할.OptionsBehavior.Editable = false;
            this.gridView대기분할.OptionsView.ShowGroupPanel = false;
            this.gridView대기분할.OptionsView.ShowIndicator = false;
            // 
            // gc대기분할_codename
            // 
            this.gc대기분할_codename.Caption = "종목명";
            this.gc대기분할_codename.FieldName = "codename";
            this.gc대기분할_codename.Name = "gc대기분할_codename";
            this.gc대기분할_codename.Visible = true;
            this.gc대기분할_codename.VisibleIndex = 0;
            this.gc대기분할_codename.Width = 90;
            // 
            // gc대기분할_code
            // 
            this.gc대기분할_code.Caption = "코드";
            this.gc대기분할_code.FieldName = "code";
            this.gc대기분할_code.Name = "gc대기분할_code";
            this.gc대기분할_code.Visible = true;
            this.gc대기분할_code.VisibleIndex = 1;
            this.gc대기분할_code.Width = 60;
            // 
            // gc대기분할_totalSplitCount
            // 
            this.gc대기분할_totalSplitCount.Caption = "분할";
            this.gc대기분할_totalSplitCount.FieldName = "totalSplitCount";
            this.gc대기분할_totalSplitCount.Name = "gc대기분할_totalSplitCount";
            this.gc대기분할_totalSplitCount.Visible = true;
            this.gc대기분할_totalSplitCount.VisibleIndex = 2;
            this.gc대기분할_totalSplitCount.Width = 45;
            // 
            // gc대기분할_completeCount
            // 
            this.gc대기분할_completeCount.Caption = "완료";
            this.gc대기분할_completeCount.FieldName = "completeCount";
            this.gc대기분할_completeCount.Name = "gc대기분할_completeCount";
            this.gc대기분할_completeCount.Visible = true;
            this.gc대기분할_completeCount.VisibleIndex = 3;
            this.gc대기분할_completeCount.Width = 45;
            // 
            // gc대기분할_trackingCount
            // 
            this.gc대기분할_trackingCount.Caption = "추적";
            this.gc대기분할_trackingCount.FieldName = "trackingCount";
            this.gc대기분할_trackingCount.Name = "gc대기분할_trackingCount";
            this.gc대기분할_trackingCount.Visible = true;
            this.gc대기분할_trackingCount.VisibleIndex = 4;
            this.gc대기분할_trackingCount.Width = 45;
            // 
            // gc대기분할_futureMoney
            // 
            this.gc대기분할_futureMoney.Caption = "총금액";
            this.gc대기분할_futureMoney.DisplayFormat.FormatString = "N0";
            this.gc대기분할_futureMoney.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gc대기분할_futureMoney.FieldName = "futureMoney";
            this.gc대기분할_futureMoney.Name = "gc대기분할_futureMoney";
            this.gc대기분할_futureMoney.Visible = true;
            this.gc대기분할_futureMoney.VisibleIndex = 5;
            this.gc대기분할_futureMoney.Width = 90;
            // 
            // gc대기분할_haveMoney
            // 
            this.gc대기분할_haveMoney.Caption = "보유";
            this.gc대기분할_haveMoney.DisplayFormat.FormatString = "N0";
            this.gc대기분할_haveMoney.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gc대기분할_haveMoney.FieldName = "haveMoney";
            this.gc대기분할_haveMoney.Name = "gc대기분할_haveMoney";
            this.gc대기분할_haveMoney.Visible = true;
            this.gc대기분할_haveMoney.VisibleIndex = 6;
            this.gc대기분할_haveMoney.Width = 80;
            // 
            // gc대기분할_waitMoney
            // 
            this.gc대기분할_waitMoney.Caption = "대기";
            this.gc대기분할_waitMoney.DisplayFormat.FormatString = "N0";
            this.gc대기분할_waitMoney.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gc대기분할_waitMoney.FieldName = "waitMoney";
            this.gc대기분할_waitMoney.Name = "gc대기분할_waitMoney";
            this.gc대기분할_waitMoney.Visible = true;
            this.gc대기분할_waitMoney.VisibleIndex = 7;
            this.gc대기분할_waitMoney.Width = 80;
            // 
            // Page_Content_SplitAsk
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.gridControl대기분할);
            this.Controls.Add(this.panel총계);
            this.Controls.Add(this.labelControl메시지);
            this.Controls.Add(this.gridControl분할가);
            this.Controls.Add(this.panel설정);
            this.Name = "Page_Content_SplitAsk";
            this.Size = new System.Drawing.Size(520, 480);
            this.panel설정.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.spinEdit매수금액.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl분할가)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView분할가)).EndInit();
            this.panel총계.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridControl대기분할)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView대기분할)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panel설정;
        private DevExpress.XtraEditors.LabelControl labelControl종목;
        private DevExpress.XtraEditors.LabelControl labelControl매수금액;
        private DevExpress.XtraEditors.SpinEdit spinEdit매수금액;
        private DevExpress.XtraEditors.SimpleButton simpleButton저장;
        private DevExpress.XtraGrid.GridControl gridControl분할가;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView분할가;
        private DevExpress.XtraGrid.Columns.GridColumn gc분할가_splitOrder;
        private DevExpress.XtraGrid.Columns.GridColumn gc분할가_splitPrice;
        private DevExpress.XtraGrid.Columns.GridColumn gc분할가_splitStocks;
        private DevExpress.XtraGrid.Columns.GridColumn gc분할가_splitMoney;
        private DevExpress.XtraGrid.Columns.GridColumn gc분할가_bReach_Price;
        private DevExpress.XtraGrid.Columns.GridColumn gc분할가_bReach_Che;
        private DevExpress.XtraEditors.LabelControl labelControl메시지;
        private System.Windows.Forms.Panel panel총계;
        private DevExpress.XtraEditors.LabelControl labelControl총계;
        private DevExpress.XtraEditors.LabelControl labelControl매수가능금액;
        private DevExpress.XtraEditors.SimpleButton simpleButton해제;
        private DevExpress.XtraGrid.GridControl gridControl대기분할;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView대기분할;
        private DevExpress.XtraGrid.Columns.GridColumn gc대기분할_codename;
        private DevExpress.XtraGrid.Columns.GridColumn gc대기분할_code;
        private DevExpress.XtraGrid.Columns.GridColumn gc대기분할_totalSplitCount;
        private DevExpress.XtraGrid.Columns.GridColumn gc대기분할_completeCount;
        private DevExpress.XtraGrid.Columns.GridColumn gc대기분할_trackingCount;
        private DevExpress.XtraGrid.Columns.GridColumn gc대기분할_futureMoney;
        private DevExpress.XtraGrid.Columns.GridColumn gc대기분할_haveMoney;
        private DevExpress.XtraGrid.Columns.GridColumn gc대기분할_waitMoney;
    }
}
