/*
 * Carries a chart type string, a tick string and a CODE_INFO value together.
 */
using renrirel.Structs;

namespace renrirel.Model
{
    public class MODEL_ChartQueingData
    {
        public string chartType;
        public string chartTick;
        public CODE_INFO codeinfo;
    }
}
