/*
 * Defines two content-compared request keys: RQ built from code, reqID and an optional type, and
 * RQ_REAL built from code, realKey and an optional type. Both override Equals and GetHashCode over
 * exactly those members, so equal keys find each other in dictionaries and sets.
 */
using System;
namespace renrirel.Structs
{
    public class RQ
    {
        public string code { get; set; }
        public int reqID { get; set; }
        public string type { get; set; }
        public RQ(string code, int reqID, string type = null)
        {
            this.code = code;
            this.reqID = reqID;
            this.type = type;
        }
        public override bool Equals(object obj) => Equals(obj as RQ);
        /// <summary>
        /// Equal only when code, reqID and type all match, and a null type matches only another
        /// null type; GetHashCode skips a null type, which keeps it in line with this rule.
        /// </summary>
        public bool Equals(RQ other)
        {
            return other != null && code == other.code && reqID == other.reqID && type == other.type ;
        }
        public override int GetHashCode()
        {
            int hash = code.GetHashCode() ^ reqID.GetHashCode();
            if (type != null) hash ^= type.GetHashCode(); // 메시지 타입
            return hash;
        }
    }

    public class RQ_REAL : IDisposable
    {
        public string code { get; set; }
        public string realKey { get; set; }
        public string type { get; set; }
        /// <summary>
        /// realCHE takes no part in Equals or GetHashCode, so two RQ_REAL keys that differ only in
        /// realCHE count as the same key.
        /// </summary>
        public YS_REALCHE realCHE { get; set; } = null;
        public RQ_REAL(string code, string realKey, string type = null)
        {
            this.code = code;
            this.realKey = realKey;
            this.type = type;
        }
        public override bool Equals(object obj) => Equals(obj as RQ_REAL);
        public bool Equals(RQ_REAL other)
        {
            return other != null && code == other.code && realKey == other.realKey && type == other.type;
        }
        public override int GetHashCode()
        {
            int hash = code.GetHashCode() ^ realKey.GetHashCode() ;
            if (type != null) hash ^= type.GetHashCode(); // 메시지 타입
            return hash;
        }

        public void Dispose()
        {

        }
    }

}
