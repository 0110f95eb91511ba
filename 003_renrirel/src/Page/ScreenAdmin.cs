/*
 * Keeps the layout record for every screen under every mark and persists the saved part of it to
 * systems/screeninfo.json under the application root. The constructor fills one ScreenInfo per
 * screen name per mark with fixed default styles. It then calls Load, which overlays values from
 * the file as savedScreenStyle; records the file does not cover keep a null saved style and carry
 * only their defaults. Callers look records up by mark and name and change the returned objects in
 * place. They then call Save, which writes every record that has a saved style back as a JSON
 * "layout" array.
 */
using CommonControlLibrary;
using renrirel.PageScreen;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;


namespace renrirel.Page
{
    public class ScreenAdmin
    {
        /// <summary>
        /// Inclusive range of marks built by the constructor; with 1 and 8 it creates 8 × 10 = 80
        /// records. Both values are read only during construction, so changing them later adds or
        /// removes no records from an existing instance.
        /// </summary>
        public static int MARK_MIN { get; set; } = 1;
        public static int MARK_MAX { get; set; } = 8;
        /// <summary>
        /// Flat list of every record; mark plus name identifies one entry, and lookups return the
        /// first match.
        /// </summary>
        private List<ScreenInfo> screenInfos { get; set; }
        public ScreenAdmin()
        {
            screenInfos = new List<ScreenInfo>();
            // Each mark gets the same ten screens with identical defaults, all docked, visible and
            // Normal, with zindex running 0 to 9 in the order they are added. For example, mark 3
            // gets ten records that differ from mark 1's only in their mark.
            for (int mark = MARK_MIN; mark <= MARK_MAX; mark++)
            {
                screenInfos.Add(new ScreenInfo
                {
                    mark = mark,
                    name = "발굴",
                    defaultScreenStyle = new ScreenStyle
                    {
                        position = new Point(0, 0),
                        size = new Size(915, 541),
                        zindex = 0,
                        dock = true,
                        state = FormWindowState.Normal,
                        visible = true,
                    },
                });
                screenInfos.Add(new ScreenInfo
                {
                    mark = mark,
                    name = "GT전략",
                    defaultScreenStyle = new ScreenStyle
                    {
                        position = new Point(0, 0),
                        size = new Size(925, 541),
                        zindex = 1,
                        dock = true,
                        state = FormWindowState.Normal,
                        visible = true,
                    },
                });
                screenInfos.Add(new ScreenInfo
                {
                    mark = mark,
                    name = "주식차트",
                    defaultScreenStyle = new ScreenStyle
                    {
                        position = new Point(810, 0),
                        size = new Size(1084, 660),
                        zindex = 2,
                        dock = true,
                        state = FormWindowState.Normal,
                        visible = true,
                    },
                });
                screenInfos.Add(new ScreenInfo
                {
                    mark = mark,
                    name = "업종차트",
                    defaultScreenStyle = new ScreenStyle
                    {
                        position = new Point(810, 200),
                        size = new Size(1084, 660),
                        zindex = 3,
                        dock = true,
                        state = FormWindowState.Normal,
                        visible = true,
                    },
                });
                screenInfos.Add(new ScreenInfo
                {
                    mark = mark,
                    name = "주문",
                    defaultScreenStyle = new ScreenStyle
                    {
                        position = new Point(815, 540),
                        size = new Size(1100, 430),
                        zindex = 4,
                        dock = true,
                        state = FormWindowState.Normal,
                        visible = true,
                    },
                });
                screenInfos.Add(new ScreenInfo
                {
                    mark = mark,
                    name = "관심",
                    defaultScreenStyle = new ScreenStyle
                    {
                        position = new Point(0, 542),
                        size = new Size(766, 405),
                        zindex = 5,
                        dock = true,
                        state = FormWindowState.Normal,
                        visible = true,
                    },
                });
                screenInfos.Add(new ScreenInfo
                {
                    mark = mark,
                    name = "재무",
                    defaultScreenStyle = new ScreenStyle
                    {
                        position = new Point(754, 544),
                        size = new Size(1136, 405),
                        zindex = 6,
                        dock = true,
                        state = FormWindowState.Normal,
                        visible = true,
                    },
                });
                screenInfos.Add(new ScreenInfo
                {
                    mark = mark,
                    name = "알림",
                    defaultScreenStyle = new ScreenStyle
                    {
                        position = new Point(815, 624),
                        size = new Size(678, 322),
                        zindex = 7,
                        dock = true,
                        state = FormWindowState.Normal,
                        visible = true,
                    },
                });
                screenInfos.Add(new ScreenInfo
                {
                    mark = mark,
                    name = "분할정보",
                    defaultScreenStyle = new ScreenStyle
                    {
                        position = new Point(876, 544),
                        size = new Size(1026, 405),
                        zindex = 8,
                        dock = true,
                        state = FormWindowState.Normal,
                        visible = true,
                    },
                });
                screenInfos.Add(new ScreenInfo
                {
                    mark = mark,
                    name = "로그",
                    defaultScreenStyle = new ScreenStyle
                    {
                        position = new Point(807, 610),
                        size = new Size(909, 278),
                        zindex = 9,
                        dock = true,
                        state = FormWindowState.Normal,
                        visible = true,
                    },
                });
            }
            // Load runs after every default record exists, because it only fills entries it can
            // find with GetScreenInfo; a file error thrown by Load escapes the constructor as a
            // "Read File Exception".
            Load();
        }
        
        /// <summary>
        /// Returns the first record with this mark and name, or null when none matches, e.g. a name
        /// not among the ten or a mark outside the range built at construction.
        /// </summary>
        public ScreenInfo GetScreenInfo(int mark, string name)
        {
            return screenInfos.Where(x => x.mark == mark && x.name == name).ToArray().FirstOrDefault();
        }
        /// <summary>
        /// Returns a new list, but its elements are the stored ScreenInfo objects themselves, so
        /// edits made through it are what Save later writes.
        /// </summary>
        public List<ScreenInfo> GetScreenInfosByMark(int mark)
        {
            return screenInfos.Where(x => x.mark == mark).ToList();
        }


        /// <summary>
        /// Overlays saved styles from the file onto matching records. A missing folder, a missing
        /// file or an empty file leaves every record on its defaults without error.
        /// </summary>
        public void Load()
        {
            try
            {
                string path = CommonControlLibrary.Utils.GetRoot() + "\\systems";
                if (!Directory.Exists(path)) return;

                string file_path = path + @"/screeninfo.json";
                if (!File.Exists(file_path)) return;
                string json_str = File.ReadAllText(file_path);
                if (string.IsNullOrEmpty(json_str)) return; // 데이터가 하나도 없다면 pass

                JArray jarray = null;
                JObject obj = null;
                // Only parsing and reading the "layout" array are guarded here: a malformed file,
                // or one whose layout cannot be turned into an array, is logged and loading stops
                // with no record changed.
                try
                {
                    obj = JObject.Parse(json_str);
                    jarray = JArray.FromObject(obj["layout"]);
                }
                catch (Exception ex)
                {
                    CommonControlLibrary.Utils.WriteSystemLogToLocal(ex.ToString());
                    return;
                }

                foreach (JToken item in jarray)
                {
                    // A missing mark or name makes the entry unusable and it is skipped; a stored
                    // mark of -1 is treated the same as a missing one. An entry whose mark/name
                    // pair has no record is skipped too.
                    int mark = item["mark"] != null ? item["mark"].ToObject<int>() : -1;
                    string name = item["name"] != null ? item["name"].ToObject<string>() : "";
                    if(mark == -1 || string.IsNullOrEmpty(name)) continue;

                    var info = GetScreenInfo(mark, name);
                    if (info == null) continue;
                    // Each missing field falls back to the record's default: an entry holding only
                    // mark, name and "x": 50 for the first screen yields position (50, 0) and size
                    // 915x541. A field of the wrong type makes ToObject throw, which the outer
                    // catch rethrows, leaving earlier entries applied and later ones unread.
                    int x = item["x"] != null ? item["x"].ToObject<int>() : info.defaultScreenStyle.position.X;
                    int y = item["y"] != null ? item["y"].ToObject<int>() : info.defaultScreenStyle.position.Y;
                    int w = item["w"] != null ? item["w"].ToObject<int>() : info.defaultScreenStyle.size.Width;
                    int h = item["h"] != null ? item["h"].ToObject<int>() : info.defaultScreenStyle.size.Height;
                    // The saved style is created once and then overwritten field by field, so when
                    // the file holds the same mark and name twice, the later entry wins.
                    if (info.savedScreenStyle == null) info.savedScreenStyle = new ScreenStyle();
                    info.savedScreenStyle.position = new Point(x, y);
                    info.savedScreenStyle.size = new Size(w, h);

                    var zindex = item["zindex"] != null ? item["zindex"].ToObject<int>() : info.defaultScreenStyle.zindex;
                    var dock = item["dock"] != null ? item["dock"].ToObject<bool>() : info.defaultScreenStyle.dock;
                    var visible = item["visible"] != null ? item["visible"].ToObject<bool>() : info.defaultScreenStyle.visible;
                    var statestr = item["state"] != null ? item["state"].ToObject<string>() : info.defaultScreenStyle.state.ToString();
                    info.savedScreenStyle.zindex = zindex;
                    info.savedScreenStyle.dock = dock;
                    info.savedScreenStyle.visible = visible;
                    // State is matched by exact enum name; any other text, such as a lowercase
                    // "maximized", becomes Normal.
                    if (statestr == FormWindowState.Maximized.ToString()) info.savedScreenStyle.state = FormWindowState.Maximized;
                    else if (statestr == FormWindowState.Minimized.ToString()) info.savedScreenStyle.state = FormWindowState.Minimized;
                    else info.savedScreenStyle.state = FormWindowState.Normal;
                }
            }
            catch (Exception e)
            {
                // Every other failure, including the type errors above, leaves Load as a new
                // Exception carrying the original exception's text.
                throw new Exception("Read File Exception : " + e.ToString());
            }
        }


        /// <summary>
        /// Writes only records that have a saved style; records still on defaults are left out of
        /// the file, so Load keeps them on defaults next time. The whole file is rewritten on each
        /// call.
        /// </summary>
        public void Save()
        {
            try
            {
                var path = CommonControlLibrary.Utils.GetRoot() + @"/systems";
                // The folder and an empty file are created first when missing; the StreamWriter
                // below then replaces the file's contents rather than appending to them.
                if (!Directory.Exists(path)) Directory.CreateDirectory(path);
                string file_path = path + @"/screeninfo.json";
                if (!File.Exists(file_path)) File.Create(file_path).Close();

                JObject newObj = new JObject();
                JArray jarray = new JArray();
                foreach (var screenInfo in screenInfos)
                {
                    if (screenInfo.savedScreenStyle == null) continue;
                    JObject jobject = new JObject();
                    jobject["mark"] = screenInfo.mark;
                    jobject["name"] = screenInfo.name;
                    // Negative coordinates are stored as 0, so a position of (-8, 120) is written
                    // as x 0, y 120, while size is written unchanged. The in-memory record keeps
                    // its negative value.
                    jobject["x"] = screenInfo.savedScreenStyle.position.X < 0 ? 0 : screenInfo.savedScreenStyle.position.X;
                    jobject["y"] = screenInfo.savedScreenStyle.position.Y < 0 ? 0 : screenInfo.savedScreenStyle.position.Y;
                    jobject["w"] = screenInfo.savedScreenStyle.size.Width;
                    jobject["h"] = screenInfo.savedScreenStyle.size.Height;

                    jobject["zindex"] = screenInfo.savedScreenStyle.zindex;
                    jobject["dock"] = screenInfo.savedScreenStyle.dock;
                    jobject["visible"] = screenInfo.savedScreenStyle.visible;
                    // State is stored by its enum name, matching the exact string comparison in
                    // Load.
                    jobject["state"] = screenInfo.savedScreenStyle.state.ToString();

                    jarray.Add(jobject);
                }
                newObj["layout"] = jarray;

                using (StreamWriter file = new StreamWriter(file_path))
                {
                    file.Write(newObj.ToString());
                }
            }
            catch (Exception e)
            {
                // Any I/O or JSON error is rethrown as a new Exception with the original text, so
                // a failed save reaches the caller.
                throw new Exception("Write File Exception : " + e.ToString());
            }
        }
    }
}
