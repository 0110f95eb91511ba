/*
 * Keeps the last three price points in a sliding window and tests whether the middle point is a
 * turning point. Add drops the oldest point once three are held.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace renrirel.Structs
{
	public class IF_CIRCLE3
	{
		public List<IF_POINT> list { get; set; } = new List<IF_POINT>();

		public void Add(IF_POINT newIFP)
		{
			if (list.Count == 3)
				list.RemoveAt(0);
			list.Add(newIFP);
		}
		public void Add(double price, int index)
		{
			Add(new IF_POINT() { pointPrice = price, pointIndex = index });
		}
		public void Add(DateTime datetime, double price, int index)
		{
			Add(new IF_POINT() { pointDateTime = datetime, pointPrice = price, pointIndex = index });
		}

		/// <summary>
		/// GetUPPoint and GetDNPoint both return the middle point, and throw with fewer than two
		/// points.
		/// </summary>
		public IF_POINT GetUPPoint()
		{
			return list[1];
		}
		public IF_POINT GetDNPoint()
		{
			return list[1];
		}

		public IF_POINT GetLastPoint()
		{
			return list.Last(); 
		}

		/// <summary>
		/// True when the middle price is a trough: 10, 8, 9 passes, while 10, 8, 8 fails because
		/// the last price must rise.
		/// </summary>
		public bool CheckUP()
		{
			if(list.Count == 3)
			{
				if (list[0].pointPrice >= list[1].pointPrice &&
					list[1].pointPrice < list[2].pointPrice)
				{
					return true;
				}
			}
			return false;
		}

		public bool CheckDN()
		{
			if (list.Count == 3)
			{
				if (list[0].pointPrice <= list[1].pointPrice &&
					list[1].pointPrice > list[2].pointPrice)
				{
					return true;
				}
			}
			return false;
		}

		public bool Contain(int index)
		{
			return list.Where(x => x.pointIndex == index).ToArray().Length == 0 ;
		}
	}
}
