/*
 * Checks that the Excel wrapper reaches an object registered as Excel.Application and that the
 * cells it sets arrive in the written output.
 */
using System;
using System.IO;
using WelmeLio.Windows.COMWrapper;
using Xunit;

namespace Editor.Tests.App
{
    [Collection(TestContext.Collection)]
    public class ExcelTests
    {
        [Fact]
        public void TheStandInIsFoundByItsProgId_AndWritesWhatItReceives()
        {
            var folder = TestContext.NewFolder();
            // Set before Show, which writes one tab-separated file per workbook into this folder.
            Environment.SetEnvironmentVariable("EXCEL_STANDIN_OUTPUT", folder);
            Assert.True(Excel.Instance.IsAvailable());

            var sheet = Excel.Instance.NewSheet();
            sheet.SetCell(1, 1, "Name");
            sheet.SetCell(1, 2, "Rows");
            sheet.SetCell(2, 1, "a");
            sheet.SetCell(2, 2, 12);
            sheet.Show();

            var files = Directory.GetFiles(folder);
            Assert.Single(files);
            // Cells are joined by tabs and each row ends in \n; the number 12 is written as "12".
            Assert.Equal("Name\tRows\na\t12\n", File.ReadAllText(files[0]));
        }
    }
}
