/*
 * Wraps a hosted ActiveX trading agent: registers and creates the control, sends TR requests,
 * parses their replies and real-time feeds, and hands the results to requesters through
 * ICanReceive_YOAData callbacks. Queued requests go through RequestY into two lists that one
 * thread-pool loop drains, priority list first; a send result of zero or less puts the item back
 * at the end of its list. Each send stores its request id in RQSetter with the requester and keys,
 * and OnGetTranData finds that entry by id and picks a parser by TR code. Real-time subscriptions
 * are counted per hashed (type, key) pair in RQSetter. Init must run before any other call,
 * because every request uses the control it creates.
 */
using AxChampionCommAgentLib;
using CommonControlLibrary;
using renrirel.Connect.GarneriaAPI;
using renrirel.Libs;
using renrirel.Page;
using renrirel.Structs;
using renrirel.GarneriaAPI.Data;
using Microsoft.CSharp.RuntimeBinder;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace renrirel.GarneriaAPI
{
    /// <summary>
    /// Holds the agent control, the request queues, the master and account lists bound to grids,
    /// and the login and version state. Requesters are plain objects, and results reach them only
    /// when they implement ICanReceive_YOAData. TR replies and real-time data come back through the
    /// control's events, not through return values.
    /// </summary>
    public class YConnect
    {

        /// <summary>
        /// Win32 lookup of a top-level window. RunVersionCheckProcess calls it with a null class so
        /// that only the title is matched, and treats a result of 0 as not found.
        /// </summary>
        [DllImport("user32.dll", EntryPoint = "FindWindow")]
        static extern int FindWindow(string lpClassName, string lpWindowName);

        #region REQ/REAL Func And...
        /// <summary>
        /// Only enqueues the request; the send happens later on the queue thread, so the return
        /// says nothing about success. The subkey array is read by position in RunQueue: CHART and
        /// ICHART need the chart type and tick in slots 0 and 1 plus an optional DateTime start in
        /// slot 2, and ORDER_POS_CNT_ASK needs a price in slot 0.
        /// </summary>
        public void RequestY(YREQTYPE yType, object o, string key, string nextkey = "", bool first = false, params object[] subkey)
        {
            YREQ yreq = new YREQ()
            {
                yType = yType,
                o = o,
                key = key,
                nextkey = nextkey,
                first = first,
                subkey = subkey
            };
            // Priority items are all sent before any normal item. OnGetData_CheList and
            // OnGetData_JanList ask for their follow-up pages with first set to true, so a
            // multi-page account list is finished before other queued requests are sent.
            if (first == true)
            {
                lock (_FIRST_QUE_YREQS)
                {
                    _FIRST_QUE_YREQS.Add(yreq);
                }
            }
            else
            {
                lock (_QUE_YREQS)
                {
                    _QUE_YREQS.Add(yreq);
                }
            }
            // Starts the worker lazily on the first request; later calls only add to a list, and
            // the running loop picks the new item up on its next turn.
            if (isStartQueue == false)
                RunQueue();
        }
        /// <summary>
        /// Set to true by RunQueue and never set back in this class, so RequestY starts the worker
        /// at most once.
        /// </summary>
        bool isStartQueue = false;
        /// <summary>
        /// Normal-priority requests, in arrival order. Each access that adds or removes an item
        /// locks the list itself.
        /// </summary>
        List<YREQ> _QUE_YREQS = new List<YREQ>();
        /// <summary>
        /// High-priority requests. RunQueue always takes from this list while it has items, and
        /// failed priority items are put back here.
        /// </summary>
        List<YREQ> _FIRST_QUE_YREQS = new List<YREQ>();
        /// <summary>
        /// Starts the single loop that sends queued requests one by one. The loop runs on a pool
        /// thread until the main window's cancellation token is cancelled, so the window's
        /// CancelTokenSource must exist before the first request is queued.
        /// </summary>
        public void RunQueue()
        {
            isStartQueue = true;
            // The token is passed as the work item's state argument and cast back inside, so the
            // loop sees the same token the main window cancels.
            ThreadPool.QueueUserWorkItem(new WaitCallback((object obj) =>
            {
                CancellationToken cancel = (CancellationToken)obj;
                // While both queues are empty the loop sleeps a millisecond a turn; after it has
                // sent an item it pauses 11 ms.
                while (!cancel.IsCancellationRequested)
                {
                    //큐를 확인하고, 하나씩 꺼내서 보냄.
                    if (_FIRST_QUE_YREQS.Count > 0 || _QUE_YREQS.Count > 0)
                    {
                        // Takes the head of the priority list if it has items, otherwise the head
                        // of the normal list. Each list's own lock is held only for the
                        // read-and-remove, so RequestY can add items in between.
                        YREQ currQue = null;
                        if (_FIRST_QUE_YREQS.Count > 0)
                        {
                            lock (_FIRST_QUE_YREQS)
                            {
                                currQue = _FIRST_QUE_YREQS[0];
                                _FIRST_QUE_YREQS.RemoveAt(0);
                            }
                        }
                        else
                        {
                            lock (_QUE_YREQS)
                            {
                                currQue = _QUE_YREQS[0];
                                _QUE_YREQS.RemoveAt(0);
                            }
                        }

                        // Copies the request fields into locals so the switch below reads one
                        // snapshot. currQue itself is kept for the case where the send fails and
                        // must be queued again.
                        YREQTYPE yType = currQue.yType;
                        object o = currQue.o;
                        string key = currQue.key;
                        string nextkey = currQue.nextkey;
                        // The subkeys are copied into a fresh array of the same length; slots are
                        // read by index below and a missing slot throws inside the try.
                        object[] subkeys = new object[currQue.subkey.Length];
                        Array.Copy(currQue.subkey, subkeys, currQue.subkey.Length);

                        // Starts at -1 so that a case that sets nothing counts as a failure below.
                        int res = -1;
                        try
                        {
                            // Each Request_ method returns the control's RequestTran result, and
                            // that result decides below whether the item is queued again.
                            switch (yType)
                            {
                                case YREQTYPE.INFO:
                                    res = Request_Info(key, o);
                                    break;
                                case YREQTYPE.PRICE:
                                    res = Request_Price(key, o);
                                    break;
                                case YREQTYPE.HOGA:
                                    res = Request_Hoga(key, o);
                                    break;
                                case YREQTYPE.CHE:
                                    res = Request_Che(key, o);
                                    break;
                                case YREQTYPE.SUPPLY:
                                    res = Request_Supply(key, o);
                                    break;
                                case YREQTYPE.CHART:
                                    // The dynamic casts bind at run time to Request_Chart(string,
                                    // object, string, string, DateTime, string). A slot of the
                                    // wrong type fails binding with RuntimeBinderException, and
                                    // fewer than two subkeys gives IndexOutOfRangeException; both
                                    // land in the catch below. Without a third subkey the chart
                                    // starts from the current date.
                                    res = Request_Chart(key, o, (dynamic)subkeys[0], (dynamic)subkeys[1], subkeys.Length > 2 ? (dynamic)subkeys[2] : DateTime.Now, nextkey);
                                    break;
                                case YREQTYPE.ICHART:
                                    res = Request_iChart(key, o, (dynamic)subkeys[0], (dynamic)subkeys[1], subkeys.Length > 2 ? (dynamic)subkeys[2] : DateTime.Now, nextkey);
                                    break;
                                case YREQTYPE.ACCOUNT_CHE:
                                    // Account list requests pass the continuation key kept with
                                    // the item; an empty key marks the first page and clears the
                                    // bound lists.
                                    res = Request_CheList(o, nextkey);
                                    break;
                                case YREQTYPE.ACCOUNT_JAN:
                                    res = Request_JanList(o, nextkey);
                                    break;
                                case YREQTYPE.ORDER_POS_CNT_ASK:
                                    // The price in slot 0 must convert to double, because
                                    // Request_PossibleAsk takes a double price.
                                    res = Request_PossibleAsk(o, key, (dynamic)subkeys[0]);
                                    break;
                                case YREQTYPE.ORDER_POS_CNT_BID:
                                    res = Request_PossibleBid(o, key);
                                    break;
                                default:
                                    return;
                            }
                        }
                        catch (Exception e)
                        {
                            // An exception is written to the console and the item is not queued
                            // again. The continue also skips the 11 ms pause below, so the next
                            // item follows at once.
                            Console.WriteLine(e.ToString());
                            continue;
                        }

                        // A result of zero or less counts as failure: a message is logged and the
                        // same item is appended to the end of its own list. There is no retry
                        // count, so an item that keeps failing is sent again after every other
                        // item already queued in that list.
                        if (res <= 0)
                        {
                            mainWindow.WRITE_LOG(LOG_CATEGORY.SYSTEM, "서비스 요청을 실패했습니다. 다시 시도합니다. 인터넷속도를 확인해주세요.");
                            // The item goes back to the list it came from, so a priority item
                            // keeps its priority on retry.
                            if (currQue.first == true)
                            {
                                lock (_FIRST_QUE_YREQS)
                                {
                                    _FIRST_QUE_YREQS.Add(currQue);
                                }
                            }
                            else
                            {
                                lock (_QUE_YREQS)
                                {
                                    _QUE_YREQS.Add(currQue);
                                }
                            }
                        }
                        // Spaces consecutive sends about 11 ms apart. A plain sleep: this is a worker
                        // thread, and pumping window events here (Utils.Delay) takes events the UI
                        // thread waits for under Mono's X11 driver, which then hangs it.
                        Thread.Sleep(11);
                    }
                    else Thread.Sleep(1);
                }
                // Reached only when the token has been cancelled.
                Console.WriteLine("[경고] 큐스레드 종료");
            }), mainWindow.CancelTokenSource.Token);
        }

        #endregion
        /// <summary>
        /// The main form. This class uses it to write logs, to run list changes and callbacks on
        /// the UI thread through Invoke, for its cancellation token and title, and to report login,
        /// logout and version progress.
        /// </summary>
        Main mainWindow;
        /// <summary>
        /// Only stores the window. The agent control is created in Init, so until Init has run
        /// every request, registration or login call here dereferences a null control.
        /// </summary>
        public YConnect(Main mainWindow)
        {
            this.mainWindow = mainWindow;
        }

        /// <summary>
        /// Registers the OCX, then builds the control, loads its state from Main's resources and
        /// wires its events. When registration reports failure a message box is shown and the
        /// control stays null.
        /// </summary>
        public void Init()
        {
            // The path is relative, so regsvr32 resolves it against its working directory, which
            // is this process's current directory.
            if (RegisterDLL(@"EugeneFN\ChampionOPENAPI\ChampionCommAgent.ocx"))
            {
                Utils.WriteSystemLogToLocal("레지스터 등록완료");
                // The order matters: the control is created and put into BeginInit before its
                // state and handlers are set, and EndInit is called last, after all four handlers
                // are attached.
                axChampionCommAgent1 = new AxChampionCommAgent();
                axChampionCommAgent1.CreateControl();
                axChampionCommAgent1.BeginInit();
                ComponentResourceManager resources = new ComponentResourceManager(mainWindow.GetType());
                axChampionCommAgent1.Enabled = true;
                axChampionCommAgent1.Name = "axChampionCommAgent1";
                // The saved control state is read from a resource named
                // axChampionCommAgent1.OcxState in the resources of Main's type, so Main's
                // resource file must hold that entry.
                axChampionCommAgent1.OcxState = (System.Windows.Forms.AxHost.State)resources.GetObject("axChampionCommAgent1.OcxState");
                // Four events are wired: TR replies to OnGetTranData, FID data to an empty
                // handler, real-time packets to OnGetRealData, and agent notices to
                // OnAgentEventHandler.
                axChampionCommAgent1.OnGetTranData += new _DChampionCommAgentEvents_OnGetTranDataEventHandler(axChampionCommAgent1_OnGetTranData);
                axChampionCommAgent1.OnGetFidData += new _DChampionCommAgentEvents_OnGetFidDataEventHandler(axChampionCommAgent1_OnGetFidData);
                axChampionCommAgent1.OnGetRealData += new _DChampionCommAgentEvents_OnGetRealDataEventHandler(axChampionCommAgent1_OnGetRealData);
                axChampionCommAgent1.OnAgentEventHandler += new _DChampionCommAgentEvents_OnAgentEventHandlerEventHandler(axChampionCommAgent1_OnAgentEventHandler);
                axChampionCommAgent1.EndInit();
            }
            else
            {
                MessageBox.Show("Register Dll Error");
            }
        }

        #region Utils
        /// <summary>
        /// Version number handed to CommLoginPartner at login. Zero means none yet; CheckWndProc
        /// sets it from a window message and SetLogIn overwrites it from the version file.
        /// </summary>
        int g_nVersionCheck = 0;
        /// <summary>
        /// Runs regsvr32 in silent mode without a window and waits for it to exit. It returns true
        /// whenever the process started and ended, whatever its exit code; only an exception, such
        /// as regsvr32 failing to start, gives false.
        /// </summary>
        public static bool RegisterDLL(string dllPath)
        {
            try
            {
                // The path is quoted so that a path with spaces reaches regsvr32 as one argument,
                // for example /s "a b\c.ocx".
                string args = "/s \"" + dllPath + "\"";
                Process proc = new Process();
                proc.StartInfo.FileName = "regsvr32.exe";
                proc.StartInfo.Arguments = args;
                proc.StartInfo.UseShellExecute = false;
                proc.StartInfo.CreateNoWindow = true;
                proc.StartInfo.RedirectStandardOutput = true;
                proc.Start();
                // Blocks the calling thread until registration ends, so Init creates the control
                // only after the OCX has been registered.
                proc.WaitForExit();
                proc.Close();
                return true;
            }
            catch (Exception)
            { }
            return false;
        }
        /// <summary>
        /// Must be fed every message from Main's window procedure. It reacts only to message id
        /// 7422, stores the version the first time a valid one arrives, and then tells the main
        /// window. Any exception here is shown in a message box instead of escaping the window
        /// procedure.
        /// </summary>
        public void CheckWndProc(ref Message m)
        {
            try
            {
                if (m.Msg == 7422)
                {
                    // Once a nonzero version is held, later messages are ignored, so
                    // CompletedVersion runs at most once while the value stays set.
                    if (g_nVersionCheck != 0)
                        return;
                    // WParam counts only when LParam is 1; any other LParam resets the value to 0,
                    // which keeps SetVersion waiting.
                    if ((int)m.LParam == 1)
                        g_nVersionCheck = (int)m.WParam;
                    else
                        g_nVersionCheck = 0;
                    // Only a positive value notifies the window. Example: WParam -1 with LParam 1
                    // stores -1, so SetVersion's wait ends, but CompletedVersion is not called,
                    // and later messages are ignored because the value is nonzero.
                    if (g_nVersionCheck > 0)
                    {
                        mainWindow.CompletedVersion();
                    }
                }
            }
            catch (Exception e) { MessageBox.Show(e.Message); }
        }
        /// <summary>
        /// Opens a web page through the shell, which hands it to the default browser.
        /// </summary>
        public void RunExploreForReqUsingApi()
        {
            Process.Start("https://www.eugenefn.com/opapi/opapi100.do");
        }
        /// <summary>
        /// Starts the version program with the main window's handle in its arguments. When no
        /// window matches the title, a message box is shown and nothing is started.
        /// </summary>
        private void RunVersionCheckProcess(string file)
        {
            ProcessStartInfo startInfo = new ProcessStartInfo();
            startInfo.FileName = file;
            // Matches by window title alone, so Main's Text must be set and unique while this
            // runs.
            int f = FindWindow(null, this.mainWindow.Text);
            if (f > 0)
            {
                // Arguments end up as the program path followed by a slash and the handle.
                // Example: path C:\app\v.exe and handle 655360 give the arguments "C:\app\v.exe
                // /655360".
                file += @" /" + f.ToString();
                startInfo.Arguments = file;
                Process.Start(startInfo);
            }
            else
            {
                MessageBox.Show("유진 API 버전체크모듈에 필요한 본프로그램 핸들입력이 잘못되었습니다.");
            }
        }
        /// <summary>
        /// Builds the version program's path from the startup folder with backslashes and hands it
        /// to RunVersionCheckProcess.
        /// </summary>
        public void RunVersion()
        {
            string filePath = Application.StartupPath + @"\EugeneFN\ChampionOPENAPI\ChampionOpenAPIVersionProcess.exe";
            this.RunVersionCheckProcess(filePath);
        }
        #endregion

        /// <summary>
        /// Upper-cased login id, set only after a successful login. AccRealRegister uses it as the
        /// real-time key and SetLogOut uses it to log out; it is empty while logged out.
        /// </summary>
        string g_sLoginId = "";
        /// <summary>
        /// True after a successful login. SendNewOrder and SendOldOrder refuse to send without it,
        /// and SetLogOut does nothing to the session without it.
        /// </summary>
        bool g_bLoginYN = false;

        #region TR Name
        /// <summary>
        /// TR codes. Requests send them to the control, and OnGetTranData compares each reply's
        /// code with them in turn to pick the parser, so every code here must be distinct.
        /// </summary>
        string g_sTrcode_Info = "stmst2";
        string g_sTrcode_Price = "stscur";
        string g_sTrcode_Hoga = "stpbid";
        string g_sTrcode_Supply = "dnewjtu";
        string g_sTrcode_Che = "msvstbid";

        string g_sTrcode_ChkAccPw = "OAC0424Q";
        string g_sTrcode_Chart = "msvctstk";
        string g_sTrcode_iChart = "msvctup";
        string g_sTrcode_BSOrder = "OTD1101U";
        string g_sTrcode_MCOrder = "OTD1102U";
        string g_sTrcode_CheList = "OTD4105Q";
        string g_sTrcode_JanList = "OTD3108Q";
        /// <summary>
        /// Continuation keys of the balance and fill list sequences. An empty key means the current
        /// reply belongs to a first-page request.
        /// </summary>
        string g_sNextKey_Jan = "";
        string g_sNextKey_Che = "";

        string g_sTrcode_PossibleAsk = "OTD3308Q";
        string g_sTrcode_PossibleBid = "OTD3211Q";

        /// <summary>
        /// Summary amounts from the last balance reply; every balance page overwrites them, and
        /// OnGetData_JanList copies them into its YS_JAN result.
        /// </summary>
        public long TotalAsset = 0;
        public long D1Asset = 0;
        public long D2Asset = 0;
        public long PossibleAsset = 0;


        #endregion

        #region AccountEqTime
        /// <summary>
        /// Account number, password and name used by every account and order request at the time it
        /// is sent, not when it was queued; other code must set them first.
        /// </summary>
        public string _UseAccount;
        public string _UseAccountPassword;
        public string _UseAccountName;
        internal bool _bLoginedOnAccPw = false;
        #endregion
        #region COMParts
        /// <summary>
        /// The agent control created in Init. Every request, field read and registration in this
        /// class goes through it.
        /// </summary>
        private AxChampionCommAgent axChampionCommAgent1;
        #endregion
        #region DATA - 마스터,업종,잔고,체결,미체결
        /// <summary>
        /// Order numbers read from this client's own order replies. WriteOrderLog compares each
        /// order number against this list to choose the log title.
        /// </summary>
        public List<string> _AllOrderNo { get; set; } = new List<string>(); //모든 주문번호
        /// <summary>
        /// Stock master from the stock code file. The market, name and reference-price lookups scan
        /// it in order and use the first match.
        /// </summary>
        public SortableBindingList<Master> _Masters = new SortableBindingList<Master>();
        /// <summary>
        /// Sector master built from two code files, with market 2 or 1 depending on the file.
        /// GetMarketType and GetCodeName fall back to it when a code is not in the stock master.
        /// </summary>
        public SortableBindingList<Master> _iMasters = new SortableBindingList<Master>();
        /// <summary>
        /// Balance rows. SetJanGrid binds a grid to this list, so clearing it on the first page is
        /// done through the UI thread.
        /// </summary>
        public SortableBindingList<JanBlock> _Jans = new SortableBindingList<JanBlock>();
        public SortableBindingList<CheBlock> _Ches = new SortableBindingList<CheBlock>();
        public SortableBindingList<MicheBlock> _Miches = new SortableBindingList<MicheBlock>();
        /// <summary>
        /// Stays null until SetAccountInfos finds at least one account. SetLogIn waits for it to
        /// become non-null before moving to the next step.
        /// </summary>
        public List<AccountInfo> ACCOUNT_LIST = null;
        /// <summary>
        /// Codes seen in real-time price packets. It is created on first use and locked whenever a
        /// code is added.
        /// </summary>
        List<string> _realList;
        /// <summary>
        /// Nine zeros put in front of three-character sector codes. Example: "001" becomes
        /// "000000000001" for the control. OnGetData_Info and RealParsing_iPrice remove it again to
        /// get the short code.
        /// </summary>
        private static string FILLZERO = "000000000";
        #endregion

        #region System Callback Override     
        /// <summary>
        /// Returns the live list, not a copy, so callers see later reloads and must not change it
        /// while a lookup runs.
        /// </summary>
        internal SortableBindingList<Master> GetMaster()
        {
            return _Masters;
        }
        internal SortableBindingList<Master> GetiMaster()
        {
            return _iMasters;
        }
        /// <summary>
        /// Rebuilds the stock master from a fixed-width text file read in the system's default ANSI
        /// encoding. Any exception, such as a missing file or a line whose trimmed length is under
        /// 144 so that the name length is negative, ends the load without a log, keeping the rows
        /// added so far.
        /// </summary>
        public void LoadMaster()
        {
            string file = Application.StartupPath + @"\EugeneFN\ChampionOPENAPI\mst\stkcode.cod";
            try
            {
                _Masters.Clear();
                // Codes whose sixth character is one of these are skipped; the next check then
                // keeps only codes whose sixth character is '0'.
                char[] excludeFlags = { '5', '7', '9', 'K', 'L' };

                using (StreamReader sr = new StreamReader(file, Encoding.Default))
                {
                    string line = "";
                    while ((line = sr.ReadLine()) != null)
                    {
                        // Lines shorter than 138 characters are skipped, because the fields are
                        // cut at fixed distances from the end of the line.
                        if (line.Length < 138)
                            continue;
                        string scode = line.Substring(0, 6);
                        if (excludeFlags.Contains(scode.Last()))
                            continue;
                        if (scode.Last() != '0')
                            continue;

                        // Offsets count back from the end of the trimmed line. Example: trimmed
                        // length 170 gives a name from index 6 with length 26, the market
                        // character at index 32 and the ten-character reference price at index 70.
                        string codename = line.Substring(6, line.Trim().Length - 138 - 6);
                        string market = line.Substring(line.Trim().Length - 138, 1);
                        string standPriceS = line.Substring(line.Trim().Length - 100, 10);
                        Master m = new Master();
                        m.code = scode.Trim();
                        m.codename = codename.Trim();
                        m.market = Utils.ToInt(market);
                        m.stand = Utils.ToDouble(standPriceS);
                        _Masters.Add(m);
                    }
                }
                mainWindow.WRITE_LOG(LOG_CATEGORY.SYSTEM, "주식 마스터 로드 완료");
            }
            catch { }
        }
        /// <summary>
        /// Rebuilds the sector master from two files, each line a three-character code followed by
        /// a name. Any exception ends the load without a log.
        /// </summary>
        public void LoadiMaster()
        {
            string file = Application.StartupPath + @"\EugeneFN\ChampionOPENAPI\mst\kspicode.cod";
            string file2 = Application.StartupPath + @"\EugeneFN\ChampionOPENAPI\mst\ksdicode.cod";

            try
            {
                _iMasters.Clear();
                // The second file is read first and tagged market 2, then the first file with
                // market 1. A code present in both therefore yields market 2 from First() lookups.
                using (StreamReader sr = new StreamReader(file2, Encoding.Default))
                {
                    string line = "";
                    while ((line = sr.ReadLine()) != null)
                    {
                        if (line.Length < 3)
                            continue;

                        // Example: the line "001Sample" gives code "001" and name "Sample"; lines
                        // under three characters are skipped.
                        string scode = line.Substring(0, 3);
                        string codename = line.Substring(3, line.Length - 3);
                        Master m = new Master();
                        m.code = scode.Trim();
                        m.codename = codename.Trim();
                        m.market = 2;
                        _iMasters.Add(m);
                    }
                }

                using (StreamReader sr = new StreamReader(file, Encoding.Default))
                {
                    string line = "";
                    while ((line = sr.ReadLine()) != null)
                    {
                        if (line.Length < 3)
                            continue;

                        string scode = line.Substring(0, 3);
                        string codename = line.Substring(3, line.Length - 3);
                        Master m = new Master();
                        m.code = scode.Trim();
                        m.codename = codename.Trim();
                        m.market = 1;
                        _iMasters.Add(m);
                    }
                }
                mainWindow.WRITE_LOG(LOG_CATEGORY.SYSTEM, "업종 마스터 로드 완료");
            }
            catch { }
        }
        /// <summary>
        /// Subscribes to fill and balance notices for the logged-in id, so it must run after
        /// SetLogIn succeeds. A negative result is only left out of the log; nothing is retried or
        /// recorded in RQSetter.
        /// </summary>
        public void AccRealRegister()
        {
            int res_chegyeol = axChampionCommAgent1.RegisterReal((short)REALTYPE.CHE, g_sLoginId);
            int res_janyeol = axChampionCommAgent1.RegisterReal((short)REALTYPE.JAN, g_sLoginId);

            if (res_chegyeol >= 0)
            {
                mainWindow.WRITE_LOG(LOG_CATEGORY.SYSTEM, "체결통보 등록");
            }
            if (res_janyeol >= 0)
            {
                mainWindow.WRITE_LOG(LOG_CATEGORY.SYSTEM, "잔고통보 등록");
            }
        }
        /// <summary>
        /// 실시간 등록, ***중복체크는 Setter에서 체크함.***
        /// </summary>
        /// <param name="realType"></param>
        /// <param name="key"></param>
        /// <param name="o"></param>
        public void RealRegister(REALTYPE realType, string key, object o)
        {
            // The hash uses the key as passed, while the control receives the padded key;
            // RealUnRegister hashes the same way, so both must get the same short key.
            ulong hashCode = RQSetter.GetHash(realType, key);

            // The control is asked only for the first subscriber of a hash; later subscribers are
            // only added to the list kept under that hash.
            if (!RQSetter.ContainsKeyReal(hashCode))
            {
                string realKey = key;
                // Three-character sector codes get the nine-zero prefix; six-character stock codes
                // are sent unchanged.
                if (realKey.Length == 3)
                    realKey = FILLZERO + key;
                int res = axChampionCommAgent1.RegisterReal((short)realType, realKey);
                if (res < 0)
                    Utils.WriteSystemLogToLocal(string.Format("실시간 등록 실패 : {0} {1}", realType, realKey));
                // The hash entry is created whatever the control returned, so a later call for the
                // same key only adds a subscriber and does not try to register again.
                RQSetter.AddReal(hashCode, new List<object>());
            }
            // The same object is added once per hash; repeated calls by one subscriber leave one
            // entry.
            if (!RQSetter.GetRealSubscriber(hashCode).Contains(o))
            {
                RQSetter.GetRealSubscriber(hashCode).Add(o);
            }
        }
        /// <summary>
        /// Removes one subscriber and unregisters from the control when none remain. A hash that
        /// was never registered returns at once.
        /// </summary>
        public void RealUnRegister(REALTYPE realType, string key, object o)
        {
            ulong hashCode = RQSetter.GetHash(realType, key);
            if (!RQSetter.ContainsKeyReal(hashCode))
                return;
            List<object> objs = RQSetter.GetRealSubscriber(hashCode);
            if (objs.Contains(o))
                objs.Remove(o);

            objs = RQSetter.GetRealSubscriber(hashCode);
            // Only an empty subscriber list unregisters the feed; other subscribers keep it open.
            if (objs.Count == 0)
            {
                string realKey = key;
                if (realKey.Length == 3)
                    realKey = FILLZERO + key;
                int res = axChampionCommAgent1.UnRegisterReal((short)realType, realKey);
                if (res < 0)
                    Utils.WriteSystemLogToLocal(string.Format("실시간 해제 실패 : {0} {1}", realType, realKey));
                // The hash entry is removed only when the control accepts the unregistration. On
                // failure the empty entry stays, and a later RealRegister for the key adds to it
                // without asking the control again.
                if (res >= 0)
                {
                    RQSetter.RemoveReal(hashCode);
                }
            }
        }

        /// <summary>
        /// Binds the grid straight to the live order list, so changes to the list show in the grid.
        /// </summary>
        internal void SetMicheGrid(DataGridView dataGridView1)
        {
            SetDefaultAccountGrid(dataGridView1);
            dataGridView1.DataSource = _Miches;
        }
        internal void SetCheGrid(DataGridView dataGridView1)
        {
            SetDefaultAccountGrid(dataGridView1);
            dataGridView1.DataSource = _Ches;
        }
        internal void SetJanGrid(DataGridView dataGridView1)
        {
            SetDefaultAccountGrid(dataGridView1);
            dataGridView1.DataSource = _Jans;
        }
        /// <summary>
        /// Shared grid setup. Columns are not generated from the data, so each grid needs its own
        /// columns defined with matching property names.
        /// </summary>
        private void SetDefaultAccountGrid(DataGridView dataGridView1)
        {
            dataGridView1.Font = new Font("맑은 고딕", 7);
            dataGridView1.AutoGenerateColumns = false;
            dataGridView1.AllowUserToDeleteRows = false;
            dataGridView1.AllowUserToAddRows = false;
            dataGridView1.AllowUserToResizeRows = false;
            // DoubleBuffered is a protected property of Control, so it is set through reflection
            // with non-public binding flags.
            dataGridView1.GetType().GetProperty("DoubleBuffered",
                                    System.Reflection.BindingFlags.Instance |
                                    System.Reflection.BindingFlags.NonPublic).SetValue(dataGridView1, true, null);
        }
        /// <summary>
        /// Picks a parser by the packet's real-time type id. Each parser reads the current packet's
        /// fields from the control, and a type not listed is only logged.
        /// </summary>
        private void axChampionCommAgent1_OnGetRealData(object sender, _DChampionCommAgentEvents_OnGetRealDataEvent e)
        {
            switch (e.nPBID)
            {
                case (int)REALTYPE.INDEX: //주식 현재가
                    RealParsing_Price();
                    break;
                case (int)REALTYPE.PRICE: //호가 
                    RealParsing_Hoga();
                    break;
                //업종 지수
                case (int)REALTYPE.CODE:
                    RealParsing_iPrice();
                    break;
                //체결정보
                case (int)REALTYPE.CHE:
                    RealParsing_Che();
                    break;
                case (int)REALTYPE.JAN:
                    RealParsing_Jan();
                    break;
                default:
                    mainWindow.WRITE_LOG(LOG_CATEGORY.SYSTEM, string.Format("정의하지않은 실시간 수신 : {0}", e.nPBID));
                    break;
            }
        }

        #region Utils        
        /// <summary>
        /// Market of the first stock-master row with this code, or 1 when none matches, so unknown
        /// codes and sector codes are treated as market 1.
        /// </summary>
        internal int GetMarketGubun(string code)
        {
            Master[] fine = _Masters.Where(x => x.code == code).ToArray();
            if (fine.Length > 0)
            {
                return fine.First().market;
            }
            return 1;
        }   
        /// <summary>
        /// Returns "01" for market 1, "02" for any other market value, and an empty string when the
        /// code is not in the stock master.
        /// </summary>
        internal string GetMarketGubunS(string code)
        {
            Master[] fine = _Masters.Where(x => x.code == code).ToArray();
            if (fine.Length > 0)
            {
                if (fine.First().market == 1)
                    return "01";

                return "02";
            }
            return "";
        }
        /// <summary>
        /// Looks in the stock master and then in the sector master. Market 1 maps to the first
        /// label and any other value to the second; a code in neither gives an empty string.
        /// </summary>
        internal string GetMarketType(string code)
        {
            Master[] fine = _Masters.Where(x => x.code == code).ToArray();
            if (fine.Length > 0)
            {
                if (fine.First().market == 1)
                    return "KOSPI";

                return "KOSDAQ";
            }

            fine = _iMasters.Where(x => x.code == code).ToArray();
            if (fine.Length > 0)
            {
                if (fine.First().market == 1)
                    return "KOSPI";

                return "KOSDAQ";
            }
            return "";
        }
        /// <summary>
        /// Name from the stock master, else from the sector master, else an empty string.
        /// </summary>
        internal string GetCodeName(string code)
        {
            Master[] fine = _Masters.Where(x => x.code == code).ToArray();
            if (fine.Length > 0)
            {
                return fine.First().codename;
            }
            fine = _iMasters.Where(x => x.code == code).ToArray();
            if (fine.Length > 0)
            {
                return fine.First().codename;
            }
            return "";
        }
        #endregion        
        /// <summary>
        /// Turns one order or fill notice into a YS_REALCHE and hands it to subscribers. Every
        /// field is read from the control before Task.Run, and the task works only on the captured
        /// locals.
        /// </summary>
        private void RealParsing_Che()
        {
            short realnumber = (short)REALTYPE.CHE;


            // KEY2 is later used as the subscriber key for this notice, and ACCNO is the account
            // stored in the result.
            string CONNCHK = axChampionCommAgent1.GetRealOutputData(realnumber, "CONNCHK").Trim();
            string TYPE = axChampionCommAgent1.GetRealOutputData(realnumber, "TYPE").Trim();
            string GUBUN = axChampionCommAgent1.GetRealOutputData(realnumber, "GUBUN").Trim();
            string KEY1 = axChampionCommAgent1.GetRealOutputData(realnumber, "KEY1").Trim();
            string accNumber = KEY1;
            string KEY2 = axChampionCommAgent1.GetRealOutputData(realnumber, "KEY2").Trim();
            string realKey = KEY2;
            string LINESEQ = axChampionCommAgent1.GetRealOutputData(realnumber, "LINESEQ").Trim();
            string JCGB = axChampionCommAgent1.GetRealOutputData(realnumber, "JCGB").Trim();

            // Order kind from JCGB: "11" gives the modify value, "12" the cancel value, anything
            // else 1 for a new order.
            int modcan = 1;
            if (JCGB == "11")
                modcan = (int)ORDER_MODCAN.정정;
            else if (JCGB == "12")
                modcan = (int)ORDER_MODCAN.취소;

            string strACCNO = axChampionCommAgent1.GetRealOutputData(realnumber, "ACCNO").Trim();
            // Leading zeros are removed from order numbers. Example: "0000123" becomes "123", and
            // an all-zero value becomes empty.
            string strORDERNO = axChampionCommAgent1.GetRealOutputData(realnumber, "ORDERNO").Trim().TrimStart('0');
            string ADMINNUM = axChampionCommAgent1.GetRealOutputData(realnumber, "ADMINNUM").Trim();
            string EXPCODE = axChampionCommAgent1.GetRealOutputData(realnumber, "EXPCODE").Trim();
            // The control converts EXPCODE to the short code stored in the result.
            string shcode = axChampionCommAgent1.GetShCode(EXPCODE);
            string ORDGB = axChampionCommAgent1.GetRealOutputData(realnumber, "ORDGB").Trim();
            string ORDST = axChampionCommAgent1.GetRealOutputData(realnumber, "ORDST").Trim();
            // OAT marks the notice as accepted ('A') or filled ('T'). For a new order, state "25"
            // means accepted and "21" filled; any other state leaves a blank.
            char OAT = ' ';
            if (modcan == 1)
            {
                if (ORDST == "25")//접수
                    OAT = 'A';
                else if (ORDST == "21")//체결
                    OAT = 'T';
            }
            else
            {
                // For a modify or cancel, states "23" and "22" mean accepted. A fill (state "21")
                // is reported as an ordinary fill by resetting modcan to 1. Example: JCGB "12"
                // with ORDST "21" gives OAT 'T' and modcan 1.
                if (ORDST == "23" || ORDST == "22")//접수
                    OAT = 'A';
                else if (ORDST == "21")//체결
                {
                    OAT = 'T';
                    modcan = 1;
                }
                else
                    OAT = ' ';
            }
            // Notices with any other state are dropped here, before the remaining fields are read.
            if (OAT == ' ')
                return;

            string strHNAME = axChampionCommAgent1.GetRealOutputData(realnumber, "HNAME").Trim();
            string strorderQty = axChampionCommAgent1.GetRealOutputData(realnumber, "JQTY").Trim().TrimStart('0');
            int orderCount = Utils.ToInt(strorderQty);
            string orderPriceS = axChampionCommAgent1.GetRealOutputData(realnumber, "JPRC").Trim().TrimStart('0');
            double orderPrice = Utils.ToDouble(orderPriceS);
            string temp_MICHEQTY = axChampionCommAgent1.GetRealOutputData(realnumber, "MICHEQTY").Trim().TrimStart('0');
            int micheCount = Utils.ToInt(temp_MICHEQTY);
            string strSUMPRICE = axChampionCommAgent1.GetRealOutputData(realnumber, "SUMPRICE").Trim();
            string strORGORDERNO = axChampionCommAgent1.GetRealOutputData(realnumber, "ORGORDERNO").Trim().TrimStart('0');
            string strJUGB = axChampionCommAgent1.GetRealOutputData(realnumber, "JUGB").Trim();
            string strMEMEGB = axChampionCommAgent1.GetRealOutputData(realnumber, "MEMEGB").Trim();
            string ORD_COND_TCD = axChampionCommAgent1.GetRealOutputData(realnumber, "ORD_COND_TCD").Trim();
            string MEDOSU = axChampionCommAgent1.GetRealOutputData(realnumber, "MEDOSU").Trim();
            // MEDOSU "1" gives 1 and "2" gives 2; any other value leaves 0. WriteOrderLog labels 1
            // as a sell and every other value as a buy.
            int bidask = 0;
            if (MEDOSU == "1")
                bidask = 1;
            else if (MEDOSU == "2")
                bidask = 2;

            DateTime orderTime;
            // Seven digits are padded to eight, and eight digits are cut to the first six.
            // Example: "9301512" becomes "09301512", then "093015", which parses as 09:30:15 on
            // today's date.
            string strCHETIME = axChampionCommAgent1.GetRealOutputData(realnumber, "CHETIME").Trim();
            if (strCHETIME.Length == 7)
                strCHETIME = "0" + strCHETIME;
            if (strCHETIME.Length == 8)
                strCHETIME = strCHETIME.Substring(0, 6);
            // Any other length or an unparseable time falls back to the current time.
            if (!DateTime.TryParseExact(strCHETIME, "HHmmss", null, DateTimeStyles.None, out orderTime))
            {
                orderTime = DateTime.Now;
            }

            string CHENO = axChampionCommAgent1.GetRealOutputData(realnumber, "CHENO").Trim();

            string CHEPRICE = axChampionCommAgent1.GetRealOutputData(realnumber, "CHEPRICE").Trim();
            double chePrice = Utils.ToDouble(CHEPRICE);
            string CHEQTY = axChampionCommAgent1.GetRealOutputData(realnumber, "CHEQTY").Trim();
            int cheCount = Utils.ToInt(CHEQTY);
            string PRICE = axChampionCommAgent1.GetRealOutputData(realnumber, "PRICE").Trim();
            double price = Utils.ToDouble(PRICE);
            string SIGN = axChampionCommAgent1.GetRealOutputData(realnumber, "SIGN").Trim();
            string MEDOGA = axChampionCommAgent1.GetRealOutputData(realnumber, "MEDOGA").Trim();
            string MESUGA = axChampionCommAgent1.GetRealOutputData(realnumber, "MESUGA").Trim();
            string PERCHEPRICE = axChampionCommAgent1.GetRealOutputData(realnumber, "PERCHEPRICE").Trim();
            string PERCHEQTY = axChampionCommAgent1.GetRealOutputData(realnumber, "PERCHEQTY").Trim();
            string MEMEFEE = axChampionCommAgent1.GetRealOutputData(realnumber, "MEMEFEE").Trim();
            string MEMETAX = axChampionCommAgent1.GetRealOutputData(realnumber, "MEMETAX").Trim();
            string ODD_YN = axChampionCommAgent1.GetRealOutputData(realnumber, "ODD_YN").Trim();

            // The result is built off the event thread. Count and price come from the order for an
            // acceptance and from the fill for a fill.
            Task.Run(() =>
            {
                YS_REALCHE realChe = new YS_REALCHE();
                realChe.OAT = OAT;
                realChe.acc = strACCNO;
                realChe.code = shcode;
                realChe.codename = strHNAME;
                realChe.modcan = modcan;
                realChe.bidask = bidask;
                realChe.order_no = strORDERNO;
                realChe.org_order_no = strORGORDERNO;
                realChe.price = orderPrice;
                realChe.datetime = orderTime;
                // The order price set above is kept for acceptances; a fill overwrites it with the
                // fill price, and a notice with a blank OAT never gets this far.
                if (OAT == 'A')
                {
                    realChe.count = orderCount;
                    realChe.price = orderPrice;
                }
                else if (OAT == 'T')
                {
                    realChe.count = cheCount;
                    realChe.price = chePrice;
                }

                // Subscribers are looked up under the CHE type and KEY2 from the packet, so a
                // subscriber must have registered under that key to be called.
                ulong hashCode = RQSetter.GetHash(REALTYPE.CHE, realKey);
                List<object> subscribers = RQSetter.GetRealSubscriber(hashCode);
                // Waits 300 ms after the notice before any subscriber is called.
                Utils.Delay(300);
                try
                {
                    // Subscribers are called on the UI thread. There is no null check, so an
                    // object that is not ICanReceive_YOAData, or a callback that throws, ends the
                    // loop for the remaining subscribers, and the outer catch hides it.
                    mainWindow.Invoke(new MethodInvoker(() =>
                    {
                        foreach (var obj in subscribers)
                        {
                            (obj as ICanReceive_YOAData).CallBack_ReceiveAccountData(realChe, true);
                        }
                    }));
                }
                catch { }
            });
        }

        /// <summary>
        /// Logs accepted orders only; fills and other OAT values are ignored. The kind decides the
        /// log category: 1 new, 2 modify, 3 cancel, and any other value logs nothing.
        /// </summary>
        public void WriteOrderLog(YS_REALCHE realCHE)
        {
            if (realCHE.OAT == 'A')
            {
                string str = "";
                string title = "[" + Defs.Brand_Name + "]";
                // Orders whose number this client never received in an order reply get the
                // external title instead of the brand name.
                if (!_AllOrderNo.Contains(realCHE.order_no))
                    title = "[외부]";

                // Example: bidask 2, price 15000, count 10 logs a buy line with 15,000 and 10
                // shares, using the current culture's number format. A price of 0 logs the
                // market-price label instead of an amount.
                if (realCHE.modcan == 1)
                {
                    try
                    {
                        string priceS = realCHE.price == 0 ? "시장가" : string.Format("{0:N0}원", realCHE.price);
                        str = string.Format("{0} - {1}({2}) {3} {4:N0}주",
                            realCHE.bidask == 1 ? "매도" : "매수",
                            realCHE.codename, realCHE.code,
                            priceS,
                            realCHE.count);
                        mainWindow.WRITE_LOG(LOG_CATEGORY.NEWORD + title, str);
                    }
                    catch (Exception e)
                    { }
                }
                else if (realCHE.modcan == 2)
                {
                    try
                    {
                        str = string.Format("정정 - {0}({1}) 원주문[{2}] {3:N0}원 {4:N0}주",
                            realCHE.codename, realCHE.code, realCHE.org_order_no,
                            realCHE.price,
                            realCHE.count);
                        mainWindow.WRITE_LOG(LOG_CATEGORY.MODIFY + title, str);
                    }
                    catch (Exception e)
                    { }
                }
                else if (realCHE.modcan == 3)
                {
                    try
                    {
                        str = string.Format("취소 - {0}({1}) 원주문[{2}] {3:N0}주",
                            realCHE.codename, realCHE.code, realCHE.org_order_no,
                            realCHE.count);
                        mainWindow.WRITE_LOG(LOG_CATEGORY.CANCEL + title, str);
                    }
                    catch (Exception e)
                    { }
                }
                else return;
            }
        }

        private void RealParsing_Jan()
        {
            short realnumber = (short)REALTYPE.JAN;

            string CONNCHK = axChampionCommAgent1.GetRealOutputData(realnumber, "CONNCHK").Trim();
            string TYPE = axChampionCommAgent1.GetRealOutputData(realnumber, "TYPE").Trim();
            string GUBUN = axChampionCommAgent1.GetRealOutputData(realnumber, "GUBUN").Trim();
            string ACCKEY = axChampionCommAgent1.GetRealOutputData(realnumber, "ACCKEY").Trim();
            string REALKEY = axChampionCommAgent1.GetRealOutputData(realnumber, "REALKEY").Trim();
            string LINESEQ = axChampionCommAgent1.GetRealOutputData(realnumber, "LINESEQ").Trim();
            string ACNO = axChampionCommAgent1.GetRealOutputData(realnumber, "ACNO").Trim();
            string ITEM_COD = axChampionCommAgent1.GetRealOutputData(realnumber, "ITEM_COD").Trim();
            string CRDTR_TCD = axChampionCommAgent1.GetRealOutputData(realnumber, "CRDTR_TCD").Trim();
            string DSMGLN_ORD_YN = axChampionCommAgent1.GetRealOutputData(realnumber, "DSMGLN_ORD_YN").Trim();
            string LN_DT = axChampionCommAgent1.GetRealOutputData(realnumber, "LN_DT").Trim();
            string HNAME = axChampionCommAgent1.GetRealOutputData(realnumber, "HNAME").Trim();
            string ESTSONIK = axChampionCommAgent1.GetRealOutputData(realnumber, "ESTSONIK").Trim();
            string RATE = axChampionCommAgent1.GetRealOutputData(realnumber, "RATE").Trim();
            string BQTY = axChampionCommAgent1.GetRealOutputData(realnumber, "BQTY").Trim();
            string BUYAMT = axChampionCommAgent1.GetRealOutputData(realnumber, "BUYAMT").Trim();
            string JNILCLOSE = axChampionCommAgent1.GetRealOutputData(realnumber, "JNILCLOSE").Trim();
            string BEPDANGA = axChampionCommAgent1.GetRealOutputData(realnumber, "BEPDANGA").Trim();
            string JANQTY = axChampionCommAgent1.GetRealOutputData(realnumber, "JANQTY").Trim();
            string PRICE = axChampionCommAgent1.GetRealOutputData(realnumber, "PRICE").Trim();
            string SIGN = axChampionCommAgent1.GetRealOutputData(realnumber, "SIGN").Trim();
            string PSMEVOL = axChampionCommAgent1.GetRealOutputData(realnumber, "PSMEVOL").Trim();
            string TSMEVOL = axChampionCommAgent1.GetRealOutputData(realnumber, "TSMEVOL").Trim();
            string MESUSUM = axChampionCommAgent1.GetRealOutputData(realnumber, "MESUSUM").Trim();
            string ESTAMT = axChampionCommAgent1.GetRealOutputData(realnumber, "ESTAMT").Trim();
            string FEE = axChampionCommAgent1.GetRealOutputData(realnumber, "FEE").Trim();
            string TAXS = axChampionCommAgent1.GetRealOutputData(realnumber, "TAXS").Trim();
            string TMEDOSONIK = axChampionCommAgent1.GetRealOutputData(realnumber, "TMEDOSONIK").Trim();
            string MEDOSU = axChampionCommAgent1.GetRealOutputData(realnumber, "MEDOSU").Trim();
            string MEDOGA = axChampionCommAgent1.GetRealOutputData(realnumber, "MEDOGA").Trim();
            string MESUGA = axChampionCommAgent1.GetRealOutputData(realnumber, "MESUGA").Trim();
            string ORDGAQTY = axChampionCommAgent1.GetRealOutputData(realnumber, "ORDGAQTY").Trim();
            string GIGA = axChampionCommAgent1.GetRealOutputData(realnumber, "GIGA").Trim();
            string SONRATE = axChampionCommAgent1.GetRealOutputData(realnumber, "SONRATE").Trim();
            string SINAMT = axChampionCommAgent1.GetRealOutputData(realnumber, "SINAMT").Trim();
            string SININTER = axChampionCommAgent1.GetRealOutputData(realnumber, "SININTER").Trim();
            string LASTDAY = axChampionCommAgent1.GetRealOutputData(realnumber, "LASTDAY").Trim();
            string TRSONIK = axChampionCommAgent1.GetRealOutputData(realnumber, "TRSONIK").Trim();
            string RATESONIK = axChampionCommAgent1.GetRealOutputData(realnumber, "RATESONIK").Trim();
            string STRSONIK = axChampionCommAgent1.GetRealOutputData(realnumber, "STRSONIK").Trim();
            string SRATESONIK = axChampionCommAgent1.GetRealOutputData(realnumber, "SRATESONIK").Trim();
            string PJOGASONIK = axChampionCommAgent1.GetRealOutputData(realnumber, "PJOGASONIK").Trim();
            string PJOGARATE = axChampionCommAgent1.GetRealOutputData(realnumber, "PJOGARATE").Trim();
            string HOLDRATE = axChampionCommAgent1.GetRealOutputData(realnumber, "HOLDRATE").Trim();
            string PJOGAEST = axChampionCommAgent1.GetRealOutputData(realnumber, "PJOGAEST").Trim();
            string SYGBTXT = axChampionCommAgent1.GetRealOutputData(realnumber, "SYGBTXT").Trim();
            string DNLMTPRICE = axChampionCommAgent1.GetRealOutputData(realnumber, "DNLMTPRICE").Trim();
            string UPLMTPRICE = axChampionCommAgent1.GetRealOutputData(realnumber, "UPLMTPRICE").Trim();
            string BERATE = axChampionCommAgent1.GetRealOutputData(realnumber, "BERATE").Trim();
            string DAMBOLOANAMT = axChampionCommAgent1.GetRealOutputData(realnumber, "DAMBOLOANAMT").Trim();
            string SYGB2 = axChampionCommAgent1.GetRealOutputData(realnumber, "SYGB2").Trim();
            string CHANGE = axChampionCommAgent1.GetRealOutputData(realnumber, "CHANGE").Trim();
            string DIFF = axChampionCommAgent1.GetRealOutputData(realnumber, "DIFF").Trim();
            string VOLUME = axChampionCommAgent1.GetRealOutputData(realnumber, "VOLUME").Trim();
            string LASTTRSONIK = axChampionCommAgent1.GetRealOutputData(realnumber, "LASTTRSONIK").Trim();
            string MDPR = axChampionCommAgent1.GetRealOutputData(realnumber, "MDPR").Trim();
            string MSPR = axChampionCommAgent1.GetRealOutputData(realnumber, "MSPR").Trim();
            string SUM_SCOM = axChampionCommAgent1.GetRealOutputData(realnumber, "SUM_SCOM").Trim();
            string ORD_ABLE_CSH_A = axChampionCommAgent1.GetRealOutputData(realnumber, "ORD_ABLE_CSH_A").Trim();
            string ORD_ABLE_SBST_A = axChampionCommAgent1.GetRealOutputData(realnumber, "ORD_ABLE_SBST_A").Trim();
            string CSH_RBUY_ABLE_A = axChampionCommAgent1.GetRealOutputData(realnumber, "CSH_RBUY_ABLE_A").Trim();
            string SBST_RBUY_ABLE_A = axChampionCommAgent1.GetRealOutputData(realnumber, "SBST_RBUY_ABLE_A").Trim();
            string AD_MGE_CSH = axChampionCommAgent1.GetRealOutputData(realnumber, "AD_MGE_CSH").Trim();
        }
        /// <summary>
        /// Builds a 20-level order book from a real-time packet and passes it to subscribers
        /// registered under the HOGA type for the packet's code. Of the many fields read first,
        /// only the code, the time and the two totals are used; the ladder is read again in the
        /// loops below.
        /// </summary>
        private void RealParsing_Hoga()
        {
            // The code is used as given for the name lookup and the subscriber key, with no prefix
            // handling.
            string strCode = axChampionCommAgent1.GetRealOutputData((short)REALTYPE.PRICE, "SCODE").Trim();
            HOGA_CHEGYEOL hoga = new HOGA_CHEGYEOL();
            hoga.code = strCode;
            hoga.codename = GetCodeName(hoga.code);
            string LTIME = axChampionCommAgent1.GetRealOutputData((short)REALTYPE.PRICE, "LTIME").Trim();
            string LOFFER1 = axChampionCommAgent1.GetRealOutputData((short)REALTYPE.PRICE, "LOFFER1").Trim();
            string LBID1 = axChampionCommAgent1.GetRealOutputData((short)REALTYPE.PRICE, "LBID1").Trim();
            string LOFFERREST1 = axChampionCommAgent1.GetRealOutputData((short)REALTYPE.PRICE, "LOFFERREST1").Trim();
            string LBIDREST1 = axChampionCommAgent1.GetRealOutputData((short)REALTYPE.PRICE, "LBIDREST1").Trim();
            string LPREOFFERCHA1 = axChampionCommAgent1.GetRealOutputData((short)REALTYPE.PRICE, "LPREOFFERCHA1").Trim();
            string LPREBIDCHA1 = axChampionCommAgent1.GetRealOutputData((short)REALTYPE.PRICE, "LPREBIDCHA1").Trim();
            string LOFFER2 = axChampionCommAgent1.GetRealOutputData((short)REALTYPE.PRICE, "LOFFER2").Trim();
            string LBID2 = axChampionCommAgent1.GetRealOutputData((short)REALTYPE.PRICE, "LBID2").Trim();
            string LOFFERREST2 = axChampionCommAgent1.GetRealOutputData((short)REALTYPE.PRICE, "LOFFERREST2").Trim();
            string LBIDREST2 = axChampionCommAgent1.GetRealOutputData((short)REALTYPE.PRICE, "LBIDREST2").Trim();
            string LPREOFFERCHA2 = axChampionCommAgent1.GetRealOutputData((short)REALTYPE.PRICE, "LPREOFFERCHA2").Trim();
            string LPREBIDCHA2 = axChampionCommAgent1.GetRealOutputData((short)REALTYPE.PRICE, "LPREBIDCHA2").Trim();
            string LOFFER3 = axChampionCommAgent1.GetRealOutputData((short)REALTYPE.PRICE, "LOFFER3").Trim();
            string LBID3 = axChampionCommAgent1.GetRealOutputData((short)REALTYPE.PRICE, "LBID3").Trim();
            string LOFFERREST3 = axChampionCommAgent1.GetRealOutputData((short)REALTYPE.PRICE, "LOFFERREST3").Trim();
            string LBIDREST3 = axChampionCommAgent1.GetRealOutputData((short)REALTYPE.PRICE, "LBIDREST3").Trim();
            string LPREOFFERCHA3 = axChampionCommAgent1.GetRealOutputData((short)REALTYPE.PRICE, "LPREOFFERCHA3").Trim();
            string LPREBIDCHA3 = axChampionCommAgent1.GetRealOutputData((short)REALTYPE.PRICE, "LPREBIDCHA3").Trim();
            string LOFFER4 = axChampionCommAgent1.GetRealOutputData((short)REALTYPE.PRICE, "LOFFER4").Trim();
            string LBID4 = axChampionCommAgent1.GetRealOutputData((short)REALTYPE.PRICE, "LBID4").Trim();
            string LOFFERREST4 = axChampionCommAgent1.GetRealOutputData((short)REALTYPE.PRICE, "LOFFERREST4").Trim();
            string LBIDREST4 = axChampionCommAgent1.GetRealOutputData((short)REALTYPE.PRICE, "LBIDREST4").Trim();
            string LPREOFFERCHA4 = axChampionCommAgent1.GetRealOutputData((short)REALTYPE.PRICE, "LPREOFFERCHA4").Trim();
            string LPREBIDCHA4 = axChampionCommAgent1.GetRealOutputData((short)REALTYPE.PRICE, "LPREBIDCHA4").Trim();
            string LOFFER5 = axChampionCommAgent1.GetRealOutputData((short)REALTYPE.PRICE, "LOFFER5").Trim();
            string LBID5 = axChampionCommAgent1.GetRealOutputData((short)REALTYPE.PRICE, "LBID5").Trim();
            string LOFFERREST5 = axChampionCommAgent1.GetRealOutputData((short)REALTYPE.PRICE, "LOFFERREST5").Trim();
            string LBIDREST5 = axChampionCommAgent1.GetRealOutputData((short)REALTYPE.PRICE, "LBIDREST5").Trim();
            string LPREOFFERCHA5 = axChampionCommAgent1.GetRealOutputData((short)REALTYPE.PRICE, "LPREOFFERCHA5").Trim();
            string LPREBIDCHA5 = axChampionCommAgent1.GetRealOutputData((short)REALTYPE.PRICE, "LPREBIDCHA5").Trim();
            string LOFFER6 = axChampionCommAgent1.GetRealOutputData((short)REALTYPE.PRICE, "LOFFER6").Trim();
            string LBID6 = axChampionCommAgent1.GetRealOutputData((short)REALTYPE.PRICE, "LBID6").Trim();
            string LOFFERREST6 = axChampionCommAgent1.GetRealOutputData((short)REALTYPE.PRICE, "LOFFERREST6").Trim();
            string LBIDREST6 = axChampionCommAgent1.GetRealOutputData((short)REALTYPE.PRICE, "LBIDREST6").Trim();
            string LPREOFFERCHA6 = axChampionCommAgent1.GetRealOutputData((short)REALTYPE.PRICE, "LPREOFFERCHA6").Trim();
            string LPREBIDCHA6 = axChampionCommAgent1.GetRealOutputData((short)REALTYPE.PRICE, "LPREBIDCHA6").Trim();
            string LOFFER7 = axChampionCommAgent1.GetRealOutputData((short)REALTYPE.PRICE, "LOFFER7").Trim();
            string LBID7 = axChampionCommAgent1.GetRealOutputData((short)REALTYPE.PRICE, "LBID7").Trim();
            string LOFFERREST7 = axChampionCommAgent1.GetRealOutputData((short)REALTYPE.PRICE, "LOFFERREST7").Trim();
            string LBIDREST7 = axChampionCommAgent1.GetRealOutputData((short)REALTYPE.PRICE, "LBIDREST7").Trim();
            string LPREOFFERCHA7 = axChampionCommAgent1.GetRealOutputData((short)REALTYPE.PRICE, "LPREOFFERCHA7").Trim();
            string LPREBIDCHA7 = axChampionCommAgent1.GetRealOutputData((short)REALTYPE.PRICE, "LPREBIDCHA7").Trim();
            string LOFFER8 = axChampionCommAgent1.GetRealOutputData((short)REALTYPE.PRICE, "LOFFER8").Trim();
            string LBID8 = axChampionCommAgent1.GetRealOutputData((short)REALTYPE.PRICE, "LBID8").Trim();
            string LOFFERREST8 = axChampionCommAgent1.GetRealOutputData((short)REALTYPE.PRICE, "LOFFERREST8").Trim();
            string LBIDREST8 = axChampionCommAgent1.GetRealOutputData((short)REALTYPE.PRICE, "LBIDREST8").Trim();
            string LPREOFFERCHA8 = axChampionCommAgent1.GetRealOutputData((short)REALTYPE.PRICE, "LPREOFFERCHA8").Trim();
            string LPREBIDCHA8 = axChampionCommAgent1.GetRealOutputData((short)REALTYPE.PRICE, "LPREBIDCHA8").Trim();
            string LOFFER9 = axChampionCommAgent1.GetRealOutputData((short)REALTYPE.PRICE, "LOFFER9").Trim();
            string LBID9 = axChampionCommAgent1.GetRealOutputData((short)REALTYPE.PRICE, "LBID9").Trim();
            string LOFFERREST9 = axChampionCommAgent1.GetRealOutputData((short)REALTYPE.PRICE, "LOFFERREST9").Trim();
            string LBIDREST9 = axChampionCommAgent1.GetRealOutputData((short)REALTYPE.PRICE, "LBIDREST9").Trim();
            string LPREOFFERCHA9 = axChampionCommAgent1.GetRealOutputData((short)REALTYPE.PRICE, "LPREOFFERCHA9").Trim();
            string LPREBIDCHA9 = axChampionCommAgent1.GetRealOutputData((short)REALTYPE.PRICE, "LPREBIDCHA9").Trim();
            string LOFFER10 = axChampionCommAgent1.GetRealOutputData((short)REALTYPE.PRICE, "LOFFER10").Trim();
            string LBID10 = axChampionCommAgent1.GetRealOutputData((short)REALTYPE.PRICE, "LBID10").Trim();
            string LOFFERREST10 = axChampionCommAgent1.GetRealOutputData((short)REALTYPE.PRICE, "LOFFERREST10").Trim();
            string LBIDREST10 = axChampionCommAgent1.GetRealOutputData((short)REALTYPE.PRICE, "LBIDREST10").Trim();
            string LPREOFFERCHA10 = axChampionCommAgent1.GetRealOutputData((short)REALTYPE.PRICE, "LPREOFFERCHA10").Trim();
            string LPREBIDCHA10 = axChampionCommAgent1.GetRealOutputData((short)REALTYPE.PRICE, "LPREBIDCHA10").Trim();
            string LTOTOFFERREST = axChampionCommAgent1.GetRealOutputData((short)REALTYPE.PRICE, "LTOTOFFERREST").Trim();
            string LTOTBIDREST = axChampionCommAgent1.GetRealOutputData((short)REALTYPE.PRICE, "LTOTBIDREST").Trim();
            string LTOT_PREOFFERCHA = axChampionCommAgent1.GetRealOutputData((short)REALTYPE.PRICE, "LTOT_PREOFFERCHA").Trim();
            string LTOT_PREBIDCHA = axChampionCommAgent1.GetRealOutputData((short)REALTYPE.PRICE, "LTOT_PREBIDCHA").Trim();

            // The total offer residual goes to medotot and the total bid residual to mesutot.
            long longOfferrest = Utils.ToLong(LTOTOFFERREST);
            long temp_LTOTOFFERREST = Utils.ToLong(LTOTBIDREST);
            hoga.medotot = longOfferrest;
            hoga.mesutot = temp_LTOTOFFERREST;

            string LTIMEOUTOFFER = axChampionCommAgent1.GetRealOutputData((short)REALTYPE.PRICE, "LTIMEOUTOFFER").Trim();
            string LTIMEOUTBID = axChampionCommAgent1.GetRealOutputData((short)REALTYPE.PRICE, "LTIMEOUTBID").Trim();
            string LTIMEOUTPREOFFERCHA = axChampionCommAgent1.GetRealOutputData((short)REALTYPE.PRICE, "LTIMEOUTPREOFFERCHA").Trim();
            string LTIMEOUTPREBIDCHA = axChampionCommAgent1.GetRealOutputData((short)REALTYPE.PRICE, "LTIMEOUTPREBIDCHA").Trim();
            string LEXPECTPRICE = axChampionCommAgent1.GetRealOutputData((short)REALTYPE.PRICE, "LEXPECTPRICE").Trim();
            string LEXPECTVOLUME = axChampionCommAgent1.GetRealOutputData((short)REALTYPE.PRICE, "LEXPECTVOLUME").Trim();
            string LEXPECTVOLUME_PRE = axChampionCommAgent1.GetRealOutputData((short)REALTYPE.PRICE, "LEXPECTVOLUME_PRE").Trim();
            string LEXPECTCPCHECK = axChampionCommAgent1.GetRealOutputData((short)REALTYPE.PRICE, "LEXPECTCPCHECK").Trim();
            string LEXPECTDIFF = axChampionCommAgent1.GetRealOutputData((short)REALTYPE.PRICE, "LEXPECTDIFF").Trim();
            string LEXPECTDIFFRATE = axChampionCommAgent1.GetRealOutputData((short)REALTYPE.PRICE, "LEXPECTDIFFRATE").Trim();
            string DONGSI_GU = axChampionCommAgent1.GetRealOutputData((short)REALTYPE.PRICE, "DONGSI_GU").Trim();

            // A time that does not parse as HHmmss becomes the current time.
            DateTime time;
            if (!DateTime.TryParseExact(LTIME, "HHmmss", null, DateTimeStyles.None, out time))
                time = DateTime.Now;
            hoga.time = time;
            // Offers are added from level 10 down to level 1, with their residual and change in
            // bid_jan and bid_diff. So index 0 is level-10 offer and index 9 is level-1 offer.
            for (int i = 10; i >= 1; i--)
            {
                string strOffer = axChampionCommAgent1.GetRealOutputData((short)REALTYPE.PRICE, "LOFFER" + i.ToString()).Trim();
                string strOfferrest = axChampionCommAgent1.GetRealOutputData((short)REALTYPE.PRICE, "LOFFERREST" + i.ToString()).Trim();
                string strPreofferCha = axChampionCommAgent1.GetRealOutputData((short)REALTYPE.PRICE, "LPREOFFERCHA" + i.ToString()).Trim();
                hoga.hogas.Add(new HOGA()
                {
                    hoga = Utils.ToDouble(strOffer),
                    bid_jan = Utils.ToDouble(strOfferrest),
                    bid_diff = Utils.ToDouble(strPreofferCha),
                    ask_jan = 0,
                    ask_diff = 0
                });
            }
            // Bids follow from level 1 up to level 10, with their residual and change in ask_jan
            // and ask_diff, so index 10 is level-1 bid and index 19 is level-10 bid.
            for (int i = 1; i <= 10; i++)
            {
                string strBid = axChampionCommAgent1.GetRealOutputData((short)REALTYPE.PRICE, "LBID" + i.ToString()).Trim();
                string strBidRest = axChampionCommAgent1.GetRealOutputData((short)REALTYPE.PRICE, "LBIDREST" + i.ToString()).Trim();
                string strPreBidCha = axChampionCommAgent1.GetRealOutputData((short)REALTYPE.PRICE, "LPREBIDCHA" + i.ToString()).Trim();
                hoga.hogas.Add(new HOGA()
                {
                    hoga = Utils.ToDouble(strBid),
                    bid_jan = 0,
                    bid_diff = 0,
                    ask_jan = Utils.ToDouble(strBidRest),
                    ask_diff = Utils.ToDouble(strPreBidCha)
                });
            }
            // The change totals add up one side each, the other side's fields being 0. Example:
            // offer changes +5, -2 and zeros give 3.
            double medotot = hoga.hogas.Sum(x => x.bid_diff);
            double mesutot = hoga.hogas.Sum(x => x.ask_diff);
            hoga.medodebitot = medotot;
            hoga.mesudebitot = mesutot;

            // A code with no hash entry or no subscribers ends here without any callback.
            List<object> subscribers = null;
            ulong hashCode = RQSetter.GetHash(REALTYPE.HOGA, hoga.code);
            if (RQSetter.ContainsKeyReal(hashCode))
                subscribers = RQSetter.GetRealSubscriber(hashCode);

            if (subscribers == null || subscribers.Count == 0)
                return;

            // Each subscriber is called in its own try, so one failing callback does not stop the
            // others; objects not implementing the interface are skipped by the null-conditional
            // call.
            foreach (var obj in subscribers)
            {
                try
                {
                    try
                    {
                        (obj as ICanReceive_YOAData)?.CallBack_ReceiveHogas(hoga, true);
                    }
                    catch (Exception e)
                    {
                        Console.WriteLine(e.ToString());
                    }
                }
                catch { }
            }
        }

        /// <summary>
        /// Builds a CODE_INFO from a sector real-time packet and passes it to subscribers
        /// registered under the INDEX type for the raw packet code. Price fields arrive scaled by
        /// 100 and are divided by 100 here.
        /// </summary>
        private void RealParsing_iPrice()
        {
            string strCode = axChampionCommAgent1.GetRealOutputData((short)REALTYPE.CODE, "SCODE").Trim();
            string code = strCode;
            // The short code is only used for the sector-master lookup. Example: "000000000001"
            // becomes "001"; ci.code and the subscriber key keep the raw code as received.
            if (code.Contains(FILLZERO) || code.Length != 6)
                code = code.Replace(FILLZERO, "");
            string strCodeName = axChampionCommAgent1.GetRealOutputData((short)REALTYPE.CODE, "SNAME").Trim();
            string codename = strCodeName;
            string LTIME = axChampionCommAgent1.GetRealOutputData((short)REALTYPE.CODE, "LTIME").Trim();
            DateTime time;
            if (!DateTime.TryParseExact(LTIME, "HHmmss", null, DateTimeStyles.None, out time))
                time = DateTime.Now;
            string LDIFF = axChampionCommAgent1.GetRealOutputData((short)REALTYPE.CODE, "LDIFF").Trim();
            double diff = Utils.ToDouble(LDIFF);
            string CPCHECK = axChampionCommAgent1.GetRealOutputData((short)REALTYPE.CODE, "CPCHECK").Trim();
            string LIndex = axChampionCommAgent1.GetRealOutputData((short)REALTYPE.CODE, "LIndex").Trim();
            double close = Utils.ToDouble(LIndex);
            // The rate uses the raw values, so the 100 scaling cancels. Example: close 250000 and
            // diff 5000 give 5000 / 245000 × 100 ≈ 2.04.
            double open_close = close - diff;
            double rate = diff / (open_close) * 100;
            string LOPRICE = axChampionCommAgent1.GetRealOutputData((short)REALTYPE.CODE, "LOPRICE").Trim();
            double open = Utils.ToDouble(LOPRICE);
            string LHPRICE = axChampionCommAgent1.GetRealOutputData((short)REALTYPE.CODE, "LHPRICE").Trim();
            double high = Utils.ToDouble(LHPRICE);
            string LLPRICE = axChampionCommAgent1.GetRealOutputData((short)REALTYPE.CODE, "LLPRICE").Trim();
            double low = Utils.ToDouble(LLPRICE);
            string WTRADEGUBUN = axChampionCommAgent1.GetRealOutputData((short)REALTYPE.CODE, "WTRADEGUBUN").Trim();
            // "+" gives the buy side; any other value, blank included, gives the sell side.
            int bidask = WTRADEGUBUN == "+" ? (int)ORDER_BIDASK.매수 : (int)ORDER_BIDASK.매도;
            string LOFFER1 = axChampionCommAgent1.GetRealOutputData((short)REALTYPE.CODE, "LOFFER1").Trim();
            string LBID1 = axChampionCommAgent1.GetRealOutputData((short)REALTYPE.CODE, "LBID1").Trim();
            string LCURVOLUME = axChampionCommAgent1.GetRealOutputData((short)REALTYPE.CODE, "LCURVOLUME").Trim();
            long vol = Utils.ToLong(LCURVOLUME);
            // The value multiplies the latest volume by the raw close, before the division by 100
            // applied to the prices below.
            long val = vol * (long)close;
            string LVOLUME = axChampionCommAgent1.GetRealOutputData((short)REALTYPE.CODE, "LVOLUME").Trim();
            long accumu_vol = Utils.ToLong(LVOLUME);
            string LVALUE = axChampionCommAgent1.GetRealOutputData((short)REALTYPE.CODE, "LVALUE").Trim();
            // Cumulative value is multiplied by 1,000,000. Example: "1234" gives 1,234,000,000.
            long accumu_val = Utils.ToLong(LVALUE) * 1000000;

            // The list of seen codes is created on first use and locked for each add, so a code is
            // recorded once.
            if (_realList == null)
                _realList = new List<string>();
            lock (_realList)
            {
                if (!_realList.Contains(strCode))
                    _realList.Add(strCode);
            }

            // Market from the first matching sector row, or 1 when none matches.
            IEnumerable<Master> fines = _iMasters.Where(x => x.code == code);
            int market = 1;
            if (fines.Count() > 0)
                market = fines.First().market;

            CODE_INFO ci = new CODE_INFO()
            {
                code = strCode,
                codename = strCodeName,
                datetime = time,
                close = close / 100,
                open = open / 100,
                high = high / 100,
                low = low / 100,
                diff = diff / 100,
                rate = rate,
                vol = accumu_vol,
                val = accumu_val,
                market = market,
                chePrice = close / 100,
                cheBidAsk = bidask,
                cheVol = vol,
                cheVal = val,
                indicator_vol = vol
            };


            // Subscribers under INDEX and the raw code get the result; each call is isolated as in
            // RealParsing_Hoga.
            List<object> subscribers = null;
            ulong hashCode = RQSetter.GetHash(REALTYPE.INDEX, ci.code);
            if (RQSetter.ContainsKeyReal(hashCode))
                subscribers = RQSetter.GetRealSubscriber(hashCode);

            if (subscribers == null || subscribers.Count == 0)
                return;

            foreach (var obj in subscribers)
            {
                try
                {
                    try
                    {
                        (obj as ICanReceive_YOAData)?.CallBack_ReceivePrices(ci, true);
                    }
                    catch (Exception e)
                    {
                        Console.WriteLine(e.ToString());
                    }
                }
                catch { }
            }
        }

        /// <summary>
        /// Builds a CODE_INFO from a stock real-time packet and passes it to subscribers registered
        /// under the PRICE type for its code. Prices are used as received, with no scaling.
        /// </summary>
        private void RealParsing_Price()
        {
            string strSCODE = axChampionCommAgent1.GetRealOutputData((short)REALTYPE.INDEX, "SCODE").Trim();
            string LTIME = axChampionCommAgent1.GetRealOutputData((short)REALTYPE.INDEX, "LTIME").Trim();
            DateTime time;
            if (!DateTime.TryParseExact(LTIME, "HHmmss", null, DateTimeStyles.None, out time))
                time = DateTime.Now;
            string LDIFF = axChampionCommAgent1.GetRealOutputData((short)REALTYPE.INDEX, "LDIFF").Trim();
            double diff = Utils.ToDouble(LDIFF);
            string CPCHECK = axChampionCommAgent1.GetRealOutputData((short)REALTYPE.INDEX, "CPCHECK").Trim();
            string LCPRICE = axChampionCommAgent1.GetRealOutputData((short)REALTYPE.INDEX, "LCPRICE").Trim();
            double close = Utils.ToDouble(LCPRICE);
            double open_close = close - diff;
            // Same rate formula as the sector feed. Example: close 10500 and diff 500 give 500 /
            // 10000 × 100 = 5.
            double rate = diff / (open_close) * 100;
            string LOPRICE = axChampionCommAgent1.GetRealOutputData((short)REALTYPE.INDEX, "LOPRICE").Trim();
            double open = Utils.ToDouble(LOPRICE);
            string LHPRICE = axChampionCommAgent1.GetRealOutputData((short)REALTYPE.INDEX, "LHPRICE").Trim();
            double high = Utils.ToDouble(LHPRICE);
            string LLPRICE = axChampionCommAgent1.GetRealOutputData((short)REALTYPE.INDEX, "LLPRICE").Trim();
            double low = Utils.ToDouble(LLPRICE);
            string LOPRICEDIFFRATE = axChampionCommAgent1.GetRealOutputData((short)REALTYPE.INDEX, "LOPRICEDIFFRATE").Trim();
            string LHPRICEDIFFRATE = axChampionCommAgent1.GetRealOutputData((short)REALTYPE.INDEX, "LHPRICEDIFFRATE").Trim();
            string LLPRICEDIFFRATE = axChampionCommAgent1.GetRealOutputData((short)REALTYPE.INDEX, "LLPRICEDIFFRATE").Trim();
            string WTRADEGUBUN = axChampionCommAgent1.GetRealOutputData((short)REALTYPE.INDEX, "WTRADEGUBUN").Trim();
            int bidask = WTRADEGUBUN == "+" ? (int)ORDER_BIDASK.매수 : (int)ORDER_BIDASK.매도;
            string LOFFER1 = axChampionCommAgent1.GetRealOutputData((short)REALTYPE.INDEX, "LOFFER1").Trim();
            string LBID1 = axChampionCommAgent1.GetRealOutputData((short)REALTYPE.INDEX, "LBID1").Trim();
            string LCURVOLUME = axChampionCommAgent1.GetRealOutputData((short)REALTYPE.INDEX, "LCURVOLUME").Trim();
            long vol = Utils.ToLong(LCURVOLUME);
            long val = vol * (long)close;
            string LVOLUME = axChampionCommAgent1.GetRealOutputData((short)REALTYPE.INDEX, "LVOLUME").Trim();
            long accumu_vol = Utils.ToLong(LVOLUME);
            string LVALUE = axChampionCommAgent1.GetRealOutputData((short)REALTYPE.INDEX, "LVALUE").Trim();
            long accumu_val = Utils.ToLong(LVALUE) * (long)1000000;
            string SNAME = axChampionCommAgent1.GetRealOutputData((short)REALTYPE.INDEX, "SNAME").Trim();
            string CGISE = axChampionCommAgent1.GetRealOutputData((short)REALTYPE.INDEX, "CGISE").Trim();
            string CMARKETGUBUN = axChampionCommAgent1.GetRealOutputData((short)REALTYPE.INDEX, "CMARKETGUBUN").Trim();
            // The trading state passed on is always 1 here.
            int janState = 1;
            string CTRADESTOP = axChampionCommAgent1.GetRealOutputData((short)REALTYPE.INDEX, "CTRADESTOP").Trim();
            string CMARKETGB = axChampionCommAgent1.GetRealOutputData((short)REALTYPE.INDEX, "CMARKETGB").Trim();
            // Market comes from the stock master, with 1 for unknown codes.
            int market = GetMarketGubun(strSCODE);
            string LINTEREST = axChampionCommAgent1.GetRealOutputData((short)REALTYPE.INDEX, "LINTEREST").Trim();
            string LTOTBIDREST = axChampionCommAgent1.GetRealOutputData((short)REALTYPE.INDEX, "LTOTBIDREST").Trim();
            string LTOTOFFERREST = axChampionCommAgent1.GetRealOutputData((short)REALTYPE.INDEX, "LTOTOFFERREST").Trim();
            string LK200 = axChampionCommAgent1.GetRealOutputData((short)REALTYPE.INDEX, "LK200").Trim();
            string LDIFFRATE = axChampionCommAgent1.GetRealOutputData((short)REALTYPE.INDEX, "LDIFFRATE").Trim();
            string LVOLRATE = axChampionCommAgent1.GetRealOutputData((short)REALTYPE.INDEX, "LVOLRATE").Trim();
            string LVOLTURN = axChampionCommAgent1.GetRealOutputData((short)REALTYPE.INDEX, "LVOLTURN").Trim();
            string LCURSTRENGTH = axChampionCommAgent1.GetRealOutputData((short)REALTYPE.INDEX, "LCURSTRENGTH").Trim();
            string LAVGPRICE = axChampionCommAgent1.GetRealOutputData((short)REALTYPE.INDEX, "LAVGPRICE").Trim();
            double parvalue = 0;
            IEnumerable<Master> fines = _Masters.Where(x => x.code == strSCODE);
            if (fines.Count() > 0)
                parvalue = fines.FirstOrDefault().stand;

            if (_realList == null)
                _realList = new List<string>();
            lock (_realList)
            {
                if (!_realList.Contains(strSCODE))
                    _realList.Add(strSCODE);
            }


            // The total volume and value fields hold cumulative figures, while the che fields hold
            // the latest trade.
            CODE_INFO ci = new CODE_INFO()
            {
                code = strSCODE,
                codename = SNAME,
                datetime = time,
                close = close,
                open = open,
                high = high,
                low = low,
                diff = diff,
                rate = rate,
                vol = accumu_vol,
                val = accumu_val,
                jangState = janState,
                market = market,
                chePrice = close,
                cheBidAsk = bidask,
                cheVol = vol,
                cheVal = val,
                indicator_vol = vol
            };

            // Only objects that subscribed under PRICE for this code are called, each in its own
            // try.
            List<object> subscribers = null;
            ulong hashCode = RQSetter.GetHash(REALTYPE.PRICE, ci.code);
            if (RQSetter.ContainsKeyReal(hashCode))
                subscribers = RQSetter.GetRealSubscriber(hashCode);

            if (subscribers == null || subscribers.Count == 0)
                return;

            foreach (var obj in subscribers)
            {
                try
                {
                    try
                    {
                        (obj as ICanReceive_YOAData)?.CallBack_ReceivePrices(ci, true);
                    }
                    catch (Exception e)
                    {
                        Console.WriteLine(e.ToString());
                    }
                }
                catch { }
            }
        }

        /// <summary>
        /// Sends the password check directly, not through the queue, so it runs on the caller's
        /// thread. On success the account number is stored as the key and the password as subkey 0,
        /// which OnGetData_CheckAccountPw puts into its result.
        /// </summary>
        public void CheckAccPassword(string strACNO, string strAC_PWD, object o)
        {
            int id = GetRequestID();

            axChampionCommAgent1.SetTranInputData(id, g_sTrcode_ChkAccPw, "InRec1", "ACNO", strACNO.Trim());
            axChampionCommAgent1.SetTranInputData(id, g_sTrcode_ChkAccPw, "InRec1", "AC_PWD", strAC_PWD.Trim());
            string postData = "";
            // Passed as the last RequestTran argument, as the other requests pass their own
            // values.
            int nNext = 20;
            int nRqid = axChampionCommAgent1.RequestTran(id, g_sTrcode_ChkAccPw, postData, nNext);
            // A result below 1 counts as failure and shows a message; nothing is recorded in
            // RQSetter, so no reply will be routed.
            if (nRqid < 1)
            {
                MessageBox.Show("비밀번호 인증 서비스 요청을 실패했습니다.");
            }
            else
                RQSetter.AddTR(id, o, strACNO, strAC_PWD);
        }
        /// <summary>
        /// Gets a new id from the control and removes any RQSetter entry already stored under that
        /// id, so a reply for the new request is not handed to an earlier requester.
        /// </summary>
        private int GetRequestID()
        {
            int id = axChampionCommAgent1.CreateRequestID();
            if (RQSetter.ContainsKeyTR(id))
                RQSetter.RemoveKeyTR(id);
            return id;
        }

        #endregion
        #region REQUEST
        /// <summary>
        /// Sector codes get the nine-zero prefix, and the padded code is stored as the RQSetter
        /// key; OnGetData_Info uses that prefix to tell a sector from a stock.
        /// </summary>
        private int Request_Info(string code, object o)
        {
            if (code.Length == 3)
                code = FILLZERO + code;
            int id = GetRequestID();
            axChampionCommAgent1.SetTranInputData(id, g_sTrcode_Info, "InRec1", "SCODE", code);
            int nRqid = axChampionCommAgent1.RequestTran(id, g_sTrcode_Info, "", 1);
            // The request is recorded only when the control accepts it, so replies are routed only
            // for recorded ids.
            if (nRqid >= 0)
                RQSetter.AddTR(id, o, code);
            return nRqid;
        }
        /// <summary>
        /// Single-field quote request; the code goes to SCODE as given.
        /// </summary>
        private int Request_Price(string code, object o)
        {
            int id = GetRequestID();
            axChampionCommAgent1.SetTranInputData(id, g_sTrcode_Price, "InRec1", "SCODE", code);
            int nRqid = axChampionCommAgent1.RequestTran(id, g_sTrcode_Price, "", 20);
            if (nRqid >= 0)
                RQSetter.AddTR(id, o, code);
            return nRqid;
        }
        /// <summary>
        /// Single-field order book request; OnGetData_Hoga parses the reply.
        /// </summary>
        private int Request_Hoga(string code, object o)
        {
            int id = GetRequestID();
            axChampionCommAgent1.SetTranInputData(id, g_sTrcode_Hoga, "InRec1", "SCODE", code);
            int nRqid = axChampionCommAgent1.RequestTran(id, g_sTrcode_Hoga, "", 20);
            if (nRqid >= 0)
                RQSetter.AddTR(id, o, code);
            return nRqid;
        }
        /// <summary>
        /// Trade list request with fixed inputs: mode "A", time "0" and count "20".
        /// </summary>
        private int Request_Che(string sJmCode, object o)
        {
            int id = GetRequestID();
            axChampionCommAgent1.SetTranInputData(id, g_sTrcode_Che, "InRec1", "CMODE", "A");
            axChampionCommAgent1.SetTranInputData(id, g_sTrcode_Che, "InRec1", "SCODE", sJmCode);
            axChampionCommAgent1.SetTranInputData(id, g_sTrcode_Che, "InRec1", "LTIME", "0");
            axChampionCommAgent1.SetTranInputData(id, g_sTrcode_Che, "InRec1", "LCNT", "20");
            int nRqid = axChampionCommAgent1.RequestTran(id, g_sTrcode_Che, "", 20);
            if (nRqid >= 0)
                RQSetter.AddTR(id, o, sJmCode);
            return nRqid;
        }
        /// <summary>
        /// Investor flow request with fixed group "1" and mode "S"; OnGetData_Supply parses the
        /// reply.
        /// </summary>
        private int Request_Supply(string code, object o)
        {
            int id = GetRequestID();
            axChampionCommAgent1.SetTranInputData(id, g_sTrcode_Supply, "InRec1", "SCODE", code);
            axChampionCommAgent1.SetTranInputData(id, g_sTrcode_Supply, "InRec1", "CGUNBUN", "1");
            axChampionCommAgent1.SetTranInputData(id, g_sTrcode_Supply, "InRec1", "CMODE", "S");
            int nRqid = axChampionCommAgent1.RequestTran(id, g_sTrcode_Supply, "", 1);
            if (nRqid >= 0)
                RQSetter.AddTR(id, o, code);
            return nRqid;
        }
        /// <summary>
        /// Candle request for a stock. TYPE and TICK are stored with the request id so
        /// OnGetData_Chart knows the chart type.
        /// </summary>
        private int Request_Chart(string sJmCode, object o, string TYPE, string TICK, DateTime startTime, string nextKey = "")
        {
            int id = GetRequestID();
            // Defaults apply to any TYPE not listed below: daily term 2 and tick "001".
            int term = 2;
            string tick = "001";
            switch (TYPE)
            {
                case "t":
                    term = 0;
                    // Ticks are zero-padded to three digits for t, m and s. Example: "5" gives
                    // "005"; "1000" stays "1000" because the D3 format only pads.
                    tick = string.Format("{0:D3}", Utils.ToInt(TICK));
                    break;
                case "m":
                    term = 1;
                    tick = string.Format("{0:D3}", Utils.ToInt(TICK));
                    break;
                case "D":
                    term = 2;
                    break;
                case "W":
                    term = 3;
                    break;
                case "M":
                    term = 4;
                    break;
                case "Y":
                    term = 5;
                    break;
                case "s":
                    term = 6;
                    tick = string.Format("{0:D3}", Utils.ToInt(TICK));
                    break;
            }
            axChampionCommAgent1.SetTranInputData(id, g_sTrcode_Chart, "InRec1", "sShcode", sJmCode);
            axChampionCommAgent1.SetTranInputData(id, g_sTrcode_Chart, "InRec1", "sStrtDate", startTime.ToString("yyyyMMdd"));
            // Asks for 300 rows from the start date in yyyyMMdd form, with the continuation key
            // from the queue item.
            axChampionCommAgent1.SetTranInputData(id, g_sTrcode_Chart, "InRec1", "sReqcnt", "300");
            axChampionCommAgent1.SetTranInputData(id, g_sTrcode_Chart, "InRec1", "sTerm", term.ToString());
            axChampionCommAgent1.SetTranInputData(id, g_sTrcode_Chart, "InRec1", "sTick", tick);
            axChampionCommAgent1.SetTranInputData(id, g_sTrcode_Chart, "InRec1", "sMod", "1");
            axChampionCommAgent1.SetTranInputData(id, g_sTrcode_Chart, "InRec1", "sNxtFlg", "0");
            axChampionCommAgent1.SetTranInputData(id, g_sTrcode_Chart, "InRec1", "sNxtkey", nextKey);
            axChampionCommAgent1.SetTranInputData(id, g_sTrcode_Chart, "InRec1", "sDataType", "0");
            axChampionCommAgent1.SetTranInputData(id, g_sTrcode_Chart, "InRec1", "sImgReal", "1");
            axChampionCommAgent1.SetTranInputData(id, g_sTrcode_Chart, "InRec1", "sRemindFlg", "0");
            int nRqid = axChampionCommAgent1.RequestTran(id, g_sTrcode_Chart, "", 300);
            if (nRqid >= 0)
                RQSetter.AddTR(id, o, sJmCode, TYPE, TICK);
            return nRqid;
        }
        /// <summary>
        /// Candle request for a sector, using the same type mapping as Request_Chart but the
        /// sSupcode and sUnit fields and fewer inputs. Its reply prices are divided by 100 in
        /// OnGetData_iChart.
        /// </summary>
        private int Request_iChart(string sJmCode, object o, string TYPE, string TICK, DateTime startTime, string nextKey = "")
        {
            int id = GetRequestID();
            int term = 2;
            string unit = "001";
            switch (TYPE)
            {
                case "t":
                    term = 0;
                    unit = string.Format("{0:D3}", Utils.ToInt(TICK));
                    break;
                case "m":
                    term = 1;
                    unit = string.Format("{0:D3}", Utils.ToInt(TICK));
                    break;
                case "D":
                    term = 2;
                    break;
                case "W":
                    term = 3;
                    break;
                case "M":
                    term = 4;
                    break;
                case "Y":
                    term = 5;
                    break;
                case "s":
                    term = 6;
                    unit = string.Format("{0:D3}", Utils.ToInt(TICK));
                    break;
            }
            axChampionCommAgent1.SetTranInputData(id, g_sTrcode_iChart, "InRec1", "sSupcode", sJmCode);
            axChampionCommAgent1.SetTranInputData(id, g_sTrcode_iChart, "InRec1", "sStrtDate", startTime.ToString("yyyyMMdd"));
            axChampionCommAgent1.SetTranInputData(id, g_sTrcode_iChart, "InRec1", "sReqcnt", "300");
            axChampionCommAgent1.SetTranInputData(id, g_sTrcode_iChart, "InRec1", "sTerm", term.ToString());
            axChampionCommAgent1.SetTranInputData(id, g_sTrcode_iChart, "InRec1", "sUnit", unit);
            axChampionCommAgent1.SetTranInputData(id, g_sTrcode_iChart, "InRec1", "sNxtFlg", "0");
            axChampionCommAgent1.SetTranInputData(id, g_sTrcode_iChart, "InRec1", "sNxtkey", nextKey);
            axChampionCommAgent1.SetTranInputData(id, g_sTrcode_iChart, "InRec1", "sDataType", "0");
            int nRqid = axChampionCommAgent1.RequestTran(id, g_sTrcode_iChart, "", 300);
            if (nRqid >= 0)
                RQSetter.AddTR(id, o, sJmCode, TYPE, TICK);
            return nRqid;
        }

        /// <summary>
        /// Requests one page of today's orders for the current account. Runs on the queue thread,
        /// so the first page clears the bound lists through Invoke, which blocks until the UI
        /// thread has done it.
        /// </summary>
        public int Request_CheList(object o, string sNextKey)
        {
            string strACNO = ""; string ACNO_PWD = "";
            strACNO = _UseAccount;
            ACNO_PWD = _UseAccountPassword;

            g_sNextKey_Che = sNextKey;
            // A blank key marks a first page; a continuation page keeps the rows gathered so far.
            if (g_sNextKey_Che.Trim().Length == 0)
            {
                mainWindow.Invoke(new MethodInvoker(() =>
                {
                    _Ches.Clear();
                    _Miches.Clear();
                }));
            }
            int id = GetRequestID();
            int nRqid = 0;

            nRqid = axChampionCommAgent1.SetTranInputData(id, g_sTrcode_CheList, "InRec1", "ACNO", strACNO);
            nRqid = axChampionCommAgent1.SetTranInputData(id, g_sTrcode_CheList, "InRec1", "AC_PWD", ACNO_PWD);
            axChampionCommAgent1.SetTranInputData(id, g_sTrcode_CheList, "InRec1", "ORD_NO", "");
            axChampionCommAgent1.SetTranInputData(id, g_sTrcode_CheList, "InRec1", "BUY_SEL_TR_TCD", "%");
            axChampionCommAgent1.SetTranInputData(id, g_sTrcode_CheList, "InRec1", "ITEM_COD", "%");
            axChampionCommAgent1.SetTranInputData(id, g_sTrcode_CheList, "InRec1", "SORT_TURN_IO1CD", "2");
            axChampionCommAgent1.SetTranInputData(id, g_sTrcode_CheList, "InRec1", "SCR_QRY_TCD", "01");

            // The continuation key is passed as the third RequestTran argument; all sides and all
            // items are selected with "%".
            nRqid = axChampionCommAgent1.RequestTran(id, g_sTrcode_CheList, g_sNextKey_Che, 50);
            // "Che" is stored as subkey 0 and the account as the key, which OnGetData_CheList
            // passes on as the result's account.
            if (nRqid >= 0)
                RQSetter.AddTR(id, o, strACNO, "Che");
            return nRqid;
        }

        /// <summary>
        /// Requests one page of holdings for the current account, clearing the bound list through
        /// the UI thread on a first page.
        /// </summary>
        public int Request_JanList(object o, string sNextKey)
        {
            string strACNO = ""; string ACNO_PWD = "";
            strACNO = _UseAccount;
            ACNO_PWD = _UseAccountPassword;
            g_sNextKey_Jan = sNextKey;
            // Same first-page rule as Request_CheList: only a blank key clears the list.
            if (g_sNextKey_Jan.Trim().Length == 0)
            {
                mainWindow.Invoke(new MethodInvoker(() =>
                {
                    _Jans.Clear();
                }));
            }
            int id = GetRequestID();
            int nRqid = 0;

            nRqid = axChampionCommAgent1.SetTranInputData(id, g_sTrcode_JanList, "InRec1", "ACNO", strACNO);
            nRqid = axChampionCommAgent1.SetTranInputData(id, g_sTrcode_JanList, "InRec1", "AC_PWD", ACNO_PWD);
            axChampionCommAgent1.SetTranInputData(id, g_sTrcode_JanList, "InRec1", "CMSN_ICLN_YN", "Y");

            nRqid = axChampionCommAgent1.RequestTran(id, g_sTrcode_JanList, g_sNextKey_Jan, 50);
            if (nRqid >= 0)
                RQSetter.AddTR(id, o, strACNO, "Jan");
            return nRqid;
        }


        /// <summary>
        /// Asks how many shares the account can trade at a price. The code is stored as subkey 0
        /// for OnGetData_PossibleAsk.
        /// </summary>
        public int Request_PossibleAsk(object o, string code, double price)
        {
            string strACNO = ""; string ACNO_PWD = "";
            strACNO = _UseAccount;
            ACNO_PWD = _UseAccountPassword;
            int id = GetRequestID();
            int nRqid = -1;

            axChampionCommAgent1.SetTranInputData(id, g_sTrcode_PossibleAsk, "InRec1", "ACNO", strACNO);
            axChampionCommAgent1.SetTranInputData(id, g_sTrcode_PossibleAsk, "InRec1", "AC_PWD", ACNO_PWD);

            axChampionCommAgent1.SetTranInputData(id, g_sTrcode_PossibleAsk, "InRec1", "ITEM_COD", code); //종목코드
            // The price is turned into text with the current culture, and the order type is fixed
            // to "010", the code GetOrderPriceType uses for the limit-price label.
            axChampionCommAgent1.SetTranInputData(id, g_sTrcode_PossibleAsk, "InRec1", "ORD_UPR", price.ToString()); //주문단가
            axChampionCommAgent1.SetTranInputData(id, g_sTrcode_PossibleAsk, "InRec1", "ORD_BNS_TCD", "010"); //주문유형

            nRqid = axChampionCommAgent1.RequestTran(id, g_sTrcode_PossibleAsk, "", 10);
            if (nRqid >= 0)
                RQSetter.AddTR(id, o, strACNO, code);
            return nRqid;
        }
        /// <summary>
        /// Asks for the tradable quantity of one code. The code is stored as subkey 0 so that
        /// OnGetData_PossibleBid can compare it with the reply.
        /// </summary>
        public int Request_PossibleBid(object o, string code)
        {
            string strACNO = ""; string ACNO_PWD = "";
            strACNO = _UseAccount;
            ACNO_PWD = _UseAccountPassword;
            int id = GetRequestID();
            int nRqid = -1;

            axChampionCommAgent1.SetTranInputData(id, g_sTrcode_PossibleBid, "InRec1", "ACNO", strACNO);
            axChampionCommAgent1.SetTranInputData(id, g_sTrcode_PossibleBid, "InRec1", "AC_PWD", ACNO_PWD);

            axChampionCommAgent1.SetTranInputData(id, g_sTrcode_PossibleBid, "InRec1", "ITEM_COD", code); //종목코드
            axChampionCommAgent1.SetTranInputData(id, g_sTrcode_PossibleBid, "InRec1", "CLN_DT", "Y"); //대출일        


            nRqid = axChampionCommAgent1.RequestTran(id, g_sTrcode_PossibleBid, "", 10);
            if (nRqid >= 0)
                RQSetter.AddTR(id, o, strACNO, code);

            return nRqid;
        }

        /// <summary>
        /// Starts the version program only while no version is held, then polls every second with
        /// no time limit until CheckWndProc stores a nonzero value. It always returns true.
        /// </summary>
        public async Task<bool> SetVersion()
        {
            if (g_nVersionCheck == 0)
            {
                RunVersion();
                return await Task.Run(() =>
                {
                    while (true)
                    {
                        if (g_nVersionCheck != 0)
                            break;
                        Thread.Sleep(1000);
                    }
                    return true;
                });
            }
            return true;
        }

        /// <summary>
        /// async void: the caller regains control at the first await and cannot observe exceptions.
        /// The login needs a version number read from a file, and after success it waits until the
        /// account list exists.
        /// </summary>
        public async void SetLogIn(string id, string pw, string cw, string pCode)
        {
            // The id is upper-cased before login and stored as the login id.
            string strID = id.ToUpper();
            string strPwd = pw;
            string strCretPwd = cw;
            if (strID.Length == 0 || strPwd.Length == 0)
            {
                MessageBox.Show("로그인 입력값을 확인 바랍니다.");
                return;
            }
            // The version file path is built with forward slashes under the startup folder.
            string versionDir = Application.StartupPath + string.Format(@"/systems/");
            string versionFile = versionDir + "apiversion.dat";
            if (!File.Exists(versionFile))
            {
                MessageBox.Show("API 업데이트 후 이용가능합니다.");
                return;
            }
            string temp;
            try
            {
                temp = File.ReadAllText(versionFile);
                // A failed parse also sets the version to 0 through the out parameter before
                // returning. Example: file text "123" gives 123.
                if (!int.TryParse(temp, out g_nVersionCheck))
                {
                    MessageBox.Show("API 업데이트 후 이용가능합니다.");
                    return;
                }
            }
            catch (Exception e)
            {
                // A read error is only logged, and login goes on with whatever version is already
                // held.
                Utils.WriteSystemLogToLocal(e.ToString());
            }
            // A return of 0 means success; every other value is handled as failure below.
            int nRtn = axChampionCommAgent1.CommLoginPartner(g_nVersionCheck, strID, strPwd, strCretPwd, pCode);

            if (nRtn == 0)
            {
                mainWindow.YUANTA_MESSSAGE("유진투자증권 로그인이 완료되었습니다.");
                g_bLoginYN = true;
                g_sLoginId = strID;
                mainWindow.LoginCompleted();

                // Polls every second for the account list. ACCOUNT_LIST stays null when
                // SetAccountInfos finds no account, and in that case the step change below is
                // never reached.
                await Task.Run(() =>
                {
                    while (true)
                    {
                        if (ACCOUNT_LIST != null)
                            return;
                        Thread.Sleep(1000);
                    }
                });

                mainWindow.ChangeStep(Main.PAGE_STEP.YSLogin_Succeed);
            }
            else
            {
                g_bLoginYN = false;
                g_sLoginId = "";
                string msg = axChampionCommAgent1.GetLastErrMsg();

                // The control's own error text is preferred, and the code table below is used only
                // when it is empty.
                if (!string.IsNullOrEmpty(msg))
                    msg = "로그인 실패 : " + msg.Trim();
                else
                    switch (nRtn)
                    {
                        case -1:
                            msg = "유진튜자증권 서버 접속에 실패했습니다. 프로그램을 재실행해주세요.";
                            break;
                        case -2:
                            msg = "비밀번호 5회 이상 오류입니다.";
                            break;
                        case -3:
                            msg = "System 구분 오류입니다. 프로그램을 재실행해주세요.";
                            break;
                        case -4:
                            msg = "사용자 정보가 없습니다. 프로그램을 재실행해주세요.";
                            break;
                        case -5:
                            msg = "사용 권한이 없습니다. 프로그램을 재실행해주세요.";
                            break;
                        case -6:
                            msg = "메뉴파일이 존재하지 않습니다. 프로그램을 재실행해주세요.";
                            break;
                        case -7:
                            msg = "비밀번호 오류입니다.";
                            break;
                        case -8:
                            msg = "사용자 구분값 오류입니다. 프로그램을 재실행해주세요.";
                            break;
                        case -9:
                            msg = "다중접속이 허용되지 않아 접속이 불가합니다.";
                            break;
                        case -20:
                            msg = "공인인증서 비밀번호 오류 횟수가 초과되었습니다.";
                            break;
                        case -21:
                            msg = "공인인증서 만료/폐기/미발급 등의 오류가 있습니다. 확인해주세요.";
                            break;
                        case -22:
                            msg = "미등록된 공인인증서입니다.";
                            break;
                        case -23:
                            msg = "공인인증서 비밀번호 오류입니다.";
                            break;
                        case -24:
                            msg = "공인인증서 로그인을 취소했습니다.";
                            break;
                        case -25:
                            msg = "공인인증서가 잠긴 상태입니다.";
                            break;
                        case -26:
                            msg = "공인인증서 재발급";
                            break;
                        case -98:
                            msg = "초기화가 필요합니다. 프로그램을 재실행해주세요.";
                            break;
                        default:
                            msg = "로그인 실패. 프로그램을 재실행해주세요.";
                            break;
                    }

                // Every failure path clears the login state before showing the message.
                Utils.MessageBoxShow(msg);
                return;
            }
        }

        /// <summary>
        /// Two agent event types end the program after a notice; every other event type is ignored.
        /// </summary>
        private void axChampionCommAgent1_OnAgentEventHandler(object sender, _DChampionCommAgentEvents_OnAgentEventHandlerEvent e)
        {
            switch (e.nEventType)
            {
                // ☆ 서버로부터 강제 접속해제 ☆
                case 51:
                    {
                        mainWindow.RUN_PUSH("통신이 단절되었습니다. 프로그램을 종료합니다.");
                        mainWindow.ForceExit();
                        break;
                    }
                //다중접속
                case 50:
                    {
                        mainWindow.RUN_PUSH("다중접속에 의하여 접속이 해제되었습니다. 프로그램을 종료합니다.");
                        mainWindow.ForceExit();
                        break;
                    }
            }
        }
        private void axChampionCommAgent1_OnGetFidData(object sender, _DChampionCommAgentEvents_OnGetFidDataEvent e)
        {
        }
        /// <summary>
        /// Logs out only when logged in with an id. CompletedLogOut is called in every case, even
        /// when no session existed or the logout call failed.
        /// </summary>
        public void SetLogOut()
        {
            if (g_bLoginYN && g_sLoginId.Length > 0)
            {
                int id = axChampionCommAgent1.CommLogout(g_sLoginId);
                // Only a positive result unregisters all real-time feeds, terminates the session
                // and clears the login state.
                if (id > 0)
                {
                    //리얼데이터 제거
                    axChampionCommAgent1.AllUnRegisterReal();
                    axChampionCommAgent1.CommTerminate(1);

                    g_bLoginYN = false;
                    g_sLoginId = "";
                }
            }
            mainWindow.CompletedLogOut();
        }

        #region ORDER 
        /// <summary>
        /// Sends a new order for the current account. Returns -1 without sending when not logged in
        /// or when the price type is unknown; otherwise returns the RequestTran result.
        /// </summary>
        public int SendNewOrder(string code, int bidask, double price, long count, string priceType, object o)
        {
            if (!g_bLoginYN)
            {
                Utils.MessageBoxShow("로그인 상태를 확인 바랍니다.");
                return -1;
            }

            string strACNO = ""; string ACNO_PWD = "";

            string sOrdType = "";

            string sOrdKind = "";
            string sJmCode = "";
            string sQty = "";
            string sPrice = "";

            // The sell side sends "20"; every other bidask value sends "10".
            if (bidask == (int)ORDER_BIDASK.매도)
                sOrdKind = "20";
            else
                sOrdKind = "10";
            sJmCode = code;

            strACNO = _UseAccount;
            ACNO_PWD = _UseAccountPassword;
            sOrdType = priceType;

            // Quantity and price become text with the current culture. Example: 15000.0 becomes
            // "15000".
            sQty = count.ToString();
            sPrice = price.ToString();

            //신규주문 일때
            int nMarketKind = axChampionCommAgent1.GetMarketKubun(sJmCode, ""); //종목코드만 조회를 위하여 주문서버를 실제 조회하지 않음
            string sOrdGb1, sOrdGb2;
            // Only the two price-type labels GetOrderPriceType knows are accepted.
            if (!GetOrderPriceType(sOrdType, out sOrdGb1, out sOrdGb2))
            {
                Utils.MessageBoxShow("주문유형 오류");
                return -1;
            }

            // A fresh id is taken only after validation, so a rejected order leaves no RQSetter
            // entry.
            int i_Reqid = GetRequestID();
            int nRqid = 0;

            nRqid = axChampionCommAgent1.SetTranInputData(i_Reqid, g_sTrcode_BSOrder, "InRec1", "ACNO", strACNO); //계좌번호
            nRqid = axChampionCommAgent1.SetTranInputData(i_Reqid, g_sTrcode_BSOrder, "InRec1", "AC_PWD", ACNO_PWD); //비밀번호
            axChampionCommAgent1.SetTranInputData(i_Reqid, g_sTrcode_BSOrder, "InRec1", "ITEM_COD", sJmCode); //신규 종목코드
            axChampionCommAgent1.SetTranInputData(i_Reqid, g_sTrcode_BSOrder, "InRec1", "ORD_Q", sQty); //신규 주문수량

            axChampionCommAgent1.SetTranInputData(i_Reqid, g_sTrcode_BSOrder, "InRec1", "STK_BD_ORD_UPR", sPrice); //신규 주문단가
            axChampionCommAgent1.SetTranInputData(i_Reqid, g_sTrcode_BSOrder, "InRec1", "BUY_SEL_TR_TCD", sOrdKind); //매수매도구분
            axChampionCommAgent1.SetTranInputData(i_Reqid, g_sTrcode_BSOrder, "InRec1", "ORD_BNS_TCD", sOrdGb1); //주문유형
            axChampionCommAgent1.SetTranInputData(i_Reqid, g_sTrcode_BSOrder, "InRec1", "ORD_COND_TCD", sOrdGb2); //주문조건

            nRqid = axChampionCommAgent1.RequestTran(i_Reqid, g_sTrcode_BSOrder, "", 20);
            if (nRqid >= 0)
                RQSetter.AddTR(i_Reqid, o, strACNO, sOrdKind == "20" ? "2" : "1"); // the YS_ORDER type of the reply: 1 buy, 2 sell
            return nRqid;
        }
        /// <summary>
        /// Sends a modify or cancel for an existing order. Returns -1 without sending when not
        /// logged in, when the market kind is outside 1 to 8, when the account is blank or when the
        /// price type is unknown.
        /// </summary>
        public int SendOldOrder(string code, int modcan, string orgOrderNo, double price, double count, string priceType, object o)
        {
            if (!g_bLoginYN)
            {
                Utils.MessageBoxShow("로그인 상태를 확인 바랍니다.");
                return -1;
            }

            string strACNO = ""; string ACNO_PWD = "";

            string sOrdType = "";

            string sOrdKind = "";
            string sJmCode = "";
            string sQty = "";
            string sPrice = "";

            string sOldOrderNo = "";

            // Only the cancel value sends "20"; every other modcan value sends the modify code
            // "30".
            if (modcan == (int)ORDER_MODCAN.취소)
                sOrdKind = "20";
            else
                sOrdKind = "30";
            sJmCode = code;

            strACNO = _UseAccount;
            ACNO_PWD = _UseAccountPassword;
            sOrdType = priceType;
            sQty = count.ToString();
            sPrice = price.ToString();
            sOldOrderNo = orgOrderNo;

            // The market kind of the code must be between 1 and 8, inclusive.
            int nMarketKind = axChampionCommAgent1.GetMarketKubun(sJmCode, "");
            if (nMarketKind < 1 || nMarketKind > 8)
            {
                Utils.MessageBoxShow("주식 종목코드를 확인 해주세요.");
                return -1;
            }
            // A blank or whitespace account is rejected before any field is set.
            if (strACNO.Trim().Length == 0)
            {
                Utils.MessageBoxShow("계좌번호를 입력 해주세요.");
                return -1;
            }

            string sOrdGb1, sOrdGb2;
            if (!GetOrderPriceType(sOrdType, out sOrdGb1, out sOrdGb2))
            {
                Utils.MessageBoxShow("주문유형 오류");
                return -1;
            }

            int i_Reqid = GetRequestID();
            int nRqid = 0;

            nRqid = axChampionCommAgent1.SetTranInputData(i_Reqid, g_sTrcode_MCOrder, "InRec1", "ACNO", strACNO); //계좌번호
            nRqid = axChampionCommAgent1.SetTranInputData(i_Reqid, g_sTrcode_MCOrder, "InRec1", "AC_PWD", ACNO_PWD); //비밀번호
            axChampionCommAgent1.SetTranInputData(i_Reqid, g_sTrcode_MCOrder, "InRec1", "OORD_NO", sOldOrderNo); //원주문번호
            axChampionCommAgent1.SetTranInputData(i_Reqid, g_sTrcode_MCOrder, "InRec1", "ORD_MDFY_CNCL_TCD", sOrdKind); //정정(30)취소(20)구분
            // The value "10" is sent to PAT_ALL_TCD for every modify or cancel.
            axChampionCommAgent1.SetTranInputData(i_Reqid, g_sTrcode_MCOrder, "InRec1", "PAT_ALL_TCD", "10");
            axChampionCommAgent1.SetTranInputData(i_Reqid, g_sTrcode_MCOrder, "InRec1", "ITEM_COD", sJmCode);//원주문종목코드
            axChampionCommAgent1.SetTranInputData(i_Reqid, g_sTrcode_MCOrder, "InRec1", "ORD_Q", sQty); //원주문수량

            axChampionCommAgent1.SetTranInputData(i_Reqid, g_sTrcode_MCOrder, "InRec1", "STK_BD_ORD_UPR", sPrice); //원주문가격
            axChampionCommAgent1.SetTranInputData(i_Reqid, g_sTrcode_MCOrder, "InRec1", "ORD_BNS_TCD", sOrdGb1); //원주문구분
            axChampionCommAgent1.SetTranInputData(i_Reqid, g_sTrcode_MCOrder, "InRec1", "ORD_COND_TCD", sOrdGb2);

            nRqid = axChampionCommAgent1.RequestTran(i_Reqid, g_sTrcode_MCOrder, "", 20);
            if (nRqid >= 0)
                RQSetter.AddTR(i_Reqid, o, strACNO, sOrdKind == "20" ? "4" : "3"); // the YS_ORDER type of the reply: 3 modify, 4 cancel
            return nRqid;
        }
        /// <summary>
        /// Maps the limit-price label to "010" and the market-price label to "020", both with
        /// condition "0". Any other label returns false with both outputs empty.
        /// </summary>
        public static bool GetOrderPriceType(string sOrdType, out string sOrdTypeCode, out string sOrdCond)
        {
            sOrdTypeCode = "";
            sOrdCond = "";
            if (sOrdType == "지정가")
            {
                sOrdTypeCode = "010";
                sOrdCond = "0";
                return true;
            }
            else if (sOrdType == "시장가")
            {
                sOrdTypeCode = "020";
                sOrdCond = "0";
                return true;
            }
            return false;
        }
        #endregion

        #endregion

        #region RESPONSE
        /// <summary>
        /// Routes every TR reply. The requester is found by request id in RQSetter; the reply's TR
        /// code picks the parser, and receive option 1 and option 2 go to the list parsers as their
        /// next flag and next key.
        /// </summary>
        private void axChampionCommAgent1_OnGetTranData(object sender, _DChampionCommAgentEvents_OnGetTranDataEvent e)
        {
            string strTrCode = axChampionCommAgent1.GetCommRecvOptionValue(0);
            string next = axChampionCommAgent1.GetCommRecvOptionValue(1).Trim();
            string rqName = axChampionCommAgent1.GetCommRecvOptionValue(2);
            string chk_errMsg = axChampionCommAgent1.GetCommRecvOptionValue(4).Trim();
            string key = axChampionCommAgent1.GetCommRecvOptionValue(5).Trim();
            string nresult = axChampionCommAgent1.GetCommRecvOptionValue(7).Trim();
            
            int reqID = e.nRequestId;
            // A reply whose id has no RQSetter entry returns at once, without releasing the id or
            // showing a message.
            var requester = RQSetter.GetTrRequester(reqID);
            if (requester == null)
                return;
            object o = requester.requester;
            string requestKey = requester.requestKey;
            string[] subkeys = requester.requestSubKeys;

            // The codes are compared in turn, so the first equal code wins; a code that matches
            // none falls into the account branch and only produces messages.
            if (strTrCode == g_sTrcode_ChkAccPw)
            {
                OnGetData_CheckAccountPw(o, requestKey, subkeys);
            }
            else if (strTrCode == g_sTrcode_Info)
            {
                OnGetData_Info(o, requestKey);
            }
            else if (strTrCode == g_sTrcode_Price)
            {
                OnGetData_Sise(o, requestKey);
            }
            else if (strTrCode == g_sTrcode_Hoga)
            {
                OnGetData_Hoga(o, requestKey);
            }
            else if (strTrCode == g_sTrcode_Che)
            {
                OnGetData_Che(o, requestKey);
            }
            else if (strTrCode == g_sTrcode_Supply)
            {
                OnGetData_Supply(o, requestKey);
            }
            else if (strTrCode == g_sTrcode_Chart)
            {
                OnGetData_Chart(o, requestKey, subkeys);
            }
            else if (strTrCode == g_sTrcode_iChart)
            {
                OnGetData_iChart(o, requestKey, subkeys);
            }
            else
            {
                // Account-related replies also show the reply message through the order message
                // method.
                if (strTrCode == g_sTrcode_CheList)
                    OnGetData_CheList(o, requestKey, subkeys, next, rqName);
                else if (strTrCode == g_sTrcode_JanList)
                    OnGetData_JanList(o, requestKey, subkeys, next, rqName);
                else if (strTrCode == g_sTrcode_PossibleAsk)
                    OnGetData_PossibleAsk(o, requestKey, subkeys);
                else if (strTrCode == g_sTrcode_PossibleBid)
                    OnGetData_PossibleBid(o, requestKey, subkeys);
                else if (strTrCode == g_sTrcode_BSOrder || strTrCode == g_sTrcode_MCOrder)
                {
                    // Order numbers from this client's own order replies are recorded, so
                    // WriteOrderLog can tell them from outside orders, and shown to the requester.
                    string strOrderNo = axChampionCommAgent1.GetTranOutputData(strTrCode, "OutRec1", "ORD_NO", 0).Trim();
                    if (strOrderNo.Trim().Length > 0)
                    {
                        _AllOrderNo.Add(strOrderNo);
                        (o as ICanReceive_YOAData)?.CallBack_ReceiveAccountData(new YS_ORDER() { type = subkeys[0], orderNumber = strOrderNo }, false);
                    }
                }
                // Shown for every TR code that reaches this branch, including list pages and
                // unknown codes.
                mainWindow.YUANTA_ORDER_MESSSAGE(chk_errMsg, false);
            }

            // The id is released after parsing, for every reply that had a requester.
            axChampionCommAgent1.ReleaseRqId(reqID);

            mainWindow.YUANTA_MESSSAGE(chk_errMsg);
        }

        /// <summary>
        /// Adds one page of today's orders to _Ches and the still-open ones to _Miches. Next flags
        /// "6" and "7" mean more pages: the page is stored and the next one is queued with
        /// priority. Otherwise both lists go to the requester as YS_CHE and YS_MICHE.
        /// </summary>
        private void OnGetData_CheList(object o, string key, string[] subkeys, string sNextGb, string sNextKey)
        {
            bool next = false;
            if (sNextGb == "6" || sNextGb == "7") //next
            {
                g_sNextKey_Che = sNextKey;
                next = true;
            }
            else
            {
                // With no continuation key held, this reply answers a first-page request, so the
                // lists are cleared again before rows are added.
                if (string.IsNullOrEmpty(g_sNextKey_Che))
                {
                    _Miches.Clear();
                    _Ches.Clear();
                }
                g_sNextKey_Che = "";
            }

            // The row count comes from RECNM in the first record, and rows are read from the
            // second.
            string strTemp = axChampionCommAgent1.GetTranOutputData(g_sTrcode_CheList, "OutRec1", "RECNM", 0);
            int nCount = Utils.ToInt(strTemp);
            for (int ni = 0; ni < nCount; ni++)
            {
                //주문번호
                string strOrderNumber = axChampionCommAgent1.GetTranOutputData(g_sTrcode_CheList, "OutRec2", "ORD_NO", ni).Trim();
                string strOrgOrderNumber = axChampionCommAgent1.GetTranOutputData(g_sTrcode_CheList, "OutRec2", "OORD_NO", ni).Trim();
                //주문구분,주문상태
                string orderstatus = axChampionCommAgent1.GetTranOutputData(g_sTrcode_CheList, "OutRec2", "ORD_PRC_STAT_TCD", ni).Trim();
                // Status "010" gives the modify value and "020" the cancel value; every other
                // status counts as a new order.
                int modcan = 1;
                if (orderstatus == "010") //정
                    modcan = (int)ORDER_MODCAN.정정;
                else if (orderstatus == "020")//취
                    modcan = (int)ORDER_MODCAN.취소;
                //종목코드,종목명
                string strCode = axChampionCommAgent1.GetTranOutputData(g_sTrcode_CheList, "OutRec2", "ITEM_COD", ni).Trim();
                // Codes longer than six characters lose their first character. Example: "A123450"
                // becomes "123450".
                if (strCode.Length > 6)
                    strCode = strCode.Substring(1, 6);
                string strCodeName = axChampionCommAgent1.GetTranOutputData(g_sTrcode_CheList, "OutRec2", "ITEM_ABBR_NM", ni).Trim();
                //매수매도구분
                int bidask = 0;
                string strOrdKcd = axChampionCommAgent1.GetTranOutputData(g_sTrcode_CheList, "OutRec2", "ORD_KCD ", ni).Trim();
                // Trailing zeros are cut and the parity of what remains gives the side. Example:
                // "020" becomes "02", which is 2, so the row is a sell; "010" becomes "01", which
                // is 1, so it is a buy.
                string temp = strOrdKcd.TrimEnd('0');
                bidask = Utils.ToInt(temp);
                if (bidask % 2 == 0)
                    bidask = (int)ORDER_BIDASK.매도;
                else
                    bidask = (int)ORDER_BIDASK.매수;
                //주문가격, 체결가격
                double orderPrice = Utils.ToDouble(axChampionCommAgent1.GetTranOutputData(g_sTrcode_CheList, "OutRec2", "ORD_UPR", ni).Trim());
                double chePrice = Utils.ToDouble(axChampionCommAgent1.GetTranOutputData(g_sTrcode_CheList, "OutRec2", "CLSN_UPR", ni).Trim());
                //주문수량, 체결수량, 미체결수량
                long orderCount = Utils.ToLong(axChampionCommAgent1.GetTranOutputData(g_sTrcode_CheList, "OutRec2", "ORD_Q", ni).Trim());
                long cheCount = Utils.ToLong(axChampionCommAgent1.GetTranOutputData(g_sTrcode_CheList, "OutRec2", "CLSN_Q", ni).Trim());
                long micheCount = Utils.ToLong(axChampionCommAgent1.GetTranOutputData(g_sTrcode_CheList, "OutRec2", "ORD_RQ", ni).Trim());
                //결제구분
                string orderType = axChampionCommAgent1.GetTranOutputData(g_sTrcode_CheList, "OutRec2", "ORD_BNS_TCD ", ni).Trim();
                // The market-price code also sets the order price to 0, which WriteOrderLog shows
                // as the market-price label.
                if (orderType == "010")
                    orderType = "지정가";
                else if (orderType == "020")
                {
                    orderType = "시장가";
                    orderPrice = 0;
                }
                else if (orderType == "030")
                    orderType = "조건부지정가";
                else if (orderType == "040")
                    orderType = "최유리지정가";
                else if (orderType == "050")
                    orderType = "최우선지정가";
                //주문시간
                string temp_time = axChampionCommAgent1.GetTranOutputData(g_sTrcode_CheList, "OutRec2", "ORD_DTTM", ni).Trim();
                // The time is padded from five digits and joined with today's date. Example:
                // "93015" gives today at 09:30:15; an unparseable value gives the current time.
                if (temp_time.Length == 5)
                    temp_time = "0" + temp_time;
                string tempDateTime = DateTime.Now.ToString("yyyyMMdd") + temp_time;
                DateTime orderTime;
                if (!DateTime.TryParseExact(tempDateTime, "yyyyMMddHHmmss", null, DateTimeStyles.None, out orderTime))
                    orderTime = DateTime.Now;

                CheBlock cheData = new CheBlock();
                cheData.orderNo = strOrderNumber;
                cheData.orgOrderNo = strOrgOrderNumber;
                cheData.orderTime = orderTime;
                cheData.code = strCode;
                cheData.codename = strCodeName;
                cheData.orderPrice = orderPrice;
                cheData.chePrice = chePrice;
                cheData.modcan = modcan;
                cheData.bidask = bidask;
                cheData.orderCount = orderCount;
                cheData.micheCount = micheCount;
                cheData.cheCount = cheCount;
                cheData.orderType = orderType;

                // Every row goes into _Ches; only rows with an open quantity above 0 also go into
                // _Miches.
                _Ches.Add(cheData);
                if (micheCount > 0)
                {
                    MicheBlock c = new MicheBlock();
                    c.orderNo = strOrderNumber;
                    c.orderTime = orderTime;
                    c.code = strCode;
                    c.codename = strCodeName;
                    c.orderPrice = orderPrice;
                    c.bidask = bidask;
                    c.orderCount = orderCount;
                    c.micheCount = micheCount;
                    _Miches.Add(c);
                }
            }
            // The continuation key received here goes with the next page's request, and the
            // callback happens only after the last page.
            if (next)
            {

                RequestY(YREQTYPE.ACCOUNT_CHE, o, key, sNextKey, true);
            }
            else
            {
                Console.WriteLine(_Ches.Count);
                YS_CHE eq = new YS_CHE();
                eq.acc = key;
                // The results wrap the shared lists rather than new copies, so later clears or
                // pages change what the requester holds.
                eq.CHE_LIST = new BindingList<CheBlock>(_Ches);



                YS_MICHE e = new YS_MICHE();
                e.acc = key;
                e.MICHE_LIST = new BindingList<MicheBlock>(_Miches);
                try
                {
                    (o as ICanReceive_YOAData)?.CallBack_ReceiveAccountData(eq, false);
                    (o as ICanReceive_YOAData)?.CallBack_ReceiveAccountData(e, false);
                }
                catch (Exception eMsg)
                {
                    Console.WriteLine("Exception On OnGetData_CheList - " + eMsg.ToString());
                }
            }

        }
        /// <summary>
        /// Adds one page of holdings to _Jans and updates the account totals. Paging works as in
        /// OnGetData_CheList; after the last page the list and totals go to the requester as
        /// YS_JAN.
        /// </summary>
        private void OnGetData_JanList(object o, string key, string[] subkeys, string sNextGb, string sNextKey)
        {
            bool next = false;
            // Flags "6" and "7" store the next key and queue the next page with priority.
            if (sNextGb == "6" || sNextGb == "7") //next
            {
                g_sNextKey_Jan = sNextKey;
                next = true;
            }
            else
            {
                if (string.IsNullOrEmpty(g_sNextKey_Jan))
                    _Jans.Clear();
                g_sNextKey_Jan = "";
            }

            // The four totals are read from every page, so the totals in the result come from the
            // last page.
            string strTemp = axChampionCommAgent1.GetTranOutputData(g_sTrcode_JanList, "OutRec1", "AC_TDA", 0).Trim();
            TotalAsset= Utils.ToLong(strTemp);
            strTemp = axChampionCommAgent1.GetTranOutputData(g_sTrcode_JanList, "OutRec1", "D1_ESTI_DA", 0).Trim();
            D1Asset = Utils.ToLong(strTemp);
            strTemp = axChampionCommAgent1.GetTranOutputData(g_sTrcode_JanList, "OutRec1", "D2_ESTI_DA", 0).Trim();
            D2Asset = Utils.ToLong(strTemp);
            strTemp = axChampionCommAgent1.GetTranOutputData(g_sTrcode_JanList, "OutRec1", "ORD_ABLE_CSH", 0).Trim();
            PossibleAsset = Utils.ToLong(strTemp);
            strTemp = axChampionCommAgent1.GetTranOutputData(g_sTrcode_JanList, "OutRec1", "AC_TSBA", 0).Trim();
            strTemp = axChampionCommAgent1.GetTranOutputData(g_sTrcode_JanList, "OutRec1", "CSH_DFA", 0).Trim();
            strTemp = axChampionCommAgent1.GetTranOutputData(g_sTrcode_JanList, "OutRec1", "WM_EU_RQRP_RECV", 0).Trim();
            strTemp = axChampionCommAgent1.GetTranOutputData(g_sTrcode_JanList, "OutRec1", "RECNM", 0).Trim();
            int nCount = Utils.ToInt(strTemp);
            // Rows are read from the second record; codes longer than six characters lose their
            // first character.
            for (int ni = 0; ni < nCount; ni++)
            {
                //종목코드
                string strCode = axChampionCommAgent1.GetTranOutputData(g_sTrcode_JanList, "OutRec2", "ITEM_COD", ni).Trim();
                if (strCode.Length > 6)
                    strCode = strCode.Substring(1, 6);
                //종목명
                string codename = axChampionCommAgent1.GetTranOutputData(g_sTrcode_JanList, "OutRec2", "ITEM_NM", ni).Trim();
                //잔고수량
                string strJanCount = axChampionCommAgent1.GetTranOutputData(g_sTrcode_JanList, "OutRec2", "BNS_BAL_Q", ni).Trim();
                long hasCount = Utils.ToLong(strJanCount);
                //가용수량
                string strLiquidCount = axChampionCommAgent1.GetTranOutputData(g_sTrcode_JanList, "OutRec2", "BNS_ABLE_Q", ni).Trim();
                long posCount = Utils.ToLong(strLiquidCount);
                //매입단가
                string temp = axChampionCommAgent1.GetTranOutputData(g_sTrcode_JanList, "OutRec2", "BUY_UPR", ni).Trim();
                double avgPrice = Utils.ToDouble(temp);
                //현재가
                temp = axChampionCommAgent1.GetTranOutputData(g_sTrcode_JanList, "OutRec2", "STK_CRPR", ni).Trim();
                double close = Utils.ToDouble(temp);
                //평가손익
                temp = axChampionCommAgent1.GetTranOutputData(g_sTrcode_JanList, "OutRec2", "EV_PL_A", ni).Trim();
                double profit = Utils.ToDouble(temp);
                //수익율
                temp = axChampionCommAgent1.GetTranOutputData(g_sTrcode_JanList, "OutRec2", "ERN_R", ni).Trim();
                double profitRate = Utils.ToDouble(temp);
                temp = axChampionCommAgent1.GetTranOutputData(g_sTrcode_JanList, "OutRec2", "STK_EA", ni).Trim();
                double profitMoney = Utils.ToDouble(temp);
                //사용금액
                temp = axChampionCommAgent1.GetTranOutputData(g_sTrcode_JanList, "OutRec2", "ACBK_A", ni).Trim();
                long useMoney = Utils.ToLong(temp);
                // Rows whose ACBK_A amount is 0 are left out of _Jans; only rows with a nonzero
                // amount are added.
                if (useMoney == 0)
                {
                    temp = axChampionCommAgent1.GetTranOutputData(g_sTrcode_JanList, "OutRec2", "RLZ_PL_A", ni).Trim();
                    long temporg = Utils.ToLong(temp);
                    Console.WriteLine(temporg);
                    temp = axChampionCommAgent1.GetTranOutputData(g_sTrcode_JanList, "OutRec2", "SEL_UPR", ni).Trim();
                    double buyup = Utils.ToDouble(temp);
                    temp = axChampionCommAgent1.GetTranOutputData(g_sTrcode_JanList, "OutRec2", "TDY_CLSN_SEL_Q", ni).Trim();
                    long ssq = Utils.ToLong(temp);
                    
                }
                else
                {
                    JanBlock janData = new JanBlock();
                    janData.code = strCode;
                    janData.codename = codename;
                    janData.hasCount = hasCount;
                    janData.posCount = posCount;
                    janData.avgPrice = avgPrice;
                    janData.close = close;
                    janData.profit = profit;
                    janData.profitRate = profitRate;
                    janData.profitMoney = profitMoney;
                    janData.useMoney = useMoney;

                    _Jans.Add(janData);
                }
            }
            // The next page goes to the front of the queue so it is sent before other pending
            // requests.
            if (next)
            {
                RequestY(YREQTYPE.ACCOUNT_JAN, o, key, sNextKey, true);
            }
            else
            {
                Console.WriteLine(_Jans.Count);
                YS_JAN eq = new YS_JAN();
                eq.acc = key;
                eq.d2_dt = "D+2";
                eq.d2_dpo = D2Asset;
                eq.d1_dt = "D+1";
                eq.d1_dpo = D1Asset;
                eq.dpo = TotalAsset;
                eq.주문가능현금 = PossibleAsset;  
                // Like the fill lists, the result wraps _Jans itself.
                eq.JAN_LIST = new BindingList<JanBlock>(_Jans);
                try
                {
                    (o as ICanReceive_YOAData)?.CallBack_ReceiveAccountData(eq, false);
                }
                catch (Exception e)
                {
                    Console.WriteLine("Exception On OnGetData_JanList - " + e.ToString());
                }
            }
        }

        private void OnGetData_JANA(object o, string key, string[] subkeys, string sNextGb, string sNextKey)
        {
            bool next = false;
            if (sNextGb == "6" || sNextGb == "7") //next
            {
                g_sNextKey_Jan = sNextKey;
                next = true;
            }
            else
            {
                g_sNextKey_Jan = "";
            }

            string strTemp = axChampionCommAgent1.GetTranOutputData(g_sTrcode_JanList, "OutRec1", "AC_TDA", 0).Trim();
            TotalAsset = Utils.ToLong(strTemp);
            strTemp = axChampionCommAgent1.GetTranOutputData(g_sTrcode_JanList, "OutRec1", "D1_ESTI_DA", 0).Trim();
            D1Asset = Utils.ToLong(strTemp);
            strTemp = axChampionCommAgent1.GetTranOutputData(g_sTrcode_JanList, "OutRec1", "D2_ESTI_DA", 0).Trim();
            D2Asset = Utils.ToLong(strTemp);
            strTemp = axChampionCommAgent1.GetTranOutputData(g_sTrcode_JanList, "OutRec1", "ORD_ABLE_CSH", 0).Trim();
            PossibleAsset = Utils.ToLong(strTemp);
            strTemp = axChampionCommAgent1.GetTranOutputData(g_sTrcode_JanList, "OutRec1", "AC_TSBA", 0).Trim();
            strTemp = axChampionCommAgent1.GetTranOutputData(g_sTrcode_JanList, "OutRec1", "CSH_DFA", 0).Trim();            
            strTemp = axChampionCommAgent1.GetTranOutputData(g_sTrcode_JanList, "OutRec1", "RECNM", 0).Trim();
            int nCount = Utils.ToInt(strTemp);
            for (int ni = 0; ni < nCount; ni++)
            {
                //종목코드
                string strCode = axChampionCommAgent1.GetTranOutputData(g_sTrcode_JanList, "OutRec2", "ITEM_COD", ni).Trim();
                if (strCode.Length > 6)
                    strCode = strCode.Substring(1, 6);
                //종목명
                string codename = axChampionCommAgent1.GetTranOutputData(g_sTrcode_JanList, "OutRec2", "ITEM_NM", ni).Trim();
                //잔고수량
                string strJanCount = axChampionCommAgent1.GetTranOutputData(g_sTrcode_JanList, "OutRec2", "BNS_BAL_Q", ni).Trim();
                long hasCount = Utils.ToLong(strJanCount);
                //가용수량
                string strLiquidCount = axChampionCommAgent1.GetTranOutputData(g_sTrcode_JanList, "OutRec2", "BNS_ABLE_Q", ni).Trim();
                long posCount = Utils.ToLong(strLiquidCount);
                //매입단가
                string temp = axChampionCommAgent1.GetTranOutputData(g_sTrcode_JanList, "OutRec2", "BUY_UPR", ni).Trim();
                double avgPrice = Utils.ToDouble(temp);
                //현재가
                temp = axChampionCommAgent1.GetTranOutputData(g_sTrcode_JanList, "OutRec2", "STK_CRPR", ni).Trim();
                double close = Utils.ToDouble(temp);
                //평가손익
                temp = axChampionCommAgent1.GetTranOutputData(g_sTrcode_JanList, "OutRec2", "EV_PL_A", ni).Trim();
                double profit = Utils.ToDouble(temp);
                //수익율
                temp = axChampionCommAgent1.GetTranOutputData(g_sTrcode_JanList, "OutRec2", "ERN_R", ni).Trim();
                double profitRate = Utils.ToDouble(temp);
                temp = axChampionCommAgent1.GetTranOutputData(g_sTrcode_JanList, "OutRec2", "STK_EA", ni).Trim();
                double profitMoney = Utils.ToDouble(temp);
                //사용금액
                temp = axChampionCommAgent1.GetTranOutputData(g_sTrcode_JanList, "OutRec2", "ACBK_A", ni).Trim();
                long useMoney = Utils.ToLong(temp);
                if (useMoney == 0)
                {
                    temp = axChampionCommAgent1.GetTranOutputData(g_sTrcode_JanList, "OutRec2", "RLZ_PL_A", ni).Trim();
                    long temporg = Utils.ToLong(temp);
                    Console.WriteLine(temporg);
                    temp = axChampionCommAgent1.GetTranOutputData(g_sTrcode_JanList, "OutRec2", "SEL_UPR", ni).Trim();
                    double buyup = Utils.ToDouble(temp);
                    temp = axChampionCommAgent1.GetTranOutputData(g_sTrcode_JanList, "OutRec2", "TDY_CLSN_SEL_Q", ni).Trim();
                    long ssq = Utils.ToLong(temp);

                }
                else
                {
                    JanBlock janData = new JanBlock();
                    janData.code = strCode;
                    janData.codename = codename;
                    janData.hasCount = hasCount;
                    janData.posCount = posCount;
                    janData.avgPrice = avgPrice;
                    janData.close = close;
                    janData.profit = profit;
                    janData.profitRate = profitRate;
                    janData.profitMoney = profitMoney;
                    janData.useMoney = useMoney;

                    _Jans.Add(janData);
                }
            }
            if (next)
            {
                RequestY(YREQTYPE.ACCOUNT_JAN, o, key, sNextKey, true);
            }
            else
            {
                YS_JAN eq = new YS_JAN();
                eq.acc = key;
                eq.d2_dt = "D+2";
                eq.d2_dpo = D2Asset;
                eq.d1_dt = "D+1";
                eq.d1_dpo = D1Asset;
                eq.dpo = TotalAsset;
                eq.주문가능현금 = PossibleAsset;
                eq.JAN_LIST = new BindingList<JanBlock>(_Jans);
                try
                {
                    (o as ICanReceive_YOAData)?.CallBack_ReceiveAccountData(eq, false);
                }
                catch (Exception e)
                {
                    Console.WriteLine("Exception On OnGetData_JanList - " + e.ToString());
                }
            }
        }
        
        /// <summary>
        /// Loads both masters, waits 2 seconds, then fills ACCOUNT_LIST from the control. The list
        /// is created and filled only when the control reports at least one account, which lets
        /// SetLogIn's wait finish.
        /// </summary>
        internal void SetAccountInfos()
        {
            LoadMaster();
            LoadiMaster();
            // Utils.Delay waits 2 seconds between loading the masters and reading the accounts.
            Utils.Delay(2000);
            int nAccCnt = axChampionCommAgent1.GetAccCnt();
            string temp = axChampionCommAgent1.GetAccInfo();
            if (nAccCnt > 0)
            {
                if (ACCOUNT_LIST == null)
                    ACCOUNT_LIST = new List<AccountInfo>();
                ACCOUNT_LIST.Clear();
                // Accounts come as one ';'-separated string; empty pieces are skipped. Example:
                // "111;222;" gives two accounts.
                var temps = temp.Split(';');
                foreach (var t in temps)
                {
                    if (string.IsNullOrEmpty(t))
                        continue;
                    ACCOUNT_LIST.Add(new AccountInfo
                    {
                        계좌번호 = t.Trim()
                    });
                }
            }
            else
            {
                // With no accounts a message is shown and ACCOUNT_LIST is left unchanged, null on
                // the first call.
                Utils.MessageBoxShow("API 신청여부 및 신청시점의 고객구분이 [galtelor] 선택되었는지 확인해주세요.");
            }
        }

        /// <summary>
        /// The check passes only when the reply carries a non-blank account name. The account and
        /// password echoed back come from the RQSetter entry made by CheckAccPassword.
        /// </summary>
        private void OnGetData_CheckAccountPw(object o, string key, string[] subkeys)
        {
            string acc_name = axChampionCommAgent1.GetTranOutputData(g_sTrcode_ChkAccPw, "OutRec1", "AC_NM", 0).Trim();
            YS_ACCPW acc = new YS_ACCPW();
            acc.result = false;
            acc.accName = acc_name;
            if (!string.IsNullOrWhiteSpace(acc_name))
                acc.result = true;
            acc.acc = key;
            acc.accPw = subkeys[0];
            try
            {
                (o as ICanReceive_YOAData)?.CallBack_ReceiveAccountData(acc, false);
            }
            catch (Exception e)
            {
                Console.WriteLine("Exception On OnGetData_CheckAccountPw - " + e.ToString());
            }
        }

        /// <summary>
        /// Reads the record count and the quantity from the OTD3211Q TR. The
        /// result is dropped when the count is 0 or the returned code differs from the requested
        /// code.
        /// </summary>
        private void OnGetData_PossibleBid(object o, string key, string[] subkeys)
        {
            string temp_rec = axChampionCommAgent1.GetTranOutputData(g_sTrcode_PossibleBid, "OutRec1", "RECNM", 0).Trim();
            int rec = Utils.ToInt(temp_rec);
            if (rec == 0)
                return;

            string temp_scode = axChampionCommAgent1.GetTranOutputData(g_sTrcode_PossibleBid, "OutRec2", "ITEM_COD", 0).Trim();
            string temp_qty = axChampionCommAgent1.GetTranOutputData(g_sTrcode_PossibleBid, "OutRec2", "SEL_ABLE_Q", 0).Trim();
            if (temp_scode.Length > 6)
                temp_scode = temp_scode.Substring(1, 6);

            string scode = subkeys[0];
            if (scode != temp_scode)
                return;

            // The quantity is read from SEL_ABLE_Q of the first row only.
            long posCount = Utils.ToLong(temp_qty);
            YS_POSCNT cnt = new YS_POSCNT();
            cnt.acc = key;
            cnt.code = scode;
            cnt.posCount = posCount;
            cnt.bidask = (int)ORDER_BIDASK.매수;
            try
            {
                (o as ICanReceive_YOAData)?.CallBack_ReceiveAccountData(cnt, false);
            }
            catch (Exception e)
            {
                Console.WriteLine("Exception On OnGetData_PossibleBid - " + e.ToString());
            }
        }

        /// <summary>
        /// Reads the cash-tradable quantity from the first record with no row count check, so an
        /// empty reply gives whatever Utils.ToLong makes of the field. The code comes from subkey 0
        /// stored by Request_PossibleAsk.
        /// </summary>
        private void OnGetData_PossibleAsk(object o, string key, string[] subkeys)
        {
            string temp_qty = axChampionCommAgent1.GetTranOutputData(g_sTrcode_PossibleAsk, "OutRec1", "CSH_ORD_ABLE_Q", 0).Trim();
            long posCount = Utils.ToLong(temp_qty);
            YS_POSCNT cnt = new YS_POSCNT();
            cnt.acc = key;
            cnt.code = subkeys[0];
            cnt.posCount = posCount;
            cnt.bidask = (int)ORDER_BIDASK.매도;
            try
            {
                (o as ICanReceive_YOAData)?.CallBack_ReceiveAccountData(cnt, false);
            }
            catch (Exception e)
            {
                Console.WriteLine("Exception On OnGetData_PossibleAsk - " + e.ToString());
            }
        }

        /// <summary>
        /// Builds a full quote from the info TR and passes it to the requester. A key with the
        /// nine-zero prefix marks a sector, whose price fields are divided by 100 and whose volume
        /// is multiplied by 1000.
        /// </summary>
        private void OnGetData_Info(object o, string key)
        {
            bool isIndi = false;
            string strCode = key;
            // The prefix is removed before the name and market lookups. Example: "000000000001"
            // becomes "001".
            if (strCode.Contains(FILLZERO))
            {
                isIndi = true;
                strCode = strCode.Replace(FILLZERO, "");
            }
            string strCodeName = GetCodeName(strCode);
            // The market comes from the stock master only, so a sector code always gets market 1
            // here.
            int market = GetMarketGubun(strCode);

            string strTemp = "";
            strTemp = axChampionCommAgent1.GetTranOutputData(g_sTrcode_Info, "OutRec1", "LCPRICE", 0).Trim();
            double close = Utils.ToDouble(strTemp);
            if (isIndi)
                close = close / (double)100;
            strTemp = axChampionCommAgent1.GetTranOutputData(g_sTrcode_Info, "OutRec1", "LDIFF", 0).Trim();
            double diff = Utils.ToDouble(strTemp);
            if (isIndi)
                diff = diff / (double)100;
            // The rate uses close and diff after any index scaling.
            double rate = diff / (close - diff) * 100;
            strTemp = axChampionCommAgent1.GetTranOutputData(g_sTrcode_Info, "OutRec1", "LOPRICE", 0).Trim();
            double open = Utils.ToDouble(strTemp);
            if (isIndi)
                open = open / (double)100;
            strTemp = axChampionCommAgent1.GetTranOutputData(g_sTrcode_Info, "OutRec1", "LHPRICE", 0).Trim();
            double high = Utils.ToDouble(strTemp);
            if (isIndi)
                high = high / (double)100;
            strTemp = axChampionCommAgent1.GetTranOutputData(g_sTrcode_Info, "OutRec1", "LLPRICE", 0).Trim();
            double low = Utils.ToDouble(strTemp);
            if (isIndi)
                low = low / (double)100;
            strTemp = axChampionCommAgent1.GetTranOutputData(g_sTrcode_Info, "OutRec1", "LVOLUME", 0).Trim();
            long vol = Utils.ToLong(strTemp);
            // Sector volume is multiplied by 1000. Example: "1500" gives 1,500,000.
            if (isIndi)
                vol = vol * (long)1000;
            strTemp = axChampionCommAgent1.GetTranOutputData(g_sTrcode_Info, "OutRec1", "LVALUE", 0).Trim();
            // The value passed on is not this figure but volume times the integer part of the
            // close, computed in the initializer below.
            long val = Utils.ToLong(strTemp) * (long)1000000;
            strTemp = axChampionCommAgent1.GetTranOutputData(g_sTrcode_Info, "OutRec1", "LULIMITPRICE", 0).Trim();
            double up = Utils.ToDouble(strTemp);
            strTemp = axChampionCommAgent1.GetTranOutputData(g_sTrcode_Info, "OutRec1", "LLLIMITPRICE", 0).Trim();
            double dn = Utils.ToDouble(strTemp);
            strTemp = axChampionCommAgent1.GetTranOutputData(g_sTrcode_Info, "OutRec1", "capital", 0).Trim();
            long total = Utils.ToLong(strTemp);
            double parvalue = 0;
            strTemp = axChampionCommAgent1.GetTranOutputData(g_sTrcode_Info, "OutRec1", "lBPrice", 0).Trim(); //기준가
            parvalue = Utils.ToDouble(strTemp);
            if (isIndi)
                parvalue = parvalue / (double)100;
            strTemp = axChampionCommAgent1.GetTranOutputData(g_sTrcode_Info, "OutRec1", "lEps", 0).Trim();
            double eps = Utils.ToDouble(strTemp);
            strTemp = axChampionCommAgent1.GetTranOutputData(g_sTrcode_Info, "OutRec1", "lBps", 0).Trim();
            double bps = Utils.ToDouble(strTemp);
            strTemp = axChampionCommAgent1.GetTranOutputData(g_sTrcode_Info, "OutRec1", "lPer", 0).Trim();
            // PER and PBR are divided by 100. Example: "1250" gives 12.5.
            double per = Utils.ToDouble(strTemp) / (double)100;
            strTemp = axChampionCommAgent1.GetTranOutputData(g_sTrcode_Info, "OutRec1", "lPbr", 0).Trim();
            double pbr = Utils.ToDouble(strTemp) / (double)100;
            strTemp = axChampionCommAgent1.GetTranOutputData(g_sTrcode_Info, "OutRec1", "subprice", 0).Trim(); //예상체결가
            strTemp = axChampionCommAgent1.GetTranOutputData(g_sTrcode_Info, "OutRec1", "open", 0).Trim(); // 예상체결가 등락율
            strTemp = axChampionCommAgent1.GetTranOutputData(g_sTrcode_Info, "OutRec1", "cmoneyclass", 0).Trim(); //증거금율
            // The margin class maps A to 20, B to 30, C to 40, and anything else to 100.
            double misuinfo = (double)100;
            if (strTemp == "A")
                misuinfo = (double)20;
            else if (strTemp == "B")
                misuinfo = (double)30;
            else if (strTemp == "C")
                misuinfo = (double)40;
            strTemp = axChampionCommAgent1.GetTranOutputData(g_sTrcode_Info, "OutRec1", "cshinclass", 0).Trim();//투자유의환기구분
            strTemp = axChampionCommAgent1.GetTranOutputData(g_sTrcode_Info, "OutRec1", "cdamboclass", 0).Trim();//담보인정
            strTemp = axChampionCommAgent1.GetTranOutputData(g_sTrcode_Info, "OutRec1", "lselffinancing", 0).Trim();
            strTemp = axChampionCommAgent1.GetTranOutputData(g_sTrcode_Info, "OutRec1", "lcurrfinancing", 0).Trim();
            strTemp = axChampionCommAgent1.GetTranOutputData(g_sTrcode_Info, "OutRec1", "lregnum", 0).Trim();//체결건수
            strTemp = axChampionCommAgent1.GetTranOutputData(g_sTrcode_Info, "OutRec1", "ccontrolgubun", 0).Trim();//관리종목,위험예고종목
            strTemp = axChampionCommAgent1.GetTranOutputData(g_sTrcode_Info, "OutRec1", "lcnt", 0).Trim();//체결량
            strTemp = axChampionCommAgent1.GetTranOutputData(g_sTrcode_Info, "OutRec1", "cplacegubun", 0).Trim();
            strTemp = axChampionCommAgent1.GetTranOutputData(g_sTrcode_Info, "OutRec1", "ccapital", 0).Trim();//자본금구분

            // The group label is "K" for market 1 and "KQ" for any other market.
            CODE_INFO ci = new CODE_INFO()
            {
                code = strCode,
                codename = strCodeName,
                market = market,
                k200kq150 = market == 1 ? "K" : "KQ", // 코스피/코스닥소속구분
                close = close,
                diff = diff,
                rate = rate,
                open = open,
                high = high,
                low = low,
                vol = vol,
                val = vol * (long)close,
                up = up,
                dn = dn,
                stand = parvalue,
                total = total,
                eps = eps,
                bps = bps,
                per = per,
                pbr = pbr,
                misuinfo = misuinfo
            };
            try
            {
                (o as ICanReceive_YOAData)?.CallBack_ReceivePrices(ci, false);
            }
            catch (Exception e)
            {
                Utils.WriteSystemLogToLocal("Exception On OnGetData_Info - " + e.ToString());
            }
        }

        /// <summary>
        /// Builds a quote from the price TR. The key is the code as requested, and the reference
        /// price comes from the stock master, staying 0 for codes not in it.
        /// </summary>
        private void OnGetData_Sise(object o, string key)
        {
            string strTemp = "";
            string strcodeName = axChampionCommAgent1.GetTranOutputData(g_sTrcode_Price, "OutRec1", "SNAME", 0).Trim();
            strTemp = axChampionCommAgent1.GetTranOutputData(g_sTrcode_Price, "OutRec1", "LCPRICE", 0).Trim();
            double close = Utils.ToDouble(strTemp);
            strTemp = axChampionCommAgent1.GetTranOutputData(g_sTrcode_Price, "OutRec1", "LDIFF", 0).Trim();
            double diff = Utils.ToDouble(strTemp);
            // Rate from close and diff. Example: close 10500 and diff 500 give 500 / 10000 × 100 =
            // 5.
            double rate = diff / (close - diff) * 100;
            strTemp = axChampionCommAgent1.GetTranOutputData(g_sTrcode_Price, "OutRec1", "LOPRICE", 0).Trim();
            double open = Utils.ToDouble(strTemp);
            strTemp = axChampionCommAgent1.GetTranOutputData(g_sTrcode_Price, "OutRec1", "LHPRICE", 0).Trim();
            double high = Utils.ToDouble(strTemp);
            strTemp = axChampionCommAgent1.GetTranOutputData(g_sTrcode_Price, "OutRec1", "LLPRICE", 0).Trim();
            double low = Utils.ToDouble(strTemp);
            strTemp = axChampionCommAgent1.GetTranOutputData(g_sTrcode_Price, "OutRec1", "LVOLUME", 0).Trim();
            long vol = Utils.ToLong(strTemp);
            strTemp = axChampionCommAgent1.GetTranOutputData(g_sTrcode_Price, "OutRec1", "LULIMITPRICE", 0).Trim();
            double up = Utils.ToDouble(strTemp);
            strTemp = axChampionCommAgent1.GetTranOutputData(g_sTrcode_Price, "OutRec1", "LLLIMITPRICE", 0).Trim();
            double dn = Utils.ToDouble(strTemp);

            double parvalue = 0;
            IEnumerable<Master> fines = _Masters.Where(x => x.code == key);
            if (fines.Count() > 0)
                parvalue = fines.FirstOrDefault().stand;

            CODE_INFO ci = new CODE_INFO()
            {
                code = key,
                codename = strcodeName,
                close = close,
                diff = diff,
                rate = rate,
                open = open,
                high = high,
                low = low,
                vol = vol,
                val = vol * (long)close,
                up = up,
                dn = dn,
                stand = parvalue
            };

            try
            {
                (o as ICanReceive_YOAData)?.CallBack_ReceivePrices(ci, false);
            }
            catch (Exception e)
            {
                Utils.WriteSystemLogToLocal("Exception On OnGetData_Sise - " + e.ToString());
            }
        }

        /// <summary>
        /// Builds a 20-level order book from the order book TR with the same layout as the
        /// real-time book: offers from level 10 down to 1, then bids from level 1 up to 10. No
        /// change fields are set here.
        /// </summary>
        private void OnGetData_Hoga(object o, string key)
        {
            HOGA_CHEGYEOL hoga = new HOGA_CHEGYEOL();
            string strTemp = "";
            long temp;
            string strDongsi = "";
            string strYesterDay = "";
            string strToday = "";
            strDongsi = axChampionCommAgent1.GetTranOutputData(g_sTrcode_Hoga, "OutRec1", "DONGSI_GU", 0).Trim();
            strYesterDay = axChampionCommAgent1.GetTranOutputData(g_sTrcode_Hoga, "OutRec1", "LLSTCPRICE", 0).Trim();
            strToday = axChampionCommAgent1.GetTranOutputData(g_sTrcode_Hoga, "OutRec1", "LCPRICE", 0).Trim();
            strTemp = axChampionCommAgent1.GetTranOutputData(g_sTrcode_Hoga, "OutRec1", "LTOTOFFERPRE", 0).Trim();
            temp = Utils.ToLong(strTemp);
            strTemp = axChampionCommAgent1.GetTranOutputData(g_sTrcode_Hoga, "OutRec1", "LTOTOFFER", 0).Trim();
            long medotot = Utils.ToLong(strTemp);
            string strTime = axChampionCommAgent1.GetTranOutputData(g_sTrcode_Hoga, "OutRec1", "LTIME", 0).Trim();
            // A five-digit time gets a leading zero; one that still fails to parse becomes
            // midnight today.
            if (strTime.Length == 5)
                strTime = "0" + strTime;
            strTemp = axChampionCommAgent1.GetTranOutputData(g_sTrcode_Hoga, "OutRec1", "LTOTBID", 0).Trim();
            long mesutot = Utils.ToLong(strTemp);
            strTemp = axChampionCommAgent1.GetTranOutputData(g_sTrcode_Hoga, "OutRec1", "LTOTBIDPRE", 0).Trim();
            temp = Utils.ToLong(strTemp);

            DateTime time;
            if (DateTime.TryParseExact(strTime, "HHmmss", null, DateTimeStyles.None, out time))
                hoga.time = time;
            else
                hoga.time = DateTime.Parse("00:00:00");
            hoga.mesutot = mesutot;
            hoga.medotot = medotot;
            // Bid total minus offer total. Example: 12000 minus 9000 gives 3000.
            hoga.diffmesumedo = hoga.mesutot - hoga.medotot;

            string str;
            // In each pass the offer index counts down from 10 while the bid index counts up from
            // 1. Example: pass 1 reads offer 10 and bid 1, and pass 10 reads offer 1 and bid 10.
            int tmpOfferIndex = 10;
            int tmpBidIndex = 1;
            List<HOGA> plus_hogas = new List<HOGA>();
            List<HOGA> minus_hogas = new List<HOGA>();
            for (int i = 1; i <= 10; i++)
            {
                if (i > 1)
                {
                    tmpBidIndex++;
                    tmpOfferIndex--;
                }
                HOGA hog = new HOGA();
                str = String.Format("LOFFER{0}", tmpOfferIndex);
                strTemp = axChampionCommAgent1.GetTranOutputData(g_sTrcode_Hoga, "OutRec1", str, 0).Trim();
                hog.hoga = Utils.ToDouble(strTemp);
                str = String.Format("LOFFERREST{0}", tmpOfferIndex);
                strTemp = axChampionCommAgent1.GetTranOutputData(g_sTrcode_Hoga, "OutRec1", str, 0).Trim();
                hog.bid_jan = Utils.ToLong(strTemp);
                hog.ask_jan = 0;
                plus_hogas.Add(hog);

                HOGA mog = new HOGA();
                str = String.Format("LBID{0}", tmpBidIndex);
                strTemp = axChampionCommAgent1.GetTranOutputData(g_sTrcode_Hoga, "OutRec1", str, 0).Trim();
                mog.hoga = Utils.ToDouble(strTemp);
                str = String.Format("LBIDREST{0}", tmpBidIndex);
                strTemp = axChampionCommAgent1.GetTranOutputData(g_sTrcode_Hoga, "OutRec1", str, 0).Trim();
                mog.ask_jan = Utils.ToLong(strTemp);
                mog.bid_jan = 0;
                minus_hogas.Add(mog);
            }
            // Offers are added before bids, so indexes 0 to 9 are offers and 10 to 19 are bids.
            hoga.hogas.AddRange(plus_hogas);
            hoga.hogas.AddRange(minus_hogas);

            hoga.code = key;
            hoga.codename = GetCodeName(key);

            try
            {
                (o as ICanReceive_YOAData)?.CallBack_ReceiveHogas(hoga, false);
            }
            catch (Exception e)
            {
                Utils.WriteSystemLogToLocal("Exception On OnGetData_Hoga - " + e.ToString());
            }
        }

        #region CHE
        /// <summary>
        /// Turns the recent trade rows of the trade list TR into a HOGA_CHEGYEOL and passes it to
        /// the requester. With zero rows there is no callback at all.
        /// </summary>
        private void OnGetData_Che(object o, string key)
        {
            string strTemp = "";
            long tempLong = 0;
            long count = 0;
            //	요청한 데이터 갯수 만큼 순환
            count = axChampionCommAgent1.GetTranOutputRowCnt(g_sTrcode_Che, "OutRec2");
            if (count == 0)
                return;

            HOGA_CHEGYEOL che = new HOGA_CHEGYEOL();
            che.code = key;
            for (int ni = 0; ni < count; ni++)
            {
                strTemp = axChampionCommAgent1.GetTranOutputData(g_sTrcode_Che, "OutRec2", "LTIME", ni);
                strTemp.Trim();
                // The time goes through a number, which drops leading zeros, and a five-digit
                // result is padded. Example: "093015" gives 93015 and then "093015". A time such
                // as "001500" gives "1500", which does not parse, so the current time is used.
                tempLong = Utils.ToLong(strTemp);
                strTemp = tempLong.ToString();
                if (strTemp.Length == 5)
                    strTemp = "0" + strTemp;
                DateTime time;
                if (!DateTime.TryParseExact(strTemp, "HHmmss", null, DateTimeStyles.None, out time))
                    time = DateTime.Now;

                strTemp = axChampionCommAgent1.GetTranOutputData(g_sTrcode_Che, "OutRec2", "LCPRICE", ni);
                double price = Utils.ToDouble(strTemp);
                strTemp = axChampionCommAgent1.GetTranOutputData(g_sTrcode_Che, "OutRec2", "LOFFER", ni);
                double offer = Utils.ToDouble(strTemp);
                strTemp = axChampionCommAgent1.GetTranOutputData(g_sTrcode_Che, "OutRec2", "LBID", ni);
                double bid = Utils.ToDouble(strTemp);
                int bidask = 1;
                // A trade at the offer price is marked 1; any other price is marked 2.
                if (price != offer)
                    bidask = 2;
                else
                    bidask = 1;
                strTemp = axChampionCommAgent1.GetTranOutputData(g_sTrcode_Che, "OutRec2", "LNETVOLUME", ni);
                long vol = Utils.ToLong(strTemp);

                CHEGYEOL chegyeol = new CHEGYEOL();
                chegyeol.cheBidAsk = bidask;
                chegyeol.price = price;
                chegyeol.time = time;
                chegyeol.vol = vol;
                // Each row is inserted at the front, so the list ends in the opposite order from
                // the reply.
                che.chegyeols.Insert(0, chegyeol);
            }
            try
            {
                (o as ICanReceive_YOAData)?.CallBack_ReceiveHogas(che, false);
            }
            catch (Exception e)
            {
                Utils.WriteSystemLogToLocal("Exception On OnGetData_Che - " + e.ToString());
            }
        }
        #endregion

        /// <summary>
        /// Investor flows by day. The row count and the fields come from the supply TR. Rows with
        /// a bad date are skipped.
        /// </summary>
        private void OnGetData_Supply(object o, string key)
        {
            List<FORIGN_CO> day_chart = new List<FORIGN_CO>();
            string code = key;
            string codename = GetCodeName(key);
            // One row per day; the date must parse as yyyyMMdd or the row is skipped.
            int realArraySize = axChampionCommAgent1.GetTranOutputRowCnt(g_sTrcode_Supply, "OutRec1");
            for (int il = 0; il < realArraySize; il++)
            {
                DateTime time = new DateTime();
                string str = axChampionCommAgent1.GetTranOutputData(g_sTrcode_Supply, "OutRec1", "LDATE", il).Trim();
                //날짜
                if (!DateTime.TryParseExact(str, "yyyyMMdd", null, DateTimeStyles.None, out time))
                {
                    continue;
                }
                // Only the institution, foreign and financial-investment figures are stored in the
                // row.
                long indi = Utils.ToLong(axChampionCommAgent1.GetTranOutputData(g_sTrcode_Supply, "OutRec1", "LVALUE8", il).Trim());//기관
                long fore = Utils.ToLong(axChampionCommAgent1.GetTranOutputData(g_sTrcode_Supply, "OutRec1", "LVALUE9", il).Trim());//외인
                long amo = Utils.ToLong(axChampionCommAgent1.GetTranOutputData(g_sTrcode_Supply, "OutRec1", "LVALUE91", il).Trim());//기타법인
                long ki = Utils.ToLong(axChampionCommAgent1.GetTranOutputData(g_sTrcode_Supply, "OutRec1", "LVALUE66", il).Trim());//금융투자

                FORIGN_CO cs = new FORIGN_CO();
                cs.code = code;
                cs.codename = codename;
                cs.datetime = time;
                cs.fore = fore;
                cs.ki = ki;
                cs.indi = indi;
                day_chart.Add(cs);
            }
            try
            {
                (o as ICanReceive_YOAData)?.CallBack_ReceiveForignCoData(day_chart);
            }
            catch (Exception e)
            {
                Utils.WriteSystemLogToLocal("Exception On OnGetData_Supply - " + e.ToString());
            }
        }

        #region CHART
        /// <summary>
        /// Turns a candle reply into a CODE_CHART, computes percent moves against the previous row,
        /// sorts newest first and passes it to the requester. The chart type and tick come from the
        /// subkeys stored by Request_Chart.
        /// </summary>
        private void OnGetData_Chart(object o, string key, string[] subkeys)
        {
            CODE_CHART cc = new CODE_CHART();
            cc.code = key;
            cc.codename = GetCodeName(key);
            // Subkey 0 is always present for chart requests, since Request_Chart stores the type
            // and the tick.
            cc.charttype = subkeys[0];
            if (subkeys.Length > 1)
                cc.charttick = subkeys[1];

            string strTemp = axChampionCommAgent1.GetTranOutputData(g_sTrcode_Chart, "OutRec1", "sFcnt", 0).Trim();
            // Rows are read from the third record, using the control's row count.
            int nRealArraysize = axChampionCommAgent1.GetTranOutputRowCnt(g_sTrcode_Chart, "OutRec3");
            for (int i = 0; i < nRealArraysize; i++)
            {
                string curDate = axChampionCommAgent1.GetTranOutputData(g_sTrcode_Chart, "OutRec3", "SDATE", i).Trim();
                string curTime = axChampionCommAgent1.GetTranOutputData(g_sTrcode_Chart, "OutRec3", "STIME", i).Trim();
                // NUL characters in the time field become '0' before parsing.
                curTime = curTime.Replace("\0", "0");
                string sOpen = axChampionCommAgent1.GetTranOutputData(g_sTrcode_Chart, "OutRec3", "SOPEN", i).Trim();
                string sHigh = axChampionCommAgent1.GetTranOutputData(g_sTrcode_Chart, "OutRec3", "SHIGH", i).Trim();
                string sLow = axChampionCommAgent1.GetTranOutputData(g_sTrcode_Chart, "OutRec3", "SLOW", i).Trim();
                string sClose = axChampionCommAgent1.GetTranOutputData(g_sTrcode_Chart, "OutRec3", "SCLOSE", i).Trim();
                string sVol = axChampionCommAgent1.GetTranOutputData(g_sTrcode_Chart, "OutRec3", "SVOLUME", i).Trim();

                CODE_INFO ci = new CODE_INFO();
                // Minute, second and tick charts join date and time: a bad date becomes today and
                // a bad time skips the row. Other chart types use the date alone and skip rows
                // whose date fails.
                if (cc.charttype == "m" || cc.charttype == "s" || cc.charttype == "t")
                {
                    DateTime rdate;
                    if (!DateTime.TryParseExact(curDate, "yyyyMMdd", null, DateTimeStyles.None, out rdate))
                        rdate = DateTime.Now.Date;
                    DateTime rtime;
                    if (!DateTime.TryParseExact(curTime, "HHmmss", null, DateTimeStyles.None, out rtime))
                        continue;
                    string rdatetime = rdate.ToString("yyyyMMdd") + rtime.ToString("HHmmss");
                    DateTime rresult;
                    if (!DateTime.TryParseExact(rdatetime, "yyyyMMddHHmmss", null, DateTimeStyles.None, out rresult))
                        continue;
                    ci.datetime = rresult;
                }
                else
                {
                    DateTime rdate;
                    if (!DateTime.TryParseExact(curDate, "yyyyMMdd", null, DateTimeStyles.None, out rdate))
                        continue;
                    ci.datetime = rdate;
                }
                ci.open = Utils.ToDouble(sOpen);
                ci.high = Utils.ToDouble(sHigh);
                ci.low = Utils.ToDouble(sLow);
                ci.close = Utils.ToDouble(sClose);
                // Each move is measured against the close at SERIES[i - 1]. Example: previous
                // close 10000 and open 10100 give openPer 1.0. The guard keeps the index in range
                // when earlier rows were skipped.
                if (i > 0)
                {
                    if (i - 1 < cc.SERIES.Count)
                    {
                        ci.openPer = (ci.open - cc.SERIES[i - 1].close) / (double)(cc.SERIES[i - 1].close) * 100;
                        ci.highPer = (ci.high - cc.SERIES[i - 1].close) / (double)(cc.SERIES[i - 1].close) * 100;
                        ci.lowPer = (ci.low - cc.SERIES[i - 1].close) / (double)(cc.SERIES[i - 1].close) * 100;
                        ci.closePer = (ci.close - cc.SERIES[i - 1].close) / (double)(cc.SERIES[i - 1].close) * 100;
                    }
                }
                ci.vol = Utils.ToLong(sVol);
                // The value is volume times the integer part of the close.
                ci.val = ci.vol * (long)ci.close;
                cc.SERIES.Add(ci);
            }
            // The series is sorted by time, newest first, before the callback.
            cc.SERIES = cc.SERIES.OrderByDescending(x => x.datetime).ToList();
            try
            {
                (o as ICanReceive_YOAData)?.CallBack_ReceiveChartData(cc);
            }
            catch (Exception e)
            {
                Utils.WriteSystemLogToLocal("Exception On OnGetData_Chart - " + e.ToString());
            }
        }
        #endregion
        #region iCHART
        /// <summary>
        /// Same as OnGetData_Chart for sector candles, except that rows come from the second record
        /// and the four prices are divided by 100.
        /// </summary>
        private void OnGetData_iChart(object o, string key, string[] subkeys)
        {
            CODE_CHART cc = new CODE_CHART();
            cc.code = key;
            cc.codename = GetCodeName(key);
            cc.charttype = subkeys[0];
            if (subkeys.Length > 1)
                cc.charttick = subkeys[1];

            string strTemp = axChampionCommAgent1.GetTranOutputData(g_sTrcode_iChart, "OutRec1", "sFcnt", 0).Trim();
            int nRealArraysize = axChampionCommAgent1.GetTranOutputRowCnt(g_sTrcode_iChart, "OutRec2");
            for (int i = 0; i < nRealArraysize; i++)
            {
                string curDate = axChampionCommAgent1.GetTranOutputData(g_sTrcode_iChart, "OutRec2", "SDATE", i).Trim();
                string curTime = axChampionCommAgent1.GetTranOutputData(g_sTrcode_iChart, "OutRec2", "STIME", i).Trim();
                curTime = curTime.Replace("\0", "0");
                string sOpen = axChampionCommAgent1.GetTranOutputData(g_sTrcode_iChart, "OutRec2", "SOPEN", i).Trim();
                string sHigh = axChampionCommAgent1.GetTranOutputData(g_sTrcode_iChart, "OutRec2", "SHIGH", i).Trim();
                string sLow = axChampionCommAgent1.GetTranOutputData(g_sTrcode_iChart, "OutRec2", "SLOW", i).Trim();
                string sClose = axChampionCommAgent1.GetTranOutputData(g_sTrcode_iChart, "OutRec2", "SCLOSE", i).Trim();
                string sVol = axChampionCommAgent1.GetTranOutputData(g_sTrcode_iChart, "OutRec2", "SVOLUME", i).Trim();

                CODE_INFO ci = new CODE_INFO();
                if (cc.charttype == "m" || cc.charttype == "s" || cc.charttype == "t")
                {
                    DateTime rdate;
                    if (!DateTime.TryParseExact(curDate, "yyyyMMdd", null, DateTimeStyles.None, out rdate))
                        rdate = DateTime.Now.Date;
                    DateTime rtime;
                    if (!DateTime.TryParseExact(curTime, "HHmmss", null, DateTimeStyles.None, out rtime))
                        continue;
                    string rdatetime = rdate.ToString("yyyyMMdd") + rtime.ToString("HHmmss");
                    DateTime rresult;
                    if (!DateTime.TryParseExact(rdatetime, "yyyyMMddHHmmss", null, DateTimeStyles.None, out rresult))
                        continue;
                    ci.datetime = rresult;
                }
                else
                {
                    DateTime rdate;
                    if (!DateTime.TryParseExact(curDate, "yyyyMMdd", null, DateTimeStyles.None, out rdate))
                        continue;
                    ci.datetime = rdate;
                }
                // Sector prices arrive scaled by 100. Example: "250000" becomes 2500. The percent
                // moves below use the scaled values.
                ci.open = Utils.ToDouble(sOpen) / 100;
                ci.high = Utils.ToDouble(sHigh) / 100;
                ci.low = Utils.ToDouble(sLow) / 100;
                ci.close = Utils.ToDouble(sClose) / 100;
                if (i > 0)
                {
                    if (i - 1 < cc.SERIES.Count)
                    {
                        ci.openPer = (ci.open - cc.SERIES[i - 1].close) / (double)(cc.SERIES[i - 1].close) * 100;
                        ci.highPer = (ci.high - cc.SERIES[i - 1].close) / (double)(cc.SERIES[i - 1].close) * 100;
                        ci.lowPer = (ci.low - cc.SERIES[i - 1].close) / (double)(cc.SERIES[i - 1].close) * 100;
                        ci.closePer = (ci.close - cc.SERIES[i - 1].close) / (double)(cc.SERIES[i - 1].close) * 100;
                    }
                }
                ci.vol = Utils.ToLong(sVol);
                ci.val = ci.vol * (long)ci.close;
                cc.SERIES.Add(ci);
            }
            // The series is sorted newest first and passed to the requester; a callback exception
            // is only written to the local log.
            cc.SERIES = cc.SERIES.OrderByDescending(x => x.datetime).ToList();
            try
            {
                (o as ICanReceive_YOAData)?.CallBack_ReceiveChartData(cc);
            }
            catch (Exception e)
            {
                Utils.WriteSystemLogToLocal("Exception On OnGetData_iChart - " + e.ToString());
            }
        }
        #endregion

        #endregion
    }
}
