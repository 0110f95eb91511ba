/*
 * Pairs a DevExpress chart series with an argument string for one point.
 */
using DevExpress.XtraCharts;

namespace renrirel.Model
{
    public class MODEL_IndicatorAddPointTemporary
    {
        public Series Series;
        public string Argument;
    }
}
