/*
 * Runs SQL against the server and database named in application settings, connecting with
 * integrated security through DorbeRen.db. SRun returns query results as tab-separated text.
 * Prettify sends code to spPrettify and returns the single value it yields.
 */
using System;
using System.Data.SqlClient;
using System.Data;
using DorbeRen;


namespace Tab2Sql
{
    public class SqlDirect
    {
        DorbeRen.db dbConn;
        public SqlDirect()
        {
            string server = Tab2Sql.Properties.Settings.Default.DBServer;
            string dbName = Tab2Sql.Properties.Settings.Default.DBName;
            Boolean useIntegratedSecurity = true;

            dbConn = new DorbeRen.db(server, dbName, useIntegratedSecurity);
        }

        public string SRun(string sqlStatement)
        {
            DataTable results = dbConn.RenderSQL(sqlStatement);
            return DorbeRen.DText.ObjectToString.DataTableToString(results, "\t");
        }
        public string Prettify(string sqlStatement)
        {
            SqlParameter p1 = new SqlParameter("Code", sqlStatement);

            DataTable results = dbConn.RenderSQL("spPrettify", p1);

            // Rows[0] throws IndexOutOfRangeException if the procedure returns no rows.
            return results.Rows[0][0].ToString();
        }
    }

}
