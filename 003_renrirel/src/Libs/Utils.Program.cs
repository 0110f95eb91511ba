using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Forms;
using Newtonsoft.Json.Linq;

namespace CommonControlLibrary
{
    /// <summary>The program's (003) helpers beside the ones it shares with the starter (Utils.cs).</summary>
    public static partial class Utils
    {
        #region numbers and dates
        // Broker fields come as text such as "+0012300", " 1,234.5" or "": anything unparsable is 0.
        public static double ToDouble(string s)
        {
            if (s == null) return 0;
            double d;
            return double.TryParse(s.Replace(",", "").Trim(), NumberStyles.Float, CultureInfo.InvariantCulture, out d) ? d : 0;
        }

        public static long ToLong(string s)
        {
            double d = ToDouble(s);
            return d >= long.MaxValue || d <= long.MinValue ? 0 : (long)d;
        }

        public static int ToInt(string s)
        {
            long l = ToLong(s);
            return l > int.MaxValue || l < int.MinValue ? 0 : (int)l;
        }

        /// <summary>The number with <paramref name="point"/> decimals and thousands separators; "1234.567" → "1,234.57".</summary>
        public static string ATO_PFS(string s, int point)
        {
            return ATOF(s, point).ToString("N" + point, CultureInfo.InvariantCulture);
        }

        /// <summary>Parses <paramref name="s"/> with the exact format; default(DateTime) when it does not match.</summary>
        public static DateTime ConvertStringDateTime(this string s, string format)
        {
            DateTime dt;
            return DateTime.TryParseExact(s, format, CultureInfo.InvariantCulture, DateTimeStyles.None, out dt) ? dt : default(DateTime);
        }

        // 만 (10^4), 억 (10^8), 조 (10^12): the value is divided by the largest unit it reaches.
        static readonly (long unit, string name)[] KoreanUnits = { (1000000000000L, "조"), (100000000L, "억"), (10000L, "만") };

        /// <summary>Splits a value into a scaled number and its Korean unit: 123456789 → 1 and "억".</summary>
        public static void GetValueByUnit(long value, ref long divided, ref string unit)
        {
            divided = value;
            unit = "";
            foreach (var u in KoreanUnits)
            {
                if (Math.Abs(value) >= u.unit)
                {
                    divided = value / u.unit;
                    unit = u.name;
                    return;
                }
            }
        }

        public static void GetValueByUnit(double value, out long divided, out string unit)
        {
            divided = 0; unit = "";
            GetValueByUnit(Convert.ToInt64(value), ref divided, ref unit);
        }
        #endregion

        #region ticks (Korean stock market price units)
        // Price unit by price band: KOSPI goes up to 1,000 won a tick, KOSDAQ stops at 100 from 50,000.
        static readonly double[] TickBands = { 1000, 5000, 10000, 50000, 100000, 500000 };
        static readonly double[] KospiTicks = { 1, 5, 10, 50, 100, 500, 1000 };
        static readonly double[] KosdaqTicks = { 1, 5, 10, 50, 100, 100, 100 };

        static double TickOf(double price, bool kosdaq, bool below)
        {
            double[] ticks = kosdaq ? KosdaqTicks : KospiTicks;
            int i = 0;
            while (i < TickBands.Length && (below ? price > TickBands[i] : price >= TickBands[i])) i++;
            return ticks[i];
        }

        /// <summary>
        /// The tick size at a price: mode 1 for a step up (the band the price is in), mode 2 for a step
        /// down (the band just below, so 1,000 steps down by 1 to 999). KOSPI bands.
        /// </summary>
        public static double GetTick(double price, int mode)
        {
            return TickOf(price, false, mode == 2);
        }

        /// <summary>
        /// Rounds a price down to a valid order price of the market ("KOSDAQ"; anything else is KOSPI):
        /// 12,345 → 12,300; 123,456 → 123,000 on KOSPI, 123,400 on KOSDAQ.
        /// </summary>
        public static double MakeTickPrice(this double price, string market)
        {
            if (double.IsNaN(price) || double.IsInfinity(price)) return price;
            bool kosdaq = market != null && market.ToUpperInvariant().Contains("KOSDAQ");
            double tick = TickOf(price, kosdaq, false);
            return Math.Floor(price / tick + 1e-9) * tick;
        }
        #endregion

        #region statistics
        /// <summary>Period-to-period returns, same length as the prices: r[0] = 0, r[i] = p[i] / p[i-1] - 1.</summary>
        public static double[] CalculateProfits(double[] prices)
        {
            double[] r = new double[prices.Length];
            for (int i = 1; i < prices.Length; i++)
                r[i] = prices[i] / prices[i - 1] - 1;
            return r;
        }

        /// <summary>Beta of <paramref name="a"/> against <paramref name="b"/>: Cov(a, b) / Var(b).</summary>
        public static double Beta(double[] a, double[] b)
        {
            if (a.Length != b.Length) throw new ArgumentException("two parameters must be same length.");
            double ma = a.Average(), mb = b.Average();
            double cov = 0, var = 0;
            for (int i = 0; i < a.Length; i++)
            {
                cov += (a[i] - ma) * (b[i] - mb);
                var += (b[i] - mb) * (b[i] - mb);
            }
            return cov / var;
        }

        /// <summary>Population standard deviation (divides by n), as Bollinger bands use it.</summary>
        public static double StandardDeviation(double[] values)
        {
            double m = values.Average();
            return Math.Sqrt(values.Sum(v => (v - m) * (v - m)) / values.Length);
        }

        /// <summary>Element-wise union of two series: a's value where it is a number, else b's (NaN where neither is).</summary>
        public static double[] UnionDoubleArray(double[] a, double[] b)
        {
            double[] r = new double[Math.Max(a.Length, b.Length)];
            for (int i = 0; i < r.Length; i++)
            {
                double x = i < a.Length ? a[i] : double.NaN;
                r[i] = !double.IsNaN(x) ? x : i < b.Length ? b[i] : double.NaN;
            }
            return r;
        }
        #endregion

        #region text, json, network
        public static bool ContainNull(byte[] bytes)
        {
            return bytes != null && bytes.Contains((byte)0);
        }

        public static bool IsNullOrEmpty(JToken token)
        {
            return token == null || token.Type == JTokenType.Null || token.Type == JTokenType.Undefined
                || (token.Type == JTokenType.String && string.IsNullOrEmpty((string)token))
                || (token.HasValues == false && (token.Type == JTokenType.Array || token.Type == JTokenType.Object));
        }

        const string Chosung = "ㄱㄲㄴㄷㄸㄹㅁㅂㅃㅅㅆㅇㅈㅉㅊㅋㅌㅍㅎ";

        /// <summary>The initial consonant of each Hangul syllable ("삼성전자" → "ㅅㅅㅈㅈ"); other characters stay.</summary>
        public static string GetChosungString(string s)
        {
            if (s == null) return "";
            var sb = new StringBuilder(s.Length);
            foreach (char c in s)
                sb.Append(c >= '가' && c <= '힣' ? Chosung[(c - '가') / 588] : c);
            return sb.ToString();
        }

        /// <summary>The local IPv4 address that routes to the middle server (Defs.Server_Ip); 127.0.0.1 if none.</summary>
        public static string GetIPAddress()
        {
            try
            {
                using (var s = new Socket(AddressFamily.InterNetwork, SocketType.Dgram, ProtocolType.Udp))
                {
                    s.Connect(Defs.Server_Ip, Defs.Server_Port);
                    return ((IPEndPoint)s.LocalEndPoint).Address.ToString();
                }
            }
            catch (Exception)
            {
                return IPAddress.Loopback.ToString();
            }
        }

        /// <summary>GET; headers are added as given, query pairs appended to the url. Null on any failure.</summary>
        public static Task<string> HttpGet(string url, List<(string, string)> headers = null, Dictionary<string, string> query = null, int timeoutSec = 30)
        {
            if (query != null && query.Count > 0)
                url += (url.Contains("?") ? "&" : "?") + string.Join("&", query.Select(q => Uri.EscapeDataString(q.Key) + "=" + Uri.EscapeDataString(q.Value ?? "")));
            return Send(new HttpRequestMessage(HttpMethod.Get, url), headers, timeoutSec);
        }

        /// <summary>POST of a body (none if null), JSON unless mediaType says otherwise; headers are added as given. Null on any failure.</summary>
        public static Task<string> HttpPost(string url, List<(string, string)> headers = null, string body = null, int timeoutSec = 30, string mediaType = "application/json")
        {
            var req = new HttpRequestMessage(HttpMethod.Post, url);
            if (body != null) req.Content = new StringContent(body, Encoding.UTF8, mediaType);
            return Send(req, headers, timeoutSec);
        }

        static async Task<string> Send(HttpRequestMessage req, List<(string, string)> headers, int timeoutSec)
        {
            try
            {
                using (var client = new HttpClient { Timeout = TimeSpan.FromSeconds(timeoutSec) })
                using (req)
                {
                    if (headers != null)
                        foreach (var (name, value) in headers)
                            req.Headers.TryAddWithoutValidation(name, value);
                    using (var resp = await client.SendAsync(req).ConfigureAwait(false))
                    {
                        if (!resp.IsSuccessStatusCode) return null;
                        return await resp.Content.ReadAsStringAsync().ConfigureAwait(false);
                    }
                }
            }
            catch (Exception)
            {
                return null;
            }
        }
        #endregion

        #region controls
        /// <summary>Turns the protected DoubleBuffered of a control on or off.</summary>
        public static void DoubleBuffered(Control control, bool enabled)
        {
            typeof(Control).GetProperty("DoubleBuffered", BindingFlags.Instance | BindingFlags.NonPublic)
                .SetValue(control, enabled, null);
        }

        /// <summary>Selects the whole text of the editor that was clicked, so typing replaces it.</summary>
        public static void EditBlocking(object sender)
        {
            sender?.GetType().GetMethod("SelectAll", Type.EmptyTypes)?.Invoke(sender, null);
        }
        #endregion
    }
}
