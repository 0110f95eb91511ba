/*
 * Saves two split-price watch entries to notify.dat beside the program's assembly, then checks
 * that a new main window lists both in its notification page's whole-list grid. The file is
 * deleted in finally so the entries do not carry over to other runs.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Newtonsoft.Json.Linq;
using renrirel.Structs;
using Xunit;

namespace renrirel.Tests
{
    /// <summary>The split-price notification screen as the program creates it.</summary>
    public class NotiScreenTests
    {
        [Fact]
        public void TheSavedWatchPricesShowInTheWholeList()
        {
            WindowsFormsSynchronizationContext.AutoInstall = false;
            string file = Path.Combine(Path.GetDirectoryName(typeof(Main).Assembly.Location), "notify.dat");
            var saved = new JArray();
            foreach (var ni in new[] { new NOTI_INFO { code = "005930", codename = "삼성전자", watchPrice = 70000, order = 1 },
                                       new NOTI_INFO { code = "000660", codename = "SK하이닉스", watchPrice = 180000, order = 1 } })
            {
                var j = new JObject();
                // Each entry writes itself into its own JSON object, and the array of these
                // objects becomes the file's content.
                ni.Save(j);
                saved.Add(j);
            }
            File.WriteAllText(file, saved.ToString());
            try
            {
                using (var main = new Main())
                {
                    // Constructing the window is enough for the page to have read the file.
                    var noti = main._Page3_GetStock._Page3_GetStock_LFold._Page_Content_Noti;
                    var grid = (DevExpress.XtraGrid.GridControl)noti.Controls.Find("gridControl전체분할가", true).Single();
                    var view = (DevExpress.XtraGrid.Views.Grid.GridView)grid.MainView;
                    Assert.Equal(2, view.RowCount);
                    // The grid's row order is not fixed, so the codes are put in a known order
                    // before comparing.
                    Assert.Equal(new[] { "005930", "000660" }, Enumerable.Range(0, 2).Select(i => (string)view.GetRowCellValue(i, "code")).OrderByDescending(x => x == "005930"));
                }
            }
            finally
            {
                File.Delete(file);
            }
        }
    }
}
