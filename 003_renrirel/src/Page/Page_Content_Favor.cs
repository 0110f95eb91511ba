/*
 * Shows a watchlist of stock codes in a banded grid whose rows are the FAVOR_CODES list itself;
 * the list is loaded from favorite.dat as a JSON array at construction and written back after each
 * change. Price data arrives through the ICanReceive_YOAData callbacks. Snapshot prices are
 * written into the rows at once, while real-time ticks go into a locked queue that a thread-pool
 * loop, started by NextStep, drains every 3 seconds. Profit and average price come from the
 * reached watch prices held by the notification page, and a 3-second UI timer keeps each row's
 * watch and reach counts in step with that page. Hovering over the count cells draws an HTML table
 * to a bitmap and shows it as a super tooltip. The constructor must run Tracking_Load before
 * binding, and NextStep must be called before any price requests or queue draining take place.
 */
using CommonControlLibrary;
using DevExpress.Utils;
using DevExpress.Utils.Html;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.BandedGrid;
using DevExpress.XtraGrid.Views.BandedGrid.ViewInfo;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using renrirel.Connect;
using renrirel.Libs.PriceToolTip;
using renrirel.Structs;
using renrirel.GarneriaAPI;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;

namespace renrirel.Page
{
    public partial class Page_Content_Favor : UserControl, ICanReceive_YOAData
    {
        /// <summary>
        /// The owning main form. Every lookup into the notification, split-buy and trade pages, the
        /// connection and the log goes through this reference, so it must be set before any other
        /// member runs.
        /// </summary>
        private Main _Main { get; set; }
        /// <summary>
        /// Holds FAVOR_CODES, which is bound as the grid's data source, and JAN_COUNT. Rows are
        /// changed in place, and the grid shows the new values when it refreshes.
        /// </summary>
        public MODEL_FAVOR _MODEL_FAVOR { get; set; }
        public const string CALLER_NAME = "FAVOR";

        /// <summary>
        /// Limit on distinct codes across favorites, alert settings and the waiting split list
        /// together. Adding is refused once the union that includes the new code reaches this
        /// value: with 50, a union of 49 passes and a union of 50 fails.
        /// </summary>
        public int SYSTEM_MAX_INSERT_COUNT { get; set; } = 50;

        /// <summary>
        /// A WinForms timer, so REACH_CHECK runs on the UI thread and can touch the grid directly.
        /// </summary>
        private System.Windows.Forms.Timer _Timer_ReachChecker { get; set; } = new System.Windows.Forms.Timer();

        //일반 툴팁 컨트롤러
        private ToolTipController _normalTooltip { get; set; } = new ToolTipController();

        //툴팁을 그리기 위한 HTML 컨트롤
        private String htmlControlCode { get; set; } = null;
        /// <summary>
        /// One reused HTML control. GridMouseMove rewrites its size and template on each hover and
        /// renders it to a bitmap for the tooltip.
        /// </summary>
        private HtmlContentControl htmlContentControl = new HtmlContentControl();

        //실시간 큐
        private List<CODE_INFO> realQueue { get; set; } = new List<CODE_INFO>();

        private PriceToolTipForm _PriceToolTipForm { get; set; } = new PriceToolTipForm();

        //툴팁을 그릴 이미지
        private Image _tooltipImage { get; set; } = null;

        //툴팁을 그릴 타이틀
        private String _tooltipTitle { get; set; } = null;

        //마우스무브 시마다 초기화의 이슈사항이 있기 떄문에 기억해둘것임

        public Page_Content_Favor(Main _Main)
        {
            // Designer setup must come first, because Tracking_Load writes Label관심레이블 and that
            // field is null until InitializeComponent runs.
            InitializeComponent();

            this._Main = _Main;
            Dock = DockStyle.Fill;
            _MODEL_FAVOR = new MODEL_FAVOR();

            // Loads before the data source is assigned, so the grid binds to a list that is
            // already filled. Tracking_Load clears and refills the same list instance rather than
            // replacing it.
            Tracking_Load();            

            gridControl관심.DataSource = _MODEL_FAVOR.FAVOR_CODES;

            // Called only once, because calling it again would attach every grid and button
            // handler a second time.
            EventSetting();

            // The timer starts here in the constructor, so reach checks begin even before NextStep
            // requests any prices.
            _Timer_ReachChecker.Tick += (s, e) => REACH_CHECK();
            _Timer_ReachChecker.Interval = 3000; 
            _Timer_ReachChecker.Start();
        }

        /// <summary>
        /// Recomputes each favorite's counts from the notification page. The watch count is the
        /// number of notification entries with the same code, and the reach count is how many of
        /// those have bReach set. For example, 3 entries with 1 reached gives watch 3 and reach 1.
        /// Only when some row changed does it save, refresh the grid and clear the cached tooltip
        /// title.
        /// </summary>
        public void REACH_CHECK()
        {
            bool bChanged = false;

            // Takes array snapshots of both lists, so the loop works on a fixed set even if either
            // list changes meanwhile.
            var totalNotis = _Main._Page3_GetStock._Page3_GetStock_LFold._Page_Content_Noti._MODEL_NOTIFY._TOTAL_NOTI_INFOs.ToArray();
            var famodel = _MODEL_FAVOR.FAVOR_CODES.ToArray();

            foreach (var fc in famodel)
            {
                try
                {
                    // The loop body is wrapped in try/catch, so an exception on one row, such as a
                    // null code, is swallowed and the other rows are still checked.
                    var nis = totalNotis.Where(ni => ni.code.Equals(fc.code)).ToArray();
                    int watchCnt = nis.Length;
                    int reachCnt = nis.Where(x => x.bReach).ToArray().Length;
                    
                    // Writes only on a difference, so a timer tick with nothing new does not
                    // trigger a file write or a grid refresh.
                    if (watchCnt != fc.watchPriceCount || reachCnt != fc.reachPriceCount)
                    {
                        fc.watchPriceCount = watchCnt;
                        fc.reachPriceCount = reachCnt;

                        bChanged = true;
                    }
                }
                catch (Exception)
                {
                }
            }

            if (bChanged)
            {
                Tracking_Save();
                // Tracking_Save also refreshes the label counts. The cached tooltip title is then
                // cleared so that the next hover rebuilds the image with the new counts.
                bandedGridView관심.RefreshData();

                //툴팁 갱신
                _tooltipTitle = null;
            }
        }

        private void EventSetting()
        {
            //이벤트 할당
            bandedGridView관심.MouseDown += new MouseEventHandler(GridViewMouseDown);
            // Mouse movement drives the choice between the plain tooltip and the price tooltip.
            bandedGridView관심.MouseMove += new MouseEventHandler(GridMouseMove);

            //보고 컬러 처리
            bandedGridView관심.RowCellStyle += delegate (object sender, RowCellStyleEventArgs e)
            {
                // In the sign column, up arrows turn red and down arrows turn blue. Anything else
                // gets the slate color, including a null cell, which Convert.ToString turns into
                // an empty string.
                if (e.Column.FieldName == "sign")
                {
                    string val = Convert.ToString(e.CellValue);
                    if (val.Equals("▲") || val.Equals("⬆"))
                    {
                        if (e.Appearance.ForeColor != Color.Red)
                            e.Appearance.ForeColor = Color.Red;
                    }
                    else if (val.Equals("▼") || val.Equals("⬇"))
                    {
                        if (e.Appearance.ForeColor != Color.Blue)
                            e.Appearance.ForeColor = Color.Blue;
                    }
                    else
                    {
                        // Color.FromArgb(0x364F6B) alone gives alpha 0, so the outer FromArgb call
                        // forces full opacity. Checking the color before setting it skips
                        // redundant appearance writes.
                        if (e.Appearance.ForeColor != Color.FromArgb(0xFF, Color.FromArgb(0x364F6B)))
                            e.Appearance.ForeColor = Color.FromArgb(0xFF, Color.FromArgb(0x364F6B));
                    }

                    // This sets the border on the column-level cell appearance rather than on the
                    // per-cell argument, so it affects the whole column.
                    e.Column.AppearanceCell.BorderColor = Color.Transparent;
                }
                else if (e.Column.FieldName == "rate" || e.Column.FieldName == "profit" || e.Column.FieldName == "diff")
                {
                    // Used for rate, profit and diff: a value of 1.25 turns red, -0.5 turns blue,
                    // and zero turns slate. A null cell converts to 0 and therefore also gets the
                    // neutral color.
                    if (Convert.ToDouble(e.CellValue) > 0)
                    {
                        if (e.Appearance.ForeColor != Color.Red)
                            e.Appearance.ForeColor = Color.Red;
                    }
                    else if (Convert.ToDouble(e.CellValue) < 0)
                    {
                        if (e.Appearance.ForeColor != Color.Blue)
                            e.Appearance.ForeColor = Color.Blue;
                    }
                    else
                    {
                        if (e.Appearance.ForeColor != Color.FromArgb(0xFF, Color.FromArgb(0x364F6B)))
                            e.Appearance.ForeColor = Color.FromArgb(0xFF, Color.FromArgb(0x364F6B));
                    }
                }
            };

            //관심 제외 버튼을 눌렀을 때 처리
            bandedGridView관심.Columns.View.OptionsBehavior.EditorShowMode = EditorShowMode.MouseDown;
            // Handles clicks in the delete-button column, which is identified by its caption "관심".
            // The row comes from the focused handle. DeleteData may ask for confirmation and be
            // cancelled, and UpdateHaveStock recounts the label either way.
            bandedGridView관심.RowCellClick += delegate (object s, RowCellClickEventArgs e)
            {
                BandedGridView view = s as BandedGridView;
                // Negative handles, such as group or new-item rows, are ignored.
                if (view.FocusedRowHandle < 0)
                    return;

                CODE_FOVOR cf = view.GetRow(view.FocusedRowHandle) as CODE_FOVOR;
                if (cf != null)
                {
                    //관심화면 특정컬럼 처리사항
                    GridHitInfo hitInfo = view.CalcHitInfo(e.X, e.Y);
                    // Clicks outside data rows, or with no column resolved, are ignored.
                    if (e.RowHandle >= 0)
                    {
                        if (e.Column == null)
                            return;

                        if (e.Column.Caption == "관심")
                        {
                            DeleteData(cf.code);
                            UpdateHaveStock();
                        }
                    }
                }
            };

            //컬럼클릭통해 진입하는 이벤트
            bandedGridView관심.RowClick += (s, e) =>
            {
                // A click on any data cell except the "관심" button column opens that code on the
                // info page. Returning for that column stops a delete click from also changing the
                // info page.
                BandedGridView view = s as BandedGridView;
                if (view.FocusedRowHandle < 0)
                    return;

                CODE_FOVOR cf = view.GetRow(view.FocusedRowHandle) as CODE_FOVOR;
                if (cf != null)
                {
                    //관심화면 특정컬럼 처리사항
                    GridHitInfo hitInfo = view.CalcHitInfo(e.X, e.Y);
                    if (hitInfo.RowHandle >= 0)
                    {
                        if (hitInfo.Column == null || hitInfo.Column.Caption == "관심")
                            return;

                        // Only the code is passed on; everything the info page shows comes from
                        // its own request.
                        _Main._Page3_GetStock._Page3_GetStock_RFold._Page_Content_Info.RequestNewCodeKey(cf.code);
                    }
                }
            };

            // After a Yes confirmation, removes every favorite and, for each one, stops
            // notification tracking and releases split buying. It then recounts holdings and saves
            // once at the end.
            Button초기화.Click += delegate (object s, EventArgs e)
            {
                if (Utils.MessageBoxShow("관심종목을 모두 삭제합니다.", new DialogResult[] { DialogResult.Yes, DialogResult.No }) == DialogResult.Yes)
                {
                    // Iterates over a copy, because Remove changes the list being enumerated.
                    foreach (var stockInfo in _MODEL_FAVOR.FAVOR_CODES.ToArray())
                    {
                        _MODEL_FAVOR.FAVOR_CODES.Remove(stockInfo);
                        _Main.WRITE_LOG(LOG_CATEGORY.DELETE, String.Format("관심종목({0})을 삭제하였습니다.", stockInfo.codename));
                        if (_Main._Page3_GetStock._Page3_GetStock_LFold._Page_Content_Noti.IS_TRACKING(stockInfo.code))
                        {
                            _Main.WRITE_LOG(LOG_CATEGORY.DELETE, String.Format("관심종목({0}) 해제되어 감시가 추적을 종료합니다.", stockInfo.codename));
                            _Main._Page3_GetStock._Page3_GetStock_LFold._Page_Content_Noti.REMOVE_BY_CODE(stockInfo.code);
                        }
                        // The release is attempted for every code; only a true result writes a log
                        // line.
                        if (_Main._Page3_GetStock._Page3_GetStock_LFold._Page_Content_SplitAsk.분할매수해제(stockInfo.code))
                        {
                            _Main.WRITE_LOG(LOG_CATEGORY.SET, String.Format("{0}({1}) 관심종목이 해제되어 분할매수가 해제됩니다.", stockInfo.codename, stockInfo.code));
                        }
                    }

                    UpdateHaveStock();

                    _Main.WRITE_LOG(LOG_CATEGORY.DELETE, "관심종목을 모두 삭제하였습니다.");

                    // Writes an empty JSON array, so the file matches the cleared list.
                    Tracking_Save();
                }
            };
        }

        /// <summary>
        /// Switches the grid between the plain tooltip and the price tooltip. The price tooltip is
        /// built only over a cell of the reach or watch column whose row has at least one watch
        /// price. It shows one table row per watch price, in descending order, with O or X for
        /// whether a reached entry has that exact price.
        /// </summary>
        private void GridMouseMove(object sender, MouseEventArgs e)
        {
            // An empty grid falls back to the plain controller and hides any price hint.
            if (bandedGridView관심 == null || bandedGridView관심.RowCount == 0)
            {
                gridControl관심.ToolTipController = this._normalTooltip;
                this.toolTipController_priceInfo.HideHint();
                return;
            }

            GridHitInfo hitInfo =  bandedGridView관심.CalcHitInfo(e.Location);

            // If the hit-test indicates the target is a row, show tooltip info
            if (hitInfo != null && hitInfo.RowHandle >= 0)
            {
                //도달가격컬럼이고 도달가가 1개 이상이면 작동.
                if ((hitInfo.InRowCell) && (hitInfo.Column.FieldName == "reachPriceCount" || hitInfo.Column.FieldName == "watchPriceCount"))
                {
                    // Takes the row under the cursor rather than the focused row, so the tooltip
                    // follows the mouse.
                    CODE_FOVOR nowCF = bandedGridView관심.GetRow(hitInfo.RowHandle) as CODE_FOVOR;
                    if (nowCF != null && nowCF.watchPriceCount >= 1)
                    {
                        gridControl관심.ToolTipController = this.toolTipController_priceInfo;
                        // Shows a hint with empty text. BeforeShow turns empty-text hints into the
                        // super tooltip built from the cached title and image.
                        this.toolTipController_priceInfo.ShowHint("");

                        var mmniCodes = _Main._Page3_GetStock._Page3_GetStock_LFold._Page_Content_Noti._MODEL_NOTIFY._TOTAL_NOTI_INFOs.Where(ni => ni.code.Equals(nowCF.code)).ToArray();
                        var reachs1 = mmniCodes.Where(ni => ni.bReach).ToArray();
                        var wars1 = mmniCodes.Select(ni => ni.watchPrice).ToArray();
                        // An entry with order 0 changes the labels: the highest price becomes
                        // "최초분할" and the rest are numbered from 1.
                        bool hasArr = mmniCodes.Where(x => x.order == 0).ToArray().Length > 0;

                        htmlContentControl.Width = 200;
                        // Height is a 25-pixel header plus 18 pixels per price, so 4 prices give
                        // 97 pixels.
                        htmlContentControl.Height = 25 + wars1.Length * 18;
                        htmlContentControl.BackColor = Color.White;
                        htmlContentControl.Font = new Font("맑은 고딕", 10);
                        htmlContentControl.AutoScroll = false;
                        htmlContentControl.HtmlTemplate.Styles = @"
table {
 width: 200px;
 font-family: '맑은 고딕';
}";
                        htmlContentControl.HtmlTemplate.Template = @"
<table>
<tr>
<td style='text-align:center'><b>분할</b></td> <td style='text-align:right'><b>감시가</b></td> <td style='text-align:center'><b>도달</b></td>
    </tr>
";
                        // Sorting ascending and then reversing puts the highest watch price first.
                        Array.Sort(wars1);
                        Array.Reverse(wars1);

                        for (int wari = 0; wari < wars1.Length; ++wari)
                        {
                            var price = wars1[wari];

                            var str_order = String.Format("{0}분할", wari + 1);
                            // With prices 1200, 1100 and 1000 and an order-0 entry, the labels are
                            // 최초분할, 1분할, 2분할. Without such an entry they are 1분할, 2분할, 3분할.
                            if(hasArr)
                            {
                                if (wari == 0)
                                    str_order = "최초분할";
                                else
                                {
                                    str_order = String.Format("{0}분할", wari);
                                }
                            }

                            var str_price = String.Format("{0:N0}", price);
                            // Compares doubles for exact equality, so a reached price shows O only
                            // if it matches the watch price exactly.
                            var str_reach = String.Format("{0}", reachs1.Select(ni => ni.watchPrice).ToArray().Where(rp => rp == price).ToArray().Length > 0 ? "O" : "X");


                            htmlContentControl.HtmlTemplate.Template += $@"
<tr>
<td style='text-align:center'>{str_order}</td> <td style='text-align:right'>{str_price}</td> <td style='text-align:center'>{str_reach}</td>
</tr>
";
                        }
                        htmlContentControl.HtmlTemplate.Template += @"
</table>
";

                        // Renders the HTML control into a new bitmap of the same size. This bitmap
                        // is kept only when the title below differs from the cached one.
                        Bitmap bit = new Bitmap(htmlContentControl.Width, htmlContentControl.Height);
                        htmlContentControl.DrawToBitmap(bit, new Rectangle(htmlContentControl.Location, htmlContentControl.Size));

                        var newTilte = $"분할감시가 추적정보 - {nowCF.codename}({nowCF.code})";
                        // In WinForms text, a single '&' marks a mnemonic, so it is doubled to
                        // display a literal ampersand in a name.
                        if (newTilte.Contains("&"))
                            newTilte = newTilte.Replace("&", "&&");

                        // Hovering within the same code keeps the cached image. A different code,
                        // or a title cleared by REACH_CHECK, replaces it and disposes the previous
                        // bitmap first.
                        if (this._tooltipTitle != newTilte)
                        {
                            this._tooltipTitle = newTilte;
                            if(this._tooltipImage != null)
                                this._tooltipImage.Dispose();
                            this._tooltipImage = bit;

                            //다시 툴팁 보여주기
                            gridControl관심.ToolTipController = this.toolTipController_priceInfo;
                            this.toolTipController_priceInfo.ShowHint("");

                            //새툴팁으로 갱신 뷰 새로고침
                            bandedGridView관심.RefreshData();
                        }
                        else
                        {
                            gridControl관심.ToolTipController = this.toolTipController_priceInfo;
                            this.toolTipController_priceInfo.ShowHint("");
                        }
                    }
                    else
                    {
                        // Every branch that does not qualify for the price tooltip restores the
                        // plain controller and hides the price hint.
                        gridControl관심.ToolTipController = this._normalTooltip;
                        this.toolTipController_priceInfo.HideHint();
                    }
                }
                else
                {
                    gridControl관심.ToolTipController = this._normalTooltip;
                    this.toolTipController_priceInfo.HideHint();
                }
            }
            else
            {
                gridControl관심.ToolTipController = this._normalTooltip;
                this.toolTipController_priceInfo.HideHint();
            }
        }

        public void Setting_Save()
        {
        }

        /// <summary>
        /// Requests info for each favorite and registers it for real-time prices, with this control
        /// as receiver. It then starts a background loop that every 3 seconds moves the queued
        /// ticks out under the lock and applies them. The loop ends when the main form's
        /// cancellation token is cancelled, and each call starts another loop.
        /// </summary>
        public void NextStep()
        {
            for(int i = 0; i < _MODEL_FAVOR.FAVOR_CODES.ToArray().Length ; ++i)
            {
                var c = _MODEL_FAVOR.FAVOR_CODES.ToArray()[i];
                _Main._YConnect.RequestY(YREQTYPE.INFO, this, c.code);
                _Main._YConnect.RealRegister(REALTYPE.PRICE, c.code, this);
            }
            ThreadPool.QueueUserWorkItem(new WaitCallback((obj) =>
            {
                // The token arrives as the work item's state object.
                System.Threading.CancellationToken token = (System.Threading.CancellationToken)obj;
                while (!token.IsCancellationRequested)
                {
                    // Reads Count without the lock only as a cheap check. The copy and the clear
                    // happen together under the lock, so a tick added between them cannot be lost.
                    if(realQueue.Count > 0)
                    {
                        List<CODE_INFO> codeinfos = new List<CODE_INFO>();
                        lock (realQueue)
                        {
                            codeinfos.AddRange(realQueue);
                            realQueue.Clear();
                        }

                        // Applies the drained batch through Utils.InvokeAction targeting this
                        // control; the loop thread does not touch the rows itself.
                        Utils.InvokeAction(this, new Action(() => {
                            foreach (CODE_INFO codeinfo in codeinfos)
                            {
                                DrawSingleData(codeinfo); //처리종목 실시간 뿌려줌
                            }
                        }));
                    }                    
                    // Because of this delay, ticks arrive in batches of up to 3 seconds. Several
                    // ticks for one code are applied in order, so the last one wins.
                    Thread.Sleep(3000);//지연
                }
            }), (Object)_Main.CancelTokenSource.Token);
        }

        /// <summary>
        /// Returns true if any favorite has the exact code, using ordinal, case-sensitive string
        /// equality.
        /// </summary>
        public bool IS_FAVOR(string code)
        {
            if (_MODEL_FAVOR.FAVOR_CODES.Where(ci => ci.code.Equals(code)).ToArray().Length > 0)
                return true;
            return false;
        }

        /// <summary>
        /// Builds the deduplicated union of the new code, the favorite codes, the notification
        /// codes and the waiting split codes. For example, 30 favorites and 25 alert codes, 10 of
        /// them shared, give 45, and a new code makes 46, which is under 50. A code already in the
        /// union does not grow the count. Admins skip the limit entirely.
        /// </summary>
        public bool CheckPossibleToAddFavor(string code)
        {
            var CodesInFavor = _MODEL_FAVOR.FAVOR_CODES.Select(x => x.code).Distinct().ToArray();
            var CodesInAlertConfig = _Main._Page3_GetStock._Page3_GetStock_LFold._Page_Content_Noti._MODEL_NOTIFY._TOTAL_NOTI_INFOs.Select(x => x.code).Distinct().ToArray();
            var CodesInSplitConfig = _Main._Page3_GetStock._Page3_GetStock_LFold._Page_Content_SplitAsk._MODEL_SPLITASK.대기분할리스트.Select(x => x.code).Distinct().ToArray();
            List<string> codes = new List<string>();
            codes.Add(code);
            codes.AddRange(CodesInFavor);
            codes.AddRange(CodesInAlertConfig);
            codes.AddRange(CodesInSplitConfig);
            codes = codes.Distinct().ToList(); //넣어야할 것 포함하여 디스팅

            //만약 코드개수가 50개를 넘긴다면 종료
            if (!Connector_BP.IsAdmin)
            {
                // Compares against the union that includes the new code, so reaching the limit
                // exactly is already refused.
                if (codes.Count >= SYSTEM_MAX_INSERT_COUNT)
                {
                    return false;
                }
            }

            return true;
        }
        
        //데이터 관심종목에 추가
        public bool InsertData(CODE_FOVOR newCF, bool bRetMsg = true)
        {
            // The limit is checked first, even for a code that is already a favorite. The limit
            // message is always shown, whatever bRetMsg is.
            if (!CheckPossibleToAddFavor(newCF.code))
            {
                Utils.MessageBoxShow(String.Format("관심화면/분할가알림설정화면/분할매수저장화면 내의 설정가능한 종목수({0})를 초과하였습니다. 삭제 후 다시 시도해주세요. ", _Main._Page3_GetStock._Page3_GetStock_LFold._Page_Content_Favor.SYSTEM_MAX_INSERT_COUNT));
                return false;
            }
            else
            {
                // Duplicates are detected by code. A duplicate returns false and shows a message
                // only when bRetMsg is true.
                var tCIs = _MODEL_FAVOR.FAVOR_CODES.Where(ci => ci.code.Equals(newCF.code)).ToArray();
                if (tCIs.Length == 0)
                {
                    _MODEL_FAVOR.FAVOR_CODES.Add(newCF);
                    var str_addFavor = String.Format("관심종목({0})을 추가하였습니다.", newCF.codename);
                    if (bRetMsg)
                        Utils.MessageBoxShow(str_addFavor);

                    _Main.WRITE_LOG(LOG_CATEGORY.SET, str_addFavor);

                    // Requests a snapshot and registers for real-time prices right away, so the
                    // new row fills in without waiting for NextStep.
                    _Main._YConnect.RequestY(YREQTYPE.INFO, this, newCF.code);
                    _Main._YConnect.RealRegister(REALTYPE.PRICE, newCF.code, this);

                    // Holdings are recomputed before the save, so the label written during
                    // Tracking_Save includes the new row's balance flag.
                    UpdateHaveStock();
                    Tracking_Save();

                    return true;
                }
                else
                {
                    if (bRetMsg)
                    {
                        var str_already = String.Format("이미 등록된 관심종목({0})입니다.", newCF.codename);
                        Utils.MessageBoxShow(str_already);
                    }
                    return false;
                }
            }
        }

        //데이터 삭제
        public void DeleteData(string code)
        {
            //우선 감시가 추적중이면 경고창 띄워야함
            if (_Main._Page3_GetStock._Page3_GetStock_LFold._Page_Content_Noti.IS_TRACKING(code))
            {
                // Asks for confirmation only when the notification page reports that the code is
                // being tracked, and Cancel leaves everything unchanged. The message mentions
                // split-buy data when waiting split entries exist for the code.
                var str_warn4 = String.Format("감시가 추적중인 종목입니다. 설정한 감시가도 삭제됩니다.");
                if (_Main._Page3_GetStock._Page3_GetStock_LFold._Page_Content_SplitAsk._MODEL_SPLITASK.대기분할리스트.Where(x => x.code == code).ToArray().Length > 0)
                    str_warn4 = String.Format("저장된 분할매수정보가 있으며 감시가 추적중인 종목입니다. 분할매수정보와 설정한 감시가가 모두 삭제됩니다.");

                if (Utils.MessageBoxShow(str_warn4, new DialogResult[] { DialogResult.OK, DialogResult.Cancel }) == DialogResult.Cancel)
                {
                    return;
                }
            }

            //우선 보유 감시 중이든 안 하든 삭제 가능
            var cis = _MODEL_FAVOR.FAVOR_CODES.Where(ci => ci.code.Equals(code)).ToArray();
            // Every row with this code is removed, duplicates included, and tracking is stopped
            // for each. A single save follows. If the code is not a favorite, nothing is saved.
            if (cis.Length.Equals(0) == false)
            {
                foreach (var ci in cis)
                {
                    //당연히 감시가 추적 종료
                    _Main._Page3_GetStock._Page3_GetStock_LFold._Page_Content_Noti.REMOVE_BY_CODE(ci.code);
                    _MODEL_FAVOR.FAVOR_CODES.Remove(ci);
                    _Main.WRITE_LOG(LOG_CATEGORY.DELETE, String.Format("관심종목({0})을 삭제하였습니다.", ci.codename));
                }
                Tracking_Save();
            }

            // The split release runs whether or not a favorite was removed. Its result only
            // selects an empty branch.
            if (_Main._Page3_GetStock._Page3_GetStock_LFold._Page_Content_SplitAsk.분할매수해제(code))
            {
                //컬럼에서 체크되는것 감지하여 lock 걸려있는데 분할매수설정에는 일부러 보이도록 했음
            }
        }

        /// <summary>
        /// Builds the header text. The warning count covers favorites that have notification
        /// entries, at least one of them not reached, and none with order 0. For example, 3 entries
        /// with 1 reached are counted, but adding an order-0 entry excludes the code. The split
        /// count covers favorites whose waiting split entries include one with trackingCount above
        /// 0.
        /// </summary>
        public void Set_Favor_Label()
        {
            int warnCount = 0;
            foreach (var favor in _MODEL_FAVOR.FAVOR_CODES)
            {
                var nis = _Main._Page3_GetStock._Page3_GetStock_LFold._Page_Content_Noti._MODEL_NOTIFY._TOTAL_NOTI_INFOs.Where(x => x.code == favor.code).ToArray();
                if (nis.Length > 0)
                {
                    if(nis.Where(x => x.bReach == false).ToArray().Length > 0) //한개라도 도달을 안했어야 경고목록에 뜸
                    {
                        if (nis.Where(x => x.order == 0).ToArray().Length == 0) //분할매수건 아니어야 함
                        {
                            if (nis.Where(x => x.bReach == true).ToArray().Length != nis.Length) //도달한게 전체가 아니어야 경고목록에 뜸
                                warnCount += 1;
                        }
                    }
                }
            }

            int splitCount = 0;
            foreach (var favor in _MODEL_FAVOR.FAVOR_CODES)
            {
                //여기 걸리면 감시가 종목 추가해주면 좋음.
                var wsbs = _Main._Page3_GetStock._Page3_GetStock_LFold._Page_Content_SplitAsk._MODEL_SPLITASK.대기분할리스트.Where(x => x.code == favor.code).ToArray();
                if (wsbs.Length > 0)
                {
                    if (wsbs.Where(x => x.trackingCount > 0).ToArray().Length > 0)
                    {
                        splitCount += 1;
                    }
                }
            }

            // JAN_COUNT is whatever the last UpdateHaveStock call stored. It is not recomputed
            // here.
            Label관심레이블.Text = String.Format("관심종목수 : {0:N0}, 가격감시종목수 : {1:N0}, 분할매수종목수 : {2:N0}, 잔고관심수 : {3:N0}",
                _MODEL_FAVOR.FAVOR_CODES.Count,
                warnCount,
                splitCount,
                _MODEL_FAVOR.JAN_COUNT
            );
        }

        /// <summary>
        /// Refreshes the label first, then serializes each favorite through its own Save into a
        /// JObject and writes the whole array as favorite.dat under Utils.GetRoot().
        /// </summary>
        public void Tracking_Save()
        {
            Set_Favor_Label();

            JArray fcclist = new JArray();

            foreach (var favor_item in _MODEL_FAVOR.FAVOR_CODES)
            {
                JObject fcc = new JObject();
                favor_item.Save(fcc);
                fcclist.Add(fcc);
            }

            string filepath = Utils.GetRoot() + "\\favorite.dat";

            // 파일 생성
            if (File.Exists(filepath) == false)
                File.Create(filepath).Close();
            try
            {
                // StreamWriter opened with just a path overwrites the file, so the file always
                // holds only the current list. Write errors are logged to the local system log and
                // not rethrown.
                using (StreamWriter outputFile = new StreamWriter(filepath))
                {
                    outputFile.Write(fcclist.ToString());
                }
            }
            catch (Exception ex)
            {
                Utils.WriteSystemLogToLocal("Exception On Page3_GetStock_LFold_Favor - Tracking_Save - " + ex.ToString());
            }
        }

        /// <summary>
        /// Clears the list, creates an empty file if none exists, and returns early for empty
        /// content. Otherwise it parses a JSON array and rebuilds each row through LoadEx. Any
        /// failure is logged, and rows added before it stay in the list.
        /// </summary>
        public void Tracking_Load()
        {
            try
            {
                _MODEL_FAVOR.FAVOR_CODES.Clear();

                string filepath = Utils.GetRoot() + "\\favorite.dat";
                // 파일 생성
                if (File.Exists(filepath) == false)
                    File.Create(filepath).Close();

                string json = File.ReadAllText(filepath);
                // A newly created, empty file leaves the list empty and the label untouched.
                if (json == null || "".Equals(json))
                    return;

                JArray jsons = JArray.Parse(json);
                // Each element is cast to JObject, so a non-object element throws; the outer catch
                // logs it.
                foreach (JObject cf in jsons)
                {
                    CODE_FOVOR ns = new CODE_FOVOR();
                    ns.LoadEx(cf);
                    _MODEL_FAVOR.FAVOR_CODES.Add(ns);
                }

                // Shows only the count here; the full label needs notification data and comes from
                // Set_Favor_Label later.
                Label관심레이블.Text = String.Format("관심종목수 : {0:N0}", _MODEL_FAVOR.FAVOR_CODES.Count);
            }
            catch (Exception ex)
            {
                Utils.WriteSystemLogToLocal(ex.ToString());
            }
        }


        /// <summary>
        /// A non-real-time snapshot is copied straight into the matching rows, fills insertprice
        /// when it is 0, recalculates profit and re-registers for real-time prices. A real-time
        /// tick is only queued, to be applied by the NextStep loop.
        /// </summary>
        void ICanReceive_YOAData.CallBack_ReceivePrices(CODE_INFO codeinfo, bool bReal)
        {
            // 반복데이터
            if (bReal == false)
            {
                CODE_FOVOR[] cfs = _MODEL_FAVOR.FAVOR_CODES.Where(ci => ci.code.Equals(codeinfo.code)).ToArray();
                foreach (var cf in cfs)
                {
                    cf.close = codeinfo.close;
                    cf.diff = codeinfo.diff;
                    cf.rate = codeinfo.rate;
                    cf.open = codeinfo.open;
                    cf.high = codeinfo.high;
                    cf.low = codeinfo.low;
                    cf.vol = codeinfo.vol;
                    cf.val = codeinfo.val;
                    cf.up = codeinfo.up;
                    cf.dn = codeinfo.dn;
                    cf.datetime = codeinfo.datetime;

                    //최초 1회에는 업데이트가 되지 않을 수 있기 때문에 업데이트
                    if (cf.insertprice == 0)
                        cf.insertprice = cf.close;

                    //수익률 계산은 해둬야함
                    CalculateProfit(cf);
                }

                //리얼도 다시 걸어준다. 배수 시 해지 가능성 있으니
                _Main._YConnect.RealRegister(REALTYPE.PRICE, codeinfo.code, this);
            }
            else
            {
                //실시간데이터
                lock (realQueue)
                {
                    // Locks the same list object that the drain loop locks, so adding and draining
                    // never overlap.
                    realQueue.Add(codeinfo);
                }
            }
        }

        /// <summary>
        /// Averages the watch prices of reached notification entries, plus insertprice when no
        /// entry has order 0. Profit is (close − average) / average × 100. For example, reached
        /// prices of 10,000 and 9,000 with an insertprice of 11,000 average to 10,000, and a close
        /// of 10,500 gives a profit of 5.
        /// </summary>
        private void CalculateProfit(CODE_FOVOR cf)
        {
            try
            {
                double ret = double.NaN;

                var nis = _Main._Page3_GetStock._Page3_GetStock_LFold._Page_Content_Noti._MODEL_NOTIFY._TOTAL_NOTI_INFOs.Where(ni => ni.code.Equals(cf.code)).ToArray();
                var reachs = nis.Where(ni => ni.bReach).ToArray();
                var wars = reachs.Select(ni => ni.watchPrice).ToArray();

                //describe - start
                var isFirst = nis.Where(x => x.order == 0).ToArray().Length > 0;
                var listReach = new List<double>();
                listReach.AddRange(wars);
                // Without an order-0 entry, the entry price itself counts as one fill in the
                // average. It is first set from close if it is still 0.
                if(isFirst == false)
                {
                    if (cf.insertprice == 0)
                        cf.insertprice = cf.close;
                    listReach.Add(cf.insertprice);
                }
                //describe - end

                if (listReach.Count > 0)
                {
                    var avg = listReach.Average();
                    cf.avgReachPrice = avg;
                    // An average of 0 gives Infinity or NaN. Profit then stays unchanged, but
                    // avgReachPrice has already been set to 0.
                    ret = ((cf.close - cf.avgReachPrice) / cf.avgReachPrice) * 100;

                    // If the list is empty (an order-0 entry exists and nothing has been reached),
                    // this block is skipped and both values keep their previous state. Exceptions
                    // are swallowed.
                    if(!Double.IsInfinity(ret) && !Double.IsNaN(ret))
                    {
                        if (ret != cf.profit)
                            cf.profit = ret;
                    }
                }
            }
            catch(Exception)
            {
            }
        }

        /// <summary>
        /// Applies one queued tick to every matching row. Only changes in close, open, high or low
        /// trigger a profit recalculation. Diff, rate, volume, value, up, down and time are always
        /// copied but never trigger it on their own.
        /// </summary>
        public void DrawSingleData(CODE_INFO codeInfo)
        {
            // 반복데이터
            CODE_FOVOR[] cfs = _MODEL_FAVOR.FAVOR_CODES.Where(ci => ci.code.Equals(codeInfo.code)).ToArray();
            foreach (var cf in cfs)
            {
                bool change = false;
                if (cf.close != codeInfo.close)
                {
                    cf.close = codeInfo.close;
                    change = true;
                }
                cf.diff = codeInfo.diff;
                cf.rate = codeInfo.rate;
                if (cf.open != codeInfo.open)
                {
                    cf.open = codeInfo.open;
                    change = true;
                }
                if (cf.high != codeInfo.high)
                {
                    cf.high = codeInfo.high;
                    change = true;
                }
                if (cf.low != codeInfo.low)
                {
                    cf.low = codeInfo.low;
                    change = true;
                }
                cf.vol = codeInfo.vol;
                cf.val = codeInfo.val;
                cf.up = codeInfo.up;
                cf.dn = codeInfo.dn;
                cf.datetime = codeInfo.datetime; //2021-08-10 요청에 따라 시간업데이트

                if (change)
                {
                    CalculateProfit(cf);
                }
            }
        }

        void ICanReceive_YOAData.CallBack_ReceiveChartData(CODE_CHART codechart)
        {
        }

        /// <summary>
        /// Applies each entry's close, diff, rate and volume to the favorites with the same code,
        /// fills insertprice when it is 0 and recalculates profit. It registers the code for
        /// real-time prices once for each matching row.
        /// </summary>
        void ICanReceive_YOAData.CallBack_ReceiveMultiHogas(List<CODE_INFO> codeinfos)
        {
            string nowcode = null;
            string nowCodeName = null;

            foreach (CODE_INFO codeinfo in codeinfos)
            {

                if (nowcode != codeinfo.code)
                {
                    nowcode = codeinfo.code;
                }

                var cfis = _MODEL_FAVOR.FAVOR_CODES.Where(cf => cf.code == nowcode).ToArray();
                foreach(var cf in cfis)
                {
                    if (nowCodeName != null && cf.codename != nowCodeName)
                    {
                        cf.codename = nowCodeName;
                    }

                    cf.close = codeinfo.close;
                    cf.diff = codeinfo.diff;
                    cf.rate = codeinfo.rate;
                    cf.vol = codeinfo.vol;

                    if (cf.insertprice == 0)
                        cf.insertprice = cf.close;

                    //수익률 계산은 해둬야함
                    CalculateProfit(cf);

                    _Main._YConnect.RealRegister(REALTYPE.PRICE, nowcode, this);
                }
            }
        }

        void ICanReceive_YOAData.CallBack_ReceiveFinanceData(CODE_INFO codeinfo)
        {
        }

        /// <summary>
        /// Clicking a band header sorts by the first column whose caption equals the band's
        /// caption, for example the 현재가 band sorts by gridColumn현재가. Column headers are hidden in
        /// the designer, so band headers are the only place to sort. Bands with no column of the
        /// same caption, such as the parent 분할시뮬레이션 band, do nothing.
        /// </summary>
        private void GridViewMouseDown(object sender, MouseEventArgs e)
        {
            BandedGridView view = sender as BandedGridView;
            BandedGridHitInfo hitInfo = view.CalcHitInfo(e.Location);
            if (hitInfo != null)
            {
                if (hitInfo.HitTest == BandedGridHitTest.Band)
                {
                    string childCaption = hitInfo.Band.Caption;
                    if (!string.IsNullOrEmpty(childCaption))
                    {
                        var colArr = view.Columns.Where(gc => gc.Caption == childCaption).ToArray();
                        if (colArr.Length > 0)
                        {
                            GridColumn gridColumn = colArr.FirstOrDefault();
                            if (gridColumn != null)
                            {
                                foreach (BandedGridColumn gc in view.Columns)
                                {
                                    // Every other column's sort is cleared, so only one column
                                    // sorts at a time.
                                    if(gc.GetTextCaption() != gridColumn.Caption)
                                        gc.SortOrder = DevExpress.Data.ColumnSortOrder.None;
                                }

                                // Each click cycles the sort from None to Descending, then
                                // Ascending, then back to None.
                                if (gridColumn.SortOrder == DevExpress.Data.ColumnSortOrder.Descending)
                                    gridColumn.SortOrder = DevExpress.Data.ColumnSortOrder.Ascending;
                                else if (gridColumn.SortOrder == DevExpress.Data.ColumnSortOrder.Ascending)
                                    gridColumn.SortOrder = DevExpress.Data.ColumnSortOrder.None;
                                else
                                    gridColumn.SortOrder = DevExpress.Data.ColumnSortOrder.Descending;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Band-header sort handler that maps a fixed set of captions to field names and cycles the
        /// sort the same way. Any caption outside the list returns without change.
        /// </summary>
        private void bandedGridView관심_MouseDown(object sender, MouseEventArgs e)
        {
            Point downPoint = new Point(e.X, e.Y);
            BandedGridHitInfo hitInfo = bandedGridView관심.CalcHitInfo(e.Location);
            if (hitInfo != null)
            {
                if (hitInfo.HitTest == BandedGridHitTest.Band)
                {
                    string childCaption = hitInfo.Band.GetTextCaption();
                    if (childCaption == "종목명" || childCaption == "현재가" || childCaption == "대비" || childCaption == "등락율" || childCaption == "수익율" ||
                        childCaption == "평균가" || childCaption == "최초진입가" || childCaption == "도달" || childCaption == "감시")
                    {

                        foreach (BandedGridColumn gc in bandedGridView관심.Columns)
                        {
                            if (gc.GetTextCaption() != childCaption)
                                gc.SortOrder = DevExpress.Data.ColumnSortOrder.None;
                        }

                        string sortcolname = "";
                        if (childCaption == "종목명")
                            sortcolname = "codename";
                        else if (childCaption == "현재가")
                            sortcolname = "close";
                        else if (childCaption == "대비")
                            sortcolname = "diff";
                        else if (childCaption == "등락율")
                            sortcolname = "rate";
                        else if (childCaption == "수익율")
                            sortcolname = "profit";
                        else if (childCaption == "평균가")
                            sortcolname = "avgReachPrice";
                        else if (childCaption == "최초진입가")
                            sortcolname = "insertprice";
                        else if (childCaption == "도달")
                            sortcolname = "reachPriceCount";
                        else if (childCaption == "감시")
                            sortcolname = "watchPriceCount";
                        else
                            return;

                        if (sortcolname != "")
                        {
                            // The Columns indexer looks up by FieldName, which is why the caption
                            // is first turned into a field name.
                            if (bandedGridView관심.Columns[sortcolname].SortOrder == DevExpress.Data.ColumnSortOrder.Descending)
                                bandedGridView관심.Columns[sortcolname].SortOrder = DevExpress.Data.ColumnSortOrder.Ascending;
                            else if (bandedGridView관심.Columns[sortcolname].SortOrder == DevExpress.Data.ColumnSortOrder.Ascending)
                                bandedGridView관심.Columns[sortcolname].SortOrder = DevExpress.Data.ColumnSortOrder.None;
                            else
                                bandedGridView관심.Columns[sortcolname].SortOrder = DevExpress.Data.ColumnSortOrder.Descending;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Moves the left fold's splitter to 460.
        /// </summary>
        private void simpleButton1_Click(object sender, EventArgs e)
        {
            _Main._Page3_GetStock._Page3_GetStock_LFold.SetSplitterPosition(460);
        }

        public void CallBack_ReceiveForignCoData(List<FORIGN_CO> FORIGN_COs)
        {
        }

        public void CallBack_ReceiveHogas(HOGA_CHEGYEOL hcinfo, bool bReal)
        {
        }

        public void CallBack_ReceiveAccountData(AccountData accountData, bool bReal)
        {
        }

        /// <summary>
        /// Sets each favorite's isJan flag from the trade page's balance check and stores the
        /// number held in JAN_COUNT. It then refreshes the label; it is called after adds, deletes
        /// and resets.
        /// </summary>
        public void UpdateHaveStock()
        {
            int count = 0;
            var favors = _MODEL_FAVOR.FAVOR_CODES.ToArray();
            foreach(var fv in favors)
            {
                if (_Main._Page3_GetStock._Page3_GetStock_LFold._Page_Content_Trade._MODEL_TRADE.IsJanCode(fv.code))
                {
                    fv.isJan = true;
                    ++count;
                }
                else
                {
                    fv.isJan = false;
                }
            }
            _MODEL_FAVOR.JAN_COUNT = count;

            this.Set_Favor_Label();
        }

        public Control GetControl()
        {
            return this;
        }

        /// <summary>
        /// Wiring happens once the handle exists, when the designer-created children are in place.
        /// Controls added later are not wired.
        /// </summary>
        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);

            // Attach to all child controls
            WireMouseEvents(this);
        }


        /// <summary>
        /// Every descendant, at any depth, forwards its mouse-down to this control, so a click
        /// anywhere inside activates this screen.
        /// </summary>
        private void WireMouseEvents(Control container)
        {
            foreach (Control c in container.Controls)
            {
                // Forward while preserving coordinates
                c.MouseDown += (s, e) =>
                {
                    // Converts through screen coordinates, so the forwarded position is relative
                    // to this control rather than the child.
                    Point pt = PointToThis((Control)s, e.Location);
                    OnMouseDown(new MouseEventArgs(e.Button, e.Clicks, pt.X, pt.Y, e.Delta));
                };

                // Recursively for nested children
                WireMouseEvents(c);
            }
        }
        private Point PointToThis(Control c, Point p)
        {
            return this.PointToClient(c.PointToScreen(p));
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            // Asks the screen manager to show "관심" before the base class raises the MouseDown
            // event.
            _Main.screenManager.ShowScreen("관심");
            base.OnMouseDown(e);
        }

        private void toolTipController_priceInfo_BeforeShow(object sender, ToolTipControllerShowEventArgs e)
        {
            // Acts only on the empty-text hints that GridMouseMove shows and only while a title is
            // cached. It builds the super tooltip from the cached title and image.
            if (e.ToolTip == "" && this._tooltipTitle != null)
            {
                SuperToolTipSetupArgs args = new SuperToolTipSetupArgs();
                args.Title.Text = this._tooltipTitle;
                args.Contents.ImageOptions.Image = this._tooltipImage;


                e.SuperTip = new SuperToolTip();
                e.SuperTip.Setup(args);
                // Anchors the tooltip to the hovered control, or to the grid when no control is
                // selected.
                if (e.SelectedControl != null)
                    e.ObjectBounds = e.SelectedControl.RectangleToScreen(e.SelectedControl.ClientRectangle);
                else
                {
                    e.SelectedControl = gridControl관심;
                    e.ObjectBounds = e.SelectedControl.RectangleToScreen(e.SelectedControl.ClientRectangle);
                }
            }
        }

        private void toolTipController_priceInfo_CalcSize(object sender, ToolTipControllerCalcSizeEventArgs e)
        {
            // Places the tooltip at the current cursor position instead of the default spot.
            e.Position = Cursor.Position;
        }

        private void toolTipController_priceInfo_GetActiveObjectInfo(object sender, ToolTipControllerGetActiveObjectInfoEventArgs e)
        {
        }
    }
}
