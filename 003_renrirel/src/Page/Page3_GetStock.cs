using System.Windows.Forms;

namespace renrirel.Page
{
    /// <summary>
    /// The workspace: the left fold (lists, orders, alerts, split buys, finance) and the right
    /// fold (stock and sector charts) side by side. The screen manager may take single pages out
    /// into their own windows; the folds keep holding them.
    /// </summary>
    public partial class Page3_GetStock : UserControl
    {
        public Page3_GetStock(Main _Main)
        {
            InitializeComponent();
            this._Main = _Main;
            this.Dock = DockStyle.Fill;
            _Page3_GetStock_LFold = new Page3_GetStock_LFold(_Main);
            _Page3_GetStock_RFold = new Page3_GetStock_RFold(_Main);
            this.splitContainer1.Panel1.Controls.Add(_Page3_GetStock_LFold);
            this.splitContainer1.Panel2.Controls.Add(_Page3_GetStock_RFold);
        }

        private Main _Main { get; set; }

        public Page3_GetStock_LFold _Page3_GetStock_LFold { get; set; }
        public Page3_GetStock_RFold _Page3_GetStock_RFold { get; set; }
    }
}
