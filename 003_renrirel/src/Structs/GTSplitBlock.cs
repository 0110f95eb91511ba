/*
 * One buy or sell split entry, holding a group caption, an order, a date, a price and a
 * percentage. It is filled from a JSON object and raises a change notification on each property
 * set.
 */
using System;

namespace renrirel.Structs
{
    public class GTSplitBlock : renrirel.Libs.NotifyClass
    {
        private string _group;
        /// <summary>
        /// Each setter calls OnPropertyChanged with the property name written as a string, so
        /// renaming a property also means changing that string.
        /// </summary>
        public string group { get { return _group; } set { _group = value; OnPropertyChanged("group"); } }

        private int _order;
        public int order { get { return _order; } set { _order = value; OnPropertyChanged("order"); } }


        private DateTime _date;
        public DateTime date { get { return _date; } set { _date = value; OnPropertyChanged("date"); } }

        private double _price;
        public double price { get { return _price; } set { _price = value; OnPropertyChanged("price"); } }

        private double _percent;
        public double percent { get { return _percent; } set { _percent = value; OnPropertyChanged("percent"); } }

        /// <summary>
        /// Keys that are missing or empty leave their defaults, DateTime.MinValue and 0.
        /// Dialog_SplitInfo shows those defaults as "-" and leaves zero prices out of its averages.
        /// </summary>
        public GTSplitBlock(Newtonsoft.Json.Linq.JObject obj)
        {
            if (obj.ContainsKey("date") && !CommonControlLibrary.Utils.IsNullOrEmpty(obj["date"]))
            {
                string strTime = obj["date"].ToString();

                // A value whose text is a single character is skipped; for example, a price of 5
                // becomes "5", has length 1, and the price stays 0.
                if (!string.IsNullOrEmpty(strTime) && strTime.Length > 1)
                {
                    DateTime indate;
                    // A date that cannot be parsed leaves the date at its default instead of
                    // throwing.
                    if (DateTime.TryParse(strTime, out indate))
                        this.date = indate;
                }
            }

            if (obj.ContainsKey("price") && !CommonControlLibrary.Utils.IsNullOrEmpty(obj["price"]))
            {
                string strVal = obj["price"].ToString();

                if (!string.IsNullOrEmpty(strVal) && strVal.Length > 1)
                    this.price = obj["price"].ToObject<double>();
            }
            if (obj.ContainsKey("percent") && !CommonControlLibrary.Utils.IsNullOrEmpty(obj["percent"]))
            {
                string strVal = obj["percent"].ToString();

                if (!string.IsNullOrEmpty(strVal) && strVal.Length > 1)
                    this.percent = obj["percent"].ToObject<double>();
            }

        }
    }
}
