using System;
using System.ComponentModel;
using renrirel.GarneriaAPI.Data;
using renrirel.Libs;

namespace renrirel.Structs
{
    /// <summary>Base of the real-time records: which push (key name and code) and when it came.</summary>
    [Serializable]
    public class YS_REAL : NotifyClass
    {
        public string keyName { get; set; }
        public string keyCode { get; set; }
        public DateTime recevieTime { get; set; }
        public string bstrAutoID { get; set; }
    }

    /// <summary>
    /// One order notice pushed by the broker: OAT 'A' an accepted order, 'T' a trade. bidask 1 sell,
    /// 2 buy (ORDER_BIDASK); modcan 1 new, 2 amend, 3 cancel (ORDER_MODCAN).
    /// </summary>
    public class YS_REALCHE : AccountData
    {
        public char OAT { get; set; }
        public string acc { get; set; }
        public string code { get; set; }
        public string codename { get; set; }
        public string order_no { get; set; }
        public string org_order_no { get; set; }
        public int bidask { get; set; }
        public int modcan { get; set; }
        public double price { get; set; }
        public int count { get; set; }
        public DateTime datetime { get; set; }
        public DateTime unittime { get; set; }
    }

    /// <summary>The unfilled orders of one account.</summary>
    public class YS_MICHE : AccountData
    {
        public string acc { get; set; }
        public BindingList<MicheBlock> MICHE_LIST { get; set; } = new BindingList<MicheBlock>();
    }

    /// <summary>The orderable quantity of a stock: bidask 2 for a buy, 1 for a sell.</summary>
    public class YS_POSCNT : AccountData
    {
        public string acc { get; set; }
        public string code { get; set; }
        public int bidask { get; set; }
        public long posCount { get; set; }
    }

    /// <summary>The reply to an order: type "1".."4" (the order kind), its message and number.</summary>
    public class YS_ORDER : AccountData
    {
        public int nReqID { get; set; }
        public string type { get; set; }
        public string msg { get; set; }
        public string orderNumber { get; set; }
    }

    /// <summary>The orderable cash of one account.</summary>
    public class YS_MONEY : AccountData
    {
        public string acc { get; set; }
        public long possAmt { get; set; }
    }

    /// <summary>One unfilled order row of the other broker's reply (Connector_YS).</summary>
    public class YS_MICHE_BLOCK : NotifyClass
    {
        public string order_no { get; set; }
        public string code { get; set; }
        public string codename { get; set; }
        public int bidask { get; set; }
        public double order_price { get; set; }
        public int order_cnt { get; set; }
        public int non_contract_cnt { get; set; }
        public string jang_gubun { get; set; }
        public string trade_gubun { get; set; }
        public string meme_gubun { get; set; }
    }

    /// <summary>One holding row of the other broker's balance reply (Connector_YS).</summary>
    public class YS_JAN_BLOCK : NotifyClass
    {
        public string code { get; set; }
        public string codename { get; set; }
        public double 평균매입가 { get; set; }
        public double curju_price { get; set; }
        public double debi { get; set; }
        public double debirate { get; set; }
        public int 잔고보유수량 { get; set; }
        public int 매도가능수량 { get; set; }
        public double 매입가액 { get; set; }
        public double 현재가액 { get; set; }
        public double 평가손익 { get; set; }
        public double 수익률 { get; set; }
        public string m_gubun { get; set; }
    }

    /// <summary>The simulation's start options: the indicators used and the custom split settings.</summary>
    public class SimulationStartCondition
    {
        public BindingList<INDEX_INFO> 지표목록 { get; set; }
        public bool bUse_Recommend_SplitOffset { get; set; } = true;
        public bool bUse_Recommend_PairSplitOffset { get; set; } = true;
        public bool bUse_Recommend_SplitCount { get; set; } = true;
        public double custom_SplitOffset { get; set; } = 1;
        public double custom_PairSplitOffset { get; set; } = 1;
        public int custom_SplitCount { get; set; } = 5;
    }
}
