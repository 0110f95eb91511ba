/*
 * Routes account data from the trading connection into the order screen's model lists and grids.
 * CallBack_ReceiveAccountData chooses a branch by the exact runtime type of the data. Full
 * snapshots clear and refill 체결리스트, 잔고리스트 or 미체결리스트. Live YS_REALCHE events are applied step by
 * step through Update_Jan, Update_Che and Update_Miche, and the lists kept in _MODEL_TRADE carry
 * order state from one event to the next. A 'T' event whose order number has had no 'A' event yet
 * is parked in 역전체결s and replayed after that 'A' event arrives.
 */
using CommonControlLibrary;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.BandedGrid;
using DevExpress.XtraGrid.Views.Base;
using renrirel.Libs;
using renrirel.Structs;
using renrirel.GarneriaAPI;
using renrirel.GarneriaAPI.Data;
using System;
using System.Linq;
using System.Windows.Forms;

namespace renrirel.Page
{
    public partial class Page_Content_Trade : UserControl, ICanReceive_YOAData
    {
        /// <summary>
        /// Each branch tests GetType() for equality, not with "is", so a subclass of one of these
        /// types matches no branch and is ignored. bReal is not read here; replayed parked fills
        /// pass true when they re-enter this method.
        /// </summary>
        public void CallBack_ReceiveAccountData(AccountData accountData, bool bReal)
        {
            if (accountData.GetType() == typeof(YS_MONEY))
            {
                YS_MONEY data = (YS_MONEY)accountData;
            }
            else if (accountData.GetType() == typeof(YS_CHE))
            {
                YS_CHE data = (YS_CHE)accountData;
                // A YS_CHE snapshot replaces the whole fill list, so rows that Update_Che added
                // from live events are dropped here.
                _MODEL_TRADE.체결리스트.Clear();
                foreach (CheBlock che in data.CHE_LIST) _MODEL_TRADE.체결리스트.Add(che);
                // Control.Invoke runs the delegate on the button's UI thread and waits for it to
                // finish before the callback returns.
                this.simpleButton조회.Invoke((MethodInvoker)delegate { this.simpleButton조회.Enabled = true; });
            }
            else if (accountData.GetType() == typeof(YS_JAN))
            {
                YS_JAN data = (YS_JAN)accountData;

                // The holdings list is cleared and rebuilt from JAN_LIST, and 잔고테이블갱신 also
                // receives the raw snapshot before the rows are added.
                _MODEL_TRADE.잔고리스트.Clear();
                _MODEL_TRADE.잔고테이블갱신(data);
                foreach (JanBlock jan in data.JAN_LIST)
                {
                    _MODEL_TRADE.잔고리스트.Add(jan);
                    // For each holding this sends an INFO request and registers for PRICE
                    // real-time data for its code, with this page as the receiver; a repeated
                    // snapshot sends the same requests again for the same codes.
                    _Main._YConnect.RequestY(YREQTYPE.INFO, this, jan.code);
                    _Main._YConnect.RealRegister(REALTYPE.PRICE, jan.code, this);
                }

                // The summary row at index 0 is filled after the loop. 추정자산 adds d2_dpo to the
                // total evaluation amount; for example, d2_dpo 1,000,000 and an evaluation total
                // of 500,000 give 1,500,000.
                _MODEL_TRADE.잔고요약[0].추정자산 = _MODEL_TRADE.잔고요약[0].d2_dpo + Get잔고총평가금액();
                _MODEL_TRADE.잔고요약[0].총평가손익 = Get잔고총평가손익();
                _MODEL_TRADE.잔고요약[0].총평가금액 = Get잔고총평가금액();
                _MODEL_TRADE.잔고요약[0].총장부금액 = Get잔고총장부금액();
                _MODEL_TRADE.잔고요약[0].총수익률 = Get잔고총수익률();

                // Tells the favourites page, through the main form's page chain, to refresh its
                // holding state now that the holdings list has been rebuilt.
                _Main._Page3_GetStock._Page3_GetStock_LFold._Page_Content_Favor.UpdateHaveStock();
                // The 500 ms delay runs inside the invoked delegate, so it runs on the UI thread
                // before the query button is enabled again.
                this.simpleButton조회.Invoke((MethodInvoker)delegate
                {
                    Utils.Delay(500);
                    this.simpleButton조회.Enabled = true;
                });
            }
            else if (accountData.GetType() == typeof(YS_MICHE))
            {
                YS_MICHE data = (YS_MICHE)accountData;

                _MODEL_TRADE.미체결리스트.Clear();
                foreach (MicheBlock miche in data.MICHE_LIST) _MODEL_TRADE.미체결리스트.Add(miche);
                this.simpleButton조회.Invoke((MethodInvoker)delegate
                {
                    Utils.Delay(500);
                    this.simpleButton조회.Enabled = true;
                });
            }
            else if (accountData.GetType() == typeof(YS_REALCHE))
            {
                // A live order event: the OAT value 'A' opens an order row, and 'T' applies a fill
                // to a row that already exists.
                YS_REALCHE YSR = (YS_REALCHE)accountData;

                YS_REALCHE[] 역전해소체결목록 = new YS_REALCHE[0];
                // The parked fills are looked up before the grids are updated but replayed only
                // after this 'A' event has been applied, so the fills always land on the row the
                // acceptance creates.
                if (YSR.OAT == 'A')
                {
                    _MODEL_TRADE.모든응답주문번호목록.Add(YSR.order_no);
                    // Every parked fill with this order number is replayed, in the order it was
                    // parked.
                    var 역전해소체결s = from YS_REALCHE YSR_x in _MODEL_TRADE.역전체결s where YSR_x.order_no == YSR.order_no select YSR_x;
                    역전해소체결목록 = 역전해소체결s.ToArray();
                }
                else if (YSR.OAT == 'T')
                {
                    // A 'T' event whose order number has no 'A' event yet has no row to land on,
                    // so it is logged and parked in 역전체결s.
                    if (!_MODEL_TRADE.모든응답주문번호목록.Contains(YSR.order_no))
                    {
                        string log = string.Format("역전발생 : {0}({1}) - {2}", YSR.codename, YSR.code, YSR.order_no);
                        Utils.WriteLogToLocal(log);
                        Console.WriteLine(log);

                        // The early return skips the grid updates, the alert and WriteOrderLog for
                        // this event; they happen only when it is replayed.
                        _MODEL_TRADE.역전체결s.Add(YSR);
                        return;
                    }
                }

                // The order matters: holdings are updated first, so the IsJanCode check further
                // down sees this event's effect; fills and open orders are updated after that.
                Update_Jan(YSR);
                Update_Che(YSR);
                Update_Miche(YSR);

                if (YSR.OAT == 'A')
                {
                    // The parked fills were copied out with ToArray before this loop, so removing
                    // each one from 역전체결s inside the loop does not change a sequence that is still
                    // being enumerated.
                    foreach (YS_REALCHE 역전해소체결 in 역전해소체결목록)
                    {
                        string log = string.Format("역전해소 : {0}({1}) - {2}", 역전해소체결.codename, 역전해소체결.code, 역전해소체결.order_no);
                        Utils.WriteLogToLocal(log);
                        Console.WriteLine(log);

                        // Each fill is removed before the recursive call. When it re-enters, its
                        // order number is now in 모든응답주문번호목록, so it takes the normal 'T' path and
                        // is not parked again.
                        _MODEL_TRADE.역전체결s.Remove(역전해소체결);
                        CallBack_ReceiveAccountData(역전해소체결, true);
                    }
                }
                else if (YSR.OAT == 'T')
                {
                    // The alert and the split follow-up run only for fills with modcan 1; 'T'
                    // events with other modcan values just update the grids and the log.
                    if (YSR.modcan == 1)
                    {
                        string text1 = "";
                        string text2 = "";
                        text1 = string.Format("{0}({1})", YSR.codename, YSR.code);
                        // A price of 0 is shown with a fixed label instead of an amount; a price
                        // such as 12345 is formatted with N0 as "12,345원".
                        string priceText = YSR.price == 0 ? "시장가" : string.Format("{0:N0}원", YSR.price);
                        text2 = string.Format("{0}체결 - {1}({2:N0}주)", YSR.bidask == 1 ? "매도" : "매수", priceText, YSR.count);
                        _Main.WRITE_LOG(LOG_CATEGORY.ORDCHE, text1 + " " + text2);
                        AlertChegyeol(text1, text2);

                        // For bidask 1, once the code is no longer found among the holdings,
                        // 분할매수해제 is called for that code, and a SET log entry is written only when
                        // it returns true.
                        if (YSR.bidask == 1)
                        {
                            if (!_MODEL_TRADE.IsJanCode(YSR.code))
                            {
                                if (_Main._Page3_GetStock._Page3_GetStock_LFold._Page_Content_SplitAsk.분할매수해제(YSR.code))
                                {
                                    _Main.WRITE_LOG(LOG_CATEGORY.SET, string.Format("{0}({1}) 잔고소진에 의해 분할매수가 해제됩니다.", YSR.codename, YSR.code));
                                }
                            }
                        }
                        else if (YSR.bidask == 2)
                        {
                            // For bidask 2, the fill's code, side, price and count are passed to
                            // the split page, and its totals are recalculated straight after so
                            // they include this fill.
                            if (_MODEL_TRADE.모든응답주문번호목록.Contains(YSR.order_no))
                            {
                                _Main._Page3_GetStock._Page3_GetStock_LFold._Page_Content_SplitAsk.실시간분할매수진행틱반영(YSR.code, YSR.bidask, YSR.price, YSR.count);
                                _Main._Page3_GetStock._Page3_GetStock_LFold._Page_Content_SplitAsk.분할정보총계계산();
                            }
                        }
                    }
                }

                // Every live event that gets this far is written to the order log, including
                // parked fills when they are replayed.
                _Main._YConnect.WriteOrderLog(YSR);
            }
            else if (accountData.GetType() == typeof(YS_POSCNT))
            {
                // The quantity is applied only when the event's code matches the code shown on
                // this page. bidask 2 sets the buy quantity, bidask 1 sets the sell quantity, and
                // any other value changes nothing.
                var p = accountData as YS_POSCNT;
                if (_MODEL_TRADE.CODE == p.code)
                {
                    if (p.bidask == 2) spinEdit매수수량.Value = p.posCount;
                    else if (p.bidask == 1) spinEdit매도수량.Value = p.posCount;
                }
            }
            else if (accountData.GetType() == typeof(YS_ORDER))
            {
                YS_ORDER data = (YS_ORDER)accountData;
                // The order-number text box is chosen by the type string. Types "3" and "4" fill
                // the same box, and any other type is ignored.
                if (data.type == "1")
                {
                    this.textEdit매수결과번호.Text = data.orderNumber;
                }
                else if (data.type == "2")
                {
                    this.textEdit매도결과번호.Text = data.orderNumber;
                }
                else if (data.type == "3")
                {
                    this.textEdit정취결과번호.Text = data.orderNumber;
                }
                else if (data.type == "4")
                {
                    this.textEdit정취결과번호.Text = data.orderNumber;
                }
            }
        }

        /// <summary>
        /// Switches the order tab control to its first page. Only index 0 also fills in the buy
        /// price and quantity; any other index just switches the tab.
        /// </summary>
        public void SetSplitAsk(int index, decimal price, decimal count)
        {
            this.xtraTabControl주문.SelectedTabPageIndex = 0;
            // With index 0, price 10,000 and count 5, the buy spin edits show 10,000 and 5
            // afterwards.
            if (index == 0)
            {
                this.spinEdit매수가격.Value = price;
                this.spinEdit매수수량.Value = count;
            }
        }

        /// <summary>
        /// Keeps 미체결리스트 as one row per open order, holding its remaining count in micheCount. The
        /// bidask 1 and bidask 2 branches run the same steps, and modcan picks between a new order
        /// (1), a modification (2) and a cancel (3).
        /// </summary>
        void Update_Miche(YS_REALCHE ysRealche)
        {
            if (ysRealche.bidask == 1)
            {
                if (ysRealche.modcan == 1)
                {
                    // An 'A' event for a new order opens a row whose remaining count is the whole
                    // order count.
                    if (ysRealche.OAT == 'A')
                    {
                        _MODEL_TRADE.미체결리스트.Insert(0, new MicheBlock()
                        {
                            orderNo = ysRealche.order_no,
                            code = ysRealche.code,
                            codename = ysRealche.codename,
                            bidask = ysRealche.bidask,
                            orderCount = ysRealche.count,
                            orderPrice = ysRealche.price,
                            micheCount = ysRealche.count
                        });
                    }
                    else if (ysRealche.OAT == 'T')
                    {
                        // A 'T' fill reduces the remaining count of the row with the same order
                        // number. With a remaining count of 10, a fill of 4 leaves 6, and a later
                        // fill of 6 leaves 0, which removes the row. A fill for an order number
                        // with no row is ignored.
                        MicheBlock[] myArrMiche = (from MicheBlock prev in _MODEL_TRADE.미체결리스트 where prev.orderNo == ysRealche.order_no select prev).ToArray();
                        if (myArrMiche.Length > 0)
                        {
                            MicheBlock prev = myArrMiche.First();
                            prev.micheCount -= ysRealche.count;
                            if (prev.micheCount <= 0)
                            {
                                _MODEL_TRADE.미체결리스트.Remove(prev);
                            }
                        }
                    }
                }
                else if (ysRealche.modcan == 2)
                {
                    // Modify and cancel events look up the row by org_order_no, the order being
                    // changed, and not by the new order number.
                    if (ysRealche.OAT == 'A')
                    {
                        MicheBlock[] myArrMiche = (from MicheBlock prev in _MODEL_TRADE.미체결리스트 where prev.orderNo == ysRealche.org_order_no select prev).ToArray();
                        if (myArrMiche.Length > 0)
                        {
                            // If the modified count equals the whole remainder, the row is moved
                            // to the new order number and price in place. Otherwise it is split:
                            // with a remainder of 10 and a modification of 4, the old row keeps 6
                            // and a new row with 4 is inserted under the new order number.
                            MicheBlock prev = myArrMiche.First();

                            //20220616 정정이 다중으로 들어갈 수 있기 때문에 잔여분 제대로 계산되게 수정함
                            if (prev.micheCount == ysRealche.count)
                            {
                                prev.orderNo = ysRealche.order_no;
                                prev.orderPrice = ysRealche.price;
                            }
                            else
                            {
                                prev.micheCount -= ysRealche.count;
                                _MODEL_TRADE.미체결리스트.Insert(0, new MicheBlock()
                                {
                                    orderNo = ysRealche.order_no,
                                    code = ysRealche.code,
                                    codename = ysRealche.codename,
                                    bidask = ysRealche.bidask,
                                    orderCount = ysRealche.count,
                                    orderPrice = ysRealche.price,
                                    micheCount = ysRealche.count
                                });
                            }
                        }
                    }
                }
                else if (ysRealche.modcan == 3)
                {
                    // A cancel that covers the whole remainder removes the row. A partial cancel
                    // only lowers it; for example, cancelling 4 of 10 leaves 6 on the original
                    // order number.
                    if (ysRealche.OAT == 'A')
                    {
                        MicheBlock[] myArrMiche = (from MicheBlock prev in _MODEL_TRADE.미체결리스트 where prev.orderNo == ysRealche.org_order_no select prev).ToArray();
                        if (myArrMiche.Length > 0)
                        {
                            MicheBlock prev = myArrMiche.First();

                            //20220616 취소확인을 받은 경우 체결 후 미체결이 없는 경우 이런식으로 해줘야 함
                            if (prev.micheCount == ysRealche.count)
                            {
                                _MODEL_TRADE.미체결리스트.Remove(prev);
                            }
                            else
                            {
                                prev.micheCount -= ysRealche.count;
                            }
                        }
                    }
                }
            }
            else if (ysRealche.bidask == 2)
            {
                // The bidask 2 branch repeats the bidask 1 steps above exactly, including the
                // split on modification and the removal on a full cancel.
                if (ysRealche.modcan == 1)
                {
                    if (ysRealche.OAT == 'A')
                    {
                        _MODEL_TRADE.미체결리스트.Insert(0, new MicheBlock()
                        {
                            orderNo = ysRealche.order_no,
                            code = ysRealche.code,
                            codename = ysRealche.codename,
                            bidask = ysRealche.bidask,
                            orderCount = ysRealche.count,
                            orderPrice = ysRealche.price,
                            micheCount = ysRealche.count
                        });
                    }
                    else if (ysRealche.OAT == 'T')
                    {
                        MicheBlock[] myArrMiche = (from MicheBlock prev in _MODEL_TRADE.미체결리스트 where prev.orderNo == ysRealche.order_no select prev).ToArray();
                        if (myArrMiche.Length > 0)
                        {
                            MicheBlock prev = myArrMiche.First();
                            prev.micheCount -= ysRealche.count;
                            if (prev.micheCount <= 0)
                            {
                                _MODEL_TRADE.미체결리스트.Remove(prev);
                            }
                        }
                    }
                }
                else if (ysRealche.modcan == 2)
                {
                    if (ysRealche.OAT == 'A')
                    {
                        MicheBlock[] myArrMiche = (from MicheBlock prev in _MODEL_TRADE.미체결리스트 where prev.orderNo == ysRealche.org_order_no select prev).ToArray();
                        if (myArrMiche.Length > 0)
                        {
                            MicheBlock prev = myArrMiche.First();

                            //20220616 정정이 다중으로 들어갈 수 있기 때문에 잔여분 제대로 계산되게 수정함
                            if (prev.micheCount == ysRealche.count)
                            {
                                prev.orderNo = ysRealche.order_no;
                                prev.orderPrice = ysRealche.price;
                            }
                            else
                            {
                                prev.micheCount -= ysRealche.count;
                                _MODEL_TRADE.미체결리스트.Insert(0, new MicheBlock()
                                {
                                    orderNo = ysRealche.order_no,
                                    code = ysRealche.code,
                                    codename = ysRealche.codename,
                                    bidask = ysRealche.bidask,
                                    orderCount = ysRealche.count,
                                    orderPrice = ysRealche.price,
                                    micheCount = ysRealche.count
                                });
                            }
                        }
                    }
                }
                else if (ysRealche.modcan == 3)
                {
                    if (ysRealche.OAT == 'A')
                    {
                        MicheBlock[] myArrMiche = (from MicheBlock prev in _MODEL_TRADE.미체결리스트 where prev.orderNo == ysRealche.org_order_no select prev).ToArray();
                        if (myArrMiche.Length > 0)
                        {
                            MicheBlock prev = myArrMiche.First();

                            //20220616 취소확인을 받은 경우 체결 후 미체결이 없는 경우 이런식으로 해줘야 함
                            if (prev.micheCount == ysRealche.count)
                            {
                                _MODEL_TRADE.미체결리스트.Remove(prev);
                            }
                            else
                            {
                                prev.micheCount -= ysRealche.count;
                            }
                        }
                    }
                }
            }

            // The list is rebuilt as a new SortableBindingList sorted by orderNo in descending
            // order. Because _MODEL_TRADE now holds a new object, the grid has to be bound to it
            // again before it refreshes, or it would keep showing the old list.
            _MODEL_TRADE.미체결리스트 = new SortableBindingList<MicheBlock>((from MicheBlock x in _MODEL_TRADE.미체결리스트 orderby x.orderNo descending select x).ToList());
            this.gridControl미체결.DataSource = _MODEL_TRADE.미체결리스트;
            this.bandedGridView미체결.RefreshData();
        }

        /// <summary>
        /// Keeps 체결리스트 as a history in which each accepted, modified or cancelled order becomes its
        /// own row, inserted at index 0 so the newest is on top. Fills update the row of their own
        /// order number, and nothing is removed here. The list is not re-sorted afterwards, unlike
        /// the open-order list.
        /// </summary>
        void Update_Che(YS_REALCHE ysRealche)
        {
            if (ysRealche.bidask == 1)
            {
                if (ysRealche.modcan == 1)
                {
                    if (ysRealche.OAT == 'A')
                    {
                        // A new order row starts with no filled count and no fill price, and its
                        // remaining count equals the order count.
                        _MODEL_TRADE.체결리스트.Insert(0, new CheBlock()
                        {
                            orgOrderNo = ysRealche.org_order_no,
                            orderNo = ysRealche.order_no,
                            code = ysRealche.code,
                            codename = ysRealche.codename,
                            bidask = ysRealche.bidask,
                            modcan = ysRealche.modcan,
                            orderCount = ysRealche.count,
                            orderPrice = ysRealche.price,
                            chePrice = 0,
                            cheCount = 0,
                            micheCount = ysRealche.count
                        });
                    }
                    else if (ysRealche.OAT == 'T')
                    {
                        CheBlock[] myArrChe = (from CheBlock prev in _MODEL_TRADE.체결리스트 where prev.orderNo == ysRealche.order_no select prev).ToArray();
                        if (myArrChe.Length > 0)
                        {
                            CheBlock prev = myArrChe.First();
                            // cheCount and micheCount move by the same amount, so their sum stays
                            // at the order count. chePrice is overwritten by each fill, so it
                            // holds the latest fill price, not an average. For example, an order
                            // of 10 filled 3 at 100 and then 7 at 101 ends with cheCount 10,
                            // micheCount 0 and chePrice 101.
                            prev.cheCount += ysRealche.count;
                            prev.micheCount -= ysRealche.count;
                            prev.chePrice = ysRealche.price;
                            // A negative remainder means more was filled than this row had left,
                            // so a fresh ACCOUNT_CHE request is sent to the connection with this
                            // page as the receiver.
                            if (prev.micheCount < 0) _Main._YConnect.RequestY(YREQTYPE.ACCOUNT_CHE, this, "", "", true);
                        }
                    }
                }
                else if (ysRealche.modcan == 2)
                {
                    if (ysRealche.OAT == 'A')
                    {
                        // A modification adds a new row under the new order number, keeping
                        // org_order_no so it can be traced back to the order it changed. It also
                        // takes the modified count away from the remainder of the earlier row.
                        CheBlock[] myArrChe = (from CheBlock prev in _MODEL_TRADE.체결리스트 where prev.orderNo == ysRealche.org_order_no select prev).ToArray();
                        if (myArrChe.Length > 0)
                        {
                            CheBlock prev = myArrChe.First();
                            // Both branches insert the same new row. A full modification sets the
                            // earlier row's remainder to 0 directly, and a partial one subtracts
                            // from it, so a remainder of 10 modified by 4 leaves 6.
                            if (prev.micheCount == ysRealche.count)
                            {
                                _MODEL_TRADE.체결리스트.Insert(0, new CheBlock()
                                {
                                    orgOrderNo = ysRealche.org_order_no,
                                    orderNo = ysRealche.order_no,
                                    code = ysRealche.code,
                                    codename = ysRealche.codename,
                                    bidask = ysRealche.bidask,
                                    modcan = ysRealche.modcan,
                                    orderPrice = ysRealche.price,
                                    orderCount = ysRealche.count,
                                    micheCount = ysRealche.count
                                });
                                prev.micheCount = 0;
                            }
                            else
                            {
                                _MODEL_TRADE.체결리스트.Insert(0, new CheBlock()
                                {
                                    orgOrderNo = ysRealche.org_order_no,
                                    orderNo = ysRealche.order_no,
                                    code = ysRealche.code,
                                    codename = ysRealche.codename,
                                    bidask = ysRealche.bidask,
                                    modcan = ysRealche.modcan,
                                    orderPrice = ysRealche.price,
                                    orderCount = ysRealche.count,
                                    micheCount = ysRealche.count
                                });
                                prev.micheCount -= ysRealche.count;
                            }
                        }
                    }
                }
                else if (ysRealche.modcan == 3)
                {
                    if (ysRealche.OAT == 'A')
                    {
                        CheBlock[] myArrChe = (from CheBlock prev in _MODEL_TRADE.체결리스트 where prev.orderNo == ysRealche.org_order_no select prev).ToArray();
                        if (myArrChe.Length > 0)
                        {
                            CheBlock prev = myArrChe.First();
                            // A cancel is recorded as its own row with a remaining count of 0, so
                            // it never takes fills. The earlier row then loses the cancelled
                            // count.
                            _MODEL_TRADE.체결리스트.Insert(0, new CheBlock()
                            {
                                orgOrderNo = ysRealche.org_order_no,
                                orderNo = ysRealche.order_no,
                                code = ysRealche.code,
                                codename = ysRealche.codename,
                                bidask = ysRealche.bidask,
                                modcan = ysRealche.modcan,
                                orderCount = ysRealche.count,
                                orderPrice = ysRealche.price,
                                micheCount = 0
                            });
                            // A cancel that matches the whole remainder sets it to 0; a partial
                            // cancel subtracts, so cancelling 3 of 8 leaves 5.
                            if (prev.micheCount == ysRealche.count)
                            {
                                prev.micheCount = 0;
                            }
                            else
                            {
                                prev.micheCount -= ysRealche.count;
                            }
                        }
                    }
                }
            }
            else if (ysRealche.bidask == 2)
            {
                // The bidask 2 branch mirrors the bidask 1 branch, including the ACCOUNT_CHE
                // request when a fill drives the remainder below zero.
                if (ysRealche.modcan == 1)
                {
                    if (ysRealche.OAT == 'A')
                    {
                        _MODEL_TRADE.체결리스트.Insert(0, new CheBlock()
                        {
                            orgOrderNo = ysRealche.org_order_no,
                            orderNo = ysRealche.order_no,
                            code = ysRealche.code,
                            codename = ysRealche.codename,
                            bidask = ysRealche.bidask,
                            modcan = ysRealche.modcan,
                            orderCount = ysRealche.count,
                            orderPrice = ysRealche.price,
                            cheCount = 0,
                            chePrice = 0,
                            micheCount = ysRealche.count
                        });
                    }
                    else if (ysRealche.OAT == 'T')
                    {
                        CheBlock[] myArrChe = (from CheBlock prev in _MODEL_TRADE.체결리스트 where prev.orderNo == ysRealche.order_no select prev).ToArray();
                        if (myArrChe.Length > 0)
                        {
                            CheBlock prev = myArrChe.First();
                            prev.cheCount += ysRealche.count;
                            prev.micheCount -= ysRealche.count;
                            prev.chePrice = ysRealche.price;
                            if (prev.micheCount < 0) _Main._YConnect.RequestY(YREQTYPE.ACCOUNT_CHE, this, "", "", true);
                        }
                    }
                }
                else if (ysRealche.modcan == 2)
                {
                    if (ysRealche.OAT == 'A')
                    {
                        CheBlock[] myArrChe = (from CheBlock prev in _MODEL_TRADE.체결리스트 where prev.orderNo == ysRealche.org_order_no select prev).ToArray();
                        if (myArrChe.Length > 0)
                        {
                            CheBlock prev = myArrChe.First();
                            if (prev.micheCount == ysRealche.count)
                            {
                                _MODEL_TRADE.체결리스트.Insert(0, new CheBlock()
                                {
                                    orgOrderNo = ysRealche.org_order_no,
                                    orderNo = ysRealche.order_no,
                                    code = ysRealche.code,
                                    codename = ysRealche.codename,
                                    bidask = ysRealche.bidask,
                                    modcan = ysRealche.modcan,
                                    orderPrice = ysRealche.price,
                                    orderCount = ysRealche.count,
                                    micheCount = ysRealche.count
                                });
                                prev.micheCount = 0;
                            }
                            else
                            {
                                _MODEL_TRADE.체결리스트.Insert(0, new CheBlock()
                                {
                                    orgOrderNo = ysRealche.org_order_no,
                                    orderNo = ysRealche.order_no,
                                    code = ysRealche.code,
                                    codename = ysRealche.codename,
                                    bidask = ysRealche.bidask,
                                    modcan = ysRealche.modcan,
                                    orderPrice = ysRealche.price,
                                    orderCount = ysRealche.count,
                                    micheCount = ysRealche.count
                                });
                                prev.micheCount -= ysRealche.count;
                            }
                        }
                    }
                }
                else if (ysRealche.modcan == 3)
                {
                    if (ysRealche.OAT == 'A')
                    {
                        CheBlock[] myArrChe = (from CheBlock prev in _MODEL_TRADE.체결리스트 where prev.orderNo == ysRealche.org_order_no select prev).ToArray();
                        if (myArrChe.Length > 0)
                        {
                            CheBlock prev = myArrChe.First();
                            _MODEL_TRADE.체결리스트.Insert(0, new CheBlock()
                            {
                                orgOrderNo = ysRealche.org_order_no,
                                orderNo = ysRealche.order_no,
                                code = ysRealche.code,
                                codename = ysRealche.codename,
                                bidask = ysRealche.bidask,
                                modcan = ysRealche.modcan,
                                orderCount = ysRealche.count,
                                orderPrice = ysRealche.price,
                                micheCount = 0
                            });
                            if (prev.micheCount == ysRealche.count)
                            {
                                prev.micheCount = 0;
                            }
                            else
                            {
                                prev.micheCount -= ysRealche.count;
                            }
                        }
                    }
                }
            }
            // Here the grid is only refreshed and not bound again, because 체결리스트 was changed in
            // place and is still the same object.
            this.bandedGridView체결내역.RefreshData();
        }
    }
}
