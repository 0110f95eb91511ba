using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using renrirel.Page;
using Xunit;

namespace renrirel.Tests
{
    /// <summary>The workspace's screens (ScreenManger, ScreenAdmin, PageDockScreen) as Main places them.</summary>
    [Collection("Main")]
    public class LayoutTests
    {
        static string LayoutFile => Path.GetDirectoryName(Main.INI_PATH) + "/screeninfo.json";

        static Main Workspace()
        {
            WindowsFormsSynchronizationContext.AutoInstall = false;
            var main = new Main();
            main.InitBroker();
            main.Show();
            // As Main's BuildWorkspace places them.
            main.screenManager.LoadScreen();
            main.screenManager.onLoad = false;
            Application.DoEvents();
            return main;
        }

        [Fact]
        public void ScreenIsMinimisedToItsButtonAndBackUndockedAndItsPlaceKeptInTheLayoutFile()
        {
            File.Delete(LayoutFile);
            try
            {
                using (var main = Workspace())
                {
                    var favor = main.screenManager.GetScreen("관심");
                    favor.WindowState = FormWindowState.Minimized;
                    WrapperTests.Pump(() => !favor.Visible, 1000);
                    var button = main.MainMenuStrip.Items.Cast<ToolStripItem>().Single(x => x.Text == "관심");
                    Assert.False(favor.Visible);

                    button.PerformClick();
                    WrapperTests.Pump(() => favor.Visible, 1000);
                    Assert.Equal((true, FormWindowState.Normal), (favor.Visible, favor.WindowState));
                    Assert.DoesNotContain(main.MainMenuStrip.Items.Cast<ToolStripItem>(), x => x.Text == "관심");

                    ChartScreenTests.Field<DevExpress.XtraBars.BarButtonItem>(favor, "barButtonDocking").PerformClick();
                    Assert.Null(favor.MdiParent);
                    favor.Size = new Size(700, 400);
                    favor.Location = new Point(40, 50);
                    main.Close();
                }
                var info = new ScreenAdmin().GetScreenInfo(1, "관심").savedScreenStyle;
                Assert.Equal((false, new Point(40, 50), new Size(700, 400)), (info.dock, info.position, info.size));

                using (var main = Workspace())
                {
                    var favor = main.screenManager.GetScreen("관심");
                    Assert.Equal((null, new Point(40, 50)), (favor.MdiParent, favor.Location));

                    main.InitScreenSizePosition();
                    Assert.Equal((main, new Point(0, 542)), (favor.MdiParent, favor.Location));
                }
                Assert.True(new ScreenAdmin().GetScreenInfo(1, "관심").savedScreenStyle.dock);
            }
            finally
            {
                File.Delete(LayoutFile);
            }
        }
    }
}
