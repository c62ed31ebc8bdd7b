namespace Tab2Sql.Classes.Core
{
    #region

    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Data;
    using System.Linq;

    using global::Tab2Sql.Classes.Core;

    #endregion

    /// <summary>
    /// The x tab 2 sql.
    /// </summary>
    public class xTab2Sql : DataTable
    {
        #region Fields

        /// <summary>
        /// The dodgy diags.
        /// </summary>
        public Diags dodgyDiags;
        
        /// <summary>
        /// The is processed.
        /// </summary>
        private bool isProcessed;

        /// <summary>
        /// The maximum columns.
        /// </summary>
        private int maximumColumns;

        /// <summary>
        /// The final table.
        /// </summary>
        private DataTable finalTable;

        /// <summary>
        /// The highest.
        /// </summary>
        private Dictionary<string, decimal> highest;

        /// <summary>
        /// The lowest.
        /// </summary>
        private Dictionary<string, decimal> lowest;

        /// <summary>
        /// The longest line.
        /// </summary>
        private Dictionary<string, int> longestLine;

        /// <summary>
        /// The all rows column types.
        /// </summary>
        private ArrayList allRowsColumnTypes;

        /// <summary>
        /// The options.
        /// </summary>
        private Options options;
        
        /// <summary>
        /// The column types.
        /// </summary>
        private Dictionary<string, DataTypes> columnTypes;

        /// <summary>
        /// The best guess column types.
        /// </summary>
        private Dictionary<string, DataTypes> bestGuessColumnTypes;

        /// <summary>
        /// The Lines.
        /// </summary>
        private string[] Lines;

        /// <summary>
        /// The current line number.
        /// </summary>
        private int CurrentLineNumber;
        
        /// <summary>
        /// The table name.
        /// </summary>
        public readonly string TableName;

        #endregion

        #region Public Properties

        /// <summary>
        /// Gets a value indicating whether is processed.
        /// </summary>
        public bool IsProcessed
        {
            get
            {
                return this.isProcessed;
            }
        }

        /// <summary>
        /// Gets the column types.
        /// </summary>
        public DataTypes[] ColumnTypes
        {
            get
            {
                // Order follows the dictionary's enumeration, which for a Dictionary with no
                // removals is insertion order, so entries line up with columns in the order first
                // seen in the data.
                return bestGuessColumnTypes.Values.ToList().ToArray();
            }
        }

        /// <summary>
        /// Gets the highest.
        /// </summary>
        public Decimal[] Highest
        {
            get
            {
                return highest.Values.ToList().ToArray();
            }
        }

        /// <summary>
        /// Gets the lowest.
        /// </summary>
        public Decimal[] Lowest
        {
            get
            {
                // Sized by the current column count, so if the dictionary holds more keys than
                // there are columns (a duplicate-named header column added as name_i still has its
                // own key) the index runs past the end; fewer keys leave trailing zeros.
                var result = new decimal[this.ColumnCount];
                int p = 0;
                string key = "";
                foreach (var element in lowest)
                {
                    key = element.Key;
                    result[p] = lowest[key];
                    p++;
                }

                return result;
            }
        }

        /// <summary>
        /// Gets the longest line.
        /// </summary>
        public int[] LongestLine
        {
            get
            {
                // Same sizing rule as Lowest: one slot per current column, filled in dictionary
                // order, zero where a column never got a value.
                var result = new int[this.ColumnCount];
                int p = 0;
                string key = "";
                foreach (var element in longestLine)
                {
                    key = element.Key;
                    result[p] = longestLine[key];
                    p++;
                }

                return result;
            }
        }

        /// <summary>
        /// Gets the row count.
        /// </summary>
        public int RowCount
        {
            get
            {
                return this.Rows.Count;
            }
        }

        /// <summary>
        /// Gets the column count.
        /// </summary>
        public int ColumnCount
        {
            get
            {
                return this.Columns.Count;
            }
        }

        /// <summary>
        /// Gets the input columns count.
        /// </summary>
        public int InputColumnsCount
        {
            get
            {
                int mostSoFar = 0;
                int current = 0;

                // The widest line decides the column count; empty fields count, so "a\t\tb" is 3.
                for (int i = 0; i < this.InputLineCount; i++)
                {
                    // Recomputed on every call, splitting every line each time, so callers that
                    // read this in a loop pay for a full pass each time.
                    string[] data = Lines[i].Split(this.Delimiter, StringSplitOptions.None);

                    current = data.Count();

                    if (current > mostSoFar)
                    {
                        mostSoFar = current;
                    }
                }

                return mostSoFar;
            }
        }

        /// <summary>
        /// Gets the input line count.
        /// </summary>
        public int InputLineCount
        {
            get
            {
                return Lines.Count();
            }
        }

        // THis points at the current line that we are dealing with
        /// <summary>
        /// Gets the current line.
        /// </summary>
        private string CurrentLine
        {
            get
            {
                return this.Lines[this.CurrentLineNumber];
            }
        }

        /// <summary>
        /// Gets the options.
        /// </summary>
        public Options Options
        {
            get
            {
                return options;
            }
        }

        /// <summary>
        /// Gets the delimiter.
        /// </summary>
        internal string[] Delimiter
        {
            get
            {
                var seps = new string[1];
                seps[0] = options.Delimiter;

                // The options can hold the escaped forms typed by a user; these two are turned
                // into the literal tab and pipe characters before splitting.
                if (seps[0] == @"\t")
                {
                    seps[0] = "\t";
                }

                if (seps[0] == @"\|")
                {
                    seps[0] = "|";
                }

                // The fixed-width pattern matches no literal text; initStats has put the global
                // separator in place of each of its runs of whitespace.
                if (seps[0] == PrepareText.FixedWidthDelimiter)
                {
                    seps[0] = GlobalSeparator;
                }

                return seps;
            }
        }

        // This points to the output : could be the progressively built table
        // or the final table
        /// <summary>
        /// Gets the our data table.
        /// </summary>
        public DataTable OurDataTable
        {
            get
            {
                // A final table with no rows is treated as not ready, so an input that yields only
                // headers returns this working table instead.
                if (finalTable != null && finalTable.Rows.Count > 0)
                {
                    return finalTable;
                }

                return this;
            }
        }

        #endregion

        #region Fields

        /// <summary>
        /// The global separator.
        /// </summary>
        private readonly string GlobalSeparator = PrepareText.GlobalDelimiter;
        #endregion

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="xTab2Sql"/> class.
        /// </summary>
        /// <param name="startText">
        /// The start text.
        /// </param>
        /// <param name="myOptions">
        /// The my options.
        /// </param>
        public xTab2Sql(string startText, Options myOptions)
        {
            this.isProcessed = false;
            finalTable = new DataTable();
            this.options = myOptions;
            this.TableName = options.TableName;
            this.maximumColumns = options.MaximumColumns;

            // Names shorter than two characters fall back to a temp-table name; this only works
            // because readonly fields may be reassigned inside a constructor.
            if (TableName.Length < 2)
            {
                TableName = "#foo";
            }

            initStats(startText);
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="xTab2Sql"/> class.
        /// </summary>
        /// <param name="startText">
        /// The start text.
        /// </param>
        public xTab2Sql(string startText)
        {
            this.isProcessed = false;
            finalTable = new DataTable();
            options = new Options();
            this.TableName = options.TableName;
            this.maximumColumns = options.MaximumColumns;
            initStats(startText);
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="xTab2Sql"/> class.
        /// </summary>
        /// <param name="startText">
        /// The start text.
        /// </param>
        /// <param name="csvMode">
        /// The csv mode.
        /// </param>
        public xTab2Sql(string startText, bool csvMode)
        {
            // In CSV mode the table is parsed up front and marked processed; the working table
            // itself gets no columns or rows, so OurDataTable only differs from it when the parse
            // produced rows.
            this.isProcessed = true;
            var csvParser = new CSVtoDataTable();
            options = new Options();
            finalTable = csvParser.ParseCSV(startText);
            finalTable.TableName = options.TableName;
            initStats(startText);
        }

        #endregion

        #region Methods

        /// <summary>
        /// The process.
        /// </summary>
        public void Process()
        {
            DataTypes currentDType = DataTypes.unknown;

            columnTypes = new Dictionary<string, DataTypes>();

            // Column count comes from the widest line, empty fields included.
            int deterimenedActualColumns = this.InputColumnsCount;
            if (options.FirstRowIsHeader)
            {
                // Line 0 supplies headings here, so the loop below does not import it.
                this.createColumns(deterimenedActualColumns, this.Lines[0]);
            }
            else
            {
                this.createColumns(deterimenedActualColumns);
                // Without a header line 0 is data, so the loop below starts there.
                this.CurrentLineNumber = -1;
            }

            // BeginLoadData turns off notifications, index upkeep and constraints while rows are
            // added; AcceptChanges below leaves every row Unchanged before copying.
            this.BeginLoadData();

            while (DoNext())
            {
                // Blank lines (including a trailing empty line after the final newline) are
                // skipped rather than turned into all-null rows.
                if ((CurrentLineNumber != 0 || !options.FirstRowIsHeader) && Lines[CurrentLineNumber].Trim().Length != 0)
                {
                    var row = this.NewRow();

                    string[] cols = getFields(Lines[CurrentLineNumber], Delimiter, deterimenedActualColumns);
                    int c = 0;

                    foreach (DataColumn column in Columns)
                    {
                        // Fields past maximumColumns, or past the fields the line actually has,
                        // leave those columns unset (null in the row) and add no statistics for
                        // them.
                        if (c < Math.Min(cols.Count(), maximumColumns))
                        {
                            string colValue = cols[c].Trim();
                            currentDType = DTypes.GuessMyType(colValue);

                            // Scientific values are expanded into plain decimal text first so that
                            // later decimal conversion and type guessing treat them as numeric.
                            if (currentDType == DataTypes.numericScientific)
                            {
                                colValue = DorbeRen.DText.ConvertScientificNotationToDouble(colValue);

                                currentDType = DataTypes.numeric;
                            }

                            if (currentDType == DataTypes.integer || currentDType == DataTypes.numeric
                                || currentDType == DataTypes.bigint || currentDType == DataTypes.percentage)
                            {
                                // A percentage is the number over 100: "45%" gives "0.45", "4.5%"
                                // gives "0.045".
                                if (colValue.Contains("%"))
                                {
                                    colValue = (decimal.Parse(colValue.Replace("%", ""), System.Globalization.NumberStyles.Any) * 0.01m).ToString();
                                }

                                // Brackets mark an accounting negative, so "(12)" is stored as -12.
                                if (colValue.Contains("("))
                                {
                                    colValue = colValue.Replace("(", "-");
                                }

                                if (colValue.Contains(")"))
                                {
                                    colValue = colValue.Replace(")", "");
                                }
                            }

                            // The first value seen seeds the best guess; updateStatistics then
                            // folds each later value in through chooseDataType.
                            if (!bestGuessColumnTypes.ContainsKey(column.ColumnName))
                            {
                                bestGuessColumnTypes.Add(column.ColumnName, currentDType);
                            }

                            // columnTypes holds the types for this row only; it is stored in
                            // allRowsColumnTypes and replaced after each row.
                            if (!columnTypes.ContainsKey(column.ColumnName))
                            {
                                columnTypes.Add(column.ColumnName, currentDType);
                            }

                            colValue = DorbeRen.DText.CleanValue(DTypes.translateDTypes(currentDType), colValue);

                            // Empty cleaned text is stored as DBNull so typed columns in the final
                            // table can import it.
                            if (colValue.Length == 0)
                            {
                                row[column] = DBNull.Value;
                            }
                            else
                            {
                                row[column] = colValue;
                            }

                            this.updateStatistics(currentDType, colValue, column.ColumnName);
                        }

                        c++;
                    }

                    // Must be added before the field is replaced below, since the list keeps a
                    // reference to this row's dictionary.
                    allRowsColumnTypes.Add(columnTypes);
                    this.Rows.Add(row);
                    this.columnTypes = new Dictionary<string, DataTypes>();
                }
            }

            this.AcceptChanges();

            dodgyDiags.AddNote("Almost the end of the Process step.");

            // Builds the typed copy from this table; must run after all rows are loaded because
            // column types are only final once every value has been seen.
            this.dataTable2Final();

            dodgyDiags.AddNote("End of Data2Table2Final Stuff");

            this.isProcessed = true;
        }

        /// <summary>
        /// The get fields.
        /// </summary>
        /// <param name="lineOfText">
        /// The line of text.
        /// </param>
        /// <param name="Delimiter">
        /// The Delimiter.
        /// </param>
        /// <param name="currentColumnCount">
        /// The current column count.
        /// </param>
        /// <returns>
        /// The <see cref="string[]"/>.
        /// </returns>
        private string[] getFields(string lineOfText, string[] Delimiter, int currentColumnCount)
        {
            var parsedFields = new ArrayList();
            string[] fields;
            int fieldCount = 0;
            string thisField = "";
            // The comma branch parses the lineOfText argument, while the other branch splits the
            // current line from Lines; both are the same string only because Process passes
            // Lines[CurrentLineNumber].
            string this_line = this.Lines[CurrentLineNumber];

            if (Delimiter[0] == @",")
            {
                // A field starts the line or follows a comma, and is either a run, maybe empty, of
                // characters with no quote, comma or line break, or a quoted run where "" stands
                // for one quote; each must end at a comma or end of line.
                var regexObj =
                    new System.Text.RegularExpressions.Regex(
                        "(?<=^|,)((?<field>[^\",\\r\\n]*)|\"(?<field>([^\"]|\"\")+)\")(,|$)");
                var matchResults = regexObj.Matches(lineOfText);
                foreach (System.Text.RegularExpressions.Match match in matchResults)
                {
                    thisField = match.Result("${field}").Replace("\"\"", "\"");
                    parsedFields.Add(thisField);
                    fieldCount++;
                }

                // Short CSV lines are padded with empty strings up to the expected column count so
                // callers can index every column.
                if (fieldCount < currentColumnCount)
                {
                    for (int i = fieldCount; i < currentColumnCount; i++)
                    {
                        parsedFields.Add(string.Empty);
                    }
                }

                fields = parsedFields.ToArray(typeof(string)) as string[];
            }
            else
            {
                // non - csv
                fields = this_line.Split(Delimiter, StringSplitOptions.None);
            }

            return fields;
        }

        /// <summary>
        /// The init stats.
        /// </summary>
        /// <param name="startText">
        /// The start text.
        /// </param>
        private void initStats(string startText)
        {
            this.bestGuessColumnTypes = new Dictionary<string, DataTypes>();
            this.columnTypes = new Dictionary<string, DataTypes>();

            this.allRowsColumnTypes = new ArrayList();
            this.highest = new Dictionary<string, decimal>();
            this.lowest = new Dictionary<string, decimal>();
            this.longestLine = new Dictionary<string, int>();

            this.CurrentLineNumber = 0;
            // Split only on line feed, so text with Windows line endings keeps a trailing carriage
            // return on each line; fields are trimmed later and blank-line checks use Trim.
            this.Lines = startText.Split('\n');
            if (options.Delimiter == PrepareText.FixedWidthDelimiter)
            {
                this.Lines = this.Lines.Select(line => System.Text.RegularExpressions.Regex.Replace(line, options.Delimiter, GlobalSeparator)).ToArray();
            }
            this.dodgyDiags = new Diags();
            this.dodgyDiags.AddNote("Constructor for xTab2Sql has fired.");
        }

        /// <summary>
        /// The create columns.
        /// </summary>
        /// <param name="ColCount">
        /// The col count.
        /// </param>
        /// <param name="headerLine">
        /// The header line.
        /// </param>
        private void createColumns(int ColCount, string headerLine)
        {
            string columnName = "";
            string[] Headings = headerLine.Split(this.Delimiter, StringSplitOptions.None);

            for (int i = 0; i < Headings.Length; i++)
            {
                // A heading that repeats an existing column name gets its index appended, for
                // example a second "Name" at position 3 becomes "Name_3".
                columnName = tsvHelper.columnNameAdjustment(Headings[i], options.ColumnNameModel);
                try
                {
                    if (!Columns.Contains(columnName))
                    {
                        Columns.Add(columnName);
                    }
                    else
                    {
                        Columns.Add(columnName + string.Format("_{0}", i));
                    }
                }
                catch (Exception e)
                {
                    Console.WriteLine(e.Message);
                }
            }

            // Unless extra columns are allowed, reads are capped at the widest line's field count.
            if (!options.AddColumnsAddRequired)
            {
                maximumColumns = ColCount;
            }
        }

        /// <summary>
        /// The create columns.
        /// </summary>
        /// <param name="ColCount">
        /// The col count.
        /// </param>
        private void createColumns(int ColCount)
        {
            for (int j = 0; j < ColCount; j++)
            {
                this.Columns.Add("Column" + j.ToString());
            }
        }

        /// <summary>
        /// The do next.
        /// </summary>
        /// <returns>
        /// The <see cref="bool"/>.
        /// </returns>
        private bool DoNext()
        {
            // Advances before the first row is read, so line 0 is visited by the Process loop only
            // when it starts from -1 (no header row).
            if (InputLineCount > this.CurrentLineNumber + 1)
            {
                this.CurrentLineNumber++;
                return true;
            }

            return false;
        }

        /// <summary>
        /// The update statistics.
        /// </summary>
        /// <param name="currentDType">
        /// The current d type.
        /// </param>
        /// <param name="colValue">
        /// The col value.
        /// </param>
        /// <param name="colName">
        /// The col name.
        /// </param>
        private void updateStatistics(DataTypes currentDType, string colValue, string colName)
        {
            if (currentDType == DataTypes.integer || currentDType == DataTypes.numeric)
            {
                // Treats a value as text when it holds two or more hyphens: "1-2-3" loses two
                // characters and so counts as varchar, while "-5" stays numeric.
                if (colValue.Replace("-", "").Length < (colValue.Length - 1))
                {
                    currentDType = DataTypes.varchar;
                }
            }

            if (currentDType == DataTypes.integer || currentDType == DataTypes.numeric
                || currentDType == DataTypes.bigint || currentDType == DataTypes.percentage)
            {
                // Same percent and parenthesis cleanup as in Process, so the number used for
                // highest and lowest matches what was stored.
                if (colValue.Contains("%"))
                {
                    colValue = (decimal.Parse(colValue.Replace("%", ""), System.Globalization.NumberStyles.Any) * 0.01m).ToString();
                }

                if (colValue.Contains("("))
                {
                    colValue = colValue.Replace("(", "-");
                }

                if (colValue.Contains(")"))
                {
                    colValue = colValue.Replace(")", "");
                }

                // NOW THE STATISTICS STUFF
                // For Numeric we need largest and longest
                if (this.highest.ContainsKey(colName))
                {
                    try
                    {
                        // A value that does not parse as decimal keeps the previous maximum; only
                        // FormatException is caught, so overflow still throws.
                        this.highest[colName] = Math.Max(this.highest[colName], Convert.ToDecimal(colValue));
                    }
                    catch (FormatException ee)
                    {
                        Console.WriteLine(ee.Message);
                        this.highest[colName] = this.highest[colName];
                    }
                }
                else
                {
                    // The first value for a column is converted without a catch, so an unparseable
                    // first value throws out of Process.
                    this.highest.Add(colName, Convert.ToDecimal(colValue));
                }

                if (this.lowest.ContainsKey(colName))
                {
                    try
                    {
                        this.lowest[colName] = Math.Min(this.lowest[colName], Convert.ToDecimal(colValue));
                    }
                    catch (FormatException ee)
                    {
                        Console.WriteLine(ee.Message);
                        this.lowest[colName] = this.lowest[colName];
                    }
                }
                else
                {
                    this.lowest.Add(colName, Convert.ToDecimal(colValue));
                }
            }
            else
            {
                // Non-numeric columns still get zero entries so Highest and Lowest have a slot for
                // every column.
                if (!this.highest.ContainsKey(colName))
                {
                    this.highest.Add(colName, 0);
                }

                if (!this.lowest.ContainsKey(colName))
                {
                    this.lowest.Add(colName, 0);
                }
            }

            if (this.longestLine.ContainsKey(colName))
            {
                // Length is measured on the cleaned value, so "(12%)" counts as 5 characters
                // ("-0.12").
                this.longestLine[colName] = Math.Max(colValue.Trim().Length, this.longestLine[colName]);
            }
            else
            {
                this.longestLine.Add(colName, colValue.Trim().Length);
            }

            if (this.bestGuessColumnTypes.ContainsKey(colName))
            {
                // chooseDataType merges this value's type with the running guess to widen the
                // column type as needed.
                this.bestGuessColumnTypes[colName] = DTypes.chooseDataType(currentDType, this.bestGuessColumnTypes[colName]);
            }
            else
            {
                this.bestGuessColumnTypes.Add(colName, currentDType);
            }
        }

        /// <summary>
        /// The data table 2 final.
        /// </summary>
        private void dataTable2Final()
        {
            var badones = new ArrayList();
            this.finalTable = new DataTable(this.TableName);
            Type t;
            string c;

            foreach (DataColumn dc in Columns)
            {
                if (bestGuessColumnTypes.ContainsKey(dc.ColumnName))
                {
                    t = DTypes.translateSqlType(bestGuessColumnTypes[dc.ColumnName]);

                    if (!finalTable.Columns.Contains(dc.ColumnName))
                    {
                        // Text or null columns whose longest value is zero characters held
                        // nothing, so they are dropped from the final table and from all
                        // statistics.
                        if (this.bestGuessColumnTypes[dc.ColumnName] == DataTypes.varchar
                            || this.bestGuessColumnTypes[dc.ColumnName] == DataTypes.NULL)
                        {
                            if (this.longestLine[dc.ColumnName] == 0)
                            {
                                c = dc.ColumnName;
                                badones.Add(c);
                                continue;
                            }
                        }

                        // Each column gets the translated CLR type and allows nulls so empty cells
                        // import.
                        finalTable.Columns.Add(dc.ColumnName, t);
                        finalTable.Columns[dc.ColumnName].AllowDBNull = true;
                    }
                }
            }

            string bad;

            foreach (object o in badones)
            {
                bad = o.ToString();
                try
                {
                    this.removeColumn(bad);
                }
                catch (Exception ex)
                {
                    this.dodgyDiags.AddNote(ex.Message);
                }
            }

            finalTable.AcceptChanges();
            finalTable.BeginLoadData();

            foreach (DataRow dr in Rows)
            {
                // A row whose value cannot be converted to its column's type is left out of the
                // final table, with a note saying why.
                try
                {
                    finalTable.ImportRow(dr);
                }
                catch (Exception ex)
                {
                    this.dodgyDiags.AddNote(ex.Message);
                }
            }

            finalTable.AcceptChanges();
            finalTable.EndLoadData();
        }

        /// <summary>
        /// The remove column.
        /// </summary>
        /// <param name="columnName">
        /// The column name.
        /// </param>
        private void removeColumn(string columnName)
        {
            this.Columns.Remove(columnName);
            this.bestGuessColumnTypes.Remove(columnName);
            this.highest.Remove(columnName);
            this.lowest.Remove(columnName);
            this.longestLine.Remove(columnName);
        }

        /// <summary>
        /// The to string.
        /// </summary>
        /// <returns>
        /// The <see cref="string"/>.
        /// </returns>
        public override string ToString()
        {
            // Throws when the table has no columns; rows are ordered by the first column's text.
            string sortBy = this.Columns[0].ColumnName;

            return
                DorbeRen.DText.ObjectToString.DataTableToString(
                    this.Select("1=1", sortBy + " ASC"),
                    "\t");
        }

        /// <summary>
        /// The add special rows.
        /// </summary>
        /// <param name="numberOfSpecialRows">
        /// The number of special rows.
        /// </param>
        private void addSpecialRows(int numberOfSpecialRows)
        {
            // Each special row holds the type names guessed for one input row, in the same row
            // order.
            if (numberOfSpecialRows == 0)
            {
                return;
            }

            var specialRows = this.getSpecialDataTypeRows(numberOfSpecialRows);

            foreach (DataRow specialRow in specialRows)
            {
                this.Rows.Add(specialRow);
            }

            this.AcceptChanges();
        }

        /// <summary>
        /// The get special data type rows.
        /// </summary>
        /// <param name="howManyRows">
        /// The how many rows.
        /// </param>
        /// <returns>
        /// The <see cref="DataRow[]"/>.
        /// </returns>
        private DataRow[] getSpecialDataTypeRows(int howManyRows)
        {
            // Capped at the row count so no more type rows are built than there are data rows.
            howManyRows = Math.Min(this.RowCount, howManyRows);
            var myNewRows = new DataRow[howManyRows];
            DataRow specialRow;

            for (int i = 0; howManyRows > i; i++)
            {
                specialRow = this.NewRow();
                {
                    // The check uses >=, so when i equals the list count the index read throws.
                    if (allRowsColumnTypes.Count >= i)
                    {
                        columnTypes = allRowsColumnTypes[i] as Dictionary<string, DataTypes>;
                    }

                    foreach (string key in columnTypes.Keys)
                    {
                        specialRow[key] = columnTypes[key].ToString();
                    }

                    specialRow.AcceptChanges();
                    myNewRows[i] = specialRow;
                }
            }

            return myNewRows;
        }
        #endregion
        #region Destructors

        /// <summary>
        /// The dispose.
        /// </summary>
        /// <param name="disposing">
        /// The disposing.
        /// </param>
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Clears all rows before releasing the base table.
                Clear();
                base.Dispose();
            }
        }

        /// <summary>
        /// The dispose.
        /// </summary>
        public void Dispose()
        {
            this.Dispose(true);
            // Take yourself off the Finalization queue 
            GC.SuppressFinalize(this);
        }
        #endregion
    }
}
