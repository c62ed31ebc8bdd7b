/*
 * Scores how alike two strings are and picks the best-scoring candidate from a list.
 * similarityScore cleans both strings with cleanValue. It gives a large fixed score to identical
 * results and a bonus for shared leading characters. It then compares every character of the first
 * string with every character of the second, adding weighted points for matches and subtracting
 * points for characters with no match. scrabbleBonus weights characters by letter, and any
 * non-letter gets the highest weight.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Tab2Sql.Forms
{
    class HowSimilar
    {
        /// <summary>
        /// Keeps the first candidate with the highest positive score. An empty list, or scores that
        /// are all zero or negative, return string.Empty.
        /// </summary>
        public string MostSimilar(string needle, List<string> haystack)
        {
            long[] resultsArray = new long[haystack.Count];
            long bestScore = 0;
            string bestMatch = string.Empty;
            for (int i = 0; i < haystack.Count; i++)
            {
                resultsArray[i] = similarityScore(needle, haystack[i]);
                if (resultsArray[i] > bestScore)
                {
                    bestScore = resultsArray[i];
                    bestMatch = haystack[i];
                }
            }
            return bestMatch;
        }
        /// <summary>
        /// Scores can be negative. Comparing against -9999 or 10000000 distinguishes empty input
        /// and identical input after cleaning.
        /// </summary>
        public static long similarityScore(string x, string y)
        {
            x = cleanValue(x);
            y = cleanValue(y);


            // Cleaning may empty a string; punctuation-only input then scores -9999.
            if ((x != null) && (y != null) && (x.Length > 0) && (y.Length > 0))
            {
                char[] first = x.ToCharArray();
                char[] second = y.ToCharArray();

                int firstLen = x.Length;
                int secondLen = y.Length;
                int maxObtain = (firstLen + secondLen);
                int indexDifference = Math.Abs(firstLen - secondLen);
                int maxBonus = firstLen + secondLen;
                int firstIndex = 0;
                int secondIndex = 0;
                long score = 0;
                decimal multVal = 1.0M;
                bool prevMatch = false;
                Boolean isMatch = false;
                long nSeq = (firstLen * secondLen);

                // Compared after cleaning, so "A.B" and "ab" both become "AB" and score 10000000.
                if (x == y)
                { return 10000000; }

                // The prefix bonuses add up: if the first five characters match, the four checks
                // give 3000+2000+1000+500 = 6500. CompareOrdinal compares only what is left of
                // each string, so "AB" against "ABC" fails every check except the two-character
                // one.
                if (string.CompareOrdinal(x, 0, y, 0, 5) == 0)
                {
                    score = score + 3000;
                }

                if (string.CompareOrdinal(x, 0, y, 0, 4) == 0)
                {
                    score = score + 2000;
                }
                if (string.CompareOrdinal(x, 0, y, 0, 3) == 0)
                {
                    score = score + 1000;
                }
                if (string.CompareOrdinal(x, 0, y, 0, 2) == 0)
                {
                    score = score + 500;
                }

                foreach (char firstChar in first)
                {
                    isMatch = false;
                    foreach (char secondChar in second)
                    {
                        // nSeq counts down from firstLen*secondLen across all comparisons, so
                        // matches found earlier add more points.
                        nSeq--;
                        if (firstChar == secondChar)
                        {
                            score = score + nSeq;
                            isMatch = true;
                            if (prevMatch)
                            {
                                // Consecutive first-string characters that match raise the
                                // multiplier by 15%, up to 10000. A match after a miss lowers it
                                // by 15%.
                                multVal = Math.Min(multVal * 1.15M, 10000);
                            }
                            else
                            {
                                multVal = multVal * 0.85M;
                            }
                            if (firstIndex == secondIndex)
                            {
                                score = score + (long)(10 * multVal);
                            }
                            // maxObtain drops by one per first-string character, so early matches
                            // earn more.
                            score = score + maxObtain;
                            // Closer positions earn more: the bonus is the combined length minus
                            // the index gap.
                            score = score + (maxBonus - (Math.Abs(firstIndex - secondIndex))) + (long)(5 * multVal);
                            score = score + (scrabbleBonus(firstChar) * 4);



                        }
                        secondIndex++;
                    }
                    firstIndex++;
                    secondIndex = 0;
                    if (!isMatch)
                    {
                        // A first-string character that matched nothing costs three times its
                        // letter weight, plus 150, plus twice the comparisons still left.
                        score = score - (scrabbleBonus(firstChar) * 3);
                        score = score - 150;
                        score = score - (nSeq * 2);
                    }
                    prevMatch = isMatch;
                    maxObtain--;
                }
                // Penalises unequal lengths, then divides by the combined length with integer
                // division. The guard above ensures that length is positive.
                score = score - ((indexDifference * maxBonus) / 2);
                return score / maxBonus;

            }
            return -9999;
        }

        /// <summary>
        /// Whitespace and the listed punctuation are removed before uppercasing. An uppercase
        /// result still maps in scrabbleBonus because WhereInAlpha lowercases.
        /// </summary>
        private static string cleanValue(string x)
        {
            x = DorbeRen.DText.RemoveWhiteSpace(x);
            char[] rchars = { ',', '£', '$', '%', ' ', '\'', ':', ';', '^', '&', '*', '"', ')', '(', '.' };

            foreach (char c in rchars)
            {
                x = x.Replace(c.ToString(), string.Empty);
            }
            return x.ToUpper();
        }

        enum Alphabet
        {
            a, b, c, d, e, f, g, h, i, j, k, l, m, n, o, p, q, r, s, t , u, v, w, x, y, z 
        }

        /// <summary>
        /// WhereInAlpha gives -1 for anything outside a–z, which matches no named member and falls
        /// to the default of 15. For example, 'Q' gives 10 and '7' gives 15.
        /// </summary>
        private static int scrabbleBonus(char c)
        {
            int score;
            Alphabet letter = (Alphabet)WhereInAlpha(c);
            switch (letter)
            {
                case Alphabet.a: score = 1; break;
                case Alphabet.b: score = 2; break;
                case Alphabet.c: score = 2; break;
                case Alphabet.d: score = 2; break;
                case Alphabet.e: score = 1; break;
                case Alphabet.f: score = 1; break;
                case Alphabet.g: score = 2; break;
                case Alphabet.h: score = 4; break;
                case Alphabet.i: score = 1; break;
                case Alphabet.j: score = 8; break;
                case Alphabet.k: score = 5; break;
                case Alphabet.l: score = 1; break;
                case Alphabet.m: score = 2; break;
                case Alphabet.n: score = 1; break;
                case Alphabet.o: score = 1; break;
                case Alphabet.p: score = 2; break;
                case Alphabet.q: score = 10; break;
                case Alphabet.r: score = 1; break;
                case Alphabet.s: score = 1; break;
                case Alphabet.t: score = 1; break;
                case Alphabet.u: score = 1; break;
                case Alphabet.v: score = 4; break;
                case Alphabet.w: score = 3; break;
                case Alphabet.x: score = 8; break;
                case Alphabet.y: score = 4; break;
                case Alphabet.z: score = 10; break;

                default:
                    score = 15;
                    break;
            }
            return score;
        }
        private static int WhereInAlpha(char Letter)
        {
            string s = "abcdefghijklmnopqrstuvwxyz";
            return s.IndexOf(char.ToLowerInvariant(Letter));  //-1 if not found
        }
    }



}
