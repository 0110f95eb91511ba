/*
 * Holds one code and its name, read from a JSON object in which the name comes from the "name"
 * key.
 */
using Newtonsoft.Json.Linq;
using System.Net.Http;

namespace renrirel.Connect
{
    public class PickNGoodToken
    {
        public string code { get; set; }
        public string codename { get; set; }

        public PickNGoodToken()
        {
            
        }

        /// <summary>
        /// A missing key leaves the matching property unchanged, so it stays null on a new
        /// instance.
        /// </summary>
        internal void LoadJson(JObject jobj)
        {
            if(jobj.ContainsKey("code"))
                code = jobj["code"].ToObject<string>();
            if (jobj.ContainsKey("name"))
                codename = jobj["name"].ToObject<string>();
        }
    }
}
