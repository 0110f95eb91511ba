/*
 * Reads a simple INI text file into a dictionary of named sections, each holding key to text-value
 * pairs, and writes it back to the same path. The constructor parses the whole file once; after
 * that every read and write goes through the in-memory sections, and nothing reaches disk until
 * Save. Reading an unknown section creates an empty one, and reading an unknown key gives a value
 * whose text is null. The typed readers and implicit conversions on IniValue keep numbers in
 * invariant culture, so what is saved parses back the same on any system locale.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;

namespace renrirel.Libs
{
    /// <summary>
    /// An INI file ("[SECTION]" lines, then "KEY=VALUE" lines) read from and saved back to one path:
    /// ini["SET"]["ISMDI"] = true; ini.Save(FileMode.Create). Missing sections and keys read as empty.
    /// </summary>
    public class IniFile
    {
        /// <summary>
        /// Section names are matched exactly and case-sensitively; the empty name holds keys that
        /// appear before the first header.
        /// </summary>
        readonly Dictionary<string, IniSection> _sections = new Dictionary<string, IniSection>();
        public string Path { get; }

        public IniFile(string path)
        {
            Path = path;
            // A missing file leaves the sections empty; Save creates the file later.
            if (!File.Exists(path)) return;
            IniSection section = this[""];
            foreach (string raw in File.ReadAllLines(path, Encoding.UTF8))
            {
                string line = raw.Trim();
                // Blank lines and ';' or '#' comment lines are dropped, so Save does not write
                // them back.
                if (line.Length == 0 || line[0] == ';' || line[0] == '#') continue;
                // "[ SET ]" selects "SET", and a repeated header adds to the same section. A key
                // line splits at its first '=', so "A=b=c" gives key "A" and value "b=c". A line
                // starting with '=' is skipped, and a repeated key keeps the last value.
                if (line[0] == '[' && line.EndsWith("]"))
                    section = this[line.Substring(1, line.Length - 2).Trim()];
                else if (line.IndexOf('=') > 0)
                    section[line.Substring(0, line.IndexOf('=')).Trim()] = line.Substring(line.IndexOf('=') + 1).Trim();
            }
        }

        public IniSection this[string section]
        {
            get
            {
                // A read adds the section if it is missing, so callers can chain ini["X"]["Y"]
                // without null checks.
                if (!_sections.TryGetValue(section, out IniSection s)) _sections[section] = s = new IniSection();
                return s;
            }
        }

        /// <summary>Writes every section to the file it was loaded from.</summary>
        public void Save(FileMode mode)
        {
            var sb = new StringBuilder();
            foreach (var s in _sections)
            {
                // Sections that were only read and never given keys are left out. The unnamed
                // section is written without a header, so it stays at the top only when it comes
                // first.
                if (s.Value.Count == 0) continue;
                if (s.Key.Length > 0) sb.Append('[').Append(s.Key).Append("]\n");
                foreach (var kv in s.Value) sb.Append(kv.Key).Append('=').Append(kv.Value.Value).Append('\n');
            }
            // Creates the target folder first, so the FileStream open does not fail on a missing
            // directory.
            string dir = System.IO.Path.GetDirectoryName(System.IO.Path.GetFullPath(Path));
            Directory.CreateDirectory(dir);
            // The mode goes straight to FileStream: Create replaces the old content. The writer
            // uses UTF-8 without a byte-order mark.
            using (var fs = new FileStream(Path, mode, FileAccess.Write))
            using (var w = new StreamWriter(fs, new UTF8Encoding(false)))
                w.Write(sb.ToString());
        }
    }

    public class IniSection : Dictionary<string, IniValue>
    {
        public new IniValue this[string key]
        {
            // Unlike IniFile's indexer, a missing key is not added; the default IniValue carries a
            // null Value.
            get { return TryGetValue(key, out IniValue v) ? v : default(IniValue); }
            set { base[key] = value; }
        }
    }

    /// <summary>One value as text; the To* readers give the default when it is missing or unreadable.</summary>
    public struct IniValue
    {
        readonly string _value;
        /// <summary>Null for a key the file does not hold (PageSub_Filter tests for null).</summary>
        public string Value => _value;
        public IniValue(string value) { _value = value; }

        public bool ToBool(bool def = false)
        {
            // bool.TryParse accepts "true" or "False" in any case. After it, "1" and "0" are
            // accepted, and anything else, including null or "yes", gives def.
            if (bool.TryParse(Value, out bool b)) return b;
            if (Value == "1") return true;
            if (Value == "0") return false;
            return def;
        }

        /// <summary>
        /// Parsing is invariant and integer-only: "-5" gives -5, while "1,000", "2.5" and values
        /// beyond int range give def.
        /// </summary>
        public int ToInt(int def = 0) =>
            int.TryParse(Value, NumberStyles.Integer, CultureInfo.InvariantCulture, out int i) ? i : def;

        /// <summary>
        /// Float style with the invariant culture reads "1.5" the same on every locale; "1,5" fails
        /// and gives def.
        /// </summary>
        public double ToDouble(double def = 0) =>
            double.TryParse(Value, NumberStyles.Float, CultureInfo.InvariantCulture, out double d) ? d : def;

        public override string ToString() => Value;

        public static implicit operator IniValue(string s) => new IniValue(s);
        public static implicit operator IniValue(bool b) => new IniValue(b ? "true" : "false");
        public static implicit operator IniValue(int i) => new IniValue(i.ToString(CultureInfo.InvariantCulture));
        public static implicit operator IniValue(long l) => new IniValue(l.ToString(CultureInfo.InvariantCulture));
        public static implicit operator IniValue(double d) => new IniValue(d.ToString("R", CultureInfo.InvariantCulture));
    }
}
