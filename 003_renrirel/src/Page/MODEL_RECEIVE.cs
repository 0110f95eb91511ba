/*
 * Holds the state a page binds to: one boolean flag and ten BindingList collections of
 * CONDITION_INFO. Each list is created empty when the model is constructed, so readers see an
 * empty list rather than null unless a setter replaces it. Being BindingLists, they raise
 * ListChanged on add and remove, so bound controls refresh.
 */
using System.ComponentModel;
using renrirel.Structs;

namespace renrirel.Page
{
    public class MODEL_RECEIVE
    {
        /// <summary>
        /// Starts false. As a plain auto-property it raises no change notification when set.
        /// </summary>
        public bool possible_receive_stocks { get; set; } = false;

        public BindingList<CONDITION_INFO> CONDITION_INFOS_STACK전체 { get; set; } = new BindingList<CONDITION_INFO>();

        public BindingList<CONDITION_INFO> CONDITION_INFOS_노필터당일 { get; set; } = new BindingList<CONDITION_INFO>();

        public BindingList<CONDITION_INFO> CONDITION_INFOS_FILTER필터당일 { get; set; } = new BindingList<CONDITION_INFO>();

        /// <summary>
        /// SUB2 through SUB8 are seven separate lists of the same shape, none shared with another.
        /// </summary>
        public BindingList<CONDITION_INFO> CONDITION_INFOS_SUB2 { get; set; } = new BindingList<CONDITION_INFO>();
        public BindingList<CONDITION_INFO> CONDITION_INFOS_SUB3 { get; set; } = new BindingList<CONDITION_INFO>();
        public BindingList<CONDITION_INFO> CONDITION_INFOS_SUB4 { get; set; } = new BindingList<CONDITION_INFO>();
        public BindingList<CONDITION_INFO> CONDITION_INFOS_SUB5 { get; set; } = new BindingList<CONDITION_INFO>();
        public BindingList<CONDITION_INFO> CONDITION_INFOS_SUB6 { get; set; } = new BindingList<CONDITION_INFO>();
        public BindingList<CONDITION_INFO> CONDITION_INFOS_SUB7 { get; set; } = new BindingList<CONDITION_INFO>();
        public BindingList<CONDITION_INFO> CONDITION_INFOS_SUB8 { get; set; } = new BindingList<CONDITION_INFO>();
    }

}
