using CommonControlLibrary;
using System;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Windows.Forms;

namespace renrirel
{
    /// <summary>
    /// The program's main window: an MDI container that hosts the sign-in pages and the workspace.
    /// The objects it creates and holds are in Main.Parts.cs; this file holds the window, the
    /// steps, the messages and the exit.
    /// </summary>
    public partial class Main : Form
    {
        /// <summary>
        /// GTLogin: the service sign-in. GTLogin_Succeed: the service sign-in (with its
        /// subscription and payment checks) passed, the broker sign-in is shown.
        /// YSLogin_Succeed: the broker sign-in passed, the workspace is built once an account is
        /// confirmed. YSLogin_Failed: back to the broker sign-in.
        /// </summary>
        public enum PAGE_STEP { GTLogin, GTLogin_Succeed, YSLogin_Succeed, YSLogin_Failed }

        public PAGE_STEP CurrentStep { get; private set; } = PAGE_STEP.GTLogin;
        /// <summary>Cancelled at exit; the worker loops of the pages and the broker queue watch its token.</summary>
        public CancellationTokenSource CancelTokenSource { get; } = new CancellationTokenSource();
        /// <summary>Set from worker threads when something new arrived; the menu item blinks until clicked.</summary>
        public bool onBlink_menuBar_Noti { get; set; }
        public bool IsWorkspaceBuilt { get; private set; }
        /// <summary>The window is being closed (or the program ended): its screens close with it instead of hiding.</summary>
        public bool IsClosing { get; private set; }

        MenuStrip menuStrip;
        ToolStripMenuItem menu설정, menu화면, menu알림, menu종료;
        StatusStrip statusStrip;
        ToolStripStatusLabel label메시지, label주문메시지;
        /// <summary>Hosts the sign-in page of the current step; hidden once the workspace is built.</summary>
        Panel panel로그인;
        System.Windows.Forms.Timer timerBlink = new System.Windows.Forms.Timer { Interval = 500 };

        public Main()
        {
            InitializeComponent();
            CreateParts();
            ShowStep(PAGE_STEP.GTLogin);
        }

        void InitializeComponent()
        {
            // The title must be unique and non-empty: the broker's version check finds this
            // window by it.
            Text = Defs.Brand_Name;
            IsMdiContainer = true;
            Size = new Size(1280, 900);
            // The whole screen also where no window manager maximises it (Xvfb).
            StartPosition = FormStartPosition.Manual;
            Bounds = Screen.PrimaryScreen.WorkingArea;
            WindowState = FormWindowState.Maximized;

            menuStrip = new MenuStrip();
            menu설정 = new ToolStripMenuItem("설정");
            menu화면 = new ToolStripMenuItem("화면") { Enabled = false };
            menu알림 = new ToolStripMenuItem("알림");
            menu종료 = new ToolStripMenuItem("종료");
            menuStrip.Items.AddRange(new ToolStripItem[] { menu설정, menu화면, menu알림, menu종료 });
            menu설정.Click += (s, e) => ShowSetting();
            menu알림.Click += (s, e) =>
            {
                onBlink_menuBar_Noti = false;
                ShowScreen("로그");
            };
            menu종료.Click += (s, e) => Close();
            MainMenuStrip = menuStrip;

            statusStrip = new StatusStrip();
            label메시지 = new ToolStripStatusLabel { Spring = true, TextAlign = ContentAlignment.MiddleLeft };
            label주문메시지 = new ToolStripStatusLabel { Spring = true, TextAlign = ContentAlignment.MiddleLeft };
            statusStrip.Items.AddRange(new ToolStripItem[] { label메시지, label주문메시지 });

            panel로그인 = new Panel { Dock = DockStyle.Fill, BackColor = Color.WhiteSmoke };
            Controls.Add(panel로그인);
            Controls.Add(statusStrip);
            Controls.Add(menuStrip);

            timerBlink.Tick += (s, e) =>
            {
                menu알림.BackColor = onBlink_menuBar_Noti && menu알림.BackColor != Color.Orange ? Color.Orange : SystemColors.Control;
            };
            timerBlink.Start();
        }

        #region 단계
        /// <summary>
        /// Moves to a step. Callers run on the broker's event threads or after an await, so the
        /// step is posted to the UI thread.
        /// </summary>
        public void ChangeStep(PAGE_STEP step)
        {
            if (InvokeRequired)
            {
                BeginInvoke((MethodInvoker)(() => ChangeStep(step)));
                return;
            }
            WRITE_LOG("[시스템]", "단계 : " + step);
            ShowStep(step);
        }

        void ShowStep(PAGE_STEP step)
        {
            CurrentStep = step;
            switch (step)
            {
                case PAGE_STEP.GTLogin:
                    ShowLoginPage(GetStepPage(PAGE_STEP.GTLogin));
                    break;
                case PAGE_STEP.GTLogin_Succeed:
                case PAGE_STEP.YSLogin_Failed:
                    ShowLoginPage(GetStepPage(PAGE_STEP.GTLogin_Succeed));
                    break;
                case PAGE_STEP.YSLogin_Succeed:
                    OnYSLoginSucceed();
                    break;
            }
        }

        /// <summary>Puts a sign-in page in the middle of the window.</summary>
        void ShowLoginPage(Control page)
        {
            panel로그인.Controls.Clear();
            panel로그인.Visible = true;
            if (page == null) return;
            page.Anchor = AnchorStyles.None;
            panel로그인.Controls.Add(page);
            page.SizeChanged -= CenterLoginPage;
            page.SizeChanged += CenterLoginPage;
            CenterLoginPage(page, EventArgs.Empty);
            page.Visible = true;
            page.Focus();
        }

        void CenterLoginPage(object sender, EventArgs e)
        {
            var page = (Control)sender;
            page.Location = new Point(Math.Max(0, (panel로그인.ClientSize.Width - page.Width) / 2), Math.Max(0, (panel로그인.ClientSize.Height - page.Height) / 2));
        }

        /// <summary>Leaves the sign-in pages for the workspace (the MDI area).</summary>
        void HideLoginPages()
        {
            panel로그인.Controls.Clear();
            panel로그인.Visible = false;
            menu화면.Enabled = true;
            IsWorkspaceBuilt = true;
        }
        #endregion 단계

        #region 메시지
        public void WRITE_LOG(string category, string message)
        {
            WriteLogToPage(category, message);
        }

        /// <summary>A message of the broker, shown in the status bar (red when it is an error) and logged.</summary>
        public void YUANTA_MESSSAGE(string message, bool isError = false)
        {
            OnUI(() =>
            {
                SetMessage(message);
                label메시지.Text = message;
                label메시지.ForeColor = isError ? Color.Red : SystemColors.ControlText;
            });
            WRITE_LOG(isError ? "[에러]" : "[시스템]", message);
        }

        public void YUANTA_ORDER_MESSSAGE(string message, bool isError)
        {
            OnUI(() =>
            {
                SetOrderMessage(message);
                label주문메시지.Text = message;
                label주문메시지.ForeColor = isError ? Color.Red : SystemColors.ControlText;
            });
            WRITE_LOG(isError ? "[에러]" : "[시스템]", message);
        }

        /// <summary>A message pushed by the server: logged, shown in the status bar and in a box that does not stop the caller.</summary>
        public void PUSHMESSAGE(string message)
        {
            WRITE_LOG("[시스템]", message);
            OnUI(() =>
            {
                label메시지.Text = message;
                BeginInvoke((MethodInvoker)(() => Utils.MessageBoxShow(message)));
            });
        }

        /// <summary>Shown before the program is ended (the caller calls ForceExit next), so it waits for the user.</summary>
        public void RUN_PUSH(string message)
        {
            WRITE_LOG("[시스템]", message);
            if (InvokeRequired) Invoke((MethodInvoker)(() => Utils.MessageBoxShow(message)));
            else Utils.MessageBoxShow(message);
        }

        /// <summary>Stops the worker loops (their token) and ends the program.</summary>
        public void ForceExit()
        {
            if (!CancelTokenSource.IsCancellationRequested)
                CancelTokenSource.Cancel();
            WRITE_LOG("[시스템]", "프로그램을 종료합니다.");
            IsClosing = true;
            OnUI(() => Application.Exit());
        }

        void OnUI(Action action)
        {
            if (InvokeRequired) BeginInvoke(action);
            else action();
        }
        #endregion 메시지

        #region 브로커와 중계서버
        /// <summary>
        /// The broker sign-in went through. The broker waits for its account list before it
        /// reports YSLogin_Succeed, and only SetAccountInfos fills that list.
        /// </summary>
        public void LoginCompleted()
        {
            WRITE_LOG("[시스템]", "증권사 로그인 완료, 계좌정보를 가져옵니다.");
            LoadAccountInfos();
        }

        /// <summary>The broker's API version check answered (window message 7422).</summary>
        public void CompletedVersion()
        {
            WRITE_LOG("[시스템]", "API 버전 확인 완료");
        }

        public void CompletedLogOut()
        {
            WRITE_LOG("[시스템]", "증권사 로그아웃 완료");
            OnUI(() => label메시지.Text = "로그아웃되었습니다.");
        }

        /// <summary>The notice of the middle server, switched on by a text and off by an empty one; called from its socket thread.</summary>
        public void NOTICEMESSAGE(string message)
        {
            OnUI(() => ShowNotice(message));
        }

        /// <summary>Bodies from the middle server, posted to the UI thread by the caller.</summary>
        public void ProcessBody_Notices(string body)
        {
            WRITE_LOG("[시스템]", "공지사항 수신");
            ShowNotice(body);
        }

        /// <summary>The subscription grade the middle server gives this user.</summary>
        public string Grade { get; private set; } = "";
        public void ProcessBody_Grade(string body)
        {
            Grade = body;
            WRITE_LOG("[시스템]", "구독권한 수신 : " + body);
        }

        /// <summary>The content assets the middle server opens to this user.</summary>
        public string ContentAsset { get; private set; } = "";
        public void ProcessBody_ContentAsset(string body)
        {
            ContentAsset = body;
            WRITE_LOG("[시스템]", "컨텐츠 권한 수신");
        }
        #endregion 브로커와 중계서버

        #region 화면 버튼
        /// <summary>A button on the menu bar for a docked screen that was minimised; clicking it shows the screen again.</summary>
        public void AddScreenMinmizedButton(string screenName)
        {
            if (FindScreenButton(screenName) != null) return;
            var button = new ToolStripMenuItem(screenName) { Name = "min_" + screenName, Alignment = ToolStripItemAlignment.Right };
            button.Click += (s, e) =>
            {
                RemoveScreenMinmizedButton(screenName);
                ShowScreen(screenName);
            };
            menuStrip.Items.Add(button);
        }

        public void RemoveScreenMinmizedButton(string screenName)
        {
            var button = FindScreenButton(screenName);
            if (button != null) menuStrip.Items.Remove(button);
        }

        ToolStripItem FindScreenButton(string screenName) => menuStrip.Items.Cast<ToolStripItem>().FirstOrDefault(x => x.Name == "min_" + screenName);
        #endregion 화면 버튼

        protected override void WndProc(ref Message m)
        {
            if (m.Msg == 0x0010) IsClosing = true; // WM_CLOSE
            base.WndProc(ref m);
            ForwardWndProc(ref m);
        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            base.OnFormClosing(e);
            if (e.Cancel) { IsClosing = false; return; }
            if (!CancelTokenSource.IsCancellationRequested)
                CancelTokenSource.Cancel();
            OnClosingParts();
        }

        /// <summary>A window disposed without closing stops its worker loops too.</summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && !CancelTokenSource.IsCancellationRequested)
                CancelTokenSource.Cancel();
            base.Dispose(disposing);
        }
    }
}
