/*
 * Wraps one conversion run. The two-argument constructor builds default Options with the requested
 * SQL variant, hands the text to MainTab2Sql, and keeps its table name and FullSql. ToString
 * returns the statements while StatusCode is 0 and the error text otherwise.
 */
using System.Text;
using Tab2Sql;
using Tab2Sql.Classes;
using Tab2Sql.Classes.Core;

namespace Tab2Sql
{
    /// <summary>
    /// This class contains the functionality of the tab 2 SQL program.
    /// </summary>
    public class TSV2SQL
    {
        private StringBuilder theStatements; private StringBuilder theErrors;

        /// <summary>
        /// Converts with default Options in the desired SQL variant.
        /// </summary>
        public TSV2SQL(string inputText, SqlVariants DesiredVariant)
        {
            theErrors = new StringBuilder();
            theStatements = new StringBuilder();
            StatusCode = 0;

            Options options = new Options();
            options.SqlVariant = DesiredVariant;
            MainTab2Sql converter = new MainTab2Sql(inputText, options);

            tableName = converter.OurDataTable.TableName;
            theStatements.Append(converter.FullSql);
        }

        /// <summary>
        /// This constructor only sets up the statement buffer and converts nothing, so ToString
        /// gives an empty string and TableName reads UNSET.
        /// </summary>
        public TSV2SQL(string inputText)
        {
            theStatements = new StringBuilder();
            StatusCode = 0;
        }

        private string tableName;

        public string TableName
        {
            get
            {
                if (tableName == null) { return "UNSET"; }
                else
                {
                    return tableName;
                }
            }
            set { tableName = value; }
        }

        /// <summary>
        /// Nothing shown here changes it after construction; a caller that makes it nonzero
        /// switches ToString to the error buffer.
        /// </summary>
        public int StatusCode;

        public override string ToString()
        {
            if (StatusCode == 0)
            {
                return theStatements.ToString();
            }
            else
            {
                return theErrors.ToString();
            }
        }
    }
}
