/*
 * Copies PDF pages into output documents. OpenReader launches the file through the shell, waits
 * 500 ms and then opens a PdfReader on the same path, recording the launched process name once.
 * FindItem finds a PageImportItem by Name, and ImportPage draws one page from a reader into that
 * item's Document and Writer pair, setting the page size first. LogStartedAt passes the
 * construction time and recorded process name to AppMonitor.KillOldProcesses.
 */
using iTextSharp.text;
using iTextSharp.text.pdf;
using PageImport;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Threading;
namespace PdfMerging
{
    partial class PdfMerger
    {
        object firstResourceText;
        object secondResourceText;
        /// <summary>
        /// Taken from DateTime.Now (local time) when the object is built, and used only by
        /// LogStartedAt.
        /// </summary>
        DateTime startTime;
        /// <summary>
        /// Starts empty. An empty value means no name has been recorded yet, so only the first
        /// successful launch sets it.
        /// </summary>
        object processName;
        internal List<PageImportItem>
Items;
        internal object Status;
        /// <summary>
        /// Items is created last. FindItem also handles a null Items.
        /// </summary>
        internal PdfMerger()
        {
            PrimeRuntime();
            firstResourceText = LoadResourceText(187212);
            secondResourceText = LoadResourceText(187240);
            startTime = GetCurrentTime();
            processName = "";
            Status = "";
            Items = new List<PageImportItem>();
        }
        /// <summary>
        /// Returns null if launching or opening the reader throws. If Process.Start returns null,
        /// reading the process name throws after the reader is assigned, so the reader is still
        /// returned but the name stays empty.
        /// </summary>
        internal PdfReader OpenReader(string c)
        {
            Process d = null;
            PdfReader e = null;
            try
            {
                d = (Process)StartProcess(c);
                // Blocks the calling thread for half a second between launching the file and
                // reading it.
                Pause(500);
                e = new PdfReader(c);
                if (GetTextLength(processName) == 0)
                {
                    processName = GetProcessName(d);
                }
            }
            catch (Exception o)
            {
                // The message is fetched and then dropped, so the caller sees only the null
                // result.
                GetErrorMessage(o);
            }
            return e;
        }
        /// <summary>
        /// If OpenReader never recorded a name, processName is still the empty string when it is
        /// passed on.
        /// </summary>
        internal void LogStartedAt()
        {
            WriteLogEntry(startTime, false, processName);
        }
        /// <summary>
        /// A null Items is replaced by an empty list, and the method returns null. Otherwise the
        /// search is linear and the first item with an equal Name wins when names repeat.
        /// </summary>
        internal PageImportItem FindItem(string c)
        {
            if (Items == null)
            {
                Items = new List<PageImportItem>();
                return null;
            }
            foreach (PageImportItem d in Items)
            {
                if (NamesMatch(d.Name, c))
                {
                    return d;
                }
            }
            return null;
        }
        /// <summary>
        /// The page size must be set before NewPage, because the new page takes the size that is
        /// current at that moment. The rotated size is used, so a 612x792 page with /Rotate 90 gets
        /// a 792x612 output page. e.Document must already be open and paired with e.Writer. The
        /// imported page is drawn without scaling, turned back by a 90 or 270 degree rotation.
        /// </summary>
        internal void ImportPage(PdfReader c, int d, PageImportItem e)
        {
            Rectangle o = (Rectangle)GetRotatedPageSize(c, d);
            GetPageSize2(c, d);
            ApplyPageSize(e.Document, o);
            StartNewPage(e.Document);
            PdfImportedPage @as = (PdfImportedPage)GetImportedPageFromWriter(e.Writer, c, d);
            // Only 90 and 270 get a turning matrix. Any other value, including 0 and 180, falls to
            // the plain draw at the origin.
            int rotation = c.GetPageRotation(d);
            // The matrix maps (x,y) to (y, H−x). For a 612x792 source on a 792x612 page, the
            // corner (0,792) lands at (792,612) and (612,0) lands at (0,0).
            if (rotation == 90)
            {
                ((PdfContentByte)GetDirectContent(e.Writer)).AddTemplate(@as, 0f, -1f, 1f, 0f, 0f, o.Height);
            }
            else if (rotation == 270)
            {
                ((PdfContentByte)GetDirectContent(e.Writer)).AddTemplate(@as, 0f, 1f, -1f, 0f, o.Width, 0f);
            }
            else
            {
                // For 270 the matrix above maps (x,y) to (W−y, x) with W=792, so (0,792) goes to
                // (0,0) and (612,0) goes to (792,612).
                DrawTemplate(GetDirectContent(e.Writer), @as, 0f, 0f);
            }
        }
        static PdfMerger()
        {
            ReleaseResources();
        }
        internal static void PrimeRuntime()
        {
            Bootstrap2.Loader2.DoNothing();
        }
        internal static object LoadResourceText(int c)
        {
            return StringResources.StringTable.GetString(c);
        }
        internal static DateTime GetCurrentTime()
        {
            return DateTime.Now;
        }
        internal static bool CanProceed()
        {
            return true;
        }
        internal static bool ShouldStop()
        {
            return false;
        }
        /// <summary>
        /// Process.Start with a path opens it with its associated program and can return null when
        /// no new process is started.
        /// </summary>
        internal static object StartProcess(object c)
        {
            return Process.Start((string)c);
        }
        internal static void Pause(int c)
        {
            Thread.Sleep(c);
        }
        internal static int GetTextLength(object c)
        {
            return ((string)c).Length;
        }
        internal static object GetProcessName(object c)
        {
            return ((Process)
c).ProcessName;
        }
        internal static object GetErrorMessage(object c)
        {
            return ((Exception)c).Message;
        }
        internal static int WriteLogEntry(DateTime c, bool d, object e)
        {
            // The result is what KillOldProcesses returns, not a log entry.
            return ProcessMonitor.Utilities.AppMonitor.KillOldProcesses(c, d, e);
        }
        internal static bool NamesMatch(object c, object d)
        {
            // The comparison is ordinal and case-sensitive, and two nulls match. A non-string Name
            // throws InvalidCastException.
            return (string)c == (string)d;
        }
        internal static object ConcatFourStrings(object c, object d, object e, object o)
        {
            return string.Concat((string)c, (string)d, (string)e, (string)o);
        }
        internal static object ConvertValue(object c)
        {
            return FileTools.FileHelper.FormatTimestampRecord(c);
        }
        internal static float GetRectWidth(object c)
        {
            return ((Rectangle)c).Width;
        }
        internal static float GetRectHeight(object c)
        {
            return ((Rectangle)c).Height;
        }
        internal static object CreateWriter(object c, object d)
        {
            // Pairs the document with the output stream. ImportPage needs this pairing done and
            // the document opened before it runs.
            return PdfWriter.GetInstance((iTextSharp.text.Document)c, (Stream)d);
        }
        internal static void OpenDocument(object c)
        {
            ((iTextSharp.text.Document)c).Open();
        }
        internal static object GetRotatedPageSize(object c, int d)
        {
            return ((PdfReader)c).GetPageSizeWithRotation(d);
        }
        internal static object GetPageSize2(object c, int d)
        {
            return ((PdfReader)c).GetPageSize(d);
        }
        /// <summary>
        /// The size applies to the next page started, not to the current one.
        /// </summary>
        internal static bool ApplyPageSize(object c, object d)
        {
            return ((iTextSharp.text.Document)c).SetPageSize((Rectangle)d);
        }
        internal static bool StartNewPage(object c)
        {
            return ((iTextSharp.text.Document)c).NewPage();
        }
        internal static object GetImportedPageFromWriter(object c, object d, int e)
        {
            return ((PdfWriter)c).GetImportedPage((PdfReader)d, e);
        }
        internal static object GetDirectContent(object c)
        {
            return ((PdfWriter)c).DirectContent;
        }
        internal static void DrawTemplate(object c, object d, float e, float o)
        {
            ((PdfContentByte)c).AddTemplate((PdfTemplate)d, e, o);
        }
        internal static void ReleaseResources()
        {
            EmbeddedResources.EmbeddedResourceLoader.EnsureInitialized();
        }
    }
}
