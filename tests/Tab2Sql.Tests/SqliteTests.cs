using System;
using System.Data;
using System.IO;
using Tab2Sql.Classes;
using Tab2Sql.Classes.db;
using Xunit;

namespace Tab2Sql.Tests
{
    /// <summary>
    /// The SQLite jobs, called as the main window's handlers call them. The classes use the working
    /// directory, so each test runs in a fresh one, and the tests share one collection so none runs
    /// beside another that moves the directory.
    /// </summary>
    [Collection("WorkingDirectory")]
    public class SqliteTests : IDisposable
    {
        readonly string oldDir = Environment.CurrentDirectory;
        readonly string dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
        readonly string nl = Environment.NewLine;

        public SqliteTests()
        {
            Directory.CreateDirectory(dir);
            Environment.CurrentDirectory = dir;
        }

        public void Dispose()
        {
            Environment.CurrentDirectory = oldDir;
            Directory.Delete(dir, true);
        }

        // input2Sqlite on a first run: the pasted table becomes the new table t<timestamp>.
        static internalDB Input2Sqlite(string inStr, out string tableName)
        {
            internalDB theInternalDB = new internalDB(inStr, true);
            tableName = null;
            foreach (DataRow r in theInternalDB.Schema.Rows)
            {
                if (r[0].ToString().StartsWith("t")) { tableName = r[0].ToString(); }
            }
            return theInternalDB;
        }

        [Fact]
        public void InternalDatabaseMenus()
        {
            string t;
            internalDB theInternalDB = Input2Sqlite("Name\tAge\nAnn\t31\nBob O'Neil\t42\n", out t);
            Assert.True(File.Exists(Path.Combine(dir, "the.db")));
            Assert.StartsWith(dir + nl + "data source=" + Path.Combine(dir, "the.db"), theInternalDB.Output.ToString());
            Assert.Matches("^t[0-9]+$", t);

            // "Basic Sqlite Info"
            string info = theInternalDB.BasicInfo + theInternalDB.SchemaInfo;
            Assert.Contains("the.db", info);
            Assert.Contains("Name" + nl + t + nl, info);

            // "Output Statement to Sqlite" runs the output box.
            theInternalDB.Process("INSERT INTO " + t + " (Name, Age) VALUES ('Cy', 7)");
            Assert.Equal("1 rows affected" + nl, theInternalDB.Output.ToString().Substring(theInternalDB.Output.Length - 15 - nl.Length));

            // "output2Sqlite" once the database exists: the input box runs, then the output box.
            theInternalDB.Process("DELETE FROM " + t + " WHERE Age < 40");
            new internalDB("CREATE TABLE copied AS SELECT * FROM " + t);
            Assert.EndsWith("2 rows affected" + nl, theInternalDB.Output.ToString());
            Assert.Equal("RowNo\tName\tAge" + nl + "2\tBob O'Neil\t42" + nl + nl,
                new internalDB("SELECT * FROM copied").Output.ToString());

            // "Choose Database" opens the chosen file, made when missing.
            theInternalDB = new internalDB(true, Path.Combine(dir, "chosen.db"));
            Assert.Contains("chosen.db", theInternalDB.BasicInfo);
            Assert.Equal("Name" + nl, theInternalDB.SchemaInfo);
            Assert.True(File.Exists(Path.Combine(dir, "chosen.db")));
        }

        [Fact]
        public void HistoryDatabaseMenus()
        {
            // "AddFileEntry" with nothing selected stores "moo".
            historyDB hist = new historyDB();
            Assert.Equal(1, hist.AddFileEntry("moo"));
            Assert.Contains(nl + "1\tmoo\t", hist.ReadFileEntries());
            Assert.True(File.Exists(Path.Combine(dir, "historyDB.sqlite")));

            // Loading a file records it, and "Recent" lists it.
            string data = Path.Combine(dir, "data.txt");
            File.WriteAllText(data, "a\tb\n1\t2\n");
            inRtbox inStr = new inRtbox();
            new LoadFile(data, ref inStr);
            Assert.Contains(data, new historyDB().ReadFileEntryList());

            historyDB history = new historyDB();
            Assert.Equal("No Rows", history.Adhoc("CREATE TABLE people (name TEXT)"));
            Assert.Equal("\n1 row(s) affected.\n", history.Adhoc("INSERT INTO people VALUES ('Ann')"));
            history.Adhoc("insert into people values ('Bob')");
            Assert.Equal("name" + nl + "Ann" + nl + "Bob" + nl, history.Adhoc("SELECT name FROM people"));
            history.Adhoc("create table if not exists people (name TEXT)");
            history.Adhoc("create table if not exists people (name TEXT)");
            Assert.Contains("create table if not exists people", history.Adhoc("history"));
            Assert.Equal("CLS", history.Adhoc("cls"));
            Assert.Contains("people" + nl, history.Adhoc("schema"));
            Assert.Contains("commandLog" + nl, history.Adhoc("fullschema"));
            string saved = history.Adhoc("save");
            Assert.Contains("CREATE TABLE people", File.ReadAllText(saved));
            Assert.Equal("\n1 row(s) affected.\n", history.Adhoc("deletedupes"));
            Assert.Contains("deletedupes - deleteDuplicates", history.Adhoc("help"));

            // "Next" and "Previous" step through the log and stop at either end.
            Assert.Equal("SELECT name FROM people", history.StatementLoad(historyDB.Direction.Next));
            Assert.Equal("create table if not exists people (name TEXT)", history.StatementLoad(historyDB.Direction.Next));
            Assert.Equal("create table if not exists people (name TEXT)", history.StatementLoad(historyDB.Direction.Next));
            Assert.Equal(2, history.InternalCounter);
            Assert.Equal("SELECT name FROM people", history.StatementLoad(historyDB.Direction.Previous));
            Assert.Equal("CREATE TABLE people (name TEXT)", history.StatementLoad(historyDB.Direction.Previous));
            Assert.Equal("CREATE TABLE people (name TEXT)", history.StatementLoad(historyDB.Direction.Previous));
        }

        [Fact]
        public void AddressMatching()
        {
            // The user loads the address tables with input2Sqlite and names them with "Output
            // Statement to Sqlite"; each load is a new session of the program.
            string t;
            internalDB theInternalDB = Input2Sqlite(
                "Lo_Code\tUPRN\tAdd_1\n1\t100012345678\t12 High Street\n2\t100012345679\t14 High Street\n3\t100012345680\t3 Low Road\n", out t);
            theInternalDB.Process("ALTER TABLE " + t + " RENAME TO Lite");
            theInternalDB = Input2Sqlite(
                "Lo_Code\tUPRN\tAdd_1\tAdd_2\tAdd_3\tDistrict\tHouse_No\tHouse_No_Suffix\tPost_Code\tPost_Stub\tFull_Address\tTenure\n"
                + "1\t100012345678\t12 High Street\tUpper Town\tWestshire\tTownsville\t12\ta\tAB1 2CD\tAB1\t12 High Street, Townsville, AB1 2CD\tSEC\n"
                + "2\t100012345679\t14 High Street\t\t\tTownsville\t14\t\tAB1 2CD\tAB1\t14 High Street, Townsville, AB1 2CD\tSEC\n"
                + "3\t100012345680\t3 Low Road\t\t\tTownsville\t3\t\tAB2 3EF\tAB2\t3 Low Road, Townsville, AB2 3EF\tSEC\n"
                + "4\t100012345681\t3 Low Row\t\t\tTownsville\t3\t\tAB2 3EF\tAB2\t3 Low Row, Townsville, AB2 3EF\tDIS\n", out t);
            theInternalDB.Process("ALTER TABLE " + t + " RENAME TO staticAddress");

            Forms.GarbageIn garbo = new Forms.GarbageIn();
            garbo.MatchUPRN(new[] { "100012345679", "", "999999" });
            Assert.Equal("1 \t 100012345679 \t   14 High Street\n3 \t 999999 \t   \n", garbo.Output.ToString());

            garbo = new Forms.GarbageIn();
            garbo.MatchAddress(new[] { "3 Low Road", "Nowhere" });
            Assert.Equal("1 \t 3 Low Road \t   100012345680\n2 \t Nowhere \t   \n", garbo.Output.ToString());

            // Fuzzy: the first six letters of the first line and the first word pick the line, then
            // every address sharing that word is a candidate; the 'DIS' row never is.
            garbo = new Forms.GarbageIn();
            garbo.MatchImperfect(new[] { "12 High St, Townsville", "3 Low Ro, Townsville AB2 3EF", "9 Nowhere Lane" });
            Assert.Equal("\n--------------------->\t12 High St, Townsville\t|12 High Street, Townsville, AB1 2CD\t|14 High Street, Townsville, AB1 2CD\t|2\t|\t"
                + "\n->\t3 Low Ro, Townsville AB2 3EF\t|3 Low Road, Townsville, AB2 3EF\t|3 Low Road, Townsville, AB2 3EF\t|1\t|\t",
                garbo.Output.ToString());
        }
    }
}
