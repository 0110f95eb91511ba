/*
 * Wires the DevExpress grids, tab control and buttons of a page that keeps per-code split watch
 * prices, and starts its real-time refresh loop. Three grids share `_MODEL_NOTIFY`: an overall
 * list backed by `_TOTAL_NOTI_INFOs`, a base list for the selected code and an additional list of
 * candidate prices. A committed price edit in the base grid flows into the overall list and into
 * any running split-buy block, which is recalculated and saved. The code's entries are then
 * re-sorted by price and renumbered. Clicking "추가" in the additional grid appends a new entry to
 * the overall list and saves it. `NextStep` subscribes every listed code and starts a thread-pool
 * loop that drains `realQueue` onto the UI thread every three seconds.
 */
using CommonControlLibrary;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraTab;
using renrirel.Structs;
using renrirel.GarneriaAPI;
using renrirel.GarneriaAPI.Data;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Linq;
using System.Runtime.ConstrainedExecution;
using System.Threading;
using System.Windows.Forms;

namespace renrirel.Page
{
    public partial class Page_Content_Noti : UserControl, ICanReceive_YOAData
    {
        /// <summary>
        /// Attaches every handler with `+=`, so each call adds another full set and one event then
        /// runs its logic that many times. It should therefore run once per page instance.
        /// </summary>
        private void EventSetting()
        {
            // Both per-code grids route empty-grid painting through the same
            // `CustomDrawEmptyForeground` method, so they show one shared empty-state look.
            gridView개별분할가기본.CustomDrawEmptyForeground += (sender, e) => CustomDrawEmptyForeground(sender, e);
            gridView개별분할가추가.CustomDrawEmptyForeground += (sender, e) => CustomDrawEmptyForeground(sender, e);
            gridView전체분할가.CustomDrawCell += (s, e) =>
            {
                // Changes only the displayed text of the order column. The bound value stays
                // numeric, so sorting and the renumbering below still see 0.
                if (e.Column.FieldName == "order")
                {
                    if (e.CellValue == null)
                        return;

                    // Order 0 marks a code's first split entry, as the renumbering further down
                    // shows, so it is labelled "최초분할" instead of showing the digit.
                    if (e.CellValue.ToString() == "0")
                        e.DisplayText = "최초분할";
                }
            };

            // The editor's proposed value is not used. The stored flag of the focused row is read
            // and written back negated, so each change request toggles `bUse` once.
            gridView개별분할가기본.CellValueChanging += (s, e) =>
            {
                if (e.Column.FieldName == "bUse")
                {
                    // The direct cast to `bool` assumes the focused row exists and its `bUse` cell
                    // holds a boolean.
                    bool bUse = (bool)gridView개별분할가기본.GetFocusedRowCellValue("bUse");
                    gridView개별분할가기본.SetFocusedRowCellValue("bUse", !bUse);
                }
            };

            gridView개별분할가추가.CellValueChanging += (s, e) =>
            {
                if (e.Column.FieldName == "bUse")
                {
                    bool bUse = (bool)gridView개별분할가추가.GetFocusedRowCellValue("bUse");
                    gridView개별분할가추가.SetFocusedRowCellValue("bUse", !bUse);
                }
            };

            xtraTabControl분할가탭.SelectedPageChanged += (s, e) =>
            {
                if (e != null && e.Page != e.PrevPage)
                {
                    if (e.Page.Text.Contains("기본"))
                    {
                    }
                }
            };

            // Decides per cell whether an in-place editor may open in the base grid.
            gridView개별분할가기본.ShowingEditor += (s, e) =>
            {
                GridView view = s as GridView;

                // A watch price that `IS_REACHED` reports as already hit for this code stays
                // locked, so a triggered level cannot be moved.
                if (gridView개별분할가기본.FocusedColumn.FieldName == "watchPrice")
                {
                    Structs.NOTI_INFO info = view.GetRow(gridView개별분할가기본.FocusedRowHandle) as Structs.NOTI_INFO;

                    if (IS_REACHED(info.code, info.watchPrice))
                    {
                        //기준가에 도달하였으므로 수정할 수 없습니다.
                        e.Cancel = true;
                    }
                }

                else if (gridView개별분할가기본.FocusedColumn.FieldName == "bUse")
                {
                    // `bUse` never gets a regular editor here. Its state changes only through the
                    // toggle in `CellValueChanging`.
                    e.Cancel = true;
                }
            };

            gridView개별분할가추가.ShowingEditor += (s, e) =>
            {
                GridView view = s as GridView;

                if (gridView개별분할가추가.FocusedColumn.FieldName == "bUse")
                {
                    e.Cancel = true;
                }
            };

            // Editor buttons, such as the check boxes chosen in `CustomRowCellEdit`, are drawn in
            // every row instead of only the focused cell.
            gridView개별분할가기본.OptionsView.ShowButtonMode = ShowButtonModeEnum.ShowAlways;
            gridView개별분할가추가.OptionsView.ShowButtonMode = ShowButtonModeEnum.ShowAlways;

            // The grid raises `CustomRowCellEdit` whenever it picks an editor for a cell,
            // including during repaints. The `watchPrice` branch uses it to notice a committed
            // price change by comparing the row's `prevWatchPrice` with its current `watchPrice`.
            // It then resets `prevWatchPrice` at the end so the same change is not processed
            // twice.
            gridView개별분할가기본.CustomRowCellEdit += (s, e) =>
            {
                if (e.Column.FieldName == "watchPrice")
                {
                    GridView view = s as GridView;

                    Structs.NOTI_INFO ni = view.GetRow(e.RowHandle) as Structs.NOTI_INFO;

                    if (ni == null)
                        return;

                    // The work runs only after an earlier price was recorded (`prevWatchPrice`
                    // above 0) and the bound value now differs. A row whose previous price is 0 is
                    // never propagated by this branch.
                    if (ni.prevWatchPrice > 0 && !System.Math.Equals(ni.prevWatchPrice, ni.watchPrice))
                    {
                        double newPrice = System.Convert.ToDouble(e.CellValue);

                        // A zero or negative entry is rejected by putting the previous price back
                        // on the row.
                        if (newPrice <= 0)
                        {
                            ni.watchPrice = ni.prevWatchPrice;
                        }

                        else
                        {
                            // The edited row matches itself, so more than one hit means another
                            // base row for the same code already holds this price. For example,
                            // rows at 10,000 and 9,000 with the second changed to 10,000 give two
                            // hits, and the edit is reverted.
                            Structs.NOTI_INFO[] infos = _MODEL_NOTIFY._SINGLE_NOTI_INFOs_기본.Where(tni => tni.code == ni.code && tni.watchPrice == ni.watchPrice).ToArray();

                            if (infos.Length > 1)
                            {
                                //중복으로 등록된 경우이므로 이전상태로 되돌림
                                Utils.MessageBoxShow("이미 설정된 가격입니다.");
                                ni.watchPrice = ni.prevWatchPrice;
                                // After the revert both fields hold the old price, so the
                                // comparison above no longer sees a pending change.
                                ni.prevWatchPrice = ni.watchPrice;
                            }

                            else
                            {
                                Structs.WAIT_SPLIT_BLOCK buyBlock = null;

                                //분할매수 하는 종목이면 매수가도 변경해줘야 한다.
                                if (_Main._Page3_GetStock._Page3_GetStock_LFold._Page_Content_Trade.CheckBuyTrackCode(ni.code, out buyBlock))
                                {
                                    // 근데 다 수정하면 안된다. 이미 완료한 인덱스는 건드리지 말아야 한다.

                                    Structs.NOTI_INFO[] completeNIs = _MODEL_NOTIFY._TOTAL_NOTI_INFOs.Where(tni => tni.code == ni.code && tni.watchPrice == ni.prevWatchPrice).ToArray();

                                    // Finds the overall entries still at the old price. The first
                                    // one's order gives the split step that this price belongs to.
                                    if (completeNIs.Length > 0)
                                    {
                                        int splitOrder = completeNIs.First().order;

                                        // Steps numbered up to `completeCount` have already
                                        // executed. For example, with `completeCount` 2, an entry
                                        // of order 1 or 2 is refused and reverted, while order 3
                                        // may still be moved.
                                        if (splitOrder <= buyBlock.completeCount)
                                        {
                                            Utils.MessageBoxShow("이미 완료된 분할매수단계 가격이므로 수정할 수 없습니다.");
                                            ni.watchPrice = ni.prevWatchPrice;
                                            ni.prevWatchPrice = ni.watchPrice;
                                            return;
                                        }

                                        // Only the first detail block at the old price is moved.
                                        // Its amount is recomputed as shares times the new price,
                                        // truncated to a whole number: 10 shares at 9,500 gives
                                        // 95,000.
                                        foreach (Structs.PORT_SPLIT_BLOCK block in buyBlock.psbDetails)
                                        {
                                            if (block.splitPrice == ni.prevWatchPrice)
                                            {
                                                block.splitPrice = ni.watchPrice;
                                                block.splitMoney = (long)(block.splitStocks * block.splitPrice);
                                                break;
                                            }
                                        }

                                        //수정된 감시가로 분할정보 리얼계산해준다.
                                        JanBlock[] janBlocks = _Main._Page3_GetStock._Page3_GetStock_LFold._Page_Content_Trade._MODEL_TRADE.잔고리스트.Where(janBlock => janBlock.code == ni.code).ToArray();

                                        // The split plan is recalculated against this code's
                                        // current balance entries from the trade model, so the
                                        // changed step is reflected in what remains to buy.
                                        buyBlock.잔고반영분할정보계산(janBlocks);

                                        // Saves the updated waiting split list first and then
                                        // reapplies the stored buy split values, so the split-ask
                                        // page shows the new price.
                                        _Main._Page3_GetStock._Page3_GetStock_LFold._Page_Content_SplitAsk.Save대기분할리스트();
                                        _Main._Page3_GetStock._Page3_GetStock_LFold._Page_Content_SplitAsk.저장된매수분할값세팅();
                                    }
                                }

                                // This lookup also runs when the code is not in a split buy. It
                                // moves the first overall entry at the old price to the new price.
                                Structs.NOTI_INFO[] infos2 = _MODEL_NOTIFY._TOTAL_NOTI_INFOs.Where(tni => tni.code == ni.code && tni.watchPrice == ni.prevWatchPrice).ToArray();

                                if (infos2.Length > 0)
                                {
                                    infos2[0].watchPrice = ni.watchPrice;

                                    //최초분할가 수정이면 order정보 새로그려준다.
                                    bool bContainFirstNI = false;

                                    // This is checked before renumbering, while the orders are
                                    // still the old ones. It decides whether the code's numbering
                                    // starts at 0 or at 1.
                                    if (_MODEL_NOTIFY._TOTAL_NOTI_INFOs.Where(tni => tni.code == ni.code && tni.order == 0).ToArray().Length > 0)
                                        bContainFirstNI = true;

                                    // Prices are ordered from highest to lowest. For example,
                                    // entries 10,000(0), 9,000(1) and 8,000(2) with 9,000 moved to
                                    // 7,500 become 10,000(0), 8,000(1) and 7,500(2).
                                    NOTI_INFO[] sorteds = _MODEL_NOTIFY._TOTAL_NOTI_INFOs.Where(tni => tni.code == ni.code).OrderByDescending(tni => tni.watchPrice).ToArray();

                                    //지운다음 sort 해야된다.
                                    foreach (NOTI_INFO info in sorteds)
                                    {
                                        // Removing and re-adding the code's entries puts them at
                                        // the end of the overall list in sorted order, so the list
                                        // order follows the new numbering.
                                        _MODEL_NOTIFY._TOTAL_NOTI_INFOs.Remove(info);
                                    }

                                    if (bContainFirstNI)
                                    {
                                        for (int i = 0; i < sorteds.Length; i++)
                                            sorteds[i].order = i;
                                    }

                                    else
                                    {
                                        for (int i = 0; i < sorteds.Length; i++)
                                            sorteds[i].order = i + 1;
                                    }

                                    foreach (NOTI_INFO info in sorteds)
                                    {
                                        _MODEL_NOTIFY._TOTAL_NOTI_INFOs.Add(info);
                                    }

                                    RefreshGroupPanel();

                                    // Moves focus off the edited row so the grid does not keep it
                                    // focused after the underlying list was reshuffled.
                                    view.FocusInvalidRow();
                                }

                                // This runs on every accepted path, including when no overall
                                // entry matched. The next `CustomRowCellEdit` call then sees no
                                // pending change.
                                ni.prevWatchPrice = ni.watchPrice;
                            }
                        }
                    }
                }

                else if (e.Column.FieldName == "bUse")
                {
                    GridView view = s as GridView;

                    Structs.NOTI_INFO ni = view.GetRow(e.RowHandle) as Structs.NOTI_INFO;

                    // A reached price gets a read-only radio-style check, so its use state cannot
                    // be switched. Any other price gets the same editor in editable form.
                    if (IS_REACHED(ni.code, ni.watchPrice))
                    {
                        RepositoryItemCheckEdit chk1 = new RepositoryItemCheckEdit();
                        chk1.CheckBoxOptions.Style = CheckBoxStyle.SvgRadio1;
                        chk1.ReadOnly = true;
                        chk1.ValueChecked = true;
                        chk1.ValueUnchecked = false;
                        e.RepositoryItem = chk1;
                    }

                    else
                    {
                        RepositoryItemCheckEdit chk2 = new RepositoryItemCheckEdit();
                        chk2.CheckBoxOptions.Style = CheckBoxStyle.SvgRadio1;
                        chk2.ReadOnly = false;
                        chk2.ValueChecked = true;
                        chk2.ValueUnchecked = false;
                        e.RepositoryItem = chk2;
                    }
                }
            };

            // In the additional grid, a price change does not touch the overall list. It only
            // resets an invalid price or derives `bUse` from the code's tracking state.
            gridView개별분할가추가.CustomRowCellEdit += (s, e) =>
            {
                if (e.Column.FieldName == "watchPrice")
                {
                    GridView view = s as GridView;

                    Structs.NOTI_INFO ni = view.GetRow(e.RowHandle) as Structs.NOTI_INFO;

                    if (ni == null)
                        return;

                    if (e.Column.FieldName == "watchPrice")
                    {
                        double newPrice = System.Convert.ToDouble(e.CellValue);

                        if (newPrice <= 0)
                        {
                            ni.watchPrice = ni.prevWatchPrice;
                        }

                        else
                        {
                            // The flag is set when this price was already reached or is already
                            // being tracked for the code, and cleared otherwise. It shows whether
                            // the candidate duplicates an existing level.
                            if (IS_REACHED(ni.code, ni.watchPrice) || IS_TRACKING(ni.code, ni.watchPrice))
                                ni.bUse = true;

                            else
                                ni.bUse = false;
                        }
                    }
                }

                else if (e.Column.FieldName == "bUse")
                {
                    GridView view = s as GridView;

                    Structs.NOTI_INFO ni = view.GetRow(e.RowHandle) as Structs.NOTI_INFO;

                    if (IS_REACHED(ni.code, ni.watchPrice))
                    {
                        RepositoryItemCheckEdit chk1 = new RepositoryItemCheckEdit();
                        // The additional grid uses the yes/no check style in an editable state for
                        // its use column.
                        chk1.CheckBoxOptions.Style = CheckBoxStyle.SvgYesNo;
                        chk1.ReadOnly = false;
                        chk1.ValueChecked = true;
                        chk1.ValueUnchecked = false;
                        e.RepositoryItem = chk1;
                    }

                    else
                    {
                        RepositoryItemCheckEdit chk2 = new RepositoryItemCheckEdit();
                        chk2.CheckBoxOptions.Style = CheckBoxStyle.SvgYesNo;
                        chk2.ReadOnly = false;
                        chk2.ValueChecked = true;
                        chk2.ValueUnchecked = false;
                        e.RepositoryItem = chk2;
                    }
                }
            };

            // After a price edit, the `bUse` and `order` cells of the same row are redrawn, so
            // their editors and text follow the renumbering done in `CustomRowCellEdit`.
            gridView개별분할가기본.CellValueChanged += (s, e) =>
            {
                if (e.Column.FieldName == "watchPrice")
                {
                    GridView view = s as GridView;

                    Structs.NOTI_INFO ni = view.GetRow(e.RowHandle) as Structs.NOTI_INFO;

                    if (e.Column.FieldName == "watchPrice")
                    {
                        gridView개별분할가기본.RefreshRowCell(e.RowHandle, gridView개별분할가기본.Columns["bUse"]);
                        gridView개별분할가기본.RefreshRowCell(e.RowHandle, gridView개별분할가기본.Columns["order"]);
                    }
                }
            };

            gridView개별분할가추가.CellValueChanged += (s, e) =>
            {
                if (e.Column.FieldName == "watchPrice")
                {
                    GridView view = s as GridView;

                    Structs.NOTI_INFO ni = view.GetRow(e.RowHandle) as Structs.NOTI_INFO;

                    if (e.Column.FieldName == "watchPrice")
                    {
                        // Same refresh for the additional grid, whose `bUse` value is recomputed
                        // from the new price.
                        gridView개별분할가추가.RefreshRowCell(e.RowHandle, gridView개별분할가추가.Columns["bUse"]);
                        gridView개별분할가추가.RefreshRowCell(e.RowHandle, gridView개별분할가추가.Columns["order"]);
                    }
                }
            };

            // Clicking a data row in the overall grid either deletes that code and price entry
            // (the "삭제" column) or loads the code into the per-code grids and switches to the
            // first tab. Group rows have negative handles and are skipped.
            gridView전체분할가.RowCellClick += (sender, e) =>
            {
                GridView view = sender as GridView;

                if (view.FocusedRowHandle < 0)
                    return;

                string code = gridView전체분할가.GetFocusedRowCellValue("code") as string;
                string codename = gridView전체분할가.GetFocusedRowCellValue("codename") as string;
                // The cast to `double` requires the focused row's `watchPrice` cell to hold a
                // value.
                double watchPrice = (double)gridView전체분할가.GetFocusedRowCellValue("watchPrice");

                if (code != null)
                {
                    if (e.Column.Caption == "삭제")
                    {
                        // Removal is keyed by the code and watch price pair, not by row position.
                        Remove(code, watchPrice);
                    }

                    else
                    {
                        전체에서가져오기(code, codename);
                        xtraTabControl분할가탭.SelectedTabPageIndex = 0;
                    }
                }
            };

            // Clicking the "추가" column promotes an additional candidate price into the overall
            // list. The guards run in order: the current code must already be tracked, the
            // additional list must be non-empty, the price must not already be tracked, and the
            // code must not be in a split buy.
            gridView개별분할가추가.RowCellClick += (sender, e) =>
            {
                GridView view = sender as GridView;

                if (view.FocusedRowHandle < 0)
                    return;

                string code = gridView개별분할가추가.GetFocusedRowCellValue("code") as string;
                string codename = gridView개별분할가추가.GetFocusedRowCellValue("codename") as string;
                double watchPrice = (double)gridView개별분할가추가.GetFocusedRowCellValue("watchPrice");

                if (code != null)
                {
                    if (e.Column.Caption == "추가")
                    {
                        //최초 감시가가 없이는 추가분할 감시가를 설정할 수 없습니다.
                        if (!IS_TRACKING(_MODEL_NOTIFY.CODE))
                        {
                            Utils.MessageBoxShow("기본 감시가를 먼저 설정 후 저장해주세요.");
                            return;
                        }

                        //추가된 감시가가 없는 경우라면. 추가하지 말아주세요.
                        if (_MODEL_NOTIFY._SINGLE_NOTI_INFOs_추가.Count == 0)
                        {
                            Utils.MessageBoxShow("추가할 감시가가 없습니다.");
                            return;
                        }

                        //이미 등록된 감시가
                        if (IS_TRACKING(code, watchPrice))
                        {
                            Utils.MessageBoxShow("감시중인 가격을 중복 설정할 수 없습니다.");
                            return;
                        }

                        Structs.WAIT_SPLIT_BLOCK buyBlock = null;

                        // Codes in an active split buy are refused, because their split plan is
                        // tied to the existing price steps.
                        if (_Main._Page3_GetStock._Page3_GetStock_LFold._Page_Content_Trade.CheckBuyTrackCode(code, out buyBlock))
                        {
                            Utils.MessageBoxShow("분할매수 진행중인 종목으로 분할가를 추가할 수 없습니다.");
                            return;
                        }

                        // The entry records the current price of the selected code at registration
                        // time.
                        double srchPrice = _Main.현재가가져오기(_MODEL_NOTIFY.CODE);

                        NOTI_INFO ni = new NOTI_INFO();
                        ni.code = code;
                        ni.codename = codename;
                        ni.watchPrice = watchPrice;
                        ni.bUse = false;
                        ni.registTime = DateTime.Now;
                        ni.price = srchPrice;
                        ni.bReach = false;
                        ni.reachTime = new DateTime();

                        bool bContainFirstNI = false;

                        if (_MODEL_NOTIFY._TOTAL_NOTI_INFOs.Where(tni => tni.code == _MODEL_NOTIFY.CODE && tni.order == 0).ToArray().Length > 0)
                            bContainFirstNI = true;

                        //최초항목 포함여부 체크
                        if (bContainFirstNI)
                        {
                            // This starting order is provisional. The renumbering loop below
                            // overwrites it. For example, with three existing entries where the
                            // first one has order 0, the new entry starts at 3.
                            ni.order = _MODEL_NOTIFY._TOTAL_NOTI_INFOs.Where(tni => tni.code == code).ToArray().Length;
                            // Only a new entry added when a first entry already exists is marked
                            // hidden.
                            ni.isHide = true;
                        }

                        else
                        {
                            ni.order = _MODEL_NOTIFY._TOTAL_NOTI_INFOs.Where(tni => tni.code == code).ToArray().Length + 1;
                        }

                        _MODEL_NOTIFY._TOTAL_NOTI_INFOs.Add(ni);

                        string msg = string.Format("{0}({1}) 추가분할 감시가({2:N0})를 설정하였습니다.",ni.codename, ni.code, ni.watchPrice);

                        _Main.WRITE_LOG(LOG_CATEGORY.SET, msg);

                        // Ascending then reversed gives highest price first. Among equal prices,
                        // the reversal also flips their original relative order.
                        NOTI_INFO[] sorteds = _MODEL_NOTIFY._TOTAL_NOTI_INFOs.Where(tni => tni.code == _MODEL_NOTIFY.CODE).OrderBy(tni => tni.watchPrice).Reverse().ToArray();

                        //최초감시가 있으면 index 0 = 최초
                        if (bContainFirstNI)
                        {
                            // With a first entry present, numbering restarts at 0 from the highest
                            // price. For example, 10,000, 9,500 and new 9,200 become 0, 1 and 2.
                            // Without one, the same prices become 1, 2 and 3.
                            for (int i = 0; i < sorteds.Length; i++)
                            {
                                sorteds[i].order = i;
                            }
                        }

                        //아니면 1이 최초.
                        else
                        {
                            for (int i = 0; i < sorteds.Length; i++)
                            {
                                sorteds[i].order = i + 1;
                            }
                        }

                        // Reloads the per-code grids from the overall list and saves it, so the
                        // grids and the stored list both contain the new entry.
                        전체에서가져오기(_MODEL_NOTIFY.CODE, _MODEL_NOTIFY.CODENAME);

                        gridView개별분할가기본.RefreshData();
                        gridView개별분할가추가.RefreshData();

                        Noti_Save();

                        //그룹정보의 픽스드를 갱신시킨다. 약간 해킹인데ㅜㅜㅜㅜ
                        gridView전체분할가.OptionsBehavior.AllowFixedGroups = DevExpress.Utils.DefaultBoolean.False;
                        gridView전체분할가.OptionsBehavior.AllowFixedGroups = DevExpress.Utils.DefaultBoolean.True;
                    }
                }
            };

            //행을 선택했을 때 종목정보 패널로 연결
            gridView전체분할가.RowClick += (sender, e) =>
            {
                // A negative handle is a group row. Its display text is parsed to find the code,
                // which is then opened in the info panel.
                if (e.RowHandle < 0)
                {
                    string xval = gridView전체분할가.GetGroupRowDisplayText(e.RowHandle);

                    Trace.WriteLine(xval);

                    // Takes the last eight characters of the group text and keeps the six between
                    // their first and last. For example, a tail `X123456Y` yields `123456`. Group
                    // text shorter than eight characters would make `Substring` throw.
                    string preXval = xval.Substring(xval.Length - 8, 8);
                    preXval = preXval.Substring(1, 6);

                    string toval = xval.Substring(0, xval.Length - 8);

                    _Main._Page3_GetStock._Page3_GetStock_RFold._Page_Content_Info.RequestNewCodeKey(preXval);                    
                }
            };

            simpleButton저장하기.Click += (s, e) =>
            {
                // Saves the prices currently loaded into the per-code grids.
                가져온분할가저장하기();
            };

            simpleButton추가하기.Click += (s, e) => 
            {
            };
        }

        private void RefreshSort전체분할가(NOTI_INFO info)
        {
            NOTI_INFO[] infos = _MODEL_NOTIFY._TOTAL_NOTI_INFOs.Where(x => x == info).ToArray();
            if(infos.Length > 0)
            {

            }
        }

        private void Page3_GetStock_RFold_Noti_Load(object sender, EventArgs e)
        {
            // Reuses the info page's model objects instead of creating new ones, so both pages
            // read and update the same result and code data.
            _MODEL_RESULT_INFO = this._Main._Page3_GetStock._Page3_GetStock_RFold._Page_Content_Info._MODEL_RESULT_INFO;
            _MODEL_CODE_INFO = this._Main._Page3_GetStock._Page3_GetStock_RFold._Page_Content_Info._MODEL_CODE_INFO;
        }

        /// <summary>
        /// Call this after the page is set up. It requests info and a real-time price feed for
        /// every entry in the overall list, then starts the background drawing loop.
        /// </summary>
        public void NextStep()
        {
            List<string> codes = new List<string>();

            // Iterates over a snapshot copy, so the list can change while the requests go out. A
            // code listed under several prices is requested once per entry.
            foreach (NOTI_INFO ni in _MODEL_NOTIFY._TOTAL_NOTI_INFOs.ToArray())
            {
                this._Main._YConnect.RequestY(YREQTYPE.INFO, this, ni.code);
                this._Main._YConnect.RealRegister(REALTYPE.PRICE, ni.code, this);
            }

            if (codes.Count > 0)
            {
                string code = string.Join(";", codes) + ";";

                YS_CallObject http_garneria = new YS_CallObject
                {
                    caller = this,
                    func = YS_FUNC.RequestPrice,
                    code = code,
                    tr = "309002"
                };

                codes.Clear();
            }

            // Restores the expand-panel layout before live data starts arriving.
            LoadExpandPanelSetting();

            //해당 캔버스 뿌려주는 작업 쓰레드풀로 돌림
            ThreadPool.QueueUserWorkItem(obj =>
            {
                var token = (CancellationToken)obj;

                while (!token.IsCancellationRequested)
                {
                    //data queue에 데이터가 있으면!?
                    if (realQueue.Count > 0)
                    {
                        List<CODE_INFO> codeinfos = new List<CODE_INFO>(); ;

                        // The queue is copied and emptied inside the lock. Drawing then happens
                        // outside the lock, so code that adds to `realQueue` under the same lock
                        // is not held up while the UI draws.
                        lock (realQueue)
                        {
                            codeinfos.AddRange(realQueue);
                            realQueue.RemoveRange(0, realQueue.Count);
                        }

                        // Drawing is handed to the page's UI thread through `Utils.InvokeAction`,
                        // because grid and control updates must not run on the pool thread.
                        Utils.InvokeAction(this, () =>
                        {
                            //codeinfos에 queue 데이터 뿌려주기
                            foreach (var newinfo in codeinfos)
                            {
                                DrawSingleData(newinfo);
                            }
                        });
                    }

                    // Batches real-time updates into one redraw pass every three seconds. Several
                    // updates for the same code arriving in one interval are each drawn in arrival
                    // order.
                    Thread.Sleep(3000);
                }
            }, _Main.CancelTokenSource.Token);
        }
    }
}
