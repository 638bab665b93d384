/*
 * Checks the Excel and Word wrappers that the factories build over native workbook and document
 * objects. For Excel it covers cell values and expressions, addressed either by name or by row and
 * column, and block writes; for Word it covers filling bookmarks with text, a table and a picture.
 * For both it checks how Close and Save reach the native object.
 */
using Office.Excel;
using OfficeExpress.Excel;
using OfficeExpress.Word;
using Xunit;
using Document = Office.Word.Document;

namespace Tests
{
    public class OfficeTests
    {
        [Fact]
        public void Excel_ValuesFormulasAndBlocks()
        {
            Workbook native = new Workbook("Parts", "Notes");
            IXlWorkbook book = XlFactory.GetXlWorkbook(native);
            Assert.Equal(2, book.WorkSheets.Length);
            IXlWorksheet sheet = book.WorkSheets[0];

            // "B3" and (3, 2) name the same cell, so the row comes first and then the column.
            sheet.SetValue("B3", 4.5);
            sheet.SetValue(1, 1, "x");
            Assert.Equal(4.5, sheet.GetValue(3, 2));
            Assert.Equal("x", sheet.GetValue("A1"));
            // An address that does not parse gives null.
            Assert.Null(sheet.GetValue("not a cell"));
            sheet.SetExpression("C1", "=A1&B3");
            sheet.SetExpression(2, 1, "12");
            Assert.Equal("=A1&B3", sheet.GetExpression(1, 3));
            Assert.Equal("12", sheet.GetExpression("A2"));
            // A cell that was set as a value reads back as its text.
            Assert.Equal("4.5", sheet.GetExpression("B3"));

            // A 4 × 2 block starting at row 2, column 3 fills C2:D5; E2 and C6 lie just outside it
            // and stay empty.
            sheet.SetRangeValue(2, 3, new object[,] { { 1, 2 }, { 3, 4 }, { 5, 6 }, { 7, 8 } });
            Assert.Equal(1, sheet.GetValue("C2"));
            Assert.Equal(8, sheet.GetValue("D5"));
            Assert.Null(sheet.GetValue("E2"));
            Assert.Null(sheet.GetValue("C6"));
            // Column 28 is AB: the letters A to Z cover columns 1 to 26 and AA is 27.
            sheet.SetRangeValue(1, 28, new object[,] { { "ab" } });
            Assert.Equal("ab", sheet.GetValue("AB1"));

            // Close without an argument closes without saving, while Close(true) further down
            // saves first.
            book.Close();
            Assert.True(native.Closed);
            Assert.False(native.Saved);
            book.Save();
            Assert.True(native.Windows[1].Visible);
            Assert.True(native.Saved);
            Workbook other = new Workbook();
            XlFactory.GetXlWorkbook(other).Close(true);
            Assert.True(other.Saved);
        }

        [Fact]
        public void Word_TextTableAndPictureAtBookmarks()
        {
            Document native = new Document("Name", "Parts", "Logo");
            IWdDocument doc = WdFactory.GetWdDocument(native);
            doc.AddTextToBookmark("Name", "Bracket");
            // A missing bookmark is skipped without an exception.
            doc.AddTextToBookmark("Missing", "ignored");
            doc.AddTableToBookmark("Parts", new[,] { { "1", "Bolt" }, { "2", "Nut" } });
            doc.AddImageToBookmark("Logo", "logo.png");

            Assert.Equal("Bracket", native.Bookmarks["Name"].Range.Text);
            Office.Word.Table table = Assert.Single(native.Tables);
            Assert.Same(native.Bookmarks["Parts"].Range, table.Range);
            // Table cells are 1-based and filled row by row, so (2, 2) is "Nut" from the second
            // row and second column.
            Assert.Equal("1", table.Cell(1, 1).Range.Text);
            Assert.Equal("Nut", table.Cell(2, 2).Range.Text);
            Assert.Equal(new[] { "logo.png" }, native.Bookmarks["Logo"].Range.InlineShapes);

            doc.Close();
            Assert.True(native.Closed);
            Assert.False(native.Saved);
            doc.Save();
            Assert.True(native.Saved);
            Document other = new Document();
            WdFactory.GetWdDocument(other).Close(true);
            Assert.True(other.Saved);
        }
    }
}
