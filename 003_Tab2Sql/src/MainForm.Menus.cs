/*
 * Menu and event handlers for the main form: they read the input box inStr, write results to
 * outStr and boxStatus, and change the shared MyOptions used by later conversions. Conversions run
 * on the background worker bgw with an InputObject built from inStr.Text and MyOptions, and
 * bgw_ProgressChanged reports progress together with the stopwatch time. History handlers use
 * historyDB for stored file entries and for stepping through saved statements. The database
 * handlers create theInternalDB on first use and reuse it afterwards.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml.XPath;
using System.Windows.Forms;
using System.Collections.Generic;
using System.ComponentModel;
using Tab2Sql.Forms;
using Tab2Sql.Classes;
using DText = DorbeRen.DText;
using Debugger = System.Diagnostics.Debugger;
using Tab2Sql.Classes.Core;
using Tab2Sql.Classes.db;

namespace Tab2Sql {
	public partial class MainForm : Form
	{
		#region Form Logistics

		/// <summary>
		/// Designer components are released only on explicit disposal, when disposing is true; the
		/// base Form then releases its own resources.
		/// </summary>
		protected override void Dispose(Boolean disposing)
		{
			if(disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#endregion

		#region File/IO Functions

		void addFileEntryToolStripMenuItem_Click(object sender, EventArgs e)
		{
			string fileName = "moo";
			// A selection in the input box is recorded as the file entry; without one, the literal
			// default above is recorded.
			if (inStr.SelectedText.Length > 0) {
				fileName = inStr.SelectedText;
			}

			historyDB hist = new historyDB();
			int addCode = hist.AddFileEntry(fileName);

			// A positive addCode is shown as the number of records added; zero or negative is
			// shown as a status code. Both cases then append the full entry list and the last
			// statement run.
			if (addCode > 0) {
				outStr.Text += string.Format("Success! {0} record(s) added.\n", addCode);
			} else {
				outStr.Text += string.Format("Failure to add record. Status Code {0}\n ", addCode);
			}
			outStr.Text += hist.ReadFileEntries();
			outStr.Text += "\n" + hist.LastStatement;
		}

		#endregion

		#region Back Ground Worker
		void bgw_ProgressChanged(object sender, ProgressChangedEventArgs e)
		{
			int ticks = 0;

			try
			{
				ticks = e.ProgressPercentage;
			}catch(Exception ex)
			{
				Console.WriteLine(ex.Message);
			}

			// A report of zero percent appends nothing to the status box.
			if(ticks != 0)
			{
				// Shows the reported percentage next to the milliseconds counted by the stopwatch.
				boxStatus.AppendText(String.Format("\nWORKING {0} / {1}", ticks, stopwatch.ElapsedMilliseconds));
			}
		}
		#endregion
		#region Misc Callbacks
		#region Text Space Cleanup


		void changeListSort(object sender, EventArgs e)
		{
			// Tag must be set, since ToString is called on it. Each branch sets the sort option
			// and checks only the matching menu item; an unknown tag falls back to sorting by
			// name.
			ToolStripItem myLink = (ToolStripItem)sender;
			if (myLink.Tag.ToString() == "SORTBYNAME") {
				this.myListSortOption = List2CSVSortBy.Name;
				sortElementsByLength.Checked = false;
				doNotSortElements.Checked = false;
				sortElementsByName.Checked = true;
				sortElementsByDate.Checked = false;
			} else if (myLink.Tag.ToString() == "SORTBYLENGTH") {
				this.myListSortOption = List2CSVSortBy.Length;
				sortElementsByLength.Checked = true;
				doNotSortElements.Checked = false;
				sortElementsByName.Checked = false;
				sortElementsByDate.Checked = false;
			} else if (myLink.Tag.ToString() == "SORTBYNONE") {
				this.myListSortOption = List2CSVSortBy.None;
				sortElementsByLength.Checked = false;
				doNotSortElements.Checked = true;
				sortElementsByName.Checked = false;
				sortElementsByDate.Checked = false;
			} else if (myLink.Tag.ToString() == "SORTBYDATE") {
				this.myListSortOption = List2CSVSortBy.Date;
				sortElementsByLength.Checked = false;
				doNotSortElements.Checked = false;
				sortElementsByName.Checked = false;
				sortElementsByDate.Checked = true;
			} else {
				this.myListSortOption = List2CSVSortBy.Name;
				sortElementsByLength.Checked = false;
				doNotSortElements.Checked = false;
				sortElementsByName.Checked = true;
				sortElementsByDate.Checked = false;
			}
		}


		void sortElementsByLengthToolStripMenuItem_CheckStateChanged(object sender, EventArgs e)
		{
		}

		void LoadRecentFileList()
		{
			// The empty catch swallows any exception, so a failure leaves the submenu in whatever
			// state it had reached.
			try {
				recentToolStripMenuItem.Enabled = true;
				recentToolStripMenuItem.DropDownItems.Clear();
				recentToolStripMenuItem.DropDownItems.AddRange(RecentFiles());
				recentToolStripMenuItem.GetCurrentParent().Refresh();
			} catch {
			}
		}

		ToolStripMenuItem[] RecentFiles()
		{
			historyDB hist = new historyDB();
			List<string> fileEntryList = hist.ReadFileEntryList();
			int itemCount = fileEntryList.Count;

			// Only the first ten entries become items, in list order: 25 entries give 10 items, 3
			// give 3, and an empty list gives an empty menu.
			if (itemCount > 10) {
				itemCount = 10;
			}

			ToolStripMenuItem menuItem;
			ToolStripMenuItem[] recentFiles = new ToolStripMenuItem[itemCount];

			for (int i = 0; i < itemCount; i++) {
				menuItem = new ToolStripMenuItem(fileEntryList[i]);
				// Every item shares one handler, which takes the file path from the item's text.
				menuItem.Click += singleEntry_Click;
				recentFiles[i] = menuItem;
			}

			return recentFiles;
		}

		void singleEntry_Click(object sender, EventArgs e)
		{
			ToolStripMenuItem clickedItem = (ToolStripMenuItem)sender;
			string fileName = clickedItem.Text;
			// A path that no longer exists makes the click do nothing. LoadFile fills inStr
			// through the ref argument; its line count and large-file flag are stored for later
			// use.
			if (File.Exists(fileName)) {
				LoadFile loadedFile = new LoadFile(fileName, ref inStr);
				realLineCount = loadedFile.LineCount;
				largeFileMode = loadedFile.LargeFileMode;
			}
		}



		void adhocToolStripMenuItem_Click(object sender, EventArgs e)
		{
			// Results pile up in outStr until it holds more than 1024 characters; only then is it
			// cleared before the next result.
			if (outStr.TextLength > 1024) {
				outStr.Clear();
			}
			string entireScript = "";

			//If a Selection is Made, Operate on that, not the whole box
			if (inStr.SelectedText.Length > 0) {
				entireScript = inStr.SelectedText;
			}

			//If no Selection is Made, Operate on the whole box
			if (inStr.SelectedText.Length == 0 && inStr.TextLength > 0) {
				entireScript = inStr.Text;
			}

			string adhoc = history.Adhoc(entireScript);

			// A result of "CLS" clears both boxes instead of being printed.
			if (adhoc == "CLS") {
				inStr.Clear();
				outStr.Clear();
			} else {
				outStr.Text += adhoc;
			}
		}

		void nextToolStripMenuItem_Click(object sender, EventArgs e)
		{
			if (history != null) {
				// Replaces the input box with the next saved statement, then reports the new
				// position.
				inStr.Text = history.StatementLoad(historyDB.Direction.Next);
				updateRecordIndicator();
			}
		}

		void updateRecordIndicator()
		{
			// Appends the position as counter over log size, for example "3 / 12".
			boxStatus.AppendText(string.Format("{0} / {1}\n", history.InternalCounter, history.CommandLogSize));
		}

		void previousToolStripMenuItem_Click(object sender, EventArgs e)
		{
			if (history != null) {
				inStr.Text = history.StatementLoad(historyDB.Direction.Previous);
				updateRecordIndicator();
			}
		}

		#endregion
		#region Main-Menu Driven
		void justHeaderToolStripMenuItem_Click(object sender, EventArgs e)
		{
			// A click while a conversion runs is let go.
			if (bgw.IsBusy) return;
			// Only the create statement is produced. MyOptions and a snapshot of the input text
			// travel to the worker together.
			MyOptions.OutputType = OutputTypes.JustCreateStatement;
			if (!stopwatch.IsRunning) stopwatch.Start();
			outStr.Clear();

			// The detected delimiter overrides the stored one just before launch.
			if (MyOptions.AutoDetectDelimiter) {
				MyOptions.Delimiter = this.autoDelimiter;
			}

			bgw.RunWorkerAsync(new InputObject(inStr.Text, MyOptions));
		}

		void bothToolStripMenuItem_Click(object sender, EventArgs e)
		{
			inStr.Clear();
			outStr.Clear();
		}

		void topToolStripMenuItem_Click(object sender, EventArgs e)
		{
			inStr.Clear();
		}

		void bottomToolStripMenuItem_Click(object sender, EventArgs e)
		{
			outStr.Clear();
		}
		#region Text-Space Cleanup

		/// <summary>
		/// Reads the tag of the sender, which is a string and if is doesn't
		/// match any of the prearranges strings to percentages,
		/// then it is coerced to a number and attempted to delete the 
		/// remaining
		/// </summary>
		/// <param name="sender">A menuItem</param>
		/// <param name="e">Event followed</param>
		private void RemoveLines(object sender, EventArgs e)
		{
			ToolStripMenuItem menuItem = (ToolStripMenuItem)sender;
			string myString = menuItem.Tag.ToString();

			int keepCount = 0;

			// The total line count drives both the percentage branches and the cap below.
			int totalLinesCount = inStr.Lines.Count();

			// The tag names the share removed, so "90%" keeps the first tenth and "50%" keeps the
			// first half; keepCount is the number of lines kept. Convert.ToInt32 rounds halves to
			// even: 25 lines at 90% gives 2.5, which keeps 2.
			if (myString == "90%") {
				double myD = totalLinesCount * (1.0 / 10.0);
				keepCount = Convert.ToInt32(myD);
			} else if (myString == "50%") {
				double myD = totalLinesCount * (1.0 / 2.0);
				keepCount = Convert.ToInt32(myD);
			} else {
				int numeric = 0;
				if (int.TryParse(myString, out numeric)) {
					keepCount = numeric;
				} else
					keepCount = totalLinesCount;
				// A numeric tag is capped at the line total. For example, tag "100" on 40 lines
				// gives 40, and so does any non-numeric tag; both end in the no-action message.
				keepCount = Math.Min(keepCount, totalLinesCount);
			}


			if (totalLinesCount > keepCount) {
				string[] srcArray = new string[keepCount];
				Array.Copy(inStr.Lines, 0, srcArray, 0, keepCount);
				inStr.Lines = srcArray;
			} else {
				this.boxStatus.AppendText(
					"InStr's contents below the number"
					+ " of rows requested. No action taken."
				);
			}
		}
		private void LimitedColumns(object sender, EventArgs e)
		{
			ToolStripMenuItem menuItem = (ToolStripMenuItem)sender;
			string myString = menuItem.Tag.ToString();

			int columnCount = 0;

			// A tag that is not a number, or a click while a conversion runs, starts no conversion
			// and leaves MaximumColumns unchanged.
			if (int.TryParse(myString, out columnCount) && !bgw.IsBusy) {
				// The new column limit stays in MyOptions, so later conversions use it too.
				MyOptions.MaximumColumns = columnCount;
				if (!stopwatch.IsRunning) stopwatch.Start();
				outStr.Clear();
				if (MyOptions.AutoDetectDelimiter) {
					MyOptions.Delimiter = autoDelimiter;
				}
				bgw.RunWorkerAsync(new InputObject(inStr.Text, MyOptions));
			}
		}
		#endregion

		#region Main-Menu Right

		private void basicSqliteInfoToolStripMenuItem_Click(object sender, EventArgs e)
		{
			// Both database handlers share this one instance, created on first use.
			if (theInternalDB == null)
				theInternalDB = new Classes.db.internalDB();


			inStr.Text += theInternalDB.BasicInfo;
			inStr.Text += theInternalDB.SchemaInfo;
		}

		private void outputStatementToSqliteToolStripMenuItem_Click(object sender, EventArgs e)
		{
			if (theInternalDB == null)
				theInternalDB = new Classes.db.internalDB();
			// Sends the generated output text to the internal database and replaces the status box
			// with the database's output.
			theInternalDB.Process(outStr.Text);
			boxStatus.Clear();
			boxStatus.AppendText(theInternalDB.Output.ToString());
		}

		void matchUPRNToolStripMenuItem_Click(object sender, EventArgs e)
		{
			Forms.GarbageIn garbo = new Forms.GarbageIn();
			// Input of five characters or fewer is ignored and outStr is left as it was; the two
			// handlers below follow the same rule.
			if (inStr.TextLength > 5) {
				garbo.MatchUPRN(inStr.Lines);
				outStr.Text = garbo.Output.ToString();
			}
		}

		void matchAddressToolStripMenuItem_Click(object sender, EventArgs e)
		{
			Forms.GarbageIn garbo = new Forms.GarbageIn();
			if (inStr.TextLength > 5) {
				garbo.MatchAddress(inStr.Lines);
				outStr.Text = garbo.Output.ToString();
			}
		}

		void matchAddressFuzzyToolStripMenuItem_Click(object sender, EventArgs e)
		{
			Forms.GarbageIn garbo = new Forms.GarbageIn();
			if (inStr.TextLength > 5) {
				garbo.MatchImperfect(inStr.Lines);
				outStr.Text = garbo.Output.ToString();
			}
		}

		void distinctLinesOnlyToolStripMenuItem_Click(object sender, EventArgs e)
		{
			// Input of ten characters or fewer is left untouched.
			if (inStr.TextLength > 10) {
				List<string> sl = new List<string>(inStr.Lines.Count());

				foreach (string line in inStr.Lines) {
					// Keeps the first occurrence of each line in its original order. The
					// comparison is exact and case-sensitive, and each Contains scans the whole
					// list kept so far.
					if (!sl.Contains(line)) {
						sl.Add(line);
					}
				}

				inStr.Clear();
				inStr.Lines = sl.ToArray();
			}
		}
		#endregion
		#endregion
		#region Form/Widget parameter assigns

		void includeRowNumber_CheckedChanged(object sender, EventArgs e)
		{

			// Maps the checkbox state onto the row-number option used by later conversions.
			if (includeRowNumber.Checked) {
				MyOptions.IncludeRowNumber = RowID.AddRowNumber;
			}
			if (!includeRowNumber.Checked) {
				MyOptions.IncludeRowNumber = RowID.None;
			}
		}

		#endregion
		#endregion

		#region More Misc Callbacks

		void basicStatsToolStripMenuItem_Click(object sender, EventArgs e)
		{
			// Input under ten characters shows no dialog.
			if (inStr.TextLength < 10)
				return;

			StringBuilder mySB = new StringBuilder();
			mySB.AppendFormat("\nLines : {0}", inStr.Lines.Count());
			mySB.AppendFormat("\nChars : {0}", inStr.TextLength);
			// Delimiters per line (integer division) plus one. For example, 6 delimiters over 3
			// lines shows 3.
			mySB.AppendFormat("\nColumns : {0}", DorbeRen.DText.CountOccurences(MyOptions.Delimiter, inStr.Text) / inStr.Lines.Count() + 1);

			MessageBox.Show(mySB.ToString());
		}

		void unlimitedColumnsToolStripMenuItem_Click(object sender, EventArgs e)
		{
			// A cap of 10000 columns is used as "unlimited"; it stays in MyOptions after this
			// conversion.
			MyOptions.MaximumColumns = 10000;
			stopwatch.Start();
			LaunchConversion();
		}
		void chooseDatabaseToolStripMenuItem_Click(object sender, EventArgs e)
		{
			// Passes "sqlite" to doLoadFile.
			doLoadFile("sqlite");

		}
		#endregion
	}
}
