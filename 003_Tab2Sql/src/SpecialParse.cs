using System;
using System.Text;
using System.Text.RegularExpressions;

namespace Tab2Sql
{
    public static class SpecialParse
    {
        /// <summary>
        /// Turns a space-separated log export into tab-separated rows. Comment lines are dropped,
        /// and the "#fields" line becomes the first row. The match ignores case, the last
        /// "#fields" line wins, and without one the first line is empty.
        /// </summary>
        public static string AdjustMSLogs(string input)
        {
            StringBuilder sb = new StringBuilder();
            string tokens = "";

            input = input.Replace(' ', '\t');

            string[] lines = input.Split('\n');
            foreach (var line in lines)
            {
                if (line.StartsWith("#"))
                {
                    if (line.StartsWith("#fields", StringComparison.OrdinalIgnoreCase))
                    {
                        // Spaces are already tabs at this point, so the prefix removed is
                        // "#fields:" followed by a tab.
                        tokens = Regex.Replace(line, "#fields:\t", String.Empty, RegexOptions.IgnoreCase);
                    }
                    continue;
                }
                sb.AppendLine(line);
            }

            return tokens + System.Environment.NewLine + sb;
        }
    }
}
