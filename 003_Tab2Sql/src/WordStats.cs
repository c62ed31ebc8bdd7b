/*
 * Counts how often each word occurs in a text and renders the counts as a report. Each constructor
 * fills myArray and runs the analysis at once, so the counts are final when construction ends.
 * WordAnalysis hands myArray to a Document object, lowercases each of its Words and tallies them
 * in stemmedWordsHash. PrettifyStats turns that table into lines sorted by frequency. getBadWords
 * is a separate static list of common English words.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Collections;
using System.Data;

namespace Tab2Sql
{
    class WordStats
    {
        public int charCount;
        readonly string wordBoundary;
        readonly bool useSpecialBoundary;
        /// <summary>
        /// Maps each lowercased word to its count, stored as an int.
        /// </summary>
        readonly Hashtable stemmedWordsHash = new Hashtable();
        /// <summary>
        /// Maps each lowercased word to itself; filled alongside stemmedWordsHash.
        /// </summary>
        readonly Hashtable wordsHash = new Hashtable();
        public int wordCount;
        /// <summary>
        /// Milliseconds added from the document's stopClock every 100 words in WordAnalysis.
        /// </summary>
        public long GlobalTimer;
        public int globalCalculationCount;

        string[] wipArray = new string[10000];

        public ArrayList myArray;

        public string EndString
        {
            get
            {
                return PrettifyStats();
            }
        }
        public WordStats() {
            this.useSpecialBoundary = false;

        }
        /// <summary>
        /// Each line is one item, and the lines are sorted before counting. myArray must be set
        /// before generateStats runs, because WordAnalysis reads it.
        /// </summary>
        public WordStats(string inString, string customBoundary) : this()
        {
            myArray = new ArrayList(inString.Split('\n'));
            myArray.Sort();

            this.GlobalTimer = 0;
            wordBoundary = customBoundary;
            useSpecialBoundary = true;
            this.generateStats(); 
        }
        /// <summary>
        /// The whole text is one item, so words at the ends of lines stay apart.
        /// </summary>
        public WordStats(string inString) : this()
        {
            myArray = new ArrayList();
            myArray.Add(inString);
            this.generateStats(inString);
        }


        /// <summary>
        /// Writes two header lines with the character and word counts, then one line per distinct
        /// word, most frequent first. Each word is padded to 50 characters before its count, so
        /// "the" seen 3 times gives "the", 47 spaces and "3". With no words only the header lines
        /// remain.
        /// </summary>
        public string PrettifyStats() {

            StringBuilder endRes = new StringBuilder(this.stemmedWordsHash.Count * 50);
            endRes.AppendLine(charCount.ToString() + " chars");
            endRes.AppendLine(wordCount.ToString() + " words");
            DataTable dt = new DataTable();
            dt.Columns.Add("Word");
            dt.Columns.Add("Occurs",Type.GetType("System.Int32"));
            dt.BeginLoadData();
            foreach (DictionaryEntry de in this.stemmedWordsHash)
            {
                dt.Rows.Add(new Object[] { de.Key.ToString(), de.Value});
            }
            dt.EndLoadData();
            dt.AcceptChanges();

            DataTable dt2 = dt.Clone();
            dt2.BeginLoadData();
            // The filter 1=1 keeps every row; only the sort order is applied.
            foreach (DataRow dr in dt.Select("1=1","Occurs DESC"))
	        {
                dt2.ImportRow(dr);
                endRes.Append(dr[0].ToString().PadRight(50));
                endRes.AppendLine(dr[1].ToString());
            }
            return endRes.ToString();
        }
        /// <summary>
        /// Returns only the table's keys, sorted by their default comparison.
        /// </summary>
        public System.Collections.ICollection SortedHashTable(Hashtable ht)
        {

            System.Collections.ArrayList arrayList = new System.Collections.ArrayList();
            arrayList.AddRange(ht.Keys);
            arrayList.Sort(0, ht.Count, null);

            return arrayList;
        }
        void generateStats(string input)
        {


            charCount = input.Length;

            WordAnalysis();
        }
        void generateStats()
        {


            // Here the count is the number of items in myArray, one per line.
            charCount = myArray.ToArray().Length;

            WordAnalysis();
        }
        public void WordAnalysis()
        {
            // Document receives the lines and the boundary flag; its Words list is what gets
            // counted.
            Document textDocument = new Document(this.myArray, this.useSpecialBoundary);

            int total = textDocument.Words.Count;



            for (int i = 0; i < total; i++)
            {
                    // Lowercasing makes the count case-insensitive: "The", "the" and "cat" give
                    // the:2 and cat:1.
                    string stemmed = textDocument.Words[i].ToLower();

                    if (!stemmedWordsHash.Contains(stemmed))
                    {
                        stemmedWordsHash.Add(stemmed, 1);
                        wordsHash.Add(stemmed, stemmed);
                    }
                    else
                    {
                        stemmedWordsHash[stemmed] = ((int)stemmedWordsHash[stemmed]) + 1;
                    }

                    // Every 100th word, the elapsed time is added to GlobalTimer and the clock is
                    // restarted.
                    if ((i > 0) && ((i % 100)==0))
                    {
                        textDocument.stopClock.Stop();
                        this.GlobalTimer += textDocument.stopClock.ElapsedMilliseconds;
                        textDocument.stopClock.Reset();
                        textDocument.stopClock.Start();
                    }
            }

            wordCount = textDocument.Words.Count;

            // Copies the document's own GlobalCounter.
            this.globalCalculationCount = textDocument.GlobalCounter;
        }
        /// <summary>
        /// Returns a new array on each call, with every entry in lower case like the keys built in
        /// WordAnalysis; some words appear twice.
        /// </summary>
        public static string[] getBadWords() {
            string[] badWords = new string[] {
                "the",
                "of",
                "and",
                "a",
                "in",
                "to",
                "it",
                "is",
                "to",
                "was",
                "i",
                "for",
                "that",
                "you",
                "he",
                "be",
                "with",
                "on",
                "by",
                "at",
                "have",
                "are",
                "not",
                "this",
                "s",
                "but",
                "had",
                "they",
                "his",
                "from",
                "she",
                "that",
                "which",
                "or",
                "we",
                "s",
                "an",
                "~nt",
                "were",
                "as",
                "do",
                "been",
                "their",
                "has",
                "would",
                "there",
                "what",
                "will",
                "all",
                "if",
                "can",
                "her",
                "said",
                "who",
                "one",
                "so",
                "up",
                "as",
                "them",
                "some",
                "when",
                "could",
                "him",
                "into",
                "its",
                "then",
                "two",
                "out",
                "time",
                "my",
                "about",
                "did",
                "your",
                "now",
                "me",
                "no",
                "other",
                "only",
                "just",
                "more",
                "these",
                "also",
                "people",
                "know",
                "any",
                "first",
                "see",
                "very",
                "new",
                "may",
                "well",
                "should",
                "her",
                "like",
                "than",
                "how",
                "get",
                "way",
                "one",
                "our"
            };

            return (badWords);
        }
    }
}
