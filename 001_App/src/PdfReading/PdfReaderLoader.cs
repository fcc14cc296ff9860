/*
 * Opens a PDF with iTextSharp and tries once more after half a second if the first attempt throws.
 * The first failure's message goes to the diagnostic logger. The second failure's message is read
 * but not reported, and the method then returns null. The static constructor runs the
 * embedded-resource setup before any instance exists.
 */
using iTextSharp.text.pdf;
using System;
using System.Threading;

namespace PdfReading
{
    internal class PdfReaderLoader
    {
        private object _resourceText = LookupString(427516);
        internal object Content = "";
        private object _reserved1;
        private object _reserved2;

        static PdfReaderLoader()
        {
            InitializeStartup();
        }

        public PdfReaderLoader()
        {
            FlushPendingWork();
        }

        private PdfReader OpenPdfReader(string path)
        {
            try
            {
                return new PdfReader(path);
            }
            catch (Exception ex)
            {
                LogError(GetExceptionMessage(ex));
            }
            // This point is reached only when the first constructor threw. The value stays null if
            // the retry also throws, so callers must check for null.
            PdfReader pdfReader = null;
            try
            {
                Pause(500);
                pdfReader = new PdfReader(path);
            }
            catch (Exception innerEx)
            {
                GetExceptionMessage(innerEx);
            }
            return pdfReader;
        }

        internal static object GetExceptionMessage(object c)
        {
            return ((Exception)c).Message;
        }

        internal static void LogError(object c)
        {
            DiagnosticsLogging.DiagnosticLogger.ReportSilently(c);
        }

        internal static void Pause(int c)
        {
            Thread.Sleep(c);
        }

        internal static void FlushPendingWork()
        {
            Bootstrap2.Loader2.DoNothing();
        }

        internal static object LookupString(int c)
        {
            return StringResources.StringTable.GetString(c);
        }

        internal static void InitializeStartup()
        {
            EmbeddedResources.EmbeddedResourceLoader.EnsureInitialized();
        }
    }
}
