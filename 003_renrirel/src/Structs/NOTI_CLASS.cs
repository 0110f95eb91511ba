/*
 * NOTI_INFO tracks one code with a current price and a watch price. Each setter raises a
 * property-change notification, and diffrate, the percentage gap between the two prices, is
 * recomputed whenever either price changes. Load fills the object from a JObject and Save writes
 * it back under the same keys, storing reachTime only while bReach is set. NOTI_CLASS is declared
 * with no members.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Concurrent;
using System.Net.NetworkInformation;
using System.Windows.Forms;
using renrirel.Libs;
using renrirel.Properties;

namespace renrirel.Structs
{
    class NOTI_CLASS
    {

    }

    public class NOTI_INFO : NotifyClass
    {
        private string _codenamecode { get; set; }
        /// <summary>
        /// Read-only and built on each read; for example, codename "ABC" with code "123" gives
        /// "ABC(123)". It raises no notification of its own when code or codename change.
        /// </summary>
        public string codenamecode
        {
            get
            {
                return string.Format("{0}({1})", codename, code);
            }
        }

        private string _code { get; set; }
        public string code
        {
            get
            {
                return _code;
            }
            set
            {
                _code = value;
                OnPropertyChanged("code");
            }
        }


        private string _codename { get; set; }
        public string codename
        {
            get { return _codename; }
            set { _codename = value; OnPropertyChanged("codename"); }
        }


        private double _price { get; set; }
        public double price
        {
            get
            {
                return _price;
            }
            set
            {
                _price = value;
                // Runs before the price notification, so diffrate is already updated and notified
                // when that notification goes out.
                CalculateDiffRate();
                OnPropertyChanged("price");
            }
        }


        private int _order { get; set; }
        public int order { get { return _order; } set { _order = value; OnPropertyChanged("order"); } }
        private double _diffrate { get; set; }
        public double diffrate { get { return _diffrate; } set { _diffrate = value; OnPropertyChanged("diffrate"); } }

        private double _prevWatchPrice { get; set; }
        public double prevWatchPrice { get { return _prevWatchPrice; } set { _prevWatchPrice = value; OnPropertyChanged("prevWatchPrice"); } }


        private double _watchPrice { get; set; }
        public double watchPrice
        {
            get { return _watchPrice; }
            set {
                // Must run before _watchPrice is overwritten, because it copies the old value; on
                // a fresh object the first assignment leaves prevWatchPrice at 0.
                prevWatchPrice = watchPrice;
                _watchPrice = value;
                CalculateDiffRate();
                OnPropertyChanged("watchPrice"); }
        }

        public void CalculateDiffRate()
        {
            // Skipped when either price is zero, which also avoids dividing by zero; diffrate then
            // keeps its last value. Example: watchPrice 10000 and price 9500 give (10000 - 9500) /
            // 10000 * 100 = 5.
            if (watchPrice != 0 && price != 0)
                diffrate = ((watchPrice - price) / watchPrice) * 100;
        }


        private DateTime _registTime { get; set; }
        public DateTime registTime { get { return _registTime; } set { _registTime = value; OnPropertyChanged("registTime"); } }


        private bool _bUse { get; set; } = false;
        public bool bUse { get { return _bUse; } set { _bUse = value; OnPropertyChanged("bUse"); } }

        private bool _bLock { get; set; } = false;
        public bool bLock { get { return _bLock; } set { _bLock = value; OnPropertyChanged("bLock"); } }

        private bool _bReach { get; set; } = false;
        public bool bReach { get { return _bReach; } set { _bReach = value; OnPropertyChanged("bReach"); } }


        private DateTime _reachTime { get; set; }
        public DateTime reachTime { get { return _reachTime; } set { _reachTime = value; OnPropertyChanged("reachTime"); } }

        private bool _isHide { get; set; } = false;
        public bool isHide { get { return _isHide; } set { _isHide = value; OnPropertyChanged("isHide"); } }


        public void Load(JObject jObj)
        {
            // A missing key makes the indexer return null and ToObject throw. The exception is
            // swallowed, so properties assigned before that key take the new values and later ones
            // keep their old ones.
            try
            {

                code = jObj["code"].ToObject<string>();
                codename = jObj["codename"].ToObject<string>();
                // price is assigned before watchPrice, so the watchPrice setter computes the final
                // diffrate from both loaded values. prevWatchPrice takes whatever watchPrice held
                // before Load.
                price = jObj["price"].ToObject<double>();
                order = jObj["order"].ToObject<int>();
                watchPrice = jObj["watchPrice"].ToObject<double>();
                registTime = jObj["registTime"].ToObject<DateTime>();
                bReach = jObj["bReach"].ToObject<bool>();
                bUse = jObj["bUse"].ToObject<bool>();
                bLock = jObj["bLock"].ToObject<bool>();
                if (bReach)
                    reachTime = jObj["reachTime"].ToObject<DateTime>();
                
                isHide = jObj["bUse"] != null ? jObj["bUse"].ToObject<bool>(): false;
            }
            catch (Exception)
            {
            }

        }

        public void Save(JObject jObj)
        {
            try
            {
                jObj["code"] = code;
                jObj["codename"] = codename;
                jObj["price"] = price;
                jObj["order"] = order;
                jObj["watchPrice"] = watchPrice;
                jObj["registTime"] = registTime;
                jObj["bReach"] = bReach;
                jObj["bUse"] = bUse;
                jObj["bLock"] = bLock;
                if (bReach)
                    jObj["reachTime"] = reachTime;
            }
            catch (Exception) { }

        }

    }
}
