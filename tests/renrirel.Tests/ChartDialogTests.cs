using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using renrirel.Dialog;
using renrirel.Model;
using Xunit;

namespace renrirel.Tests
{
    /// <summary>The chart dialogs doing their jobs through the program's classes and the indicator file.</summary>
    public class ChartDialogTests
    {
        static T Find<T>(Form form, string name) where T : Control => (T)form.Controls.Find(name, true).Single();

        /// <summary>The signed-in ID the dialogs keep their settings under (Connector_BP is internal).</summary>
        static string SignIn(string id)
        {
            typeof(Main).Assembly.GetType("renrirel.Connect.Connector_BP").GetProperty("ID").SetValue(null, id);
            return id;
        }

        [Fact]
        public void ChartSaveListSavesAChartStateToTheIndicatorFileAndLoadsItBack()
        {
            WindowsFormsSynchronizationContext.AutoInstall = false;
            string id = SignIn("dialog_tester");
            string file = "test_savelist_" + DateTime.Now.Ticks + ".dat";
            var info = new MODEL_SubIndicatorConfigure.ChartInfo { stockCode = "005930", chartType = "D", chartTick = "1" };
            info.state.minValueX = "2026-11-02";
            info.state.maxValueX = "2026-12-01";
            info.state.defaultPaneSize = 60;
            info.state.bullbearIndicator = new MODEL_SubIndicatorBullBear.Indicator();
            info.state.bullbearIndicator.parameters["period"] = 14;

            using (var dialog = new Dialog_ChartSaveList(null, info, file))
            {
                dialog.Show();
                Find<Control>(dialog, "txtTitle").Text = "내 차트";
                Find<DevExpress.XtraEditors.CheckEdit>(dialog, "chkStockCode").Checked = true;
                Find<Button>(dialog, "btnSave").PerformClick();
                Assert.Contains("내 차트", Find<ListBox>(dialog, "lstSaved").Items.Cast<string>());
            }

            MODEL_SubIndicatorConfigure.getCustomSaveList(id, file).Clear();
            Assert.True(MODEL_SubIndicatorConfigure.loadConfigure(file));
            var loaded = MODEL_SubIndicatorConfigure.getCustomSaveList(id, file)["내 차트"];
            Assert.NotSame(info, loaded);
            Assert.True(loaded.loadStockCode);
            Assert.Equal(("005930", "D", "1"), (loaded.stockCode, loaded.chartType, loaded.chartTick));
            Assert.Equal(("2026-11-02", "2026-12-01", 60d), (loaded.state.minValueX, loaded.state.maxValueX, loaded.state.defaultPaneSize));
            Assert.Equal(14, loaded.state.bullbearIndicator.parameters["period"]);
        }

        [Fact]
        public void BullBearSettingAppliesParametersAndColoursAndKeepsThemAsTheDefault()
        {
            WindowsFormsSynchronizationContext.AutoInstall = false;
            string id = SignIn("dialog_tester");
            string file = "test_bullbear_" + DateTime.Now.Ticks + ".dat";
            var indicator = new MODEL_SubIndicatorBullBear.Indicator();
            indicator.parameters = MODEL_SubIndicatorBullBear.getDefaultParameters(indicator.indicatorType);

            using (var dialog = new Dialog_BullBearSetting(null, "삼성전자", indicator, file))
            {
                dialog.Show();
                var period = dialog.Controls.Find("tpAttributes", true).Single().Controls.OfType<DevExpress.XtraEditors.TextEdit>().Single();
                period.Text = "14";
                Find<DevExpress.XtraEditors.ColorEdit>(dialog, "colorEditBull").EditValue = Color.Red;
                Find<DevExpress.XtraEditors.CheckEdit>(dialog, "chkSaveData").Checked = true;
                Find<Button>(dialog, "btnSave").PerformClick();
            }

            Assert.Equal(14, indicator.parameters["period"]);
            Assert.Equal(Color.Red.ToArgb(), indicator.bullColor.ToArgb());
            Assert.True(MODEL_SubIndicatorConfigure.loadConfigure(file));
            var kept = MODEL_SubIndicatorConfigure.getDefaultBullBearIndicator(id, indicator.indicatorType, file);
            Assert.Equal(14, kept.parameters["period"]);
            Assert.Equal(Color.Red.ToArgb(), kept.bullColor.ToArgb());
        }
    }
}
