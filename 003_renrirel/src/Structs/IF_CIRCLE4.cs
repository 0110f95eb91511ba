/*
 * Keeps up to four price points and compares the second point's price with the fourth's. Add drops
 * the oldest point once four are held. Every Check method returns false until four points exist,
 * and also when those two prices are equal. RefreshHeadPoint keeps the last two points so the
 * window can refill.
 */
using System;
using System.Collections.Generic;

namespace renrirel.Structs
{
	class IF_CIRCLE4
	{
		public List<IF_POINT> list { get; set; } = new List<IF_POINT>();
		public int Count { get => list.Count ;}

		public void Add(IF_POINT newIFP)
		{
			if (list.Count == 4)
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
		/// CheckUP_Dash and CheckDN_Dot both test list[1] &lt; list[3]. CheckUP_Dot and
		/// CheckDN_Dash both test list[1] &gt; list[3].
		/// </summary>
		public bool CheckUP_Dash()
		{
			if (list.Count == 4)
			{
				if (list[1].pointPrice < list[3].pointPrice)
				{
					return true;
				}
			}
			return false;
		}
		public bool CheckUP_Dot()
		{
			if (list.Count == 4)
			{
				if (list[1].pointPrice > list[3].pointPrice)
				{
					return true;
				}
			}
			return false;
		}

		public bool CheckDN_Dash()
		{
			if (list.Count == 4)
			{
				if (list[1].pointPrice > list[3].pointPrice)
				{
					return true;
				}
			}
			return false;
		}
		public bool CheckDN_Dot()
		{
			if (list.Count == 4)
			{
				if (list[1].pointPrice < list[3].pointPrice)
				{
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// Needs four points: [a, b, c, d] becomes [c, d].
		/// </summary>
		public void RefreshHeadPoint()
		{
			list[0] = list[2];
			list[1] = list[3];
			list.RemoveRange(2, 2);
		}
		public IF_POINT GetPoint1()
		{
			return list[0];
		}
		public IF_POINT GetPoint2()
		{
			return list[2];
		}
		public IF_POINT GetDNPoint1()
		{
			return list[0];
		}
		public IF_POINT GetDNPoint2()
		{
			return list[2];
		}

		/// <summary>
		/// Inserts at position i without the four-point trim that Add applies, and leaves
		/// pointDateTime at its default.
		/// </summary>
		internal void Insert(int i, double mean, int j)
		{
			list.Insert(i, new IF_POINT() { pointPrice = mean, pointIndex = j });
		}
	}
}
