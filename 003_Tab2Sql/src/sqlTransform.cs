/*
 * Joins one-line UPDATEs that each set one column of one row. Lines that match updatePattern are
 * grouped by table, column and key column. Each group is then written as one UPDATE with a CASE on
 * the key and an IN list of its ids.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Text.RegularExpressions;

namespace Tab2Sql
{
    /// <summary>
    /// "Multiple Updates into One": UPDATE statements that each set one column of one row, found
    /// by a key column, become a single UPDATE with a CASE on the key for each table and column.
    /// </summary>
    public class sqlTransform
    {
        /// <summary>
        /// Value and id are lazy, so in UPDATE t SET c = 'a' WHERE id = 5; they take 'a' and 5,
        /// without the semicolon or spaces.
        /// </summary>
        const string updatePattern = @"^\s*UPDATE\s+(?<table>\S+)\s+SET\s+(?<column>\S+)\s*=\s*(?<value>.+?)\s+WHERE\s+(?<key>\S+)\s*=\s*(?<id>.+?)\s*;?\s*$";

        public readonly string OutStatement;

        public sqlTransform(string statements)
        {
            Dictionary<string, List<Match>> groups = new Dictionary<string, List<Match>>();
            StringBuilder result = new StringBuilder();
            foreach (string line in statements.Split('\n'))
            {
                if (line.Trim().Length == 0 || line.Trim().ToUpper() == "GO")
                {
                    continue;
                }
                Match m = Regex.Match(line, updatePattern, RegexOptions.IgnoreCase);
                if (!m.Success)
                {
                    // Unmatched lines come out as comments ahead of every joined statement,
                    // because the groups are written only after all lines are read.
                    result.AppendLine("-- not joined: " + line.Trim());
                    continue;
                }
                string group = m.Groups["table"].Value + "|" + m.Groups["column"].Value + "|" + m.Groups["key"].Value;
                if (!groups.ContainsKey(group))
                {
                    groups.Add(group, new List<Match>());
                }
                groups[group].Add(m);
            }
            foreach (List<Match> updates in groups.Values)
            {
                // For UPDATE t SET c = 1 WHERE id = 5 and UPDATE t SET c = 2 WHERE id = 7, group
                // t|c|id gives SET c = CASE id WHEN 5 THEN 1 WHEN 7 THEN 2 ELSE c END WHERE id IN
                // (5, 7).
                Match first = updates[0];
                string column = first.Groups["column"].Value;
                string key = first.Groups["key"].Value;
                List<string> ids = new List<string>();
                result.AppendLine("UPDATE " + first.Groups["table"].Value);
                result.AppendLine("SET " + column + " = CASE " + key);
                foreach (Match m in updates)
                {
                    result.AppendLine("    WHEN " + m.Groups["id"].Value + " THEN " + m.Groups["value"].Value);
                    ids.Add(m.Groups["id"].Value);
                }
                result.AppendLine("    ELSE " + column + " END");
                result.AppendLine("WHERE " + key + " IN (" + string.Join(", ", ids.ToArray()) + ");");
            }
            OutStatement = result.ToString();
        }
    }
}
