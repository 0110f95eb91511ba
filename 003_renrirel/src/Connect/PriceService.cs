/*
 * Stores a reference to the main form, a shared dictionary of tokens, and two chart enums. It also
 * wraps three calls to a logic server that share a REST_KEY header. Each wrapper posts JSON
 * through Utils.HttpPost, parses the reply as a JArray or JObject, and returns null when the
 * request or the parse throws.
 */
using Newtonsoft.Json.Linq;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Threading.Tasks;
using renrirel.Structs;
using CommonControlLibrary;

namespace renrirel.Connect
{
    public class PriceService
    {
        /// <summary>
        /// Each member's number equals its tick count, for example TICK45 = 45.
        /// </summary>
        public enum CHART_TICK { None = 0, TICK1 = 1, TICK3 = 3, TICK5 = 5, TICK10 = 10, TICK15 = 15, TICK30 = 30, TICK45 = 45, TICK60 = 60 }
        /// <summary>
        /// Only None is numbered explicitly, so Day is 1 and tick is 7.
        /// </summary>
        public enum CHART_TYPE { None = 0, Day, Week, Month, Year, minute, second, tick };

        private static Main _Main;
        /// <summary>
        /// Must be called before any code that reads _Main.
        /// </summary>
        public static void Init(Main _Main)
        {
            PriceService._Main = _Main;
        }

        /// <summary>
        /// A static dictionary shared by all callers.
        /// </summary>
        public static Dictionary<string, PickNGoodToken> PickNGoodList = new Dictionary<string, PickNGoodToken>();

        public static void GetTable(List<CONDITION_INFO> result)
        {
            if (result.Count == 0) return;
            try
            {
            }
            catch
            {

            }
        }
        /// <summary>
        /// Returns at once on an empty list.
        /// </summary>
        public static void GetTable(List<CODE_FOVOR> result)
        {
            if (result.Count == 0) return;
            try
            {
            }
            catch
            {

            }
        }
        public static void GetTable(List<CODE_INFO> result)
        {
            if (result.Count == 0) return;
            try
            {
            }
            catch
            {

            }
        }



        #region GT전략
        private static List<(string, string)> _headers = new List<(string, string)>()
        {
            ("REST_KEY","YOUR_REST_KEY")
        };
        internal static async Task<JArray> GetGTLogicList()
        {
            try
            {
                // Sends an empty JSON object "{}" with a timeout of 3. A reply that is not a JSON
                // array fails in Parse and yields null.
                var json = await Utils.HttpPost("https://logic.example/gtLogicList/", _headers, new JObject().ToString(), 3);
                var ret = JArray.Parse(json);
                return ret;
            }
            catch
            {
                return null;
            }
        }
        internal static async Task<JObject> AddGTLogicList(string logicName)
        {
            var obj = new JObject();
            // The request body is {"lname": logicName}.
            obj["lname"] = logicName;
            try
            {
                var json = await Utils.HttpPost("https://logic.example/addGtLogicList/", _headers, obj.ToString(), 3);
                var ret = JObject.Parse(json);
                return ret;
            }
            catch
            {
                return null;
            }
        }
        internal static async Task<JObject> AddAdminStock(JObject jObj)
        {
            try
            {
                // Forwards the caller's object unchanged and uses a longer timeout of 60.
                var json = await Utils.HttpPost("https://logic.example/addAdminStock/", _headers, jObj.ToString(), 60);
                var ret = JObject.Parse(json);
                return ret;
            }
            catch
            {
                return null;
            }
        }
        #endregion
    }

}
