/*
 * Checks how the workspace places its screens and keeps that layout, along with the log, the
 * settings page and pushed notices. Workspace builds a shown main window with its screens loaded,
 * then clears onLoad so that later moves and resizes are recorded. The layout tests delete
 * screeninfo.json before and after they run, so each starts from the defaults and leaves no file
 * behind. A separate ScreenAdmin then reads back what was saved. All these tests share the "Main"
 * collection, so xUnit runs them one after another.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using renrirel.Connect;
using renrirel.Libs;
using renrirel.Page;
using Xunit;

namespace renrirel.Tests
{
    /// <summary>The workspace's screens (ScreenManger, ScreenAdmin, PageDockScreen) as Main places them, the log, the settings and the notices.</summary>
    [Collection("Main")]
    public class LayoutTests
    {
        /// <summary>
        /// The layout file lives in the same folder as the INI file.
        /// </summary>
        static string LayoutFile => Path.GetDirectoryName(Main.INI_PATH) + "/screeninfo.json";

        static Main Workspace()
        {
            WindowsFormsSynchronizationContext.AutoInstall = false;
            var main = new Main();
            // The broker control is set up before the window is shown.
            main.InitBroker();
            main.Show();
            // As Main's BuildWorkspace places them.
            main.screenManager.LoadScreen();
            // While onLoad is set, screen moves are not kept in the layout. Clearing it makes the
            // test's own moves count.
            main.screenManager.onLoad = false;
            // Lets the window handle the messages queued by showing and placing the screens.
            Application.DoEvents();
            return main;
        }

        [Fact]
        public void ScreenIsMinimisedToItsButtonAndBackUndockedAndItsPlaceKeptInTheLayoutFile()
        {
            // Starts from the default layout.
            File.Delete(LayoutFile);
            try
            {
                using (var main = Workspace())
                {
                    var favor = main.screenManager.GetScreen("관심");
                    // Minimising hides the screen and puts a button with its name on the main menu
                    // strip.
                    favor.WindowState = FormWindowState.Minimized;
                    WrapperTests.Pump(() => !favor.Visible, 1000);
                    var button = main.MainMenuStrip.Items.Cast<ToolStripItem>().Single(x => x.Text == "관심");
                    Assert.False(favor.Visible);

                    // Clicking that button restores the screen to Normal and removes the button,
                    // as the next two checks show.
                    button.PerformClick();
                    WrapperTests.Pump(() => favor.Visible, 1000);
                    Assert.Equal((true, FormWindowState.Normal), (favor.Visible, favor.WindowState));
                    Assert.DoesNotContain(main.MainMenuStrip.Items.Cast<ToolStripItem>(), x => x.Text == "관심");

                    // The screen's docking button takes it out of the main window, leaving it with
                    // no MDI parent.
                    ChartScreenTests.Field<DevExpress.XtraBars.BarButtonItem>(favor, "barButtonDocking").PerformClick();
                    Assert.Null(favor.MdiParent);
                    favor.Size = new Size(700, 400);
                    favor.Location = new Point(40, 50);
                    // Closing the window writes the layout, so the size and place set just before
                    // are what ScreenAdmin should read back.
                    main.Close();
                }
                // Mark 1 with the name 관심 is this screen's entry in the file.
                var info = new ScreenAdmin().GetScreenInfo(1, "관심").savedScreenStyle;
                Assert.Equal((false, new Point(40, 50), new Size(700, 400)), (info.dock, info.position, info.size));

                using (var main = Workspace())
                {
                    var favor = main.screenManager.GetScreen("관심");
                    // On the next start the screen comes back undocked, where it was left.
                    Assert.Equal((null, new Point(40, 50)), (favor.MdiParent, favor.Location));

                    // Resetting sizes and positions docks every screen again at its default place,
                    // here (0, 542). That docked state is what the file holds afterwards.
                    main.InitScreenSizePosition();
                    Assert.Equal((main, new Point(0, 542)), (favor.MdiParent, favor.Location));
                }
                Assert.True(new ScreenAdmin().GetScreenInfo(1, "관심").savedScreenStyle.dock);
            }
            finally
            {
                // Removes the file whatever the outcome, so later tests get the defaults.
                File.Delete(LayoutFile);
            }
        }
    
        [Fact]
        public void ScreenResizedByItsBorderComesBackAtItsNewSize()
        {
            File.Delete(LayoutFile);
            try
            {
                using (var main = Workspace())
                {
                    // Mono's MDI frame sets a docked screen's size on each step of a border drag, and raises no ResizeEnd.
                    main.screenManager.GetScreen("재무").Size = new Size(520, 330);
                    // Closing saves the new size, so the second start reads it back from the file.
                    main.Close();
                }
                using (var main = Workspace())
                    Assert.Equal(new Size(520, 330), main.screenManager.GetScreen("재무").Size);
            }
            finally
            {
                File.Delete(LayoutFile);
            }
        }

        [Fact]
        public void LayoutFileFallsBackToTheDefaultsWhereItLacksOrBreaks()
        {
            File.Delete(LayoutFile);
            try
            {
                Directory.CreateDirectory(Path.GetDirectoryName(LayoutFile));
                // One entry gives mark 8's chart only an x and a state value the reader does not
                // take. One names 로그 under mark 9, and one names 로그 with no mark.
                File.WriteAllText(LayoutFile, "{\"layout\":[{\"mark\":8,\"name\":\"주식차트\",\"x\":100,\"state\":\"Maximised\"},{\"mark\":9,\"name\":\"로그\"},{\"name\":\"로그\"}]}");
                var admin = new ScreenAdmin();
                var chart = admin.GetScreenInfo(8, "주식차트").savedScreenStyle;
                // Missing or unreadable values fall back to the defaults: y of 0, a size of 1084
                // by 660, state Normal and docked.
                Assert.Equal((new Point(100, 0), new Size(1084, 660), FormWindowState.Normal, true), (chart.position, chart.size, chart.state, chart.dock));
                // No screen of mark 9 is named 로그, so there is no info at all.
                Assert.Null(admin.GetScreenInfo(9, "로그"));
                // The entry without a mark is not taken for mark 1's 로그 screen. That screen is
                // found but has no saved style.
                Assert.Null(admin.GetScreenInfo(1, "로그").savedScreenStyle);
                // Mark 8 still lists ten screens, including those absent from the file.
                Assert.Equal(10, admin.GetScreenInfosByMark(8).Count);

                // A file that is not JSON leaves every screen without a saved style instead of
                // stopping the reader.
                File.WriteAllText(LayoutFile, "not json");
                Assert.All(new ScreenAdmin().GetScreenInfosByMark(8), x => Assert.Null(x.savedScreenStyle));
            }
            finally
            {
                File.Delete(LayoutFile);
            }
        }

        [Fact]
        public void LogPutsOrdersInTheirOwnListAndEveryEntryInTheLogFile()
        {
            using (var main = Workspace())
            {
                // The log page's model is private, so it is read by reflection.
                var model = (MODEL_LOG)typeof(Page6_Log).GetProperty("_MODEL_LOG", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(main._Page6_Log);
                model._알림LOG_INFOs.Clear(); // the start's entries, so the new ones are in sight
                // The tag makes both entries findable among the log's other lines.
                string tag = "t" + DateTime.Now.Ticks;
                main.WRITE_LOG(LOG_CATEGORY.NEWORD, "order " + tag);
                main.WRITE_LOG(LOG_CATEGORY.REACH, "reach " + tag);
                // Entries reach the lists asynchronously, so the test waits for the later one.
                WrapperTests.Pump(() => model._알림LOG_INFOs.Any(x => x.message == "reach " + tag), 2000);

                // Order entries go to the order list, and the other category goes to the
                // notification list.
                Assert.Equal(LOG_CATEGORY.NEWORD, model._주문LOG_INFOs.Single(x => x.message.EndsWith(tag)).category);
                var reach = model._알림LOG_INFOs.Single(x => x.message.EndsWith(tag));
                // Entries of this category are marked for highlighting.
                Assert.True(reach.needHighlight);
                WrapperTests.Pump(() => reach.blinkHighlight, 3000); // the highlight timer's first pass, 2 s on
                Assert.True(reach.blinkHighlight);
                // the format rule's back colour on the entry's row as the grid draws it, while it is lit
                var view = ChartScreenTests.Field<DevExpress.XtraGrid.Views.Grid.GridView>(main._Page6_Log, "gridView알림로그");
                int row = Enumerable.Range(0, view.RowCount).Single(i => view.GetRow(i) == reach);
                // Counts the salmon pixels drawn in the time column of this entry's row.
                Func<int> salmon = () => TradeJobsTests.Pixels(view.GridControl, "gridColumn시간", row, p => p.ToArgb() == Color.Salmon.ToArgb());
                Assert.True(salmon() > 0);
                reach.blinkHighlight = false;
                // With the blink flag off, the same row draws no salmon at all.
                Assert.Equal(0, salmon());
                // Log files sit in a log folder two levels above the INI file, one per day, named
                // by the date.
                string file = Path.GetDirectoryName(Path.GetDirectoryName(Main.INI_PATH)) + "/log/log_" + DateTime.Now.ToString("yyyyMMdd") + ".log";
                // Both entries are in the file, whichever list they went to.
                Assert.Equal(2, File.ReadAllLines(file).Count(x => x.EndsWith(tag)));
            }
        }

        [Fact]
        public void SettingsTogglesAreSavedInTheIniFileAndApplied()
        {
            // Deleting the INI file starts from the default settings.
            File.Delete(Main.INI_PATH);
            try
            {
                using (var main = Workspace())
                {
                    var setting = main._PageSub_Setting;
                    // Loads the settings page's values before any checkbox is changed.
                    setting.NextStep();
                    // Opens the settings screen from the main menu.
                    main.MainMenuStrip.Items.Cast<ToolStripItem>().Single(x => x.Text == "설정").PerformClick();
                    ChartScreenTests.Field<CheckEdit>(setting, "checkEdit분할가알림").Checked = false;
                    ChartScreenTests.Field<CheckEdit>(setting, "checkEdit지티자동로그인").Checked = true;
                    var favor = main.screenManager.GetScreen("관심");
                    main.screenManager.onLoad = true; // a move the layout does not keep
                    favor.Location = new Point(30, 30);
                    main.screenManager.onLoad = false;
                    // The view type switch places the screens again.
                    ChartScreenTests.Field<CheckEdit>(setting, "checkEdit뷰형식").Checked = false;

                    // Each toggle changes the models at once: split price notices off, automatic
                    // sign-in on, MDI view off.
                    Assert.Equal((false, true, false), (main._MODEL_MAIN.NOTISPLITPRICE, main._Page0_GTLogin._MODEL_GTLOGIN.AUTO, main._MODEL_MAIN.ISMDI));
                    // Switching the view type put the screen back at its default spot, undoing the
                    // move made while onLoad was set, and it left onLoad cleared.
                    Assert.Equal(new Point(0, 542), favor.Location);
                    Assert.False(main.screenManager.onLoad);
                }
                var ini = new IniFile(Main.INI_PATH);
                // The same three values are stored as text in the INI file, under SET and GTLOGIN.
                Assert.Equal(("false", "true", "false"), (ini["SET"]["NOTISPLITPRICE"].Value, ini["GTLOGIN"]["AUTO"].Value, ini["SET"]["ISMDI"].Value));
                // A fresh window that is never shown reads them back once its settings page takes
                // its step.
                using (var main = new Main())
                {
                    main._PageSub_Setting.NextStep();
                    Assert.Equal((false, true, false), (main._MODEL_MAIN.NOTISPLITPRICE, main._Page0_GTLogin._MODEL_GTLOGIN.AUTO, main._MODEL_MAIN.ISMDI));
                }
            }
            finally
            {
                File.Delete(Main.INI_PATH);
            }
        }

        [Fact]
        public void NoticePushedByTheMiddleServerPopsUpWithoutItsBracketsAndAnEmptyOneClosesIt()
        {
            using (var main = Workspace())
            using (var web = new WebClient { Encoding = Encoding.UTF8 })
            {
                // Connects to the middle server as the program does. The pump waits until the
                // socket reports it is connected.
                var mv = new Connector_MV(main);
                mv.StartConnect();
                WrapperTests.Pump(() => mv._Server?.Connected == true);
                WrapperTests.Pump(() => false, 500); // the server takes the new client in
                // Posts a notice to the server, which passes it on to the connected client.
                Action<string> push = body =>
                {
                    web.Headers[HttpRequestHeader.ContentType] = "application/json";
                    web.UploadString("https://api.service.example/_standin/mv", new Newtonsoft.Json.Linq.JObject { ["type"] = (int)CONNECT_TYPE.NOTICE_RECV, ["body"] = body }.ToString());
                };
                // The notice window is found by its title among the open forms.
                Func<Form> window = () => Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Text == "공지사항");

                push("오늘 [장 마감 후] 점검이 있습니다.");
                WrapperTests.Pump(() => window()?.Visible == true);
                var notice = window().Controls.OfType<PageSub_Notice>().Single();
                // The square brackets are removed and the text between them is kept.
                Assert.Equal("오늘 장 마감 후 점검이 있습니다.", ChartScreenTests.Field<RichTextBox>(notice, "richTextBox1").Text);

                // A body holding only a space hides the notice window. The form stays open and is
                // only hidden.
                push(" ");
                WrapperTests.Pump(() => !window().Visible);
                Assert.False(window().Visible);
                // Disconnects so that later tests start without this client.
                mv.DisConnect();
            }
        }
    }
}
