using WelmeLio.Core.Architecture.Threading.Background;
using WelmeLio.Core.DynamicTable.DataOperation.Interfaces;
using WelmeLio.Core.DynamicTable.Interfaces;
using WelmeLio.Core.Forms.Background;

namespace WelmeLio.Core.DynamicTable.DataOperation.Output
{
    /// <summary>Feeds the header and the rows of a source to an export processor, reporting progress.</summary>
    public class ExportPump : IEmbeddedTask
    {
        private readonly ICellSource _source;

        public ExportPump(ICellSource source, IExportProcessor processor)
        {
            _source = source;
            Processor = processor;
        }

        public IExportProcessor Processor { get; }

        public bool IncludeHeaders
        {
            set => Processor.IncludeHeaders = value;
        }

        /// <summary>The most rows to write; 0 for all.</summary>
        public int MaximumRows { get; set; }

        /// <summary>Writes everything; stops after the current row when the task is abandoned.</summary>
        public void ExecuteTask(IMonitor monitor)
        {
            var count = _source.Rows.Count;
            if (MaximumRows > 0 && MaximumRows < count) count = MaximumRows;
            monitor.Initialise(count);
            Processor.Begin(_source);
            try
            {
                for (var row = 0; row < count && monitor.IsExecuting(); row++)
                {
                    Processor.WriteRow(_source, row);
                    if (row % 100 == 0) monitor.UpdateProgress(row);
                }
                monitor.UpdateProgress(count);
            }
            finally
            {
                Processor.End();
            }
        }
    }
}
