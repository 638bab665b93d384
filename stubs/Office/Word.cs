// Stand-in for Word's object model (Word can't be had here): a document's bookmarks with their
// ranges' text, pictures and tables. Only the members that OfficeExpress calls through dynamic are
// here.
using System.Collections.Generic;

namespace Office.Word
{
    public class InlineShapes : List<string>
    {
        /// <summary>
        /// Records only the file name and returns it, unlike Word, which inserts the picture at the
        /// given range and returns an InlineShape; the link, save and range arguments are ignored
        /// here.
        /// </summary>
        public object AddPicture(string fileName, object linkToFile, object saveWithDocument, object range)
        {
            Add(fileName);
            return fileName;
        }
    }

    public class Range
    {
        public string Text { get; set; }
        public InlineShapes InlineShapes { get; } = new InlineShapes();
    }

    public class Bookmark
    {
        public Range Range { get; } = new Range();
    }

    public class Cell
    {
        public Range Range { get; } = new Range();
    }

    public class Table
    {
        private readonly Cell[,] cells;

        internal Table(Range range, int rows, int columns)
        {
            Range = range;
            cells = new Cell[rows, columns];
            for (int r = 0; r < rows; r++)
                for (int c = 0; c < columns; c++)
                    cells[r, c] = new Cell();
        }

        public Range Range { get; }

        /// <summary>
        /// Numbered from 1, as Word's tables are.
        /// </summary>
        public Cell Cell(int row, int column)
        {
            return cells[row - 1, column - 1];
        }
    }

    public class Tables : List<Table>
    {
        public Table Add(Range range, int numRows, int numColumns, ref object defaultTableBehavior, ref object autoFitBehavior)
        {
            Table table = new Table(range, numRows, numColumns);
            Add(table);
            return table;
        }
    }

    public class Document : OfficeFile
    {
        public Document(params string[] bookmarkNames)
        {
            foreach (string name in bookmarkNames)
                Bookmarks.Add(name, new Bookmark());
        }

        public Dictionary<string, Bookmark> Bookmarks { get; } = new Dictionary<string, Bookmark>();
        public Tables Tables { get; } = new Tables();
    }
}
