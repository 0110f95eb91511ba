/*
 * Holds one request: a YREQTYPE tag, an untyped payload, a key and subkeys, with nextkey empty and
 * first false by default.
 */
namespace renrirel.GarneriaAPI
{
    public class YREQ
    {
        public YREQTYPE yType;
        public object o; // obj 
        public string key ; // key
        public object[] subkey ; // subkey
        public string nextkey = ""; // nextkey
        public bool first = false; // first
    }
}
