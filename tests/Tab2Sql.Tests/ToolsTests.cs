using System;
using System.Data;
using System.IO;
using Tab2Sql;
using Tab2Sql.Classes;
using Tab2Sql.Classes.Convertors;
using Tab2Sql.Classes.Core;
using Tab2Sql.XmlTemplates;
using Xunit;

namespace Tab2Sql.Tests
{
    /// <summary>
    /// The text, list, SQL and analysis tools of the main window's menus (jobs 9-11, 13-16, 19,
    /// 21), called as the window calls them, and the public helpers of job 35.
    /// </summary>
    public class ToolsTests
    {
        [Fact]
        public void GetRidOfRemovesWhatEachMenuTagNames()
        {
            Assert.Equal("OBrien", InputAdjustment.GetRidOf("getRid-sq", "O'Brien"));
            Assert.Equal("a,b", InputAdjustment.GetRidOf("getRid-dq", "\"a\",\"b\""));
            Assert.Equal("5 6", InputAdjustment.GetRidOf("getRid-currency", "£5 $6"));
            Assert.Equal("a\t\tb", InputAdjustment.GetRidOf("getRid-null", "a\t'NULL'\tb"));
            Assert.Equal("a  b c", InputAdjustment.GetRidOf("getRid-excess", "a  b   c"));
            Assert.Equal("2010-12-25 x", InputAdjustment.GetRidOf("getRid-timestamp", "2010-12-25 10:11:12.123x"));
            Assert.Equal("ab", InputAdjustment.GetRidOf("[0-9]+", "a1b22", true));
        }

        [Fact]
        public void EndOfRowSpacesGoFromEveryRow()
        {
            Assert.Equal("a\tb\nc\r\nd\n", InputAdjustment.GetRidOf("getRid-trim", "a\tb \t\nc  \r\nd \n"));
        }

        [Theory]
        [InlineData(DateForms.DDMMYYYY_PERIODS, DateForms.DDMMYYYY_SLASHES, "25.12.2010", "25/12/2010")]
        [InlineData(DateForms.MMDDYYYY_SLASHES, DateForms.DDMMYYYY_SLASHES, "12/25/2010", "25/12/2010")]
        [InlineData(DateForms.DDMMYYYY_SLASHES, DateForms.MMDDYYYY_SLASHES, "25/12/2010", "12/25/2010")]
        [InlineData(DateForms.DDMMYYYY_SLASHES, DateForms.YYYYMMDD_HYPHENS, "25/12/2010", "2010-12-25")]
        [InlineData(DateForms.DDMMYYYY_HYPHENS, DateForms.DDMMYYYY_SLASHES, "25-12-2008", "25/12/2008")]
        [InlineData(DateForms.YYYYMMDD_HYPHENS, DateForms.DDMMYYYY_SLASHES, "2010-12-25", "25/12/2010")]
        [InlineData(DateForms.MMDDYYYY_PERIODS, DateForms.MMDDYYYY_SLASHES, "12.25.2010", "12/25/2010")]
        [InlineData(DateForms.MMDDYYYY_HYPHENS, DateForms.MMDDYYYY_SLASHES, "12-25-2010", "12/25/2010")]
        [InlineData(DateForms.MMDDYYYY_NONE, DateForms.MMDDYYYY_SLASHES, "12252010", "12/25/2010")]
        [InlineData(DateForms.YYYYMMDD_PERIODS, DateForms.YYYYMMDD_HYPHENS, "2010.12.25", "2010-12-25")]
        [InlineData(DateForms.YYYYMMDD_SLASHES, DateForms.YYYYMMDD_HYPHENS, "2010/12/25", "2010-12-25")]
        [InlineData(DateForms.YYYYMMDD_NONE, DateForms.YYYYMMDD_HYPHENS, "20101225", "2010-12-25")]
        [InlineData(DateForms.DDMMYYYY_NONE, DateForms.DDMMYYYY_SLASHES, "25122008", "25/12/2008")]
        [InlineData(DateForms.DDmmmmYYYY_SPACES, DateForms.DDMMYYYY_SLASHES, "25 Dec 2010", "25/12/2010")]
        public void DateMenuItemsRewriteDatesInPlace(DateForms from, DateForms to, string date, string expected)
        {
            Assert.Equal("on " + expected + ", ok", InputAdjustment.DateConvert("on " + date + ", ok", from, to));
        }

        [Fact]
        public void DatesBecomeUnixEpochSeconds()
        {
            long seconds = (new DateTime(2000, 1, 1).ToUniversalTime().Ticks - 621355968000000000) / 10000000;
            Assert.Equal("at " + seconds, InputAdjustment.DateConvert("at 01/01/2000", DateForms.DDMMYYYY_SLASHES, DateForms.UNIX_EPOCH_TIME));
        }

        [Fact]
        public void DelimiterScanCountsEachNonBlankRow()
        {
            string scan = Delimiter.DelimiterScan(new[] { "a,b,c", "", "1,2" }, ",");
            Assert.Contains("Row \t  DelimiterCount\n0\t2\n2\t1\n", scan);
            Assert.Contains("id\tline\tcolumnName\tdelimiterOccurance\n1\t0\t0\t0\n2\t0\t1\t1\n3\t2\t0\t0\n", scan);
        }

        [Fact]
        public void ListBecomesSqlInClauseAndArrays()
        {
            // The "Sql 'In' Statement": a first line starting with a letter names the column,
            // duplicates and blank lines go, and an all-numeric list is left unquoted.
            string numbers = List2Csv.List2InStatement("Code\n3\n10\n3\n", false, List2CSVSortBy.Name);
            Assert.Equal("WHERE 1=1 \n AND [Code] IN \n\t(\n\t\t3   ,\t\t10  \n\t)\n\n"
                + "-- Elements : 4 / Unique : 2 / Longest Element : 2 / Which is : 10 \n", numbers);
            Assert.Contains("'fig'  ,\t\t'pear' ,\t\t'apple'", List2Csv.List2InStatement("Fruit\nfig\napple\npear", false, List2CSVSortBy.Length));
            Assert.Contains("'007',\t\t'42'", List2Csv.List2InStatement("007\n42", false, List2CSVSortBy.Name));

            Assert.Equal("string[] something=\n  \n\t\t{\n\n\t\t\t\"a\",\t\t\t\"b\"\n\t\t};", List2Csv.List2Array("a\nb"));
            Assert.Equal("// 3 elements.\nfloat[] myFloat = new float[] \n\t{\n\t\t1.5,2,3\t};\n", List2Csv.List2Array("1.5\n2\n3", DataTypes.numeric));
        }

        [Fact]
        public void ListSortChoicesOrderTheElements()
        {
            string list = "Name\nwb2\nwa10\nwa9\nwc1\nwb1\nwa1\nwc2\nwb3\nwa2\nwc3\nwb4\nwa3\nwc4\nwb5\nwa4\nwc5\nwb6\nwa5\n";
            string byName = List2Csv.List2InStatement(list, false, List2CSVSortBy.Name);
            Assert.Contains("'wa1' ,\t\t'wa10',\t\t'wa2' ,\n\t\t'wa3' ,", byName);
            Assert.Contains("'9b'", List2Csv.List2InStatement("Name\n10a\n9b", false, List2CSVSortBy.Name).Split(',')[0]);
            // "Don't sort" keeps the pasted order, however long the list.
            Assert.Contains("'wb2' ,\t\t'wa10',\t\t'wa9' ,\n\t\t'wc1' ,", List2Csv.List2InStatement(list, false, List2CSVSortBy.None));
            Assert.Contains("'01/01/2010',\t\t'01/02/2010'", List2Csv.List2InStatement("Day\n01/02/2010\n01/01/2010", false, List2CSVSortBy.Date));
        }

        [Fact]
        public void ListStatsCountEachWord()
        {
            string stats = List2Csv.List2InStatement("Name\npear\napple\npear\n", true, List2CSVSortBy.Name);
            Assert.Contains("/*\n5 chars\n4 words\npear", stats);
            Assert.Contains("apple                                             1\n", stats);
        }

        static string generatedTSql()
        {
            Options o = new Options();
            o.IncludeRowNumber = RowID.None;
            o.TableName = "#foo";
            return new MainTab2Sql("Name\tAge\nAnn\t31\n", o).FullSql;
        }

        [Fact]
        public void TSqlOutputTranslatesToOtherDialects()
        {
            SqlConvert toSqlite = new SqlConvert(SqlVariants.TSql, SqlVariants.SQLite, generatedTSql());
            toSqlite.Translate();
            string sqlite = toSqlite.EndResult.ToString();
            Assert.StartsWith("CREATE TEMP TABLE foo\n(", sqlite);
            Assert.Contains("\nINSERT INTO foo (Name,Age) VALUES ('Ann',31);\n", sqlite);
            Assert.DoesNotContain("SET ", sqlite);
            Assert.DoesNotContain("[", sqlite);
            Assert.DoesNotContain("TRY", sqlite);

            SqlConvert toInformix = new SqlConvert(SqlVariants.TSql, SqlVariants.Informix, generatedTSql());
            toInformix.Translate();
            Assert.StartsWith("CREATE TEMP TABLE foo\n", toInformix.EndResult.ToString());
            Assert.Contains("INSERT INTO foo (Name,Age) VALUES ('Ann',31);", toInformix.EndResult.ToString());

            SqlConvert toAnywhere = new SqlConvert(SqlVariants.TSql, SqlVariants.SqlAnywhere,
                "SET NOCOUNT ON;\nSELECT TOP 10 PERCENT current_timestamp, CAST(a AS varchar(max)) FROM t");
            toAnywhere.Translate();
            Assert.Equal("\nSELECT  current timestamp, CAST(a AS long varchar) FROM t", toAnywhere.EndResult.ToString());

            SqlConvert toAccess = new SqlConvert(SqlVariants.TSql, SqlVariants.MSAccess,
                "CREATE TABLE [dbo].[t] ([a] [varchar](50), [b] [int], [c] [numeric](9, 2), [d] [datetime]) ON [PRIMARY]\nGO\n");
            toAccess.Translate();
            Assert.Equal("CREATE TABLE [t] ([a] TEXT, [b] NUMBER, [c] NUMBER, [d] DATETIME) \n", toAccess.EndResult.ToString());
        }

        [Fact]
        public void SqlAnywhereTranslatesToTSql()
        {
            SqlConvert convert = new SqlConvert(SqlVariants.SqlAnywhere, SqlVariants.TSql,
                "SELECT current user, a || b, if x = 1 then 'y' else 'n' endif FROM \"DBA\".t");
            convert.Translate();
            Assert.Equal("SELECT current_user, a + b, case when  x = 1  then  'y'  else  'n'  end FROM \"DBO\".t", convert.EndResult.ToString());
        }

        [Fact]
        public void MySqlTableAndInsertsBecomeTSql()
        {
            string mySql = "CREATE TABLE `shop`.`orders` (\n  `id` int(11) NOT NULL auto_increment,\n"
                + "  `name` varchar(50) default NULL,\n  `price` decimal(10,2) NOT NULL,\n  PRIMARY KEY  (`id`)\n) ENGINE=MyISAM;\n";
            string tSql = "";
            Assert.Equal("Conversion Complete", MySql2SqlServer.ConvertTable(mySql, ref tSql));
            Assert.StartsWith("IF EXISTS (SELECT * FROM sys.objects WHERE object_id = OBJECT_ID(N'[dbo].[orders]') AND type in (N'U')) \r\nDROP TABLE [dbo].[orders] \r\nGO \r\n", tSql);
            Assert.Contains("\t[id] int NOT NULL IDENTITY (1, 1),\r\n\t[name] varchar(50)  NULL ,\r\n\t[price] decimal(10,2) NOT NULL\r\n)\r\n", tSql);
            Assert.Contains(" DF_orders_name DEFAULT NULL  FOR [name] \r\n", tSql);
            Assert.Contains(" [PK_orders] PRIMARY KEY CLUSTERED \r\n ( \r\n [id] \r\n )", tSql);

            Assert.Equal("INSERT INTO t VALUES (1,'O''Brien','say \"hi\"','Bournemouthline two');",
                MySql2SqlServer.ConvertInsert("INSERT INTO t VALUES (1,'O\\'Brien','say \\\"hi\\\"','Bournemouth\\r\\nline two');"));
        }

        [Fact]
        public void MultipleUpdatesBecomeOneCaseUpdate()
        {
            Assert.Equal("UPDATE t\nSET price = CASE id\n    WHEN 1 THEN 2.5\n    WHEN 7 THEN 3\n    ELSE price END\nWHERE id IN (1, 7);\n",
                new sqlTransform("UPDATE t SET price = 2.5 WHERE id = 1;\nupdate t set price = 3 where id = 7\n").OutStatement);
        }

        [Fact]
        public void InStrAnalysisCountsEachDistinctValue()
        {
            DBAnalyse analysis = new DBAnalyse(new xTab2Sql("Name\tTown\nAnn\tLeeds\nBob\tLeeds\nCy\tYork\n"));
            string text = analysis.AnalysisText();
            Assert.Equal(3, analysis.TRows);
            Assert.Contains("Name------------------------------------------------\n", text);
            Assert.Contains("\nAnn\t1 UNIQUE\n", text);
            Assert.Contains("Town------------------------------------------------\n", text);
            Assert.Contains("\nLeeds\t2", text);
            Assert.Contains("\nYork\t1", text);
        }

        [Fact]
        public void PivotUnpivotsEachCellAgainstTheFirstColumn()
        {
            xTab2Sql table = new xTab2Sql("Name\tAge\nAnn\t31\nBob\t42\n", new Options());
            table.Process();
            Pivot pivot = new Pivot(table);
            pivot.doPivot();
            Assert.Equal("Name\tQNumber\tQ\tAnswer\nAnn\t0\tName\tAnn\nAnn\t1\tAge\t31\nBob\t0\tName\tBob\nBob\t1\tAge\t42\n",
                DorbeRen.DText.ObjectToString.DataTableToString(pivot.EndDT));
        }

        [Fact]
        public void Pivot2TurnsNameValueRowsIntoColumns()
        {
            DataTable source = new DataTable();
            source.Columns.Add("id");
            source.Columns.Add("q");
            source.Columns.Add("a");
            source.Rows.Add("1", "colour", "red");
            source.Rows.Add("1", "size", "L");
            source.Rows.Add("2", "colour", "blue");
            DataTable result = Pivot.Pivot2(source.CreateDataReader(), "id", "q", "a");
            Assert.Equal("id\tcolour\tsize\n1\tred\tL\n2\tblue\t\n", DorbeRen.DText.ObjectToString.DataTableToString(result));
        }

        [Fact]
        public void PublicHelpersConvertParseAndSerialise()
        {
            TSV2SQL tsv = new TSV2SQL("Name\tAge\nAnn\t31\n", SqlVariants.TSql);
            Assert.Contains("CREATE TABLE " + tsv.TableName, tsv.ToString());
            Assert.Contains("VALUES (1   ,'Ann',31);", tsv.ToString());

            Assert.StartsWith("date\ttime\tcs-uri\n2010-01-01\t10:00:00\t/a\n",
                SpecialParse.AdjustMSLogs("#Software: IIS\n#fields: date time cs-uri\n2010-01-01 10:00:00 /a\n"));

            column col = new column();
            col.name = "Age";
            col.fixedstart = 3;
            string xml = SettingsHelper.SerializeToXMLString(col);
            Assert.Contains("<name>Age</name>", xml);
            column back = (column)SettingsHelper.DeSerializeFromXMLString(typeof(column), xml);
            Assert.Equal("Age", back.name);
            Assert.Equal(3, back.fixedstart);

            DataTable dt = new DataTable();
            dt.Columns.Add("a");
            dt.Columns.Add("b");
            dt.Rows.Add("Ann", "31");
            dt.Rows.Add("Bobby", "4.5");
            dt.Rows.Add(null, "");
            dtHelper helper = new dtHelper(dt);
            Assert.Equal(new[] { DataTypes.varchar, DataTypes.numeric }, helper.ColTypes);
            Assert.Equal(new[] { 5, 3 }, helper.LongestLines);
        }

        [Fact]
        public void SnippetsAndTemplatesLoadFromXmlFiles()
        {
            string file = Path.GetTempFileName();
            try
            {
                File.WriteAllText(file, "<snippets><snippet><name>n</name><code>SELECT COUNT(*) FROM @T;</code></snippet>"
                    + "<snippet><code>DROP TABLE @T;</code></snippet></snippets>");
                Assert.Equal("SELECT COUNT(*) FROM orders;DROP TABLE orders;", new SqlSnippets(file, "@T", "orders").NameList);

                File.WriteAllText(file, "<template id=\"t1\"><delimiter>,</delimiter><headingsrule>first</headingsrule><columns>"
                    + "<columnName column_id=\"1\"><name>Age</name><dbname>age</dbname><datatype>int</datatype>"
                    + "<fixedstart>0</fixedstart><fixedend>3</fixedend></columnName></columns></template>");
                new LoadTemplates(file);
                template loaded = LoadTemplates.DeserializeFromXML(file);
                Assert.Equal("t1", loaded.id);
                Assert.Equal(",", loaded.delimiter);
                Assert.Equal("Age", loaded.columns[0].name);
                Assert.Equal(1, loaded.columns[0].column_id);
                Assert.Equal(3, loaded.columns[0].fixedend);
            }
            finally
            {
                File.Delete(file);
            }
        }
    }
}
