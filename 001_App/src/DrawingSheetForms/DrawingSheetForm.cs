/*
 * A Windows Forms dialog that, when built, loads its display strings from a string table by
 * integer key and takes a one-time snapshot of user preferences from the user data store, keeping
 * each flag both as text and as a bool. Clicking the run button reads the three option controls,
 * rebuilds a find-to-replace map from a two-column grid, and passes a new SlideExporter, the run
 * button and a menu-item predicate to the toolbar form's ConfigureButton. Most of the static
 * helpers below wrap one framework or library call, take and return object, and cast their
 * arguments to the expected type. A cast throws InvalidCastException when an argument has another
 * type. The static constructors of the form and of its nested call-site holder call
 * EnsureInitialized on the embedded resource loader before the type is first used.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Drawing;
using System.Collections;
using System.IO;

namespace DrawingSheetForms{

internal partial class DrawingSheetForm : Form {

/// <summary>
/// Display strings fetched in the constructor through GetResourceValue. They are kept as object
/// because that helper returns object.
/// </summary>
object resourceText1;
 object resourceText2;
 object resourceText3;
 object resourceText4;
 object resourceText5;
 object resourceText6;
 object resourceText7;
 object resourceText8;
 object resourceText9;
 /// <summary>
 /// Target of BindSheetButton in RunButton_Click, where it is cast to SwToolbarForms.ToolbarForm.
 /// </summary>
 object toolbarForm;
 /// <summary>
 /// Replaced by a new SlideExporter on every run click before it is handed to ConfigureButton, so
 /// each run starts with a fresh exporter.
 /// </summary>
 object slideExporter;
 /// <summary>
 /// Further string-table entries, loaded with keys from 23522 to 23620 in steps of 14, one key for
 /// each field in order.
 /// </summary>
 object columnText1;
 object columnText2;
 object columnText3;
 object columnText4;
 object columnText5;
 object columnText6;
 object columnText7;
 object columnText8;
 /// <summary>
 /// Text copies of the preference flags made with bool.ToString, so each holds "True" or "False".
 /// pageCounter, autoAuthorName and autoAuthorValue keep the store value as returned, without
 /// conversion.
 /// </summary>
 object autoSaveEnabledText;
 object hiddenLinesShownText;
 object afterUpdateText;
 object pageCounter;
 object sheetFormatValidText;
 object autoAuthorName;
 object autoAuthorValue;
 object autoAddEnabledText;
 object autoSaveFlagText;
 object continueFlagText;
 object multiSheetEnabledText;
            
/// <summary>
/// The same preferences as bools. They are read from the store a second time rather than parsed
/// from the text fields. sheetLock, exportEnabled and flatPattern have no text counterpart.
/// </summary>
bool autoSaveEnabled;
bool hiddenLinesShown;
bool afterUpdate;
bool sheetLock;
bool sheetFormatValid;
bool exportEnabled;
bool flatPattern;
bool autoAddEnabled;
bool autoSaveFlag;
bool continueFlag;
bool multiSheetEnabled;

                 /// <summary>
                 /// Copied from static members of SwToolbarApp.ToolbarForm when the form is built.
                 /// scaleFactorText and rowCountText are string conversions of numeric values.
                 /// </summary>
                 object resourceLabel;
                 object emptyValue;
                 object scaleFactorText;
                 object rowCountText;
                 
/// <summary>
/// Fixed integers assigned in the constructor. layoutValue2 and layoutValue6 share the value 20.
/// </summary>
int layoutValue1;
int layoutValue2;
int layoutValue3;
int layoutValue4;
int layoutValue5;
int layoutValue6;
int layoutValue7;
int layoutValue8;
int layoutValue9;
int layoutValue10;
int layoutValue11;

/// <summary>
/// Find text mapped to replacement text. It is rebuilt on each run click, so its keys are unique
/// and non-empty and no key maps to a value equal to itself.
/// </summary>
Dictionary<string, string> replacements;
/// <summary>
/// Option states. They stay true until the first run click copies the controls' Checked values into
/// them.
/// </summary>
bool firstOptionChecked;
bool secondOptionChecked;
            bool radioOptionChecked;

                      object messageText1;
                      object messageText2;
                      object messageText3;
                      object messageText4;
                      object messageText5;
                      object messageText6;
                      object messageText7;
                      object messageText8;
                      /// <summary>
                      /// Disposed in Dispose(bool) only when it is non-null and disposal is
                      /// explicit.
                      /// </summary>
                      object components;
                      /// <summary>
                      /// Controls held as object and cast where used: GetOptionControls casts the
                      /// four option controls, and RunButton_Click walks replacementGrid and passes
                      /// runButton on.
                      /// </summary>
                      object runButton;
                      object hostPanel;
                      object replacementGrid;
                      object findColumn;
                      object replaceColumn;
                      object firstCheckBox;
                      object secondCheckBox;
                      object optionRadioButton;
                      object alternateOption;
                      object control4;
                      object control5;
                      
        /// <summary>
        /// Order matters here. RunStartupTask runs first, then strings and preferences are loaded,
        /// and InitializeComponent comes last, so every field already holds its loaded value while
        /// the controls are created.
        /// </summary>
        internal DrawingSheetForm()
        {
RunStartupTask();
resourceText1 = GetResourceValue(434324);
resourceText2 = GetResourceValue(434608);
resourceText3 = GetResourceValue(434700);
resourceText4 = GetResourceValue(434792);
resourceText5 = GetResourceValue(37532);
resourceText6 = GetResourceValue(434908);
resourceText7 = GetResourceValue(434976);
resourceText8 = GetResourceValue(435044);
resourceText9 = GetResourceValue(262832);
columnText1 = GetResourceValue(23522);
columnText2 = GetResourceValue(23536);
columnText3 = GetResourceValue(23550);
columnText4 = GetResourceValue(23564);
columnText5 = GetResourceValue(23578);
columnText6 = GetResourceValue(23592);
columnText7 = GetResourceValue(23606);
columnText8 = GetResourceValue(23620);
// Each flag is read from the store twice, once for its text and once as a bool. The two copies
// agree only if the store does not change between the reads.
autoSaveEnabledText = ReadAutoSaveEnabled().ToString();
hiddenLinesShownText = ReadHiddenLinesShown().ToString();
afterUpdateText = ReadAfterUpdate().ToString();
pageCounter = ReadPageCounter();
sheetFormatValidText = ReadSheetFormatValid().ToString();
autoAuthorName = ReadAutoAuthorName();
autoAuthorValue = ReadAutoAuthorValue();
autoAddEnabledText = ReadAutoAddEnabled().ToString();
autoSaveFlagText = ReadAutoSaveFlag().ToString();
continueFlagText = ReadContinueFlag().ToString();
multiSheetEnabledText = ReadMultiSheetEnabled().ToString();
autoSaveEnabled = ReadAutoSaveEnabled();
hiddenLinesShown = ReadHiddenLinesShown();
afterUpdate = ReadAfterUpdate();
sheetLock = ReadSheetLock();
sheetFormatValid = ReadSheetFormatValid();
exportEnabled = ReadExportEnabled();
flatPattern = ReadFlatPattern();
autoAddEnabled = ReadAutoAddEnabled();
autoSaveFlag = ReadAutoSaveFlag();
continueFlag = ReadContinueFlag();
multiSheetEnabled = ReadMultiSheetEnabled();
// If any of these static members is null, calling ToString on it throws NullReferenceException
// during construction.
resourceLabel = SwToolbarApp.ToolbarForm.ResourceLabel;
emptyValue = SwToolbarApp.ToolbarForm.EmptyValue;
scaleFactorText = SwToolbarApp.ToolbarForm.ScaleFactor.ToString();
rowCountText = ReadRowCount().ToString();
// Fixed values, assigned before InitializeComponent runs.
layoutValue1 = 10;
layoutValue2 = 20;
layoutValue3 = 11;
layoutValue4 = 12;
layoutValue5 = 13;
layoutValue6 = 20;
layoutValue7 = 30;
layoutValue8 = 31;
layoutValue9 = 50;
layoutValue10 = 60;
layoutValue11 = 70;
// Starts empty and is filled only by RunButton_Click.
replacements = new Dictionary<string, string>();
// Defaults used until the controls are read on the first run.
firstOptionChecked = true;
secondOptionChecked = true;
radioOptionChecked = true;
messageText1 = GetResourceValue(435078);
messageText2 = GetResourceValue(305468);
messageText3 = GetResourceValue(435194);
messageText4 = GetResourceValue(435246);
messageText5 = GetResourceValue(435298);
messageText6 = GetResourceValue(133900);
messageText7 = GetResourceValue(133968);
messageText8 = GetResourceValue(435350);
// Called after all field setup, so any handler wired here that reads those fields sees loaded
// values.
InitializeComponent();
        }
/// <summary>
/// Returns a new array on each call, always in the order first check box, second check box, radio
/// button, alternate option. A null field becomes a null entry. A field holding a non-Control value
/// throws InvalidCastException.
/// </summary>
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
System.Windows.Forms.Control[] GetOptionControls()
        {
            return new Control[4] { (Control)firstCheckBox, (Control)secondCheckBox, (Control)optionRadioButton, (Control)alternateOption };
        }
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
private void RunButton_Click(object sender, EventArgs args)
{
// A new exporter is created per click, and the one from the previous click is no longer referenced
// here.
slideExporter = new DrawingDocs.SlideExporter();
// The three reads are independent, so their order has no effect on the result.
secondOptionChecked = IsCheckBoxChecked(secondCheckBox);
firstOptionChecked = IsCheckBoxChecked(firstCheckBox);
radioOptionChecked = IsRadioChecked(optionRadioButton);
// Cleared so that pairs from rows deleted since the last click do not survive into this run.
replacements.Clear();
// Walks the rows through a bare IEnumerator. The try/finally disposes it if it implements
// IDisposable, just as a foreach loop would.
IEnumerator rows = (IEnumerator)GetEnumerator11(GetGridRows(replacementGrid));
try
{
while (MoveNext14(rows))
{
// Each element of DataGridViewRowCollection is a DataGridViewRow, so this cast holds for rows the
// grid returns.
DataGridViewRow row = (DataGridViewRow)GetCurrent(rows);
// Skips null rows and rows whose first cell has no value, for example a row the user has not
// filled in yet.
if (row == null || GetCellValue(GetCellAt(GetRowCells(row), 0)) == null)
{
continue;
}
// A first cell whose text is empty, such as "", passes the null check but is skipped here, so the
// map never has an empty key.
if (GetStringLength(GetCellValue(GetCellAt(GetRowCells(row), 0)).ToString()) == 0)
{
continue;
}
string key = GetCellValue(GetCellAt(GetRowCells(row), 0)).ToString();
// A blank or null second cell maps the key to the empty string. For a row ("Rev", null) this gives
// the pair "Rev" → "". Reading index 1 requires the grid to have at least two columns.
string value = GetCellValue(GetCellAt(GetRowCells(row), 1)) == null ? "" : GetCellValue(GetCellAt(GetRowCells(row), 1)).ToString();
// The first row with a given key wins, and later duplicates are ignored rather than overwriting
// it. A pair whose key equals its value would change nothing, so it is left out. The dictionary is
// cleared before the walk, so only pairs from the current grid rows are in it.
if (!replacements.ContainsKey(key) && IsDifferent(key, value))
{
replacements.Add(key, value);
}
}
}
finally
{
// The enumerator from DataGridViewRowCollection may or may not be disposable, so the code tests
// for IDisposable instead of casting directly.
IDisposable disposable = rows as IDisposable;
if (disposable != null)
{
DisposeObject(disposable);
}
}
// Passes null as the action handler, so only the predicate built from CanHandleMenuItem is given
// to ConfigureButton.
BindSheetButton(toolbarForm, slideExporter, runButton, new SwToolbarForms.ToolbarForm.MenuItemPredicate(CanHandleMenuItem), null);
}
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
protected override void Dispose(bool disposing)
{
if (disposing && components != null)
{
DisposeObject(components);
}
base.Dispose(disposing);
}
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static object GetResourceValue(int c)
{
return StringResources.StringTable.GetString(c);
}
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static bool ReadAutoSaveEnabled()
{
return AppStorage.UserDataStore.GetFlag4();
}
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static bool ReadHiddenLinesShown()
{
return AppStorage.UserDataStore.GetFlag5();
}
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static bool ReadAfterUpdate()
{
return AppStorage.UserDataStore.bAfterUpdate;
}
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static object ReadPageCounter()
{
// Returns ResolveSecret's result unconverted, typed as object.
return AppStorage.UserDataStore.ResolveSecret();
}
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static bool ReadSheetFormatValid()
{
return AppStorage.UserDataStore.ReadBoolValue();
}
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static object ReadAutoAuthorName()
{
return AppStorage.UserDataStore.bAutoAddAuthorPPTName;
}
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static object ReadAutoAuthorValue()
{
return AppStorage.UserDataStore.bAutoAddAuthorPPTValue;
}
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static bool ReadAutoAddEnabled()
{
return AppStorage.UserDataStore.GetFlag0();
}
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static bool ReadAutoSaveFlag()
{
return AppStorage.UserDataStore.GetFlag1();
}
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static bool ReadContinueFlag()
{
return AppStorage.UserDataStore.IsStrictModeEnabled();
}
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static bool ReadMultiSheetEnabled()
{
return AppStorage.UserDataStore.IsPreviewEnabled();
}
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static bool ReadSheetLock()
{
return AppStorage.UserDataStore.GetFlag2();
}
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static bool ReadExportEnabled()
{
return AppStorage.UserDataStore.GetFlag8();
}
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static bool ReadFlatPattern()
{
return AppStorage.UserDataStore.GetFlag3();
}
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static int ReadRowCount()
{
return SwToolbarApp.ToolbarForm.GetStartupValue();
}
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static bool ReturnTrue()
{
return true;
}
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static bool ReturnFalse()
{
return false;
}
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static bool FileExists(object c)
{
return System.IO.File.Exists((string)c);
}
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static object GetGridRows(object c)
{
return ((DataGridView)c).Rows;
}
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static int AddGridRow(object c)
{
return ((DataGridViewRowCollection)c).Add();
}
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static object GetGridRowAt(object c, int d)
{
return ((DataGridViewRowCollection)c)[d];
}
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static object GetRowCells(object c)
{
return ((DataGridViewRow)c).Cells;
}
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static object GetCellAt(object c, int d)
{
return ((DataGridViewCellCollection)c)[d];
}
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static void SetCellValue(object c, object d)
{
((DataGridViewCell)c).Value = d;
}
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static int CompareValues(object c, object d)
{
return SettingsPersistence.SettingsManager.IndexOfKey(c, d);
}
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static object FindParentForm(object c)
{
return ((Control)c).FindForm();
}
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static void SetControlParent(object c, object d)
{
((Control)c).Parent = (Control)d;
}
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static void SetContextMenu(object c, object d)
{
((Control)c).ContextMenuStrip = (ContextMenuStrip)d;
}
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static bool AreEqualValues(object c, object d)
{
return SettingsPersistence.SettingsManager.MatchesControlText(c, d);
}
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static object GetDefaultDocumentName()
{
return AppStorage.UserDataStore.GetDataFilePath();
}
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static object ConcatStrings(object c, object d)
{
return string.Concat((string)c, (string)d);
}
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static bool IsCheckBoxChecked(object c)
{
return ((CheckBox)c).Checked;
}
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static bool IsRadioChecked(object c)
{
return ((RadioButton)c).Checked;
}
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static object GetEnumerator11(object c)
{
return ((IEnumerable)c).GetEnumerator();
}
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static object GetCurrent(object c)
{
return ((IEnumerator)c).Current;
}
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static object GetCellValue(object c)
{
return ((DataGridViewCell)c).Value;
}
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static int GetStringLength(object c)
{
return ((string)c).Length;
}
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static bool IsDifferent(object c, object d)
{
return (string)c != (string)d;
}
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static bool MoveNext14(object c)
{
return ((IEnumerator)c).MoveNext();
}
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static void DisposeObject(object c)
{
((IDisposable)c).Dispose();
}
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static void BindSheetButton(object c, object d, object e, object o, object action)
{
((SwToolbarForms.ToolbarForm)c).ConfigureButton((DrawingDocs.SlideExporter)d, (Button)e, (SwToolbarForms.ToolbarForm.MenuItemPredicate)o, (SwToolbarForms.ToolbarForm.ActionHandler)action);
}
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static void SetSheetName(object c, object d)
{
((DrawingDocs.SlideExporter)c).AppendRow((string)d);
}
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static void SetSheetTitle(object c, object d)
{
((DrawingDocs.SlideExporter)c).WriteNotesEntry((string)d);
}
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static System.Type GetTypeFromHandle(System.RuntimeTypeHandle c)
{
return System.Type.GetTypeFromHandle(c);
}
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static System.RuntimeTypeHandle GetTypeHandle(int token)
{
return typeof(DrawingSheetForm).TypeHandle;
}
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static object ConvertValue(Microsoft.CSharp.RuntimeBinder.CSharpBinderFlags c, System.Type d, System.Type e)
{
return Microsoft.CSharp.RuntimeBinder.Binder.Convert(c, d, e);
}
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static void SetSheetFormat(object c, object d)
{
((DrawingDocs.SlideExporter)c).WriteColumnEntry((string)d);
}
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static void EditDrawingTemplate(object c)
{
((SolidWorks.Interop.sldworks.IDrawingDoc)c).EditTemplate();
}
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static int GetAnnotationOwnerType(object c)
{
// Returns the annotation's OwnerType value as an int.
return ((SolidWorks.Interop.sldworks.IAnnotation)c).OwnerType;
}
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static bool AreStringsEqual(object c, object d)
{
return (string)c == (string)d;
}
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static int IndexOfText(object c, object d)
{
return ((string)c).IndexOf((string)d);
}
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static object ReplaceText(object c, object d, object e)
{
return ((string)c).Replace((string)d, (string)e);
}
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static object CallQueryMethod(object c, object d, object e)
{
return TextFormatting.MessageTemplates.FormatTriple(c, d, e);
}
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static void EditSheet3(object c)
{
((SolidWorks.Interop.sldworks.IDrawingDoc)c).EditSheet();
}
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static void SaveModelDoc(object c)
{
((SolidWorks.Interop.sldworks.IModelDoc2)c).Save();
}
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static object GetActiveDocument()
{
return SolidWorksAutomation2.SolidWorksLauncher.GetActiveDocument();
}
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static void ReleaseComObject(object c)
{
DiagnosticsLogging.DiagnosticLogger.ReportNoStack(c);
}
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static void BeginInit4(object c)
{
((System.ComponentModel.ISupportInitialize)c).BeginInit();
}
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static void SuspendControlLayout(object c)
{
((Control)c).SuspendLayout();
}
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static void SetAnchor(object c, AnchorStyles d)
{
((Control)c).Anchor = d;
}
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static void SetBackColor(object c, Color d)
{
((Control)c).BackColor = d;
}
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static void SetBackgroundImageLayout(object c, ImageLayout d)
{
((Control)c).BackgroundImageLayout = d;
}
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static void SetFlatStyle(object c, FlatStyle d)
{
((ButtonBase)c).FlatStyle = d;
}
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static object GetButtonImage()
{
// Returns the image from the swtoolbar resources for use with SetImage.
return swtoolbar.Properties.Resources.GetButtonImage();
}
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static void SetImage(object c, object d)
{
((ButtonBase)c).Image = (Image)d;
}
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static void SetImageAlign(object c, ContentAlignment d)
{
((ButtonBase)c).ImageAlign = d;
}
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static void SetLocation(object c, Point d)
{
((Control)c).Location = d;
}
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static void SetName(object c, object d)
{
((Control)c).Name = (string)d;
}
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static void SetSize(object c, Size d)
{
((Control)c).Size = d;
}
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static void SetTabIndex(object c, int d)
{
((Control)c).TabIndex = d;
}
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static void SetText(object c, object d)
{
((Control)c).Text = (string)d;
}
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static void SetUseVisualStyle(object c, bool d)
{
((ButtonBase)c).UseVisualStyleBackColor = d;
}
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static void AddClickHandler(object c, object d)
{
((Control)c).Click += (EventHandler)d;
}
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static void SetAutoSize(object c, bool d)
{
((Control)c).AutoSize = d;
}
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static void SetFont(object c, object d)
{
((Control)c).Font = (Font)d;
}
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static void SetAllowUserResizeRows(object c, bool d)
{
((DataGridView)c).AllowUserToResizeRows = d;
}
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static Color MakeColor(int c, int d, int e)
{
return Color.FromArgb(c, d, e);
}
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static void SetBackgroundColor(object c, Color d)
{
((DataGridView)c).BackgroundColor = d;
}
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static void SetColumnHeadersHeightMode(object c, DataGridViewColumnHeadersHeightSizeMode d)
{
((DataGridView)c).ColumnHeadersHeightSizeMode = d;
}
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static object GetColumns(object c)
{
return ((DataGridView)c).Columns;
}
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static void AddColumns(object c, object d)
{
((DataGridViewColumnCollection)c).AddRange((DataGridViewColumn[])d);
}
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static void SetRowHeadersVisible(object c, bool d)
{
((DataGridView)c).RowHeadersVisible = d;
}
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static object GetRowTemplate(object c)
{
return ((DataGridView)c).RowTemplate;
}
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static void SetRowHeight(object c, int d)
{
((DataGridViewRow)c).Height = d;
}
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static void SetAutoSizeMode(object c, DataGridViewAutoSizeColumnMode d)
{
((DataGridViewColumn)c).AutoSizeMode = d;
}
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static void SetHeaderText(object c, object d)
{
((DataGridViewColumn)c).HeaderText = (string)d;
}
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static void SetColumnName(object c, object d)
{
((DataGridViewColumn)c).Name = (string)d;
}
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static void SetChecked(object c, bool d)
{
((CheckBox)c).Checked = d;
}
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static void SetCheckState(object c, CheckState d)
{
((CheckBox)c).CheckState = d;
}
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static void AddCheckedChangedHandler(object c, object d)
{
((RadioButton)c).CheckedChanged += (EventHandler)d;
}
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static void SetRadioChecked(object c, bool d)
{
((RadioButton)c).Checked = d;
}
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static void SetTabStop(object c, bool d)
{
((RadioButton)c).TabStop = d;
}
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static void SetVisible(object c, bool d)
{
((Control)c).Visible = d;
}
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static void SetAllowDrop(object c, bool d)
{
((Control)c).AllowDrop = d;
}
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static void SetAutoScaleDimensions(object c, SizeF d)
{
((ContainerControl)c).AutoScaleDimensions = d;
}
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static void SetAutoScaleMode(object c, AutoScaleMode d)
{
((ContainerControl)c).AutoScaleMode = d;
}
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static void SetClientSize(object c, Size d)
{
((Form)c).ClientSize = d;
}
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static object GetControls(object c)
{
return ((Control)c).Controls;
}
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static void AddControl(object c, object d)
{
((Control.ControlCollection)c).Add((Control)d);
}
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static void SetKeyPreview(object c, bool d)
{
((Form)c).KeyPreview = d;
}
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static void SetControlName(object c, object d)
{
((Control)c).Name = (string)d;
}
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static void SetShowIcon(object c, bool d)
{
((Form)c).ShowIcon = d;
}
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static void SetStartPosition(object c, FormStartPosition d)
{
((Form)c).StartPosition = d;
}
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static void AddFormClosingHandler(object c, object d)
{
((Form)c).FormClosing += (FormClosingEventHandler)d;
}
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static void AddLoadHandler(object c, object d)
{
((Form)c).Load += (EventHandler)d;
}
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static void EndInit4(object c)
{
((System.ComponentModel.ISupportInitialize)c).EndInit();
}
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static void ResumeControlLayout(object c, bool d)
{
((Control)c).ResumeLayout(d);
}
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static void PerformControlLayout(object c)
{
((Control)c).PerformLayout();
}
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
static DrawingSheetForm()
{
InitializeStaticData();
}
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static void InitializeStaticData()
{
EmbeddedResources.EmbeddedResourceLoader.EnsureInitialized();
}
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static void RunStartupTask()
{
Bootstrap2.Loader2.DoNothing();
}
/// <summary>
/// Holds typed dynamic call sites for converting values to string[], Sheet, View, Note and
/// Annotation. There are two separate Note sites. The fields start null, and the static constructor
/// calls only EnsureInitialized.
/// </summary>
private static class CallSiteCache
{
public static System.Runtime.CompilerServices.CallSite<System.Func<System.Runtime.CompilerServices.CallSite, object, string[]>> StringArraySite;
public static System.Runtime.CompilerServices.CallSite<System.Func<System.Runtime.CompilerServices.CallSite, object, SolidWorks.Interop.sldworks.Sheet>> SheetSite;
public static System.Runtime.CompilerServices.CallSite<System.Func<System.Runtime.CompilerServices.CallSite, object, SolidWorks.Interop.sldworks.View>> ViewSite;
public static System.Runtime.CompilerServices.CallSite<System.Func<System.Runtime.CompilerServices.CallSite, object, SolidWorks.Interop.sldworks.Note>> NoteSite;
public static System.Runtime.CompilerServices.CallSite<System.Func<System.Runtime.CompilerServices.CallSite, object, SolidWorks.Interop.sldworks.Annotation>> AnnotationSite;
public static System.Runtime.CompilerServices.CallSite<System.Func<System.Runtime.CompilerServices.CallSite, object, SolidWorks.Interop.sldworks.Note>> AltNoteSite;
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
static CallSiteCache()
{
InitializeCallSites();
}
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static void InitializeCallSites()
{
EmbeddedResources.EmbeddedResourceLoader.EnsureInitialized();
}
}
}
}
