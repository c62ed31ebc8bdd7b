/*
 * Rewrites a column heading according to a HandlingOfColumnNames setting; the Standard mode passes
 * it through a private cleaner that trims, strips punctuation, shortens and underscores it.
 */
using System;
using System.Linq;

namespace Tab2Sql.Classes.Core
{
    /// <summary>
    /// Helper functions
    /// </summary>
    public class tsvHelper
    {
        /// <summary>
        /// Standard cleans the name, UseUnderscores turns its spaces into underscores and NoChanges
        /// returns it untouched.
        /// </summary>
        public static string columnNameAdjustment(string columnName, HandlingOfColumnNames columnNameSettings)
        {
            // A value outside the four listed cases matches no branch, so the name comes back
            // unchanged.
            switch (columnNameSettings)
            {
                case HandlingOfColumnNames.JustAddQuotes:
                    // Brackets already present are not checked, so [a] becomes [[a]].
                    columnName = "[" + columnName + "]";
                    break;

                case HandlingOfColumnNames.Standard:
                    columnName = fixColumnHeader(columnName);
                    break;

                case HandlingOfColumnNames.UseUnderscores:
                    columnName = columnName.Replace(" ", "_");
                    break;

                case HandlingOfColumnNames.NoChanges:
                    break;
            }
            return columnName;
        }

        private static string fixColumnHeader(string columnName)
        {
            // Trim removes only leading and trailing quotes, spaces, brackets and line breaks;
            // inner spaces stay until the underscore step.
            columnName = columnName.Trim(new char[] { '"', ' ', '[', ']', '\r', '\n' });
            // Example: [Unit Price/Qty] trims to Unit Price/Qty, loses the slash here to give Unit
            // PriceQty, and ends as Unit_PriceQty.
            foreach (char s in new char[] { '/', '-', '[', ']', '#', '"', '\t', '\n', '\r', '.', ',' }) // the table cannot contain a slash or dash;.
            {
                columnName = columnName.Replace(s.ToString(), string.Empty);
            }
            // The name is cut before spaces become underscores, so a 40-character header keeps
            // only its first 35 characters.
            columnName = columnName.Substring(0, Math.Min(columnName.Length, 35));
            columnName = columnName.Replace(" ", "_");

            return columnName;
        }
    }
}
