using WelmeLio.Core.DynamicTable.Grid.EditorGrid;
using WelmeLio.Core.DynamicTable.ReportSource;

namespace WelmeLio.Core.DynamicTable.Grid.CallBacks
{
    /// <summary>
    /// Called for each cell the grid draws; true paints the cell in the grid's PreviewHighlightColor.
    /// </summary>
    public delegate bool CellPreviewAdjustmentDelegate(EditorGridView sender, CellPreviewAdjustment cellPreviewAdjustment);

    /// <summary>
    /// The cell about to be drawn, as handed to the preview callback.
    /// </summary>
    public class CellPreviewAdjustment
    {
        public CellPreviewAdjustment(string originalText, Column columnAdjust, Row rowAdjust)
        {
            OriginalText = originalText;
            ColumnAdjust = columnAdjust;
            RowAdjust = rowAdjust;
        }

        /// <summary>The raw cell text, not the display format.</summary>
        public string OriginalText { get; }

        public Column ColumnAdjust { get; }

        public Row RowAdjust { get; }
    }
}
