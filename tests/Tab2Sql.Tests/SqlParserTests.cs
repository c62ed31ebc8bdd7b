/*
 * Feeds short SELECT statements to Parser and checks two views of the result. ReadToEnd gives a
 * listing with one line per word, which the tests split on Environment.NewLine with empty lines
 * dropped. Output().Text gives the statement laid out with upper-case keywords, bracketed names
 * and each clause on its own lines.
 */
using System;
using SqlParser;
using Xunit;

namespace Tab2Sql.Tests
{
    /// <summary>
    /// Job 34: the word listing and the coloured, laid-out text of 002_SqlParser.
    /// </summary>
    public class SqlParserTests
    {
        [Fact]
        public void StatementIsListedWordByWordAndLaidOut()
        {
            // The statement has ten words: select, a, the comma, b, from, t, where, x, = and 1. So
            // the comma sits at index 2, the equals sign at 8 and the literal at 9.
            string[] listing = new Parser("select a, b from t where x = 1").ReadToEnd()
                .Split(new[] { Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries);
            Assert.Equal(10, listing.Length);
            Assert.StartsWith("0   0   0   False   select ", listing[0]);
            Assert.EndsWith("SqlCommand\tunassigned\t", listing[0]);
            Assert.Contains("SqlComma", listing[2]);
            Assert.Contains("SqlOperator", listing[8]);
            Assert.Contains("SqlValue", listing[9]);

            // A "--" comment ends at its line break.
            listing = new Parser("-- a note\nselect x").ReadToEnd()
                .Split(new[] { Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries);
            // Four listing lines come back. The fourth column reads True for the word at index 1
            // inside the comment, and False for select at index 2 after the line break.
            Assert.Equal(4, listing.Length);
            Assert.StartsWith("1   0   0   True   note ", listing[1]);
            Assert.StartsWith("2   0   0   False   select ", listing[2]);

            // The laid-out text uses "\n" rather than Environment.NewLine, indents each clause
            // body by seven spaces, and puts a space after each name, comma, operator and value.
            Assert.Equal("SELECT\n       [a] , [b] \nFROM\n       [t] \nWHERE\n       [x] = 1 \n\n",
                new Parser("select a, b from t where x = 1").Output().Text);
        }

        [Fact]
        public void SelectListBreaksAfterCommasAndNamesAreQualified()
        {
            // Unlike the plain a, b list above, the comma before SUM(...) here ends its line. The
            // function name stays bare while its argument is bracketed, and the already bracketed
            // two-part name keeps its brackets.
            Assert.Equal("SELECT\n       [name] ,\n       SUM([total] ) \nFROM\n       [dbo].[orders] \nWHERE\n       [total] > 10 \nGROUP BY [name] \n\n",
                new Parser("SELECT name, SUM(total) FROM [dbo].[orders] WHERE total > 10 GROUP BY name").Output().Text);
        }
    }
}
