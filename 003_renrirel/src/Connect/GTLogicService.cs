/*
 * Wraps three remote HTTP calls that share one REST_KEY header and pass a timeout of 10 to the
 * Utils helpers. Each call returns the raw response body as a string, or null if any exception is
 * thrown. GetAll and Pick post JSON bodies built with JObject, and GetAllEx sends a GET whose
 * query string carries a date.
 */
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Threading.Tasks;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json;
using renrirel.Structs;
using CommonControlLibrary;

namespace renrirel.Connect
{
    public static class GTLogicService
    {
        static string mainUrl = "https://finder.example/";
        /// <summary>
        /// Sent as a request header on every call in this class.
        /// </summary>
        static List<(string, string)> _Header = new List<(string, string)>()
        {
            ("REST_KEY","YOUR_REST_KEY")
        };

        internal static async Task<string> GetAll()
        {
            var url = $"{mainUrl}logic/gt";
            JObject jObj = new JObject();
            // Asks the server for every entry by sending the subject "All".
            jObj["subject"] = "All";
            try
            {
                var resp = await Utils.HttpPost(url, _Header, jObj.ToString(), 10);


                string json = resp;
                return json;
            }
            catch
            {
                return null;
            }
        }

        internal static async Task<string> GetAllEx()
        {
            var f = "https://analysis.example/strategy?discoveryAt={0}&take=999999999";
            // The discoveryAt value is local time 14 days before now, formatted as "yyyy-MM-dd
            // HH:mm:ss". For example, running at 2:05 PM on a given day yields 14:05:00 on the day
            // two weeks earlier.
            var url = string.Format(f, DateTime.Now.AddDays(-14).ToString("yyyy-MM-dd HH:mm:ss"));
            try
            {
                var resp = await Utils.HttpGet(url, _Header, null, 10);

                string json = resp;

                return json;
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Posts the pick decision for one code. JObject serializes trueTime as a JSON date value.
        /// </summary>
        internal static async Task<string> Pick(DateTime trueTime, int lcode, string code, bool picked, string pickedMsg)
        {

            var url = $"{mainUrl}picked/gt";
           JObject jObj = new JObject();
            jObj["lcode"] = lcode;
            jObj["code"] = code;
            jObj["picked"] = picked;
            jObj["trueTime"] = trueTime;
            jObj["pickedMsg"] = pickedMsg;
            try
            {
                var resp = await Utils.HttpPost(url, _Header, jObj.ToString(), 10);

         

                string json = resp;


                return json;
            }
            catch
            {
                return null;
            }
        }
    }
}
