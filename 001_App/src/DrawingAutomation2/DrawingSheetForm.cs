/*
 * A Windows Forms dialog that gathers name/value pairs from a two-column grid and passes a new
 * slide exporter to a progress dialog that runs the export. Field initialisers run before the
 * constructor body, so every resource text, settings flag, folder, version and sheet count is read
 * once when the form is created and then held as a snapshot. The constructor then calls
 * InitializeComponent. ExportButton_Click copies the option controls into the bool fields, fills
 * propertyValues from the grid, and starts RunReportDialog with ExportSlides as the action.
 */
using System;
using System.Collections;
using System.Drawing.Printing;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

using Microsoft.CSharp.RuntimeBinder;
using Binder = Microsoft.CSharp.RuntimeBinder.Binder;
using SolidWorks.Interop.sldworks;
using SolidWorks.Interop.swconst;

namespace DrawingAutomation2
{
    internal partial class DrawingSheetForm : Form
    {
        /// <summary>
        /// These nine fields, and the keyText and messageText groups below, are filled by
        /// GetResourceObject when the form is constructed. Their ids select which resource is read.
        /// </summary>
        private object captionText1 = GetResourceObject(232548);
        private object captionText2 = GetResourceObject(232832);
        private object captionText3 = GetResourceObject(232924);
        private object captionText4 = GetResourceObject(233016);
        private object captionText5 = GetResourceObject(143302);
        private object captionText6 = GetResourceObject(233132);
        private object captionText7 = GetResourceObject(233200);
        private object captionText8 = GetResourceObject(233268);
        private object captionText9 = GetResourceObject(233302);
        /// <summary>
        /// Must hold an AuthorPanelTools.ProgressDialog by the time ExportButton_Click runs,
        /// because RunReportDialog casts it and calls RunAction on it.
        /// </summary>
        private object progressDialog;
        private object slideExporter;
        private object keyText1 = GetResourceObject(31776);
        private object keyText2 = GetResourceObject(31790);
        private object keyText3 = GetResourceObject(31804);
        private object keyText4 = GetResourceObject(31818);
        private object keyText5 = GetResourceObject(31832);
        private object keyText6 = GetResourceObject(31846);
        private object keyText7 = GetResourceObject(31860);
        private object keyText8 = GetResourceObject(31874);
        /// <summary>
        /// Text copies of the settings. The bool copies below come from a second call to each
        /// getter.
        /// </summary>
        private object printingEnabledText = IsPrintingEnabled().ToString();
        private object exportEnabledText = IsExportEnabled().ToString();
        private object afterUpdateText = IsAfterUpdate().ToString();
        private object activeUser = GetActiveUser();
        private object draftModeText = IsDraftMode().ToString();
        private object autoAddAuthorName = GetAutoAddAuthorName();
        private object autoAddAuthorValue = GetAutoAddAuthorValue();
        private object revisionText = HasRevision().ToString();
        private object titleBlockText = HasTitleBlock().ToString();
        private object sheetLockedText = IsSheetLocked().ToString();
        private object borderVisibleText = IsBorderVisible().ToString();
        private bool printingEnabled = IsPrintingEnabled();
        private bool exportEnabled = IsExportEnabled();
        private bool afterUpdate = IsAfterUpdate();
        private bool noteEnabled = IsNoteEnabled();
        private bool draftMode = IsDraftMode();
        private bool saveRequired = IsSaveRequired();
        private bool templateReady = IsTemplateReady();
        private bool hasRevision = HasRevision();
        private bool hasTitleBlock = HasTitleBlock();
        private bool sheetLocked = IsSheetLocked();
        private bool borderVisible = IsBorderVisible();
        private object dataFolder = AppContextLib.AppContext.DataFolder;
        private object appFolder = AppContextLib.AppContext.AppFolder;
        private object versionText = AppContextLib.AppContext.Version.ToString();
        private object sheetCountText = GetSheetCount().ToString();
        private int layoutValue1 = 10;
        private int layoutValue2 = 20;
        private int layoutValue3 = 11;
        private int layoutValue4 = 12;
        private int layoutValue5 = 13;
        private int layoutValue6 = 20;
        private int layoutValue7 = 30;
        private int layoutValue8 = 31;
        private int layoutValue9 = 50;
        private int layoutValue10 = 60;
        private int layoutValue11 = 70;
        /// <summary>
        /// Not cleared between clicks, so keys added by an earlier export stay, and a key keeps the
        /// first value it was added with.
        /// </summary>
        private Dictionary<string, string> propertyValues = new Dictionary<string, string>();
        /// <summary>
        /// These start true and are overwritten from the controls on every export click.
        /// </summary>
        private bool firstOptionChecked = true;
        private bool secondOptionChecked = true;
        private bool radioOptionChecked = true;
        private object messageText1 = GetResourceObject(233318);
        private object messageText2 = GetResourceObject(233434);
        private object messageText3 = GetResourceObject(233486);
        private object messageText4 = GetResourceObject(233538);
        private object messageText5 = GetResourceObject(233590);
        private object messageText6 = GetResourceObject(233642);
        private object messageText7 = GetResourceObject(233710);
        private object messageText8 = GetResourceObject(233762);
        private object components;
        private object exportButton;
        private object uiElement1;
        private object propertiesGrid;
        private object uiElement2;
        private object uiElement3;
        private object firstOptionCheckBox;
        private object secondOptionCheckBox;
        private object optionRadioButton;
        private object optionControl;
        private object uiElement4;
        private object uiElement5;
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal DrawingSheetForm()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Builds a new four-element array on each get, in a fixed order. A field that does not
        /// hold a Control throws InvalidCastException, and a null field gives a null entry.
        /// </summary>
        private Control[] OptionControls
        {
            get
            {
                Control[] controls = new Control[4];
                controls[0] = (Control)firstOptionCheckBox;
                controls[1] = (Control)secondOptionCheckBox;
                controls[2] = (Control)optionRadioButton;
                controls[3] = (Control)optionControl;
                return controls;
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ExportButton_Click(object sender, EventArgs e)
        {
            string key, value;
            IEnumerator rows;
            // A new exporter is created on every click, so nothing from a previous export carries
            // over through this field.
            slideExporter = new PptExport.SlideExporter();
            secondOptionChecked = IsCheckBoxChecked(secondOptionCheckBox);
            firstOptionChecked = IsCheckBoxChecked(firstOptionCheckBox);
            radioOptionChecked = IsRadioChecked(optionRadioButton);
            rows = (IEnumerator)GetEnumerator2(GetRows(propertiesGrid));
            try
            {
                while (MoveNextItem(rows))
                {
                    DataGridViewRow row = (DataGridViewRow)GetCurrentItem(rows);
                    // Rows are skipped when the row is null, when its key cell is null, or when
                    // the key text is empty. For example, a row with key "" and value "B" is
                    // skipped.
                    if (row == null)
                        continue;
                    if (GetCellValue(GetCellAt(GetCells(row), 0)) == null)
                        continue;
                    if (GetStringLength(GetCellValue(GetCellAt(GetCells(row), 0)).ToString()) == 0)
                        continue;
                    key = GetCellValue(GetCellAt(GetCells(row), 0)).ToString();
                    // A null value cell becomes "", so a row with key "Rev" and no value still
                    // gets added.
                    if (GetCellValue(GetCellAt(GetCells(row), 1)) == null)
                        value = "";
                    else
                        value = GetCellValue(GetCellAt(GetCells(row), 1)).ToString();
                    // For a repeated key, the first occurrence wins and later rows are ignored.
                    if (propertyValues.ContainsKey(key))
                        continue;
                    // Skips rows whose key equals their value, compared ordinal and
                    // case-sensitive: ("Rev", "Rev") is skipped, while ("Rev", "rev") and ("Rev",
                    // "B") are added.
                    if (!IsNotEqual(key, value))
                        continue;
                    propertyValues.Add(key, value);
                }
            }
            finally
            {
                // The row enumerator is disposed only if it implements IDisposable, even when the
                // loop throws.
                IDisposable disposable = (object)rows as IDisposable;
                if (disposable != null)
                {
                    DisposeItem(disposable);
                }
            }
            // Passes a null callback, so the progress dialog gets no completion delegate from
            // here.
            RunReportDialog(progressDialog, slideExporter, exportButton, new AuthorPanelTools.ProgressDialog.ActionKind(ExportSlides), null);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void Dispose(bool disposing)
        {
            // Only the components container is disposed here. Child controls are left to
            // base.Dispose.
            if (disposing && components != null)
            {
                DisposeItem(components);
            }
            base.Dispose(disposing);
        }
    }
}
