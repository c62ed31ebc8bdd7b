using System;
using System.Data;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace Tab2Sql.Tests
{
    /// <summary>
    /// The SQL Server jobs, against the stand-in server that scripts/test starts on 127.0.0.1.
    /// </summary>
    [Collection("WorkingDirectory")]
    public class SqlServerTests
    {
        static readonly string NL = Environment.NewLine;

        /// <summary>
        /// Gives every test the same connection: the four values that the connection string in
        /// Tab2SqlDbKeepsItsSqlLoginAfterACall spells out as Data Source, Initial Catalog, User ID
        /// and Password.
        /// </summary>
        static DorbeRen.db Server()
        {
            return new DorbeRen.db("127.0.0.1", "DBTools", "sa", "Tab2Sql-local");
        }

        /// <summary>
        /// Runs the statement box of an open DataConfig form by clicking quickSave, then returns
        /// the statusBox text. Controls.Find searches child controls too, and [0] throws if the
        /// name is missing.
        /// </summary>
        static string Try(Form form, string sql)
        {
            // With sql null the box keeps the text the form opened with.
            if (sql != null)
            {
                form.Controls.Find("sqlStatement", true)[0].Text = sql;
            }
            ((Button)form.Controls.Find("quickSave", true)[0]).PerformClick();
            return form.Controls.Find("statusBox", true)[0].Text;
        }

        [Fact]
        public void DbButtonRunsTheOutputBoxOnTheServerOfItsConnectionString()
        {
            using (MainWindow w = new MainWindow())
            {
                // The two-row INSERT at the end accounts for the 2 row(s) affected expected below.
                w.Out.Text = "DROP TABLE IF EXISTS dcrows; CREATE TABLE dcrows (id int, name varchar(10));"
                    + " INSERT INTO dcrows VALUES (1, 'one'), (2, 'two')";
                w.Click("dbinfoButton");
                // The click empties the output box. Try with null then runs the form's text as it
                // opened and yields the insert count, so that text reached the form.
                Assert.Equal("", w.Out.Text);
                Form form = w.Opened<DataConfig>();
                Assert.Equal("2 row(s) affected", Try(form, null));
                // Query rows come back as text: each field followed by a tab, each row by a
                // newline.
                Assert.Equal("1\tone\t" + NL + "2\ttwo\t" + NL, Try(form, "select id, name FROM dcrows ORDER BY id"));
                // A failing statement shows the server's message in the status box instead of
                // throwing.
                Assert.Contains("no such table: nosuch", Try(form, "SELECT * FROM nosuch"));
            }
        }

        [Fact]
        public void TargetExistingTableBuildsTheInsertFromTheTableDefinition()
        {
            // SQLite, under the stand-in, takes varchar(max) only quoted.
            Server().ExecuteSql("DROP TABLE IF EXISTS attcodes;"
                + " CREATE TABLE attcodes (code varchar(10) NOT NULL PRIMARY KEY, label varchar(40), qty int, note nvarchar(20), memo [varchar(max)])");
            using (MainWindow w = new MainWindow())
            {
                w.In.Text = "code\tlabel\tqty\nA1\tFirst\t3\n";
                w.Click("targetExistingTableToolStripMenuItem");
                string sql = w.Out.Text;
                // The INSERT names the table by catalog, dbo and table name, and lists every
                // column of the definition, including note and memo that the pasted input lacks.
                Assert.StartsWith("INSERT INTO [DBTools].[dbo].[attcodes] ([code], [label], [qty], [note], [memo])" + NL, sql);
                // Sized varchar columns are cut with LEFT to their declared length, 10 and 40
                // here.
                Assert.Contains("LEFT([code],10) AS [code]," + NL + "         LEFT([label],40) AS [label]," + NL, sql);
                // The int column falls back to -1000 where ISNUMERIC fails, while the nvarchar and
                // the quoted varchar(max) columns pass through bare.
                Assert.Contains("CASE WHEN ISNUMERIC([qty])=1 THEN [qty] ELSE -1000 END AS [qty]," + NL
                    + "         [note]," + NL + "         [memo]," + NL, sql);
                // With code as primary key, rows are numbered within each code value, so only the
                // first of each survives RN001=1.
                Assert.Contains("ROW_NUMBER() OVER (PARTITION BY code  ORDER BY code) AS RN001" + NL + " FROM TableSource) T1", sql);
                // Codes already present in the target table are also filtered out.
                Assert.EndsWith(" WHERE T1.RN001=1 AND T1.code NOT IN (SELECT code FROM [DBTools].[dbo].[attcodes]);" + NL, sql);

                // A table with no primary key keeps every row.
                Server().ExecuteSql("DROP TABLE attcodes; CREATE TABLE attcodes (code varchar(10), qty int)");
                // Clearing makes the second click's text the only text in the box; the input box
                // still holds the same pasted rows.
                w.Out.Clear();
                w.Click("targetExistingTableToolStripMenuItem");
                // Without a primary key every row gets the constant 1 as RN001, so the RN001=1
                // filter keeps them all and no NOT IN check is added.
                Assert.EndsWith("AS [qty]," + NL + "        1 AS RN001" + NL + " FROM TableSource) T1" + NL + " WHERE T1.RN001=1" + NL, w.Out.Text);
            }
        }

        [Fact]
        public void RunScriptFileShowsWhatSqlcmdWrites()
        {
            using (MainWindow w = new MainWindow())
            {
                // The path as typed: a capital letter in it, and in ".SQL".
                string path = Path.Combine(w.Dir, "Load.SQL");
                // Three GO-separated batches: setup, a SELECT whose rows are checked, and one that
                // fails. Both the normal output and the error text must therefore appear.
                File.WriteAllText(path, "DROP TABLE IF EXISTS cmdrows;\nCREATE TABLE cmdrows (id int, name varchar(10));\n"
                    + "INSERT INTO cmdrows VALUES (1, 'one');\nGO\nSELECT id, name FROM cmdrows\nGO\nSELECT * FROM nosuch\nGO\n");
                w.In.Text = path;
                w.In.SelectAll();
                w.Click("runScriptFileToolStripMenuItem");
                Assert.StartsWith("Starting..." + NL, w.Out.Text);
                Assert.Contains("no such table: nosuch", w.Out.Text);
                // The rows-affected line follows the dashed line, and the result shows as a
                // tab-separated header and row.
                Assert.Contains("------------------------------" + NL + "(1 rows affected)" + NL + "id\tname" + NL + "1\tone" + NL, w.Out.Text);
            }
        }

        [Fact]
        public void DbRunsQueriesProceduresAndCommandsOnASqlLogin()
        {
            DorbeRen.db server = Server();
            // ExecuteSql returns the affected-row count, 2 here from the final insert.
            Assert.Equal(2, server.ExecuteSql("DROP TABLE IF EXISTS dbrows; CREATE TABLE dbrows (id int, name varchar(10));"
                + " INSERT INTO dbrows VALUES (1, 'one'), (2, 'two')"));
            server.ExecuteSql("CREATE PROCEDURE spDbRow @id int AS SELECT name FROM dbrows WHERE id = @id");
            server.ExecuteSql("CREATE PROCEDURE spDbStatus AS SELECT id AS status FROM dbrows ORDER BY id");
            server.ExecuteSql("CREATE PROCEDURE spDbIds AS SELECT id FROM dbrows ORDER BY id");
            DataTable all = server.RenderSQL("SELECT id, name FROM dbrows ORDER BY id");
            // The DataTable holds typed values, so id compares as the int 2 beside the string
            // "two".
            Assert.Equal(new object[] { 2, "two" }, all.Rows[1].ItemArray);
            // A procedure name followed by a parameter name and value runs the procedure with that
            // argument.
            Assert.Equal("two", server.RenderSQL("spDbRow", "@id", 2).Rows[0][0]);
            // GetColumn collects the procedure's single column as ints, whether the column is
            // aliased status or named id.
            Assert.Equal(new[] { 1, 2 }, server.GetColumn("spDbStatus"));
            Assert.Equal(new[] { 1, 2 }, server.GetColumn("spDbIds"));
            // The boolean overload is called with false for a SELECT text and with true for a
            // procedure name; each returns both rows.
            Assert.Equal(2, server.RenderSQL("SELECT id FROM dbrows", false).Rows.Count);
            Assert.Equal(2, server.RenderSQL("spDbStatus", true).Rows.Count);
        }

        [Fact]
        public void Tab2SqlDbKeepsItsSqlLoginAfterACall()
        {
            const string login = "Data Source=127.0.0.1;Initial Catalog=DBTools;User ID=sa;Password=Tab2Sql-local";
            // db, without the DorbeRen prefix, takes the whole connection string.
            db server = new db(login);
            server.ExecuteSql("DROP TABLE IF EXISTS keeprows; CREATE TABLE keeprows (id int); INSERT INTO keeprows VALUES (1)");
            server.ExecuteSql("CREATE PROCEDURE spKeepRows AS SELECT id FROM keeprows");
            // One row is affected, changing the id from 1 to 2.
            Assert.Equal(1, server.ExecuteSql("UPDATE keeprows SET id = 2"));
            // Each object's second call logs in with the string its first call left.
            db procedures = new db(login);
            // The first result is discarded. The second call on the same object must still log in
            // and see the updated value 2.
            procedures.RenderSQL("spKeepRows");
            Assert.Equal(2, procedures.RenderSQL("spKeepRows").Rows[0][0]);
        }

        [Fact]
        public void DbLogsFailuresInsteadOfThrowing()
        {
            DorbeRen.db wrongPassword = new DorbeRen.db("127.0.0.1", "DBTools", "sa", "not-the-password");
            // A failed login yields an empty DataTable rather than an exception, and ToString
            // carries the server message prefixed ERROR:.
            Assert.Equal(0, wrongPassword.RenderSQL("SELECT 1").Rows.Count);
            Assert.Contains("ERROR:Login failed for user 'sa'.", wrongPassword.ToString());
            DorbeRen.db server = Server();
            // Calling a missing procedure likewise returns no rows and records the message.
            Assert.Equal(0, server.RenderSQL("spNoSuchProcedure", "@id", 1).Rows.Count);
            Assert.Contains("ERROR:Could not find stored procedure 'spNoSuchProcedure'.", server.ToString());
            // ExecuteSql reports failure as -1 instead of a row count.
            Assert.Equal(-1, server.ExecuteSql("UPDATE nosuch SET id = 1"));
        }
    }
}
