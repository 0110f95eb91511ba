namespace renrirel.Page
{
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    using DevExpress.XtraEditors;

    partial class PageSub_Filter
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();

            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.groupControl5 = new GroupControl();
            this.label17 = new Label();
            this.timeEdit시간To = new TimeEdit();
            this.timeEdit시간From = new TimeEdit();
            this.label18 = new Label();
            this.checkEdit발굴시간 = new CheckEdit();
            this.simpleButton적용 = new SimpleButton();
            this.groupControl4 = new GroupControl();
            this.label10 = new Label();
            this.label6 = new Label();
            this.checkEdit적자기업 = new CheckEdit();
            this.label11 = new Label();
            this.spinEditDEBT = new SpinEdit();
            this.label12 = new Label();
            this.spinEditROA = new SpinEdit();
            this.label13 = new Label();
            this.spinEditROE = new SpinEdit();
            this.label14 = new Label();
            this.spinEdit영업이익율 = new SpinEdit();
            this.label7 = new Label();
            this.checkEdit부채 = new CheckEdit();
            this.label8 = new Label();
            this.checkEditROA = new CheckEdit();
            this.label9 = new Label();
            this.checkEditROE = new CheckEdit();
            this.checkEdit영업이익율 = new CheckEdit();
            this.groupControl1 = new GroupControl();
            this.checkEdit4 = new CheckEdit();
            this.checkEdit3 = new CheckEdit();
            this.checkEdit2 = new CheckEdit();
            this.checkEdit1 = new CheckEdit();
            this.groupControl2 = new GroupControl();
            this.spinEdit가격To = new SpinEdit();
            this.spinEdit가격From = new SpinEdit();
            this.label1 = new Label();
            this.label15 = new Label();
            this.checkEdit가격 = new CheckEdit();
            this.label2 = new Label();
            this.checkEdit등락율 = new CheckEdit();
            this.label16 = new Label();
            this.spinEdit등락율To = new SpinEdit();
            this.spinEdit등락율From = new SpinEdit();
            this.groupControl3 = new GroupControl();
            this.checkEditTOTAL5 = new CheckEdit();
            this.checkEdit코스닥 = new CheckEdit();
            this.checkEditTOTAL4 = new CheckEdit();
            this.label5 = new Label();
            this.checkEditTOTAL3 = new CheckEdit();
            this.label4 = new Label();
            this.checkEditTOTAL2 = new CheckEdit();
            this.label3 = new Label();
            this.checkEditTOTAL1 = new CheckEdit();
            this.checkEdit코스피 = new CheckEdit();
            this.hyperlinkLabelControl기본값 = new HyperlinkLabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl5)).BeginInit();
            this.groupControl5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.timeEdit시간To.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.timeEdit시간From.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit발굴시간.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl4)).BeginInit();
            this.groupControl4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit적자기업.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditDEBT.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditROA.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditROE.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEdit영업이익율.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit부채.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditROA.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditROE.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit영업이익율.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
            this.groupControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit4.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit3.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl2)).BeginInit();
            this.groupControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.spinEdit가격To.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEdit가격From.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit가격.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit등락율.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEdit등락율To.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEdit등락율From.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl3)).BeginInit();
            this.groupControl3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditTOTAL5.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit코스닥.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditTOTAL4.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditTOTAL3.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditTOTAL2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditTOTAL1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit코스피.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // groupControl5
            // 
            this.groupControl5.Controls.Add(this.label17);
            this.groupControl5.Controls.Add(this.timeEdit시간To);
            this.groupControl5.Controls.Add(this.timeEdit시간From);
            this.groupControl5.Controls.Add(this.label18);
            this.groupControl5.Controls.Add(this.checkEdit발굴시간);
            this.groupControl5.Location = new System.Drawing.Point(13, 553);
            this.groupControl5.Name = "groupControl5";
            this.groupControl5.Size = new System.Drawing.Size(378, 68);
            this.groupControl5.TabIndex = 16;
            this.groupControl5.Text = "발굴시간 필터링";
            // 
            // label17
            // 
            this.label17.Location = new System.Drawing.Point(18, 38);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(64, 15);
            this.label17.TabIndex = 1;
            this.label17.Text = "발굴시간";
            // 
            // timeEdit시간To
            // 
            this.timeEdit시간To.EditValue = new System.DateTime(2022, 1, 20, 15, 30, 0, 0);
            this.timeEdit시간To.Location = new System.Drawing.Point(208, 35);
            this.timeEdit시간To.Name = "timeEdit시간To";
            this.timeEdit시간To.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.timeEdit시간To.Size = new System.Drawing.Size(100, 22);
            this.timeEdit시간To.TabIndex = 27;
            this.timeEdit시간To.EditValueChanged += new System.EventHandler(this.timeEdit시간To_EditValueChanged);
            // 
            // timeEdit시간From
            // 
            this.timeEdit시간From.EditValue = new System.DateTime(2022, 1, 20, 9, 0, 0, 0);
            this.timeEdit시간From.Location = new System.Drawing.Point(88, 35);
            this.timeEdit시간From.Name = "timeEdit시간From";
            this.timeEdit시간From.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.timeEdit시간From.Size = new System.Drawing.Size(100, 22);
            this.timeEdit시간From.TabIndex = 26;
            this.timeEdit시간From.EditValueChanged += new System.EventHandler(this.timeEdit시간From_EditValueChanged);
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(191, 38);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(15, 15);
            this.label18.TabIndex = 1;
            this.label18.Text = "~";
            // 
            // checkEdit발굴시간
            // 
            this.checkEdit발굴시간.EditValue = true;
            this.checkEdit발굴시간.Location = new System.Drawing.Point(319, 29);
            this.checkEdit발굴시간.Name = "checkEdit발굴시간";
            this.checkEdit발굴시간.Properties.Caption = "";
            this.checkEdit발굴시간.Properties.CheckBoxOptions.Style = DevExpress.XtraEditors.Controls.CheckBoxStyle.CheckBox11x11Skinned;
            this.checkEdit발굴시간.Properties.CheckBoxOptions.SvgImageSize = new System.Drawing.Size(30, 30);
            this.checkEdit발굴시간.Size = new System.Drawing.Size(33, 34);
            this.checkEdit발굴시간.TabIndex = 28;
            this.checkEdit발굴시간.CheckedChanged += new System.EventHandler(this.checkEdit발굴시간_CheckedChanged);
            // 
            // simpleButton적용
            // 
            this.simpleButton적용.Location = new System.Drawing.Point(14, 648);
            this.simpleButton적용.Name = "simpleButton적용";
            this.simpleButton적용.Size = new System.Drawing.Size(377, 45);
            this.simpleButton적용.TabIndex = 11;
            this.simpleButton적용.Text = "필터링 적용";
            this.simpleButton적용.Visible = false;
            this.simpleButton적용.Click += new System.EventHandler(this.simpleButton적용_Click);
            // 
            // groupControl4
            // 
            this.groupControl4.Controls.Add(this.label10);
            this.groupControl4.Controls.Add(this.label6);
            this.groupControl4.Controls.Add(this.checkEdit적자기업);
            this.groupControl4.Controls.Add(this.label11);
            this.groupControl4.Controls.Add(this.spinEditDEBT);
            this.groupControl4.Controls.Add(this.label12);
            this.groupControl4.Controls.Add(this.spinEditROA);
            this.groupControl4.Controls.Add(this.label13);
            this.groupControl4.Controls.Add(this.spinEditROE);
            this.groupControl4.Controls.Add(this.label14);
            this.groupControl4.Controls.Add(this.spinEdit영업이익율);
            this.groupControl4.Controls.Add(this.label7);
            this.groupControl4.Controls.Add(this.checkEdit부채);
            this.groupControl4.Controls.Add(this.label8);
            this.groupControl4.Controls.Add(this.checkEditROA);
            this.groupControl4.Controls.Add(this.label9);
            this.groupControl4.Controls.Add(this.checkEditROE);
            this.groupControl4.Controls.Add(this.checkEdit영업이익율);
            this.groupControl4.Location = new System.Drawing.Point(13, 282);
            this.groupControl4.Name = "groupControl4";
            this.groupControl4.Size = new System.Drawing.Size(377, 191);
            this.groupControl4.TabIndex = 14;
            this.groupControl4.Text = "재무 필터링";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(19, 163);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(79, 15);
            this.label10.TabIndex = 1;
            this.label10.Text = "적자기업제외";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(19, 40);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(67, 15);
            this.label6.TabIndex = 1;
            this.label6.Text = "영업이익율";
            // 
            // checkEdit적자기업
            // 
            this.checkEdit적자기업.EditValue = true;
            this.checkEdit적자기업.Location = new System.Drawing.Point(318, 152);
            this.checkEdit적자기업.Name = "checkEdit적자기업";
            this.checkEdit적자기업.Properties.Caption = "";
            this.checkEdit적자기업.Properties.CheckBoxOptions.Style = DevExpress.XtraEditors.Controls.CheckBoxStyle.CheckBox11x11Skinned;
            this.checkEdit적자기업.Properties.CheckBoxOptions.SvgImageSize = new System.Drawing.Size(30, 30);
            this.checkEdit적자기업.Size = new System.Drawing.Size(33, 34);
            this.checkEdit적자기업.TabIndex = 21;
            this.checkEdit적자기업.CheckedChanged += new System.EventHandler(this.checkEdit적자기업_CheckedChanged);
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(295, 38);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(18, 15);
            this.label11.TabIndex = 1;
            this.label11.Text = "↑";
            // 
            // spinEditDEBT
            // 
            this.spinEditDEBT.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.spinEditDEBT.EditValue = new decimal(new int[] {
            200,
            0,
            0,
            0});
            this.spinEditDEBT.Location = new System.Drawing.Point(218, 127);
            this.spinEditDEBT.Name = "spinEditDEBT";
            this.spinEditDEBT.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.spinEditDEBT.Properties.Mask.EditMask = "###\\%";
            this.spinEditDEBT.Properties.MaxValue = new decimal(new int[] {
            500,
            0,
            0,
            0});
            this.spinEditDEBT.Properties.MinValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.spinEditDEBT.Properties.UseMaskAsDisplayFormat = true;
            this.spinEditDEBT.Size = new System.Drawing.Size(71, 22);
            this.spinEditDEBT.TabIndex = 19;
            this.spinEditDEBT.EditValueChanged += new System.EventHandler(this.spinEditDEBT_EditValueChanged);
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(295, 69);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(18, 15);
            this.label12.TabIndex = 1;
            this.label12.Text = "↑";
            // 
            // spinEditROA
            // 
            this.spinEditROA.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.spinEditROA.EditValue = new decimal(new int[] {
            3,
            0,
            0,
            0});
            this.spinEditROA.Location = new System.Drawing.Point(218, 97);
            this.spinEditROA.Name = "spinEditROA";
            this.spinEditROA.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.spinEditROA.Properties.Mask.EditMask = "###\\%";
            this.spinEditROA.Properties.MaxValue = new decimal(new int[] {
            500,
            0,
            0,
            0});
            this.spinEditROA.Properties.MinValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.spinEditROA.Properties.UseMaskAsDisplayFormat = true;
            this.spinEditROA.Size = new System.Drawing.Size(71, 22);
            this.spinEditROA.TabIndex = 17;
            this.spinEditROA.EditValueChanged += new System.EventHandler(this.spinEditROA_EditValueChanged);
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(295, 99);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(18, 15);
            this.label13.TabIndex = 1;
            this.label13.Text = "↑";
            // 
            // spinEditROE
            // 
            this.spinEditROE.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.spinEditROE.EditValue = new decimal(new int[] {
            3,
            0,
            0,
            0});
            this.spinEditROE.Location = new System.Drawing.Point(218, 67);
            this.spinEditROE.Name = "spinEditROE";
            this.spinEditROE.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.spinEditROE.Properties.Mask.EditMask = "###\\%";
            this.spinEditROE.Properties.MaxValue = new decimal(new int[] {
            500,
            0,
            0,
            0});
            this.spinEditROE.Properties.MinValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.spinEditROE.Properties.UseMaskAsDisplayFormat = true;
            this.spinEditROE.Size = new System.Drawing.Size(71, 22);
            this.spinEditROE.TabIndex = 15;
            this.spinEditROE.EditValueChanged += new System.EventHandler(this.spinEditROE_EditValueChanged);
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(295, 131);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(18, 15);
            this.label14.TabIndex = 1;
            this.label14.Text = "↓";
            // 
            // spinEdit영업이익율
            // 
            this.spinEdit영업이익율.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.spinEdit영업이익율.EditValue = new decimal(new int[] {
            6,
            0,
            0,
            0});
            this.spinEdit영업이익율.Location = new System.Drawing.Point(218, 35);
            this.spinEdit영업이익율.Name = "spinEdit영업이익율";
            this.spinEdit영업이익율.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.spinEdit영업이익율.Properties.Mask.EditMask = "###\\%";
            this.spinEdit영업이익율.Properties.MaxValue = new decimal(new int[] {
            500,
            0,
            0,
            0});
            this.spinEdit영업이익율.Properties.MinValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.spinEdit영업이익율.Properties.UseMaskAsDisplayFormat = true;
            this.spinEdit영업이익율.Size = new System.Drawing.Size(71, 22);
            this.spinEdit영업이익율.TabIndex = 13;
            this.spinEdit영업이익율.EditValueChanged += new System.EventHandler(this.spinEdit영업이익율_EditValueChanged);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(19, 72);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(29, 15);
            this.label7.TabIndex = 1;
            this.label7.Text = "ROE";
            // 
            // checkEdit부채
            // 
            this.checkEdit부채.EditValue = true;
            this.checkEdit부채.Location = new System.Drawing.Point(317, 121);
            this.checkEdit부채.Name = "checkEdit부채";
            this.checkEdit부채.Properties.Caption = "";
            this.checkEdit부채.Properties.CheckBoxOptions.Style = DevExpress.XtraEditors.Controls.CheckBoxStyle.CheckBox11x11Skinned;
            this.checkEdit부채.Properties.CheckBoxOptions.SvgImageSize = new System.Drawing.Size(30, 30);
            this.checkEdit부채.Size = new System.Drawing.Size(33, 34);
            this.checkEdit부채.TabIndex = 20;
            this.checkEdit부채.CheckedChanged += new System.EventHandler(this.checkEdit부채_CheckedChanged);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(19, 102);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(31, 15);
            this.label8.TabIndex = 1;
            this.label8.Text = "ROA";
            // 
            // checkEditROA
            // 
            this.checkEditROA.EditValue = true;
            this.checkEditROA.Location = new System.Drawing.Point(317, 90);
            this.checkEditROA.Name = "checkEditROA";
            this.checkEditROA.Properties.Caption = "";
            this.checkEditROA.Properties.CheckBoxOptions.Style = DevExpress.XtraEditors.Controls.CheckBoxStyle.CheckBox11x11Skinned;
            this.checkEditROA.Properties.CheckBoxOptions.SvgImageSize = new System.Drawing.Size(30, 30);
            this.checkEditROA.Size = new System.Drawing.Size(33, 34);
            this.checkEditROA.TabIndex = 18;
            this.checkEditROA.CheckedChanged += new System.EventHandler(this.checkEditROA_CheckedChanged);
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(19, 133);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(55, 15);
            this.label9.TabIndex = 1;
            this.label9.Text = "부채비율";
            // 
            // checkEditROE
            // 
            this.checkEditROE.EditValue = true;
            this.checkEditROE.Location = new System.Drawing.Point(317, 60);
            this.checkEditROE.Name = "checkEditROE";
            this.checkEditROE.Properties.Caption = "";
            this.checkEditROE.Properties.CheckBoxOptions.Style = DevExpress.XtraEditors.Controls.CheckBoxStyle.CheckBox11x11Skinned;
            this.checkEditROE.Properties.CheckBoxOptions.SvgImageSize = new System.Drawing.Size(30, 30);
            this.checkEditROE.Size = new System.Drawing.Size(33, 34);
            this.checkEditROE.TabIndex = 16;
            this.checkEditROE.CheckedChanged += new System.EventHandler(this.checkEditROE_CheckedChanged);
            // 
            // checkEdit영업이익율
            // 
            this.checkEdit영업이익율.EditValue = true;
            this.checkEdit영업이익율.Location = new System.Drawing.Point(317, 28);
            this.checkEdit영업이익율.Name = "checkEdit영업이익율";
            this.checkEdit영업이익율.Properties.Caption = "";
            this.checkEdit영업이익율.Properties.CheckBoxOptions.Style = DevExpress.XtraEditors.Controls.CheckBoxStyle.CheckBox11x11Skinned;
            this.checkEdit영업이익율.Properties.CheckBoxOptions.SvgImageSize = new System.Drawing.Size(30, 30);
            this.checkEdit영업이익율.Size = new System.Drawing.Size(33, 34);
            this.checkEdit영업이익율.TabIndex = 14;
            this.checkEdit영업이익율.CheckedChanged += new System.EventHandler(this.checkEdit영업이익율_CheckedChanged);
            // 
            // groupControl1
            // 
            this.groupControl1.Controls.Add(this.checkEdit4);
            this.groupControl1.Controls.Add(this.checkEdit3);
            this.groupControl1.Controls.Add(this.checkEdit2);
            this.groupControl1.Controls.Add(this.checkEdit1);
            this.groupControl1.Location = new System.Drawing.Point(13, 479);
            this.groupControl1.Name = "groupControl1";
            this.groupControl1.Size = new System.Drawing.Size(378, 68);
            this.groupControl1.TabIndex = 12;
            this.groupControl1.Text = "반복 발굴 종목 제거";
            // 
            // checkEdit4
            // 
            this.checkEdit4.Location = new System.Drawing.Point(271, 37);
            this.checkEdit4.Name = "checkEdit4";
            this.checkEdit4.Properties.Caption = "4회 이상";
            this.checkEdit4.Properties.CheckBoxOptions.Style = DevExpress.XtraEditors.Controls.CheckBoxStyle.SvgToggle2;
            this.checkEdit4.Size = new System.Drawing.Size(75, 20);
            this.checkEdit4.TabIndex = 25;
            this.checkEdit4.CheckedChanged += new System.EventHandler(this.checkEdit4_CheckedChanged);
            // 
            // checkEdit3
            // 
            this.checkEdit3.Location = new System.Drawing.Point(189, 37);
            this.checkEdit3.Name = "checkEdit3";
            this.checkEdit3.Properties.Caption = "3회 이상";
            this.checkEdit3.Properties.CheckBoxOptions.Style = DevExpress.XtraEditors.Controls.CheckBoxStyle.SvgToggle2;
            this.checkEdit3.Size = new System.Drawing.Size(75, 20);
            this.checkEdit3.TabIndex = 24;
            this.checkEdit3.CheckedChanged += new System.EventHandler(this.checkEdit3_CheckedChanged);
            // 
            // checkEdit2
            // 
            this.checkEdit2.Location = new System.Drawing.Point(108, 37);
            this.checkEdit2.Name = "checkEdit2";
            this.checkEdit2.Properties.Caption = "2회 이상";
            this.checkEdit2.Properties.CheckBoxOptions.Style = DevExpress.XtraEditors.Controls.CheckBoxStyle.SvgToggle2;
            this.checkEdit2.Size = new System.Drawing.Size(75, 20);
            this.checkEdit2.TabIndex = 23;
            this.checkEdit2.CheckedChanged += new System.EventHandler(this.checkEdit2_CheckedChanged);
            // 
            // checkEdit1
            // 
            this.checkEdit1.EditValue = true;
            this.checkEdit1.Location = new System.Drawing.Point(23, 37);
            this.checkEdit1.Name = "checkEdit1";
            this.checkEdit1.Properties.Caption = "제거 없음";
            this.checkEdit1.Properties.CheckBoxOptions.Style = DevExpress.XtraEditors.Controls.CheckBoxStyle.SvgToggle2;
            this.checkEdit1.Size = new System.Drawing.Size(75, 20);
            this.checkEdit1.TabIndex = 22;
            this.checkEdit1.CheckedChanged += new System.EventHandler(this.checkEdit1_CheckedChanged);
            // 
            // groupControl2
            // 
            this.groupControl2.Controls.Add(this.spinEdit가격To);
            this.groupControl2.Controls.Add(this.spinEdit가격From);
            this.groupControl2.Controls.Add(this.label1);
            this.groupControl2.Controls.Add(this.label15);
            this.groupControl2.Controls.Add(this.checkEdit가격);
            this.groupControl2.Controls.Add(this.label2);
            this.groupControl2.Controls.Add(this.checkEdit등락율);
            this.groupControl2.Controls.Add(this.label16);
            this.groupControl2.Controls.Add(this.spinEdit등락율To);
            this.groupControl2.Controls.Add(this.spinEdit등락율From);
            this.groupControl2.Location = new System.Drawing.Point(12, 13);
            this.groupControl2.Name = "groupControl2";
            this.groupControl2.Size = new System.Drawing.Size(378, 97);
            this.groupControl2.TabIndex = 13;
            this.groupControl2.Text = "기본 필터";
            // 
            // spinEdit가격To
            // 
            this.spinEdit가격To.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spinEdit가격To.Location = new System.Drawing.Point(218, 63);
            this.spinEdit가격To.Name = "spinEdit가격To";
            this.spinEdit가격To.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.spinEdit가격To.Properties.Mask.EditMask = "N0";
            this.spinEdit가격To.Properties.MaxValue = new decimal(new int[] {
            20000000,
            0,
            0,
            0});
            this.spinEdit가격To.Properties.UseMaskAsDisplayFormat = true;
            this.spinEdit가격To.Size = new System.Drawing.Size(90, 22);
            this.spinEdit가격To.TabIndex = 4;
            this.spinEdit가격To.EditValueChanged += new System.EventHandler(this.spinEdit가격To_EditValueChanged);
            // 
            // spinEdit가격From
            // 
            this.spinEdit가격From.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spinEdit가격From.Location = new System.Drawing.Point(104, 62);
            this.spinEdit가격From.Name = "spinEdit가격From";
            this.spinEdit가격From.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.spinEdit가격From.Properties.Mask.EditMask = "N0";
            this.spinEdit가격From.Properties.MaxValue = new decimal(new int[] {
            20000000,
            0,
            0,
            0});
            this.spinEdit가격From.Properties.UseMaskAsDisplayFormat = true;
            this.spinEdit가격From.Size = new System.Drawing.Size(90, 22);
            this.spinEdit가격From.TabIndex = 3;
            this.spinEdit가격From.EditValueChanged += new System.EventHandler(this.spinEdit가격From_EditValueChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(19, 37);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(43, 15);
            this.label1.TabIndex = 1;
            this.label1.Text = "등락율";
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(199, 37);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(15, 15);
            this.label15.TabIndex = 1;
            this.label15.Text = "~";
            // 
            // checkEdit가격
            // 
            this.checkEdit가격.EditValue = true;
            this.checkEdit가격.Location = new System.Drawing.Point(317, 57);
            this.checkEdit가격.Name = "checkEdit가격";
            this.checkEdit가격.Properties.Caption = "";
            this.checkEdit가격.Properties.CheckBoxOptions.Style = DevExpress.XtraEditors.Controls.CheckBoxStyle.CheckBox11x11Skinned;
            this.checkEdit가격.Properties.CheckBoxOptions.SvgImageSize = new System.Drawing.Size(30, 30);
            this.checkEdit가격.Size = new System.Drawing.Size(33, 34);
            this.checkEdit가격.TabIndex = 5;
            this.checkEdit가격.CheckedChanged += new System.EventHandler(this.checkEdit가격_CheckedChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(19, 66);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(31, 15);
            this.label2.TabIndex = 1;
            this.label2.Text = "가격";
            // 
            // checkEdit등락율
            // 
            this.checkEdit등락율.EditValue = true;
            this.checkEdit등락율.Location = new System.Drawing.Point(317, 28);
            this.checkEdit등락율.Name = "checkEdit등락율";
            this.checkEdit등락율.Properties.Caption = "";
            this.checkEdit등락율.Properties.CheckBoxOptions.Style = DevExpress.XtraEditors.Controls.CheckBoxStyle.CheckBox11x11Skinned;
            this.checkEdit등락율.Properties.CheckBoxOptions.SvgImageSize = new System.Drawing.Size(30, 30);
            this.checkEdit등락율.Size = new System.Drawing.Size(33, 34);
            this.checkEdit등락율.TabIndex = 2;
            this.checkEdit등락율.CheckedChanged += new System.EventHandler(this.checkEdit등락율_CheckedChanged);
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(199, 66);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(15, 15);
            this.label16.TabIndex = 1;
            this.label16.Text = "~";
            // 
            // spinEdit등락율To
            // 
            this.spinEdit등락율To.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.spinEdit등락율To.EditValue = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.spinEdit등락율To.Location = new System.Drawing.Point(218, 34);
            this.spinEdit등락율To.Name = "spinEdit등락율To";
            this.spinEdit등락율To.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.spinEdit등락율To.Properties.Mask.EditMask = "###\\%";
            this.spinEdit등락율To.Properties.MaxValue = new decimal(new int[] {
            500,
            0,
            0,
            0});
            this.spinEdit등락율To.Properties.MinValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.spinEdit등락율To.Properties.UseMaskAsDisplayFormat = true;
            this.spinEdit등락율To.Size = new System.Drawing.Size(90, 22);
            this.spinEdit등락율To.TabIndex = 1;
            this.spinEdit등락율To.EditValueChanged += new System.EventHandler(this.spinEdit등락율To_EditValueChanged);
            // 
            // spinEdit등락율From
            // 
            this.spinEdit등락율From.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.spinEdit등락율From.EditValue = new decimal(new int[] {
            100,
            0,
            0,
            -2147483648});
            this.spinEdit등락율From.Location = new System.Drawing.Point(104, 34);
            this.spinEdit등락율From.Name = "spinEdit등락율From";
            this.spinEdit등락율From.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.spinEdit등락율From.Properties.Mask.EditMask = "###\\%";
            this.spinEdit등락율From.Properties.MaskSettings.Set("hideInsignificantZeros", null);
            this.spinEdit등락율From.Properties.MaxValue = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.spinEdit등락율From.Properties.MinValue = new decimal(new int[] {
            100,
            0,
            0,
            -2147483648});
            this.spinEdit등락율From.Properties.UseMaskAsDisplayFormat = true;
            this.spinEdit등락율From.Size = new System.Drawing.Size(90, 22);
            this.spinEdit등락율From.TabIndex = 0;
            this.spinEdit등락율From.EditValueChanged += new System.EventHandler(this.spinEdit등락율From_EditValueChanged);
            // 
            // groupControl3
            // 
            this.groupControl3.Controls.Add(this.checkEditTOTAL5);
            this.groupControl3.Controls.Add(this.checkEdit코스닥);
            this.groupControl3.Controls.Add(this.checkEditTOTAL4);
            this.groupControl3.Controls.Add(this.label5);
            this.groupControl3.Controls.Add(this.checkEditTOTAL3);
            this.groupControl3.Controls.Add(this.label4);
            this.groupControl3.Controls.Add(this.checkEditTOTAL2);
            this.groupControl3.Controls.Add(this.label3);
            this.groupControl3.Controls.Add(this.checkEditTOTAL1);
            this.groupControl3.Controls.Add(this.checkEdit코스피);
            this.groupControl3.Location = new System.Drawing.Point(12, 115);
            this.groupControl3.Name = "groupControl3";
            this.groupControl3.Size = new System.Drawing.Size(377, 161);
            this.groupControl3.TabIndex = 15;
            this.groupControl3.Text = "검색 기업";
            // 
            // checkEditTOTAL5
            // 
            this.checkEditTOTAL5.EditValue = true;
            this.checkEditTOTAL5.Location = new System.Drawing.Point(233, 124);
            this.checkEditTOTAL5.Name = "checkEditTOTAL5";
            this.checkEditTOTAL5.Properties.Caption = "2,500억 미만";
            this.checkEditTOTAL5.Size = new System.Drawing.Size(95, 20);
            this.checkEditTOTAL5.TabIndex = 12;
            this.checkEditTOTAL5.CheckedChanged += new System.EventHandler(this.checkEditTOTAL5_CheckedChanged);
            // 
            // checkEdit코스닥
            // 
            this.checkEdit코스닥.EditValue = true;
            this.checkEdit코스닥.Location = new System.Drawing.Point(317, 61);
            this.checkEdit코스닥.Name = "checkEdit코스닥";
            this.checkEdit코스닥.Properties.Caption = "";
            this.checkEdit코스닥.Properties.CheckBoxOptions.Style = DevExpress.XtraEditors.Controls.CheckBoxStyle.CheckBox11x11Skinned;
            this.checkEdit코스닥.Properties.CheckBoxOptions.SvgImageSize = new System.Drawing.Size(30, 30);
            this.checkEdit코스닥.Size = new System.Drawing.Size(33, 34);
            this.checkEdit코스닥.TabIndex = 7;
            this.checkEdit코스닥.CheckedChanged += new System.EventHandler(this.checkEdit코스닥_CheckedChanged);
            // 
            // checkEditTOTAL4
            // 
            this.checkEditTOTAL4.EditValue = true;
            this.checkEditTOTAL4.Location = new System.Drawing.Point(104, 124);
            this.checkEditTOTAL4.Name = "checkEditTOTAL4";
            this.checkEditTOTAL4.Properties.Caption = "2,500억 ~ 5,000억";
            this.checkEditTOTAL4.Size = new System.Drawing.Size(123, 20);
            this.checkEditTOTAL4.TabIndex = 11;
            this.checkEditTOTAL4.CheckedChanged += new System.EventHandler(this.checkEditTOTAL4_CheckedChanged);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(19, 100);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(55, 15);
            this.label5.TabIndex = 1;
            this.label5.Text = "시가총액";
            // 
            // checkEditTOTAL3
            // 
            this.checkEditTOTAL3.EditValue = true;
            this.checkEditTOTAL3.Location = new System.Drawing.Point(262, 98);
            this.checkEditTOTAL3.Name = "checkEditTOTAL3";
            this.checkEditTOTAL3.Properties.Caption = "0.5조 ~ 1조";
            this.checkEditTOTAL3.Size = new System.Drawing.Size(87, 20);
            this.checkEditTOTAL3.TabIndex = 10;
            this.checkEditTOTAL3.CheckedChanged += new System.EventHandler(this.checkEditTOTAL3_CheckedChanged);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(19, 70);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(64, 15);
            this.label4.TabIndex = 1;
            this.label4.Text = "코스닥150";
            // 
            // checkEditTOTAL2
            // 
            this.checkEditTOTAL2.EditValue = true;
            this.checkEditTOTAL2.Location = new System.Drawing.Point(183, 98);
            this.checkEditTOTAL2.Name = "checkEditTOTAL2";
            this.checkEditTOTAL2.Properties.Caption = "1조 ~ 3조";
            this.checkEditTOTAL2.Size = new System.Drawing.Size(75, 20);
            this.checkEditTOTAL2.TabIndex = 9;
            this.checkEditTOTAL2.CheckedChanged += new System.EventHandler(this.checkEditTOTAL2_CheckedChanged);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(19, 42);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(64, 15);
            this.label3.TabIndex = 1;
            this.label3.Text = "코스피200";
            // 
            // checkEditTOTAL1
            // 
            this.checkEditTOTAL1.EditValue = true;
            this.checkEditTOTAL1.Location = new System.Drawing.Point(104, 98);
            this.checkEditTOTAL1.Name = "checkEditTOTAL1";
            this.checkEditTOTAL1.Properties.Caption = "3조 이상";
            this.checkEditTOTAL1.Size = new System.Drawing.Size(75, 20);
            this.checkEditTOTAL1.TabIndex = 8;
            this.checkEditTOTAL1.CheckedChanged += new System.EventHandler(this.checkEditTOTAL1_CheckedChanged);
            // 
            // checkEdit코스피
            // 
            this.checkEdit코스피.EditValue = true;
            this.checkEdit코스피.Location = new System.Drawing.Point(317, 33);
            this.checkEdit코스피.Name = "checkEdit코스피";
            this.checkEdit코스피.Properties.Caption = "";
            this.checkEdit코스피.Properties.CheckBoxOptions.Style = DevExpress.XtraEditors.Controls.CheckBoxStyle.CheckBox11x11Skinned;
            this.checkEdit코스피.Properties.CheckBoxOptions.SvgImageSize = new System.Drawing.Size(30, 30);
            this.checkEdit코스피.Size = new System.Drawing.Size(33, 34);
            this.checkEdit코스피.TabIndex = 6;
            this.checkEdit코스피.CheckedChanged += new System.EventHandler(this.checkEdit코스피_CheckedChanged);
            // 
            // hyperlinkLabelControl기본값
            // 
            this.hyperlinkLabelControl기본값.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.hyperlinkLabelControl기본값.Location = new System.Drawing.Point(315, 627);
            this.hyperlinkLabelControl기본값.Name = "hyperlinkLabelControl기본값";
            this.hyperlinkLabelControl기본값.Size = new System.Drawing.Size(76, 15);
            this.hyperlinkLabelControl기본값.TabIndex = 29;
            this.hyperlinkLabelControl기본값.Text = "필터링 기본값";
            this.hyperlinkLabelControl기본값.Click += new System.EventHandler(this.hyperlinkLabelControl기본값_Click);
            // 
            // PageSub_Filter
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.hyperlinkLabelControl기본값);
            this.Controls.Add(this.groupControl5);
            this.Controls.Add(this.simpleButton적용);
            this.Controls.Add(this.groupControl4);
            this.Controls.Add(this.groupControl1);
            this.Controls.Add(this.groupControl2);
            this.Controls.Add(this.groupControl3);
            this.Font = new Font("맑은 고딕", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(129)));
            this.Margin = new Padding(3, 4, 3, 4);
            this.Name = "PageSub_Filter";
            this.Size = new System.Drawing.Size(401, 697);
            ((System.ComponentModel.ISupportInitialize)(this.groupControl5)).EndInit();
            this.groupControl5.ResumeLayout(false);
            this.groupControl5.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.timeEdit시간To.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.timeEdit시간From.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit발굴시간.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl4)).EndInit();
            this.groupControl4.ResumeLayout(false);
            this.groupControl4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit적자기업.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditDEBT.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditROA.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditROE.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEdit영업이익율.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit부채.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditROA.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditROE.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit영업이익율.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
            this.groupControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit4.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit3.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl2)).EndInit();
            this.groupControl2.ResumeLayout(false);
            this.groupControl2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.spinEdit가격To.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEdit가격From.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit가격.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit등락율.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEdit등락율To.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEdit등락율From.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl3)).EndInit();
            this.groupControl3.ResumeLayout(false);
            this.groupControl3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditTOTAL5.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit코스닥.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditTOTAL4.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditTOTAL3.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditTOTAL2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditTOTAL1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit코스피.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private SimpleButton simpleButton적용;
        private GroupControl groupControl4;
        private Label label10;
        private Label label6;
        private CheckEdit checkEdit적자기업;
        private Label label11;
        private SpinEdit spinEditDEBT;
        private Label label12;
        private SpinEdit spinEditROA;
        private Label label13;
        private SpinEdit spinEditROE;
        private Label label14;
        private SpinEdit spinEdit영업이익율;
        private Label label7;
        private CheckEdit checkEdit부채;
        private Label label8;
        private CheckEdit checkEditROA;
        private Label label9;
        private CheckEdit checkEditROE;
        private CheckEdit checkEdit영업이익율;
        private GroupControl groupControl1;
        private GroupControl groupControl2;
        private Label label1;
        private Label label15;
        private CheckEdit checkEdit가격;
        private Label label2;
        private CheckEdit checkEdit등락율;
        private Label label16;
        private SpinEdit spinEdit등락율To;
        private SpinEdit spinEdit등락율From;
        private GroupControl groupControl3;
        private CheckEdit checkEditTOTAL5;
        private CheckEdit checkEdit코스닥;
        private CheckEdit checkEditTOTAL4;
        private Label label5;
        private CheckEdit checkEditTOTAL3;
        private Label label4;
        private CheckEdit checkEditTOTAL2;
        private Label label3;
        private CheckEdit checkEditTOTAL1;
        private CheckEdit checkEdit코스피;
        private CheckEdit checkEdit4;
        private CheckEdit checkEdit3;
        private CheckEdit checkEdit2;
        private CheckEdit checkEdit1;
        private HyperlinkLabelControl hyperlinkLabelControl기본값;
        private SpinEdit spinEdit가격To;
        private SpinEdit spinEdit가격From;
    }
}
