/*
 * Drives four dialogs the way a user would: it finds their controls by name, sets text or values
 * and clicks buttons. It then checks what each dialog left behind on a server, in a model object
 * or in a file. Find and Until are the shared helpers. Find looks a control up anywhere in the
 * dialog's tree, and Until keeps the test thread's messages moving so the dialog's own work can
 * finish before a condition is asserted. Every dialog is shown on the test thread itself, so
 * nothing here advances unless that thread pumps messages.
 */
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
        /// <summary>
        /// Searches child controls at any depth. Single stops the test at once if the name matches
        /// no control or more than one, rather than letting it act on the wrong control.
        /// </summary>
        static T Find<T>(Form form, string name) where T : Control => (T)form.Controls.Find(name, true).Single();

        /// <summary>
        /// The default of 15 seconds is passed on in milliseconds. The closing assert turns a
        /// timeout into a failed test instead of letting the test go on with the condition unmet.
        /// </summary>
        static void Until(Func<bool> done, int seconds = 15)
        {
            WrapperTests.Pump(done, seconds * 1000); // on the dialog's own thread
            Assert.True(done());
        }

        [Fact]
        public void PickMarksTheStockPickedInTheStrategyList()
        {
            // Keeps the creation of the dialog's controls from replacing the test thread's
            // synchronization context.
            WindowsFormsSynchronizationContext.AutoInstall = false;
            // The tick count makes the message unique to this run, so the record read back later
            // is known to be the one this click wrote.
            string message = "test pick " + DateTime.Now.Ticks;
            using (var dialog = new Dialog_Pick("035420", "NAVER", 194970))
            {
                dialog.Show();
                var logics = Find<ComboBox>(dialog, "cmbLogic");
                // The strategy list fills in after the dialog is shown, so selecting any earlier
                // would find no items.
                Until(() => logics.Items.Count > 0);
                // Picks the entry whose text starts with "1 ", which matches lcode 1 below. If
                // there is no such entry, FindIndex gives -1 and the selection is cleared.
                logics.SelectedIndex = logics.Items.Cast<object>().ToList().FindIndex(x => x.ToString().StartsWith("1 "));
                Find<Control>(dialog, "txtMessage").Text = message;
                Find<Button>(dialog, "btnPick").PerformClick();
                // The dialog hides itself once the pick has gone through, which shows that the
                // call behind it has returned.
                Until(() => !dialog.Visible);
            }

            // Reads the strategy list back and looks for the pick under this stock code and
            // strategy 1.
            var list = JArray.Parse(new System.Net.WebClient().UploadString("https://finder.example/logic/gt", "{}"));
            var rec = list.Single(x => (string)x["code"] == "035420" && (int)x["lcode"] == 1);
            Assert.True((bool)rec["picked"]);
            Assert.Equal(message, (string)rec["pickedMsg"]);
            // Besides the server record, the pick is expected in the program's local pick list,
            // keyed by stock code.
            Assert.Equal("NAVER", PriceService.PickNGoodList["035420"].codename);
        }

        [Fact]
        public void VerifyPhoneSendsACodeAndTheCodeTypedBackVerifiesTheSignUp()
        {
            WindowsFormsSynchronizationContext.AutoInstall = false;
            // "010" plus the last eight digits of the tick count, zero-padded, gives an
            // eleven-digit number that differs between runs.
            string phone = "010" + (DateTime.Now.Ticks % 100000000).ToString("D8");
            using (var signUp = new renrirel.Page.Page0_GTLogin_SignUp(null))
            using (var dialog = new Dialog_VerifyPhone(signUp))
            {
                // The dialog disables this button on the sign-up page once the phone is verified,
                // so its Enabled state is what the test waits on.
                var verify = (Control)signUp.Controls.Find("simpleButton실명인증", true).Single();
                dialog.Show();
                Find<Control>(dialog, "txtPhone").Text = phone;
                Find<Button>(dialog, "btnSend").PerformClick();
                // Any status text at all means the send request has come back.
                Until(() => Find<Control>(dialog, "lblStatus").Text != "");

                // The code sent to this number is looked up by phone and typed back in, as a user
                // would.
                var sent = JObject.Parse(new System.Net.WebClient().DownloadString("https://smsauth.example/_standin/sms?phone=" + phone));
                Find<Control>(dialog, "txtCode").Text = (string)sent["auth_number"];
                Find<Control>(dialog, "txtName").Text = "홍길동";
                Find<Button>(dialog, "btnVerify").PerformClick();
                // Waiting on the sign-up page, not the dialog, checks that the result reached the
                // page the dialog was made for.
                Until(() => !verify.Enabled);
                Assert.False(dialog.Visible);
            }
        }

        [Fact]
        public void SimulationOptionStartsWithTheChosenSplitCountAndKeepsIt()
        {
            WindowsFormsSynchronizationContext.AutoInstall = false;
            var ci = new renrirel.Structs.CONDITION_INFO { code = "005930", codename = "삼성전자" };
            using (var dialog = new Dialog_SimulationOption(null, ci))
            {
                dialog.Show();
                var indexes = (System.ComponentModel.BindingList<renrirel.Structs.INDEX_INFO>)Find<DevExpress.XtraGrid.GridControl>(dialog, "gridControl지표목록").DataSource;
                // At least one indicator is switched on before the start is clicked.
                indexes[0].indexUse = true;
                // Unchecking this turns off the recommended split count, so the track bar's value
                // is the one used.
                Find<DevExpress.XtraEditors.CheckEdit>(dialog, "checkEdit분할가개수").Checked = false;
                Find<TrackBar>(dialog, "trackBar분할수").Value = 70;
                // The circular bar follows the track bar's value as it moves.
                Assert.Equal(70, Find<ProgressBar>(dialog, "circularProgressBar분할수").Value);
                Find<Button>(dialog, "simpleButton시작").PerformClick();
                Assert.True(dialog.bStart);
            }
            // The track bar's 70 becomes a split count of 7, one tenth of its value. The setting
            // is written onto the CONDITION_INFO passed in and outlives the dialog.
            Assert.Equal(7, ci._SimulationPartCondition.custom_SplitCount);
            Assert.False(ci._SimulationPartCondition.bUse_Recommend_SplitCount);
            // The same choice is kept in default_simulation.json in the program's folder for later
            // runs.
            var kept = JObject.Parse(System.IO.File.ReadAllText(Application.StartupPath + "/default_simulation.json"));
            Assert.Equal(7, (int)kept["custom_SplitCount"]);
        }

        [Fact]
        public void SplitInfoListsTheSplitsWithTheirAveragesAndTheStage()
        {
            WindowsFormsSynchronizationContext.AutoInstall = false;
            var ci = new renrirel.Structs.CONDITION_INFO { code = "005930", codename = "삼성전자" };
            // Two buy splits at 70000 and 68000. Their average, (70000 + 68000) / 2 = 69000, is
            // the price in every row's group text.
            ci.buyPriceSplits.Add(new renrirel.Structs.GTSplitBlock(JObject.Parse("{'date':'2026-12-01 09:10','price':70000}")));
            ci.buyPriceSplits.Add(new renrirel.Structs.GTSplitBlock(JObject.Parse("{'date':'2026-12-02 09:10','price':68000}")));
            using (var dialog = new Dialog_SplitInfo("삼성전자(005930) 분할정보", ci))
            {
                var rows = (System.Collections.Generic.List<renrirel.Structs.GTSplitBlock>)Find<DevExpress.XtraGrid.GridControl>(dialog, "gridControl1").DataSource;
                Assert.Equal(new[] { 70000d, 68000d }, rows.Select(x => x.price));
                // All rows share one group text, so the grid shows them under a single heading.
                Assert.All(rows, x => Assert.Equal("매수 분할 2회 평균매수단가 69,000원", x.group));
                Assert.Equal("분할매수 진행중", Find<Control>(dialog, "labelControl단계").Text);
            }
        }
    }
}
