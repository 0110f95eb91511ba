/*
 * Account balance record on AccountData: deposit figures, totals and order-capable cash, plus a
 * BindingList of JanBlock rows. Apart from acc, every setter returns early when the new value
 * equals the stored one, so repeated identical updates raise no OnPropertyChanged.
 */
using renrirel.Libs;
using renrirel.GarneriaAPI.Data;
using System.ComponentModel;

namespace renrirel.Structs
{
    public class YS_JAN : AccountData
    {
        #region field

        private string _acc { get; set; }
        private string _cur_qty_tot_cnt { get; set; }
        private string _d1_dt { get; set; }
        private string _d2_dt { get; set; }
        private long _dpo { get; set; }
        private long _d1_dpo { get; set; }
        private long _d2_dpo { get; set; }
        /// <summary>
        /// A plain field rather than a private auto-property like its neighbours; it backs 주문가능현금.
        /// </summary>
        private long _PossibleAsset;
        private long _tot_book_amt { get; set; }
        private long _tot_eval_amt { get; set; }
        private long _tot_eval_sb_pl { get; set; }
        private long _tot_sb_pl { get; set; }
        private double _tot_sb_rt { get; set; }
        private double _추정자산 { get; set; }

        /// <summary>
        /// acc has no equality check and notifies on every assignment.
        /// </summary>
        public string acc { get => _acc; set { _acc = value; OnPropertyChanged("acc"); } }
        public string cur_qty_tot_cnt { get => _cur_qty_tot_cnt; set { if (_cur_qty_tot_cnt == value) return; _cur_qty_tot_cnt = value; OnPropertyChanged("cur_qty_tot_cnt"); } }
        public string d1_dt { get => _d1_dt; set { if (_d1_dt == value) return; _d1_dt = value; OnPropertyChanged("d1_dt"); } }
        public string d2_dt { get => _d2_dt; set { if (_d2_dt == value) return; _d2_dt = value; OnPropertyChanged("d2_dt"); } }
        public long dpo { get => _dpo; set { if (_dpo == value) return; _dpo = value; OnPropertyChanged("dpo"); } }
        public long d1_dpo { get => _d1_dpo; set { if (_d1_dpo == value) return; _d1_dpo = value; OnPropertyChanged("d1_dpo"); } }
        public long d2_dpo { get => _d2_dpo; set { if (_d2_dpo == value) return; _d2_dpo = value; OnPropertyChanged("d2_dpo"); } }
        /// <summary>
        /// The Korean-named properties below store into English-named fields, so the names in
        /// change notifications differ from the backing names.
        /// </summary>
        public long 총장부금액 { get => _tot_book_amt; set { if (_tot_book_amt == value) return; _tot_book_amt = value; OnPropertyChanged("총장부금액"); } }
        public long 총평가금액 { get => _tot_eval_amt; set { if (_tot_eval_amt == value) return; _tot_eval_amt = value; OnPropertyChanged("총평가금액"); } }
        public long 총평가손익 { get => _tot_eval_sb_pl; set { if (_tot_eval_sb_pl == value) return; _tot_eval_sb_pl = value; OnPropertyChanged("총평가손익"); } }
        public long 총매매손익 { get => _tot_sb_pl; set { if (_tot_sb_pl == value) return; _tot_sb_pl = value; OnPropertyChanged("총매매손익"); } }
        /// <summary>
        /// Compared with exact double equality, so any difference, however small, counts as a
        /// change.
        /// </summary>
        public double 총수익률 { get => _tot_sb_rt; set { if (_tot_sb_rt == value) return; _tot_sb_rt = value; OnPropertyChanged("총수익률"); } }
        public long 주문가능현금 { get => _PossibleAsset; set { if (_PossibleAsset == value) return; _PossibleAsset = value; OnPropertyChanged("주문가능현금"); } }
        public double 추정자산 { get => _추정자산; set { if (_추정자산 == value) return; _추정자산 = value; OnPropertyChanged("추정자산"); } }
        /// <summary>
        /// Holds the same JanBlock type that WAIT_SPLIT_BLOCK.잔고반영분할정보계산 takes as an array.
        /// BindingList raises ListChanged on adds and removals, so bound views update.
        /// </summary>
        public BindingList<JanBlock> JAN_LIST { get; set; } = new BindingList<JanBlock>();
        #endregion
    }
}
