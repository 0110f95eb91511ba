/*
 * Runs the main window's broker connection end to end. SignedIn builds a Main, clears YConnect's
 * static request and subscription tables by reflection, starts the dialog closer, signs in, pumps
 * messages until the sign-in step is reached, hands the window and connection to the test, and
 * always signs out in finally. Receiver is passed as the page of each request and keeps every
 * callback's object, so a test pumps until Last<T> finds what it waits for. CloseDialogs closes
 * modal windows on the UI thread and records their text, so a failure message box neither blocks
 * the test nor goes unseen.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using renrirel.GarneriaAPI;
using renrirel.Structs;
using Xunit;

namespace renrirel.Tests
{
    /// <summary>The broker through YConnect as the main window joins it (InitBroker, _YConnect), answered by
    /// the broker stand-in from its stores.</summary>
    public class BrokerTests
    {
        /// <summary>A page's side of YConnect: keeps what arrives.</summary>
        sealed class Receiver : Control, ICanReceive_YOAData
        {
            /// <summary>
            /// Both reads and adds lock the list, so a test reading it and a callback adding to it
            /// never touch it at the same time.
            /// </summary>
            readonly List<object> got = new List<object>();
            /// <summary>
            /// Returns the newest kept object of type T that passes match (any, when match is
            /// null), or null while none has arrived; tests pump until it is not null.
            /// </summary>
            public T Last<T>(Func<T, bool> match = null) where T : class
            {
                lock (got) return got.OfType<T>().LastOrDefault(x => match == null || match(x));
            }
            void Add(object o) { lock (got) got.Add(o); }
            public Control GetControl() => this;
            /// <summary>
            /// Only prices, hogas, charts and account data are kept; the multi-quote, finance and
            /// foreign-company callbacks drop their data, so Last never finds those.
            /// </summary>
            public void CallBack_ReceivePrices(CODE_INFO codeinfo, bool bReal) => Add(codeinfo);
            public void CallBack_ReceiveHogas(HOGA_CHEGYEOL hcinfo, bool bReal) => Add(hcinfo);
            public void CallBack_ReceiveMultiHogas(List<CODE_INFO> codeinfos) { }
            public void CallBack_ReceiveFinanceData(CODE_INFO codeinfo) { }
            public void CallBack_ReceiveChartData(CODE_CHART codechart) => Add(codechart);
            public void CallBack_ReceiveForignCoData(List<FORIGN_CO> FORIGN_COs) { }
            public void CallBack_ReceiveAccountData(AccountData accountData, bool bReal) => Add(accountData);
        }

        /// <summary>Closes any window opened over the main one (message boxes are modal) and keeps its text
        /// (Mono's message box draws its text itself and keeps it in a field).</summary>
        static List<string> CloseDialogs(Main main, Timer closer)
        {
            var shown = new List<string>();
            // A Windows Forms timer ticks on the UI thread while messages are pumped, so every 100
            // ms the closer looks for new windows.
            closer.Interval = 100;
            closer.Tick += (s, e) =>
            {
                // The windows are copied with ToList before any is closed, because Close changes
                // Application.OpenForms while it is being walked.
                foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f != main && f.Visible && f.Modal).ToList())
                {
                    // Every non-public instance field is read; fields that are not strings give
                    // null, which string.Join writes as empty, so only the string fields add text.
                    shown.Add(string.Join(" ", box.GetType().GetFields(System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                        .Select(f => f.GetValue(box) as string)));
                    box.Close();
                }
            };
            closer.Start();
            // The list is returned live: later ticks keep adding to it, so callers see texts
            // gathered after this returns.
            return shown;
        }

        /// <summary>A main window whose broker is signed in as the stand-in's user TESTER.</summary>
        static void SignedIn(Action<Main, YConnect> test, string password = "test1234", Action<List<string>> failed = null)
        {
            WindowsFormsSynchronizationContext.AutoInstall = false;
            MainFlowTests.InstallBrokerFiles();
            // YConnect keeps its requests and real-time subscriptions in static tables (one broker a
            // process): a fresh start, as the program has, not the windows of earlier tests.
            foreach (string table in new[] { "_TRDic", "_RealDic" })
                ((System.Collections.IDictionary)typeof(YConnect).Assembly.GetType("renrirel.Connect.GarneriaAPI.RQSetter")
                    .GetField(table, System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static).GetValue(null)).Clear();
            using (var main = new Main())
            using (var closer = new Timer())
            {
                // The handle is made before InitBroker, so the broker's invokes have a window to
                // reach.
                IntPtr handle = main.Handle; // YConnect invokes on the main window from its worker
                // The closer runs before SetLogIn, so a message box the sign-in raises is closed
                // instead of blocking the thread.
                var shown = CloseDialogs(main, closer);
                main.InitBroker();
                try
                {
                    main._YConnect.SetLogIn("tester", password, "", "");
                    // On the failure path the test sees only the texts gathered by the time
                    // SetLogIn returns, and the sign-out in finally still runs.
                    if (failed != null)
                    {
                        failed(shown);
                        return;
                    }
                    // Assert.Empty proves a successful sign-in opened no dialog at all.
                    WrapperTests.Pump(() => main.CurrentStep == Main.PAGE_STEP.YSLogin_Succeed);
                    Assert.Empty(shown);
                    test(main, main._YConnect);
                }
                finally
                {
                    // Signing out in finally leaves no session behind when a test's assert fails.
                    main._YConnect.SetLogOut();
                }
            }
        }

        [Fact]
        public void SignInFailsWithAWrongPasswordAndGivesTheAccountsWithTheRightOne()
        {
            // Two sign-ins in one test: the wrong password first, then the default one, each on a
            // new main window.
            SignedIn(null, "wrong", shown =>
            {
                Assert.Contains("로그인 실패 : 비밀번호가 일치하지 않습니다.", string.Join(" ", shown));
            });
            SignedIn((main, broker) =>
            {
                Assert.Equal(new[] { "27100012345", "27100012346" }, broker.ACCOUNT_LIST.Select(a => a.계좌번호));
                Assert.Contains(broker._Masters, m => m.code == "005930" && m.codename == "삼성전자" && m.stand == 50800);
                Assert.Contains(broker._iMasters, m => m.code == "101" && m.market == 2);
            });
        }

        [Fact]
        public void AQuoteComesFromTheStore()
        {
            SignedIn((main, broker) =>
            {
                using (var page = new Receiver())
                {
                    // The Receiver is the page the quote is answered to.
                    broker.RequestY(YREQTYPE.PRICE, page, "005930");
                    WrapperTests.Pump(() => page.Last<CODE_INFO>() != null);
                    CODE_INFO quote = page.Last<CODE_INFO>();
                    Assert.Equal("삼성전자", quote.codename);
                    Assert.Equal(50800, quote.stand); // the last stored close
                    // 50800 × 1.3 = 66040 and 50800 × 0.7 = 35560; the asserted 66000 and 35600
                    // are those bounds brought onto the price steps.
                    Assert.Equal((66000, 35600), (quote.up, quote.dn)); // ±30%, on the price steps
                    // diff is the current close against the previous close held in stand.
                    Assert.Equal(quote.close - 50800, quote.diff);
                }
            });
        }

        /// <summary>The request queue waits between its sends without taking the window events: a tree
        /// scrolled on the UI thread meanwhile (as the chart pages' ExpandAll while the workspace is built)
        /// gets the X event its scroll waits for. Before, some scroll waited for ever.</summary>
        [Fact]
        public void TheRequestQueueLeavesTheWindowEventsToTheUIThread()
        {
            SignedIn((main, broker) =>
            {
                using (var page = new Receiver())
                using (var form = new Form { Height = 120 })
                using (var scrolled = new System.Threading.ManualResetEventSlim())
                {
                    // Forty nodes, each with one child, in a form 120 high: ExpandAll and
                    // CollapseAll make the tree overflow and scroll.
                    var tree = new TreeView { Dock = DockStyle.Fill };
                    form.Controls.Add(tree);
                    for (int i = 0; i < 40; i++) tree.Nodes.Add("n" + i).Nodes.Add("c");
                    form.Show();
                    // 300 requests keep the queue sending for the whole scrolling loop below.
                    for (int i = 0; i < 300; i++) broker.RequestY(YREQTYPE.PRICE, page, "005930");
                    // A watchdog thread: a hung UI thread could not fail the test, so the process
                    // is ended if the scrolling has not finished within 60 s.
                    new System.Threading.Thread(() =>
                    {
                        if (!scrolled.Wait(60000)) Environment.FailFast("a scroll on the UI thread hung while the request queue sent");
                    }) { IsBackground = true }.Start();
                    for (int i = 0; i < 200; i++)
                    {
                        tree.ExpandAll();
                        tree.CollapseAll();
                        // Each round pumps the events its scroll waits for.
                        WrapperTests.Pump(() => true);
                    }
                    // Releases the watchdog once all 200 rounds are done.
                    scrolled.Set();
                }
            });
        }

        [Fact]
        public void AChartHasTheStoredDailyCandlesNewestFirst()
        {
            SignedIn((main, broker) =>
            {
                using (var page = new Receiver())
                {
                    broker.RequestY(YREQTYPE.CHART, page, "005930", "", false, "D", "1");
                    WrapperTests.Pump(() => page.Last<CODE_CHART>() != null);
                    CODE_CHART chart = page.Last<CODE_CHART>();
                    // The newest candle comes first, so the first is later than the second.
                    Assert.Equal(300, chart.SERIES.Count);
                    Assert.True(chart.SERIES[0].datetime > chart.SERIES[1].datetime);
                    CODE_INFO day = chart.SERIES.Single(c => c.datetime == new DateTime(2026, 12, 11));
                    Assert.Equal(new[] { 51400.0, 51800, 50200, 50800 }, new[] { day.open, day.high, day.low, day.close });
                }
            });
        }

        [Fact]
        public void APushedPickPassesTheDiscoveryFilterByItsMarketCapBandAndTheTimeWindowWhenTicked()
        {
            SignedIn((main, broker) =>
            {
                var receive = main._Page3_GetStock._Page3_GetStock_LFold._Page_Content_Receive;
                var filter = receive._PageSub_Filter._MODEL_FILTER;
                // The band of 3 trillion won and up alone (every stock of the store is in it), and a
                // time window that leaves now out, with 발굴시간 unticked.
                filter.usePRICE = filter.useRATIO = filter.useKOSPI200 = filter.useKOSDAQ150 = filter.usePROFIT = filter.useROE = filter.useROA = filter.useDEBT = filter.useLOSSCO = false;
                filter.useTOTAL2 = filter.useTOTAL3 = filter.useTOTAL4 = filter.useTOTAL5 = false;
                filter.useTOTAL1 = true;
                (filter.시간From, filter.시간To) = (DateTime.Now.AddHours(1), DateTime.Now.AddHours(2));
                filter.useFILTERTIME = false;

                // One pick pushed as the condition feed's JSON.
                receive.Receive("{\"conditions\":[{\"condition\":\"돌파\",\"data\":[{\"code\":\"247540\",\"codename\":\"에코프로비엠\"}]}]}");
                var passed = receive._MODEL_RECEIVE.CONDITION_INFOS_FILTER필터당일;
                WrapperTests.Pump(() => passed.Any(x => x.code == "247540"));
                Assert.Equal("KQ", passed.Single(x => x.code == "247540").k200kq150);

                // No pump follows: ticking the time window takes the pick out of the passed list
                // at once.
                filter.useFILTERTIME = true;
                Assert.DoesNotContain(passed, x => x.code == "247540");
                filter.useFILTERTIME = false;

                (filter.useTOTAL1, filter.useTOTAL2) = (false, true);
                Assert.DoesNotContain(passed, x => x.code == "247540");

                // Stored with 2회 이상 picked, the window and its tick come back in the next panel.
                (filter.useNOTEXCEPT, filter.useEXCEPT2, filter.useFILTERTIME) = (false, true, true);
                // The settings are saved, then a new filter panel is built from what was stored.
                receive._PageSub_Filter.SAVE_FILETER_INFO();
                using (var again = new renrirel.Page.PageSub_Filter(main))
                {
                    Assert.True(again._MODEL_FILTER.useEXCEPT2 && again._MODEL_FILTER.useFILTERTIME);
                    // Only the time of day is compared, not the date.
                    Assert.Equal(filter.시간From.ToString("HH:mm:ss"), again._MODEL_FILTER.시간From.ToString("HH:mm:ss"));
                }
            });
        }

        [Fact]
        public void ARealTimeTickReachesTheFavouritesPage()
        {
            SignedIn((main, broker) =>
            {
                var favor = main._Page3_GetStock._Page3_GetStock_LFold._Page_Content_Favor;
                var row = new CODE_FOVOR { code = "035720" };
                favor._MODEL_FAVOR.FAVOR_CODES.Add(row);
                // Pumped until the first quote gives a close, then the volume at that point is
                // kept.
                favor.NextStep(); // a quote for each favourite, then its live price
                WrapperTests.Pump(() => row.close > 0);
                long quoted = row.vol;
                // Waits up to 8000 ms for a volume above the quoted one, which only a live tick
                // brings.
                WrapperTests.Pump(() => row.vol > quoted, 8000); // ticks are drawn every 3 s
                Assert.True(row.vol > quoted, "no tick reached the page");
                // After the tick diff still follows the close against the same base.
                Assert.Equal(row.close - 43950, row.diff);
            });
        }

        [Fact]
        public void ABuyOrderFillsAndReachesTheBalance()
        {
            SignedIn((main, broker) =>
            {
                using (var page = new Receiver())
                {
                    // Account and password are set before any order, which goes through the
                    // account in use.
                    broker._UseAccount = "27100012345";
                    broker._UseAccountPassword = "0000";
                    // Fills are subscribed before the order, so its fill reaches the page.
                    broker.RealRegister(REALTYPE.CHE, "tester", page);
                    // Three shares, price 0 with 시장가; a positive return is taken as accepted.
                    Assert.True(broker.SendNewOrder("005930", (int)ORDER_BIDASK.매수, 0, 3, "시장가", page) > 0);
                    // Only records with OAT 'T' count as the fill; others of the same type are
                    // skipped.
                    WrapperTests.Pump(() => page.Last<YS_REALCHE>(c => c.OAT == 'T') != null);
                    YS_REALCHE fill = page.Last<YS_REALCHE>(c => c.OAT == 'T');
                    Assert.Equal(3, fill?.count);

                    broker.RequestY(YREQTYPE.ACCOUNT_JAN, page, "27100012345");
                    WrapperTests.Pump(() => page.Last<YS_JAN>() != null);
                    YS_JAN balance = page.Last<YS_JAN>();
                    var held = balance.JAN_LIST.Single(j => j.code == "005930");
                    Assert.Equal(3, held.hasCount);
                    // The average price may sit up to 0.1% above the fill price.
                    Assert.InRange(held.avgPrice, fill.price, fill.price * 1.001); // with the commission
                    // The upper bound is 10000000 less the three shares' cost at the fill price.
                    Assert.InRange(balance.주문가능현금, 1, 10000000 - 3 * fill.price);
                }
            });
        }
    }
}
