/*
 * Holds one flagged stock on top of CODE_INFO: the flag time and price, the profit and peak since
 * then, highlight flags, the 기관 and 외인 figures, medals and a staged-buy simulation. Each property
 * raises OnPropertyChanged so bound grids refresh. GetGTRec fills the object from one of two JSON
 * shapes, and assigning recommendPrice or proximity reruns CalculateRecProfit against the
 * inherited close. SetMedal or AddMedal group medals by area and type. The simulation starts as
 * one placeholder row; SetSimulation builds rows from split prices and a bar series, and
 * UpdateSimulation then marks rows reached and recomputes profit from the current low and close.
 */
using DevExpress.XtraCharts;
using DevExpress.XtraGrid.Views.BandedGrid;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;

namespace renrirel.Structs
{
    public class CONDITION_INFO : CODE_INFO
    {
        private string _condition { get; set; }
        public string condition
        {
            get
            {
                return _condition;
            }
            set
            {
                // Most setters here return early on an equal value, so a repeated assignment
                // raises no notification. picked, pickedMsg, the 기관 and 외인 setters, bMedalView,
                // bSimulView and simulationProfit have no such guard.
                if (_condition == value) return;
                _condition = value;
                OnPropertyChanged("condition");
            }
        }

        private int _lcode { get; set; }
        public int lcode
        {
            get
            {
                return _lcode;
            }
            set
            {
                if (_lcode == value) return;
                _lcode = value;
                OnPropertyChanged("lcode");
            }
        }

        private bool _picked { get; set; } = false;
        public bool picked
        {
            get
            {
                return _picked;
            }
            set
            {
                _picked = value;
                OnPropertyChanged("picked");
            }
        }

        private string _pickedMsg { get; set; } = "";
        public string pickedMsg
        {
            get
            {
                return _pickedMsg;
            }
            set
            {
                _pickedMsg = value;
                OnPropertyChanged("pickedMsg");
            }
        }

        private DateTime _recommendtime { get; set; } = default(DateTime);
        public DateTime recommendtime
        {
            get
            {
                return _recommendtime;
            }
            set
            {
                if (_recommendtime == value) return;
                _recommendtime = value;
                OnPropertyChanged("recommendtime");
            }
        } //식별 시간

        private double _proximity { get; set; }
        public double proximity
        {
            get
            {
                return _proximity;
            }
            set
            {
                if (_proximity == value) return;
                _proximity = value;
                // CalculateRecProfit runs before this property's notification, so listeners see
                // recommendProfit and the maxima already updated. An equal value returns early and
                // skips the recalculation.
                CalculateRecProfit();
                OnPropertyChanged("proximity");
            }
        }  // 맥점 임계근접치(폭)

        private double _recommendPrice { get; set; }
        public double recommendPrice
        {
            get
            {
                return _recommendPrice;
            }
            set
            {
                if (_recommendPrice == value) return;
                _recommendPrice = value;
                // As with proximity, the profit figures are recalculated before notifying. It only
                // takes effect once both recommendPrice and the inherited close are above zero.
                CalculateRecProfit();
                OnPropertyChanged("recommendPrice");
            }
        } //추천가

        private double _recommendProfit { get; set; }
        public double recommendProfit
        {
            get
            {
                return _recommendProfit;
            }
            set
            {
                if (_recommendProfit == value) return;
                _recommendProfit = value;
                OnPropertyChanged("recommendProfit");
            }
        } // 추천가 기반 식별이후 수익률

        private double _recommendPriceMax { get; set; }
        public double recommendPriceMax
        {
            get
            {
                return _recommendPriceMax;
            }
            set
            {
                if (_recommendPriceMax == value) return;
                _recommendPriceMax = value;
                OnPropertyChanged("recommendPriceMax");
            }
        } //추천후 최고가

        private double _recommendProfitMax { get; set; }
        public double recommendProfitMax
        {
            get
            {
                return _recommendProfitMax;
            }
            set
            {
                if (_recommendProfitMax == value) return;
                _recommendProfitMax = value;
                OnPropertyChanged("recommendProfitMax");
            }
        } // 식별이후 최대수익률

        private int _recommendCount { get; set; }
        public int recommendCount
        {
            get
            {
                return _recommendCount;
            }
            set
            {
                if (_recommendCount == value) return;
                _recommendCount = value;
                OnPropertyChanged("recommendCount");
            }
        } //식별 횟수

        private bool _isDoc { get; set; }
        public bool isDoc
        {
            get
            {
                return _isDoc;
            }
            set
            {
                if (_isDoc == value) return;
                _isDoc = value;
                OnPropertyChanged("isDoc");
            }
        } // 주가위치 삼신선

        private bool _blinkHighlight { get; set; } = false;
        public bool blinkHighlight
        {
            get
            {
                return _blinkHighlight;
            }
            set
            {
                if (_blinkHighlight == value) return;
                _blinkHighlight = value;
                OnPropertyChanged("blinkHighlight");
            }
        } //식별 이후 일정시간 하이라이트 깜빡임

        private bool _needHighlight { get; set; } = true;
        public bool needHighlight
        {
            get
            {
                return _needHighlight;
            }
            set
            {
                if (_needHighlight == value) return;
                _needHighlight = value;
                OnPropertyChanged("needHighlight");
            }
        } //하이라이트 동작 되어야 하는지?

        #region 순수매매(기관/외인)

        /// <summary>
        /// None of the 기관 or 외인 setters has an equality guard, so each assignment notifies even
        /// when the number is unchanged.
        /// </summary>
        private long _기관5 { get; set; }
        public long 기관5
        {
            get
            {
                return _기관5;
            }
            set
            {
                _기관5 = value;
                OnPropertyChanged("기관5");
            }
        }

        private long _기관10 { get; set; }
        public long 기관10
        {
            get
            {
                return _기관10;
            }
            set
            {
                _기관10 = value;
                OnPropertyChanged("기관10");
            }
        }

        private long _기관15 { get; set; }
        public long 기관15
        {
            get
            {
                return _기관15;
            }
            set
            {
                _기관15 = value;
                OnPropertyChanged("기관15");
            }
        }

        private long _기관30 { get; set; }
        public long 기관30
        {
            get
            {
                return _기관30;
            }
            set
            {
                _기관30 = value;
                OnPropertyChanged("기관30");
            }
        }
        private long _외인5 { get; set; }
        public long 외인5
        {
            get
            {
                return _외인5;
            }
            set
            {
                _외인5 = value;
                OnPropertyChanged("외인5");
            }
        }

        private long _외인10 { get; set; }
        public long 외인10
        {
            get
            {
                return _외인10;
            }
            set
            {
                _외인10 = value;
                OnPropertyChanged("외인10");
            }
        }

        private long _외인15 { get; set; }
        public long 외인15
        {
            get
            {
                return _외인15;
            }
            set
            {
                _외인15 = value;
                OnPropertyChanged("외인15");
            }
        }

        private long _외인30 { get; set; }
        public long 외인30
        {
            get
            {
                return _외인30;
            }
            set
            {
                _외인30 = value;
                OnPropertyChanged("외인30");
            }
        }
        #endregion
        

        #region 왼쪽 훈장
        /// <summary>
        /// One Medal per distinct area and type pair. Each holds the MedalDetail entries that share
        /// that pair.
        /// </summary>
        public List<Medal> CodeMedals { get; set; } = new List<Medal>();

        public int MedalCnt
        {
            get
            {
                // Recomputed on every read as the sum of medalCnt over all medals. No change
                // notification is raised when CodeMedals changes.
                return CodeMedals.Select(cm => cm.medalCnt).Sum();
            }
        }

        private bool _bMedalView { get; set; } = false;
        public bool bMedalView
        {
            get
            {
                return _bMedalView;
            }
            set
            {
                _bMedalView = value;
                OnPropertyChanged("bMedalView");
            }
        }

        public void SetMedal(List<MedalDetail> medalDetails)
        {
            // A null or empty list returns before Clear, so the medals already held are kept
            // rather than wiped.
            if (medalDetails == null || medalDetails.Count == 0) return;

            CodeMedals.Clear();
            foreach (var medalDetail in medalDetails)
            {
                // Looks for an existing group with the same area and type. The first detail of a
                // pair supplies the group's code and codename, and later details are only appended
                // to it.
                var medals = CodeMedals.Where(mp => mp.area == medalDetail.area && mp.type == medalDetail.type).ToArray();
                if (medals.Length == 0)
                {
                    Medal medal = new Medal()
                    {
                        code = medalDetail.code,
                        codename = medalDetail.codename,
                        area = medalDetail.area,
                        type = medalDetail.type
                    };
                    CodeMedals.Add(medal);
                    // The detail is appended after the Medal is added to CodeMedals, so a later
                    // detail with the same pair in this loop finds it.
                    medal.medalDetails.Add(medalDetail);
                }
                else
                {
                    var medal = medals.First();
                    medal.medalDetails.Add(medalDetail);
                }
            }
        }

        /// <summary>
        /// Unlike SetMedal, this keeps the existing groups and has no null or empty check, so
        /// medalDetails must not be null.
        /// </summary>
        public void AddMedal(List<MedalDetail> medalDetails)
        {
            foreach (var medalDetail in medalDetails)
            {
                var medals = CodeMedals.Where(mp => mp.area == medalDetail.area && mp.type == medalDetail.type).ToArray();
                if (medals.Length == 0)
                {
                    Medal medal = new Medal()
                    {
                        code = medalDetail.code,
                        codename = medalDetail.codename,
                        area = medalDetail.area,
                        type = medalDetail.type
                    };
                    CodeMedals.Add(medal);
                    medal.medalDetails.Add(medalDetail);
                }
                else
                {
                    // For these two areas a group keeps only its first detail. Any later detail
                    // with the same area and type, from this call or from earlier calls, is
                    // dropped.
                    if (medalDetail.area == "순이익" || medalDetail.area == "매출")
                    {
                        continue;
                    }
                    var medal = medals.First();
                    medal.medalDetails.Add(medalDetail);
                }
            }
        }
        #endregion

        #region 시뮬레이션
        private bool _bSimulView { get; set; } = false;
        public bool bSimulView
        {
            get
            {
                return _bSimulView;
            }
            set
            {
                _bSimulView = value;
                OnPropertyChanged("bSimulView");
            }
        }
        public SIMUL_STATE simulstate { get; set; } = SIMUL_STATE.NONE;
        /// <summary>
        /// These four series start as null and are reset to null by ClearSimulation.
        /// </summary>
        public List<CODE_INFO> SERIES_STOCK { get; set; }
        public List<CODE_INFO> SERIES_INDEX { get; set; }
        public List<CODE_INFO> SERIES_STOCK_m { get; set; }
        public List<CODE_INFO> SERIES_INDEX_m { get; set; }
        private double _simulationProfit { get; set; }
        public double simulationProfit
        {
            get
            {
                return _simulationProfit;
            }
            set
            {
                _simulationProfit = value;
                OnPropertyChanged("simulationProfit");
            }
        }
        public SimulationStartCondition _SimulationPartCondition { get; set; }
        /// <summary>
        /// Keyed by index name. Blocks are created on the first nonzero price for that name.
        /// </summary>
        public Dictionary<string, SPLIT_RESULT_BLOCK> DICTIONARY_SPLIT_RESULT { get; set; } = new Dictionary<string, SPLIT_RESULT_BLOCK>();
        public void AddSplitPrice(string indexName, double price)
        {
            // A zero price is ignored, so it neither creates a block nor adds an entry.
            if (price == 0)
                return;

            if (!DICTIONARY_SPLIT_RESULT.ContainsKey(indexName))
                DICTIONARY_SPLIT_RESULT.Add(indexName, new SPLIT_RESULT_BLOCK() { indexName = indexName });
            DICTIONARY_SPLIT_RESULT[indexName].AddPrice(price);
        }
        public void InitSplitPrice(string indexName)
        {
            // Only an existing block is reset; an unknown name is ignored rather than added.
            if (DICTIONARY_SPLIT_RESULT.ContainsKey(indexName))
                DICTIONARY_SPLIT_RESULT[indexName].Init();
        }
        public void ClearSimulation()
        {
            CodeSimulation.Clear();
            DICTIONARY_SPLIT_RESULT.Clear();
            // Restores the single placeholder row with order -1, the same state the constructor
            // creates, and resets the series and simulationProfit.
            CodeSimulation.Add(new RSimulation() { order = -1 });
            SERIES_STOCK = null;
            SERIES_INDEX = null;
            SERIES_STOCK_m = null;
            SERIES_INDEX_m = null;
            simulationProfit = 0.0;
        }
        /// <summary>
        /// validStockSeries must not be null. The rows built here replace the placeholder, with row
        /// 0 for the recommend price and rows numbered from 1 for each split price, in list order.
        /// </summary>
        public void SetSimulation(DateTime recommendDate, double recommendPrice, List<PRICE_BLOCK> splitPrices, List<CODE_INFO> validStockSeries)
        {
            CodeSimulation.Clear();
            DICTIONARY_SPLIT_RESULT.Clear();
            double reachPrice = this.close;
            // Row 0 counts as reached by definition, and its profit uses the current close. For
            // example, a recommend price of 10000 with a close of 9800 gives -2.
            double recProfit = (reachPrice - recommendPrice) / recommendPrice * 100.0;
            CodeSimulation.Add(new RSimulation()
            {
                order = 0,
                splitprice = recommendPrice,
                reach = true,
                profit = recProfit,
                reachdate = recommendDate
            });

            int order = 1;
            foreach (var pb in splitPrices)
            {
                bool bReach = false;
                // A split price counts as reached when any bar's low is at or below it. The reach
                // date is the datetime of the first such bar in the series order.
                CODE_INFO[] r = validStockSeries.Where(x => x.low <= pb.price).ToArray();
                if (r.Length != 0)
                    bReach = true;
                RSimulation sim = new RSimulation()
                {
                    order = order,
                    splitprice = pb.price,
                    reach = bReach,
                    reachdate = bReach ? r.First().datetime : default,
                    profit = double.NaN
                };
                // Rows that were not reached keep NaN as their profit.
                if (bReach)
                    sim.profit = (reachPrice - pb.price) / pb.price * 100.0;
                CodeSimulation.Add(sim);
                order++;
            }
            // Row 0 is always reached, so the average covers at least the recommend price.
            // Example: recommend 10000, splits 9500 and 9000, lowest bar low 9200 and close 9800.
            // Rows 0 and 1 are reached, the average is 9750, and simulationProfit is about 0.51.
            double avgSplitPrice = CodeSimulation
                .Where(x => x.reach)
                .Select(x => x.splitprice).Average();
            simulationProfit = (reachPrice - avgSplitPrice) / avgSplitPrice * 100.0;
        }
        public void UpdateSimulation()
        {
            // A row becomes reached once the current low is positive and at or below its split
            // price. Its reachdate is not set here.
            RSimulation[] notReachArr = CodeSimulation.Where(x => !x.reach && low > 0 && x.splitprice >= low).ToArray();
            if (notReachArr.Length != 0)
            {
                foreach (RSimulation sim in notReachArr)
                    sim.reach = true;
            }
            // Rows reached earlier stay reached, so every reached row's profit is recomputed from
            // the current close.
            RSimulation[] reachArr = CodeSimulation.Where(x => x.reach).ToArray();
            foreach (RSimulation sim in reachArr)
                sim.profit = (close - sim.splitprice) / sim.splitprice * 100.0;
            // At least one reached row must exist, which row 0 from SetSimulation provides.
            // Average over an empty sequence throws InvalidOperationException.
            double avgSplitPrice = reachArr.Select(x => x.splitprice).Average();
            simulationProfit = (close - avgSplitPrice) / avgSplitPrice * 100.0;
        }
        /// <summary>
        /// A BindingList raises list-change events, so a grid bound to it follows rows being added
        /// or cleared.
        /// </summary>
        public BindingList<RSimulation> CodeSimulation { get; set; } = new BindingList<RSimulation>();
        public BandedGridView simulationView { get; set; } = null;
        #endregion
        public List<GTSplitBlock> buyPriceSplits { get; set; } = new List<GTSplitBlock>();
        public List<GTSplitBlock> sellPriceSplits { get; set; } = new List<GTSplitBlock>();
        public DateTime discoveryEndAt { get; set; }
        public DateTime updatetime { get; set; }
        public CONDITION_INFO()
            :base()
        {
            // Every new instance starts with the order -1 placeholder row, matching
            // ClearSimulation.
            CodeSimulation.Add(new RSimulation() { order = -1 });
        }
        /// <summary>
        /// Works only when recommendPrice and close are both positive. Example: recommend 10000 and
        /// close 10500 give recommendProfit 5, a peak price of at least 10500, and
        /// recommendProfitMax 5 when it was 0 before.
        /// </summary>
        public void CalculateRecProfit()
        {
            if (recommendPrice > 0 && close > 0)
            {
                recommendProfit = (close - recommendPrice) / recommendPrice * 100.0;

                //최고값 체크
                if (recommendPriceMax == 0)
                    recommendPriceMax = recommendPrice;
                if (recommendProfitMax == 0)
                    recommendProfitMax = recommendProfit;

                if (recommendPriceMax < close)
                    recommendPriceMax = close;
                // If the profit stays negative, the maximum is held at 0. With recommend 10000 and
                // close 9800, the seed makes it -2 and this branch then sets it to 0. A positive
                // maximum is replaced only by a larger profit.
                if (recommendProfitMax <= 0 || recommendProfit > recommendProfitMax)
                {
                    if (recommendProfitMax < 0)
                        recommendProfitMax = 0;
                    else
                        recommendProfitMax = recommendProfit;
                }
            }
        }
        /// <summary>
        /// Call this repeatedly. Within minute times 60 seconds of recommendtime, each call flips
        /// blinkHighlight, so the blink rate follows the calling interval. With minute 5, a flag
        /// from 3 minutes ago toggles, while one from 6 minutes ago, or an unset recommendtime,
        /// forces false.
        /// </summary>
        public void CheckHighlightTime(int minute)
        {
            DateTime nowDate = DateTime.Now;
            if ((nowDate - recommendtime).TotalSeconds < (minute * 60)) //block_minute 짜리 식별건들은 깜빡인다
            {
                if (blinkHighlight)
                    blinkHighlight = false;
                else
                    blinkHighlight = true;
            }
            else
            {
                blinkHighlight = false;
            }
        }

        internal void GetGTRec(JObject obj)
        {
            // Two JSON shapes are accepted. A payload with stockInfo carries strategy entries, and
            // a flat payload carries the condition fields and the price bar directly.
            if (obj.ContainsKey("stockInfo"))
            {
                // Any exception in this branch is discarded, and the fields assigned before the
                // failing step keep their new values.
                try
                {
                    JObject stockObj = JObject.FromObject(obj["stockInfo"]);
                    if (stockObj.ContainsKey("code"))
                        code = stockObj["code"].ToObject<string>();
                    if (stockObj.ContainsKey("name"))
                        codename = stockObj["name"].ToObject<string>();
                    if (stockObj.ContainsKey("market"))
                        market = stockObj["market"].ToObject<int>();
                    if (stockObj.ContainsKey("strategy"))
                    {
                        JArray strategyArr = JArray.FromObject(stockObj["strategy"]);
                        // Every matching entry is applied in array order, so when several entries
                        // match, the last one's values win.
                        foreach (JObject jobj in strategyArr)
                        {
                            if (!jobj.ContainsKey("maker"))
                                continue;
                            string maker = jobj["maker"].ToObject<string>();
                            // Only the strategy entry whose maker is "BELRITIX" supplies the flag
                            // time and price. Key names are read exactly as spelled.
                            if (maker == "BELRITIX")
                            {
                                // The strategy's staged buys and sells and its end, shown by Dialog_SplitInfo.
                                buyPriceSplits = jobj["buyPrices"] is JArray buys ? buys.OfType<JObject>().Select(x => new GTSplitBlock(x)).ToList() : new List<GTSplitBlock>();
                                // Anything other than an array under these keys leaves an empty
                                // list rather than keeping the previous splits.
                                sellPriceSplits = jobj["sellPrices"] is JArray sells ? sells.OfType<JObject>().Select(x => new GTSplitBlock(x)).ToList() : new List<GTSplitBlock>();
                                // Both times are assigned only when the text parses, so unparsable
                                // or missing values keep the earlier times.
                                if (DateTime.TryParse(jobj["discoveryEndAt"]?.ToString(), out DateTime endAt)) discoveryEndAt = endAt;
                                if (DateTime.TryParse(jobj["updatedAt"]?.ToString(), out DateTime updatedAt)) updatetime = updatedAt;
                                if (jobj.ContainsKey("discoveryAt"))
                                    recommendtime = jobj["discoveryAt"] == null ? default(DateTime) : jobj["discoveryAt"].ToObject<DateTime>();
                                if (jobj.ContainsKey("baisisPrice"))
                                {
                                    // Assigning through the setter reruns CalculateRecProfit with
                                    // the close held at that moment.
                                    recommendPrice = jobj["baisisPrice"] == null ? double.NaN : jobj["baisisPrice"].ToObject<double>();
                                }
                            }
                        }
                    }
                }
                catch { }
            }
            else
            {
                // The code key is required here, and this branch has no try/catch, so a failure
                // propagates to the caller.
                code = obj["code"].ToObject<string>();
                if (obj.ContainsKey("codename"))
                    codename = obj["codename"].ToObject<string>();
                if (obj.ContainsKey("lcode"))
                    lcode = obj["lcode"].ToObject<int>();
                if (obj.ContainsKey("lname"))
                    condition = obj["lname"].ToObject<string>();
                if (obj.ContainsKey("onceTrueTime"))
                    recommendtime = obj["onceTrueTime"].ToObject<DateTime>();
                // recommendPrice and proximity are assigned before close, so the
                // CalculateRecProfit they trigger uses the close from before this call. The
                // afterMax values assigned next overwrite any maxima that recalculation produced.
                if (obj.ContainsKey("onceTruePrice"))
                    recommendPrice = obj["onceTruePrice"].ToObject<double>();
                if (obj.ContainsKey("afterMaxPrice"))
                    recommendPriceMax = obj["afterMaxPrice"].ToObject<double>();
                if (obj.ContainsKey("afterMaxProfit"))
                    recommendProfitMax = obj["afterMaxProfit"].ToObject<double>();
                if (obj.ContainsKey("proximity"))
                    proximity = obj["proximity"].ToObject<double>();
                if (obj.ContainsKey("picked"))
                    picked = obj["picked"].ToObject<bool>();
                if (obj.ContainsKey("pickedMsg"))
                    pickedMsg = obj["pickedMsg"].ToObject<string>();
                if (obj.ContainsKey("open"))
                    open = obj["open"].ToObject<double>();
                if (obj.ContainsKey("high"))
                    high = obj["high"].ToObject<double>();
                if (obj.ContainsKey("low"))
                    low = obj["low"].ToObject<double>();
                // close has no recalculation hook in this method, so recommendProfit is left as
                // computed from the earlier close.
                if (obj.ContainsKey("close"))
                    close = obj["close"].ToObject<double>();
                if (obj.ContainsKey("stand"))
                    stand = obj["stand"].ToObject<double>();
                if (obj.ContainsKey("up"))
                    up = obj["up"].ToObject<double>();
                if (obj.ContainsKey("dn"))
                    dn = obj["dn"].ToObject<double>();
            }
        }
    }
}
