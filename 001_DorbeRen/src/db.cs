/*
 * Wraps SQL Server access through System.Data.SqlClient. A constructor stores the server, database
 * and credentials, and ConnectionString assembles them on each call. Every query opens its own
 * short-lived SqlConnection from that string rather than using theConnection. The RenderSQL
 * overloads lead into two workers, one for text commands and one for stored procedures, which load
 * results into a DataTable and set rowCount. Most errors are caught and appended to errorLog,
 * which ToString returns.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.Globalization;
using System.Linq;
using System.Text;



namespace DorbeRen
{
    public class db
    {
        #region  variable definitions

        const string defaultApplicationName = "db class (v1.1)";
        /// <summary>
        /// Built in initDB; the query methods below each open their own connection instead of this
        /// one.
        /// </summary>
        SqlConnection theConnection;
        string serverName;
        bool integratedSecurity;
        string userName;
        string userPassword;
        string databaseName;
        string appName;
        /// <summary>
        /// Holds the row count of the latest RenderSQL or ExecuteSql call, or -1 after an
        /// ExecuteSql failure.
        /// </summary>
        internal int rowCount;
        internal int queryCount;
        internal int lastQueryTimer;
        /// <summary>
        /// Created by resetCounts. writeToLog needs it, so it must exist before any logging.
        /// </summary>
        internal StringBuilder errorLog;

        #endregion

        public db(string server, string dbName, string UID, string PWD)
        {
            // Values shorter than two characters after trimming are replaced by fixed literals. A
            // null value throws at Trim. The credentials are set before initDB because initDB
            // builds the connection string from them.
            if (UID.Trim().Length < 2) { UID = "sa"; }
            if (PWD.Trim().Length < 2) { PWD = "someStupidPasswordWhichCantPossiblyBeTheRealOneCanItIMeanAsideFromAnythingElseWhatsWithTheBizarreCapitalisationAndStuffButSeriouslyNoThisIsntARealPasswordOrIsIt"; }
            userName = UID;
            userPassword = PWD;
            integratedSecurity = false;
            initDB(server, dbName);
        }

        public db(string server, string dbName, bool useIntegratedSecurity)
        {
            // Only true is accepted. userName and userPassword stay null, which is harmless
            // because ConnectionString reads them only without integrated security.
            if (!useIntegratedSecurity)
            {
                throw new InvalidOperationException("Invalid use of integrated security - must be set to TRUE");
            }
            integratedSecurity = true;
            initDB(server, dbName);
        }

        void initDB(string server, string dbName)
        {
            // A blank or one-character server falls back to the local loopback address, and the
            // database falls back to master.
            if (server.Trim().Length < 2) { server = @"127.0.0.1"; }
            if (dbName.Trim().Length < 2) { dbName = "master"; }
            serverName = server;
            databaseName = dbName;
            appName = db.defaultApplicationName;
            // Must run before the try block, because writeToLog appends to the errorLog this
            // creates.
            resetCounts();
            
                try
                {
                        // The SqlConnection constructor only parses the string and does not
                        // contact the server. The log line therefore confirms only that parsing
                        // worked, and a parse error leaves theConnection null.
                        theConnection = new SqlConnection(ConnectionString());
                        writeToLog("Connection All OK");
                }
                catch(Exception ex)
                {
                    writeToLog(ex.Message);
                }
                

        }


        public DataTable RenderSQL(string SqlString)
        {
            DataTable thedt = new DataTable();
            thedt.Locale = System.Globalization.CultureInfo.InvariantCulture;
            // Any failure is logged and the empty or partly loaded table is returned. Callers can
            // tell a failure from an empty result only through ToString.
            try
            {
                using (SqlConnection myConnection = new SqlConnection(ConnectionString()))
                {
                    using (SqlCommand myCommand = new SqlCommand(SqlString, myConnection))
                    {
                        myCommand.CommandType = CommandType.Text;
                        myConnection.Open();
                        IDataReader thisReader = myCommand.ExecuteReader();
                        thedt.Load(thisReader);
                                
                        rowCount = thedt.Rows.Count;
                        myConnection.Close();
                        return thedt;
                    }
                }
            }
            catch (Exception ex)
            {
                writeToLog("ERROR:" + ex.Message);
            }
            return thedt;
        }


        public DataTable RenderSQL(string SqlString, SqlParameter[] param)
        {
            DataTable thedt = new DataTable();
            thedt.Locale = System.Globalization.CultureInfo.InvariantCulture;
            try
            {
                using (SqlConnection myConnection = new SqlConnection(ConnectionString()))
                {
                    using (SqlCommand myCommand = new SqlCommand(SqlString, myConnection))
                    {
                        // SqlString is treated as a procedure name, not as SQL text.
                        myCommand.CommandType = CommandType.StoredProcedure;
                        if (param.Length > 0)
                        {
                            foreach (SqlParameter thisParam in param)
                            {
                                // A SqlParameter can belong to only one collection. Passing the
                                // same parameter object to a later call makes Add throw, and the
                                // error is logged.
                                myCommand.Parameters.Add(thisParam);
                            }

                        }
                        myConnection.Open();
                        IDataReader thisReader = myCommand.ExecuteReader();
                        thedt.Load(thisReader);

                        rowCount = thedt.Rows.Count;
                        // Unlike the text-command overload, this path logs successful queries too.
                        writeToLog("Query processed OK. " + rowCount.ToString() + " row(s) affected");
                        myConnection.Close();
                        return thedt;
                    }
                }
            }
            catch (Exception ex)
            {
                writeToLog("ERROR:" + ex.Message);
            }
            return thedt;
        }


        /// <summary>
        /// Runs a procedure with no parameters when isProcedure is true, else a plain query.
        /// </summary>
        public DataTable RenderSQL(string SqlString, bool isProcedure)
        {

            // The empty array lets the procedure path run with no parameters added.
            SqlParameter[] paramEmpty = new SqlParameter[0];
            return isProcedure ? this.RenderSQL(SqlString, paramEmpty) : this.RenderSQL(SqlString);
      
        }


        public DataTable RenderSQL(string SqlString, SqlParameter param)
        {
            SqlParameter[] theSqlParameters = new SqlParameter[1];
            theSqlParameters[0] = param;
            return  this.RenderSQL(SqlString, theSqlParameters);
        }

        
        public DataTable RenderSQL(string SqlString, string singleParameterName, int singleParameterValue)
        {
            SqlParameter[] theSqlParameters = new SqlParameter[1];
            // The value is an int variable rather than a literal 0, so the (string, object)
            // constructor is always chosen. A value of zero is sent as a value and not read as a
            // SqlDbType.
            theSqlParameters[0] =new SqlParameter(singleParameterName,singleParameterValue);
            return  this.RenderSQL(SqlString,theSqlParameters );
        }
        public DataTable RenderSQL(string SqlString, string singleParameterName, string singleParameterValue)
        {
            SqlParameter[] theSqlParameters = new SqlParameter[1];
            theSqlParameters[0] =new SqlParameter(singleParameterName,singleParameterValue);
            return  this.RenderSQL(SqlString,theSqlParameters );
        }

        #region  Utility functions

        private string dataTable2Text(DataTable theDT)
        {
            // The capacity is only an initial estimate; the builder grows as needed. Every header
            // and data line ends with a trailing tab, and DBNull values print as empty text.
            StringBuilder result = new StringBuilder(theDT.Rows.Count * 10);
            foreach (DataColumn col in theDT.Columns)
            {
                result.Append(col.ColumnName);
                result.Append("\t");
            }
            result.AppendLine();

            foreach (DataRow row in theDT.Rows)
            {
                foreach (object obj in row.ItemArray)
                {
                    result.Append(obj.ToString());
                    result.Append("\t");
                }
                result.AppendLine();
            }
            return result.ToString();

        }

        #endregion
        /// <summary>
        /// Reads column 1 as an int for each row, or column 0 when the result only fills the preset
        /// ID column. Any row it cannot convert becomes 3. Errors from the query itself propagate.
        /// </summary>
        public int[] GetColumn(string procName)
        {
          DataTable table = new DataTable();
            table.Columns.Add("ID", typeof(Int32));

            using (SqlConnection conn = new SqlConnection(ConnectionString()))
            {

                using (SqlCommand cmd = new SqlCommand(procName, conn))
                {

                    cmd.CommandType = CommandType.StoredProcedure;
                    conn.Open();

                    IDataReader rdr = cmd.ExecuteReader();

                    table.Load(rdr);
                }
            }
            // This local hides the rowCount field, so GetColumn leaves the field unchanged.
            int rowCount=table.Rows.Count;

            int[] returnVals = new int[rowCount];

            for (int c = 0; c < rowCount; c++)
            {

                try
                {
                    // The table starts with an extra ID column, so Load puts the first result
                    // column at index 1, or into column 0 when that result column is named ID.
                    returnVals[c] = Convert.ToInt32(table.Rows[c][table.Columns.Count > 1 ? 1 : 0]);
                }
                catch
                {
                    returnVals[c] = 3;
                }
            }
            return returnVals;

        }


        void writeToLog(string snippet)
        {
            // Each entry is the time of day, two tabs, the text and a newline. Calling this before
            // resetCounts would hit a null errorLog.
            errorLog.Append(System.DateTime.Now.TimeOfDay + "\t\t");
            errorLog.Append(snippet);
            errorLog.AppendLine();
        }

        void resetCounts()
        {
            rowCount = 0;
            queryCount = 0;
            lastQueryTimer = 0;

            // A fresh builder discards any earlier entries, so the log starts over.
            errorLog = new System.Text.StringBuilder();
            writeToLog("Class initialised");

        }
        public string ConnectionString()
        {
            // Builds, for example, "Data Source=srv;Initial Catalog=master;;Application Name=db
            // class (v1.1);Integrated Security=True;". Exactly one credential block follows.
            string connect = "Data Source=" + serverName + ";";
            connect = connect + "Initial Catalog=" + databaseName + ";";
            connect = connect + ";Application Name=" + appName + ";"; //this will show the app name in the processes window on server
            
            if (this.integratedSecurity)
            {
                connect = connect + "Integrated Security=True;";
            }
            if (this.integratedSecurity == false)
            {
                connect = connect + "User ID=" + userName + ";";
                connect = connect + "Password=" + userPassword + ";";
            }
            return connect;

        }
        public override string ToString()
        {
            return errorLog.ToString();
        }

        public int ExecuteSql(SqlCommand cmdX)
        {
            //returns the number of rows affected, or -1 if the command failed
            using (SqlConnection myConnection = new SqlConnection(ConnectionString()))
            {
                // Open sits outside the try, so connection failures propagate to the caller, while
                // command failures are caught and logged without a timestamp.
                myConnection.Open();
                // This replaces any connection the caller had set on the command.
                cmdX.Connection = myConnection;
                try
                {

                    // ExecuteNonQuery itself returns -1 for statements that are not INSERT, UPDATE
                    // or DELETE, so -1 does not always mean the catch ran.
                    rowCount = cmdX.ExecuteNonQuery();

                }
                catch (Exception ex)
                {
                    errorLog.AppendLine(ex.Message);
                    rowCount = -1;
                }

                return rowCount;
            }



        }
        public int ExecuteSql(string SqlString)
        {
            SqlCommand SqlCommandSupplied = new SqlCommand();
            SqlCommandSupplied.CommandText = SqlString;


            // The command is sent as plain text, because CommandType keeps its default of Text.
            rowCount = this.ExecuteSql(SqlCommandSupplied);
            return rowCount;

        }



    }



}
