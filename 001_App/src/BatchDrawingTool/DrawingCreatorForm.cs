/*
 * Wraps Windows Forms, BackgroundWorker, DataTable, string and SolidWorks interop calls in static
 * methods that take their targets as object and cast each one to its concrete type before the
 * member call. A caller can therefore pass any control, worker, table, row or SolidWorks object
 * through these helpers, but a wrong runtime type fails with InvalidCastException at the cast. A
 * null target passes the reference cast and then fails with NullReferenceException at the member
 * access. No helper keeps state of its own: every effect lands on the object passed in, so the
 * order of calls is the caller's.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Management;
using Microsoft.VisualBasic.CompilerServices;
using Microsoft.VisualBasic;
using System.Runtime.CompilerServices;

namespace BatchDrawingTool
{
	internal partial class DrawingCreatorForm : System.Windows.Forms.Form
	{
		[MethodImpl(MethodImplOptions.NoInlining)] internal static void ExitApplication() { System.Windows.Forms.Application.Exit(); }

		[MethodImpl(MethodImplOptions.NoInlining)] internal static bool IsMenuItemChecked(object menuItem) { return ((System.Windows.Forms.ToolStripMenuItem) menuItem).Checked; }


		/// <summary>
		/// Forwards the result of Loader.StartupLoader.IsInitialized unchanged; nothing else in the
		/// form is read or changed.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)] internal static bool ReadEnabledFlag() { return Loader.StartupLoader.IsInitialized(); }

		/// <summary>
		/// Uses string.IndexOf(string), which compares with the current culture and returns -1 when
		/// value is absent and 0 when value is empty. Example: text "part.SLDPRT" and value "."
		/// gives 4.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)] internal static int FindSubstringIndex(object text, object value) { return ((string) text).IndexOf((string) value); }

		/// <summary>
		/// Returns the control's Value as decimal; the NumericUpDown keeps it within the control's
		/// Minimum and Maximum.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)] internal static decimal GetNumericValue(object control) { return ((System.Windows.Forms.NumericUpDown) control).Value; }

		[MethodImpl(MethodImplOptions.NoInlining)] internal static double DecimalToDouble(decimal value) { return System.Convert.ToDouble(value); }

		/// <summary>
		/// Like FindSubstringIndex this compares with the current culture, so it can answer
		/// differently from an ordinal comparison for some characters.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)] internal static bool StringEndsWith(object text, object value) { return ((string) text).EndsWith((string) value); }

		[MethodImpl(MethodImplOptions.NoInlining)] internal static object GetNewLine() { return System.Environment.NewLine; }

		/// <summary>
		/// String.Concat treats a null part as empty, so only a null or wrong type that fails the
		/// cast raises an error.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)] internal static object ConcatThreeStrings(object first, object second, object third) { return String.Concat((string) first, (string) second, (string) third); }

		[MethodImpl(MethodImplOptions.NoInlining)] internal static bool FocusControl(object control) { return ((System.Windows.Forms.Control) control).Focus(); }




		/// <summary>
		/// BackgroundWorker.CancelAsync only sets CancellationPending, which the work loop must
		/// poll through IsCancellationPending. It throws InvalidOperationException unless
		/// WorkerSupportsCancellation is true.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)] internal static void CancelBackgroundWork(object worker) { ((System.ComponentModel.BackgroundWorker) worker).CancelAsync(); }

		[MethodImpl(MethodImplOptions.NoInlining)] internal static void SendControlToBack(object control) { ((System.Windows.Forms.Control) control).SendToBack(); }

		[MethodImpl(MethodImplOptions.NoInlining)] internal static void SetControlVisible(object control, bool visible) { ((System.Windows.Forms.Control) control).Visible = visible; }

		/// <summary>
		/// Throws ArgumentOutOfRangeException when index is negative or not less than the item
		/// count.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)] internal static void RemoveItemAt(object items, int index) { ((System.Windows.Forms.ListBox.ObjectCollection) items).RemoveAt(index); }

		/// <summary>
		/// Returns the live column collection, which AddTableColumn and RemoveTableColumn cast back
		/// to DataColumnCollection.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)] internal static object GetTableColumns(object table) { return ((System.Data.DataTable) table).Columns; }


		/// <summary>
		/// Resolves a type handle to the System.Type that AddTableColumn needs for a column's data
		/// type.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)] internal static System.Type ResolveTypeFromHandle(System.RuntimeTypeHandle handle) { return System.Type.GetTypeFromHandle(handle); }

		/// <summary>
		/// DataColumnCollection.Add throws DuplicateNameException when a column of that name
		/// already exists, since column names are compared without regard to case by default.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)] internal static object AddTableColumn(object columns, object name, System.Type type) { return ((System.Data.DataColumnCollection) columns).Add((string) name, type); }

		/// <summary>
		/// Returns the enumerator typed as object; the caller has to cast it to IEnumerator before
		/// MoveNext or Current.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)] internal static object GetItemEnumerator(object items) { return ((System.Windows.Forms.ListBox.ObjectCollection) items).GetEnumerator(); }

		/// <summary>
		/// Unlike FindSubstringIndex, the char overload compares ordinally, so culture plays no
		/// part.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)] internal static int FindCharIndex(object text, char value) { return ((string) text).IndexOf(value); }


		[MethodImpl(MethodImplOptions.NoInlining)] internal static void BringControlToFront(object control) { ((System.Windows.Forms.Control) control).BringToFront(); }

		/// <summary>
		/// Setting Minimum above the current Maximum raises Maximum to match, and Value is clamped
		/// into the new range.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)] internal static void SetProgressMinimum(object progressBar, int value) { ((System.Windows.Forms.ProgressBar) progressBar).Minimum = value; }

		[MethodImpl(MethodImplOptions.NoInlining)] internal static void SetProgressMaximum(object progressBar, int value) { ((System.Windows.Forms.ProgressBar) progressBar).Maximum = value; }

		/// <summary>
		/// ProgressBar.Value throws ArgumentOutOfRangeException outside Minimum..Maximum. Example:
		/// with 0..10, a value of 11 throws instead of clamping.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)] internal static void SetProgressValue(object progressBar, int value) { ((System.Windows.Forms.ProgressBar) progressBar).Value = value; }

		[MethodImpl(MethodImplOptions.NoInlining)] internal static void SetProgressStep(object progressBar, int value) { ((System.Windows.Forms.ProgressBar) progressBar).Step = value; }

		/// <summary>
		/// RunWorkerAsync throws InvalidOperationException while the worker IsBusy, so a caller
		/// checks IsWorkerBusy first; the argument arrives as DoWorkEventArgs.Argument.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)] internal static void StartBackgroundWork(object worker, object argument) { ((System.ComponentModel.BackgroundWorker) worker).RunWorkerAsync(argument); }

		[MethodImpl(MethodImplOptions.NoInlining)] internal static void SetControlEnabled(object control, bool enabled) { ((System.Windows.Forms.Control) control).Enabled = enabled; }

		/// <summary>
		/// ReportProgress throws InvalidOperationException unless WorkerReportsProgress is true;
		/// percent and userState come back in ProgressChanged, where GetProgressPercentage and
		/// GetProgressUserState read them.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)] internal static void ReportBackgroundProgress(object worker, int percent, object userState) { ((System.ComponentModel.BackgroundWorker) worker).ReportProgress(percent, userState); }

		/// <summary>
		/// NewRow gives a row with the table's schema that is not yet part of the table until
		/// AddTableRow adds it to Rows.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)] internal static object CreateTableRow(object table) { return ((System.Data.DataTable) table).NewRow(); }

		/// <summary>
		/// index is the column's position, so it relies on the order in which columns were added.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)] internal static void SetRowValue(object row, int index, object value) { ((System.Data.DataRow) row)[index] = value; }

		[MethodImpl(MethodImplOptions.NoInlining)] internal static object GetTableRows(object table) { return ((System.Data.DataTable) table).Rows; }

		[MethodImpl(MethodImplOptions.NoInlining)] internal static void AddTableRow(object rows, object row) { ((System.Data.DataRowCollection) rows).Add((System.Data.DataRow) row); }

		[MethodImpl(MethodImplOptions.NoInlining)] internal static object GetRowValue(object row, int index) { return ((System.Data.DataRow) row)[index]; }

		/// <summary>
		/// Expects a string[]; null elements count as empty strings in the joined result.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)] internal static object ConcatStrings(object values) { return string.Concat((string[]) values); }

		[MethodImpl(MethodImplOptions.NoInlining)] internal static bool IsCancellationPending(object worker) { return ((System.ComponentModel.BackgroundWorker) worker).CancellationPending; }

		/// <summary>
		/// Setting Cancel on the DoWork arguments is what makes RunWorkerCompleted report
		/// Cancelled, which WasCancelled then reads.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)] internal static void SetCancelFlag(object args, bool cancel) { ((System.ComponentModel.CancelEventArgs) args).Cancel = cancel; }

		[MethodImpl(MethodImplOptions.NoInlining)] internal static object GetProgressUserState(object args) { return ((System.ComponentModel.ProgressChangedEventArgs) args).UserState; }

		[MethodImpl(MethodImplOptions.NoInlining)] internal static int GetProgressPercentage(object args) { return ((System.ComponentModel.ProgressChangedEventArgs) args).ProgressPercentage; }

		[MethodImpl(MethodImplOptions.NoInlining)] internal static int GetProgressMaximum(object progressBar) { return ((System.Windows.Forms.ProgressBar) progressBar).Maximum; }

		[MethodImpl(MethodImplOptions.NoInlining)] internal static int GetProgressValue(object progressBar) { return ((System.Windows.Forms.ProgressBar) progressBar).Value; }

		[MethodImpl(MethodImplOptions.NoInlining)] internal static bool IsWorkerBusy(object worker) { return ((System.ComponentModel.BackgroundWorker) worker).IsBusy; }

		/// <summary>
		/// When DoWork threw, Error holds that exception and Cancelled says nothing about it, so
		/// callers check GetCompletionError as well.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)] internal static bool WasCancelled(object args) { return ((System.ComponentModel.AsyncCompletedEventArgs) args).Cancelled; }

		[MethodImpl(MethodImplOptions.NoInlining)] internal static object GetCompletionError(object args) { return ((System.ComponentModel.AsyncCompletedEventArgs) args).Error; }

		[MethodImpl(MethodImplOptions.NoInlining)] internal static void RefreshControl(object control) { ((System.Windows.Forms.Control) control).Refresh(); }

		/// <summary>
		/// ObjectCollection.Remove does nothing when the item is not in the list.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)] internal static void RemoveListItem(object items, object item) { ((System.Windows.Forms.ListBox.ObjectCollection) items).Remove(item); }


		/// <summary>
		/// DataColumnCollection.Remove(string) throws ArgumentException when no column has that
		/// name.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)] internal static void RemoveTableColumn(object columns, object name) { ((System.Data.DataColumnCollection) columns).Remove((string) name); }

		[MethodImpl(MethodImplOptions.NoInlining)] internal static object TrimString(object text) { return ((string) text).Trim(); }

		[MethodImpl(MethodImplOptions.NoInlining)] internal static void SaveModelDoc(object model) { ((SolidWorks.Interop.sldworks.IModelDoc2) model).Save(); }



		/// <summary>
		/// Passes the template name, paper size and sheet width and height straight to
		/// ISldWorks.INewDocument2 and returns the new document as object.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)] internal static object CreateNewDocument(object swApp, object templateName, int paperSize, double width, double height) { return ((SolidWorks.Interop.sldworks.ISldWorks) swApp).INewDocument2((string) templateName, paperSize, width, height); }

		[MethodImpl(MethodImplOptions.NoInlining)] internal static object ConcatFourStrings(object first, object second, object third, object fourth) { return String.Concat((string) first, (string) second, (string) third, (string) fourth); }

		/// <summary>
		/// Adds a sheet through IDrawingDoc.NewSheet3; its boolean result reports whether the sheet
		/// was created.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)] internal static bool AddNewSheet(object drawing, object name, int paperSize, int templateIn, double scale1, double scale2, bool firstAngle, object templateName, double width, double height, object propertyViewName) { return ((SolidWorks.Interop.sldworks.IDrawingDoc) drawing).NewSheet3((string) name, paperSize, templateIn, scale1, scale2, firstAngle, (string) templateName, width, height, (string) propertyViewName); }

		/// <summary>
		/// SetupSheet5 takes the same sheet settings as NewSheet3 plus removeModifiedNotes, and
		/// applies them to the sheet whose name is given.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)] internal static bool SetupDrawingSheet(object drawing, object name, int paperSize, int templateIn, double scale1, double scale2, bool firstAngle, object templateName, double width, double height, object propertyViewName, bool removeModifiedNotes) { return ((SolidWorks.Interop.sldworks.IDrawingDoc) drawing).SetupSheet5((string) name, paperSize, templateIn, scale1, scale2, firstAngle, (string) templateName, width, height, (string) propertyViewName, removeModifiedNotes); }

		[MethodImpl(MethodImplOptions.NoInlining)] internal static object GetCurrentDrawingSheet(object drawing) { return ((SolidWorks.Interop.sldworks.IDrawingDoc) drawing).GetCurrentSheet(); }


		/// <summary>
		/// Returns the sheet's properties as an untyped object that the caller reads by position.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)] internal static object GetSheetProperties(object sheet) { return ((SolidWorks.Interop.sldworks.ISheet) sheet).GetProperties(); }



		[MethodImpl(MethodImplOptions.NoInlining)] internal static void SetSheetName(object sheet, object name) { ((SolidWorks.Interop.sldworks.ISheet) sheet).SetName((string) name); }

		/// <summary>
		/// The new view is placed at the x, y, z location passed in; the result is the created view
		/// as object.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)] internal static object CreateDrawViewFromModel(object drawing, object modelName, object viewName, double x, double y, double z) { return ((SolidWorks.Interop.sldworks.IDrawingDoc) drawing).CreateDrawViewFromModelView3((string) modelName, (string) viewName, x, y, z); }

		[MethodImpl(MethodImplOptions.NoInlining)] internal static object GetViewName(object view) { return ((SolidWorks.Interop.sldworks.IView) view).Name; }


		/// <summary>
		/// Creates a flat-pattern view of the named configuration; hideBendLines and flipView are
		/// handed on unchanged.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)] internal static object CreateFlatPatternView(object drawing, object modelName, object configName, double x, double y, double z, bool hideBendLines, bool flipView) { return ((SolidWorks.Interop.sldworks.IDrawingDoc) drawing).CreateFlatPatternViewFromModelView3((string) modelName, (string) configName, x, y, z, hideBendLines, flipView); }





		[MethodImpl(MethodImplOptions.NoInlining)] internal static void ZoomToFitView(object model) { ((SolidWorks.Interop.sldworks.IModelDoc2) model).ViewZoomtofit2(); }

		/// <summary>
		/// ShowDialog blocks the calling thread until the dialog closes and returns how it was
		/// closed.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)] internal static System.Windows.Forms.DialogResult ShowDialogForm(object form) { return ((System.Windows.Forms.Form) form).ShowDialog(); }

		[MethodImpl(MethodImplOptions.NoInlining)] internal static bool SetUserPreference(object model, int preference, bool value) { return ((SolidWorks.Interop.sldworks.IModelDoc2) model).SetUserPreferenceToggle(preference, value); }

		[MethodImpl(MethodImplOptions.NoInlining)] internal static void RedrawGraphics(object model) { ((SolidWorks.Interop.sldworks.IModelDoc2) model).GraphicsRedraw2(); }

		/// <summary>
		/// IModelDoc2.SaveAs returns whether the save succeeded; the file name's extension decides
		/// the saved format.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)] internal static bool SaveModelAs(object model, object fileName) { return ((SolidWorks.Interop.sldworks.IModelDoc2) model).SaveAs((string) fileName); }

		[MethodImpl(MethodImplOptions.NoInlining)] internal static void ClearModelSelection(object model, bool all) { ((SolidWorks.Interop.sldworks.IModelDoc2) model).ClearSelection2(all); }

		[MethodImpl(MethodImplOptions.NoInlining)] internal static void SetUseParentScale(object view, bool value) { ((SolidWorks.Interop.sldworks.IView) view).UseParentScale = value; }

		/// <summary>
		/// UseSheetScale is an int here, so the caller passes a number rather than a bool.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)] internal static void SetUseSheetScale(object view, int value) { ((SolidWorks.Interop.sldworks.IView) view).UseSheetScale = value; }

		[MethodImpl(MethodImplOptions.NoInlining)] internal static double GetViewScale(object view) { return ((SolidWorks.Interop.sldworks.IView) view).ScaleDecimal; }

		/// <summary>
		/// Math.Max returns NaN if either input is NaN.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)] internal static double MaxOfTwo(double first, double second) { return System.Math.Max(first, second); }



		[MethodImpl(MethodImplOptions.NoInlining)] internal static double MinOfTwo(double first, double second) { return System.Math.Min(first, second); }

		/// <summary>
		/// Math.Round rounds midpoints to the even digit, so 0.125 with 2 digits gives 0.12, not
		/// 0.13. digits must lie between 0 and 15 or it throws ArgumentOutOfRangeException.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)] internal static double RoundValue(double value, int digits) { return System.Math.Round(value, digits); }




		/// <summary>
		/// The list is cast as List of View, the concrete interop type, not IView, so a list of any
		/// other element type fails the cast.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)] internal static int GetViewCount(object views) { return ((List<SolidWorks.Interop.sldworks.View>) views).Count; }








		/// <summary>
		/// Position takes an untyped object from the caller; this wrapper does not check its shape.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)] internal static void SetViewPosition(object view, object position) { ((SolidWorks.Interop.sldworks.IView) view).Position = position; }

		/// <summary>
		/// Returns how many display dimensions IView reports for the view.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)] internal static int CountDisplayDimensions(object view) { return ((SolidWorks.Interop.sldworks.IView) view).GetDisplayDimensionCount(); }
	}
}
