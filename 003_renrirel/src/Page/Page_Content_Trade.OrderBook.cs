/*
 * Drives the trading page's order-book, fill and balance grids and its order-entry fields from
 * price and order-book data, both from one-off requests and from real-time streams. Request
 * responses for the main code fill _MODEL_TRADE directly and then register the matching real-time
 * subscription. Real-time updates are only appended to realQueue11 or realQueue12 under a lock. A
 * pool thread started by NextStep drains both queues every 150 ms and applies them on the UI
 * thread. Init must run whenever the main code changes: it unsubscribes the previous code, resets
 * the model and requests INFO and HOGA, whose responses restart the cycle. The remaining handlers
 * colour, draw and react to clicks and hovers in the grids.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.Drawing;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using renrirel.Structs;
using renrirel.Libs;
using renrirel.GarneriaAPI;
using renrirel.GarneriaAPI.Data;
using CommonControlLibrary;
using DevExpress.XtraEditors.Repository;

namespace renrirel.Page
{
    public partial class Page_Content_Trade : UserControl, ICanReceive_YOAData
    {
        /// <summary>
        /// One-time setup: fills the account fields, binds the code and name editors to the main
        /// code model, starts the queue-draining loop, requests balances and fills, and subscribes
        /// to their real-time streams.
        /// </summary>
        public void NextStep()
        {
            MODEL_CODE_INFO model_code = _Main.GetMainCodeModel();

            textEdit사용계좌.Text = _Main._YConnect._UseAccount;
            textEdit사용계좌비번.Text = _Main._YConnect._UseAccountPassword;

            stockComboCtrl1.DataBindings.Add("Text", model_code, "CODE");
            textEdit종목명.DataBindings.Add("Text", model_code, "CODENAME");

            // The cancellation token is passed as the work item's state object, so the loop stops
            // when _Main.CancelTokenSource is cancelled.
            ThreadPool.QueueUserWorkItem(
               new WaitCallback((obj) =>
               {
                   CancellationToken token = (CancellationToken)obj;
                   while (token.IsCancellationRequested == false)
                   {
                       // Count is read without the lock only as a cheap check; the copy and
                       // removal happen together under the lock so no item added in between is
                       // lost.
                       if (this.realQueue11.Count > 0)
                       {
                           List<CODE_INFO> codeinfos = new List<CODE_INFO>();
                           lock (realQueue11)
                           {
                               codeinfos.AddRange(this.realQueue11);
                               this.realQueue11.RemoveRange(0, this.realQueue11.Count);
                           }

                           // Model updates touch bound controls, so the batch is applied on the UI
                           // thread, in arrival order.
                           this.InvokeAction(() =>
                           {
                               foreach (CODE_INFO codeinfo in codeinfos)
                               {
                                   this.UpdateSingleDatas11(codeinfo);
                               }
                           });
                       }

                       if (this.realQueue12.Count > 0)
                       {
                           List<HOGA_CHEGYEOL> hogas = new List<HOGA_CHEGYEOL>();
                           lock (realQueue12)
                           {
                               hogas.AddRange(this.realQueue12);
                               this.realQueue12.RemoveRange(0, this.realQueue12.Count);
                           }
                           // UpdateDatas12 does its own marshalling to the UI thread, so it is
                           // called directly from the pool thread.
                           this.UpdateDatas12(hogas);
                       }
                       // The 150 ms pause batches updates, so a burst of real-time ticks costs one
                       // UI dispatch per queue.
                       Thread.Sleep(150);
                   }
               }), _Main.CancelTokenSource.Token);



            _Main._YConnect.RequestY(YREQTYPE.ACCOUNT_JAN, this, "", "", true);
            _Main._YConnect.RequestY(YREQTYPE.ACCOUNT_CHE, this, "", "", true);

            _Main._YConnect.RealRegister(REALTYPE.CHE, _Main._Page1_YSLogin._MODEL_YSLOGIN.ID, this);
            _Main._YConnect.RealRegister(REALTYPE.JAN, _Main._Page1_YSLogin._MODEL_YSLOGIN.ID, this);

            Utils.Delay(300);
        }
        /// <summary>
        /// Switches the page to the current main code: unsubscribes the old code's streams, clears
        /// the model, queue and order fields, then requests data for the new code. Any exception is
        /// written to the local system log and the page is left partly reset.
        /// </summary>
        public void Init()
        {
            try
            {
                string prevCode = _MODEL_TRADE.CODE;
                if (!string.IsNullOrEmpty(prevCode))
                {
                    // The price stream is kept for codes that IsJanCode reports, because real
                    // price updates also feed JangoDataUpdate for the balance rows.
                    if (!_MODEL_TRADE.IsJanCode(prevCode))
                    {
                        _Main._YConnect.RealUnRegister(REALTYPE.PRICE, prevCode, this);
                    }
                    Console.WriteLine("UnReal Hoga - " + prevCode);
                    _Main._YConnect.RealUnRegister(REALTYPE.HOGA, prevCode, this);
                }

                _MODEL_TRADE.HogaCheInit();
                _MODEL_TRADE.HogaInit();
                _MODEL_TRADE.BasicInit();
                _MODEL_TRADE.BasicMiniInit();

                // Clears ticks still queued for the previous code so they are not applied after
                // the model was reset.
                lock (realQueue11)
                {
                    realQueue11.Clear();
                }

                spinEdit매수가격.Value = 0;
                spinEdit매도가격.Value = 0;
                spinEdit정취가격.Value = 0;

                spinEdit매수수량.Value = 0;
                spinEdit매도수량.Value = 0;
                spinEdit정취수량.Value = 0;

                textEdit매수결과번호.Text = "";
                textEdit매도결과번호.Text = "";
                textEdit정취결과번호.Text = "";

                // Each link may be null, so mainCode is null or empty when the info page is not
                // built yet, and then nothing is requested.
                string mainCode = _Main._Page3_GetStock?._Page3_GetStock_RFold?._Page_Content_Info?._MODEL_CODE_INFO?.CODE;

                if (!string.IsNullOrEmpty(mainCode))
                {
                    this._MODEL_TRADE.CODE = mainCode;
                    this._MODEL_TRADE.CODENAME = _Main._YConnect.GetCodeName(mainCode);

                    // The INFO and HOGA responses arrive in CallBack_ReceivePrices and
                    // CallBack_ReceiveHogas, which register the real-time streams.
                    _Main._YConnect.RequestY(YREQTYPE.INFO, this, mainCode);
                    _Main._YConnect.RequestY(YREQTYPE.HOGA, this, mainCode);
                }
            }
            catch (Exception ex)
            {
                Utils.WriteSystemLogToLocal($"Exception On Page3_GetStock_RFold_Trade - Init {ex.ToString()}");
            }

        }
        /// <summary>
        /// Replaces the spin editor's fixed increment with a price-dependent tick from
        /// Utils.GetTick, passing 1 when stepping up and 2 when stepping down.
        /// </summary>
        private void SpinOnPrice(object sender, DevExpress.XtraEditors.Controls.SpinEventArgs e)
        {
            DevExpress.XtraEditors.SpinEdit spin = sender as DevExpress.XtraEditors.SpinEdit;

            // The decimal value goes through its string form and Utils.ATOL to get an int price.
            int currentPrice = Utils.ATOL(spin.Value.ToString());

            if (e.IsSpinUp == true)
            {
                spin.Value = (decimal)(currentPrice + Utils.GetTick(currentPrice, 1));
            }
            else if (e.IsSpinUp == false)
            {
                spin.Value = (decimal)(currentPrice - Utils.GetTick(currentPrice, 2));
            }

            // Marking the event handled stops the editor from also applying its own increment.
            e.Handled = true;            
        }



        /// <summary>
        /// Colours text in the fill and balance grids: arrows in the sign column, the sign of the
        /// value in rate, profit and similar columns, and the bidask code. Anything else gets the
        /// fixed neutral colour.
        /// </summary>
        private void GridRowCellStyle(object sender, DevExpress.XtraGrid.Views.Grid.RowCellStyleEventArgs e)
        {
            if (e.Column.FieldName == "sign")
            {
                string xlsColor = Convert.ToString(e.CellValue);
                if (xlsColor == "▲" || xlsColor == "⬆")
                {
                    // The colour is only assigned when it differs, here and throughout, so an
                    // unchanged cell is not rewritten.
                    if (e.Appearance.ForeColor != Color.Red) e.Appearance.ForeColor = Color.Red;
                }
                else if (xlsColor == "▼" || xlsColor == "⬇")
                {
                    if (e.Appearance.ForeColor != Color.Blue) e.Appearance.ForeColor = Color.Blue;
                }
                else
                {
                    if (e.Appearance.ForeColor != Color.FromArgb(0xFF, Color.FromArgb(0x364F6B))) e.Appearance.ForeColor = Color.FromArgb(0xFF, Color.FromArgb(0x364F6B));
                }
                e.Column.AppearanceCell.BorderColor = Color.Transparent;
            }
            else if (e.Column.FieldName.Contains("rate") || e.Column.FieldName == "diff" || e.Column.FieldName.Contains("debi") || e.Column.FieldName.Contains("profit") || e.Column.FieldName.Contains("평가손익") || e.Column.FieldName.Contains("수익률") || e.Column.FieldName.Contains("손익률"))
            {
                if (Convert.ToDouble(e.CellValue) > 0)
                {
                    if (e.Appearance.ForeColor != Color.Red) e.Appearance.ForeColor = Color.Red;
                }
                else if (Convert.ToDouble(e.CellValue) < 0)
                {
                    if (e.Appearance.ForeColor != Color.Blue) e.Appearance.ForeColor = Color.Blue;
                }
                else
                {
                    if (e.Appearance.ForeColor != Color.FromArgb(0xFF, Color.FromArgb(0x364F6B))) e.Appearance.ForeColor = Color.FromArgb(0xFF, Color.FromArgb(0x364F6B));
                }
            }
            else if (e.Column.FieldName == "bidask")
            {
                // bidask 2 is shown red and 1 blue, matching the 매수 and 매도 text that
                // CustomDrawCheJanGridCell displays for them.
                if (Convert.ToInt16(e.CellValue) == 2)
                {
                    if (e.Appearance.ForeColor != Color.Red) e.Appearance.ForeColor = Color.Red;
                }
                else if (Convert.ToInt16(e.CellValue) == 1)
                {
                    if (e.Appearance.ForeColor != Color.Blue) e.Appearance.ForeColor = Color.Blue;
                }
                else
                {
                    if (e.Appearance.ForeColor != Color.FromArgb(0xFF, Color.FromArgb(0x364F6B))) e.Appearance.ForeColor = Color.FromArgb(0xFF, Color.FromArgb(0x364F6B));
                }
            }
        }
        /// <summary>
        /// Clicking a cell in the column captioned 호가 copies that row's price into the price field
        /// of the active order tab through SelectPrice. Header and group rows have negative handles
        /// and are skipped.
        /// </summary>
        private void GridMouseDown(object sender, MouseEventArgs e)
        {
            GridView view = sender as GridView;
            GridHitInfo hitInfo = view.CalcHitInfo(e.X, e.Y);
            if (hitInfo.RowHandle >= 0)
            {
                HOGA row = view.GetRow(hitInfo.RowHandle) as HOGA;

                if (row != null)
                {
                    if (hitInfo.Column != null && hitInfo.Column.Caption == "호가")
                    {
                        SelectPrice(row.hoga);

                    }
                }
            }
        }
        /// <summary>
        /// Last close price seen while drawing, so the view is refreshed only once per change of
        /// close.
        /// </summary>
        private double prvCustomHogaClose { get; set; }
        private double newCustomHogaClose { get; set; }
        /// <summary>
        /// Compared against each cell's bounds before custom drawing; assigned nowhere in this
        /// code.
        /// </summary>
        private Rectangle prevBounds { get; set; }
        /// <summary>
        /// Draws price cells in the order book: the hovered cell is bold, and the row whose price
        /// equals the current close gets a black border instead of a light gray one.
        /// </summary>
        private void CustomDrawHogaCell(object sender, RowCellCustomDrawEventArgs e)
        {
            if (e.RowHandle < 0)
                return;


            if (e.Column.FieldName == "hoga")
            {
                GridView view = sender as GridView;
                HOGA row = view.GetRow(e.RowHandle) as HOGA;

                if (row.hoga > 0)
                {
                    // mouseOverRowHandle and mouseOverColumn are kept by GridMouseMove, which
                    // refreshes the old and new cells so this bold state moves with the pointer.
                    if (e.RowHandle == mouseOverRowHandle && e.Column == mouseOverColumn)
                        e.Appearance.Font = new Font(e.Appearance.Font, FontStyle.Bold);
                    else
                        e.Appearance.Font = new Font(e.Appearance.Font, FontStyle.Regular);

                    Brush whatBrush = Brushes.LightGray;
                    if (row.hoga == _MODEL_TRADE.close)
                    {
                        if (prvCustomHogaClose != _MODEL_TRADE.close)
                        {
                            prvCustomHogaClose = _MODEL_TRADE.close;
                            // A new close moves the highlighted row, so the whole view is
                            // refreshed to repaint the row that lost the highlight as well.
                            view.RefreshData();
                        }
                        whatBrush = Brushes.Black;
                    }

                    if (e.Bounds.X != prevBounds.X || e.Bounds.Y != prevBounds.Y || e.Bounds.Width != prevBounds.Width || e.Bounds.Height != prevBounds.Height)
                    {
                        // Background and editor content are drawn by hand first, then the four
                        // 1-pixel edges, and Handled suppresses the grid's default drawing so the
                        // border stays visible.
                        e.Appearance.FillRectangle(e.Cache, e.Bounds);
                        ((DevExpress.XtraGrid.Helpers.IViewController)view.GridControl).EditorHelper.DrawCellEdit(new GridViewDrawArgs(e.Cache, view.GetViewInfo() as DevExpress.XtraGrid.Views.Grid.ViewInfo.GridViewInfo, e.Bounds),
                            (e.Cell as DevExpress.XtraGrid.Views.Grid.ViewInfo.GridCellInfo).Editor,
                            (e.Cell as DevExpress.XtraGrid.Views.Grid.ViewInfo.GridCellInfo).ViewInfo,
                            e.Appearance, (e.Cell as DevExpress.XtraGrid.Views.Grid.ViewInfo.GridCellInfo).CellValueRect.Location);
                        e.Graphics.FillRectangle(whatBrush, new Rectangle(e.Bounds.X, e.Bounds.Y, e.Bounds.Width, 1));
                        e.Graphics.FillRectangle(whatBrush, new Rectangle(e.Bounds.Right, e.Bounds.Y, 1, e.Bounds.Height));
                        e.Graphics.FillRectangle(whatBrush, new Rectangle(e.Bounds.X, e.Bounds.Bottom, e.Bounds.Width, 1));
                        e.Graphics.FillRectangle(whatBrush, new Rectangle(e.Bounds.X, e.Bounds.Y, 1, e.Bounds.Height));
                        e.Handled = true;
                    }
                }
            }
        }
        /// <summary>
        /// Converts the numeric codes in the fill and balance grids to text: bidask 1 shows as 매도
        /// and 2 as 매수, and modcan 1 shows blank, 2 as 정정 and 3 as 취소. Any other value keeps its
        /// own text.
        /// </summary>
        private void CustomDrawCheJanGridCell(object sender, CustomColumnDisplayTextEventArgs e)
        {

            if (e.Column.FieldName == "bidask")
            {
                if (e.DisplayText == "1")
                {
                    e.DisplayText = "매도";
                }
                else if (e.DisplayText == "2")
                {
                    e.DisplayText = "매수";
                }
            }
            else if (e.Column.FieldName == "modcan")
            {
                if (e.DisplayText == "1")
                {
                    e.DisplayText = "";
                }
                else if (e.DisplayText == "2")
                {
                    e.DisplayText = "정정";
                }
                else if (e.DisplayText == "3")
                {
                    e.DisplayText = "취소";
                }
            }

        }

        /// <summary>
        /// Row handle and column under the pointer in the order-book grid, read by
        /// CustomDrawHogaCell.
        /// </summary>
        private int mouseOverRowHandle { get; set; }
        private GridColumn mouseOverColumn { get; set; }

        private void GridMouseMove(object sender, MouseEventArgs e)
        {
            GridView view = sender as GridView;
            GridHitInfo hitInfo = view.CalcHitInfo(e.Location);
            // Both the previously hovered and the new cell are repainted only when the pointer
            // crosses into another cell, which keeps mouse moves inside one cell cheap.
            bool shouldUpdate = hitInfo.RowHandle != mouseOverRowHandle || hitInfo.Column != mouseOverColumn;
            if (shouldUpdate) view.RefreshRowCell(mouseOverRowHandle, mouseOverColumn);
            mouseOverRowHandle = hitInfo.RowHandle;
            mouseOverColumn = hitInfo.Column;
            if (shouldUpdate) view.RefreshRowCell(mouseOverRowHandle, mouseOverColumn);
        }
        /// <summary>
        /// Styles the order book: rows 0-9 and rows 10-19 form two bands of ten, each with its own
        /// background gradient for the price and remaining-quantity columns, and rows with a price
        /// of zero or less get no background.
        /// </summary>
        private void RowCellStyle(object sender, RowCellStyleEventArgs e)
        {
            GridView view = sender as GridView;
            if (e.RowHandle < 0)
                return;
            HOGA row = view.GetRow(e.RowHandle) as HOGA;
            if (row != null && row.hoga > 0)
            {
                if (e.RowHandle >= 0 && e.RowHandle <= 9)
                {
                    if (e.Column.FieldName == "hoga")
                    {
                        if (e.Appearance.BackColor2 != Color.LightBlue) e.Appearance.BackColor2 = Color.LightBlue;
                        if (e.Appearance.BackColor != Color.LightCyan) e.Appearance.BackColor = Color.LightCyan;
                    }
                    else if (e.Column.FieldName == "bid_jan")
                    {
                        if (e.Appearance.BackColor2 != Color.LightCyan) e.Appearance.BackColor2 = Color.LightCyan;
                        if (e.Appearance.BackColor != Color.AliceBlue) e.Appearance.BackColor = Color.AliceBlue;
                    }
                    else if (e.Column.FieldName == "bid_diff")
                    {
                        if (e.Appearance.BackColor2 != Color.AliceBlue) e.Appearance.BackColor2 = Color.AliceBlue;
                        if (e.Appearance.BackColor != Color.White) e.Appearance.BackColor = Color.White;
                    }
                }
                else if (e.RowHandle >= 10 && e.RowHandle < 20)
                {
                    if (e.Column.FieldName == "hoga")
                    {
                        if (e.Appearance.BackColor != Color.Pink) e.Appearance.BackColor = Color.Pink;
                        if (e.Appearance.BackColor2 != Color.LavenderBlush) e.Appearance.BackColor2 = Color.LavenderBlush;
                    }
                    else if (e.Column.FieldName == "ask_jan")
                    {
                        if (e.Appearance.BackColor != Color.LavenderBlush) e.Appearance.BackColor = Color.LavenderBlush;
                        if (e.Appearance.BackColor2 != Color.LavenderBlush) e.Appearance.BackColor2 = Color.LavenderBlush;
                    }
                    else if (e.Column.FieldName == "ask_diff")
                    {
                        if (e.Appearance.BackColor != Color.LavenderBlush) e.Appearance.BackColor = Color.LavenderBlush;
                        if (e.Appearance.BackColor2 != Color.White) e.Appearance.BackColor2 = Color.White;
                    }
                }
            }

            if (e.Column.FieldName == "hoga")
            {
                // Price text is coloured against the reference price stand: with stand 10000, a
                // level of 10050 is red, 9950 blue and 10000 neutral.
                if (row.hoga > _MODEL_TRADE.stand)
                {
                    if (e.Appearance.ForeColor != Color.Red) e.Appearance.ForeColor = Color.Red;
                }
                else if (row.hoga < _MODEL_TRADE.stand)
                {
                    if (e.Appearance.ForeColor != Color.Blue) e.Appearance.ForeColor = Color.Blue;
                }
                else
                {
                    if (e.Appearance.ForeColor != Color.FromArgb(0xFF, Color.FromArgb(0x364F6B))) e.Appearance.ForeColor = Color.FromArgb(0xFF, Color.FromArgb(0x364F6B));
                }
            }
            else if (e.Column.FieldName.Contains("diff"))
            {
                if (Convert.ToDouble(e.CellValue) > 0)
                {
                    if (e.Appearance.ForeColor != Color.Red) e.Appearance.ForeColor = Color.Red;
                }
                else if (Convert.ToDouble(e.CellValue) < 0)
                {
                    if (e.Appearance.ForeColor != Color.Blue) e.Appearance.ForeColor = Color.Blue;
                }
                else
                {
                    if (e.Appearance.ForeColor != Color.FromArgb(0xFF, Color.FromArgb(0x364F6B))) e.Appearance.ForeColor = Color.FromArgb(0xFF, Color.FromArgb(0x364F6B));
                }
            }

        }

        /// <summary>
        /// Puts a price into the active order tab's price field and focuses it. The tab is picked
        /// by testing its caption for 매수, then 매도, then 정정/취소, so the first match wins and a
        /// caption with none changes nothing.
        /// </summary>
        public void SelectPrice(double price)
        {
            if (xtraTabControl주문.SelectedTabPage.Text.Contains("매수"))
            {
                spinEdit매수가격.Value = (decimal)price;
                spinEdit매수가격.Focus();
            }
            else if (xtraTabControl주문.SelectedTabPage.Text.Contains("매도"))
            {
                spinEdit매도가격.Value = (decimal)price;
                spinEdit매도가격.Focus();
            }
            else if (xtraTabControl주문.SelectedTabPage.Text.Contains("정정/취소"))
            {
                spinEdit정취가격.Value = (decimal)price;
                spinEdit정취가격.Focus();
            }
        }

        /// <summary>
        /// Order-book callback; data for any code other than the main code is dropped. A request
        /// response loads the snapshot and recent fills into the model, then subscribes to
        /// real-time order-book updates; real-time data is only queued.
        /// </summary>
        public void CallBack_ReceiveHogas(HOGA_CHEGYEOL hcinfo, bool bReal)
        {
            if (_Main.GetMainCodeModel().CODE == hcinfo.code)
            {

                if (!bReal)
                {
                    if (hcinfo.hogas != null && hcinfo.hogas.Count > 0)
                    {
                        // The request snapshot carries no 잔량 change totals, so zero is passed for
                        // both; real updates in UpdateDatas12 supply them.
                        this._MODEL_TRADE.HogaSet(hcinfo.hogas, hcinfo.time, 0d, hcinfo.medotot, hcinfo.mesutot, 0d);

                        /*Real호가요청*/
                        Console.WriteLine("Real Hoga - " + hcinfo.code);
                        _Main._YConnect.RealRegister(REALTYPE.HOGA, hcinfo.code, this);
                        // The real-time subscription and the fill request are only made when the
                        // response held price levels.
                        _Main._YConnect.RequestY(YREQTYPE.CHE, this, hcinfo.code, "", false);
                    }

                    if (hcinfo.chegyeols != null && hcinfo.chegyeols.Count > 0) this._MODEL_TRADE.HogaCheSet(hcinfo.chegyeols);

                    this.gridControl호가.Refresh();

                    // Real-time snapshots queued before this response are discarded so they cannot
                    // overwrite it.
                    lock (realQueue12)
                    {
                        this.realQueue12.Clear();
                    }
                }
                else
                {
                    lock (realQueue12)
                    {
                        realQueue12.Add(hcinfo);
                    }
                }
            }
        }

        /// <summary>
        /// Price callback. A request response for the main code loads the price summary, presets
        /// all three order prices to the close unless tab index 2 is selected, and subscribes to
        /// real-time prices; balance rows are updated for any code. Real-time prices are only
        /// queued.
        /// </summary>
        void ICanReceive_YOAData.CallBack_ReceivePrices(CODE_INFO codeinfo, bool bReal)
        {
            if (!bReal)
            {
                if (codeinfo.code == _Main.GetMainCodeModel().CODE)
                {
                    this._MODEL_TRADE.BasicSet(codeinfo.open, codeinfo.high, codeinfo.low, codeinfo.close, codeinfo.stand);
                    this._MODEL_TRADE.BasicMiniSet(codeinfo.close, codeinfo.diff, codeinfo.rate, codeinfo.up, codeinfo.open, codeinfo.high, codeinfo.low, codeinfo.dn);
                    this.gridControl호가.Refresh();

                    if (xtraTabControl주문.SelectedTabPageIndex != 2)
                    {
                        this.spinEdit매수가격.Value = (decimal)codeinfo.close;
                        this.spinEdit매도가격.Value = (decimal)codeinfo.close;
                        this.spinEdit정취가격.Value = (decimal)codeinfo.close;
                    }

                    _Main._YConnect.RealRegister(REALTYPE.PRICE, codeinfo.code, this);
                }

                this.JangoDataUpdate(codeinfo);
            }
            else
            {
                lock (realQueue11)
                {
                    realQueue11.Add(codeinfo);
                }
            }
        }

        /// <summary>
        /// Re-values every balance row holding this code and then recalculates the summary row.
        /// E.g. close 10000 and hasCount 5 give profitMoney 50000; with useMoney 45000, profit is
        /// 5000 and profitRate 5000 / 45000 * 100 ≈ 11.11.
        /// </summary>
        private void JangoDataUpdate(CODE_INFO codeinfo)
        {
            GarneriaAPI.Data.JanBlock[] modelJans = _MODEL_TRADE.잔고리스트.Where(ysJan => ysJan.code == codeinfo.code).ToArray();
            if (modelJans.Length > 0)
            {
                foreach (GarneriaAPI.Data.JanBlock modelJan in modelJans)
                {
                    // Rows are only recomputed and the grid refreshed when close or rate actually
                    // changed.
                    if (modelJan.close != codeinfo.close || modelJan.rate != codeinfo.rate)
                    {
                        modelJan.close = codeinfo.close;
                        modelJan.diff = codeinfo.diff;
                        modelJan.rate = codeinfo.rate;

                        modelJan.profitMoney = codeinfo.close * modelJan.hasCount;
                        modelJan.profit = modelJan.profitMoney - modelJan.useMoney;
                        modelJan.profitRate = modelJan.profit / modelJan.useMoney * 100;

                        bandedGridView잔고.RefreshData();
                    }
                }
            }

            // The totals are read back from the grid helpers; any exception, such as an empty
            // 잔고요약, is swallowed and the summary keeps its old values.
            try
            {
                long totalJanMaesu = this.Get잔고총평가금액();
                this._MODEL_TRADE.잔고요약[0].총장부금액 = this.Get잔고총장부금액();
                this._MODEL_TRADE.잔고요약[0].총평가손익 = this.Get잔고총평가손익();
                this._MODEL_TRADE.잔고요약[0].총평가금액 = totalJanMaesu;
                this._MODEL_TRADE.잔고요약[0].총수익률 = this.Get잔고총수익률();
                // 추정자산 is the deposit d2_dpo plus the total evaluation just computed.
                this._MODEL_TRADE.잔고요약[0].추정자산 = this._MODEL_TRADE.잔고요약[0].d2_dpo + totalJanMaesu;
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Applies one queued real-time price tick on the UI thread: for the main code it adds the
        /// trade to the fill list and updates the price summary, and for any code it re-values
        /// matching balance rows.
        /// </summary>
        public void UpdateSingleDatas11(CODE_INFO codeinfo)
        {
            if (codeinfo.code == _Main.GetMainCode())
            {
                this._MODEL_TRADE.HogaCheSet(codeinfo.datetime, codeinfo.chePrice, (double)codeinfo.cheVol, codeinfo.cheBidAsk);
            }

            this.JangoDataUpdate(codeinfo);

            while (this._MODEL_TRADE.체결s.Count > 10) this._MODEL_TRADE.체결s.RemoveAt(this._MODEL_TRADE.체결s.Count - 1);

            if (codeinfo != null)
            {
                if (codeinfo.code == _Main.GetMainCode())
                {
                    this._MODEL_TRADE.BasicSet(codeinfo.open, codeinfo.high, codeinfo.low, codeinfo.close, 0);
                    this._MODEL_TRADE.BasicMiniSet(codeinfo.close, codeinfo.diff, codeinfo.rate, codeinfo.up, codeinfo.open, codeinfo.high, codeinfo.low, codeinfo.dn);
                }
            }
            this.gridView호가체결.MoveFirst();
        }

        /// <summary>
        /// Applies a batch of real-time order-book snapshots on the UI thread in arrival order, so
        /// the last one for the current code wins. Snapshots for other codes are skipped, and any
        /// exception ends the batch silently.
        /// </summary>
        public void UpdateDatas12(List<HOGA_CHEGYEOL> hogas)
        {
            this.InvokeAction(() =>
            {
                try
                {
                    HOGA_CHEGYEOL hcInfo = null;
                    for (int i = 0; i < hogas.Count; i++)
                    {
                        hcInfo = hogas[i];
                        if (this._MODEL_TRADE.CODE != hcInfo.code)
                            continue;
                        else
                            this._MODEL_TRADE.HogaSet(hcInfo.hogas, hcInfo.time, hcInfo.medodebitot, hcInfo.medotot, hcInfo.mesutot, hcInfo.mesudebitot);
                    }
                }
                catch (Exception)
                {
                }
            });
        }

        /// <summary>
        /// The remaining interface callbacks have no use on this page and ignore their data.
        /// </summary>
        public void CallBack_ReceiveMultiHogas(List<CODE_INFO> codeinfos)
        {
        }
        public void CallBack_ReceiveFinanceData(CODE_INFO codeinfo)
        {
        }
        public void CallBack_ReceiveChartData(CODE_CHART codechart)
        {
        }
        public void CallBack_ReceiveForignCoData(List<FORIGN_CO> FORIGN_COs)
        {
        }
    }
}
