/*
 * Holds the settings for turning delimited text into SQL: table name, delimiter, SQL dialect,
 * statement type, batch size, row and column limits, and column-heading handling. The constructor
 * first sets built-in defaults, then overwrites several of them from the application's saved
 * settings, and on any exception resets a few back to defaults. The delimiter is translated both
 * when stored and when read, so callers should go through Delimiter or its array forms rather than
 * the field. GetSqlVariant turns the saved dialect name into the enum value.
 */
using System;

namespace Tab2Sql.Classes
{
    public class Options
    {
        HandlingOfColumnNames columnNameModel;
        bool firstRowIsHeader;
        bool autoDetectDelimiter;
        int autoDetectDelimiterRowLimit;
        OutputTypes outputType;
        ColumnHeadings useColumnHeadings;
        string tableName;
        string delimiter;
        /// <summary>
        /// Defaults to 10,000,000 rows and 1000 columns; both become -1 if reading the saved
        /// settings throws.
        /// </summary>
        int maximumRows;
        int maximumColumns;
        SqlVariants sqlVariant;
        SqlStatementType statementType;
        int batchSize;
        int multiInsertThreshold;
        RowID includeRowNumber;
        bool includeQueryFooter;
        bool addColumnsAddRequired;

        /// <summary>
        /// Defaults are set first so that values the try block never reads keep their built-in
        /// values: maximum rows and columns, first-row header, auto-detect, column-name handling,
        /// output type and AddColumnsAddRequired.
        /// </summary>
        public Options()
        {
            this.tableName = "#foo";
            this.delimiter = "\t";

            this.addColumnsAddRequired = true;
            this.maximumColumns = 1000;
            this.maximumRows = 10000000;
            this.autoDetectDelimiter = true;
            this.batchSize = 500;
            this.firstRowIsHeader = true;
            this.SqlVariant = SqlVariants.TSql;
            this.statementType = SqlStatementType.Standard;
            this.useColumnHeadings = ColumnHeadings.None;
            this.columnNameModel = HandlingOfColumnNames.Standard;
            this.autoDetectDelimiterRowLimit = 500;
            this.outputType = OutputTypes.Default;
            this.multiInsertThreshold = 1000;
            


            // Settings are read one at a time, so if one read throws, the values already assigned
            // keep what was loaded. The catch resets only table name, delimiter, limits, dialect,
            // statement type and headings, so a loaded batch size, for example, stays in place.
            try
            {
                this.statementType = SqlStatementType.Standard;
                this.TableName = Tab2Sql.Properties.Settings.Default.TableName;
                this.batchSize = Tab2Sql.Properties.Settings.Default.BatchSize;
                // This assigns the field directly and bypasses the Delimiter setter's checks and
                // translation. The getter still turns a stored backslash-t text, or a blank value,
                // into a tab.
                this.delimiter = Tab2Sql.Properties.Settings.Default.Delimiter;
                this.includeQueryFooter = Tab2Sql.Properties.Settings.Default.IncludeQueryFooter;
                // The saved name goes through GetSqlVariant, so an unrecognised name gives TSql
                // and a null setting throws into the catch.
                this.sqlVariant = GetSqlVariant(Tab2Sql.Properties.Settings.Default.SqlVariant);
                this.useColumnHeadings = ColumnHeadings.None;
                this.autoDetectDelimiterRowLimit = Tab2Sql.Properties.Settings.Default.AutoDetectDelimiterRowLimit;
                this.multiInsertThreshold = Tab2Sql.Properties.Settings.Default.MultiInsertLimit;

            }
            catch
            {
                this.tableName = "#foo";
                this.delimiter = "\t";
                this.maximumColumns = -1;
                this.maximumRows = -1;
                this.SqlVariant = SqlVariants.TSql;
                this.statementType = SqlStatementType.Standard;
                this.useColumnHeadings = ColumnHeadings.None;
            }
        }

        /// <summary>
        /// Matching ignores case, surrounding whitespace and inner spaces, so "SQL Anywhere" maps
        /// to SqlAnywhere. Any other text, including empty, returns TSql. Throws if variantName
        /// is null.
        /// </summary>
        public SqlVariants GetSqlVariant(string variantName)
        {

            string str = variantName.ToLower().Trim();
            str = str.Replace(" ", string.Empty);

            switch (str)
            {

                case "tsql":
                    {
                        return SqlVariants.TSql;
                    }
                case "sqlanywhere":
                    {
                        return SqlVariants.SqlAnywhere;
                    }
                case "ansi":
                    {
                        return SqlVariants.ANSI;
                    }
                case "informix":
                    {
                        return SqlVariants.Informix;
                    }
                case "msaccess":
                    {
                        return SqlVariants.MSAccess;
                    }
                case "sqlite":
                    {
                        return SqlVariants.SQLite;
                    }


            }
            return SqlVariants.TSql;

        }
        public HandlingOfColumnNames ColumnNameModel
        {
            get
            {
                return this.columnNameModel;
            }
            set
            {
                this.columnNameModel = value;
            }
        }

        public bool FirstRowIsHeader
        {
            get
            {
                return this.firstRowIsHeader;
            }
            set
            {
                this.firstRowIsHeader = value;
            }
        }

        public bool AutoDetectDelimiter
        {
            get
            {
                return this.autoDetectDelimiter;
            }
            set
            {
                this.autoDetectDelimiter = value;
            }

        }

        /// <summary>
        /// Read-only, and set only in the constructor: to 500 or to the saved setting.
        /// </summary>
        public int AutoDetectDelimiterRowLimit
        {
            get
            {
                return this.autoDetectDelimiterRowLimit;
            }
        }

        public OutputTypes OutputType
        {
            get
            {
                return this.outputType;
            }
            set
            {
                this.outputType = value;
            }
        }

        public ColumnHeadings UseColumnHeadings
        {
            get
            {
                return this.useColumnHeadings;
            }
            set
            {
                this.useColumnHeadings = value;
            }
        }

        public string TableName
        {
            get
            {
                return this.tableName;
            }
            set
            {
                this.tableName = value;
            }
        }

        /// <summary>
        /// Same single-element array as DelimiterAsArray(), suitable for string.Split with a string
        /// separator: the escaped pipe is given back as the pipe itself.
        /// </summary>
        public string[] DelimiterAsArray2
        {

            get
            {

                return new string[1] { Delimiter == "\\|" ? "|" : Delimiter };
            }
            
            
        }
        /// <summary>
        /// Returns the same result as DelimiterAsArray2, and a new array is built on each call.
        /// </summary>
        public string[] DelimiterAsArray()
        {

            return DelimiterAsArray2;
        }

        public string Delimiter
        {

            get
            {

                // The stored text is translated on read: backslash-t text becomes a tab,
                // backslash-backslash-pipe becomes backslash-pipe, and a bare pipe is also
                // returned as backslash-pipe.
                string[] r = new string[1] { this.delimiter };

                if (r[0] == "\\t")
                    r[0] = "\t";

                if (r[0] == "\\\\|")
                    r[0] = "\\|";

                if (r[0] == "|")
                    r[0] = "\\|";

                string d = r[0];

                // Empty or whitespace-only text falls back to a tab, so a stored single space, for
                // example, is read as a tab.
                if (d.Length == 0 || d == null || d.Trim().Length==0)
                    d = "\t";


                return d;
            }
            set
            {

                // Only non-blank values other than a single space are accepted, plus a tab itself.
                // Empty or whitespace values are ignored and the previous delimiter stays. A null
                // value throws on Trim.
                if ((value.Trim().Length > 0 && value != " ") || value == "\t")
                {
                    // Escaped text is unescaped when stored. For example, setting backslash-pipe
                    // stores a bare pipe, which the getter then returns as backslash-pipe and
                    // DelimiterAsArray2 returns as a pipe.
                    if (value == "\\t")
                    {
                        this.delimiter = "\t";
                    }
                    else if (value == "\\,")
                    {
                        this.delimiter = ",";
                    }
                    else if (value == "\\|")
                    {
                        this.delimiter = "|";
                    }
                    else this.delimiter = value;
                }
                
            }

            

        }

        public int MaximumRows
        {
            get
            {
                return this.maximumRows;
            }
            set
            {
                this.maximumRows = value;
            }
        }

        public int MaximumColumns
        {
            get
            {
                return this.maximumColumns;
            }
            set
            {
                this.maximumColumns = value;
            }
        }

        public SqlVariants SqlVariant
        {
            get
            {
                return this.sqlVariant;
            }
            set
            {
                this.sqlVariant = value;
            }

        }

        public SqlStatementType StatementType
        {
            get
            {
                return this.statementType;
            }
            set
            {
                this.statementType = value;
            }
        }

        /// <summary>
        /// 500 by default, or the saved BatchSize; no range check is made.
        /// </summary>
        public int BatchSize
        {
            get
            {
                return this.batchSize;
            }
            set
            {
                this.batchSize = value;
            }
        }

        /// <summary>
        /// 1000 by default, replaced by the saved MultiInsertLimit setting when it loads.
        /// </summary>
        public int MultiInsertThreshold
        {
            get
            {
                return this.multiInsertThreshold;
            }
            set
            {
                this.multiInsertThreshold = value;
            }
        }

        /// <summary>
        /// The constructor never assigns this, so it starts at the enum's default value.
        /// </summary>
        public RowID IncludeRowNumber
        {
            get
            {
                return this.includeRowNumber;
            }
            set
            {
                this.includeRowNumber = value;
            }
        }

        /// <summary>
        /// Starts false and becomes true only through the saved settings or this setter.
        /// </summary>
        public bool IncludeQueryFooter
        {
            get
            {
                return this.includeQueryFooter;
            }
            set
            {
                this.includeQueryFooter = value;
            }
        }

        /// <summary>
        /// "Additional Col 1": a column of this name and type after the input's columns, null in
        /// every row; null for none.
        /// </summary>
        public string AdditionalColumn { get; set; }
        /// <summary>
        /// Held as plain text with no check here; it pairs with AdditionalColumn.
        /// </summary>
        public string AdditionalColumnType { get; set; }

        /// <summary>
        /// Starts true, and the constructor's settings block leaves it unchanged.
        /// </summary>
        public bool AddColumnsAddRequired
        {
            get
            {
                return this.addColumnsAddRequired;
            }
            set
            {
                this.addColumnsAddRequired = value;
            }
        }
    }
}
