/*
 * Lists the bull/bear sub-indicator kinds and holds the settings for one of them. A kind's
 * Description text is both its indicatorName and its key in subIndicatorsToDictionary.
 * getDefaultParameters seeds an Indicator's parameters, which getSubIndicatorData passes with the
 * CPS list to Module.SubIndicator to get a list of nullable bool values.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;

namespace renrirel.Model
{
    public class MODEL_SubIndicatorBullBear
    {
        public enum INDICATOR_TYPE
        {
            [Description("CCI과매수과매도")] CCI_BULLBEAR,
        }

        /// <summary>
        /// ToDictionary throws ArgumentException if two kinds share the same description.
        /// </summary>
        public static Dictionary<string, INDICATOR_TYPE> subIndicatorsToDictionary()
        {
            return Enum.GetValues(typeof(INDICATOR_TYPE))
                  .Cast<INDICATOR_TYPE>()
                  .ToDictionary(x => Module.Enumerations.GetEnumDescription(x), x => x);
        }

        [Serializable]
        public class Indicator
        {
            public INDICATOR_TYPE indicatorType = INDICATOR_TYPE.CCI_BULLBEAR;
            public string customIndicatorName;

            public string indicatorName
            {
                get { return Module.Enumerations.GetEnumDescription(indicatorType); }
            }

            public Dictionary<string, object> parameters = new Dictionary<string, object>();

            /// <summary>
            /// Not serialized, and deserialization doesn't run field initializers, so an Indicator
            /// loaded through BinaryFormatter has null here rather than an empty list.
            /// </summary>
            [NonSerialized]
            public List<bool?> values = new List<bool?>();

            public System.Drawing.Color bullColor = System.Drawing.Color.FromArgb(255, 229, 219);
            public System.Drawing.Color bearColor = System.Drawing.Color.FromArgb(230, 249, 255);

            /// <summary>
            /// Copies the kind, both colors and a new parameters dictionary that holds the same
            /// value references. customIndicatorName and values are not copied, so the clone has a
            /// null name and an empty values list.
            /// </summary>
            public object Clone()
            {
                Indicator indicator = new Indicator();

                indicator.indicatorType = this.indicatorType;

                indicator.parameters = new Dictionary<string, object>();
                foreach (KeyValuePair<string, object> pair in this.parameters) indicator.parameters.Add(pair.Key, pair.Value);

                indicator.bullColor = this.bullColor;
                indicator.bearColor = this.bearColor;

                return indicator;
            }
        }

        /// <summary>
        /// Builds a new dictionary on each call, so callers may edit it. CCI_BULLBEAR gets a single
        /// "period" entry of 20, and a kind with no case gets an empty dictionary.
        /// </summary>
        public static Dictionary<string, object> getDefaultParameters(INDICATOR_TYPE chartType)
        {
            Dictionary<string, object> parameters = new Dictionary<string, object>();

            switch (chartType)
            {
                case INDICATOR_TYPE.CCI_BULLBEAR:
                    {
                        parameters.Add("period", 20);
                    }
                    break;
            }

            return parameters;
        }

        /// <summary>
        /// A kind with no case returns null instead of a list.
        /// </summary>
        public static List<bool?> getSubIndicatorData(List<Structs.CODE_INFO> CPS, INDICATOR_TYPE chartType, Dictionary<string, object> parameters)
        {
            List<bool?> values = null;

            switch (chartType)
            {
                case INDICATOR_TYPE.CCI_BULLBEAR:
                    values = Module.SubIndicator.CCI_BullBear(CPS, parameters);
                    break;
            }

            return values;
        }
    }
}
