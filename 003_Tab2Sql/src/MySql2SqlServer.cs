/*
 * Converts MySQL dump text into T-SQL. ConvertInsert only rewrites MySQL escapes inside INSERT
 * statements. ConvertTable walks the input line by line: a CREATE TABLE line starts a table and
 * sets TableName, and column lines are written straight into sMSSQL. Key and default definitions
 * are gathered in constraints until the closing ")" line writes them after the table body. The
 * script is appended to the caller's sMSSQL through ref, and the return value is either the
 * collected unknown-type messages or "Conversion Complete".
 */
using System;
using System.Text.RegularExpressions;
using Microsoft.VisualBasic;

namespace Tab2Sql
{
    /// <summary>
    /// A library which converts MySQL Schema and/or Data to Microsoft SQL Server.
    /// </summary>
    public static class MySql2SqlServer
    {
        public static string ConvertInsert(string sMySQL)
        {
            string sTemp = sMySQL;
            // Drops MySQL's escaped line breaks (\r\n inside values), turns its escaped quote \'
            // into T-SQL's doubled '' and \" into a plain double quote.
            sTemp = sTemp.Replace("\\r\\n", "");
            sTemp = sTemp.Replace("\\'", "''");
            sTemp = sTemp.Replace("\\" + Strings.Chr(34).ToString(), Strings.Chr(34).ToString());

            return sTemp;
        }

        //-----------------------
        public static string ConvertTable(string sMySQL, ref string sMSSQL)
        {

            //-----------------------
            //DECLARE THE LOCAL VARIABLES

            string sRowTrim = System.String.Empty;
            int iCounter = 0;
            string[] aRowSplit = null;
            int iToken = 0;
            string sColumnText = string.Empty;
            string sDataType = string.Empty;
            string sAllowNull = string.Empty;
            string sDataTypeValue = string.Empty;
            // iValue and i2ndValue are not reset per column: a type written without parentheses
            // reuses the sizes parsed for an earlier column.
            int iValue = 0;
            bool bAutoNumber = false;
            string sDataTypeText = string.Empty;
            string sErrorText = string.Empty;
            int i2ndValue = 0;

            //-----------------------
            //Variables used to control conversion logic and structure
            string sFullTextCatalog = "FullTextCatalog";
            // Lines are split on \n alone; the \r left by Windows line breaks is stripped from
            // each line below.
            string[] aLines = sMySQL.Split('\n');
            string TableName="";
			string defaultSchemaName = "dbo";
			string sourceDbName = "dbo";
            string sDefaultClause = string.Empty;
			bool bCreateTable = true;
			bool bCreateForeignKeys = true;
			string PKConstraint = string.Empty;
			string constraints = string.Empty;

            //-----------------------
            //Parse MySQL data            
            for (iCounter = 0; iCounter <= aLines.GetUpperBound(0); iCounter++)
            {

                //Clean the input of leading trash
                sRowTrim = aLines[iCounter];
                sRowTrim = sRowTrim.Trim();
                sRowTrim = sRowTrim.Replace("\r", "");
                sRowTrim = sRowTrim.Replace("\n", "");

                if (!string.IsNullOrEmpty(sRowTrim))
                {//1
                    // The keyword tests are case-sensitive and match only at the start of the
                    // trimmed line, so lower-case keywords fall through to the later branches.
                    if (sRowTrim.StartsWith("CREATE TABLE"))
                    {//2

                        // The backtick-quoted name just before "(": "CREATE TABLE `shop`.`orders` ("
                        // and "CREATE TABLE `orders` (" both give "orders".
                        TableName = Regex.Match(sRowTrim, "`([^`]*)`\\s*\\(").Groups[1].Value;
                        // bCreateTable is true, so each table is preceded by a guarded DROP TABLE
                        // and a GO batch separator.
                        if (bCreateTable)
                        {
                            sMSSQL += "IF EXISTS (SELECT * FROM sys.objects WHERE object_id = OBJECT_ID(N'[" + defaultSchemaName + "].[" + TableName + "]') AND type in (N'U')) \r\n" +
                                "DROP TABLE [" + defaultSchemaName + "].[" + TableName + "] \r\n" +
                                "GO \r\n";
                        }

						// Every backtick-quoted name on the line becomes a bracketed T-SQL name.
						string tmpTable = Regex.Replace(sRowTrim, "`([^`]*)`", "[$1]");
						// A source database name before the table name, as in `shop`.`orders`, gives
						// way to the schema that the DROP and ALTER statements name.
						sourceDbName = Regex.Match(sRowTrim, "`([^`]*)`\\.`").Groups[1].Value;
						// With no database prefix the match yields an empty group and there is no
						// prefix to replace.
						tmpTable = tmpTable.Replace("[" + sourceDbName + "].", "[" + defaultSchemaName + "].");
						
						sMSSQL += tmpTable + "\r\n";

                    }//2
                    else if (sRowTrim.StartsWith("PRIMARY KEY")) {

                        string tmpKeyPart = string.Empty;

                        // Extract the primary key element
                        tmpKeyPart = Strings.Mid(sRowTrim, sRowTrim.IndexOf("(") + 3);
                        tmpKeyPart = Strings.Trim(Strings.Left(tmpKeyPart, tmpKeyPart.IndexOf(")") - 1));

                        // Build primary key constraint
                        constraints += "ALTER TABLE [" + defaultSchemaName + "].[" + TableName + "] ADD CONSTRAINT \r\n" +
                            " [PK_" + TableName.Replace(" ", "_") + "] PRIMARY KEY CLUSTERED \r\n" +
                            " ( \r\n" +
                            " [" + tmpKeyPart + "] \r\n" +
                            " ) WITH( STATISTICS_NORECOMPUTE = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON [Primary]\r\n";
                        // Remembered so that later FULLTEXT KEY lines of the same table can name
                        // it as the key index.
                        PKConstraint = "PK_" + TableName.Replace(" ", "_");

                    }
					else if (sRowTrim.StartsWith("FULLTEXT KEY")) {
						// WARNING: We actually create all Full Text Indexes at once after creating the Primary Key
						if (bCreateForeignKeys && !string.IsNullOrEmpty(PKConstraint)) {
							string fullText = string.Empty;
							string fullTextColumn = string.Empty;
							// fullText takes the text between the first pair of backticks, the
							// index name; fullTextColumn is cut out the same way as in the
							// primary-key branch.
							fullText = Strings.Mid(sRowTrim, sRowTrim.IndexOf("`") + 2);
							fullText = Strings.Left(fullText, fullText.IndexOf("`"));

							fullTextColumn = Strings.Mid(sRowTrim, sRowTrim.IndexOf("(") + 3);
							fullTextColumn = Strings.Trim(Strings.Left(fullTextColumn, fullTextColumn.IndexOf(")") - 1));

							// Each full-text index goes into the catalog named by sFullTextCatalog
							// and uses the table's primary key as its key index.
							constraints += "CREATE FULLTEXT INDEX ON [" + defaultSchemaName + "].[" + TableName + "]\r\n" +
                                "( \r\n" +
                                " [" + fullTextColumn + "] LANGUAGE 0 \r\n" +
                                " ) \r\n" +
                                "KEY INDEX [" + PKConstraint + "] \r\n" +
                                "ON [" + sFullTextCatalog + "] \r\n" +
                                " WITH CHANGE_TRACKING AUTO \r\n" +
                                "GO \r\n" +
                                "ALTER FULLTEXT INDEX ON [" + defaultSchemaName + "].[" + TableName + "]\r\n" +
                                "ENABLE \r\n" +
                                "GO \r\n";
						}
					}
                    else if (sRowTrim.StartsWith(")"))
                    {//2

                        // Removes the ",\r\n" that ends the last column line. Key lines write only
                        // into constraints, so the last text in sMSSQL is still a column line even
                        // when KEY lines come last.
                        sMSSQL = Strings.Left(sMSSQL, Strings.Len(sMSSQL) - 3);
                        sMSSQL = sMSSQL + "\r\n)\r\n\r\n";

						// Constraints follow the table body, because ALTER TABLE and CREATE
						// FULLTEXT INDEX need the table to exist.
						sMSSQL = sMSSQL + constraints + "\r\n\r\n";
						constraints = string.Empty;
						// Avoid reusing these
						PKConstraint = string.Empty;
                        TableName = String.Empty;

                    }//2
                    else if (sRowTrim.StartsWith("KEY ") || sRowTrim.StartsWith("UNIQUE KEY ") || sRowTrim.StartsWith("CONSTRAINT "))
                    {//2
                        // Secondary and foreign keys are not columns, and are left out.
                    }//2
                    else if (TableName.Length > 0 && sRowTrim.IndexOf(' ') > 0)
                    {//2

                        // Only lines inside a CREATE TABLE are columns. The line's closing comma is
                        // removed before splitting on single spaces, so "int(11)," becomes "int(11)"
                        // and "decimal(10,2)" keeps its scale. A line of one token, such as "--", is
                        // not a column.
                        aRowSplit = sRowTrim.TrimEnd(',').Split(Strings.Chr(32));
                        sColumnText = aRowSplit[0];
                        sColumnText = sColumnText.Replace("`", "");

                        // The second token is the type with its sizes, as in varchar(255).
                        sDataType = aRowSplit[1];
                        iToken = 2;

                        if (sDataType.IndexOf("(") > 0)
                        {//3
                            // Mid starts at the "(" itself here, so "varchar(255)" gives "(255)"
                            // and then "255"; "decimal(10,2)" gives iValue 10 and i2ndValue 2.
                            // Conversion.Val reads the leading number and yields 0 if there is
                            // none.
                            sDataTypeValue = Strings.Mid(sDataType, sDataType.IndexOf("(") + 1);
                            sDataTypeValue = sDataTypeValue.Replace("(", "").Replace(")", "");
                            if (sDataTypeValue.IndexOf(",") > 0)
                            {//4
                                iValue = (int)Conversion.Val(sDataTypeValue.Split(',')[0]);
                                i2ndValue = (int)Conversion.Val(sDataTypeValue.Split(',')[1]);
                            }
                            else
                            {
                                iValue = (int)Conversion.Val(sDataTypeValue);
                            }
                            
                            // Only the bare type name is kept for the switch below, as in decimal.
                            sDataType = Strings.Left(sDataType, sDataType.IndexOf("("));
                        }//3

                        // Reset for each column, so a column with no null setting of its own is
                        // written as nullable.
                        bAutoNumber = false;
                        sAllowNull = " NULL ";
                        sDefaultClause = String.Empty;
                        // Walks the tokens after the type. For "`qty` int(11) NOT NULL DEFAULT
                        // '0'" the NOT step skips NOT and NULL, then DEFAULT collects "'0' " and
                        // ends the loop.
                        while ((iToken <= Information.UBound(aRowSplit, 1)))
                        {//4

                            if (aRowSplit[iToken] == "NOT")
                            {//5
                                sAllowNull = "NOT NULL";
                                // Also skips the NULL that follows NOT.
                                iToken = (iToken + 2);
                            }//5
                            else if (aRowSplit[iToken] == "NULL")
                            {//5
                                sAllowNull = "NULL";
                                iToken += 1;
                            }//5
                            else if (Strings.LCase(aRowSplit[iToken]) == "auto_increment")
                            {//5
                                bAutoNumber = true;
                                iToken += 1;
                            }//5
                            else if (Strings.LCase(aRowSplit[iToken]) == "default")
                            {//5
                                iToken += 1;
                                // Every token after DEFAULT, including any later keywords, becomes
                                // part of the default expression.
                                for (; iToken <= Information.UBound(aRowSplit, 1); iToken++)
                                {//6
                                    sDefaultClause += aRowSplit[iToken] + " ";
                                }//6
                                
                            }//5
                            else
                            {//5
                                iToken += 1;
                            }//5
                        }//4

                        if (!string.IsNullOrEmpty(sDefaultClause))
                        {//4
                            // Defaults become named constraints added after the table, such as
                            // DF_orders_qty for the example above, with spaces in the names
                            // replaced by underscores.
                            constraints = constraints + "ALTER TABLE [" + defaultSchemaName + "].[" + TableName + "] ADD CONSTRAINT \r\n" +
                                " DF_" + TableName.Replace(" ", "_") + "_" + sColumnText.Replace(" ", "_") + " DEFAULT " + sDefaultClause + " FOR [" + sColumnText + "] \r\n" +
                                "GO \r\n";
                        }//4

                        if (sDataType.IndexOf(",")>0){
                            sDataType = sDataType.Split(',')[0];
                        }
                        // Type names are compared in lower case; a name not listed is added to the
                        // returned message, as in Unknown datatype = 'enum'.
                        switch (Strings.LCase(sDataType))
                        {//4
                            case "bigint":
                            case "datetime":
                            case "real":
                                sDataTypeText = sDataType;
                                break;
                            case "timestamp":
                                // SQL Server's timestamp is a row version and holds no dates.
                                sDataTypeText = "datetime";
                                break;
                            case "tinyint":
                                sDataTypeText = "tinyint";
                                break;
                            case "smallint":
                                sDataTypeText = "smallint";
                                break;
                            case "int":
                            case "mediumint":
                            case "integer":
                                sDataTypeText = "int";
                                break;
                            case "tinytext":
                                sDataTypeText = Strings.Chr(118) + "archar" + Strings.Chr(40) + "256" + Strings.Chr(41);
                                break;
                            case "text":
                            case "mediumtext":
                            case "longtext":
                                sDataTypeText = "text";
                                break;
                            case "varchar":
                                // The varchar length comes from iValue, so varchar(255) keeps 255.
                                sDataTypeText = Strings.Chr(118) + "archar" + Strings.Chr(40) + iValue + Strings.Chr(41);
                                break;
                            case "char":
                                sDataTypeText = "char" + Strings.Chr(40) + iValue + Strings.Chr(41);
                                break;
                            case "tinyblob":
                                sDataTypeText = "binary" + Strings.Chr(40) + "256" + Strings.Chr(41);
                                break;
                            case "blob":
                                sDataTypeText = "varbinary(max)";
                                break;
                            case "mediumblob":
                            case "longblob":
                                sDataTypeText = "image";
                                break;
                            case "float":
                                // MySQL float precisions up to 24 become float(24), and larger ones
                                // become float(25).
                                if (iValue<=24)
                                {
                                    sDataTypeText="float(24)";
                                }else
                                {
                                    sDataTypeText="float(25)";
                                }
                                break;
                            case "decimal":
                                // Precision and scale come from iValue and i2ndValue, so
                                // decimal(10,2) stays decimal(10,2).
                                sDataTypeText = "decimal(" + iValue + "," + i2ndValue + ")";
                                break;
                            case "numeric":
                                sDataTypeText = "numeric(" + iValue + "," + i2ndValue + ")";
                                break;
                            case "double":
                                sDataTypeText = "float(25)";
                                break;
                            case "double precision":
                                sDataTypeText = "float(53)";
                                break;
                            case "date":
                            case "time":
                            case "year":
                                sDataTypeText = "smalldatetime";
                                break;
                            default:
                                sErrorText = sErrorText + "Unknown datatype = '" + sDataType + Strings.Chr(39);
                                break;
                        }//4

                        // Writes a tab, "[name]", a space, the type, a space and the null setting.
                        // Each column line ends with ",\r\n", which the ")" branch removes from the
                        // last column.
                        sMSSQL = sMSSQL + Strings.Chr(9) + Strings.Chr(91) + sColumnText + Strings.Chr(93) + Strings.Chr(32) + sDataTypeText + Strings.Chr(32) + sAllowNull;
                        if (bAutoNumber)
                        {//4
                            // An auto_increment column becomes an identity starting at 1 and
                            // stepping by 1, written after the null setting.
                            sMSSQL = sMSSQL + " IDENTITY (1, 1)";
                        }//4
                        sMSSQL = sMSSQL + "," + Strings.Chr(13) + Strings.Chr(10);

                    }//2

                }//1

            }//0

            // Unknown types do not stop the conversion: their messages are returned and the rest
            // of the script is still built.
            if (string.IsNullOrEmpty(sErrorText))
            {
                sErrorText = "Conversion Complete";
            }
            return sErrorText;

        }
    }
}
