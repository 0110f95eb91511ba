/*
 * Holds one code's per-date figures in the indi, fore and ki counts. Each property raises a change
 * notification on every assignment, even when the value is unchanged.
 */
using renrirel.Libs;
using System;

namespace renrirel.Structs
{
    // 외국인 기관 종목별
    public class FORIGN_CO : NotifyClass
    {
        private string _code { get; set; }
        public string code { get { return _code; } set { _code = value; OnPropertyChanged("code"); } }

        private string _codename { get; set; }
        public string codename { get { return _codename; } set { _codename = value; OnPropertyChanged("codename"); } }

        /// <summary>
        /// datetime is DateTime.MinValue until assigned, and the three counts start at 0.
        /// </summary>
        private DateTime _datetime { get; set; }
        public DateTime datetime { get { return _datetime; } set { _datetime = value; OnPropertyChanged("datetime"); } }

        private long _indi { get; set; }
        public long indi { get { return _indi; } set { _indi = value; OnPropertyChanged("indi"); } }

        private long _fore { get; set; }
        public long fore { get { return _fore; } set { _fore = value; OnPropertyChanged("fore"); } }

        private long _ki { get; set; }
        public long ki { get { return _ki; } set { _ki = value; OnPropertyChanged("ki"); } }
    }
}
