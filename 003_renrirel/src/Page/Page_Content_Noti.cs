/*
 * Builds a notification page as a Windows Forms user control that implements
 * Structs.ICanReceive_YOAData. The constructor creates the designer controls, keeps the Main
 * reference, creates a fresh MODEL_NOTIFY and runs Noti_Load. It then binds three DevExpress grids
 * to the model's _TOTAL_NOTI_INFOs, _SINGLE_NOTI_INFOs_기본 and _SINGLE_NOTI_INFOs_추가 collections.
 * After that it calls EventSetting and filters the total grid so that rows with isHide set stay
 * hidden. Because the model is public, other code can reach the same collections the grids
 * display.
 */
using renrirel.Properties;
using renrirel.Structs;
using DevExpress.XtraBars.Alerter;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraTab;
using Newtonsoft.Json;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace renrirel.Page
{
    public partial class Page_Content_Noti : UserControl, Structs.ICanReceive_YOAData
    {
        public const string CALLER_NAME = "NOTI";

        private GridView gridView1;
        private TableLayoutPanel tableLayoutPanel3;
        private TableLayoutPanel tableLayoutPanel5;
        private GridControl gridControl전체분할가;
        private GridView gridView전체분할가;
        private GridColumn gridColumn종목코드;
        private GridColumn gridColumn종목명;
        private GridColumn gridColumn현재가;
        private GridColumn gridColumn감시가;
        private GridColumn gridColumn등록일시;
        private GridColumn gridColumn도달일시;
        private GridColumn gridColumn도달;
        private RepositoryItemCheckEdit repositoryItemCheckEdit1;
        private RepositoryItemButtonEdit repositoryItemButtonEdit1;
        private Panel panel1;
        private SimpleButton Button초기화;
        private LabelControl Label전체감시가레이블;
        private GridColumn gridColumn삭제;
        private GridColumn gridColumn종목명코드;
        private AlertControl alertControl1;
        private GridColumn gridColumn분할;
        private CheckEdit checkEdit2;
        private CheckEdit checkEdit1;
        private GridColumn gridColumn대비율;
        private RepositoryItemCheckEdit repositoryItemCheckEdit2;
        private Panel panel3;
        private XtraTabControl xtraTabControl분할가탭;
        private XtraTabPage xtraTabPage기본;
        private TableLayoutPanel tableLayoutPanel4;
        private TableLayoutPanel tableLayoutPanel1;
        private SimpleButton simpleButton저장하기;
        private XtraTabPage xtraTabPage추가;
        private TableLayoutPanel tableLayoutPanel2;
        private TableLayoutPanel tableLayoutPanel7;
        private SimpleButton simpleButton추가하기;
        private Panel panel4;
        private GridControl gridControl개별분할가기본;
        private GridView gridView개별분할가기본;
        private GridColumn gridColumn7;
        private GridColumn gridColumn8;
        private GridColumn gridColumn9;
        private GridColumn gridColumn10;
        private GridColumn gridColumn11;
        private GridColumn gridColumn12;
        private RepositoryItemCheckEdit repositoryItemCheckEdit3;
        private Panel panel5;
        private GridControl gridControl개별분할가추가;
        private GridView gridView개별분할가추가;
        private GridColumn gridColumn1;
        private GridColumn gridColumn2;
        private GridColumn gridColumn3;
        private GridColumn gridColumn4;
        private GridColumn gridColumn5;
        private GridColumn gridColumn6;
        private RepositoryItemCheckEdit CHECK;
        private TableLayoutPanel tableLayoutPanel8;
        private Panel panel6;
        private CheckEdit checkEdit4;
        private CheckEdit checkEdit3;
        private TableLayoutPanel tableLayoutPanel9;
        private Panel panel7;
        private CheckEdit checkEdit감시중가격경고1;
        private GridColumn gridColumn추가;
        private RepositoryItemButtonEdit repositoryItemButtonEdit2;
        private CheckEdit checkEdit기본없을떄경고;
        private CheckEdit checkEdit감시중가격경고2;
        private GridColumn gridColumn숨김;
        private GridColumn gridColumn13;

        private Main _Main { get; set; }
        private Structs.MODEL_RESULT_INFO _MODEL_RESULT_INFO { get; set; }
        private MODEL_CODE_INFO _MODEL_CODE_INFO { get; set; }
        public MODEL_NOTIFY _MODEL_NOTIFY { get; set; }
        /// <summary>
        /// Starts as an empty list rather than null, so it can be added to right after
        /// construction.
        /// </summary>
        List<Structs.CODE_INFO> realQueue { get; set; } = new List<Structs.CODE_INFO>();
        /// <summary>
        /// Also starts empty rather than null.
        /// </summary>
        private List<Page_Content_Noti.ExpandBlock> _admin_expandGroupPanel { get; set; } = new List<Page_Content_Noti.ExpandBlock>();

        private IContainer components = null;

        public Page_Content_Noti(Main _Main)
        {
            InitializeComponent();
            this._Main = _Main;
            // Docking fills the parent's client area, so the page resizes with whatever container
            // hosts it.
            this.Dock = DockStyle.Fill;
            // The model has to exist before Noti_Load and the bindings below, because each
            // DataSource line dereferences _MODEL_NOTIFY and would throw NullReferenceException if
            // it were still null.
            this._MODEL_NOTIFY = new MODEL_NOTIFY();
            Noti_Load();
            // Binding runs after Noti_Load, so each grid gets whichever collection object the
            // model holds at this moment. A collection replaced on the model later would not reach
            // the grid without assigning DataSource again.
            this.gridControl전체분할가.DataSource = _MODEL_NOTIFY._TOTAL_NOTI_INFOs;
            this.gridControl개별분할가기본.DataSource = _MODEL_NOTIFY._SINGLE_NOTI_INFOs_기본;
            this.gridControl개별분할가추가.DataSource = _MODEL_NOTIFY._SINGLE_NOTI_INFOs_추가;

            // Runs only after all three grids have their data sources.
            EventSetting();
            // This uses DevExpress criteria syntax and applies only to gridView전체분할가; the two
            // 개별분할가 views get no filter. The format string has no placeholders, so the text is
            // used exactly as written.
            gridView전체분할가.ActiveFilterString = string.Format("[isHide] = false");
        }
    }
}
