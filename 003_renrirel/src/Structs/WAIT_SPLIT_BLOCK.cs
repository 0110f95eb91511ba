/*
 * Tracks a split-purchase plan for one code: summary counts and money figures, plus a list of
 * PORT_SPLIT_BLOCK details. SaveJson and LoadJson convert the whole object to and from a JObject,
 * and each detail goes through its own SaveJson and LoadJson. 잔고반영분할정보계산 recomputes the completed
 * and tracking counts and the money figures from a JanBlock array and the detail list. It reads
 * totalSplitCount as input, so that count must be set before the call. Init resets the numbers for
 * reuse, and Copy overwrites this object from another.
 */
using renrirel.Libs;
using renrirel.GarneriaAPI.Data;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Linq;

namespace renrirel.Structs
{
    public class WAIT_SPLIT_BLOCK : NotifyClass
    {
        private string _code { get; set; }
        public string code { get => _code; set { _code = value; OnPropertyChanged("code"); } }
        private string _codename { get; set; }
        public string codename { get => _codename; set { _codename = value; OnPropertyChanged("codename"); } }
        private long _한종목매수금액 { get; set; }
        public long 한종목매수금액 { get => _한종목매수금액; set { _한종목매수금액 = value; OnPropertyChanged("한종목매수금액"); } }
        private double _최초매수가 { get; set; }
        public double 최초매수가 { get => _최초매수가; set { _최초매수가 = value; OnPropertyChanged("최초매수가"); } }
        /// <summary>
        /// The backing field's name differs from its property 최초수량, and the JSON key uses the
        /// field's name, 매수가능수량; likewise 최초분할금액 is saved under the key 분할금액.
        /// </summary>
        private int _매수가능수량 { get; set; }
        public int 최초수량 { get => _매수가능수량; set { _매수가능수량 = value; OnPropertyChanged("최초수량"); } }
        private int _분할금액 { get; set; }
        public int 최초분할금액 { get => _분할금액; set { _분할금액 = value; OnPropertyChanged("최초분할금액"); } }
        private int _totalSplitCount { get; set; }
        public int totalSplitCount { get => _totalSplitCount; set { _totalSplitCount = value; OnPropertyChanged("totalSplitCount"); } }
        private int _completeCount { get; set; }
        public int completeCount { get => _completeCount; set { _completeCount = value; OnPropertyChanged("completeCount"); } }
        private int _trackingCount { get; set; }
        public int trackingCount { get => _trackingCount; set { _trackingCount = value; OnPropertyChanged("trackingCount"); } }
        private long _futureMoney { get; set; }
        public long futureMoney { get => _futureMoney; set { _futureMoney = value; OnPropertyChanged("futureMoney"); } }
        private long _haveMoney { get; set; }
        public long haveMoney { get => _haveMoney; set { _haveMoney = value; OnPropertyChanged("haveMoney"); } }
        private long _waitMoney { get; set; }
        public long waitMoney { get => _waitMoney; set { _waitMoney = value; OnPropertyChanged("waitMoney"); } }
        private long _avgSplitMoney { get; set; }
        public long avgSplitMoney { get => _avgSplitMoney; set { _avgSplitMoney = value; OnPropertyChanged("avgSplitMoney"); } }

        public List<PORT_SPLIT_BLOCK> psbDetails { get; set; } = new List<PORT_SPLIT_BLOCK>();

        public JObject SaveJson()
        {
            JObject jobj = new JObject();
            jobj["code"] = code;
            jobj["codename"] = codename;
            jobj["totalSplitCount"] = totalSplitCount;
            jobj["completeCount"] = completeCount;
            jobj["trackingCount"] = trackingCount;
            jobj["futureMoney"] = futureMoney;
            jobj["haveMoney"] = haveMoney;
            jobj["waitMoney"] = waitMoney;
            jobj["avgSplitMoney"] = avgSplitMoney;
            jobj["한종목매수금액"] = 한종목매수금액;
            jobj["최초매수가"] = 최초매수가;
            // LoadJson reads these same two keys, so renaming either side would make the value
            // load as 0.
            jobj["매수가능수량"] = 최초수량;
            jobj["분할금액"] = 최초분할금액;

            var detailJArr = new JArray();
            foreach(var p in psbDetails)
            {
                var detailJObj = p.SaveJson();
                detailJArr.Add(detailJObj);
            }
            jobj["detail"] = detailJArr;
            return jobj;
        }
        /// <summary>
        /// The first nine keys are read without a null check. If one is missing, the JObject
        /// indexer returns null and the ToObject call on it throws. The four keys after them are
        /// optional and default to 0.
        /// </summary>
        public void LoadJson(JObject jObj)
        {
            code = jObj["code"].ToObject<string>();
            codename = jObj["codename"].ToObject<string>();
            totalSplitCount = jObj["totalSplitCount"].ToObject<int>();
            completeCount = jObj["completeCount"].ToObject<int>();
            trackingCount = jObj["trackingCount"].ToObject<int>();
            futureMoney = jObj["futureMoney"].ToObject<long>();
            haveMoney = jObj["haveMoney"].ToObject<long>();
            waitMoney = jObj["waitMoney"].ToObject<long>();
            avgSplitMoney = jObj["avgSplitMoney"].ToObject<long>();
            한종목매수금액 = jObj["한종목매수금액"] != null ? jObj["한종목매수금액"].ToObject<long>() : 0;
            최초매수가 = jObj["최초매수가"] != null ? jObj["최초매수가"].ToObject<long>() : 0;
            최초수량 = jObj["매수가능수량"] != null ? jObj["매수가능수량"].ToObject<int>() : 0;
            최초분할금액 = jObj["분할금액"] != null ? jObj["분할금액"].ToObject<int>() : 0;

            // Without a detail key, the current psbDetails list is kept as it is; with one, the
            // list is cleared and rebuilt in array order.
            if (jObj["detail"] != null)
            {
                psbDetails.Clear();
                var arrObjs = JArray.Parse(jObj["detail"].ToString());
                // Each array element is cast to JObject, so an element that is not an object
                // throws InvalidCastException.
                foreach(JObject jobj in arrObjs)
                {
                    var psb = new PORT_SPLIT_BLOCK();
                    psb.LoadJson(jobj);
                    psbDetails.Add(psb);
                }
            }
        }
        /// <summary>
        /// Adds up splitPrice of every detail, converted to double, and returns the total. The
        /// local holds a running sum despite its name, and an empty list gives 0.
        /// </summary>
        public double Get최소분할가총계()
        {
            var avgJangoPrice = 0D;
            foreach (var actionBlock in psbDetails)
            {
                avgJangoPrice += Convert.ToDouble(actionBlock.splitPrice);
            }
            return avgJangoPrice;
        }
        /// <summary>
        /// janBlocks must not be null, since its Length is read. psbDetails must not be empty,
        /// since Average throws InvalidOperationException on an empty sequence.
        /// </summary>
        public void 잔고반영분할정보계산(JanBlock[] janBlocks)
        {
            long haveMoney = 0;
            if (janBlocks.Length > 0)
                haveMoney = janBlocks.Select(janBlock => janBlock.useMoney).Sum();
            long futureMoney = psbDetails.Select(psb => psb.splitMoney).Sum();
            // The cast truncates toward zero: split amounts 100,000 and 150,001 average to
            // 125,000.5 and are stored as 125,000.
            long avgSplitMoney = (long)psbDetails.Select(psb => psb.splitMoney).Average();

            int completeCount = 0;
            int trackingCount = totalSplitCount;
            double div = 0.0D;
            // With nothing held, the ratio is forced to 0 whatever avgSplitMoney is.
            if (haveMoney == 0)
            {
                div = 0.0D;
            }
            else
            {
                div = (double)haveMoney / (double)avgSplitMoney;
            }
            // Math.Round rounds halves to even by default: holdings of 250,000 over an average of
            // 100,000 give 2.5 and round to 2, while 350,000 gives 3.5 and rounds to 4.
            int needCompleteCount = (int)Math.Round(div);
            // With totalSplitCount 5 and 2 rounds covered, completeCount is 2 and trackingCount 3;
            // covering 7 rounds clamps to 5 complete and 0 tracking.
            if (needCompleteCount <= totalSplitCount)
            {
                completeCount = needCompleteCount;
                trackingCount = totalSplitCount - completeCount;
            }
            else
            {
                completeCount = totalSplitCount;
                trackingCount = 0;
            }
            // Money still to be spent: planned 500,000 minus held 250,000 leaves 250,000. Holding
            // more than planned gives 0, not a negative amount.
            var wait = futureMoney - haveMoney;
            if (wait < 0)
                wait = 0;

            // Results are kept in locals and assigned together here, so each property raises one
            // notification; totalSplitCount is read but never changed.
            this.completeCount = completeCount;
            this.trackingCount = trackingCount;
            this.futureMoney = futureMoney;
            this.haveMoney = haveMoney;
            this.waitMoney = wait;
            this.avgSplitMoney = avgSplitMoney;
        }
        /// <summary>
        /// code and codename are left unchanged; only the figures and the detail list are reset.
        /// </summary>
        public void Init()
        {
            this.한종목매수금액 = 0;
            this.최초매수가 = 0;
            this.최초수량 = 0;
            this.최초분할금액 = 0;
            this.totalSplitCount = 0;
            this.completeCount = 0;
            this.trackingCount = 0;
            this.futureMoney = 0;
            this.haveMoney = 0;
            this.waitMoney = 0;
            this.avgSplitMoney = 0;
            psbDetails.Clear();
        }
        public void Copy(WAIT_SPLIT_BLOCK copy)
        {
            this.code = copy.code;
            this.codename = copy.codename;
            this.한종목매수금액 = copy.한종목매수금액;
            this.최초매수가 = copy.최초매수가;
            this.최초수량 = copy.최초수량;
            this.최초분할금액 = copy.최초분할금액;
            this.totalSplitCount = copy.totalSplitCount;
            this.completeCount = copy.completeCount;
            this.trackingCount = copy.trackingCount;
            this.futureMoney = copy.futureMoney;
            this.haveMoney = copy.haveMoney;
            this.waitMoney = copy.waitMoney;
            this.avgSplitMoney = copy.avgSplitMoney;
            // The list is emptied and refilled with the source's elements in order, so this object
            // keeps its own List instance rather than sharing the source's.
            this.psbDetails.Clear();
            this.psbDetails.AddRange(copy.psbDetails.ToArray());
        }
    }

}
