// Stand-in for DevExpress: format-condition rules (what a grid format rule applies). They store their
// settings; the grid decides when a rule applies.
using DevExpress.Utils;

namespace DevExpress.XtraEditors
{
    public abstract class FormatConditionRuleBase { }

    public abstract class FormatConditionRuleAppearanceBase : FormatConditionRuleBase
    {
        public AppearanceObjectEx Appearance { get; } = new AppearanceObjectEx();
    }

    /// <summary>Highlights a cell for HighlightTime milliseconds after its value changed.</summary>
    public class FormatConditionRuleDataUpdate : FormatConditionRuleAppearanceBase
    {
        public int HighlightTime { get; set; } = 400;
        public string PredefinedName { get; set; } = "";
    }

    /// <summary>Applies its appearance to rows where Expression is true.</summary>
    public class FormatConditionRuleExpression : FormatConditionRuleAppearanceBase
    {
        public string Expression { get; set; } = "";
    }
}
