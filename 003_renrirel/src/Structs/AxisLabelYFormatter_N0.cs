/*
 * Chart axis label formatter that shortens large numbers using the unit text from
 * Utils.GetValueByUnit, shown with thousands separators.
 */
using CommonControlLibrary;
using DevExpress.Charts.Native;
using DevExpress.XtraCharts;
using System;

namespace renrirel.Structs
{
	public class AxisLabelYFormatter_N0 : IAxisLabelFormatter
	{
		public string GetAxisLabelText(object axisValue)
		{
			bool isNumeric = false;

			// A long always takes the unit path. A double does only when its magnitude is at least
			// 1000, so 999.5 prints as is. Other types print unformatted.
			if (axisValue.GetType() == typeof(long))
				isNumeric = true;
			else if (axisValue.GetType() == typeof(double))
			{
				if (Math.Abs(Convert.ToDouble(axisValue)) >= 1000)
					isNumeric = true;
			}

			if(isNumeric)
			{
				string unitKorean = "";
				long divideValue = 0;
				long lvalue = Convert.ToInt64(axisValue);

				Utils.GetValueByUnit(lvalue, ref divideValue, ref unitKorean);

				string text2return = $"{divideValue:N0}{unitKorean}";

				return text2return;
			}
			else
				return Convert.ToString(axisValue);
        }
	}
}
