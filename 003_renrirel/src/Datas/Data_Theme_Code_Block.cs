/*
 * Holds one row of 테마코드 and 종목코드 data as change-notifying properties, and converts it to and from
 * comma-separated text. setCsvData reads a seven-token row. convertCsvHeader writes the matching
 * column titles, and convertCsvRow writes the values in the same order. A row written by
 * convertCsvRow and split on commas can therefore be passed back to setCsvData. Fields such as
 * 현재가, 매수호가 or 기간수익률n are not part of the CSV layout and keep their values.
 */
using CommonControlLibrary;
using renrirel.Libs;
using System;

namespace renrirel.Datas
{
	public class Data_Theme_Code_Block : NotifyClass
	{
		private string _테마코드 { get; set; }
		/// <summary>
		/// Every public property follows this pattern: the setter stores the value in its private
		/// backing property, then calls OnPropertyChanged with its own name so bound views see the
		/// change.
		/// </summary>
		public string 테마코드 { get => _테마코드; set { _테마코드 = value; OnPropertyChanged(nameof(테마코드)); } }

		private string _테마명 { get; set; }
		public string 테마명 { get => _테마명; set { _테마명 = value; OnPropertyChanged(nameof(테마명)); } }

		private string _종목코드 { get; set; }
		public string 종목코드 { get => _종목코드; set { _종목코드 = value; OnPropertyChanged(nameof(종목코드)); } }

		private string _종목명 { get; set; }
		public string 종목명 { get => _종목명; set { _종목명 = value; OnPropertyChanged(nameof(종목명)); } }
		private double _현재가 { get; set; }
		public double 현재가 { get => _현재가; set { _현재가 = value; OnPropertyChanged(nameof(현재가)); } }

		private string _등락기호 { get; set; }
		public string 등락기호 { get => _등락기호; set { _등락기호 = value; OnPropertyChanged(nameof(등락기호)); } }

		private double _전일대비 { get; set; }
		public double 전일대비 { get => _전일대비; set { _전일대비 = value; OnPropertyChanged(nameof(전일대비)); } }

		private double _등락율 { get; set; }
		public double 등락율 { get => _등락율; set { _등락율 = value; OnPropertyChanged(nameof(등락율)); } }

		private double _누적거래량 { get; set; }
		public double 누적거래량 { get => _누적거래량; set { _누적거래량 = value; OnPropertyChanged(nameof(누적거래량)); } }

		private double _매도호가 { get; set; }
		public double 매도호가 { get => _매도호가; set { _매도호가 = value; OnPropertyChanged(nameof(매도호가)); } }

		private double _매도잔량 { get; set; }
		public double 매도잔량 { get => _매도잔량; set { _매도잔량 = value; OnPropertyChanged(nameof(매도잔량)); } }

		private double _매수호가 { get; set; }
		public double 매수호가 { get => _매수호가; set { _매수호가 = value; OnPropertyChanged(nameof(매수호가)); } }

		private double _매수잔량 { get; set; }
		public double 매수잔량 { get => _매수잔량; set { _매수잔량 = value; OnPropertyChanged(nameof(매수잔량)); } }

		private double _기간수익률n { get; set; }
		public double 기간수익률n { get => _기간수익률n; set { _기간수익률n = value; OnPropertyChanged(nameof(기간수익률n)); } }

		private long _total { get; set; }
		public long total { get => _total; set { _total = value; OnPropertyChanged(nameof(total)); } }

		private int _rank { get; set; }
		public int rank { get => _rank; set { _rank = value; OnPropertyChanged(nameof(rank)); } }

		private int _preRank { get; set; }
		public int preRank { get => _preRank; set { _preRank = value; OnPropertyChanged(nameof(preRank)); } }

		/// <summary>
		/// Needs at least seven tokens, or the indexing throws. Tokens 0 and 2 are written as
		/// ="..." by convertCsvRow, so the quotes and equals sign are stripped: ="012345" becomes
		/// 012345. Tokens 1 and 3 are taken unchanged.
		/// </summary>
		public void setCsvData(string[] tokens)
		{
			string strTemp = "";

			strTemp = tokens[0].Replace("\"", "").Replace("=", "");
			테마코드 = strTemp;
			strTemp = tokens[1];
			테마명 = strTemp;
			strTemp = tokens[2].Replace("\"", "").Replace("=", "");
			종목코드 = strTemp;
			strTemp = tokens[3];
			종목명 = strTemp;
			strTemp = tokens[4];
			// Token 4 is the column titled 시가총액 and is read into the long total. Tokens 5 and 6
			// become rank and preRank.
			total = Utils.ATOLL(strTemp);
			strTemp = tokens[5];
			rank = Utils.ATOL(strTemp);
			strTemp = tokens[6];
			preRank = Utils.ATOL(strTemp);
		}

		/// <summary>
		/// Each title is followed by a comma, so the header ends with a trailing comma, just as
		/// convertCsvRow's rows do.
		/// </summary>
		public static string convertCsvHeader()
		{
			string temp = "";

			temp += string.Format("{0},", "테마코드");
			temp += string.Format("{0},", "테마명");
			temp += string.Format("{0},", "종목코드");
			temp += string.Format("{0},", "종목명");
			temp += string.Format("{0},", "시가총액");
			temp += string.Format("{0},", "rank");
			temp += string.Format("{0},", "preRank");

			return temp;
		}
		public string convertCsvRow()
		{
			string temp = "";

			// A spreadsheet treats ="..." as a text formula, so leading zeros in the codes
			// survive. setCsvData removes this wrapper when reading.
			temp += string.Format("=\"{0}\",", 테마코드);
			temp += string.Format("{0},", 테마명);
			temp += string.Format("=\"{0}\",", 종목코드);
			temp += string.Format("{0},", 종목명);
			temp += string.Format("{0},", total);
			temp += string.Format("{0},", rank);
			temp += string.Format("{0},", preRank);

			return temp;
		}
	}
}
