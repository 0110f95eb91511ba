/*
 * Holds one WAIT_SPLIT_BLOCK in 임시분할가정보 and a sortable binding list of them in 대기분할리스트, on a
 * NotifyClass base.
 */
using renrirel.Libs;
using renrirel.Structs;
using static renrirel.Model.MODEL_SPLITASK;

namespace renrirel.Model
{
    public class MODEL_SPLITASK : NotifyClass
    {
        public WAIT_SPLIT_BLOCK 임시분할가정보 { get; set; } = new WAIT_SPLIT_BLOCK();
        public SortableBindingList<WAIT_SPLIT_BLOCK> 대기분할리스트 { get; set; } = new SortableBindingList<WAIT_SPLIT_BLOCK>();
    }
}
