/*
 * Describes a date range numbered by how many weeks back it lies. It tests whether a date falls
 * inside the range and builds a display label from the week number and the range.
 */
using System;
using System.Linq;

namespace renrirel.Page
{
    public class DateTimePartition
    {
        public int order;
        public DateTime from;
        public DateTime to;
        /// <summary>
        /// The arguments are crossed on purpose: max becomes the end (to), and maxoffset becomes
        /// the start (from).
        /// </summary>
        public DateTimePartition(int v,DateTime max,DateTime maxoffset)
        {
            this.order = v;
            from = maxoffset; to = max;
        }
        /// <summary>
        /// Compares calendar dates only and includes both ends, so any time on the from or to day
        /// counts as inside.
        /// </summary>
        public bool IsTimeIn(DateTime time)
        {
            return from.Date <= time.Date && time.Date <= to.Date;
        }
        public string partition
        {
            get
            {
                // Order 0 gets "(이번주)" after "0주 전", and the bracketed from~to range follows.
                string str = string.Format("{0}주 전", order);
                if (order == 0) str += "(이번주)";

                string dt = "(" + from.ToString("yyyy.MM.dd.") + "~" + to.ToString("yyyy.MM.dd.") + ")";

                string strReturn = str + dt;

                return strReturn;
            }
        }
    }
}
