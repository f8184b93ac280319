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

    /// <summary>A row seen through a RowAccessor: equal when the key columns show equal text (a "group by" key).</summary>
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
                if (!_accessor.Comparer.Equals(Text(column), other.Text(column))) return false;
            }
            return true;
        }

        public override bool Equals(object obj) => Equals(obj as RowCompRef);

        public override int GetHashCode()
        {
            var hash = 17;
            foreach (var column in _accessor.Columns) hash = hash * 31 + _accessor.Comparer.GetHashCode(Text(column));
            return hash;
        }

        /// <summary>The cell as the view shows it, so an empty cell is alike whether it holds null or "".</summary>
        private string Text(Column column) => column.FormatValueForDisplay(_row[column]);
    }
}
