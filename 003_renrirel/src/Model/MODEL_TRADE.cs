/*
 * Holds the bindable market state for one traded code: quote fields, a 20-row order book, trade
 * ticks, a mini quote summary, and lists for balances, fills, unfilled orders and split orders.
 * Scalar properties raise change notifications through NotifyClass, and the collections are
 * binding lists that raise list-change events, so bound views can follow updates. The constructor
 * creates fixed rows that later calls index directly: 20 order-book rows, one book total, one mini
 * summary and one balance summary. HogaInit, HogaSet, BasicMiniSet, 잔고테이블갱신 and Get추정자산 all depend
 * on those rows existing. The Init methods reset values to zero, and the Set methods copy feed
 * values in.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System;
using System.Linq;
using renrirel.Libs;
using renrirel.GarneriaAPI.Data;
using renrirel.Module;

namespace renrirel.Model
{
    /// <summary>
    /// Members fall into two groups: notifying scalar properties for the current price and the mini
    /// quote, and list properties that the constructor pre-sizes. The numeric and flag setters
    /// return early when the new value equals the stored one, so repeated identical feed values
    /// raise no event.
    /// </summary>
    public class MODEL_TRADE : NotifyClass
    {
        /// <summary>
        /// Backing values are private auto-properties. Only the public wrappers raise
        /// notifications, so writing a private member directly changes the value without telling
        /// bound views.
        /// </summary>
        private string _CODE { get; set; }
        public string CODE
        {
            get
            {
                return _CODE;
            }
            set
            {
                _CODE = value;
                // This setter has no equality check, and neither does CODENAME's. Assigning the
                // same code again still raises a change notification.
                OnPropertyChanged("CODE");
            }
        }

        private string _CODENAME { get; set; }
        public string CODENAME
        {
            get
            {
                return _CODENAME;
            }
            set
            {
                _CODENAME = value;
                OnPropertyChanged("CODENAME");
            }
        }

        private double _open { get; set; }
        public double open
        {
            get
            {
                return _open;
            }
            set
            {
                // The comparison is exact double equality, so only an identical value is skipped.
                // NaN never equals itself, so assigning NaN raises a notification every time.
                if (_open == value) return;

                _open = value;
                OnPropertyChanged("open");
            }
        }

        private double _high { get; set; }
        public double high
        {
            get
            {
                return _high;
            }
            set
            {
                if (_high == value) return;

                _high = value;
                OnPropertyChanged("high");
            }
        }

        private double _low { get; set; }
        public double low
        {
            get
            {
                return _low;
            }
            set
            {
                if (_low == value) return;

                _low = value;
                OnPropertyChanged("low");
            }
        }

        private double _close { get; set; }
        public double close
        {
            get
            {
                return _close;
            }
            set
            {
                if (_close == value) return;

                _close = value;
                OnPropertyChanged("close");
            }
        }

        private double _stand { get; set; }
        public double stand
        {
            get
            {
                return _stand;
            }
            set
            {
                if (_stand == value) return;

                _stand = value;
                OnPropertyChanged("stand");
            }
        }

        private bool _bKospi { get; set; }
        public bool bKospi
        {
            get
            {
                return _bKospi;
            }
            set
            {
                if (_bKospi == value) return;

                _bKospi = value;
                OnPropertyChanged("bKospi");
            }
        }

        /// <summary>
        /// The mini quote fields are also held by the HogaMiniBrief row in 미니계. BasicMiniSet and
        /// BasicMiniInit write both copies.
        /// </summary>
        private double _miniclose { get; set; }
        public double miniclose
        {
            get
            {
                return _miniclose;
            }
            set
            {
                if (_miniclose == value) return;

                _miniclose = value;
                OnPropertyChanged("miniclose");
            }
        }

        private double _minidiff { get; set; }
        public double minidiff
        {
            get
            {
                return _minidiff;
            }
            set
            {
                if (_minidiff == value) return;

                _minidiff = value;
                OnPropertyChanged("minidiff");
            }
        }

        private double _minirate { get; set; }
        public double minirate
        {
            get
            {
                return _minirate;
            }
            set
            {
                if (_minirate == value) return;

                _minirate = value;
                OnPropertyChanged("minirate");
            }
        }

        private double _miniopen { get; set; }
        public double miniopen
        {
            get
            {
                return _miniopen;
            }
            set
            {
                if (_miniopen == value) return;

                _miniopen = value;
                OnPropertyChanged("miniopen");
            }
        }

        private double _minihigh { get; set; }
        public double minihigh
        {
            get
            {
                return _minihigh;
            }
            set
            {
                if (_minihigh == value) return;

                _minihigh = value;
                OnPropertyChanged("minihigh");
            }
        }

        private double _minilow { get; set; }
        public double minilow
        {
            get
            {
                return _minilow;
            }
            set
            {
                if (_minilow == value) return;

                _minilow = value;
                OnPropertyChanged("minilow");
            }
        }

        private double _minidn { get; set; }
        public double minidn
        {
            get
            {
                return _minidn;
            }
            set
            {
                if (_minidn == value) return;

                _minidn = value;
                OnPropertyChanged("minidn");
            }
        }

        private double _miniup { get; set; }
        public double miniup
        {
            get
            {
                return _miniup;
            }
            set
            {
                if (_miniup == value) return;

                _miniup = value;
                OnPropertyChanged("miniup");
            }
        }

        /// <summary>
        /// These two are plain Lists, so unlike the BindingLists below, adding to them raises no
        /// list-change event.
        /// </summary>
        public List<string> 모든응답주문번호목록 { get; set; } = new List<string>();
        public List<Structs.YS_REALCHE> 역전체결s { get; set; } = new List<Structs.YS_REALCHE>();

        /// <summary>
        /// The constructor fixes this list at 20 rows. HogaInit and HogaSet index into it and never
        /// add or remove rows, so bound grids keep the same row objects.
        /// </summary>
        public BindingList<Structs.HOGA> 호가s { get; set; } = new BindingList<Structs.HOGA>();
        /// <summary>
        /// 호가계 and 미니계 each hold a single row so that a grid can bind to one record. The code
        /// always reaches that row through First() or index 0.
        /// </summary>
        public BindingList<Structs.TOT_HOGA> 호가계 { get; set; } = new BindingList<Structs.TOT_HOGA>();
        public BindingList<Structs.CHEGYEOL> 체결s { get; set; } = new BindingList<Structs.CHEGYEOL>();
        public BindingList<HogaMiniBrief> 미니계 { get; set; } = new BindingList<HogaMiniBrief>();
        /// <summary>
        /// This list is created with one YS_JAN already in it, so 잔고테이블갱신 and Get추정자산 can use index
        /// 0 from the start.
        /// </summary>
        public BindingList<Structs.YS_JAN> 잔고요약 { get; set; } = new BindingList<Structs.YS_JAN>
        {
            new Structs.YS_JAN()
        };


        /// <summary>
        /// IsJanCode searches 잔고리스트 by code. The other block lists here are only exposed for
        /// binding.
        /// </summary>
        public SortableBindingList<JanBlock> 잔고리스트 { get; set; } = new SortableBindingList<JanBlock>();
        public SortableBindingList<CheBlock> 체결리스트 { get; set; } = new SortableBindingList<CheBlock>();
        public SortableBindingList<MicheBlock> 미체결리스트 { get; set; } = new SortableBindingList<MicheBlock>();

        /// <summary>
        /// This single block is held apart from 대기분할리스트, and nothing in this class moves it into
        /// that list.
        /// </summary>
        public Structs.WAIT_SPLIT_BLOCK 임시분할가정보 { get; set; } = new Structs.WAIT_SPLIT_BLOCK();
        public SortableBindingList<Structs.WAIT_SPLIT_BLOCK> 대기분할리스트 { get; set; } = new SortableBindingList<Structs.WAIT_SPLIT_BLOCK>();

        /// <summary>
        /// The constructor fills the fixed-size rows that the Init and Set methods index. Without
        /// it, HogaInit would hit an index out of range, and 호가계.First() would throw on an empty
        /// list.
        /// </summary>
        public MODEL_TRADE()
        {
            for (int i = 0; i < 20; i++)
                호가s.Add(new Structs.HOGA());

            호가계.Add(new Structs.TOT_HOGA());
            미니계.Add(new HogaMiniBrief());
        }

        /// <summary>
        /// Filters the whole balance list and tests whether any entry's code matches, using
        /// ordinal, case-sensitive string equality. A null code matches entries whose code is also
        /// null, and an empty list gives false.
        /// </summary>
        public bool IsJanCode(string code)
        {
            return 잔고리스트.Where(ysJan => ysJan.code == code).ToArray().Length != 0;
        }

        /// <summary>
        /// All five values are reset to zero, including stand. BasicSet, by contrast, leaves stand
        /// unchanged when given zero.
        /// </summary>
        public void BasicInit()
        {
            open = 0;
            high = 0;
            low = 0;
            close = 0;
            stand = 0;
        }

        /// <summary>
        /// Resets the 20 rows and the total row in place rather than replacing them, so the
        /// bindings to those rows stay intact.
        /// </summary>
        public void HogaInit()
        {
            for (int i = 0; i < 20; i++)
                호가s[i].Init();

            호가계.First().Init();
        }

        /// <summary>
        /// Unlike the order book, the trade tick list has no fixed size, so it is emptied rather
        /// than reset row by row.
        /// </summary>
        public void HogaCheInit()
        {
            체결s.Clear();
        }

        /// <summary>
        /// Copies the incoming rows into the fixed rows by index, so hogas must hold at most 20
        /// entries or the indexer throws. With 10 entries, rows 0–9 are updated and rows 10–19 keep
        /// their previous values. The four totals go to the single 호가계 row.
        /// </summary>
        public void HogaSet(List<Structs.HOGA> hogas, DateTime time, double bid_diff, double bid_jan, double ask_jan, double ask_diff)
        {
            for (int i = 0; i < hogas.Count; i++)
            {
                호가s[i].Set(hogas[i]);
            }

            호가계.First().Set(time, bid_diff, bid_jan, ask_jan, ask_diff);
        }

        /// <summary>
        /// Each tick is inserted at index 0, so the batch ends up reversed ahead of the existing
        /// ticks. For example, input [a, b, c] becomes c, b, a, followed by the older entries. Each
        /// insert raises its own list-change event.
        /// </summary>
        public void HogaCheSet(List<Structs.CHEGYEOL> hogaChes)
        {
            for (int i = 0; i < hogaChes.Count; i++)
            {
                체결s.Insert(0, hogaChes[i]);
            }
        }

        /// <summary>
        /// A single tick is prepended, so index 0 always holds the most recently added tick.
        /// </summary>
        public void HogaCheSet(DateTime time, double chePrice, double cheVol, int cheBidAsk)
        {
            체결s.Insert(0, new Structs.CHEGYEOL { time = time, price = chePrice, vol = cheVol, cheBidAsk = cheBidAsk });
        }

        /// <summary>
        /// The four prices are always written, but stand is written only when it is positive. Zero
        /// or a negative value keeps the previous one.
        /// </summary>
        public void BasicSet(double open, double high, double low, double close, double stand = 0.0)
        {
            this.open = open;
            this.high = high;
            this.low = low;
            this.close = close;
            // For example, BasicSet(100, 105, 98, 103) leaves stand as it was, while BasicSet(100,
            // 105, 98, 103, 101) sets it to 101.
            if (stand > 0.0)
                this.stand = stand;
        }

        /// <summary>
        /// Zeroes the mini fields on this object and on the 미니계 row, so both copies start from the
        /// same state.
        /// </summary>
        public void BasicMiniInit()
        {
            miniclose = 0;
            minidiff = 0;
            minirate = 0;
            miniup = 0;
            miniopen = 0;
            minihigh = 0;
            minilow = 0;
            minidn = 0;
            미니계[0].BasicMiniInit();
        }

        /// <summary>
        /// Writes every field here, including up and dn, and then forwards the values to the 미니계
        /// row. That row ignores non-positive up and dn, so after a call with up 0 this object
        /// holds 0 while the row keeps its earlier value.
        /// </summary>
        public void BasicMiniSet(double close, double diff, double rate, double up, double open, double high, double low, double dn)
        {
            miniclose = close;
            minidiff = diff;
            minirate = rate;
            miniup = up;
            miniopen = open;
            minihigh = high;
            minilow = low;
            minidn = dn;
            미니계[0].BasicMiniSet(close, diff, rate, up, open, high, low, dn);
        }

        /// <summary>
        /// Copies ten balance fields from ysJan into the existing summary row instead of replacing
        /// the row, so the bound row object stays the same. Fields not listed here, such as 추정자산,
        /// keep their previous values.
        /// </summary>
        public void 잔고테이블갱신(Structs.YS_JAN ysJan)
        {
            잔고요약[0].cur_qty_tot_cnt = ysJan.cur_qty_tot_cnt;
            잔고요약[0].dpo = ysJan.dpo;
            잔고요약[0].d1_dt = ysJan.d1_dt;
            잔고요약[0].d2_dt = ysJan.d2_dt;
            잔고요약[0].d1_dpo = ysJan.d1_dpo;
            잔고요약[0].d2_dpo = ysJan.d2_dpo;
            잔고요약[0].주문가능현금 = ysJan.주문가능현금;
            잔고요약[0].총평가금액 = ysJan.총평가금액;
            잔고요약[0].총평가손익 = ysJan.총평가손익;
            잔고요약[0].총수익률 = ysJan.총수익률;
        }

        /// <summary>
        /// Reads from the single summary row. 추정자산 is not among the fields that 잔고테이블갱신 copies.
        /// </summary>
        public double Get추정자산()
        {
            return 잔고요약[0].추정자산;
        }
    }

    /// <summary>
    /// A separate notifying object that holds the mini quote values, kept as the only row of
    /// MODEL_TRADE.미니계 so a grid can bind to it. Its setters skip unchanged values, just as
    /// MODEL_TRADE's do.
    /// </summary>
    public class HogaMiniBrief:NotifyClass
    {
        private double _miniclose { get; set; }
        public double miniclose
        {
            get
            {
                return _miniclose;
            }
            set
            {
                if (_miniclose == value) return;

                _miniclose = value;
                OnPropertyChanged("miniclose");
            }
        }

        private double _minidiff { get; set; }
        public double minidiff
        {
            get
            {
                return _minidiff;
            }
            set
            {
                if (_minidiff == value) return;

                _minidiff = value;
                OnPropertyChanged("minidiff");
            }
        }

        private double _minirate { get; set; }
        public double minirate
        {
            get
            {
                return _minirate;
            }
            set
            {
                if (_minirate == value) return;

                _minirate = value;
                OnPropertyChanged("minirate");
            }
        }

        private double _miniopen { get; set; }
        public double miniopen
        {
            get
            {
                return _miniopen;
            }
            set
            {
                if (_miniopen == value) return;

                _miniopen = value;
                OnPropertyChanged("miniopen");
            }
        }

        private double _minihigh { get; set; }
        public double minihigh
        {
            get
            {
                return _minihigh;
            }
            set
            {
                if (_minihigh == value) return;

                _minihigh = value;
                OnPropertyChanged("minihigh");
            }
        }

        private double _minilow { get; set; }
        public double minilow
        {
            get
            {
                return _minilow;
            }
            set
            {
                if (_minilow == value) return;

                _minilow = value;
                OnPropertyChanged("minilow");
            }
        }

        private double _minidn { get; set; }
        public double minidn
        {
            get
            {
                return _minidn;
            }
            set
            {
                if (_minidn == value) return;

                _minidn = value;
                OnPropertyChanged("minidn");
            }
        }

        private double _miniup { get; set; }
        public double miniup
        {
            get
            {
                return _miniup;
            }
            set
            {
                if (_miniup == value) return;

                _miniup = value;
                OnPropertyChanged("miniup");
            }
        }

        /// <summary>
        /// Zeroes all eight fields, including up and dn. After this, a BasicMiniSet call with up 0
        /// leaves miniup at 0.
        /// </summary>
        public void BasicMiniInit()
        {
            miniclose = 0;
            minidiff = 0;
            minirate = 0;
            miniup = 0;
            miniopen = 0;
            minihigh = 0;
            minilow = 0;
            minidn = 0;
        }

        public void BasicMiniSet(double close, double diff, double rate, double up, double open, double high, double low, double dn)
        {
            miniclose = close;
            minidiff = diff;
            minirate = rate;
            miniopen = open;
            minihigh = high;
            minilow = low;
            // up and dn are applied only when positive, so a feed value of 0 or less keeps the
            // last positive value. For example, up 5 followed by up 0 leaves miniup at 5.
            if (up > 0)
                miniup = up;
            if (dn > 0)
                minidn = dn;
        }
    }
}
