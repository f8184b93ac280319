namespace WelmeLio.Core.DynamicTable.GUI.Code.Helper
{
    /// <summary>Where the program keeps its template files; set once at start-up.</summary>
    public static class TemplateLocation
    {
        /// <summary>The folder of the fixed-width column templates.</summary>
        public static string FixedWidthTemplateDataPath { get; set; }
    }
}
