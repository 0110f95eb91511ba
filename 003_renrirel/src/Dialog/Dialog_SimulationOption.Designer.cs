namespace renrirel.Dialog
{
    partial class Dialog_SimulationOption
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            DevExpress.XtraEditors.Repository.TrackBarLabel trackBarLabel1 = new DevExpress.XtraEditors.Repository.TrackBarLabel();
            DevExpress.XtraEditors.Repository.TrackBarLabel trackBarLabel2 = new DevExpress.XtraEditors.Repository.TrackBarLabel();
            DevExpress.XtraEditors.Repository.TrackBarLabel trackBarLabel3 = new DevExpress.XtraEditors.Repository.TrackBarLabel();
            DevExpress.XtraEditors.Repository.TrackBarLabel trackBarLabel4 = new DevExpress.XtraEditors.Repository.TrackBarLabel();
            DevExpress.XtraEditors.Repository.TrackBarLabel trackBarLabel5 = new DevExpress.XtraEditors.Repository.TrackBarLabel();
            this.simpleButton시작 = new DevExpress.XtraEditors.SimpleButton();
            this.gridControl지표목록 = new DevExpress.XtraGrid.GridControl();
            this.gridView지표목록 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn카테고리 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn지표명 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn사용 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemCheckEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.checkEdit분할가이격률 = new DevExpress.XtraEditors.CheckEdit();
            this.checkEdit균등분할가이격률 = new DevExpress.XtraEditors.CheckEdit();
            this.numericUpDown균등분할율 = new DevExpress.XtraEditors.SpinEdit();
            this.numericUpDown분할가이격율 = new DevExpress.XtraEditors.SpinEdit();
            this.labelControl분할가이격률 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl균등분할가이격률 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
            this.trackBar분할수 = new DevExpress.XtraEditors.TrackBarControl();
            this.circularProgressBar분할수 = new CircularProgressBar.CircularProgressBar();
            this.checkEdit분할가개수 = new DevExpress.XtraEditors.CheckEdit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl지표목록)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView지표목록)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit분할가이격률.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit균등분할가이격률.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown균등분할율.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown분할가이격율.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBar분할수)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBar분할수.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit분할가개수.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // simpleButton시작
            // 
            this.simpleButton시작.Location = new System.Drawing.Point(153, 432);
            this.simpleButton시작.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.simpleButton시작.Name = "simpleButton시작";
            this.simpleButton시작.Size = new System.Drawing.Size(254, 48);
            this.simpleButton시작.TabIndex = 0;
            this.simpleButton시작.Text = "시뮬레이션 시작";
            this.simpleButton시작.Click += new System.EventHandler(this.simpleButton시작_Click);
            // 
            // gridControl지표목록
            // 
            this.gridControl지표목록.EmbeddedNavigator.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.gridControl지표목록.Location = new System.Drawing.Point(23, 51);
            this.gridControl지표목록.MainView = this.gridView지표목록;
            this.gridControl지표목록.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.gridControl지표목록.Name = "gridControl지표목록";
            this.gridControl지표목록.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemCheckEdit1});
            this.gridControl지표목록.Size = new System.Drawing.Size(171, 269);
            this.gridControl지표목록.TabIndex = 1;
            this.gridControl지표목록.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView지표목록});
            // 
            // gridView지표목록
            // 
            this.gridView지표목록.ActiveFilterEnabled = false;
            this.gridView지표목록.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn카테고리,
            this.gridColumn지표명,
            this.gridColumn사용});
            this.gridView지표목록.GridControl = this.gridControl지표목록;
            this.gridView지표목록.GroupCount = 1;
            this.gridView지표목록.GroupFormat = "{1}";
            this.gridView지표목록.HorzScrollVisibility = DevExpress.XtraGrid.Views.Base.ScrollVisibility.Never;
            this.gridView지표목록.Name = "gridView지표목록";
            this.gridView지표목록.OptionsBehavior.AutoExpandAllGroups = true;
            this.gridView지표목록.OptionsCustomization.AllowColumnMoving = false;
            this.gridView지표목록.OptionsCustomization.AllowColumnResizing = false;
            this.gridView지표목록.OptionsCustomization.AllowFilter = false;
            this.gridView지표목록.OptionsCustomization.AllowQuickHideColumns = false;
            this.gridView지표목록.OptionsCustomization.AllowSort = false;
            this.gridView지표목록.OptionsFilter.AllowFilterEditor = false;
            this.gridView지표목록.OptionsFind.AllowFindPanel = false;
            this.gridView지표목록.OptionsMenu.EnableColumnMenu = false;
            this.gridView지표목록.OptionsMenu.EnableFooterMenu = false;
            this.gridView지표목록.OptionsMenu.EnableGroupPanelMenu = false;
            this.gridView지표목록.OptionsView.HeaderFilterButtonShowMode = DevExpress.XtraEditors.Controls.FilterButtonShowMode.Button;
            this.gridView지표목록.OptionsView.ShowGroupPanel = false;
            this.gridView지표목록.OptionsView.ShowIndicator = false;
            this.gridView지표목록.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] {
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.gridColumn카테고리, DevExpress.Data.ColumnSortOrder.Ascending)});
            this.gridView지표목록.VertScrollVisibility = DevExpress.XtraGrid.Views.Base.ScrollVisibility.Always;
            // 
            // gridColumn카테고리
            // 
            this.gridColumn카테고리.Caption = "indexCategory";
            this.gridColumn카테고리.FieldName = "indexCategory";
            this.gridColumn카테고리.Name = "gridColumn카테고리";
            this.gridColumn카테고리.OptionsColumn.AllowEdit = false;
            this.gridColumn카테고리.OptionsColumn.ReadOnly = true;
            this.gridColumn카테고리.Visible = true;
            this.gridColumn카테고리.VisibleIndex = 0;
            // 
            // gridColumn지표명
            // 
            this.gridColumn지표명.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn지표명.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.gridColumn지표명.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn지표명.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn지표명.Caption = "지표명";
            this.gridColumn지표명.FieldName = "indexName";
            this.gridColumn지표명.Name = "gridColumn지표명";
            this.gridColumn지표명.OptionsColumn.AllowEdit = false;
            this.gridColumn지표명.OptionsColumn.ReadOnly = true;
            this.gridColumn지표명.Visible = true;
            this.gridColumn지표명.VisibleIndex = 0;
            this.gridColumn지표명.Width = 117;
            // 
            // gridColumn사용
            // 
            this.gridColumn사용.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn사용.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn사용.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn사용.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn사용.Caption = "사용";
            this.gridColumn사용.ColumnEdit = this.repositoryItemCheckEdit1;
            this.gridColumn사용.FieldName = "indexUse";
            this.gridColumn사용.MaxWidth = 40;
            this.gridColumn사용.MinWidth = 40;
            this.gridColumn사용.Name = "gridColumn사용";
            this.gridColumn사용.Visible = true;
            this.gridColumn사용.VisibleIndex = 1;
            this.gridColumn사용.Width = 40;
            // 
            // repositoryItemCheckEdit1
            // 
            this.repositoryItemCheckEdit1.AutoHeight = false;
            this.repositoryItemCheckEdit1.AutoWidth = true;
            this.repositoryItemCheckEdit1.ContentAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.repositoryItemCheckEdit1.Name = "repositoryItemCheckEdit1";
            this.repositoryItemCheckEdit1.NullStyle = DevExpress.XtraEditors.Controls.StyleIndeterminate.Unchecked;
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(23, 30);
            this.labelControl1.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(120, 15);
            this.labelControl1.TabIndex = 2;
            this.labelControl1.Text = "분할가 산출 사용 지표";
            // 
            // checkEdit분할가이격률
            // 
            this.checkEdit분할가이격률.EditValue = true;
            this.checkEdit분할가이격률.Location = new System.Drawing.Point(212, 42);
            this.checkEdit분할가이격률.Margin = new System.Windows.Forms.Padding(10, 2, 3, 2);
            this.checkEdit분할가이격률.Name = "checkEdit분할가이격률";
            this.checkEdit분할가이격률.Properties.Caption = "추천 분할가 이격률 사용";
            this.checkEdit분할가이격률.Size = new System.Drawing.Size(211, 20);
            this.checkEdit분할가이격률.TabIndex = 2;
            this.checkEdit분할가이격률.CheckedChanged += new System.EventHandler(this.checkEdit분할가이격률_CheckedChanged);
            // 
            // checkEdit균등분할가이격률
            // 
            this.checkEdit균등분할가이격률.EditValue = true;
            this.checkEdit균등분할가이격률.Location = new System.Drawing.Point(212, 121);
            this.checkEdit균등분할가이격률.Margin = new System.Windows.Forms.Padding(10, 2, 3, 2);
            this.checkEdit균등분할가이격률.Name = "checkEdit균등분할가이격률";
            this.checkEdit균등분할가이격률.Properties.Caption = "추천 균등분할가 이격률 사용";
            this.checkEdit균등분할가이격률.Size = new System.Drawing.Size(213, 20);
            this.checkEdit균등분할가이격률.TabIndex = 4;
            this.checkEdit균등분할가이격률.CheckedChanged += new System.EventHandler(this.checkEdit균등분할가이격률_CheckedChanged);
            // 
            // numericUpDown균등분할율
            // 
            this.numericUpDown균등분할율.EditValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown균등분할율.Location = new System.Drawing.Point(450, 148);
            this.numericUpDown균등분할율.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.numericUpDown균등분할율.Name = "numericUpDown균등분할율";
            this.numericUpDown균등분할율.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.numericUpDown균등분할율.Properties.MaskSettings.Set("mask", "###\\%");
            this.numericUpDown균등분할율.Properties.MaxValue = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.numericUpDown균등분할율.Properties.MinValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown균등분할율.Properties.UseMaskAsDisplayFormat = true;
            this.numericUpDown균등분할율.Size = new System.Drawing.Size(71, 22);
            this.numericUpDown균등분할율.TabIndex = 5;
            this.numericUpDown균등분할율.ValueChanged += new System.EventHandler(this.numericUpDown균등분할율_ValueChanged);
            // 
            // numericUpDown분할가이격율
            // 
            this.numericUpDown분할가이격율.EditValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown분할가이격율.Location = new System.Drawing.Point(450, 69);
            this.numericUpDown분할가이격율.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.numericUpDown분할가이격율.Name = "numericUpDown분할가이격율";
            this.numericUpDown분할가이격율.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.numericUpDown분할가이격율.Properties.MaskSettings.Set("mask", "###\\%");
            this.numericUpDown분할가이격율.Properties.MaxValue = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.numericUpDown분할가이격율.Properties.MinValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown분할가이격율.Properties.UseMaskAsDisplayFormat = true;
            this.numericUpDown분할가이격율.Size = new System.Drawing.Size(71, 22);
            this.numericUpDown분할가이격율.TabIndex = 3;
            this.numericUpDown분할가이격율.ValueChanged += new System.EventHandler(this.numericUpDown분할가이격율_ValueChanged);
            // 
            // labelControl분할가이격률
            // 
            this.labelControl분할가이격률.Appearance.ForeColor = System.Drawing.Color.DimGray;
            this.labelControl분할가이격률.Appearance.Options.UseForeColor = true;
            this.labelControl분할가이격률.Location = new System.Drawing.Point(368, 72);
            this.labelControl분할가이격률.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.labelControl분할가이격률.Name = "labelControl분할가이격률";
            this.labelControl분할가이격률.Size = new System.Drawing.Size(76, 15);
            this.labelControl분할가이격률.TabIndex = 4;
            this.labelControl분할가이격률.Text = "분할가 이격률";
            // 
            // labelControl균등분할가이격률
            // 
            this.labelControl균등분할가이격률.Appearance.ForeColor = System.Drawing.Color.DimGray;
            this.labelControl균등분할가이격률.Appearance.Options.UseForeColor = true;
            this.labelControl균등분할가이격률.Location = new System.Drawing.Point(344, 150);
            this.labelControl균등분할가이격률.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.labelControl균등분할가이격률.Name = "labelControl균등분할가이격률";
            this.labelControl균등분할가이격률.Size = new System.Drawing.Size(100, 15);
            this.labelControl균등분할가이격률.TabIndex = 5;
            this.labelControl균등분할가이격률.Text = "균등분할가 이격률";
            // 
            // labelControl6
            // 
            this.labelControl6.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControl6.Location = new System.Drawing.Point(57, 342);
            this.labelControl6.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.labelControl6.Name = "labelControl6";
            this.labelControl6.Size = new System.Drawing.Size(437, 74);
            this.labelControl6.TabIndex = 2;
            this.labelControl6.Text = "※ 추천방식\r\n\r\n해당 종목의 차트데이터로 시장베타, 상승베타, 하락베타, 종합베타 등을 산출 후,\r\n\r\n분할횟수와 분할가 이격률, 균등분할가 이격률의 적정값을 계산하여 추천합니다.";
            // 
            // trackBar분할수
            // 
            this.trackBar분할수.EditValue = 50;
            this.trackBar분할수.Location = new System.Drawing.Point(231, 238);
            this.trackBar분할수.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.trackBar분할수.Name = "trackBar분할수";
            this.trackBar분할수.Properties.AutoSize = false;
            this.trackBar분할수.Properties.LabelAppearance.Options.UseTextOptions = true;
            this.trackBar분할수.Properties.LabelAppearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            trackBarLabel1.Label = "약세";
            trackBarLabel1.Value = 100;
            trackBarLabel2.Label = "약보합";
            trackBarLabel2.Value = 70;
            trackBarLabel3.Label = "중립";
            trackBarLabel3.Value = 50;
            trackBarLabel4.Label = "강보합";
            trackBarLabel4.Value = 30;
            trackBarLabel5.Label = "강세";
            this.trackBar분할수.Properties.Labels.AddRange(new DevExpress.XtraEditors.Repository.TrackBarLabel[] {
            trackBarLabel1,
            trackBarLabel2,
            trackBarLabel3,
            trackBarLabel4,
            trackBarLabel5});
            this.trackBar분할수.Properties.LargeChange = 10;
            this.trackBar분할수.Properties.Maximum = 100;
            this.trackBar분할수.Properties.ShowLabels = true;
            this.trackBar분할수.Properties.SmallChange = 10;
            this.trackBar분할수.Properties.SmallChangeUseMode = DevExpress.XtraEditors.Repository.SmallChangeUseMode.ArrowKeysAndMouse;
            this.trackBar분할수.Properties.TickFrequency = 10;
            this.trackBar분할수.Size = new System.Drawing.Size(211, 48);
            this.trackBar분할수.TabIndex = 7;
            this.trackBar분할수.ToolTip = "시장강도에 따라 분할가를 설정합니다.(마우스 휠 또는 드래그로 임의 조정 가능합니다.)";
            this.trackBar분할수.ToolTipAnchor = DevExpress.Utils.ToolTipAnchor.Object;
            this.trackBar분할수.Value = 50;
            this.trackBar분할수.ValueChanged += new System.EventHandler(this.trackBar시장강도_ValueChanged);
            // 
            // circularProgressBar분할수
            // 
            this.circularProgressBar분할수.AnimationFunction = WinFormAnimation.KnownAnimationFunctions.CircularEaseInOut;
            this.circularProgressBar분할수.AnimationSpeed = 500;
            this.circularProgressBar분할수.BackColor = System.Drawing.Color.Transparent;
            this.circularProgressBar분할수.Enabled = false;
            this.circularProgressBar분할수.Font = new System.Drawing.Font("맑은 고딕", 9F, System.Drawing.FontStyle.Bold);
            this.circularProgressBar분할수.ForeColor = System.Drawing.Color.FromArgb(252, 81, 133);
            this.circularProgressBar분할수.InnerColor = System.Drawing.Color.Azure;
            this.circularProgressBar분할수.InnerMargin = 2;
            this.circularProgressBar분할수.InnerWidth = -1;
            this.circularProgressBar분할수.Location = new System.Drawing.Point(450, 198);
            this.circularProgressBar분할수.Margin = new System.Windows.Forms.Padding(5);
            this.circularProgressBar분할수.MarqueeAnimationSpeed = 2000;
            this.circularProgressBar분할수.Name = "circularProgressBar분할수";
            this.circularProgressBar분할수.OuterColor = System.Drawing.Color.DodgerBlue;
            this.circularProgressBar분할수.OuterMargin = -25;
            this.circularProgressBar분할수.OuterWidth = 18;
            this.circularProgressBar분할수.ProgressColor = System.Drawing.Color.FromArgb(252, 81, 133);
            this.circularProgressBar분할수.ProgressWidth = 17;
            this.circularProgressBar분할수.SecondaryFont = new System.Drawing.Font("맑은 고딕", 6F);
            this.circularProgressBar분할수.Size = new System.Drawing.Size(91, 88);
            this.circularProgressBar분할수.StartAngle = 270;
            this.circularProgressBar분할수.Step = 20;
            this.circularProgressBar분할수.SubscriptColor = System.Drawing.Color.FromArgb(166, 166, 166);
            this.circularProgressBar분할수.SubscriptMargin = new System.Windows.Forms.Padding(10, -35, 0, 0);
            this.circularProgressBar분할수.SubscriptText = "";
            this.circularProgressBar분할수.SuperscriptColor = System.Drawing.Color.FromArgb(166, 166, 166);
            this.circularProgressBar분할수.SuperscriptMargin = new System.Windows.Forms.Padding(10, 35, 0, 0);
            this.circularProgressBar분할수.SuperscriptText = "";
            this.circularProgressBar분할수.TabIndex = 28;
            this.circularProgressBar분할수.Text = "분할";
            this.circularProgressBar분할수.TextMargin = new System.Windows.Forms.Padding(0);
            this.circularProgressBar분할수.Value = 80;
            // 
            // checkEdit분할가개수
            // 
            this.checkEdit분할가개수.EditValue = true;
            this.checkEdit분할가개수.Location = new System.Drawing.Point(212, 196);
            this.checkEdit분할가개수.Margin = new System.Windows.Forms.Padding(10, 2, 3, 2);
            this.checkEdit분할가개수.Name = "checkEdit분할가개수";
            this.checkEdit분할가개수.Properties.Caption = "추천 분할가 개수 사용";
            this.checkEdit분할가개수.Size = new System.Drawing.Size(211, 20);
            this.checkEdit분할가개수.TabIndex = 32;
            this.checkEdit분할가개수.CheckedChanged += new System.EventHandler(this.checkEdit분할가개수_CheckedChanged);
            // 
            // Dialog_SimulationOption
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(564, 498);
            this.Controls.Add(this.gridControl지표목록);
            this.Controls.Add(this.checkEdit분할가이격률);
            this.Controls.Add(this.labelControl분할가이격률);
            this.Controls.Add(this.labelControl균등분할가이격률);
            this.Controls.Add(this.numericUpDown분할가이격율);
            this.Controls.Add(this.numericUpDown균등분할율);
            this.Controls.Add(this.trackBar분할수);
            this.Controls.Add(this.checkEdit균등분할가이격률);
            this.Controls.Add(this.checkEdit분할가개수);
            this.Controls.Add(this.circularProgressBar분할수);
            this.Controls.Add(this.labelControl6);
            this.Controls.Add(this.labelControl1);
            this.Controls.Add(this.simpleButton시작);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.IconOptions.ShowIcon = false;
            this.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Dialog_SimulationOption";
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Text = "시뮬레이션 설정";
            ((System.ComponentModel.ISupportInitialize)(this.gridControl지표목록)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView지표목록)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit분할가이격률.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit균등분할가이격률.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown균등분할율.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown분할가이격율.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBar분할수.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBar분할수)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit분할가개수.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private DevExpress.XtraEditors.SimpleButton simpleButton시작;
        private DevExpress.XtraGrid.GridControl gridControl지표목록;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView지표목록;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn카테고리;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn지표명;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn사용;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit1;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.CheckEdit checkEdit분할가이격률;
        private DevExpress.XtraEditors.CheckEdit checkEdit균등분할가이격률;
        private DevExpress.XtraEditors.SpinEdit numericUpDown균등분할율;
        private DevExpress.XtraEditors.SpinEdit numericUpDown분할가이격율;
        private DevExpress.XtraEditors.LabelControl labelControl분할가이격률;
        private DevExpress.XtraEditors.LabelControl labelControl균등분할가이격률;
        private DevExpress.XtraEditors.LabelControl labelControl6;
        private DevExpress.XtraEditors.TrackBarControl trackBar분할수;
        private CircularProgressBar.CircularProgressBar circularProgressBar분할수;
        private DevExpress.XtraEditors.CheckEdit checkEdit분할가개수;
    }
}
