/*
 * Binds a COM moniker to the file path and wraps the bound object via WdFactory.
 */
using System.Runtime.InteropServices;

namespace OfficeExpress.Word
{
    public class WdApplication : IWdApplication
    {
        public IWdDocument OpenWordDocument(string docFileName)
        {
            return WdFactory.GetWdDocument(Marshal.BindToMoniker(docFileName));
        }
    }
}
