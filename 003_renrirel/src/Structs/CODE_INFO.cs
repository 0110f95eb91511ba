/*
 * Holds one stock code's quote and financial snapshot as change-notifying properties, and builds
 * chart series from JSON. Every CODE_INFO setter except chart returns early on an equal value, so
 * OnPropertyChanged fires only on a real change. Some setters derive other values: close and stand
 * recompute diff and rate, and diff, up and dn recompute the sign marker. Because of this, the
 * order of assignments matters in PRICE_UPDATE, PRICE_UPDATE_REAL, DATA_UPDATE, Convert and Load.
 * CHART_UPDATE renders a small candle bitmap, Load and Save map properties to a JObject, and
 * DeepCopy clones through binary serialization. CODE_CHART parses a JSON chart response into a
 * list of CODE_INFO sorted newest first.
 */
using renrirel.Libs;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Runtime.Serialization.Formatters.Binary;


namespace renrirel.Structs
{

    /// <summary>
    /// [Serializable] is required because DeepCopy passes this object through BinaryFormatter.
    /// Every field it reaches must be serializable or marked NonSerialized, which is why the bitmap
    /// and candle fields carry that attribute.
    /// </summary>
    [Serializable]
    public class CODE_INFO : YS_REAL
    {
        public string code { get; set; }

        public string codename { get; set; }

        /// <summary>
        /// Each private auto-property serves as backing storage for the public property that
        /// follows it.
        /// </summary>
        private int _market { get; set; }
        public int market { get { return _market; } set { if (_market==value) return; _market = value; OnPropertyChanged("market"); } }

        /// <summary>
        /// Any market value other than 1, including the default 0, reads as "KOSDAQ".
        /// </summary>
        public string marketName { get => market == 1 ? "KOSPI" : "KOSDAQ"; }

        private string _k200kq150 { get; set; }
        public string k200kq150 { get { return _k200kq150; } set { if (_k200kq150 == value) return; _k200kq150 = value; OnPropertyChanged("k200kq150"); } }

        private DateTime _datetime { get; set; }
        public DateTime datetime { get { return _datetime; } set { if (_datetime == value) return; _datetime = value; OnPropertyChanged("datetime"); } }


        private string _argument { get; set; }
        public string argument { get { return _argument; } set { if (_argument == value) return; _argument = value; OnPropertyChanged("argument"); } }


        private int _jangState { get; set; }
        public int jangState { get { return _jangState; } set { if (_jangState == value) return; _jangState = value; OnPropertyChanged("jangState"); } }

        private double _close { get; set; }
        /// <summary>
        /// When both stand and close are positive, diff and rate are recomputed before close is
        /// announced. For example, close 1050 with stand 1000 gives diff 50 and rate 5 (percent).
        /// If either value is zero or negative, diff and rate keep their old values.
        /// </summary>
        public double close { get { return _close; } set { if (_close == value) return; _close = value; if (stand > 0 && close > 0) { diff = close - stand; rate = diff / stand * 100; }; OnPropertyChanged("close"); } }

        private string _sign { get; set; }
        public string sign { get { return _sign; } set { if (_sign == value) return; _sign = value; OnPropertyChanged("sign"); } }

        private double _diff { get; set; }
        /// <summary>
        /// The sign is derived from the new diff. A positive diff gives "▲", or "⬆" when close
        /// equals up. A negative diff gives "▼", or "⬇" when close equals dn. Zero gives an empty
        /// string. The check reads close, up and dn as they are at that moment, so those values
        /// must be set before diff for the arrow variants to appear. The sign changes after the
        /// diff notification has been raised.
        /// </summary>
        public double diff { get { return _diff; } set { if (_diff == value) return; var prevValue = _diff; _diff = value; OnPropertyChanged("diff"); if (prevValue != _diff) { if (_diff > 0) { sign = "▲"; if (close == up) sign = "⬆"; } else if (_diff < 0) { sign = "▼"; if (close == dn) sign = "⬇"; } else { sign = ""; } } } }

        private double _rate { get; set; }
        public double rate { get { return _rate; } set { if (_rate == value) return; _rate = value; OnPropertyChanged("rate"); } }

        private double _stand { get; set; }
        /// <summary>
        /// The stand setter mirrors the close setter. With close 980 already held, setting stand to
        /// 1000 gives diff -20 and rate -2, and the diff setter then sets sign to "▼".
        /// </summary>
        public double stand { get { return _stand; } set { if (_stand == value) return; _stand = value; if (stand > 0 && close > 0) { diff = close - stand; rate = diff / stand * 100; }; OnPropertyChanged("stand"); } }

        private double _open { get; set; }
        public double open { get { return _open; } set { if (_open == value) return; _open = value; OnPropertyChanged("open"); } }

        private double _high { get; set; }
        public double high { get { return _high; } set { if (_high == value) return; _high = value; OnPropertyChanged("high"); } }

        private double _low { get; set; }
        public double low { get { return _low; } set { if (_low == value) return; _low = value; OnPropertyChanged("low"); } }

        private double _secondOpen { get; set; }
        public double secondOpen { get { return _secondOpen; } set { if (_secondOpen == value) return; _secondOpen = value; OnPropertyChanged("secondOpen"); } }

        private double _secondhigh { get; set; }
        public double secondhigh { get { return _secondhigh; } set { if (_secondhigh == value) return; _secondhigh = value; OnPropertyChanged("secondhigh"); } }

        private double _secondlow { get; set; }
        public double secondlow { get { return _secondlow; } set { if (_secondlow == value) return; _secondlow = value; OnPropertyChanged("secondlow"); } }


        private double _openPer { get; set; }
        public double openPer { get { return _openPer; } set { if (_openPer == value) return; _openPer = value; OnPropertyChanged("openPer"); } }

        private double _highPer { get; set; }
        public double highPer { get { return _highPer; } set { if (_highPer == value) return; _highPer = value; OnPropertyChanged("highPer"); } }

        private double _lowPer { get; set; }
        public double lowPer { get { return _lowPer; } set { if (_lowPer == value) return; _lowPer = value; OnPropertyChanged("lowPer"); } }

        private double _closePer { get; set; }
        public double closePer { get { return _closePer; } set { if (_closePer == value) return; _closePer = value; OnPropertyChanged("closePer"); } }

        private long _vol { get; set; }
        public long vol { get { return _vol; } set { if (_vol == value) return; _vol = value; OnPropertyChanged("vol"); } }

        private long _val { get; set; }
        public long val { get { return _val; } set { if (_val == value) return; _val = value; OnPropertyChanged("val"); } }

        private double _chePrice { get; set; }
        public double chePrice { get { return _chePrice; } set { if (_chePrice == value) return; _chePrice = value; OnPropertyChanged("chePrice"); } }

        private int _cheBidAsk { get; set; }
        public int cheBidAsk { get { return _cheBidAsk; } set { if (_cheBidAsk == value) return; _cheBidAsk = value; OnPropertyChanged("cheBidAsk"); } }

        private long _cheVol { get; set; }
        public long cheVol { get { return _cheVol; } set { if (_cheVol == value) return; _cheVol = value; OnPropertyChanged("cheVol"); } }

        private long _cheVal { get; set; }
        public long cheVal { get { return _cheVal; } set { if (_cheVal == value) return; _cheVal = value; OnPropertyChanged("cheVal"); } }

        private long _indicator_vol { get; set; }
        public long indicator_vol { get { return _indicator_vol; } set { if (_indicator_vol == value) return; _indicator_vol = value; OnPropertyChanged("indicator_vol"); } }

        private double _schePrice { get; set; }
        public double schePrice { get { return _schePrice; } set { if (_schePrice == value) return; _schePrice = value; OnPropertyChanged("schePrice"); } }

        private int _scheBidAsk { get; set; }
        public int scheBidAsk { get { return _scheBidAsk; } set { if (_scheBidAsk == value) return; _scheBidAsk = value; OnPropertyChanged("scheBidAsk"); } }

        private long _scheVol { get; set; }
        public long scheVol { get { return _scheVol; } set { if (_scheVol == value) return; _scheVol = value; OnPropertyChanged("scheVol"); } }

        private long _scheVal { get; set; }
        public long scheVal { get { return _scheVal; } set { if (_scheVal == value) return; _scheVal = value; OnPropertyChanged("scheVal"); } }

        private double _misuinfo { get; set; }
        public double misuinfo { get { return _misuinfo; } set { if (_misuinfo == value) return; _misuinfo = value; OnPropertyChanged("misuinfo"); } }

        private double _up { get; set; }
        /// <summary>
        /// When up changes, the setter re-derives sign from the current diff and close, so "▲" can
        /// become "⬆" or revert to "▲". The dn setter below does the same for the downward markers.
        /// </summary>
        public double up { get { return _up; } set { if (_up == value) return; _up = value; if (diff > 0) { sign = "▲"; if (close == up) sign = "⬆"; } else if (diff < 0) { sign = "▼"; if (close == dn) sign = "⬇"; } else { sign = ""; }  OnPropertyChanged("up"); } }

        private double _dn { get; set; }
        public double dn { get { return _dn; } set { if (_dn == value) return; _dn = value; if (diff > 0) { sign = "▲"; if (close == up) sign = "⬆"; } else if (diff < 0) { sign = "▼"; if (close == dn) sign = "⬇"; } else { sign = "";  } OnPropertyChanged("dn"); } }


        private long _total { get; set; }
        public long total { get { return _total; } set { if (_total == value) return; _total = value; OnPropertyChanged("total"); } }


        /// <summary>
        /// NonSerialized on the field behind _chart keeps the Bitmap out of DeepCopy, so a copy
        /// starts with chart set to null.
        /// </summary>
        [field: NonSerialized]
        private Bitmap _chart { get; set; }
        /// <summary>
        /// This setter has no equality check, so it raises the notification even when the same
        /// reference is assigned again. CHART_UPDATE disposes the previous bitmap before assigning
        /// a new one.
        /// </summary>
        public Bitmap chart { get { return _chart; } set { _chart = value; OnPropertyChanged("chart"); } }

        // 서버 정보 업데이트
        // 차트 가격
        private bool _bGetPrice { get; set; } = false;
        /// <summary>
        /// bGetPrice, bGetFinance and bReceive_price_info only store a flag and notify. No code in
        /// this class sets them.
        /// </summary>
        public bool bGetPrice { get { return _bGetPrice; } set { if (_bGetPrice == value) return; _bGetPrice = value; OnPropertyChanged("bGetPrice"); } }
        private bool _bGetFinance { get; set; } = false;
        public bool bGetFinance { get { return _bGetFinance; } set { if (_bGetFinance == value) return; _bGetFinance = value; OnPropertyChanged("bGetFinance"); } }

        // 서버 재무정보

        private double _per { get; set; }
        public double per { get { return _per; } set { if (_per == value) return; _per = value; OnPropertyChanged("per"); } }
        private double _영업이익율 { get; set; }
        public double 영업이익율 { get { return _영업이익율; } set { if (_영업이익율 == value) return; _영업이익율 = value; OnPropertyChanged("영업이익율"); } }
        private double _매출액성장률 { get; set; }
        public double 매출액성장률 { get { return _매출액성장률; } set { if (_매출액성장률 == value) return; _매출액성장률 = value; OnPropertyChanged("매출액성장률"); } }
        private double _부채비율 { get; set; }
        public double 부채비율 { get { return _부채비율; } set { if (_부채비율 == value) return; _부채비율 = value; OnPropertyChanged("부채비율"); } }
        private double _최근분기부채 { get; set; }
        public double 최근분기부채 { get { return _최근분기부채; } set { if (_최근분기부채 == value) return; _최근분기부채 = value; OnPropertyChanged("최근분기부채"); } }
        private double _전년분기매출액 { get; set; }
        public double 전년분기매출액 { get { return _전년분기매출액; } set { if (_전년분기매출액 == value) return; _전년분기매출액 = value; OnPropertyChanged("전년분기매출액"); } }
        private double _최근분기매출액 { get; set; }
        public double 최근분기매출액 { get { return _최근분기매출액; } set { if (_최근분기매출액 == value) return; _최근분기매출액 = value; OnPropertyChanged("최근분기매출액"); } }
        private double _최근분기영업이익율 { get; set; }
        public double 최근분기영업이익율 { get { return _최근분기영업이익율; } set { if (_최근분기영업이익율 == value) return; _최근분기영업이익율 = value; OnPropertyChanged("최근분기영업이익율"); } }
        private double _최근분기영업이익 { get; set; }
        public double 최근분기영업이익 { get { return _최근분기영업이익; } set { if (_최근분기영업이익 == value) return; _최근분기영업이익 = value; OnPropertyChanged("최근분기영업이익"); } }
        private double _최근분기부채비율 { get; set; }
        public double 최근분기부채비율 { get { return _최근분기부채비율; } set { if (_최근분기부채비율 == value) return; _최근분기부채비율 = value; OnPropertyChanged("최근분기부채비율"); } }

        private double _전년분기대비매출증감율 { get; set; }
        public double 전년분기대비매출증감율 { get { return _전년분기대비매출증감율; } set { if (_전년분기대비매출증감율 == value) return; _전년분기대비매출증감율 = value; OnPropertyChanged("전년분기대비매출증감율"); } }

        private double _매출액대비순이익 { get; set; }
        public double 매출액대비순이익 { get { return _매출액대비순이익; } set { if (_매출액대비순이익 == value) return; _매출액대비순이익 = value; OnPropertyChanged("매출액대비순이익"); } }

        private double _pbr { get; set; }
        public double pbr { get { return _pbr; } set { if (_pbr == value) return; _pbr = value; OnPropertyChanged("pbr"); } }

        private double _eps { get; set; }
        public double eps { get { return _eps; } set { if (_eps == value) return; _eps = value; OnPropertyChanged("eps"); } }

        private double _bps { get; set; }
        public double bps { get { return _bps; } set { if (_bps == value) return; _bps = value; OnPropertyChanged("bps"); } }

        private double _roa { get; set; }
        public double roa { get { return _roa; } set { if (_roa == value) return; _roa = value; OnPropertyChanged("roa"); } }

        private double _roe { get; set; }
        public double roe { get { return _roe; } set { if (_roe == value) return; _roe = value; OnPropertyChanged("roe"); } }

        private bool _bReceive_price_info { get; set; } = false;
        public bool bReceive_price_info { get { return _bReceive_price_info; } set { if (_bReceive_price_info == value) return; _bReceive_price_info = value; OnPropertyChanged("bReceive_price_info"); } }

        /// <summary>
        /// KEY and dDate are read-only aliases of code and datetime, so they always follow those
        /// properties.
        /// </summary>
        public string KEY { get => code; }

        public DateTime dDate { get => datetime; }

        public int priceType = 1;

        public CODE_INFO()
        {
        }
        /// <summary>
        /// 서버상태
        /// </summary>
        public void PRICE_UPDATE(CODE_INFO codeinfo)
        {
            // Copies a full server snapshot. close is assigned before stand, so the stand setter
            // derives diff and rate from the new pair. The source diff and rate are then assigned,
            // so the source values win over the derived ones.
            close = codeinfo.close;
            stand = codeinfo.stand;
            diff = codeinfo.diff;
            rate = codeinfo.rate;
            // A zero or negative open, high or low in the source falls back to the source close.
            // For example, open 0 with close 1000 stores open 1000, which gives a flat bar instead
            // of a zero price that CHART_UPDATE would reject.
            open = codeinfo.open > 0 ? codeinfo.open : codeinfo.close;
            high = codeinfo.high > 0 ? codeinfo.high : codeinfo.close;
            low = codeinfo.low > 0 ? codeinfo.low : codeinfo.close;
            vol = codeinfo.vol;
            val = codeinfo.val;
            // up and dn are assigned after diff and close, so if they change, their setters
            // re-derive sign from the final diff and close.
            up = codeinfo.up;
            dn = codeinfo.dn;
            datetime = codeinfo.datetime;
        }
        /// <summary>
        /// 실시간상태 추가
        /// </summary>
        public void PRICE_UPDATE_REAL(CODE_INFO codeinfo)
        {
            // stand is not copied here, so the close setter may derive diff and rate from the
            // stand already held before the source diff and rate replace them. open, high and low
            // are copied as they are, zero included, with no fallback to close.
            close = codeinfo.close;
            diff = codeinfo.diff;
            rate = codeinfo.rate;
            open = codeinfo.open;
            high = codeinfo.high;
            low = codeinfo.low;
            vol = codeinfo.vol;
            val = codeinfo.val;
            up = codeinfo.up;
            dn = codeinfo.dn;
            datetime = codeinfo.datetime;
        }

        public void DATA_UPDATE(CODE_INFO codeinfo)
        {
            // datetime, market, code, sign, diff and rate are taken whenever they differ. The
            // prices, volumes, ratios, total and misuinfo are taken only when the source value is
            // nonzero, and k200kq150 only when it is not null, so existing values survive an
            // incomplete source.
            if (datetime != codeinfo.datetime) datetime = codeinfo.datetime;
            if (market != codeinfo.market) market = codeinfo.market;
            if (code != codeinfo.code) code = codeinfo.code;

            if (codeinfo.close != 0 && close != codeinfo.close) close = codeinfo.close;
            // sign is copied before diff. If diff then changes, the diff setter recomputes sign
            // from close, up and dn and replaces the copied marker.
            if (sign != codeinfo.sign) sign = codeinfo.sign;
            if (diff != codeinfo.diff) diff = codeinfo.diff;
            if (rate != codeinfo.rate) rate = codeinfo.rate;
            if (codeinfo.open != 0 && open != codeinfo.open) open = codeinfo.open;
            if (codeinfo.high != 0 && high != codeinfo.high) high = codeinfo.high;
            if (codeinfo.low != 0 && low != codeinfo.low) low = codeinfo.low;
            if (codeinfo.vol != 0 && vol != codeinfo.vol) vol = codeinfo.vol;
            if (codeinfo.val != 0 && val != codeinfo.val) val = codeinfo.val;
            // If up or dn changes, its setter recomputes sign once more, so the final marker
            // follows the merged diff, close, up and dn rather than the source sign.
            if (codeinfo.up != 0 && up != codeinfo.up) up = codeinfo.up;
            if (codeinfo.dn != 0 && dn != codeinfo.dn) dn = codeinfo.dn;
            if(codeinfo.pbr != 0 && pbr != codeinfo.pbr) pbr = codeinfo.pbr;
            if (codeinfo.per != 0 && per != codeinfo.per) per = codeinfo.per;
            if (codeinfo.eps != 0 && eps != codeinfo.eps) eps = codeinfo.eps;
            if (codeinfo.bps != 0 && bps != codeinfo.bps) bps = codeinfo.bps;
            if (codeinfo.roa !=  0 && roa != codeinfo.roa) roa = codeinfo.roa;
            if (codeinfo.roe != 0 && roe != codeinfo.roe) roe = codeinfo.roe;
            if(codeinfo.total != 0 && total != codeinfo.total) total = codeinfo.total;
            if (codeinfo.k200kq150 != null && k200kq150 != codeinfo.k200kq150) k200kq150 = codeinfo.k200kq150;
            if(codeinfo.misuinfo != 0 && misuinfo != codeinfo.misuinfo) misuinfo = codeinfo.misuinfo;


        }

        /// <summary>
        /// candle persists between CHART_UPDATE calls and is skipped by serialization. A DeepCopy
        /// therefore starts without one and builds its own on its first CHART_UPDATE.
        /// </summary>
        [field: NonSerialized]
        MiniCandle candle { get; set; }
        public void CHART_UPDATE()
        {
            // Nothing is drawn unless close, open, high and low are all nonzero. Otherwise the
            // method returns and the existing chart stays unchanged.
            if (close == 0 || open == 0 || high == 0 || low == 0) return;

            Bitmap bitmapTemp = null;

            try
            {
                // The candle is created once from the first complete set of open, high, low and
                // close values. Later calls pass only high, low and close, so open is read only at
                // creation.
                if (candle == null)
                {
                    candle = new MiniCandle(code, codename, open, high, low, close);
                }
                candle.UpdateCandle(high, low, close);
                bitmapTemp = candle.GetCandleShot();
            }
            catch (Exception) { }
            if (bitmapTemp == null) return;

            // The old bitmap is disposed before the new one replaces it, so each update releases
            // the previous image.
            if (chart != null) chart.Dispose();
            chart = bitmapTemp;

        }

        public void Convert(CONDITION_INFO condition_info)
        {
            // stand is not copied, so setting close may derive diff and rate from the stand
            // already held before the source diff and rate overwrite them. sign is copied before
            // diff, so a changed diff recomputes the marker.
            this.code = condition_info.code;
            this.codename = condition_info.codename;
            this.close = condition_info.close;
            this.open = condition_info.open;
            this.high = condition_info.high;
            this.low = condition_info.low;
            this.vol = condition_info.vol;
            this.val = condition_info.val;
            this.sign = condition_info.sign;
            this.diff = condition_info.diff;
            this.rate = condition_info.rate;
        }

        public void Load(JObject jObj)
        {

            // Each key is applied only when present, and an absent key leaves its property
            // unchanged. Keys go through the setters, so close comes before stand and lets stand
            // derive diff and rate. The diff and rate keys, when present, then overwrite those
            // derived values.
            if (jObj.ContainsKey("code")) this.code = jObj["code"] == null ? "" : jObj["code"].ToObject<string>();
            if (jObj.ContainsKey("codename")) this.codename = jObj["codename"] == null ? "" : jObj["codename"].ToObject<string>();
            if (jObj.ContainsKey("total")) this.total = jObj["total"] == null ? 0 : jObj["total"].ToObject<long>();
            if (jObj.ContainsKey("k200kq150")) this.k200kq150 = jObj["k200kq150"] == null ? "" : jObj["k200kq150"].ToObject<string>();

            if (jObj.ContainsKey("close")) this.close = jObj["close"] == null ? 0 : jObj["close"].ToObject<double>();
            if (jObj.ContainsKey("open")) this.open = jObj["open"] == null ? 0 : jObj["open"].ToObject<double>();
            if (jObj.ContainsKey("high")) this.high = jObj["high"] == null ? 0 : jObj["high"].ToObject<double>();
            if (jObj.ContainsKey("low")) this.low = jObj["low"] == null ? 0 : jObj["low"].ToObject<double>();
            if (jObj.ContainsKey("vol")) this.vol = jObj["vol"] == null ? 0 : jObj["vol"].ToObject<long>();
            if (jObj.ContainsKey("val")) this.val = jObj["val"] == null ? 0 : jObj["val"].ToObject<long>();
            if (jObj.ContainsKey("misuinfo")) this.misuinfo = jObj["misuinfo"] == null ? 0 : jObj["misuinfo"].ToObject<double>();
            if (jObj.ContainsKey("stand")) this.stand = jObj["stand"] == null ? 0 : jObj["stand"].ToObject<double>();
            if (jObj.ContainsKey("up")) this.up = jObj["up"] == null ? 0 : jObj["up"].ToObject<double>();
            if (jObj.ContainsKey("dn")) this.dn = jObj["dn"] == null ? 0 : jObj["dn"].ToObject<double>();
            // sign is set before diff. If the loaded diff differs from the current one, the diff
            // setter replaces this sign.
            if (jObj.ContainsKey("sign")) this.sign = jObj["sign"] == null ? "" : jObj["sign"].ToObject<string>();
            if (jObj.ContainsKey("diff")) this.diff = jObj["diff"] == null ? 0 : jObj["diff"].ToObject<double>();
            if (jObj.ContainsKey("rate")) this.rate = jObj["rate"] == null ? 0 : jObj["rate"].ToObject<double>();
            if (jObj.ContainsKey("pbr")) this.pbr = jObj["pbr"] == null ? 0 : jObj["pbr"].ToObject<double>();
            if (jObj.ContainsKey("per")) this.per = jObj["per"] == null ? 0 : jObj["per"].ToObject<double>();
            if (jObj.ContainsKey("eps")) this.eps = jObj["eps"] == null ? 0 : jObj["eps"].ToObject<double>();
            if (jObj.ContainsKey("bps")) this.bps = jObj["bps"] == null ? 0 : jObj["bps"].ToObject<double>();
            if (jObj.ContainsKey("roa")) this.roa = jObj["roa"] == null ? 0 : jObj["roa"].ToObject<double>();
            if (jObj.ContainsKey("roe")) this.roe = jObj["roe"] == null ? 0 : jObj["roe"].ToObject<double>();
            if (jObj.ContainsKey("영업이익율")) this.영업이익율 = jObj["영업이익율"] == null ? 0 : jObj["영업이익율"].ToObject<double>();
            if (jObj.ContainsKey("부채비율")) this.부채비율 = jObj["부채비율"] == null ? 0 : jObj["부채비율"].ToObject<double>();
            if (jObj.ContainsKey("매출액성장률")) this.매출액성장률 = jObj["매출액성장률"] == null ? 0 : jObj["매출액성장률"].ToObject<double>();


        }

        public void Save(JObject jObj)
        {
            // Writes every key Load reads, plus market. Properties outside this list, such as
            // datetime and the che and sche values, are not written.
            jObj["code"] = this.code;
            jObj["codename"] = this.codename;
            jObj["total"] = this.total;

            jObj["k200kq150"] = this.k200kq150;

            jObj["market"] = this.market;

            jObj["close"] = this.close;
            jObj["open"] = this.open;
            jObj["high"] = this.high;
            jObj["low"] = this.low;
            jObj["vol"] = this.vol;
            jObj["val"] = this.val;
            jObj["misuinfo"] = this.misuinfo;
            jObj["stand"] = this.stand;
            jObj["up"] = this.up;
            jObj["dn"] = this.dn;
            jObj["sign"] = this.sign;
            jObj["diff"] = this.diff;
            jObj["rate"] = this.rate;

            jObj["pbr"] = this.pbr;
            jObj["per"] = this.per;
            jObj["eps"] = this.eps;
            jObj["bps"] = this.bps;
            jObj["roa"] = this.roa;
            jObj["roe"] = this.roe;

            jObj["영업이익율"] = this.영업이익율;
            jObj["부채비율"] = this.부채비율;
            jObj["매출액성장률"] = this.매출액성장률;
        }

        public CODE_INFO DeepCopy()
        {
            // Serializes into memory and reads the result back as a new object graph, so the copy
            // shares no references with the original. chart and candle come back null because they
            // are marked NonSerialized.
            using (var ms = new MemoryStream())
            {
                var formatter = new BinaryFormatter();
                formatter.Serialize(ms, this);
                // The stream is rewound to 0 so Deserialize reads from the start of what was just
                // written.
                ms.Position = 0;
                return (CODE_INFO)formatter.Deserialize(ms);
            }
        }

    }

    /// <summary>
    /// Holds one code's chart series. Its setters notify on every assignment, with no equality
    /// check.
    /// </summary>
    public class CODE_CHART : NotifyClass
    {
        private string _code { get; set; }
        public string code { get { return _code; } set { _code = value; OnPropertyChanged("code"); } }

        private string _codename { get; set; }
        public string codename { get { return _codename; } set { _codename = value; OnPropertyChanged("codename"); } }
        private string _charttype { get; set; }
        public string charttype { get { return _charttype; } set { _charttype = value; OnPropertyChanged("charttype"); } }

        private string _charttick { get; set; }
        public string charttick { get { return _charttick; } set { _charttick = value; OnPropertyChanged("charttick"); } }

        public List<CODE_INFO> SERIES { get; set; }

        public CODE_CHART()
        {
            SERIES = new List<CODE_INFO>();
        }
        public CODE_CHART(string json, string type, string tick)
        {
            charttype = type;
            charttick = tick;
            SERIES = new List<CODE_INFO>();
            // Only the first array element is used. Its code and codename are read, and each entry
            // of its "list" becomes a CODE_INFO holding datetime, open, high, low, close, vol and
            // val. stand stays 0, so no diff, rate or sign is derived. An empty array leaves
            // SERIES empty.
            try
            {
                JArray jArray = JArray.Parse(json);
                if (jArray.Count > 0)
                {
                    var jObj = jArray.FirstOrDefault();
                    code = jObj["code"].ToObject<string>();
                    codename = jObj["codename"].ToObject<string>();
                    var jsonArray = JArray.FromObject(jObj["list"]);

                    foreach (JToken item in jsonArray)
                    {
                        CODE_INFO code_info = new CODE_INFO();
                        code_info.datetime = item["datetime"].ToObject<DateTime>();
                        code_info.open = item["open"].ToObject<double>();
                        code_info.high = item["high"].ToObject<double>();
                        code_info.low = item["low"].ToObject<double>();
                        code_info.close = item["close"].ToObject<double>();
                        code_info.vol = item["vol"].ToObject<long>();
                        code_info.val = item["val"].ToObject<long>();
                        SERIES.Add(code_info);
                    }
                    // Sorts newest first by datetime. Entries dated 09:01, 09:03 and 09:02 end up
                    // as 09:03, 09:02, 09:01. Any exception, such as a missing key, is swallowed.
                    // In that case SERIES keeps the entries added before the failure, in input
                    // order and unsorted.
                    SERIES = SERIES.OrderByDescending(x => x.datetime).ToList<CODE_INFO>();
                }

            }
            catch
            {

            }




        }

    }
}
