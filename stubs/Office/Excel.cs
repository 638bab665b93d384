// Stand-in for Excel's object model (Excel can't be had here): a workbook's windows and worksheets,
// and cells that keep their values and formulas by address. Only the members that OfficeExpress
// calls through dynamic are here.
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;

namespace Office.Excel
{
    public class Window
    {
        public bool Visible { get; set; }
    }

    public class Workbook : OfficeFile
    {
        public Workbook(params string[] worksheetNames)
        {
            foreach (string name in worksheetNames)
                Worksheets.Add(new Worksheet(name));
        }

        /// <summary>
        /// Numbered from 1, as Excel's collections are.
        /// </summary>
        public Dictionary<int, Window> Windows { get; } = new Dictionary<int, Window> { { 1, new Window() } };
        public List<Worksheet> Worksheets { get; } = new List<Worksheet>();
    }

    public class Cell
    {
        public object Value { get; set; }
        public string Formula { get; set; }
    }

    public class Worksheet
    {
        private readonly Dictionary<Tuple<int, int>, Cell> cells = new Dictionary<Tuple<int, int>, Cell>();

        public Worksheet(string name)
        {
            Name = name;
        }

        public string Name { get; }

        /// <summary>
        /// Range[address], Range[first, last] and Cells[row, column] all index the sheet itself.
        /// </summary>
        public Worksheet Range => this;
        public Worksheet Cells => this;

        public Range this[string address] => this[address, address];

        public Range this[string first, string last]
        {
            get
            {
                Tuple<int, int> a = Parse(first), b = Parse(last);
                return new Range(this, a.Item1, a.Item2, b.Item1, b.Item2);
            }
        }

        public Range this[int row, int column] => new Range(this, row, column, row, column);

        internal Cell Cell(int row, int column)
        {
            Tuple<int, int> key = Tuple.Create(row, column);
            Cell cell;
            if (!cells.TryGetValue(key, out cell))
                cells.Add(key, cell = new Cell());
            return cell;
        }

        /// <summary>
        /// "AB7" gives row 7, column 28; anything else is not an address.
        /// </summary>
        private static Tuple<int, int> Parse(string address)
        {
            Match m = Regex.Match(address ?? "", "^([A-Z]+)([1-9][0-9]*)$");
            if (!m.Success)
                throw new ArgumentException("Not a cell address: " + address);
            int column = 0;
            foreach (char c in m.Groups[1].Value)
                column = column * 26 + (c - 'A' + 1);
            return Tuple.Create(int.Parse(m.Groups[2].Value), column);
        }
    }

    /// <summary>
    /// A block of cells; a single cell when first and last are the same.
    /// </summary>
    public class Range
    {
        private readonly Worksheet sheet;
        private readonly int firstRow, firstColumn, lastRow, lastColumn;

        internal Range(Worksheet sheet, int firstRow, int firstColumn, int lastRow, int lastColumn)
        {
            this.sheet = sheet;
            this.firstRow = firstRow;
            this.firstColumn = firstColumn;
            this.lastRow = lastRow;
            this.lastColumn = lastColumn;
        }

        private Cell First => sheet.Cell(firstRow, firstColumn);

        /// <summary>
        /// A 2-D array fills the block cell by cell; any other value goes into every cell.
        /// </summary>
        public object Value
        {
            get { return First.Value; }
            set
            {
                object[,] block = value as object[,];
                for (int r = firstRow; r <= lastRow; r++)
                    for (int c = firstColumn; c <= lastColumn; c++)
                    {
                        Cell cell = sheet.Cell(r, c);
                        cell.Value = block != null ? block[r - firstRow, c - firstColumn] : value;
                        cell.Formula = null;
                    }
            }
        }

        /// <summary>
        /// A cell without a formula gives its constant as text; text not starting with "=" is
        /// stored as a constant.
        /// </summary>
        public string Formula
        {
            get { return First.Formula ?? Convert.ToString(First.Value); }
            set
            {
                if (value != null && value.StartsWith("="))
                    First.Formula = value;
                else
                    Value = value;
            }
        }
    }
}
