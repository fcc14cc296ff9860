using Microsoft.Office.Interop.Excel;

namespace ExcelExport {
    // OfficeExporter's own members that no file holds: the 2-D array reads/writes, and the table style and the two image
    // inserts, which are ExcelExporter's ApplyTableStyle, InsertShapeWithLink and InsertPictureWithLink under other names.
    internal partial class OfficeExporter {
        private static object GetArrayValue(object[,] c, int d, int e) {
            return c[d, e];
        }
        private static void SetArrayValue(object[,] c, int d, int e, object value) {
            c[d, e] = value;
        }
        internal void FormatTableRange(Range c) {
            new ExcelExporter().ApplyTableStyle(c);
        }
        internal void AddCellContent(_Worksheet c, string address, string imagePath, string linkPath) {
            new ExcelExporter().InsertShapeWithLink(c, address, imagePath, linkPath);
        }
        internal void InsertCellContent(_Worksheet c, string address, string imagePath, string linkPath) {
            new ExcelExporter().InsertPictureWithLink(c, address, imagePath, linkPath);
        }
    }
}
