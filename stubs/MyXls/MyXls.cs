// Stand-in for MyXls (org.in2bits.MyXls), the .xls library that Tab2Sql's LoadExcelFile reads
// workbooks with. It holds only the members LoadExcelFile calls, with MyXls's 1-based row and
// column numbers, and hands the reading of the file to ExcelDataReader.
using System.Collections;
using System.Collections.Generic;
using System.IO;
using ExcelDataReader;

namespace org.in2bits.MyXls
{
    /// <summary>
    /// An .xls workbook, read whole when it is opened.
    /// </summary>
    public class XlsDocument
    {
        public XlsDocument(string fileName)
        {
            Workbook = new Workbook();
            using (FileStream stream = File.OpenRead(fileName))
            using (IExcelDataReader reader = ExcelReaderFactory.CreateBinaryReader(stream))
            {
                do
                {
                    Workbook.Worksheets.Add(new Worksheet(reader));
                }
                while (reader.NextResult());
            }
        }

        public Workbook Workbook { get; private set; }
    }

    public class Workbook
    {
        internal Workbook()
        {
            Worksheets = new List<Worksheet>();
        }

        /// <summary>
        /// The sheets in workbook order.
        /// </summary>
        public List<Worksheet> Worksheets { get; private set; }
    }

    public class Worksheet
    {
        /// <summary>
        /// Reads the reader's current sheet; rows with no cells are left out.
        /// </summary>
        internal Worksheet(IExcelDataReader reader)
        {
            Name = reader.Name;
            Rows = new Rows();
            while (reader.Read())
            {
                Row row = new Row((ushort)(reader.Depth + 1));
                for (int i = 0; i < reader.FieldCount; i++)
                {
                    object value = reader.GetValue(i);
                    if (value != null)
                    {
                        row.Add((ushort)(i + 1), new Cell(value));
                    }
                }
                if (row.MaxCellCol > 0)
                {
                    Rows.Add(row);
                }
            }
        }

        public string Name { get; private set; }
        public Rows Rows { get; private set; }
    }

    /// <summary>
    /// A sheet's rows in order, indexed by their 1-based row number.
    /// </summary>
    public class Rows : IEnumerable
    {
        private readonly SortedList<ushort, Row> rows = new SortedList<ushort, Row>();

        /// <summary>
        /// A row number with no cells gives an empty row.
        /// </summary>
        public Row this[ushort rowIndex]
        {
            get
            {
                Row row;
                return rows.TryGetValue(rowIndex, out row) ? row : new Row(rowIndex);
            }
        }

        internal void Add(Row row)
        {
            rows.Add(row.RowIndex, row);
        }

        public IEnumerator GetEnumerator()
        {
            return rows.Values.GetEnumerator();
        }
    }

    public class Row
    {
        private readonly Dictionary<ushort, Cell> cells = new Dictionary<ushort, Cell>();

        internal Row(ushort rowIndex)
        {
            RowIndex = rowIndex;
        }

        /// <summary>
        /// The 1-based row number.
        /// </summary>
        public ushort RowIndex { get; private set; }

        /// <summary>
        /// The highest 1-based column number that holds a cell; 0 for an empty row.
        /// </summary>
        public ushort MaxCellCol { get; private set; }

        internal void Add(ushort col, Cell cell)
        {
            cells[col] = cell;
            if (col > MaxCellCol)
            {
                MaxCellCol = col;
            }
        }

        public bool CellExists(ushort col)
        {
            return cells.ContainsKey(col);
        }

        public Cell CellAtCol(ushort col)
        {
            return cells[col];
        }
    }

    public class Cell
    {
        internal Cell(object value)
        {
            Value = value;
        }

        /// <summary>
        /// A string, a double, a bool or a DateTime, as the sheet holds it.
        /// </summary>
        public object Value { get; private set; }
    }
}
