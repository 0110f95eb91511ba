/*
 * Wraps the account and SMS-verification web calls as static async methods. Each method builds a
 * request, sends it through Utils.HttpPost and reads a result code from the reply. Login sends a
 * form-encoded string to serverURI; the others send a JSON object with an x-api-key header. The
 * membership replies carry a JSON string inside their body field, which is parsed a second time.
 * Every method except Login catches exceptions around reply parsing and turns them into a false or
 * null result. Login and DoLogin both write the shared static ID and PW, and only on success;
 * DoLogin first calls DoCheckDuplicate.
 */
using CommonControlLibrary;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace renrirel.Connect
{
    class Connector_GT
    {
        #region Define-Const
        /// <summary>
        /// Endpoint used only by Login; every other method posts to its own literal URL.
        /// </summary>
        const string serverURI = "https://tradeserver.example/quatebex/main";
        #endregion

        #region Define-Property
        /// <summary>
        /// Sent as the x-api-key header on every membership request (check, login, join, find,
        /// leave).
        /// </summary>
        private static string MEMBERSHIP_KEY { get; set; } = "YOUR_MEMBERSHIP_API_KEY";
        /// <summary>
        /// Sent as the x-api-key header only by DoRequestPhoneVerifyCode.
        /// </summary>
        private static string PHONE_VERIFY_KEY { get; set; } = "YOUR_PHONE_VERIFY_API_KEY";
        public static string ID { get; set; } = null; // 계정 로그인 결과가 저장
        public static string PW { get; set; } = null; // 비밀번호가 저장
        #endregion

        #region Define-Method
        /// <summary>
        /// Returns true only when the reply's msg is the login-OK code. Known failure codes show a
        /// specific message box. An unknown msg returns false with no message. An empty reply or a
        /// reply without msg shows the generic failure box.
        /// </summary>
        public static async Task<bool> Login(string inputID, string inputPW)
        {
            // Escaping keeps reserved characters from breaking the form pairs; for example, a
            // password "a&b" is sent as "a%26b", so the & does not start a new field.
            string encPW = Uri.EscapeDataString(inputPW);
            string encID = Uri.EscapeDataString(inputID);
            // The pairs go in the form body, not the URL, so the password is kept out of logs.
            string req =
                string.Format("reqName={0}", "quatebexLogin") +
                string.Format("&nick={0}", encID) +
                string.Format("&pw={0}", encPW) +
                string.Format("&isMobile={0}", false);

            // Passes a 30 and an explicit form content type, unlike the other calls, which rely on
            // Utils.HttpPost defaults for the JSON bodies.
            string ret = await Utils.HttpPost(serverURI, null, req, 30, "application/x-www-form-urlencoded");
            if (string.IsNullOrEmpty(ret)) { Utils.MessageBoxShow("로그인에 실패했습니다."); return false; }
            // Not wrapped in try, so a non-JSON reply throws out of Login to the caller instead of
            // returning false.
            var jret = JObject.Parse(ret);
            if (jret.ContainsKey("msg"))
            {

                string msg = jret["msg"].ToObject<string>();
                if (msg == "WRONG_NICK")
                    Utils.MessageBoxShow("존재하지 않는 사용자입니다.");
                else if (msg == "WRONG_PW")
                    Utils.MessageBoxShow("비밀번호가 일치하지 않습니다.");
                else if (msg == "QUATEBEX_LOGIN_FAIL")
                    Utils.MessageBoxShow("알 수 없는 이유로 로그인이 불가합니다.");
                else if (msg == "NO_PERMISSION_FOR_SEARCH")
                    Utils.MessageBoxShow("QUATEBEX 프라임 사용권한이 없습니다.");
                else if (msg == "BANNED_FOR_SEARCH")
                    Utils.MessageBoxShow("QUATEBEX 프라임 사용이 제한된 계정입니다.");
                else if (msg == "QUATEBEX_LOGIN_OK")
                {
                    // Credentials are stored only on this success path, so a failed attempt leaves
                    // any earlier ID and PW in place.
                    ID = inputID;
                    PW = inputPW;
                    return true;
                }
                // Reached after any non-OK msg, including codes not listed above.
                return false;
            }
            else
            {
                Utils.MessageBoxShow("로그인에 실패했습니다.");
                return false;
            }
        }

        /// <summary>
        /// Logs in through the membership service. It first asks DoCheckDuplicate whether the ID is
        /// free; a free ID means no such account exists, so the method returns false without
        /// sending the login request. It then requires result code "0", search permission "1" and
        /// an expiry date not before today.
        /// </summary>
        public static async Task<bool> DoLogin(string inputID, string inputPW)
        {
            var retDuplicate = await DoCheckDuplicate(inputID, true);
            bool retBool = retDuplicate.Item1;
            string retMsg = retDuplicate.Item2;
            // If the check request itself fails or its reply cannot be parsed, Item1 is false, so
            // the login request is still sent.
            if (retBool == true) // 사용가능하다
            {
                return false;
            }
            // 로그인 패킷
            string req = "https://membership.example/smember/memberLoginN";
            JObject jObj = new JObject();
            jObj["userId"] = inputID;
            jObj["passwd"] = inputPW;
            jObj["joinPath"] = "QUATEBEX";
            var headers = new List<(string, string)>();
            headers.Add(("x-api-key", MEMBERSHIP_KEY));
            // The reply's code key here is resultCode, while the check, join and find replies use
            // result_code.
            string resp = await Utils.HttpPost(req, headers, jObj.ToString());
            Console.WriteLine("DoLogin GET : \n" + resp);
            if (!string.IsNullOrEmpty(resp))
            {
                try
                {
                    JObject retObj = JObject.Parse(resp);
                    // body holds a JSON document encoded as a string, so it is read as a string
                    // and parsed again on the next line.
                    string body = retObj["body"].ToObject<string>();
                    JObject retBody = JObject.Parse(body);
                    string retCode = retBody["resultCode"].ToObject<string>();
                    if (retCode == "0") // 성공
                    {
                        string isSearchPossible = retBody["isSearchPossible"].ToObject<string>();
                        string expireDay = retBody["expireDay"].ToObject<string>();
                        // Only the exact string "1" grants permission; "0", "true" or an empty
                        // value all fail.
                        bool bAuth = isSearchPossible == "1" ? true : false;
                        // DateTime.Parse follows the current culture. An empty expireDay becomes
                        // DateTime's default (year 1), so the check below rejects it.
                        DateTime expire = string.IsNullOrEmpty(expireDay) ? default : DateTime.Parse(expireDay);
                        if(bAuth == false) // 서치 권한 없음. QUATEBEX 프라임 사용권한이 없습니다.
                        {
                            return false;
                        }
                        // Only the date parts are compared, so an account whose expiry is today
                        // still passes, and one that expired yesterday returns false.
                        if(expire.Date < DateTime.Now.Date)
                        {
                            return false;
                        }
                        // Shares the same static fields that Login writes.
                        ID = inputID;
                        PW = inputPW;
                        return true;
                    }
                    else if (retCode == "22") // 인증되지 않은 아이디
                    {
                        return false;
                    }
                    else
                    {
                        return false;
                    }
                }
                catch (Exception)
                {
                }
            }
            // Reached for an empty reply or when any key lookup or parse above throws, for example
            // when body or resultCode is missing.
            return false;
        }

        /// <summary>
        /// Returns (true, null) when the server answers result code "0", meaning the ID is
        /// available. Any other code gives false with the server's result_message. An empty or
        /// unparsable reply gives (false, null).
        /// </summary>
        public static async Task<(bool, string)> DoCheckDuplicate(string checkedID, bool v)
        {
            string req = "https://membership.example/smember/memberCheckN";
            JObject jObj = new JObject();
            jObj["userid"] = checkedID;
            jObj["joinpath"] = "QUATEBEX";
            var headers = new List<(string, string)>();
            headers.Add(("x-api-key", MEMBERSHIP_KEY));
            string resp = await Utils.HttpPost(req, headers, jObj.ToString());
            Console.WriteLine("DoCheckDuplicate GET : \n" + resp);

            string retMsg = null;
            if (!string.IsNullOrEmpty(resp))
            {
                try
                {
                    JObject retObj = JObject.Parse(resp);
                    string body = retObj["body"].ToObject<string>();
                    JObject retBody = JObject.Parse(body);
                    string retCode = retBody["result_code"].ToObject<string>();
                    if (retCode == "0")
                    {
                        // retMsg is still null here, so callers get no text on the available case.
                        return (true, retMsg); // 사용가능
                    }
                    else
                    {
                        retMsg = retBody["result_message"].ToObject<string>();
                        return (false, retMsg);
                    }
                }
                catch (Exception)
                {
                }
            }
            return (false, retMsg);
        }

        /// <summary>
        /// Posts the join request and returns true only on result code "0". On another code the
        /// server's result_message is shown; an empty or unparsable reply returns false silently.
        /// </summary>
        public static async Task<bool> DoSignUp(string ID,
            string PW,
            string name,
            string birth,
            string zip,
            string addr1,
            string addr2,
            string phone)
        {
            // 회원가입 패킷
            string req = "https://membership.example/smember/memberJoinN";
            JObject jObj = new JObject();
            jObj["userid"] = ID;
            jObj["passwd"] = PW;
            jObj["username"] = name;
            jObj["birthday"] = birth;
            jObj["zipcode"] = zip;
            jObj["addr1"] = addr1;
            jObj["addr2"] = addr2;
            jObj["hp"] = phone;
            jObj["joinpath"] = "QUATEBEX";
            // Every join sends these same fixed question and answer values.
            jObj["passwd_q"] = "q";
            jObj["passwd_a"] = "a";
            var headers = new List<(string, string)>();
            headers.Add(("x-api-key", MEMBERSHIP_KEY));
            string resp = await Utils.HttpPost(req, headers, jObj.ToString());
            Console.WriteLine("DoSignUp GET : \n" + resp);
            if (!string.IsNullOrEmpty(resp))
            {
                try
                {
                    JObject retObj = JObject.Parse(resp);
                    string body = retObj["body"].ToObject<string>();
                    JObject retBody = JObject.Parse(body);
                    string retCode = retBody["result_code"].ToObject<string>();
                    if (retCode == "0")
                    {
                        return true;
                    }
                    else
                    {
                        string retMsg = retBody["result_message"].ToObject<string>();
                        Utils.MessageBoxShow(retMsg);
                    }
                }
                catch (Exception)
                {
                }
            }
            return false; 
        }

        /// <summary>
        /// Finds the IDs registered under a name, birth date and phone. Returns the list on result
        /// code "0", which may be empty if data is an empty array. On another code it returns null
        /// and shows result_message only when bWarn is true.
        /// </summary>
        public static async Task<List<string>> DoSearchID(string name, string phone, string birth, bool bWarn =true)
        {
            string req = "https://membership.example/smember/memberFindN";
            JObject jObj = new JObject();
            jObj["checkopt"] = "id";
            jObj["username"] = name;
            jObj["birthday"] = birth;
            jObj["hp"] = phone;
            jObj["joinpath"] = "QUATEBEX";
            var headers = new List<(string, string)>();
            headers.Add(("x-api-key", MEMBERSHIP_KEY));
            string resp = await Utils.HttpPost(req, headers, jObj.ToString());
            Console.WriteLine("DoSearchID GET : \n" + resp);
            if (!string.IsNullOrEmpty(resp))
            {
                try
                {
                    JObject retObj = JObject.Parse(resp);
                    string body = retObj["body"].ToObject<string>();
                    JObject retBody = JObject.Parse(body);
                    string retCode = retBody["result_code"].ToObject<string>();
                    if (retCode == "0")
                    {
                        var jToken = retBody["data"];
                        // If data is missing, conversion or the userid lookup throws, and the
                        // catch below turns that into a null result.
                        var jArr = JArray.FromObject(jToken);
                        var retList = new List<string>();
                        foreach (JToken j in jArr)
                        {
                            string id = j["userid"].ToObject<string>();
                            retList.Add(id);
                        }
                        return retList;
                    }
                    else
                    {
                        string retMsg = retBody["result_message"].ToObject<string>();
                        if (bWarn)
                            Utils.MessageBoxShow(retMsg);
                    }
                }
                catch (Exception)
                {
                }
            }
            return null;
        }

        /// <summary>
        /// Looks up accounts by ID, name and birth date, then picks the entry whose userid equals
        /// ID. It returns that entry's passwd only if the phone numbers match after stripping
        /// non-digits. If no entry matches, it returns null without a message.
        /// </summary>
        public static async Task<string> DoSearchPW(string ID, string name, string phone, string birth)
        {
            string req = "https://membership.example/smember/memberFindN";
            JObject jObj = new JObject();
            jObj["checkopt"] = "pwd";
            jObj["userid"] = ID;
            jObj["username"] = name;
            jObj["birthday"] = birth;
            jObj["joinpath"] = "QUATEBEX";
            var headers = new List<(string, string)>();
            headers.Add(("x-api-key", MEMBERSHIP_KEY));
            string resp = await Utils.HttpPost(req, headers, jObj.ToString());
            // Logs only whether a reply arrived, not its content.
            Console.WriteLine("DoSearchPW GET : " + (string.IsNullOrEmpty(resp) ? "empty" : "received"));
            if (!string.IsNullOrEmpty(resp))
            {
                try
                {
                    JObject retObj = JObject.Parse(resp);
                    string body = retObj["body"].ToObject<string>();
                    JObject retBody = JObject.Parse(body);
                    string retCode = retBody["result_code"].ToObject<string>();
                    if (retCode == "0")
                    {
                        var jToken = retBody["data"];
                        var jArr = JArray.FromObject(jToken);
                        foreach (JToken j in jArr)
                        {
                            string id = j["userid"].ToObject<string>();
                            string pw = j["passwd"].ToObject<string>();
                            string ph = j["hp"].ToObject<string>();
                            if(id == ID)
                            {
                                // Removing every non-digit makes formatting irrelevant; for
                                // example, "12-34" and "12 34" both become "1234" and compare
                                // equal.
                                string s1 = System.Text.RegularExpressions.Regex.Replace(phone, @"\D", "");
                                // A missing hp value makes ph null, Regex.Replace then throws, and
                                // the catch returns null.
                                string s2 = System.Text.RegularExpressions.Regex.Replace(ph, @"\D", "");
                                if(s1 != s2)
                                {
                                    Utils.MessageBoxShow("입력한 핸드폰번호 정보와 해당 아이디의 정보가 일치하지 않습니다.");
                                    return null;
                                }
                                return pw;
                            }
                        }
                    }
                    else
                    {
                        string retMsg = retBody["result_message"].ToObject<string>();
                        Utils.MessageBoxShow(retMsg);
                    }
                }
                catch (Exception)
                {
                }
            }
            return null;
        }

        /// <summary>
        /// Asks the SMS service to send the given number to the phone. SEND_MESSAGE_OK or an empty
        /// msg counts as success. Listed error codes show a message box, and any other msg returns
        /// false silently.
        /// </summary>
        public static async Task<bool> DoRequestPhoneVerifyCode(string phone, string number)
        {
            string req = "https://smsauth.example/smsauth/sendmessage";
            JObject jObj = new JObject();
            jObj["rcv_phone"] = phone;
            jObj["auth_number"] = number;
            jObj["send_from"] = "QUATEBEX";
            var headers = new List<(string, string)>();
            headers.Add(("x-api-key", PHONE_VERIFY_KEY));
            string resp = await Utils.HttpPost(req, headers, jObj.ToString());
            Console.WriteLine("DoRequestPhoneVerifyCode GET : \n" + resp);
            if (!string.IsNullOrEmpty(resp))
            {
                try
                {
                    JObject retObj = JObject.Parse(resp);
                    // Unlike the membership calls, this reply is read directly from the top-level
                    // msg key with no nested body string.
                    string msg = retObj["msg"].ToObject<string>();
                    if (msg == "SEND_MESSAGE_OK" || msg=="") // 성공 햇는데 리턴이 없다..
                    {
                        return true; 
                    }
                    else
                    {
                        // Codes not covered by a case fall through with no message and still
                        // return false.
                        switch (msg)
                        {
                            case "WRONG_INPUT":
                                Utils.MessageBoxShow("필수 입력 값 미입력");
                                break;
                            case "INVALID_SEND_FROM":
                                Utils.MessageBoxShow("send_from 값이 없음");
                                break;
                            case "SERVER_ERROR":
                                Utils.MessageBoxShow("서버 오류");
                                break;
                            case "BLOCKED_NUMBER":
                                Utils.MessageBoxShow("차단된 수신번호");
                                break;
                            case "REFUSED_NUMBER":
                                Utils.MessageBoxShow("사용자에 의해 수신 거부됨");
                                break;
                            case "SEND_MESSAGE_FAIL":
                                Utils.MessageBoxShow("그 외의 문제로 인한 발송 실패");
                                break;
                        }
                        return false;
                    }
                }
                catch (Exception)
                {
                }
            }
            return false;
        }

        /// <summary>
        /// Deletes the account for the given id and password, sending an empty comment. Like
        /// DoLogin, it reads camelCase resultCode and resultMessage. It returns true only on "0"
        /// and shows the server message on any other code.
        /// </summary>
        public static async Task<bool> DoSignOut(string id, string pw)
        {
            string req = "https://membership.example/smember/memberLeaveN";
            JObject jObj = new JObject();
            jObj["userid"] = id;
            jObj["passwd"] = pw;
            jObj["comment"] = "";
            jObj["joinpath"] = "QUATEBEX";
            var headers = new List<(string, string)>();
            headers.Add(("x-api-key", MEMBERSHIP_KEY));
            string resp = await Utils.HttpPost(req, headers, jObj.ToString());
            Console.WriteLine("DoSignOut GET : \n" + resp);
            if (!string.IsNullOrEmpty(resp))
            {
                try
                {
                    JObject retObj = JObject.Parse(resp);
                    string body = retObj["body"].ToObject<string>();
                    JObject retBody = JObject.Parse(body);
                    string retCode = retBody["resultCode"].ToObject<string>();
                    if (retCode == "0")
                    {
                        return true;
                    }
                    else
                    {
                        string retMsg = retBody["resultMessage"].ToObject<string>();
                        Utils.MessageBoxShow(retMsg);
                    }
                }
                catch (Exception)
                {
                }
            }
            return false;
        }
       
        #endregion
    }

    /// <summary>
    /// Holds a single msg string, the same key Login reads from its reply with JObject.
    /// </summary>
    public class GT_RET_LOGIN
    {
        public string msg { get; set; }
    }
}
