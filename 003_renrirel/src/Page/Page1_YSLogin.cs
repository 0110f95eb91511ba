/*
 * Drives the two steps of broker sign-in on one control. First come id, password, certificate
 * password and server; then the choice and confirmation of the trading account. The constructor
 * loads the saved id and server from Main.INI_SETTING into the model and binds the id box and
 * server list to it. DoLogin saves them back, calls Main.InitBroker and sends _YConnect.SetLogIn.
 * Once sign-in has succeeded, InitAccountForm swaps the panels, and CheckAccount asks the broker
 * to verify the account password. CallBack_ReceiveAccountData stores the confirmed account on
 * _YConnect and moves Main to YSLogin_Succeed.
 */
using CommonControlLibrary;
using renrirel.GarneriaAPI.Data;
using renrirel.Libs;
using renrirel.Structs;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace renrirel.Page
{
    /// <summary>
    /// The broker sign-in: id, password, certificate password and server, through
    /// YConnect.SetLogIn; then the account to trade with and its password, checked by the broker
    /// (CheckAccPassword) before the workspace is built.
    /// </summary>
    public partial class Page1_YSLogin : UserControl, ICanReceive_YOAData
    {
        /// <summary>
        /// INI section that holds this page's saved keys: ID, SRV and ACCOUNT.
        /// </summary>
        const string SECTION = "YSLOGIN";
        /// <summary>The partner code the program signs in to the broker's API with (the customer type chosen when the API was applied for).</summary>
        public const string PARTNER_CODE = "galtelor";

        private Main _Main { get; set; }
        /// <summary>
        /// Bound two-way to the id box and server list, so typing or choosing updates ID and SRV
        /// immediately.
        /// </summary>
        public MODEL_YSLOGIN _MODEL_YSLOGIN { get; set; } = new MODEL_YSLOGIN();

        private Panel panel로그인;
        private TextBox textEdit아이디, textEdit비밀번호, textEdit인증서비밀번호;
        private ComboBox comboBox서버;
        private Button simpleButton로그인;
        private Panel panel계좌;
        /// <summary>The account form is shown (after the broker sign-in).</summary>
        public bool IsAccountForm => panel계좌.Visible;
        private ComboBox comboBox계좌;
        private TextBox textEdit계좌비밀번호;
        private Button simpleButton계좌확인;

        public Page1_YSLogin(Main _Main)
        {
            this._Main = _Main;
            InitializeComponent();

            // A missing key yields a null Value, which the model's ID setter turns into "". A
            // missing or unreadable SRV gives 0, the first server entry.
            _MODEL_YSLOGIN.ID = _Main.INI_SETTING[SECTION]["ID"].Value;
            _MODEL_YSLOGIN.SRV = _Main.INI_SETTING[SECTION]["SRV"].ToInt(0);
            textEdit아이디.DataBindings.Add("Text", _MODEL_YSLOGIN, "ID", false, DataSourceUpdateMode.OnPropertyChanged);
            comboBox서버.DataBindings.Add("SelectedIndex", _MODEL_YSLOGIN, "SRV", false, DataSourceUpdateMode.OnPropertyChanged);
        }

        /// <summary>Back to the broker sign-in form (the first time, or after YSLogin_Failed).</summary>
        public void InitLoginForm()
        {
            panel계좌.Visible = false;
            panel로그인.Visible = true;
            simpleButton로그인.Enabled = true;
            textEdit비밀번호.Text = textEdit인증서비밀번호.Text = "";
        }

        /// <summary>
        /// Signs in to the broker. The broker reports the end through Main.LoginCompleted and
        /// ChangeStep (YSLogin_Succeed), or shows why it refused.
        /// </summary>
        public void DoLogin() => DoLogin(textEdit아이디.Text.Trim(), textEdit비밀번호.Text, textEdit인증서비밀번호.Text);

        public void DoLogin(string id, string pw, string certPw)
        {
            // The certificate password is not checked here and may be empty.
            if (id.Length == 0 || pw.Length == 0)
            {
                Utils.MessageBoxShow("아이디와 비밀번호를 입력하세요.");
                return;
            }
            _MODEL_YSLOGIN.ID = id;
            // Only the id and the server index are saved; passwords are never written. Saving
            // happens before the sign-in, so the choices are kept even if it fails.
            _Main.INI_SETTING[SECTION]["ID"] = id;
            _Main.INI_SETTING[SECTION]["SRV"] = _MODEL_YSLOGIN.SRV;
            _Main.INI_SETTING.Save(FileMode.Create);

            _Main.WRITE_LOG(LOG_CATEGORY.SYSTEM, string.Format("증권사 로그인 : {0} ({1})", id, comboBox서버.Text));
            _Main.YUANTA_MESSSAGE("유진투자증권 로그인 중입니다.");
            _Main.InitBroker();
            _Main._YConnect.SetLogIn(id, pw, certPw, PARTNER_CODE);
        }

        /// <summary>
        /// After the broker sign-in: the accounts it gave, to pick one and confirm its password.
        /// </summary>
        public void InitAccountForm()
        {
            // A null ACCOUNT_LIST is treated as no accounts; only the account numbers are shown.
            var accounts = (_Main._YConnect.ACCOUNT_LIST ?? new List<AccountInfo>()).Select(a => a.계좌번호).ToArray();
            comboBox계좌.Items.Clear();
            comboBox계좌.Items.AddRange(accounts);
            string saved = _Main.INI_SETTING[SECTION]["ACCOUNT"].Value;
            // Preselects the saved account. With accounts A and B and saved "B", the index is 1;
            // if the saved account is missing, IndexOf gives -1 and Math.Max picks 0.
            if (accounts.Length > 0) comboBox계좌.SelectedIndex = Math.Max(0, Array.IndexOf(accounts, saved));
            textEdit계좌비밀번호.Text = "";
            panel로그인.Visible = false;
            panel계좌.Visible = true;
            simpleButton계좌확인.Enabled = true;
            textEdit계좌비밀번호.Focus();
        }

        /// <summary>Asks the broker whether the password fits the account; the answer comes to CallBack_ReceiveAccountData.</summary>
        public void CheckAccount() => CheckAccount(comboBox계좌.Text, textEdit계좌비밀번호.Text);

        public void CheckAccount(string acc, string pw)
        {
            if (string.IsNullOrEmpty(acc) || pw.Length == 0)
            {
                Utils.MessageBoxShow("계좌와 계좌비밀번호를 입력하세요.");
                return;
            }
            // Stays disabled until the broker answers, so repeated clicks cannot queue more
            // checks. The callback re-enables it on both success and failure.
            simpleButton계좌확인.Enabled = false;
            _Main._YConnect.CheckAccPassword(acc, pw, this);
        }

        public Control GetControl() => this;

        public void CallBack_ReceiveAccountData(AccountData accountData, bool bReal)
        {
            // Any other AccountData arriving here is ignored.
            if (!(accountData is YS_ACCPW accpw)) return;
            // Control and state changes are queued through Utils.BeginInvokeAction on this control
            // instead of running in the callback directly.
            Utils.BeginInvokeAction(this, () =>
            {
                simpleButton계좌확인.Enabled = true;
                if (!accpw.result)
                {
                    _Main.YUANTA_MESSSAGE("계좌 비밀번호를 확인해주세요.", true);
                    return;
                }
                // The confirmed account is stored on _YConnect and in the INI before ChangeStep,
                // so the next step already finds it.
                _Main._YConnect._UseAccount = accpw.acc;
                _Main._YConnect._UseAccountPassword = accpw.accPw;
                _Main._YConnect._UseAccountName = accpw.accName;
                _Main._YConnect._bLoginedOnAccPw = true;
                _Main.INI_SETTING[SECTION]["ACCOUNT"] = accpw.acc;
                _Main.INI_SETTING.Save(FileMode.Create);
                _Main.YUANTA_MESSSAGE(string.Format("사용계좌 : {0} {1}", accpw.acc, accpw.accName));
                _Main.ChangeStep(Main.PAGE_STEP.YSLogin_Succeed);
            });
        }

        // The sign-in page asks the broker for nothing else.
        public void CallBack_ReceivePrices(CODE_INFO codeinfo, bool bReal) { }
        public void CallBack_ReceiveHogas(HOGA_CHEGYEOL hcinfo, bool bReal) { }
        public void CallBack_ReceiveMultiHogas(List<CODE_INFO> codeinfos) { }
        public void CallBack_ReceiveFinanceData(CODE_INFO codeinfo) { }
        public void CallBack_ReceiveChartData(CODE_CHART codechart) { }
        public void CallBack_ReceiveForignCoData(List<FORIGN_CO> FORIGN_COs) { }

        /// <summary>
        /// Builds both panels in code at the same place and size, one visible at a time; the
        /// control takes that size. Enter in the last field of each panel acts like its button.
        /// </summary>
        private void InitializeComponent()
        {
            panel로그인 = new Panel { Location = new Point(0, 0), Size = new Size(360, 280), BorderStyle = BorderStyle.FixedSingle, BackColor = Color.White };
            var label제목 = new Label { Text = "유진투자증권 로그인", Font = new Font(Font.FontFamily, 14, FontStyle.Bold), Location = new Point(20, 15), AutoSize = true };
            var label아이디 = new Label { Text = "아이디", Location = new Point(20, 65), AutoSize = true };
            textEdit아이디 = new TextBox { Location = new Point(130, 62), Size = new Size(200, 23) };
            var label비밀번호 = new Label { Text = "비밀번호", Location = new Point(20, 97), AutoSize = true };
            textEdit비밀번호 = new TextBox { Location = new Point(130, 94), Size = new Size(200, 23), UseSystemPasswordChar = true };
            var label인증서 = new Label { Text = "인증서 비밀번호", Location = new Point(20, 129), AutoSize = true };
            textEdit인증서비밀번호 = new TextBox { Location = new Point(130, 126), Size = new Size(200, 23), UseSystemPasswordChar = true };
            var label서버 = new Label { Text = "서버", Location = new Point(20, 161), AutoSize = true };
            comboBox서버 = new ComboBox { Location = new Point(130, 158), Size = new Size(200, 23), DropDownStyle = ComboBoxStyle.DropDownList };
            comboBox서버.Items.AddRange(new object[] { "실투자", "모의투자" });
            simpleButton로그인 = new Button { Text = "로그인", Location = new Point(130, 200), Size = new Size(200, 32) };
            simpleButton로그인.Click += (s, e) => DoLogin();
            textEdit인증서비밀번호.KeyDown += (s, e) => { if (e.KeyCode == Keys.Enter) DoLogin(); };
            panel로그인.Controls.AddRange(new Control[] { label제목, label아이디, textEdit아이디, label비밀번호, textEdit비밀번호, label인증서, textEdit인증서비밀번호, label서버, comboBox서버, simpleButton로그인 });

            panel계좌 = new Panel { Location = new Point(0, 0), Size = panel로그인.Size, BorderStyle = BorderStyle.FixedSingle, BackColor = Color.White, Visible = false };
            var label계좌제목 = new Label { Text = "사용계좌 선택", Font = label제목.Font, Location = new Point(20, 15), AutoSize = true };
            var label계좌 = new Label { Text = "계좌", Location = new Point(20, 65), AutoSize = true };
            comboBox계좌 = new ComboBox { Location = new Point(130, 62), Size = new Size(200, 23), DropDownStyle = ComboBoxStyle.DropDownList };
            var label계좌비밀번호 = new Label { Text = "계좌 비밀번호", Location = new Point(20, 97), AutoSize = true };
            textEdit계좌비밀번호 = new TextBox { Location = new Point(130, 94), Size = new Size(200, 23), UseSystemPasswordChar = true };
            simpleButton계좌확인 = new Button { Text = "확인", Location = new Point(130, 140), Size = new Size(200, 32) };
            simpleButton계좌확인.Click += (s, e) => CheckAccount();
            textEdit계좌비밀번호.KeyDown += (s, e) => { if (e.KeyCode == Keys.Enter) CheckAccount(); };
            panel계좌.Controls.AddRange(new Control[] { label계좌제목, label계좌, comboBox계좌, label계좌비밀번호, textEdit계좌비밀번호, simpleButton계좌확인 });

            Controls.Add(panel로그인);
            Controls.Add(panel계좌);
            Size = panel로그인.Size;
        }
    }

    /// <summary>The broker sign-in's model: the broker id (also the real-time key of the account notices) and the server (0 실투자, 1 모의투자).</summary>
    public class MODEL_YSLOGIN : NotifyClass
    {
        /// <summary>
        /// Null is stored as "", so readers of ID never see null.
        /// </summary>
        string _ID = "";
        public string ID { get => _ID; set { _ID = value ?? ""; OnPropertyChanged("ID"); } }

        int _SRV;
        /// <summary>
        /// Negative values are clamped to 0, for example SelectedIndex -1 when the server list has
        /// no selection.
        /// </summary>
        public int SRV { get => _SRV; set { _SRV = value < 0 ? 0 : value; OnPropertyChanged("SRV"); } }
    }
}
