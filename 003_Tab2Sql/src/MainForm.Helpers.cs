using System;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DorbeRen;
using Tab2Sql.Classes;
using Tab2Sql.Classes.Core;
using Tab2Sql.Classes.db;

namespace Tab2Sql
{
	public partial class MainForm : Form
	{
		#region State

		Options MyOptions;
		Stopwatch stopwatch;
		MainTab2Sql mts;
		historyDB history;
		internalDB theInternalDB;
		long realLineCount;
		bool largeFileMode;
		List2CSVSortBy myListSortOption;

		#endregion

		public MainForm()
		{
			InitializeComponent();
			MyOptions = new Options();
			stopwatch = new Stopwatch();
			history = new historyDB();
			myListSortOption = List2CSVSortBy.Name;
			LoadRecentFileList();
		}

		#region Conversion

		/// <summary>
		/// PrepareText's guess at the input's delimiter; the current one is kept when the first
		/// line holds it.
		/// </summary>
		string autoDelimiter
		{
			get { return new PrepareText(inStr.Text, MyOptions.Delimiter, MyOptions.AutoDetectDelimiterRowLimit).Delimiter; }
		}

		/// <summary>
		/// Converts the input box into the output box with the options on the right, and keeps the
		/// conversion in mts. Returns 0 on success.
		/// </summary>
		int LaunchConversion()
		{
			if (inStr.Text.Trim().Length == 0) {
				showNoDataMessage();
				return 1;
			}
			MyOptions.StatementType = multiInsert.Checked ? SqlStatementType.MultiInsert : SqlStatementType.Standard;
			MyOptions.AdditionalColumn = cbAddCol1.Checked ? boxAddCol1.Text : null;
			MyOptions.AdditionalColumnType = lstAddCol1.Text;
			if (MyOptions.AutoDetectDelimiter) {
				MyOptions.Delimiter = autoDelimiter;
			}
			try {
				mts = new MainTab2Sql(inStr.Text, MyOptions);
				switch (MyOptions.OutputType) {
					case OutputTypes.JustCreateStatement:
						outStr.Text = mts.CreateTable;
						break;
					case OutputTypes.DataOutput:
						outStr.Text = DText.ObjectToString.DataTableToString(mts.OurDataTable, "\t");
						break;
					default:
						outStr.Text = mts.FullSql;
						break;
				}
			} catch (Exception ex) {
				boxStatus.AppendText(Environment.NewLine + ex.Message);
				return 2;
			} finally {
				stopwatch.Stop();
			}
			return 0;
		}

		/// <summary>
		/// Clears both boxes, the status and the last conversion, and lets go of the internal
		/// database.
		/// </summary>
		void Reset()
		{
			inStr.Clear();
			outStr.Clear();
			boxStatus.Clear();
			mts = null;
			theInternalDB = null;
			realLineCount = 0;
			largeFileMode = false;
			MyOptions.OutputType = OutputTypes.Default;
			stopwatch.Reset();
		}

		void backgroundWorker1_ProgressChanged(object sender, ProgressChangedEventArgs e)
		{
			bgw_ProgressChanged(sender, e);
		}

		void backgroundWorker1_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
			bgw_RunWorkerCompleted(sender, e);
		}

		#endregion

		#region Files

		void doSave()
		{
			saveFileDialog1.InitialDirectory = Environment.CurrentDirectory;
			saveFileDialog1.ShowDialog(this);
		}

		/// <summary>
		/// Writes the preamble and the output box to a new file in the working directory, named
		/// after the table, and returns its path.
		/// </summary>
		string doQuickSave()
		{
			if (outStr.Text.Trim().Length == 0) {
				showNoDataMessage();
				return string.Empty;
			}
			string fileName = DFile.uniqueFileName(".sql", MyOptions.TableName, true);
			DFile.WriteToFile(fileName, sqlFragments.getPreamble() + Environment.NewLine + outStr.Text);
			return fileName;
		}

		void doLoadFile()
		{
			doLoadFile("txt");
		}

		/// <summary>
		/// Asks for a file, starting in the working folder, and loads it: "txt" into the input
		/// box, "xls" (its first sheet) into the input box, "sqlite" as the internal database.
		/// </summary>
		void doLoadFile(string kind)
		{
			switch (kind) {
				case "xls":
					loadFileBox.Filter = "Excel workbooks (*.xls)|*.xls|All files (*.*)|*.*";
					break;
				case "sqlite":
					loadFileBox.Filter = "SQLite databases (*.db)|*.db|All files (*.*)|*.*";
					break;
				default:
					loadFileBox.Filter = "Text files (*.txt;*.csv;*.tsv)|*.txt;*.csv;*.tsv|All files (*.*)|*.*";
					break;
			}
			loadFileBox.InitialDirectory = Environment.CurrentDirectory;
			if (loadFileBox.ShowDialog(this) != DialogResult.OK || !File.Exists(loadFileBox.FileName)) {
				return;
			}
			string fileName = loadFileBox.FileName;
			switch (kind) {
				case "xls":
					LoadExcelFile workbook = new LoadExcelFile(fileName, true);
					inStr.Text = DText.ObjectToString.DataTableToString(workbook.theTable, "\t");
					break;
				case "sqlite":
					theInternalDB = new internalDB(true, fileName);
					boxStatus.AppendText(Environment.NewLine + theInternalDB.BasicInfo);
					break;
				default:
					LoadFile loaded = new LoadFile(fileName, ref inStr);
					realLineCount = loaded.LineCount;
					largeFileMode = loaded.LargeFileMode;
					reCount();
					LoadRecentFileList();
					break;
			}
		}

		string GetFolderName()
		{
			if (folderBrowserDialog1.ShowDialog(this) == DialogResult.OK) {
				return folderBrowserDialog1.SelectedPath;
			}
			return string.Empty;
		}

		#endregion

		#region Tools

		void quickDiag()
		{
			boxStatus.AppendText(DBug.getMemTime() + Environment.NewLine);
		}

		/// <summary>
		/// Unpivots the input table into key, column number, column name and value rows.
		/// </summary>
		void startPivot()
		{
			if (inStr.TextLength < 5) {
				showNoDataMessage();
				return;
			}
			// The pivot takes every column, whatever limit a column item set.
			MyOptions.MaximumColumns = 10000;
			xTab2Sql table = new xTab2Sql(inStr.Text, MyOptions);
			table.Process();
			Pivot pivot = new Pivot(table);
			pivot.doPivot();
			if (pivot.EndDT != null) {
				outStr.Text = DText.ObjectToString.DataTableToString(pivot.EndDT, "\t");
			}
		}

		void formatSql()
		{
			if (inStr.TextLength == 0) {
				return;
			}
			SqlParser.Parser parser = new SqlParser.Parser(inStr.Text);
			outStr.Rtf = parser.Output().Rtf;
		}

		/// <summary>
		/// Keeps the rows with as many delimiters as the first row; the others go to the output
		/// box.
		/// </summary>
		void FilterByDelimiter()
		{
			if (inStr.TextLength < 5) {
				showNoDataMessage();
				return;
			}
			string delimiter = literalDelimiter;
			int wanted = DText.CountOccurences(delimiter, inStr.Lines[0]);
			string[] kept = inStr.Lines.Where(l => DText.CountOccurences(delimiter, l) == wanted).ToArray();
			outStr.Lines = inStr.Lines.Where(l => DText.CountOccurences(delimiter, l) != wanted).ToArray();
			inStr.Lines = kept;
			boxStatus.AppendText(String.Format("{0}Rows with {1} delimiters: {2}", Environment.NewLine, wanted, kept.Length));
		}

		string delimiterScan(string[] lines)
		{
			return Classes.Convertors.Delimiter.DelimiterScan(lines, literalDelimiter);
		}

		/// <summary>
		/// The current delimiter as it stands in the text: the options hold a pipe escaped.
		/// </summary>
		string literalDelimiter
		{
			get { return MyOptions.Delimiter == @"\|" ? "|" : MyOptions.Delimiter; }
		}

		void replaceNULLWithNULLToolStripMenuItem_Click_1(object sender, EventArgs e)
		{
			outStr.Text = outputAdjustment.ReplaceLiteralNullsWithNulls(outStr.Text);
		}

		void outReplaceZeroWithNull(object sender, EventArgs e)
		{
			outStr.Text = outputAdjustment.ReplaceZeroWithNulls(outStr.Text);
		}

		void outResponseWritePrefix(object sender, EventArgs e)
		{
			outStr.Text = outputAdjustment.prefixCode(outStr.Lines);
		}

		#endregion
	}
}
