// Stand-in for DevExpress: edit masks. The settings are stored; the editors read the "mask" and
// "MaskManagerType" entries (numeric masks take digits only, "N0"-style masks set the decimals shown).
using System;
using System.Collections.Generic;

namespace DevExpress.XtraEditors.Mask
{
    public enum MaskType { None, DateTime, DateTimeAdvancingCaret, Numeric, RegEx, Regular, Simple, Custom, TimeSpan }

    public class MaskProperties
    {
        internal event EventHandler Changed;
        string editMask = "";
        public string EditMask { get => editMask; set { editMask = value ?? ""; Changed?.Invoke(this, EventArgs.Empty); } }
        public MaskType MaskType { get; set; }
    }
}

namespace DevExpress.Data.Mask
{
    public class NumericMaskManager { }
    public class DateTimeMaskManager { }
    public class RegExpMaskManager { }
}

namespace DevExpress.Data.Mask.Internal
{
    public class MaskSettings
    {
        readonly Dictionary<string, object> values = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
        internal event EventHandler Changed;
        public void Set(string name, object value) { values[name] = value; Changed?.Invoke(this, EventArgs.Empty); }
        public object Get(string name) => values.TryGetValue(name, out var v) ? v : null;

        /// <summary>The mask text ("mask" entry), or "" when none is set.</summary>
        public string MaskExpression => Get("mask") as string ?? "";
        public bool IsNumeric => Get("MaskManagerType") as Type == typeof(NumericMaskManager);
    }

    public class MaskSettings<T> : MaskSettings { }
}
