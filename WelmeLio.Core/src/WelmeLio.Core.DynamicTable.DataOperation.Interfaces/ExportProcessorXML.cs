using System.Linq;
using System.Text;
using System.Xml;
using WelmeLio.Core.DynamicTable.Interfaces;

namespace WelmeLio.Core.DynamicTable.DataOperation.Interfaces
{
    /// <summary>
    /// Writes the rows as XML: a Table element holding a Row element per row, with an element per
    /// column named after it. (Kept in this namespace, the one its wizard page imports.)
    /// </summary>
    public class ExportProcessorXML : IExportProcessor
    {
        /// <summary>How cell text is written.</summary>
        public enum CellFormat
        {
            /// <summary>Escaped XML text.</summary>
            EncodedXml,
            /// <summary>The text as it is, not escaped.</summary>
            TextPlain,
            /// <summary>CDATA when the text holds markup characters, else escaped text.</summary>
            CDataDynamic,
            CDataAlways,
        }

        private string[] _names;

        public ExportProcessorXML(IExportTextStorage storage)
        {
            Storage = storage;
        }

        public IExportTextStorage Storage { get; }

        public bool IncludeHeaders { get; set; } = true;

        public CellFormat DataCellFormat { get; set; }

        public void Begin(ICellSource source)
        {
            _names = source.Columns.Select((c, i) => string.IsNullOrEmpty(c.Name) ? "Column" + (i + 1) : XmlConvert.EncodeLocalName(c.Name)).ToArray();
            Storage.Open();
            Storage.Write("<?xml version=\"1.0\"?>\r\n<Table>\r\n");
        }

        public void WriteRow(ICellSource source, int row)
        {
            var xml = new StringBuilder("  <Row>");
            for (var c = 0; c < _names.Length; c++)
            {
                var text = source.Columns[c].FormatValueForEdit(source[row, c]);
                xml.Append('<').Append(_names[c]).Append('>').Append(Encode(text)).Append("</").Append(_names[c]).Append('>');
            }
            Storage.Write(xml.Append("</Row>\r\n").ToString());
        }

        public void End()
        {
            Storage.Write("</Table>\r\n");
            Storage.Close();
        }

        private string Encode(string text)
        {
            var markup = text.IndexOfAny(new[] { '<', '>', '&' }) >= 0;
            switch (DataCellFormat)
            {
                case CellFormat.TextPlain:
                    return text;
                case CellFormat.CDataAlways:
                    return CData(text);
                case CellFormat.CDataDynamic when markup:
                    return CData(text);
                default:
                    return text.Replace("&", "&amp;").Replace("<", "&lt;").Replace(">", "&gt;");
            }
        }

        private static string CData(string text) => "<![CDATA[" + text.Replace("]]>", "]]]]><![CDATA[>") + "]]>";
    }
}
