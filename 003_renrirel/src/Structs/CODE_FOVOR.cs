/*
 * Adds a watched-item record on top of CODE_INFO: when and at what price the item was flagged, the
 * previous flag price, two counters and a profit figure. Each property raises OnPropertyChanged on
 * assignment so bound views refresh. Setting insertprice first moves the current value into
 * prevInsertPrice, so every assignment keeps one step of history, including the one made in
 * LoadEx. LoadEx and Save carry only inserttime and insertprice in the JSON object and pass
 * everything else to the base Load and Save.
 */
using Newtonsoft.Json.Linq;
using System;

namespace renrirel.Structs
{
    public class CODE_FOVOR : CODE_INFO
    {
        /// <summary>
        /// Starts as false. The setter below raises a notification on every assignment, even when
        /// the value is unchanged.
        /// </summary>
        private bool _isJan { get; set; } = false; //관심종목 해지 점검 플랜
        public bool isJan
        {
            get
            {
                return _isJan;
            }
            set
            {
                _isJan = value;
                OnPropertyChanged("isJan");
            }
        }

        private DateTime _inserttime { get; set; }
        public DateTime inserttime
        {
            get
            {
                return _inserttime;
            }
            set
            {
                _inserttime = value;
                OnPropertyChanged("inserttime");
            }
        } // 식별 시간

        /// <summary>
        /// Written only through the prevInsertPrice property, which the insertprice setter calls
        /// before it stores the new price.
        /// </summary>
        private double _prevInsertPrice { get; set; } // 그 전식별가 기억용

        private double _insertprice { get; set; }
        public double insertprice
        {
            get
            {
                return _insertprice;
            }
            set
            {
                // This must run before the field is overwritten. With 1000 stored and 1200
                // assigned, prevInsertPrice becomes 1000 and insertprice becomes 1200, and each
                // raises its own notification.
                prevInsertPrice = insertprice;
                _insertprice = value;
                OnPropertyChanged("insertprice");
            }
        } // 식별 가

        public double prevInsertPrice
        {
            get
            {
                return _prevInsertPrice;
            }
            set
            {
                _prevInsertPrice = value;
                OnPropertyChanged("prevInsertPrice");
            }
        } // 그 전 식별 가

        private double _avgReachPrice { get; set; }
        public double avgReachPrice
        {
            get
            {
                return _avgReachPrice;
            }
            set
            {
                // Equal values return early without a notification. avgReachPrice and profit are
                // the only setters in this class with that guard.
                if (_avgReachPrice == value)
                    return;
                _avgReachPrice = value;
                OnPropertyChanged("avgReachPrice");
            }
        } //도달한 매집가의 평균 (이전 보다 얼마나 낮은지)

        private double _profit { get; set; }
        public double profit
        {
            get
            {
                return _profit;
            }
            set
            {
                if (_profit == value)
                    return;
                _profit = value;
                OnPropertyChanged("profit");
            }
        } // 식별가 기준 현재 수익율

        private int _reachPriceCount { get; set; }
        public int reachPriceCount
        {
            get
            {
                return _reachPriceCount;
            }
            set
            {
                _reachPriceCount = value;
                OnPropertyChanged("reachPriceCount");
            }
        }

        private int _watchPriceCount { get; set; }
        public int watchPriceCount
        {
            get
            {
                return _watchPriceCount;
            }
            set
            {
                _watchPriceCount = value;
                OnPropertyChanged("watchPriceCount");
            }
        }

        public CODE_FOVOR()
            : base()
        {
        }

        public void LoadEx(JObject jObj)
        {
            // A missing key gives the DateTime default and 0.0. Because insertprice goes through
            // its setter, the old price moves into prevInsertPrice before Load reads the base
            // fields.
            inserttime = jObj["inserttime"] == null ? default(DateTime) : jObj["inserttime"].ToObject<DateTime>();
            insertprice = jObj["insertprice"] == null ? 0.0 : jObj["insertprice"].ToObject<double>();
            Load(jObj);
        }
        public void Save(JObject jObj)
        {
            // Only these two values are stored here. prevInsertPrice, the counters, avgReachPrice
            // and profit are not written, so LoadEx leaves them as they already are, apart from
            // the shift into prevInsertPrice.
            jObj["inserttime"] = inserttime;
            jObj["insertprice"] = insertprice;
            base.Save(jObj);
        }
    }
}
