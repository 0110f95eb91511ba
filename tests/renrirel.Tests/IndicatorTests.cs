/*
 * Checks the chart indicators against short price series whose results can be worked out by hand:
 * moving averages, volume averages, RSI, momentum and the swing-point line of InflectionPoint.
 * Bars builds flat candles from a list of closes, and R rounds results to four places so
 * fractional values compare exactly.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using renrirel.Model;
using renrirel.Module;
using renrirel.Structs;
using Xunit;

namespace renrirel.Tests
{
    public class IndicatorTests
    {
        /// <summary>
        /// Each candle's open equals its close, with high and low half a point either side. Without
        /// a volume list, every volume is 0.
        /// </summary>
        static List<CODE_INFO> Bars(double[] closes, long[] vols = null) =>
            closes.Select((c, i) => new CODE_INFO { close = c, open = c, high = c + 0.5, low = c - 0.5, cheVol = vols?[i] ?? 0 }).ToList();

        static double[] R(IEnumerable<double> v) => v.Select(x => Math.Round(x, 4)).ToArray();

        [Fact]
        public void Moving_averages()
        {
            // The expected 15 agrees with a smoothing factor of 2 / (3 + 1) = 0.5 started from the
            // first value: 10 + 0.5 × (20 − 10) = 15.
            Assert.Equal(15, SubIndicator.ExponentialMovingAverage(new List<double> { 10, 20 }, 3));
            // Weights 1, 2 and 3 give (1×1 + 2×2 + 3×3) / (1 + 2 + 3) = 14 / 6.
            Assert.Equal(14 / 6.0, SubIndicator.WeightedMovingAverage(new List<double> { 1, 2, 3 }, 3), 10);
            Assert.Equal(new[] { 3.0, 4 }, Enumerations.TakeLast(new[] { 1.0, 2, 3, 4 }, 2));
            Assert.Equal("지수", MODEL_SubIndicator.MA_TYPE.EXPONENTIAL.GetEnumDescription());

            // Volume bars and their simple averages (volumes are whole numbers read as doubles).
            var v = SubIndicator.Volumes(Bars(new double[] { 1, 1, 1, 1 }, new long[] { 10, 20, 30, 40 }),
                new Dictionary<string, object> { ["이평종류"] = MODEL_SubIndicator.MA_TYPE.STANDARD, ["기간1"] = 2, ["기간2"] = 3, ["기간3"] = 4, ["기간4"] = 5 });
            // The first series is the raw volumes. The next four are the averages over 기간1 to 기간4.
            Assert.Equal(new double[] { 10, 20, 30, 40 }, v[0].values);
            Assert.Equal("단순 2", v[1].name);
            // A period-2 average needs two bars, so the first is NaN, followed by (10 + 20) / 2 =
            // 15, then 25 and 35.
            Assert.Equal(new[] { double.NaN, 15, 25, 35 }, v[1].values);
            // Period 4 fits only at the last bar: (10 + 20 + 30 + 40) / 4 = 25. Period 5 is longer
            // than the four bars, so that series is all NaN.
            Assert.Equal(new[] { double.NaN, double.NaN, double.NaN, 25 }, v[3].values);
            Assert.True(v[4].values.All(double.IsNaN));
        }

        [Fact]
        public void Oscillators()
        {
            var up = Bars(new double[] { 10, 11, 12, 13, 14 });
            var p3 = new Dictionary<string, object> { ["period"] = 3 };
            // Only rises: RS is fixed at 100, so RSI is 100 - 100/101.
            Assert.Equal(new[] { double.NaN, double.NaN, 99.0099, 99.0099, 99.0099 }, R(SubIndicator.RSI(up, p3)[0].values));
            // The values match the close divided by the close three bars back, times 100: 13 / 10
            // gives 130 and 14 / 11 gives about 127.2727. The first three bars have no bar that
            // far back.
            Assert.Equal(new[] { double.NaN, double.NaN, double.NaN, 130, 127.2727 }, R(SubIndicator.Momentum(up, p3)[0].values));
        }

        [Fact]
        public void Inflection_points_mark_the_swing_highs_and_lows_and_join_them()
        {
            double[] c = { 10, 12, 14, 12, 10, 12, 14, 16, 15 };
            // Bars are one day apart, and highs and lows sit half a point from the close, so the
            // pivots come out at 9.5, 14.5 and 16.5.
            var ip = new InflectionPoint(c.Select((x, i) => new DateTime(2024, 1, 1).AddDays(i)).ToArray(),
                c, c.Select(x => x + 0.5).ToArray(), c.Select(x => x - 0.5).ToArray(), c);
            ip.StartCalculate();

            // Lows on the lows' side, highs on the highs' side; the last bar is never a pivot.
            Assert.Equal(new[] { 9.5, double.NaN, 14.5, double.NaN, 9.5, double.NaN, double.NaN, 16.5, double.NaN }, ip.ifPoints);
            // The pivots are also kept by kind: bar 7 is a swing high and bar 0 a swing low.
            Assert.Equal(16.5, ip.upPoints[7]);
            Assert.Equal(9.5, ip.dnPoints[0]);
            // The line runs straight from pivot to pivot: 9.5 at bar 4 to 16.5 at bar 7.
            Assert.Equal(new[] { 14.5, 12, 9.5, 11.8333, 14.1667, 16.5 }, R(ip.ifLine.Skip(2).Take(6)));

            double[] line = Enumerable.Repeat(double.NaN, 6).ToArray();
            // Draws from bar 1 at 10 to bar 3 at 14, a slope of 2 per bar, and carries the line on
            // to the array's end as 16 and 18. Bar 0, before the start, stays NaN.
            ip.DrawLineIFPointContinuously(line, 1, 10, 3, 14);
            Assert.Equal(new[] { double.NaN, 10, 12, 14, 16, 18 }, line);
        }
    }
}
