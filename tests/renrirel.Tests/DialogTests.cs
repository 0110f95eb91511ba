using System;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using Newtonsoft.Json.Linq;
using renrirel.Connect;
using renrirel.Dialog;
using Xunit;

namespace renrirel.Tests
{
    /// <summary>The strategy and sign-up dialogs doing their jobs through the program's classes.</summary>
    public class DialogTests
    {
        static T Find<T>(Form form, string name) where T : Control => (T)form.Controls.Find(name, true).Single();

        static void Until(Func<bool> done, int seconds = 15)
        {
            WrapperTests.Pump(done, seconds * 1000); // on the dialog's own thread
            Assert.True(done());
        }

        [Fact]
        public void PickMarksTheStockPickedInTheStrategyList()
        {
            WindowsFormsSynchronizationContext.AutoInstall = false;
            string message = "test pick " + DateTime.Now.Ticks;
            using (var dialog = new Dialog_Pick("035420", "NAVER", 194970))
            {
                dialog.Show();
                var logics = Find<ComboBox>(dialog, "cmbLogic");
                Until(() => logics.Items.Count > 0);
                logics.SelectedIndex = logics.Items.Cast<object>().ToList().FindIndex(x => x.ToString().StartsWith("1 "));
                Find<Control>(dialog, "txtMessage").Text = message;
                Find<Button>(dialog, "btnPick").PerformClick();
                Until(() => !dialog.Visible);
            }

            var list = JArray.Parse(new System.Net.WebClient().UploadString("https://finder.example/logic/gt", "{}"));
            var rec = list.Single(x => (string)x["code"] == "035420" && (int)x["lcode"] == 1);
            Assert.True((bool)rec["picked"]);
            Assert.Equal(message, (string)rec["pickedMsg"]);
            Assert.Equal("NAVER", PriceService.PickNGoodList["035420"].codename);
        }

        [Fact]
        public void VerifyPhoneSendsACodeAndTheCodeTypedBackVerifiesTheSignUp()
        {
            WindowsFormsSynchronizationContext.AutoInstall = false;
            string phone = "010" + (DateTime.Now.Ticks % 100000000).ToString("D8");
            using (var signUp = new renrirel.Page.Page0_GTLogin_SignUp(null))
            using (var dialog = new Dialog_VerifyPhone(signUp))
            {
                var verify = (Control)signUp.Controls.Find("simpleButton실명인증", true).Single();
                dialog.Show();
                Find<Control>(dialog, "txtPhone").Text = phone;
                Find<Button>(dialog, "btnSend").PerformClick();
                Until(() => Find<Control>(dialog, "lblStatus").Text != "");

                var sent = JObject.Parse(new System.Net.WebClient().DownloadString("https://smsauth.example/_standin/sms?phone=" + phone));
                Find<Control>(dialog, "txtCode").Text = (string)sent["auth_number"];
                Find<Button>(dialog, "btnVerify").PerformClick();
                Until(() => !verify.Enabled);
                Assert.False(dialog.Visible);
            }
        }
    }
}
