/*
 * Exposes .NET and SolidWorks interop operations as static methods on MainForm. Each method takes
 * its arguments typed as object, casts them to a concrete WinForms, ADO.NET, System.IO or
 * SolidWorks interop type, and makes one call. The methods share no state. Some are meant to be
 * chained through their object results: a model's Extension feeds SelectEntityById,
 * ConfigurationManager leads to ActiveConfiguration and then to its Name, and NewTableRow,
 * GetTableRows and AddTableRow together put a row into a table. A cast to the wrong type throws
 * InvalidCastException, and a null receiver throws NullReferenceException at the member call.
 */
namespace ApiBridge
{
	using System;
	using System.Collections.Generic;
	using System.ComponentModel;
	using System.Data;
	using System.IO;
	using System.Runtime.CompilerServices;
	using System.Threading;
	using System.Windows.Forms;
	using SolidWorks.Interop.sldworks;
	using ModelItems;
	using Exporters;
	using DrawingDimensionTools;
	using AppConfiguration;
	using DataBinding;
	using ComHelpers;
	using ListModels;
	using ConnectionServices;
	using SettingsStorage;
	using SessionManagement;
	using DrawingLayout;
	using FileTextUtilities;
	using View = SolidWorks.Interop.sldworks.View;

	internal partial class MainForm : Form
	{
		/// <summary>
		/// Uses the culture-sensitive string IndexOf, which returns -1 when the value is absent and
		/// 0 for an empty value; for example, IndexOfText("abc", "c") returns 2.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int IndexOfText(object text, object value)
		{
			return ((string)text).IndexOf((string)value);
		}

		/// <summary>
		/// Shows a box with only an OK button, so the result is DialogResult.OK once the user
		/// closes it.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static DialogResult ShowMessage(object text, object caption)
		{
			return MessageBox.Show((string)text, (string)caption);
		}

		/// <summary>
		/// The argument must be a List&lt;ModelItem&gt; or a subclass of it; any other list type
		/// throws InvalidCastException.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int GetListCount(object list)
		{
			return ((List<ModelItem>)list).Count;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static decimal GetNumericValue(object control)
		{
			return ((NumericUpDown)control).Value;
		}

		/// <summary>
		/// Usually paired with GetNumericValue to turn a NumericUpDown's decimal into a double; the
		/// result is the nearest double, so 0.1m becomes the binary approximation of 0.1.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static double DecimalToDouble(decimal value)
		{
			return Convert.ToDouble(value);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void ClearList(object list)
		{
			((List<ModelItem>)list).Clear();
		}


		/// <summary>
		/// In WinForms this returns false when any parent control is disabled, even if this
		/// control's own flag is set.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool IsControlEnabled(object control)
		{
			return ((Control)control).Enabled;
		}

		/// <summary>
		/// Convert.ToInt32(object) returns 0 for null and rounds halves to even, so 2.5 becomes 2
		/// and 3.5 becomes 4; a non-numeric string throws FormatException.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int ToInt(object value)
		{
			return Convert.ToInt32(value);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void BringControlToFront(object control)
		{
			((Control)control).BringToFront();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetProgressMinimum(object progressBar, int value)
		{
			((ProgressBar)progressBar).Minimum = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetProgressMaximum(object progressBar, int value)
		{
			((ProgressBar)progressBar).Maximum = value;
		}

		/// <summary>
		/// The ProgressBar Value setter throws ArgumentOutOfRangeException outside
		/// Minimum..Maximum, so set the range first with SetProgressMinimum and SetProgressMaximum.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetProgressValue(object progressBar, int value)
		{
			((ProgressBar)progressBar).Value = value;
		}

		/// <summary>
		/// Step is the increment that ProgressBar.PerformStep adds; setting it does not move the
		/// bar.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetProgressStep(object progressBar, int value)
		{
			((ProgressBar)progressBar).Step = value;
		}

		/// <summary>
		/// RunWorkerAsync throws InvalidOperationException while the worker is already running, so
		/// IsWorkerBusy should be checked first.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void StartWorkerAsync(object worker, object argument)
		{
			((BackgroundWorker)worker).RunWorkerAsync(argument);
		}

		/// <summary>
		/// ReportProgress throws InvalidOperationException unless the worker's
		/// WorkerReportsProgress is true; the percent and state arrive in ProgressChanged on the UI
		/// thread.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void ReportWorkerProgress(object worker, int percent, object userState)
		{
			((BackgroundWorker)worker)
				.ReportProgress(percent, userState);
		}

		/// <summary>
		/// The new row has the table's schema but is not in the table until AddTableRow adds it to
		/// the collection from GetTableRows.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object NewTableRow(object table)
		{
			return ((DataTable)table).NewRow();
		}

		/// <summary>
		/// The column index is zero-based and must exist in the row's table.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetRowValue(object row, int column, object value)
		{
			((DataRow)row)[column] = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetTableRows(object table)
		{
			return ((DataTable)table).Rows;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void AddTableRow(object rows, object row)
		{
			((DataRowCollection)rows).Add((DataRow)row);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool TextStartsWith(object text, object value)
		{
			return ((string)text).StartsWith((string)value);
		}

		/// <summary>
		/// Becomes true after CancelAsync is called; the DoWork code has to poll this and stop by
		/// itself.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool IsWorkerCancelPending(object worker)
		{
			return ((BackgroundWorker)worker)
				.CancellationPending;
		}

		/// <summary>
		/// DoWorkEventArgs derives from CancelEventArgs, so setting Cancel in DoWork makes
		/// RunWorkerCompleted report Cancelled.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetCancelFlag(object args, bool cancel)
		{
			((CancelEventArgs)args)
				.Cancel = cancel;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetProgressUserState(object args)
		{
			return ((ProgressChangedEventArgs)args)
				.UserState;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int GetProgressPercentage(object args)
		{
			return ((ProgressChangedEventArgs)args)
				.ProgressPercentage;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int GetProgressMaximum(object progressBar)
		{
			return ((ProgressBar)progressBar).Maximum;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int GetProgressValue(object progressBar)
		{
			return ((ProgressBar)progressBar).Value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool IsWorkerBusy(object worker)
		{
			return ((BackgroundWorker)worker).IsBusy;
		}

		/// <summary>
		/// Refresh invalidates the control and its children and repaints them immediately instead
		/// of waiting for the message loop.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void RefreshControl(object control)
		{
			((Control)control).Refresh();
		}

		/// <summary>
		/// Passes the value to FileHelper.ParseTypeName and returns its result unchanged.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object ConvertToObject(object value)
		{
			return FileHelper.ParseTypeName(value);
		}


		/// <summary>
		/// Closes the open document whose title matches the given string.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void CloseDocument(object application, object title)
		{
			((ISldWorks)application).CloseDoc((string)title);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetFeatureName(object feature)
		{
			return ((IFeature)feature).Name;
		}



		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetModelDocExtension(object document)
		{
			return ((IModelDoc2)document).Extension;
		}

		/// <summary>
		/// Passes the arguments to SelectByID2 unchanged; append false replaces the current
		/// selection, and a null callout still casts.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool SelectEntityById(object extension, object name, object type, double x, double y, double z, bool append, int mark, object callout, int selectOption)
		{
			return ((IModelDocExtension)extension)
				.SelectByID2((string)name, (string)type, x, y, z, append, mark, (Callout)callout, selectOption);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool SelectFeature(object feature, bool append, int mark)
		{
			return ((IFeature)feature).Select2(append, mark);
		}

		/// <summary>
		/// EditSuppress2 and EditUnsuppress2 act on the current selection, so a feature must be
		/// selected first, for example with SelectFeature or SelectEntityById.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool SuppressFeatures(object document)
		{
			return ((IModelDoc2)document).EditSuppress2();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool UnsuppressFeatures(object document)
		{
			return ((IModelDoc2)document).EditUnsuppress2();
		}

		/// <summary>
		/// Casts to the ModelDoc2 class rather than the IModelDoc2 interface used elsewhere, as
		/// DrawingViewProvider.ReadPropertyLabels requires.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void ProcessModelDocument(object provider, object document)
		{
			((DrawingViewProvider)provider).ReadPropertyLabels((ModelDoc2)document);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool IsFeatureSuppressed(object feature)
		{
			return ((IFeature)feature).IsSuppressed();
		}

		/// <summary>
		/// Expects a List&lt;Feature&gt;, unlike GetListCount, which expects a
		/// List&lt;ModelItem&gt;.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int GetFeatureCount(object features)
		{
			return ((List<Feature>)features).Count;
		}

		/// <summary>
		/// Passing true clears every selection in the document.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void ClearSelections(object document, bool clearAll)
		{
			((IModelDoc2)document).ClearSelection2(clearAll);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool RebuildModel(object document)
		{
			return ((IModelDoc2)document).EditRebuild3();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SaveDocument(object document)
		{
			((IModelDoc2)document).Save();
		}

		/// <summary>
		/// GetConfigurationNames returns its names boxed as an object, which the caller must cast.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetConfigurationNames2(object document)
		{
			return ((IModelDoc2)document).GetConfigurationNames();
		}

		/// <summary>
		/// Start of the chain GetConfigurationManager, then GetActiveConfiguration, then
		/// GetConfigurationName.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetConfigurationManager(object document)
		{
			return ((IModelDoc2)document)
				.ConfigurationManager;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetActiveConfiguration(object manager)
		{
			return ((IConfigurationManager)manager)
				.ActiveConfiguration;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetConfigurationName(object configuration)
		{
			return ((IConfiguration)configuration).Name;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool TextEndsWith(object text, object value)
		{
			return ((string)text)
				.EndsWith((string)value);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object TrimText(object text)
		{
			return ((string)text).Trim();
		}

		/// <summary>
		/// Substring throws when startIndex exceeds the length; a startIndex equal to the length
		/// gives an empty string, and SubstringFrom("Sheet12", 5) gives "12".
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object SubstringFrom(object text, int startIndex)
		{
			return ((string)text).Substring(startIndex);
		}

		/// <summary>
		/// This method and the other Convert methods below hand their value to a FileHelper method
		/// and return its result as is.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object ConvertToText(object value)
		{
			return FileHelper.SplitPathParts(value);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object ConvertToKey(object value)
		{
			return FileHelper.SanitizeFileName(value);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object ConvertToHandle(object value)
		{
			return FileHelper.FormatRecordFields(value);
		}


		/// <summary>
		/// Makes the named configuration active and returns the API's success flag.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool ShowConfiguration(object document, object configurationName)
		{
			return ((IModelDoc2)document)
				.ShowConfiguration2((string)configurationName);
		}



		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object ConvertToSheet(object value)
		{
			return FileHelper.RemoveInvalidChars(value);
		}


		/// <summary>
		/// Math.Round defaults to banker's rounding, so RoundValue(0.125, 2) gives 0.12, not 0.13.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static double RoundValue(double value, int digits)
		{
			return Math.Round(value, digits);
		}


		/// <summary>
		/// Path.GetDirectoryName returns null for a root path, which DirectoryExists then reports
		/// as false.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetDirectoryPath(object path)
		{
			return Path.GetDirectoryName((string)path);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool DirectoryExists(object path)
		{
			return Directory.Exists((string)path);
		}

		/// <summary>
		/// Creates any missing parent folders, does nothing if the folder already exists, and
		/// returns the DirectoryInfo.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object CreateDirectory(object path)
		{
			return Directory
				.CreateDirectory((string)path);
		}

		/// <summary>
		/// Returns false for a directory path and on access errors instead of throwing.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool FileExists(object path)
		{
			return File.Exists((string)path);
		}


		/// <summary>
		/// InternalDataCollectionBase is the base class of DataRowCollection and
		/// DataColumnCollection, so this counts either.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int GetCollectionCount(object collection)
		{
			return ((InternalDataCollectionBase)collection).Count;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetRowAt(object rows, int index)
		{
			return ((DataRowCollection)rows)[index];
		}

		/// <summary>
		/// Returns the result of ConnectionStatus.p1s1EaPR3Kk without change.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool IsConnectionAlive()
		{
			return ConnectionStatus.p1s1EaPR3Kk();
		}

		/// <summary>
		/// The argument must be a part document that implements IPartDoc; the alignment and views
		/// objects go straight to ExportToDWG.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool ExportPartToDwg(object part, object filePath, object modelName, int action, bool exportToSingleFile, object alignment, bool isXDirFlipped, bool isYDirFlipped, int sheetMetalOptions, object views)
		{
			return ((IPartDoc)part)
				.ExportToDWG((string)filePath, (string)modelName, action, exportToSingleFile, alignment, isXDirFlipped, isYDirFlipped, sheetMetalOptions, views);
		}


		/// <summary>
		/// The returned document is typed as object and is cast by later calls such as
		/// GetCurrentSheet5.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object CreateNewDocument(object application, object templateName, int paperSize, double width, double height)
		{
			return ((ISldWorks)application).INewDocument2((string)templateName, paperSize, width, height);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetCurrentSheet5(object drawing)
		{
			return ((IDrawingDoc)drawing).GetCurrentSheet();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetSheetProperties(object sheet)
		{
			return ((ISheet)sheet).GetProperties();
		}

		/// <summary>
		/// The model name and configuration name select which model and configuration the
		/// flat-pattern view shows.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object CreateFlatPatternView(object drawing, object modelName, object configurationName, double x, double y, double z, bool hideBendLines, bool flipView)
		{
			return ((IDrawingDoc)drawing)
				.CreateFlatPatternViewFromModelView3((string)modelName, (string)configurationName, x, y, z, hideBendLines, flipView);
		}

		/// <summary>
		/// Casts the view to the SolidWorks View through the alias in the using block, avoiding a
		/// clash with other View types.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void AttachDrawingView(object provider, object document, object view)
		{
			((DrawingViewProvider)provider).AddLabelNotes((ModelDoc2)document, (View)view);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void BuildDrawingViews(object layoutForm, object document, object drawing)
		{
			((DimensionLayoutForm)layoutForm).ProcessDrawingDimensions((ModelDoc2)document, (DrawingDoc)drawing);
		}

		/// <summary>
		/// Same as BuildDrawingViews but also hands one existing view to ProcessViewDimensions.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void BuildDrawingViewsWithParent(object layoutForm, object document, object drawing, object view)
		{
			((DimensionLayoutForm)layoutForm).ProcessViewDimensions((ModelDoc2)document, (DrawingDoc)drawing, (View)view);
		}

		/// <summary>
		/// SaveAs takes the target path, and its extension selects the output format.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool SaveAsFile(object document, object path)
		{
			return ((IModelDoc2)document).SaveAs((string)path);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetDocumentTitle(object document)
		{
			return ((IModelDoc2)document).GetTitle();
		}

		/// <summary>
		/// Blocks the calling thread; on the UI thread the form stops responding for that time.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SleepThread(int milliseconds)
		{
			Thread.Sleep(milliseconds);
		}

		/// <summary>
		/// The scale is numerator/denominator, so 1 and 10 give 1:10.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool SetSheetScale(object sheet, double numerator, double denominator, bool firstAngle, bool checkBoundaries)
		{
			return ((ISheet)sheet).SetScale(numerator, denominator, firstAngle, checkBoundaries);
		}


		/// <summary>
		/// Convert.ToInt32(string) returns 0 for null and throws FormatException for text such as
		/// "12a"; unlike ToInt, the argument must be a string.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int ParseInt(object text)
		{
			return Convert.ToInt32((string)text);
		}


		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetUseParentScale(object view, bool value)
		{
			((IView)view).UseParentScale = value;
		}

		/// <summary>
		/// Takes an int rather than a bool, matching the interop property's type.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetUseSheetScale(object view, int value)
		{
			((IView)view).UseSheetScale = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void RedrawGraphics(object document)
		{
			((IModelDoc2)document).GraphicsRedraw2();
		}

		/// <summary>
		/// Despite its name, returns the layout's HalfWidth; GetSecondDimension returns HalfHeight.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static double GetFirstDimension(object layout)
		{
			return ((DrawingViewLayout)layout)
				.HalfWidth();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static double GetSecondDimension(object layout)
		{
			return ((DrawingViewLayout)layout)
				.HalfHeight();
		}

		/// <summary>
		/// Math.Max returns NaN if either argument is NaN.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static double MaxOf(double first, double second)
		{
			return Math.Max(first, second);
		}

		/// <summary>
		/// Position is passed straight to the interop property without conversion.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetViewPosition(object view, object position)
		{
			((IView)view).Position = position;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void ZoomToFit(object document)
		{
			((IModelDoc2)document).ViewZoomtofit2();
		}

		/// <summary>
		/// Returns the view's outline array boxed as an object.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetViewOutline(object view)
		{
			return ((IView)view).GetOutline();
		}

		/// <summary>
		/// Delegates to ModelItem.ScaleOffsets with the two deltas unchanged.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void MoveItemBy(object item, double deltaX, double deltaY)
		{
			((ModelItem)item)
				.ScaleOffsets(deltaX, deltaY);
		}
	}
}
