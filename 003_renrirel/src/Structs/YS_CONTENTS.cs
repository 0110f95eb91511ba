/*
 * AccountData carrying a list of blocks, each holding just three string properties with no change
 * notification.
 */
using renrirel.Libs;
using System.Collections.Generic;

namespace renrirel.Structs
{
    public class YS_CONTENTS : AccountData
    {
        public List<YS_CONTENTS_BLOCK> contentsBlocks { get; set; } = new List<YS_CONTENTS_BLOCK>();
    }
    public class YS_CONTENTS_BLOCK
    {
        public string acnt_aid { get; set; }
        public string mts_yn { get; set; }
        public string scrn_no { get; set; }
    }
}
