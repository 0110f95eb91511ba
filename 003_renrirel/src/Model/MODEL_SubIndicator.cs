/*
 * Serves as the catalog and settings model for the chart's sub-indicators. For each INDICATOR_TYPE
 * it gives a default parameter map, whether the indicator draws over the price pane, an axis
 * format code, and which SubIndicator routine computes its series. The usual flow is to take
 * defaults from getDefaultParameters, store them in an Indicator's parameters, then pass that map
 * with the price list to getSubIndicatorData. getSubIndicatorDefaultPaneType and the isOverlaid
 * flag from getSubIndicatorData cover the same eight types, so both must change together. The
 * nested serializable classes hold an indicator's series and styling, and Clone copies them for
 * editing.
 */
using DevExpress.XtraCharts;
using renrirel.Module;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;

namespace renrirel.Model
{
    /// <summary>
    /// Static holder; nothing here keeps state between calls, so every method returns the same
    /// answer for the same indicator type.
    /// </summary>
    public static class MODEL_SubIndicator
    {
        /// <summary>
        /// The Description texts are display labels and also the keys built by
        /// indicatorTypeToDictionary, so two members sharing a text would make that method throw.
        /// </summary>
        public enum INDICATOR_TYPE
        {
            [Description("ADX")]                                    ADX,
            [Description("CCI")]                                    CCI,
            [Description("DMI")]                                    DMI,
            [Description("MACD")]                                   MACD,
            [Description("MACD Oscillator")]                        MACD_OSCILLATOR,
            [Description("Pivot")]                                  PIVOT,
            [Description("PSAR")]                                   PSAR,
            [Description("신심리도")]                                 PSYCHOLOGY,
            [Description("Binary Wave")]                            BINARY_WAVE,
            [Description("Force Index")]                            FORCE_INDEX,
            [Description("OBV")]                                    OBV,
            [Description("OBV Oscillator")]                         OBV_OSCILLATOR,
            [Description("Average True Range")]                    ATR,
            [Description("True Range")]                             TRUE_RANGE,
            [Description("가격 이동평균")]                             PMR,
            [Description("Bollinger Band")]                         BOLLINGER_BANDS,
            [Description("TEMA")]                                   TEMA,
            [Description("Envelope")]                               ENVELOPE,
            [Description("일목균형표")]                               ICHIMOKU,
            [Description("이격도")]                                  DISPARITY,
            [Description("AB - Ratio")]                             AB_RATIO,
            [Description("Band Width")]                             BAND_WIDTH,
            [Description("Momentum")]                               MOMENTUM,
            [Description("Price Oscillator")]                       PRICE_OSCILLATOR,
            [Description("RSI")]                                    RSI,
            [Description("Stochastics Oscillator")]                 STOCHASTICS_OSCILLATOR,
            [Description("Stochastics Fast")]                       STOCHASTICS_FAST,
            [Description("Stochastics Slow")]                       STOCHASTICS_SLOW,
            [Description("거래량")]                                   VOLUMES,
            [Description("Volume Oscillator")]                      VOLUME_OSCILLATOR,
            [Description("Volume Ratio")]                           VOLUME_RATIO,
            [Description("Chaikin Money Flow")]                     CHAIKIN_MONEY_FLOW,
            [Description("Skate")]                                  SKATE,
            [Description("Shark")]                                  SHARK,
            [Description("세력차트")]                                 INFLUENCE_CHART,



        }

        /// <summary>
        /// Moving-average kind, stored boxed under the "이평종류" key in the OBV, PMR and VOLUMES
        /// defaults.
        /// </summary>
        public enum MA_TYPE
        {
            [Description("단순")]                                   STANDARD,
            [Description("지수")]                                   EXPONENTIAL,
            [Description("가중")]                                   WEIGHTED,
        }


        /// <summary>
        /// Price field choice, stored boxed under the "가격" key in the PMR defaults.
        /// </summary>
        public enum CODE_TYPE
        {
            [Description("시가")]                                   OPEN,
            [Description("종가")]                                   CLOSE,
            [Description("고가")]                                   HIGH,
            [Description("저가")]                                   LOW,
        }

        /// <summary>
        /// Builds the starting parameter map for one indicator type. Every one of the 35 enum
        /// members has a case, so the map is empty only for PIVOT and TRUE_RANGE, or for an integer
        /// cast to the enum that matches no member. Key spelling and value types matter to whatever
        /// reads the map, because keys are case-sensitive strings and values are boxed.
        /// </summary>
        public static Dictionary<string, object> getDefaultParameters(INDICATOR_TYPE chartType)
        {
            // A new dictionary on each call, so callers can edit the result without touching later
            // defaults.
            Dictionary<string, object> resultMap = new Dictionary<string, object>();

            switch (chartType)
            {
                case INDICATOR_TYPE.ADX:
                    resultMap.Add("period", 14);
                    break;
                case INDICATOR_TYPE.CCI:
                    resultMap.Add("period", 9);
                    break;
                case INDICATOR_TYPE.DMI:
                    resultMap.Add("period", 14);
                    break;
                case INDICATOR_TYPE.MACD:
                    // MACD and MACD_OSCILLATOR use the same three keys and values: short 12, long
                    // 26, signal 9.
                    resultMap.Add("short", 12);
                    resultMap.Add("long", 26);
                    resultMap.Add("signal", 9);
                    break;
                case INDICATOR_TYPE.MACD_OSCILLATOR:
                    resultMap.Add("short", 12);
                    resultMap.Add("long", 26);
                    resultMap.Add("signal", 9);
                    break;
                // No keys are added, so the returned map is empty but never null.
                case INDICATOR_TYPE.PIVOT:
                    // no param
                    break;
                case INDICATOR_TYPE.PSAR:
                    // These two values are boxed doubles, unlike the boxed ints elsewhere.
                    // Unboxing them as int with a cast throws InvalidCastException, so readers
                    // must unbox them as double.
                    resultMap.Add("af", 0.02);
                    resultMap.Add("maxAf", 0.20);
                    break;
                case INDICATOR_TYPE.PSYCHOLOGY:
                    resultMap.Add("period", 10);
                    break;
                // BINARY_WAVE reuses the key names "sto1" and "sto2" that the stochastic types
                // also use, with different defaults (5 and 3 here).
                case INDICATOR_TYPE.BINARY_WAVE:
                    resultMap.Add("period1", 20);
                    resultMap.Add("period2", 12);
                    resultMap.Add("sto1", 5);
                    resultMap.Add("sto2", 3);
                    break;
                case INDICATOR_TYPE.FORCE_INDEX:
                    resultMap.Add("period", 14);
                    break;
                case INDICATOR_TYPE.OBV:
                    resultMap.Add("signal", 9);
                    // The value is the MA_TYPE enum itself, boxed, not its description text or an
                    // int.
                    resultMap.Add("이평종류", MA_TYPE.STANDARD);
                    break;
                case INDICATOR_TYPE.OBV_OSCILLATOR:
                    resultMap.Add("period", 20);
                    break;
                case INDICATOR_TYPE.ATR:
                    resultMap.Add("period", 14);
                    break;
                case INDICATOR_TYPE.TRUE_RANGE:
                    // no param
                    break;
                case INDICATOR_TYPE.PMR:
                    // Five periods in rising order (5, 10, 20, 60, 120) under numbered Korean
                    // keys, plus the price field and moving-average kind.
                    resultMap.Add("기간1", 5);
                    resultMap.Add("기간2", 10);
                    resultMap.Add("기간3", 20);
                    resultMap.Add("기간4", 60);
                    resultMap.Add("기간5", 120);
                    resultMap.Add("가격", CODE_TYPE.CLOSE);
                    resultMap.Add("이평종류", MA_TYPE.STANDARD);
                    break;
                case INDICATOR_TYPE.BOLLINGER_BANDS:
                    resultMap.Add("period", 20);
                    // "d1" is an int 2 here and under BAND_WIDTH, so both types carry the same
                    // period and d1 pair.
                    resultMap.Add("d1", 2);
                    break;
                case INDICATOR_TYPE.TEMA:
                    resultMap.Add("period", 20);
                    break;
                case INDICATOR_TYPE.ENVELOPE:
                    resultMap.Add("period", 20);
                    resultMap.Add("percent", 6);
                    break;
                // Three periods 9, 26 and 52; INFLUENCE_CHART reuses the first two key names with
                // the same 9 and 26.
                case INDICATOR_TYPE.ICHIMOKU:
                    resultMap.Add("shortPeriod", 9);
                    resultMap.Add("midPeriod", 26);
                    resultMap.Add("longPeriod", 52);
                    break;
                case INDICATOR_TYPE.DISPARITY:
                    resultMap.Add("period1", 5);
                    resultMap.Add("period2", 10);
                    resultMap.Add("period3", 20);
                    resultMap.Add("period4", 60);
                    break;
                case INDICATOR_TYPE.AB_RATIO:
                    resultMap.Add("period", 5);
                    break;
                case INDICATOR_TYPE.BAND_WIDTH:
                    resultMap.Add("period", 20);
                    resultMap.Add("d1", 2);
                    break;
                case INDICATOR_TYPE.MOMENTUM:
                    resultMap.Add("period", 12);
                    break;
                case INDICATOR_TYPE.PRICE_OSCILLATOR:
                    resultMap.Add("shortPeriod", 10);
                    resultMap.Add("longPeriod", 20);
                    break;
                case INDICATOR_TYPE.RSI:
                    resultMap.Add("period", 14);
                    break;
                case INDICATOR_TYPE.STOCHASTICS_OSCILLATOR:
                    resultMap.Add("sto1", 12);
                    resultMap.Add("sto2", 26);
                    resultMap.Add("sto3", 9);
                    break;
                case INDICATOR_TYPE.STOCHASTICS_FAST:
                    resultMap.Add("period", 5);
                    resultMap.Add("period1", 3);
                    break;
                // Same key names as STOCHASTICS_OSCILLATOR (sto1, sto2, sto3) but different
                // defaults: 12, 5, 5 instead of 12, 26, 9.
                case INDICATOR_TYPE.STOCHASTICS_SLOW:
                    resultMap.Add("sto1", 12);
                    resultMap.Add("sto2", 5);
                    resultMap.Add("sto3", 5);
                    break;
                // Unlike PMR, the kind key is added first and there are four periods, with no
                // price field.
                case INDICATOR_TYPE.VOLUMES:
                    resultMap.Add("이평종류", MA_TYPE.STANDARD);
                    resultMap.Add("기간1", 5);
                    resultMap.Add("기간2", 20);
                    resultMap.Add("기간3", 60);
                    resultMap.Add("기간4", 120);
                    break;
                case INDICATOR_TYPE.VOLUME_OSCILLATOR:
                    resultMap.Add("shortPeriod", 10);
                    resultMap.Add("longPeriod", 20);
                    break;
                case INDICATOR_TYPE.VOLUME_RATIO:
                    resultMap.Add("period", 25);
                    break;
                case INDICATOR_TYPE.CHAIKIN_MONEY_FLOW:
                    // The only type whose period is keyed "time" rather than "period".
                    resultMap.Add("time", 20);
                    break;
                // Three sets of three periods. The first set has no suffix and the next two add
                // "2" and "3". Only the third value differs between sets (6, 26, 55), so nine keys
                // are added in all.
                case INDICATOR_TYPE.SKATE:
                    resultMap.Add("초기기간", 3);
                    resultMap.Add("판단기간", 6);
                    resultMap.Add("핵심기간", 6);

                    resultMap.Add("초기기간2", 3);
                    resultMap.Add("판단기간2", 6);
                    resultMap.Add("핵심기간2", 26);

                    resultMap.Add("초기기간3", 3);
                    resultMap.Add("판단기간3", 6);
                    resultMap.Add("핵심기간3", 55);
                    break;
                case INDICATOR_TYPE.SHARK:
                    resultMap.Add("초기기간", 5);
                    resultMap.Add("판단기간", 9);
                    break;
                case INDICATOR_TYPE.INFLUENCE_CHART:
                    resultMap.Add("shortPeriod", 9);
                    resultMap.Add("midPeriod", 26);
                    break;

            }


            return resultMap;
        }


        /// <summary>
        /// Returns true for exactly eight types (PIVOT, PSAR, PMR, BOLLINGER_BANDS, TEMA, ENVELOPE,
        /// ICHIMOKU, INFLUENCE_CHART) and false for all others. These are the same eight that
        /// getSubIndicatorData marks isOverlaid, so adding an overlay type means adding it in both
        /// switches.
        /// </summary>
        public static bool getSubIndicatorDefaultPaneType(INDICATOR_TYPE chartType)
        {
            // Starts false, so any type without a case, including an out-of-range value, reports
            // false.
            bool resultData = false;

            switch (chartType)
            {
                case INDICATOR_TYPE.PIVOT:
                    resultData = true;
                    break;
                case INDICATOR_TYPE.PSAR:
                    resultData = true;
                    break;
                case INDICATOR_TYPE.PMR:
                    resultData = true;
                    break;
                case INDICATOR_TYPE.BOLLINGER_BANDS:
                    resultData = true;
                    break;
                case INDICATOR_TYPE.TEMA:
                    resultData = true;
                    break;
                case INDICATOR_TYPE.ENVELOPE:
                    resultData = true;
                    break;
                case INDICATOR_TYPE.ICHIMOKU:
                    resultData = true;
                    break;
                case INDICATOR_TYPE.INFLUENCE_CHART:
                    resultData = true;
                    break;


            }




            return resultData;
        }



        /// <summary>
        /// Groups the types into two codes: 2 for the 21 listed cases and 0 for the other 14
        /// (PIVOT, PSAR, FORCE_INDEX, OBV, OBV_OSCILLATOR, PMR, BOLLINGER_BANDS, TEMA, ENVELOPE,
        /// ICHIMOKU, VOLUMES, SKATE, SHARK, INFLUENCE_CHART). The cases fall through to one shared
        /// return.
        /// </summary>
        public static int getAxisFormatType(INDICATOR_TYPE chartType)
        {
            switch (chartType)
            {
                case INDICATOR_TYPE.ADX:
                case INDICATOR_TYPE.CCI:
                case INDICATOR_TYPE.DMI:
                case INDICATOR_TYPE.MACD:
                case INDICATOR_TYPE.MACD_OSCILLATOR:
                case INDICATOR_TYPE.PSYCHOLOGY:     //2
                case INDICATOR_TYPE.BINARY_WAVE:    //2
                case INDICATOR_TYPE.ATR:
                case INDICATOR_TYPE.TRUE_RANGE:
                case INDICATOR_TYPE.DISPARITY:      //2
                case INDICATOR_TYPE.AB_RATIO:       //2
                case INDICATOR_TYPE.BAND_WIDTH:     //2
                case INDICATOR_TYPE.MOMENTUM:       //2
                case INDICATOR_TYPE.PRICE_OSCILLATOR:
                case INDICATOR_TYPE.RSI:            //2
                case INDICATOR_TYPE.STOCHASTICS_OSCILLATOR:   //2
                case INDICATOR_TYPE.STOCHASTICS_FAST:   //2
                case INDICATOR_TYPE.STOCHASTICS_SLOW:   //2
                case INDICATOR_TYPE.VOLUME_OSCILLATOR:      //2
                case INDICATOR_TYPE.VOLUME_RATIO:   //2
                case INDICATOR_TYPE.CHAIKIN_MONEY_FLOW:     //2
	                return 2;

                // Covers every type not listed above as well as any undefined enum value.
                default:
	                return 0;
            }

        }


        /// <summary>
        /// Sends the price list and parameter map to the matching SubIndicator routine and returns
        /// its series with an overlay flag. The map is passed on as given, with no defaults merged
        /// in, so a caller that needs defaults must fill it first, for example from
        /// getDefaultParameters. Every enum member has a case, so resultData stays null only for an
        /// undefined value.
        /// </summary>
        public static (bool isOverlaid, List<SubIndicator.SeriesData> resultData) getSubIndicatorData(List<Structs.CODE_INFO> CPS, INDICATOR_TYPE chartType, Dictionary<string, object> parameters)
        {
            // Set true in the same eight cases for which getSubIndicatorDefaultPaneType returns
            // true, and left false otherwise.
            bool isOverlaid = false;
            List<SubIndicator.SeriesData>
            resultData = null;

            switch (chartType)
            {
                case INDICATOR_TYPE.ADX:
                    resultData = SubIndicator.ADX(CPS, parameters);
                    break;
                case INDICATOR_TYPE.CCI:
                    resultData = SubIndicator.CCI(CPS, parameters);
                    break;
                case INDICATOR_TYPE.DMI:
                    resultData = SubIndicator.DMI(CPS, parameters);
                    break;
                case INDICATOR_TYPE.MACD:
                    resultData = SubIndicator.MACD(CPS, parameters);
                    break;
                case INDICATOR_TYPE.MACD_OSCILLATOR:
                    resultData = SubIndicator.MACDOscillator(CPS, parameters);
                    break;
                case INDICATOR_TYPE.PIVOT:
                    isOverlaid = true;
                    resultData = SubIndicator.Pivot(CPS, parameters);
                    break;
                case INDICATOR_TYPE.PSAR:
                    isOverlaid = true;
                    resultData = SubIndicator.ParabolicSAR(CPS, parameters);
                    break;
                case INDICATOR_TYPE.PSYCHOLOGY:
                    resultData = SubIndicator.Psychology(CPS, parameters);
                    break;
                case INDICATOR_TYPE.BINARY_WAVE:
                    resultData = SubIndicator.BinaryWave(CPS, parameters);
                    break;
                case INDICATOR_TYPE.FORCE_INDEX:
                    resultData = SubIndicator.ForceIndex(CPS, parameters);
                    break;
                case INDICATOR_TYPE.OBV:
                    resultData = SubIndicator.OBV(CPS, parameters);
                    break;
                case INDICATOR_TYPE.OBV_OSCILLATOR:
                    resultData = SubIndicator.OBVOscillator(CPS, parameters);
                    break;
                case INDICATOR_TYPE.ATR:
                    resultData = SubIndicator.AverageTrueRange(CPS, parameters);
                    break;
                case INDICATOR_TYPE.TRUE_RANGE:
                    // The one routine called without the parameter map, matching its empty default
                    // map.
                    resultData = SubIndicator.TrueRange(CPS);
                    break;
                case INDICATOR_TYPE.PMR:
                    isOverlaid = true;
                    resultData = SubIndicator.PriceMoveAverage(CPS, parameters);
                    break;
                case INDICATOR_TYPE.BOLLINGER_BANDS:
                    isOverlaid = true;
                    resultData = SubIndicator.BollingerBand(CPS, parameters);
                    break;
                case INDICATOR_TYPE.TEMA:
                    isOverlaid = true;
                    resultData = SubIndicator.TEMA(CPS, parameters);
                    break;
                case INDICATOR_TYPE.ENVELOPE:
                    isOverlaid = true;
                    resultData = SubIndicator.Envelope(CPS, parameters);
                    break;
                case INDICATOR_TYPE.ICHIMOKU:
                    isOverlaid = true;
                    resultData = SubIndicator.IchimokuChart(CPS, parameters);
                    break;
                case INDICATOR_TYPE.DISPARITY:
                    resultData = SubIndicator.Disparity(CPS, parameters);
                    break;
                case INDICATOR_TYPE.AB_RATIO:
                    resultData = SubIndicator.ABRatio(CPS, parameters);
                    break;
                case INDICATOR_TYPE.BAND_WIDTH:
                    resultData = SubIndicator.BandWidth(CPS, parameters);
                    break;
                case INDICATOR_TYPE.MOMENTUM:
                    resultData = SubIndicator.Momentum(CPS, parameters);
                    break;
                case INDICATOR_TYPE.PRICE_OSCILLATOR:
                    resultData = SubIndicator.PriceOscillator(CPS, parameters);
                    break;
                case INDICATOR_TYPE.RSI:
                    resultData = SubIndicator.RSI(CPS, parameters);
                    break;
                case INDICATOR_TYPE.STOCHASTICS_OSCILLATOR:
                    resultData = SubIndicator.StochasticsOscillator(CPS, parameters);
                    break;
                case INDICATOR_TYPE.STOCHASTICS_FAST:
                    resultData = SubIndicator.StochasticsFast(CPS, parameters);
                    break;
                case INDICATOR_TYPE.STOCHASTICS_SLOW:
                    resultData = SubIndicator.StochasticsSlow(CPS, parameters);
                    break;
                case INDICATOR_TYPE.VOLUMES:
                    resultData = SubIndicator.Volumes(CPS, parameters);
                    break;
                case INDICATOR_TYPE.VOLUME_OSCILLATOR:
                    resultData = SubIndicator.VolumeOscillator(CPS, parameters);
                    break;
                case INDICATOR_TYPE.VOLUME_RATIO:
                    resultData = SubIndicator.VolumeRatio(CPS, parameters);
                    break;
                case INDICATOR_TYPE.CHAIKIN_MONEY_FLOW:
                    resultData = SubIndicator.ChaikinMoneyFlow(CPS, parameters);
                    break;
                case INDICATOR_TYPE.SKATE:
                    resultData = SubIndicator.Skate(CPS, parameters);
                    break;
                case INDICATOR_TYPE.SHARK:
                    resultData = SubIndicator.Shark(CPS, parameters);
                    break;
                case INDICATOR_TYPE.INFLUENCE_CHART:
                    isOverlaid = true;
                    resultData = SubIndicator.Influence(CPS, parameters);
                    break;
            }

            // The flag and the series come back together as a tuple; when no case matched, the
            // series list is null rather than empty.
            return (isOverlaid, resultData);
        }


        /// <summary>
        /// Holds the constant horizontal values shared by one indicator, with one color, thickness
        /// and dash style for all of them. By default there are no values, a mid-gray color of 127
        /// on each channel, a thickness of 1 and a solid dash.
        /// </summary>
        [Serializable]
        public class ConstaintLineStyle
        {
            /// <summary>
            /// A BindingList raises ListChanged when values are added or removed, so a bound editor
            /// sees edits to the list.
            /// </summary>
            public BindingList<double> lineValues = new BindingList<double>();
            public Color color = Color.FromArgb(127, 127, 127);
            public int thickness = 1;
            public DashStyle dashType = DashStyle.Solid;
        }


        /// <summary>
        /// Settings and series for one indicator instance on the chart. These are its type, an
        /// optional custom name, one IndicatorData per plotted series, the parameter map and the
        /// constant-line style. Clone gives a separate copy to edit.
        /// </summary>
        [Serializable]
        public class Indicator : ICloneable
        {
            public INDICATOR_TYPE indicatorType;
            public System.String customIndicatorName;
            /// <summary>
            /// Computed from indicatorType on each read and has no backing field, so it is never
            /// stored. customIndicatorName is a separate field that this property does not use.
            /// </summary>
            public String indicatorName
            {
                get
                {
                    return Enumerations.GetEnumDescription(indicatorType);
                }
            }


            /// <summary>
            /// One entry per series; each entry keeps its own style and its computed values.
            /// </summary>
            public List<IndicatorData> Indicators = new List<IndicatorData>();
            /// <summary>
            /// Same shape as the map from getDefaultParameters; boxed values keep their original
            /// types through serialization and Clone.
            /// </summary>
            public Dictionary<String, Object> parameters = new Dictionary<string, object>();
            public ConstaintLineStyle constaintLineStyle = new ConstaintLineStyle();


            /// <summary>
            /// Both colors are nullable, so a style can carry no color. New instances start with a
            /// light orange upper color and a light blue lower color.
            /// </summary>
            [Serializable]
            public class ColorStyle
            {
                public Color? upperColor = Color.FromArgb(246, 195, 162);
                public Color? lowerColor = Color.FromArgb(163, 222, 244);
            }


            /// <summary>
            /// Adds upper and lower thresholds to the colors. NaN means unset, and any comparison
            /// with NaN is false, so a test such as value &gt; upperValue never holds until a
            /// number is stored.
            /// </summary>
            [Serializable]
            public class LineStyle : ColorStyle
            {
                public double upperValue = Double.NaN;
                public double lowerValue = Double.NaN;
                public int thickness = 1;
                public DashStyle dashType = DashStyle.Solid;
            }


            /// <summary>
            /// Bar coloring: compareType chooses what each bar is measured against to pick the
            /// upper or lower color.
            /// </summary>
            [Serializable]
            public class BarStyle : ColorStyle
            {
                public enum COMPARE_TYPE
                {
                    [Description("비교없음")]          NONE,
                    [Description("0기준선")]            ZERO_BASELINE,
                    [Description("이전값")]            PREVIOUS_VALUE,
                    [Description("이전종가")]          PREVIOUS_CLOSE_VALUE,
                    [Description("이전고가")]          PREVIOUS_HIGH_VALUE,
                    [Description("가격차트")]          PRICE_TICK_CHART
                }

                /// <summary>
                /// New bar styles compare against zero unless changed.
                /// </summary>
                public COMPARE_TYPE compareType = COMPARE_TYPE.ZERO_BASELINE;


                /// <summary>
                /// Maps the text Enumerations.GetEnumDescription gives for each COMPARE_TYPE member
                /// to that member, one entry per member. ToDictionary throws ArgumentException if
                /// two members give the same text.
                /// </summary>
                public static Dictionary<String, COMPARE_TYPE> compareTypeToDictionary()
                {
                    return Enum.GetValues(typeof(COMPARE_TYPE))
                      .Cast<COMPARE_TYPE>()
                      .ToDictionary(x => Enumerations.GetEnumDescription(x), x => x);
                }
            }


            /// <summary>
            /// One series of an indicator. Only the name, visibility, view type and styles are
            /// serialized. After deserialization, series and values hold their default of null
            /// rather than their field initializers, which is why Clone copies values with a null
            /// check.
            /// </summary>
            [Serializable]
            public class IndicatorData
            {
                public string seriesName;
                public bool visibled = true;
                /// <summary>
                /// Marked NonSerialized because a chart Series object is not kept across
                /// serialization; a restored IndicatorData has no series until one is assigned.
                /// </summary>
                [NonSerialized]
                public Series series = null;
                [NonSerialized]
                public List<double> values = new List<double>();
                public ViewType viewType;
                /// <summary>
                /// Color.Empty is the default, distinct from any real color, so code can tell
                /// whether a line color has been chosen.
                /// </summary>
                public Color lineColor = Color.Empty;
                public LineStyle lineStyle = new LineStyle();
                public BarStyle barStyle = new BarStyle();
            }


            /// <summary>
            /// 보조지표 타입 딕셔너리를 생성한다{인디케이터 설명 : 인디케이터 타입}
            /// </summary>
            public static Dictionary<String, INDICATOR_TYPE> indicatorTypeToDictionary()
            {
                // Returns all 35 indicator types keyed by their description text. A duplicated
                // description would make ToDictionary throw instead of overwriting an entry.
                return Enum.GetValues(typeof(INDICATOR_TYPE))
                  .Cast<INDICATOR_TYPE>()
                  .ToDictionary(x => Enumerations.GetEnumDescription(x), x => x);
            }


            /// <summary>
            /// Deep Copy
            /// </summary>
            public object Clone()
            {
                // Builds a new Indicator and copies each nested object so that edits to the
                // clone's styles, parameters or constant lines do not reach this instance.
                // customIndicatorName is copied along with indicatorType.
                MODEL_SubIndicator.Indicator clone = new MODEL_SubIndicator.Indicator();
                // Value fields are copied directly; an enum and a string reference behave as
                // copies because neither can be changed in place.
                clone.indicatorType = this.indicatorType;
                clone.customIndicatorName = this.customIndicatorName;

                clone.Indicators = new List<MODEL_SubIndicator.Indicator.IndicatorData>();

                foreach (var item in this.Indicators)
                {
                    // Each entry gets new LineStyle and BarStyle objects with their fields copied
                    // one by one. The values list is copied with ConvertAll, and null stays null.
                    // The series reference is assigned, not copied, so both instances point to the
                    // same chart Series.
                    clone.Indicators.Add(new MODEL_SubIndicator.Indicator.IndicatorData()
                    {
                        visibled = item.visibled,
                        seriesName = item.seriesName,
                        series = item.series,
                        values = item.values?.ConvertAll(x => x),
                        viewType = item.viewType,
                        lineColor = item.lineColor,
                        lineStyle = new MODEL_SubIndicator.Indicator.LineStyle()
                        {
                            lowerColor = item.lineStyle.lowerColor,
                            lowerValue = item.lineStyle.lowerValue,
                            upperColor = item.lineStyle.upperColor,
                            upperValue = item.lineStyle.upperValue,
                            dashType = item.lineStyle.dashType,
                            thickness = item.lineStyle.thickness
                        },
                        barStyle = new MODEL_SubIndicator.Indicator.BarStyle()
                        {
                            upperColor = item.barStyle.upperColor,
                            lowerColor = item.barStyle.lowerColor,
                            compareType = item.barStyle.compareType
                        }
                    });
                }

                // A new dictionary, so adding or removing keys on the clone leaves this instance
                // alone. The value objects are the same references, which for boxed numbers and
                // enums acts as a copy since they cannot be changed in place.
                clone.parameters = new Dictionary<string, object>();

                foreach (var item in this.parameters)
                    clone.parameters.Add(item.Key, item.Value);

                // ToList takes a snapshot of the values into a new BindingList. Edits to the
                // clone's list do not reach this list, and ListChanged handlers attached to the
                // original are not carried over.
                clone.constaintLineStyle = new ConstaintLineStyle()
                {
                    lineValues = new BindingList<double>(this.constaintLineStyle.lineValues.ToList()),
                    color = this.constaintLineStyle.color,
                    dashType = this.constaintLineStyle.dashType,
                    thickness = this.constaintLineStyle.thickness
                };

                // Returned as object for ICloneable, so callers cast it back to Indicator.
                return clone;
            }
        }


    }
}
