using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace WelmeLio.Core.DynamicTable.ReportSource
{
    /// <summary>
    /// Filters by column. A column's filters are joined by DataRelation, the columns by
    /// ColumnRelation. Enumerates the columns that have filters.
    /// </summary>
    public class FilterGroup : IEnumerable<KeyValuePair<Column, FilterCollection>>
    {
        public enum Relation
        {
            And,
            Or,
        }

        private readonly List<FilterCollection> _columns = new List<FilterCollection>();
        private Relation _columnRelation = Relation.And;
        private Relation _dataRelation = Relation.Or;
        private bool _holdEvents;
        private bool _heldChange;

        public event EventHandler FilterChanged;

        public Relation ColumnRelation
        {
            get => _columnRelation;
            set
            {
                if (value == _columnRelation) return;
                _columnRelation = value;
                OnChanged();
            }
        }

        public Relation DataRelation
        {
            get => _dataRelation;
            set
            {
                if (value == _dataRelation) return;
                _dataRelation = value;
                OnChanged();
            }
        }

        /// <summary>While true, FilterChanged waits; it is raised once when set back to false.</summary>
        public bool HoldEvents
        {
            get => _holdEvents;
            set
            {
                _holdEvents = value;
                if (value || !_heldChange) return;
                _heldChange = false;
                FilterChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        /// <summary>The number of columns with filters.</summary>
        public int Count => Active.Count();

        /// <summary>The column's filters, created empty when it has none.</summary>
        public FilterCollection this[Column column]
        {
            get
            {
                var filters = _columns.FirstOrDefault(f => f.Column == column);
                if (filters == null) _columns.Add(filters = new FilterCollection(this, column));
                return filters;
            }
        }

        public bool Contains(Column column) => Active.Any(f => f.Column == column);

        /// <summary>Drops every filter of the column.</summary>
        public void Remove(Column column)
        {
            if (_columns.RemoveAll(f => f.Column == column) > 0) OnChanged();
        }

        /// <summary>True when the row passes (always, with no filters).</summary>
        public bool IsMatch(Row row)
        {
            var all = _columnRelation == Relation.And;
            var any = false;
            foreach (var filters in Active)
            {
                any = true;
                if (filters.IsMatch(row, _dataRelation == Relation.And) != all) return !all;
            }
            return all || !any;
        }

        /// <summary>True when the column has filters and the row's value passes them (for highlighting).</summary>
        public bool IsMatch(Column column, Row row)
        {
            var filters = Active.FirstOrDefault(f => f.Column == column);
            return filters != null && row != null && filters.IsMatch(row, _dataRelation == Relation.And);
        }

        public IEnumerator<KeyValuePair<Column, FilterCollection>> GetEnumerator() =>
            Active.Select(f => new KeyValuePair<Column, FilterCollection>(f.Column, f)).GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();

        internal void OnChanged()
        {
            if (_holdEvents)
            {
                _heldChange = true;
                return;
            }
            FilterChanged?.Invoke(this, EventArgs.Empty);
        }

        private IEnumerable<FilterCollection> Active => _columns.Where(f => f.Count > 0);
    }
}
