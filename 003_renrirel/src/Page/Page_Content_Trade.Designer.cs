namespace renrirel.Page
{
    public partial class Page_Content_Trade : System.Windows.Forms.UserControl, renrirel.Structs.ICanReceive_YOAData
    {
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions1 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject1 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject2 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject3 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject4 = new DevExpress.Utils.SerializableAppearanceObject();
            gridColumn증감BID = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn잔량BID = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn잔량ASK = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn증감ASK = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn4 = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn5 = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn7 = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn8 = new DevExpress.XtraGrid.Columns.GridColumn();
            tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            panel5 = new System.Windows.Forms.Panel();
            simpleButton조회 = new DevExpress.XtraEditors.SimpleButton();
            tableLayoutPanel8 = new System.Windows.Forms.TableLayoutPanel();
            panel6 = new System.Windows.Forms.Panel();
            xtraTabControl미체잔체 = new DevExpress.XtraTab.XtraTabControl();
            xtraTabPage4 = new DevExpress.XtraTab.XtraTabPage();
            gridControl미체결 = new DevExpress.XtraGrid.GridControl();
            bandedGridView미체결 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridView();
            gridBand23 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            gridColumn1 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            gridBand24 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            gridColumn2 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            gridBand25 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            gridColumn3 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            gridBand26 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            gridColumn9 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            gridBand27 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            gridColumn10 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            gridBand28 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            gridColumn11 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            gridBand29 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            gridColumn12 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            gridBand30 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            bandedGridColumn3 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            repositoryItemButtonEdit3 = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            xtraTabPage5 = new DevExpress.XtraTab.XtraTabPage();
            panel8 = new System.Windows.Forms.Panel();
            tableLayoutPanel4 = new System.Windows.Forms.TableLayoutPanel();
            gridControl잔고요약 = new DevExpress.XtraGrid.GridControl();
            bandedGridView잔고요약 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridView();
            gridBand37 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            bandedGridColumn13 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            gridBand38 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            bandedGridColumn14 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            gridBand34 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            bandedGridColumn16 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            gridBand14 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            bandedGridColumn6 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            gridBand15 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            bandedGridColumn7 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            gridControl잔고 = new DevExpress.XtraGrid.GridControl();
            bandedGridView잔고 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridView();
            gridBand2 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            gridColumn14 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            gridBand3 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            gridColumn15 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            gridBand12 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            gridColumn27 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            gridBand13 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            gridColumn17 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            gridBand4 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            gridColumn13 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            gridBand5 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            gridColumn16 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            gridBand7 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            gridColumn31 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            gridBand10 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            gridColumn28 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            gridBand8 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            bandedGridColumn2 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            gridColumn33 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            gridColumn32 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            gridColumn29 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            bandedGridColumn1 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            xtraTabPage6 = new DevExpress.XtraTab.XtraTabPage();
            gridControl체결내역 = new DevExpress.XtraGrid.GridControl();
            bandedGridView체결내역 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridView();
            gridBand31 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            gridColumn20 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            gridBand32 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            gridColumn18 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            gridBand16 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            gridColumn22 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            gridBand17 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            gridColumn23 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            gridColumn34 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            gridBand18 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            gridColumn24 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            gridBand19 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            gridColumn25 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            gridBand1 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            gridColumn30 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            gridBand20 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            gridColumn19 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            gridBand22 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            gridColumn26 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            gridBand33 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            gridColumn21 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            xtraTabPage7 = new DevExpress.XtraTab.XtraTabPage();
            tableLayoutPanel11 = new System.Windows.Forms.TableLayoutPanel();
            tableLayoutPanel7 = new System.Windows.Forms.TableLayoutPanel();
            labelControl32 = new DevExpress.XtraEditors.LabelControl();
            labelControl총평가금액 = new DevExpress.XtraEditors.LabelControl();
            labelControl21 = new DevExpress.XtraEditors.LabelControl();
            labelControl총평가손익 = new DevExpress.XtraEditors.LabelControl();
            labelControl22 = new DevExpress.XtraEditors.LabelControl();
            labelControl총수익률 = new DevExpress.XtraEditors.LabelControl();
            labelControl29 = new DevExpress.XtraEditors.LabelControl();
            labelControl추정자산 = new DevExpress.XtraEditors.LabelControl();
            tableLayoutPanel12 = new System.Windows.Forms.TableLayoutPanel();
            labelControl28 = new DevExpress.XtraEditors.LabelControl();
            labelControl예수금 = new DevExpress.XtraEditors.LabelControl();
            labelControlD1Date = new DevExpress.XtraEditors.LabelControl();
            labelControlD1 = new DevExpress.XtraEditors.LabelControl();
            labelControlD2Date = new DevExpress.XtraEditors.LabelControl();
            labelControlD2 = new DevExpress.XtraEditors.LabelControl();
            panel7 = new System.Windows.Forms.Panel();
            tableLayoutPanel13 = new System.Windows.Forms.TableLayoutPanel();
            panel4 = new System.Windows.Forms.Panel();
            simpleButton가능조회 = new DevExpress.XtraEditors.SimpleButton();
            labelControl12 = new DevExpress.XtraEditors.LabelControl();
            labelControl33 = new DevExpress.XtraEditors.LabelControl();
            labelControl27 = new DevExpress.XtraEditors.LabelControl();
            labelControl26 = new DevExpress.XtraEditors.LabelControl();
            labelControl30 = new DevExpress.XtraEditors.LabelControl();
            labelControl미체잔체레이블2 = new DevExpress.XtraEditors.LabelControl();
            labelControl미체잔체레이블1 = new DevExpress.XtraEditors.LabelControl();
            labelControl25 = new DevExpress.XtraEditors.LabelControl();
            stockComboCtrl1 = new StockComboControl.StockComboCtrl();
            textEdit사용계좌비번 = new DevExpress.XtraEditors.TextEdit();
            textEdit사용계좌 = new DevExpress.XtraEditors.TextEdit();
            textEdit종목명 = new DevExpress.XtraEditors.TextEdit();
            xtraTabControl주문 = new DevExpress.XtraTab.XtraTabControl();
            xtraTabPage1 = new DevExpress.XtraTab.XtraTabPage();
            textEdit매수결과번호 = new DevExpress.XtraEditors.TextEdit();
            spinEdit매수가격 = new DevExpress.XtraEditors.SpinEdit();
            spinEdit매수수량 = new DevExpress.XtraEditors.SpinEdit();
            simpleButton매수 = new DevExpress.XtraEditors.SimpleButton();
            labelControl20 = new DevExpress.XtraEditors.LabelControl();
            labelControl10 = new DevExpress.XtraEditors.LabelControl();
            labelControl9 = new DevExpress.XtraEditors.LabelControl();
            xtraTabPage2 = new DevExpress.XtraTab.XtraTabPage();
            textEdit매도결과번호 = new DevExpress.XtraEditors.TextEdit();
            labelControl23 = new DevExpress.XtraEditors.LabelControl();
            labelControl13 = new DevExpress.XtraEditors.LabelControl();
            spinEdit매도가격 = new DevExpress.XtraEditors.SpinEdit();
            spinEdit매도수량 = new DevExpress.XtraEditors.SpinEdit();
            simpleButton매도 = new DevExpress.XtraEditors.SimpleButton();
            labelControl14 = new DevExpress.XtraEditors.LabelControl();
            labelControl15 = new DevExpress.XtraEditors.LabelControl();
            xtraTabPage3 = new DevExpress.XtraTab.XtraTabPage();
            textEdit정취결과번호 = new DevExpress.XtraEditors.TextEdit();
            labelControl24 = new DevExpress.XtraEditors.LabelControl();
            textEdit정취번호 = new DevExpress.XtraEditors.TextEdit();
            labelControl16 = new DevExpress.XtraEditors.LabelControl();
            spinEdit정취가격 = new DevExpress.XtraEditors.SpinEdit();
            spinEdit정취수량 = new DevExpress.XtraEditors.SpinEdit();
            simpleButton취소 = new DevExpress.XtraEditors.SimpleButton();
            simpleButton정정 = new DevExpress.XtraEditors.SimpleButton();
            labelControl19 = new DevExpress.XtraEditors.LabelControl();
            labelControl17 = new DevExpress.XtraEditors.LabelControl();
            labelControl18 = new DevExpress.XtraEditors.LabelControl();
            labelControl11 = new DevExpress.XtraEditors.LabelControl();
            statusStrip1 = new System.Windows.Forms.StatusStrip();
            toolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
            tableLayoutPanel5 = new System.Windows.Forms.TableLayoutPanel();
            panel1 = new System.Windows.Forms.Panel();
            panel3 = new System.Windows.Forms.Panel();
            gridControl호가체결 = new Libs.CustomGrid();
            gridView호가체결 = new Libs.CustomGridView();
            gridColumn체결시간 = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn체결가 = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn체결량 = new DevExpress.XtraGrid.Columns.GridColumn();
            panel2 = new System.Windows.Forms.Panel();
            vGridControl시세정보 = new DevExpress.XtraVerticalGrid.VGridControl();
            row0 = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
            row1 = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
            row2 = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
            row3 = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
            row4 = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
            row5 = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
            row6 = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
            row7 = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
            gridControl호가 = new Libs.CustomGrid();
            gridView호가 = new Libs.CustomGridView();
            gridColumn호가 = new DevExpress.XtraGrid.Columns.GridColumn();
            gridControl호가계 = new Libs.CustomGrid();
            gridView호가계 = new Libs.CustomGridView();
            gridColumn6 = new DevExpress.XtraGrid.Columns.GridColumn();
            alertControl1 = new Libs.CustomAlertControl(components);
            customGridView1 = new Libs.CustomGridView();
            miniToolStrip = new System.Windows.Forms.StatusStrip();
            tableLayoutPanel1.SuspendLayout();
            tableLayoutPanel2.SuspendLayout();
            tableLayoutPanel3.SuspendLayout();
            panel5.SuspendLayout();
            tableLayoutPanel8.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)xtraTabControl미체잔체).BeginInit();
            xtraTabControl미체잔체.SuspendLayout();
            xtraTabPage4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)gridControl미체결).BeginInit();
            ((System.ComponentModel.ISupportInitialize)bandedGridView미체결).BeginInit();
            ((System.ComponentModel.ISupportInitialize)repositoryItemButtonEdit3).BeginInit();
            xtraTabPage5.SuspendLayout();
            panel8.SuspendLayout();
            tableLayoutPanel4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)gridControl잔고요약).BeginInit();
            ((System.ComponentModel.ISupportInitialize)bandedGridView잔고요약).BeginInit();
            ((System.ComponentModel.ISupportInitialize)gridControl잔고).BeginInit();
            ((System.ComponentModel.ISupportInitialize)bandedGridView잔고).BeginInit();
            xtraTabPage6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)gridControl체결내역).BeginInit();
            ((System.ComponentModel.ISupportInitialize)bandedGridView체결내역).BeginInit();
            xtraTabPage7.SuspendLayout();
            tableLayoutPanel11.SuspendLayout();
            tableLayoutPanel7.SuspendLayout();
            tableLayoutPanel12.SuspendLayout();
            panel7.SuspendLayout();
            tableLayoutPanel13.SuspendLayout();
            panel4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)textEdit사용계좌비번.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)textEdit사용계좌.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)textEdit종목명.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)xtraTabControl주문).BeginInit();
            xtraTabControl주문.SuspendLayout();
            xtraTabPage1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)textEdit매수결과번호.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)spinEdit매수가격.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)spinEdit매수수량.Properties).BeginInit();
            xtraTabPage2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)textEdit매도결과번호.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)spinEdit매도가격.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)spinEdit매도수량.Properties).BeginInit();
            xtraTabPage3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)textEdit정취결과번호.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)textEdit정취번호.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)spinEdit정취가격.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)spinEdit정취수량.Properties).BeginInit();
            statusStrip1.SuspendLayout();
            tableLayoutPanel5.SuspendLayout();
            panel1.SuspendLayout();
            panel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)gridControl호가체결).BeginInit();
            ((System.ComponentModel.ISupportInitialize)gridView호가체결).BeginInit();
            panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)vGridControl시세정보).BeginInit();
            ((System.ComponentModel.ISupportInitialize)gridControl호가).BeginInit();
            ((System.ComponentModel.ISupportInitialize)gridView호가).BeginInit();
            ((System.ComponentModel.ISupportInitialize)gridControl호가계).BeginInit();
            ((System.ComponentModel.ISupportInitialize)gridView호가계).BeginInit();
            ((System.ComponentModel.ISupportInitialize)customGridView1).BeginInit();
            SuspendLayout();
            // 
            // gridColumn증감BID
            // 
            gridColumn증감BID.AppearanceCell.Options.UseTextOptions = true;
            gridColumn증감BID.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            gridColumn증감BID.AppearanceHeader.Options.UseTextOptions = true;
            gridColumn증감BID.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            gridColumn증감BID.Caption = "매도증감";
            gridColumn증감BID.DisplayFormat.FormatString = "N0";
            gridColumn증감BID.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            gridColumn증감BID.FieldName = "bid_diff";
            gridColumn증감BID.Name = "gridColumn증감BID";
            gridColumn증감BID.Visible = true;
            gridColumn증감BID.VisibleIndex = 0;
            gridColumn증감BID.Width = 65;
            // 
            // gridColumn잔량BID
            // 
            gridColumn잔량BID.AppearanceCell.Options.UseTextOptions = true;
            gridColumn잔량BID.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            gridColumn잔량BID.AppearanceHeader.Options.UseTextOptions = true;
            gridColumn잔량BID.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            gridColumn잔량BID.Caption = "매도잔량";
            gridColumn잔량BID.DisplayFormat.FormatString = "N0";
            gridColumn잔량BID.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            gridColumn잔량BID.FieldName = "bid_jan";
            gridColumn잔량BID.Name = "gridColumn잔량BID";
            gridColumn잔량BID.Visible = true;
            gridColumn잔량BID.VisibleIndex = 1;
            gridColumn잔량BID.Width = 78;
            // 
            // gridColumn잔량ASK
            // 
            gridColumn잔량ASK.AppearanceCell.Options.UseTextOptions = true;
            gridColumn잔량ASK.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            gridColumn잔량ASK.AppearanceHeader.Options.UseTextOptions = true;
            gridColumn잔량ASK.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            gridColumn잔량ASK.Caption = "매수잔량";
            gridColumn잔량ASK.DisplayFormat.FormatString = "N0";
            gridColumn잔량ASK.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            gridColumn잔량ASK.FieldName = "ask_jan";
            gridColumn잔량ASK.Name = "gridColumn잔량ASK";
            gridColumn잔량ASK.Visible = true;
            gridColumn잔량ASK.VisibleIndex = 3;
            gridColumn잔량ASK.Width = 78;
            // 
            // gridColumn증감ASK
            // 
            gridColumn증감ASK.AppearanceCell.Options.UseTextOptions = true;
            gridColumn증감ASK.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            gridColumn증감ASK.AppearanceHeader.Options.UseTextOptions = true;
            gridColumn증감ASK.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            gridColumn증감ASK.Caption = "매수증감";
            gridColumn증감ASK.DisplayFormat.FormatString = "N0";
            gridColumn증감ASK.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            gridColumn증감ASK.FieldName = "ask_diff";
            gridColumn증감ASK.Name = "gridColumn증감ASK";
            gridColumn증감ASK.Visible = true;
            gridColumn증감ASK.VisibleIndex = 4;
            gridColumn증감ASK.Width = 65;
            // 
            // gridColumn4
            // 
            gridColumn4.AppearanceCell.Options.UseTextOptions = true;
            gridColumn4.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            gridColumn4.AppearanceHeader.Options.UseTextOptions = true;
            gridColumn4.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            gridColumn4.Caption = "총증감";
            gridColumn4.DisplayFormat.FormatString = "N0";
            gridColumn4.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            gridColumn4.FieldName = "tot_bid_diff";
            gridColumn4.Name = "gridColumn4";
            gridColumn4.Visible = true;
            gridColumn4.VisibleIndex = 0;
            gridColumn4.Width = 65;
            // 
            // gridColumn5
            // 
            gridColumn5.AppearanceCell.Options.UseTextOptions = true;
            gridColumn5.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            gridColumn5.AppearanceHeader.Options.UseTextOptions = true;
            gridColumn5.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            gridColumn5.Caption = "총잔량";
            gridColumn5.DisplayFormat.FormatString = "N0";
            gridColumn5.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            gridColumn5.FieldName = "tot_bid_jan";
            gridColumn5.Name = "gridColumn5";
            gridColumn5.Visible = true;
            gridColumn5.VisibleIndex = 1;
            gridColumn5.Width = 78;
            // 
            // gridColumn7
            // 
            gridColumn7.AppearanceCell.Options.UseTextOptions = true;
            gridColumn7.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            gridColumn7.AppearanceHeader.Options.UseTextOptions = true;
            gridColumn7.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            gridColumn7.Caption = "총잔량";
            gridColumn7.DisplayFormat.FormatString = "N0";
            gridColumn7.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            gridColumn7.FieldName = "tot_ask_jan";
            gridColumn7.Name = "gridColumn7";
            gridColumn7.Visible = true;
            gridColumn7.VisibleIndex = 3;
            gridColumn7.Width = 78;
            // 
            // gridColumn8
            // 
            gridColumn8.AppearanceCell.Options.UseTextOptions = true;
            gridColumn8.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            gridColumn8.AppearanceHeader.Options.UseTextOptions = true;
            gridColumn8.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            gridColumn8.Caption = "총증감";
            gridColumn8.DisplayFormat.FormatString = "N0";
            gridColumn8.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            gridColumn8.FieldName = "tot_ask_diff";
            gridColumn8.Name = "gridColumn8";
            gridColumn8.Visible = true;
            gridColumn8.VisibleIndex = 4;
            gridColumn8.Width = 65;
            // 
            // tableLayoutPanel1
            // 
            tableLayoutPanel1.ColumnCount = 2;
            tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 379F));
            tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            tableLayoutPanel1.Controls.Add(tableLayoutPanel2, 1, 0);
            tableLayoutPanel1.Controls.Add(tableLayoutPanel5, 0, 0);
            tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            tableLayoutPanel1.Name = "tableLayoutPanel1";
            tableLayoutPanel1.RowCount = 1;
            tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            tableLayoutPanel1.Size = new System.Drawing.Size(1321, 567);
            tableLayoutPanel1.TabIndex = 1;
            // 
            // tableLayoutPanel2
            // 
            tableLayoutPanel2.ColumnCount = 1;
            tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            tableLayoutPanel2.Controls.Add(tableLayoutPanel3, 0, 0);
            tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            tableLayoutPanel2.Location = new System.Drawing.Point(379, 0);
            tableLayoutPanel2.Margin = new System.Windows.Forms.Padding(0);
            tableLayoutPanel2.Name = "tableLayoutPanel2";
            tableLayoutPanel2.RowCount = 1;
            tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            tableLayoutPanel2.Size = new System.Drawing.Size(942, 567);
            tableLayoutPanel2.TabIndex = 1;
            // 
            // tableLayoutPanel3
            // 
            tableLayoutPanel3.ColumnCount = 1;
            tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            tableLayoutPanel3.Controls.Add(panel5, 0, 1);
            tableLayoutPanel3.Controls.Add(panel7, 0, 0);
            tableLayoutPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            tableLayoutPanel3.Location = new System.Drawing.Point(0, 0);
            tableLayoutPanel3.Margin = new System.Windows.Forms.Padding(0);
            tableLayoutPanel3.Name = "tableLayoutPanel3";
            tableLayoutPanel3.RowCount = 2;
            tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 226F));
            tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            tableLayoutPanel3.Size = new System.Drawing.Size(942, 567);
            tableLayoutPanel3.TabIndex = 2;
            // 
            // panel5
            // 
            panel5.Controls.Add(simpleButton조회);
            panel5.Controls.Add(tableLayoutPanel8);
            panel5.Dock = System.Windows.Forms.DockStyle.Fill;
            panel5.Location = new System.Drawing.Point(0, 226);
            panel5.Margin = new System.Windows.Forms.Padding(0);
            panel5.Name = "panel5";
            panel5.Size = new System.Drawing.Size(942, 341);
            panel5.TabIndex = 2;
            // 
            // simpleButton조회
            // 
            simpleButton조회.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            simpleButton조회.Location = new System.Drawing.Point(890, 2);
            simpleButton조회.Name = "simpleButton조회";
            simpleButton조회.Size = new System.Drawing.Size(51, 24);
            simpleButton조회.TabIndex = 9;
            simpleButton조회.Text = "조회";
            simpleButton조회.Click += simpleButton조회_Click;
            // 
            // tableLayoutPanel8
            // 
            tableLayoutPanel8.ColumnCount = 1;
            tableLayoutPanel8.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            tableLayoutPanel8.Controls.Add(panel6, 0, 0);
            tableLayoutPanel8.Controls.Add(xtraTabControl미체잔체, 0, 1);
            tableLayoutPanel8.Dock = System.Windows.Forms.DockStyle.Fill;
            tableLayoutPanel8.Location = new System.Drawing.Point(0, 0);
            tableLayoutPanel8.Margin = new System.Windows.Forms.Padding(0);
            tableLayoutPanel8.Name = "tableLayoutPanel8";
            tableLayoutPanel8.RowCount = 2;
            tableLayoutPanel8.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 0F));
            tableLayoutPanel8.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            tableLayoutPanel8.Size = new System.Drawing.Size(942, 341);
            tableLayoutPanel8.TabIndex = 8;
            // 
            // panel6
            // 
            panel6.Dock = System.Windows.Forms.DockStyle.Fill;
            panel6.Location = new System.Drawing.Point(3, 3);
            panel6.Name = "panel6";
            panel6.Size = new System.Drawing.Size(936, 1);
            panel6.TabIndex = 0;
            // 
            // xtraTabControl미체잔체
            // 
            xtraTabControl미체잔체.Dock = System.Windows.Forms.DockStyle.Fill;
            xtraTabControl미체잔체.Location = new System.Drawing.Point(0, 0);
            xtraTabControl미체잔체.Margin = new System.Windows.Forms.Padding(0);
            xtraTabControl미체잔체.Name = "xtraTabControl미체잔체";
            xtraTabControl미체잔체.SelectedTabPage = xtraTabPage4;
            xtraTabControl미체잔체.Size = new System.Drawing.Size(942, 341);
            xtraTabControl미체잔체.TabIndex = 2;
            xtraTabControl미체잔체.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] { xtraTabPage4, xtraTabPage5, xtraTabPage6, xtraTabPage7 });
            xtraTabControl미체잔체.SelectedPageChanged += xtraTabControl미체잔체_SelectedPageChanged;
            // 
            // xtraTabPage4
            // 
            xtraTabPage4.Controls.Add(gridControl미체결);
            xtraTabPage4.Name = "xtraTabPage4";
            xtraTabPage4.Size = new System.Drawing.Size(940, 310);
            xtraTabPage4.Text = " 미체결 ";
            // 
            // gridControl미체결
            // 
            gridControl미체결.Dock = System.Windows.Forms.DockStyle.Fill;
            gridControl미체결.Location = new System.Drawing.Point(0, 0);
            gridControl미체결.MainView = bandedGridView미체결;
            gridControl미체결.Name = "gridControl미체결";
            gridControl미체결.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] { repositoryItemButtonEdit3 });
            gridControl미체결.Size = new System.Drawing.Size(940, 310);
            gridControl미체결.TabIndex = 4;
            gridControl미체결.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { bandedGridView미체결 });
            // 
            // bandedGridView미체결
            // 
            bandedGridView미체결.ActiveFilterEnabled = false;
            bandedGridView미체결.Bands.AddRange(new DevExpress.XtraGrid.Views.BandedGrid.GridBand[] { gridBand23, gridBand24, gridBand25, gridBand26, gridBand27, gridBand28, gridBand29, gridBand30 });
            bandedGridView미체결.Columns.AddRange(new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn[] { gridColumn1, gridColumn2, gridColumn3, gridColumn9, gridColumn10, gridColumn11, gridColumn12, bandedGridColumn3 });
            bandedGridView미체결.GridControl = gridControl미체결;
            bandedGridView미체결.Name = "bandedGridView미체결";
            bandedGridView미체결.OptionsBehavior.AllowPartialRedrawOnScrolling = false;
            bandedGridView미체결.OptionsBehavior.Editable = false;
            bandedGridView미체결.OptionsBehavior.ReadOnly = true;
            bandedGridView미체결.OptionsCustomization.AllowColumnMoving = false;
            bandedGridView미체결.OptionsCustomization.AllowColumnResizing = false;
            bandedGridView미체결.OptionsCustomization.AllowFilter = false;
            bandedGridView미체결.OptionsCustomization.AllowGroup = false;
            bandedGridView미체결.OptionsCustomization.AllowQuickHideColumns = false;
            bandedGridView미체결.OptionsFilter.AllowFilterEditor = false;
            bandedGridView미체결.OptionsFilter.AllowMRUFilterList = false;
            bandedGridView미체결.OptionsFind.AllowFindPanel = false;
            bandedGridView미체결.OptionsFind.AllowMruItems = false;
            bandedGridView미체결.OptionsMenu.EnableColumnMenu = false;
            bandedGridView미체결.OptionsMenu.EnableFooterMenu = false;
            bandedGridView미체결.OptionsMenu.EnableGroupPanelMenu = false;
            bandedGridView미체결.OptionsMenu.ShowGroupSortSummaryItems = false;
            bandedGridView미체결.OptionsPrint.AllowCancelPrintExport = false;
            bandedGridView미체결.OptionsView.AllowHtmlDrawGroups = false;
            bandedGridView미체결.OptionsView.ColumnAutoWidth = false;
            bandedGridView미체결.OptionsView.ShowColumnHeaders = false;
            bandedGridView미체결.OptionsView.ShowGroupPanel = false;
            bandedGridView미체결.OptionsView.ShowIndicator = false;
            bandedGridView미체결.OptionsView.ShowVerticalLines = DevExpress.Utils.DefaultBoolean.False;
            bandedGridView미체결.VertScrollVisibility = DevExpress.XtraGrid.Views.Base.ScrollVisibility.Always;
            // 
            // gridBand23
            // 
            gridBand23.AppearanceHeader.Options.UseTextOptions = true;
            gridBand23.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            gridBand23.Caption = "주문번호";
            gridBand23.Columns.Add(gridColumn1);
            gridBand23.Name = "gridBand23";
            gridBand23.VisibleIndex = 0;
            gridBand23.Width = 99;
            // 
            // gridColumn1
            // 
            gridColumn1.AppearanceCell.Options.UseTextOptions = true;
            gridColumn1.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            gridColumn1.AppearanceHeader.Options.UseTextOptions = true;
            gridColumn1.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            gridColumn1.Caption = "주문번호";
            gridColumn1.FieldName = "orderNo";
            gridColumn1.Name = "gridColumn1";
            gridColumn1.Visible = true;
            gridColumn1.Width = 99;
            // 
            // gridBand24
            // 
            gridBand24.AppearanceHeader.Options.UseTextOptions = true;
            gridBand24.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            gridBand24.Caption = "종목코드";
            gridBand24.Columns.Add(gridColumn2);
            gridBand24.Name = "gridBand24";
            gridBand24.Visible = false;
            gridBand24.VisibleIndex = -1;
            gridBand24.Width = 80;
            // 
            // gridColumn2
            // 
            gridColumn2.AppearanceCell.Options.UseTextOptions = true;
            gridColumn2.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            gridColumn2.AppearanceHeader.Options.UseTextOptions = true;
            gridColumn2.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            gridColumn2.Caption = "종목코드";
            gridColumn2.FieldName = "code";
            gridColumn2.Name = "gridColumn2";
            gridColumn2.Visible = true;
            gridColumn2.Width = 80;
            // 
            // gridBand25
            // 
            gridBand25.AppearanceHeader.Options.UseTextOptions = true;
            gridBand25.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            gridBand25.Caption = "종목명";
            gridBand25.Columns.Add(gridColumn3);
            gridBand25.Name = "gridBand25";
            gridBand25.VisibleIndex = 1;
            gridBand25.Width = 171;
            // 
            // gridColumn3
            // 
            gridColumn3.AppearanceCell.Options.UseTextOptions = true;
            gridColumn3.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            gridColumn3.AppearanceHeader.Options.UseTextOptions = true;
            gridColumn3.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            gridColumn3.Caption = "종목명";
            gridColumn3.FieldName = "codename";
            gridColumn3.Name = "gridColumn3";
            gridColumn3.Visible = true;
            gridColumn3.Width = 171;
            // 
            // gridBand26
            // 
            gridBand26.AppearanceHeader.Options.UseTextOptions = true;
            gridBand26.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            gridBand26.Caption = "구분";
            gridBand26.Columns.Add(gridColumn9);
            gridBand26.Name = "gridBand26";
            gridBand26.VisibleIndex = 2;
            gridBand26.Width = 73;
            // 
            // gridColumn9
            // 
            gridColumn9.AppearanceCell.Options.UseTextOptions = true;
            gridColumn9.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            gridColumn9.AppearanceHeader.Options.UseTextOptions = true;
            gridColumn9.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            gridColumn9.Caption = "구분";
            gridColumn9.FieldName = "bidask";
            gridColumn9.Name = "gridColumn9";
            gridColumn9.Visible = true;
            gridColumn9.Width = 73;
            // 
            // gridBand27
            // 
            gridBand27.AppearanceHeader.Options.UseTextOptions = true;
            gridBand27.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            gridBand27.Caption = "주문가격";
            gridBand27.Columns.Add(gridColumn10);
            gridBand27.Name = "gridBand27";
            gridBand27.VisibleIndex = 3;
            gridBand27.Width = 137;
            // 
            // gridColumn10
            // 
            gridColumn10.AppearanceCell.Options.UseTextOptions = true;
            gridColumn10.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            gridColumn10.AppearanceHeader.Options.UseTextOptions = true;
            gridColumn10.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            gridColumn10.Caption = "주문가격";
            gridColumn10.DisplayFormat.FormatString = "N0";
            gridColumn10.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            gridColumn10.FieldName = "orderPrice";
            gridColumn10.Name = "gridColumn10";
            gridColumn10.Visible = true;
            gridColumn10.Width = 137;
            // 
            // gridBand28
            // 
            gridBand28.AppearanceHeader.Options.UseTextOptions = true;
            gridBand28.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            gridBand28.Caption = "주문수량";
            gridBand28.Columns.Add(gridColumn11);
            gridBand28.Name = "gridBand28";
            gridBand28.VisibleIndex = 4;
            gridBand28.Width = 99;
            // 
            // gridColumn11
            // 
            gridColumn11.AppearanceCell.Options.UseTextOptions = true;
            gridColumn11.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            gridColumn11.AppearanceHeader.Options.UseTextOptions = true;
            gridColumn11.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            gridColumn11.Caption = "주문수량";
            gridColumn11.DisplayFormat.FormatString = "N0";
            gridColumn11.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            gridColumn11.FieldName = "orderCount";
            gridColumn11.Name = "gridColumn11";
            gridColumn11.Visible = true;
            gridColumn11.Width = 99;
            // 
            // gridBand29
            // 
            gridBand29.AppearanceHeader.Options.UseTextOptions = true;
            gridBand29.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            gridBand29.Caption = "미체결수량";
            gridBand29.Columns.Add(gridColumn12);
            gridBand29.Name = "gridBand29";
            gridBand29.VisibleIndex = 5;
            gridBand29.Width = 99;
            // 
            // gridColumn12
            // 
            gridColumn12.AppearanceCell.Options.UseTextOptions = true;
            gridColumn12.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            gridColumn12.AppearanceHeader.Options.UseTextOptions = true;
            gridColumn12.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            gridColumn12.Caption = "미체결수량";
            gridColumn12.DisplayFormat.FormatString = "N0";
            gridColumn12.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            gridColumn12.FieldName = "micheCount";
            gridColumn12.Name = "gridColumn12";
            gridColumn12.Visible = true;
            gridColumn12.Width = 99;
            // 
            // gridBand30
            // 
            gridBand30.AppearanceHeader.Options.UseTextOptions = true;
            gridBand30.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            gridBand30.Caption = "취소";
            gridBand30.Columns.Add(bandedGridColumn3);
            gridBand30.Name = "gridBand30";
            gridBand30.VisibleIndex = 6;
            gridBand30.Width = 64;
            // 
            // bandedGridColumn3
            // 
            bandedGridColumn3.AppearanceCell.Options.UseTextOptions = true;
            bandedGridColumn3.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            bandedGridColumn3.AppearanceHeader.Options.UseTextOptions = true;
            bandedGridColumn3.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            bandedGridColumn3.Caption = "취소";
            bandedGridColumn3.ColumnEdit = repositoryItemButtonEdit3;
            bandedGridColumn3.Name = "bandedGridColumn3";
            bandedGridColumn3.ShowButtonMode = DevExpress.XtraGrid.Views.Base.ShowButtonModeEnum.ShowAlways;
            bandedGridColumn3.Visible = true;
            bandedGridColumn3.Width = 64;
            // 
            // repositoryItemButtonEdit3
            // 
            repositoryItemButtonEdit3.AutoHeight = false;
            repositoryItemButtonEdit3.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "취소", -1, true, true, false, editorButtonImageOptions1, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject1, serializableAppearanceObject2, serializableAppearanceObject3, serializableAppearanceObject4, "", null, null, DevExpress.Utils.ToolTipAnchor.Default) });
            repositoryItemButtonEdit3.ButtonsStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            repositoryItemButtonEdit3.Name = "repositoryItemButtonEdit3";
            repositoryItemButtonEdit3.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            // 
            // xtraTabPage5
            // 
            xtraTabPage5.Controls.Add(panel8);
            xtraTabPage5.Margin = new System.Windows.Forms.Padding(0);
            xtraTabPage5.Name = "xtraTabPage5";
            xtraTabPage5.Size = new System.Drawing.Size(940, 310);
            xtraTabPage5.Text = "   잔고   ";
            // 
            // panel8
            // 
            panel8.Controls.Add(tableLayoutPanel4);
            panel8.Dock = System.Windows.Forms.DockStyle.Fill;
            panel8.Location = new System.Drawing.Point(0, 0);
            panel8.Name = "panel8";
            panel8.Size = new System.Drawing.Size(940, 310);
            panel8.TabIndex = 4;
            // 
            // tableLayoutPanel4
            // 
            tableLayoutPanel4.ColumnCount = 1;
            tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            tableLayoutPanel4.Controls.Add(gridControl잔고요약, 0, 0);
            tableLayoutPanel4.Controls.Add(gridControl잔고, 0, 1);
            tableLayoutPanel4.Dock = System.Windows.Forms.DockStyle.Fill;
            tableLayoutPanel4.Location = new System.Drawing.Point(0, 0);
            tableLayoutPanel4.Margin = new System.Windows.Forms.Padding(0);
            tableLayoutPanel4.Name = "tableLayoutPanel4";
            tableLayoutPanel4.RowCount = 2;
            tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 58F));
            tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            tableLayoutPanel4.Size = new System.Drawing.Size(940, 310);
            tableLayoutPanel4.TabIndex = 0;
            // 
            // gridControl잔고요약
            // 
            gridControl잔고요약.Dock = System.Windows.Forms.DockStyle.Fill;
            gridControl잔고요약.Location = new System.Drawing.Point(3, 3);
            gridControl잔고요약.MainView = bandedGridView잔고요약;
            gridControl잔고요약.Name = "gridControl잔고요약";
            gridControl잔고요약.Size = new System.Drawing.Size(934, 52);
            gridControl잔고요약.TabIndex = 6;
            gridControl잔고요약.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { bandedGridView잔고요약 });
            // 
            // bandedGridView잔고요약
            // 
            bandedGridView잔고요약.ActiveFilterEnabled = false;
            bandedGridView잔고요약.Bands.AddRange(new DevExpress.XtraGrid.Views.BandedGrid.GridBand[] { gridBand37, gridBand38, gridBand34, gridBand14, gridBand15 });
            bandedGridView잔고요약.Columns.AddRange(new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn[] { bandedGridColumn13, bandedGridColumn14, bandedGridColumn16, bandedGridColumn6, bandedGridColumn7 });
            bandedGridView잔고요약.GridControl = gridControl잔고요약;
            bandedGridView잔고요약.HorzScrollVisibility = DevExpress.XtraGrid.Views.Base.ScrollVisibility.Never;
            bandedGridView잔고요약.Name = "bandedGridView잔고요약";
            bandedGridView잔고요약.OptionsBehavior.AllowPartialRedrawOnScrolling = false;
            bandedGridView잔고요약.OptionsBehavior.Editable = false;
            bandedGridView잔고요약.OptionsBehavior.ReadOnly = true;
            bandedGridView잔고요약.OptionsCustomization.AllowColumnMoving = false;
            bandedGridView잔고요약.OptionsCustomization.AllowColumnResizing = false;
            bandedGridView잔고요약.OptionsCustomization.AllowFilter = false;
            bandedGridView잔고요약.OptionsCustomization.AllowGroup = false;
            bandedGridView잔고요약.OptionsCustomization.AllowQuickHideColumns = false;
            bandedGridView잔고요약.OptionsDetail.EnableMasterViewMode = false;
            bandedGridView잔고요약.OptionsFilter.AllowFilterEditor = false;
            bandedGridView잔고요약.OptionsFilter.AllowMRUFilterList = false;
            bandedGridView잔고요약.OptionsFind.AllowFindPanel = false;
            bandedGridView잔고요약.OptionsFind.AllowMruItems = false;
            bandedGridView잔고요약.OptionsMenu.EnableColumnMenu = false;
            bandedGridView잔고요약.OptionsMenu.EnableFooterMenu = false;
            bandedGridView잔고요약.OptionsMenu.EnableGroupPanelMenu = false;
            bandedGridView잔고요약.OptionsMenu.ShowGroupSortSummaryItems = false;
            bandedGridView잔고요약.OptionsPrint.AllowCancelPrintExport = false;
            bandedGridView잔고요약.OptionsSelection.EnableAppearanceFocusedCell = false;
            bandedGridView잔고요약.OptionsSelection.EnableAppearanceFocusedRow = false;
            bandedGridView잔고요약.OptionsView.AllowHtmlDrawGroups = false;
            bandedGridView잔고요약.OptionsView.ShowColumnHeaders = false;
            bandedGridView잔고요약.OptionsView.ShowGroupPanel = false;
            bandedGridView잔고요약.OptionsView.ShowIndicator = false;
            bandedGridView잔고요약.OptionsView.ShowVerticalLines = DevExpress.Utils.DefaultBoolean.False;
            bandedGridView잔고요약.VertScrollVisibility = DevExpress.XtraGrid.Views.Base.ScrollVisibility.Never;
            // 
            // gridBand37
            // 
            gridBand37.AppearanceHeader.Options.UseTextOptions = true;
            InitializeComponentPart2();
            InitializeComponentPart3();
            InitializeComponentPart4();
        }
    }
}
