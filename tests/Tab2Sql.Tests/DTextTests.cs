using System.Collections.Generic;
using System.Data;
using DorbeRen;
using Xunit;

namespace Tab2Sql.Tests
{
    using DataTypes = DorbeRen.DataTypes;

    public class DTextTests
    {
        [Fact]
        public void LeftAndReplicateKeepToTheirBounds()
        {
            Assert.Equal("abc", DText.Left("abc", 10));
            Assert.Equal("ab", DText.Left("abc", 2));
            Assert.Equal(string.Empty, DText.Replicate(" ", -3));
            Assert.Equal("xyxy", DText.Replicate("xy", 2));
        }

        [Fact]
        public void CountOccurencesCountsLiteralTextWithoutOverlap()
        {
            // Delimiter guessing counts each candidate literally, so a regex-looking candidate
            // such as \s{3} never counts, while a pipe does.
            Assert.Equal(3, DText.CountOccurences(",", "a,b,,c"));
            Assert.Equal(1, DText.CountOccurences("aa", "aaa"));
            Assert.Equal(1, DText.CountOccurences("|", "a|b"));
            Assert.Equal(0, DText.CountOccurences(@"\s{3}", "a   b"));
            Assert.Equal(0, DText.CountOccurences("", "abc"));
        }

        [Fact]
        public void GetCharPositionFindsTheNthOccurrenceFromZero()
        {
            Assert.Equal(1, DText.GetCharPosition("a,b,c", ",", 0));
            Assert.Equal(3, DText.GetCharPosition("a,b,c", ",", 1));
            Assert.Equal(-1, DText.GetCharPosition("a,b,c", ",", 2));
        }

        [Fact]
        public void NumbersAreCleanedForTheirColumnType()
        {
            Assert.Equal("1200.50", DText.CleanNumeric("£1,200.50", true));
            Assert.Equal("120050", DText.CleanNumeric("(1,200.50)", false));
            Assert.Equal("-1.5e+3", DText.CleanNumeric(" -1.5e+3 ", true));
            // A trailing minus (an accounting debit) moves to the front; text is only trimmed.
            Assert.Equal("-100", DText.CleanValue(DataTypes.integer, "100-"));
            Assert.Equal("12.5", DText.CleanValue(DataTypes.numeric, "$ 12.5"));
            Assert.Equal("a b", DText.CleanValue(DataTypes.varchar, " a b "));
            Assert.Equal("1500", DText.ConvertScientificNotationToDouble("1.5E+3"));
            Assert.Equal("abc", DText.ConvertScientificNotationToDouble("abc"));
        }

        [Fact]
        public void AddressPartsComeOutUpperCased()
        {
            string address = "Flat 3, 12 High St, Townsville, ab1 2cd";
            Assert.Equal("AB1 2CD", DText.GetPostCode(address));
            Assert.Equal("AB1", DText.GetPostStub(address));
            Assert.Equal("SW1A 1AA", DText.GetPostCode("SW1A1AA"));
            Assert.Equal(string.Empty, DText.GetPostCode("no code here"));
            Assert.Equal("TOWNSVILLE", DText.GetDistrict(address));
            Assert.Equal(string.Empty, DText.GetDistrict("12 High St"));
            Assert.Equal("Flat 3", DText.LeftOf(address, ","));
            Assert.Equal(string.Empty, DText.LeftOf("ab", ","));
            Assert.Equal("Flat High St Townsville ab cd", DText.JustLetters(address));
            Assert.Equal("312", DText.JustNumbers("Flat 3, 12"));
            Assert.Equal("ab", DText.RemoveWhiteSpace(" a \t\nb "));
        }

        [Fact]
        public void TablesDictionariesAndSizesRenderAsText()
        {
            DataTable table = new DataTable();
            table.Columns.Add("a");
            table.Columns.Add("b", typeof(int));
            table.Rows.Add("x", 1);
            table.Rows.Add(null, 2);
            Assert.Equal("a|b\nx|1\n|2\n", DText.ObjectToString.DataTableToString(table, "|").Replace("\r", ""));
            Assert.Equal(string.Empty, DText.ObjectToString.DataTableToString(new DataRow[0], "|"));
            Dictionary<int, int> counts = new Dictionary<int, int> { { 0, 2 }, { 2, 1 } };
            Assert.Equal("0\t2, 2\t1", DText.ObjectToString.DictionaryToString(counts, false));
            Assert.Equal("512 Bytes", DText.FormatBytes(512));
            Assert.Equal((1.5).ToString("0.00") + " KB", DText.FormatBytes(1536));
        }
    }
}
