/*
 * Handles account work against a remote HTTP service through static members: sign-in, subscription
 * and payment checks, duplicate-ID checks, sign-up, account lookup and password reset. DoLogin
 * posts the credentials and decodes the returned JWT. It stores the token as Token and as the
 * access_token header in _Header, then calls DoGetUserState, whose GET requests depend on that
 * header. Init must be called first so that log calls have a Main to write to. Sign-in results are
 * kept in public static state (IsAdmin, ID, PW, EndDate, RemainDay), while the other requests send
 * no header and stand alone.
 */
using CommonControlLibrary;
using renrirel.Page;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.IdentityModel.Tokens.Jwt;
using System.Linq;
using System.Security.Authentication;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace renrirel.Connect
{
    class Connector_BP
    {
        private const string serverURI = "https://api.service.example";
        /// <summary>
        /// Null until DoLogin parses a token. After that it holds the single access_token header
        /// that DoGetUserState sends with both of its GET requests.
        /// </summary>
        public static List<(string, string)> _Header = null;

        /// <summary>
        /// Set only by Init. DoGetUserState logs through it, so if Init has not run, the log call
        /// throws inside its try block and that check reports false.
        /// </summary>
        private static Main _Main = null;

        public static void Init(Main _Main)
        {
            Connector_BP._Main = _Main;
        }

        public static string Token = "";
        public static bool IsAdmin { get; set; } = false;

        /// <summary>
        /// IsMaster is true only when the signed-in ID appears in this fixed list. Before sign-in
        /// ID is null, so the check is false.
        /// </summary>
        private static List<string> _Master = new List<string>() { "master_user1", "master_user2", "master_user3", "master_user4", "master_user5" };
        private static List<string> _Tester = new List<string>() { "tester_user1", "tester_user2", "tester_user3" };
        public static string ID { get; set; }
        public static string PW { get; set; }
        public static bool IsMaster
        {
            get
            {
                return _Master.Contains(ID);
            }
        }
        /// <summary>
        /// DoLogin lets a tester in without payment, and it reads this property after ID has been
        /// assigned there.
        /// </summary>
        public static bool IsTester
        {
            get
            {
                return _Tester.Contains(ID);
            }
        }
        static DateTime ul = default;
        /// <summary>
        /// Backed by ul, which stays DateTime.MinValue until DoGetUserState finds a subscription
        /// that has not ended.
        /// </summary>
        public static DateTime EndDate { get => ul; set => ul = value; }

        public static int RemainDay { get; set; } = 0;

        /// <summary>
        /// Returns true only when both checks pass: some subscription entry ends at or after now,
        /// and some payment entry has paymentStatus USED. Each request sits in its own try with an
        /// empty catch, so a network or parse failure in one leaves its flag false without stopping
        /// the other.
        /// </summary>
        public static async Task<bool> DoGetUserState()
        {
            bool bSubscribe = false;
            bool bPayment = false;
            string req_user = $"{serverURI}/user";
            try
            {
                var resp = await CommonControlLibrary.Utils.HttpGet(req_user, _Header);
                JObject jRoot = JObject.Parse(resp);
                if (jRoot.ContainsKey("Subscribe"))
                {
                    JArray subsArr = JArray.FromObject(jRoot["Subscribe"]);
                    if (subsArr.Count > 0)
                    {
                        foreach (JObject subs in subsArr)
                        {
                            // Entries without both dates are skipped. An entry that has them but
                            // lacks status makes the read below throw, which ends the whole
                            // subscription scan through the catch.
                            if (subs.ContainsKey("endDate") && subs.ContainsKey("startDate"))
                            {
                                var status = subs["status"].ToObject<string>();
                                var startDate = subs["startDate"].ToObject<DateTime>();
                                var endDate = subs["endDate"].ToObject<DateTime>();
                                // Both dates are moved forward nine hours before the comparison
                                // with local DateTime.Now.
                                startDate = startDate.AddHours(9);
                                endDate = endDate.AddHours(9);

                                Console.WriteLine(startDate);
                                Console.WriteLine(endDate);

                                // The first entry still running wins and the loop breaks, so later
                                // entries never change EndDate.
                                if (endDate >= DateTime.Now)
                                {
                                    _Main.WRITE_LOG(LOG_CATEGORY.SYSTEM, "구독정보 확인 완료");
                                    EndDate = endDate;
                                    DateTime cur = DateTime.Now;
                                    TimeSpan diffDate = endDate - cur;
                                    // The cast truncates: an end 3.5 days away gives TotalDays 3.5
                                    // and RemainDay 3, and an end less than a day away gives 0.
                                    RemainDay = (int)diffDate.TotalDays;
                                    bSubscribe = true;
                                    break;
                                }
                            }

                        }
                    }
                }
            }
            catch
            {

            }

            string req_payment = $"{serverURI}/payment";
            try
            {
                var resp = await CommonControlLibrary.Utils.HttpGet(req_payment, _Header);
                // The payment reply must be a JSON array of objects. Any other shape throws and
                // leaves bPayment false.
                JArray jArray = JArray.Parse(resp);
                foreach (JObject jRoot in jArray)
                {
                    if (jRoot.ContainsKey("paymentStatus"))
                    {

                        var status = jRoot["paymentStatus"].ToObject<string>();
                        Console.WriteLine(status);
                        // Only the exact string USED counts, and the first match ends the scan.
                        if (status == "USED")
                        {
                            _Main.WRITE_LOG(LOG_CATEGORY.SYSTEM, "결제정보 확인 완료");
                            bPayment = true;
                            break;
                        }
                    }
                }
            }
            catch
            {

            }

            if (bSubscribe & bPayment)
                return true;
            
            return false;
            
        }

        /// <summary>
        /// Returns true on a sign-in that is paid, or whose account is admin or tester. Every false
        /// path shows a message box first. Errors from decoding the token, or a missing isAdmin
        /// claim, are not caught and reach the caller.
        /// </summary>
        public static async Task<bool> DoLogin(string inputID, string inputPW)
        {
            string encID = inputID;
            string encPW = inputPW;

            if (string.IsNullOrEmpty(encID))
            {
                CommonControlLibrary.Utils.MessageBoxShow("아이디를 입력하세요.");
                return false;
            }

            if (string.IsNullOrEmpty(encPW))
            {
                CommonControlLibrary.Utils.MessageBoxShow("비밀번호를 입력하세요.");
                return false;
            }

            string req = $"{serverURI}/user/signin";
            JObject jtoken = new JObject();
            jtoken["id"] = encID;
            jtoken["password"] = encPW;

            string resp;
            try
            {
                // Sent with no header. Any exception from the request is treated as the server
                // being unavailable.
                resp = await CommonControlLibrary.Utils.HttpPost(req, null, jtoken.ToString());
            }
            catch
            {
                Utils.MessageBoxShow("서버 점검중입니다. 잠시 후 다시 시도해주세요.");
                return false;
            }

            if (!string.IsNullOrEmpty(resp))
            {
                var handler = new JwtSecurityTokenHandler();
                // The whole reply body is treated as a JWT. Its isAdmin claim must parse as a
                // bool; otherwise control falls through to the generic sign-in failure message.
                JwtSecurityToken jsonToken = handler.ReadJwtToken(resp);
                if (bool.TryParse(jsonToken.Claims.First(x => x.Type.Equals("isAdmin")).Value, out bool isAdmin))
                {
                    IsAdmin = isAdmin;

                    // Token and _Header must be set before DoGetUserState runs, because its
                    // requests carry this header.
                    Token = resp;
                    _Header = new List<(string, string)>() { ("access_token", Token) };

                    bool isPaied = await DoGetUserState();

                    // ID is assigned before IsTester is read below, so the tester check uses the
                    // newly signed-in ID.
                    ID = inputID;
                    PW = inputPW;

                    string banMessage = $"결제정보가 없습니다.";

                    if (!isPaied)
                    {
                        if (IsAdmin == true || IsTester == true)
                            banMessage += "\n\n 관리자등급으로 패스합니다";
                    }

                    // Admin or tester status alone is enough to return true, whatever the payment
                    // check returned.
                    if (IsAdmin == true || IsTester == true || isPaied == true)
                        return true;
                    else
                    {
                        CommonControlLibrary.Utils.MessageBoxShow(banMessage);
                        return false;
                    }
                }
            }

            CommonControlLibrary.Utils.MessageBoxShow($"로그인에 실패했습니다. \n 아이디 또는 비밀번호가 틀렸습니다. ");
            return false;
        }

        /// <summary>
        /// Posts to a separate member service. The reply wraps a JSON string in its body field,
        /// which is parsed a second time. A result_code of "0" gives (true, null), any other code
        /// gives false with the server's result_message, and an empty or malformed reply gives
        /// (false, null). Exceptions from the request itself are not caught here.
        /// </summary>
        public static async Task<(bool ret, string msg)> DoCheckDuplicate(string checkedID, bool v)
        {
            string req = $"https://member-api.example/smember/memberCheckN";
            JObject jObj = new JObject();

            jObj["userid"] = checkedID;
            jObj["joinpath"] = "QUATEBEX";

            var resp = await CommonControlLibrary.Utils.HttpPost(req, null, jObj.ToString());

            Console.WriteLine("DoCheckDuplicate GET : \n" + resp);
            string retMsg = null;
            if (!string.IsNullOrEmpty(resp))
            {
                try
                {
                    JObject retObj = JObject.Parse(resp);
                    string body = retObj["body"].ToObject<string>();
                    JObject retBody = JObject.Parse(body);
                    var retCode = retBody["result_code"].ToObject<string>();
                    if (retCode == "0")
                    {
                        return (true, retMsg);
                    }
                    else
                    {
                        retMsg = retBody["result_message"].ToObject<string>();
                    }
                }
                catch (Exception e)
                {
                    return (false, retMsg);
                }
            }

            return (false, retMsg);
        }

        /// <summary>
        /// Uses the same body-string envelope as DoCheckDuplicate. On a non-zero result_code the
        /// server's result_message is shown in a message box and false is returned.
        /// </summary>
        public static async Task<bool> DoSignUp(string ID, string PW, string refferal, string imp_uid)
        {
            string req = $"{serverURI}/user/signup";
            JObject jToken = new JObject();

            jToken["userid"] = ID;
            jToken["passwd"] = PW;
            jToken["refferal"] = refferal;
            jToken["imp_uid"] = imp_uid;

            var resp = await CommonControlLibrary.Utils.HttpPost(req, null, jToken.ToString());
            if (!string.IsNullOrEmpty(resp))
            {
                try
                {
                    JObject retObj = JObject.Parse(resp);
                    string body = retObj["body"].ToObject<string>();
                    JObject retBody = JObject.Parse(body);
                    var retCode = retBody["result_code"].ToObject<string>();
                    if (retCode == "0")
                    {
                        return true;
                    }
                    else
                    {
                        var retMsg = retBody["result_message"].ToObject<string>();
                        CommonControlLibrary.Utils.MessageBoxShow(retMsg);
                    }
                }
                catch (Exception e)
                {
                    return false;
                }
            }

            return false;
        }

        public static async Task<object> DoCertify(string imp_uid)
        {
            string req = $"{serverURI}/user/findAccount";
            JObject jToken = new JObject();

            jToken["imp_uid"] = imp_uid;

            var resp = await CommonControlLibrary.Utils.HttpPost(req, null, jToken.ToString());

            // Only notes whether a reply arrived; the body itself is not printed.
            Console.WriteLine("DoCertify GET : \n" + (string.IsNullOrEmpty(resp) ? "" : "(response received)"));

            if (!string.IsNullOrEmpty(resp))
            {
                try
                {

                }
                catch
                {
                }
            }

            return null;
        }

        /// <summary>
        /// Returns the username of every array entry that has one and skips the rest, so
        /// [{"username":"a"},{"x":1}] yields ["a"]. An empty reply, a non-array reply or a
        /// non-object element returns null instead.
        /// </summary>
        public static async Task<List<string>> DoSearchID(string imp_uid)
        {
            string req = $"{serverURI}/user/findAccount";
            JObject jToken = new JObject();

            jToken["imp_uid"] = imp_uid;

            var resp = await CommonControlLibrary.Utils.HttpPost(req, null, jToken.ToString());

            Console.WriteLine("DoSearchID GET : \n" + resp);

            if (!string.IsNullOrEmpty(resp))
            {
                try
                {
                    var retList = new List<string>();
                    JArray retArray = JArray.Parse(resp);
                    foreach (JObject token in retArray)
                    {
                        if (!token.ContainsKey("username"))
                            continue;

                        var id = token["username"].ToObject<string>();
                        retList.Add(id);
                    }
                    return retList;
                }
                catch (Exception e)
                {
                }
            }

            return null;
        }

        /// <summary>
        /// Returns "success" whenever the reply parses as a JSON object, without looking at its
        /// contents. An empty reply or any other shape returns null.
        /// </summary>
        public static async Task<string> DoResetPW(string username, string password, string imp_uid)
        {
            string req = $"{serverURI}/user/resetPassword";
            JObject jToken = new JObject();

            jToken["username"] = username;
            jToken["password"] = password;
            jToken["imp_uid"] = imp_uid;

            var resp = await CommonControlLibrary.Utils.HttpPost(req, null, jToken.ToString());

            Console.WriteLine("DoSearchPW GET : \n" + resp);

            if (!string.IsNullOrEmpty(resp))
            {
                try
                {
                    JObject retObj = JObject.Parse(resp);
                    return "success";
                }
                catch (Exception e)
                {
                }
            }

            return null;
        }
    }
}
