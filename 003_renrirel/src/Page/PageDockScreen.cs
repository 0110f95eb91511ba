/*
 * Hosts one UserControl page in a DevExpress ribbon form that is either an MDI child of main or,
 * once undocked, a top-level window. The constructor fills the form with the page and hides it.
 * SetScreen then applies a stored ScreenStyle with loading raised, so the geometry it sets is not
 * reported back. After that, moves, resizes, showing, dock toggles and close-turned-hide each pass
 * name to main.screenManager.OnScreenUpdating. OnLayout follows window-state transitions to hide
 * minimized MDI children and keep main's minimized buttons in step. MODEL_LOG is a separate
 * change-notifying model with a code, a name and two log lists.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraBars.Docking2010.Views;
using DevExpress.XtraBars.Docking;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraBars;
using renrirel.Properties;
using DevExpress.Utils.Menu;
using DevExpress.XtraBars.Docking2010.Views.WindowsUI;

namespace renrirel.Page
{
    /// <summary>
    /// Change-notifying model whose first log list starts with one SYSTEM entry stamped at
    /// construction time, while the second starts empty.
    /// </summary>
    public class MODEL_LOG : Libs.NotifyClass
    {
        #region 속성변경통지

        /// <summary>
        /// 종목코드
        /// </summary>
        private string _CODE { get; set; }

        public string CODE
        {
            get { return _CODE; }
            // Raises the notification on every assignment, including when the value is unchanged.
            set { _CODE = value; OnPropertyChanged("CODE"); }
        }

        /// <summary>
        /// 종목명
        /// </summary>
        private string _CODENAME { get; set; }

        public string CODENAME
        {
            get { return _CODENAME; }
            set { _CODENAME = value; OnPropertyChanged("CODENAME"); }
        }

        #endregion

        public BindingList<LOG_INFO> _알림LOG_INFOs { get; set; }
        public BindingList<LOG_INFO> _주문LOG_INFOs { get; set; }

        public MODEL_LOG()
        {
            // Seeded with a single start message carrying the brand name, so a bound view shows
            // one row before any other logging happens.
            _알림LOG_INFOs = new BindingList<LOG_INFO>()
            {
                new LOG_INFO() { logTime = DateTime.Now, category = LOG_CATEGORY.SYSTEM, message = $"[{CommonControlLibrary.Defs.Brand_Name}] 시작합니다." }
            };

            _주문LOG_INFOs = new BindingList<LOG_INFO>();
        }

    }

    /// <summary>
    /// Ribbon form wrapping one page; its window bounds, state and docking are pushed to
    /// main.screenManager under name whenever they change outside loading.
    /// </summary>
    public class PageDockScreen : RibbonForm
    {
        #region private memeber
        /// <summary>
        /// Supplies the MDI parent and the screenManager; each report path checks this and its
        /// screenManager for null first.
        /// </summary>
        Main main { get; set; }

        #endregion

        #region private property
        RibbonControl ribbonControl1;
        BarButtonItem barButtonDocking;
        DevExpress.XtraEditors.Repository.RepositoryItemMemoEdit repositoryItemMemoEdit1;
        BarStaticItem barStaticText;
        RibbonStatusBar ribbonStatusBar1;
        BarStaticItem barStaticItem1;
        DevExpress.Utils.ToolTipController toolTipController1;
        IContainer components = null;
        UserControl page { get; set; }
        /// <summary>
        /// Hides Control.Name with new; this is the key passed to OnScreenUpdating and to main's
        /// minimized-button calls, and it is separate from the form's own Name.
        /// </summary>
        new public String name { get; set; }
        /// <summary>
        /// False makes a fixed tool window with no docking button or status bar, and OnLayout and
        /// OnClosing then skip all state handling and reporting.
        /// </summary>
        bool isScreen { get; set; } = true;
        /// <summary>
        /// Raised while MaximizeBox and MinimizeBox are set, so any layout run in that span skips
        /// the state handling.
        /// </summary>
        bool toolboxChange { get; set; } = false;
        #endregion

        //constructor
        public PageDockScreen(Main main, UserControl pageControl, string name, bool isScreen = true)
        {
            // Must run first: it creates ribbonControl1, barButtonDocking and ribbonStatusBar1,
            // which the following lines use.
            InitializeComponent();
            ribbonControl1.Manager.UseF10KeyForMenu = false;
            this.main = main;
            page = pageControl;
            this.IconOptions.Image = global::renrirel.Properties.Resources._16_QUATEBEX_CI;
            Controls.Add(page);
            // Index 0 is docked last, so the Fill page takes only the space the ribbon and status
            // bar leave.
            Controls.SetChildIndex(page, 0);
            page.Dock = DockStyle.Fill;
            MdiParent = main;

            this.isScreen = isScreen;

            //초기에 감추고, Load 되었을때 ScreenStyle 에 따라 Show 된다.
            this.Visible = false;
            if (!isScreen)
            {
                barButtonDocking.Visibility = BarItemVisibility.Never;
                ribbonStatusBar1.Dock = DockStyle.None;
                ribbonStatusBar1.Visible = false;

                this.MinimizeBox = false;
                this.MaximizeBox = false;
                this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            }
            // One assignment stores name and also shows it as the ribbon's document caption.
            ribbonControl1.ApplicationDocumentCaption = this.name = name;
            ribbonControl1.ApplicationCaption = this.Text = "";
            // Ends the window of construction during which OnClosing and OnShown make no report.
            init = false;
        }

        public void SetScreen(ScreenStyle screenStyle)
        {
            // Puts the page back if it was removed, with the same z-order and Fill docking as the
            // constructor.
            if (!this.Controls.Contains(page))
            {
                Controls.Add(page);
                Controls.SetChildIndex(page, 0);
                page.Dock = DockStyle.Fill;
            }
            // Suppresses reports from OnMove, OnResize, OnResizeEnd and OnShown while the stored
            // geometry is applied.
            loading = true;
            var pos = screenStyle.position;
            var size = screenStyle.size;
            var visible = screenStyle.visible;
            var state = screenStyle.state;
            var dock = screenStyle.dock;
            // Parent is chosen before Location is set, because an MDI child's location is relative
            // to the MDI client area while a top-level form's location is relative to the screen.
            SetDockingStyle(dock);
            try
            {
                this.Visible = true;
                // Normal first so Location and Size set the restored bounds, and only then is the
                // stored state applied.
                this.WindowState = FormWindowState.Normal;
                this.Location = pos;
                this.Size = size;
                // Syncing prevWindowState means OnLayout sees no transition and does not Show or
                // Hide the form on its own.
                this.WindowState = this.prevWindowState = state;
                this.Visible = visible;
            }
            catch (Exception)
            { }
            // Reached even when applying the geometry throws, because the catch swallows the
            // exception, so loading always ends false.
            loading = false;
        }

        /// <summary>
        /// True from OnResizeBegin to OnResizeEnd; while set, OnLayout only runs the base layout.
        /// </summary>
        bool bResizing = false; //Resizing 시 EVENT 가 계속 발생해서(OnResizeEnd 는 MouseUp 때문..) Workspace 저장이 되지 않아 이를 보안해준다.
        #region Resizing & Minimized 확인하기
        protected override void OnResizeBegin(EventArgs e)
        {
            bResizing = true;
            base.OnResizeBegin(e);
        }
        protected override void OnResizeEnd(EventArgs e)
        {
            Console.WriteLine($"{name} - {Top},{Left} {Width}x{Height}");
            if (loading || this.main == null || this.main.screenManager == null)
            {
                base.OnResizeEnd(e);
                return;
            }
            bResizing = false;
            // Clears the drag flag, then reports the finished size and position.
            this.main.screenManager.OnScreenUpdating(name);
            base.OnResizeEnd(e);
        }
        protected override void OnMove(EventArgs e)
        {
            if (loading || this.main == null || this.main.screenManager == null)
            {
                base.OnMove(e);
                return;
            }
            // Each move outside loading is reported, so dragging sends one report per position
            // change.
            this.main.screenManager.OnScreenUpdating(name);
            base.OnMove(e);
        }
        // Mono raises no ResizeEnd for an MDI child sized by its border: the size is recorded as it changes, in memory as a move is (the file is written at close).
        protected override void OnResize(EventArgs e)
        {
            if (!loading && this.main?.screenManager != null)
                this.main.screenManager.OnScreenUpdating(name);
            base.OnResize(e);
        }

        /// <summary>
        /// State seen by the last full OnLayout pass; Show and Hide run only when the current state
        /// differs from it.
        /// </summary>
        FormWindowState prevWindowState { get; set; }
        /// <summary>
        /// TabForm 일 때는 최대화/최소화시 form_Resize(OnResizeEnd) 가 발생하고,
        /// MDIForm 일 때는 최대화/최소화/Restore 시 OnLayout이 계속해서 발생한다.
        /// 따라서 OnLayout 에서 최대화/최소화가 일어나는 것을 잡아 Resize 발생시키지 않을 경우 최대화/최소화가 되지 않아 OnLayout 을 사용
        /// tabPageLoaded 가 가장 늦은 시점에 호출되므로 loading 이 false 가 된는 것은 tabPageLoaded 가 끝난 시점
        /// workspace manager 에서 loading 을 true 한 것과 pageDock.cs 에서 false 해준것
        /// </summary>
        /// <param name="levent"></param>
        protected override void OnLayout(LayoutEventArgs levent)
        {
            // Tool windows, re-entrant box changes, active border drags and a missing
            // screenManager all skip the state handling.
            if (bResizing || toolboxChange || !isScreen || this.main == null || this.main.screenManager == null)
            {
                base.OnLayout(levent);
                return;
            }
            if (isScreen && this.WindowState == FormWindowState.Normal)
            {
                if (barButtonDocking != null)
                    barButtonDocking.Visibility = BarItemVisibility.Always;

                if (!string.IsNullOrEmpty(name))
                    main.RemoveScreenMinmizedButton(name);
                if (prevWindowState != this.WindowState)
                    this.Show();
                toolboxChange = true;
                this.MaximizeBox = true;
                this.MinimizeBox = true;
                toolboxChange = false;
            }
            else if (isScreen && this.WindowState == FormWindowState.Minimized)
            {
                if (barButtonDocking != null)
                    barButtonDocking.Visibility = BarItemVisibility.Never;
                // A minimized undocked window keeps both boxes and returns before prevWindowState
                // is updated, so its next MDI layout still counts as a transition.
                if (this.MdiParent == null)
                {
                    toolboxChange = true;
                    this.MaximizeBox = true;
                    this.MinimizeBox = true;
                    toolboxChange = false;
                    base.OnLayout(levent);
                    return;
                }
                // Example: prev Normal, now Minimized under main. The form hides, main gets a
                // minimized button for name, Maximize is disabled, and prev becomes Minimized.
                if (prevWindowState != this.WindowState)
                    this.Hide();

                if (!string.IsNullOrEmpty(name))
                    main.AddScreenMinmizedButton(name);

                toolboxChange = true;
                this.MaximizeBox = false;
                this.MinimizeBox = true;
                toolboxChange = false;
            }
            else if (isScreen && this.WindowState == FormWindowState.Maximized)
            {
                if (barButtonDocking != null)
                    barButtonDocking.Visibility = BarItemVisibility.Always;
                if (this.MdiParent == null)
                {
                    toolboxChange = true;
                    this.MaximizeBox = true;
                    this.MinimizeBox = true;
                    toolboxChange = false;
                    base.OnLayout(levent);
                    return;
                }
                if (!string.IsNullOrEmpty(name))
                    main.RemoveScreenMinmizedButton(name);
                if (prevWindowState != this.WindowState)
                    this.Show();
                // While maximized only the maximize/restore box stays enabled.
                toolboxChange = true;
                this.MaximizeBox = true;
                this.MinimizeBox = false;
                toolboxChange = false;
            }
            // Recorded after Show or Hide, so repeated layouts in one state do not repeat them.
            prevWindowState = this.WindowState;
            base.OnLayout(levent);
        }

        /// <summary>
        /// true makes the form an MDI child of main and shows the undock image; false detaches it.
        /// Nothing changes if the button is null.
        /// </summary>
        public void SetDockingStyle(bool dock)
        {
            if(barButtonDocking != null)
            {
                if (dock)
                {
                    this.MdiParent = main;
                    barButtonDocking.ImageOptions.Image = (global::renrirel.Properties.Resources.child_undocking_white);
                }
                else
                {
                    this.MdiParent = null;
                    barButtonDocking.ImageOptions.Image = (global::renrirel.Properties.Resources.child_docking_white);
                }
            }
        }

        bool init { get; set; } = true;
        bool loading { get; set; } = false;
        /// <summary>
        /// Only an MDI-wide close or main.IsClosing lets the close go ahead; every other close
        /// becomes a hide.
        /// </summary>
        protected override void OnClosing(CancelEventArgs e)
        {
            // Only when the main MDI form closes does this window really close. Any other close
            // hides it and cancels, so the form and its page stay alive and can be shown again.
            // Mono passes a plain CancelEventArgs here, so the main window's own closing counts too.
            if ((e as FormClosingEventArgs)?.CloseReason == CloseReason.MdiFormClosing || main?.IsClosing == true)
            {
                // Do as normal
            }
            else
            {
                // Just hide the window
                this.Hide();
                // Screens still in construction, tool windows and forms without a screenManager
                // are hidden and cancelled without a report.
                if (init || !isScreen || this.main == null || this.main.screenManager == null) //@화면이 늦게 보이거나, ScreenManager 없는 경우
                {
                    e.Cancel = true;
                    return;
                }
                // Reports the now-hidden screen before cancelling, so its hidden state can be
                // recorded.
                this.main.screenManager.OnScreenUpdating(name);
                e.Cancel = true;
            }
        }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            //18/03/22 Hang Child Form 실행시, InitPage (scrrn_Upate 와 GRID 및 Layout 초기화) 에서 문제가 생겨서..
            if (init || loading || this.main == null || this.main.screenManager == null)
                return;
            this.main.screenManager.OnScreenUpdating(name);
        }
        #endregion

        protected override bool GetAllowSkin()
        {
            // Opts this form into DevExpress skinning.
            return true;
        }

        protected override bool ProcessDialogKey(Keys keyData)
        {
            // Escape with no modifier goes through Close, so OnClosing usually turns it into a
            // hide; returning true marks the key handled.
            if (ModifierKeys == Keys.None && keyData == Keys.Escape)
            {
                this.Close();
                return true;
            }
            return base.ProcessDialogKey(keyData);
        }

        #region private event
        /// <summary>
        /// Toggles on the current MdiParent rather than on a stored flag, then reports the new
        /// docking with the same icons SetDockingStyle uses.
        /// </summary>
        private void barButtonDocking_ItemClick(object sender, ItemClickEventArgs e)
        {
            if(this.MdiParent == null)
            {
                this.MdiParent = main;
                barButtonDocking.ImageOptions.Image = (global::renrirel.Properties.Resources.child_undocking_white);
            }
            else
            {
                this.MdiParent = null;
                barButtonDocking.ImageOptions.Image = (global::renrirel.Properties.Resources.child_docking_white);
            }
            main.screenManager.OnScreenUpdating(name);
        }
        #endregion

        #region OnMouseDown
        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            // Wires only the controls present when the handle is created.
            WireMouseEvents(this);
        }
        #endregion

        #region Mouse 로 강제 Forcus 주기
        /// <summary>
        /// Recursively forwards each descendant's MouseDown to this form, translated to form-client
        /// coordinates, so a click anywhere brings the form forward.
        /// </summary>
        private void WireMouseEvents(Control container)
        {
            foreach (Control c in container.Controls)
            {
                c.MouseDown += (s, e) => {
                    try
                    {
                        // Any exception during translation or forwarding is swallowed, so a
                        // failing click never reaches the child control.
                        var p = PointToThis((Control)s, e.Location);
                        this.OnMouseDown(new MouseEventArgs(e.Button, e.Clicks, p.X, p.Y, e.Delta));
                    }
                    catch (Exception)
                    { }
                };
                WireMouseEvents(c);
            }
        }
        /// <summary>
        /// Example: point (10,5) in a child whose client origin sits at (100,40) in this form's
        /// client area becomes (110,45).
        /// </summary>
        private Point PointToThis(Control c, Point p)
        {
            return this.PointToClient(c.PointToScreen(p));
        }
        protected override void OnMouseDown(MouseEventArgs e)
        {
            // bring form to top while gaining focus
            this.BringToFront();
            // Runs after BringToFront, so base MouseDown handlers see the form already in front.
            base.OnMouseDown(e);
        }

        private void PageDockScreen_Paint(object sender, PaintEventArgs e)
        {

        }
        #endregion

        #region Minimize/Maximize/Restore 버튼 tooltip 설정
        private void toolTipController1_BeforeShow(object sender, DevExpress.Utils.ToolTipControllerShowEventArgs e)
        {
            // Chooses the text by substrings of the SuperTip's string form, tested in order: Min,
            // Max, Restore, Close, then the docking caption.
            string title = e.SuperTip.ToString();
            if (e.SuperTip.Items.Count == 0)
                return;

            if (title.Contains("Min"))
                (e.SuperTip.Items[0] as DevExpress.Utils.ToolTipItem).Text = "최소화";
            else if (title.Contains("Max"))
            {
                // When the form is minimized the Max tip keeps its existing text.
                if (this.WindowState == FormWindowState.Maximized)
                {
                    (e.SuperTip.Items[0] as DevExpress.Utils.ToolTipItem).Text = "이전 크기로 복원";
                }
                else if (this.WindowState == FormWindowState.Normal)
                {
                    (e.SuperTip.Items[0] as DevExpress.Utils.ToolTipItem).Text = "최대화";
                }
            }
            else if (title.Contains("Restore"))
                (e.SuperTip.Items[0] as DevExpress.Utils.ToolTipItem).Text = "이전 크기로 복원";
            else if (title.Contains("Close"))
                (e.SuperTip.Items[0] as DevExpress.Utils.ToolTipItem).Text = "닫기";
            else if (title.Contains("독립실행"))
            {
                // A null MdiParent means the form is undocked, so the tip describes going back to
                // docked.
                if (this.MdiParent == null)
                {
                    (e.SuperTip.Items[0] as DevExpress.Utils.ToolTipItem).Text = "독립실행 해제";
                }
                else
                {
                    (e.SuperTip.Items[0] as DevExpress.Utils.ToolTipItem).Text = "독립실행";
                }
            }
                

        }
        #endregion

        protected override void Dispose(bool disposing)
        {
            // components owns toolTipController1, so disposing it releases the tooltip controller.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer setup: a 32-pixel ribbon whose caption bar holds the docking button, a status
        /// bar wired to the ribbon, and tooltips routed through toolTipController1. The page is
        /// added later by the constructor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            this.ribbonControl1 = new RibbonControl();
            this.barButtonDocking = new BarButtonItem();
            this.barStaticItem1 = new BarStaticItem();
            this.barStaticText = new BarStaticItem();
            this.repositoryItemMemoEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemMemoEdit();
            this.ribbonStatusBar1 = new RibbonStatusBar();
            this.toolTipController1 = new DevExpress.Utils.ToolTipController(this.components);
            ((ISupportInitialize)(this.ribbonControl1)).BeginInit();
            ((ISupportInitialize)(this.repositoryItemMemoEdit1)).BeginInit();
            this.SuspendLayout();
            // 
            // ribbonControl1
            // 
            this.ribbonControl1.AllowKeyTips = false;
            this.ribbonControl1.AllowMdiChildButtons = false;
            this.ribbonControl1.AllowMinimizeRibbon = false;
            this.ribbonControl1.AllowTrimPageText = false;
            this.ribbonControl1.ApplicationDocumentCaption = " ";
            this.ribbonControl1.AutoUpdateMergedRibbons = DevExpress.Utils.DefaultBoolean.False;
            this.ribbonControl1.ButtonGroupsVertAlign = DevExpress.Utils.VertAlignment.Center;
            this.ribbonControl1.CaptionBarItemLinks.Add(this.barButtonDocking);
            this.ribbonControl1.CaptionBarItemLinks.Add(this.barStaticItem1);
            this.ribbonControl1.DrawGroupCaptions = DevExpress.Utils.DefaultBoolean.False;
            this.ribbonControl1.DrawGroupsBorderMode = DevExpress.Utils.DefaultBoolean.False;
            this.ribbonControl1.EmptyAreaImageOptions.ImagePadding = new Padding(30, 28, 30, 28);
            this.ribbonControl1.ExpandCollapseItem.Id = 0;
            this.ribbonControl1.Items.AddRange(new BarItem[] {
            this.barButtonDocking,
            this.barStaticItem1,
            this.ribbonControl1.ExpandCollapseItem,
            this.ribbonControl1.SearchEditItem,
            this.barStaticText});
            this.ribbonControl1.Location = new Point(0, 0);
            this.ribbonControl1.MaxItemId = 18;
            this.ribbonControl1.Name = "ribbonControl1";
            this.ribbonControl1.OptionsTouch.ShowTouchUISelectorInSearchMenu = false;
            this.ribbonControl1.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemMemoEdit1});
            this.ribbonControl1.RibbonCaptionAlignment = RibbonCaptionAlignment.Left;
            this.ribbonControl1.ShowApplicationButton = DevExpress.Utils.DefaultBoolean.False;
            this.ribbonControl1.ShowDisplayOptionsMenuButton = DevExpress.Utils.DefaultBoolean.False;
            this.ribbonControl1.ShowExpandCollapseButton = DevExpress.Utils.DefaultBoolean.False;
            this.ribbonControl1.ShowMoreCommandsButton = DevExpress.Utils.DefaultBoolean.False;
            this.ribbonControl1.ShowPageHeadersInFormCaption = DevExpress.Utils.DefaultBoolean.False;
            this.ribbonControl1.ShowPageHeadersMode = ShowPageHeadersMode.Hide;
            this.ribbonControl1.ShowQatLocationSelector = false;
            this.ribbonControl1.ShowToolbarCustomizeItem = false;
            this.ribbonControl1.Size = new Size(646, 32);
            this.ribbonControl1.StatusBar = this.ribbonStatusBar1;
            this.ribbonControl1.Toolbar.ShowCustomizeItem = false;
            this.ribbonControl1.ToolbarLocation = RibbonQuickAccessToolbarLocation.Hidden;
            this.ribbonControl1.ToolTipController = this.toolTipController1;
            // 
            // barButtonDocking
            // 
            this.barButtonDocking.Caption = "독립실행";
            this.barButtonDocking.Id = 11;
            this.barButtonDocking.ImageOptions.Image = global::renrirel.Properties.Resources.child_undocking_white;
            this.barButtonDocking.Name = "barButtonDocking";
            this.barButtonDocking.ItemClick += new ItemClickEventHandler(this.barButtonDocking_ItemClick);
            // 
            // barStaticItem1
            // 
            this.barStaticItem1.Id = 14;
            this.barStaticItem1.Name = "barStaticItem1";
            this.barStaticItem1.ShowImageInToolbar = false;
            // 
            // barStaticText
            // 
            this.barStaticText.Id = 13;
            this.barStaticText.Name = "barStaticText";
            // 
            // repositoryItemMemoEdit1
            // 
            this.repositoryItemMemoEdit1.Name = "repositoryItemMemoEdit1";
            // 
            // ribbonStatusBar1
            // 
            this.ribbonStatusBar1.ItemLinks.Add(this.barStaticText);
            this.ribbonStatusBar1.Location = new Point(0, 388);
            this.ribbonStatusBar1.Name = "ribbonStatusBar1";
            this.ribbonStatusBar1.Ribbon = this.ribbonControl1;
            this.ribbonStatusBar1.Size = new Size(646, 26);
            // 
            // toolTipController1
            // 
            this.toolTipController1.BeforeShow += new DevExpress.Utils.ToolTipControllerBeforeShowEventHandler(this.toolTipController1_BeforeShow);
            // 
            // PageDockScreen
            // 
            this.Appearance.Options.UseFont = true;
            this.AutoScaleDimensions = new SizeF(7F, 14F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(646, 414);
            this.Controls.Add(this.ribbonStatusBar1);
            this.Controls.Add(this.ribbonControl1);
            this.Font = new Font("Tahoma", 9F);
            this.Margin = new Padding(3, 4, 3, 4);
            this.Name = "PageDockScreen";
            this.Ribbon = this.ribbonControl1;
            this.SizeGripStyle = SizeGripStyle.Show;
            this.StatusBar = this.ribbonStatusBar1;
            this.Paint += new PaintEventHandler(this.PageDockScreen_Paint);
            ((ISupportInitialize)(this.ribbonControl1)).EndInit();
            ((ISupportInitialize)(this.repositoryItemMemoEdit1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

    }
}
