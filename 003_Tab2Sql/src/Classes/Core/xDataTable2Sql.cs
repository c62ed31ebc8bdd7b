/*
 * Turns the table held by xTab2Sql into one SQL script: a header for the chosen dialect (session
 * settings and a drop of any old table), a CREATE TABLE built from the inferred column types, then
 * the rows. The rows are written as one INSERT per row, or as SELECT lines joined by UNION ALL
 * under a single INSERT per batch. The constructor settles the statement type, and FullStatement
 * reads it to pick the path. xTs supplies the table name, columns, rows, inferred types and
 * per-column widths, while Options supplies the dialect and layout choices. CreateTable writes
 * back into xTs.ColumnTypes; writeLine formats every row for both insert paths, and globalPrefix
 * opens each transaction or batch.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data;
using System.Xml.Linq;
using System.Windows.Forms;

namespace Tab2Sql.Classes.Core
{
    public partial class xDataTable2Sql
    {
        #region "Fields and Constructors"
        const string myTab = "    ";
        const string myGap = " ";
        /// <summary>
        /// The same object as xTs.Options. Every method reads StatementType, SqlVariant, BatchSize
        /// and the column options from it at call time, so changing them between calls changes the
        /// text produced.
        /// </summary>
        Options options;
        xTab2Sql xTs;
        /// <summary>
        /// Target width of the gap between a column name and its type in CREATE TABLE. It is also
        /// the fixed gap after the RowNo, RID and extra columns.
        /// </summary>
        int indentationLevel;
        public xDataTable2Sql(xTab2Sql xTSql)
        {
            indentationLevel = 47;
            xTs = xTSql;
            options = xTs.Options;
            // A Standard request is silently upgraded to MultiInsert when the row count exceeds
            // the threshold. This changes the shared Options object, so the change persists after
            // this instance. SQLite and Informix have no multi-statement form, so they write
            // single inserts whatever the INSERT method; SQLite runs them in one transaction.
            bool singleInsertsOnly = options.SqlVariant == SqlVariants.SQLite || options.SqlVariant == SqlVariants.Informix;
            if (options.StatementType == SqlStatementType.Standard
                && xTs.RowCount > options.MultiInsertThreshold
                && !singleInsertsOnly)
            {
                options.StatementType = SqlStatementType.MultiInsert;
            }
            if (options.StatementType == SqlStatementType.MultiInsert && singleInsertsOnly)
            {
                options.StatementType = SqlStatementType.Standard;
            }
        }
        #endregion
        #region "Large Insert Statements"
        /// <summary>
        /// CreateTable is built before the insert text because it rewrites unknown entries of
        /// xTs.ColumnTypes to varchar, and the rows read that list afterwards. Each get rebuilds
        /// the whole script, so with AddRowGUID two reads give different RID values.
        /// </summary>
        public string FullStatement
        {
            get
            {
                switch (options.StatementType)
                {
                    case SqlStatementType.Standard:
                        return StatementHeader()
                            + CreateTable().ToString()
                            + InsertInto.ToString();
                    case SqlStatementType.MultiInsert:
                        return StatementHeader()
                            + CreateTable().ToString()
                            + InsertIntoSelects.ToString();
                    case SqlStatementType.IntoExisting:
                        return "NOT IMPLEMENTED YET";
                    case SqlStatementType.DataMode:
                        return "NOT IMPLEMENTED YET";
                    default:
                        return "NOT IMPLEMENTED YET";
                }
            }
        }
        #region "Generic Statements"
        /// <summary>
        /// Removes an existing table before it is created. TSql and unlisted variants wrap DROP
        /// TABLE in TRY/CATCH, so a missing table only prints a message and the script goes on.
        /// SqlAnywhere opens a BEGIN block with DROP TABLE IF EXISTS. SQLite, Informix, ANSI and
        /// MSAccess get an empty string.
        /// </summary>
        string dropTable
        {
            get
            {
                // 27/03/2013 Support for SqlAnywhere
                switch (xTs.Options.SqlVariant)
                {
                    case SqlVariants.TSql:
                        return string.Format(
                        @"BEGIN TRY 
    DROP TABLE {0};
END TRY
BEGIN CATCH
    PRINT 'Drop failed (continuing)';
END CATCH
GO
"
                        , xTs.TableName);
                    case SqlVariants.SQLite:
                        break;
                    case SqlVariants.Informix:
                        break;
                    case SqlVariants.ANSI:
                        break;
                    case SqlVariants.SqlAnywhere:
                        return string.Format(
                        @"BEGIN
	DROP TABLE IF EXISTS {0};
	"
                        , xTs.TableName);
                    case SqlVariants.MSAccess:
                        break;
                    default:
                        return string.Format(
                        @"BEGIN TRY 
    DROP TABLE {0};
END TRY
BEGIN CATCH
    PRINT 'Drop failed (continuing)';
END CATCH
GO
"
                        , xTs.TableName);
                }
                return "";
            }
        }
        /// <summary>
        /// TSql and unlisted variants turn row-count messages off and read dates as day-month-year.
        /// Every other variant gets an empty string.
        /// </summary>
        string initialStatements
        {
            get
            {
                // 27/03/2013 Support for SqlAnywhere
                switch (xTs.Options.SqlVariant)
                {
                    case SqlVariants.TSql:
                        return string.Format(@"SET NOCOUNT ON
GO
SET DATEFORMAT DMY
GO
"
                        );
                    case SqlVariants.SQLite:
                        break;
                    case SqlVariants.Informix:
                        break;
                    case SqlVariants.ANSI:
                        break;
                    case SqlVariants.SqlAnywhere:
                        break;
                    case SqlVariants.MSAccess:
                        break;
                    default:
                        return string.Format(@"SET NOCOUNT ON
GO
SET DATEFORMAT DMY
GO
"
                        );
                }
                return "";
            }
        }
        #endregion
        #region "CreateTable Stuff"
        /// <summary>
        /// SQLite and Informix remove every '#' from the name and create a temporary table instead.
        /// ANSI and MSAccess get an empty string, so the column list that follows has no statement
        /// head.
        /// </summary>
        string createTableBase
        {
            get
            {
                switch (xTs.Options.SqlVariant)
                {
                    case SqlVariants.TSql:
                        return string.Format(@"CREATE TABLE {0}", xTs.TableName);
                    case SqlVariants.SQLite:
                        return string.Format(@"CREATE TEMP TABLE {0}", xTs.TableName.Replace("#", ""));
                    case SqlVariants.Informix:
                        string tableName = xTs.TableName;
                        tableName = tableName.Replace("#", "");
                        return string.Format(@"CREATE TEMPORARY TABLE {0}", tableName);
                    case SqlVariants.ANSI:
                        break;
                    case SqlVariants.SqlAnywhere:
                        return string.Format(@"CREATE TABLE {0}", xTs.TableName);
                    case SqlVariants.MSAccess:
                        break;
                    default:
                        return string.Format(@"CREATE TABLE {0}", xTs.TableName);
                }
                return "";
            }
        }
        #endregion
        /// <summary>
        /// Settings come first, then the drop. Both parts are empty for SQLite, Informix, ANSI and
        /// MSAccess, so their script starts with the table definition.
        /// </summary>
        private string StatementHeader()
        {
            string header = initialStatements;

            if (header == null) header = "";
            header = header + dropTable;
            return header;
        }
        /// <summary>
        /// Writes the optional RowNo or RID column first, then one line per named input column with
        /// a type chosen from xTs.ColumnTypes, then the optional extra column. Every column line
        /// ends in a comma, and the last comma is removed after the loop, so no line needs to know
        /// whether another follows.
        /// </summary>
        public StringBuilder CreateTable()
        {
            StringBuilder createStatement = new StringBuilder();
            createStatement.Append(createTableBase);
            createStatement.Append(Environment.NewLine + @"	(		");
            if (options.IncludeRowNumber == RowID.AddRowNumber)
            {
                createStatement.Append(Environment.NewLine + @"        ");
                int padding = indentationLevel;
                string col = xTs.Columns.Contains("RowNo") ? "RowNo" : xTs.Columns.Contains("[RowNo]") ? "[RowNo]" : "RowNo";
                createStatement.Append(@"[" + col + @"]" + DorbeRen.DText.Replicate(" ", padding) + @"INTEGER,");
            }
            if (options.IncludeRowNumber == RowID.AddRowGUID)
            {
                createStatement.Append(Environment.NewLine + @"        ");
                int padding = indentationLevel;
                string col = "RID";
                createStatement.Append(@"[" + col + @"]" + DorbeRen.DText.Replicate(" ", padding) + @"CHAR(32),");
            }

            // i advances only for columns that are written, so it indexes ColumnTypes, Highest and
            // LongestLine by written position. Once i reaches the number of inferred types, no
            // further columns are written.
            int i = 0;
            foreach (DataColumn column in xTs.Columns)
            {
                string colName = column.ToString();
                if ((colName.Length > 0) && (i < xTs.ColumnTypes.Count()))
                {
                    // Names up to 48 characters get padding that starts every type at the same
                    // place; longer names get at least two spaces. For example, a 6-character name
                    // gets 47 + 3 - 6 = 44 spaces.
                    int padding = Math.Max(indentationLevel + 3 - colName.Length, 2);
                    createStatement.Append(Environment.NewLine + @"        ");
                    // 27/03/2013 Support for SqlAnywhere
                    if (xTs.Options.SqlVariant == SqlVariants.SqlAnywhere)
                    {
                        createStatement.Append("\t");
                    }
                    string quotedName = colName;
                    // A name that already holds a bracket is written as it stands, untrimmed. Any
                    // other name is trimmed and then bracketed.
                    if (!quotedName.Contains("[")
                    && !quotedName.Contains("]"))
                    {
                        quotedName = "[" + colName.Trim() + "]";
                    }
                    createStatement.Append(quotedName);
                    createStatement.Append(DorbeRen.DText.Replicate(" ", padding));
                    DataTypes datatype = xTs.ColumnTypes[i];
                    string scaleHolder = string.Empty;
                    switch (xTs.ColumnTypes[i])
                    {
                        case DataTypes.unknown:
                            datatype = DataTypes.varchar;
                            // Writes varchar back into the shared type list, so anything that
                            // later reads ColumnTypes sees this column as text.
                            xTs.ColumnTypes[i] = DataTypes.varchar;
                            createStatement.Append(datatype.ToString().ToUpper());
                            createStatement.Append("(255)");
                            break;
                        case DataTypes.datetime:
                            datatype = DataTypes.datetime;
                            createStatement.Append(datatype.ToString().ToUpper());
                            break;
                        case DataTypes.integer:
                            datatype = DataTypes.integer;
                            createStatement.Append(datatype.ToString().ToUpper());
                            break;
                        case DataTypes.bigint:
                            datatype = DataTypes.bigint;
                            createStatement.Append(datatype.ToString().ToUpper());
                            break;
                        case DataTypes.numeric:
                            datatype = DataTypes.numeric;
                            createStatement.Append(datatype.ToString().ToUpper());
                            // Precision and scale come from the column's largest value and from
                            // the fractional digits found in its data.
                            scaleHolder = getColumnScale(xTs.Highest[i], column);
                            createStatement.Append(scaleHolder);
                            break;
                        case DataTypes.percentage:
                            datatype = DataTypes.numeric;
                            // Percentages always get NUMERIC(9,5), whatever their values.
                            scaleHolder = @"(9,5)";
                            createStatement.Append(datatype.ToString().ToUpper());
                            createStatement.Append(scaleHolder);
                            break;
                        case DataTypes.varchar:
                            datatype = DataTypes.varchar;
                            // Uses five more than the longest text seen or three more than the
                            // column's MaxLength, whichever is larger. DataColumn.MaxLength is -1
                            // when unset, so a longest line of 20 gives VARCHAR(25).
                            int length = Math.Max(xTs.LongestLine[i] + 5, column.MaxLength + 3);
                            // Above 3999 characters, TSql gets VARCHAR(MAX) and SqlAnywhere gets
                            // LONG VARCHAR.
                            if (length > 3999)
                            {
                                switch (xTs.Options.SqlVariant)
                                {
                                    case SqlVariants.TSql:
                                        createStatement.Append(datatype.ToString().ToUpper());
                                        createStatement.Append("(MAX)");
                                        break;
                                    case SqlVariants.SqlAnywhere:
                                        createStatement.Append(@"LONG ");
                                        createStatement.Append(datatype.ToString().ToUpper());
                                        break;
                                    default:
                                        break;
                                }
                            }
                            else
                            {
                                createStatement.Append(datatype.ToString().ToUpper());
                                createStatement.Append(@"(" + length + @")");
                            }

                            break;
                        default:
                            // Any other inferred type is written as VARCHAR with no length.
                            datatype = DataTypes.varchar;
                            createStatement.Append(datatype.ToString().ToUpper());
                            break;
                    }

                    createStatement.Append(@",");
                    i++;
                }
            }
            // The extra column is declared with its configured type. writeLine fills it with null
            // in every row, and getColumnList names it.
            if (options.AdditionalColumn != null)
            {
                createStatement.Append(Environment.NewLine + @"        [" + options.AdditionalColumn + @"]" + DorbeRen.DText.Replicate(" ", indentationLevel) + options.AdditionalColumnType + @",");
            }
            // Removes the comma after the last column line.
            createStatement.Remove(createStatement.Length - 1, 1);
            // 27/03/2013 Support for SqlAnywhere
            if (xTs.Options.SqlVariant == SqlVariants.TSql)
            {
                createStatement.AppendLine(Environment.NewLine + @"    );");
                // TSql, SqlAnywhere, SQLite and Informix close the column list; ANSI and MSAccess
                // have no CREATE TABLE form.
                createStatement.AppendLine("GO");
            }
            // These three variants close the column list without a GO separator.
            if (xTs.Options.SqlVariant == SqlVariants.SqlAnywhere || xTs.Options.SqlVariant == SqlVariants.SQLite || xTs.Options.SqlVariant == SqlVariants.Informix)
            {
                createStatement.AppendLine(Environment.NewLine + @"        );");
            }
            return createStatement;
        }
        #region "INSERT INTO Stuff"
        /// <summary>
        /// Builds the opening of one per-row INSERT, up to and including the parenthesis after
        /// VALUES; writeLine adds each row's cells and the ');' suffix. Informix and SQLite strip
        /// '#' from the name, SqlAnywhere indents with a tab, and ANSI and MSAccess get an empty
        /// string.
        /// </summary>
        string InsertIntoBase
        {
            get
            {
                string columnHeadings = string.Empty;
                // A column list is written only when UseColumnHeadings is None, the default.
                if (options.UseColumnHeadings == ColumnHeadings.None)
                {
                    columnHeadings = getColumnList();
                }
                string tmpInsertBase = @"";
                switch (xTs.Options.SqlVariant)
                {
                    case SqlVariants.TSql:
                        tmpInsertBase = string.Format(@"INSERT INTO {0} {1} VALUES (", xTs.TableName, columnHeadings);
                        break;
                    case SqlVariants.Informix:
                        string tableName = xTs.TableName;
                        tableName = tableName.Replace("#", "");
                        tmpInsertBase = string.Format(@"INSERT INTO {0} {1} VALUES (", tableName, columnHeadings);
                        break;
                    case SqlVariants.SqlAnywhere:
                        tmpInsertBase = string.Format(@"	INSERT INTO {0} {1} VALUES (", xTs.TableName, columnHeadings);
                        break;
                    case SqlVariants.SQLite:
                        tmpInsertBase = string.Format(@"INSERT INTO {0} {1} VALUES (", xTs.TableName.Replace("#", ""), columnHeadings);
                        break;
                    case SqlVariants.ANSI:
                        break;
                    case SqlVariants.MSAccess:
                        break;
                    default:
                        tmpInsertBase = string.Format(@"INSERT INTO {0} {1} VALUES (", xTs.TableName, columnHeadings);
                        break;
                }
                return tmpInsertBase;
            }
        }
        /// <summary>
        /// Standard path: writes one INSERT ... VALUES (...); per row. The rows follow the
        /// transaction opening from globalPrefix, and writeLine adds COMMIT after the last row.
        /// </summary>
        public StringBuilder InsertInto
        {
            get
            {
                int batchSize = options.BatchSize;
                int i = 0;
                int batchNumber = 0;
                // Counts batches by rounding rows per batch. For example, 2500 rows at 1000 per
                // batch gives 2.5, which Math.Round's default round-to-even makes 2. A BatchSize
                // of 0 gives Infinity or NaN, on which Convert.ToInt32 throws OverflowException.
                int batches = Convert.ToInt32(Math.Round(xTs.RowCount / (double)batchSize, 0));
                StringBuilder insertStr = new StringBuilder();
                String prefix = InsertIntoBase;
                String suffix = @");" + Environment.NewLine;
                // The capacity is a rough guess of each row's written length: the prefix, every
                // cell at its longest padded width, and the suffix.
                insertStr.Capacity = xTs.RowCount * (prefix.Length + xTs.LongestLine.Sum() + xTs.ColumnCount * 5 + suffix.Length);
                // writeLine fills dtype from ColumnTypes on every row and gets it by ref, so this
                // one array is reused for all rows.
                DataTypes[] dtype = new DataTypes[xTs.ColumnCount];
                insertStr.Append(globalPrefix(batchNumber, batches)); // write First Line
                foreach (DataRow r in xTs.Rows)
                {
                    i++;
                    // writeLine returns the number it was given, so i simply counts rows from 1.
                    // The row where i equals RowCount is the one that gets COMMIT.
                    i = writeLine(i, ref insertStr, prefix, suffix, ref dtype, r);
                    // Here doFooter runs once per row, and footer is appended below whether or not
                    // IncludeQueryFooter is set.
                    if (options.IncludeQueryFooter == true)
                        doFooter();
                }
                // Closes the BEGIN that the SqlAnywhere drop prefix opens; other variants have no
                // BEGIN to close.
                if (xTs.Options.SqlVariant == SqlVariants.SqlAnywhere)
                    insertStr.Append("\nEND;\n"); // write the footer.
                insertStr.Append(footer);
                return insertStr;
            }
        }
        #endregion
        #region "INSERT INTO ... SELECT Stuff"
        /// <summary>
        /// MultiInsert path: each batch is one INSERT INTO line followed by SELECT rows joined by
        /// UNION ALL, and the batch's last row ends in COMMIT instead. rowsLeftInBatch counts down
        /// from BatchSize, and writeLine commits when it receives 0, so a batch holds BatchSize + 1
        /// rows. With BatchSize 3, rows 1 to 4 form batch 0 (passed 3, 2, 1, 0); row 5 finds -1,
        /// opens batch 1 and restarts the count.
        /// </summary>
        public StringBuilder InsertIntoSelects
        {
            get
            {
                DataTypes[] dtype = new DataTypes[xTs.ColumnCount];
                int batchSize = options.BatchSize;
                int rowNumber = 0;
                StringBuilder insertStr = new StringBuilder();
                String suffix = @"  " + Environment.NewLine + @"UNION ALL ";
                String columnHeadings = string.Empty;
                if (options.UseColumnHeadings == ColumnHeadings.None)
                {
                    columnHeadings = getColumnList();
                }
                // Each row becomes a SELECT of literal values on its own line, joined to the next
                // row by the UNION ALL suffix.
                String prefix = Environment.NewLine + "SELECT    ";
                int rowsLeftInBatch = batchSize;
                int batchNumber = 0;
                int batches = Convert.ToInt32(Math.Round(xTs.RowCount / (double)batchSize, 0));
                insertStr.Append(globalPrefix(batchNumber, batches)); // write First Line
                foreach (DataRow r in xTs.Rows)
                {
                    rowNumber++;
                    if (rowsLeftInBatch == -1)
                    {
                        batchNumber++;
                        rowsLeftInBatch = batchSize;
                        // Opens the new batch with its own header, transaction and INSERT INTO
                        // line before its first row is written.
                        insertStr.AppendLine(globalPrefix(batchNumber, batches));
                        writeLine(rowNumber, ref insertStr, prefix, suffix, ref dtype, r, batchNumber, rowsLeftInBatch);
                        
                        rowsLeftInBatch--;
                    }
                    else
                    {
                        writeLine(rowNumber, ref insertStr, prefix, suffix, ref dtype, r, batchNumber, rowsLeftInBatch);
                        rowsLeftInBatch--;
                    }
                }
                if (options.IncludeQueryFooter == true)
                {
                    doFooter();
                    insertStr.Append(footer);
                }
                return insertStr;
            }
        }
        #endregion
        /// <summary>
        /// Appends one row: the prefix, then the optional row number or GUID, then every cell
        /// formatted by its inferred type and padded to the column's widest value, then the
        /// optional extra null. It ends with either the suffix or a COMMIT, and returns RowNo
        /// unchanged.
        /// </summary>
        private int writeLine(int RowNo, ref StringBuilder insertStr, string prefix, string suffix, ref DataTypes[] dtype, DataRow r, int batchNumber, int rowsLeftInBatch)
        {
            string[] colData = new string[xTs.ColumnCount];
            int thisColumn = 0;
            int[] totalLength = new int[xTs.ColumnCount];
            insertStr.Append(prefix);
            if (options.IncludeRowNumber == RowID.AddRowNumber)
            {
                // Pads the number to the digit count of RowCount plus 3. For example, with 1500
                // rows, row 12 is written as 12 followed by five spaces, then a comma.
                insertStr.Append((RowNo).ToString().PadRight(xTs.RowCount.ToString().Length + 3) + ",");
            }
            if (options.IncludeRowNumber == RowID.AddRowGUID)
            {
                // The 32 hex digits of the GUID, quoted, fill the CHAR(32) RID column.
                string newID = "'" + Guid.NewGuid().ToString("N") + "'";
                insertStr.Append(newID.PadRight(xTs.RowCount.ToString().Length + 3) + ",");
            }
            // Only columns with an inferred type are read. If reading a column throws, its message
            // goes to the console and its cell stays null, so the loop below skips it.
            for (int i = 0; i < Math.Min(xTs.ColumnCount, xTs.ColumnTypes.Count()); i++)
            {
                try
                {
                    // A DBNull cell gives an empty string here, which the loop below writes as
                    // null.
                    colData[i] = r.ItemArray.GetValue(i).ToString();
                    dtype[i] = xTs.ColumnTypes[i];
                    totalLength[i] = xTs.LongestLine[i];
                }
                catch (Exception e)
                {
                    Console.WriteLine(e.Message);
                }
            }

            int currPadding = 0;
            foreach (String inputColumn in colData)
            {
                if (inputColumn != null)
                {
                    // Doubling single quotes keeps the value one SQL string literal; for example,
                    // O'Brien becomes 'O''Brien'.
                    string cellText = inputColumn.Trim();
                    cellText = cellText.Replace("'", "''");
                    // Empty text, blank text and the literal text null become SQL null. Integer,
                    // bigint and numeric values are written bare; every other type is quoted.
                    // Padding is the column's longest value plus 3, or plus 5 for bare numbers, so
                    // a longest value of 10 pads a quoted cell to 13 characters.
                    if ((inputColumn == null) || (inputColumn.Length == 0) || (inputColumn.Trim().Length == 0) || (inputColumn == "null"))
                    {
                        cellText = "null,";
                        cellText = cellText.PadRight(totalLength[currPadding] + 3);
                    }
                    else if ((dtype[currPadding] != DataTypes.integer)
                        && (dtype[currPadding] != DataTypes.bigint)
                        && (dtype[currPadding] != DataTypes.numeric))
                    {
                        cellText = @"'" + cellText + @"',";
                        cellText = cellText.PadRight(totalLength[currPadding] + 3);
                    }
                    else
                    {
                        cellText = cellText + @",";
                        cellText = cellText.PadRight(totalLength[currPadding] + 5);
                    }
                    // The cell at position min(ColumnCount, MaximumColumns) loses its comma and
                    // trailing padding, so the value list ends without a comma before the suffix.
                    if (thisColumn + 1 == Math.Min(xTs.ColumnCount, options.MaximumColumns))
                    {
                        cellText = cellText.Remove(cellText.LastIndexOf(','), 1).TrimEnd();
                    }
                    // thisColumn counts the cells written, one per call.
                    thisColumn = thisColumn + writeColumn(ref insertStr, cellText);
                    currPadding++;
                }
            }
            if (options.AdditionalColumn != null) { insertStr.Append(", null"); }

            // Via the short overload rowsLeftInBatch is -1, so only the last row adds COMMIT.
            // Standard mode also needs the suffix here, because its COMMIT follows the row's
            // closing ");". SQLite gets no COMMIT, as its script runs in the caller's transaction.
            if ((RowNo == xTs.RowCount || rowsLeftInBatch == 0) && xTs.Options.SqlVariant != SqlVariants.SQLite)
            {
                if (options.StatementType == SqlStatementType.Standard)
                    insertStr.Append(suffix);
                insertStr.AppendLine(
                    "\n"
                    + "COMMIT;"
                    + "\n"
                    + "GO");
            }
            else
            {
                insertStr.Append(suffix);
            }
            return RowNo;
        }
        /// <summary>
        /// Form for the Standard path, which has no batches; it passes -1 for both batch values.
        /// </summary>
        private int writeLine(int RowNo, ref StringBuilder insertStr, string prefix, string suffix, ref DataTypes[] dtype, DataRow r)
        {
            return writeLine(RowNo, ref insertStr, prefix, suffix, ref dtype, r, -1, -1);
        }
        /// <summary>
        /// Appends the cell and always returns 1, which the caller adds to its count of cells
        /// written.
        /// </summary>
        private int writeColumn(ref StringBuilder insertStr, string cellText)
        {
            int columnsWritten = 0;

            if ((columnsWritten == 0))
            {
                insertStr.Append(cellText);
                columnsWritten++;
            }
            return columnsWritten;
        }
        /// <summary>
        /// Builds the parenthesised column list in the order writeLine writes values: RowNo or RID,
        /// then the first ColumnTypes.Count() columns by their unbracketed names, then the extra
        /// column. For columns A and B with row numbers it gives (RowNo,A,B).
        /// </summary>
        string getColumnList()
        {
            string rtn = "(";
            // The row number or GUID written first in each row needs its column named too.
            if (options.IncludeRowNumber == RowID.AddRowNumber) { rtn += "RowNo,"; }
            if (options.IncludeRowNumber == RowID.AddRowGUID) { rtn += "RID,"; }
            foreach (DataColumn column in xTs.Columns.Cast<DataColumn>().Take(xTs.ColumnTypes.Count()))
            {
                rtn = rtn + column.ColumnName + ",";
            }
            if (options.AdditionalColumn != null) { rtn += options.AdditionalColumn + ","; }
            // Replaces the trailing comma with the closing parenthesis.
            rtn = rtn.Remove(rtn.Length - 1, 1) + ")";
            return rtn;
        }
        #region "Global stuff"
        /// <summary>
        /// Builds the text that opens the insert section or a batch. MultiInsert writes a batch
        /// comment and a progress message, adds BEGIN TRANSACTION for TSql and unlisted variants,
        /// and ends with INSERT INTO and the table name but no column list. IntoExisting takes its
        /// INSERT from an IntoExisting model, and Standard writes only the transaction opening.
        /// </summary>
        private string globalPrefix(int batchNumber, int totalBatches)
        {
            string startStatement = "";
            if (options.StatementType == SqlStatementType.MultiInsert)
            {
                // 27/03/2013 Support for SqlAnywhere
                switch (xTs.Options.SqlVariant)
                {
                    case SqlVariants.TSql:
                        startStatement += string.Format(@"/* {0} of {1} */", batchNumber, totalBatches);
                        startStatement += string.Format(@"
PRINT 'Batch {0} of {1}'", batchNumber, totalBatches);
                        startStatement += string.Format(@"
BEGIN TRANSACTION 
INSERT INTO {0} ", xTs.TableName);
                        break;
                    // The constructor moves SQLite and Informix off MultiInsert, so these empty
                    // cases apply only if StatementType is changed afterwards.
                    case SqlVariants.SQLite:
                        break;
                    case SqlVariants.Informix:
                        break;
                    case SqlVariants.ANSI:
                        break;
                    case SqlVariants.SqlAnywhere:
                        startStatement += string.Format(@"
/* {0} of {1} */", batchNumber, totalBatches);
                        startStatement += string.Format(@"
Message 'Batch {0} of {1}' to client;"
                        
                        , batchNumber, totalBatches);
                        startStatement += string.Format(@"
	INSERT INTO {0} ", xTs.TableName);
                        break;
                    case SqlVariants.MSAccess:
                        break;
                    default:
                        startStatement += string.Format(@"/* {0} of {1} */", batchNumber, totalBatches);
                        startStatement += string.Format(@"
PRINT 'Batch {0} of {1}'", batchNumber, totalBatches);
                        startStatement += string.Format(@"
BEGIN TRANSACTION 
INSERT INTO {0} ", xTs.TableName);
                        break;
                }
            }
            if (options.StatementType == SqlStatementType.IntoExisting)
            {
                IntoExisting tmpModel = new IntoExisting(xTs.TableName);
                startStatement = "BEGIN TRANSACTION" + Environment.NewLine + tmpModel.InsertStatement;
            }
            if (options.StatementType == SqlStatementType.Standard)
            {
                switch (xTs.Options.SqlVariant)
                {
                    case SqlVariants.TSql:
                        startStatement = "BEGIN TRANSACTION" + Environment.NewLine;
                        break;
                    case SqlVariants.SqlAnywhere:
                        // SqlAnywhere gets only a line break and SQLite gets nothing, so neither
                        // opens a transaction here.
                        startStatement = Environment.NewLine ?? "";
                        break;
                    case SqlVariants.SQLite:
                        break;
                    default:
                        startStatement = "BEGIN TRANSACTION" + Environment.NewLine;
                        break;
                }
            }
            return startStatement;
        }

        /// <summary>
        /// Builds the precision and scale for NUMERIC. Precision starts at 14 and grows with the
        /// number of digits highestValue has beyond 1e9, and with each fractional digit past 2;
        /// the scale is the most fractional digits of highestValue or of any value in column, at
        /// least 2.
        /// </summary>
        private string getColumnScale(decimal highestValue, DataColumn column)
        {
            int precision = 14;
            int digits = 5;
            decimal oneBillion = new Decimal(1000000000);
            if (highestValue > oneBillion)
            {
                decimal quotient = highestValue / oneBillion;
                decimal powerOfTen = 0;
                int i = 1;
                // Counts powers of ten until one reaches highestValue / 1e9, e.g. highestValue =
                // 5e10 gives a quotient of 50, the loop ends with i = 3, and precision becomes 17.
                while (quotient > powerOfTen)
                {
                    powerOfTen = (decimal)(Math.Pow(10, i));
                    i++;
                }
                precision = precision + i;
            }
            decimal wholePart = Math.Floor(highestValue);
            // Fractional digits come from the decimal's text, e.g. 12.345 gives "0.345" and a
            // scale of 3. A whole number gives "0" and the minimum of 2. A value of the column
            // with more fractional digits raises the scale to its count. This depends on the
            // current culture writing '.' as the decimal point.
            digits = Math.Max((highestValue - wholePart).ToString().Replace("0.", string.Empty).Length, 2);
            // Widens the scale to the longest fractional part among the column's values as text.
            // On a table with no rows, Max throws InvalidOperationException.
            digits = Math.Max(digits, xTs.Rows.Cast<DataRow>().Select(r => r[column].ToString()).Max(v => v.Contains(".") ? v.Length - v.IndexOf('.') - 1 : 0));
            // Precision already allows two fractional digits, so only the extra ones are added.
            // For example, 12.345 gives (15, 3), and a whole 5e10 gives (17, 2).
            return string.Format("({0}, {1})", precision + digits - 2, digits);
        }
        #endregion
        #endregion
    }   //End of class definition
}   //End of namespace definition
