namespace WelmeLio.Core.DynamicTable.GUI.EditorGrid
{
    /// <summary>
    /// The grid under its earlier name, which designer files still create.
    /// </summary>
    public class EditorGridView : Grid.EditorGrid.EditorGridView
    {
    }
}
