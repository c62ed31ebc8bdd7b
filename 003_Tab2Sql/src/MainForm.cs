/*
 * Event handlers of the main window connect buttons, menu items and checkboxes to conversion,
 * formatting, loading and saving helpers. Those helpers work on three boxes: inStr holds the raw
 * input, outStr takes generated SQL or other results, and boxStatus collects short notes. Most
 * handlers read inStr or outStr, pass the text to a helper class and write the helper's result
 * back into one of the boxes, and many first refuse short input through showNoDataMessage. Shared
 * form state carries settings between handlers. MyOptions holds delimiter, table name, header,
 * footer and output-type settings for the conversions, stopwatch times a run for the status grid,
 * and theInternalDB is created on first use and then reused. Background conversion packs the input
 * text and options into an InputObject before bgw starts, and the completion handler writes the
 * worker's result into outStr on the form's thread.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using DorbeRen;
using Tab2Sql.Classes;
using Tab2Sql.Classes.Core;
using Tab2Sql.Classes.db;
using Tab2Sql.Forms;

namespace Tab2Sql
{
	public partial class MainForm : Form
	{
		void tab2sql_click(object sender, EventArgs e)
		{
			// The column limit is raised and the stopwatch restarted before LaunchConversion, so
			// the status grid built next shows the time read when LaunchConversion returns.
			MyOptions.MaximumColumns = 10000;
			stopwatch.Restart(); // stopwatch now running.
			LaunchConversion();
			this.statusGrid.DataSource = getStatusTable();
			this.statusGrid.RowHeadersVisible = false;
			this.statusGrid.Refresh();
		}
		
		/// <summary>
		/// Builds a one-row table of row count, column count and elapsed milliseconds. When mts is
		/// null the table has its three columns but no rows. Any exception is written to the
		/// console and the table built so far is still returned.
		/// </summary>
		DataTable getStatusTable()
		{
			DataTable myDT = new DataTable();
			try
			{
				myDT.Columns.Add("rowCount", typeof(int));
				myDT.Columns.Add("colCount", typeof(int));
				myDT.Columns.Add("timeToProcess", typeof(long));
				if (mts != null) {
					// For example, a 500-row, 12-column result read after 340 ms adds the row
					// (500, 12, 340).
					myDT.Rows.Add(mts.OurDataTable.Rows.Count, mts.OurDataTable.Columns.Count, stopwatch.ElapsedMilliseconds);
					myDT.AcceptChanges();
				}
			} catch (Exception ex) {
				Console.WriteLine(ex.Message);
			}
			return myDT;
		}

		void processAllFilesInFolderToolStripMenuItem_Click(object sender, EventArgs e)
		{
			// grab folder name
			string myFolder = GetFolderName();
			// Directory.Exists is false for a null or empty path, so a cancelled folder choice
			// lands in the else branch. MyOptions is passed by ref, so multiFiles is able to
			// replace the form's options object itself.
			if (Directory.Exists(myFolder))
			{
				// put it through the loading mill
				multiFiles folderBatch = new multiFiles(myFolder, ref MyOptions);
				folderBatch.Go();

				// extra
				inStr.Text += Environment.NewLine + folderBatch.OutputMessages;
				
				// result
				outStr.Text += Environment.NewLine + "Job completed.";
				// Batch messages go to the input box, while the size and output path of the batch
				// are appended to the output box.
				outStr.Text += Environment.NewLine + "File size:" + folderBatch.OutputBytes();
				outStr.Text += Environment.NewLine + folderBatch.OutputPath;

				folderBatch = null;

			}
			else {
				outStr.Text += Environment.NewLine + "No/invalid directory supplied?";
			}
		}

		void wipeTop_Click(object sender, EventArgs e)
		{
			inStr.Clear();
			// Clearing the undo buffer as well means the wiped text cannot be brought back with
			// undo.
			inStr.ClearUndo();

		}
		
		void save_Click(object sender, EventArgs e)
		{
			// save bottom box (outstr)
			if (outStr.Text.Trim().Length == 0) {
				// Output that is empty or only whitespace counts as no data, because the text is
				// trimmed before its length is checked.
				showNoDataMessage();
				return;
			}
			doSave();
		}
		
		// save output good
		void saveFileDialog1_FileOk(object sender, CancelEventArgs e)
		{
			
			// Runs after the user confirms a name in the save dialog. The file gets the preamble
			// from sqlFragments, a newline and then the whole output box, and the chosen path is
			// shown in boxStatus.
			string myFileName = saveFileDialog1.FileName;
			string myPreamble = sqlFragments.getPreamble();
			DorbeRen.DFile.WriteToFile(myFileName, myPreamble + Environment.NewLine + outStr.Text);
			boxStatus.Text = myFileName;

		}

		void quickSave_Click(object sender, EventArgs e)
		{
			// doQuickSave returns the text shown as status, the same call the Save menu item
			// makes.
			boxStatus.Text = doQuickSave();
		}

		// main menu (from top menu)
		void exitToolStripMenuItem_Click(object sender, EventArgs e)
		{
			// Reset runs before Application.Exit so the form's own clean-up happens on the way
			// out.
			Reset();
			Application.Exit();
		}

		void saveAsToolStripMenuItem_Click(object sender, EventArgs e)
		{
			doSave();
		}
		
		void saveToolStripMenuItem_Click(object sender, EventArgs e)
		{
			boxStatus.Text = doQuickSave();
		}

		void wordStatsToolStripMenuItem_Click(object sender, EventArgs e)
		{
			WordStats myStats = new WordStats(inStr.Text);
			// The word statistics replace anything already in the output box.
			outStr.Text = myStats.PrettifyStats();
			
		}
		// end of initial main menu
		
		void copy2clipboard_click(object sender, EventArgs e)
		{
			// The note records the length of the text on the clipboard before it is overwritten.
			boxStatus.AppendText("CLIPBOARD:" + Clipboard.GetText().Length + " chars" + Environment.NewLine);
			// dud way to avoid massive loads of data.
			if (outStr.Text.Length > 100 && outStr.Text.Length < 130000000) {
				// Output is copied only when it is longer than 100 and shorter than 130,000,000
				// characters. Shorter or larger output leaves the clipboard as it was, and
				// Clipboard.SetText would throw on an empty string anyway.
				Clipboard.SetText(outStr.Text);
			}
		}

		void btnFromClipboard_Click(object sender, EventArgs e)
		{
			inStr.Text = Clipboard.GetText();
			// LaunchConversion returns an int, and only a result of 0 copies the new output back
			// to the clipboard.
			var result = this.LaunchConversion();
			if (result == 0) {
				Clipboard.SetText(outStr.Text);
			}
		}

		// top-most buttons
		void btnExit_Click(object sender, EventArgs e)
		{
			Application.Exit();
		}

		// misc checkbox
		void cbUseFirstRowAsHeader_CheckedChanged(object sender, EventArgs e)
		{
			// The checkbox state is mirrored straight into MyOptions, so later conversions pick it
			// up without reading the control.
			MyOptions.FirstRowIsHeader = cbUseFirstRowAsHeader.Checked;
		}

		// LOADING FLAT FILE
		void loadButton_Click(object sender, EventArgs e)
		{
			doLoadFile();
		}
		
		void loadFileBox_FileOk(object sender, CancelEventArgs e)
		{
		}

		// launch about box!
		void btnAbout_Click(object sender, EventArgs e)
		{
			AboutBox1 ShowAboutBox = new AboutBox1();
			ShowAboutBox.Show();
		}

		void createDT_Click(object sender, EventArgs e)
		{
			// Input under 20 characters counts as no data; anything longer only gets a placeholder
			// message.
			if (inStr.Text.Length < 20) {
				showNoDataMessage();
				return;
			}
			MessageBox.Show("UNIMPLEMENTED");
		}
		
		static void showNoDataMessage()
		{
			MessageBox.Show("Have you actually input anything? Try adding another few lines.", "ATTENTION : No data.");
		}
		
		// open up Data configuration
		void db_Click(object sender, EventArgs e)
		{	// this command only handles sql statements.! (not inputting statements)
			// The output text is handed to DataConfig through the static Global.generatedSQL
			// before outStr is cleared, so from then on that copy is the only one.
			Global.generatedSQL = outStr.Text;
			outStr.Clear();
			DataConfig dcOutput = new DataConfig();
			dcOutput.Show();
			dcOutput.Focus();
		}
		
		void showGrid_Click(object sender, EventArgs e)
		{
			
			// Three cases are checked in order. Short input with the grid hidden gives the no-data
			// message. Long input with the grid visible opens dgv's current DataTable. Long input
			// with the grid hidden parses inStr afresh. Short input with the grid visible matches
			// none of them, for example 10 characters and a visible dgv, and nothing happens.
			if (inStr.Text.Length < 20 && !dgv.Visible) {
				showNoDataMessage();
				return;
			}
			if(inStr.Text.Length >= 20 && dgv.Visible == true) {
				ShowGrid SG = new ShowGrid((DataTable)(dgv.DataSource));
				// Setting Owner ties the new window to the main form, so it stays above it and
				// minimises with it.
				SG.Owner = this;
				SG.Show();
				SG.Focus();
				return;
			}
			
			if(inStr.Text.Length >= 20) {
				// The preview shows every column, whatever limit a column item set.
				MyOptions.MaximumColumns = 10000;
				xTab2Sql myX = new xTab2Sql(inStr.Text, MyOptions);
				// The input is parsed here on the UI thread, not through bgw, before the grid
				// window opens.
				myX.Process();
				ShowGrid SG = new ShowGrid(myX);
				SG.Owner = this;
				SG.Show();
				SG.Focus();
				return;
			}
				
		}

		//	RIGHT MENU //

		// diagnostics button press
		void diagsBtn_Click(object sender, EventArgs e)
		{
			quickDiag();
		}
		// WipeBoth/Clear all data
		void WipeBothClick(object sender, EventArgs e)
		{
			Reset();
			// Reset clears the state first, then Application.Restart starts a new instance of the
			// program.
			Application.Restart();
		}
		
		// arrows
		void clearButton_Click(object sender, EventArgs e)
		{
			Reset();
		}
		
		// richtextbox cut method
		void richtextCut_Click(object sender, EventArgs e)
		{
			// The three boxes are checked in order and the first focused one is cut; when none has
			// focus, a note goes to boxStatus instead.
			if (inStr.Focused) {
				inStr.Cut();
				return;
			}
			if (outStr.Focused) {
				outStr.Cut();
				return;
			}
			if (boxStatus.Focused) {
				boxStatus.Cut();
				return;
			}
			boxStatus.Text += "\nAmbiguous copy/cut command.";
		}
		
		// richtextbox copy method
		void richtextCopy_Click(object sender, EventArgs e)
		{
			// Focused is tested on each box in turn to pick the one that receives the copy.
			if(inStr.Focused) {
				inStr.Copy();
			}
			if (outStr.Focused) {
				outStr.Copy();
				return;
			}
			if (boxStatus.Focused) {
				boxStatus.Copy();
				return;
			}
			boxStatus.Text += "\nAmbiguous copy/cut command.";

		}

		// richtextbox paste method
		void richtextPaste_Click(object sender, EventArgs e)
		{
			// ContainsFocus is used here, not Focused, and no note is written when neither box
			// holds focus.
			if (inStr.ContainsFocus == true) {
				inStr.Paste();
			}
			if (outStr.ContainsFocus == true) {
				outStr.Paste();
			}
			
		}
		
		// select all method
		void selectAllToolStripMenuItem_Click(object sender, EventArgs e)
		{
			// The input box is always fully selected, and the output box is selected too only when
			// it holds focus.
			inStr.SelectAll();
			if (outStr.ContainsFocus == true) {
				outStr.SelectAll();
			}

		}
		
		// radio button single insert statements
		void singleInsert_CheckedChanged(object sender, EventArgs e)
		{
			// Unchecking the other option raises its own CheckedChanged handler, which does
			// nothing because that box is now unchecked, so the pair never loops. Unchecking this
			// box does not check the other.
			if (singleInsert.Checked) {
				multiInsert.Checked = false;
			}
		}
		
		// radio button multiple inserts
		void multiInsert_CheckedChanged(object sender, EventArgs e)
		{
			if (multiInsert.Checked) {
				singleInsert.Checked = false;
			}
		}
		
		// pivot button
		void pivotButton_Click(object sender, EventArgs e)
		{
			startPivot();
		}
		
		// checkbox for add column
		void cbAddCol1_CheckedChanged(object sender, EventArgs e)
		{
			if (cbAddCol1.Checked == true) {
				// Turning the option on enables both controls, fills in the default column name
				// "C1" and moves focus to the name box.
				boxAddCol1.Enabled = true;
				lstAddCol1.Enabled = true;
				boxAddCol1.Text = "C1";
				boxAddCol1.Focus();
			}
			else
			{
				boxAddCol1.Enabled = false;
				lstAddCol1.Enabled = false;
			}
		}
		
		// outStr ::
		void ClearBottomTextBox_Click(object sender, EventArgs e)
		{
			outStr.Clear();
		}
		
		// TXT file.
		void openFileToolStripMenuItem_Click(object sender, EventArgs e)
		{
			// The string argument tells doLoadFile which kind of file to offer, here plain text
			// and in OpenXLS a spreadsheet.
			doLoadFile("txt");
		}

		// XLS file.
		void OpenXLS(object sender, EventArgs e)
		{
			doLoadFile("xls");
		}
		
		// activates only inputting statements
		void input2SqliteToolStripMenuItem_Click(object sender, EventArgs e)
		{	// feed input;
			// The first click creates theInternalDB from the input text. Later clicks pass each
			// new input text to the same instance through Process instead of building a new one.
			if (theInternalDB == null) {
				theInternalDB = new internalDB(inStr.Text, true);
			}
			else
			{	// add more to inStr;
				theInternalDB.Process(inStr.Text);
			}
			outStr.Text = theInternalDB.Output.ToString();
		}
		
		// activates only output statements
		void output2SqliteToolStripMenuItem_Click(object sender, EventArgs e)
		{	// feed input
			// The same create-once-then-Process pattern as the input handler, so both menu items
			// share one theInternalDB.
			if (theInternalDB == null) {
				theInternalDB = new internalDB(inStr.Text,true); // no column containers ("prep" mode)
			}
			else
			{	// no columns = prep
				theInternalDB.Process(inStr.Text);
			}
			// explicitly load data into an sqlite container
			internalDB checkDB = new internalDB(outStr.Text);
			outStr.Text = theInternalDB.Output.ToString();
		}
		
		// activates only input statements
		void sqliteSchemaInfoToolStripMenuItem_Click(object sender, EventArgs e)
		{
			if (theInternalDB == null) {
				// A bare internalDB is created when none exists yet, so the schema view always has
				// an object to read.
				theInternalDB = new internalDB();
			}
			dgv.DataSource = theInternalDB.Schema;
			dgv.ColumnHeadersBorderStyle = ProperColumnHeadersBorderStyle;
			dgv.RowHeadersVisible = false;
			dgv.Visible = true;
			// Columns are sized to their cell contents only, and header text is not considered.
			dgv.AutoResizeColumns(DataGridViewAutoSizeColumnsMode.AllCellsExceptHeader);
		}

		/// <summary>
		/// Header borders are None when the system message-box font is Segoe UI and Raised for any
		/// other font.
		/// </summary>
		static DataGridViewHeaderBorderStyle ProperColumnHeadersBorderStyle {
			get {
				if (SystemFonts.MessageBoxFont.Name == "Segoe UI") {
					return DataGridViewHeaderBorderStyle.None;
				}
				return DataGridViewHeaderBorderStyle.Raised;
			}
		}
		
		// auto detect delimiter
		void AutoDetect_Click(object sender, EventArgs e)
		{
			// Empty input only adds a note. Otherwise the detected delimiter is written into
			// boxSeparator, and updateDelimiter copies that box into MyOptions when it runs.
			if (inStr.Text.Length == 0) {
				boxStatus.Text += "No text.";
				return;
			}
			boxSeparator.Text = autoDelimiter;
		}
		

		// MYSQL TO MSSQL ON OUTSTR
		void mySQLMSSQLToolStripMenuItem_Click(object sender, EventArgs e)
		{
			string outMessage = "";
			if (outStr.Text.Length > 1){
				// ConvertTable returns its text through the ref argument, which then replaces the
				// output. Output of one character or less is left untouched.
				MySql2SqlServer.ConvertTable(outStr.Text, ref outMessage);
				outStr.Text = outMessage;
			}
			
		}
		void insertsToolStripMenuItem_Click(object sender, EventArgs e)
		{
			if (outStr.Text.Length > 1){
				outStr.Text = MySql2SqlServer.ConvertInsert(outStr.Text);
			}
		}

		void includeSqlFooter_CheckedChanged(object sender, EventArgs e)
		{
			// Only the Checked and Unchecked states change the option, so an Indeterminate box
			// leaves IncludeQueryFooter as it was.
			if (includeSqlFooter.CheckState == CheckState.Checked) {
				MyOptions.IncludeQueryFooter = true;
			}
			if (includeSqlFooter.CheckState == CheckState.Unchecked) {
				MyOptions.IncludeQueryFooter = false;
			}
		}
		
		// file imports of SqlCommandFile
		void sqlCommandFileToolStripMenuItem_Click(object sender, EventArgs e)
		{
			// The selected text in outStr is taken as a file path. The file is loaded only if it
			// exists and is under 10 * 10000 * 100 = 10,000,000 bytes, so a 12 MB file is silently
			// ignored.
			if (outStr.SelectedText.Length > 0) {
				string selectedFile = outStr.SelectedText;
				if (File.Exists(selectedFile)) {
					FileInfo myFI = new FileInfo(selectedFile);
					if (myFI.Length < 10 * 10000 * 100) {// ~ less than 10 MB
						// The loaded file replaces the output, headed by a "-- path" SQL comment
						// line.
						outStr.Text = "-- " + selectedFile + Environment.NewLine + 
							File.ReadAllText(selectedFile);
					}
				}
			}
		}

		// filelist
		void getFileListToolStripMenuItem_Click(object sender, EventArgs e)
		{
			string targetFolder = GetFolderName();
			// The input box is cleared before the folder is checked, so an invalid folder leaves
			// the input empty as well as adding the note.
			inStr.Clear();
			if (Directory.Exists(targetFolder)) {
				string[] folderFiles = Directory.GetFiles(targetFolder);
				foreach (string eachFile in folderFiles) {
					// A newline goes before every path, so the box begins with a blank line. Two
					// files A and B give an empty line, then A, then B.
					inStr.Text += Environment.NewLine;
					inStr.Text += eachFile;
				}
			} else  {
				outStr.Text += Environment.NewLine + "No/invalid directory supplied?";
			}
		}

		void batchFilesIntoSingleTableToolStripMenuItem_Click(object sender, EventArgs e)
		{
			string custom = inStr.SelectedText;
			// Only the selected part of the input goes to Combine. When it reports no files,
			// FCount is 0 and both boxes stay unchanged.
			Combine p = new Combine(custom);
			if (p.FCount > 0) {
				p.Process();
				outStr.Text = p.FileLengths();
				
				inStr.Clear();
				// Per-file lengths go to the output box, and the combined content replaces the
				// whole input.
				inStr.Text = p.CombinedFile.ToString();
			}

		}

		void inStrTextToolStripMenuItem_Click(object sender, EventArgs e)
		{	// let's analyse the inStr
			if (inStr.TextLength > 5) {
				xTab2Sql parsedTable = new xTab2Sql(inStr.Text);
				DBAnalyse analysis = new DBAnalyse(parsedTable);
				// The analysis is appended, so earlier output stays above it.
				outStr.Text += analysis.AnalysisText();
				return;
			}
			showNoDataMessage();
		}

		// removes multiple spaces
		// was: RemovalCode
		void trimInputToolStripMenuItem_Click(object sender, EventArgs e)
		{
			// Line and character counts are written before and after the replacement, each as
			// lines, a tab, then characters.
			boxStatus.Text += inStr.Lines.Length.ToString() + "\t" + inStr.Text.Length;
			// Only runs of four or more spaces collapse to one space. Five spaces between a and b
			// give "a b", while two spaces are kept as they are.
			Regex r = new Regex("[ ]{4,}");// 4+ spaces,
			inStr.Text = r.Replace(inStr.Text, " ");
			boxStatus.Text += inStr.Lines.Length.ToString() + "\t" + inStr.Text.Length;

		}
		
		// _TextChange;
		void reCount(object sender, EventArgs e)
		{
			reCount();
		}
		
		void reCount()
		{
			// lblTopRows onscreen;
			int l = inStr.Lines.Length;
			// realLineCount comes from LoadFile. When it exceeds the lines in the box, the label
			// shows both, for example "1000 lines (of 250000)".
			lblTopRows.Text = l.ToString() + " lines";// 
			if (l < realLineCount) {
				lblTopRows.Text += " (of " + realLineCount.ToString() + ")";
			}
			lblTopRows.Visible = true;
		}

		// EXECUTE LARGE SQLFILE
		// this will run the sql file target!?
		void runScriptFileToolStripMenuItem_Click(object sender, EventArgs e)
		{
			string inFile = "";
			if (inStr.SelectionLength > 0) {
				// The whole box is used as the path, not just the selection, so the file name must
				// be the only text in inStr.
				inFile = inStr.Text;
				// The path must exist and end in ".sql", case-insensitively because of ToLower.
				// Standard error is shown first, then a dashed line, then standard output cut by
				// DText.Left to 100000 characters.
				if (File.Exists(inFile) && inFile.ToLower().EndsWith(".sql")) {
					outStr.Text += "Starting..." + Environment.NewLine;
					SqlCmd p = new SqlCmd(inFile);
					outStr.Text += p.Stderror;
					outStr.Text += "------------------------------" + Environment.NewLine;
					outStr.Text += DText.Left(p.Stdout, 100000);
				}
			}

		}
		
		// WORD STATS
		void wordStatsToolStripMenuItem_Click_1(object sender, EventArgs e)
		{
			// Only input from 5 to 1,000,000 characters inclusive is processed; shorter or longer
			// input returns silently.
			if (inStr.Text.Length < 5) {
				return;
			}
			if (inStr.Text.Length > 1000000) {
				return;
			}// please.
			Series p = new Series(inStr.Text);
			outStr.AppendText(p.finalMessage.ToString());
			p = null;
		}
		
		// Alternative;
		void AlternativeMenus(object sender, KeyEventArgs e)
		{
			// The label test keeps repeated Alt key events from adding the archive handler more
			// than once. Removing with a new EventHandler works because delegates compare equal
			// when they share target and method.
			if (e.Alt){
				if (clearButton.Text != "Archive") {
					clearButton.Text = "Archive";
					clearButton.Click -= new EventHandler(clearButton_Click);
					clearButton.Click += new EventHandler(clearButton_ArchiveClick);
				}
			}
		}
		
		// archive enabled
		void clearButton_ArchiveClick(object sender, EventArgs e)
		{
			
			// Archiving needs at least 40 characters in both boxes. Otherwise the click does
			// nothing, and Reset is not called.
			if (inStr.TextLength < 40 || outStr.TextLength < 40) {
				return;
			}
			
			// archive if applicable
			Archiver theArchiver = new Archiver(inStr, outStr);
			// The XML is written before Reset, because Reset clears the boxes the archiver was
			// given.
			theArchiver.WriteXML();
			theArchiver = null;

			Reset();

		}
		// Alt-Key gone
		void AlternativeMenusSwitch(object sender, KeyEventArgs e)
		{
			// This is the reverse of the Alt swap, guarded by the label in the same way so the
			// clear handler is attached only once.
			if (clearButton.Text!="Clear") {
				clearButton.Text = "Clear";
				clearButton.Click -= new EventHandler(clearButton_ArchiveClick);
				clearButton.Click += new EventHandler(clearButton_Click);
			}
		}
		
		// Paste AND GO
		void richtextPasteGo_Click(object sender, EventArgs e)
		{
			// Paste replaces any selection in inStr at the caret, and the output is cleared before
			// the new conversion runs.
			inStr.Paste();
			outStr.Clear();
			LaunchConversion();
			
		}
		
		// RUN SQL HERE
		void runSQL_Click(object sender, EventArgs e)
		{	// run sql code as statements
			MessageBox.Show("Not implemented.");
		}
		
		// HTML
		void viewOutputAsHTMLNewWindowToolStripMenuItem_Click(object sender, EventArgs e)
		{
			// Output of 40 characters or less opens no window; longer output is prettified by
			// SqlDirect and shown as HTML.
			if (outStr.TextLength > 40) {
				SqlDirect prettifier = new SqlDirect();
				string NewOut = prettifier.Prettify(outStr.Text);
				HTMLForm htmlOut = new HTMLForm();
				htmlOut.ShowHtml(NewOut);
				prettifier = null;
				// popup new form
				htmlOut.Show(); htmlOut.Activate();
			}
		}
		
		// SETTINGS
		void settingsToolStripMenuItem_Click(object sender, EventArgs e)
		{
			SettingsPanel myPanel = new SettingsPanel();
			myPanel.Show();
			myPanel.Activate();
		}
		
		// EXISTING TABLE
		void targetExistingTableToolStripMenuItem_Click(object sender, EventArgs e)
		{
			if (inStr.TextLength > 5) {
				string targetTable = "attcodes";
				IntoExisting intodb = new IntoExisting(targetTable);
				outStr.Text += intodb.InsertStatement;
				return;
			}
			showNoDataMessage();
		}
		
		// DATA FILE
		void dataFileToolStripMenuItem_Click(object sender, EventArgs e)
		{
			if (inStr.SelectedText.Length > 0) {
				// Surrounding double quotes are trimmed first, then whitespace, then single
				// quotes, so a path selected as "C:\d.txt" with quotes becomes C:\d.txt.
				string inputFilename = inStr.SelectedText.Trim(new[]{'"'}).Trim();
				inputFilename = inputFilename.Trim(new[]{'\''});
				if (File.Exists(inputFilename)) {
					// LoadFile gets inStr by ref and fills it. Its line count and large-file flag
					// are kept for reCount and later loads. With no selection or no such file, the
					// code falls back to the file dialog.
					LoadFile myLF = new LoadFile(inputFilename, ref inStr);// replace branch
					realLineCount = myLF.LineCount;
					largeFileMode = myLF.LargeFileMode;
					LoadRecentFileList();
					return;
				}
			}
			doLoadFile();

		}
		
		// REFACTOR OUTSTR
		void tSqlToMSAccessToolStripMenuItem_Click(object sender, EventArgs e)
		{
			if (inStr.TextLength > 5) {
				// This converter reads and writes the input box. The Sql Anywhere one reads the
				// input and writes the output, and the remaining converters read and write the
				// output box.
				SqlConvert converter = new SqlConvert(SqlVariants.TSql, SqlVariants.MSAccess, inStr.Text);
				converter.Translate();
				inStr.Text = converter.EndResult.ToString();
				return;
			}
			showNoDataMessage();
		}
		
		void sqlAnywhereToTSqlToolStripMenuItem_Click(object sender, EventArgs e)
		{
			if (inStr.TextLength > 5) {
				SqlConvert converter = new SqlConvert(SqlVariants.SqlAnywhere, SqlVariants.TSql, inStr.Text);
				converter.Translate();
				outStr.Text = converter.EndResult.ToString();
				return;
			}
			showNoDataMessage();
		}

		void tSqlToInformixToolStripMenuItem_Click(object sender, EventArgs e)
		{
			if (outStr.TextLength > 5) {
				SqlConvert converter = new SqlConvert(SqlVariants.TSql, SqlVariants.Informix, outStr.Text);
				converter.Translate();
				outStr.Text = converter.EndResult.ToString();
				return;
			}
			showNoDataMessage();
		}

		void tSqlToSqlAnywhereToolStripMenuItem_Click(object sender, EventArgs e)
		{
			if (outStr.TextLength > 5) {
				SqlConvert converter = new SqlConvert(SqlVariants.TSql, SqlVariants.SqlAnywhere, outStr.Text);
				converter.Translate();
				outStr.Text = converter.EndResult.ToString();
				return;
			}
			showNoDataMessage();
		}

		void tSqlToSQLiteToolStripMenuItem_Click(object sender, EventArgs e)
		{
			if (outStr.TextLength > 5) {
				SqlConvert converter = new SqlConvert(SqlVariants.TSql, SqlVariants.SQLite, outStr.Text);
				converter.Translate();
				outStr.Text = converter.EndResult.ToString();
				return;
			}
			showNoDataMessage();
		}
		
		// LIST TO CSV
		void intArrayToolStripMenuItem_Click(object sender, EventArgs e)
		{
			// The integer and float list handlers take input of any length, unlike the string
			// version, which wants at least 20 characters.
			outStr.Text = List2Csv.List2Array(inStr.Text, DataTypes.integer);
		}
		
		// LIST TO FLOAT ARRAY
		void floatArrayToolStripMenuItem_Click(object sender, EventArgs e)
		{
			outStr.Text = List2Csv.List2Array(inStr.Text, DataTypes.numeric);
		}
		
		// LIST TO STRING ARRAY
		void stringArrayToolStripMenuItem_Click(object sender, EventArgs e)
		{
			if (inStr.Text.Length < 20) {
				showNoDataMessage();
				return;
			}
			outStr.Text = List2Csv.List2Array(inStr.Text);
		}
		
		// LIST DISTINCT IN FROM CSV
		void distinctToolStripMenuItem_Click(object sender, EventArgs e)
		{
			if (inStr.Text.Length < 20) {
				showNoDataMessage();
				return;
			}
			bool isSweep = false;
			ToolStripItem me = (ToolStripItem)sender;
			// The menu item's Tag selects the mode; "STATS" or a ticked "Include Stats" turns on the
			// sweep, and a missing Tag throws here.
			string myTag = me.Tag.ToString();
			// Holding "Include Stats" ticked also turns the sweep on, whatever the Tag says.
			if (myTag == "STATS" || includeStatsToolStripMenuItem.Checked) {
				isSweep = true;
			}
			if (stopwatch.IsRunning == true) {
				// The stopwatch is reset if it is running, so the time covers only this call. It
				// is then shown in whole seconds by integer division, so 2999 ms prints as 0 s...
				// that is, as "2 s".
				stopwatch.Reset();
			}
			stopwatch.Start();
			outStr.Text = List2Csv.List2InStatement(inStr.Text, isSweep, myListSortOption);
			boxStatus.AppendText(Environment.NewLine + String.Format("\n{0} s", stopwatch.ElapsedMilliseconds/1000));
		}

		// list generator 2
		void multipleUpdatesIntoOneToolStripMenuItem_Click(object sender, EventArgs e)
		{
			if (inStr.TextLength > 5) {
				sqlTransform Xf = new sqlTransform(inStr.Text);
				// The transform result replaces the output box.
				outStr.Text = Xf.OutStatement;
				return;
			}
			showNoDataMessage();
		}
		
		// LISTSETTINGS
		void listSToolStripMenuItem_Click(object sender, EventArgs e)
		{
			outStr.Text += SettingsHelper.ListSettings();
		}

		// THE 3 SYNONYMOUS GET RID CLICKS
		void getRid(object sender, EventArgs e)
		{	// Gets rid of unwanted stuff, if the inStr isn't empty.
			// Only menu-item senders act; any other sender type leaves the input as it is. The
			// item's Tag names what InputAdjustment.GetRidOf removes, and a missing Tag throws on
			// ToString.
			if (sender.GetType().Name == "ToolStripMenuItem") {
				ToolStripMenuItem mnuClick = (ToolStripMenuItem)sender;
				string thisStuffToRemove = mnuClick.Tag.ToString();
				inStr.Text = InputAdjustment.GetRidOf(thisStuffToRemove, inStr.Text);
			}
		}
		
		// 3 MORE _CLICKS
		void tidyButton_Click(object sender, EventArgs e)
		{
			// The button formats without the five-character check that the menu version applies
			// first.
			formatSql();
		}
		
		// FORMAT SQL
		void formatStatementToolStripMenuItem_Click(object sender, EventArgs e)
		{
			if (inStr.TextLength > 5) {
				formatSql();
				return;
			}
			showNoDataMessage();
		}
		
		// DATE ADJUSTMENT
		void dateAdjust(object sender, EventArgs e)
		{
			// The cast throws for senders that are not menu items. The Tag reads source-target,
			// for example "d/m/y-y-m-d" converts DDMMYYYY_SLASHES to YYYYMMDD_HYPHENS. A Tag
			// matching no case leaves inStr unchanged.
			ToolStripMenuItem mnuClick = (ToolStripMenuItem)sender;
			string mySrc = mnuClick.Tag.ToString(); // i.e dd.mm.yyyy-yyyy-mm-dd-;
			switch (mySrc) {
				case "d.m.y-d/m/y":
					inStr.Text = InputAdjustment.DateConvert(inStr.Text, DateForms.DDMMYYYY_PERIODS, DateForms.DDMMYYYY_SLASHES);
					break;
				case "m/d/y-d/m/y":
					inStr.Text = InputAdjustment.DateConvert(inStr.Text, DateForms.MMDDYYYY_SLASHES, DateForms.DDMMYYYY_SLASHES);
					break;
				case "d/m/y-m/d/y":
					inStr.Text = InputAdjustment.DateConvert(inStr.Text, DateForms.DDMMYYYY_SLASHES, DateForms.MMDDYYYY_SLASHES);
					break;
				case "d/m/y-y-m-d":
					inStr.Text = InputAdjustment.DateConvert(inStr.Text, DateForms.DDMMYYYY_SLASHES, DateForms.YYYYMMDD_HYPHENS);
					break;
				case "d-m-y-d/m/y": // 06-25-11-06/25/11
					inStr.Text = InputAdjustment.DateConvert(inStr.Text, DateForms.DDMMYYYY_HYPHENS, DateForms.DDMMYYYY_SLASHES);
					break;
				case "d/m/y-unix":
					inStr.Text = InputAdjustment.DateConvert(inStr.Text, DateForms.DDMMYYYY_SLASHES, DateForms.UNIX_EPOCH_TIME);
					break;
				case "y-m-d-d/m/y":
					inStr.Text = InputAdjustment.DateConvert(inStr.Text, DateForms.YYYYMMDD_HYPHENS, DateForms.DDMMYYYY_SLASHES);
					break;
				case "m.d.y-m/d/y":
					inStr.Text = InputAdjustment.DateConvert(inStr.Text, DateForms.MMDDYYYY_PERIODS, DateForms.MMDDYYYY_SLASHES);
					break;
				case "m-d-y-m/d/y": // 06-25-11-06/25/11
					inStr.Text = InputAdjustment.DateConvert(inStr.Text, DateForms.MMDDYYYY_HYPHENS, DateForms.MMDDYYYY_SLASHES);
					break;
				case "y.m.d-y-m-d":
					inStr.Text = InputAdjustment.DateConvert(inStr.Text, DateForms.YYYYMMDD_PERIODS, DateForms.YYYYMMDD_HYPHENS);
					break;
				case "d mm y-d/m/y":
					inStr.Text = InputAdjustment.DateConvert(inStr.Text, DateForms.DDmmmmYYYY_SPACES, DateForms.DDMMYYYY_SLASHES);
					break;
				case "dmy-d/m/y":
					inStr.Text = InputAdjustment.DateConvert(inStr.Text, DateForms.DDMMYYYY_NONE, DateForms.DDMMYYYY_SLASHES);
					break;
				case "ymd-y-m-d":
					inStr.Text = InputAdjustment.DateConvert(inStr.Text, DateForms.YYYYMMDD_NONE, DateForms.YYYYMMDD_HYPHENS);
					break;
				case "mdy-m/d/y":
					inStr.Text = InputAdjustment.DateConvert(inStr.Text, DateForms.MMDDYYYY_NONE, DateForms.MMDDYYYY_SLASHES);
					break;
				case "y/m/d-y-m-d":
					inStr.Text = InputAdjustment.DateConvert(inStr.Text, DateForms.YYYYMMDD_SLASHES, DateForms.YYYYMMDD_HYPHENS);
					break;
			
			}
		}
		
		// FOCUS IN INPUT ARRAY
		void showOnlyXDelimitersToolStripMenuItem_Click(object sender, EventArgs e)
		{
			FilterByDelimiter();
		}
		
		void insertDelimiterAtFixedIntervalsToolStripMenuItem_Click(object sender, EventArgs e)
		{
			if (inStr.TextLength > 5) {
				// The Delimiter is built from all the lines before any is changed.
				// Array.ConvertAll then passes each line through Insert with literalDelimiter and
				// puts the results back in order.
				Classes.Convertors.Delimiter fixedWidth = new Classes.Convertors.Delimiter(true, inStr.Lines);
				inStr.Lines = Array.ConvertAll(inStr.Lines, l => fixedWidth.Insert(l, literalDelimiter));
				return;
			}
			showNoDataMessage();
		}

		// DELIMITER SCAN REFACTOR;
		void toolStripMenuItem4_Click(object sender, EventArgs e)
		{
			if (inStr.TextLength > 5) {
				// The scan result replaces the output box, and the input is left as it is.
				outStr.Text = delimiterScan(inStr.Lines);
				return;
			}
			showNoDataMessage();
		}

		void tabToPipeToolStripMenuItem_Click(object sender, EventArgs e)
		{
			// This is a plain text swap, so separators inside quoted fields are replaced too;
			// "a,\"b,c\"" turned comma to tab gives three fields.
			inStr.Text = inStr.Text.Replace("\t", "|");	// input only
		}
		
		void pipeToTabToolStripMenuItem_Click(object sender, EventArgs e)
		{
			inStr.Text = inStr.Text.Replace("|", "\t");
		}
		
		void pipeToCommaToolStripMenuItem_Click(object sender, EventArgs e)
		{
			inStr.Text = inStr.Text.Replace("|", ",");	// input only
		}
		void commaToPipeToolStripMenuItem_Click(object sender, EventArgs e)
		{
			inStr.Text = inStr.Text.Replace(",", "|");
		}
		
		void commaToTabToolStripMenuItem_Click(object sender, EventArgs e)
		{
			inStr.Text = inStr.Text.Replace(",", "\t");
		}
		
		void tabToCommaToolStripMenuItem_Click(object sender, EventArgs e)
		{
			inStr.Text = inStr.Text.Replace("\t", ",");
		}
		
		// DATA OUTPUT
		void dataOutputToolStripMenuItem_Click(object sender, EventArgs e)
		{
			// The output type stays set until something changes it. JustCreateStatement differs,
			// because the completion handler resets it after one run.
			MyOptions.OutputType = OutputTypes.DataOutput;
		}
		
		// CHANGE
		void fixedWidthDisplayToolStripMenuItem_Click(object sender, EventArgs e)
		{
			if (inStr.TextLength > 5) {
				
				// SelectAll followed by SelectionFont changes the font of the whole text, and
				// Select(0, 0) then drops the selection and puts the caret at the start.
				inStr.SelectAll();
				inStr.SelectionFont = new Font("Courier New", 9);
				inStr.Refresh();
				inStr.Select(0, 0);
				if (inStr.Lines[0].Trim().Length == 0) {
					// remove first line;
					inStr.Text.Replace("\n\n", "\n");
				}
				return;
			}
			showNoDataMessage();
		}

		// created for Alt-Key Sequence.
		void displayFixedWidthInput(object sender, EventArgs e)
		{
			if (inStr.TextLength > 5) {
				
				inStr.SelectAll();
				// Same steps as the menu version, kept as a separate handler for the Alt key
				// sequence.
				inStr.SelectionFont = new Font("Courier New", 9);
				inStr.Refresh();
				inStr.Select(0, 0);
				if (inStr.Lines[0].Trim().Length == 0) {
					// remove first line;
					inStr.Text.Replace("\n\n", "\n");
				}
				return;
			}
			showNoDataMessage();
		}
		
		// fixed width display for the output window
		void displayOutputInFixedWidthFontToolStripMenuItem_Click(object sender, EventArgs e)
		{
			if (outStr.TextLength > 5) {
				// remove first line;
				outStr.SelectAll();
				// The output box uses a smaller 8.5-point font than the 9-point one used for the
				// input.
				outStr.SelectionFont = new Font("Courier New", (float)8.5);
				outStr.Refresh();
				outStr.Select(0, 0);
				if (outStr.Lines[0].Trim().Length == 0) {
					outStr.Text.Replace("\n\n", "\n");
				}
			}
		}
		
		// zoom controls for outstr
		void toolStripMenuItem8_Click(object sender, EventArgs e)
		{
			// The three zoom items set 80%, 100% and 120%.
			outStr.ZoomFactor = 0.8f;
		}
		void toolStripMenuItem9_Click(object sender, EventArgs e)
		{
			outStr.ZoomFactor = 1;
		}
		void toolStripMenuItem10_Click(object sender, EventArgs e)
		{
			outStr.ZoomFactor = 1.2f;
		}

		// updating delimiter
		void updateDelimiter(object sender, EventArgs e)
		{
			// The handler returns early when the box matches the option. An empty box leaves the
			// previous delimiter in MyOptions, so clearing the box never clears the delimiter.
			if (MyOptions.Delimiter == boxSeparator.Text) {
				return;
			}
			if (boxSeparator.Text.Length > 0){
				MyOptions.Delimiter = boxSeparator.Text;
			}
		}
		
		// this will allow the swapping back and forth of tabgrid and tab2sql
		// none of this works if datatable is not properly populated. oh well.
		void button1_Click(object sender, EventArgs e)
		{
			// start with current (width/height/x/y);
			// height is what we want to flip
			int height, width, x, y;
			height = statusGrid.Size.Height;
			width = statusGrid.Size.Width; //for reference
			x = statusGrid.Location.X; // for reference
			y = statusGrid.Location.Y;
			// update it
			
			if (inStr.Visible) {
				inStr.Visible = false;
				// The grid grows by 200 pixels and moves up by the same amount, so its bottom edge
				// stays where it was. For example, y 500 and height 100 become y 300 and height
				// 300, with the bottom still at 600.
				statusGrid.Size = new Size(width, height+200);
				statusGrid.Location = new Point(x, y - 200);
				statusGrid.Visible = true;
			}
			else{
					statusGrid.Visible = false;
					// This reverses the first branch exactly, so a pair of clicks returns the grid
					// to its starting size and place.
					statusGrid.Size = new Size(width, height-200);
					statusGrid.Location = new Point(x, y + 200);
					inStr.Visible = true;
			}
			statusGrid.Refresh();

		}

		// if table name input has changed; update the options accordingly.
		void boxChosenTableName_TextChanged(object sender, EventArgs e)
		{
			if (MyOptions.TableName != boxChosenTableName.Text) {
				// Any text, empty included, is copied into the table-name option.
				MyOptions.TableName = boxChosenTableName.Text;
			}
		}

		void backgroundWorker1_DoWork(object sender, DoWorkEventArgs e)
		{
			
		}

		// properly
		void LaunchBackgroundConversion()
		{
			
			// Stopwatch.Start resumes without resetting, so elapsed time includes any earlier time
			// not cleared by Reset or Restart.
			if (!stopwatch.IsRunning){
				stopwatch.Start();
			}				// carry on!
			outStr.Clear();
			// The detected delimiter is written into MyOptions before the InputObject is built, so
			// the worker sees it. RunWorkerAsync throws if bgw is still busy with an earlier run.
			if (MyOptions.AutoDetectDelimiter) {
				MyOptions.Delimiter = autoDelimiter;
			}
			// START WORK
			bgw.RunWorkerAsync(new InputObject(inStr.Text, MyOptions));
			return;
		}

		// this toke a while.
		void bgw_DoWork(object sender, DoWorkEventArgs e)
		{
			// Runs on a worker thread, so it must not touch inStr, outStr or other controls; the
			// text and options arrive packed in the InputObject built in LaunchBackgroundConversion.
			InputObject d = e.Argument as InputObject;
			MainTab2Sql conversion = new MainTab2Sql(d);
			// ReportProgress throws unless WorkerReportsProgress is enabled on bgw. The values 10,
			// 50 and 100 mark the steps before and after Go and at the end.
			bgw.ReportProgress(10);
			conversion.Go();
			
			bgw.ReportProgress(50);

			// update outStr only UNLESS show only a create statement is clicked
			string res = string.Empty;
			// The choice is read from the options copy packed into the InputObject, not from the
			// form's MyOptions.
			if (d.TheOptions.OutputType == OutputTypes.JustCreateStatement)
			{
				res = conversion.CreateTable;
			}
			else
			{
				res = conversion.FullSql;
			}
			// update outstr ONLY
			bgw.ReportProgress(100);
			// Setting e.Result is how the text reaches bgw_RunWorkerCompleted on the form's
			// thread.
			e.Result = res;
		}

		void bgw_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
			// (result on bgw_DoWork) "Just Header" is a one-off.
			if (MyOptions.OutputType == OutputTypes.JustCreateStatement) MyOptions.OutputType = OutputTypes.Default;
			// The one-off create-only mode is reset before the error test, so a failed run clears
			// it too. When Error is set, reading e.Result would rethrow, hence the early return.
			if (e.Error != null) {
				boxStatus.AppendText(Environment.NewLine + e.Error.Message);
				return;
			}
			outStr.Text = e.Result.ToString();			
		}

	}
}
