/*
 * Describes one request: the code, account, chart settings, password, callback object, the
 * function to perform and a serial number. Except for the two price functions, its tr property
 * derives the request code from func instead of returning what was assigned. Chart functions map
 * charttype to a code through two static tables, and four other functions map to fixed codes. Any
 * other function yields null.
 */
using renrirel.Libs;
using renrirel.GarneriaAPI;
using System;
using System.Linq;

namespace renrirel.Structs
{
    public class YS_CallObject
    {
        public string code { get; set; }
        public string acc { get; set; }
        private string _tr { get; set; }
        /// <summary>
        /// The fixed codes returned here also appear in YS_CallChecker's groups: 323037 among the
        /// sub codes, and 210006, 210016 and 202021 among the account codes. Their call limits
        /// therefore follow from func.
        /// </summary>
        public string tr
        {
            get
            {
                if (func == YS_FUNC.RequestSubPrice || func == YS_FUNC.RequestPrice) //현재가조회 TR이면
                {
                    return _tr;
                }
                else
                {
                    if (func == YS_FUNC.RequestChartData) //차트조회 TR로 변경
                    {
                        // The result depends only on code and charttype; an unrecognized charttype
                        // returns null.
                        return GetNeedChartTRCode(code, charttype, charttick);
                    }
                    else if (func == YS_FUNC.RequestIndexChartData) //지수차트 TR로 변경
                    {
                        return GetNeedIndexChartTRCode(code, charttype, charttick);
                    }
                    else
                    {
                        if (func == YS_FUNC.RequestForignCo)
                        {
                            return "323037";
                        }
                        else if (func == YS_FUNC.Request_Miche)
                        {
                            return "210006";
                        }
                        else if(func == YS_FUNC.Request_Che)
                        {
                            return "210016";
                        }
                        else if(func == YS_FUNC.Request_Jango)
                        {
                            return "202021";
                        }
                        else
                        {
                            return null;
                        }
                        
                    }
                }
            }
            set
            {
                // The stored value is read back only when func is RequestPrice or RequestSubPrice.
                _tr = value;
            }
        }
        public string charttype { get; set; }
        public string charttick { get; set; }
        private DateTime _standTime = default(DateTime);
        public DateTime standTime { get => _standTime; set => _standTime = value; }
        public string pw { get; set; }

        /// <summary>
        /// code must not be null, since Contains is called on it. A code containing a lowercase i
        /// takes the second table, which differs only for D, W and M; for example, W gives 401005
        /// there and 401002 otherwise. Matching is case-sensitive, so M and m select different
        /// codes, and an unlisted type falls through to null.
        /// </summary>
        public static string GetNeedChartTRCode(string code, string chartType, string chartTick = "")
        {
            if (!code.Contains("i"))
            {
                switch (chartType)
                {
                    case "D":
                        return "401001";
                    case "W":
                        return "401002";
                    case "M":
                        return "401003";
                    case "Y":
                        return "401021";
                    case "m":
                        return "402001";
                    case "s":
                        return "402002";
                    case "t":
                        return "400001";
                }
            }
            else
            {
                switch (chartType)
                {
                    case "D":
                        return "401004";
                    case "W":
                        return "401005";
                    case "M":
                        return "401006";
                    case "Y":
                        return "401021";
                    case "m":
                        return "402001";
                    case "s":
                        return "402002";
                    case "t":
                        return "400001";
                }
            }
            return null;
        }

        /// <summary>
        /// Uses the same table as the i branch above, whatever the code.
        /// </summary>
        public static string GetNeedIndexChartTRCode(string code, string chartType, string chartTick = "")
        {
            switch (chartType)
            {
                case "D":
                    return "401004";
                case "W":
                    return "401005";
                case "M":
                    return "401006";
                case "Y":
                    return "401021";
                case "m":
                    return "402001";
                case "s":
                    return "402002";
                case "t":
                    return "400001";
                default:
                    return null;
            }
        }
        public ICanReceive_YOAData caller { get; set; } = null;
        /// <summary>
        /// Defaults to RequestPrice, so tr returns the assigned value until func is changed.
        /// </summary>
        public YS_FUNC func { get; set; } = YS_FUNC.RequestPrice;
        public int sSerial { get; set; } = -1;
    }
}
