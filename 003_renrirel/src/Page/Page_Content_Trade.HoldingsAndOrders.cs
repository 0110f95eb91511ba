/*
 * Keeps the trading panel's holdings, order entry and order-related views in step with live
 * account events. Update_Jan applies each real-time fill or order event to _MODEL_TRADE.잔고리스트 and
 * to the first 잔고요약 entry, then refreshes the buy-power panel, the favourites panel and the
 * holdings grid. The button handlers check the inputs, ask the user to confirm, and send new,
 * modify or cancel orders through _Main._YConnect, passing this control as the receiver. The
 * remaining handlers show fill alerts, colour and size the grids and tabs, and send clicks on
 * child controls up to OnMouseDown, which brings up the "주문" screen. Every method reads or changes
 * the shared _MODEL_TRADE lists.
 */
using CommonControlLibrary;
using renrirel.Model;
using renrirel.Properties;
using renrirel.Structs;
using renrirel.GarneriaAPI;
using renrirel.GarneriaAPI.Data;
using Newtonsoft.Json;
using System;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace renrirel.Page
{
    public partial class Page_Content_Trade : UserControl, ICanReceive_YOAData
    {
        /// <summary>
        /// Applies one real-time event to the holdings. bidask 1 is the sell side and bidask 2 the
        /// buy side, and OAT 'T' marks a fill. Only the first holding whose code matches is
        /// changed. When the event is a fill with modcan 1, the deposit and summary totals are
        /// recalculated after the holdings, so those totals include this event.
        /// </summary>
        private void Update_Jan(YS_REALCHE ysRealche)
        {
            // 현재 하나의 잔고정보만 지원됨.
            var j2 = _MODEL_TRADE.잔고리스트.Where(yjb => yjb.code == ysRealche.code).ToArray();

            // For a sell fill the average price stays as it is. For the other sell-side events
            // only the orderable count (posCount) changes, and hasCount is left alone.
            if (ysRealche.bidask == 1)
            {
                if (ysRealche.OAT == 'T')
                {
                    // 매도 체결
                    if (j2.Length > 0)
                    {
                        var j1 = j2.First();

                        // The average price is not changed by a sell; only the held count, the
                        // valuation and the cost shrink.
                        double AVAVG = j1.avgPrice;

                        // hasCount is lowered by the filled count. Nothing here keeps it from
                        // dropping below zero.
                        j1.hasCount -= ysRealche.count;

                        // After a sell, profitMoney and useMoney are revalued at the average price,
                        // not the current close. For example, 100 held at avg 5,000 with 30 sold
                        // gives 70 × 5,000 = 350,000.
                        j1.profitMoney = j1.avgPrice * j1.hasCount;
                        j1.useMoney = (long)(j1.avgPrice * j1.hasCount);

                        // The holding is removed only when the count lands exactly on zero. A
                        // fully sold position therefore no longer adds to Get잔고총평가금액 or the other
                        // totals.
                        if (j1.hasCount == 0)
                        {
                            _MODEL_TRADE.잔고리스트.Remove(j1);
                        }

                    }
                }
                else if (ysRealche.OAT == 'A')
                {
                    // For modcan 1 the sold count is taken off posCount, so those shares cannot be
                    // ordered a second time. Code 3 puts the count back. Other codes change
                    // nothing.
                    if (ysRealche.modcan == 1)
                    {
                        if (j2.Length > 0)
                        {
                            var j1 = j2.First();
                            j1.posCount -= ysRealche.count;
                        }
                    }
                    else if (ysRealche.modcan == 3)
                    {
                        if (j2.Length > 0)
                        {
                            var j1 = j2.First();
                            j1.posCount += ysRealche.count;
                        }
                    }
                }
            }
            else if (ysRealche.bidask == 2)
            {
                if (ysRealche.OAT == 'T')
                {
                    // 매수 체결
                    if (j2.Length > 0)
                    {
                        var j1 = j2.First();

                        // The old cost is rebuilt from the current average price and count. It is
                        // not read from useMoney, which a sell may have set to the average-based
                        // value.
                        var prevUseMoney = j1.avgPrice * j1.hasCount;
                        var prevHasCount = (int)j1.hasCount;

                        var currentUseMoney = ysRealche.price * ysRealche.count;

                        var 합산결과 = prevUseMoney + currentUseMoney;

                        // The new average is a weighted mean floored to a whole unit. For example,
                        // 100 held at 5,000 plus 50 bought at 5,050 gives 752,500 / 150 =
                        // 5,016.67, which becomes 5,016.
                        var avgPrice = 합산결과 / (ysRealche.count + j1.hasCount);
                        avgPrice = Math.Floor(avgPrice);

                        j1.avgPrice = avgPrice;
                        // useMoney keeps the unfloored total cost (752,500 in the example). It is
                        // not average × count, which would give 752,400.
                        j1.useMoney = (long)(합산결과);

                        j1.hasCount += ysRealche.count;
                        // A buy adds to both the held count and the orderable count, so the new
                        // shares can be sold straight away.
                        j1.posCount += ysRealche.count;

                        // The valuation uses the model's current close rather than the fill price.
                        // For example, 150 shares at a close of 5,300 are worth 795,000, the
                        // profit against 752,500 is 42,500, and the rate is about 5.65%.
                        double currentCls = _MODEL_TRADE.close;

                        j1.profitMoney = currentCls * j1.hasCount;
                        j1.profit = j1.profitMoney - 합산결과;
                        j1.profitRate = j1.profit / 합산결과 * 100;
                    }
                    else
                    {
                        // A buy with no existing holding creates a new entry valued at the fill
                        // price. The valuation equals the cost, so profit and rate both start at
                        // 0. For example, 30 bought at 7,000 gives cost 210,000, average 7,000 and
                        // counts of 30.
                        var 약정금액 = ysRealche.price * ysRealche.count;
                        var 사용금액 = 약정금액;

                        var 매입단가 = (사용금액 / ysRealche.count);
                        매입단가 = Math.Floor(매입단가);

                        var 보유수량 = ysRealche.count;
                        var 주문가능수량 = ysRealche.count;

                        var 현재가 = (double)ysRealche.price;
                        var 평가금액 = 현재가 * 주문가능수량;

                        var 평가손익 = 평가금액 - 약정금액;
                        var 수익률 = 평가손익 / 약정금액 * 100.00;

                        // The new entry's close is set to the fill price, and diff and rate start
                        // at zero until market data updates them.
                        _MODEL_TRADE.잔고리스트.Add(new JanBlock
                        {
                            code = ysRealche.code,
                            codename = ysRealche.codename,
                            close = ysRealche.price,
                            diff = 0,
                            rate = 0,

                            avgPrice = 매입단가,                      // 평균가
                            profitMoney = (long)평가금액,
                            profit = 평가손익,
                            profitRate = 수익률,
                            useMoney = (long)사용금액,

                            hasCount = (int)보유수량,            // 보유수량
                            posCount = (int)주문가능수량,
                        });
                    }
                }
            }

            // Deposit and summary totals are recalculated only for fills with modcan 1. Events
            // from the 'A' branch do not touch the summary.
            if (ysRealche.OAT == 'T')
            {
                if (ysRealche.modcan == 1)  // 신규
                {
                    double 약정금액 = ysRealche.price * ysRealche.count;

                    // This is read after the holdings above have been changed, so it already
                    // reflects this fill.
                    long 잔고목록기준금액 = Get잔고총평가금액();

                    // A sell fill adds the traded amount to d2_dpo and a buy fill subtracts it.
                    // For example, 30 bought at 7,000 lowers d2_dpo by 210,000.
                    if (ysRealche.bidask == 1)
                    {
                        _MODEL_TRADE.잔고요약[0].d2_dpo += (long)약정금액;
                    }
                    else if (ysRealche.bidask == 2)
                    {
                        _MODEL_TRADE.잔고요약[0].d2_dpo -= (long)약정금액;
                    }

                    _MODEL_TRADE.잔고요약[0].추정자산 = _MODEL_TRADE.잔고요약[0].d2_dpo + 잔고목록기준금액;

                    _MODEL_TRADE.잔고요약[0].총장부금액 = Get잔고총장부금액();
                    // 총평가손익 has to be stored before Get잔고총수익률 runs, because that method reads the
                    // stored 잔고요약[0].총평가손익 instead of working it out again.
                    _MODEL_TRADE.잔고요약[0].총평가손익 = Get잔고총평가손익();
                    _MODEL_TRADE.잔고요약[0].총평가금액 = 잔고목록기준금액;
                    _MODEL_TRADE.잔고요약[0].총수익률 = Get잔고총수익률();

                    // Refreshes the buy-power panel so it shows the deposit that was just changed.
                    _Main._Page3_GetStock._Page3_GetStock_LFold._Page_Content_SplitAsk.Refresh매수가능금액();
                }
            }

            // The favourites panel and the holdings grid are refreshed for every event, including
            // ones that changed nothing.
            _Main._Page3_GetStock._Page3_GetStock_LFold._Page_Content_Favor.UpdateHaveStock();

            bandedGridView잔고.RefreshData();
        }


        /// <summary>
        /// Sends an account query that matches the open tab. The button is disabled for two seconds
        /// to stop repeated requests.
        /// </summary>
        private void simpleButton조회_Click(object sender, EventArgs e)
        {
            simpleButton조회.Enabled = false;

            // Sleeps on a background thread so the UI stays responsive. Invoke then switches back
            // to the UI thread to re-enable the button.
            Task.Run(() =>
            {
                Thread.Sleep(2000);

                this.simpleButton조회.Invoke(new MethodInvoker(() =>
                {
                    this.simpleButton조회.Enabled = true;
                }));
            });


            // Tab captions are matched by substring. Unfilled orders and fill history both use
            // ACCOUNT_CHE, while holdings and deposit both use ACCOUNT_JAN. Any other tab sends no
            // request.
            if (xtraTabControl미체잔체.SelectedTabPage.Text.Contains("미체결") ||
              xtraTabControl미체잔체.SelectedTabPage.Text.Contains("체결내역"))
            {
                _Main._YConnect.RequestY(YREQTYPE.ACCOUNT_CHE, this, "", "", true);
            }
            else if (xtraTabControl미체잔체.SelectedTabPage.Text.Contains("잔고") ||
                     xtraTabControl미체잔체.SelectedTabPage.Text.Contains("예수금"))
            {
                _Main._YConnect.RequestY(YREQTYPE.ACCOUNT_JAN, this, "", "", true);
            }
        }

        /// <summary>
        /// When trade notifications are on, shows a popup whose colour depends on whether the
        /// message contains "매수", "매도" or neither. When notifications are off, only the sound is
        /// played, and only if sound is enabled. Any exception is written to the local system log
        /// instead of being thrown.
        /// </summary>
        private void AlertChegyeol(string code, string message)
        {
            try
            {
                if (_Main._MODEL_MAIN.NOTITRADECHE)
                {
                    if (message.Contains("매수"))
                        alertControl1.Show(this._Main, code, message, Resources.QUATEBEX_CI, Color.IndianRed);
                    else if (message.Contains("매도"))
                        alertControl1.Show(this._Main, code, message, Resources.QUATEBEX_CI, Color.CornflowerBlue);
                    else
                        alertControl1.Show(this._Main, code, message, Resources.QUATEBEX_CI, Color.Aqua);
                }
                else
                {
                    // With notifications on, this method plays no sound itself.
                    // alertControl1_BeforeFormShow plays it as the popup opens, so each fill gets
                    // the sound at most once.
                    if (_Main._MODEL_MAIN.SOUNDTRADECHE)
                    {
                        System.Media.SoundPlayer SoundTable = new System.Media.SoundPlayer(Resources.Ring);
                        SoundTable.Play();
                    }
                }
            }
            catch (Exception e)
            {
                Utils.WriteSystemLogToLocal("Exception On Page3_GetStock_RFold_Trade - AlertChegyeol - " + e.ToString());
            }
        }

        private void alertControl1_AlertClick(object sender, DevExpress.XtraBars.Alerter.AlertClickEventArgs e)
        {
            // A minimized main window is restored to maximized rather than to its previous size
            // before it is brought to the front.
            if (_Main.WindowState == FormWindowState.Minimized)
                _Main.WindowState = FormWindowState.Maximized;

            _Main.BringToFront();
        }

        private void alertControl1_BeforeFormShow(object sender, DevExpress.XtraBars.Alerter.AlertFormEventArgs e)
        {
            if (_Main._MODEL_MAIN.SOUNDTRADECHE)
            {
                System.Media.SoundPlayer SoundTable = new System.Media.SoundPlayer(Resources.Ring);
                SoundTable.Play();
            }
        }

        /// <summary>
        /// Places a limit buy order for the main window's current code. The price and count must
        /// both be positive, and the user must confirm with Yes. bidask 2 is passed, the same buy
        /// code Update_Jan checks for.
        /// </summary>
        private void simpleButton매수_Click(object sender, EventArgs e)
        {
            string ysAC_NO = textEdit사용계좌.Text;
            string ysPW_FLD = textEdit사용계좌비번.Text;
            string ysCode = _Main.GetMainCodeModel().CODE;
            string ysCodename = _Main.GetMainCodeModel().CODENAME;

            // The spin values are converted through strings by Utils.ATOF and Utils.ATOL before
            // the positivity checks.
            double ysJumunPrice = Utils.ATOF(spinEdit매수가격.Value.ToString(), 2);
            int ysJumunCnt = Utils.ATOL(spinEdit매수수량.Value.ToString());

            if (ysJumunPrice <= 0)
            {
                Utils.MessageBoxShow("가격을 확인해주세요.");
                return;
            }

            if (ysJumunCnt <= 0)
            {
                Utils.MessageBoxShow("매수할 수량을 확인해주세요.");
                return;
            }

            string currentMessage = string.Format("[매수주문확인]\n\n계좌 : {0}\n종목 : {1}({2})\n매수가격 : {3:N0}원\n매수수량 : {4:N0}개",
                ysAC_NO, ysCodename, ysCode, ysJumunPrice, ysJumunCnt);

            if (Utils.MessageBoxShow(currentMessage, DialogResult.Yes, DialogResult.No) == DialogResult.Yes)
            {
                _Main._YConnect.SendNewOrder(ysCode, 2, ysJumunPrice, ysJumunCnt, "지정가", this);
            }
        }

        /// <summary>
        /// Works the same way as the buy button but sends bidask 1, the sell code.
        /// </summary>
        private void simpleButton매도_Click(object sender, EventArgs e)
        {
            string ysAC_NO = textEdit사용계좌.Text;
            string ysPW_FLD = textEdit사용계좌비번.Text;
            string ysCode = _Main.GetMainCodeModel().CODE;
            string ysCodename = _Main.GetMainCodeModel().CODENAME;

            double ysJumunPrice = Utils.ATOF(spinEdit매도가격.Value.ToString(), 2);
            int ysJumunCnt = Utils.ATOL(spinEdit매도수량.Value.ToString());

            if (ysJumunPrice <= 0)
            {
                Utils.MessageBoxShow("가격을 확인해주세요.");
                return;
            }

            if (ysJumunCnt <= 0)
            {
                Utils.MessageBoxShow("매도할 수량을 확인해주세요.");
                return;
            }

            string currentMessage = string.Format("[매도주문확인]\n\n계좌 : {0}\n종목 : {1}({2})\n매도가격 : {3:N0}원\n매도수량 : {4:N0}개",
                ysAC_NO, ysCodename, ysCode, ysJumunPrice, ysJumunCnt);

            if (Utils.MessageBoxShow(currentMessage, DialogResult.Yes, DialogResult.No) == DialogResult.Yes)
            {
                _Main._YConnect.SendNewOrder(ysCode, 1, ysJumunPrice, ysJumunCnt, "지정가", this);
            }
        }

        /// <summary>
        /// Modifies a pending order. The number in textEdit정취번호 must match an entry in 미체결리스트, and
        /// the new price must be positive and different from the original. The count must lie
        /// between 1 and the order's remaining unfilled count. For example, with 40 unfilled, 41 is
        /// rejected.
        /// </summary>
        private void simpleButton정정_Click(object sender, EventArgs e)
        {
            string ysAC_NO = textEdit사용계좌.Text;
            string ysPW_FLD = textEdit사용계좌비번.Text;
            string ysCode = _Main.GetMainCodeModel().CODE;
            string ysCodename = _Main.GetMainCodeModel().CODENAME;
            string ysCheno = textEdit정취번호.Text;

            var miche = _MODEL_TRADE.미체결리스트.Where(ysBlock => ysBlock.orderNo == ysCheno).ToArray();
            if (miche.Length == 0)
            {
                Utils.MessageBoxShow("정정할 주문이 없습니다.");
                return;
            }

            // The side shown in the confirmation comes from the pending order: bidask 2 shows as
            // buy, and any other value shows as sell.
            string micheSell = miche.First().bidask == 2 ? "매수" : "매도";

            double orderPrice = miche.First().orderPrice;
            int orderQty = (int)miche.First().micheCount;
            double pchargeCondPrice = Utils.ATOF(spinEdit정취가격.Value.ToString(), 2);
            int nchargeCondPrice = Utils.ATOL(spinEdit정취수량.Value.ToString());

            if (pchargeCondPrice <= 0 || pchargeCondPrice == orderPrice)
            {
                Utils.MessageBoxShow("가격을 확인해주세요.");
                return;
            }

            if (nchargeCondPrice <= 0 || nchargeCondPrice > orderQty)
            {
                Utils.MessageBoxShow("정정할 수량을 확인해주세요.");
                return;
            }

            // The placeholders are numbered out of order: {7} is the order number, {8} the side,
            // {5} the original price, {3} the new price and {4} the count.
            string currentMessage = string.Format("[정정주문확인]\n\n계좌 : {0}\n종목 : {1}({2})\n" +
                "원주문번호 : {7}\n원주문구분 : {8}\n원주문가격 : {5:N0}원\n정정주문가격 : {3:N0}원\n정정수량 : {4:N0}개",
                ysAC_NO, ysCodename, ysCode, pchargeCondPrice, nchargeCondPrice, orderPrice, orderQty, ysCheno, micheSell);

            if (Utils.MessageBoxShow(currentMessage, DialogResult.Yes, DialogResult.No) == DialogResult.Yes)
            {
                // The modcan codes are those of ORDER_MODCAN, which Update_Jan and YConnect also use.
                _Main._YConnect.SendOldOrder(ysCode, (int)ORDER_MODCAN.정정, ysCheno, pchargeCondPrice, nchargeCondPrice, "지정가", this);
            }
        }

        /// <summary>
        /// Cancels part or all of a pending order. It uses the same lookup and count range as the
        /// modify button, does no price check, and sends the original order price with the cancel
        /// count.
        /// </summary>
        private void simpleButton취소_Click(object sender, EventArgs e)
        {
            string ysAC_NO = textEdit사용계좌.Text;
            string ysPW_FLD = textEdit사용계좌비번.Text;
            string ysCode = _Main.GetMainCodeModel().CODE;
            string ysCodename = _Main.GetMainCodeModel().CODENAME;
            string ysCheno = textEdit정취번호.Text;

            var miche = _MODEL_TRADE.미체결리스트.Where(ysBlock => ysBlock.orderNo == ysCheno).ToArray();
            if (miche.Length == 0)
            {
                Utils.MessageBoxShow("취소할 주문이 없습니다.");
                return;
            }

            string micheSell = miche.First().bidask == 2 ? "매수" : "매도";

            double orderPrice = miche.First().orderPrice;
            int orderQty = (int)miche.First().micheCount;
            int nchargeCondPrice = Utils.ATOL(spinEdit정취수량.Value.ToString());

            if (nchargeCondPrice <= 0 || nchargeCondPrice > orderQty)
            {
                Utils.MessageBoxShow("취소할 수량을 확인해주세요.");
                return;
            }

            string currentMessage = string.Format("[취소주문확인]\n\n계좌 : {0}\n종목 : {1}({2})\n" +
                "원주문번호 : {3}\n원주문구분 : {4}\n원주문가격 : {5:N0}원\n취소수량 : {6:N0}개",
                ysAC_NO, ysCodename, ysCode, ysCheno, micheSell, orderPrice, nchargeCondPrice);

            if (Utils.MessageBoxShow(currentMessage, DialogResult.Yes, DialogResult.No) == DialogResult.Yes)
            {
                _Main._YConnect.SendOldOrder(ysCode, (int)ORDER_MODCAN.취소, ysCheno, orderPrice, nchargeCondPrice, "지정가", this);
            }
        }

        /// <summary>
        /// Selecting the unfilled-orders tab also switches the order tab control to its third page
        /// (index 2). Other tabs leave it as it is.
        /// </summary>
        private void xtraTabControl미체잔체_SelectedPageChanged(object sender, DevExpress.XtraTab.TabPageChangedEventArgs e)
        {
            if (xtraTabControl미체잔체.SelectedTabPage.Text.Contains("미체결"))
            {
                xtraTabControl주문.SelectedTabPageIndex = 2;
            }
        }
        /// <summary>
        /// Returns true and the first split-wait entry whose code matches. If there is none, WSB is
        /// set to null and the method returns false.
        /// </summary>
        public bool CheckBuyTrackCode(string code, out WAIT_SPLIT_BLOCK WSB)
        {
            var tff = _MODEL_TRADE.대기분할리스트.Where(w => w.code == code).ToArray();
            if (tff.Length > 0)
            {
                WSB = tff.First();
                return true;
            }
            WSB = null;
            return false;
        }

        /// <summary>
        /// A click on a band header sorts by the column whose caption equals the band's caption.
        /// Every other column's sort is cleared, and the clicked column cycles from none to
        /// descending, to ascending and back to none. Clicks anywhere else, and bands without a
        /// matching column, are ignored.
        /// </summary>
        private void GridViewMouseDown(object sender, MouseEventArgs e)
        {
            DevExpress.XtraGrid.Views.BandedGrid.BandedGridView bandedGridView = sender as DevExpress.XtraGrid.Views.BandedGrid.BandedGridView;

            DevExpress.XtraGrid.Views.BandedGrid.ViewInfo.BandedGridHitInfo hitInfo = bandedGridView.CalcHitInfo(e.Location);
            if (hitInfo != null)
            {
                if (hitInfo.HitTest == DevExpress.XtraGrid.Views.BandedGrid.ViewInfo.BandedGridHitTest.Band)
                {
                    string childCaption = hitInfo.Band.Caption;

                    if (!string.IsNullOrEmpty(childCaption))
                    {
                        DevExpress.XtraGrid.Columns.GridColumn[] f = bandedGridView.Columns.Where(gc => gc.Caption == childCaption).ToArray();

                        if (f.Length != 0)
                        {
                            var firstItem = f.FirstOrDefault();
                            if (firstItem != null)
                            {
                                foreach (DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn columnItem in bandedGridView.Columns)
                                {
                                    if (columnItem.GetTextCaption() != firstItem.Caption)
                                    {
                                        columnItem.SortOrder = DevExpress.Data.ColumnSortOrder.None;
                                    }
                                }

                                if (firstItem.SortOrder == DevExpress.Data.ColumnSortOrder.Descending)
                                    firstItem.SortOrder = DevExpress.Data.ColumnSortOrder.Ascending;
                                else if (firstItem.SortOrder == DevExpress.Data.ColumnSortOrder.Ascending)
                                    firstItem.SortOrder = DevExpress.Data.ColumnSortOrder.None;
                                else
                                    firstItem.SortOrder = DevExpress.Data.ColumnSortOrder.Descending;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Sums profitMoney, the valuation field, across all holdings. The total is truncated to
        /// long, and an empty list gives 0.
        /// </summary>
        private long Get잔고총평가금액()
        {
            long ysCurrent = (long)_MODEL_TRADE.잔고리스트.Sum(janBlock => janBlock.profitMoney);
            return ysCurrent;
        }

        /// <summary>
        /// Sums the stored useMoney costs. An empty list returns 0.
        /// </summary>
        private long Get잔고총장부금액()
        {
            if (_MODEL_TRADE.잔고리스트.Count == 0) return 0;

            long ysCurrent = (long)_MODEL_TRADE.잔고리스트.Sum(janBlock => janBlock.useMoney);
            return ysCurrent;
        }

        private long Get잔고총평가손익()
        {
            long ysCurrent = (long)_MODEL_TRADE.잔고리스트.Sum(janBlock => janBlock.profit);
            return ysCurrent;
        }

        /// <summary>
        /// Divides the stored total profit by the total cost. For example, a profit of 42,500 on a
        /// cost of 752,500 gives about 5.65. An empty list returns 0 before any division is done.
        /// </summary>
        private double Get잔고총수익률()
        {
            if (_MODEL_TRADE.잔고리스트.Count == 0) return 0;

            long 투자원금 = Get잔고총장부금액();

            double 총수익률 = (double)_MODEL_TRADE.잔고요약[0].총평가손익 / (double)투자원금 * 100.00;

            return 총수익률;
        }

        /// <summary>
        /// Writes the text to the status strip, in red when warn is true and in black otherwise.
        /// </summary>
        public void SetLog(string log, bool warn)
        {
            if (warn == false)
            {
                toolStripStatusLabel1.ForeColor = Color.Black;
            }
            else
            {
                toolStripStatusLabel1.ForeColor = Color.Red;
            }

            toolStripStatusLabel1.Text = log;
        }

        public System.Windows.Forms.Control GetControl()
        {
            return this;
        }

        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
        }

        /// <summary>
        /// Recursively attaches a MouseDown handler to every descendant of container that exists
        /// when the method is called. Each click is converted into this control's coordinates and
        /// passed to OnMouseDown. Calling the method again on the same container adds a second
        /// handler, so each click would then be forwarded twice.
        /// </summary>
        private void WireMouseEvents(Control container)
        {
            foreach (Control childControl in container.Controls)
            {
                // Subscribe to the MouseDown event.
                childControl.MouseDown += (s, e) =>
                {
                    // Trigger the MouseDown event on the parent.
                    Point p = PointToThis((Control)s, e.Location);
                    OnMouseDown(new MouseEventArgs(e.Button, e.Clicks, p.X, p.Y, e.Delta));
                };

                // If the child has children of its own, wire them as well.
                WireMouseEvents(childControl);
            }
        }

        /// <summary>
        /// Converts the point to screen coordinates and then into this control's client space. For
        /// example, a child placed at (10,20) inside this control turns (5,5) into (15,25).
        /// </summary>
        private Point PointToThis(Control c, Point p)
        {
            return PointToClient(c.PointToScreen(p));
        }

        /// <summary>
        /// Any mouse-down on this control, or one forwarded from a child, brings up the "주문" screen
        /// before the base handling runs.
        /// </summary>
        protected override void OnMouseDown(MouseEventArgs e)
        {
            _Main.screenManager.ShowScreen("주문");
            base.OnMouseDown(e);
        }

        /// <summary>
        /// Spaces are removed from the tab title before matching. Buy and sell tabs each get their
        /// own background colour and show the available-quantity button. Any other tab gets a third
        /// colour and hides the button. The colour is then applied to all eight labels.
        /// </summary>
        private void xtraTabControl주문_SelectedPageChanged(object sender, DevExpress.XtraTab.TabPageChangedEventArgs e)
        {
            Color bakColor = Color.FromArgb(233, 220, 220);

            string title = xtraTabControl주문.SelectedTabPage.Text.Replace(" ", "");
            if (title.Contains("매수"))
            {
                bakColor = Color.FromArgb(233, 220, 220);
                simpleButton가능조회.Visible = true;
                simpleButton가능조회.Enabled = true;
            }
            else if (title.Contains("매도"))
            {
                bakColor = Color.FromArgb(218, 225, 228);
                simpleButton가능조회.Visible = true;
                simpleButton가능조회.Enabled = true;
            }
            else
            {
                bakColor = Color.FromArgb(209, 223, 217);
                simpleButton가능조회.Visible = false;
                simpleButton가능조회.Enabled = false;
            }

            labelControl33.BackColor = bakColor;
            labelControl12.BackColor = bakColor;
            labelControl26.BackColor = bakColor;
            labelControl30.BackColor = bakColor;
            labelControl27.BackColor = bakColor;
            labelControl미체잔체레이블1.BackColor = bakColor;
            labelControl미체잔체레이블2.BackColor = bakColor;
            labelControl25.BackColor = bakColor;
        }

        /// <summary>
        /// Shares the grid height equally among its rows, minus one pixel for each row. For
        /// example, a height of 300 with 10 rows gives 29. Rows are also made non-focusable.
        /// Nothing changes when there are no rows or the result is not positive.
        /// </summary>
        private void vGridControl시세정보_Layout(object sender, LayoutEventArgs e)
        {
            int height = vGridControl시세정보.Height;
            int rowCount = vGridControl시세정보.Rows.Count;

            if (!(vGridControl시세정보 != null && vGridControl시세정보.Rows != null) || rowCount == 0) return;

            int targetHeight = (height / rowCount) - 1;

            if (targetHeight > 0)
            {
                foreach (DevExpress.XtraVerticalGrid.Rows.BaseRow item in vGridControl시세정보.Rows)
                {
                    item.Height = targetHeight;
                    item.OptionsRow.AllowFocus = false;
                }
            }
        }

        private void panel2_Layout(object sender, LayoutEventArgs e)
        {
        }

        /// <summary>
        /// Colours close, diff and rate by the sign of minidiff: red when positive, blue when
        /// negative and black when zero. Open, low, high, dn and up each get a fixed colour.
        /// Records with a negative index are skipped.
        /// </summary>
        private void vGridControl시세정보_CustomDrawRowValueCell(object sender, DevExpress.XtraVerticalGrid.Events.CustomDrawRowValueCellEventArgs e)
        {
            DevExpress.XtraVerticalGrid.VGridControl grid = sender as DevExpress.XtraVerticalGrid.VGridControl;

            if (e.RecordIndex < 0)
                return;

            HogaMiniBrief db = grid.GetRecordObject(e.RecordIndex) as HogaMiniBrief;
            if (e.RowValueInfo.Properties.FieldName == "miniclose" || e.RowValueInfo.Properties.FieldName == "minidiff" ||
                e.RowValueInfo.Properties.FieldName == "minirate")
            {
                if (db.minidiff > 0)
                {
                    e.Appearance.ForeColor = Color.Red;
                }
                else if (db.minidiff < 0)
                {
                    e.Appearance.ForeColor = Color.Blue;
                }
                else
                {
                    e.Appearance.ForeColor = Color.Black;
                }
            }
            else if (e.RowValueInfo.Properties.FieldName == "miniopen")
            {
                e.Appearance.ForeColor = Color.DarkGreen;
            }
            else if (e.RowValueInfo.Properties.FieldName == "minilow")
            {
                e.Appearance.ForeColor = Color.DodgerBlue;
            }
            else if (e.RowValueInfo.Properties.FieldName == "minihigh")
            {
                e.Appearance.ForeColor = Color.HotPink;
            }
            else if (e.RowValueInfo.Properties.FieldName == "minidn")
            {
                e.Appearance.ForeColor = Color.DarkBlue;
            }
            else if (e.RowValueInfo.Properties.FieldName == "miniup")
            {
                e.Appearance.ForeColor = Color.DarkRed;
            }
        }

        /// <summary>
        /// For the buy tab, requests the orderable quantity at the price in the buy spin edit, and
        /// only when that price is positive. For the sell tab, it sends the request without a
        /// price. Any other tab sends nothing.
        /// </summary>
        private void simpleButton가능조회_Click(object sender, EventArgs e)
        {

            if (xtraTabControl주문.SelectedTabPage.Text.Contains("매수"))
            {
                double prc = Convert.ToDouble(spinEdit매수가격.EditValue);
                if (prc > 0)
                    _Main._YConnect.RequestY(YREQTYPE.ORDER_POS_CNT_ASK, this, _MODEL_TRADE.CODE, "", true, prc);
            }
            else if (xtraTabControl주문.SelectedTabPage.Text.Contains("매도"))
            {
                _Main._YConnect.RequestY(YREQTYPE.ORDER_POS_CNT_BID, this, _MODEL_TRADE.CODE, "", true);
            }
        }

        /// <summary>
        /// Disposes the designer-created components when disposing is true, then passes control to
        /// the base class.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
