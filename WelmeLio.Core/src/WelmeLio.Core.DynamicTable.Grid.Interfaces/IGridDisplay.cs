using WelmeLio.Core.DynamicTable.Grid.EditorGrid;

namespace WelmeLio.Core.DynamicTable.Grid.Interfaces
{
    /// <summary>The display format of a grid: row heights, column widths and zoom.</summary>
    public interface IGridDisplay
    {
        EditorGridView.AutoHeight AutoHeightMode { get; set; }

        void AutoWidthColumns();

        /// <summary>Changes the font size by the offset; 0 returns to the base size.</summary>
        void Zoom(float offset);
    }
}
