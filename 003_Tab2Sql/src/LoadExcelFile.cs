/*
 * Reads .xls workbooks through MyXls in two ways. The single-argument constructor dumps the
 * worksheet named exactly "Sheet1" as tab-separated text in theResults, one line per row, each
 * starting with its row index. The two-argument constructor lists every sheet name in Sheets and
 * converts only the first sheet into theTable. In that table, row 1 supplies the column names and
 * all cells are stored as strings. Errors are collected in ErrorLog, which only the two-argument
 * constructor creates.
 */
using System;
using System.Linq;
using System.Text;
using org.in2bits.MyXls;
using System.Collections;
using System.Data;
using System.IO;


namespace Tab2Sql
{
    public class LoadExcelFile
    {
        public ArrayList Sheets;
        public Err ErrorLog;
        public StringBuilder theResults;
        public DataTable theTable;//what we return
        public LoadExcelFile(string path)
        { //LOAD SPECIFIED SHEET
            StringBuilder Results = new StringBuilder(5000);
            XlsDocument doc = new XlsDocument(path);
            Sheets = new ArrayList();

            int counter = 0;
            foreach (Worksheet sheet in doc.Workbook.Worksheets)
            {
                // The name match is exact, so a workbook without a "Sheet1" leaves Sheets empty
                // and theResults with no rows.
                if (sheet.Name == "Sheet1")
                {
                    Sheets.Add(sheet.Name);

                    foreach (Row row in sheet.Rows)
                    {
                        Results.Append(row.RowIndex);
                        Results.Append("\t");

                        // Columns are 1-based. A missing cell still writes a tab, so values stay
                        // aligned across rows.
                        for (ushort i = 1; i <= row.MaxCellCol; i++)
                        {
                            if (row.CellExists(i))
                            {
                                Cell c = row.CellAtCol(i);
                                Results.Append(c.Value + "\t");
                            }
                            else
                            { Results.Append("\t"); }


                        }
                        Results.AppendLine();
                    }
                    counter++;
                }
            }
            theResults = Results;
            doc = null;

        }
        public LoadExcelFile(string path, bool asDataTable)
        { //LOAD SPECIFIED SHEET
            ErrorLog = new Err("LoadExcelFile");
            if (File.Exists(path))
            {
                XlsDocument doc = new XlsDocument(path);

                Sheets = new ArrayList();
                int counter = 0;
                foreach (Worksheet sheet in doc.Workbook.Worksheets)
                {
                    Sheets.Add(sheet.Name);
                    // Sheet names are collected for all sheets, but only the sheet at position 0
                    // is converted.
                    if (counter == 0) { theTable = getDataTable(sheet); }
                    counter++;
                }
                doc = null;
                return;
            }
            else
            {
                // theTable and Sheets stay null when the file is missing.
                ErrorLog.Add("FILE NOT FOUND");
            }


        }
        private DataTable getDataTable(Worksheet sheet)
        {
            int highestcol = 0;
            DataTable table = new DataTable();
            table.TableName = sheet.Name;

            foreach (Row row in sheet.Rows)
            {
                // The widest row sets the column count, so short rows leave their trailing columns
                // empty.
                highestcol = Math.Max(highestcol, row.MaxCellCol);
            }
            for (ushort i = 1; i <= highestcol; i++)
            {
                string cName = "C" + i;
                // A missing header cell gets a name such as "C3" for column 3.
                if (sheet.Rows[1].CellExists(i))
                {
                    cName = (sheet.Rows[1].CellAtCol(i).Value).ToString();
                }
                // Every name is wrapped in brackets, for example "[Name]". Two identical header
                // texts make Columns.Add throw DuplicateNameException, which is not caught here.
                table.Columns.Add('[' + cName + ']');
            }

            string cellText = string.Empty;
            foreach (Row row in sheet.Rows)
            {
                // The header row is skipped. Every other row, even an empty one, adds a DataRow.
                if (row.RowIndex != 1)
                {
                    DataRow dRow = table.NewRow();
                    table.Rows.Add(dRow);

                    for (ushort z = 1; z <= row.MaxCellCol; z++)
                    {
                        if (row.CellExists(z))
                        {
                            Cell cell = row.CellAtCol(z);
                            cellText = cell.Value.ToString();
                        }
                        else
                        {
                            cellText = "";
                        }


                        try
                        {
                            // Shifts the 1-based sheet column to the DataTable's 0-based index.
                            // Assignment errors are logged and the row is kept.
                            dRow[(z - 1)] = cellText;
                        }
                        catch (Exception e)
                        {
                            ErrorLog.Add(e.Message);
                        }
                    }
                }

            }
            // Marks the loaded rows as unchanged.
            table.AcceptChanges();

            return table;
        }
    }

}
