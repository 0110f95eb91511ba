/*
 * Bundles up to two constant-line objects, an extra object, a Type, a DevExpress
 * ConstantLineCollection and a timestamp into one record.
 */
using DevExpress.XtraCharts;
using System;

namespace renrirel.Model
{
    public class TempRemoveConstantLine
    {
        public DateTime makeTime { get; set; }
        public object line1 { get; set; }
        public object line2 { get; set; }
        public object etc { get; set; }
        public Type type { get; set; }
        public ConstantLineCollection collection { get; set; }
    }
}
