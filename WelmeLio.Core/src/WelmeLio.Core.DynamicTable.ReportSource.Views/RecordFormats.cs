using System.Net;
using System.Text;

namespace WelmeLio.Core.DynamicTable.ReportSource.Views
{
    /// <summary>One row of a view as an HTML table, a table row per shown column.</summary>
    public class HTMLTableRecord
    {
        private readonly bool _includeNames;

        /// <summary>includeNames adds a first cell with the column name on each line.</summary>
        public HTMLTableRecord(bool includeNames)
        {
            _includeNames = includeNames;
        }

        public string FormatRecord(View view, int row)
        {
            var html = new StringBuilder("<table>\r\n");
            foreach (var column in view.Columns)
            {
                html.Append("<tr>");
                if (_includeNames) html.Append("<th>").Append(Encode(column.Name)).Append("</th>");
                html.Append("<td>").Append(Encode(view.GetFormatedValue(row, column))).Append("</td></tr>\r\n");
            }
            return html.Append("</table>").ToString();
        }

        private static string Encode(string text) => WebUtility.HtmlEncode(text).Replace("\r\n", "<br>").Replace("\n", "<br>");
    }

    /// <summary>One row of a view as text, a "name: value" line per shown column.</summary>
    public class TextRecord
    {
        public string FormatRecord(View view, int row)
        {
            var text = new StringBuilder();
            foreach (var column in view.Columns)
            {
                text.Append(column.Name).Append(": ").Append(view.GetFormatedValue(row, column)).Append("\r\n");
            }
            return text.ToString();
        }
    }
}
