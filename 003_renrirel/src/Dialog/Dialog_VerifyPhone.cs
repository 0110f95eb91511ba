/*
 * The phone number and code from the last successful send are kept in two fields. Verifying
 * compares the typed code with that saved code, and the number handed on is the saved one, not
 * whatever the phone box now holds. Each send makes a fresh random code and replaces both fields
 * only when the send succeeds, so an earlier code then stops matching.
 */
using renrirel.Connect;
using renrirel.Page;
using System;
using System.Windows.Forms;
using Utils = CommonControlLibrary.Utils;

namespace renrirel.Dialog
{
    /// <summary>
    /// Phone verification during sign-up: sends a six-digit code to the phone through
    /// Connector_GT.DoRequestPhoneVerifyCode and, when the code typed back matches, hands the
    /// verified phone number (its identity key) and the name typed to the sign-up page (CallBack_Verify).
    /// </summary>
    public class Dialog_VerifyPhone : DevExpress.XtraEditors.XtraForm
    {
        Page0_GTLogin_SignUp signUp { get; set; }
        string sentPhone;
        string sentCode;

        public Dialog_VerifyPhone(Page0_GTLogin_SignUp signUp)
        {
            InitializeComponent();
            this.signUp = signUp;
        }

        private async void btnSend_Click(object sender, EventArgs e)
        {
            // Dashes and surrounding spaces are removed first, so a number typed with dashes is
            // counted by its digits.
            string phone = txtPhone.Text.Replace("-", "").Trim();
            if (phone.Length < 10)
            {
                Utils.MessageBoxShow("핸드폰 번호를 입력하세요.");
                return;
            }
            // Next(0, 1000000) yields 0 to 999999, and D6 pads it to six digits, so 42 becomes
            // "000042".
            string code = new Random().Next(0, 1000000).ToString("D6");
            btnSend.Enabled = false;
            bool sent = await Connector_GT.DoRequestPhoneVerifyCode(phone, code);
            btnSend.Enabled = true;
            // A failed send keeps the previous phone and code, if there were any.
            if (!sent) return;
            sentPhone = phone;
            sentCode = code;
            lblStatus.Text = "인증번호를 보냈습니다.";
        }

        private void btnVerify_Click(object sender, EventArgs e)
        {
            // Before any successful send, sentCode is null, so no typed code passes.
            if (sentCode == null || txtCode.Text.Trim() != sentCode)
            {
                Utils.MessageBoxShow("인증번호가 일치하지 않습니다.");
                return;
            }
            if (txtName.Text.Trim() == "")
            {
                Utils.MessageBoxShow("이름을 입력하세요.");
                return;
            }
            // The dialog is closed before the callback, so the sign-up page continues with it
            // gone.
            Close();
            signUp.CallBack_Verify(sentPhone, txtName.Text.Trim());
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.TextEdit txtPhone;
        private Button btnSend;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.TextEdit txtCode;
        private Button btnVerify;
        private Button btnClose;
        private DevExpress.XtraEditors.LabelControl lblStatus;
        private DevExpress.XtraEditors.TextEdit txtName;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.txtPhone = new DevExpress.XtraEditors.TextEdit();
            this.btnSend = new System.Windows.Forms.Button();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.txtCode = new DevExpress.XtraEditors.TextEdit();
            this.btnVerify = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.lblStatus = new DevExpress.XtraEditors.LabelControl();
            this.txtName = new DevExpress.XtraEditors.TextEdit { Location = new System.Drawing.Point(80, 112), Name = "txtName", Size = new System.Drawing.Size(150, 22), TabIndex = 5 };
            this.SuspendLayout();
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(12, 15);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Text = "핸드폰";
            // 
            // txtPhone
            // 
            this.txtPhone.Location = new System.Drawing.Point(80, 12);
            this.txtPhone.Name = "txtPhone";
            this.txtPhone.Size = new System.Drawing.Size(150, 22);
            this.txtPhone.TabIndex = 0;
            // 
            // btnSend
            // 
            this.btnSend.Location = new System.Drawing.Point(236, 10);
            this.btnSend.Name = "btnSend";
            this.btnSend.Size = new System.Drawing.Size(90, 26);
            this.btnSend.TabIndex = 1;
            this.btnSend.Text = "인증번호 발송";
            this.btnSend.Click += new System.EventHandler(this.btnSend_Click);
            // 
            // labelControl2
            // 
            this.labelControl2.Location = new System.Drawing.Point(12, 47);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Text = "인증번호";
            // 
            // txtCode
            // 
            this.txtCode.Location = new System.Drawing.Point(80, 44);
            this.txtCode.Name = "txtCode";
            this.txtCode.Size = new System.Drawing.Size(150, 22);
            this.txtCode.TabIndex = 2;
            // 
            // btnVerify
            // 
            this.btnVerify.Location = new System.Drawing.Point(236, 42);
            this.btnVerify.Name = "btnVerify";
            this.btnVerify.Size = new System.Drawing.Size(90, 26);
            this.btnVerify.TabIndex = 3;
            this.btnVerify.Text = "확인";
            this.btnVerify.Click += new System.EventHandler(this.btnVerify_Click);
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(236, 78);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(90, 26);
            this.btnClose.TabIndex = 4;
            this.btnClose.Text = "닫기";
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // lblStatus
            // 
            this.lblStatus.Location = new System.Drawing.Point(12, 84);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Text = "";
            // 
            // Dialog_VerifyPhone
            // 
            this.ClientSize = new System.Drawing.Size(338, 146);
            this.Controls.Add(new DevExpress.XtraEditors.LabelControl { Location = new System.Drawing.Point(12, 115), Text = "이름" });
            this.Controls.Add(this.txtName);
            this.Controls.Add(this.labelControl1);
            this.Controls.Add(this.txtPhone);
            this.Controls.Add(this.btnSend);
            this.Controls.Add(this.labelControl2);
            this.Controls.Add(this.txtCode);
            this.Controls.Add(this.btnVerify);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.lblStatus);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Dialog_VerifyPhone";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "휴대폰 인증";
            this.ResumeLayout(false);
        }
    }
}
