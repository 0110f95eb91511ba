/*
 * Loads the strategy service's two stock lists, turns each JSON entry into a CONDITION_INFO, and
 * shows them in a grid filtered by week. LoadGT reads and parses both lists. SetRecords then runs
 * on the UI thread; it replaces the shared record list, rebuilds the week choices and subscribes
 * each code to price data. ShowWeek copies the matching records into the list the grid is bound
 * to, and price callbacks update every record of a code in place. The Load event and the refresh
 * button each start a load.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using CommonControlLibrary;
using DevExpress.XtraGrid.Views.Grid;
using Newtonsoft.Json.Linq;
using renrirel.Connect;
using renrirel.Dialog;
using renrirel.GarneriaAPI;
using renrirel.Structs;

namespace renrirel.Page
{
    /// <summary>
    /// The GT strategy screen ("GT전략"): the stocks the strategy service found (its GT list and
    /// the strategies of the last two weeks), listed by week, with live prices and the profit
    /// since the find. A double click shows a strategy's staged buys and sells.
    /// </summary>
    public partial class Page_Content_ReceiveGT : UserControl, ICanReceive_YOAData
    {
        public Page_Content_ReceiveGT(Main _Main)
        {
            InitializeComponent();
            this._Main = _Main;
            this.Dock = DockStyle.Fill;
            _MODEL_ReceiveGT = new MODEL_ReceiveGT();
            gridControlGT.DataSource = _MODEL_ReceiveGT.CONDITION_INFOS_VIEW;
            comboBox주간.SelectedIndexChanged += (s, e) => ShowWeek();
            simpleButton새로고침.Click += async (s, e) => await LoadGT();
            gridViewGT.RowClick += (s, e) =>
            {
                if (((GridView)s).GetRow(e.RowHandle) is CONDITION_INFO ci)
                {
                    // A double click opens the strategy's split dialog modally; a single click
                    // only hands the code to _Main.
                    if (e.Clicks >= 2)
                        using (var dlg = new Dialog_SplitInfo(string.Format("{0}({1}) 분할정보", ci.codename, ci.code), ci))
                            dlg.ShowDialog(this);
                    else
                        _Main.ReqeustNewCodeKey(ci.code);
                }
            };
            Load += async (s, e) => await LoadGT();
        }

        private Main _Main { get; set; }
        public MODEL_ReceiveGT _MODEL_ReceiveGT { get; set; }
        /// <summary>
        /// Week partitions with this week at index 0; combo item i shows _weeks[i - 1] because item
        /// 0 is "전체".
        /// </summary>
        private readonly List<DateTimePartition> _weeks = new List<DateTimePartition>();

        /// <summary>
        /// Reads both lists from the strategy service and shows them; a list the service does
        /// not give is left out. Returns the number of stocks read.
        /// </summary>
        public async Task<int> LoadGT()
        {
            // The two lists are fetched one after the other; records from the second list get the
            // condition "BELRITIX" where they carry none.
            string gt = await GTLogicService.GetAll();
            string strategies = await GTLogicService.GetAllEx();
            var records = new List<CONDITION_INFO>();
            records.AddRange(Read(gt, null));
            records.AddRange(Read(strategies, "BELRITIX"));
            // The replies may come back on a pool thread: the lists bound to the grid are changed
            // on the UI thread only.
            if (IsHandleCreated && InvokeRequired)
            {
                // Awaiting this task means the caller resumes only after the grid is updated, and
                // it rethrows any exception SetRecords raised on the UI thread.
                var shown = new TaskCompletionSource<bool>();
                BeginInvoke(new MethodInvoker(() =>
                {
                    try { SetRecords(records); shown.SetResult(true); }
                    catch (Exception e) { shown.SetException(e); }
                }));
                await shown.Task;
            }
            else SetRecords(records);
            return records.Count;
        }

        /// <summary>
        /// Lazily yields one record per usable JSON object. Blank text yields nothing, and so does
        /// unparsable text, which is also logged. Entries that aren't objects, fail GetGTRec or
        /// have no code are skipped, and a non-null condition fills in only an empty one.
        /// </summary>
        private static IEnumerable<CONDITION_INFO> Read(string json, string condition)
        {
            if (string.IsNullOrWhiteSpace(json)) yield break;
            JArray arr;
            try { arr = JArray.Parse(json); }
            catch (Exception e)
            {
                Utils.WriteSystemLogToLocal("Exception On ReceiveGT - unreadable list - " + e.Message);
                yield break;
            }
            foreach (var obj in arr.OfType<JObject>())
            {
                var ci = new CONDITION_INFO();
                try { ci.GetGTRec(obj); }
                catch (Exception) { continue; }
                if (string.IsNullOrEmpty(ci.code)) continue;
                if (condition != null && string.IsNullOrEmpty(ci.condition)) ci.condition = condition;
                yield return ci;
            }
        }

        /// <summary>
        /// Keeps the records, builds the week list (this week first, back to the oldest find),
        /// asks for their prices and shows the selected week.
        /// </summary>
        private void SetRecords(List<CONDITION_INFO> records)
        {
            // The previous records' price feeds are released before the list is replaced; a code
            // held by several records is unregistered once per record.
            foreach (var old in _MODEL_ReceiveGT.CONDITION_INFOS_전체)
                _Main._YConnect.RealUnRegister(REALTYPE.PRICE, old.code, this);
            _MODEL_ReceiveGT.CONDITION_INFOS_전체.Clear();
            _MODEL_ReceiveGT.CONDITION_INFOS_전체.AddRange(records.OrderByDescending(x => x.recommendtime));
            // Distinct find dates, newest first, leaving out records with no time set.
            _MODEL_ReceiveGT.dateTimes = records.Select(x => x.recommendtime.Date).Where(x => x != default(DateTime)).Distinct().OrderByDescending(x => x).ToList();

            _weeks.Clear();
            // Monday of the current week: (DayOfWeek + 6) % 7 is the number of days since Monday,
            // e.g. Wednesday (3) gives 2 and Sunday (0) gives 6.
            DateTime weekStart = DateTime.Today.AddDays(-(((int)DateTime.Today.DayOfWeek + 6) % 7));
            DateTime oldest = _MODEL_ReceiveGT.dateTimes.Count > 0 ? _MODEL_ReceiveGT.dateTimes.Last() : DateTime.Today;
            // Adds weeks going back from this one while the week's Sunday is on or after the
            // oldest find, at most 60. For example, on a Wednesday with the oldest find ten days
            // back, the Sundays are today+4, today-3 and today-10, so three weeks are added. With
            // no dates, only this week is added.
            for (int order = 0; order < 60 && weekStart.AddDays(7 * -order + 6) >= oldest; order++)
            {
                DateTime from = weekStart.AddDays(-7 * order);
                _weeks.Add(new DateTimePartition(order, from.AddDays(6), from));
            }
            comboBox주간.BeginUpdate();
            comboBox주간.Items.Clear();
            comboBox주간.Items.Add("전체");
            foreach (var w in _weeks) comboBox주간.Items.Add(w.partition);
            comboBox주간.EndUpdate();
            // Setting the index raises SelectedIndexChanged only if the index changes, so ShowWeek
            // is also called directly.
            comboBox주간.SelectedIndex = 0;
            ShowWeek();

            // Each distinct code gets one info request and one real-time price registration.
            foreach (var code in records.Select(x => x.code).Distinct())
            {
                _Main._YConnect.RequestY(YREQTYPE.INFO, this, code);
                _Main._YConnect.RealRegister(REALTYPE.PRICE, code, this);
            }
        }

        /// <summary>Shows the stocks found in the selected week (all of them for "전체").</summary>
        private void ShowWeek()
        {
            int i = comboBox주간.SelectedIndex;
            // Index 0 ("전체") and -1 (no selection) both show every record.
            var week = i > 0 && i <= _weeks.Count ? _weeks[i - 1] : null;
            var view = _MODEL_ReceiveGT.CONDITION_INFOS_VIEW;
            // List-change events are held back during the refill, so the grid resets once instead
            // of once per row.
            view.RaiseListChangedEvents = false;
            view.Clear();
            foreach (var ci in _MODEL_ReceiveGT.CONDITION_INFOS_전체.Where(x => week == null || week.IsTimeIn(x.recommendtime)))
                view.Add(ci);
            view.RaiseListChangedEvents = true;
            view.ResetBindings();
            labelControl상태.Text = string.Format("GT전략 {0:N0}종목", view.Count);
        }

        #region ICanReceive_YOAData
        public Control GetControl()
        {
            return this;
        }

        public void CallBack_ReceivePrices(CODE_INFO codeinfo, bool bReal)
        {
            Action update = () =>
            {
                // A code can appear in both lists, so every record with it is updated; ToArray
                // takes a snapshot of the matches first.
                foreach (var ci in _MODEL_ReceiveGT.CONDITION_INFOS_전체.Where(x => x.code == codeinfo.code).ToArray())
                {
                    if (bReal) ci.PRICE_UPDATE_REAL(codeinfo);
                    else ci.DATA_UPDATE(codeinfo);
                    // A record with no usable find price takes the current close as its find price
                    // before the profit is computed.
                    if ((ci.recommendPrice <= 0 || double.IsNaN(ci.recommendPrice)) && ci.close > 0) ci.recommendPrice = ci.close;
                    ci.CalculateRecProfit();
                }
            };
            // Callbacks may arrive off the UI thread, so the update is posted there; it runs
            // directly when the handle doesn't exist yet.
            if (IsHandleCreated && InvokeRequired) BeginInvoke(update);
            else update();
        }

        /// <summary>
        /// This screen uses only prices; the other data callbacks do nothing.
        /// </summary>
        public void CallBack_ReceiveHogas(HOGA_CHEGYEOL hcinfo, bool bReal) { }
        public void CallBack_ReceiveMultiHogas(List<CODE_INFO> codeinfos) { }
        public void CallBack_ReceiveFinanceData(CODE_INFO codeinfo) { }
        public void CallBack_ReceiveChartData(CODE_CHART codechart) { }
        public void CallBack_ReceiveForignCoData(List<FORIGN_CO> FORIGN_COs) { }
        public void CallBack_ReceiveAccountData(AccountData accountData, bool bReal) { }
        #endregion
    }
}
