/*
 * Rate-limits requests per key using two fixed windows, one of 5 seconds and one of 60 seconds.
 * The constructor sorts request codes into four groups, each with its own limit per window, and
 * codes in no group get a limit of 0. CallTR decides whether a call may go out and, if so, counts
 * it in the per-key block stored in _dic, resetting a window once it has expired. CheckTR applies
 * the same tests but changes nothing, so only CallTR records a call.
 */
using renrirel.Libs;
using System;
using System.Collections.Generic;
using System.Linq;

namespace renrirel.Structs
{
    public class YS_CallChecker
    {
        private List<YS_CallCheck_Block> blocks { get; set; } = new List<YS_CallCheck_Block>();
        /// <summary>
        /// Keyed by the string given to CallTR, and the limits are looked up with that same string,
        /// so a key that is not one of the listed codes falls under the 0 limits.
        /// </summary>
        private Dictionary<string, YS_CallCheck_Block> _dic { get; set; } = new Dictionary<string, YS_CallCheck_Block>();
        private List<string> TR_Price { get; set; } = new List<string>();           //현재가 TR in YOATR
        private List<string> TR_PriceSub { get; set; } = new List<string>();        //기타데이터 조회 in YOATR
        private List<string> TR_Chart { get; set; } = new List<string>();           //chart TR in YOATR
        private List<string> TR_Account { get; set; } = new List<string>();         //계좌 TR in YOATR

        /// <summary>
        /// The groups do not overlap. If a code were added to more than one, the limit lookups
        /// would use the first match in the order price, sub, account, chart.
        /// </summary>
        public YS_CallChecker()
        {
            TR_Price.AddRange(new string[] { "300001", "300002", "309002", "310002" });
            TR_PriceSub.AddRange(new string[] { "337028", "323037" });
            TR_Chart.AddRange(new string[] { "401001", "401002", "401003", "401021", "402001", "402002", "400001" });
            TR_Chart.AddRange(new string[] { "401004", "401005", "401006" });
            TR_Account.AddRange(new string[] { "210006", "202021", "210016", "901015"});
        }
        /// <summary>
        /// With a limit of 0, a call within the window is refused, but an expired window is passed
        /// without looking at the limit.
        /// </summary>
        public int GetPossibleCountIn5Sec(string trCode)
        {
            if (TR_Price.Contains(trCode)) return 9;
            else if (TR_PriceSub.Contains(trCode)) return 5;
            else if (TR_Account.Contains(trCode)) return 4;
            else if (TR_Chart.Contains(trCode)) return 2;
            else return 0;
        }
        public int GetPossibleCountIn1Min(string trCode)
        {
            if (TR_Price.Contains(trCode)) return 9999;
            else if (TR_PriceSub.Contains(trCode)) return 100;
            else if (TR_Account.Contains(trCode)) return 18;
            else if (TR_Chart.Contains(trCode)) return 18;
            else return 0;
        }
        /// <summary>
        /// Returns true and counts the call when both windows allow it; a refused call is not
        /// counted, so it can be retried. Example: for a code limited to 9 per 5 seconds, calls one
        /// to nine pass, and a tenth inside the same 5 seconds finds the count at 9 and is refused.
        /// </summary>
        public bool CallTR(string trKey)
        {
            if (!_dic.ContainsKey(trKey)) //최초요청
            {
                // The first call for a key is allowed whatever its limits, and both windows start
                // now with one call counted.
                _dic.Add(trKey, new YS_CallCheck_Block() { startCallTime_1Min = DateTime.Now, startCallTime_5Sec = DateTime.Now, trCallCount_5Sec = 1, trCallCount_1Min = 1, trNumber = trKey });
                return true;
            }
            else //이미 보낸 적 있음
            {
                var possibleCount_in5sec = GetPossibleCountIn5Sec(trKey);
                var possibleCount_in1min = GetPossibleCountIn1Min(trKey);
                bool isPossible_5sec = true; bool isPossible_1min = true;
                var block = _dic[trKey];
                if (block.startCallTime_5Sec != default(DateTime)) //시작값이 있으면
                {
                    TimeSpan span = DateTime.Now - block.startCallTime_5Sec;
                    // Past 5 seconds, the window restarts now with a count of 0, and the increment
                    // below brings it to 1. This reset stays in place even if the 60-second test
                    // then refuses the call.
                    if (span.TotalSeconds > 5) //5초가 지났으면
                    {
                        block.startCallTime_5Sec = DateTime.Now;
                        block.trCallCount_5Sec = 0;
                        isPossible_5sec = true;
                    }
                    else
                    {
                        if (block.trCallCount_5Sec < possibleCount_in5sec) //5초안에 호출가능한 회수가 남아있으면
                        {
                            isPossible_5sec = true;
                        }
                        else
                        {
                            isPossible_5sec = false;
                        }
                    }
                }
                else //시작값이 없으면 가능상태
                {
                    isPossible_5sec = true;
                }
                if (block.startCallTime_1Min != default(DateTime)) //시작값이 있으면
                {
                    TimeSpan span = DateTime.Now - block.startCallTime_1Min;
                    // For an unlisted code, this is the only way back in: the first call is at 0
                    // s, a call at 10 s is refused because the count of 1 is not below 0, and a
                    // call at 61 s is allowed when both windows restart.
                    if (span.TotalSeconds > 60) //60초가 지났으면
                    {
                        block.startCallTime_1Min = DateTime.Now;
                        block.trCallCount_1Min = 0;
                        isPossible_1min = true;
                    }
                    else
                    {
                        if (block.trCallCount_1Min < possibleCount_in1min) //60초안에 호출가능한 회수가 남아있으면
                        {
                            isPossible_1min = true;
                        }
                        else
                        {
                            isPossible_1min = false;
                        }
                    }
                }
                else //시작값이 없으면 가능상태
                {
                    isPossible_1min = true;
                }

                // Both counters advance together, so a call counts against both windows.
                if (isPossible_5sec && isPossible_1min)
                {
                    block.trCallCount_5Sec++;
                    block.trCallCount_1Min++;
                    return true;
                }
                else
                {
                    return false;
                }
            }
        }
        /// <summary>
        /// Makes the same decision as CallTR without side effects. An unknown key returns true
        /// without creating a block, and an expired window counts as open without being reset.
        /// </summary>
        public bool CheckTR(string trKey)
        {
            if (!_dic.ContainsKey(trKey)) //최초요청
            {
                return true;
            }
            else //이미 보낸 적 있음
            {
                var possibleCount_in5sec = GetPossibleCountIn5Sec(trKey);
                var possibleCount_in1min = GetPossibleCountIn1Min(trKey);
                // Starting at false has no effect, since every path below assigns both flags.
                bool isPossible_5sec = false; bool isPossible_1min = false;
                var block = _dic[trKey];
                if (block.startCallTime_5Sec != default(DateTime)) //시작값이 있으면
                {
                    TimeSpan span = DateTime.Now - block.startCallTime_5Sec;
                    if (span.TotalSeconds > 5) //5초가 지났으면
                    {
                        isPossible_5sec = true;
                    }
                    else
                    {
                        if (block.trCallCount_5Sec < possibleCount_in5sec) //5초안에 호출가능한 회수가 남아있으면
                        {
                            isPossible_5sec= true;
                        }
                        else
                        {
                            isPossible_5sec = false;
                        }
                    }
                }
                else //시작값이 없으면 가능상태
                {
                    isPossible_5sec = true;
                }
                if (block.startCallTime_1Min != default(DateTime)) //시작값이 있으면
                {
                    TimeSpan span = DateTime.Now - block.startCallTime_1Min;
                    if (span.TotalSeconds > 60) //60초가 지났으면
                    {
                        isPossible_1min = true;
                    }
                    else
                    {
                        if (block.trCallCount_1Min < possibleCount_in1min) //60초안에 호출가능한 회수가 남아있으면
                        {
                            isPossible_1min = true;
                        }
                        else
                        {
                            isPossible_1min = false;
                        }
                    }
                }
                else //시작값이 없으면 가능상태
                {
                    isPossible_1min = true;
                }

                if (isPossible_5sec && isPossible_1min)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
        }
    }
    /// <summary>
    /// Per-key state for YS_CallChecker: the counts within the current windows and the time each
    /// window opened, with default(DateTime) meaning a window has not started.
    /// </summary>
    public class YS_CallCheck_Block
    {
        public string trNumber { get; set; } = null;
        public int trCallCount_5Sec { get; set; } = 0;
        public int trCallCount_1Min { get; set; } = 0;
        private DateTime _startCallTime_5Sec = default(DateTime);
        public DateTime startCallTime_5Sec
        {
            get
            {
                return _startCallTime_5Sec;
            }
            set
            {
                _startCallTime_5Sec = value;
            }
        }
        private DateTime _startCallTime_1Min = default(DateTime);
        public DateTime startCallTime_1Min
        {
            get
            {
                return _startCallTime_1Min;
            }
            set
            {
                _startCallTime_1Min = value;
            }
        }
    }
}
