/*
 * Internal Excel entry point that opens a workbook by file name.
 */
namespace OfficeExpress.Excel
{
	internal interface IXlApplication
	{
		IXlWorkbook OpenWorkbook(string fileName);
	}
}
