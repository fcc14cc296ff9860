/*
 * Collects drawing-sheet and QR-encoding settings in a Windows Forms dialog and copies them into a
 * QR builder and a SheetProcessor supplied by the caller. The instance constructor runs a startup
 * check, loads many localized strings by numeric id, and snapshots user flags from UserDataStore.
 * It then creates the controls and passes a fixed 19-control group to SettingsManager under a
 * section key. Load re-parents a toolbar form's presentation host into a panel. FormClosing passes
 * the same group and key to SettingsManager again. Every member at the bottom is a one-line static
 * wrapper that casts its object arguments to concrete types, so a wrong argument fails at run time
 * with InvalidCastException.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using SolidWorks.Interop.sldworks;
using System.Resources;
using App.QrCode;
using SheetNaming;
using FontColorPicker;
using AppStorage;
using SettingsPersistence;
using DrawingDocs;
using Telemetry;
using AnnotationItems;
using DrawingAnnotations;
using ProcessAutomation;
using FileTools;
using TextFileTools;

namespace SheetSetup{

    internal partial class SheetSetupForm : Form {

        /// <summary>
        /// Strings looked up by numeric id in the constructor. They are typed as object, so each
        /// use needs a cast to string.
        /// </summary>
        private object resourceText01;
        private object resourceText02;
        private object resourceText03;
        private object resourceText04;
        private object resourceText05;
        private object resourceText06;
        private object resourceText07;
        private object resourceText08;
        private object resourceText09;
        private object resourceText10;
        private object resourceText11;
        private object resourceText12;
        private object resourceText13;
        private object resourceText14;
        private object resourceText15;
        private object resourceText16;
        private object resourceText17;
        private object resourceText18;
        private object resourceText19;
        /// <summary>
        /// Section key passed with the control group both in the constructor and in FormClosing, so
        /// both SettingsManager calls see the same key.
        /// </summary>
        private object settingsSectionName;
        /// <summary>
        /// Set to 3 in the constructor and passed to the ToolbarForm constructor as the text "3"
        /// when the form loads.
        /// </summary>
        private int toolbarMode;
        /// <summary>
        /// Stays null until SheetSetupForm_Load runs, because the toolbar is created only when the
        /// form first loads, not in the constructor.
        /// </summary>
        private object toolbarForm;
        private object extraText;
        private object resourceText20;
        private object resourceText21;
        private object resourceText22;
        private object resourceText23;
        private object resourceText24;
        private object resourceText25;
        private object resourceText26;
        private object resourceText27;
        /// <summary>
        /// Text snapshots of the UserDataStore flags made with bool.ToString(), so they read "True"
        /// or "False".
        /// </summary>
        private object optionFlagAText;
        private object optionFlagBText;
        private object afterUpdateText;
        private object savedValue;
        private object optionFlagCText;
        private object autoAddAuthorName;
        private object autoAddAuthorValue;
        private object optionFlagDText;
        private object optionFlagEText;
        private object optionFlagFText;
        private object optionFlagGText;

        bool optionFlagA;
        bool optionFlagB; bool afterUpdate; bool optionFlagH; bool optionFlagC;
        bool optionFlagI; bool optionFlagJ; bool optionFlagD; bool optionFlagE; bool optionFlagF; bool optionFlagG;

        /// <summary>
        /// Copied from static members of SwToolbarApp.ToolbarForm during construction. The scale
        /// factor and the startup counter are kept as their ToString() text.
        /// </summary>
        object resourceLabel; object emptyValue; object scaleFactorText;object startupValueText;

        /// <summary>
        /// Fixed numbers assigned in the constructor. Nothing in this file reads them back.
        /// </summary>
        int layoutValue01;int layoutValue02;int layoutValue03;int layoutValue04;int layoutValue05;int layoutValue06;
        int layoutValue07; int layoutValue08;int layoutValue09;int layoutValue10;int layoutValue11;

        /// <summary>
        /// Result of FontColorForm.BuildSettings on a form created only for this call and never
        /// shown.
        /// </summary>
        private object fontColorSettings;
        /// <summary>
        /// These hold a QrCodeBuilder and a SheetProcessor created in the constructor.
        /// ReadSettingsInto fills the instances passed by its caller, not these two.
        /// </summary>
        private object qrCodeWriter;
        private object sheetProcessor;
        private object messageText01;
        private object messageText02;
        private object messageText03;
        private object messageText04;
        private object messageText05;
        private object messageText06;
        private object messageText07;
        private object messageText08;
        private object messageText09;
        private object messageText10;
        private object messageText11;
        private object messageText12;
        private object messageText13;
        private object messageText14;
        private object messageText15;
        private object messageText16;
        private object messageText17;
        private object messageText18;
        private object messageText19;
        private object messageText20;
        private object messageText21;
        private object messageText22;
        private object messageText23;
        private object messageText24;
        private object messageText25;
        private object messageText26;
        private object messageText27;
        private object messageText28;
        private object messageText29;
        private object messageText30;
        private object messageText31;
        private object messageText32;
        private object messageText33;
        private object messageText34;
        private object messageText35;
        private object messageText36;
        private object messageText37;
        private object messageText38;
        private object messageText39;
        private object messageText40;
        /// <summary>
        /// Disposed in Dispose(true) when not null.
        /// </summary>
        private IContainer components;
        private Button control01;
        /// <summary>
        /// Its text feeds three processor fields: the raw text, the parts in square brackets, and
        /// the parts in curly braces.
        /// </summary>
        private TextBox sheetNamesTextBox;
        private TabControl tabControl;
        private Button control02;
        private Button control03;
        private Button control04;
        /// <summary>
        /// This combo's text goes to DetectErrorCorrection, and encodeModeTextBox's text goes to
        /// DetectEncodeMode.
        /// </summary>
        private ComboBox errorCorrectionTextBox;
        private Button control05;
        private LinkLabel control06;
        private object control07;
        private ComboBox encodeModeTextBox;
        private object control08;
        /// <summary>
        /// Both values are converted to short with Convert.ToInt16 in ReadSettingsInto.
        /// </summary>
        private NumericUpDown versionNumeric;
        private NumericUpDown scaleNumeric;
        private ComboBox encodingTextBox;
        private object control09;
        /// <summary>
        /// Page-digit choice. One, two and four map directly; any other state, including control10
        /// being checked, gives 3.
        /// </summary>
        private RadioButton pageDigitsFourRadio;
        private RadioButton control10;
        private RadioButton pageDigitsTwoRadio;
        private RadioButton pageDigitsOneRadio;
        /// <summary>
        /// Both tolerance spinners are entered in thousandths and divided by 1000 before reaching
        /// the processor.
        /// </summary>
        private NumericUpDown positionToleranceNumeric;
        private NumericUpDown scaleToleranceNumeric;
        private object control11;
        private object control12;
        private object control13;
        private object control14;
        private RadioButton allSheetsRadio;
        private RadioButton control15;
        private object control16;
        private object control17;
        private object control18;
        private object control19;
        private object control20;
        private object control21;
        private object control22;
        private object control23;
        private object control24;
        private object control25;
        private object control26;
        private RadioButton control27;
        private object control28;
        private RadioButton control29;
        private RadioButton defaultNamingRadio;
        private object control30;
        private object control31;
        private object control32;
        private object control33;
        private object control34;
        private object control35;
        private object control36;
        private object control37;
        private object control38;
        private object control39;
        private object control40;
        private object control41;
        /// <summary>
        /// Its text goes to processor.OutputText. It is not in the control group that
        /// SettingsManager receives.
        /// </summary>
        private TextBox outputTextBox;
        private object control42;
        private CheckBox showHiddenPagesCheckBox;
        /// <summary>
        /// Becomes the parent of the toolbar's PresentationHost in SheetSetupForm_Load.
        /// </summary>
        private Panel toolbarHostPanel;
        private object control43;
        internal object OptionValue149;
        /// <summary>
        /// Parsed with double.TryParse and scaled by 0.001. Text that fails to parse leaves
        /// SpacingFactor as it was.
        /// </summary>
        private TextBox spacingTextBox;

        /// <summary>
        /// The order of steps matters. The static constructor has already run InitializeTypes;
        /// RunStartupCheck comes next, then the string and flag lookups. ApplyControlGroup comes
        /// last, after InitializeComponent(this), because GetSettingsControls copies whatever the
        /// control fields hold at that moment. A field read earlier would go into the array as
        /// null.
        /// </summary>
        internal SheetSetupForm() {
RunStartupCheck();

resourceText01 = GetResourceValue(36220);
resourceText02 = GetResourceValue(36288);
resourceText03 = GetResourceValue(36420);
resourceText04 = GetResourceValue(36472);
resourceText05 = GetResourceValue(36588);
resourceText06 = GetResourceValue(36704);
resourceText07 = GetResourceValue(36820);
resourceText08 = GetResourceValue(36912);
resourceText09 = GetResourceValue(37004);
resourceText10 = GetResourceValue(37136);
resourceText11 = GetResourceValue(37228);
resourceText12 = GetResourceValue(37344);
resourceText13 = GetResourceValue(37412);
resourceText14 = GetResourceValue(37464);
resourceText15 = GetResourceValue(37532);
resourceText16 = GetResourceValue(37584);
resourceText17 = GetResourceValue(37676);
resourceText18 = GetResourceValue(25312);
resourceText19 = GetResourceValue(37856);
settingsSectionName = GetResourceValue(37948);
// Mode 3 is the value later handed to the toolbar form in Load.
toolbarMode = 3;
resourceText20 = GetResourceValue(23522);
resourceText21 = GetResourceValue(23536);
resourceText22 = GetResourceValue(23550);
resourceText23 = GetResourceValue(23564);
resourceText24 = GetResourceValue(23578);
resourceText25 = GetResourceValue(23592);
resourceText26 = GetResourceValue(23606);
resourceText27 = GetResourceValue(23620);
// Each getter is called here for the text copy and again below for the bool, so UserDataStore is
// read twice per flag.
optionFlagAText = GetOptionFlagA().ToString();
optionFlagBText = GetOptionFlagB().ToString();
afterUpdateText = GetAfterUpdateFlag().ToString();
savedValue = GetSavedValue();
optionFlagCText = GetOptionFlagC().ToString();
autoAddAuthorName = GetAutoAddAuthorName();
autoAddAuthorValue = GetAutoAddAuthorValue();
optionFlagDText = GetOptionFlagD().ToString();
optionFlagEText = GetOptionFlagE().ToString();
optionFlagFText = GetOptionFlagF().ToString();
optionFlagGText = GetOptionFlagG().ToString();

optionFlagA = GetOptionFlagA();
optionFlagB = GetOptionFlagB();
afterUpdate = GetAfterUpdateFlag();
optionFlagH = GetOptionFlagH();
optionFlagC = GetOptionFlagC();
optionFlagI = GetOptionFlagI();
optionFlagJ = GetOptionFlagJ();
optionFlagD = GetOptionFlagD();
optionFlagE = GetOptionFlagE();
optionFlagF = GetOptionFlagF();
optionFlagG = GetOptionFlagG();

resourceLabel = SwToolbarApp.ToolbarForm.ResourceLabel;
emptyValue = SwToolbarApp.ToolbarForm.EmptyValue;
scaleFactorText = SwToolbarApp.ToolbarForm.ScaleFactor.ToString();
startupValueText = GetCounterValue().ToString();

layoutValue01 = 10;
layoutValue02 = 20;
layoutValue03 = 11;
layoutValue04 = 12;
layoutValue05 = 13;
layoutValue06 = 20;
layoutValue07 = 30;
layoutValue08 = 31;
layoutValue09 = 50;
layoutValue10 = 60;
layoutValue11 = 70;

// These instances stay in fields. ReadSettingsInto works on the caller's own writer and processor
// instead.
qrCodeWriter = new EventArgsHolder.QrCodeBuilder();
sheetProcessor = new SheetProcessor();

messageText01 = GetResourceValue(37972);
messageText02 = GetResourceValue(38104);
messageText03 = GetResourceValue(38220);
messageText04 = GetResourceValue(38416);
messageText05 = GetResourceValue(38532);
messageText06 = GetResourceValue(38664);
messageText07 = GetResourceValue(38732);
messageText08 = GetResourceValue(38864);
messageText09 = GetResourceValue(38932);
messageText10 = GetResourceValue(38984);
messageText11 = GetResourceValue(39116);
messageText12 = GetResourceValue(39208);
messageText13 = GetResourceValue(39300);
messageText14 = GetResourceValue(13686);
messageText15 = GetResourceValue(39392);
messageText16 = GetResourceValue(39548);
messageText17 = GetResourceValue(39600);
messageText18 = GetResourceValue(39668);
messageText19 = GetResourceValue(39736);
messageText20 = GetResourceValue(39788);
messageText21 = GetResourceValue(39840);
messageText22 = GetResourceValue(39892);
messageText23 = GetResourceValue(39944);
messageText24 = GetResourceValue(39996);
messageText25 = GetResourceValue(40048);
messageText26 = GetResourceValue(40100);
messageText27 = GetResourceValue(40152);
messageText28 = GetResourceValue(40204);
messageText29 = GetResourceValue(40296);
messageText30 = GetResourceValue(40388);
messageText31 = GetResourceValue(40480);
messageText32 = GetResourceValue(23452);
messageText33 = GetResourceValue(40508);
messageText34 = GetResourceValue(40560);
messageText35 = GetResourceValue(40780);
messageText36 = GetResourceValue(41088);
messageText37 = GetResourceValue(41140);
messageText38 = GetResourceValue(41208);
messageText39 = GetResourceValue(41260);
messageText40 = GetResourceValue(41352);

InitializeComponent(this);
LoadFormState();

// A FontColorForm is constructed only to call BuildSettings through GetPrimaryValue; it is never
// displayed here.
FontColorForm fontColorForm = new FontColorForm(0);
fontColorSettings = GetPrimaryValue(fontColorForm);
// The int returned by SettingsManager.IndexOfKey is discarded.
ApplyControlGroup(GetSettingsControls(), settingsSectionName);
        }

        /// <summary>
        /// The parameterless constructor runs in full first, so tabControl exists before
        /// SelectedIndex is set to tabIndex.
        /// </summary>
        internal SheetSetupForm(int tabIndex) : this() {
SelectTab(tabControl, tabIndex);
        }

        /// <summary>
        /// Builds a new 19-slot array each call, in a fixed order. The constructor and FormClosing
        /// both call this, so SettingsManager sees the same controls at the same positions both
        /// times; any change to this list changes what both calls receive. Buttons, the link and
        /// outputTextBox are not included.
        /// </summary>
        private Control[] GetSettingsControls()
        {
            Control[] controls = new Control[19];
            controls[0] = control27;
            controls[1] = allSheetsRadio;
            controls[2] = control15;
            controls[3] = scaleToleranceNumeric;
            controls[4] = positionToleranceNumeric;
            controls[5] = spacingTextBox;
            controls[6] = pageDigitsOneRadio;
            controls[7] = pageDigitsTwoRadio;
            controls[8] = control10;
            controls[9] = pageDigitsFourRadio;
            controls[10] = scaleNumeric;
            controls[11] = versionNumeric;
            controls[12] = encodeModeTextBox;
            controls[13] = errorCorrectionTextBox;
            controls[14] = encodingTextBox;
            controls[15] = sheetNamesTextBox;
            controls[16] = control29;
            controls[17] = defaultNamingRadio;
            controls[18] = showHiddenPagesCheckBox;
            return controls;
        }

        /// <summary>
        /// Control.FindForm on a Form returns the form itself, so the toolbar receives this dialog
        /// as its owner form. Its PresentationHost is then moved into toolbarHostPanel, which
        /// removes it from any previous parent.
        /// </summary>
        private void SheetSetupForm_Load(object sender, EventArgs e)
        {
            toolbarForm = new SwToolbarForms.ToolbarForm(toolbarMode.ToString(), (Form)FindParentForm(this));
            SetParentControl(((SwToolbarForms.ToolbarForm)toolbarForm).PresentationHost, toolbarHostPanel);
        }

        /// <summary>
        /// The bool from MatchesControlText is discarded and e.Cancel is never set, so closing
        /// always proceeds.
        /// </summary>
        private void SheetSetupForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            TryApplyControlGroup(GetSettingsControls(), settingsSectionName);
        }

        internal static void RunStartupCheck()
        {
            Bootstrap2.Loader2.DoNothing();
        }

        /// <summary>
        /// Copies the current control values into the caller's writer and processor, then starts
        /// the update loop. Neither reference is reassigned, so the caller's objects are changed in
        /// place.
        /// </summary>
        internal void ReadSettingsInto(ref EventArgsHolder.QrCodeBuilder writer,ref SheetProcessor processor)
        {
processor.IncludeAllSheets = IsChecked(allSheetsRadio);
// The raw text becomes EmptyLabel. The same text is then scanned twice: square-bracketed names go
// to SelectedSheetNames and curly-braced names go to ExtraSheetNames.
processor.EmptyLabel = GetControlText(sheetNamesTextBox);
processor.SelectedSheetNames = TextHelpers2.ExtractSquareBracketed(GetControlText(sheetNamesTextBox));
processor.ExtraSheetNames = TextHelpers2.ExtractCurlyBraced(GetControlText(sheetNamesTextBox));
double spacingValue;
// TryParse uses the current culture. For example, "250" gives 0.25, while empty or non-numeric
// text skips the assignment.
if (double.TryParse((string)GetControlText(spacingTextBox), out spacingValue))
processor.SpacingFactor = spacingValue * 0.001;
// The decimal division happens before converting to double, so a spinner value of 5 becomes
// exactly 0.005m and then 0.005.
processor.ScaleTolerance = ConvertToDouble(DivideDecimal(GetNumericValue(scaleToleranceNumeric), new decimal(1000)));
processor.PositionTolerance = ConvertToDouble(DivideDecimal(GetNumericValue(positionToleranceNumeric), new decimal(1000)));

            // Radio buttons are checked in the order one, two, four; if none of them is checked,
            // PageDigitCount becomes 3.
            if (IsChecked(pageDigitsOneRadio))
            {
processor.PageDigitCount = 1;
}
        else
{
if(IsChecked(pageDigitsTwoRadio)){
processor.PageDigitCount = 2;
}
            else{

if(IsChecked(pageDigitsFourRadio))
processor.PageDigitCount = 4;
else
processor.PageDigitCount = 3;
}
}

 // The encode-mode and error-correction combo texts are passed untrimmed, while the encoding text
 // below is trimmed first.
 SetSheetName(writer, GetControlText(encodeModeTextBox));
 SetSheetTitle(writer, GetControlText(errorCorrectionTextBox));
 // Convert.ToInt16 on a decimal rounds to the nearest even value (2.5 gives 2) and throws
 // OverflowException outside the short range.
 writer.EncodeScale = ConvertToShort(GetNumericValue(scaleNumeric));
 writer.EncodeVersion = ConvertToShort(GetNumericValue(versionNumeric));
 AddSheetItem(writer, TrimText(GetControlText(encodingTextBox)));

// The checkbox must go through IsBoxChecked; IsChecked casts to RadioButton and would throw
// InvalidCastException.
processor.UseDefaultNaming = IsChecked(defaultNamingRadio);
processor.ShowHiddenPages = IsBoxChecked(showHiddenPagesCheckBox);
processor.OutputText = GetControlText(outputTextBox);

// RunModelAction takes no arguments, so the writer and processor filled above are not passed to
// it.
RunModelAction();
        }
        
        /// <summary>
        /// The five button handlers differ only in the fixed number they pass to Action.
        /// </summary>
        private void  actionTwoButton_Click(object sender,EventArgs e)
        {

Action(2);
        }
        
        
        private void  actionFiveButton_Click(object sender,EventArgs e)
        {

Action(5);
        }
        
        private void  actionFourButton_Click(object sender,EventArgs e)
        {

Action(4);
        }
        
        private void  actionOneButton_Click(object sender,EventArgs e)
        {
Action(1);
        }
        
        private void  actionThreeButton_Click(object sender,EventArgs e)
        {

Action(3);
        }
        
        /// <summary>
        /// Opens a new FontColorForm(0) modally and ignores its DialogResult.
        /// </summary>
        private void  fontColorLink_LinkClicked(object sender,LinkLabelLinkClickedEventArgs e)
        { FontColorForm form = new FontColorForm (0);ShowFormDialog(form); }
        
        protected override void Dispose( bool disposing )
        {
            // Managed components are released only on explicit disposal, not from the finalizer
            // path.
            if (disposing && components != null)
                DisposeObject(components);
            base.Dispose(disposing);
        }
        
        /// <summary>
        /// Runs before the first instance is created, so EnsureInitialized precedes every resource
        /// lookup in the instance constructor.
        /// </summary>
        static SheetSetupForm()
        {
InitializeTypes();
        }

        /// <summary>
        /// Returns whatever StringResources.StringTable.GetString yields for the id, typed as
        /// object.
        /// </summary>
        internal static object GetResourceValue(int id)=>StringResources.StringTable.GetString(id);
        /// <summary>
        /// Thin static getters over UserDataStore. The constructor calls them for the text and bool
        /// snapshots.
        /// </summary>
        internal static bool GetOptionFlagA()=>UserDataStore.GetFlag4();
        internal static bool GetOptionFlagB()=>UserDataStore.GetFlag5();
        internal static bool GetAfterUpdateFlag()=>UserDataStore.bAfterUpdate;
        internal static object GetSavedValue()=>UserDataStore.ResolveSecret();
        internal static bool GetOptionFlagC()=>UserDataStore.ReadBoolValue();
        internal static object GetAutoAddAuthorName()=>UserDataStore.bAutoAddAuthorPPTName;
        internal static object GetAutoAddAuthorValue()=>UserDataStore.bAutoAddAuthorPPTValue;
        internal static bool GetOptionFlagD()=>UserDataStore.GetFlag0();
        internal static bool GetOptionFlagE()=>UserDataStore.GetFlag1();
        internal static bool GetOptionFlagF()=>UserDataStore.IsStrictModeEnabled();
        internal static bool GetOptionFlagG()=>UserDataStore.IsPreviewEnabled();
        internal static bool GetOptionFlagH()=>UserDataStore.GetFlag2();
        internal static bool GetOptionFlagI()=>UserDataStore.GetFlag8();
        internal static bool GetOptionFlagJ()=>UserDataStore.GetFlag3();
        /// <summary>
        /// Reads the start-up value from the static ToolbarForm; the constructor keeps only its
        /// text.
        /// </summary>
        internal static int GetCounterValue()=>SwToolbarApp.ToolbarForm.GetStartupValue();
        internal static object GetPrimaryValue(object form)=>((FontColorForm)form).BuildSettings();
        /// <summary>
        /// Both the constructor and FormClosing pass a GetSettingsControls array and
        /// settingsSectionName through these two wrappers.
        /// </summary>
        internal static int ApplyControlGroup(object controls,object key)=>SettingsManager.IndexOfKey(controls,key);
        internal static bool IsAlwaysEnabled()=>true;
        internal static bool IsNeverEnabled()=>false;
        /// <summary>
        /// Setting SelectedIndex below -1 throws ArgumentOutOfRangeException.
        /// </summary>
        internal static void SelectTab(object target,int value)=>((TabControl)target).SelectedIndex=value;
        internal static object FindParentForm(object target)=>((Control)target).FindForm();
        internal static void SetParentControl(object target,object value)=>((Control)target).Parent=(Control)value;
        internal static bool TryApplyControlGroup(object controls,object key)=>SettingsManager.MatchesControlText(controls,key);
        /// <summary>
        /// Casts to RadioButton only; passing a CheckBox throws InvalidCastException.
        /// </summary>
        internal static bool IsChecked(object target)=>((RadioButton)target).Checked;
        internal static object GetControlText(object target)=>((Control)target).Text;
        internal static double ParseTextAsDouble(object text)=>Convert.ToDouble((string)text);
        internal static decimal GetNumericValue(object target)=>((NumericUpDown)target).Value;
        /// <summary>
        /// Throws DivideByZeroException for a zero divisor; the callers in this file always pass
        /// 1000.
        /// </summary>
        internal static decimal DivideDecimal(decimal dividend,decimal divisor)=>dividend/divisor;
        internal static double ConvertToDouble(decimal value)=>Convert.ToDouble(value);
        internal static void SetSheetName(object writer,object text)=>((EventArgsHolder.QrCodeBuilder)writer).DetectEncodeMode((string)text);
        internal static void SetSheetTitle(object writer,object text)=>((EventArgsHolder.QrCodeBuilder)writer).DetectErrorCorrection((string)text);
        /// <summary>
        /// Uses banker's rounding and throws OverflowException for values outside -32768 to 32767.
        /// </summary>
        internal static short ConvertToShort(decimal value)=>Convert.ToInt16(value);
        internal static object TrimText(object text)=>((string)text).Trim();
        internal static void AddSheetItem(object writer,object text)=>((EventArgsHolder.QrCodeBuilder)writer).DetectTextEncoding((string)text);
        internal static bool IsBoxChecked(object target)=>((CheckBox)target).Checked;
        /// <summary>
        /// Starts Automation.UpdateScheduler's update loop; ReadSettingsInto calls it last.
        /// </summary>
        internal static void RunModelAction()=>Automation.UpdateScheduler.RunUpdateLoop();
        internal static bool GetStatusFlag()=>SolidWorksAutomation2.SolidWorksLauncher.EnsureAppConnected();
        internal static int GetTextLength(object text)=>((string)text).Length;
        internal static DialogResult ShowMessage(object text,object caption)=>MessageBox.Show((string)text,(string)caption);
        internal static bool FocusControl(object target)=>((Control)target).Focus();
        internal static bool FileExists(object path)=>File.Exists((string)path);
        /// <summary>
        /// Casts five loose arguments so a toolbar button can be wired with an exporter, a menu
        /// predicate and an action handler.
        /// </summary>
        internal static void ShowOptionDialog(object form,object exporter,object button,object predicate,object handler)=>((SwToolbarForms.ToolbarForm)form).ConfigureButton((SlideExporter)exporter,(Button)button,(SwToolbarForms.ToolbarForm.MenuItemPredicate)predicate,(SwToolbarForms.ToolbarForm.ActionHandler)handler);
        internal static void SetDocumentTitle(object exporter,object text)=>((SlideExporter)exporter).AppendRow((string)text);
        internal static void SetDocumentPath(object exporter,object text)=>((SlideExporter)exporter).WriteNotesEntry((string)text);
        internal static Type GetTypeFromHandle(RuntimeTypeHandle handle)=>Type.GetTypeFromHandle(handle);
        /// <summary>
        /// Creates a C# runtime binder for a dynamic conversion to the given type, resolved in the
        /// given context type.
        /// </summary>
        internal static object CreateConvertBinder(Microsoft.CSharp.RuntimeBinder.CSharpBinderFlags flags,Type type,Type context)=>Microsoft.CSharp.RuntimeBinder.Binder.Convert(flags,type,context);
        internal static void SetDocumentNote(object exporter,object text)=>((SlideExporter)exporter).WriteColumnEntry((string)text);
        /// <summary>
        /// These wrappers forward to SheetProcessor and require a ModelDoc2 plus a Sheet or
        /// SampleRecord; other types throw InvalidCastException.
        /// </summary>
        internal static object BuildSheetTable(object processor,object model,object sheet)=>((SheetProcessor)processor).BuildSheetNames((ModelDoc2)model,(Sheet)sheet);
        internal static void SetDocumentSubject(object exporter,object text)=>((SlideExporter)exporter).WriteRowEntry((string)text);
        internal static void SetDocumentComment(object exporter,object text)=>((SlideExporter)exporter).WriteCellEntry((string)text);
        internal static object BuildSheetView(object processor,object model,object record,object text)=>((SheetProcessor)processor).CreateSheetView((ModelDoc2)model,(SampleRecord)record,(string)text);
        internal static void SetDocumentKeywords(object exporter,object text)=>((SlideExporter)exporter).WriteCellLine((string)text);
        internal static void SetPosition(object segment,double x,double y)=>((TextSegment)segment).ComputeSegmentLayout(x,y);
        internal static object CreateDrawingView(object builder,object model,object drawing,object text,double x,double y,bool flag)=>((AnnotationBuilder)builder).CreateAnnotation((ModelDoc2)model,(DrawingDoc)drawing,(string)text,x,y,flag);
        internal static object BuildSheetFormat(object processor,object model,object sheet,object record)=>((SheetProcessor)processor).CreateSheetFormat((ModelDoc2)model,(Sheet)sheet,(SampleRecord)record);
        /// <summary>
        /// EditRebuild3 reports success as a bool; SaveModel returns nothing.
        /// </summary>
        internal static bool RebuildModel(object model)=>((IModelDoc2)model).EditRebuild3();
        internal static void SaveModel(object model)=>((IModelDoc2)model).Save();
        internal static void SetPageNumber(object exporter,int number)=>((SlideExporter)exporter).WritePageNumber(number);
        internal static object GetExceptionMessage(object exception)=>((Exception)exception).Message;
        /// <summary>
        /// string.Concat treats a null argument as an empty string.
        /// </summary>
        internal static object ConcatStrings(object first,object second)=>string.Concat((string)first,(string)second);
        internal static int GetListCount(object list)=>((List<string>)list).Count;
        internal static void ClearLog()=>WindowAutomator.ResetEntries();
        /// <summary>
        /// Requires a string[]; a List&lt;string&gt; throws InvalidCastException.
        /// </summary>
        internal static object JoinStrings(object parts)=>string.Concat((string[])parts);
        internal static void LogMessage(object entry)=>WindowAutomator.AddEntry(entry);
        internal static object ResolveValue(object spec)=>FileHelper.ParseDirectorySpec(spec);
        internal static object GetDefaultValue()=>CodeProvider.IntervalGate.ShortTime();
        internal static object CallDynamic(object first,object second,object third,object fourth,object fifth)=>TextFormatting.MessageTemplates.ApplyTemplate(first,second,third,fourth,fifth);
        internal static bool ValuesEqual(object document,object path)=>SolidWorksDocumentTasks.SolidWorksDocumentHelper.SaveDocumentAs(document,path);
        internal static void WriteValue(object first,object second,object third)=>WindowAutomator.ApplyTwoReplacements(first,second,third);
        /// <summary>
        /// string.EndsWith(string) compares using the current culture.
        /// </summary>
        internal static bool EndsWithText(object text,object suffix)=>((string)text).EndsWith((string)suffix);
        /// <summary>
        /// string.Replace throws ArgumentNullException for a null oldValue and ArgumentException
        /// for an empty one.
        /// </summary>
        internal static object ReplaceText(object text,object oldValue,object newValue)=>((string)text).Replace((string)oldValue,(string)newValue);
        internal static void SetLogEntry(object first,object second)=>WindowAutomator.ApplyReplacement(first,second);
        internal static void SetLogFlag(object entry,bool flag)=>WindowAutomator.SetEntryFlag(entry,flag);
        internal static void SetImageLocation(object target,object value)=>((PictureBox)target).ImageLocation=(string)value;
        internal static DialogResult ShowMessageBox(object text)=>MessageBox.Show((string)text);
        /// <summary>
        /// Blocks until the dialog closes and returns its DialogResult.
        /// </summary>
        internal static DialogResult ShowFormDialog(object form)=>((Form)form).ShowDialog();
        internal static object GetSavedConfig()=>UserDataStore.GetExecutableFolder();
        internal static void SetControlText(object target,object value)=>((Control)target).Text=(string)value;
        internal static void ShowControl(object target)=>((Control)target).Show();
        internal static object BuildPromptResult(object first,object second,object third,object fourth)=>FileHelper.ShowOpenFileDialog(first,second,third,fourth);
        internal static void ApplySheetTemplate(object processor,object writer)=>((SheetProcessor)processor).ApplySheetTemplate((EventArgsHolder.QrCodeBuilder)writer);
        internal static void DisposeObject(object target)=>((IDisposable)target).Dispose();
        /// <summary>
        /// From here on, the wrappers are one-line property sets, layout calls and event
        /// subscriptions, each made through a cast.
        /// </summary>
        internal static void SuspendControlLayout(object target)=>((Control)target).SuspendLayout();
        internal static void BeginInitialize(object target)=>((ISupportInitialize)target).BeginInit();
        internal static void SuspendLayoutForControl(object target)=>((Control)target).SuspendLayout();
        internal static void SetAnchor(object target,AnchorStyles value)=>((Control)target).Anchor=value;
        internal static void SetBackColor(object target,Color value)=>((Control)target).BackColor=value;
        internal static void SetFlatStyle(object target,FlatStyle value)=>((ButtonBase)target).FlatStyle=value;
        internal static void SetImageAlign(object target,ContentAlignment value)=>((ButtonBase)target).ImageAlign=value;
        internal static void SetLocation(object target,Point value)=>((Control)target).Location=value;
        internal static void SetControlName(object target,object value)=>((Control)target).Name=(string)value;
        internal static void SetSize(object target,Size value)=>((Control)target).Size=value;
        internal static void SetTabIndex(object target,int value)=>((Control)target).TabIndex=value;
        internal static void SetUseVisualStyleBackColor(object target,bool value)=>((ButtonBase)target).UseVisualStyleBackColor=value;
        /// <summary>
        /// Uses +=, so wiring the same handler twice makes it run twice per click.
        /// </summary>
        internal static void AddClickHandler(object target,object handler)=>((Control)target).Click+=(EventHandler)handler;
        internal static void SetBorderStyle(object target,BorderStyle value)=>((TextBoxBase)target).BorderStyle=value;
        internal static void SetFont(object target,object value)=>((Control)target).Font=(Font)value;
        internal static void SetMultiline(object target,bool value)=>((TextBoxBase)target).Multiline=value;
        internal static void SetScrollBars(object target,ScrollBars value)=>((TextBox)target).ScrollBars=value;
        internal static object GetControls(object target)=>((Control)target).Controls;
        internal static void AddControl(object collection,object control)=>((Control.ControlCollection)collection).Add((Control)control);
        internal static void SetItemSize(object target,Size value)=>((TabControl)target).ItemSize=value;
        internal static void SetTabPadding(object target,Point value)=>((TabControl)target).Padding=value;
        internal static void SetPageLocation(object target,Point value)=>((TabPage)target).Location=value;
        internal static void SetPadding(object target,Padding value)=>((Control)target).Padding=value;
        internal static void SetPageTabIndex(object target,int value)=>((TabPage)target).TabIndex=value;
        internal static void SetPageVisualStyle(object target,bool value)=>((TabPage)target).UseVisualStyleBackColor=value;
        internal static void SetBackgroundImageLayout(object target,ImageLayout value)=>((Control)target).BackgroundImageLayout=value;
        internal static object GetResourceImage()=>swtoolbar.Properties.Resources.GetDefaultImage();
        internal static void SetImage(object target,object value)=>((ButtonBase)target).Image=(Image)value;
        internal static void SetTextAlign(object target,ContentAlignment value)=>((ButtonBase)target).TextAlign=value;
        internal static void SetTextImageRelation(object target,TextImageRelation value)=>((ButtonBase)target).TextImageRelation=value;
        internal static void SetAutoSize(object target,bool value)=>((Control)target).AutoSize=value;
        internal static void SetVisible(object target,bool value)=>((Control)target).Visible=value;
        internal static Color GetBlueColor()=>Color.Blue;
        internal static void SetForeColor(object target,Color value)=>((Control)target).ForeColor=value;
        internal static void SetChecked(object target,bool value)=>((RadioButton)target).Checked=value;
        internal static void SetTabStop(object target,bool value)=>((RadioButton)target).TabStop=value;
        internal static Color GetWhiteColor()=>Color.White;
        internal static void SetMaximum(object target,decimal value)=>((NumericUpDown)target).Maximum=value;
        internal static void SetMinimum(object target,decimal value)=>((NumericUpDown)target).Minimum=value;
        internal static void SetNumericValue(object target,decimal value)=>((NumericUpDown)target).Value=value;
        internal static void SetFormattingEnabled(object target,bool value)=>((ListControl)target).FormattingEnabled=value;
        internal static object GetItems(object target)=>((ComboBox)target).Items;
        /// <summary>
        /// AddRange needs an object[]; a typed array such as string[] also works through array
        /// covariance.
        /// </summary>
        internal static void AddItems(object collection,object items)=>((ComboBox.ObjectCollection)collection).AddRange((object[])items);
        internal static void SetSizeMode(object target,PictureBoxSizeMode value)=>((PictureBox)target).SizeMode=value;
        internal static void SetPictureTabIndex(object target,int value)=>((PictureBox)target).TabIndex=value;
        internal static void SetPictureTabStop(object target,bool value)=>((PictureBox)target).TabStop=value;
        /// <summary>
        /// Alpha is 255; a component outside 0 to 255 throws ArgumentException.
        /// </summary>
        internal static Color MakeColor(int red,int green,int blue)=>Color.FromArgb(red,green,blue);
        internal static void SetLinkTabStop(object target,bool value)=>((LinkLabel)target).TabStop=value;
        internal static void AddLinkClickHandler(object target,object handler)=>((LinkLabel)target).LinkClicked+=(LinkLabelLinkClickedEventHandler)handler;
        internal static void SetAllowDrop(object target,bool value)=>((Control)target).AllowDrop=value;
        internal static void SetTag(object target,object value)=>((Control)target).Tag=value;
        internal static Color GetGrayColor()=>Color.Gray;
        internal static void SetAutoScaleDimensions(object target,SizeF value)=>((ContainerControl)target).AutoScaleDimensions=value;
        internal static void SetAutoScaleMode(object target,AutoScaleMode value)=>((ContainerControl)target).AutoScaleMode=value;
        internal static void SetClientSize(object target,Size value)=>((Form)target).ClientSize=value;
        internal static object GetChildControls(object target)=>((Control)target).Controls;
        /// <summary>
        /// ResourceManager.GetObject returns null when the name is missing, and SetIcon would then
        /// set a null Icon.
        /// </summary>
        internal static object GetResourceObject(object manager,object name)=>((ResourceManager)manager).GetObject((string)name);
        internal static void SetIcon(object target,object value)=>((Form)target).Icon=(Icon)value;
        internal static void SetKeyPreview(object target,bool value)=>((Form)target).KeyPreview=value;
        internal static void SetFormName(object target,object value)=>((Control)target).Name=(string)value;
        internal static void SetStartPosition(object target,FormStartPosition value)=>((Form)target).StartPosition=value;
        internal static void AddFormClosingHandler(object target,object handler)=>((Form)target).FormClosing+=(FormClosingEventHandler)handler;
        internal static void AddLoadHandler(object target,object handler)=>((Form)target).Load+=(EventHandler)handler;
        /// <summary>
        /// Passing true performs any pending layout immediately; false only clears the suspension.
        /// </summary>
        internal static void ResumeControlLayout(object target,bool value)=>((Control)target).ResumeLayout(value);
        internal static void PerformControlLayout(object target)=>((Control)target).PerformLayout();
        internal static void EndInitialize(object target)=>((ISupportInitialize)target).EndInit();
        internal static void ResumeLayoutWithFlag(object target,bool value)=>((Control)target).ResumeLayout(value);
        internal static void PerformLayoutNow(object target)=>((Control)target).PerformLayout();
        /// <summary>
        /// EmbeddedResourceLoader.EnsureInitialized is called from the static constructor, before
        /// any instance exists.
        /// </summary>
        internal static void InitializeTypes()=>EmbeddedResources.EmbeddedResourceLoader.EnsureInitialized();

    }
}
