/*
 * Checks the shared helper classes of CommonControlLibrary as the program compiles them: number
 * and date parsing of broker text, splitting into Korean units, tick rounding, return statistics,
 * text and packet checks, the INI file, sortable binding lists and the HTTP helpers. The extern
 * alias picks the program's copy of the library, and U is a short name for its Utils. Each test
 * stands alone. Only the INI and HTTP tests touch the disk or the network, and they use a temp
 * path and a loopback port.
 */
extern alias program;
using System;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading.Tasks;
using Newtonsoft.Json.Linq;
using renrirel.Libs;
using Xunit;
// Both programs compile a CommonControlLibrary.Utils; the program's (003) is the one tested here.
using program::CommonControlLibrary;
using U = program::CommonControlLibrary.Utils;

namespace renrirel.Tests
{
    public class SharedClassesTests
    {
        [Fact]
        public void Broker_text_converts_to_numbers_and_dates()
        {
            // Signs, leading zeros, spaces and thousands separators are stripped before parsing;
            // ToLong truncates -42.9 toward zero, and text that does not parse, or null, gives 0.
            Assert.Equal(12300, U.ToDouble("+0012300"));
            Assert.Equal(1234.5, U.ToDouble(" 1,234.5 "));
            Assert.Equal(-42, U.ToLong("-42.9"));
            Assert.Equal(0, U.ToInt("abc"));
            Assert.Equal(0, U.ToInt(null));
            // Rounds to the given number of decimals and groups thousands: 1234.567 at 2 places
            // gives 1,234.57.
            Assert.Equal("1,234.57", U.ATO_PFS("1234.567", 2));

            Assert.Equal(new DateTime(2024, 3, 5, 9, 30, 0), U.ConvertStringDateTime("2024-03-05 09:30", "yyyy-MM-dd HH:mm"));
            // Parts missing from the format take their defaults, so a year and month give the
            // first of that month at midnight.
            Assert.Equal(new DateTime(2024, 3, 1), "2024-03".ConvertStringDateTime("yyyy-MM"));
            // Text that does not match the format yields default(DateTime) instead of throwing.
            Assert.Equal(default(DateTime), U.ConvertStringDateTime("05/03/2024", "yyyy-MM-dd"));
        }

        /// <summary>
        /// Each row holds a value, its whole count in the largest Korean unit it reaches, and that
        /// unit. Division truncates, so 12345 gives 1 and -250000000 gives -2, while values under
        /// 10,000 come back unchanged with an empty unit.
        /// </summary>
        [Theory]
        [InlineData(999L, 999L, "")]
        [InlineData(12345L, 1L, "만")]
        [InlineData(123456789L, 1L, "억")]
        [InlineData(-250000000L, -2L, "억")]
        [InlineData(3200000000000L, 3L, "조")]
        public void Values_split_into_korean_units(long value, long expected, string unit)
        {
            long divided = 0; string u = null;
            U.GetValueByUnit(value, ref divided, ref u);
            Assert.Equal((expected, unit), (divided, u));
            // The double overload with out parameters must agree with the long overload with ref
            // parameters.
            U.GetValueByUnit((double)value, out long d2, out string u2);
            Assert.Equal((expected, unit), (d2, u2));
        }

        /// <summary>
        /// Prices round down to the market's tick: 999.7 gives 999 and 4999 gives 4995. Above
        /// 100,000 the same price steps more coarsely on KOSPI than on KOSDAQ, so 123456 gives
        /// 123000 against 123400.
        /// </summary>
        [Theory]
        [InlineData(999.7, "KOSPI", 999)]
        [InlineData(4999, "KOSPI", 4995)]
        [InlineData(12345, "KOSPI", 12300)]
        [InlineData(123456, "KOSPI", 123000)]
        [InlineData(123456, "KOSDAQ", 123400)]
        [InlineData(654321, "KOSPI", 654000)]
        [InlineData(654321, "KOSDAQ", 654300)]
        public void Prices_round_down_to_the_market_tick(double price, string market, double expected)
        {
            Assert.Equal(expected, U.MakeTickPrice(price, market));
            Assert.Equal(expected, price.MakeTickPrice(market));
        }

        [Fact]
        public void Tick_steps_up_in_the_price_band_and_down_in_the_band_below()
        {
            // The second argument picks the band: 1 gives the tick of the band the price starts,
            // and 2 gives the tick of the band just below. At 1000 that is 5 against 1, and at
            // 50000 it is 100 against 50.
            Assert.Equal(5, U.GetTick(1000, 1));
            Assert.Equal(1, U.GetTick(1000, 2));
            Assert.Equal(100, U.GetTick(50000, 1));
            Assert.Equal(50, U.GetTick(50000, 2));
            Assert.Equal(1000, U.GetTick(500000, 1));
        }

        [Fact]
        public void Returns_beta_and_deviation()
        {
            // Each return is the change from the previous price divided by that price, and the
            // first is 0: 100 to 110 is 0.1, and 110 to 99 is -0.1. Rounding to 10 places removes
            // float noise.
            Assert.Equal(new[] { 0, 0.1, -0.1 }, U.CalculateProfits(new[] { 100.0, 110, 99 }).Select(x => Math.Round(x, 10)));
            double[] market = { 0, 0.01, -0.02, 0.03 };
            // A series that moves exactly twice the market plus a constant has beta 2, since the
            // constant adds no covariance; a single pair has no variance and gives NaN.
            Assert.Equal(2, U.Beta(market.Select(x => 2 * x + 0.001).ToArray(), market), 10);
            Assert.True(double.IsNaN(U.Beta(new[] { 0.0 }, new[] { 0.0 })));
            // The population deviation: the mean is 5, the squared deviations sum to 32, 32/8 = 4,
            // and the root is 2.
            Assert.Equal(2, U.StandardDeviation(new double[] { 2, 4, 4, 4, 5, 5, 7, 9 }), 10);
            // Bollinger top = mean + 2 deviations of the window: mean 5, deviation 2 → 9.
            Assert.Equal(9, Indexing.Bollingerband_TOP(new double[] { 2, 4, 4, 4, 5, 5, 7, 9 }, 8, 2).Last(), 10);
            // The first array's values win; its NaN slots and its missing tail are filled from the
            // second, so {1,NaN,NaN} with {9,2,NaN,4} gives {1,2,NaN,4}.
            Assert.Equal(new[] { 1, 2, double.NaN, 4 }, U.UnionDoubleArray(new[] { 1, double.NaN, double.NaN }, new[] { 9, 2, double.NaN, 4 }));
        }

        [Fact]
        public void Text_and_packet_checks()
        {
            // Hangul syllables become their initial consonants, while spaces, letters and digits
            // pass through unchanged.
            Assert.Equal("ㅅㅅㅈㅈ A1", U.GetChosungString("삼성전자 A1"));
            // True when any byte is zero.
            Assert.True(U.ContainNull(new byte[] { 65, 0, 66 }));
            Assert.False(U.ContainNull(new byte[] { 65, 66 }));
            // Null, an empty string, an empty array and a missing key count as empty; a non-empty
            // string and the number 0 do not.
            var obj = JObject.Parse("{\"a\":null,\"b\":\"\",\"c\":[],\"d\":\"x\",\"e\":0}");
            Assert.Equal(new[] { true, true, true, false, false, true },
                new[] { "a", "b", "c", "d", "e", "missing" }.Select(k => U.IsNullOrEmpty(obj[k])));
        }

        [Fact]
        public void Ini_settings_survive_save_and_reload()
        {
            // The GUID folder does not exist yet, and nothing in the test creates it, so the save
            // has to make it; each run starts with no file.
            string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + "/setting.ini");
            var ini = new IniFile(path);
            // A key that is not there falls back to the default passed to ToBool.
            Assert.True(ini["SET"]["ISMDI"].ToBool(true));
            ini["SET"]["ISMDI"] = false;
            ini["SET"]["INICODE"] = "005930";
            // Ints, doubles, a date string and a Korean key are all written and then read back
            // through the typed getters.
            ini["FILTER"]["VALUE_DEBIT"] = 200;
            ini["FILTER"]["VALUE_RATIO_FROM"] = -5.5;
            ini["FILTER"]["시간From"] = "2024-01-02 09:00:00";
            ini.Save(FileMode.Create);

            var back = new IniFile(path);
            Assert.False(back["SET"]["ISMDI"].ToBool(true));
            Assert.Equal("005930", back["SET"]["INICODE"].Value);
            Assert.Equal(200, back["FILTER"]["VALUE_DEBIT"].ToInt(1));
            Assert.Equal(-5.5, back["FILTER"]["VALUE_RATIO_FROM"].ToDouble(0));
            Assert.Equal("2024-01-02 09:00:00", back["FILTER"]["시간From"].Value);
            // A key that was never saved returns the default passed in, and a missing section
            // gives a null Value instead of throwing.
            Assert.Equal(3, back["FILTER"]["VALUE_PROFIT"].ToInt(3));
            Assert.Null(back["NONE"]["X"].Value);
        }

        [Fact]
        public void Bound_lists_sort_by_a_column()
        {
            // The rows start as B, A, C with quantities 2, 3, 1, so ascending qty gives C, B, A
            // and descending gives A, B, C.
            var list = new SortableBindingList<JanRow> { new JanRow { code = "B", qty = 2 }, new JanRow { code = "A", qty = 3 }, new JanRow { code = "C", qty = 1 } };
            // The sort goes through IBindingList.ApplySort with a property descriptor, which is
            // how a bound grid sorts a column.
            var prop = TypeDescriptor.GetProperties(typeof(JanRow))["qty"];
            ((IBindingList)list).ApplySort(prop, ListSortDirection.Ascending);
            Assert.Equal("CBA", string.Concat(list.Select(x => x.code)));
            ((IBindingList)list).ApplySort(prop, ListSortDirection.Descending);
            Assert.Equal("ABC", string.Concat(list.Select(x => x.code)));
        }

        public class JanRow { public string code { get; set; } public int qty { get; set; } }

        [Fact]
        public async Task Http_sends_headers_and_json_and_gives_null_on_failure()
        {
            int port;
            // Opening a listener on port 0 takes a free port; it is stopped again so HttpListener,
            // which cannot pick a port itself, can use it.
            var probe = new TcpListener(IPAddress.Loopback, 0); probe.Start(); port = ((IPEndPoint)probe.LocalEndpoint).Port; probe.Stop();
            var listener = new HttpListener();
            listener.Prefixes.Add($"http://127.0.0.1:{port}/");
            listener.Start();
            try
            {
                var served = Task.Run(async () =>
                {
                    for (int i = 0; i < 2; i++)
                    {
                        var ctx = await listener.GetContextAsync();
                        string body = new StreamReader(ctx.Request.InputStream).ReadToEnd();
                        // Echoes the method, the access_token header, the content type without its
                        // charset, and the body, or answers 404 for /missing. It serves exactly
                        // two requests, then ends.
                        string reply = ctx.Request.Url.AbsolutePath == "/missing" ? null
                            : $"{ctx.Request.HttpMethod} {ctx.Request.Headers["access_token"]} {ctx.Request.ContentType?.Split(';')[0]} {body}";
                        ctx.Response.StatusCode = reply == null ? 404 : 200;
                        var bytes = System.Text.Encoding.UTF8.GetBytes(reply ?? "");
                        ctx.Response.OutputStream.Write(bytes, 0, bytes.Length);
                        ctx.Response.Close();
                    }
                });
                var headers = new System.Collections.Generic.List<(string, string)> { ("access_token", "T1") };
                // The tuples go out as request headers and the string as a JSON body, as the
                // echoed text shows.
                Assert.Equal("POST T1 application/json {\"id\":\"a\"}", await U.HttpPost($"http://127.0.0.1:{port}/user/signin", headers, "{\"id\":\"a\"}", 5));
                // A 404 reply gives null instead of the empty body or an exception.
                Assert.Null(await U.HttpGet($"http://127.0.0.1:{port}/missing", null, null, 5));
                await served;
            }
            finally { listener.Close(); }
            // Once the listener is closed nothing answers on the port, and the call still returns
            // null instead of throwing.
            Assert.Null(await U.HttpGet($"http://127.0.0.1:{port}/gone", null, null, 2));
        }
    }
}
