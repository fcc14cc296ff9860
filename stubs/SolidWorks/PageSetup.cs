// Stand-in for SolidWorks page setup and printing (batch print); a CAD system is not rebuilt.
// A document keeps its page setup in memory; a print-out is kept as a job on the application (printer, pages, copies,
// headers) and, when printing to a file, writes that job as text to the file, so a run's result can be read back.
using System.Collections.Generic;
using System.IO;

namespace SolidWorks.Interop.sldworks
{
    public partial interface IPageSetup
    {
        bool HighQuality { get; set; }
        int DrawingColor { get; set; }
        int Orientation { get; set; }
        bool ScaleToFit { get; set; }
        double Scale2 { get; set; }
        int PrinterPaperLength { get; set; }
        int PrinterPaperWidth { get; set; }
        int PrinterPaperSize { get; set; }
        int PrinterPaperSource { get; set; }
        string LeftHeader { get; set; }
        string RightHeader { get; set; }
        string CenterHeader { get; set; }
        string LeftFooter { get; set; }
        string RightFooter { get; set; }
        string CenterFooter { get; set; }
        object HeaderTextFormat { get; set; }
        object FooterTextFormat { get; set; }
    }

    public partial interface PageSetup : IPageSetup { }

    public partial class SwPageSetup : PageSetup
    {
        public bool HighQuality { get; set; }
        public int DrawingColor { get; set; }
        public int Orientation { get; set; } = 1;
        public bool ScaleToFit { get; set; } = true;
        public double Scale2 { get; set; } = 100;
        public int PrinterPaperLength { get; set; }
        public int PrinterPaperWidth { get; set; }
        public int PrinterPaperSize { get; set; }
        public int PrinterPaperSource { get; set; }
        public string LeftHeader { get; set; } = "";
        public string RightHeader { get; set; } = "";
        public string CenterHeader { get; set; } = "";
        public string LeftFooter { get; set; } = "";
        public string RightFooter { get; set; } = "";
        public string CenterFooter { get; set; } = "";
        public object HeaderTextFormat { get; set; } = new SwTextFormat();
        public object FooterTextFormat { get; set; } = new SwTextFormat();
    }

    public partial interface IPrintSpecification
    {
        void AddPrintRange(int Start, int End);
        void ResetPrintRange();
        void RestoreDefaults();
        bool ConvertToHighQuality { get; set; }
        int NumberOfCopies { get; set; }
        bool PrintToFile { get; set; }
        int ScaleMethod { get; set; }
    }

    public partial interface PrintSpecification : IPrintSpecification { }

    public partial class SwPrintSpecification : PrintSpecification
    {
        public readonly List<int[]> Ranges = new List<int[]>();
        public bool ConvertToHighQuality { get; set; }
        public int NumberOfCopies { get; set; } = 1;
        public bool PrintToFile { get; set; }
        public int ScaleMethod { get; set; }
        public void AddPrintRange(int Start, int End) => Ranges.Add(new[] { Start, End });
        public void ResetPrintRange() => Ranges.Clear();
        public void RestoreDefaults() { Ranges.Clear(); ConvertToHighQuality = false; NumberOfCopies = 1; PrintToFile = false; ScaleMethod = 0; }
    }

    /// <summary>One print-out handed to the stand-in's printer.</summary>
    public class SwPrintJob
    {
        public string Document, Printer, FileName, Header, Footer;
        public int Copies;
        public string Pages;
    }

    public partial interface IModelDoc2
    {
        object PageSetup { get; }
        void PrintPreview();
        void ClosePrintPreview();
    }

    public partial class SwDocument
    {
        SwPageSetup pageSetup;
        public object PageSetup => pageSetup ?? (pageSetup = new SwPageSetup());
        /// <summary>True while the document shows its print preview.</summary>
        public bool InPrintPreview;
        public void PrintPreview() { InPrintPreview = true; }
        public void ClosePrintPreview() { InPrintPreview = false; }
    }

    public partial interface ISldWorks
    {
        object GetDocuments();
    }

    public partial interface IModelDocExtension
    {
        int UsePageSetup { get; set; }
        object GetPrintSpecification();
        void PrintOut2(object PageArray, int Copies, bool Collate, string Printer, string PrintFileName);
        void PrintOut3(object PageArray, int Copies, bool Collate, string Printer, string PrintFileName, bool PrintToFile);
        void PrintOut4(string Printer, string PrintFileName, object PrintSpecification);
    }

    public partial class SwModelDocExtension
    {
        public int UsePageSetup { get; set; }
        public object GetPrintSpecification() => new SwPrintSpecification();

        public void PrintOut2(object PageArray, int Copies, bool Collate, string Printer, string PrintFileName) =>
            Print(PageArray as int[], Copies, Printer, PrintFileName, !string.IsNullOrEmpty(PrintFileName));

        public void PrintOut3(object PageArray, int Copies, bool Collate, string Printer, string PrintFileName, bool PrintToFile) =>
            Print(PageArray as int[], Copies, Printer, PrintFileName, PrintToFile);

        public void PrintOut4(string Printer, string PrintFileName, object PrintSpecification)
        {
            SwPrintSpecification spec = (SwPrintSpecification)PrintSpecification;
            List<int> pages = new List<int>();
            foreach (int[] range in spec.Ranges) { pages.Add(range[0]); pages.Add(range[1]); }
            Print(pages.ToArray(), spec.NumberOfCopies, Printer, PrintFileName, spec.PrintToFile);
        }

        void Print(int[] pages, int copies, string printer, string fileName, bool toFile)
        {
            SwPageSetup setup = (SwPageSetup)Document.PageSetup;
            SwPrintJob job = new SwPrintJob
            {
                Document = Document.Path, Printer = printer ?? "", FileName = toFile ? fileName : "", Copies = copies,
                Pages = pages == null ? "" : string.Join(",", pages),
                Header = setup.LeftHeader + "|" + setup.CenterHeader + "|" + setup.RightHeader,
                Footer = setup.LeftFooter + "|" + setup.CenterFooter + "|" + setup.RightFooter,
            };
            Document.App.PrintJobs.Add(job);
            if (toFile && !string.IsNullOrEmpty(fileName))
            {
                File.WriteAllText(fileName, job.Document + "\n" + job.Printer + "\n" + job.Pages + "\n" + job.Header + "\n" + job.Footer + "\n");
            }
        }
    }

    public partial class SldWorksApplication
    {
        /// <summary>Print-outs of this session, oldest first.</summary>
        public readonly List<SwPrintJob> PrintJobs = new List<SwPrintJob>();
        /// <summary>The open documents, in the order they were opened.</summary>
        public object GetDocuments() => Documents.ToArray();
    }
}
