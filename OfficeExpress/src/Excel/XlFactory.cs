/*
 * Wraps late-bound objects, passed as dynamic, in the library's interface types; XlWorkbook calls
 * it to wrap each worksheet it enumerates.
 */
namespace OfficeExpress.Excel
{
    class XlFactory
    {
        public static IXlWorkbook GetXlWorkbook(dynamic workbook)
        {
            return new XlWorkbook(workbook);
        }

        public static IXlWorksheet  GetXlWorkSheet(dynamic worksheet)
        {
            return new XlWorksheet(worksheet);
        }

        public static IXlApplication GetXlApplication()
        {
            return new XlApplication();
        }
    }
}
