using CommonControlLibrary;
using renrirel.Connect;
using renrirel.GarneriaAPI;
using renrirel.Libs;
using renrirel.Page;
using renrirel.Structs;
using Structs.PriceDataFactory;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace renrirel
{
    /// <summary>
    /// What Main holds of the broker, the pages and the screens: the objects in
    /// the order their constructors need them, the sign-in steps and the workspace.
    /// </summary>
    public partial class Main
    {
        /// <summary>The program's settings file.</summary>
        public static string INI_PATH => Utils.GetRoot() + "/systems/setting.ini";
        public IniFile INI_SETTING { get; private set; }
        public MODEL_MAIN _MODEL_MAIN { get; } = new MODEL_MAIN();
        public YConnect _YConnect { get; private set; }
        public Page0_GTLogin _Page0_GTLogin { get; private set; }
        public Page1_YSLogin _Page1_YSLogin { get; private set; }
        public Page3_GetStock _Page3_GetStock { get; private set; }
        public Page6_Log _Page6_Log { get; private set; }
        public PageSub_Setting _PageSub_Setting { get; private set; }
        /// <summary>The window that hosts the settings page.</summary>
        public PageDockScreen _Setting { get; private set; }
        public ScreenManger screenManager { get; private set; }
        public CodeMaster _CodeMaster { get; private set; }
        public IndexCodeMaster _IndexCodeMaster { get; private set; }
        public PriceDataFactory _PriceDataFactory { get; private set; }
        public Connector_MV _Connector_MV { get; private set; }
        readonly StarterVersion _StarterVersion = new StarterVersion();
        readonly Dictionary<string, CONDITION_INFO> financedInfos = new Dictionary<string, CONDITION_INFO>();
        bool isBrokerInit;

        void CreateWorkspaceParts()
        {
            // Before the pages: their constructors read the settings (PageSub_Filter) and the
            // cancel token (Page_Content_Info).
            INI_SETTING = new IniFile(INI_PATH);
            _MODEL_MAIN.ISMDI = INI_SETTING["SET"]["ISMDI"].ToBool(true);
            _MODEL_MAIN.MDI_MARK = INI_SETTING["SET"]["MDI_MARK"].ToInt(1);
            _MODEL_MAIN.INICODE = INI_SETTING["SET"]["INICODE"].Value;
            _MODEL_MAIN.INIINDEX = INI_SETTING["SET"]["INIINDEX"].Value;

            _YConnect = new YConnect(this);
            Connector_BP.Init(this);
            PriceService.Init(this);

            _Page6_Log = new Page6_Log(this);
            _Page0_GTLogin = new Page0_GTLogin(this);
            _Page1_YSLogin = new Page1_YSLogin(this);
            _Page3_GetStock = new Page3_GetStock(this);
            // After the service sign-in page: it binds that page's auto sign-in toggle.
            _PageSub_Setting = new PageSub_Setting(this);
            // Its fixed border cannot be resized: sized to show the whole settings page.
            _Setting = new PageDockScreen(this, _PageSub_Setting, "설정", false) { ClientSize = new System.Drawing.Size(260, 575) };
            // After the pages: it places them by name.
            screenManager = new ScreenManger(this) { CURR_MARK = _MODEL_MAIN.MDI_MARK };
        }

        void WriteLogToPage(string category, string message) => _Page6_Log?.WRITE_LOG(category, message);
        void SetMessage(string message) => _MODEL_MAIN.MESSAGE = message;
        void SetOrderMessage(string message) => _MODEL_MAIN.ORDER_MESSAGE = message;
        void ForwardWndProc(ref Message m) => _YConnect?.CheckWndProc(ref m);
        void ShowScreen(string screenName) => screenManager?.ShowScreen(screenName);

        void ShowSetting()
        {
            _Setting.Show();
            _Setting.BringToFront();
        }

        Control GetStepPage(PAGE_STEP step)
        {
            if (step == PAGE_STEP.GTLogin) return _Page0_GTLogin;
            _Page1_YSLogin.InitLoginForm();
            return _Page1_YSLogin;
        }

        /// <summary>
        /// Creates the broker's control (once) and starts its API version check. The check finds
        /// this window through a call that exists only on Windows; elsewhere it fails and the
        /// sign-in goes on with the version the broker's update left in systems/apiversion.dat.
        /// </summary>
        public void InitBroker()
        {
            if (isBrokerInit) return;
            isBrokerInit = true;
            _YConnect.Init();
            try
            {
                _YConnect.SetVersion().ContinueWith(t => WRITE_LOG(LOG_CATEGORY.SYSTEM, "API 버전확인 생략 : " + t.Exception.InnerException.Message), TaskContinuationOptions.OnlyOnFaulted);
            }
            catch (Exception e)
            {
                WRITE_LOG(LOG_CATEGORY.SYSTEM, "API 버전확인 생략 : " + e.Message);
            }
        }

        void LoadAccountInfos()
        {
            try { _YConnect.SetAccountInfos(); }
            catch (Exception e) { WRITE_LOG(LOG_CATEGORY.ERROR, "계좌정보를 가져오지 못했습니다 : " + e.Message); }
        }

        /// <summary>
        /// The broker sign-in passed: first the account to trade with and its password, then the
        /// workspace.
        /// </summary>
        void OnYSLoginSucceed()
        {
            if (IsWorkspaceBuilt) return;
            if (string.IsNullOrEmpty(_YConnect._UseAccount))
            {
                ShowLoginPage(_Page1_YSLogin);
                _Page1_YSLogin.InitAccountForm();
                return;
            }
            HideLoginPages();
            BuildWorkspace();
        }

        /// <summary>
        /// Places the screens, then starts each page, the broker's account notices, the code
        /// masters, the price services, the middle server, the last code and index (the masters'
        /// first where none is saved: their pickers get their lists on first use), and the
        /// starter's update. Each part is logged; one that fails is logged and the rest go on.
        /// </summary>
        void BuildWorkspace()
        {
            WRITE_LOG(LOG_CATEGORY.SYSTEM, "작업화면을 구성합니다.");
            var lfold = _Page3_GetStock._Page3_GetStock_LFold;
            var rfold = _Page3_GetStock._Page3_GetStock_RFold;
            Step("화면배치", () =>
            {
                screenManager.LoadScreen();
                screenManager.onLoad = false;
                foreach (var info in screenManager.GetScreenInfosByMark(screenManager.CURR_MARK))
                    menu화면.DropDownItems.Add(info.name, null, (s, e) => ShowScreen(info.name));
            });
            Step("주문", () => lfold._Page_Content_Trade.NextStep());
            Step("관심", () => lfold._Page_Content_Favor.NextStep());
            Step("알림", () => lfold._Page_Content_Noti.NextStep());
            Step("주식차트", () => rfold._Page_Content_Info.NextStep1());
            Step("업종차트", () => rfold._Page_Content_Index.NextStep1());
            Step("설정", () => _PageSub_Setting.NextStep());
            Step("로그", () => _Page6_Log.NextStep());
            Step("실시간 계좌등록", () => _YConnect.AccRealRegister());
            Step("종목마스터", () =>
            {
                _CodeMaster = new CodeMaster(this);
                _CodeMaster.LoadMaster();
                _IndexCodeMaster = new IndexCodeMaster(this);
                _IndexCodeMaster.LoadMaster();
            });
            Step("가격서비스", () => _PriceDataFactory = new PriceDataFactory(this));
            Step("중계서버", () =>
            {
                _Connector_MV = new Connector_MV(this);
                _Connector_MV.StartConnect();
                _Connector_MV.HB_START();
            });
            Step("최근종목", () =>
            {
                ReqeustNewCodeKey(string.IsNullOrEmpty(_MODEL_MAIN.INICODE) ? _CodeMaster.ALLs.FirstOrDefault()?.code : _MODEL_MAIN.INICODE);
                rfold._Page_Content_Index.RequestNewIndexKey(string.IsNullOrEmpty(_MODEL_MAIN.INIINDEX) ? _IndexCodeMaster.ALLs.FirstOrDefault()?.code : _MODEL_MAIN.INIINDEX);
            });
            Step("스타터 업데이트", () => _StarterVersion.RunUpdate());
            WRITE_LOG(LOG_CATEGORY.SYSTEM, "작업화면 구성 완료");
        }

        void Step(string name, Action action)
        {
            try
            {
                action();
                WRITE_LOG(LOG_CATEGORY.SYSTEM, "시작 : " + name);
            }
            catch (Exception e)
            {
                WRITE_LOG(LOG_CATEGORY.ERROR, string.Format("시작 실패 : {0} - {1}", name, e.Message));
                Utils.WriteSystemLogToLocal(e.ToString());
            }
        }

        #region 페이지가 부르는 것
        public MODEL_CODE_INFO GetMainCodeModel() => _Page3_GetStock._Page3_GetStock_RFold._Page_Content_Info._MODEL_CODE_INFO;

        public string GetMainCode() => GetMainCodeModel()?.CODE;

        /// <summary>
        /// The last price of a stock: from the stock chart's quote when it is the main code (its last candle
        /// until the quote of the stock has come), else from the favourites.
        /// </summary>
        public double 현재가가져오기(string code)
        {
            var info = _Page3_GetStock._Page3_GetStock_RFold._Page_Content_Info;
            var quote = info.gridDefaultInfos.FirstOrDefault();
            if (quote != null && quote.code == code && quote.close > 0)
                return quote.close;
            var candle = code == GetMainCode() ? info._MODEL_CODE_INFO.SERIES_STOCK.LastOrDefault() : null;
            if (candle != null && candle.close > 0)
                return candle.close;
            var favor = _Page3_GetStock._Page3_GetStock_LFold._Page_Content_Favor._MODEL_FAVOR.FAVOR_CODES.FirstOrDefault(x => x.code == code);
            return favor?.close ?? 0;
        }

        public void ReqeustNewCodeKey(string code) => _Page3_GetStock._Page3_GetStock_RFold._Page_Content_Info.RequestNewCodeKey(code);

        /// <summary>Financial data per code, kept once fetched; null when not yet fetched. Called from worker threads.</summary>
        public CONDITION_INFO GetFinancedInfoSaved(string code)
        {
            lock (financedInfos)
                return financedInfos.TryGetValue(code ?? "", out var item) ? item : null;
        }

        public void SetFinancedInfoSaved(CONDITION_INFO item)
        {
            if (item?.code == null) return;
            lock (financedInfos)
                financedInfos[item.code] = item;
        }

        /// <summary>Places the screens again after the view type changed.</summary>
        public void LoadScreenSizePosition()
        {
            screenManager.onLoad = true;
            screenManager.LoadScreen();
            screenManager.onLoad = false;
        }

        /// <summary>Puts every screen back to its default place and size.</summary>
        public void InitScreenSizePosition()
        {
            // DefaultingScreen records each default place and saves them: not while onLoad.
            screenManager.DefaultingScreen();
        }
        #endregion
    }
}
