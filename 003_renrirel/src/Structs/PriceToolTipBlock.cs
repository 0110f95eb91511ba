/*
 * Holds a tooltip title and three info lines. The constructor leaves all four null.
 */
using renrirel.Libs;

namespace renrirel.Structs
{
	public class PriceToolTipBlock
	{
		public string title { get; set; }
		public string info1 { get; set; }
		public string info2 { get; set; }
		public string info3 { get; set; }

		public PriceToolTipBlock()
		{
		}
	}
}
