/*
 * Wraps an ActiveX control, identified by its CLSID, so that a Windows Forms program can host it
 * and call it as a .NET component. AxChampionCommAgent stores the control's COM interface in ocx
 * once AxHost calls AttachInterfaces. Each public method checks that field, forwards its arguments
 * unchanged and returns the control's result. Events travel the other way: CreateSink registers an
 * AxChampionCommAgentEventMulticaster on the control's connection point, the control calls the
 * multicaster's methods, and these pack the arguments into small holder objects and raise the
 * matching .NET event on the wrapper. The wrapper keeps no request or subscription state of its
 * own.
 */
namespace AxChampionCommAgentLib
{
    using System;
    using System.Windows.Forms;
    using System.ComponentModel;
    using System.Runtime.InteropServices;

    /// <summary>
    /// DefaultEvent makes OnGetTranData the event a forms designer wires up by default. The CLSID
    /// attribute names the COM class that AxHost creates and must match the string the constructor
    /// passes to the base class.
    /// </summary>
    [DesignTimeVisibleAttribute(true)]
    [AxHost.ClsidAttribute("{33b36f82-be40-49c6-8969-5e0357a128ea}")]
    [DefaultEvent("OnGetTranData")]
    public class AxChampionCommAgent : AxHost
    {
        /// <summary>
        /// COM interface of the hosted control, set by AttachInterfaces. It is still null right
        /// after construction and stays null if the cast there fails; while it is null, every
        /// forwarding method throws.
        /// </summary>
        private ChampionCommAgentLib._DChampionCommAgent ocx;
        /// <summary>
        /// Sink object that receives the control's COM event calls; it holds a back reference to
        /// this wrapper.
        /// </summary>
        private AxChampionCommAgentEventMulticaster eventMulticaster;
        /// <summary>
        /// Connection to the control's event interface, made in CreateSink and disconnected in
        /// DetachSink. It is left unset if CreateSink fails.
        /// </summary>
        private AxHost.ConnectionPointCookie cookie;
        #region CLSID
        /// <summary>
        /// Passes the CLSID without braces to AxHost, which stores it and creates the COM object
        /// later, so ocx is not set by this constructor.
        /// </summary>
        public AxChampionCommAgent() : base("33b36f82-be40-49c6-8969-5e0357a128ea"){}
        #endregion
        #region EventHandler전달부

        /// <summary>
        /// Raised through RaiseOnOnGetTranData; handlers receive this wrapper as sender, not the
        /// COM object.
        /// </summary>
        public event _DChampionCommAgentEvents_OnGetTranDataEventHandler OnGetTranData;
        public event _DChampionCommAgentEvents_OnGetFidDataEventHandler OnGetFidData;
        public event _DChampionCommAgentEvents_OnGetRealDataEventHandler OnGetRealData;
        /// <summary>
        /// Carries the control's general notifications as an int pair plus a string, unpacked in
        /// the OnAgentEventHandlerEvent holder.
        /// </summary>
        public event _DChampionCommAgentEvents_OnAgentEventHandlerEventHandler OnAgentEventHandler;

        #endregion

        #region Methods
        
		/// <summary>
		/// Each method in this region follows one pattern: it throws InvalidActiveXStateException
		/// naming the method when ocx is null, and otherwise forwards every argument unchanged to
		/// the COM interface and returns its result as is. Nothing is validated here, so null
		/// strings, out-of-range indexes and error codes pass straight through to or from the
		/// control. bSocketClose is an int, not a bool.
		/// </summary>
		public virtual void CommTerminate(int bSocketClose)
		{
  			if(ocx == null)  
				throw new AxHost.InvalidActiveXStateException("CommTerminate", AxHost.ActiveXInvokeKind.MethodInvoke);; 
			ocx.CommTerminate(bSocketClose);
		} 
        
		public virtual int CommGetConnectState()
		{
  			if(ocx == null)  
				throw new AxHost.InvalidActiveXStateException("CommGetConnectState", AxHost.ActiveXInvokeKind.MethodInvoke);
			int result = this.ocx.CommGetConnectState();; 
			return result; 
		} 
        
		/// <summary>
		/// The credentials go to the control as plain strings. The int that comes back is not
		/// interpreted, so the wrapper neither throws on a failing code nor reads GetLastErrMsg;
		/// the caller must check the result.
		/// </summary>
		public virtual int CommLogin(int nVersionPassKey, string sUserID, string sPwd, string sCertPwd)
		{
  			if(ocx == null)  
				throw new AxHost.InvalidActiveXStateException("CommLogin", AxHost.ActiveXInvokeKind.MethodInvoke);
			int result = this.ocx.CommLogin(nVersionPassKey, sUserID, sPwd, sCertPwd);; 
			return result; 
		} 
        
		public virtual int CommLogout(string sUserID)
		{
  			if(ocx == null)  
				throw new AxHost.InvalidActiveXStateException("CommLogout", AxHost.ActiveXInvokeKind.MethodInvoke);
			int result = this.ocx.CommLogout(sUserID);; 
			return result; 
		} 
        
		public virtual int GetLoginState()
		{
  			if(ocx == null)  
				throw new AxHost.InvalidActiveXStateException("GetLoginState", AxHost.ActiveXInvokeKind.MethodInvoke);
			int result = this.ocx.GetLoginState();; 
			return result; 
		} 
        
		/// <summary>
		/// Forwards the same four values as CommLogin, with sPartnerCode added last.
		/// </summary>
		public virtual int CommLoginPartner(int nVersionPassKey, string sUserID, string sPwd, string sCertPwd, string sPartnerCode)
		{
  			if(ocx == null)  
				throw new AxHost.InvalidActiveXStateException("CommLoginPartner", AxHost.ActiveXInvokeKind.MethodInvoke);
			int result = this.ocx.CommLoginPartner(nVersionPassKey, sUserID, sPwd, sCertPwd, sPartnerCode);; 
			return result; 
		} 
        
		public virtual int GetLoginMode(int nOption)
		{
  			if(ocx == null)  
				throw new AxHost.InvalidActiveXStateException("GetLoginMode", AxHost.ActiveXInvokeKind.MethodInvoke);
			int result = this.ocx.GetLoginMode(nOption);; 
			return result; 
		} 
        
		/// <summary>
		/// The id is returned as is and not stored. Any use of it in later calls that take nRqId or
		/// nRequestId is up to the caller.
		/// </summary>
		public virtual int CreateRequestID()
		{
  			if(ocx == null)  
				throw new AxHost.InvalidActiveXStateException("CreateRequestID", AxHost.ActiveXInvokeKind.MethodInvoke);
			int result = this.ocx.CreateRequestID();; 
			return result; 
		} 
        
		public virtual string GetCommRecvOptionValue(int nOptionType)
		{
  			if(ocx == null)  
				throw new AxHost.InvalidActiveXStateException("GetCommRecvOptionValue", AxHost.ActiveXInvokeKind.MethodInvoke);
			string result = this.ocx.GetCommRecvOptionValue(nOptionType);; 
			return result; 
		} 
        
		/// <summary>
		/// Forwards the id without checking that it came from CreateRequestID or is still held, so
		/// releasing the same id twice reaches the control twice.
		/// </summary>
		public virtual void ReleaseRqId(int nRqId)
		{
  			if(ocx == null)  
				throw new AxHost.InvalidActiveXStateException("ReleaseRqId", AxHost.ActiveXInvokeKind.MethodInvoke);; 
			ocx.ReleaseRqId(nRqId);
		} 
        
		/// <summary>
		/// Nothing here buffers or reorders input, so whatever order the control needs between
		/// input calls and RequestTran must be kept by the caller.
		/// </summary>
		public virtual int SetTranInputData(int nRqId, string strTrCode, string strRecName, string strItem, 
                                      string strValue)
		{
  			if(ocx == null)  
				throw new AxHost.InvalidActiveXStateException("SetTranInputData", AxHost.ActiveXInvokeKind.MethodInvoke);
			int result = this.ocx.SetTranInputData(nRqId, strTrCode, strRecName, strItem, strValue);; 
			return result; 
		} 
        
		/// <summary>
		/// Returns as soon as the control's call returns; no event is awaited here.
		/// </summary>
		public virtual int RequestTran(int nRqId, string sTrCode, string sNextKey, int nRequestCount)
		{
  			if(ocx == null)  
				throw new AxHost.InvalidActiveXStateException("RequestTran", AxHost.ActiveXInvokeKind.MethodInvoke);
			int result = this.ocx.RequestTran(nRqId, sTrCode, sNextKey, nRequestCount);; 
			return result; 
		} 
        
		public virtual int GetTranOutputRowCnt(string strTrCode, string strRecName)
		{
  			if(ocx == null)  
				throw new AxHost.InvalidActiveXStateException("GetTranOutputRowCnt", AxHost.ActiveXInvokeKind.MethodInvoke);
			int result = this.ocx.GetTranOutputRowCnt(strTrCode, strRecName);; 
			return result; 
		} 
        
		public virtual string GetTranOutputData(string strTrCode, string strRecName, string strItemName, int nRow)
		{
  			if(ocx == null)  
				throw new AxHost.InvalidActiveXStateException("GetTranOutputData", AxHost.ActiveXInvokeKind.MethodInvoke);
			string result = this.ocx.GetTranOutputData(strTrCode, strRecName, strItemName, nRow);; 
			return result; 
		} 
        
		/// <summary>
		/// The count is forwarded without being recorded, so later array calls are not checked
		/// against it.
		/// </summary>
		public virtual int SetTranInputArrayCnt(int nRqId, string strTrCode, string strRecName, int nRecCnt)
		{
  			if(ocx == null)  
				throw new AxHost.InvalidActiveXStateException("SetTranInputArrayCnt", AxHost.ActiveXInvokeKind.MethodInvoke);
			int result = this.ocx.SetTranInputArrayCnt(nRqId, strTrCode, strRecName, nRecCnt);; 
			return result; 
		} 
        
		/// <summary>
		/// nArrayIndex is passed unchanged, with no check against the count given to
		/// SetTranInputArrayCnt; any range rule belongs to the control.
		/// </summary>
		public virtual int SetTranInputArrayData(int nRqId, string strTrCode, string strRecName, string strItem, 
                                       string strValue, int nArrayIndex)
		{
  			if(ocx == null)  
				throw new AxHost.InvalidActiveXStateException("SetTranInputArrayData", AxHost.ActiveXInvokeKind.MethodInvoke);
			int result = this.ocx.SetTranInputArrayData(nRqId, strTrCode, strRecName, strItem, strValue, 
                                              nArrayIndex);; 
			return result; 
		} 
        
		public virtual int GetFidOutputRowCnt(int nRequestId)
		{
  			if(ocx == null)  
				throw new AxHost.InvalidActiveXStateException("GetFidOutputRowCnt", AxHost.ActiveXInvokeKind.MethodInvoke);
			int result = this.ocx.GetFidOutputRowCnt(nRequestId);; 
			return result; 
		} 
        
		/// <summary>
		/// Returns whatever string the control gives; no conversion to a number and no bounds check
		/// on nRow against GetFidOutputRowCnt happen here.
		/// </summary>
		public virtual string GetFidOutputData(int nRequestId, string strFid, int nRow)
		{
  			if(ocx == null)  
				throw new AxHost.InvalidActiveXStateException("GetFidOutputData", AxHost.ActiveXInvokeKind.MethodInvoke);
			string result = this.ocx.GetFidOutputData(nRequestId, strFid, nRow);; 
			return result; 
		} 
        
		/// <summary>
		/// chDelimiter is a byte, so a char separator must be cast: (byte)';' gives 59. Both lists
		/// are passed whole, without being split or checked here.
		/// </summary>
		public virtual int RequestPortfolioFid(int nRqId, string sFidName, string strOutputFidList, string strCodeList, byte chDelimiter, 
                                         int nRequestCount)
		{
  			if(ocx == null)  
				throw new AxHost.InvalidActiveXStateException("RequestPortfolioFid", AxHost.ActiveXInvokeKind.MethodInvoke);
			int result = this.ocx.RequestPortfolioFid(nRqId, sFidName, strOutputFidList, strCodeList, chDelimiter, 
                                                nRequestCount);; 
			return result; 
		} 
        
		/// <summary>
		/// nRealType is a short to match the COM signature. An int outside -32768 to 32767 must be
		/// cast by the caller and wraps; for example, (short)40000 becomes -25536.
		/// </summary>
		public virtual int RegisterReal(short nRealType, string strRealKey)
		{
  			if(ocx == null)  
				throw new AxHost.InvalidActiveXStateException("RegisterReal", AxHost.ActiveXInvokeKind.MethodInvoke);
			int result = this.ocx.RegisterReal(nRealType, strRealKey);; 
			return result; 
		} 
        
		public virtual int UnRegisterReal(short nRealType, string strRealKey)
		{
  			if(ocx == null)  
				throw new AxHost.InvalidActiveXStateException("UnRegisterReal", AxHost.ActiveXInvokeKind.MethodInvoke);
			int result = this.ocx.UnRegisterReal(nRealType, strRealKey);; 
			return result; 
		} 
        
		/// <summary>
		/// The wrapper keeps no list of what RegisterReal registered, so it cannot tell which keys
		/// this call clears.
		/// </summary>
		public virtual int AllUnRegisterReal()
		{
  			if(ocx == null)  
				throw new AxHost.InvalidActiveXStateException("AllUnRegisterReal", AxHost.ActiveXInvokeKind.MethodInvoke);
			int result = this.ocx.AllUnRegisterReal();; 
			return result; 
		} 
        
		public virtual string GetRealOutputData(short nRealType, string strItemName)
		{
  			if(ocx == null)  
				throw new AxHost.InvalidActiveXStateException("GetRealOutputData", AxHost.ActiveXInvokeKind.MethodInvoke);
			string result = this.ocx.GetRealOutputData(nRealType, strItemName);; 
			return result; 
		} 
        
		/// <summary>
		/// Returns only the control's message. The InvalidActiveXStateException thrown for a null
		/// ocx sets nothing here.
		/// </summary>
		public virtual string GetLastErrMsg()
		{
  			if(ocx == null)  
				throw new AxHost.InvalidActiveXStateException("GetLastErrMsg", AxHost.ActiveXInvokeKind.MethodInvoke);
			string result = this.ocx.GetLastErrMsg();; 
			return result; 
		} 
        
		public virtual string GetApiAgentModulePath()
		{
  			if(ocx == null)  
				throw new AxHost.InvalidActiveXStateException("GetApiAgentModulePath", AxHost.ActiveXInvokeKind.MethodInvoke);
			string result = this.ocx.GetApiAgentModulePath();; 
			return result; 
		} 
        
		public virtual int SetSecuUse(int nSecu)
		{
  			if(ocx == null)  
				throw new AxHost.InvalidActiveXStateException("SetSecuUse", AxHost.ActiveXInvokeKind.MethodInvoke);
			int result = this.ocx.SetSecuUse(nSecu);; 
			return result; 
		} 
        
		/// <summary>
		/// Unlike the other setters, this returns a string, handed back unchanged.
		/// </summary>
		public virtual string SetOptionalFunction(int nOption, int nValue1, int nValue2, string strValue1, string strValue2)
		{
  			if(ocx == null)  
				throw new AxHost.InvalidActiveXStateException("SetOptionalFunction", AxHost.ActiveXInvokeKind.MethodInvoke);
			string result = this.ocx.SetOptionalFunction(nOption, nValue1, nValue2, strValue1, strValue2);; 
			return result; 
		} 
        
		public virtual string GetAccInfo()
		{
  			if(ocx == null)  
				throw new AxHost.InvalidActiveXStateException("GetAccInfo", AxHost.ActiveXInvokeKind.MethodInvoke);
			string result = this.ocx.GetAccInfo();; 
			return result; 
		} 
        
		public virtual int GetAccCnt()
		{
  			if(ocx == null)  
				throw new AxHost.InvalidActiveXStateException("GetAccCnt", AxHost.ActiveXInvokeKind.MethodInvoke);
			int result = this.ocx.GetAccCnt();; 
			return result; 
		} 
        
		public virtual string GetExpCode(string sShCode)
		{
  			if(ocx == null)  
				throw new AxHost.InvalidActiveXStateException("GetExpCode", AxHost.ActiveXInvokeKind.MethodInvoke);
			string result = this.ocx.GetExpCode(sShCode);; 
			return result; 
		} 
        
		public virtual string GetShCode(string sExpCode)
		{
  			if(ocx == null)  
				throw new AxHost.InvalidActiveXStateException("GetShCode", AxHost.ActiveXInvokeKind.MethodInvoke);
			string result = this.ocx.GetShCode(sExpCode);; 
			return result; 
		} 
        
		public virtual string GetShCodeByName(string szName)
		{
  			if(ocx == null)  
				throw new AxHost.InvalidActiveXStateException("GetShCodeByName", AxHost.ActiveXInvokeKind.MethodInvoke);
			string result = this.ocx.GetShCodeByName(szName);; 
			return result; 
		} 
        
		public virtual string GetNameByCode(string sCode)
		{
  			if(ocx == null)  
				throw new AxHost.InvalidActiveXStateException("GetNameByCode", AxHost.ActiveXInvokeKind.MethodInvoke);
			string result = this.ocx.GetNameByCode(sCode);; 
			return result; 
		} 
        
		public virtual string GetUpjongByCode(string sCode)
		{
  			if(ocx == null)  
				throw new AxHost.InvalidActiveXStateException("GetUpjongByCode", AxHost.ActiveXInvokeKind.MethodInvoke);
			string result = this.ocx.GetUpjongByCode(sCode);; 
			return result; 
		} 
        
		public virtual string GetFutShCode(int nType, int nIndex)
		{
  			if(ocx == null)  
				throw new AxHost.InvalidActiveXStateException("GetFutShCode", AxHost.ActiveXInvokeKind.MethodInvoke);
			string result = this.ocx.GetFutShCode(nType, nIndex);; 
			return result; 
		} 
        
		public virtual string GetOptionATMPrice()
		{
  			if(ocx == null)  
				throw new AxHost.InvalidActiveXStateException("GetOptionATMPrice", AxHost.ActiveXInvokeKind.MethodInvoke);
			string result = this.ocx.GetOptionATMPrice();; 
			return result; 
		} 
        
		public virtual string GetOptShCode(int nMonthIndex, int nCallorPut, int nIndex)
		{
  			if(ocx == null)  
				throw new AxHost.InvalidActiveXStateException("GetOptShCode", AxHost.ActiveXInvokeKind.MethodInvoke);
			string result = this.ocx.GetOptShCode(nMonthIndex, nCallorPut, nIndex);; 
			return result; 
		} 
        
		/// <summary>
		/// The only method in this region that returns short, passed through from the COM interface
		/// without widening.
		/// </summary>
		public virtual short GetMarketKubun(string sShCode, string sMarkets)
		{
  			if(ocx == null)  
				throw new AxHost.InvalidActiveXStateException("GetMarketKubun", AxHost.ActiveXInvokeKind.MethodInvoke);
			short result = this.ocx.GetMarketKubun(sShCode, sMarkets);; 
			return result; 
		} 
        
		public virtual string GetOverseaStockInfo(string sCode, int nItemIndex)
		{
  			if(ocx == null)  
				throw new AxHost.InvalidActiveXStateException("GetOverseaStockInfo", AxHost.ActiveXInvokeKind.MethodInvoke);
			string result = this.ocx.GetOverseaStockInfo(sCode, nItemIndex);; 
			return result; 
		} 
        
		#endregion
        /// <summary>
        /// AxHost calls this to connect the control's events, using ocx as the source object. The
        /// multicaster is created first because ConnectionPointCookie registers that object on the
        /// connection point for the _DChampionCommAgentEvents interface. If either step throws, the
        /// exception is caught and no events reach this wrapper's handlers.
        /// </summary>
        protected override void CreateSink()
        {
            try
            {
                eventMulticaster = new AxChampionCommAgentEventMulticaster(this);
                cookie = new AxHost.ConnectionPointCookie(ocx, eventMulticaster, typeof(ChampionCommAgentLib._DChampionCommAgentEvents)); 
            }
            catch(Exception)
            {
            }
        }
        
        /// <summary>
        /// Disconnect unregisters the sink from the control. If CreateSink never set cookie, the
        /// call on null throws, the catch absorbs it, and detaching does nothing.
        /// </summary>
        protected override void DetachSink()
        {
            try
            {
                cookie.Disconnect();
            }
            catch(Exception)
            {
            }
        }
        
        /// <summary>
        /// GetOcx returns the hosted COM object, and the cast asks it for the _DChampionCommAgent
        /// interface. If that fails, the exception is caught and ocx stays null, so callers later
        /// get InvalidActiveXStateException from the wrapper methods instead of a cast error here.
        /// </summary>
        protected override void AttachInterfaces()
        {
            try
            {
                ocx = (ChampionCommAgentLib._DChampionCommAgent)GetOcx();
            }
            catch(Exception)
            {
            } 
        }

        /// <summary>
        /// Called by the multicaster on the thread the control calls from. The null check skips the
        /// call when no handler is attached, so the event is dropped; otherwise every subscribed
        /// handler runs in order before this returns.
        /// </summary>
        internal void RaiseOnOnGetTranData(object sender, _DChampionCommAgentEvents_OnGetTranDataEvent e)
        {
            if (OnGetTranData != null)
                OnGetTranData(sender, e);
        }

        /// <summary>
        /// Same route as RaiseOnOnGetTranData, for the fid reply event.
        /// </summary>
        internal void RaiseOnOnGetFidData(object sender, _DChampionCommAgentEvents_OnGetFidDataEvent e)
        {
            if (OnGetFidData != null)
                OnGetFidData(sender, e);
        }

        /// <summary>
        /// Same route, for realtime data; each push calls this once.
        /// </summary>
        internal void RaiseOnOnGetRealData(object sender, _DChampionCommAgentEvents_OnGetRealDataEvent e)
        {
            if (OnGetRealData != null)
                OnGetRealData(sender, e);
        }

        /// <summary>
        /// Same route, for the control's general notifications.
        /// </summary>
        internal void RaiseOnOnAgentEventHandler(object sender, _DChampionCommAgentEvents_OnAgentEventHandlerEvent e)
        {
            if (OnAgentEventHandler != null)
                OnAgentEventHandler(sender, e);
        }

    }

    #region ChampionCommAgent CustomEvent
    /// <summary>
    /// Plain data holder for one OnGetTranData call, not an EventArgs subclass. The constructor
    /// sets its public fields once, but any handler can change them, and later handlers of the same
    /// event then see the change because they share the same object.
    /// </summary>
    public class _DChampionCommAgentEvents_OnGetTranDataEvent
    {
        public int nRequestId;
        public string pBlock;
        /// <summary>
        /// The length the control reported, not checked against pBlock.Length here.
        /// </summary>
        public int nBlockLength;
        
        public _DChampionCommAgentEvents_OnGetTranDataEvent(
            int nRequestId, string pBlock, int nBlockLength)
        {
            this.nRequestId = nRequestId;
            this.pBlock = pBlock;
            this.nBlockLength = nBlockLength;	
        }
    }
    
    /// <summary>
    /// Same shape as the tran holder, used for OnGetFidData.
    /// </summary>
    public class _DChampionCommAgentEvents_OnGetFidDataEvent
    {
        public int nRequestId;
        public string pBlock;
        public int nBlockLength;
        
        public _DChampionCommAgentEvents_OnGetFidDataEvent(
            int nRequestId, string pBlock, int nBlockLength)
        {
            this.nRequestId = nRequestId;
            this.pBlock = pBlock;
            this.nBlockLength = nBlockLength;	
        }
    }
    
    /// <summary>
    /// Same shape as the tran and fid holders, plus strRealKey and a short nPBID taken from the
    /// control's callback.
    /// </summary>
    public class _DChampionCommAgentEvents_OnGetRealDataEvent
    {
        public short nPBID;
        public string strRealKey;
        public string pBlock;
        public int nBlockLength;
        
        public _DChampionCommAgentEvents_OnGetRealDataEvent(
            short nPBID, string strRealKey, string pBlock, int nBlockLength)
        {
            this.nPBID = nPBID;
            this.strRealKey = strRealKey;
            this.pBlock = pBlock;
            this.nBlockLength = nBlockLength;	
        }
    }
    
    /// <summary>
    /// Holder for the control's general notifications; the meaning of the event type and parameter
    /// values is not interpreted here.
    /// </summary>
    public class _DChampionCommAgentEvents_OnAgentEventHandlerEvent
    {
        public int nEventType;
        public int nParam;
        public string strParam;
        
        public _DChampionCommAgentEvents_OnAgentEventHandlerEvent(
            int nEventType, int nParam, string strParam)
        {
            this.nEventType = nEventType;
            this.nParam = nParam;
            this.strParam = strParam;	
        }
    }
    #endregion
    
    #region ChampionCommAgent EventMulticaster
    /// <summary>
    /// ClassInterfaceType.None stops .NET from generating a class interface, so COM reaches this
    /// object only through the events interface it implements, which is what ConnectionPointCookie
    /// registers.
    /// </summary>
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public class AxChampionCommAgentEventMulticaster : ChampionCommAgentLib._DChampionCommAgentEvents
    {

        /// <summary>
        /// Back reference set once in the constructor; each callback raises its event on it and
        /// passes it as sender.
        /// </summary>
        private AxChampionCommAgent parent;

        public AxChampionCommAgentEventMulticaster(AxChampionCommAgent parent)
        {
            this.parent = parent;
        }

        /// <summary>
        /// Called by the control through the connection point. It wraps the three arguments in a
        /// new holder on each call and hands it to the parent, which raises OnGetTranData
        /// synchronously before this method returns to the control.
        /// </summary>
        public virtual void OnGetTranData(int nRequestId, string pBlock, int nBlockLength) 
        {
            _DChampionCommAgentEvents_OnGetTranDataEvent e = 
                new _DChampionCommAgentEvents_OnGetTranDataEvent(nRequestId, pBlock, nBlockLength);
            parent.RaiseOnOnGetTranData(parent, e);
        } 

        public virtual void OnGetFidData(int nRequestId, string pBlock, int nBlockLength) 
        {
            _DChampionCommAgentEvents_OnGetFidDataEvent e = 
                new _DChampionCommAgentEvents_OnGetFidDataEvent(nRequestId, pBlock, nBlockLength);
            parent.RaiseOnOnGetFidData(parent, e);
        } 

        /// <summary>
        /// Same route for realtime data; a new holder is allocated for every push, with the key and
        /// block passed through unchanged.
        /// </summary>
        public virtual void OnGetRealData(short nPBID, string strRealKey, string pBlock, int nBlockLength) 
        {
            _DChampionCommAgentEvents_OnGetRealDataEvent e = 
                new _DChampionCommAgentEvents_OnGetRealDataEvent(nPBID, strRealKey, pBlock, nBlockLength);
            parent.RaiseOnOnGetRealData(parent, e);
        } 

        /// <summary>
        /// Same route for the general notification event; the three values are forwarded without
        /// inspection.
        /// </summary>
        public virtual void OnAgentEventHandler(int nEventType, int nParam, string strParam) 
        {
            _DChampionCommAgentEvents_OnAgentEventHandlerEvent e = 
                new _DChampionCommAgentEvents_OnAgentEventHandlerEvent(nEventType, nParam, strParam);
            parent.RaiseOnOnAgentEventHandler(parent, e);
        } 
        
    }	
    #endregion
    
    #region EventProvider Delegate Method
    /// <summary>
    /// Handler signatures take object sender and the holder classes above rather than EventArgs;
    /// the wrapper's four events are declared with these types.
    /// </summary>
    public delegate void _DChampionCommAgentEvents_OnAgentEventHandlerEventHandler(object sender, _DChampionCommAgentEvents_OnAgentEventHandlerEvent e);
    public delegate void _DChampionCommAgentEvents_OnGetFidDataEventHandler(object sender, _DChampionCommAgentEvents_OnGetFidDataEvent e);
    public delegate void _DChampionCommAgentEvents_OnGetRealDataEventHandler(object sender, _DChampionCommAgentEvents_OnGetRealDataEvent e);
    public delegate void _DChampionCommAgentEvents_OnGetTranDataEventHandler(object sender, _DChampionCommAgentEvents_OnGetTranDataEvent e);     

    #endregion
}
