/*
 * Holds the filters of one column and reports each add or remove to the owning FilterGroup through
 * OnChanged. IsMatch reads the row's cell once. It then requires every filter to pass, or any one
 * to pass, depending on its flag, and stops at the first filter that settles the result.
 */
using System.Collections;
using System.Collections.Generic;

namespace WelmeLio.Core.DynamicTable.ReportSource
{
    /// <summary>The filters on one column, joined by the group's DataRelation.</summary>
    public class FilterCollection : IEnumerable<Filter>
    {
        private readonly FilterGroup _group;
        private readonly List<Filter> _filters = new List<Filter>();

        internal FilterCollection(FilterGroup group, Column column)
        {
            _group = group;
            Column = column;
        }

        public Column Column { get; }

        public int Count => _filters.Count;

        public void Add(Filter filter)
        {
            // Owner links the filter to this column, which its text formatting and description
            // use.
            filter.Owner = this;
            _filters.Add(filter);
            _group.OnChanged();
        }

        public void Remove(Filter filter)
        {
            // Removing a filter that is not here changes nothing and raises no change.
            if (!_filters.Remove(filter)) return;
            filter.Owner = null;
            _group.OnChanged();
        }

        public IEnumerator<Filter> GetEnumerator() => _filters.GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();

        internal bool IsMatch(Row row, bool all)
        {
            var value = row[Column];
            foreach (var filter in _filters)
            {
                // When all is true, the first failing filter returns false. When all is false, the
                // first passing filter returns true. An empty collection returns all itself.
                if (filter.IsMatch(value) != all) return !all;
            }
            return all;
        }
    }
}
