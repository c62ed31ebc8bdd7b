using System;
using System.Data;
using System.IO;
using Tab2Sql;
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
        public void EndOfRowSpacesGoFromEveryRow()
        {
            Assert.Equal("a\tb\nc\r\nd\n", InputAdjustment.GetRidOf("getRid-trim", "a\tb \t\nc  \r\nd \n"));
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
