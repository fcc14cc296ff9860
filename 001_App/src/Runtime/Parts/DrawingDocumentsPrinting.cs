using System.Collections.Generic;
using System.Drawing.Printing;

namespace PrinterEnumeration
{
    /// <summary>The printers a print job can be sent to (DrawingPrinting.DrawingPrinter picks its PDF printer from them).</summary>
    internal partial class PrinterCatalog
    {
        /// <summary>The names of the printers installed on this machine.</summary>
        internal List<string> GetInstalledPrinters()
        {
            List<string> printers = new List<string>();
            foreach (string name in PrinterSettings.InstalledPrinters)
            {
                printers.Add(name);
            }
            return printers;
        }

        /// <summary>The queue the system prints to by default, when there is one.</summary>
        internal List<string> GetPrintQueues()
        {
            List<string> queues = new List<string>();
            PrinterSettings settings = new PrinterSettings();
            if (settings.IsValid && !string.IsNullOrEmpty(settings.PrinterName))
            {
                queues.Add(settings.PrinterName);
            }
            return queues;
        }
    }
}
