using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data;
using System.Data.SQLite;
using System.IO;
namespace Tab2Sql.Classes.db
{
    using DorbeRen;
    /// <summary>
    /// The database for historical sql we have enterd as well as files we have opened.
    /// Very Useful
    /// </summary>
    class historyDB
    {
        #region Fields
        sqliteDB sdb;
        public int InternalCounter;
        public string LastStatement;
        string CreateFileLogStatement = "CREATE  TABLE \"fileLog\" (\"id\" INTEGER PRIMARY KEY  AUTOINCREMENT  NOT NULL , \"filePath\" VARCHAR(255), \"LMD\" DATETIME NOT NULL  DEFAULT CURRENT_TIMESTAMP, \"NRows\" INTEGER NOT NULL  DEFAULT 0, \"Comment\" TEXT)";
        string CreateCommandLogStatement = @"CREATE  TABLE  IF NOT EXISTS ""commandLog"" (""ID"" INTEGER PRIMARY KEY  AUTOINCREMENT  NOT NULL , ""LMD"" DATETIME NOT NULL  DEFAULT CURRENT_TIMESTAMP, ""Statement"" VARCHAR, ""RetainCode"" INTEGER NOT NULL  DEFAULT 1, ""Checksum"" VARCHAR NOT NULL  DEFAULT '-1')";
        string CreateCommandBody = "CREATE TABLE  IF NOT EXISTS \"commandBody\" (\"ID\" INTEGER PRIMARY KEY  AUTOINCREMENT  NOT NULL , \"CommandID\" INTEGER NOT NULL , \"SequenceID\" INTEGER NOT NULL , \"CommandText\" TEXT)";
        string CreateHistoryView = "CREATE VIEW IF NOT EXISTS \"vHistory\" AS SELECT * FROM \"commandLog\"";
        int commandLogSize;
        #endregion
        #region .ctor

        public historyDB()
        {

            this.InternalCounter = 0;

            // A configured path shorter than three characters, including an empty one, counts as
            // unset.
            string dataDir = Tab2Sql.Properties.Settings.Default.historyDBPath;
            if (dataDir.Length < 3)
            {
                // The fallback file sits in the current working directory, so which history file
                // is opened depends on where the program was started from.
                dataDir = Path.Combine(Environment.CurrentDirectory, "historyDB.sqlite");
            }

            sdb = new sqliteDB(dataDir);

            // Each table is created only when missing, so an existing history file keeps its rows
            // across runs.
            if (!sdb.Exists("fileLog"))
            {
                // This statement has no IF NOT EXISTS clause, so the Exists check above is what
                // stops it failing on a second run.
                sdb.ExecuteScalar(this.CreateFileLogStatement);
            }
            if (!sdb.Exists("commandLog"))
            {
                sdb.ExecuteScalar(this.CreateCommandLogStatement);
            }
            if (!sdb.Exists("commandBody"))
            {
                sdb.ExecuteScalar(CreateCommandBody);
            }
            // Exists sees tables only, so the view relies on its IF NOT EXISTS.
            sdb.ExecuteScalar(CreateHistoryView);
            // -1 means the size has not been read yet; StatementLoad refreshes it the first time
            // it needs to.
            this.commandLogSize = -1;
        } 
        #endregion
        #region Properties
        public int CommandLogSize
        {
            get
            {
                return commandLogSize;
            }
        }
        #endregion
        #region enumerationds
        /// <summary>
        /// Used to store the enums of the Systems commands
        /// </summary>
        private enum historyCommands
        {
            viewHistory,
            clearScreen,
            viewSchema,
            viewFullSchema,
            saveLog,
            deleteDuplicates,
            help

        }
        /// <summary>
        /// What type of Db Statement are we dealing with
        /// </summary>
        public enum statementClass
        {
            Unknown,
            Select,
            NonSelect
        }
        public enum Direction
        {
            Previous,
            Next
        } 
        #endregion

        #region Methods
        /// <summary>
        /// Add an entry to the files database.
        /// </summary>
        /// <param name="fileName"></param>
        /// <returns></returns>
        public int AddFileEntry(string fileName)
        {
            int i = 0;
            string comment = @"NoComment";
            // Single quotes are doubled so the path stays inside its SQL string literal; a null
            // path is stored as an empty string.
            string q = string.Format("insert into fileLog ( filePath,nRows, comment) VALUES ('{0}', {1},'{2}');", (fileName ?? string.Empty).Replace("'", "''"), i, comment);
            i = sdb.ExecuteSql(q);

            return i;
        }
        /// <summary>
        /// Called when we have asked to see the log of what files have been opened.
        /// </summary>
        /// <returns></returns>
        public string ReadFileEntries()
        {

            string s = "SELECT * FROM fileLog";
            return sdb.RenderAsTextSql(s);
        }
        /// <summary>
        /// In its shortform is way too complex...
        /// </summary>
        /// <param name="SqlStatement"></param>
        /// <returns></returns>
        public string Adhoc(string SqlStatement)
        {
            string s = "";
            // System words such as "history" or "cls" are routed to doSpecial and never reach the
            // database engine.
            if (!checkSpecial(SqlStatement))
            {


                statementClass theClass = this.getStatementClass(SqlStatement);
                // Unknown statements are run as queries, so anything that is not update, delete or
                // insert comes back as rendered text.
                if (theClass == statementClass.Select || theClass == statementClass.Unknown)
                {
                    s = sdb.RenderAsTextSql(SqlStatement);
                }
                else if (theClass == statementClass.NonSelect)
                {
                    s = string.Format("\n{0} row(s) affected.\n", sdb.ExecuteSql(SqlStatement));
                }
                // Only statements that returned more than one row, or that begin with "create",
                // are saved to the command log.
                if (sdb.LastRowCount > 1 || SqlStatement.ToLower().StartsWith("create"))
                {
                    AddStatement(SqlStatement, true);
                }
                return s;
            }
            else
            {
                return doSpecial(SqlStatement);
            }
        }

        /// <summary>
        /// Works out what kind of statement it is 
        /// </summary>
        /// <param name="SqlStatement"></param>
        /// <returns></returns>
        private statementClass getStatementClass(string SqlStatement)
        {
            // Matching is by leading keyword only, case-insensitive after trimming; a statement
            // that starts with a comment or "with" is classed as Unknown.
            string s = SqlStatement.ToLower().Trim();


            if (s.StartsWith("select"))
            {
                return statementClass.Select;
            }
            else if (s.StartsWith("update") || s.StartsWith("delete") || s.StartsWith("insert"))
            {
                return statementClass.NonSelect;
            }
            else
            {
                return statementClass.Unknown;
            }
        }
        /// <summary>
        /// This will create the coll;ection of the inhouse commands
        /// Used to return help and also to work out whether the code instigated by the user is special, or just Sql for the Db engine to parse
        /// </summary>
        /// <returns></returns>
        private Dictionary<string, historyCommands> getSystemCommands()
        {
            return new Dictionary<string, historyCommands>() { 
                                                            {"history",historyCommands.viewHistory},
                                                            {"cls",historyCommands.clearScreen},
                                                            {"schema",historyCommands.viewSchema},
                                                            {"fullschema",historyCommands.viewFullSchema},
                                                            {"save",historyCommands.saveLog},
                                                            {"deletedupes",historyCommands.deleteDuplicates},
                                                            {"help",historyCommands.help}
                                                        };

        }
        /// <summary>
        /// Get max of ID field from commandlog
        /// </summary>
        private void refreshLogSize()
        {
            // Stored as the row count minus one, so it is the highest zero-based offset usable in
            // LIMIT; with 5 rows it is 4.
            commandLogSize = sdb.GetRowCount("commandLog") - 1;
        }
        /// <summary>
        /// Accesor for the prvate method getSystemCommands
        /// </summary>
        private Dictionary<string, historyCommands> SystemCommands
        {
            get
            {
                // A new dictionary is built on each access.
                return this.getSystemCommands();
            }
        }

        private bool checkSpecial(string SqlStatement)
        {
            string s = SqlStatement.ToLower().Trim();

            // Matching needs the whole trimmed, lower-cased input to equal a key, so "history 10"
            // is passed on as SQL.
            if (this.SystemCommands.Keys.Contains(s))
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// The router for calling the internal commands
        /// </summary>
        /// <param name="input"></param>
        /// <returns></returns>
        private string doSpecial(string input)
        {
            input = input.ToLower().Trim();
            historyCommands command;
            bool found = this.SystemCommands.TryGetValue(input, out command);
            if (found)
            {
                switch (command)
                {
                    case historyCommands.viewHistory:
                        //return display of history
                        return viewHistory();

                    case historyCommands.saveLog:
                        return saveLog();
                    case historyCommands.clearScreen:
                        // "CLS" is returned as a marker for the caller to clear its display, not
                        // as text to show.
                        return "CLS";
                    case historyCommands.viewSchema:
                        return viewSchema(false);
                    case historyCommands.viewFullSchema:
                        return viewSchema(true);
                    case historyCommands.deleteDuplicates:
                        return deleteDuplicates();
                    case historyCommands.help:
                        return showHelp();
                    default:
                        return string.Empty;

                }
            }
            else
            {
                return string.Empty;
            }
        }
        /// <summary>
        /// Show what system commands are available
        /// </summary>
        /// <returns></returns>
        private string showHelp()
        {
            StringBuilder sb = new StringBuilder();
            foreach (KeyValuePair<string, historyCommands> kvp in SystemCommands)
            {
                sb.AppendFormat("{0} - {1}\n", kvp.Key, kvp.Value);
            }
            return sb.ToString();
        }
        /// <summary>
        /// Used if we want to save the command history as text
        /// </summary>
        /// <returns></returns>
        private string saveLog()
        {
            string s = "SELECT * FROM commandLog";
            DataTable dtOut = sdb.RenderSql(s);
            string stringTable = DText.ObjectToString.DataTableToString(dtOut);
            string fileName = DFile.uniqueFileName(".txt", "commandLog", true);

            DFile.WriteToFile(fileName, stringTable);
            return fileName;

        }
        /// <summary>
        /// Remove anything that is in  the commandlog twice, and other dupilcates.
        /// </summary>
        /// <returns></returns>
        private string deleteDuplicates()
        {
            // For each statement logged more than once, every row but the one with the lowest id
            // is deleted.
            string query = @"delete from commandlog where id in ( select v.id from 
                                                (
                                                select 
                                                        statement,
                                                        min(id) as first_occurs,
                                                        max(id) as last_occurs
                                                    from vHistory
                                                group by statement
                                                having count(*) >1
                                                    ) d1 join vHistory v on v.statement = d1.statement
                                                    where v.id<>d1.first_occurs
                                                )";
            int nRows = sdb.ExecuteSql(query);

            return string.Format("\n{0} row(s) affected.\n", nRows);
        }
        /// <summary>
        /// Build and return the schema of the Sqlite database
        /// </summary>
        /// <param name="showFull"></param>
        /// <returns></returns>
        private string viewSchema(bool showFull)
        {
            return sdb.DisplaySchema(showFull);
        }
        /// <summary>
        /// What the user has typed gets stored in an SqlLite database.
        /// Using the follwing syntax 
        /// history
        /// Which is the only implemented syntax so far
        /// </summary>
        /// <returns></returns>
        private string viewHistory()
        {

            string s = "SELECT ID, Statement, RetainCode  FROM commandLog WHERE RetainCode>0";
            DataTable dt = sdb.RenderSql(s);
            // The capacity is only a starting guess; StringBuilder grows as needed.
            StringBuilder sb = new StringBuilder(dt.Rows.Count * 10);
            sb.AppendLine("\nID    Statement                                                                                                                  RetainCode");
            sb.AppendLine("===========================================================================================================================================");
            foreach (DataRow dr in dt.Rows)
            {

                string st = dr["Statement"].ToString();
                // Newlines are flattened and the text padded to 120 characters so each entry stays
                // on one aligned line; longer statements are not cut and push the RetainCode
                // column right.
                st = st.Replace("\n", " ");
                st = st.PadRight(120);

                sb.AppendFormat("{0}. {1}   {2}\n", dr["ID"].ToString().PadRight(4), st, dr["RetainCode"]);
            }
            return sb.ToString();
        }


        /// <summary>
        /// Return the list of unqiue files accessed as a list 
        /// </summary>
        /// <returns></returns>
        public List<string> ReadFileEntryList()
        {
            return sdb.GetSingleColumnSql("SELECT DISTINCT filePath FROM fileLog ORDER BY LMD DESC");

        }

        /// <summary>
        /// Will try to add the statement to the log. It will also add a checksum so we can check no dupilcates
        /// </summary>
        /// <param name="statementText"></param>
        /// <param name="tentative"></param>
        /// <returns></returns>
        public int AddStatement(string statementText, bool tentative)
        {
            //ignore overly long statements.
            if(statementText.Length>10000)
            {
                return -100; 
                }
            int i = 0;


            // The checksum is taken after whitespace is removed, so statements that differ only in
            // spacing get the same checksum.
            string CheckSum = DCrypt.DiyChecksum(DText.RemoveWhiteSpace(statementText));

            string q = string.Format(@"insert into commandLog ( Statement, Checksum) VALUES (  '{0}','{1}'  );", statementText.Replace("'", "''"), CheckSum);


            i = sdb.ExecuteSql(q);

            LastStatement = sdb.LastStatement;
            return i;
        }
        /// <summary>
        /// UP Arrow or DownArrow.When we add a statement, we keep track of how wide our log is, using the commandLogSize property
        /// so therewill be comparions done to decide what the Direcrtion means in respect of where we are in the commandLog
        /// If it is the z order current statement when counter is set at 0, and the log is of size 
        /// </summary>
        /// <param name="direction"></param>
        /// <returns></returns>
        public string StatementLoad(Direction direction)
        {

            // Moves the cursor one step through the command log, by row position rather than by
            // ID, and returns the statement found there.
            int newPointer = 0;
            //end conditional
            if (direction == Direction.Next)
            {
                newPointer = InternalCounter + 1;


            }
            //end condtional
            if (direction == Direction.Previous)
            {
                newPointer = InternalCounter - 1;
            }
            // The pointer is clamped at 0, so Previous at the first entry stays on it.
            if (newPointer < 0)
            {
                newPointer = 0;
            }
            // The log size is refreshed only when the pointer runs past the cached value, which
            // keeps database reads off most key presses.
            if (newPointer > commandLogSize)
            {
                //maybe there are some new entries in the database since we last read the log size
                this.refreshLogSize();
                if (newPointer > commandLogSize)
                {
                    newPointer = commandLogSize;
                }
            }

            //select our sql statement , the size is the command history footprint
            string query = string.Format(@"SELECT Statement FROM commandLog LIMIT {0},1", newPointer);
            int rowCount = 0;

            string statement = sdb.ExecuteScalar(query);
            rowCount = sdb.LastRowCount;
            // The counter moves only when the row count is not negative.
            if (rowCount >= 0)
            {
                InternalCounter = newPointer;
            }
            LastStatement = sdb.LastStatement;
            return statement;

        }
        #endregion
    }
}
