using CommonControlLibrary;
using renrirel.Connect;
using renrirel.Libs;
using System;
using System.Drawing;
using System.IO;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace renrirel.Page
{
    /// <summary>
    /// The service sign-in (the first step). A sign-in passes only through Connector_BP.DoLogin,
    /// with its subscription and payment checks; then Main moves on to the broker sign-in.
    /// </summary>
    public partial class Page0_GTLogin : UserControl
    {
        const string SECTION = "GTLOGIN";
        // Key and IV of the saved password for the auto sign-in (16 ASCII characters each).
        const string PW_KEY = "renrirel.gtlogin";
        const string PW_IV = "quatebex.autolog";

        private Main _Main { get; set; }
        public MODEL_GTLOGIN _MODEL_GTLOGIN { get; set; } = new MODEL_GTLOGIN();
        private Page0_GTLogin_SignUp _Page0_GTLogin_SignUp;
        /// <summary>The password of the last sign-in, encrypted, saved when the auto sign-in is (or gets) switched on.</summary>
        private string encryptedPw = "";

        private Panel panel로그인;
        private TextBox textEdit아이디;
        private TextBox textEdit비밀번호;
        private CheckBox checkEdit자동로그인;
        private Button simpleButton로그인;
        private Button simpleButton회원가입;

        public Page0_GTLogin(Main _Main)
        {
            this._Main = _Main;
            InitializeComponent();

            _MODEL_GTLOGIN.ID = _Main.INI_SETTING[SECTION]["ID"].Value;
            _MODEL_GTLOGIN.AUTO = _Main.INI_SETTING[SECTION]["AUTO"].ToBool(false);
            textEdit아이디.DataBindings.Add("Text", _MODEL_GTLOGIN, "ID", false, DataSourceUpdateMode.OnPropertyChanged);
            checkEdit자동로그인.DataBindings.Add("Checked", _MODEL_GTLOGIN, "AUTO", false, DataSourceUpdateMode.OnPropertyChanged);
            // The toggle here and the one in the settings page share the model; either one saves it.
            _MODEL_GTLOGIN.PropertyChanged += (s, e) =>
            {
                if (e.PropertyName != "AUTO") return;
                _Main.INI_SETTING[SECTION]["AUTO"] = _MODEL_GTLOGIN.AUTO;
                _Main.INI_SETTING[SECTION]["PW"] = _MODEL_GTLOGIN.AUTO ? encryptedPw : "";
                _Main.INI_SETTING.Save(FileMode.Create);
            };
        }

        /// <summary>
        /// With the auto sign-in on and a saved password, signs in without waiting for the user.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            string saved = _Main.INI_SETTING[SECTION]["PW"].Value;
            if (!_MODEL_GTLOGIN.AUTO || string.IsNullOrEmpty(_MODEL_GTLOGIN.ID) || string.IsNullOrEmpty(saved)) return;
            try
            {
                textEdit비밀번호.Text = Utils.Decrypt(saved, PW_KEY, PW_IV);
                encryptedPw = saved;
            }
            catch (Exception)
            {
                return;
            }
            BeginInvoke((MethodInvoker)(async () => await DoLogin()));
        }

        /// <summary>
        /// Signs in to the service. Connector_BP refuses (with its message) a wrong password or an
        /// account without subscription and payment; only a success leads to the broker sign-in.
        /// </summary>
        public Task<bool> DoLogin() => DoLogin(textEdit아이디.Text.Trim(), textEdit비밀번호.Text);

        public async Task<bool> DoLogin(string id, string pw)
        {
            simpleButton로그인.Enabled = false;
            try
            {
                _Main.WRITE_LOG(LOG_CATEGORY.SYSTEM, "서비스 로그인 : " + id);
                if (!await Connector_BP.DoLogin(id, pw))
                {
                    _Main.YUANTA_MESSSAGE("서비스 로그인 실패", true);
                    return false;
                }

                _MODEL_GTLOGIN.ID = id;
                _Main.INI_SETTING[SECTION]["ID"] = id;
                _Main.INI_SETTING[SECTION]["AUTO"] = _MODEL_GTLOGIN.AUTO;
                encryptedPw = Utils.Encrypt(pw, PW_KEY, PW_IV);
                _Main.INI_SETTING[SECTION]["PW"] = _MODEL_GTLOGIN.AUTO ? encryptedPw : "";
                _Main.INI_SETTING.Save(FileMode.Create);

                _Main.YUANTA_MESSSAGE("서비스 로그인 완료" + (Connector_BP.RemainDay > 0 ? string.Format(" (구독 {0}일 남음)", Connector_BP.RemainDay) : ""));
                _Main.ChangeStep(Main.PAGE_STEP.GTLogin_Succeed);
                return true;
            }
            finally
            {
                simpleButton로그인.Enabled = true;
            }
        }

        /// <summary>Shows the sign-up sub-page in place of the sign-in form.</summary>
        public void InitSignUpForm()
        {
            _Page0_GTLogin_SignUp = new Page0_GTLogin_SignUp(this);
            panel로그인.Visible = false;
            SetSizeCentred(new Size(Math.Max(Width, _Page0_GTLogin_SignUp.Width), Math.Max(Height, _Page0_GTLogin_SignUp.Height)));
            Controls.Add(_Page0_GTLogin_SignUp);
            _Page0_GTLogin_SignUp.BringToFront();
        }

        /// <summary>Back from the sign-up sub-page (after a sign-up or on cancel).</summary>
        public void Init로그인Form()
        {
            if (_Page0_GTLogin_SignUp != null)
            {
                Controls.Remove(_Page0_GTLogin_SignUp);
                _Page0_GTLogin_SignUp.Dispose();
                _Page0_GTLogin_SignUp = null;
            }
            SetSizeCentred(panel로그인.Size);
            panel로그인.Visible = true;
            textEdit비밀번호.Text = "";
            textEdit아이디.Focus();
        }

        /// <summary>
        /// Moved and resized at once, in the middle of the window: under Mono a move made while the size is being
        /// set (Main centres the page when its size changes) is undone by the window's late reconfigure.
        /// </summary>
        void SetSizeCentred(Size size)
        {
            Bounds = Parent == null ? new Rectangle(Location, size) : new Rectangle(Math.Max(0, (Parent.ClientSize.Width - size.Width) / 2), Math.Max(0, (Parent.ClientSize.Height - size.Height) / 2), size.Width, size.Height);
        }

        private void InitializeComponent()
        {
            panel로그인 = new Panel { Location = new Point(0, 0), Size = new Size(360, 250), BorderStyle = BorderStyle.FixedSingle, BackColor = Color.White };
            var label제목 = new Label { Text = Defs.Brand_Name + " 로그인", Font = new Font(Font.FontFamily, 14, FontStyle.Bold), Location = new Point(20, 15), AutoSize = true };
            var label아이디 = new Label { Text = "아이디", Location = new Point(20, 65), AutoSize = true };
            textEdit아이디 = new TextBox { Location = new Point(110, 62), Size = new Size(220, 23) };
            var label비밀번호 = new Label { Text = "비밀번호", Location = new Point(20, 100), AutoSize = true };
            textEdit비밀번호 = new TextBox { Location = new Point(110, 97), Size = new Size(220, 23), UseSystemPasswordChar = true };
            checkEdit자동로그인 = new CheckBox { Text = "자동로그인", Location = new Point(110, 130), AutoSize = true };
            simpleButton로그인 = new Button { Text = "로그인", Location = new Point(110, 165), Size = new Size(105, 32) };
            simpleButton회원가입 = new Button { Text = "회원가입", Location = new Point(225, 165), Size = new Size(105, 32) };

            simpleButton로그인.Click += async (s, e) => await DoLogin();
            simpleButton회원가입.Click += (s, e) => InitSignUpForm();
            textEdit비밀번호.KeyDown += async (s, e) =>
            {
                if (e.KeyCode == Keys.Enter) await DoLogin();
            };

            panel로그인.Controls.AddRange(new Control[] { label제목, label아이디, textEdit아이디, label비밀번호, textEdit비밀번호, checkEdit자동로그인, simpleButton로그인, simpleButton회원가입 });
            Controls.Add(panel로그인);
            Size = panel로그인.Size;
        }
    }

    /// <summary>The service sign-in's model: the user's id and the auto sign-in toggle (bound here and in the settings page).</summary>
    public class MODEL_GTLOGIN : NotifyClass
    {
        string _ID = "";
        public string ID { get => _ID; set { _ID = value ?? ""; OnPropertyChanged("ID"); } }

        bool _AUTO;
        public bool AUTO { get => _AUTO; set { if (_AUTO == value) return; _AUTO = value; OnPropertyChanged("AUTO"); } }
    }
}
