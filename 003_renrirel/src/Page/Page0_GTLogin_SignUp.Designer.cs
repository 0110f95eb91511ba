namespace renrirel.Page
{
    partial class Page0_GTLogin_SignUp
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

        #region Component Designer generated code

        private void InitializeComponent()
        {
            DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions1 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject1 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject2 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject3 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject4 = new DevExpress.Utils.SerializableAppearanceObject();
            this.buttonEdit비밀번호2 = new DevExpress.XtraEditors.ButtonEdit();
            this.buttonEdit비밀번호1 = new DevExpress.XtraEditors.ButtonEdit();
            this.labelControl생일메시지 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl비번메시지2 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl실명메시지 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl아이디메시지 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl비번메시지1 = new DevExpress.XtraEditors.LabelControl();
            this.simpleButton확인 = new DevExpress.XtraEditors.SimpleButton();
            this.tableLayoutPanel6 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel7 = new System.Windows.Forms.TableLayoutPanel();
            this.panel로그인 = new System.Windows.Forms.Panel();
            this.tableLayoutPanel8 = new System.Windows.Forms.TableLayoutPanel();
            this.panel4 = new System.Windows.Forms.Panel();
            this.simpleButton취소 = new DevExpress.XtraEditors.SimpleButton();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel4 = new System.Windows.Forms.TableLayoutPanel();
            this.groupControl4 = new DevExpress.XtraEditors.GroupControl();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.memoEdit수집동의서 = new DevExpress.XtraEditors.MemoEdit();
            this.panel2 = new System.Windows.Forms.Panel();
            this.radioButton수집동의 = new System.Windows.Forms.RadioButton();
            this.radioButton수집미동의 = new System.Windows.Forms.RadioButton();
            this.groupControl3 = new DevExpress.XtraEditors.GroupControl();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.memoEdit약관 = new DevExpress.XtraEditors.MemoEdit();
            this.panel1 = new System.Windows.Forms.Panel();
            this.radioButton약관동의 = new System.Windows.Forms.RadioButton();
            this.radioButton약관미동의 = new System.Windows.Forms.RadioButton();
            this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
            this.buttonEdit생년월일 = new DevExpress.XtraEditors.ButtonEdit();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.textEdit아이디 = new DevExpress.XtraEditors.TextEdit();
            this.simpleButton실명인증 = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton주소찾기 = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton중복확인 = new DevExpress.XtraEditors.SimpleButton();
            this.labelControl8 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl11 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl7 = new DevExpress.XtraEditors.LabelControl();
            this.textEdit추천인 = new DevExpress.XtraEditors.TextEdit();
            this.textEdit실명 = new DevExpress.XtraEditors.TextEdit();
            this.labelControl9 = new DevExpress.XtraEditors.LabelControl();
            this.textEdit핸드폰 = new DevExpress.XtraEditors.TextEdit();
            this.textEdit상세주소 = new DevExpress.XtraEditors.TextEdit();
            this.textEdit우편번호 = new DevExpress.XtraEditors.TextEdit();
            this.labelControl추천인 = new DevExpress.XtraEditors.LabelControl();
            this.textEdit기본주소 = new DevExpress.XtraEditors.TextEdit();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.buttonEdit비밀번호2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.buttonEdit비밀번호1.Properties)).BeginInit();
            this.tableLayoutPanel6.SuspendLayout();
            this.tableLayoutPanel7.SuspendLayout();
            this.panel로그인.SuspendLayout();
            this.tableLayoutPanel8.SuspendLayout();
            this.panel4.SuspendLayout();
            this.tableLayoutPanel3.SuspendLayout();
            this.tableLayoutPanel4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl4)).BeginInit();
            this.groupControl4.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.memoEdit수집동의서.Properties)).BeginInit();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl3)).BeginInit();
            this.groupControl3.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.memoEdit약관.Properties)).BeginInit();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
            this.groupControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.buttonEdit생년월일.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit아이디.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit추천인.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit실명.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit핸드폰.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit상세주소.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit우편번호.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit기본주소.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // buttonEdit비밀번호2
            // 
            this.buttonEdit비밀번호2.Location = new System.Drawing.Point(142, 109);
            this.buttonEdit비밀번호2.Name = "buttonEdit비밀번호2";
            this.buttonEdit비밀번호2.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.buttonEdit비밀번호2.Properties.UseMaskAsDisplayFormat = true;
            this.buttonEdit비밀번호2.Properties.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.buttonEdit비밀번호2_ButtonClick);
            this.buttonEdit비밀번호2.Size = new System.Drawing.Size(161, 20);
            this.buttonEdit비밀번호2.TabIndex = 3;
            this.buttonEdit비밀번호2.EditValueChanged += new System.EventHandler(this.buttonEdit비밀번호2_EditValueChanged);
            // 
            // buttonEdit비밀번호1
            // 
            this.buttonEdit비밀번호1.Location = new System.Drawing.Point(142, 81);
            this.buttonEdit비밀번호1.Name = "buttonEdit비밀번호1";
            this.buttonEdit비밀번호1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.buttonEdit비밀번호1.Properties.UseMaskAsDisplayFormat = true;
            this.buttonEdit비밀번호1.Properties.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.buttonEdit비밀번호1_ButtonClick);
            this.buttonEdit비밀번호1.Size = new System.Drawing.Size(161, 20);
            this.buttonEdit비밀번호1.TabIndex = 2;
            this.buttonEdit비밀번호1.EditValueChanged += new System.EventHandler(this.buttonEdit비밀번호1_EditValueChanged);
            // 
            // labelControl생일메시지
            // 
            this.labelControl생일메시지.Appearance.Font = new System.Drawing.Font("맑은 고딕", 8F);
            this.labelControl생일메시지.Appearance.Options.UseFont = true;
            this.labelControl생일메시지.Location = new System.Drawing.Point(248, 187);
            this.labelControl생일메시지.Name = "labelControl생일메시지";
            this.labelControl생일메시지.Size = new System.Drawing.Size(0, 13);
            this.labelControl생일메시지.TabIndex = 13;
            this.labelControl생일메시지.Visible = false;
            // 
            // labelControl비번메시지2
            // 
            this.labelControl비번메시지2.Appearance.Font = new System.Drawing.Font("맑은 고딕", 8F);
            this.labelControl비번메시지2.Appearance.Options.UseFont = true;
            this.labelControl비번메시지2.Location = new System.Drawing.Point(309, 115);
            this.labelControl비번메시지2.Name = "labelControl비번메시지2";
            this.labelControl비번메시지2.Size = new System.Drawing.Size(0, 13);
            this.labelControl비번메시지2.TabIndex = 13;
            this.labelControl비번메시지2.Visible = false;
            // 
            // labelControl실명메시지
            // 
            this.labelControl실명메시지.Appearance.Font = new System.Drawing.Font("맑은 고딕", 8F);
            this.labelControl실명메시지.Appearance.Options.UseFont = true;
            this.labelControl실명메시지.Location = new System.Drawing.Point(309, 160);
            this.labelControl실명메시지.Name = "labelControl실명메시지";
            this.labelControl실명메시지.Size = new System.Drawing.Size(0, 13);
            this.labelControl실명메시지.TabIndex = 13;
            this.labelControl실명메시지.Visible = false;
            // 
            // labelControl아이디메시지
            // 
            this.labelControl아이디메시지.Appearance.Font = new System.Drawing.Font("맑은 고딕", 8F);
            this.labelControl아이디메시지.Appearance.Options.UseFont = true;
            this.labelControl아이디메시지.Location = new System.Drawing.Point(309, 58);
            this.labelControl아이디메시지.Name = "labelControl아이디메시지";
            this.labelControl아이디메시지.Size = new System.Drawing.Size(0, 13);
            this.labelControl아이디메시지.TabIndex = 13;
            this.labelControl아이디메시지.Visible = false;
            // 
            // labelControl비번메시지1
            // 
            this.labelControl비번메시지1.Appearance.Font = new System.Drawing.Font("맑은 고딕", 8F);
            this.labelControl비번메시지1.Appearance.Options.UseFont = true;
            this.labelControl비번메시지1.Location = new System.Drawing.Point(309, 84);
            this.labelControl비번메시지1.Name = "labelControl비번메시지1";
            this.labelControl비번메시지1.Size = new System.Drawing.Size(0, 13);
            this.labelControl비번메시지1.TabIndex = 13;
            this.labelControl비번메시지1.Visible = false;
            // 
            // simpleButton확인
            // 
            this.simpleButton확인.Appearance.BackColor = System.Drawing.Color.WhiteSmoke;
            this.simpleButton확인.Appearance.Options.UseBackColor = true;
            this.simpleButton확인.Location = new System.Drawing.Point(323, 12);
            this.simpleButton확인.Name = "simpleButton확인";
            this.simpleButton확인.Size = new System.Drawing.Size(196, 38);
            this.simpleButton확인.TabIndex = 13;
            this.simpleButton확인.Text = "확인";
            this.simpleButton확인.Click += new System.EventHandler(this.simpleButton확인_Click);
            // 
            // tableLayoutPanel6
            // 
            this.tableLayoutPanel6.ColumnCount = 1;
            this.tableLayoutPanel6.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel6.Controls.Add(this.tableLayoutPanel7, 0, 1);
            this.tableLayoutPanel6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel6.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel6.Name = "tableLayoutPanel6";
            this.tableLayoutPanel6.RowCount = 3;
            this.tableLayoutPanel6.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel6.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 520F));
            this.tableLayoutPanel6.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel6.Size = new System.Drawing.Size(1169, 607);
            this.tableLayoutPanel6.TabIndex = 5;
            // 
            // tableLayoutPanel7
            // 
            this.tableLayoutPanel7.ColumnCount = 3;
            this.tableLayoutPanel7.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel7.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 1000F));
            this.tableLayoutPanel7.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel7.Controls.Add(this.panel로그인, 1, 0);
            this.tableLayoutPanel7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel7.Location = new System.Drawing.Point(3, 46);
            this.tableLayoutPanel7.Name = "tableLayoutPanel7";
            this.tableLayoutPanel7.RowCount = 1;
            this.tableLayoutPanel7.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel7.Size = new System.Drawing.Size(1163, 514);
            this.tableLayoutPanel7.TabIndex = 4;
            // 
            // panel로그인
            // 
            this.panel로그인.Controls.Add(this.tableLayoutPanel8);
            this.panel로그인.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel로그인.Location = new System.Drawing.Point(84, 3);
            this.panel로그인.Name = "panel로그인";
            this.panel로그인.Size = new System.Drawing.Size(994, 508);
            this.panel로그인.TabIndex = 3;
            // 
            // tableLayoutPanel8
            // 
            this.tableLayoutPanel8.ColumnCount = 1;
            this.tableLayoutPanel8.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel8.Controls.Add(this.panel4, 0, 2);
            this.tableLayoutPanel8.Controls.Add(this.tableLayoutPanel3, 0, 1);
            this.tableLayoutPanel8.Controls.Add(this.labelControl6, 0, 0);
            this.tableLayoutPanel8.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel8.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel8.Name = "tableLayoutPanel8";
            this.tableLayoutPanel8.RowCount = 3;
            this.tableLayoutPanel8.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 32F));
            this.tableLayoutPanel8.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel8.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 60F));
            this.tableLayoutPanel8.Size = new System.Drawing.Size(994, 508);
            this.tableLayoutPanel8.TabIndex = 5;
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.simpleButton확인);
            this.panel4.Controls.Add(this.simpleButton취소);
            this.panel4.Location = new System.Drawing.Point(0, 448);
            this.panel4.Margin = new System.Windows.Forms.Padding(0);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(990, 56);
            this.panel4.TabIndex = 8;
            // 
            // simpleButton취소
            // 
            this.simpleButton취소.Appearance.BackColor = System.Drawing.Color.WhiteSmoke;
            this.simpleButton취소.Appearance.Options.UseBackColor = true;
            this.simpleButton취소.Location = new System.Drawing.Point(524, 12);
            this.simpleButton취소.Name = "simpleButton취소";
            this.simpleButton취소.Size = new System.Drawing.Size(196, 38);
            this.simpleButton취소.TabIndex = 14;
            this.simpleButton취소.Text = "취소";
            this.simpleButton취소.Click += new System.EventHandler(this.simpleButton취소_Click);
            // 
            // tableLayoutPanel3
            // 
            this.tableLayoutPanel3.ColumnCount = 2;
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 569F));
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel3.Controls.Add(this.tableLayoutPanel4, 1, 0);
            this.tableLayoutPanel3.Controls.Add(this.groupControl1, 0, 0);
            this.tableLayoutPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel3.Location = new System.Drawing.Point(3, 35);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            this.tableLayoutPanel3.RowCount = 1;
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 410F));
            this.tableLayoutPanel3.Size = new System.Drawing.Size(988, 410);
            this.tableLayoutPanel3.TabIndex = 7;
            // 
            // tableLayoutPanel4
            // 
            this.tableLayoutPanel4.ColumnCount = 1;
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel4.Controls.Add(this.groupControl4, 0, 1);
            this.tableLayoutPanel4.Controls.Add(this.groupControl3, 0, 0);
            this.tableLayoutPanel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel4.Location = new System.Drawing.Point(569, 0);
            this.tableLayoutPanel4.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel4.Name = "tableLayoutPanel4";
            this.tableLayoutPanel4.RowCount = 2;
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel4.Size = new System.Drawing.Size(419, 410);
            this.tableLayoutPanel4.TabIndex = 8;
            // 
            // groupControl4
            // 
            this.groupControl4.Controls.Add(this.tableLayoutPanel2);
            this.groupControl4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupControl4.Location = new System.Drawing.Point(0, 205);
            this.groupControl4.Margin = new System.Windows.Forms.Padding(0);
            this.groupControl4.Name = "groupControl4";
            this.groupControl4.Size = new System.Drawing.Size(419, 205);
            this.groupControl4.TabIndex = 7;
            this.groupControl4.Text = "※ 개인정보 수집/제공 동의서";
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.ColumnCount = 1;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.Controls.Add(this.memoEdit수집동의서, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.panel2, 0, 1);
            this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel2.Location = new System.Drawing.Point(2, 23);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 2;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel2.Size = new System.Drawing.Size(415, 180);
            this.tableLayoutPanel2.TabIndex = 0;
            // 
            // memoEdit수집동의서
            // 
            this.memoEdit수집동의서.Dock = System.Windows.Forms.DockStyle.Fill;
            this.memoEdit수집동의서.Location = new System.Drawing.Point(3, 3);
            this.memoEdit수집동의서.Name = "memoEdit수집동의서";
            this.memoEdit수집동의서.Properties.ReadOnly = true;
            this.memoEdit수집동의서.Properties.UseReadOnlyAppearance = false;
            this.memoEdit수집동의서.Size = new System.Drawing.Size(409, 144);
            this.memoEdit수집동의서.TabIndex = 2;
            this.memoEdit수집동의서.TabStop = false;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.radioButton수집동의);
            this.panel2.Controls.Add(this.radioButton수집미동의);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(3, 153);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(409, 24);
            this.panel2.TabIndex = 3;
            // 
            // radioButton수집동의
            // 
            this.radioButton수집동의.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.radioButton수집동의.AutoSize = true;
            this.radioButton수집동의.Location = new System.Drawing.Point(295, 2);
            this.radioButton수집동의.Name = "radioButton수집동의";
            this.radioButton수집동의.Size = new System.Drawing.Size(45, 18);
            this.radioButton수집동의.TabIndex = 12;
            this.radioButton수집동의.TabStop = true;
            this.radioButton수집동의.Text = "동의";
            this.radioButton수집동의.UseVisualStyleBackColor = true;
            // 
            // radioButton수집미동의
            // 
            this.radioButton수집미동의.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.radioButton수집미동의.AutoSize = true;
            this.radioButton수집미동의.Checked = true;
            this.radioButton수집미동의.Location = new System.Drawing.Point(352, 2);
            this.radioButton수집미동의.Name = "radioButton수집미동의";
            this.radioButton수집미동의.Size = new System.Drawing.Size(55, 18);
            this.radioButton수집미동의.TabIndex = 16;
            this.radioButton수집미동의.TabStop = true;
            this.radioButton수집미동의.Text = "미동의";
            this.radioButton수집미동의.UseVisualStyleBackColor = true;
            // 
            // groupControl3
            // 
            this.groupControl3.Controls.Add(this.tableLayoutPanel1);
            this.groupControl3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupControl3.Location = new System.Drawing.Point(0, 0);
            this.groupControl3.Margin = new System.Windows.Forms.Padding(0);
            this.groupControl3.Name = "groupControl3";
            this.groupControl3.Size = new System.Drawing.Size(419, 205);
            this.groupControl3.TabIndex = 6;
            this.groupControl3.Text = "※ 약관";
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.memoEdit약관, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.panel1, 0, 1);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(2, 23);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(415, 180);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // memoEdit약관
            // 
            this.memoEdit약관.Dock = System.Windows.Forms.DockStyle.Fill;
            this.memoEdit약관.Location = new System.Drawing.Point(3, 3);
            this.memoEdit약관.Name = "memoEdit약관";
            this.memoEdit약관.Properties.ReadOnly = true;
            this.memoEdit약관.Properties.UseReadOnlyAppearance = false;
            this.memoEdit약관.Size = new System.Drawing.Size(409, 144);
            this.memoEdit약관.TabIndex = 2;
            this.memoEdit약관.TabStop = false;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.radioButton약관동의);
            this.panel1.Controls.Add(this.radioButton약관미동의);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(3, 153);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(409, 24);
            this.panel1.TabIndex = 3;
            // 
            // radioButton약관동의
            // 
            this.radioButton약관동의.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.radioButton약관동의.AutoSize = true;
            this.radioButton약관동의.Location = new System.Drawing.Point(295, 3);
            this.radioButton약관동의.Name = "radioButton약관동의";
            this.radioButton약관동의.Size = new System.Drawing.Size(45, 18);
            this.radioButton약관동의.TabIndex = 11;
            this.radioButton약관동의.TabStop = true;
            this.radioButton약관동의.Text = "동의";
            this.radioButton약관동의.UseVisualStyleBackColor = true;
            // 
            // radioButton약관미동의
            // 
            this.radioButton약관미동의.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.radioButton약관미동의.AutoSize = true;
            this.radioButton약관미동의.Checked = true;
            this.radioButton약관미동의.Location = new System.Drawing.Point(352, 3);
            this.radioButton약관미동의.Name = "radioButton약관미동의";
            this.radioButton약관미동의.Size = new System.Drawing.Size(55, 18);
            this.radioButton약관미동의.TabIndex = 15;
            this.radioButton약관미동의.TabStop = true;
            this.radioButton약관미동의.Text = "미동의";
            this.radioButton약관미동의.UseVisualStyleBackColor = true;
            // 
            // groupControl1
            // 
            this.groupControl1.Controls.Add(this.buttonEdit비밀번호2);
            this.groupControl1.Controls.Add(this.buttonEdit비밀번호1);
            this.groupControl1.Controls.Add(this.labelControl생일메시지);
            this.groupControl1.Controls.Add(this.labelControl비번메시지2);
            this.groupControl1.Controls.Add(this.labelControl실명메시지);
            this.groupControl1.Controls.Add(this.labelControl아이디메시지);
            this.groupControl1.Controls.Add(this.labelControl비번메시지1);
            this.groupControl1.Controls.Add(this.buttonEdit생년월일);
            this.groupControl1.Controls.Add(this.labelControl1);
            this.groupControl1.Controls.Add(this.textEdit아이디);
            this.groupControl1.Controls.Add(this.simpleButton실명인증);
            this.groupControl1.Controls.Add(this.simpleButton주소찾기);
            this.groupControl1.Controls.Add(this.simpleButton중복확인);
            this.groupControl1.Controls.Add(this.labelControl8);
            this.groupControl1.Controls.Add(this.labelControl11);
            this.groupControl1.Controls.Add(this.labelControl7);
            this.groupControl1.Controls.Add(this.textEdit추천인);
            this.groupControl1.Controls.Add(this.textEdit실명);
            this.groupControl1.Controls.Add(this.labelControl9);
            this.groupControl1.Controls.Add(this.textEdit핸드폰);
            this.groupControl1.Controls.Add(this.textEdit상세주소);
            this.groupControl1.Controls.Add(this.textEdit우편번호);
            this.groupControl1.Controls.Add(this.labelControl추천인);
            this.groupControl1.Controls.Add(this.textEdit기본주소);
            this.groupControl1.Controls.Add(this.labelControl4);
            this.groupControl1.Controls.Add(this.labelControl3);
            this.groupControl1.Controls.Add(this.labelControl2);
            this.groupControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupControl1.Location = new System.Drawing.Point(0, 0);
            this.groupControl1.Margin = new System.Windows.Forms.Padding(0);
            this.groupControl1.Name = "groupControl1";
            this.groupControl1.Size = new System.Drawing.Size(569, 410);
            this.groupControl1.TabIndex = 5;
            this.groupControl1.Text = "기본정보";
            // 
            // buttonEdit생년월일
            // 
            this.buttonEdit생년월일.Enabled = false;
            this.buttonEdit생년월일.Location = new System.Drawing.Point(336, 259);
            this.buttonEdit생년월일.Name = "buttonEdit생년월일";
            this.buttonEdit생년월일.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Close, "", -1, true, false, false, editorButtonImageOptions1, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject1, serializableAppearanceObject2, serializableAppearanceObject3, serializableAppearanceObject4, "", null, null, DevExpress.Utils.ToolTipAnchor.Default)});
            this.buttonEdit생년월일.Properties.MaskSettings.Set("MaskManagerType", typeof(DevExpress.Data.Mask.DateTimeMaskManager));
            this.buttonEdit생년월일.Properties.UseMaskAsDisplayFormat = true;
            this.buttonEdit생년월일.Size = new System.Drawing.Size(100, 20);
            this.buttonEdit생년월일.TabIndex = 5;
            this.buttonEdit생년월일.Visible = false;
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(25, 56);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(30, 14);
            this.labelControl1.TabIndex = 1;
            this.labelControl1.Text = "아이디";
            // 
            // textEdit아이디
            // 
            this.textEdit아이디.Location = new System.Drawing.Point(142, 53);
            this.textEdit아이디.Name = "textEdit아이디";
            this.textEdit아이디.Properties.Appearance.Options.UseTextOptions = true;
            this.textEdit아이디.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.textEdit아이디.Size = new System.Drawing.Size(100, 20);
            this.textEdit아이디.TabIndex = 0;
            this.textEdit아이디.EditValueChanged += new System.EventHandler(this.textEdit아이디_EditValueChanged);
            // 
            // simpleButton실명인증
            // 
            this.simpleButton실명인증.Location = new System.Drawing.Point(25, 176);
            this.simpleButton실명인증.Name = "simpleButton실명인증";
            this.simpleButton실명인증.Size = new System.Drawing.Size(278, 39);
            this.simpleButton실명인증.TabIndex = 6;
            this.simpleButton실명인증.Text = "실명인증";
            this.simpleButton실명인증.Click += new System.EventHandler(this.simpleButton실명인증_Click);
            // 
            // simpleButton주소찾기
            // 
            this.simpleButton주소찾기.Location = new System.Drawing.Point(439, 314);
            this.simpleButton주소찾기.Name = "simpleButton주소찾기";
            this.simpleButton주소찾기.Size = new System.Drawing.Size(59, 23);
            this.simpleButton주소찾기.TabIndex = 6;
            this.simpleButton주소찾기.Text = "주소찾기";
            this.simpleButton주소찾기.Visible = false;
            this.simpleButton주소찾기.Click += new System.EventHandler(this.simpleButton주소찾기_Click);
            // 
            // simpleButton중복확인
            // 
            this.simpleButton중복확인.Location = new System.Drawing.Point(245, 52);
            this.simpleButton중복확인.Name = "simpleButton중복확인";
            this.simpleButton중복확인.Size = new System.Drawing.Size(59, 23);
            this.simpleButton중복확인.TabIndex = 1;
            this.simpleButton중복확인.Text = "중복확인";
            this.simpleButton중복확인.Click += new System.EventHandler(this.simpleButton중복확인_Click);
            // 
            // labelControl8
            // 
            this.labelControl8.Location = new System.Drawing.Point(219, 290);
            this.labelControl8.Name = "labelControl8";
            this.labelControl8.Size = new System.Drawing.Size(50, 14);
            this.labelControl8.TabIndex = 1;
            this.labelControl8.Text = "핸드폰번호";
            this.labelControl8.Visible = false;
            // 
            // labelControl11
            // 
            this.labelControl11.Location = new System.Drawing.Point(219, 372);
            this.labelControl11.Name = "labelControl11";
            this.labelControl11.Size = new System.Drawing.Size(40, 14);
            this.labelControl11.TabIndex = 1;
            this.labelControl11.Text = "상세주소";
            this.labelControl11.Visible = false;
            // 
            // labelControl7
            // 
            this.labelControl7.Location = new System.Drawing.Point(219, 321);
            this.labelControl7.Name = "labelControl7";
            this.labelControl7.Size = new System.Drawing.Size(20, 14);
            this.labelControl7.TabIndex = 1;
            this.labelControl7.Text = "주소";
            this.labelControl7.Visible = false;
            // 
            // textEdit추천인
            // 
            this.textEdit추천인.EditValue = "JaneDoe";
            this.textEdit추천인.Enabled = false;
            this.textEdit추천인.Location = new System.Drawing.Point(142, 137);
            this.textEdit추천인.Name = "textEdit추천인";
            this.textEdit추천인.Properties.Appearance.Options.UseTextOptions = true;
            this.textEdit추천인.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.textEdit추천인.Properties.ReadOnly = true;
            this.textEdit추천인.Size = new System.Drawing.Size(100, 20);
            this.textEdit추천인.TabIndex = 4;
            this.textEdit추천인.EditValueChanged += new System.EventHandler(this.textEdit실명_EditValueChanged);
            // 
            // textEdit실명
            // 
            this.textEdit실명.Enabled = false;
            this.textEdit실명.Location = new System.Drawing.Point(336, 232);
            this.textEdit실명.Name = "textEdit실명";
            this.textEdit실명.Properties.Appearance.Options.UseTextOptions = true;
            this.textEdit실명.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.textEdit실명.Size = new System.Drawing.Size(100, 20);
            this.textEdit실명.TabIndex = 4;
            this.textEdit실명.Visible = false;
            this.textEdit실명.EditValueChanged += new System.EventHandler(this.textEdit실명_EditValueChanged);
            // 
            // labelControl9
            // 
            this.labelControl9.Location = new System.Drawing.Point(219, 262);
            this.labelControl9.Name = "labelControl9";
            this.labelControl9.Size = new System.Drawing.Size(40, 14);
            this.labelControl9.TabIndex = 1;
            this.labelControl9.Text = "생년월일";
            this.labelControl9.Visible = false;
            // 
            // textEdit핸드폰
            // 
            this.textEdit핸드폰.Enabled = false;
            this.textEdit핸드폰.Location = new System.Drawing.Point(336, 287);
            this.textEdit핸드폰.Name = "textEdit핸드폰";
            this.textEdit핸드폰.Properties.MaskSettings.Set("MaskManagerType", typeof(DevExpress.Data.Mask.RegExpMaskManager));
            this.textEdit핸드폰.Properties.MaskSettings.Set("mask", "\\d{3}\\-[0-9]{4}\\-[0-9]{4}");
            this.textEdit핸드폰.Properties.MaskSettings.Set("allowBlankInput", false);
            this.textEdit핸드폰.Properties.UseAdvancedMode = DevExpress.Utils.DefaultBoolean.False;
            this.textEdit핸드폰.Size = new System.Drawing.Size(100, 20);
            this.textEdit핸드폰.TabIndex = 8;
            this.textEdit핸드폰.Visible = false;
            this.textEdit핸드폰.EditValueChanged += new System.EventHandler(this.textEdit핸드폰_EditValueChanged);
            // 
            // textEdit상세주소
            // 
            this.textEdit상세주소.Location = new System.Drawing.Point(336, 370);
            this.textEdit상세주소.Name = "textEdit상세주소";
            this.textEdit상세주소.Size = new System.Drawing.Size(227, 20);
            this.textEdit상세주소.TabIndex = 7;
            this.textEdit상세주소.Visible = false;
            // 
            // textEdit우편번호
            // 
            this.textEdit우편번호.Enabled = false;
            this.textEdit우편번호.Location = new System.Drawing.Point(336, 315);
            this.textEdit우편번호.Name = "textEdit우편번호";
            this.textEdit우편번호.Size = new System.Drawing.Size(100, 20);
            this.textEdit우편번호.TabIndex = 0;
            this.textEdit우편번호.TabStop = false;
            this.textEdit우편번호.Visible = false;
            // 
            // labelControl추천인
            // 
            this.labelControl추천인.Location = new System.Drawing.Point(25, 140);
            this.labelControl추천인.Name = "labelControl추천인";
            this.labelControl추천인.Size = new System.Drawing.Size(30, 14);
            this.labelControl추천인.TabIndex = 1;
            this.labelControl추천인.Text = "추천인";
            // 
            // textEdit기본주소
            // 
            this.textEdit기본주소.Enabled = false;
            this.textEdit기본주소.Location = new System.Drawing.Point(336, 342);
            this.textEdit기본주소.Name = "textEdit기본주소";
            this.textEdit기본주소.Size = new System.Drawing.Size(227, 20);
            this.textEdit기본주소.TabIndex = 7;
            this.textEdit기본주소.TabStop = false;
            this.textEdit기본주소.Visible = false;
            // 
            // labelControl4
            // 
            this.labelControl4.Location = new System.Drawing.Point(219, 235);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Size = new System.Drawing.Size(20, 14);
            this.labelControl4.TabIndex = 1;
            this.labelControl4.Text = "실명";
            this.labelControl4.Visible = false;
            // 
            // labelControl3
            // 
            this.labelControl3.Location = new System.Drawing.Point(25, 112);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(64, 14);
            this.labelControl3.TabIndex = 1;
            this.labelControl3.Text = "비밀번호 확인";
            // 
            // labelControl2
            // 
            this.labelControl2.Location = new System.Drawing.Point(25, 84);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(40, 14);
            this.labelControl2.TabIndex = 1;
            this.labelControl2.Text = "비밀번호";
            // 
            // labelControl6
            // 
            this.labelControl6.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(63)))), ((int)(((byte)(193)))), ((int)(((byte)(201)))));
            this.labelControl6.Appearance.Font = new System.Drawing.Font("맑은 고딕", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.labelControl6.Appearance.ForeColor = System.Drawing.Color.MistyRose;
            this.labelControl6.Appearance.Options.UseBackColor = true;
            this.labelControl6.Appearance.Options.UseFont = true;
            this.labelControl6.Appearance.Options.UseForeColor = true;
            this.labelControl6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelControl6.Location = new System.Drawing.Point(3, 3);
            this.labelControl6.Name = "labelControl6";
            this.labelControl6.Size = new System.Drawing.Size(988, 26);
            this.labelControl6.TabIndex = 0;
            this.labelControl6.Text = "  BOSS프라임 회원가입";
            // 
            // Page0_GTLogin_SignUp
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel6);
            this.Name = "Page0_GTLogin_SignUp";
            this.Size = new System.Drawing.Size(1169, 607);
            ((System.ComponentModel.ISupportInitialize)(this.buttonEdit비밀번호2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.buttonEdit비밀번호1.Properties)).EndInit();
            this.tableLayoutPanel6.ResumeLayout(false);
            this.tableLayoutPanel7.ResumeLayout(false);
            this.panel로그인.ResumeLayout(false);
            this.tableLayoutPanel8.ResumeLayout(false);
            this.tableLayoutPanel8.PerformLayout();
            this.panel4.ResumeLayout(false);
            this.tableLayoutPanel3.ResumeLayout(false);
            this.tableLayoutPanel4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupControl4)).EndInit();
            this.groupControl4.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.memoEdit수집동의서.Properties)).EndInit();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl3)).EndInit();
            this.groupControl3.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.memoEdit약관.Properties)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
            this.groupControl1.ResumeLayout(false);
            this.groupControl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.buttonEdit생년월일.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit아이디.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit추천인.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit실명.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit핸드폰.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit상세주소.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit우편번호.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit기본주소.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraEditors.ButtonEdit buttonEdit비밀번호2;
        private DevExpress.XtraEditors.ButtonEdit buttonEdit비밀번호1;
        private DevExpress.XtraEditors.LabelControl labelControl생일메시지;
        private DevExpress.XtraEditors.LabelControl labelControl비번메시지2;
        private DevExpress.XtraEditors.LabelControl labelControl실명메시지;
        private DevExpress.XtraEditors.LabelControl labelControl아이디메시지;
        private DevExpress.XtraEditors.LabelControl labelControl비번메시지1;
        private DevExpress.XtraEditors.SimpleButton simpleButton확인;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel6;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel7;
        private System.Windows.Forms.Panel panel로그인;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel8;
        private System.Windows.Forms.Panel panel4;
        private DevExpress.XtraEditors.SimpleButton simpleButton취소;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel4;
        private DevExpress.XtraEditors.GroupControl groupControl4;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private DevExpress.XtraEditors.MemoEdit memoEdit수집동의서;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.RadioButton radioButton수집동의;
        private System.Windows.Forms.RadioButton radioButton수집미동의;
        private DevExpress.XtraEditors.GroupControl groupControl3;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private DevExpress.XtraEditors.MemoEdit memoEdit약관;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.RadioButton radioButton약관동의;
        private System.Windows.Forms.RadioButton radioButton약관미동의;
        private DevExpress.XtraEditors.GroupControl groupControl1;
        private DevExpress.XtraEditors.ButtonEdit buttonEdit생년월일;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.TextEdit textEdit아이디;
        private DevExpress.XtraEditors.SimpleButton simpleButton실명인증;
        private DevExpress.XtraEditors.SimpleButton simpleButton주소찾기;
        private DevExpress.XtraEditors.SimpleButton simpleButton중복확인;
        private DevExpress.XtraEditors.LabelControl labelControl8;
        private DevExpress.XtraEditors.LabelControl labelControl11;
        private DevExpress.XtraEditors.LabelControl labelControl7;
        private DevExpress.XtraEditors.TextEdit textEdit실명;
        private DevExpress.XtraEditors.LabelControl labelControl9;
        private DevExpress.XtraEditors.TextEdit textEdit핸드폰;
        private DevExpress.XtraEditors.TextEdit textEdit상세주소;
        private DevExpress.XtraEditors.TextEdit textEdit우편번호;
        private DevExpress.XtraEditors.TextEdit textEdit기본주소;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.LabelControl labelControl6;
        private DevExpress.XtraEditors.TextEdit textEdit추천인;
        private DevExpress.XtraEditors.LabelControl labelControl추천인;
    }
}
