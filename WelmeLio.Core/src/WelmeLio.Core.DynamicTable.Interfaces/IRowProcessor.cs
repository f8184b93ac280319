/*
 * Three hooks over a view: one taking a start and an end row, one turning a single row into an
 * object, one taking only the view.
 */
using WelmeLio.Core.DynamicTable.ReportSource;
using WelmeLio.Core.DynamicTable.ReportSource.Views;

namespace WelmeLio.Core.DynamicTable.Interfaces
{
    /// <summary>Computes one fill value per row (AsynchronousOperations.FillProcess).</summary>
    public interface IRowProcessor
    {
        void Initialise(View view, int startRow, int endRow);

        object ProcessRow(View view, Row row);

        void Finalise(View view);
    }
}
