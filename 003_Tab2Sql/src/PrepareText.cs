using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using DorbeRen;

namespace Tab2Sql
{
    /// <summary>
    /// Prepare client input shizzle
    /// </summary>
    public class PrepareText
    {
        /// <summary>
        /// Upper bound on rows scanned when the caller passes -1 as the row limit.
        /// </summary>
        private const int NUMBER_OF_LINES_TO_SCAN = 5000000;
        /// <summary>
        /// Fresh GUID per process, used as an internal column separator that is very unlikely to
        /// appear in pasted text; every original delimiter is rewritten to it.
        /// </summary>
        public static readonly string GlobalDelimiter = Guid.NewGuid().ToString();
        /// <summary>
        /// The pattern that "FIX" (fixed width) stands for.
        /// </summary>
        public const string FixedWidthDelimiter = @"\s{3,}";
        private StringBuilder preparedText;

        private int numberOfRowsToCheck;
        private int rowCount;
        /// <summary>
        /// Recomputed on every read: splits the whole prepared text and rescans it, so cache the
        /// value if it is read in a loop.
        /// </summary>
        public int EstimatedColumns { get { return estCols(ref preparedText); } }//. Estimate columns from text

        private StringBuilder diags;

        /// <summary>
        /// Returns the highest count of GlobalDelimiter on any scanned line; min, average and
        /// distinct count are computed but do not affect the result.
        /// </summary>
        private int estCols(ref StringBuilder preparedText)
        {
            string[] lines = preparedText.ToString().Split('\n');

            int[] occuranceList = getOccurances(GlobalDelimiter, lines);//convert temp guid to qualifier
            int max = occuranceList.Max();
            int min = occuranceList.Min();
            double avg = occuranceList.Average();
            int distinctNumberOfColumns = occuranceList.Distinct().Count();

            return max;
        }

        /// <summary>
        /// Counts needle in each line; slots past numberOfRowsToCheck stay 0. Also overwrites
        /// rowCount with the number of lines.
        /// </summary>
        private int[] getOccurances(string needle, string[] lines)

        {
            rowCount = lines.Count();
            int[] occurances = new int[rowCount];
            string line = "";
            for (int c = 0; c < Math.Min(rowCount, numberOfRowsToCheck); c++)
            {
                line = lines[c];
                occurances[c] = DText.CountOccurences(needle, line);
            }

            return occurances;
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="input">The stuff</param>
        /// <param name="userdelimiter">The deli</param>
        public PrepareText(string input, string userdelimiter, int rowLimit)
        {
            diags = new StringBuilder();
            rowCount = 0;
            numberOfRowsToCheck = rowLimit;

            // -1 means no user limit; other values are taken as given, so 0 scans nothing and
            // every count is 0.
            if (numberOfRowsToCheck == -1)
                numberOfRowsToCheck = NUMBER_OF_LINES_TO_SCAN;

            // Capacity doubled up front because replacing a one-character delimiter with a
            // 36-character GUID grows each line.
            preparedText = new StringBuilder((input.Length * 2));
            // "FIX" selects fixed width: three or more whitespace characters count as one
            // delimiter, matched as a regex.
            if (userdelimiter == "FIX")
                userdelimiter = FixedWidthDelimiter;

            Delimiter = userdelimiter;

            string[] lines = input.Split('\n');
            rowCount = lines.Count();
            // The user delimiter is kept only if it appears in the first line; otherwise a guess
            // from theDelimiters replaces it.
            this.Delimiter = getDelimiter(lines, Delimiter);

            Hashtable columnList = new Hashtable();
            int r = 0;
            foreach (string line in lines)
            {
                if (line.Trim().Length > 0)
                {
                    string preparedLine = line; string matchLn = line;
                    int previousMatch = 0;
                    int match = 0;
                    int iterations = 0;
                    // Contains is a literal test, so a regex delimiter such as "\s{3,}" never
                    // enters this loop; only literal delimiters record positions.
                    while (matchLn.Contains(Delimiter))  // while there is a delimiter in the line...
                    {
                        previousMatch = iterations;
                        match = preparedLine.IndexOf(Delimiter, previousMatch);
                        if (!columnList.ContainsKey(r))
                        {
                            columnList.Add(r, match);
                        }
                        iterations = match;
                        // A delimiter at position 0 would make the substring unchanged, so the
                        // loop stops here to avoid spinning forever.
                        if (match == 0)
                        {
                            break; //avoid infin loops;
                        }
                        // Math.Min keeps the start index within the string when the match index
                        // came from the full line rather than the shortened one.
                        matchLn = matchLn.Substring(Math.Min(iterations, matchLn.Length)); //avoid starting position error
                    }

                    // Comma cleanup must run before the delimiter swap, while real separators are
                    // still commas.
                    if (Delimiter == ",")
                    {
                        preparedLine = RemoveRogueCommas(preparedLine);
                    }

                    // Delimiter is used as a regex pattern, so literal delimiters with regex
                    // meaning must arrive escaped, as "\|" and "\/" do from theDelimiters.
                    preparedLine = Regex.Replace(preparedLine, Delimiter, GlobalDelimiter);

                    PreparedText.AppendLine(preparedLine);

                    r++;
                }
            }
        }
        /// <summary>
        /// Turns commas inside quoted values into spaces while keeping the separators between
        /// fields. A fixed marker protects the separators, and in the first two cases a comma
        /// between digits inside quotes is dropped, so "1,234" becomes "1234". Example: "a,b","c"
        /// becomes "a b","c".
        /// </summary>
        public static string RemoveRogueCommas(string line)
        {
            if (line.Contains("\",\""))
            {
                string cleanedLine = line;
                cleanedLine = cleanedLine.Replace("\",\"", "\"87712261XXX787712261XXX\"");
                cleanedLine = Regex.Replace(cleanedLine, "\"[^\"]*\"", m => Regex.Replace(m.Value, @"(?<=[0-9]),(?=[0-9])", ""));
                cleanedLine = Regex.Replace(cleanedLine, "\"[^\"]*\"", m => m.Value.Replace(",", " "));
                cleanedLine = cleanedLine.Replace("\"87712261XXX787712261XXX\"", "\",\"");
                return cleanedLine;
            }

            if (line.Contains("','"))
            {
                string cleanedLine = line;
                cleanedLine = cleanedLine.Replace("','", "'87712261XXX787712261XXX'");
                cleanedLine = Regex.Replace(cleanedLine, "'[^']*'", m => Regex.Replace(m.Value, @"(?<=[0-9]),(?=[0-9])", ""));
                cleanedLine = Regex.Replace(cleanedLine, "'[^']*'", m => m.Value.Replace(",", " "));
                cleanedLine = cleanedLine.Replace("'87712261XXX787712261XXX'", "','");
                return cleanedLine;
            }
            // For partly quoted lines the commas touching a quote are protected, and only commas
            // inside quotes become spaces.
            if (line.Contains(",\"") || line.Contains("\","))
            {
                string cleanedLine = line;
                cleanedLine = cleanedLine.Replace(",\"", "87712261XXX787712261XXX\"");
                cleanedLine = cleanedLine.Replace("\",", "\"87712261XXX787712261XXX");
                cleanedLine = Regex.Replace(cleanedLine, "\"[^\"]*\"", m => m.Value.Replace(",", " "));
                cleanedLine = cleanedLine.Replace("87712261XXX787712261XXX\"", ",\"");
                cleanedLine = cleanedLine.Replace("\"87712261XXX787712261XXX", "\",");
                return cleanedLine;
            }

            return line;
        }

        /// <summary>
        /// The prepared text
        /// </summary>
        public StringBuilder PreparedText
        {
            get { return preparedText; }
        }
        /// <summary>
        /// The delimiter
        /// </summary>
        public string Delimiter { get; set; }

        private string getDelimiter(string[] lines, string delimiter)
        {
            //check if our delimiter just works; the fixed-width pattern is matched as a pattern
            if (lines[0].Contains(delimiter) || lines[0].Contains(delimiter.Replace(@"\\t", @"\t"))
                || (delimiter == FixedWidthDelimiter && Regex.IsMatch(lines[0], delimiter)))
            {
                return delimiter;
            }

            //otherwise we test for things
            string[] delimiters = theDelimiters();
            Dictionary<int, int> counts = new Dictionary<int, int>();
            Dictionary<int, int> columns = new Dictionary<int, int>();
            Dictionary<int, string> delims = new Dictionary<int, string>();

            int loop = 0;
            foreach (string d in delimiters)
            {
                string aDelim = d;
                if (d == @"\|")
                    aDelim = "|";

                int[] occurances = getOccurances(aDelim, lines);
                delims.Add(loop, d);
                counts.Add(loop, occurances.Sum());
                // The highest per-line count is the most columns this delimiter could produce,
                // unless the data is fixed width.
                columns.Add(loop, occurances.Max()); //the most number of hits the delim makes on the line is the *most? number of columns the delim will give us. if its not fixed width
                loop++;
            }

            //determine which is most likely;
            string bestGuess = delims[0];
            delims.TryGetValue(0, out bestGuess);
            // The winner has the largest total hit count; on a tie the earliest entry wins, and
            // tab (key 0) is the fallback.
            int key = FindKey(counts, counts.Values.Max());
            if (key > 0)
                delims.TryGetValue(key, out bestGuess);
            return bestGuess;
        }

        /// <summary>
        /// Returns the first key holding value in enumeration order, or 0 if none match, which
        /// callers cannot tell apart from a real match on key 0.
        /// </summary>
        public static int FindKey(IDictionary<int, int> lookup, int value)
        {
            foreach (KeyValuePair<int, int> pair in lookup)
            {
                if (pair.Value == value)
                {
                    return pair.Key;
                }
            }

            return 0;
        }
        /// <summary>
        /// A special list of delimiters that we have learned to count as delimiters
        /// </summary>
        /// <returns></returns>
        private static string[] theDelimiters()
        {
            // Order sets tie-break priority: tab first, then pipe and comma, then whitespace runs
            // from longest to shortest. Pipe and slash are escaped for use as regex patterns.
            return new string[] { "\t", @"\|", ",", @"\/", @"\s{9,}", @"\s{8}", @"\s{7}", @"\s{6}", @"\s{5}", @"\s{4}", @"\s{3}" };
        }

        public string DiagnosticText
        { get { if (diags == null) { return String.Empty; } else { return diags.ToString(); } } }
    }
}
