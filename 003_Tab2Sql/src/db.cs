/*
 * Holds two classes. db runs SQL Server commands, each on a new SqlConnection built from
 * ConnectionString. It keeps the results of the last call in properties: RowCount, ErrorMsg,
 * DatabaseCatalog, ServerID and the TimeB and TimeC timestamps. inRtbox is a RichTextBox that
 * loads files as plain text. It shortens or splits large files first, times the load with a
 * Stopwatch and records which path it loaded.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Diagnostics;
using System.Windows.Forms;
using DorbeRen;

using Tab2Sql;
using Tab2Sql.Classes;

namespace Tab2Sql
{
    public class db
    {
        private string connectionString = "";
        private string databaseCatalog = "";
        /// <summary>
        /// Messages are appended to this text and never cleared by this class, so it collects the
        /// errors of every call on the instance.
        /// </summary>
        private string errorMsg = "";

        private long queryTimeMS;
        private int rowCount;
        private string serverID = "";

        /// <summary>
        /// Set when the instance is created, in milliseconds since the Unix epoch, from the same
        /// clock as TimeB and TimeC.
        /// </summary>
        private double timeA = getTime();
        private double timeB;
        private double timeC;

        /// <summary>
        /// Used when no connection string is given, or when the given one is four characters or
        /// shorter.
        /// </summary>
        private const string DefaultConnectionString =
            "Data Source=\\\\.\\pipe\\SQLLocal\\WTF;"
            + "Application Name=DSql;"
           + "Initial Catalog=tab2SQL;"
            + "Integrated Security=True";

        public db()
        {
            ConnectionString = DefaultConnectionString;
        }

        public db(string connString)
        {
            // Any string longer than four characters is accepted as given; only shorter ones fall
            // back to the default.
            if (connString.Length > 4)
                ConnectionString = connString;
            else
            {
                ConnectionString = DefaultConnectionString;
            }
        }

        public string ConnectionString
        {
            get { return connectionString; }
            set { connectionString = value; }
        }

        public string ErrorMsg
        {
            get { return errorMsg; }
            set { errorMsg = value; }
        }

        public int RowCount
        {
            get { return rowCount; }
            set { rowCount = value; }
        }

        public string DatabaseCatalog
        {
            get { return databaseCatalog; }
            set { databaseCatalog = value; }
        }

        public long QueryTimeMS
        {
            get { return queryTimeMS; }
            set { queryTimeMS = value; }
        }

        public string ServerID
        {
            get { return serverID; }
            set { serverID = value; }
        }

        public double TimeA
        {
            get { return timeA; }
            set { timeA = value; }
        }

        public double TimeB
        {
            get { return timeB; }
            set { timeB = value; }
        }

        public double TimeC
        {
            get { return timeC; }
            set { timeC = value; }
        }

        /// <summary>
        /// Open sits outside the try, so connection failures reach the caller. Command errors are
        /// appended to ErrorMsg and make the result -1. The connection is disposed at the end of
        /// the using block.
        /// </summary>
        public int ExecuteSql(SqlCommand cmdX)
        {
            using (var dbConnection = new SqlConnection(GetConnString()))
            {
                dbConnection.Open();
                cmdX.Connection = dbConnection;
                try
                {
                    // ExecuteNonQuery can also return -1 for statements that change no rows, so -1
                    // alone does not mean failure; ErrorMsg tells the two apart.
                    RowCount = cmdX.ExecuteNonQuery();
                    DatabaseCatalog = dbConnection.Database;
                    ServerID = dbConnection.ServerVersion;
                }
                catch (Exception ex)
                {
                    ErrorMsg += ex.Message;
                    rowCount = -1;
                }
                return RowCount;
            }
        }

        public int ExecuteSql(string SqlString)
        {
            // TimeB and TimeC bracket the call, so TimeC minus TimeB is the elapsed time in
            // milliseconds.
            TimeB = getTime();
            var cmdX = new SqlCommand();
            cmdX.CommandText = SqlString;
            RowCount = ExecuteSql(cmdX);
            TimeC = getTime();
            cmdX.Dispose();
            return (RowCount);
        }

        public SqlConnection GetConnected
        {
            get
            {
                // Each read returns a new unopened connection, which the caller must open and
                // dispose.
                return new SqlConnection(GetConnString());
            }
        }

        /// <summary>
        /// Always runs the command as a stored procedure, including calls through the one-argument
        /// overload, so SqlString must be a procedure name. Any exception, including one from a
        /// null param, is appended to ErrorMsg, and the table is returned as far as it was filled.
        /// </summary>
        public DataTable RenderSQL(string SqlString, SqlParameter[] param)
        {
            TimeB = getTime();
            var dataTable = new DataTable();
            dataTable.Locale = System.Globalization.CultureInfo.InvariantCulture;
            try
            {
                using (var conn = new SqlConnection(GetConnString()))
                {
                    using (var command = new SqlCommand(SqlString, conn))
                    {
                        command.CommandType = CommandType.StoredProcedure;
                        if (param.Length > 0)
                        {
                            foreach (SqlParameter item in param)
                            {
                                command.Parameters.Add(item);
                            }
                        }

                        conn.Open();
                        IDataReader dr = command.ExecuteReader();
                        dataTable.Load(dr);
                        RowCount = dataTable.Rows.Count;
                        DatabaseCatalog = conn.Database;

                        // These calls log the row count, the parameter count and, when there is
                        // one, the first parameter's name and value.
                        DorbeRen.DFile.WriteToLog(RowCount.ToString() + " row(s)");
                        DorbeRen.DFile.WriteToLog(command.Parameters.Count.ToString() + " param(s)");
                        if (command.Parameters.Count > 0)
                        {
                            DorbeRen.DFile.WriteToLog(command.Parameters[0].ParameterName);
                            // A parameter with a null Value throws here. After the table is
                            // already loaded, that sends control to the catch, which returns the
                            // table without setting TimeC.
                            DorbeRen.DFile.WriteToLog(command.Parameters[0].Value.ToString());
                        }

                        conn.Close();
                        TimeC = getTime();
                        return (dataTable);
                    }
                }
            }
            catch (Exception ex) { ErrorMsg += ex.Message; }
            return (dataTable);
        }

        public DataTable RenderSQL(string SqlString)
        {
            return RenderSQL(SqlString, new SqlParameter[0]);
        }

        public DataTable RenderSQL(string SqlString, Dictionary<string, string> args)
        {
            return RenderSQL(SqlString, convertArgs(args));
        }

        /// <summary>
        /// Makes one parameter per dictionary entry, with the key as the name and the string value
        /// as the value. Entries follow the dictionary's enumeration order.
        /// </summary>
        private static SqlParameter[] convertArgs(Dictionary<string, string> inArgs)
        {
            SqlParameter[] sqlp = new SqlParameter[inArgs.Count];
            int i = 0;
            foreach (KeyValuePair<string, string> kvp in inArgs)
            {
                sqlp[i] = new SqlParameter(kvp.Key, kvp.Value);
                i++;
            }
            return sqlp;
        }

        /// <summary>
        /// Milliseconds since 1970-01-01 UTC, as a double so that fractions are kept.
        /// </summary>
        private static double getTime()
        {
            return (DateTime.UtcNow - new DateTime(1970, 1, 1)).TotalMilliseconds;
        }

        /// <summary>
        /// The connection is left closed; a DataAdapter opens and closes a closed connection itself
        /// during Fill or Update.
        /// </summary>
        public SqlDataAdapter GetAdapter(string SqlString)
        {
            var cmdX = new SqlCommand(SqlString);
            var connX = new SqlConnection(GetConnString());
            cmdX.Connection = connX;
            var adapter = new SqlDataAdapter(cmdX);
            cmdX.Dispose();
            return (adapter);
        }

        private string GetConnString()
        {
            return ConnectionString;
        }
    }

    public class inRtbox : RichTextBox
    {
        /// <summary>
        /// Set to true once a load finishes.
        /// </summary>
        public bool IsDone;
        private Stopwatch stopwatch = new Stopwatch();
        private string importedFileName = "";
        public string TableName { get; set; }

        public inRtbox()
        {
            TableName = "";
        }

        /// <summary>
        /// Elapsed time of the Stopwatch, which is started and stopped around each load and not
        /// reset, so repeated loads add up.
        /// </summary>
        public long Milliseconds
        {
            get { return (stopwatch.ElapsedMilliseconds); }
        }

        public string Mseconds
        {
            get { return (Milliseconds.ToString() + "ms."); }
        }

        public string ImportedFileName { get { return importedFileName; } set { importedFileName = value; } }

        public int DoLoadFile()
        {
            return 0;
        }

        /// <summary>
        /// Copies one byte at a time until ReadByte returns -1 at the end of the stream.
        /// </summary>
        private void doCopy(System.IO.FileStream fs1, System.IO.FileStream fs2)
        {
            int res;
            do
            {
                res = fs1.ReadByte();
                if (res != -1)
                    fs2.WriteByte((byte)res);
            } while (res != -1);
        }

        /// <summary>
        /// Returns 0 when the copy succeeds, overwriting tempPath, and 1 on any exception.
        /// </summary>
        private int doCopy(string path, string tempPath)
        {
            int ret = -1;
            try
            {
                System.IO.File.Copy(path, tempPath, true);
                ret = 0;
            }
            catch
            {
                ret = 1;
            }
            return (ret);
        }

        /// <summary>
        /// A file larger than MaximumFileSizeGlobal is cut to that many bytes in a temp file, and
        /// only the cut copy is loaded. The setting is converted to an int for the buffer, so it
        /// must fit in that range.
        /// </summary>
        public int DoLoadFile(string tpath)
        {
            stopwatch.Start();
            using (System.IO.FileStream fs1 = new System.IO.FileStream(tpath, System.IO.FileMode.Open, System.IO.FileAccess.Read))
            {
                long fileSize = fs1.Length;
                if (fileSize > Tab2Sql.Properties.Settings.Default.MaximumFileSizeGlobal)
                {
                    string tempFile = System.IO.Path.GetTempFileName();
                    System.IO.FileStream fs2 = new System.IO.FileStream(tempFile,
                        System.IO.FileMode.Open,
                        System.IO.FileAccess.ReadWrite);
                    byte[] buff = new byte[Convert.ToInt32(Tab2Sql.Properties.Settings.Default.MaximumFileSizeGlobal)];
                    fs1.Read(buff, 0, Convert.ToInt32(Tab2Sql.Properties.Settings.Default.MaximumFileSizeGlobal));
                    fs2.Write(buff, 0, Convert.ToInt32(Tab2Sql.Properties.Settings.Default.MaximumFileSizeGlobal));
                    fs2.Close();
                    LoadFile(tempFile, RichTextBoxStreamType.PlainText);
                    // For a cut file, ImportedFileName becomes the original path, then "--->",
                    // then the temp path.
                    tpath = tpath + "--->" + tempFile;
                }
                else
                {
                    LoadFile(fs1, RichTextBoxStreamType.PlainText);
                }
            }
            IsDone = true;
            ImportedFileName = tpath;
            stopwatch.Stop();
            return 0;
        }

        /// <summary>
        /// Files over 20,000,000 bytes are first split into pieces next to the original. The whole
        /// file is then copied to a unique path, and that copy is cut to at most 10,000,000 bytes
        /// and loaded, so the original file is never changed. If the copy fails, nothing is loaded
        /// and IsDone is left as it was.
        /// </summary>
        public int DoLoadFile(string path, bool isRedundant)
        {
            System.IO.FileInfo fi = new System.IO.FileInfo(path);
            if (fi.Length > 20000000)
            {
                SplitFile(path);
            }
            stopwatch.Start();
            string tempPath = DFile.uniqueFileName();
            if (doCopy(path, tempPath) == 0)
            {
                using (System.IO.FileStream fs2 = new System.IO.FileStream(tempPath,
                        System.IO.FileMode.Open,
                        System.IO.FileAccess.ReadWrite))
                {
                    fs2.SetLength(Math.Min(10000000, fs2.Length));
                    LoadFile(fs2, RichTextBoxStreamType.PlainText);
                }
                IsDone = true;
                ImportedFileName = tempPath;
            }
            stopwatch.Stop();
            return 0;
        }

        public int SplitFile(string fName)
        {
            string origheader = DFile.GetLineAt(fName, 0);
            string nameDest = DFile.uniqueFileName();
            System.IO.File.WriteAllText(nameDest, origheader);
            int fileNumber = 0;
            // 16 × 1024 × 1024 = 16,777,216 bytes.
            const long MAX_FILE_SIZE = (1024 * 1024) * 16; // Max file size = 16 MB
            var buffer = new byte[65536]; // Read in 64k blocks
            string origDir = System.IO.Path.GetDirectoryName(fName);
            using (var inputStream = System.IO.File.OpenRead(fName))
            {
                // Each pass writes one piece. The loop ends once a short read has left Position
                // equal to Length.
                while (inputStream.Position < inputStream.Length)
                {
                    fileNumber++;
                    /* Create the output file */
                    string destinationPath = System.IO.Path.Combine(origDir, System.IO.Path.GetFileNameWithoutExtension(fName));
                    destinationPath = destinationPath + fileNumber.ToString() + System.IO.Path.GetExtension(fName);
                    using (var outputStream = System.IO.File.OpenWrite(destinationPath))
                    {
                        /* Process file in chunks */
                        while (outputStream.Position < MAX_FILE_SIZE)
                        {
                            // Math.Min(MAX_FILE_SIZE, 65536) is always 65536, so each read asks
                            // for a full block. A piece therefore holds at most 256 blocks,
                            // exactly 16 MB.
                            var bytesRead = inputStream.Read(buffer, 0, (Int32)Math.Min(MAX_FILE_SIZE, buffer.Length));
                            outputStream.Write(buffer, 0, bytesRead);
                            /* If we didn't write a full buffer it means
                             * we reached the end of the input file.  Break
                             * out of the loop if this happens.
                             */
                            if (bytesRead < Math.Min(MAX_FILE_SIZE, buffer.Length))
                            {
                                break;
                            }
                        }
                    }
                    DFile.PutLineAt(destinationPath, 0, origheader);
                }
            }
            return (0);
        }
    }
}
