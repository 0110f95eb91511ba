/*
 * Holds split-price results and check tables for display, most classes raising change
 * notifications through NotifyClass. Prices are gathered per index name without duplicates and
 * read back sorted, and a result row stores one number per index name, of which SetPrice fills a
 * single one. Check rows live in a BindingList keyed by name, and each row's ten values are filled
 * in order through a 1-based indexer. PRICE_BLOCK and INDEX_NAME are plain holders with no
 * notification.
 */
using renrirel.Libs;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;

namespace renrirel.Structs
{
    public class SPLIT_RESULT_BLOCK : NotifyClass
    {
        public string indexName { get; set; }
        public List<double> indexedPriceList { get; set; }

        public SPLIT_RESULT_BLOCK() { indexedPriceList = new List<double>(); }
        /// <summary>
        /// Skips a price already in the list, compared by exact double equality; adding 100, 95,
        /// 100 leaves [100, 95] in insertion order.
        /// </summary>
        public void AddPrice(double price)
        {
            if (!indexedPriceList.Contains(price)) indexedPriceList.Add(price);
        }
        /// <summary>
        /// Returns a new ascending copy, so callers can change it without touching
        /// indexedPriceList; with [100, 95] stored it yields [95, 100].
        /// </summary>
        public List<double> GetList()
        {
            return new List<double>(indexedPriceList.OrderBy(price => price).ToList());
        }

        public void Init()
        {
            indexedPriceList.Clear();
        }

    }

    /// <summary>
    /// Plain record of one split price, with the index name that produced it, an order number and
    /// the price, and no change notification.
    /// </summary>
    public class PRICE_BLOCK
    {
        public string indexName { get; set; }
        public int order { get; set; }
        public double price { get; set; } //분할가

        public PRICE_BLOCK(string indexName, int order, double price)
        {
            this.indexName = indexName;
            this.order = order;
            this.price = price;
        }
    }

    /// <summary>
    /// Index name strings, each equal to its own field name; SetPrice below compares against the
    /// same literals rather than reading these fields.
    /// </summary>
    public static class INDEX_NAME
    {
        public static string 분할 = "분할";
        public static string ROE = "ROE";
        public static string ROA = "ROA";
        public static string PER = "PER";
        public static string PBR = "PBR";
        public static string GT가치분석 = "GT가치분석";
        public static string 볼린저밴드 = "볼린저밴드";
        public static string 이격도 = "이격도";
        public static string 이동평균선가격 = "이동평균선가격";
        public static string 중요거래량핵심가격 = "중요거래량핵심가격";
        public static string 전저점 = "전저점";
        public static string 전고점 = "전고점";
        public static string 균등분할가 = "균등분할가";
    }

    /// <summary>
    /// One result row: 분할 holds a text label, and each numeric property holds a value for the index
    /// of the same name.
    /// </summary>
    public class SPLIT_RESULT_PART : NotifyClass
    {
        private string _분할 { get; set; }
        private double _ROE { get; set; }
        private double _ROA { get; set; }
        private double _PER { get; set; }
        private double _PBR { get; set; }
        private double _GT가치분석 { get; set; }
        private double _볼린저밴드 { get; set; }
        private double _이격도 { get; set; }
        private double _이동평균선가격 { get; set; }
        private double _중요거래량핵심가격 { get; set; }
        private double _전저점 { get; set; }
        private double _전고점 { get; set; }
        private double _균등분할가 { get; set; }
        public string 분할 { get => _분할; set { _분할 = value; OnPropertyChanged(); } }
        public double ROE { get => _ROE; set { _ROE = value; OnPropertyChanged(); } }
        public double ROA { get => _ROA; set { _ROA = value; OnPropertyChanged(); } }
        public double PER { get => _PER; set { _PER = value; OnPropertyChanged(); } }
        public double PBR { get => _PBR; set { _PBR = value; OnPropertyChanged(); } }
        public double GT가치분석 { get => _GT가치분석; set { _GT가치분석 = value; OnPropertyChanged(); } }
        public double 볼린저밴드 { get => _볼린저밴드; set { _볼린저밴드 = value; OnPropertyChanged(); } }
        public double 이격도 { get => _이격도; set { _이격도 = value; OnPropertyChanged(); } }
        public double 이동평균선가격 { get => _이동평균선가격; set { _이동평균선가격 = value; OnPropertyChanged(); } }
        public double 중요거래량핵심가격 { get => _중요거래량핵심가격; set { _중요거래량핵심가격 = value; OnPropertyChanged(); } }
        public double 전저점 { get => _전저점; set { _전저점 = value; OnPropertyChanged(); } }
        public double 전고점 { get => _전고점; set { _전고점 = value; OnPropertyChanged(); } }
        public double 균등분할가 { get => _균등분할가; set { _균등분할가 = value; OnPropertyChanged(); } }

        /// <summary>
        /// Resets the row to an empty label and all twelve numbers to 0, each assignment raising
        /// its own notification.
        /// </summary>
        public void INIT()
        {
            분할 = "";
            ROE = 0;
            ROA = 0;
            PER = 0;
            PBR = 0;
            GT가치분석 = 0;
            볼린저밴드 = 0;
            이격도 = 0;
            이동평균선가격 = 0;
            중요거래량핵심가격 = 0;
            전저점 = 0;
            전고점 = 0;
            균등분할가 = 0;
        }

        /// <summary>
        /// Sets the matching column to price and zeroes the other eleven, so at most one column is
        /// non-zero afterwards, and 분할 is left as it was. SetPrice("PER", 12.5) leaves PER at 12.5
        /// and the rest at 0, while an unknown name zeroes all twelve.
        /// </summary>
        public void SetPrice(string name, double price)
        {
            if (name == "ROE") ROE = price; else ROE = 0;
            if (name == "ROA") ROA = price; else ROA = 0;
            if (name == "PER") PER = price; else PER = 0;
            if (name == "PBR") PBR = price; else PBR = 0;
            if (name == "GT가치분석") GT가치분석 = price; else GT가치분석 = 0;
            if (name == "볼린저밴드") 볼린저밴드 = price; else 볼린저밴드 = 0;
            if (name == "이격도") 이격도 = price; else 이격도 = 0;
            if (name == "이동평균선가격") 이동평균선가격 = price; else 이동평균선가격 = 0;
            if (name == "중요거래량핵심가격") 중요거래량핵심가격 = price; else 중요거래량핵심가격 = 0;
            if (name == "전저점") 전저점 = price; else 전저점 = 0;
            if (name == "전고점") 전고점 = price; else 전고점 = 0;
            if (name == "균등분할가") 균등분할가 = price; else 균등분할가 = 0;

        }
    }

    /// <summary>
    /// Owns the check rows; BindingList raises ListChanged on every add and remove.
    /// </summary>
    public class MODEL_CHECK_DATA
    {
        public BindingList<CHECK_BLOCK> _CHECK_BLOCKs { get; set; }

        public MODEL_CHECK_DATA()
        {
            _CHECK_BLOCKs = new BindingList<CHECK_BLOCK>();
        }

        public void Init()
        {
            _CHECK_BLOCKs.Clear();
        }
        /// <summary>
        /// Replaces every row with this name by one new row appended at the end, so names stay
        /// unique but an updated row moves to the bottom.
        /// </summary>
        public void AddCheckData(string name, string comment, params double[] datas)
        {
            // ToArray takes a snapshot first, since removing items while the Where query was still
            // enumerating the BindingList would throw InvalidOperationException.
            var existing = _CHECK_BLOCKs.Where(cb => cb.name == name).ToArray();
            if (existing.Length > 0)
            {
                foreach (var old in existing) _CHECK_BLOCKs.Remove(old);
            }

            CHECK_BLOCK block = new CHECK_BLOCK() { name = name, comment = comment };
            // datas[0] goes to value1, datas[1] to value2 and so on; values past the tenth are
            // dropped by the indexer, and unfilled values stay 0. Passing (3.5, 7) gives value1
            // 3.5, value2 7, and value3 to value10 0.
            for (int i = 0; i < datas.Length; i++)
            {
                block[i + 1] = datas[i];
            }
            _CHECK_BLOCKs.Add(block);
        }
    }
    /// <summary>
    /// One named check row with a comment and up to ten numbers, each change notified.
    /// </summary>
    public class CHECK_BLOCK : NotifyClass
    {
        private string _name { get; set; }
        public string name { get => _name; set { _name = value; OnPropertyChanged(); } }
        private string _comment { get; set; }
        public string comment { get => _comment; set { _comment = value; OnPropertyChanged(); } }
        /// <summary>
        /// Gives 1-based access to value1 through value10. Any key outside 1 to 10 is ignored when
        /// setting and returns NaN when getting.
        /// </summary>
        public double this[int key]
        {
            set
            {
                if (key == 1) value1 = value;
                else if (key == 2) value2 = value;
                else if (key == 3) value3 = value;
                else if (key == 4) value4 = value;
                else if (key == 5) value5 = value;
                else if (key == 6) value6 = value;
                else if (key == 7) value7 = value;
                else if (key == 8) value8 = value;
                else if (key == 9) value9 = value;
                else if (key == 10) value10 = value;
            }
            get
            {
                if (key == 1) return value1;
                else if (key == 2) return value2;
                else if (key == 3) return value3;
                else if (key == 4) return value4;
                else if (key == 5) return value5;
                else if (key == 6) return value6;
                else if (key == 7) return value7;
                else if (key == 8) return value8;
                else if (key == 9) return value9;
                else if (key == 10) return value10;
                else return double.NaN;
            }
        }

        private double _value1 { get; set; }
        public double value1 { get => _value1; set { _value1 = value; OnPropertyChanged(); } }
        private double _value2 { get; set; }
        public double value2 { get => _value2; set { _value2 = value; OnPropertyChanged(); } }
        private double _value3 { get; set; }
        public double value3 { get => _value3; set { _value3 = value; OnPropertyChanged(); } }
        private double _value4 { get; set; }
        public double value4 { get => _value4; set { _value4 = value; OnPropertyChanged(); } }
        private double _value5 { get; set; }
        public double value5 { get => _value5; set { _value5 = value; OnPropertyChanged(); } }
        private double _value6 { get; set; }
        public double value6 { get => _value6; set { _value6 = value; OnPropertyChanged(); } }
        private double _value7 { get; set; }
        public double value7 { get => _value7; set { _value7 = value; OnPropertyChanged(); } }
        private double _value8 { get; set; }
        public double value8 { get => _value8; set { _value8 = value; OnPropertyChanged(); } }
        private double _value9 { get; set; }
        public double value9 { get => _value9; set { _value9 = value; OnPropertyChanged(); } }
        private double _value10 { get; set; }
        public double value10 { get => _value10; set { _value10 = value; OnPropertyChanged(); } }
    }
}
