using System.Text.RegularExpressions;
using Tab2Sql;
using Tab2Sql.Classes;
using Tab2Sql.Classes.Core;
using Xunit;

namespace Tab2Sql.Tests
{
    /// <summary>
    /// Job 2: the conversion the "Tab2Sql" button runs (MainTab2Sql on the input box's text and
    /// the options on the right), and the rules it rests on.
    /// </summary>
    public class EngineTests
    {
        // Padding in the generated script is cosmetic; runs of spaces and tabs become one space.
        static string Squash(string sql)
        {
            return Regex.Replace(sql, @"[ \t]+", " ");
        }

        static Options NewOptions(RowID rowId)
        {
            Options o = new Options();
            o.TableName = "people";
            o.IncludeRowNumber = rowId;
            return o;
        }

        [Fact]
        public void RowNumbersGoFirstInSingleAndMultiStatementForms()
        {
            string input = "Name\tAge\nAnn\t31\nBob\t42\n";
            string single = Squash(new MainTab2Sql(input, NewOptions(RowID.AddRowNumber)).FullSql);
            Assert.Contains("[RowNo] INTEGER,", single);
            Assert.Contains("INSERT INTO people (RowNo,Name,Age) VALUES (1 ,'Ann',31);", single);
            Assert.Contains("VALUES (2 ,'Bob',42);", single);

            Options o = NewOptions(RowID.AddRowNumber);
            o.StatementType = SqlStatementType.MultiInsert;
            string multi = Squash(new MainTab2Sql(input, o).FullSql);
            Assert.Contains("BEGIN TRANSACTION \nINSERT INTO people \nSELECT 1 ,'Ann',31 \nUNION ALL \nSELECT 2 ,'Bob',42\nCOMMIT;", multi);

            // A row GUID is quoted and fits its CHAR(32) column.
            string guids = Squash(new MainTab2Sql(input, NewOptions(RowID.AddRowGUID)).FullSql);
            Assert.Contains("[RID] CHAR(32),", guids);
            Assert.Matches(@"\(RID,Name,Age\) VALUES \('[0-9a-f]{32}','Ann',31\);", guids);
        }

        [Fact]
        public void WithoutHeaderRowEveryLineIsDataUnderNumberedColumns()
        {
            Options o = NewOptions(RowID.None);
            o.FirstRowIsHeader = false;
            string sql = Squash(new MainTab2Sql("Ann\t31\nBob\t42\n", o).FullSql);
            Assert.Contains("INSERT INTO people (Column0,Column1) VALUES ('Ann',31);", sql);
            Assert.Contains("VALUES ('Bob',42);", sql);

            // Empty cells keep their place in the widest line.
            sql = Squash(new MainTab2Sql("1\t\t3\n4\t\t6\n", o).FullSql);
            Assert.Contains("INSERT INTO people (Column0,Column2) VALUES (1, 3);", sql);
        }

        [Fact]
        public void CellsAreTypedCleanedAndQuotedByColumn()
        {
            string sql = Squash(new MainTab2Sql(
                "Code\tBig\tPct\tNote\tEmpty\n00123\t3000000000\t45%\tO'Brien\t\n00456\t1\t50%\tnull\t\n",
                NewOptions(RowID.None)).FullSql);
            // Leading zeros keep a code as text, a value past Int32 is BIGINT, a percentage is a
            // fraction, quotes are doubled, "null" is a SQL null, and a column with no values is
            // dropped.
            Assert.Contains("[Code] VARCHAR(10),", sql);
            Assert.Contains("[Big] BIGINT,", sql);
            Assert.Contains("[Pct] NUMERIC(9,5),", sql);
            Assert.Contains("(Code,Big,Pct,Note) VALUES ('00123',3000000000, '0.45','O''Brien');", sql);
            Assert.Contains("VALUES ('00456',1, '0.50',null);", sql);

            // A percentage is the number over 100; brackets mark a negative.
            sql = Squash(new MainTab2Sql("Pct\tDebit\n5%\t(12)\n100%\t3\n4.5%\t(1.5)\n", NewOptions(RowID.None)).FullSql);
            Assert.Contains("VALUES ('0.05', -12);", sql);
            Assert.Contains("VALUES ('1.00', 3);", sql);
            Assert.Contains("VALUES ('0.045',-1.5);", sql);

            // The scale holds the most decimal places of any value, and the precision leaves room
            // for the whole digits beside them.
            sql = Squash(new MainTab2Sql("Val\n123456.5\n1.123456789\n", NewOptions(RowID.None)).FullSql);
            Assert.Contains("[Val] NUMERIC(21, 9)", sql);

            // Underscores stand for the spaces in a heading when asked for.
            Options o = NewOptions(RowID.None);
            o.ColumnNameModel = HandlingOfColumnNames.UseUnderscores;
            Assert.Contains("(First_Name) VALUES ('Ann');", Squash(new MainTab2Sql("First Name\nAnn\n", o).FullSql));

            // A row that does not fit its column's type in the typed copy is noted.
            xTab2Sql mixed = new xTab2Sql("d\n01/02/2001\n5\n", NewOptions(RowID.None));
            mixed.Process();
            Assert.Contains("01/02/2001", mixed.dodgyDiags.ToString());
        }

        [Fact]
        public void CommaDelimitedFieldsMayBeQuoted()
        {
            Options o = NewOptions(RowID.None);
            o.Delimiter = ",";
            string sql = Squash(new MainTab2Sql("Name,Town\n\"Smith, J\",Leeds\n", o).FullSql);
            Assert.Contains("VALUES ('Smith, J','Leeds');", sql);

            // An empty field keeps its place, and a blank leaves a number column a number.
            sql = Squash(new MainTab2Sql("x,y,z\n1,,3\n4,5,6\n", o).FullSql);
            Assert.Contains("[y] INTEGER,", sql);
            Assert.Contains("(x,y,z) VALUES (1, null,3);", sql);

            // Only commas inside quotes are blanked; a thousands separator there goes.
            Assert.Equal("\"1234\",\"a b\"", PrepareText.RemoveRogueCommas("\"1,234\",\"a,b\""));
            Assert.Equal("1,2,\"a b\"", PrepareText.RemoveRogueCommas("1,2,\"a,b\""));
        }

        [Fact]
        public void DelimiterIsKeptWhenInFirstLineAndGuessedOtherwise()
        {
            Assert.Equal("\t", new PrepareText("a\tb,c\n1\t2,3\n", "\t", 500).Delimiter);
            Assert.Equal(",", new PrepareText("a,b,c\n1,2,3\n", "\t", 500).Delimiter);
            Assert.Equal(",", new PrepareText("a,b,c", "\t", 500).Delimiter);
            PrepareText pipes = new PrepareText("a|b\n1|2\n", "\t", 500);
            Assert.Equal(@"\|", pipes.Delimiter);
            Assert.Equal(1, pipes.EstimatedColumns);

            // The guessed pipe, escaped for regex use, still splits the conversion's lines.
            Options o = NewOptions(RowID.None);
            o.Delimiter = pipes.Delimiter;
            Assert.Contains("(a,b) VALUES (1, 2);", Squash(new MainTab2Sql("a|b\n1|2\n", o).FullSql));
            Assert.Equal(new[] { "a", "b" }, "a|b".Split(o.DelimiterAsArray2, System.StringSplitOptions.None));

            // "FIX" reads fixed-width text: runs of three or more spaces part the columns.
            string fixedWidth = "Name   Age\nAnn    31\n";
            o.Delimiter = new PrepareText(fixedWidth, "FIX", 500).Delimiter;
            Assert.Contains("(Name,Age) VALUES ('Ann',31);", Squash(new MainTab2Sql(fixedWidth, o).FullSql));
        }

        [Fact]
        public void InformixClosesItsCreateTable()
        {
            Options o = NewOptions(RowID.None);
            o.SqlVariant = SqlVariants.Informix;
            Assert.Contains("[Age] INTEGER\n );", Squash(new MainTab2Sql("Name\tAge\nAnn\t31\n", o).FullSql));
        }
    }
}
