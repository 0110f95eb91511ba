namespace renrirel.Page
{
    partial class Page3_GetStock_LFold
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
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.xtraTabControl1 = new DevExpress.XtraTab.XtraTabControl();
            this.xtraTabPage관심 = new DevExpress.XtraTab.XtraTabPage();
            this.panel관심 = new System.Windows.Forms.Panel();
            this.xtraTabPage발굴 = new DevExpress.XtraTab.XtraTabPage();
            this.panel발굴 = new System.Windows.Forms.Panel();
            this.xtraTabPageGT전략 = new DevExpress.XtraTab.XtraTabPage();
            this.panelGT전략 = new System.Windows.Forms.Panel();
            this.xtraTabPage알림 = new DevExpress.XtraTab.XtraTabPage();
            this.panel알림 = new System.Windows.Forms.Panel();
            this.xtraTabPage분할정보 = new DevExpress.XtraTab.XtraTabPage();
            this.panel분할정보 = new System.Windows.Forms.Panel();
            this.xtraTabPage재무 = new DevExpress.XtraTab.XtraTabPage();
            this.panel재무 = new System.Windows.Forms.Panel();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl1)).BeginInit();
            this.xtraTabControl1.SuspendLayout();
            this.xtraTabPage관심.SuspendLayout();
            this.xtraTabPage발굴.SuspendLayout();
            this.xtraTabPageGT전략.SuspendLayout();
            this.xtraTabPage알림.SuspendLayout();
            this.xtraTabPage분할정보.SuspendLayout();
            this.xtraTabPage재무.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.splitContainer1.Panel1.Controls.Add(this.xtraTabControl1);
            this.splitContainer1.Size = new System.Drawing.Size(540, 703);
            this.splitContainer1.SplitterDistance = 420;
            this.splitContainer1.TabIndex = 0;
            // 
            // xtraTabControl1
            // 
            this.xtraTabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.xtraTabControl1.Location = new System.Drawing.Point(0, 0);
            this.xtraTabControl1.Name = "xtraTabControl1";
            this.xtraTabControl1.SelectedTabPage = this.xtraTabPage관심;
            this.xtraTabControl1.Size = new System.Drawing.Size(540, 420);
            this.xtraTabControl1.TabIndex = 0;
            this.xtraTabControl1.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.xtraTabPage관심,
            this.xtraTabPage발굴,
            this.xtraTabPageGT전략,
            this.xtraTabPage알림,
            this.xtraTabPage분할정보,
            this.xtraTabPage재무});
            // 
            // xtraTabPage관심
            // 
            this.xtraTabPage관심.Controls.Add(this.panel관심);
            this.xtraTabPage관심.Name = "xtraTabPage관심";
            this.xtraTabPage관심.Size = new System.Drawing.Size(538, 389);
            this.xtraTabPage관심.Text = "관심";
            // 
            // panel관심
            // 
            this.panel관심.BackColor = System.Drawing.Color.White;
            this.panel관심.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel관심.Location = new System.Drawing.Point(0, 0);
            this.panel관심.Margin = new System.Windows.Forms.Padding(0);
            this.panel관심.Name = "panel관심";
            this.panel관심.Size = new System.Drawing.Size(538, 389);
            this.panel관심.TabIndex = 1;
            // 
            // xtraTabPage발굴
            // 
            this.xtraTabPage발굴.Controls.Add(this.panel발굴);
            this.xtraTabPage발굴.Name = "xtraTabPage발굴";
            this.xtraTabPage발굴.Size = new System.Drawing.Size(538, 389);
            this.xtraTabPage발굴.Text = "발굴";
            // 
            // panel발굴
            // 
            this.panel발굴.BackColor = System.Drawing.Color.White;
            this.panel발굴.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel발굴.Location = new System.Drawing.Point(0, 0);
            this.panel발굴.Margin = new System.Windows.Forms.Padding(0);
            this.panel발굴.Name = "panel발굴";
            this.panel발굴.Size = new System.Drawing.Size(538, 389);
            this.panel발굴.TabIndex = 2;
            // 
            // xtraTabPageGT전략
            // 
            this.xtraTabPageGT전략.Controls.Add(this.panelGT전략);
            this.xtraTabPageGT전략.Name = "xtraTabPageGT전략";
            this.xtraTabPageGT전략.Size = new System.Drawing.Size(538, 389);
            this.xtraTabPageGT전략.Text = "GT전략";
            // 
            // panelGT전략
            // 
            this.panelGT전략.BackColor = System.Drawing.Color.White;
            this.panelGT전략.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelGT전략.Location = new System.Drawing.Point(0, 0);
            this.panelGT전략.Margin = new System.Windows.Forms.Padding(0);
            this.panelGT전략.Name = "panelGT전략";
            this.panelGT전략.Size = new System.Drawing.Size(538, 389);
            this.panelGT전략.TabIndex = 3;
            // 
            // xtraTabPage알림
            // 
            this.xtraTabPage알림.Controls.Add(this.panel알림);
            this.xtraTabPage알림.Name = "xtraTabPage알림";
            this.xtraTabPage알림.Size = new System.Drawing.Size(538, 389);
            this.xtraTabPage알림.Text = "알림";
            // 
            // panel알림
            // 
            this.panel알림.BackColor = System.Drawing.Color.White;
            this.panel알림.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel알림.Location = new System.Drawing.Point(0, 0);
            this.panel알림.Margin = new System.Windows.Forms.Padding(0);
            this.panel알림.Name = "panel알림";
            this.panel알림.Size = new System.Drawing.Size(538, 389);
            this.panel알림.TabIndex = 4;
            // 
            // xtraTabPage분할정보
            // 
            this.xtraTabPage분할정보.Controls.Add(this.panel분할정보);
            this.xtraTabPage분할정보.Name = "xtraTabPage분할정보";
            this.xtraTabPage분할정보.Size = new System.Drawing.Size(538, 389);
            this.xtraTabPage분할정보.Text = "분할정보";
            // 
            // panel분할정보
            // 
            this.panel분할정보.BackColor = System.Drawing.Color.White;
            this.panel분할정보.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel분할정보.Location = new System.Drawing.Point(0, 0);
            this.panel분할정보.Margin = new System.Windows.Forms.Padding(0);
            this.panel분할정보.Name = "panel분할정보";
            this.panel분할정보.Size = new System.Drawing.Size(538, 389);
            this.panel분할정보.TabIndex = 5;
            // 
            // xtraTabPage재무
            // 
            this.xtraTabPage재무.Controls.Add(this.panel재무);
            this.xtraTabPage재무.Name = "xtraTabPage재무";
            this.xtraTabPage재무.Size = new System.Drawing.Size(538, 389);
            this.xtraTabPage재무.Text = "재무";
            // 
            // panel재무
            // 
            this.panel재무.BackColor = System.Drawing.Color.White;
            this.panel재무.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel재무.Location = new System.Drawing.Point(0, 0);
            this.panel재무.Margin = new System.Windows.Forms.Padding(0);
            this.panel재무.Name = "panel재무";
            this.panel재무.Size = new System.Drawing.Size(538, 389);
            this.panel재무.TabIndex = 6;
            // 
            // Page3_GetStock_LFold
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.splitContainer1);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "Page3_GetStock_LFold";
            this.Size = new System.Drawing.Size(540, 703);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl1)).EndInit();
            this.xtraTabControl1.ResumeLayout(false);
            this.xtraTabPage관심.ResumeLayout(false);
            this.xtraTabPage발굴.ResumeLayout(false);
            this.xtraTabPageGT전략.ResumeLayout(false);
            this.xtraTabPage알림.ResumeLayout(false);
            this.xtraTabPage분할정보.ResumeLayout(false);
            this.xtraTabPage재무.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.SplitContainer splitContainer1;
        private DevExpress.XtraTab.XtraTabControl xtraTabControl1;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage관심;
        private System.Windows.Forms.Panel panel관심;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage발굴;
        private System.Windows.Forms.Panel panel발굴;
        private DevExpress.XtraTab.XtraTabPage xtraTabPageGT전략;
        private System.Windows.Forms.Panel panelGT전략;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage알림;
        private System.Windows.Forms.Panel panel알림;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage분할정보;
        private System.Windows.Forms.Panel panel분할정보;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage재무;
        private System.Windows.Forms.Panel panel재무;
    }
}
