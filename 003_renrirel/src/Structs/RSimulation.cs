/*
 * Holds six values of one simulation entry as properties. Each setter stores a new value and calls
 * OnPropertyChanged from NotifyClass, but returns early when the value equals the stored one.
 */
using renrirel.Libs;
using System;
using System.Diagnostics;

namespace renrirel.Structs
{
    public class RSimulation : NotifyClass
    {
        private int _order { get; set; } = 0;
        public int order { get => _order; set { if (_order == value) return; _order = value; OnPropertyChanged(); } }


        private double _splitprice { get; set; } = double.NaN;
        /// <summary>
        /// NaN never equals itself, so the early return never fires while the stored value is NaN.
        /// Assigning NaN over NaN still raises a change, and profit behaves the same way.
        /// </summary>
        public double splitprice { get => _splitprice; set { if (_splitprice == value) return; _splitprice = value; OnPropertyChanged(); } }

        private int _ordcnt { get; set; } = 0;
        public int ordcnt { get => _ordcnt; set { if (_ordcnt == value) return; _ordcnt = value; OnPropertyChanged(); } }

        private bool _reach { get; set; } = false;
        public bool reach { get => _reach; set { if (_reach == value) return; _reach = value; OnPropertyChanged(); } }

        private double _profit { get; set; } = double.NaN;
        public double profit { get => _profit; set { if (_profit == value) return; _profit = value; OnPropertyChanged(); } }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime _reachdate = DateTime.MinValue;
        public DateTime reachdate { get => _reachdate; set { if (_reachdate == value) return; _reachdate = value; OnPropertyChanged(); } }
    }
}
