/*
 * Calls the static List2Csv and MySql2SqlServer helpers directly and compares their text exactly
 * or by fragment. List2InStatement turns a pasted list into a WHERE ... IN clause, adding a stats
 * block when its flag is true and ordering by a List2CSVSortBy choice. List2Array turns a list
 * into a C# array declaration. ConvertTable and ConvertInsert rewrite MySQL DDL and INSERT text as
 * T-SQL.
 */
using System;
using Tab2Sql;
using Xunit;

namespace Tab2Sql.Tests
{
    /// <summary>
    /// The rules of the list and MySQL tools (jobs 13 and 15), called as the window calls them.
    /// </summary>
    public class ToolsTests
    {
        [Fact]
        public void ListBecomesSqlInClauseAndArrays()
        {
            // The "Sql 'In' Statement": a first line starting with a letter names the column,
            // duplicates and blank lines go, and an all-numeric list is left unquoted.
            string numbers = List2Csv.List2InStatement("Code\n3\n10\n3\n", false, List2CSVSortBy.Name);
            // Unique 2 counts 3 and 10 once each, and the longest is 10 at two characters; values
            // are padded to a common width before the comma.
            Assert.Equal("WHERE 1=1 \n AND [Code] IN \n\t(\n\t\t3   ,\t\t10  \n\t)\n\n"
                + "-- Elements : 4 / Unique : 2 / Longest Element : 2 / Which is : 10 \n", numbers);
            // Length sorting orders fig, pear, apple by character count, and quoted values are
            // padded to the widest.
            Assert.Contains("'fig'  ,\t\t'pear' ,\t\t'apple'", List2Csv.List2InStatement("Fruit\nfig\napple\npear", false, List2CSVSortBy.Length));
            // Leading zeros keep 007 quoted rather than treated as a number.
            Assert.Contains("'007',\t\t'42'", List2Csv.List2InStatement("007\n42", false, List2CSVSortBy.Name));
            // A single quote inside a value is doubled.
            Assert.Contains("'O''Brien'", List2Csv.List2InStatement("Name\nO'Brien\nAnn", false, List2CSVSortBy.Name));

            Assert.Equal("string[] something=\n  \n\t\t{\n\n\t\t\t\"a\",\t\t\t\"b\"\n\t\t};", List2Csv.List2Array("a\nb"));
            // The numeric overload emits a float array with a count comment and unquoted values;
            // the default call emits a string array named something.
            Assert.Equal("// 3 elements.\nfloat[] myFloat = new float[] \n\t{\n\t\t1.5,2,3\t};\n", List2Csv.List2Array("1.5\n2\n3", DataTypes.numeric));
        }

        [Fact]
        public void ListSortChoicesOrderTheElements()
        {
            string list = "Name\nwb2\nwa10\nwa9\nwc1\nwb1\nwa1\nwc2\nwb3\nwa2\nwc3\nwb4\nwa3\nwc4\nwb5\nwa4\nwc5\nwb6\nwa5\n";
            string byName = List2Csv.List2InStatement(list, false, List2CSVSortBy.Name);
            // Name sorting puts wa10 before wa2, and a new line starts after the third value.
            Assert.Contains("'wa1' ,\t\t'wa10',\t\t'wa2' ,\n\t\t'wa3' ,", byName);
            // With 10a and 9b, 9b comes first.
            Assert.Contains("'9b'", List2Csv.List2InStatement("Name\n10a\n9b", false, List2CSVSortBy.Name).Split(',')[0]);
            // "Don't sort" keeps the pasted order, however long the list.
            Assert.Contains("'wb2' ,\t\t'wa10',\t\t'wa9' ,\n\t\t'wc1' ,", List2Csv.List2InStatement(list, false, List2CSVSortBy.None));
            // Date sorting puts the earlier day first, which here is the second pasted line.
            Assert.Contains("'01/01/2010',\t\t'01/02/2010'", List2Csv.List2InStatement("Day\n01/02/2010\n01/01/2010", false, List2CSVSortBy.Date));
        }

        [Fact]
        public void ListStatsCountEachWord()
        {
            string stats = List2Csv.List2InStatement("Name\npear\napple\npear\n", true, List2CSVSortBy.Name);
            // With the stats flag a comment block opens with character and word totals, then lists
            // each distinct word with its count in a fixed-width column.
            Assert.Contains("/*\n5 chars\n4 words\npear", stats);
            Assert.Contains("apple                                             1\n", stats);
            // Column names keep their dots, brackets and underscores.
            Assert.Contains("\nfirst_name                                        1\n", List2Csv.List2InStatement("Name\nfirst_name\n", true, List2CSVSortBy.Name));
        }

        [Fact]
        public void MySqlTableAndInsertsBecomeTSql()
        {
            string mySql = "CREATE TABLE `shop`.`orders` (\n  `id` int(11) NOT NULL auto_increment,\n"
                + "  `name` varchar(50) default NULL,\n  `price` decimal(10,2) NOT NULL,\n  PRIMARY KEY  (`id`)\n) ENGINE=MyISAM;\n";
            string tSql = "";
            // ConvertTable returns a status message and writes the T-SQL, with \r\n line ends,
            // into the ref string.
            Assert.Equal("Conversion Complete", MySql2SqlServer.ConvertTable(mySql, ref tSql));
            // The script first drops the table if it exists, then recreates it under dbo; the
            // `shop` prefix is not carried over.
            Assert.StartsWith("IF EXISTS (SELECT * FROM sys.objects WHERE object_id = OBJECT_ID(N'[dbo].[orders]') AND type in (N'U')) \r\nDROP TABLE [dbo].[orders] \r\nGO \r\n", tSql);
            // auto_increment becomes IDENTITY (1, 1) and int(11) loses its width. default NULL
            // leaves a nullable column, with the default added as a separate DF_orders_name
            // constraint.
            Assert.Contains("\t[id] int NOT NULL IDENTITY (1, 1),\r\n\t[name] varchar(50)  NULL ,\r\n\t[price] decimal(10,2) NOT NULL\r\n)\r\n", tSql);
            Assert.Contains(" DF_orders_name DEFAULT NULL  FOR [name] \r\n", tSql);
            Assert.Contains(" [PK_orders] PRIMARY KEY CLUSTERED \r\n ( \r\n [id] \r\n )", tSql);
            Assert.Contains("\r\nCREATE TABLE [dbo].[orders] (\r\n", tSql);

            // A current dump: upper-case keywords, a comment line, secondary and foreign keys.
            string dump = "";
            Assert.Equal("Conversion Complete", MySql2SqlServer.ConvertTable("CREATE TABLE `items` (\n  `id` int(11) NOT NULL AUTO_INCREMENT,\n"
                + "  `qty` int(11) NOT NULL DEFAULT '0',\n  `weight` float DEFAULT NULL,\n  `added` timestamp NULL,\n--\n  PRIMARY KEY (`id`),\n"
                + "  UNIQUE KEY `qty` (`qty`),\n  KEY `weight` (`weight`),\n  CONSTRAINT `fk` FOREIGN KEY (`qty`) REFERENCES `stock` (`id`)\n) ENGINE=InnoDB;\n", ref dump));
            // Upper-case AUTO_INCREMENT is handled too; float becomes float(24) and timestamp
            // becomes datetime. The comment line and the key lines are kept out of the column
            // list.
            Assert.Contains("\t[id] int NOT NULL IDENTITY (1, 1),\r\n\t[qty] int NOT NULL,\r\n\t[weight] float(24)  NULL ,\r\n\t[added] datetime NULL\r\n)\r\n", dump);
            Assert.Contains(" DF_items_qty DEFAULT '0'  FOR [qty] ", dump);

            // Backslash-escaped single quotes become doubled quotes and escaped double quotes lose
            // their backslash. Escaped \r\n is removed, joining the two words.
            Assert.Equal("INSERT INTO t VALUES (1,'O''Brien','say \"hi\"','Bournemouthline two');",
                MySql2SqlServer.ConvertInsert("INSERT INTO t VALUES (1,'O\\'Brien','say \\\"hi\\\"','Bournemouth\\r\\nline two');"));
        }
    }
}
