using System.Text;

namespace Tab2Sql
{
    /// <summary>
    /// The "WordStats" menu item: the characters, words and each word's count in a text, most
    /// frequent first.
    /// </summary>
    public class Series
    {
        public readonly StringBuilder finalMessage = new StringBuilder();

        public Series(string text)
        {
            WordStats stats = new WordStats(text);
            finalMessage.Append(stats.PrettifyStats());
        }
    }
}
