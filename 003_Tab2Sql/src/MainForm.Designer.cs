namespace Tab2Sql
{
    public partial class MainForm : System.Windows.Forms.Form
    {
        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.richtextCut = new System.Windows.Forms.ToolStripMenuItem();
            this.richtextCopy = new System.Windows.Forms.ToolStripMenuItem();
            this.richtextPaste = new System.Windows.Forms.ToolStripMenuItem();
            this.richtextPasteGo = new System.Windows.Forms.ToolStripMenuItem();
            this.goToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.selectAllToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.openFileToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.dataFileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.sqlCommandFileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.batchFilesIntoSingleTableToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.sqlCmdexeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.runScriptFileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.clearToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.bothToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.topToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.bottomToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.resetButton = new System.Windows.Forms.Button();
            this.lblStatus = new System.Windows.Forms.Label();
            this.lblTopRows = new System.Windows.Forms.Label();
            this.rhsPanel = new System.Windows.Forms.Panel();
            this.includeSqlFooter = new System.Windows.Forms.CheckBox();
            this.AutoDetect = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.singleInsert = new System.Windows.Forms.RadioButton();
            this.multiInsert = new System.Windows.Forms.RadioButton();
            this.includeRowNumber = new System.Windows.Forms.CheckBox();
            this.clearButton = new System.Windows.Forms.Button();
            this.showGrid = new System.Windows.Forms.Button();
            this.btnGetUPRNs = new System.Windows.Forms.Button();
            this.lblDelimiter = new System.Windows.Forms.Label();
            this.boxSeparator = new System.Windows.Forms.TextBox();
            this.loadButton = new System.Windows.Forms.Button();
            this.cbAddCol1 = new System.Windows.Forms.CheckBox();
            this.lstAddCol1 = new System.Windows.Forms.ComboBox();
            this.lblAddCol1 = new System.Windows.Forms.Label();
            this.boxAddCol1 = new System.Windows.Forms.TextBox();
            this.exitButton = new System.Windows.Forms.Button();
            this.btnTab2SQL = new System.Windows.Forms.Button();
            this.cbUseFirstRowAsHeader = new System.Windows.Forms.CheckBox();
            this.lblTableNameChoice = new System.Windows.Forms.Label();
            this.boxChosenTableName = new System.Windows.Forms.TextBox();
            this.aboutButton = new System.Windows.Forms.Button();
            this.loadFileBox = new System.Windows.Forms.OpenFileDialog();
            this.boxStatus = new System.Windows.Forms.TextBox();
            this.toclipboardButton = new System.Windows.Forms.Button();
            this.dbinfoButton = new System.Windows.Forms.Button();
            this.diagsButton = new System.Windows.Forms.Button();
            this.backgroundWorker1 = new System.ComponentModel.BackgroundWorker();
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.pivotButton = new System.Windows.Forms.Button();
            this.save = new System.Windows.Forms.Button();
            this.quickSave = new System.Windows.Forms.Button();
            this.wipeTop = new System.Windows.Forms.Button();
            this.wipeBottom = new System.Windows.Forms.Button();
            this.runSQL = new System.Windows.Forms.Button();
            this.tidyButton = new System.Windows.Forms.Button();
            this.button1 = new System.Windows.Forms.Button();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.openFileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.openExcelFileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.openFolderToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.getFileListToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.processAllFilesInFolderToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.recentToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.saveToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.saveAsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.optionsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.settingsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.listSToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.sQLConvertToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mySQLMSSQLToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.insertsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.sqlAnywhereToTSqlToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tSqlToInformixToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tSqlToMSAccessToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tSqlToSqlAnywhereToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tSqlToSQLiteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.sQLTransformToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.multipleUpdatesIntoOneToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.formatStatementToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.dBAnalyseToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.inStrTextToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.targetExistingTableToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.sqliteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.output2SqliteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.input2SqliteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.sqliteSchemaInfoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.historyDBToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.addFileEntryToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.adhocToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.previousToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.nextToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.inputToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.getRidOfToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.excessSpaces2ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.doubleQuotesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.singleQuotesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.currencySymbolsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.nULLToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.customToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.dateAdjustmentToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.headingUKDateFormat = new System.Windows.Forms.ToolStripMenuItem();
            this.dDMMYYYYToDDMMYYYYToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.dDMMYYYYToDDMMYYYYToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.mMDDYYYYToDDMMYYYYToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.yYYYMMDDToDDMMYYYYToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.dDMMMMYYYYToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.dDMMYYYYToDDMMYYYYToolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.headingFromUKDateFormat = new System.Windows.Forms.ToolStripMenuItem();
            this.dDMMYYYYToYYYYMMDDToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.dDMMYYYYToMMDDYYYYToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.dDMMYYYYToUnixEpochTimeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
            this.headingUSDateFormat = new System.Windows.Forms.ToolStripMenuItem();
            this.mMDDYYYYToMMDDYYYYToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mMDDYYYYToMMDDYYYYToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.mMDDYYYYToMMDDToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
            this.headingFromISOFormat = new System.Windows.Forms.ToolStripMenuItem();
            this.yYYYMMDDToYYYYMMDDToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.yYYYMMDDToYYYYMMDDToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.yYYYMMDDToYYYYMMDDToolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator9 = new System.Windows.Forms.ToolStripSeparator();
            this.headingGeneral = new System.Windows.Forms.ToolStripMenuItem();
            this.removeTimeFragment = new System.Windows.Forms.ToolStripMenuItem();
            this.deleteLinesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.beyondLine50ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.beyondLine500ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.beyond1000ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.beyondLine5000ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.beyondLine50000ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.last50ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.last90ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.distinctLinesOnlyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.list2ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.stringArrayToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.intArrayToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.floatArrayToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem3 = new System.Windows.Forms.ToolStripMenuItem();
            this.includeStatsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.sortElementsByName = new System.Windows.Forms.ToolStripMenuItem();
            this.sortElementsByLength = new System.Windows.Forms.ToolStripMenuItem();
            this.sortElementsByDate = new System.Windows.Forms.ToolStripMenuItem();
            this.doNotSortElements = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem14 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.delimiterStuffToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem4 = new System.Windows.Forms.ToolStripMenuItem();
            this.aToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.commaToPipeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.commaToTabToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tabToPipeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tabToCommaToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.pipeToCommaToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.pipeToTabToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.insertDelimiterAtFixedIntervalsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem5 = new System.Windows.Forms.ToolStripMenuItem();
            this.fixedWidthDisplayToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.wordStatsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.basicStatsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.outputToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.replaceNULLWithNULLToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.replace0WithNULLToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.responseWritePrefixToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.viewOutputAsHTMLNewWindowToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.dataOutputToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.justHeaderToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.gowithLimitedColumnsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.columnToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.columnsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.columnsToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.columnsToolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.columnsToolStripMenuItem4 = new System.Windows.Forms.ToolStripMenuItem();
            this.columnsToolStripMenuItem3 = new System.Windows.Forms.ToolStripMenuItem();
            this.columnsToolStripMenuItem5 = new System.Windows.Forms.ToolStripMenuItem();
            this.unlimitedColumnsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.displayToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.displayOutputInFixedWidthFontToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem6 = new System.Windows.Forms.ToolStripMenuItem();
            this.zoomToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem8 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem9 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem10 = new System.Windows.Forms.ToolStripMenuItem();
            this.internalDBToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.basicSqliteInfoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.outputStatementToSqliteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.matchUPRNToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.matchAddressToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.matchAddressFuzzyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.chooseDatabaseToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
            this.outStr = new System.Windows.Forms.RichTextBox();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.dgv = new System.Windows.Forms.DataGridView();
            this.statusGrid = new System.Windows.Forms.DataGridView();
            this.bgw = new System.ComponentModel.BackgroundWorker();
            this.inStr = new Tab2Sql.inRtbox();
            this.helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.aboutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuStrip1.SuspendLayout();
            this.rhsPanel.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.menuStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgv)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.statusGrid)).BeginInit();
            this.SuspendLayout();
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.richtextCut,
            this.richtextCopy,
            this.richtextPaste,
            this.richtextPasteGo,
            this.goToolStripMenuItem,
            this.selectAllToolStripMenuItem,
            this.openFileToolStripMenuItem1,
            this.sqlCmdexeToolStripMenuItem,
            this.clearToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(166, 202);
            // 
            // richtextCut
            // 
            this.richtextCut.Name = "richtextCut";
            this.richtextCut.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.X)));
            this.richtextCut.Size = new System.Drawing.Size(165, 22);
            this.richtextCut.Text = "Cut";
            this.richtextCut.Click += new System.EventHandler(this.richtextCut_Click);
            // 
            // richtextCopy
            // 
            this.richtextCopy.Name = "richtextCopy";
            this.richtextCopy.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.C)));
            this.richtextCopy.Size = new System.Drawing.Size(165, 22);
            this.richtextCopy.Text = "Copy";
            this.richtextCopy.Click += new System.EventHandler(this.richtextCopy_Click);
            // 
            // richtextPaste
            // 
            this.richtextPaste.Name = "richtextPaste";
            this.richtextPaste.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.V)));
            this.richtextPaste.Size = new System.Drawing.Size(165, 22);
            this.richtextPaste.Text = "Paste";
            this.richtextPaste.Click += new System.EventHandler(this.richtextPaste_Click);
            // 
            // richtextPasteGo
            // 
            this.richtextPasteGo.Name = "richtextPasteGo";
            this.richtextPasteGo.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.B)));
            this.richtextPasteGo.Size = new System.Drawing.Size(165, 22);
            this.richtextPasteGo.Text = "Paste && Go";
            this.richtextPasteGo.Click += new System.EventHandler(this.richtextPasteGo_Click);
            // 
            // goToolStripMenuItem
            // 
            this.goToolStripMenuItem.Name = "goToolStripMenuItem";
            this.goToolStripMenuItem.Size = new System.Drawing.Size(165, 22);
            this.goToolStripMenuItem.Text = "Go";
            this.goToolStripMenuItem.Click += new System.EventHandler(this.tab2sql_click);
            // 
            // selectAllToolStripMenuItem
            // 
            this.selectAllToolStripMenuItem.Name = "selectAllToolStripMenuItem";
            this.selectAllToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.A)));
            this.selectAllToolStripMenuItem.Size = new System.Drawing.Size(165, 22);
            this.selectAllToolStripMenuItem.Text = "Select All";
            this.selectAllToolStripMenuItem.Click += new System.EventHandler(this.selectAllToolStripMenuItem_Click);
            // 
            // openFileToolStripMenuItem1
            // 
            this.openFileToolStripMenuItem1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.dataFileToolStripMenuItem,
            this.sqlCommandFileToolStripMenuItem,
            this.batchFilesIntoSingleTableToolStripMenuItem});
            this.openFileToolStripMenuItem1.Name = "openFileToolStripMenuItem1";
            this.openFileToolStripMenuItem1.Size = new System.Drawing.Size(165, 22);
            this.openFileToolStripMenuItem1.Text = "Open File";
            // 
            // dataFileToolStripMenuItem
            // 
            this.dataFileToolStripMenuItem.Name = "dataFileToolStripMenuItem";
            this.dataFileToolStripMenuItem.Size = new System.Drawing.Size(221, 22);
            this.dataFileToolStripMenuItem.Text = "Data File";
            this.dataFileToolStripMenuItem.Click += new System.EventHandler(this.dataFileToolStripMenuItem_Click);
            // 
            // sqlCommandFileToolStripMenuItem
            // 
            this.sqlCommandFileToolStripMenuItem.Name = "sqlCommandFileToolStripMenuItem";
            this.sqlCommandFileToolStripMenuItem.Size = new System.Drawing.Size(221, 22);
            this.sqlCommandFileToolStripMenuItem.Text = "Sql Command File";
            this.sqlCommandFileToolStripMenuItem.Click += new System.EventHandler(this.sqlCommandFileToolStripMenuItem_Click);
            // 
            // batchFilesIntoSingleTableToolStripMenuItem
            // 
            this.batchFilesIntoSingleTableToolStripMenuItem.Name = "batchFilesIntoSingleTableToolStripMenuItem";
            this.batchFilesIntoSingleTableToolStripMenuItem.Size = new System.Drawing.Size(221, 22);
            this.batchFilesIntoSingleTableToolStripMenuItem.Text = "Batch Files Into Single Table";
            this.batchFilesIntoSingleTableToolStripMenuItem.Click += new System.EventHandler(this.batchFilesIntoSingleTableToolStripMenuItem_Click);
            // 
            // sqlCmdexeToolStripMenuItem
            // 
            this.sqlCmdexeToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.runScriptFileToolStripMenuItem});
            this.sqlCmdexeToolStripMenuItem.Name = "sqlCmdexeToolStripMenuItem";
            this.sqlCmdexeToolStripMenuItem.Size = new System.Drawing.Size(165, 22);
            this.sqlCmdexeToolStripMenuItem.Text = "SqlCmd.exe";
            // 
            // runScriptFileToolStripMenuItem
            // 
            this.runScriptFileToolStripMenuItem.Name = "runScriptFileToolStripMenuItem";
            this.runScriptFileToolStripMenuItem.Size = new System.Drawing.Size(146, 22);
            this.runScriptFileToolStripMenuItem.Text = "Run script file";
            this.runScriptFileToolStripMenuItem.Click += new System.EventHandler(this.runScriptFileToolStripMenuItem_Click);
            // 
            // clearToolStripMenuItem
            // 
            this.clearToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.bothToolStripMenuItem,
            this.topToolStripMenuItem,
            this.bottomToolStripMenuItem});
            this.clearToolStripMenuItem.Name = "clearToolStripMenuItem";
            this.clearToolStripMenuItem.Size = new System.Drawing.Size(165, 22);
            this.clearToolStripMenuItem.Text = "Clear";
            // 
            // bothToolStripMenuItem
            // 
            this.bothToolStripMenuItem.Name = "bothToolStripMenuItem";
            this.bothToolStripMenuItem.Size = new System.Drawing.Size(114, 22);
            this.bothToolStripMenuItem.Text = "Both";
            this.bothToolStripMenuItem.Click += new System.EventHandler(this.bothToolStripMenuItem_Click);
            // 
            // topToolStripMenuItem
            // 
            this.topToolStripMenuItem.Name = "topToolStripMenuItem";
            this.topToolStripMenuItem.Size = new System.Drawing.Size(114, 22);
            this.topToolStripMenuItem.Text = "Top";
            this.topToolStripMenuItem.Click += new System.EventHandler(this.topToolStripMenuItem_Click);
            // 
            // bottomToolStripMenuItem
            // 
            this.bottomToolStripMenuItem.Name = "bottomToolStripMenuItem";
            this.bottomToolStripMenuItem.Size = new System.Drawing.Size(114, 22);
            this.bottomToolStripMenuItem.Text = "Bottom";
            this.bottomToolStripMenuItem.Click += new System.EventHandler(this.bottomToolStripMenuItem_Click);
            // 
            // resetButton
            // 
            this.resetButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.resetButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.resetButton.Location = new System.Drawing.Point(71, 467);
            this.resetButton.Name = "resetButton";
            this.resetButton.Size = new System.Drawing.Size(57, 28);
            this.resetButton.TabIndex = 6;
            this.resetButton.Text = "Reset";
            this.resetButton.UseVisualStyleBackColor = true;
            this.resetButton.Click += new System.EventHandler(this.WipeBothClick);
            // 
            // lblStatus
            // 
            this.lblStatus.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lblStatus.AutoSize = true;
            this.lblStatus.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblStatus.Location = new System.Drawing.Point(843, 653);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new System.Drawing.Size(120, 13);
            this.lblStatus.TabIndex = 6;
            this.lblStatus.Text = "No restrictions asserted.";
            // 
            // lblTopRows
            // 
            this.lblTopRows.AutoSize = true;
            this.lblTopRows.Location = new System.Drawing.Point(12, 236);
            this.lblTopRows.Name = "lblTopRows";
            this.lblTopRows.Size = new System.Drawing.Size(43, 13);
            this.lblTopRows.TabIndex = 8;
            this.lblTopRows.Text = "0 Rows";
            this.lblTopRows.Visible = false;
            // 
            // rhsPanel
            // 
            this.rhsPanel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.rhsPanel.Controls.Add(this.includeSqlFooter);
            this.rhsPanel.Controls.Add(this.AutoDetect);
            this.rhsPanel.Controls.Add(this.groupBox1);
            this.rhsPanel.Controls.Add(this.includeRowNumber);
            this.rhsPanel.Controls.Add(this.clearButton);
            this.rhsPanel.Controls.Add(this.showGrid);
            this.rhsPanel.Controls.Add(this.btnGetUPRNs);
            this.rhsPanel.Controls.Add(this.lblDelimiter);
            this.rhsPanel.Controls.Add(this.boxSeparator);
            this.rhsPanel.Controls.Add(this.loadButton);
            this.rhsPanel.Controls.Add(this.cbAddCol1);
            this.rhsPanel.Controls.Add(this.lstAddCol1);
            this.rhsPanel.Controls.Add(this.lblAddCol1);
            this.rhsPanel.Controls.Add(this.boxAddCol1);
            this.rhsPanel.Controls.Add(this.exitButton);
            this.rhsPanel.Controls.Add(this.btnTab2SQL);
            this.rhsPanel.Controls.Add(this.resetButton);
            this.rhsPanel.Controls.Add(this.cbUseFirstRowAsHeader);
            this.rhsPanel.Controls.Add(this.lblTableNameChoice);
            this.rhsPanel.Controls.Add(this.boxChosenTableName);
            this.rhsPanel.Location = new System.Drawing.Point(827, 27);
            this.rhsPanel.Name = "rhsPanel";
            this.rhsPanel.Size = new System.Drawing.Size(130, 608);
            this.rhsPanel.TabIndex = 10;
            // 
            // includeSqlFooter
            // 
            this.includeSqlFooter.AutoSize = true;
            this.includeSqlFooter.Checked = global::Tab2Sql.Properties.Settings.Default.IncludeQueryFooter;
            this.includeSqlFooter.Location = new System.Drawing.Point(15, 89);
            this.includeSqlFooter.Name = "includeSqlFooter";
            this.includeSqlFooter.Size = new System.Drawing.Size(74, 17);
            this.includeSqlFooter.TabIndex = 30;
            this.includeSqlFooter.Text = "Sql Footer";
            this.includeSqlFooter.UseVisualStyleBackColor = true;
            this.includeSqlFooter.CheckedChanged += new System.EventHandler(this.includeSqlFooter_CheckedChanged);
            // 
            // AutoDetect
            // 
            this.AutoDetect.Location = new System.Drawing.Point(71, 236);
            this.AutoDetect.Name = "AutoDetect";
            this.AutoDetect.Size = new System.Drawing.Size(56, 20);
            this.AutoDetect.TabIndex = 29;
            this.AutoDetect.Text = "Auto";
            this.AutoDetect.UseVisualStyleBackColor = true;
            this.AutoDetect.Click += new System.EventHandler(this.AutoDetect_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.singleInsert);
            this.groupBox1.Controls.Add(this.multiInsert);
            this.groupBox1.Location = new System.Drawing.Point(5, 262);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(117, 68);
            this.groupBox1.TabIndex = 28;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "INSERT method";
            // 
            // singleInsert
            // 
            this.singleInsert.AutoSize = true;
            this.singleInsert.Location = new System.Drawing.Point(10, 42);
            this.singleInsert.Name = "singleInsert";
            this.singleInsert.Size = new System.Drawing.Size(105, 17);
            this.singleInsert.TabIndex = 1;
            this.singleInsert.Text = "Single Statement";
            this.singleInsert.UseVisualStyleBackColor = true;
            this.singleInsert.CheckedChanged += new System.EventHandler(this.singleInsert_CheckedChanged);
            // 
            // multiInsert
            // 
            this.multiInsert.AutoSize = true;
            this.multiInsert.Checked = true;
            this.multiInsert.Location = new System.Drawing.Point(10, 19);
            this.multiInsert.Name = "multiInsert";
            this.multiInsert.Size = new System.Drawing.Size(98, 17);
            this.multiInsert.TabIndex = 0;
            this.multiInsert.TabStop = true;
            this.multiInsert.Text = "Multi Statement";
            this.multiInsert.UseVisualStyleBackColor = true;
            this.multiInsert.CheckedChanged += new System.EventHandler(this.multiInsert_CheckedChanged);
            // 
            // includeRowNumber
            // 
            this.includeRowNumber.AutoSize = true;
            this.includeRowNumber.Checked = true;
            this.includeRowNumber.CheckState = System.Windows.Forms.CheckState.Checked;
            this.includeRowNumber.Location = new System.Drawing.Point(15, 67);
            this.includeRowNumber.Name = "includeRowNumber";
            this.includeRowNumber.Size = new System.Drawing.Size(106, 17);
            this.includeRowNumber.TabIndex = 27;
            this.includeRowNumber.Text = "1st Col = RowNo";
            this.includeRowNumber.UseVisualStyleBackColor = true;
            this.includeRowNumber.CheckedChanged += new System.EventHandler(this.includeRowNumber_CheckedChanged);
            // 
            // clearButton
            // 
            this.clearButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.clearButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.clearButton.Location = new System.Drawing.Point(4, 467);
            this.clearButton.Name = "clearButton";
            this.clearButton.Size = new System.Drawing.Size(61, 28);
            this.clearButton.TabIndex = 26;
            this.clearButton.Text = "Clear";
            this.clearButton.UseVisualStyleBackColor = true;
            this.clearButton.Click += new System.EventHandler(this.clearButton_Click);
            // 
            // showGrid
            // 
            this.showGrid.Location = new System.Drawing.Point(4, 370);
            this.showGrid.Name = "showGrid";
            this.showGrid.Size = new System.Drawing.Size(124, 27);
            this.showGrid.TabIndex = 13;
            this.showGrid.Text = "Get Preview";
            this.showGrid.UseVisualStyleBackColor = true;
            this.showGrid.Click += new System.EventHandler(this.showGrid_Click);
            // 
            // btnGetUPRNs
            // 
            this.btnGetUPRNs.Location = new System.Drawing.Point(4, 403);
            this.btnGetUPRNs.Name = "btnGetUPRNs";
            this.btnGetUPRNs.Size = new System.Drawing.Size(124, 28);
            this.btnGetUPRNs.TabIndex = 2;
            this.btnGetUPRNs.Text = "Create DataTable";
            this.btnGetUPRNs.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnGetUPRNs.UseVisualStyleBackColor = true;
            this.btnGetUPRNs.Click += new System.EventHandler(this.createDT_Click);
            // 
            // lblDelimiter
            // 
            this.lblDelimiter.AutoSize = true;
            this.lblDelimiter.Location = new System.Drawing.Point(3, 217);
            this.lblDelimiter.Name = "lblDelimiter";
            this.lblDelimiter.Size = new System.Drawing.Size(53, 13);
            this.lblDelimiter.TabIndex = 24;
            this.lblDelimiter.Text = "Delimiter :";
            // 
            // boxSeparator
            // 
            this.boxSeparator.AutoCompleteCustomSource.AddRange(new string[] {
            "\\t",
            ",",
            "|",
            ":"});
            this.boxSeparator.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            this.boxSeparator.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.CustomSource;
            this.boxSeparator.Location = new System.Drawing.Point(6, 236);
            this.boxSeparator.MaxLength = 5;
            this.boxSeparator.Name = "boxSeparator";
            this.boxSeparator.Size = new System.Drawing.Size(59, 20);
            this.boxSeparator.TabIndex = 23;
            this.boxSeparator.Text = "\\t";
            this.boxSeparator.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.boxSeparator.WordWrap = false;
            this.boxSeparator.TextChanged += new System.EventHandler(this.updateDelimiter);
            this.boxSeparator.Leave += new System.EventHandler(this.updateDelimiter);
            // 
            // loadButton
            // 
            this.loadButton.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.loadButton.Location = new System.Drawing.Point(4, 435);
            this.loadButton.Name = "loadButton";
            this.loadButton.Size = new System.Drawing.Size(124, 28);
            this.loadButton.TabIndex = 4;
            this.loadButton.Text = "Load File";
            this.loadButton.UseVisualStyleBackColor = true;
            this.loadButton.Click += new System.EventHandler(this.loadButton_Click);
            // 
            // cbAddCol1
            // 
            this.cbAddCol1.AutoSize = true;
            this.cbAddCol1.Location = new System.Drawing.Point(108, 194);
            this.cbAddCol1.Name = "cbAddCol1";
            this.cbAddCol1.Size = new System.Drawing.Size(15, 14);
            this.cbAddCol1.TabIndex = 19;
            this.cbAddCol1.UseVisualStyleBackColor = true;
            this.cbAddCol1.CheckedChanged += new System.EventHandler(this.cbAddCol1_CheckedChanged);
            // 
            // lstAddCol1
            // 
            this.lstAddCol1.Enabled = false;
            this.lstAddCol1.FormattingEnabled = true;
            this.lstAddCol1.Items.AddRange(new object[] {
            "INT",
            "MONEY",
            "DATETIME",
            "VARCHAR(30)",
            "VARCHAR(MAX)",
            "DECIMAL(4,2)",
            "DECIMAL(9,4)",
            "CHAR(4)"});
            this.lstAddCol1.Location = new System.Drawing.Point(6, 187);
            this.lstAddCol1.Name = "lstAddCol1";
            this.lstAddCol1.Size = new System.Drawing.Size(90, 21);
            this.lstAddCol1.TabIndex = 17;
            // 
            // lblAddCol1
            // 
            this.lblAddCol1.AutoSize = true;
            this.lblAddCol1.Location = new System.Drawing.Point(3, 145);
            this.lblAddCol1.Name = "lblAddCol1";
            this.lblAddCol1.Size = new System.Drawing.Size(83, 13);
            this.lblAddCol1.TabIndex = 12;
            this.lblAddCol1.Text = "Additional Col 1:";
            // 
            // boxAddCol1
            // 
            this.boxAddCol1.Enabled = false;
            this.boxAddCol1.Location = new System.Drawing.Point(6, 161);
            this.boxAddCol1.Name = "boxAddCol1";
            this.boxAddCol1.Size = new System.Drawing.Size(121, 20);
            this.boxAddCol1.TabIndex = 11;
            // 
            // exitButton
            // 
            this.exitButton.Location = new System.Drawing.Point(5, 500);
            this.exitButton.Name = "exitButton";
            this.exitButton.Size = new System.Drawing.Size(124, 28);
            this.exitButton.TabIndex = 7;
            this.exitButton.Text = "Exit";
            this.exitButton.UseVisualStyleBackColor = true;
            this.exitButton.Click += new System.EventHandler(this.btnExit_Click);
            // 
            // btnTab2SQL
            // 
            this.btnTab2SQL.Image = global::Tab2Sql.Properties.Resources.tick;
            this.btnTab2SQL.Location = new System.Drawing.Point(4, 336);
            this.btnTab2SQL.Name = "btnTab2SQL";
            this.btnTab2SQL.Size = new System.Drawing.Size(124, 28);
            this.btnTab2SQL.TabIndex = 1;
            this.btnTab2SQL.Text = "    Tab2Sql";
            this.btnTab2SQL.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnTab2SQL.UseVisualStyleBackColor = true;
            this.btnTab2SQL.Click += new System.EventHandler(this.tab2sql_click);
            // 
            // cbUseFirstRowAsHeader
            // 
            this.cbUseFirstRowAsHeader.AutoSize = true;
            this.cbUseFirstRowAsHeader.Checked = true;
            this.cbUseFirstRowAsHeader.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbUseFirstRowAsHeader.Location = new System.Drawing.Point(15, 44);
            this.cbUseFirstRowAsHeader.Name = "cbUseFirstRowAsHeader";
            this.cbUseFirstRowAsHeader.Size = new System.Drawing.Size(112, 17);
            this.cbUseFirstRowAsHeader.TabIndex = 2;
            this.cbUseFirstRowAsHeader.Text = "1st Row = Header";
            this.cbUseFirstRowAsHeader.UseVisualStyleBackColor = true;
            this.cbUseFirstRowAsHeader.CheckedChanged += new System.EventHandler(this.cbUseFirstRowAsHeader_CheckedChanged);
            // 
            // lblTableNameChoice
            // 
            this.lblTableNameChoice.AutoSize = true;
            this.lblTableNameChoice.Location = new System.Drawing.Point(1, 3);
            this.lblTableNameChoice.Name = "lblTableNameChoice";
            this.lblTableNameChoice.Size = new System.Drawing.Size(71, 13);
            this.lblTableNameChoice.TabIndex = 1;
            this.lblTableNameChoice.Text = "Table Name :";
            // 
            // boxChosenTableName
            // 
            this.boxChosenTableName.Location = new System.Drawing.Point(6, 19);
            this.boxChosenTableName.Name = "boxChosenTableName";
            this.boxChosenTableName.Size = new System.Drawing.Size(121, 20);
            this.boxChosenTableName.TabIndex = 0;
            this.boxChosenTableName.TextChanged += new System.EventHandler(this.boxChosenTableName_TextChanged);
            // 
            // aboutButton
            // 
            this.aboutButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.aboutButton.Image = global::Tab2Sql.Properties.Resources.information;
            this.aboutButton.Location = new System.Drawing.Point(625, 531);
            this.aboutButton.Name = "aboutButton";
            this.aboutButton.Size = new System.Drawing.Size(33, 28);
            this.aboutButton.TabIndex = 3;
            this.aboutButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.toolTip1.SetToolTip(this.aboutButton, "About this Program");
            this.aboutButton.UseVisualStyleBackColor = true;
            this.aboutButton.Click += new System.EventHandler(this.btnAbout_Click);
            // 
            // loadFileBox
            // 
            this.loadFileBox.FileName = "openFileDialog1";
            this.loadFileBox.FileOk += new System.ComponentModel.CancelEventHandler(this.loadFileBox_FileOk);
            // 
            // boxStatus
            // 
            this.boxStatus.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.boxStatus.Location = new System.Drawing.Point(664, 508);
            this.boxStatus.Multiline = true;
            this.boxStatus.Name = "boxStatus";
            this.boxStatus.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.boxStatus.Size = new System.Drawing.Size(157, 108);
            this.boxStatus.TabIndex = 11;
            // 
            // toclipboardButton
            // 
            this.toclipboardButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.toclipboardButton.BackColor = System.Drawing.SystemColors.ActiveBorder;
            this.toclipboardButton.Image = global::Tab2Sql.Properties.Resources.copy;
            this.toclipboardButton.Location = new System.Drawing.Point(625, 565);
            this.toclipboardButton.Name = "toclipboardButton";
            this.toclipboardButton.Size = new System.Drawing.Size(33, 28);
            this.toclipboardButton.TabIndex = 8;
            this.toolTip1.SetToolTip(this.toclipboardButton, "Copy Output to Clipboard");
            this.toclipboardButton.UseVisualStyleBackColor = false;
            this.toclipboardButton.Click += new System.EventHandler(this.copy2clipboard_click);
            // 
            // dbinfoButton
            // 
            this.dbinfoButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.dbinfoButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dbinfoButton.Location = new System.Drawing.Point(625, 469);
            this.dbinfoButton.Name = "dbinfoButton";
            this.dbinfoButton.Size = new System.Drawing.Size(33, 28);
            this.dbinfoButton.TabIndex = 12;
            this.dbinfoButton.Text = "db";
            this.toolTip1.SetToolTip(this.dbinfoButton, "load db");
            this.dbinfoButton.UseVisualStyleBackColor = true;
            this.dbinfoButton.Click += new System.EventHandler(this.db_Click);
            // 
            // diagsButton
            // 
            this.diagsButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.diagsButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 5.75F);
            this.diagsButton.Location = new System.Drawing.Point(625, 500);
            this.diagsButton.Margin = new System.Windows.Forms.Padding(0);
            this.diagsButton.Name = "diagsButton";
            this.diagsButton.Size = new System.Drawing.Size(33, 28);
            this.diagsButton.TabIndex = 13;
            this.diagsButton.Text = "RAM";
            this.diagsButton.TextImageRelation = System.Windows.Forms.TextImageRelation.TextAboveImage;
            this.toolTip1.SetToolTip(this.diagsButton, "memory usage stat");
            this.diagsButton.UseVisualStyleBackColor = true;
            this.diagsButton.Click += new System.EventHandler(this.diagsBtn_Click);
            // 
            // backgroundWorker1
            // 
            this.backgroundWorker1.WorkerReportsProgress = true;
            this.backgroundWorker1.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorker1_DoWork);
            this.backgroundWorker1.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.backgroundWorker1_ProgressChanged);
            this.backgroundWorker1.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorker1_RunWorkerCompleted);
            // 
            // progressBar1
            // 
            this.progressBar1.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.progressBar1.ForeColor = System.Drawing.Color.Red;
            this.progressBar1.Location = new System.Drawing.Point(664, 622);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(157, 27);
            this.progressBar1.TabIndex = 15;
            // 
            // pivotButton
            // 
            this.pivotButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.pivotButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.pivotButton.Location = new System.Drawing.Point(625, 436);
            this.pivotButton.Name = "pivotButton";
            this.pivotButton.Size = new System.Drawing.Size(33, 28);
            this.pivotButton.TabIndex = 21;
            this.pivotButton.Text = "pv";
            this.toolTip1.SetToolTip(this.pivotButton, "\r\npivot/tranform");
            this.pivotButton.UseVisualStyleBackColor = true;
            this.pivotButton.Click += new System.EventHandler(this.pivotButton_Click);
            // 
            // save
            // 
            this.save.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.save.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.save.Location = new System.Drawing.Point(625, 368);
            this.save.Name = "save";
            this.save.Size = new System.Drawing.Size(33, 28);
            this.save.TabIndex = 26;
            this.save.Text = "save";
            this.toolTip1.SetToolTip(this.save, "save output");
            this.save.UseVisualStyleBackColor = true;
            this.save.Click += new System.EventHandler(this.save_Click);
            // 
            // quickSave
            // 
            this.quickSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.quickSave.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.quickSave.Location = new System.Drawing.Point(625, 402);
            this.quickSave.Name = "quickSave";
            this.quickSave.Size = new System.Drawing.Size(33, 28);
            this.quickSave.TabIndex = 27;
            this.quickSave.Text = "qksv";
            this.toolTip1.SetToolTip(this.quickSave, "quicksave output (no options)");
            this.quickSave.UseVisualStyleBackColor = true;
            this.quickSave.Click += new System.EventHandler(this.quickSave_Click);
            // 
            // wipeTop
            // 
            this.wipeTop.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.wipeTop.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.wipeTop.Location = new System.Drawing.Point(794, 27);
            this.wipeTop.Name = "wipeTop";
            this.wipeTop.Size = new System.Drawing.Size(23, 25);
            this.wipeTop.TabIndex = 24;
            this.wipeTop.Text = "x";
            this.toolTip1.SetToolTip(this.wipeTop, "Wipe input box");
            this.wipeTop.UseVisualStyleBackColor = true;
            this.wipeTop.Click += new System.EventHandler(this.wipeTop_Click);
            // 
            // wipeBottom
            // 
            this.wipeBottom.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.wipeBottom.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.wipeBottom.Location = new System.Drawing.Point(625, 638);
            this.wipeBottom.Name = "wipeBottom";
            this.wipeBottom.Size = new System.Drawing.Size(33, 28);
            this.wipeBottom.TabIndex = 28;
            this.wipeBottom.Text = "x";
            this.toolTip1.SetToolTip(this.wipeBottom, "Wipe output box");
            this.wipeBottom.UseVisualStyleBackColor = true;
            this.wipeBottom.Click += new System.EventHandler(this.ClearBottomTextBox_Click);
            // 
            // runSQL
            // 
            this.runSQL.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.runSQL.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.runSQL.Location = new System.Drawing.Point(626, 329);
            this.runSQL.Name = "runSQL";
            this.runSQL.Size = new System.Drawing.Size(33, 28);
            this.runSQL.TabIndex = 30;
            this.runSQL.Text = "run";
            this.toolTip1.SetToolTip(this.runSQL, "save output");
            this.runSQL.UseVisualStyleBackColor = true;
            this.runSQL.Click += new System.EventHandler(this.runSQL_Click);
            // 
            // tidyButton
            // 
            this.tidyButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.tidyButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tidyButton.Location = new System.Drawing.Point(625, 289);
            this.tidyButton.Name = "tidyButton";
            this.tidyButton.Size = new System.Drawing.Size(33, 28);
            this.tidyButton.TabIndex = 31;
            this.tidyButton.Text = "tidy";
            this.toolTip1.SetToolTip(this.tidyButton, "format sql query (BETA)");
            this.tidyButton.UseVisualStyleBackColor = true;
            this.tidyButton.Click += new System.EventHandler(this.tidyButton_Click);
            // 
            // button1
            // 
            this.button1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.button1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button1.Location = new System.Drawing.Point(794, 58);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(23, 25);
            this.button1.TabIndex = 33;
            this.button1.Text = "g";
            this.toolTip1.SetToolTip(this.button1, "Wipe input box");
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem1,
            this.optionsToolStripMenuItem,
            this.toolsToolStripMenuItem,
            this.inputToolStripMenuItem,
            this.outputToolStripMenuItem,
            this.displayToolStripMenuItem,
            this.internalDBToolStripMenuItem,
            this.helpToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(960, 24);
            this.menuStrip1.TabIndex = 23;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.openFileToolStripMenuItem,
            this.openExcelFileToolStripMenuItem,
            this.openFolderToolStripMenuItem,
            this.recentToolStripMenuItem,
            this.saveToolStripMenuItem,
            this.saveAsToolStripMenuItem,
            this.exitToolStripMenuItem});
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(37, 20);
            this.toolStripMenuItem1.Text = "File";
            // 
            // openFileToolStripMenuItem
            // 
            this.openFileToolStripMenuItem.Name = "openFileToolStripMenuItem";
            this.openFileToolStripMenuItem.Size = new System.Drawing.Size(139, 22);
            this.openFileToolStripMenuItem.Text = "Open File...";
            this.openFileToolStripMenuItem.Click += new System.EventHandler(this.openFileToolStripMenuItem_Click);
            // 
            // openExcelFileToolStripMenuItem
            // 
            this.openExcelFileToolStripMenuItem.Name = "openExcelFileToolStripMenuItem";
            this.openExcelFileToolStripMenuItem.Size = new System.Drawing.Size(139, 22);
            this.openExcelFileToolStripMenuItem.Text = "Open Excel File...";
            this.openExcelFileToolStripMenuItem.Click += new System.EventHandler(this.OpenXLS);
            // 
            // openFolderToolStripMenuItem
            // 
            this.openFolderToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.getFileListToolStripMenuItem,
            this.processAllFilesInFolderToolStripMenuItem});
            this.openFolderToolStripMenuItem.Name = "openFolderToolStripMenuItem";
            this.openFolderToolStripMenuItem.Size = new System.Drawing.Size(139, 22);
            this.openFolderToolStripMenuItem.Text = "Open Folder";
            // 
            // getFileListToolStripMenuItem
            // 
            this.getFileListToolStripMenuItem.Name = "getFileListToolStripMenuItem";
            this.getFileListToolStripMenuItem.Size = new System.Drawing.Size(206, 22);
            this.getFileListToolStripMenuItem.Text = "Get File List";
            this.getFileListToolStripMenuItem.Click += new System.EventHandler(this.getFileListToolStripMenuItem_Click);
            // 
            // processAllFilesInFolderToolStripMenuItem
            // 
            this.processAllFilesInFolderToolStripMenuItem.Name = "processAllFilesInFolderToolStripMenuItem";
            this.processAllFilesInFolderToolStripMenuItem.Size = new System.Drawing.Size(206, 22);
            this.processAllFilesInFolderToolStripMenuItem.Text = "Process All Files In Folder";
            this.processAllFilesInFolderToolStripMenuItem.Click += new System.EventHandler(this.processAllFilesInFolderToolStripMenuItem_Click);
            // 
            // recentToolStripMenuItem
            // 
            this.recentToolStripMenuItem.Enabled = false;
            this.recentToolStripMenuItem.Name = "recentToolStripMenuItem";
            this.recentToolStripMenuItem.Size = new System.Drawing.Size(139, 22);
            this.recentToolStripMenuItem.Text = "Recent";
            // 
            // saveToolStripMenuItem
            // 
            this.saveToolStripMenuItem.Name = "saveToolStripMenuItem";
            this.saveToolStripMenuItem.Size = new System.Drawing.Size(139, 22);
            this.saveToolStripMenuItem.Text = "Save";
            this.saveToolStripMenuItem.Click += new System.EventHandler(this.saveToolStripMenuItem_Click);
            // 
            // saveAsToolStripMenuItem
            // 
            this.saveAsToolStripMenuItem.Name = "saveAsToolStripMenuItem";
            this.saveAsToolStripMenuItem.Size = new System.Drawing.Size(139, 22);
            this.saveAsToolStripMenuItem.Text = "Save As...";
            this.saveAsToolStripMenuItem.Click += new System.EventHandler(this.saveAsToolStripMenuItem_Click);
            // 
            // exitToolStripMenuItem
            // 
            this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
            this.exitToolStripMenuItem.Size = new System.Drawing.Size(139, 22);
            this.exitToolStripMenuItem.Text = "Exit";
            this.exitToolStripMenuItem.Click += new System.EventHandler(this.exitToolStripMenuItem_Click);
            // 
            // optionsToolStripMenuItem
            // 
            this.optionsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.settingsToolStripMenuItem,
            this.listSToolStripMenuItem});
            this.optionsToolStripMenuItem.Name = "optionsToolStripMenuItem";
            this.optionsToolStripMenuItem.Size = new System.Drawing.Size(61, 20);
            this.optionsToolStripMenuItem.Text = "Options";
            // 
            // settingsToolStripMenuItem
            // 
            this.settingsToolStripMenuItem.Name = "settingsToolStripMenuItem";
            this.settingsToolStripMenuItem.Size = new System.Drawing.Size(144, 22);
            this.settingsToolStripMenuItem.Text = "View Settings";
            this.settingsToolStripMenuItem.Click += new System.EventHandler(this.settingsToolStripMenuItem_Click);
            // 
            // listSToolStripMenuItem
            // 
            this.listSToolStripMenuItem.Name = "listSToolStripMenuItem";
            this.listSToolStripMenuItem.Size = new System.Drawing.Size(144, 22);
            this.listSToolStripMenuItem.Text = "List Settings";
            this.listSToolStripMenuItem.Click += new System.EventHandler(this.listSToolStripMenuItem_Click);
            // 
            // toolsToolStripMenuItem
            // 
            this.toolsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.sQLConvertToolStripMenuItem,
            this.sQLTransformToolStripMenuItem,
            this.dBAnalyseToolStripMenuItem,
            this.sqliteToolStripMenuItem});
            this.toolsToolStripMenuItem.Name = "toolsToolStripMenuItem";
            this.toolsToolStripMenuItem.Size = new System.Drawing.Size(48, 20);
            this.toolsToolStripMenuItem.Text = "Tools";
            // 
            // sQLConvertToolStripMenuItem
            // 
            this.sQLConvertToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mySQLMSSQLToolStripMenuItem,
            this.sqlAnywhereToTSqlToolStripMenuItem,
            this.tSqlToInformixToolStripMenuItem,
            this.tSqlToMSAccessToolStripMenuItem,
            this.tSqlToSqlAnywhereToolStripMenuItem,
            this.tSqlToSQLiteToolStripMenuItem});
            this.sQLConvertToolStripMenuItem.Name = "sQLConvertToolStripMenuItem";
            this.sQLConvertToolStripMenuItem.Size = new System.Drawing.Size(153, 22);
            this.sQLConvertToolStripMenuItem.Text = "SQL Convert";
            // 
            // mySQLMSSQLToolStripMenuItem
            // 
            this.mySQLMSSQLToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.insertsToolStripMenuItem});
            this.mySQLMSSQLToolStripMenuItem.Name = "mySQLMSSQLToolStripMenuItem";
            this.mySQLMSSQLToolStripMenuItem.Size = new System.Drawing.Size(188, 22);
            this.mySQLMSSQLToolStripMenuItem.Text = "MySQL to T-Sql";
            this.mySQLMSSQLToolStripMenuItem.Click += new System.EventHandler(this.mySQLMSSQLToolStripMenuItem_Click);
            // 
            // insertsToolStripMenuItem
            // 
            this.insertsToolStripMenuItem.Name = "insertsToolStripMenuItem";
            this.insertsToolStripMenuItem.Size = new System.Drawing.Size(108, 22);
            this.insertsToolStripMenuItem.Text = "Inserts";
            this.insertsToolStripMenuItem.Click += new System.EventHandler(this.insertsToolStripMenuItem_Click);
            // 
            // sqlAnywhereToTSqlToolStripMenuItem
            // 
            this.sqlAnywhereToTSqlToolStripMenuItem.Name = "sqlAnywhereToTSqlToolStripMenuItem";
            this.sqlAnywhereToTSqlToolStripMenuItem.Size = new System.Drawing.Size(188, 22);
            this.sqlAnywhereToTSqlToolStripMenuItem.Text = "SqlAnywhere to T-Sql";
            this.sqlAnywhereToTSqlToolStripMenuItem.Click += new System.EventHandler(this.sqlAnywhereToTSqlToolStripMenuItem_Click);
            // 
            // tSqlToInformixToolStripMenuItem
            // 
            this.tSqlToInformixToolStripMenuItem.Name = "tSqlToInformixToolStripMenuItem";
            this.tSqlToInformixToolStripMenuItem.Size = new System.Drawing.Size(188, 22);
            this.tSqlToInformixToolStripMenuItem.Text = "T-Sql to Informix";
            this.tSqlToInformixToolStripMenuItem.Click += new System.EventHandler(this.tSqlToInformixToolStripMenuItem_Click);
            // 
            // tSqlToMSAccessToolStripMenuItem
            // 
            this.tSqlToMSAccessToolStripMenuItem.Name = "tSqlToMSAccessToolStripMenuItem";
            this.tSqlToMSAccessToolStripMenuItem.Size = new System.Drawing.Size(188, 22);
            this.tSqlToMSAccessToolStripMenuItem.Text = "T-Sql to MS Access";
            this.tSqlToMSAccessToolStripMenuItem.Click += new System.EventHandler(this.tSqlToMSAccessToolStripMenuItem_Click);
            // 
            // tSqlToSqlAnywhereToolStripMenuItem
            // 
            this.tSqlToSqlAnywhereToolStripMenuItem.Name = "tSqlToSqlAnywhereToolStripMenuItem";
            this.tSqlToSqlAnywhereToolStripMenuItem.Size = new System.Drawing.Size(188, 22);
            this.tSqlToSqlAnywhereToolStripMenuItem.Text = "T-Sql to SqlAnywhere";
            this.tSqlToSqlAnywhereToolStripMenuItem.Click += new System.EventHandler(this.tSqlToSqlAnywhereToolStripMenuItem_Click);
            // 
            // tSqlToSQLiteToolStripMenuItem
            // 
            this.tSqlToSQLiteToolStripMenuItem.Name = "tSqlToSQLiteToolStripMenuItem";
            this.tSqlToSQLiteToolStripMenuItem.Size = new System.Drawing.Size(188, 22);
            this.tSqlToSQLiteToolStripMenuItem.Text = "T-Sql to SQLite";
            this.tSqlToSQLiteToolStripMenuItem.Click += new System.EventHandler(this.tSqlToSQLiteToolStripMenuItem_Click);
            // 
            // sQLTransformToolStripMenuItem
            // 
            this.sQLTransformToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.multipleUpdatesIntoOneToolStripMenuItem,
            this.formatStatementToolStripMenuItem});
            this.sQLTransformToolStripMenuItem.Name = "sQLTransformToolStripMenuItem";
            this.sQLTransformToolStripMenuItem.Size = new System.Drawing.Size(153, 22);
            this.sQLTransformToolStripMenuItem.Text = "SQL Transform";
            // 
            // multipleUpdatesIntoOneToolStripMenuItem
            // 
            this.multipleUpdatesIntoOneToolStripMenuItem.Name = "multipleUpdatesIntoOneToolStripMenuItem";
            this.multipleUpdatesIntoOneToolStripMenuItem.Size = new System.Drawing.Size(213, 22);
            this.multipleUpdatesIntoOneToolStripMenuItem.Text = "Multiple Updates into One";
            this.multipleUpdatesIntoOneToolStripMenuItem.Click += new System.EventHandler(this.multipleUpdatesIntoOneToolStripMenuItem_Click);
            // 
            // formatStatementToolStripMenuItem
            // 
            this.formatStatementToolStripMenuItem.Name = "formatStatementToolStripMenuItem";
            this.formatStatementToolStripMenuItem.Size = new System.Drawing.Size(213, 22);
            this.formatStatementToolStripMenuItem.Text = "Format Statement";
            this.formatStatementToolStripMenuItem.Click += new System.EventHandler(this.formatStatementToolStripMenuItem_Click);
            // 
            // dBAnalyseToolStripMenuItem
            // 
            this.dBAnalyseToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.inStrTextToolStripMenuItem,
            this.targetExistingTableToolStripMenuItem});
            this.dBAnalyseToolStripMenuItem.Name = "dBAnalyseToolStripMenuItem";
            this.dBAnalyseToolStripMenuItem.Size = new System.Drawing.Size(153, 22);
            this.dBAnalyseToolStripMenuItem.Text = "DBAnalyse";
            // 
            // inStrTextToolStripMenuItem
            // 
            this.inStrTextToolStripMenuItem.Name = "inStrTextToolStripMenuItem";
            this.inStrTextToolStripMenuItem.Size = new System.Drawing.Size(183, 22);
            this.inStrTextToolStripMenuItem.Text = "InStr Text";
            this.inStrTextToolStripMenuItem.Click += new System.EventHandler(this.inStrTextToolStripMenuItem_Click);
            // 
            // targetExistingTableToolStripMenuItem
            // 
            this.targetExistingTableToolStripMenuItem.Name = "targetExistingTableToolStripMenuItem";
            this.targetExistingTableToolStripMenuItem.Size = new System.Drawing.Size(183, 22);
            this.targetExistingTableToolStripMenuItem.Text = "Target Existing Table";
            this.targetExistingTableToolStripMenuItem.Click += new System.EventHandler(this.targetExistingTableToolStripMenuItem_Click);
            // 
            // sqliteToolStripMenuItem
            // 
            this.sqliteToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.output2SqliteToolStripMenuItem,
            this.input2SqliteToolStripMenuItem,
            this.sqliteSchemaInfoToolStripMenuItem,
            this.historyDBToolStripMenuItem});
            this.sqliteToolStripMenuItem.Name = "sqliteToolStripMenuItem";
            this.sqliteToolStripMenuItem.Size = new System.Drawing.Size(153, 22);
            this.sqliteToolStripMenuItem.Text = "sqlite";
            // 
            // output2SqliteToolStripMenuItem
            // 
            this.output2SqliteToolStripMenuItem.Name = "output2SqliteToolStripMenuItem";
            this.output2SqliteToolStripMenuItem.Size = new System.Drawing.Size(170, 22);
            this.output2SqliteToolStripMenuItem.Text = "output2Sqlite";
            this.output2SqliteToolStripMenuItem.Click += new System.EventHandler(this.output2SqliteToolStripMenuItem_Click);
            // 
            // input2SqliteToolStripMenuItem
            // 
            this.input2SqliteToolStripMenuItem.Name = "input2SqliteToolStripMenuItem";
            this.input2SqliteToolStripMenuItem.Size = new System.Drawing.Size(170, 22);
            this.input2SqliteToolStripMenuItem.Text = "input2Sqlite";
            this.input2SqliteToolStripMenuItem.Click += new System.EventHandler(this.input2SqliteToolStripMenuItem_Click);
            // 
            // sqliteSchemaInfoToolStripMenuItem
            // 
            this.sqliteSchemaInfoToolStripMenuItem.Name = "sqliteSchemaInfoToolStripMenuItem";
            this.sqliteSchemaInfoToolStripMenuItem.Size = new System.Drawing.Size(170, 22);
            this.sqliteSchemaInfoToolStripMenuItem.Text = "sqlite schema info";
            this.sqliteSchemaInfoToolStripMenuItem.Click += new System.EventHandler(this.sqliteSchemaInfoToolStripMenuItem_Click);
            // 
            // historyDBToolStripMenuItem
            // 
            this.historyDBToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.addFileEntryToolStripMenuItem,
            this.adhocToolStripMenuItem,
            this.previousToolStripMenuItem,
            this.nextToolStripMenuItem});
            this.historyDBToolStripMenuItem.Name = "historyDBToolStripMenuItem";
            this.historyDBToolStripMenuItem.Size = new System.Drawing.Size(170, 22);
            this.historyDBToolStripMenuItem.Text = "historyDB";
            // 
            // addFileEntryToolStripMenuItem
            // 
            this.addFileEntryToolStripMenuItem.Name = "addFileEntryToolStripMenuItem";
            this.addFileEntryToolStripMenuItem.Size = new System.Drawing.Size(169, 22);
            this.addFileEntryToolStripMenuItem.Text = "AddFileEntry";
            this.addFileEntryToolStripMenuItem.Click += new System.EventHandler(this.addFileEntryToolStripMenuItem_Click);
            // 
            // adhocToolStripMenuItem
            // 
            this.adhocToolStripMenuItem.Name = "adhocToolStripMenuItem";
            this.adhocToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.F9)
                        | System.Windows.Forms.Keys.Back)));
            this.adhocToolStripMenuItem.Size = new System.Drawing.Size(169, 22);
            this.adhocToolStripMenuItem.Text = "Adhoc";
            this.adhocToolStripMenuItem.Click += new System.EventHandler(this.adhocToolStripMenuItem_Click);
            // 
            // previousToolStripMenuItem
            // 
            this.previousToolStripMenuItem.Name = "previousToolStripMenuItem";
            this.previousToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((((System.Windows.Forms.Keys.LButton | System.Windows.Forms.Keys.MButton) 
                        | System.Windows.Forms.Keys.Space) 
                        | System.Windows.Forms.Keys.Alt)));
            this.previousToolStripMenuItem.Size = new System.Drawing.Size(169, 22);
            this.previousToolStripMenuItem.Text = "Previous";
            this.previousToolStripMenuItem.Click += new System.EventHandler(this.previousToolStripMenuItem_Click);
            // 
            // nextToolStripMenuItem
            // 
            this.nextToolStripMenuItem.Name = "nextToolStripMenuItem";
            this.nextToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)(((((System.Windows.Forms.Keys.LButton | System.Windows.Forms.Keys.RButton)
                        | System.Windows.Forms.Keys.MButton) 
                        | System.Windows.Forms.Keys.Space) 
                        | System.Windows.Forms.Keys.Alt)));
            this.nextToolStripMenuItem.Size = new System.Drawing.Size(169, 22);
            this.nextToolStripMenuItem.Text = "Next ";
            this.nextToolStripMenuItem.Click += new System.EventHandler(this.nextToolStripMenuItem_Click);
            // 
            // inputToolStripMenuItem
            // 
            this.inputToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripSeparator2,
            this.getRidOfToolStripMenuItem,
            this.dateAdjustmentToolStripMenuItem,
            this.deleteLinesToolStripMenuItem,
            this.distinctLinesOnlyToolStripMenuItem,
            this.toolStripSeparator5,
            this.list2ToolStripMenuItem,
            this.toolStripSeparator1,
            this.delimiterStuffToolStripMenuItem,
            this.toolStripSeparator4,
            this.wordStatsToolStripMenuItem,
            this.basicStatsToolStripMenuItem});
            this.inputToolStripMenuItem.Name = "inputToolStripMenuItem";
            this.inputToolStripMenuItem.Size = new System.Drawing.Size(50, 20);
            this.inputToolStripMenuItem.Text = " Input";
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(169, 6);
            // 
            // getRidOfToolStripMenuItem
            // 
            this.getRidOfToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem2,
            this.excessSpaces2ToolStripMenuItem,
            this.toolStripSeparator3,
            this.doubleQuotesToolStripMenuItem,
            this.singleQuotesToolStripMenuItem,
            this.currencySymbolsToolStripMenuItem,
            this.nULLToolStripMenuItem,
            this.customToolStripMenuItem});
            this.getRidOfToolStripMenuItem.Name = "getRidOfToolStripMenuItem";
            this.getRidOfToolStripMenuItem.Size = new System.Drawing.Size(172, 22);
            this.getRidOfToolStripMenuItem.Text = "Get Rid Of...";
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            this.toolStripMenuItem2.Size = new System.Drawing.Size(198, 22);
            this.toolStripMenuItem2.Tag = "getRid-trim";
            this.toolStripMenuItem2.Text = "Spaces (End of Row)";
            this.toolStripMenuItem2.Click += new System.EventHandler(this.getRid);
            // 
            // excessSpaces2ToolStripMenuItem
            // 
            this.excessSpaces2ToolStripMenuItem.Name = "excessSpaces2ToolStripMenuItem";
            this.excessSpaces2ToolStripMenuItem.Size = new System.Drawing.Size(198, 22);
            this.excessSpaces2ToolStripMenuItem.Tag = "getRid-excess";
            this.excessSpaces2ToolStripMenuItem.Text = "Spaces (Excess)";
            this.excessSpaces2ToolStripMenuItem.Click += new System.EventHandler(this.getRid);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(195, 6);
            // 
            // doubleQuotesToolStripMenuItem
            // 
            this.doubleQuotesToolStripMenuItem.Name = "doubleQuotesToolStripMenuItem";
            this.doubleQuotesToolStripMenuItem.Size = new System.Drawing.Size(198, 22);
            this.doubleQuotesToolStripMenuItem.Tag = "getRid-dq";
            this.doubleQuotesToolStripMenuItem.Text = "Double Quotes";
            this.doubleQuotesToolStripMenuItem.Click += new System.EventHandler(this.getRid);
            // 
            // singleQuotesToolStripMenuItem
            // 
            this.singleQuotesToolStripMenuItem.Name = "singleQuotesToolStripMenuItem";
            this.singleQuotesToolStripMenuItem.Size = new System.Drawing.Size(198, 22);
            this.singleQuotesToolStripMenuItem.Tag = "getRid-sq";
            this.singleQuotesToolStripMenuItem.Text = "Single Quotes";
            this.singleQuotesToolStripMenuItem.Click += new System.EventHandler(this.getRid);
            // 
            // currencySymbolsToolStripMenuItem
            // 
            this.currencySymbolsToolStripMenuItem.Name = "currencySymbolsToolStripMenuItem";
            this.currencySymbolsToolStripMenuItem.Size = new System.Drawing.Size(198, 22);
            this.currencySymbolsToolStripMenuItem.Tag = "getRid-currency";
            this.currencySymbolsToolStripMenuItem.Text = "Currency Symbols";
            this.currencySymbolsToolStripMenuItem.Click += new System.EventHandler(this.getRid);
            // 
            // nULLToolStripMenuItem
            // 
            this.nULLToolStripMenuItem.Name = "nULLToolStripMenuItem";
            this.nULLToolStripMenuItem.Size = new System.Drawing.Size(198, 22);
            this.nULLToolStripMenuItem.Tag = "getRid-null";
            this.nULLToolStripMenuItem.Text = "\'NULL\' ";
            this.nULLToolStripMenuItem.Click += new System.EventHandler(this.getRid);
            // 
            // customToolStripMenuItem
            // 
            this.customToolStripMenuItem.Name = "customToolStripMenuItem";
            this.customToolStripMenuItem.Size = new System.Drawing.Size(198, 22);
            this.customToolStripMenuItem.Tag = "getRid-custom";
            this.customToolStripMenuItem.Text = "Specify Custom Pattern";
            this.customToolStripMenuItem.Click += new System.EventHandler(this.getRid);
            // 
            // dateAdjustmentToolStripMenuItem
            // 
            this.dateAdjustmentToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.headingUKDateFormat,
            this.dDMMYYYYToDDMMYYYYToolStripMenuItem,
            this.dDMMYYYYToDDMMYYYYToolStripMenuItem1,
            this.mMDDYYYYToDDMMYYYYToolStripMenuItem,
            this.yYYYMMDDToDDMMYYYYToolStripMenuItem,
            this.dDMMMMYYYYToolStripMenuItem,
            this.dDMMYYYYToDDMMYYYYToolStripMenuItem2,
            this.toolStripSeparator6,
            this.headingFromUKDateFormat,
            this.dDMMYYYYToYYYYMMDDToolStripMenuItem,
            this.dDMMYYYYToMMDDYYYYToolStripMenuItem,
            this.dDMMYYYYToUnixEpochTimeToolStripMenuItem,
            this.toolStripSeparator7,
            this.headingUSDateFormat,
            this.mMDDYYYYToMMDDYYYYToolStripMenuItem,
            this.mMDDYYYYToMMDDYYYYToolStripMenuItem1,
            this.mMDDYYYYToMMDDToolStripMenuItem,
            this.toolStripSeparator8,
            this.headingFromISOFormat,
            this.yYYYMMDDToYYYYMMDDToolStripMenuItem,
            this.yYYYMMDDToYYYYMMDDToolStripMenuItem1,
            this.yYYYMMDDToYYYYMMDDToolStripMenuItem2,
            this.toolStripSeparator9,
            this.headingGeneral,
            this.removeTimeFragment});
            this.dateAdjustmentToolStripMenuItem.Name = "dateAdjustmentToolStripMenuItem";
            this.dateAdjustmentToolStripMenuItem.Size = new System.Drawing.Size(172, 22);
            this.dateAdjustmentToolStripMenuItem.Text = "Adjust Dates";
            // 
            // headingUKDateFormat
            // 
            this.headingUKDateFormat.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.headingUKDateFormat.Name = "headingUKDateFormat";
            this.headingUKDateFormat.Size = new System.Drawing.Size(261, 22);
            this.headingUKDateFormat.Text = "To UK Date Format";
            // 
            // dDMMYYYYToDDMMYYYYToolStripMenuItem
            // 
            this.dDMMYYYYToDDMMYYYYToolStripMenuItem.Name = "dDMMYYYYToDDMMYYYYToolStripMenuItem";
            this.dDMMYYYYToDDMMYYYYToolStripMenuItem.Size = new System.Drawing.Size(261, 22);
            this.dDMMYYYYToDDMMYYYYToolStripMenuItem.Tag = "d.m.y-d/m/y";
            this.dDMMYYYYToDDMMYYYYToolStripMenuItem.Text = "DD.MM.YYYY to DD/MM/YYYY";
            this.dDMMYYYYToDDMMYYYYToolStripMenuItem.Click += new System.EventHandler(this.dateAdjust);
            // 
            // dDMMYYYYToDDMMYYYYToolStripMenuItem1
            // 
            this.dDMMYYYYToDDMMYYYYToolStripMenuItem1.Name = "dDMMYYYYToDDMMYYYYToolStripMenuItem1";
            this.dDMMYYYYToDDMMYYYYToolStripMenuItem1.Size = new System.Drawing.Size(261, 22);
            this.dDMMYYYYToDDMMYYYYToolStripMenuItem1.Tag = "d-m-y-d/m/y";
            this.dDMMYYYYToDDMMYYYYToolStripMenuItem1.Text = "DD-MM-YYYY to DD/MM/YYYY";
            this.dDMMYYYYToDDMMYYYYToolStripMenuItem1.Click += new System.EventHandler(this.dateAdjust);
            // 
            // mMDDYYYYToDDMMYYYYToolStripMenuItem
            // 
            this.mMDDYYYYToDDMMYYYYToolStripMenuItem.Name = "mMDDYYYYToDDMMYYYYToolStripMenuItem";
            this.mMDDYYYYToDDMMYYYYToolStripMenuItem.Size = new System.Drawing.Size(261, 22);
            this.mMDDYYYYToDDMMYYYYToolStripMenuItem.Tag = "m/d/y-d/m/y";
            this.mMDDYYYYToDDMMYYYYToolStripMenuItem.Text = "MM/DD/YYYY to DD/MM/YYYY";
            this.mMDDYYYYToDDMMYYYYToolStripMenuItem.Click += new System.EventHandler(this.dateAdjust);
            // 
            // yYYYMMDDToDDMMYYYYToolStripMenuItem
            // 
            this.yYYYMMDDToDDMMYYYYToolStripMenuItem.Name = "yYYYMMDDToDDMMYYYYToolStripMenuItem";
            this.yYYYMMDDToDDMMYYYYToolStripMenuItem.Size = new System.Drawing.Size(261, 22);
            this.yYYYMMDDToDDMMYYYYToolStripMenuItem.Tag = "y-m-d-d/m/y";
            this.yYYYMMDDToDDMMYYYYToolStripMenuItem.Text = "YYYY-MM-DD to DD/MM/YYYY";
            this.yYYYMMDDToDDMMYYYYToolStripMenuItem.Click += new System.EventHandler(this.dateAdjust);
            // 
            // dDMMMMYYYYToolStripMenuItem
            // 
            this.dDMMMMYYYYToolStripMenuItem.Name = "dDMMMMYYYYToolStripMenuItem";
            this.dDMMMMYYYYToolStripMenuItem.Size = new System.Drawing.Size(261, 22);
            this.dDMMMMYYYYToolStripMenuItem.Tag = "d mm y-d/m/y";
            this.dDMMMMYYYYToolStripMenuItem.Text = "DD mmmm YYYY to DD/MM/YYYY";
            this.dDMMMMYYYYToolStripMenuItem.Click += new System.EventHandler(this.dateAdjust);
            // 
            // dDMMYYYYToDDMMYYYYToolStripMenuItem2
            // 
            this.dDMMYYYYToDDMMYYYYToolStripMenuItem2.Name = "dDMMYYYYToDDMMYYYYToolStripMenuItem2";
            this.dDMMYYYYToDDMMYYYYToolStripMenuItem2.Size = new System.Drawing.Size(261, 22);
            this.dDMMYYYYToDDMMYYYYToolStripMenuItem2.Tag = "dmy-d/m/y";
            this.dDMMYYYYToDDMMYYYYToolStripMenuItem2.Text = "DDMMYYYY to DD/MM/YYYY";
            this.dDMMYYYYToDDMMYYYYToolStripMenuItem2.Click += new System.EventHandler(this.dateAdjust);
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            this.toolStripSeparator6.Size = new System.Drawing.Size(258, 6);
            // 
            // headingFromUKDateFormat
            // 
            this.headingFromUKDateFormat.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.headingFromUKDateFormat.Name = "headingFromUKDateFormat";
            this.headingFromUKDateFormat.Size = new System.Drawing.Size(261, 22);
            this.headingFromUKDateFormat.Text = "From UK Date Format";
            // 
            // dDMMYYYYToYYYYMMDDToolStripMenuItem
            // 
            this.dDMMYYYYToYYYYMMDDToolStripMenuItem.Name = "dDMMYYYYToYYYYMMDDToolStripMenuItem";
            this.dDMMYYYYToYYYYMMDDToolStripMenuItem.Size = new System.Drawing.Size(261, 22);
            this.dDMMYYYYToYYYYMMDDToolStripMenuItem.Tag = "d/m/y-y-m-d";
            this.dDMMYYYYToYYYYMMDDToolStripMenuItem.Text = "DD/MM/YYYY to YYYY-MM-DD";
            this.dDMMYYYYToYYYYMMDDToolStripMenuItem.Click += new System.EventHandler(this.dateAdjust);
            // 
            // dDMMYYYYToMMDDYYYYToolStripMenuItem
            // 
            this.dDMMYYYYToMMDDYYYYToolStripMenuItem.Name = "dDMMYYYYToMMDDYYYYToolStripMenuItem";
            this.dDMMYYYYToMMDDYYYYToolStripMenuItem.Size = new System.Drawing.Size(261, 22);
            this.dDMMYYYYToMMDDYYYYToolStripMenuItem.Tag = "d/m/y-m/d/y";
            this.dDMMYYYYToMMDDYYYYToolStripMenuItem.Text = "DD/MM/YYYY to MM/DD/YYYY";
            this.dDMMYYYYToMMDDYYYYToolStripMenuItem.Click += new System.EventHandler(this.dateAdjust);
            // 
            // dDMMYYYYToUnixEpochTimeToolStripMenuItem
            // 
            this.dDMMYYYYToUnixEpochTimeToolStripMenuItem.Name = "dDMMYYYYToUnixEpochTimeToolStripMenuItem";
            this.dDMMYYYYToUnixEpochTimeToolStripMenuItem.Size = new System.Drawing.Size(261, 22);
            this.dDMMYYYYToUnixEpochTimeToolStripMenuItem.Tag = "d/m/y-unix";
            this.dDMMYYYYToUnixEpochTimeToolStripMenuItem.Text = "DD/MM/YYYY to Unix Epoch Time ";
            this.dDMMYYYYToUnixEpochTimeToolStripMenuItem.Click += new System.EventHandler(this.dateAdjust);
            // 
            // toolStripSeparator7
            // 
            this.toolStripSeparator7.Name = "toolStripSeparator7";
            this.toolStripSeparator7.Size = new System.Drawing.Size(258, 6);
            // 
            // headingUSDateFormat
            // 
            this.headingUSDateFormat.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.headingUSDateFormat.Name = "headingUSDateFormat";
            this.headingUSDateFormat.Size = new System.Drawing.Size(261, 22);
            this.headingUSDateFormat.Text = "US Date Format";
            // 
            // mMDDYYYYToMMDDYYYYToolStripMenuItem
            // 
            this.mMDDYYYYToMMDDYYYYToolStripMenuItem.Name = "mMDDYYYYToMMDDYYYYToolStripMenuItem";
            this.mMDDYYYYToMMDDYYYYToolStripMenuItem.Size = new System.Drawing.Size(261, 22);
            this.mMDDYYYYToMMDDYYYYToolStripMenuItem.Tag = "m.d.y-m/d/y";
            this.mMDDYYYYToMMDDYYYYToolStripMenuItem.Text = "MM.DD.YYYY to MM/DD/YYYY";
            this.mMDDYYYYToMMDDYYYYToolStripMenuItem.Click += new System.EventHandler(this.dateAdjust);
            // 
            // mMDDYYYYToMMDDYYYYToolStripMenuItem1
            // 
            this.mMDDYYYYToMMDDYYYYToolStripMenuItem1.Name = "mMDDYYYYToMMDDYYYYToolStripMenuItem1";
            this.mMDDYYYYToMMDDYYYYToolStripMenuItem1.Size = new System.Drawing.Size(261, 22);
            this.mMDDYYYYToMMDDYYYYToolStripMenuItem1.Tag = "m-d-y-m/d/y";
            this.mMDDYYYYToMMDDYYYYToolStripMenuItem1.Text = "MM-DD-YYYY to MM/DD/YYYY";
            this.mMDDYYYYToMMDDYYYYToolStripMenuItem1.Click += new System.EventHandler(this.dateAdjust);
            // 
            // mMDDYYYYToMMDDToolStripMenuItem
            // 
            this.mMDDYYYYToMMDDToolStripMenuItem.Name = "mMDDYYYYToMMDDToolStripMenuItem";
            this.mMDDYYYYToMMDDToolStripMenuItem.Size = new System.Drawing.Size(261, 22);
            this.mMDDYYYYToMMDDToolStripMenuItem.Tag = "mdy-m/d/y";
            this.mMDDYYYYToMMDDToolStripMenuItem.Text = "MMDDYYYY to MM/DD/YYYY";
            this.mMDDYYYYToMMDDToolStripMenuItem.Click += new System.EventHandler(this.dateAdjust);
            // 
            // toolStripSeparator8
            // 
            this.toolStripSeparator8.Name = "toolStripSeparator8";
            this.toolStripSeparator8.Size = new System.Drawing.Size(258, 6);
            // 
            // headingFromISOFormat
            // 
            this.headingFromISOFormat.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.headingFromISOFormat.Name = "headingFromISOFormat";
            this.headingFromISOFormat.Size = new System.Drawing.Size(261, 22);
            this.headingFromISOFormat.Text = "From ISO Date Format";
            // 
            // yYYYMMDDToYYYYMMDDToolStripMenuItem
            // 
            this.yYYYMMDDToYYYYMMDDToolStripMenuItem.Name = "yYYYMMDDToYYYYMMDDToolStripMenuItem";
            this.yYYYMMDDToYYYYMMDDToolStripMenuItem.Size = new System.Drawing.Size(261, 22);
            this.yYYYMMDDToYYYYMMDDToolStripMenuItem.Tag = "y.m.d-y-m-d";
            this.yYYYMMDDToYYYYMMDDToolStripMenuItem.Text = "YYYY.MM.DD to YYYY-MM-DD";
            this.yYYYMMDDToYYYYMMDDToolStripMenuItem.Click += new System.EventHandler(this.dateAdjust);
            // 
            // yYYYMMDDToYYYYMMDDToolStripMenuItem1
            // 
            this.yYYYMMDDToYYYYMMDDToolStripMenuItem1.Name = "yYYYMMDDToYYYYMMDDToolStripMenuItem1";
            this.yYYYMMDDToYYYYMMDDToolStripMenuItem1.Size = new System.Drawing.Size(261, 22);
            this.yYYYMMDDToYYYYMMDDToolStripMenuItem1.Tag = "y/m/d-y-m-d";
            this.yYYYMMDDToYYYYMMDDToolStripMenuItem1.Text = "YYYY/MM/DD to YYYY-MM-DD";
            this.yYYYMMDDToYYYYMMDDToolStripMenuItem1.Click += new System.EventHandler(this.dateAdjust);
            // 
            // yYYYMMDDToYYYYMMDDToolStripMenuItem2
            // 
            this.yYYYMMDDToYYYYMMDDToolStripMenuItem2.Name = "yYYYMMDDToYYYYMMDDToolStripMenuItem2";
            this.yYYYMMDDToYYYYMMDDToolStripMenuItem2.Size = new System.Drawing.Size(261, 22);
            this.yYYYMMDDToYYYYMMDDToolStripMenuItem2.Tag = "ymd-y-m-d";
            this.yYYYMMDDToYYYYMMDDToolStripMenuItem2.Text = "YYYYMMDD to YYYY-MM-DD";
            this.yYYYMMDDToYYYYMMDDToolStripMenuItem2.Click += new System.EventHandler(this.dateAdjust);
            // 
            // toolStripSeparator9
            // 
            this.toolStripSeparator9.Name = "toolStripSeparator9";
            this.toolStripSeparator9.Size = new System.Drawing.Size(258, 6);
            // 
            // headingGeneral
            // 
            this.headingGeneral.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.headingGeneral.Name = "headingGeneral";
            this.headingGeneral.Size = new System.Drawing.Size(261, 22);
            this.headingGeneral.Text = "General";
            // 
            // removeTimeFragment
            // 
            this.removeTimeFragment.Name = "removeTimeFragment";
            this.removeTimeFragment.Size = new System.Drawing.Size(261, 22);
            this.removeTimeFragment.Tag = "getRid-timestamp";
            this.removeTimeFragment.Text = "Remove Time Suffix (hh:mm:ss)";
            this.removeTimeFragment.Click += new System.EventHandler(this.getRid);
            // 
            // deleteLinesToolStripMenuItem
            // 
            this.deleteLinesToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.beyondLine50ToolStripMenuItem,
            this.beyondLine500ToolStripMenuItem,
            this.beyond1000ToolStripMenuItem,
            this.beyondLine5000ToolStripMenuItem,
            this.beyondLine50000ToolStripMenuItem,
            this.last50ToolStripMenuItem,
            this.last90ToolStripMenuItem});
            this.deleteLinesToolStripMenuItem.Name = "deleteLinesToolStripMenuItem";
            this.deleteLinesToolStripMenuItem.Size = new System.Drawing.Size(172, 22);
            this.deleteLinesToolStripMenuItem.Text = "Delete Lines";
            // 
            // beyondLine50ToolStripMenuItem
            // 
            this.beyondLine50ToolStripMenuItem.Name = "beyondLine50ToolStripMenuItem";
            this.beyondLine50ToolStripMenuItem.Size = new System.Drawing.Size(172, 22);
            this.beyondLine50ToolStripMenuItem.Tag = "50";
            this.beyondLine50ToolStripMenuItem.Text = "Beyond Line 50";
            this.beyondLine50ToolStripMenuItem.Click += new System.EventHandler(this.RemoveLines);
            // 
            // beyondLine500ToolStripMenuItem
            // 
            this.beyondLine500ToolStripMenuItem.Name = "beyondLine500ToolStripMenuItem";
            this.beyondLine500ToolStripMenuItem.Size = new System.Drawing.Size(172, 22);
            this.beyondLine500ToolStripMenuItem.Tag = "500";
            this.beyondLine500ToolStripMenuItem.Text = "Beyond Line 500";
            this.beyondLine500ToolStripMenuItem.Click += new System.EventHandler(this.RemoveLines);
            // 
            // beyond1000ToolStripMenuItem
            // 
            this.beyond1000ToolStripMenuItem.Name = "beyond1000ToolStripMenuItem";
            this.beyond1000ToolStripMenuItem.Size = new System.Drawing.Size(172, 22);
            this.beyond1000ToolStripMenuItem.Tag = "1000";
            this.beyond1000ToolStripMenuItem.Text = "Beyond Line 1000";
            this.beyond1000ToolStripMenuItem.Click += new System.EventHandler(this.RemoveLines);
            // 
            // beyondLine5000ToolStripMenuItem
            // 
            this.beyondLine5000ToolStripMenuItem.Name = "beyondLine5000ToolStripMenuItem";
            this.beyondLine5000ToolStripMenuItem.Size = new System.Drawing.Size(172, 22);
            this.beyondLine5000ToolStripMenuItem.Tag = "5000";
            this.beyondLine5000ToolStripMenuItem.Text = "Beyond Line 5000";
            this.beyondLine5000ToolStripMenuItem.Click += new System.EventHandler(this.RemoveLines);
            // 
            // beyondLine50000ToolStripMenuItem
            // 
            this.beyondLine50000ToolStripMenuItem.Name = "beyondLine50000ToolStripMenuItem";
            this.beyondLine50000ToolStripMenuItem.Size = new System.Drawing.Size(172, 22);
            this.beyondLine50000ToolStripMenuItem.Tag = "50000";
            this.beyondLine50000ToolStripMenuItem.Text = "Beyond Line 50000";
            this.beyondLine50000ToolStripMenuItem.Click += new System.EventHandler(this.RemoveLines);
            // 
            // last50ToolStripMenuItem
            // 
            this.last50ToolStripMenuItem.Name = "last50ToolStripMenuItem";
            this.last50ToolStripMenuItem.Size = new System.Drawing.Size(172, 22);
            this.last50ToolStripMenuItem.Tag = "50%";
            this.last50ToolStripMenuItem.Text = "Last 50%";
            this.last50ToolStripMenuItem.Click += new System.EventHandler(this.RemoveLines);
            // 
            // last90ToolStripMenuItem
            // 
            this.last90ToolStripMenuItem.Name = "last90ToolStripMenuItem";
            this.last90ToolStripMenuItem.Size = new System.Drawing.Size(172, 22);
            this.last90ToolStripMenuItem.Tag = "90%";
            this.last90ToolStripMenuItem.Text = "Last 90%";
            this.last90ToolStripMenuItem.Click += new System.EventHandler(this.RemoveLines);
            // 
            // distinctLinesOnlyToolStripMenuItem
            // 
            this.distinctLinesOnlyToolStripMenuItem.Name = "distinctLinesOnlyToolStripMenuItem";
            this.distinctLinesOnlyToolStripMenuItem.Size = new System.Drawing.Size(172, 22);
            this.distinctLinesOnlyToolStripMenuItem.Text = "Distinct Lines Only";
            this.distinctLinesOnlyToolStripMenuItem.Click += new System.EventHandler(this.distinctLinesOnlyToolStripMenuItem_Click);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(169, 6);
            // 
            // list2ToolStripMenuItem
            // 
            this.list2ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.stringArrayToolStripMenuItem,
            this.intArrayToolStripMenuItem,
            this.floatArrayToolStripMenuItem,
            this.toolStripMenuItem3,
            this.toolStripMenuItem14});
            this.list2ToolStripMenuItem.Name = "list2ToolStripMenuItem";
            this.list2ToolStripMenuItem.Size = new System.Drawing.Size(172, 22);
            this.list2ToolStripMenuItem.Text = "Convert List Into...";
            // 
            // stringArrayToolStripMenuItem
            // 
            this.stringArrayToolStripMenuItem.Name = "stringArrayToolStripMenuItem";
            this.stringArrayToolStripMenuItem.Size = new System.Drawing.Size(227, 22);
            this.stringArrayToolStripMenuItem.Text = "string array";
            this.stringArrayToolStripMenuItem.Click += new System.EventHandler(this.stringArrayToolStripMenuItem_Click);
            // 
            // intArrayToolStripMenuItem
            // 
            this.intArrayToolStripMenuItem.Name = "intArrayToolStripMenuItem";
            this.intArrayToolStripMenuItem.Size = new System.Drawing.Size(227, 22);
            this.intArrayToolStripMenuItem.Text = "int array";
            this.intArrayToolStripMenuItem.Click += new System.EventHandler(this.intArrayToolStripMenuItem_Click);
            // 
            // floatArrayToolStripMenuItem
            // 
            this.floatArrayToolStripMenuItem.Name = "floatArrayToolStripMenuItem";
            this.floatArrayToolStripMenuItem.Size = new System.Drawing.Size(227, 22);
            this.floatArrayToolStripMenuItem.Text = "float array";
            this.floatArrayToolStripMenuItem.Click += new System.EventHandler(this.floatArrayToolStripMenuItem_Click);
            // 
            // toolStripMenuItem3
            // 
            this.toolStripMenuItem3.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.includeStatsToolStripMenuItem,
            this.sortElementsByName,
            this.sortElementsByLength,
            this.sortElementsByDate,
            this.doNotSortElements});
            this.toolStripMenuItem3.Name = "toolStripMenuItem3";
            this.toolStripMenuItem3.Size = new System.Drawing.Size(227, 22);
            this.toolStripMenuItem3.Tag = "NOSTATS";
            this.toolStripMenuItem3.Text = "Sql \'In\' Statement";
            this.toolStripMenuItem3.Click += new System.EventHandler(this.distinctToolStripMenuItem_Click);
            // 
            // includeStatsToolStripMenuItem
            // 
            this.includeStatsToolStripMenuItem.CheckOnClick = true;
            this.includeStatsToolStripMenuItem.Name = "includeStatsToolStripMenuItem";
            this.includeStatsToolStripMenuItem.Size = new System.Drawing.Size(202, 22);
            this.includeStatsToolStripMenuItem.Text = "Include Stats";
            // 
            // sortElementsByName
            // 
            this.sortElementsByName.Checked = true;
            this.sortElementsByName.CheckOnClick = true;
            this.sortElementsByName.CheckState = System.Windows.Forms.CheckState.Checked;
            this.sortElementsByName.Name = "sortElementsByName";
            this.sortElementsByName.Size = new System.Drawing.Size(202, 22);
            this.sortElementsByName.Tag = "SORTBYNAME";
            this.sortElementsByName.Text = "Sort Elements By Name";
            this.sortElementsByName.Click += new System.EventHandler(this.changeListSort);
            // 
            // sortElementsByLength
            // 
            this.sortElementsByLength.CheckOnClick = true;
            this.sortElementsByLength.Name = "sortElementsByLength";
            this.sortElementsByLength.Size = new System.Drawing.Size(202, 22);
            this.sortElementsByLength.Tag = "SORTBYLENGTH";
            this.sortElementsByLength.Text = "Sort Elements by Length";
            this.sortElementsByLength.Click += new System.EventHandler(this.changeListSort);
            // 
            // sortElementsByDate
            // 
            this.sortElementsByDate.CheckOnClick = true;
            this.sortElementsByDate.Name = "sortElementsByDate";
            this.sortElementsByDate.Size = new System.Drawing.Size(202, 22);
            this.sortElementsByDate.Tag = "SORTBYDATE";
            this.sortElementsByDate.Text = "Sort Elements By Date";
            this.sortElementsByDate.Click += new System.EventHandler(this.changeListSort);
            // 
            // doNotSortElements
            // 
            this.doNotSortElements.CheckOnClick = true;
            this.doNotSortElements.Name = "doNotSortElements";
            this.doNotSortElements.Size = new System.Drawing.Size(202, 22);
            this.doNotSortElements.Tag = "SORTBYNONE";
            this.doNotSortElements.Text = "Do Not Sort Elements";
            this.doNotSortElements.Click += new System.EventHandler(this.changeListSort);
            // 
            // toolStripMenuItem14
            // 
            this.toolStripMenuItem14.Name = "toolStripMenuItem14";
            this.toolStripMenuItem14.Size = new System.Drawing.Size(227, 22);
            this.toolStripMenuItem14.Tag = "STATS";
            this.toolStripMenuItem14.Text = "Sql \'In\' Statement (incl. Stats)";
            this.toolStripMenuItem14.Click += new System.EventHandler(this.distinctToolStripMenuItem_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(169, 6);
            // 
            // delimiterStuffToolStripMenuItem
            // 
            this.delimiterStuffToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem4,
            this.aToolStripMenuItem,
            this.insertDelimiterAtFixedIntervalsToolStripMenuItem,
            this.toolStripMenuItem5,
            this.fixedWidthDisplayToolStripMenuItem});
            this.delimiterStuffToolStripMenuItem.Name = "delimiterStuffToolStripMenuItem";
            this.delimiterStuffToolStripMenuItem.Size = new System.Drawing.Size(172, 22);
            this.delimiterStuffToolStripMenuItem.Text = "Delimiter Stuff";
            // 
            // toolStripMenuItem4
            // 
            this.toolStripMenuItem4.Name = "toolStripMenuItem4";
            this.toolStripMenuItem4.Size = new System.Drawing.Size(246, 22);
            this.toolStripMenuItem4.Text = "Delimiter Scan";
            this.toolStripMenuItem4.Click += new System.EventHandler(this.toolStripMenuItem4_Click);
            // 
            // aToolStripMenuItem
            // 
            this.aToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.commaToPipeToolStripMenuItem,
            this.commaToTabToolStripMenuItem,
            this.tabToPipeToolStripMenuItem,
            this.tabToCommaToolStripMenuItem,
            this.pipeToCommaToolStripMenuItem,
            this.pipeToTabToolStripMenuItem});
            this.aToolStripMenuItem.Name = "aToolStripMenuItem";
            this.aToolStripMenuItem.Size = new System.Drawing.Size(246, 22);
            this.aToolStripMenuItem.Text = "Delimiter Swap";
            // 
            // commaToPipeToolStripMenuItem
            // 
            this.commaToPipeToolStripMenuItem.Name = "commaToPipeToolStripMenuItem";
            this.commaToPipeToolStripMenuItem.Size = new System.Drawing.Size(157, 22);
            this.commaToPipeToolStripMenuItem.Text = "Comma to Pipe";
            this.commaToPipeToolStripMenuItem.Click += new System.EventHandler(this.commaToPipeToolStripMenuItem_Click);
            // 
            // commaToTabToolStripMenuItem
            // 
            this.commaToTabToolStripMenuItem.Name = "commaToTabToolStripMenuItem";
            this.commaToTabToolStripMenuItem.Size = new System.Drawing.Size(157, 22);
            this.commaToTabToolStripMenuItem.Text = "Comma to Tab";
            this.commaToTabToolStripMenuItem.Click += new System.EventHandler(this.commaToTabToolStripMenuItem_Click);
            // 
            // tabToPipeToolStripMenuItem
            // 
            this.tabToPipeToolStripMenuItem.Name = "tabToPipeToolStripMenuItem";
            this.tabToPipeToolStripMenuItem.Size = new System.Drawing.Size(157, 22);
            this.tabToPipeToolStripMenuItem.Text = "Tab to Pipe";
            this.tabToPipeToolStripMenuItem.Click += new System.EventHandler(this.tabToPipeToolStripMenuItem_Click);
            // 
            // tabToCommaToolStripMenuItem
            // 
            this.tabToCommaToolStripMenuItem.Name = "tabToCommaToolStripMenuItem";
            this.tabToCommaToolStripMenuItem.Size = new System.Drawing.Size(157, 22);
            this.tabToCommaToolStripMenuItem.Text = "Tab to Comma";
            this.tabToCommaToolStripMenuItem.Click += new System.EventHandler(this.tabToCommaToolStripMenuItem_Click);
            // 
            // pipeToCommaToolStripMenuItem
            // 
            this.pipeToCommaToolStripMenuItem.Name = "pipeToCommaToolStripMenuItem";
            this.pipeToCommaToolStripMenuItem.Size = new System.Drawing.Size(157, 22);
            this.pipeToCommaToolStripMenuItem.Text = "Pipe to Comma";
            this.pipeToCommaToolStripMenuItem.Click += new System.EventHandler(this.pipeToCommaToolStripMenuItem_Click);
            // 
            // pipeToTabToolStripMenuItem
            // 
            this.pipeToTabToolStripMenuItem.Name = "pipeToTabToolStripMenuItem";
            this.pipeToTabToolStripMenuItem.Size = new System.Drawing.Size(157, 22);
            this.pipeToTabToolStripMenuItem.Text = "Pipe to Tab";
            this.pipeToTabToolStripMenuItem.Click += new System.EventHandler(this.pipeToTabToolStripMenuItem_Click);
            // 
            // insertDelimiterAtFixedIntervalsToolStripMenuItem
            // 
            this.insertDelimiterAtFixedIntervalsToolStripMenuItem.Name = "insertDelimiterAtFixedIntervalsToolStripMenuItem";
            this.insertDelimiterAtFixedIntervalsToolStripMenuItem.Size = new System.Drawing.Size(246, 22);
            this.insertDelimiterAtFixedIntervalsToolStripMenuItem.Text = "Insert Delimiter At Fixed Intervals";
            this.insertDelimiterAtFixedIntervalsToolStripMenuItem.Click += new System.EventHandler(this.insertDelimiterAtFixedIntervalsToolStripMenuItem_Click);
            // 
            // toolStripMenuItem5
            // 
            this.toolStripMenuItem5.Name = "toolStripMenuItem5";
            this.toolStripMenuItem5.Size = new System.Drawing.Size(246, 22);
            this.toolStripMenuItem5.Text = "Filter Rows With x Delimiters";
            this.toolStripMenuItem5.Click += new System.EventHandler(this.showOnlyXDelimitersToolStripMenuItem_Click);
            // 
            // fixedWidthDisplayToolStripMenuItem
            // 
            this.fixedWidthDisplayToolStripMenuItem.Name = "fixedWidthDisplayToolStripMenuItem";
            this.fixedWidthDisplayToolStripMenuItem.Size = new System.Drawing.Size(246, 22);
            this.fixedWidthDisplayToolStripMenuItem.Text = "Fixed Width Display";
            this.fixedWidthDisplayToolStripMenuItem.Click += new System.EventHandler(this.fixedWidthDisplayToolStripMenuItem_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(169, 6);
            // 
            // wordStatsToolStripMenuItem
            // 
            this.wordStatsToolStripMenuItem.Name = "wordStatsToolStripMenuItem";
            this.wordStatsToolStripMenuItem.Size = new System.Drawing.Size(172, 22);
            this.wordStatsToolStripMenuItem.Text = "WordStats";
            this.wordStatsToolStripMenuItem.Click += new System.EventHandler(this.wordStatsToolStripMenuItem_Click_1);
            // 
            // basicStatsToolStripMenuItem
            // 
            this.basicStatsToolStripMenuItem.Name = "basicStatsToolStripMenuItem";
            this.basicStatsToolStripMenuItem.Size = new System.Drawing.Size(172, 22);
            this.basicStatsToolStripMenuItem.Text = "BasicStats";
            this.basicStatsToolStripMenuItem.Click += new System.EventHandler(this.basicStatsToolStripMenuItem_Click);
            // 
            // outputToolStripMenuItem
            // 
            this.outputToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.replaceNULLWithNULLToolStripMenuItem,
            this.replace0WithNULLToolStripMenuItem,
            this.responseWritePrefixToolStripMenuItem,
            this.viewOutputAsHTMLNewWindowToolStripMenuItem,
            this.dataOutputToolStripMenuItem,
            this.justHeaderToolStripMenuItem,
            this.gowithLimitedColumnsToolStripMenuItem});
            this.outputToolStripMenuItem.Name = "outputToolStripMenuItem";
            this.outputToolStripMenuItem.Size = new System.Drawing.Size(57, 20);
            this.outputToolStripMenuItem.Text = "Output";
            // 
            // replaceNULLWithNULLToolStripMenuItem
            // 
            this.replaceNULLWithNULLToolStripMenuItem.Name = "replaceNULLWithNULLToolStripMenuItem";
            this.replaceNULLWithNULLToolStripMenuItem.Size = new System.Drawing.Size(272, 22);
            this.replaceNULLWithNULLToolStripMenuItem.Text = "Replace \'NULL\' with NULL";
            this.replaceNULLWithNULLToolStripMenuItem.Click += new System.EventHandler(this.replaceNULLWithNULLToolStripMenuItem_Click_1);
            // 
            // replace0WithNULLToolStripMenuItem
            // 
            this.replace0WithNULLToolStripMenuItem.Name = "replace0WithNULLToolStripMenuItem";
            this.replace0WithNULLToolStripMenuItem.Size = new System.Drawing.Size(272, 22);
            this.replace0WithNULLToolStripMenuItem.Text = "Replace \'0\' with NULL";
            this.replace0WithNULLToolStripMenuItem.Click += new System.EventHandler(this.outReplaceZeroWithNull);
            // 
            // responseWritePrefixToolStripMenuItem
            // 
            this.responseWritePrefixToolStripMenuItem.Name = "responseWritePrefixToolStripMenuItem";
            this.responseWritePrefixToolStripMenuItem.Size = new System.Drawing.Size(272, 22);
            this.responseWritePrefixToolStripMenuItem.Text = "Response.Write Prefix";
            this.responseWritePrefixToolStripMenuItem.Click += new System.EventHandler(this.outResponseWritePrefix);
            // 
            // viewOutputAsHTMLNewWindowToolStripMenuItem
            // 
            this.viewOutputAsHTMLNewWindowToolStripMenuItem.Name = "viewOutputAsHTMLNewWindowToolStripMenuItem";
            this.viewOutputAsHTMLNewWindowToolStripMenuItem.Size = new System.Drawing.Size(272, 22);
            this.viewOutputAsHTMLNewWindowToolStripMenuItem.Text = "View Output as HTML (New Window)";
            this.viewOutputAsHTMLNewWindowToolStripMenuItem.Click += new System.EventHandler(this.viewOutputAsHTMLNewWindowToolStripMenuItem_Click);
            // 
            // dataOutputToolStripMenuItem
            // 
            this.dataOutputToolStripMenuItem.Name = "dataOutputToolStripMenuItem";
            this.dataOutputToolStripMenuItem.Size = new System.Drawing.Size(272, 22);
            this.dataOutputToolStripMenuItem.Text = "Data Output ";
            this.dataOutputToolStripMenuItem.Click += new System.EventHandler(this.dataOutputToolStripMenuItem_Click);
            // 
            // justHeaderToolStripMenuItem
            // 
            this.justHeaderToolStripMenuItem.Name = "justHeaderToolStripMenuItem";
            this.justHeaderToolStripMenuItem.Size = new System.Drawing.Size(272, 22);
            this.justHeaderToolStripMenuItem.Text = "Just Header";
            this.justHeaderToolStripMenuItem.Click += new System.EventHandler(this.justHeaderToolStripMenuItem_Click);
            // 
            // gowithLimitedColumnsToolStripMenuItem
            // 
            this.gowithLimitedColumnsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.columnToolStripMenuItem,
            this.columnsToolStripMenuItem,
            this.columnsToolStripMenuItem1,
            this.columnsToolStripMenuItem2,
            this.columnsToolStripMenuItem4,
            this.columnsToolStripMenuItem3,
            this.columnsToolStripMenuItem5,
            this.unlimitedColumnsToolStripMenuItem});
            this.gowithLimitedColumnsToolStripMenuItem.Name = "gowithLimitedColumnsToolStripMenuItem";
            this.gowithLimitedColumnsToolStripMenuItem.Size = new System.Drawing.Size(272, 22);
            this.gowithLimitedColumnsToolStripMenuItem.Text = "Go (with Limited Columns)";
            // 
            // columnToolStripMenuItem
            // 
            this.columnToolStripMenuItem.Name = "columnToolStripMenuItem";
            this.columnToolStripMenuItem.Size = new System.Drawing.Size(214, 22);
            this.columnToolStripMenuItem.Tag = "1";
            this.columnToolStripMenuItem.Text = "1 Column";
            this.columnToolStripMenuItem.Click += new System.EventHandler(this.LimitedColumns);
            // 
            // columnsToolStripMenuItem
            // 
            this.columnsToolStripMenuItem.Name = "columnsToolStripMenuItem";
            this.columnsToolStripMenuItem.Size = new System.Drawing.Size(214, 22);
            this.columnsToolStripMenuItem.Tag = "2";
            this.columnsToolStripMenuItem.Text = "2 Columns ";
            this.columnsToolStripMenuItem.Click += new System.EventHandler(this.LimitedColumns);
            // 
            // columnsToolStripMenuItem1
            // 
            this.columnsToolStripMenuItem1.Name = "columnsToolStripMenuItem1";
            this.columnsToolStripMenuItem1.Size = new System.Drawing.Size(214, 22);
            this.columnsToolStripMenuItem1.Tag = "3";
            this.columnsToolStripMenuItem1.Text = "3 Columns";
            this.columnsToolStripMenuItem1.Click += new System.EventHandler(this.LimitedColumns);
            // 
            // columnsToolStripMenuItem2
            // 
            this.columnsToolStripMenuItem2.Name = "columnsToolStripMenuItem2";
            this.columnsToolStripMenuItem2.Size = new System.Drawing.Size(214, 22);
            this.columnsToolStripMenuItem2.Tag = "5";
            this.columnsToolStripMenuItem2.Text = "5 Columns";
            this.columnsToolStripMenuItem2.Click += new System.EventHandler(this.LimitedColumns);
            // 
            // columnsToolStripMenuItem4
            // 
            this.columnsToolStripMenuItem4.Name = "columnsToolStripMenuItem4";
            this.columnsToolStripMenuItem4.Size = new System.Drawing.Size(214, 22);
            this.columnsToolStripMenuItem4.Tag = "10";
            this.columnsToolStripMenuItem4.Text = "10 Columns";
            this.columnsToolStripMenuItem4.Click += new System.EventHandler(this.LimitedColumns);
            // 
            // columnsToolStripMenuItem3
            // 
            this.columnsToolStripMenuItem3.Name = "columnsToolStripMenuItem3";
            this.columnsToolStripMenuItem3.Size = new System.Drawing.Size(214, 22);
            this.columnsToolStripMenuItem3.Tag = "20";
            this.columnsToolStripMenuItem3.Text = "20 Columns";
            this.columnsToolStripMenuItem3.Click += new System.EventHandler(this.LimitedColumns);
            // 
            // columnsToolStripMenuItem5
            // 
            this.columnsToolStripMenuItem5.Name = "columnsToolStripMenuItem5";
            this.columnsToolStripMenuItem5.Size = new System.Drawing.Size(214, 22);
            this.columnsToolStripMenuItem5.Tag = "30";
            this.columnsToolStripMenuItem5.Text = "30 Columns";
            this.columnsToolStripMenuItem5.Click += new System.EventHandler(this.LimitedColumns);
            // 
            // unlimitedColumnsToolStripMenuItem
            // 
            this.unlimitedColumnsToolStripMenuItem.Name = "unlimitedColumnsToolStripMenuItem";
            this.unlimitedColumnsToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.X | System.Windows.Forms.Keys.Alt)));
            this.unlimitedColumnsToolStripMenuItem.Size = new System.Drawing.Size(214, 22);
            this.unlimitedColumnsToolStripMenuItem.Text = "Unlimited Columns";
            this.unlimitedColumnsToolStripMenuItem.Click += new System.EventHandler(this.unlimitedColumnsToolStripMenuItem_Click);
            // 
            // displayToolStripMenuItem
            // 
            this.displayToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.displayOutputInFixedWidthFontToolStripMenuItem,
            this.toolStripMenuItem6,
            this.zoomToolStripMenuItem});
            this.displayToolStripMenuItem.Name = "displayToolStripMenuItem";
            this.displayToolStripMenuItem.Size = new System.Drawing.Size(57, 20);
            this.displayToolStripMenuItem.Text = "Display";
            // 
            // displayOutputInFixedWidthFontToolStripMenuItem
            // 
            this.displayOutputInFixedWidthFontToolStripMenuItem.Name = "displayOutputInFixedWidthFontToolStripMenuItem";
            this.displayOutputInFixedWidthFontToolStripMenuItem.Size = new System.Drawing.Size(258, 22);
            this.displayOutputInFixedWidthFontToolStripMenuItem.Text = "Display Output in Fixed Width Font";
            this.displayOutputInFixedWidthFontToolStripMenuItem.Click += new System.EventHandler(this.displayOutputInFixedWidthFontToolStripMenuItem_Click);
            // 
            // toolStripMenuItem6
            // 
            this.toolStripMenuItem6.Name = "toolStripMenuItem6";
            this.toolStripMenuItem6.Size = new System.Drawing.Size(258, 22);
            this.toolStripMenuItem6.Text = "Display Input in Fixed Width Font";
            this.toolStripMenuItem6.Click += new System.EventHandler(this.displayFixedWidthInput);
            // 
            // zoomToolStripMenuItem
            // 
            this.zoomToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem8,
            this.toolStripMenuItem9,
            this.toolStripMenuItem10});
            this.zoomToolStripMenuItem.Name = "zoomToolStripMenuItem";
            this.zoomToolStripMenuItem.Size = new System.Drawing.Size(258, 22);
            this.zoomToolStripMenuItem.Text = "Zoom";
            // 
            // toolStripMenuItem8
            // 
            this.toolStripMenuItem8.Name = "toolStripMenuItem8";
            this.toolStripMenuItem8.Size = new System.Drawing.Size(102, 22);
            this.toolStripMenuItem8.Text = "80%";
            this.toolStripMenuItem8.Click += new System.EventHandler(this.toolStripMenuItem8_Click);
            // 
            // toolStripMenuItem9
            // 
            this.toolStripMenuItem9.Name = "toolStripMenuItem9";
            this.toolStripMenuItem9.Size = new System.Drawing.Size(102, 22);
            this.toolStripMenuItem9.Text = "100%";
            this.toolStripMenuItem9.Click += new System.EventHandler(this.toolStripMenuItem9_Click);
            // 
            // toolStripMenuItem10
            // 
            this.toolStripMenuItem10.Name = "toolStripMenuItem10";
            this.toolStripMenuItem10.Size = new System.Drawing.Size(102, 22);
            this.toolStripMenuItem10.Text = "120%";
            this.toolStripMenuItem10.Click += new System.EventHandler(this.toolStripMenuItem10_Click);
            // 
            // internalDBToolStripMenuItem
            // 
            this.internalDBToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.basicSqliteInfoToolStripMenuItem,
            this.outputStatementToSqliteToolStripMenuItem,
            this.matchUPRNToolStripMenuItem,
            this.matchAddressToolStripMenuItem,
            this.matchAddressFuzzyToolStripMenuItem,
            this.chooseDatabaseToolStripMenuItem});
            this.internalDBToolStripMenuItem.Name = "internalDBToolStripMenuItem";
            this.internalDBToolStripMenuItem.Size = new System.Drawing.Size(74, 20);
            this.internalDBToolStripMenuItem.Text = "InternalDB";
            // 
            // basicSqliteInfoToolStripMenuItem
            // 
            this.basicSqliteInfoToolStripMenuItem.Name = "basicSqliteInfoToolStripMenuItem";
            this.basicSqliteInfoToolStripMenuItem.Size = new System.Drawing.Size(215, 22);
            this.basicSqliteInfoToolStripMenuItem.Text = "Basic Sqlite Info";
            this.basicSqliteInfoToolStripMenuItem.Click += new System.EventHandler(this.basicSqliteInfoToolStripMenuItem_Click);
            // 
            // outputStatementToSqliteToolStripMenuItem
            // 
            this.outputStatementToSqliteToolStripMenuItem.Name = "outputStatementToSqliteToolStripMenuItem";
            this.outputStatementToSqliteToolStripMenuItem.Size = new System.Drawing.Size(215, 22);
            this.outputStatementToSqliteToolStripMenuItem.Text = "Output Statement to Sqlite";
            this.outputStatementToSqliteToolStripMenuItem.Click += new System.EventHandler(this.outputStatementToSqliteToolStripMenuItem_Click);
            // 
            // matchUPRNToolStripMenuItem
            // 
            this.matchUPRNToolStripMenuItem.Name = "matchUPRNToolStripMenuItem";
            this.matchUPRNToolStripMenuItem.Size = new System.Drawing.Size(215, 22);
            this.matchUPRNToolStripMenuItem.Text = "Match UPRN";
            this.matchUPRNToolStripMenuItem.Click += new System.EventHandler(this.matchUPRNToolStripMenuItem_Click);
            // 
            // matchAddressToolStripMenuItem
            // 
            this.matchAddressToolStripMenuItem.Name = "matchAddressToolStripMenuItem";
            this.matchAddressToolStripMenuItem.Size = new System.Drawing.Size(215, 22);
            this.matchAddressToolStripMenuItem.Text = "Match Address";
            this.matchAddressToolStripMenuItem.Click += new System.EventHandler(this.matchAddressToolStripMenuItem_Click);
            // 
            // matchAddressFuzzyToolStripMenuItem
            // 
            this.matchAddressFuzzyToolStripMenuItem.Name = "matchAddressFuzzyToolStripMenuItem";
            this.matchAddressFuzzyToolStripMenuItem.Size = new System.Drawing.Size(215, 22);
            this.matchAddressFuzzyToolStripMenuItem.Text = "Match Address (Fuzzy)";
            this.matchAddressFuzzyToolStripMenuItem.Click += new System.EventHandler(this.matchAddressFuzzyToolStripMenuItem_Click);
            // 
            // chooseDatabaseToolStripMenuItem
            // 
            this.chooseDatabaseToolStripMenuItem.Name = "chooseDatabaseToolStripMenuItem";
            this.chooseDatabaseToolStripMenuItem.Size = new System.Drawing.Size(215, 22);
            this.chooseDatabaseToolStripMenuItem.Text = "Choose Database";
            this.chooseDatabaseToolStripMenuItem.Click += new System.EventHandler(this.chooseDatabaseToolStripMenuItem_Click);
            // 
            // outStr
            // 
            this.outStr.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.outStr.CausesValidation = false;
            this.outStr.ContextMenuStrip = this.contextMenuStrip1;
            this.outStr.DetectUrls = false;
            this.outStr.Font = new System.Drawing.Font("Consolas", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.outStr.Location = new System.Drawing.Point(15, 255);
            this.outStr.Name = "outStr";
            this.outStr.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.ForcedBoth;
            this.outStr.Size = new System.Drawing.Size(601, 411);
            this.outStr.TabIndex = 2;
            this.outStr.Text = "";
            this.outStr.WordWrap = false;
            // 
            // saveFileDialog1
            // 
            this.saveFileDialog1.FileOk += new System.ComponentModel.CancelEventHandler(this.saveFileDialog1_FileOk);
            // 
            // dgv
            // 
            this.dgv.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgv.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 7F);
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgv.DefaultCellStyle = dataGridViewCellStyle1;
            this.dgv.Location = new System.Drawing.Point(665, 225);
            this.dgv.Name = "dgv";
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 7F);
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgv.RowHeadersDefaultCellStyle = dataGridViewCellStyle2;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 7F);
            this.dgv.RowsDefaultCellStyle = dataGridViewCellStyle3;
            this.dgv.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.dgv.ShowCellToolTips = false;
            this.dgv.Size = new System.Drawing.Size(152, 272);
            this.dgv.TabIndex = 29;
            this.dgv.Visible = false;
            // 
            // statusGrid
            // 
            this.statusGrid.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.statusGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.statusGrid.EnableHeadersVisualStyles = false;
            this.statusGrid.Location = new System.Drawing.Point(15, 225);
            this.statusGrid.Name = "statusGrid";
            this.statusGrid.RowHeadersVisible = false;
            this.statusGrid.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.statusGrid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.statusGrid.Size = new System.Drawing.Size(643, 24);
            this.statusGrid.TabIndex = 32;
            this.statusGrid.Visible = false;
            // 
            // bgw
            // 
            this.bgw.WorkerReportsProgress = true;
            this.bgw.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bgw_DoWork);
            this.bgw.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.bgw_ProgressChanged);
            this.bgw.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bgw_RunWorkerCompleted);
            // 
            // inStr
            // 
            this.inStr.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.inStr.CausesValidation = false;
            this.inStr.ContextMenuStrip = this.contextMenuStrip1;
            this.inStr.DetectUrls = false;
            this.inStr.ImportedFileName = "";
            this.inStr.Location = new System.Drawing.Point(12, 27);
            this.inStr.Name = "inStr";
            this.inStr.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.ForcedVertical;
            this.inStr.Size = new System.Drawing.Size(778, 192);
            this.inStr.TabIndex = 1;
            this.inStr.TableName = "";
            this.inStr.Text = "";
            this.inStr.WordWrap = false;
            this.inStr.TextChanged += new System.EventHandler(this.reCount);
            // 
            // helpToolStripMenuItem
            // 
            this.helpToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.aboutToolStripMenuItem});
            this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
            this.helpToolStripMenuItem.Size = new System.Drawing.Size(44, 20);
            this.helpToolStripMenuItem.Text = "Help";
            // 
            // aboutToolStripMenuItem
            // 
            this.aboutToolStripMenuItem.Name = "aboutToolStripMenuItem";
            this.aboutToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.aboutToolStripMenuItem.Text = "About";
            this.aboutToolStripMenuItem.Click += new System.EventHandler(this.btnAbout_Click);
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(960, 668);
            this.Controls.Add(this.lblTopRows);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.statusGrid);
            this.Controls.Add(this.runSQL);
            this.Controls.Add(this.tidyButton);
            this.Controls.Add(this.outStr);
            this.Controls.Add(this.dgv);
            this.Controls.Add(this.wipeBottom);
            this.Controls.Add(this.menuStrip1);
            this.Controls.Add(this.wipeTop);
            this.Controls.Add(this.quickSave);
            this.Controls.Add(this.inStr);
            this.Controls.Add(this.save);
            this.Controls.Add(this.progressBar1);
            this.Controls.Add(this.dbinfoButton);
            this.Controls.Add(this.pivotButton);
            this.Controls.Add(this.diagsButton);
            this.Controls.Add(this.boxStatus);
            this.Controls.Add(this.rhsPanel);
            this.Controls.Add(this.lblStatus);
            this.Controls.Add(this.aboutButton);
            this.Controls.Add(this.toclipboardButton);
            this.KeyPreview = true;
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "MainForm";
            this.Text = "Tab2Sql";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.AlternativeMenus);
            this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.AlternativeMenusSwitch);
            this.contextMenuStrip1.ResumeLayout(false);
            this.rhsPanel.ResumeLayout(false);
            this.rhsPanel.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgv)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.statusGrid)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        
        #endregion
    
        private System.ComponentModel.IContainer components;
        private Tab2Sql.inRtbox inStr;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem richtextCut;
        private System.Windows.Forms.ToolStripMenuItem richtextCopy;
        private System.Windows.Forms.ToolStripMenuItem richtextPaste;
        private System.Windows.Forms.ToolStripMenuItem richtextPasteGo;
        private System.Windows.Forms.ToolStripMenuItem goToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem selectAllToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem openFileToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem dataFileToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem sqlCommandFileToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem batchFilesIntoSingleTableToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem sqlCmdexeToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem runScriptFileToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem clearToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem bothToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem topToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem bottomToolStripMenuItem;
        private System.Windows.Forms.Button resetButton;
        private System.Windows.Forms.Label lblStatus;
        private System.Windows.Forms.Label lblTopRows;
        private System.Windows.Forms.Panel rhsPanel;
        private System.Windows.Forms.CheckBox includeSqlFooter;
        private System.Windows.Forms.Button AutoDetect;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.RadioButton singleInsert;
        private System.Windows.Forms.RadioButton multiInsert;
        private System.Windows.Forms.CheckBox includeRowNumber;
        private System.Windows.Forms.Button clearButton;
        private System.Windows.Forms.Button showGrid;
        private System.Windows.Forms.Button btnGetUPRNs;
        private System.Windows.Forms.Label lblDelimiter;
        private System.Windows.Forms.TextBox boxSeparator;
        private System.Windows.Forms.Button loadButton;
        private System.Windows.Forms.CheckBox cbAddCol1;
        private System.Windows.Forms.ComboBox lstAddCol1;
        private System.Windows.Forms.Label lblAddCol1;
        private System.Windows.Forms.TextBox boxAddCol1;
        private System.Windows.Forms.Button exitButton;
        private System.Windows.Forms.Button btnTab2SQL;
        private System.Windows.Forms.CheckBox cbUseFirstRowAsHeader;
        private System.Windows.Forms.Label lblTableNameChoice;
        private System.Windows.Forms.TextBox boxChosenTableName;
        private System.Windows.Forms.Button aboutButton;
        private System.Windows.Forms.OpenFileDialog loadFileBox;
        private System.Windows.Forms.TextBox boxStatus;
        private System.Windows.Forms.Button toclipboardButton;
        private System.Windows.Forms.Button dbinfoButton;
        private System.Windows.Forms.Button diagsButton;
        private System.ComponentModel.BackgroundWorker backgroundWorker1;
        private System.Windows.Forms.ProgressBar progressBar1;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.Button pivotButton;
        private System.Windows.Forms.Button save;
        private System.Windows.Forms.Button quickSave;
        private System.Windows.Forms.Button wipeTop;
        private System.Windows.Forms.Button wipeBottom;
        private System.Windows.Forms.Button runSQL;
        private System.Windows.Forms.Button tidyButton;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem openFileToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem openExcelFileToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem openFolderToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem getFileListToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem processAllFilesInFolderToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem recentToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem saveToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem saveAsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem exitToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem optionsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem settingsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem listSToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem toolsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem sQLConvertToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem mySQLMSSQLToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem insertsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem sqlAnywhereToTSqlToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem tSqlToInformixToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem tSqlToMSAccessToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem tSqlToSqlAnywhereToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem tSqlToSQLiteToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem sQLTransformToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem multipleUpdatesIntoOneToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem formatStatementToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem dBAnalyseToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem inStrTextToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem targetExistingTableToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem sqliteToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem output2SqliteToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem input2SqliteToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem sqliteSchemaInfoToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem historyDBToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem addFileEntryToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem adhocToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem previousToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem nextToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem inputToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem getRidOfToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem2;
        private System.Windows.Forms.ToolStripMenuItem excessSpaces2ToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripMenuItem doubleQuotesToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem singleQuotesToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem currencySymbolsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem nULLToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem customToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem dateAdjustmentToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem headingUKDateFormat;
        private System.Windows.Forms.ToolStripMenuItem dDMMYYYYToDDMMYYYYToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem dDMMYYYYToDDMMYYYYToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem mMDDYYYYToDDMMYYYYToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem yYYYMMDDToDDMMYYYYToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem dDMMMMYYYYToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem dDMMYYYYToDDMMYYYYToolStripMenuItem2;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
        private System.Windows.Forms.ToolStripMenuItem headingFromUKDateFormat;
        private System.Windows.Forms.ToolStripMenuItem dDMMYYYYToYYYYMMDDToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem dDMMYYYYToMMDDYYYYToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem dDMMYYYYToUnixEpochTimeToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator7;
        private System.Windows.Forms.ToolStripMenuItem headingUSDateFormat;
        private System.Windows.Forms.ToolStripMenuItem mMDDYYYYToMMDDYYYYToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem mMDDYYYYToMMDDYYYYToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem mMDDYYYYToMMDDToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator8;
        private System.Windows.Forms.ToolStripMenuItem headingFromISOFormat;
        private System.Windows.Forms.ToolStripMenuItem yYYYMMDDToYYYYMMDDToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem yYYYMMDDToYYYYMMDDToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem yYYYMMDDToYYYYMMDDToolStripMenuItem2;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator9;
        private System.Windows.Forms.ToolStripMenuItem headingGeneral;
        private System.Windows.Forms.ToolStripMenuItem removeTimeFragment;
        private System.Windows.Forms.ToolStripMenuItem deleteLinesToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem beyondLine50ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem beyondLine500ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem beyond1000ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem beyondLine5000ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem beyondLine50000ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem last50ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem last90ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem distinctLinesOnlyToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private System.Windows.Forms.ToolStripMenuItem list2ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem stringArrayToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem intArrayToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem floatArrayToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem3;
        private System.Windows.Forms.ToolStripMenuItem includeStatsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem sortElementsByName;
        private System.Windows.Forms.ToolStripMenuItem sortElementsByLength;
        private System.Windows.Forms.ToolStripMenuItem sortElementsByDate;
        private System.Windows.Forms.ToolStripMenuItem doNotSortElements;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem14;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem delimiterStuffToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem4;
        private System.Windows.Forms.ToolStripMenuItem aToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem commaToPipeToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem commaToTabToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem tabToPipeToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem tabToCommaToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem pipeToCommaToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem pipeToTabToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem insertDelimiterAtFixedIntervalsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem5;
        private System.Windows.Forms.ToolStripMenuItem fixedWidthDisplayToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripMenuItem wordStatsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem basicStatsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem outputToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem replaceNULLWithNULLToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem replace0WithNULLToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem responseWritePrefixToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem viewOutputAsHTMLNewWindowToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem dataOutputToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem justHeaderToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem gowithLimitedColumnsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem columnToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem columnsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem columnsToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem columnsToolStripMenuItem2;
        private System.Windows.Forms.ToolStripMenuItem columnsToolStripMenuItem4;
        private System.Windows.Forms.ToolStripMenuItem columnsToolStripMenuItem3;
        private System.Windows.Forms.ToolStripMenuItem columnsToolStripMenuItem5;
        private System.Windows.Forms.ToolStripMenuItem unlimitedColumnsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem displayToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem displayOutputInFixedWidthFontToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem6;
        private System.Windows.Forms.ToolStripMenuItem zoomToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem8;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem9;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem10;
        private System.Windows.Forms.ToolStripMenuItem internalDBToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem basicSqliteInfoToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem outputStatementToSqliteToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem matchUPRNToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem matchAddressToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem matchAddressFuzzyToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem chooseDatabaseToolStripMenuItem;
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog1;
        private System.Windows.Forms.RichTextBox outStr;
        private System.Windows.Forms.SaveFileDialog saveFileDialog1;
        private System.Windows.Forms.DataGridView dgv;
        private System.Windows.Forms.DataGridView statusGrid;
        private System.ComponentModel.BackgroundWorker bgw;
        private System.Windows.Forms.ToolStripMenuItem helpToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem aboutToolStripMenuItem;
    }
}
