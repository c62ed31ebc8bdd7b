using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Text;
using System.Text.RegularExpressions;

namespace DorbeRen
{
    /// <summary>
    /// String helpers shared by the libraries and the program.
    /// </summary>
    public static class DText
    {
        const string postCodePattern = @"\b([A-Z]{1,2}[0-9][0-9A-Z]?)\s*([0-9][A-Z]{2})\b";

        /// <summary>
        /// The first n characters, or the whole string when it is shorter.
        /// </summary>
        public static string Left(string input, int length)
        {
            if (input == null) { return string.Empty; }
            return input.Substring(0, Math.Max(0, Math.Min(length, input.Length)));
        }

        /// <summary>
        /// The text before the first occurrence of marker; empty when the marker is absent.
        /// </summary>
        public static string LeftOf(string input, string marker)
        {
            int pos = input.IndexOf(marker, StringComparison.Ordinal);
            if (pos < 0) { return string.Empty; }
            return input.Substring(0, pos);
        }

        /// <summary>
        /// The text repeated n times; zero or below gives an empty string.
        /// </summary>
        public static string Replicate(string input, int times)
        {
            StringBuilder sb = new StringBuilder();
            for (int i = 0; i < times; i++)
            {
                sb.Append(input);
            }
            return sb.ToString();
        }

        /// <summary>
        /// Keeps the digits, signs, decimal point and exponent of a number, dropping currency
        /// symbols, group separators, brackets and spaces. Without keepDecimalPoint the point goes
        /// too.
        /// </summary>
        public static string CleanNumeric(string input, bool keepDecimalPoint)
        {
            StringBuilder sb = new StringBuilder(input.Length);
            foreach (char c in input)
            {
                if (char.IsDigit(c) || c == '-' || c == '+' || c == 'e' || c == 'E' || (c == '.' && keepDecimalPoint))
                {
                    sb.Append(c);
                }
            }
            return sb.ToString();
        }

        /// <summary>
        /// Counts the non-overlapping literal occurrences of needle in haystack.
        /// </summary>
        public static int CountOccurences(string needle, string haystack)
        {
            if (string.IsNullOrEmpty(needle) || haystack == null) { return 0; }
            int count = 0;
            int pos = haystack.IndexOf(needle, StringComparison.Ordinal);
            while (pos >= 0)
            {
                count++;
                pos = haystack.IndexOf(needle, pos + needle.Length, StringComparison.Ordinal);
            }
            return count;
        }

        /// <summary>
        /// The index of the nth (counting from 0) occurrence of delimiter in line, or -1.
        /// </summary>
        public static int GetCharPosition(string line, string delimiter, int n)
        {
            int pos = line.IndexOf(delimiter, StringComparison.Ordinal);
            for (int i = 0; i < n && pos >= 0; i++)
            {
                pos = line.IndexOf(delimiter, pos + delimiter.Length, StringComparison.Ordinal);
            }
            return pos;
        }

        public static string RemoveWhiteSpace(string input)
        {
            return Regex.Replace(input, @"\s+", string.Empty);
        }

        /// <summary>
        /// A byte count in the largest unit that keeps it at or above one, e.g. "1.50 MB".
        /// </summary>
        public static string FormatBytes(long bytes)
        {
            string[] units = { "Bytes", "KB", "MB", "GB", "TB" };
            double size = bytes;
            int unit = 0;
            while (Math.Abs(size) >= 1024 && unit < units.Length - 1)
            {
                size /= 1024;
                unit++;
            }
            return unit == 0 ? bytes + " Bytes" : size.ToString("0.00") + " " + units[unit];
        }

        /// <summary>
        /// Letters only: every run of other characters becomes one space, trimmed at the ends.
        /// </summary>
        public static string JustLetters(string input)
        {
            return Regex.Replace(input, @"[^\p{L}]+", " ").Trim();
        }

        public static string JustNumbers(string input)
        {
            return Regex.Replace(input, @"[^0-9]", string.Empty);
        }

        /// <summary>
        /// The first UK postcode in the text, upper-cased with one space, e.g. "AB1 2CD".
        /// </summary>
        public static string GetPostCode(string input)
        {
            Match m = Regex.Match(input.ToUpper(), postCodePattern);
            return m.Success ? m.Groups[1].Value + " " + m.Groups[2].Value : string.Empty;
        }

        /// <summary>
        /// The outward part of the first UK postcode in the text, e.g. "AB1".
        /// </summary>
        public static string GetPostStub(string input)
        {
            Match m = Regex.Match(input.ToUpper(), postCodePattern);
            return m.Success ? m.Groups[1].Value : string.Empty;
        }

        /// <summary>
        /// The last comma-separated part of an address that is neither the first line nor the
        /// postcode, upper-cased, e.g. "TOWNSVILLE" in "12 High St, Townsville, AB1 2CD".
        /// </summary>
        public static string GetDistrict(string input)
        {
            string[] parts = input.Split(',');
            for (int i = parts.Length - 1; i > 0; i--)
            {
                string part = Regex.Replace(parts[i].ToUpper(), postCodePattern, string.Empty).Trim();
                if (part.Length > 0)
                {
                    return part;
                }
            }
            return string.Empty;
        }

        /// <summary>
        /// Writes a number given in scientific notation as plain decimal text, e.g. "1.5E+3" gives
        /// "1500". Text that does not parse is returned unchanged.
        /// </summary>
        public static string ConvertScientificNotationToDouble(string input)
        {
            double value;
            if (!double.TryParse(input.Trim(), NumberStyles.Float, CultureInfo.InvariantCulture, out value))
            {
                return input;
            }
            decimal exact;
            if (decimal.TryParse(input.Trim(), NumberStyles.Float, CultureInfo.InvariantCulture, out exact))
            {
                return exact.ToString(CultureInfo.InvariantCulture);
            }
            return value.ToString("0.############################", CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Cleans one cell for its column type: numbers lose currency symbols and separators, and a
        /// trailing minus (an accounting debit) moves to the front; other types are trimmed.
        /// </summary>
        public static string CleanValue(DataTypes columnType, string input)
        {
            switch (columnType)
            {
                case DataTypes.integer:
                case DataTypes.bigint:
                case DataTypes.numeric:
                case DataTypes.numericScientific:
                case DataTypes.percentage:
                    string clean = CleanNumeric(input, true);
                    if (clean.Length > 1 && clean.EndsWith("-") && !clean.StartsWith("-"))
                    {
                        clean = "-" + clean.TrimEnd('-');
                    }
                    return clean;
                default:
                    return input.Trim();
            }
        }

        /// <summary>
        /// Renders tables and dictionaries as text.
        /// </summary>
        public static class ObjectToString
        {
            public static string DataTableToString(DataTable table)
            {
                return DataTableToString(table, "\t");
            }

            /// <summary>
            /// A heading line of column names, then one line a row, values joined by separator.
            /// </summary>
            public static string DataTableToString(DataTable table, string separator)
            {
                DataRow[] rows = new DataRow[table.Rows.Count];
                table.Rows.CopyTo(rows, 0);
                return headings(table, separator) + rowsToString(rows, separator);
            }

            public static string DataTableToString(DataRow[] rows, string separator)
            {
                if (rows.Length == 0) { return string.Empty; }
                return headings(rows[0].Table, separator) + rowsToString(rows, separator);
            }

            /// <summary>
            /// One "key separator value" entry a pair, each on its own line when onePerLine is set,
            /// otherwise joined by ", ".
            /// </summary>
            public static string DictionaryToString(Dictionary<int, int> dictionary, bool onePerLine)
            {
                List<string> entries = new List<string>();
                foreach (KeyValuePair<int, int> pair in dictionary)
                {
                    entries.Add(pair.Key + "\t" + pair.Value);
                }
                return string.Join(onePerLine ? Environment.NewLine : ", ", entries.ToArray());
            }

            static string headings(DataTable table, string separator)
            {
                List<string> names = new List<string>();
                foreach (DataColumn col in table.Columns)
                {
                    names.Add(col.ColumnName);
                }
                return string.Join(separator, names.ToArray()) + Environment.NewLine;
            }

            static string rowsToString(DataRow[] rows, string separator)
            {
                StringBuilder sb = new StringBuilder();
                foreach (DataRow row in rows)
                {
                    List<string> values = new List<string>();
                    foreach (object value in row.ItemArray)
                    {
                        values.Add(Convert.ToString(value));
                    }
                    sb.AppendLine(string.Join(separator, values.ToArray()));
                }
                return sb.ToString();
            }
        }
    }
}
