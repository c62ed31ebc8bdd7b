// Stand-in for the sqlcmd tool, which cannot be had here. It runs a .sql script file against a
// server through SqlClient: the file is split into batches at lines holding only GO, each batch
// runs in turn, result sets and row counts go to standard output and errors to standard error.
// Options taken: -S server, -d database, -U login, -P password, -i input file.
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.IO;
using System.Text.RegularExpressions;

static class Program
{
    static int Main(string[] args)
    {
        Dictionary<string, string> options = new Dictionary<string, string>();
        for (int i = 0; i + 1 < args.Length; i += 2)
        {
            options[args[i]] = args[i + 1];
        }
        // Without -i this stub prints usage and fails, whereas sqlcmd reads statements from
        // standard input.
        if (!options.ContainsKey("-i"))
        {
            Console.Error.WriteLine("usage: sqlcmd -S server -d database -U login -P password -i file.sql");
            return 1;
        }
        SqlConnectionStringBuilder b = new SqlConnectionStringBuilder();
        b.DataSource = options.ContainsKey("-S") ? options["-S"] : "127.0.0.1";
        b.InitialCatalog = options.ContainsKey("-d") ? options["-d"] : "master";
        // No -U leaves an empty SQL login here, while sqlcmd then signs in with Windows
        // authentication.
        b.UserID = options.ContainsKey("-U") ? options["-U"] : "";
        b.Password = options.ContainsKey("-P") ? options["-P"] : "";
        int exitCode = 0;
        try
        {
            string script = File.ReadAllText(options["-i"]);
            using (SqlConnection conn = new SqlConnection(b.ConnectionString))
            {
                conn.Open();
                foreach (string batch in Regex.Split(script, @"^[ \t]*GO[ \t]*\r?$", RegexOptions.Multiline | RegexOptions.IgnoreCase))
                {
                    if (batch.Trim().Length == 0)
                    {
                        continue;
                    }
                    try
                    {
                        RunBatch(conn, batch);
                    }
                    catch (SqlException e)
                    {
                        PrintErrors(e);
                        // A failed batch sets exit code 1 here; sqlcmd returns 0 after batch
                        // errors unless -b is given.
                        exitCode = 1;
                    }
                }
            }
        }
        catch (SqlException e)
        {
            PrintErrors(e);
            return 1;
        }
        catch (IOException e)
        {
            Console.Error.WriteLine(e.Message);
            return 1;
        }
        return exitCode;
    }

    static void RunBatch(SqlConnection conn, string batch)
    {
        using (SqlCommand cmd = new SqlCommand(batch, conn))
        using (SqlDataReader r = cmd.ExecuteReader())
        {
            do
            {
                if (r.FieldCount == 0)
                {
                    continue;
                }
                string[] cells = new string[r.FieldCount];
                for (int c = 0; c < cells.Length; c++)
                {
                    cells[c] = r.GetName(c);
                }
                // Columns are tab-separated, unlike sqlcmd's padded columns with a line of dashes
                // under the headings.
                Console.WriteLine(string.Join("\t", cells));
                int rows = 0;
                while (r.Read())
                {
                    for (int c = 0; c < cells.Length; c++)
                    {
                        cells[c] = r.IsDBNull(c) ? "NULL" : Convert.ToString(r.GetValue(c));
                    }
                    Console.WriteLine(string.Join("\t", cells));
                    rows++;
                }
                Console.WriteLine();
                Console.WriteLine("(" + rows + " rows affected)");
            }
            while (r.NextResult());
            if (r.RecordsAffected >= 0)
            {
                Console.WriteLine("(" + r.RecordsAffected + " rows affected)");
            }
        }
    }

    static void PrintErrors(SqlException e)
    {
        foreach (SqlError err in e.Errors)
        {
            Console.Error.WriteLine("Msg " + err.Number + ", Level " + err.Class + ", State " + err.State + ", Server " + err.Server + ", Line " + err.LineNumber);
            Console.Error.WriteLine(err.Message);
        }
    }
}
