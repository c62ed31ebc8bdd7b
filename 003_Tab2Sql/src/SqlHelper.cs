/*
 * isSQLSafeToRun returns false for every input, whatever the statement text.
 */
using System.Data.SQLite;
using Microsoft.SqlServer.Management.Common;
using Microsoft.SqlServer.Management.Smo;

namespace Tab2Sql
{
    internal class SqlHelper
    {
        public static bool isSQLSafeToRun(string sqlStatement)
        {
            return false;
        }
    }
}
