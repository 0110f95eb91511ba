/*
 * Holds a sortable bound list of CODE_FOVOR entries and a separately settable count.
 */
using renrirel.Libs;
using renrirel.Structs;

namespace renrirel.Page
{
    public class MODEL_FAVOR : NotifyClass
    {
        public SortableBindingList<CODE_FOVOR> FAVOR_CODES { get;set;}
        /// <summary>
        /// Nothing here keeps this equal to FAVOR_CODES.Count.
        /// </summary>
        public int JAN_COUNT { get; set; }
        public MODEL_FAVOR()
        {
            // Starts empty rather than null, so items can be added at once.
            FAVOR_CODES = new SortableBindingList<CODE_FOVOR>();
        }
    }
}
