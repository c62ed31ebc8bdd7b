/*
 * Cleans and reshapes the text of the input box with regular expressions. GetRidOf turns a menu
 * tag into a pattern and deletes every match of it; the custom tag asks the user for the pattern
 * in a dialog. A pattern that is not a valid regular expression leaves the text unchanged.
 * DateConvert takes a source layout and a target layout. It builds a capture pattern from the
 * source and a replacement template from the target, then rewrites every matching date and turns
 * month names into two-digit numbers. For the epoch target, each match is instead parsed and
 * replaced by a count of seconds from ToUnixEpoch.
 */
using System;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Tab2Sql.Forms;

namespace Tab2Sql
{
    public class InputAdjustment
    {
        /// <summary>
        /// A tag with no case gives an empty pattern. That pattern matches at every position but
        /// removes nothing, so the input comes back unchanged.
        /// </summary>
        public static string GetRidOf(string myTag, string inputString)
        {
            string pattern = getRemovalPattern(myTag);
            return getRidOf(pattern, inputString, true);
        }

        /// <summary>
        /// Takes a regular expression directly instead of a tag, skipping the tag lookup.
        /// </summary>
        public static string GetRidOf(string regexPattern, string inputString, bool alt)
        {
            return getRidOf(regexPattern, inputString, true);
        }

        private static string getRidOf(string pattern, string target, bool useRegularExpression)
        {
            string cleanedText = string.Empty;
            try
            {
                // Replace deletes every non-overlapping match. For example, the pattern ' turns
                // 'a','b' into a,b.
                Regex r = new Regex(pattern);
                cleanedText = r.Replace(target, string.Empty);
                r = null;
            }
            catch (ArgumentException ex)
            {
                // A pattern that is not a valid regular expression is shown and removes nothing.
                MessageBox.Show(ex.Message);
                cleanedText = target;
            }

            return cleanedText;
        }

        private static string getRemovalPattern(string myTag)
        {
            string removalPattern = string.Empty;
            switch (myTag)
            {
                // Each pattern is a regular expression, not literal text. The null case removes
                // the quotes along with the word, so 'NULL',3 becomes ,3.
                case "getRid-sq":
                    removalPattern = "'";
                    break;

                case "getRid-dq":
                    removalPattern = "\"";
                    break;

                case "getRid-null":
                    removalPattern = "'NULL'";
                    break;

                case "getRid-currency":
                    // In the regex the dollar sign is escaped, so it matches a literal $ rather
                    // than the end of the text.
                    removalPattern = "£|\\$";
                    break;
                case "getRid-excess":
                    // Runs of three or more spaces shrink to one space: the spaces after the first go.
                    removalPattern = "(?<= )[ ]{2,}";
                    break;
                case "getRid-trim":
                    // Multiline, so the spaces and tabs at the end of every row go, not only those
                    // at the end of the whole input; line breaks stay.
                    removalPattern = @"(?m)[ \t]+(?=\r?$)";
                    break;

                case "getRid-timestamp":
                    // The fraction must be exactly three digits. With 12:30:45.5, only 12:30:45 is
                    // removed and .5 stays.
                    removalPattern = @"[0-2][0-9]:[0-6][0-9]:[0-6][0-9](\.[0-9][0-9][0-9])?";
                    break;
                case "getRid-custom":
                    removalPattern = askCustomPattern();
                    break;
            }
            return removalPattern;
        }

        /// <summary>
        /// The dialog is modal, so SearchTerm is read only after the user closes it. The entered
        /// text is then used as a regular expression, so any regex characters in it keep their
        /// special meaning.
        /// </summary>
        private static string askCustomPattern()
        {
            string currentString = "";

            CustomReplace customDialog = new CustomReplace(ref currentString);
            customDialog.Activate();
            customDialog.ShowDialog();
            string returnValue = customDialog.SearchTerm;
            customDialog.RemoteClose();
            return returnValue;
        }

        #region ToUnix Methods

        /// <summary>
        /// If From has no case, the dot-separated day-first pattern is used. If To has no case, the
        /// template "$0" is used.
        /// </summary>
        public static string DateConvert(string inputText, DateForms From, DateForms To)
        {
            string fromPattern = @"([0-3][0-9])\.([0-1][0-9])\.([0-2][0-9][0-9][0-9])";
            string toPattern = "$0";

            // These two flags tell the templates what the capture groups hold. With UK true they
            // are day, month, year. With timeStamped true they are year, month, day and an
            // optional time. With both false they are month, day, year. Month-name layouts follow
            // the same rule, with the name in the month group.
            bool UK = true;
            bool timeStamped = false;

            switch (From)
            {
                case DateForms.DDMMYYYY_SLASHES:
                    fromPattern = @"([0-3][0-9])\/([0-1][0-9])\/([0-2][0-9][0-9][0-9])";
                    break;

                case DateForms.DDMMYYYY_PERIODS:
                    fromPattern = @"([0-3][0-9])\.([0-1][0-9])\.([0-2][0-9][0-9][0-9])";
                    break;

                case DateForms.DDMMYYYY_HYPHENS:
                    fromPattern = @"([0-3][0-9])\-([0-1][0-9])\-([0-2][0-9][0-9][0-9])";
                    break;

                case DateForms.DDMMYYYY_NONE:
                    fromPattern = @"([0-3][0-9])([0-1][0-9])([0-2][0-9][0-9][0-9])";
                    break;

                case DateForms.DDMMYY_SLASHES:
                    fromPattern = @"([0-3][0-9])\/([0-1][0-9])\/([0-9][0-9])";
                    break;

                case DateForms.DDMMYY_PERIODS:
                    fromPattern = @"([0-3][0-9])\.([0-1][0-9])\.([0-9][0-9])";
                    break;

                case DateForms.DDMMYY_HYPHENS:
                    fromPattern = @"([0-3][0-9])\-([0-1][0-9])\-([0-9][0-9])";
                    break;


                case DateForms.MMDDYYYY_SLASHES:
                    fromPattern = @"([0-1][0-9])\/([0-3][0-9])\/([0-2][0-9][0-9][0-9])";
                    UK = false;
                    break;

                case DateForms.MMDDYYYY_PERIODS:
                    fromPattern = @"([0-1][0-9])\.([0-3][0-9])\.([0-2][0-9][0-9][0-9])";
                    UK = false;
                    break;

                case DateForms.MMDDYYYY_HYPHENS:
                    fromPattern = @"([0-1][0-9])\-([0-3][0-9])\-([0-2][0-9][0-9][0-9])";
                    UK = false;
                    break;

                case DateForms.MMDDYYYY_NONE:
                    fromPattern = @"([0-1][0-9])([0-3][0-9])([0-2][0-9][0-9][0-9])";
                    UK = false;
                    break;

                case DateForms.MMDDYY_SLASHES:
                    fromPattern = @"([0-1][0-9])\/([0-3][0-9])\/([0-9][0-9])";
                    UK = false;
                    break;

                case DateForms.MMDDYY_PERIODS:
                    fromPattern = @"([0-1][0-9])\.([0-3][0-9])\.([0-9][0-9])";
                    UK = false;
                    break;

                case DateForms.MMDDYY_HYPHENS:
                    fromPattern = @"([0-1][0-9])\-([0-3][0-9])\-([0-9][0-9])";
                    UK = false;
                    break;

                case DateForms.UNIX_EPOCH_TIME:
                    UK = false;
                    break;

                case DateForms.YYYYMMDD_HYPHENS:
                    UK = false;
                    timeStamped = true;
                    // Group 4 is the optional time part, which the templates below keep after
                    // the date.
                    fromPattern = @"([0-2][0-9][0-9][0-9])\-([0-1][0-9])\-([0-3][0-9])(\s[0-2][0-9]:[0-6][0-9]:[0-9][0-9]\.[0-9][0-9][0-9])?";
                    break;

                case DateForms.YYYYMMDD_PERIODS:
                    UK = false;
                    timeStamped = true;
                    fromPattern = @"([0-2][0-9][0-9][0-9])\.([0-1][0-9])\.([0-3][0-9])(\s[0-2][0-9]:[0-6][0-9]:[0-9][0-9]\.[0-9][0-9][0-9])?";
                    break;

                case DateForms.YYYYMMDD_NONE:
                    UK = false;
                    timeStamped = true;
                    fromPattern = @"([0-2][0-9][0-9][0-9])([0-1][0-9])([0-3][0-9])(\s[0-2][0-9]:[0-6][0-9]:[0-9][0-9]\.[0-9][0-9][0-9])?";
                    break;

                case DateForms.YYYYMMDD_SLASHES:
                    UK = false;
                    timeStamped = true;
                    fromPattern = @"([0-2][0-9][0-9][0-9])\/([0-1][0-9])\/([0-3][0-9])(\s[0-2][0-9]:[0-6][0-9]:[0-9][0-9]\.[0-9][0-9][0-9])?";
                    break;

                case DateForms.DDmmmmYYYY_SPACES:
                    UK = true;
                    fromPattern = @"([0-9][0-9]) (Jan|Feb|Mar|Apr|May|Jun|Jul|Aug|Sep|Oct|Nov|Dec) ([0-2][0-9][0-9][0-9])";
                    break;

                case DateForms.mmmmDDYYYY_SPACES:
                    UK = false;
                    fromPattern = @"(Jan|Feb|Mar|Apr|May|Jun|Jul|Aug|Sep|Oct|Nov|Dec) ([0-9][0-9]) ([0-2][0-9][0-9][0-9])";
                    break;

                default:
                    break;
            }
            switch (To)
            {
                // For example, from MMDDYYYY_SLASHES, 12/25/2010 gives groups 12, 25 and 2010. The
                // third branch then writes 25/12/2010. From YYYYMMDD_HYPHENS, 2010-12-25
                // 13:05:00.000 becomes 25/12/2010 13:05:00.000, because group 4 carries its
                // leading space.
                case DateForms.DDMMYYYY_SLASHES:
                    if (UK)
                    {
                        toPattern = "$1/$2/$3";

                    }
                    else if (timeStamped)
                    {
                        toPattern = "$3/$2/$1$4";
                    }
                    else
                    {
                        toPattern = "$2/$1/$3";
                    }

                    break;

                case DateForms.DDMMYYYY_PERIODS:
                    if (UK)
                    {
                        toPattern = "$1.$2.$3";

                    }
                    else if (timeStamped)
                    { toPattern = "$3.$2.$1$4"; }
                    else
                    { toPattern = "$2.$1.$3"; }
                    break;

                case DateForms.DDMMYYYY_HYPHENS:
                    // The break inside the UK branch leaves the switch just as the break below
                    // does.
                    if (UK) { toPattern = "$1-$2-$3"; break; } else if (timeStamped) { toPattern = "$3-$2-$1$4"; } else { toPattern = "$2-$1-$3"; }

                    break;


                case DateForms.MMDDYYYY_SLASHES:
                    // Day-first input swaps day and month, year-first input moves the year to the
                    // end; month-first input keeps its order.
                    toPattern = UK ? "$2/$1/$3" : timeStamped ? "$2/$3/$1$4" : "$1/$2/$3";



                    break;

                case DateForms.MMDDYYYY_PERIODS:
                    toPattern = UK ? "$2.$1.$3" : timeStamped ? "$2.$3.$1$4" : "$1.$2.$3";
                    break;

                case DateForms.MMDDYYYY_HYPHENS:
                    toPattern = UK ? "$2-$1-$3" : timeStamped ? "$2-$3-$1$4" : "$1-$2-$3";
                    break;


                // The epoch target returns at once, so neither the template nor the month-name
                // step applies. Matching uses whatever pattern From chose.
                case DateForms.UNIX_EPOCH_TIME:
                    return replaceDatesWithUnixEpoch(inputText, fromPattern);

 
                // For example, from DDmmmmYYYY_SPACES, 25 Dec 2010 first becomes 2010-Dec-25; the
                // month-name step then makes it 2010-12-25. From MMDDYYYY_SLASHES, 12/25/2010 maps
                // through "$3-$1-$2" to 2010-12-25.
                case DateForms.YYYYMMDD_HYPHENS:
                    if (UK)
                    {
                        toPattern = "$3-$2-$1";
                    }

                    else if (timeStamped)
                    { toPattern = "$1-$2-$3$4";

                    }
                     else
                    { toPattern = "$3-$1-$2"; }

                    break;


                default:
                    break;
            }
            // If To has no case of its own, toPattern stays "$0" and every match keeps its own
            // order and separators. A month name left in the result
            // becomes its number, so "25 Dec 2010" gives "25/12/2010".
            return Regex.Replace(inputText, fromPattern, m => Regex.Replace(m.Result(toPattern), "Jan|Feb|Mar|Apr|May|Jun|Jul|Aug|Sep|Oct|Nov|Dec",
                n => DateTime.ParseExact(n.Value, "MMM", System.Globalization.CultureInfo.InvariantCulture).Month.ToString("00")));
        }

        private static long ToUnixEpoch(string dateTime)
        {
            DateTime sourceDate;
            // Dates are read day first, as the menu's DD/MM/YYYY says, whatever the machine's
            // culture. Text that cannot be read yields -1, written in place of the match.
            if (DateTime.TryParse(dateTime, System.Globalization.CultureInfo.GetCultureInfo("en-GB"), System.Globalization.DateTimeStyles.None, out sourceDate)) { return ToUnixEpoch(sourceDate); }
            else { return -1; }
        }

        private static long ToUnixEpoch(DateTime dt)
        {
            // The time is converted to UTC, the fixed tick offset is subtracted, and the result is
            // divided by ticks per second. Integer division drops any fraction of a second. A date
            // parsed without a time zone has Unspecified kind, and ToUniversalTime treats it as
            // local time.
            return ((dt.ToUniversalTime().Ticks - 621355968000000000) / TimeSpan.TicksPerSecond);
        }

        private static string replaceDatesWithUnixEpoch(string inputText, string fromPattern)
        {

            string epochText = inputText;
            // Matches are taken from the unchanged input, so replacements made in the loop do not
            // affect what is matched.
            Regex r = new Regex(fromPattern);

            foreach (Match m in r.Matches(inputText))
            {
                string original = m.ToString();
                string revised = ToUnixEpoch(original).ToString();
                // string.Replace swaps every occurrence of the matched text anywhere in the
                // string. A date that appears twice is converted at its first match, and its later
                // matches find nothing left to replace.
                epochText = epochText.Replace(original, revised);
            }

            return epochText;
        }

        #endregion
    }
}
