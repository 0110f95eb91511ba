/*
 * Drives each chart settings dialog in tests: a test builds the model object the dialog edits,
 * shows the dialog, sets its controls found by name, and clicks the closing button so the dialog
 * writes back. Assertions then read that same model object. Where a file name is passed, the test
 * also reloads that per-test indicator file through MODEL_SubIndicatorConfigure to check what was
 * kept. SignIn sets the static user ID before a dialog is built, because kept settings are looked
 * up under that ID. Each test turns off AutoInstall before creating forms, so WinForms does not
 * install its synchronization context.
 */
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
        /// <summary>
        /// Searches the whole control tree, nested containers included. Single throws when the name
        /// is missing or found twice, so a renamed designer control fails the test here.
        /// </summary>
        static T Find<T>(Form form, string name) where T : Control => (T)form.Controls.Find(name, true).Single();

        /// <summary>The signed-in ID the dialogs keep their settings under (Connector_BP is internal).</summary>
        static string SignIn(string id)
        {
            // Connector_BP is internal, so its static ID property is set by reflection with a null
            // target. A wrong type name makes GetType return null, and the chained call then
            // throws.
            typeof(Main).Assembly.GetType("renrirel.Connect.Connector_BP").GetProperty("ID").SetValue(null, id);
            return id;
        }

        [Fact]
        public void ChartSaveListSavesAChartStateToTheIndicatorFileAndLoadsItBack()
        {
            WindowsFormsSynchronizationContext.AutoInstall = false;
            string id = SignIn("dialog_tester");
            // The tick count gives every run its own file, so entries saved by earlier runs cannot
            // satisfy the assertions.
            string file = "test_savelist_" + DateTime.Now.Ticks + ".dat";
            // Fills both the chart identity and fields of its nested state, including a bull/bear
            // parameter, so the round trip below checks both levels.
            var info = new MODEL_SubIndicatorConfigure.ChartInfo { stockCode = "005930", chartType = "D", chartTick = "1" };
            info.state.minValueX = "2026-11-02";
            info.state.maxValueX = "2026-12-01";
            info.state.defaultPaneSize = 60;
            info.state.bullbearIndicator = new MODEL_SubIndicatorBullBear.Indicator();
            info.state.bullbearIndicator.parameters["period"] = 14;

            using (var dialog = new Dialog_ChartSaveList(null, info, file))
            {
                dialog.Show();
                // The title typed here is the key under which the chart later appears in the list
                // and in the file.
                Find<Control>(dialog, "txtTitle").Text = "내 차트";
                // The assertion on loadStockCode below expects this box to be carried into the
                // saved entry.
                Find<DevExpress.XtraEditors.CheckEdit>(dialog, "chkStockCode").Checked = true;
                Find<Button>(dialog, "btnSave").PerformClick();
                Assert.Contains("내 차트", Find<ListBox>(dialog, "lstSaved").Items.Cast<string>());
                // Renamed to the name it has: the chart stays.
                Find<ListBox>(dialog, "lstSaved").SelectedItem = "내 차트";
                Find<Button>(dialog, "btnRename").PerformClick();
                Assert.Contains("내 차트", Find<ListBox>(dialog, "lstSaved").Items.Cast<string>());
            }

            // Clearing the in-memory list first forces the entry read below to come from
            // loadConfigure reading the file, not from the object the dialog stored.
            MODEL_SubIndicatorConfigure.getCustomSaveList(id, file).Clear();
            Assert.True(MODEL_SubIndicatorConfigure.loadConfigure(file));
            var loaded = MODEL_SubIndicatorConfigure.getCustomSaveList(id, file)["내 차트"];
            // NotSame proves the loaded entry is a new object built from the file rather than the
            // original info instance.
            Assert.NotSame(info, loaded);
            Assert.True(loaded.loadStockCode);
            Assert.Equal(("005930", "D", "1"), (loaded.stockCode, loaded.chartType, loaded.chartTick));
            // defaultPaneSize is compared as 60d so that the tuple element types match a double
            // field.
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
            // Starting from the program's default parameters means only the period changed by the
            // dialog differs from them.
            indicator.parameters = MODEL_SubIndicatorBullBear.getDefaultParameters(indicator.indicatorType);

            using (var dialog = new Dialog_BullBearSetting(null, "삼성전자", indicator, file))
            {
                dialog.Show();
                // The period editor has no designer name, so it is found as the one TextEdit in
                // the tpAttributes panel. A second editor there would make Single throw.
                var period = dialog.Controls.Find("tpAttributes", true).Single().Controls.OfType<DevExpress.XtraEditors.TextEdit>().Single();
                period.Text = "14";
                Find<DevExpress.XtraEditors.ColorEdit>(dialog, "colorEditBull").EditValue = Color.Red;
                // With this box checked, saving also keeps the settings as the user's default in
                // the file, which getDefaultBullBearIndicator reads back below.
                Find<DevExpress.XtraEditors.CheckEdit>(dialog, "chkSaveData").Checked = true;
                Find<Button>(dialog, "btnSave").PerformClick();
            }

            // The dialog wrote into the indicator instance it was given, so the caller's own
            // object now holds the new period and colour.
            Assert.Equal(14, indicator.parameters["period"]);
            // Colours are compared by ARGB because Color equality also compares names, and a named
            // Color.Red differs from an unnamed colour with the same value.
            Assert.Equal(Color.Red.ToArgb(), indicator.bullColor.ToArgb());
            Assert.True(MODEL_SubIndicatorConfigure.loadConfigure(file));
            var kept = MODEL_SubIndicatorConfigure.getDefaultBullBearIndicator(id, indicator.indicatorType, file);
            Assert.Equal(14, kept.parameters["period"]);
            Assert.Equal(Color.Red.ToArgb(), kept.bullColor.ToArgb());
        }

        [Fact]
        public void ChartSettingsMovingAveragePeriodChangesTheSeriesPoints()
        {
            WindowsFormsSynchronizationContext.AutoInstall = false;
            SignIn("dialog_tester");
            // Thirty bars with close = i*i (1, 4, 9, ...) give a moving average whose third value
            // is easy to work out by hand.
            var bars = Enumerable.Range(1, 30).Select(i => new Structs.CODE_INFO { close = i * i, open = i, high = i * i, low = 1 }).ToList();
            var type = MODEL_SubIndicator.INDICATOR_TYPE.PMR;
            var indicator = new MODEL_SubIndicator.Indicator { indicatorType = type, parameters = MODEL_SubIndicator.getDefaultParameters(type) };
            // The series is computed once with default parameters and copied into the indicator,
            // so the dialog opens on the data the chart would already show.
            var before = MODEL_SubIndicator.getSubIndicatorData(bars, type, indicator.parameters).resultData;
            foreach (var d in before)
                indicator.Indicators.Add(new MODEL_SubIndicator.Indicator.IndicatorData { seriesName = d.name, viewType = d.viewType, values = d.values });

            using (var dialog = new Dialog_ChartSetting(null, "삼성전자", indicator, "test_chartsetting_" + DateTime.Now.Ticks + ".dat"))
            {
                dialog.Show();
                // Each parameter row has its label in one column and its editor in column 1. The
                // editor for 기간1 is the control in the label's row at column 1.
                var rows = (DevExpress.Utils.Layout.TablePanel)dialog.Controls.Find("tpAttributes", true).Single();
                var label = rows.Controls.Cast<Control>().Single(c => c.Text == "기간1");
                rows.Controls.Cast<Control>().Single(c => rows.GetRow(c) == rows.GetRow(label) && rows.GetColumn(c) == 1).Text = "3";
                Find<Button>(dialog, "btnSave").PerformClick();
            }

            // The typed text comes back in parameters as the integer 3.
            Assert.Equal(3, indicator.parameters["기간1"]);
            var after = MODEL_SubIndicator.getSubIndicatorData(bars, type, indicator.parameters).resultData;
            // The third value must change, unless it was NaN before because the default period
            // needs more than three bars.
            Assert.True(double.IsNaN(before[0].values[2]) || before[0].values[2] != after[0].values[2]);
            // With period 3, the third point averages the first three closes: (1 + 4 + 9) / 3 =
            // 4.666667, checked to six decimal places.
            Assert.Equal((1 + 4 + 9) / 3.0, after[0].values[2], 6);
            // The second result series is expected to be unaffected by this parameter.
            Assert.Equal(before[1].values, after[1].values);
        }

        [Fact]
        public void ConstantLineSettingMovesTheLineAndColoursIt()
        {
            WindowsFormsSynchronizationContext.AutoInstall = false;
            var line = new DevExpress.XtraCharts.ConstantLine { AxisValue = 100d };
            var model = new MODEL_ConstantLine(line, true);
            var last = new DevExpress.XtraCharts.SeriesPoint("2026-12-01", new double[] { 95, 110, 100, 105 });
            using (var dialog = new Dialog_ConstantLineSetting(null, model, true, last, "yyyy-MM-dd"))
            {
                dialog.Show();
                var value = Find<Control>(dialog, "txtCurrentValue");
                value.Text = "123.5";
                // OnLeave is protected, so it is invoked by reflection to raise Leave, as tabbing
                // out of the box would. After that, the typed value is expected on the model.
                typeof(Control).GetMethod("OnLeave", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(value, new object[] { EventArgs.Empty });
                Find<DevExpress.XtraEditors.ColorEdit>(dialog, "colorEditLineColor").EditValue = Color.Red;
                Find<Button>(dialog, "btnClose").PerformClick();
            }
            // Both the model and the ConstantLine it wraps carry the new value, so the dialog
            // moves the chart object itself.
            Assert.Equal(123.5, model.currentValue);
            Assert.Equal(123.5, line.AxisValue);
            Assert.Equal(Color.Red.ToArgb(), line.Color.ToArgb());
        }

        [Fact]
        public void TextAnnotationSettingsKeepTheTextAndBackground()
        {
            WindowsFormsSynchronizationContext.AutoInstall = false;
            var model = new MODEL_TextAnnotation(new DevExpress.XtraCharts.TextAnnotation()) { text = "메모", font = new Font(FontFamily.GenericSansSerif, 9) };
            using (var dialog = new Dialog_TextAnnotationSettings(null, model))
            {
                dialog.Show();
                Find<Control>(dialog, "meInputText").Text = "지지선 확인";
                // Unchecking the box must leave isBackColor false once the dialog closes.
                Find<DevExpress.XtraEditors.CheckEdit>(dialog, "chkBackColor").Checked = false;
                Find<Button>(dialog, "btnClose").PerformClick();
            }
            Assert.Equal("지지선 확인", model.text);
            Assert.False(model.isBackColor);
        }

        [Fact]
        public void TrendLineSettingMovesTheSecondEndAndColoursTheLine()
        {
            WindowsFormsSynchronizationContext.AutoInstall = false;
            // The dialog is given a chart that holds the price series and the trend line series,
            // with two points at the line's two ends.
            var chart = new renrirel.Libs.QuatebexStockChart();
            var price = new DevExpress.XtraCharts.Series("주가", DevExpress.XtraCharts.ViewType.CandleStick);
            var line = new DevExpress.XtraCharts.Series("trendLine", DevExpress.XtraCharts.ViewType.Line);
            line.Points.Add(new DevExpress.XtraCharts.SeriesPoint("2026-12-01", 100d));
            line.Points.Add(new DevExpress.XtraCharts.SeriesPoint("2026-12-05", 110d));
            chart.Series.Add(price);
            chart.Series.Add(line);
            var model = new MODEL_TrendLine(line, new DevExpress.XtraCharts.TextAnnotation(), new DevExpress.XtraCharts.TextAnnotation(),
                new MODEL_TrendLine.PointArgument { argument = "2026-12-01", value = 100 }, false, false, true, "yyyy-MM-dd", Color.Blue, 1, DevExpress.XtraCharts.DashStyle.Solid)
            { second = new MODEL_TrendLine.PointArgument { argument = "2026-12-05", value = 110, location = new Point(50, 10) } };
            // The line's Tag points back to its model, so the series and the model can be reached
            // from each other.
            line.Tag = model;

            using (var dialog = new Dialog_TrendLineSetting(null, model, null, chart, price))
            {
                dialog.Show();
                var value = Find<Control>(dialog, "txtSecondValue");
                value.Text = "120";
                // The protected Leave path is raised again here, so the typed value of the second
                // end is applied before saving.
                typeof(Control).GetMethod("OnLeave", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(value, new object[] { EventArgs.Empty });
                Find<DevExpress.XtraEditors.ColorEdit>(dialog, "colorEditLineColor").EditValue = Color.Red;
                Find<Button>(dialog, "btnSave").PerformClick();
            }
            // The new value is expected in three places: the model's second end, the second point
            // of the line series, and the series view's colour.
            Assert.Equal(120, model.second.value);
            Assert.Equal(120, line.Points[1].Values[0]);
            Assert.Equal(Color.Red.ToArgb(), line.View.Color.ToArgb());
        }
    }
}
