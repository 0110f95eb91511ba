using System;
using System.ComponentModel;
using System.Windows.Forms;
using renrirel.Structs;

namespace renrirel.Page
{
    /// <summary>
    /// The finance screen ("재무"): the analysed figures of the current stock (profitability,
    /// growth, stability, size), read from the per-code finance cache that the stock chart page
    /// fills from the finance service.
    /// </summary>
    public partial class Page_Content_Finance : UserControl
    {
        public Page_Content_Finance(Main _Main)
        {
            InitializeComponent();
            this._Main = _Main;
            this.Dock = DockStyle.Fill;
            gridControl재무.DataSource = FINANCE_DATAS;
        }

        private Main _Main { get; set; }

        public BindingList<FinanceData> FINANCE_DATAS { get; } = new BindingList<FinanceData>();

        /// <summary>A new stock was chosen: its figures are not here yet.</summary>
        public void Init()
        {
            FINANCE_DATAS.Clear();
            labelControl종목.Text = string.Format("{0}({1}) 재무 조회중", _Main.GetMainCodeModel()?.CODENAME, _Main.GetMainCode());
        }

        /// <summary>
        /// Shows the cached figures of the current stock. Called from a worker task as well, so
        /// it moves itself onto the UI thread.
        /// </summary>
        public void 분석데이터SET()
        {
            if (InvokeRequired)
            {
                BeginInvoke(new MethodInvoker(분석데이터SET));
                return;
            }
            string code = _Main.GetMainCode();
            CONDITION_INFO ci = _Main.GetFinancedInfoSaved(code);
            FINANCE_DATAS.Clear();
            if (ci == null)
            {
                labelControl종목.Text = string.Format("({0}) 재무 정보 없음", code);
                return;
            }
            labelControl종목.Text = string.Format("{0}({1}) 재무 분석", ci.codename, ci.code);
            Add("수익성", "ROE", ci.roe, "%");
            Add("수익성", "ROA", ci.roa, "%");
            Add("수익성", "영업이익률", ci.영업이익율, "%");
            Add("성장성", "매출액성장률", ci.매출액성장률, "%");
            Add("안정성", "부채비율", ci.부채비율, "%");
            Add("규모", "최근분기매출액", ci.최근분기매출액, "억원");
            Add("규모", "전년분기매출액", ci.전년분기매출액, "억원");
            Add("규모", "최근분기영업이익", ci.최근분기영업이익, "억원");
        }

        private void Add(string group, string id, double value, string unit)
        {
            FINANCE_DATAS.Add(new FinanceData()
            {
                구분 = group,
                id = id,
                content = double.IsNaN(value) ? "-" : value.ToString(unit == "%" ? "N2" : "N0"),
                count = double.IsNaN(value) ? 0 : (long)Math.Round(value),
                unit = unit
            });
        }
    }
}
