/*
 * Wraps a late-bound document object, writing text, pictures and tables into named bookmark ranges
 * and forwarding save and close calls to it.
 */
using System;

namespace OfficeExpress.Word
{
    public class WdDocument : IWdDocument
    {
        private dynamic wdDocument;

        internal WdDocument(object wdDocument)
        {
            this.wdDocument = wdDocument;
        }

        public void AddImageToBookmark(string bookmark, string value)
        {
            dynamic images = wdDocument.Bookmarks[bookmark].Range.InlineShapes;
            // The picture goes into the bookmark's range; false and true are passed positionally
            // as AddPicture's link-to-file and save-with-document flags.
            images.AddPicture(value, false, true, Type.Missing);
        }

        public void AddTableToBookmark(string bookmark, string[,] table)
        {
            dynamic range = wdDocument.Bookmarks[bookmark].Range;

            // Dimension 0 gives rows and dimension 1 columns, so a 2x3 array yields a two-row,
            // three-column table.
            int rows = table.GetLength(0);
            int colums = table.GetLength(1);

            object defaultTableBehavior = 1;
            object autoFitBehavior = 1;

            dynamic _table = wdDocument.Tables.Add(range, rows, colums, ref defaultTableBehavior, ref autoFitBehavior);

            for (int i = 0; i < rows; i++)
            {
                for (int j = 0; j < colums; j++)
                {
                    // Word cell indices are 1-based, so array element [0,0] is written to
                    // Cell(1,1).
                    _table.Cell(i + 1, j + 1).Range.Text = table[i, j];
                }
            }
        }

        public void AddTextToBookmark(string bookmark, string value)
        {
            // Setting Range.Text replaces the bookmark's content; any failure, such as an unknown
            // bookmark name, is caught and ignored.
            try
            {
                wdDocument.Bookmarks[bookmark].Range.Text = value;
            }
            catch (Exception)
            { }
        }

        public object NativeDocument
        {
            get { return this.wdDocument; }
        }

        public void Save()
        {
            wdDocument.Save();
        }

        /// <summary>
        /// With the default false, unsaved edits are discarded unless Save was called first.
        /// </summary>
        public void Close(bool saveChanges = false)
        {
            wdDocument.Close(saveChanges);
        }
    }
}
