/*
 * Builds a fill-docked user control whose two visible tab panels each host one content view. The
 * constructor creates both views with the shared Main reference and mounts them through SetPage,
 * and ReleasePage detaches them.
 */
using CommonControlLibrary;
using DevExpress.Charts.Native;
using DevExpress.Utils;
using System.CodeDom;
using System.Windows.Forms;
using WinFormAnimation;

namespace renrirel.Page
{
    public partial class Page3_GetStock_RFold : UserControl
    {
        public Page3_GetStock_RFold(Main _Main)
        {
            // Must run first, because it creates the panels that SetPage adds the views to.
            InitializeComponent();
            this._Main = _Main;
            this.Dock = DockStyle.Fill;
            _Page_Content_Info = new Page_Content_Info(_Main);
            _Page_Content_Index = new Page_Content_Index(_Main);
            SetPage();
        }

        public void SetPage()
        {
            this.Panel주식차트.Controls.Add(_Page_Content_Info);
            this.panel업종차트.Controls.Add(_Page_Content_Index);
        }

        /// <summary>
        /// Clear only detaches the views without disposing them; the properties still hold them, so
        /// SetPage can mount them again.
        /// </summary>
        public void ReleasePage()
        {
            this.panel업종차트.Controls.Clear();
            this.Panel주식차트.Controls.Clear();
        }

        public void SetSpliterColor(bool bHover)
        {
        }

        public void SetSpliterPosition(int position)
        {
        }

        private Main _Main { get; set; }

        public Page_Content_Info _Page_Content_Info { get; set; }
        public Page_Content_Index _Page_Content_Index { get; set; }
    }
}
