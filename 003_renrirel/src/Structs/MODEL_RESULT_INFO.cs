/*
 * Holds the inputs, computed figures and output of a split price calculation, and turns collected
 * candidate prices into an ordered list of price levels. Candidate prices for each analysis index
 * are gathered by name into DICTIONARY_SPLIT_RESULT through AddSplitPrice. MAKE_RESULT adds its
 * own equally spaced steps below CURR_PRICE, keeps only indexes switched on in 지표목록, drops
 * duplicate prices, sorts high to low, enforces a minimum percentage gap and cuts the list to
 * SPLIT_COUNT in RESULT. GET_RECOMMEND_SPLIT_COUNT and Get시장방향 are pure lookup tables that map
 * beta and rate figures to a count or a text label. InitResult clears computed figures and
 * collected prices between runs.
 */
using CommonControlLibrary;
using renrirel.Libs;
using System;
using System.Collections.Generic;
using System.Linq;

namespace renrirel.Structs
{
    /// <summary>
    /// Every notifying property here follows one pattern. A private auto-property holds the value,
    /// so its initializer sets the default. The public setter stores the value and then calls
    /// OnPropertyChanged with the property's own name. There is no equality check, so assigning the
    /// same value still notifies, and no setter validates or clamps anything. Ranges only matter
    /// where the methods below read the values.
    /// </summary>
    public class MODEL_RESULT_INFO : NotifyClass
    {
        /// <summary>
        /// Within this class GAUGE is only written from SPLIT_COUNT's setter. Its default of 50
        /// equals the default SPLIT_COUNT of 5 times 10, so the two start consistent even though
        /// that setter has not run.
        /// </summary>
        public int GAUGE { get { return _GAUGE; } set { _GAUGE = value;OnPropertyChanged("GAUGE"); } }
        private int _GAUGE { get; set; } = 50;

        /// <summary>
        /// CURR_PRICE is the base for two stages of MAKE_RESULT: the equal steps are percentages of
        /// it, and the first gap threshold is measured from it. At its default of 0, every equal
        /// step is MakeTickPrice of 0 and the first threshold is 0, so only candidates at or below
        /// zero could pass the gap filter.
        /// </summary>
        public double CURR_PRICE {
            get
            {
                return _CURR_PRICE;
            }
            set
            {
                _CURR_PRICE = value;
                OnPropertyChanged("CURR_PRICE");               
            }
        }
        private double _CURR_PRICE { get; set; } = 0;

        private string _market { get; set; }
        /// <summary>
        /// Only read here as the second argument to CommonControlLibrary.Utils.MakeTickPrice when
        /// MAKE_RESULT turns each equal step into a stored price. It is null until something
        /// assigns it.
        /// </summary>
        public string market
        {
            get
            {
                return _market;
            }
            set
            {
                _market = value;
                OnPropertyChanged("market");
            }
        }
        /// <summary>
        /// No range is enforced. Setting 7 gives GAUGE 70 and 0 gives 0. A negative count such as
        /// -1 gives GAUGE -10 and makes MAKE_RESULT's Take return an empty list, so the result is
        /// reported as a failure.
        /// </summary>
        public int SPLIT_COUNT
        {
            get
            {
                return _SPLIT_COUNT;
            }
            set
            {
                _SPLIT_COUNT = value;
                // This reads back through the getter, which already returns the new count because
                // the backing property was assigned on the line above. Listeners receive GAUGE's
                // notification before SPLIT_COUNT's own. Swapping the two assignments would
                // compute the gauge from the old count.
                GAUGE = SPLIT_COUNT * 10;
                OnPropertyChanged("SPLIT_COUNT");
            }
        }
        private int _SPLIT_COUNT { get; set; } = 5;

        /// <summary>
        /// Unlike its neighbours this is a plain auto-property, so changing it raises no
        /// notification. Nothing in this class reads it or writes it after its default of true.
        /// </summary>
        public bool cant_calculate_split_price { get; set; } = true;

        /// <summary>
        /// This flag is only stored and announced here. MAKE_RESULT reads SPLIT_COUNT directly, so
        /// a recommendation affects the result only once some code copies it into SPLIT_COUNT
        /// before MAKE_RESULT runs.
        /// </summary>
        public bool USE_RECOMMEND_SPLIT_COUNT {
            get
            {
                return _USE_RECOMMEND_SPLIT_COUNT;
            }
            set
            {
                _USE_RECOMMEND_SPLIT_COUNT = value;
                OnPropertyChanged("USE_RECOMMEND_SPLIT_COUNT");
            }
        }
        private bool _USE_RECOMMEND_SPLIT_COUNT { get; set; } = true;

        /// <summary>
        /// Like the split-count flag, this is only stored and announced here. MAKE_RESULT always
        /// reads SPLIT_OFFSET itself and never consults this flag.
        /// </summary>
        public bool USE_RECOMMEND_OFFSET
        {
            get
            {
                return _USE_RECOMMEND_OFFSET;
            }
            set
            {
                _USE_RECOMMEND_OFFSET = value;
                OnPropertyChanged("USE_RECOMMEND_OFFSET");
            }
        }
        private bool _USE_RECOMMEND_OFFSET { get; set; } = true;

        /// <summary>
        /// Defaults to 5, like SPLIT_COUNT. GET_RECOMMEND_SPLIT_COUNT hands its count back through
        /// an out parameter and never assigns this property.
        /// </summary>
        public int RECOMMEND_SPLIT_COUNT {
            get
            {
                return _RECOMMEND_SPLIT_COUNT;
            }
            set
            {
                _RECOMMEND_SPLIT_COUNT = value;
                OnPropertyChanged("RECOMMEND_SPLIT_COUNT");
            }
        }
        private int _RECOMMEND_SPLIT_COUNT { get; set; } = 5;

        /// <summary>
        /// A percentage gap used by MAKE_RESULT's filter. Each accepted level must be at least this
        /// many percent below the previously accepted level, or below CURR_PRICE for the first one.
        /// With the default 5 and a price of 10000, the first level must be 9500 or lower. A value
        /// of 0 lets every distinct candidate at or below the current price through.
        /// </summary>
        public double SPLIT_OFFSET {
            get
            {
                return _SPLIT_OFFSET;
            }
            set
            {
                _SPLIT_OFFSET = value;
                OnPropertyChanged("SPLIT_OFFSET");
            }
        }
        private double _SPLIT_OFFSET { get; set; } = 5;

        /// <summary>
        /// The percentage of CURR_PRICE between consecutive equal-split steps. With the default 5
        /// and a price of 10000 the step is 500, so the ten raw candidates are 9500, 9000 and so on
        /// down to 5000, each then passed through MakeTickPrice. Above 10, the later raw steps fall
        /// below zero, and generation stops at the first step whose MakeTickPrice result is
        /// negative.
        /// </summary>
        public double SPLIT_PAIR_OFFSET {
            get
            {
                return _SPLIT_PAIR_OFFSET;
            }
            set
            {
                _SPLIT_PAIR_OFFSET = value;
                OnPropertyChanged("SPLIT_PAIR_OFFSET");
            }
        }
        private double _SPLIT_PAIR_OFFSET { get; set; } = 5;

        /// <summary>
        /// This is the first of eight parallel groups, each with a 상승률for시장방향, 시장방향TEXT, 시장베타,
        /// 상승베타, 하락베타 and 종합베타 member, told apart by the suffixes none, 2, 3, 4 and non1 to non4.
        /// This class never computes these values; it only stores them and resets them. The rate
        /// defaults to 0.0, but InitResult sets it to NaN, so 0 appears only before the first reset
        /// or when assigned explicitly.
        /// </summary>
        public double 상승률for시장방향
        {
            get
            {
                return _상승률for시장방향;
            }
            set
            {
                _상승률for시장방향 = value;
                OnPropertyChanged("상승률for시장방향");
            }
        }
        private double _상승률for시장방향 { get; set; } = 0.0;

        /// <summary>
        /// Starts as null. InitResult assigns the literal text "NaN" rather than leaving it empty,
        /// so a bound display shows that text after a reset.
        /// </summary>
        private string _시장방향TEXT { get; set; }
        public string 시장방향TEXT
        {
            get
            {
                return _시장방향TEXT;
            }
            set
            {
                _시장방향TEXT = value;
                OnPropertyChanged("시장방향TEXT");
            }
        }

        /// <summary>
        /// The beta members of every group default to double.NaN. GET_RECOMMEND_SPLIT_COUNT treats
        /// NaN as unusable, so passing a group's unset 종합베타 and 시장베타 returns true with a count of
        /// 0.
        /// </summary>
        public double 시장베타
        {
            get
            {
                return _시장베타;
            }
            set
            {
                _시장베타 = value;
                OnPropertyChanged("시장베타");
            }
        }
        private double _시장베타 { get; set; } = double.NaN;

        public double 상승베타
        {
            get
            {
                return _상승베타;
            }
            set
            {
                _상승베타 = value;
                OnPropertyChanged("상승베타");
            }
        }
        private double _상승베타 { get; set; } = double.NaN;

        public double 하락베타
        {
            get
            {
                return _하락베타;
            }
            set
            {
                _하락베타 = value;
                OnPropertyChanged("하락베타");
            }
        }
        private double _하락베타 { get; set; } = double.NaN;

        public double 종합베타
        {
            get
            {
                return _종합베타;
            }
            set
            {
                _종합베타 = value;
                OnPropertyChanged("종합베타");
            }
        }
        private double _종합베타 { get; set; } = double.NaN;
        /// <summary>
        /// The second group repeats the first member for member with the same defaults. Writing to
        /// one group never touches another.
        /// </summary>
        public double 상승률for시장방향2
        {
            get
            {
                return _상승률for시장방향2;
            }
            set
            {
                _상승률for시장방향2 = value;
                OnPropertyChanged("상승률for시장방향2");
            }
        }
        private double _상승률for시장방향2 { get; set; } = 0.0;

        private string _시장방향TEXT2 { get; set; }
        public string 시장방향TEXT2
        {
            get
            {
                return _시장방향TEXT2;
            }
            set
            {
                _시장방향TEXT2 = value;
                OnPropertyChanged("시장방향TEXT2");
            }
        }

        public double 시장베타2
        {
            get
            {
                return _시장베타2;
            }
            set
            {
                _시장베타2 = value;
                OnPropertyChanged("시장베타2");
            }
        }
        private double _시장베타2 { get; set; } = double.NaN;

        public double 상승베타2
        {
            get
            {
                return _상승베타2;
            }
            set
            {
                _상승베타2 = value;
                OnPropertyChanged("상승베타2");
            }
        }
        private double _상승베타2 { get; set; } = double.NaN;

        public double 하락베타2
        {
            get
            {
                return _하락베타2;
            }
            set
            {
                _하락베타2 = value;
                OnPropertyChanged("하락베타2");
            }
        }
        private double _하락베타2 { get; set; } = double.NaN;

        public double 종합베타2
        {
            get
            {
                return _종합베타2;
            }
            set
            {
                _종합베타2 = value;
                OnPropertyChanged("종합베타2");
            }
        }
        private double _종합베타2 { get; set; } = double.NaN;

        public double 상승률for시장방향3
        {
            get
            {
                return _상승률for시장방향3;
            }
            set
            {
                _상승률for시장방향3 = value;
                OnPropertyChanged("상승률for시장방향3");
            }
        }
        private double _상승률for시장방향3 { get; set; } = 0.0;

        private string _시장방향TEXT3 { get; set; }
        public string 시장방향TEXT3
        {
            get
            {
                return _시장방향TEXT3;
            }
            set
            {
                _시장방향TEXT3 = value;
                OnPropertyChanged("시장방향TEXT3");
            }
        }

        public double 시장베타3
        {
            get
            {
                return _시장베타3;
            }
            set
            {
                _시장베타3 = value;
                OnPropertyChanged("시장베타3");
            }
        }
        private double _시장베타3 { get; set; } = double.NaN;

        public double 상승베타3
        {
            get
            {
                return _상승베타3;
            }
            set
            {
                _상승베타3 = value;
                OnPropertyChanged("상승베타3");
            }
        }
        private double _상승베타3 { get; set; } = double.NaN;

        public double 하락베타3
        {
            get
            {
                return _하락베타3;
            }
            set
            {
                _하락베타3 = value;
                OnPropertyChanged("하락베타3");
            }
        }
        private double _하락베타3 { get; set; } = double.NaN;

        public double 종합베타3
        {
            get
            {
                return _종합베타3;
            }
            set
            {
                _종합베타3 = value;
                OnPropertyChanged("종합베타3");
            }
        }
        private double _종합베타3 { get; set; } = double.NaN;

        public double 상승률for시장방향4
        {
            get
            {
                return _상승률for시장방향4;
            }
            set
            {
                _상승률for시장방향4 = value;
                OnPropertyChanged("상승률for시장방향4");
            }
        }
        private double _상승률for시장방향4 { get; set; } = 0.0;

        private string _시장방향TEXT4 { get; set; }
        public string 시장방향TEXT4
        {
            get
            {
                return _시장방향TEXT4;
            }
            set
            {
                _시장방향TEXT4 = value;
                OnPropertyChanged("시장방향TEXT4");
            }
        }

        public double 시장베타4
        {
            get
            {
                return _시장베타4;
            }
            set
            {
                _시장베타4 = value;
                OnPropertyChanged("시장베타4");
            }
        }
        private double _시장베타4 { get; set; } = double.NaN;

        public double 상승베타4
        {
            get
            {
                return _상승베타4;
            }
            set
            {
                _상승베타4 = value;
                OnPropertyChanged("상승베타4");
            }
        }
        private double _상승베타4 { get; set; } = double.NaN;

        public double 하락베타4
        {
            get
            {
                return _하락베타4;
            }
            set
            {
                _하락베타4 = value;
                OnPropertyChanged("하락베타4");
            }
        }
        private double _하락베타4 { get; set; } = double.NaN;

        public double 종합베타4
        {
            get
            {
                return _종합베타4;
            }
            set
            {
                _종합베타4 = value;
                OnPropertyChanged("종합베타4");
            }
        }
        private double _종합베타4 { get; set; } = double.NaN;

        /// <summary>
        /// The non1 to non4 groups mirror the numbered groups exactly, including the NaN beta
        /// defaults and the 0.0 rate default. InitResult resets them in the same way.
        /// </summary>
        public double 상승률for시장방향non1
        {
            get
            {
                return _상승률for시장방향non1;
            }
            set
            {
                _상승률for시장방향non1 = value;
                OnPropertyChanged("상승률for시장방향non1");
            }
        }
        private double _상승률for시장방향non1 { get; set; } = 0.0;

        private string _시장방향TEXTnon1 { get; set; }
        public string 시장방향TEXTnon1
        {
            get
            {
                return _시장방향TEXTnon1;
            }
            set
            {
                _시장방향TEXTnon1 = value;
                OnPropertyChanged("시장방향TEXTnon1");
            }
        }

        public double 시장베타non1
        {
            get
            {
                return _시장베타non1;
            }
            set
            {
                _시장베타non1 = value;
                OnPropertyChanged("시장베타non1");
            }
        }
        private double _시장베타non1 { get; set; } = double.NaN;

        public double 상승베타non1
        {
            get
            {
                return _상승베타non1;
            }
            set
            {
                _상승베타non1 = value;
                OnPropertyChanged("상승베타non1");
            }
        }
        private double _상승베타non1 { get; set; } = double.NaN;

        public double 하락베타non1
        {
            get
            {
                return _하락베타non1;
            }
            set
            {
                _하락베타non1 = value;
                OnPropertyChanged("하락베타non1");
            }
        }
        private double _하락베타non1 { get; set; } = double.NaN;

        public double 종합베타non1
        {
            get
            {
                return _종합베타non1;
            }
            set
            {
                _종합베타non1 = value;
                OnPropertyChanged("종합베타non1");
            }
        }
        private double _종합베타non1 { get; set; } = double.NaN;

        public double 상승률for시장방향non2
        {
            get
            {
                return _상승률for시장방향non2;
            }
            set
            {
                _상승률for시장방향non2 = value;
                OnPropertyChanged("상승률for시장방향non2");
            }
        }
        private double _상승률for시장방향non2 { get; set; } = 0.0;

        private string _시장방향TEXTnon2 { get; set; }
        public string 시장방향TEXTnon2
        {
            get
            {
                return _시장방향TEXTnon2;
            }
            set
            {
                _시장방향TEXTnon2 = value;
                OnPropertyChanged("시장방향TEXTnon2");
            }
        }

        public double 시장베타non2
        {
            get
            {
                return _시장베타non2;
            }
            set
            {
                _시장베타non2 = value;
                OnPropertyChanged("시장베타non2");
            }
        }
        private double _시장베타non2 { get; set; } = double.NaN;

        public double 상승베타non2
        {
            get
            {
                return _상승베타non2;
            }
            set
            {
                _상승베타non2 = value;
                OnPropertyChanged("상승베타non2");
            }
        }
        private double _상승베타non2 { get; set; } = double.NaN;

        public double 하락베타non2
        {
            get
            {
                return _하락베타non2;
            }
            set
            {
                _하락베타non2 = value;
                OnPropertyChanged("하락베타non2");
            }
        }
        private double _하락베타non2 { get; set; } = double.NaN;

        public double 종합베타non2
        {
            get
            {
                return _종합베타non2;
            }
            set
            {
                _종합베타non2 = value;
                OnPropertyChanged("종합베타non2");
            }
        }
        private double _종합베타non2 { get; set; } = double.NaN;

        public double 상승률for시장방향non3
        {
            get
            {
                return _상승률for시장방향non3;
            }
            set
            {
                _상승률for시장방향non3 = value;
                OnPropertyChanged("상승률for시장방향non3");
            }
        }
        private double _상승률for시장방향non3 { get; set; } = 0.0;

        private string _시장방향TEXTnon3 { get; set; }
        public string 시장방향TEXTnon3
        {
            get
            {
                return _시장방향TEXTnon3;
            }
            set
            {
                _시장방향TEXTnon3 = value;
                OnPropertyChanged("시장방향TEXTnon3");
            }
        }

        public double 시장베타non3
        {
            get
            {
                return _시장베타non3;
            }
            set
            {
                _시장베타non3 = value;
                OnPropertyChanged("시장베타non3");
            }
        }
        private double _시장베타non3 { get; set; } = double.NaN;

        public double 상승베타non3
        {
            get
            {
                return _상승베타non3;
            }
            set
            {
                _상승베타non3 = value;
                OnPropertyChanged("상승베타non3");
            }
        }
        private double _상승베타non3 { get; set; } = double.NaN;

        public double 하락베타non3
        {
            get
            {
                return _하락베타non3;
            }
            set
            {
                _하락베타non3 = value;
                OnPropertyChanged("하락베타non3");
            }
        }
        private double _하락베타non3 { get; set; } = double.NaN;

        public double 종합베타non3
        {
            get
            {
                return _종합베타non3;
            }
            set
            {
                _종합베타non3 = value;
                OnPropertyChanged("종합베타non3");
            }
        }
        private double _종합베타non3 { get; set; } = double.NaN;

        public double 상승률for시장방향non4
        {
            get
            {
                return _상승률for시장방향non4;
            }
            set
            {
                _상승률for시장방향non4 = value;
                OnPropertyChanged("상승률for시장방향non4");
            }
        }
        private double _상승률for시장방향non4 { get; set; } = 0.0;

        private string _시장방향TEXTnon4 { get; set; }
        public string 시장방향TEXTnon4
        {
            get
            {
                return _시장방향TEXTnon4;
            }
            set
            {
                _시장방향TEXTnon4 = value;
                OnPropertyChanged("시장방향TEXTnon4");
            }
        }

        public double 시장베타non4
        {
            get
            {
                return _시장베타non4;
            }
            set
            {
                _시장베타non4 = value;
                OnPropertyChanged("시장베타non4");
            }
        }
        private double _시장베타non4 { get; set; } = double.NaN;

        public double 상승베타non4
        {
            get
            {
                return _상승베타non4;
            }
            set
            {
                _상승베타non4 = value;
                OnPropertyChanged("상승베타non4");
            }
        }
        private double _상승베타non4 { get; set; } = double.NaN;

        public double 하락베타non4
        {
            get
            {
                return _하락베타non4;
            }
            set
            {
                _하락베타non4 = value;
                OnPropertyChanged("하락베타non4");
            }
        }
        private double _하락베타non4 { get; set; } = double.NaN;

        public double 종합베타non4
        {
            get
            {
                return _종합베타non4;
            }
            set
            {
                _종합베타non4 = value;
                OnPropertyChanged("종합베타non4");
            }
        }
        private double _종합베타non4 { get; set; } = double.NaN;

        private string _시장강도COMMENT { get; set; }
        /// <summary>
        /// Defaults to null. Neither InitResult nor RISKINIT touches it, so its text survives both
        /// resets.
        /// </summary>
        public string 시장강도COMMENT
        {
            get
            {
                return _시장강도COMMENT;
            }
            set
            {
                _시장강도COMMENT = value;
                OnPropertyChanged("시장강도COMMENT");
            }
        }

        private bool _RISK_안정 { get; set; }
        /// <summary>
        /// The four RISK_ flags are independent booleans. No setter clears the others, so more than
        /// one can be true at once unless RISKINIT is called before a new flag is set.
        /// </summary>
        public bool RISK_안정
        {
            get
            {
                return _RISK_안정;
            }
            set
            {
                _RISK_안정 = value;
                OnPropertyChanged("RISK_안정");
            }
        }

        private bool _RISK_주의 { get; set; }
        public bool RISK_주의
        {
            get
            {
                return _RISK_주의;
            }
            set
            {
                _RISK_주의 = value;
                OnPropertyChanged("RISK_주의");
            }
        }

        private bool _RISK_위험 { get; set; }
        public bool RISK_위험
        {
            get
            {
                return _RISK_위험;
            }
            set
            {
                _RISK_위험 = value;
                OnPropertyChanged("RISK_위험");
            }
        }

        private bool _RISK_고위험 { get; set; }
        public bool RISK_고위험
        {
            get
            {
                return _RISK_고위험;
            }
            set
            {
                _RISK_고위험 = value;
                OnPropertyChanged("RISK_고위험");
            }
        }

        /// <summary>
        /// The initializer's default text differs from what RISKINIT leaves, which is an empty
        /// string. A fresh instance and a reset one therefore show different text.
        /// </summary>
        public string RISKTEXT
        {
            get
            {
                return _RISKTEXT;
            }
            set
            {
                _RISKTEXT = value;
                OnPropertyChanged("RISKTEXT");
            }
        }
        private string _RISKTEXT { get; set; } = "분할매수리스크";

        /// <summary>
        /// MAKE_RESULT clears this only when it produces at least one level; on an empty result it
        /// leaves the flag unchanged. Nothing in this class sets it to true.
        /// </summary>
        public bool SPLIT_LOCK
        {
            get
            {
                return _SPLIT_LOCK;
            }
            set
            {
                _SPLIT_LOCK = value;
                OnPropertyChanged("SPLIT_LOCK");
            }
        }
        private bool _SPLIT_LOCK { get; set; } = false;

        /// <summary>
        /// These valuation figures and the ones below are plain auto-properties that skip
        /// OnPropertyChanged, so bound views are not told when they change. This class never
        /// computes them; InitResult sets every one to 0.
        /// </summary>
        public double 최고가240일 { get; set; }
        public double 최저가240일 {  get; set; }
        public double BPS {  get; set; }
        public double EPS { get; set; }
        public double ROE {  get; set; }
        public double ROA { get; set; }
        public double PER { get; set; }
        public double PBR { get; set; }
        public double 변동폭1 { get; set; }
        public double ROE밴드승수 { get; set; }
        public double 변동폭2 { get; set; }
        public double ROA민감도 { get; set; }
        public double 가치밴드하단값1 { get; set; }
        public double PE비율 { get; set; }
        public double PE40조정비율 { get; set; }
        public double 가치밴드하단값2 { get; set; }
        public double PER폭 { get; set; }
        public double PBR폭 { get; set; }
        public double ROA폭율 { get; set; }
        public double ROA분할가MIN { get; set; }
        public double ROE폭율 { get; set; }
        public double ROE분할가MIN { get; set; }
        /// <summary>
        /// MAKE_RESULT replaces this list with a new object rather than clearing it, so a reference
        /// taken earlier still holds the previous levels. InitResult does not reset it.
        /// </summary>
        public List<PRICE_BLOCK> RESULT { get; set; } = new List<PRICE_BLOCK>();

        /// <summary>
        /// Clears the four risk flags and sets the text to empty. It does not restore the initial
        /// default text of RISKTEXT.
        /// </summary>
        public void RISKINIT()
        {
            RISKTEXT = "";
            RISK_안정 = false;
            RISK_주의 = false;
            RISK_위험 = false;
            RISK_고위험 = false;
        }

        /// <summary>
        /// Read the return value as a failure flag. True means at least one input is NaN or exactly
        /// 0, and recommendCount is 0. False means a count from 2 to 8 was chosen. Both inputs are
        /// bucketed by the same descending thresholds 1, 0.5, 0.3, 0.1, -0.1, -0.3, -0.5 and -1.
        /// The first threshold that is met decides the band, and anything below -1 falls to the
        /// else branch.
        /// </summary>
        public bool GET_RECOMMEND_SPLIT_COUNT(double 종합베타, double 시장베타, out int recommendCount)
        {
            // NaN has to be caught with IsNaN because it compares false against every threshold
            // below. Without this check, a NaN 종합베타 would drop into the last band and yield 5 to
            // 8. Zero is rejected explicitly, although it would otherwise land in the band
            // starting at -0.1.
            if (double.IsNaN(종합베타) || 종합베타 == 0 || double.IsNaN(시장베타) || 시장베타 == 0)
            {
                recommendCount = 0;
                return true;
            }

            // Example: 종합베타 1.2 and 시장베타 1.5 give 2, the only combination in the table that yields
            // 2. 시장베타 0.05 in the same band gives 4. Within a band the count is not ordered by
            // 시장베타 everywhere: 종합베타 0.4 gives 3 for 시장베타 0.7 but 4 for 시장베타 1.2.
            if (종합베타 >= 1)
            {
                if (시장베타 >= 1)
                {
                    recommendCount = 2;
                }
                else if (시장베타 >= 0.5)
                {
                    recommendCount = 3;
                }
                else if (시장베타 >= 0.3)
                {
                    recommendCount = 3;
                }
                else if (시장베타 >= 0.1)
                {
                    recommendCount = 3;
                }
                else if (시장베타 >= -0.1)
                {
                    recommendCount = 4;
                }
                else if (시장베타 >= -0.3)
                {
                    recommendCount = 4;
                }
                else if (시장베타 >= -0.5)
                {
                    recommendCount = 4;
                }
                else if (시장베타 >= -1)
                {
                    recommendCount = 4;
                }
                else
                {
                    recommendCount = 4;
                }
            }
            else if (종합베타 >= 0.5)
            {
                if (시장베타 >= 1)
                {
                    recommendCount = 3;
                }
                else if (시장베타 >= 0.5)
                {
                    recommendCount = 3;
                }
                else if (시장베타 >= 0.3)
                {
                    recommendCount = 3;
                }
                else if (시장베타 >= 0.1)
                {
                    recommendCount = 3;
                }
                else if (시장베타 >= -0.1)
                {
                    recommendCount = 4;
                }
                else if (시장베타 >= -0.3)
                {
                    recommendCount = 4;
                }
                else if (시장베타 >= -0.5)
                {
                    recommendCount = 4;
                }
                else if (시장베타 >= -1)
                {
                    recommendCount = 4;
                }
                else
                {
                    recommendCount = 4;
                }
            }
            else if (종합베타 >= 0.3)
            {
                if (시장베타 >= 1)
                {
                    recommendCount = 4;
                }
                else if (시장베타 >= 0.5)
                {
                    recommendCount = 3;
                }
                else if (시장베타 >= 0.3)
                {
                    recommendCount = 4;
                }
                else if (시장베타 >= 0.1)
                {
                    recommendCount = 4;
                }
                else if (시장베타 >= -0.1)
                {
                    recommendCount = 4;
                }
                else if (시장베타 >= -0.3)
                {
                    recommendCount = 4;
                }
                else if (시장베타 >= -0.5)
                {
                    recommendCount = 4;
                }
                else if (시장베타 >= -1)
                {
                    recommendCount = 5;
                }
                else
                {
                    recommendCount = 5;
                }
            }
            else if (종합베타 >= 0.1)
            {
                if (시장베타 >= 1)
                {
                    recommendCount = 4;
                }
                else if (시장베타 >= 0.5)
                {
                    recommendCount = 3;
                }
                else if (시장베타 >= 0.3)
                {
                    recommendCount = 4;
                }
                else if (시장베타 >= 0.1)
                {
                    recommendCount = 4;
                }
                else if (시장베타 >= -0.1)
                {
                    recommendCount = 4;
                }
                else if (시장베타 >= -0.3)
                {
                    recommendCount = 4;
                }
                else if (시장베타 >= -0.5)
                {
                    recommendCount = 4;
                }
                else if (시장베타 >= -1)
                {
                    recommendCount = 5;
                }
                else
                {
                    recommendCount = 5;
                }
            }
            else if (종합베타 >= -0.1)
            {
                if (시장베타 >= 1)
                {
                    recommendCount = 4;
                }
                else if (시장베타 >= 0.5)
                {
                    recommendCount = 4;
                }
                else if (시장베타 >= 0.3)
                {
                    recommendCount = 4;
                }
                else if (시장베타 >= 0.1)
                {
                    recommendCount = 4;
                }
                else if (시장베타 >= -0.1)
                {
                    recommendCount = 4;
                }
                else if (시장베타 >= -0.3)
                {
                    recommendCount = 4;
                }
                else if (시장베타 >= -0.5)
                {
                    recommendCount = 5;
                }
                else if (시장베타 >= -1)
                {
                    recommendCount = 5;
                }
                else
                {
                    recommendCount = 5;
                }
            }
            else if (종합베타 >= -0.3)
            {
                if (시장베타 >= 1)
                {
                    recommendCount = 4;
                }
                else if (시장베타 >= 0.5)
                {
                    recommendCount = 4;
                }
                else if (시장베타 >= 0.3)
                {
                    recommendCount = 4;
                }
                else if (시장베타 >= 0.1)
                {
                    recommendCount = 4;
                }
                else if (시장베타 >= -0.1)
                {
                    recommendCount = 4;
                }
                else if (시장베타 >= -0.3)
                {
                    recommendCount = 4;
                }
                else if (시장베타 >= -0.5)
                {
                    recommendCount = 5;
                }
                else if (시장베타 >= -1)
                {
                    recommendCount = 5;
                }
                else
                {
                    recommendCount = 5;
                }
            }
            else if (종합베타 >= -0.5)
            {
                if (시장베타 >= 1)
                {
                    recommendCount = 4;
                }
                else if (시장베타 >= 0.5)
                {
                    recommendCount = 4;
                }
                else if (시장베타 >= 0.3)
                {
                    recommendCount = 4;
                }
                else if (시장베타 >= 0.1)
                {
                    recommendCount = 4;
                }
                else if (시장베타 >= -0.1)
                {
                    recommendCount = 4;
                }
                else if (시장베타 >= -0.3)
                {
                    recommendCount = 4;
                }
                else if (시장베타 >= -0.5)
                {
                    recommendCount = 5;
                }
                else if (시장베타 >= -1)
                {
                    recommendCount = 5;
                }
                else
                {
                    recommendCount = 5;
                }
            }
            else if (종합베타 >= -1)
            {
                // For 종합베타 in the band from -1 up to -0.5, 시장베타 of -0.3 or more gives 5 and
                // anything lower gives 6.
                if (시장베타 >= 1)
                {
                    recommendCount = 5;
                }
                else if (시장베타 >= 0.5)
                {
                    recommendCount = 5;
                }
                else if (시장베타 >= 0.3)
                {
                    recommendCount = 5;
                }
                else if (시장베타 >= 0.1)
                {
                    recommendCount = 5;
                }
                else if (시장베타 >= -0.1)
                {
                    recommendCount = 5;
                }
                else if (시장베타 >= -0.3)
                {
                    recommendCount = 5;
                }
                else if (시장베타 >= -0.5)
                {
                    recommendCount = 6;
                }
                else if (시장베타 >= -1)
                {
                    recommendCount = 6;
                }
                else
                {
                    recommendCount = 6;
                }
            }
            else
            {
                // Only the bottom band, with 종합베타 below -1, reaches 7 and 8. For example, 시장베타
                // -0.4 gives 7 and 시장베타 -0.7 gives 8, so -1.5 with -0.7 yields 8.
                if (시장베타 >= 1)
                {
                    recommendCount = 5;
                }
                else if (시장베타 >= 0.5)
                {
                    recommendCount = 5;
                }
                else if (시장베타 >= 0.3)
                {
                    recommendCount = 5;
                }
                else if (시장베타 >= 0.1)
                {
                    recommendCount = 5;
                }
                else if (시장베타 >= -0.1)
                {
                    recommendCount = 6;
                }
                else if (시장베타 >= -0.3)
                {
                    recommendCount = 6;
                }
                else if (시장베타 >= -0.5)
                {
                    recommendCount = 7;
                }
                else if (시장베타 >= -1)
                {
                    recommendCount = 8;
                }
                else
                {
                    recommendCount = 8;
                }
            }

            // Every non-else path above assigned recommendCount, so false always comes with a
            // usable count.
            return false;
        }
        /// <summary>
        /// 상승율 is first placed in one of ten bands (at or above 8, 5, 3, 1, 0, -1, -3, -5, -8, or
        /// below -8). The beta then picks a branch at thresholds 4, 2, 1, 0, -1, -2 and -4. The
        /// returned labels form a ten-step ladder running from "매우강한상승" down to "매우강한하락", and the
        /// beta can move the result at most one step away from the band's own label.
        /// </summary>
        public string Get시장방향(double 상승율, double 최근시장지수베타)
        {
            // For 상승율 of 0 or more, a beta below -2 moves the label one step down the ladder;
            // otherwise the band's label is returned. Example: 상승율 6 with beta -3 returns "상승"
            // instead of "강한상승", while beta -1 keeps "강한상승".
            if (상승율 >= 8)
            {
                //매우강한상승 
                if (최근시장지수베타 >= 4)
                {
                    return "매우강한상승";
                }
                else if (최근시장지수베타 >= 2)
                {
                    return "매우강한상승";
                }
                else if (최근시장지수베타 >= 1)
                {
                    return "매우강한상승";
                }
                else if (최근시장지수베타 >= 0)
                {
                    return "매우강한상승";
                }
                else if (최근시장지수베타 >= -1)
                {
                    return "매우강한상승";
                }
                else if (최근시장지수베타 >= -2)
                {
                    return "매우강한상승";
                }
                else if (최근시장지수베타 >= -4)
                {
                    return "강한상승";
                }
                else
                {
                    return "강한상승";
                }
            }
            else if (상승율 >= 5)
            {
                //강한상승
                if (최근시장지수베타 >= 4)
                {
                    return "강한상승";
                }
                else if (최근시장지수베타 >= 2)
                {
                    return "강한상승";
                }
                else if (최근시장지수베타 >= 1)
                {
                    return "강한상승";
                }
                else if (최근시장지수베타 >= 0)
                {
                    return "강한상승";
                }
                else if (최근시장지수베타 >= -1)
                {
                    return "강한상승";
                }
                else if (최근시장지수베타 >= -2)
                {
                    return "강한상승";
                }
                else if (최근시장지수베타 >= -4)
                {
                    return "상승";
                }
                else
                {
                    return "상승";
                }
            }
            else if (상승율 >= 3)
            {
                //상승
                if (최근시장지수베타 >= 4)
                {
                    return "상승";
                }
                else if (최근시장지수베타 >= 2)
                {
                    return "상승";
                }
                else if (최근시장지수베타 >= 1)
                {
                    return "상승";
                }
                else if (최근시장지수베타 >= 0)
                {
                    return "상승";
                }
                else if (최근시장지수베타 >= -1)
                {
                    return "상승";
                }
                else if (최근시장지수베타 >= -2)
                {
                    return "상승";
                }
                else if (최근시장지수베타 >= -4)
                {
                    return "상승세 유지";
                }
                else
                {
                    return "상승세 유지";
                }
            }
            else if (상승율 >= 1)
            {
                if (최근시장지수베타 >= 4)
                {
                    return "상승세 유지";
                }
                else if (최근시장지수베타 >= 2)
                {
                    return "상승세 유지";
                }
                else if (최근시장지수베타 >= 1)
                {
                    return "상승세 유지";
                }
                else if (최근시장지수베타 >= 0)
                {
                    return "상승세 유지";
                }
                else if (최근시장지수베타 >= -1)
                {
                    return "상승세 유지";
                }
                else if (최근시장지수베타 >= -2)
                {
                    return "상승세 유지";
                }
                else if (최근시장지수베타 >= -4)
                {
                    return "강보합";
                }
                else
                {
                    return "강보합";
                }
            }
            else if (상승율 >= 0)
            {
                //강보합
                if (최근시장지수베타 >= 4)
                {
                    return "강보합";
                }
                else if (최근시장지수베타 >= 2)
                {
                    return "강보합";
                }
                else if (최근시장지수베타 >= 1)
                {
                    return "강보합";
                }
                else if (최근시장지수베타 >= 0)
                {
                    return "강보합";
                }
                else if (최근시장지수베타 >= -1)
                {
                    return "강보합";
                }
                else if (최근시장지수베타 >= -2)
                {
                    return "강보합";
                }
                else if (최근시장지수베타 >= -4)
                {
                    return "약보합";
                }
                else
                {
                    return "약보합";
                }
            }
            else if (상승율 >= -1)
            {
                //약보합
                if (최근시장지수베타 >= 4)
                {
                    return "약보합";
                }
                else if (최근시장지수베타 >= 2)
                {
                    return "강보합";
                }
                else if (최근시장지수베타 >= 1)
                {
                    return "강보합";
                }
                else if (최근시장지수베타 >= 0)
                {
                    return "약보합";
                }
                else if (최근시장지수베타 >= -1)
                {
                    return "약보합";
                }
                else if (최근시장지수베타 >= -2)
                {
                    return "약보합";
                }
                else if (최근시장지수베타 >= -4)
                {
                    return "약보합";
                }
                else
                {
                    return "약보합";
                }
            }
            else if (상승율 >= -3)
            {
                // For 상승율 below 0, a beta from 1 up to just under 4 moves the label one step
                // milder. A beta of 4 or more, or below 1, keeps the band's label. Example: 상승율 -4
                // with beta 1.5 returns "하락세 유지", while beta 5 or 0.5 returns "하락".
                if (최근시장지수베타 >= 4)
                {
                    return "하락세 유지";
                }
                else if (최근시장지수베타 >= 2)
                {
                    return "약보합";
                }
                else if (최근시장지수베타 >= 1)
                {
                    return "약보합";
                }
                else if (최근시장지수베타 >= 0)
                {
                    return "하락세 유지";
                }
                else if (최근시장지수베타 >= -1)
                {
                    return "하락세 유지";
                }
                else if (최근시장지수베타 >= -2)
                {
                    return "하락세 유지";
                }
                else if (최근시장지수베타 >= -4)
                {
                    return "하락세 유지";
                }
                else
                {
                    return "하락세 유지";
                }
            }
            else if (상승율 >= -5)
            {
                //하락
                if (최근시장지수베타 >= 4)
                {
                    return "하락";
                }
                else if (최근시장지수베타 >= 2)
                {
                    return "하락세 유지";
                }
                else if (최근시장지수베타 >= 1)
                {
                    return "하락세 유지";
                }
                else if (최근시장지수베타 >= 0)
                {
                    return "하락";
                }
                else if (최근시장지수베타 >= -1)
                {
                    return "하락";
                }
                else if (최근시장지수베타 >= -2)
                {
                    return "하락";
                }
                else if (최근시장지수베타 >= -4)
                {
                    return "하락";
                }
                else
                {
                    return "하락";
                }
            }
            else if (상승율 >= -8)
            {
                //강한하락
                if (최근시장지수베타 >= 4)
                {
                    return "강한하락";
                }
                else if (최근시장지수베타 >= 2)
                {
                    return "하락";
                }
                else if (최근시장지수베타 >= 1)
                {
                    return "하락";
                }
                else if (최근시장지수베타 >= 0)
                {
                    return "강한하락";
                }
                else if (최근시장지수베타 >= -1)
                {
                    return "강한하락";
                }
                else if (최근시장지수베타 >= -2)
                {
                    return "강한하락";
                }
                else if (최근시장지수베타 >= -4)
                {
                    return "강한하락";
                }
                else
                {
                    return "강한하락";
                }
            }
            else
            {
                //매우강한하락
                if (최근시장지수베타 >= 4)
                {
                    return "매우강한하락";
                }
                else if (최근시장지수베타 >= 2)
                {
                    return "강한하락";
                }
                else if (최근시장지수베타 >= 1)
                {
                    return "강한하락";
                }
                else if (최근시장지수베타 >= 0)
                {
                    return "매우강한하락";
                }
                else if (최근시장지수베타 >= -1)
                {
                    return "매우강한하락";
                }
                else if (최근시장지수베타 >= -2)
                {
                    return "매우강한하락";
                }
                else if (최근시장지수베타 >= -4)
                {
                    return "매우강한하락";
                }
                else
                {
                    // A NaN 상승율 fails every comparison and lands in this outer band. A NaN beta
                    // lands in the inner else of whichever band applies. So NaN in both arguments,
                    // or a beta below -4 here, yields this label.
                    return "매우강한하락";
                }
            }
        }

        /// <summary>
        /// Each instance gets its own list from Get지표목록 in the constructor. IsUseIndex,
        /// InitUsedIndexCheck and SetUseIndexByName read or change the indexUse flags in it, and
        /// MAKE_RESULT consults it through IsUseIndex. The setter is public, and assigning null
        /// would make those methods throw when they call Where on it.
        /// </summary>
        public System.ComponentModel.BindingList<INDEX_INFO> 지표목록 { get; set; }
        /// <summary>
        /// Builds the three pieces of per-instance state that the methods below assume exist: the
        /// index list, an empty dictionary of collected prices, and exactly ten grid rows.
        /// </summary>
        public MODEL_RESULT_INFO()
        {
            지표목록 = Get지표목록();
            DICTIONARY_SPLIT_RESULT = new Dictionary<string, SPLIT_RESULT_BLOCK>();
            SPLIT_RESULT_PARTs = new System.ComponentModel.BindingList<SPLIT_RESULT_PART>();
            // The ten rows are created here because InitGrid addresses indexes 0 to 9 without
            // checking the count.
            for (int i = 0; i < 10; i++)
            {
                SPLIT_RESULT_PARTs.Add(new SPLIT_RESULT_PART());
            }
        }

        /// <summary>
        /// Static, and returns a new list on every call, so instances never share flags. It adds 5
        /// entries under "기본적분석" and 7 under "기술적분석", all switched on. By default every index's
        /// prices reach MAKE_RESULT, including the equal-split steps MAKE_RESULT generates itself.
        /// </summary>
        public static System.ComponentModel.BindingList<INDEX_INFO> Get지표목록()
        {
            System.ComponentModel.BindingList<INDEX_INFO> indexes = new System.ComponentModel.BindingList<INDEX_INFO>();

            indexes.Add(new INDEX_INFO() { indexCategory = "기본적분석", indexName = INDEX_NAME.ROE, indexUse = true });
            indexes.Add(new INDEX_INFO() { indexCategory = "기본적분석", indexName = INDEX_NAME.ROA, indexUse = true });
            indexes.Add(new INDEX_INFO() { indexCategory = "기본적분석", indexName = INDEX_NAME.PER, indexUse = true });
            indexes.Add(new INDEX_INFO() { indexCategory = "기본적분석", indexName = INDEX_NAME.PBR, indexUse = true });
            indexes.Add(new INDEX_INFO() { indexCategory = "기본적분석", indexName = INDEX_NAME.GT가치분석, indexUse = true });

            indexes.Add(new INDEX_INFO() { indexCategory = "기술적분석", indexName = INDEX_NAME.볼린저밴드, indexUse = true });
            indexes.Add(new INDEX_INFO() { indexCategory = "기술적분석", indexName = INDEX_NAME.이격도, indexUse = true });
            indexes.Add(new INDEX_INFO() { indexCategory = "기술적분석", indexName = INDEX_NAME.이동평균선가격, indexUse = true });
            indexes.Add(new INDEX_INFO() { indexCategory = "기술적분석", indexName = INDEX_NAME.중요거래량핵심가격, indexUse = true });
            indexes.Add(new INDEX_INFO() { indexCategory = "기술적분석", indexName = INDEX_NAME.전저점, indexUse = true });
            indexes.Add(new INDEX_INFO() { indexCategory = "기술적분석", indexName = INDEX_NAME.전고점, indexUse = true });
            // If this entry is removed or switched off, MAKE_RESULT still generates and records
            // the equal-split steps but discards them at its IsUseIndex check.
            indexes.Add(new INDEX_INFO() { indexCategory = "기술적분석", indexName = INDEX_NAME.균등분할가, indexUse = true });

            return indexes;
        }

        /// <summary>
        /// Returns true when any entry with exactly this name has indexUse set. The string
        /// comparison is ordinal and case-sensitive. A name with no entry returns false, so a
        /// dictionary block filed under a name missing from 지표목록 never contributes to MAKE_RESULT.
        /// </summary>
        public bool IsUseIndex(string indexName)
        {
            INDEX_INFO[] v = 지표목록.Where(ii => ii.indexName == indexName && ii.indexUse).ToArray();
            if (v.Length > 0) return true;
            else return false;
        }

        /// <summary>
        /// Switches every index off. After this call, MAKE_RESULT produces an empty RESULT and
        /// returns false until SetUseIndexByName turns at least one index back on. The filtered
        /// array is built before any flag changes.
        /// </summary>
        public void InitUsedIndexCheck()
        {
            foreach (INDEX_INFO ii in 지표목록.Where(ii => ii.indexUse).ToArray())
            {
                ii.indexUse = false;
            }
        }

        /// <summary>
        /// The loop breaks after its first pass, so only the first entry with a matching name is
        /// changed. A name that matches nothing changes nothing and reports nothing.
        /// </summary>
        public void SetUseIndexByName(string name, bool bUse)
        { 
            INDEX_INFO[] iis = 지표목록.Where(ii => ii.indexName == name).ToArray();
            for (int i = 0;i < iis.Length; i++)
            {
                INDEX_INFO ii = iis[i];
                ii.indexUse = bUse;
                break;
            }
        }
        /// <summary>
        /// Resets exactly the first ten rows. It throws if SPLIT_RESULT_PARTs has been replaced
        /// with a shorter list, and it leaves rows past the tenth untouched.
        /// </summary>
        public void InitGrid()
        {
            for (int i = 0; i < 10; i++)
            {
                SPLIT_RESULT_PARTs[i].INIT();
            }
        }
        /// <summary>
        /// Prepares for a new calculation. It clears the grid rows, then every collected price for
        /// every index (not just the equal-split ones), then all eight groups and the valuation
        /// figures. Inputs such as CURR_PRICE, market, SPLIT_COUNT and the offsets, the index
        /// flags, the risk fields, SPLIT_LOCK and RESULT are left as they are. Candidate prices
        /// must be added after this call, because it discards them.
        /// </summary>
        public void InitResult()
        {
            InitGrid();

            DICTIONARY_SPLIT_RESULT.Clear();

            // The text becomes the literal "NaN", and the rate moves from its 0.0 default to
            // double.NaN, so after a reset every figure in the group reads as unset.
            시장방향TEXT = "NaN";
            상승률for시장방향 = double.NaN;
            시장베타 = double.NaN;
            상승베타 = double.NaN;
            하락베타 = double.NaN;
            종합베타 = double.NaN;

            시장방향TEXT2 = "NaN";
            상승률for시장방향2 = double.NaN;
            시장베타2 = double.NaN;
            상승베타2 = double.NaN;
            하락베타2 = double.NaN;
            종합베타2 = double.NaN;

            시장방향TEXT3 = "NaN";
            상승률for시장방향3 = double.NaN;
            시장베타3 = double.NaN;
            상승베타3 = double.NaN;
            하락베타3 = double.NaN;
            종합베타3 = double.NaN;

            시장방향TEXT4 = "NaN";
            상승률for시장방향4 = double.NaN;
            시장베타4 = double.NaN;
            상승베타4 = double.NaN;
            하락베타4 = double.NaN;
            종합베타4 = double.NaN;

            시장방향TEXTnon1 = "NaN";
            상승률for시장방향non1 = double.NaN;
            시장베타non1 = double.NaN;
            상승베타non1 = double.NaN;
            하락베타non1 = double.NaN;
            종합베타non1 = double.NaN;

            시장방향TEXTnon2 = "NaN";
            상승률for시장방향non2 = double.NaN;
            시장베타non2 = double.NaN;
            상승베타non2 = double.NaN;
            하락베타non2 = double.NaN;
            종합베타non2 = double.NaN;

            시장방향TEXTnon3 = "NaN";
            상승률for시장방향non3 = double.NaN;
            시장베타non3 = double.NaN;
            상승베타non3 = double.NaN;
            하락베타non3 = double.NaN;
            종합베타non3 = double.NaN;

            시장방향TEXTnon4 = "NaN";
            상승률for시장방향non4 = double.NaN;
            시장베타non4 = double.NaN;
            상승베타non4 = double.NaN;
            // This group has no 종합베타non4 line of its own; the trailing block below resets it.
            하락베타non4 = double.NaN;

            // This block resets all eight 종합베타 values, including 종합베타non4. The other seven were
            // already set above, so they receive a second setter call and notification.
            종합베타 = double.NaN;
            종합베타2 = double.NaN;
            종합베타3 = double.NaN;
            종합베타4 = double.NaN;
            종합베타non1 = double.NaN;
            종합베타non2 = double.NaN;
            종합베타non3 = double.NaN;
            종합베타non4 = double.NaN;

            // Valuation figures go back to 0, not NaN, so after a reset a stored 0 cannot be told
            // apart from a genuinely computed zero.
            최고가240일 = 0;
            최저가240일 = 0;
            BPS = 0;
            EPS = 0;
            ROE = 0;
            ROA = 0;
            PER = 0;
            PBR = 0;
            변동폭1 = 0;
            ROE밴드승수 = 0;
            변동폭2 = 0;
            ROA민감도 = 0;
            가치밴드하단값1 = 0;
            PE비율 = 0;
            PE40조정비율 = 0;
            가치밴드하단값2 = 0;
            PER폭 = 0;
            PBR폭 = 0;
            ROA폭율 = 0;
            ROA분할가MIN = 0;
            ROE폭율 = 0;
            ROE분할가MIN = 0;

        }

        /// <summary>
        /// Keyed by index name, with one block per name, created on the first AddSplitPrice for
        /// that name. A block lives until InitResult clears the dictionary; InitSplitPrice empties
        /// it in place but keeps the key. The key is whatever string the caller passes, and it must
        /// equal a name in 지표목록 for IsUseIndex to let the block through.
        /// </summary>
        public Dictionary<string, SPLIT_RESULT_BLOCK> DICTIONARY_SPLIT_RESULT { get; set; }

        /// <summary>
        /// Holds the ten rows made in the constructor and reset by InitGrid. MAKE_RESULT neither
        /// reads nor fills them.
        /// </summary>
        public System.ComponentModel.BindingList<SPLIT_RESULT_PART> SPLIT_RESULT_PARTs { get; set; }

        /// <summary>
        /// A price of exactly 0 is dropped, so a calculation that produced 0 adds nothing; negative
        /// prices are not filtered here. The block is created on demand, and its AddPrice decides
        /// how repeated prices within one index are kept.
        /// </summary>
        public void AddSplitPrice(string indexName, double price)
        {
            if (price == 0) return;
            if (!DICTIONARY_SPLIT_RESULT.ContainsKey(indexName)) DICTIONARY_SPLIT_RESULT.Add(indexName, new SPLIT_RESULT_BLOCK() { indexName = indexName });
            DICTIONARY_SPLIT_RESULT[indexName].AddPrice(price);
        }

        /// <summary>
        /// Does nothing if no block exists yet. Otherwise the block is emptied but stays in the
        /// dictionary under the same key.
        /// </summary>
        public void InitSplitPrice(string indexName)
        {
            if (DICTIONARY_SPLIT_RESULT.ContainsKey(indexName)) DICTIONARY_SPLIT_RESULT[indexName].Init();
        }

        /// <summary>
        /// Builds RESULT in five stages: regenerate the equal-split block, merge the prices of
        /// every index in use into one deduplicated list, sort high to low, keep only levels that
        /// clear the percentage gap, and cut to SPLIT_COUNT. Prices for other indexes must already
        /// be in DICTIONARY_SPLIT_RESULT. Returns true when at least one level remains.
        /// </summary>
        public bool MAKE_RESULT(MODEL_CHECK_DATA _MODEL_CHECK_DATA)
        {
            //초기화
            InitSplitPrice(INDEX_NAME.균등분할가);

            //균등분할가
            double splitPairOffset = SPLIT_PAIR_OFFSET;
            // Fixed step size. Example: CURR_PRICE 20000 and SPLIT_PAIR_OFFSET 3 give a step of
            // 600, so the raw steps are 19400, 18800 and so on down to 14000 after ten iterations.
            double splitKyun = CURR_PRICE * splitPairOffset / 100;
            for (int i = 0; i < 10; i++)
            {
                // The check-data names carry a 1-based step suffix, while every price from this
                // loop goes into the single block under INDEX_NAME.균등분할가.
                string indexName = "균등분할가" + (i + 1).ToString();
                double disCalc = splitKyun * (i + 1);
                double price = CommonControlLibrary.Utils.MakeTickPrice(CURR_PRICE - disCalc, market);
                // The loop stops at the first negative price rather than skipping it. Later steps
                // are only larger subtractions, so none of them would be positive.
                if (price < 0)
                {
                    break;
                }
                // Each step is recorded with its formula text before it is stored. The argument
                // must not be null unless the very first step already breaks out.
                _MODEL_CHECK_DATA.AddCheckData(indexName, "현재가 - (현재가 * 균등분할이격율)", new double[] { price });
                // The stored value goes through MakeTickPrice a second time with the same market.
                // A step that comes out as exactly 0 is dropped inside AddSplitPrice.
                AddSplitPrice(INDEX_NAME.균등분할가, CommonControlLibrary.Utils.MakeTickPrice(price, market));               
            }

            // Collects one PRICE_BLOCK per distinct price across all indexes in use.
            List<PRICE_BLOCK> bgList = new List<PRICE_BLOCK>();

            // Blocks are visited in the dictionary's enumeration order, which decides which index
            // claims a price that several indexes share.
            foreach (SPLIT_RESULT_BLOCK srb in DICTIONARY_SPLIT_RESULT.Values)
            {
                if (!IsUseIndex(srb.indexName)) continue;//사용안함이면 continue
                // The block's prices are copied into a list. The second PRICE_BLOCK argument
                // counts down from the list length: with three prices, they are built with 3, 2
                // and 1 in list order.
                List<double> tmp = srb.GetList().ToList();
                for (int i = 0; i < tmp.Count; i++)
                {
                    double price = tmp[i];
                    // Duplicates are detected by exact double equality across all indexes. The
                    // first index to contribute a price keeps it, along with its name and count,
                    // and later indexes offering the same price add nothing. Each check rescans
                    // bgList.
                    if (bgList.Where(prev => prev.price == price).ToArray().Length == 0) bgList.Add(new PRICE_BLOCK(srb.indexName, tmp.Count - i, price));
                }
            }

            // Descending by price, so the filter below walks down from the highest candidate.
            // Prices are already distinct, so the unstable List.Sort has no ties to reorder.
            bgList.Sort((x1, x2) => x2.price.CompareTo(x1.price));

            List<PRICE_BLOCK> offsetApliedList = new List<PRICE_BLOCK>();
            // A prev of 0 means no level has been accepted yet, which makes the first comparison
            // use CURR_PRICE.
            double prev = 0;
            for (int i = 0; i < bgList.Count; i++)//split_offset을 적용하여 등락률 적용
            {
                double price = bgList[i].price;
                if (prev == 0)
                {
                    // Example with CURR_PRICE 10000 and SPLIT_OFFSET 5: the threshold is 9500. A
                    // candidate of 9800 is skipped and 9500 is accepted, since the comparison
                    // includes equality.
                    var disCal = CURR_PRICE - CURR_PRICE * SPLIT_OFFSET / 100;
                    if (disCal >= price)
                    {
                        offsetApliedList.Add(bgList[i]);
                        prev = price;
                    }

                }
                else
                {
                    // The gap is measured from the last accepted level, not the last candidate, so
                    // thresholds compound. Continuing the example, after 9500 the next threshold
                    // is 9025: 9300 is skipped and 9000 is accepted, giving a next threshold of
                    // 8550.
                    var disCal = prev - prev * SPLIT_OFFSET / 100;
                    if (disCal >= price)
                    {
                        offsetApliedList.Add(bgList[i]);
                        prev = price;
                    }

                }
            }
            // Take returns fewer levels when fewer survive the filter, and an empty list when
            // SPLIT_COUNT is 0 or negative. The highest surviving prices are the ones kept.
            List<PRICE_BLOCK> resultList = new List<PRICE_BLOCK>(offsetApliedList.ToArray().Take(SPLIT_COUNT));//최대값까지만 나옴.

            // RESULT points to a new list; the previous list object is left untouched.
            RESULT = resultList;

            // An empty result returns false and leaves SPLIT_LOCK as it was.
            if (RESULT.Count == 0) return false;
            else
            {
                // Only a non-empty result clears the lock.
                SPLIT_LOCK = false;
                return true;
            }
        }

    }
}
