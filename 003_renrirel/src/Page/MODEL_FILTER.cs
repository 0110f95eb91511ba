/*
 * Holds a set of stock screening options that can be bound to a UI, and tests a CONDITION_INFO
 * against them in CheckStock. Each option is a bool flag or a threshold whose setter calls
 * OnPropertyChanged, so CheckStock always reads the current UI values. CheckStock runs its checks
 * in a fixed order and returns false at the first one that fails. The order is: null index code,
 * rate range, close range, index/total membership, the four thresholds, negative 영업이익율,
 * recommendCount exclusion, and finally the optional time window through IsInTime.
 */
using renrirel.Libs;
using renrirel.Structs;
using System;
using System.Linq;

namespace renrirel.Page
{
    public class MODEL_FILTER : NotifyClass
    {
        /// <summary>
        /// Every option pairs a private auto-property with a public wrapper whose setter stores the
        /// value and notifies, even when the value is unchanged. All flags start false, so a fresh
        /// filter has no index option or TOTAL band ticked, and CheckStock rejects every stock
        /// until one is set.
        /// </summary>
        private bool _useRATIO { get; set; } = false;
        public bool useRATIO { get { return _useRATIO; } set { _useRATIO = value; OnPropertyChanged("useRATIO"); } }


        private bool _usePRICE { get; set; } = false;
        public bool usePRICE { get { return _usePRICE; } set { _usePRICE = value; OnPropertyChanged("usePRICE"); } }


        /// <summary>
        /// useKOSPI200 and useKOSDAQ150 admit a stock by its exact k200kq150 code. CheckStock OR-s
        /// them with the TOTAL bands rather than requiring both.
        /// </summary>
        private bool _useKOSPI200 { get; set; } = false;
        public bool useKOSPI200 { get { return _useKOSPI200; } set { _useKOSPI200 = value; OnPropertyChanged("useKOSPI200"); } }


        private bool _useKOSDAQ150 { get; set; } = false;
        public bool useKOSDAQ150 { get { return _useKOSDAQ150; } set { _useKOSDAQ150 = value; OnPropertyChanged("useKOSDAQ150"); } }

        /// <summary>
        /// The five TOTAL flags select disjoint bands of CI.total that together cover every
        /// positive value. Any ticked band that contains the total admits the stock.
        /// </summary>
        private bool _useTOTAL1 { get; set; } = false;
        public bool useTOTAL1 { get { return _useTOTAL1; } set { _useTOTAL1 = value; OnPropertyChanged("useTOTAL1"); } }

        private bool _useTOTAL2 { get; set; } = false;
        public bool useTOTAL2 { get { return _useTOTAL2; } set { _useTOTAL2 = value; OnPropertyChanged("useTOTAL2"); } }

        private bool _useTOTAL3 { get; set; } = false;
        public bool useTOTAL3 { get { return _useTOTAL3; } set { _useTOTAL3 = value; OnPropertyChanged("useTOTAL3"); } }

        private bool _useTOTAL4 { get; set; } = false;
        public bool useTOTAL4 { get { return _useTOTAL4; } set { _useTOTAL4 = value; OnPropertyChanged("useTOTAL4"); } }

        private bool _useTOTAL5 { get; set; } = false;
        public bool useTOTAL5 { get { return _useTOTAL5; } set { _useTOTAL5 = value; OnPropertyChanged("useTOTAL5"); } }


        private bool _usePROFIT { get; set; } = false;
        public bool usePROFIT { get { return _usePROFIT; } set { _usePROFIT = value; OnPropertyChanged("usePROFIT"); } }


        private bool _useROE { get; set; } = false;
        public bool useROE { get { return _useROE; } set { _useROE = value; OnPropertyChanged("useROE"); } }


        private bool _useROA { get; set; } = false;
        public bool useROA { get { return _useROA; } set { _useROA = value; OnPropertyChanged("useROA"); } }


        private bool _useDEBT { get; set; } = false;
        public bool useDEBT { get { return _useDEBT; } set { _useDEBT = value; OnPropertyChanged("useDEBT"); } }


        private bool _useLOSSCO { get; set; } = false;
        public bool useLOSSCO { get { return _useLOSSCO; } set { _useLOSSCO = value; OnPropertyChanged("useLOSSCO"); } }


        /// <summary>
        /// These flags form a priority chain in CheckStock: useNOTEXCEPT overrides the rest, then
        /// EXCEPT2, EXCEPT3 and EXCEPT4 in that order.
        /// </summary>
        private bool _useNOTEXCEPT { get; set; } = false;
        public bool useNOTEXCEPT { get { return _useNOTEXCEPT; } set { _useNOTEXCEPT = value; OnPropertyChanged("useNOTEXCEPT"); } }

        private bool _useEXCEPT2 { get; set; } = false;
        public bool useEXCEPT2 { get { return _useEXCEPT2; } set { _useEXCEPT2 = value; OnPropertyChanged("useEXCEPT2"); } }

        private bool _useEXCEPT3 { get; set; } = false;
        public bool useEXCEPT3 { get { return _useEXCEPT3; } set { _useEXCEPT3 = value; OnPropertyChanged("useEXCEPT3"); } }

        private bool _useEXCEPT4 { get; set; } = false;
        public bool useEXCEPT4 { get { return _useEXCEPT4; } set { _useEXCEPT4 = value; OnPropertyChanged("useEXCEPT4"); } }




        private bool _useFILTERTIME { get; set; } = false;
        public bool useFILTERTIME { get { return _useFILTERTIME; } set { _useFILTERTIME = value; OnPropertyChanged("useFILTERTIME"); } }







        /// <summary>
        /// Price and rate bounds are inclusive at both ends. The TO bounds have no initializer and
        /// start at 0, so ticking usePRICE without setting valPRICE_TO passes only a close of 0 or
        /// less.
        /// </summary>
        private double _valPRICE_FROM { get; set; } = 0;
        public double valPRICE_FROM { get { return _valPRICE_FROM; } set { _valPRICE_FROM = value; OnPropertyChanged("valPRICE_FROM"); } }

        private double _valPRICE_TO { get; set; }
        public double valPRICE_TO { get { return _valPRICE_TO; } set { _valPRICE_TO = value; OnPropertyChanged("valPRICE_TO"); } }




        private double _valRATIO_FROM { get; set; } = 0;
        public double valRATIO_FROM { get { return _valRATIO_FROM; } set { _valRATIO_FROM = value; OnPropertyChanged("valRATIO_FROM"); } }

        private double _valRATIO_TO { get; set; }
        public double valRATIO_TO { get { return _valRATIO_TO; } set { _valRATIO_TO = value; OnPropertyChanged("valRATIO_TO"); } }






        /// <summary>
        /// PROFIT, ROE and ROA are minimums and valDEBT is a maximum. Each is enforced only when
        /// its use flag is set.
        /// </summary>
        private int _valPROFIT { get; set; } = 0;
        public int valPROFIT { get { return _valPROFIT; } set { _valPROFIT = value; OnPropertyChanged("valPROFIT"); } }


        private int _valROE { get; set; } = 0;
        public int valROE { get { return _valROE; } set { _valROE = value; OnPropertyChanged("valROE"); } }

        private int _valROA { get; set; } = 0;
        public int valROA { get { return _valROA; } set { _valROA = value; OnPropertyChanged("valROA"); } }

        private int _valDEBIT { get; set; }
        public int valDEBT { get { return _valDEBIT; } set { _valDEBIT = value; OnPropertyChanged("valDEBT"); } }





        /// <summary>
        /// IsInTime uses only the time-of-day parts of 시간From and 시간To and ignores their dates.
        /// Both default to midnight.
        /// </summary>
        private DateTime _시간From { get; set; }
        public DateTime 시간From { get { return _시간From; } set { _시간From = value; OnPropertyChanged("시간From"); } }


        private DateTime _시간To { get; set; }
        public DateTime 시간To { get { return _시간To; } set { _시간To = value; OnPropertyChanged("시간To"); } }



        /// <summary>
        /// Returns true only when the stock survives every enabled check. Any failure returns false
        /// at once and skips the later checks.
        /// </summary>
        public bool CheckStock(CONDITION_INFO CI)
        {
            //통과 하는지 확인
            //false 안됨 
            //거래량 상관없이 추출됨
            if (CI.k200kq150 == null) return false;

            if (useRATIO)
            {
                // Inclusive range: with valRATIO_FROM 2 and valRATIO_TO 5, a rate of 5 passes and
                // 5.1 fails.
                if (valRATIO_FROM > CI.rate ||
                     valRATIO_TO < CI.rate)
                {
                    return false;
                }
            }

            if (usePRICE)
            {
                if (valPRICE_FROM > CI.close ||
                    valPRICE_TO < CI.close)
                {
                    return false;
                }
            }


            // This is the membership gate. It becomes true when the index code matches a ticked
            // index option or, failing that, when CI.total lies in a ticked band.
            bool k200kq150Valid = false;
            // Codes containing "KQ" are matched only against "KQ150", and every other code only
            // against "K200". A code such as "KQ100" therefore never qualifies through the index
            // options.
            if (!CI.k200kq150.Contains("KQ"))
            {
                if (useKOSPI200)
                {
                    if (CI.k200kq150 == "K200")
                    {
                        k200kq150Valid = true;

                    }
                }

            }
            else
            {
                if (useKOSDAQ150)
                {
                    if (CI.k200kq150 == "KQ150")
                    {
                        k200kq150Valid = true;
                    }
                }
            }

            // Bands are tried only when the index check did not already admit the stock.
            if (!k200kq150Valid)
            {
                // A total of 0 or less skips every band, so useTOTAL5 (below 250000000000) never
                // admits it.
                if (CI.total > 0)
                {
                    if (useTOTAL1)
                    {
                        if (3000000000000 <= CI.total)
                        {
                            k200kq150Valid = true;
                        }
                    }

                    if (useTOTAL2)
                    {
                        // Example: a total of 2000000000000 falls only in this band, so it passes
                        // when useTOTAL2 is ticked and fails when only useTOTAL1 is.
                        if (1000000000000 <= CI.total && CI.total < 3000000000000)
                        {
                            k200kq150Valid = true;
                        }
                    }

                    if (useTOTAL3)
                    {
                        if (500000000000 <= CI.total && CI.total < 1000000000000)
                        {
                            k200kq150Valid = true;
                        }
                    }

                    if (useTOTAL4)
                    {
                        if (250000000000 <= CI.total && CI.total < 500000000000)
                        {
                            k200kq150Valid = true;
                        }
                    }

                    if (useTOTAL5)
                    {
                        if (250000000000 > CI.total)
                        {
                            k200kq150Valid = true;
                        }
                    }
                }
            }

            // Neither an index nor a band admitted the stock. With no index or TOTAL flag set,
            // this applies to every stock.
            if (!k200kq150Valid)
            {
                return false;
            }

            // Each threshold is compared first and its flag checked second, which has the same
            // effect as gating the comparison on the flag. Example: with valPROFIT 5, an 영업이익율 of
            // 4 is rejected only if usePROFIT is set.
            if (CI.영업이익율 < valPROFIT)
            {
                if (usePROFIT)
                    return false;
            }

            if (CI.roe < valROE)
            {
                if (useROE)
                    return false;
            }

            if (CI.roa < valROA)
            {
                if (useROA)
                    return false;
            }

            // This is the one upper bound: a 부채비율 above valDEBT fails.
            if (CI.부채비율 > valDEBT)
            {
                if (useDEBT)
                    return false;
            }

            // Independent of valPROFIT: useLOSSCO rejects any negative 영업이익율 even when usePROFIT
            // is off.
            if (CI.영업이익율 < 0)
            {
                if (useLOSSCO)
                    return false;
            }



            // Only the first ticked option in this chain applies. Example: with useEXCEPT2 and
            // useEXCEPT4 both set, a recommendCount of 3 is rejected by the EXCEPT2 branch. With
            // none set, recommendCount is not checked.
            if (useNOTEXCEPT)
            {
                //모든추천
            }
            else if (useEXCEPT2)
            {
                if (CI.recommendCount >= 2)
                    return false;
            }
            else if (useEXCEPT3)
            {
                if (CI.recommendCount >= 3)
                    return false;
            }
            else if (useEXCEPT4)
            {
                if (CI.recommendCount >= 4)
                    return false;
            }


            // The time window is applied only when 발굴시간 (useFILTERTIME) is ticked.
            if (useFILTERTIME && IsInTime(CI.recommendtime) == false)
                return false;


            return true;

        }


        /// <summary>
        /// Compares only hour, minute and second by rebuilding all three values on one fixed day,
        /// so dates and fractional seconds drop out. The window is inclusive. If 시간From is later
        /// than 시간To, no time can fall inside it, so a window that crosses midnight matches
        /// nothing.
        /// </summary>
        public bool IsInTime(DateTime insertTime)
        {
            DateTime f = 시간From;
            DateTime t = 시간To;

            DateTime from = DateTime.Parse(string.Format("2021-12-01 {0:00}:{1:00}:{2:00}", f.Hour, f.Minute, f.Second));
            DateTime to = DateTime.Parse(string.Format("2021-12-01 {0:00}:{1:00}:{2:00}", t.Hour, t.Minute, t.Second));
            DateTime time = DateTime.Parse(string.Format("2021-12-01 {0:00}:{1:00}:{2:00}", insertTime.Hour, insertTime.Minute, insertTime.Second));

            if (from <= time && time <= to)
                return true;

            return false;
        }


    }
}
