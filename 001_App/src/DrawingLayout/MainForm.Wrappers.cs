/*
 * Wraps single operations behind static helpers that take their arguments as object, cast them to
 * the concrete type and forward one call. The targets are string, file and path functions,
 * WinForms controls, project helpers (loggers, file prompts, slide exporters, sheet scalers,
 * drawing readers) and SolidWorks interop documents. No helper keeps state. Every cast is a direct
 * cast, so an argument of the wrong runtime type throws InvalidCastException, and a null that
 * becomes the target of an instance call throws NullReferenceException. Every method carries
 * NoInlining, so each keeps its own frame in stack traces.
 */
using System;
using System.Windows.Forms;
using System.IO;
using Microsoft.VisualBasic;
using System.Runtime.CompilerServices;
using Microsoft.CSharp.RuntimeBinder;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using SolidWorks.Interop.sldworks;
using SolidWorks.Interop.swconst;
using View = SolidWorks.Interop.sldworks.View;

namespace DrawingLayout
{
    internal partial class MainForm : Form
    {
        /// <summary>
        /// File.Exists returns false instead of throwing for a null, empty or malformed path and
        /// when access is denied, so false does not prove the file is missing.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool FileExists(object c)
        {
            return File.Exists((string)c);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ShowControl(object c)
        {
            ((Control)c).Show();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetStringLength(object c)
        {
            // Casting null to string succeeds, so a null argument fails only at Length, with
            // NullReferenceException.
            return ((string)c).Length;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void WriteLog(object c)
        {
            // The argument is passed on uncast, so ErrorLogger.WriteLog decides which types it
            // accepts.
            ErrorReporting.ErrorLogger.WriteLog(c);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetTextLines(object c)
        {
            return ((TextBoxBase)c).Lines;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ToLowerText(object c)
        {
            return ((string)c).ToLower();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int FindTextIndex(object c, object d)
        {
            // IndexOf(string) compares using the current culture and returns -1 when d is absent,
            // 0 when d is empty, and throws ArgumentNullException for a null d; for example
            // "drawing.slddrw" and ".slddrw" give 7.
            return ((string)c).IndexOf((string)d);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetListCount(object c)
        {
            return ((List<string>)c).Count;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ToStringArray(object c)
        {
            // List.ToArray builds a new array of Count elements in list order, so later changes to
            // the list do not reach the returned array.
            return ((List<string>)c).ToArray();
        }

        /// <summary>
        /// Assigning Lines replaces the box's entire text with the array elements joined by line
        /// breaks.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetTextLines(object c, object d)
        {
            ((TextBoxBase)c).Lines = (string[])d;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetControlTag(object c)
        {
            // Tag holds whatever object was last stored on the control and is null if none was
            // set.
            return ((Control)c).Tag;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetControlText(object c)
        {
            return ((Control)c).Text;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static DialogResult ShowDialogResult(object c)
        {
            // ShowDialog blocks until the form closes; closing it with the window's close box
            // gives DialogResult.Cancel unless the form sets another result.
            return ((Form)c).ShowDialog();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool AreStringsEqual(object c, object d)
        {
            // String equality is ordinal and null-aware: two nulls are equal, while null and an
            // empty string are not.
            return (string)c == (string)d;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetParentDirectory(object c)
        {
            // GetDirectoryName drops the last segment, so "jobs\\a.slddrw" gives "jobs"; it
            // returns null for a null path or a root such as "C:\\".
            return Path.GetDirectoryName((string)c);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object InvokeFourArgs(object c, object d, object e, object o)
        {
            // The four arguments go uncast to FileTools.ShowOpenFileDialog, and its result is
            // returned unchanged.
            return FileUtilities.FileTools.ShowOpenFileDialog(c, d, e, o);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int FindLastCharIndex(object c, char d)
        {
            // LastIndexOf returns -1 when the character is absent; for "part.slddrw" and '.' it
            // returns 4.
            return ((string)c).LastIndexOf(d);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object SubstringFrom(object c, int d)
        {
            // Substring accepts 0 through Length, where Length yields an empty string; passing the
            // -1 that FindLastCharIndex gives for an absent character throws
            // ArgumentOutOfRangeException.
            return ((string)c).Substring(d);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool AreStringsDifferent(object c, object d)
        {
            // Negation of the ordinal, null-aware comparison in AreStringsEqual.
            return (string)c != (string)d;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static DialogResult ShowMessage(object c)
        {
            // This MessageBox.Show overload shows the text with one OK button and no caption, and
            // it blocks until dismissed.
            return MessageBox.Show((string)c);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object InvokeThreeArgs(object c, object d, object e)
        {
            return FileUtilities.FileTools.PromptForFile(c, d, e);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object InvokeOneArg(object c)
        {
            return ValueComparison.TextFileHelper.StripTrailingMarks(c);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static short ConvertToShort(object c)
        {
            // Convert.ToInt16 returns 0 for null, throws FormatException for non-numeric text and
            // OverflowException outside -32768 to 32767, so "40000" throws.
            return Convert.ToInt16((string)c);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetDefaultValue()
        {
            return AppHelpers.ShellHelper.GetDefaultValue();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ConcatThreeStrings(object c, object d, object e)
        {
            // String.Concat treats null arguments as empty, so "a", null and "b" give "ab".
            return string.Concat((string)c, (string)d, (string)e);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void DisposeItem(object c)
        {
            ErrorReporting.ErrorLogger.DisposeItem(c);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static decimal GetNumericValue(object c)
        {
            // NumericUpDown.Value always lies between the control's Minimum and Maximum.
            return ((NumericUpDown)c).Value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double DecimalToDouble(decimal c)
        {
            // The decimal becomes the nearest double, so a value such as 0.1m is no longer exact
            // after conversion.
            return Convert.ToDouble(c);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetItemsEnumerator(object c)
        {
            // The enumerator walks the ComboBox item collection; adding or removing items while it
            // is in use makes the next MoveNext throw InvalidOperationException.
            return ((ComboBox.ObjectCollection)c).GetEnumerator();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetEnumeratorCurrent(object c)
        {
            // Current is defined only after MoveEnumeratorNext has returned true; before the first
            // MoveNext or after it returns false, reading Current is invalid.
            return ((System.Collections.IEnumerator)c).Current;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool MoveEnumeratorNext(object c)
        {
            // MoveNext must run first and before each read of Current; it returns false once the
            // items are exhausted.
            return ((System.Collections.IEnumerator)c).MoveNext();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetActiveApplication()
        {
            // Returns the result of UpdateChecker.CheckForUpdate, which is called with no
            // arguments.
            return UpdateCheck.UpdateChecker.CheckForUpdate();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static RuntimeTypeHandle ResolveTypeHandle(int token)
        {
            // The RuntimeTypeHandle returned here has the type GetTypeFromHandle accepts, and the
            // resulting Type fits the type parameters of ConvertWithBinder.
            return MetadataTokens.TokenResolver.GetTypeHandle(token);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Type GetTypeFromHandle(RuntimeTypeHandle c)
        {
            return Type.GetTypeFromHandle(c);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ConvertWithBinder(CSharpBinderFlags c, Type d, Type e)
        {
            // Binder.Convert builds a runtime binder for converting a dynamic value to type d; e
            // is the context type for accessibility checks, and the flags choose, for example,
            // explicit or implicit conversion.
            return Binder.Convert(c, d, e);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetExceptionMessage(object c)
        {
            // The cast accepts any exception subtype, since all derive from Exception.
            return ((Exception)c).Message;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void LogException(object c)
        {
            ErrorReporting.ErrorLogger.LogException(c);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool EndsWithText(object c, object d)
        {
            // EndsWith(string) compares using the current culture, returns true for an empty d and
            // throws ArgumentNullException for a null d.
            return ((string)c).EndsWith((string)d);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool FocusControl(object c)
        {
            // Focus returns false when the control cannot take focus, for example when it is
            // hidden, disabled or not selectable.
            return ((Control)c).Focus();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ProcessNotification(object c)
        {
            ErrorReporting.ErrorLogger.ProcessNotification(c);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool FocusWindow(object c)
        {
            // The body is identical to FocusControl's: it returns the result of Control.Focus.
            return ((Control)c).Focus();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetSelectedCount()
        {
            // Returns SolidWorksSessionManager.GetMajorVersion, which is called with no arguments.
            return BinderServices.SolidWorksSessionManager.GetMajorVersion();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetSelectionObject(object c)
        {
            // Only an App.Timing.ElapsedTimer passes the cast, and the result is its
            // GetResourceText value.
            return ((App.Timing.ElapsedTimer)c).GetResourceText();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ApplyStyle(object c)
        {
            // Hands the argument uncast to ProcessLauncher.RunSimple.
            ShellHelpers.ProcessLauncher.RunSimple(c);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object TrimText(object c)
        {
            // Trim removes whitespace at both ends only, so "  A1 \t" becomes "A1".
            return ((string)c).Trim();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool StartsWithText(object c, object d)
        {
            return ((string)c).StartsWith((string)d);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object InvokeWithIndex(object c, object d, object e, int o)
        {
            // The three object arguments and the int go unchanged to
            // TextFileHelper.RemoveAfterSuffixLimit.
            return ValueComparison.TextFileHelper.RemoveAfterSuffixLimit(c, d, e, o);
        }

        /// <summary>
        /// All five casts are evaluated before RunAction is entered, so a mismatched argument
        /// throws before any action starts.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void RunDialogAction(object c, object d, object e, object o, object callback)
        {
            ((AuthorPanelTools.ProgressDialog)c).RunAction((PptExport.SlideExporter)d, (Button)e, (AuthorPanelTools.ProgressDialog.ActionKind)o, (AuthorPanelTools.ProgressDialog.ActionCallback)callback);
        }

        /// <summary>
        /// Save returns nothing here, so a failed save is not reported back to the caller.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SaveModelDoc(object c)
        {
            ((IModelDoc2)c).Save();
        }

        /// <summary>
        /// On a form shown with ShowDialog, Close ends the modal loop but does not dispose the
        /// form; a form shown modelessly is disposed.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void CloseForm(object c)
        {
            ((Form)c).Close();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetDrawingValue(object c)
        {
            return SolidWorksDocumentTools2.DocumentHelpers.FindOpenDocumentByPath(c);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetDocumentInfo(object c)
        {
            return FileUtilities.FileTools.ParseSearchPattern(c);
        }

        /// <summary>
        /// The SlideExporter helpers here and below cast d to string before appending, so a
        /// non-string d throws InvalidCastException and nothing is appended.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddDrawingItem(object c, object d)
        {
            ((PptExport.SlideExporter)c).AppendNewRow((string)d);
        }

        /// <summary>
        /// Calls AppendFourthColumn, the same kind of append as its neighbours; nothing is removed.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void RemoveDrawingItem(object c, object d)
        {
            ((PptExport.SlideExporter)c).AppendFourthColumn((string)d);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object FindDrawingValue(object c, object d)
        {
            return FileUtilities.FileTools.ComposeFilePath(c, d);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetDrawingTitle(object c, object d)
        {
            ((PptExport.SlideExporter)c).AppendToBody((string)d);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetDrawingNote(object c, object d)
        {
            ((PptExport.SlideExporter)c).AppendBodyColumnBold((string)d);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ReplaceText(object c, object d, object e)
        {
            // Replace throws ArgumentNullException for a null d and ArgumentException for an empty
            // d, and a null e deletes each match.
            return ((string)c).Replace((string)d, (string)e);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int CountSheetViews(object c, object d, object e)
        {
            return ((DrawingExport2.DrawingSheetReader)c).CountSheetViews((ModelDoc2)d, (Sheet)e);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsSheetMetal(object c, object d)
        {
            return ((SolidWorksSheetMetalTools.SolidWorksHelpers)c).IsSheetMetalDocument((ModelDoc2)d);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object FindNamedFeature(object c, object d, object e, bool o)
        {
            // The bool o is passed through unchanged to FindAndSelectFeature.
            return ((SolidWorksSheetMetalTools.SolidWorksHelpers)c).FindAndSelectFeature((ModelDoc2)d, (string)e, o);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsFeatureSuppressed(object c)
        {
            // IsSuppressed reports the feature's suppression state.
            return ((IFeature)c).IsSuppressed();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool SuppressModelEdit(object c)
        {
            // EditSuppress2 acts on whatever is currently selected in the document, so a selection
            // must already exist; it returns false when nothing is suppressed.
            return ((IModelDoc2)c).EditSuppress2();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void UpdateDisplay(object c)
        {
            CollectionHost.BodyHelper.UpdateDisplay(c);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool RebuildModel(object c)
        {
            // EditRebuild3 rebuilds only the features that need it and returns false when the
            // rebuild fails.
            return ((IModelDoc2)c).EditRebuild3();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void RebuildDrawing(object c)
        {
            ((IDrawingDoc)c).EditRebuild();
        }

        /// <summary>
        /// GraphicsRedraw2 repaints without rebuilding, so edited geometry needs RebuildModel
        /// before a redraw shows it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void RedrawGraphics(object c)
        {
            ((IModelDoc2)c).GraphicsRedraw2();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void RefreshWorkspace()
        {
            SolidWorksScheduler.SolidWorksWatcher.Run();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double MeasureDrawingValue(object c, object d, object e, object o)
        {
            return ((DrawingSteps.DrawingStepRunner)c).MeasureDrawingValue((string)d, (ModelDoc2)e, (DrawingDoc)o);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ProcessDrawingView(object c, object d, object e)
        {
            ((DimensionTool.DimensionForm)c).ProcessDrawingView((ModelDoc2)d, (DrawingDoc)e);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool ApplyViewSettings(object c, object d, object e, int o, bool flag, object viewName)
        {
            // The int o, bool flag and string view name go unchanged to SetViewDisplayMode, whose
            // bool result is returned.
            return ((DrawingExport2.DrawingSheetReader)c).SetViewDisplayMode((ModelDoc2)d, (DrawingDoc)e, o, flag, (string)viewName);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object CreateNamedView(object c, object d, object e, object o, object name)
        {
            return ((DrawingSteps.DrawingStepRunner)c).CreateNamedView((DrawingDoc)d, (View)e, (ModelDoc2)o, (string)name);
        }

        /// <summary>
        /// ViewZoomtofit2 changes only the view zoom, not the model.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ZoomToFit(object c)
        {
            ((IModelDoc2)c).ViewZoomtofit2();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetDrawingTemplate(object c, object d)
        {
            ((PptExport.SlideExporter)c).AppendSixthColumn((string)d);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetSheetFormat(object c, object d, object e, bool o)
        {
            return ((SheetTextExport.SheetTextProcessor)c).GetSheetFormat((ModelDoc2)d, (EventArgsHolder.QrCodeBuilder)e, o);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetSheetName(object c, object d)
        {
            ((PptExport.SlideExporter)c).AppendCell((string)d);
        }

        /// <summary>
        /// The parameterless double helpers in this region each return one static SheetScaler
        /// value; none takes a sheet or view, so which layout a value describes is not chosen at
        /// these calls.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double GetDefaultScale()
        {
            return DrawingScaling.SheetScaler.ResidualArea();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetViewCount(object c)
        {
            // View here is the SolidWorks interop View named by the alias at the top, not the
            // WinForms type, so only a List of that interop type passes the cast.
            return ((List<View>)c).Count;
        }

        /// <summary>
        /// Passes the view to ViewLayoutMeasurer.MeasureOutline; no list is changed.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddViewToList(object c, object d)
        {
            ((BoundsModel.ViewLayoutMeasurer)c).MeasureOutline((View)d);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double GetDefaultMargin()
        {
            return DrawingScaling.SheetScaler.BaseRemainder();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double GetDefaultSpacing()
        {
            return DrawingScaling.SheetScaler.ComputeExtentLimit();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double GetDefaultHeight()
        {
            return DrawingScaling.SheetScaler.OffsetExtent();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double GetViewWidth(object c)
        {
            // Returns the measurer's HalfWidth value as is.
            return ((BoundsModel.ViewLayoutMeasurer)c).HalfWidth();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double GetViewHeight(object c)
        {
            return ((BoundsModel.ViewLayoutMeasurer)c).HalfHeight();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double GetDefaultWidth()
        {
            return DrawingScaling.SheetScaler.WidthDelta();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double GetSheetWidth()
        {
            return DrawingScaling.SheetScaler.SumOfOffsets();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double GetSheetHeight()
        {
            return DrawingScaling.SheetScaler.HeightDelta();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double GetSheetScale()
        {
            return DrawingScaling.SheetScaler.LowerSpan();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double MinOfTwo(double c, double d)
        {
            // Math.Min returns NaN if either argument is NaN; otherwise 3.0 and 2.5 give 2.5.
            return Math.Min(c, d);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double MaxOfTwo(double c, double d)
        {
            // Math.Max also returns NaN if either argument is NaN, so a NaN measurement passes
            // through any chain of these.
            return Math.Max(c, d);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double GetMarginOffset()
        {
            return DrawingScaling.SheetScaler.NetExtent();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double AbsoluteValue(double c)
        {
            // For a double, Math.Abs never throws, so -0.02 gives 0.02 and NaN stays NaN.
            return Math.Abs(c);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetDisplayDimensionCount3(object c)
        {
            return ((IView)c).GetDisplayDimensionCount();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetDimensionType(object c)
        {
            // IDisplayDimension declares its own GetType returning an int type code, and the int
            // return type shows that member is the one called, not Object.GetType.
            return ((IDisplayDimension)c).GetType();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double GetDimensionValue(object c)
        {
            return ((IDimension)c).Value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double RoundValue(double c, int d)
        {
            // Math.Round uses round-half-to-even by default, so 2.5 gives 2 and 3.5 gives 4; d
            // must be 0 to 15 or it throws ArgumentOutOfRangeException.
            return Math.Round(c, d);
        }

        /// <summary>
        /// EditDelete deletes the current selection, so it must follow a step that selects the
        /// intended items.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void DeleteModelEdit(object c)
        {
            ((IModelDoc2)c).EditDelete();
        }
    }
}
