/*
 * Counts how often each distinct value occurs in each column of a processed xTab2Sql table and
 * prints the counts as text. The constructor processes the source if needed and keeps its
 * DataTable. AnalysisText then reads columnValueCounts, which builds per-column value tallies from
 * that table, and writes one block per column.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using System.Data;
using DorbeRen;


namespace Tab2Sql
{
    public class DBAnalyse
    {
        /// <summary>
        /// Rebuilt from every cell on each read, so the cost grows with rows times columns. Cell
        /// values are the Hashtable keys, so equal values, including all DBNull cells, share one
        /// count.
        /// </summary>
        private Dictionary<String, Hashtable> columnValueCounts
        {
            get
            {
          
                Dictionary<String, Hashtable> countsByColumn = new Dictionary<string, Hashtable>();
                foreach (DataColumn dc in myTable.Columns)
               {
                   Hashtable valueCounts = new Hashtable();
                   foreach (DataRow dr in myTable.Rows)
                   {
                        object readValue = dr[dc];
                        if (!valueCounts.ContainsKey(dr[dc]))
                       {
                            valueCounts.Add(readValue,1);
                       }
                       else
                       {
                           valueCounts[readValue] = (int)valueCounts[readValue] + 1;
                       }
                    }
                    countsByColumn.Add(dc.ColumnName, valueCounts);
                }
                return countsByColumn;
            }
        }
        public int TRows
        {
            get { return myTable.Rows.Count; }
        }
        public int TColumns
        {
            get { return myTable.Columns.Count; }
        }
        /// <summary>
        /// Writes one header line per column, then one line per distinct value, marked UNIQUE when
        /// the value occurs once.
        /// </summary>
        public string AnalysisText()
        {
            StringBuilder s = new StringBuilder();
            int maxCount = 0;
            int countNow = 0;
            bool HasUnique = false;
            String columnName;
            Hashtable colData;



            // Values within a column appear in Hashtable enumeration order, not in row order.
            foreach (KeyValuePair<string, Hashtable> column in columnValueCounts)
            {
                 maxCount = 0;
                 countNow = 0;
                 HasUnique = false;
                 columnName = column.Key;
                 colData = column.Value;

                s.AppendLine(columnName + "------------------------------------------------");
                foreach (Object cellValue in colData.Keys)
                {
                    countNow = (int)colData[cellValue];
                    if (countNow > maxCount)
                    {
                        maxCount = countNow;
                    }
                    s.Append(cellValue.ToString() + "\t" + countNow);

                    // Checked per value: with the values A, B, A, the counts are A 2 and B 1, so
                    // only the B line gets " UNIQUE".
                    HasUnique = countNow == 1;

                    if (HasUnique)
                    {
                        s.Append(" UNIQUE");
                    }
                    s.AppendLine();
                }
            }

            return s.ToString();
        }
        DataTable myTable;
        public DBAnalyse(Classes.Core.xTab2Sql externalTable)
        {
            // Ensures OurDataTable is filled before it is stored.
            if (!externalTable.IsProcessed)
            {
                externalTable.Process();
            }
                myTable = externalTable.OurDataTable;
            }
        }


    }
