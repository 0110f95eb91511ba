/*
 * Change-notifying record holding a time, price, diff, vol and an integer cheBidAsk. Each setter
 * stores the value and calls OnPropertyChanged with the property name, so bindings refresh on
 * every assignment.
 */
using renrirel.Libs;
using System;

namespace renrirel.Structs
{
	public class CHEGYEOL : NotifyClass
	{
		private DateTime _time { get; set; }
		public DateTime time { get => _time; set { _time = value; OnPropertyChanged(nameof(time)); } }

		private double _price { get; set; }
		public double price { get => _price; set { _price = value; OnPropertyChanged(nameof(price)); } }

		private double _diff { get; set; }
		public double diff { get => _diff; set { _diff = value; OnPropertyChanged(nameof(diff)); } }

		private double _vol { get; set; }
		public double vol { get => _vol; set { _vol = value; OnPropertyChanged(nameof(vol)); } }

		private int _cheBidAsk { get; set; }
		public int cheBidAsk { get => _cheBidAsk; set { _cheBidAsk = value; OnPropertyChanged(nameof(cheBidAsk)); } }
	}
}
