using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using CommonControlLibrary;
using Newtonsoft.Json.Linq;
using renrirel.GarneriaAPI.Data;
using renrirel.Model;
using renrirel.Structs;

namespace renrirel.Page
{
    /// <summary>
    /// The split-buy screen ("분할정보"): the split prices the stock chart computed for the current
    /// stock, turned into a buying plan for the money entered (shares and money per split); a
    /// saved plan joins the list of waiting split buys (kept in a file), its prices are watched on
    /// the alert page, and fills and holdings move it on.
    /// </summary>
    public partial class Page_Content_SplitAsk : UserControl
    {
        public Page_Content_SplitAsk(Main _Main)
        {
            InitializeComponent();
            this._Main = _Main;
            this.Dock = DockStyle.Fill;
            _MODEL_SPLITASK = new MODEL_SPLITASK();
            Load대기분할리스트();
            gridControl분할가.DataSource = _MODEL_SPLITASK.임시분할가정보.psbDetails;
            gridControl대기분할.DataSource = _MODEL_SPLITASK.대기분할리스트;
            spinEdit매수금액.EditValueChanged += (s, e) => 임시분할가계산();
            simpleButton저장.Click += (s, e) => 분할매수저장();
            simpleButton해제.Click += (s, e) =>
            {
                if (gridView대기분할.GetRow(gridView대기분할.FocusedRowHandle) is WAIT_SPLIT_BLOCK wsb
                    && Utils.MessageBoxShow(string.Format("{0}({1}) 분할매수를 해제합니다.", wsb.codename, wsb.code), DialogResult.OK, DialogResult.Cancel) == DialogResult.OK
                    && 분할매수해제(wsb.code))
                    _Main.WRITE_LOG(LOG_CATEGORY.DELETE, string.Format("{0}({1}) 분할매수를 해제하였습니다.", wsb.codename, wsb.code));
            };
            gridView대기분할.RowClick += (s, e) =>
            {
                if (gridView대기분할.GetRow(e.RowHandle) is WAIT_SPLIT_BLOCK wsb)
                    _Main.ReqeustNewCodeKey(wsb.code);
            };
            분할정보총계계산();
        }

        private Main _Main { get; set; }

        public MODEL_SPLITASK _MODEL_SPLITASK { get; set; }

        /// <summary>The waiting split buys are kept here, one JSON object per plan.</summary>
        public static string FilePath => Utils.GetRoot() + "/splitask.dat";

        /// <summary>
        /// The stock chart has a new stock or new split prices: a stock with a saved plan shows
        /// that plan, any other gets a new plan from the chart's split prices.
        /// </summary>
        public void 분할정보불러오기()
        {
            var info = _Main._Page3_GetStock._Page3_GetStock_RFold._Page_Content_Info;
            string code = info._MODEL_CODE_INFO.CODE;
            if (string.IsNullOrEmpty(code)) return;
            if (_MODEL_SPLITASK.대기분할리스트.Any(x => x.code == code))
            {
                _MODEL_SPLITASK.임시분할가정보.code = code;
                저장된매수분할값세팅();
                return;
            }
            var temp = _MODEL_SPLITASK.임시분할가정보;
            temp.Init();
            temp.code = code;
            temp.codename = info._MODEL_CODE_INFO.CODENAME;
            temp.최초매수가 = _Main.현재가가져오기(code);
            var result = info._MODEL_RESULT_INFO;
            if (temp.최초매수가 > 0 && !result.SPLIT_LOCK)
            {
                temp.psbDetails.Add(new PORT_SPLIT_BLOCK() { splitOrder = 0, splitPrice = temp.최초매수가 });
                foreach (var pb in result.RESULT.Where(x => x.price > 0 && x.price < temp.최초매수가).OrderByDescending(x => x.price))
                    temp.psbDetails.Add(new PORT_SPLIT_BLOCK() { splitOrder = temp.psbDetails.Count, splitPrice = pb.price });
            }
            임시분할가계산();
            simpleButton저장.Enabled = temp.psbDetails.Count > 1;
            Set메시지(temp.psbDetails.Count > 1 ? "" : "분할가를 산출할 수 없는 종목입니다.");
        }

        /// <summary>
        /// Spreads the money for one stock evenly over the splits: each split buys as many whole
        /// shares as its share of the money pays for at its price.
        /// </summary>
        private void 임시분할가계산()
        {
            var temp = _MODEL_SPLITASK.임시분할가정보;
            if (_MODEL_SPLITASK.대기분할리스트.Any(x => x.code == temp.code)) return;
            temp.한종목매수금액 = Convert.ToInt64(spinEdit매수금액.EditValue);
            temp.totalSplitCount = temp.psbDetails.Count;
            temp.최초분할금액 = temp.totalSplitCount == 0 ? 0 : (int)(temp.한종목매수금액 / temp.totalSplitCount);
            foreach (var psb in temp.psbDetails)
            {
                psb.splitStocks = psb.splitPrice > 0 ? (int)(temp.최초분할금액 / psb.splitPrice) : 0;
                psb.splitMoney = (long)(psb.splitStocks * psb.splitPrice);
            }
            temp.최초수량 = temp.psbDetails.Count > 0 ? temp.psbDetails[0].splitStocks : 0;
            temp.completeCount = 0;
            temp.trackingCount = temp.totalSplitCount;
            temp.futureMoney = temp.psbDetails.Sum(x => x.splitMoney);
            temp.haveMoney = 0;
            temp.waitMoney = temp.futureMoney;
            temp.avgSplitMoney = temp.totalSplitCount == 0 ? 0 : temp.futureMoney / temp.totalSplitCount;
            ShowPlan();
        }

        /// <summary>
        /// Saves the plan on screen as a waiting split buy: the stock becomes a favourite, the
        /// plan replaces an earlier one of the same stock, the list is written, the split
        /// prices are handed to the alert page to watch and the splits to the order form.
        /// </summary>
        private bool 분할매수저장()
        {
            var temp = _MODEL_SPLITASK.임시분할가정보;
            if (string.IsNullOrEmpty(temp.code) || temp.psbDetails.Count < 2)
            {
                Utils.MessageBoxShow("저장할 분할정보가 없습니다.");
                return false;
            }
            if (temp.psbDetails.Any(x => x.splitStocks <= 0))
            {
                Utils.MessageBoxShow("분할 매수금액이 분할가보다 작습니다. 매수금액을 늘려주세요.");
                return false;
            }
            var favor = _Main._Page3_GetStock._Page3_GetStock_LFold._Page_Content_Favor;
            if (!favor.IS_FAVOR(temp.code) && !favor.InsertData(new CODE_FOVOR() { code = temp.code, codename = temp.codename, inserttime = DateTime.Now, insertprice = temp.최초매수가 }, false))
            {
                Utils.MessageBoxShow(string.Format("관심종목으로 등록할 수 없어 분할매수를 저장하지 못했습니다. (최대 {0}종목)", favor.SYSTEM_MAX_INSERT_COUNT));
                return false;
            }
            var saved = new WAIT_SPLIT_BLOCK();
            saved.LoadJson(temp.SaveJson());
            foreach (var old in _MODEL_SPLITASK.대기분할리스트.Where(x => x.code == saved.code).ToArray())
                _MODEL_SPLITASK.대기분할리스트.Remove(old);
            _MODEL_SPLITASK.대기분할리스트.Add(saved);
            Save대기분할리스트();
            _Main.WRITE_LOG(LOG_CATEGORY.SET, string.Format("{0}({1}) {2}분할 분할매수를 저장하였습니다.", saved.codename, saved.code, saved.totalSplitCount));
            _Main._Page3_GetStock._Page3_GetStock_LFold._Page_Content_Noti.분할매수정보가져오기(saved);
            저장된매수분할값세팅();
            분할정보총계계산();
            Refresh매수가능금액();
            foreach (var psb in saved.psbDetails)
                _Main._Page3_GetStock._Page3_GetStock_LFold._Page_Content_Trade.SetSplitAsk(psb.splitOrder, (decimal)psb.splitPrice, psb.splitStocks);
            return true;
        }

        /// <summary>Ends the split buy of a stock; false when it had none.</summary>
        public bool 분할매수해제(string code)
        {
            var blocks = _MODEL_SPLITASK.대기분할리스트.Where(x => x.code == code).ToArray();
            if (blocks.Length == 0) return false;
            foreach (var b in blocks)
                _MODEL_SPLITASK.대기분할리스트.Remove(b);
            Save대기분할리스트();
            var noti = _Main._Page3_GetStock._Page3_GetStock_LFold._Page_Content_Noti;
            if (noti.IS_TRACKING(code))
                noti.REMOVE_BY_CODE(code);
            if (_MODEL_SPLITASK.임시분할가정보.code == code)
                분할정보불러오기();
            분할정보총계계산();
            Refresh매수가능금액();
            return true;
        }

        public void Save대기분할리스트()
        {
            var arr = new JArray();
            foreach (var w in _MODEL_SPLITASK.대기분할리스트)
                arr.Add(w.SaveJson());
            File.WriteAllText(FilePath, arr.ToString());
        }

        /// <summary>A file that is missing or unreadable leaves the list empty.</summary>
        private void Load대기분할리스트()
        {
            _MODEL_SPLITASK.대기분할리스트.Clear();
            if (!File.Exists(FilePath)) return;
            try
            {
                foreach (JObject o in JArray.Parse(File.ReadAllText(FilePath)))
                {
                    var w = new WAIT_SPLIT_BLOCK();
                    w.LoadJson(o);
                    _MODEL_SPLITASK.대기분할리스트.Add(w);
                }
            }
            catch (Exception e)
            {
                Utils.WriteSystemLogToLocal("Exception On SplitAsk - Load - " + e);
            }
        }

        /// <summary>Shows the saved plan of the stock on screen (after it was saved or changed).</summary>
        public void 저장된매수분할값세팅()
        {
            var temp = _MODEL_SPLITASK.임시분할가정보;
            string code = string.IsNullOrEmpty(temp.code) ? _Main.GetMainCode() : temp.code;
            var saved = _MODEL_SPLITASK.대기분할리스트.FirstOrDefault(x => x.code == code);
            if (saved == null) return;
            temp.Copy(saved);
            simpleButton저장.Enabled = false;
            Set메시지("분할매수 진행중인 종목입니다.");
            ShowPlan();
        }

        /// <summary>A watch price of the stock was reached: the splits at reached prices are marked.</summary>
        public void RefreshDetail(string code)
        {
            var reached = _Main._Page3_GetStock._Page3_GetStock_LFold._Page_Content_Noti._MODEL_NOTIFY._TOTAL_NOTI_INFOs
                .Where(x => x.code == code && x.bReach).Select(x => x.watchPrice).ToArray();
            foreach (var w in _MODEL_SPLITASK.대기분할리스트.Where(x => x.code == code))
                foreach (var psb in w.psbDetails)
                    psb.bReach_Price = reached.Contains(psb.splitPrice);
            if (_MODEL_SPLITASK.임시분할가정보.code == code) 저장된매수분할값세팅();
            gridView대기분할.RefreshData();
        }

        public void Set메시지(string message)
        {
            labelControl메시지.Text = string.IsNullOrEmpty(message) ? "" : string.Format("[{0:HH:mm:ss}] {1}", DateTime.Now, message);
        }

        /// <summary>
        /// A buy fill of a stock with a split buy: the next split not yet filled is marked filled,
        /// and the plan is recounted against the holdings.
        /// </summary>
        public void 실시간분할매수진행틱반영(string code, int bidask, double price, long count)
        {
            if (bidask != (int)GarneriaAPI.ORDER_BIDASK.매수) return;
            var w = _MODEL_SPLITASK.대기분할리스트.FirstOrDefault(x => x.code == code);
            if (w == null) return;
            var psb = w.psbDetails.Where(x => !x.bReach_Che).OrderBy(x => x.splitOrder).FirstOrDefault();
            if (psb != null) psb.bReach_Che = true;
            JanBlock[] jans = _Main._Page3_GetStock._Page3_GetStock_LFold._Page_Content_Trade._MODEL_TRADE.잔고리스트.Where(x => x.code == code).ToArray();
            if (w.psbDetails.Count > 0) w.잔고반영분할정보계산(jans);
            Save대기분할리스트();
            Set메시지(string.Format("{0}({1}) 분할매수 체결 {2:N0}원 {3:N0}주 ({4}/{5})", w.codename, w.code, price, count, w.completeCount, w.totalSplitCount));
            if (_MODEL_SPLITASK.임시분할가정보.code == code) 저장된매수분할값세팅();
            gridView대기분할.RefreshData();
        }

        /// <summary>Totals over all waiting split buys.</summary>
        public void 분할정보총계계산()
        {
            var list = _MODEL_SPLITASK.대기분할리스트;
            labelControl총계.Text = string.Format("분할매수 {0}종목 · 총 {1:N0}원 · 보유 {2:N0}원 · 대기 {3:N0}원",
                list.Count, list.Sum(x => x.futureMoney), list.Sum(x => x.haveMoney), list.Sum(x => x.waitMoney));
        }

        /// <summary>Cash that can still be ordered once the money waiting for splits is set aside.</summary>
        public void Refresh매수가능금액()
        {
            var summary = _Main._Page3_GetStock._Page3_GetStock_LFold._Page_Content_Trade._MODEL_TRADE.잔고요약;
            long cash = summary.Count > 0 ? summary[0].주문가능현금 : 0;
            long wait = _MODEL_SPLITASK.대기분할리스트.Sum(x => x.waitMoney);
            labelControl매수가능금액.Text = string.Format("주문가능 {0:N0}원 · 분할대기 {1:N0}원 · 매수가능 {2:N0}원", cash, wait, Math.Max(0, cash - wait));
        }

        private void ShowPlan()
        {
            var temp = _MODEL_SPLITASK.임시분할가정보;
            labelControl종목.Text = string.IsNullOrEmpty(temp.code) ? "" :
                string.Format("{0}({1}) {2}분할 · 분할금액 {3:N0}원 · 합계 {4:N0}원", temp.codename, temp.code, temp.totalSplitCount, temp.최초분할금액, temp.futureMoney);
            gridView분할가.RefreshData();
        }
    }
}
