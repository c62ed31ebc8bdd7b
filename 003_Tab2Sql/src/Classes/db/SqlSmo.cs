/*
 * Reads table definitions from SQL Server through SMO, using the login, password and server name
 * held in the application settings. SqlSmo builds its Server object in the constructor.
 * LoadTargetTable must run before TargetTable holds anything, and it looks the named table up in
 * the DBTools database. Column listings are written into the shared EndResult builder.
 * checkConnection repeats the same connection setup and records in ConnectionWorking whether
 * building the objects threw.
 */
using System;
using System.Linq;
using System.Text;
using Props = Tab2Sql.Properties;
using DorbeRen;
using Microsoft.SqlServer.Management.Common;
using Microsoft.SqlServer.Management.Smo;

namespace Tab2Sql.Classes.db
{
    public class SqlSmo
    {
        string userName = "";
        string userPassword = "";
        string dbServer = "";
        /// <summary>
        /// Set to true once initConnection has built the Server object; LoadTargetTable does
        /// nothing while it is false.
        /// </summary>
        public bool ConnectionWorking = false;
        Server svr;
        string targetTableName = "";
        public StringBuilder EndResult;
        Table targetTable;

        /// <summary>
        /// The table name is only stored here; nothing is looked up until LoadTargetTable is
        /// called.
        /// </summary>
        public SqlSmo(string target)
        {
            ConnectionWorking = false;
            initConnection();
            targetTableName = target;

        }
        /// <summary>
        /// Initialize all the data for this connection. No open Connections yet.
        /// </summary>
        void initConnection()
        {
            userName = Props.Settings.Default.DBUserID;
            userPassword = Props.Settings.Default.DBPassword;
            dbServer = Props.Settings.Default.DBServer;
            EndResult = new StringBuilder();

            ServerConnection svrCon = new ServerConnection(dbServer);
            // With LoginSecure off, SQL Server authentication is used with the Login and Password
            // below instead of the Windows account.
            svrCon.LoginSecure = false;

            svrCon.Login = userName;
            svrCon.Password = userPassword;
            svr = new Server(svrCon);
            ConnectionWorking = true;
        }

        public Table TargetTable
        {
            get
            {
                return targetTable;
            }
            set
            {
                targetTable = value;
            }
        }
        public void LoadTargetTable()
        {
            if (!ConnectionWorking)
            {
                return;
            }
            // The database name is fixed, so a table that lives in any other database is not found
            // here.
            Database db = svr.Databases["DBTools"];
            if (db != null && db.Tables.Contains(targetTableName))
            {
                EndResult.AppendLine();//just for clean looks

                // If the database or the table does not exist, targetTable keeps its previous
                // value, which is null on a new instance.
                targetTable = db.Tables[targetTableName];
            }
        }
        /// <summary>
        /// Writes one tab-separated line per column of targetTable, with its ID, name, type,
        /// maximum length and nullability; LoadTargetTable must have set targetTable first.
        /// </summary>
        void getColumnsText()
        {

            foreach (Column c in targetTable.Columns)
            {
                EndResult.Append(c.ID.ToString());
                EndResult.Append("\t");
                EndResult.Append(c.Name);
                // Pads the name toward 50 characters and keeps at least one space: a 10-letter
                // name gets 40 spaces, a 60-letter name gets 1.
                EndResult.Append(DorbeRen.DText.Replicate(" ", Math.Max(50 - c.Name.Length, 1)));
                EndResult.Append("\t");
                EndResult.Append(c.DataType.ToString());
                EndResult.Append("\t");
                EndResult.Append(c.DataType.MaximumLength.ToString());
                EndResult.Append("\t");
                EndResult.Append(c.Nullable.ToString());
                EndResult.AppendLine();

            }
        }
    }

    class checkConnection
    {
        string userName = "";
        string userPassword = "";
        string dbServer = "";

        public bool ConnectionWorking = false;
        public string DBNameBefore = "";
        public string DBNameAfter = "";

        /// <summary>
        /// Any exception while building the connection objects leaves ConnectionWorking false and
        /// writes its message to the console instead of propagating.
        /// </summary>
        public checkConnection()
        {
            ConnectionWorking = false;
            userName = Props.Settings.Default.DBUserID;
            userPassword = Props.Settings.Default.DBPassword;
            dbServer = Props.Settings.Default.DBServer;
            try
            {
                ServerConnection svrCon = new ServerConnection(dbServer);
                svrCon.LoginSecure = false;

                svrCon.Login = userName;
                svrCon.Password = userPassword;
                Server svr = new Server(svrCon);
                ConnectionWorking = true;
            }
            catch (Exception ex)
            {
                ConnectionWorking = false;
                System.Console.WriteLine("Connection Error." + ex.Message);
            }
        }
    }
}
