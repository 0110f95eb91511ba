/*
 * Describes one code entry with change notification. CallerMemberName makes each setter report its
 * own property name. The constructors set marketname only for markets 1 and 2, leaving it null
 * otherwise, and derive chosung from codename with Utils.GetChosungString.
 */
using CommonControlLibrary;
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace renrirel.Structs
{
	[Serializable]
    public class MCODE : INotifyPropertyChanged
	{
		private int _market { get; set; }
		public int market { get => _market; set { _market = value; OnPropertyChanged(); } }

		private string _marketname { get; set; }
		public string marketname { get => _marketname; set { _marketname = value; OnPropertyChanged(); } }

		private string _code { get; set; }
		public string code { get => _code; set { _code = value; OnPropertyChanged(); } }

		private string _codename { get; set; }
		public string codename { get => _codename; set { _codename = value; OnPropertyChanged(); } }

		private double _stand { get; set; }
		public double stand { get => _stand; set { _stand = value; OnPropertyChanged(); } }

		private string _chosung { get; set; }
		public string chosung { get => _chosung; set { _chosung = value; OnPropertyChanged(); } }

		/// <summary>
		/// The setters raise PropertyChanged here, before anyone can have subscribed, so these
		/// calls notify no one.
		/// </summary>
		public MCODE(int market, string code, string codename, double stand)
		{
			this.market = market;
			if (market == 1)
				this.marketname = "코스피";
			else if (market == 2)
				this.marketname = "코스닥";

			this.code = code;
			this.codename = codename;
			this.stand = stand;
			this.chosung = Utils.GetChosungString(codename);
		}
		/// <summary>
		/// Same as the four-argument constructor, but leaves stand at 0.
		/// </summary>
		public MCODE(int market, string code, string codename)
		{
			this.market = market;
			if (market == 1)
				this.marketname = "코스피";
			else if (market == 2)
				this.marketname = "코스닥";

			this.code = code;
			this.codename = codename;
			this.chosung = Utils.GetChosungString(codename);
		}

		public event PropertyChangedEventHandler PropertyChanged;
		/// <summary>
		/// Exceptions from subscribers are caught and shown in a message box, so a failing handler
		/// does not make the setter throw.
		/// </summary>
		protected virtual void OnPropertyChanged([CallerMemberName] string caller = null)
		{
			try
			{
				PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(caller));
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.ToString());
			}
		}
	}
}
