/*
 * Two change-notifying types. YS_CHE pairs an account string with a BindingList of CheBlock items,
 * and YS_CHE_BLOCK holds one order's numbers, prices and status strings. The list's element type
 * is CheBlock, not YS_CHE_BLOCK. Every setter in both types stores the value and calls
 * OnPropertyChanged with its own property name, even when the value is unchanged.
 */
using renrirel.Libs;
using renrirel.GarneriaAPI.Data;
using System.ComponentModel;

namespace renrirel.Structs
{
    public class YS_CHE : AccountData
    {
        private string _acc { get; set; }
        public string acc { get => _acc; set { _acc = value; OnPropertyChanged("acc"); } }
        /// <summary>
        /// BindingList raises ListChanged when items are added, removed or reset, so a bound view
        /// follows the list. The instance is created once here and is replaced only if the setter
        /// is used.
        /// </summary>
        public BindingList<CheBlock> CHE_LIST { get; set; } = new BindingList<CheBlock>();
    }

    public class YS_CHE_BLOCK : NotifyClass
    {
        #region field

        /// <summary>
        /// The backing stores are private auto-properties rather than plain fields. Each pairs with
        /// the public property of the matching name below, which are listed in a different order.
        /// </summary>
        private string _org_order_no { get; set; }
        private string _order_no { get; set; }
        private string _code { get; set; }
        private string _codename { get; set; }
        /// <summary>
        /// bidask and modcan are plain ints, and no value range is checked here.
        /// </summary>
        private int _bidask { get; set; }
        private int _modcan { get; set; }
        private int _order_cnt { get; set; }
        private double _order_price { get; set; }
        private int _contract_cnt { get; set; }
        private double _contract_price { get; set; }
        private int _non_contract_cnt { get; set; }
        private string _meme_gubun { get; set; }
        /// <summary>
        /// These counts are strings, while order_cnt, contract_cnt and non_contract_cnt are ints;
        /// this class does no conversion between them.
        /// </summary>
        private string _sum_contract_cnt { get; set; }
        private string _order_proc_gubun { get; set; }
        private string _mod_can_cnt { get; set; }
        private string _credit_gubun { get; set; }
        private string _contract_cnt_hide { get; set; }
        private string _trade_gubun { get; set; }

        public string org_order_no { get => _org_order_no; set { _org_order_no = value; OnPropertyChanged("org_order_no"); } }
        public string order_no { get => _order_no; set { _order_no = value; OnPropertyChanged("order_no"); } }
        public string code { get => _code; set { _code = value; OnPropertyChanged("code"); } }
        public string codename { get => _codename; set { _codename = value; OnPropertyChanged("codename"); } }
        public int bidask { get => _bidask; set { _bidask = value; OnPropertyChanged("bidask"); } }
        public int order_cnt { get => _order_cnt; set { _order_cnt = value; OnPropertyChanged("order_cnt"); } }
        public double order_price { get => _order_price; set { _order_price = value; OnPropertyChanged("order_price"); } }
        public int contract_cnt { get => _contract_cnt; set { _contract_cnt = value; OnPropertyChanged("contract_cnt"); } }
        public double contract_price { get => _contract_price; set { _contract_price = value; OnPropertyChanged("contract_price"); } }
        public int modcan { get => _modcan; set { _modcan = value; OnPropertyChanged("modcan"); } }
        /// <summary>
        /// Not derived from order_cnt and contract_cnt, so whoever fills the block must set it
        /// alongside them.
        /// </summary>
        public int non_contract_cnt { get => _non_contract_cnt; set { _non_contract_cnt = value; OnPropertyChanged("non_contract_cnt"); } }
        public string meme_gubun { get => _meme_gubun; set { _meme_gubun = value; OnPropertyChanged("meme_gubun"); } }
        public string sum_contract_cnt { get => _sum_contract_cnt; set { _sum_contract_cnt = value; OnPropertyChanged("sum_contract_cnt"); } }
        public string order_proc_gubun { get => _order_proc_gubun; set { _order_proc_gubun = value; OnPropertyChanged("order_proc_gubun"); } }
        public string mod_can_cnt { get => _mod_can_cnt; set { _mod_can_cnt = value; OnPropertyChanged("mod_can_cnt"); } }
        public string credit_gubun { get => _credit_gubun; set { _credit_gubun = value; OnPropertyChanged("credit_gubun"); } }
        public string contract_cnt_hide { get => _contract_cnt_hide; set { _contract_cnt_hide = value; OnPropertyChanged("contract_cnt_hide"); } }
        public string trade_gubun { get => _trade_gubun; set { _trade_gubun = value; OnPropertyChanged("trade_gubun"); } }

        #endregion
    }
}
