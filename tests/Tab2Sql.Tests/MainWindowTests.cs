/*
 * Tests drive the Tab2Sql main window through its own controls, each opening a MainWindow helper
 * in a using block so the form is disposed when the test ends. The helper exposes the input and
 * output boxes, the status box, and named controls and fields through Get. It clicks controls by
 * name, and holds a queue of Answers that is filled before any click that opens a file or text
 * prompt, while message texts collect in Dialogs. Background conversions are awaited with
 * WaitForConversion or WaitFor before the output is read. The class is in the WorkingDirectory
 * xUnit collection, so its tests run one at a time with the others in it, and tests that change
 * the process-wide Properties.Settings.Default put it back in finally blocks.
 */
using System;
using System.Configuration;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace Tab2Sql.Tests
{
    /// <summary>
    /// The main window's jobs, driven through its own controls.
    /// </summary>
    [Collection("WorkingDirectory")]
    public class MainWindowTests
    {
        /// <summary>
        /// Shared input: a tab-separated header and two rows, four columns holding text, an
        /// integer, a two-place decimal and an ISO date, so one conversion meets several column
        /// types; it ends in a newline.
        /// </summary>
        const string people = "Name\tAge\tPrice\tBorn\nAnn\t31\t12.50\t1990-12-25\nBob\t42\t7.25\t1980-02-01\n";

        [Fact]
        public void StartsWithMenusBoxesAndButtons()
        {
            using (MainWindow w = new MainWindow())
            {
                Assert.True(w.Form.Visible);
                Assert.Equal("Tab2Sql", w.Form.Text);
                // Counts only the top-level items of the menu strip, not their drop-downs.
                Assert.Equal(8, w.Get<MenuStrip>("menuStrip1").Items.Count);
                Assert.Equal("Tab2Sql", w.Get<Button>("btnTab2SQL").Text.Trim());
                Assert.True(w.In.Visible && w.Out.Visible);
                // The SQLite history file must exist as soon as the window is built, before any
                // conversion.
                Assert.True(File.Exists(Path.Combine(w.Dir, "historyDB.sqlite")));
            }
        }

        [Fact]
        public void Tab2SqlButtonConvertsTheInputWithTheOptions()
        {
            using (MainWindow w = new MainWindow())
            {
                w.In.Text = people;
                // The # prefix is kept in the CREATE and INSERT lines here, while the Informix
                // case below writes plain people.
                w.Get<TextBox>("boxChosenTableName").Text = "#people";
                w.Get<RadioButton>("singleInsert").Checked = true;
                w.Click("btnTab2SQL");
                string sql = w.Out.Text;
                // SET DATEFORMAT DMY is expected even though the dates in this input are
                // year-first.
                Assert.Contains("SET DATEFORMAT DMY", sql);
                Assert.Contains("CREATE TABLE #people", sql);
                Assert.Matches(@"\[Age\]\s+INTEGER", sql);
                Assert.Matches(@"\[Price\]\s+NUMERIC\(14, 2\)", sql);
                Assert.Matches(@"\[Born\]\s+DATETIME\s+\);", sql);
                Assert.Matches(@"\[Name\]\s+VARCHAR\(8\)", sql);
                // Each INSERT lists RowNo before the input's columns and numbers rows from 1;
                // strings and dates are quoted, numbers are not, and the padding inside VALUES is
                // part of the expected text.
                Assert.Contains("INSERT INTO #people (RowNo,Name,Age,Price,Born) VALUES (1   ,'Ann',31,    12.50,    '1990-12-25');", sql);
                Assert.Contains("COMMIT;", sql);
                // The status grid is bound to a DataTable whose first row reports the last
                // conversion: 2 rows (Ann and Bob, the header not counted) and 4 columns (RowNo
                // not counted).
                DataTable status = (DataTable)w.Get<DataGridView>("statusGrid").DataSource;
                Assert.Equal(2, status.Rows[0]["rowCount"]);
                Assert.Equal(4, status.Rows[0]["colCount"]);

                // Each conversion is timed on its own: a long one, then a short one.
                w.In.Text = "n\n" + string.Concat(Enumerable.Repeat("1\n", 3000));
                w.Click("btnTab2SQL");
                // Read as a long; the next assertion needs the short input's time to be strictly
                // lower.
                long longOne = (long)((DataTable)w.Get<DataGridView>("statusGrid").DataSource).Rows[0]["timeToProcess"];
                w.In.Text = "n\n1\n";
                w.Click("btnTab2SQL");
                Assert.True((long)((DataTable)w.Get<DataGridView>("statusGrid").DataSource).Rows[0]["timeToProcess"] < longOne);

                // Informix has no multi-statement form: "Multi Statement" writes single inserts.
                w.Get<Classes.Options>("MyOptions").SqlVariant = SqlVariants.Informix;
                // Multi Statement is chosen after the variant, and the expected line also shows
                // the table written without the # prefix.
                w.Get<RadioButton>("multiInsert").Checked = true;
                w.In.Text = people;
                w.Click("btnTab2SQL");
                Assert.Contains("INSERT INTO people (RowNo,Name,Age,Price,Born) VALUES (1", w.Out.Text);
            }
        }

        [Fact]
        public void OptionsOnTheRightAndTheContextMenuChangeTheScript()
        {
            using (MainWindow w = new MainWindow())
            {
                // Comma-separated text while the box says tab: "Auto" finds the comma.
                w.In.Text = "a,b\n1,x\n2,y\n";
                // Auto detection reads the input box and writes the separator it finds into
                // boxSeparator.
                w.Click("AutoDetect");
                Assert.Equal(",", w.Get<TextBox>("boxSeparator").Text);

                w.Get<CheckBox>("includeRowNumber").Checked = false;
                w.Get<CheckBox>("includeSqlFooter").Checked = true;
                // A fresh window uses the table name #foo; with row numbers off the SELECTs hold
                // only the input's values, joined by UNION ALL, and the footer adds a last SELECT
                // from the table.
                w.Click("goToolStripMenuItem");
                Assert.Matches(@"INSERT INTO #foo\s+SELECT\s+1,\s+'x'\s+UNION ALL\s+SELECT\s+2,\s+'y'", w.Out.Text);
                Assert.EndsWith("SELECT * FROM #foo;" + Environment.NewLine, w.Out.Text);

                // "Additional Col 1": a column after the input's, left null in each row.
                w.Get<CheckBox>("cbAddCol1").Checked = true;
                w.Get<ComboBox>("lstAddCol1").Text = "MONEY";
                w.Click("btnTab2SQL");
                // The extra column is named C1 and follows b, and each SELECT gets null for it.
                Assert.Matches(@"\[b\]\s+VARCHAR\(6\),\s+\[C1\]\s+MONEY\s+\);", w.Out.Text);
                Assert.Matches(@"SELECT\s+1,\s+'x', null\s+UNION ALL", w.Out.Text);
                // Each offered DECIMAL has no more decimal places than digits.
                foreach (string type in w.Get<ComboBox>("lstAddCol1").Items)
                {
                    // Matches only types written with no space after the comma, such as
                    // DECIMAL(18,2); any other item passes unchecked.
                    var m = System.Text.RegularExpressions.Regex.Match(type, @"DECIMAL\((\d+),(\d+)\)");
                    Assert.True(!m.Success || int.Parse(m.Groups[2].Value) <= int.Parse(m.Groups[1].Value), type);
                }
                // Switched off again so the later scripts carry no extra column.
                w.Get<CheckBox>("cbAddCol1").Checked = false;

                // Without a header row the first line is data too.
                w.Get<CheckBox>("cbUseFirstRowAsHeader").Checked = false;
                w.Get<RadioButton>("singleInsert").Checked = true;
                w.Click("btnTab2SQL");
                // 'a' can only come from the first line, so it shows the header line was inserted
                // as data.
                Assert.Contains("'a'", w.Out.Text);

                // "Data Output": the cleaned table instead of SQL.
                w.Get<CheckBox>("cbUseFirstRowAsHeader").Checked = true;
                // Data Output stays chosen for the next conversion too, which is not clicked
                // again.
                w.Click("dataOutputToolStripMenuItem");
                w.Click("btnTab2SQL");
                // The comma input comes out tab-separated, heading first.
                Assert.StartsWith("a\tb" + Environment.NewLine + "1\tx", w.Out.Text);
                // Dates are day-first (en-GB): every row is read.
                w.In.Text = "d,n\n01/02/1975,1\n25/12/1980,2\n13/01/2000,3\n";
                w.Click("btnTab2SQL");
                // A row dropped by the date reading would lower this count of five lines.
                Assert.Equal(5, w.Out.Lines.Length);
                // 25/12/1980 can only be read day-first, since there is no month 25.
                Assert.Contains("25/12/1980", w.Out.Text);

                // "Paste && Go" converts what the clipboard holds.
                w.Click("clearButton");
                Clipboard.SetText(people);
                // Pastes into the input box; only the start of the pasted text is checked.
                w.Click("richtextPasteGo");
                Assert.StartsWith("Name\tAge", w.In.Text);

                // An empty box is refused with a message.
                w.Click("clearButton");
                // With the box cleared, the click gives exactly one message, whose text is checked
                // in full.
                w.Click("btnTab2SQL");
                Assert.Equal(new[] { "ATTENTION : No data." }, w.Dialogs.ToArray());
                // So is a clipboard that holds no text, when converting from the clipboard.
                Clipboard.Clear();
                w.Call("btnFromClipboard_Click", w.Form, EventArgs.Empty);
                // The second message brings Dialogs to two, the first being the empty-box one.
                Assert.Equal(2, w.Dialogs.Count);
            }
        }

        [Fact]
        public void JustHeaderAndColumnLimitsRunInTheBackground()
        {
            using (MainWindow w = new MainWindow())
            {
                w.In.Text = people;
                // Just Header starts a background conversion, so the output is read only after
                // WaitForConversion returns.
                w.Click("justHeaderToolStripMenuItem");
                w.WaitForConversion();
                // Trim drops any leading white space before the check; a header-only script has
                // CREATE TABLE and no INSERT.
                Assert.StartsWith("CREATE TABLE #foo", w.Out.Text.Trim());
                Assert.DoesNotContain("INSERT", w.Out.Text);

                w.Click("columnsToolStripMenuItem");
                w.WaitForConversion();
                Assert.Contains("[Age]", w.Out.Text);
                // Age present and Price absent show the limit cut the columns after the input's
                // second one.
                Assert.DoesNotContain("[Price]", w.Out.Text);
                // "Just Header" was a one-off; the list names the columns the rows hold.
                Assert.Contains("INSERT INTO #foo (RowNo,Name,Age) VALUES", w.Out.Text);

                w.Click("unlimitedColumnsToolStripMenuItem");
                // Lifting the limit brings back the last column, Born.
                Assert.Contains("[Born]", w.Out.Text);

                // A second click while a conversion runs is let go, and the first one finishes.
                w.Get<ToolStripMenuItem>("justHeaderToolStripMenuItem").PerformClick();
                w.Click("justHeaderToolStripMenuItem");
                w.WaitForConversion();
                // Only the first conversion's result shows: the header script.
                Assert.StartsWith("CREATE TABLE #foo", w.Out.Text.Trim());
                w.Get<ToolStripMenuItem>("justHeaderToolStripMenuItem").PerformClick();
                // Here the ignored click is the column limit; had it run, INSERT lines would
                // appear as they did above.
                w.Click("columnsToolStripMenuItem");
                w.WaitForConversion();
                Assert.DoesNotContain("INSERT", w.Out.Text);

                // A conversion that fails in the background says why in the status box.
                w.In.Text = "Ref\n123456789012345678901234567890123";
                w.Click("justHeaderToolStripMenuItem");
                // Waits on the worker's IsBusy rather than for a conversion result, then reads the
                // reason from the status box.
                w.WaitFor(() => !w.Get<System.ComponentModel.BackgroundWorker>("bgw").IsBusy);
                Assert.Contains("too large", w.Status.Text);
            }
        }

        [Fact]
        public void PreviewShowsTheTableAndGToggleSwapsTheStatusGrid()
        {
            using (MainWindow w = new MainWindow())
            {
                // Every column, after "1 Column" limited a conversion.
                w.In.Text = people;
                w.Click("columnToolStripMenuItem");
                // The conversion is awaited so the preview opens on a finished state.
                w.WaitForConversion();
                w.Click("showGrid");
                // Opened returns the open ShowGrid form; its only DataGridView is bound to a
                // DataTable of the parsed rows, two here, with Bob's age at row index 1.
                ShowGrid preview = (ShowGrid)w.Opened<ShowGrid>();
                DataGridView grid = preview.Controls.OfType<DataGridView>().Single();
                Assert.Equal(2, ((DataTable)grid.DataSource).Rows.Count);
                Assert.Equal("42", ((DataTable)grid.DataSource).Rows[1]["Age"].ToString());
                // Exactly 20 characters, split by the delimiter box.
                w.Get<TextBox>("boxSeparator").Text = ",";
                w.In.Text = "nm,age\nann,31\nbob,42";
                w.Click("showGrid");
                grid = w.Opened<ShowGrid>().Controls.OfType<DataGridView>().Single();
                // nm and age make the two columns.
                Assert.Equal(2, ((DataTable)grid.DataSource).Columns.Count);

                // button1 hides the input box and shows the status grid; a second click shows the
                // input box again.
                w.Click("button1");
                Assert.False(w.In.Visible);
                Assert.True(w.Get<DataGridView>("statusGrid").Visible);
                w.Click("button1");
                Assert.True(w.In.Visible);
            }
        }

        [Fact]
        public void FilesLoadThroughTheDialogTheSelectionAndRecent()
        {
            using (MainWindow w = new MainWindow())
            {
                // The file sits in the helper's directory, and its path is queued as the dialog
                // answer before the click.
                string file = Path.Combine(w.Dir, "people.txt");
                File.WriteAllText(file, people);
                w.Answers.Enqueue(file);
                w.Click("loadButton");
                Assert.StartsWith("Name\tAge", w.In.Text);
                // The loaded path becomes the first entry under Recent.
                Assert.Equal(file, w.Get<ToolStripMenuItem>("recentToolStripMenuItem").DropDownItems[0].Text);

                // "Data File" loads the path selected in the box.
                w.In.Text = "\"" + file + "\"";
                w.In.SelectAll();
                w.Click("dataFileToolStripMenuItem");
                Assert.StartsWith("Name\tAge", w.In.Text);

                // A recent entry loads its file.
                w.In.Clear();
                // The entry is clicked with the box already cleared, so the text can only come
                // from the file.
                w.Get<ToolStripMenuItem>("recentToolStripMenuItem").DropDownItems[0].PerformClick();
                Assert.StartsWith("Name\tAge", w.In.Text);

                // A file over the large-file size shows as a preview.
                long large = Properties.Settings.Default.LargeFileMode;
                // 10 is far below the length of people, so the file counts as large.
                Properties.Settings.Default.LargeFileMode = 10;
                try
                {
                    w.In.Clear();
                    w.Answers.Enqueue(file);
                    w.Click("openFileToolStripMenuItem");
                    // The window records the large-file state in largeFileMode, and the input
                    // still shows the file's start.
                    Assert.True(w.Get<bool>("largeFileMode"));
                    Assert.StartsWith("Name\tAge", w.In.Text);
                }
                finally
                {
                    // Restored in finally so a failed assertion still leaves the shared setting as
                    // it was found.
                    Properties.Settings.Default.LargeFileMode = large;
                }

                // A file over the maximum size loads its first bytes as plain text.
                long max = Properties.Settings.Default.MaximumFileSizeGlobal;
                // With a limit of 8, only 8 characters load: N, a, m, e, the tab, A, g, e, which
                // is exactly Name\tAge.
                Properties.Settings.Default.MaximumFileSizeGlobal = 8;
                try
                {
                    w.In.Clear();
                    w.Answers.Enqueue(file);
                    w.Click("loadButton");
                    Assert.Equal("Name\tAge", w.In.Text);
                }
                finally
                {
                    // Restored in finally, like the large-file setting above.
                    Properties.Settings.Default.MaximumFileSizeGlobal = max;
                }
            }
        }

        [Fact]
        public void SaveWritesThePreambleAndTheOutput()
        {
            using (MainWindow w = new MainWindow())
            {
                // The saved file holds a preamble, a line break and then the output box text.
                w.Out.Text = "SELECT 1;";
                string file = Path.Combine(w.Dir, "out.sql");
                w.Answers.Enqueue(file);
                w.Click("save");
                Assert.EndsWith(Environment.NewLine + "SELECT 1;", File.ReadAllText(file));
                Assert.Contains("SQL statements generated by Tab2Sql", File.ReadAllText(file));

                // Save As gets the same path, so the file is overwritten with the new output.
                w.Out.Text = "SELECT 2;";
                w.Answers.Enqueue(file);
                w.Click("saveAsToolStripMenuItem");
                Assert.EndsWith(Environment.NewLine + "SELECT 2;", File.ReadAllText(file));

                // Quick Save needs no queued answer: it picks a path under the helper's directory
                // and reports it in the status box.
                w.Click("quickSave");
                string quick = w.Status.Text;
                Assert.StartsWith(w.Dir, quick);
                Assert.EndsWith(Environment.NewLine + "SELECT 2;", File.ReadAllText(quick));
                w.Out.Text = "SELECT 3;";
                // After Save, the status box names the file written, which must end with the new
                // output.
                w.Click("saveToolStripMenuItem");
                Assert.EndsWith(Environment.NewLine + "SELECT 3;", File.ReadAllText(w.Status.Text));
            }
        }

        [Fact]
        public void FolderAndBatchMenusWorkOnAFolder()
        {
            using (MainWindow w = new MainWindow())
            {
                string folder = Path.Combine(w.Dir, "in");
                Directory.CreateDirectory(folder);
                File.WriteAllText(Path.Combine(folder, "one.txt"), "A\tB\n1\t2\n");
                File.WriteAllText(Path.Combine(folder, "two.txt"), "A\tB\n3\t4\n");
                // The folder is set on the dialog before any folder menu is clicked.
                w.Get<FolderBrowserDialog>("folderBrowserDialog1").SelectedPath = folder;

                // Lists the folder's files in the input box, one per line; both .txt files must
                // appear.
                w.Click("getFileListToolStripMenuItem");
                Assert.Equal(2, w.In.Lines.Count(l => l.EndsWith(".txt")));

                // "Batch Files Into Single Table" joins the selected files.
                w.In.SelectAll();
                w.Click("batchFilesIntoSingleTableToolStripMenuItem");
                Assert.Contains("1\t2", w.In.Text);
                Assert.Contains("3\t4", w.In.Text);
                // So does a pasted list with Windows line endings, and a one-letter row is kept.
                File.WriteAllText(Path.Combine(folder, "two.txt"), "A\nY\n");
                w.In.Text = Path.Combine(folder, "one.txt") + "\r\n" + Path.Combine(folder, "two.txt") + "\r\n";
                w.In.SelectAll();
                w.Click("batchFilesIntoSingleTableToolStripMenuItem");
                // The expected lines show the first file whole, the second file's header line left
                // out, Y kept, and a last empty line.
                Assert.Equal(new[] { "A\tB", "1\t2", "Y", "" }, w.In.Lines);
                // two.txt is put back for the folder conversion that follows.
                File.WriteAllText(Path.Combine(folder, "two.txt"), "A\tB\n3\t4\n");

                // Each file becomes its own table named after the file, and the script's path is
                // the last line of the output box.
                w.Click("processAllFilesInFolderToolStripMenuItem");
                string script = w.Out.Lines.Last();
                Assert.Contains("CREATE TABLE one", File.ReadAllText(script));
                Assert.Contains("CREATE TABLE two", File.ReadAllText(script));

                // "Sql Command File" shows the file selected in the output box.
                w.Out.Text = script;
                w.Out.SelectAll();
                w.Click("sqlCommandFileToolStripMenuItem");
                // The shown file starts with a comment line naming its path.
                Assert.StartsWith("-- " + script, w.Out.Text);
            }
        }

        [Fact]
        public void ExcelWorkbookLoadsItsFirstSheet()
        {
            using (MainWindow w = new MainWindow())
            {
                // ExcelTests.Workbook supplies the path given to the open dialog.
                w.Answers.Enqueue(ExcelTests.Workbook());
                w.Click("openExcelFileToolStripMenuItem");
                // Headings come bracketed, a blank third heading becomes [C3], and an empty cell
                // stays an empty field between tabs.
                Assert.StartsWith("[Name]\t[Age]\t[C3]\t[City]" + Environment.NewLine + "Ann\t30\t\tOslo", w.In.Text);
            }
        }

        [Fact]
        public void GetRidOfItemsCleanTheInput()
        {
            using (MainWindow w = new MainWindow())
            {
                // The first line holds the quoted NULL, the double quotes, the pound sign and the
                // time fragment; the second has trailing spaces; the third a quote and a run of
                // spaces.
                w.In.Text = "'NULL',\"a\"  , £5   12:30:45.123  \nb  \nJohn     O'Brien\n";
                w.Click("nULLToolStripMenuItem");
                w.Click("doubleQuotesToolStripMenuItem");
                w.Click("singleQuotesToolStripMenuItem");
                w.Click("currencySymbolsToolStripMenuItem");
                w.Click("removeTimeFragment");
                w.Click("excessSpaces2ToolStripMenuItem");
                w.Click("toolStripMenuItem2");
                // The result keeps the two spaces before the second comma and every newline, while
                // trailing spaces and the run inside the name are cut and the quote is gone.
                Assert.Equal(",a  , 5\nb\nJohn OBrien\n", w.In.Text);

                // The custom item prompts for a pattern, and [0-9] removes each digit from a1b2.
                w.Answers.Enqueue("[0-9]");
                w.In.Text = "a1b2";
                w.Click("customToolStripMenuItem");
                Assert.Equal("ab", w.In.Text);
                // The window must be enabled again once the custom removal ends.
                Assert.True(w.Form.Enabled);

                // An unbalanced ( is not a valid pattern, and the input must come back unchanged.
                w.Answers.Enqueue("(");
                w.In.Text = "a(b";
                w.Click("customToolStripMenuItem");
                Assert.Equal("a(b", w.In.Text);
            }
        }

        [Fact]
        public void EveryDateMenuItemConvertsItsForm()
        {
            using (MainWindow w = new MainWindow())
            {
                // Each row is a menu item name, the date as written and the expected rewrite; a
                // name repeats to check that a time part is kept.
                string[,] items = {
                    { "dDMMYYYYToDDMMYYYYToolStripMenuItem", "25.12.2010", "25/12/2010" },
                    { "dDMMYYYYToDDMMYYYYToolStripMenuItem1", "25-12-2010", "25/12/2010" },
                    { "mMDDYYYYToDDMMYYYYToolStripMenuItem", "12/25/2010", "25/12/2010" },
                    { "yYYYMMDDToDDMMYYYYToolStripMenuItem", "2010-12-25", "25/12/2010" },
                    { "yYYYMMDDToDDMMYYYYToolStripMenuItem", "2010-12-25 10:30:00.000", "25/12/2010 10:30:00.000" },
                    { "dDMMMMYYYYToolStripMenuItem", "25 Dec 2010", "25/12/2010" },
                    { "dDMMYYYYToDDMMYYYYToolStripMenuItem2", "25122010", "25/12/2010" },
                    { "dDMMYYYYToYYYYMMDDToolStripMenuItem", "25/12/2010", "2010-12-25" },
                    { "dDMMYYYYToMMDDYYYYToolStripMenuItem", "25/12/2010", "12/25/2010" },
                    { "mMDDYYYYToMMDDYYYYToolStripMenuItem", "12.25.2010", "12/25/2010" },
                    { "mMDDYYYYToMMDDYYYYToolStripMenuItem1", "12-25-2009", "12/25/2009" },
                    { "mMDDYYYYToMMDDToolStripMenuItem", "12252009", "12/25/2009" },
                    { "yYYYMMDDToYYYYMMDDToolStripMenuItem", "2010.12.25", "2010-12-25" },
                    { "yYYYMMDDToYYYYMMDDToolStripMenuItem", "2010.12.25 10:30:00.000", "2010-12-25 10:30:00.000" },
                    { "yYYYMMDDToYYYYMMDDToolStripMenuItem1", "2010/12/25", "2010-12-25" },
                    { "yYYYMMDDToYYYYMMDDToolStripMenuItem2", "20101225", "2010-12-25" },
                };
                for (int i = 0; i < items.GetLength(0); i++)
                {
                    // The date is wrapped in other text so the check also shows that only the date
                    // changes.
                    w.In.Text = "on " + items[i, 1] + " x";
                    w.Click(items[i, 0]);
                    Assert.Equal("on " + items[i, 2] + " x", w.In.Text);
                }
                w.In.Text = "13/02/2009";
                w.Click("dDMMYYYYToUnixEpochTimeToolStripMenuItem");
                // 13 February 2009 at local midnight, converted to UTC, must equal the epoch plus
                // the seconds written to the input box.
                Assert.Equal(new DateTime(2009, 2, 13).ToUniversalTime(), new DateTime(1970, 1, 1).AddSeconds(long.Parse(w.In.Text)));
            }
        }

        [Fact]
        public void RowAndDelimiterItemsReshapeTheInput()
        {
            using (MainWindow w = new MainWindow())
            {
                // 60 lines r1, r2, r0 repeating, from i % 3 for i = 1 to 60.
                w.In.Lines = Enumerable.Range(1, 60).Select(i => "r" + i % 3).ToArray();
                w.Click("beyondLine50ToolStripMenuItem");
                // Lines after the 50th are removed.
                Assert.Equal(50, w.In.Lines.Length);
                w.Click("last90ToolStripMenuItem");
                // Of the 50 lines, 5 are expected to remain.
                Assert.Equal(5, w.In.Lines.Length);
                w.Click("distinctLinesOnlyToolStripMenuItem");
                // Duplicates are removed in first-seen order, which is r1, r2, r0.
                Assert.Equal(new[] { "r1", "r2", "r0" }, w.In.Lines);

                w.In.Text = "a\tb|c,d";
                // Tab to pipe, then pipe to comma, turn every separator into a comma.
                w.Click("tabToPipeToolStripMenuItem");
                w.Click("pipeToCommaToolStripMenuItem");
                Assert.Equal("a,b,c,d", w.In.Text);
                // The next four steps go comma to tab, tab to comma, comma to pipe and pipe to
                // tab, so every separator ends as a tab.
                w.Click("commaToTabToolStripMenuItem");
                w.Click("tabToCommaToolStripMenuItem");
                w.Click("commaToPipeToolStripMenuItem");
                w.Click("pipeToTabToolStripMenuItem");
                Assert.Equal("a\tb\tc\td", w.In.Text);

                // "Filter Rows With x Delimiters" keeps rows shaped like the first.
                w.In.Text = "a\tb\n1\t2\n3\n4\t5";
                // The first row has one tab; 3 has none and moves to the output box, while 4\t5
                // stays.
                w.Click("toolStripMenuItem5");
                Assert.Equal(new[] { "a\tb", "1\t2", "4\t5" }, w.In.Lines);
                Assert.Equal("3", w.Out.Text);

                // "Delimiter Scan" skips blank rows.
                w.In.Text = "a\tb\n\n1\t2\t3";
                w.Click("toolStripMenuItem4");
                // Row 0 has one tab, blank row 1 is not listed, and row 2 has two tabs; the row
                // indexes still count the blank line.
                Assert.StartsWith("Starting.." + Environment.NewLine + "Row \t  DelimiterCount" + Environment.NewLine + "0\t1" + Environment.NewLine + "2\t2", w.Out.Text);

                // "Insert Delimiter At Fixed Intervals" cuts every row where the first row's
                // columns begin, so a value longer than its heading stays whole.
                w.In.Text = "Name      City      Age\nAnn       Leeds     30\nCharlotte Harrogate 7";
                // Headings start at 0, 10 and 20, so Charlotte and Harrogate, nine letters each,
                // end before the next cut.
                w.Click("insertDelimiterAtFixedIntervalsToolStripMenuItem");
                Assert.Equal(new[] { "Name\tCity\tAge", "Ann\tLeeds\t30", "Charlotte\tHarrogate\t7" }, w.In.Lines);
            }
        }

        [Fact]
        public void DisplayAndEditingItemsActOnTheBoxes()
        {
            using (MainWindow w = new MainWindow())
            {
                w.In.Text = "some input text";
                w.Out.Text = "some output text";
                w.Click("toolStripMenuItem6");
                // toolStripMenuItem6 gives the input box a 9-point font.
                Assert.Equal(9f, w.In.SelectionFont.Size);
                w.Click("displayOutputInFixedWidthFontToolStripMenuItem");
                w.Click("toolStripMenuItem10");
                // The third argument rounds both values to two decimal places, since 1.2f widened
                // to double is not exactly 1.2.
                Assert.Equal(1.2f, w.Out.ZoomFactor, 2);
                w.Click("toolStripMenuItem8");
                Assert.Equal(0.8f, w.Out.ZoomFactor, 2);

                // The input box is focused before Select All, and the selection must then cover
                // its whole text.
                w.In.Focus();
                w.Click("selectAllToolStripMenuItem");
                Assert.Equal(w.In.TextLength, w.In.SelectionLength);
                w.Click("richtextCopy");
                // Copy then cut leave the box empty; paste brings the text back, compared without
                // trailing white space.
                w.Click("richtextCut");
                Assert.Equal("", w.In.Text);
                w.Click("richtextPaste");
                Assert.Equal("some input text", w.In.Text.TrimEnd());

                w.Click("bottomToolStripMenuItem");
                // bottom clears the output box, top the input box, both clears the two.
                Assert.Equal("", w.Out.Text);
                w.Click("topToolStripMenuItem");
                Assert.Equal("", w.In.Text);
                w.In.Text = "x"; w.Out.Text = "y";
                w.Click("bothToolStripMenuItem");
                Assert.Equal("", w.In.Text + w.Out.Text);
                w.In.Text = "x"; w.Out.Text = "y";
                w.Click("wipeTop");
                w.Click("wipeBottom");
                Assert.Equal("", w.In.Text + w.Out.Text);

                w.In.Text = "x"; w.Out.Text = "y";
                // Reset clears both boxes, then restarts the program, which a test host refuses.
                Assert.Throws<NotSupportedException>(() => w.Click("resetButton"));
                // The boxes are already empty when the exception surfaces.
                Assert.Equal("", w.In.Text + w.Out.Text);

                w.In.Text = people;
                w.Click("btnTab2SQL");
                w.Click("clearButton");
                // Clear empties both boxes and the status box, and leaves mts null.
                Assert.Equal("", w.In.Text + w.Out.Text + w.Status.Text);
                Assert.Null(w.Get<object>("mts"));

                w.Click("exitToolStripMenuItem");
                // Exit hides the form.
                Assert.False(w.Form.Visible);
            }
        }

        [Fact]
        public void ListItemsTurnTheInputIntoArraysAndInLists()
        {
            using (MainWindow w = new MainWindow())
            {
                w.In.Text = "Fruit\nbanana\napple\ncherry\napple";
                w.Click("stringArrayToolStripMenuItem");
                // Each element is written in double quotes.
                Assert.Contains("\"banana\"", w.Out.Text);
                // The sort applies to the following IN list, putting apple (5 letters) before
                // banana (6).
                w.Click("sortElementsByLength");
                w.Click("toolStripMenuItem3");
                Assert.Contains("AND [Fruit] IN", w.Out.Text);
                Assert.True(w.Out.Text.IndexOf("'apple'") < w.Out.Text.IndexOf("'banana'"));
                // banana and cherry share the longest length, 6.
                Assert.Contains("Longest Element : 6 /", w.Out.Text);
                Assert.DoesNotContain("/*", w.Out.Text);
                // The stats comment appears only once includeStats is clicked.
                w.Click("includeStatsToolStripMenuItem");
                w.Click("toolStripMenuItem3");
                Assert.Contains("/*", w.Out.Text);
                w.Click("toolStripMenuItem14");
                Assert.Contains("words", w.Out.Text);

                w.In.Text = "1.5\n2\n3.25";
                w.Click("floatArrayToolStripMenuItem");
                // The elements are joined by commas as written in the input.
                Assert.Contains("1.5,2,3.25", w.Out.Text);
                w.In.Text = "7\n8";
                w.Click("intArrayToolStripMenuItem");
                Assert.Matches(@"int\[\] myInt = new int\[\]\s+\{\s+7,8\s+\};", w.Out.Text);
            }
        }

        [Fact]
        public void DialectItemsTranslateTheScript()
        {
            using (MainWindow w = new MainWindow())
            {
                w.In.Text = people;
                w.Click("btnTab2SQL");
                string tsql = w.Out.Text;
                // The T-Sql items convert the output box, whatever the input box holds.
                w.In.Clear();
                w.Click("tSqlToSQLiteToolStripMenuItem");
                // The # of #foo is dropped and the table becomes a temp table.
                Assert.Contains("CREATE TEMP TABLE foo", w.Out.Text);
                // The translated script runs in SQLite ("Output Statement to Sqlite").
                w.Click("outputStatementToSqliteToolStripMenuItem");
                // Running the translated script reports the two inserted rows, Ann and Bob.
                Assert.Equal("2 rows affected", w.Status.Text.Trim());
                // The T-SQL script is put back before the Informix item.
                w.Out.Text = tsql;
                w.Click("tSqlToInformixToolStripMenuItem");
                Assert.Contains("CREATE TEMP TABLE foo", w.Out.Text);
                w.Out.Text = "SELECT 'a'\nUNION ALL\nSELECT 'b'";
                w.Click("tSqlToInformixToolStripMenuItem");
                // Only the first SELECT gets the dual table; the one after UNION ALL is left as it
                // was.
                Assert.Equal("SELECT 'a' FROM sysmaster:dual d1\nUNION ALL\nSELECT 'b'", w.Out.Text);
                w.Out.Text = "SELECT TOP 10 PERCENT current_timestamp FROM t";
                w.Click("tSqlToSqlAnywhereToolStripMenuItem");
                // TOP 10 PERCENT is dropped, leaving two spaces, and current_timestamp becomes
                // current timestamp.
                Assert.Equal("SELECT  current timestamp FROM t", w.Out.Text);

                // None of the dialect items so far raised a message.
                Assert.Empty(w.Dialogs);

                // "T-Sql to MS Access" works on the input box.
                w.In.Text = "CREATE TABLE [dbo].[t] ([a] [varchar](50), [b] [int]) ON [PRIMARY]\nGO\nSELECT 1";
                w.Click("tSqlToMSAccessToolStripMenuItem");
                // The schema, bracketed types, ON [PRIMARY] and the GO line go; varchar becomes
                // TEXT and int NUMBER, and the result replaces the input.
                Assert.Equal("CREATE TABLE [t] ([a] TEXT, [b] NUMBER) \nSELECT 1", w.In.Text);

                w.In.Text = "SELECT a || b, CAST(c AS long varbinary) FROM t";
                w.Click("sqlAnywhereToTSqlToolStripMenuItem");
                // || becomes + and long varbinary becomes varbinary(max), written to the output
                // box.
                Assert.Equal("SELECT a + b, CAST(c AS varbinary(max)) FROM t", w.Out.Text);
            }
        }

        [Fact]
        public void MySqlItemsConvertTheOutputBox()
        {
            using (MainWindow w = new MainWindow())
            {
                w.Out.Text = "CREATE TABLE `shop`.`orders` (\n  `id` int(11) NOT NULL,\n  PRIMARY KEY (`id`)\n) ENGINE=InnoDB;";
                w.Click("mySQLMSSQLToolStripMenuItem");
                // Backticks turn into brackets, and the shop schema into dbo.
                Assert.Contains("DROP TABLE [dbo].[orders]", w.Out.Text);
                // A dump: a table without a schema name, statements outside the table.
                w.Out.Text = "DROP TABLE IF EXISTS `items`;\nCREATE TABLE `items` (\n  `id` int(11) NOT NULL,\n  PRIMARY KEY (`id`)\n) ENGINE=InnoDB;\nINSERT INTO `items` VALUES (1);";
                w.Click("mySQLMSSQLToolStripMenuItem");
                Assert.Contains("DROP TABLE [dbo].[items]", w.Out.Text);
                Assert.Contains("ALTER TABLE [dbo].[items] ADD", w.Out.Text);
                // The INSERT and DROP outside the CREATE must not be bracketed as if they were
                // column names.
                Assert.DoesNotContain("[INSERT]", w.Out.Text);
                Assert.DoesNotContain("[DROP]", w.Out.Text);
                w.Out.Text = "INSERT INTO `orders` VALUES (1,'O\\'Neil');";
                w.Click("insertsToolStripMenuItem");
                // MySQL's backslash-escaped quote becomes a doubled quote.
                Assert.Contains("'O''Neil'", w.Out.Text);
            }
        }

        [Fact]
        public void MultipleUpdatesBecomeOne()
        {
            using (MainWindow w = new MainWindow())
            {
                w.In.Text = "UPDATE t SET a = 1 WHERE id = 5\nUPDATE t SET a = 2 WHERE id = 6\n";
                w.Click("multipleUpdatesIntoOneToolStripMenuItem");
                // The two updates fold into one CASE on id, with ELSE a keeping other rows' values
                // and WHERE listing both ids; line endings are normalised before comparing.
                Assert.Equal("UPDATE t\nSET a = CASE id\n    WHEN 5 THEN 1\n    WHEN 6 THEN 2\n    ELSE a END\nWHERE id IN (5, 6);\n",
                    w.Out.Text.Replace("\r\n", "\n"));
            }
        }

        [Fact]
        public void FormatStatementAndTidyLayOutTheSql()
        {
            using (MainWindow w = new MainWindow())
            {
                w.In.Text = "select a, b from t where x = 1";
                w.Click("formatStatementToolStripMenuItem");
                // Keywords are upper-cased and followed by a line break.
                Assert.StartsWith("SELECT\n", w.Out.Text);
                Assert.Contains("FROM\n", w.Out.Text);
                w.Out.Clear();
                // The tidy button formats the same input into the cleared output box.
                w.Click("tidyButton");
                Assert.Contains("WHERE\n", w.Out.Text);

                // Text before "*" stays, and ";" ends a word.
                w.In.Text = "select t.*, x from t where id=1; insert into people values (1)";
                w.Click("formatStatementToolStripMenuItem");
                // The column x is bracketed while t.* is left as written.
                Assert.Contains("t.* , [x]", w.Out.Text);
                // The semicolon stands apart, and the next statement's keyword is upper-cased
                // after it.
                Assert.Contains("[id] = 1 ; INSERT", w.Out.Text);
            }
        }

        [Fact]
        public void OutputItemsRewriteTheOutputBox()
        {
            using (MainWindow w = new MainWindow())
            {
                w.Out.Text = "VALUES ('NULL','0')";
                w.Click("replaceNULLWithNULLToolStripMenuItem");
                w.Click("replace0WithNULLToolStripMenuItem");
                // Both the quoted NULL and the quoted 0 become bare null.
                Assert.Equal("VALUES (null,null)", w.Out.Text);
                w.Click("responseWritePrefixToolStripMenuItem");
                // The whole box is wrapped in Response.Write, with a trailing newline.
                Assert.Equal("Response.Write(\"VALUES (null,null)\")\n", w.Out.Text);
            }
        }

        [Fact]
        public void AnalysisItemsReportOnTheInput()
        {
            using (MainWindow w = new MainWindow())
            {
                w.In.Text = "City\nLeeds\nYork\nLeeds";
                w.Click("inStrTextToolStripMenuItem");
                // Each distinct value gets its count, and a count of 1 is marked UNIQUE.
                Assert.Contains("Leeds\t2" + Environment.NewLine, w.Out.Text);
                Assert.Contains("York\t1 UNIQUE", w.Out.Text);

                w.In.Text = "the cat and the hat";
                w.Out.Clear();
                w.Click("wordStatsToolStripMenuItem");
                // the cat and the hat has 19 characters, 4 of them spaces, and 5 words; the
                // listing starts with the first word.
                Assert.StartsWith("19 chars\n5 words\nthe", w.Out.Text);

                // "BasicStats" counts the columns of a three-column table (read from its open message box).
                MessageText stats = new MessageText();
                // The filter is registered only while BasicStats shows its box, so it can read the
                // box's text.
                Application.AddMessageFilter(stats);
                w.In.Text = "a\tb\tc\n1\t2\t3";
                w.Click("basicStatsToolStripMenuItem");
                Application.RemoveMessageFilter(stats);
                // The box is also recorded in Dialogs, once.
                Assert.Single(w.Dialogs);
                // a, b and c make three columns.
                Assert.Contains("Columns : 3", stats.Text);

                // Every column, after "1 Column" limited a conversion.
                w.In.Text = "Id\tA\tB\n1\tx\ty\n2\tz\tw\n";
                w.Click("columnToolStripMenuItem");
                w.WaitForConversion();
                // Pivot works on the input box after the awaited conversion; one expected line
                // holds 2, 2, B and w.
                w.Click("pivotButton");
                Assert.Contains(Environment.NewLine + "2\t2\tB\tw", w.Out.Text);

                w.Click("diagsButton");
                // Diagnostics write to the status box.
                Assert.Contains("Bytes", w.Status.Text);
            }
        }

        /// <summary>
        /// Keeps the text of the message box open while messages pass.
        /// </summary>
        sealed class MessageText : IMessageFilter
        {
            /// <summary>
            /// The last text read from an open box; it is kept when no box is open.
            /// </summary>
            public string Text;

            /// <summary>
            /// Called for each message the application loop dispatches, including while a modal box
            /// is shown.
            /// </summary>
            public bool PreFilterMessage(ref Message m)
            {
                // The box is found by its type name among the open forms.
                Form box = Application.OpenForms.OfType<Form>().FirstOrDefault(f => f.GetType().Name == "MessageBoxForm");
                // The text is read by reflection from the non-public field msgbox_text; with no
                // box open the earlier value stays.
                Text = box == null ? Text : (string)box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(box);
                // Returning false lets every message go on to its normal handling.
                return false;
            }
        }

        [Fact]
        public void SettingsAboutArchiveAndClipboard()
        {
            using (MainWindow w = new MainWindow())
            {
                // Closing "View Settings" saves a change made in it, and every other setting
                // unchanged; the next start (Reload) reads them. The saved settings are put back
                // as they were found.
                string store = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData);
                // CreateDirectory ensures GetFiles has a folder to search.
                Directory.CreateDirectory(store);
                // Each user.config under the folder with its text, so the finally block can write
                // each back.
                var found = Directory.GetFiles(store, "user.config", SearchOption.AllDirectories).ToDictionary(f => f, File.ReadAllText);
                // Every setting's current value by name, for the comparison after Reload.
                var before = Properties.Settings.Default.Properties.Cast<SettingsProperty>().ToDictionary(p => p.Name, p => Properties.Settings.Default[p.Name]);
                try
                {
                    w.Click("settingsToolStripMenuItem");
                    PropertyGrid grid = w.Opened<SettingsPanel>().Controls.OfType<PropertyGrid>().Single();
                    // DBServer is set through the grid's property descriptor, as an edit in the
                    // grid would.
                    System.ComponentModel.TypeDescriptor.GetProperties(grid.SelectedObject)["DBServer"].SetValue(grid.SelectedObject, "elsewhere");
                    // Closing the panel is the step that saves.
                    w.Opened<SettingsPanel>().Close();
                    Properties.Settings.Default.Reload();
                    Assert.Equal("elsewhere", Properties.Settings.Default.DBServer);
                    // A saved tab reads back blank, which Options turns into a tab again.
                    Assert.Equal("\t", new Classes.Options().Delimiter);
                    // DBServer was changed and Delimiter reads back differently, so both are left
                    // out of the check.
                    foreach (var b in before.Where(b => b.Key != "DBServer" && b.Key != "Delimiter"))
                    {
                        Assert.Equal(b.Value, Properties.Settings.Default[b.Key]);
                    }
                }
                finally
                {
                    foreach (string f in Directory.GetFiles(store, "user.config", SearchOption.AllDirectories))
                    {
                        // Files that were there get their old text back; any new one is deleted.
                        if (found.ContainsKey(f)) { File.WriteAllText(f, found[f]); } else { File.Delete(f); }
                    }
                    // Reload drops the edited values held in memory.
                    Properties.Settings.Default.Reload();
                }
                w.Click("listSToolStripMenuItem");
                // listS writes something to the output box.
                Assert.NotEqual("", w.Out.Text);

                w.Click("aboutButton");
                Assert.Equal("About Tab2Sql", w.Opened<AboutBox1>().Text);
                // The about text starts with the program name on its own line.
                Assert.StartsWith("Tab2Sql" + Environment.NewLine, w.Opened<AboutBox1>().Controls.OfType<TextBox>().Single().Text);

                // Holding Alt turns "Clear" into "Archive", which writes History.xml.
                w.In.Text = people;
                w.Click("btnTab2SQL");
                w.Click("toclipboardButton");
                // The copy button puts the output box's text on the clipboard.
                Assert.Equal(w.Out.Text, Clipboard.GetText());
                // AlternativeMenus is called as a key handler with Alt held, which switches Clear
                // to Archive.
                w.Call("AlternativeMenus", w.Form, new KeyEventArgs(Keys.Alt | Keys.Menu));
                Assert.Equal("Archive", w.Get<Button>("clearButton").Text);
                w.Click("clearButton");
                // The archived input appears in History.xml in the helper's directory, inside an
                // Input element, and the input box is emptied.
                Assert.Contains("<Input>Name", File.ReadAllText(Path.Combine(w.Dir, "History.xml")));
                Assert.Equal("", w.In.Text);
                // Calling AlternativeMenusSwitch with the Menu key turns the button back to Clear.
                w.Call("AlternativeMenusSwitch", w.Form, new KeyEventArgs(Keys.Menu));
                Assert.Equal("Clear", w.Get<Button>("clearButton").Text);
            }
        }
    }
}
