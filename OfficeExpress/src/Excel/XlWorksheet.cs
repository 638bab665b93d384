namespace OfficeExpress.Excel
{
    using System;

    /// <summary>
    ///     The worksheet.
    /// </summary>
    internal class XlWorksheet : IXlWorksheet
    {
        /// <summary>
        ///     The work sheet.
        /// </summary>
        private readonly dynamic workSheet;

        /// <summary>
        ///     Initializes a new instance of the <see cref="XlWorksheet" /> class.
        /// </summary>
        /// <param name="workSheet">
        ///     The work sheet.
        /// </param>
        public XlWorksheet(object workSheet)
        {
            // Held as dynamic so every member is bound at run time against the COM object. A wrong
            // member name fails only when it is called.
            this.workSheet = workSheet;
        }

        /// <summary>
        /// The get value.
        /// </summary>
        /// <param name="cell">
        /// The cell.
        /// </param>
        /// <returns>
        /// The <see cref="object"/>, or null when the cell cannot be read.
        /// </returns>
        public object GetValue(string cell)
        {
            try
            {
                // Any failure, including a bad address, is returned as null. Callers cannot tell
                // it apart from an empty cell.
                return this.workSheet.Range[cell].Value;
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// The get value.
        /// </summary>
        /// <param name="row">
        /// The row.
        /// </param>
        /// <param name="column">
        /// The column.
        /// </param>
        /// <returns>
        /// The <see cref="object"/>.
        /// </returns>
        public object GetValue(int row, int column)
        {
            // Row and column are 1-based as in Excel. Unlike the address overload, errors here
            // reach the caller.
            dynamic cell = this.workSheet.Cells[row, column];

            return cell.Value;
        }

        /// <summary>
        /// The set value.
        /// </summary>
        /// <param name="cell">
        /// The cell.
        /// </param>
        /// <param name="value">
        /// The value.
        /// </param>
        public void SetValue(string cell, object value)
        {
            this.workSheet.Range[cell].Value = value;
        }

        /// <summary>
        ///     The set range value.
        /// </summary>
        /// <param name="firstRow">
        ///     The first row.
        /// </param>
        /// <param name="firstColumn">
        ///     The first column.
        /// </param>
        /// <param name="data">
        ///     The data.
        /// </param>
        public void SetRangeValue(int firstRow, int firstColumn, object[,] data)
        {
            // Determine the range
            var firstCell = $"{this.GetExcelColumnName(firstColumn)}{firstRow}";
            // Rows come from dimension 0 and columns from dimension 1. For example, firstRow 2,
            // firstColumn 3 and a 4x2 array give the range C2:D5. The array needs at least one row
            // and one column for the range to match it.
            var lastCell = $"{this.GetExcelColumnName(firstColumn+data.GetLength(1) - 1)}{firstRow+data.GetLength(0) - 1}";
            dynamic range = this.workSheet.Range[firstCell, lastCell];
            // Assigning the 2-D array writes the whole block in a single automation call instead
            // of one call per cell.
            range.Value = data;
        }

        /// <summary>
        ///     The set value.
        /// </summary>
        /// <param name="row">
        ///     The row.
        /// </param>
        /// <param name="column">
        ///     The column.
        /// </param>
        /// <param name="value">
        ///     The value.
        /// </param>
        public void SetValue(int row, int column, object value)
        {
            dynamic cell = this.workSheet.Cells[row, column];
            cell.Value = value;
        }

        /// <summary>
        /// The get expression.
        /// </summary>
        /// <param name="cell">
        /// The cell.
        /// </param>
        /// <returns>
        /// The <see cref="string"/>.
        /// </returns>
        public string GetExpression(string cell)
        {
            // For a cell without a formula, Formula returns the constant as text, and an empty
            // cell gives an empty string.
            return this.workSheet.Range[cell].Formula.ToString();
        }

        /// <summary>
        /// The get expression.
        /// </summary>
        /// <param name="row">
        /// The row.
        /// </param>
        /// <param name="column">
        /// The column.
        /// </param>
        /// <returns>
        /// The get expression.
        /// </returns>
        public string GetExpression(int row, int column)
        {
            dynamic cell = this.workSheet.Cells[row, column];
            return cell.Formula.ToString();
        }

        /// <summary>
        /// The set expression.
        /// </summary>
        /// <param name="cell">
        /// The cell.
        /// </param>
        /// <param name="expression">
        /// The expression.
        /// </param>
        public void SetExpression(string cell, string expression)
        {
            // Text not starting with "=" is stored as a constant rather than a formula.
            this.workSheet.Range[cell].Formula = expression;
        }

        /// <summary>
        /// The set expression.
        /// </summary>
        /// <param name="row">
        /// The row.
        /// </param>
        /// <param name="column">
        /// The column.
        /// </param>
        /// <param name="expression">
        /// The expression.
        /// </param>
        public void SetExpression(int row, int column, string expression)
        {
            dynamic cell = this.workSheet.Cells[row, column];
            cell.Formula = expression;
        }

        /// <summary>
        /// Turns a 1-based column number into letters, e.g. 1 is "A", 26 is "Z" and 28 is "AB".
        /// Zero or a negative number gives an empty string.
        /// </summary>
        internal string GetExcelColumnName(int columnNumber)
        {
            int dividend = columnNumber;
            var columnName = String.Empty;
            int modulo;

            while (dividend > 0)
            {
                // Subtracting one first makes the letters count from 1 to 26 with no zero digit.
                // For 28, modulo is 1 ("B") and the dividend becomes 1, which then gives "A".
                modulo = (dividend - 1) % 26;
                // 65 is the code of 'A'. Each new letter is placed in front because the remainders
                // come out least significant first.
                columnName = Convert.ToChar(65 + modulo) + columnName;
                dividend = ((dividend - modulo) / 26);
            }
            return columnName;
        }
    }
}
