using System.IO;
using Xunit;

namespace Editor.Tests.Program
{
    public class StartTests
    {
        [Fact]
        public void StartingWithAFileOpensItInTheWindowWithItsRowsAndColumns()
        {
            var folder = EditorSession.NewFolder();
            var path = Path.Combine(folder, "people.csv");
            File.WriteAllText(path, "Name,City\r\n\"Smith, John\",London\r\nAnna,Paris\r\n");

            using var session = EditorSession.Start(path);
            var view = session.Ui(() => session.MainForm.GetDocumentView().DataView);
            Assert.Equal(2, session.Ui(() => view.Rows.Count));
            Assert.Equal("Smith, John", session.Ui(() => view[0, 0]?.ToString()));
            Assert.Equal("City", session.Ui(() => view.Columns[1].Name));
        }
    }
}
