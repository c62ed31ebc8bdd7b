/*
 * Wraps one SQLite database file. The constructor makes sure the file exists. Each query method
 * opens the shared connection through tryOpen, runs one statement and closes it again through
 * tryClose. Statements run through ExecuteSql, RenderSql and ExecuteScalar are appended to
 * statements, and lastRowCount holds the count from the latest of them. The table list behind
 * Schema is read once and then cached; nothing in this class resets hasSchemaBeenGenerated, so
 * tables created afterwards do not appear in it.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.IO;
using System.Text;
using DorbeRen;

namespace Tab2Sql.Classes.db
{
    public class sqliteDB
    {
        /// <summary>
        /// Guards initSchema so the metadata query runs only on the first Schema read.
        /// </summary>
        private bool hasSchemaBeenGenerated;
        private DataTable schema;
        private string connectionString;
        public string LastError;
        /// <summary>
        /// Filled only by tryOpen when creating a connection fails.
        /// </summary>
        internal List<string> errorList;
        private int lastRowCount;
        internal List<string> statements;
        internal SQLiteCommand myCommand;
        internal SQLiteConnection myConn;
        internal StringBuilder Output;
        internal SQLiteConnectionStringBuilder connectionStringBuilder;

        /// <summary>
        /// Lists entries from the start of the log, numbered from 0. The check comes before the
        /// increment, so eleven entries (0 to 10) pass; with 15 logged statements, only the first
        /// eleven appear.
        /// </summary>
        public string LastStatement
        {
            get
            {
                string Rtn = "";
                int counter = 0;
                foreach(string q in statements)
                {
                    if (counter > 10)
                        break;
                    Rtn += String.Format("{0} - {1}\n", counter, q.Trim());
                    counter++;
                }
                return Rtn;
            }
        }

        public int LastRowCount
        {
            get { return lastRowCount; }
        }

        /// <summary>
        /// Get the currently defined schema.
        /// </summary>
        public DataTable Schema
        {
            get
            {
                if (!hasSchemaBeenGenerated)
                {
                    initSchema();
                }
                return schema;
            }
        }

        public sqliteDB(string fileName)
        {
            schema = new DataTable();
            hasSchemaBeenGenerated = false;
            statements = new List<string>();
            errorList = new List<string>();
            myConn = new SQLiteConnection();
            connectionStringBuilder = new SQLiteConnectionStringBuilder();
            // The path is resolved against the working directory at construction.
            string dbPath = Path.Combine(Environment.CurrentDirectory, fileName);
            connectionStringBuilder.DataSource = dbPath;
            // With FailIfMissing the Open below throws for a missing file, which the catch creates.
            connectionStringBuilder.FailIfMissing = true;
            myConn.ConnectionString = connectionStringBuilder.ConnectionString;
            try
            {
                // The command is created before Open so that myCommand is set whichever branch
                // runs.
                myCommand = new SQLiteCommand(myConn);
                myConn.Open();
                myConn.Close();
            }
            catch
            {
                // Any exception from the probe leads here, not only a missing file. The connection
                // is left closed, and later calls open it through tryOpen.
                SQLiteConnection.CreateFile(dbPath);
                myCommand = new SQLiteCommand(myConn);
            }
        }

        /// <summary>
        /// Create a table with the specified name
        /// </summary>
        public int CreateTable(string tableName, string[] columnNames)
        {
            // Returns -1 without a connection and -2 when Exists already finds the table;
            // otherwise it returns ExecuteSql's result, including its -3 on error.
            int Rt = -1;
            string colNames = produceColumnStatement(columnNames);
            // Names are inserted without quoting. For example, ("t", ["a","b"]) gives CREATE TABLE
            // t (a TEXT,b TEXT).
            string cmdText = string.Format("CREATE TABLE {0} ({1})", tableName, colNames);
            if (myConn != null)
            {
                Rt = -2;
                if (!Exists(tableName))
                    Rt = ExecuteSql(cmdText);
            }
            return Rt;
        }

        public string DisplaySchema(bool showFull)
        {
            // With showFull the query reads each table's name and CREATE text from sqlite_master;
            // without it the cached name-only Schema is used.
            return DorbeRen.DText.ObjectToString.DataTableToString(showFull ? RenderSql("SELECT name, sql FROM sqlite_master WHERE type = 'table'") : Schema);
        }

        public string BasicInfo
        {
            get
            {
                return myConn.ConnectionString;
            }
        }

        public string DataSource
        {
            get
            {
                if (myConn.DataSource != null)
                    return myConn.DataSource;
                else
                    return "UNKNOWN";
            }
        }

        public string FileName
        {
            get { return connectionStringBuilder.DataSource; }
        }

        #region sql workers
        /// <summary>
        /// Returns -1 with no connection and -3 on any exception, whose message is kept in LastError.
        /// The statement is logged before it runs, even when it fails.
        /// </summary>
        public int ExecuteSql(string sqlStatement)
        {
            if (myConn != null)
            {
                int rt = -2;
                // The field is replaced on each call, so myCommand always holds the most recent
                // statement.
                myCommand = new SQLiteCommand(sqlStatement, myConn);
                try
                {
                    statements.Add(sqlStatement);
                    tryOpen();
                    // On an exception the tryClose below is skipped and the connection may stay
                    // open; tryOpen checks State, so the next call still works.
                    rt = myCommand.ExecuteNonQuery();
                    lastRowCount = rt;
                    tryClose();
                }
                catch (Exception ex)
                {
                    LastError = ex.Message;
                    return -3;
                }
                return (rt);
            }
            else
                return (-1);
        }

        /// <summary>
        /// Checks to see if a table already exists
        /// </summary>
        public bool Exists(string Table)
        {
            tryOpen();

            DataTable dt = myConn.GetSchema(SQLiteMetaDataCollectionNames.Tables);
            tryClose();
            foreach (DataRow dr in dt.Rows)
            {
                string tableName = dr["TABLE_NAME"].ToString();
                string tableNamePrime = tableName.ToLower().Trim(new char[] { ' ', '"' });
                // Both sides are lowercased and trimmed of spaces and double quotes, so
                // "\"Orders\"" matches a table named orders.
                if (tableNamePrime == Table.ToLower().Trim(new char[] { ' ', '"' }))
                    return true;
            }
            return false;
        }

        public int GetRowCount(string tableName)
        {
            int Rt = -2;
            // The table name is concatenated in unquoted. A null result becomes an empty string
            // and the no-connection text is not numeric, so both end in -1.
            bool ok = Int32.TryParse(ExecuteScalar("SELECT COUNT(*) from " + tableName + ";"), out Rt);
            if (ok == false)
                return -1;
            return (Rt);
        }

        public DataTable RenderSql(string sqlStatement)
        {
            DataTable dataTable = new DataTable();
            if (myConn != null)
            {
                myCommand = new SQLiteCommand(sqlStatement, myConn);
                statements.Add(sqlStatement);
                tryOpen();
                // The reader is never closed; tryClose closes the connection under it.
                SQLiteDataReader reader = myCommand.ExecuteReader(CommandBehavior.SingleResult);

                dataTable.BeginLoadData();
                DataSet ds = new DataSet();
                ds.Tables.Add(dataTable);
                // Constraint checks are turned off so that loaded rows are not rejected over keys
                // or nulls in the inferred schema.
                ds.EnforceConstraints = false;
                // With no rows nothing is loaded and the returned table has no columns at all,
                // which is why GetSingleColumnSql checks Columns.Count.
                if (reader.HasRows)
                {
                    ds.Load(reader, LoadOption.Upsert, dataTable);
                }
                if (ds.HasErrors)
                {
                    DataRow[] drs = dataTable.GetErrors();
                    foreach (DataRow dr in drs)
                    {
                        string rowerr = dr[0].ToString();
                    }
                }
                tryClose();
                // Counted after loading, so a SELECT sets lastRowCount to the number of rows
                // returned.
                lastRowCount = dataTable.Rows.Count;
                // Marks the loaded rows as unchanged, so the table starts with no pending edits.
                dataTable.AcceptChanges();
            }
            return dataTable;
        }

        public string RenderAsTextSql(string sqlStatement)
        {
            DataTable dtb = RenderSql(sqlStatement);
            // A query that returns no rows gives the text No Rows instead of an empty rendering.
            if (dtb.Rows.Count > 0)
            {
                return DorbeRen.DText.ObjectToString.DataTableToString(dtb);
            }
            else
                return "No Rows";
        }

        /// <summary>
        /// Collects the first column of each row as text; an empty result gives an empty list.
        /// </summary>
        public List<string> GetSingleColumnSql(string sqlStatement)
        {
            List<string> myList = new List<string>();
            DataTable dtb = RenderSql(sqlStatement);
            if (dtb.Columns.Count >= 1)
            {
                foreach(DataRow dr in dtb.Rows)
                {
                    myList.Add(dr[0].ToString());
                }
            }
            return myList;
        }

        public string ExecuteScalar(string sqlStatement)
        {
            if (myConn != null)
            {
                statements.Add(sqlStatement);
                tryOpen();
                myCommand = new SQLiteCommand(sqlStatement, myConn);
                // Errors are not caught here; they reach the caller and leave the connection open.
                object rt = myCommand.ExecuteScalar();
                if (rt != null)
                {
                    // DBNull's ToString is empty, so an SQL NULL result counts as zero rows, the
                    // same as no result.
                    if (rt.ToString().Length == 0)
                        lastRowCount = 0;
                    else
                        lastRowCount = 1;
                }
                else
                {
                    lastRowCount = 0;
                }
                tryClose();
                // A null result comes back as an empty string; callers such as GetRowCount must
                // treat that as "no value".
                return rt == null ? string.Empty : rt.ToString();
            }
            return ("No connection object.");
        }
        #endregion

        #region private subs

        private void dropIfExists(string theTableName)
        {
            // This local shadows the myCommand field, so dropping a table leaves the field's last
            // statement in place.
            SQLiteCommand myCommand = new SQLiteCommand(myConn);

            if (Exists(theTableName) == true)
            {
                tryOpen();
                myCommand.CommandText = "DROP TABLE " + theTableName;
                myCommand.ExecuteNonQuery();
                tryClose();
            }
        }

        /// <summary>
        /// Each name gets TEXT and the last comma is trimmed. For example, ["a","b"] gives "a
        /// TEXT,b TEXT,", then "a TEXT,b TEXT"; an empty array gives an empty string.
        /// </summary>
        private string produceColumnStatement(string[] columnNames)
        {
            string Rt = string.Empty;
            foreach (string x in columnNames)
            {
                Rt += string.Format("{0} TEXT,", x);
            }
            return Rt.TrimEnd(',');
        }

        /// <summary>
        /// An Open failure is swallowed here. The command call that follows then raises its own
        /// exception, which only ExecuteSql catches.
        /// </summary>
        private void tryOpen()
        {
            if (myConn == null)
            {
                try
                {
                    myConn = new SQLiteConnection();
                }
                catch (Exception ex)
                {
                    errorList.Add(ex.Message);
                }
            }
            if (myConn != null)
            {
                if (myConn.State != ConnectionState.Open)
                {
                    try
                    {
                        myConn.Open();
                    }
                    catch
                    {
                    }
                }
            }
        }

        /// <summary>
        /// Closes an open or broken connection and leaves any other state alone.
        /// </summary>
        private void tryClose()
        {
            if ((myConn.State == ConnectionState.Open) || (myConn.State == ConnectionState.Broken))
            {
                myConn.Close();
            }
        }

        /// <summary>
        /// Builds a one-column table holding the TABLE_NAME of each entry in the Tables metadata
        /// collection.
        /// </summary>
        private void initSchema()
        {
            if (!hasSchemaBeenGenerated)
            {
                tryOpen();
                DataTable tables = myConn.GetSchema(SQLiteMetaDataCollectionNames.Tables);
                schema = new DataTable();
                schema.Columns.Add("Name");
                foreach (DataRow dr in tables.Rows)
                {
                    DataRow dRow = schema.NewRow();
                    dRow[0] = dr["TABLE_NAME"];
                    schema.Rows.Add(dRow);
                }
                schema.AcceptChanges();
                tryClose();
                hasSchemaBeenGenerated = true;
            }
        }

        #endregion private subs
    }
}
