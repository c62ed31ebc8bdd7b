/*
 * Checks the public helpers of the DorbeRen library with xUnit facts: guessing a cell's type and
 * choosing between two column types, line-based file writing and editing, file and text hashing
 * with a CRC-32 checksum, XML serialisation and a similarity score. The facts that touch disk
 * remove their temporary file in a finally block, so a failed assertion still deletes it.
 */
using System.Collections.Generic;
using System.IO;
using DorbeRen;
using DorbeRen.Text;
using Xunit;

namespace Tab2Sql.Tests
{
    using DataTypes = DorbeRen.DataTypes;
    using DTypes = DorbeRen.DTypes;

    /// <summary>
    /// Job 33: the public calls of 001_DorbeRen (DText has its own file; db is tested elsewhere).
    /// </summary>
    public class DorbeRenTests
    {
        [Fact]
        public void GuessMyTypeNamesTheColumnTypeOfAValue()
        {
            Assert.Equal(DataTypes.integer, DTypes.GuessMyType("42"));
            Assert.Equal(DataTypes.integer, DTypes.GuessMyType("-5"));
            Assert.Equal(DataTypes.integer, DTypes.GuessMyType("0"));
            // 3000000000 is above Int32's maximum of 2147483647, so it needs bigint rather than
            // integer.
            Assert.Equal(DataTypes.bigint, DTypes.GuessMyType("3000000000"));
            Assert.Equal(DataTypes.numeric, DTypes.GuessMyType("2.50"));
            // As a number the leading zeros would be lost, so 00123 stays text; a minus between
            // digits, as in 12-34, also keeps a value text.
            Assert.Equal(DataTypes.varchar, DTypes.GuessMyType("00123"));
            Assert.Equal(DataTypes.varchar, DTypes.GuessMyType("12-34"));
            // A trailing minus is an accounting debit.
            Assert.Equal(DataTypes.integer, DTypes.GuessMyType("100-"));
            Assert.Equal(DataTypes.varchar, DTypes.GuessMyType("abc"));
            // 25 cannot be a month, so this date is read day first; the next two are ISO forms.
            Assert.Equal(DataTypes.datetime, DTypes.GuessMyType("25/12/2010"));
            Assert.Equal(DataTypes.datetime, DTypes.GuessMyType("2010-12-25"));
            Assert.Equal(DataTypes.datetime, DTypes.GuessMyType("2010-12-25 10:30:00.000"));
            Assert.Equal(DataTypes.percentage, DTypes.GuessMyType("45%"));
            // A percent sign with no digits is not a percentage, and null is simply not numeric.
            Assert.False(DTypes.IsStringPercentage("%"));
            Assert.False(DTypes.IsNumeric(null));
            // The wider type wins, in the enum's order.
            Assert.Equal(DataTypes.numeric, DTypes.chooseDataType(DataTypes.integer, DataTypes.numeric));
            Assert.Equal(DataTypes.varchar, DTypes.chooseDataType(DataTypes.varchar, DataTypes.integer));
        }

        [Fact]
        public void DFileWritesReadsAndEditsLines()
        {
            string file = DFile.uniqueFileName(".txt");
            Assert.EndsWith(".txt", file);
            try
            {
                DFile.WriteToFile(file, new[] { "a longer first line" });
                // The second call's shorter content leaves no tail of the longer first line, so
                // writing an array truncates the file.
                DFile.WriteToFile(file, new[] { "one", "two" });
                // With true the text is appended after the two lines; the array form ended each of
                // them with \n, as the expected string shows.
                DFile.WriteToFile(file, "three\n", true);
                Assert.Equal("one\ntwo\nthree\n", DFile.GetFileAsString(file));
                // The trailing newline leaves an empty last element, giving four entries for three
                // lines.
                Assert.Equal(new[] { "one", "two", "three", "" }, DFile.GetFileAsArray(file));
                DFile.PutLineAt(file, 1, "inserted");
                Assert.Equal("inserted", DFile.GetLineAt(file, 1));
                Assert.Equal(4, DFile.CountLinesInFile(file));
            }
            finally
            {
                File.Delete(file);
            }
            Assert.ThrowsAny<IOException>(() => DFile.GetFileAsString(file));
            // A folder that does not exist: nothing is written, and the caller hears of it.
            string lost = Path.Combine(file, "lost.txt");
            Assert.ThrowsAny<IOException>(() => DFile.WriteToFile(lost, "x"));
            Assert.ThrowsAny<IOException>(() => DFile.WriteToFile(lost, "x", true));
            Assert.ThrowsAny<IOException>(() => DFile.WriteToFile(lost, new[] { "x" }));
        }

        [Fact]
        public void DCryptHashesFilesAndChecksumsText()
        {
            // The standard CRC-32 check value.
            Assert.Equal("3421780262", DCrypt.DiyChecksum("123456789"));
            Assert.Equal(0u, new DCrypt.Crc32().ComputeChecksum(new byte[0]));
            string file = Path.GetTempFileName();
            try
            {
                File.WriteAllText(file, "abc");
                // BitConverter writes dash-separated upper-case hex, so the dashes are stripped
                // and the text lowered to match.
                Assert.Equal("900150983cd24fb0d6963f7d28e17f72",
                    System.BitConverter.ToString(DCrypt.ComputeFileHash(file)).Replace("-", "").ToLower());
                // One character a digest byte, bytes above 127 included.
                string digest = new string(System.Array.ConvertAll(DCrypt.ComputeFileHash(file), b => (char)b));
                Assert.Equal(digest, DCrypt.ComputeFileHashAsString(file));
                // The text form hashes to the same digest as a file holding the same three ASCII
                // characters.
                Assert.Equal(digest, DCrypt.ComputeHashAsString("abc"));
                // Two accented letters must not hash alike, as they would if both became one
                // substitute byte.
                Assert.NotEqual(DCrypt.ComputeHashAsString("é"), DCrypt.ComputeHashAsString("è"));
            }
            finally
            {
                File.Delete(file);
            }
        }

        [Fact]
        public void XmlToolsSerialiseAnObject()
        {
            string xml = new List<string> { "a", "b" }.ToXmlString();
            Assert.Contains("utf-16", xml);
            Assert.Contains("<string>a</string>", xml);
            Assert.Contains("<string>b</string>", xml);
        }

        [Fact]
        public void SimilarityScoresMatchingPositionsIgnoringCase()
        {
            Assert.Equal(25000, Similarity.Simple("AB", "ac"));
            // The last argument compares to 6 decimal places; a full case-blind match of three
            // scores 50000, twice the 25000 of one match in two.
            Assert.Equal(50000, Similarity.Simple("abc", "ABC"), 6);
            Assert.Equal(0, Similarity.Simple("", ""));
        }
    }
}
