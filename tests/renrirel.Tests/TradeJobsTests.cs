/*
 * Exercises favourites, watch-price notifications, split buys and orders in a signed-in workspace.
 * InWorkspace clears the saved files and the static request tables, signs in to the broker, checks
 * the account and then runs a job. Jobs drive the pages only through their controls, reached by
 * reflection with F, and wait with Until, which pumps the message loop and fails with the calling
 * line. Boxes answers every message box the program shows and keeps its text, so no job stalls on
 * a dialog. Several jobs then build a fresh page object to prove what its file kept.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using renrirel.Page;
using renrirel.Structs;
using Xunit;

namespace renrirel.Tests
{
    /// <summary>The favourites, notification and order jobs in the signed-in workspace, through the pages as Main joins them.</summary>
    public class TradeJobsTests
    {
        const string Hynix = "000660", Naver = "035420";

        /// <summary>
        /// The saved lists live beside the program's assembly, so Fresh and the reload checks use
        /// this folder.
        /// </summary>
        static string Root => Path.GetDirectoryName(typeof(Main).Assembly.Location);
        /// <summary>
        /// Looks the field up on the object's own runtime type only, so a private field declared on
        /// a base type is not found.
        /// </summary>
        static T F<T>(object o, string name) => (T)o.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(o);
        static Page3_GetStock_LFold Fold(Main main) => main._Page3_GetStock._Page3_GetStock_LFold;

        /// <summary>
        /// Pumps for up to the given seconds, then asserts once more; the caller's line number in
        /// the message shows which wait timed out.
        /// </summary>
        static void Until(Func<bool> done, int seconds = 15, [System.Runtime.CompilerServices.CallerLineNumber] int line = 0)
        {
            WrapperTests.Pump(done, seconds * 1000);
            Assert.True(done(), "waited in vain, line " + line);
        }

        /// <summary>No saved favourites, watch prices or split buys.</summary>
        static void Fresh()
        {
            WindowsFormsSynchronizationContext.AutoInstall = false;
            // File.Delete does nothing when the file is missing, so this also works on a folder
            // that is already clean.
            foreach (var file in new[] { "favorite.dat", "notify.dat", "splitask.dat" })
                File.Delete(Path.Combine(Root, file));
        }

        /// <summary>
        /// The workspace behind the service sign-in: the broker sign-in and the account check as the sign-in
        /// page asks for them (broker stand-in: TESTER, account 27100012345), the saved lists emptied first.
        /// </summary>
        static void InWorkspace(Action<Main> job)
        {
            Fresh();
            MainFlowTests.InstallBrokerFiles();
            // YConnect's requests and real-time subscriptions are static tables: a fresh start, as the program has.
            foreach (string table in new[] { "_TRDic", "_RealDic" })
                ((System.Collections.IDictionary)typeof(Main).Assembly.GetType("renrirel.Connect.GarneriaAPI.RQSetter")
                    .GetField(table, BindingFlags.NonPublic | BindingFlags.Static).GetValue(null)).Clear();
            using (var main = new Main())
            {
                main.Show();
                // Moving to GTLogin_Succeed stands for the service sign-in, so the broker sign-in
                // page can be used directly.
                main.ChangeStep(Main.PAGE_STEP.GTLogin_Succeed);
                main._Page1_YSLogin.DoLogin("TESTER", "test1234", "");
                Until(() => main._Page1_YSLogin.IsAccountForm);
                main._Page1_YSLogin.CheckAccount("27100012345", "0000");
                Until(() => main.IsWorkspaceBuilt);
                // The job runs inside the using, so main is disposed after it even when an assert
                // throws.
                job(main);
            }
        }

        /// <summary>Chooses a stock on the stock chart and waits for its quote.</summary>
        static void Pick(Main main, string code)
        {
            main.ReqeustNewCodeKey(code);
            // Both the main code and a positive price are required, because the quote arrives some
            // time after the code changes.
            Until(() => main.GetMainCode() == code && main.현재가가져오기(code) > 0);
        }

        /// <summary>Answers the program's message boxes as a user would and keeps their texts.</summary>
        sealed class Boxes : IDisposable
        {
            /// <summary>
            /// A Windows Forms timer ticks only while messages are pumped, which here means inside
            /// Until and Pump.
            /// </summary>
            readonly Timer timer = new Timer { Interval = 100 };
            public readonly List<string> Texts = new List<string>();

            public Boxes(DialogResult answer = DialogResult.Yes)
            {
                timer.Tick += (s, e) =>
                {
                    foreach (var box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm").ToArray())
                    {
                        // A box without the field adds an empty string, because Convert.ToString
                        // turns null into "".
                        Texts.Add(Convert.ToString(box.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic)?.GetValue(box)));
                        // Setting DialogResult closes a modal box with that answer, as a click
                        // would.
                        box.DialogResult = answer;
                    }
                };
                timer.Start();
            }

            public void Dispose() => timer.Dispose();
        }

        /// <summary>The dark pixels of a grid's cell as the grid draws it: its text.</summary>
        static int Ink(Control grid, string column, int row) => Pixels(grid, column, row, p => p.R + p.G + p.B < 300);

        /// <summary>The pixels of a grid's cell, as the grid draws it, that match.</summary>
        internal static int Pixels(Control grid, string column, int row, Func<System.Drawing.Color, bool> match)
        {
            var view = grid.Controls.OfType<DataGridView>().Single();
            // The visible part of the cell in the view's coordinates, which match the bitmap
            // because the view is drawn from its own origin.
            var cell = view.GetCellDisplayRectangle(view.Columns[column].Index, row, false);
            using (var bitmap = new System.Drawing.Bitmap(view.Width, view.Height))
            {
                view.DrawToBitmap(bitmap, new System.Drawing.Rectangle(System.Drawing.Point.Empty, view.Size));
                // Counts the matching pixels column by column over the cell; a cell that is not
                // displayed has an empty rectangle and gives 0.
                return Enumerable.Range(cell.X, cell.Width).Sum(x => Enumerable.Range(cell.Y, cell.Height)
                    .Count(y => match(bitmap.GetPixel(x, y))));
            }
        }

        /// <summary>
        /// The alert is recognised by a label that contains the text on any visible form, not by
        /// the form's title.
        /// </summary>
        static bool AlertShown(string text) =>
            Application.OpenForms.Cast<Form>().Any(f => f.Visible && f.Controls.OfType<Label>().Any(l => l.Text.Contains(text)));

        [Fact]
        public void FavouritesTakeLivePricesAndAreKeptInTheirFile()
        {
            InWorkspace(main =>
            {
                var favor = Fold(main)._Page_Content_Favor;
                var info = main._Page3_GetStock._Page3_GetStock_RFold._Page_Content_Info;
                using (var boxes = new Boxes(DialogResult.OK))
                {
                    // Each code is chosen and then added with the info page's favourite button;
                    // the confirmation for the second code is checked below.
                    foreach (var code in new[] { Hynix, Naver })
                    {
                        Pick(main, code);
                        F<Button>(info, "simpleButton관심").PerformClick();
                    }
                    Assert.Contains("관심종목(NAVER)을 추가하였습니다.", boxes.Texts);
                }
                // The first row is kept as an object, so later real-time ticks show through its
                // datetime.
                var hynix = favor._MODEL_FAVOR.FAVOR_CODES.First();
                Assert.Equal(new[] { Hynix, Naver }, favor._MODEL_FAVOR.FAVOR_CODES.Select(x => x.code));
                DateTime quoted = hynix.datetime;
                Until(() => hynix.datetime != quoted); // a real-time tick reached the row
                Assert.True(hynix.close > 0 && hynix.insertprice > 0);

                // The deletion has to reach favorite.dat, because the fresh page below reads only
                // the file.
                favor.DeleteData(Hynix);

                using (var reloaded = new Page_Content_Favor(main))
                    Assert.Equal(new[] { Naver }, reloaded._MODEL_FAVOR.FAVOR_CODES.Select(x => x.code));
            });
        }

        [Fact]
        public void AFiftiethCodeAcrossFavouritesAndAlertsIsRefusedUnlessAdmin()
        {
            // No sign-in is needed: the limit check works on the models alone.
            Fresh();
            using (var main = new Main())
            {
                var favor = Fold(main)._Page_Content_Favor;
                // 48 favourites plus one alert code make 49 distinct codes, so a new code would be
                // the 50th.
                for (int i = 0; i < 48; i++)
                    favor._MODEL_FAVOR.FAVOR_CODES.Add(new CODE_FOVOR { code = (100000 + i).ToString() });
                Fold(main)._Page_Content_Noti._MODEL_NOTIFY._TOTAL_NOTI_INFOs.Add(new NOTI_INFO { code = "200000" });

                Assert.True(favor.CheckPossibleToAddFavor("100000")); // a code already counted adds nothing
                using (var boxes = new Boxes(DialogResult.OK))
                {
                    Assert.False(favor.InsertData(new CODE_FOVOR { code = "300000", codename = "새종목" }));
                    // The refusal box carries the limit in its text.
                    Assert.Contains("(50)", boxes.Texts.Single());
                }
                // The refused insert left the list unchanged.
                Assert.Equal(48, favor._MODEL_FAVOR.FAVOR_CODES.Count);
                var admin = typeof(Main).Assembly.GetType("renrirel.Connect.Connector_BP").GetProperty("IsAdmin");
                admin.SetValue(null, true); // an admin of the service sign-in
                // The flag is static, so it is reset in finally to keep it from carrying into
                // other tests.
                try { Assert.True(favor.CheckPossibleToAddFavor("300000")); }
                finally { admin.SetValue(null, false); }
            }
        }

        [Fact]
        public void SplitPricesOfAStockAreSavedWatchedAlertedAndLoadedAgain()
        {
            InWorkspace(main =>
            {
                var noti = Fold(main)._Page_Content_Noti;
                main.screenManager.ShowScreen("알림");
                Pick(main, Hynix);
                var basic = noti._MODEL_NOTIFY._SINGLE_NOTI_INFOs_기본;
                var split = main._Page3_GetStock._Page3_GetStock_RFold._Page_Content_Info._MODEL_RESULT_INFO.RESULT.Select(x => x.price);
                // The 기본 rows must hold the info page's split prices in order before anything is
                // saved.
                Until(() => basic.Count > 0 && basic.Select(x => x.watchPrice).SequenceEqual(split.Take(basic.Count)));
                // A favourite first (the save asks for one, and the chart page may make its split prices
                // again while that question is open).
                using (new Boxes(DialogResult.OK))
                    F<Button>(main._Page3_GetStock._Page3_GetStock_RFold._Page_Content_Info, "simpleButton관심").PerformClick();
                F<Button>(noti, "simpleButton저장하기").PerformClick();

                var watched = noti._MODEL_NOTIFY._TOTAL_NOTI_INFOs.Where(x => x.code == Hynix).ToArray();
                // Saving numbers the code's splits 1, 2, 3 and so on, matching the 기본 rows.
                Assert.Equal(Enumerable.Range(1, basic.Count), watched.Select(x => x.order));
                // Back on the 기본 tab, a price the stock has already: one box says so, the row takes its
                // own price back, and the split holding that price keeps it after the grid has drawn the row again.
                F<DevExpress.XtraTab.XtraTabControl>(noti, "xtraTabControl분할가탭").SelectedTabPageIndex = 0;
                // The third split's price is put into the second row, so it clashes with a price
                // the stock already has.
                double third = watched[2].watchPrice;
                using (var boxes = new Boxes(DialogResult.OK))
                {
                    double own = basic[1].watchPrice;
                    basic[1].watchPrice = third;
                    Until(() => basic[1].watchPrice == own && boxes.Texts.Count > 0);
                    // A further second of pumping, so a late second box would still show up in
                    // Texts.
                    WrapperTests.Pump(() => false, 1000);
                    Assert.Equal(new[] { "이미 설정된 가격입니다." }, boxes.Texts);
                }
                // The split that owns that price kept it through the redraw.
                Assert.Equal(third, watched[2].watchPrice);
                watched[1].bUse = true; // the use tick, kept in the file apart from the hidden flag
                // The user raises the first split above the price, so the next tick reaches it.
                basic[0].watchPrice = main.현재가가져오기(Hynix) + 10000;
                // A tick at or below the raised watch price marks the split reached, as the direct
                // check in the next test shows with 49900 against 50000.
                Until(() => watched[0].bReach);
                Until(() => AlertShown("추적중인 감시가에 도달했습니다."), 2);
                // The notification menu also starts to blink.
                Assert.True(main.onBlink_menuBar_Noti);

                // A fresh page reads notify.dat, so the reached flag, the kept price and the use
                // tick must all have been written.
                using (var reloaded = new Page_Content_Noti(main))
                {
                    Assert.True(reloaded._MODEL_NOTIFY._TOTAL_NOTI_INFOs.Single(x => x.watchPrice == watched[0].watchPrice).bReach);
                    Assert.Single(reloaded._MODEL_NOTIFY._TOTAL_NOTI_INFOs, x => x.watchPrice == third);
                    Assert.True(reloaded._MODEL_NOTIFY._TOTAL_NOTI_INFOs.Single(x => x.watchPrice == watched[1].watchPrice).bUse);
                }
            });
        }

        [Fact]
        public void AReachedPriceShowsNoAlertWhenTheSettingIsOff()
        {
            // No sign-in: CheckWatchPrice is called directly with chosen prices.
            Fresh();
            using (var main = new Main())
            {
                var noti = Fold(main)._Page_Content_Noti;
                var ni = new NOTI_INFO { code = "005930", codename = "삼성전자", watchPrice = 50000, order = 1 };
                noti._MODEL_NOTIFY._TOTAL_NOTI_INFOs.Add(ni);
                main._MODEL_MAIN.NOTISPLITPRICE = false;
                main._MODEL_MAIN.SOUNDSPLITPRICE = false;

                // 50100 is above the 50000 watch price, so nothing is reached; 49900 is below it
                // and marks the split reached.
                noti.CheckWatchPrice(ni, 50100);
                Assert.False(ni.bReach);
                noti.CheckWatchPrice(ni, 49900);

                Assert.True(ni.bReach);
                Assert.False(AlertShown("감시가에 도달"));
                // The reached flag is written to notify.dat even with the alert and its sound
                // turned off.
                Assert.Contains("\"bReach\": true", File.ReadAllText(Path.Combine(Root, "notify.dat")));
            }
        }

        [Fact]
        public void AFillOfASplitBuysFirstSplitMovesItsPlanOn()
        {
            InWorkspace(main =>
            {
                var split = Fold(main)._Page_Content_SplitAsk;
                var trade = Fold(main)._Page_Content_Trade;
                main.screenManager.ShowScreen("분할정보");
                Pick(main, Hynix);
                // Waits for a plan for the chosen code with at least two splits, so the second one
                // can be checked as unfilled at the end.
                Until(() => split._MODEL_SPLITASK.임시분할가정보.code == Hynix && split._MODEL_SPLITASK.임시분할가정보.psbDetails.Count > 1);
                // The splits share this amount; saving moves the plan into the waiting list as its
                // only entry.
                F<DevExpress.XtraEditors.SpinEdit>(split, "spinEdit매수금액").EditValue = 3000000m;
                using (new Boxes(DialogResult.OK))
                    F<Button>(split, "simpleButton저장").PerformClick();
                var plan = split._MODEL_SPLITASK.대기분할리스트.Single();
                // The saved plan makes the code a tracked buy.
                Assert.True(trade.CheckBuyTrackCode(Hynix, out _));
                // The plan's first split fills the order form.
                Assert.Equal(new[] { (decimal)plan.psbDetails[0].splitPrice, plan.psbDetails[0].splitStocks },
                    new[] { "spinEdit매수가격", "spinEdit매수수량" }.Select(x => F<DevExpress.XtraEditors.SpinEdit>(trade, x).Value));

                main.screenManager.ShowScreen("주문");
                Until(() => trade._MODEL_TRADE.CODE == Hynix && trade._MODEL_TRADE.호가s[0].hoga > 0);
                using (new Boxes(DialogResult.Yes))
                {
                    // Row 0 holds the highest of the ten offers, so a buy at its price crosses the
                    // book and fills.
                    Order(trade, 0, "simpleButton매수", (decimal)trade._MODEL_TRADE.호가s[0].hoga, plan.psbDetails[0].splitStocks);
                    Until(() => plan.psbDetails[0].bReach_Che);
                }
                // The fill puts money into the plan, while the second split waits for its own
                // fill.
                Assert.True(plan.haveMoney > 0);
                Assert.False(plan.psbDetails[1].bReach_Che);
            });
        }

        [Fact]
        public void ADoubleClickOnAGTStrategyRowShowsItsSplits()
        {
            InWorkspace(main =>
            {
                var control = F<DevExpress.XtraGrid.GridControl>(Fold(main)._Page_Content_ReceiveGT, "gridControlGT");
                var view = (DevExpress.XtraGrid.Views.Grid.GridView)control.MainView;
                var grid = control.Controls.OfType<DataGridView>().Single();
                main.screenManager.ShowScreen("GT전략");
                // The grid's rows must match the view's rows before a cell is located by its row
                // index.
                Until(() => grid.RowCount > 0 && grid.RowCount == view.RowCount);
                // Column 1 of the row whose code is 005930.
                var cell = grid.GetCellDisplayRectangle(1, Enumerable.Range(0, view.RowCount).First(i => ((CONDITION_INFO)view.GetRow(i)).code == "005930"), false);
                string shown = null;
                using (var timer = new Timer { Interval = 100 })
                {
                    // Each tick closes any split dialog it finds and keeps that dialog's title.
                    timer.Tick += (s, e) => { foreach (var d in Application.OpenForms.OfType<renrirel.Dialog.Dialog_SplitInfo>().ToArray()) { shown = d.Text; d.Close(); } };
                    timer.Start();
                    // Mono raises a double click as an event of its own, not as a second click.
                    typeof(Control).GetMethod("OnMouseDoubleClick", BindingFlags.Instance | BindingFlags.NonPublic)
                        .Invoke(grid, new object[] { new MouseEventArgs(MouseButtons.Left, 2, cell.X + 5, cell.Y + 5, 0) });
                }
                Assert.Equal("삼성전자(005930) 분할정보", shown);
            });
        }

        /// <summary>
        /// Selects the tab (0 buy, 1 sell, any other modify or cancel) and builds the field names
        /// from that tab's side word. The order number is set only when one is given, and then the
        /// button is clicked.
        /// </summary>
        static void Order(Page_Content_Trade trade, int tab, string button, decimal price, decimal qty, string orderNo = null)
        {
            F<DevExpress.XtraTab.XtraTabControl>(trade, "xtraTabControl주문").SelectedTabPageIndex = tab;
            string side = tab == 0 ? "매수" : tab == 1 ? "매도" : "정취";
            if (orderNo != null) F<Control>(trade, "textEdit정취번호").Text = orderNo;
            F<DevExpress.XtraEditors.SpinEdit>(trade, "spinEdit" + side + "가격").Value = price;
            F<DevExpress.XtraEditors.SpinEdit>(trade, "spinEdit" + side + "수량").Value = qty;
            F<Button>(trade, button).PerformClick();
        }

        [Fact]
        public void ABuyFillsIntoTheBalanceAndAnUnfilledOrderIsModifiedCancelledAndSold()
        {
            InWorkspace(main =>
            {
                var trade = Fold(main)._Page_Content_Trade;
                var model = trade._MODEL_TRADE;
                main.screenManager.ShowScreen("주문");
                Pick(main, Hynix);
                // The order book: ten offers above ten bids.
                Until(() => model.CODE == Hynix && model.호가s[9].bid_jan > 0 && model.호가s[10].ask_jan > 0);
                Until(() => F<Control>(trade, "textEdit종목명").Text == "SK하이닉스");
                // Row 9 is priced above row 10, so prices fall from row 0 down to row 19.
                Assert.True(model.호가s[9].hoga > model.호가s[10].hoga);
                Until(() => Ink(F<Control>(trade, "gridControl호가"), "gridColumn잔량BID", 9) > 0); // the remaining quantity is drawn
                Until(() => model.잔고요약[0].주문가능현금 > 0);
                // The d2 deposit before the buy, to show that it falls.
                long cash = model.잔고요약[0].d2_dpo;

                using (new Boxes(DialogResult.Yes))
                {
                    // Three shares at the top offer fill at once into the balance.
                    Order(trade, 0, "simpleButton매수", (decimal)model.호가s[0].hoga, 3);
                    Until(() => model.잔고리스트.Any(x => x.code == Hynix && x.hasCount == 3));
                    Assert.True(model.잔고요약[0].d2_dpo < cash);

                    // Row 19 is the lowest price in the book, and 10000 below it stays unfilled.
                    Order(trade, 0, "simpleButton매수", (decimal)model.호가s[19].hoga - 10000, 2);
                    Until(() => model.미체결리스트.Count == 1);
                    // The broker's reply numbers show in the result boxes.
                    Until(() => F<Control>(trade, "textEdit매수결과번호").Text == model.미체결리스트[0].orderNo);
                    // The modify lowers the price by 100 and keeps quantity 2; the cancel after it
                    // empties the unfilled list.
                    double price = model.미체결리스트[0].orderPrice - 100;
                    Order(trade, 2, "simpleButton정정", (decimal)price, 2, model.미체결리스트[0].orderNo);
                    Until(() => model.미체결리스트.Count == 1 && model.미체결리스트[0].orderPrice == price);
                    Until(() => F<Control>(trade, "textEdit정취결과번호").Text == model.미체결리스트[0].orderNo);
                    Order(trade, 2, "simpleButton취소", 0, 2, model.미체결리스트[0].orderNo);
                    Until(() => model.미체결리스트.Count == 0);

                    // Selling one share at the lowest row fills and leaves two.
                    Order(trade, 1, "simpleButton매도", (decimal)model.호가s[19].hoga, 1);
                    Until(() => model.잔고리스트.Single(x => x.code == Hynix).hasCount == 2);
                    Until(() => F<Control>(trade, "textEdit매도결과번호").Text != "");
                }
                var held = model.잔고리스트.Single(x => x.code == Hynix);
                Assert.Equal((long)(held.avgPrice * 2), held.useMoney); // the cost of the two left
                // The buy's fill of three appears in the fill list.
                Assert.Contains(model.체결리스트, x => x.code == Hynix && x.bidask == (int)renrirel.GarneriaAPI.ORDER_BIDASK.매수 && x.cheCount == 3);
            });
        }

        [Fact]
        public void OrdersAreRefusedForAnEmptyFieldAndForWantOfMoney()
        {
            InWorkspace(main =>
            {
                var trade = Fold(main)._Page_Content_Trade;
                var model = trade._MODEL_TRADE;
                main.screenManager.ShowScreen("주문");
                Pick(main, Hynix);
                decimal price = (decimal)main.현재가가져오기(Hynix);
                using (var boxes = new Boxes(DialogResult.Yes))
                {
                    // A zero quantity and a modify with an empty order number each raise one box,
                    // in this order.
                    Order(trade, 0, "simpleButton매수", price, 0);
                    Order(trade, 2, "simpleButton정정", price, 1, "");
                    Assert.Equal(new[] { "매수할 수량을 확인해주세요.", "정정할 주문이 없습니다." }, boxes.Texts);

                    Order(trade, 0, "simpleButton매수", price, 1000); // far more than the account's 10,000,000
                    // The shortage is read from main's ORDER_MESSAGE.
                    Until(() => (main._MODEL_MAIN.ORDER_MESSAGE ?? "").Contains("주문가능금액이 부족"));
                }
                // A further second of pumping, so a late reply would still reach the lists checked
                // below.
                WrapperTests.Pump(() => false, 1000);
                Assert.Empty(model.미체결리스트);
                Assert.DoesNotContain(model.잔고리스트, x => x.code == Hynix);
            });
        }
    }
}
