/*
 * A side panel of toggle switches and one button that show the app's settings and save them to the
 * shared INI_SETTING store under section "SET". The owning Main passes itself in, then calls
 * NextStep once to load saved values into the toggles. Each toggle handler then mirrors its new
 * value into the main model or the stock pages and saves the INI store straight away. A mouse
 * press anywhere on the panel, child controls included, shows and raises _Main._Setting.
 */
using CommonControlLibrary;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
using renrirel.Structs;
using System.IO;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.Utils;
using System;

namespace renrirel.Page
{
    public class PageSub_Setting : UserControl
    {
        private GroupBox groupBox1;
        private CheckEdit checkEdit지티자동로그인;
        private CheckEdit checkEdit유진투자증권자동로그인;
        private GroupBox groupBox3;
        private SimpleButton simpleButton레이아웃초기화;
        private CheckEdit checkEdit뷰형식;
        private GroupBox groupBox2;
        private CheckEdit checkEdit매매체결사운드;
        private CheckEdit checkEdit분할가사운드;
        private CheckEdit checkEdit매매체결알림;
        private CheckEdit checkEdit분할가알림;
        private GroupBox groupBox4;
        private CheckEdit checkEdit메달정보;
        private GroupBox groupBox5;
        private CheckEdit checkEdit주가변곡점보기;
        private CheckEdit checkEdit지수변곡점보기;
        private CheckEdit checkEdit주식일봉분할가;

        /// <summary>
        /// Every handler reaches the model, the INI store and the stock pages through this
        /// reference, so it must be set before any handler runs.
        /// </summary>
        Main _Main { get; set; }
        /// <summary>
        /// Stays true until NextStep sets the view-mode toggle, so that first programmatic change
        /// skips the screen relayout in checkEdit뷰형식_CheckedChanged.
        /// </summary>
        bool isInit { get; set; } = true;
        System.ComponentModel.IContainer components = null;

        public PageSub_Setting(Main _Main)
        {
            InitializeComponent();
            this._Main = _Main;
            // Two-way binding to the login model's AUTO property with OnPropertyChanged, so the
            // model updates on every toggle and the empty CheckedChanged handler below has nothing
            // to do.
            checkEdit지티자동로그인.DataBindings.Add("Checked", _Main._Page0_GTLogin._MODEL_GTLOGIN, "AUTO", false, DataSourceUpdateMode.OnPropertyChanged);
        }


        /// <summary>
        /// Runs the view-mode toggle before clearing isInit. If ISMDI differs from the toggle, its
        /// handler saves ISMDI but returns before LoadScreenSizePosition.
        /// </summary>
        public void NextStep()
        {
            checkEdit뷰형식.Checked = _Main._MODEL_MAIN.ISMDI;

            isInit = false;
            // The chained assignment sets the model flag before Checked. The CheckedChanged
            // handler then finds model and toggle equal and returns without writing the file. The
            // second ToBool argument differs per key: true for the four notification keys and the
            // split-price key, false for the rest.
            checkEdit분할가알림.Checked = _Main._MODEL_MAIN.NOTISPLITPRICE = _Main.INI_SETTING["SET"]["NOTISPLITPRICE"].ToBool(true);
            checkEdit분할가사운드.Checked = _Main._MODEL_MAIN.SOUNDSPLITPRICE = _Main.INI_SETTING["SET"]["SOUNDSPLITPRICE"].ToBool(true);
            checkEdit매매체결알림.Checked = _Main._MODEL_MAIN.NOTITRADECHE = _Main.INI_SETTING["SET"]["NOTITRADECHE"].ToBool(true);
            checkEdit매매체결사운드.Checked = _Main._MODEL_MAIN.SOUNDTRADECHE = _Main.INI_SETTING["SET"]["SOUNDTRADECHE"].ToBool(true);
            checkEdit메달정보.Checked = _Main.INI_SETTING["SET"]["ALWAYS_FOLD_MEDAL_INFO"].ToBool(false);
            checkEdit주식일봉분할가.Checked = _Main.INI_SETTING["SET"]["STOCK_SPLIT_PRICE_VISIBLE"].ToBool(true);
            checkEdit주가변곡점보기.Checked = _Main.INI_SETTING["SET"]["STOCK_INF_POINT_VISIBLE"].ToBool(false);
            checkEdit지수변곡점보기.Checked = _Main.INI_SETTING["SET"]["INDEX_INF_POINT_VISIBLE"].ToBool(false);
        }

        private void checkEdit분할가알림_CheckedChanged(object sender, System.EventArgs e)
        {
            // This guard matters because the handler is wired to both CheckedChanged and Click.
            // The second call finds the model already matching and does not save twice.
            if (_Main._MODEL_MAIN.NOTISPLITPRICE == checkEdit분할가알림.Checked) return;

            // Right to left: the model flag takes the toggle value, then the INI key takes that
            // same value.
            _Main.INI_SETTING["SET"]["NOTISPLITPRICE"] = _Main._MODEL_MAIN.NOTISPLITPRICE = checkEdit분할가알림.Checked;

            _Main.INI_SETTING.Save(FileMode.Create);
        }

        private void checkEdit분할가사운드_CheckedChanged(object sender, System.EventArgs e)
        {
            if (_Main._MODEL_MAIN.SOUNDSPLITPRICE == checkEdit분할가사운드.Checked) return;

            _Main.INI_SETTING["SET"]["SOUNDSPLITPRICE"] = _Main._MODEL_MAIN.SOUNDSPLITPRICE = checkEdit분할가사운드.Checked;

            _Main.INI_SETTING.Save(FileMode.Create);
        }

        private void checkEdit매매체결알림_CheckedChanged(object sender, System.EventArgs e)
        {
            if (_Main._MODEL_MAIN.NOTITRADECHE == checkEdit매매체결알림.Checked) return;

            _Main.INI_SETTING["SET"]["NOTITRADECHE"] = _Main._MODEL_MAIN.NOTITRADECHE = checkEdit매매체결알림.Checked;

            _Main.INI_SETTING.Save(FileMode.Create);
        }

        private void checkEdit매매체결사운드_CheckedChanged(object sender, System.EventArgs e)
        {
            if (_Main._MODEL_MAIN.SOUNDTRADECHE == checkEdit매매체결사운드.Checked) return;

            _Main.INI_SETTING["SET"]["SOUNDTRADECHE"] = _Main._MODEL_MAIN.SOUNDTRADECHE = checkEdit매매체결사운드.Checked;

            _Main.INI_SETTING.Save(FileMode.Create);
        }

        private void checkEdit뷰형식_CheckedChanged(object sender, System.EventArgs e)
        {
            // Saves the setting and updates the model even during NextStep. Only the relayout
            // waits for isInit to be false.
            var ischecked = checkEdit뷰형식.Checked;
            _Main.INI_SETTING["SET"]["ISMDI"] = ischecked;
            _Main.INI_SETTING.Save(FileMode.Create);

            _Main._MODEL_MAIN.ISMDI = ischecked;

            if (isInit) return;

            _Main.LoadScreenSizePosition();
        }

        private void simpleButton레이아웃초기화_Click(object sender, System.EventArgs e)
        {
            // Resets screen size and position only when the user picks OK. Cancel leaves
            // everything unchanged.
            if (Utils.MessageBoxShow("QUATEBEX 프라임 화면의 위치, 크기를 초기화합니다.", new[] { DialogResult.OK, DialogResult.Cancel }) == DialogResult.OK)
            {
                _Main.InitScreenSizePosition();
            }
        }

        protected override void OnHandleCreated(System.EventArgs e)
        {
            base.OnHandleCreated(e);
            // Wiring is done once the handle exists and covers only the controls present at that
            // point.
            WireMouseEvents(this);
        }

        /// <summary>
        /// Walks the control tree depth first. A press on any descendant is converted from its own
        /// coordinates to this panel's and raised again as this panel's MouseDown.
        /// </summary>
        private void WireMouseEvents(Control container)
        {
            foreach (Control ctrl in container.Controls)
            {
                ctrl.MouseDown += (s, e) =>
                {
                    var p = PointToThis((Control)s, e.Location);
                    OnMouseDown(new MouseEventArgs(e.Button, e.Clicks, p.X, p.Y, e.Delta));
                };
                WireMouseEvents(ctrl);
            }
        }

        private Point PointToThis(Control c, Point p)
        {
            // Goes through screen coordinates, so it works at any nesting depth. A child at
            // (10,20) inside this panel reports (5,5) as (15,25).
            return this.PointToClient(c.PointToScreen(p));
        }

        protected override void OnMouseDown(System.Windows.Forms.MouseEventArgs e)
        {
            _Main._Setting.Show();
            _Main._Setting.BringToFront();
            base.OnMouseDown(e);
        }

        private void checkEdit메달정보_CheckedChanged(object sender, System.EventArgs e)
        {
            var checked_ = checkEdit메달정보.Checked;

            // Only condition entries with MedalCnt above 0 get the new bMedalView value. The
            // others keep theirs.
            var cis = _Main._Page3_GetStock._Page3_GetStock_LFold._Page_Content_Receive._MODEL_RECEIVE.CONDITION_INFOS_STACK전체.Where(cci => cci.MedalCnt > 0).ToArray();
            foreach (var cci in cis)
                cci.bMedalView = checked_;

            // Refreshes the receive page's selected tab so the changed bMedalView flags take
            // effect on screen.
            _Main._Page3_GetStock._Page3_GetStock_LFold._Page_Content_Receive.ExpandDetailOfSelectedTabPage();

            _Main.INI_SETTING["SET"]["ALWAYS_FOLD_MEDAL_INFO"] = checked_;
            _Main.INI_SETTING.Save(FileMode.Create);
        }

        private void checkEdit주식일봉분할가_CheckedChanged(object sender, System.EventArgs e)
        {
            bool checked_ = this.checkEdit주식일봉분할가.Checked;

            // The chart is changed right away only while the daily chart type "D" is selected.
            // Otherwise the value is only saved, and code elsewhere can read it through
            // Get주식분할가Visible.
            if (_Main._Page3_GetStock._Page3_GetStock_RFold._Page_Content_Info._MODEL_CODE_INFO.SELECT_CHART_TYPE == "D")
                _Main._Page3_GetStock._Page3_GetStock_RFold._Page_Content_Info.Visible주식일봉분할가(checked_);

            _Main.INI_SETTING["SET"]["STOCK_SPLIT_PRICE_VISIBLE"] = checked_;
            _Main.INI_SETTING.Save(FileMode.Create);
        }

        private void checkEdit주가변곡점보기_CheckedChanged(object sender, System.EventArgs e)
        {
            bool checked_ = this.checkEdit주가변곡점보기.Checked;

            if (_Main._Page3_GetStock._Page3_GetStock_RFold._Page_Content_Info._MODEL_CODE_INFO.SELECT_CHART_TYPE == "D")
                _Main._Page3_GetStock._Page3_GetStock_RFold._Page_Content_Info.Visible주가변곡점(checked_);

            _Main.INI_SETTING["SET"]["STOCK_INF_POINT_VISIBLE"] = checked_;
            _Main.INI_SETTING.Save(FileMode.Create);
        }

        private void checkEdit지수변곡점보기_CheckedChanged(object sender, System.EventArgs e)
        {
            bool checked_ = this.checkEdit지수변곡점보기.Checked;

            if (_Main._Page3_GetStock._Page3_GetStock_RFold._Page_Content_Info._MODEL_CODE_INFO.SELECT_CHART_TYPE == "D")
                _Main._Page3_GetStock._Page3_GetStock_RFold._Page_Content_Info.Visible지수변곡점(checked_);

            _Main.INI_SETTING["SET"]["INDEX_INF_POINT_VISIBLE"] = checked_;
            _Main.INI_SETTING.Save(FileMode.Create);
        }

        /// <summary>
        /// These getters return the live toggle state, which matches the saved INI value once
        /// NextStep has run.
        /// </summary>
        public bool Get주식분할가Visible()
        {
            return checkEdit주식일봉분할가.Checked;
        }

        public bool Get주가변곡점Visible()
        {
            return checkEdit주가변곡점보기.Checked;
        }

        public bool Get지수변곡점Visible()
        {
            return checkEdit지수변곡점보기.Checked;
        }

        private void checkEdit지티자동로그인_CheckedChanged(object sender, System.EventArgs e)
        {
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Gives a toggle the panel's shared look: SVG switch style at 30x30, grey text, no focus,
        /// grayed when null, right-to-left so the switch sits after the caption.
        /// </summary>
        private void SetupToggle(CheckEdit edit, string caption, Point location, Size size, int tabIndex)
        {
            edit.Location = location;
            edit.Name = edit.Name;
            edit.Properties.AllowFocused = false;
            edit.Properties.Appearance.ForeColor = Color.DimGray;
            edit.Properties.Appearance.Options.UseForeColor = true;
            edit.Properties.AutoWidth = true;
            edit.Properties.Caption = caption;
            edit.Properties.CheckBoxOptions.Style = CheckBoxStyle.SvgToggle1;
            edit.Properties.CheckBoxOptions.SvgImageSize = new Size(30, 30);
            edit.Properties.ContentAlignment = HorzAlignment.Near;
            edit.Properties.NullStyle = StyleIndeterminate.Grayed;
            edit.RightToLeft = RightToLeft.Yes;
            edit.Size = size;
            edit.TabIndex = tabIndex;
        }

        /// <summary>
        /// Each SuspendLayout and BeginInit here is paired with a ResumeLayout or EndInit at the
        /// end. groupBox4, which holds the medal toggle, is hidden, yet NextStep still loads and
        /// saves that toggle.
        /// </summary>
        private void InitializeComponent()
        {
            this.groupBox1 = new GroupBox();
            this.checkEdit지티자동로그인 = new CheckEdit();
            this.checkEdit유진투자증권자동로그인 = new CheckEdit();
            this.checkEdit분할가알림 = new CheckEdit();
            this.checkEdit매매체결알림 = new CheckEdit();
            this.groupBox2 = new GroupBox();
            this.checkEdit매매체결사운드 = new CheckEdit();
            this.checkEdit분할가사운드 = new CheckEdit();
            this.groupBox3 = new GroupBox();
            this.simpleButton레이아웃초기화 = new SimpleButton();
            this.checkEdit뷰형식 = new CheckEdit();
            this.groupBox4 = new GroupBox();
            this.checkEdit메달정보 = new CheckEdit();
            this.groupBox5 = new GroupBox();
            this.checkEdit지수변곡점보기 = new CheckEdit();
            this.checkEdit주식일봉분할가 = new CheckEdit();
            this.checkEdit주가변곡점보기 = new CheckEdit();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit지티자동로그인.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit유진투자증권자동로그인.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit분할가알림.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit매매체결알림.Properties)).BeginInit();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit매매체결사운드.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit분할가사운드.Properties)).BeginInit();
            this.groupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit뷰형식.Properties)).BeginInit();
            this.groupBox4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit메달정보.Properties)).BeginInit();
            this.groupBox5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit지수변곡점보기.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit주식일봉분할가.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit주가변곡점보기.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.groupBox1.Controls.Add(this.checkEdit지티자동로그인);
            this.groupBox1.ForeColor = Color.DimGray;
            this.groupBox1.Location = new Point(12, 15);
            this.groupBox1.Margin = new Padding(3, 4, 3, 4);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Padding = new Padding(3, 4, 3, 4);
            this.groupBox1.Size = new Size(184, 63);
            this.groupBox1.TabIndex = 7;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "자동로그인 설정";
            // 
            // checkEdit지티자동로그인
            // 
            this.checkEdit지티자동로그인.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.checkEdit지티자동로그인.Name = "checkEdit지티자동로그인";
            SetupToggle(this.checkEdit지티자동로그인, "QUATEBEX 자동로그인", new Point(34, 23), new Size(133, 34), 4);
            this.checkEdit지티자동로그인.CheckedChanged += new EventHandler(this.checkEdit지티자동로그인_CheckedChanged);
            // 
            // checkEdit유진투자증권자동로그인
            // 
            this.checkEdit유진투자증권자동로그인.Name = "checkEdit유진투자증권자동로그인";
            SetupToggle(this.checkEdit유진투자증권자동로그인, "유진투자증권 자동로그인", new Point(34, 73), new Size(175, 34), 4);
            this.checkEdit유진투자증권자동로그인.Visible = false;
            // 
            // checkEdit분할가알림
            // 
            this.checkEdit분할가알림.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.checkEdit분할가알림.Name = "checkEdit분할가알림";
            SetupToggle(this.checkEdit분할가알림, "분할가 도달 알림", new Point(36, 21), new Size(131, 34), 4);
            this.checkEdit분할가알림.CheckedChanged += new EventHandler(this.checkEdit분할가알림_CheckedChanged);
            this.checkEdit분할가알림.Click += new EventHandler(this.checkEdit분할가알림_CheckedChanged);
            // 
            // checkEdit매매체결알림
            // 
            this.checkEdit매매체결알림.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.checkEdit매매체결알림.Name = "checkEdit매매체결알림";
            SetupToggle(this.checkEdit매매체결알림, "주문 체결 알림", new Point(48, 88), new Size(119, 34), 4);
            this.checkEdit매매체결알림.CheckedChanged += new EventHandler(this.checkEdit매매체결알림_CheckedChanged);
            this.checkEdit매매체결알림.Click += new EventHandler(this.checkEdit매매체결알림_CheckedChanged);
            // 
            // groupBox2
            // 
            this.groupBox2.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.groupBox2.Controls.Add(this.checkEdit매매체결사운드);
            this.groupBox2.Controls.Add(this.checkEdit매매체결알림);
            this.groupBox2.Controls.Add(this.checkEdit분할가사운드);
            this.groupBox2.Controls.Add(this.checkEdit분할가알림);
            this.groupBox2.ForeColor = Color.DimGray;
            this.groupBox2.Location = new Point(12, 180);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new Size(186, 156);
            this.groupBox2.TabIndex = 8;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "알림 설정";
            // 
            // checkEdit매매체결사운드
            // 
            this.checkEdit매매체결사운드.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.checkEdit매매체결사운드.Name = "checkEdit매매체결사운드";
            SetupToggle(this.checkEdit매매체결사운드, "주문 체결 사운드", new Point(36, 122), new Size(131, 34), 4);
            this.checkEdit매매체결사운드.CheckedChanged += new EventHandler(this.checkEdit매매체결사운드_CheckedChanged);
            this.checkEdit매매체결사운드.Click += new EventHandler(this.checkEdit매매체결사운드_CheckedChanged);
            // 
            // checkEdit분할가사운드
            // 
            this.checkEdit분할가사운드.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.checkEdit분할가사운드.Name = "checkEdit분할가사운드";
            SetupToggle(this.checkEdit분할가사운드, "분할가 도달 사운드", new Point(24, 55), new Size(143, 34), 4);
            this.checkEdit분할가사운드.CheckedChanged += new EventHandler(this.checkEdit분할가사운드_CheckedChanged);
            this.checkEdit분할가사운드.Click += new EventHandler(this.checkEdit분할가사운드_CheckedChanged);
            // 
            // groupBox3
            // 
            this.groupBox3.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.groupBox3.Controls.Add(this.simpleButton레이아웃초기화);
            this.groupBox3.Controls.Add(this.checkEdit뷰형식);
            this.groupBox3.ForeColor = Color.DimGray;
            this.groupBox3.Location = new Point(12, 85);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new Size(186, 89);
            this.groupBox3.TabIndex = 9;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "뷰 형식 설정";
            // 
            // simpleButton레이아웃초기화
            // 
            this.simpleButton레이아웃초기화.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.simpleButton레이아웃초기화.Location = new Point(17, 51);
            this.simpleButton레이아웃초기화.Name = "simpleButton레이아웃초기화";
            this.simpleButton레이아웃초기화.Size = new Size(153, 23);
            this.simpleButton레이아웃초기화.TabIndex = 5;
            this.simpleButton레이아웃초기화.Text = "레이아웃 기본값 복원";
            this.simpleButton레이아웃초기화.Click += new EventHandler(this.simpleButton레이아웃초기화_Click);
            // 
            // checkEdit뷰형식
            // 
            this.checkEdit뷰형식.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.checkEdit뷰형식.Name = "checkEdit뷰형식";
            SetupToggle(this.checkEdit뷰형식, "MDI(다중 화면 형식)", new Point(17, 14), new Size(150, 34), 4);
            this.checkEdit뷰형식.ToolTip = "Multi Document Interface";
            this.checkEdit뷰형식.CheckedChanged += new EventHandler(this.checkEdit뷰형식_CheckedChanged);
            // 
            // groupBox4
            // 
            this.groupBox4.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.groupBox4.Controls.Add(this.checkEdit메달정보);
            this.groupBox4.ForeColor = Color.DimGray;
            this.groupBox4.Location = new Point(194, 332);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new Size(186, 68);
            this.groupBox4.TabIndex = 10;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "발굴 설정";
            this.groupBox4.Visible = false;
            // 
            // checkEdit메달정보
            // 
            this.checkEdit메달정보.Name = "checkEdit메달정보";
            SetupToggle(this.checkEdit메달정보, "메달정보 항상 펼치기", new Point(13, 22), new Size(155, 34), 5);
            this.checkEdit메달정보.CheckedChanged += new EventHandler(this.checkEdit메달정보_CheckedChanged);
            // 
            // groupBox5
            // 
            this.groupBox5.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.groupBox5.Controls.Add(this.checkEdit지수변곡점보기);
            this.groupBox5.Controls.Add(this.checkEdit주식일봉분할가);
            this.groupBox5.Controls.Add(this.checkEdit주가변곡점보기);
            this.groupBox5.ForeColor = Color.DimGray;
            this.groupBox5.Location = new Point(12, 342);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new Size(186, 152);
            this.groupBox5.TabIndex = 10;
            this.groupBox5.TabStop = false;
            this.groupBox5.Text = "차트 설정";
            // 
            // checkEdit지수변곡점보기
            // 
            this.checkEdit지수변곡점보기.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.checkEdit지수변곡점보기.Name = "checkEdit지수변곡점보기";
            SetupToggle(this.checkEdit지수변곡점보기, "지수 변곡점 보기", new Point(36, 104), new Size(131, 34), 5);
            this.checkEdit지수변곡점보기.CheckedChanged += new EventHandler(this.checkEdit지수변곡점보기_CheckedChanged);
            // 
            // checkEdit주식일봉분할가
            // 
            this.checkEdit주식일봉분할가.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.checkEdit주식일봉분할가.Name = "checkEdit주식일봉분할가";
            SetupToggle(this.checkEdit주식일봉분할가, "주식 일봉 분할가 보기", new Point(8, 24), new Size(159, 34), 5);
            this.checkEdit주식일봉분할가.CheckedChanged += new EventHandler(this.checkEdit주식일봉분할가_CheckedChanged);
            // 
            // checkEdit주가변곡점보기
            // 
            this.checkEdit주가변곡점보기.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.checkEdit주가변곡점보기.Name = "checkEdit주가변곡점보기";
            SetupToggle(this.checkEdit주가변곡점보기, "주가 변곡점 보기", new Point(36, 64), new Size(131, 34), 5);
            this.checkEdit주가변곡점보기.CheckedChanged += new EventHandler(this.checkEdit주가변곡점보기_CheckedChanged);
            // 
            // PageSub_Setting
            // 
            this.AutoScaleDimensions = new SizeF(7F, 15F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.groupBox5);
            this.Controls.Add(this.groupBox4);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Font = new Font("맑은 고딕", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(129)));
            this.Margin = new Padding(3, 4, 3, 4);
            this.Name = "PageSub_Setting";
            this.Size = new Size(211, 533);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit지티자동로그인.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit유진투자증권자동로그인.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit분할가알림.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit매매체결알림.Properties)).EndInit();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit매매체결사운드.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit분할가사운드.Properties)).EndInit();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit뷰형식.Properties)).EndInit();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit메달정보.Properties)).EndInit();
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit지수변곡점보기.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit주식일봉분할가.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit주가변곡점보기.Properties)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
