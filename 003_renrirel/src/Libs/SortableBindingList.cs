/*
 * Lets a data-bound grid sort a list by any column's property. ApplySortCore reorders the
 * underlying items in place and raises one Reset, so the grid redraws once. The three fields
 * report the current sort back to the binding machinery.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;

namespace renrirel.Libs
{
    /// <summary>A BindingList that a bound grid can sort by clicking a column header.</summary>
    public class SortableBindingList<T> : BindingList<T>
    {
        bool _sorted;
        ListSortDirection _direction;
        PropertyDescriptor _property;

        public SortableBindingList() { }
        public SortableBindingList(IList<T> list) : base(list) { }

        protected override bool SupportsSortingCore => true;
        protected override bool IsSortedCore => _sorted;
        protected override ListSortDirection SortDirectionCore => _direction;
        protected override PropertyDescriptor SortPropertyCore => _property;

        /// <summary>
        /// Reads each item's value through the grid's PropertyDescriptor and orders with the
        /// default comparer. It then writes the items back into the inner list; that does not raise
        /// per-item events, so only the final Reset notifies the grid.
        /// </summary>
        protected override void ApplySortCore(PropertyDescriptor prop, ListSortDirection direction)
        {
            var sorted = direction == ListSortDirection.Ascending
                ? Items.OrderBy(x => prop.GetValue(x)).ToList()
                : Items.OrderByDescending(x => prop.GetValue(x)).ToList();
            for (int i = 0; i < sorted.Count; i++) Items[i] = sorted[i];
            _sorted = true; _direction = direction; _property = prop;
            OnListChanged(new ListChangedEventArgs(ListChangedType.Reset, -1));
        }

        protected override void RemoveSortCore()
        {
            // Clears only the sort state; the items keep the sorted order.
            _sorted = false; _property = null;
        }
    }
}
