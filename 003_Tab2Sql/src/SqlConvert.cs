/*
 * Rewrites SQL text from one dialect to another by running an ordered table of case-insensitive
 * regex replacements over it. SqlConvert picks a table in its constructor from the source and
 * destination pair, and Translate applies it and appends the result to endResult. EndResult
 * returns that result, or the error log if a pattern failed. sqlTranslate is a separate fixed
 * pipeline that removes brackets, turns '#' tables into temporary tables and DATETIME into DATE,
 * and writes dates month first.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data.SqlClient;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using DorbeRen;

namespace Tab2Sql
{
    public class SqlConvert
    {
        /// <summary>
        /// Status 0 means every pattern worked so far. Translate sets it to 1 on a failure, and
        /// nothing shown resets it.
        /// </summary>
        Err error;
        SqlVariants Source;
        SqlVariants Destination;
        StringBuilder endResult;
        StringBuilder startStatement;
        /// <summary>
        /// Maps each pattern to its replacement, applied in enumeration order. It stays null when
        /// the constructor meets a pair it has no table for.
        /// </summary>
        System.Collections.Generic.Dictionary<string, string> syntax;

        /// <summary>
        /// After a failed pattern, the getter returns the error log, not the partly translated
        /// text. The setter swaps in a new builder, which Translate then appends to.
        /// </summary>
        public StringBuilder EndResult
        {
            get
            {
                if (error.Status == 0)
                    return endResult;
                else
                    return error.ErrorLog;
            }
            set
            {
                endResult = value;
            }
        }

        /// <summary>
        /// Only five pairs get a table: TSql to MSAccess, SqlAnywhere to TSql, and TSql to
        /// SqlAnywhere, SQLite or Informix. For any other pair, syntax stays null and Translate
        /// throws NullReferenceException. A null sqlStatement throws here when its Length is read.
        /// </summary>
        public SqlConvert(SqlVariants From, SqlVariants To, string sqlStatement)
        {
            error = new Err("SqlConvert");
            Source = From;
            Destination = To;
            startStatement = new StringBuilder(sqlStatement.Length);
            EndResult = new StringBuilder(sqlStatement.Length);
            startStatement.Append(sqlStatement);

            if (From == SqlVariants.TSql && To == SqlVariants.MSAccess)
                syntax = fromTSql2Access();

            if (From == SqlVariants.SqlAnywhere && To == SqlVariants.TSql)
                syntax = fromSqlAnywhere2TSql();

            if (From == SqlVariants.TSql && To == SqlVariants.SqlAnywhere)
                syntax = fromTSql2SqlAnywhere();

            if (From == SqlVariants.TSql && To == SqlVariants.SQLite)
                syntax = fromTSql2SQLite();

            if (From == SqlVariants.TSql && To == SqlVariants.Informix)
                syntax = fromTSql2Informix();
        }

        /// <summary>
        /// Each pattern runs on the output of the ones before it, so the tables depend on
        /// Dictionary enumerating in Add order, which it does in practice when entries are only
        /// added. Without RegexOptions.Singleline, '.' stops at line breaks and ^ matches only the
        /// start of the text. A malformed pattern is logged and skipped, the rest still run, and
        /// the text is appended either way.
        /// </summary>
        public void Translate()
        {
            string tmp = startStatement.ToString();
            string sKey;
            string sVal;
            foreach (KeyValuePair<string, string> kvp in syntax)
            {
                sKey = kvp.Key;
                sVal = kvp.Value;
                try
                {
                    tmp = Regex.Replace(tmp, sKey, sVal, RegexOptions.IgnoreCase);
                }
                catch (ArgumentException e)
                {
                    error.Add(e.ParamName);
                    error.Add(e.Message);
                    error.Status = 1;
                }
            }
            endResult.Append(tmp);
        }
        #region "Syntax tables"
        /// <summary>
        /// Removes TSql-only statements, turns '#' tables into temporary tables and DATETIME into
        /// DATE, and removes brackets. It also adds a FROM on sysmaster:dual before each UNION ALL
        /// that follows a quoted value.
        /// </summary>
        Dictionary<string, string> fromTSql2Informix()
        {
            syntax = new System.Collections.Generic.Dictionary<string, string>();
            syntax.Add(@"SET NOCOUNT (ON|OFF)(;?)", string.Empty);
            syntax.Add(@"FROM #", "FROM  ");
            syntax.Add(@"SET DATEFORMAT DMY(;?)", string.Empty);
            syntax.Add(@"BEGIN TRY(.*)END CATCH", string.Empty);
            syntax.Add(@"BEGIN TRANSACTION", string.Empty);
            syntax.Add(@"COMMIT", string.Empty);
            syntax.Add(@"BEGIN TRY(\s|\n)*DROP TABLE #foo;(\s|\n)*END TRY(\s|\n)*BEGIN CATCH(\s|\n)*PRINT 'Drop failed \(continuing\)';(\s|\n)*END CATCH(\s|\n)*GO", string.Empty);
            syntax.Add(@"BEGIN TRY\s*DROP TABLE #foo;\s*END TRY\s*BEGIN CATCH\s*PRINT 'Drop failed (continuing)';\s*END CATCH", string.Empty);
            syntax.Add(@"if exists(.*)BEGIN(.*)END", string.Empty);
            syntax.Add(@"TOP (\d+) (PERCENT)?", string.Empty);
            syntax.Add(@"INSERT INTO #", "INSERT INTO ");
            syntax.Add(@"CREATE TABLE #", "CREATE TEMP TABLE ");
            syntax.Add(@"DATETIME", "DATE");
            // A GUID holds only hex digits and hyphens, so as a pattern it matches itself. It
            // hides each ');' plus newline plus GO from the 'GO\n' removal below and is turned
            // back into ');\nGO\n' afterwards.
            string guidPlaceholder = Guid.NewGuid().ToString();
            syntax.Add(@"\);\nGO", guidPlaceholder);
            syntax.Add(@"(GO(\s|\n)+GO)+", "\n");
            syntax.Add(@"\[", "");
            syntax.Add(@"'\nUNION ALL", "' FROM sysmaster:dual d1\nUNION ALL");
            syntax.Add(@"\]", "");  //Must come after all occurences of [ ] have been checked.
            syntax.Add(@"GO\n", "\n");
            syntax.Add(guidPlaceholder, ");\nGO\n");
            // Collapses runs of newlines to one, then removes any at the very start.
            syntax.Add(@"\n{2,}", "\n");
            syntax.Add(@"^\n{1,}", string.Empty);
            // A year-month-day date followed by a millisecond time becomes day/month/year, and the
            // time is dropped. A date without that time is left as it is.
            syntax.Add(@"([1][0-9]{3}|[2][0-9]{3})-([1][0-2]|[0][1-9]|[1-9])-([3][0-1]|[2][0-9]|[1][0-9]|[0][1-9]) ([0-2][0-9]:[0-5][0-9]:[0-9][0-9]\.[0-9][0-9][0-9])", @"$3/$2/$1");
            return syntax;
        }
        /// <summary>
        /// Rewrites SqlAnywhere syntax for TSql. Spaced keywords get underscores, LONG types become
        /// (MAX) types, || becomes +, and a one-line if/then/else/endif becomes CASE. Column
        /// comments are commented out, and the DBA owner and IN "SYSTEM" clauses are changed.
        /// </summary>
        Dictionary<string, string> fromSqlAnywhere2TSql()
        {
            syntax = new System.Collections.Generic.Dictionary<string, string>();
            syntax.Add(@"current user", "current_user");
            syntax.Add(@"current timestamp", "current_timestamp");
            syntax.Add(@"long(\s)+varchar", "varchar(max)");
            syntax.Add(@" double ", " real ");
            syntax.Add(@"long(\s)+varbinary", "varbinary(max)");
            // Without Multiline, $ matches only at the end of the text, so this catches an if ...
            // then only on the last line.
            syntax.Add(@"if(.*)then[\s]+$", "if $1 ");
            syntax.Add(@"\|\|", "+");
            syntax.Add(@"if(.*)then(.*)else(.*)endif", @"case when $1 then $2 else $3 end");
            // Runs after the CASE rewrite and removes any endif left over, such as one closing a
            // block that spans lines.
            syntax.Add(@"endif", string.Empty);
            syntax.Add(@"COMMENT ON COLUMN ", "--COMMENT ON COLUMN ");
            syntax.Add(@"""DBA""", @"""DBO""");
            syntax.Add("IN \"SYSTEM\";", string.Empty);
            return syntax;
        }
        /// <summary>
        /// Does the reverse of the SqlAnywhere to TSql rewrites and also removes TSql settings and
        /// TOP 10 PERCENT. It removes the drop-if-exists block for a table named #foo, where '.' in
        /// those two patterns matches any single character.
        /// </summary>
        Dictionary<string, string> fromTSql2SqlAnywhere()
        {
            syntax = new System.Collections.Generic.Dictionary<string, string>();
            syntax.Add(@"current_user", "current user");
            syntax.Add(@"current_timestamp", "current timestamp");
            syntax.Add(@"varchar\(max\)", "long varchar");
            syntax.Add(@" real ", " double ");
            syntax.Add(@"SET NOCOUNT ON;", string.Empty);
            syntax.Add(@"SET NOCOUNT OFF", string.Empty);
            syntax.Add(@"SET DATEFORMAT DMY;", string.Empty);
            syntax.Add(@"SELECT TOP 10 PERCENT", "SELECT ");
            string dropIfExistsTest = @"if.exists.*select.*from.*tempdb.*dbo.*sysobjects.*where.+o.+xtype.*N.tempdb..#foo.\)\)";
            string dropIfExistsBlock = @"BEGIN\n[\s]+BEGIN.TRY\n[\s]+DROP.TABLE.#foo.*\n[\s]+END.TRY\n[\s]+BEGIN.CATCH\n[\s]+PRINT..Drop.Failed.\n[\s]+END.CATCH\nEND\nGO";
            syntax.Add(dropIfExistsTest, string.Empty);
            syntax.Add(dropIfExistsBlock, string.Empty);
            syntax.Add(@"\n{2,}", "\n");
            syntax.Add(@"GO\nGO", "GO\n");
            syntax.Add(@"^[\n\s]+GO[\n\s]+CREATE", "CREATE") ;
            return syntax;
        }
        /// <summary>
        /// Turns backtick-quoted names into double-quoted ones and removes DEFAULT NULL and DEFAULT
        /// NOT NULL; otherwise it follows the SqlAnywhere to TSql rewrites.
        /// </summary>
        Dictionary<string, string> fromMySQL2TSql()
        {
            syntax = new System.Collections.Generic.Dictionary<string, string>();
            syntax.Add("`", "\"");
            syntax.Add(@"current user", "current_user");
            syntax.Add(@"DEFAULT NULL", string.Empty);
            syntax.Add(@"DEFAULT NOT NULL", string.Empty);
            syntax.Add(@"DEFAULT 'current_timestamp'", @"DEFAULT (current_timestamp)");
            syntax.Add(@"current timestamp", "current_timestamp");
            syntax.Add(@"long(\s)+varchar", "varchar(max)");
            syntax.Add(@" double ", " real ");
            syntax.Add(@"long(\s)+varbinary", "varbinary(max)");
            syntax.Add(@"if(.*)then(.*)else(.*)endif", @"case when \1 then \2 else \3 end");
            syntax.Add(@"COMMENT ON COLUMN ", "--COMMENT ON COLUMN ");
            syntax.Add(@"""DBA""", @"""DBO""");
            syntax.Add("IN \"SYSTEM\";", string.Empty);
            return syntax;
        }
        /// <summary>
        /// Starts like the Informix table, but comments out PRINT lines and renames the variant in
        /// the header line. Finally, each run of line breaks, with at most one following whitespace
        /// character, becomes a single Environment.NewLine.
        /// </summary>
        Dictionary<string, string> fromTSql2SQLite()
        {
            syntax = new System.Collections.Generic.Dictionary<string, string>();
            syntax.Add(@"SET NOCOUNT (ON|OFF)(;?)", string.Empty);
            syntax.Add(@"FROM #", "FROM  ");
            syntax.Add(@"SET DATEFORMAT DMY(;?)", string.Empty);
            syntax.Add(@"BEGIN TRY(.*)END CATCH", string.Empty);
            syntax.Add(@"BEGIN TRANSACTION", string.Empty);
            syntax.Add(@"COMMIT", string.Empty);
            syntax.Add(@"BEGIN TRY(\s|\n)*DROP TABLE #foo;(\s|\n)*END TRY(\s|\n)*BEGIN CATCH(\s|\n)*PRINT 'Drop failed \(continuing\)';(\s|\n)*END CATCH(\s|\n)*GO", string.Empty);
            syntax.Add(@"BEGIN TRY\s*DROP TABLE #foo;\s*END TRY\s*BEGIN CATCH\s*PRINT 'Drop failed (continuing)';\s*END CATCH", string.Empty);
            syntax.Add(@"if exists(.*)BEGIN(.*)END", string.Empty);
            syntax.Add(@"TOP (\d+) (PERCENT)?", string.Empty);
            syntax.Add(@"INSERT INTO #", "INSERT INTO ");
            syntax.Add(@"CREATE TABLE #", "CREATE TEMP TABLE ");
            syntax.Add(@"(GO(\s|\n)+GO)+", "\n");
            syntax.Add(@"\[", "");
            syntax.Add(@"\]", "");  //Must come after all occurences of [ ] have been checked.
            syntax.Add(@"PRINT ", "--PRINT");
            syntax.Add(@"GO\n", "\n");
            syntax.Add(@"\n{2,}", "\n");
            // Adds a ';' at the end of a line ending in a letter or digit when a block comment
            // follows, which ends the statement before it.
            syntax.Add(@"([a-zA-Z]|[0-9])\n\/\*", @"$1;" + "\n/*");
            syntax.Add(@"^\n{1,}", string.Empty);
            syntax.Add(@"([1][0-9]{3}|[2][0-9]{3})-([1][0-2]|[0][1-9]|[1-9])-([3][0-1]|[2][0-9]|[1][0-9]|[0][1-9]) ([0-2][0-9]:[0-5][0-9]:[0-9][0-9]\.[0-9][0-9][0-9])", @"$3/$2/$1");
            syntax.Add(@"-- SqlVariant : TSql", "-- SqlVariant : SQLite");
            syntax.Add(@"((\r\n|\n)+\s?)", Environment.NewLine);
            return syntax;
        }
        /// <summary>
        /// Maps bracketed TSql type names to Access types, and removes GO lines, ON [PRIMARY] and
        /// the [dbo]. owner prefix.
        /// </summary>
        Dictionary<string, string> fromTSql2Access()
        {
            syntax = new System.Collections.Generic.Dictionary<string, string>();
            syntax.Add(@"\[char\]\(\d+\)", "TEXT");
            syntax.Add(@"\[varchar\]\(\d+\)", "TEXT");
            syntax.Add(@"\[int\]", "NUMBER");
            syntax.Add(@"\[numeric\]\(\d+,\s\d+\)", "NUMBER");
            syntax.Add(@"\[smallint\]", "NUMBER");
            syntax.Add(@"\[datetime\]", "DATETIME");
            syntax.Add(@"\nGO\s", "\n");
            syntax.Add(@"ON\s\[PRIMARY\]", string.Empty);
            syntax.Add(@"\[dbo\]\.", string.Empty);
            return syntax;
        }
        #endregion

      
    }   // End of class definition

    /// <summary>
    /// A fixed rewrite pipeline that does not use the SqlConvert tables; RemoveTSQL returns the
    /// rewritten text in a new builder.
    /// </summary>
    class sqlTranslate
    {
        public static StringBuilder RemoveTSQL(StringBuilder statements)
        {
            StringBuilder newString = new StringBuilder(statements.Length);
            newString.Append(makeSqlSafe(statements.ToString()));
            return newString;
        }

        /// <summary>
        /// Runs in this order: remove '[', apply the replacements in dataTypes, turn dates with a
        /// millisecond time into month/day/year, and remove ']'. It then merges a ';' that follows
        /// another across whitespace and trims leading whitespace.
        /// </summary>
        private static string makeSqlSafe(string inputString)
        {
            string output = inputString.Replace("[", string.Empty);
            output = dataTypes(output);
            output = changeDateFormats(output, true);
            output = output.Replace("]", string.Empty);
            System.Text.RegularExpressions.Regex reg = new System.Text.RegularExpressions.Regex(@";\s*;");
            output = reg.Replace(output, ";");
            output = output.TrimStart();
            return output;
        }

        /// <summary>
        /// Applies case-sensitive replacements in a fixed order. Singleline lets the TRY/CATCH
        /// pattern span lines, and because it is greedy it removes everything from the first BEGIN
        /// TRY to the last END CATCH. Each pair of newlines becomes one Environment.NewLine in a
        /// single pass, so three newlines in a row leave two line breaks.
        /// </summary>
        private static string dataTypes(string input)
        {
            string pattern = @"CREATE\sTABLE\s#";
            string replaceWith = "CREATE TEMP TABLE ";
            string output = System.Text.RegularExpressions.Regex.Replace(input, pattern, replaceWith);
             pattern = @"DATETIME";
             replaceWith = "DATE";
            output = System.Text.RegularExpressions.Regex.Replace(output, pattern, replaceWith);
            pattern = @"INSERT INTO #";
            replaceWith = "INSERT INTO ";
            output = System.Text.RegularExpressions.Regex.Replace(output, pattern, replaceWith);
            pattern = @"BEGIN TRY(.*)END CATCH";
            replaceWith = string.Empty;
            output = System.Text.RegularExpressions.Regex.Replace(output, pattern, replaceWith, RegexOptions.Singleline);
            pattern = "SET NOCOUNT ON;";
            replaceWith = string.Empty;
            output = System.Text.RegularExpressions.Regex.Replace(output, pattern, replaceWith);
            pattern = "FROM #";
            replaceWith = "FROM  ";
            output = System.Text.RegularExpressions.Regex.Replace(output, pattern, replaceWith);
            pattern = @"TOP \d+";
            replaceWith = string.Empty;
            output = System.Text.RegularExpressions.Regex.Replace(output, pattern, replaceWith);
            pattern = @"\n\n";
            replaceWith = Environment.NewLine;
            output = System.Text.RegularExpressions.Regex.Replace(output, pattern, replaceWith);
            pattern = @"SET DATEFORMAT DMY;";
            replaceWith = string.Empty;
            output = System.Text.RegularExpressions.Regex.Replace(output, pattern, replaceWith);
            return output;
        }

        /// <summary>
        /// Turns year-month-day into month/day/year and leaves any following time in place.
        /// </summary>
        private static string changeDateFormats(string input)
        {
            string pattern = @"([1][0-9]{3}|[2][0-9]{3})-([1][0-2]|[0][1-9]|[1-9])-([3][0-1]|[2][0-9]|[1][0-9]|[0][1-9])";
            string replaceWith = @"$2/$3/$1";
            string output = System.Text.RegularExpressions.Regex.Replace(input, pattern, replaceWith);
            return output;
        }
        /// <summary>
        /// Same rewrite, but only where a millisecond time follows, and that time is dropped.
        /// </summary>
        private static string changeDateFormats(string input, bool EliminateTime)
        {
            string pattern = @"([1][0-9]{3}|[2][0-9]{3})-([1][0-2]|[0][1-9]|[1-9])-([3][0-1]|[2][0-9]|[1][0-9]|[0][1-9]) ([0-2][0-9]:[0-5][0-9]:[0-9][0-9]\.[0-9][0-9][0-9])";
            string replaceWith = @"$2/$3/$1";
            string output = System.Text.RegularExpressions.Regex.Replace(input, pattern, replaceWith);
            return output;
        }
        /// <summary>
        /// Removes each 00:00:00.000 time; as a regex, the '.' in the pattern matches any
        /// character.
        /// </summary>
        private static string eliminateTime(string input)
        {
            string pattern = "00:00:00.000";
            string replaceWith = string.Empty;
            string output = System.Text.RegularExpressions.Regex.Replace(input, pattern, replaceWith);
            return output;
        }
    }   // End of class definition
}
