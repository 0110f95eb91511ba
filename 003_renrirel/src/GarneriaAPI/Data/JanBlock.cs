/*
 * Holds one record per code and codename as a Serializable set of counts, prices and money
 * figures. Copy uses MemberwiseClone, and because all members are strings or numbers, changing the
 * copy never affects the original.
 */
namespace renrirel.GarneriaAPI.Data
{
    using System;

    [Serializable]
    public class JanBlock
    {
        public string code { get; set; }

        public string codename { get; set; }

        public long hasCount { get; set; }

        public long posCount { get; set; }

        public double avgPrice { get; set; }

        public double close { get; set; }

        public double diff { get; set; }

        public double rate { get; set; }

        public double profit { get; set; }

        public double profitRate { get; set; }

        public double profitMoney { get; set; }

        public long useMoney { get; set; }

        public JanBlock Copy()
        {
            var obj = (JanBlock)MemberwiseClone();
            return obj;
        }
    }
}
