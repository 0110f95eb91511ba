/*
 * Takes stock recommendations pushed as JSON bodies, keeps each one in a list of all picks, and
 * mirrors today's picks into an unfiltered list and a filtered list that feed three grids. A pick
 * is keyed by code plus condition, so a repeat only raises its count and refreshes its time. Each
 * new pick triggers a one-off info request and a live price registration, and the replies come
 * back through the ICanReceive_YOAData callbacks. Those callbacks update prices and profit since
 * the pick, and the one-off replies re-run the filter. A simulation runs in three steps: it is
 * started from the option dialog, put in the WAIT state while the daily chart is requested, and
 * run when the chart arrives.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using CommonControlLibrary;
using DevExpress.XtraGrid.Views.Grid;
using Newtonsoft.Json.Linq;
using renrirel.Dialog;
using renrirel.GarneriaAPI;
using renrirel.Structs;

namespace renrirel.Page
{
    /// <summary>
    /// The discovery screen ("발굴"): stocks the middle server recommends, as they are pushed.
    /// Every pick is kept in the accumulated list; today's picks are listed unfiltered and, once
    /// their prices and figures are in, through the filter of <see cref="PageSub_Filter"/>. Prices
    /// follow the market live, with the profit since the pick; a pick can be simulated as a split
    /// buy (<see cref="Dialog_SimulationOption"/>) or added to the favourites.
    /// </summary>
    public partial class Page_Content_Receive : UserControl, ICanReceive_YOAData
    {
        public Page_Content_Receive(Main _Main)
        {
            InitializeComponent();
            this._Main = _Main;
            this.Dock = DockStyle.Fill;
            _MODEL_RECEIVE = new MODEL_RECEIVE();
            _PageSub_Filter = new PageSub_Filter(_Main) { Dock = DockStyle.Fill };
            xtraTabPage필터설정.Controls.Add(_PageSub_Filter);
            // Any property change on the filter model re-runs the whole filter over today's picks,
            // so editing one filter field immediately reshapes the filtered tab.
            _PageSub_Filter._MODEL_FILTER.PropertyChanged += (s, e) => ApplyFilter();

            gridControl전체.DataSource = _MODEL_RECEIVE.CONDITION_INFOS_STACK전체;
            gridControl당일.DataSource = _MODEL_RECEIVE.CONDITION_INFOS_노필터당일;
            gridControl필터.DataSource = _MODEL_RECEIVE.CONDITION_INFOS_FILTER필터당일;
            // The same three handlers are attached to all three grids because every grid lists
            // CONDITION_INFO rows.
            foreach (var view in new[] { gridView전체, gridView당일, gridView필터 })
            {
                view.RowClick += (s, e) =>
                {
                    // The pattern match skips any row handle that does not yield a CONDITION_INFO.
                    // Clicking a row both shows its simulation and makes its code the main stock.
                    if (((GridView)s).GetRow(e.RowHandle) is CONDITION_INFO ci)
                    {
                        ShowSimulation(ci);
                        _Main.ReqeustNewCodeKey(ci.code);
                    }
                };
                view.RowCellStyle += (s, e) =>
                {
                    // blinkHighlight is toggled elsewhere, so this only paints the row's current
                    // state each time the grid draws it.
                    if (((GridView)s).GetRow(e.RowHandle) is CONDITION_INFO ci && ci.blinkHighlight)
                        e.Appearance.BackColor = Color.LightGoldenrodYellow;
                };
                view.CustomDrawCell += (s, e) =>
                {
                    // Replaces the medal count with "area count" pairs. For example, two medals
                    // give "A 2 B 1". The cell is blank when medals are hidden or the count is
                    // zero.
                    if (e.Column.FieldName == "MedalCnt" && ((GridView)s).GetRow(e.RowHandle) is CONDITION_INFO ci)
                        e.DisplayText = ci.bMedalView && ci.MedalCnt > 0 ? string.Join(" ", ci.CodeMedals.Select(m => m.area + " " + m.medalCnt)) : "";
                };
            }
            simpleButton관심.Click += (s, e) =>
            {
                var ci = SelectedInfo();
                if (ci != null) FavoriteCode(ci.code);
            };
            simpleButton시뮬레이션.Click += (s, e) =>
            {
                var ci = SelectedInfo();
                if (ci != null) StartSimulation(ci);
            };
            // Once a second, each of today's picks still flagged needHighlight is checked against
            // HIGHLIGHT_MINUTE. The loop runs over a copy taken before iterating.
            _Timer_Highlight.Interval = 1000;
            _Timer_Highlight.Tick += (s, e) =>
            {
                foreach (var ci in _MODEL_RECEIVE.CONDITION_INFOS_노필터당일.Where(x => x.needHighlight).ToArray())
                    ci.CheckHighlightTime(HIGHLIGHT_MINUTE);
            };
            _Timer_Highlight.Start();
            SetCountLabel();
        }

        /// <summary>A new pick blinks for this many minutes.</summary>
        public const int HIGHLIGHT_MINUTE = 3;

        private Main _Main { get; set; }
        private readonly Timer _Timer_Highlight = new Timer();
        public MODEL_RECEIVE _MODEL_RECEIVE { get; set; }
        public PageSub_Filter _PageSub_Filter { get; set; }

        /// <summary>
        /// Takes a recommendation body from the middle server. It is JSON: either the conditions
        /// with their stocks, <c>{"conditions":[{"condition":"…","data":[{"code","codename",
        /// "recommendtime"}]}]}</c>, or a record or array of records of the screening server
        /// (<c>code, codename, lcode, lname, onceTrueTime, onceTruePrice, …</c>, with optional
        /// <c>medals</c>). A stock picked
        /// again by the same condition counts once more; a new one is added and its prices are
        /// asked for.
        /// </summary>
        public void Receive(string body)
        {
            List<CONDITION_INFO> picks;
            try
            {
                // A body that fails to parse is logged and dropped whole, so none of its picks are
                // applied.
                picks = Parse(body);
            }
            catch (Exception e)
            {
                Utils.WriteSystemLogToLocal("Exception On Receive - unreadable body - " + e.Message);
                return;
            }
            foreach (var pick in picks)
            {
                // Identity is code plus condition, so the same stock recommended by two conditions
                // becomes two separate rows.
                var known = _MODEL_RECEIVE.CONDITION_INFOS_STACK전체.FirstOrDefault(x => x.code == pick.code && x.condition == pick.condition);
                if (known != null)
                {
                    known.recommendCount += 1;
                    // The later of the two recommendation times is kept, so an out-of-order push
                    // never moves a pick back in time.
                    if (pick.recommendtime > known.recommendtime) known.recommendtime = pick.recommendtime;
                    known.needHighlight = true;
                    // A known pick whose time now falls on today is moved into today's list, at
                    // the top.
                    if (known.recommendtime.Date == DateTime.Today && !_MODEL_RECEIVE.CONDITION_INFOS_노필터당일.Contains(known))
                        _MODEL_RECEIVE.CONDITION_INFOS_노필터당일.Insert(0, known);
                    // Repeats send no new info request or price registration; they rely on the
                    // ones made when the pick was first seen.
                    continue;
                }
                if (string.IsNullOrEmpty(pick.codename)) pick.codename = _Main._YConnect.GetCodeName(pick.code);
                pick.recommendCount = 1;
                // Medal text is shown only when the pick has medals and the ALWAYS_FOLD_MEDAL_INFO
                // setting reads true, with false as the default.
                pick.bMedalView = pick.MedalCnt > 0 && _Main.INI_SETTING["SET"]["ALWAYS_FOLD_MEDAL_INFO"].ToBool(false);
                var saved = _Main.GetFinancedInfoSaved(pick.code);
                // Only the five financial ratios copied by CopyFinance come from the saved info.
                // Prices arrive later through the callbacks.
                if (saved != null) CopyFinance(saved, pick);
                _MODEL_RECEIVE.CONDITION_INFOS_STACK전체.Insert(0, pick);
                if (pick.recommendtime.Date == DateTime.Today)
                    _MODEL_RECEIVE.CONDITION_INFOS_노필터당일.Insert(0, pick);
                // The info reply arrives with bReal false and the live ticks with bReal true, both
                // in CallBack_ReceivePrices.
                _Main._YConnect.RequestY(YREQTYPE.INFO, this, pick.code);
                _Main._YConnect.RealRegister(REALTYPE.PRICE, pick.code, this);
            }
            // The flag is set after every body that parses, even one with no picks.
            _MODEL_RECEIVE.possible_receive_stocks = true;
            ApplyFilter();
            SetCountLabel();
        }

        private static List<CONDITION_INFO> Parse(string body)
        {
            var list = new List<CONDITION_INFO>();
            JToken token = JToken.Parse(body);
            // The conditions form nests stocks under each condition. Entries without a code are
            // skipped, and a missing recommend time is replaced by the current time.
            if (token is JObject obj && obj.ContainsKey("conditions"))
            {
                var rc = obj.ToObject<RC_CONDITIONS>();
                foreach (var cond in rc.conditions)
                    foreach (var d in cond.data.Where(x => !string.IsNullOrEmpty(x.code)))
                        list.Add(new CONDITION_INFO()
                        {
                            code = d.code,
                            codename = d.codename,
                            condition = cond.condition,
                            recommendtime = d.recommendtime == default(DateTime) ? DateTime.Now : d.recommendtime
                        });
                return list;
            }
            // A single object is wrapped as a one-element sequence. A token that is neither an
            // array nor an object fails the cast and is caught in Receive.
            foreach (JObject rec in token is JArray arr ? arr.OfType<JObject>() : new[] { (JObject)token })
            {
                var ci = new CONDITION_INFO();
                ci.GetGTRec(rec);
                if (ci.recommendtime == default(DateTime)) ci.recommendtime = DateTime.Now;
                // Optional badges of the stock: [{"area":"테마","type":"금","areaInfo1":"…"}].
                if (rec["medals"] is JArray medals)
                    ci.SetMedal(medals.OfType<JObject>().Select(m => { var md = m.ToObject<MedalDetail>(); md.code = ci.code; md.codename = ci.codename; return md; }).ToList());
                list.Add(ci);
            }
            return list;
        }

        /// <summary>
        /// Today's picks that pass the filter are listed in the filtered tab; picks that no longer
        /// pass leave it.
        /// </summary>
        private void ApplyFilter()
        {
            var filter = _PageSub_Filter._MODEL_FILTER;
            var filtered = _MODEL_RECEIVE.CONDITION_INFOS_FILTER필터당일;
            // Only today's unfiltered picks are checked, so picks from earlier days never reach
            // the filtered tab.
            foreach (var ci in _MODEL_RECEIVE.CONDITION_INFOS_노필터당일.ToArray())
            {
                bool pass = filter.CheckStock(ci);
                // Newly passing picks go to the top, so the filtered tab is ordered by when a pick
                // passed, not when it was recommended.
                if (pass && !filtered.Contains(ci)) filtered.Insert(0, ci);
                else if (!pass && filtered.Contains(ci)) filtered.Remove(ci);
            }
            SetCountLabel();
        }

        /// <summary>Adds the stock to the favourites; false when it is not added.</summary>
        public bool FavoriteCode(string code)
        {
            if (string.IsNullOrEmpty(code)) return false;
            var favor = _Main._Page3_GetStock._Page3_GetStock_LFold._Page_Content_Favor;
            // The first pick with the code is used whatever its condition. Its close is used as
            // the insert price when positive, otherwise the current price from Main.
            var ci = _MODEL_RECEIVE.CONDITION_INFOS_STACK전체.FirstOrDefault(x => x.code == code);
            return favor.InsertData(new CODE_FOVOR()
            {
                code = code,
                codename = ci?.codename ?? _Main._YConnect.GetCodeName(code),
                inserttime = DateTime.Now,
                insertprice = ci != null && ci.close > 0 ? ci.close : _Main.현재가가져오기(code)
            });
        }

        /// <summary>
        /// Redraws the list on the selected tab with the current medal setting, and shows the
        /// simulation of its focused pick below it.
        /// </summary>
        public void ExpandDetailOfSelectedTabPage()
        {
            var view = SelectedView();
            if (view == null) return;
            view.RefreshData();
            // With no focused row the cast gives null, and ShowSimulation clears the grid and the
            // label.
            ShowSimulation(view.GetRow(view.FocusedRowHandle) as CONDITION_INFO);
        }

        private GridView SelectedView()
        {
            var page = xtraTabControl발굴.SelectedTabPage;
            if (page == xtraTabPage전체) return gridView전체;
            if (page == xtraTabPage당일) return gridView당일;
            if (page == xtraTabPage필터) return gridView필터;
            return null;
        }

        private CONDITION_INFO SelectedInfo()
        {
            var view = SelectedView();
            return view?.GetRow(view.FocusedRowHandle) as CONDITION_INFO;
        }

        private void ShowSimulation(CONDITION_INFO ci)
        {
            // The grid shows results only once RunSimulation has set bSimulView. The label follows
            // simulstate and is blank for any state other than COMPLETE or WAIT.
            gridControl시뮬레이션.DataSource = ci != null && ci.bSimulView ? ci.CodeSimulation : null;
            labelControl시뮬레이션.Text = ci == null ? "" : ci.simulstate == SIMUL_STATE.COMPLETE
                ? string.Format("{0}({1}) 분할매수 시뮬레이션 수익률 {2:N2}%", ci.codename, ci.code, ci.simulationProfit)
                : ci.simulstate == SIMUL_STATE.WAIT ? "시뮬레이션 차트 수신중" : "";
        }

        /// <summary>
        /// Asks for the simulation options; when started, the daily chart of the stock is asked
        /// for, and the simulation runs when it arrives.
        /// </summary>
        private void StartSimulation(CONDITION_INFO ci)
        {
            // recommendPrice is filled from the close in CallBack_ReceivePrices, so a pick whose
            // prices never arrived cannot be simulated.
            if (ci.recommendPrice <= 0)
            {
                Utils.MessageBoxShow("식별가가 없어 시뮬레이션할 수 없습니다.");
                return;
            }
            using (var dlg = new Dialog_SimulationOption(this, ci))
            {
                dlg.ShowDialog(this);
                // The dialog is disposed before the pick is touched, and a cancelled dialog leaves
                // any earlier simulation as it was.
                if (!dlg.bStart) return;
            }
            ci.ClearSimulation();
            // WAIT is the marker CallBack_ReceiveChartData looks for. Every waiting pick with this
            // code is run on the same chart when it arrives.
            ci.simulstate = SIMUL_STATE.WAIT;
            ShowSimulation(ci);
            _Main._YConnect.RequestY(YREQTYPE.CHART, this, ci.code, "", true, "D", "1");
        }

        /// <summary>
        /// Split prices spaced evenly below the pick price by the pair offset (5% and 5 splits
        /// when the recommended values are chosen), tested against the daily bars since the pick.
        /// </summary>
        internal static void RunSimulation(CONDITION_INFO ci, List<CODE_INFO> dailySeries)
        {
            // A missing condition falls back to the recommended values, 5 splits at a 5% offset.
            var cond = ci._SimulationPartCondition;
            int count = cond == null || cond.bUse_Recommend_SplitCount ? 5 : cond.custom_SplitCount;
            double offset = cond == null || cond.bUse_Recommend_PairSplitOffset ? 5 : cond.custom_PairSplitOffset;
            var splits = new List<PRICE_BLOCK>();
            for (int i = 1; i <= count; i++)
            {
                // For example, a pick at 10000 with offset 5 and 5 splits gives 9500, 9000, 8500,
                // 8000 and 7500. With offset 25, the fourth price is 0, the loop stops, and only
                // three splits remain.
                double price = Math.Round(ci.recommendPrice * (1 - offset * i / 100.0));
                if (price <= 0) break;
                splits.Add(new PRICE_BLOCK("균등분할가", i, price));
            }
            // Only bars dated on or after the pick day are tested.
            var valid = dailySeries.Where(x => x.datetime.Date >= ci.recommendtime.Date).ToList();
            ci.SetSimulation(ci.recommendtime, ci.recommendPrice, splits, valid);
            ci.simulstate = SIMUL_STATE.COMPLETE;
            ci.bSimulView = true;
        }

        private void SetCountLabel()
        {
            labelControl상태.Text = string.Format("누적 {0:N0} · 당일 {1:N0} · 필터 {2:N0}",
                _MODEL_RECEIVE.CONDITION_INFOS_STACK전체.Count, _MODEL_RECEIVE.CONDITION_INFOS_노필터당일.Count, _MODEL_RECEIVE.CONDITION_INFOS_FILTER필터당일.Count);
        }

        /// <summary>
        /// Only these five ratios are copied; every other field of the target is left as it is.
        /// </summary>
        private static void CopyFinance(CODE_INFO from, CODE_INFO to)
        {
            to.roe = from.roe;
            to.roa = from.roa;
            to.영업이익율 = from.영업이익율;
            to.부채비율 = from.부채비율;
            to.매출액성장률 = from.매출액성장률;
        }

        /// <summary>
        /// Callbacks may come from another thread and are marshalled with BeginInvoke. Before the
        /// handle exists, the action runs directly on the calling thread.
        /// </summary>
        private void OnUi(Action a)
        {
            if (IsHandleCreated && InvokeRequired) BeginInvoke(a);
            else a();
        }

        #region ICanReceive_YOAData
        public Control GetControl()
        {
            return this;
        }

        /// <summary>Prices and figures of a pick arrived (once, then live): profits and the filter follow.</summary>
        public void CallBack_ReceivePrices(CODE_INFO codeinfo, bool bReal)
        {
            OnUi(() =>
            {
                // Every pick of the code is updated, one per condition that recommended it.
                foreach (var ci in _MODEL_RECEIVE.CONDITION_INFOS_STACK전체.Where(x => x.code == codeinfo.code).ToArray())
                {
                    if (bReal) ci.PRICE_UPDATE_REAL(codeinfo);
                    else
                    {
                        ci.DATA_UPDATE(codeinfo);
                        // A non-positive stand in the one-off data does not overwrite an existing
                        // one.
                        if (codeinfo.stand > 0) ci.stand = codeinfo.stand;
                    }
                    // Without a recommend price, the first positive close becomes the base for the
                    // profit since the pick.
                    if (ci.recommendPrice <= 0 && ci.close > 0) ci.recommendPrice = ci.close;
                    ci.CalculateRecProfit();
                    // A finished simulation is re-evaluated against the new price on each update.
                    if (ci.simulstate == SIMUL_STATE.COMPLETE) ci.UpdateSimulation();
                }
                // Live ticks skip the filter; only the one-off data re-runs it.
                if (!bReal) ApplyFilter();
            });
        }

        public void CallBack_ReceiveChartData(CODE_CHART codechart)
        {
            OnUi(() =>
            {
                foreach (var ci in _MODEL_RECEIVE.CONDITION_INFOS_STACK전체.Where(x => x.code == codechart.code && x.simulstate == SIMUL_STATE.WAIT).ToArray())
                {
                    // A chart without a series runs the simulation on an empty list of bars, and
                    // the pick still becomes COMPLETE.
                    RunSimulation(ci, codechart.SERIES ?? new List<CODE_INFO>());
                    ShowSimulation(ci);
                }
                // Only the grid on the selected tab is redrawn.
                SelectedView()?.RefreshData();
            });
        }

        /// <summary>
        /// The remaining interface callbacks are accepted and ignored by this screen.
        /// </summary>
        public void CallBack_ReceiveHogas(HOGA_CHEGYEOL hcinfo, bool bReal) { }
        public void CallBack_ReceiveMultiHogas(List<CODE_INFO> codeinfos) { }
        public void CallBack_ReceiveFinanceData(CODE_INFO codeinfo) { }
        public void CallBack_ReceiveForignCoData(List<FORIGN_CO> FORIGN_COs) { }
        public void CallBack_ReceiveAccountData(AccountData accountData, bool bReal) { }
        #endregion
    }
}
