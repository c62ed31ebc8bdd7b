/*
 * Gathers rough timing and memory figures for debugging. The public static getMemTime stands
 * alone: it reads the process working set and the GC heap estimate and formats them with the
 * current time. The private markTime overloads and getTime work on the instance fields. memUsageA
 * holds the reading from the previous markTime call, so memUsageDiff is the change since then. The
 * nested Err and ErrorTools classes keep no state.
 */
using System;
using System.Diagnostics;

namespace DorbeRen
{
    public class DBug
    {

        #region Private vars

        DateTime dtime;
        long memUsageA;
        long memUsageB;
        long memUsageDiff;
        long TimeCounterDiff;
        #endregion


        #region Private methods

        void markTime(int iCounter, long a, long b)
        {
            TimeCounterDiff = b - a;
            dtime = DateTime.Now;
            // Passing true forces a full collection before measuring, so the figure counts only
            // live objects, at the cost of a pause.
            memUsageB = GC.GetTotalMemory(true);
            memUsageDiff = memUsageB - memUsageA;
            // Storing this reading as the new baseline makes the next call's diff cover only the
            // time since this one.
            memUsageA = memUsageB;
        }

        void markTime(int iCounter)
        {
            dtime = DateTime.Now;
            memUsageB = GC.GetTotalMemory(true);
            memUsageDiff = memUsageB - memUsageA;
 
            memUsageA = memUsageB;
        }

        private string getTime()
        {
            dtime = DateTime.Now;
            string rpt = dtime.TimeOfDay + " : " + dtime.Second + "ss : "
                + dtime.Millisecond + "ms";
            return rpt;
        }

        #endregion

        #region Public methods

        // this is a simple function that returns time and mem stats
        public static string getMemTime()
        {
           // Passing false takes the current estimate without forcing a collection, unlike
           // markTime, so garbage not yet collected is included.
           long totalMemoryBefore = GC.GetTotalMemory(false);
            Process currProc = Process.GetCurrentProcess();

            long mem = currProc.WorkingSet64;
            
            DateTime now = DateTime.Now;


            string rpt = string.Empty;
            rpt += Environment.NewLine;
            // The N format applies the current culture's group separators and decimal digits, so
            // the text varies by machine locale.
            rpt += String.Format("{0:N}", mem) + " Bytes" + Environment.NewLine;
            rpt += String.Format("{0:N}", totalMemoryBefore) + " Bytes" + Environment.NewLine;
            rpt += now.ToLongTimeString();

            return rpt;

        }

        #endregion
        #region  utility classes

        public class Err
        {
           
            public Err()
            {
            }
        }
        #endregion

        #region error handling class


        public class ErrorTools
        {
            public static void ProcessError(Exception ex)
            {
                string message = "";
                message = ex.Message;
                int tempInt = message.Length;
                tempInt *= 2;
            }


   

        }
        #endregion
        
    }
}
