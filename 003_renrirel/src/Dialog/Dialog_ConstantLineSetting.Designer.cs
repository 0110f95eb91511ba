namespace renrirel.Dialog
{
    partial class Dialog_ConstantLineSetting
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.xtcTabMain = new DevExpress.XtraTab.XtraTabControl();
            this.xTabLineSetting = new DevExpress.XtraTab.XtraTabPage();
            this.btnSave = new System.Windows.Forms.Button();
            this.lueMagnetType = new DevExpress.XtraEditors.LookUpEdit();
            this.groupControl2 = new DevExpress.XtraEditors.GroupControl();
            this.chkValuePercentShowing = new DevExpress.XtraEditors.CheckEdit();
            this.chkValueShowing = new DevExpress.XtraEditors.CheckEdit();
            this.chkMagnet = new DevExpress.XtraEditors.CheckEdit();
            this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
            this.chkLocationLeft = new DevExpress.XtraEditors.CheckEdit();
            this.chkLocationTop = new DevExpress.XtraEditors.CheckEdit();
            this.txtCurrentValue = new DevExpress.XtraEditors.TextEdit();
            this.label1 = new System.Windows.Forms.Label();
            this.xTabColor = new DevExpress.XtraTab.XtraTabPage();
            this.btnClose = new System.Windows.Forms.Button();
            this.colorEditLineColor = new DevExpress.XtraEditors.ColorEdit();
            this.label7 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.lueDashType = new DevExpress.XtraEditors.LookUpEdit();
            this.lueThickness = new DevExpress.XtraEditors.LookUpEdit();
            ((System.ComponentModel.ISupportInitialize)(this.xtcTabMain)).BeginInit();
            this.xtcTabMain.SuspendLayout();
            this.xTabLineSetting.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lueMagnetType.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl2)).BeginInit();
            this.groupControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkValuePercentShowing.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkValueShowing.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkMagnet.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
            this.groupControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkLocationLeft.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkLocationTop.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCurrentValue.Properties)).BeginInit();
            this.xTabColor.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.colorEditLineColor.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lueDashType.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lueThickness.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // xtcTabMain
            // 
            this.xtcTabMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.xtcTabMain.Location = new System.Drawing.Point(0, 0);
            this.xtcTabMain.Name = "xtcTabMain";
            this.xtcTabMain.SelectedTabPage = this.xTabLineSetting;
            this.xtcTabMain.Size = new System.Drawing.Size(347, 318);
            this.xtcTabMain.TabIndex = 16;
            this.xtcTabMain.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.xTabLineSetting,
            this.xTabColor});
            // 
            // xTabLineSetting
            // 
            this.xTabLineSetting.Controls.Add(this.btnSave);
            this.xTabLineSetting.Controls.Add(this.lueMagnetType);
            this.xTabLineSetting.Controls.Add(this.groupControl2);
            this.xTabLineSetting.Controls.Add(this.chkMagnet);
            this.xTabLineSetting.Controls.Add(this.groupControl1);
            this.xTabLineSetting.Controls.Add(this.txtCurrentValue);
            this.xTabLineSetting.Controls.Add(this.label1);
            this.xTabLineSetting.Name = "xTabLineSetting";
            this.xTabLineSetting.Size = new System.Drawing.Size(345, 292);
            this.xTabLineSetting.Text = "일자/가격";
            // 
            // btnSave
            // 
            this.btnSave.BackColor = System.Drawing.Color.White;
            this.btnSave.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSave.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.75F);
            this.btnSave.Location = new System.Drawing.Point(241, 259);
            this.btnSave.Margin = new System.Windows.Forms.Padding(1);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(77, 23);
            this.btnSave.TabIndex = 19;
            this.btnSave.Text = "확인";
            this.btnSave.UseVisualStyleBackColor = false;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // lueMagnetType
            // 
            this.lueMagnetType.Location = new System.Drawing.Point(218, 45);
            this.lueMagnetType.Name = "lueMagnetType";
            this.lueMagnetType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lueMagnetType.Properties.DisplayMember = "Key";
            this.lueMagnetType.Properties.ValueMember = "Value";
            this.lueMagnetType.Size = new System.Drawing.Size(100, 20);
            this.lueMagnetType.TabIndex = 3;
            this.lueMagnetType.EditValueChanged += new System.EventHandler(this.lueMagnetType_EditValueChanged);
            // 
            // groupControl2
            // 
            this.groupControl2.Controls.Add(this.chkValuePercentShowing);
            this.groupControl2.Controls.Add(this.chkValueShowing);
            this.groupControl2.Location = new System.Drawing.Point(30, 172);
            this.groupControl2.Name = "groupControl2";
            this.groupControl2.Size = new System.Drawing.Size(288, 77);
            this.groupControl2.TabIndex = 15;
            this.groupControl2.Text = "표시 항목";
            // 
            // chkValuePercentShowing
            // 
            this.chkValuePercentShowing.Location = new System.Drawing.Point(161, 40);
            this.chkValuePercentShowing.Name = "chkValuePercentShowing";
            this.chkValuePercentShowing.Properties.Caption = "등락율 표시";
            this.chkValuePercentShowing.Size = new System.Drawing.Size(91, 20);
            this.chkValuePercentShowing.TabIndex = 7;
            this.chkValuePercentShowing.CheckedChanged += new System.EventHandler(this.chkValuePercentShowing_CheckedChanged);
            // 
            // chkValueShowing
            // 
            this.chkValueShowing.Location = new System.Drawing.Point(31, 40);
            this.chkValueShowing.Name = "chkValueShowing";
            this.chkValueShowing.Properties.Caption = "수치 표시";
            this.chkValueShowing.Size = new System.Drawing.Size(83, 20);
            this.chkValueShowing.TabIndex = 6;
            this.chkValueShowing.CheckedChanged += new System.EventHandler(this.chkValueShowing_CheckedChanged);
            // 
            // chkMagnet
            // 
            this.chkMagnet.Location = new System.Drawing.Point(120, 47);
            this.chkMagnet.Name = "chkMagnet";
            this.chkMagnet.Properties.Caption = "자석기능사용";
            this.chkMagnet.Size = new System.Drawing.Size(99, 20);
            this.chkMagnet.TabIndex = 2;
            this.chkMagnet.CheckedChanged += new System.EventHandler(this.chkMagnet_CheckedChanged);
            // 
            // groupControl1
            // 
            this.groupControl1.Controls.Add(this.chkLocationLeft);
            this.groupControl1.Controls.Add(this.chkLocationTop);
            this.groupControl1.Location = new System.Drawing.Point(30, 81);
            this.groupControl1.Name = "groupControl1";
            this.groupControl1.Size = new System.Drawing.Size(288, 77);
            this.groupControl1.TabIndex = 15;
            this.groupControl1.Text = "기준선 라인 설정";
            // 
            // chkLocationLeft
            // 
            this.chkLocationLeft.Location = new System.Drawing.Point(161, 40);
            this.chkLocationLeft.Name = "chkLocationLeft";
            this.chkLocationLeft.Properties.Caption = "좌/우";
            this.chkLocationLeft.Size = new System.Drawing.Size(70, 20);
            this.chkLocationLeft.TabIndex = 5;
            this.chkLocationLeft.CheckedChanged += new System.EventHandler(this.chkLocationLeft_CheckedChanged);
            // 
            // chkLocationTop
            // 
            this.chkLocationTop.Location = new System.Drawing.Point(31, 40);
            this.chkLocationTop.Name = "chkLocationTop";
            this.chkLocationTop.Properties.Caption = "상/하";
            this.chkLocationTop.Size = new System.Drawing.Size(70, 20);
            this.chkLocationTop.TabIndex = 4;
            this.chkLocationTop.EditValueChanged += new System.EventHandler(this.chkLocationTop_EditValueChanged);
            // 
            // txtCurrentValue
            // 
            this.txtCurrentValue.Location = new System.Drawing.Point(120, 21);
            this.txtCurrentValue.Name = "txtCurrentValue";
            this.txtCurrentValue.Size = new System.Drawing.Size(198, 20);
            this.txtCurrentValue.TabIndex = 1;
            this.txtCurrentValue.Leave += new System.EventHandler(this.txtCurrentValue_Leave);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(27, 24);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(79, 14);
            this.label1.TabIndex = 2;
            this.label1.Text = "현재 설정 가격";
            // 
            // xTabColor
            // 
            this.xTabColor.Controls.Add(this.btnClose);
            this.xTabColor.Controls.Add(this.colorEditLineColor);
            this.xTabColor.Controls.Add(this.label7);
            this.xTabColor.Controls.Add(this.label13);
            this.xTabColor.Controls.Add(this.label14);
            this.xTabColor.Controls.Add(this.lueDashType);
            this.xTabColor.Controls.Add(this.lueThickness);
            this.xTabColor.Name = "xTabColor";
            this.xTabColor.Size = new System.Drawing.Size(347, 290);
            this.xTabColor.Text = "색상/유형";
            // 
            // btnClose
            // 
            this.btnClose.BackColor = System.Drawing.Color.White;
            this.btnClose.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnClose.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.75F);
            this.btnClose.Location = new System.Drawing.Point(241, 259);
            this.btnClose.Margin = new System.Windows.Forms.Padding(1);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(77, 23);
            this.btnClose.TabIndex = 20;
            this.btnClose.Text = "확인";
            this.btnClose.UseVisualStyleBackColor = false;
            this.btnClose.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // colorEditLineColor
            // 
            this.colorEditLineColor.EditValue = System.Drawing.Color.Empty;
            this.colorEditLineColor.Location = new System.Drawing.Point(79, 24);
            this.colorEditLineColor.Name = "colorEditLineColor";
            this.colorEditLineColor.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.colorEditLineColor.Properties.NullText = "자동";
            this.colorEditLineColor.Size = new System.Drawing.Size(224, 20);
            this.colorEditLineColor.TabIndex = 1;
            this.colorEditLineColor.EditValueChanged += new System.EventHandler(this.colorEditLineColor_EditValueChanged);
            this.colorEditLineColor.CustomDisplayText += new DevExpress.XtraEditors.Controls.CustomDisplayTextEventHandler(this.colorEditLineColor_CustomDisplayText);
            this.colorEditLineColor.Paint += new System.Windows.Forms.PaintEventHandler(this.colorEditLineColor_Paint);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(46, 28);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(29, 14);
            this.label7.TabIndex = 11;
            this.label7.Text = "색상";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(46, 98);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(29, 14);
            this.label13.TabIndex = 12;
            this.label13.Text = "유형";
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(46, 63);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(29, 14);
            this.label14.TabIndex = 13;
            this.label14.Text = "굵기";
            // 
            // lueDashType
            // 
            this.lueDashType.Location = new System.Drawing.Point(79, 95);
            this.lueDashType.Name = "lueDashType";
            this.lueDashType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lueDashType.Properties.DisplayMember = "Key";
            this.lueDashType.Properties.ValueMember = "Value";
            this.lueDashType.Size = new System.Drawing.Size(224, 20);
            this.lueDashType.TabIndex = 3;
            this.lueDashType.EditValueChanged += new System.EventHandler(this.lueDashType_EditValueChanged);
            // 
            // lueThickness
            // 
            this.lueThickness.Location = new System.Drawing.Point(79, 60);
            this.lueThickness.Name = "lueThickness";
            this.lueThickness.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lueThickness.Properties.DisplayMember = "Key";
            this.lueThickness.Properties.ValueMember = "Value";
            this.lueThickness.Size = new System.Drawing.Size(224, 20);
            this.lueThickness.TabIndex = 2;
            this.lueThickness.EditValueChanged += new System.EventHandler(this.lueThickness_EditValueChanged);
            // 
            // Dialog_ConstantLineSetting
            // 
            this.Appearance.Options.UseFont = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(347, 318);
            this.Controls.Add(this.xtcTabMain);
            this.Font = new System.Drawing.Font("Tahoma", 9F);
            this.IconOptions.ShowIcon = false;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Dialog_ConstantLineSetting";
            this.Text = "수직선/수평선 설정";
            ((System.ComponentModel.ISupportInitialize)(this.xtcTabMain)).EndInit();
            this.xtcTabMain.ResumeLayout(false);
            this.xTabLineSetting.ResumeLayout(false);
            this.xTabLineSetting.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lueMagnetType.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl2)).EndInit();
            this.groupControl2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.chkValuePercentShowing.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkValueShowing.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkMagnet.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
            this.groupControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.chkLocationLeft.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkLocationTop.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCurrentValue.Properties)).EndInit();
            this.xTabColor.ResumeLayout(false);
            this.xTabColor.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.colorEditLineColor.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lueDashType.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lueThickness.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        private DevExpress.XtraTab.XtraTabControl xtcTabMain;
        private DevExpress.XtraTab.XtraTabPage xTabLineSetting;
        private DevExpress.XtraTab.XtraTabPage xTabColor;
        private System.Windows.Forms.Label label1;
        private DevExpress.XtraEditors.TextEdit txtCurrentValue;
        private DevExpress.XtraEditors.GroupControl groupControl1;
        private DevExpress.XtraEditors.CheckEdit chkLocationLeft;
        private DevExpress.XtraEditors.CheckEdit chkLocationTop;
        private DevExpress.XtraEditors.GroupControl groupControl2;
        private DevExpress.XtraEditors.CheckEdit chkValuePercentShowing;
        private DevExpress.XtraEditors.CheckEdit chkValueShowing;
        private DevExpress.XtraEditors.CheckEdit chkMagnet;
        private DevExpress.XtraEditors.LookUpEdit lueMagnetType;
        private DevExpress.XtraEditors.ColorEdit colorEditLineColor;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label14;
        private DevExpress.XtraEditors.LookUpEdit lueDashType;
        private DevExpress.XtraEditors.LookUpEdit lueThickness;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Button btnClose;
    }
}
