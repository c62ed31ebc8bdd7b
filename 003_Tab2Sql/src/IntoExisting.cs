/*
 * Generates a T-SQL INSERT ... SELECT script that copies rows from a staging table named
 * TableSource into an existing table whose columns are read through SqlSmo. The constructor loads
 * the table from the DBTools database and builds the script at once, so InsertStatement is ready
 * right after construction. Each column gets a cleaning expression chosen by its SQL type.
 * Primary-key columns collected along the way decide the duplicate filtering that is added after
 * the last column.
 */
using System;
using System.Linq;
using System.Text;
using Tab2Sql.Classes.db;
using Microsoft.SqlServer.Management.Smo;
using DorbeRen;
using System.Collections;

namespace Tab2Sql
{
    /// <summary>
    /// I need to make insert statements....
    /// </summary>
    public class IntoExisting
    {

        StringBuilder insertStatement;
        Table target;

        /// <summary>
        /// Names of the non-nullable primary-key columns in column order, filled while the SELECT
        /// is built and used once the last column is reached.
        /// </summary>
        ArrayList primaryKey;

        public String TName
        {
            get
            {
                return target.Name;
            }
        }
        public int TColCount
        {
            get
            {
                return target.Columns.Count;
            }
        }
        public string InsertStatement
        {
            get
            {
                return insertStatement.ToString();
            }
        }


        /// <summary>
        /// The table must exist in DBTools; otherwise TargetTable stays null and building the
        /// statement fails on its first use of target.
        /// </summary>
        public IntoExisting(string tableName)
        {
            insertStatement = new StringBuilder();
            SqlSmo sqlS = new SqlSmo(tableName);
            sqlS.LoadTargetTable();
            target = sqlS.TargetTable;
            buildInsertStatement();
        }

        void buildInsertStatement()
        {
            primaryKey = new ArrayList();

            string line2 = "";
            // Three-part name built from the table's parent database, its owner and its name, used
            // both as the insert target and in the NOT IN lookup.
            string tablename = target.Parent+".["+target.Owner+"].[" + this.TName+"]";
            string line1 = "INSERT INTO "+tablename+" (";
            string comment = "--" + DText.Replicate(" ", line1.Length - 2);
            string selectQuery =  "SELECT "+Environment.NewLine;
            foreach (Column c in target.Columns)
            {
                line1 += "[" + c.Name + "]";
                line2 += "[" + c.Name + "]";
                if (c.DataType.SqlDataType == SqlDataType.Char ||
                   c.DataType.SqlDataType == SqlDataType.VarChar)
                {
                    // Text values are cut to the column's declared length, so a varchar(20) column
                    // gets LEFT([col],20).
                    selectQuery += "         LEFT([" + c.Name + "]," + c.DataType.MaximumLength + ") AS [" + c.Name + "]";
                    comment +=  c.DataType.MaximumLength;
                }
                else if (c.DataType.SqlDataType == SqlDataType.Int ||
                   c.DataType.SqlDataType == SqlDataType.Money ||
                   c.DataType.SqlDataType == SqlDataType.Numeric)
                {
                    // Values that ISNUMERIC rejects are replaced by -1000 rather than converted.
                    selectQuery += "         CASE WHEN ISNUMERIC([" + c.Name + "])=1 THEN [" + c.Name + "] ELSE -1000 END AS [" + c.Name + "]";
                }
                else if (c.DataType.SqlDataType == SqlDataType.DateTime )
                {
                    // Values that ISDATE rejects are replaced by the date 100 days before the
                    // current time.
                    selectQuery += "         CASE WHEN ISDATE([" + c.Name + "])=1 THEN [" + c.Name + "] ELSE GETDATE()-100 END AS [" + c.Name + "]";
                }
                else
                {
                    // Other types, varchar(max) among them, are taken as they are.
                    selectQuery += "         [" + c.Name + "]";
                }
                if (!c.Nullable)
                {
                    if (c.InPrimaryKey)
                    {
                        primaryKey.Add(c.Name);
                        comment+=("PK ");
                    }
                   comment+=("NOT NULL");
                }
                else
                {
                   comment+=("     ");
                }
                comment += (DText.Replicate(" ", Math.Max(line1.Length - comment.Length, 1)));
                // Finds the last column by comparing it with the collection's last column, as IDs
                // have gaps where columns were dropped.
                if (c != target.Columns.Cast<Column>().Last())
                {
                    line2 = line2 + ", ";
                    line1 = line1 + ", ";
                    selectQuery += ","+Environment.NewLine;
                }
                else
                {
                    // Joins the key names with commas, as in OrderId,LineNo for a two-column key.
                    string pkColumn = "";
                    for (int i = 0; i < primaryKey.Count; i++)
                    {
                        pkColumn+= primaryKey[i].ToString();
                        if (i+1<primaryKey.Count)
                        {
                            pkColumn+=",";
                        }
                    }
                    line1 = line1 + ")" + Environment.NewLine;
                    // The last column also gets a comma, because the RN001 column follows it in
                    // the inner SELECT.
                    selectQuery = selectQuery + "," + Environment.NewLine;
                    // Numbers the rows within each key value, so the filter RN001=1 keeps exactly
                    // one source row per key; with no key every row is kept.
                    selectQuery += primaryKey.Count == 0 ? "        1 AS RN001" : "        ROW_NUMBER() OVER (PARTITION BY " + pkColumn + "  ORDER BY " +  pkColumn + ") AS RN001";
                    selectQuery += Environment.NewLine+" FROM TableSource";


                    // Wraps the inner query so RN001 can be filtered. For a table Orders with key
                    // Id int and Name varchar(50), this reads: SELECT [Id], [Name] FROM (SELECT
                    // CASE WHEN ISNUMERIC([Id])=1 ... AS [Id], LEFT([Name],50) AS [Name],
                    // ROW_NUMBER() OVER (PARTITION BY Id ORDER BY Id) AS RN001 FROM TableSource)
                    // T1 WHERE T1.RN001=1.
                    selectQuery = "SELECT " + line2 + Environment.NewLine+" FROM " + Environment.NewLine+"(" + selectQuery + ") T1"+Environment.NewLine;
                    selectQuery += " WHERE T1.RN001=1";
                    // Source rows whose key is already in the target are skipped only for a
                    // single-column key; with a composite key the NOT IN test is not added.
                    if (primaryKey.Count==1)
                    {
                        selectQuery += " AND T1." + pkColumn + " NOT IN (SELECT " + pkColumn + " FROM " + tablename + ");";
                    }
                }
            }
            // line1 already ends with a newline, so the script is the INSERT line followed by the
            // SELECT.
            insertStatement.AppendLine(line1);
            insertStatement.AppendLine(selectQuery);
        }
    }
}
