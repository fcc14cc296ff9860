// Stand-in for Microsoft.Office.Interop.Excel (Excel is a host program and is not rebuilt): the cell font, borders,
// fill, pictures, shapes and hyperlinks the ExcelExport helpers call. Each acts on the ClosedXML cells of its range,
// so the formatting and pictures land in the saved .xlsx file.
using System;
using ClosedXML.Excel;
using ClosedXML.Excel.Drawings;

namespace Microsoft.Office.Interop.Excel
{
    public enum XlLineStyle { xlContinuous = 1, xlLineStyleNone = -4142 }
    public enum XlBorderWeight { xlHairline = 1, xlThin = 2, xlMedium = -4138, xlThick = 4 }
    public enum XlColorIndex { xlColorIndexAutomatic = -4105, xlColorIndexNone = -4142 }
    public enum XlHAlign { xlHAlignCenter = -4108, xlHAlignLeft = -4131, xlHAlignRight = -4152, xlHAlignGeneral = 1 }

    /// <summary>The font of a range's cells.</summary>
    public class Font
    {
        private readonly IXLRange cells;

        internal Font(IXLRange cells) { this.cells = cells; }

        public object Name { get => cells.FirstCell().Style.Font.FontName; set => cells.Style.Font.FontName = Convert.ToString(value); }
        public object Size { get => cells.FirstCell().Style.Font.FontSize; set => cells.Style.Font.FontSize = Convert.ToDouble(value); }
        public object Bold { get => cells.FirstCell().Style.Font.Bold; set => cells.Style.Font.Bold = Convert.ToBoolean(value); }
    }

    /// <summary>The borders of a range's cells (all edges at once).</summary>
    public class Borders
    {
        private readonly IXLRange cells;
        private object lineStyle = XlLineStyle.xlLineStyleNone;

        internal Borders(IXLRange cells) { this.cells = cells; }

        public object LineStyle
        {
            get => lineStyle;
            set
            {
                lineStyle = value;
                XLBorderStyleValues style = Convert.ToInt32(value) == (int)XlLineStyle.xlContinuous ? XLBorderStyleValues.Thin : XLBorderStyleValues.None;
                cells.Style.Border.OutsideBorder = style;
                cells.Style.Border.InsideBorder = style;
            }
        }

        public object Weight
        {
            get => Convert.ToInt32(cells.FirstCell().Style.Border.TopBorder == XLBorderStyleValues.Medium ? XlBorderWeight.xlMedium : XlBorderWeight.xlThin);
            set
            {
                if (Convert.ToInt32(lineStyle) != (int)XlLineStyle.xlContinuous)
                {
                    return;
                }
                int weight = Convert.ToInt32(value);
                XLBorderStyleValues style = weight == (int)XlBorderWeight.xlMedium ? XLBorderStyleValues.Medium : weight == (int)XlBorderWeight.xlThick ? XLBorderStyleValues.Thick : weight == (int)XlBorderWeight.xlHairline ? XLBorderStyleValues.Hair : XLBorderStyleValues.Thin;
                cells.Style.Border.OutsideBorder = style;
                cells.Style.Border.InsideBorder = style;
            }
        }

        /// <summary>Automatic colour is black; other indexes are read from the standard palette.</summary>
        public object ColorIndex
        {
            get => (int)XlColorIndex.xlColorIndexAutomatic;
            set
            {
                int index = Convert.ToInt32(value);
                XLColor color = index == (int)XlColorIndex.xlColorIndexAutomatic ? XLColor.Black : XLColor.FromIndex(index);
                cells.Style.Border.OutsideBorderColor = color;
                cells.Style.Border.InsideBorderColor = color;
            }
        }
    }

    /// <summary>The fill of a range's cells.</summary>
    public class Interior
    {
        private readonly IXLRange cells;

        internal Interior(IXLRange cells) { this.cells = cells; }

        /// <summary>A colour from the standard 56-colour palette (ClosedXML's indexed colours).</summary>
        public object ColorIndex
        {
            get => cells.FirstCell().Style.Fill.BackgroundColor.ColorType == XLColorType.Indexed ? cells.FirstCell().Style.Fill.BackgroundColor.Indexed : (int)XlColorIndex.xlColorIndexNone;
            set => cells.Style.Fill.BackgroundColor = XLColor.FromIndex(Convert.ToInt32(value));
        }
    }

    /// <summary>The pictures of a sheet.</summary>
    public class Pictures
    {
        private readonly Worksheet sheet;

        internal Pictures(Worksheet sheet) { this.sheet = sheet; }

        public int Count => sheet.Sheet.Pictures.Count;

        /// <summary>Places the image file at the sheet's active cell (A1 when none).</summary>
        public Picture Insert(string fileName, object converter = null)
        {
            IXLPicture picture = sheet.Sheet.AddPicture(fileName);
            picture.MoveTo(sheet.Sheet.ActiveCell ?? sheet.Sheet.Cell(1, 1));
            return new Picture(sheet, picture);
        }
    }

    /// <summary>A picture on a sheet; Left and Top are points from the sheet's corner.</summary>
    public class Picture
    {
        internal readonly Worksheet Sheet;
        internal readonly IXLPicture Image;

        internal Picture(Worksheet sheet, IXLPicture image)
        {
            Sheet = sheet;
            Image = image;
        }

        public double Left { get => Image.Left * 0.75; set => Image.MoveTo((int)Math.Round(value / 0.75), Image.Top); }
        public double Top { get => Image.Top * 0.75; set => Image.MoveTo(Image.Left, (int)Math.Round(value / 0.75)); }
        public double Width => Image.Width * 0.75;
        public double Height => Image.Height * 0.75;
        public ShapeRange ShapeRange => new ShapeRange(new Shape(Sheet, Image));
    }

    /// <summary>The shapes of a sheet (pictures only).</summary>
    public class Shapes
    {
        private readonly Worksheet sheet;

        internal Shapes(Worksheet sheet) { this.sheet = sheet; }

        public int Count => sheet.Sheet.Pictures.Count;

        /// <summary>Adds the image at left/top (points); a width or height of -1 keeps the image's own size.</summary>
        public Shape AddPicture(string fileName, Core.MsoTriState linkToFile, Core.MsoTriState saveWithDocument, float left, float top, float width, float height)
        {
            IXLPicture picture = sheet.Sheet.AddPicture(fileName);
            picture.MoveTo((int)Math.Round(left / 0.75), (int)Math.Round(top / 0.75));
            if (width > 0 && height > 0)
            {
                picture.WithSize((int)Math.Round(width / 0.75), (int)Math.Round(height / 0.75));
            }
            return new Shape(sheet, picture);
        }
    }

    public class Shape
    {
        internal readonly Worksheet Sheet;
        internal readonly IXLPicture Image;

        internal Shape(Worksheet sheet, IXLPicture image)
        {
            Sheet = sheet;
            Image = image;
        }

        public string Name => Image.Name;
        public double Left => Image.Left * 0.75;
        public double Top => Image.Top * 0.75;
    }

    public class ShapeRange
    {
        private readonly Shape shape;

        internal ShapeRange(Shape shape) { this.shape = shape; }

        public int Count => 1;

        public Shape Item(object index)
        {
            if (Convert.ToInt32(index) != 1)
            {
                throw new ArgumentOutOfRangeException(nameof(index));
            }
            return shape;
        }
    }

    /// <summary>The hyperlinks of a range. A link anchored on a shape (a picture placed over the range) is kept on the range's first cell.</summary>
    public class Hyperlinks
    {
        private readonly IXLRange cells;

        internal Hyperlinks(IXLRange cells) { this.cells = cells; }

        public Hyperlink Add(object anchor, string address, object subAddress = null, object screenTip = null, object textToDisplay = null)
        {
            IXLCell cell = cells.FirstCell();
            if (string.IsNullOrEmpty(address))
            {
                // An empty address links to nothing: no link is stored.
                return new Hyperlink(null);
            }
            XLHyperlink link = new XLHyperlink(address);
            if (screenTip is string tip)
            {
                link.Tooltip = tip;
            }
            cell.SetHyperlink(link);
            return new Hyperlink(link);
        }
    }

    public class Hyperlink
    {
        private readonly XLHyperlink link;

        internal Hyperlink(XLHyperlink link) { this.link = link; }

        public string Address => link?.ExternalAddress?.OriginalString ?? "";
        public string ScreenTip => link?.Tooltip;
    }
}
