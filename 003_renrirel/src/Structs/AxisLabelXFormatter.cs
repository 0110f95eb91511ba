/*
 * Chart axis label formatter that prints each axis value as a date in the _formatX pattern.
 */
using DevExpress.Charts.Native;
using DevExpress.XtraCharts;
using System;

namespace renrirel.Structs
{
	public class AxisLabelXFormatter : IAxisLabelFormatter
	{
		public string _formatX { get; set; } = "yyyy-MM-dd";

		public string GetAxisLabelText(object axisValue)
		{
			// Null values, or values whose text is empty, are returned as strings without date
			// parsing.
			if (axisValue != null && !string.IsNullOrEmpty(axisValue.ToString()))
			{
				return Convert.ToDateTime(axisValue).ToString(_formatX);
			}
			else
				return Convert.ToString(axisValue);
		}
	}
}
