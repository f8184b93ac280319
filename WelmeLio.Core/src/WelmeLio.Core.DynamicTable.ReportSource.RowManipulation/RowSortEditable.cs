using System;
using System.Collections.Generic;
using System.Linq;

namespace WelmeLio.Core.DynamicTable.ReportSource.RowManipulation
{
    /// <summary>A changeable list of sort keys, for the sort dialog; new RowSort(editable) fixes it.</summary>
    public class RowSortEditable
    {
        /// <summary>One sort key.</summary>
        public class Property
        {
            internal Property(Column column, RowSort.Direction direction)
            {
                Column = column;
                Direction = direction;
            }

            public Column Column { get; }

            public RowSort.Direction Direction { get; internal set; }
        }

        private readonly List<Property> _keys = new List<Property>();
        private int _sizeLimit = RowSort.SizeLimit;

        public RowSortEditable(RowSort source)
        {
            foreach (var key in source.Keys) _keys.Add(new Property(key.Key, key.Value));
            Trim();
        }

        public Property this[int index] => _keys[index];

        public int Count => _keys.Count;

        /// <summary>The most keys kept; lowering it drops the least significant keys.</summary>
        public int SizeLimit
        {
            get => _sizeLimit;
            set
            {
                _sizeLimit = Math.Max(1, value);
                Trim();
            }
        }

        internal IEnumerable<KeyValuePair<Column, RowSort.Direction>> Keys =>
            _keys.Select(k => new KeyValuePair<Column, RowSort.Direction>(k.Column, k.Direction));

        /// <summary>Makes column the most significant key.</summary>
        public void AddTop(Column column, RowSort.Direction direction)
        {
            Remove(column);
            _keys.Insert(0, new Property(column, direction));
            Trim();
        }

        /// <summary>Sets the direction of a key already in the sort.</summary>
        public void Set(Column column, RowSort.Direction direction)
        {
            var key = Find(column);
            if (key != null) key.Direction = direction;
        }

        /// <summary>
        /// Flips the direction of a key in the sort; a column not yet in it is added ascending, at
        /// the top or at the bottom.
        /// </summary>
        public void Toggle(Column column, bool top)
        {
            var key = Find(column);
            if (key != null)
            {
                key.Direction = key.Direction == RowSort.Direction.Ascending ? RowSort.Direction.Descending : RowSort.Direction.Ascending;
                return;
            }
            if (top)
            {
                AddTop(column, RowSort.Direction.Ascending);
            }
            else if (_keys.Count < _sizeLimit)
            {
                _keys.Add(new Property(column, RowSort.Direction.Ascending));
            }
        }

        public void Remove(Column column) => _keys.RemoveAll(k => k.Column == column);

        public void Clear() => _keys.Clear();

        private Property Find(Column column) => _keys.FirstOrDefault(k => k.Column == column);

        private void Trim()
        {
            if (_keys.Count > _sizeLimit) _keys.RemoveRange(_sizeLimit, _keys.Count - _sizeLimit);
        }
    }
}
