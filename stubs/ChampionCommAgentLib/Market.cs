// Stand-in for the broker's market data service, part of the ChampionCommAgent stand-in. Its store: the stock
// master (mst/stkcode.cod, the fixed-width file the program also reads), the sector masters, and market.csv with
// daily candles and the minute candles of the last stored session. Today's session (the real date) replays that
// session's minute closes backwards and forwards: the part of the day already gone at start-up at once, then one
// trade per tick. Quotes, order books, trades, investor flows and charts are all worked out from this.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;

namespace ChampionCommAgentLib
{
    sealed class Bar
    {
        public DateTime Time;
        public double Open, High, Low, Close;
        public long Volume;
        public bool Up;
    }

    sealed class Instrument
    {
        public string Code, Name, Isin;
        public int Market;
        public bool IsIndex;
        public string Margin = "";
        public long Shares, Eps, Bps;
        public readonly List<Bar> Daily = new List<Bar>(), Minutes = new List<Bar>(), Trades = new List<Bar>();
        public int Step;
        public long[] LastOfferRest = new long[10], LastBidRest = new long[10];

        /// <summary>The base price (기준가): the last stored session's close.</summary>
        public double Base => Daily[Daily.Count - 1].Close;
        public double Price => Trades.Count > 0 ? Trades[Trades.Count - 1].Close : Base;
        public bool Up => Trades.Count == 0 || Trades[Trades.Count - 1].Up;
        public double Upper => IsIndex ? 0 : Math.Floor(Base * 1.3 / Tick(Base * 1.3)) * Tick(Base * 1.3);
        public double Lower => IsIndex ? 0 : Math.Ceiling(Base * 0.7 / Tick(Base * 0.7)) * Tick(Base * 0.7);

        /// <summary>The price step (호가단위) at a price.</summary>
        public static double Tick(double p) =>
            p < 2000 ? 1 : p < 5000 ? 5 : p < 20000 ? 10 : p < 50000 ? 50 : p < 200000 ? 100 : p < 500000 ? 500 : 1000;

        /// <summary>Today's candle, or null before the first trade.</summary>
        public Bar Today => Trades.Count == 0 ? null : new Bar
        {
            Time = Trades[0].Time.Date, Open = Trades[0].Open, Close = Price,
            High = Trades.Max(t => t.High), Low = Trades.Min(t => t.Low), Volume = Trades.Sum(t => t.Volume)
        };

        /// <summary>Next trade of the replay: the last session's minute closes, from its end back to its start and on.</summary>
        public void Trade(DateTime time)
        {
            // Unlike the live feed, each trade replays a stored minute close, walking the minutes
            // back and forth with period 2n − 2. With n = 4 minutes, Step 0 to 5 picks minutes 3,
            // 2, 1, 0, 1, 2, and then repeats. This needs at least two stored minutes. Each
            // trade's volume is a third of that minute's volume, and never less than 1.
            int n = Minutes.Count, p = Step++ % (2 * n - 2), i = p < n ? n - 1 - p : p - (n - 1);
            double price = Minutes[i].Close;
            Trades.Add(new Bar { Time = time, Open = price, High = price, Low = price, Close = price, Volume = Math.Max(1, Minutes[i].Volume / 3), Up = price >= Price });
        }
    }

    sealed class Market
    {
        const string FillZero = "000000000";
        readonly Dictionary<string, Instrument> codes = new Dictionary<string, Instrument>();

        public Market(string mstFolder, string storeFile)
        {
            foreach (string line in File.ReadAllLines(Path.Combine(mstFolder, "stkcode.cod"), Encoding.UTF8))
            {
                string t = line.TrimEnd();
                if (t.Length < 144)
                    continue;
                int m = t.Length - 138; // the columns after the name, as the program reads them
                codes[t.Substring(0, 6)] = new Instrument
                {
                    Code = t.Substring(0, 6), Name = t.Substring(6, m - 6).Trim(), Market = t[m] - '0',
                    Isin = t.Substring(m + 1, 12), Margin = t.Substring(m + 13, 1), Shares = long.Parse(t.Substring(m + 17, 15)),
                    Eps = long.Parse(t.Substring(m + 48, 10)), Bps = long.Parse(t.Substring(m + 58, 10))
                };
            }
            foreach (var (file, market) in new[] { ("kspicode.cod", 1), ("ksdicode.cod", 2) })
                foreach (string line in File.ReadAllLines(Path.Combine(mstFolder, file), Encoding.UTF8).Where(l => l.Length > 3))
                    codes[line.Substring(0, 3)] = new Instrument { Code = line.Substring(0, 3), Name = line.Substring(3).Trim(), Market = market, IsIndex = true };

            Instrument s = null;
            List<Bar> bars = null;
            string day = "";
            foreach (string line in File.ReadLines(storeFile))
            {
                string[] f = line.Split(line.StartsWith("#") ? ' ' : ',');
                if (line.StartsWith("#D ") || line.StartsWith("#M "))
                {
                    s = codes[f[1]];
                    bars = f[0] == "#D" ? s.Daily : s.Minutes;
                    day = f.Length > 2 ? f[2] : "";
                }
                else if (!line.StartsWith("#") && f.Length == 6)
                    bars.Add(new Bar
                    {
                        Time = DateTime.ParseExact(day + f[0], day.Length > 0 ? "yyyyMMddHHmm" : "yyyyMMdd", CultureInfo.InvariantCulture),
                        Open = D(f[1]), High = D(f[2]), Low = D(f[3]), Close = D(f[4]), Volume = long.Parse(f[5])
                    });
            }

            // The part of today's session already gone: three trades a minute from 09:00 to 15:19.
            DateTime open = DateTime.Today.AddHours(9);
            int minutes = (int)Math.Max(0, Math.Min(380, (DateTime.Now - open).TotalMinutes));
            foreach (Instrument i in codes.Values)
                for (int k = 0; k < minutes * 3; k++)
                    i.Trade(open.AddSeconds(k * 20));
        }

        static double D(string s) => double.Parse(s, CultureInfo.InvariantCulture);

        /// <summary>A stock or sector by its code, its code behind the sector prefix or a leading 'A', or its ISIN.</summary>
        public Instrument Find(string code)
        {
            code = (code ?? "").Trim();
            if (code.Length == 12 && code.StartsWith(FillZero))
                code = code.Substring(9);
            else if (code.Length == 7 && code[0] == 'A')
                code = code.Substring(1);
            return codes.TryGetValue(code, out var s) ? s : codes.Values.FirstOrDefault(i => i.Isin == code);
        }

        /// <summary>
        /// Unlike the exchange, which trades only during session hours, every call adds one trade
        /// to every stock and sector at the current time, whatever the hour or day.
        /// </summary>
        public void Step()
        {
            DateTime now = DateTime.Now;
            foreach (Instrument s in codes.Values)
                s.Trade(now);
        }

        /// <summary>A price as the broker sends it: sector indexes ×100.</summary>
        static string P(Instrument s, double v) => ((long)Math.Round(s.IsIndex ? v * 100 : v)).ToString();

        static string Sign(Instrument s, double price) =>
            !s.IsIndex && price >= s.Upper ? "1" : !s.IsIndex && price <= s.Lower ? "4" : price > s.Base ? "2" : price < s.Base ? "5" : "3";

        /// <summary>Answers the market TRs; false for a TR that is not one.</summary>
        public bool Answer(string tr, Func<string, string> input, string key, int count, Reply r)
        {
            switch (tr)
            {
                case "stscur":
                case "stmst2":
                case "stpbid":
                case "msvstbid":
                case "dnewjtu":
                    Instrument s = Find(input("SCODE"));
                    if (s == null)
                        return r.Fail("종목코드를 확인하세요: " + input("SCODE"));
                    if (tr == "stscur" || tr == "stmst2")
                        Quote(s, r.One("OutRec1"));
                    else if (tr == "stpbid")
                        foreach (var f in BookFields(s, null, false))
                            r.One("OutRec1")[f.Key] = f.Value;
                    else if (tr == "msvstbid")
                        Tape(s, key, int.TryParse(input("LCNT"), out int n) ? n : count, r);
                    else
                        Flows(s, key, count, r);
                    break;
                case "msvctstk":
                case "msvctup":
                    bool index = tr == "msvctup";
                    Instrument c = Find(input(index ? "sSupcode" : "sShcode"));
                    if (c == null || c.IsIndex != index)
                        return r.Fail("종목코드를 확인하세요: " + input(index ? "sSupcode" : "sShcode"));
                    string next = input("sNxtkey");
                    Chart(c, input("sTerm"), input(index ? "sUnit" : "sTick"), input("sStrtDate"),
                        int.TryParse(input("sReqcnt"), out int size) ? size : count, next.Length > 0 ? next : key, r, index ? "OutRec2" : "OutRec3");
                    break;
                default:
                    return false;
            }
            if (r.Message.Length == 0)
                r.Message = "조회가 완료되었습니다.";
            return true;
        }

        void Quote(Instrument s, Dictionary<string, string> o)
        {
            Bar today = s.Today;
            double price = s.Price;
            long volume = today?.Volume ?? 0, value = (long)(s.Trades.Sum(t => t.Close * t.Volume) / 1000000);
            o["SNAME"] = s.Name;
            o["LCPRICE"] = P(s, price);
            o["LDIFF"] = P(s, price - s.Base);
            o["LOPRICE"] = P(s, today?.Open ?? 0);
            o["LHPRICE"] = P(s, today?.High ?? 0);
            o["LLPRICE"] = P(s, today?.Low ?? 0);
            o["LVOLUME"] = volume.ToString();
            o["LVALUE"] = value.ToString();
            o["LULIMITPRICE"] = P(s, s.Upper);
            o["LLLIMITPRICE"] = P(s, s.Lower);
            o["lBPrice"] = P(s, s.Base);
            o["lcnt"] = (s.Trades.LastOrDefault()?.Volume ?? 0).ToString();
            o["lregnum"] = s.Trades.Count.ToString();
            if (s.IsIndex)
                return;
            o["capital"] = ((long)(s.Shares * price)).ToString(); // market value
            o["lEps"] = s.Eps.ToString();
            o["lBps"] = s.Bps.ToString();
            o["lPer"] = s.Eps > 0 ? ((long)(price / s.Eps * 100)).ToString() : "0";
            o["lPbr"] = s.Bps > 0 ? ((long)(price / s.Bps * 100)).ToString() : "0";
            o["cmoneyclass"] = s.Margin;
            o["cplacegubun"] = s.Market.ToString();
        }

        /// <summary>A trade push: the stock's tick (id 101), or the sector index (id 102, index ×100).</summary>
        public Dictionary<string, string> TradeFields(Instrument s)
        {
            var o = new Dictionary<string, string>();
            Quote(s, o);
            Bar last = s.Trades.LastOrDefault();
            double price = s.Price, tick = Instrument.Tick(price);
            o["SCODE"] = s.Code;
            o["LTIME"] = (last?.Time ?? DateTime.Now).ToString("HHmmss");
            o["CPCHECK"] = Sign(s, price);
            o["LIndex"] = o["LCPRICE"];
            o["LDIFFRATE"] = (100 * (price - s.Base) / s.Base).ToString("0.00", CultureInfo.InvariantCulture);
            o["WTRADEGUBUN"] = s.Up ? "+" : "-";
            o["LCURVOLUME"] = (last?.Volume ?? 0).ToString();
            o["CMARKETGUBUN"] = o["CGISE"] = s.Market.ToString();
            if (!s.IsIndex)
            {
                o["LOFFER1"] = P(s, s.Up ? price : price + tick);
                o["LBID1"] = P(s, s.Up ? price - tick : price);
                long bought = s.Trades.Where(t => t.Up).Sum(t => t.Volume), sold = s.Trades.Where(t => !t.Up).Sum(t => t.Volume);
                o["LCURSTRENGTH"] = (sold > 0 ? 100.0 * bought / sold : 0).ToString("0.00", CultureInfo.InvariantCulture);
                long volume = s.Trades.Sum(t => t.Volume);
                o["LAVGPRICE"] = volume > 0 ? ((long)(s.Trades.Sum(t => t.Close * t.Volume) / volume)).ToString() : "0";
            }
            return o;
        }

        /// <summary>The order book around the last trade: ten levels a side, the account's resting orders included.
        /// A push (id 21) also carries each level's change since the previous push.</summary>
        public Dictionary<string, string> BookFields(Instrument s, Func<Instrument, bool, double, long> resting, bool push)
        {
            var o = new Dictionary<string, string>();
            double price = s.Price, tick = Instrument.Tick(price);
            double offer = s.Up ? price : price + tick, bid = s.Up ? price - tick : price;
            long offers = 0, bids = 0, offerChange = 0, bidChange = 0;
            for (int i = 0; i < 10; i++)
            {
                double op = offer + i * tick, bp = bid - i * tick;
                bool oIn = op <= s.Upper, bIn = bp >= s.Lower && bp > 0;
                long oq = oIn ? Depth(s, i, 0) + (resting?.Invoke(s, false, op) ?? 0) : 0;
                long bq = bIn ? Depth(s, i, 1) + (resting?.Invoke(s, true, bp) ?? 0) : 0;
                o["LOFFER" + (i + 1)] = oIn ? P(s, op) : "0";
                o["LBID" + (i + 1)] = bIn ? P(s, bp) : "0";
                o["LOFFERREST" + (i + 1)] = oq.ToString();
                o["LBIDREST" + (i + 1)] = bq.ToString();
                if (push)
                {
                    o["LPREOFFERCHA" + (i + 1)] = (oq - s.LastOfferRest[i]).ToString();
                    o["LPREBIDCHA" + (i + 1)] = (bq - s.LastBidRest[i]).ToString();
                    offerChange += oq - s.LastOfferRest[i];
                    bidChange += bq - s.LastBidRest[i];
                    s.LastOfferRest[i] = oq;
                    s.LastBidRest[i] = bq;
                }
                offers += oq;
                bids += bq;
            }
            o["SCODE"] = s.Code;
            o["LTIME"] = (s.Trades.LastOrDefault()?.Time ?? DateTime.Now).ToString("HHmmss");
            o["DONGSI_GU"] = "0";
            o["LCPRICE"] = P(s, price);
            o["LLSTCPRICE"] = P(s, s.Base);
            o["LTOTOFFERREST"] = o["LTOTOFFER"] = offers.ToString();
            o["LTOTBIDREST"] = o["LTOTBID"] = bids.ToString();
            o["LTOT_PREOFFERCHA"] = o["LTOTOFFERPRE"] = offerChange.ToString();
            o["LTOT_PREBIDCHA"] = o["LTOTBIDPRE"] = bidChange.ToString();
            return o;
        }

        /// <summary>Resting quantity of the other traders at a level: changes with every trade.</summary>
        static long Depth(Instrument s, int level, int side)
        {
            // Unlike a real order book, the other traders' depth is a hash of the code, the trade
            // count, the level and the side, so two requests between ticks see the same depth. (h
            // >> 16) % 50 lies in 0 to 49, which gives 100 to 5000 shares in steps of 100.
            uint h = (uint)(int.Parse(s.Code) * 7919 + s.Trades.Count * 104729 + level * 613 + side * 97) * 2654435761u;
            return 100 * (1 + (h >> 16) % 50);
        }

        /// <summary>Trades newest first: today's, then the last stored session's minutes.</summary>
        void Tape(Instrument s, string key, int count, Reply r)
        {
            var tape = s.Minutes.Concat(s.Trades).ToList();
            var ups = tape.Select((t, i) => i == 0 || t.Close >= tape[i - 1].Close).Reverse().ToList();
            tape.Reverse();
            var page = r.Page(Enumerable.Range(0, tape.Count).ToList(), key, count);
            foreach (int i in page)
            {
                Bar t = tape[i];
                var row = r.Row("OutRec2");
                double tick = Instrument.Tick(t.Close);
                row["LTIME"] = t.Time.ToString("HHmmss");
                row["LCPRICE"] = P(s, t.Close);
                row["LOFFER"] = P(s, ups[i] ? t.Close : t.Close + tick);
                row["LBID"] = P(s, ups[i] ? t.Close - tick : t.Close);
                row["LNETVOLUME"] = t.Volume.ToString();
            }
        }

        /// <summary>Daily net buying by investor group, newest first, worked out from each day's candle: foreigners
        /// and institutions follow the day's move, other companies lean against it. A count of 1 asks for 20 days.</summary>
        void Flows(Instrument s, string key, int count, Reply r)
        {
            var days = s.Daily.Concat(new[] { s.Today }).Where(b => b != null).Reverse().ToList();
            foreach (Bar d in r.Page(days, key, count > 1 ? count : 20))
            {
                double move = (d.Close - d.Open) / d.Open;
                // Unlike real investor statistics, these figures come from the candle alone. The
                // noise lies between −0.100 and 0.099. On a day that rose 2% with zero noise,
                // LVALUE9 is 0.08 of the volume, LVALUE8 is 0.06, LVALUE66 is 0.4 of that, and
                // LVALUE91 is −0.02.
                double noise = ((int)((uint)(d.Time.DayOfYear * 2654435761u + int.Parse(s.Code)) % 200) - 100) / 1000.0;
                var row = r.Row("OutRec1");
                row["LDATE"] = d.Time.ToString("yyyyMMdd");
                row["LVALUE9"] = ((long)(d.Volume * (move * 4 + noise))).ToString();
                row["LVALUE8"] = ((long)(d.Volume * (move * 3 - noise / 2))).ToString();
                row["LVALUE66"] = ((long)(d.Volume * (move * 3 - noise / 2) * 0.4)).ToString();
                row["LVALUE91"] = ((long)(-d.Volume * move)).ToString();
            }
        }

        /// <summary>Candles oldest first up to the start date (or the continuation key): term 0 ticks, 1 minutes,
        /// 2 days, 3 weeks, 4 months, 5 years, 6 seconds; the unit groups ticks, minutes or seconds.</summary>
        void Chart(Instrument s, string term, string unit, string start, int count, string key, Reply r, string record)
        {
            int n = Math.Max(1, int.TryParse(unit, out int u) ? u : 1);
            var intraday = s.Minutes.Concat(s.Trades);
            var daily = s.Daily.Concat(new[] { s.Today }).Where(b => b != null);
            List<Bar> bars;
            switch (term)
            {
                case "0": bars = Group(intraday, (b, i) => i / n); break;
                case "1": bars = Group(intraday, (b, i) => Bucket(b.Time, n * 60)); break;
                case "6": bars = Group(intraday, (b, i) => Bucket(b.Time, n)); break;
                case "3": bars = Group(daily, (b, i) => b.Time.AddDays(-(((int)b.Time.DayOfWeek + 6) % 7)).Ticks); break;
                case "4": bars = Group(daily, (b, i) => b.Time.Year * 100 + b.Time.Month); break;
                case "5": bars = Group(daily, (b, i) => b.Time.Year); break;
                default: bars = daily.ToList(); break;
            }
            DateTime last = DateTime.TryParseExact(start, "yyyyMMdd", null, DateTimeStyles.None, out DateTime d) ? d.AddDays(1) : DateTime.MaxValue;
            if (DateTime.TryParseExact(key, "yyyyMMddHHmmss", null, DateTimeStyles.None, out DateTime k))
                last = k.AddSeconds(1);
            var older = bars.Where(b => b.Time < last).ToList();
            var page = older.Skip(Math.Max(0, older.Count - count)).ToList();
            if (older.Count > page.Count)
            {
                r.Next = "7";
                r.NextKey = older[older.Count - page.Count - 1].Time.ToString("yyyyMMddHHmmss");
            }
            r.One("OutRec1")["sFcnt"] = page.Count.ToString();
            r.One("OutRec1")["sNxtkey"] = r.NextKey;
            foreach (Bar b in page)
            {
                var row = r.Row(record);
                row["SDATE"] = b.Time.ToString("yyyyMMdd");
                row["STIME"] = b.Time.ToString("HHmmss");
                row["SOPEN"] = P(s, b.Open);
                row["SHIGH"] = P(s, b.High);
                row["SLOW"] = P(s, b.Low);
                row["SCLOSE"] = P(s, b.Close);
                row["SVOLUME"] = b.Volume.ToString();
            }
        }

        /// <summary>The start of the span of seconds (counted from 09:00 of its day) that a time falls in.</summary>
        static long Bucket(DateTime t, int seconds) =>
            t.Date.AddHours(9).AddSeconds(Math.Floor((t - t.Date.AddHours(9)).TotalSeconds / seconds) * seconds).Ticks;

        /// <summary>Candles merged by a grouping key, each stamped with its first candle's time.</summary>
        static List<Bar> Group(IEnumerable<Bar> bars, Func<Bar, int, long> key) =>
            bars.Select((b, i) => (b, k: key(b, i))).GroupBy(x => x.k).Select(g => g.Select(x => x.b).ToList()).Select(g => new Bar
            {
                Time = g[0].Time, Open = g[0].Open, Close = g[g.Count - 1].Close,
                High = g.Max(b => b.High), Low = g.Min(b => b.Low), Volume = g.Sum(b => b.Volume)
            }).ToList();
    }
}
