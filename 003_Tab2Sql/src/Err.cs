/*
 * Collects log lines in a StringBuilder, each stamped with the current time and a rating. Status
 * starts at 0 and goes up by one for each added message, so any nonzero value means something was
 * logged.
 */
using System;
using DorbeRen;
using System.Text;

namespace Tab2Sql
{
    public class Err
    {
        private StringBuilder errorLog;
        private DateTime invokeTime;
        private int status;

        public StringBuilder ErrorLog
        {
            get { return errorLog; }
            set { errorLog = value; }
        }

        public int Status
        {
            get { return status; }
            set { status = value; }
        }

        public Err(string source)
        {
            Status = 0; // All OK
            invokeTime = DateTime.Now;
            errorLog = new StringBuilder();
        }

        public override string ToString()
        {
            return errorLog.ToString();
        }

        /// <summary>
        /// The rating is written into the log by name.
        /// </summary>
        public enum errorRating
        {
            OK, Info, Issue, Problem, OMFG, Unknown

        } // From least severity to most severity.

        /// <summary>
        /// Messages added without a rating are logged as Unknown.
        /// </summary>
        public void Add(string msg)
        {
            Add(msg, errorRating.Unknown);
        }

        public void Add(string msg, errorRating errScore)
        {
            // Fields are separated by tabs, for example "<time>\tIssue\tbad row".
            errorLog.AppendLine(DateTime.Now.ToLongTimeString() + "\t" + errScore + "\t" + msg);
            Status += 1;
        }
    }
}
