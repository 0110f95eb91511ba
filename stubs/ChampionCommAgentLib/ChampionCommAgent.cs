// Stand-in for the broker's ActiveX component ChampionCommAgent (the Champion Open API control), which can't
// be had here. The AxHost stand-in (stubs/AxHost) creates it by its CLSID and advises the wrapper's event sink.
// It does the broker's work from what YConnect sends: sign-in and accounts (Accounts.cs), TR requests answered
// from its market store (Market.cs) and accounts, real-time pushes while keys are registered. Its data lives in
// data/ and is copied under the program's folder (EugeneFN/ChampionOPENAPI) at build time.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace ChampionCommAgentLib
{
    [Guid("33b36f82-be40-49c6-8969-5e0357a128ea")]
    public class ChampionCommAgent : _DChampionCommAgent, IEventSource
    {
        /// <summary>The broker's folder beside the program: masters in mst/, the stand-in's stores in standin/.</summary>
        public static readonly string Folder = Path.Combine(
            Path.GetDirectoryName(new Uri(typeof(ChampionCommAgent).Assembly.CodeBase).LocalPath), "EugeneFN", "ChampionOPENAPI");
        /// <summary>Registration types and the push id under which each is delivered: a stock's trades (21)
        /// come as 101, its order book (1) as 21, a sector index (101) as 102; order (191) and balance (192)
        /// notices keep their type. YConnect's parsers are keyed on the push ids.</summary>
        public const short StockTrade = 21, StockBook = 1, SectorIndex = 101, OrderNotice = 191, BalanceNotice = 192;
        public const short TradePush = 101, BookPush = 21, SectorPush = 102;
        const int DeliveryDelay = 30, TickInterval = 1000;

        readonly object gate = new object();
        readonly Control ui;
        readonly List<_DChampionCommAgentEvents> sinks = new List<_DChampionCommAgentEvents>();
        readonly ConcurrentQueue<Action> outbox = new ConcurrentQueue<Action>();
        readonly Market market;
        readonly Accounts accounts;
        readonly Dictionary<int, Dictionary<string, string>> inputs = new Dictionary<int, Dictionary<string, string>>();
        readonly List<(short type, string key)> reals = new List<(short, string)>();
        readonly Dictionary<short, Dictionary<string, string>> pushes = new Dictionary<short, Dictionary<string, string>>();
        Reply current;
        System.Threading.Timer timer;
        int lastRqId;
        string lastError = "";

        public ChampionCommAgent()
        {
            // Created on the UI thread (the control's handle creation): replies and pushes are posted there.
            // (a control of its own: Mono's WindowsFormsSynchronizationContext posts to the first thread that used it)
            ui = new Control();
            ui.CreateControl();
            market = new Market(Path.Combine(Folder, "mst"), Path.Combine(Folder, "standin", "market.csv"));
            accounts = new Accounts(Path.Combine(Folder, "standin", "accounts.txt"), market);
        }

        public void Advise(object sink) { lock (gate) sinks.Add((_DChampionCommAgentEvents)sink); }

        /// <summary>The host lets go (its control is disposed): with no one left to tell, the session ends.</summary>
        public void Unadvise(object sink)
        {
            lock (gate)
            {
                sinks.Remove((_DChampionCommAgentEvents)sink);
                if (sinks.Count == 0)
                    CommLogout(accounts.User);
            }
        }

        #region sign-in
        public int CommLoginPartner(int nVersionPassKey, string sUserID, string sPwd, string sCertPwd, string sPartnerCode)
        {
            lock (gate)
            {
                int result = nVersionPassKey <= 0 ? -98 : accounts.SignIn(sUserID, sPwd);
                lastError = Accounts.SignInError(result);
                if (result == 0 && timer == null)
                    timer = new System.Threading.Timer(Tick, null, TickInterval, TickInterval);
                return result;
            }
        }

        public int CommLogout(string sUserID)
        {
            lock (gate)
            {
                if (accounts.User == null || !string.Equals(accounts.User, sUserID, StringComparison.OrdinalIgnoreCase))
                    return 0;
                accounts.User = null;
                reals.Clear();
                timer?.Dispose();
                timer = null;
                return 1;
            }
        }

        public void CommTerminate(int bSocketClose) => CommLogout(accounts.User);

        public string GetLastErrMsg() { lock (gate) return lastError; }

        public int GetAccCnt() { lock (gate) return accounts.Mine().Count(); }

        public string GetAccInfo() { lock (gate) return string.Join(";", accounts.Mine().Select(a => a.No)); }
        #endregion

        #region codes
        public string GetShCode(string sExpCode) { lock (gate) return market.Find(sExpCode)?.Code ?? ""; }

        /// <summary>1 for the KOSPI market, 2 for KOSDAQ, 0 for a code the broker does not know.</summary>
        public short GetMarketKubun(string sShCode, string sMarkets)
        {
            lock (gate)
            {
                Instrument s = market.Find(sShCode);
                return (short)(s == null || s.IsIndex ? 0 : s.Market);
            }
        }
        #endregion

        #region TR requests
        public int CreateRequestID() => Interlocked.Increment(ref lastRqId);

        public int SetTranInputData(int nRqId, string strTrCode, string strRecName, string strItem, string strValue)
        {
            if (nRqId <= 0 || nRqId > lastRqId)
                return -1;
            lock (gate)
            {
                if (!inputs.TryGetValue(nRqId, out var input))
                    inputs[nRqId] = input = new Dictionary<string, string>();
                input[strRecName.Trim() + "." + strItem.Trim()] = (strValue ?? "").Trim();
                return 1;
            }
        }

        /// <summary>Answers the request at once from the stores; the reply event follows on the UI thread after
        /// this call has returned (the caller records the request only then). Returns the request id.</summary>
        public int RequestTran(int nRqId, string sTrCode, string sNextKey, int nRequestCount)
        {
            var notices = new List<(short, Dictionary<string, string>)>();
            Reply reply;
            lock (gate)
            {
                if (accounts.User == null)
                {
                    lastError = "로그인 후 조회할 수 있습니다.";
                    return -1;
                }
                inputs.TryGetValue(nRqId, out var input);
                Func<string, string> field = item => input != null && input.TryGetValue("InRec1." + item, out var v) ? v : "";
                reply = new Reply(nRqId, sTrCode);
                string key = (sNextKey ?? "").Trim();
                if (!market.Answer(sTrCode, field, key, nRequestCount, reply) && !accounts.Answer(sTrCode, field, key, nRequestCount, reply, notices))
                {
                    lastError = "지원하지 않는 TR입니다: " + sTrCode;
                    return -1;
                }
            }
            Deliver(() => Raise(reply));
            Notify(notices);
            return nRqId;
        }

        public void ReleaseRqId(int nRqId) { lock (gate) inputs.Remove(nRqId); }

        /// <summary>Option 0 the TR code, 1 the continuation flag (7: more pages), 2 the continuation key,
        /// 4 the message, 5 the request id, 7 the result (0 done, negative refused).</summary>
        public string GetCommRecvOptionValue(int nOptionType)
        {
            lock (gate)
            {
                Reply r = current;
                if (r == null)
                    return "";
                switch (nOptionType)
                {
                    case 0: return r.Tr;
                    case 1: return r.Next;
                    case 2: return r.NextKey;
                    case 4: return r.Message;
                    case 5: return r.Id.ToString();
                    case 7: return r.Result;
                    default: return "";
                }
            }
        }

        /// <summary>Rows of a record of the reply being delivered, whatever TR the caller names.</summary>
        public int GetTranOutputRowCnt(string strTrCode, string strRecName) { lock (gate) return current?.Rows(strRecName) ?? 0; }

        public string GetTranOutputData(string strTrCode, string strRecName, string strItemName, int nRow)
        {
            lock (gate) return current?.Get(strRecName, strItemName, nRow) ?? "";
        }

        void Raise(Reply reply)
        {
            Reply previous;
            lock (gate)
            {
                previous = current;
                current = reply;
            }
            try
            {
                foreach (var sink in Sinks())
                    sink.OnGetTranData(reply.Id, reply.Tr, reply.Tr.Length);
            }
            finally
            {
                lock (gate) current = previous;
            }
        }
        #endregion

        #region real time
        public int RegisterReal(short nRealType, string strRealKey)
        {
            lock (gate)
            {
                string key = (strRealKey ?? "").Trim();
                bool known = nRealType == OrderNotice || nRealType == BalanceNotice
                    ? string.Equals(key, accounts.User, StringComparison.OrdinalIgnoreCase)
                    : (nRealType == StockTrade || nRealType == StockBook || nRealType == SectorIndex)
                        && market.Find(key) is Instrument s && s.IsIndex == (nRealType == SectorIndex);
                if (accounts.User == null || !known)
                {
                    lastError = "실시간 등록 실패: " + nRealType + " " + key;
                    return -1;
                }
                if (!reals.Contains((nRealType, key)))
                    reals.Add((nRealType, key));
                return 1;
            }
        }

        public int UnRegisterReal(short nRealType, string strRealKey)
        {
            lock (gate) return reals.Remove((nRealType, (strRealKey ?? "").Trim())) ? 1 : 0;
        }

        public int AllUnRegisterReal()
        {
            lock (gate)
            {
                reals.Clear();
                return 1;
            }
        }

        /// <summary>A field of the last push of that id.</summary>
        public string GetRealOutputData(short nRealType, string strItemName)
        {
            lock (gate)
                return pushes.TryGetValue(nRealType, out var push) && push.TryGetValue(strItemName.Trim(), out var v) ? v : "";
        }

        /// <summary>Each interval the market moves one trade, resting orders that the new prices reach are
        /// filled, and every registered key gets its push.</summary>
        void Tick(object state)
        {
            var notices = new List<(short, Dictionary<string, string>)>();
            var feed = new List<(short, string, Dictionary<string, string>)>();
            lock (gate)
            {
                if (accounts.User == null)
                    return;
                market.Step();
                accounts.Match(notices);
                foreach (var (type, key) in reals)
                {
                    Instrument s = type == OrderNotice || type == BalanceNotice ? null : market.Find(key);
                    if (type == StockTrade)
                        feed.Add((TradePush, key, market.TradeFields(s)));
                    else if (type == StockBook)
                        feed.Add((BookPush, key, market.BookFields(s, accounts.Resting, true)));
                    else if (type == SectorIndex)
                        feed.Add((SectorPush, key, market.TradeFields(s)));
                }
            }
            foreach (var (id, key, fields) in feed)
                Push(id, key, fields);
            Notify(notices);
        }

        /// <summary>Order and balance notices go to every registration of the signed-in user's id.</summary>
        void Notify(List<(short type, Dictionary<string, string> fields)> notices)
        {
            foreach (var (type, fields) in notices)
            {
                List<string> keys;
                lock (gate)
                    keys = reals.Where(r => r.type == type && string.Equals(r.key, accounts.User, StringComparison.OrdinalIgnoreCase))
                        .Select(r => r.key).ToList();
                foreach (string key in keys)
                    Push(type, key, new Dictionary<string, string>(fields) { ["KEY2"] = key, ["REALKEY"] = key });
            }
        }

        void Push(short id, string key, Dictionary<string, string> fields)
        {
            Deliver(() =>
            {
                lock (gate) pushes[id] = fields;
                foreach (var sink in Sinks())
                    sink.OnGetRealData(id, key, "", 0);
            });
        }
        #endregion

        List<_DChampionCommAgentEvents> Sinks() { lock (gate) return sinks.ToList(); }

        /// <summary>Posts to the UI thread, in order, a little later than now.</summary>
        void Deliver(Action action)
        {
            outbox.Enqueue(action);
            Task.Delay(DeliveryDelay).ContinueWith(_ =>
            {
                try
                {
                    ui.BeginInvoke((Action)(() =>
                    {
                        if (!outbox.TryDequeue(out var next))
                            return;
                        try { next(); }
                        catch (Exception e) { Console.Error.WriteLine("ChampionCommAgent event handler: " + e); }
                    }));
                }
                catch (Exception) { } // the UI is gone
            });
        }

        #region members the program does not use
        public int CommGetConnectState() => throw new NotSupportedException();
        public int CommLogin(int nVersionPassKey, string sUserID, string sPwd, string sCertPwd) => throw new NotSupportedException();
        public int GetLoginState() => throw new NotSupportedException();
        public int GetLoginMode(int nOption) => throw new NotSupportedException();
        public int SetTranInputArrayCnt(int nRqId, string strTrCode, string strRecName, int nRecCnt) => throw new NotSupportedException();
        public int SetTranInputArrayData(int nRqId, string strTrCode, string strRecName, string strItem, string strValue, int nArrayIndex) => throw new NotSupportedException();
        public int GetFidOutputRowCnt(int nRequestId) => throw new NotSupportedException();
        public string GetFidOutputData(int nRequestId, string strFid, int nRow) => throw new NotSupportedException();
        public int RequestPortfolioFid(int nRqId, string sFidName, string strOutputFidList, string strCodeList, byte chDelimiter, int nRequestCount) => throw new NotSupportedException();
        public string GetApiAgentModulePath() => throw new NotSupportedException();
        public int SetSecuUse(int nSecu) => throw new NotSupportedException();
        public string SetOptionalFunction(int nOption, int nValue1, int nValue2, string strValue1, string strValue2) => throw new NotSupportedException();
        public string GetExpCode(string sShCode) => throw new NotSupportedException();
        public string GetShCodeByName(string szName) => throw new NotSupportedException();
        public string GetNameByCode(string sCode) => throw new NotSupportedException();
        public string GetUpjongByCode(string sCode) => throw new NotSupportedException();
        public string GetFutShCode(int nType, int nIndex) => throw new NotSupportedException();
        public string GetOptionATMPrice() => throw new NotSupportedException();
        public string GetOptShCode(int nMonthIndex, int nCallorPut, int nIndex) => throw new NotSupportedException();
        public string GetOverseaStockInfo(string sCode, int nItemIndex) => throw new NotSupportedException();
        #endregion
    }

    /// <summary>One TR reply: records of rows of named fields, plus the continuation and the message.</summary>
    sealed class Reply
    {
        public readonly int Id;
        public readonly string Tr;
        public string Next = "0", NextKey = "", Message = "", Result = "0";
        readonly Dictionary<string, List<Dictionary<string, string>>> records = new Dictionary<string, List<Dictionary<string, string>>>();

        public Reply(int id, string tr)
        {
            Id = id;
            Tr = tr;
        }

        public Dictionary<string, string> Row(string record)
        {
            if (!records.TryGetValue(record, out var rows))
                records[record] = rows = new List<Dictionary<string, string>>();
            var row = new Dictionary<string, string>();
            rows.Add(row);
            return row;
        }

        /// <summary>The single row of a record that has one.</summary>
        public Dictionary<string, string> One(string record) => records.TryGetValue(record, out var rows) ? rows[0] : Row(record);

        public int Rows(string record) => records.TryGetValue(record.Trim(), out var rows) ? rows.Count : 0;

        public string Get(string record, string item, int row) =>
            records.TryGetValue(record.Trim(), out var rows) && row >= 0 && row < rows.Count && rows[row].TryGetValue(item.Trim(), out var v) ? v : "";

        public bool Fail(string message)
        {
            Message = message;
            Result = "-1";
            return true;
        }

        /// <summary>The page of a list that a continuation key (the offset of its first row) asks for.</summary>
        public List<T> Page<T>(IList<T> all, string key, int size)
        {
            int start = int.TryParse(key, out int k) && k > 0 ? k : 0;
            if (size <= 0)
                size = all.Count;
            if (start + size < all.Count)
            {
                Next = "7";
                NextKey = (start + size).ToString();
            }
            return all.Skip(start).Take(size).ToList();
        }
    }
}
