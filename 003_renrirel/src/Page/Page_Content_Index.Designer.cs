using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraCharts;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.BandedGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraTreeList;
using renrirel.Libs;
using renrirel.Structs;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO.Compression;
using System.Timers;
using System.Windows.Forms;
namespace renrirel.Page
{
    public partial class Page_Content_Index : UserControl, ICanReceive_YOAData
    {
        /// <summary>
        /// Series views bind to secondary axes by name string, so renaming an axis such as
        /// Secondary_AxisY_Market requires updating each AxisYName; BeginInit/EndInit calls must
        /// stay paired.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions1 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject1 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject2 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject3 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject4 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.XtraCharts.XYDiagram xyDiagram2 = new DevExpress.XtraCharts.XYDiagram();
            DevExpress.XtraCharts.LayoutDefinition layoutDefinition1 = new DevExpress.XtraCharts.LayoutDefinition();
            DevExpress.XtraCharts.SecondaryAxisY secondaryAxisY1 = new DevExpress.XtraCharts.SecondaryAxisY();
            DevExpress.XtraCharts.SecondaryAxisY secondaryAxisY2 = new DevExpress.XtraCharts.SecondaryAxisY();
            DevExpress.XtraCharts.SecondaryAxisY secondaryAxisY3 = new DevExpress.XtraCharts.SecondaryAxisY();
            DevExpress.XtraCharts.Series series1 = new DevExpress.XtraCharts.Series();
            DevExpress.XtraCharts.SplineSeriesView splineSeriesView1 = new DevExpress.XtraCharts.SplineSeriesView();
            DevExpress.XtraCharts.Series series2 = new DevExpress.XtraCharts.Series();
            DevExpress.XtraCharts.SplineSeriesView splineSeriesView2 = new DevExpress.XtraCharts.SplineSeriesView();
            DevExpress.XtraCharts.Series series3 = new DevExpress.XtraCharts.Series();
            DevExpress.XtraCharts.SplineSeriesView splineSeriesView3 = new DevExpress.XtraCharts.SplineSeriesView();
            DevExpress.XtraCharts.Series series4 = new DevExpress.XtraCharts.Series();
            DevExpress.XtraCharts.SplineSeriesView splineSeriesView4 = new DevExpress.XtraCharts.SplineSeriesView();
            DevExpress.XtraCharts.Series series5 = new DevExpress.XtraCharts.Series();
            DevExpress.XtraCharts.SplineSeriesView splineSeriesView5 = new DevExpress.XtraCharts.SplineSeriesView();
            DevExpress.XtraCharts.Series series6 = new DevExpress.XtraCharts.Series();
            DevExpress.XtraCharts.SplineSeriesView splineSeriesView6 = new DevExpress.XtraCharts.SplineSeriesView();
            DevExpress.XtraCharts.Series series7 = new DevExpress.XtraCharts.Series();
            DevExpress.XtraCharts.StackedBarSeriesView stackedBarSeriesView1 = new DevExpress.XtraCharts.StackedBarSeriesView();
            DevExpress.XtraCharts.Series series8 = new DevExpress.XtraCharts.Series();
            DevExpress.XtraCharts.StackedBarSeriesView stackedBarSeriesView2 = new DevExpress.XtraCharts.StackedBarSeriesView();
            DevExpress.XtraCharts.Series series9 = new DevExpress.XtraCharts.Series();
            DevExpress.XtraCharts.CandleStickSeriesView candleStickSeriesView1 = new DevExpress.XtraCharts.CandleStickSeriesView();
            DevExpress.XtraCharts.Series series10 = new DevExpress.XtraCharts.Series();
            DevExpress.XtraCharts.CandleStickSeriesView candleStickSeriesView2 = new DevExpress.XtraCharts.CandleStickSeriesView();
            DevExpress.XtraCharts.Series series11 = new DevExpress.XtraCharts.Series();
            DevExpress.XtraCharts.PointSeriesLabel pointSeriesLabel1 = new DevExpress.XtraCharts.PointSeriesLabel();
            DevExpress.XtraCharts.PointSeriesView pointSeriesView1 = new DevExpress.XtraCharts.PointSeriesView();
            DevExpress.XtraCharts.Series series12 = new DevExpress.XtraCharts.Series();
            DevExpress.XtraCharts.PointSeriesView pointSeriesView2 = new DevExpress.XtraCharts.PointSeriesView();
            DevExpress.XtraGrid.GridFormatRule gridFormatRule1 = new DevExpress.XtraGrid.GridFormatRule();
            DevExpress.XtraEditors.FormatConditionRuleDataUpdate formatConditionRuleDataUpdate1 = new DevExpress.XtraEditors.FormatConditionRuleDataUpdate();
            DevExpress.XtraGrid.GridFormatRule gridFormatRule2 = new DevExpress.XtraGrid.GridFormatRule();
            DevExpress.XtraEditors.FormatConditionRuleDataUpdate formatConditionRuleDataUpdate2 = new DevExpress.XtraEditors.FormatConditionRuleDataUpdate();
            DevExpress.XtraGrid.GridFormatRule gridFormatRule3 = new DevExpress.XtraGrid.GridFormatRule();
            DevExpress.XtraEditors.FormatConditionRuleDataUpdate formatConditionRuleDataUpdate3 = new DevExpress.XtraEditors.FormatConditionRuleDataUpdate();
            DevExpress.XtraGrid.GridFormatRule gridFormatRule4 = new DevExpress.XtraGrid.GridFormatRule();
            DevExpress.XtraEditors.FormatConditionRuleDataUpdate formatConditionRuleDataUpdate4 = new DevExpress.XtraEditors.FormatConditionRuleDataUpdate();
            DevExpress.XtraGrid.GridFormatRule gridFormatRule5 = new DevExpress.XtraGrid.GridFormatRule();
            DevExpress.XtraEditors.FormatConditionRuleDataUpdate formatConditionRuleDataUpdate5 = new DevExpress.XtraEditors.FormatConditionRuleDataUpdate();
            DevExpress.XtraGrid.GridFormatRule gridFormatRule6 = new DevExpress.XtraGrid.GridFormatRule();
            DevExpress.XtraEditors.FormatConditionRuleDataUpdate formatConditionRuleDataUpdate6 = new DevExpress.XtraEditors.FormatConditionRuleDataUpdate();
            DevExpress.XtraGrid.GridFormatRule gridFormatRule7 = new DevExpress.XtraGrid.GridFormatRule();
            DevExpress.XtraEditors.FormatConditionRuleDataUpdate formatConditionRuleDataUpdate7 = new DevExpress.XtraEditors.FormatConditionRuleDataUpdate();
            DevExpress.XtraGrid.GridFormatRule gridFormatRule8 = new DevExpress.XtraGrid.GridFormatRule();
            DevExpress.XtraEditors.FormatConditionRuleDataUpdate formatConditionRuleDataUpdate8 = new DevExpress.XtraEditors.FormatConditionRuleDataUpdate();
            DevExpress.XtraGrid.GridFormatRule gridFormatRule9 = new DevExpress.XtraGrid.GridFormatRule();
            DevExpress.XtraEditors.FormatConditionRuleDataUpdate formatConditionRuleDataUpdate9 = new DevExpress.XtraEditors.FormatConditionRuleDataUpdate();
            DevExpress.XtraGrid.GridFormatRule gridFormatRule10 = new DevExpress.XtraGrid.GridFormatRule();
            DevExpress.XtraEditors.FormatConditionRuleDataUpdate formatConditionRuleDataUpdate10 = new DevExpress.XtraEditors.FormatConditionRuleDataUpdate();
            DevExpress.XtraGrid.GridFormatRule gridFormatRule11 = new DevExpress.XtraGrid.GridFormatRule();
            DevExpress.XtraEditors.FormatConditionRuleDataUpdate formatConditionRuleDataUpdate11 = new DevExpress.XtraEditors.FormatConditionRuleDataUpdate();
            DevExpress.XtraGrid.GridFormatRule gridFormatRule12 = new DevExpress.XtraGrid.GridFormatRule();
            DevExpress.XtraEditors.FormatConditionRuleDataUpdate formatConditionRuleDataUpdate12 = new DevExpress.XtraEditors.FormatConditionRuleDataUpdate();
            this.bandedGridColumn현재가 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.bandedGridColumn부호 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.bandedGridColumn대비 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.bandedGridColumn등락율 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.bandedGridColumn시가 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.bandedGridColumn고가 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.bandedGridColumn저가 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.bandedGridColumn거래량 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.bandedGridColumn거래대금 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.panel4 = new System.Windows.Forms.Panel();
            this.Label로딩 = new System.Windows.Forms.Label();
            this.tableLayoutPanel14 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel13 = new System.Windows.Forms.TableLayoutPanel();
            this.txtSubIndicator = new DevExpress.XtraEditors.ButtonEdit();
            this.treeSubIndicator = new DevExpress.XtraTreeList.TreeList();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.Panel차트 = new System.Windows.Forms.Panel();
            this.chartControl차트 = new renrirel.Libs.QuatebexStockChart();
            this.toolTipController_Chart = new DevExpress.Utils.ToolTipController(this.components);
            this.btnSaveChart = new System.Windows.Forms.PictureBox();
            this.btnLoadChart = new System.Windows.Forms.PictureBox();
            this.btnPanesAllRemove = new System.Windows.Forms.PictureBox();
            this.btnToolBoxLastTrendLineRemove = new System.Windows.Forms.PictureBox();
            this.btnToolboxAllRemove = new System.Windows.Forms.PictureBox();
            this.btnMakePriceInfo = new System.Windows.Forms.PictureBox();
            this.btnMakeTextBox = new System.Windows.Forms.PictureBox();
            this.btnMakeTrendLine = new System.Windows.Forms.PictureBox();
            this.btnMakeVerticalLine = new System.Windows.Forms.PictureBox();
            this.btnMakeHorizontalLine = new System.Windows.Forms.PictureBox();
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.panel8 = new System.Windows.Forms.Panel();
            this.checkEditLv03 = new DevExpress.XtraEditors.CheckEdit();
            this.checkEditLv02 = new DevExpress.XtraEditors.CheckEdit();
            this.checkEdit중 = new DevExpress.XtraEditors.CheckEdit();
            this.checkEdit대체선 = new DevExpress.XtraEditors.CheckEdit();
            this.checkEdit각도설명 = new DevExpress.XtraEditors.CheckEdit();
            this.checkEdit기준각 = new DevExpress.XtraEditors.CheckEdit();
            this.checkEditLv3 = new DevExpress.XtraEditors.CheckEdit();
            this.checkEdit소 = new DevExpress.XtraEditors.CheckEdit();
            this.checkEditLv2 = new DevExpress.XtraEditors.CheckEdit();
            this.checkEditLv01 = new DevExpress.XtraEditors.CheckEdit();
            this.checkEditLv40 = new DevExpress.XtraEditors.CheckEdit();
            this.checkEditLv1 = new DevExpress.XtraEditors.CheckEdit();
            this.checkEdit대 = new DevExpress.XtraEditors.CheckEdit();
            this.groupControl틱타입 = new DevExpress.XtraEditors.GroupControl();
            this.checkButton_mm = new DevExpress.XtraEditors.CheckButton();
            this.checkButton_Y = new DevExpress.XtraEditors.CheckButton();
            this.checkButton_M = new DevExpress.XtraEditors.CheckButton();
            this.checkButton_W = new DevExpress.XtraEditors.CheckButton();
            this.checkButton_D = new DevExpress.XtraEditors.CheckButton();
            this.groupControl틱단위 = new DevExpress.XtraEditors.GroupControl();
            this.checkButton_t8 = new DevExpress.XtraEditors.CheckButton();
            this.checkButton_t7 = new DevExpress.XtraEditors.CheckButton();
            this.checkButton_t6 = new DevExpress.XtraEditors.CheckButton();
            this.checkButton_t5 = new DevExpress.XtraEditors.CheckButton();
            this.checkButton_t4 = new DevExpress.XtraEditors.CheckButton();
            this.checkButton_t3 = new DevExpress.XtraEditors.CheckButton();
            this.checkButton_t2 = new DevExpress.XtraEditors.CheckButton();
            this.checkButton_t1 = new DevExpress.XtraEditors.CheckButton();
            this.groupControl4 = new DevExpress.XtraEditors.GroupControl();
            this.textEdit_CandleCount = new DevExpress.XtraEditors.TextEdit();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.textEdit_CandleTotCount = new DevExpress.XtraEditors.TextEdit();
            this.simpleButton지표테이블폴딩버튼 = new DevExpress.XtraEditors.SimpleButton();
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridView2 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.Panel1 = new System.Windows.Forms.Panel();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.indexComboCtrl1 = new renrirel.Libs.IndexComboCtrl();
            this.simpleButton조회 = new DevExpress.XtraEditors.SimpleButton();
            this.TextBox종목명 = new DevExpress.XtraEditors.TextEdit();
            this.TextBox시장구분 = new DevExpress.XtraEditors.TextEdit();
            this.gridControl기본정보 = new DevExpress.XtraGrid.GridControl();
            this.bandedGridView기본정보 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridView();
            this.gridBand1 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.gridBand2 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.gridBand3 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.gridBand4 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.gridBand5 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.gridBand6 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.gridBand7 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.gridBand8 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.panel3 = new System.Windows.Forms.Panel();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.gridView3 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridView4 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridView5 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.panel4.SuspendLayout();
            this.tableLayoutPanel14.SuspendLayout();
            this.tableLayoutPanel13.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtSubIndicator.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.treeSubIndicator)).BeginInit();
            this.tableLayoutPanel3.SuspendLayout();
            this.Panel차트.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chartControl차트)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(xyDiagram2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(secondaryAxisY1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(secondaryAxisY2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(secondaryAxisY3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(series1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(splineSeriesView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(series2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(splineSeriesView2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(series3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(splineSeriesView3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(series4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(splineSeriesView4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(series5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(splineSeriesView5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(series6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(splineSeriesView6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(series7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(stackedBarSeriesView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(series8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(stackedBarSeriesView2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(series9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(candleStickSeriesView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(series10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(candleStickSeriesView2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(series11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(pointSeriesLabel1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(pointSeriesView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(series12)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(pointSeriesView2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnSaveChart)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnLoadChart)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnPanesAllRemove)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnToolBoxLastTrendLineRemove)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnToolboxAllRemove)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnMakePriceInfo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnMakeTextBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnMakeTrendLine)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnMakeVerticalLine)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnMakeHorizontalLine)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            this.panel8.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditLv03.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditLv02.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit중.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit대체선.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit각도설명.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit기준각.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditLv3.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit소.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditLv2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditLv01.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditLv40.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditLv1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit대.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl틱타입)).BeginInit();
            this.groupControl틱타입.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl틱단위)).BeginInit();
            this.groupControl틱단위.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl4)).BeginInit();
            this.groupControl4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_CandleCount.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_CandleTotCount.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView2)).BeginInit();
            this.Panel1.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.TextBox종목명.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TextBox시장구분.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl기본정보)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bandedGridView기본정보)).BeginInit();
            this.panel3.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridView3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView5)).BeginInit();
            this.SuspendLayout();
            // 
            // bandedGridColumn현재가
            // 
            this.bandedGridColumn현재가.AppearanceCell.Options.UseTextOptions = true;
            this.bandedGridColumn현재가.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.bandedGridColumn현재가.Caption = "close";
            this.bandedGridColumn현재가.DisplayFormat.FormatString = "F2";
            this.bandedGridColumn현재가.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.bandedGridColumn현재가.FieldName = "close";
            this.bandedGridColumn현재가.Name = "bandedGridColumn현재가";
            this.bandedGridColumn현재가.Visible = true;
            this.bandedGridColumn현재가.Width = 70;
            // 
            // bandedGridColumn부호
            // 
            this.bandedGridColumn부호.AppearanceCell.BorderColor = System.Drawing.Color.Transparent;
            this.bandedGridColumn부호.AppearanceCell.Options.UseBorderColor = true;
            this.bandedGridColumn부호.AppearanceCell.Options.UseTextOptions = true;
            this.bandedGridColumn부호.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.bandedGridColumn부호.Caption = "sign";
            this.bandedGridColumn부호.FieldName = "sign";
            this.bandedGridColumn부호.MinWidth = 25;
            this.bandedGridColumn부호.Name = "bandedGridColumn부호";
            this.bandedGridColumn부호.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.True;
            this.bandedGridColumn부호.OptionsColumn.FixedWidth = true;
            this.bandedGridColumn부호.Tag = "diff";
            this.bandedGridColumn부호.Visible = true;
            this.bandedGridColumn부호.Width = 25;
            // 
            // bandedGridColumn대비
            // 
            this.bandedGridColumn대비.AppearanceCell.Options.UseTextOptions = true;
            this.bandedGridColumn대비.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.bandedGridColumn대비.Caption = "diff";
            this.bandedGridColumn대비.DisplayFormat.FormatString = "F2";
            this.bandedGridColumn대비.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.bandedGridColumn대비.FieldName = "diff";
            this.bandedGridColumn대비.Name = "bandedGridColumn대비";
            this.bandedGridColumn대비.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.True;
            this.bandedGridColumn대비.Tag = "diff";
            this.bandedGridColumn대비.Visible = true;
            this.bandedGridColumn대비.Width = 60;
            // 
            // bandedGridColumn등락율
            // 
            this.bandedGridColumn등락율.AppearanceCell.Options.UseTextOptions = true;
            this.bandedGridColumn등락율.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.bandedGridColumn등락율.Caption = "rate";
            this.bandedGridColumn등락율.DisplayFormat.FormatString = "0.00\"%\"";
            this.bandedGridColumn등락율.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.bandedGridColumn등락율.FieldName = "rate";
            this.bandedGridColumn등락율.Name = "bandedGridColumn등락율";
            this.bandedGridColumn등락율.Visible = true;
            this.bandedGridColumn등락율.Width = 60;
            // 
            // bandedGridColumn시가
            // 
            this.bandedGridColumn시가.AppearanceCell.Options.UseTextOptions = true;
            this.bandedGridColumn시가.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.bandedGridColumn시가.Caption = "open";
            this.bandedGridColumn시가.DisplayFormat.FormatString = "F2";
            this.bandedGridColumn시가.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.bandedGridColumn시가.FieldName = "open";
            this.bandedGridColumn시가.Name = "bandedGridColumn시가";
            this.bandedGridColumn시가.Visible = true;
            this.bandedGridColumn시가.Width = 70;
            // 
            // bandedGridColumn고가
            // 
            this.bandedGridColumn고가.AppearanceCell.ForeColor = System.Drawing.Color.Red;
            this.bandedGridColumn고가.AppearanceCell.Options.UseForeColor = true;
            this.bandedGridColumn고가.AppearanceCell.Options.UseTextOptions = true;
            this.bandedGridColumn고가.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.bandedGridColumn고가.Caption = "high";
            this.bandedGridColumn고가.DisplayFormat.FormatString = "F2";
            this.bandedGridColumn고가.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.bandedGridColumn고가.FieldName = "high";
            this.bandedGridColumn고가.Name = "bandedGridColumn고가";
            this.bandedGridColumn고가.Visible = true;
            this.bandedGridColumn고가.Width = 70;
            // 
            // bandedGridColumn저가
            // 
            this.bandedGridColumn저가.AppearanceCell.ForeColor = System.Drawing.Color.Blue;
            this.bandedGridColumn저가.AppearanceCell.Options.UseForeColor = true;
            this.bandedGridColumn저가.AppearanceCell.Options.UseTextOptions = true;
            this.bandedGridColumn저가.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.bandedGridColumn저가.Caption = "low";
            this.bandedGridColumn저가.DisplayFormat.FormatString = "F2";
            this.bandedGridColumn저가.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.bandedGridColumn저가.FieldName = "low";
            this.bandedGridColumn저가.Name = "bandedGridColumn저가";
            this.bandedGridColumn저가.Visible = true;
            this.bandedGridColumn저가.Width = 70;
            // 
            // bandedGridColumn거래량
            // 
            this.bandedGridColumn거래량.AppearanceCell.Options.UseTextOptions = true;
            this.bandedGridColumn거래량.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.bandedGridColumn거래량.Caption = "vol";
            this.bandedGridColumn거래량.DisplayFormat.FormatString = "N0";
            this.bandedGridColumn거래량.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.bandedGridColumn거래량.FieldName = "vol";
            this.bandedGridColumn거래량.Name = "bandedGridColumn거래량";
            this.bandedGridColumn거래량.Visible = true;
            this.bandedGridColumn거래량.Width = 100;
            // 
            // bandedGridColumn거래대금
            // 
            this.bandedGridColumn거래대금.AppearanceCell.Options.UseTextOptions = true;
            this.bandedGridColumn거래대금.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.bandedGridColumn거래대금.Caption = "val";
            this.bandedGridColumn거래대금.DisplayFormat.FormatString = "N0";
            this.bandedGridColumn거래대금.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.bandedGridColumn거래대금.FieldName = "val";
            this.bandedGridColumn거래대금.Name = "bandedGridColumn거래대금";
            this.bandedGridColumn거래대금.Visible = true;
            this.bandedGridColumn거래대금.Width = 147;
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.Label로딩);
            this.panel4.Controls.Add(this.tableLayoutPanel14);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel4.Location = new System.Drawing.Point(0, 0);
            this.panel4.Margin = new System.Windows.Forms.Padding(0);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(1410, 467);
            this.panel4.TabIndex = 7;
            // 
            // Label로딩
            // 
            this.Label로딩.BackColor = System.Drawing.Color.White;
            this.Label로딩.Font = new System.Drawing.Font("맑은 고딕", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Label로딩.ForeColor = System.Drawing.Color.DimGray;
            this.Label로딩.Location = new System.Drawing.Point(43, 120);
            this.Label로딩.Name = "Label로딩";
            this.Label로딩.Size = new System.Drawing.Size(888, 35);
            this.Label로딩.TabIndex = 9;
            this.Label로딩.Text = "차트데이터 로드중입니다...";
            this.Label로딩.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.Label로딩.Visible = false;
            // 
            // tableLayoutPanel14
            // 
            this.tableLayoutPanel14.ColumnCount = 2;
            this.tableLayoutPanel14.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 190F));
            this.tableLayoutPanel14.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel14.Controls.Add(this.tableLayoutPanel13, 0, 0);
            this.tableLayoutPanel14.Controls.Add(this.tableLayoutPanel3, 1, 0);
            this.tableLayoutPanel14.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel14.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel14.Name = "tableLayoutPanel14";
            this.tableLayoutPanel14.RowCount = 1;
            this.tableLayoutPanel14.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel14.Size = new System.Drawing.Size(1410, 467);
            this.tableLayoutPanel14.TabIndex = 8;
            // 
            // tableLayoutPanel13
            // 
            this.tableLayoutPanel13.ColumnCount = 1;
            this.tableLayoutPanel13.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel13.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel13.Controls.Add(this.txtSubIndicator, 0, 0);
            this.tableLayoutPanel13.Controls.Add(this.treeSubIndicator, 0, 1);
            this.tableLayoutPanel13.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel13.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel13.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel13.Name = "tableLayoutPanel13";
            this.tableLayoutPanel13.RowCount = 2;
            this.tableLayoutPanel13.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel13.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel13.Size = new System.Drawing.Size(190, 467);
            this.tableLayoutPanel13.TabIndex = 12;
            // 
            // txtSubIndicator
            // 
            this.txtSubIndicator.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtSubIndicator.Location = new System.Drawing.Point(3, 3);
            this.txtSubIndicator.Name = "txtSubIndicator";
            this.txtSubIndicator.Properties.Appearance.Font = new System.Drawing.Font("맑은 고딕", 11F);
            this.txtSubIndicator.Properties.Appearance.Options.UseFont = true;
            this.txtSubIndicator.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo, "", 30, true, true, false, editorButtonImageOptions1, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject1, serializableAppearanceObject2, serializableAppearanceObject3, serializableAppearanceObject4, "", null, null, DevExpress.Utils.ToolTipAnchor.Default)});
            this.txtSubIndicator.Properties.ButtonsStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.txtSubIndicator.Properties.MaxLength = 6;
            this.txtSubIndicator.Size = new System.Drawing.Size(184, 26);
            this.txtSubIndicator.TabIndex = 8;
            this.txtSubIndicator.EditValueChanged += new System.EventHandler(this.txtSubIndicator_EditValueChanged);
            // 
            // treeSubIndicator
            // 
            this.treeSubIndicator.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeSubIndicator.Location = new System.Drawing.Point(3, 33);
            this.treeSubIndicator.Name = "treeSubIndicator";
            this.treeSubIndicator.OptionsBehavior.Editable = false;
            this.treeSubIndicator.OptionsCustomization.AllowFilter = false;
            this.treeSubIndicator.OptionsCustomization.AllowQuickHideColumns = false;
            this.treeSubIndicator.OptionsCustomization.AllowSort = false;
            this.treeSubIndicator.OptionsFilter.AllowFilterEditor = false;
            this.treeSubIndicator.OptionsFind.AllowFindPanel = false;
            this.treeSubIndicator.OptionsMenu.EnableColumnMenu = false;
            this.treeSubIndicator.OptionsMenu.EnableFooterMenu = false;
            this.treeSubIndicator.OptionsMenu.EnableNodeMenu = false;
            this.treeSubIndicator.OptionsMenu.ShowAutoFilterRowItem = false;
            this.treeSubIndicator.OptionsMenu.ShowExpandCollapseItems = false;
            this.treeSubIndicator.OptionsView.HeaderFilterButtonShowMode = DevExpress.XtraEditors.Controls.FilterButtonShowMode.Button;
            this.treeSubIndicator.OptionsView.ShowIndicator = false;
            this.treeSubIndicator.Size = new System.Drawing.Size(184, 431);
            this.treeSubIndicator.TabIndex = 12;
            this.treeSubIndicator.PopupMenuShowing += new DevExpress.XtraTreeList.PopupMenuShowingEventHandler(this.treeSubIndicator_PopupMenuShowing);
            this.treeSubIndicator.DoubleClick += new System.EventHandler(this.treeSubIndicator_DoubleClick);
            // 
            // tableLayoutPanel3
            // 
            this.tableLayoutPanel3.BackColor = System.Drawing.Color.White;
            this.tableLayoutPanel3.ColumnCount = 1;
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel3.Controls.Add(this.Panel차트, 0, 1);
            this.tableLayoutPanel3.Controls.Add(this.panel8, 0, 0);
            this.tableLayoutPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel3.Location = new System.Drawing.Point(193, 3);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            this.tableLayoutPanel3.RowCount = 2;
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 55F));
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel3.Size = new System.Drawing.Size(1214, 461);
            this.tableLayoutPanel3.TabIndex = 3;
            // 
            // Panel차트
            // 
            this.Panel차트.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Panel차트.Controls.Add(this.chartControl차트);
            this.Panel차트.Controls.Add(this.panelControl1);
            this.Panel차트.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Panel차트.Location = new System.Drawing.Point(0, 55);
            this.Panel차트.Margin = new System.Windows.Forms.Padding(0);
            this.Panel차트.Name = "Panel차트";
            this.Panel차트.Size = new System.Drawing.Size(1214, 406);
            this.Panel차트.TabIndex = 2;
            // 
            // chartControl차트
            // 
            this.chartControl차트.AutoLayout = false;
            this.chartControl차트.BackColor = System.Drawing.SystemColors.Menu;
            this.chartControl차트.CrosshairEnabled = DevExpress.Utils.DefaultBoolean.Default;
            this.chartControl차트.CrosshairOptions.ShowCrosshairLabels = false;
            xyDiagram2.AxisX.Label.ResolveOverlappingOptions.AllowRotate = false;
            xyDiagram2.AxisX.Visibility = DevExpress.Utils.DefaultBoolean.True;
            xyDiagram2.AxisX.VisibleInPanesSerializable = "-1";
            xyDiagram2.AxisX.WholeRange.AutoSideMargins = false;
            xyDiagram2.AxisX.WholeRange.EndSideMargin = 1D;
            xyDiagram2.AxisX.WholeRange.StartSideMargin = 1D;
            xyDiagram2.AxisY.Alignment = DevExpress.XtraCharts.AxisAlignment.Far;
            xyDiagram2.AxisY.Label.TextPattern = "{V:N0}";
            xyDiagram2.AxisY.LabelVisibilityMode = DevExpress.XtraCharts.AxisLabelVisibilityMode.AutoGeneratedOnly;
            xyDiagram2.AxisY.Visibility = DevExpress.Utils.DefaultBoolean.True;
            xyDiagram2.AxisY.VisibleInPanesSerializable = "-1";
            xyDiagram2.AxisY.WholeRange.AlwaysShowZeroLevel = false;
            xyDiagram2.AxisY.WholeRange.SideMarginSizeUnit = DevExpress.XtraCharts.SideMarginSizeUnit.Percentage;
            xyDiagram2.DefaultPane.LayoutOptions.Column = 0;
            xyDiagram2.DefaultPane.LayoutOptions.Row = 0;
            xyDiagram2.DefaultPane.ScrollBarOptions.BackColor = System.Drawing.Color.White;
            xyDiagram2.DefaultPane.ScrollBarOptions.BarColor = System.Drawing.Color.LightCoral;
            xyDiagram2.EnableAxisXScrolling = true;
            xyDiagram2.EnableAxisXZooming = true;
            xyDiagram2.LabelsResolveOverlappingMinIndent = 10;
            xyDiagram2.PaneDistance = 26;
            xyDiagram2.PaneLayout.AutoLayoutMode = DevExpress.XtraCharts.PaneAutoLayoutMode.PrimaryAxisLabelAutoRotation;
            xyDiagram2.PaneLayout.RowDefinitions.AddRange(new DevExpress.XtraCharts.LayoutDefinition[] {
            layoutDefinition1});
            xyDiagram2.RuntimePaneResize = true;
            secondaryAxisY1.AxisID = 0;
            secondaryAxisY1.CrosshairAxisLabelOptions.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(193)))), ((int)(((byte)(217)))));
            secondaryAxisY1.CrosshairAxisLabelOptions.EnableAntialiasing = DevExpress.Utils.DefaultBoolean.True;
            secondaryAxisY1.CrosshairAxisLabelOptions.Font = new System.Drawing.Font("맑은 고딕", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            secondaryAxisY1.CrosshairAxisLabelOptions.Pattern = "{V:N0}";
            secondaryAxisY1.Label.TextPattern = "{V:#,##0,} K";
            secondaryAxisY1.Name = "Secondary_AxisY_Volume";
            secondaryAxisY1.Visibility = DevExpress.Utils.DefaultBoolean.False;
            secondaryAxisY1.VisibleInPanesSerializable = "-1";
            secondaryAxisY2.AxisID = 1;
            secondaryAxisY2.Name = "Secondary_AxisY_Beta";
            secondaryAxisY2.Visibility = DevExpress.Utils.DefaultBoolean.False;
            secondaryAxisY2.VisibleInPanesSerializable = "-1";
            secondaryAxisY3.AxisID = 2;
            secondaryAxisY3.Label.TextPattern = "{V:F2}";
            secondaryAxisY3.LabelVisibilityMode = DevExpress.XtraCharts.AxisLabelVisibilityMode.AutoGeneratedOnly;
            secondaryAxisY3.Name = "Secondary_AxisY_Market";
            secondaryAxisY3.Visibility = DevExpress.Utils.DefaultBoolean.False;
            secondaryAxisY3.VisibleInPanesSerializable = "-1";
            secondaryAxisY3.WholeRange.AlwaysShowZeroLevel = false;
            xyDiagram2.SecondaryAxesY.AddRange(new DevExpress.XtraCharts.SecondaryAxisY[] {
            secondaryAxisY1,
            secondaryAxisY2,
            secondaryAxisY3});
            this.chartControl차트.Diagram = xyDiagram2;
            this.chartControl차트.Dock = System.Windows.Forms.DockStyle.Fill;
            this.chartControl차트.Legend.Visibility = DevExpress.Utils.DefaultBoolean.False;
            this.chartControl차트.Location = new System.Drawing.Point(0, 0);
            this.chartControl차트.Name = "chartControl차트";
            this.chartControl차트.RuntimeHitTesting = true;
            series1.ArgumentScaleType = DevExpress.XtraCharts.ScaleType.Qualitative;
            series1.LabelsVisibility = DevExpress.Utils.DefaultBoolean.False;
            series1.Name = "이평(5)";
            series1.ShowInLegend = false;
            series1.ToolTipEnabled = DevExpress.Utils.DefaultBoolean.True;
            series1.ToolTipSeriesPattern = "";
            splineSeriesView1.EmptyPointOptions.ProcessPoints = DevExpress.XtraCharts.ProcessEmptyPointsMode.Interpolate;
            splineSeriesView1.LineMarkerOptions.Size = 5;
            splineSeriesView1.LineStyle.Thickness = 1;
            series1.View = splineSeriesView1;
            series1.Visible = false;
            series2.ArgumentScaleType = DevExpress.XtraCharts.ScaleType.Qualitative;
            series2.LabelsVisibility = DevExpress.Utils.DefaultBoolean.False;
            series2.Name = "이평(10)";
            series2.ShowInLegend = false;
            series2.ToolTipEnabled = DevExpress.Utils.DefaultBoolean.True;
            series2.ToolTipSeriesPattern = "";
            splineSeriesView2.EmptyPointOptions.ProcessPoints = DevExpress.XtraCharts.ProcessEmptyPointsMode.Interpolate;
            splineSeriesView2.LineMarkerOptions.Size = 5;
            splineSeriesView2.LineStyle.Thickness = 1;
            series2.View = splineSeriesView2;
            series2.Visible = false;
            series3.ArgumentScaleType = DevExpress.XtraCharts.ScaleType.Qualitative;
            series3.LabelsVisibility = DevExpress.Utils.DefaultBoolean.False;
            series3.Name = "이평(20)";
            series3.ShowInLegend = false;
            series3.ToolTipEnabled = DevExpress.Utils.DefaultBoolean.True;
            series3.ToolTipSeriesPattern = "";
            splineSeriesView3.EmptyPointOptions.ProcessPoints = DevExpress.XtraCharts.ProcessEmptyPointsMode.Interpolate;
            splineSeriesView3.LineMarkerOptions.Size = 5;
            splineSeriesView3.LineStyle.Thickness = 1;
            series3.View = splineSeriesView3;
            series3.Visible = false;
            series4.ArgumentScaleType = DevExpress.XtraCharts.ScaleType.Qualitative;
            series4.LabelsVisibility = DevExpress.Utils.DefaultBoolean.False;
            series4.Name = "이평(60)";
            series4.ShowInLegend = false;
            series4.ToolTipEnabled = DevExpress.Utils.DefaultBoolean.True;
            series4.ToolTipSeriesPattern = "";
            splineSeriesView4.EmptyPointOptions.ProcessPoints = DevExpress.XtraCharts.ProcessEmptyPointsMode.Interpolate;
            splineSeriesView4.LineMarkerOptions.Size = 5;
            splineSeriesView4.LineStyle.Thickness = 1;
            series4.View = splineSeriesView4;
            series4.Visible = false;
            series5.ArgumentScaleType = DevExpress.XtraCharts.ScaleType.Qualitative;
            series5.LabelsVisibility = DevExpress.Utils.DefaultBoolean.False;
            series5.Name = "이평(120)";
            series5.ShowInLegend = false;
            series5.ToolTipEnabled = DevExpress.Utils.DefaultBoolean.True;
            series5.ToolTipSeriesPattern = "";
            splineSeriesView5.EmptyPointOptions.ProcessPoints = DevExpress.XtraCharts.ProcessEmptyPointsMode.Interpolate;
            splineSeriesView5.LineMarkerOptions.Size = 5;
            splineSeriesView5.LineStyle.Thickness = 1;
            series5.View = splineSeriesView5;
            series5.Visible = false;
            series6.ArgumentScaleType = DevExpress.XtraCharts.ScaleType.Qualitative;
            series6.LabelsVisibility = DevExpress.Utils.DefaultBoolean.False;
            series6.Name = "이평(240)";
            series6.ShowInLegend = false;
            series6.ToolTipEnabled = DevExpress.Utils.DefaultBoolean.True;
            series6.ToolTipSeriesPattern = "";
            splineSeriesView6.EmptyPointOptions.ProcessPoints = DevExpress.XtraCharts.ProcessEmptyPointsMode.Interpolate;
            splineSeriesView6.LineMarkerOptions.Size = 5;
            splineSeriesView6.LineStyle.Thickness = 1;
            series6.View = splineSeriesView6;
            series6.Visible = false;
            series7.ArgumentScaleType = DevExpress.XtraCharts.ScaleType.Qualitative;
            series7.LabelsVisibility = DevExpress.Utils.DefaultBoolean.False;
            series7.Name = "거래대금";
            series7.ShowInLegend = false;
            series7.ToolTipEnabled = DevExpress.Utils.DefaultBoolean.True;
            stackedBarSeriesView1.AxisYName = "Secondary_AxisY_Volume";
            series7.View = stackedBarSeriesView1;
            series7.Visible = false;
            series8.ArgumentScaleType = DevExpress.XtraCharts.ScaleType.Qualitative;
            series8.LabelsVisibility = DevExpress.Utils.DefaultBoolean.False;
            series8.Name = "거래량";
            series8.ShowInLegend = false;
            series8.ToolTipEnabled = DevExpress.Utils.DefaultBoolean.True;
            series8.ToolTipSeriesPattern = "";
            stackedBarSeriesView2.AxisYName = "Secondary_AxisY_Volume";
            stackedBarSeriesView2.BarWidth = 0.7D;
            stackedBarSeriesView2.Color = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(224)))), ((int)(((byte)(236)))));
            stackedBarSeriesView2.EmptyPointOptions.ProcessPoints = DevExpress.XtraCharts.ProcessEmptyPointsMode.Interpolate;
            stackedBarSeriesView2.FillStyle.FillMode = DevExpress.XtraCharts.FillMode.Solid;
            stackedBarSeriesView2.Transparency = ((byte)(90));
            series8.View = stackedBarSeriesView2;
            series8.Visible = false;
            series9.ArgumentScaleType = DevExpress.XtraCharts.ScaleType.Qualitative;
            series9.CrosshairEnabled = DevExpress.Utils.DefaultBoolean.False;
            series9.LabelsVisibility = DevExpress.Utils.DefaultBoolean.False;
            series9.Name = "지수";
            series9.ShowInLegend = false;
            series9.ToolTipEnabled = DevExpress.Utils.DefaultBoolean.True;
            candleStickSeriesView1.AxisYName = "Secondary_AxisY_Market";
            candleStickSeriesView1.Color = System.Drawing.Color.LightCoral;
            candleStickSeriesView1.ReductionOptions.Color = System.Drawing.Color.LightSkyBlue;
            candleStickSeriesView1.ReductionOptions.ColorMode = DevExpress.XtraCharts.ReductionColorMode.Value1;
            candleStickSeriesView1.ReductionOptions.FillMode = DevExpress.XtraCharts.CandleStickFillMode.AlwaysFilled;
            series9.View = candleStickSeriesView1;
            series10.ArgumentScaleType = DevExpress.XtraCharts.ScaleType.Qualitative;
            series10.LabelsVisibility = DevExpress.Utils.DefaultBoolean.False;
            series10.Name = "주가";
            series10.ShowInLegend = false;
            series10.ToolTipEnabled = DevExpress.Utils.DefaultBoolean.True;
            series10.ValueDataMembersSerializable = "저가;;;종가";
            candleStickSeriesView2.Color = System.Drawing.Color.FromArgb(((int)(((byte)(252)))), ((int)(((byte)(81)))), ((int)(((byte)(133)))));
            candleStickSeriesView2.EmptyPointOptions.ProcessPoints = DevExpress.XtraCharts.ProcessEmptyPointsMode.Interpolate;
            candleStickSeriesView2.LevelLineLength = 0.45D;
            candleStickSeriesView2.LineThickness = 1;
            candleStickSeriesView2.ReductionOptions.Color = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(144)))), ((int)(((byte)(255)))));
            candleStickSeriesView2.ReductionOptions.ColorMode = DevExpress.XtraCharts.ReductionColorMode.Value1;
            candleStickSeriesView2.ReductionOptions.FillMode = DevExpress.XtraCharts.CandleStickFillMode.AlwaysFilled;
            series10.View = candleStickSeriesView2;
            series11.ArgumentScaleType = DevExpress.XtraCharts.ScaleType.Qualitative;
            series11.CrosshairEnabled = DevExpress.Utils.DefaultBoolean.False;
            pointSeriesLabel1.LineStyle.Thickness = 2;
            pointSeriesLabel1.TextColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(176)))), ((int)(((byte)(80)))));
            pointSeriesLabel1.TextPattern = "{S}\n{A} : {V:N0}";
            series11.Label = pointSeriesLabel1;
            series11.LabelsVisibility = DevExpress.Utils.DefaultBoolean.False;
            series11.Name = "주가변곡점";
            series11.ShowInLegend = false;
            series11.ToolTipEnabled = DevExpress.Utils.DefaultBoolean.True;
            series11.ToolTipPointPattern = "{S}\n{A} : {V:N0}";
            series11.ToolTipSeriesPattern = "";
            pointSeriesView1.Color = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(176)))), ((int)(((byte)(80)))));
            pointSeriesView1.PointMarkerOptions.Kind = DevExpress.XtraCharts.MarkerKind.Diamond;
            series11.View = pointSeriesView1;
            series12.ArgumentScaleType = DevExpress.XtraCharts.ScaleType.Qualitative;
            series12.CrosshairEnabled = DevExpress.Utils.DefaultBoolean.False;
            series12.LabelsVisibility = DevExpress.Utils.DefaultBoolean.False;
            series12.Name = "지수변곡점";
            series12.ShowInLegend = false;
            series12.ToolTipEnabled = DevExpress.Utils.DefaultBoolean.True;
            series12.ToolTipPointPattern = "{S}\n{A} : {V:F2}";
            series12.ToolTipSeriesPattern = "";
            pointSeriesView2.AxisYName = "Secondary_AxisY_Market";
            pointSeriesView2.Color = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
            pointSeriesView2.PointMarkerOptions.Kind = DevExpress.XtraCharts.MarkerKind.Diamond;
            series12.View = pointSeriesView2;
            this.chartControl차트.SeriesSerializable = new DevExpress.XtraCharts.Series[] {
        series1,
        series2,
        series3,
        series4,
        series5,
        series6,
        series7,
        series8,
        series9,
        series10,
        series11,
        series12};
            this.chartControl차트.SeriesTemplate.ArgumentScaleType = DevExpress.XtraCharts.ScaleType.Qualitative;
            this.chartControl차트.Size = new System.Drawing.Size(1183, 404);
            this.chartControl차트.SmallChartText.Font = new System.Drawing.Font("맑은 고딕", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chartControl차트.SmallChartText.Text = "차트 공간이 부족합니다. 레이아웃을 확장해주세요.";
            this.chartControl차트.TabIndex = 13;
            this.chartControl차트.ToolTipController = this.toolTipController_Chart;
            this.chartControl차트.ToolTipEnabled = DevExpress.Utils.DefaultBoolean.False;
            this.chartControl차트.AxisVisualRangeChanged += new System.EventHandler<DevExpress.XtraCharts.AxisRangeChangedEventArgs>(this.chartControl차트_AxisVisualRangeChanged);
            this.chartControl차트.QueryCursor += new DevExpress.XtraCharts.QueryCursorEventHandler(this.chartControl차트_QueryCursor);
            this.chartControl차트.KeyDown += new System.Windows.Forms.KeyEventHandler(this.chartControl차트_KeyDown);
            this.chartControl차트.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.chartControl차트_MouseDoubleClick);
            this.chartControl차트.MouseDown += new System.Windows.Forms.MouseEventHandler(this.chartControl차트_MouseDown);
            this.chartControl차트.MouseMove += new System.Windows.Forms.MouseEventHandler(this.chartControl차트_MouseMove);
            this.chartControl차트.MouseUp += new System.Windows.Forms.MouseEventHandler(this.chartControl차트_MouseUp);
            // 
            // toolTipController_Chart
            // 
            this.toolTipController_Chart.KeepWhileHovered = true;
            this.toolTipController_Chart.ToolTipAnchor = DevExpress.Utils.ToolTipAnchor.Object;
            this.toolTipController_Chart.ToolTipType = DevExpress.Utils.ToolTipType.SuperTip;
            this.toolTipController_Chart.BeforeShow += new DevExpress.Utils.ToolTipControllerBeforeShowEventHandler(this.toolTipController_Chart_BeforeShow);
            this.toolTipController_Chart.CalcSize += new DevExpress.Utils.ToolTipControllerCalcSizeEventHandler(this.toolTipController_Chart_CalcSize);
            // 
            // btnSaveChart
            // 
            this.btnSaveChart.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.btnSaveChart.Image = global::renrirel.Properties.Resources.cht_btn_save_chart;
            this.btnSaveChart.Location = new System.Drawing.Point(2, 243);
            this.btnSaveChart.Name = "btnSaveChart";
            this.btnSaveChart.Size = new System.Drawing.Size(25, 24);
            this.btnSaveChart.TabIndex = 1;
            this.btnSaveChart.TabStop = false;
            this.btnSaveChart.Tag = "N";
            this.toolTipController_Chart.SetToolTip(this.btnSaveChart, "차트 저장하기");
            this.btnSaveChart.Click += new System.EventHandler(this.btnSaveChart_Click);
            this.btnSaveChart.MouseEnter += new System.EventHandler(this.btnSaveChart_MouseEnter);
            this.btnSaveChart.MouseLeave += new System.EventHandler(this.btnSaveChart_MouseLeave);
            // 
            // btnLoadChart
            // 
            this.btnLoadChart.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.btnLoadChart.Image = global::renrirel.Properties.Resources.cht_btn_load_chart;
            this.btnLoadChart.Location = new System.Drawing.Point(2, 273);
            this.btnLoadChart.Name = "btnLoadChart";
            this.btnLoadChart.Size = new System.Drawing.Size(25, 24);
            this.btnLoadChart.TabIndex = 1;
            this.btnLoadChart.TabStop = false;
            this.btnLoadChart.Tag = "N";
            this.toolTipController_Chart.SetToolTip(this.btnLoadChart, "자트 불러오기");
            this.btnLoadChart.Click += new System.EventHandler(this.btnLoadChart_Click);
            this.btnLoadChart.MouseEnter += new System.EventHandler(this.btnLoadChart_MouseEnter);
            this.btnLoadChart.MouseLeave += new System.EventHandler(this.btnLoadChart_MouseLeave);
            // 
            // btnPanesAllRemove
            // 
            this.btnPanesAllRemove.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.btnPanesAllRemove.Image = global::renrirel.Properties.Resources.cht_btn_init_all;
            this.btnPanesAllRemove.Location = new System.Drawing.Point(2, 213);
            this.btnPanesAllRemove.Name = "btnPanesAllRemove";
            this.btnPanesAllRemove.Size = new System.Drawing.Size(25, 24);
            this.btnPanesAllRemove.TabIndex = 1;
            this.btnPanesAllRemove.TabStop = false;
            this.btnPanesAllRemove.Tag = "N";
            this.toolTipController_Chart.SetToolTip(this.btnPanesAllRemove, "기본차트");
            this.btnPanesAllRemove.Click += new System.EventHandler(this.btnPanesAllRemove_Click);
            this.btnPanesAllRemove.MouseEnter += new System.EventHandler(this.btnPanesAllRemove_MouseEnter);
            this.btnPanesAllRemove.MouseLeave += new System.EventHandler(this.btnPanesAllRemove_MouseLeave);
            // 
            // btnToolBoxLastTrendLineRemove
            // 
            this.btnToolBoxLastTrendLineRemove.Image = global::renrirel.Properties.Resources.cht_btn_back_trend;
            this.btnToolBoxLastTrendLineRemove.Location = new System.Drawing.Point(2, 153);
            this.btnToolBoxLastTrendLineRemove.Name = "btnToolBoxLastTrendLineRemove";
            this.btnToolBoxLastTrendLineRemove.Size = new System.Drawing.Size(25, 24);
            this.btnToolBoxLastTrendLineRemove.TabIndex = 1;
            this.btnToolBoxLastTrendLineRemove.TabStop = false;
            this.btnToolBoxLastTrendLineRemove.Tag = "N";
            this.toolTipController_Chart.SetToolTip(this.btnToolBoxLastTrendLineRemove, "추세선 삭제");
            this.btnToolBoxLastTrendLineRemove.Click += new System.EventHandler(this.btnToolBoxLastTrendLineRemove_Click);
            this.btnToolBoxLastTrendLineRemove.MouseEnter += new System.EventHandler(this.btnToolBoxLastTrendLineRemove_MouseEnter);
            this.btnToolBoxLastTrendLineRemove.MouseLeave += new System.EventHandler(this.btnToolBoxLastTrendLineRemove_MouseLeave);
            // 
            // btnToolboxAllRemove
            // 
            this.btnToolboxAllRemove.Image = global::renrirel.Properties.Resources.cht_btn_init_trend;
            this.btnToolboxAllRemove.Location = new System.Drawing.Point(2, 183);
            this.btnToolboxAllRemove.Name = "btnToolboxAllRemove";
            this.btnToolboxAllRemove.Size = new System.Drawing.Size(25, 24);
            this.btnToolboxAllRemove.TabIndex = 1;
            this.btnToolboxAllRemove.TabStop = false;
            this.btnToolboxAllRemove.Tag = "N";
            this.toolTipController_Chart.SetToolTip(this.btnToolboxAllRemove, "추세선 모두 삭제");
            this.btnToolboxAllRemove.Click += new System.EventHandler(this.btnToolboxAllRemove_Click);
            this.btnToolboxAllRemove.MouseEnter += new System.EventHandler(this.btnToolboxAllRemove_MouseEnter);
            this.btnToolboxAllRemove.MouseLeave += new System.EventHandler(this.btnToolboxAllRemove_MouseLeave);
            // 
            // btnMakePriceInfo
            // 
            this.btnMakePriceInfo.Image = global::renrirel.Properties.Resources.cht_btn_changeline;
            this.btnMakePriceInfo.Location = new System.Drawing.Point(2, 123);
            this.btnMakePriceInfo.Name = "btnMakePriceInfo";
            this.btnMakePriceInfo.Size = new System.Drawing.Size(25, 24);
            this.btnMakePriceInfo.TabIndex = 1;
            this.btnMakePriceInfo.TabStop = false;
            this.btnMakePriceInfo.Tag = "N";
            this.toolTipController_Chart.SetToolTip(this.btnMakePriceInfo, "가격변화선");
            this.btnMakePriceInfo.Click += new System.EventHandler(this.btnMakePriceInfo_Click);
            this.btnMakePriceInfo.MouseEnter += new System.EventHandler(this.btnMakePriceInfo_MouseEnter);
            this.btnMakePriceInfo.MouseLeave += new System.EventHandler(this.btnMakePriceInfo_MouseLeave);
            // 
            // btnMakeTextBox
            // 
            this.btnMakeTextBox.Image = global::renrirel.Properties.Resources.cht_btn_text;
            this.btnMakeTextBox.Location = new System.Drawing.Point(2, 93);
            this.btnMakeTextBox.Name = "btnMakeTextBox";
            this.btnMakeTextBox.Size = new System.Drawing.Size(25, 24);
            this.btnMakeTextBox.TabIndex = 1;
            this.btnMakeTextBox.TabStop = false;
            this.btnMakeTextBox.Tag = "N";
            this.toolTipController_Chart.SetToolTip(this.btnMakeTextBox, "글상자");
            this.btnMakeTextBox.Click += new System.EventHandler(this.btnMakeTextBox_Click);
            this.btnMakeTextBox.MouseEnter += new System.EventHandler(this.btnMakeTextBox_MouseEnter);
            this.btnMakeTextBox.MouseLeave += new System.EventHandler(this.btnMakeTextBox_MouseLeave);
            // 
            // btnMakeTrendLine
            // 
            this.btnMakeTrendLine.Image = global::renrirel.Properties.Resources.cht_btn_trend;
            this.btnMakeTrendLine.Location = new System.Drawing.Point(2, 62);
            this.btnMakeTrendLine.Name = "btnMakeTrendLine";
            this.btnMakeTrendLine.Size = new System.Drawing.Size(25, 24);
            this.btnMakeTrendLine.TabIndex = 1;
            this.btnMakeTrendLine.TabStop = false;
            this.btnMakeTrendLine.Tag = "N";
            this.toolTipController_Chart.SetToolTip(this.btnMakeTrendLine, "직선추세선");
            this.btnMakeTrendLine.Click += new System.EventHandler(this.btnMakeTrendLine_Click);
            this.btnMakeTrendLine.MouseEnter += new System.EventHandler(this.btnMakeTrendLine_MouseEnter);
            this.btnMakeTrendLine.MouseLeave += new System.EventHandler(this.btnMakeTrendLine_MouseLeave);
            // 
            // btnMakeVerticalLine
            // 
            this.btnMakeVerticalLine.Image = global::renrirel.Properties.Resources.cht_btn_vertical_trend;
            this.btnMakeVerticalLine.Location = new System.Drawing.Point(2, 32);
            this.btnMakeVerticalLine.Name = "btnMakeVerticalLine";
            this.btnMakeVerticalLine.Size = new System.Drawing.Size(25, 24);
            this.btnMakeVerticalLine.TabIndex = 1;
            this.btnMakeVerticalLine.TabStop = false;
            this.btnMakeVerticalLine.Tag = "N";
            this.toolTipController_Chart.SetToolTip(this.btnMakeVerticalLine, "수직선");
            this.btnMakeVerticalLine.Click += new System.EventHandler(this.btnMakeVerticalLine_Click);
            this.btnMakeVerticalLine.MouseEnter += new System.EventHandler(this.btnMakeVerticalLine_MouseEnter);
            this.btnMakeVerticalLine.MouseLeave += new System.EventHandler(this.btnMakeVerticalLine_MouseLeave);
            // 
            // btnMakeHorizontalLine
            // 
            this.btnMakeHorizontalLine.Dock = System.Windows.Forms.DockStyle.Top;
            this.btnMakeHorizontalLine.Image = global::renrirel.Properties.Resources.cht_btn_horizon_trend;
            this.btnMakeHorizontalLine.Location = new System.Drawing.Point(2, 2);
            this.btnMakeHorizontalLine.Name = "btnMakeHorizontalLine";
            this.btnMakeHorizontalLine.Size = new System.Drawing.Size(25, 24);
            this.btnMakeHorizontalLine.TabIndex = 0;
            this.btnMakeHorizontalLine.TabStop = false;
            this.btnMakeHorizontalLine.Tag = "N";
            this.toolTipController_Chart.SetToolTip(this.btnMakeHorizontalLine, "수평선");
            this.btnMakeHorizontalLine.Click += new System.EventHandler(this.btnMakeHorizontalLine_Click);
            this.btnMakeHorizontalLine.MouseEnter += new System.EventHandler(this.btnMakeHorizontalLine_MouseEnter);
            this.btnMakeHorizontalLine.MouseLeave += new System.EventHandler(this.btnMakeHorizontalLine_MouseLeave);
            // 
            // panelControl1
            // 
            this.panelControl1.Controls.Add(this.btnSaveChart);
            this.panelControl1.Controls.Add(this.btnLoadChart);
            this.panelControl1.Controls.Add(this.btnPanesAllRemove);
            this.panelControl1.Controls.Add(this.btnToolBoxLastTrendLineRemove);
            this.panelControl1.Controls.Add(this.btnToolboxAllRemove);
            this.panelControl1.Controls.Add(this.btnMakePriceInfo);
            this.panelControl1.Controls.Add(this.btnMakeTextBox);
            this.panelControl1.Controls.Add(this.btnMakeTrendLine);
            this.panelControl1.Controls.Add(this.btnMakeVerticalLine);
            this.panelControl1.Controls.Add(this.btnMakeHorizontalLine);
            this.panelControl1.Dock = System.Windows.Forms.DockStyle.Right;
            this.panelControl1.Location = new System.Drawing.Point(1183, 0);
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Size = new System.Drawing.Size(29, 404);
            this.panelControl1.TabIndex = 11;
            // 
            // panel8
            // 
            this.panel8.Controls.Add(this.checkEditLv03);
            this.panel8.Controls.Add(this.checkEditLv02);
            this.panel8.Controls.Add(this.checkEdit중);
            this.panel8.Controls.Add(this.checkEdit대체선);
            this.panel8.Controls.Add(this.checkEdit각도설명);
            this.panel8.Controls.Add(this.checkEdit기준각);
            this.panel8.Controls.Add(this.checkEditLv3);
            this.panel8.Controls.Add(this.checkEdit소);
            this.panel8.Controls.Add(this.checkEditLv2);
            this.panel8.Controls.Add(this.checkEditLv01);
            this.panel8.Controls.Add(this.checkEditLv40);
            this.panel8.Controls.Add(this.checkEditLv1);
            this.panel8.Controls.Add(this.checkEdit대);
            this.panel8.Controls.Add(this.groupControl틱타입);
            this.panel8.Controls.Add(this.groupControl틱단위);
            this.panel8.Controls.Add(this.groupControl4);
            this.panel8.Controls.Add(this.simpleButton지표테이블폴딩버튼);
            this.panel8.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel8.Location = new System.Drawing.Point(0, 0);
            this.panel8.Margin = new System.Windows.Forms.Padding(0);
            this.panel8.Name = "panel8";
            this.panel8.Size = new System.Drawing.Size(1214, 55);
            this.panel8.TabIndex = 1;
            // 
            // checkEditLv03
            // 
            this.checkEditLv03.EditValue = true;
            this.checkEditLv03.Location = new System.Drawing.Point(331, 32);
            this.checkEditLv03.Name = "checkEditLv03";
            this.checkEditLv03.Properties.Appearance.Font = new System.Drawing.Font("맑은 고딕", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.checkEditLv03.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(78)))), ((int)(((byte)(78)))), ((int)(((byte)(78)))));
            this.checkEditLv03.Properties.Appearance.Options.UseFont = true;
            this.checkEditLv03.Properties.Appearance.Options.UseForeColor = true;
            this.checkEditLv03.Properties.Caption = "지지선";
            this.checkEditLv03.Size = new System.Drawing.Size(62, 20);
            this.checkEditLv03.TabIndex = 35;
            this.checkEditLv03.CheckedChanged += new System.EventHandler(this.checkEditLv03_CheckedChanged);
            // 
            // checkEditLv02
            // 
            this.checkEditLv02.EditValue = true;
            this.checkEditLv02.Location = new System.Drawing.Point(202, 32);
            this.checkEditLv02.Name = "checkEditLv02";
            this.checkEditLv02.Properties.Appearance.Font = new System.Drawing.Font("맑은 고딕", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.checkEditLv02.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(78)))), ((int)(((byte)(78)))), ((int)(((byte)(78)))));
            this.checkEditLv02.Properties.Appearance.Options.UseFont = true;
            this.checkEditLv02.Properties.Appearance.Options.UseForeColor = true;
            this.checkEditLv02.Properties.Caption = "저항선2";
            this.checkEditLv02.Size = new System.Drawing.Size(65, 20);
            this.checkEditLv02.TabIndex = 36;
            this.checkEditLv02.CheckedChanged += new System.EventHandler(this.checkEditLv02_CheckedChanged);
            // 
            // checkEdit중
            // 
            this.checkEdit중.Location = new System.Drawing.Point(459, 32);
            this.checkEdit중.Name = "checkEdit중";
            this.checkEdit중.Properties.Appearance.Font = new System.Drawing.Font("맑은 고딕", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.checkEdit중.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(78)))), ((int)(((byte)(78)))), ((int)(((byte)(78)))));
            this.checkEdit중.Properties.Appearance.Options.UseFont = true;
            this.checkEdit중.Properties.Appearance.Options.UseForeColor = true;
            this.checkEdit중.Properties.Caption = "중추세";
            this.checkEdit중.Size = new System.Drawing.Size(57, 20);
            this.checkEdit중.TabIndex = 37;
            this.checkEdit중.CheckedChanged += new System.EventHandler(this.checkEdit중_CheckedChanged);
            // 
            // checkEdit대체선
            // 
            this.checkEdit대체선.EditValue = true;
            this.checkEdit대체선.Location = new System.Drawing.Point(273, 32);
            this.checkEdit대체선.Name = "checkEdit대체선";
            this.checkEdit대체선.Properties.Appearance.Font = new System.Drawing.Font("맑은 고딕", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.checkEdit대체선.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(78)))), ((int)(((byte)(78)))), ((int)(((byte)(78)))));
            this.checkEdit대체선.Properties.Appearance.Options.UseFont = true;
            this.checkEdit대체선.Properties.Appearance.Options.UseForeColor = true;
            this.checkEdit대체선.Properties.Caption = "대체선";
            this.checkEdit대체선.Size = new System.Drawing.Size(59, 20);
            this.checkEdit대체선.TabIndex = 38;
            this.checkEdit대체선.CheckedChanged += new System.EventHandler(this.checkEdit대체선_CheckedChanged);
            // 
            // checkEdit각도설명
            // 
            this.checkEdit각도설명.EditValue = true;
            this.checkEdit각도설명.Location = new System.Drawing.Point(61, 32);
            this.checkEdit각도설명.Name = "checkEdit각도설명";
            this.checkEdit각도설명.Properties.Appearance.Font = new System.Drawing.Font("맑은 고딕", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.checkEdit각도설명.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(78)))), ((int)(((byte)(78)))), ((int)(((byte)(78)))));
            this.checkEdit각도설명.Properties.Appearance.Options.UseFont = true;
            this.checkEdit각도설명.Properties.Appearance.Options.UseForeColor = true;
            this.checkEdit각도설명.Properties.Caption = "각도설명";
            this.checkEdit각도설명.Size = new System.Drawing.Size(71, 20);
            this.checkEdit각도설명.TabIndex = 39;
            this.checkEdit각도설명.CheckedChanged += new System.EventHandler(this.checkEdit각도설명_CheckedChanged);
            // 
            // checkEdit기준각
            // 
            this.checkEdit기준각.EditValue = true;
            this.checkEdit기준각.Location = new System.Drawing.Point(3, 32);
            this.checkEdit기준각.Name = "checkEdit기준각";
            this.checkEdit기준각.Properties.Appearance.Font = new System.Drawing.Font("맑은 고딕", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.checkEdit기준각.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(78)))), ((int)(((byte)(78)))), ((int)(((byte)(78)))));
            this.checkEdit기준각.Properties.Appearance.Options.UseFont = true;
            this.checkEdit기준각.Properties.Appearance.Options.UseForeColor = true;
            this.checkEdit기준각.Properties.Caption = "기준각";
            this.checkEdit기준각.Size = new System.Drawing.Size(59, 20);
            this.checkEdit기준각.TabIndex = 40;
            this.checkEdit기준각.CheckedChanged += new System.EventHandler(this.checkEdit기준각_CheckedChanged);
            // 
            // checkEditLv3
            // 
            this.checkEditLv3.Location = new System.Drawing.Point(675, 32);
            this.checkEditLv3.Name = "checkEditLv3";
            this.checkEditLv3.Properties.Appearance.Font = new System.Drawing.Font("맑은 고딕", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.checkEditLv3.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(78)))), ((int)(((byte)(78)))), ((int)(((byte)(78)))));
            this.checkEditLv3.Properties.Appearance.Options.UseFont = true;
            this.checkEditLv3.Properties.Appearance.Options.UseForeColor = true;
            this.checkEditLv3.Properties.Caption = "Lv3";
            this.checkEditLv3.Size = new System.Drawing.Size(43, 20);
            this.checkEditLv3.TabIndex = 41;
            this.checkEditLv3.CheckedChanged += new System.EventHandler(this.checkEditLv3_CheckedChanged);
            // 
            // checkEdit소
            // 
            this.checkEdit소.Location = new System.Drawing.Point(520, 32);
            this.checkEdit소.Name = "checkEdit소";
            this.checkEdit소.Properties.Appearance.Font = new System.Drawing.Font("맑은 고딕", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.checkEdit소.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(78)))), ((int)(((byte)(78)))), ((int)(((byte)(78)))));
            this.checkEdit소.Properties.Appearance.Options.UseFont = true;
            this.checkEdit소.Properties.Appearance.Options.UseForeColor = true;
            this.checkEdit소.Properties.Caption = "소추세";
            this.checkEdit소.Size = new System.Drawing.Size(57, 20);
            this.checkEdit소.TabIndex = 42;
            this.checkEdit소.CheckedChanged += new System.EventHandler(this.checkEdit소_CheckedChanged);
            // 
            // checkEditLv2
            // 
            this.checkEditLv2.Location = new System.Drawing.Point(629, 32);
            this.checkEditLv2.Name = "checkEditLv2";
            this.checkEditLv2.Properties.Appearance.Font = new System.Drawing.Font("맑은 고딕", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.checkEditLv2.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(78)))), ((int)(((byte)(78)))), ((int)(((byte)(78)))));
            this.checkEditLv2.Properties.Appearance.Options.UseFont = true;
            this.checkEditLv2.Properties.Appearance.Options.UseForeColor = true;
            this.checkEditLv2.Properties.Caption = "Lv2";
            this.checkEditLv2.Size = new System.Drawing.Size(43, 20);
            this.checkEditLv2.TabIndex = 43;
            this.checkEditLv2.CheckedChanged += new System.EventHandler(this.checkEditLv2_CheckedChanged);
            // 
            // checkEditLv01
            // 
            this.checkEditLv01.EditValue = true;
            this.checkEditLv01.Location = new System.Drawing.Point(138, 32);
            this.checkEditLv01.Name = "checkEditLv01";
            this.checkEditLv01.Properties.Appearance.Font = new System.Drawing.Font("맑은 고딕", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.checkEditLv01.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(78)))), ((int)(((byte)(78)))), ((int)(((byte)(78)))));
            this.checkEditLv01.Properties.Appearance.Options.UseFont = true;
            this.checkEditLv01.Properties.Appearance.Options.UseForeColor = true;
            this.checkEditLv01.Properties.Caption = "저항선1";
            this.checkEditLv01.Size = new System.Drawing.Size(86, 20);
            this.checkEditLv01.TabIndex = 44;
            this.checkEditLv01.CheckedChanged += new System.EventHandler(this.checkEditLv01_CheckedChanged);
            // 
            // checkEditLv40
            // 
            this.checkEditLv40.Location = new System.Drawing.Point(721, 32);
            this.checkEditLv40.Name = "checkEditLv40";
            this.checkEditLv40.Properties.Appearance.Font = new System.Drawing.Font("맑은 고딕", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.checkEditLv40.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(78)))), ((int)(((byte)(78)))), ((int)(((byte)(78)))));
            this.checkEditLv40.Properties.Appearance.Options.UseFont = true;
            this.checkEditLv40.Properties.Appearance.Options.UseForeColor = true;
            this.checkEditLv40.Properties.Caption = "Lv4";
            this.checkEditLv40.Size = new System.Drawing.Size(43, 20);
            this.checkEditLv40.TabIndex = 45;
            this.checkEditLv40.CheckedChanged += new System.EventHandler(this.checkEditLv40_CheckedChanged);
            // 
            // checkEditLv1
            // 
            this.checkEditLv1.Location = new System.Drawing.Point(583, 32);
            this.checkEditLv1.Name = "checkEditLv1";
            this.checkEditLv1.Properties.Appearance.Font = new System.Drawing.Font("맑은 고딕", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.checkEditLv1.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(78)))), ((int)(((byte)(78)))), ((int)(((byte)(78)))));
            this.checkEditLv1.Properties.Appearance.Options.UseFont = true;
            this.checkEditLv1.Properties.Appearance.Options.UseForeColor = true;
            this.checkEditLv1.Properties.Caption = "Lv1";
            this.checkEditLv1.Size = new System.Drawing.Size(43, 20);
            this.checkEditLv1.TabIndex = 46;
            this.checkEditLv1.CheckedChanged += new System.EventHandler(this.checkEditLv1_CheckedChanged);
            // 
            // checkEdit대
            // 
            this.checkEdit대.Location = new System.Drawing.Point(398, 32);
            this.checkEdit대.Name = "checkEdit대";
            this.checkEdit대.Properties.Appearance.Font = new System.Drawing.Font("맑은 고딕", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.checkEdit대.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(78)))), ((int)(((byte)(78)))), ((int)(((byte)(78)))));
            this.checkEdit대.Properties.Appearance.Options.UseFont = true;
            this.checkEdit대.Properties.Appearance.Options.UseForeColor = true;
            this.checkEdit대.Properties.Caption = "대추세";
            this.checkEdit대.Size = new System.Drawing.Size(57, 20);
            this.checkEdit대.TabIndex = 47;
            this.checkEdit대.CheckedChanged += new System.EventHandler(this.checkEdit대_CheckedChanged);
            // 
            // groupControl틱타입
            // 
            this.groupControl틱타입.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.groupControl틱타입.Controls.Add(this.checkButton_mm);
            this.groupControl틱타입.Controls.Add(this.checkButton_Y);
            this.groupControl틱타입.Controls.Add(this.checkButton_M);
            this.groupControl틱타입.Controls.Add(this.checkButton_W);
            this.groupControl틱타입.Controls.Add(this.checkButton_D);
            this.groupControl틱타입.Location = new System.Drawing.Point(30, 1);
            this.groupControl틱타입.Name = "groupControl틱타입";
            this.groupControl틱타입.ShowCaption = false;
            this.groupControl틱타입.Size = new System.Drawing.Size(150, 25);
            this.groupControl틱타입.TabIndex = 19;
            // 
            // checkButton_mm
            // 
            this.checkButton_mm.Location = new System.Drawing.Point(121, 1);
            this.checkButton_mm.Name = "checkButton_mm";
            this.checkButton_mm.Size = new System.Drawing.Size(25, 23);
            this.checkButton_mm.TabIndex = 9;
            this.checkButton_mm.Tag = "m";
            this.checkButton_mm.Text = "분";
            this.checkButton_mm.Click += new System.EventHandler(this.ChartTypeCheckedClicked);
            // 
            // checkButton_Y
            // 
            this.checkButton_Y.Location = new System.Drawing.Point(91, 1);
            this.checkButton_Y.Name = "checkButton_Y";
            this.checkButton_Y.Size = new System.Drawing.Size(25, 23);
            this.checkButton_Y.TabIndex = 9;
            this.checkButton_Y.Tag = "Y";
            this.checkButton_Y.Text = "년";
            this.checkButton_Y.Click += new System.EventHandler(this.ChartTypeCheckedClicked);
            // 
            // checkButton_M
            // 
            this.checkButton_M.Location = new System.Drawing.Point(61, 1);
            this.checkButton_M.Name = "checkButton_M";
            this.checkButton_M.Size = new System.Drawing.Size(25, 23);
            this.checkButton_M.TabIndex = 9;
            this.checkButton_M.Tag = "M";
            this.checkButton_M.Text = "월";
            this.checkButton_M.Click += new System.EventHandler(this.ChartTypeCheckedClicked);
            // 
            // checkButton_W
            // 
            this.checkButton_W.Location = new System.Drawing.Point(31, 1);
            this.checkButton_W.Name = "checkButton_W";
            this.checkButton_W.Size = new System.Drawing.Size(25, 23);
            this.checkButton_W.TabIndex = 9;
            this.checkButton_W.Tag = "W";
            this.checkButton_W.Text = "주";
            this.checkButton_W.Click += new System.EventHandler(this.ChartTypeCheckedClicked);
            // 
            // checkButton_D
            // 
            this.checkButton_D.Location = new System.Drawing.Point(1, 1);
            this.checkButton_D.Name = "checkButton_D";
            this.checkButton_D.Size = new System.Drawing.Size(25, 23);
            this.checkButton_D.TabIndex = 9;
            this.checkButton_D.Tag = "D";
            this.checkButton_D.Text = "일";
            this.checkButton_D.Click += new System.EventHandler(this.ChartTypeCheckedClicked);
            // 
            // groupControl틱단위
            // 
            this.groupControl틱단위.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.groupControl틱단위.Controls.Add(this.checkButton_t8);
            this.groupControl틱단위.Controls.Add(this.checkButton_t7);
            this.groupControl틱단위.Controls.Add(this.checkButton_t6);
            this.groupControl틱단위.Controls.Add(this.checkButton_t5);
            this.groupControl틱단위.Controls.Add(this.checkButton_t4);
            this.groupControl틱단위.Controls.Add(this.checkButton_t3);
            this.groupControl틱단위.Controls.Add(this.checkButton_t2);
            this.groupControl틱단위.Controls.Add(this.checkButton_t1);
            this.groupControl틱단위.Location = new System.Drawing.Point(185, 1);
            this.groupControl틱단위.Name = "groupControl틱단위";
            this.groupControl틱단위.ShowCaption = false;
            this.groupControl틱단위.Size = new System.Drawing.Size(247, 25);
            this.groupControl틱단위.TabIndex = 20;
            // 
            // checkButton_t8
            // 
            this.checkButton_t8.Location = new System.Drawing.Point(214, 1);
            this.checkButton_t8.Name = "checkButton_t8";
            this.checkButton_t8.Size = new System.Drawing.Size(25, 23);
            this.checkButton_t8.TabIndex = 9;
            this.checkButton_t8.Tag = "tick8";
            this.checkButton_t8.Text = "60";
            this.checkButton_t8.Click += new System.EventHandler(this.ChartTypeCheckedClicked);
            // 
            // checkButton_t7
            // 
            this.checkButton_t7.Location = new System.Drawing.Point(183, 1);
            this.checkButton_t7.Name = "checkButton_t7";
            this.checkButton_t7.Size = new System.Drawing.Size(25, 23);
            this.checkButton_t7.TabIndex = 9;
            this.checkButton_t7.Tag = "tick7";
            this.checkButton_t7.Text = "45";
            this.checkButton_t7.Click += new System.EventHandler(this.ChartTypeCheckedClicked);
            // 
            // checkButton_t6
            // 
            this.checkButton_t6.Location = new System.Drawing.Point(152, 1);
            this.checkButton_t6.Name = "checkButton_t6";
            this.checkButton_t6.Size = new System.Drawing.Size(25, 23);
            this.checkButton_t6.TabIndex = 9;
            this.checkButton_t6.Tag = "tick6";
            this.checkButton_t6.Text = "30";
            this.checkButton_t6.Click += new System.EventHandler(this.ChartTypeCheckedClicked);
            // 
            // checkButton_t5
            // 
            this.checkButton_t5.Location = new System.Drawing.Point(121, 1);
            this.checkButton_t5.Name = "checkButton_t5";
            this.checkButton_t5.Size = new System.Drawing.Size(25, 23);
            this.checkButton_t5.TabIndex = 9;
            this.checkButton_t5.Tag = "tick5";
            this.checkButton_t5.Text = "15";
            this.checkButton_t5.Click += new System.EventHandler(this.ChartTypeCheckedClicked);
            // 
            // checkButton_t4
            // 
            this.checkButton_t4.Location = new System.Drawing.Point(91, 1);
            this.checkButton_t4.Name = "checkButton_t4";
            this.checkButton_t4.Size = new System.Drawing.Size(25, 23);
            this.checkButton_t4.TabIndex = 9;
            this.checkButton_t4.Tag = "tick4";
            this.checkButton_t4.Text = "10";
            this.checkButton_t4.Click += new System.EventHandler(this.ChartTypeCheckedClicked);
            // 
            // checkButton_t3
            // 
            this.checkButton_t3.Location = new System.Drawing.Point(61, 1);
            this.checkButton_t3.Name = "checkButton_t3";
            this.checkButton_t3.Size = new System.Drawing.Size(25, 23);
            this.checkButton_t3.TabIndex = 9;
            this.checkButton_t3.Tag = "tick3";
            this.checkButton_t3.Text = "5";
            this.checkButton_t3.Click += new System.EventHandler(this.ChartTypeCheckedClicked);
            // 
            // checkButton_t2
            // 
            this.checkButton_t2.Location = new System.Drawing.Point(31, 1);
            this.checkButton_t2.Name = "checkButton_t2";
            this.checkButton_t2.Size = new System.Drawing.Size(25, 23);
            this.checkButton_t2.TabIndex = 9;
            this.checkButton_t2.Tag = "tick2";
            this.checkButton_t2.Text = "3";
            this.checkButton_t2.Click += new System.EventHandler(this.ChartTypeCheckedClicked);
            // 
            // checkButton_t1
            // 
            this.checkButton_t1.Location = new System.Drawing.Point(1, 1);
            this.checkButton_t1.Name = "checkButton_t1";
            this.checkButton_t1.Size = new System.Drawing.Size(25, 23);
            this.checkButton_t1.TabIndex = 9;
            this.checkButton_t1.Tag = "tick1";
            this.checkButton_t1.Text = "1";
            this.checkButton_t1.Click += new System.EventHandler(this.ChartTypeCheckedClicked);
            // 
            // groupControl4
            // 
            this.groupControl4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.groupControl4.Appearance.BackColor = System.Drawing.Color.White;
            this.groupControl4.Appearance.Options.UseBackColor = true;
            this.groupControl4.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.groupControl4.Controls.Add(this.textEdit_CandleCount);
            this.groupControl4.Controls.Add(this.labelControl1);
            this.groupControl4.Controls.Add(this.textEdit_CandleTotCount);
            this.groupControl4.Location = new System.Drawing.Point(1128, 2);
            this.groupControl4.Name = "groupControl4";
            this.groupControl4.ShowCaption = false;
            this.groupControl4.Size = new System.Drawing.Size(86, 24);
            this.groupControl4.TabIndex = 18;
            this.groupControl4.Text = "groupControl4";
            // 
            // textEdit_CandleCount
            // 
            this.textEdit_CandleCount.EditValue = "";
            this.textEdit_CandleCount.Location = new System.Drawing.Point(1, 1);
            this.textEdit_CandleCount.Name = "textEdit_CandleCount";
            this.textEdit_CandleCount.Properties.AllowMouseWheel = false;
            this.textEdit_CandleCount.Properties.Appearance.BackColor = System.Drawing.Color.White;
            this.textEdit_CandleCount.Properties.Appearance.Options.UseBackColor = true;
            this.textEdit_CandleCount.Properties.Appearance.Options.UseTextOptions = true;
            this.textEdit_CandleCount.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.textEdit_CandleCount.Properties.HideSelection = false;
            this.textEdit_CandleCount.Properties.MaskSettings.Set("MaskManagerType", typeof(DevExpress.Data.Mask.NumericMaskManager));
            this.textEdit_CandleCount.Properties.MaskSettings.Set("mask", "N0");
            this.textEdit_CandleCount.Size = new System.Drawing.Size(36, 22);
            this.textEdit_CandleCount.TabIndex = 15;
            this.textEdit_CandleCount.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textEdit_CandleCount_KeyDown);
            this.textEdit_CandleCount.MouseDown += new System.Windows.Forms.MouseEventHandler(this.textEdit_CandleCount_MouseDown);
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(41, 5);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(6, 15);
            this.labelControl1.TabIndex = 16;
            this.labelControl1.Text = "/";
            // 
            // textEdit_CandleTotCount
            // 
            this.textEdit_CandleTotCount.EditValue = "";
            this.textEdit_CandleTotCount.Location = new System.Drawing.Point(50, 2);
            this.textEdit_CandleTotCount.Name = "textEdit_CandleTotCount";
            this.textEdit_CandleTotCount.Properties.AllowFocused = false;
            this.textEdit_CandleTotCount.Properties.AllowMouseWheel = false;
            this.textEdit_CandleTotCount.Properties.Appearance.BackColor = System.Drawing.Color.White;
            this.textEdit_CandleTotCount.Properties.Appearance.Options.UseBackColor = true;
            this.textEdit_CandleTotCount.Properties.Appearance.Options.UseTextOptions = true;
            this.textEdit_CandleTotCount.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.textEdit_CandleTotCount.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.textEdit_CandleTotCount.Properties.MaskSettings.Set("MaskManagerType", typeof(DevExpress.Data.Mask.NumericMaskManager));
            this.textEdit_CandleTotCount.Properties.MaskSettings.Set("mask", "N0");
            this.textEdit_CandleTotCount.Properties.ReadOnly = true;
            this.textEdit_CandleTotCount.Size = new System.Drawing.Size(35, 20);
            this.textEdit_CandleTotCount.TabIndex = 15;
            // 
            // simpleButton지표테이블폴딩버튼
            // 
            this.simpleButton지표테이블폴딩버튼.Location = new System.Drawing.Point(2, 2);
            this.simpleButton지표테이블폴딩버튼.Name = "simpleButton지표테이블폴딩버튼";
            this.simpleButton지표테이블폴딩버튼.Size = new System.Drawing.Size(24, 24);
            this.simpleButton지표테이블폴딩버튼.TabIndex = 13;
            this.simpleButton지표테이블폴딩버튼.Text = "←";
            this.simpleButton지표테이블폴딩버튼.Click += new System.EventHandler(this.simpleButton지표테이블폴딩버튼_Click);
            // 
            // gridView1
            // 
            this.gridView1.Name = "gridView1";
            // 
            // gridView2
            // 
            this.gridView2.Name = "gridView2";
            // 
            // Panel1
            // 
            this.Panel1.Controls.Add(this.tableLayoutPanel1);
            this.Panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Panel1.Location = new System.Drawing.Point(0, 0);
            this.Panel1.Margin = new System.Windows.Forms.Padding(0);
            this.Panel1.Name = "Panel1";
            this.Panel1.Size = new System.Drawing.Size(1416, 560);
            this.Panel1.TabIndex = 12;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.panel2, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.panel3, 0, 1);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 87F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(1416, 560);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.White;
            this.panel2.Controls.Add(this.indexComboCtrl1);
            this.panel2.Controls.Add(this.simpleButton조회);
            this.panel2.Controls.Add(this.TextBox종목명);
            this.panel2.Controls.Add(this.TextBox시장구분);
            this.panel2.Controls.Add(this.gridControl기본정보);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Margin = new System.Windows.Forms.Padding(0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(1416, 87);
            this.panel2.TabIndex = 0;
            // 
            // indexComboCtrl1
            // 
            this.indexComboCtrl1.Location = new System.Drawing.Point(82, 3);
            this.indexComboCtrl1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.indexComboCtrl1.MasterList = null;
            this.indexComboCtrl1.Name = "indexComboCtrl1";
            this.indexComboCtrl1.Size = new System.Drawing.Size(143, 26);
            this.indexComboCtrl1.TabIndex = 9;
            // 
            // simpleButton조회
            // 
            this.simpleButton조회.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.simpleButton조회.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this.simpleButton조회.ImageOptions.SvgImageSize = new System.Drawing.Size(15, 15);
            this.simpleButton조회.Location = new System.Drawing.Point(1354, 6);
            this.simpleButton조회.Name = "simpleButton조회";
            this.simpleButton조회.Size = new System.Drawing.Size(59, 24);
            this.simpleButton조회.TabIndex = 6;
            this.simpleButton조회.Text = "조회";
            this.simpleButton조회.Click += new System.EventHandler(this.simpleButton조회_Click);
            // 
            // TextBox종목명
            // 
            this.TextBox종목명.Location = new System.Drawing.Point(228, 3);
            this.TextBox종목명.Name = "TextBox종목명";
            this.TextBox종목명.Properties.Appearance.BackColor = System.Drawing.Color.White;
            this.TextBox종목명.Properties.Appearance.Font = new System.Drawing.Font("맑은 고딕", 11F);
            this.TextBox종목명.Properties.Appearance.Options.UseBackColor = true;
            this.TextBox종목명.Properties.Appearance.Options.UseFont = true;
            this.TextBox종목명.Properties.ReadOnly = true;
            this.TextBox종목명.Size = new System.Drawing.Size(197, 26);
            this.TextBox종목명.TabIndex = 4;
            // 
            // TextBox시장구분
            // 
            this.TextBox시장구분.Location = new System.Drawing.Point(3, 3);
            this.TextBox시장구분.Name = "TextBox시장구분";
            this.TextBox시장구분.Properties.Appearance.BackColor = System.Drawing.Color.White;
            this.TextBox시장구분.Properties.Appearance.Font = new System.Drawing.Font("맑은 고딕", 11F);
            this.TextBox시장구분.Properties.Appearance.Options.UseBackColor = true;
            this.TextBox시장구분.Properties.Appearance.Options.UseFont = true;
            this.TextBox시장구분.Properties.ReadOnly = true;
            this.TextBox시장구분.Size = new System.Drawing.Size(76, 26);
            this.TextBox시장구분.TabIndex = 4;
            // 
            // gridControl기본정보
            // 
            this.gridControl기본정보.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gridControl기본정보.Location = new System.Drawing.Point(3, 32);
            this.gridControl기본정보.MainView = this.bandedGridView기본정보;
            this.gridControl기본정보.Name = "gridControl기본정보";
            this.gridControl기본정보.Size = new System.Drawing.Size(1410, 46);
            this.gridControl기본정보.TabIndex = 3;
            this.gridControl기본정보.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.bandedGridView기본정보});
            // 
            // bandedGridView기본정보
            // 
            this.bandedGridView기본정보.Bands.AddRange(new DevExpress.XtraGrid.Views.BandedGrid.GridBand[] {
            this.gridBand1,
            this.gridBand2,
            this.gridBand3,
            this.gridBand4,
            this.gridBand5,
            this.gridBand6,
            this.gridBand7,
            this.gridBand8});
            this.bandedGridView기본정보.Columns.AddRange(new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn[] {
            this.bandedGridColumn현재가,
            this.bandedGridColumn부호,
            this.bandedGridColumn대비,
            this.bandedGridColumn등락율,
            this.bandedGridColumn시가,
            this.bandedGridColumn고가,
            this.bandedGridColumn저가,
            this.bandedGridColumn거래량,
            this.bandedGridColumn거래대금});
            gridFormatRule1.Column = this.bandedGridColumn현재가;
            gridFormatRule1.Enabled = false;
            gridFormatRule1.Name = "Format0";
            formatConditionRuleDataUpdate1.HighlightTime = 500;
            formatConditionRuleDataUpdate1.PredefinedName = "Yellow Fill, Yellow Text";
            gridFormatRule1.Rule = formatConditionRuleDataUpdate1;
            gridFormatRule2.Column = this.bandedGridColumn부호;
            gridFormatRule2.Enabled = false;
            gridFormatRule2.Name = "Format1";
            formatConditionRuleDataUpdate2.HighlightTime = 500;
            formatConditionRuleDataUpdate2.PredefinedName = "Yellow Fill, Yellow Text";
            gridFormatRule2.Rule = formatConditionRuleDataUpdate2;
            gridFormatRule3.Column = this.bandedGridColumn대비;
            gridFormatRule3.Enabled = false;
            gridFormatRule3.Name = "Format2";
            formatConditionRuleDataUpdate3.HighlightTime = 500;
            formatConditionRuleDataUpdate3.PredefinedName = "Yellow Fill, Yellow Text";
            gridFormatRule3.Rule = formatConditionRuleDataUpdate3;
            gridFormatRule4.Column = this.bandedGridColumn등락율;
            gridFormatRule4.Enabled = false;
            gridFormatRule4.Name = "Format3";
            formatConditionRuleDataUpdate4.HighlightTime = 500;
            formatConditionRuleDataUpdate4.PredefinedName = "Yellow Fill, Yellow Text";
            gridFormatRule4.Rule = formatConditionRuleDataUpdate4;
            gridFormatRule5.Column = this.bandedGridColumn시가;
            gridFormatRule5.Enabled = false;
            gridFormatRule5.Name = "Format4";
            formatConditionRuleDataUpdate5.HighlightTime = 500;
            formatConditionRuleDataUpdate5.PredefinedName = "Yellow Fill, Yellow Text";
            gridFormatRule5.Rule = formatConditionRuleDataUpdate5;
            gridFormatRule6.Column = this.bandedGridColumn고가;
            gridFormatRule6.Enabled = false;
            gridFormatRule6.Name = "Format5";
            formatConditionRuleDataUpdate6.HighlightTime = 500;
            formatConditionRuleDataUpdate6.PredefinedName = "Yellow Fill, Yellow Text";
            gridFormatRule6.Rule = formatConditionRuleDataUpdate6;
            gridFormatRule7.Column = this.bandedGridColumn저가;
            gridFormatRule7.Enabled = false;
            gridFormatRule7.Name = "Format6";
            formatConditionRuleDataUpdate7.HighlightTime = 500;
            formatConditionRuleDataUpdate7.PredefinedName = "Yellow Fill, Yellow Text";
            gridFormatRule7.Rule = formatConditionRuleDataUpdate7;
            gridFormatRule8.Column = this.bandedGridColumn거래량;
            gridFormatRule8.Enabled = false;
            gridFormatRule8.Name = "Format7";
            formatConditionRuleDataUpdate8.HighlightTime = 500;
            formatConditionRuleDataUpdate8.PredefinedName = "Yellow Fill, Yellow Text";
            gridFormatRule8.Rule = formatConditionRuleDataUpdate8;
            gridFormatRule9.Column = this.bandedGridColumn거래대금;
            gridFormatRule9.Enabled = false;
            gridFormatRule9.Name = "Format8";
            formatConditionRuleDataUpdate9.HighlightTime = 500;
            formatConditionRuleDataUpdate9.PredefinedName = "Yellow Fill, Yellow Text";
            gridFormatRule9.Rule = formatConditionRuleDataUpdate9;
            gridFormatRule10.Enabled = false;
            gridFormatRule10.Name = "Format9";
            formatConditionRuleDataUpdate10.HighlightTime = 500;
            formatConditionRuleDataUpdate10.PredefinedName = "Yellow Fill, Yellow Text";
            gridFormatRule10.Rule = formatConditionRuleDataUpdate10;
            gridFormatRule11.Enabled = false;
            gridFormatRule11.Name = "Format10";
            formatConditionRuleDataUpdate11.HighlightTime = 500;
            formatConditionRuleDataUpdate11.PredefinedName = "Yellow Fill, Yellow Text";
            gridFormatRule11.Rule = formatConditionRuleDataUpdate11;
            gridFormatRule12.Enabled = false;
            gridFormatRule12.Name = "Format11";
            formatConditionRuleDataUpdate12.HighlightTime = 500;
            formatConditionRuleDataUpdate12.PredefinedName = "Yellow Fill, Yellow Text";
            gridFormatRule12.Rule = formatConditionRuleDataUpdate12;
            this.bandedGridView기본정보.FormatRules.Add(gridFormatRule1);
            this.bandedGridView기본정보.FormatRules.Add(gridFormatRule2);
            this.bandedGridView기본정보.FormatRules.Add(gridFormatRule3);
            this.bandedGridView기본정보.FormatRules.Add(gridFormatRule4);
            this.bandedGridView기본정보.FormatRules.Add(gridFormatRule5);
            this.bandedGridView기본정보.FormatRules.Add(gridFormatRule6);
            this.bandedGridView기본정보.FormatRules.Add(gridFormatRule7);
            this.bandedGridView기본정보.FormatRules.Add(gridFormatRule8);
            this.bandedGridView기본정보.FormatRules.Add(gridFormatRule9);
            this.bandedGridView기본정보.FormatRules.Add(gridFormatRule10);
            this.bandedGridView기본정보.FormatRules.Add(gridFormatRule11);
            this.bandedGridView기본정보.FormatRules.Add(gridFormatRule12);
            this.bandedGridView기본정보.GridControl = this.gridControl기본정보;
            this.bandedGridView기본정보.HorzScrollVisibility = DevExpress.XtraGrid.Views.Base.ScrollVisibility.Never;
            this.bandedGridView기본정보.Name = "bandedGridView기본정보";
            this.bandedGridView기본정보.OptionsBehavior.AutoSelectAllInEditor = false;
            this.bandedGridView기본정보.OptionsBehavior.Editable = false;
            this.bandedGridView기본정보.OptionsCustomization.AllowQuickHideColumns = false;
            this.bandedGridView기본정보.OptionsFind.AllowFindPanel = false;
            this.bandedGridView기본정보.OptionsMenu.EnableColumnMenu = false;
            this.bandedGridView기본정보.OptionsMenu.EnableFooterMenu = false;
            this.bandedGridView기본정보.OptionsMenu.EnableGroupPanelMenu = false;
            this.bandedGridView기본정보.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.bandedGridView기본정보.OptionsSelection.EnableAppearanceFocusedRow = false;
            this.bandedGridView기본정보.OptionsSelection.EnableAppearanceHideSelection = false;
            this.bandedGridView기본정보.OptionsView.ColumnAutoWidth = false;
            this.bandedGridView기본정보.OptionsView.ShowChildrenInGroupPanel = true;
            this.bandedGridView기본정보.OptionsView.ShowColumnHeaders = false;
            this.bandedGridView기본정보.OptionsView.ShowGroupExpandCollapseButtons = false;
            this.bandedGridView기본정보.OptionsView.ShowGroupPanel = false;
            this.bandedGridView기본정보.OptionsView.ShowIndicator = false;
            this.bandedGridView기본정보.OptionsView.ShowVerticalLines = DevExpress.Utils.DefaultBoolean.False;
            this.bandedGridView기본정보.ScrollStyle = DevExpress.XtraGrid.Views.Grid.ScrollStyleFlags.None;
            this.bandedGridView기본정보.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] {
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.bandedGridColumn대비, DevExpress.Data.ColumnSortOrder.Ascending)});
            this.bandedGridView기본정보.VertScrollVisibility = DevExpress.XtraGrid.Views.Base.ScrollVisibility.Never;
            this.bandedGridView기본정보.RowCellStyle += new DevExpress.XtraGrid.Views.Grid.RowCellStyleEventHandler(this.bandedGridView기본정보_RowCellStyle);
            // 
            // gridBand1
            // 
            this.gridBand1.AppearanceHeader.Options.UseTextOptions = true;
            this.gridBand1.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridBand1.Caption = "현재가";
            this.gridBand1.Columns.Add(this.bandedGridColumn현재가);
            this.gridBand1.Name = "gridBand1";
            this.gridBand1.OptionsBand.AllowSize = false;
            this.gridBand1.VisibleIndex = 0;
            // 
            // gridBand2
            // 
            this.gridBand2.AppearanceHeader.Options.UseTextOptions = true;
            this.gridBand2.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridBand2.Caption = "대비";
            this.gridBand2.Columns.Add(this.bandedGridColumn부호);
            this.gridBand2.Columns.Add(this.bandedGridColumn대비);
            this.gridBand2.Name = "gridBand2";
            this.gridBand2.VisibleIndex = 1;
            this.gridBand2.Width = 85;
            // 
            // gridBand3
            // 
            this.gridBand3.AppearanceHeader.Options.UseTextOptions = true;
            this.gridBand3.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridBand3.Caption = "등락율";
            this.gridBand3.Columns.Add(this.bandedGridColumn등락율);
            this.gridBand3.Name = "gridBand3";
            this.gridBand3.VisibleIndex = 2;
            this.gridBand3.Width = 60;
            // 
            // gridBand4
            // 
            this.gridBand4.AppearanceHeader.Options.UseTextOptions = true;
            this.gridBand4.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridBand4.Caption = "시가";
            this.gridBand4.Columns.Add(this.bandedGridColumn시가);
            this.gridBand4.Name = "gridBand4";
            this.gridBand4.VisibleIndex = 3;
            // 
            // gridBand5
            // 
            this.gridBand5.AppearanceHeader.Options.UseTextOptions = true;
            this.gridBand5.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridBand5.Caption = "고가";
            this.gridBand5.Columns.Add(this.bandedGridColumn고가);
            this.gridBand5.Name = "gridBand5";
            this.gridBand5.VisibleIndex = 4;
            // 
            // gridBand6
            // 
            this.gridBand6.AppearanceHeader.Options.UseTextOptions = true;
            this.gridBand6.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridBand6.Caption = "저가";
            this.gridBand6.Columns.Add(this.bandedGridColumn저가);
            this.gridBand6.Name = "gridBand6";
            this.gridBand6.VisibleIndex = 5;
            // 
            // gridBand7
            // 
            this.gridBand7.AppearanceHeader.Options.UseTextOptions = true;
            this.gridBand7.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridBand7.Caption = "거래량";
            this.gridBand7.Columns.Add(this.bandedGridColumn거래량);
            this.gridBand7.Name = "gridBand7";
            this.gridBand7.VisibleIndex = 6;
            this.gridBand7.Width = 100;
            // 
            // gridBand8
            // 
            this.gridBand8.AppearanceHeader.Options.UseTextOptions = true;
            this.gridBand8.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridBand8.Caption = "거래대금";
            this.gridBand8.Columns.Add(this.bandedGridColumn거래대금);
            this.gridBand8.Name = "gridBand8";
            this.gridBand8.VisibleIndex = 7;
            this.gridBand8.Width = 147;
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.tableLayoutPanel2);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel3.Location = new System.Drawing.Point(3, 90);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(1410, 467);
            this.panel3.TabIndex = 1;
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.ColumnCount = 1;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.Controls.Add(this.panel4, 0, 0);
            this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel2.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel2.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 1;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.Size = new System.Drawing.Size(1410, 467);
            this.tableLayoutPanel2.TabIndex = 0;
            // 
            // gridView3
            // 
            this.gridView3.Name = "gridView3";
            // 
            // gridView4
            // 
            this.gridView4.Name = "gridView4";
            // 
            // gridView5
            // 
            this.gridView5.Name = "gridView5";
            // 
            // Page_Content_Index
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.Panel1);
            this.Font = new System.Drawing.Font("맑은 고딕", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "Page_Content_Index";
            this.Size = new System.Drawing.Size(1416, 560);
            this.panel4.ResumeLayout(false);
            this.tableLayoutPanel14.ResumeLayout(false);
            this.tableLayoutPanel13.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.txtSubIndicator.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.treeSubIndicator)).EndInit();
            this.tableLayoutPanel3.ResumeLayout(false);
            this.Panel차트.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(secondaryAxisY1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(secondaryAxisY2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(secondaryAxisY3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(xyDiagram2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(splineSeriesView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(series1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(splineSeriesView2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(series2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(splineSeriesView3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(series3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(splineSeriesView4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(series4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(splineSeriesView5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(series5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(splineSeriesView6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(series6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(stackedBarSeriesView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(series7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(stackedBarSeriesView2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(series8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(candleStickSeriesView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(series9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(candleStickSeriesView2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(series10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(pointSeriesLabel1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(pointSeriesView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(series11)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(pointSeriesView2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(series12)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chartControl차트)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnSaveChart)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnLoadChart)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnPanesAllRemove)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnToolBoxLastTrendLineRemove)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnToolboxAllRemove)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnMakePriceInfo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnMakeTextBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnMakeTrendLine)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnMakeVerticalLine)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnMakeHorizontalLine)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            this.panel8.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.checkEditLv03.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditLv02.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit중.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit대체선.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit각도설명.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit기준각.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditLv3.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit소.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditLv2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditLv01.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditLv40.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditLv1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit대.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl틱타입)).EndInit();
            this.groupControl틱타입.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupControl틱단위)).EndInit();
            this.groupControl틱단위.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupControl4)).EndInit();
            this.groupControl4.ResumeLayout(false);
            this.groupControl4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_CandleCount.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_CandleTotCount.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView2)).EndInit();
            this.Panel1.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.TextBox종목명.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TextBox시장구분.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl기본정보)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bandedGridView기본정보)).EndInit();
            this.panel3.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridView3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView5)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
