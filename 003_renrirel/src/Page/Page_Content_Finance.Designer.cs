namespace renrirel.Page
{
    partial class Page_Content_Finance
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
            this.labelControl종목 = new DevExpress.XtraEditors.LabelControl();
            this.gridControl재무 = new DevExpress.XtraGrid.GridControl();
            this.gridView재무 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn3 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn4 = new DevExpress.XtraGrid.Columns.GridColumn();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl재무)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView재무)).BeginInit();
            this.SuspendLayout();
            // 
            // labelControl종목
            // 
            this.labelControl종목.Appearance.Font = new System.Drawing.Font("맑은 고딕", 9F, System.Drawing.FontStyle.Bold);
            this.labelControl종목.Appearance.Options.UseFont = true;
            this.labelControl종목.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControl종목.Dock = System.Windows.Forms.DockStyle.Top;
            this.labelControl종목.Location = new System.Drawing.Point(0, 0);
            this.labelControl종목.Name = "labelControl종목";
            this.labelControl종목.Padding = new System.Windows.Forms.Padding(4);
            this.labelControl종목.Size = new System.Drawing.Size(420, 26);
            this.labelControl종목.TabIndex = 0;
            this.labelControl종목.Text = "재무";
            // 
            // gridControl재무
            // 
            this.gridControl재무.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControl재무.Location = new System.Drawing.Point(0, 26);
            this.gridControl재무.MainView = this.gridView재무;
            this.gridControl재무.Name = "gridControl재무";
            this.gridControl재무.Size = new System.Drawing.Size(420, 374);
            this.gridControl재무.TabIndex = 1;
            this.gridControl재무.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView재무});
            // 
            // gridView재무
            // 
            this.gridView재무.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn1,
            this.gridColumn2,
            this.gridColumn3,
            this.gridColumn4});
            this.gridView재무.GridControl = this.gridControl재무;
            this.gridView재무.Name = "gridView재무";
            this.gridView재무.OptionsBehavior.Editable = false;
            this.gridView재무.OptionsBehavior.ReadOnly = true;
            this.gridView재무.OptionsView.ShowGroupPanel = false;
            this.gridView재무.OptionsView.ShowIndicator = false;
            // 
            // gridColumn1
            // 
            this.gridColumn1.Caption = "구분";
            this.gridColumn1.FieldName = "구분";
            this.gridColumn1.Name = "gridColumn1";
            this.gridColumn1.Visible = true;
            this.gridColumn1.VisibleIndex = 0;
            this.gridColumn1.Width = 80;
            // 
            // gridColumn2
            // 
            this.gridColumn2.Caption = "항목";
            this.gridColumn2.FieldName = "id";
            this.gridColumn2.Name = "gridColumn2";
            this.gridColumn2.Visible = true;
            this.gridColumn2.VisibleIndex = 1;
            this.gridColumn2.Width = 140;
            // 
            // gridColumn3
            // 
            this.gridColumn3.Caption = "값";
            this.gridColumn3.FieldName = "content";
            this.gridColumn3.Name = "gridColumn3";
            this.gridColumn3.Visible = true;
            this.gridColumn3.VisibleIndex = 2;
            this.gridColumn3.Width = 120;
            // 
            // gridColumn4
            // 
            this.gridColumn4.Caption = "단위";
            this.gridColumn4.FieldName = "unit";
            this.gridColumn4.Name = "gridColumn4";
            this.gridColumn4.Visible = true;
            this.gridColumn4.VisibleIndex = 3;
            this.gridColumn4.Width = 60;
            // 
            // Page_Content_Finance
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.gridControl재무);
            this.Controls.Add(this.labelControl종목);
            this.Name = "Page_Content_Finance";
            this.Size = new System.Drawing.Size(420, 400);
            ((System.ComponentModel.ISupportInitialize)(this.gridControl재무)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView재무)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraEditors.LabelControl labelControl종목;
        private DevExpress.XtraGrid.GridControl gridControl재무;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView재무;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn2;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn3;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn4;
    }
}
