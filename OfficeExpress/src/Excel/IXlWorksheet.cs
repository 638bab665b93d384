/*
 * Worksheet cell access, where each cell is addressed either by a cell string or by row and
 * column.
 */
using System;


namespace OfficeExpress.Excel
{
	public interface IXlWorksheet
	{
		string GetExpression(string cell);

		string GetExpression(int row, int column);

		object GetValue(string cell);

		object GetValue(int row, int column);

		void SetExpression(string cell, string expression);

		void SetExpression(int row, int column, string expression);

		/// <summary>
		/// Writes a two-dimensional block whose top-left corner is the given row and column.
		/// </summary>
		void SetRangeValue(int firstRow, int firstColumn, Object[,] data);

		void SetValue(string cell, object value);

		void SetValue(int row, int column, object value);
	}
}
