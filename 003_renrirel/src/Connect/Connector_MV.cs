/*
 * Keeps a TCP session with a server. TryConnect opens it with a 500 ms wait, Connecting then
 * starts ConnectingStockServer as a receive loop, and SendKey frames outgoing requests through
 * MakePacket and MakeHeader. Each frame is STX, a 30-byte header of length, type, time and filler,
 * a UTF-8 body, and ETX. Received frames are checked field by field and dispatched by type to the
 * Main window, mostly through Utils.BeginInvokeAction. A timer started by HB_START runs HB_CHECK
 * every 5 seconds; HB_TIME, refreshed by HEART_RECV frames and read by that timer, decides when
 * the session is torn down with DisConnect and, on a later tick, reopened with the login keys sent
 * again.
 */
using CommonControlLibrary;
using renrirel.Page;
using System;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Threading.Tasks;

namespace renrirel.Connect
{
    /// <summary>
    /// Holds one TcpClient at a time in _Server; Connecting refuses to start while it is non-null,
    /// so every path back to a new connection goes through DisConnect clearing it.
    /// </summary>
    public class Connector_MV
    {
        /// <summary>
        /// Widths in bytes of the four header fields, in wire order; their sum, 8 + 2 + 17 + 3 =
        /// 30, must stay equal to SIZE_HEADER.
        /// </summary>
        public const int PACKET_LEN_LENGTH = 8;
        public const int PACKET_LEN_TYPE = 2;
        public const int PACKET_LEN_TIME = 17;
        public const int PACKET_LEN_FILLER = 3;

        /// <summary>
        /// Offsets into a received frame, which starts with STX at index 0, so the header fields
        /// begin at 1 rather than 0.
        /// </summary>
        public const int PACKET_READ_POS_LENGTH = 1;
        /// <summary>
        /// Worked offsets: type at 1 + 8 = 9, time at 9 + 2 = 11, filler at 11 + 17 = 28, ending at
        /// 31, which is the size of the buffer read for STX plus header.
        /// </summary>
        public const int PACKET_READ_POS_TYPE = PACKET_READ_POS_LENGTH + PACKET_LEN_LENGTH;
        public const int PACKET_READ_POS_TIME = PACKET_READ_POS_TYPE + PACKET_LEN_TYPE;
        public const int PACKET_READ_POS_FILLER = PACKET_READ_POS_TIME + PACKET_LEN_TIME;

        private const byte CHAR_STX = 0x02;
        private const byte CHAR_ETX = 0x03;

        /// <summary>
        /// Produces exactly 17 characters (4 + 2 + 2 + 2 + 2 + 2 + 3), matching PACKET_LEN_TIME.
        /// </summary>
        private const string TIME_FORMAT = "yyyyMMddHHmmssfff";

        /// <summary>
        /// Header size excluding STX and ETX; a full frame is SIZE_HEADER + body + 2 bytes.
        /// </summary>
        private const int SIZE_HEADER = 30;

        /// <summary>
        /// GUI Class 전달
        /// </summary>
        Main _Main { get; set; }
        /// <summary>
        /// Sent to the server as a GET_IP request by Connecting once a connection succeeds and the
        /// value is non-empty.
        /// </summary>
        public string userExIP { get; set; }
        public string userIP { get; set; }
        /// <summary>
        /// Sentinel assigned to both userIP and userExIP by the constructor and TryConnect.
        /// </summary>
        public static string NOIP = "Do.Not.Get.IP";

        /// <summary>
        /// HeartBeat 통신을 위한 Timer
        /// </summary>
        public System.Threading.Timer _HB_TIMER { get; set; }
        /// <summary>
        /// 서버 연결을 위한 Client
        /// </summary>
        public TcpClient _Server { get; set; } = null;
        /// <summary>
        ///  HB Start 판단
        /// </summary>
        public bool IsHBStart { get; set; } = false;
        /// <summary>
        ///  HB 수신 제한 시간
        /// </summary>
        public DateTime HB_TIME { get; set; } = DateTime.Now;
        /// <summary>
        ///  연결상태를 보여주기 위한 Flag
        /// </summary>
        public bool IS_CONNECTED { get; set; } = false;
        /// <summary>
        /// 재연결 시 출력 메세지
        /// </summary>
        public string RECONNECT_MESSAGE { get; set; } = "QUATEBEX 프라임 종목수신서버 재접속을 시도합니다.";
        /// <summary>
        /// Thread Stop Flag
        /// </summary>
        bool STOP_THREAD { get; set; } = false;
        /// <summary>
        /// Connect 후 알림창
        /// </summary>
        bool reconnectMessagePop { get; set; } = false;
        /// <summary>
        /// 기본 생성자
        /// </summary>
        public Connector_MV(Main _Main)
        {
            // HeartBeat 통신을 위한 TIMER
            _HB_TIMER = new System.Threading.Timer(HB_CHECK, this, Timeout.Infinite, Timeout.Infinite);
            // GUI
            this._Main = _Main;
            // The constructor only creates the heartbeat timer, disabled with Infinite due time
            // and period; nothing runs until HB_START is called.
            userIP = NOIP;
            if (string.IsNullOrEmpty(userIP)) Utils.MessageBoxShow("인터넷 연결 여부를 확인해주십시오.", null);
        }
        /// <summary>
        ///  HeartBeat Start
        /// </summary>
        public void HB_START()
        {
            // First HB_CHECK after 300 ms, then one every 5000 ms on a thread-pool thread.
            _HB_TIMER.Change(300, 5000);
            IsHBStart = true;
        }
        /// <summary>
        /// HB 통신 및 서버 연결 상태 확인, 재연결 시도 Task
        /// </summary>
        public static void HB_CHECK(object o)
        {
            // The timer state is the instance passed by the constructor, so this cast gives back
            // the owning connector.
            Connector_MV p = o as Connector_MV;

            // HB수신 제한시간 확인
            if (p.HB_TIME.AddSeconds(20) < DateTime.Now)
            {
                // With HB_TIME more than 20 seconds old, one tick disconnects and returns, and a
                // later tick finds _Server null and reconnects. Example: HB_TIME 10:00:00, tick at
                // 10:00:21 disconnects, tick near 10:00:26 reconnects.
                try
                {
                    // 연결상태 확인
                    if (p._Server != null)
                    {
                        // Returning here leaves HB_TIME stale, so the very next tick, about 5
                        // seconds later, falls through to the reconnect branch.
                        p.DisConnect();
                        return;
                    }

                    // HB수신 유효시간 초과시 재연결
                    if (p._Server == null || p._Server.Connected != true)
                    {
                        // Resetting HB_TIME before connecting means a failed or silent new session
                        // gets another full 20 seconds before it is torn down again.
                        p.HB_TIME = DateTime.Now;

                        p._Main.WRITE_LOG(LOG_CATEGORY.SYSTEM, p.RECONNECT_MESSAGE);
                        // Connecting returns true whenever _Server was null on entry, so these
                        // sends run even if TryConnect failed; SendKey then logs and swallows the
                        // error.
                        if (p.Connecting())
                        {
                            // Sends the login ID, the SRV value and JanKey in this order after
                            // each reconnect.
                            p.SendKey(CONNECT_TYPE.GET_ID, p._Main._Page0_GTLogin._MODEL_GTLOGIN.ID);
                            p.SendKey(CONNECT_TYPE.GET_REAL, p._Main._Page1_YSLogin._MODEL_YSLOGIN.SRV.ToString());
                            p.SendKey(CONNECT_TYPE.GET_JAN, JanKey.ToString());
                        }
                    }
                }
                catch (Exception)
                {
                    // Any failure here is only logged locally; the timer keeps running and the
                    // next tick repeats the check.
                    Utils.WriteSystemLogToLocal("TIMER HB Check Exception");
                }
            }
        }
        /// <summary>
        /// Server 연결 시작
        /// </summary>
        public void StartConnect()
        {
            Utils.WriteSystemLogToLocal("Try Connect To StockReceivingServer");
            // The bool result is ignored; status reaches the user through WRITE_LOG and
            // IS_CONNECTED set inside TryConnect.
            Connecting();
        }
        /// <summary>
        /// 주식 종목 수신 서버 연결 Task
        /// </summary>
        public bool Connecting()
        {
            // A non-null client means a session or a pending attempt already exists, and no second
            // receive loop is started.
            if (_Server != null)
            {
                return false;
            }

            // DisConnect leaves STOP_THREAD true; it must be cleared before the new receive loop
            // starts or that loop would exit on its first check.
            STOP_THREAD = false;

            if (TryConnect(this))
            {
                // ConnectingStockServer is async void, so the task StartNew returns completes at
                // the first await; the loop then continues on thread-pool continuations and is not
                // tracked by any task.
                Task.Factory.StartNew(ConnectingStockServer, this);

                if (!string.IsNullOrEmpty(this.userExIP))
                {
                    // Sent only after the receive loop has started, so a reply can be read.
                    SendKey(CONNECT_TYPE.GET_IP, this.userExIP);
                }
            }

            return true;
        }
        /// <summary>
        /// Start time Unique Key
        /// </summary>
        public static long JanKey { get; internal set; }
        /// <summary>
        /// Connect 시도 Main 구문
        /// </summary>
        public static bool TryConnect(Connector_MV p)
        {
            // Waits up to 500 ms for the connect; on any failure it returns false with
            // IS_CONNECTED cleared and a message written to the log.
            IAsyncResult result = null;
            try
            {
                // Binds the local side to the address from Utils.GetIPAddress with port 0, letting
                // the OS pick the port; a parse or bind failure throws before _Server is assigned.
                EndPoint ep = new IPEndPoint(IPAddress.Parse(Utils.GetIPAddress()), 0);
                p._Server = new TcpClient((IPEndPoint)ep);
                // Once _Server is assigned, a later timeout or failure leaves it non-null, which
                // blocks Connecting until HB_CHECK calls DisConnect.
                result = p._Server.BeginConnect(Defs.Server_Ip, Defs.Server_Port, null, null);
            }
            catch (Exception)
            {
                p._Main.WRITE_LOG(LOG_CATEGORY.SYSTEM, "QUATEBEX 프라임 종목수신서버 연결에 실패하였습니다.");
                p._Main.onBlink_menuBar_Noti = true;
                Utils.WriteSystemLogToLocal("Exception on Connector_SERVER Connect");
                p.IS_CONNECTED = false;
                return false;
            }

            var success = result.AsyncWaitHandle;
            try
            {
                // 500 ms Delay
                if (!result.AsyncWaitHandle.WaitOne(TimeSpan.FromMilliseconds(500), false))
                {
                    p._Main.WRITE_LOG(LOG_CATEGORY.SYSTEM, "QUATEBEX 프라임 종목수신서버에 연결할 수 없습니다");
                    p._Main.onBlink_menuBar_Noti = true;
                    Thread.Sleep(0);
                    p.IS_CONNECTED = false;
                    return false;
                }

                // 연결 여부 확인
                if (p._Server.Connected != true)
                {
                    p._Main.WRITE_LOG(LOG_CATEGORY.SYSTEM, "QUATEBEX 프라임 종목수신서버에 연결중입니다.");
                    Thread.Sleep(0);
                    p.IS_CONNECTED = false;
                    return false;
                }

                // 연결 시 IP 획득 시도
                p.userExIP = NOIP;
                if (string.IsNullOrEmpty(p.userExIP))
                {
                    p._Main.WRITE_LOG(LOG_CATEGORY.SYSTEM, "QUATEBEX 프라임 종목수신서버에 연결할 수 없습니다");
                    p._Main.onBlink_menuBar_Noti = true;
                    p.IS_CONNECTED = false;
                    return false;
                }
            }
            catch (Exception)
            {
                Utils.WriteSystemLogToLocal("Exception After Connector_SERVER Connect");
                p.IS_CONNECTED = false;
                return false;
            }

            // Reached only after the wait completed and Connected was true.
            p._Main.WRITE_LOG(LOG_CATEGORY.SYSTEM, "QUATEBEX 프라임 종목수신서버에 접속했습니다.");
            p.IS_CONNECTED = true;
            return true;
        }
        /// <summary>
        /// Send Information To Middle Server
        /// </summary>
        public void SendKey(CONNECT_TYPE TYPE, string data)
        {

            try
            {
                // The type enum's integer value becomes the two-digit type field, for example a
                // value of 7 is written as "07".
                var packet = MakePacket((int)TYPE, data);
                Console.WriteLine(Encoding.UTF8.GetString(packet));

                // A null _Server or a closed stream throws here; the exception is logged and not
                // passed to the caller, so a send failure is visible only in the local log.
                _Server.GetStream().Write(packet, 0, packet.Length);
                _Server.GetStream().Flush();
            }
            catch (Exception)
            {
                Utils.WriteSystemLogToLocal("Exception On Connector_SERVER SendMessage");
            }
        }
        /// <summary>
        /// 패킷 만들기
        /// </summary>
        private byte[] MakePacket(int type, string bodyData)
        {
            // Body length is counted in UTF-8 bytes, not characters, so the length field stays
            // correct for multi-byte text.
            var bodyBytes = Encoding.UTF8.GetBytes(bodyData);
            var headerBytes = MakeHeader(type, bodyBytes.Length);

            // Example: a 3-byte body gives 30 + 3 + 2 = 35 bytes, with STX at 0, header at 1 to
            // 30, body at 31 to 33 and ETX at 34.
            var packetLength = headerBytes.Length + bodyBytes.Length + 2;
            var packetBytes = new byte[packetLength];

            packetBytes[0] = CHAR_STX;
            packetBytes[packetLength - 1] = CHAR_ETX;
            Array.Copy(headerBytes, 0, packetBytes, 1, headerBytes.Length);
            // The body starts at offset 31, right after STX and the 30 header bytes.
            Array.Copy(bodyBytes, 0, packetBytes, 1 + SIZE_HEADER, bodyBytes.Length);

            return packetBytes;
        }
        /// <summary>
        /// 헤더 만들기
        /// </summary>
        private byte[] MakeHeader(int type, int bodyLength)
        {
            // Offsets are relative to the header alone, without STX, so they are the
            // PACKET_READ_POS values minus one.
            int pos_len = 0;
            int pos_type = pos_len + PACKET_LEN_LENGTH;
            int pos_time = pos_type + PACKET_LEN_TYPE;
            int pos_filler = pos_time + PACKET_LEN_TIME;

            // The length field counts the whole frame including STX and ETX; a 3-byte body gives
            // "00000035".
            var totalLength = SIZE_HEADER + bodyLength + 2;
            byte[] length = new byte[PACKET_LEN_LENGTH];
            byte[] byType = new byte[PACKET_LEN_TYPE];
            byte[] byTime = new byte[PACKET_LEN_TIME];
            byte[] byFiller = new byte[PACKET_LEN_FILLER];

            // D8 pads with leading zeros; a total of more than 8 digits gives a longer string, and
            // only its first 8 bytes are copied below.
            var sLength = string.Format("{0:D8}", totalLength);
            var sType = string.Format("{0:D2}", type);
            var sTime = DateTime.Now.ToString(TIME_FORMAT);
            // Padding one space to width 3 gives three spaces, filling the filler field.
            var sFiller = " ".PadRight(PACKET_LEN_FILLER);

            var headerBytes = new byte[SIZE_HEADER]; ;

            // Each copy takes exactly the field width from the formatted string, so each string
            // must be at least that long or Array.Copy throws.
            Array.Copy(Encoding.UTF8.GetBytes(sLength), 0, headerBytes, pos_len, length.Length);
            Array.Copy(Encoding.UTF8.GetBytes(sType), 0, headerBytes, pos_type, byType.Length);
            Array.Copy(Encoding.UTF8.GetBytes(sTime), 0, headerBytes, pos_time, byTime.Length);
            Array.Copy(Encoding.UTF8.GetBytes(sFiller), 0, headerBytes, pos_filler, byFiller.Length);

            return headerBytes;
        }
        /// <summary>
        /// 바디 만들기
        /// </summary>
        private byte[] MakeBody(string data)
        {
            // Encodes the same way MakePacket encodes the body.
            var bodyBytes = Encoding.UTF8.GetBytes(data);

            return bodyBytes;
        }
        /// <summary>
        /// 주식 종목 수신 Task
        /// </summary>
        private static async void ConnectingStockServer(object o)
        {
            // The loop reads one frame per pass until STOP_THREAD is set or any exception breaks
            // it; it is never restarted here, so after a break HB_TIME goes stale and HB_CHECK
            // reconnects.
            Connector_MV p = o as Connector_MV;

            while (true)
            {
                // 연결 해제 시 Thread 정지
                if (p.STOP_THREAD) break;

                string header = "";
                string body = "";

                try
                {
                    #region Read Header
                    // Reads exactly 31 bytes, the STX plus the 30-byte header, over as many reads
                    // as needed; if the stream closes first, the shortfall is treated as a bad
                    // header, which ends the receive loop.
                    byte[] buff = new byte[SIZE_HEADER + 1];
                    // A read returning 0 means the peer closed the stream; the loop stops and the
                    // size check below throws.
                    int nBytesRet = 0;
                    while (nBytesRet < buff.Length)
                    {
                        int nRead = await p._Server.GetStream().ReadAsync(buff, nBytesRet, buff.Length - nBytesRet);
                        if (nRead <= 0) break;
                        nBytesRet += nRead;
                    }

                    /// Recv First Packet OK
                    if (nBytesRet != buff.Length) throw new Exception("Unvalid Header Packet (Not Protocol Size): " + nBytesRet.ToString());

                    if (nBytesRet > 0)
                    {
                        // Substring positions below count characters, which match byte offsets
                        // because MakeHeader writes only digits and spaces.
                        header = Encoding.UTF8.GetString(buff, 0, nBytesRet);

                        /// Read Start STX
                        if (buff[0] != CHAR_STX) throw new Exception("Unvalid Header Packet (Not Start STX): " + header);

                        /// 전체 사이즈
                        var slen = header.Substring(PACKET_READ_POS_LENGTH, PACKET_LEN_LENGTH);
                        /// 전문 구분
                        var stype = header.Substring(PACKET_READ_POS_TYPE, PACKET_LEN_TYPE);
                        /// 서버시간
                        var stime = header.Substring(PACKET_READ_POS_TIME, PACKET_LEN_TIME);
                        ///	Filler
                        var sfiller = header.Substring(PACKET_READ_POS_FILLER, PACKET_LEN_FILLER);

                        // RecvKey NULLCHAR 1개 존재함 for Logic
                        // header에 NULLCHAR가 존재하면 세션유지중단, 재연결
                        // Remain Packet의 길이가 변수일 경우 파싱이 힘듦
                        if (Utils.ContainNull(Encoding.UTF8.GetBytes(slen))) throw new Exception("Unvalid Header Packet (Contain null in Length): " + slen);
                        // The type, time and filler fields get the same null check as the length
                        // field.
                        if (Utils.ContainNull(Encoding.UTF8.GetBytes(stype))) throw new Exception("Unvalid Header Packet (Contain null in Type): " + stype);
                        if (Utils.ContainNull(Encoding.UTF8.GetBytes(stime))) throw new Exception("Unvalid Header Packet (Contain null in Time): " + stime);
                        if (Utils.ContainNull(Encoding.UTF8.GetBytes(sfiller))) throw new Exception("Unvalid Header Packet (Contain null in Filler): " + sfiller);

                        var len = -1;
                        // A length that does not parse skips the rest of the frame without an
                        // exception, and the next pass reads the following 31 bytes as a header.
                        if (Int32.TryParse(slen, out len))
                        {

                            /// Length Check
                            if (len == 0) throw new Exception("Unvalid Header Packet (Length is 0): " + slen);

                            /// 남은 패킷 길이 = 전제길이 - 헤더길이(30) - ETX(1)
                            var nbytesRemainPacket = len - SIZE_HEADER - 1;
                            // Example: len 35 leaves 35 - 30 - 1 = 4 bytes, the body plus ETX,
                            // because STX and the header were already read. A len of 31 leaves 0
                            // and throws here; a smaller len gives a negative size, so the array
                            // allocation below throws an exception without the "Unvalid" text.
                            if (nbytesRemainPacket == 0) throw new Exception("Unvalid Remain Packet (Packet Except Header Length is 0): " + nbytesRemainPacket.ToString());
                            /// 나머지 패킷 길이만큼 byte 배열 할당
                            /// Length check Not 0 
                            byte[] dstRemainBuff = new byte[nbytesRemainPacket];

                            /// 패킷 받기
                            int nBytesRead = 0;
                            // remain stays constant; only nBytesRead moves, and each read asks for
                            // the bytes still missing.
                            int remain = nbytesRemainPacket;

                            // The token is passed to ReadAsync, but this method never cancels its
                            // source.
                            CancellationTokenSource cs = new CancellationTokenSource();
                            CancellationToken token = cs.Token;

                            int limit = 0;
                            // A read returning 0 adds nothing, so a closed stream keeps looping
                            // until the 500-read limit throws below.
                            while (remain > 0 && limit < 500 && nBytesRead < remain)
                            {
                                int nBytesRet_inner = await p._Server.GetStream().ReadAsync(dstRemainBuff, nBytesRead, remain - nBytesRead, token);
                                nBytesRead += nBytesRet_inner;
                                limit++;
                            }

                            if (limit >= 500) throw new Exception("Unvalid Remain Packet (Packet Except Body Length too long): " + string.Format("{0}/{1}", remain, nbytesRemainPacket));

                            // Decoded before the length check so the exception messages below can
                            // include the text.
                            var remainString = Encoding.UTF8.GetString(dstRemainBuff);

                            if (nBytesRead != nbytesRemainPacket) throw new Exception("Unvalid Body Packet, RemainPacket Length is " + nbytesRemainPacket.ToString() + ", ContainBodyPacket(expect) Length is " + nBytesRead.ToString());

                            /// Read END ETX
                            if (dstRemainBuff.Last() != CHAR_ETX) throw new Exception("Unvalid Remain Packet (Not End ETX): " + nbytesRemainPacket.ToString());

                            /// Recv Remain Packet OK
                            /// ETX 1 Byte 제거

                            // RecvKey NULLCHAR 1개 존재함 for Logic
                            // Body에 NULLCHAR가 존재하면 세션유지중단, 재연결
                            // Remain Packet의 길이가 변수일 경우 파싱이 힘듦
                            if (Utils.ContainNull(Encoding.UTF8.GetBytes(remainString))) throw new Exception("Unvalid Remain Packet (Contain null in Body): " + remainString);

                            /// 실제 데이터 길이
                            int bodySize = nBytesRead - 1;
                            // A bodySize of 0 means the frame held only ETX, as with len 32.
                            if (bodySize <= 0) throw new Exception("Unvalid Remain Packet (Length Except ETX <= 0): " + remainString);
                            // Drops the trailing ETX character; the body is what remains.
                            string tempBody = remainString.Substring(0, remainString.Length - 1);
                            body = tempBody;

                            if (string.IsNullOrEmpty(body))
                            {
                                throw new Exception("Unvalid Remain Packet (body is null or empty): " + body);
                            }

                            int type = -1;
                            // A type field that does not parse drops the body without an
                            // exception, and the loop continues with the next frame.
                            if (int.TryParse(stype, out type))
                            {
                                // Trimming happens before dispatch, so every handler receives the
                                // body without surrounding whitespace.
                                body = body.Trim();

                                switch (type)
                                {
                                    #region 공지사항 수신
                                    case (int)CONNECT_TYPE.NOTICE_GET:
                                        // Posts the handler through Utils.BeginInvokeAction with
                                        // the Main window as target and does not wait, so the loop
                                        // reads the next frame at once.
                                        Utils.BeginInvokeAction(p._Main, () =>
                                        {
                                            p._Main.ProcessBody_Notices(body);
                                        });
                                        Utils.WriteSystemLogToLocal("Recieve Notices");
                                        break;
                                    #endregion 공지사항 수신

                                    #region 구독권한 수신
                                    case (int)CONNECT_TYPE.GRADE_GET:
                                        Utils.BeginInvokeAction(p._Main, () =>
                                        {
                                            p._Main.ProcessBody_Grade(body);
                                        });
                                        Utils.WriteSystemLogToLocal("Recieve User Type");
                                        break;
                                    #endregion 구독권한 수신

                                    #region BlindAsset 수신
                                    case (int)CONNECT_TYPE.BLIND_ASSET:
                                        Utils.BeginInvokeAction(p._Main, () =>
                                        {
                                            p._Main.ProcessBody_ContentAsset(body);
                                        });
                                        Utils.WriteSystemLogToLocal("Recieve Content Asset");
                                        break;
                                    #endregion BlindAsset 수신

                                    #region HB Check
                                    /// HB 요청에 대한 응답일때 Process로 넘기지 않고 시간만 초기화
                                    case (int)CONNECT_TYPE.HEART_RECV:
                                        // Updating HB_TIME is posted through
                                        // Utils.BeginInvokeAction, like the UI handlers, rather
                                        // than written on the receive thread; this refresh is what
                                        // keeps HB_CHECK from disconnecting.
                                        Utils.BeginInvokeAction(p._Main, () =>
                                        {
                                            p.HB_TIME = DateTime.Now;
                                        });
                                        break;
                                    #endregion HB Check

                                    #region 종목추천
                                    case (int)CONNECT_TYPE.FNSTOCK_RECV:
                                    case (int)CONNECT_TYPE.SIG_CAL_RECV:
                                        // Both recommendation types go to the same Receive method
                                        // with the trimmed body.
                                        Utils.BeginInvokeAction(p._Main, () =>
                                        {
                                            p._Main._Page3_GetStock._Page3_GetStock_LFold._Page_Content_Receive.Receive(body);
                                        });
                                        Utils.WriteSystemLogToLocal("Recieve Recommend Stocks");
                                        break;
                                    #endregion 종목추천

                                    #region 공지 / 회원 ID 블락 / 연결 종료 요청 / 강제종료 / 강제로그아웃 / 회원 ID 재블락
                                    case (int)CONNECT_TYPE.NOTICE_RECV:
                                    case (int)CONNECT_TYPE.MSG_LOGOUT:
                                    case (int)CONNECT_TYPE.BLOCK_ID:
                                    case (int)CONNECT_TYPE.BLOCK_CLOSE:
                                    case (int)CONNECT_TYPE.FORCE_LOGOUT:
                                    case (int)CONNECT_TYPE.FORCE_EXIT:
                                    case (int)CONNECT_TYPE.UNBLOCK_ID:
                                        // Runs ViewMessageEx directly on the receive thread, not
                                        // through Utils.BeginInvokeAction, and that method
                                        // swallows its own exceptions.
                                        p.ViewMessageEx(p, type, body);
                                        Utils.WriteSystemLogToLocal("Recieve ETC Type : " + type.ToString());
                                        break;
                                    #endregion 공지 / 회원 ID 블락 / 연결 종료 요청 / 강제종료 / 강제로그아웃 / 회원 ID 재블락

                                    default:
                                        // An unknown type ends the receive loop like any other
                                        // invalid frame.
                                        throw new Exception("Unvalid Header Packet (No Define Type): " + type.ToString());
                                }
                            }
                        }
                    }
                    #endregion
                }
                catch (Exception e)
                {
                    // Messages containing "Unvalid" are logged in full as protocol errors;
                    // anything else, such as the exception a read throws after DisConnect closes
                    // the socket, is logged as a plain disconnect. Renaming that prefix changes
                    // which branch is taken.
                    string exception = e.ToString();
                    if (exception.Contains("Unvalid"))
                    {
                        Utils.WriteSystemLogToLocal(exception);
                    }
                    else
                    {
                        Utils.WriteSystemLogToLocal("Disconnected with Middle Server");
                    }

                    // Every exception ends the loop; recovery is left to the heartbeat timer.
                    break;
                }
            }
        }
        /// <summary>
        /// 메시지 처리
        /// </summary>
        public void ViewMessageEx(Connector_MV p, int TYPE, string lastMsg)
        {
            // Each message type maps to one Main call; any exception from those calls is caught
            // and ignored, so the receive loop continues.
            try
            {
                switch (TYPE)
                {
                    case (int)CONNECT_TYPE.NOTICE_RECV: // 공지 on off
                        p._Main.NOTICEMESSAGE(lastMsg);
                        break;

                    case (int)CONNECT_TYPE.MSG_LOGOUT: // 로그아웃
                        p._Main.onBlink_menuBar_Noti = true;
                        p._Main.WRITE_LOG(LOG_CATEGORY.SYSTEM, lastMsg);
                        break;

                    case (int)CONNECT_TYPE.BLOCK_ID: // ID 차단
                        p._Main.PUSHMESSAGE(lastMsg);
                        break;

                    case (int)CONNECT_TYPE.BLOCK_CLOSE: // 자동 종료
                        p._Main.RUN_PUSH(lastMsg);
                        // RUN_PUSH shows the message first, then ForceExit is called.
                        p._Main.ForceExit();
                        break;

                    case (int)CONNECT_TYPE.FORCE_LOGOUT: // 강제 로그아웃
                        p._Main.PUSHMESSAGE(lastMsg);
                        break;

                    // Matched so it does not fall to the default case; no action is taken.
                    case (int)CONNECT_TYPE.FORCE_EXIT:
                        break;

                    case (int)CONNECT_TYPE.UNBLOCK_ID: // ID 차단 해제
                        p._Main.PUSHMESSAGE(lastMsg);
                        break;
                }
            }
            catch (Exception)
            {

            }
        }
        /// <summary>
        /// 연결 중단
        /// </summary>
        public void DisConnect()
        {
            try
            {
                // Closing the socket is what ends a read pending in the receive loop, since
                // STOP_THREAD is only checked between frames.
                _Server.Client.Close();
                STOP_THREAD = true;
                // The short pause comes before _Server is nulled, so the loop, which reads through
                // p._Server, can exit on the closed socket rather than on a null reference.
                Thread.Sleep(100);
                _Server = null;
            }
            catch (Exception)
            {
                // With _Server already null, Close throws and STOP_THREAD is not set, but
                // IS_CONNECTED is still cleared after the catch.
                Utils.WriteSystemLogToLocal("Exception On Connector_SERVER DisConnect");
            }
            IS_CONNECTED = false;
        }
    }
}
