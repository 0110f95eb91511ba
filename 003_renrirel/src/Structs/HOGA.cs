/*
 * Defines HOGA, a row of five double values that tells listeners through NotifyClass when one
 * changes, and HOGA_CHEGYEOL, which holds code, time and totals beside a list of HOGA rows and a
 * list of CHEGYEOL entries. GetHoga finds a row in that list by its hoga value. Init zeros a row,
 * and Set copies another row into it one field at a time.
 */
using renrirel.Libs;
using System;
using System.Collections.Generic;
using System.Linq;
namespace renrirel.Structs
{
    public class HOGA : NotifyClass
    {
        private double _hoga { get; set; }
        public double hoga
        {
            get
            {
                return _hoga;
            }
            set
            {
                // This is an exact double comparison, so setting the same value again raises
                // nothing, while NaN never equals itself and so notifies on every set.
                if (_hoga == value)
                    return;
                _hoga = value;
                OnPropertyChanged("hoga");
            }
        }
        private double _bid_jan { get; set; }
        public double bid_jan
        {
            get
            {
                return _bid_jan;
            }
            set
            {
                if (_bid_jan == value)
                    return;
                _bid_jan = value;
                OnPropertyChanged("bid_jan");
            }
        }
        private double _ask_jan { get; set; }
        public double ask_jan
        {
            get
            {
                return _ask_jan;
            }
            set
            {
                if (_ask_jan == value)
                    return;
                _ask_jan = value;
                OnPropertyChanged("ask_jan");
            }
        }
        private double _bid_diff { get; set; }
        public double bid_diff
        {
            get
            {
                return _bid_diff;
            }
            set
            {
                if (_bid_diff == value)
                    return;
                _bid_diff = value;
                OnPropertyChanged("bid_diff");
            }
        }
        private double _ask_diff { get; set; }
        public double ask_diff
        {
            get
            {
                return _ask_diff;
            }
            set
            {
                if (_ask_diff == value)
                    return;
                _ask_diff = value;
                OnPropertyChanged("ask_diff");
            }
        }
        /// <summary>
        /// Each assignment goes through its setter, so only the fields that were not already zero
        /// raise a change notification.
        /// </summary>
        public void Init()
        {
            bid_jan = 0;
            hoga = 0;
            ask_jan = 0;
            bid_diff = 0;
            ask_diff = 0;
        }
        /// <summary>
        /// Copying through the setters keeps this instance, so anything bound to it stays attached
        /// and hears only about the fields that changed. A null hg throws NullReferenceException on
        /// the first read.
        /// </summary>
        public void Set(HOGA hg)
        {
            bid_diff = hg.bid_diff;
            bid_jan = hg.bid_jan;
            hoga = hg.hoga;
            ask_jan = hg.ask_jan;
            ask_diff = hg.ask_diff;
        }
    }
    public class HOGA_CHEGYEOL : YS_REAL
    {
        public string code { get; set; }
        public string codename { get; set; }
        public DateTime time { get; set; }
        public double medotot { get; set; }
        public double mesutot { get; set; }
        public double diffmesumedo { get; set; }
        public double medodebitot { get; set; }
        public double mesudebitot { get; set; }
        public double currPrice { get; set; }
        /// <summary>
        /// The match is exact equality on hoga, and the first one in list order wins, so with rows
        /// at 100, 101 and 100 a search for 100 returns the first row. With no match, hoga is null
        /// and the result is false.
        /// </summary>
        public bool GetHoga(double price, out HOGA hoga)
        {
            var matches = hogas.Where(h => h.hoga == price).ToArray();
            if (matches.Length > 0)
            {
                hoga = matches.First();
                return true;
            }
            hoga = null;
            return false;
        }
        /// <summary>
        /// Both lists start empty, so GetHoga can run before any rows are added and then returns
        /// false.
        /// </summary>
        public List<HOGA> hogas { get; set; } = new List<HOGA>();
        public List<CHEGYEOL> chegyeols { get; set; } = new List<CHEGYEOL>();
    }
}
