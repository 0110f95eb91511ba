/*
 * Holds one row of ETF holding data as bindable properties that raise OnPropertyChanged on every
 * set: an ETF's code and name, one constituent's code and name, a total, a percent, and current
 * and previous ranks. convertCsvHeader and convertCsvRow write matching eight-column CSV lines.
 * setCsvData reads such a row back after the caller has split it into tokens. The two code columns
 * are written as =\"...\" and setCsvData strips the quote and equals characters, so a code
 * round-trips as the same text.
 */
using renrirel.Libs;
using System;
using CommonControlLibrary;



namespace renrirel.Datas
{
    public class Data_Etf_Code_Block : NotifyClass
    {  
        string _ETF코드 { set; get; }
        public string ETF코드
        {
            set
            {
                _ETF코드 = value;
                OnPropertyChanged("ETF코드");
            }
            get => _ETF코드;
        }
        string _ETF명 { set; get; }
        public string ETF명
        {
            set
            {
                _ETF명 = value;
                OnPropertyChanged("ETF명");
            }
            get => _ETF명;
        }
                string _종목코드 { set; get; }
        public string 종목코드
        {
            set
            {
                _종목코드 = value;
                OnPropertyChanged("종목코드");
            }
            get => _종목코드;
        }
        string _종목명 { set; get; }
        public string 종목명
        {
            set
            {
                _종목명 = value;
                OnPropertyChanged("종목명");
            }
            get => _종목명;
        }

        long _total { set; get; }
        public long total
        {
            set
            {
                _total = value;
                OnPropertyChanged("total");
            }
            get => _total;
        }

        double _percent { set; get; }
        public double percent
        {
            set
            {
                _percent = value;
                OnPropertyChanged("percent");
            }
            get => _percent;
        }

        int _rank { set; get; }
        public int rank
        {
            set
            {
                _rank = value;
                OnPropertyChanged("rank");
            }
            get => _rank;
        }

        int _preRank { set; get; }
        public int preRank
        {
            set
            {
                _preRank = value;
                OnPropertyChanged("preRank");
            }
            get => _preRank;
        }
        /// <summary>
        /// Expects tokens in convertCsvRow's column order, index 0 to 7. The ninth, empty token
        /// left by the trailing comma is never read. If the first two tokens can't be read, the
        /// catch returns with no property changed.
        /// </summary>
        public void setCsvData(string [] tokens)
        {
            string value = "";            
            try
            {
                // Example: the token =\"000123\" becomes 000123 after both Replace calls.
                value = tokens[0].Replace("\"", "").Replace("=","");
                this.ETF코드 = value;
                value = tokens[1];
                this.ETF명 = value;
            }
            catch
            {
                return;
            }
             
            value = tokens[2].Replace("\"", "").Replace("=", "");
            this.종목코드 = value;
            value = tokens[3];
            this.종목명 = value;
            value = tokens[4];
            // Numeric text goes through the Utils parse helpers into the long total, the double
            // percent and the int ranks.
            this.total = Utils.ATOLL(value);
            value = tokens[5];
            this.percent = Utils.ATOF(value, 2);
            value = tokens[6];
            this.rank = Utils.ATOL(value);
            value = tokens[7];
            this.preRank = Utils.ATOL(value);
        }
        /// <summary>
        /// Static, so a header can be written before any row exists. The total and percent columns
        /// get the fixed titles 시가총액 and 비중 rather than their property names. Every column, the
        /// last included, ends with a comma, the same as in convertCsvRow.
        /// </summary>
        public static string convertCsvHeader()
        {
            string str = "";
            str += $"{nameof(Data_Etf_Code_Block.ETF코드)},";
            str += $"{nameof(Data_Etf_Code_Block.ETF명)},";
            str += $"{nameof(Data_Etf_Code_Block.종목코드)},";
            str += $"{nameof(Data_Etf_Code_Block.종목명)},";
            str += "시가총액,";
            str += "비중,";
            str += $"{nameof(Data_Etf_Code_Block.rank)},";
            str += $"{nameof(Data_Etf_Code_Block.preRank)},";
            return str;
        }
        public string convertCsvRow()
        {
            string str = "";
            // The =\"...\" form makes a spreadsheet show the code as the text result of a formula,
            // so leading zeros as in 000123 are kept; setCsvData removes the wrapper on read.
            str += $"=\"{(this.ETF코드)}\",";
            str += $"{(this.ETF명)},";
            str += $"=\"{(this.종목코드)}\",";
            str += $"{(this.종목명)},";
            str += $"{(this.total)},";
            str += $"{(this.percent)},";
            str += $"{(this.rank)},";
            str += $"{(this.preRank)},";
            return str;
        }
    }

   

 

}
