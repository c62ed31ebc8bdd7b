/*
 * Reshapes tables in two directions. doPivot turns each row of the constructor's table into one
 * row per column, holding the key, column ordinal, column name and value, and exposes the result
 * through EndDT. EndDT stays null until doPivot finishes without an exception. PivotDataReader
 * goes the other way: it folds name/value records from a reader into one column per distinct name
 * and one row per run of equal keys.
 */
using System;
using System.Collections;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
namespace Tab2Sql
{
    public class Pivot
    {

        private DataTable endDT;
        DataTable StartDT;
        public Pivot(DataTable dt)
        {
            this.StartDT = dt;
        }

        public DataTable EndDT
        {
            get
            {
                return this.endDT;
            }
        }
        /// <summary>
        /// Normalise a csv using our own hard-coded pivot.
        /// </summary>
        public void doPivot()
        {
            // The first output column reuses the name of StartDT's first column; QNumber holds the
            // source ordinal and Q holds the trimmed column name.
            DataTable norm_csv_DT = new DataTable();

            DataColumn dcRow = new DataColumn(StartDT.Columns[0].ColumnName);
            DataColumn dcIndex = new DataColumn("QNumber");
            DataColumn dcQ = new DataColumn("Q");
            DataColumn dcAnswer = new DataColumn("Answer");
            norm_csv_DT.Columns.Add(dcRow);
            norm_csv_DT.Columns.Add(dcIndex);
            norm_csv_DT.Columns.Add(dcQ);
            norm_csv_DT.Columns.Add(dcAnswer);

            ArrayList alQheader = new ArrayList();
            ArrayList alIndex = new ArrayList();


            int nColIndex = 0;
            foreach (DataColumn dc in StartDT.Columns)
            {
                alQheader.Add(dc.ColumnName);
                alIndex.Add(dc.Ordinal);
                nColIndex++;
            }



            int cntRows = 0;
            nColIndex = 0;
            char[] removeChars = new char[] { '[', ']', ' ' };
            try
            {
                // Every source column, including the key column itself, yields one output row.
                // Example: columns ID and [Q 2] with a row whose ID is "7" give (7,0,ID,7) and
                // (7,1,Q 2,…).
                foreach (DataRow rw in StartDT.Rows)
                {
                    //assume the first column is an identity, so will always be the first column
                    nColIndex = 0;
                    foreach (string colName in alQheader)
                    {
                        cntRows++;

                        DataRow rwEach;

                        rwEach = norm_csv_DT.NewRow();
                        // Field<string> throws for a first column that is not string-typed, and a
                        // null key throws on Trim; the catch shows the message, and endDT is left
                        // unassigned.
                        rwEach[0] = rw.Field<string>(0).Trim();
                        rwEach[1] = alIndex[nColIndex];
                        rwEach[2] = colName.Trim(removeChars);
                        rwEach[3] = rw[colName];



                        nColIndex++;
                        norm_csv_DT.Rows.Add(rwEach);
                    }
                }
                norm_csv_DT.AcceptChanges();


                this.endDT = norm_csv_DT;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }

            norm_csv_DT.Dispose();

        }


        #region DataRead
        public static DataTable PivotDataReader(IDataReader dataValues,
                                                string keyColumn,
                                                string pivotNameColumn,
                                                string pivotValueColumn)
        {
            DataTable results = new DataTable();
            DataRow r;

            // The first record's key is compared with this placeholder, so the first Read normally
            // starts a row; firstLoop keeps the blank initial row out of results.
            string lastKeyValue = "//dummy//";

            int iloop;
            int iPivotValue, iPivotName;
            string columnName;
            Boolean firstLoop = true;




            //ensure our hard coded columns left out of the result set
            iPivotValue = dataValues.GetOrdinal(pivotValueColumn);
            iPivotName = dataValues.GetOrdinal(pivotNameColumn);


            for (iloop = 0; iloop <= (dataValues.FieldCount - 1); iloop++)
            {
                if (iloop != iPivotValue && iloop != iPivotName) // make sure hardcoded columns not included
                {
                    results.Columns.Add(dataValues.GetName(iloop), dataValues.GetFieldType(iloop));
                }
            }

            r = results.NewRow();

            while (dataValues.Read())
            {

                // Rows are grouped only by consecutive key text, so input must be sorted by
                // keyColumn. Example: (1,A,5),(1,B,6),(2,A,7) gives columns key,A,B and rows
                // (1,5,6),(2,7,DBNull).
                if (dataValues[keyColumn].ToString() != lastKeyValue) //if new record then new row.
                {
                    if (!firstLoop)
                    {
                        results.Rows.Add(r);
                    }


                    r = results.NewRow();
                    firstLoop = false;

                    // Copies the FieldCount-2 base columns by name; pivot columns added so far sit
                    // after them, so these indices still reach the base columns.
                    for (iloop = 0; iloop <= (dataValues.FieldCount - 3); iloop++)
                    {
                        r[iloop] = dataValues[results.Columns[iloop].ColumnName];
                    }

                    lastKeyValue = dataValues[keyColumn].ToString();
                }

                columnName = dataValues[iPivotName].ToString();
                if (!results.Columns.Contains(columnName))
                {
                    results.Columns.Add(columnName, dataValues.GetFieldType(iPivotValue));
                }

                r[columnName] = dataValues[iPivotValue];

            }

            // Adds the last pending row; an empty reader therefore yields one all-null row. The
            // reader is closed here rather than by the caller.
            results.Rows.Add(r);
            dataValues.Close();
            return results;

        }
        #endregion
    }
}
