/*
 * Chart axis label formatter that prints numeric values with two decimals: 3.14159 becomes 3.14.
 */
using DevExpress.Charts.Native;
using DevExpress.XtraCharts;
using System;

namespace renrirel.Structs
{
	public class AxisLabelYFormatter_F2 : IAxisLabelFormatter
	{
		public string GetAxisLabelText(object axisValue)
		{
			return Convert.ToString($"{axisValue:F2}");
		}
	}
}
