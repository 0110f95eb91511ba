/*
 * Filters a chart series against a threshold and serves the result to DevExpress charts as a range
 * series. The constructor that takes base points runs the private calculator once, filling the
 * parallel arguments and values lists. The IChartDataAdapter members then read those lists by
 * index, and every point's second value is the threshold, so the range spans from each kept value
 * to the threshold. The public calculator overload applies the same per-point rule to model
 * records and returns a new list instead of filling the fields.
 */
using DevExpress.XtraCharts;
using renrirel.Model;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace renrirel.Adapter
{
    public class RangeSeriesAdapter : ISeriesAdapter, IChartDataAdapter, ICloneable
    {
        /// <summary>
        /// True keeps points at or above the threshold; false keeps points at or below it.
        /// </summary>
        private readonly bool isPositive;
        private readonly double threshold;
        /// <summary>
        /// Parallel lists: entry i of arguments and entry i of values describe the same point, and
        /// ItemsCount is taken from arguments alone.
        /// </summary>
        private readonly List<string> arguments = new List<string>();
        private readonly List<double> values = new List<double>();

        /// <summary>
        /// Leaves both lists empty and the threshold at 0, so the adapter reports no items.
        /// </summary>
        public RangeSeriesAdapter() { }
        /// <summary>
        /// Used only by Clone, which passes the existing lists in by reference, so the original and
        /// the clone share the same argument and value lists.
        /// </summary>
        private RangeSeriesAdapter(double threshold, bool isPositive, List<string> arguments, List<double> values)
        {
            this.isPositive = isPositive;
            this.threshold = threshold;
            this.arguments = arguments;
            this.values = values;
        }

        /// <summary>
        /// The fields must be set before calculator runs, because the calculator reads threshold
        /// and isPositive from them.
        /// </summary>
        public RangeSeriesAdapter(SeriesPointCollection basePoints, double threshold, bool isPositive)
        {
            this.threshold = threshold;
            this.isPositive = isPositive;
            arguments = new List<string>();
            values = new List<double>();
            calculator(basePoints);
        }

        /// <summary>
        /// Arguments are treated as categories (text labels), and both values are treated as
        /// numbers.
        /// </summary>
        ActualScaleType IChartDataAdapter.GetScaleType(ChartDataMemberType dataMember)
        {
            return
                dataMember == ChartDataMemberType.Argument ?
                ActualScaleType.Qualitative :
                ActualScaleType.Numerical;
        }
        object IChartDataAdapter.GetSourceObject(int index)
        {
            return null;
        }
        /// <summary>
        /// Value_2 always returns the threshold. Any other member returns the filtered value, which
        /// can be NaN.
        /// </summary>
        double IChartDataAdapter.GetNumericalValue(int index, ChartDataMemberType dataMember)
        {
            return
                dataMember == ChartDataMemberType.Value_2 ?
                threshold : values[index];
        }
        DateTime IChartDataAdapter.GetDateTimeValue(int index, ChartDataMemberType dataMember)
        {
            throw new NotImplementedException();
        }
        TimeSpan IChartDataAdapter.GetTimeSpanValue(int index, ChartDataMemberType dataMember)
        {
            throw new NotImplementedException();
        }
        /// <summary>
        /// Ignores dataMember and always returns the point's argument text.
        /// </summary>
        string IChartDataAdapter.GetQualitativeValue(int index, ChartDataMemberType dataMember)
        {
            return arguments[index];
        }
        object IChartDataAdapter.GetObjectValue(int index, ChartDataMemberType dataMember)
        {
            throw new NotImplementedException();
        }

        int IChartDataAdapter.ItemsCount { get { return arguments.Count; } }
        /// <summary>
        /// This property is never assigned, so it reads false.
        /// </summary>
        bool IChartDataAdapter.DataSorted
        {
            get;
        }
        /// <summary>
        /// The accessors discard any handlers, so subscribers never receive a change notification.
        /// </summary>
        event NotifyChartDataChangedEventHandler IChartDataAdapter.DataChanged
        {
            add { }
            remove { }
        }

        object ICloneable.Clone()
        {
            return new RangeSeriesAdapter(threshold, isPositive, arguments, values);
        }

        /// <summary>
        /// Walked through with isPositive true and threshold 50 on the inputs 40, 60, 70, 50, 30,
        /// the outputs are NaN, 60, 70, NaN, NaN. Across the branches below, a value is kept only
        /// when the current point is on the kept side and is not equal to the threshold.
        /// </summary>
        private void calculator(SeriesPointCollection basePoints)
        {
            // With no input points the lists stay empty and the chart gets zero items.
            if (basePoints.Count == 0) return;
            string argument; double value;
            // Seeding prevValue with the first value means the first point is compared against
            // itself.
            double prevValue = basePoints[0].Values[0];
            foreach (SeriesPoint point in basePoints)
            {
                argument = point.Argument;
                value = point.Values[0];
                bool isCurrAbove = isPositive ? value >= threshold : value <= threshold;
                bool isPrevAbove = isPositive ? prevValue >= threshold : prevValue <= threshold;
                
                // A value exactly at the threshold becomes NaN even though it counts as being on
                // the kept side.
                if (value == threshold)
                {
                    arguments.Add(argument);
                    values.Add(double.NaN);
                }
                else if (isCurrAbove && isPrevAbove)
                {
                    arguments.Add(argument);
                    values.Add(value);
                }
                else if (isCurrAbove ^ isPrevAbove)
                {
                    arguments.Add(argument);
                    values.Add(isCurrAbove ? value : double.NaN);
                }
                else
                {
                    arguments.Add(argument);
                    values.Add(double.NaN);
                }
                prevValue = value;
            }
        }

        /// <summary>
        /// Uses the same rule as the private calculator, but takes the threshold and direction as
        /// parameters instead of the fields. Each output record carries the threshold in
        /// SecondValue.
        /// </summary>
        public List<MODEL_SubIndicatorValue> calculator(ObservableCollection<MODEL_SubIndicatorValue> baseDatas, double threshold, bool isPositive)
        {
            // An empty input returns null rather than an empty list, so callers must check for
            // null.
            if (baseDatas.Count == 0) return null;
            string argument; double value;
            double prevValue = baseDatas[0].Value;
            List<MODEL_SubIndicatorValue> newDatas = new List<MODEL_SubIndicatorValue>();
            for(int i = 0; i< baseDatas.Count; i++)
            {
                argument = baseDatas[i].Argument;
                value = baseDatas[i].Value;
                bool isCurrAbove = isPositive ? value >= threshold : value <= threshold;
                bool isPrevAbove = isPositive ? prevValue >= threshold : prevValue <= threshold;
                if (value == threshold)
                {
                    newDatas.Add(new MODEL_SubIndicatorValue() { Argument = argument, Value = double.NaN, SecondValue=threshold });
                }
                else if (isCurrAbove && isPrevAbove)
                {
                    newDatas.Add(new MODEL_SubIndicatorValue() { Argument = argument, Value = value, SecondValue = threshold });
                }
                else if (isCurrAbove ^ isPrevAbove)
                {
                    newDatas.Add(new MODEL_SubIndicatorValue() { Argument = argument, Value = isCurrAbove ? value : double.NaN, SecondValue = threshold });
                }
                else
                {
                    newDatas.Add(new MODEL_SubIndicatorValue() { Argument = argument, Value = double.NaN, SecondValue = threshold });
                }
                prevValue = value;
            }
            return newDatas;
        }
    }
}
