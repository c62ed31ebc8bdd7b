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
            footer = string.Format("SELECT * FROM {0};{1}", xTs.TableName, Environment.NewLine);
        }
    }
}
