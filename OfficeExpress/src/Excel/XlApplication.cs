/*
 * Opens a workbook by binding a COM moniker to the given file path and passing the bound object to
 * XlFactory.
 */
using System.Runtime.InteropServices;

namespace OfficeExpress.Excel
{
    public class XlApplication : IXlApplication
    {
        #region IXlApplication Members

        public IXlWorkbook OpenWorkbook(string fileName)
        {
            return XlFactory.GetXlWorkbook(Marshal.BindToMoniker(fileName));
        }

        #endregion
    }
}
