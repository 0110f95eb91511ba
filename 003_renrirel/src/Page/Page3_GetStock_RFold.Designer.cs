namespace renrirel.Page
{
    partial class Page3_GetStock_RFold
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.xtraTabControl2 = new DevExpress.XtraTab.XtraTabControl();
            this.xtraTabPage4 = new DevExpress.XtraTab.XtraTabPage();
            this.Panel주식차트 = new System.Windows.Forms.Panel();
            this.xtraTabPage5 = new DevExpress.XtraTab.XtraTabPage();
            this.panel업종차트 = new System.Windows.Forms.Panel();
            this.xtraTabPage1 = new DevExpress.XtraTab.XtraTabPage();
            this.panel리팩토링 = new System.Windows.Forms.Panel();
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl2)).BeginInit();
            this.xtraTabControl2.SuspendLayout();
            this.xtraTabPage4.SuspendLayout();
            this.xtraTabPage5.SuspendLayout();
            this.xtraTabPage1.SuspendLayout();
            this.SuspendLayout();
            // 
            // xtraTabControl2
            // 
            this.xtraTabControl2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.xtraTabControl2.Location = new System.Drawing.Point(0, 0);
            this.xtraTabControl2.Name = "xtraTabControl2";
            this.xtraTabControl2.SelectedTabPage = this.xtraTabPage4;
            this.xtraTabControl2.Size = new System.Drawing.Size(849, 703);
            this.xtraTabControl2.TabIndex = 3;
            this.xtraTabControl2.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.xtraTabPage4,
            this.xtraTabPage5,
            this.xtraTabPage1});
            // 
            // xtraTabPage4
            // 
            this.xtraTabPage4.Controls.Add(this.Panel주식차트);
            this.xtraTabPage4.Name = "xtraTabPage4";
            this.xtraTabPage4.Size = new System.Drawing.Size(847, 672);
            this.xtraTabPage4.Text = "          주식차트          ";
            // 
            // Panel주식차트
            // 
            this.Panel주식차트.BackColor = System.Drawing.Color.White;
            this.Panel주식차트.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Panel주식차트.Location = new System.Drawing.Point(0, 0);
            this.Panel주식차트.Margin = new System.Windows.Forms.Padding(0);
            this.Panel주식차트.Name = "Panel주식차트";
            this.Panel주식차트.Size = new System.Drawing.Size(847, 672);
            this.Panel주식차트.TabIndex = 1;
            // 
            // xtraTabPage5
            // 
            this.xtraTabPage5.Controls.Add(this.panel업종차트);
            this.xtraTabPage5.Name = "xtraTabPage5";
            this.xtraTabPage5.Size = new System.Drawing.Size(847, 672);
            this.xtraTabPage5.Text = "          업종차트          ";
            // 
            // panel업종차트
            // 
            this.panel업종차트.BackColor = System.Drawing.Color.White;
            this.panel업종차트.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel업종차트.Location = new System.Drawing.Point(0, 0);
            this.panel업종차트.Margin = new System.Windows.Forms.Padding(0);
            this.panel업종차트.Name = "panel업종차트";
            this.panel업종차트.Size = new System.Drawing.Size(847, 672);
            this.panel업종차트.TabIndex = 2;
            // 
            // xtraTabPage1
            // 
            this.xtraTabPage1.Controls.Add(this.panel리팩토링);
            this.xtraTabPage1.Name = "xtraTabPage1";
            this.xtraTabPage1.PageVisible = false;
            this.xtraTabPage1.Size = new System.Drawing.Size(847, 672);
            this.xtraTabPage1.Text = "리팩토링";
            // 
            // panel리팩토링
            // 
            this.panel리팩토링.BackColor = System.Drawing.Color.White;
            this.panel리팩토링.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel리팩토링.Location = new System.Drawing.Point(0, 0);
            this.panel리팩토링.Margin = new System.Windows.Forms.Padding(0);
            this.panel리팩토링.Name = "panel리팩토링";
            this.panel리팩토링.Size = new System.Drawing.Size(847, 672);
            this.panel리팩토링.TabIndex = 4;
            // 
            // Page3_GetStock_RFold
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.xtraTabControl2);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.999999F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "Page3_GetStock_RFold";
            this.Size = new System.Drawing.Size(849, 703);
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl2)).EndInit();
            this.xtraTabControl2.ResumeLayout(false);
            this.xtraTabPage4.ResumeLayout(false);
            this.xtraTabPage5.ResumeLayout(false);
            this.xtraTabPage1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraTab.XtraTabControl xtraTabControl2;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage4;
        private System.Windows.Forms.Panel Panel주식차트;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage5;
        private System.Windows.Forms.Panel panel업종차트;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage1;
        private System.Windows.Forms.Panel panel리팩토링;
    }
}
