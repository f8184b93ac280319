using System.Collections.Generic;
using System.Linq;

namespace WelmeLio.Core.DynamicTable.ReportSource.Views
{
    /// <summary>
    /// The rows of a table or view that pass a FilterGroup. The rows are worked out again by
    /// RefreshRows; rows the table gains are added when they pass.
    /// </summary>
    public class ViewFilter : View
    {
        private readonly View _parent;
        private bool _filterChanged;

        public ViewFilter(Table source) : this(source, null)
        {
        }

        public ViewFilter(View view) : this(view.Source, view)
        {
        }

        private ViewFilter(Table source, View parent) : base(source, parent?.Rows ?? source.Rows, parent?.FollowsTable ?? true)
        {
            _parent = parent;
            Filter = new FilterGroup();
            Filter.FilterChanged += (sender, e) => _filterChanged = true;
        }

        public FilterGroup Filter { get; }

        /// <summary>Filters the rows again when the filter changed since the last time, or when forced. True when it did.</summary>
        public bool RefreshRows(bool force)
        {
            if (!force && !_filterChanged) return false;
            _filterChanged = false;
            IEnumerable<Row> rows = _parent?.Rows ?? Source.Rows;
            SetRows(rows.Where(Filter.IsMatch).ToList(), _parent?.FollowsTable ?? true);
            return true;
        }

        protected override bool Accepts(Row row) => Filter.IsMatch(row);
    }
}
