using System;
using System.Windows.Forms;

namespace renrirel.Page
{
    /// <summary>
    /// The workspace's left fold: the list pages in tabs above, the order page below, with a
    /// splitter between them. Built like the right fold: it creates its pages and places them.
    /// </summary>
    public partial class Page3_GetStock_LFold : UserControl
    {
        public Page3_GetStock_LFold(Main _Main)
        {
            InitializeComponent();
            this._Main = _Main;
            this.Dock = DockStyle.Fill;
            _Page_Content_Favor = new Page_Content_Favor(_Main);
            _Page_Content_Receive = new Page_Content_Receive(_Main);
            _Page_Content_ReceiveGT = new Page_Content_ReceiveGT(_Main);
            _Page_Content_Noti = new Page_Content_Noti(_Main);
            _Page_Content_SplitAsk = new Page_Content_SplitAsk(_Main);
            _Page_Content_Finance = new Page_Content_Finance(_Main);
            _Page_Content_Trade = new Page_Content_Trade(_Main);
            // The order page checks split buys in its own list: it is the split page's list, so a
            // split buy saved there is tracked by the order page too.
            _Page_Content_Trade._MODEL_TRADE.대기분할리스트 = _Page_Content_SplitAsk._MODEL_SPLITASK.대기분할리스트;
            SetPage();
        }

        public void SetPage()
        {
            this.panel관심.Controls.Add(_Page_Content_Favor);
            this.panel발굴.Controls.Add(_Page_Content_Receive);
            this.panelGT전략.Controls.Add(_Page_Content_ReceiveGT);
            this.panel알림.Controls.Add(_Page_Content_Noti);
            this.panel분할정보.Controls.Add(_Page_Content_SplitAsk);
            this.panel재무.Controls.Add(_Page_Content_Finance);
            this.splitContainer1.Panel2.Controls.Add(_Page_Content_Trade);
        }

        /// <summary>
        /// Puts the splitter between the list tabs and the order page at that many pixels from
        /// the top, kept inside the fold.
        /// </summary>
        public void SetSplitterPosition(int position)
        {
            int max = Math.Max(splitContainer1.Panel1MinSize, splitContainer1.Height - splitContainer1.Panel2MinSize - splitContainer1.SplitterWidth);
            splitContainer1.SplitterDistance = Math.Max(splitContainer1.Panel1MinSize, Math.Min(position, max));
        }

        private Main _Main { get; set; }

        public Page_Content_Favor _Page_Content_Favor { get; set; }
        public Page_Content_Finance _Page_Content_Finance { get; set; }
        public Page_Content_Noti _Page_Content_Noti { get; set; }
        public Page_Content_Receive _Page_Content_Receive { get; set; }
        public Page_Content_ReceiveGT _Page_Content_ReceiveGT { get; set; }
        public Page_Content_Trade _Page_Content_Trade { get; set; }
        public Page_Content_SplitAsk _Page_Content_SplitAsk { get; set; }
    }
}
