using System.Drawing.Printing;

namespace PrinterEnumeration
{
    internal partial class PrinterCatalog
    {
        /// <summary>The print job the batch-print form's printer dialog sets up (SwToolbarApp.MainForm).</summary>
        internal static PrintDocument Document = new PrintDocument();
    }
}
