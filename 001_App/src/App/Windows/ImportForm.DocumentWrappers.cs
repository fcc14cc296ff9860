/*
 * Static pass-through helpers on the import form. Each takes loosely typed object arguments, casts
 * them to one concrete WinForms, ADO.NET, printing, threading or SolidWorks interop type, and does
 * a single member access or call. None holds state; each result or side effect comes straight from
 * the wrapped member. A wrong argument type throws InvalidCastException at the cast rather than
 * giving a default. Call order matters only where the wrapped API needs it, such as getting a page
 * setup, print specification or worker before setting its members.
 */
#pragma warning disable CS0168
namespace App.Windows
{
    using SolidWorks.Interop.sldworks;

    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing.Printing;
    using System.Threading;

    using Application = System.Windows.Forms.Application;
    using Control = System.Windows.Forms.Control;
    using DialogResult = System.Windows.Forms.DialogResult;
    using Font = System.Drawing.Font;
    using ListBox = System.Windows.Forms.ListBox;
    using ProgressBar = System.Windows.Forms.ProgressBar;

    internal partial class ImportForm : System.Windows.Forms.Form
    {
        /// <summary>
        /// Convert.ToInt32 on a string returns 0 for a null string and throws FormatException for
        /// non-numeric text, so "42" gives 42 but "4x" throws; values beyond the int range throw
        /// OverflowException.
        /// </summary>
        internal static int ParseIntText(object text) { return Convert.ToInt32((string)text); }
        /// <summary>
        /// Convert.ToInt32 on a decimal rounds to the nearest integer with ties to even, so 2.5m
        /// becomes 2 and 3.5m becomes 4.
        /// </summary>
        internal static int DecimalToInt(decimal value) { return Convert.ToInt32(value); }
        /// <summary>
        /// string.Concat treats a null part as empty, so ("a", null, "c") gives "ac".
        /// </summary>
        internal static object ConcatThreeStrings(object first, object second, object third) { return string.Concat((string)first, (string)second, (string)third); }
        internal static object GetControlFont(object control) { return ((Control)control).Font; }
        internal static void SetControlEnabled(object control, bool enabled) { ((Control)control).Enabled = enabled; }
        /// <summary>
        /// The non-generic enumerator starts before the first item, so MoveNext is needed before
        /// Current; changing the list box items while enumerating invalidates it.
        /// </summary>
        internal static object GetListBoxItemEnumerator(object items) { return ((ListBox.ObjectCollection)items).GetEnumerator(); }
        /// <summary>
        /// Returns -1 when the character is absent, otherwise the zero-based index of its first
        /// occurrence.
        /// </summary>
        internal static int FindCharIndex(object text, char value) { return ((string)text).IndexOf(value); }
        internal static int GetStringListCount(object list) { return ((List<string>)list).Count; }
        internal static void BringControlToFront(object control) { ((Control)control).BringToFront(); }
        internal static void SetProgressMinimum(object progressBar, int value) { ((ProgressBar)progressBar).Minimum = value; }
        internal static void SetProgressMaximum(object progressBar, int value) { ((ProgressBar)progressBar).Maximum = value; }
        /// <summary>
        /// ProgressBar.Value throws ArgumentOutOfRangeException outside Minimum..Maximum, so set
        /// the bounds through the two helpers above before the value.
        /// </summary>
        internal static void SetProgressValue(object progressBar, int value) { ((ProgressBar)progressBar).Value = value; }
        internal static void SetProgressStep(object progressBar, int value) { ((ProgressBar)progressBar).Step = value; }
        /// <summary>
        /// RunWorkerAsync throws InvalidOperationException while the worker is already running;
        /// IsWorkerBusy below reports that state.
        /// </summary>
        internal static void StartBackgroundWork(object worker, object argument) { ((BackgroundWorker)worker).RunWorkerAsync(argument); }
        /// <summary>
        /// BackgroundWorker.ReportProgress throws unless WorkerReportsProgress is enabled on the
        /// worker; the percentage is passed through unclamped, along with the user state read back
        /// by GetProgressUserState.
        /// </summary>
        internal static void ReportWorkerProgress(object worker, int percent, object userState) { ((BackgroundWorker)worker).ReportProgress(percent, userState); }
        /// <summary>
        /// NewRow gives a row with the table's columns but not yet in the table; it joins only
        /// after SetRowValue fills it and AddRowToCollection adds it to the collection from
        /// GetTableRows.
        /// </summary>
        internal static object CreateDataRow(object table) { return ((DataTable)table).NewRow(); }
        internal static void SetRowValue(object row, int column, object value) { ((DataRow)row)[column] = value; }
        internal static object GetTableRows(object table) { return ((DataTable)table).Rows; }
        internal static void AddRowToCollection(object rows, object row) { ((DataRowCollection)rows).Add((DataRow)row); }
        internal static object GetRowValue(object row, int column) { return ((DataRow)row)[column]; }
        internal static bool IsCancellationPending(object worker) { return ((BackgroundWorker)worker).CancellationPending; }
        /// <summary>
        /// DoWorkEventArgs derives from CancelEventArgs, so this can flag a DoWork run as
        /// cancelled, which later surfaces through IsAsyncCancelled.
        /// </summary>
        internal static void SetCancelRequested(object args, bool cancel) { ((CancelEventArgs)args).Cancel = cancel; }
        internal static void SetWorkResult(object args, object result) { ((DoWorkEventArgs)args).Result = result; }
        internal static object GetProgressUserState(object args) { return ((ProgressChangedEventArgs)args).UserState; }
        /// <summary>
        /// Convert.ToInt32 on an object returns 0 for null and rounds fractional numbers with ties
        /// to even.
        /// </summary>
        internal static int ToInt32Value(object value) { return Convert.ToInt32(value); }
        internal static int GetProgressPercentage(object args) { return ((ProgressChangedEventArgs)args).ProgressPercentage; }
        internal static int GetProgressMaximum(object progressBar) { return ((ProgressBar)progressBar).Maximum; }
        internal static int GetProgressValue(object progressBar) { return ((ProgressBar)progressBar).Value; }
        internal static bool IsWorkerBusy(object worker) { return ((BackgroundWorker)worker).IsBusy; }
        internal static bool IsAsyncCancelled(object args) { return ((AsyncCompletedEventArgs)args).Cancelled; }
        /// <summary>
        /// Reading Result rethrows a stored error or throws if the run was cancelled, so check
        /// IsAsyncCancelled and GetAsyncError first.
        /// </summary>
        internal static object GetWorkResult(object args) { return ((RunWorkerCompletedEventArgs)args).Result; }
        internal static object GetAsyncError(object args) { return ((AsyncCompletedEventArgs)args).Error; }
        internal static object ConcatStringArray(object parts) { return string.Concat((string[])parts); }
        internal static void RedrawControl(object control) { ((Control)control).Refresh(); }
        internal static void ShowNamedView(object model, object viewName, int viewId) { ((IModelDoc2)model).ShowNamedView2((string)viewName, viewId); }
        /// <summary>
        /// Returns the rebuild call's own success flag unchanged.
        /// </summary>
        internal static bool RebuildModelEdits(object model) { return ((IModelDoc2)model).EditRebuild3(); }
        internal static void RedrawGraphics(object model) { ((IModelDoc2)model).GraphicsRedraw2(); }

        internal static bool QueryExternalStatus()
        {
            // Returns the unshown provider call's result unchanged.
            return HostStatus.CheckProvider.cX8JT42Zgxp();
        }

        internal static DateTime GetCurrentDateTime()
        {
            // Local time, not UTC.
            return DateTime.Now;
        }

        /// <summary>
        /// Returns true whatever happens, because the interop call's outcome is not read; the flag
        /// is passed straight to CloseAllDocuments.
        /// </summary>
        internal static bool CloseAllDocuments3(object app, bool includeUnsaved) { ((ISldWorks)app).CloseAllDocuments(includeUnsaved); return true; }
        internal static void ExitSolidWorksApp(object app) { ((ISldWorks)app).ExitApp(); }

        internal static void ExitApplication()
        {
            // Application.Exit ends the WinForms message loops of this process only; the
            // SolidWorks instance is left running unless ExitSolidWorksApp is called.
            Application.Exit();
        }

        /// <summary>
        /// The interop call returns the sheet names as a plain object, which callers must cast to
        /// reach individual names.
        /// </summary>
        internal static object GetSheetNames2(object drawing) { return ((IDrawingDoc)drawing).GetSheetNames(); }
        internal static bool ActivateSheet2(object drawing, object sheetName) { return ((IDrawingDoc)drawing).ActivateSheet((string)sheetName); }
        internal static object GetCurrentSheet2(object drawing) { return ((IDrawingDoc)drawing).GetCurrentSheet(); }
        internal static object GetSheetProperties(object sheet) { return ((ISheet)sheet).GetProperties(); }
        /// <summary>
        /// Passes the index, width and height unchanged to the resolver and returns its result as
        /// an object.
        /// </summary>
        internal static object CreateViewObject(object resolver, int index, double width, double height) { return ((DocumentUtilities.ConfigurationPathResolver)resolver).uKyJRAHIvZZ(index, width, height); }
        internal static object GetSheetName(object sheet) { return ((ISheet)sheet).GetName(); }
        internal static object GetPageSetup(object model) { return ((IModelDoc2)model).PageSetup; }
        internal static void SetHighQuality(object pageSetup, bool value) { ((IPageSetup)pageSetup).HighQuality = value; }
        internal static void SetDrawingColor(object pageSetup, int value) { ((IPageSetup)pageSetup).DrawingColor = value; }
        internal static object GetModelExtension(object model) { return ((IModelDoc2)model).Extension; }
        /// <summary>
        /// UsePageSetup lives on the document extension, not on the IPageSetup reached through
        /// GetPageSetup, so both objects are needed to configure printing.
        /// </summary>
        internal static void SetUsePageSetup(object extension, int value) { ((IModelDocExtension)extension).UsePageSetup = value; }
        internal static void SetOrientation(object pageSetup, int value) { ((IPageSetup)pageSetup).Orientation = value; }
        internal static void SetScaleToFit(object pageSetup, bool value) { ((IPageSetup)pageSetup).ScaleToFit = value; }
        internal static void SetScale(object pageSetup, double value) { ((IPageSetup)pageSetup).Scale2 = value; }
        /// <summary>
        /// A Hashtable indexer returns null for a missing key instead of throwing.
        /// </summary>
        internal static object GetHashtableItem(object table, object key) { return ((Hashtable)table)[key]; }
        internal static object ConcatFourStrings(object first, object second, object third, object fourth) { return string.Concat((string)first, (string)second, (string)third, (string)fourth); }
        internal static void SetPrinterPaperLength(object pageSetup, int value) { ((IPageSetup)pageSetup).PrinterPaperLength = value; }
        internal static void SetPrinterPaperWidth(object pageSetup, int value) { ((IPageSetup)pageSetup).PrinterPaperWidth = value; }
        internal static object GetPrinterSettings2(object document) { return ((PrintDocument)document).PrinterSettings; }
        /// <summary>
        /// Setting PrinterName makes the PaperSizes and PaperSources collections below describe
        /// that printer, so set it before enumerating them.
        /// </summary>
        internal static void SetPrinterName(object settings, object printerName) { ((PrinterSettings)settings).PrinterName = (string)printerName; }
        internal static object GetPaperSizes(object settings) { return ((PrinterSettings)settings).PaperSizes; }
        internal static object GetPaperSizeEnumerator(object sizes) { return ((PrinterSettings.PaperSizeCollection)sizes).GetEnumerator(); }
        internal static object GetPaperName(object paperSize) { return ((PaperSize)paperSize).PaperName; }
        /// <summary>
        /// Instance Equals compares ordinally and throws NullReferenceException when the first
        /// string is null.
        /// </summary>
        internal static bool StringEquals(object first, object second) { return ((string)first).Equals((string)second); }
        internal static object GetDefaultPageSettings(object document) { return ((PrintDocument)document).DefaultPageSettings; }
        internal static void SetPaperSize(object pageSettings, object paperSize) { ((PageSettings)pageSettings).PaperSize = (PaperSize)paperSize; }
        /// <summary>
        /// RawKind is the printer's numeric paper code; its int type matches the value
        /// SetPrinterPaperSize passes to the page setup.
        /// </summary>
        internal static int GetPaperRawKind(object paperSize) { return ((PaperSize)paperSize).RawKind; }
        internal static void SetPrinterPaperSize(object pageSetup, int value) { ((IPageSetup)pageSetup).PrinterPaperSize = value; }
        /// <summary>
        /// The != operator accepts nulls on either side, unlike StringEquals above.
        /// </summary>
        internal static bool StringNotEquals(object first, object second) { return (string)first != (string)second; }
        internal static object GetPaperSources(object settings) { return ((PrinterSettings)settings).PaperSources; }
        internal static object GetPaperSourceEnumerator(object sources) { return ((PrinterSettings.PaperSourceCollection)sources).GetEnumerator(); }
        internal static object GetPaperSourceName(object source) { return ((PaperSource)source).SourceName; }
        /// <summary>
        /// Like the paper size code, this numeric source code fits SetPrinterPaperSource.
        /// </summary>
        internal static int GetPaperSourceRawKind(object source) { return ((PaperSource)source).RawKind; }
        internal static void SetPrinterPaperSource(object pageSetup, int value) { ((IPageSetup)pageSetup).PrinterPaperSource = value; }
        /// <summary>
        /// Throws ArgumentException when the old value is empty; a null new value deletes every
        /// match.
        /// </summary>
        internal static object ReplaceText(object text, object oldValue, object newValue) { return ((string)text).Replace((string)oldValue, (string)newValue); }
        internal static void ShowPrintPreview(object model) { ((IModelDoc2)model).PrintPreview(); }
        /// <summary>
        /// ShowDialog blocks the caller until the form closes and returns how it was closed.
        /// </summary>
        internal static DialogResult ShowFormDialog(object form) { return ((System.Windows.Forms.Form)form).ShowDialog(); }
        internal static void ClosePrintPreview2(object model) { ((IModelDoc2)model).ClosePrintPreview(); }
        /// <summary>
        /// PrintOut3 takes the page array, copies, collate flag, printer and file name directly,
        /// plus a print-to-file flag that PrintOut2 below lacks.
        /// </summary>
        internal static void PrintOutWithOptions(object extension, object pageArray, int copies, bool collate, object printer, object printFileName, bool printToFile) { ((IModelDocExtension)extension).PrintOut3(pageArray, copies, collate, (string)printer, (string)printFileName, printToFile); }

        internal static int GetProcessCounter()
        {
            // Returns the unshown holder call's result unchanged.
            return DebugChecker.AppHolder.fmJJrsnf8nO();
        }

        /// <summary>
        /// The specification is filled by the setters below and then handed to PrintOutSimple,
        /// which calls PrintOut4.
        /// </summary>
        internal static object GetPrintSpecification2(object extension) { return ((IModelDocExtension)extension).GetPrintSpecification(); }
        /// <summary>
        /// Adds one start-to-end page range; ResetPrintRange2 clears the ranges added so far.
        /// </summary>
        internal static void AddPrintRange2(object specification, int start, int end) { ((IPrintSpecification)specification).AddPrintRange(start, end); }
        internal static void SetConvertToHighQuality(object specification, bool value) { ((IPrintSpecification)specification).ConvertToHighQuality = value; }
        internal static void SetNumberOfCopies(object specification, int value) { ((IPrintSpecification)specification).NumberOfCopies = value; }
        internal static void SetPrintToFile(object specification, bool value) { ((IPrintSpecification)specification).PrintToFile = value; }
        internal static void SetScaleMethod(object specification, int value) { ((IPrintSpecification)specification).ScaleMethod = value; }
        internal static void PrintOutSimple(object extension, object printer, object printFileName, object specification) { ((IModelDocExtension)extension).PrintOut4((string)printer, (string)printFileName, specification); }
        internal static void PrintOutWithRange(object extension, object pageArray, int copies, bool collate, object printer, object printFileName) { ((IModelDocExtension)extension).PrintOut2(pageArray, copies, collate, (string)printer, (string)printFileName); }
        internal static void RestorePrintDefaults(object specification) { ((IPrintSpecification)specification).RestoreDefaults(); }
        internal static void ResetPrintRange2(object specification) { ((IPrintSpecification)specification).ResetPrintRange(); }
        /// <summary>
        /// Blocks the calling thread; called on the UI thread it freezes the form for that many
        /// milliseconds.
        /// </summary>
        internal static void SleepThread(int milliseconds) { Thread.Sleep(milliseconds); }

        internal static bool IsStatusReady2()
        {
            // Returns the unshown checker call's result unchanged.
            return PKaLKM6UcGibrsXgoRI.LicenseChecker.j3DjLxD2Ur();
        }

        internal static object GetDocumentPath(object model) { return ((IModelDoc2)model).GetPathName(); }
        /// <summary>
        /// CloseDoc identifies the document by the name string, which can be a path from
        /// GetDocumentPath.
        /// </summary>
        internal static void CloseDocumentByName(object app, object documentName) { ((ISldWorks)app).CloseDoc((string)documentName); }
        internal static void SetLeftHeader(object pageSetup, object text) { ((IPageSetup)pageSetup).LeftHeader = (string)text; }
        internal static void SetRightHeader(object pageSetup, object text) { ((IPageSetup)pageSetup).RightHeader = (string)text; }
        internal static void SetCenterHeader(object pageSetup, object text) { ((IPageSetup)pageSetup).CenterHeader = (string)text; }
        /// <summary>
        /// The header text format is reached through the page setup and then changed by
        /// SetTypeFaceName and SetCharHeightInPoints.
        /// </summary>
        internal static object GetHeaderTextFormat(object pageSetup) { return ((IPageSetup)pageSetup).HeaderTextFormat; }
        internal static object GetFontName(object font) { return ((Font)font).Name; }
        internal static void SetTypeFaceName(object textFormat, object name) { ((ITextFormat)textFormat).TypeFaceName = (string)name; }
        internal static float GetFontSizeInPoints(object font) { return ((Font)font).SizeInPoints; }
        /// <summary>
        /// Convert.ToInt16 on a float rounds with ties to even, so 10.5 gives 10 and 11.5 gives 12;
        /// values outside the short range throw OverflowException.
        /// </summary>
        internal static short FloatToShort(float value) { return Convert.ToInt16(value); }
        /// <summary>
        /// Takes an int, so a short from FloatToShort widens implicitly before reaching
        /// CharHeightInPts.
        /// </summary>
        internal static void SetCharHeightInPoints(object textFormat, int value) { ((ITextFormat)textFormat).CharHeightInPts = value; }
    }
}

#pragma warning restore CS0168
