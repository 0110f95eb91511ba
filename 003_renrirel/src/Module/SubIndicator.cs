/*
 * Turns a list of price bars (CODE_INFO with open, high, low, close and volume fields) into chart
 * indicator series, each returned as SeriesData carrying values plus display hints for a
 * DevExpress chart. Each public indicator method reads its periods from a string-keyed parameter
 * dictionary, loops over the bars, and pads warm-up positions with NaN so most series line up
 * index-for-index with the input bars. ExponentialMovingAverage and WeightedMovingAverage are the
 * shared building blocks, usually called on a growing prefix of the data, so each output point is
 * recomputed from the start of the history. Several indicators build on others: DMI reorders ADX,
 * MACD restyles MACDOscillator (which builds on privateMACD), BinaryWave and StochasticsOscillator
 * call the stochastics methods, BandWidth reads BollingerBand, and Skate, Shark and Sweep use MACD
 * differences. Callers must supply every key a method reads, with the boxed type its cast expects,
 * or the cast or lookup throws.
 */
using System;
using System.Collections.Generic;
using DevExpress.XtraCharts;
using static renrirel.Model.MODEL_SubIndicator;
using System.Linq;
using renrirel.Structs;
using System.Drawing;

namespace renrirel.Module
{
    /// <summary>
    /// Holds no static state: every method builds fresh lists from its arguments, so calls can be
    /// made in any order and results depend only on the bars and parameters passed in.
    /// </summary>
    public static class SubIndicator
    {
        /// <summary>
        /// Smooths the whole list, not just the last period values: period only sets the weight
        /// alpha = 2/(period+1), and the result is seeded with the first element. Example with
        /// period 3 (alpha 0.5) on [10, 20, 30]: 10, then 20*0.5+10*0.5 = 15, then 30*0.5+15*0.5 =
        /// 22.5. An empty list throws at the seed read, so callers only pass ranges of at least one
        /// value.
        /// </summary>
        public static double ExponentialMovingAverage(List<double> range, int period)
        {
            double i_num = 2.0 / (period + 1);
            // Seeding with the first value means early points dominate less as the range grows;
            // callers that want a "fresh" EMA pass a sub-range starting where valid data begins.
            double result = range[0];
            for (var i = 1; i < range.Count; i++)
            {
                var value = range[i];
                // Standard recursive EMA step: new value weighted by alpha, previous result by 1 -
                // alpha.
                result = value * i_num + result * (1.0 - i_num);
            }
            return result;
        }

        /// <summary>
        /// Linear weighted average of the tail of the range: the oldest kept value gets weight 1
        /// and the newest gets weight n, divided by n(n+1)/2. Example [2, 4, 6]: 2*1 + 4*2 + 6*3 =
        /// 28, weights sum 6, result about 4.667. Reassigning the parameter only changes the local
        /// reference, so the caller's list is left as it was.
        /// </summary>
        public static double WeightedMovingAverage(List<double> range, int period)
        {
            // Trims to the tail through Enumerations.TakeLast before weighting, so callers may
            // pass a whole prefix of the history.
            range = Enumerations.TakeLast(range, period).ToList();
            double result = 0.0;
            for (int i = 0; i < range.Count; i++)
            {
                result += range[i] * (i + 1);
            }
            // The weight total is rebuilt from the trimmed count, so a range shorter than period
            // still divides by the right sum; an empty range gives 0/0, which is NaN.
            int sum = 0;
            for (int i = 1; i <= range.Count; i++)
            {
                sum += i;
            }
            result /= sum;
            return result;
        }

        /// <summary>
        /// Builds ADX and the two directional indicators; each bar from index period onward
        /// recomputes directional movement and true range over bars 1..i and smooths them with the
        /// full-prefix EMA, so cost grows quadratically with the bar count. Returns ADX, DI+ and
        /// DI- in that order, which DMI relies on.
        /// </summary>
        public static List<SeriesData> ADX(List<CODE_INFO> CPS, Dictionary<string, object> parameters)
        {
            // The parameter must be stored as a boxed int; any other boxed type makes the unboxing
            // cast throw.
            int period = (int)parameters["period"];

            // All six lists are filled one entry per bar (NaN during warm-up), which keeps them
            // aligned so the later index-by-index division works.
            List<double> dIPlus = new List<double>();
            List<double> plusDmEMA = new List<double>();
            List<double> trEMA = new List<double>();
            List<double> dIMinus = new List<double>();
            List<double> minusDmEMA = new List<double>();
            List<double> plusDmEMA1 = new List<double>();

            for (int i = 0; i < CPS.Count; i++)
            {
                // Needs at least period earlier bars before the first value; bars 0..period-1 get
                // NaN.
                if (i >= period)
                {
                    var plusDm = new List<double>();
                    for (int j = 1; j <= i; j++)
                    {
                        // Plus directional move for bar j: the rise in high over the previous bar,
                        // kept only when it is positive and larger than the fall in low; otherwise
                        // 0. Example: high 12 vs 10 (up 2), low 9 vs 10 (down 1) gives 2.
                        plusDm.Add(CPS[j].high - CPS[(j - 1)].high > 0 && CPS[j].high - CPS[(j - 1)].high > CPS[j-1].low - CPS[j].low? CPS[j].high - CPS[(j - 1)].high : 0.0);
                    }

                    var TR = new List<double>();
                    for (int j = 1; j <= i; j++)
                    {
                        // True range: the largest of the bar's own range and the gaps from the
                        // previous close to this bar's high and low.
                        var value1 = CPS[j].high - CPS[j].low;
                        var value2 = Math.Abs(CPS[j - 1].close - CPS[j].high);
                        var value3 = Math.Abs(CPS[j - 1].close - CPS[j].low);
                        TR.Add(Math.Max(Math.Max(value1, value2), value3));
                    }

                    // Both sums are EMAs over the whole history from bar 1, so each value depends
                    // on all earlier bars, not only the last period.
                    plusDmEMA.Add(SubIndicator.ExponentialMovingAverage(plusDm, period));
                    trEMA.Add(SubIndicator.ExponentialMovingAverage(TR, period));
                    // The two lists are cleared and refilled for the minus side; plusDm is reused
                    // to hold minus movement from here on.
                    plusDm.Clear();
                    TR.Clear();

                    for (int j = 1; j <= i; j++)
                    {
                        // Minus directional move: the fall in low over the previous bar, kept only
                        // when positive and larger than the rise in high.
                        plusDm.Add(CPS[j - 1].low - CPS[j].low > 0 && CPS[j].high - CPS[(j - 1)].high < CPS[j - 1].low - CPS[j].low? CPS[j-1].low - CPS[j].low : 0.0);
                    }

                    // The true range list is rebuilt with the same formula, so plusDmEMA1 holds
                    // the same smoothed true range as trEMA.
                    for (int j = 1; j <= i; j++)
                    {
                        var value1 = CPS[j].high - CPS[j].low;
                        var value2 = Math.Abs(CPS[j - 1].close - CPS[j].high);
                        var value3 = Math.Abs(CPS[j - 1].close - CPS[j].low);
                        TR.Add(Math.Max(Math.Max(value1, value2), value3));
                    }

                    minusDmEMA.Add(SubIndicator.ExponentialMovingAverage(plusDm, period));
                    // Despite its name, plusDmEMA1 is the smoothed true range used as the DI-
                    // denominator.
                    plusDmEMA1.Add(SubIndicator.ExponentialMovingAverage(TR, period));
                }
                else
                {
                    // Warm-up bars push NaN into every list so indices stay equal to bar indices.
                    plusDmEMA.Add(double.NaN);
                    trEMA.Add(double.NaN);
                    minusDmEMA.Add(double.NaN);
                    plusDmEMA1.Add(double.NaN);
                }
            }

            // DI+ and DI- are smoothed movement over smoothed true range times 100; NaN from
            // warm-up passes straight through.
            for (int i = 0; i < plusDmEMA.Count; i++)
            {
                dIPlus.Add(plusDmEMA[i] / trEMA[i] * 100);
                dIMinus.Add(minusDmEMA[i] / plusDmEMA1[i] * 100);
            }

            var adx = new List<double>();
            for (int i = 0; i < dIPlus.Count; i++)
            {
                // ADX needs period DX values, and DX is first valid at index period, so the first
                // ADX lands at 2*period-1. Example period 14: DI starts at bar 14, ADX starts at
                // bar 27 using DX from bars 14..27, which is 14 values.
                if (i >= (period * 2 - 1))
                {
                    var values = new List<double>();
                    // Starting j at period skips the NaN DI entries, so the EMA is seeded with the
                    // first real DX.
                    for (int j = period; j <= i; j++)
                    {
                        // DX is the gap between DI+ and DI- relative to their sum, as a percent;
                        // when both are 0 this is 0/0 and gives NaN.
                        values.Add(Math.Abs(dIPlus[j] - dIMinus[j]) / (dIPlus[j] + dIMinus[j]) * 100);
                    }
                    adx.Add(SubIndicator.ExponentialMovingAverage(values, period));
                }
                else
                {
                    adx.Add(double.NaN);
                }
            }
            // Order is fixed: ADX first, DI+ second, DI- third; DMI reads these by index.
            return new List<SeriesData>
            {
                new SeriesData{ name = $"ADX {period}", values = adx, lineColor = Color.FromArgb(255, 102, 0) },
                new SeriesData{ name = "DIPlus", values = dIPlus, disabled = false },
                new SeriesData{ name = "DIMinus", values = dIMinus, disabled = false },

            };
        }

        /// <summary>
        /// Commodity Channel Index on the typical price (high+low+close)/3, compared against its
        /// simple moving average and scaled by the mean absolute deviation over the same period.
        /// </summary>
        public static List<SeriesData> CCI(List<CODE_INFO> CPS, Dictionary<string, object> parameters)
        {
            int period = (int)parameters["period"];

            List<double> typicalPrice = CPS.Select(x => (x.high + x.low + x.close) / 3).ToList();
            // The average comes from Indexing.StandardMoveAverage and is then read by bar index,
            // so it is used as if aligned with typicalPrice.
            List<double> typicalPriceMA = Indexing.StandardMoveAverage(typicalPrice.ToArray(), period).ToList();
            List<double> cciValues = new List<double>();

            for (int i = 0; i < typicalPrice.Count; i++)
            {
                // Needs a full window of period typical prices, so the first value sits at index
                // period-1.
                if (i >= period - 1)
                {
                    double sum = 0;
                    // Walks back over the last period bars, summing each bar's distance from the
                    // current average (the mean deviation numerator).
                    for (int j = i; j >= i - (period - 1); j--)
                    {
                        sum += Math.Abs(typicalPriceMA[i] - typicalPrice[j]);
                    }
                    // CCI = (price - average) / (0.015 * mean deviation). A flat window makes the
                    // deviation 0, giving an infinite or NaN value. Example: price 110, average
                    // 100, mean deviation 5 gives 10 / 0.075, about 133.3.
                    cciValues.Add((typicalPrice[i] - typicalPriceMA[i]) / (0.015 * (sum / period)));
                }
                else
                {
                    cciValues.Add(double.NaN);
                }
            }

            // The ±100 reference levels match the thresholds CCI_BullBear uses.
            return new List<SeriesData>
            {
                new SeriesData { name = $"CCI {period}", values = cciValues, lineColor = Color.FromArgb(255, 102, 0), lineStyle = new Model.MODEL_SubIndicator.Indicator.LineStyle() { upperValue = 100, lowerValue = -100 } }
            };
        }

        /// <summary>
        /// Presents the ADX output in a different order and style: DI+ and DI- first, ADX last.
        /// </summary>
        public static List<SeriesData> DMI(List<CODE_INFO> CPS, Dictionary<string, object> parameters)
        {
            int period = (int)parameters["period"];
            // The same parameter dictionary is passed on, so it must contain the period key ADX
            // reads.
            var adx = ADX(CPS, parameters);
            return new List<SeriesData>
            {
                new SeriesData{ name = $"DI Plus {period}", values = adx[1].values, lineColor = Color.FromArgb(213, 10, 231) },
                new SeriesData{ name = "DI Minus", values = adx[2].values, lineColor = Color.FromArgb(233, 0, 0) },
                new SeriesData{ name = "ADX", values = adx[0].values, lineColor = Color.FromArgb(78, 152, 170) }
            };
        }

        /// <summary>
        /// Raw MACD line: the EMA of closes over shortPeriod minus the EMA over longPeriod, each
        /// taken over the full close history up to the bar. Used by MACDOscillator and as the base
        /// for the Skate, Shark and Sweep families.
        /// </summary>
        private static List<SeriesData> privateMACD(List<CODE_INFO> CPS, Dictionary<string, object> parameters)
        {
            int shortPeriod = (int)parameters["short"];
            int longPeriod = (int)parameters["long"];

            List<double> dataShort = new List<double>();
            List<double> dataLong = new List<double>();

            List<double> dataMACD = new List<double>();

            for (int i = 0; i < CPS.Count; i++)
            {
                // Short EMA starts once shortPeriod bars exist; earlier bars get NaN.
                if (i >= shortPeriod - 1)
                {
                    // The count shortPeriod + (i - shortPeriod + 1) simplifies to i + 1, so this
                    // is the whole prefix 0..i of closes.
                    dataShort.Add(ExponentialMovingAverage(CPS.GetRange(0, shortPeriod + (i - shortPeriod + 1)).Select(x => x.close).ToList(), shortPeriod));
                }
                else
                {
                    dataShort.Add(double.NaN);
                }

                // The long side uses the same prefix trick; with longPeriod greater than
                // shortPeriod the MACD is NaN until bar longPeriod-1.
                if (i >= longPeriod - 1)
                {
                    dataLong.Add(ExponentialMovingAverage(CPS.GetRange(0, longPeriod + (i - longPeriod + 1)).Select(x => x.close).ToList(), longPeriod));
                }
                else
                {
                    dataLong.Add(double.NaN);
                }

            }

            for (int i = 0; i < dataShort.Count; i++)
            {
                // NaN on either side makes the difference NaN, so warm-up carries through.
                dataMACD.Add(dataShort[i] - dataLong[i]);
            }

            return new List<SeriesData>
            {
                new SeriesData{ name = "MACD", values = dataMACD }
            };
        }

        /// <summary>
        /// Wraps MACDOscillator and restyles its three series in place: all are marked disabled and
        /// get colors, including upper and lower band colors on the MACD and signal lines.
        /// </summary>
        public static List<SeriesData> MACD(List<CODE_INFO> CPS, Dictionary<string, object> parameters)
        {
            var macd = MACDOscillator(CPS, parameters);
            // Overrides the disabled=false set on the MACD and signal series by MACDOscillator.
            foreach (var item in macd)
                item.disabled = true;

            macd[0].lineColor = Color.FromArgb(213, 10, 231);
            macd[1].lineColor = Color.FromArgb(255, 102, 0);
            // Setting properties directly works because SeriesData gives every instance a default
            // LineStyle.
            macd[1].lineStyle.upperColor = Color.FromArgb(255, 153, 204);
            macd[1].lineStyle.lowerColor = Color.FromArgb(153, 204, 255);
            macd[2].lineColor = Color.FromArgb(141, 26, 130);
            macd[2].lineStyle.upperColor = Color.FromArgb(255, 153, 204);
            macd[2].lineStyle.lowerColor = Color.FromArgb(153, 204, 255);

            return macd;
        }

        /// <summary>
        /// Computes the MACD line, a signal line as the EMA of MACD, and the oscillator as MACD
        /// minus signal. The short, long and signal keys are all required.
        /// </summary>
        public static List<SeriesData> MACDOscillator(List<CODE_INFO> CPS, Dictionary<string, object> parameters)
        {
            int shortPeriod = (int)parameters["short"];
            int longPeriod = (int)parameters["long"];
            int signalPeriod = (int)parameters["signal"];
            
            var macd = privateMACD(CPS, parameters)[0];

            List<double> dataMACDOscillator = new List<double>();

            // Finds the last warm-up NaN in the MACD; the signal EMA starts just after it. If
            // there is no NaN the result is -1 and the signal uses data from index 0.
            int findLastIndex = macd.values.FindLastIndex(x => double.IsNaN(x));
            
            //MACD SIGNAL seriesData
            List<double> MACDSignal = new List<double>();
            for (int i = 0; i < macd.values.Count; i++)
            {
                // The signal waits for signalPeriod real MACD values. Example short 12, long 26,
                // signal 9: the last NaN is at 24, so the first signal is at 33, averaging MACD
                // 25..33 (nine values).
                if (i >= findLastIndex + signalPeriod)
                {
                    // Range starts at the first valid MACD and grows by one per bar; the count
                    // equals signalPeriod at the first eligible bar.
                    MACDSignal.Add(ExponentialMovingAverage(macd.values.GetRange(findLastIndex + 1, +signalPeriod + (i - (findLastIndex + signalPeriod))), signalPeriod));
                }
                else
                {
                    MACDSignal.Add(double.NaN);
                }
            }

            for (int i = 0; i < MACDSignal.Count; i++)
            {
                // Oscillator is MACD minus signal, NaN until the signal starts.
                dataMACDOscillator.Add(macd.values[i] - MACDSignal[i]);
            }

            // Order matters to MACD: oscillator (bar view) first, MACD second, signal third.
            return new List<SeriesData>
            {
                new SeriesData{ name = $"MACD Oscillator {shortPeriod} {longPeriod} {signalPeriod}", values = dataMACDOscillator, viewType = ViewType.Bar, lineColor = Color.FromArgb(185, 101, 34) },
                new SeriesData{ name = "MACD", values = macd.values, disabled = false },
                new SeriesData{ name = "시그널", values = MACDSignal, disabled = false }
            };
        }

        /// <summary>
        /// Classic floor pivot levels for each bar, computed from the previous bar's high, low and
        /// close; the first bar has no previous bar and gets NaN in all five lists.
        /// </summary>
        public static List<SeriesData> Pivot(List<CODE_INFO> CPS, Dictionary<string, object> parameters)
        {
            List<double> pp1 = new List<double>();
            List<double> pp2 = new List<double>();
            List<double> pp3 = new List<double>();
            List<double> pp4 = new List<double>();
            List<double> pp5 = new List<double>();

            pp1.Add(double.NaN);
            pp2.Add(double.NaN);
            pp3.Add(double.NaN);
            pp4.Add(double.NaN);
            pp5.Add(double.NaN);

            // With pivot P = (H+L+C)/3: second resistance P + (H-L), first resistance 2P - L,
            // pivot P, first support 2P - H, second support P - (H-L). Example H 12, L 8, C 10: P
            // 10, R1 12, S1 8, R2 14, S2 6.
            for (int i = 1; i < CPS.Count; i++)
            {
                pp1.Add((CPS[i - 1].high + CPS[i - 1].low + CPS[i - 1].close) / 3 + CPS[i - 1].high - CPS[i - 1].low);
                pp2.Add((CPS[i - 1].high + CPS[i - 1].low + CPS[i - 1].close) / 3 * 2 - CPS[i - 1].low);
                pp3.Add((CPS[i - 1].high + CPS[i - 1].low + CPS[i - 1].close) / 3);
                pp4.Add((CPS[i - 1].high + CPS[i - 1].low + CPS[i - 1].close) / 3 * 2 - CPS[i - 1].high);
                pp5.Add((CPS[i - 1].high + CPS[i - 1].low + CPS[i - 1].close) / 3 - CPS[i - 1].high + CPS[i - 1].low);
            }

            return new List<SeriesData>
            {
                new SeriesData { name = $"2차 저항", values = pp1, lineColor = Color.FromArgb(255, 0, 51)},
                new SeriesData { name = $"1차 저항", values = pp2, lineColor = Color.FromArgb(255, 0, 216), lineStyle = new Model.MODEL_SubIndicator.Indicator.LineStyle { upperColor = Color.FromArgb(255, 153, 204), lowerColor = Color.FromArgb(153, 204, 255) } },
                new SeriesData { name = $"피봇포인트", values = pp3, lineColor = Color.Blue, lineStyle = new Model.MODEL_SubIndicator.Indicator.LineStyle { upperColor = Color.FromArgb(255, 153, 204), lowerColor = Color.FromArgb(153, 204, 255) } },
                new SeriesData { name = $"1차 지지", values = pp4, lineColor = Color.FromArgb(0, 142, 47), lineStyle = new Model.MODEL_SubIndicator.Indicator.LineStyle { upperColor = Color.FromArgb(255, 153, 204), lowerColor = Color.FromArgb(153, 204, 255) } },
                new SeriesData { name = $"2차 지지", values = pp5, lineColor = Color.FromArgb(27, 20, 100), lineStyle = new Model.MODEL_SubIndicator.Indicator.LineStyle { upperColor = Color.FromArgb(255, 153, 204), lowerColor = Color.FromArgb(153, 204, 255) } }
            };
        }

        /// <summary>
        /// Parabolic stop-and-reverse. It tracks the trend direction, the current acceleration
        /// factor, the trend's extreme price and the previous stop, emitting one stop per bar after
        /// the first. The af and maxAf entries must be boxed doubles; a boxed int makes the cast
        /// throw.
        /// </summary>
        public static List<SeriesData> ParabolicSAR(List<CODE_INFO> CPS, Dictionary<string, object> parameters)
        {
            double af = (double)parameters["af"];
            double maxAf = (double)parameters["maxAf"];

            List<double> SARs = new List<double>();
            // Bar 0 has no prior stop, so it is NaN; the loop starts at bar 1.
            SARs.Add(double.NaN);

            // Starts assuming an uptrend, with the first bar's low as the prior stop and its high
            // as the extreme.
            bool upper = true;
            // acceleration keeps the starting factor for resets and stepping, while af changes as
            // new extremes are set.
            double acceleration = af;
            // highest holds the trend's extreme point: the highest high in an uptrend and, after a
            // reversal, the lowest low in a downtrend.
            double highest = CPS[0].high;
            // lowest holds the previous bar's emitted stop and is overwritten at the end of every
            // iteration.
            double lowest = CPS[0].low;
            double SAR;

            for (int i = 1; i < CPS.Count; i++)
            {
                if (upper)
                {
                    // Uptrend stop moves toward the extreme by af of the gap. Example: prior stop
                    // 9, extreme 11, af 0.02 gives 9.04.
                    SAR = lowest + af * (highest - lowest);

                    // From the third bar on, the uptrend stop may not sit above either of the two
                    // previous lows.
                    if (i >= 2)
                        SAR = Math.Min(SAR, Math.Min(CPS[i - 1].low, CPS[i - 2].low));

                    // A low below the stop reverses to a downtrend: the old extreme is emitted as
                    // the stop, af resets, and the current low becomes the new extreme.
                    if (CPS[i].low < SAR)
                    {
                        SARs.Add(highest);
                        upper = false;
                        af = acceleration;
                        highest = CPS[i].low;
                    }
                    else
                    {
                        SARs.Add(SAR);

                        // A new high extends the extreme and raises af by the starting step,
                        // capped at maxAf.
                        if (CPS[i].high > highest)
                        {
                            highest = CPS[i].high;
                            af = Math.Min(af + acceleration, maxAf);
                        }
                    }
                }
                else
                {
                    // Downtrend mirror: the stop moves down toward the extreme low by af of the
                    // gap.
                    SAR = lowest - af * (lowest - highest);

                    if (i >= 2)
                        SAR = Math.Max(SAR, Math.Max(CPS[i - 1].high, CPS[i - 2].high));

                    // A high above the stop flips back to an uptrend, emitting the old extreme low
                    // and restarting af.
                    if (CPS[i].high > SAR)
                    {
                        SARs.Add(highest);
                        upper = true;
                        af = acceleration;
                        highest = CPS[i].high;
                    }
                    else
                    {
                        SARs.Add(SAR);

                        // A new low extends the downtrend extreme and raises af, capped at maxAf.
                        if (CPS[i].low < highest)
                        {
                            highest = CPS[i].low;
                            af = Math.Min(af + acceleration, maxAf);
                        }
                    }
                }

                // Whatever was emitted, stop or reversal extreme, becomes the prior stop for the
                // next bar.
                lowest = SARs[SARs.Count-1];
            }

            return new List<SeriesData>
            {
                new SeriesData{ name = $"파라볼릭 {acceleration} {maxAf}", values = SARs, viewType = ViewType.Point, lineColor = Color.FromArgb(255, 102, 0) }
            };
        }

        /// <summary>
        /// Psychology-style balance of up and down days over a window of period close-to-close
        /// changes, giving a value from -1 (every change down) to 1 (every change up).
        /// </summary>
        public static List<SeriesData> Psychology(List<CODE_INFO> CPS, Dictionary<string, object> parameters)
        {
            int period = (int)parameters["period"];

            List<double> dataPsychology = new List<double>();
            // The leading NaN plus one value per loop pass gives exactly one entry per bar; loop
            // pass i writes the entry for bar i+1.
            dataPsychology.Add(double.NaN);


            // Runs to Count-2 because the window for pass i ends at bar i+1.
            for (int i = 0; i < CPS.Count - 1; i++)
            {
                if (i >= period)
                {
                    double upNum = 0, upSum = 0, downSum = 0, downNum = 0;
                    // date runs over bars i-period+2 .. i+1, each compared with its previous
                    // close, so the window is period changes ending at bar i+1.
                    for (int j = 1; j <= period; j++)
                    {
                        int date = i - (period - 1) + j;
                        upNum += CPS[date].close > CPS[date - 1].close ? 1 : 0;
                        upSum += CPS[date].close > CPS[date - 1].close ? CPS[date].close - CPS[date - 1].close : 0;
                        downSum += CPS[date].close < CPS[date - 1].close ? CPS[date - 1].close - CPS[date].close : 0;
                        downNum += CPS[date].close < CPS[date - 1].close ? 1 : 0;
                    }
                    // (upDays*upSum - downDays*downSum)/(upSum+downSum)/period. Example period 2
                    // with changes +3 and -1: (1*3/4 - 1*1/4)/2 = 0.25. A window with no change at
                    // all gives 0/0, which is NaN.
                    dataPsychology.Add(((upNum * upSum) / (upSum + downSum) - (downNum * downSum) / (upSum + downSum)) / period);
                }
                else
                {
                    dataPsychology.Add(double.NaN);
                }
            }

            return new List<SeriesData>
            {
                new SeriesData { name = $"신심리도 {period}", values = dataPsychology, lineColor = Color.FromArgb(255, 102, 0), lineStyle = new Model.MODEL_SubIndicator.Indicator.LineStyle { upperValue = 0.5, lowerValue = -0.5 } }
            };
        }

        /// <summary>
        /// Sums four ±1 votes per bar into a value from -4 to 4: MACD above its signal, close above
        /// its period1 simple average, close up over period2 bars, and slow %K above 50. If any
        /// vote is still in warm-up the sum is NaN.
        /// </summary>
        public static List<SeriesData> BinaryWave(List<CODE_INFO> CPS, Dictionary<string, object> parameters)
        {
            int period1 = (int)parameters["period1"];
            int period2 = (int)parameters["period2"];
            // sto1 and sto2 are read here only for the series name; StochasticsSlow reads them
            // again from the same dictionary.
            int sto1 = (int)parameters["sto1"];
            int sto2 = (int)parameters["sto2"];

            // MACD periods are fixed at 12 and 26 with a signal span of 9, independent of the
            // parameters.
            int short_ = 12;
            List<double> emaShort = new List<double>();
            int long_ = 26;
            List<double> emaLong = new List<double>();
            List<double> MaS1 = new List<double>();
            List<double> MaS2 = new List<double>();

            // Needs sto1 and sto2 present (and sto3 optionally) since the whole dictionary is
            // passed to StochasticsSlow.
            var sto = StochasticsSlow(CPS, parameters)[0].values;

            for (int i = 0; i < CPS.Count; i++)
            {
                if (i >= short_ - 1)
                {
                    // The range count reduces to i + 1, so both EMAs run over the full close
                    // history to bar i.
                    emaShort.Add(ExponentialMovingAverage(CPS.GetRange(0, short_ + (i - short_ + 1)).Select(x => x.close).ToList(), short_));
                }
                else
                {
                    emaShort.Add(double.NaN);
                }

                if (i >= long_ - 1)
                {
                    emaLong.Add(ExponentialMovingAverage(CPS.GetRange(0, long_ + (i - long_ + 1)).Select(x => x.close).ToList(), long_));
                }
                else
                {
                    emaLong.Add(double.NaN);
                }

                if (i >= period1 - 1)
                {
                    // Compares the close with the simple average of exactly the last period1
                    // closes, computed by Indexing.StandardMoveAverageLast.
                    if (CPS[i].close > Indexing.StandardMoveAverageLast(CPS.GetRange(i - (period1 - 1), period1).Select(x => x.close).ToArray(), period1))
                        MaS1.Add((double)1);
                    else
                        MaS1.Add((double)-1);
                }
                else
                {
                    MaS1.Add(double.NaN);
                }

                if (i >= period2)
                {
                    // Percent change over period2 bars; only its sign is used. A flat change
                    // counts as -1.
                    if ((CPS[i].close - CPS[i - period2].close) / (CPS[i - period2].close / 100) > 0)
                        MaS2.Add(1);
                    else
                        MaS2.Add(-1);
                }
                else
                {
                    MaS2.Add(double.NaN);
                }
            }

            var MACD = new List<double>();
            for (int i = 0; i < emaLong.Count; i++)
                MACD.Add(emaShort[i] - emaLong[i]);

            int signalSpan = 9;
            var signal = new List<double>();
            for (int i = 0; i < MACD.Count; i++)
            {
                // Signal starts at bar 26+9-2 = 33 and takes the EMA of MACD from bar 25 (its
                // first valid value); at bar 33 that is nine values, 25..33.
                if (i >= long_ + signalSpan - 2)
                    signal.Add(ExponentialMovingAverage(MACD.GetRange(long_ - 1, signalSpan + (i - (long_ + signalSpan - 2))), signalSpan));
                else
                    signal.Add(double.NaN);
            }

            var MACDDirection = new List<double>();
            for (int i = 0; i < MACD.Count; i++)
            {
                // Any NaN among the inputs keeps the direction vote NaN instead of forcing -1 from
                // a NaN comparison.
                if (double.IsNaN(emaShort[i]) || double.IsNaN(emaLong[i]) || double.IsNaN(signal[i]))
                {
                    MACDDirection.Add(double.NaN);
                    continue;
                }

                if (MACD[i] - signal[i] > 0)
                    MACDDirection.Add((double)1);
                else
                    MACDDirection.Add((double)-1);
            }

            var STOD = new List<double>();
            for (int i = 0; i < sto.Count; i++)
            {
                if (double.IsNaN(sto[i]))
                {
                    STOD.Add(double.NaN);
                    continue;
                }

                // Exactly 50 votes -1, since only strictly greater counts as up.
                if (sto[i] > 50)
                    STOD.Add((double)1);
                else
                    STOD.Add((double)-1);
            }

            var BW = new List<double>();
            // NaN in any vote propagates, so the wave only appears once all four inputs are valid.
            for (int i = 0; i < STOD.Count; i++)
                BW.Add(MACDDirection[i] + MaS1[i] + MaS2[i] + STOD[i]);

            return new List<SeriesData>
            {
                new SeriesData { name = $"Binary Wave {period1} {period2} {sto1} {sto2}", values = BW, lineColor = Color.FromArgb(255, 102, 0) }
            };
        }

        /// <summary>
        /// Force index: each bar's volume times its close change, smoothed with the full-history
        /// EMA. Output has one entry per bar.
        /// </summary>
        public static List<SeriesData> ForceIndex(List<CODE_INFO> CPS, Dictionary<string, object> parameters)
        {
            int period = (int)parameters["period"];

            List<double> forceIndex = new List<double>();
            List<double> diff = new List<double>();
            // diff[k] belongs to bar k+1, so it is one shorter than the bars.
            for (int i = 1; i < CPS.Count; i++)
                diff.Add(CPS[i].indicator_vol * (CPS[i].close - CPS[i - 1].close));
            
            // Running i up to diff.Count inclusive yields one value per bar; entry i uses
            // diff[0..i-1], i.e. changes through bar i.
            for (int i = 0; i <= diff.Count; i++)
            {
                // First value at bar period. Example period 2: entry 2 is the EMA of the changes
                // at bars 1 and 2.
                if (i >= period)
                {
                    List<double> startData = diff.GetRange(0, i);
                    forceIndex.Add(ExponentialMovingAverage(startData, period));
                }
                else
                    forceIndex.Add(double.NaN);
            }
            return new List<SeriesData>
            {
                new SeriesData{ name = $"Force index {period}", values = forceIndex, lineColor = Color.FromArgb(255, 102, 0) }
            };
        }

        /// <summary>
        /// On-balance volume plus a signal line over it. The signal averages the OBV history up to
        /// each bar with the chosen average type; the 이평종류 key must hold a boxed MA_TYPE.
        /// </summary>
        public static List<SeriesData> OBV(List<CODE_INFO> CPS, Dictionary<string, object> parameters)
        {
            int signal = (int)parameters["signal"];
            MA_TYPE type = (MA_TYPE)parameters["이평종류"];

            List<double> obv = new List<double>();
            List<double> obvEMA = new List<double>();

            // OBV starts at 0 and adds volume on an up close, subtracts it on a down close, and
            // holds on an unchanged close. obv[k] belongs to bar k+1.
            for (int i = 1; i < CPS.Count; i++)
            {
                double cur = obv.Count > 0 ? obv.Last() : 0;

                if (CPS[i].close > CPS[i - 1].close)
                    obv.Add(cur + CPS[i].indicator_vol);
                else if (CPS[i].close < CPS[i - 1].close)
                    obv.Add(cur + CPS[i].indicator_vol * -1);
                else
                    obv.Add(cur);
            }

            // Signal entry i uses obv[0..i-1], which ends at bar i, so it lines up with bar
            // indices.
            for (int i = 0; i <= obv.Count; i++)
            {
                if (i >= signal)
                {
                    var startData = obv.GetRange(0, i);
                    switch (type)
                    {
                        case MA_TYPE.STANDARD:
                            // The standard average is taken over the whole prefix array;
                            // Indexing.StandardMoveAverageLast is given period signal.
                            obvEMA.Add(Indexing.StandardMoveAverageLast(startData.ToArray(), signal));
                            break;
                        case MA_TYPE.EXPONENTIAL:
                            obvEMA.Add(ExponentialMovingAverage(startData, signal));
                            break;
                        case MA_TYPE.WEIGHTED:
                            obvEMA.Add(WeightedMovingAverage(startData, signal));
                            break;
                        default:
                            break;
                    }
                }
                else
                    obvEMA.Add(double.NaN);
            }

            // Inserting the leading NaN shifts OBV so its index matches the bar index, like the
            // signal list.
            obv.Insert(0, double.NaN);

            return new List<SeriesData>
            {
                new SeriesData{ name = "OBV", values = obv, lineColor = Color.FromArgb(255, 102, 0) },
                new SeriesData{ name = $"signal {signal}", values = obvEMA, lineColor = Color.FromArgb(141, 26, 130), lineStyle = new Model.MODEL_SubIndicator.Indicator.LineStyle { upperColor = Color.FromArgb(255, 153, 204), lowerColor = Color.FromArgb(153, 204, 255) } }
            };
        }

        /// <summary>
        /// OBV oscillator: the full-history EMA of OBV up to a bar minus that bar's OBV, so it is
        /// positive when OBV sits below its average.
        /// </summary>
        public static List<SeriesData> OBVOscillator(List<CODE_INFO> CPS, Dictionary<string, object> parameters)
        {
            int period = (int)parameters["period"];

            List<double> obvOscillator = new List<double>();
            List<double> obv = new List<double>();

            // Same OBV build as in OBV: starts at 0, obv[k] belongs to bar k+1.
            for (int i = 1; i < CPS.Count; i++)
            {
                double cur = obv.Count > 0 ? obv.Last() : 0;

                if (CPS[i].close > CPS[i - 1].close)
                    obv.Add(cur + CPS[i].indicator_vol);
                else if (CPS[i].close < CPS[i - 1].close)
                    obv.Add(cur + CPS[i].indicator_vol * -1);
                else
                    obv.Add(cur);
            }

            for (int i = 0; i <= obv.Count; i++)
            {
                if (i >= period)
                {
                    List<double> startData = obv.GetRange(0, i);
                    // obv[i-1] is the latest OBV in the prefix, i.e. the value for bar i.
                    obvOscillator.Add(ExponentialMovingAverage(startData, period) - obv[i - 1]);
                }
                else
                    obvOscillator.Add(double.NaN);
            }

            return new List<SeriesData>
            {
                new SeriesData{ name = $"OBV Oscillator {period}", values = obvOscillator, lineColor = Color.FromArgb(255, 102, 0) }
            };
        }

        /// <summary>
        /// Average true range as a plain mean of the last period true ranges (no recursive
        /// smoothing).
        /// </summary>
        public static List<SeriesData> AverageTrueRange(List<CODE_INFO> CPS, Dictionary<string, object> parameters)
        {
            int period = (int)parameters["period"];

            List<double> ATR = new List<double>();
            for (int i = 0; i < CPS.Count; i++)
            {
                if (i >= period)
                {
                    // Takes period+1 bars so that every one of the period true ranges has a
                    // previous close. Example period 3 at bar 3: bars 0..3 give true ranges for
                    // bars 1, 2 and 3.
                    var periodData = CPS.GetRange(i - period, period + 1);
                    var TR = new List<double>();
                    for (int j = 1; j < periodData.Count; j++)
                    {
                        var value1 = periodData[j].high - periodData[j].low;
                        var value2 = Math.Abs(periodData[j - 1].close - periodData[j].high);
                        var value3 = Math.Abs(periodData[j - 1].close - periodData[j].low);
                        TR.Add(Math.Max(Math.Max(value1, value2), value3));
                    }
                    // Simple mean of the true ranges in the window.
                    ATR.Add(TR.Average());
                }
                else
                {
                    ATR.Add(double.NaN);
                }
            }
            return new List<SeriesData>
            {
                new SeriesData{ name = $"ATR {period}", values = ATR, lineColor = Color.FromArgb(255, 102, 0) }
            };
        }

        /// <summary>
        /// True range per bar with no parameters; bar 0 has no previous close and is NaN.
        /// </summary>
        public static List<SeriesData> TrueRange(List<CODE_INFO> CPS)
        {
            List<double> TrueRange = new List<double>();
            for (int i = 0; i < CPS.Count; i++)
                if (i - 1 >= 0)
                {
                    var prev = CPS[i - 1];
                    var cur = CPS[i];
                    // Uses signed gaps (high minus previous close, previous close minus low)
                    // alongside the bar's own range, taking the largest. Example previous close
                    // 10, high 12, low 11: values 2, -1 and 1 give 2.
                    var value1 = cur.high - prev.close;
                    var value2 = prev.close - cur.low;
                    var value3 = cur.high - cur.low;
                    TrueRange.Add(Math.Max(Math.Max(value1, value2), value3));
                }
                else
                {
                    TrueRange.Add(double.NaN);
                }
            return new List<SeriesData>
            {
                new SeriesData{ name = "True Range", values = TrueRange, lineColor = Color.FromArgb(255, 102, 0) }
            };
        }

        /// <summary>
        /// Five moving averages of one chosen price field, all of one average type. Keys are read
        /// by their Korean names, and 가격 and 이평종류 must hold boxed CODE_TYPE and MA_TYPE values.
        /// </summary>
        public static List<SeriesData> PriceMoveAverage(List<CODE_INFO> CPS, Dictionary<string, object> parameters)
        {
            int period1 = (int)parameters["기간1"];
            int period2 = (int)parameters["기간2"];
            int period3 = (int)parameters["기간3"];
            int period4 = (int)parameters["기간4"];
            int period5 = (int)parameters["기간5"];
            CODE_TYPE codeType = (CODE_TYPE)parameters["가격"];
            MA_TYPE type = (MA_TYPE)parameters["이평종류"];

            List<List<double>> data = new List<List<double>>();
            List<double> range = null;

            // Selects the price field; any other code type leaves range null.
            switch (codeType)
            {
                case CODE_TYPE.OPEN:
                    range = CPS.Select(x => x.open).ToList();
                    break;
                case CODE_TYPE.CLOSE:
                    range = CPS.Select(x => x.close).ToList();
                    break;
                case CODE_TYPE.HIGH:
                    range = CPS.Select(x => x.high).ToList();
                    break;
                case CODE_TYPE.LOW:
                    range = CPS.Select(x => x.low).ToList();
                    break;
                default:
                    break;
            }

            // An unsupported price type or no bars returns an empty result instead of series.
            if (range == null || range.Count == 0)
                return new List<SeriesData>();

            List<double> MA1 = new List<double>();
            List<double> MA2 = new List<double>();
            List<double> MA3 = new List<double>();
            List<double> MA4 = new List<double>();
            List<double> MA5 = new List<double>();

            switch (type)
            {
                case MA_TYPE.STANDARD:
                    // Standard averages come whole from Indexing.StandardMoveAverage, one list per
                    // period.
                    data.Add(Indexing.StandardMoveAverage(range.ToArray(), period1).ToList());
                    data.Add(Indexing.StandardMoveAverage(range.ToArray(), period2).ToList());
                    data.Add(Indexing.StandardMoveAverage(range.ToArray(), period3).ToList());
                    data.Add(Indexing.StandardMoveAverage(range.ToArray(), period4).ToList());
                    data.Add(Indexing.StandardMoveAverage(range.ToArray(), period5).ToList());
                    break;
                case MA_TYPE.EXPONENTIAL:
                    for (int day = 0; day < CPS.Count; day++)
                    {
                        if (day >= period1 - 1)
                            MA1.Add(ExponentialMovingAverage(range.GetRange(0, period3 + (day - period3 + 1)), period1));
                        else
                            MA1.Add(double.NaN);
                        if (day >= period2 - 1)
                            MA2.Add(ExponentialMovingAverage(range.GetRange(0, period3 + (day - period3 + 1)), period2));
                        else
                            MA2.Add(double.NaN);
                        if (day >= period3 - 1)
                            MA3.Add(ExponentialMovingAverage(range.GetRange(0, period3 + (day - period3 + 1)), period3));
                        else
                            MA3.Add(double.NaN);
                        if (day >= period4 - 1)
                            MA4.Add(ExponentialMovingAverage(range.GetRange(0, period3 + (day - period3 + 1)), period4));
                        else
                            MA4.Add(double.NaN);
                        if (day >= period5 - 1)
                            MA5.Add(ExponentialMovingAverage(range.GetRange(0, period3 + (day - period3 + 1)), period5));
                        else
                            MA5.Add(double.NaN);
                    }
                    data.Add(MA1);
                    data.Add(MA2);
                    data.Add(MA3);
                    data.Add(MA4);
                    data.Add(MA5);
                    break;
                case MA_TYPE.WEIGHTED:
                    for (int day = 0; day < CPS.Count; day++)
                    {
                        if (day >= period1 - 1)
                            MA1.Add(WeightedMovingAverage(range.GetRange(0, period1 + (day - period1 + 1)), period1));
                        else
                            MA1.Add(double.NaN);
                        if (day >= period2 - 1)
                            MA2.Add(WeightedMovingAverage(range.GetRange(0, period2 + (day - period2 + 1)), period2));
                        else
                            MA2.Add(double.NaN);
                        if (day >= period3 - 1)
                            MA3.Add(WeightedMovingAverage(range.GetRange(0, period3 + (day - period3 + 1)), period3));
                        else
                            MA3.Add(double.NaN);
                        if (day >= period4 - 1)
                            MA4.Add(WeightedMovingAverage(range.GetRange(0, period4 + (day - period4 + 1)), period4));
                        else
                            MA4.Add(double.NaN);
                        if (day >= period5 - 1)
                            MA5.Add(WeightedMovingAverage(range.GetRange(0, period5 + (day - period5 + 1)), period5));
                        else
                            MA5.Add(double.NaN);
                    }
                    data.Add(MA1);
                    data.Add(MA2);
                    data.Add(MA3);
                    data.Add(MA4);
                    data.Add(MA5);
                    break;
            }

            // The first series name carries the price and average type descriptions; the others
            // show only their period.
            return new List<SeriesData>
            {
                new SeriesData { name = $"{Enumerations.GetEnumDescription(codeType)} {Enumerations.GetEnumDescription(type)} {period1}", values = data[0], lineColor = Color.FromArgb(219, 27, 180) },
                new SeriesData { name = $"{period2}", values = data[1], lineColor = Color.FromArgb(10, 41, 174), lineStyle = new Model.MODEL_SubIndicator.Indicator.LineStyle { upperColor = Color.FromArgb(255, 0, 255), lowerColor = Color.FromArgb(0, 204, 255) } },
                new SeriesData { name = $"{period3}", values = data[2], lineColor = Color.FromArgb(239, 174, 0), lineStyle = new Model.MODEL_SubIndicator.Indicator.LineStyle { upperColor = Color.FromArgb(255, 0, 255), lowerColor = Color.FromArgb(0, 204, 255) } },
                new SeriesData { name = $"{period4}", values = data[3], lineColor = Color.FromArgb(12, 155, 58), lineStyle = new Model.MODEL_SubIndicator.Indicator.LineStyle { upperColor = Color.FromArgb(255, 0, 255), lowerColor = Color.FromArgb(0, 204, 255) } },
                new SeriesData { name = $"{period5}", values = data[4], lineColor = Color.FromArgb(119, 119, 119), lineStyle = new Model.MODEL_SubIndicator.Indicator.LineStyle { upperColor = Color.FromArgb(255, 0, 255), lowerColor = Color.FromArgb(0, 204, 255) } }
            };
        }

        /// <summary>
        /// Bollinger band: simple average of the last period closes, plus and minus k sample
        /// standard deviations. The d1 key is the multiplier and must be a boxed int.
        /// </summary>
        public static List<SeriesData> BollingerBand(List<CODE_INFO> CPS, Dictionary<string, object> parameters)
        {
            int period = (int)parameters["period"];
            int k = (int)parameters["d1"];

            List<double> upperList = new List<double>();
            List<double> midList = new List<double>();
            List<double> lowerList = new List<double>();
            for (int i = 0; i < CPS.Count; i++)
            {
                if (i >= period - 1)
                {
                    var periodData = CPS.GetRange(i - (period - 1), period);
                    var closeList = periodData.Select(x => x.close);
                    double mid = closeList.Average();
                    double sumSquares = closeList.Sum(d => Math.Pow(d - mid, 2));
                    // Divides by n-1 (sample deviation); with period 1 this is 0/0 and the bands
                    // become NaN. Example closes 1, 2, 3: mean 2, squares sum 2, deviation 1, with
                    // k 2 the bands are 4 and 0.
                    double standardDeviation = Math.Sqrt(sumSquares / (closeList.Count() - 1));
                    upperList.Add(mid + (k * standardDeviation));
                    midList.Add(mid);
                    lowerList.Add(mid - (k * standardDeviation));
                }
                else
                {
                    upperList.Add(double.NaN);
                    midList.Add(double.NaN);
                    lowerList.Add(double.NaN);
                }
            }

            return new List<SeriesData>
            {
                new SeriesData{ name = $"상한선", values = upperList, lineColor = Color.FromArgb(233, 0, 0), lineStyle = new Model.MODEL_SubIndicator.Indicator.LineStyle { upperColor = Color.FromArgb(255, 153, 204), lowerColor = Color.FromArgb(12, 170, 189) } },
                new SeriesData{ name = $"Bollinger Band 중심선 {period} {k}", values = midList, lineColor = Color.FromArgb(253, 1, 129) },
                new SeriesData{ name = $"하한선", values = lowerList, lineColor = Color.FromArgb(12, 170, 189), lineStyle = new Model.MODEL_SubIndicator.Indicator.LineStyle { upperColor = Color.FromArgb(255, 153, 204), lowerColor = Color.FromArgb(153, 204, 255) }}
            };
        }

        /// <summary>
        /// Triple exponential average: EMA of closes, EMA of that, EMA of that again, combined as
        /// 3*E1 - 3*E2 + E3. Each layer starts only once the previous one has period valid values.
        /// </summary>
        public static List<SeriesData> TEMA(List<CODE_INFO> CPS, Dictionary<string, object> parameters)
        {
            int period = (int)parameters["period"];

            List<double> emaLine3 = new List<double>();
            List<double> emaLine = new List<double>();
            List<double> emaLine2 = new List<double>();

            for (int i = 0; i < CPS.Count; i++)
            {
                if (i >= period - 1)
                {
                    // Full close history to bar i, first valid at bar period-1.
                    var data = CPS.GetRange(0, i + 1);
                    var range = data.Select(x => x.close);
                    emaLine.Add(ExponentialMovingAverage(range.ToList(), period));
                }
                else
                {
                    emaLine.Add(double.NaN);
                }
            }

            // First valid index of the first layer (period-1 when there is enough data).
            int findEmaLineStart = emaLine.FindLastIndex(x => double.IsNaN(x)) + 1;
            for (int i = 0; i < emaLine.Count; i++)
            {
                if (i >= findEmaLineStart + (period - 1))
                {
                    // Count i-(period-2) makes the range run from the first valid E1 to bar i; at
                    // the first eligible bar 2*period-2 it is exactly period values.
                    List<double> range = emaLine.GetRange(findEmaLineStart, i - (period - 2));
                    emaLine2.Add(ExponentialMovingAverage(range.ToList(), period));
                }
                else
                {
                    emaLine2.Add(double.NaN);
                }
            }

            int findEmaLineStart2 = emaLine2.FindLastIndex(x => double.IsNaN(x)) + 1;
            for (int i = 0; i < emaLine2.Count; i++)
            {
                if (i >= findEmaLineStart2 + (period - 1))
                {
                    // Same pattern one layer up: E3 starts at bar 3*period-3, averaging E2 from
                    // its first valid bar 2*period-2. Example period 3: E1 from bar 2, E2 from bar
                    // 4, E3 from bar 6.
                    List<double> range = emaLine2.GetRange(findEmaLineStart2, i - (period * 2 - 3));
                    emaLine3.Add(ExponentialMovingAverage(range.ToList(), period));
                }
                else
                {
                    emaLine3.Add(double.NaN);
                }
            }


            List<double> tema = new List<double>();
            for (int i = 0; i < emaLine3.Count; i++)
                tema.Add(3 * emaLine[i] - 3 * emaLine2[i] + emaLine3[i]);

            return new List<SeriesData>
            {
                new SeriesData{ name = $"TEMA {period}", values = tema, lineColor = Color.FromArgb(255, 102, 0) },
            };
        }

        /// <summary>
        /// Envelope: simple average of the last period closes with bands a fixed percent above and
        /// below.
        /// </summary>
        public static List<SeriesData> Envelope(List<CODE_INFO> CPS, Dictionary<string, object> parameters)
        {
            int period = (int)parameters["period"];
            int percent = (int)parameters["percent"];

            List<double> upperList = new List<double>();
            List<double> midList = new List<double>();
            List<double> lowerList = new List<double>();

            for (int i = 0; i < CPS.Count; i++)
            {
                if (i >= period - 1)
                {
                    var periodData = CPS.GetRange(i - (period - 1), period);
                    var closeList = periodData.Select(x => x.close);
                    double avg = closeList.Average();

                    // Dividing by 100.0 keeps the integer percent from truncating to 0. Example
                    // average 100 and percent 5 give 105 and 95.
                    upperList.Add(avg + (avg * (percent / 100.0)));
                    midList.Add(avg);
                    lowerList.Add(avg - (avg * (percent / 100.0)));
                }
                else
                {
                    upperList.Add(double.NaN);
                    midList.Add(double.NaN);
                    lowerList.Add(double.NaN);
                }
            }

            return new List<SeriesData>
            {
                new SeriesData{ name = $"저항선", values = upperList, lineColor = Color.FromArgb(233, 0, 0), lineStyle = new Model.MODEL_SubIndicator.Indicator.LineStyle { upperColor = Color.FromArgb(255, 153, 204), lowerColor = Color.FromArgb(153, 204, 255) } },
                new SeriesData{ name = $"Envelope 중심선 {period} {percent}", values = midList, lineColor = Color.FromArgb(213, 10, 231) },
                new SeriesData{ name = $"지지선", values = lowerList, lineColor = Color.FromArgb(213, 10, 231), lineStyle = new Model.MODEL_SubIndicator.Indicator.LineStyle { upperColor = Color.FromArgb(255, 153, 204), lowerColor = Color.FromArgb(153, 204, 255) } }
            };
        }

        /// <summary>
        /// Ichimoku-style lines: conversion and base lines are midpoints of high and low over short
        /// and mid windows, a lagging line, and two leading spans. The leading spans are shifted
        /// forward by midPeriod, so they are longer than the bar list and reach past the last bar.
        /// </summary>
        public static List<SeriesData> IchimokuChart(List<CODE_INFO> CPS, Dictionary<string, object> parameters)
        {
            int shortPeriod = (int)parameters["shortPeriod"];
            int midPeriod = (int)parameters["midPeriod"];
            int longPeriod = (int)parameters["longPeriod"];

            List<double> changeList = new List<double>();
            List<double> benchList = new List<double>();
            List<double> latencyList = new List<double>();
            List<double> precedenceList1 = new List<double>();
            List<double> precedenceList2 = new List<double>();
            // Prefilling midPeriod NaNs pushes both leading spans midPeriod bars ahead of the bars
            // they were computed from.
            for (int i = 0; i < midPeriod; i++)
            {
                precedenceList1.Add(double.NaN);
                precedenceList2.Add(double.NaN);
            }

            double[] closeList = CPS.Select(x => x.close).ToArray();
            for (int i = 0; i < CPS.Count; i++)
            {
                if (i >= shortPeriod - 1)
                {
                    var periodData = CPS.GetRange(i - (shortPeriod - 1), shortPeriod);
                    double max = periodData.Max(x => x.high);
                    double min = periodData.Min(x => x.low);
                    // Midpoint of the highest high and lowest low in the window.
                    changeList.Add((max + min) / 2);
                }
                else
                {
                    changeList.Add(double.NaN);
                }

                if (i >= midPeriod - 1)
                {
                    var periodData = CPS.GetRange(i - (midPeriod - 1), midPeriod);
                    double max = periodData.Max(x => x.high);
                    double min = periodData.Min(x => x.low);
                    benchList.Add((max + min) / 2);
                    // benchList and changeList have the same length here, so last is the current
                    // bar; span 1 is the mean of the conversion and base lines.
                    int last = benchList.Count - 1;
                    if (!double.IsNaN(changeList[last]))
                        precedenceList1.Add((changeList[last] + benchList[last]) / 2);
                }
                else
                {
                    benchList.Add(double.NaN);
                    precedenceList1.Add(double.NaN);
                }

                // The lagging line at bar i shows the close from bar i+midPeriod-1; near the end,
                // where that bar would be out of range, it is NaN.
                if (i < CPS.Count - (midPeriod + 1))
                {
                    latencyList.Add(CPS[i + (midPeriod - 1)].close);
                }
                else
                {
                    latencyList.Add(double.NaN);
                }

                if (i >= longPeriod - 1)
                {
                    var periodData = CPS.GetRange(i - (longPeriod - 1), longPeriod);
                    double max = periodData.Max(x => x.high);
                    double min = periodData.Min(x => x.low);
                    // Span 2 is the midpoint over the long window, stored after the midPeriod
                    // shift.
                    precedenceList2.Add((max + min) / 2);
                }
                else
                {
                    precedenceList2.Add(double.NaN);
                }

            }

            return new List<SeriesData>
            {
                new SeriesData{ name = $"전환선 {shortPeriod}", values = changeList, lineColor = Color.FromArgb(10, 154, 132) },
                new SeriesData{ name = $"기준선 {midPeriod}", values = benchList, lineColor = Color.FromArgb(120, 120, 120), lineStyle = new Model.MODEL_SubIndicator.Indicator.LineStyle { upperColor = Color.FromArgb(255, 153, 204), lowerColor = Color.FromArgb(153, 204, 255) } },
                new SeriesData{ name = $"후행스팬 {midPeriod}", values = latencyList, lineColor = Color.FromArgb(167, 31, 223), lineStyle = new Model.MODEL_SubIndicator.Indicator.LineStyle { upperColor = Color.FromArgb(255, 153, 204), lowerColor = Color.FromArgb(153, 204, 255) } },
                new SeriesData{ name = $"선행스팬1 {shortPeriod} {midPeriod}", values = precedenceList1, lineColor = Color.FromArgb(247, 162, 106), lineStyle = new Model.MODEL_SubIndicator.Indicator.LineStyle { upperColor = Color.FromArgb(255, 153, 204), lowerColor = Color.FromArgb(153, 204, 255) } },
                new SeriesData{ name = $"선행스팬2 {longPeriod} {midPeriod}", values = precedenceList2, lineColor = Color.FromArgb(106, 139, 239), lineStyle = new Model.MODEL_SubIndicator.Indicator.LineStyle { upperColor = Color.FromArgb(255, 153, 204), lowerColor = Color.FromArgb(153, 204, 255) }}
            };
        }

        /// <summary>
        /// Four disparity lines for four periods; the values come from Indexing.Disparity on the
        /// closes.
        /// </summary>
        public static List<SeriesData> Disparity(List<CODE_INFO> CPS, Dictionary<string, object> parameters)
        {
            int period1 = (int)parameters["period1"];
            int period2 = (int)parameters["period2"];
            int period3 = (int)parameters["period3"];
            int period4 = (int)parameters["period4"];

            List<List<double>> data = new List<List<double>>();
            var closeList = CPS.Select(x => x.close).ToArray();

            return new List<SeriesData>
            {
                new SeriesData { name = $"이격도 {period1}", values = Indexing.Disparity(closeList, period1).ToList(), lineColor = Color.FromArgb(222, 88, 88) },
                new SeriesData { name = $"이격도 {period2}", values = Indexing.Disparity(closeList, period2).ToList(), lineColor = Color.FromArgb(167, 31, 223), lineStyle = new Model.MODEL_SubIndicator.Indicator.LineStyle { upperColor = Color.FromArgb(255, 153, 204), lowerColor = Color.FromArgb(153, 204, 255) } },
                new SeriesData { name = $"이격도 {period3}", values = Indexing.Disparity(closeList, period3).ToList(), lineColor = Color.FromArgb(12, 170, 89), lineStyle = new Model.MODEL_SubIndicator.Indicator.LineStyle { upperColor = Color.FromArgb(255, 153, 204), lowerColor = Color.FromArgb(153, 204, 255) } },
                new SeriesData { name = $"이격도 {period4}", values = Indexing.Disparity(closeList, period4).ToList(), lineColor = Color.FromArgb(103, 121, 196), lineStyle = new Model.MODEL_SubIndicator.Indicator.LineStyle { upperColor = Color.FromArgb(255, 153, 204), lowerColor = Color.FromArgb(153, 204, 255) } },
            };
        }

        /// <summary>
        /// Two ratios over period bars. A-ratio compares total high-above-open with total
        /// open-above-low. B-ratio compares total high-above-previous-close with total
        /// previous-close-above-low. Both are times 100.
        /// </summary>
        public static List<SeriesData> ABRatio(List<CODE_INFO> CPS, Dictionary<string, object> parameters)
        {
            int period = (int)parameters["period"];


            List<double> ar_y = new List<double>();
            List<double> br_y = new List<double>();

            for (int i = 0; i < CPS.Count; i++)
            {
                if (i >= period - 1)
                {
                    var periodData = CPS.GetRange(i - (period - 1), period);
                    double up = periodData.Sum(x => x.high - x.open);
                    double down = periodData.Sum(x => x.open - x.low);
                    // Example: up 30 and down 20 give 150. down 0 with positive up is infinite and
                    // recorded as 0; 0/0 stays NaN.
                    double value = 100 * up / down;

                    if (double.IsInfinity(value))
                        ar_y.Add(0);
                    else
                        ar_y.Add(value);

                    // B-ratio needs the bar before the window, so it starts one bar later than
                    // A-ratio.
                    if (i - period >= 0)
                    {
                        // GetRange returned a new list, so the inserted previous bar does not
                        // change CPS; afterwards periodData[j-1] is bar j's predecessor.
                        periodData.Insert(0, CPS[i - period]);
                        double up_ab = 0;
                        double down_ab = 0;
                        for (int j = 1; j <= period; j++)
                        {
                            up_ab += periodData[j].high - periodData[j - 1].close;
                            down_ab += periodData[j - 1].close - periodData[j].low;
                        }
                        value = 100 * up_ab / down_ab;
                        if (double.IsInfinity(value))
                            br_y.Add(0);
                        else
                            br_y.Add(value);
                    }
                    else
                        br_y.Add(double.NaN);
                }
                else
                {
                    ar_y.Add(double.NaN);
                    br_y.Add(double.NaN);
                }
            }

            return new List<SeriesData>
            {
                new SeriesData{ name = $"A-ratio {period}", values = ar_y, lineColor = Color.FromArgb(255, 102, 0) },
                new SeriesData{ name = $"B-ratio", values = br_y, lineColor = Color.FromArgb(141, 26, 130), lineStyle = new Model.MODEL_SubIndicator.Indicator.LineStyle { upperColor = Color.Black, lowerColor = Color.Black}}
            };
        }

        /// <summary>
        /// Bollinger band width: (upper - lower) / middle, from BollingerBand with the same period
        /// and d1 parameters. Example upper 4, lower 0, middle 2 give 2.
        /// </summary>
        public static List<SeriesData> BandWidth(List<CODE_INFO> CPS, Dictionary<string, object> parameters)
        {
            int period = (int)parameters["period"];
            int D1 = (int)parameters["d1"];
            List<double> result = new List<double>();

            var bollinger = BollingerBand(CPS, parameters);
            // If the three band lists ever differ in length, an empty, uncolored series is
            // returned instead of indexing past one of them.
            if (!(bollinger[0].values.Count == bollinger[1].values.Count && bollinger[1].values.Count == bollinger[2].values.Count))
                return new List<SeriesData>
                {
                    new SeriesData{ name = $"Band Width {period} {D1}" , values = result }
                };

            for (int i = 0; i < bollinger[0].values.Count; i++)
            {
                // Only the upper band is checked; all three share the same warm-up.
                if (double.IsNaN(bollinger[0].values[i]))
                {
                    result.Add(double.NaN);
                    continue;
                }
                result.Add((bollinger[0].values[i] - bollinger[2].values[i]) / bollinger[1].values[i]);
            }

            return new List<SeriesData>
            {
                new SeriesData{ name = $"Band Width {period} {D1}" , values = result, lineColor = Color.FromArgb(255, 102, 0) }
            };
        }

        /// <summary>
        /// Momentum as a ratio: close over the close period bars earlier, times 100, so 100 means
        /// unchanged. Example 110 against 100 gives 110.
        /// </summary>
        public static List<SeriesData> Momentum(List<CODE_INFO> CPS, Dictionary<string, object> parameters)
        {
            int period = (int)parameters["period"];

            List<double> result = new List<double>();
            for (int i = 0; i < CPS.Count; i++)
            {
                if (i >= period)
                    result.Add(CPS[i].close / CPS[i - period].close * 100);
                else
                    result.Add(double.NaN);
            }

            return new List<SeriesData>
            {
                new SeriesData{ name = $"Momentum {period}", values = result, lineColor = Color.FromArgb(255, 102, 0) }
            };
        }

        /// <summary>
        /// Price oscillator: gap between short and long simple averages of closes as a percent of
        /// the short average.
        /// </summary>
        public static List<SeriesData> PriceOscillator(List<CODE_INFO> CPS, Dictionary<string, object> parameters)
        {
            int shortPeriod = (int)parameters["shortPeriod"];
            int longPeriod = (int)parameters["longPeriod"];

            List<double> result = new List<double>();
            for (int i = 0; i < CPS.Count; i++)
            {
                // Starts when the long window is full; shortPeriod must not exceed longPeriod or
                // the short window starts before bar 0 and GetRange throws.
                if (i >= longPeriod - 1)
                {
                    double shortSMA = CPS.GetRange(i - (shortPeriod - 1), shortPeriod).Average(x => x.close);
                    double longSMA = CPS.GetRange(i - (longPeriod - 1), longPeriod).Average(x => x.close);

                    // Example short average 105 and long 100 give 5/105*100, about 4.76.
                    result.Add((shortSMA - longSMA) / shortSMA * 100);
                }
                else
                    result.Add(double.NaN);
            }

            return new List<SeriesData>
            {
                new SeriesData{ name = $"Price Oscillator {shortPeriod} {longPeriod}", values = result, viewType = ViewType.Bar, lineColor = Color.FromArgb(255, 102, 0) }
            };
        }

        /// <summary>
        /// RSI with recursive smoothing of gains and losses: each average is (previous*(period-1) +
        /// current)/period, starting from zero averages.
        /// </summary>
        public static List<SeriesData> RSI(List<CODE_INFO> CPS, Dictionary<string, object> parameters)
        {
            int period = (int)parameters["period"];

            List<double> result = new List<double>();
            // Bar 0 has no previous close and is NaN.
            result.Add(double.NaN);

            double avgUp = 0;
            double avgDn = 0;

            for (int i = 1; i < CPS.Count; i++)
            {
                double diff = CPS[i].close - CPS[i - 1].close;
                double up = diff > 0 ? diff : 0;
                double dn = diff < 0 ? -diff : 0;

                // Smoothing starts from 0, so early averages are biased low until enough bars
                // accumulate.
                double curAvgUp = (avgUp * (period - 1) + up) / period;
                double curAvgDn = (avgDn * (period - 1) + dn) / period;

                // With no losses the ratio is fixed at 100, giving about 99.01 rather than 100,
                // even when there were no gains either.
                double RS = curAvgDn == 0 ? 100 : curAvgUp / curAvgDn;
                double RSI = 100.0 - (100.0 / (1.0 + RS));
                // Averages keep updating during warm-up; only output before bar period-1 is
                // hidden. Example period 2 and a first change of +2: average gain 1, average loss
                // 0, RSI about 99.01 at bar 1.
                result.Add(i < period - 1 ? double.NaN : RSI);

                avgUp = curAvgUp;
                avgDn = curAvgDn;
            }

            return new List<SeriesData>
            {
                new SeriesData{ name = $"RSI {period}", values = result, lineColor = Color.FromArgb(255, 102, 0), lineStyle = new Model.MODEL_SubIndicator.Indicator.LineStyle { upperValue= 70, lowerValue = 30} }
            };
        }

        /// <summary>
        /// Difference between fast %D and slow %D. Fast stochastics get their two periods from sto1
        /// and sto2 on top of the defaults for that indicator type.
        /// </summary>
        public static List<SeriesData> StochasticsOscillator(List<CODE_INFO> CPS, Dictionary<string, object> parameters)
        {
            Dictionary<string, object> stoFastParam = Model.MODEL_SubIndicator.getDefaultParameters(INDICATOR_TYPE.STOCHASTICS_FAST);
            stoFastParam["period"] = parameters["sto1"];
            stoFastParam["period1"] = parameters["sto2"];

            var sto1 = StochasticsFast(CPS, stoFastParam)[1].values;
            // Slow %D is only filled when sto3 exists; without it the list is empty, the count
            // check fails and an empty result returns.
            var sto2 = StochasticsSlow(CPS, parameters)[1].values;
            var result = new List<double>();

            if (sto1.Count != sto2.Count)
                return new List<SeriesData>();

            for (int i = 0; i < sto1.Count; i++)
                result.Add(sto1[i] - sto2[i]);

            return new List<SeriesData>
            {
                new SeriesData{ name = $"Stochastics Oscillator {(int)parameters["sto1"]} {(int)parameters["sto2"]} {(int)parameters["sto3"]}", values = result, viewType = ViewType.Bar, lineColor = Color.FromArgb(185, 101, 34) }
            };
        }

        /// <summary>
        /// Fast stochastics: %K places the close inside the high-low range of the last period bars
        /// (0 to 100), and %D is the EMA of %K from its first valid value. A flat window gives 0/0
        /// and NaN.
        /// </summary>
        public static List<SeriesData> StochasticsFast(List<CODE_INFO> CPS, Dictionary<string, object> parameters)
        {
            int period = (int)parameters["period"];
            int period1 = (int)parameters["period1"];

            List<double> dataFastPerK = new List<double>();
            List<double> stackFastPerK = new List<double>();
            for (int i = 0; i < CPS.Count; i++)
            {
                if (i >= period - 1)
                {
                    var periodData = CPS.GetRange(i - (period - 1), period);
                    double low = periodData.Min(x => x.low);
                    double high = periodData.Max(x => x.high);
                    // Example low 90, high 110 and close 105 give 75.
                    dataFastPerK.Add((CPS[i].close - low) / (high - low) * 100);
                }
                else
                {
                    dataFastPerK.Add(double.NaN);
                }
            }

            int startIndex = period + period1;
            for (int i = 0; i < dataFastPerK.Count; i++)
            {
                // %D starts at bar period+period1-2, when period1 valid %K values exist.
                if (i >= startIndex - 2)
                {
                    // Range runs from the first valid %K (bar period-1) to bar i, count
                    // i-period+2. Example period 5 and period1 3: %K from bar 4, %D from bar 6
                    // using %K at 4..6.
                    List<double> startData = dataFastPerK.GetRange(period - 1, i - (startIndex - period1 - 2));
                    if (startData.Count >= period1)
                        stackFastPerK.Add(ExponentialMovingAverage(startData, period1));
                    else
                        stackFastPerK.Add(double.NaN);
                }
                else
                    stackFastPerK.Add(double.NaN);
            }

            return new List<SeriesData>
            {
                new SeriesData{ name = $"Fast %K {period}", values = dataFastPerK, lineColor = Color.FromArgb(255, 102, 0), lineStyle = new Model.MODEL_SubIndicator.Indicator.LineStyle { upperValue = 80, lowerValue = 20 } },
                new SeriesData{ name = $"Fast %D {period} {period1}", values = stackFastPerK, lineColor = Color.FromArgb(141, 26, 130), lineStyle = new Model.MODEL_SubIndicator.Indicator.LineStyle { upperColor = Color.FromArgb(255, 153, 204), lowerColor = Color.FromArgb(153, 204, 255) } }
            };
        }

        /// <summary>
        /// Slow stochastics: %K is the sum of close-minus-low over the sum of high-minus-low across
        /// M consecutive N-bar windows, times 100. %D is an EMA of %K over the optional sto3
        /// period.
        /// </summary>
        public static List<SeriesData> StochasticsSlow(List<CODE_INFO> CPS, Dictionary<string, object> parameters)
        {
            int N = (int)parameters["sto1"];
            int M = (int)parameters["sto2"];
            // signal stays null when sto3 is absent, which leaves %D empty.
            int? signal = null;
            if (parameters.ContainsKey("sto3"))
                signal = (int)parameters["sto3"];

            List<double> value1 = new List<double>();
            List<double> value2 = new List<double>();
            List<double> CmL = new List<double>();
            List<double> Hn = new List<double>();

            for (int i = 0; i < CPS.Count; i++)
            {
                if (i >= N - 1)
                {
                    var periodData = CPS.GetRange(i - (N - 1), N);
                    // Per bar: distance of the close above the N-bar low, and the N-bar range.
                    CmL.Add(CPS[i].close - periodData.Min(x => x.low));
                    Hn.Add(periodData.Max(x => x.high) - periodData.Min(x => x.low));
                }
                else
                {
                    CmL.Add(double.NaN);
                    Hn.Add(double.NaN);
                }
            }
            for (int i = 0; i < CmL.Count; i++)
            {
                // Summing over M windows smooths %K; the first value appears at bar N+M-2.
                if (i >= M - 1)
                {
                    var LastM = CmL.GetRange(i - (M - 1), M);
                    var LastM2 = Hn.GetRange(i - (M - 1), M);
                    // A window that still contains warm-up NaN yields NaN instead of a partial
                    // sum.
                    if (LastM.Count(x => double.IsNaN(x)) > 0)
                    {
                        value1.Add(double.NaN);
                        continue;
                    }
                    // Ratio of sums, not the average of ratios. Example closes 8, 6 and 9 points
                    // above the lows over ranges of 10 each give 23/30*100, about 76.7.
                    value1.Add(LastM.Sum() / LastM2.Sum() * 100);
                }
                else
                {
                    value1.Add(double.NaN);
                }
            }
            if (signal != null)
            {
                for (int i = 0; i < value1.Count; i++)
                {
                    // %D starts when sto3 valid %K values exist. Example N 5, M 3 and signal 3: %K
                    // from bar 6, %D from bar 8 over %K at 6..8.
                    if (i >= (N + M + signal.Value - 3))
                    {
                        // Range runs from the first valid %K at N+M-2 up to bar i.
                        List<double> startData = value1.GetRange(N + M - 2, i - (N + M - 3));
                        value2.Add(ExponentialMovingAverage(startData, signal.Value));
                    }
                    else
                        value2.Add(double.NaN);
                }
            }

            return new List<SeriesData>
            {
                new SeriesData{ name = $"Slow %K {N} {M}", values = value1, lineColor = Color.FromArgb(255, 102, 0), lineStyle = new Model.MODEL_SubIndicator.Indicator.LineStyle { upperValue = 80, lowerValue = 20 } },
                new SeriesData{ name = $"Slow %D {signal}", values = value2, lineColor = Color.FromArgb(141, 26, 130), lineStyle = new Model.MODEL_SubIndicator.Indicator.LineStyle { upperColor = Color.FromArgb(255, 153, 204), lowerColor = Color.FromArgb(153, 204, 255) } }
            };
        }

        /// <summary>
        /// Volume bars (cheVol) plus four moving averages of that volume of one chosen type. Bar
        /// colors compare each bar with the previous one.
        /// </summary>
        public static List<SeriesData> Volumes(List<CODE_INFO> CPS, Dictionary<string, object> parameters)
        {
            MA_TYPE type = (MA_TYPE)parameters["이평종류"];

            int period1 = (int)parameters["기간1"];
            int period2 = (int)parameters["기간2"];
            int period3 = (int)parameters["기간3"];
            int period4 = (int)parameters["기간4"];

            List<double> ma1 = new List<double>();
            List<double> ma2 = new List<double>();
            List<double> ma3 = new List<double>();
            List<double> ma4 = new List<double>();

            for (int i = 0; i < CPS.Count; i++)
            {
                if (i >= period1 - 1)
                {
                    switch (type)
                    {
                        case MA_TYPE.STANDARD:
                            // Standard average over exactly the last period1 volumes.
                            ma1.Add(Indexing.StandardMoveAverageLast(CPS.GetRange(i - (period1 - 1), period1).Select(x => (double)x.cheVol).ToArray(), period1));
                            break;
                        case MA_TYPE.EXPONENTIAL:
                            // Range count reduces to i + 1, so the EMA runs over all volume up to
                            // bar i.
                            ma1.Add(ExponentialMovingAverage(CPS.GetRange(0, period1 + (i - period1 + 1)).Select(x => (double)x.cheVol).ToList(), period1));
                            break;
                        case MA_TYPE.WEIGHTED:
                            // Weighted uses the full prefix, which WeightedMovingAverage trims to
                            // the last period1 values.
                            ma1.Add(WeightedMovingAverage(CPS.GetRange(0, period1 + (i - period1 + 1)).Select(x => (double)x.cheVol).ToList(), period1));
                            break;
                        default:
                            break;
                    }
                }
                else
                    ma1.Add(double.NaN);

                if (i >= period2 - 1)
                {
                    switch (type)
                    {
                        case MA_TYPE.STANDARD:
                            ma2.Add(Indexing.StandardMoveAverageLast(CPS.GetRange(i - (period2 - 1), period2).Select(x => (double)x.cheVol).ToArray(), period2));
                            break;
                        case MA_TYPE.EXPONENTIAL:
                            ma2.Add(ExponentialMovingAverage(CPS.GetRange(0, period2 + (i - period2 + 1)).Select(x => (double)x.cheVol).ToList(), period2));
                            break;
                        case MA_TYPE.WEIGHTED:
                            ma2.Add(WeightedMovingAverage(CPS.GetRange(0, period2 + (i - period2 + 1)).Select(x => (double)x.cheVol).ToList(), period2));
                            break;
                        default:
                            break;
                    }
                }
                else
                    ma2.Add(double.NaN);

                if (i >= period3 - 1)
                {
                    switch (type)
                    {
                        case MA_TYPE.STANDARD:
                            ma3.Add(Indexing.StandardMoveAverageLast(CPS.GetRange(i - (period3 - 1), period3).Select(x => (double)x.cheVol).ToArray(), period3));
                            break;
                        case MA_TYPE.EXPONENTIAL:
                            ma3.Add(ExponentialMovingAverage(CPS.GetRange(0, period3 + (i - period3 + 1)).Select(x => (double)x.cheVol).ToList(), period3));
                            break;
                        case MA_TYPE.WEIGHTED:
                            ma3.Add(WeightedMovingAverage(CPS.GetRange(0, period3 + (i - period3 + 1)).Select(x => (double)x.cheVol).ToList(), period3));
                            break;
                        default:
                            break;
                    }
                }
                else
                    ma3.Add(double.NaN);

                if (i >= period4 - 1)
                {
                    switch (type)
                    {
                        case MA_TYPE.STANDARD:
                            ma4.Add(Indexing.StandardMoveAverageLast(CPS.GetRange(i - (period4 - 1), period4).Select(x => (double)x.cheVol).ToArray(), period4));
                            break;
                        case MA_TYPE.EXPONENTIAL:
                            ma4.Add(ExponentialMovingAverage(CPS.GetRange(0, period4 + (i - period4 + 1)).Select(x => (double)x.cheVol).ToList(), period4));
                            break;
                        case MA_TYPE.WEIGHTED:
                            ma4.Add(WeightedMovingAverage(CPS.GetRange(0, period4 + (i - period4 + 1)).Select(x => (double)x.cheVol).ToList(), period4));
                            break;
                        default:
                            break;
                    }
                }
                else
                    ma4.Add(double.NaN);
            }

            return new List<SeriesData>
            {
                new SeriesData{ name = "거래량", values = CPS.Select(x => (double)x.cheVol).ToList(), viewType = ViewType.Bar, lineColor = Color.FromArgb(57, 154, 156), barStyle = new Model.MODEL_SubIndicator.Indicator.BarStyle { upperColor = Color.FromArgb(252, 81, 133), lowerColor = Color.FromArgb(30, 144, 255), compareType = Model.MODEL_SubIndicator.Indicator.BarStyle.COMPARE_TYPE.PREVIOUS_VALUE } },
                new SeriesData{ name = $"{Enumerations.GetEnumDescription(type)} {period1}", values = ma1, lineColor = Color.FromArgb(219, 27, 180), lineStyle = new Model.MODEL_SubIndicator.Indicator.LineStyle { upperColor = Color.FromArgb(255, 153, 204), lowerColor = Color.FromArgb(153, 204, 255) } },
                new SeriesData{ name = $"{period2}", values = ma2, lineColor = Color.FromArgb(239, 174, 0), lineStyle = new Model.MODEL_SubIndicator.Indicator.LineStyle { upperColor = Color.FromArgb(255, 153, 204), lowerColor = Color.FromArgb(153, 204, 255) } },
                new SeriesData{ name = $"{period3}", values = ma3, lineColor = Color.FromArgb(12, 155, 58), lineStyle = new Model.MODEL_SubIndicator.Indicator.LineStyle { upperColor = Color.FromArgb(255, 153, 204), lowerColor = Color.FromArgb(153, 204, 255) } },
                new SeriesData{ name = $"{period4}", values = ma4, lineColor = Color.FromArgb(119, 119, 119), lineStyle = new Model.MODEL_SubIndicator.Indicator.LineStyle { upperColor = Color.FromArgb(255, 153, 204), lowerColor = Color.FromArgb(153, 204, 255) } }
            };
        }

        /// <summary>
        /// Volume oscillator on indicator_vol: difference of short and long simple averages as a
        /// percent of the short one, truncated to two decimals.
        /// </summary>
        public static List<SeriesData> VolumeOscillator(List<CODE_INFO> CPS, Dictionary<string, object> parameters)
        {
            int shortPeriod = (int)parameters["shortPeriod"];
            int longPeriod = (int)parameters["longPeriod"];

            List<double> result = new List<double>();
            for (int i = 0; i < CPS.Count; i++)
            {
                if (i >= longPeriod - 1)
                {
                    double shortSMA = 0;
                    double longSMA = 0;
                    // Sums the last shortPeriod volumes by walking back from bar i; shortPeriod
                    // must not exceed longPeriod or the index drops below 0.
                    for (int j = i; j >= (i - (shortPeriod - 1)); j--)
                        shortSMA += CPS[j].indicator_vol;
                    for (int j = i; j >= (i - (longPeriod - 1)); j--)
                        longSMA += CPS[j].indicator_vol;

                    shortSMA /= shortPeriod;
                    longSMA /= longPeriod;

                    // Truncation toward zero keeps two decimals. Example short average 120 and
                    // long 100: 16.666... becomes 16.66. A zero short average divides by zero.
                    result.Add(Math.Truncate(100 * (shortSMA - longSMA) / shortSMA * 100) / 100.0);
                }
                else
                    result.Add(double.NaN);
            }

            return new List<SeriesData>
            {
                new SeriesData{ name = $"Volume Oscillator {shortPeriod} {longPeriod}", values = result, viewType = ViewType.Bar, lineColor = Color.FromArgb(185, 101, 34) }
            };
        }

        /// <summary>
        /// Volume ratio: volume on up closes against volume on down closes over the last period
        /// changes, with unchanged-close volume split half to each side, times 100.
        /// </summary>
        public static List<SeriesData> VolumeRatio(List<CODE_INFO> CPS, Dictionary<string, object> parameters)
        {
            int period = (int)parameters["period"];

            List<double> vrValues = new List<double>();
            for (int i = 0; i < CPS.Count; i++)
            {
                if (i >= period)
                {
                    // period+1 bars give period close-to-close comparisons.
                    var periodData = CPS.GetRange(i - period, period + 1);
                    double up = 0;
                    double down = 0;
                    double count = 0;
                    for (int j = 1; j < periodData.Count; j++)
                    {
                        if (periodData[j].close > periodData[j - 1].close)
                            up += periodData[j].indicator_vol;
                        else if (periodData[j].close == periodData[j - 1].close)
                            count += periodData[j].indicator_vol;
                        else
                            down += periodData[j].indicator_vol;
                    }

                    // Example up 300, down 100 and flat 100: 350/150*100, about 233.3. No down and
                    // no flat volume makes the denominator 0.
                    vrValues.Add((up + count * 0.5) / (down + count * 0.5) * 100);
                }
                else
                {
                    vrValues.Add(double.NaN);
                }
            }

            return new List<SeriesData>
            {
                new SeriesData{ name = $"VR {period}", values = vrValues, lineColor = Color.FromArgb(255, 102, 0) }
            };
        }

        /// <summary>
        /// Chaikin money flow: volume weighted by where the close sits in the bar's range, summed
        /// over time bars and divided by total volume, truncated to two decimals.
        /// </summary>
        public static List<SeriesData> ChaikinMoneyFlow(List<CODE_INFO> CPS, Dictionary<string, object> parameters)
        {
            int time = (int)parameters["time"];

            List<double> cmfValues = new List<double>();
            List<double> mfVolume = new List<double>();
            for (int i = 0; i < CPS.Count; i++)
            {
                // The multiplier runs from -1 (close at low) to 1 (close at high). Example high
                // 10, low 8, close 9.5 gives 0.5. A bar with high equal to low gives 0/0, a NaN
                // that carries into every window that includes it.
                double moneyFlowMultiplier = ((CPS[i].close - CPS[i].low) - (CPS[i].high - CPS[i].close)) / (CPS[i].high - CPS[i].low);
                // Appended before the window check so mfVolume[j] exists for every j up to i.
                mfVolume.Add(moneyFlowMultiplier * CPS[i].indicator_vol);

                if (i >= time - 1)
                {
                    double volume = 0;
                    double mfVolumeSum = 0;
                    for (int j = i; j >= (i - (time - 1)); j--)
                    {
                        mfVolumeSum += mfVolume[j];
                        volume += CPS[j].indicator_vol;
                    }
                    cmfValues.Add(Math.Truncate(mfVolumeSum / volume * 100) / 100.0);
                }
                else
                {
                    cmfValues.Add(double.NaN);
                }
            }

            return new List<SeriesData>
            {
                new SeriesData{ name = $"Chaikin Money Flow {time}", values = cmfValues, lineColor = Color.FromArgb(255, 102, 0) }
            };
        }

        /// <summary>
        /// Shared core for Skate and Sweep. It computes a MACD with initPeriod and judgPeriod,
        /// smooths it with an EMA of period corePeriod/3 (integer division), and splits the
        /// MACD-minus-EMA gap into positive and negative parts scaled by a fixed multiplier. Four
        /// series come back: buy and sell magnitudes, plus sign-flipped copies of each.
        /// </summary>
        private static List<SeriesData> privateSkate(List<CODE_INFO> CPS, Dictionary<string, object> parameters)
        {
            var initPeriod = (int)parameters["초기기간"];
            var judgPeriod = (int)parameters["판단기간"];
            var corePeriod = (int)parameters["핵심기간"];

            var macds = privateMACD(CPS, new Dictionary<string, object> { { "short", initPeriod }, { "long", judgPeriod } });
            var macd = macds[0].values;

            var sumBuy = new List<double>();
            var sumSell = new List<double>();

            var sumBuy2 = new List<double>();
            var sumSell2 = new List<double>();

            for (int i = 0; i < macd.Count; i++)
            {
                // Starts once corePeriod/3 valid MACD values exist after the first valid MACD at
                // bar judgPeriod-1. Example judgPeriod 26 and corePeriod 27: EMA period 9, first
                // value at bar 33 using MACD 25..33.
                if (i >= judgPeriod - 1 + corePeriod / 3 - 1)
                {
                    // Count i-(judgPeriod-2) makes the range run from bar judgPeriod-1 to bar i.
                    List<double> startData = macd.GetRange(judgPeriod - 1, i - (judgPeriod - 2));
                    var ema = ExponentialMovingAverage(startData, corePeriod / 3);

                    // sumBuy keeps only a positive gap; sumSell keeps the size of a negative gap
                    // as a positive number, so both are 0 or above.
                    sumBuy.Add(macd[i] - ema > 0 ? (macd[i] - ema) * 19720311 : 0);
                    sumSell.Add(macd[i] - ema < 0 ? (macd[i] - ema) * 19720311 * -1 : 0);

                    // The second pair mirrors the first below zero: sumBuy2 is the negated
                    // positive gap and sumSell2 is the negative gap itself.
                    sumBuy2.Add(macd[i] - ema > 0 ? (macd[i] - ema) * 19720311 * -1 : 0);
                    sumSell2.Add(macd[i] - ema < 0 ? (macd[i] - ema) * 19720311 : 0);

                }
                else
                {
                    sumBuy.Add(double.NaN);
                    sumSell.Add(double.NaN);
                    sumBuy2.Add(double.NaN);
                    sumSell2.Add(double.NaN);
                }
            }

            return new List<SeriesData>
            {
                new SeriesData{ name = $"skatebuy", values = sumBuy, lineColor = Color.FromArgb(255, 153, 204) },
                new SeriesData{ name = $"skatesell", values = sumSell, lineColor = Color.FromArgb(0, 255, 255)},

                new SeriesData{ name = $"skatebuy2", values = sumBuy2, lineColor = Color.FromArgb(255, 153, 204) },
                new SeriesData{ name = $"skatesell2", values = sumSell2, lineColor = Color.FromArgb(0, 255, 255)},
            };
        }

        /// <summary>
        /// Runs the privateSkate core three times with three period sets (keys with no suffix, 2
        /// and 3) and returns all twelve series in set order. Only the first set gets zero-level
        /// band styling; the other two are only recolored.
        /// </summary>
        public static List<SeriesData> Skate(List<CODE_INFO> CPS, Dictionary<string, object> parameters)
        {
            var initPeriod = (int)parameters["초기기간"];
            var judgPeriod = (int)parameters["판단기간"];
            var corePeriod = (int)parameters["핵심기간"];
            var initPeriod2 = (int)parameters["초기기간2"];
            var judgPeriod2 = (int)parameters["판단기간2"];
            var corePeriod2 = (int)parameters["핵심기간2"];
            var initPeriod3 = (int)parameters["초기기간3"];
            var judgPeriod3 = (int)parameters["판단기간3"];
            var corePeriod3 = (int)parameters["핵심기간3"];

            var datas = privateSkate(CPS, new Dictionary<string, object> { { "초기기간", initPeriod }, { "판단기간", judgPeriod }, { "핵심기간", corePeriod } });
            datas[0].lineColor = Color.FromArgb(255, 0, 0);
            // Buy and sell lines get an upper band at 0, since both are 0 or above.
            datas[0].lineStyle = new Model.MODEL_SubIndicator.Indicator.LineStyle { upperColor = Color.FromArgb(255, 0, 0), upperValue = 0 };

            datas[1].lineColor = Color.FromArgb(0, 0, 255);
            datas[1].lineStyle = new Model.MODEL_SubIndicator.Indicator.LineStyle { upperColor = Color.FromArgb(0, 0, 255), upperValue = 0 };

            datas[2].lineColor = Color.FromArgb(255, 0, 0);
            // The mirrored pair gets a lower band at 0, since both values are 0 or below.
            datas[2].lineStyle = new Model.MODEL_SubIndicator.Indicator.LineStyle { lowerColor = Color.FromArgb(255, 0, 0), lowerValue = 0 };

            datas[3].lineColor = Color.FromArgb(0, 0, 255);
            datas[3].lineStyle = new Model.MODEL_SubIndicator.Indicator.LineStyle { lowerColor = Color.FromArgb(0, 0, 255), lowerValue = 0 };

            var datas2 = privateSkate(CPS, new Dictionary<string, object> { { "초기기간", initPeriod2 }, { "판단기간", judgPeriod2 }, { "핵심기간", corePeriod2 } });
            datas2[0].lineColor = Color.FromArgb(255, 153, 204);

            datas2[1].lineColor = Color.FromArgb(0, 204, 255);

            datas2[2].lineColor = Color.FromArgb(255, 153, 204);

            datas2[3].lineColor = Color.FromArgb(0, 204, 255);

            var datas3 = privateSkate(CPS, new Dictionary<string, object> { { "초기기간", initPeriod3 }, { "판단기간", judgPeriod3 }, { "핵심기간", corePeriod3 } });
            datas3[0].lineColor = Color.FromArgb(255, 0, 0);

            datas3[1].lineColor = Color.FromArgb(0, 0, 255);

            datas3[2].lineColor = Color.FromArgb(255, 0, 0);

            datas3[3].lineColor = Color.FromArgb(0, 0, 255);

            return new List<SeriesData>
            {
                datas[0],
                datas[1],
                datas[2],
                datas[3],

                datas2[0],
                datas2[1],
                datas2[2],
                datas2[3],

                datas3[0],
                datas3[1],
                datas3[2],
                datas3[3],
            };
        }

        /// <summary>
        /// Same MACD-gap split as privateSkate with one period set, but the EMA period is
        /// judgPeriod/3 instead of a separate core period. The first and last series come back
        /// hidden.
        /// </summary>
        public static List<SeriesData> Shark(List<CODE_INFO> CPS, Dictionary<string, object> parameters)
        {
            int initPeriod = (int)parameters["초기기간"];
            int judgPeriod = (int)parameters["판단기간"];


            var macds = privateMACD(CPS, new Dictionary<string, object> { { "short", initPeriod }, { "long", judgPeriod } });
            var macd = macds[0].values;

            var sumBuy = new List<double>();
            var sumSell = new List<double>();
            var sumBuy2 = new List<double>();
            var sumSell2 = new List<double>();

            for (int i = 0; i < macd.Count; i++)
            {
                // Starts at bar judgPeriod-1 + judgPeriod/3 - 1, once enough valid MACD values
                // exist for the EMA.
                if (i >= judgPeriod - 1 + judgPeriod / 3 - 1)
                {
                    List<double> startData = macd.GetRange(judgPeriod - 1, i - (judgPeriod - 2));
                    var ema = ExponentialMovingAverage(startData, judgPeriod / 3);

                    // Same split and fixed multiplier as privateSkate: positive gap to sumBuy,
                    // size of a negative gap to sumSell, and mirrored copies below zero.
                    sumBuy.Add(macd[i] - ema > 0 ? (macd[i] - ema) * 19720311 : 0);
                    sumSell.Add(macd[i] - ema < 0 ? (macd[i] - ema) * 19720311 * -1 : 0);

                    sumBuy2.Add(macd[i] - ema > 0 ? (macd[i] - ema) * 19720311 * -1 : 0);
                    sumSell2.Add(macd[i] - ema < 0 ? (macd[i] - ema) * 19720311 : 0);

                }
                else
                {
                    sumBuy.Add(double.NaN);
                    sumSell.Add(double.NaN);
                    sumBuy2.Add(double.NaN);
                    sumSell2.Add(double.NaN);
                }
            }

            return new List<SeriesData>
            {
                new SeriesData{ name = $"shark매집단기", values = sumBuy, lineColor = Color.FromArgb(255, 0, 0), visibled = false },
                new SeriesData{ name = $"shark분산단기", values = sumSell, lineColor = Color.FromArgb(0, 0, 255), lineStyle = new Model.MODEL_SubIndicator.Indicator.LineStyle { upperColor = Color.FromArgb(0, 0, 255), upperValue = 0 }},
                new SeriesData{ name = $"shark매집중기", values = sumBuy2, lineColor = Color.FromArgb(255, 0, 0), lineStyle = new Model.MODEL_SubIndicator.Indicator.LineStyle { lowerColor = Color.FromArgb(255, 0, 0), lowerValue = 0 } },
                new SeriesData{ name = $"shark분산중기", values = sumSell2, lineColor = Color.FromArgb(12, 155, 58), visibled = false},
            };
        }

        /// <summary>
        /// Conversion, base and lagging lines as in IchimokuChart (without the forward shift), plus
        /// two lines built from the 61.8% level between the low and high of a short window.
        /// </summary>
        public static List<SeriesData> Influence(List<CODE_INFO> CPS, Dictionary<string, object> parameters)
        {
            int shortPeriod = (int)parameters["shortPeriod"];
            int midPeriod = (int)parameters["midPeriod"];

            List<double> changeList = new List<double>();
            List<double> benchList = new List<double>();
            List<double> latencyList = new List<double>();
            List<double> precedenceList1 = new List<double>();
            List<double> precedenceList2 = new List<double>();

            double[] closeList = CPS.Select(x => x.close).ToArray();
            for (int i = 0; i < CPS.Count; i++)
            {
                if (i >= shortPeriod - 1)
                {
                    var periodData = CPS.GetRange(i - (shortPeriod - 1), shortPeriod);
                    double max = periodData.Max(x => x.high);
                    double min = periodData.Min(x => x.low);
                    changeList.Add((max + min) / 2);
                }
                else
                {
                    changeList.Add(double.NaN);
                }

                if (i >= midPeriod - 1)
                {
                    var periodData = CPS.GetRange(i - (midPeriod - 1), midPeriod);
                    double max = periodData.Max(x => x.high);
                    double min = periodData.Min(x => x.low);
                    benchList.Add((max + min) / 2);
                }
                else
                {
                    benchList.Add(double.NaN);
                }

                // Lagging line at bar i shows the close from bar i+midPeriod-1, NaN near the end.
                if (i < CPS.Count - (midPeriod + 1))
                {
                    latencyList.Add(CPS[i + (midPeriod - 1)].close);
                }
                else
                {
                    latencyList.Add(double.NaN);
                }

                // Center line uses the shortPeriod bars before bar i, excluding it, so it starts
                // one bar later than the conversion line.
                if (i >= shortPeriod)
                {
                    var periodData = CPS.GetRange(i - shortPeriod, shortPeriod);
                    double min = periodData.Min(x => x.low);
                    double max = periodData.Max(x => x.high);
                    // Level 61.8% of the way from the window low to the high. Example low 100 and
                    // high 200 give 161.8.
                    precedenceList1.Add(min + ((max - min) * 0.618));
                }
                else
                {
                    precedenceList1.Add(double.NaN);
                }

                if (i >= shortPeriod - 1)
                {
                    var periodData = CPS.GetRange(i - (shortPeriod - 1), shortPeriod);
                    double min = periodData.Min(x => x.low);
                    double max = periodData.Max(x => x.high);
                    // Uses the window that includes bar i: a close above its 61.8% level takes the
                    // bar's high, otherwise its low.
                    precedenceList2.Add(CPS[i].close > min + ((max - min) * 0.618) ? CPS[i].high : CPS[i].low);
                }
                else
                {
                    precedenceList2.Add(double.NaN);
                }
            }

            return new List<SeriesData>
            {
                new SeriesData{ name = $"전환선 {shortPeriod}", values = changeList, lineColor = Color.FromArgb(10, 154, 132), visibled = false },
                new SeriesData{ name = $"기준선 {midPeriod}", values = benchList, lineColor = Color.FromArgb(120, 120, 120), lineStyle = new Model.MODEL_SubIndicator.Indicator.LineStyle { upperColor = Color.FromArgb(255, 153, 204), lowerColor = Color.FromArgb(153, 204, 255) }, visibled = false },
                new SeriesData{ name = $"후행스팬 {midPeriod}", values = latencyList, lineColor = Color.FromArgb(167, 31, 223), lineStyle = new Model.MODEL_SubIndicator.Indicator.LineStyle { upperColor = Color.FromArgb(255, 153, 204), lowerColor = Color.FromArgb(153, 204, 255) }, visibled = false },
                new SeriesData{ name = $"세력중심선", values = precedenceList1, lineColor = Color.FromArgb(0, 255, 255) },
                new SeriesData{ name = $"세력전환선", values = precedenceList2, lineColor = Color.FromArgb(255, 153, 204) },
            };
        }

        /// <summary>
        /// Reduces CCI to a per-bar flag: true at or above 100, false below -100, null otherwise or
        /// during warm-up. The bounds are asymmetric, so exactly -100 gives null while exactly 100
        /// gives true.
        /// </summary>
        public static List<bool?> CCI_BullBear(List<CODE_INFO> CPS, Dictionary<string, object> parameters)
        {
            // The parameter dictionary goes straight to CCI, so it must contain the period key.
            var CCI = SubIndicator.CCI(CPS, parameters)[0];

            List<bool?> result = new List<bool?>();
            foreach (var value in CCI.values)
            {
                if (double.IsNaN(value))
                    result.Add(null);
                else if (value >= 100)
                {
                    result.Add(true);
                }
                else if (value < -100)
                {
                    result.Add(false);
                }
                else
                    result.Add(null);
            }

            return result;
        }

        /// <summary>
        /// Runs the privateSkate core for three period sets and returns the twelve series unstyled,
        /// with the colors privateSkate assigns.
        /// </summary>
        public static List<SeriesData> Sweep(List<CODE_INFO> CPS, Dictionary<string, object> parameters)
        {
            var initPeriod = (int)parameters["초기기간"];
            var judgPeriod = (int)parameters["판단기간"];
            var corePeriod = (int)parameters["핵심기간"];
            var initPeriod2 = (int)parameters["초기기간2"];
            var judgPeriod2 = (int)parameters["판단기간2"];
            var corePeriod2 = (int)parameters["핵심기간2"];
            var initPeriod3 = (int)parameters["초기기간3"];
            var judgPeriod3 = (int)parameters["판단기간3"];
            var corePeriod3 = (int)parameters["핵심기간3"];

            var datas = privateSkate(CPS, new Dictionary<string, object> { { "초기기간", initPeriod }, { "판단기간", judgPeriod }, { "핵심기간", corePeriod } });
            var datas2 = privateSkate(CPS, new Dictionary<string, object> { { "초기기간", initPeriod2 }, { "판단기간", judgPeriod2 }, { "핵심기간", corePeriod2 } });
            var datas3 = privateSkate(CPS, new Dictionary<string, object> { { "초기기간", initPeriod3 }, { "판단기간", judgPeriod3 }, { "핵심기간", corePeriod3 } });

            var result = new List<SeriesData>
            {
                datas[0],
                datas[1],
                datas[2],
                datas[3],

                datas2[0],
                datas2[1],
                datas2[2],
                datas2[3],

                datas3[0],
                datas3[1],
                datas3[2],
                datas3[3],
            };

            var sweep = privateSweep(CPS, datas[1]);



            return result;
        }

        private static List<SeriesData> privateSweep(List<CODE_INFO> CPS, SeriesData skate)
        {
            List<double> value1 = new List<double>();
            List<double> value2 = new List<double>();

            for (int i = 0; i < skate.values.Count; i++)
            {
                double check1 = double.NaN;
                double check2 = double.NaN;
                double cur = skate.values[i];

                value1.Add(check1);
                value2.Add(check2);
            }

            return new List<SeriesData>
            {
                new SeriesData{ name = $"checkPoint1", values = value1, lineColor = Color.FromArgb(255, 153, 204) },
                new SeriesData{ name = $"checkPoint2", values = value2, lineColor = Color.FromArgb(0, 255, 255) },
            };
        }

        /// <summary>
        /// Carries one chart line's values with its display settings. Most indicator methods build
        /// it with an object initializer and only override some fields.
        /// </summary>
        public class SeriesData
        {
            public string name;
            /// <summary>
            /// Usually one value per bar with NaN for gaps, though some series (for example the
            /// Ichimoku leading spans) are longer.
            /// </summary>
            public List<double> values;
            public ViewType viewType = ViewType.Line;
            /// <summary>
            /// Defaults to true; several methods set it to false on companion series, and MACD sets
            /// it back to true.
            /// </summary>
            public bool disabled = true;
            public bool visibled = true;

            /// <summary>
            /// Color.Empty is the default when a method assigns no color.
            /// </summary>
            public Color lineColor = Color.Empty;
            /// <summary>
            /// Each instance gets its own default style object, so callers such as MACD can set
            /// colors on it without a null check.
            /// </summary>
            public Model.MODEL_SubIndicator.Indicator.LineStyle lineStyle = new Model.MODEL_SubIndicator.Indicator.LineStyle();
            public Model.MODEL_SubIndicator.Indicator.BarStyle barStyle = new Model.MODEL_SubIndicator.Indicator.BarStyle();
        }
    }
}
