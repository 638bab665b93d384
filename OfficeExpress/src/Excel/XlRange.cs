/*
 * Declares an empty range class that holds no state and wraps nothing.
 */
namespace OfficeExpress.Excel
{
    class XlRange 
    {
        public XlRange() { }
    }
}
