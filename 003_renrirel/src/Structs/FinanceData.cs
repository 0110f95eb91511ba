/*
 * Holds one row of finance data: 구분, id, content and a count with its unit. Each property raises a
 * change notification on every assignment, with no equality check.
 */
using renrirel.Libs;

namespace renrirel.Structs
{
    /// <summary>
    /// 재무제표
    /// </summary>
    public class FinanceData : NotifyClass
    {
        private string _구분 { get; set; }
        public string 구분 { get { return _구분; } set { _구분 = value; OnPropertyChanged("구분"); } }

        private string _id { get; set; }
        public string id { get { return _id; } set { _id = value; OnPropertyChanged("id"); } }

        private string _content { get; set; }
        public string content { get { return _content; } set { _content = value; OnPropertyChanged("content"); } }

        private long _count { get; set; }
        public long count { get { return _count; } set { _count = value; OnPropertyChanged("count"); } }

        /// <summary>
        /// unit is "주" until a caller assigns another value.
        /// </summary>
        private string _unit { get; set; } = "주";
        public string unit { get { return _unit; } set { _unit = value; OnPropertyChanged("unit"); } }

        public FinanceData() : base()
        {

        }

    }
}
