using System;
using System.Collections;
using renrirel.Structs;

namespace renrirel.Page
{
    /// <summary>
    /// Orders the stock chart's qualitative X arguments (date labels) by the time of the point
    /// they label, so the axis runs in time order whatever order the labels were added in.
    /// </summary>
    public class DTQualXCompare : IComparer
    {
        private readonly Page_Content_Info _page;

        public DTQualXCompare(Page_Content_Info page)
        {
            _page = page;
        }

        public int Compare(object x, object y)
        {
            return DTQualCompare.Compare(x, y, a => _page._MODEL_CODE_INFO?.GetSeriesStockFromArgument(a));
        }
    }

    /// <summary>
    /// The same order for the sector chart, whose points live in the index model.
    /// </summary>
    public class DTQualIndexXCompare : IComparer
    {
        private readonly Page_Content_Index _page;

        public DTQualIndexXCompare(Page_Content_Index page)
        {
            _page = page;
        }

        public int Compare(object x, object y)
        {
            return DTQualCompare.Compare(x, y, a => _page._MODEL_CODE_INFO?.GetSeriesStockFromArgument(a));
        }
    }

    internal static class DTQualCompare
    {
        /// <summary>
        /// A label is placed by its point's time; a label without a point by the date it reads as;
        /// two labels with no time at all by their text.
        /// </summary>
        internal static int Compare(object x, object y, Func<string, CODE_INFO> point)
        {
            string a = x?.ToString() ?? "";
            string b = y?.ToString() ?? "";
            DateTime? ta = TimeOf(a, point);
            DateTime? tb = TimeOf(b, point);
            if (ta.HasValue && tb.HasValue)
            {
                int c = ta.Value.CompareTo(tb.Value);
                if (c != 0) return c;
            }
            return string.CompareOrdinal(a, b);
        }

        static DateTime? TimeOf(string argument, Func<string, CODE_INFO> point)
        {
            CODE_INFO ci = point(argument);
            if (ci != null && ci.datetime != default(DateTime)) return ci.datetime;
            DateTime dt;
            if (DateTime.TryParse(argument, out dt)) return dt;
            return null;
        }
    }
}
