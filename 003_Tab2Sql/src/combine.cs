using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using DorbeRen;
using System.IO;

namespace Tab2Sql
{
    public class Combine
    {
        Dictionary<String, int> fSizes;
        ArrayList fList;
        int fCount;
        StringBuilder combinedFile;
        int combinedLength;
        public string FileLengths()
        {
            string table = "";
            foreach (KeyValuePair<string, int> value in fSizes)
            {
                table += value.Key + "\t" + value.Value + Environment.NewLine;
            }
            return table;
        }

        public int CombinedLength
        {
            get { return combinedLength; }
            set { combinedLength = value; }
        }
        public StringBuilder CombinedFile
        {
            get { return combinedFile; }
            set { combinedFile = value; }
        }
        public int FCount
        {
            get { return fCount; }
            set { fCount = value; }
        }

        public Combine(string block)
        {
            fSizes = new Dictionary<String, int>();
            combinedLength = 0;
            combinedFile = new StringBuilder(block.Length * 1048);
            fCount = 0;
            fList = new ArrayList();
            // Nonexistent paths are skipped silently.
            string[] joinfiles = block.Split(new string[] { "\r\n", "\n" }, StringSplitOptions.RemoveEmptyEntries);
            foreach (String joinFile in joinfiles)
            {
                if (File.Exists(joinFile))
                {
                    fList.Add(joinFile);
                    fCount++;
                }
            }
        }


        public void Process()
        {
            int counter = 0;
            foreach (object file in fList)
            {
                string fileName = file.ToString();
                int fileLen = 0;
                string[] fileLines = DorbeRen.DFile.GetFileAsArray(fileName);
                for (int lineIndex = 0; lineIndex < fileLines.Length; lineIndex++)
                {
                    if ((lineIndex != 0) || (counter == 0))
                    {
                        // Blank lines are skipped.
                        if (fileLines[lineIndex].Trim().Length >= 1)
                        {
                            combinedLength++;
                            combinedFile.AppendLine(fileLines[lineIndex]);
                            // Holds the index of the last kept line, not a count: for the lines
                            // header, a, "", b, the value is 3.
                            fileLen = lineIndex;
                        }
                    }
                }
                // A path listed twice, or a second Process call, throws ArgumentException on the
                // duplicate key.
                fSizes.Add(fileName, fileLen);
                counter++;
            }

        }
    }
}
