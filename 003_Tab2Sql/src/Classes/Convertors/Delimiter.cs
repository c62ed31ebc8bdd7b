using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using DorbeRen;

namespace Tab2Sql.Classes.Convertors
{
    public class Delimiter
    {
        private string _current; private int[] _fixedWidths;

        public Delimiter(string userDelimiter)
        {
            _current = userDelimiter;
            return;
        }

        public Delimiter(Char userDelimiter)
        {
            _current = userDelimiter.ToString();
            return;
        }

        /// <summary>
        /// Builds column boundaries from the first line only: after each word, the start of the
        /// next word is recorded. The flag is ignored and an empty array throws.
        /// </summary>
        public Delimiter(bool useFixedWidth, string[] inputLines)
        {
            //parse first line and return fixed stuff.
            ArrayList boundaries = new ArrayList();
            int lastPos = 0;
            int thisPos = 0;
            string firstLine = inputLines[0];
            char[] firstLineChars = firstLine.ToCharArray();
            for (int x = 0; x < firstLineChars.Count(); x++)
            {
                if (Char.IsWhiteSpace(firstLineChars[x]))
                {
                    lastPos = thisPos;
                    thisPos = x;
                    // A column begins where the next word begins, so a value longer than its
                    // heading stays whole.
                    int nextWord = Array.FindIndex(firstLineChars, x, c => !Char.IsWhiteSpace(c));
                    if (thisPos > lastPos + 1 && nextWord > 0)
                    {
                        boundaries.Add(nextWord);
                    }
                }
            }

            _fixedWidths = (int[])boundaries.ToArray(typeof(int));
        }

        /// <summary>
        /// Puts the delimiter at each boundary found in the first line, the spaces around it
        /// trimmed; boundaries past the end of a shorter line are left out.
        /// </summary>
        public string Insert(string line, string d)
        {
            for (int i = _fixedWidths.Length - 1; i >= 0; i--)
            {
                if (_fixedWidths[i] < line.Length)
                {
                    line = line.Substring(0, _fixedWidths[i]).TrimEnd() + d + line.Substring(_fixedWidths[i]).TrimStart();
                }
            }
            return line;
        }

        /// <summary>
        /// Diagnostic dump: per-line delimiter counts plus a table of each occurrence's line and
        /// position, returned as text. Blank lines are skipped but still advance the row number.
        /// </summary>
        public static string DelimiterScan(string[] inLines, string d)
        {
            StringBuilder returnString = new StringBuilder();

            Hashtable columns = new Hashtable();

            System.Data.DataTable dTable = new System.Data.DataTable();
            dTable.Columns.Add("id", typeof(Int32));
            dTable.Columns.Add("line", typeof(Int32));
            dTable.Columns.Add("columnName", typeof(Int32));
            dTable.Columns.Add("delimiterOccurance", typeof(Int32));
            dTable.BeginLoadData();

            int r = 0;
            Dictionary<int, int> delimiterCount = new Dictionary<int, int>();
            returnString.AppendLine("Starting..");
            returnString.AppendLine("Row \t  DelimiterCount");

            int globalOrdinal = 0;
            foreach (string line in inLines)
            {
                if (line.Trim().Length > 0)
                {
                    int columnOrdinal = 0;
                    int delimCount = DText.CountOccurences(d, line);
                    delimiterCount.Add(r, delimCount);
                    for (int c = 0; c < delimCount; c++)
                    {
                        globalOrdinal++;
                        object[] vals = { globalOrdinal, r, columnOrdinal, c };
                        DataRow adRow = dTable.NewRow(); adRow.ItemArray = vals; dTable.Rows.Add(adRow);
                        // Position of the c-th occurrence is stored after the row is added, so
                        // each row records the position of the previous occurrence, starting with
                        // 0.
                        columnOrdinal = DText.GetCharPosition(line, d, c);
                        if (!columns.ContainsKey(columnOrdinal))
                        {
                            columns.Add(columnOrdinal, r);
                        }
                    }
                }

                r++;
            }
            dTable.AcceptChanges();

            returnString.AppendLine(DText.ObjectToString.DictionaryToString(delimiterCount, true));

            return (returnString.ToString() + Environment.NewLine + DText.ObjectToString.DataTableToString(dTable, "\t"));
        }
    }
}
