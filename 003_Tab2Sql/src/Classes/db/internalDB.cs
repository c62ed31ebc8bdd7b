/*
 * Loads data into a SQLite database file and keeps a text log of the results in Output. Each
 * constructor first calls an initDB overload, which creates a sqliteDB for either the default file
 * or a given file and borrows its connection and command, so every later query runs against that
 * same file. One constructor turns tab-separated text into a SQLite script with TSV2SQL and gives
 * the new table a name built from the current time. Another runs a single statement. Process runs
 * statements through sDB.ExecuteSql and records either a row count or an error message.
 */
using System;
using System.Text;
using System.Data.SQLite;
using System.Data;


namespace Tab2Sql.Classes.db
{
    public class internalDB
    {
        /// <summary>
        /// Used by every constructor except the one that takes a file name.
        /// </summary>
        const string defaultFileName = "the.db";
        sqliteDB sDB;
        internal SQLiteCommand myCommand;
        internal SQLiteConnection myConn;
        public StringBuilder Output;
        public DataTable Schema
        {

            get
            {
                return sDB.Schema;
            }
        }
        public string BasicInfo
        {
            get { return sDB.BasicInfo + "\n" + sDB.FileName + "\n"; }
        }
        public string SchemaInfo
        {
            get { return sDB.DisplaySchema(false); }
        }
        /// <summary>
        /// Runs the converter's script against the default file, then appends the working
        /// directory, the connection string and the returned table to Output. convert2sql is not
        /// read.
        /// </summary>
        public internalDB(string rawText, bool convert2sql)
        {
            initDB();
            TSV2SQL converter = new TSV2SQL(rawText, SqlVariants.SQLite);
            string statement = converter.ToString();
            // Makes the tables permanent, because a SQLite temp table is dropped when the
            // connection closes a few lines later.
            statement = statement.Replace("CREATE TEMP ", "CREATE ");
            // The converter's table name is searched for without its '#', and each match in the
            // script is replaced by a fresh getTableName result.
            string generatedTableName = converter.TableName.Replace("#", string.Empty);
            statement = statement.Replace(generatedTableName, getTableName());
            // The appended COMMIT ends the transaction that is opened just after the connection.
            myCommand.CommandText = statement + Environment.NewLine + "COMMIT;";
            DataTable t = new DataTable();
            myConn.Open();
            myConn.BeginTransaction();
            // The whole script runs as one command, so t holds rows only if the script produces a
            // result set.
            IDataReader reader = myCommand.ExecuteReader();
            t.Load(reader);
            myConn.Close();
            Output.AppendLine(Environment.CurrentDirectory);
            Output.AppendLine(myConn.ConnectionString);
            Output.AppendLine(DorbeRen.DText.ObjectToString.DataTableToString(t));
        }
        public internalDB(bool fileNameSupplied, string dbFileName)
        {
            initDB(dbFileName);
        }
        /// <summary>
        /// Runs one statement on the default file and appends its result, formatted as text, to
        /// Output.
        /// </summary>
        public internalDB(String sqlStatement)
        {
            initDB();
            myCommand.CommandText = sqlStatement;
            DataTable t = new DataTable();
            myConn.Open();
            IDataReader reader = myCommand.ExecuteReader();
            t.Load(reader);
            myConn.Close();
            Output.AppendLine(DorbeRen.DText.ObjectToString.DataTableToString(t));
        }
        public internalDB()
        {
            initDB();
        }
        /// <summary>
        /// Joins the culture's short date and long time strings, removes ':', '-', ' ', '/' and
        /// '.', and adds a leading 't' so the name starts with a letter. Two calls in the same
        /// second return the same name.
        /// </summary>
        string getTableName()
        {
            string tn;

            tn = DateTime.Now.ToShortDateString() + DateTime.Now.ToLongTimeString();
            tn = tn.Replace(":", String.Empty);
            tn = tn.Replace("-", String.Empty);
            tn = tn.Replace(" ", String.Empty);
            tn = tn.Replace("/", String.Empty);
            tn = tn.Replace(".", String.Empty);
            tn = "t" + tn;
            return tn;
        }
        /// <summary>
        /// myConn and myCommand come from sDB, so raw commands and sDB calls act on the same
        /// database. Output starts empty on every construction.
        /// </summary>
        private void initDB()
        {
            sDB = new sqliteDB(defaultFileName);
            myConn = sDB.myConn;
            myCommand = sDB.myCommand;
            Output = new StringBuilder();
        }
        private void initDB(string fileName)
        {
            sDB = new sqliteDB(fileName);
            myConn = sDB.myConn;
            myCommand = sDB.myCommand;
            Output = new StringBuilder();

        }
        private void testStuff()
        {
            SQLiteConnection myConn = new SQLiteConnection();
            SQLiteCommand myCom = new SQLiteCommand(myConn);

            dropIfExists("myTable", myConn);
            if (!exists("mytable", myConn))
            {
                myCom.CommandText = "CREATE TABLE mytable (ID INT, Test TEXT)";
                Output.AppendLine(myCom.ExecuteNonQuery() + " rows");
            }

            myCom.CommandText = "INSERT INTO myTable VALUES (1, 'Hello World');";
            myCom.ExecuteNonQuery();
            myCom.CommandText = "SELECT * FROM myTable";
            DataTable t = new DataTable();
            IDataReader reader = myCom.ExecuteReader();
            t.Load(reader);
            Output.AppendLine(DorbeRen.DText.ObjectToString.DataTableToString(t));
        }

        private void dropIfExists(string tableName, SQLiteConnection conn)
        {
            SQLiteCommand myCom = new SQLiteCommand(conn);

            if (exists(tableName, conn))
            {
                myCom.CommandText = "DROP TABLE " + tableName;
                myCom.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// Lowercases both sides, so "myTable" matches a stored "mytable". The method returns at
        /// the first match and returns false when the schema lists no tables.
        /// </summary>
        private bool exists(string Table, SQLiteConnection theConn)
        {
            DataTable schema = theConn.GetSchema(SQLiteMetaDataCollectionNames.Tables);
            foreach (DataRow row in schema.Rows)
            {
                string tableName = row["TABLE_NAME"].ToString();
                if (tableName.ToLower() == Table.ToLower())
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// ExecuteSql returning -3 is reported with sDB.LastError. Any other value is reported as a
        /// row count. Exceptions are caught and logged, so a failed statement does not stop the
        /// caller.
        /// </summary>
        internal void Process(string sqlStatement)
        {
            int i = 0;
            string message = "";
            try
            {
                i = sDB.ExecuteSql(sqlStatement);
                message = i == -3 ? "Error." + sDB.LastError : string.Format("{0} rows affected", i);
            }
            catch (Exception err)
            {
                message = "Error." + err.Message;
            }
            Output.AppendLine(message);
        }
    }
}
