/*
 * Continues the trade page's designer setup: read-only banded grids for holdings and executions
 * bound by field name, plus the summary labels on a hidden tab.
 */
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.BandedGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraTreeList;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.Remoting.Messaging;
using System.Windows.Forms;

namespace renrirel.Page
{
    partial class Page_Content_Trade
    {
        /// <summary>
        /// Each band's width equals its columns' summed widths, for example 43+42=85 for
        /// gridBand17.
        /// </summary>
        private void InitializeComponentPart2()
        {
            // 
            // gridBand37
            // 
            this.gridBand37.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridBand37.Caption = "D+2 예수금";
            this.gridBand37.Columns.Add(this.bandedGridColumn13);
            this.gridBand37.Name = "gridBand37";
            this.gridBand37.VisibleIndex = 0;
            this.gridBand37.Width = 215;
            // 
            // bandedGridColumn13
            // 
            this.bandedGridColumn13.AppearanceCell.Options.UseTextOptions = true;
            this.bandedGridColumn13.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.bandedGridColumn13.AppearanceHeader.Options.UseTextOptions = true;
            this.bandedGridColumn13.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.bandedGridColumn13.Caption = "D+2 예수금";
            this.bandedGridColumn13.DisplayFormat.FormatString = "N0";
            this.bandedGridColumn13.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.bandedGridColumn13.FieldName = "d2_dpo";
            this.bandedGridColumn13.Name = "bandedGridColumn13";
            this.bandedGridColumn13.Visible = true;
            this.bandedGridColumn13.Width = 215;
            // 
            // gridBand38
            // 
            this.gridBand38.AppearanceHeader.Options.UseTextOptions = true;
            this.gridBand38.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridBand38.Caption = "총매입금액";
            this.gridBand38.Columns.Add(this.bandedGridColumn14);
            this.gridBand38.Name = "gridBand38";
            this.gridBand38.VisibleIndex = 1;
            this.gridBand38.Width = 215;
            // 
            // bandedGridColumn14
            // 
            this.bandedGridColumn14.AppearanceCell.Options.UseTextOptions = true;
            this.bandedGridColumn14.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.bandedGridColumn14.AppearanceHeader.Options.UseTextOptions = true;
            this.bandedGridColumn14.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.bandedGridColumn14.Caption = "총매입금액";
            this.bandedGridColumn14.DisplayFormat.FormatString = "N0";
            this.bandedGridColumn14.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.bandedGridColumn14.FieldName = "총장부금액";
            this.bandedGridColumn14.Name = "bandedGridColumn14";
            this.bandedGridColumn14.Visible = true;
            this.bandedGridColumn14.Width = 215;
            // 
            // gridBand34
            // 
            this.gridBand34.AppearanceHeader.Options.UseTextOptions = true;
            this.gridBand34.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridBand34.Caption = "총평가금액";
            this.gridBand34.Columns.Add(this.bandedGridColumn16);
            this.gridBand34.Name = "gridBand34";
            this.gridBand34.VisibleIndex = 2;
            this.gridBand34.Width = 215;
            // 
            // bandedGridColumn16
            // 
            this.bandedGridColumn16.AppearanceCell.Options.UseTextOptions = true;
            this.bandedGridColumn16.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.bandedGridColumn16.AppearanceHeader.Options.UseTextOptions = true;
            this.bandedGridColumn16.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.bandedGridColumn16.Caption = "총평가금액";
            this.bandedGridColumn16.DisplayFormat.FormatString = "N0";
            this.bandedGridColumn16.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.bandedGridColumn16.FieldName = "총평가금액";
            this.bandedGridColumn16.Name = "bandedGridColumn16";
            this.bandedGridColumn16.Visible = true;
            this.bandedGridColumn16.Width = 215;
            // 
            // gridBand14
            // 
            this.gridBand14.AppearanceHeader.Options.UseTextOptions = true;
            this.gridBand14.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridBand14.Caption = "총평가손익";
            this.gridBand14.Columns.Add(this.bandedGridColumn6);
            this.gridBand14.Name = "gridBand14";
            this.gridBand14.VisibleIndex = 3;
            this.gridBand14.Width = 161;
            // 
            // bandedGridColumn6
            // 
            this.bandedGridColumn6.AppearanceCell.Options.UseTextOptions = true;
            this.bandedGridColumn6.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.bandedGridColumn6.AppearanceHeader.Options.UseTextOptions = true;
            this.bandedGridColumn6.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.bandedGridColumn6.Caption = "총평가손익";
            this.bandedGridColumn6.DisplayFormat.FormatString = "N0";
            this.bandedGridColumn6.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.bandedGridColumn6.FieldName = "총평가손익";
            this.bandedGridColumn6.Name = "bandedGridColumn6";
            this.bandedGridColumn6.Visible = true;
            this.bandedGridColumn6.Width = 161;
            // 
            // gridBand15
            // 
            this.gridBand15.AppearanceHeader.Options.UseTextOptions = true;
            this.gridBand15.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridBand15.Caption = "총손익률";
            this.gridBand15.Columns.Add(this.bandedGridColumn7);
            this.gridBand15.Name = "gridBand15";
            this.gridBand15.VisibleIndex = 4;
            this.gridBand15.Width = 109;
            // 
            // bandedGridColumn7
            // 
            this.bandedGridColumn7.AppearanceCell.Options.UseTextOptions = true;
            this.bandedGridColumn7.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.bandedGridColumn7.AppearanceHeader.Options.UseTextOptions = true;
            this.bandedGridColumn7.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.bandedGridColumn7.Caption = "총손익률";
            this.bandedGridColumn7.DisplayFormat.FormatString = "0.00\"%\"";
            this.bandedGridColumn7.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.bandedGridColumn7.FieldName = "총수익률";
            this.bandedGridColumn7.Name = "bandedGridColumn7";
            this.bandedGridColumn7.Visible = true;
            this.bandedGridColumn7.Width = 109;
            // 
            // gridControl잔고
            // 
            this.gridControl잔고.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControl잔고.Location = new System.Drawing.Point(3, 61);
            this.gridControl잔고.MainView = this.bandedGridView잔고;
            this.gridControl잔고.Name = "gridControl잔고";
            this.gridControl잔고.Size = new System.Drawing.Size(934, 246);
            this.gridControl잔고.TabIndex = 5;
            this.gridControl잔고.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.bandedGridView잔고});
            // 
            // bandedGridView잔고
            // 
            this.bandedGridView잔고.ActiveFilterEnabled = false;
            this.bandedGridView잔고.Bands.AddRange(new DevExpress.XtraGrid.Views.BandedGrid.GridBand[] {
            this.gridBand2,
            this.gridBand3,
            this.gridBand12,
            this.gridBand13,
            this.gridBand4,
            this.gridBand5,
            this.gridBand7,
            this.gridBand10,
            this.gridBand8});
            this.bandedGridView잔고.Columns.AddRange(new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn[] {
            this.gridColumn14,
            this.gridColumn15,
            this.gridColumn13,
            this.gridColumn16,
            this.gridColumn33,
            this.gridColumn32,
            this.gridColumn31,
            this.gridColumn28,
            this.gridColumn29,
            this.bandedGridColumn2,
            this.bandedGridColumn1,
            this.gridColumn27,
            this.gridColumn17});
            this.bandedGridView잔고.GridControl = this.gridControl잔고;
            this.bandedGridView잔고.Name = "bandedGridView잔고";
            this.bandedGridView잔고.OptionsBehavior.AllowPartialRedrawOnScrolling = false;
            this.bandedGridView잔고.OptionsBehavior.Editable = false;
            this.bandedGridView잔고.OptionsBehavior.ReadOnly = true;
            this.bandedGridView잔고.OptionsCustomization.AllowColumnMoving = false;
            this.bandedGridView잔고.OptionsCustomization.AllowColumnResizing = false;
            this.bandedGridView잔고.OptionsCustomization.AllowFilter = false;
            this.bandedGridView잔고.OptionsCustomization.AllowGroup = false;
            this.bandedGridView잔고.OptionsCustomization.AllowQuickHideColumns = false;
            this.bandedGridView잔고.OptionsFilter.AllowFilterEditor = false;
            this.bandedGridView잔고.OptionsFilter.AllowMRUFilterList = false;
            this.bandedGridView잔고.OptionsFind.AllowFindPanel = false;
            this.bandedGridView잔고.OptionsFind.AllowMruItems = false;
            this.bandedGridView잔고.OptionsMenu.EnableColumnMenu = false;
            this.bandedGridView잔고.OptionsMenu.EnableFooterMenu = false;
            this.bandedGridView잔고.OptionsMenu.EnableGroupPanelMenu = false;
            this.bandedGridView잔고.OptionsMenu.ShowGroupSortSummaryItems = false;
            this.bandedGridView잔고.OptionsPrint.AllowCancelPrintExport = false;
            this.bandedGridView잔고.OptionsView.AllowHtmlDrawGroups = false;
            this.bandedGridView잔고.OptionsView.ColumnAutoWidth = false;
            this.bandedGridView잔고.OptionsView.ShowColumnHeaders = false;
            this.bandedGridView잔고.OptionsView.ShowGroupPanel = false;
            this.bandedGridView잔고.OptionsView.ShowIndicator = false;
            this.bandedGridView잔고.OptionsView.ShowVerticalLines = DevExpress.Utils.DefaultBoolean.False;
            this.bandedGridView잔고.VertScrollVisibility = DevExpress.XtraGrid.Views.Base.ScrollVisibility.Always;
            // 
            // gridBand2
            // 
            this.gridBand2.AppearanceHeader.Options.UseTextOptions = true;
            this.gridBand2.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridBand2.Caption = "종목코드";
            this.gridBand2.Columns.Add(this.gridColumn14);
            this.gridBand2.Name = "gridBand2";
            this.gridBand2.VisibleIndex = 0;
            this.gridBand2.Width = 73;
            // 
            // gridColumn14
            // 
            this.gridColumn14.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn14.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn14.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn14.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn14.Caption = "종목코드";
            this.gridColumn14.FieldName = "code";
            this.gridColumn14.Name = "gridColumn14";
            this.gridColumn14.Visible = true;
            this.gridColumn14.Width = 73;
            // 
            // gridBand3
            // 
            this.gridBand3.AppearanceHeader.Options.UseTextOptions = true;
            this.gridBand3.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridBand3.Caption = "종목명";
            this.gridBand3.Columns.Add(this.gridColumn15);
            this.gridBand3.Name = "gridBand3";
            this.gridBand3.VisibleIndex = 1;
            this.gridBand3.Width = 99;
            // 
            // gridColumn15
            // 
            this.gridColumn15.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn15.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.gridColumn15.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn15.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn15.Caption = "종목명";
            this.gridColumn15.FieldName = "codename";
            this.gridColumn15.Name = "gridColumn15";
            this.gridColumn15.Visible = true;
            this.gridColumn15.Width = 99;
            // 
            // gridBand12
            // 
            this.gridBand12.AppearanceHeader.Options.UseTextOptions = true;
            this.gridBand12.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridBand12.Caption = "평가손익";
            this.gridBand12.Columns.Add(this.gridColumn27);
            this.gridBand12.Name = "gridBand12";
            this.gridBand12.VisibleIndex = 2;
            this.gridBand12.Width = 65;
            // 
            // gridColumn27
            // 
            this.gridColumn27.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn27.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn27.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn27.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn27.Caption = "평가손익";
            this.gridColumn27.DisplayFormat.FormatString = "N0";
            this.gridColumn27.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn27.FieldName = "profit";
            this.gridColumn27.Name = "gridColumn27";
            this.gridColumn27.Visible = true;
            this.gridColumn27.Width = 65;
            // 
            // gridBand13
            // 
            this.gridBand13.AppearanceHeader.Options.UseTextOptions = true;
            this.gridBand13.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridBand13.Caption = "손익률";
            this.gridBand13.Columns.Add(this.gridColumn17);
            this.gridBand13.Name = "gridBand13";
            this.gridBand13.VisibleIndex = 3;
            this.gridBand13.Width = 64;
            // 
            // gridColumn17
            // 
            this.gridColumn17.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn17.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn17.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn17.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn17.Caption = "수익률";
            this.gridColumn17.DisplayFormat.FormatString = "0.00\"%\"";
            this.gridColumn17.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn17.FieldName = "profitRate";
            this.gridColumn17.Name = "gridColumn17";
            this.gridColumn17.Visible = true;
            this.gridColumn17.Width = 64;
            // 
            // gridBand4
            // 
            this.gridBand4.AppearanceHeader.Options.UseTextOptions = true;
            this.gridBand4.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridBand4.Caption = "평균매입가";
            this.gridBand4.Columns.Add(this.gridColumn13);
            this.gridBand4.Name = "gridBand4";
            this.gridBand4.VisibleIndex = 4;
            this.gridBand4.Width = 76;
            // 
            // gridColumn13
            // 
            this.gridColumn13.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn13.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn13.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn13.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn13.Caption = "평균매입가";
            this.gridColumn13.DisplayFormat.FormatString = "N0";
            this.gridColumn13.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn13.FieldName = "avgPrice";
            this.gridColumn13.Name = "gridColumn13";
            this.gridColumn13.Visible = true;
            this.gridColumn13.Width = 76;
            // 
            // gridBand5
            // 
            this.gridBand5.AppearanceHeader.Options.UseTextOptions = true;
            this.gridBand5.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridBand5.Caption = "현재가";
            this.gridBand5.Columns.Add(this.gridColumn16);
            this.gridBand5.Name = "gridBand5";
            this.gridBand5.VisibleIndex = 5;
            this.gridBand5.Width = 60;
            // 
            // gridColumn16
            // 
            this.gridColumn16.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn16.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn16.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn16.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn16.Caption = "현재가";
            this.gridColumn16.DisplayFormat.FormatString = "N0";
            this.gridColumn16.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn16.FieldName = "close";
            this.gridColumn16.Name = "gridColumn16";
            this.gridColumn16.Visible = true;
            this.gridColumn16.Width = 60;
            // 
            // gridBand7
            // 
            this.gridBand7.AppearanceHeader.Options.UseTextOptions = true;
            this.gridBand7.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridBand7.Caption = "등락률";
            this.gridBand7.Columns.Add(this.gridColumn31);
            this.gridBand7.Name = "gridBand7";
            this.gridBand7.VisibleIndex = 6;
            this.gridBand7.Width = 51;
            // 
            // gridColumn31
            // 
            this.gridColumn31.Caption = "등락률";
            this.gridColumn31.DisplayFormat.FormatString = "0.00\"%\"";
            this.gridColumn31.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn31.FieldName = "rate";
            this.gridColumn31.Name = "gridColumn31";
            this.gridColumn31.Visible = true;
            this.gridColumn31.Width = 51;
            // 
            // gridBand10
            // 
            this.gridBand10.AppearanceHeader.Options.UseTextOptions = true;
            this.gridBand10.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridBand10.Caption = "보유수량";
            this.gridBand10.Columns.Add(this.gridColumn28);
            this.gridBand10.Name = "gridBand10";
            this.gridBand10.VisibleIndex = 7;
            this.gridBand10.Width = 60;
            // 
            // gridColumn28
            // 
            this.gridColumn28.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn28.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn28.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn28.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn28.Caption = "보유수량";
            this.gridColumn28.DisplayFormat.FormatString = "N0";
            this.gridColumn28.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn28.FieldName = "hasCount";
            this.gridColumn28.Name = "gridColumn28";
            this.gridColumn28.Visible = true;
            this.gridColumn28.Width = 60;
            // 
            // gridBand8
            // 
            this.gridBand8.AppearanceHeader.Options.UseTextOptions = true;
            this.gridBand8.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridBand8.Caption = "매입금액";
            this.gridBand8.Columns.Add(this.bandedGridColumn2);
            this.gridBand8.Name = "gridBand8";
            this.gridBand8.VisibleIndex = 8;
            this.gridBand8.Width = 77;
            // 
            // bandedGridColumn2
            // 
            this.bandedGridColumn2.AppearanceCell.Options.UseTextOptions = true;
            this.bandedGridColumn2.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.bandedGridColumn2.AppearanceHeader.Options.UseTextOptions = true;
            this.bandedGridColumn2.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.bandedGridColumn2.Caption = "매입금액";
            this.bandedGridColumn2.DisplayFormat.FormatString = "N0";
            this.bandedGridColumn2.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.bandedGridColumn2.FieldName = "useMoney";
            this.bandedGridColumn2.Name = "bandedGridColumn2";
            this.bandedGridColumn2.Visible = true;
            this.bandedGridColumn2.Width = 77;
            // 
            // gridColumn33
            // 
            this.gridColumn33.Caption = "부호";
            this.gridColumn33.FieldName = "sign";
            this.gridColumn33.Name = "gridColumn33";
            this.gridColumn33.Visible = true;
            this.gridColumn33.Width = 30;
            // 
            // gridColumn32
            // 
            this.gridColumn32.Caption = "전일대비";
            this.gridColumn32.DisplayFormat.FormatString = "N0";
            this.gridColumn32.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn32.FieldName = "diff";
            this.gridColumn32.Name = "gridColumn32";
            this.gridColumn32.Visible = true;
            this.gridColumn32.Width = 52;
            // 
            // gridColumn29
            // 
            this.gridColumn29.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn29.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn29.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn29.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn29.Caption = "가능수량";
            this.gridColumn29.DisplayFormat.FormatString = "N0";
            this.gridColumn29.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn29.FieldName = "posCount";
            this.gridColumn29.Name = "gridColumn29";
            this.gridColumn29.Visible = true;
            this.gridColumn29.Width = 41;
            // 
            // bandedGridColumn1
            // 
            this.bandedGridColumn1.AppearanceCell.Options.UseTextOptions = true;
            this.bandedGridColumn1.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.bandedGridColumn1.AppearanceHeader.Options.UseTextOptions = true;
            this.bandedGridColumn1.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.bandedGridColumn1.Caption = "평가금액";
            this.bandedGridColumn1.DisplayFormat.FormatString = "N0";
            this.bandedGridColumn1.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.bandedGridColumn1.FieldName = "profitMoney";
            this.bandedGridColumn1.Name = "bandedGridColumn1";
            this.bandedGridColumn1.Visible = true;
            this.bandedGridColumn1.Width = 77;
            // 
            // xtraTabPage6
            // 
            this.xtraTabPage6.Controls.Add(this.gridControl체결내역);
            this.xtraTabPage6.Name = "xtraTabPage6";
            this.xtraTabPage6.Size = new System.Drawing.Size(940, 310);
            this.xtraTabPage6.Text = "체결내역";
            // 
            // gridControl체결내역
            // 
            this.gridControl체결내역.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControl체결내역.Location = new System.Drawing.Point(0, 0);
            this.gridControl체결내역.MainView = this.bandedGridView체결내역;
            this.gridControl체결내역.Name = "gridControl체결내역";
            this.gridControl체결내역.Size = new System.Drawing.Size(940, 310);
            this.gridControl체결내역.TabIndex = 5;
            this.gridControl체결내역.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.bandedGridView체결내역});
            // 
            // bandedGridView체결내역
            // 
            this.bandedGridView체결내역.ActiveFilterEnabled = false;
            this.bandedGridView체결내역.Bands.AddRange(new DevExpress.XtraGrid.Views.BandedGrid.GridBand[] {
            this.gridBand31,
            this.gridBand32,
            this.gridBand16,
            this.gridBand17,
            this.gridBand18,
            this.gridBand19,
            this.gridBand1,
            this.gridBand20,
            this.gridBand22,
            this.gridBand33});
            this.bandedGridView체결내역.Columns.AddRange(new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn[] {
            this.gridColumn18,
            this.gridColumn20,
            this.gridColumn21,
            this.gridColumn22,
            this.gridColumn23,
            this.gridColumn34,
            this.gridColumn24,
            this.gridColumn25,
            this.gridColumn30,
            this.gridColumn19,
            this.gridColumn26});
            this.bandedGridView체결내역.GridControl = this.gridControl체결내역;
            this.bandedGridView체결내역.Name = "bandedGridView체결내역";
            this.bandedGridView체결내역.OptionsBehavior.AllowPartialRedrawOnScrolling = false;
            this.bandedGridView체결내역.OptionsBehavior.Editable = false;
            this.bandedGridView체결내역.OptionsBehavior.ReadOnly = true;
            this.bandedGridView체결내역.OptionsCustomization.AllowColumnMoving = false;
            this.bandedGridView체결내역.OptionsCustomization.AllowColumnResizing = false;
            this.bandedGridView체결내역.OptionsCustomization.AllowFilter = false;
            this.bandedGridView체결내역.OptionsCustomization.AllowGroup = false;
            this.bandedGridView체결내역.OptionsCustomization.AllowQuickHideColumns = false;
            this.bandedGridView체결내역.OptionsFilter.AllowFilterEditor = false;
            this.bandedGridView체결내역.OptionsFilter.AllowMRUFilterList = false;
            this.bandedGridView체결내역.OptionsFind.AllowFindPanel = false;
            this.bandedGridView체결내역.OptionsFind.AllowMruItems = false;
            this.bandedGridView체결내역.OptionsMenu.EnableColumnMenu = false;
            this.bandedGridView체결내역.OptionsMenu.EnableFooterMenu = false;
            this.bandedGridView체결내역.OptionsMenu.EnableGroupPanelMenu = false;
            this.bandedGridView체결내역.OptionsMenu.ShowGroupSortSummaryItems = false;
            this.bandedGridView체결내역.OptionsPrint.AllowCancelPrintExport = false;
            this.bandedGridView체결내역.OptionsView.AllowHtmlDrawGroups = false;
            this.bandedGridView체결내역.OptionsView.ColumnAutoWidth = false;
            this.bandedGridView체결내역.OptionsView.ShowColumnHeaders = false;
            this.bandedGridView체결내역.OptionsView.ShowGroupPanel = false;
            this.bandedGridView체결내역.OptionsView.ShowIndicator = false;
            this.bandedGridView체결내역.OptionsView.ShowVerticalLines = DevExpress.Utils.DefaultBoolean.False;
            this.bandedGridView체결내역.VertScrollVisibility = DevExpress.XtraGrid.Views.Base.ScrollVisibility.Always;
            // 
            // gridBand31
            // 
            this.gridBand31.AppearanceHeader.Options.UseTextOptions = true;
            this.gridBand31.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridBand31.Caption = "주문번호";
            this.gridBand31.Columns.Add(this.gridColumn20);
            this.gridBand31.Name = "gridBand31";
            this.gridBand31.VisibleIndex = 0;
            this.gridBand31.Width = 79;
            // 
            // gridColumn20
            // 
            this.gridColumn20.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn20.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn20.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn20.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn20.Caption = "주문번호";
            this.gridColumn20.FieldName = "orderNo";
            this.gridColumn20.Name = "gridColumn20";
            this.gridColumn20.Visible = true;
            this.gridColumn20.Width = 79;
            // 
            // gridBand32
            // 
            this.gridBand32.AppearanceHeader.Options.UseTextOptions = true;
            this.gridBand32.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridBand32.Caption = "원주문번호";
            this.gridBand32.Columns.Add(this.gridColumn18);
            this.gridBand32.Name = "gridBand32";
            this.gridBand32.VisibleIndex = 1;
            this.gridBand32.Width = 79;
            // 
            // gridColumn18
            // 
            this.gridColumn18.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn18.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn18.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn18.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn18.Caption = "원주문번호";
            this.gridColumn18.FieldName = "orgOrderNo";
            this.gridColumn18.Name = "gridColumn18";
            this.gridColumn18.Visible = true;
            this.gridColumn18.Width = 79;
            // 
            // gridBand16
            // 
            this.gridBand16.AppearanceHeader.Options.UseTextOptions = true;
            this.gridBand16.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridBand16.Caption = "종목명";
            this.gridBand16.Columns.Add(this.gridColumn22);
            this.gridBand16.Name = "gridBand16";
            this.gridBand16.VisibleIndex = 2;
            this.gridBand16.Width = 84;
            // 
            // gridColumn22
            // 
            this.gridColumn22.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn22.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.gridColumn22.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn22.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn22.Caption = "종목명";
            this.gridColumn22.FieldName = "codename";
            this.gridColumn22.Name = "gridColumn22";
            this.gridColumn22.Visible = true;
            this.gridColumn22.Width = 84;
            // 
            // gridBand17
            // 
            this.gridBand17.AppearanceHeader.Options.UseTextOptions = true;
            this.gridBand17.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridBand17.Caption = "구분";
            this.gridBand17.Columns.Add(this.gridColumn23);
            this.gridBand17.Columns.Add(this.gridColumn34);
            this.gridBand17.Name = "gridBand17";
            this.gridBand17.VisibleIndex = 3;
            this.gridBand17.Width = 85;
            // 
            // gridColumn23
            // 
            this.gridColumn23.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn23.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn23.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn23.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn23.Caption = "구분";
            this.gridColumn23.FieldName = "bidask";
            this.gridColumn23.Name = "gridColumn23";
            this.gridColumn23.Visible = true;
            this.gridColumn23.Width = 43;
            // 
            // gridColumn34
            // 
            this.gridColumn34.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn34.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn34.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn34.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn34.Caption = "정정/취소";
            this.gridColumn34.FieldName = "modcan";
            this.gridColumn34.Name = "gridColumn34";
            this.gridColumn34.Visible = true;
            this.gridColumn34.Width = 42;
            // 
            // gridBand18
            // 
            this.gridBand18.AppearanceHeader.Options.UseTextOptions = true;
            this.gridBand18.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridBand18.Caption = "주문가격";
            this.gridBand18.Columns.Add(this.gridColumn24);
            this.gridBand18.Name = "gridBand18";
            this.gridBand18.VisibleIndex = 4;
            this.gridBand18.Width = 76;
            // 
            // gridColumn24
            // 
            this.gridColumn24.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn24.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn24.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn24.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn24.Caption = "주문가격";
            this.gridColumn24.DisplayFormat.FormatString = "N0";
            this.gridColumn24.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn24.FieldName = "orderPrice";
            this.gridColumn24.Name = "gridColumn24";
            this.gridColumn24.Visible = true;
            this.gridColumn24.Width = 76;
            // 
            // gridBand19
            // 
            this.gridBand19.Caption = "주문수량";
            this.gridBand19.Columns.Add(this.gridColumn25);
            this.gridBand19.Name = "gridBand19";
            this.gridBand19.VisibleIndex = 5;
            this.gridBand19.Width = 65;
            // 
            // gridColumn25
            // 
            this.gridColumn25.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn25.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn25.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn25.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn25.Caption = "주문수량";
            this.gridColumn25.DisplayFormat.FormatString = "N0";
            this.gridColumn25.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn25.FieldName = "orderCount";
            this.gridColumn25.Name = "gridColumn25";
            this.gridColumn25.Visible = true;
            this.gridColumn25.Width = 65;
            // 
            // gridBand1
            // 
            this.gridBand1.AppearanceHeader.Options.UseTextOptions = true;
            this.gridBand1.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridBand1.Caption = "체결가격";
            this.gridBand1.Columns.Add(this.gridColumn30);
            this.gridBand1.Name = "gridBand1";
            this.gridBand1.VisibleIndex = 6;
            this.gridBand1.Width = 76;
            // 
            // gridColumn30
            // 
            this.gridColumn30.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn30.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn30.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn30.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn30.Caption = "체결가격";
            this.gridColumn30.DisplayFormat.FormatString = "N0";
            this.gridColumn30.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn30.FieldName = "chePrice";
            this.gridColumn30.Name = "gridColumn30";
            this.gridColumn30.Visible = true;
            this.gridColumn30.Width = 76;
            // 
            // gridBand20
            // 
            this.gridBand20.Caption = "체결수량";
            this.gridBand20.Columns.Add(this.gridColumn19);
            this.gridBand20.Name = "gridBand20";
            this.gridBand20.VisibleIndex = 7;
            this.gridBand20.Width = 65;
            // 
            // gridColumn19
            // 
            this.gridColumn19.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn19.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn19.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn19.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn19.Caption = "체결수량";
            this.gridColumn19.DisplayFormat.FormatString = "N0";
            this.gridColumn19.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn19.FieldName = "cheCount";
            this.gridColumn19.Name = "gridColumn19";
            this.gridColumn19.Visible = true;
            this.gridColumn19.Width = 65;
            // 
            // gridBand22
            // 
            this.gridBand22.AppearanceHeader.Options.UseTextOptions = true;
            this.gridBand22.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridBand22.Caption = "미체결수량";
            this.gridBand22.Columns.Add(this.gridColumn26);
            this.gridBand22.Name = "gridBand22";
            this.gridBand22.VisibleIndex = 8;
            this.gridBand22.Width = 71;
            // 
            // gridColumn26
            // 
            this.gridColumn26.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn26.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn26.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn26.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn26.Caption = "미체결수량";
            this.gridColumn26.DisplayFormat.FormatString = "N0";
            this.gridColumn26.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn26.FieldName = "micheCount";
            this.gridColumn26.Name = "gridColumn26";
            this.gridColumn26.Visible = true;
            this.gridColumn26.Width = 71;
            // 
            // gridBand33
            // 
            this.gridBand33.Caption = "종목코드";
            this.gridBand33.Columns.Add(this.gridColumn21);
            this.gridBand33.Name = "gridBand33";
            this.gridBand33.Visible = false;
            this.gridBand33.VisibleIndex = -1;
            this.gridBand33.Width = 60;
            // 
            // gridColumn21
            // 
            this.gridColumn21.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn21.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn21.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn21.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn21.Caption = "종목코드";
            this.gridColumn21.FieldName = "code";
            this.gridColumn21.Name = "gridColumn21";
            this.gridColumn21.Visible = true;
            this.gridColumn21.Width = 60;
            // 
            // xtraTabPage7
            // 
            this.xtraTabPage7.Controls.Add(this.tableLayoutPanel11);
            this.xtraTabPage7.Name = "xtraTabPage7";
            this.xtraTabPage7.PageVisible = false;
            this.xtraTabPage7.Size = new System.Drawing.Size(940, 310);
            this.xtraTabPage7.Text = " 예수금 ";
            // 
            // tableLayoutPanel11
            // 
            this.tableLayoutPanel11.ColumnCount = 1;
            this.tableLayoutPanel11.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel11.Controls.Add(this.tableLayoutPanel7, 0, 1);
            this.tableLayoutPanel11.Controls.Add(this.tableLayoutPanel12, 0, 0);
            this.tableLayoutPanel11.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel11.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel11.Name = "tableLayoutPanel11";
            this.tableLayoutPanel11.RowCount = 2;
            this.tableLayoutPanel11.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel11.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel11.Size = new System.Drawing.Size(940, 310);
            this.tableLayoutPanel11.TabIndex = 3;
            // 
            // tableLayoutPanel7
            // 
            this.tableLayoutPanel7.BackColor = System.Drawing.Color.White;
            this.tableLayoutPanel7.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Single;
            this.tableLayoutPanel7.ColumnCount = 4;
            this.tableLayoutPanel7.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 120F));
            this.tableLayoutPanel7.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel7.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 120F));
            this.tableLayoutPanel7.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel7.Controls.Add(this.labelControl32, 2, 0);
            this.tableLayoutPanel7.Controls.Add(this.labelControl총평가금액, 3, 0);
            this.tableLayoutPanel7.Controls.Add(this.labelControl21, 0, 0);
            this.tableLayoutPanel7.Controls.Add(this.labelControl총평가손익, 1, 0);
            this.tableLayoutPanel7.Controls.Add(this.labelControl22, 0, 1);
            this.tableLayoutPanel7.Controls.Add(this.labelControl총수익률, 1, 1);
            this.tableLayoutPanel7.Controls.Add(this.labelControl29, 2, 1);
            this.tableLayoutPanel7.Controls.Add(this.labelControl추정자산, 3, 1);
            this.tableLayoutPanel7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel7.Location = new System.Drawing.Point(0, 155);
            this.tableLayoutPanel7.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel7.Name = "tableLayoutPanel7";
            this.tableLayoutPanel7.RowCount = 2;
            this.tableLayoutPanel7.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 14.2241F));
            this.tableLayoutPanel7.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 12.2537F));
            this.tableLayoutPanel7.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel7.Size = new System.Drawing.Size(940, 155);
            this.tableLayoutPanel7.TabIndex = 2;
            // 
            // labelControl32
            // 
            this.labelControl32.Appearance.BackColor = System.Drawing.Color.WhiteSmoke;
            this.labelControl32.Appearance.Font = new System.Drawing.Font("맑은 고딕", 8F);
            this.labelControl32.Appearance.ForeColor = System.Drawing.Color.Black;
            this.labelControl32.Appearance.Options.UseBackColor = true;
            this.labelControl32.Appearance.Options.UseFont = true;
            this.labelControl32.Appearance.Options.UseForeColor = true;
            this.labelControl32.Appearance.Options.UseTextOptions = true;
            this.labelControl32.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.labelControl32.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.labelControl32.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelControl32.Location = new System.Drawing.Point(470, 1);
            this.labelControl32.Margin = new System.Windows.Forms.Padding(0);
            this.labelControl32.Name = "labelControl32";
            this.labelControl32.Size = new System.Drawing.Size(120, 81);
            this.labelControl32.TabIndex = 0;
            this.labelControl32.Text = "총평가금액";
            // 
            // labelControl총평가금액
            // 
            this.labelControl총평가금액.Appearance.BackColor = System.Drawing.Color.White;
            this.labelControl총평가금액.Appearance.Font = new System.Drawing.Font("맑은 고딕", 8F);
            this.labelControl총평가금액.Appearance.ForeColor = System.Drawing.Color.Black;
            this.labelControl총평가금액.Appearance.Options.UseBackColor = true;
            this.labelControl총평가금액.Appearance.Options.UseFont = true;
            this.labelControl총평가금액.Appearance.Options.UseForeColor = true;
            this.labelControl총평가금액.Appearance.Options.UseTextOptions = true;
            this.labelControl총평가금액.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.labelControl총평가금액.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelControl총평가금액.Location = new System.Drawing.Point(591, 1);
            this.labelControl총평가금액.Margin = new System.Windows.Forms.Padding(0, 0, 10, 0);
            this.labelControl총평가금액.Name = "labelControl총평가금액";
            this.labelControl총평가금액.Size = new System.Drawing.Size(338, 81);
        }
    }
}
