/*
 * Loads a text file into an inRtbox. Files larger than the LargeFileMode setting show only a
 * sample of their first lines. Smaller files are loaded whole through inRtbox.DoLoadFile and
 * recorded in the history database. LineCount and LargeFileMode report what the constructor found.
 */
using DorbeRen;

using System.Windows.Forms;
using System.IO;
using System.Text;


using Tab2Sql;
using Tab2Sql.Classes;
using Tab2Sql.Classes.db;

namespace Tab2Sql.Classes
{
    public class LoadFile
    {
        private bool largeFileMode = false;
        private long fileSize;
        private long lineCount;

        public long LineCount
        {
            get { return lineCount; }
        }

        public bool LargeFileMode
        {
            get { return largeFileMode; }
            set { largeFileMode = value; }
        }

        /// <summary>
        /// When the file is missing, a message is appended to the box's existing text and lineCount
        /// stays at zero.
        /// </summary>
        public LoadFile(string fileName, ref inRtbox inStr)
        {
            largeFileMode = false;
            if (File.Exists(fileName) == false)
            {
                inStr.Text += "File not found.";
                return;
            }
            // The count is taken before the size check, so it covers the whole file even when only
            // a sample is shown.
            lineCount = DFile.CountLinesInFile(fileName);
            FileInfo fileInfo = new FileInfo(fileName);
            fileSize = fileInfo.Length;
            // Large files skip both the full load and the history entry.
            if (fileSize > Tab2Sql.Properties.Settings.Default.LargeFileMode)
            {
                largeFileMode = true;
                // Replaces the box's text, unlike the not-found path, which appends to it.
                readSample(fileName, ref inStr, 100000);
                return;
            }
            // Only files at or below the threshold reach this point, so only these are added to
            // the history database.
            inStr.DoLoadFile(fileName);
            var historydb = new Tab2Sql.Classes.db.historyDB();
            historydb.AddFileEntry(fileName);
        }

        #region Private Subs

        /// <summary>
        /// Reads up to maxLines lines. The loop runs all maxLines iterations even after end of
        /// file, and later reads just return null.
        /// </summary>
        private void readSample(string fileName, ref inRtbox inStr, int maxLines)
        {
            StringBuilder sb = new StringBuilder(72000);
            using (StreamReader sr = new StreamReader(fileName))
            {
                for (int i = 0; i < maxLines; i++)
                {
                    string currentLine;
                    // currentLine will be null when the StreamReader reaches the end of file
                    if ((currentLine = sr.ReadLine()) != null)
                    {
                        sb.AppendLine(currentLine);
                    }
                }
            }
            inStr.Text = sb.ToString();
        }
        #endregion
    }
}
