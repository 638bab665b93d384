/*
 * Word entry point that opens a document from its file name.
 */
namespace OfficeExpress.Word
{
	public interface IWdApplication
	{
		IWdDocument OpenWordDocument(string docFileName);
	}
}
