using System.Collections.Generic;
using WelmeLio.Core.Architecture.Threading.Background;
using WelmeLio.Core.DynamicTable.ReportSource;

namespace WelmeLio.Core.DynamicTable.DataOperation.Input
{
    /// <summary>Imports the records of a CSVReader (see ImportData).</summary>
    public class ImportFile : ImportData
    {
        private readonly CSVReader _reader;
        private readonly Table _target;

        public ImportFile(CSVReader reader) : this(reader, null)
        {
        }

        /// <summary>mappings: see ImportData; null maps by position.</summary>
        public ImportFile(CSVReader reader, int[] mappings) : base(mappings)
        {
            _reader = reader;
        }

        /// <summary>An import into target, run by ExecuteTask and TransferResult.</summary>
        public ImportFile(Table target, CSVReader reader) : this(reader, null)
        {
            _target = target;
        }

        public void ExecuteTask(IMonitor monitor) => LoadAsync(monitor);

        /// <summary>Moves the result into the target given at construction; clear empties it (rows and columns) first.</summary>
        public void TransferResult(bool clear)
        {
            if (clear) _target.Clear();
            TransferResultSync(_target);
        }

        protected override List<string> ReadHeader() => _reader.FetchHeader();

        protected override bool ReadRecord(List<string> fields) => _reader.ReadData(fields);

        protected override void Start(IMonitor monitor)
        {
            if (_reader.Length > 0) monitor.Initialise((int)System.Math.Min(_reader.Length, int.MaxValue));
        }

        protected override void Progress(IMonitor monitor)
        {
            if (_reader.Length > 0) monitor.UpdateProgress((int)System.Math.Min(_reader.Position, int.MaxValue));
            else base.Progress(monitor);
        }
    }
}
