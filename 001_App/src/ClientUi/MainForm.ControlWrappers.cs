/*
 * Static adapters that take untyped object arguments, cast them to concrete Windows Forms,
 * SolidWorks interop, System.Data, string or file-system types, and forward a single property
 * access or call, returning the result as object or as a value type. Callers can therefore chain
 * these helpers, feeding one helper's result into the next, such as a document into
 * GetConfigurationManager and then GetActiveConfiguration. None of the helpers checks its input,
 * so an argument of the wrong runtime type throws InvalidCastException. A null argument passes the
 * reference cast and then fails with NullReferenceException on the member access.
 */
using System;
using System.Collections;
using System.Data;
using System.IO;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using SolidWorks.Interop.sldworks;

using Excel = Microsoft.Office.Interop.Excel;
using SolidWorks.Interop.swconst;
using System.Timers;
using System.Drawing.Imaging;
using System.Collections.Generic;
using System.Management;
using System.Linq;

namespace ClientUi
{
    internal partial class MainForm : Form
    {
        internal static object LookupByIndex(int c) { return Localization.StringTable.GetString(c); }

        /// <summary>
        /// Constant result that ignores all state, so any branch guarded by it is always taken.
        /// </summary>
        internal static bool IsAvailable() { return true; }
        /// <summary>
        /// Constant false, the counterpart of IsAvailable.
        /// </summary>
        internal static bool IsDisabled() { return false; }


        internal static object GetControlText(object c) { return ((Control)c).Text; }

        /// <summary>
        /// A null or empty separator array makes String.Split break on whitespace instead.
        /// </summary>
        internal static object SplitText(object c, object d) { return ((string)c).Split((char[])d); }

        internal static object GetDropDownItems(object c) { return ((ToolStripDropDownItem)c).DropDownItems; }

        /// <summary>
        /// ToolStripItemCollection and Control.ControlCollection both derive from
        /// ArrangedElementCollection, so GetDropDownItems output can be passed here; walk the
        /// enumerator with MoveNextItem before each GetCurrentItem, and finish with DisposeItem if
        /// it is disposable.
        /// </summary>
        internal static object GetArrangedEnumerator(object c) { return ((System.Windows.Forms.Layout.ArrangedElementCollection)c).GetEnumerator(); }

        /// <summary>
        /// Reading Current before the first MoveNextItem, or after it returns false, is invalid for
        /// the enumerator.
        /// </summary>
        internal static object GetCurrentItem(object c) { return ((IEnumerator)c).Current; }

        internal static object GetTag(object c) { return ((ToolStripItem)c).Tag; }

        internal static void SetMenuChecked(object c, bool d) { ((ToolStripMenuItem)c).Checked = d; }

        internal static bool MoveNextItem(object c) { return ((IEnumerator)c).MoveNext(); }
        internal static void DisposeItem(object c) { ((IDisposable)c).Dispose(); }

        internal static object GetListItems(object c) { return ((ListBox)c).Items; }

        /// <summary>
        /// Returns the zero-based index at which the item was placed.
        /// </summary>
        internal static int AddListItem(object c, object d) { return ((ListBox.ObjectCollection)c).Add(d); }

        internal static object FindParentForm(object c) { return ((Control)c).FindForm(); }

        internal static void ApplyFlag(object c, bool d) { Hosting.HostExtensions.SetTopMost(c, d); }

        internal static bool IsMenuChecked(object c) { return ((ToolStripMenuItem)c).Checked; }

        /// <summary>
        /// String concatenation treats a null part as empty, so ("a", null, "c") gives "ac".
        /// </summary>
        internal static object JoinThreeStrings(object c, object d, object e) { return (string)c + (string)d + (string)e; }

        internal static void SetControlText(object c, object d) { ((Control)c).Text = (string)d; }

        internal static object GetExceptionMessage(object c) { return ((Exception)c).Message; }

        internal static void LogError(object c) { DrawingTables.CurveFileHelper.ReportSilently(c); }


        internal static object GetSelectionContext() { return Hosting.HostExtensions.GetApplication(); }

        /// <summary>
        /// Returns null when the application has no open document.
        /// </summary>
        internal static object GetActiveDoc(object c) { return ((ISldWorks)c).ActiveDoc; }

        internal static object GetDocPath(object c) { return ((IModelDoc2)c).GetPathName(); }

        /// <summary>
        /// Calls the interop GetType that returns an int document-type code, not
        /// System.Object.GetType.
        /// </summary>
        internal static int GetDocumentType(object c) { return ((IModelDoc2)c).GetType(); }

        internal static object ToStringArray(object c) { return ((System.Collections.Generic.List<string>)c).ToArray(); }


        internal static int GetStringLength(object c) { return ((string)c).Length; }


        internal static void ShowDropDownMenu(object c) { ((ToolStripDropDownItem)c).ShowDropDown(); }

        internal static void HideDropDownMenu(object c) { ((ToolStripDropDownItem)c).HideDropDown(); }

        /// <summary>
        /// Set Multiselect, Title, Filter and InitialDirectory before ShowFileDialog, since they
        /// only affect the next display.
        /// </summary>
        internal static void SetMultiselect(object c, bool d) { ((OpenFileDialog)c).Multiselect = d; }

        internal static void SetDialogTitle(object c, object d) { ((FileDialog)c).Title = (string)d; }

        /// <summary>
        /// The filter must be in "description|pattern" pairs, otherwise the setter throws
        /// ArgumentException.
        /// </summary>
        internal static void SetDialogFilter(object c, object d) { ((FileDialog)c).Filter = (string)d; }


        internal static void SetInitialDirectory(object c, object d) { ((FileDialog)c).InitialDirectory = (string)d; }

        internal static DialogResult ShowFileDialog(object c) { return ((CommonDialog)c).ShowDialog(); }

        /// <summary>
        /// With Multiselect on, this returns all chosen paths; GetFileName returns only the first.
        /// </summary>
        internal static object GetFileNames(object c) { return ((FileDialog)c).FileNames; }

        internal static object GetFileName(object c) { return ((FileDialog)c).FileName; }

        /// <summary>
        /// Returns -1 when the character is absent, and RemoveFromIndex(-1) then throws. For
        /// example, "C:\a\b.sldprt" with '\' gives 4, RemoveFromIndex cuts it to "C:\a", and
        /// SubstringFrom(…, 5) gives "b.sldprt".
        /// </summary>
        internal static int FindLastIndex(object c, char d) { return ((string)c).LastIndexOf(d); }

        internal static object RemoveFromIndex(object c, int d) { return ((string)c).Remove(d); }


        internal static Keys GetKeyCode(object c) { return ((KeyEventArgs)c).KeyCode; }

        internal static object GetDragData(object c) { return ((DragEventArgs)c).Data; }

        /// <summary>
        /// The boolean lets the data object report formats it could convert to, not just the exact
        /// format name.
        /// </summary>
        internal static bool IsDataPresent(object c, object d, bool e) { return ((IDataObject)c).GetDataPresent((string)d, e); }

        internal static void SetDragEffect(object c, DragDropEffects d) { ((DragEventArgs)c).Effect = d; }

        internal static object GetHandCursor() { return Cursors.Hand; }

        internal static void SetControlCursor(object c, object d) { ((Control)c).Cursor = (Cursor)d; }

        internal static object GetDefaultCursor() { return Cursors.Default; }

        internal static object GetDataValue(object c, object d) { return ((IDataObject)c).GetData((string)d); }

        internal static void SetSelectedPath(object c, object d) { ((FolderBrowserDialog)c).SelectedPath = (string)d; }

        internal static void SetFolderDescription(object c, object d) { ((FolderBrowserDialog)c).Description = (string)d; }

        internal static object GetSelectedPath(object c) { return ((FolderBrowserDialog)c).SelectedPath; }

        internal static object JoinTwoStrings(object c, object d) { return (string)c + (string)d; }

        internal static void SetItemEnabled(object c, bool d) { ((ToolStripItem)c).Enabled = d; }

        internal static object GetItemText(object c) { return ((ToolStripItem)c).Text; }

        /// <summary>
        /// File.Exists returns false for null, empty or inaccessible paths rather than throwing.
        /// </summary>
        internal static bool FileExists(object c) { return File.Exists((string)c); }

        internal static object SubstringFrom(object c, int d) { return ((string)c).Substring(d); }



        internal static object JoinFourStrings(object c, object d, object e, object o) { return (string)c + (string)d + (string)e + (string)o; }



        internal static void CloseDocument(object c, object d) { ((ISldWorks)c).CloseDoc((string)d); }

        /// <summary>
        /// The API call's own outcome is discarded, and true is returned whatever happens.
        /// </summary>
        internal static bool CloseAllModels(object c, bool d) { ((ISldWorks)c).CloseAllDocuments(d); return true; }

        internal static object GetConfigurationManager(object c) { return ((IModelDoc2)c).ConfigurationManager; }

        /// <summary>
        /// Chained after GetConfigurationManager; its result feeds GetConfigurationName.
        /// </summary>
        internal static object GetActiveConfiguration(object c) { return ((IConfigurationManager)c).ActiveConfiguration; }

        internal static object GetConfigurationName(object c) { return ((IConfiguration)c).Name; }

        internal static object GetConfigurationNameList(object c) { return ((IModelDoc2)c).GetConfigurationNames(); }

        internal static int GetListCount(object c) { return ((System.Collections.Generic.List<string>)c).Count; }

        internal static object ToUpperText(object c) { return ((string)c).ToUpper(); }

        /// <summary>
        /// IndexOf(string) is culture-sensitive and returns 0 for an empty search text and -1 when
        /// nothing matches.
        /// </summary>
        internal static int FindTextIndex(object c, object d) { return ((string)c).IndexOf((string)d); }

        /// <summary>
        /// The returned bool reports whether the named configuration became active; RebuildModel
        /// can then regenerate the model for it.
        /// </summary>
        internal static bool ShowConfiguration(object c, object d) { return ((IModelDoc2)c).ShowConfiguration2((string)d); }

        internal static bool RebuildModel(object c) { return ((IModelDoc2)c).EditRebuild3(); }

        internal static object GetConfigurationByName2(object c, object d) { return ((IModelDoc2)c).GetConfigurationByName((string)d); }


        /// <summary>
        /// Local wall-clock time, so differences between two calls can jump across daylight-saving
        /// changes.
        /// </summary>
        internal static DateTime GetCurrentTime() { return DateTime.Now; }

        internal static int GetFeatureCount(object c) { return ((System.Collections.Generic.List<Feature>)c).Count; }

        internal static object GetFeatureName(object c) { return ((IFeature)c).Name; }


        /// <summary>
        /// The first flag appends to the current selection instead of replacing it, and the integer
        /// is the selection mark.
        /// </summary>
        internal static bool SelectFeature(object c, bool d, int e) { return ((IFeature)c).Select2(d, e); }

        internal static bool IsFeatureSuppressed(object c) { return ((IFeature)c).IsSuppressed(); }

        /// <summary>
        /// EditUnsuppress2 and EditSuppress2 act on whatever is currently selected, so clear and
        /// then select with SelectFeature or SelectEntityById first.
        /// </summary>
        internal static bool UnsuppressModel(object c) { return ((IModelDoc2)c).EditUnsuppress2(); }

        internal static double MeasureFeature(object c, object d, object e, bool o) { return ((SketchGeometry.RecordReader)c).MeasureFeature((Feature)d, (ModelDoc2)e, o); }

        internal static object GetDirectoryPath(object c) { return Path.GetDirectoryName((string)c); }

        internal static bool DirectoryExists(object c) { return Directory.Exists((string)c); }

        /// <summary>
        /// Creates any missing parent folders and succeeds without change if the folder already
        /// exists.
        /// </summary>
        internal static object CreateDirectoryPath(object c) { return Directory.CreateDirectory((string)c); }



        internal static void ClearModelSelection(object c, bool d) { ((IModelDoc2)c).ClearSelection2(d); }

        /// <summary>
        /// Takes the same ten arguments as ExportPartToDwg below, only the interop method called
        /// differs.
        /// </summary>
        internal static bool ExportPartToDwg2(object c, object d, object e, int o, bool @as, object be, bool bf, bool bg, int bh, object bi) { return ((IPartDoc)c).ExportToDWG2((string)d, (string)e, o, @as, be, bf, bg, bh, bi); }

        internal static bool ExportPartToDwg(object c, object d, object e, int o, bool @as, object be, bool bf, bool bg, int bh, object bi) { return ((IPartDoc)c).ExportToDWG((string)d, (string)e, o, @as, be, bf, bg, bh, bi); }

        internal static object GetDataRows(object c) { return ((System.Data.DataTable)c).Rows; }

        /// <summary>
        /// DataRowCollection derives from InternalDataCollectionBase, so the result of GetDataRows
        /// can be counted here.
        /// </summary>
        internal static int GetDataCount(object c) { return ((System.Data.InternalDataCollectionBase)c).Count; }

        /// <summary>
        /// Zero-based; an index at or past GetDataCount throws.
        /// </summary>
        internal static object GetDataRow(object c, int d) { return ((System.Data.DataRowCollection)c)[d]; }

        /// <summary>
        /// Writes by column ordinal, so the table's column order must match the index used.
        /// </summary>
        internal static void SetDataValue(object c, int d, object e) { ((System.Data.DataRow)c)[d] = e; }

        internal static object GetModelExtension(object c) { return ((IModelDoc2)c).Extension; }

        /// <summary>
        /// Forwards to SelectByID2 (name, type, x, y, z, append, mark, callout, option); a null
        /// callout object still passes the Callout cast.
        /// </summary>
        internal static bool SelectEntityById(object c, object d, object e, double o, double @as, double be, bool bf, int bg, object bh, int bi) { return ((IModelDocExtension)c).SelectByID2((string)d, (string)e, o, @as, be, bf, bg, (Callout)bh, bi); }

        internal static bool SuppressModel(object c) { return ((IModelDoc2)c).EditSuppress2(); }

    }
}
