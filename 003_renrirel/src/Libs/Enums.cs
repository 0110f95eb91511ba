/*
 * Declares shared enums and one callback interface across several namespaces. Some are numbered
 * implicitly from 0, and others carry explicit codes.
 */
using System.Collections.Generic;
using CommonControlLibrary;

namespace renrirel.Libs
{
    public enum DesType { Encrypt, Decrypt };

}
namespace renrirel.Structs
{
    /// <summary>
    /// Numbered implicitly from 0, in declaration order.
    /// </summary>
    public enum YS_FUNC { RequestPrice, RequestHoga, RequestMultiHogas, RequestChartData, RequestIndexChartData, RequestForignCo, Request_Miche, Request_Che, Request_Jango, RequestSubPrice }
}
namespace renrirel.Structs
{
    public enum MedalArea { 테마, ETF, 매출증감, 순이익, 채권}
    /// <summary>
    /// Starts at 1, so 은 is 2, 동 is 3 and 석 is 4.
    /// </summary>
    public enum MedalType { 금 = 1, 은, 동, 석}
}

namespace renrirel.Structs
{
    /// <summary>
    /// Declared in lifecycle order, from NONE (0) to COMPLETE (4).
    /// </summary>
    public enum SIMUL_STATE { NONE, READY, WAIT, ING, COMPLETE };


}
namespace renrirel.Page
{
    /// <summary>
    /// These three grid enums list the same nine columns in the same order, so each name has the
    /// same index (0 to 8) in all three.
    /// </summary>
    public enum ROW_당일누적종목그리드 { 조건명, 종목코드, 차트, 종목명, 현재가, 전일대비부호, 전일대비, 등락율, 관심 };
    public enum ROW_실시간종목그리드 { 조건명, 종목코드, 차트, 종목명, 현재가, 전일대비부호, 전일대비, 등락율, 관심 };
    public enum ROW_필터적용종목그리드 { 조건명, 종목코드, 차트, 종목명, 현재가, 전일대비부호, 전일대비, 등락율, 관심 };
}
namespace renrirel.GarneriaAPI
{

    public enum YREQTYPE { INFO, PRICE, HOGA, CHE, SUPPLY, CHART, ICHART, ORDER_NEW, ORDER_OLD, ACCOUNT_CHE, ACCOUNT_JAN, ORDER_POS_CNT_ASK, ORDER_POS_CNT_BID }
    /// <summary>
    /// Explicit codes with gaps. GetHash formats these values by name, so changing a name changes
    /// every hash built from it.
    /// </summary>
    public enum REALTYPE { HOGA = 1, PRICE = 21, INDEX = 101, CODE = 102, CHE = 191, JAN = 192 }
    public enum ORDER_BIDASK { 매도 = 1, 매수 = 2 }
    public enum ORDER_MODCAN { 정정 = 2, 취소 = 3 } // 1 is a new order

}
namespace renrirel.Connect
{
    // The middle server's packet types (two digits in the header). The files give no numbers: these are
    // numbered once here, and the server stand-in uses the same: sent 0-3, received 10-22.
    public enum CONNECT_TYPE { GET_IP, GET_ID, GET_REAL, GET_JAN,
        /// <summary>
        /// The members after NOTICE_GET count up from 10 one at a time, ending at UNBLOCK_ID = 22.
        /// </summary>
        NOTICE_GET = 10, GRADE_GET, BLIND_ASSET, HEART_RECV, FNSTOCK_RECV, SIG_CAL_RECV, NOTICE_RECV,
        MSG_LOGOUT, BLOCK_ID, BLOCK_CLOSE, FORCE_LOGOUT, FORCE_EXIT, UNBLOCK_ID };
    /// <summary>
    /// Numbered from 0 through PAUSE_MESSAGE = 10, then jumps to DUPLICATE_STOP = 98 and UNVALID =
    /// 99.
    /// </summary>
    public enum RECEIVE_TYPE
    {
        DEFAULT_NOTICE,
        GRADE,
        CONTENT_ASSET,
        HB,
        GENERAL,
        INSERT,
        EMERGENCY_NOTICE,
        LOG,
        PUSH,
        EXIT_MESSAGE,
        PAUSE_MESSAGE,
        DUPLICATE_STOP = 98,
        UNVALID = 99
    };

}
namespace renrirel.Structs
{
    public interface ICanReceive_YOAData
    {
        System.Windows.Forms.Control GetControl();
        /// <summary>
        /// The bReal flag separates real-time pushes from replies to a one-off request.
        /// </summary>
        void CallBack_ReceivePrices(CODE_INFO codeinfo, bool bReal);
        void CallBack_ReceiveHogas(HOGA_CHEGYEOL hcinfo, bool bReal);
        void CallBack_ReceiveMultiHogas(List<CODE_INFO> codeinfos);
        void CallBack_ReceiveFinanceData(CODE_INFO codeinfo);
        void CallBack_ReceiveChartData(CODE_CHART codechart);
        void CallBack_ReceiveForignCoData(List<FORIGN_CO> FORIGN_COs);
        void CallBack_ReceiveAccountData(AccountData accountData, bool bReal);
    }
}
