/*
 * Word document contract: fills named bookmarks with text, images or tables, and saves or closes.
 */
namespace OfficeExpress.Word
{
	public interface IWdDocument
	{
		void AddImageToBookmark(string bookmark, string value);

		void AddTableToBookmark(string bookmark, string[,] table);

		void AddTextToBookmark(string bookmark, string value);
		
		void Close(bool saveChanges = false);

		object NativeDocument { get; }

		void Save();
	}
}
