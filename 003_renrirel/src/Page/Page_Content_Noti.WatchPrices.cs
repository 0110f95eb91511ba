/*
 * Keeps a per-stock list of watch prices (NOTI_INFO) in _MODEL_NOTIFY._TOTAL_NOTI_INFOs and stores
 * it as a JSON array in notify.dat under Utils.GetRoot(). Noti_Load rebuilds the list from the
 * file and hides every entry of a code that has an order-0 entry. Noti_Save writes the list back
 * and refreshes the count label. Selecting a code fills the 기본 or 추가 grid lists with separate
 * copies. Price callbacks register real-time feeds or queue real updates. DrawGrids and
 * DrawSingleData push each close into all three lists and call CheckWatchPrice, which marks a
 * reach once, logs it, alerts and saves.
 */
using CircularProgressBar;
using CommonControlLibrary;
using DevExpress.LookAndFeel;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraTab.ViewInfo;
using renrirel.Structs;
using renrirel.GarneriaAPI;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Media;
using System.Windows.Forms;

namespace renrirel.Page
{
    public partial class Page_Content_Noti : UserControl, ICanReceive_YOAData
    {
        #region 초기화
        /// <summary>
        /// 새로운코드 -> 그리드 데이터 불러오기
        /// </summary>
        public void 분할정보불러오기()
        {
            // Without a selected code info nothing is reset, so both grid lists keep whatever they
            // held before.
            if (_MODEL_CODE_INFO == null) return;

            // Both grid lists are emptied and the model code is aligned with the selected code
            // before the tracking check, so later lookups use the new code.
            _MODEL_NOTIFY._SINGLE_NOTI_INFOs_기본.Clear();
            _MODEL_NOTIFY._SINGLE_NOTI_INFOs_추가.Clear();
            _MODEL_NOTIFY.CODE = _MODEL_CODE_INFO.CODE;
            _MODEL_NOTIFY.CODENAME = _MODEL_CODE_INFO.CODENAME;

            // Registers the real-time price feed for the main code from GetMainCode, which is not
            // necessarily the selected code.
            _Main._YConnect.RealRegister(REALTYPE.PRICE, _Main.GetMainCode(), this);
            double price = _Main.현재가가져오기(_MODEL_NOTIFY.CODE);
            // 분할정보 -> 그리드 불러오기

            BindingList<NOTI_INFO> singleNoti = null;
            // Untracked code: 기본 stays empty, the first tab is shown, saving is allowed and
            // message 0 is set. Tracked code: 전체에서가져오기 copies the code's entries into 기본, and the
            // 추가 list with message 1 is handed on.
            if (!IS_TRACKING(_MODEL_NOTIFY.CODE))
            {
                _MODEL_NOTIFY._SINGLE_NOTI_INFOs_기본.Clear();
                singleNoti = _MODEL_NOTIFY._SINGLE_NOTI_INFOs_기본;

                xtraTabControl분할가탭.SelectedTabPageIndex = 0;
                _MODEL_NOTIFY._SINGLE_NOTI_INFOs_추가.Clear();
                simpleButton저장하기.Enabled = true;
                추가그리드MESSAGE(0);
            }
            else
            {
                전체에서가져오기(_MODEL_NOTIFY.CODE, _MODEL_NOTIFY.CODENAME);

                singleNoti = _MODEL_NOTIFY._SINGLE_NOTI_INFOs_추가;
                추가그리드MESSAGE(1);
            }

            // 추가그리드세팅 receives whichever list the branch above chose.
            추가그리드세팅(singleNoti);
        }

        /// <summary>
        /// Paints a centred grey hint only while the grid has no rows. The text stays empty unless
        /// the selected code has hidden entries, which Noti_Load sets for codes owning an order-0
        /// entry.
        /// </summary>
        private void CustomDrawEmptyForeground(object sender, DevExpress.XtraGrid.Views.Base.CustomDrawEventArgs e)
        {
            GridView View = sender as GridView;
            if (View.RowCount > 0) return;

            StringFormat f = new StringFormat() { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Center };
            string text = "";

            // Any exception from the lookup leaves the text empty, so an empty string is drawn.
            try
            {
                // 선택된 코드의 감시가가 있는지 확인하기
                NOTI_INFO[] cnis = _MODEL_NOTIFY._TOTAL_NOTI_INFOs.Where(ni => ni.code == _MODEL_NOTIFY.CODE).ToArray();
                if (cnis.Where(x => x.isHide).ToArray().Length > 0)
                {
                    text = "분할매수 정보 저장 화면에서 확인해주세요.";
                }
            }
            catch (Exception) { }

            e.Graphics.DrawString(text, e.Appearance.Font, SystemBrushes.GrayText, new RectangleF(e.Bounds.X, e.Bounds.Y, e.Bounds.Width, e.Bounds.Height), f);
        }
        /// <summary>
        /// 전체감시가 리스트에서 분할 감시가 가져오기
        /// </summary>
        public void 전체에서가져오기(string code, string codename)
        {
            // 기본 is cleared first so that it only ever holds entries of the requested code.
            _MODEL_NOTIFY._SINGLE_NOTI_INFOs_기본.Clear();
            // An empty code or name leaves 기본 empty and the save button unchanged.
            if (code != "" && codename != "")
            {
                // Compares against the selected code before CODE is overwritten below. When called
                // from 분할정보불러오기 the two are already equal, so 추가 is not cleared here.
                if (_MODEL_NOTIFY.CODE != _MODEL_CODE_INFO.CODE)
                {
                    _MODEL_NOTIFY._SINGLE_NOTI_INFOs_기본.Clear();
                    _MODEL_NOTIFY._SINGLE_NOTI_INFOs_추가.Clear();
                }

                // Three cases follow. Any hidden entry disables saving and copies nothing. Visible
                // entries are copied and saving is disabled. No entries enables saving unless the
                // result page reports SPLIT_LOCK.
                NOTI_INFO[] cnis = _MODEL_NOTIFY._TOTAL_NOTI_INFOs.Where(ni => ni.code == code).ToArray();
                _MODEL_NOTIFY.CODE = code;
                _MODEL_NOTIFY.CODENAME = codename;
                if (cnis.Where(x => x.isHide).ToArray().Length > 0)
                {
                    simpleButton저장하기.Enabled = false;
                }
                else if (cnis.Length != 0)
                {
                    foreach (NOTI_INFO ni in cnis)
                    {
                        // New objects receive only the listed fields, so order, isHide and
                        // reachTime are not carried into the grid copy.
                        _MODEL_NOTIFY._SINGLE_NOTI_INFOs_기본.Add(new NOTI_INFO()
                        {
                            watchPrice = ni.watchPrice,
                            price = ni.price,
                            code = ni.code,
                            codename = ni.codename,
                            bUse = ni.bUse,
                            bReach = ni.bReach,
                            bLock = ni.bLock,
                        });
                    }
                    simpleButton저장하기.Enabled = false;
                }
                else
                {
                    simpleButton저장하기.Enabled = true;

                    if (_Main._Page3_GetStock._Page3_GetStock_RFold._Page_Content_Info._MODEL_RESULT_INFO.SPLIT_LOCK)
                    {
                        simpleButton저장하기.Enabled = false;
                    }
                }
            }
        }
        public void Init()
        {
            if (!String.IsNullOrEmpty(_MODEL_NOTIFY.CODE))
            {
                if (!_MODEL_NOTIFY.IsWatchingCode(_MODEL_NOTIFY.CODE))
                {
                }
            }
        }
        #endregion

        #region 전체감시리스트 불러오기 & 저장하기
        /// <summary>
        /// 전체 감시 분할가 저장하기
        /// </summary>
        public void Noti_Save()
        {
            // Each entry serialises itself through NOTI_INFO.Save. The ToArray snapshot means the
            // loop does not enumerate the live collection.
            JArray jar = new JArray();
            foreach (NOTI_INFO ni in _MODEL_NOTIFY._TOTAL_NOTI_INFOs.ToArray())
            {
                JObject jobj = new JObject();
                ni.Save(jobj);
                jar.Add(jobj);
            }

            string path = Utils.GetRoot() + @"\notify.dat";
            // A missing file is created empty first. StreamWriter then replaces the whole file
            // content with the JSON text.
            if (!File.Exists(path))
                File.Create(path).Close();

            try
            {
                using (StreamWriter sw = new StreamWriter(path))
                {
                    sw.Write(jar.ToString());
                }
            }
            catch (Exception e)
            {
                // A write failure is only logged, and the label is still refreshed afterwards.
                Utils.WriteSystemLogToLocal("Exception On Page3_GetStock_RFold_Noti - Noti_Save - " + e.ToString());
            }

            RefreshStateLabel();
        }
        /// <summary>
        /// Counts only codes without any order-0 entry. Example: A has orders 0,1,2 and B has
        /// orders 1,2, so allCodes is {A,B}, mainCodes is {A} and subCodes is {B}. The label then
        /// shows 1 stock and 2 prices.
        /// </summary>
        private void RefreshStateLabel()
        {
            int notifyPrice = 0;

            string[] allCodes = _MODEL_NOTIFY._TOTAL_NOTI_INFOs.Select(x => x.code).Distinct().ToArray();
            string[] mainCodes = _MODEL_NOTIFY._TOTAL_NOTI_INFOs.Where(tni => tni.order == 0).Select(x => x.code).Distinct().ToArray();
            string[] subCodes = allCodes.Except(mainCodes).ToArray();

            foreach (string code in subCodes.ToArray())
            {
                NOTI_INFO[] cnis = _MODEL_NOTIFY._TOTAL_NOTI_INFOs.Where(x => x.code == code).ToArray();
                notifyPrice = notifyPrice + cnis.Length;
            }
            Label전체감시가레이블.Text = string.Format("감시종목 : {0:N0}, 감시가격 : {1:N0}", subCodes.Length, notifyPrice);
        }
        /// <summary>
        /// True when any entry of the code has order 0, the same test Noti_Load uses to set isHide.
        /// </summary>
        private bool IsSavedSplitAskInfoStock(string code)
        {
            NOTI_INFO[] ninfos = _MODEL_NOTIFY._TOTAL_NOTI_INFOs.Where(x => x.code == code).ToArray();

            if (ninfos.Where(x => x.order == 0).ToArray().Length > 0) return true;
            else return false;
        }
        /// <summary>
        /// 파일 -> 분할 감시가 리스트 불러오기
        /// </summary>
        public void Noti_Load()
        {
            // The list is cleared before reading. If parsing fails partway, the entries added
            // before the failure remain.
            _MODEL_NOTIFY._TOTAL_NOTI_INFOs.Clear();
            string path = Utils.GetRoot() + @"\notify.dat";
            if (!File.Exists(path))
                File.Create(path).Close();

            try
            {
                string data = File.ReadAllText(path);
                // An empty file returns here, before RefreshStateLabel and the isHide pass run.
                if (data == null || "" == data) return;

                // Non-array JSON, or an element that is not an object in the cast below, throws.
                // The exception is caught and logged.
                JArray jar = JArray.Parse(data);
                foreach (JObject jobj in jar)
                {
                    NOTI_INFO ni = new NOTI_INFO();
                    ni.Load(jobj);
                    _MODEL_NOTIFY._TOTAL_NOTI_INFOs.Add(ni);
                }
            }
            catch (Exception e)
            {
                Utils.WriteSystemLogToLocal("Exception On Page3_GetStock_RFold_Noti - Noti_Load - " + e.ToString());
            }
            RefreshStateLabel();
            try
            {
                // isHide is recomputed per code. Every entry of a code with an order-0 entry is
                // hidden, and all other entries are shown.
                string[] allCodes = _MODEL_NOTIFY._TOTAL_NOTI_INFOs.Select(x => x.code).Distinct().ToArray();
                foreach (string code in allCodes)
                {
                    NOTI_INFO[] ninfos = _MODEL_NOTIFY._TOTAL_NOTI_INFOs.Where(x => x.code == code).ToArray();
                    if (ninfos.Where(x => x.order == 0).ToArray().Length > 0)
                    {
                        foreach (NOTI_INFO ninfo in ninfos)
                            ninfo.isHide = true;
                    }
                    else
                    {
                        foreach (NOTI_INFO ninfo in ninfos)
                            ninfo.isHide = false;
                    }
                }
            }
            catch (Exception)
            {
            }
        }
        #endregion

        #region 감시가 Remove
        /// <summary>
        /// 종목코드와 감시가에 해당하는 감시가 Remove
        /// </summary>
        /// <param name="code"></param>
        /// <param name="price"></param>
        public void Remove(string code, double price)
        {
            // Refuses the delete while the trade page reports the code in an active buy track.
            WAIT_SPLIT_BLOCK wsb = null;
            if (_Main._Page3_GetStock._Page3_GetStock_LFold._Page_Content_Trade.CheckBuyTrackCode(code, out wsb))
            {
                Utils.MessageBoxShow("분할매수 진행중인 종목으로 분할가를 삭제할 수 없습니다.");
            }
            else
            {
                bool isSingleNoti = false;
                // Evaluated before removal, so if the deleted entry was the order-0 one, the
                // remaining entries are still numbered from 0.
                if (_MODEL_NOTIFY._TOTAL_NOTI_INFOs.Where(tni => tni.code == code && tni.order == 0).ToArray().Length > 0)
                    isSingleNoti = true;


                // Matches watchPrice by exact double equality. Every duplicate at that price is
                // removed and each removal is logged.
                List<NOTI_INFO> removethis = _MODEL_NOTIFY._TOTAL_NOTI_INFOs.Where(ni => ni.code == code && ni.watchPrice == price).ToList();
                foreach (NOTI_INFO ni in removethis)
                {
                    _MODEL_NOTIFY._TOTAL_NOTI_INFOs.Remove(ni);
                    String log = string.Format("{0}({1}) 감시가({2:N0})를 삭제하였습니다."
                        ,
                        ni.codename, ni.code, ni.watchPrice);
                    _Main.WRITE_LOG(LOG_CATEGORY.DELETE, log);
                }

                // Remaining entries are renumbered by descending watchPrice. Example: 10,000,
                // 9,500 and 9,000 become orders 0,1,2 if the code had an order-0 entry, otherwise
                // 1,2,3.
                NOTI_INFO[] arrangeNotis = _MODEL_NOTIFY._TOTAL_NOTI_INFOs.Where(ni => ni.code == code).OrderByDescending(ni => ni.watchPrice).ToArray();

                if (isSingleNoti)
                {
                    for (int i = 0; i < arrangeNotis.Length; i++)
                    {
                        NOTI_INFO ni = arrangeNotis[i];
                        ni.order = i;
                    }
                }
                else
                {
                    for (int i = 0; i < arrangeNotis.Length; i++)
                    {
                        NOTI_INFO ni = arrangeNotis[i];
                        ni.order = i + 1;
                    }
                }
                // The 기본 grid holds separate copies, so matching rows are removed there as well.
                // The 추가 list is only refreshed.
                NOTI_INFO[] removethis2 = _MODEL_NOTIFY._SINGLE_NOTI_INFOs_기본.Where(ni => ni.code == code && ni.watchPrice == price).ToArray();
                foreach (NOTI_INFO ni in removethis2)
                {
                    _MODEL_NOTIFY._SINGLE_NOTI_INFOs_기본.Remove(ni);
                }

                gridView개별분할가기본.RefreshData();
                gridView개별분할가추가.RefreshData();

                // Saving also refreshes the state label.
                Noti_Save();

                if (!_MODEL_NOTIFY.IsWatchingCode(code))
                {
                }

                RefreshGroupPanel();
            }
        }
        /// <summary>
        /// Clears only codes without any order-0 entry, the same split RefreshStateLabel counts, so
        /// codes owning an order-0 entry survive. The same message appears for an empty list and
        /// for a list holding only such codes.
        /// </summary>
        private void Button초기화_Click(object sender, EventArgs e)
        {
            int itemcount = _MODEL_NOTIFY._TOTAL_NOTI_INFOs.Count;
            List<String> removecodes = new List<string>();
            if (itemcount == 0)
            {
                Utils.MessageBoxShow("감시가리스트가 없습니다.");
            }
            else
            {
                string[] allCodes = _MODEL_NOTIFY._TOTAL_NOTI_INFOs.Select(x => x.code).Distinct().ToArray();
                string[] mainCodes = _MODEL_NOTIFY._TOTAL_NOTI_INFOs.Where(tni => tni.order == 0).Select(x => x.code).Distinct().ToArray();
                string[] subCodes = allCodes.Except(mainCodes).ToArray();

                itemcount = subCodes.Length;
                if (itemcount == 0)
                {
                    Utils.MessageBoxShow("감시가리스트가 없습니다.");
                }
                else
                {
                    removecodes.AddRange(subCodes);

                    // Entries are removed only when the user answers Yes.
                    if (Utils.MessageBoxShow("감시가리스트를 초기화합니다.", new DialogResult[] { DialogResult.Yes, DialogResult.No }) == DialogResult.Yes)
                    {
                        int removecount = 0;

                        foreach (String removecode in removecodes)
                        {
                            NOTI_INFO[] removethis = _MODEL_NOTIFY._TOTAL_NOTI_INFOs.Where(x => x.code == removecode).ToArray();
                            // removecount sums the entries of every cleared code for the log line.
                            removecount += removethis.Length;
                            foreach (NOTI_INFO ni in removethis)
                                _MODEL_NOTIFY._TOTAL_NOTI_INFOs.Remove(ni);

                        }
                        // Saved before logging, then the selected code's grid is reloaded because
                        // its entries may be gone.
                        Noti_Save();
                        String log = string.Format("{0:N0}종목의 {1:N0}개 감시가를 모두 삭제하였습니다."
                            ,
                            itemcount, removecount);
                        _Main.WRITE_LOG(LOG_CATEGORY.DELETE, log);
                        분할정보불러오기();
                    }

                    // The grids are refreshed even when the user answered No.
                    gridView개별분할가기본.RefreshData();
                    gridView개별분할가추가.RefreshData();
                }
            }
        }
        #endregion

        #region ICanReceive_YOAData
        /// <summary>
        /// A zero close is ignored. A non-real (snapshot) price registers the real-time feed for
        /// that code. A real price is appended to realQueue under its lock.
        /// </summary>
        void ICanReceive_YOAData.CallBack_ReceivePrices(CODE_INFO codeinfo, bool bReal)
        {
            if (codeinfo.close == 0)
                return;

            if (!bReal)
            {
                _Main._YConnect.RealRegister(REALTYPE.PRICE, codeinfo.code, this);
            }
            else
            {
                lock (realQueue)
                {
                    realQueue.Add(codeinfo);
                }
            }
        }
        /// <summary>
        /// The work is passed to Utils.InvokeAction with this control. Only the count captured at
        /// the start is processed and removed, so items appended to the list meanwhile survive the
        /// RemoveRange.
        /// </summary>
        private void DrawGrids(List<CODE_INFO> listCodeInfo)
        {
            Utils.InvokeAction(this, () =>
            {
                CODE_INFO lastcodeinfo = null;
                int removelen = listCodeInfo.Count;
                for (int i = 0; i < removelen; i++)
                {
                    lastcodeinfo = listCodeInfo[i];
                    NOTI_INFO[] cmainDis = _MODEL_NOTIFY._TOTAL_NOTI_INFOs.Where(ci => ci.code == lastcodeinfo.code).ToArray();
                    foreach (NOTI_INFO ni in cmainDis)
                    {
                        // CheckWatchPrice runs before price is overwritten, so the check uses the
                        // new close. Grid copies below only get the price, with no reach check.
                        CheckWatchPrice(ni, lastcodeinfo.close);
                        ni.price = lastcodeinfo.close;
                    }

                    NOTI_INFO[] cweDis = _MODEL_NOTIFY._SINGLE_NOTI_INFOs_기본.Where(ci => ci.code == lastcodeinfo.code).ToArray();
                    foreach (NOTI_INFO ni in cweDis)
                    {
                        if (ni.price != lastcodeinfo.close)
                        {
                            ni.price = lastcodeinfo.close;
                        }
                    }
                    NOTI_INFO[] cscDis = _MODEL_NOTIFY._SINGLE_NOTI_INFOs_추가.Where(ci => ci.code == lastcodeinfo.code).ToArray();
                    foreach (NOTI_INFO ni in cscDis)
                    {
                        if (ni.price != lastcodeinfo.close)
                        {
                            ni.price = lastcodeinfo.close;
                        }
                    }
                }

                // 그리드 업데이트 후, 받은 코드정보 삭제
                try
                {
                    // A failing RemoveRange is swallowed, and the processed items then stay in the
                    // list.
                    listCodeInfo.RemoveRange(0, removelen);
                }
                catch (Exception)
                {

                }
            });
        }
        /// <summary>
        /// Does the same work as one iteration of DrawGrids, without the InvokeAction call or any
        /// removal from a list.
        /// </summary>
        private void DrawSingleData(CODE_INFO codeinfo)
        {
            NOTI_INFO[] cmainnotis = _MODEL_NOTIFY._TOTAL_NOTI_INFOs.Where(ci => ci.code == codeinfo.code).ToArray();
            foreach (NOTI_INFO ni in cmainnotis)
            {
                CheckWatchPrice(ni, codeinfo.close);
                ni.price = codeinfo.close;
            }

            NOTI_INFO[] cwesubnotis = _MODEL_NOTIFY._SINGLE_NOTI_INFOs_기본.Where(ci => ci.code == codeinfo.code).ToArray();
            foreach (NOTI_INFO ni in cwesubnotis)
            {
                if (ni.price != codeinfo.close)
                {
                    ni.price = codeinfo.close;
                }
            }
            NOTI_INFO[] cssubnotis = _MODEL_NOTIFY._SINGLE_NOTI_INFOs_추가.Where(ci => ci.code == codeinfo.code).ToArray();
            foreach (NOTI_INFO ni in cssubnotis)
            {
                if (ni.price != codeinfo.close)
                {
                    ni.price = codeinfo.close;
                }
            }
        }
        #endregion

        #region 감시가 도달 체크
        /// <summary>
        /// A reach means a nonzero close at or below watchPrice. Example: with a watch price of
        /// 10,000, a close of 9,950 reaches it and 10,050 does not. bReach stays true, so each
        /// entry fires only once.
        /// </summary>
        public void CheckWatchPrice(NOTI_INFO ni, double dataPrice)
        {
            if (dataPrice != 0 && ni.watchPrice >= dataPrice)
            {
                if (!ni.bReach)
                {
                    ni.bUse = true;
                    ni.bReach = true;
                    ni.reachTime = DateTime.Now;

                    // The label is "최초분할" for order 0, otherwise the number is prefixed, so order
                    // 2 gives "2분할".
                    String order = "분할";
                    if (ni.order == 0) order = "최초" + order;
                    else order = ni.order + order;

                    String log = String.Format(
                        "{0}({1}) {2} 감시가({3:N0})에 도달하였습니다."                        ,
                        ni.codename,
                        ni.code, order,
                        ni.watchPrice
                        );
                    _Main.WRITE_LOG(LOG_CATEGORY.REACH, log);
                    try
                    {
                        // Shows a popup when NOTISPLITPRICE is on. The sound plays only when the
                        // popup is off and SOUNDSPLITPRICE is on.
                        if (_Main._MODEL_MAIN.NOTISPLITPRICE)
                            alertControl1.Show(_Main, "추적중인 감시가에 도달했습니다.", log, Properties.Resources.QUATEBEX_CI);
                        else
                        {
                            if (_Main._MODEL_MAIN.SOUNDSPLITPRICE)
                                new SoundPlayer(Properties.Resources.Ring).Play();
                        }

                        _Main.onBlink_menuBar_Noti = true;

                        // The split-ask page is refreshed and messaged only for codes with an
                        // order-0 entry.
                        if (IsSavedSplitAskInfoStock(ni.code))
                        {
                            _Main._Page3_GetStock._Page3_GetStock_LFold._Page_Content_SplitAsk.RefreshDetail(ni.code);
                            _Main._Page3_GetStock._Page3_GetStock_LFold._Page_Content_SplitAsk.Set메시지(log);
                        }
                        // Each reach is saved at once. An exception earlier in this block skips
                        // the save and is only logged.
                        Noti_Save();
                    }
                    catch (Exception e)
                    {
                        Utils.WriteSystemLogToLocal("Exception On Page3_GetStock_RFold_Noti - CheckWatchPrice - " + e.ToString());
                    }

                    // For the selected code, every grid copy with watchPrice at or above the close
                    // is marked reached and locked. Example: copies at 10,000 and 9,960 with a
                    // close of 9,950 are both locked.
                    if (_MODEL_NOTIFY.CODE == ni.code)
                    {
                        foreach (NOTI_INFO singleNi in _MODEL_NOTIFY._SINGLE_NOTI_INFOs_기본.Where(singleNi => singleNi.watchPrice >= dataPrice).ToArray())
                        {
                            singleNi.bUse = true;
                            singleNi.bReach = true;
                            singleNi.bLock = true;
                        }
                        foreach (NOTI_INFO singleNi in _MODEL_NOTIFY._SINGLE_NOTI_INFOs_추가.Where(singleNi => singleNi.watchPrice >= dataPrice).ToArray())
                        {
                            singleNi.bUse = true;
                            singleNi.bReach = true;
                            singleNi.bLock = true;
                        }

                        gridView개별분할가기본.RefreshData();
                        gridView개별분할가추가.RefreshData();
                    }
                }
            }
        }
        /// <summary>
        /// True when any entry of the code has been reached.
        /// </summary>
        public bool IS_REACHED(string code)
        {
            NOTI_INFO[] nis = _MODEL_NOTIFY._TOTAL_NOTI_INFOs.Where(ni => ni.code == code && ni.bReach).ToArray();
            if (nis.Length > 0) return true;
            else return false;
        }
        /// <summary>
        /// The same check for a single watch price, matched by exact double equality.
        /// </summary>
        public bool IS_REACHED(string code, double watchPrice)
        {
            NOTI_INFO[] nis = _MODEL_NOTIFY._TOTAL_NOTI_INFOs.Where(ni => ni.code == code && ni.watchPrice == watchPrice && ni.bReach).ToArray();
            if (nis.Length > 0) return true;
            else return false;
        }
        #endregion
    }
}
