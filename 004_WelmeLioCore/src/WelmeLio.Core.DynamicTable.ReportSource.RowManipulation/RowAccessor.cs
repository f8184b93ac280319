using System;

namespace WelmeLio.Core.DynamicTable.ReportSource.RowManipulation
{
    /// <summary>The columns that make up a row key, and how their text compares.</summary>
    public class RowAccessor
    {
        public RowAccessor(Column[] columns, bool caseSensitive)
        {
            Columns = columns;
            Comparer = caseSensitive ? StringComparer.CurrentCulture : StringComparer.CurrentCultureIgnoreCase;
        }

        internal Column[] Columns { get; }

        internal StringComparer Comparer { get; }
    }

    /// <summary>A row seen through a RowAccessor: equal when the key columns hold equal values (a "group by" key).</summary>
    public class RowCompRef : IEquatable<RowCompRef>
    {
        private readonly RowAccessor _accessor;
        private readonly Row _row;

        public RowCompRef(RowAccessor accessor, Row row)
        {
            _accessor = accessor;
            _row = row;
        }

        public bool Equals(RowCompRef other)
        {
            if (other is null) return false;
            foreach (var column in _accessor.Columns)
            {
                object a = _row[column], b = other._row[column];
                if (a is string sa && b is string sb ? !_accessor.Comparer.Equals(sa, sb) : !Equals(a, b)) return false;
            }
            return true;
        }

        public override bool Equals(object obj) => Equals(obj as RowCompRef);

        public override int GetHashCode()
        {
            var hash = 17;
            foreach (var column in _accessor.Columns)
            {
                var value = _row[column];
                hash = hash * 31 + (value is string s ? _accessor.Comparer.GetHashCode(s) : value?.GetHashCode() ?? 0);
            }
            return hash;
        }
    }
}
