/*
 * Holds chart state for one stock code (MODEL_CODE_INFO) and one index (MODEL_INDEX_INFO), plus a
 * small holder of condition rows and timestamps (MODEL_ReceiveGT). Flags, code, name, market and
 * chart selections are wrapped so that every set calls NotifyClass's OnPropertyChanged, letting
 * bound UI follow them, while the indicator lists are plain auto-properties that notify nobody.
 * The candle series is reversed in place when it is assigned, and the lookup methods scan that
 * reversed list by argument, returning the first match and optionally the entry just before it.
 */
using DevExpress.XtraCharts;
using renrirel.Libs;
using renrirel.Structs;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;

using Newtonsoft.Json;
using DevExpress.XtraEditors;

namespace renrirel.Page
{
    public class MODEL_CODE_INFO : NotifyClass
    {
        /// <summary>
        /// Plain internal field with no change notification, unlike the bReceive flags that follow,
        /// so nothing bound to this model sees it change.
        /// </summary>
        internal bool bReceive_Chart_Stock_Assist;

        //
        // Data Members
        //
        private bool _bReceive_Price { get; set; }
        /// <summary>
        /// The backing members are private auto-properties rather than fields, but behave the same;
        /// the string passed to OnPropertyChanged must match the property name for bindings to pick
        /// it up.
        /// </summary>
        public bool bReceive_Price
        {
            get { return _bReceive_Price; }
            // There is no equality check, so assigning the current value again still raises a
            // notification.
            set { _bReceive_Price = value; OnPropertyChanged("bReceive_Price"); }
        }
        
        private bool _bReceive_Chart_Stock { get; set; }
        public bool bReceive_Chart_Stock
        {
            get { return _bReceive_Chart_Stock; }
            set { _bReceive_Chart_Stock = value; OnPropertyChanged("bReceive_Chart_Stock"); }
        }
        private bool _bReceive_Chart_Index { get; set; }
        public bool bReceive_Chart_Index
        {
            get { return _bReceive_Chart_Index; }
            set { _bReceive_Chart_Index = value; OnPropertyChanged("bReceive_Chart_Index"); }
        }
        private string _CODE { get; set; }
        public string CODE
        {
            get { return _CODE; }
            set { _CODE = value; OnPropertyChanged("CODE"); }
        }
        private string _CODENAME { get; set; }
        public string CODENAME
        {
            get { return _CODENAME; }
            set { _CODENAME = value; OnPropertyChanged("CODENAME"); }
        }
        private string _MARKET { get; set; }
        public string MARKET
        {
            get { return _MARKET; }
            set { _MARKET = value; OnPropertyChanged("MARKET"); }
        }
        private string _SELECT_CHART_TYPE { get; set; }
        public string SELECT_CHART_TYPE
        {
            get { return _SELECT_CHART_TYPE; }
            set { _SELECT_CHART_TYPE = value; OnPropertyChanged("SELECT_CHART_TYPE"); }
        }

        private string _SELECT_CHART_TICK { get; set; }
        public string SELECT_CHART_TICK
        {
            get
            {
                return _SELECT_CHART_TICK;
            }
            set
            {
                _SELECT_CHART_TICK = value;
                OnPropertyChanged("SELECT_CHART_TICK");
            }
        }
        //
        // 지표 리스트 Model
        //
        public List<double> LIST_Move5 { get; set; }
        /// <summary>
        /// None of these indicator lists has an initializer, so each is null until assigned, and
        /// replacing one raises no notification; readers must check for null.
        /// </summary>
        public List<double> LIST_Move10 { get; set; }
        public List<double> LIST_Move20 { get; set; }
        public List<double> LIST_Move60 { get; set; }
        public List<double> LIST_Move120 { get; set; }
        public List<double> LIST_Move240 { get; set; }

        public List<double> LIST_Bollinger20_2 { get; set; }
        public List<double> LIST_Bollinger20_4 { get; set; }
        public List<double> LIST_Bollinger40_3 { get; set; }
        public List<double> LIST_Bollinger60_4 { get; set; }
        public List<double> LIST_Bollinger60_8 { get; set; }

        public List<double> LIST_Disparity20 { get; set; }
        public List<double> LIST_Disparity60 { get; set; }
        public List<double> LIST_Disparity120 { get; set; }
        public List<double> LIST_Disparity240 { get; set; }
        
        public List<double> LIST_InflectionPoint { get; set; }
        public List<double> LIST_InflectionLine { get; set; }
        public List<double> LIST_InflectionUPPoint { get; set; }
        public List<double> LIST_InflectionDNPoint { get; set; }
        public List<double> LIST_OnlyUpPoints { get; set; }
        public List<double> LIST_OnlyDnPoints { get; set; }
        public List<double> LIST_DnDashTrendLine { get; set; }
        public List<double> LIST_UpDashTrendLine { get; set; }
        public List<double> LIST_DnDotTrendLine { get; set; }
        public List<double> LIST_UpDotTrendLine { get; set; }

        public List<double> LIST_IndexCloses { get; set; }
        public List<double> LIST_IndexHighs { get; set; }
        public List<double> LIST_IndexLows { get; set; }
        /// <summary>
        /// The beta lists hold IF_POINT items rather than doubles.
        /// </summary>
        public List<renrirel.Structs.IF_POINT>LIST_Beta { get; set; }
        public List<renrirel.Structs.IF_POINT> LIST_Beta2 { get; set; }
        public List<renrirel.Structs.IF_POINT> LIST_Beta3 { get; set; }
        public List<renrirel.Structs.IF_POINT> LIST_Beta4 { get; set; }

        public List<renrirel.Structs.IF_POINT> LIST_Beta_non1 { get; set; }
        public List<renrirel.Structs.IF_POINT> LIST_Beta_non2 { get; set; }
        public List<renrirel.Structs.IF_POINT> LIST_Beta_non3 { get; set; }
        public List<renrirel.Structs.IF_POINT> LIST_Beta_non4 { get; set; }


        /// <summary>
        /// Public despite the leading underscore; stock and index beta results are kept side by
        /// side on the same model.
        /// </summary>
        public BetaByInflectionPoint _StockBetaByInflectionPoint { get; set; }

        public BetaByInflectionPoint _IndexBetaByInflectionPoint { get; set; }

        /// <summary>
        /// Starts as an empty list, so the getter returns a list, not null, until something is
        /// assigned.
        /// </summary>
        private List<CODE_INFO> _SERIES_STOCK { get; set; } = new List<CODE_INFO>();

        public List<CODE_INFO> SERIES_STOCK 
        {
            get { return _SERIES_STOCK; }
            set 
            { 
                // The setter requires a non-null list, since Reverse is called on it straight
                // after.
                _SERIES_STOCK = value;
                // Reverse works in place on the very object passed in, so the caller's list is
                // reordered too. Example: assigning [a, b, c] leaves both the model and the caller
                // holding [c, b, a]; assigning that same list again flips it back. Items added
                // later through the getter are not reversed.
                _SERIES_STOCK.Reverse();
            }
        }
      
        /// <summary>
        /// Unlike SERIES_STOCK, this list is stored as supplied, with no reversal, so the two
        /// series may run in opposite order.
        /// </summary>
        public List<CODE_INFO> SERIS_INDEX { get; set; } = new List<CODE_INFO>();
        
        /// <summary>
        /// Only code in the same assembly can replace these inflection results.
        /// </summary>
        public InflectionPoint InflectionPoint { get; internal set; }
        public InflectionPoint SubInflectionPoint { get; internal set; }
        
        /// <summary>
        /// Linear scan returning the first entry whose argument equals the given one under ==, or
        /// null when none matches or the series is empty.
        /// </summary>
        public CODE_INFO GetSeriesStockFromArgument(string argument)
        {
            CODE_INFO tgt = null;
            // The scan runs over the reversed order the setter produced, so "first" is first in
            // that order.
            for (int i = 0; i < SERIES_STOCK.Count; i++)
            {
                if (SERIES_STOCK[i].argument == argument)
                {
                    tgt = SERIES_STOCK[i];
                    break;
                }
            }

            return tgt;
        }

        /// <summary>
        /// Returns (entry before the match, match) in stored order. Example: series [x, y, z] and
        /// y's argument give (x, y); x's argument gives (null, x); no match gives (null, null).
        /// </summary>
        public (CODE_INFO, CODE_INFO) GetSeriesStockFromArgument2(string argument)
        {
            CODE_INFO result1 = null;
            CODE_INFO result2 = null;
            for (int i = 0; i < SERIES_STOCK.Count; i++)
            {
                if (SERIES_STOCK[i].argument == argument)
                {
                    result2 = SERIES_STOCK[i];
                    // The i >= 1 guard keeps a match at index 0 from reading index -1; the first
                    // item of the tuple then stays null.
                    if (i >= 1) result1 = SERIES_STOCK[i - 1];
                    break;
                }
            }

            return (result1, result2);
        }
     


    }

    /// <summary>
    /// All three collections start empty. The BindingList raises ListChanged events to anything
    /// bound to it when rows are added or removed, while the plain List does not; no code here
    /// keeps them, or dateTimes, in step.
    /// </summary>
    public class MODEL_ReceiveGT
    {
        public BindingList<CONDITION_INFO> CONDITION_INFOS_VIEW { get; set; } = new BindingList<CONDITION_INFO>();
        public List<CONDITION_INFO> CONDITION_INFOS_전체 { get; set; } = new List<CONDITION_INFO>();

        public List<DateTime> dateTimes { get; set; } = new List<DateTime>();
    }

    /// <summary>
    /// Mirrors MODEL_CODE_INFO for an index, with differences: it records the previous chart type,
    /// has no bReceive_Chart_Stock flag, and adds sub-indicator lists and a bindable INDEX_INFO
    /// list.
    /// </summary>
    public class MODEL_INDEX_INFO : NotifyClass
    {

        //
        // Data Members
        //
        internal bool bReceive_Chart_Stock_Assist;
       
        /// <summary>
        /// Like the other wrapped members, the setter below notifies on every assignment, changed
        /// or not.
        /// </summary>
        private bool _bReceive_Price { get; set; }
        public bool bReceive_Price
        {
            get { return _bReceive_Price; }
            set { _bReceive_Price = value; OnPropertyChanged("bReceive_Price"); }
        }

        private bool _bReceive_Chart_Index { get; set; }
        public bool bReceive_Chart_Index
        {
            get { return _bReceive_Chart_Index; }
            set { _bReceive_Chart_Index = value; OnPropertyChanged("bReceive_Chart_Index"); }
        }
        private string _CODE { get; set; }
        public string CODE
        {
            get { return _CODE; }
            set { _CODE = value; OnPropertyChanged("CODE"); }
        }
        private string _CODENAME { get; set; }
        public string CODENAME
        {
            get { return _CODENAME; }
            set { _CODENAME = value; OnPropertyChanged("CODENAME"); }
        }
        private string _MARKET { get; set; }
        public string MARKET
        {
            get { return _MARKET; }
            set { _MARKET = value; OnPropertyChanged("MARKET"); }
        }

        private string _SELECT_CHART_TYPE { get; set; }
        public string SELECT_CHART_TYPE
        {
            get { return _SELECT_CHART_TYPE; }
            set 
            {
                // The old value is copied before the overwrite, and through the property, so
                // SELECT_CHART_PRVTYPE notifies first, then SELECT_CHART_TYPE. Example: setting
                // "A" then "B" leaves PRVTYPE "A"; setting "B" again makes PRVTYPE "B" too.
                SELECT_CHART_PRVTYPE = _SELECT_CHART_TYPE;
                _SELECT_CHART_TYPE = value; 
                OnPropertyChanged("SELECT_CHART_TYPE"); 
            }
        }
        private string _SELECT_CHART_PRVTYPE { get; set; }
        public string SELECT_CHART_PRVTYPE
        {
            get { return _SELECT_CHART_PRVTYPE; }
            // Only the SELECT_CHART_TYPE setter writes this here, but it is public and can be set
            // directly as well.
            set { _SELECT_CHART_PRVTYPE = value; OnPropertyChanged("SELECT_CHART_PRVTYPE"); }
        }

        private string _SELECT_CHART_TICK { get; set; }
        public string SELECT_CHART_TICK
        {
            get
            {
                return _SELECT_CHART_TICK;
            }
            set
            {
                _SELECT_CHART_TICK = value;
                OnPropertyChanged("SELECT_CHART_TICK");
            }
        }
        //
        // 지표 리스트 Model
        //
        public List<double> LIST_Move5 { get; set; }
        public List<double> LIST_Move10 { get; set; }
        public List<double> LIST_Move20 { get; set; }
        public List<double> LIST_Move60 { get; set; }
        public List<double> LIST_Move120 { get; set; }
        public List<double> LIST_Move240 { get; set; }

        public List<double> LIST_Bollinger20_2 { get; set; }
        public List<double> LIST_Bollinger20_4 { get; set; }
        public List<double> LIST_Bollinger40_3 { get; set; }
        public List<double> LIST_Bollinger60_4 { get; set; }
        public List<double> LIST_Bollinger60_8 { get; set; }

        public List<double> LIST_Disparity20 { get; set; }
        public List<double> LIST_Disparity60 { get; set; }
        public List<double> LIST_Disparity120 { get; set; }
        public List<double> LIST_Disparity240 { get; set; }
     
        public List<double> LIST_InflectionPoint { get; set; }
        public List<double> LIST_InflectionLine { get; set; }
        public List<double> LIST_InflectionUPPoint { get; set; }
        public List<double> LIST_InflectionDNPoint { get; set; }
      

        public List<double> LIST_IndexCloses { get; set; }
        public List<double> LIST_IndexHighs { get; set; }
        public List<double> LIST_IndexLows { get; set; }
        public List<renrirel.Structs.IF_POINT> LIST_Beta { get; set; }


        //
        // 서브지표
        //
        public Dictionary<string, Object> DICT_SubIndicator { get; set; }
        public List<double> LIST_ForceIndex { get; set; }
        /// <summary>
        /// Indicators typed as nested lists carry several series each, one inner list per line;
        /// like the single lists, all are null until assigned.
        /// </summary>
        public List<List<double>> LIST_OBV { get; set; }
        public List<double> LIST_OBVOscillator { get; set; }
        public List<double> LIST_AverageTrueRange { get; set; }
        public List<double> LIST_TrueRange { get; set; }
        public List<List<double>> LIST_PriceMoveAverage { get; set; }
        public List<List<double>> LIST_BolingerBand { get; set; }
        public List<double> LIST_TEMA { get; set; }
        public List<List<double>> LIST_Envelope { get; set; }
        public List<List<double>> LIST_IchimokuChart { get; set; }
        public List<List<double>> LIST_Disparity { get; set; }
        public List<List<double>> LIST_ABRatio { get; set; }
        public List<double> LIST_BandWidth { get; set; }
        public List<double> LIST_Momentum { get; set; }
        public List<double> LIST_PriceOscillator { get; set; }
        public List<double> LIST_RSI { get; set; }
        public List<double> LIST_StochasticsOscillator { get; set; }
        public List<List<double>> LIST_StochasticsFast { get; set; }
        public List<List<double>> LIST_StochasticsSlow { get; set; }
        public List<double> LIST_VolumeOscillator { get; set; }
        public List<double> LIST_VolumeRatio { get; set; }
        public List<double> LIST_ChaikinMoneyFlow { get; set; }


        //
        // Index_베타변곡점
        //
        public BetaByInflectionPoint _StockBetaByInflectionPoint { get; set; }

        public BetaByInflectionPoint _IndexBetaByInflectionPoint { get; set; }

        /// <summary>
        /// Created in the constructor rather than by an initializer; being a BindingList, it raises
        /// ListChanged events to bound controls when items are added or removed.
        /// </summary>
        public BindingList<CODE_INFO> INDEX_INFO { get; set; }

        private List<CODE_INFO> _SERIES_INDEX { get; set; } = new List<CODE_INFO>();

        /// <summary>
        /// Named SERIES_STOCK on the index model too, but backed by _SERIES_INDEX; it has the same
        /// in-place reversal on assignment, so callers share the reordered list.
        /// </summary>
        public List<CODE_INFO> SERIES_STOCK
        {
            get { return _SERIES_INDEX; }
            set
            {
                _SERIES_INDEX = value;
                // The assigned list must be non-null, as Reverse is called on it directly.
                _SERIES_INDEX.Reverse();
            }
        }
      
        public InflectionPoint SubInflectionPoint { get; internal set; }

        public InflectionPoint InflectionPoint { get; internal set; }

        /// <summary>
        /// INDEX_INFO is the only member set up here; every indicator list and DICT_SubIndicator
        /// stays null.
        /// </summary>
        public MODEL_INDEX_INFO()
        {
            INDEX_INFO = new BindingList<CODE_INFO>();
        }

        /// <summary>
        /// Same first-match scan as on the stock model, over this model's reversed series,
        /// returning null when nothing matches.
        /// </summary>
        public CODE_INFO GetSeriesStockFromArgument(string argument)
        {
            CODE_INFO tgt = null;
            for (int i = 0; i < SERIES_STOCK.Count; i++)
            {
                if (SERIES_STOCK[i].argument == argument)
                {
                    tgt = SERIES_STOCK[i];
                    break;
                }
            }

            return tgt;
        }

        /// <summary>
        /// Returns (previous, match) in stored order, with null for the previous entry when the
        /// match sits at index 0 and (null, null) when nothing matches.
        /// </summary>
        public (CODE_INFO, CODE_INFO) GetSeriesStockFromArgument2(string argument)
        {
            CODE_INFO result1 = null;
            CODE_INFO result2 = null;
            for (int i = 0; i < SERIES_STOCK.Count; i++)
            {
                if (SERIES_STOCK[i].argument == argument)
                {
                    result2 = SERIES_STOCK[i];
                    if (i >= 1) result1 = SERIES_STOCK[i - 1];
                    break;
                }
            }

            return (result1, result2);
        }
    }
}
