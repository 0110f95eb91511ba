// Stand-in for the broker's sign-in, account and order services, part of the ChampionCommAgent stand-in.
// Users, accounts and opening holdings come from its store (data/accounts.txt); everything after that lives in
// memory for the component's life: orders get numbers, marketable ones fill at once at the current price,
// resting limit orders fill when the market reaches them, and cash, holdings and the order list follow,
// each change with its order notice (191) and balance notice (192).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;

namespace ChampionCommAgentLib
{
    sealed class Accounts
    {
        const double Fee = 0.00015, Tax = 0.0018; // commission on both sides, transaction tax on sales

        sealed class Person
        {
            public string Password, Name;
            public int Failures;
        }

        public sealed class Account
        {
            public string No, Password, UserId, Holder;
            public long Deposit;
            public double Settling; // today's trades, settled on D+2
            public readonly Dictionary<string, Holding> Holdings = new Dictionary<string, Holding>();
        }

        public sealed class Holding
        {
            public Instrument S;
            public long Qty, SoldQty;
            public double Cost, SoldAmount, Realized;
        }

        sealed class Order
        {
            public string No, Orig = "", Stat = "000", Jcgb = "00";
            public Account Acc;
            public Instrument S;
            public bool Buy, AtMarket;
            public double Price, Amount;
            public long Qty, Filled, Left;
            public DateTime Time = DateTime.Now;
        }

        readonly Market market;
        readonly Dictionary<string, Person> users = new Dictionary<string, Person>(StringComparer.OrdinalIgnoreCase);
        readonly List<Account> accounts = new List<Account>();
        readonly List<Order> orders = new List<Order>();
        int lastOrderNo, lastFillNo;
        /// <summary>The signed-in user's id as given, or null.</summary>
        public string User;

        public Accounts(string file, Market market)
        {
            this.market = market;
            foreach (string line in File.ReadAllLines(file, Encoding.UTF8).Where(l => l.Length > 0 && l[0] != '#'))
            {
                string[] f = line.Split('\t');
                if (f[0] == "user")
                    users[f[1]] = new Person { Password = f[2], Name = f[3] };
                else if (f[0] == "account")
                    accounts.Add(new Account { UserId = f[1], No = f[2], Password = f[3], Deposit = long.Parse(f[4]), Holder = users[f[1]].Name });
                else if (f[0] == "holding")
                {
                    Instrument s = market.Find(f[2]);
                    long qty = long.Parse(f[3]);
                    accounts.First(a => a.No == f[1]).Holdings[s.Code] = new Holding { S = s, Qty = qty, Cost = qty * double.Parse(f[4]) };
                }
            }
        }

        /// <summary>0, or the broker's refusal: -4 unknown user, -7 wrong password, -2 five wrong passwords,
        /// -9 another user is signed in.</summary>
        public int SignIn(string id, string password)
        {
            if (!users.TryGetValue(id ?? "", out var u))
                return -4;
            if (User != null && !string.Equals(User, id, StringComparison.OrdinalIgnoreCase))
                return -9;
            if (u.Failures >= 5)
                return -2;
            if (u.Password != password)
                return ++u.Failures >= 5 ? -2 : -7;
            u.Failures = 0;
            User = id;
            return 0;
        }

        public static string SignInError(int code)
        {
            switch (code)
            {
                case 0: return "";
                case -2: return "비밀번호 5회 이상 오류로 접속이 제한되었습니다.";
                case -4: return "등록되지 않은 사용자입니다.";
                case -7: return "비밀번호가 일치하지 않습니다.";
                case -9: return "다른 사용자가 접속 중입니다.";
                default: return "API 버전 정보가 올바르지 않습니다.";
            }
        }

        public IEnumerable<Account> Mine() => accounts.Where(a => string.Equals(a.UserId, User, StringComparison.OrdinalIgnoreCase));

        double Able(Account a) =>
            Math.Max(0, a.Deposit + a.Settling - orders.Where(o => o.Acc == a && o.Buy && o.Left > 0).Sum(o => o.Left * o.Price * (1 + Fee)));

        long Sellable(Account a, Instrument s) =>
            (a.Holdings.TryGetValue(s.Code, out var h) ? h.Qty : 0) - orders.Where(o => o.Acc == a && o.S == s && !o.Buy).Sum(o => o.Left);

        /// <summary>Quantity of resting limit orders at a price level, shown in the order book.</summary>
        public long Resting(Instrument s, bool buy, double price) =>
            orders.Where(o => o.S == s && o.Buy == buy && !o.AtMarket && o.Left > 0 && o.Price == price).Sum(o => o.Left);

        /// <summary>Answers the account and order TRs; false for a TR that is not one.</summary>
        public bool Answer(string tr, Func<string, string> input, string key, int count, Reply r, List<(short, Dictionary<string, string>)> notices)
        {
            if (!new[] { "OAC0424Q", "OTD4105Q", "OTD3108Q", "OTD3308Q", "OTD3211Q", "OTD1101U", "OTD1102U" }.Contains(tr))
                return false;
            Account a = Mine().FirstOrDefault(x => x.No == input("ACNO"));
            if (a == null)
                return r.Fail("계좌번호를 확인하세요.");
            if (a.Password != input("AC_PWD"))
                return r.Fail("계좌 비밀번호가 일치하지 않습니다.");
            r.Message = "조회가 완료되었습니다.";
            Instrument s = market.Find(input("ITEM_COD"));
            if ((tr == "OTD3308Q" || tr == "OTD3211Q" || tr.EndsWith("U")) && (s == null || s.IsIndex))
                return r.Fail("종목코드를 확인하세요.");
            switch (tr)
            {
                case "OAC0424Q":
                    r.One("OutRec1")["AC_NM"] = a.Holder;
                    r.Message = "계좌 비밀번호가 확인되었습니다.";
                    break;
                case "OTD4105Q":
                    OrderList(a, input, key, count, r);
                    break;
                case "OTD3108Q":
                    Balance(a, input("CMSN_ICLN_YN") == "Y", key, count, r);
                    break;
                case "OTD3308Q":
                    double price = Number(input("ORD_UPR"));
                    price = price > 0 ? price : s.Upper;
                    r.One("OutRec1")["CSH_ORD_ABLE_Q"] = ((long)(Able(a) / (price * (1 + Fee)))).ToString();
                    break;
                case "OTD3211Q":
                    bool held = a.Holdings.TryGetValue(s.Code, out var h) && h.Qty > 0;
                    r.One("OutRec1")["RECNM"] = held ? "1" : "0";
                    if (held)
                    {
                        var row = r.Row("OutRec2");
                        row["ITEM_COD"] = "A" + s.Code;
                        row["ITEM_NM"] = s.Name;
                        row["BNS_BAL_Q"] = h.Qty.ToString();
                        row["SEL_ABLE_Q"] = Sellable(a, s).ToString();
                    }
                    break;
                case "OTD1101U":
                    return NewOrder(a, s, input, r, notices);
                case "OTD1102U":
                    return ChangeOrder(a, s, input, r, notices);
            }
            return true;
        }

        static double Number(string s) => double.TryParse(s, NumberStyles.Float, CultureInfo.InvariantCulture, out double v) ? v : 0;

        /// <summary>Checks an order type (010 limit, 020 market) and a limit price; the error, or null.</summary>
        static string PriceError(Instrument s, string type, double price)
        {
            if (type != "010" && type != "020")
                return "주문유형을 확인하세요.";
            if (type == "020")
                return null;
            if (price <= 0 || price % Instrument.Tick(price) != 0)
                return "호가단위에 맞지 않는 주문가격입니다.";
            return price > s.Upper || price < s.Lower ? "주문가격이 상하한가를 벗어났습니다." : null;
        }

        bool NewOrder(Account a, Instrument s, Func<string, string> input, Reply r, List<(short, Dictionary<string, string>)> notices)
        {
            string side = input("BUY_SEL_TR_TCD"), type = input("ORD_BNS_TCD");
            long qty = (long)Number(input("ORD_Q"));
            double price = type == "020" ? 0 : Number(input("STK_BD_ORD_UPR"));
            string error = side != "10" && side != "20" ? "매매구분을 확인하세요." : qty <= 0 ? "주문수량을 확인하세요." : PriceError(s, type, price);
            if (error == null && side == "10" && (type == "020" ? s.Upper : price) * qty * (1 + Fee) > Able(a))
                error = "주문가능금액이 부족합니다.";
            if (error == null && side == "20" && qty > Sellable(a, s))
                error = "매도가능수량이 부족합니다.";
            if (error != null)
                return r.Fail(error);
            var o = new Order { No = (++lastOrderNo).ToString(), Acc = a, S = s, Buy = side == "10", AtMarket = type == "020", Price = price, Qty = qty, Left = qty };
            orders.Add(o);
            r.One("OutRec1")["ORD_NO"] = o.No;
            r.Message = (o.Buy ? "매수" : "매도") + "주문이 접수되었습니다.";
            Accept(o, "25", notices);
            return true;
        }

        /// <summary>Amends (30) or cancels (20) part or all of an order's unfilled quantity; the amended part
        /// becomes a new order at the new price.</summary>
        bool ChangeOrder(Account a, Instrument s, Func<string, string> input, Reply r, List<(short, Dictionary<string, string>)> notices)
        {
            Order orig = orders.FirstOrDefault(o => o.Acc == a && o.No == input("OORD_NO").TrimStart('0'));
            string kind = input("ORD_MDFY_CNCL_TCD"), type = input("ORD_BNS_TCD");
            long qty = (long)Number(input("ORD_Q"));
            double price = type == "020" ? 0 : Number(input("STK_BD_ORD_UPR"));
            string error = orig == null || orig.S != s ? "원주문번호를 확인하세요." : kind != "20" && kind != "30" ? "정정취소구분을 확인하세요."
                : orig.Left == 0 ? "정정/취소 가능한 수량이 없습니다." : qty <= 0 || qty > orig.Left ? "정정/취소 가능수량을 초과하였습니다."
                : kind == "30" ? PriceError(s, type, price) : null;
            if (error == null && kind == "30" && orig.Buy && qty * ((type == "020" ? s.Upper : price) - orig.Price) * (1 + Fee) > Able(a))
                error = "주문가능금액이 부족합니다.";
            if (error != null)
                return r.Fail(error);
            bool cancel = kind == "20";
            var o = new Order
            {
                No = (++lastOrderNo).ToString(), Orig = orig.No, Stat = cancel ? "020" : "010", Jcgb = cancel ? "12" : "11", Acc = a, S = s,
                Buy = orig.Buy, AtMarket = cancel ? orig.AtMarket : type == "020", Price = cancel ? orig.Price : price, Qty = qty, Left = cancel ? 0 : qty
            };
            orig.Left -= qty;
            orders.Add(o);
            r.One("OutRec1")["ORD_NO"] = o.No;
            r.Message = (cancel ? "취소" : "정정") + "주문이 접수되었습니다.";
            Accept(o, cancel ? "23" : "22", notices);
            return true;
        }

        void Accept(Order o, string state, List<(short, Dictionary<string, string>)> notices)
        {
            notices.Add((ChampionCommAgent.OrderNotice, Notice(o, state, 0, 0, 0, 0)));
            // A marketable order fills its whole unfilled quantity at once, at the last trade
            // price, and never in parts. On a real exchange a market order trades against the
            // resting book and can fill in parts at several prices.
            if (o.Left > 0 && (o.AtMarket || (o.Buy ? o.Price >= o.S.Price : o.Price <= o.S.Price)))
                Fill(o, notices);
        }

        /// <summary>Fills the resting orders that the last prices reach.</summary>
        public void Match(List<(short, Dictionary<string, string>)> notices)
        {
            foreach (Order o in orders.Where(o => o.Left > 0 && (o.Buy ? o.Price >= o.S.Price : o.Price <= o.S.Price)).ToList())
                Fill(o, notices);
        }

        /// <summary>Fills the order's unfilled quantity at the current price; the cash settles on D+2.</summary>
        void Fill(Order o, List<(short, Dictionary<string, string>)> notices)
        {
            Account a = o.Acc;
            // Every fill, resting orders included, is priced at the instrument's last price. On a
            // real exchange a resting limit order trades at its own limit price, so a resting buy
            // order filled here can come out cheaper than it would there.
            double price = o.S.Price, amount = price * o.Left, fee = Math.Floor(amount * Fee), tax = o.Buy ? 0 : Math.Floor(amount * Tax);
            if (!a.Holdings.TryGetValue(o.S.Code, out var h))
                a.Holdings[o.S.Code] = h = new Holding { S = o.S };
            if (o.Buy)
            {
                a.Settling -= amount + fee;
                h.Qty += o.Left;
                h.Cost += amount + fee;
            }
            else
            {
                double cost = h.Cost * o.Left / h.Qty;
                a.Settling += amount - fee - tax;
                h.Realized += amount - fee - tax - cost;
                h.Cost -= cost;
                h.Qty -= o.Left;
                h.SoldQty += o.Left;
                h.SoldAmount += amount;
            }
            long qty = o.Left;
            o.Filled += qty;
            o.Left = 0;
            o.Amount += amount;
            o.S.Trades.Add(new Bar { Time = DateTime.Now, Open = price, High = price, Low = price, Close = price, Volume = qty, Up = o.Buy });
            if (!string.Equals(a.UserId, User, StringComparison.OrdinalIgnoreCase))
                return;
            notices.Add((ChampionCommAgent.OrderNotice, Notice(o, "21", qty, price, fee, tax)));
            notices.Add((ChampionCommAgent.BalanceNotice, new Dictionary<string, string>
            {
                ["ACNO"] = a.No, ["ACCKEY"] = a.No, ["ITEM_COD"] = "A" + o.S.Code, ["HNAME"] = o.S.Name, ["JANQTY"] = h.Qty.ToString(),
                ["ORDGAQTY"] = Sellable(a, o.S).ToString(), ["BUYAMT"] = ((long)h.Cost).ToString(), ["PRICE"] = ((long)price).ToString(),
                ["BEPDANGA"] = h.Qty > 0 ? ((long)(h.Cost / h.Qty)).ToString() : "0", ["ESTAMT"] = ((long)(h.Qty * price)).ToString(),
                ["ESTSONIK"] = ((long)(h.Qty * price - h.Cost)).ToString(), ["TMEDOSONIK"] = ((long)h.Realized).ToString(),
                ["MEDOSU"] = o.Buy ? "2" : "1", ["ORD_ABLE_CSH_A"] = ((long)Able(a)).ToString()
            }));
        }

        /// <summary>An order notice: state 25 accepted, 22 amend accepted, 23 cancel accepted, 21 filled.</summary>
        Dictionary<string, string> Notice(Order o, string state, long qty, double price, double fee, double tax) => new Dictionary<string, string>
        {
            ["TYPE"] = "191", ["KEY1"] = o.Acc.No, ["ACCNO"] = o.Acc.No, ["JCGB"] = o.Jcgb, ["ORDST"] = state,
            ["ORDERNO"] = o.No.PadLeft(10, '0'), ["ORGORDERNO"] = o.Orig.Length > 0 ? o.Orig.PadLeft(10, '0') : "",
            ["EXPCODE"] = o.S.Isin, ["HNAME"] = o.S.Name, ["MEDOSU"] = o.Buy ? "2" : "1", ["ORD_COND_TCD"] = "0",
            ["JQTY"] = o.Qty.ToString(), ["JPRC"] = ((long)o.Price).ToString(), ["MICHEQTY"] = o.Left.ToString(),
            ["SUMPRICE"] = ((long)o.Amount).ToString(), ["CHETIME"] = DateTime.Now.ToString("HHmmssff"),
            ["CHENO"] = qty > 0 ? (++lastFillNo).ToString() : "", ["CHEQTY"] = qty.ToString(), ["CHEPRICE"] = ((long)price).ToString(),
            ["PRICE"] = ((long)o.S.Price).ToString(), ["PERCHEQTY"] = o.Filled.ToString(),
            ["PERCHEPRICE"] = o.Filled > 0 ? ((long)(o.Amount / o.Filled)).ToString() : "0",
            ["MEMEFEE"] = ((long)fee).ToString(), ["MEMETAX"] = ((long)tax).ToString()
        };

        /// <summary>Today's orders, amendments and cancellations, newest first unless sort order 1 asks otherwise.</summary>
        void OrderList(Account a, Func<string, string> input, string key, int count, Reply r)
        {
            string side = input("BUY_SEL_TR_TCD"), code = input("ITEM_COD"), no = input("ORD_NO").TrimStart('0');
            var list = orders.Where(o => o.Acc == a && (side == "%" || side == "" || side == (o.Buy ? "10" : "20"))
                && (code == "%" || code == "" || market.Find(code) == o.S) && (no == "" || o.No == no)).ToList();
            if (input("SORT_TURN_IO1CD") != "1")
                list.Reverse();
            var page = r.Page(list, key, count);
            r.One("OutRec1")["RECNM"] = page.Count.ToString();
            foreach (Order o in page)
            {
                var row = r.Row("OutRec2");
                row["ORD_NO"] = o.No;
                row["OORD_NO"] = o.Orig;
                row["ORD_PRC_STAT_TCD"] = o.Stat;
                row["ITEM_COD"] = "A" + o.S.Code;
                row["ITEM_ABBR_NM"] = o.S.Name;
                row["ORD_KCD"] = o.Buy ? "10" : "20";
                row["ORD_BNS_TCD"] = o.AtMarket ? "020" : "010";
                row["ORD_UPR"] = ((long)o.Price).ToString();
                row["CLSN_UPR"] = o.Filled > 0 ? ((long)(o.Amount / o.Filled)).ToString() : "0";
                row["ORD_Q"] = o.Qty.ToString();
                row["CLSN_Q"] = o.Filled.ToString();
                row["ORD_RQ"] = o.Left.ToString();
                row["ORD_DTTM"] = o.Time.ToString("HHmmss");
            }
        }

        /// <summary>Cash (today, D+1, D+2, orderable) and holdings valued at the current price; with fees asked
        /// for (Y), the value is net of the fee and tax a sale would cost. Holdings sold out today show with
        /// no book amount.</summary>
        void Balance(Account a, bool withFees, string key, int count, Reply r)
        {
            var rows = r.Page(a.Holdings.Values.Where(h => h.Qty > 0 || h.SoldQty > 0).OrderBy(h => h.S.Code).ToList(), key, count);
            var head = r.One("OutRec1");
            head["AC_TDA"] = head["D1_ESTI_DA"] = a.Deposit.ToString();
            head["D2_ESTI_DA"] = ((long)(a.Deposit + a.Settling)).ToString();
            head["ORD_ABLE_CSH"] = ((long)Able(a)).ToString();
            head["AC_TSBA"] = ((long)a.Holdings.Values.Sum(h => h.Cost)).ToString();
            head["RECNM"] = rows.Count.ToString();
            foreach (Holding h in rows)
            {
                double price = h.S.Price, value = h.Qty * price;
                if (withFees)
                    value -= Math.Floor(value * Fee) + Math.Floor(value * Tax);
                var row = r.Row("OutRec2");
                row["ITEM_COD"] = "A" + h.S.Code;
                row["ITEM_NM"] = h.S.Name;
                row["BNS_BAL_Q"] = h.Qty.ToString();
                row["BNS_ABLE_Q"] = Sellable(a, h.S).ToString();
                row["BUY_UPR"] = h.Qty > 0 ? (h.Cost / h.Qty).ToString("0.00", CultureInfo.InvariantCulture) : "0";
                row["STK_CRPR"] = ((long)price).ToString();
                row["ACBK_A"] = ((long)h.Cost).ToString();
                row["STK_EA"] = ((long)value).ToString();
                row["EV_PL_A"] = ((long)(value - h.Cost)).ToString();
                row["ERN_R"] = h.Cost > 0 ? (100 * (value - h.Cost) / h.Cost).ToString("0.00", CultureInfo.InvariantCulture) : "0";
                row["RLZ_PL_A"] = ((long)h.Realized).ToString();
                row["SEL_UPR"] = h.SoldQty > 0 ? ((long)(h.SoldAmount / h.SoldQty)).ToString() : "0";
                row["TDY_CLSN_SEL_Q"] = h.SoldQty.ToString();
            }
        }
    }
}
