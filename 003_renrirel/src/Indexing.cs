/*
 * Computes technical-indicator series over price arrays: moving averages, Bollinger band lines,
 * disparity, turning points and a running market beta. Most series methods return an array as long
 * as the input, NaN until a full window of `period` values exists, and turn infinite results into
 * NaN. Results must be read by index, not by count of valid values. The turning-point search trims
 * inputs to their last LEN values, finds the extreme high and low, then hands the span between
 * them to a helper that searches again inside it. Standard deviation, profits and beta come from
 * CommonControlLibrary.Utils.
 */
using CommonControlLibrary;

using System;
using System.Diagnostics;
using System.Linq;
namespace renrirel
{
    public static class Indexing
    {
        /// <summary>
        /// Widens each long to double and reuses the double overload, so results and edge cases are
        /// the same.
        /// </summary>
        public static double[] StandardMoveAverage(long[] srcs, int period)
        {
            double[] dSrcs = Array.ConvertAll(srcs, x => (double)x);
            double[] dsts = Indexing.StandardMoveAverage(dSrcs, period);
            return dsts;
        }
        /// <summary>
        /// Trailing simple moving average: each output is the mean of the `period` inputs ending at
        /// that index. For example {1,2,3,4} with period 3 gives {NaN, NaN, 2, 3}. If period
        /// exceeds the length, every entry is NaN; empty input or a zero period returns null.
        /// </summary>
        public static double[] StandardMoveAverage(double[] srcs, int period)
        {
            if (srcs.Length == 0 || period == 0) return null;
            double[] dsts = new double[srcs.Length];

            for (int i = 0; i < srcs.Length; i++)
            {
                double dVal = double.NaN;
                if (i >= period - 1)
                {
                    var src = new double[period];
                    Array.Copy(srcs, i - period + 1, src, 0, period);
                    dVal = src.Average();
                    // An average can overflow to infinity with huge inputs; it is reported as NaN
                    // like any other missing value.
                    if (double.IsInfinity(dVal)) dVal = double.NaN;
                }
                dsts[i] = dVal;
            }
            return dsts;
        }
        /// <summary>
        /// Returns only the mean of the last `period` values, the same number as the final entry of
        /// StandardMoveAverage, without building the whole series.
        /// </summary>
        public static double StandardMoveAverageLast(double[] srcs, int period)
        {
            if (srcs.Length == 0 || period == 0) return double.NaN;
            if (period > srcs.Length) return double.NaN;
            

            var src = new double[period];
            Array.Copy(srcs, srcs.Length - period, src, 0, period);
            double dVal = src.Average();
            if (double.IsInfinity(dVal)) dVal = Double.NaN;

            return dVal;
        }
        /// <summary>
        /// Upper band: window mean plus `mulp` standard deviations, using the same trailing window
        /// as the moving average. With mean 100, deviation 2 and mulp 2 the band is 104. A zero
        /// multiplier returns null.
        /// </summary>
        public static double[] Bollingerband_TOP(double[] srcs,int period,int mulp)
        {
            if (srcs.Length == 0 || period == 0 || mulp == 0) return null;

            double[] dsts = new double[srcs.Length];
            for (int i = 0; i < srcs.Length; i++)
            {
                double dVal = double.NaN;
                if (i >= period - 1)
                {
                    var arr = new double[period];
                    Array.Copy(srcs, i - period + 1, arr, 0, period);
                    dVal = arr.Average() + mulp * Utils.StandardDeviation(arr);
                    if (double.IsInfinity(dVal)) dVal = Double.NaN;
                }
                dsts[i] = dVal;
            }

            return dsts;
        }
       
        /// <summary>
        /// Lower band: window mean minus `mulp` standard deviations, so mean 100, deviation 2 and
        /// mulp 2 give 96. The guards and NaN warm-up match the upper band.
        /// </summary>
        public static double[] Bollingerband_BOT(double[] srcs, int period, int mulp)
        {
            if (srcs.Length == 0 || period == 0 || mulp == 0) return null;
            double[] dsts = new double[srcs.Length];
            for (int i = 0; i < srcs.Length; i++)
            {
                double dVal = double.NaN;
                if (i >= period - 1)
                {
                    var arr = new double[period];
                    Array.Copy(srcs, i - period + 1, arr, 0, period);
                    dVal = arr.Average() - mulp * Utils.StandardDeviation(arr);
                    if (double.IsInfinity(dVal)) dVal = Double.NaN;
                }
                dsts[i] = dVal;
            }

            return dsts;
        }
       
        /// <summary>
        /// Middle band: the plain window mean, so its values equal StandardMoveAverage for the same
        /// period, yet a zero `mulp` still returns null here.
        /// </summary>
        public static double[] Bollingerband_MID(double[] srcs, int period, int mulp)
        {

            if (srcs.Length == 0 || period == 0 || mulp == 0) return null;

            double[] dsts = new double[srcs.Length];

            for (int i = 0; i < srcs.Length; i++)
            {
                double dVal = double.NaN;
                if (i >= period - 1)
                {
                    var arr = new double[period];
                    Array.Copy(srcs, i - period + 1, arr, 0, period);
                    dVal = arr.Average();
                    if (double.IsInfinity(dVal)) dVal = Double.NaN;
                }
                dsts[i] = dVal;
            }

            return dsts;
        }
        /// <summary>
        /// Disparity: the current value as a percentage of its trailing mean. A close of 110 over a
        /// mean of 100 gives 110, and one of 90 gives 90.
        /// </summary>
        public static double[] Disparity(double[] srcs, int period)
        {
            if (srcs.Length == 0 || period == 0) return null;

            double[] dsts = new double[srcs.Length];

            for (int i = 0; i < srcs.Length; i++)
            {
                double dVal = double.NaN;
                if (i >= period - 1)
                {
                    var arr = new double[period];
                    Array.Copy(srcs, i - period + 1, arr, 0, period);
                    dVal = 100 * ((double)srcs[i] / arr.Average());
                    // A zero mean makes the ratio infinite (or NaN for 0/0); both end up as NaN.
                    if (double.IsInfinity(dVal)) dVal = Double.NaN;
                }
                dsts[i] = dVal;
            }
            return dsts;
        }
        /// <summary>
        /// Finds the largest value and its index. The strict comparison keeps the first of equal
        /// maxima. With bNoSide the first and last elements are skipped, so arrays of two or fewer
        /// leave max at double.MinValue and the index at -1.
        /// </summary>
        private static void GetMax(double[] src, out double max, out int maxIdx, bool bNoSide = true)
        {
            max = double.MinValue;
            maxIdx = -1;
            for (int i = 0; i < src.Length; i++)
            {
                var v = src[i];
                if (bNoSide)
                {
                    if (i == 0 || i == src.Length - 1) continue;
                }
                if (max < v)
                {
                    max = v;
                    maxIdx = i;
                }
            }
        }
        /// <summary>
        /// Mirror of GetMax for the smallest value: the first of equal minima wins, and -1 with
        /// double.MaxValue is returned when no inner element exists.
        /// </summary>
        private static void GetMin(double[] src, out double min, out int minIdx, bool bNoSide = true)
        {
            min = double.MaxValue;
            minIdx = -1;
            for (int i = 0; i < src.Length; i++)
            {
                var v = src[i];
                if (bNoSide)
                {
                    if (i == 0 || i == src.Length - 1) continue;
                }
                if (min > v)
                {
                    min = v;
                    minIdx = i;
                }
            }
        }
        

        //변곡점 
        public static double[] InflectionPoint(DateTime[] srcDateTimes, double[] srcHighs, double[] srcLows , int LEN=240 )
        {
            
            // All three arrays must be non-null, of equal length and at least LEN long; otherwise
            // null. Only the last LEN bars are examined.
            if (srcDateTimes == null
                || srcHighs == null
                || srcLows == null
                || !(srcDateTimes.Length == srcHighs.Length && srcHighs.Length == srcLows.Length)
                || srcDateTimes.Length < LEN
                || srcHighs.Length < LEN
                || srcLows.Length < LEN) return null;
            var dts = srcDateTimes.Skip(srcDateTimes.Length - LEN).Take(LEN).ToArray();
            var highs = srcHighs.Skip(srcHighs.Length - LEN).Take(LEN).ToArray();
            var lows = srcLows.Skip(srcLows.Length - LEN).Take(LEN).ToArray();
            // Entries stay 0.0 except the indices this method marks as extremes.
            double[] dsts = new double[LEN];

            GetMax(highs,out var high, out var maxIdx);
            GetMin(lows, out var low, out var minIdx);

            // Equal indices mean no usable span, for example when both searches returned -1
            // because LEN is 2 or less.
            if( maxIdx == minIdx)
            {
                Trace.WriteLine("변곡점진행불가");
                return null;
            }
            int firstIdx = 0; ;
            double firstValue = 0.0;
            int lastIdx = 0;
            double lastValue= 0.0;
            // Orders the two extremes by time, so the span passed on always runs forward. A low at
            // 30 and a high at 100 give from 30 to 100.
            if(minIdx < maxIdx)
            {
                firstIdx = minIdx;
                firstValue = low;
                lastIdx = maxIdx;
                lastValue = high;
                
            }
            else
            {
                firstIdx = maxIdx;
                firstValue = high;
                lastIdx = minIdx;
                lastValue = low;
            }
            dsts[firstIdx] = firstValue;
            dsts[lastIdx] = lastValue;

            // The helper receives dsts by reference, so any points it marks land in the returned
            // array.
            InflectionPoint_LOOP(highs, lows, firstValue, lastValue, firstIdx, lastIdx, ref dsts);

            return dsts;
        }
        private static void InflectionPoint_LOOP(double[] highs ,double[] lows  ,double from,double to,int fromIdx, int toIdx, ref double[] dsts)
        {

            int len = highs.Length;
            // Takes the bars from fromIdx up to, but not including, toIdx. Indexes found in these
            // slices are relative to fromIdx, not to the full window.
            var h = highs.Skip(fromIdx).Take(toIdx-fromIdx).ToArray();
            var l = lows .Skip(fromIdx).Take(toIdx-fromIdx).ToArray();
            GetMax(h, out var high, out var maxIdx);
            GetMin(l, out var low, out var minIdx);

            // The same stop rule as the outer search applies inside the sub-span.
            if (maxIdx == minIdx)
            {
                Trace.WriteLine("변곡점진행불가");
                return;
            }

            int firstIdx = 0; ;
            double firstValue = 0.0;
            int lastIdx = 0;
            double lastValue = 0.0;
            if (minIdx < maxIdx)
            {
                firstIdx = minIdx;
                firstValue = low;
                lastIdx = maxIdx;
                lastValue = high;

            }
            else
            {
                firstIdx = maxIdx;
                firstValue = high;
                lastIdx = minIdx;
                lastValue = low;
            }


            #region Step3
            // Both lines start at the low at fromIdx. They rise 21.6% and fall 21.6% over len
            // points; a start of 100 gives targets of 121.6 and 78.4.
            var start = l[0];
            var e608 = start * 1.216;
            var e382 = start * 0.784;
            double[] value608 = LineSeries(len, start, e608);
            double[] value382 = LineSeries(len, start, e382);

            #endregion
        }
        /// <summary>
        /// Builds a straight line of `length` points from start toward end. The step is (end -
        /// start) / length, so the last point falls one step short of end. For example, length 4
        /// from 100 to 121.6 gives step 5.4 and 100, 105.4, 110.8, 116.2. A length of 0 returns an
        /// empty array.
        /// </summary>
        static double[] LineSeries(int length ,double start , double end)
        {
            
            double[] dsts = new double[length];
            double step = (end-start)/length;
            for (int i = 0; i < length; i++)
            {
                double dVal = 0.0;
                dVal= start + step*i;
                dsts[i] = dVal;
            }
            return dsts;
        }
        //종목별 베타
        public static double[] 시장Beta(double[] IndexSrc , double[] StockSrc)
        {
            // Both series must be non-empty and the same length, or null is returned.
            if (IndexSrc == null
                || StockSrc == null
                || IndexSrc.Length != StockSrc.Length
                || IndexSrc.Length == 0
                || StockSrc.Length == 0) return null;

            // Array.Copy below reads up to IndexSrc.Length entries of these arrays, so each profit
            // array must be at least that long or the copy throws outside the try.
            double[] indexProfits = CommonControlLibrary.Utils.CalculateProfits(IndexSrc);
            double[] stockProfits = CommonControlLibrary.Utils.CalculateProfits(StockSrc);
            double[] dsts = new double[IndexSrc.Length];
            // Expanding-window beta: entry i uses the profits from index 0 through i, so early
            // entries rest on very few points. Each step copies a growing prefix, so total work
            // grows with the square of the length.
            for (int i = 0; i < dsts.Length; i++)
            {
                double dBeta = 0.0;
                double[] src1 = new double[i + 1];
                double[] src2 = new double[i + 1];
                Array.Copy(indexProfits, 0, src1, 0, i + 1);
                Array.Copy(stockProfits, 0, src2, 0, i+ 1);
                try
                {
                    dBeta = CommonControlLibrary.Utils.Beta(src1, src2);
                    if (double.IsInfinity(dBeta)) dBeta = double.NaN;
                }
                catch (Exception)
                {
                    // Any exception from Beta, such as too few points at the first index, becomes
                    // NaN for that entry instead of stopping the series.
                    dBeta = double.NaN;
                }
                dsts[i] = dBeta;
            }
            return dsts;
        }
    }
}
