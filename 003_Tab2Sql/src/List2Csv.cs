namespace Tab2Sql
{
    using System;
    using System.Collections;
    using System.Text;

    using SqlParser;

    public enum List2CSVSortBy
    {
        Name = 0, 

        Length = 1, 

        Date = 2, 

        None = 3
    }

    /// <summary>
    /// The list 2 csv.
    /// </summary>
    public class List2Csv
    {
        /// <summary>
        /// The list 2 in statement.
        /// </summary>
        /// <param name="input">
        /// The input.
        /// </param>
        /// <param name="showStats">
        /// The show stats.
        /// </param>
        /// <param name="sortOption">
        /// The sort Option.
        /// </param>
        /// <returns>
        /// The <see cref="string"/>.
        /// </returns>
        public static string List2InStatement(string input, bool showStats, List2CSVSortBy sortOption)
        {
            // Very large inputs skip word statistics to keep output and processing time down.
            if (input.Trim().Length > 400000)
            {
                showStats = false;
            }

            int count = 0;
            int countUnique = 0;
            int longestLine = 0;
            string longestWord = "";

            bool UseFirstLineForName = false;
            int groupLimit = 3;

            var sb = new StringBuilder();
            string arrayName = "something";
            var seps = new[] { '\n' };
            string[] lines = input.Split(seps);
            count = lines.Length;

            // A first line that begins with a letter is used as the column name and not as a
            // value, so the element count drops by one.
            if (lines[0].Length > 0 && Char.IsLetter(lines[0].ToCharArray()[0]))
            {
                arrayName = lines[0].Trim();
                UseFirstLineForName = true;
                count = count - 1;
            }

            sb.AppendLine("WHERE 1=1 ");
            sb.AppendLine(" AND [" + arrayName + "] IN " + "\n\t(");

            var uniqueLines = new ArrayList();

            bool isNumeric = true;
            int numberOfLines = 0;
            int numberOfUniqueLines = 0;

            foreach (string line in lines)
            {
                if (UseFirstLineForName && numberOfLines == 0)
                {
                }
                else
                {
                    // Duplicates are dropped by exact text, so "5" and "5 " (or a value with a
                    // trailing carriage return) count as different. Blank lines are left out, so
                    // they neither make a numeric list quoted nor leave a trailing comma.
                    if (!uniqueLines.Contains(line) && line.Trim().Length > 0)
                    {
                        numberOfUniqueLines++;

                        if (isNumeric)
                        {
                            // Any value with two leading zeros, such as "007", makes the whole
                            // list quoted so the zeros are kept.
                            if (!DorbeRen.DTypes.IsNumeric(line) || (line.Length > 1 && line[0] == '0' && line[1] == '0'))
                            {
                                isNumeric = false;
                            }
                        }

                        uniqueLines.Add(line);
                    }
                }

                numberOfLines++;
            }

            // sort before we do anything; an unstable sort would shuffle an unsorted list.
            if (sortOption != List2CSVSortBy.None)
            {
                uniqueLines.Sort(new WhichIsLonger(sortOption));
            }

            countUnique = numberOfUniqueLines;
            lines = (string[])uniqueLines.ToArray(typeof(string));
            numberOfLines = 0;

            foreach (string line in lines)
            {
                if (line.Trim().Length > longestLine)
                {
                    longestLine = line.Trim().Length;
                    longestWord = line.Trim();
                }

                numberOfLines++;
            }
            // Words should now be sorted
            // Now over to the cleanup things

            numberOfLines = 0;
            string thisLine;
            foreach (string line in lines)
            {
                // Starts a new line after every three entries.
                if ((numberOfLines % groupLimit) == 0 && numberOfLines > 0)
                {
                    sb.AppendLine();
                }

                thisLine = line.Trim();

                // Blank entries are skipped but still count toward the grouping of three.
                if (thisLine.Length > 0)
                {
                    if (!isNumeric)
                    {
                        thisLine = "'" + thisLine.Replace("'", "''") + "'";
                    }

                    sb.Append("\t\t");
                    // Two extra spaces of padding, so the longest element, for example 10
                    // characters, pads all entries to 12.
                    sb.Append(thisLine.PadRight(longestLine + 2, ' '));
                    sb.Append(",");
                }

                numberOfLines++;
            }

            // Removes the comma after the last entry, which leaves trailing padding before it
            // intact.
            sb.Remove(sb.Length - 1, 1);
            sb.AppendLine();
            sb.AppendLine("\t)");

            sb.AppendLine();
            string lineItem =
                string.Format(
                    "-- Elements : {0} / Unique : {1} / Longest Element : {2} / Which is : {3} ",
                    count,
                    countUnique,
                    longestLine,
                    longestWord);

            sb.AppendLine(lineItem);

            if (showStats)
            {
                var ws = new WordStats(input, @"[^_\[\]'\b]");
                sb.AppendLine("/*" + Environment.NewLine + ws.EndString + Environment.NewLine + "*/");
            }

            return sb.ToString();
        }

        /// <summary>
        /// The list 2 array.
        /// </summary>
        /// <param name="input">
        /// The input.
        /// </param>
        /// <returns>
        /// The <see cref="string"/>.
        /// </returns>
        public static string List2Array(string input)
        {
            int groupLimit = 5;
            var sb = new StringBuilder();
            sb.AppendLine("string[] something=");
            sb.AppendLine("  \n\t\t{");
            var seps = new[] { '\n' };
            string[] lines = input.Split(seps);

            int numberOfLines = 0;
            int longestLine = 0;

            foreach (string line in lines)
            {
                if (line.Trim().Length > longestLine)
                {
                    longestLine = line.Trim().Length;
                }

                numberOfLines++;
            }

            numberOfLines = 0;
            longestLine += 2;

            string thisLine;
            foreach (string line in lines)
            {
                // Also true at zero, so the first group starts on its own line; entries go five to
                // a line.
                if ((numberOfLines % groupLimit) == 0)
                {
                    sb.AppendLine();
                }

                // Inner quotes are not escaped, so a value containing a double quote yields
                // invalid array text.
                thisLine = "\"" + line.Trim() + "\"";

                sb.Append("\t\t\t");
                sb.Append(thisLine.PadRight(longestLine, ' '));
                sb.Append(",");

                numberOfLines++;
            }

            sb.Remove(sb.Length - 1, 1);
            sb.AppendLine();
            sb.Append("\t\t};");

            return sb.ToString();
        }

        /// <summary>
        /// The list 2 array.
        /// </summary>
        /// <param name="input">
        /// The input.
        /// </param>
        /// <param name="dataType">
        /// The data type.
        /// </param>
        /// <returns>
        /// The <see cref="string"/>.
        /// </returns>
        public static string List2Array(string input, DataTypes dataType)
        {
            var sb = new StringBuilder();
            var seps = new[] { '\n' };
            string[] lines = input.Split(seps);

            string elementCountComment = "";
            string varName = "myFloat";
            int counter;
            // Only integer and numeric produce output; any other type returns an empty string.
            switch (dataType)
            {
                case DataTypes.integer:
                case DataTypes.numeric:
                    string typeName = dataType == DataTypes.integer ? "int" : "float";
                    if (dataType == DataTypes.integer) varName = "myInt";
                    sb.AppendLine(typeName + "[] " + varName + " = new " + typeName + "[] ");
                    sb.AppendLine("\t{");
                    sb.Append("\t\t");
                    counter = 0;
                    foreach (string line in lines)
                    {
                        if (counter > 0)
                        {
                            sb.Append(",");
                        }

                        // Lines are written raw, so blank or trailing carriage-return lines go
                        // straight into the literal.
                        sb.Append(line);
                        counter++;
                    }

                    sb.AppendLine("\t};");
                    elementCountComment = "// " + counter + " elements.\n";
                    break;
            }

            return elementCountComment + sb.ToString();
        }

        /// <summary>
        /// The which is longer.
        /// </summary>
        public class WhichIsLonger : IComparer
        {
            /// <summary>
            /// The sort option.
            /// </summary>
            private List2CSVSortBy sortOption;

            /// <summary>
            /// Initializes a new instance of the <see cref="WhichIsLonger"/> class.
            /// </summary>
            /// <param name="sortChoice">
            /// The sort choice.
            /// </param>
            public WhichIsLonger(List2CSVSortBy sortChoice)
            {
                this.sortOption = sortChoice;
            }

            /// <summary>
            /// The compare.
            /// </summary>
            /// <param name="x">
            /// The x.
            /// </param>
            /// <param name="y">
            /// The y.
            /// </param>
            /// <returns>
            /// The <see cref="int"/>.
            /// </returns>
            public int Compare(object x, object y)
            {
                string x1 = x.ToString();
                string y1 = y.ToString();

                switch (this.sortOption)
                {
                    case List2CSVSortBy.Name:
                        return numericCompare(x1, y1);
                    case List2CSVSortBy.Length:
                        // Shorter strings sort first; equal lengths compare as equal.
                        if (x1.Length > y1.Length)
                        {
                            return 1;
                        }

                        if (y1.Length > x1.Length)
                        {
                            return -1;
                        }

                        if (y1.Length == x1.Length)
                        {
                            return 0;
                        }

                        break;
                    case List2CSVSortBy.Date:
                        return dateCompare(x1, y1);
                    case List2CSVSortBy.None:
                        return 0;
                    default:
                        return 0;
                }

                return 0;
            }

            /// <summary>
            /// The date compare.
            /// </summary>
            /// <param name="sX">
            /// The s x.
            /// </param>
            /// <param name="sY">
            /// The s y.
            /// </param>
            /// <returns>
            /// The <see cref="int"/>.
            /// </returns>
            private int dateCompare(string sX, string sY)
            {
                DateTime dX, dY;

                // If either value fails to parse as a date, the pair is treated as equal.
                bool xIsDate = DateTime.TryParse(sX, out dX);
                bool yIsDate = DateTime.TryParse(sY, out dY);

                if (xIsDate && yIsDate)
                {
                    // successful conversion
                    return dX.CompareTo(dY);
                }

                return 0;
            }

            /// <summary>
            /// The numeric compare.
            /// </summary>
            /// <param name="sX">
            /// The s x.
            /// </param>
            /// <param name="sY">
            /// The s y.
            /// </param>
            /// <returns>
            /// The <see cref="int"/>.
            /// </returns>
            private static int numericCompare(string sX, string sY)
            {
                int numDigitsX = 0;
                int numDigitsY = 0;

                // Counts leading digits; values with equal leading numbers, or without them,
                // compare as text, so "9a" comes before "10a" and "apple" before "fig".
                for (int i = 0; i < sX.Length; i++)
                {
                    if (!Char.IsNumber(sX[i]))
                    {
                        break;
                    }

                    numDigitsX++;
                }

                for (int i = 0; i < sY.Length; i++)
                {
                    if (!Char.IsNumber(sY[i]))
                    {
                        break;
                    }

                    numDigitsY++;
                }

                // Only numDigitsY is tested, so an x with no leading digits gives an empty
                // substring whose parse fails, and the pair compares as text.
                if (numDigitsY > 0 && numDigitsY > 0)
                {
                    int xStart = 0;
                    int yStart = 0;

                    // Leading digit runs too large for Int32 fail to parse and the pair compares
                    // as text.
                    bool xNumeric = Int32.TryParse(sX.Substring(0, numDigitsX), out xStart);
                    bool yNumeric = Int32.TryParse(sY.Substring(0, numDigitsY), out yStart);
                    if (xNumeric && yNumeric)
                    {
                        if (xStart > yStart)
                        {
                            return 1;
                        }

                        if (yStart > xStart)
                        {
                            return -1;
                        }

                    }

                    // One of them is not a numeric
                }

                return string.CompareOrdinal(sX, sY);
            }
        }
    }
}
