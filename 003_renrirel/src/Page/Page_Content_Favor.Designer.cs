namespace renrirel.Page
{
    partial class Page_Content_Favor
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

        #region 구성 요소 디자이너에서 생성한 코드

        /// <summary> 
        /// 디자이너 지원에 필요한 메서드입니다. 
        /// 이 메서드의 내용을 코드 편집기로 수정하지 마세요.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            DevExpress.XtraGrid.GridFormatRule gridFormatRule1 = new DevExpress.XtraGrid.GridFormatRule();
            DevExpress.XtraEditors.FormatConditionRuleDataUpdate formatConditionRuleDataUpdate1 = new DevExpress.XtraEditors.FormatConditionRuleDataUpdate();
            DevExpress.XtraGrid.GridFormatRule gridFormatRule6 = new DevExpress.XtraGrid.GridFormatRule();
            DevExpress.XtraEditors.FormatConditionRuleDataUpdate formatConditionRuleDataUpdate6 = new DevExpress.XtraEditors.FormatConditionRuleDataUpdate();
            DevExpress.XtraGrid.GridFormatRule gridFormatRule8 = new DevExpress.XtraGrid.GridFormatRule();
            DevExpress.XtraEditors.FormatConditionRuleDataUpdate formatConditionRuleDataUpdate8 = new DevExpress.XtraEditors.FormatConditionRuleDataUpdate();
            DevExpress.XtraGrid.GridFormatRule gridFormatRule5 = new DevExpress.XtraGrid.GridFormatRule();
            DevExpress.XtraEditors.FormatConditionRuleDataUpdate formatConditionRuleDataUpdate9 = new DevExpress.XtraEditors.FormatConditionRuleDataUpdate();
            DevExpress.XtraGrid.GridFormatRule gridFormatRule2 = new DevExpress.XtraGrid.GridFormatRule();
            DevExpress.XtraEditors.FormatConditionRuleDataUpdate formatConditionRuleDataUpdate2 = new DevExpress.XtraEditors.FormatConditionRuleDataUpdate();
            DevExpress.XtraGrid.GridFormatRule gridFormatRule10 = new DevExpress.XtraGrid.GridFormatRule();
            DevExpress.XtraEditors.FormatConditionRuleDataUpdate formatConditionRuleDataUpdate10 = new DevExpress.XtraEditors.FormatConditionRuleDataUpdate();
            DevExpress.XtraGrid.GridFormatRule gridFormatRule3 = new DevExpress.XtraGrid.GridFormatRule();
            DevExpress.XtraEditors.FormatConditionRuleDataUpdate formatConditionRuleDataUpdate3 = new DevExpress.XtraEditors.FormatConditionRuleDataUpdate();
            DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions1 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject1 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject2 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject3 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject4 = new DevExpress.Utils.SerializableAppearanceObject();
            this.gridColumn현재가 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.gridColumn부호 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.gridColumn대비 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.gridColumn등락률 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.gridColumn평균가 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.gridColumn수익률 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.gridColumn도달 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.gridControl관심 = new DevExpress.XtraGrid.GridControl();
            this.bandedGridView관심 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridView();
            this.gridBand1 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.gridColumn종목코드 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.gridBand14 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.gridBand16 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.gridBand2 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.bandedGridColumn1 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.repositoryItemCheckEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.gridColumn종목명 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.gridBand3 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.gridBand4 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.gridBand5 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.gridBand10 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.gridBand8 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.gridBand12 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.gridColumn감시 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.gridBand9 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.gridColumn최초진입가 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.gridBand11 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.gridBand13 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.gridBand15 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.gridColumn진입시간 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.gridBand7 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.gridBand6 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.gridColumn관심삭제 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.repositoryItemButtonEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this.toolTipController_priceInfo = new DevExpress.Utils.ToolTipController(this.components);
            this.panel1 = new System.Windows.Forms.Panel();
            this.Button초기화 = new DevExpress.XtraEditors.SimpleButton();
            this.Label관심레이블 = new DevExpress.XtraEditors.LabelControl();
            this.panel2 = new System.Windows.Forms.Panel();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl관심)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bandedGridView관심)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemButtonEdit1)).BeginInit();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // gridColumn현재가
            // 
            this.gridColumn현재가.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn현재가.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn현재가.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn현재가.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn현재가.Caption = "현재가";
            this.gridColumn현재가.DisplayFormat.FormatString = "N0";
            this.gridColumn현재가.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn현재가.FieldName = "close";
            this.gridColumn현재가.Name = "gridColumn현재가";
            this.gridColumn현재가.OptionsColumn.AllowEdit = false;
            this.gridColumn현재가.OptionsColumn.ReadOnly = true;
            this.gridColumn현재가.Visible = true;
            this.gridColumn현재가.Width = 65;
            // 
            // gridColumn부호
            // 
            this.gridColumn부호.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn부호.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn부호.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn부호.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn부호.Caption = "부호";
            this.gridColumn부호.FieldName = "sign";
            this.gridColumn부호.MinWidth = 25;
            this.gridColumn부호.Name = "gridColumn부호";
            this.gridColumn부호.OptionsColumn.AllowEdit = false;
            this.gridColumn부호.OptionsColumn.FixedWidth = true;
            this.gridColumn부호.OptionsColumn.ReadOnly = true;
            this.gridColumn부호.Visible = true;
            this.gridColumn부호.Width = 25;
            // 
            // gridColumn대비
            // 
            this.gridColumn대비.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn대비.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn대비.Caption = "대비";
            this.gridColumn대비.DisplayFormat.FormatString = "N0";
            this.gridColumn대비.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn대비.FieldName = "diff";
            this.gridColumn대비.Name = "gridColumn대비";
            this.gridColumn대비.OptionsColumn.AllowEdit = false;
            this.gridColumn대비.OptionsColumn.ReadOnly = true;
            this.gridColumn대비.Visible = true;
            this.gridColumn대비.Width = 45;
            // 
            // gridColumn등락률
            // 
            this.gridColumn등락률.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn등락률.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn등락률.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn등락률.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn등락률.Caption = "등락률";
            this.gridColumn등락률.DisplayFormat.FormatString = "0.00\"%\"";
            this.gridColumn등락률.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn등락률.FieldName = "rate";
            this.gridColumn등락률.Name = "gridColumn등락률";
            this.gridColumn등락률.OptionsColumn.AllowEdit = false;
            this.gridColumn등락률.OptionsColumn.ReadOnly = true;
            this.gridColumn등락률.Visible = true;
            this.gridColumn등락률.Width = 55;
            // 
            // gridColumn평균가
            // 
            this.gridColumn평균가.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn평균가.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn평균가.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn평균가.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn평균가.Caption = "평균가";
            this.gridColumn평균가.DisplayFormat.FormatString = "N0";
            this.gridColumn평균가.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn평균가.FieldName = "avgReachPrice";
            this.gridColumn평균가.Name = "gridColumn평균가";
            this.gridColumn평균가.OptionsColumn.AllowEdit = false;
            this.gridColumn평균가.OptionsColumn.ReadOnly = true;
            this.gridColumn평균가.Visible = true;
            this.gridColumn평균가.Width = 60;
            // 
            // gridColumn수익률
            // 
            this.gridColumn수익률.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn수익률.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn수익률.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn수익률.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn수익률.Caption = "수익률";
            this.gridColumn수익률.DisplayFormat.FormatString = "0.00\"%\"";
            this.gridColumn수익률.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn수익률.FieldName = "profit";
            this.gridColumn수익률.Name = "gridColumn수익률";
            this.gridColumn수익률.OptionsColumn.AllowEdit = false;
            this.gridColumn수익률.OptionsColumn.ReadOnly = true;
            this.gridColumn수익률.Visible = true;
            this.gridColumn수익률.Width = 55;
            // 
            // gridColumn도달
            // 
            this.gridColumn도달.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn도달.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn도달.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn도달.Caption = "도달";
            this.gridColumn도달.FieldName = "reachPriceCount";
            this.gridColumn도달.Name = "gridColumn도달";
            this.gridColumn도달.OptionsColumn.AllowEdit = false;
            this.gridColumn도달.OptionsColumn.ReadOnly = true;
            this.gridColumn도달.Visible = true;
            this.gridColumn도달.Width = 40;
            // 
            // gridControl관심
            // 
            this.gridControl관심.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControl관심.Font = new System.Drawing.Font("맑은 고딕", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gridControl관심.Location = new System.Drawing.Point(0, 0);
            this.gridControl관심.MainView = this.bandedGridView관심;
            this.gridControl관심.Name = "gridControl관심";
            this.gridControl관심.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemButtonEdit1,
            this.repositoryItemCheckEdit1});
            this.gridControl관심.Size = new System.Drawing.Size(772, 501);
            this.gridControl관심.TabIndex = 3;
            this.gridControl관심.ToolTipController = this.toolTipController_priceInfo;
            this.gridControl관심.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.bandedGridView관심});
            // 
            // bandedGridView관심
            // 
            this.bandedGridView관심.ActiveFilterEnabled = false;
            this.bandedGridView관심.Bands.AddRange(new DevExpress.XtraGrid.Views.BandedGrid.GridBand[] {
            this.gridBand1,
            this.gridBand14,
            this.gridBand16,
            this.gridBand2,
            this.gridBand3,
            this.gridBand4,
            this.gridBand5,
            this.gridBand10,
            this.gridBand7,
            this.gridBand6});
            this.bandedGridView관심.Columns.AddRange(new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn[] {
            this.bandedGridColumn1,
            this.gridColumn종목코드,
            this.gridColumn종목명,
            this.gridColumn현재가,
            this.gridColumn부호,
            this.gridColumn대비,
            this.gridColumn등락률,
            this.gridColumn관심삭제,
            this.gridColumn최초진입가,
            this.gridColumn평균가,
            this.gridColumn수익률,
            this.gridColumn도달,
            this.gridColumn감시,
            this.gridColumn진입시간});
            gridFormatRule1.Column = this.gridColumn현재가;
            gridFormatRule1.Enabled = false;
            gridFormatRule1.Name = "Format0";
            formatConditionRuleDataUpdate1.HighlightTime = 100;
            formatConditionRuleDataUpdate1.PredefinedName = "Yellow Fill, Yellow Text";
            gridFormatRule1.Rule = formatConditionRuleDataUpdate1;
            gridFormatRule6.Column = this.gridColumn부호;
            gridFormatRule6.Enabled = false;
            gridFormatRule6.Name = "Format5";
            formatConditionRuleDataUpdate6.HighlightTime = 100;
            formatConditionRuleDataUpdate6.PredefinedName = "Yellow Fill, Yellow Text";
            gridFormatRule6.Rule = formatConditionRuleDataUpdate6;
            gridFormatRule8.Column = this.gridColumn대비;
            gridFormatRule8.Enabled = false;
            gridFormatRule8.Name = "Format6";
            formatConditionRuleDataUpdate8.HighlightTime = 100;
            formatConditionRuleDataUpdate8.PredefinedName = "Yellow Fill, Yellow Text";
            gridFormatRule8.Rule = formatConditionRuleDataUpdate8;
            gridFormatRule5.Column = this.gridColumn등락률;
            gridFormatRule5.Enabled = false;
            gridFormatRule5.Name = "Format2";
            formatConditionRuleDataUpdate9.HighlightTime = 100;
            formatConditionRuleDataUpdate9.PredefinedName = "Yellow Fill, Yellow Text";
            gridFormatRule5.Rule = formatConditionRuleDataUpdate9;
            gridFormatRule2.Column = this.gridColumn평균가;
            gridFormatRule2.Enabled = false;
            gridFormatRule2.Name = "Format3";
            formatConditionRuleDataUpdate2.HighlightTime = 100;
            formatConditionRuleDataUpdate2.PredefinedName = "Yellow Fill, Yellow Text";
            gridFormatRule2.Rule = formatConditionRuleDataUpdate2;
            gridFormatRule10.Column = this.gridColumn수익률;
            gridFormatRule10.Enabled = false;
            gridFormatRule10.Name = "Format1";
            formatConditionRuleDataUpdate10.HighlightTime = 100;
            formatConditionRuleDataUpdate10.PredefinedName = "Yellow Fill, Yellow Text";
            gridFormatRule10.Rule = formatConditionRuleDataUpdate10;
            gridFormatRule3.Column = this.gridColumn도달;
            gridFormatRule3.Name = "Format4";
            formatConditionRuleDataUpdate3.HighlightTime = 100;
            formatConditionRuleDataUpdate3.PredefinedName = "Red Fill, Red Text";
            gridFormatRule3.Rule = formatConditionRuleDataUpdate3;
            this.bandedGridView관심.FormatRules.Add(gridFormatRule1);
            this.bandedGridView관심.FormatRules.Add(gridFormatRule6);
            this.bandedGridView관심.FormatRules.Add(gridFormatRule8);
            this.bandedGridView관심.FormatRules.Add(gridFormatRule5);
            this.bandedGridView관심.FormatRules.Add(gridFormatRule2);
            this.bandedGridView관심.FormatRules.Add(gridFormatRule10);
            this.bandedGridView관심.FormatRules.Add(gridFormatRule3);
            this.bandedGridView관심.GridControl = this.gridControl관심;
            this.bandedGridView관심.HorzScrollVisibility = DevExpress.XtraGrid.Views.Base.ScrollVisibility.Always;
            this.bandedGridView관심.Name = "bandedGridView관심";
            this.bandedGridView관심.OptionsBehavior.AllowSortAnimation = DevExpress.Utils.DefaultBoolean.True;
            this.bandedGridView관심.OptionsCustomization.AllowQuickHideColumns = false;
            this.bandedGridView관심.OptionsDetail.EnableMasterViewMode = false;
            this.bandedGridView관심.OptionsFind.AllowFindPanel = false;
            this.bandedGridView관심.OptionsLayout.Columns.AddNewColumns = false;
            this.bandedGridView관심.OptionsMenu.EnableColumnMenu = false;
            this.bandedGridView관심.OptionsMenu.EnableFooterMenu = false;
            this.bandedGridView관심.OptionsMenu.EnableGroupPanelMenu = false;
            this.bandedGridView관심.OptionsView.ColumnAutoWidth = false;
            this.bandedGridView관심.OptionsView.ShowColumnHeaders = false;
            this.bandedGridView관심.OptionsView.ShowGroupPanel = false;
            this.bandedGridView관심.OptionsView.ShowVerticalLines = DevExpress.Utils.DefaultBoolean.False;
            this.bandedGridView관심.VertScrollVisibility = DevExpress.XtraGrid.Views.Base.ScrollVisibility.Always;
            // 
            // gridBand1
            // 
            this.gridBand1.Caption = "종목코드";
            this.gridBand1.Columns.Add(this.gridColumn종목코드);
            this.gridBand1.Name = "gridBand1";
            this.gridBand1.Visible = false;
            this.gridBand1.VisibleIndex = -1;
            this.gridBand1.Width = 54;
            // 
            // gridColumn종목코드
            // 
            this.gridColumn종목코드.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn종목코드.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn종목코드.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn종목코드.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn종목코드.Caption = "종목코드";
            this.gridColumn종목코드.FieldName = "code";
            this.gridColumn종목코드.Name = "gridColumn종목코드";
            this.gridColumn종목코드.OptionsColumn.AllowEdit = false;
            this.gridColumn종목코드.OptionsColumn.ReadOnly = true;
            this.gridColumn종목코드.Width = 100;
            // 
            // gridBand14
            // 
            this.gridBand14.Caption = "gridBand14";
            this.gridBand14.Name = "gridBand14";
            this.gridBand14.Visible = false;
            this.gridBand14.VisibleIndex = -1;
            // 
            // gridBand16
            // 
            this.gridBand16.Caption = "gridBand16";
            this.gridBand16.Name = "gridBand16";
            this.gridBand16.Visible = false;
            this.gridBand16.VisibleIndex = -1;
            this.gridBand16.Width = 10;
            // 
            // gridBand2
            // 
            this.gridBand2.AppearanceHeader.Options.UseTextOptions = true;
            this.gridBand2.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridBand2.Caption = "종목명";
            this.gridBand2.Columns.Add(this.bandedGridColumn1);
            this.gridBand2.Columns.Add(this.gridColumn종목명);
            this.gridBand2.Name = "gridBand2";
            this.gridBand2.VisibleIndex = 0;
            this.gridBand2.Width = 118;
            // 
            // bandedGridColumn1
            // 
            this.bandedGridColumn1.Caption = "보유";
            this.bandedGridColumn1.ColumnEdit = this.repositoryItemCheckEdit1;
            this.bandedGridColumn1.FieldName = "isJan";
            this.bandedGridColumn1.Name = "bandedGridColumn1";
            this.bandedGridColumn1.OptionsColumn.AllowEdit = false;
            this.bandedGridColumn1.Visible = true;
            this.bandedGridColumn1.Width = 25;
            // 
            // repositoryItemCheckEdit1
            // 
            this.repositoryItemCheckEdit1.AutoHeight = false;
            this.repositoryItemCheckEdit1.CheckBoxOptions.Style = DevExpress.XtraEditors.Controls.CheckBoxStyle.SvgCheckBox7;
            this.repositoryItemCheckEdit1.CheckBoxOptions.SvgColorChecked = System.Drawing.Color.Red;
            this.repositoryItemCheckEdit1.CheckBoxOptions.SvgColorUnchecked = System.Drawing.Color.White;
            this.repositoryItemCheckEdit1.CheckBoxOptions.SvgImageSize = new System.Drawing.Size(10, 10);
            this.repositoryItemCheckEdit1.Name = "repositoryItemCheckEdit1";
            this.repositoryItemCheckEdit1.ReadOnly = true;
            // 
            // gridColumn종목명
            // 
            this.gridColumn종목명.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn종목명.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.gridColumn종목명.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn종목명.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn종목명.Caption = "종목명";
            this.gridColumn종목명.FieldName = "codename";
            this.gridColumn종목명.Name = "gridColumn종목명";
            this.gridColumn종목명.OptionsColumn.AllowEdit = false;
            this.gridColumn종목명.OptionsColumn.ReadOnly = true;
            this.gridColumn종목명.Visible = true;
            this.gridColumn종목명.Width = 93;
            // 
            // gridBand3
            // 
            this.gridBand3.AppearanceHeader.Options.UseTextOptions = true;
            this.gridBand3.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridBand3.Caption = "현재가";
            this.gridBand3.Columns.Add(this.gridColumn현재가);
            this.gridBand3.Name = "gridBand3";
            this.gridBand3.VisibleIndex = 1;
            this.gridBand3.Width = 65;
            // 
            // gridBand4
            // 
            this.gridBand4.AppearanceHeader.Options.UseTextOptions = true;
            this.gridBand4.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridBand4.Caption = "대비";
            this.gridBand4.Columns.Add(this.gridColumn부호);
            this.gridBand4.Columns.Add(this.gridColumn대비);
            this.gridBand4.Name = "gridBand4";
            this.gridBand4.VisibleIndex = 2;
            // 
            // gridBand5
            // 
            this.gridBand5.AppearanceHeader.Options.UseTextOptions = true;
            this.gridBand5.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridBand5.Caption = "등락률";
            this.gridBand5.Columns.Add(this.gridColumn등락률);
            this.gridBand5.Name = "gridBand5";
            this.gridBand5.VisibleIndex = 3;
            this.gridBand5.Width = 55;
            // 
            // gridBand10
            // 
            this.gridBand10.AppearanceHeader.Options.UseTextOptions = true;
            this.gridBand10.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridBand10.Caption = "분할시뮬레이션";
            this.gridBand10.Children.AddRange(new DevExpress.XtraGrid.Views.BandedGrid.GridBand[] {
            this.gridBand8,
            this.gridBand12,
            this.gridBand9,
            this.gridBand11,
            this.gridBand13,
            this.gridBand15});
            this.gridBand10.Name = "gridBand10";
            this.gridBand10.VisibleIndex = 4;
            this.gridBand10.Width = 353;
            // 
            // gridBand8
            // 
            this.gridBand8.AppearanceHeader.Options.UseTextOptions = true;
            this.gridBand8.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridBand8.Caption = "도달";
            this.gridBand8.Columns.Add(this.gridColumn도달);
            this.gridBand8.Name = "gridBand8";
            this.gridBand8.VisibleIndex = 0;
            this.gridBand8.Width = 40;
            // 
            // gridBand12
            // 
            this.gridBand12.AppearanceHeader.Options.UseTextOptions = true;
            this.gridBand12.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridBand12.Caption = "감시";
            this.gridBand12.Columns.Add(this.gridColumn감시);
            this.gridBand12.Name = "gridBand12";
            this.gridBand12.VisibleIndex = 1;
            this.gridBand12.Width = 40;
            // 
            // gridColumn감시
            // 
            this.gridColumn감시.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn감시.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn감시.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn감시.Caption = "감시";
            this.gridColumn감시.FieldName = "watchPriceCount";
            this.gridColumn감시.Name = "gridColumn감시";
            this.gridColumn감시.OptionsColumn.AllowEdit = false;
            this.gridColumn감시.OptionsColumn.ReadOnly = true;
            this.gridColumn감시.Visible = true;
            this.gridColumn감시.Width = 40;
            // 
            // gridBand9
            // 
            this.gridBand9.AppearanceHeader.Options.UseTextOptions = true;
            this.gridBand9.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridBand9.Caption = "최초진입가";
            this.gridBand9.Columns.Add(this.gridColumn최초진입가);
            this.gridBand9.Name = "gridBand9";
            this.gridBand9.VisibleIndex = 2;
            this.gridBand9.Width = 75;
            // 
            // gridColumn최초진입가
            // 
            this.gridColumn최초진입가.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn최초진입가.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn최초진입가.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn최초진입가.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn최초진입가.Caption = "최초진입가";
            this.gridColumn최초진입가.DisplayFormat.FormatString = "N0";
            this.gridColumn최초진입가.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn최초진입가.FieldName = "insertprice";
            this.gridColumn최초진입가.Name = "gridColumn최초진입가";
            this.gridColumn최초진입가.OptionsColumn.AllowEdit = false;
            this.gridColumn최초진입가.OptionsColumn.ShowInExpressionEditor = false;
            this.gridColumn최초진입가.Visible = true;
            // 
            // gridBand11
            // 
            this.gridBand11.AppearanceHeader.Options.UseTextOptions = true;
            this.gridBand11.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridBand11.Caption = "평균가";
            this.gridBand11.Columns.Add(this.gridColumn평균가);
            this.gridBand11.Name = "gridBand11";
            this.gridBand11.VisibleIndex = 3;
            this.gridBand11.Width = 60;
            // 
            // gridBand13
            // 
            this.gridBand13.AppearanceHeader.Options.UseTextOptions = true;
            this.gridBand13.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridBand13.Caption = "수익률";
            this.gridBand13.Columns.Add(this.gridColumn수익률);
            this.gridBand13.Name = "gridBand13";
            this.gridBand13.VisibleIndex = 4;
            this.gridBand13.Width = 55;
            // 
            // gridBand15
            // 
            this.gridBand15.AppearanceHeader.Options.UseTextOptions = true;
            this.gridBand15.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridBand15.Caption = "진입시간";
            this.gridBand15.Columns.Add(this.gridColumn진입시간);
            this.gridBand15.Name = "gridBand15";
            this.gridBand15.VisibleIndex = 5;
            this.gridBand15.Width = 83;
            // 
            // gridColumn진입시간
            // 
            this.gridColumn진입시간.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn진입시간.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn진입시간.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn진입시간.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn진입시간.Caption = "진입시간";
            this.gridColumn진입시간.DisplayFormat.FormatString = "MM-dd HH:mm";
            this.gridColumn진입시간.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.gridColumn진입시간.FieldName = "inserttime";
            this.gridColumn진입시간.Name = "gridColumn진입시간";
            this.gridColumn진입시간.OptionsColumn.AllowEdit = false;
            this.gridColumn진입시간.OptionsColumn.ReadOnly = true;
            this.gridColumn진입시간.Visible = true;
            this.gridColumn진입시간.Width = 83;
            // 
            // gridBand7
            // 
            this.gridBand7.AppearanceHeader.Options.UseTextOptions = true;
            this.gridBand7.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridBand7.Caption = "관심일시";
            this.gridBand7.Name = "gridBand7";
            this.gridBand7.Visible = false;
            this.gridBand7.VisibleIndex = -1;
            // 
            // gridBand6
            // 
            this.gridBand6.AppearanceHeader.Options.UseTextOptions = true;
            this.gridBand6.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridBand6.Caption = "관심";
            this.gridBand6.Columns.Add(this.gridColumn관심삭제);
            this.gridBand6.Name = "gridBand6";
            this.gridBand6.VisibleIndex = 5;
            this.gridBand6.Width = 50;
            // 
            // gridColumn관심삭제
            // 
            this.gridColumn관심삭제.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn관심삭제.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn관심삭제.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn관심삭제.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn관심삭제.Caption = "관심";
            this.gridColumn관심삭제.ColumnEdit = this.repositoryItemButtonEdit1;
            this.gridColumn관심삭제.MinWidth = 50;
            this.gridColumn관심삭제.Name = "gridColumn관심삭제";
            this.gridColumn관심삭제.OptionsColumn.AllowEdit = false;
            this.gridColumn관심삭제.OptionsColumn.FixedWidth = true;
            this.gridColumn관심삭제.OptionsColumn.ReadOnly = true;
            this.gridColumn관심삭제.ShowButtonMode = DevExpress.XtraGrid.Views.Base.ShowButtonModeEnum.ShowAlways;
            this.gridColumn관심삭제.Visible = true;
            this.gridColumn관심삭제.Width = 50;
            // 
            // repositoryItemButtonEdit1
            // 
            this.repositoryItemButtonEdit1.Appearance.Options.UseImage = true;
            this.repositoryItemButtonEdit1.AutoHeight = false;
            editorButtonImageOptions1.Location = DevExpress.XtraEditors.ImageLocation.TopRight;
            serializableAppearanceObject1.Options.UseImage = true;
            this.repositoryItemButtonEdit1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo, "관심", 40, true, true, false, editorButtonImageOptions1, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject1, serializableAppearanceObject2, serializableAppearanceObject3, serializableAppearanceObject4, "", null, null, DevExpress.Utils.ToolTipAnchor.Default)});
            this.repositoryItemButtonEdit1.Name = "repositoryItemButtonEdit1";
            this.repositoryItemButtonEdit1.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            // 
            // toolTipController_priceInfo
            // 
            this.toolTipController_priceInfo.ShowBeak = true;
            this.toolTipController_priceInfo.ToolTipType = DevExpress.Utils.ToolTipType.SuperTip;
            this.toolTipController_priceInfo.GetActiveObjectInfo += new DevExpress.Utils.ToolTipControllerGetActiveObjectInfoEventHandler(this.toolTipController_priceInfo_GetActiveObjectInfo);
            this.toolTipController_priceInfo.BeforeShow += new DevExpress.Utils.ToolTipControllerBeforeShowEventHandler(this.toolTipController_priceInfo_BeforeShow);
            this.toolTipController_priceInfo.CalcSize += new DevExpress.Utils.ToolTipControllerCalcSizeEventHandler(this.toolTipController_priceInfo_CalcSize);
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.White;
            this.panel1.Controls.Add(this.Button초기화);
            this.panel1.Controls.Add(this.Label관심레이블);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Margin = new System.Windows.Forms.Padding(0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(778, 32);
            this.panel1.TabIndex = 3;
            // 
            // Button초기화
            // 
            this.Button초기화.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.Button초기화.Location = new System.Drawing.Point(632, 5);
            this.Button초기화.Name = "Button초기화";
            this.Button초기화.Size = new System.Drawing.Size(143, 23);
            this.Button초기화.TabIndex = 6;
            this.Button초기화.Text = "관심목록 초기화";
            // 
            // Label관심레이블
            // 
            this.Label관심레이블.Appearance.ForeColor = System.Drawing.Color.DimGray;
            this.Label관심레이블.Appearance.Options.UseForeColor = true;
            this.Label관심레이블.Location = new System.Drawing.Point(17, 9);
            this.Label관심레이블.Name = "Label관심레이블";
            this.Label관심레이블.Size = new System.Drawing.Size(55, 15);
            this.Label관심레이블.TabIndex = 5;
            this.Label관심레이블.Text = "관심목록 :";
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.gridControl관심);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(3, 35);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(772, 501);
            this.panel2.TabIndex = 5;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.panel2, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.panel1, 0, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 32F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(778, 539);
            this.tableLayoutPanel1.TabIndex = 2;
            // 
            // Page_Content_Favor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.999999F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.Name = "Page_Content_Favor";
            this.Size = new System.Drawing.Size(778, 539);
            ((System.ComponentModel.ISupportInitialize)(this.gridControl관심)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bandedGridView관심)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemButtonEdit1)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
        private DevExpress.XtraGrid.GridControl gridControl관심;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridView bandedGridView관심;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand1;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn gridColumn종목코드;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand14;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand16;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand2;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn bandedGridColumn1;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit1;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn gridColumn종목명;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand3;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn gridColumn현재가;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand4;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn gridColumn부호;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn gridColumn대비;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand5;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn gridColumn등락률;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand10;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand8;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn gridColumn도달;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand12;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn gridColumn감시;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand9;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn gridColumn최초진입가;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand11;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn gridColumn평균가;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand13;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn gridColumn수익률;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand15;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn gridColumn진입시간;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand7;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand6;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn gridColumn관심삭제;
        private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit repositoryItemButtonEdit1;
        private System.Windows.Forms.Panel panel1;
        private DevExpress.XtraEditors.SimpleButton Button초기화;
        private DevExpress.XtraEditors.LabelControl Label관심레이블;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private DevExpress.Utils.ToolTipController toolTipController_priceInfo;
    }
}
