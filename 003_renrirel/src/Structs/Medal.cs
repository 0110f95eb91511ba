/*
 * Describes one medal entry: its code, area and type strings, an icon picked from the type, and a
 * list of MedalDetail records whose size gives the count. For the ETF and 테마 areas the display
 * strings show the type in brackets and the count. For any other area they show only the area and
 * the type.
 */
using System.Collections.Generic;
using renrirel.Libs;
using System.Drawing;
using renrirel.Properties;

namespace renrirel.Structs
{
    public class Medal : NotifyClass
    {
        public string code { get; set; }
        public string codename { get; set; }
        public string area { get; set; }
        public string type { get; set; }
        public string strareatype
        {
            get
            {
                // Compares against the enum member names, so area and type must hold that exact
                // text; for example, area "ETF" with type "금" yields "ETF(금)".
                if (area == MedalArea.ETF.ToString() || area == MedalArea.테마.ToString())
                    return string.Format("{0}({1})", area, type);
                else return area;
            }
        }
        public Image  image
        {
            get
            {
                // A type outside the four medal names yields null, so callers get no image rather
                // than an exception.
                if (type == MedalType.금.ToString())
                {
                    return Resources.메달1_금메달_20px;
                }
                else if (type == MedalType.은.ToString())
                {
                    return Resources.메달1_은메달_20px;
                }
                else if (type == MedalType.동.ToString())
                {
                    return Resources.메달1_동메달_20px;
                }
                else if (type == MedalType.석.ToString())
                {
                    return Resources.메달1_석메달_20px;
                }
                else return null;
            }
        }
        

        public int medalCnt
        {
            get
            {
                int cnt = 0;
                cnt = medalDetails.Count;
                return cnt;
            }
        }
        public string strmedalCnt
        {
            get
            {
                if (area == MedalArea.ETF.ToString() || area == MedalArea.테마.ToString())
                    return medalCnt.ToString();
                else return this.type;
            }
        }
        public List<MedalDetail> medalDetails { get; set; } = new List<MedalDetail>();


    }
}
