// Stand-in for Microsoft.Office.Interop.Excel (Excel is a host program and is not rebuilt): the worksheet copy that
// DocumentExport.ExportForm calls for its paged sheets, done on the workbook file through ClosedXML.
using System;
using ClosedXML.Excel;

namespace Microsoft.Office.Interop.Excel
{
    public partial interface _Worksheet
    {
        void Copy(object before, object after);
    }

    public partial class Worksheet
    {
        /// <summary>Copies the sheet (cells and formats) into its workbook, before the sheet given as before, else after the
        /// sheet given as after, else at the end; the copy is named as Excel names it ("Name (2)", "Name (3)", ...).</summary>
        public void Copy(object before, object after)
        {
            XLWorkbook book = Workbook.Book;
            int position = before is Worksheet b ? b.Sheet.Position : after is Worksheet a ? a.Sheet.Position + 1 : book.Worksheets.Count + 1;
            string name = Sheet.Name;
            string copyName = name + " (2)";
            for (int i = 3; book.Worksheets.Contains(copyName); i++)
            {
                copyName = name + " (" + i + ")";
            }
            Sheet.CopyTo(copyName, position);
        }
    }
}
