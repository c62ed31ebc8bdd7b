/*
 * Turns each file in a folder into a table in one SQL script. Go reads every file, names its table
 * after the file, sets its delimiter, converts it with MainTab2Sql, and keeps the SQL and a status
 * line. It then restores the options' table name and delimiter and writes the script under a name
 * built from the folder's. OutputBytes needs Go to have run first.
 */
using System;
using System.IO;
using System.Text;
using DorbeRen;
using Tab2Sql.Classes;
using Tab2Sql.Classes.Core;

namespace Tab2Sql
{
    /// <summary>
    /// "Process All Files In Folder": every file in the folder becomes a table, named after the
    /// file, in one SQL script written to the working directory.
    /// </summary>
    public class multiFiles
    {
        private readonly string folder;
        private readonly Options options;
        private readonly StringBuilder messages = new StringBuilder();

        public string OutputPath;

        public multiFiles(string folderName, ref Options theOptions)
        {
            folder = folderName;
            options = theOptions;
        }

        /// <summary>
        /// One line a file: its rows, or why it was not converted.
        /// </summary>
        public string OutputMessages
        {
            get { return messages.ToString(); }
        }

        public void Go()
        {
            StringBuilder script = new StringBuilder();
            string tableName = options.TableName;
            string delimiter = options.Delimiter;
            // GetFiles lists only the files directly in the folder, so subfolders are not read.
            foreach (string file in Directory.GetFiles(folder))
            {
                try
                {
                    string text = DFile.GetFileAsString(file);
                    options.TableName = tsvHelper.columnNameAdjustment(Path.GetFileNameWithoutExtension(file), HandlingOfColumnNames.Standard);
                    // The delimiter is reset for each file, so a delimiter detected in one file is
                    // not the starting guess for the next.
                    options.Delimiter = delimiter;
                    if (options.AutoDetectDelimiter)
                    {
                        options.Delimiter = new PrepareText(text, delimiter, options.AutoDetectDelimiterRowLimit).Delimiter;
                    }
                    MainTab2Sql conversion = new MainTab2Sql(text, options);
                    script.AppendLine(conversion.FullSql);
                    messages.AppendLine(file + "\t" + conversion.OurDataTable.Rows.Count + " rows");
                }
                catch (Exception ex)
                {
                    messages.AppendLine(file + "\t" + ex.Message);
                }
            }
            // Both values were changed for each file, so the values given in the options are put
            // back before the script is written.
            options.TableName = tableName;
            options.Delimiter = delimiter;
            OutputPath = DFile.uniqueFileName(".sql", new DirectoryInfo(folder).Name, true);
            DFile.WriteToFile(OutputPath, script.ToString());
        }

        public long OutputBytes()
        {
            // Before Go runs, OutputPath is null and FileInfo throws ArgumentNullException.
            return new FileInfo(OutputPath).Length;
        }
    }
}
