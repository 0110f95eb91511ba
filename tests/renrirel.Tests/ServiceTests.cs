/*
 * Drives the program's service calls on Connector_BP, Connector_MV and StarterVersion end to end
 * against HTTP and socket endpoints, then checks what reaches the screens, the model lists and the
 * files. Every Connector_BP call returns a Task that is handed to Answer. Answer pumps the message
 * loop, closes each message box the call raises and returns the box texts, so a call never stalls
 * on a dialog. NewUser builds a fresh id from the clock, checks that it is free and signs it up
 * with PW and a phone number derived from the id, which the search and reset tests reuse. The
 * window tests build a Main, pump until the pushed data shows, then call ForceExit.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Threading.Tasks;
using System.Windows.Forms;
using renrirel.Connect;
using Newtonsoft.Json.Linq;
using Xunit;

namespace renrirel.Tests
{
    /// <summary>The jobs of the service stand-ins through the program's classes (sign-in and payment: MainFlowTests).</summary>
    public class ServiceTests
    {
        /// <summary>
        /// Every NewUser account signs up with this password; the reset test tries it again to show
        /// it stops working.
        /// </summary>
        const string PW = "Abcd123!";

        /// <summary>
        /// WebClient.UploadString sends the JSON as the body of a POST and returns the reply text;
        /// UTF8 keeps the Korean text in the pushed bodies intact.
        /// </summary>
        static string Post(string url, string json)
        {
            using (var client = new WebClient { Encoding = System.Text.Encoding.UTF8 })
                return client.UploadString(url, json);
        }

        /// <summary>Waits for the program's call, answering the message boxes it shows (on pool threads, after its awaits); returns their texts.</summary>
        static List<string> Answer(Task call)
        {
            // Boxes already handled are kept here, because a box stays in OpenForms until its
            // queued Close runs; without this list it would be recorded and closed twice.
            var boxes = new List<Form>();
            WrapperTests.Pump(() =>
            {
                foreach (var box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm" && !boxes.Contains(f)).ToArray())
                {
                    boxes.Add(box);
                    // The boxes are shown on pool threads after the call's awaits, so Close is
                    // queued through BeginInvoke onto the box's own thread instead of being called
                    // from the pump's thread.
                    box.BeginInvoke((MethodInvoker)box.Close);
                }
                // The pump stops as soon as the call's task completes, or after 20 s.
                return call.IsCompleted;
            }, 20000);
            Assert.True(call.IsCompleted);
            // Each text is read from the private msgbox_text field by reflection, in the order the
            // boxes were found.
            return boxes.Select(f => (string)f.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(f)).ToList();
        }

        static string NewUser()
        {
            // Ticks modulo 10^9, padded to nine digits, give ids such as u123456789; the leading
            // 'u' is why Phone starts at index 1.
            string id = "u" + (DateTime.Now.Ticks % 1000000000).ToString("D9");
            // The duplicate check must report the id free (ret true) before the sign-up, so a
            // clash with an earlier run fails here and not in DoSignUp.
            var free = Connector_BP.DoCheckDuplicate(id, true);
            Answer(free);
            Assert.True(free.Result.ret);
            var signUp = Connector_BP.DoSignUp(id, PW, "", Phone(id));
            // A successful sign-up raises no message box, so any box text fails the test.
            Assert.Empty(Answer(signUp));
            Assert.True(signUp.Result);
            return id;
        }

        /// <summary>
        /// Takes eight of the nine digits after the 'u' and puts 010 in front: u123456789 gives
        /// 01012345678, and ids that differ only in their last digit share a phone.
        /// </summary>
        static string Phone(string id) => "010" + id.Substring(1, 8);

        [Fact]
        public void SignUpChecksTheIdThenCreatesTheUser()
        {
            string id = NewUser();

            // Checking the same id a second time must now report it taken, with the matching
            // message text.
            var taken = Connector_BP.DoCheckDuplicate(id, true);
            Answer(taken);
            Assert.False(taken.Result.ret);
            Assert.Contains("사용중", taken.Result.msg);
        }

        [Fact]
        public void PasswordResetLetsTheUserInWithTheNewPasswordUpToThePaymentCheck()
        {
            string id = NewUser();
            // The phone that NewUser registered finds exactly this one id.
            var found = Connector_BP.DoSearchID(Phone(id));
            Answer(found);
            Assert.Equal(new[] { id }, found.Result);
            var reset = Connector_BP.DoResetPW(id, "Efgh456@", Phone(id));
            Answer(reset);
            Assert.Equal("success", reset.Result);

            // The old password is refused with a single box; the new one passes sign-in and stops
            // at the payment check, whose box is the only text.
            var old = Connector_BP.DoLogin(id, PW);
            Assert.Contains("아이디 또는 비밀번호가 틀렸습니다", Answer(old).Single());
            var renewed = Connector_BP.DoLogin(id, "Efgh456@");
            Assert.Equal(new[] { "결제정보가 없습니다." }, Answer(renewed));
        }

        [Fact]
        public void MiddleServerPushesARecommendationOntoTheDiscoveryScreenAndANotice()
        {
            // The broker queues of earlier tests' windows spin on pool threads; the connect waits for one.
            System.Threading.ThreadPool.SetMinThreads(64, 64);
            using (var main = ChartScreenTests.Workspace())
            {
                // On a busy machine the first connect can miss its 500 ms; the heartbeat check connects again within 30 s.
                WrapperTests.Pump(() => main._Connector_MV.IS_CONNECTED, 40000);
                Assert.True(main._Connector_MV.IS_CONNECTED);
                // The ticks make the condition name unique, so rows left by earlier runs or tests
                // cannot satisfy the wait.
                string condition = "test " + DateTime.Now.Ticks;
                // A recommendation holds one condition with one stock row; it is serialized to a
                // string and sent as the body of an FNSTOCK_RECV push.
                var pick = new JObject { ["conditions"] = new JArray(new JObject { ["condition"] = condition, ["data"] = new JArray(new JObject { ["code"] = "005930", ["codename"] = "삼성전자" }) }) };
                // Each post carries a type and a body that reach main._Connector_MV, as the waits
                // below show; the NOTICE_RECV body reuses the condition text.
                Post("https://api.service.example/_standin/mv", new JObject { ["type"] = "FNSTOCK_RECV", ["body"] = pick.ToString() }.ToString());
                Post("https://api.service.example/_standin/mv", new JObject { ["type"] = "NOTICE_RECV", ["body"] = condition }.ToString());

                var picks = main._Page3_GetStock._Page3_GetStock_LFold._Page_Content_Receive._MODEL_RECEIVE.CONDITION_INFOS_STACK전체;
                // Evaluated again at every pump step, because the notice form opens some time
                // after the push.
                Func<Form> notice = () => Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Text == "공지사항" && f.Visible);
                // Both the recommendation row and the visible notice must appear within 10 s.
                WrapperTests.Pump(() => picks.Any(x => x.condition == condition) && notice() != null, 10000);

                Assert.Equal("삼성전자", picks.Single(x => x.condition == condition).codename);
                Assert.NotNull(notice());
                main.ForceExit();
            }
        }

        [Fact]
        public void BlockCloseFromTheMiddleServerShowsItsMessageAndThenEndsTheProgram()
        {
            // From a middle server of the test's own: the shared one pushes a frame to every program connected to it.
            var server = new System.Net.Sockets.TcpListener(IPAddress.Loopback, 0);
            server.Start();
            using (var main = new Main())
            using (var closer = new Timer { Interval = 100 })
            {
                main.Show();
                string shown = null;
                // The timer runs on the UI thread while the pump turns; it records the box text
                // and adds a suffix if main was already disposed, so the equality below also
                // proves the box came before the end.
                closer.Tick += (s, e) =>
                {
                    var box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == "MessageBoxForm");
                    if (box == null) return;
                    shown = (string)box.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(box) + (main.IsDisposed ? " (after the end)" : "");
                    box.Close();
                };
                closer.Start();
                // The connector's TcpClient connects straight to this test's listener port, so
                // only the frames written below reach it.
                var mv = new Connector_MV(main) { _Server = new System.Net.Sockets.TcpClient("127.0.0.1", ((IPEndPoint)server.LocalEndpoint).Port) };
                // The receive loop on a task of its own, as Connecting starts it.
                Task.Factory.StartNew(o => typeof(Connector_MV).GetMethod("ConnectingStockServer", BindingFlags.Static | BindingFlags.NonPublic).Invoke(null, new[] { o }), mv);
                byte[] body = System.Text.Encoding.UTF8.GetBytes("관리자 요청으로 프로그램을 종료합니다.");
                // The frame is STX, the length in eight digits, the type in two digits, a
                // 17-character timestamp, three spaces, the body and ETX. The fixed part is
                // 1+8+2+17+3+1 = 32 bytes, so the length covers the whole frame: a 40-byte body
                // gives 00000072.
                byte[] frame = System.Text.Encoding.ASCII.GetBytes("\x02" + (32 + body.Length).ToString("D8") + ((int)CONNECT_TYPE.BLOCK_CLOSE).ToString("D2") + DateTime.Now.ToString("yyyyMMddHHmmssfff") + "   ")
                    .Concat(body).Concat(new byte[] { 3 }).ToArray();
                // AcceptTcpClient returns the connection that the TcpClient constructor above has
                // already made.
                using (var peer = server.AcceptTcpClient())
                {
                    // The header in two pieces, as the network may split it.
                    peer.GetStream().Write(frame, 0, 10);
                    // The pause lets the receiver read the first ten bytes on their own, so it has
                    // to wait for the rest of the header before it can parse.
                    System.Threading.Thread.Sleep(300);
                    peer.GetStream().Write(frame, 10, frame.Length - 10);
                    // Pumping runs the timer that answers the box; the wait ends when main is
                    // disposed.
                    WrapperTests.Pump(() => main.IsDisposed, 10000);
                }
                Assert.Equal("관리자 요청으로 프로그램을 종료합니다.", shown);
                Assert.True(main.IsDisposed);
            }
            server.Stop();
        }

        [Fact]
        public void FinanceReplyOfTheChosenStockFillsTheFinanceScreen()
        {
            using (var main = ChartScreenTests.Workspace())
            {
                var finance = main._Page3_GetStock._Page3_GetStock_LFold._Page_Content_Finance;
                // Chosen again even when it is the last code: the price reply asks for the figures.
                main._Page3_GetStock._Page3_GetStock_RFold._Page_Content_Info.RequestNewCodeKey("000660", true);
                // Waits for both the screen's rows and main's saved copy for the code.
                WrapperTests.Pump(() => finance.FINANCE_DATAS.Count > 0 && main.GetFinancedInfoSaved("000660") != null, 10000);

                // Ratios show as text with two decimals, while the quarterly sales row carries its
                // figure in count.
                Assert.Equal("10.50", finance.FINANCE_DATAS.Single(x => x.id == "ROE").content);
                Assert.Equal("5.00", finance.FINANCE_DATAS.Single(x => x.id == "매출액성장률").content);
                Assert.Equal(59850, finance.FINANCE_DATAS.Single(x => x.id == "최근분기매출액").count);
                main.ForceExit();
            }
        }

        [Fact]
        public async Task StarterUpdateReplacesTheListedFilesInAScratchFolder()
        {
            // Not RunUpdate: it works in the program's own folder and ends the starter's processes.
            string scratch = Path.Combine(Path.GetTempPath(), "starter_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(scratch);
            File.WriteAllText(Path.Combine(scratch, "starter_notes.txt"), "old");
            File.WriteAllText(Path.Combine(scratch, "other.txt"), "kept");
            var starter = new StarterVersion();
            // The private _MODEL's SRC_ROOT is pointed at the scratch folder, so both steps below
            // work there.
            var model = (VERSION_MODEL)typeof(StarterVersion).GetProperty("_MODEL", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(starter);
            model.SRC_ROOT = scratch;
            // Invokes a private parameterless step by name and unwraps its Task<bool>; the version
            // file is fetched before the update runs.
            Func<string, Task<bool>> step = name => (Task<bool>)typeof(StarterVersion).GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(starter, null);
            try
            {
                Assert.True(await step("GetVersionFile"));
                Assert.True(await step("START_UPDATE"));

                // The replaced file must equal, as text, the copy under StandIns.Dir's starter
                // folder.
                Assert.Equal(File.ReadAllText(Path.Combine(StandIns.Dir, "update/quatebex/starter/starter_notes.txt")), File.ReadAllText(Path.Combine(scratch, "starter_notes.txt")));
                Assert.Equal("kept", File.ReadAllText(Path.Combine(scratch, "other.txt")));
                // No starter.zip may be left in the folder after the update.
                Assert.False(File.Exists(Path.Combine(scratch, "starter.zip")));
            }
            finally
            {
                // The recursive delete runs even when an assert fails.
                Directory.Delete(scratch, true);
            }
        }
    }
}
