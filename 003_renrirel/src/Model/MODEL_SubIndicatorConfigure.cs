/*
 * Keeps every user's indicator defaults, custom indicators and saved chart layouts in one static
 * dictionary keyed by GetKey(userId, fileName). It persists that whole dictionary with
 * BinaryFormatter to a file under CommonControlLibrary.Utils.GetRoot(). loadConfigure replaces the
 * dictionary from disk. Each get/put/remove accessor then looks up the Configure for its key, and
 * creates and registers an empty one when the key is absent. Getters change only memory, while
 * most mutators end by calling saveConfigure, which rewrites the entire dictionary, not just the
 * caller's entry, to the named file. The nested Serializable classes define the stored shape:
 * Configure holds per-key settings, ChartInfo identifies a chart and ChartState holds its layout
 * and drawings.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Timers;
using System.Windows.Forms;
using System.Runtime.Serialization.Formatters.Binary;
using DevExpress.XtraCharts;
using System.Drawing;

namespace renrirel.Model
{
    public static class MODEL_SubIndicatorConfigure
    {
        /// <summary>
        /// The whole persisted store. loadConfigure replaces it as a unit and saveConfigure writes
        /// it as a unit, and any accessor given an unseen key adds an empty Configure to it.
        /// </summary>
        static Dictionary<string, Configure> userConfigure = new Dictionary<string, Configure>();

        /// <summary>
        /// One sub-indicator pane as saved in a ChartState: its DevExpress size mode and size, plus
        /// the indicator shown in it.
        /// </summary>
        [Serializable]
        public class SubIndicatorStatus
        {
            public PaneSizeMode paneSizeMode;
            public double paneSize;
            public MODEL_SubIndicator.Indicator indicator;
        }

        /// <summary>
        /// Pairs a constant line with the index of its pane; the index is nullable, so null is
        /// stored as its own value.
        /// </summary>
        [Serializable]
        public class ConstaintLineStatus
        {
            public int? paneIndex;
            public MODEL_ConstantLine constantLine;
        }

        /// <summary>
        /// A text annotation's saved placement: pane index, X axis value kept as a string, Y axis
        /// value as a double, angle and connector length, together with its MODEL_TextAnnotation.
        /// </summary>
        [Serializable]
        public class TextAnnotationStatus
        {
            public int? paneIndex;
            public string axisValueX;
            public double axisValueY;
            public double angle;
            public double connectorLength;
            public MODEL_TextAnnotation annotation;
        }

        /// <summary>
        /// Everything restorable for one chart: the visible X range stored as objects, default pane
        /// sizing, the sub-indicator panes, an optional bull/bear indicator (null when there is
        /// none) and the drawn lines, annotations and price infos.
        /// </summary>
        [Serializable]
        public class ChartState
        {
            public object minValueX;
            public object maxValueX;
            public PaneSizeMode defaultPaneSizeMode;
            public double defaultPaneSize;
            public List<SubIndicatorStatus> subIndicatorStatus = new List<SubIndicatorStatus>();
            public MODEL_SubIndicatorBullBear.Indicator bullbearIndicator = null;
            public List<ConstaintLineStatus> constantLines = new List<ConstaintLineStatus>();
            public List<MODEL_TrendLine> trendLines = new List<MODEL_TrendLine>();
            public List<TextAnnotationStatus> textAnnotations = new List<TextAnnotationStatus>();
            public List<MODEL_PriceInfo> priceInfos = new List<MODEL_PriceInfo>();
        }

        /// <summary>
        /// getChartInfo and putChartInfo match charts on stockCode, chartType and chartTick. On a
        /// match, putChartInfo replaces only state.
        /// </summary>
        [Serializable]
        public class ChartInfo
        {
            public bool loadStockCode = false;
            public string stockCode = null;
            public string chartType;
            public string chartTick;
            public ChartState state = new ChartState();
        }

        /// <summary>
        /// Settings for one key: default and named custom indicators of both kinds, chart layouts
        /// in two stores (a list matched by chart identity and a dictionary keyed by title), and
        /// default drawing options. Loaded instances are built without running these initializers,
        /// which is why several accessors replace a null collection before using it.
        /// </summary>
        [Serializable]
        public class Configure
        {
            public Dictionary<MODEL_SubIndicator.INDICATOR_TYPE, MODEL_SubIndicator.Indicator> saveDefaultIndicators = new Dictionary<MODEL_SubIndicator.INDICATOR_TYPE, MODEL_SubIndicator.Indicator>();
            public Dictionary<MODEL_SubIndicatorBullBear.INDICATOR_TYPE, MODEL_SubIndicatorBullBear.Indicator> saveDefaultBullBearIndicators = new Dictionary<MODEL_SubIndicatorBullBear.INDICATOR_TYPE, MODEL_SubIndicatorBullBear.Indicator>();
            public Dictionary<string, MODEL_SubIndicator.Indicator> customIndicators = new Dictionary<string, MODEL_SubIndicator.Indicator>();
            public Dictionary<string, MODEL_SubIndicatorBullBear.Indicator> customBullBearIndicators = new Dictionary<string, MODEL_SubIndicatorBullBear.Indicator>();
            public List<ChartInfo> chartInfo = new List<ChartInfo>();
            public Dictionary<string, ChartInfo> custCharts = new Dictionary<string, ChartInfo>();

            /// <summary>
            /// Defaults for new drawings. loadConfigure resets defaultColor, defaultTickness and
            /// defaultDashStyle when they hold their type's zero value.
            /// </summary>
            public bool defaultTrendLineExpandLeft = false;
            public bool defaultTrendLineExpandRight = false;
            public bool defaultTextShowing = true;
            public System.Drawing.Color defaultColor = System.Drawing.Color.Blue;
            public int defaultTickness = 1;
            public DashStyle defaultDashStyle = DashStyle.Solid;
        }

        /// <summary>
        /// Reads GetRoot() plus a backslash plus the file name and returns true on success, with
        /// the deserialized dictionary replacing userConfigure. A missing file returns false. A
        /// read or cast failure is printed to the console and also returns false. In both false
        /// cases the previous in-memory store stays in place, because the assignment happens only
        /// after deserializing and casting succeed. The FileStream is opened before the try, so an
        /// exception from opening it reaches the caller.
        /// </summary>
        public static bool loadConfigure(string configureFileName = "indicator.dat")
        {
            string filePath = CommonControlLibrary.Utils.GetRoot() + string.Format(@"\{0}", configureFileName);
            if (File.Exists(filePath) == true)
            {
                Stream openfilestream = new FileStream(filePath, FileMode.Open);
                BinaryFormatter formatter = new BinaryFormatter();
                try
                {
					userConfigure = (Dictionary<string, Configure>)formatter.Deserialize(openfilestream);

					// Loaded entries skip the field initializers, so a value equal to its type's
					// default is replaced with the class default. For example, a thickness of 0
					// becomes 1 and Color.Empty becomes Blue.
					foreach(var item in userConfigure)
					{
						if (item.Value != null)
						{
							if (item.Value.defaultColor == Color.Empty) item.Value.defaultColor = Color.Blue;
							if (item.Value.defaultTickness == 0) item.Value.defaultTickness = 1;
							// A zero dash style also resets defaultTextShowing to true. A stored
							// false for text showing therefore survives only when the dash style
							// is non-zero.
							if (item.Value.defaultDashStyle == 0)
							{
								item.Value.defaultDashStyle = DashStyle.Solid;
								item.Value.defaultTextShowing = true;
							}
						}
					}
                }
                catch (Exception e)
                {
                    Console.WriteLine(e.ToString());
                    openfilestream.Close();
                    return false;
                }
                openfilestream.Close();
                return true;
            }
            return false;
        }

        /// <summary>
        /// Serializes the whole userConfigure, every key and not just the caller's, to GetRoot()
        /// plus the file name; FileMode.Create truncates any existing file. It returns true
        /// whenever it returns. An I/O or serialization exception propagates to the caller,
        /// including through every put and remove method that calls it.
        /// </summary>
        public static bool saveConfigure(string fileName)
        {
            string saveFilePath = CommonControlLibrary.Utils.GetRoot() + string.Format(@"\{0}", fileName);
            Stream savefilestream = new FileStream(saveFilePath, FileMode.Create);
            BinaryFormatter formatter = new BinaryFormatter();
            formatter.Serialize(savefilestream, userConfigure);
            savefilestream.Close();

            return true;
        }

        /// <summary>
        /// Only looks up. Unlike the other accessors, it returns null for an unknown key instead of
        /// registering a new Configure.
        /// </summary>
        public static Configure getConfigure(string userId, string fileName)
        {
            string key = GetKey(userId, fileName);
            if (userConfigure.ContainsKey(key))
                return userConfigure[key];

            return null;
        }

        /// <summary>
        /// Uses the fetch-or-create step shared by every accessor below: an unknown key gets an
        /// empty Configure that exists only in memory until a later save. Returns a clone of the
        /// stored default, so the caller's edits don't alter it, or null when no default is saved.
        /// </summary>
        public static MODEL_SubIndicator.Indicator getDefaultIndicator(string userId, MODEL_SubIndicator.INDICATOR_TYPE indicatorType, string fileName)
        {
            Configure configure = null;
            string key = GetKey(userId, fileName);
            if (userConfigure.ContainsKey(key))
                configure = userConfigure[key];
            else
            {
                configure = new Configure();
                userConfigure.Add(key, configure);
            }

            if (configure.saveDefaultIndicators.ContainsKey(indicatorType))
                return configure.saveDefaultIndicators[indicatorType].Clone() as MODEL_SubIndicator.Indicator;

            return null;
        }

        /// <summary>
        /// Stores the given instance itself, not a copy, so later changes the caller makes to it
        /// also change the stored default. The save writes it to disk immediately.
        /// </summary>
        public static void putDefaultIndicator(string userId, MODEL_SubIndicator.Indicator indicator, string fileName)
        {
            Configure configure = null;
            string key = GetKey(userId, fileName);
            if (userConfigure.ContainsKey(key))
                configure = userConfigure[key];
            else
            {
                configure = new Configure();
                userConfigure.Add(key, configure);
            }

            configure.saveDefaultIndicators[indicator.indicatorType] = indicator;
            saveConfigure(fileName);
        }

        public static MODEL_SubIndicatorBullBear.Indicator getDefaultBullBearIndicator(string userId, MODEL_SubIndicatorBullBear.INDICATOR_TYPE indicatorType, string fileName)
        {
            Configure configure = null;
            string key = GetKey(userId, fileName);
            if (userConfigure.ContainsKey(key))
                configure = userConfigure[key];
            else
            {
                configure = new Configure();
                userConfigure.Add(key, configure);
            }

            // A loaded Configure can hold null here because deserialization skips the field
            // initializer; this check replaces it before ContainsKey is called.
            if (configure.saveDefaultBullBearIndicators == null) configure.saveDefaultBullBearIndicators = new Dictionary<MODEL_SubIndicatorBullBear.INDICATOR_TYPE, MODEL_SubIndicatorBullBear.Indicator>();
            if (configure.saveDefaultBullBearIndicators.ContainsKey(indicatorType))
                return configure.saveDefaultBullBearIndicators[indicatorType].Clone() as MODEL_SubIndicatorBullBear.Indicator;

            return null;
        }

        public static void putDefaultBullBearIndicator(string userId, MODEL_SubIndicatorBullBear.Indicator indicator, string fileName)
        {
            Configure configure = null;
            string key = GetKey(userId, fileName);
            if (userConfigure.ContainsKey(key))
                configure = userConfigure[key];
            else
            {
                configure = new Configure();
                userConfigure.Add(key, configure);
            }

            configure.saveDefaultBullBearIndicators[indicator.indicatorType] = indicator;
            saveConfigure(fileName);
        }

        /// <summary>
        /// Returns the live dictionary. Additions or removals made through it change the store but
        /// reach disk only with the next save.
        /// </summary>
        public static Dictionary<string, MODEL_SubIndicator.Indicator> getCustomIndicators(string userId, string fileName)
        {
            Configure configure = null;
            string key = GetKey(userId, fileName);
            if (key != null && userConfigure.ContainsKey(key))
                configure = userConfigure[key];
            else
            {
                configure = new Configure();
                userConfigure.Add(key, configure);
            }

            if (configure.customIndicators == null) configure.customIndicators = new Dictionary<string, MODEL_SubIndicator.Indicator>();
            return configure.customIndicators;
        }

        /// <summary>
        /// Returns a clone, or null when the name is unknown.
        /// </summary>
        public static MODEL_SubIndicator.Indicator getCustomIndicator(string userId, string name, string fileName)
        {
            Configure configure = null;
            string key = GetKey(userId, fileName);
            if (userConfigure.ContainsKey(key))
                configure = userConfigure[key];
            else
            {
                configure = new Configure();
                userConfigure.Add(key, configure);
            }

            if (configure.customIndicators == null) configure.customIndicators = new Dictionary<string, MODEL_SubIndicator.Indicator>();
            if (configure.customIndicators.ContainsKey(name))
                return configure.customIndicators[name].Clone() as MODEL_SubIndicator.Indicator;

            return null;
        }

        /// <summary>
        /// Renames or replaces a named custom indicator. With equal names, the entry is overwritten
        /// or created. With different names, the call returns false without saving if newName is
        /// taken; otherwise it adds newName and then drops oldName. Example: oldName "A", newName
        /// "B", with B absent: B is added with the indicator, A is removed, the file is saved and
        /// true is returned. A null oldName only adds newName.
        /// </summary>
        public static bool putCustomIndicator(string userId, string oldName, string newName, MODEL_SubIndicator.Indicator indicator, string fileName)
        {
            Configure configure = null;
            string key = GetKey(userId, fileName);
            if (userConfigure.ContainsKey(key))
                configure = userConfigure[key];
            else
            {
                configure = new Configure();
                userConfigure.Add(key, configure);
            }

            if (configure.customIndicators == null) configure.customIndicators = new Dictionary<string, MODEL_SubIndicator.Indicator>();

            if (oldName == newName) configure.customIndicators[newName] = indicator;
            else
            {
                if (configure.customIndicators.ContainsKey(newName)) return false;

                configure.customIndicators.Add(newName, indicator);
                if(oldName != null && configure.customIndicators.ContainsKey(oldName)) configure.customIndicators.Remove(oldName);
            }

            saveConfigure(fileName);

            return true;
        }

        /// <summary>
        /// Saves even when the name was absent, so the file is rewritten either way.
        /// </summary>
        public static void removeCustomIndicator(string userId, string name, string fileName)
        {
            Configure configure = null;
            string key = GetKey(userId, fileName);
            if (userConfigure.ContainsKey(key))
                configure = userConfigure[key];
            else
            {
                configure = new Configure();
                userConfigure.Add(key, configure);
            }

            if (configure.customIndicators == null) configure.customIndicators = new Dictionary<string, MODEL_SubIndicator.Indicator>();
            if (configure.customIndicators.ContainsKey(name))
                configure.customIndicators.Remove(name);

            saveConfigure(fileName);
        }

        /// <summary>
        /// Returns the live dictionary; changes made through it reach disk only with the next save.
        /// </summary>
        public static Dictionary<string, MODEL_SubIndicatorBullBear.Indicator> getCustomBullBearIndicators(string userId, string fileName)
        {
            Configure configure = null;
            string key = GetKey(userId, fileName);
            if (userConfigure.ContainsKey(key))
                configure = userConfigure[key];
            else
            {
                configure = new Configure();
                userConfigure.Add(key, configure);
            }

            if (configure.customBullBearIndicators == null) configure.customBullBearIndicators = new Dictionary<string, MODEL_SubIndicatorBullBear.Indicator>();
            return configure.customBullBearIndicators;
        }

        /// <summary>
        /// Unlike getCustomIndicator, this returns the stored instance rather than a clone, so
        /// edits to the result change the saved entry in memory.
        /// </summary>
        public static MODEL_SubIndicatorBullBear.Indicator getCustomBullBearIndicator(string userId, string name, string fileName)
        {
            Configure configure = null;
            string key = GetKey(userId, fileName);
            if (userConfigure.ContainsKey(key))
                configure = userConfigure[key];
            else
            {
                configure = new Configure();
                userConfigure.Add(key, configure);
            }

            if (configure.customBullBearIndicators == null) configure.customBullBearIndicators = new Dictionary<string, MODEL_SubIndicatorBullBear.Indicator>();
            if (configure.customBullBearIndicators.ContainsKey(name))
                return configure.customBullBearIndicators[name];

            return null;
        }

        /// <summary>
        /// Follows the same rename-or-replace rules as putCustomIndicator, applied to the bull/bear
        /// store, including returning false without saving when newName is taken.
        /// </summary>
        public static bool putCustomBullBearIndicator(string userId, string oldName, string newName, MODEL_SubIndicatorBullBear.Indicator indicator, string fileName)
        {
            Configure configure = null;
            string key = GetKey(userId, fileName);
            if (userConfigure.ContainsKey(key))
                configure = userConfigure[key];
            else
            {
                configure = new Configure();
                userConfigure.Add(key, configure);
            }

            if (configure.customBullBearIndicators == null) configure.customBullBearIndicators = new Dictionary<string, MODEL_SubIndicatorBullBear.Indicator>();
            if (oldName == newName) configure.customBullBearIndicators[newName] = indicator;
            else
            {
                if (configure.customBullBearIndicators.ContainsKey(newName)) return false;

                configure.customBullBearIndicators.Add(newName, indicator);
                if (oldName != null && configure.customBullBearIndicators.ContainsKey(oldName)) configure.customBullBearIndicators.Remove(oldName);
            }

            saveConfigure(fileName);

            return true;
        }

        /// <summary>
        /// Like removeCustomIndicator, saves whether or not the name existed.
        /// </summary>
        public static void removeCustomBullBearIndicator(string userId, string name, string fileName)
        {
            Configure configure = null;
            string key = GetKey(userId, fileName);
            if (userConfigure.ContainsKey(key))
                configure = userConfigure[key];
            else
            {
                configure = new Configure();
                userConfigure.Add(key, configure);
            }

            if (configure.customBullBearIndicators == null) configure.customBullBearIndicators = new Dictionary<string, MODEL_SubIndicatorBullBear.Indicator>();
            if (configure.customBullBearIndicators.ContainsKey(name))
                configure.customBullBearIndicators.Remove(name);

            saveConfigure(fileName);
        }

        /// <summary>
        /// Compares stockCode, chartType and chartTick with ==, so a null argument matches a stored
        /// null. When several entries match, the last one added wins; when none match, the result
        /// is null.
        /// </summary>
        public static ChartInfo getChartInfo(string userId, string stockCode, string chartType, string chartTick, string fileName)
        {
            Configure configure = null;
            string key = GetKey(userId, fileName);
            if (userConfigure.ContainsKey(key))
                configure = userConfigure[key];
            else
            {
                configure = new Configure();
                userConfigure.Add(key, configure);
            }

            var chartInfos = configure.chartInfo.Where(x => (x.stockCode == stockCode && x.chartType == chartType && x.chartTick == chartTick)).ToList();
            return chartInfos.LastOrDefault();
        }

        /// <summary>
        /// Updates in place. For the last entry with the same three identifying fields, only state
        /// is replaced, and that entry's other fields, such as loadStockCode, stay as they were.
        /// Otherwise the given object itself is appended. Both paths save, and getChartInfo also
        /// reads the last match, so the two stay consistent.
        /// </summary>
        public static void putChartInfo(string userId, ChartInfo chartInfo, string fileName)
        {
            Configure configure = null;
            string key = GetKey(userId, fileName);
            if (userConfigure.ContainsKey(key))
                configure = userConfigure[key];
            else
            {
                configure = new Configure();
                userConfigure.Add(key, configure);
            }

            var info = configure.chartInfo.Where(x => (x.stockCode == chartInfo.stockCode && x.chartType == chartInfo.chartType && x.chartTick == chartInfo.chartTick)).LastOrDefault();
            if (info != null) info.state = chartInfo.state;
            else configure.chartInfo.Add(chartInfo);

            saveConfigure(fileName);
        }

        /// <summary>
        /// Returns the live title-keyed dictionary. Unlike putCustomSaveList, it doesn't replace a
        /// null one.
        /// </summary>
        public static Dictionary<string, ChartInfo> getCustomSaveList(string userId, string fileName)
        {
            Configure configure = null;
            string key = GetKey(userId, fileName);
            if (userConfigure.ContainsKey(key))
                configure = userConfigure[key];
            else
            {
                configure = new Configure();
                userConfigure.Add(key, configure);
            }

            return configure.custCharts;
        }
        /// <summary>
        /// Combines the two strings' hash codes with XOR and formats the resulting int as text; for
        /// example, hashes 5 and 3 give "6". A null or empty userId gives a null key, which makes
        /// the Dictionary calls in the accessors throw ArgumentNullException. A null fileName with
        /// a non-empty userId throws NullReferenceException. Saved entries are found again only
        /// while string.GetHashCode gives the same values for these strings.
        /// </summary>
        public static string GetKey(string userId, string fileName)
        {
            if (string.IsNullOrEmpty(userId))
            {
                return null;
            }
            return (userId.GetHashCode() ^ fileName.GetHashCode()).ToString();
        }

        /// <summary>
        /// Adds or overwrites the chart stored under title, keeping the given object itself rather
        /// than a copy, then saves.
        /// </summary>
        public static void putCustomSaveList(string userId, string title, ChartInfo chartInfo, string fileName)
        {
            Configure configure = null;
            string key = GetKey(userId, fileName);
            if (userConfigure.ContainsKey(key))
                configure = userConfigure[key];
            else
            {
                configure = new Configure();
                userConfigure.Add(key, configure);
            }

            if (configure.custCharts == null) configure.custCharts = new Dictionary<string, ChartInfo>();
            configure.custCharts[title] = chartInfo;

            saveConfigure(fileName);
        }

        /// <summary>
        /// Moves the entry to newTitle, overwriting any chart already stored there; nothing happens
        /// when the titles match or title is absent. It doesn't call saveConfigure, so the rename
        /// reaches disk only with a later save.
        /// </summary>
        public static void renameCustomSaveList(string userId, string title, string newTitle, string fileName)
        {
            Configure configure = null;
            string key = GetKey(userId, fileName);
            if (userConfigure.ContainsKey(key))
                configure = userConfigure[key];
            else
            {
                configure = new Configure();
                userConfigure.Add(key, configure);
            }

            if (configure.custCharts == null) return;

            if (title != newTitle && configure.custCharts.ContainsKey(title))
            {
                var item = configure.custCharts[title];
                configure.custCharts[newTitle] = item;
                configure.custCharts.Remove(title);
            }
        }

        /// <summary>
        /// A null custCharts returns before saving; otherwise the file is rewritten even when title
        /// was absent.
        /// </summary>
        public static void removeCustomSaveList(string userId, string title, string fileName)
        {
            Configure configure = null;
            string key = GetKey(userId, fileName);
            if (userConfigure.ContainsKey(key))
                configure = userConfigure[key];
            else
            {
                configure = new Configure();
                userConfigure.Add(key, configure);
            }

            if (configure.custCharts == null) return;

            if (configure.custCharts.ContainsKey(title))
                configure.custCharts.Remove(title);

            saveConfigure(fileName);
        }
    }

}
