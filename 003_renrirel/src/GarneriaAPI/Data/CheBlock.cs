/*
 * Holds one record as a Serializable set of string, number and DateTime properties. Copy returns a
 * MemberwiseClone, and since every member is a string, number or DateTime, the copy shares no
 * mutable state with the original.
 */
namespace renrirel.GarneriaAPI.Data
{
    using System;

    [Serializable]
    public class CheBlock
    {
        public string code { get; set; }

        public string codename { get; set; }

        public string orgOrderNo { get; set; }

        public string orderNo { get; set; }

        public int bidask { get; set; }

        public int modcan { get; set; }

        public long orderCount { get; set; }

        public double orderPrice { get; set; }

        public double chePrice { get; set; }

        public long cheCount { get; set; }

        public long micheCount { get; set; }

        public string orderType { get; set; }

        public DateTime orderTime { get; set; }

        public CheBlock Copy()
        {
            var obj = (CheBlock)MemberwiseClone();
            return obj;
        }
    }
}
