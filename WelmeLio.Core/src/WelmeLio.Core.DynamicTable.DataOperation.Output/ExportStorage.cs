using System.IO;
using System.Text;
using System.Windows.Forms;
using WelmeLio.Core.DynamicTable.DataOperation.Interfaces;
using WelmeLio.Core.Forms.Windows;

namespace WelmeLio.Core.DynamicTable.DataOperation.Output
{
    /// <summary>Collects the text in memory; Result holds it.</summary>
    public class ExportStorageBuffer : IExportTextStorage
    {
        private readonly StringBuilder _text = new StringBuilder();

        public string Result => _text.ToString();

        public void Open() => _text.Clear();

        public void Write(string text) => _text.Append(text);

        public void Close()
        {
        }
    }

    /// <summary>Writes the text to a file in the given encoding.</summary>
    public class ExportStorageFile : IExportTextStorage
    {
        private readonly string _path;
        private readonly Encoding _encoding;
        private StreamWriter _writer;

        public ExportStorageFile(string path, Encoding encoding)
        {
            _path = path;
            _encoding = encoding;
        }

        public virtual void Open() => _writer = new StreamWriter(_path, false, _encoding, 65536);

        public void Write(string text) => _writer.Write(text);

        public void Close()
        {
            _writer?.Dispose();
            _writer = null;
        }
    }

    /// <summary>A file that starts with an encoding header line when one is given.</summary>
    public class ExportStorageFileCSV : ExportStorageFile
    {
        private readonly string _headerLine;

        public ExportStorageFileCSV(string path, Encoding encoding) : this(path, encoding, null)
        {
        }

        public ExportStorageFileCSV(string path, Encoding encoding, string encodingHeaderLine) : base(path, encoding)
        {
            _headerLine = encodingHeaderLine;
        }

        public override void Open()
        {
            base.Open();
            if (!string.IsNullOrEmpty(_headerLine)) Write(_headerLine + "\r\n");
        }
    }

    /// <summary>
    /// Collects the text for the clipboard; PutDataOnClipboard places it there in the given format
    /// and as plain text, which every program reads.
    /// </summary>
    public class ExportStorageClipBoard : ExportStorageBuffer
    {
        private readonly TextDataFormat _format;

        public ExportStorageClipBoard(TextDataFormat format)
        {
            _format = format;
        }

        /// <summary>Call on the UI thread once the export is done.</summary>
        public void PutDataOnClipboard()
        {
            if (Result.Length == 0)
            {
                Clipboard.Clear();
                return;
            }

            var data = new DataObject();
            data.SetData(DataFormats.UnicodeText, true, Result);
            // HTML as Copy HTML puts it, with the header that gives where the fragment is.
            if (_format == TextDataFormat.Html) Functions.CopyHtmlToDataObject(Result, data);
            else data.SetText(Result, _format);
            Clipboard.SetDataObject(data, true);
        }
    }
}
