/*
 * Runs the trading page. The constructor binds the order-book, fill, balance and unfilled-order
 * grids to collections of one MODEL_TRADE instance and wires their styling, display-text and mouse
 * handlers. Row clicks on the balance, unfilled and fill grids switch the main stock through the
 * info page when the code differs, and the first two also fill the order tabs. A click on the "취소"
 * column of the unfilled grid instead confirms with the user and sends a cancel through
 * _Main._YConnect, naming this page as the receiver of the reply. SetCode prepares the stock combo
 * on its first call and then sets the code.
 */
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using renrirel.Libs;
using renrirel.Model;
using renrirel.Structs;
using renrirel.GarneriaAPI;
using renrirel.GarneriaAPI.Data;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using CommonControlLibrary;

namespace renrirel.Page
{
    public partial class Page_Content_Trade : UserControl, ICanReceive_YOAData
    {
        public const string CALLER_NAME = "TRADE";

        /// <summary>
        /// Designer-created controls. InitializeComponent, called first in the constructor, assigns
        /// them, so none of the wiring below may run before it.
        /// </summary>
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
        private DevExpress.XtraTab.XtraTabControl xtraTabControl미체잔체;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage4;
        private DevExpress.XtraGrid.GridControl gridControl미체결;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage5;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage6;
        private CustomGrid gridControl호가체결;
        private CustomGridView gridView호가체결;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn체결시간;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn체결가;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn체결량;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel5;
        private CustomGrid gridControl호가계;
        private CustomGridView gridView호가계;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn4;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn5;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn6;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn7;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn8;
        private CustomGrid gridControl호가;
        private CustomGridView gridView호가;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn증감BID;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn잔량BID;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn호가;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn잔량ASK;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn증감ASK;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Panel panel2;
        private DevExpress.XtraGrid.GridControl gridControl잔고;
        private DevExpress.XtraGrid.GridControl gridControl체결내역;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel7;
        private DevExpress.XtraEditors.LabelControl labelControl총평가금액;
        private DevExpress.XtraEditors.LabelControl labelControlD2;
        private DevExpress.XtraEditors.LabelControl labelControlD1;
        private DevExpress.XtraEditors.LabelControl labelControl예수금;
        private DevExpress.XtraEditors.LabelControl labelControl28;
        private DevExpress.XtraEditors.LabelControl labelControlD1Date;
        private DevExpress.XtraEditors.LabelControl labelControlD2Date;
        private DevExpress.XtraEditors.LabelControl labelControl32;
        private DevExpress.XtraEditors.LabelControl labelControl총평가손익;
        private DevExpress.XtraEditors.LabelControl labelControl총수익률;
        private DevExpress.XtraEditors.LabelControl labelControl22;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridView bandedGridView잔고;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn gridColumn14;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn gridColumn15;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn gridColumn13;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn gridColumn16;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn gridColumn33;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn gridColumn32;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn gridColumn31;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn bandedGridColumn2;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn bandedGridColumn1;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn gridColumn28;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn gridColumn29;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn gridColumn27;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn gridColumn17;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridView bandedGridView체결내역;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn gridColumn18;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn gridColumn20;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn gridColumn21;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn gridColumn22;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn gridColumn23;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn gridColumn34;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn gridColumn24;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn gridColumn25;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn gridColumn30;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn gridColumn19;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn gridColumn26;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridView bandedGridView미체결;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn gridColumn1;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn gridColumn2;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn gridColumn3;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn gridColumn9;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn gridColumn10;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn gridColumn11;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn gridColumn12;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage7;
        private DevExpress.XtraEditors.LabelControl labelControl29;
        private DevExpress.XtraEditors.LabelControl labelControl추정자산;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel11;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel12;
        private CustomAlertControl alertControl1;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand23;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand24;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand25;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand26;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand27;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand28;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand29;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand30;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn bandedGridColumn3;
        private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit repositoryItemButtonEdit3;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel13;
        private System.Windows.Forms.Panel panel4;
        private StockComboControl.StockComboCtrl stockComboCtrl1;
        private DevExpress.XtraEditors.TextEdit textEdit사용계좌비번;
        private DevExpress.XtraEditors.TextEdit textEdit사용계좌;
        private DevExpress.XtraEditors.TextEdit textEdit종목명;
        private DevExpress.XtraTab.XtraTabControl xtraTabControl주문;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage1;
        private DevExpress.XtraEditors.TextEdit textEdit매수결과번호;
        private DevExpress.XtraEditors.SpinEdit spinEdit매수가격;
        private DevExpress.XtraEditors.SpinEdit spinEdit매수수량;
        private DevExpress.XtraEditors.SimpleButton simpleButton매수;
        private DevExpress.XtraEditors.LabelControl labelControl20;
        private DevExpress.XtraEditors.LabelControl labelControl10;
        private DevExpress.XtraEditors.LabelControl labelControl9;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage2;
        private DevExpress.XtraEditors.TextEdit textEdit매도결과번호;
        private DevExpress.XtraEditors.LabelControl labelControl23;
        private DevExpress.XtraEditors.LabelControl labelControl13;
        private DevExpress.XtraEditors.SpinEdit spinEdit매도가격;
        private DevExpress.XtraEditors.SpinEdit spinEdit매도수량;
        private DevExpress.XtraEditors.SimpleButton simpleButton매도;
        private DevExpress.XtraEditors.LabelControl labelControl14;
        private DevExpress.XtraEditors.LabelControl labelControl15;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage3;
        private DevExpress.XtraEditors.TextEdit textEdit정취결과번호;
        private DevExpress.XtraEditors.LabelControl labelControl24;
        private DevExpress.XtraEditors.TextEdit textEdit정취번호;
        private DevExpress.XtraEditors.LabelControl labelControl16;
        private DevExpress.XtraEditors.SpinEdit spinEdit정취가격;
        private DevExpress.XtraEditors.SpinEdit spinEdit정취수량;
        private DevExpress.XtraEditors.SimpleButton simpleButton취소;
        private DevExpress.XtraEditors.SimpleButton simpleButton정정;
        private DevExpress.XtraEditors.LabelControl labelControl19;
        private DevExpress.XtraEditors.LabelControl labelControl17;
        private DevExpress.XtraEditors.LabelControl labelControl18;
        private DevExpress.XtraEditors.LabelControl labelControl11;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel1;
        private CustomGridView customGridView1;
        private System.Windows.Forms.StatusStrip miniToolStrip;
        private DevExpress.XtraEditors.LabelControl labelControl27;
        private DevExpress.XtraEditors.LabelControl labelControl26;
        private DevExpress.XtraEditors.LabelControl labelControl30;
        private DevExpress.XtraEditors.LabelControl labelControl미체잔체레이블2;
        private DevExpress.XtraEditors.LabelControl labelControl미체잔체레이블1;
        private DevExpress.XtraEditors.LabelControl labelControl25;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel8;
        private System.Windows.Forms.Panel panel6;
        private System.Windows.Forms.Panel panel7;
        private DevExpress.XtraEditors.LabelControl labelControl12;
        private DevExpress.XtraEditors.LabelControl labelControl33;
        private DevExpress.XtraEditors.SimpleButton simpleButton조회;
        private DevExpress.XtraVerticalGrid.VGridControl vGridControl시세정보;
        private DevExpress.XtraVerticalGrid.Rows.EditorRow row0;
        private DevExpress.XtraVerticalGrid.Rows.EditorRow row1;
        private DevExpress.XtraVerticalGrid.Rows.EditorRow row2;
        private DevExpress.XtraVerticalGrid.Rows.EditorRow row3;
        private DevExpress.XtraVerticalGrid.Rows.EditorRow row4;
        private DevExpress.XtraVerticalGrid.Rows.EditorRow row5;
        private DevExpress.XtraVerticalGrid.Rows.EditorRow row6;
        private DevExpress.XtraVerticalGrid.Rows.EditorRow row7;
        private DevExpress.XtraEditors.LabelControl labelControl21;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand31;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand32;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand16;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand17;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand18;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand19;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand1;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand20;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand22;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand33;
        private DevExpress.XtraEditors.SimpleButton simpleButton가능조회;
        private System.Windows.Forms.Panel panel8;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel4;
        private DevExpress.XtraGrid.GridControl gridControl잔고요약;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridView bandedGridView잔고요약;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn bandedGridColumn13;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn bandedGridColumn14;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn bandedGridColumn16;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn bandedGridColumn6;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn bandedGridColumn7;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand2;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand3;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand12;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand13;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand4;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand5;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand7;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand10;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand8;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand37;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand38;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand34;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand14;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand15;

        /// <summary>
        /// Host passed to the constructor. It supplies the current main code, the info page used to
        /// switch stocks, the connection used to send orders, and the master for the stock combo.
        /// </summary>
        Main _Main { get; set; }


        /// <summary>
        /// Created once. The constructor stores references to its collections as grid DataSources,
        /// so a new instance assigned later through this public setter would not rebind any grid.
        /// </summary>
        public MODEL_TRADE _MODEL_TRADE { get; set; } = new MODEL_TRADE();

        /// <summary>
        /// Becomes true on the first mouse-wheel event over the 호가체결 grid's default view.
        /// </summary>
        bool bScroll호가체결그리드 { get; set; } = false;
        List<CODE_INFO> realQueue11 { get; set; } = new List<CODE_INFO>();
        List<HOGA_CHEGYEOL> realQueue12 { get; set; } = new List<HOGA_CHEGYEOL>();

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Control creation comes first, then the host reference, then handlers and bindings. The
        /// constructor ends by running the order-tab change handler once so the initially selected
        /// tab gets the same setup a later tab change would give it.
        /// </summary>
        public Page_Content_Trade(Main _Main)
        {
            InitializeComponent();
            this._Main = _Main;
            this.Dock = DockStyle.Fill;

            Utils.DoubleBuffered(gridControl호가, true);
            // The 호가 grid gets the shared RowCellStyle, custom cell drawing and the mouse move and
            // down handlers. The 호가계 grid shares only RowCellStyle.
            gridView호가.RowCellStyle += RowCellStyle;
            gridView호가.CustomDrawCell += CustomDrawHogaCell;
            gridView호가.MouseMove += GridMouseMove;
            gridView호가.MouseDown += GridMouseDown;
            gridView호가계.RowCellStyle += RowCellStyle;

            // Colors only cells in columns whose FieldName contains "vol". The colour is chosen by
            // the row's cheBidAsk. For example, a row with cheBidAsk 2 draws its "vol" cells blue,
            // while its other columns keep their default appearance.
            gridView호가체결.RowCellStyle += (s, e) =>
            {
                if (e.Column.FieldName.Contains("vol"))
                {
                    DevExpress.XtraGrid.Views.Grid.GridView gridView = s as DevExpress.XtraGrid.Views.Grid.GridView;
                    CHEGYEOL row = gridView.GetRow(e.RowHandle) as CHEGYEOL;
                    // A row that is not a CHEGYEOL gives null from the "as" cast and keeps the
                    // default appearance.
                    if (row == null) return;

                    // A value of 1 paints red and 2 paints blue.
                    if (row.cheBidAsk == 1)
                    {
                        e.Appearance.ForeColor = Color.Red;
                    }
                    else if (row.cheBidAsk == 2)
                    {
                        e.Appearance.ForeColor = Color.Blue;
                    }
                    else
                    {
                        // Any other cheBidAsk value, such as 0, falls back to one fixed colour.
                        // The comparison means the colour is written only when it differs from the
                        // current one.
                        if (e.Appearance.ForeColor != Color.FromArgb(0xFF, Color.FromArgb(0x364F6B)))
                            e.Appearance.ForeColor = Color.FromArgb(0xFF, Color.FromArgb(0x364F6B));
                    }
                }
            };

            // Shows a cell as empty when its value's string form is exactly "0". An int 0 or a
            // double 0.0 both print "0" and are blanked. A decimal 0.00m prints "0.00" and stays
            // visible. A null value keeps its normal text.
            gridView호가.CustomColumnDisplayText += (s, e) =>
            {
                if (e.Value != null)
                {
                    if (e.Value.ToString() == "0")
                    {
                        e.DisplayText = string.Empty;
                    }
                }
            };
            // Same blanking for the 호가계 grid. Only the display text changes; the bound value stays
            // 0.
            gridView호가계.CustomColumnDisplayText += (s, e) =>
            {
                if (e.Value != null)
                {
                    if (e.Value.ToString() == "0")
                    {
                        e.DisplayText = string.Empty;
                    }
                }
            };
            // Each DataSource is a collection of _MODEL_TRADE, set once here, so the grids show
            // whatever those collections hold.
            gridControl호가.DataSource = _MODEL_TRADE.호가s;
            gridControl호가체결.DataSource = _MODEL_TRADE.체결s;
            // Any mouse-wheel turn over the 호가체결 grid's view sets the scroll flag.
            gridControl호가체결.DefaultView.MouseWheel += (s, e) =>
            {
                bScroll호가체결그리드 = true;
            };
            gridControl호가계.DataSource = _MODEL_TRADE.호가계;
            vGridControl시세정보.DataSource = _MODEL_TRADE.미니계;
            // Applies an 8-point font, in this control's font family, to every appearance object
            // of the vertical quote grid.
            foreach (DevExpress.Utils.AppearanceObject it in vGridControl시세정보.Appearance) it.Font = new Font(Font.FontFamily, 8.0f);

            gridControl잔고요약.DataSource = _MODEL_TRADE.잔고요약;
            gridControl잔고.DataSource = _MODEL_TRADE.잔고리스트;
            gridControl체결내역.DataSource = _MODEL_TRADE.체결리스트;
            gridControl미체결.DataSource = _MODEL_TRADE.미체결리스트;

            // The four banded views share one cell-style handler.
            bandedGridView잔고요약.RowCellStyle += GridRowCellStyle;
            bandedGridView잔고.RowCellStyle += GridRowCellStyle;
            bandedGridView체결내역.RowCellStyle += GridRowCellStyle;
            bandedGridView미체결.RowCellStyle += GridRowCellStyle;

            // Only the balance, fill and unfilled views get the mouse-down handler; the summary
            // view does not.
            bandedGridView잔고.MouseDown += GridViewMouseDown;
            bandedGridView체결내역.MouseDown += GridViewMouseDown;
            bandedGridView미체결.MouseDown += GridViewMouseDown;
            // The fill and unfilled views share a display-text handler for their cells.
            bandedGridView체결내역.CustomColumnDisplayText += CustomDrawCheJanGridCell;
            bandedGridView미체결.CustomColumnDisplayText += CustomDrawCheJanGridCell;
            // A click on a balance row prepares a sell order. The guard accepts only focused
            // handles from 0 to RowCount - 1. For example, with RowCount 3, handles 0, 1 and 2
            // pass, while a negative handle or 3 returns early. The row is read by focused handle,
            // not by the clicked cell's handle.
            bandedGridView잔고.RowCellClick += (s, e) =>
            {
                DevExpress.XtraGrid.Views.Grid.GridView gridView = s as DevExpress.XtraGrid.Views.Grid.GridView;
                if (gridView.FocusedRowHandle < 0 || gridView.FocusedRowHandle > gridView.RowCount - 1) return;
                JanBlock jb = gridView.GetRow(gridView.FocusedRowHandle) as JanBlock;
                string code = jb.code;
                // The info page is asked for the new code only when it differs from the main code,
                // so clicking a row of the stock already shown does not request it again.
                if (_Main.GetMainCode() != code)
                {
                    _Main._Page3_GetStock._Page3_GetStock_RFold._Page_Content_Info.RequestNewCodeKey(code, false);
                }

                // The sell form gets the row's close as price and posCount, cast to int, as
                // quantity. Tab index 1 is then selected.
                double price = jb.close;
                int qty = (int)jb.posCount;

                spinEdit매도가격.Value = (decimal)price;
                spinEdit매도수량.Value = (decimal)qty;
                xtraTabControl주문.SelectedTabPageIndex = 1;

                (s as DevExpress.XtraGrid.Views.BandedGrid.BandedGridView).OptionsBehavior.CacheValuesOnRowUpdating =
                    DevExpress.Data.CacheRowValuesMode.Disabled;

            };

            // A click on an unfilled-order row either cancels that order or loads it into the
            // amend/cancel tab, depending on the clicked column's caption. It uses the same
            // focused-handle range guard as the balance grid.
            bandedGridView미체결.RowCellClick += (s, e) =>
            {
                DevExpress.XtraGrid.Views.Grid.GridView gridView = s as DevExpress.XtraGrid.Views.Grid.GridView;
                if (gridView.FocusedRowHandle < 0 || gridView.FocusedRowHandle > gridView.RowCount - 1) return;
                MicheBlock mb = gridView.GetRow(gridView.FocusedRowHandle) as MicheBlock;

                string code = mb.code;
                string codename = mb.codename;
                string orderno = mb.orderNo;
                // micheCount is cast to int and becomes the cancel quantity or the amend quantity,
                // depending on the clicked column.
                int qty = (int)mb.micheCount;
                double price = mb.orderPrice;

                // Matches the caption text exactly; any other column falls through to loading the
                // amend form.
                if (e.Column.Caption == "취소")
                {
                    string ACC = textEdit사용계좌.Text;
                    string ACCPW = textEdit사용계좌비번.Text;
                    // The confirmation labels bidask 2 as "매수" and every other value as "매도".
                    string ChoBidAsk = mb.bidask == 2 ? "매수" : "매도";

                    // A row with no remaining quantity shows a message and sends nothing.
                    if (qty == 0)
                    {
                        Utils.MessageBoxShow("취소할 수량을 확인해주세요.", null);
                        return;
                    }

                    // The {5:N0} and {6:N0} formats round to whole numbers with group separators,
                    // so a price of 12345.6 shows as "12,346". The account and password come from
                    // the page's text edits at the moment of the click.
                    string msg = string.Format("[취소주문확인]\n\n계좌 : {0}\n종목 : {1}({2})\n원주문번호 : {3}\n원주문구분 : {4}\n원주문가격 : {5:N0}원\n취소수량 : {6:N0}개",
                        ACC, codename, code, orderno, ChoBidAsk, price, qty);
                    // The cancel is sent only when the user answers Yes. No, or closing the
                    // dialog, returns without sending.
                    if (Utils.MessageBoxShow(msg, new DialogResult[] { DialogResult.Yes, DialogResult.No }) == DialogResult.Yes)
                    {
                        // A cancel (ORDER_MODCAN.취소) with the original order number requests cancellation of
                        // that order, passing this page as the receiver of the reply. The method
                        // returns afterwards either way, so a cancel click never fills the amend
                        // form.
                        _Main._YConnect.SendOldOrder(code, (int)ORDER_MODCAN.취소, orderno, price, qty, "지정가", this);
                    }
                    
                    // Returns whether or not the user confirmed, so the stock switch and the form
                    // filling below never run for a cancel click.
                    return;
                }

                // Unlike the cancel path, this path switches the main stock when the row's code
                // differs.
                if (_Main.GetMainCode() != code)
                {
                    _Main._Page3_GetStock._Page3_GetStock_RFold._Page_Content_Info.RequestNewCodeKey(code, false);
                }
                // Fills the amend/cancel tab with the order number, price and remaining quantity,
                // then shows tab index 2.
                textEdit정취번호.Text = orderno;
                spinEdit정취가격.Value = (decimal)price;
                spinEdit정취수량.Value = (decimal)qty;
                // The result number is cleared so a previous order's result is not left beside the
                // newly loaded order.
                textEdit정취결과번호.Text = "";
                xtraTabControl주문.SelectedTabPageIndex = 2;
            };

            // A click on a fill row only switches the main stock. It fills no order form.
            bandedGridView체결내역.RowCellClick += (s, e) =>
            {
                DevExpress.XtraGrid.Views.Grid.GridView gridView = s as DevExpress.XtraGrid.Views.Grid.GridView;
                if (gridView.FocusedRowHandle < 0 || gridView.FocusedRowHandle > gridView.RowCount - 1) return;
                CheBlock cb = gridView.GetRow(gridView.FocusedRowHandle) as CheBlock;
                string code = cb.code;

                if (_Main.GetMainCode() != code)
                {
                    _Main._Page3_GetStock._Page3_GetStock_RFold._Page_Content_Info.RequestNewCodeKey(code, false);
                }
            };

            // Only the three price edits use SpinOnPrice. The quantity edits keep the editor's
            // default spin step.
            spinEdit매수가격.Spin += SpinOnPrice;
            spinEdit매도가격.Spin += SpinOnPrice;
            spinEdit정취가격.Spin += SpinOnPrice;

            // All six price and quantity edits share the same mouse-up handler.
            spinEdit매수가격.MouseUp += EditMouseUp;
            spinEdit매도가격.MouseUp += EditMouseUp;
            spinEdit정취가격.MouseUp += EditMouseUp;
            spinEdit매수수량.MouseUp += EditMouseUp;
            spinEdit매도수량.MouseUp += EditMouseUp;
            spinEdit정취수량.MouseUp += EditMouseUp;

            // Called with null sender and args, so that handler must not rely on either of them.
            xtraTabControl주문_SelectedPageChanged(null, null);
        }

        /// <summary>
        /// Passes the released edit to Utils.EditBlocking. It ignores the mouse arguments.
        /// </summary>
        private void EditMouseUp(object sender, MouseEventArgs e)
        {
            Utils.EditBlocking(sender);
        }

        /// <summary>
        /// Sets the stock combo to the given code. A null MasterList marks the combo as not yet
        /// prepared; on that call, fonts of 9 and 8 points in this control's family are set and
        /// _Main is given as master. Later calls skip this and only set the code.
        /// </summary>
        public void SetCode(string code)
        {
            if (stockComboCtrl1.MasterList == null)
            {
                stockComboCtrl1.SetEditFont(new Font(Font.FontFamily, 9.0f));
                stockComboCtrl1.SetListFont(new Font(Font.FontFamily, 8.0f));

                stockComboCtrl1.SetMaster(_Main);
            }

            stockComboCtrl1.SetCode(code);
        }
    }
}
