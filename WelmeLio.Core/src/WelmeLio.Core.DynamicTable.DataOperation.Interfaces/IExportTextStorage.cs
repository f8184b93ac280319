namespace WelmeLio.Core.DynamicTable.DataOperation.Interfaces
{
    /// <summary>Where exported text goes: a file, a string, the clipboard.</summary>
    public interface IExportTextStorage
    {
        void Open();

        void Write(string text);

        void Close();
    }
}
