namespace renrirel.Dialog
{
    partial class Dialog_TextAnnotationSettings
    {
        /// <summary>
        /// 필수 디자이너 변수입니다.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 사용 중인 모든 리소스를 정리합니다.
        /// </summary>
        /// <param name="disposing">관리되는 리소스를 삭제해야 하면 true이고, 그렇지 않으면 false입니다.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form 디자이너에서 생성한 코드

        /// <summary>
        /// 디자이너 지원에 필요한 메서드입니다.
        /// 이 메서드의 내용을 코드 편집기로 수정하지 마세요.
        /// </summary>
        private void InitializeComponent()
        {
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.pnMakeDateSetting = new DevExpress.XtraEditors.PanelControl();
            this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
            this.btnSubmit = new System.Windows.Forms.Button();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.chkNewLine = new DevExpress.XtraEditors.CheckEdit();
            this.rdoTime = new System.Windows.Forms.RadioButton();
            this.rdoDate = new System.Windows.Forms.RadioButton();
            this.rdoAll = new System.Windows.Forms.RadioButton();
            this.btnClose = new System.Windows.Forms.Button();
            this.btnShowFontDialog = new System.Windows.Forms.Button();
            this.colorBackColor = new DevExpress.XtraEditors.ColorEdit();
            this.chkBackColor = new DevExpress.XtraEditors.CheckEdit();
            this.meInputText = new DevExpress.XtraEditors.MemoEdit();
            this.btnMakeDate = new System.Windows.Forms.PictureBox();
            this.btnShowPanel = new System.Windows.Forms.PictureBox();
            this.label1 = new System.Windows.Forms.Label();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pnMakeDateSetting)).BeginInit();
            this.pnMakeDateSetting.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
            this.groupControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkNewLine.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.colorBackColor.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkBackColor.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.meInputText.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnMakeDate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnShowPanel)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.pnMakeDateSetting);
            this.groupBox1.Controls.Add(this.btnClose);
            this.groupBox1.Controls.Add(this.btnShowFontDialog);
            this.groupBox1.Controls.Add(this.colorBackColor);
            this.groupBox1.Controls.Add(this.chkBackColor);
            this.groupBox1.Controls.Add(this.meInputText);
            this.groupBox1.Controls.Add(this.btnMakeDate);
            this.groupBox1.Controls.Add(this.btnShowPanel);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Location = new System.Drawing.Point(8, 1);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(347, 256);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            // 
            // pnMakeDateSetting
            // 
            this.pnMakeDateSetting.Controls.Add(this.groupControl1);
            this.pnMakeDateSetting.Location = new System.Drawing.Point(222, 39);
            this.pnMakeDateSetting.Name = "pnMakeDateSetting";
            this.pnMakeDateSetting.Size = new System.Drawing.Size(111, 190);
            this.pnMakeDateSetting.TabIndex = 3;
            this.pnMakeDateSetting.Visible = false;
            // 
            // groupControl1
            // 
            this.groupControl1.Controls.Add(this.btnSubmit);
            this.groupControl1.Controls.Add(this.labelControl1);
            this.groupControl1.Controls.Add(this.chkNewLine);
            this.groupControl1.Controls.Add(this.rdoTime);
            this.groupControl1.Controls.Add(this.rdoDate);
            this.groupControl1.Controls.Add(this.rdoAll);
            this.groupControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupControl1.Location = new System.Drawing.Point(2, 2);
            this.groupControl1.Name = "groupControl1";
            this.groupControl1.Size = new System.Drawing.Size(107, 186);
            this.groupControl1.TabIndex = 0;
            this.groupControl1.Text = "표시방식설정";
            // 
            // btnSubmit
            // 
            this.btnSubmit.BackColor = System.Drawing.Color.White;
            this.btnSubmit.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSubmit.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.75F);
            this.btnSubmit.Location = new System.Drawing.Point(15, 154);
            this.btnSubmit.Margin = new System.Windows.Forms.Padding(1);
            this.btnSubmit.Name = "btnSubmit";
            this.btnSubmit.Size = new System.Drawing.Size(77, 23);
            this.btnSubmit.TabIndex = 14;
            this.btnSubmit.Text = "확인";
            this.btnSubmit.UseVisualStyleBackColor = false;
            this.btnSubmit.Click += new System.EventHandler(this.btnSubmit_Click);
            // 
            // labelControl1
            // 
            this.labelControl1.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(222)))), ((int)(((byte)(222)))), ((int)(((byte)(222)))));
            this.labelControl1.Appearance.Options.UseBackColor = true;
            this.labelControl1.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControl1.Location = new System.Drawing.Point(0, 115);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(500, 1);
            this.labelControl1.TabIndex = 6;
            // 
            // chkNewLine
            // 
            this.chkNewLine.Location = new System.Drawing.Point(15, 126);
            this.chkNewLine.Name = "chkNewLine";
            this.chkNewLine.Properties.Caption = "줄바꿈";
            this.chkNewLine.Size = new System.Drawing.Size(75, 20);
            this.chkNewLine.TabIndex = 5;
            // 
            // rdoTime
            // 
            this.rdoTime.AutoSize = true;
            this.rdoTime.Location = new System.Drawing.Point(15, 83);
            this.rdoTime.Name = "rdoTime";
            this.rdoTime.Size = new System.Drawing.Size(61, 19);
            this.rdoTime.TabIndex = 4;
            this.rdoTime.TabStop = true;
            this.rdoTime.Text = "시간만";
            this.rdoTime.UseVisualStyleBackColor = true;
            // 
            // rdoDate
            // 
            this.rdoDate.AutoSize = true;
            this.rdoDate.Location = new System.Drawing.Point(15, 59);
            this.rdoDate.Name = "rdoDate";
            this.rdoDate.Size = new System.Drawing.Size(61, 19);
            this.rdoDate.TabIndex = 4;
            this.rdoDate.TabStop = true;
            this.rdoDate.Text = "일자만";
            this.rdoDate.UseVisualStyleBackColor = true;
            // 
            // rdoAll
            // 
            this.rdoAll.AutoSize = true;
            this.rdoAll.Location = new System.Drawing.Point(15, 35);
            this.rdoAll.Name = "rdoAll";
            this.rdoAll.Size = new System.Drawing.Size(81, 19);
            this.rdoAll.TabIndex = 4;
            this.rdoAll.TabStop = true;
            this.rdoAll.Text = "일자+시간";
            this.rdoAll.UseVisualStyleBackColor = true;
            // 
            // btnClose
            // 
            this.btnClose.BackColor = System.Drawing.Color.White;
            this.btnClose.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnClose.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.75F);
            this.btnClose.Location = new System.Drawing.Point(282, 222);
            this.btnClose.Margin = new System.Windows.Forms.Padding(1);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(51, 23);
            this.btnClose.TabIndex = 20;
            this.btnClose.Text = "확인";
            this.btnClose.UseVisualStyleBackColor = false;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // btnShowFontDialog
            // 
            this.btnShowFontDialog.BackColor = System.Drawing.Color.White;
            this.btnShowFontDialog.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnShowFontDialog.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.75F);
            this.btnShowFontDialog.Location = new System.Drawing.Point(17, 222);
            this.btnShowFontDialog.Margin = new System.Windows.Forms.Padding(1);
            this.btnShowFontDialog.Name = "btnShowFontDialog";
            this.btnShowFontDialog.Size = new System.Drawing.Size(51, 23);
            this.btnShowFontDialog.TabIndex = 20;
            this.btnShowFontDialog.Text = "속성";
            this.btnShowFontDialog.UseVisualStyleBackColor = false;
            this.btnShowFontDialog.Click += new System.EventHandler(this.btnShowFontDialog_Click);
            // 
            // colorBackColor
            // 
            this.colorBackColor.EditValue = System.Drawing.Color.Empty;
            this.colorBackColor.Location = new System.Drawing.Point(83, 195);
            this.colorBackColor.Name = "colorBackColor";
            this.colorBackColor.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.colorBackColor.Properties.NullText = "자동";
            this.colorBackColor.Size = new System.Drawing.Size(111, 22);
            this.colorBackColor.TabIndex = 19;
            this.colorBackColor.EditValueChanged += new System.EventHandler(this.colorBackColor_EditValueChanged);
            this.colorBackColor.CustomDisplayText += new DevExpress.XtraEditors.Controls.CustomDisplayTextEventHandler(this.colorBackColor_CustomDisplayText);
            this.colorBackColor.Paint += new System.Windows.Forms.PaintEventHandler(this.colorBackColor_Paint);
            // 
            // chkBackColor
            // 
            this.chkBackColor.Location = new System.Drawing.Point(17, 197);
            this.chkBackColor.Name = "chkBackColor";
            this.chkBackColor.Properties.Caption = "배경색";
            this.chkBackColor.Size = new System.Drawing.Size(65, 20);
            this.chkBackColor.TabIndex = 18;
            this.chkBackColor.CheckedChanged += new System.EventHandler(this.chkBackColor_CheckedChanged);
            // 
            // meInputText
            // 
            this.meInputText.Location = new System.Drawing.Point(17, 44);
            this.meInputText.Name = "meInputText";
            this.meInputText.Size = new System.Drawing.Size(316, 147);
            this.meInputText.TabIndex = 5;
            // 
            // btnMakeDate
            // 
            this.btnMakeDate.Image = global::renrirel.Properties.Resources.textAnnotation_makeDate;
            this.btnMakeDate.Location = new System.Drawing.Point(312, 20);
            this.btnMakeDate.Name = "btnMakeDate";
            this.btnMakeDate.Size = new System.Drawing.Size(20, 19);
            this.btnMakeDate.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.btnMakeDate.TabIndex = 4;
            this.btnMakeDate.TabStop = false;
            this.btnMakeDate.Click += new System.EventHandler(this.btnMakeDate_Click);
            // 
            // btnShowPanel
            // 
            this.btnShowPanel.Image = global::renrirel.Properties.Resources.textAnnotation_settings;
            this.btnShowPanel.Location = new System.Drawing.Point(286, 20);
            this.btnShowPanel.Name = "btnShowPanel";
            this.btnShowPanel.Size = new System.Drawing.Size(20, 19);
            this.btnShowPanel.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.btnShowPanel.TabIndex = 4;
            this.btnShowPanel.TabStop = false;
            this.btnShowPanel.Click += new System.EventHandler(this.btnShowPanel_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(19, 22);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(173, 14);
            this.label1.TabIndex = 2;
            this.label1.Text = "화면에 출력할 문자열을 입력하세요.";
            // 
            // Dialog_TextAnnotationSettings
            // 
            this.Appearance.Options.UseFont = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(360, 262);
            this.Controls.Add(this.groupBox1);
            this.Font = new System.Drawing.Font("Tahoma", 9F);
            this.IconOptions.ShowIcon = false;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Dialog_TextAnnotationSettings";
            this.Text = "글상자 입력";
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pnMakeDateSetting)).EndInit();
            this.pnMakeDateSetting.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
            this.groupControl1.ResumeLayout(false);
            this.groupControl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkNewLine.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.colorBackColor.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkBackColor.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.meInputText.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnMakeDate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnShowPanel)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBox1;
        private DevExpress.XtraEditors.PanelControl pnMakeDateSetting;
        private System.Windows.Forms.Label label1;
        private DevExpress.XtraEditors.GroupControl groupControl1;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.CheckEdit chkNewLine;
        private System.Windows.Forms.RadioButton rdoTime;
        private System.Windows.Forms.RadioButton rdoDate;
        private System.Windows.Forms.RadioButton rdoAll;
        private System.Windows.Forms.Button btnSubmit;
        private System.Windows.Forms.PictureBox btnMakeDate;
        private System.Windows.Forms.PictureBox btnShowPanel;
        private DevExpress.XtraEditors.MemoEdit meInputText;
        private DevExpress.XtraEditors.CheckEdit chkBackColor;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Button btnShowFontDialog;
        private DevExpress.XtraEditors.ColorEdit colorBackColor;
    }
}
