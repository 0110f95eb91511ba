/*
 * A sign-up page hosted by a login page. It downloads the terms texts, checks the ID, both
 * password fields and the consent choices, and submits the account through Connector_BP. Each
 * field validator runs silently on every edit to update its inline label, and runs again with
 * message boxes on submit. The ID must pass a format check and then a server duplicate check,
 * whose outcome is kept in CheckedID, bCheckID and recentCheckMsg. Phone verification returns
 * through CallBack_Verify and CheckAlreadySignUp, which set _UID and the hidden name field.
 * Success and cancel both hand control back to the parent's login form.
 */
using Newtonsoft.Json;
using renrirel.Connect;
using System;
using System.Windows.Forms;
using System.Drawing;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors;
using CommonControlLibrary;
using System.Linq;
using DevExpress.XtraGrid;
using renrirel.Dialog;

namespace renrirel.Page
{
    public partial class Page0_GTLogin_SignUp : UserControl
    {
        /// <summary>
        /// Message from the last failed duplicate check. CheckValidSignUp shows it again when the
        /// same ID is submitted without a new check.
        /// </summary>
        private string recentCheckMsg;
        private Page0_GTLogin parent { get; set; }
        /// <summary>
        /// ID text sent to the last duplicate check. It is assigned only after CheckValid_ID
        /// passes, so on submit a match with the current text means the check covered this exact
        /// ID.
        /// </summary>
        private String CheckedID { get; set; } = "";
        /// <summary>
        /// Server result of the latest completed duplicate check. It only means something while
        /// textEdit아이디 still equals CheckedID.
        /// </summary>
        private Boolean bCheckID { get; set; } = false;
        /// <summary>
        /// Set true on a successful verification and false when verification fails or an account
        /// already exists. CheckValidSignUp tests _UID instead of this flag.
        /// </summary>
        private Boolean bVerified { get; set; } = false;

        /// <summary>
        /// Id from a successful phone verification. It is sent with the sign-up, and
        /// CheckValid_PHONE requires it to be non-empty.
        /// </summary>
        private string _UID;

        #region INIT

        /// <summary>
        /// The parent is kept so that both sign-up success and cancel can call its Init로그인Form to
        /// return to the login form.
        /// </summary>
        public Page0_GTLogin_SignUp(Page0_GTLogin parent)
        {
            InitializeComponent();
            this.parent = parent;
            this.Dock = DockStyle.Fill;
        }
        /// <summary>
        /// Sets the button looks that exist only at runtime. The birthday editor's first button
        /// gets a calendar glyph, and both password editors start masked with the hide glyph, which
        /// is the state their ButtonClick handlers test when toggling.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            // LoadContract is async void, so OnLoad carries on at once and the memo texts appear
            // only when the downloads finish.
            this.LoadContract();

            this.buttonEdit생년월일.Properties.Buttons[0].Kind = DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph;
            this.buttonEdit생년월일.Properties.Buttons[0].Image = DevExpress.Images.ImageResourceCache.Default.GetImage("images/scheduling/monthview_16x16.png");

            this.buttonEdit비밀번호1.Properties.UseSystemPasswordChar = true;
            this.buttonEdit비밀번호1.Properties.PasswordChar = '●';
            this.buttonEdit비밀번호1.Properties.Buttons[0].Kind = DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph;
            this.buttonEdit비밀번호1.Properties.Buttons[0].Image = DevExpress.Images.ImageResourceCache.Default.GetImage("images/actions/hide_16x16.png");

            this.buttonEdit비밀번호2.Properties.UseSystemPasswordChar = true;
            this.buttonEdit비밀번호2.Properties.PasswordChar = '●';
            this.buttonEdit비밀번호2.Properties.Buttons[0].Kind = DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph;
            this.buttonEdit비밀번호2.Properties.Buttons[0].Image = DevExpress.Images.ImageResourceCache.Default.GetImage("images/actions/hide_16x16.png");

            base.OnLoad(e);
        }
        /// <summary>
        /// Downloads the terms text first and the consent text second, one after the other. A null
        /// or empty response leaves that read-only memo unchanged.
        /// </summary>
        private async void LoadContract()
        {
            string gtcontr = await Utils.HttpGet("https://docs.example/doc/contract_quatebex.txt", null,null);
            string gtagree = await Utils.HttpGet("https://docs.example/doc/agreement_quatebex.txt", null, null);

            if (!string.IsNullOrEmpty(gtcontr))
            {
                this.memoEdit약관.Text = gtcontr;
            }

            if (!string.IsNullOrEmpty(gtagree))
            {
                this.memoEdit수집동의서.Text = gtagree;
            }
        }
        #endregion INIT

        #region FORM ACTION
        private void simpleButton주소찾기_Click(Object sender, EventArgs e)
        {
        }
        /// <summary>
        /// An empty ID is rejected with a prompt before any format check. CheckedID is updated only
        /// after the format passes, so an ID with an invalid format never reaches the server.
        /// </summary>
        private void simpleButton중복확인_Click(Object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(textEdit아이디.Text))
            {
                Utils.MessageBoxShow("아이디를 입력하세요.");
                return;
            }

            if (!CheckValid_ID(true))
            {
                return;
            }

            CheckedID = this.textEdit아이디.Text;

            CheckDuplicate();
        }
        /// <summary>
        /// Asks the server whether CheckedID is free and stores the answer in bCheckID. On refusal,
        /// a reply containing the "in use" word is replaced by a fixed message, and any other reply
        /// is shown as it came. The shown text is saved in recentCheckMsg for use on submit.
        /// </summary>
        private async void CheckDuplicate()
        {
            var retDuplicate = await Connector_BP.DoCheckDuplicate(CheckedID, true);

            bool retBool = retDuplicate.ret;
            string retMsg = retDuplicate.msg;

            bCheckID = retBool;

            this.labelControl아이디메시지.Visible = true;
            if (bCheckID)
            {
                this.labelControl아이디메시지.Text = "사용가능한 아이디입니다.";
                this.labelControl아이디메시지.ForeColor = Color.Blue;
            }
            else
            {
                if (retMsg.Contains("사용중"))
                {
                    this.labelControl아이디메시지.Text = recentCheckMsg = "이미 사용중인 아이디입니다.";
                }
                else
                {
                    this.labelControl아이디메시지.Text = recentCheckMsg = retMsg;
                }
                this.labelControl아이디메시지.ForeColor = Color.Red;
            }

        }
        /// <summary>
        /// Sends the ID, the first password, the recommender text and _UID. Only a true result
        /// shows the completion message and returns to the login form; otherwise nothing else
        /// happens here.
        /// </summary>
        private async void DoSignUp()
        {
            bool bSignUp = await Connector_BP.DoSignUp(textEdit아이디.Text, buttonEdit비밀번호1.Text, this.textEdit추천인.Text, this._UID);
            if (bSignUp)
            {
                Utils.MessageBoxShow("회원가입이 완료되었습니다.");
                this.parent.Init로그인Form();
            }
        }

        /// <summary>
        /// Sign-up starts only after every check in CheckValidSignUp passes.
        /// </summary>
        private void simpleButton확인_Click(Object sender, EventArgs e)
        {
            if (this.CheckValidSignUp())
            {
                DoSignUp();
            }
        }
        /// <summary>
        /// Returns to the login form; nothing entered on this page is sent.
        /// </summary>
        private void simpleButton취소_Click(Object sender, EventArgs e)
        {
            this.parent.Init로그인Form();
        }

        /// <summary>
        /// Checks the ID in this order: empty, characters outside the allowed set, at least one
        /// letter, byte length from 4 to 10. Each failure writes a red message to the inline label
        /// and also shows a message box when bWarn is true. The edit handler passes false, so
        /// typing only updates the label.
        /// </summary>
        private bool CheckValid_ID(bool bWarn = true)
        {
            this.labelControl아이디메시지.Visible = false;
            var s = "아이디를 입력하세요.";
            var s1 = "영문4자 혹은 한글2자 이상입력하세요.";
            var s2 = "초성단독/특수문자 불가";
            var s3 = "아이디 최대 10자리 허용";

            // Convert.ToString turns a null EditValue into an empty string, so a cleared editor is
            // caught here.
            if (string.IsNullOrEmpty(Convert.ToString(textEdit아이디.EditValue)))
            {
                if (bWarn) Utils.MessageBoxShow(s);
                this.labelControl아이디메시지.Text = s;
                this.labelControl아이디메시지.ForeColor = Color.Red;
                this.labelControl아이디메시지.Visible = true;

                return false;
            }

            // kor, eng, number
            var replacetest = System.Text.RegularExpressions.Regex.Replace(textEdit아이디.Text, @"[^a-zA-Z0-9가-힣]", "", System.Text.RegularExpressions.RegexOptions.Singleline);
            // Removing everything except ASCII letters, digits and composed Hangul syllables
            // changes the text if anything else is present. For example, "ab_12" or a lone jamo
            // "ㄱ" fails here.
            if (replacetest != textEdit아이디.Text)
            {
                if (bWarn) Utils.MessageBoxShow(s2);
                this.labelControl아이디메시지.Text = s2;
                this.labelControl아이디메시지.ForeColor = Color.Red;
                this.labelControl아이디메시지.Visible = true;
                return false;
            }

            // The lookahead requires at least one ASCII letter or Hangul syllable somewhere in the
            // ID, so an all-digit ID such as "1234" fails.
            System.Text.RegularExpressions.Regex rver = new System.Text.RegularExpressions.Regex(@"^(?=.*[a-zA-Z가-힣])");
            if (!rver.IsMatch(textEdit아이디.Text))
            {
                if (bWarn) Utils.MessageBoxShow(s1);
                this.labelControl아이디메시지.Text = s1;
                this.labelControl아이디메시지.ForeColor = Color.Red;
                this.labelControl아이디메시지.Visible = true;
                return false;
            }

            // Length is counted in bytes of Encoding.Default, not in characters. For example,
            // "abcd" counts 4 and passes, and "ab1" counts 3 and fails. How many bytes a Hangul
            // syllable adds depends on that encoding.
            int nNameLen = System.Text.Encoding.Default.GetByteCount(textEdit아이디.Text);

            if (nNameLen < 4)
            {
                if (bWarn) Utils.MessageBoxShow(s1);
                this.labelControl아이디메시지.Text = s1;
                this.labelControl아이디메시지.ForeColor = Color.Red;
                this.labelControl아이디메시지.Visible = true;
                return false;
            }
            if (nNameLen > 10) // 한글 5자 최대 10자
            {
                if (bWarn) Utils.MessageBoxShow(s3);
                this.labelControl아이디메시지.Text = s3;
                this.labelControl아이디메시지.ForeColor = Color.Red;
                this.labelControl아이디메시지.Visible = true;
                return false;
            }

            this.labelControl아이디메시지.Text = "올바른 형식의 아이디입니다.";
            this.labelControl아이디메시지.ForeColor = Color.Blue;
            this.labelControl아이디메시지.Visible = true;
            return true;
        }

        /// <summary>
        /// Validates the first password. An empty field only warns and leaves the label hidden. The
        /// next three patterns each require one letter, one digit and one of !@#$%^&amp;*, and all
        /// three use the same message.
        /// </summary>
        private bool CheckValid_PW1(bool bWarn = true)
        {
            this.labelControl비번메시지1.Visible = false;
            var s = "비밀번호를 입력하세요.";
            var s1 = "특수문자 !@#$%^&* 허용";

            if (string.IsNullOrEmpty(Convert.ToString(buttonEdit비밀번호1.EditValue)))
            {
                if (bWarn) Utils.MessageBoxShow(s);
                return false;
            }

            s = "영문/숫자/특수문자 !@#$%^&* 조합 8자리이상 허용";

            // match one alpabet
            System.Text.RegularExpressions.Regex rgx1 = new System.Text.RegularExpressions.Regex(@"^(?=.*[a-zA-Z])");
            if (!rgx1.IsMatch(buttonEdit비밀번호1.Text))
            {
                if (bWarn) Utils.MessageBoxShow(s);
                this.labelControl비번메시지1.Text = s;
                this.labelControl비번메시지1.ForeColor = Color.Red;
                this.labelControl비번메시지1.Visible = true;
                return false;
            }

            // match one number
            System.Text.RegularExpressions.Regex rgx2 = new System.Text.RegularExpressions.Regex(@"^(?=.*[0-9])");
            if (!rgx2.IsMatch(buttonEdit비밀번호1.Text))
            {
                if (bWarn) Utils.MessageBoxShow(s);
                this.labelControl비번메시지1.Text = s;
                this.labelControl비번메시지1.ForeColor = Color.Red;
                this.labelControl비번메시지1.Visible = true;
                return false;
            }

            // match one special
            System.Text.RegularExpressions.Regex rgx3 = new System.Text.RegularExpressions.Regex(@"^(?=.*[!@#$%^&*])");
            if (!rgx3.IsMatch(buttonEdit비밀번호1.Text))
            {
                if (bWarn) Utils.MessageBoxShow(s);
                this.labelControl비번메시지1.Text = s;
                this.labelControl비번메시지1.ForeColor = Color.Red;
                this.labelControl비번메시지1.Visible = true;
                return false;
            }

            // match one alpabet + one number + one special + length 8+
            System.Text.RegularExpressions.Regex rgx4 = new System.Text.RegularExpressions.Regex(@"^(?=.*[a-zA-Z])(?=.*[0-9])(?=.*[!@#$%^&*]).{8,}$");
            // This pattern repeats the three requirements and adds a minimum of eight characters.
            // For example, "abc123!" passes the three single checks but has 7 characters and fails
            // here, while "abc123!x" passes.
            if (!rgx4.IsMatch(buttonEdit비밀번호1.Text))
            {
                if (bWarn) Utils.MessageBoxShow(s);
                this.labelControl비번메시지1.Text = s;
                this.labelControl비번메시지1.ForeColor = Color.Red;
                this.labelControl비번메시지1.Visible = true;
                return false;
            }

            // check not contained kor
            if (System.Text.RegularExpressions.Regex.Replace(buttonEdit비밀번호1.Text, @"[^a-zA-Z0-9!@#$%^&*]", "", System.Text.RegularExpressions.RegexOptions.Singleline) != buttonEdit비밀번호1.Text)
            {
                // Reached when a character outside letters, digits and !@#$%^&* is present. For
                // example, "abc123!가" passes the length pattern but fails here with the
                // allowed-specials message.
                if (bWarn) Utils.MessageBoxShow(s1);
                this.labelControl비번메시지1.Text = s1;
                this.labelControl비번메시지1.ForeColor = Color.Red;
                this.labelControl비번메시지1.Visible = true;
                return false;
            }

            this.labelControl비번메시지1.Text = "올바른 형식의 비밀번호입니다.";
            this.labelControl비번메시지1.ForeColor = Color.Blue;
            this.labelControl비번메시지1.Visible = true;
            return true;
        }
        /// <summary>
        /// An empty confirmation only warns. Otherwise the two texts must be exactly equal, case
        /// included.
        /// </summary>
        private bool CheckValid_PW2(bool bWarn = true)
        {
            this.labelControl비번메시지2.Visible = false;
            var s = "비밀번호 확인을 입력하세요.";

            if (string.IsNullOrEmpty(Convert.ToString(buttonEdit비밀번호2.EditValue)))
            {
                if (bWarn) Utils.MessageBoxShow(s);
                return false;
            }

            s = "비밀번호 불일치";

            if (this.buttonEdit비밀번호1.Text != this.buttonEdit비밀번호2.Text)
            {
                if (bWarn) Utils.MessageBoxShow(s);
                this.labelControl비번메시지2.Text = s;
                this.labelControl비번메시지2.ForeColor = Color.Red;
                this.labelControl비번메시지2.Visible = true;
                return false;
            }

            this.labelControl비번메시지2.Text = "비밀번호 일치";
            this.labelControl비번메시지2.ForeColor = Color.Blue;
            this.labelControl비번메시지2.Visible = true;
            return true;
        }
        /// <summary>
        /// Passes only when _UID is set. In this code that happens only in CheckAlreadySignUp,
        /// after a verification that found no existing account. The phone editor's value is not
        /// read.
        /// </summary>
        private bool CheckValid_PHONE(bool bWarn = true)
        {
            var s = "본인인증(실명인증)을 진행하세요.";

            if (string.IsNullOrEmpty(this._UID))
            {
                if (bWarn) Utils.MessageBoxShow(s);
                return false;
            }

            return true;
        }
        /// <summary>
        /// Runs on edits with bWarn false. It hides the name label and never shows it.
        /// </summary>
        private bool CheckValid_NAME(bool bWarn = true)
        {
            this.labelControl실명메시지.Visible = false;
            var s = "실명을 입력하세요.";

            if (string.IsNullOrEmpty(Convert.ToString(textEdit실명.EditValue)))
            {
                if (bWarn) Utils.MessageBoxShow(s);
                return false;
            }

            return true;
        }
        /// <summary>
        /// Runs the submit checks in a fixed order and stops at the first failure: ID
        /// duplicate-checked in its current form and found free, password format, confirmation
        /// match, verification done, name filled, terms consent, data-collection consent. The ID
        /// format is not rechecked here, because CheckedID is only set after it passed.
        /// </summary>
        private Boolean CheckValidSignUp()
        {
            // Any edit to the ID after the duplicate check makes the text differ from CheckedID,
            // so a new check is needed before sign-up.
            if (CheckedID != this.textEdit아이디.Text)
            {
                this.labelControl아이디메시지.Text = "아이디 중복확인을 하십시오.";
                this.labelControl아이디메시지.ForeColor = Color.Red;
                Utils.MessageBoxShow(this.labelControl아이디메시지.Text);
                return false;
            }

            if (CheckedID == this.textEdit아이디.Text && !bCheckID)
            {
                this.labelControl아이디메시지.Text = recentCheckMsg;
                this.labelControl아이디메시지.ForeColor = Color.Red;
                Utils.MessageBoxShow(this.labelControl아이디메시지.Text);
                return false;
            }

            if (!CheckValid_PW1()) return false;
            if (!CheckValid_PW2()) return false;
            if (!CheckValid_PHONE()) return false;

            // The name comes only from verification (name ?? ""), so a verification that returned
            // no name fails here.
            if (string.IsNullOrEmpty(textEdit실명.Text))
            {
                Utils.MessageBoxShow("이름을 확인하십시오.");
                return false;
            }

            // Both "not agree" radio buttons start checked in the designer, so each consent has to
            // be chosen explicitly.
            if (!this.radioButton약관동의.Checked)
            {
                Utils.MessageBoxShow("약관에 동의 후 회원가입할 수 있습니다.");
                return false;
            }

            if (!this.radioButton수집동의.Checked)
            {
                Utils.MessageBoxShow("개인정보 수집/제공에 동의 후 회원가입할 수 있습니다.");
                return false;
            }

            return true;
        }
        #endregion FORM ACTION

        #region EVENT HANDLER

        /// <summary>
        /// Sets ExceptionMode to Ignore, which suppresses the editor's invalid-value error.
        /// </summary>
        private void textEdit핸드폰_InvalidValue(object sender, DevExpress.XtraEditors.Controls.InvalidValueExceptionEventArgs e)
        {
            e.ExceptionMode = DevExpress.XtraEditors.Controls.ExceptionMode.Ignore;
        }

        /// <summary>
        /// Passes false so that typing only refreshes the inline label, with no message boxes.
        /// </summary>
        private void textEdit아이디_EditValueChanged(object sender, EventArgs e)
        {
            this.CheckValid_ID(false);
        }

        private void textEdit핸드폰_EditValueChanged(object sender, EventArgs e)
        {
            this.CheckValid_PHONE(false);
        }

        private void buttonEdit1_InvalidValue(object sender, DevExpress.XtraEditors.Controls.InvalidValueExceptionEventArgs e)
        {
            e.ExceptionMode = DevExpress.XtraEditors.Controls.ExceptionMode.Ignore;
        }
        /// <summary>
        /// The confirmation is checked again as well, so its match label stays correct when the
        /// first password changes after it.
        /// </summary>
        private void buttonEdit비밀번호1_EditValueChanged(object sender, EventArgs e)
        {
            this.CheckValid_PW1(false);
            this.CheckValid_PW2(false);
        }

        private void buttonEdit비밀번호2_EditValueChanged(object sender, EventArgs e)
        {
            this.CheckValid_PW2(false);
        }

        private void textEdit실명_EditValueChanged(object sender, EventArgs e)
        {
            this.CheckValid_NAME(false);
        }


        /// <summary>
        /// Toggles the mask. If the field is unmasked, it masks it with '●' and shows the hide
        /// glyph. Otherwise it clears the mask character to '\0' and shows the show glyph.
        /// UseSystemPasswordChar is the flag being tested, so the value OnLoad sets decides what
        /// the first click does.
        /// </summary>
        private void buttonEdit비밀번호1_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            if (!this.buttonEdit비밀번호1.Properties.UseSystemPasswordChar)
            {
                this.buttonEdit비밀번호1.Properties.UseSystemPasswordChar = true;
                this.buttonEdit비밀번호1.Properties.PasswordChar = '●';
                this.buttonEdit비밀번호1.Properties.Buttons[0].Kind = DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph;
                this.buttonEdit비밀번호1.Properties.Buttons[0].Image = DevExpress.Images.ImageResourceCache.Default.GetImage("images/actions/hide_16x16.png");
            }
            else
            {
                this.buttonEdit비밀번호1.Properties.UseSystemPasswordChar = false;
                this.buttonEdit비밀번호1.Properties.PasswordChar = '\0';
                this.buttonEdit비밀번호1.Properties.Buttons[0].Kind = DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph;
                this.buttonEdit비밀번호1.Properties.Buttons[0].Image = DevExpress.Images.ImageResourceCache.Default.GetImage("images/actions/show_16x16.png");
            }
        }

        private void buttonEdit비밀번호2_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            if (!this.buttonEdit비밀번호2.Properties.UseSystemPasswordChar)
            {
                this.buttonEdit비밀번호2.Properties.UseSystemPasswordChar = true;
                this.buttonEdit비밀번호2.Properties.PasswordChar = '●';
                this.buttonEdit비밀번호2.Properties.Buttons[0].Kind = DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph;
                this.buttonEdit비밀번호2.Properties.Buttons[0].Image = DevExpress.Images.ImageResourceCache.Default.GetImage("images/actions/hide_16x16.png");
            }
            else
            {
                this.buttonEdit비밀번호2.Properties.UseSystemPasswordChar = false;
                this.buttonEdit비밀번호2.Properties.PasswordChar = '\0';
                this.buttonEdit비밀번호2.Properties.Buttons[0].Kind = DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph;
                this.buttonEdit비밀번호2.Properties.Buttons[0].Image = DevExpress.Images.ImageResourceCache.Default.GetImage("images/actions/show_16x16.png");
            }
        }
        /// <summary>
        /// Opens the verification dialog modally and passes this page to it, so the dialog can
        /// report back through CallBack_Verify.
        /// </summary>
        private void simpleButton실명인증_Click(object sender, EventArgs e)
        {
            Dialog_VerifyPhone dialog = new Dialog_VerifyPhone(this);
            dialog.ShowDialog();
        }

        /// <summary>
        /// An empty id counts as a failed verification and re-enables the verification button. Any
        /// other id is first checked for an existing account before it is accepted.
        /// </summary>
        public void CallBack_Verify(string imp_uid, string name = null)
        {
            if (!string.IsNullOrEmpty(imp_uid))
            {
                this.CheckAlreadySignUp(imp_uid, name);
            }
            else
            {
                Utils.MessageBoxShow("인증정보가 올바르지않습니다.");

                this.bVerified = false;
                this.simpleButton실명인증.Enabled = true;
            }
        }

        /// <summary>
        /// Looks up accounts linked to the verification id. Any result means the person is already
        /// registered: the hidden fields are cleared and verification can be tried again. No result
        /// stores the id in _UID, fills the hidden name field, and disables the button so
        /// verification happens only once.
        /// </summary>
        public async void CheckAlreadySignUp(string imp_uid, string name = null)
        {
            var datas = await renrirel.Connect.Connector_BP.DoSearchID(imp_uid);

            if (datas != null && datas.Count > 0)
            {
                Utils.MessageBoxShow("이미 가입된 정보가 있습니다.");

                textEdit실명.EditValue = "";
                buttonEdit생년월일.EditValue = "";
                textEdit핸드폰.EditValue = "";

                this.bVerified = false;
                this.simpleButton실명인증.Enabled = true;
            }
            else
            {
                this.bVerified = true;
                this.simpleButton실명인증.Enabled = false;
                this._UID = imp_uid;
                // The name field is hidden: the verification fills it.
                textEdit실명.Text = name ?? "";
            }
        }
        #endregion EVENT HANDLER
    }
}
