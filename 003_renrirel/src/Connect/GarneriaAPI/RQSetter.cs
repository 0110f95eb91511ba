/*
 * Keeps two static registries for request routing. One maps a numeric request ID to the object
 * that issued it, together with its key and subkeys. The other maps a 64-bit hash of a real-time
 * type and key to a list of subscriber objects. Both Add methods ignore a key that is already
 * present, so the first registration wins until it is removed. GetHash produces the keys for the
 * second registry.
 */
using renrirel.GarneriaAPI;
using System;
using System.Collections.Generic;
using System.Security.Cryptography;
using System.Text;

namespace renrirel.Connect.GarneriaAPI
{
    class RQSetter
    {
        static Dictionary<int, TRRequester> _TRDic = new Dictionary<int, TRRequester>();
        static Dictionary<ulong, List<object>> _RealDic = new Dictionary<ulong, List<object>>();

        public static bool ContainsKeyTR(int nID)
        {
            return _TRDic.ContainsKey(nID);
        }

        public static TRRequester GetTrRequester(int nID)
        {
            // Returns null for an unknown ID instead of throwing.
            return ContainsKeyTR(nID) ? _TRDic[nID] : null;
        }
        /// <summary>
        /// The subkeys are stored as the params array itself.
        /// </summary>
        public static void AddTR(int nID, object o, string key, params string[] subkeys)
        {
            if (!_TRDic.ContainsKey(nID))
                _TRDic.Add(nID,
                    new TRRequester()
                    {
                        requester = o,
                        requestKey = key,
                        requestSubKeys = subkeys
                    });
        }


        public static bool ContainsKeyReal(ulong hash)
        {
            return _RealDic.ContainsKey(hash);
        }
        /// <summary>
        /// The dictionary indexer throws KeyNotFoundException for an unknown hash, so check
        /// ContainsKeyReal first.
        /// </summary>
        public static List<object> GetRealSubscriber(ulong hash)
        {
            return _RealDic[hash];
        }
        /// <summary>
        /// The list is stored as passed in, without a copy.
        /// </summary>
        public static void AddReal(ulong hash, List<object> list)
        {
            if (!_RealDic.ContainsKey(hash))
                _RealDic.Add(hash, list);
        }

        public static void RemoveReal(ulong hash)
        {
            _RealDic.Remove(hash);
        }
        public static void RemoveKeyTR(int nRqID)
        {
            _TRDic.Remove(nRqID);
        }

        /// <summary>
        /// string.Format writes the enum by name, so REALTYPE.PRICE with the key ABC hashes the
        /// text "PRICE#ABC", not "21#ABC".
        /// </summary>
        internal static ulong GetHash(REALTYPE RealType, string key)
        {
            string item = string.Format("{0}#{1}", RealType, key);

            byte[] hash;
            using (MD5 md5 = MD5.Create())
            {
                md5.Initialize();                                   // Hashing Algorithm 초기화
                md5.ComputeHash(Encoding.UTF8.GetBytes(item));                // Hashing을 통한 고유의 Hash값 산출

                // After ComputeHash runs, md5.Hash holds the 16-byte digest.
                hash = md5.Hash;
            }

            // Only the first 8 of the 16 digest bytes are used, read in the machine's byte order.
            ulong retVal_ulong = BitConverter.ToUInt64(hash, 0);  // 8바이트 = ulong형 하나
            return retVal_ulong;

        }

    }
    class TRRequester
    {
        /// <summary>
        /// Declared dynamic, so member calls on it are resolved at runtime.
        /// </summary>
        public dynamic requester;
        public string requestKey;
        public string[] requestSubKeys;
    }
}
