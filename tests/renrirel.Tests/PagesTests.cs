/*
 * Exercises the workspace pages through a real main window. It covers stocks pushed to the receive
 * page, simulated split buys against the bars since a pick, the stock name combo, setting up and
 * releasing a split buy, the finance figures and the strategy service list. NewMain makes a window
 * with its broker control set up but not shown. The split buy test shows the window and loads its
 * screens, because that page takes its models from the chart page when it loads. Private members
 * are reached by reflection where a test needs a step the pages only run internally.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using System.Windows.Forms;
using renrirel.Page;
using renrirel.Structs;
using Xunit;

namespace renrirel.Tests
{
    /// <summary>The jobs of the workspace pages, through the real main window and its pages.</summary>
    public class PagesTests
    {
        static Main NewMain()
        {
            WindowsFormsSynchronizationContext.AutoInstall = false;
            var main = new Main();
            // The broker's control: prices are asked for and subscribed to through it.
            main.InitBroker();
            return main;
        }

        [Fact]
        public void ReceiveAddsPushedStocksAndCountsARepeatedPick()
        {
            using (var main = NewMain())
            {
                var receive = main._Page3_GetStock._Page3_GetStock_LFold._Page_Content_Receive;
                // The sortable form of the current time makes every pick count as one of today's.
                string now = DateTime.Now.ToString("s");
                // The grouped format: a condition together with the stocks it found.
                string body = "{\"conditions\":[{\"condition\":\"돌파\",\"data\":[" +
                    "{\"code\":\"005930\",\"codename\":\"삼성전자\",\"recommendtime\":\"" + now + "\"}," +
                    "{\"code\":\"000660\",\"codename\":\"SK하이닉스\",\"recommendtime\":\"" + now + "\"}]}]}";

                receive.Receive(body);
                // The same stock under the same condition again raises its count instead of adding
                // a row.
                receive.Receive("{\"conditions\":[{\"condition\":\"돌파\",\"data\":[{\"code\":\"005930\",\"codename\":\"삼성전자\",\"recommendtime\":\"" + now + "\"}]}]}");

                // The screening server's records: flat, with the pick price and badges.
                receive.Receive("[{\"code\":\"035420\",\"codename\":\"NAVER\",\"lcode\":3,\"lname\":\"눌림\",\"onceTrueTime\":\"" + now + "\",\"onceTruePrice\":190000,\"medals\":[{\"area\":\"테마\",\"type\":\"금\"}]}]");

                var all = receive._MODEL_RECEIVE.CONDITION_INFOS_STACK전체;
                // Three distinct stocks in all, compared sorted because the list's order is not
                // checked.
                Assert.Equal(new[] { "000660", "005930", "035420" }, all.Select(x => x.code).OrderBy(x => x).ToArray());
                var naver = all.Single(x => x.code == "035420");
                // In the flat format the condition comes from lname and the recommended price from
                // onceTruePrice. The single medal gives a count of 1.
                Assert.Equal(("눌림", 190000.0, 1), (naver.condition, naver.recommendPrice, naver.MedalCnt));
                Assert.Equal(2, all.Single(x => x.code == "005930").recommendCount);
                // The unfiltered list of today's picks also holds one row per stock.
                Assert.Equal(3, receive._MODEL_RECEIVE.CONDITION_INFOS_노필터당일.Count);
                Assert.Equal("돌파", all.Single(x => x.code == "000660").condition);
            }
        }

        [Fact]
        public void ReceiveSimulatesEvenSplitBuysAgainstTheBarsSinceThePick()
        {
            var pick = new CONDITION_INFO() { code = "005930", recommendPrice = 10000, recommendtime = DateTime.Today.AddDays(-3), close = 9800 };
            // Recommended values are off, so three splits five percent apart are used.
            pick._SimulationPartCondition = new SimulationStartCondition() { bUse_Recommend_SplitCount = false, custom_SplitCount = 3, bUse_Recommend_PairSplitOffset = false, custom_PairSplitOffset = 5 };
            var bars = new System.Collections.Generic.List<CODE_INFO>
            {
                new CODE_INFO() { datetime = DateTime.Today.AddDays(-5), low = 8000 },
                new CODE_INFO() { datetime = DateTime.Today.AddDays(-2), low = 9400 },
                new CODE_INFO() { datetime = DateTime.Today, low = 9600 },
            };

            // RunSimulation is private and static, so it is called by reflection with the pick and
            // its bars.
            typeof(Page_Content_Receive).GetMethod("RunSimulation", BindingFlags.Static | BindingFlags.NonPublic).Invoke(null, new object[] { pick, bars });

            // Splits at 9500, 9000, 8500: only 9500 was reached after the pick (the 8000 low came before it).
            Assert.Equal(new double[] { 10000, 9500, 9000, 8500 }, pick.CodeSimulation.Select(x => x.splitprice).ToArray());
            // The pick price itself counts as reached, and 9500 is reached by the 9400 low of the
            // bar two days back.
            Assert.Equal(new[] { true, true, false, false }, pick.CodeSimulation.Select(x => x.reach).ToArray());
            // The reached prices average (10000 + 9500) / 2 = 9750, so the close of 9800 is (9800
            // − 9750) / 9750 × 100, about 0.513 percent up.
            Assert.Equal((9800 - 9750) / 9750.0 * 100, pick.simulationProfit, 6);
            Assert.Equal(SIMUL_STATE.COMPLETE, pick.simulstate);
        }

        [Fact]
        public void StockComboFindsATypedNameAndMakesItTheCurrentStock()
        {
            using (var main = NewMain())
            using (var combo = new StockComboControl.StockComboCtrl())
            {
                // Loads the stock master that the combo searches.
                main._YConnect.LoadMaster();
                combo.SetMaster(main);
                // The inner ComboBox is a private field of the base class.
                var box = (ComboBox)typeof(renrirel.Libs.CodeComboCtrlBase).GetField("_combo", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(combo);

                box.Text = "SK하이";
                // Sends Enter to the box as a key press would, which looks up the typed part of a
                // name.
                typeof(Control).GetMethod("OnKeyDown", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(box, new object[] { new KeyEventArgs(Keys.Enter) });

                Assert.Equal("000660", combo.Text);
                // Choosing the stock also makes it the main window's current stock.
                Assert.Equal("000660", main.GetMainCode());
                Assert.Equal("SK하이닉스", main.GetMainCodeModel().CODENAME);
            }
        }

        [Fact]
        public void SplitBuySetUpOnSplitAskIsKeptInItsListAndSavedAndReleased()
        {
            using (var main = NewMain())
            {
                // The screens as the workspace places them: the alert page takes the chart page's models when it loads.
                main.Show();
                main.screenManager.LoadScreen();
                Application.DoEvents();
                var fold = main._Page3_GetStock._Page3_GetStock_LFold;
                var split = fold._Page_Content_SplitAsk;
                // The code at the end removes the stock from favourites unless it was one before,
                // so this records which case holds.
                bool wasFavourite = fold._Page_Content_Favor.IS_FAVOR("005930");
                var info = main._Page3_GetStock._Page3_GetStock_RFold._Page_Content_Info;
                info._MODEL_CODE_INFO.CODE = "005930";
                info._MODEL_CODE_INFO.CODENAME = "삼성전자";
                // The split prices are unlocked so the split ask page can take them.
                info._MODEL_RESULT_INFO.SPLIT_LOCK = false;
                // Two even split prices, given with the lower one first.
                info._MODEL_RESULT_INFO.RESULT = new System.Collections.Generic.List<PRICE_BLOCK> { new PRICE_BLOCK("균등분할가", 2, 9000), new PRICE_BLOCK("균등분할가", 1, 9500) };
                info.gridDefaultInfos.Clear();
                // The current price of 10000 becomes the first split.
                info.gridDefaultInfos.Add(new CODE_INFO() { code = "005930", close = 10000 });

                // As the chart page does once its split prices are made.
                fold._Page_Content_Noti.분할정보불러오기();
                split.분할정보불러오기();
                var plan = split._MODEL_SPLITASK.임시분할가정보;
                // The plan starts at the current price and lists the splits from highest to
                // lowest, each with some shares.
                Assert.Equal(new double[] { 10000, 9500, 9000 }, plan.psbDetails.Select(x => x.splitPrice).ToArray());
                Assert.True(plan.psbDetails.All(x => x.splitStocks > 0));

                // The save is private, so it is invoked by reflection. It returns whether the
                // split buy was stored.
                var save = typeof(Page_Content_SplitAsk).GetMethod("분할매수저장", BindingFlags.Instance | BindingFlags.NonPublic);
                Assert.True((bool)save.Invoke(split, null));

                Assert.Equal("005930", split._MODEL_SPLITASK.대기분할리스트.Single().code);
                Assert.Contains("005930", File.ReadAllText(Page_Content_SplitAsk.FilePath));
                // The trade page now tracks the stock for buying across all three splits.
                Assert.True(fold._Page_Content_Trade.CheckBuyTrackCode("005930", out WAIT_SPLIT_BLOCK tracked));
                Assert.Equal(3, tracked.totalSplitCount);

                // Releasing removes the stock from the waiting list and from the file alike.
                Assert.True(split.분할매수해제("005930"));
                Assert.Empty(split._MODEL_SPLITASK.대기분할리스트);
                Assert.DoesNotContain("005930", File.ReadAllText(Page_Content_SplitAsk.FilePath));
                // Leaves the favourite list as it was found.
                if (!wasFavourite) fold._Page_Content_Favor.DeleteData("005930");
            }
        }

        [Fact]
        public void FinanceShowsTheCachedFiguresOfTheCurrentStock()
        {
            using (var main = NewMain())
            {
                var info = main._Page3_GetStock._Page3_GetStock_RFold._Page_Content_Info;
                info._MODEL_CODE_INFO.CODE = "000660";
                // Puts the figures straight into the window's cache.
                main.SetFinancedInfoSaved(new CONDITION_INFO() { code = "000660", codename = "SK하이닉스", roe = 9.5, 부채비율 = 35 });
                var finance = main._Page3_GetStock._Page3_GetStock_LFold._Page_Content_Finance;

                // Builds the finance rows from the cached figures of the current stock.
                finance.분석데이터SET();

                // ROE is shown with two decimals, while 부채비율 carries its value as a count.
                Assert.Equal("9.50", finance.FINANCE_DATAS.Single(x => x.id == "ROE").content);
                Assert.Equal(35, finance.FINANCE_DATAS.Single(x => x.id == "부채비율").count);
            }
        }

        [Fact]
        public async Task ReceiveGTListsTheStrategyServicesFindsByWeek()
        {
            using (var main = NewMain())
            {
                var gt = main._Page3_GetStock._Page3_GetStock_LFold._Page_Content_ReceiveGT;

                // Reads the strategy service's picks and returns how many it read.
                int read = await gt.LoadGT();

                Assert.True(read > 0);
                var all = gt._MODEL_ReceiveGT.CONDITION_INFOS_전체;
                // A pick known to be in the service's data.
                Assert.Contains(all, x => x.code == "005930" && x.condition == "GT전략1" && x.recommendPrice == 68870.0);
                Assert.Contains(all, x => x.condition == "BELRITIX");
                // With no filter set, the view shows every pick.
                Assert.Equal(all.Count, gt._MODEL_ReceiveGT.CONDITION_INFOS_VIEW.Count);
                // Picks are grouped by date, with one entry in dateTimes for each distinct pick
                // day.
                Assert.Equal(all.Select(x => x.recommendtime.Date).Distinct().Count(), gt._MODEL_ReceiveGT.dateTimes.Count);
            }
        }
    }
}
