/*
 * Lets bound grids sort the list by one property. The rows of the underlying List<T> are sorted in
 * place, and a Reset notice then makes bound controls redraw. The three fields hold the sort state
 * that the Core properties report back to the grid. Removing the sort clears only that state.
 */
using System.Collections.Generic;
using System.ComponentModel;

namespace WelmeLio.Core.Forms.Collections
{
    /// <summary>A BindingList that bound grids can sort by a column (property).</summary>
    public class SortedBindingList<T> : BindingList<T>
    {
        private PropertyDescriptor _sortProperty;
        private ListSortDirection _sortDirection;
        private bool _isSorted;

        protected override bool SupportsSortingCore => true;

        protected override bool IsSortedCore => _isSorted;

        protected override PropertyDescriptor SortPropertyCore => _sortProperty;

        protected override ListSortDirection SortDirectionCore => _sortDirection;

        protected override void ApplySortCore(PropertyDescriptor property, ListSortDirection direction)
        {
            // Values are compared through Comparer<object>.Default, which relies on IComparable;
            // null values sort first when ascending.
            var comparer = Comparer<object>.Default;
            // Multiplying by -1 reverses each comparison, which gives descending order.
            var sign = direction == ListSortDirection.Ascending ? 1 : -1;
            ((List<T>)Items).Sort((a, b) => sign * comparer.Compare(property.GetValue(a), property.GetValue(b)));
            _sortProperty = property;
            _sortDirection = direction;
            _isSorted = true;
            // Items have moved, so a Reset (index -1) tells bound controls to reload every row.
            OnListChanged(new ListChangedEventArgs(ListChangedType.Reset, -1));
        }

        protected override void RemoveSortCore()
        {
            _isSorted = false;
            // The items keep their sorted order; only the flags reporting the sort are cleared.
            _sortProperty = null;
        }

        /// <summary>Tells bound controls the item at the index changed.</summary>
        protected void ItemChanged(int index) => ResetItem(index);
    }
}
