/*
 * Wraps a dynamic workbook object behind IXlWorkbook, forwarding save and close calls and building
 * wrapped worksheets through XlFactory.
 */
using System.Collections.Generic;
using System.Linq;

namespace OfficeExpress.Excel
{
    class XlWorkbook : IXlWorkbook
    {
        dynamic workBook;
        public XlWorkbook(dynamic workBook)
        {
            this.workBook = workBook;
        }

        public void Save()
        {
            // Sets the workbook's first window, at index 1, visible before every save.
            workBook.Windows[1].Visible = true;
            workBook.Save(); 
        }

        public void Close(bool saveChanges = false)
        {
            workBook.Close(saveChanges); 
        }

        public IXlWorksheet[] WorkSheets
        {
            get
            {
                // Builds a new array on every get, so each read re-enumerates the worksheets and
                // returns fresh wrappers.
                List<IXlWorksheet> collection = new List<IXlWorksheet>();
                foreach (dynamic ws in workBook.Worksheets)
                {
                    collection.Add(XlFactory.GetXlWorkSheet(ws));
                }

                return collection.ToArray();
            }
        }

        public object NativeWorkbook { get { return this.workBook; } }
    }
}
