/*
 * Bridges the program to the YuantaCOMLib API through two paths. Queued YS_CallObject requests are
 * popped one per 300 ms timer tick and passed through a per-TR gate. An allowed request goes to a
 * Request method that fills the TR's input fields and sends it. Each accepted reqID is stored in
 * CallBackList with its subscriber, so the asynchronous ReceiveData event can hand the reply to a
 * Process_ method and then back to that subscriber. Realtime feeds are registered once per code
 * and key, their subscribers are kept in CallBackList_Real, and ReceiveRealData fans each push
 * out, holding order-status pushes 300 ms in _DelayORDs.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using YuantaCOMLib;
using CommonControlLibrary;
using System.Windows.Forms;
using renrirel.Structs;
using System.Diagnostics;

namespace renrirel.Connect
{
    /// <summary>
    /// Implements IYuantaAPIEvents so the constructor can register this instance as the COM event
    /// sink. The explicit interface methods near the end of the class are reached through the API's
    /// callbacks, not through the public methods, and they are where every reply, realtime push,
    /// error and system message enters the class.
    /// </summary>
    public class Connector_YS : IYuantaAPIEvents
    {
        /// <summary>
        /// Row count written into the readcount input of every chart request. The one exception is
        /// RequestChartData_m or RequestChartData_im called with a standTime, which ask for 400
        /// rows instead. Changing this value changes how many bars each chart reply can carry.
        /// </summary>
        public int READ_COUNT_CHART = 300;

        /// <summary>
        /// A Windows Forms timer, so its Tick runs RunYSFuncEx on the UI thread. At a 300 ms
        /// interval and one popped item per tick, at most about three queued requests leave per
        /// second (1000 / 300 ≈ 3.3), whatever the queue length.
        /// </summary>
        public Timer _REQ_TIMER { get; set; } = new Timer();
        private static void CallFunc(object o)
        {
            Connector_YS cy = (Connector_YS)o;
            if (cy.Call_Start)
            {
                if (cy.Call_Second >= 5)
                {
                    cy.Call_Second = 0;
                    cy.Call_Count = 0;
                    cy.Call_Start = false;
                    cy._Main._Page3_GetStock._Page3_GetStock_RFold._Page_Content_Info.loading = false;
                }
                else
                {
                    cy.Call_Second++;
                }
            }
        }
        public DateTime _NextPossibleCallTime { get; set; } = new DateTime();

        /// <summary>
        /// Order-status realtime events waiting to be delivered. ReceiveRealData adds one entry per
        /// recognised "70" push, stamped with its arrival time in realCHE.unittime, and
        /// RunYSOrderAck removes each entry once it is at least 300 ms old and has been handed to
        /// its subscribers.
        /// </summary>
        private List<RQ_REAL> _DelayORDs { get; set; } = new List<RQ_REAL>();
        /// <summary>
        /// Its interval and handler are set in the constructor; each tick calls RunYSOrderAck,
        /// which drains the ready part of _DelayORDs.
        /// </summary>
        private Timer _OrderAckTimer { get; set; } = new Timer();
        public AccountInfo USE_ACCOUNT { get; set; }
        /// <summary>
        /// Normal request queue. REQUEST_QUEUE appends at the end and RunYSFuncEx takes from the
        /// front, so it is first-in first-out except when a refused item triggers the reordering in
        /// RunYSFuncEx.
        /// </summary>
        private List<YS_CallObject> CALL_QUEUE { get; set; } = new List<YS_CallObject>();
        /// <summary>
        /// Queue that RunYSFuncEx drains before CALL_QUEUE: while it holds any item, nothing is
        /// taken from CALL_QUEUE, however long that queue is.
        /// </summary>
        private List<YS_CallObject> CALL_PRIORITY_QUEUE { get; set; } = new List<YS_CallObject>();
        private Main _Main { get; set; }
        private bool Call_Start { get; set; } = false;
        private int Call_Count { get; set; } = 0;
        private int Call_Second { get; set; } = 0;
        /// <summary>
        /// COM object created in the constructor. YOA_SetFieldString and YOA_GetFieldString take no
        /// TR code, so they act on whichever TR and block the last YOA_SetTRInfo selected; every
        /// request and every reply handler in this class therefore starts with a YOA_SetTRInfo call
        /// before touching fields.
        /// </summary>
        private IYuantaAPI iYuantaAPI;
        /// <summary>
        /// Connection point for the IYuantaAPIEvents interface, found through icpc and used once in
        /// the constructor to subscribe this instance to the API's events.
        /// </summary>
        private System.Runtime.InteropServices.ComTypes.IConnectionPoint icp;
        private System.Runtime.InteropServices.ComTypes.IConnectionPointContainer icpc;
        /// <summary>
        /// Pending one-shot requests. The key is an RQ built from a code or account number, the
        /// reqID returned by YOA_Request and, for charts, the chart type; the value is the
        /// subscriber for the reply. Every reply handler finds its entries by scanning the keys for
        /// a matching reqID, so the reqID is what links a reply to its request.
        /// </summary>
        private Dictionary<RQ, ICanReceive_YOAData> CallBackList = new Dictionary<RQ, ICanReceive_YOAData>();
        /// <summary>
        /// Realtime subscriptions. The key is an RQ_REAL of a code (an account for feed "70") and a
        /// feed key; the value lists every subscriber. RequestRealPrices creates the list when it
        /// first registers the feed and CancelRealPrices removes the entry when the last subscriber
        /// leaves.
        /// </summary>
        public Dictionary<RQ_REAL, List<ICanReceive_YOAData>> CallBackList_Real = new Dictionary<RQ_REAL, List<ICanReceive_YOAData>>();
        /// <summary>
        /// Accounts kept by the filter in the Login event handler; the list is cleared and rebuilt
        /// on each successful login event.
        /// </summary>
        public List<AccountInfo> ACCOUNT_LIST { get; set; } = new List<AccountInfo>();
        public bool bValidLogined { get; set; } = false;
        /// <summary>
        /// Last market-state value parsed from a "11" realtime push. It starts at 1 and is
        /// overwritten by every such push, for any code.
        /// </summary>
        public int jangState { get; set; } = 1;
        /// <summary>
        /// Order numbers taken from the last line of order-TR replies in ReceiveData. WriteOrderLog
        /// tags any order number not in this list as an outside order. Entries are only appended,
        /// so the list grows for the life of the connector.
        /// </summary>
        public List<string> 보스주문번호목록 { get; set; } = new List<string>();
        /// <summary>
        /// Gate used by RunYSFuncEx: CallTR decides whether the popped item may be sent in this
        /// tick, and CheckTR is asked about other queued TRs when looking for one to move ahead of
        /// a refused item.
        /// </summary>
        private YS_CallChecker _YS_CallChecker { get; set; } = new YS_CallChecker();
        /// <summary>
        /// Setup order matters. The DLL must be registered before its COM class can be created from
        /// the CLSID, and the event connection point must be advised before Login or any request,
        /// or replies would never reach the event methods. The 300 ms request timer is started
        /// here; the order-ack timer only receives its interval and handler.
        /// </summary>
        public Connector_YS(Main _Main)
        {
            this._Main = _Main;
            // Registers the COM DLL from the YuantaAPI folder under the program root. On failure a
            // message is shown and the application is asked to exit.
            bool registed = Utils.registerDLL(Utils.GetRoot() + "\\YuantaAPI\\yuantacom.dll");
            if (registed == false)
            {
                Utils.MessageBoxShow("유안타 API 경로를 확인해주세요. 프로그램을 종료합니다.");
                Application.Exit();
            }

            // One queued request per tick; the timer starts immediately, so items queued before
            // login are also popped on ticks.
            _REQ_TIMER.Interval = 300;
            _REQ_TIMER.Tick += (s, e) =>
           {
               this.RunYSFuncEx();
           };
            _REQ_TIMER.Start();

            // At 100 ms ticks, an order-status event becomes ready 300 ms after arrival and is
            // picked up at the next tick after that, so roughly 300 to 400 ms after the push once
            // the timer runs.
            _OrderAckTimer.Interval = 100;
            _OrderAckTimer.Tick += (s, e) =>
            {
                this.RunYSOrderAck();
            };

            // Creates the COM object from its class ID through Activator instead of new, then uses
            // it through the IYuantaAPI interface.
            this.iYuantaAPI = (YuantaAPI)Activator.CreateInstance(Type.GetTypeFromCLSID(new Guid("5D144EB4-E14D-48DC-B16D-EAEEFAF3487B")));
            int cookie1 = 0;

            // The API object is cast to IConnectionPointContainer. FindConnectionPoint locates the
            // outgoing interface by the GUID of IYuantaAPIEvents, and Advise subscribes this
            // instance, after which the COM server calls the explicit interface methods at the end
            // of the class.
            this.icpc = (System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)this.iYuantaAPI;
            Guid guid1 = typeof(IYuantaAPIEvents).GUID;
            this.icpc.FindConnectionPoint(ref guid1, out this.icp);
            this.icp.Advise(this, out cookie1);
        }
        /// <summary>
        /// Delivers order-status events that are at least 300 ms old. Example: an event stamped
        /// 10:00:00.000 is skipped at 10:00:00.250 and delivered at the first tick at or after
        /// 10:00:00.300. Each subscriber of that account's "70" feed is called through
        /// Utils.BeginInvokeAction with its control and the flag true. If any step throws, the
        /// empty catch ends the pass, and the items not yet removed stay queued for the next tick.
        /// </summary>
        public void RunYSOrderAck()
        {
            if (_DelayORDs.Count > 0)
            {
                try
                {
                    // The ready set is copied to an array first because the loop below removes
                    // items from _DelayORDs, and a List cannot change while LINQ is still
                    // enumerating it.
                    RQ_REAL[] readyReqs = _DelayORDs.Where(ack => ack.realCHE.unittime <= DateTime.Now.AddMilliseconds(-300)).ToArray();
                    foreach (var rq in readyReqs)
                    {
                        // If nobody is subscribed to this account's "70" feed any more, the
                        // event is dropped without being delivered.
                        List<ICanReceive_YOAData> list;
                        if (this.CallBackList_Real.TryGetValue(rq, out list))
                        {
                            foreach (var item in list)
                            {
                                Utils.BeginInvokeAction(item.GetControl(), () => item.CallBack_ReceiveAccountData(rq.realCHE, true));
                            }
                        }
                        // Removal happens after delivery, so an item is only dropped once its
                        // subscribers have been handed the event or none were found.
                        _DelayORDs.Remove(rq);
                    }
                }
                catch (Exception)
                {
                }
            }
        }
        /// <summary>
        /// Drops every queued request with the given serial from both queues, each under its own
        /// lock. An item RunYSFuncEx has already popped is not affected. Matches are copied to an
        /// array before removal so the list is not changed while LINQ enumerates it. Example: a
        /// priority queue holding serials [5, 7, 5] becomes [7] for serial 5, and CALL_QUEUE is
        /// filtered the same way.
        /// </summary>
        public void RemovePreviusYSCommandQueue(int serial)
        {
            lock (CALL_PRIORITY_QUEUE)
            {
                YS_CallObject[] removeItems = CALL_PRIORITY_QUEUE.Where(x => x.sSerial == serial).ToArray();
                foreach (var item in removeItems)
                {
                    CALL_PRIORITY_QUEUE.Remove(item);
                }
            }
            lock (CALL_QUEUE)
            {
                YS_CallObject[] removeItems = CALL_QUEUE.Where(x => x.sSerial == serial).ToArray();
                foreach (var item in removeItems)
                {
                    CALL_QUEUE.Remove(item);
                }
            }
        }
        /// <summary>
        /// Runs at most one queued request per timer tick. The priority queue is served first;
        /// CALL_QUEUE only when it is empty. The popped item's TR is offered to
        /// _YS_CallChecker.CallTR. If accepted, the matching Request method runs now. If refused,
        /// the item goes back to the front of its own queue, and the first other item with a
        /// different TR that passes CheckTR is moved ahead of it, so one refused TR does not hold
        /// up different TRs queued behind it.
        /// </summary>
        public void RunYSFuncEx()
        {
            YS_CallObject runobj = null;
            bool main_queue_run = false;

            // Early exit without locks when both queues are empty; the individual counts are
            // checked again below before any item is taken.
            if (CALL_PRIORITY_QUEUE.Count == 0 && CALL_QUEUE.Count == 0) return;

            // main_queue_run records which queue the item came from, true for the priority queue,
            // so that a refused item is returned to the same queue.
            if (this.CALL_PRIORITY_QUEUE.Count > 0)
            {
                lock (CALL_PRIORITY_QUEUE)
                {
                    main_queue_run = true;
                    // First and RemoveAt(0) under the lock pop the head of the list as one step
                    // with respect to other code that locks the same queue.
                    runobj = this.CALL_PRIORITY_QUEUE.First();
                    this.CALL_PRIORITY_QUEUE.RemoveAt(0);
                }
            }
            else if (this.CALL_QUEUE.Count > 0)
            {
                lock (CALL_QUEUE)
                {
                    main_queue_run = false;
                    runobj = this.CALL_QUEUE.First();
                    this.CALL_QUEUE.RemoveAt(0);
                }
            }
            if (runobj != null)
            {
                var func = runobj.func;
                ICanReceive_YOAData caller = runobj.caller;
                string code = runobj.code;
                string acc = runobj.acc;
                string tr = runobj.tr;
                string charttype = runobj.charttype;
                string charttick = runobj.charttick;
                string pw = runobj.pw;
                DateTime standTime = runobj.standTime;

                // CallTR is asked once per pop. A true result sends the request in this tick; a
                // false result leads to the reordering branch further down, and nothing is sent in
                // this tick.
                bool run = _YS_CallChecker.CallTR(tr);
                if (run)
                {
                    try
                    {
                        ICanReceive_YOAData cb = caller;
                        // RequestPrice, RequestHoga and RequestMultiHogas all call RequestPrice,
                        // so the item's tr value alone picks the TR builder. A tr outside
                        // RequestPrice's five codes sends nothing and reports the -1 reqID as an
                        // error.
                        if (func == YS_FUNC.RequestPrice)
                        {
                            // An empty code skips the request silently; the item has already been
                            // popped, so it is not retried.
                            if (code.Length > 0) this.RequestPrice(cb, code, tr);
                        }
                        else if (func == YS_FUNC.RequestHoga)
                        {
                            if (code.Length > 0) this.RequestPrice(cb, code, tr);
                        }
                        else if (func == YS_FUNC.RequestMultiHogas)
                        {
                            if (code.Length > 0) this.RequestPrice(cb, code, tr);
                        }
                        else if (func == YS_FUNC.RequestChartData)
                        {
                            // A default standTime means an ordinary chart request. Any other value
                            // sends the minute-chart variant whose end date is standTime's date
                            // and whose row count is 400; in that path only chart type "m"
                            // produces a request.
                            if (code.Length > 0)
                            {
                                if (standTime == default(DateTime)) this.RequestChartData(cb, code, charttype, charttick);
                                else this.RequestSimulationMinuteChartData(cb, code, standTime, charttype, charttick);
                            }
                        }
                        else if (func == YS_FUNC.RequestIndexChartData)
                        {
                            if (code.Length > 0) this.RequestIndexChartData(cb, code, charttype, charttick);
                        }
                        else if (func == YS_FUNC.RequestForignCo)
                        {
                            if (code.Length > 0) this.RequestForignCo(cb, code);
                        }
                        else if (func == YS_FUNC.Request_Miche)
                        {
                            // Account-based functions check acc instead of code, and an empty
                            // account likewise skips the request without a message.
                            if (acc.Length > 0) this.Request_Miche(cb, acc, pw);
                        }
                        else if (func == YS_FUNC.Request_Che)
                        {
                            if (acc.Length > 0) this.Request_Che(cb, acc, pw);
                        }
                        else if (func == YS_FUNC.Request_Jango)
                        {
                            // Request_Jango takes only the account; the item's pw value is not
                            // used for this function.
                            if (acc.Length > 0) this.Request_Jango(cb, acc);
                        }
                        else
                        {
                            // A YS_FUNC value not listed above is turned into an exception so that
                            // the catch below shows it in a message box; the item is already
                            // popped, so it is not retried.
                            throw new Exception("정의되지않은 요청입니다.");
                        }
                    }
                    catch (Exception ex)
                    {
                        // Exceptions from any Request method are shown to the user instead of
                        // propagating, so the timer keeps ticking and later items are still
                        // processed.
                        Utils.MessageBoxShow(ex.ToString());
                    }
                }
                else
                {
                    // Refused item: it is reinserted at index 0, and the scan skips the item
                    // itself and every item with the same TR, then moves the first item whose TR
                    // passes CheckTR to the front. Example: [A(X), B(X), C(Y)] with X refused and
                    // Y allowed becomes [C, A, B], so C runs next tick while A and B keep their
                    // order. Changing the list inside foreach works only because break leaves the
                    // enumeration straight after.
                    if (main_queue_run)
                    {
                        lock (CALL_PRIORITY_QUEUE)
                        {
                            CALL_PRIORITY_QUEUE.Insert(0, runobj);
                            foreach (var other in CALL_PRIORITY_QUEUE)
                            {
                                if (other == runobj) continue;
                                if (other.tr == runobj.tr) continue;
                                if (_YS_CallChecker.CheckTR(other.tr))
                                {
                                    CALL_PRIORITY_QUEUE.Remove(other);
                                    CALL_PRIORITY_QUEUE.Insert(0, other);
                                    break;
                                }
                            }
                        }
                    }
                    else
                    {
                        // Same reinsertion and reordering as above, applied to CALL_QUEUE when the
                        // item came from the normal queue.
                        lock (CALL_QUEUE)
                        {
                            CALL_QUEUE.Insert(0, runobj);
                            foreach (var other in CALL_QUEUE)
                            {
                                if (other == runobj) continue;
                                if (other.tr == runobj.tr) continue;
                                if (_YS_CallChecker.CheckTR(other.tr))
                                {
                                    CALL_QUEUE.Remove(other);
                                    CALL_QUEUE.Insert(0, other);
                                    break;
                                }
                            }
                        }

                    }
                }
            }
        }
        public async void BeginDelay(int ms)
        {
            await System.Threading.Tasks.Task.Delay(ms);
        }

        /// <summary>
        /// Appends a request to the tail of one queue. first=true picks the priority queue, so the
        /// item still waits behind earlier priority items rather than going to index 0. A null
        /// command is ignored. Nothing is sent here; the timer sends it later, so the caller gets
        /// no reqID from this call.
        /// </summary>
        public void REQUEST_QUEUE(YS_CallObject command, bool first = false)
        {
            if (command != null)
            {
                if (first)
                {
                    lock (CALL_PRIORITY_QUEUE)
                    {
                        CALL_PRIORITY_QUEUE.Add(command);
                    }
                }
                else
                {
                    lock (CALL_QUEUE)
                    {
                        CALL_QUEUE.Add(command);
                    }
                }
            }
        }

        /// <summary>
        /// Stock chart request for chart type D on TR 401001. Every stock chart builder follows the
        /// same pattern: select the TR's InBlock1, look up the code's market value, change "11" to
        /// "2", prefix the code with six zeros and send. Example: code "123456" goes out as
        /// jongcode "000000123456". The return value is the reqID from YOA_Request; callers treat
        /// 1000 or more as accepted.
        /// </summary>
        private int RequestChartData_D(string code)
        {
            int reqID = -1;
            // SetTRInfo has to come first, because the SetFieldString calls that follow name no TR
            // and fill whichever input block was selected last.
            iYuantaAPI.YOA_SetTRInfo("401001", "InBlock1");

            string temp = this.iYuantaAPI.YOA_GetCodeInfo(YSDefs.MARKET_TYPE_INTERNAL, YSDefs.CODE_INFO_JANG_GUBUN, code);
            // Only the value "11" is rewritten; any other lookup result, including an empty one,
            // is sent unchanged as janggubun.
            if (temp == "11") temp = "2";

            //시간대별
            iYuantaAPI.YOA_SetFieldString("janggubun", temp, 0);
            iYuantaAPI.YOA_SetFieldString("jongcode", "000000" + code, 0);
            iYuantaAPI.YOA_SetFieldString("linkgb", "0", 0);
            iYuantaAPI.YOA_SetFieldString("startdate", "0", 0);
            // End date is today's date as yyyyMMdd with start date "0", so the request is bounded
            // only by today and the readcount of READ_COUNT_CHART rows.
            iYuantaAPI.YOA_SetFieldString("enddate", DateTime.Now.ToString("yyyyMMdd"), 0);
            iYuantaAPI.YOA_SetFieldString("readcount", READ_COUNT_CHART.ToString(), 0);

            // Every YOA_Request in this class passes the TR code, true and -1; the reqID returned
            // here is the value ReceiveData later receives with the reply.
            reqID = iYuantaAPI.YOA_Request("401001", true, -1);
            return reqID;
        }
        /// <summary>
        /// Same as RequestChartData_D but on TR 401002, which RequestChartData uses for chart type
        /// W.
        /// </summary>
        private int RequestChartData_W(string code)
        {
            int reqID = -1;
            iYuantaAPI.YOA_SetTRInfo("401002", "InBlock1");

            string temp = this.iYuantaAPI.YOA_GetCodeInfo(YSDefs.MARKET_TYPE_INTERNAL, YSDefs.CODE_INFO_JANG_GUBUN, code);
            if (temp == "11") temp = "2";

            //시간대별
            iYuantaAPI.YOA_SetFieldString("janggubun", temp, 0);
            iYuantaAPI.YOA_SetFieldString("jongcode", "000000" + code, 0);
            iYuantaAPI.YOA_SetFieldString("linkgb", "0", 0);
            iYuantaAPI.YOA_SetFieldString("startdate", "0", 0);
            iYuantaAPI.YOA_SetFieldString("enddate", DateTime.Now.ToString("yyyyMMdd"), 0);
            iYuantaAPI.YOA_SetFieldString("readcount", READ_COUNT_CHART.ToString(), 0);

            reqID = iYuantaAPI.YOA_Request("401002", true, -1);
            return reqID;
        }
        /// <summary>
        /// Same pattern on TR 401003, which RequestChartData uses for chart type M.
        /// </summary>
        private int RequestChartData_M(string code)
        {
            int reqID = -1;
            iYuantaAPI.YOA_SetTRInfo("401003", "InBlock1");

            string temp = this.iYuantaAPI.YOA_GetCodeInfo(YSDefs.MARKET_TYPE_INTERNAL, YSDefs.CODE_INFO_JANG_GUBUN, code);
            if (temp == "11") temp = "2";

            //시간대별
            iYuantaAPI.YOA_SetFieldString("janggubun", temp, 0);
            iYuantaAPI.YOA_SetFieldString("jongcode", "000000" + code, 0);
            iYuantaAPI.YOA_SetFieldString("linkgb", "0", 0);
            iYuantaAPI.YOA_SetFieldString("startdate", "0", 0);
            iYuantaAPI.YOA_SetFieldString("enddate", DateTime.Now.ToString("yyyyMMdd"), 0);
            iYuantaAPI.YOA_SetFieldString("readcount", READ_COUNT_CHART.ToString(), 0);

            reqID = iYuantaAPI.YOA_Request("401003", true, -1);
            return reqID;
        }
        /// <summary>
        /// Same pattern on TR 401021 for chart type Y. RequestChartData_iY and
        /// RequestIndexChartData_iY send this TR as well, so Process_ReceiveData_401021 tells stock
        /// from index replies by the "i" in the stored code.
        /// </summary>
        private int RequestChartData_Y(string code)
        {
            int reqID = -1;
            iYuantaAPI.YOA_SetTRInfo("401021", "InBlock1");

            string temp = this.iYuantaAPI.YOA_GetCodeInfo(YSDefs.MARKET_TYPE_INTERNAL, YSDefs.CODE_INFO_JANG_GUBUN, code);
            if (temp == "11") temp = "2";

            //시간대별
            iYuantaAPI.YOA_SetFieldString("janggubun", temp, 0);
            iYuantaAPI.YOA_SetFieldString("jongcode", "000000" + code, 0);
            iYuantaAPI.YOA_SetFieldString("linkgb", "0", 0);
            iYuantaAPI.YOA_SetFieldString("startdate", "0", 0);
            iYuantaAPI.YOA_SetFieldString("enddate", DateTime.Now.ToString("yyyyMMdd"), 0);
            iYuantaAPI.YOA_SetFieldString("readcount", READ_COUNT_CHART.ToString(), 0);

            reqID = iYuantaAPI.YOA_Request("401021", true, -1);
            return reqID;
        }
        /// <summary>
        /// Minute chart request on TR 402001. The time unit is the parsed etc padded to three
        /// digits plus "M": etc "5" gives "005M", etc "30" gives "030M"; D3 only pads, so 1000
        /// would give four digits. With a standTime the end date is standTime's date and readcount
        /// is 400; otherwise today and READ_COUNT_CHART. Start time "0" and end time "235959" span
        /// the whole day.
        /// </summary>
        private int RequestChartData_m(string code, string etc, DateTime standTime = default(DateTime))
        {
            int reqID = -1;
            iYuantaAPI.YOA_SetTRInfo("402001", "InBlock1");
            string temp = this.iYuantaAPI.YOA_GetCodeInfo(YSDefs.MARKET_TYPE_INTERNAL, YSDefs.CODE_INFO_JANG_GUBUN, code);
            if (temp == "11") temp = "2";

            //시간대별
            iYuantaAPI.YOA_SetFieldString("janggubun", temp, 0);
            iYuantaAPI.YOA_SetFieldString("jongcode", "000000" + code, 0);
            iYuantaAPI.YOA_SetFieldString("linkgb", "0", 0);
            iYuantaAPI.YOA_SetFieldString("startdate", "0", 0);
            iYuantaAPI.YOA_SetFieldString("enddate", (standTime != default(DateTime)) ? standTime.ToString("yyyyMMdd") : DateTime.Now.ToString("yyyyMMdd"), 0);
            string value = String.Format("{0:D3}M", Utils.ATOL(etc));
            iYuantaAPI.YOA_SetFieldString("timeuint", value, 0);
            iYuantaAPI.YOA_SetFieldString("starttime", "0", 0);
            iYuantaAPI.YOA_SetFieldString("endtime", "235959", 0);
            iYuantaAPI.YOA_SetFieldString("readcount", (standTime == default(DateTime)) ? READ_COUNT_CHART.ToString() : (400).ToString(), 0);

            reqID = iYuantaAPI.YOA_Request("402001", true, -1);
            return reqID;
        }
        /// <summary>
        /// TR 402002 with a fixed time unit: (30).ToString("D3") + "S" is "030S", so the chartTick
        /// passed to RequestChartData has no effect on this chart type.
        /// </summary>
        private int RequestChartData_s(string code)
        {
            int reqID = -1;
            iYuantaAPI.YOA_SetTRInfo("402002", "InBlock1");
            string temp = this.iYuantaAPI.YOA_GetCodeInfo(YSDefs.MARKET_TYPE_INTERNAL, YSDefs.CODE_INFO_JANG_GUBUN, code);
            if (temp == "11") temp = "2";

            //시간대별
            iYuantaAPI.YOA_SetFieldString("janggubun", temp, 0);
            iYuantaAPI.YOA_SetFieldString("jongcode", "000000" + code, 0);
            iYuantaAPI.YOA_SetFieldString("linkgb", "0", 0);
            iYuantaAPI.YOA_SetFieldString("startdate", "0", 0);
            iYuantaAPI.YOA_SetFieldString("enddate", DateTime.Now.ToString("yyyyMMdd"), 0);
            iYuantaAPI.YOA_SetFieldString("timeuint", (30).ToString("D3") + "S", 0);
            iYuantaAPI.YOA_SetFieldString("starttime", "0", 0);
            iYuantaAPI.YOA_SetFieldString("endtime", "235959", 0);
            iYuantaAPI.YOA_SetFieldString("readcount", READ_COUNT_CHART.ToString(), 0);

            reqID = iYuantaAPI.YOA_Request("402002", true, -1);
            return reqID;
        }
        /// <summary>
        /// TR 400001 for chart type "t". etc goes into timeuint unchanged, without the padding or
        /// suffix that the "m" type adds, and startdate is tomorrow's date; AddDays rolls over
        /// month and year ends. This TR gets a gubun field of "0" and no linkgb or enddate.
        /// </summary>
        private int RequestChartData_t(string code, string etc)
        {
            int reqID = -1;
            iYuantaAPI.YOA_SetTRInfo("400001", "InBlock1");
            string temp = this.iYuantaAPI.YOA_GetCodeInfo(YSDefs.MARKET_TYPE_INTERNAL, YSDefs.CODE_INFO_JANG_GUBUN, code);
            if (temp == "11") temp = "2";

            //시간대별
            iYuantaAPI.YOA_SetFieldString("janggubun", temp, 0);
            iYuantaAPI.YOA_SetFieldString("jongcode", "000000" + code, 0);
            iYuantaAPI.YOA_SetFieldString("timeuint", etc, 0);
            iYuantaAPI.YOA_SetFieldString("startdate", DateTime.Now.AddDays(1).ToString("yyyyMMdd"), 0);
            iYuantaAPI.YOA_SetFieldString("starttime", "0", 0);
            iYuantaAPI.YOA_SetFieldString("readcount", READ_COUNT_CHART.ToString(), 0);
            iYuantaAPI.YOA_SetFieldString("gubun", "0", 0);

            reqID = iYuantaAPI.YOA_Request("400001", true, -1);
            return reqID;
        }
        /// <summary>
        /// Index variant for chart type D on TR 401004. The market lookup maps "1" to "3" and "11"
        /// to "4" and passes other values through. The jongcode field is built from the constant
        /// temp2, giving "0000001", so code only influences janggubun.
        /// </summary>
        private int RequestChartData_iD(string code)
        {
            int reqID = -1;
            iYuantaAPI.YOA_SetTRInfo("401004", "InBlock1");
            string temp = this.iYuantaAPI.YOA_GetCodeInfo(YSDefs.MARKET_TYPE_INTERNAL, YSDefs.CODE_INFO_JANG_GUBUN, code);
            if (temp == "1") temp = "3"; else if (temp == "11") temp = "4";
            string temp2 = "1";

            //시간대별
            iYuantaAPI.YOA_SetFieldString("janggubun", temp, 0);
            iYuantaAPI.YOA_SetFieldString("jongcode", "000000" + temp2, 0);
            iYuantaAPI.YOA_SetFieldString("linkgb", "0", 0);
            iYuantaAPI.YOA_SetFieldString("startdate", "0", 0);
            iYuantaAPI.YOA_SetFieldString("enddate", DateTime.Now.ToString("yyyyMMdd"), 0);
            iYuantaAPI.YOA_SetFieldString("readcount", READ_COUNT_CHART.ToString(), 0);
            iYuantaAPI.YOA_SetFieldString("gubun", "0", 0);

            reqID = iYuantaAPI.YOA_Request("401004", true, -1);
            return reqID;
        }
        /// <summary>
        /// Index variant on TR 401005, built like RequestChartData_iD except that no gubun field is
        /// sent.
        /// </summary>
        private int RequestChartData_iW(string code)
        {
            int reqID = -1;
            iYuantaAPI.YOA_SetTRInfo("401005", "InBlock1");
            string temp = this.iYuantaAPI.YOA_GetCodeInfo(YSDefs.MARKET_TYPE_INTERNAL, YSDefs.CODE_INFO_JANG_GUBUN, code);
            if (temp == "1") temp = "3"; else if (temp == "11") temp = "4";
            string temp2 = "1";

            //시간대별
            iYuantaAPI.YOA_SetFieldString("janggubun", temp, 0);
            iYuantaAPI.YOA_SetFieldString("jongcode", "000000" + temp2, 0);
            iYuantaAPI.YOA_SetFieldString("linkgb", "0", 0);
            iYuantaAPI.YOA_SetFieldString("startdate", "0", 0);
            iYuantaAPI.YOA_SetFieldString("enddate", DateTime.Now.ToString("yyyyMMdd"), 0);
            iYuantaAPI.YOA_SetFieldString("readcount", READ_COUNT_CHART.ToString(), 0);

            reqID = iYuantaAPI.YOA_Request("401005", true, -1);
            return reqID;
        }
        /// <summary>
        /// Index variant on TR 401006, built like RequestChartData_iW.
        /// </summary>
        private int RequestChartData_iM(string code)
        {
            int reqID = -1;
            iYuantaAPI.YOA_SetTRInfo("401006", "InBlock1");
            string temp = this.iYuantaAPI.YOA_GetCodeInfo(YSDefs.MARKET_TYPE_INTERNAL, YSDefs.CODE_INFO_JANG_GUBUN, code);
            if (temp == "1") temp = "3"; else if (temp == "11") temp = "4";
            string temp2 = "1";

            //시간대별
            iYuantaAPI.YOA_SetFieldString("janggubun", temp, 0);
            iYuantaAPI.YOA_SetFieldString("jongcode", "000000" + temp2, 0);
            iYuantaAPI.YOA_SetFieldString("linkgb", "0", 0);
            iYuantaAPI.YOA_SetFieldString("startdate", "0", 0);
            iYuantaAPI.YOA_SetFieldString("enddate", DateTime.Now.ToString("yyyyMMdd"), 0);
            iYuantaAPI.YOA_SetFieldString("readcount", READ_COUNT_CHART.ToString(), 0);

            reqID = iYuantaAPI.YOA_Request("401006", true, -1);
            return reqID;
        }
        /// <summary>
        /// Index variant on TR 401021, the TR the stock Y builder uses; the reply handler
        /// distinguishes them by the "i" in the stored code.
        /// </summary>
        private int RequestChartData_iY(string code)
        {
            int reqID = -1;
            iYuantaAPI.YOA_SetTRInfo("401021", "InBlock1");
            string temp = this.iYuantaAPI.YOA_GetCodeInfo(YSDefs.MARKET_TYPE_INTERNAL, YSDefs.CODE_INFO_JANG_GUBUN, code);
            if (temp == "1") temp = "3"; else if (temp == "11") temp = "4";
            string temp2 = "1";

            //시간대별
            iYuantaAPI.YOA_SetFieldString("janggubun", temp, 0);
            iYuantaAPI.YOA_SetFieldString("jongcode", "000000" + temp2, 0);
            iYuantaAPI.YOA_SetFieldString("linkgb", "0", 0);
            iYuantaAPI.YOA_SetFieldString("startdate", "0", 0);
            iYuantaAPI.YOA_SetFieldString("enddate", DateTime.Now.ToString("yyyyMMdd"), 0);
            iYuantaAPI.YOA_SetFieldString("readcount", READ_COUNT_CHART.ToString(), 0);

            reqID = iYuantaAPI.YOA_Request("401021", true, -1);
            return reqID;
        }
        /// <summary>
        /// Index variant of RequestChartData_m on TR 402001: same time-unit format and standTime
        /// rules (end date and 400 rows), with the index market mapping and the constant jongcode
        /// of RequestChartData_iD.
        /// </summary>
        private int RequestChartData_im(string code, string etc, DateTime standTime = default(DateTime))
        {
            int reqID = -1;
            iYuantaAPI.YOA_SetTRInfo("402001", "InBlock1");
            string temp = this.iYuantaAPI.YOA_GetCodeInfo(YSDefs.MARKET_TYPE_INTERNAL, YSDefs.CODE_INFO_JANG_GUBUN, code);
            if (temp == "1") temp = "3"; else if (temp == "11") temp = "4";
            string temp2 = "1";

            //시간대별
            iYuantaAPI.YOA_SetFieldString("janggubun", temp, 0);
            iYuantaAPI.YOA_SetFieldString("jongcode", "000000" + temp2, 0);
            iYuantaAPI.YOA_SetFieldString("linkgb", "0", 0);
            iYuantaAPI.YOA_SetFieldString("startdate", "0", 0);
            iYuantaAPI.YOA_SetFieldString("enddate", (standTime != default(DateTime)) ? standTime.ToString("yyyyMMdd") : DateTime.Now.ToString("yyyyMMdd"), 0);
            string value = String.Format("{0:D3}M", Utils.ATOL(etc));
            iYuantaAPI.YOA_SetFieldString("timeuint", value, 0);
            iYuantaAPI.YOA_SetFieldString("starttime", "0", 0);
            iYuantaAPI.YOA_SetFieldString("endtime", "235959", 0);
            iYuantaAPI.YOA_SetFieldString("readcount", (standTime == default(DateTime)) ? READ_COUNT_CHART.ToString() : (400).ToString(), 0);

            reqID = iYuantaAPI.YOA_Request("402001", true, -1);
            return reqID;
        }
        /// <summary>
        /// Index variant of RequestChartData_s on TR 402002 with the fixed "030S" unit.
        /// </summary>
        private int RequestChartData_is(string code)
        {
            int reqID = -1;
            iYuantaAPI.YOA_SetTRInfo("402002", "InBlock1");
            string temp = this.iYuantaAPI.YOA_GetCodeInfo(YSDefs.MARKET_TYPE_INTERNAL, YSDefs.CODE_INFO_JANG_GUBUN, code);
            if (temp == "1") temp = "3"; else if (temp == "11") temp = "4";
            string temp2 = "1";

            //시간대별
            iYuantaAPI.YOA_SetFieldString("janggubun", temp, 0);
            iYuantaAPI.YOA_SetFieldString("jongcode", "000000" + temp2, 0);
            iYuantaAPI.YOA_SetFieldString("linkgb", "0", 0);
            iYuantaAPI.YOA_SetFieldString("startdate", "0", 0);
            iYuantaAPI.YOA_SetFieldString("enddate", DateTime.Now.ToString("yyyyMMdd"), 0);
            iYuantaAPI.YOA_SetFieldString("timeuint", (30).ToString("D3") + "S", 0);
            iYuantaAPI.YOA_SetFieldString("starttime", "0", 0);
            iYuantaAPI.YOA_SetFieldString("endtime", "235959", 0);
            iYuantaAPI.YOA_SetFieldString("readcount", READ_COUNT_CHART.ToString(), 0);

            reqID = iYuantaAPI.YOA_Request("402002", true, -1);
            return reqID;
        }
        /// <summary>
        /// Index variant of RequestChartData_t on TR 400001: etc unchanged as the unit and
        /// tomorrow's date as startdate.
        /// </summary>
        private int RequestChartData_it(string code, string etc)
        {
            int reqID = -1;
            iYuantaAPI.YOA_SetTRInfo("400001", "InBlock1");
            string temp = this.iYuantaAPI.YOA_GetCodeInfo(YSDefs.MARKET_TYPE_INTERNAL, YSDefs.CODE_INFO_JANG_GUBUN, code);
            if (temp == "1") temp = "3"; else if (temp == "11") temp = "4";
            string temp2 = "1";

            //시간대별
            iYuantaAPI.YOA_SetFieldString("janggubun", temp, 0);
            iYuantaAPI.YOA_SetFieldString("jongcode", "000000" + temp2, 0);
            iYuantaAPI.YOA_SetFieldString("timeuint", etc, 0);
            iYuantaAPI.YOA_SetFieldString("startdate", DateTime.Now.AddDays(1).ToString("yyyyMMdd"), 0);
            iYuantaAPI.YOA_SetFieldString("starttime", "0", 0);
            iYuantaAPI.YOA_SetFieldString("readcount", READ_COUNT_CHART.ToString(), 0);
            iYuantaAPI.YOA_SetFieldString("gubun", "0", 0);

            reqID = iYuantaAPI.YOA_Request("400001", true, -1);
            return reqID;
        }
        /// <summary>
        /// Used by RequestIndexChartData. Unlike the _i builders above, the caller supplies
        /// janggubun directly and the code itself is sent with the six-zero prefix. Example: jang
        /// "3" and code "01" send janggubun "3" and jongcode "00000001".
        /// </summary>
        private int RequestIndexChartData_iD(string jang, string code)
        {
            int reqID = -1;
            iYuantaAPI.YOA_SetTRInfo("401004", "InBlock1");

            //지수일별
            iYuantaAPI.YOA_SetFieldString("janggubun", jang, 0);
            iYuantaAPI.YOA_SetFieldString("jongcode", "000000" + code, 0);
            iYuantaAPI.YOA_SetFieldString("linkgb", "0", 0);
            iYuantaAPI.YOA_SetFieldString("startdate", "0", 0);
            iYuantaAPI.YOA_SetFieldString("enddate", DateTime.Now.ToString("yyyyMMdd"), 0);
            iYuantaAPI.YOA_SetFieldString("readcount", READ_COUNT_CHART.ToString(), 0);
            iYuantaAPI.YOA_SetFieldString("gubun", "0", 0);

            reqID = iYuantaAPI.YOA_Request("401004", true, -1);
            return reqID;
        }
        /// <summary>
        /// Same as RequestIndexChartData_iD on TR 401005, without the gubun field.
        /// </summary>
        private int RequestIndexChartData_iW(string jang, string code)
        {
            int reqID = -1;
            iYuantaAPI.YOA_SetTRInfo("401005", "InBlock1");

            //지수주별
            iYuantaAPI.YOA_SetFieldString("janggubun", jang, 0);
            iYuantaAPI.YOA_SetFieldString("jongcode", "000000" + code, 0);
            iYuantaAPI.YOA_SetFieldString("linkgb", "0", 0);
            iYuantaAPI.YOA_SetFieldString("startdate", "0", 0);
            iYuantaAPI.YOA_SetFieldString("enddate", DateTime.Now.ToString("yyyyMMdd"), 0);
            iYuantaAPI.YOA_SetFieldString("readcount", READ_COUNT_CHART.ToString(), 0);

            reqID = iYuantaAPI.YOA_Request("401005", true, -1);
            return reqID;
        }
        /// <summary>
        /// Same as RequestIndexChartData_iW on TR 401006.
        /// </summary>
        private int RequestIndexChartData_iM(string jang, string code)
        {
            int reqID = -1;
            iYuantaAPI.YOA_SetTRInfo("401006", "InBlock1");

            //지수월별
            iYuantaAPI.YOA_SetFieldString("janggubun", jang, 0);
            iYuantaAPI.YOA_SetFieldString("jongcode", "000000" + code, 0);
            iYuantaAPI.YOA_SetFieldString("linkgb", "0", 0);
            iYuantaAPI.YOA_SetFieldString("startdate", "0", 0);
            iYuantaAPI.YOA_SetFieldString("enddate", DateTime.Now.ToString("yyyyMMdd"), 0);
            iYuantaAPI.YOA_SetFieldString("readcount", READ_COUNT_CHART.ToString(), 0);

            reqID = iYuantaAPI.YOA_Request("401006", true, -1);
            return reqID;
        }
        /// <summary>
        /// Same pattern on TR 401021.
        /// </summary>
        private int RequestIndexChartData_iY(string jang, string code)
        {
            int reqID = -1;
            iYuantaAPI.YOA_SetTRInfo("401021", "InBlock1");

            iYuantaAPI.YOA_SetFieldString("janggubun", jang, 0);
            iYuantaAPI.YOA_SetFieldString("jongcode", "000000" + code, 0);
            iYuantaAPI.YOA_SetFieldString("linkgb", "0", 0);
            iYuantaAPI.YOA_SetFieldString("startdate", "0", 0);
            iYuantaAPI.YOA_SetFieldString("enddate", DateTime.Now.ToString("yyyyMMdd"), 0);
            iYuantaAPI.YOA_SetFieldString("readcount", READ_COUNT_CHART.ToString(), 0);

            reqID = iYuantaAPI.YOA_Request("401021", true, -1);
            return reqID;
        }
        /// <summary>
        /// Index minute request on TR 402001; the unit is formatted as in RequestChartData_m, but
        /// there is no standTime option, so the end date is always today and readcount is
        /// READ_COUNT_CHART.
        /// </summary>
        private int RequestIndexChartData_im(string jang, string code, string etc)
        {
            int reqID = -1;
            iYuantaAPI.YOA_SetTRInfo("402001", "InBlock1");

            //지수분별
            iYuantaAPI.YOA_SetFieldString("janggubun", jang, 0);
            iYuantaAPI.YOA_SetFieldString("jongcode", "000000" + code, 0);
            iYuantaAPI.YOA_SetFieldString("linkgb", "0", 0);
            iYuantaAPI.YOA_SetFieldString("startdate", "0", 0);
            iYuantaAPI.YOA_SetFieldString("enddate", DateTime.Now.ToString("yyyyMMdd"), 0);
            string value = String.Format("{0:D3}M", Utils.ATOL(etc));
            iYuantaAPI.YOA_SetFieldString("timeuint", value, 0);
            iYuantaAPI.YOA_SetFieldString("starttime", "0", 0);
            iYuantaAPI.YOA_SetFieldString("endtime", "235959", 0);
            iYuantaAPI.YOA_SetFieldString("readcount", READ_COUNT_CHART.ToString(), 0);

            reqID = iYuantaAPI.YOA_Request("402001", true, -1);
            return reqID;
        }
        /// <summary>
        /// Index request on TR 402002 with the fixed "030S" unit.
        /// </summary>
        private int RequestIndexChartData_is(string jang, string code)
        {
            int reqID = -1;
            iYuantaAPI.YOA_SetTRInfo("402002", "InBlock1");
            //지수초별
            iYuantaAPI.YOA_SetFieldString("janggubun", jang, 0);
            iYuantaAPI.YOA_SetFieldString("jongcode", "000000" + code, 0);
            iYuantaAPI.YOA_SetFieldString("linkgb", "0", 0);
            iYuantaAPI.YOA_SetFieldString("startdate", "0", 0);
            iYuantaAPI.YOA_SetFieldString("enddate", DateTime.Now.ToString("yyyyMMdd"), 0);
            iYuantaAPI.YOA_SetFieldString("timeuint", (30).ToString("D3") + "S", 0);
            iYuantaAPI.YOA_SetFieldString("starttime", "0", 0);
            iYuantaAPI.YOA_SetFieldString("endtime", "235959", 0);
            iYuantaAPI.YOA_SetFieldString("readcount", READ_COUNT_CHART.ToString(), 0);

            reqID = iYuantaAPI.YOA_Request("402002", true, -1);
            return reqID;
        }
        /// <summary>
        /// Index request on TR 400001 with etc as the unit and tomorrow as startdate, like
        /// RequestChartData_t.
        /// </summary>
        private int RequestIndexChartData_it(string jang, string code, string etc)
        {
            int reqID = -1;
            iYuantaAPI.YOA_SetTRInfo("400001", "InBlock1");

            iYuantaAPI.YOA_SetFieldString("janggubun", jang, 0);
            iYuantaAPI.YOA_SetFieldString("jongcode", "000000" + code, 0);
            iYuantaAPI.YOA_SetFieldString("timeuint", etc, 0);
            iYuantaAPI.YOA_SetFieldString("startdate", DateTime.Now.AddDays(1).ToString("yyyyMMdd"), 0);
            iYuantaAPI.YOA_SetFieldString("starttime", "0", 0);
            iYuantaAPI.YOA_SetFieldString("readcount", READ_COUNT_CHART.ToString(), 0);
            iYuantaAPI.YOA_SetFieldString("gubun", "0", 0);

            reqID = iYuantaAPI.YOA_Request("400001", true, -1);
            return reqID;
        }
        /// <summary>
        /// Request ForignCo
        /// </summary>
        public void RequestForignCo(ICanReceive_YOAData iCanReceive_YOAData, string code)
        {
            // Sends TR 323037 with the code's market value ("11" changed to "2") and the code as
            // given, without the six-zero prefix that chart requests add.
            int reqID = -1;
            iYuantaAPI.YOA_SetTRInfo("323037", "InBlock1");

            string jang = this.iYuantaAPI.YOA_GetCodeInfo(YSDefs.MARKET_TYPE_INTERNAL, YSDefs.CODE_INFO_JANG_GUBUN, code);
            if (jang == "11") jang = "2";

            iYuantaAPI.YOA_SetFieldString("jang_gubun", jang, 0);
            iYuantaAPI.YOA_SetFieldString("jongcode", code, 0);

            reqID = iYuantaAPI.YOA_Request("323037", true, -1);
            // The reqID doubles as a status: 1000 or more is a request handle; smaller values are
            // error codes turned into text by YSDefs.GetYSErrorMessage. The same test follows
            // every YOA_Request in the class.
            if (reqID >= 1000)
            {
                RQ rq = new RQ(code, reqID);
                // If an equal RQ is already stored, the existing subscriber is kept and the new
                // one is not registered, so this caller would not receive the reply.
                if (!CallBackList.ContainsKey(rq))
                {
                    CallBackList.Add(rq, iCanReceive_YOAData);
                }
            }
            else
            {
                _Main.YUANTA_MESSSAGE(YSDefs.GetYSErrorMessage(reqID), true);
            }
        }

        /// <summary>
        /// Picks a builder from chartType and whether code contains "i". Example: ("i01", "m", "5")
        /// strips to "01" and calls RequestChartData_im("01", "5"); ("123456", "W") calls
        /// RequestChartData_W. An unknown chartType leaves reqID at -1, which is neither stored nor
        /// reported. The RQ key keeps the original code, "i" included, plus the chart type, and the
        /// chart reply handlers read both back.
        /// </summary>
        public void RequestChartData(ICanReceive_YOAData iCanReceive_YOAData, string code, string chartType, string chartTick = "")
        {
            System.Diagnostics.Trace.WriteLine($"[{ DateTime.Now.ToString("HH:mm:ss") }] RequestChartData, {code}, {chartType}");

            int reqID = -1;
            if (!code.Contains("i"))
            {
                switch (chartType)
                {
                    case "D": reqID = RequestChartData_D(code); break;
                    case "W": reqID = RequestChartData_W(code); break;
                    case "M": reqID = RequestChartData_M(code); break;
                    case "Y": reqID = RequestChartData_Y(code); break;
                    case "m": reqID = RequestChartData_m(code, chartTick); break;
                    case "s": reqID = RequestChartData_s(code); break;
                    case "t": reqID = RequestChartData_t(code, chartTick); break;
                }
            }
            else
            {
                // Replace removes every "i" in the code, not only a leading one.
                string _code = code.Replace("i", "");
                switch (chartType)
                {
                    case "D": reqID = RequestChartData_iD(_code); break;
                    case "W": reqID = RequestChartData_iW(_code); break;
                    case "M": reqID = RequestChartData_iM(_code); break;
                    case "Y": reqID = RequestChartData_iY(_code); break;
                    case "m": reqID = RequestChartData_im(_code, chartTick); break;
                    case "s": reqID = RequestChartData_is(_code); break;
                    case "t": reqID = RequestChartData_it(_code, chartTick); break;
                }
            }
            if (reqID >= 1000)
            {
                RQ rq = new RQ(code, reqID, chartType);
                if (!CallBackList.ContainsKey(rq))
                {
                    CallBackList.Add(rq, iCanReceive_YOAData);
                }
            }
            else
            {
                // -1 stays silent because it means no builder ran; any other value below 1000 is
                // an API error shown to the user.
                if (reqID != -1) _Main.YUANTA_MESSSAGE(YSDefs.GetYSErrorMessage(reqID), true);
            }
        }

        /// <summary>
        /// Only chart type "m" builds a request, passing standTime so the end date is standTime's
        /// date and the row count is 400; any other type leaves reqID at -1 and returns without a
        /// message. Example: tick "1" sends timeuint "001M". The reply comes back through
        /// Process_ReceiveData_402001, like an ordinary minute chart.
        /// </summary>
        public void RequestSimulationMinuteChartData(ICanReceive_YOAData iCanReceive_YOAData, string code, DateTime standTime, string chartType = "m", string chartTick = "1")
        {
            System.Diagnostics.Trace.WriteLine($"[{ DateTime.Now.ToString("HH:mm:ss") }] RequestSimulationMinuteChartData, {code}, {chartType}");

            int reqID = -1;
            if (!code.Contains("i"))
            {
                switch (chartType)
                {
                    case "m": reqID = RequestChartData_m(code, chartTick, standTime); break;
                }
            }
            else
            {
                string _code = code.Replace("i", "");
                switch (chartType)
                {
                    case "m": reqID = RequestChartData_im(_code, chartTick, standTime); break;
                }
            }
            if (reqID >= 1000)
            {
                RQ rq = new RQ(code, reqID, chartType);
                if (!CallBackList.ContainsKey(rq))
                {
                    CallBackList.Add(rq, iCanReceive_YOAData);
                }
            }
            else
            {
                if (reqID != -1) _Main.YUANTA_MESSSAGE(YSDefs.GetYSErrorMessage(reqID), true);
            }
        }
        public void RequestIndexChartData(ICanReceive_YOAData iCanReceive_YOAData, string code, string chartType, string chartTick = "")
        {
            System.Diagnostics.Trace.WriteLine($"[{ DateTime.Now.ToString("HH:mm:ss") }] RequestIndexChartData, {code}, {chartType}");

            // janggubun is derived from the length of the stripped code: "i01" becomes "01" and
            // jang "3"; "i123" becomes "123" and jang "4". These are the same two values the _i
            // builders produce from market values "1" and "11".
            string _code = code.Replace("i", "");
            string jang = (_code.Length + 1).ToString();
            int reqID = -1;

            switch (chartType)
            {
                case "D": reqID = RequestIndexChartData_iD(jang, _code); break;
                case "W": reqID = RequestIndexChartData_iW(jang, _code); break;
                case "M": reqID = RequestIndexChartData_iM(jang, _code); break;
                case "Y": reqID = RequestIndexChartData_iY(jang, _code); break;
                case "m": reqID = RequestIndexChartData_im(jang, _code, chartTick); break;
                case "s": reqID = RequestIndexChartData_is(jang, _code); break;
                case "t": reqID = RequestIndexChartData_it(jang, _code, chartTick); break;
            }
            // The key keeps the code with its "i" and the chart type, so the 401004 to 401006
            // handlers and the shared 401021, 402001 and 402002 handlers treat the reply as an
            // index chart.
            if (reqID >= 1000)
            {
                RQ rq = new RQ(code, reqID, chartType);
                if (!CallBackList.ContainsKey(rq))
                {
                    CallBackList.Add(rq, iCanReceive_YOAData);
                }
            }
            else
            {
                if (reqID != -1) _Main.YUANTA_MESSSAGE(YSDefs.GetYSErrorMessage(reqID), true);
            }
        }
        /// <summary>
        /// Picks a TR builder by trCode. Any other trCode leaves reqID at -1, which is then
        /// reported as an error message. Exceptions from the builders or the COM calls are logged,
        /// not thrown, and the method returns the reqID reached so far, -1 if a builder threw.
        /// </summary>
        public int RequestPrice(ICanReceive_YOAData iCanReceive_YOAData, string code, string trCode)
        {
            int reqID = -1;
            try
            {
                if (trCode == "300001") // 주식현재가
                {
                    reqID = Request_Price_300001(code);
                }
                else if (trCode == "300002") // 종목상세
                {
                    reqID = Request_Price_300002(code);
                }
                else if (trCode == "309002") // 멀티종목
                {
                    reqID = Request_Price_309002(code);
                }
                else if (trCode == "337028") // 매크로지표
                {
                    reqID = Request_Price_337028(code);
                }
                else if (trCode == "310002")
                {
                    reqID = Request_Price_310002(code);
                }
                // Price replies are keyed by code and reqID without a chart type.
                if (reqID >= 1000)
                {
                    RQ rq = new RQ(code, reqID);
                    if (!CallBackList.ContainsKey(rq))
                    {
                        CallBackList.Add(rq, iCanReceive_YOAData);
                    }
                }
                else
                {
                    _Main.YUANTA_MESSSAGE(YSDefs.GetYSErrorMessage(reqID), true);
                }

            }
            catch (Exception ex)
            {
                Utils.WriteSystemLogToLocal("Exception On Connector_YS - RequestPrice - " + trCode + " : " + ex.ToString());
            }
            return reqID;
        }

        /// <summary>
        /// bidask 1 builds TR 100002 and bidask 2 builds TR 100001; both fill identical fields. Any
        /// other value sends nothing, leaves reqID at -1 and reports it on the order message
        /// channel. price is written with double.ToString in the current culture, so 10000 becomes
        /// "10000". The RQ key is the account, which lets ReceiveData hand the order reply's
        /// YS_ORDER to this caller.
        /// </summary>
        public int RequestNewOrder(ICanReceive_YOAData iCanReceive_YOAData, string acc, string accpw, string code, int bidask, double price, int count)
        {
            int reqID = -1;

            // Account info type 3 is the same value the Login event stores as 계좌식별아이디; here it is
            // sent as gds_acnt_tp.
            string accType = iYuantaAPI.YOA_GetAccountInfo(3, acc);

            if (bidask == 1) // ASK
            {
                iYuantaAPI.YOA_SetTRInfo("100002", "InBlock1");
                iYuantaAPI.YOA_SetFieldString("acnt_aid", acc, 0);
                iYuantaAPI.YOA_SetFieldString("gds_acnt_tp", accType, 0);
                iYuantaAPI.YOA_SetFieldString("passwd", accpw, 0);
                iYuantaAPI.YOA_SetFieldString("jong_code", code, 0);
                iYuantaAPI.YOA_SetFieldString("jang_gubun", "0", 0);
                iYuantaAPI.YOA_SetFieldString("meme_gubun", "01", 0);
                iYuantaAPI.YOA_SetFieldString("order_price", price.ToString(), 0);
                iYuantaAPI.YOA_SetFieldString("order_cnt", count.ToString(), 0);
                iYuantaAPI.YOA_SetFieldString("jumun_condition", "00", 0);
                iYuantaAPI.YOA_SetFieldString("systrd_gubun", "0", 0);

                reqID = iYuantaAPI.YOA_Request("100002", true, -1);
            }
            else if (bidask == 2) // BID
            {
                iYuantaAPI.YOA_SetTRInfo("100001", "InBlock1");
                iYuantaAPI.YOA_SetFieldString("acnt_aid", acc, 0);
                iYuantaAPI.YOA_SetFieldString("gds_acnt_tp", accType, 0);
                iYuantaAPI.YOA_SetFieldString("passwd", accpw, 0);
                iYuantaAPI.YOA_SetFieldString("jong_code", code, 0);
                iYuantaAPI.YOA_SetFieldString("jang_gubun", "0", 0);
                iYuantaAPI.YOA_SetFieldString("meme_gubun", "01", 0);
                iYuantaAPI.YOA_SetFieldString("order_price", price.ToString(), 0);
                iYuantaAPI.YOA_SetFieldString("order_cnt", count.ToString(), 0);
                iYuantaAPI.YOA_SetFieldString("jumun_condition", "00", 0);
                iYuantaAPI.YOA_SetFieldString("systrd_gubun", "0", 0);

                reqID = iYuantaAPI.YOA_Request("100001", true, -1);
            }
            // Order errors go to YUANTA_ORDER_MESSSAGE, not the general message channel used by
            // data requests.
            if (reqID >= 1000)
            {
                RQ rq = new RQ(acc, reqID);
                if (!CallBackList.ContainsKey(rq))
                {
                    CallBackList.Add(rq, iCanReceive_YOAData);
                }
            }
            else
            {
                _Main.YUANTA_ORDER_MESSSAGE(YSDefs.GetYSErrorMessage(reqID), false);
            }
            return reqID;
        }

        /// <summary>
        /// TR 100003 with mod_can_gubun "1", the original order number and the new price and
        /// quantity. Registration and error reporting match RequestNewOrder, keyed by the account.
        /// </summary>
        public int RequestModifyOrder(ICanReceive_YOAData iCanReceive_YOAData, string acc, string accpw, string code, string org_ord_no, double price, int count)
        {
            int reqID = -1;

            string accType = iYuantaAPI.YOA_GetAccountInfo(3, acc);
            iYuantaAPI.YOA_SetTRInfo("100003", "InBlock1");
            iYuantaAPI.YOA_SetFieldString("acnt_aid", acc, 0);
            iYuantaAPI.YOA_SetFieldString("gds_acnt_tp", accType, 0);
            iYuantaAPI.YOA_SetFieldString("passwd", accpw, 0);
            iYuantaAPI.YOA_SetFieldString("org_order_no", org_ord_no, 0);
            iYuantaAPI.YOA_SetFieldString("mod_can_gubun", "1", 0);
            iYuantaAPI.YOA_SetFieldString("jong_code", code, 0);
            iYuantaAPI.YOA_SetFieldString("jang_gubun", "0", 0);
            iYuantaAPI.YOA_SetFieldString("meme_gubun", "01", 0);
            iYuantaAPI.YOA_SetFieldString("order_price", price.ToString(), 0);
            iYuantaAPI.YOA_SetFieldString("order_cnt", count.ToString(), 0);
            iYuantaAPI.YOA_SetFieldString("jumun_condition", "00", 0);
            reqID = iYuantaAPI.YOA_Request("100003", true, -1);
            if (reqID >= 1000)
            {
                RQ rq = new RQ(acc, reqID);
                if (!CallBackList.ContainsKey(rq))
                {
                    CallBackList.Add(rq, iCanReceive_YOAData);
                }
            }
            else
            {
                _Main.YUANTA_ORDER_MESSSAGE(YSDefs.GetYSErrorMessage(reqID), false);
            }
            return reqID;
        }
        /// <summary>
        /// TR 100004 with mod_can_gubun "3" and time_gubun "1". Unlike the modify request it sends
        /// no price, meme_gubun or jumun_condition field, only the quantity.
        /// </summary>
        public int RequestCancelOrder(ICanReceive_YOAData iCanReceive_YOAData, string acc, string accpw, string code, string org_order_no, int count)
        {
            int reqID = -1;

            string accType = iYuantaAPI.YOA_GetAccountInfo(3, acc);
            iYuantaAPI.YOA_SetTRInfo("100004", "InBlock1");
            iYuantaAPI.YOA_SetFieldString("acnt_aid", acc, 0);
            iYuantaAPI.YOA_SetFieldString("gds_acnt_tp", accType, 0);
            iYuantaAPI.YOA_SetFieldString("passwd", accpw, 0);
            iYuantaAPI.YOA_SetFieldString("org_order_no", org_order_no, 0);
            iYuantaAPI.YOA_SetFieldString("time_gubun", "1", 0);
            iYuantaAPI.YOA_SetFieldString("mod_can_gubun", "3", 0);
            iYuantaAPI.YOA_SetFieldString("jong_code", code, 0);
            iYuantaAPI.YOA_SetFieldString("jang_gubun", "0", 0);
            iYuantaAPI.YOA_SetFieldString("order_cnt", count.ToString(), 0);
            reqID = iYuantaAPI.YOA_Request("100004", true, -1);
            if (reqID >= 1000)
            {
                RQ rq = new RQ(acc, reqID);
                if (!CallBackList.ContainsKey(rq))
                {
                    CallBackList.Add(rq, iCanReceive_YOAData);
                }
            }
            else
            {
                _Main.YUANTA_ORDER_MESSSAGE(YSDefs.GetYSErrorMessage(reqID), false);
            }
            return reqID;
        }
        /// <summary>
        /// Registers a realtime feed once per code and realKey: the first subscriber creates the
        /// list and calls YOA_RegistAuto, and later subscribers are only appended. For key "19" the
        /// code becomes a four-character upcode: "i01" gives "01" and then "0001"; "i123" gives
        /// "123" and then "1123". Other lengths leave upcode empty. ReceiveRealData reverses this
        /// to rebuild "i01" or "i123". The dictionary key keeps the code as passed, with its "i".
        /// </summary>
        public void RequestRealPrices(ICanReceive_YOAData iCanReceive_YOAData, string code, string realKey)
        {
            RQ_REAL rqreal = new RQ_REAL(code, realKey);
            if (!CallBackList_Real.ContainsKey(rqreal))
            {
                CallBackList_Real.Add(rqreal, new List<ICanReceive_YOAData>());

                // The fields are set on the feed's InBlock1 before YOA_RegistAuto, the same
                // pattern the one-shot requests use before YOA_Request.
                iYuantaAPI.YOA_SetTRInfo(realKey, "InBlock1");

                if (realKey == "19") // 지수
                {
                    code = code.Replace("i", "");
                    string updatecode = "";
                    if (code.Length == 2) updatecode = "00" + code;
                    else if (code.Length == 3) updatecode = "1" + code;

                    Console.WriteLine("Register Upcode - " + updatecode);
                    iYuantaAPI.YOA_SetFieldString("upcode", updatecode, 0);
                }
                else
                {
                    iYuantaAPI.YOA_SetFieldString("jongcode", code, 0);
                }

                iYuantaAPI.YOA_RegistAuto(realKey);
            }
            // Runs on every call, including the one that registered the feed, and skips a
            // subscriber already in the list, so the same object is never listed twice for one
            // feed.
            if (!CallBackList_Real[rqreal].Contains(iCanReceive_YOAData)) CallBackList_Real[rqreal].Add(iCanReceive_YOAData);
        }

        /// <summary>
        /// Removes one subscriber. When the list is empty, the feed is unregistered with
        /// YOA_UnRegistAutoWithKey using the code as passed, and the entry is removed so that a
        /// later RequestRealPrices registers the feed again. A key that was never registered is
        /// ignored.
        /// </summary>
        public void CancelRealPrices(ICanReceive_YOAData iCanReceive_YOAData, string code, string realKey)
        {
            RQ_REAL rqreal = new RQ_REAL(code, realKey);
            if (CallBackList_Real.ContainsKey(rqreal))
            {
                if (CallBackList_Real[rqreal].Contains(iCanReceive_YOAData))
                {
                    CallBackList_Real[rqreal].Remove(iCanReceive_YOAData);
                }
                if (CallBackList_Real[rqreal].Count == 0)
                {
                    iYuantaAPI.YOA_UnRegistAutoWithKey(realKey, code);
                    CallBackList_Real.Remove(rqreal);
                }
            }
        }

        #region [TR 별 TR 요청 함수]
        /// <summary>
        /// TR 300001 with the code's raw market value (no "11" remapping here) and outflag "N".
        /// </summary>
        private int Request_Price_300001(string code) // 주식현재가
        {
            iYuantaAPI.YOA_SetTRInfo("300001", "InBlock1");

            string jang = this.iYuantaAPI.YOA_GetCodeInfo(YSDefs.MARKET_TYPE_INTERNAL, YSDefs.CODE_INFO_JANG_GUBUN, code);
            iYuantaAPI.YOA_SetFieldString("jang", jang, 0);
            iYuantaAPI.YOA_SetFieldString("jongcode", code, 0);
            iYuantaAPI.YOA_SetFieldString("outflag", "N", 0);

            return iYuantaAPI.YOA_Request("300001", true, -1);
        }
        /// <summary>
        /// TR 300002 with the raw market value and outflag "N", the same inputs as TR 300001.
        /// </summary>
        private int Request_Price_300002(string code) // 종목상세
        {
            iYuantaAPI.YOA_SetTRInfo("300002", "InBlock1");

            string jang = this.iYuantaAPI.YOA_GetCodeInfo(YSDefs.MARKET_TYPE_INTERNAL, YSDefs.CODE_INFO_JANG_GUBUN, code);
            iYuantaAPI.YOA_SetFieldString("jang", jang, 0);
            iYuantaAPI.YOA_SetFieldString("jongcode", code, 0);
            iYuantaAPI.YOA_SetFieldString("outflag", "N", 0);

            return iYuantaAPI.YOA_Request("300002", true, -1);
        }

        /// <summary>
        /// The code string goes unchanged into jongcodelist, and the RQ key stores that same
        /// string.
        /// </summary>
        private int Request_Price_309002(string code) // 멀티종목
        {
            iYuantaAPI.YOA_SetTRInfo("309002", "InBlock1");

            iYuantaAPI.YOA_SetFieldString("jongcodelist", code, 0);

            return iYuantaAPI.YOA_Request("309002", true, -1);
        }

        /// <summary>
        /// TR 337028 with bungbn "1" and an empty congbn.
        /// </summary>
        private int Request_Price_337028(string code) // 매크로지표
        {
            iYuantaAPI.YOA_SetTRInfo("337028", "InBlock1");

            iYuantaAPI.YOA_SetFieldString("jongcode", code, 0);
            iYuantaAPI.YOA_SetFieldString("bungbn", "1", 0);
            iYuantaAPI.YOA_SetFieldString("congbn", "", 0);

            return iYuantaAPI.YOA_Request("337028", true, -1);
        }
        /// <summary>
        /// A three-character code is split: janggubun becomes "1" and upcode the last two
        /// characters. Other codes are sent whole with janggubun "0". Example: "123" sends upcode
        /// "23" and janggubun "1"; "01" sends upcode "01" and janggubun "0".
        /// </summary>
        private int Request_Price_310002(string code)
        {
            int reqID = -1;

            string jang = "0";
            string temp_code = code;
            if (code.Length == 3)
            {
                jang = "1";
                temp_code = code.Substring(1, 2);
            }

            iYuantaAPI.YOA_SetTRInfo("310002", "InBlock1");

            iYuantaAPI.YOA_SetFieldString("upcode", temp_code, 0);
            iYuantaAPI.YOA_SetFieldString("janggubun", jang, 0);
            iYuantaAPI.YOA_SetFieldString("timegubun", "0", 0);

            reqID = iYuantaAPI.YOA_Request("310002", true, -1);

            return reqID;
        }
        /// <summary>
        /// TR 204006 keyed by account number; Process_ReceiveData_Money reads the reply.
        /// RunYSFuncEx has no branch for this function, so callers invoke it directly and it does
        /// not pass through the call checker.
        /// </summary>
        public void Request_Money(ICanReceive_YOAData iCanReceive_YOAData, string accountNumber, string accountPW)
        {
            iYuantaAPI.YOA_SetTRInfo("204006", "InBlock1");
            iYuantaAPI.YOA_SetFieldString("kyejwa", accountNumber, 0);
            iYuantaAPI.YOA_SetFieldString("passwd", accountPW, 0);
            int reqID = iYuantaAPI.YOA_Request("204006", true, -1);
            if (reqID >= 1000)
            {
                RQ rq = new RQ(accountNumber, reqID);
                if (!CallBackList.ContainsKey(rq))
                {
                    CallBackList.Add(rq, iCanReceive_YOAData);
                }
            }
            else
            {
                _Main.YUANTA_MESSSAGE(YSDefs.GetYSErrorMessage(reqID), true);
            }
        }

        /// <summary>
        /// TR 202021 with the account number in both kyejwa and acnt_aid and both fee fields "0";
        /// no password is sent.
        /// </summary>
        public void Request_Jango(ICanReceive_YOAData iCanReceive_YOAData, string accountNumber)
        {
            iYuantaAPI.YOA_SetTRInfo("202021", "InBlock1");
            iYuantaAPI.YOA_SetFieldString("kyejwa", accountNumber, 0);
            iYuantaAPI.YOA_SetFieldString("acnt_aid", accountNumber, 0);
            iYuantaAPI.YOA_SetFieldString("entry_fee", "0", 0);
            iYuantaAPI.YOA_SetFieldString("eval_fee", "0", 0);
            int reqID = iYuantaAPI.YOA_Request("202021", true, -1);
            if (reqID >= 1000)
            {
                RQ rq = new RQ(accountNumber, reqID);
                if (!CallBackList.ContainsKey(rq))
                {
                    CallBackList.Add(rq, iCanReceive_YOAData);
                }
            }
            else
            {
                _Main.YUANTA_MESSSAGE(YSDefs.GetYSErrorMessage(reqID), true);
            }
        }

        /// <summary>
        /// TR 210016 keyed by account number; the reply is parsed by Process_ReceiveData_Che.
        /// </summary>
        public void Request_Che(ICanReceive_YOAData iCanReceive_YOAData, string accountNumber, string accountPW)
        {
            iYuantaAPI.YOA_SetTRInfo("210016", "InBlock1");
            iYuantaAPI.YOA_SetFieldString("acnt_aid", accountNumber, 0);
            iYuantaAPI.YOA_SetFieldString("passwd", accountPW, 0);
            int reqID = iYuantaAPI.YOA_Request("210016", true, -1);
            if (reqID >= 1000)
            {
                RQ rq = new RQ(accountNumber, reqID);
                if (!CallBackList.ContainsKey(rq))
                {
                    CallBackList.Add(rq, iCanReceive_YOAData);
                }
            }
            else
            {
                _Main.YUANTA_MESSSAGE(YSDefs.GetYSErrorMessage(reqID), true);
            }
        }
        /// <summary>
        /// TR 210006 with an empty congbn, keyed by account number; the reply is parsed by
        /// Process_ReceiveData_Miche.
        /// </summary>
        public void Request_Miche(ICanReceive_YOAData iCanReceive_YOAData, string accountNumber, string accountPW)
        {
            iYuantaAPI.YOA_SetTRInfo("210006", "InBlock1");
            iYuantaAPI.YOA_SetFieldString("acnt_aid", accountNumber, 0);
            iYuantaAPI.YOA_SetFieldString("passwd", accountPW, 0);
            iYuantaAPI.YOA_SetFieldString("congbn", "", 0);
            int reqID = iYuantaAPI.YOA_Request("210006", true, -1);
            if (reqID >= 1000)
            {
                RQ rq = new RQ(accountNumber, reqID);
                if (!CallBackList.ContainsKey(rq))
                {
                    CallBackList.Add(rq, iCanReceive_YOAData);
                }
            }
            else
            {
                _Main.YUANTA_MESSSAGE(YSDefs.GetYSErrorMessage(reqID), true);
            }
        }
        #endregion

        /// <summary>
        /// Two steps: YOA_Initial with the chosen server host and the local YuantaAPI folder must
        /// return 1000 before YOA_Login is tried. A true result only means the login request was
        /// accepted. The outcome arrives later in the IYuantaAPIEvents.Login handler, which fills
        /// ACCOUNT_LIST. SelectedIndex 1 picks a second host, 2 and 3 the same third host, and
        /// anything else the default.
        /// </summary>
        public bool Login(int SelectedIndex, string ID, string PW, string CW)
        {
            string url = "simul.tradar.api.com";
            string root = Utils.GetRoot() + "\\YuantaAPI";
            if (1 == SelectedIndex) url = "real.tradar.api.com";
            else if (2 == SelectedIndex) url = "simul.tradarglobal.api.com";
            else if (3 == SelectedIndex) url = "simul.tradarglobal.api.com";

            int bRet = -1;
            try
            {
                // If YOA_Initial throws, the exception is logged and bRet stays -1, which leads to
                // the initialisation-failure branch below.
                bRet = iYuantaAPI.YOA_Initial(url, root);
            }
            catch (Exception ex)
            {
                Utils.WriteSystemLogToLocal("Exception On Connector_YS - Login - " + ex.ToString());
            }

            if (bRet == 1000)
            {
                int ret = iYuantaAPI.YOA_Login(ID, PW, CW);
                if (1000 == ret)
                {
                    _Main.YUANTA_MESSSAGE("로그인 요청하였습니다.", false);
                    return true;
                }
                else
                {
                    // The API's own text for the error code is preferred; the fixed message is
                    // used only when that text is empty.
                    string bstrMsg = iYuantaAPI.YOA_GetErrorMessage(ret);
                    if (bstrMsg.Length > 0) _Main.YUANTA_MESSSAGE(bstrMsg, true);
                    else _Main.YUANTA_MESSSAGE("로그인 요청 실패하였습니다.", true);
                }
            }
            else
            {
                Utils.MessageBoxShow("유안타 API 초기화 실패하였습니다. 프로그램을 종료합니다.");
                Application.Exit();
            }
            return false;
        }

        /// <summary>
        /// TR 901015 with an id and a code, keyed by code and reqID; Process_ReceiveCheckContents
        /// turns the reply into a YS_CONTENTS.
        /// </summary>
        public void Request_CheckContents(ICanReceive_YOAData iCanReceive_YOAData, string id, string code)
        {
            iYuantaAPI.YOA_SetTRInfo("901015", "InBlock1");
            iYuantaAPI.YOA_SetFieldString("htsid", id, 0);
            iYuantaAPI.YOA_SetFieldString("code", code, 0);

            int reqID = iYuantaAPI.YOA_Request("901015", true, -1);
            if (reqID >= 1000)
            {
                RQ rq = new RQ(code, reqID);
                if (!CallBackList.ContainsKey(rq))
                {
                    CallBackList.Add(rq, iCanReceive_YOAData);
                }
            }
            else
            {
                _Main.YUANTA_MESSSAGE(YSDefs.GetYSErrorMessage(reqID), true);
            }
        }

        #region [유안타 Events]
        /// <summary>
        /// nResult 2 is the success path; any other value shows bstrMsg and moves to
        /// YSLogin_Failed. On success every account is read and kept only if its type (info 3)
        /// contains one of three fixed markers, or if the two characters before its last two parse
        /// to 1 to 9. Example: "12340312" gives last four "0312", then "03", which is 3, so it is
        /// kept. An account number shorter than four characters makes Substring throw.
        /// </summary>
        void IYuantaAPIEvents.Login(int nResult, string bstrMsg)
        {
            if (2 == nResult)
            {
                _Main.YUANTA_MESSSAGE("로그인이 완료되었습니다.", false);
                // Cleared first so that a repeated login event does not duplicate accounts.
                ACCOUNT_LIST.Clear();

                int count = this.iYuantaAPI.YOA_GetAccountCount();
                if (count > 0)
                {
                    for (int i = 0; i < count; i++)
                    {
                        string accountNumber = this.iYuantaAPI.YOA_GetAccount(i);
                        string accountName = this.iYuantaAPI.YOA_GetAccountInfo(1, accountNumber);
                        string accountType = this.iYuantaAPI.YOA_GetAccountInfo(3, accountNumber);
                        string accountBonaID = this.iYuantaAPI.YOA_GetAccountInfo(4, accountNumber);
                        string sub = accountNumber.Substring(accountNumber.Length - 4, 4).Substring(0, 2);
                        int sub2 = Utils.ATOL(sub);
                        if (accountType.Contains("A01010001") || accountType.Contains("A01010002") || accountType.Contains("A030") ||
                            (1 <= sub2 && sub2 <= 9))
                        {
                            AccountInfo ai = new AccountInfo
                            {
                                계좌본아이디 = accountBonaID,
                                계좌번호 = accountNumber,
                                계좌명 = accountName,
                                계좌식별아이디 = accountType,
                            };
                            ACCOUNT_LIST.Add(ai);
                        }
                    }
                    if (ACCOUNT_LIST.Count > 0)
                    {
                        var link = this.iYuantaAPI.YOA_GetAccount(0);

                        // The step only advances when at least one account passed the filter; a
                        // login with accounts but none kept is reported as a failure.
                        _Main.ChangeStep(Main.PAGE_STEP.YSLogin_Succeed);
                    }
                    else
                    {
                        _Main.YUANTA_MESSSAGE("유안타 주식위탁계좌가 존재하지 않습니다.", true);
                        _Main.ChangeStep(Main.PAGE_STEP.YSLogin_Failed);
                    }
                }
                else
                {
                    _Main.YUANTA_MESSSAGE("유안타 계좌가 존재하지 않습니다.", true);
                    _Main.ChangeStep(Main.PAGE_STEP.YSLogin_Failed);
                }
            }
            else
            {
                _Main.YUANTA_MESSSAGE(bstrMsg, true);
                _Main.ChangeStep(Main.PAGE_STEP.YSLogin_Failed);
            }
        }
        /// <summary>
        /// Only two error codes are handled. 104 shows the message. 201 finds the pending request
        /// by reqID and shows the API's message on the order channel when the subscriber's control
        /// is a Page_Content_Trade, otherwise on the general channel. Other codes, and a 201 with
        /// no matching request, are ignored.
        /// </summary>
        void IYuantaAPIEvents.ReceiveError(int nReqID, int nErrCode, string bstrErrMsg)
        {
            if (nErrCode == 104)
            {
                _Main.YUANTA_MESSSAGE(bstrErrMsg, true);
            }
            else if (nErrCode == 201)
            {
                List<RQ> rqs = CallBackList.Keys.Where(rq => rq.reqID == nReqID).ToList();
                if (rqs.Count > 0)
                {
                    RQ rq = rqs.First();
                    // The text comes from YOA_GetErrorMessage(nReqID), not from bstrErrMsg.
                    string bstrMsg = this.iYuantaAPI.YOA_GetErrorMessage(nReqID);
                    try
                    {
                        ICanReceive_YOAData cb = CallBackList[rq];
                        // An exception from the lookup or from GetControl is swallowed by the
                        // empty catch, and the message is then not shown.
                        if (cb.GetControl().GetType() == typeof(renrirel.Page.Page_Content_Trade))
                        {
                            _Main.YUANTA_ORDER_MESSSAGE(bstrMsg, true);
                        }
                        else
                        {
                            _Main.YUANTA_MESSSAGE(bstrMsg, true);
                        }
                    }
                    catch (Exception)
                    {
                    }
                }
            }
        }
        /// <summary>
        /// Dispatches a finished TR by code into four groups: orders (100001 to 100004), account
        /// queries (204006, 202021, 210016, 210006), the 901015 check, and everything else, meaning
        /// price and chart TRs. The account group always posts a confirmation on the order channel
        /// and the last group on the general channel, even for a TR with no handler. Any exception,
        /// including ParseExact failures inside handlers, is logged and shown in a message box.
        /// </summary>
        void IYuantaAPIEvents.ReceiveData(int nReqID, string bstrDSOID)
        {
            try
            {
                if (bstrDSOID == "100001" || bstrDSOID == "100002" || bstrDSOID == "100003" || bstrDSOID == "100004")
                {
                    YS_ORDER ys = new YS_ORDER();
                    if (bstrDSOID == "100001")
                    {
                        ys.type = "1";
                        Process_ReceveData_Order_NewAsk(nReqID, bstrDSOID);
                    }
                    else if (bstrDSOID == "100002")
                    {
                        ys.type = "2";
                        Process_ReceveData_Order_NewBid(nReqID, bstrDSOID);
                    }
                    else if (bstrDSOID == "100003")
                    {
                        ys.type = "3";
                        Process_ReceveData_Order_Modify(nReqID, bstrDSOID);
                    }
                    else if (bstrDSOID == "100004")
                    {
                        ys.type = "4";
                        Process_ReceveData_Order_Cancel(nReqID, bstrDSOID);
                    }
                    // Every order TR carries its reply text in the msg field of OutBlock1, so this
                    // part is shared by all four codes.
                    this.iYuantaAPI.YOA_SetTRInfo(bstrDSOID, "OutBlock1");
                    // The first line becomes the text shown to the user and the last line, without
                    // the 주문번호 prefix, becomes the order number. Example: "X\n주문번호 : 123" gives
                    // showmsg "X" and order number "123"; a one-line message uses that line for
                    // both. An empty msg skips the callbacks and the message.
                    string bstrMsg = (this.iYuantaAPI.YOA_GetFieldString("msg", 0)).Trim();
                    if (bstrMsg.Length > 0)
                    {
                        string[] _split = bstrMsg.Split(new char[] { '\n' });
                        string showmsg = _split.First().Trim();
                        string bossordnum = _split.Last().Trim().Replace("주문번호 : ", "").Trim();

                        // Appended even if the same number is already present; WriteOrderLog only
                        // checks membership.
                        보스주문번호목록.Add(bossordnum);
                        Console.WriteLine("매체주문번호수신 - " + bossordnum);

                        ys.msg = showmsg;
                        ys.nReqID = nReqID;
                        ys.orderNumber = bossordnum;

                        // Every RQ with this reqID gets the same YS_ORDER; for orders the key
                        // holds the account used in the request.
                        List<RQ> rqs = CallBackList.Keys.Where(rq => rq.reqID == nReqID).ToList();
                        if (rqs.Count > 0)
                        {
                            foreach (RQ r in rqs)
                            {
                                ICanReceive_YOAData cb = CallBackList[r];
                                if (cb != null)
                                {
                                    cb.CallBack_ReceiveAccountData(ys, false);
                                }
                            }
                        }
                        // The first line is also shown on the order message channel after the
                        // subscribers have been called.
                        _Main.YUANTA_ORDER_MESSSAGE(showmsg, false);
                    }
                }
                else if (bstrDSOID == "204006" || bstrDSOID == "202021" || bstrDSOID == "210016" || bstrDSOID == "210006")
                {
                    if (bstrDSOID == "204006")
                    {
                        Process_ReceiveData_Money(nReqID, bstrDSOID);
                    }
                    else if (bstrDSOID == "202021")
                    {
                        Process_ReceiveData_Jan(nReqID, bstrDSOID);
                    }
                    else if (bstrDSOID == "210016")
                    {
                        Process_ReceiveData_Che(nReqID, bstrDSOID);
                    }
                    else if (bstrDSOID == "210006")
                    {
                        Process_ReceiveData_Miche(nReqID, bstrDSOID);
                    }
                    // Posted for every TR in the account group after its handler returns.
                    _Main.YUANTA_ORDER_MESSSAGE("조회되었습니다.", false);
                }
                else if (bstrDSOID == "901015")
                {
                    Process_ReceiveCheckContents(nReqID, bstrDSOID);
                }
                else
                {
                    // Price TRs and chart TRs are checked in two separate if chains; each TR code
                    // appears in at most one of them.
                    if (bstrDSOID == "300001") // 주식현재가
                    {
                        Process_ReceivePriceData(nReqID, bstrDSOID);
                    }
                    else if (bstrDSOID == "300002")
                    {
                        Process_ReceiveHogaData(nReqID, bstrDSOID);
                    }
                    else if (bstrDSOID == "309002")
                    {
                        Process_ReceiveMultiHogaData(nReqID, bstrDSOID);
                    }
                    else if (bstrDSOID == "337028")
                    {
                        Process_ReceiveFinanceData(nReqID, bstrDSOID);
                    }
                    else if (bstrDSOID == "323037")
                    {
                        Process_ReceiveForignCo(nReqID, bstrDSOID);
                    }
                    else if (bstrDSOID == "310002")
                    {
                        Process_ReceiveIdexPriceData(nReqID, bstrDSOID);
                    }

                    #region 차트 수신
                    if (bstrDSOID == "400001") // 시간대별
                    {
                        Process_ReceiveData_400001(nReqID);
                    }
                    else if (bstrDSOID == "401001")
                    {
                        Process_ReceiveData_401001(nReqID);
                    }
                    else if (bstrDSOID == "401002")
                    {
                        Process_ReceiveData_401002(nReqID);
                    }
                    else if (bstrDSOID == "401003")
                    {
                        Process_ReceiveData_401003(nReqID);
                    }
                    else if (bstrDSOID == "401004")
                    {
                        Process_ReceiveData_401004(nReqID);
                    }
                    else if (bstrDSOID == "401005")
                    {
                        Process_ReceiveData_401005(nReqID);
                    }
                    else if (bstrDSOID == "401006")
                    {
                        Process_ReceiveData_401006(nReqID);
                    }
                    else if (bstrDSOID == "401021")
                    {
                        Process_ReceiveData_401021(nReqID);
                    }
                    else if (bstrDSOID == "402001")
                    {
                        Process_ReceiveData_402001(nReqID);
                    }
                    else if (bstrDSOID == "402002")
                    {
                        Process_ReceiveData_402002(nReqID);
                    }
                    #endregion
                    // Posted for every TR that reaches this last group, including codes with no
                    // handler.
                    _Main.YUANTA_MESSSAGE("조회되었습니다.", false);
                }
            }
            catch (Exception ex)
            {
                Utils.WriteSystemLogToLocal("Exception On Connector_YS - " + ex.ToString());
                Utils.MessageBoxShow(ex.ToString());

            }
        }
        /// <summary>
        /// Realtime exceptions are only logged, without the message box that ReceiveData shows for
        /// one-shot replies.
        /// </summary>
        void IYuantaAPIEvents.ReceiveRealData(int nReqID, string bstrAutoID)
        {
            try
            {
                Process_ReceiveRealData(nReqID, bstrAutoID);
            }
            catch (Exception ex)
            {
                Utils.WriteSystemLogToLocal("Exception On Connector_YS - ReceiveRealData - " + ex.ToString());
            }
        }
        /// <summary>
        /// System message 26 shows the text and calls YOA_ReStart. Message 21 shows it as an error,
        /// pushes a fixed notice and calls _Main.ForceExit. Any other id is only shown.
        /// </summary>
        void IYuantaAPIEvents.ReceiveSystemMessage(int nID, string bstrMsg)
        {
            if (26 == nID)
            {
                _Main.YUANTA_MESSSAGE(bstrMsg, false);
                this.iYuantaAPI.YOA_ReStart();
            }
            else if (21 == nID)
            {
                _Main.YUANTA_MESSSAGE(bstrMsg, true);
                _Main.PUSHMESSAGE("다중접속한도 초과입니다. \n유안타 티레이더에서 동시접속신청/해지 화면[8530]을 통해 설정해주세요.");
                _Main.ForceExit();
            }
            else
            {
                _Main.YUANTA_MESSSAGE(bstrMsg, false);
            }
        }

        /// <summary>
        /// Fills one CODE_INFO from OutBlock1 and OutBlock4 of TR 300001, then sends that same
        /// instance to every RQ with this reqID, setting its code to each RQ's code before that
        /// callback. val is money × 1000 and total is the close truncated to int × cntstocks ×
        /// 1000. Example: close 1234.5 and cntstocks 10 give total 1234 × 10 × 1000 = 12,340,000.
        /// </summary>
        private void Process_ReceivePriceData(int nReqID, string bstrDSOID)
        {
            CODE_INFO codeinfo = new CODE_INFO();
            List<RQ> rqs = CallBackList.Keys.Where(rq => rq.reqID == nReqID).ToList();
            if (bstrDSOID == "300001") // 주식현재가
            {
                this.iYuantaAPI.YOA_SetTRInfo("300001", "OutBlock1");
                codeinfo.codename = (this.iYuantaAPI.YOA_GetFieldString("jongname", 0)).Trim();
                codeinfo.close = Utils.ATOF((this.iYuantaAPI.YOA_GetFieldString("curjuka", 0)).Trim(), 2);
                codeinfo.diff = Utils.ATOF((this.iYuantaAPI.YOA_GetFieldString("debi", 0)).Trim(), 2);
                codeinfo.rate = Utils.ATOF((this.iYuantaAPI.YOA_GetFieldString("debirate", 0)).Trim(), 2);
                codeinfo.open = Utils.ATOF((this.iYuantaAPI.YOA_GetFieldString("startjuka", 0)).Trim(), 2);
                codeinfo.high = Utils.ATOF((this.iYuantaAPI.YOA_GetFieldString("highjuka", 0)).Trim(), 2);
                codeinfo.low = Utils.ATOF((this.iYuantaAPI.YOA_GetFieldString("lowjuka", 0)).Trim(), 2);
                codeinfo.vol = Utils.ATOLL((this.iYuantaAPI.YOA_GetFieldString("volume", 0)).Trim());
                codeinfo.val = Utils.ATOLL((this.iYuantaAPI.YOA_GetFieldString("money", 0)).Trim()) * 1000;
                long Stock_Count = Utils.ATOLL((this.iYuantaAPI.YOA_GetFieldString("cntstocks", 0)).Trim());
                // The cast applies to close only, so the fraction is dropped before multiplying;
                // the product is computed as long because Stock_Count is long.
                codeinfo.total = (int)codeinfo.close * Stock_Count * 1000;
                codeinfo.k200kq150 = (this.iYuantaAPI.YOA_GetFieldString("kospi", 0)).Trim();
                // The text label is changed to "K" or "KQ"; any other text is kept as received,
                // and an empty label is filled later from the market lookup.
                if (codeinfo.k200kq150 == "코스피") codeinfo.k200kq150 = "K";
                else if (codeinfo.k200kq150 == "코스닥") codeinfo.k200kq150 = "KQ"; // 코스피/코스닥소속구분

                string misuinfo = (this.iYuantaAPI.YOA_GetFieldString("misuinfo", 0)).Trim();
                // Only values containing 증 are parsed, after removing % and 증; for example "증40%"
                // becomes 40. Other values are written to Trace and misuinfo keeps its default.
                if (misuinfo.Contains("증"))
                {
                    codeinfo.misuinfo = Utils.ATOF(misuinfo.Replace("%", "").Replace("증", ""), 2);
                }
                else Trace.WriteLine(misuinfo);
                codeinfo.stand = Utils.ATOF((this.iYuantaAPI.YOA_GetFieldString("standardjuka", 0)).Trim(), 2);
                codeinfo.up = Utils.ATOF((this.iYuantaAPI.YOA_GetFieldString("upjuka", 0)).Trim(), 2);
                codeinfo.dn = Utils.ATOF((this.iYuantaAPI.YOA_GetFieldString("downjuka", 0)).Trim(), 2);
                codeinfo.per = Utils.ATOF((this.iYuantaAPI.YOA_GetFieldString("per", 0)).Trim(), 2);

                // SetTRInfo switches the block that the following YOA_GetFieldString calls read,
                // here to the block holding the ratio fields.
                this.iYuantaAPI.YOA_SetTRInfo("300001", "OutBlock4");
                codeinfo.pbr = Utils.ATOF((this.iYuantaAPI.YOA_GetFieldString("pbr", 0)).Trim(), 2);
                codeinfo.pbr = Utils.ATOF((this.iYuantaAPI.YOA_GetFieldString("pbr", 0)).Trim(), 2);
                codeinfo.eps = Utils.ATOF((this.iYuantaAPI.YOA_GetFieldString("eps", 0)).Trim(), 2);
                codeinfo.bps = Utils.ATOF((this.iYuantaAPI.YOA_GetFieldString("bps", 0)).Trim(), 2);
                codeinfo.roa = Utils.ATOF((this.iYuantaAPI.YOA_GetFieldString("roa", 0)).Trim(), 2);
                codeinfo.roe = Utils.ATOF((this.iYuantaAPI.YOA_GetFieldString("roe", 0)).Trim(), 2);
            }


            try
            {
                foreach (RQ rq in rqs)
                {
                    ICanReceive_YOAData cb = CallBackList[rq];
                    codeinfo.code = rq.code;
                    // Fallback from the market lookup: "1" gives "K", "11" gives "KQ", and
                    // anything else leaves the label empty. Because the instance is shared, a
                    // label set for the first RQ is kept for the later ones.
                    if (codeinfo.k200kq150 == "")
                    {
                        string miket = iYuantaAPI.YOA_GetCodeInfo(YSDefs.MARKET_TYPE_INTERNAL, YSDefs.CODE_INFO_JANG_GUBUN, codeinfo.code);
                        if (miket == "1") codeinfo.k200kq150 = "K";
                        else if (miket == "11") codeinfo.k200kq150 = "KQ"; // 코스피/코스닥소속구분
                    }
                    
                    if (cb != null)
                    {
                        cb.CallBack_ReceivePrices(codeinfo, false);
                    }
                }
            } catch (Exception ex)
            {
                Utils.WriteSystemLogToLocal("Exception On Connector_YS - 300001 - " + ex.ToString());
            }
        }
        /// <summary>
        /// Builds a 20-level book only when OutBlock1 has exactly 10 rows; any other count leaves
        /// hogas empty. medo rows are added from row 9 down to row 0, then mesu rows from 0 up to
        /// 9. So index 0 is medo row 9, index 9 is medo row 0 and index 10 is mesu row 0. Each
        /// level fills one side's quantity and zeroes the other.
        /// </summary>
        private void Process_ReceiveHogaData(int nReqID, string bstrDSOID)
        {
            HOGA_CHEGYEOL hcinfo = new HOGA_CHEGYEOL();
            List<RQ> rqs = CallBackList.Keys.Where(rq => rq.reqID == nReqID).ToList();
            if (bstrDSOID == "300002") // 종목상세
            {
                this.iYuantaAPI.YOA_SetTRInfo("300002", "OutBlock1");
                int nRowCnt = this.iYuantaAPI.YOA_GetRowCount("300002", "OutBlock1");
                if (nRowCnt == 10)
                {
                    for (int i = nRowCnt - 1; i >= 0; i--)
                    {
                        HOGA hoga = new HOGA();
                        hoga.hoga = Utils.ATOF((this.iYuantaAPI.YOA_GetFieldString("medohoka", i)).Trim(), 2);
                        hoga.bid_jan = Utils.ATOF((this.iYuantaAPI.YOA_GetFieldString("medovol", i)).Trim(), 2);
                        hoga.ask_jan = 0;
                        hcinfo.hogas.Add(hoga);
                    }
                    for (int i = 0; i < nRowCnt; i++)
                    {
                        HOGA hoga = new HOGA();
                        hoga.hoga = Utils.ATOF((this.iYuantaAPI.YOA_GetFieldString("mesuhoka", i)).Trim(), 2);
                        hoga.ask_jan = Utils.ATOF((this.iYuantaAPI.YOA_GetFieldString("mesuvol", i)).Trim(), 2);
                        hoga.bid_jan = 0;
                        hcinfo.hogas.Add(hoga);
                    }
                }
                this.iYuantaAPI.YOA_SetTRInfo("300002", "OutBlock6");
                string temptime = (this.iYuantaAPI.YOA_GetFieldString("hokatime", 0)).Trim();
                // ParseExact throws on any hokatime that is not HH:mm:ss, and the parsed value
                // carries today's date. That exception is outside this method's try, reaches
                // ReceiveData's catch, and no subscriber is called.
                hcinfo.time = DateTime.ParseExact(temptime, "HH:mm:ss", null);
                hcinfo.mesutot = Utils.ATOF((this.iYuantaAPI.YOA_GetFieldString("mesutot", 0)).Trim(), 2);
                hcinfo.medotot = Utils.ATOF((this.iYuantaAPI.YOA_GetFieldString("medotot", 0)).Trim(), 2);
                // Computed here as mesutot minus medotot; the realtime "12" path reads
                // diffmesumedo from the feed instead.
                hcinfo.diffmesumedo = hcinfo.mesutot - hcinfo.medotot;

                this.iYuantaAPI.YOA_SetTRInfo("300002", "OutBlock5");
                int nRowCntChegyeol = this.iYuantaAPI.YOA_GetRowCount("300002", "OutBlock5");
                // OutBlock5 rows are appended from the last row to the first; each time must also
                // be HH:mm:ss or the whole reply is dropped as above.
                for (int i = nRowCntChegyeol - 1; i >= 0; i--)
                {
                    CHEGYEOL chegyeol = new CHEGYEOL();
                    string tempTime = (this.iYuantaAPI.YOA_GetFieldString("time", i)).Trim();
                    chegyeol.time = DateTime.ParseExact(tempTime, "HH:mm:ss", null);
                    chegyeol.price = Utils.ATOF((this.iYuantaAPI.YOA_GetFieldString("curjuka", i)).Trim(), 2);
                    chegyeol.diff = Utils.ATOF((this.iYuantaAPI.YOA_GetFieldString("debi", i)).Trim(), 2);
                    chegyeol.vol = Utils.ATOF((this.iYuantaAPI.YOA_GetFieldString("nowvol", i)).Trim(), 2);
                    hcinfo.chegyeols.Add(chegyeol);
                }
                hcinfo.recevieTime = DateTime.Now;
            }

            try
            {
                // Shared instance again: code and codename are overwritten for each RQ before its
                // callback.
                foreach (RQ rq in rqs)
                {
                    ICanReceive_YOAData cb = CallBackList[rq];
                    hcinfo.code = rq.code;
                    hcinfo.codename = GetCodeName(hcinfo.code);
                    if (cb != null)
                    {
                        cb.CallBack_ReceiveHogas(hcinfo, false);
                    }
                }
            }
            catch (Exception ex)
            {
                Utils.WriteSystemLogToLocal("Exception On Connector_YS - 300002 - " + ex.ToString());
            }
        }
        /// <summary>
        /// Each OutBlock1 row becomes its own CODE_INFO with the row's own jongcode, so the results
        /// are not tied to the RQ's code. The complete list goes to every matching subscriber.
        /// </summary>
        private void Process_ReceiveMultiHogaData(int nReqID, string bstrDSOID)
        {
            List<CODE_INFO> codeinfos = new List<CODE_INFO>();
            List<RQ> rqs = CallBackList.Keys.Where(rq => rq.reqID == nReqID).ToList();
            if (bstrDSOID == "309002") // 멀티 종목
            {
                this.iYuantaAPI.YOA_SetTRInfo("309002", "OutBlock1");
                int nRowCnt = this.iYuantaAPI.YOA_GetRowCount("309002", "OutBlock1");
                for (int i = 0; i < nRowCnt; i++)
                {
                    CODE_INFO ci = new CODE_INFO();
                    ci.code = (this.iYuantaAPI.YOA_GetFieldString("jongcode", i)).Trim();
                    ci.codename = (this.iYuantaAPI.YOA_GetFieldString("jongname", i)).Trim();
                    ci.close = Utils.ATOF((this.iYuantaAPI.YOA_GetFieldString("curjuka", i)).Trim(), 2);
                    ci.diff = Utils.ATOF((this.iYuantaAPI.YOA_GetFieldString("debi", i)).Trim(), 2);
                    ci.rate = Utils.ATOF((this.iYuantaAPI.YOA_GetFieldString("debirate", i)).Trim(), 2);
                    ci.vol = Utils.ATOLL((this.iYuantaAPI.YOA_GetFieldString("volume", i)).Trim());
                    codeinfos.Add(ci);
                }
            }


            try
            {
                foreach (RQ rq in rqs)
                {
                    ICanReceive_YOAData cb = CallBackList[rq];
                    if (cb != null)
                    {
                        cb.CallBack_ReceiveMultiHogas(codeinfos);
                    }
                }
            }
            catch (Exception ex)
            {
                Utils.WriteSystemLogToLocal("Exception On Connector_YS - 309002 - " + ex.ToString());
            }
        }
        /// <summary>
        /// Reads four value columns of OutBlock2 and uses them only when there are more than 8
        /// rows, picking fixed cells by row and column. Cells lose commas and the literal tag token
        /// before parsing. Margin is operating income / revenue × 100, and growth is (revenue −
        /// previous revenue) / previous revenue × 100. Example: revenue 200, previous 160 and
        /// income 30 give margin 15 and growth 25. With no matching RQ nothing is read and no
        /// callback runs.
        /// </summary>
        private void Process_ReceiveFinanceData(int nReqID, string bstrDSOID)
        {
            CODE_INFO ci = new CODE_INFO();
            List<RQ> rqs = CallBackList.Keys.Where(rq => rq.reqID == nReqID).ToList();
            if (rqs.Count > 0)
            {
                ci.code = rqs.First().code;
                ci.codename = this.GetCodeName(ci.code);
                if (bstrDSOID == "337028") // 매크로 지표
                {
                    this.iYuantaAPI.YOA_SetTRInfo("337028", "OutBlock2");
                    int nRowCnt = this.iYuantaAPI.YOA_GetRowCount("337028", "OutBlock2");
                    List<string> values1 = new List<string>();
                    List<string> values2 = new List<string>();
                    List<string> values3 = new List<string>();
                    List<string> values4 = new List<string>();
                    for (int i = 0; i < nRowCnt; i++)
                    {
                        string value1 = (this.iYuantaAPI.YOA_GetFieldString("value1", i)).Trim();
                        string value2 = (this.iYuantaAPI.YOA_GetFieldString("value2", i)).Trim();
                        string value3 = (this.iYuantaAPI.YOA_GetFieldString("value3", i)).Trim();
                        string value4 = (this.iYuantaAPI.YOA_GetFieldString("value4", i)).Trim();
                        values1.Add(value1);
                        values2.Add(value2);
                        values3.Add(value3);
                        values4.Add(value4);
                    }
                    if (nRowCnt > 8)
                    {
                        string _u = values2[1]; // 부채
                        string _mp = values1[3]; // 매출액 전년도
                        string _m = values2[3]; // 매출액
                        string _o = values2[4]; // 영업이익
                        string _b = values2[7]; // 부채비율

                        ci.최근분기부채 = Utils.ATOF(_u.Replace(",", "").Replace("{{0000FF00}}", ""), 2);
                        ci.최근분기매출액 = Utils.ATOF(_m.Replace(",", "").Replace("{{0000FF00}}", ""), 2);
                        ci.최근분기영업이익 = Utils.ATOF(_o.Replace(",", "").Replace("{{0000FF00}}", ""), 2);
                        ci.최근분기부채비율 = Utils.ATOF(_b.Replace(",", "").Replace("{{0000FF00}}", ""), 2);
                        ci.전년분기매출액 = Utils.ATOF(_mp.Replace(",", "").Replace("{{0000FF00}}", ""), 2);

                        // A zero revenue gives infinity or NaN on doubles instead of throwing; the
                        // next line replaces either with 0.
                        ci.최근분기영업이익율 = ci.최근분기영업이익 / ci.최근분기매출액 * 100;
                        if (double.IsNaN(ci.최근분기영업이익율) || double.IsInfinity(ci.최근분기영업이익율))
                            ci.최근분기영업이익율 = 0;

                        ci.영업이익율 = ci.최근분기영업이익율;
                        ci.부채비율 = ci.최근분기부채비율;

                        // A zero previous revenue also produces infinity or NaN, which is set to 0
                        // before storing.
                        double diff = ((ci.최근분기매출액 - ci.전년분기매출액) / ci.전년분기매출액) * 100;
                        if (double.IsNaN(diff) || double.IsInfinity(diff))
                            diff = 0;
                        ci.매출액성장률 = diff;
                    }
                }
            }

            try
            {
                foreach (RQ rq in rqs)
                {
                    ICanReceive_YOAData cb = CallBackList[rq];
                    if (cb != null)
                    {
                        cb.CallBack_ReceiveFinanceData(ci);
                    }
                }
            }
            catch (Exception ex)
            {
                Utils.WriteSystemLogToLocal("Exception On Connector_YS - 337028 - " + ex.ToString());
            }
        }

        private void Process_ReceiveForignCo(int nReqID, string bstrDSOID)
        {
            List<FORIGN_CO> lcinfo = new List<FORIGN_CO>();
            List<RQ> rqs = CallBackList.Keys.Where(rq => rq.reqID == nReqID).ToList();
            if (rqs.Count > 0)
            {
                string code = rqs.First().code;
                string codename = this.GetCodeName(code);
                if (bstrDSOID == "323037") // 외인기관
                {
                    this.iYuantaAPI.YOA_SetTRInfo("323037", "OutBlock1");
                    int nRowCnt = this.iYuantaAPI.YOA_GetRowCount("323037", "OutBlock1");
                    for (int i = 0; i < nRowCnt; i++)
                    {
                        string seq = (this.iYuantaAPI.YOA_GetFieldString("seq", i)).Trim();
                        string fore = (this.iYuantaAPI.YOA_GetFieldString("fore", i)).Trim();
                        string ki = (this.iYuantaAPI.YOA_GetFieldString("ki", i)).Trim();
                    }
                }
            }
            

            try
            {
                foreach (RQ rq in rqs)
                {
                    ICanReceive_YOAData cb = CallBackList[rq];
                    if (cb != null)
                    {
                        cb.CallBack_ReceiveForignCoData(lcinfo);
                    }
                }
            }
            catch (Exception ex)
            {
                Utils.WriteSystemLogToLocal("Exception On Connector_YS - 323037 - " + ex.ToString());
            }
        }
        /// <summary>
        /// Parses the index snapshot from TR 310002 OutBlock1. rate is not read from the reply but
        /// computed as diff / close × 100 rounded to two places: diff 12.5 with close 2500 gives
        /// 0.5. A zero close gives NaN or infinity, which is replaced by 0. val is money ×
        /// 1,000,000. The code comes from the first RQ, and the same CODE_INFO goes to every
        /// subscriber through CallBack_ReceivePrices.
        /// </summary>
        private void Process_ReceiveIdexPriceData(int nReqID, string bstrDSOID)
        {
            CODE_INFO ci = new CODE_INFO();
            List<RQ> rqs = CallBackList.Keys.Where(rq => rq.reqID == nReqID).ToList();
            if (rqs.Count > 0) {
                string type = rqs.First().type;
                string code = rqs.First().code;
                string codename = GetCodeName(code);
                if (bstrDSOID == "310002") // 지수 마스터
                {
                    this.iYuantaAPI.YOA_SetTRInfo("310002", "OutBlock1");
                    string jisu = this.iYuantaAPI.YOA_GetFieldString("jisu", 0).Trim();
                    string startjisu = this.iYuantaAPI.YOA_GetFieldString("startjisu", 0).Trim();
                    string highjisu = this.iYuantaAPI.YOA_GetFieldString("highjisu", 0).Trim();
                    string lowjisu = this.iYuantaAPI.YOA_GetFieldString("lowjisu", 0).Trim();
                    string debi = this.iYuantaAPI.YOA_GetFieldString("debi", 0).Trim();
                    string volume = this.iYuantaAPI.YOA_GetFieldString("volume", 0).Trim();
                    string money = this.iYuantaAPI.YOA_GetFieldString("money", 0).Trim();

                    double close = Utils.ATOF(jisu, 2);
                    double open = Utils.ATOF(startjisu, 2);
                    double high = Utils.ATOF(highjisu, 2);
                    double low = Utils.ATOF(lowjisu, 2);
                    double diff = Utils.ATOF(debi, 2);
                    long vol = Utils.ATOLL(volume);
                    long val = Utils.ATOLL(money) * 1000000;
                    double rate = Math.Round(diff / close * 100, 2);
                    if (double.IsInfinity(rate) || double.IsNaN(rate))
                        rate = 0;
                    ci.code = code;
                    ci.codename = codename;
                    ci.close = close;
                    ci.open = open;
                    ci.high = high;
                    ci.low = low;
                    ci.diff = diff;
                    ci.rate = rate;
                    ci.vol = vol;
                    ci.val = val;
                    ci.rate = rate;
                }
            }


            try
            {
                foreach (RQ rq in rqs)
                {
                    ICanReceive_YOAData cb = CallBackList[rq];
                    if (cb != null)
                    {
                        cb.CallBack_ReceivePrices(ci, false);
                    }
                }
            }
            catch (Exception ex)
            {
                Utils.WriteSystemLogToLocal("Exception On Connector_YS - 323037 - " + ex.ToString());
            }
        }

        private void Process_ReceveData_Order_NewAsk(int nReqID, string bstrDSOID)
        {
        }
        private void Process_ReceveData_Order_NewBid(int nReqID, string bstrDSOID)
        {
        }
        private void Process_ReceveData_Order_Modify(int nReqID, string bstrDSOID)
        {
        }
        private void Process_ReceveData_Order_Cancel(int nReqID, string bstrDSOID)
        {
        }

        /// <summary>
        /// Reads one amount from OutBlock2 of TR 204006 into a YS_MONEY tagged with the account
        /// from the first matching RQ, then hands it to every matching subscriber. With no matching
        /// RQ, nothing is read or delivered.
        /// </summary>
        private void Process_ReceiveData_Money(int nReqID, string bstrDSOID)
        {
            List<RQ> rqs = CallBackList.Keys.Where(rq => rq.reqID == nReqID).ToList();
            if (rqs.Count > 0)
            {
                YS_MONEY ys = new YS_MONEY();
                ys.acc = rqs.First().code;
                this.iYuantaAPI.YOA_SetTRInfo("204006", "OutBlock2");
                ys.possAmt = Utils.ATOLL((this.iYuantaAPI.YOA_GetFieldString("jumun_poss_hyun_amt", 0)).Trim());

                try
                {
                    foreach (RQ rq in rqs)
                    {
                        ICanReceive_YOAData cb = CallBackList[rq];
                        if (cb != null)
                        {
                            cb.CallBack_ReceiveAccountData(ys, false);
                        }
                    }
                }
                catch (Exception ex)
                {
                    Utils.WriteSystemLogToLocal("Exception On Connector_YS - Process_ReceiveData_Jan - " + ex.ToString());
                }
            }
        }
        /// <summary>
        /// Reads the OutBlock1 totals of TR 202021 into a YS_JAN tagged with the account from the
        /// first matching RQ and passes it to every matching subscriber. With no matching RQ
        /// nothing is read.
        /// </summary>
        private void Process_ReceiveData_Jan(int nReqID, string bstrDSOID)
        {
            List<RQ> rqs = CallBackList.Keys.Where(rq => rq.reqID == nReqID).ToList();
            if (rqs.Count > 0)
            {
                YS_JAN ys = new YS_JAN();
                ys.acc = rqs.First().code;
                this.iYuantaAPI.YOA_SetTRInfo("202021", "OutBlock1");
                // The count and the two date fields stay as trimmed strings; the money totals are
                // parsed with ATOLL and the total rate with ATOF.
                ys.cur_qty_tot_cnt = (this.iYuantaAPI.YOA_GetFieldString("cur_qty_tot_cnt", 0)).Trim();
                ys.d1_dt = (this.iYuantaAPI.YOA_GetFieldString("d1_dt", 0)).Trim();
                ys.d2_dt = (this.iYuantaAPI.YOA_GetFieldString("d2_dt", 0)).Trim();
                ys.dpo = Utils.ATOLL((this.iYuantaAPI.YOA_GetFieldString("dpo", 0)).Trim());
                ys.d1_dpo = Utils.ATOLL((this.iYuantaAPI.YOA_GetFieldString("d1_dpo", 0)).Trim());
                ys.d2_dpo = Utils.ATOLL((this.iYuantaAPI.YOA_GetFieldString("d2_dpo", 0)).Trim());
                ys.총장부금액 = Utils.ATOLL((this.iYuantaAPI.YOA_GetFieldString("tot_book_amt", 0)).Trim());
                ys.총평가금액 = Utils.ATOLL((this.iYuantaAPI.YOA_GetFieldString("tot_eval_amt", 0)).Trim());
                ys.총평가손익 = Utils.ATOLL((this.iYuantaAPI.YOA_GetFieldString("tot_eval_sb_pl", 0)).Trim());
                ys.총매매손익 = Utils.ATOLL((this.iYuantaAPI.YOA_GetFieldString("tot_sb_pl", 0)).Trim());
                ys.총수익률 = Utils.ATOF((this.iYuantaAPI.YOA_GetFieldString("tot_sb_rt", 0)).Trim(), 2);
                this.iYuantaAPI.YOA_SetTRInfo("202021", "OutBlock2");
                int nRowCnt = this.iYuantaAPI.YOA_GetRowCount("202021", "OutBlock2");
                for (int i = 0; i < nRowCnt; i++)
                {
                    YS_JAN_BLOCK block1 = new YS_JAN_BLOCK();

                    string code_fullname = (this.iYuantaAPI.YOA_GetFieldString("stk_name", i)).Trim();
                    string[] code_split = code_fullname.Split('/');
                    if (code_split.Length >= 2)
                    {
                        block1.code = code_split[0].Trim();
                        block1.codename = code_split[1].Trim();
                    }
                    block1.평균매입가 = Utils.ATOF((this.iYuantaAPI.YOA_GetFieldString("jangbu_price", i)).Trim(), 2);
                    block1.curju_price = Utils.ATOF((this.iYuantaAPI.YOA_GetFieldString("curju_price", i)).Trim(), 2);
                    block1.debi = Utils.ATOF((this.iYuantaAPI.YOA_GetFieldString("debi", i)).Trim(), 2);
                    block1.debirate = Utils.ATOF((this.iYuantaAPI.YOA_GetFieldString("debirate", i)).Trim(), 2);
                    block1.잔고보유수량 = Utils.ATOL((this.iYuantaAPI.YOA_GetFieldString("cur_qty_cnt", i)).Trim());
                    block1.매도가능수량 = Utils.ATOL((this.iYuantaAPI.YOA_GetFieldString("medo_cnt", i)).Trim());
                    block1.매입가액 = Utils.ATOF((this.iYuantaAPI.YOA_GetFieldString("cur_book_amt", i)).Trim(), 2);
                    block1.현재가액 = Utils.ATOF((this.iYuantaAPI.YOA_GetFieldString("curprice_amt", i)).Trim(), 2);
                    block1.평가손익 = Utils.ATOF((this.iYuantaAPI.YOA_GetFieldString("evalprofit_amt", i)).Trim(), 2);
                    block1.수익률 = Utils.ATOF((this.iYuantaAPI.YOA_GetFieldString("profit_rate", i)).Trim(), 2);
                    block1.m_gubun = (this.iYuantaAPI.YOA_GetFieldString("m_gubun", i)).Trim();
                }
                

                try
                {
                    foreach (RQ rq in rqs)
                    {
                        ICanReceive_YOAData cb = CallBackList[rq];
                        if (cb != null)
                        {
                            cb.CallBack_ReceiveAccountData(ys, false);
                        }
                    }
                }
                catch (Exception ex)
                {
                    Utils.WriteSystemLogToLocal("Exception On Connector_YS - Process_ReceiveData_Jan - " + ex.ToString());
                }
            }
        }
        /// <summary>
        /// Builds a YS_CHE tagged with the account of the first matching RQ and passes it to every
        /// matching subscriber; with no matching RQ nothing is read.
        /// </summary>
        private void Process_ReceiveData_Che(int nReqID, string bstrDSOID)
        {
            List<RQ> rqs = CallBackList.Keys.Where(rq => rq.reqID == nReqID).ToList();
            if (rqs.Count > 0)
            {
                YS_CHE ys = new YS_CHE();
                ys.acc = rqs.First().code;
                this.iYuantaAPI.YOA_SetTRInfo("210016", "OutBlock2");
                int nRowCnt = this.iYuantaAPI.YOA_GetRowCount("210016", "OutBlock2");
                for (int i = 0; i < nRowCnt; i++)
                {
                    YS_CHE_BLOCK block1 = new YS_CHE_BLOCK();
                    block1.org_order_no = (this.iYuantaAPI.YOA_GetFieldString("org_order_no", i)).Trim();
                    block1.order_no = (this.iYuantaAPI.YOA_GetFieldString("order_no", i)).Trim();
                    string code_fullname = (this.iYuantaAPI.YOA_GetFieldString("jong_code", i)).Trim();
                    string[] code_split = code_fullname.Split('/');
                    if (code_split.Length >= 2)
                    {
                        block1.code = code_split[0].Trim();
                        block1.codename = code_split[1].Trim();
                    }
                    block1.meme_gubun = (this.iYuantaAPI.YOA_GetFieldString("meme_gubun", i)).Trim();
                    string order_gu = (this.iYuantaAPI.YOA_GetFieldString("order_gubun", i)).Trim();
                    if (order_gu.Contains("매수")) block1.bidask = 2;
                    else if (order_gu.Contains("매도")) block1.bidask = 1;
                    else Console.WriteLine(order_gu);
                    string order_cnt = (this.iYuantaAPI.YOA_GetFieldString("order_cnt", i)).Trim();
                    block1.order_cnt = Utils.ATOL(order_cnt);
                    string order_price = (this.iYuantaAPI.YOA_GetFieldString("order_price", i)).Trim();
                    block1.order_price = Utils.ATOF(order_price, 2);
                    string contract_cnt = (this.iYuantaAPI.YOA_GetFieldString("contract_cnt", i)).Trim();
                    int ncI = Utils.ATOL(contract_cnt.Split(' ').Last());
                    block1.contract_cnt = ncI;
                    string contract_price = (this.iYuantaAPI.YOA_GetFieldString("contract_price", i)).Trim();
                    block1.contract_price = Utils.ATOF(contract_price, 2);
                    string modcan = (this.iYuantaAPI.YOA_GetFieldString("mod_can_gubun", i)).Trim(); // 1-신규 2-정정 3-취소
                    if (modcan.Contains("정정"))
                    {
                        block1.modcan = 2;
                    }
                    else if (modcan.Contains("취소"))
                    {
                        block1.modcan = 3;
                    }
                    else
                    {
                        block1.modcan = 1;
                    }
                    string non_contract_cnt = (this.iYuantaAPI.YOA_GetFieldString("non_contract_cnt", i)).Trim();
                    block1.non_contract_cnt = Utils.ATOL(non_contract_cnt);
                    string sum_contract_cnt = (this.iYuantaAPI.YOA_GetFieldString("sum_contract_cnt", i)).Trim();
                    block1.sum_contract_cnt = sum_contract_cnt.Split(' ').Last();
                    block1.order_proc_gubun = (this.iYuantaAPI.YOA_GetFieldString("order_proc_gubun", i)).Trim();
                    block1.mod_can_cnt = (this.iYuantaAPI.YOA_GetFieldString("mod_can_cnt", i)).Trim();
                    block1.credit_gubun = (this.iYuantaAPI.YOA_GetFieldString("credit_gubun", i)).Trim();
                    block1.contract_cnt_hide = (this.iYuantaAPI.YOA_GetFieldString("contract_cnt_hide", i)).Trim();
                    block1.trade_gubun = (this.iYuantaAPI.YOA_GetFieldString("trade_gubun", i)).Trim();
                }
                

                try
                {
                    foreach (RQ rq in rqs)
                    {
                        ICanReceive_YOAData cb = CallBackList[rq];
                        if (cb != null)
                        {
                            cb.CallBack_ReceiveAccountData(ys, false);
                        }
                    }
                }
                catch (Exception ex)
                {
                    Utils.WriteSystemLogToLocal("Exception On Connector_YS - Process_ReceiveData_Che - " + ex.ToString());
                }
            }
        }
        /// <summary>
        /// Builds a YS_MICHE tagged with the account of the first matching RQ and passes it to
        /// every matching subscriber; with no matching RQ nothing is read.
        /// </summary>
        private void Process_ReceiveData_Miche(int nReqID, string bstrDSOID)
        {
            List<RQ> rqs = CallBackList.Keys.Where(rq => rq.reqID == nReqID).ToList();
            if (rqs.Count > 0)
            {
                YS_MICHE ys = new YS_MICHE();
                ys.acc = rqs.First().code;
                this.iYuantaAPI.YOA_SetTRInfo("210006", "OutBlock2");
                int nRowCnt = this.iYuantaAPI.YOA_GetRowCount("210006", "OutBlock2");
                for (int i = 0; i < nRowCnt; i++)
                {
                    YS_MICHE_BLOCK block1 = new YS_MICHE_BLOCK();
                    block1.order_no = (this.iYuantaAPI.YOA_GetFieldString("order_no", i)).Trim();
                    string code_fullname = (this.iYuantaAPI.YOA_GetFieldString("jong_code", i)).Trim();
                    string[] code_split = code_fullname.Split('/');
                    if (code_split.Length >= 2)
                    {
                        block1.code = code_split[0].Trim();
                        block1.codename = code_split[1].Trim();
                    }
                    string order_gu = (this.iYuantaAPI.YOA_GetFieldString("order_gubun", i)).Trim();
                    if (order_gu.Contains("매수")) block1.bidask = 2;
                    else if (order_gu.Contains("매도")) block1.bidask = 1;
                    else Console.WriteLine(order_gu);
                    block1.order_price = Utils.ATOF((this.iYuantaAPI.YOA_GetFieldString("order_price", i)).Trim(), 2);
                    block1.order_cnt = Utils.ATOL((this.iYuantaAPI.YOA_GetFieldString("order_cnt", i)).Trim());
                    block1.non_contract_cnt = Utils.ATOL((this.iYuantaAPI.YOA_GetFieldString("non_contract_cnt", i)).Trim());
                    block1.jang_gubun = (this.iYuantaAPI.YOA_GetFieldString("jang_gubun", i)).Trim(); // "0","*" 장중예약, "1" 시간외예약, "" 장중주문, "7" 야간예약
                    block1.trade_gubun = (this.iYuantaAPI.YOA_GetFieldString("trade_gubun", i)).Trim();
                    block1.meme_gubun = (this.iYuantaAPI.YOA_GetFieldString("meme_gubun", i)).Trim();
                }
                

                try
                {
                    foreach (RQ rq in rqs)
                    {
                        ICanReceive_YOAData cb = CallBackList[rq];
                        if (cb != null)
                        {
                            cb.CallBack_ReceiveAccountData(ys, false);
                        }
                    }
                }
                catch (Exception ex)
                {
                    Utils.WriteSystemLogToLocal("Exception On Connector_YS - Process_ReceiveData_Miche - " + ex.ToString());
                }
            }
        }
        /// <summary>
        /// Copies acnt_aid, mts_yn and scrn_no from each OutBlock2 row into a YS_CONTENTS block and
        /// sends the filled object to every matching subscriber. Unlike the other handlers it has
        /// no try, so an exception in a callback reaches ReceiveData's catch and is shown in a
        /// message box.
        /// </summary>
        private void Process_ReceiveCheckContents(int nReqID, string bstrDSOID)
        {
            List<RQ> rqs = CallBackList.Keys.Where(rq => rq.reqID == nReqID).ToList();
            if (rqs.Count > 0)
            {
                this.iYuantaAPI.YOA_SetTRInfo("901015", "OutBlock2");
                YS_CONTENTS ys = new YS_CONTENTS();
                int nRowCnt = this.iYuantaAPI.YOA_GetRowCount("901015", "OutBlock2");
                for (int i = 0; i < nRowCnt; i++)
                {
                    YS_CONTENTS_BLOCK block1 = new YS_CONTENTS_BLOCK();
                    block1.acnt_aid = (this.iYuantaAPI.YOA_GetFieldString("acnt_aid", i)).Trim();
                    block1.mts_yn = (this.iYuantaAPI.YOA_GetFieldString("mts_yn", i)).Trim();
                    block1.scrn_no = (this.iYuantaAPI.YOA_GetFieldString("scrn_no", i)).Trim();
                    ys.contentsBlocks.Add(block1);
                }

                foreach (RQ rq in rqs)
                {
                    ICanReceive_YOAData cb = CallBackList[rq];
                    if (cb != null)
                    {
                        cb.CallBack_ReceiveAccountData(ys, false);
                    }
                }
            }
        }

        /// <summary>
        /// Handles realtime pushes by feed key: "11" and "19" build a CODE_INFO, "12" a
        /// HOGA_CHEGYEOL and "70" an order-status YS_REALCHE. The first three are sent straight to
        /// the CallBackList_Real subscribers with the realtime flag true; "70" is only queued in
        /// _DelayORDs for RunYSOrderAck. The "11" test is a standalone if and the others form one
        /// if/else-if chain, so each key reaches exactly one branch.
        /// </summary>
        private void Process_ReceiveRealData(int nReqID, string bstrAutoID)
        {
            if (bstrAutoID == "11") // 주식현재가
            {
                // Created as a CODE_INFO and used through two references: _ci for the YS_REAL
                // header fields set below and codeinfo for the price fields.
                YS_REAL _ci = new CODE_INFO();
                CODE_INFO codeinfo = _ci as CODE_INFO;
                this.iYuantaAPI.YOA_SetTRInfo("11", "OutBlock1");

                codeinfo.code = (this.iYuantaAPI.YOA_GetFieldString("jongcode", 0)).Trim();
                codeinfo.codename = GetCodeName(codeinfo.code);
                codeinfo.datetime = DateTime.Now;
                // The parsed jang goes into both the pushed object and the connector's jangState
                // in one expression, so jangState reflects the latest "11" push for any code.
                this.jangState = codeinfo.jangState = Utils.ATOL((this.iYuantaAPI.YOA_GetFieldString("jang", 0)).Trim());
                try
                {
                    string temptime = (this.iYuantaAPI.YOA_GetFieldString("time", 0)).Trim();
                    string temptime2 = (this.iYuantaAPI.YOA_GetFieldString("time2", 0)).Trim();
                    // The time2 value must be HH:mm:ss; if it is not, the catch falls back to the
                    // local clock instead of dropping the push.
                    codeinfo.datetime = DateTime.ParseExact(temptime2, "HH:mm:ss", null);
                }
                catch (Exception)
                {
                    codeinfo.datetime = DateTime.Now;
                }
                // Header fields shared by realtime objects: arrival time, feed key, and the code
                // and name that identify the push.
                _ci.recevieTime = DateTime.Now;
                _ci.bstrAutoID = bstrAutoID;
                _ci.keyCode = codeinfo.code;
                _ci.keyName = codeinfo.codename;

                codeinfo.close = Utils.ATOF((this.iYuantaAPI.YOA_GetFieldString("curjuka", 0)).Trim(), 2);
                codeinfo.diff = Utils.ATOF((this.iYuantaAPI.YOA_GetFieldString("debi", 0)).Trim(), 2);
                codeinfo.rate = Utils.ATOF((this.iYuantaAPI.YOA_GetFieldString("debirate", 0)).Trim(), 2);
                codeinfo.open = Utils.ATOF((this.iYuantaAPI.YOA_GetFieldString("startjuka", 0)).Trim(), 2);
                codeinfo.high = Utils.ATOF((this.iYuantaAPI.YOA_GetFieldString("highjuka", 0)).Trim(), 2);
                codeinfo.low = Utils.ATOF((this.iYuantaAPI.YOA_GetFieldString("lowjuka", 0)).Trim(), 2);
                codeinfo.vol = Utils.ATOLL((this.iYuantaAPI.YOA_GetFieldString("volume", 0)).Trim());
                // money is taken as an absolute value and then multiplied by 1000 on the next
                // line.
                codeinfo.val = Math.Abs(Utils.ATOLL((this.iYuantaAPI.YOA_GetFieldString("money", 0)).Trim()));
                codeinfo.val *= 1000;
                codeinfo.up = Utils.ATOF((this.iYuantaAPI.YOA_GetFieldString("upjuka", 0)).Trim(), 2);
                codeinfo.dn = Utils.ATOF((this.iYuantaAPI.YOA_GetFieldString("downjuka", 0)).Trim(), 2);

                codeinfo.chePrice = Utils.ATOF((this.iYuantaAPI.YOA_GetFieldString("chejuka", 0)).Trim(), 2);
                int chedebi = Utils.ATOL((this.iYuantaAPI.YOA_GetFieldString("chedebi", 0)).Trim());
                codeinfo.cheVol = Utils.ATOLL((this.iYuantaAPI.YOA_GetFieldString("nowvol", 0)).Trim());
                codeinfo.cheVal = Utils.ATOLL((this.iYuantaAPI.YOA_GetFieldString("nowmoney", 0)).Trim());
                double med = Utils.ATOF((this.iYuantaAPI.YOA_GetFieldString("medohoka", 0)).Trim(), 2);
                double mesu = Utils.ATOF((this.iYuantaAPI.YOA_GetFieldString("mesuhoka", 0)).Trim(), 2);
                // Side from the trade price against the book: above the mesu price gives 1, below
                // the medo price gives 2, and otherwise cheBidAsk keeps its default. Example: with
                // mesu 10000 and medo 10050, a trade at 10050 gives 1, and a trade at 10000 is not
                // above 10000 but below 10050, so it gives 2.
                if (codeinfo.chePrice > mesu) codeinfo.cheBidAsk = 1; // BID
                else if (codeinfo.chePrice < med) codeinfo.cheBidAsk = 2; // ASK
                try
                {
                    if (codeinfo != null)
                    {
                        if (codeinfo.code != "")
                        {
                            using (RQ_REAL rqreal = new RQ_REAL(codeinfo.code, bstrAutoID))
                            {
                                // The indexer throws when no subscription matches; the catch logs
                                // that, so a push for an unsubscribed code is dropped. Every
                                // subscriber receives the same codeinfo instance.
                                List<ICanReceive_YOAData> list = this.CallBackList_Real[rqreal];
                                foreach (var item in list)
                                {
                                    Utils.BeginInvokeAction(item.GetControl(), () => item.CallBack_ReceivePrices(codeinfo, true));
                                }
                            }
                        }
                        else
                        {
                            Trace.WriteLine("종목코드 Empty 오류");
                        }
                    }
                }
                catch (Exception ex)
                {
                    Utils.WriteSystemLogToLocal("Exception On Connector_YS - ReceiveRealData - 11 - " + ex.ToString());
                }
            }
            // A new if rather than else-if, so after an "11" push the key is still compared here
            // and in the chain below, without matching.
            if (bstrAutoID == "19") // 지수
            {
                YS_REAL _ci = new CODE_INFO();
                CODE_INFO codeinfo = _ci as CODE_INFO;

                this.iYuantaAPI.YOA_SetTRInfo("19", "OutBlock1");
                string upcode = (this.iYuantaAPI.YOA_GetFieldString("upcode", 0)).Trim();
                // Pushes whose upcode is not exactly four characters are ignored. The rest map
                // back to the code used when subscribing: "1123" starts with '1' and becomes
                // "i123"; "0001" drops two characters and becomes "i01".
                if (upcode.Length != 4) return;
                string code = (upcode[0] == '1') ? "i" + upcode.Substring(1) : "i" + upcode.Substring(2);
                codeinfo.code = code;
                codeinfo.datetime = DateTime.Now;
                try
                {
                    string temptime = (this.iYuantaAPI.YOA_GetFieldString("time", 0)).Trim();
                    codeinfo.datetime = DateTime.ParseExact(temptime, "HH:mm:ss", null);
                }
                catch (Exception)
                {
                    codeinfo.datetime = DateTime.Now;
                }
                _ci.recevieTime = DateTime.Now;
                _ci.bstrAutoID = bstrAutoID;
                _ci.keyCode = codeinfo.code;
                // codename is not set in this branch, so keyName gets whatever codename a new
                // CODE_INFO starts with.
                _ci.keyName = codeinfo.codename;

                codeinfo.close = Utils.ATOF((this.iYuantaAPI.YOA_GetFieldString("jisu", 0)).Trim(), 2);
                codeinfo.diff = Utils.ATOF((this.iYuantaAPI.YOA_GetFieldString("debi", 0)).Trim(), 2);
                codeinfo.rate = Utils.ATOF((this.iYuantaAPI.YOA_GetFieldString("rate", 0)).Trim(), 2);
                codeinfo.open = Utils.ATOF((this.iYuantaAPI.YOA_GetFieldString("startjisu", 0)).Trim(), 2);
                codeinfo.high = Utils.ATOF((this.iYuantaAPI.YOA_GetFieldString("highjisu", 0)).Trim(), 2);
                codeinfo.low = Utils.ATOF((this.iYuantaAPI.YOA_GetFieldString("lowjisu", 0)).Trim(), 2);
                codeinfo.vol = Utils.ATOLL((this.iYuantaAPI.YOA_GetFieldString("volume", 0)).Trim());
                codeinfo.val = Math.Abs(Utils.ATOLL((this.iYuantaAPI.YOA_GetFieldString("money", 0)).Trim()));
                // Index money is scaled by 1,000,000 here, against 1000 for stock pushes.
                codeinfo.val *= 1000000;

                long temptime2 = 0;
                try
                {
                    // cheVal is the scaled money minus a value read from the index page. If that
                    // call throws, the exception is swallowed and 0 is subtracted. Example: val
                    // 5,000,000,000 and a page value of 4,990,000,000 give cheVal 10,000,000.
                    temptime2 = _Main._Page3_GetStock._Page3_GetStock_RFold._Page_Content_Index.getCodeCurrentValue();
                }
                catch (Exception)
                {
                }
                // nowvol is multiplied by 1000 for index pushes.
                codeinfo.cheVol = Utils.ATOLL((this.iYuantaAPI.YOA_GetFieldString("nowvol", 0)).Trim()) * 1000;
                codeinfo.cheVal = codeinfo.val - temptime2;

                try
                {
                    if (codeinfo != null)
                    {
                        if (codeinfo.code != "")
                        {
                            using (RQ_REAL rqreal = new RQ_REAL(codeinfo.code, bstrAutoID))
                            {
                                // Unlike the "11" and "12" branches, this one checks ContainsKey
                                // first, so an unsubscribed index push is skipped without an
                                // exception.
                                if (this.CallBackList_Real.ContainsKey(rqreal))
                                {
                                    List<ICanReceive_YOAData> list = this.CallBackList_Real[rqreal];
                                    foreach (var item in list)
                                    {
                                        Utils.BeginInvokeAction(item.GetControl(), () => item.CallBack_ReceivePrices(codeinfo, true));
                                    }
                                }
                            }
                        }
                        else
                        {
                            Trace.WriteLine("종목코드 Empty 오류");
                        }
                    }
                }
                catch (Exception ex)
                {
                    Utils.WriteSystemLogToLocal("Exception On Connector_YS - ReceiveRealData - 19 - " + ex.ToString());
                }
            }
            else if (bstrAutoID == "12") // 10단계 호가잔량 집계
            {
                // Same ten-row layout as Process_ReceiveHogaData, with per-level changes added:
                // medo rows 9 down to 0, then mesu rows 0 up to 9, each level holding one side and
                // zeroes on the other. A row count other than 10 leaves the book empty while the
                // totals are still read.
                YS_REAL _HC = new HOGA_CHEGYEOL();
                HOGA_CHEGYEOL HC = _HC as HOGA_CHEGYEOL;

                this.iYuantaAPI.YOA_SetTRInfo("12", "OutBlock1");
                HC.code = (this.iYuantaAPI.YOA_GetFieldString("jongcode", 0)).Trim();
                HC.codename = GetCodeName(HC.code);

                this.iYuantaAPI.YOA_SetTRInfo("12", "OutBlock2");
                int _nRowCnt = this.iYuantaAPI.YOA_GetRowCount("12", "OutBlock2");
                if (_nRowCnt == 10)
                {
                    for (int i = _nRowCnt - 1; i >= 0; i--)
                    {
                        HOGA hoga = new HOGA();
                        hoga.hoga = Utils.ATOF((this.iYuantaAPI.YOA_GetFieldString("medohoka", i)).Trim(), 2);
                        hoga.bid_jan = Utils.ATOF((this.iYuantaAPI.YOA_GetFieldString("medovol", i)).Trim(), 2);
                        hoga.bid_diff = Utils.ATOF((this.iYuantaAPI.YOA_GetFieldString("medodebi", i)).Trim(), 2);
                        hoga.ask_jan = 0;
                        hoga.ask_diff = 0;
                        HC.hogas.Add(hoga);
                    }
                    for (int i = 0; i < _nRowCnt; i++)
                    {
                        HOGA hoga = new HOGA();
                        hoga.hoga = Utils.ATOF((this.iYuantaAPI.YOA_GetFieldString("mesuhoka", i)).Trim(), 2);
                        hoga.ask_jan = Utils.ATOF((this.iYuantaAPI.YOA_GetFieldString("mesuvol", i)).Trim(), 2);
                        hoga.ask_diff = Utils.ATOF((this.iYuantaAPI.YOA_GetFieldString("mesudebi", i)).Trim(), 2);
                        hoga.bid_jan = 0;
                        hoga.bid_diff = 0;
                        HC.hogas.Add(hoga);
                    }
                }

                // Time and totals come from OutBlock3; an unparsable time falls back to now, and
                // diffmesumedo is taken from the feed instead of computed.
                this.iYuantaAPI.YOA_SetTRInfo("12", "OutBlock3");
                try
                {
                    string temptime = (this.iYuantaAPI.YOA_GetFieldString("time", 0)).Trim();
                    HC.time = DateTime.ParseExact(temptime, "HH:mm:ss", null);
                }
                catch (Exception)
                {
                    HC.time = DateTime.Now;
                }
                _HC.recevieTime = DateTime.Now;
                _HC.bstrAutoID = bstrAutoID;
                _HC.keyCode = HC.code;
                _HC.keyName = HC.codename;
                HC.mesutot = Utils.ATOF((this.iYuantaAPI.YOA_GetFieldString("mesutot", 0)).Trim(), 2);
                HC.medotot = Utils.ATOF((this.iYuantaAPI.YOA_GetFieldString("medotot", 0)).Trim(), 2);
                HC.mesudebitot = Utils.ATOF((this.iYuantaAPI.YOA_GetFieldString("mesudebitot", 0)).Trim(), 2);
                HC.medodebitot = Utils.ATOF((this.iYuantaAPI.YOA_GetFieldString("medodebitot", 0)).Trim(), 2);
                HC.diffmesumedo = Utils.ATOF((this.iYuantaAPI.YOA_GetFieldString("diffmesumedo", 0)).Trim(), 2);

                try
                {
                    if (HC != null)
                    {
                        if (HC.code != "")
                        {
                            using (RQ_REAL rqreal = new RQ_REAL(HC.code, bstrAutoID))
                            {
                                // Indexer without ContainsKey, as in the "11" branch, so a push
                                // for an unsubscribed code throws and is logged by the catch
                                // below.
                                List<ICanReceive_YOAData> list = this.CallBackList_Real[rqreal];
                                foreach (var item in list)
                                {
                                    Utils.BeginInvokeAction(item.GetControl(), () => item.CallBack_ReceiveHogas(HC, true));
                                }
                            }
                        }
                        else
                        {
                            Trace.WriteLine("종목코드 Empty 오류");
                        }
                    }
                }
                catch (Exception ex)
                {
                    Utils.WriteSystemLogToLocal("Exception On Connector_YS - ReceiveRealData - 12 - " + ex.ToString());
                }
            }
            else if (bstrAutoID == "70") // 체결 미체결 호가접수 주문상태
            {
                // Order-status push: all fields are read first, then gubun48 selects one of eight
                // known statuses; any other value is only logged.
                YS_REALCHE realCHE = new YS_REALCHE();

                this.iYuantaAPI.YOA_SetTRInfo("70", "OutBlock1");

                String jijumno = (this.iYuantaAPI.YOA_GetFieldString("jijumno", 0)).Trim(); // 지점번호
                String market = (this.iYuantaAPI.YOA_GetFieldString("market", 0)).Trim(); // 마켓정보
                String jang = (this.iYuantaAPI.YOA_GetFieldString("jang", 0)).Trim(); // 장구분코드
                String ordno = (this.iYuantaAPI.YOA_GetFieldString("ordno", 0)).Trim(); // 주문번호
                String cheno = (this.iYuantaAPI.YOA_GetFieldString("cheno", 0)).Trim(); // 미체결에서는 N/A, 체결호가에서는 체결번호
                String origno = (this.iYuantaAPI.YOA_GetFieldString("origno", 0)).Trim(); // 원주문번호
                String jumunuv = (this.iYuantaAPI.YOA_GetFieldString("jumunuv", 0)).Trim(); // 주문단가
                String cheuv = (this.iYuantaAPI.YOA_GetFieldString("cheuv", 0)).Trim(); // 체결단가
                String jumunqty = (this.iYuantaAPI.YOA_GetFieldString("jumunqty", 0)).Trim(); // 주문수량
                String cheqty = (this.iYuantaAPI.YOA_GetFieldString("cheqty", 0)).Trim(); // 체결수량
                String corqty = (this.iYuantaAPI.YOA_GetFieldString("corqty", 0)).Trim(); // 미체결수량
                String chesum = (this.iYuantaAPI.YOA_GetFieldString("chesum", 0)).Trim(); // 트랜잭션ID별 누적체결금액
                String trtime = (this.iYuantaAPI.YOA_GetFieldString("trtime", 0)).Trim(); // 주문시간(Unix Time)
                String op_id = (this.iYuantaAPI.YOA_GetFieldString("op_id", 0)).Trim();
                String custseq = (this.iYuantaAPI.YOA_GetFieldString("custseq", 0)).Trim(); // 고객일련번호(또는 계좌번호)
                String gubun48 = (this.iYuantaAPI.YOA_GetFieldString("gubun48", 0)).Trim(); // 주문상태구분
                String trtime2 = (this.iYuantaAPI.YOA_GetFieldString("trtime2", 0)).Trim(); // 주문시간(HHMMSS)

                String _price = (this.iYuantaAPI.YOA_GetFieldString("price", 0));
                String _bpip = (this.iYuantaAPI.YOA_GetFieldString("bpip", 0));

                realCHE.acc = custseq;
                realCHE.code = (this.iYuantaAPI.YOA_GetFieldString("stkcode", 0)).Trim();
                realCHE.codename = (this.iYuantaAPI.YOA_GetFieldString("stkname", 0)).Trim();
                realCHE.org_order_no = origno;
                realCHE.order_no = ordno;
                // Mapping below: 52 and 56 are OAT 'T' with the filled quantity and price (cheqty,
                // cheuv). 49 and 50 are OAT 'A' new orders with the order quantity and price. 77
                // and 109 are modifies and 67 and 99 cancels, using corqty and the order price. In
                // each pair the first value gives bidask 2 and the second bidask 1.
                if (gubun48 == "49" || gubun48 == "52" || gubun48 == "50" || gubun48 == "56" ||
                    gubun48 == "77" || gubun48 == "109" || gubun48 == "67" || gubun48 == "99")
                {
                    if (gubun48 == "52")
                    {
                        realCHE.OAT = 'T';
                        realCHE.bidask = 2; // 매수
                        realCHE.modcan = 1; // 신규
                        // Joins today's date with trtime2, and ParseExact requires trtime2 as
                        // HH:mm:ss with colons. Any other form throws outside the try below, ends
                        // in ReceiveRealData's catch, and the event is not queued.
                        realCHE.datetime = DateTime.ParseExact(DateTime.Now.ToString("yyyyMMdd") + " " + trtime2, "yyyyMMdd HH:mm:ss", null);
                        realCHE.count = Utils.ATOL(cheqty);
                        realCHE.price = Utils.ATOF(cheuv, 2);
                    }
                    else if (gubun48 == "56")
                    {
                        realCHE.OAT = 'T';
                        realCHE.bidask = 1; // 매도
                        realCHE.modcan = 1; // 신규
                        realCHE.datetime = DateTime.ParseExact(DateTime.Now.ToString("yyyyMMdd") + " " + trtime2, "yyyyMMdd HH:mm:ss", null);
                        realCHE.count = Utils.ATOL(cheqty);
                        realCHE.price = Utils.ATOF(cheuv, 2);
                    }
                    else if (gubun48 == "49")
                    {
                        realCHE.OAT = 'A';
                        realCHE.bidask = 2; // 매수
                        realCHE.modcan = 1; // 신규
                        realCHE.datetime = DateTime.ParseExact(DateTime.Now.ToString("yyyyMMdd") + " " + trtime2, "yyyyMMdd HH:mm:ss", null);
                        realCHE.count = Utils.ATOL(jumunqty);
                        realCHE.price = Utils.ATOF(jumunuv, 2);
                    }
                    else if (gubun48 == "50")
                    {
                        realCHE.OAT = 'A';
                        realCHE.bidask = 1; // 매도
                        realCHE.modcan = 1; // 신규
                        realCHE.datetime = DateTime.ParseExact(DateTime.Now.ToString("yyyyMMdd") + " " + trtime2, "yyyyMMdd HH:mm:ss", null);
                        realCHE.count = Utils.ATOL(jumunqty);
                        realCHE.price = Utils.ATOF(jumunuv, 2);

                    }
                    else if (gubun48 == "77")
                    {
                        realCHE.OAT = 'A';
                        realCHE.bidask = 2; // 매수
                        realCHE.modcan = 2; // 정정
                        realCHE.datetime = DateTime.ParseExact(DateTime.Now.ToString("yyyyMMdd") + " " + trtime2, "yyyyMMdd HH:mm:ss", null);
                        realCHE.count = Utils.ATOL(corqty); // 미체결수량
                        realCHE.price = Utils.ATOF(jumunuv, 2);
                    }
                    else if (gubun48 == "109")
                    {
                        realCHE.OAT = 'A';
                        realCHE.bidask = 1; // 매도
                        realCHE.modcan = 2; // 정정
                        realCHE.datetime = DateTime.ParseExact(DateTime.Now.ToString("yyyyMMdd") + " " + trtime2, "yyyyMMdd HH:mm:ss", null);
                        realCHE.count = Utils.ATOL(corqty);
                        realCHE.price = Utils.ATOF(jumunuv, 2);
                    }
                    else if (gubun48 == "67")
                    {
                        realCHE.OAT = 'A';
                        realCHE.bidask = 2; // 매수
                        realCHE.modcan = 3; // 취소
                        realCHE.datetime = DateTime.ParseExact(DateTime.Now.ToString("yyyyMMdd") + " " + trtime2, "yyyyMMdd HH:mm:ss", null);
                        realCHE.count = Utils.ATOL(corqty);
                        realCHE.price = Utils.ATOF(jumunuv, 2);
                    }
                    else if (gubun48 == "99")
                    {
                        realCHE.OAT = 'A';
                        realCHE.bidask = 1; // 매도
                        realCHE.modcan = 3; // 취소
                        realCHE.datetime = DateTime.ParseExact(DateTime.Now.ToString("yyyyMMdd") + " " + trtime2, "yyyyMMdd HH:mm:ss", null);
                        realCHE.count = Utils.ATOL(corqty);
                        realCHE.price = Utils.ATOF(jumunuv, 2);
                    }

                    try
                    {
                        if (realCHE != null)
                        {
                            // Events are keyed by custseq as the account, so RunYSOrderAck
                            // delivers them to subscribers registered under that account with feed
                            // key "70"; an empty custseq is only traced.
                            if (realCHE.acc != "")
                            {
                                using (RQ_REAL rqreal = new RQ_REAL(realCHE.acc, bstrAutoID))
                                {
                                    // Stamped with the arrival time here; RunYSOrderAck waits
                                    // until this stamp is 300 ms old before delivering the event.
                                    realCHE.unittime = DateTime.Now;
                                    rqreal.realCHE = realCHE;
                                    _DelayORDs.Add(rqreal);
                                }
                            }
                            else
                            {
                                Trace.WriteLine("종목코드 Empty 오류");
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        Utils.WriteSystemLogToLocal("Exception On Connector_YS - ReceiveRealData - 70 - " + ex.ToString());
                    }
                }
                else
                {
                    Utils.WriteSystemLogToLocal("Exception On Connector_YS - ReceiveRealData - 70 - No Define gubun48 - " + gubun48);
                }
            }
        }

        /// <summary>
        /// Writes a log line only for OAT 'A' events (new, modify and cancel acknowledgements); 'T'
        /// events produce nothing. The tag is the brand name when the order number is in 보스주문번호목록,
        /// and "[외부]" otherwise. New orders show side, price and quantity, modifies show the
        /// original order, price and quantity, and cancels show the original order and quantity.
        /// Formatting exceptions are swallowed.
        /// </summary>
        public void WriteOrderLog(YS_REALCHE realCHE)
        {
            if (realCHE.OAT == 'A')
            {
                string msg = "";
                string bra = "[" + CommonControlLibrary.Defs.Brand_Name + "]";
                if (보스주문번호목록.Contains(realCHE.order_no) == false) bra = "[외부]";

                if (realCHE.modcan == 1)
                {
                    try
                    {
                        // A price of 0 is shown as the market-order text; otherwise N0 formatting
                        // gives, for example, "12,500원" for 12500 in a culture that groups with
                        // commas.
                        var price = realCHE.price == 0 ? "시장가" : String.Format("{0:N0}원", realCHE.price);

                        msg = $"{(realCHE.bidask == 1 ? "매도" : "매수")} - {realCHE.codename}({realCHE.code}) {price} {realCHE.count:N0}주";
                        _Main.WRITE_LOG(renrirel.Page.LOG_CATEGORY.NEWORD + bra, msg);
                    }
                    catch (Exception)
                    {
                    }
                }
                else if (realCHE.modcan == 2)
                {
                    try
                    {
                        msg = $"정정 - {realCHE.codename}({realCHE.code}) 원주문[{realCHE.org_order_no}] {realCHE.price:N0}원 {realCHE.count:N0}주";
                        _Main.WRITE_LOG(renrirel.Page.LOG_CATEGORY.MODIFY + bra, msg);
                    }
                    catch (Exception)
                    {
                    }
                }
                else if (realCHE.modcan == 3)
                {
                    try
                    {
                        msg = $"취소 - {realCHE.codename}({realCHE.code}) 원주문[{realCHE.org_order_no}] {realCHE.count:N0}주";
                        _Main.WRITE_LOG(renrirel.Page.LOG_CATEGORY.CANCEL + bra, msg);
                    }
                    catch (Exception)
                    {
                    }
                }
                else
                {
                    return;
                }
            }
        }

        #region [ 차트 데이터 수신 처리 ]
        /// <summary>
        /// Builds a CODE_CHART from OutBlock2 rows whose basedate parses to a positive number.
        /// basetime is made six digits: length 5 gets a leading zero ("93000" to "093000"), 7 gets
        /// a zero and is cut to six ("9300000" to "093000"), and 8 is cut to six. Other lengths
        /// pass as they are. Stock and index rows differ only in the price parser, ATOF or ATO_PF.
        /// A failed date-time parse is logged and the row gets the current time.
        /// </summary>
        private void Process_ReceiveData_400001(int nReqID)
        {
            List<RQ> rqs = CallBackList.Keys.Where(rqst => rqst.reqID == nReqID).ToList();
            if (rqs.Count > 0)
            {
                string code = rqs[0].code;
                string type = rqs[0].type;

                CODE_CHART cc = new CODE_CHART();
                if (!rqs[0].code.Contains("i"))
                {
                    this.iYuantaAPI.YOA_SetTRInfo("400001", "OutBlock2");
                    // YOA_GetRowCount names the TR and block explicitly, while YOA_GetFieldString
                    // reads from the block selected by the SetTRInfo just before.
                    var rowCount = this.iYuantaAPI.YOA_GetRowCount("400001", "OutBlock2");
                    for (int i = 0; i < rowCount; i++)
                    {
                        string tempBaseDate = (this.iYuantaAPI.YOA_GetFieldString("basedate", i)).Trim(); //기준일자
                        if (Utils.ATOL(tempBaseDate) > 0)
                        {
                            string tempBaseTime = (this.iYuantaAPI.YOA_GetFieldString("basetime", i)).Trim(); //시간
                            if (tempBaseTime.Length == 5) tempBaseTime = "0" + tempBaseTime;
                            else if (tempBaseTime.Length == 7) tempBaseTime = ("0" + tempBaseTime).Substring(0, 6);
                            else if (tempBaseTime.Length == 8) tempBaseTime = tempBaseTime.Substring(0, 6);
                            DateTime tempDateTime = DateTime.Now;
                            try
                            {
                                tempDateTime = DateTime.ParseExact(tempBaseDate + tempBaseTime, "yyyyMMddHHmmss", null);
                            }
                            catch (System.FormatException ex)
                            {
                                Utils.WriteSystemLogToLocal("Exception On Connector_YS - 400001 - " + ex.ToString());
                            }
                            CODE_INFO ci = new CODE_INFO
                            {
                                datetime = tempDateTime,
                                open = Utils.ATOF((this.iYuantaAPI.YOA_GetFieldString("startjuka", i)).Trim(), 2),
                                high = Utils.ATOF((this.iYuantaAPI.YOA_GetFieldString("highjuka", i)).Trim(), 2),
                                low = Utils.ATOF((this.iYuantaAPI.YOA_GetFieldString("lowjuka", i)).Trim(), 2),
                                close = Utils.ATOF((this.iYuantaAPI.YOA_GetFieldString("lastjuka", i)).Trim(), 2),
                                vol = Utils.ATOLL((this.iYuantaAPI.YOA_GetFieldString("volume", i)).Trim()),
                                indicator_vol = Utils.ATOLL((this.iYuantaAPI.YOA_GetFieldString("volume", i)).Trim()),
                                val = Utils.ATOLL((this.iYuantaAPI.YOA_GetFieldString("money", i)).Trim()),
                            };
                            // Each new row completes the previous bar: the previous entry's stand
                            // becomes this row's close, and its four Per fields are its open,
                            // high, low and close as percent changes from that stand. Example:
                            // previous close 105 with this close 100 gives closePer (105 − 100) /
                            // 100 × 100 = 5. The last row gets no stand. SERIES[i - 1] requires
                            // that no earlier row was skipped.
                            if (i > 0) // 첫번째 제외
                            {
                                cc.SERIES[i - 1].stand = ci.close;
                                cc.SERIES[i - 1].openPer = ((cc.SERIES[i - 1].open - ci.close) / ci.close) * 100;
                                cc.SERIES[i - 1].highPer = ((cc.SERIES[i - 1].high - ci.close) / ci.close) * 100;
                                cc.SERIES[i - 1].lowPer = ((cc.SERIES[i - 1].low - ci.close) / ci.close) * 100;
                                cc.SERIES[i - 1].closePer = ((cc.SERIES[i - 1].close - ci.close) / ci.close) * 100;
                            }
                            cc.SERIES.Add(ci);
                        }
                    }
                }
                else
                {
                    this.iYuantaAPI.YOA_SetTRInfo("400001", "OutBlock2");
                    var rowCount = this.iYuantaAPI.YOA_GetRowCount("400001", "OutBlock2");
                    for (int i = 0; i < rowCount; i++)
                    {
                        string tempBaseDate = (this.iYuantaAPI.YOA_GetFieldString("basedate", i)).Trim(); //기준일자
                        if (Utils.ATOL(tempBaseDate) > 0)
                        {
                            string tempBaseTime = (this.iYuantaAPI.YOA_GetFieldString("basetime", i)).Trim(); //시간
                            if (tempBaseTime.Length == 5) tempBaseTime = "0" + tempBaseTime;
                            else if (tempBaseTime.Length == 7) tempBaseTime = ("0" + tempBaseTime).Substring(0, 6);
                            else if (tempBaseTime.Length == 8) tempBaseTime = tempBaseTime.Substring(0, 6);
                            DateTime tempDateTime = DateTime.Now;
                            try
                            {
                                tempDateTime = DateTime.ParseExact(tempBaseDate + tempBaseTime, "yyyyMMddHHmmss", null);
                            }
                            catch (System.FormatException ex)
                            {
                                Utils.WriteSystemLogToLocal("Exception On Connector_YS - 400001i - " + ex.ToString());
                            }
                            CODE_INFO ci = new CODE_INFO
                            {
                                datetime = tempDateTime,
                                open = Utils.ATO_PF((this.iYuantaAPI.YOA_GetFieldString("startjuka", i)).Trim(), 2),
                                high = Utils.ATO_PF((this.iYuantaAPI.YOA_GetFieldString("highjuka", i)).Trim(), 2),
                                low = Utils.ATO_PF((this.iYuantaAPI.YOA_GetFieldString("lowjuka", i)).Trim(), 2),
                                close = Utils.ATO_PF((this.iYuantaAPI.YOA_GetFieldString("lastjuka", i)).Trim(), 2),
                                vol = Utils.ATOLL((this.iYuantaAPI.YOA_GetFieldString("volume", i)).Trim()),
                                indicator_vol = Utils.ATOLL((this.iYuantaAPI.YOA_GetFieldString("volume", i)).Trim()),
                                val = Utils.ATOLL((this.iYuantaAPI.YOA_GetFieldString("money", i)).Trim()),
                            };
                            if (i > 0) // 첫번째 제외
                            {
                                cc.SERIES[i - 1].stand = ci.close;
                                cc.SERIES[i - 1].openPer = ((cc.SERIES[i - 1].open - ci.close) / ci.close) * 100;
                                cc.SERIES[i - 1].highPer = ((cc.SERIES[i - 1].high - ci.close) / ci.close) * 100;
                                cc.SERIES[i - 1].lowPer = ((cc.SERIES[i - 1].low - ci.close) / ci.close) * 100;
                                cc.SERIES[i - 1].closePer = ((cc.SERIES[i - 1].close - ci.close) / ci.close) * 100;
                            }
                            cc.SERIES.Add(ci);
                        }
                    }
                }
                // code and type come from the first RQ for this reqID, and the same CODE_CHART is
                // handed to every matching subscriber.
                cc.code = code;
                cc.charttype = type;


                try
                {
                    foreach (RQ rq in rqs)
                    {
                        ICanReceive_YOAData cb = CallBackList[rq];
                        if (cb != null)
                        {
                            cb.CallBack_ReceiveChartData(cc);
                        }
                    }
                }
                catch (Exception ex)
                {
                    Utils.WriteSystemLogToLocal("Exception On Connector_YS - 400001 - CallBack_ReceiveChartData - " + ex.ToString());
                }
            }
        }
        /// <summary>
        /// Date-only bars from OutBlock1 parsed as yyyyMMdd, with val as money × 1000 and volume
        /// unscaled. A code containing "i" returns without any callback; index requests for chart
        /// type D use TR 401004 instead.
        /// </summary>
        private void Process_ReceiveData_401001(int nReqID)
        {
            List<RQ> rqs = CallBackList.Keys.Where(rqst => rqst.reqID == nReqID).ToList();
            if (rqs.Count > 0)
            {
                string code = rqs[0].code;
                string type = rqs[0].type;

                CODE_CHART cc = new CODE_CHART();

                if (!rqs[0].code.Contains("i"))
                {
                    this.iYuantaAPI.YOA_SetTRInfo("401001", "OutBlock1");
                    var rowCount = this.iYuantaAPI.YOA_GetRowCount("401001", "OutBlock1");
                    for (int i = 0; i < rowCount; i++)
                    {
                        string tempBaseDate = (this.iYuantaAPI.YOA_GetFieldString("basedate", i)).Trim(); //기준일자
                        if (Utils.ATOL(tempBaseDate) > 0)
                        {
                            // A bad basedate is not caught here: ParseExact throws into
                            // ReceiveData's catch, and the whole reply is dropped with a message
                            // box.
                            CODE_INFO ci = new CODE_INFO
                            {
                                datetime = DateTime.ParseExact(tempBaseDate, "yyyyMMdd", null),
                                open = Utils.ATOF((this.iYuantaAPI.YOA_GetFieldString("startjuka", i)).Trim(), 2),
                                high = Utils.ATOF((this.iYuantaAPI.YOA_GetFieldString("highjuka", i)).Trim(), 2),
                                low = Utils.ATOF((this.iYuantaAPI.YOA_GetFieldString("lowjuka", i)).Trim(), 2),
                                close = Utils.ATOF((this.iYuantaAPI.YOA_GetFieldString("lastjuka", i)).Trim(), 2),
                                vol = Utils.ATOLL((this.iYuantaAPI.YOA_GetFieldString("volume", i)).Trim()),
                                indicator_vol = Utils.ATOLL((this.iYuantaAPI.YOA_GetFieldString("volume", i)).Trim()),
                                val = Utils.ATOLL((this.iYuantaAPI.YOA_GetFieldString("money", i)).Trim()) * 1000,
                            };
                            if (i > 0) // 첫번째 제외
                            {
                                cc.SERIES[i - 1].stand = ci.close;
                                cc.SERIES[i - 1].openPer = ((cc.SERIES[i - 1].open - ci.close) / ci.close) * 100;
                                cc.SERIES[i - 1].highPer = ((cc.SERIES[i - 1].high - ci.close) / ci.close) * 100;
                                cc.SERIES[i - 1].lowPer = ((cc.SERIES[i - 1].low - ci.close) / ci.close) * 100;
                                cc.SERIES[i - 1].closePer = ((cc.SERIES[i - 1].close - ci.close) / ci.close) * 100;
                            }
                            cc.SERIES.Add(ci);
                        }
                    }
                }
                else
                {
                    return;
                }
                cc.code = code;
                cc.charttype = type;

                try
                {
                    foreach (RQ rq in rqs)
                    {
                        ICanReceive_YOAData cb = CallBackList[rq];
                        if (cb != null)
                        {
                            cb.CallBack_ReceiveChartData(cc);
                        }
                    }
                }
                catch (Exception ex)
                {
                    Utils.WriteSystemLogToLocal("Exception On Connector_YS - 401001 - CallBack_ReceiveChartData - " + ex.ToString());
                }
            }
        }
        /// <summary>
        /// Same as Process_ReceiveData_401001, but volume is × 1000 and money × 1,000,000. A code
        /// containing "i" returns early; the index W request uses TR 401005.
        /// </summary>
        private void Process_ReceiveData_401002(int nReqID)
        {
            List<RQ> rqs = CallBackList.Keys.Where(rqst => rqst.reqID == nReqID).ToList();
            if (rqs.Count > 0)
            {
                string code = rqs[0].code;
                string type = rqs[0].type;

                CODE_CHART cc = new CODE_CHART();

                if (!rqs[0].code.Contains("i"))
                {
                    this.iYuantaAPI.YOA_SetTRInfo("401002", "OutBlock1");
                    var rowCount = this.iYuantaAPI.YOA_GetRowCount("401002", "OutBlock1");
                    for (int i = 0; i < rowCount; i++)
                    {
                        string tempBaseDate = (this.iYuantaAPI.YOA_GetFieldString("basedate", i)).Trim(); //기준일자
                        if (Utils.ATOL(tempBaseDate) > 0)
                        {

                            CODE_INFO ci = new CODE_INFO
                            {
                                datetime = DateTime.ParseExact(tempBaseDate, "yyyyMMdd", null),
                                open = Utils.ATOF((this.iYuantaAPI.YOA_GetFieldString("startjuka", i)).Trim(), 2),
                                high = Utils.ATOF((this.iYuantaAPI.YOA_GetFieldString("highjuka", i)).Trim(), 2),
                                low = Utils.ATOF((this.iYuantaAPI.YOA_GetFieldString("lowjuka", i)).Trim(), 2),
                                close = Utils.ATOF((this.iYuantaAPI.YOA_GetFieldString("lastjuka", i)).Trim(), 2),
                                vol = Utils.ATOLL((this.iYuantaAPI.YOA_GetFieldString("volume", i)).Trim()) * 1000,
                                indicator_vol = Utils.ATOLL((this.iYuantaAPI.YOA_GetFieldString("volume", i)).Trim()) * 1000,
                                val = Utils.ATOLL((this.iYuantaAPI.YOA_GetFieldString("money", i)).Trim()) * 1000000,
                            };
                            if (i > 0) // 첫번째 제외
                            {
                                cc.SERIES[i - 1].stand = ci.close;
                                cc.SERIES[i - 1].openPer = ((cc.SERIES[i - 1].open - ci.close) / ci.close) * 100;
                                cc.SERIES[i - 1].highPer = ((cc.SERIES[i - 1].high - ci.close) / ci.close) * 100;
                                cc.SERIES[i - 1].lowPer = ((cc.SERIES[i - 1].low - ci.close) / ci.close) * 100;
                                cc.SERIES[i - 1].closePer = ((cc.SERIES[i - 1].close - ci.close) / ci.close) * 100;
                            }
                            cc.SERIES.Add(ci);
                        }
                    }
                }
                else
                {
                    return;
                }
                cc.code = code;
                cc.charttype = type;

                try
                {
                    foreach (RQ rq in rqs)
                    {
                        ICanReceive_YOAData cb = CallBackList[rq];
                        if (cb != null)
                        {
                            cb.CallBack_ReceiveChartData(cc);
                        }
                    }
                }
                catch (Exception ex)
                {
                    Utils.WriteSystemLogToLocal("Exception On Connector_YS - 401002 - CallBack_ReceiveChartData - " + ex.ToString());
                }
            }
        }
        /// <summary>
        /// Same as Process_ReceiveData_401002 on TR 401003, with the same scaling; index replies
        /// for type M come through TR 401006 instead.
        /// </summary>
        private void Process_ReceiveData_401003(int nReqID)
        {
            List<RQ> rqs = CallBackList.Keys.Where(rqst => rqst.reqID == nReqID).ToList();
            if (rqs.Count > 0)
            {
                string code = rqs[0].code;
                string type = rqs[0].type;

                CODE_CHART cc = new CODE_CHART();

                if (!rqs[0].code.Contains("i"))
                {
                    this.iYuantaAPI.YOA_SetTRInfo("401003", "OutBlock1");
                    var rowCount = this.iYuantaAPI.YOA_GetRowCount("401003", "OutBlock1");
                    for (int i = 0; i < rowCount; i++)
                    {
                        string tempBaseDate = (this.iYuantaAPI.YOA_GetFieldString("basedate", i)).Trim(); //기준일자
                        if (Utils.ATOL(tempBaseDate) > 0)
                        {

                            CODE_INFO ci = new CODE_INFO
                            {
                                datetime = DateTime.ParseExact(tempBaseDate, "yyyyMMdd", null),
                                open = Utils.ATOF((this.iYuantaAPI.YOA_GetFieldString("startjuka", i)).Trim(), 2),
                                high = Utils.ATOF((this.iYuantaAPI.YOA_GetFieldString("highjuka", i)).Trim(), 2),
                                low = Utils.ATOF((this.iYuantaAPI.YOA_GetFieldString("lowjuka", i)).Trim(), 2),
                                close = Utils.ATOF((this.iYuantaAPI.YOA_GetFieldString("lastjuka", i)).Trim(), 2),
                                vol = Utils.ATOLL((this.iYuantaAPI.YOA_GetFieldString("volume", i)).Trim()) * 1000,
                                indicator_vol = Utils.ATOLL((this.iYuantaAPI.YOA_GetFieldString("volume", i)).Trim()) * 1000,
                                val = Utils.ATOLL((this.iYuantaAPI.YOA_GetFieldString("money", i)).Trim()) * 1000000,
                            };
                            if (i > 0) // 첫번째 제외
                            {
                                cc.SERIES[i - 1].stand = ci.close;
                                cc.SERIES[i - 1].openPer = ((cc.SERIES[i - 1].open - ci.close) / ci.close) * 100;
                                cc.SERIES[i - 1].highPer = ((cc.SERIES[i - 1].high - ci.close) / ci.close) * 100;
                                cc.SERIES[i - 1].lowPer = ((cc.SERIES[i - 1].low - ci.close) / ci.close) * 100;
                                cc.SERIES[i - 1].closePer = ((cc.SERIES[i - 1].close - ci.close) / ci.close) * 100;
                            }
                            cc.SERIES.Add(ci);
                        }
                    }
                }
                else
                {
                    return;
                }
                cc.code = code;
                cc.charttype = type;

                try
                {
                    foreach (RQ rq in rqs)
                    {
                        ICanReceive_YOAData cb = CallBackList[rq];
                        if (cb != null)
                        {
                            cb.CallBack_ReceiveChartData(cc);
                        }
                    }
                }
                catch (Exception ex)
                {
                    Utils.WriteSystemLogToLocal("Exception On Connector_YS - 401003 - CallBack_ReceiveChartData - " + ex.ToString());
                }
            }
        }
        /// <summary>
        /// Stock and index requests share TR 401021, so this handler parses both. The index branch
        /// differs only in parsing prices with ATO_PF; both scale volume by 1000 and money by
        /// 1,000,000.
        /// </summary>
        private void Process_ReceiveData_401021(int nReqID)
        {
            List<RQ> rqs = CallBackList.Keys.Where(rqst => rqst.reqID == nReqID).ToList();
            if (rqs.Count > 0)
            {
                string code = rqs[0].code;
                string type = rqs[0].type;

                CODE_CHART cc = new CODE_CHART();

                if (!rqs[0].code.Contains("i"))
                {
                    this.iYuantaAPI.YOA_SetTRInfo("401021", "OutBlock1");
                    var rowCount = this.iYuantaAPI.YOA_GetRowCount("401021", "OutBlock1");
                    for (int i = 0; i < rowCount; i++)
                    {
                        string tempBaseDate = (this.iYuantaAPI.YOA_GetFieldString("basedate", i)).Trim(); //기준일자
                        if (Utils.ATOL(tempBaseDate) > 0)
                        {

                            CODE_INFO ci = new CODE_INFO
                            {
                                datetime = DateTime.ParseExact(tempBaseDate, "yyyyMMdd", null),
                                open = Utils.ATOF((this.iYuantaAPI.YOA_GetFieldString("startjuka", i)).Trim(), 2),
                                high = Utils.ATOF((this.iYuantaAPI.YOA_GetFieldString("highjuka", i)).Trim(), 2),
                                low = Utils.ATOF((this.iYuantaAPI.YOA_GetFieldString("lowjuka", i)).Trim(), 2),
                                close = Utils.ATOF((this.iYuantaAPI.YOA_GetFieldString("lastjuka", i)).Trim(), 2),
                                vol = Utils.ATOLL((this.iYuantaAPI.YOA_GetFieldString("volume", i)).Trim()) * 1000,
                                indicator_vol = Utils.ATOLL((this.iYuantaAPI.YOA_GetFieldString("volume", i)).Trim()) * 1000,
                                val = Utils.ATOLL((this.iYuantaAPI.YOA_GetFieldString("money", i)).Trim()) * 1000000,
                            };
                            if (i > 0) // 첫번째 제외
                            {
                                cc.SERIES[i - 1].stand = ci.close;
                                cc.SERIES[i - 1].openPer = ((cc.SERIES[i - 1].open - ci.close) / ci.close) * 100;
                                cc.SERIES[i - 1].highPer = ((cc.SERIES[i - 1].high - ci.close) / ci.close) * 100;
                                cc.SERIES[i - 1].lowPer = ((cc.SERIES[i - 1].low - ci.close) / ci.close) * 100;
                                cc.SERIES[i - 1].closePer = ((cc.SERIES[i - 1].close - ci.close) / ci.close) * 100;
                            }
                            cc.SERIES.Add(ci);
                        }
                    }
                }
                else // i붙은거면 INDEX 지수임 체크해서 들어온 것
                {
                    this.iYuantaAPI.YOA_SetTRInfo("401021", "OutBlock1");
                    var rowCount = this.iYuantaAPI.YOA_GetRowCount("401021", "OutBlock1");
                    for (int i = 0; i < rowCount; i++)
                    {
                        string tempBaseDate = (this.iYuantaAPI.YOA_GetFieldString("basedate", i)).Trim(); //기준일자
                        if (Utils.ATOL(tempBaseDate) > 0)
                        {

                            CODE_INFO ci = new CODE_INFO
                            {
                                datetime = DateTime.ParseExact(tempBaseDate, "yyyyMMdd", null),
                                open = Utils.ATO_PF((this.iYuantaAPI.YOA_GetFieldString("startjuka", i)).Trim(), 2),
                                high = Utils.ATO_PF((this.iYuantaAPI.YOA_GetFieldString("highjuka", i)).Trim(), 2),
                                low = Utils.ATO_PF((this.iYuantaAPI.YOA_GetFieldString("lowjuka", i)).Trim(), 2),
                                close = Utils.ATO_PF((this.iYuantaAPI.YOA_GetFieldString("lastjuka", i)).Trim(), 2),
                                vol = Utils.ATOLL((this.iYuantaAPI.YOA_GetFieldString("volume", i)).Trim()) * 1000,
                                indicator_vol = Utils.ATOLL((this.iYuantaAPI.YOA_GetFieldString("volume", i)).Trim()) * 1000,
                                val = Utils.ATOLL((this.iYuantaAPI.YOA_GetFieldString("money", i)).Trim()) * 1000000,
                            };
                            if (i > 0) // 첫번째 제외
                            {
                                cc.SERIES[i - 1].stand = ci.close;
                                cc.SERIES[i - 1].openPer = ((cc.SERIES[i - 1].open - ci.close) / ci.close) * 100;
                                cc.SERIES[i - 1].highPer = ((cc.SERIES[i - 1].high - ci.close) / ci.close) * 100;
                                cc.SERIES[i - 1].lowPer = ((cc.SERIES[i - 1].low - ci.close) / ci.close) * 100;
                                cc.SERIES[i - 1].closePer = ((cc.SERIES[i - 1].close - ci.close) / ci.close) * 100;
                            }
                            cc.SERIES.Add(ci);
                        }
                    }
                }
                cc.code = code;
                cc.charttype = type;

                try
                {
                    foreach (RQ rq in rqs)
                    {
                        ICanReceive_YOAData cb = CallBackList[rq];
                        if (cb != null)
                        {
                            cb.CallBack_ReceiveChartData(cc);
                        }
                    }
                }
                catch (Exception ex)
                {
                    Utils.WriteSystemLogToLocal("Exception On Connector_YS - 401021 - CallBack_ReceiveChartData - " + ex.ToString());
                }
            }
        }

        /// <summary>
        /// Intraday bars with the same basetime normalisation as Process_ReceiveData_400001, but a
        /// parse failure throws into ReceiveData's catch instead of falling back to the current
        /// time. Stock rows keep volume and money unscaled; index rows multiply volume by 1000 and
        /// keep money unscaled.
        /// </summary>
        private void Process_ReceiveData_402001(int nReqID)
        {
            List<RQ> rqs = CallBackList.Keys.Where(rqst => rqst.reqID == nReqID).ToList();
            if (rqs.Count > 0)
            {
                string code = rqs[0].code;
                string type = rqs[0].type;

                CODE_CHART cc = new CODE_CHART();

                if (!rqs[0].code.Contains("i"))
                {
                    this.iYuantaAPI.YOA_SetTRInfo("402001", "OutBlock2");
                    var rowCount = this.iYuantaAPI.YOA_GetRowCount("402001", "OutBlock2");
                    for (int i = 0; i < rowCount; i++)
                    {
                        string tempBaseDate = (this.iYuantaAPI.YOA_GetFieldString("basedate", i)).Trim(); //기준일자
                        if (Utils.ATOL(tempBaseDate) > 0)
                        {
                            string tempBaseTime = (this.iYuantaAPI.YOA_GetFieldString("basetime", i)).Trim(); //시간
                            if (tempBaseTime.Length == 5) tempBaseTime = "0" + tempBaseTime;
                            else if (tempBaseTime.Length == 7) tempBaseTime = ("0" + tempBaseTime).Substring(0, 6);
                            else if (tempBaseTime.Length == 8) tempBaseTime = tempBaseTime.Substring(0, 6);

                            CODE_INFO ci = new CODE_INFO
                            {
                                datetime = DateTime.ParseExact(tempBaseDate + tempBaseTime, "yyyyMMddHHmmss", null),
                                open = Utils.ATOF((this.iYuantaAPI.YOA_GetFieldString("startjuka", i)).Trim(), 2),
                                high = Utils.ATOF((this.iYuantaAPI.YOA_GetFieldString("highjuka", i)).Trim(), 2),
                                low = Utils.ATOF((this.iYuantaAPI.YOA_GetFieldString("lowjuka", i)).Trim(), 2),
                                close = Utils.ATOF((this.iYuantaAPI.YOA_GetFieldString("lastjuka", i)).Trim(), 2),
                                vol = Utils.ATOLL((this.iYuantaAPI.YOA_GetFieldString("volume", i)).Trim()),
                                indicator_vol = Utils.ATOLL((this.iYuantaAPI.YOA_GetFieldString("volume", i)).Trim()),
                                val = Utils.ATOLL((this.iYuantaAPI.YOA_GetFieldString("money", i)).Trim()),
                            };
                            if (i > 0) // 첫번째 제외
                            {
                                cc.SERIES[i - 1].stand = ci.close;
                                cc.SERIES[i - 1].openPer = ((cc.SERIES[i - 1].open - ci.close) / ci.close) * 100;
                                cc.SERIES[i - 1].highPer = ((cc.SERIES[i - 1].high - ci.close) / ci.close) * 100;
                                cc.SERIES[i - 1].lowPer = ((cc.SERIES[i - 1].low - ci.close) / ci.close) * 100;
                                cc.SERIES[i - 1].closePer = ((cc.SERIES[i - 1].close - ci.close) / ci.close) * 100;
                            }
                            cc.SERIES.Add(ci);
                        }
                    }
                }
                else // i
                {
                    this.iYuantaAPI.YOA_SetTRInfo("402001", "OutBlock2");
                    var rowCount = this.iYuantaAPI.YOA_GetRowCount("402001", "OutBlock2");
                    for (int i = 0; i < rowCount; i++)
                    {
                        string tempBaseDate = (this.iYuantaAPI.YOA_GetFieldString("basedate", i)).Trim(); //기준일자
                        if (Utils.ATOL(tempBaseDate) > 0)
                        {
                            string tempBaseTime = (this.iYuantaAPI.YOA_GetFieldString("basetime", i)).Trim(); //시간
                            if (tempBaseTime.Length == 5) tempBaseTime = "0" + tempBaseTime;
                            else if (tempBaseTime.Length == 7) tempBaseTime = ("0" + tempBaseTime).Substring(0, 6);
                            else if (tempBaseTime.Length == 8) tempBaseTime = tempBaseTime.Substring(0, 6);

                            CODE_INFO ci = new CODE_INFO
                            {
                                datetime = DateTime.ParseExact(tempBaseDate + tempBaseTime, "yyyyMMddHHmmss", null),
                                open = Utils.ATO_PF((this.iYuantaAPI.YOA_GetFieldString("startjuka", i)).Trim(), 2),
                                high = Utils.ATO_PF((this.iYuantaAPI.YOA_GetFieldString("highjuka", i)).Trim(), 2),
                                low = Utils.ATO_PF((this.iYuantaAPI.YOA_GetFieldString("lowjuka", i)).Trim(), 2),
                                close = Utils.ATO_PF((this.iYuantaAPI.YOA_GetFieldString("lastjuka", i)).Trim(), 2),
                                vol = Utils.ATOLL((this.iYuantaAPI.YOA_GetFieldString("volume", i)).Trim()) * 1000,
                                indicator_vol = Utils.ATOLL((this.iYuantaAPI.YOA_GetFieldString("volume", i)).Trim()) * 1000,
                                val = Utils.ATOLL((this.iYuantaAPI.YOA_GetFieldString("money", i)).Trim()),
                            };
                            if (i > 0) // 첫번째 제외
                            {
                                cc.SERIES[i - 1].stand = ci.close;
                                cc.SERIES[i - 1].openPer = ((cc.SERIES[i - 1].open - ci.close) / ci.close) * 100;
                                cc.SERIES[i - 1].highPer = ((cc.SERIES[i - 1].high - ci.close) / ci.close) * 100;
                                cc.SERIES[i - 1].lowPer = ((cc.SERIES[i - 1].low - ci.close) / ci.close) * 100;
                                cc.SERIES[i - 1].closePer = ((cc.SERIES[i - 1].close - ci.close) / ci.close) * 100;
                            }
                            cc.SERIES.Add(ci);
                        }
                    }
                }
                cc.code = code;
                cc.charttype = type;

                try
                {
                    foreach (RQ rq in rqs)
                    {
                        ICanReceive_YOAData cb = CallBackList[rq];
                        if (cb != null)
                        {
                            cb.CallBack_ReceiveChartData(cc);
                        }
                    }
                }
                catch (Exception ex)
                {
                    Utils.WriteSystemLogToLocal("Exception On Connector_YS - 402001 - CallBack_ReceiveChartData - " + ex.ToString());
                }
            }
        }
        /// <summary>
        /// Same layout and scaling as Process_ReceiveData_402001 on TR 402002, the fixed "030S"
        /// unit request for both stocks and indexes.
        /// </summary>
        private void Process_ReceiveData_402002(int nReqID)
        {
            List<RQ> rqs = CallBackList.Keys.Where(rqst => rqst.reqID == nReqID).ToList();
            if (rqs.Count > 0)
            {
                string code = rqs[0].code;
                string type = rqs[0].type;

                CODE_CHART cc = new CODE_CHART();

                if (!rqs[0].code.Contains("i"))
                {
                    this.iYuantaAPI.YOA_SetTRInfo("402002", "OutBlock2");
                    var rowCount = this.iYuantaAPI.YOA_GetRowCount("402002", "OutBlock2");
                    for (int i = 0; i < rowCount; i++)
                    {
                        string tempBaseDate = (this.iYuantaAPI.YOA_GetFieldString("basedate", i)).Trim(); //기준일자
                        if (Utils.ATOL(tempBaseDate) > 0)
                        {
                            string tempBaseTime = (this.iYuantaAPI.YOA_GetFieldString("basetime", i)).Trim(); //시간
                            if (tempBaseTime.Length == 5) tempBaseTime = "0" + tempBaseTime;
                            else if (tempBaseTime.Length == 7) tempBaseTime = ("0" + tempBaseTime).Substring(0, 6);
                            else if (tempBaseTime.Length == 8) tempBaseTime = tempBaseTime.Substring(0, 6);

                            CODE_INFO ci = new CODE_INFO
                            {
                                datetime = DateTime.ParseExact(tempBaseDate + tempBaseTime, "yyyyMMddHHmmss", null),
                                open = Utils.ATOF((this.iYuantaAPI.YOA_GetFieldString("startjuka", i)).Trim(), 2),
                                high = Utils.ATOF((this.iYuantaAPI.YOA_GetFieldString("highjuka", i)).Trim(), 2),
                                low = Utils.ATOF((this.iYuantaAPI.YOA_GetFieldString("lowjuka", i)).Trim(), 2),
                                close = Utils.ATOF((this.iYuantaAPI.YOA_GetFieldString("lastjuka", i)).Trim(), 2),
                                vol = Utils.ATOLL((this.iYuantaAPI.YOA_GetFieldString("volume", i)).Trim()),
                                indicator_vol = Utils.ATOLL((this.iYuantaAPI.YOA_GetFieldString("volume", i)).Trim()),
                                val = Utils.ATOLL((this.iYuantaAPI.YOA_GetFieldString("money", i)).Trim()),
                            };
                            if (i > 0) // 첫번째 제외
                            {
                                cc.SERIES[i - 1].stand = ci.close;
                                cc.SERIES[i - 1].openPer = ((cc.SERIES[i - 1].open - ci.close) / ci.close) * 100;
                                cc.SERIES[i - 1].highPer = ((cc.SERIES[i - 1].high - ci.close) / ci.close) * 100;
                                cc.SERIES[i - 1].lowPer = ((cc.SERIES[i - 1].low - ci.close) / ci.close) * 100;
                                cc.SERIES[i - 1].closePer = ((cc.SERIES[i - 1].close - ci.close) / ci.close) * 100;
                            }
                            cc.SERIES.Add(ci);
                        }
                    }
                }
                else // i
                {
                    this.iYuantaAPI.YOA_SetTRInfo("402002", "OutBlock2");
                    var rowCount = this.iYuantaAPI.YOA_GetRowCount("402002", "OutBlock2");
                    for (int i = 0; i < rowCount; i++)
                    {
                        string tempBaseDate = (this.iYuantaAPI.YOA_GetFieldString("basedate", i)).Trim(); //기준일자
                        if (Utils.ATOL(tempBaseDate) > 0)
                        {
                            string tempBaseTime = (this.iYuantaAPI.YOA_GetFieldString("basetime", i)).Trim(); //시간
                            if (tempBaseTime.Length == 5) tempBaseTime = "0" + tempBaseTime;
                            else if (tempBaseTime.Length == 7) tempBaseTime = ("0" + tempBaseTime).Substring(0, 6);
                            else if (tempBaseTime.Length == 8) tempBaseTime = tempBaseTime.Substring(0, 6);

                            CODE_INFO ci = new CODE_INFO
                            {
                                datetime = DateTime.ParseExact(tempBaseDate + tempBaseTime, "yyyyMMddHHmmss", null),
                                open = Utils.ATO_PF((this.iYuantaAPI.YOA_GetFieldString("startjuka", i)).Trim(), 2),
                                high = Utils.ATO_PF((this.iYuantaAPI.YOA_GetFieldString("highjuka", i)).Trim(), 2),
                                low = Utils.ATO_PF((this.iYuantaAPI.YOA_GetFieldString("lowjuka", i)).Trim(), 2),
                                close = Utils.ATO_PF((this.iYuantaAPI.YOA_GetFieldString("lastjuka", i)).Trim(), 2),
                                vol = Utils.ATOLL((this.iYuantaAPI.YOA_GetFieldString("volume", i)).Trim()) * 1000,
                                indicator_vol = Utils.ATOLL((this.iYuantaAPI.YOA_GetFieldString("volume", i)).Trim()) * 1000,
                                val = Utils.ATOLL((this.iYuantaAPI.YOA_GetFieldString("money", i)).Trim()),
                            };
                            if (i > 0) // 첫번째 제외
                            {
                                cc.SERIES[i - 1].stand = ci.close;
                                cc.SERIES[i - 1].openPer = ((cc.SERIES[i - 1].open - ci.close) / ci.close) * 100;
                                cc.SERIES[i - 1].highPer = ((cc.SERIES[i - 1].high - ci.close) / ci.close) * 100;
                                cc.SERIES[i - 1].lowPer = ((cc.SERIES[i - 1].low - ci.close) / ci.close) * 100;
                                cc.SERIES[i - 1].closePer = ((cc.SERIES[i - 1].close - ci.close) / ci.close) * 100;
                            }
                            cc.SERIES.Add(ci);
                        }
                    }
                }
                cc.code = code;
                cc.charttype = type;

                try
                {
                    foreach (RQ rq in rqs)
                    {
                        ICanReceive_YOAData cb = CallBackList[rq];
                        if (cb != null)
                        {
                            cb.CallBack_ReceiveChartData(cc);
                        }
                    }
                }
                catch (Exception ex)
                {
                    Utils.WriteSystemLogToLocal("Exception On Connector_YS - 402002 - CallBack_ReceiveChartData - " + ex.ToString());
                }
            }
        }
        /// <summary>
        /// Index bars from OutBlock1 with no stock branch: every 401004 reply is parsed with
        /// ATO_PF, and volume and money are left unscaled.
        /// </summary>
        private void Process_ReceiveData_401004(int nReqID)
        {
            List<RQ> rqs = CallBackList.Keys.Where(rqst => rqst.reqID == nReqID).ToList();
            if (rqs.Count > 0)
            {
                string code = rqs[0].code;
                string type = rqs[0].type;

                CODE_CHART cc = new CODE_CHART();

                this.iYuantaAPI.YOA_SetTRInfo("401004", "OutBlock1");
                var rowCount = this.iYuantaAPI.YOA_GetRowCount("401004", "OutBlock1");
                for (int i = 0; i < rowCount; i++)
                {
                    string tempBaseDate = (this.iYuantaAPI.YOA_GetFieldString("basedate", i)).Trim(); //기준일자
                    if (Utils.ATOL(tempBaseDate) > 0)
                    {
                        CODE_INFO ci = new CODE_INFO
                        {
                            datetime = DateTime.ParseExact(tempBaseDate, "yyyyMMdd", null),
                            open = Utils.ATO_PF((this.iYuantaAPI.YOA_GetFieldString("startjuka", i)).Trim(), 2),
                            high = Utils.ATO_PF((this.iYuantaAPI.YOA_GetFieldString("highjuka", i)).Trim(), 2),
                            low = Utils.ATO_PF((this.iYuantaAPI.YOA_GetFieldString("lowjuka", i)).Trim(), 2),
                            close = Utils.ATO_PF((this.iYuantaAPI.YOA_GetFieldString("lastjuka", i)).Trim(), 2),
                            vol = Utils.ATOLL((this.iYuantaAPI.YOA_GetFieldString("volume", i)).Trim()),
                            indicator_vol = Utils.ATOLL((this.iYuantaAPI.YOA_GetFieldString("volume", i)).Trim()),
                            val = Utils.ATOLL((this.iYuantaAPI.YOA_GetFieldString("money", i)).Trim()),
                        };
                        if (i > 0) // 첫번째 제외
                        {
                            cc.SERIES[i - 1].stand = ci.close;
                            cc.SERIES[i - 1].openPer = ((cc.SERIES[i - 1].open - ci.close) / ci.close) * 100;
                            cc.SERIES[i - 1].highPer = ((cc.SERIES[i - 1].high - ci.close) / ci.close) * 100;
                            cc.SERIES[i - 1].lowPer = ((cc.SERIES[i - 1].low - ci.close) / ci.close) * 100;
                            cc.SERIES[i - 1].closePer = ((cc.SERIES[i - 1].close - ci.close) / ci.close) * 100;
                        }
                        cc.SERIES.Add(ci);
                    }
                }
                cc.code = code;
                cc.charttype = type;

                try
                {
                    foreach (RQ rq in rqs)
                    {
                        ICanReceive_YOAData cb = CallBackList[rq];
                        if (cb != null)
                        {
                            cb.CallBack_ReceiveChartData(cc);
                        }
                    }
                }
                catch (Exception ex)
                {
                    Utils.WriteSystemLogToLocal("Exception On Connector_YS - 401004 - CallBack_ReceiveChartData - " + ex.ToString());
                }
            }
        }
        /// <summary>
        /// Same as Process_ReceiveData_401004 on TR 401005, except that volume is multiplied by
        /// 1000.
        /// </summary>
        private void Process_ReceiveData_401005(int nReqID)
        {
            List<RQ> rqs = CallBackList.Keys.Where(rqst => rqst.reqID == nReqID).ToList();
            if (rqs.Count > 0)
            {
                string code = rqs[0].code;
                string type = rqs[0].type;

                CODE_CHART cc = new CODE_CHART();

                this.iYuantaAPI.YOA_SetTRInfo("401005", "OutBlock1");
                var rowCount = this.iYuantaAPI.YOA_GetRowCount("401005", "OutBlock1");
                for (int i = 0; i < rowCount; i++)
                {
                    string tempBaseDate = (this.iYuantaAPI.YOA_GetFieldString("basedate", i)).Trim(); //기준일자
                    if (Utils.ATOL(tempBaseDate) > 0)
                    {
                        CODE_INFO ci = new CODE_INFO
                        {
                            datetime = DateTime.ParseExact(tempBaseDate, "yyyyMMdd", null),
                            open = Utils.ATO_PF((this.iYuantaAPI.YOA_GetFieldString("startjuka", i)).Trim(), 2),
                            high = Utils.ATO_PF((this.iYuantaAPI.YOA_GetFieldString("highjuka", i)).Trim(), 2),
                            low = Utils.ATO_PF((this.iYuantaAPI.YOA_GetFieldString("lowjuka", i)).Trim(), 2),
                            close = Utils.ATO_PF((this.iYuantaAPI.YOA_GetFieldString("lastjuka", i)).Trim(), 2),
                            vol = Utils.ATOLL((this.iYuantaAPI.YOA_GetFieldString("volume", i)).Trim()) * 1000,
                            indicator_vol = Utils.ATOLL((this.iYuantaAPI.YOA_GetFieldString("volume", i)).Trim()) * 1000,
                            val = Utils.ATOLL((this.iYuantaAPI.YOA_GetFieldString("money", i)).Trim()),
                        };
                        if (i > 0) // 첫번째 제외
                        {
                            cc.SERIES[i - 1].stand = ci.close;
                            cc.SERIES[i - 1].openPer = ((cc.SERIES[i - 1].open - ci.close) / ci.close) * 100;
                            cc.SERIES[i - 1].highPer = ((cc.SERIES[i - 1].high - ci.close) / ci.close) * 100;
                            cc.SERIES[i - 1].lowPer = ((cc.SERIES[i - 1].low - ci.close) / ci.close) * 100;
                            cc.SERIES[i - 1].closePer = ((cc.SERIES[i - 1].close - ci.close) / ci.close) * 100;
                        }
                        cc.SERIES.Add(ci);
                    }
                }
                cc.code = code;
                cc.charttype = type;

                try
                {
                    foreach (RQ rq in rqs)
                    {
                        ICanReceive_YOAData cb = CallBackList[rq];
                        if (cb != null)
                        {
                            cb.CallBack_ReceiveChartData(cc);
                        }
                    }
                }
                catch (Exception ex)
                {
                    Utils.WriteSystemLogToLocal("Exception On Connector_YS - 401005 - CallBack_ReceiveChartData - " + ex.ToString());
                }
            }
        }
        /// <summary>
        /// Same as Process_ReceiveData_401005 on TR 401006, with volume × 1000 and money unscaled.
        /// </summary>
        private void Process_ReceiveData_401006(int nReqID)
        {
            List<RQ> rqs = CallBackList.Keys.Where(rqst => rqst.reqID == nReqID).ToList();
            if (rqs.Count > 0)
            {
                string code = rqs[0].code;
                string type = rqs[0].type;

                CODE_CHART cc = new CODE_CHART();

                this.iYuantaAPI.YOA_SetTRInfo("401006", "OutBlock1");
                var rowCount = this.iYuantaAPI.YOA_GetRowCount("401006", "OutBlock1");
                for (int i = 0; i < rowCount; i++)
                {
                    string tempBaseDate = (this.iYuantaAPI.YOA_GetFieldString("basedate", i)).Trim(); //기준일자
                    if (Utils.ATOL(tempBaseDate) > 0)
                    {
                        CODE_INFO ci = new CODE_INFO
                        {
                            datetime = DateTime.ParseExact(tempBaseDate, "yyyyMMdd", null),
                            open = Utils.ATO_PF((this.iYuantaAPI.YOA_GetFieldString("startjuka", i)).Trim(), 2),
                            high = Utils.ATO_PF((this.iYuantaAPI.YOA_GetFieldString("highjuka", i)).Trim(), 2),
                            low = Utils.ATO_PF((this.iYuantaAPI.YOA_GetFieldString("lowjuka", i)).Trim(), 2),
                            close = Utils.ATO_PF((this.iYuantaAPI.YOA_GetFieldString("lastjuka", i)).Trim(), 2),
                            vol = Utils.ATOLL((this.iYuantaAPI.YOA_GetFieldString("volume", i)).Trim()) * 1000,
                            indicator_vol = Utils.ATOLL((this.iYuantaAPI.YOA_GetFieldString("volume", i)).Trim()) * 1000,
                            val = Utils.ATOLL((this.iYuantaAPI.YOA_GetFieldString("money", i)).Trim()),
                        };
                        if (i > 0) // 첫번째 제외
                        {
                            cc.SERIES[i - 1].stand = ci.close;
                            cc.SERIES[i - 1].openPer = ((cc.SERIES[i - 1].open - ci.close) / ci.close) * 100;
                            cc.SERIES[i - 1].highPer = ((cc.SERIES[i - 1].high - ci.close) / ci.close) * 100;
                            cc.SERIES[i - 1].lowPer = ((cc.SERIES[i - 1].low - ci.close) / ci.close) * 100;
                            cc.SERIES[i - 1].closePer = ((cc.SERIES[i - 1].close - ci.close) / ci.close) * 100;
                        }
                        cc.SERIES.Add(ci);
                    }
                }
                cc.code = code;
                cc.charttype = type;

                try
                {
                    foreach (RQ rq in rqs)
                    {
                        ICanReceive_YOAData cb = CallBackList[rq];
                        if (cb != null)
                        {
                            cb.CallBack_ReceiveChartData(cc);
                        }
                    }
                }
                catch (Exception ex)
                {
                    Utils.WriteSystemLogToLocal("Exception On Connector_YS - 401006 - CallBack_ReceiveChartData - " + ex.ToString());
                }
            }
        }
        #endregion
        #endregion
        /// <summary>
        /// Returns "" for null; otherwise removes every "i" and returns whatever name the API
        /// lookup gives for the remaining code.
        /// </summary>
        public String GetCodeName(string code)
        {
            if (code == null) return "";
            string _code = code;
            if (_code.Contains("i")) _code = _code.Replace("i", "");
            string result = this.iYuantaAPI.YOA_GetCodeInfo(YSDefs.MARKET_TYPE_INTERNAL, YSDefs.CODE_INFO_NAME, _code);
            return result;
        }
        /// <summary>
        /// "1" gives "KOSPI", "11" gives "KOSDAQ" and any other lookup result an empty string;
        /// unlike GetCodeName there is no null check, so a null code throws at Contains.
        /// </summary>
        public string GetMarketType(string code)
        {
            string _code = code;
            if (_code.Contains("i")) _code = _code.Replace("i", "");
            string kind = this.iYuantaAPI.YOA_GetCodeInfo(YSDefs.MARKET_TYPE_INTERNAL, YSDefs.CODE_INFO_JANG_GUBUN, _code);
            if (kind == "1") return "KOSPI";
            else if (kind == "11") return "KOSDAQ";
            return "";
        }
    }
}
