using System;
using System.Collections.Generic;
using System.Globalization;
using WelmeLio.Core.DynamicTable.Events;

namespace WelmeLio.Core.DynamicTable.ReportSource.Views
{
    /// <summary>
    /// The rows of a table or view with a shown cell containing the filter text (any case). The
    /// rows are gathered block by block: RefreshRows starts over, ProcessBlock does the next block.
    /// </summary>
    public class ViewQuickFilter : View
    {
        private const int BlockSize = 5000;

        private readonly View _parent;
        private List<Row> _pending = new List<Row>();
        private string _filter = string.Empty;

        public ViewQuickFilter(Table source) : this(source, null)
        {
        }

        public ViewQuickFilter(View view) : this(view.Source, view)
        {
        }

        private ViewQuickFilter(Table source, View parent) : base(source, parent?.Rows ?? source.Rows, parent?.FollowsTable ?? true)
        {
            _parent = parent;
            ItemsProcessed = RowList.Count;
        }

        /// <summary>The text to find; empty shows every row.</summary>
        public string Filter
        {
            set => _filter = value ?? string.Empty;
        }

        /// <summary>How many source rows have been checked since RefreshRows.</summary>
        public int ItemsProcessed { get; private set; }

        /// <summary>Empties the rows and starts checking the source rows again. Always true.</summary>
        public bool RefreshRows(bool force)
        {
            _pending = new List<Row>(_parent?.Rows ?? Source.Rows);
            ItemsProcessed = 0;
            SetRows(new List<Row>(), _parent?.FollowsTable ?? true);
            return true;
        }

        /// <summary>Checks the next block of source rows; returns how many were checked, 0 when done.</summary>
        public int ProcessBlock()
        {
            var count = Math.Min(BlockSize, _pending.Count - ItemsProcessed);
            if (count <= 0) return 0;
            var found = new List<Row>();
            for (var i = ItemsProcessed; i < ItemsProcessed + count; i++)
            {
                var row = _pending[i];
                if (row.Attached && Accepts(row)) found.Add(row);
            }
            ItemsProcessed += count;
            if (found.Count > 0)
            {
                RowList.Items.AddRange(found);
                RowList.RaiseRowChange(RowChangeType.Insert, RowList.Count - found.Count, found.Count);
            }
            return count;
        }

        /// <summary>True when text contains the (non-empty) filter text.</summary>
        public bool IsAnyMatch(string text) =>
            _filter.Length > 0 && text != null && CultureInfo.CurrentCulture.CompareInfo.IndexOf(text, _filter, CompareOptions.IgnoreCase) >= 0;

        protected override bool Accepts(Row row)
        {
            if (_filter.Length == 0) return true;
            foreach (var column in Columns)
            {
                if (IsAnyMatch(column.FormatValueForEdit(row[column]))) return true;
            }
            return false;
        }
    }
}
