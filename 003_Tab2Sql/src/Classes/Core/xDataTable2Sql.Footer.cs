using System;

namespace Tab2Sql.Classes.Core
{
    public partial class xDataTable2Sql
    {
        string footer = string.Empty;

        /// <summary>
        /// The "Sql Footer": a query written after the inserts that shows the loaded table.
        /// </summary>
        void doFooter()
        {
            // SQLite and Informix table names are written without the '#'.
            string tableName = xTs.Options.SqlVariant == SqlVariants.SQLite || xTs.Options.SqlVariant == SqlVariants.Informix
                ? xTs.TableName.Replace("#", "") : xTs.TableName;
            footer = string.Format("SELECT * FROM {0};{1}", tableName, Environment.NewLine);
        }
    }
}
