using System;
using System.Collections.Generic;
using WelmeLio.Core.Architecture.Threading.Background;
using WelmeLio.Core.DynamicTable.ReportSource;

namespace WelmeLio.Core.DynamicTable.DataOperation.Input
{
    /// <summary>
    /// Loads records into a table in three steps: InitialiseSync (UI thread) works out the
    /// columns, LoadAsync (any thread) reads every record into a buffer, TransferResultSync (UI
    /// thread) adds the buffered rows to the table in one step.
    /// </summary>
    public abstract class ImportData
    {
        private readonly int[] _mappings;
        private readonly List<string[]> _records = new List<string[]>();
        private List<string> _header;

        protected ImportData(int[] mappings)
        {
            _mappings = mappings;
        }

        /// <summary>The pattern for the columns the import has to create.</summary>
        public Column NewColumnTemplate { get; set; }

        /// <summary>The input's column names.</summary>
        protected abstract List<string> ReadHeader();

        /// <summary>Reads the next record into fields; false at the end.</summary>
        protected abstract bool ReadRecord(List<string> fields);

        /// <summary>Reads the header; the target (null for one cleared before the transfer) is not changed yet.</summary>
        public void InitialiseSync(Table target)
        {
            _header = ReadHeader();
        }

        /// <summary>Reads every record, reporting progress and stopping when the task is abandoned.</summary>
        public void LoadAsync(IMonitor monitor)
        {
            if (_header == null) _header = ReadHeader();
            var fields = new List<string>();
            var count = 0;
            Start(monitor);
            while (monitor.IsExecuting() && ReadRecord(fields))
            {
                _records.Add(fields.ToArray());
                if (++count % 1000 == 0) Progress(monitor);
            }
        }

        /// <summary>Adds the buffered rows to the target, creating the columns it lacks.</summary>
        public void TransferResultSync(Table target)
        {
            var columns = MapColumns(target);
            var rows = new Row[_records.Count];
            for (var r = 0; r < rows.Length; r++)
            {
                var row = rows[r] = target.CreateRow();
                var record = _records[r];
                foreach (var map in columns)
                {
                    if (map.Value < record.Length) target.SetNewRowValue(row, map.Key, record[map.Value]);
                }
            }
            _records.Clear();
            target.InsertRows(target.Rows.Count, rows, null, -1);
        }

        /// <summary>All three steps at once, on this thread.</summary>
        public void LoadInline(Table target)
        {
            InitialiseSync(target);
            LoadAsync(Monitor.Empty);
            TransferResultSync(target);
        }

        /// <summary>Sets the progress size; the default leaves it unknown.</summary>
        protected virtual void Start(IMonitor monitor)
        {
        }

        /// <summary>Reports progress; the default counts records.</summary>
        protected virtual void Progress(IMonitor monitor) => monitor.UpdateProgress(_records.Count);

        /// <summary>
        /// Pairs target columns with input field indexes. With mappings, entry i gives the input
        /// field for target column i (-1: none). Without (null or empty), input fields go to the
        /// target's columns by position and the missing columns are created from the header.
        /// </summary>
        private List<KeyValuePair<Column, int>> MapColumns(Table target)
        {
            var result = new List<KeyValuePair<Column, int>>();
            if (_mappings != null && _mappings.Length > 0)
            {
                for (var i = 0; i < _mappings.Length && i < target.Columns.Count; i++)
                {
                    if (_mappings[i] >= 0) result.Add(new KeyValuePair<Column, int>(target.Columns[i], _mappings[i]));
                }
                return result;
            }
            var width = _header.Count;
            foreach (var record in _records) width = Math.Max(width, record.Length);
            for (var i = 0; i < width; i++)
            {
                if (i >= target.Columns.Count)
                {
                    var name = i < _header.Count ? _header[i] : "Column " + (i + 1);
                    target.Columns.Insert(i, name, NewColumnTemplate);
                }
                result.Add(new KeyValuePair<Column, int>(target.Columns[i], i));
            }
            return result;
        }
    }
}
