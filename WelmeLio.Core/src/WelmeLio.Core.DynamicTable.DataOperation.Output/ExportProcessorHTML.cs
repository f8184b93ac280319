/*
 * Writes an HTML table. Begin opens the storage and writes the opening tag and, when headers are
 * included, one row of th cells. Each WriteRow writes one tr of td cells, and End closes the table
 * and the storage.
 */
using System.Net;
using System.Text;
using WelmeLio.Core.DynamicTable.DataOperation.Interfaces;
using WelmeLio.Core.DynamicTable.Interfaces;

namespace WelmeLio.Core.DynamicTable.DataOperation.Output
{
    /// <summary>Writes the rows as an HTML table, the headers as th cells.</summary>
    public class ExportProcessorHTML : IExportProcessor
    {
        public ExportProcessorHTML(IExportTextStorage storage)
        {
            Storage = storage;
        }

        public IExportTextStorage Storage { get; }

        public bool IncludeHeaders { get; set; } = true;

        /// <summary>Writes values as displayed (with the column format) rather than as edited.</summary>
        public bool DisplayDataFormat { get; set; }

        public void Begin(ICellSource source)
        {
            Storage.Open();
            Storage.Write("<table>\r\n");
            if (!IncludeHeaders) return;
            var html = new StringBuilder("<tr>");
            // Header names go through the same encoding as the cell text.
            foreach (var column in source.Columns) html.Append("<th>").Append(Encode(column.Name)).Append("</th>");
            Storage.Write(html.Append("</tr>\r\n").ToString());
        }

        public void WriteRow(ICellSource source, int row)
        {
            var html = new StringBuilder("<tr>");
            for (var c = 0; c < source.Columns.Count; c++)
            {
                var column = source.Columns[c];
                var text = DisplayDataFormat ? column.FormatValueForDisplay(source[row, c]) : column.FormatValueForEdit(source[row, c]);
                html.Append("<td>").Append(Encode(text)).Append("</td>");
            }
            Storage.Write(html.Append("</tr>\r\n").ToString());
        }

        public void End()
        {
            Storage.Write("</table>\r\n");
            Storage.Close();
        }

        /// <summary>
        /// HTML encoding runs first so that the inserted br tags are not escaped. CRLF is replaced
        /// before a lone CR or LF so one break gives one br, as "a\r\nb" becomes "a&lt;br&gt;b".
        /// </summary>
        private static string Encode(string text) => WebUtility.HtmlEncode(text).Replace("\r\n", "<br>").Replace("\n", "<br>").Replace("\r", "<br>");
    }
}
