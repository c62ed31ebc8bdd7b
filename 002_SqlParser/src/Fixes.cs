/*
 * Post-formatting text fixes: one returns its input unchanged, the other tightens aggregate calls
 * against their opening bracket.
 */
using System;

namespace SqlParser
{
    public class Fixes
    {
        public static string RemoveSpacesAfterBrackets(string inString)
        {
              return inString;
         }

        public static string RemoveSpacesInAggregates(string inString)
        {

            string pattern = @"(SUM|MAX|MIN|AVG|COUNT)\s*(\\cf1|\\cf2||\\cf3)\s*\(\s*(\\cf1|\\cf2||\\cf3)\s*";
            // Keeps the name and the code before the bracket, and drops the code after it: "SUM
            // \cf1 ( \cf2 x" becomes "SUM(\cf1x".
            string replacement = @"$1($2";
            return System.Text.RegularExpressions.Regex.Replace(inString, pattern, replacement,System.Text.RegularExpressions.RegexOptions.IgnoreCase);
        }



    }
}
