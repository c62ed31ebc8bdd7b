/*
 * Drives MainWindow's SQLite menu items through a test window that exposes In, Out and Status
 * boxes, Click and Get by control name, Dir for the working folder, and Answers, a queue whose
 * entry Choose Database takes as its file. The first test builds the.db from pasted tab-separated
 * rows, then runs statements from the input or output box against it or against a chosen file. The
 * second fills and queries the history database, and the third loads address tables and checks
 * exact and fuzzy matching. Each step builds on the state earlier steps leave, so steps within a
 * test must stay in order.
 */
using System;
using System.Data;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace Tab2Sql.Tests
{
    /// <summary>
    /// The SQLite jobs (the internal database the.db, the history database, address matching),
    /// driven through the main window's menu items.
    /// </summary>
    [Collection("WorkingDirectory")]
    public class SqliteTests
    {
        readonly string nl = Environment.NewLine;

        [Fact]
        public void InternalDatabaseItems()
        {
            using (MainWindow w = new MainWindow())
            {
                // "input2Sqlite": the first feed makes the.db with the table t<date and time>.
                w.In.Text = "Name\tAge\nAnn\t31\nBob O'Neil\t42\n";
                // The output box starts with the working folder, then the connection string naming
                // the.db inside it.
                w.Click("input2SqliteToolStripMenuItem");
                string db = Path.Combine(w.Dir, "the.db");
                Assert.StartsWith(w.Dir + nl + "data source=" + db, w.Out.Text);
                w.Click("sqliteSchemaInfoToolStripMenuItem");
                // The first cell of the schema grid is the new table's name. It is matched only as
                // t plus digits, and later steps reuse it.
                string t = ((DataTable)w.Get<DataGridView>("dgv").DataSource).Rows[0][0].ToString();
                Assert.Matches("^t[0-9]+$", t);

                // "Basic Sqlite Info": the connection, the file and the tables, a line each.
                w.In.Text = "";
                // This item writes into the input box, ending with the file path, a Name header
                // and the one table.
                w.Click("basicSqliteInfoToolStripMenuItem");
                Assert.EndsWith(nl + db + nl + "Name" + nl + t + nl, w.In.Text);

                // "Output Statement to Sqlite" runs the output box; a later input2Sqlite the input box.
                w.Out.Text = "INSERT INTO " + t + " (Name, Age) VALUES ('Cy', 7)";
                // The insert adds a third row, Cy, and the count appears in the status box rather
                // than the output box.
                w.Click("outputStatementToSqliteToolStripMenuItem");
                Assert.EndsWith("1 rows affected", w.Status.Text.Trim());
                w.In.Text = "INSERT INTO nosuch VALUES (1)";
                // An error comes back as text in the output box: "Error." followed by the SQLite
                // message over two lines.
                w.Click("input2SqliteToolStripMenuItem");
                Assert.EndsWith("Error.SQL logic error" + nl + "no such table: nosuch", w.Out.Text.Trim());

                // "output2Sqlite": the input box runs, then the output box.
                w.In.Text = "DELETE FROM " + t + " WHERE Age < 40";
                w.Out.Text = "CREATE TABLE copied AS SELECT * FROM " + t;
                // The delete matches Ann (31) and Cy (7), 2 rows. Bob (42) is left for the copy,
                // which the single-row delete below confirms.
                w.Click("output2SqliteToolStripMenuItem");
                Assert.EndsWith("2 rows affected", w.Out.Text.Trim());
                w.Out.Text = "DELETE FROM copied";
                w.Click("outputStatementToSqliteToolStripMenuItem");
                Assert.EndsWith("1 rows affected", w.Status.Text.Trim());

                // "Choose Database" opens the chosen file instead.
                File.WriteAllText(Path.Combine(w.Dir, "chosen.db"), "");
                // The queued path is taken as the file that Choose Database opens, and the status
                // box then ends with it.
                w.Answers.Enqueue(Path.Combine(w.Dir, "chosen.db"));
                w.Click("chooseDatabaseToolStripMenuItem");
                Assert.EndsWith(nl + Path.Combine(w.Dir, "chosen.db"), w.Status.Text.Trim());
                w.Click("sqliteSchemaInfoToolStripMenuItem");
                // The chosen file is empty, so the schema grid has no rows.
                Assert.Equal(0, ((DataTable)w.Get<DataGridView>("dgv").DataSource).Rows.Count);
            }
        }

        [Fact]
        public void HistoryDatabaseItems()
        {
            using (MainWindow w = new MainWindow())
            {
                // "AddFileEntry" stores the selected text.
                w.In.Text = "data.txt";
                w.In.SelectAll();
                // The output shows the record count, then the stored row with id 1 and the
                // selected text.
                w.Click("addFileEntryToolStripMenuItem");
                Assert.StartsWith("Success! 1 record(s) added.", w.Out.Text);
                Assert.Contains(nl + "1\tdata.txt\t", w.Out.Text);

                // "Adhoc" runs the input box as SQL or as one of its words.
                Func<string, string> adhoc = text =>
                {
                    w.In.Text = text;
                    w.Out.Clear();
                    w.Click("adhocToolStripMenuItem");
                    return w.Out.Text;
                };
                // A statement returning nothing prints No Rows; an INSERT prints its affected
                // count instead.
                Assert.Equal("No Rows", adhoc("CREATE TABLE people (name TEXT)"));
                Assert.Equal("1 row(s) affected.", adhoc("INSERT INTO people VALUES ('Ann')").Trim());
                // The lower-case insert adds Bob. The SELECT then prints the column header and one
                // name per line.
                adhoc("insert into people values ('Bob')");
                Assert.Equal("name" + nl + "Ann" + nl + "Bob" + nl, adhoc("SELECT name FROM people"));
                // history lists earlier commands numbered, with the CREATE TABLE first.
                Assert.Contains("1   . CREATE TABLE people (name TEXT)", adhoc("history"));
                // cls leaves both the output and the input box empty.
                Assert.Equal("", adhoc("cls") + w.In.Text);
                Assert.Contains("people" + nl, adhoc("schema"));
                Assert.Contains("people\tCREATE TABLE people (name TEXT)" + nl, adhoc("fullschema"));
                // save returns a file path, and the file holds the schema.
                Assert.Contains("CREATE TABLE people", File.ReadAllText(adhoc("save")));
                Assert.Contains("deletedupes - deleteDuplicates" + nl + "help - help" + nl, adhoc("help"));
                adhoc("SELECT name FROM people");
                // Repeating the SELECT just before gives deletedupes a duplicate, reported as 1
                // row affected.
                Assert.Equal("1 row(s) affected.", adhoc("deletedupes").Trim());

                // "Next" and "Previous" step through the log and stop at either end.
                w.Click("nextToolStripMenuItem");
                Assert.Equal("SELECT name FROM people", w.In.Text);
                w.Click("nextToolStripMenuItem");
                Assert.Equal("SELECT name FROM people", w.In.Text);
                Assert.EndsWith("1 / 1", w.Status.Text.Trim());
                w.Click("previousToolStripMenuItem");
                w.Click("previousToolStripMenuItem");
                Assert.Equal("CREATE TABLE people (name TEXT)", w.In.Text);
            }
        }

        [Fact]
        public void AddressMatchingItems()
        {
            using (MainWindow w = new MainWindow())
            {
                // The shipped tables and the user's address list, through "Output Statement to Sqlite".
                w.Out.Text = File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "addresses.sql"));
                w.Click("outputStatementToSqliteToolStripMenuItem");
                w.Out.Text = "INSERT INTO Lite VALUES (1, '100012345678', '12 High Street'), (2, '100012345679', '14 High Street'),"
                    + " (3, '100012345680', '3 Low Road');" + nl + "INSERT INTO staticAddress VALUES"
                    + " (1, '100012345678', '12 High Street', 'Upper Town', 'Westshire', 'Townsville', '12', 'a', 'AB1 2CD', 'AB1', '12 High Street, Townsville, AB1 2CD', 'SEC'),"
                    + " (2, '100012345679', '14 High Street', '', '', 'Townsville', '14', '', 'AB1 2CD', 'AB1', '14 High Street, Townsville, AB1 2CD', 'SEC'),"
                    + " (3, '100012345680', '3 Low Road', '', '', 'Townsville', '3', '', 'AB2 3EF', 'AB2', '3 Low Road, Townsville, AB2 3EF', 'SEC'),"
                    + " (4, '100012345681', '3 Low Row', '', '', 'Townsville', '3', '', 'AB2 3EF', 'AB2', '3 Low Row, Townsville, AB2 3EF', 'DIS'),"
                    + " (5, '100012345682', '12 High Street', '', '', 'Otherton', '12', '', 'AB9 9ZZ', 'AB9', '12 High Street, Otherton, AB9 9ZZ', 'SEC');";
                w.Click("outputStatementToSqliteToolStripMenuItem");
                // Three Lite rows plus five staticAddress rows give the 8 rows counted.
                Assert.EndsWith("8 rows affected", w.Status.Text.Trim());

                w.In.Text = "100012345679\n\n999999";
                w.Click("matchUPRNToolStripMenuItem");
                // Results are numbered by input line, so the blank line still uses number 2. The
                // unknown 999999 is 3, with nothing after its tabs.
                Assert.Equal("1 \t 100012345679 \t   14 High Street\n3 \t 999999 \t   \n", w.Out.Text);

                w.In.Text = "3 Low Road\nNowhere";
                w.Click("matchAddressToolStripMenuItem");
                // Address lookup runs the other way and returns the matching number; an unmatched
                // address gets an empty result.
                Assert.Equal("1 \t 3 Low Road \t   100012345680\n2 \t Nowhere \t   \n", w.Out.Text);

                // Fuzzy: the candidates share the first six letters of the first line and the first
                // word; the 'DIS' row never is one.
                w.In.Text = "12 High St, Townsville\n3 Low Ro, Townsville AB2 3EF\n9 Nowhere Lane";
                w.Click("matchAddressFuzzyToolStripMenuItem");
                // 12 High St has two candidates, Townsville and Otherton, so count 2 and the long
                // arrow. 3 Low Ro has one, since 3 Low Row is DIS, so count 1 and a short arrow. 9
                // Nowhere Lane produces no line.
                Assert.Equal("\n--------------------->\t12 High St, Townsville\t|12 High Street, Townsville, AB1 2CD\t|12 High Street, Otherton, AB9 9ZZ\t|2\t|\t"
                    + "\n->\t3 Low Ro, Townsville AB2 3EF\t|3 Low Road, Townsville, AB2 3EF\t|3 Low Road, Townsville, AB2 3EF\t|1\t|\t",
                    w.Out.Text);
            }
        }
    }
}
