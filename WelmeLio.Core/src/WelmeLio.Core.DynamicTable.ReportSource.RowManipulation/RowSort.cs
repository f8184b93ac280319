using System;
using System.Collections.Generic;
using System.Linq;

namespace WelmeLio.Core.DynamicTable.ReportSource.RowManipulation
{
    /// <summary>
    /// An immutable list of sort keys, most significant first. Assigning one to IRowCollection.Sort
    /// sorts the rows.
    /// </summary>
    public sealed class RowSort : IEquatable<RowSort>
    {
        public enum Direction
        {
            Ascending,
            Descending,
        }

        public static readonly RowSort Empty = new RowSort(new List<KeyValuePair<Column, Direction>>());

        private static int _sizeLimit = 3;

        private readonly List<KeyValuePair<Column, Direction>> _keys;

        public RowSort(RowSortEditable edited) : this(edited.Keys.ToList())
        {
        }

        private RowSort(List<KeyValuePair<Column, Direction>> keys)
        {
            _keys = keys;
        }

        /// <summary>The most keys a sort keeps (at least 1).</summary>
        public static int SizeLimit
        {
            get => _sizeLimit;
            set => _sizeLimit = Math.Max(1, value);
        }

        public int Count => _keys.Count;

        internal IReadOnlyList<KeyValuePair<Column, Direction>> Keys => _keys;

        public bool IsEmpty() => _keys.Count == 0;

        public RowSort Clone() => new RowSort(new List<KeyValuePair<Column, Direction>>(_keys));

        /// <summary>The sort with column added ascending as the most significant key (a null sort counts as empty).</summary>
        public static RowSort operator +(RowSort sort, Column column) => (sort ?? Empty).AddTop(column, Direction.Ascending);

        /// <summary>The sort with column added descending as the most significant key (a null sort counts as empty).</summary>
        public static RowSort operator %(RowSort sort, Column column) => (sort ?? Empty).AddTop(column, Direction.Descending);

        public static bool operator ==(RowSort a, RowSort b) => a is null ? b is null : a.Equals(b);

        public static bool operator !=(RowSort a, RowSort b) => !(a == b);

        public bool Equals(RowSort other) => other is not null && _keys.SequenceEqual(other._keys);

        public override bool Equals(object obj) => Equals(obj as RowSort);

        public override int GetHashCode() => _keys.Aggregate(17, (h, k) => h * 31 + k.Key.GetHashCode() + (int)k.Value);

        private RowSort AddTop(Column column, Direction direction)
        {
            var keys = new List<KeyValuePair<Column, Direction>> { new KeyValuePair<Column, Direction>(column, direction) };
            keys.AddRange(_keys.Where(k => k.Key != column));
            if (keys.Count > SizeLimit) keys.RemoveRange(SizeLimit, keys.Count - SizeLimit);
            return new RowSort(keys);
        }

        /// <summary>Orders rows by the keys; ties keep the rows' current order.</summary>
        internal void SortRows(List<Row> rows)
        {
            if (IsEmpty() || rows.Count < 2) return;
            var positions = new Dictionary<Row, int>(rows.Count);
            for (var i = 0; i < rows.Count; i++) positions[rows[i]] = i;
            rows.Sort((a, b) =>
            {
                foreach (var key in _keys)
                {
                    var result = CompareValues(a[key.Key], b[key.Key]);
                    if (result != 0) return key.Value == Direction.Ascending ? result : -result;
                }
                return positions[a].CompareTo(positions[b]);
            });
        }

        /// <summary>Nulls first; same-typed values by their own order, text by the current culture.</summary>
        internal static int CompareValues(object a, object b)
        {
            if (a == null || a is DBNull) return b == null || b is DBNull ? 0 : -1;
            if (b == null || b is DBNull) return 1;
            if (a is string sa && b is string sb) return string.Compare(sa, sb, StringComparison.CurrentCulture);
            if (a.GetType() == b.GetType() && a is IComparable ca) return ca.CompareTo(b);
            return string.Compare(Convert.ToString(a), Convert.ToString(b), StringComparison.CurrentCulture);
        }
    }
}
