/*
 * Holds one medal record for a code and maps its area and type strings to numeric ranks.
 */
using renrirel.Libs;

namespace renrirel.Structs
{
    public class MedalDetail : NotifyClass
    {
        public string code { get; set; }
        public string codename { get; set; }
        public int areaOrder
        {
            get
            {
                // Ranks 테마, ETF, 매출 and 순이익 as 1 to 4 by exact string match; any other area,
                // including null, gets 5.
                if (area == "테마")
                    return 1;
                else if (area == "ETF")
                    return 2;
                else if (area == "매출")
                    return 3;
                else if (area == "순이익")
                    return 4;
                else return 5;

            }
            
        }
        public string area { get; set; }
        public int typeOrder
        {
            get
            {
                // Ranks 금, 은 and 동 as 1 to 3; every other type, 석 included, gets 4.
                if (type == "금")
                    return 1;
                else if (type == "은")
                    return 2;                
                else if (type == "동")
                    return 3;
                else return 4;
                
            }
            
        }
        public string type { get; set; }
        public string areaInfo1 { get; set; }
        public string areaInfo2 { get; set; }

    }
}
