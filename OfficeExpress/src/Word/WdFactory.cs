/*
 * Wraps a late-bound document object in a WdDocument for callers inside this assembly.
 */
namespace OfficeExpress.Word
{
    internal class WdFactory
    {
        public static IWdDocument GetWdDocument(dynamic document)
        {
            return new WdDocument(document);
        }
    }
}
