// Stand-in for the broker's ChampionCommAgent interop assembly (the COM type library of the ActiveX
// control): the dispatch interface the 001 wrapper calls and the event interface it sinks.
// The component that does the broker's work is ChampionCommAgent in this folder.
using System.Runtime.InteropServices;

namespace ChampionCommAgentLib
{
    [Guid("9c2b3e1a-5d4f-4a7b-8e6c-1f2a3b4c5d6e")]
    public interface _DChampionCommAgent
    {
        void CommTerminate(int bSocketClose);
        int CommGetConnectState();
        int CommLogin(int nVersionPassKey, string sUserID, string sPwd, string sCertPwd);
        int CommLogout(string sUserID);
        int GetLoginState();
        int CommLoginPartner(int nVersionPassKey, string sUserID, string sPwd, string sCertPwd, string sPartnerCode);
        int GetLoginMode(int nOption);
        int CreateRequestID();
        string GetCommRecvOptionValue(int nOptionType);
        void ReleaseRqId(int nRqId);
        int SetTranInputData(int nRqId, string strTrCode, string strRecName, string strItem, string strValue);
        int RequestTran(int nRqId, string sTrCode, string sNextKey, int nRequestCount);
        int GetTranOutputRowCnt(string strTrCode, string strRecName);
        string GetTranOutputData(string strTrCode, string strRecName, string strItemName, int nRow);
        int SetTranInputArrayCnt(int nRqId, string strTrCode, string strRecName, int nRecCnt);
        int SetTranInputArrayData(int nRqId, string strTrCode, string strRecName, string strItem, string strValue, int nArrayIndex);
        int GetFidOutputRowCnt(int nRequestId);
        string GetFidOutputData(int nRequestId, string strFid, int nRow);
        int RequestPortfolioFid(int nRqId, string sFidName, string strOutputFidList, string strCodeList, byte chDelimiter, int nRequestCount);
        int RegisterReal(short nRealType, string strRealKey);
        int UnRegisterReal(short nRealType, string strRealKey);
        int AllUnRegisterReal();
        string GetRealOutputData(short nRealType, string strItemName);
        string GetLastErrMsg();
        string GetApiAgentModulePath();
        int SetSecuUse(int nSecu);
        string SetOptionalFunction(int nOption, int nValue1, int nValue2, string strValue1, string strValue2);
        string GetAccInfo();
        int GetAccCnt();
        string GetExpCode(string sShCode);
        string GetShCode(string sExpCode);
        string GetShCodeByName(string szName);
        string GetNameByCode(string sCode);
        string GetUpjongByCode(string sCode);
        string GetFutShCode(int nType, int nIndex);
        string GetOptionATMPrice();
        string GetOptShCode(int nMonthIndex, int nCallorPut, int nIndex);
        short GetMarketKubun(string sShCode, string sMarkets);
        string GetOverseaStockInfo(string sCode, int nItemIndex);
    }

    [Guid("9c2b3e1a-5d4f-4a7b-8e6c-1f2a3b4c5d6f")]
    public interface _DChampionCommAgentEvents
    {
        void OnGetTranData(int nRequestId, string pBlock, int nBlockLength);
        void OnGetFidData(int nRequestId, string pBlock, int nBlockLength);
        void OnGetRealData(short nPBID, string strRealKey, string pBlock, int nBlockLength);
        void OnAgentEventHandler(int nEventType, int nParam, string strParam);
    }

    /// <summary>A component that takes event sinks the way a COM connection point does.</summary>
    public interface IEventSource
    {
        void Advise(object sink);
        void Unadvise(object sink);
    }
}
