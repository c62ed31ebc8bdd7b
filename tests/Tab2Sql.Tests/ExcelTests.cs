using System;
using System.Data;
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
        // "Sheet1" comes second: a | 1, then b | (blank) | c, an empty row, then d.
        internal static string Workbook([CallerFilePath] string here = "")
        {
            return Path.Combine(Path.GetDirectoryName(here), "ExcelTests.xls");
        }

        [Fact]
        public void ReadsSheet1AsTabbedLinesAndFirstSheetAsTable()
        {
            string nl = Environment.NewLine;
            LoadExcelFile text = new LoadExcelFile(Workbook());
            Assert.Equal(new object[] { "Sheet1" }, text.Sheets.ToArray());
            Assert.Equal("1\ta\t1\t" + nl + "2\tb\t\tc\t" + nl + "4\td\t" + nl, text.theResults.ToString());

            LoadExcelFile book = new LoadExcelFile(Workbook(), true);
            Assert.Equal(new object[] { "People", "Sheet1" }, book.Sheets.ToArray());
            DataTable t = book.theTable;
            Assert.Equal("People", t.TableName);
            Assert.Equal(new[] { "[Name]", "[Age]", "[C3]", "[City]" },
                new[] { t.Columns[0].ColumnName, t.Columns[1].ColumnName, t.Columns[2].ColumnName, t.Columns[3].ColumnName });
            Assert.Equal(4, t.Columns.Count);
            Assert.Equal(new object[] { "Ann", "30", "", "Oslo" }, t.Rows[0].ItemArray);
            Assert.Equal(new object[] { "Bob", "", "x", "Rome" }, t.Rows[1].ItemArray);
            Assert.Equal(2, t.Rows.Count);
            Assert.Equal(0, book.ErrorLog.Status);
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
