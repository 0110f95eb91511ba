/*
 * Walks the main window through its sign-in steps and checks the settings that carry over between
 * starts through the INI file. A user without payment is refused at the service sign-in and a paid
 * user passes. The broker sign-in and the choice of account follow, after which the workspace is
 * built. ChangeStep moves between steps and swaps which sign-in page sits in the window, and the
 * workspace exists only once an account has been checked. InstallBrokerFiles copies the files the
 * broker sign-in reads into the startup folder before that test runs.
 */
using System;
using Newtonsoft.Json.Linq;
using System.IO;
using System.Net;
using System.Text;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace renrirel.Tests
{
    /// <summary>The steps behind the service sign-in, through the real main window.</summary>
    [Collection("Main")]
    public class MainFlowTests
    {
        /// <summary>The broker stand-in's files, read from the program's folder (in the tests, the test host's).</summary>
        internal static void InstallBrokerFiles()
        {
            // The assembly's CodeBase is a file URI, so it is turned into a local folder path.
            string from = Path.GetDirectoryName(new Uri(typeof(Main).Assembly.CodeBase).LocalPath);
            // Takes every file under the broker folder at any depth, plus the API version file.
            foreach (string file in Directory.GetFiles(Path.Combine(from, "EugeneFN"), "*", SearchOption.AllDirectories).Append(Path.Combine(from, "systems", "apiversion.dat")))
            {
                // Keeps each file's path relative to the source folder. The +1 drops the separator
                // after the folder name.
                string to = Path.Combine(Application.StartupPath, file.Substring(from.Length + 1));
                Directory.CreateDirectory(Path.GetDirectoryName(to));
                // Overwrites any copies left by an earlier run.
                File.Copy(file, to, true);
            }
        }

        /// <summary>
        /// The ten screens that must all sit in the main window once the workspace is built.
        /// </summary>
        static readonly string[] Screens = { "발굴", "GT전략", "주식차트", "업종차트", "주문", "관심", "재무", "알림", "분할정보", "로그" };

        [Fact]
        public void ServiceSignInIsRefusedWithoutPaymentAndLeadsToTheBrokerSignInOncePaid()
        {
            WindowsFormsSynchronizationContext.AutoInstall = false;
            // The id and password differ on every run, so the sign-up makes a new user.
            string id = "u" + DateTime.Now.Ticks % 100000000, pw = "pw!" + id;
            using (var web = new WebClient { Encoding = Encoding.UTF8 })
            using (var main = new Main())
            {
                web.Headers[HttpRequestHeader.ContentType] = "application/json";
                web.UploadString("https://api.service.example/user/signup", new JObject { ["userid"] = id, ["passwd"] = pw }.ToString());
                string shown = null;
                // Sign-in shows a modal message box. This timer runs on the same thread and closes
                // each box that appears, so DoLogin can go on.
                var closer = new Timer { Interval = 100 };
                closer.Tick += (s, e) =>
                {
                    // Any visible modal form other than the main window counts as the message box.
                    Form box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f != main && f.Visible && f.Modal);
                    if (box == null) return;
                    // Mono's message box draws its text itself and keeps it in a field.
                    shown = string.Join(" ", box.GetType().GetFields(System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Where(f => f.FieldType == typeof(string)).Select(f => f.GetValue(box)));
                    box.Close();
                };
                closer.Start();
                // DoLogin returns a task whose result tells whether sign-in passed.
                var refused = main._Page0_GTLogin.DoLogin(id, pw);
                WrapperTests.Pump(() => refused.IsCompleted, 15000);
                Assert.False(refused.Result);
                // The refusal's text is whatever the box held when the timer closed it.
                Assert.Contains("결제정보가 없습니다", shown ?? "no message shown");
                // A refused sign-in stays at the GTLogin step.
                Assert.Equal(Main.PAGE_STEP.GTLogin, main.CurrentStep);

                web.Headers[HttpRequestHeader.ContentType] = "application/json";
                // Records a payment for this user, after which the same credentials are accepted.
                web.UploadString("https://api.service.example/_standin/pay", new JObject { ["id"] = id }.ToString());
                var passed = main._Page0_GTLogin.DoLogin(id, pw);
                // The step is checked too, since passing sign-in moves the window on to
                // GTLogin_Succeed.
                WrapperTests.Pump(() => passed.IsCompleted && main.CurrentStep == Main.PAGE_STEP.GTLogin_Succeed, 15000);
                closer.Stop();
                Assert.True(passed.Result);
                // The broker sign-in page now sits in the window.
                Assert.NotNull(main._Page1_YSLogin.Parent);
            }
        }

        [Fact]
        public void BrokerSignInIsShownAfterServiceSignInAndAgainOnFailure()
        {
            WindowsFormsSynchronizationContext.AutoInstall = false;
            using (var main = new Main())
            {
                Assert.NotNull(main._Page0_GTLogin.Parent);
                // Moving to GTLogin_Succeed takes the service sign-in page out and puts the broker
                // sign-in page in.
                main.ChangeStep(Main.PAGE_STEP.GTLogin_Succeed);
                Assert.Null(main._Page0_GTLogin.Parent);
                Assert.NotNull(main._Page1_YSLogin.Parent);

                // A failed broker sign-in keeps its page in place and builds nothing.
                main.ChangeStep(Main.PAGE_STEP.YSLogin_Failed);
                Assert.Equal(Main.PAGE_STEP.YSLogin_Failed, main.CurrentStep);
                Assert.NotNull(main._Page1_YSLogin.Parent);
                Assert.False(main.IsWorkspaceBuilt);
            }
        }

        [Fact]
        public void WorkspaceIsBuiltOnYSLoginSucceedAfterTheBrokerSignInAndTheAccount()
        {
            WindowsFormsSynchronizationContext.AutoInstall = false;
            // The broker sign-in reads these files from the startup folder.
            InstallBrokerFiles();
            using (var main = new Main().WithoutStarterUpdate())
            {
                main.Show();
                main.ChangeStep(Main.PAGE_STEP.GTLogin_Succeed);
                main._Page1_YSLogin.DoLogin("tester", "test1234", "");
                // The broker's YSLogin_Succeed asks for the account to trade with first.
                WrapperTests.Pump(() => main._Page1_YSLogin.IsAccountForm, 15000);
                // At this step the account is still to be chosen, so there is no workspace yet.
                Assert.Equal(Main.PAGE_STEP.YSLogin_Succeed, main.CurrentStep);
                Assert.False(main.IsWorkspaceBuilt);

                // Checking an account is what leads to the workspace being built.
                main._Page1_YSLogin.CheckAccount("27100012345", "0000");
                WrapperTests.Pump(() => main.IsWorkspaceBuilt, 15000);

                // The checked account becomes the one in use, and the sign-in page is removed.
                Assert.Equal("27100012345", main._YConnect._UseAccount);
                Assert.Null(main._Page1_YSLogin.Parent);
                Assert.False(main.screenManager.onLoad);
                foreach (var name in Screens)
                    Assert.True(main.screenManager.GetScreen(name)?.MdiParent == main, name);
                // ForceExit closes the built workspace.
                main.ForceExit();
            }
        }

        [Fact]
        public void SettingsRoundTripThroughTheIniFile()
        {
            WindowsFormsSynchronizationContext.AutoInstall = false;
            File.Delete(Main.INI_PATH);
            try
            {
                using (var main = new Main())
                {
                    // With no INI file, the view starts in MDI.
                    Assert.True(main._MODEL_MAIN.ISMDI);
                    main.INI_SETTING["SET"]["INICODE"] = "005930";
                    main.INI_SETTING["SET"]["NOTISPLITPRICE"] = false;
                    // FileMode.Create writes the file anew.
                    main.INI_SETTING.Save(FileMode.Create);
                }
                using (var main = new Main())
                {
                    // INICODE is read when the window is made. NOTISPLITPRICE takes effect only
                    // after the settings page takes its step.
                    Assert.Equal("005930", main._MODEL_MAIN.INICODE);
                    main._PageSub_Setting.NextStep();
                    Assert.False(main._MODEL_MAIN.NOTISPLITPRICE);
                    // SOUNDSPLITPRICE was never written, so it keeps its default of true.
                    Assert.True(main._MODEL_MAIN.SOUNDSPLITPRICE);
                }
            }
            finally
            {
                File.Delete(Main.INI_PATH);
            }
        }
    }
}
