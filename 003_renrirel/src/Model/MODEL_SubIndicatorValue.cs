/*
 * One sub-indicator point: a value, a second value and an argument string.
 */
namespace renrirel.Model
{
    public class MODEL_SubIndicatorValue
    {
        public double Value { get; set; }
        public string Argument { get; set; } = string.Empty;
        public double SecondValue { get; set; } = 0;
    }
}
