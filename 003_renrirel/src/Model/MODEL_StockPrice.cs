/*
 * Holds one price bar: an argument string and its open, high, low and close values.
 */
namespace renrirel.Model
{
    public class MODEL_StockPrice
    {
        public string Argument { get; set; }
        public double Open { get; set; }
        public double High { get; set; }
        public double Low { get; set; }
        public double Close { get; set; }
    }
}
