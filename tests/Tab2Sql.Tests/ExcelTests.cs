using System;
using System.IO;
using System.Runtime.CompilerServices;
using Xunit;

namespace Tab2Sql.Tests
{
    public class ExcelTests
    {
        // ExcelTests.xls (beside this file) has two sheets. "People" comes first:
        //   Name | Age | (blank) | City
        //   Ann  | 30  |         | Oslo
        //   Bob  |     | x       | Rome
        // "Sheet1" comes second.
        internal static string Workbook([CallerFilePath] string here = "")
        {
            return Path.Combine(Path.GetDirectoryName(here), "ExcelTests.xls");
        }

        [Fact]
        public void MissingFileIsLoggedAndLeavesNoTable()
        {
            LoadExcelFile book = new LoadExcelFile(Path.Combine(Path.GetTempPath(), "no-such-book.xls"), true);
            Assert.Null(book.theTable);
            Assert.Null(book.Sheets);
            Assert.Equal(1, book.ErrorLog.Status);
            Assert.Contains("FILE NOT FOUND", book.ErrorLog.ToString());
        }
    }
}
