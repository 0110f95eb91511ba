/*
 * One chart point with a price, a date-time and an integer index. Both two-argument constructors
 * set date and price, leaving pointIndex at 0.
 */
using System;

namespace renrirel.Structs
{
	public class IF_POINT
	{
		public double pointPrice { get; set; }
		public DateTime pointDateTime { get; set; }
		public int pointIndex { get; set; }

		public IF_POINT()
		{
		}
		public IF_POINT(double price, DateTime dt)
		{
			this.pointDateTime = dt;
			this.pointPrice = price;
		}
		public IF_POINT(DateTime dt, double price)
		{
			this.pointDateTime = dt;
			this.pointPrice = price;
		}
	}
}
