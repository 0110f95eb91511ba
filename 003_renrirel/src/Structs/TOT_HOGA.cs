/*
 * Holds five totals and a timestamp. Each property's setter stores the value and then calls
 * OnPropertyChanged from NotifyClass with that property's name. Init and Set both go through those
 * setters, so a single call to either raises five notifications, one per property.
 */
using renrirel.Libs;
using System;

namespace renrirel.Structs
{
    public class TOT_HOGA : NotifyClass
    {
        private double _tot_bid_diff { get; set; }
        public double tot_bid_diff { get => _tot_bid_diff; set { _tot_bid_diff = value; OnPropertyChanged("tot_bid_diff"); } }
        private double _tot_bid_jan { get; set; }
        public double tot_bid_jan { get => _tot_bid_jan; set { _tot_bid_jan = value; OnPropertyChanged("tot_bid_jan"); } }
        private DateTime _time { get; set; }
        public DateTime time { get => _time; set { _time = value; OnPropertyChanged("time"); } }
        private double _tot_ask_jan { get; set; }
        public double tot_ask_jan { get => _tot_ask_jan; set { _tot_ask_jan = value; OnPropertyChanged("tot_ask_jan"); } }
        private double _tot_ask_diff { get; set; }
        public double tot_ask_diff { get => _tot_ask_diff; set { _tot_ask_diff = value; OnPropertyChanged("tot_ask_diff"); } }
        /// <summary>
        /// Resets every value; new DateTime() is DateTime.MinValue, the same as default(DateTime).
        /// </summary>
        public void Init()
        {
            tot_bid_diff = 0;
            tot_bid_jan = 0;
            time = new DateTime();
            tot_ask_jan = 0;
            tot_ask_diff = 0;
        }
        public void Set(DateTime time, double bid_diff, double bid_jan, double ask_jan, double ask_diff)
        {
            tot_bid_diff = bid_diff;
            tot_bid_jan = bid_jan;
            // The parameter named time hides the property, so this. is needed; without it the
            // parameter would be assigned to itself and the property left unchanged.
            this.time = time;
            tot_ask_jan = ask_jan;
            tot_ask_diff = ask_diff;
        }
    }
}
