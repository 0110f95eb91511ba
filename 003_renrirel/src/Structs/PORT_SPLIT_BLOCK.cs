/*
 * Holds one split of an order: its order number, price, share count and money amount, plus two
 * reach flags, with each setter raising a property-change notification. SaveJson and LoadJson
 * convert the four numeric values to and from a JObject under matching keys.
 */
using Newtonsoft.Json.Linq;
using System;
using renrirel.Libs;

namespace renrirel.Structs
{
    public class PORT_SPLIT_BLOCK : NotifyClass
    {
        private int _splitOrder { get; set; }
        public int splitOrder { get { return _splitOrder; } set { _splitOrder = value; OnPropertyChanged("splitOrder"); } }


        private double _splitPrice { get; set; }
        public double splitPrice { get { return _splitPrice; } set { _splitPrice = value; OnPropertyChanged("splitPrice"); } }


        private int _splitStocks { get; set; }
        public int splitStocks { get { return _splitStocks; } set { _splitStocks = value; OnPropertyChanged("splitStocks"); } }


        private long _splitMoney { get; set; }
        public long splitMoney { get { return _splitMoney; } set { _splitMoney = value; OnPropertyChanged("splitMoney"); } }


        private bool _bReach_Che { get; set; } = false;
        public bool bReach_Che { get { return _bReach_Che; } set { _bReach_Che = value; OnPropertyChanged("bReach_Che"); } }

        private bool _bReach_Price { get; set; } = false;
        public bool bReach_Price { get { return _bReach_Price; } set { _bReach_Price = value; OnPropertyChanged("bReach_Price"); } }


        ///메달OrderBlock 분할 Save
        public JObject SaveJson()
        {
            // The two reach flags are not written, so a block rebuilt through LoadJson on a new
            // instance starts with both flags false.
            var subJObj = new JObject();

            subJObj["splitOrder"] = splitOrder;
            subJObj["splitPrice"] = splitPrice;
            subJObj["splitStocks"] = splitStocks;
            subJObj["splitMoney"] = splitMoney;

            return subJObj;
        }

        ///메달OrderBlock 분할 Load
        public void LoadJson(JObject jObj)
        {
            // Unlike NOTI_INFO.Load, nothing is caught here. A missing key makes the indexer
            // return null and ToObject throw to the caller, leaving the fields read before it
            // already set.
            splitOrder = jObj["splitOrder"].ToObject<int>();
            splitPrice = jObj["splitPrice"].ToObject<Double>();
            splitStocks = jObj["splitStocks"].ToObject<int>();
            // splitMoney is a long and is read as long, so amounts beyond the int range
            // convert as well.
            splitMoney = jObj["splitMoney"].ToObject<long>();

        }
    }
}
