/*
 * Exercises the stock and sector chart screens end to end, inside a fully built Main window.
 * Workspace repeats the sign-in path under a fresh user ID, and StockChart then waits for the
 * quotes and candles to arrive. Each test acts on the real controls through reflection: private
 * fields by name, protected On... handlers for mouse and key input, and click handlers called with
 * a sender. Pump keeps messages flowing until a condition holds. OnModal arms a timer before a
 * step that opens a modal window, so that window is handled while the step blocks. Pixel positions
 * are found by probing the chart with CalcHitInfo and PointToDiagram rather than by fixed
 * coordinates.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraCharts;
using renrirel.Libs;
using renrirel.Libs.ChartToolTip;
using renrirel.Model;
using renrirel.Page;
using Xunit;

namespace renrirel.Tests
{
    /// <summary>The stock and sector chart screens doing their jobs in the workspace Main builds after the sign-ins.</summary>
    public class ChartScreenTests
    {
        /// <summary>
        /// Covers private and public instance members, so the helpers below reach designer fields
        /// and protected handlers alike.
        /// </summary>
        const BindingFlags Any = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public;

        /// <summary>
        /// Set by Workspace and read when a test looks up the saved-chart list for the current
        /// user.
        /// </summary>
        static string User;

        /// <summary>The steps behind the service sign-in: the broker sign-in and its account, then the workspace.</summary>
        internal static Main Workspace()
        {
            WindowsFormsSynchronizationContext.AutoInstall = false;
            // the service sign-in sets the user (internal to the program); a new one has no chart state kept
            User = "chart_tester" + DateTime.Now.Ticks;
            typeof(Main).Assembly.GetType("renrirel.Connect.Connector_BP").GetProperty("ID").SetValue(null, User);
            // each test starts with no last stock or index to show
            var ini = new IniFile(Main.INI_PATH);
            // Blanking both keys before Main is built makes the start fall back to the master's
            // first stock and index. Saving with FileMode.Create rewrites the file.
            ini["SET"]["INICODE"] = ini["SET"]["INIINDEX"] = "";
            ini.Save(System.IO.FileMode.Create);
            var main = new Main().WithoutStarterUpdate();
            main.Show();
            // The broker is set up first. ChangeStep then moves on, and Pump waits until
            // CurrentStep reports the new step before the login page is used.
            main.InitBroker();
            main.ChangeStep(Main.PAGE_STEP.GTLogin_Succeed);
            Pump(() => main.CurrentStep == Main.PAGE_STEP.GTLogin_Succeed);
            var login = main._Page1_YSLogin;
            Field<TextBox>(login, "textEdit아이디").Text = "TESTER";
            Field<TextBox>(login, "textEdit비밀번호").Text = "test1234";
            // The account password is entered only after the account panel has become visible.
            // Checking the account then leads to the workspace being built, which the wait below
            // requires.
            login.DoLogin();
            var panel = Field<Panel>(login, "panel계좌");
            Pump(() => panel.Visible);
            Field<TextBox>(login, "textEdit계좌비밀번호").Text = "0000";
            login.CheckAccount();
            Pump(() => main.IsWorkspaceBuilt);
            Assert.True(main.IsWorkspaceBuilt);
            return main;
        }

        /// <summary>
        /// Reads a field by its exact name, whether private or public. A missing name makes
        /// GetField return null, and the call then throws.
        /// </summary>
        internal static T Field<T>(object owner, string name) => (T)owner.GetType().GetField(name, Any).GetValue(owner);

        /// <summary>
        /// Waits up to 30 seconds by default. A condition that never holds simply keeps messages
        /// flowing for ms milliseconds.
        /// </summary>
        internal static void Pump(Func<bool> done, int ms = 30000) => WrapperTests.Pump(done, ms);

        /// <summary>
        /// Invokes an event handler with the usual (sender, EventArgs) pair. Here arg is the
        /// sender, usually the picture box the handler is wired to.
        /// </summary>
        static void Call(object owner, string method, object arg = null) => owner.GetType().GetMethod(method, Any).Invoke(owner, new[] { arg, EventArgs.Empty });

        /// <summary>
        /// Raises a protected mouse handler on the control with a built MouseEventArgs, so the
        /// chart reacts as to real input without moving the cursor.
        /// </summary>
        static void Mouse(Control c, string on, Point p, MouseButtons b = MouseButtons.Left, int clicks = 1, int delta = 0) =>
            typeof(Control).GetMethod(on, Any).Invoke(c, new object[] { new MouseEventArgs(b, clicks, p.X, p.Y, delta) });

        static void Click(Control c, Point p)
        {
            // The move comes first, with no button and zero clicks, so that hover hit testing sees
            // the point before the press and the release.
            Mouse(c, "OnMouseMove", p, MouseButtons.None, 0);
            Mouse(c, "OnMouseDown", p);
            Mouse(c, "OnMouseUp", p);
        }

        /// <summary>Types into a code picker and presses Enter.</summary>
        static void Type(Control picker, string text)
        {
            // The inner ComboBox is a private field of CodeComboCtrlBase, so it is read through
            // that base type whatever the picker's own class is.
            var combo = (ComboBox)typeof(CodeComboCtrlBase).GetField("_combo", Any).GetValue(picker);
            combo.Text = text;
            // Enter in OnKeyDown commits the typed code or name. The tests expect an unknown entry
            // to leave the current code in place.
            typeof(Control).GetMethod("OnKeyDown", Any).Invoke(combo, new object[] { new KeyEventArgs(Keys.Enter) });
        }

        /// <summary>Acts on the next modal window (a dialog or message box) once it shows.</summary>
        static void OnModal(Action<Form> act)
        {
            // The action runs from a timer tick while the modal window is up, which is why the
            // timer is armed before the step that opens the window; it checks every 100 ms.
            var timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                var form = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Modal && f.Visible);
                // Keeps polling until a visible modal form exists.
                if (form == null) return;
                // Disposing before acting stops further ticks, so the action runs only once, even
                // if it opens another window.
                timer.Dispose();
                act(form);
            };
            timer.Start();
        }

        static T Find<T>(Form form, string name) where T : Control => (T)form.Controls.Find(name, true).Single();

        /// <summary>The top and bottom pixel rows of the main (price) pane, at the chart's middle column.</summary>
        static (int top, int bottom) MainPane(ChartControl chart)
        {
            var diagram = (XYDiagram)chart.Diagram;
            // Probes every pixel row down the middle column and keeps the rows that PointToDiagram
            // puts in the default pane; First and Last then give its extent. If no row falls in
            // that pane, First throws.
            var rows = Enumerable.Range(0, chart.Height).Where(y => diagram.PointToDiagram(new Point(chart.Width / 2, y)).Pane == diagram.DefaultPane).ToList();
            return (rows.First(), rows.Last());
        }

        static void DoubleClickNode(DevExpress.XtraTreeList.TreeList tree, string title)
        {
            // Finds the node by its title field, then walks every TreeNode, nested ones included,
            // and selects the one whose Tag is that node, so that OnDoubleClick acts on it.
            var node = tree.FindNodeByFieldValue("title", title);
            IEnumerable<TreeNode> all(TreeNodeCollection c) => c.Cast<TreeNode>().SelectMany(n => new[] { n }.Concat(all(n.Nodes)));
            ((TreeView)tree).SelectedNode = all(((TreeView)tree).Nodes).First(n => n.Tag == node);
            typeof(Control).GetMethod("OnDoubleClick", Any).Invoke(tree, new object[] { EventArgs.Empty });
        }

        /// <summary>The stock chart showing the given stock, or the one the start shows where none is saved (the master's first).</summary>
        static (Main, Page_Content_Info, QuatebexStockChart, XYDiagram) StockChart(string code = null)
        {
            var main = Workspace();
            var info = main._Page3_GetStock._Page3_GetStock_RFold._Page_Content_Info;
            // Without a code, the stock the screen starts on stays.
            if (code != null) main.ReqeustNewCodeKey(code);
            // All three must hold: the quote grid has a row, the candles have been received, and
            // loading has ended.
            Pump(() => info.gridDefaultInfos.Count > 0 && info._MODEL_CODE_INFO.bReceive_Chart_Stock && !info.loading);
            Pump(() => false, 1000); // the chart state kept for the user is applied after the candles
            var chart = Field<QuatebexStockChart>(info, "chartControl차트");
            return (main, info, chart, (XYDiagram)chart.Diagram);
        }

        [Fact]
        public void StockChartShowsTheStockPickedByCodeOrTypedNameAndKeepsItForACodeTheMasterLacks()
        {
            var (main, info, chart, _) = StockChart();
            using (main)
            {
                Assert.Equal("삼성전자", info._MODEL_CODE_INFO.CODENAME); // the master's first, none being saved
                var name = Field<Control>(info, "TextBox종목명");
                Assert.Equal("삼성전자", name.Text);
                Assert.True(info.gridDefaultInfos[0].close > 0);
                var today = info._MODEL_CODE_INFO.SERIES_STOCK.Last();
                // The latest candle's close must be among the values of the chart point with the
                // same argument.
                Assert.Contains(today.close, chart.Series["주가"].Points.Cast<SeriesPoint>().Single(p => p.Argument == today.argument).Values);

                var picker = Field<Control>(info, "stockComboCtrl1");
                Type(picker, "SK하이닉스");
                // The wait ends once the candles have arrived and the grid's first row carries the
                // code the typed name resolves to.
                Pump(() => info._MODEL_CODE_INFO.bReceive_Chart_Stock && info.gridDefaultInfos.FirstOrDefault()?.code == "000660");
                Assert.Equal("000660", info._MODEL_CODE_INFO.CODE);
                Pump(() => name.Text == "SK하이닉스");
                Assert.Equal("SK하이닉스", name.Text);
                Assert.Equal(info._MODEL_CODE_INFO.SERIES_STOCK.Last().close, info.gridDefaultInfos[0].close);

                // A code the master lacks is ignored: both the model's code and the picker's text
                // keep the previous stock.
                Type(picker, "999999");
                Assert.Equal("000660", info._MODEL_CODE_INFO.CODE);
                Assert.Equal("000660", picker.Text);
            }
        }

        [Fact]
        public void PeriodButtonsShowDayWeekMonthMinuteAndTickCandles()
        {
            var (main, info, chart, _) = StockChart();
            using (main)
            {
                int days = chart.Series["주가"].Points.Count;
                // Each button is paired with the chart type and tick it must select, such as W
                // with tick 0 or t with 30.
                foreach (var (button, type, tick) in new[] { ("checkButton_W", "W", "0"), ("checkButton_M", "M", "0"), ("checkButton_mm", "m", "10"), ("checkButton_t1", "m", "1"), ("checkButton_tt", "t", "30") })
                {
                    Field<Button>(info, button).PerformClick();
                    Pump(() => info._MODEL_CODE_INFO.bReceive_Chart_Stock && chart.Series["주가"].Points.Count > 0);
                    Assert.Equal((type, tick), (info._MODEL_CODE_INFO.SELECT_CHART_TYPE, info._MODEL_CODE_INFO.SELECT_CHART_TICK));
                    Assert.Contains(chart.Series["주가"].Points.Cast<SeriesPoint>(), p => p.Argument == info._MODEL_CODE_INFO.SERIES_STOCK.Last().argument);
                    // Only the weekly case compares counts: weeks give fewer points than the daily
                    // chart shown at start.
                    if (type == "W") Assert.True(chart.Series["주가"].Points.Count < days);
                }
            }
        }

        [Fact]
        public void SubIndicatorsAreAddedChangedAndRemovedAndBullBearShowsItsBands()
        {
            var (main, info, chart, diagram) = StockChart("035720");
            using (main)
            {
                var tree = Field<DevExpress.XtraTreeList.TreeList>(info, "treeSubIndicator");
                // Double-clicking an indicator node adds one pane, which sits at index panes,
                // right after the existing ones.
                int panes = diagram.Panes.Count;
                DoubleClickNode(tree, "RSI");
                Assert.Equal(panes + 1, diagram.Panes.Count);
                // The RSI series is the one tagged as indicator data and drawn in the new pane.
                // Its last value is kept for comparison after the period changes.
                var rsi = chart.Series.Cast<Series>().Single(s => s.Tag is MODEL_SubIndicator.Indicator.IndicatorData && ((XYDiagramSeriesViewBase)s.View).Pane == diagram.Panes[panes]);
                var indicator = (MODEL_SubIndicator.Indicator)diagram.Panes[panes].Tag;
                double last = rsi.Points.Cast<SeriesPoint>().Last().Values[0];

                // The series is selected and OnModal armed before the double-click that opens its
                // settings dialog. The handler sets the first parameter editor to 5 and saves.
                chart.SetObjectSelection(rsi);
                OnModal(dialog =>
                {
                    dialog.Controls.Find("tpAttributes", true).Single().Controls.OfType<DevExpress.XtraEditors.TextEdit>().First().Text = "5";
                    Find<Button>(dialog, "btnSave").PerformClick();
                });
                Mouse(chart, "OnMouseDoubleClick", Point.Empty, MouseButtons.Left, 2);
                // The new period is checked on the pane's model. The series is looked up again to
                // check that its last value changed.
                Assert.Equal(5, Convert.ToInt32(indicator.parameters.Values.First()));
                Assert.NotEqual(last, chart.Series.Cast<Series>().Single(s => s.Tag is MODEL_SubIndicator.Indicator.IndicatorData && ((XYDiagramSeriesViewBase)s.View).Pane == diagram.Panes[panes]).Points.Cast<SeriesPoint>().Last().Values[0]);

                DoubleClickNode(tree, "CCI과매수과매도");
                // The bull/bear indicator is kept on the X axis Tag rather than in a pane, and its
                // bands are strips on that axis.
                Assert.IsType<MODEL_SubIndicatorBullBear.Indicator>(diagram.AxisX.Tag);
                // 035720's CCI is 100 or more from 12-08 to today: the latest run has its band too
                Assert.Equal(info._MODEL_CODE_INFO.SERIES_STOCK.Last().argument, diagram.AxisX.Strips.Cast<Strip>().Last().MaxLimit.AxisValue);

                // The remove-all button asks for confirmation, and the armed timer answers it by
                // setting DialogResult to OK.
                OnModal(box => box.DialogResult = DialogResult.OK);
                Call(info, "btnPanesAllRemove_Click", Field<PictureBox>(info, "btnPanesAllRemove"));
                Assert.Null(diagram.AxisX.Tag);
                Assert.Empty(diagram.AxisX.Strips);
                Assert.Equal(panes, diagram.Panes.Count); // the two default panes again
            }
        }

        [Fact]
        public void InflectionPointsAndSplitPricesAreShownAndHiddenByTheSettings()
        {
            var (main, _, chart, _) = StockChart();
            using (main)
            {
                var points = chart.Series["주가변곡점"];
                // Split-price series are recognised by a Tag whose text is 분할가정보.
                var splits = chart.Series.Cast<Series>().Where(s => s.Tag?.ToString() == "분할가정보").ToList();
                Assert.Contains(points.Points.Cast<SeriesPoint>(), p => !double.IsNaN(p.Values[0]));
                Assert.NotEmpty(splits);
                var showPoints = Field<CheckBox>(main._PageSub_Setting, "checkEdit주가변곡점보기");
                var showSplits = Field<CheckBox>(main._PageSub_Setting, "checkEdit주식일봉분할가");
                // Sets each box to the opposite of the current visibility and then back again, so
                // both states come from an actual change of the check boxes.
                foreach (bool on in new[] { !points.Visible, points.Visible })
                {
                    showPoints.Checked = on;
                    showSplits.Checked = on;
                    Assert.Equal(on, points.Visible);
                    Assert.All(splits, s => Assert.Equal(on, s.Visible));
                }
            }
        }

        [Fact]
        public void LinesAndNotesAreDrawnMovedSetAndDeleted()
        {
            var (main, info, chart, diagram) = StockChart();
            using (main)
            {
                // Positions are taken relative to the price pane: x is the middle column, y the
                // pane's middle row, and quarter a quarter of its height.
                var (top, bottom) = MainPane(chart);
                Assert.True(bottom - top > chart.Height / 2); // the price pane takes what the sub panes' pixel rows leave
                int x = chart.Width / 2, y = (top + bottom) / 2, quarter = (bottom - top) / 4;

                // The trend line's first end is clicked upper left and the second lower right, and
                // a right-click then puts the tool down. Screen y grows downward, so the first end
                // has the higher price.
                Call(info, "btnMakeTrendLine_Click", Field<PictureBox>(info, "btnMakeTrendLine"));
                Click(chart, new Point(x - 200, top + quarter));
                Mouse(chart, "OnMouseMove", new Point(x + 100, bottom - quarter), MouseButtons.None, 0);
                Click(chart, new Point(x + 100, bottom - quarter));
                Mouse(chart, "OnMouseDown", new Point(x, y), MouseButtons.Right);
                var trend = (MODEL_TrendLine)chart.Series.Cast<Series>().Single(s => s.Name == "trendLine").Tag;
                                Assert.True(trend.applyLine);
                Assert.True(trend.first.value > trend.second.value);

                Call(info, "btnMakeHorizontalLine_Click", Field<PictureBox>(info, "btnMakeHorizontalLine"));
                // The horizontal line is placed at the middle of the pane. After the tool is put
                // down, a press on the line and a drag 10 pixels down must lower its axis value.
                Click(chart, new Point(x, y));
                var line = diagram.AxisY.ConstantLines.Cast<ConstantLine>().Single(c => c.Tag is MODEL_ConstantLine);
                double value = Convert.ToDouble(line.AxisValue);
                Mouse(chart, "OnMouseDown", new Point(x, y), MouseButtons.Right); // the tool is put down
                Mouse(chart, "OnMouseMove", new Point(x, y), MouseButtons.None, 0);
                Mouse(chart, "OnMouseDown", new Point(x, y));
                Mouse(chart, "OnMouseMove", new Point(x, y + 10), MouseButtons.Left, 0);
                Mouse(chart, "OnMouseUp", new Point(x, y + 10));
                Assert.True(Convert.ToDouble(line.AxisValue) < value);

                OnModal(dialog =>
                {
                    Find<DevExpress.XtraEditors.ColorEdit>(dialog, "colorEditLineColor").EditValue = Color.Red;
                    Find<Button>(dialog, "btnSave").PerformClick();
                });
                // The double-click row is the first row in the pane whose hit test reports this
                // line, because the drag moved the line away from y.
                Mouse(chart, "OnMouseDoubleClick", new Point(x, Enumerable.Range(top, bottom - top).First(row => chart.CalcHitInfo(new Point(x, row)).ConstantLine == line)), MouseButtons.Left, 2);
                Assert.Equal(Color.Red.ToArgb(), ((MODEL_ConstantLine)line.Tag).color.ToArgb());

                Call(info, "btnMakeVerticalLine_Click", Field<PictureBox>(info, "btnMakeVerticalLine"));
                Click(chart, new Point(x - 100, y));
                // A vertical line goes on the X axis. Only lines tagged with MODEL_ConstantLine
                // count, so other constant lines on the axis are ignored.
                Assert.Single(diagram.AxisX.ConstantLines.Cast<ConstantLine>(), c => c.Tag is MODEL_ConstantLine);

                Call(info, "btnMakeTextBox_Click", Field<PictureBox>(info, "btnMakeTextBox"));
                // OnModal is armed before the click that places the note, so the text dialog is
                // filled and closed once it shows.
                OnModal(dialog =>
                {
                    Find<Control>(dialog, "meInputText").Text = "메모";
                    Find<Button>(dialog, "btnClose").PerformClick();
                });
                // The note goes at the last row in the column at x - 300 where the hit test finds
                // no annotation, series or constant line.
                Click(chart, Enumerable.Range(top, bottom - top).Select(row => new Point(x - 300, row)).Last(p => chart.CalcHitInfo(p) is var h && !h.InAnnotation && !h.InSeries && !h.InConstantLine));
                Assert.Contains(chart.AnnotationRepository.OfType<TextAnnotation>(), a => a.Tag is MODEL_TextAnnotation && a.Text == "메모");

                // The last-removal button takes away the note, the drawing added last. Remove-all
                // then clears the trend line and the user lines on both axes.
                Call(info, "btnToolBoxLastTrendLineRemove_Click", Field<PictureBox>(info, "btnToolBoxLastTrendLineRemove"));
                Assert.DoesNotContain(chart.AnnotationRepository.OfType<TextAnnotation>(), a => a.Text == "메모");
                Call(info, "btnToolboxAllRemove_Click", Field<PictureBox>(info, "btnToolboxAllRemove"));
                Assert.DoesNotContain(chart.Series.Cast<Series>(), s => s.Name == "trendLine");
                Assert.DoesNotContain(diagram.AxisY.ConstantLines.Cast<ConstantLine>().Concat(diagram.AxisX.ConstantLines.Cast<ConstantLine>()), c => c.Tag is MODEL_ConstantLine);
            }
        }

        [Fact]
        public void ZoomScrollAndToolTipFollowTheMouse()
        {
            var (main, info, chart, diagram) = StockChart();
            using (main)
            {
                var count = Field<Control>(info, "textEdit_CandleCount");
                var (top, bottom) = MainPane(chart);
                var middle = new Point(chart.Width / 2, (top + bottom) / 2);
                int shown = int.Parse(count.Text);
                // One wheel notch (delta 120) zooms in, so the candle count shown in the text box
                // must drop.
                Mouse(chart, "OnMouseWheel", middle, MouseButtons.None, 0, 120);
                Assert.True(int.Parse(count.Text) < shown);

                // The max is compared as text in ordinal order, which follows time order for
                // year-first date strings; a drag to the right must leave it smaller.
                string max = diagram.AxisX.VisualRange.MaxValue.ToString();
                // a drag on an empty part of a pane scrolls
                var free = Enumerable.Range(0, chart.Height).SelectMany(y => new[] { new Point(middle.X - 37, y), new Point(middle.X + 53, y) }).First(p => chart.CalcHitInfo(p).InDiagram && !chart.CalcHitInfo(p).InSeries && !chart.CalcHitInfo(p).InAnnotation && !chart.CalcHitInfo(p).InConstantLine);
                Mouse(chart, "OnMouseMove", free, MouseButtons.None, 0);
                Mouse(chart, "OnMouseDown", free);
                // Dragging 200 pixels to the right brings earlier bars into view.
                Mouse(chart, "OnMouseMove", new Point(free.X + 200, free.Y), MouseButtons.Left, 0);
                Mouse(chart, "OnMouseUp", new Point(free.X + 200, free.Y));
                Assert.True(string.CompareOrdinal(diagram.AxisX.VisualRange.MaxValue.ToString(), max) < 0);

                Mouse(chart, "OnMouseMove", middle, MouseButtons.None, 0); // the chart as drawn after the drag
                // Searches 40 columns around the middle, row by row through the price pane, for a
                // pixel that hits the price series.
                var candle = Enumerable.Range(top, bottom - top).SelectMany(y => Enumerable.Range(-20, 40).Select(dx => new Point(middle.X + dx, y))).First(p => chart.CalcHitInfo(p).Series?.Name == "주가");
                Mouse(chart, "OnMouseMove", candle, MouseButtons.None, 0);
                // _ChartToolTipForm is a non-public property, so it is read by reflection.
                var tip = (ChartToolTipForm)info.GetType().GetProperty("_ChartToolTipForm", Any).GetValue(info);
                // The tip's date must match the argument under the cursor, and the tip must show
                // at least six lines.
                Assert.Equal(diagram.PointToDiagram(candle).QualitativeArgument, tip.dt);
                Assert.True(tip.ContentCount >= 6);
                // the percentages compare with the bar before
                var bars = info._MODEL_CODE_INFO.SERIES_STOCK;
                // For example, a close of 110 after one of 100 gives (110 - 100) / 100 * 100 = 10,
                // so the line reads 110(10.00%). i must be above 0, because the bar before it is
                // read.
                int i = bars.FindIndex(b => b.argument == tip.dt);
                Assert.Equal(string.Format("{0:N0}({1:F2}%)", bars[i].close, (bars[i].close - bars[i - 1].close) / bars[i - 1].close * 100),
                    Field<List<(bool head, string name, string value)>>(tip, "_lines").Single(l => l.name == "종가").value);
            }
        }

        [Fact]
        public void ChartStateIsSavedAndLoadedBack()
        {
            var (main, info, chart, diagram) = StockChart();
            using (main)
            {
                var tree = Field<DevExpress.XtraTreeList.TreeList>(info, "treeSubIndicator");
                DoubleClickNode(tree, "RSI");
                // The pane count is taken after RSI is added, so the Delete below must take it one
                // lower and loading the saved chart must bring it back.
                int panes = diagram.Panes.Count;
                string title = "차트 " + DateTime.Now.Ticks;
                // The save button opens the save-list dialog modally. The handler saves under a
                // unique title and closes the dialog, so the button call returns.
                OnModal(dialog =>
                {
                    Find<Control>(dialog, "txtTitle").Text = title;
                    Find<Button>(dialog, "btnSave").PerformClick();
                    dialog.Close();
                });
                Call(info, "btnSaveChart_Click", Field<PictureBox>(info, "btnSaveChart"));

                var rsi = diagram.Panes.Cast<XYDiagramPane>().Single(p => (p.Tag as MODEL_SubIndicator.Indicator)?.indicatorType == MODEL_SubIndicator.INDICATOR_TYPE.RSI);
                // Every series in the RSI pane is selected, and Delete then removes the pane with
                // them.
                chart.Series.Cast<Series>().Where(s => ((XYDiagramSeriesViewBase)s.View).Pane == rsi).ToList().ForEach(chart.SetObjectSelection);
                typeof(Control).GetMethod("OnKeyDown", Any).Invoke(chart, new object[] { new KeyEventArgs(Keys.Delete) });
                Assert.Equal(panes - 1, diagram.Panes.Count);

                // The screen saves into indicator.dat under the test user. The entry is passed as
                // the Tag of a menu item, the way the save-list menu item carries it.
                var saved = MODEL_SubIndicatorConfigure.getCustomSaveList(User, "indicator.dat")[title];
                info.GetType().GetMethod("SaveListMenuItem_Click", Any).Invoke(info, new object[] { new ToolStripMenuItem(title) { Tag = saved }, EventArgs.Empty });
                Pump(() => diagram.Panes.Count == panes);
                Assert.Equal(panes, diagram.Panes.Count);
            }
        }

        [Fact]
        public void SectorChartShowsTheIndexPickedWithItsPeriodsLinesIndicatorsAndZoom()
        {
            using (var main = Workspace())
            {
                var index = main._Page3_GetStock._Page3_GetStock_RFold._Page_Content_Index;
                var quote = Field<System.Collections.ObjectModel.ObservableCollection<renrirel.Structs.CODE_INFO>>(index, "gridDefaultInfos");
                var chart = Field<QuatebexStockChart>(index, "chartControl차트");
                var diagram = (XYDiagram)chart.Diagram;
                Pump(() => quote.Count > 0 && index._MODEL_CODE_INFO.bReceive_Chart_Index); // the master's first, none being saved
                Type(Field<Control>(index, "indexComboCtrl1"), "001");
                Pump(() => quote.FirstOrDefault()?.code == "001" && index._MODEL_CODE_INFO.bReceive_Chart_Index);
                Assert.Equal("종합", index._MODEL_CODE_INFO.CODENAME);
                Assert.True(quote[0].close > 0);
                var series = index._MODEL_CODE_INFO.SERIES_STOCK;
                // Worked check: today's close minus diff gives the previous bar's close, to two
                // decimals.
                Assert.Equal(series[series.Count - 2].close, quote[0].close - quote[0].diff, 2); // the change is on the index's own scale
                int days = chart.Series["주가"].Points.Count;
                Assert.True(days > 0);

                // Typing a name selects by name and must resolve to 101. An unknown code typed
                // afterwards leaves 101 in place.
                Type(Field<Control>(index, "indexComboCtrl1"), "코스닥");
                Pump(() => quote.FirstOrDefault()?.code == "101" && index._MODEL_CODE_INFO.bReceive_Chart_Index);
                Assert.Equal("101", index._MODEL_CODE_INFO.CODE);
                Assert.Equal("코스닥", Field<Control>(index, "TextBox종목명").Text); // the name beside the code picker
                Type(Field<Control>(index, "indexComboCtrl1"), "999");
                Assert.Equal("101", index._MODEL_CODE_INFO.CODE);

                Field<Button>(index, "checkButton_W").PerformClick();
                Pump(() => index._MODEL_CODE_INFO.bReceive_Chart_Index && chart.Series["주가"].Points.Count < days);
                Assert.Equal("W", index._MODEL_CODE_INFO.SELECT_CHART_TYPE);
                var tree = Field<DevExpress.XtraTreeList.TreeList>(index, "treeSubIndicator");
                DoubleClickNode(tree, "CCI과매수과매도");
                // 101's weekly CCI is under -100 for the last four weeks: the latest run has its band too
                Assert.Equal(index._MODEL_CODE_INFO.SERIES_STOCK.Last().argument, diagram.AxisX.Strips.Cast<Strip>().Last().MaxLimit.AxisValue);
                Field<Button>(index, "checkButton_D").PerformClick();
                // Switching back to daily candles, the wait ends once the point count equals the
                // daily count taken before the weekly switch.
                Pump(() => chart.Series["주가"].Points.Count == days);

                var (top, bottom) = MainPane(chart);
                Assert.True(bottom - top > chart.Height / 2);
                var middle = new Point(chart.Width / 2, (top + bottom) / 2);
                Call(index, "btnMakeHorizontalLine_Click", Field<PictureBox>(index, "btnMakeHorizontalLine"));
                Click(chart, new Point(middle.X, bottom)); // on the pane's last row
                Assert.Single(diagram.AxisY.ConstantLines.Cast<ConstantLine>(), c => c.Tag is MODEL_ConstantLine);

                int panes = diagram.Panes.Count;
                // A sub-indicator added after the horizontal line must still add exactly one pane.
                DoubleClickNode(tree, "RSI");
                Assert.Equal(panes + 1, diagram.Panes.Count);

                var count = Field<Control>(index, "textEdit_CandleCount");
                int shown = int.Parse(count.Text);
                // The wheel zoom is checked again on the sector chart, after the line and the
                // extra pane were added.
                Mouse(chart, "OnMouseWheel", middle, MouseButtons.None, 0, 120);
                Assert.True(int.Parse(count.Text) < shown);
            }
        }
    }
}
