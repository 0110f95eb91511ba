/*
 * Keeps the watch-price entries in _MODEL_NOTIFY._TOTAL_NOTI_INFOs for stock codes: it checks
 * whether a code or code/price pair is already watched, replaces a code's entries with split-buy
 * prices from a WAIT_SPLIT_BLOCK, and moves rows of the 기본 grid into the total list. After
 * changing that list, the methods refresh the per-code grids, register the code for real-time
 * prices through _Main._YConnect and call Noti_Save. A second strand records which group rows of
 * three grid views are expanded, keyed by view number and group print value, in
 * _admin_expandGroupPanel. That record is saved to expandsetting.json in the startup folder and
 * reapplied by RefreshGroupPanel. The class also copies close prices from multi-quote callbacks
 * into matching entries, and forwards mouse-downs from its child controls to its own OnMouseDown.
 */
using DevExpress.XtraCharts;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using renrirel.Structs;
using System.IO;
using System.Linq;
using System.Media;
using System.Timers;
using System.Windows.Forms;
using Timers = System.Timers;
using CommonControlLibrary;
using DevExpress.XtraGrid;

namespace renrirel.Page
{
    public partial class Page_Content_Noti : UserControl, ICanReceive_YOAData
    {
        // =============================================
        // 코드 중복체크
        // =============================================
        // 코드 감시 추적값 리턴
        public bool IS_TRACKING(string code)
        {
            // Matches on code alone, so any entry for the code counts as tracked, whatever its
            // price or flags.
            NOTI_INFO[] items = _MODEL_NOTIFY._TOTAL_NOTI_INFOs.Where(ni => ni.code == code).ToArray();
            if (items.Length != 0) return true;
            else return false;
        }

        // 코드 감시 추적값 리턴
        public bool IS_TRACKING(string code, double watchPrice)
        {
            // The watch price is compared with exact double equality, so the pair only matches
            // when the stored value is bit-for-bit the same.
            NOTI_INFO[] items = _MODEL_NOTIFY._TOTAL_NOTI_INFOs.Where(ni => ni.code == code  && ni.watchPrice == watchPrice).ToArray();
            if (items.Length != 0) return true;
            else return false;
        }

        public void REMOVE_BY_CODE(string code)
        {
            string name = "";
            // The matches are copied to an array first, because removing from the BindingList
            // while enumerating the live Where query would invalidate the enumeration.
            NOTI_INFO[] items = _MODEL_NOTIFY._TOTAL_NOTI_INFOs.Where(ni => ni.code == code).ToArray();
            if (items.Length != 0)
            {
                string strLOG = string.Format("{0}({1}) 감시가를 모두 삭제합니다.", name, code);
                _Main.WRITE_LOG(LOG_CATEGORY.DELETE, strLOG);

                foreach (var item in items)
                {
                    _MODEL_NOTIFY._TOTAL_NOTI_INFOs.Remove(item);

                    strLOG = string.Format("{0}({1}) 감시가({2:N0})를 삭제하였습니다.", item.codename, item.code, item.watchPrice);
                    _Main.WRITE_LOG(LOG_CATEGORY.DELETE, strLOG);
                }
                // Saving and the grid refresh run once, after all removals and only when something
                // matched; an unknown code leaves the list, the file and the grids untouched.
                Noti_Save();
                gridView개별분할가기본.RefreshData();
                gridView개별분할가추가.RefreshData();
            }
        }

        /// <summary>
        /// 분할매수 기준가 가져오기.
        /// </summary>
        /// <param name="WSB"></param>
        public void 분할매수정보가져오기(WAIT_SPLIT_BLOCK WSB)
        {
            // 1. 일단 완전히 전체삭제.
            if (_MODEL_NOTIFY._TOTAL_NOTI_INFOs.Where(ni => ni.code == WSB.code).ToArray().Length != 0)
            {
                // Every earlier entry for the code is dropped before the split prices are added,
                // including ones already reached or in use.
                REMOVE_BY_CODE(WSB.code);
            }

            // 2. 분할매수 정보 가져오기.
            double nowprice = _Main.현재가가져오기(_MODEL_NOTIFY.CODE);
            // One entry is made per split detail, and the loop index becomes order: detail 0 is
            // logged with the 최초 prefix, and detail 2 is logged as 2분할.
            for(int i = 0; i < WSB.psbDetails.Count; i++)
            {
                double watchPrice = WSB.psbDetails[i].splitPrice;
                NOTI_INFO ni = new NOTI_INFO();
                ni.code = WSB.code;
                ni.codename = WSB.codename;

                ni.order = i;
                ni.registTime = DateTime.Now;
                ni.price = nowprice;
                ni.watchPrice = watchPrice;

                // These are the same bUse and bLock values that 가져온분할가저장하기 gives the rows it moves
                // into the total list.
                ni.bUse = false;
                ni.bLock = true;

                ni.bReach = false;
                ni.reachTime = new DateTime();

                // 추가그리드세팅 returns early for a code that has any hidden entry, so no 추가 rows are
                // filled for a code whose prices came from here.
                ni.isHide = true;

                _MODEL_NOTIFY._TOTAL_NOTI_INFOs.Add(ni);


                // 로그
                string str분할 = "분할";
                if (ni.order == 0) str분할 = "최초" + str분할;
                else str분할 = ni.order.ToString() + str분할;
                string strLOG = string.Format("{0}({1}) 분할매수 {2} 감시가({3:N0})를 설정하였습니다.", ni.codename, ni.code, str분할, ni.watchPrice);
                _Main.WRITE_LOG(LOG_CATEGORY.SET, strLOG);
            }


            // The grids are refreshed and real-time registration is done for _MODEL_NOTIFY.CODE
            // once after the loop, and Noti_Save runs last for the whole batch.
            전체에서가져오기(_MODEL_NOTIFY.CODE, _MODEL_NOTIFY.CODENAME);
            gridView개별분할가기본.RefreshData();
            gridView개별분할가추가.RefreshData();
            _Main._YConnect.RealRegister(GarneriaAPI.REALTYPE.PRICE, _MODEL_NOTIFY.CODE, this);
            Noti_Save();
        }

        /// <summary>
        /// Reads the saved state of the first block for this view and key; a pair that was never
        /// saved reads as collapsed.
        /// </summary>
        bool IsExpandPanelCode(int viewnum, string key)
        {
            ExpandBlock[] blocks = _admin_expandGroupPanel.Where(x => x.viewnum == viewnum && x.key == key).ToArray();
            if (blocks.Length != 0)
            {
                return blocks.First().isexpand;
            }
            else return false;
        }
        /// <summary>
        /// Updates the matching block in place or appends a new one, then rewrites the whole file,
        /// so every expand or collapse event costs a file write. A null or empty key is ignored, so
        /// group rows without a print value are never stored.
        /// </summary>
        void SetExpandPanelCode(int viewnum, string key, bool isexpand)
        {
            if (string.IsNullOrEmpty(key)) return;
            ExpandBlock[] blocks = _admin_expandGroupPanel.Where(x => x.viewnum == viewnum && x.key == key).ToArray();
            if (blocks.Length != 0)
            {
                blocks.First().isexpand = isexpand;
            }
            else
            {
                _admin_expandGroupPanel.Add(new ExpandBlock() { viewnum = viewnum, key = key, isexpand = isexpand });
            }
            SaveExpandPanelSetting();
        }
        /// <summary>
        /// View numbers map to grids as 0 for 전체, 1 for 기본 and 2 for 추가, and the same numbering is
        /// used in GetGroupCount and RefreshGroupPanel.
        /// </summary>
        List<(int, string)> GetGroupPanelKeyList()
        {
            List<(int, string)> keys = new List<(int, string)>();
            for (int viewnum = 0; viewnum < 3; viewnum++)
            {
                GridView view = null;
                if (viewnum == 0) view = gridView전체분할가;
                else if (viewnum == 1) view = gridView개별분할가기본;
                else if (viewnum == 2) view = gridView개별분할가추가;
                if (view == null) continue;

                // The number of handles probed equals the number of distinct codenamecode values
                // in the list bound to that view.
                int groupcount = GetGroupCount(viewnum);
                for (int i = 0; i < groupcount; i++)
                {
                    // Group row handles are negative and start at -1, so group i has handle
                    // -(i+1): i=0 gives -1 and i=2 gives -3.
                    int grouprowhandle = (i * -1) - 1;
                    string codename = Convert.ToString(view.GetGroupRowPrintValue(grouprowhandle));
                    if (string.IsNullOrEmpty(codename)) continue;
                    keys.Add((viewnum, codename));
                }
            }
            return keys;
        }
        /// <summary>
        /// Any view number other than 0, 1 or 2 leaves source null, and Select then throws
        /// ArgumentNullException; the callers here only pass 0 to 2.
        /// </summary>
        int GetGroupCount(int viewnum)
        {
            var model = _MODEL_NOTIFY;
            BindingList<NOTI_INFO> source = null;
            if (viewnum == 0) source = model._TOTAL_NOTI_INFOs;
            else if (viewnum == 1) source = model._SINGLE_NOTI_INFOs_기본;
            else if (viewnum == 2) source = model._SINGLE_NOTI_INFOs_추가;

            var items = source.Select(x => x.codenamecode).Distinct().ToArray();
            return items.Length;
        }
        void RefreshGroupPanel()
        {
            // The handlers are detached while the total grid collapses all its groups, so
            // CollapseAllGroups does not raise GroupRowCollapsed for each row and overwrite every
            // saved state with false through SetExpandPanelCode.
            gridView전체분할가.GroupRowExpanded -= gridView전체분할가_GroupRowExpanded;
            gridView전체분할가.GroupRowCollapsed -= gridView전체분할가_GroupRowCollapsed;

            gridView개별분할가추가.GroupRowExpanded -= gridView개별분할가추가_GroupRowExpanded;
            gridView개별분할가추가.GroupRowCollapsed -= gridView개별분할가추가_GroupRowCollapsed;

            gridView개별분할가기본.GroupRowExpanded -= gridView개별분할가기본_GroupRowExpanded;
            gridView개별분할가기본.GroupRowCollapsed -= gridView개별분할가기본_GroupRowCollapsed;

            gridView전체분할가.CollapseAllGroups();

            gridView전체분할가.GroupRowExpanded += gridView전체분할가_GroupRowExpanded;
            gridView전체분할가.GroupRowCollapsed += gridView전체분할가_GroupRowCollapsed;

            gridView개별분할가추가.GroupRowExpanded += gridView개별분할가추가_GroupRowExpanded;
            gridView개별분할가추가.GroupRowCollapsed += gridView개별분할가추가_GroupRowCollapsed;

            gridView개별분할가기본.GroupRowExpanded += gridView개별분할가기본_GroupRowExpanded;
            gridView개별분할가기본.GroupRowCollapsed += gridView개별분할가기본_GroupRowCollapsed;

            // The keys are gathered after the collapse, while the groups of all three views still
            // exist, so they reflect the stocks currently shown.
            var keys = GetGroupPanelKeyList();

            // The loop runs over a copy because blocks are removed from _admin_expandGroupPanel
            // inside it; these removals are not written to the file until the next
            // SaveExpandPanelSetting.
            foreach (var item in _admin_expandGroupPanel.ToArray())
            {
                bool isexpand = item.isexpand;
                string blockkey = item.key;
                int viewnum = item.viewnum;
                // A saved key survives only if the same view currently shows a group with that
                // print value, so states for stocks that are no longer watched are dropped here.
                var blockingroup = keys.Where(x => x.Item1 == viewnum && x.Item2 == blockkey).ToArray();
                // 감시종목 목록안에 없으면 삭제
                if (blockingroup.Length == 0) _admin_expandGroupPanel.Remove(item);
            }

            // Each surviving block is mapped back to its current group row handle by scanning
            // print values in the same handle order as GetGroupPanelKeyList.
            foreach (var item in _admin_expandGroupPanel)
            {
                bool isexpand = item.isexpand;
                string blockkey = item.key;
                int viewnum = item.viewnum;
                GridView view = null;
                if (viewnum == 0) view = gridView전체분할가;
                else if (viewnum == 1) view = gridView개별분할가기본;
                else if (viewnum == 2) view = gridView개별분할가추가;

                int groupcount = GetGroupCount(viewnum);
                int grouprowhandle = 0;
                for (int i = 0; i < groupcount; i++)
                {
                    int value = (i * -1) - 1;
                    string codename = Convert.ToString(view.GetGroupRowPrintValue(value));
                    if (string.IsNullOrEmpty(codename)) continue;
                    if (blockkey == codename)
                    {
                        grouprowhandle = value;
                        break;
                    }
                }

                // The handle stays 0 when no group's print value matches the saved key, and 0 is
                // a data row, so only negative handles are expanded or collapsed.
                if (grouprowhandle < 0)
                {
                    view.GridControl.InvokeAction(() =>
                    {
                        if (isexpand) view.ExpandGroupRow(grouprowhandle);
                        else view.CollapseGroupRow(grouprowhandle);
                    });
                }
            }
        }
        /// <summary>
        /// Removes blocks with this key from all three views alike, and saves even when nothing
        /// matched.
        /// </summary>
        void DelExpandPanelCode(string code)
        {
            var items = _admin_expandGroupPanel.Where(x => x.key == code).ToArray();
            foreach (var item in items) _admin_expandGroupPanel.Remove(item);
            SaveExpandPanelSetting();
        }

        /// <summary>
        /// Serializes each block through SaveJson into one JSON array and overwrites the file; an
        /// empty list writes [].
        /// </summary>
        void SaveExpandPanelSetting()
        {
            string path = Application.StartupPath + "/expandsetting.json";
            if (!File.Exists(path))
                File.Create(path).Close();

            JArray jarr = new JArray();
            foreach (var item in _admin_expandGroupPanel)
            {
                jarr.Add(item.SaveJson());
            }
            File.WriteAllText(path, jarr.ToString());
        }

        /// <summary>
        /// A missing file or text that fails to parse leaves the list unchanged and skips
        /// RefreshGroupPanel. Each element is cast to JObject, so a non-object element throws
        /// InvalidCastException.
        /// </summary>
        void LoadExpandPanelSetting()
        {
            string path = Application.StartupPath + "/expandsetting.json";
            if (!File.Exists(path))
                return;

            string text = File.ReadAllText(path);
            JArray jarr = null;
            try
            {
                jarr = JArray.Parse(text);
            }
            catch (Exception) { }
            if (jarr == null) return;

            foreach (var item in jarr)
            {
                ExpandBlock block = new ExpandBlock();
                block.LoadJson((JObject)item);
                // Loaded blocks are appended to whatever the list already holds.
                _admin_expandGroupPanel.Add(block);
            }
            RefreshGroupPanel();
        }

        /// <summary>
        /// Copies the rows of the 기본 grid into the total list as live watch prices. It requires the
        /// code to be a favourite, a non-empty 기본 list and no repeated prices among used rows, and
        /// it skips rows already watched or reached. It then renumbers the code's entries and
        /// switches to the 추가 tab.
        /// </summary>
        public void 가져온분할가저장하기()
        {
            // If the code is not a favourite, the user must answer Yes and FavoriteCode must
            // return true; Cancel or a false result leaves everything unchanged.
            if (_Main._Page3_GetStock._Page3_GetStock_LFold._Page_Content_Favor.IS_FAVOR(_MODEL_NOTIFY.CODE) == false)
            {
                if (Utils.MessageBoxShow("관심 설정 후 감시가를 설정할 수 있습니다. 관심설정하시겠습니까?", new DialogResult[] { DialogResult.Yes, DialogResult.Cancel }) == DialogResult.Cancel) return;

                if (_Main._Page3_GetStock._Page3_GetStock_LFold._Page_Content_Receive.FavoriteCode(_MODEL_NOTIFY.CODE) == false) return;
            }

            if (_MODEL_NOTIFY._SINGLE_NOTI_INFOs_기본.Count == 0)
            {
                Utils.MessageBoxShow("저장할 감시가가 없습니다.", null);
                return;
            }

            // Only rows with bUse set are checked for repeats: prices 100 and 100, both with bUse
            // set, give 2 values but 1 distinct value and are rejected; if one of them has bUse
            // cleared, the check passes.
            var nis = _MODEL_NOTIFY._SINGLE_NOTI_INFOs_기본.Where(ni => ni.bUse).Select(ni => ni.watchPrice).ToArray();
            if(nis.Length != nis.Distinct().Count())
            {
                Utils.MessageBoxShow("동일한 감시가를 중복 설정할 수 없습니다.", null);
                return;
            }
            List<NOTI_INFO> newnis = new List<NOTI_INFO>();

            // 1. 이미 중복된 것들 삭제 처리
            foreach (NOTI_INFO ni in _MODEL_NOTIFY._SINGLE_NOTI_INFOs_기본.ToArray())
            {
                // 이미 알림중
                if (IS_TRACKING(ni.code, ni.watchPrice))
                {
                    continue;
                }

                // 이미 알람된것.
                if (IS_REACHED(ni.code, ni.watchPrice))
                {
                    continue;
                }

                // bUse is not consulted here; a row is kept unless its code and price are already
                // in the total list or have already been reached.
                newnis.Add(ni);
            }
            if (newnis.Count == 0)
            {
                Utils.MessageBoxShow("유효한 감시가가 없습니다.", null);
                return;
            }

            var nowprice = _Main.현재가가져오기(_MODEL_NOTIFY.CODE);
            // 감시관심리시트 설명 수정
            var ccitems = _Main._Page3_GetStock._Page3_GetStock_LFold._Page_Content_Favor._MODEL_FAVOR.FAVOR_CODES.Where(x => x.code == _MODEL_NOTIFY.CODE).ToArray();
            // When the code has a favourite entry, it is stamped with the current price and time;
            // when it has none, this step is skipped.
            CODE_FOVOR targetFav = ccitems.Length != 0 ? ccitems.FirstOrDefault() : null;
            if(targetFav != null)
            {
                targetFav.insertprice = nowprice;
                targetFav.inserttime = DateTime.Now;
            }
            // The row objects themselves are added to the total list, so the flag changes below
            // are also visible through _SINGLE_NOTI_INFOs_기본.
            for (int i = 0; i < newnis.Count; i++)
            {
                NOTI_INFO ni = newnis[i];
                ni.registTime = DateTime.Now;
                ni.price = nowprice;

                ni.bUse = false;
                ni.bLock = true;

                ni.bReach = false;
                ni.reachTime = new DateTime();
                _MODEL_NOTIFY._TOTAL_NOTI_INFOs.Add(ni);

                string strLOG = string.Format("{0}({1}) 기본분할 감시가({2:N0})를 설정하였습니다.", ni.codename, ni.code, ni.watchPrice);
                _Main.WRITE_LOG(LOG_CATEGORY.SET, strLOG);
            }

            // All entries for the code are renumbered from 1 in descending watch price: 12000,
            // 11000 and 10000 get orders 1, 2 and 3. Split entries from 분할매수정보가져오기 start at 0
            // until this runs.
            var resr = _MODEL_NOTIFY._TOTAL_NOTI_INFOs.Where(ni => ni.code == _MODEL_NOTIFY.CODE)
                .OrderBy(ni => ni.watchPrice).Reverse().ToArray();
            for(int i = 0; i < resr.Length; i++)
            {
                resr[i].order = i + 1;
            }

            전체에서가져오기(_MODEL_NOTIFY.CODE, _MODEL_NOTIFY.CODENAME);

            gridView개별분할가기본.RefreshData();
            gridView개별분할가추가.RefreshData();

            _Main._YConnect.RealRegister(GarneriaAPI.REALTYPE.PRICE, _MODEL_NOTIFY.CODE, this);

            Noti_Save();

            // Switches to the second tab, fills the given 추가 list and shows the two watched-price
            // warnings (type 1).
            xtraTabControl분할가탭.SelectedTabPageIndex = 1;
            추가그리드세팅(_MODEL_NOTIFY._SINGLE_NOTI_INFOs_추가);
            추가그리드MESSAGE(1);


            gridView전체분할가.OptionsBehavior.AllowFixedGroups = DevExpress.Utils.DefaultBoolean.True;
            gridView전체분할가.OptionsBehavior.AllowFixedGroups = DevExpress.Utils.DefaultBoolean.False;
        }
        /// <summary>
        /// Tops up or trims the given list so that the 기본 and 추가 rows together reach
        /// _MODEL_RESULT_INFO.SPLIT_COUNT. The counts always come from _SINGLE_NOTI_INFOs_기본 and
        /// _SINGLE_NOTI_INFOs_추가, whichever list is passed in.
        /// </summary>
        void 추가그리드세팅(BindingList<NOTI_INFO> SINGLE_NOTIs)
        {
            // 1. 기본셋팅된 가격들 불러오기
            var items = _MODEL_NOTIFY._TOTAL_NOTI_INFOs.Where(ni => ni.code == _MODEL_NOTIFY.CODE).ToArray();

            // 2. 한정되었으면 조정 필요없는거임.
            if (items.Where(x => x.isHide).ToArray().Length != 0) return;

            int prev개별분할가기본Count = _MODEL_NOTIFY._SINGLE_NOTI_INFOs_기본.Count;
            int prev개별분할가추가Count = _MODEL_NOTIFY._SINGLE_NOTI_INFOs_추가.Count;
            // Example: SPLIT_COUNT 5 with 2 기본 and 1 추가 rows gives 2, so up to two prices are
            // added; with 4 and 3 rows it gives -2, so the last two rows are removed.
            var remainingCount = _MODEL_RESULT_INFO.SPLIT_COUNT - (prev개별분할가기본Count + prev개별분할가추가Count);

            if (remainingCount > 0) // 부족한 감시가 채우기
            {
                var RESULT = _MODEL_RESULT_INFO.RESULT;
                int adderCount = 0;
                foreach (var blockToWatch in RESULT)
                {
                    // RESULT order decides which prices fill the gap; a price is skipped if the
                    // total list already watches it or the list already holds it.
                    if (IS_TRACKING(_MODEL_NOTIFY.CODE, blockToWatch.price) == false)
                    {
                        if(SINGLE_NOTIs.Where(prevNi => prevNi.watchPrice == blockToWatch.price).ToArray().Length == 0)
                        {
                            SINGLE_NOTIs.Add(
                                new NOTI_INFO()
                                {
                                    watchPrice = blockToWatch.price,
                                    price = _Main.현재가가져오기(_MODEL_NOTIFY.CODE),
                                    code = _MODEL_NOTIFY.CODE,
                                    codename = _MODEL_NOTIFY.CODENAME,

                                    bUse = IS_REACHED(_MODEL_NOTIFY.CODE, blockToWatch.price),
                                    bLock = IS_TRACKING(_MODEL_NOTIFY.CODE, blockToWatch.price),
                                }
                            );
                            adderCount++;
                            // The loop stops once the gap is filled; if RESULT runs out first,
                            // fewer rows are added.
                            if (adderCount == remainingCount) break;
                        }
                    }
                }
            }
            else
            {
                // 분할가 초과되면 걍 퍽퍽 잘라버림 ㅋ
                if (remainingCount < 0)
                {
                    for (int i = 0; i < Math.Abs(remainingCount); i++)
                    {
                        // The excess counts rows of both lists, so it can be larger than this
                        // list; the guard stops removing once the list is empty.
                        if (SINGLE_NOTIs.Count == 0) break;
                        SINGLE_NOTIs.Remove(SINGLE_NOTIs.Last());
                    }
                }
            }
        }

        /// <summary>
        /// Rows with a close of 0 or an empty code are skipped. Each remaining row writes its close
        /// into every total-list entry for that code and registers the code for real-time prices
        /// once per matching entry.
        /// </summary>
        void ICanReceive_YOAData.CallBack_ReceiveMultiHogas(List<CODE_INFO> codeinfos)
        {
            string nowcode = null;
            string nowname = null;
            foreach (var tr_it in codeinfos)
            {
                if(tr_it.close == 0) continue;
                if (nowcode != tr_it.code) // 다른 종목코드
                {
                    nowcode = tr_it.code;
                }
                if (string.IsNullOrEmpty(nowcode)) continue;

                NOTI_INFO[] nis = _MODEL_NOTIFY._TOTAL_NOTI_INFOs.Where(ni => ni.code == nowcode).ToArray();
                foreach (var ni in nis)
                {
                    if (ni.price != tr_it.close)
                    {
                        ni.price = tr_it.close;
                    }
                    // nowname is never assigned in this method, so the codename is never replaced.
                    if (!string.IsNullOrEmpty(nowname) && ni.codename != nowname)
                    {
                        ni.codename = nowname;
                    }
                    _Main._YConnect.RealRegister(GarneriaAPI.REALTYPE.PRICE, nowcode, this);
                }
            }
        }

        /// <summary>
        /// Type 0 shows the warning for a missing 기본 list, type 1 shows the two watched-price
        /// warnings, and any other value leaves all three hidden.
        /// </summary>
        public void 추가그리드MESSAGE(int type)
        {
            checkEdit기본없을떄경고.Visible = false;
            checkEdit감시중가격경고1.Visible = false;
            checkEdit감시중가격경고2.Visible = false;

            switch (type)
            {
                case 0: checkEdit기본없을떄경고.Visible = true; break;
                case 1:
                    checkEdit감시중가격경고1.Visible = true;
                    checkEdit감시중가격경고2.Visible = true;
                    break;
            }
        }
        void ICanReceive_YOAData.CallBack_ReceiveFinanceData(CODE_INFO codeinfo)
        {
            throw new NotImplementedException();
        }
        void ICanReceive_YOAData.CallBack_ReceiveChartData(CODE_CHART codechart)
        {
            throw new NotImplementedException();
        }

        private void alertControl1_AlertClick(object sender, DevExpress.XtraBars.Alerter.AlertClickEventArgs e)
        {
            // A minimized main form is restored maximized rather than to its normal size before it
            // is brought to the front.
            if (_Main.WindowState == FormWindowState.Minimized) _Main.WindowState = FormWindowState.Maximized;
            _Main.BringToFront();
        }

        private void alertControl1_BeforeFormShow(object sender, DevExpress.XtraBars.Alerter.AlertFormEventArgs e)
        {
            // The sound plays only when SOUNDSPLITPRICE is set; each alert creates a new
            // SoundPlayer, and Play does not block the alert form from showing.
            if (_Main._MODEL_MAIN.SOUNDSPLITPRICE)
            {
                SoundPlayer player = new SoundPlayer(Properties.Resources.Ring);
                player.Play();
            }
        }

        private void simpleButton1_Click(object sender, EventArgs e)
        {
            
        }

        // ===============================================================
        // 인터페이스 Multi
        // ===============================================================
        public void CallBack_ReceiveForignCoData(List<FORIGN_CO> FORIGN_COs)
        {
            throw new NotImplementedException();
        }
        public void CallBack_ReceiveHogas(HOGA_CHEGYEOL hcinfo, bool bReal)
        {
            throw new NotImplementedException();
        }
        public void CallBack_ReceiveAccountData(AccountData accountData, bool bReal)
        {
            throw new NotImplementedException();
        }
        /// <summary>
        /// Returns the user control itself as the receiver's control.
        /// </summary>
        public Control GetControl()
        {
            return this;
        }

        /// <summary>
        /// Wiring happens after the base handler, and only for controls that exist when the handle
        /// is created; controls added later do not forward their mouse-downs.
        /// </summary>
        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            WireMouseEvents(this);
        }

        private void WireMouseEvents(Control container)
        {
            foreach (Control control in container.Controls)
            {
                // A press on any wired child is converted to this control's client coordinates and
                // raised as this control's mouse-down. For example, a click at (5,5) in a child
                // whose client origin sits at (10,20) arrives as (15,25).
                control.MouseDown += (s, e) =>
                {
                    // Control의 좌표계 변환
                    Point p = PointToThis((Control)s, e.Location);
                    OnMouseDown(new MouseEventArgs(e.Button, e.Clicks, p.X, p.Y, e.Delta));
                };
                // Recursion wires the nested controls at every depth, not only the direct
                // children.
                WireMouseEvents(control);
            }
        }
        /// <summary>
        /// Converting through screen coordinates gives the right point however deeply the child is
        /// nested.
        /// </summary>
        private Point PointToThis(Control c, Point p) => this.PointToClient(c.PointToScreen(p));

        protected override void OnMouseDown(MouseEventArgs e)
        {
            // ShowScreen runs before the base call, so the screen switches before any MouseDown
            // subscribers of this control run.
            _Main.screenManager.ShowScreen("알림");
            base.OnMouseDown(e);
        }

        /// <summary>
        /// The four handlers store the state under view 0 or 1 with the group's print value, the
        /// same key that RefreshGroupPanel matches against later.
        /// </summary>
        private void gridView전체분할가_GroupRowCollapsed(object sender, RowEventArgs e)
        {
            string blockkey = gridView전체분할가.GetGroupRowPrintValue(e.RowHandle).ToString();
            SetExpandPanelCode(0, blockkey, false);
        }

        private void gridView전체분할가_GroupRowExpanded(object sender, RowEventArgs e)
        {
            string blockkey = gridView전체분할가.GetGroupRowPrintValue(e.RowHandle).ToString();
            SetExpandPanelCode(0, blockkey, true);
        }

        private void gridView개별분할가기본_GroupRowCollapsed(object sender, RowEventArgs e)
        {
            string blockkey = gridView개별분할가기본.GetGroupRowPrintValue(e.RowHandle).ToString();
            SetExpandPanelCode(1, blockkey, false);
        }

        private void gridView개별분할가기본_GroupRowExpanded(object sender, RowEventArgs e)
        {
            string blockkey = gridView개별분할가기본.GetGroupRowPrintValue(e.RowHandle).ToString();
            SetExpandPanelCode(1, blockkey, true);
        }
    }
}
