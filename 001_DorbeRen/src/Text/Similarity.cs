/*
 * Scores two strings by case-insensitive matches at the same positions. Each match is worth 100000
 * divided by the combined length, so identical strings score 50000, and "abc" against "abd" scores
 * about 33333.
 */
using System;

namespace DorbeRen.Text
{
    public class Similarity
    {
        public static double Simple(string x, string y)
        {

            double totalScore = 100000;//this gives a nicer number
            x = x.ToUpper();
            y = y.ToUpper();
            double lettervalue = totalScore / (x.Length + y.Length);
            double compareResult = 0;
            for (int i = 0; i < Math.Min(x.Length, y.Length); i++)
            {


                if (x[i] == y[i])
                {
                    compareResult += lettervalue;
                }
            }

            return compareResult;
        }
    }

}
