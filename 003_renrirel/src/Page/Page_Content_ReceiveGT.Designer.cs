namespace renrirel.Page
{
    partial class Page_Content_ReceiveGT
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
            this.comboBox주간 = new System.Windows.Forms.ComboBox();
            this.simpleButton새로고침 = new DevExpress.XtraEditors.SimpleButton();
            this.gridControlGT = new DevExpress.XtraGrid.GridControl();
            this.gridViewGT = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gcGT_condition = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcGT_codename = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcGT_code = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcGT_close = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcGT_rate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcGT_recommendtime = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcGT_recommendPrice = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcGT_recommendProfit = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcGT_recommendProfitMax = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcGT_picked = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcGT_pickedMsg = new DevExpress.XtraGrid.Columns.GridColumn();
            this.panel상단.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControlGT)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewGT)).BeginInit();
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
            // comboBox주간
            // 
            this.comboBox주간.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox주간.Location = new System.Drawing.Point(150, 5);
            this.comboBox주간.Size = new System.Drawing.Size(280, 23);
            this.comboBox주간.Name = "comboBox주간";
            this.panel상단.Controls.Add(this.comboBox주간);
            // 
            // simpleButton새로고침
            // 
            this.simpleButton새로고침.Text = "새로고침";
            this.simpleButton새로고침.Location = new System.Drawing.Point(440, 4);
            this.simpleButton새로고침.Size = new System.Drawing.Size(90, 24);
            this.simpleButton새로고침.Name = "simpleButton새로고침";
            this.panel상단.Controls.Add(this.simpleButton새로고침);
            // 
            // gridControlGT
            // 
            this.gridControlGT.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControlGT.MainView = this.gridViewGT;
            this.gridControlGT.Name = "gridControlGT";
            this.gridControlGT.Size = new System.Drawing.Size(540, 200);
            this.gridControlGT.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridViewGT});
            // 
            // gridViewGT
            // 
            this.gridViewGT.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gcGT_condition,
            this.gcGT_codename,
            this.gcGT_code,
            this.gcGT_close,
            this.gcGT_rate,
            this.gcGT_recommendtime,
            this.gcGT_recommendPrice,
            this.gcGT_recommendProfit,
            this.gcGT_recommendProfitMax,
            this.gcGT_picked,
            this.gcGT_pickedMsg});
            this.gridViewGT.GridControl = this.gridControlGT;
            this.gridViewGT.Name = "gridViewGT";
            this.gridViewGT.OptionsBehavior.Editable = false;
            this.gridViewGT.OptionsView.ShowGroupPanel = false;
            this.gridViewGT.OptionsView.ShowIndicator = false;
            // 
            // gcGT_condition
            // 
            this.gcGT_condition.Caption = "전략";
            this.gcGT_condition.FieldName = "condition";
            this.gcGT_condition.Name = "gcGT_condition";
            this.gcGT_condition.Visible = true;
            this.gcGT_condition.VisibleIndex = 0;
            this.gcGT_condition.Width = 90;
            // 
            // gcGT_codename
            // 
            this.gcGT_codename.Caption = "종목명";
            this.gcGT_codename.FieldName = "codename";
            this.gcGT_codename.Name = "gcGT_codename";
            this.gcGT_codename.Visible = true;
            this.gcGT_codename.VisibleIndex = 1;
            this.gcGT_codename.Width = 90;
            // 
            // gcGT_code
            // 
            this.gcGT_code.Caption = "종목코드";
            this.gcGT_code.FieldName = "code";
            this.gcGT_code.Name = "gcGT_code";
            this.gcGT_code.Visible = true;
            this.gcGT_code.VisibleIndex = 2;
            this.gcGT_code.Width = 60;
            // 
            // gcGT_close
            // 
            this.gcGT_close.Caption = "현재가";
            this.gcGT_close.DisplayFormat.FormatString = "N0";
            this.gcGT_close.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gcGT_close.FieldName = "close";
            this.gcGT_close.Name = "gcGT_close";
            this.gcGT_close.Visible = true;
            this.gcGT_close.VisibleIndex = 3;
            this.gcGT_close.Width = 70;
            // 
            // gcGT_rate
            // 
            this.gcGT_rate.Caption = "등락율";
            this.gcGT_rate.DisplayFormat.FormatString = "N2";
            this.gcGT_rate.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gcGT_rate.FieldName = "rate";
            this.gcGT_rate.Name = "gcGT_rate";
            this.gcGT_rate.Visible = true;
            this.gcGT_rate.VisibleIndex = 4;
            this.gcGT_rate.Width = 55;
            // 
            // gcGT_recommendtime
            // 
            this.gcGT_recommendtime.Caption = "발굴시간";
            this.gcGT_recommendtime.DisplayFormat.FormatString = "yy.MM.dd HH:mm";
            this.gcGT_recommendtime.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.gcGT_recommendtime.FieldName = "recommendtime";
            this.gcGT_recommendtime.Name = "gcGT_recommendtime";
            this.gcGT_recommendtime.Visible = true;
            this.gcGT_recommendtime.VisibleIndex = 5;
            this.gcGT_recommendtime.Width = 100;
            // 
            // gcGT_recommendPrice
            // 
            this.gcGT_recommendPrice.Caption = "발굴가";
            this.gcGT_recommendPrice.DisplayFormat.FormatString = "N0";
            this.gcGT_recommendPrice.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gcGT_recommendPrice.FieldName = "recommendPrice";
            this.gcGT_recommendPrice.Name = "gcGT_recommendPrice";
            this.gcGT_recommendPrice.Visible = true;
            this.gcGT_recommendPrice.VisibleIndex = 6;
            this.gcGT_recommendPrice.Width = 70;
            // 
            // gcGT_recommendProfit
            // 
            this.gcGT_recommendProfit.Caption = "수익률";
            this.gcGT_recommendProfit.DisplayFormat.FormatString = "N2";
            this.gcGT_recommendProfit.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gcGT_recommendProfit.FieldName = "recommendProfit";
            this.gcGT_recommendProfit.Name = "gcGT_recommendProfit";
            this.gcGT_recommendProfit.Visible = true;
            this.gcGT_recommendProfit.VisibleIndex = 7;
            this.gcGT_recommendProfit.Width = 55;
            // 
            // gcGT_recommendProfitMax
            // 
            this.gcGT_recommendProfitMax.Caption = "최대수익률";
            this.gcGT_recommendProfitMax.DisplayFormat.FormatString = "N2";
            this.gcGT_recommendProfitMax.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gcGT_recommendProfitMax.FieldName = "recommendProfitMax";
            this.gcGT_recommendProfitMax.Name = "gcGT_recommendProfitMax";
            this.gcGT_recommendProfitMax.Visible = true;
            this.gcGT_recommendProfitMax.VisibleIndex = 8;
            this.gcGT_recommendProfitMax.Width = 60;
            // 
            // gcGT_picked
            // 
            this.gcGT_picked.Caption = "픽";
            this.gcGT_picked.FieldName = "picked";
            this.gcGT_picked.Name = "gcGT_picked";
            this.gcGT_picked.Visible = true;
            this.gcGT_picked.VisibleIndex = 9;
            this.gcGT_picked.Width = 35;
            // 
            // gcGT_pickedMsg
            // 
            this.gcGT_pickedMsg.Caption = "픽메시지";
            this.gcGT_pickedMsg.FieldName = "pickedMsg";
            this.gcGT_pickedMsg.Name = "gcGT_pickedMsg";
            this.gcGT_pickedMsg.Visible = true;
            this.gcGT_pickedMsg.VisibleIndex = 10;
            this.gcGT_pickedMsg.Width = 100;
            // 
            // Page_Content_ReceiveGT
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.gridControlGT);
            this.Controls.Add(this.panel상단);
            this.Name = "Page_Content_ReceiveGT";
            this.Size = new System.Drawing.Size(540, 480);
            this.panel상단.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridControlGT)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewGT)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panel상단;
        private DevExpress.XtraEditors.LabelControl labelControl상태;
        private System.Windows.Forms.ComboBox comboBox주간;
        private DevExpress.XtraEditors.SimpleButton simpleButton새로고침;
        private DevExpress.XtraGrid.GridControl gridControlGT;
        private DevExpress.XtraGrid.Views.Grid.GridView gridViewGT;
        private DevExpress.XtraGrid.Columns.GridColumn gcGT_condition;
        private DevExpress.XtraGrid.Columns.GridColumn gcGT_codename;
        private DevExpress.XtraGrid.Columns.GridColumn gcGT_code;
        private DevExpress.XtraGrid.Columns.GridColumn gcGT_close;
        private DevExpress.XtraGrid.Columns.GridColumn gcGT_rate;
        private DevExpress.XtraGrid.Columns.GridColumn gcGT_recommendtime;
        private DevExpress.XtraGrid.Columns.GridColumn gcGT_recommendPrice;
        private DevExpress.XtraGrid.Columns.GridColumn gcGT_recommendProfit;
        private DevExpress.XtraGrid.Columns.GridColumn gcGT_recommendProfitMax;
        private DevExpress.XtraGrid.Columns.GridColumn gcGT_picked;
        private DevExpress.XtraGrid.Columns.GridColumn gcGT_pickedMsg;
    }
}
