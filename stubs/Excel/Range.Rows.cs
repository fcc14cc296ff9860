// Stand-in for Microsoft.Office.Interop.Excel (Excel is a host program and is not rebuilt): a sheet's rows
// and inserting rows above a range (the rows below move down).
using ClosedXML.Excel;

namespace Microsoft.Office.Interop.Excel
{
    public partial interface _Worksheet
    {
        Range Rows { get; }
    }

    public partial class Range
    {
        /// <summary>Inserts as many whole rows above this range as it spans; returns true.</summary>
        public object Insert(object Shift, object CopyOrigin)
        {
            int first = Cells2.RangeAddress.FirstAddress.RowNumber;
            int count = Cells2.RowCount();
            Worksheet.Sheet.Row(first).InsertRowsAbove(count);
            return true;
        }
    }
}
