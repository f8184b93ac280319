using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using WelmeLio.Core.DynamicTable.Events;
using WelmeLio.Core.DynamicTable.Extensions;
using WelmeLio.Core.DynamicTable.Interfaces;
using WelmeLio.Core.DynamicTable.ReportSource.Capture;
using WelmeLio.Core.DynamicTable.ReportSource.Template;

namespace WelmeLio.Core.DynamicTable.ReportSource
{
    /// <summary>
    /// The ordered columns of a table, or a free set of columns (a schema being edited). Changes
    /// to a table's columns are captured and passed on to the table's views.
    /// </summary>
    public class ColumnCollection : IColumnCollection
    {
        private readonly List<Column> _columns;
        private uint _nextID = 1;
        private int _nextSlot;
        private int _editDepth;
        private bool _editChanged;

        public ColumnCollection()
        {
            _columns = new List<Column>();
        }

        /// <summary>A schema starting with that many text columns, "Column 1" onwards (a new document's).</summary>
        public ColumnCollection(int columnCount) : this()
        {
            for (var i = 1; i <= columnCount; i++) Add("Column " + i);
        }

        internal Table Table { get; set; }

        public event ColumnChangeEventHandler ColumnChange;

        public int Count => _columns.Count;

        public Column this[int index] => _columns[index];

        public Column this[string name] => _columns.FirstOrDefault(c => c.Name == name);

        /// <summary>Writes the columns as a template file.</summary>
        public static void SaveColumns(string file, ColumnCollection columns)
        {
            TemplateColumnCollection.SaveTemplate(file, TemplateColumnCollection.FromColumns(columns));
        }

        public bool IsIndexInRange(int index) => index >= 0 && index < _columns.Count;

        public int IndexOf(Column column) => _columns.IndexOf(column);

        public bool Contains(string name) => this[name] != null;

        public Column FindID(uint id) => _columns.FirstOrDefault(c => c.ID == id);

        public string[] GetColumnNames() => _columns.Select(c => c.Name).ToArray();

        public Column Add(string name) => Add(name, default(Column.StorageType));

        public Column Add(string name, Column.StorageType type)
        {
            var column = new Column(0, -1, name, type);
            InsertColumn(_columns.Count, column);
            return column;
        }

        /// <summary>Adds a column storing values of the given .NET type.</summary>
        public Column Add(string name, Type type) => Add(name, type.ToStorageType());

        /// <summary>Adds a column with the type and format of source.</summary>
        public Column AddCopy(string name, Column source)
        {
            var column = CopyOf(source, name);
            InsertColumn(_columns.Count, column);
            return column;
        }

        /// <summary>The column with that name, added when missing.</summary>
        public Column FindAdd(string name) => this[name] ?? Add(name);

        /// <summary>Inserts a column shaped like template (default type when null).</summary>
        public void Insert(int index, string name, Column template)
        {
            var column = template == null ? new Column(0, -1, name, default(Column.StorageType)) : CopyOf(template, name);
            InsertColumn(Math.Max(0, Math.Min(index, _columns.Count)), column);
        }

        public void Clear()
        {
            for (var i = _columns.Count - 1; i >= 0; i--)
            {
                var column = _columns[i];
                _columns.RemoveAt(i);
                column.Owner = null;
                Table?.Record(new ColumnRemovedChange(column, i));
            }
            Changed(ColumnChangeType.Cleared, -1, null);
        }

        /// <summary>Holds change notifications until EndEdit, which then reports one Cleared change.</summary>
        public void BeginEdit() => _editDepth++;

        public void EndEdit()
        {
            if (_editDepth == 0 || --_editDepth > 0) return;
            if (!_editChanged) return;
            _editChanged = false;
            Changed(ColumnChangeType.Cleared, -1, null);
        }

        public IEnumerator<Column> GetEnumerator() => _columns.GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();

        internal IReadOnlyList<Column> Items => _columns;

        internal uint NextID => _nextID;

        internal int NextSlot => _nextSlot;

        /// <summary>A free copy (for a schema edit) that keeps the IDs, so changes can be matched back.</summary>
        internal ColumnCollection Copy()
        {
            var copy = new ColumnCollection { _nextID = _nextID, _nextSlot = _nextSlot };
            foreach (var column in _columns)
            {
                var c = CopyOf(column, column.Name);
                c.ID = column.ID;
                c.Slot = column.Slot;
                c.Owner = copy;
                copy._columns.Add(c);
            }
            return copy;
        }

        internal static Column CopyOf(Column source, string name)
        {
            var column = new Column(0, -1, name, source.ColumnType);
            column.SetProperties(new ColumnProperties(source) { Name = name });
            return column;
        }

        /// <summary>Inserts a column; a new one gets an ID and a value slot, one taken back keeps its own.</summary>
        internal void InsertColumn(int index, Column column)
        {
            if (column.ID == 0) column.ID = _nextID++;
            else _nextID = Math.Max(_nextID, column.ID + 1);
            if (column.Slot < 0) column.Slot = _nextSlot++;
            else _nextSlot = Math.Max(_nextSlot, column.Slot + 1);
            column.Owner = this;
            _columns.Insert(index, column);
            Table?.Record(new ColumnInsertedChange(column));
            Changed(ColumnChangeType.Added, index, column);
        }

        /// <summary>Removed is reported while the column is still at its index.</summary>
        internal void Remove(Column column)
        {
            var index = _columns.IndexOf(column);
            if (index < 0) return;
            Changed(ColumnChangeType.Removed, index, column, true);
            _columns.RemoveAt(index);
            column.Owner = null;
            Table?.Record(new ColumnRemovedChange(column, index));
            if (_editDepth == 0) Table?.OnColumnChanged(ColumnChangeType.Removed, index, column);
        }

        internal void Move(Column column, int index)
        {
            var from = _columns.IndexOf(column);
            index = Math.Max(0, Math.Min(index, _columns.Count - 1));
            if (from < 0 || from == index) return;
            _columns.RemoveAt(from);
            _columns.Insert(index, column);
            Table?.Record(new ColumnMovedChange(column, from));
            Changed(ColumnChangeType.Moved, index, column);
        }

        /// <summary>Changes name, type and format as one step; a type change converts the table's values.</summary>
        internal void ChangeProperties(Column column, ColumnProperties properties, bool convert = true)
        {
            var old = new ColumnProperties(column);
            if (properties.Name != old.Name && string.IsNullOrEmpty(properties.Name))
            {
                throw new ArgumentException("A column needs a name.");
            }
            Table?.Record(new ColumnPropertiesChange(column, old));
            column.SetProperties(properties);
            if (convert && properties.Type != old.Type) Table?.ConvertColumn(column);
            Changed(properties.Name != old.Name ? ColumnChangeType.Renamed : ColumnChangeType.ConfigurationChanged, _columns.IndexOf(column), column);
        }

        private void Changed(ColumnChangeType change, int index, Column column, bool before = false)
        {
            if (_editDepth > 0)
            {
                _editChanged = true;
                return;
            }
            ColumnChange?.Invoke(this, new ColumnChangeEventArgs(change, index));
            if (!before) Table?.OnColumnChanged(change, index, column);
        }
    }
}
