/*
 * Wraps one conversion run. The input string and options go to an xTab2Sql, whose Process call
 * must finish before an xDataTable2Sql is built from it. hasRun records that both steps are done,
 * and until then the SQL text properties return a placeholder instead of reading xDT.
 */
using Tab2Sql.Forms;
using System.Diagnostics;
using Tab2Sql;
using System.Data;
using Tab2Sql.Classes.Core;
using SqlParser;
using DorbeRen;

namespace Tab2Sql.Classes.Core
{
    public class MainTab2Sql
    {
        private xTab2Sql xTS;
        private xDataTable2Sql xDT;
        /// <summary>
        /// Becomes true only once xDT exists, so FullSql and CreateTable never touch a null xDT.
        /// </summary>
        private bool hasRun;

        private Options options;

        /// <param name="io">Primary and important data.</param>
        public MainTab2Sql(InputObject io)
        {
            hasRun = false;
            options = io.TheOptions;

            xTS = new xTab2Sql(io.InputString, options);
        }

        /// <summary>
        /// Needed after the InputObject constructor, which only builds xTS; the string constructor
        /// already runs these steps itself.
        /// </summary>
        public void Go()
        {
            xTS.Process();
            xDT = new xDataTable2Sql(xTS);
            hasRun = true;
        }

        public MainTab2Sql(string inputString, Options theOptions)
        {
            hasRun = false;
            options = theOptions;

            xTS = new xTab2Sql(inputString, options);
            xTS.Process();
            xDT = new xDataTable2Sql(xTS);
            hasRun = true;
        }

        public string FullSql
        {
            get
            {
                if (hasRun == true)
                    return xDT.FullStatement;
                else
                    return "No statement!";
            }
        }

        public string CreateTable
        {
            get
            {
                if (hasRun == true)
                    return xDT.CreateTable().ToString();
                else
                    return "No statement!";
            }
        }

        /// <summary>
        /// Read straight from xTS without checking hasRun, so it is reachable before Go has run.
        /// </summary>
        public DataTable OurDataTable
        {
            get
            {
                return xTS.OurDataTable;
            }
        }
    }
}
