/*
 * String rewrites for generated SQL text: quoted NULL literals and quoted zeros become a bare
 * null, and prefixCode wraps each line in a Response.Write call.
 */
using System;
using System.Text;

namespace Tab2Sql
{
    static class outputAdjustment
    {
        public static string ReplaceLiteralNullsWithNulls(string inV)
        {
            // Only the exact spellings 'NULL' and 'null' match; 'Null' stays quoted.
            inV = inV.Replace("'NULL'", "null");
            inV = inV.Replace("'null'", "null");
            return inV;
        }

        public static string ReplaceZeroWithNulls(string inV)
        {
            return inV.Replace("'0'", "null");
        }

        public static string prefixCode(string[] linesOfText)
        {
            StringBuilder sb = new StringBuilder(1000);
            foreach (string l in linesOfText)
            {
                // Double quotes become single quotes so that each line fits inside the emitted
                // string literal.
                sb.AppendLine("Response.Write(\"" + l.Replace("\"", "'") + "\")");
            }
            return (sb.ToString());
        }
    }
}
