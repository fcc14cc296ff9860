// Stand-in for Microsoft.Office.Interop.Excel (Excel is a host program and is not rebuilt): the members of the
// application, workbook, sheet and range that the ExcelExport helpers call beyond the core ones in Excel.cs.
using System;
using ClosedXML.Excel;

namespace Microsoft.Office.Interop.Excel
{
    public partial interface _Application
    {
        Sheets Sheets { get; }
    }

    public partial class ApplicationClass
    {
        /// <summary>The sheets of the workbook added or opened last.</summary>
        public Sheets Sheets => Workbooks.Count == 0 ? null : Workbooks.get_Item(Workbooks.Count).Sheets;
    }

    public partial interface _Workbook
    {
        Application Application { get; }
    }

    public partial interface _Worksheet
    {
        Application Application { get; }
        Range Columns { get; }
        Range get_Range(object cell1, object cell2 = null);
        Pictures Pictures(object index = null);
        Shapes Shapes { get; }
    }

    public partial class Worksheet
    {
        public Pictures Pictures(object index = null) { return new Pictures(this); }
        public Shapes Shapes => new Shapes(this);
    }

    public partial class Range
    {
        public Font Font => new Font(Cells2);
        public Borders Borders => new Borders(Cells2);
        public Interior Interior => new Interior(Cells2);
        public Hyperlinks Hyperlinks => new Hyperlinks(Cells2);

        public object HorizontalAlignment
        {
            get => Cells2.FirstCell().Style.Alignment.Horizontal == XLAlignmentHorizontalValues.Center ? XlHAlign.xlHAlignCenter : XlHAlign.xlHAlignGeneral;
            set
            {
                int align = Convert.ToInt32(value);
                Cells2.Style.Alignment.Horizontal = align == (int)XlHAlign.xlHAlignCenter ? XLAlignmentHorizontalValues.Center
                    : align == (int)XlHAlign.xlHAlignLeft ? XLAlignmentHorizontalValues.Left
                    : align == (int)XlHAlign.xlHAlignRight ? XLAlignmentHorizontalValues.Right : XLAlignmentHorizontalValues.General;
            }
        }

        /// <summary>Points from the sheet's left edge to the range: the widths of the columns before it.</summary>
        public object Left
        {
            get
            {
                double points = 0;
                for (int column = 1; column < Column; column++)
                {
                    points += (Worksheet.Sheet.Column(column).Width * 7 + 5) * 0.75;
                }
                return points;
            }
        }

        /// <summary>Points from the sheet's top edge to the range: the heights of the rows above it.</summary>
        public object Top
        {
            get
            {
                double points = 0;
                for (int row = 1; row < Row; row++)
                {
                    points += Worksheet.Sheet.Row(row).Height;
                }
                return points;
            }
        }
    }
}
