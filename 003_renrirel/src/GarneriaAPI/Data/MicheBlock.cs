/*
 * A Serializable record keyed by code and orderNo, with bidask defaulting to 0. Copy is a
 * MemberwiseClone that shares nothing mutable, since all members are strings, numbers or DateTime.
 */
namespace renrirel.GarneriaAPI.Data
{
    using System;

    [Serializable]
    public class MicheBlock
    {
        public string code { get; set; }

        public string codename { get; set; }

        public string orderNo { get; set; }

        public int bidask { get; set; } = 0;

        public double orderPrice { get; set; }

        public long orderCount { get; set; }

        public long micheCount { get; set; }

        public DateTime orderTime { get; set; }

        public MicheBlock Copy()
        {
            var obj = (MicheBlock)MemberwiseClone();
            return obj;
        }
    }
}
