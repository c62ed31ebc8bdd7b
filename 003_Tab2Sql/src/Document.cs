/*
 * Holds text as a single char array that two views share. Characters indexes single characters.
 * Words indexes words, where a word is a maximal run of letters and digits, plus '.', '[', ']' and
 * '_' when special boundaries are on. Both views read document.TextArray on every access. So when
 * a word is replaced by one of a different length and the array is swapped, Characters, Words and
 * Text all see the new array at once. Word access rescans from the start of the text on each call,
 * and GlobalCounter reports how many times Words.Count has been read.
 */
using System;
using System.Linq;
using System.Text;
using System.Collections;
using System.Diagnostics;

namespace Tab2Sql
{
    public class Document
    {

        internal Stopwatch stopClock = new Stopwatch();
        public bool useSpecialBoundaryRules = false;

        char[] TextArray;
        public readonly WordCollection Words;
        public readonly CharacterCollection Characters;

        /// <summary>
        /// Counts reads of Words.Count, since only that getter increments globalCounter.
        /// </summary>
        public int GlobalCounter
        {
            get
            {
                if (Words != null)
                {
                    return Words.globalCounter;
                }
                else
                {

                    return 0;
                }
            }
        }
        public Document(String initialText)
        {
            stopClock.Start();
            // The constructor that takes a single string never turns special boundaries on.
            TextArray = initialText.ToCharArray();
            Words = new Document.WordCollection(this);
            Characters = new Document.CharacterCollection(this);
        }
        /// <summary>
        /// Trimmed lines are joined with a space, so the last word of one line and the first of
        /// the next stay apart.
        /// </summary>
        public Document(ArrayList myArrayList, Boolean useSpecialBoundaries)
        {
            stopClock.Start();
            useSpecialBoundaryRules = useSpecialBoundaries;
            StringBuilder SB = new StringBuilder(200000);
            foreach (object f in myArrayList.ToArray(typeof(String)))
            {
                SB.Append(f.ToString().Trim() + " ");
            }
            {
                String initialText = SB.ToString();
                TextArray = initialText.ToCharArray();

                Words = new Document.WordCollection(this, useSpecialBoundaryRules);
                Characters = new Document.CharacterCollection(this);
            }
        }
        public string Text
        {
            get { return new string(TextArray); }
        }
        public class CharacterCollection
        {
            readonly Document document;
            internal CharacterCollection(Document d)
            {
                document = d;
            }
            /// <summary>
            /// Writes go straight into the shared array, so they change what Words and Text return.
            /// </summary>
            public char this[int index]
            {
                get { return document.TextArray[index]; }
                set { document.TextArray[index] = value; }
            }
            public int Count
            {
                get { return document.TextArray.Length; }
            }
        }

        public class WordCollection
        {
            public int globalCounter;
            readonly Document document;
            Boolean useSpecialWordBoundaries;
            private char[] theSpecialBoundaries;
            private char[] GetSpecialBoundaries
            {
                get
                {
                    return theSpecialBoundaries;
                }
            }

            internal WordCollection(Document d)
            {
                useSpecialWordBoundaries = false;
                document = d;
            }
            /// <summary>
            /// The special characters are set only here. The other constructor leaves them null,
            /// which is harmless because it also turns special boundaries off.
            /// </summary>
            internal WordCollection(Document d, Boolean useSpecial)
            {
                theSpecialBoundaries = new char[] { '.', '[', ']', '_' };
                document = d;
                useSpecialWordBoundaries = useSpecial;
            }
            /// <summary>
            /// Each get or set calls GetWord from index 0. A missing word index throws
            /// IndexOutOfRangeException.
            /// </summary>
            public string this[int index]
            {
                get
                {
                    int start, length;
                    if (GetWord(document.TextArray, 0, index, out start, out length))
                    {
                        return new string(document.TextArray, start, length);
                    }
                    else throw new IndexOutOfRangeException();
                }
                set
                {
                    int wordStart, wordLength;
                    if (GetWord(document.TextArray, 0, index, out wordStart, out wordLength))
                        if (wordLength == value.Length)
                            Array.Copy(value.ToCharArray(), 0, document.TextArray, wordStart, wordLength);
                        else
                        {
                            // Another length builds a new array of prefix + value + suffix.
                            // Example: in "ab cd", setting word 0 to "xyz" gives length 5+3-2=6
                            // and the text "xyz cd". The value is not checked for separators, so
                            // it can change later word numbering.
                            var tmp = new char[document.TextArray.Length + value.Length - wordLength];
                            Array.Copy(document.TextArray, 0, tmp, 0, wordStart);
                            Array.Copy(value.ToCharArray(), 0, tmp, wordStart, value.Length);
                            Array.Copy(document.TextArray, wordStart + wordLength, tmp, wordStart + value.Length, document.TextArray.Length - wordStart - wordLength);
                            document.TextArray = tmp;
                        }
                    else throw new IndexOutOfRangeException();
                }
            }
            /// <summary>
            /// Walks word by word, starting each search just after the previous word. Example: "ab
            /// cd" finds (0,2), then (3,2), then nothing from index 5, giving 2. Empty text gives
            /// 0.
            /// </summary>
            public int Count
            {
                get
                {
                    int count = 0, after = 0, len = 0;
                    globalCounter++;
                    while (GetWord(document.TextArray, (after + len), 0, out after, out len))
                    {
                        count++;
                    }
                    return count;
                }
            }

            /// <summary>
            /// Returns the zero-based wordCount-th word found from begin. The loop runs to i ==
            /// textlen, where bounds is false, so a word that reaches the end of the text is still
            /// closed. Example: "ab cd" with wordCount 1 opens at 3 and closes at 5, giving start 3
            /// and length 2. If no such word exists, start and length stay 0 and the method returns
            /// false.
            /// </summary>
            bool GetWord(char[] text, int begin, int wordCount, out int start, out int length)
            {
                int textlen = text.Length;
                int word = 0;
                int wstart = -1;
                start = length = 0;

                for (int i = begin; i <= textlen; i++)
                {
                    bool bounds = true;
                    if (!useSpecialWordBoundaries)
                    {
                        bounds = (i < textlen && char.IsLetterOrDigit(text[i]));
                    }
                    if (useSpecialWordBoundaries)
                    {
                        bounds = (i < textlen && (char.IsLetterOrDigit(text[i]) || GetSpecialBoundaries.Contains(text[i])));
                    }



                    if (wstart >= 0)
                    {
                        if (!bounds)
                        {
                            if (word++ == wordCount)
                            {
                                start = wstart;
                                length = i - wstart;
                                return true;
                            }
                            wstart = -1;
                        }
                    }
                    else if (bounds)
                    {
                        wstart = i;
                    }
                }

                return false;
            }
        }

    }
}
