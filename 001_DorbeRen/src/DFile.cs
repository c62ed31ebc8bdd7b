/*
 * Static helpers for whole-file text reading and writing, XML pretty-printing, a date-stamped log
 * file, line lookup and insertion, and building temporary or time-stamped file names. Each method
 * opens and closes its own streams, so no state is kept between calls. The readers differ on line
 * breaks. GetFileAsArray splits only on Environment.NewLine and keeps an empty last element after
 * a final break. CountLinesInFile, GetLineAt and PutLineAt accept \n, \r or \r\n and ignore a
 * final break.
 */
using System;
using System.Linq;
using System.Text;
using System.IO;
using System.Xml;

using System.Text.RegularExpressions;

namespace DorbeRen
{
    public static class DFile
    {
        /// <summary>
        /// Reads the whole file as Windows-1252 text. On any failure an IOException carrying the
        /// error text is thrown.
        /// </summary>
        public static string GetFileAsString(string fileName)
        {
            try
            {
                using (FileStream fs = new FileStream(fileName, FileMode.Open, FileAccess.Read))
                {
                    using (StreamReader reader = new StreamReader(fs, System.Text.Encoding.GetEncoding(1252)))
                    {
                        return reader.ReadToEnd();
                    }
                }
            }
            catch (Exception ex)
            {
                throw new IOException("Problem Reading File" + "\t" + ex.Message, ex);
            }
        }

        public static string[] GetFileAsArray(string fileName)
        {
            // Environment.NewLine is used as the regex pattern, so on Windows a file with bare \n
            // endings comes back as one element. For example, "a\r\nb\r\n" gives "a", "b" and "".
            return Regex.Split(GetFileAsString(fileName), Environment.NewLine);
        }


        /// <summary>
        /// Any error is written to the console and thrown on to the caller.
        /// </summary>
        public static void WriteToFile(string fileName, string input)
        {
            System.IO.StreamWriter sw = null;
            try
            {
                // this will OVERWRITE existing files....
                System.IO.FileStream fs = new System.IO.FileStream(fileName, System.IO.FileMode.Create, System.IO.FileAccess.Write);
                // StreamWriter writes UTF-8 by default, while GetFileAsString reads Windows-1252,
                // so non-ASCII text can change when read back. Closing sw in finally also closes
                // fs.
                sw = new StreamWriter(fs);
                sw.Write(input);
            }
            catch (Exception x)
            {
                Console.Write("Can't find that file, dumbass!\\n");
                Console.Write(x.Message);
                throw;
            }
            finally
            {
                if (sw != null) sw.Close();
            }

        }

        public static void WriteToFile(string fileName, string input, bool AppendText)
        {
            System.IO.StreamWriter sw = null;
            try
            {
                // Always appends, whatever AppendText holds. FileMode.Append creates the file when
                // it is missing and places writes at its end.
                System.IO.FileStream fs = new System.IO.FileStream(fileName, System.IO.FileMode.Append, System.IO.FileAccess.Write);
                sw = new StreamWriter(fs);
                sw.Write(input);
            }
            catch (Exception x)
            {
                Console.Write("Can't find that file, dumbass!\\n");
                Console.Write(x.Message);
                throw;
            }
            finally
            {
                if (sw != null) sw.Close();
            }

        }

        public static void WriteToFile(string fileName, string[] input)
        {
            System.IO.StreamWriter sw = null;
            try
            {
                System.IO.FileStream fs = new System.IO.FileStream(fileName, System.IO.FileMode.Create, System.IO.FileAccess.Write);
                sw = new StreamWriter(fs);
                // WriteLine ends every item with a newline, including the last. An empty array
                // leaves an empty file.
                foreach (string item in input)
                {
                    sw.WriteLine(item);
                }
            }
            catch (Exception x)
            {
                Console.Write("Can't find that file, dumbass!\\n");
                Console.Write(x.Message);
                throw;
            }
            finally
            {
                if (sw != null) sw.Close();
            }


        }

        public static string GetXmlFileAsString(string fileName)
        {
            XmlDocument doc = new XmlDocument();
            // A null resolver stops Load from fetching external DTDs or entities. Only the file
            // itself is read.
            doc.XmlResolver = null;
            doc.Load(fileName);

            //logic to convert the xml contents to string.....
            using (StringWriter sw = new StringWriter())
            using (XmlTextWriter tx = new XmlTextWriter(sw))
            {
                //sets the xml formatting...
                tx.Formatting = System.Xml.Formatting.Indented; 
                doc.WriteTo(tx);
                tx.Flush();
                return sw.ToString();
            }
        }

        public static void WriteToLog(string entry)
        {

            // Only the date is stamped, not the time. The relative file name resolves against the
            // current working directory, and AppendAllText creates the file on first use.
            string logLine = DateTime.Today.ToShortDateString() + "\t" + entry + Environment.NewLine;

            System.IO.File.AppendAllText("CurrentLog.txt", logLine);


        }

        public static void WriteToLog(string entry, bool suppressnewline)
        {

            // No newline is added whatever suppressnewline holds, so the next entry continues on
            // the same line.
            string logLine = DateTime.Today.ToShortDateString() + "\t" + entry;

            System.IO.File.AppendAllText("CurrentLog.txt", logLine);

        }


        #region GetLine 
        public static string GetLineAt(string fName, int lineNumber)
        {
            string[] lines = System.IO.File.ReadAllLines(fName);
            // lineNumber is zero-based. An index past the end throws IndexOutOfRangeException, and
            // the whole file is read each call.
            return lines[lineNumber];
        }

        #endregion
        #region PutLine
        public static void PutLineAt(string fName, int lineNumber, string lineX)
        {
            //get the file as an ArrayList  
            System.Collections.ArrayList arLines = new System.Collections.ArrayList();
            using (StreamReader sr = new StreamReader(fName))
            {
                string line;
                while ((line = sr.ReadLine()) != null)
                {
                    arLines.Add(line);
                }
                sr.Close();
            }

            //insert or append the line at the correct position 
            if (arLines.Count > lineNumber)
            {
                arLines.Insert(lineNumber, lineX);
            }
            else
            {
                arLines.Add(lineX);
            }

            //write the file from the (new) array list 
            using (StreamWriter sw = new StreamWriter(fName))
            {
                foreach (string line in arLines)
                    sw.WriteLine(line);
                sw.Close();
            }
        }
        #endregion

        public static string uniqueFileName()
        {
 
            Guid g = Guid.NewGuid();
            string filename = System.IO.Path.GetTempPath();
            filename = System.IO.Path.Combine(filename, g.ToString() + ".tmp");

            return filename;
        }


        public static string uniqueFileName(string @extension)
        {

            Guid g = Guid.NewGuid();
            string filename = System.IO.Path.GetTempPath();
            // The extension is appended as given, so the caller must include its leading dot.
            filename = System.IO.Path.Combine(filename, g.ToString() + @extension);

            return filename;
        }


        public static string uniqueFileName(string @extension, string fNameToSuffix, bool useTimeStamp)
        {
            // strip illegal chars
            foreach (char c in System.IO.Path.GetInvalidFileNameChars())
            {
                fNameToSuffix = fNameToSuffix.Replace(c, '_');
            }

            fNameToSuffix = DText.Left(fNameToSuffix, 8);

            // Builds a yyyy-MM-dd_HH_mm_ss_ prefix, added whatever useTimeStamp holds. Two calls
            // in the same second with the same input give the same name.
            string timeStamp = DateTime.Now.ToString(@"yyyy\-MM\-dd\_HH\_mm\_ss\_");

            // Unlike the other overloads, this one places the file in the current directory, not
            // the temp folder.
            string filename = Environment.CurrentDirectory;
 

            string timeStampedName = timeStamp + fNameToSuffix + @extension;

            filename = Path.Combine(filename, timeStampedName);

            return filename;
        }


        #region CountLines

        public static long CountLinesInFile(string f)
        {
            long count = 0;
            using (StreamReader r = new StreamReader(f))
            {
                // An empty file counts 0, and a final line break does not add an extra line.
                while (r.ReadLine() != null)
                {
                    count++;
                }
            }
            return count;
        }
        #endregion
    }
}
