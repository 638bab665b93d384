/*
 * Workbook contract: its worksheets, saving, closing and the untyped native workbook.
 */
namespace OfficeExpress.Excel
{
	public interface IXlWorkbook
	{
		void Close(bool saveChanges = false);

		object NativeWorkbook { get; }

		void Save();
		
		IXlWorksheet[] WorkSheets { get; }
	}
}
