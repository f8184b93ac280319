using WelmeLio.Core.DynamicTable.Interfaces;

namespace WelmeLio.Core.DynamicTable.DataOperation.Interfaces
{
    /// <summary>Turns the rows an ExportPump hands it into an output format.</summary>
    public interface IExportProcessor
    {
        /// <summary>The text storage written to; null for an output that is not text.</summary>
        IExportTextStorage Storage { get; }

        bool IncludeHeaders { get; set; }

        /// <summary>Opens the output and writes the column headers when IncludeHeaders.</summary>
        void Begin(ICellSource source);

        void WriteRow(ICellSource source, int row);

        /// <summary>Finishes and closes the output.</summary>
        void End();
    }
}
