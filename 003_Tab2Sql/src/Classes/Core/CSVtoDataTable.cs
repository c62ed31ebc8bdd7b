/*
 * Parsing takes two passes: readRows splits the text into rows of fields with a quote-aware scan,
 * then ParseCSV makes the first row into unique string columns and copies the other rows in.
 * Fields beyond the heading count are dropped, and short rows leave their last cells DBNull.
 */
using System.Collections.Generic;
using System.Data;
using System.Text;

namespace Tab2Sql.Classes.Core
{
    /// <summary>
    /// Reads comma-separated text into a table of strings: the first row names the columns, and a
    /// field in double quotes may hold commas, line breaks and doubled quotes.
    /// </summary>
    public class CSVtoDataTable
    {
        public DataTable ParseCSV(string inputText)
        {
            DataTable table = new DataTable();
            List<List<string>> rows = readRows(inputText);
            if (rows.Count == 0)
            {
                return table;
            }
            foreach (string heading in rows[0])
            {
                string name = heading.Trim();
                int n = 1;
                // Blank or repeated headings get a numbered suffix until unique, e.g. two "id"
                // headings give "id" and "id_1", and a blank one gives "_1".
                while (name.Length == 0 || table.Columns.Contains(name))
                {
                    name = heading.Trim() + "_" + n++;
                }
                table.Columns.Add(name, typeof(string));
            }
            for (int r = 1; r < rows.Count; r++)
            {
                DataRow row = table.NewRow();
                for (int c = 0; c < rows[r].Count && c < table.Columns.Count; c++)
                {
                    row[c] = rows[r][c];
                }
                table.Rows.Add(row);
            }
            // AcceptChanges marks every row Unchanged rather than Added.
            table.AcceptChanges();
            return table;
        }

        private static List<List<string>> readRows(string text)
        {
            List<List<string>> rows = new List<List<string>>();
            List<string> row = new List<string>();
            StringBuilder field = new StringBuilder();
            bool quoted = false;
            for (int i = 0; i < text.Length; i++)
            {
                char ch = text[i];
                if (quoted)
                {
                    // Inside quotes a doubled quote is one literal quote; a lone quote only ends
                    // quoting, so later text still joins the same field.
                    if (ch == '"' && i + 1 < text.Length && text[i + 1] == '"') { field.Append('"'); i++; }
                    else if (ch == '"') { quoted = false; }
                    else { field.Append(ch); }
                }
                else if (ch == '"') { quoted = true; }
                else if (ch == ',') { row.Add(field.ToString()); field.Length = 0; }
                else if (ch == '\n' || ch == '\r')
                {
                    // CRLF is one break; a lone CR or LF also ends a row, and a blank line, being
                    // one empty field, is skipped.
                    if (ch == '\r' && i + 1 < text.Length && text[i + 1] == '\n') { i++; }
                    row.Add(field.ToString()); field.Length = 0;
                    if (row.Count > 1 || row[0].Length > 0) { rows.Add(row); }
                    row = new List<string>();
                }
                else { field.Append(ch); }
            }
            // The last row has no break after it, so it is flushed here under the same blank-row
            // rule.
            row.Add(field.ToString());
            if (row.Count > 1 || row[0].Length > 0) { rows.Add(row); }
            return rows;
        }
    }
}
