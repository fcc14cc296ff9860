/*
 * Lets the user edit the tolerance of a dimension selected in a SolidWorks document through one of
 * six interchangeable editor panels hosted in this form. ReadSelectedDimension copies the selected
 * dimension's value, its upper and lower tolerance scaled by 1000, and its fit strings into the
 * text fields, and sets dimensionPending. UpdateEditors then pushes those texts into whichever
 * editor editorMode names. ApplyTolerance reads the editor back and writes the tolerance type, fit
 * values and limits onto the same Dimension. Almost every control or library call goes through a
 * small static wrapper that casts an object-typed field to its real type.
 */
namespace DimensionToleranceTool
{
    #region Using Directives
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Data;
    using System.Windows.Forms;
    using System.Runtime.InteropServices;


    using SolidWorks.Interop.sldworks;
    using SolidWorks.Interop.swconst;
    #endregion

    internal partial class MainForm : System.Windows.Forms.Form
    {
        #region Instance Fields
        /// <summary>
        /// Holds a k7V7Z4SYkQ266fhbaYD.DisplayState whose KeepOnTop, FitStyle, ShowTolerance and
        /// ShowParentheses values steer loading and ApplyTolerance; ShowEditor replaces it with a
        /// new instance on every editor switch.
        /// </summary>
        private object displayState;
        /// <summary>
        /// Form width minus hostPanel width, measured once on load; ShowEditor adds it to an
        /// editor's width so the whole editor fits inside the form.
        /// </summary>
        private int widthMargin;
        private int heightMargin;
        private bool stateFlag;
        /// <summary>
        /// Set by ReadSelectedDimension and cleared by UpdateEditors, so each dimension read is
        /// pushed into the active editor only once.
        /// </summary>
        private bool dimensionPending;
        /// <summary>
        /// Starts as an empty string, not null, because the Show*Editor methods take its length
        /// before any dimension has been read, and a null would throw there.
        /// </summary>
        private object valueText = "";
        private object maxText = "";
        private object minText = "";
        private object holeFit = "";
        private object shaftFit = "";
        /// <summary>
        /// The IModelDoc2 whose selection ReadSelectedDimension reads and whose graphics
        /// ApplyTolerance redraws; it must be set before either is called.
        /// </summary>
        private object modelDoc;
        private object auxObject;
        /// <summary>
        /// The Dimension read from the last dimension selection; ApplyTolerance does nothing while
        /// it is null, and a later non-dimension selection clears only displayDimension, not this
        /// field.
        /// </summary>
        private object dimension;
        private object displayDimension;
        /// <summary>
        /// Names the visible editor: 1 fit, 2 note, 3 hole, 4 shaft, 5 tolerance panel, 6 options
        /// panel. UpdateEditors and ApplyTolerance branch on it, and the same numbers 1 to 5 are
        /// used for the saved last-window setting.
        /// </summary>
        private int editorMode = 1;
        private object fitEditor;
        private object noteEditor;
        private object holeEditor;
        private object shaftEditor;
        private object tolerancePanel;
        private object optionsPanel;
        /// <summary>
        /// These initializers can only call GetResourceObject because it is static; C# field
        /// initializers cannot reach instance members.
        /// </summary>
        private object resourceText1 = GetResourceObject(78266);
        private object resourceText2 = GetResourceObject(71080);
        private object resourceText3 = GetResourceObject(10852);
        private object resourceText4 = GetResourceObject(78358);
        private object resourceText5 = GetResourceObject(78386);
        private object resourceText6 = GetResourceObject(78438);
        private object resourceText7 = GetResourceObject(78490);
        private object resourceText8 = GetResourceObject(78542);
        private object resourceText9 = GetResourceObject(78594);
        private object resourceText10 = GetResourceObject(70760);
        private object components;
        private object toolStrip;
        private object fitButton;
        private object noteButton;
        private object holeButton;
        private object shaftButton;
        private object hostPanel;
        private object toleranceButton;
        private object optionsButton;
        /// <summary>
        /// Its Tag, when set, must be a string array whose elements 0 and 1 ApplyTolerance passes
        /// as the hole and shaft fit.
        /// </summary>
        private object fitSelector;
        private object auxControl;
        private object logContext;
        #endregion

        #region Constructors/Destructors
        /// <summary>
        /// InitializeComponent must run first so the control fields exist before Load measures
        /// hostPanel.
        /// </summary>
        internal MainForm()
        {
            InitializeComponent();
            displayState = new k7V7Z4SYkQ266fhbaYD.DisplayState();
        }
        #endregion

        #region Instance Methods
        /// <summary>
        /// Runs when the form loads: it measures the chrome margins, reopens the last-used editor,
        /// applies KeepOnTop and re-enables the parent form.
        /// </summary>
        private void MainForm_Load(object sender, System.EventArgs e)
        {
            // Measured before any editor is added, while hostPanel still has its designer size; a
            // form of 400 by 300 around a panel of 380 by 250 gives margins of 20 and 50.
            widthMargin = GetPanelWidth(this) - GetControlWidth(hostPanel);
            heightMargin = GetPanelHeight(this) - GetControlHeight(hostPanel);
            int lastWindow = 1;
            // Any failure reading the setting is swallowed and lastWindow stays 1, so the fit
            // editor opens by default.
            try
            {
                lastWindow = GetLastWindowSetting(GetSettingsDefault());
            }
            catch
            {
            }
            // Only values 1 to 5 open an editor; any other value, including the options panel's 6,
            // leaves hostPanel empty until the user picks one.
            if (lastWindow == 1)
            {
                ShowFitEditor(null, null);
            }
            else if (lastWindow == 2)
            {
                ShowNoteEditor(null, null);
            }
            else if (lastWindow == 3)
            {
                ShowHoleEditor(null, null);
            }
            else if (lastWindow == 4)
            {
                ShowShaftEditor(null, null);
            }
            else if (lastWindow == 5)
            {
                ShowTolerancePanel(null, null);
            }
            // ShowEditor has already replaced displayState by this point whenever an editor
            // opened, so KeepOnTop comes from that new instance.
            SetFormTopMost(this, ((k7V7Z4SYkQ266fhbaYD.DisplayState)displayState).KeepOnTop);
            RefreshView();
            ReportValue(12, logContext);
            // GetParentForm returns null when this form is top-level, and null then goes straight
            // to ShellHelper.SetEnabled.
            SetControlEnabled(GetParentForm(this), true);
        }

        /// <summary>
        /// Passes fit styles 2 and 3 through unchanged and maps every other FitStyle value, such as
        /// 0 or 7, to 1.
        /// </summary>
        private int SelectedFitStyle
        {
            get
            {
                int fitStyle = ((k7V7Z4SYkQ266fhbaYD.DisplayState)displayState).FitStyle;
                if (fitStyle == 2)
                {
                    return 2;
                }
                if (fitStyle == 3)
                {
                    return 3;
                }
                return 1;
            }
        }

        /// <summary>
        /// Reads the first selected entity of modelDoc. When it is a dimension, this caches the
        /// display dimension, the dimension, its value, its limits and its fit strings, then flags
        /// them for UpdateEditors. It returns 0 on both paths, so callers learn nothing from the
        /// result.
        /// </summary>
        internal int ReadSelectedDimension()
        {
            SelectionMgr selectionManager = (SelectionMgr)((IModelDoc2)modelDoc).SelectionManager;
            // Only a dimension as the first selection counts; any other type clears
            // displayDimension and leaves the previous text fields and the dimension field
            // untouched.
            if (selectionManager.GetSelectedObjectType3(1, -1) != (int)swSelectType_e.swSelDIMENSIONS)
            {
                displayDimension = null;
                return 0;
            }
            displayDimension = (DisplayDimension)selectionManager.GetSelectedObject6(1, 0);
            dimension = (Dimension)((IDisplayDimension)displayDimension).GetDimension();
            DimensionTolerance tolerance = ((IDimension)dimension).Tolerance;
            valueText = GetDimensionValue(dimension).ToString();
            double maxValue = GetToleranceMax(tolerance);
            double minValue = GetToleranceMin(tolerance);
            // Scales the tolerance limits by 1000, so a model value of 0.00005 is shown as about
            // 0.05; ApplyTolerance divides by 1000 again on the way back.
            maxValue *= 1000.0;
            minValue *= 1000.0;
            maxText = maxValue.ToString();
            minText = minValue.ToString();
            holeFit = tolerance.GetHoleFitValue();
            shaftFit = tolerance.GetShaftFitValue();
            // Raised last, after every text field is filled, so UpdateEditors never sees a
            // half-read dimension.
            dimensionPending = true;
            return 0;
        }
        #endregion
        #region Instance Methods
        /// <summary>
        /// Each Show method sets editorMode, creates its editor once and runs its load handler that
        /// one time, then hands the editor's panel to ShowEditor. It copies valueText into an empty
        /// editor and finally highlights its own toolbar button.
        /// </summary>
        private void ShowFitEditor(object sender, System.EventArgs e)
        {
            editorMode = 1;
            // The editor is created lazily and kept, so switching away and back keeps whatever the
            // user typed.
            if (fitEditor == null)
            {
                fitEditor = new ColorLabelDemo.MainForm();
                InvokeFitEditorHandler(fitEditor, null, null);
            }
            System.Windows.Forms.Control content = (Control)((ColorLabelDemo.MainForm)fitEditor).ReservedSlot023;
            ShowEditor(content);
            // Prefills only when the editor's text is empty and a value has been read; an editor
            // the user already filled is never overwritten here.
            if (GetStringLength(GetFitEditorTag(fitEditor)) == 0 && GetStringLength(valueText) > 0)
            {
                SetFitEditorValue(fitEditor, valueText);
            }
            // Must come after ShowEditor, which resets every button to the normal color; in the
            // other order no button would stay highlighted.
            SetItemBackColor(fitButton, MakeColor(255, 192, 192));
        }

        /// <summary>
        /// Same sequence as ShowFitEditor for the note editor, which is App.Reporting.ReportForm,
        /// using mode 2 and its MainPanel.
        /// </summary>
        private void ShowNoteEditor(object sender, System.EventArgs e)
        {
            editorMode = 2;
            if (noteEditor == null)
            {
                noteEditor = new App.Reporting.ReportForm();
                InvokeNoteEditorHandler(noteEditor, null, null);
            }
            System.Windows.Forms.Control content = (Control)((App.Reporting.ReportForm)noteEditor).MainPanel;
            ShowEditor(content);
            if (GetStringLength(GetNoteEditorText(noteEditor)) == 0 && GetStringLength(valueText) > 0)
            {
                SetNoteEditorText(noteEditor, valueText);
            }
            SetItemBackColor(noteButton, MakeColor(255, 192, 192));
        }

        /// <summary>
        /// Same sequence for ConfigEditor.MainForm in mode 3; ApplyTolerance also reads the
        /// fitSelector pair and the fit style for this mode.
        /// </summary>
        private void ShowHoleEditor(object sender, System.EventArgs e)
        {
            editorMode = 3;
            if (holeEditor == null)
            {
                holeEditor = new ConfigEditor.MainForm();
                InvokeHoleEditorHandler(holeEditor, null, null);
            }
            System.Windows.Forms.Control content = (Control)((ConfigEditor.MainForm)holeEditor).MainPanel;
            ShowEditor(content);
            if (GetStringLength(GetHoleEditorValue(holeEditor)) == 0 && GetStringLength(valueText) > 0)
            {
                SetHoleEditorText(holeEditor, valueText);
            }
            SetItemBackColor(holeButton, MakeColor(255, 192, 192));
        }

        /// <summary>
        /// Same sequence for enIZpIaMSGl6GUyHPw5.ShaftEditor in mode 4, which also takes the
        /// fitSelector path in ApplyTolerance.
        /// </summary>
        private void ShowShaftEditor(object sender, System.EventArgs e)
        {
            editorMode = 4;
            if (shaftEditor == null)
            {
                shaftEditor = new enIZpIaMSGl6GUyHPw5.ShaftEditor();
                InvokeShaftEditorHandler(shaftEditor, null, null);
            }
            System.Windows.Forms.Control content = (Control)((enIZpIaMSGl6GUyHPw5.ShaftEditor)shaftEditor).MainPanel;
            ShowEditor(content);
            if (GetStringLength(GetShaftEditorValue(shaftEditor)) == 0 && GetStringLength(valueText) > 0)
            {
                SetShaftEditorText(shaftEditor, valueText);
            }
            SetItemBackColor(shaftButton, MakeColor(255, 192, 192));
        }

        /// <summary>
        /// Mode 5 hosts the dataPath control of SettingsViewer.MainForm; UpdateEditors fills only
        /// its SettingsKey, and ApplyTolerance reads nothing from it.
        /// </summary>
        private void ShowTolerancePanel(object sender, System.EventArgs e)
        {
            editorMode = 5;
            if (tolerancePanel == null)
            {
                tolerancePanel = new SettingsViewer.MainForm();
                InvokeTolerancePanelHandler(tolerancePanel, null, null);
            }
            System.Windows.Forms.Control content = (Control)((SettingsViewer.MainForm)tolerancePanel).dataPath;
            ShowEditor(content);
            if (GetStringLength(GetTolerancePanelValue(tolerancePanel)) == 0 && GetStringLength(valueText) > 0)
            {
                SetTolerancePanelText(tolerancePanel, valueText);
            }
            SetItemBackColor(toleranceButton, MakeColor(255, 192, 192));
        }

        /// <summary>
        /// Mode 6 has no load handler and no prefill. Its DisplayState is kept in optionsPanel,
        /// separate from the displayState field.
        /// </summary>
        private void ShowOptionsPanel(object sender, System.EventArgs e)
        {
            editorMode = 6;
            if (optionsPanel == null)
            {
                optionsPanel = new k7V7Z4SYkQ266fhbaYD.DisplayState();
            }
            System.Windows.Forms.Control content = (Control)((k7V7Z4SYkQ266fhbaYD.DisplayState)optionsPanel).MainPanel;
            ShowEditor(content);
            SetItemBackColor(optionsButton, MakeColor(255, 192, 192));
        }

        /// <summary>
        /// Swaps the hosted editor. It resets all six buttons, replaces hostPanel's only child,
        /// pins it at the origin and resizes the form to the editor plus the saved margins. For
        /// example, a 300 by 200 editor with margins of 20 and 50 gives a 320 by 250 form.
        /// </summary>
        private void ShowEditor(System.Windows.Forms.Control editor)
        {
            // The normal button color; the Show methods replace it on the active button with the
            // pink 255, 192, 192.
            Color normalColor = ThemeColors.ColorTheme.HoneydewTint;
            SetItemBackColor(optionsButton, normalColor);
            SetItemBackColor(toleranceButton, normalColor);
            SetItemBackColor(shaftButton, normalColor);
            SetItemBackColor(holeButton, normalColor);
            SetItemBackColor(noteButton, normalColor);
            SetItemBackColor(fitButton, normalColor);
            // Clearing first keeps exactly one editor in hostPanel; the removed editor is not
            // disposed and can be added again later.
            ClearControls(GetControlCollection(hostPanel));
            AddControl(GetControlCollection(hostPanel), editor);
            SetControlLocation(editor, new System.Drawing.Point(0, 0));
            SetFormSize(this, new System.Drawing.Size(GetControlWidth(editor) + widthMargin, GetControlHeight(editor) + heightMargin));
            // A new DisplayState is built on every switch, so later reads of FitStyle,
            // ShowTolerance and KeepOnTop use that instance's values.
            displayState = new k7V7Z4SYkQ266fhbaYD.DisplayState();
            RefreshView();
        }

        /// <summary>
        /// Does nothing unless ReadSelectedDimension has flagged new data. Otherwise it normalises
        /// the value text and writes value, upper, lower and shaft fit into the active editor's
        /// fields.
        /// </summary>
        private void UpdateEditors(object sender, System.EventArgs e)
        {
            if (!dimensionPending)
            {
                return;
            }
            double value = ParseDouble(valueText);
            // Rounds to five decimals, so 12.3456789 becomes 12.34568, then turns it back into
            // text in the current culture, as ReadSelectedDimension did.
            value = RoundValue(value, 5);
            valueText = value.ToString();
            // Cleared before the branch, so in mode 6, which has no case, the pending data is
            // dropped without being shown.
            dimensionPending = false;
            // For the fit and hole editors, the fields written here are the same ones
            // ApplyTolerance reads back as value, fit, upper and lower.
            if (editorMode == 1)
            {
                SetFitEditorValue(fitEditor, valueText);
                SetFitEditorLabel(fitEditor, maxText);
                SetFitEditorCaption(fitEditor, minText);
                SetFitEditorDescription(fitEditor, shaftFit);
            }
            else if (editorMode == 2)
            {
                SetNoteEditorText(noteEditor, valueText);
                SetNoteEditorTitle(noteEditor, maxText);
                SetNoteEditorBody(noteEditor, minText);
                SetNoteEditorFooter(noteEditor, shaftFit);
            }
            else if (editorMode == 3)
            {
                SetHoleEditorText(holeEditor, valueText);
                SetHoleEditorLabel(holeEditor, maxText);
                SetHoleEditorCaption(holeEditor, minText);
                SetHoleEditorDescription(holeEditor, shaftFit);
            }
            else if (editorMode == 4)
            {
                SetShaftEditorText(shaftEditor, valueText);
                SetShaftEditorLabel(shaftEditor, maxText);
                SetShaftEditorCaption(shaftEditor, minText);
                SetShaftEditorDescription(shaftEditor, shaftFit);
            }
            else if (editorMode == 5)
            {
                // The tolerance panel gets only the nominal value, not the limits or the fit.
                SetTolerancePanelText(tolerancePanel, valueText);
            }
        }

        /// <summary>
        /// Writes the active editor's fit and limits onto the cached dimension. It chooses the
        /// SolidWorks tolerance type from IsSettingEnabled and ShowTolerance, sets the limits when
        /// tolerance is shown, and redraws.
        /// </summary>
        private void ApplyTolerance(object sender, System.EventArgs e)
        {
            // Nothing is applied until a dimension has been read, because the tolerance object
            // comes from that dimension.
            if (dimension == null)
            {
                return;
            }
            SolidWorks.Interop.sldworks.DimensionTolerance tolerance = ((IDimension)dimension).Tolerance;
            string fit = "";
            string maxValue = "";
            string minValue = "";
            // Modes 5 and 6 have no branch, so fit, maxValue and minValue stay empty strings in
            // those modes.
            if (editorMode == 1)
            {
                fit = (string)GetFitEditorValue(fitEditor);
                maxValue = (string)GetFitEditorLabel(fitEditor);
                minValue = (string)GetFitEditorCaption(fitEditor);
            }
            else if (editorMode == 2)
            {
                fit = (string)GetNoteEditorValue(noteEditor);
                maxValue = (string)GetNoteEditorLabel(noteEditor);
                minValue = (string)GetNoteEditorCaption(noteEditor);
            }
            else if (editorMode == 3)
            {
                fit = (string)GetHoleEditorLabel(holeEditor);
                maxValue = (string)GetHoleEditorCaption(holeEditor);
                minValue = (string)GetHoleEditorDescription(holeEditor);
            }
            else if (editorMode == 4)
            {
                fit = (string)GetShaftEditorLabel(shaftEditor);
                maxValue = (string)GetShaftEditorCaption(shaftEditor);
                minValue = (string)GetShaftEditorDescription(shaftEditor);
            }
            // Stops early when there is no fit text and both limits equal the same resource
            // string, so nothing on the dimension changes in that case.
            if (GetStringLength(fit) == 0 && AreStringsEqual(maxValue, GetResourceObject(8932)) && AreStringsEqual(minValue, GetResourceObject(8932)))
            {
                return;
            }
            k7V7Z4SYkQ266fhbaYD.DisplayState state = (k7V7Z4SYkQ266fhbaYD.DisplayState)displayState;
            // When the setting is on, the fit is written as the shaft fit with an empty hole fit
            // and display style 3. The hole and shaft editors then replace both with the
            // fitSelector pair and SelectedFitStyle.
            if (IsSettingEnabled())
            {
                tolerance.SetFitValues("", fit);
                tolerance.FitDisplayStyle = 3;
                if (editorMode == 3 || editorMode == 4)
                {
                    if (GetControlTag(fitSelector) != null)
                    {
                        string[] fitValues = (string[])GetControlTag(fitSelector);
                        // Element 0 goes in as the hole fit and element 1 as the shaft fit; a Tag
                        // array with fewer than two entries throws here.
                        tolerance.SetFitValues(fitValues[0], fitValues[1]);
                    }
                    tolerance.FitDisplayStyle = SelectedFitStyle;
                }
                // With the setting on, ShowTolerance chooses fit-with-tolerance over a plain
                // metric fit; with it off, ShowTolerance chooses bilateral over no tolerance.
                if (state.ShowTolerance)
                {
                    tolerance.Type = (int)swTolType_e.swTolFITWITHTOL;
                }
                else
                {
                    tolerance.Type = (int)swTolType_e.swTolMETRIC;
                }
            }
            else if (state.ShowTolerance)
            {
                tolerance.Type = (int)swTolType_e.swTolBILAT;
            }
            else
            {
                tolerance.Type = (int)swTolType_e.swTolNONE;
            }
            // Limits are written only when tolerance is shown; otherwise the type change alone is
            // applied.
            if (state.ShowTolerance)
            {
                double upper = ParseDouble(maxValue);
                double lower = ParseDouble(minValue);
                // Reverses the factor of 1000 from ReadSelectedDimension, so an editor entry of
                // 0.05 is stored as 0.00005. ParseDouble throws a FormatException on text that is
                // not a number.
                upper /= 1000.0;
                lower /= 1000.0;
                tolerance.ShowParenthesis = state.ShowParentheses;
                // SetValues takes the lower limit first and the upper limit second.
                tolerance.SetValues(lower, upper);
                int precision = -1;
                // Precision is set only when a display dimension was captured. The first two
                // precisions are -1, and both tolerance precisions use
                // UnitFormatter.DefaultPrecision.
                if (displayDimension != null)
                {
                    ((SolidWorks.Interop.sldworks.IDisplayDimension)displayDimension).SetPrecision2(precision, precision, E3i4VnXZPgIr0I1frrP.UnitFormatter.DefaultPrecision, E3i4VnXZPgIr0I1frrP.UnitFormatter.DefaultPrecision);
                }
            }
            // Redraws the model so the new tolerance shows at once.
            RedrawGraphics(modelDoc);
            // A call from an event has a non-null sender and runs a second pass with a null
            // sender. That inner pass does not recurse again, so each event applies the tolerance
            // exactly twice.
            if (sender != null)
            {
                ApplyTolerance(null, null);
            }
        }

        /// <summary>
        /// Disposes the designer components only on an explicit dispose, then always lets the base
        /// Form release its handle.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                DisposeObject(components);
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Static so that the instance field initializers above can call it; returns whatever
        /// ResourceLookup.Lookup gives for the id.
        /// </summary>
        internal static object GetResourceObject(int c)
        {
            return JJDs8HQOKs7Jt3Ze4lG.ResourceLookup.Lookup(c);
        }

        /// <summary>
        /// This and the next three wrappers cast to Control and return its Width or Height; a
        /// non-Control argument throws InvalidCastException.
        /// </summary>
        internal static int GetPanelWidth(object c)
        {
            return ((Control)c).Width;
        }

        internal static int GetControlWidth(object c)
        {
            return ((Control)c).Width;
        }

        internal static int GetPanelHeight(object c)
        {
            return ((Control)c).Height;
        }

        internal static int GetControlHeight(object c)
        {
            return ((Control)c).Height;
        }

        /// <summary>
        /// Returns the application settings singleton; GetLastWindowSetting and
        /// SetLastWindowSetting read and write its GC_lastWindow value.
        /// </summary>
        internal static object GetSettingsDefault()
        {
            return swtoolbar.Properties.Settings.Default;
        }

        internal static int GetLastWindowSetting(object c)
        {
            return ((swtoolbar.Properties.Settings)c).GC_lastWindow;
        }

        /// <summary>
        /// Sets TopMost on the given form; MainForm_Load passes the KeepOnTop flag from
        /// displayState.
        /// </summary>
        internal static void SetFormTopMost(object c, bool d)
        {
            ((Form)c).TopMost = d;
        }

        /// <summary>
        /// Forwards a numeric code and a context object to Workspace2.LogCodeWithMessage;
        /// MainForm_Load passes 12 and logContext.
        /// </summary>
        internal static void ReportValue(int c, object d)
        {
            Toolkit.Reporting.Workspace2.LogCodeWithMessage(c, d);
        }

        internal static object GetParentForm(object c)
        {
            return ((Control)c).FindForm();
        }

        /// <summary>
        /// Delegates to ShellHelper.SetEnabled with the control and the flag unchanged.
        /// </summary>
        internal static void SetControlEnabled(object c, bool d)
        {
            AppHelpers.ShellHelper.SetEnabled(c, d);
        }

        /// <summary>
        /// Both SolidWorks helpers ask SolidWorksSessionManager whether a session exists or for its
        /// application object.
        /// </summary>
        internal static bool IsSolidWorksConnected()
        {
            return BinderServices.SolidWorksSessionManager.HasActiveSession();
        }

        internal static object GetSolidWorksApp()
        {
            return BinderServices.SolidWorksSessionManager.GetApplication();
        }

        /// <summary>
        /// Attaches or detaches a delegate through ComAwareEventInfo, which works for events on COM
        /// objects; the handler must be a Delegate or the cast throws.
        /// </summary>
        internal static void AddComEventHandler(object c, object d, object e)
        {
            ((System.Runtime.InteropServices.ComAwareEventInfo)c).AddEventHandler(d, (Delegate)e);
        }

        internal static void RemoveComEventHandler(object c, object d, object e)
        {
            ((System.Runtime.InteropServices.ComAwareEventInfo)c).RemoveEventHandler(d, (Delegate)e);
        }

        internal static object GetExceptionMessage(object c)
        {
            return ((Exception)c).Message;
        }

        /// <summary>
        /// Passes the object to ErrorLogger.Release.
        /// </summary>
        internal static void ReleaseObject(object c)
        {
            HyPZO5YnX9sPyJCEKye.ErrorLogger.Release(c);
        }

        internal static void DisposeComponent(object c)
        {
            ((System.ComponentModel.Component)c).Dispose();
        }

        internal static void CloseForm(object c)
        {
            ((Form)c).Close();
        }

        /// <summary>
        /// Changes only the in-memory setting; SaveSettings must be called afterwards to keep it.
        /// </summary>
        internal static void SetLastWindowSetting(object c, int value)
        {
            ((swtoolbar.Properties.Settings)c).GC_lastWindow = value;
        }

        /// <summary>
        /// Persists all pending settings changes through SettingsBase.Save.
        /// </summary>
        internal static void SaveSettings(object c)
        {
            ((System.Configuration.SettingsBase)c).Save();
        }

        /// <summary>
        /// Calls IModelDoc2.GetType, the document-type query of the SolidWorks interface, and
        /// returns its int result.
        /// </summary>
        internal static int GetDocumentType(object c)
        {
            return ((IModelDoc2)c).GetType();
        }

        /// <summary>
        /// Returns the dimension's Value as the API reports it, with no scaling; only the tolerance
        /// limits are multiplied by 1000.
        /// </summary>
        internal static double GetDimensionValue(object c)
        {
            return ((IDimension)c).Value;
        }

        /// <summary>
        /// Read as raw tolerance limits; ReadSelectedDimension does the scaling to display units.
        /// </summary>
        internal static double GetToleranceMax(object c)
        {
            return ((IDimensionTolerance)c).GetMaxValue();
        }

        internal static double GetToleranceMin(object c)
        {
            return ((IDimensionTolerance)c).GetMinValue();
        }

        /// <summary>
        /// Runs the fit editor's OnHeartbeat handler once with a null sender and null event args,
        /// as its load step.
        /// </summary>
        internal static void InvokeFitEditorHandler(object c, object d, object e)
        {
            ((ColorLabelDemo.MainForm)c).OnHeartbeat(d, (EventArgs)e);
        }

        internal static object GetFitEditorTag(object c)
        {
            return ((ColorLabelDemo.MainForm)c).CodeText;
        }

        /// <summary>
        /// Casts to string before reading Length, so a null value throws a NullReferenceException
        /// rather than returning 0.
        /// </summary>
        internal static int GetStringLength(object c)
        {
            return ((string)c).Length;
        }

        /// <summary>
        /// Sets the fit editor's main value through SetCode; GetFitEditorTag reads it back through
        /// CodeText.
        /// </summary>
        internal static void SetFitEditorValue(object c, object d)
        {
            ((ColorLabelDemo.MainForm)c).SetCode((string)d);
        }

        /// <summary>
        /// Builds a fully opaque color from red, green and blue; values outside 0 to 255 throw
        /// ArgumentException.
        /// </summary>
        internal static Color MakeColor(int c, int d, int e)
        {
            return Color.FromArgb(c, d, e);
        }

        /// <summary>
        /// Works for any ToolStripItem; every toolbar button color change goes through here.
        /// </summary>
        internal static void SetItemBackColor(object c, Color d)
        {
            ((System.Windows.Forms.ToolStripItem)c).BackColor = d;
        }

        internal static void InvokeNoteEditorHandler(object c, object d, object e)
        {
            ((App.Reporting.ReportForm)c).HandleFormLoad(d, (EventArgs)e);
        }

        internal static object GetNoteEditorText(object c)
        {
            return ((App.Reporting.ReportForm)c).DetailText();
        }

        internal static void SetNoteEditorText(object c, object d)
        {
            ((App.Reporting.ReportForm)c).SetDetailText((string)d);
        }

        internal static void InvokeHoleEditorHandler(object c, object d, object e)
        {
            ((ConfigEditor.MainForm)c).HandleLoad(d, (EventArgs)e);
        }

        internal static object GetHoleEditorValue(object c)
        {
            return ((ConfigEditor.MainForm)c).TitleText;
        }

        internal static void SetHoleEditorText(object c, object d)
        {
            ((ConfigEditor.MainForm)c).SetTitle((string)d);
        }

        internal static void InvokeShaftEditorHandler(object c, object d, object e)
        {
            ((enIZpIaMSGl6GUyHPw5.ShaftEditor)c).HandleLoad(d, (EventArgs)e);
        }

        internal static object GetShaftEditorValue(object c)
        {
            return ((enIZpIaMSGl6GUyHPw5.ShaftEditor)c).GetValue();
        }

        internal static void SetShaftEditorText(object c, object d)
        {
            ((enIZpIaMSGl6GUyHPw5.ShaftEditor)c).SetValue((string)d);
        }

        internal static void InvokeTolerancePanelHandler(object c, object d, object e)
        {
            ((SettingsViewer.MainForm)c).ShowSettingValue(d, (EventArgs)e);
        }

        internal static object GetTolerancePanelValue(object c)
        {
            return ((SettingsViewer.MainForm)c).SettingsKey;
        }

        internal static void SetTolerancePanelText(object c, object d)
        {
            ((SettingsViewer.MainForm)c).SettingsKey = (string)d;
        }

        /// <summary>
        /// Returns the live Controls collection, so ClearControls and AddControl act directly on
        /// the panel's children.
        /// </summary>
        internal static object GetControlCollection(object c)
        {
            return ((Control)c).Controls;
        }

        /// <summary>
        /// Removes every child from the collection without disposing them.
        /// </summary>
        internal static void ClearControls(object c)
        {
            ((Control.ControlCollection)c).Clear();
        }

        internal static void AddControl(object c, object d)
        {
            ((Control.ControlCollection)c).Add((Control)d);
        }

        internal static void SetControlLocation(object c, System.Drawing.Point d)
        {
            ((Control)c).Location = d;
        }

        internal static void SetFormSize(object c, System.Drawing.Size d)
        {
            ((Form)c).Size = d;
        }

        internal static double ParseDouble(object c)
        {
            return Convert.ToDouble((string)c);
        }

        /// <summary>
        /// Math.Round with its default to-even midpoint rule, so 0.000005 at five digits becomes
        /// 0.00000 and 0.000015 becomes 0.00002.
        /// </summary>
        internal static double RoundValue(double c, int d)
        {
            return Math.Round(c, d);
        }

        /// <summary>
        /// The fit editor's ValueText receives the upper limit, and GetFitEditorLabel reads it back
        /// as the upper limit.
        /// </summary>
        internal static void SetFitEditorLabel(object c, object d)
        {
            ((ColorLabelDemo.MainForm)c).ValueText = (string)d;
        }

        internal static void SetFitEditorCaption(object c, object d)
        {
            ((ColorLabelDemo.MainForm)c).ResultText = (string)d;
        }

        /// <summary>
        /// TitleText receives the shaft fit, and GetFitEditorValue reads the same property back as
        /// the fit string.
        /// </summary>
        internal static void SetFitEditorDescription(object c, object d)
        {
            ((ColorLabelDemo.MainForm)c).TitleText = (string)d;
        }

        internal static void SetNoteEditorTitle(object c, object d)
        {
            ((App.Reporting.ReportForm)c).SetTitle((string)d);
        }

        internal static void SetNoteEditorBody(object c, object d)
        {
            ((App.Reporting.ReportForm)c).SetBody((string)d);
        }

        internal static void SetNoteEditorFooter(object c, object d)
        {
            ((App.Reporting.ReportForm)c).SetFooter((string)d);
        }

        /// <summary>
        /// The hole editor's LabelText and CaptionText carry the upper and lower limits;
        /// GetHoleEditorCaption and GetHoleEditorDescription read them back.
        /// </summary>
        internal static void SetHoleEditorLabel(object c, object d)
        {
            ((ConfigEditor.MainForm)c).LabelText = (string)d;
        }

        internal static void SetHoleEditorCaption(object c, object d)
        {
            ((ConfigEditor.MainForm)c).CaptionText = (string)d;
        }

        /// <summary>
        /// PathText carries the shaft fit, which GetHoleEditorLabel later returns as the fit.
        /// </summary>
        internal static void SetHoleEditorDescription(object c, object d)
        {
            ((ConfigEditor.MainForm)c).PathText = (string)d;
        }

        internal static void SetShaftEditorLabel(object c, object d)
        {
            ((enIZpIaMSGl6GUyHPw5.ShaftEditor)c).SetLabel((string)d);
        }

        internal static void SetShaftEditorCaption(object c, object d)
        {
            ((enIZpIaMSGl6GUyHPw5.ShaftEditor)c).SetCaption((string)d);
        }

        internal static void SetShaftEditorDescription(object c, object d)
        {
            ((enIZpIaMSGl6GUyHPw5.ShaftEditor)c).SetDescription((string)d);
        }

        /// <summary>
        /// Returns TitleText, the fit text that SetFitEditorDescription wrote.
        /// </summary>
        internal static object GetFitEditorValue(object c)
        {
            return ((ColorLabelDemo.MainForm)c).TitleText;
        }

        internal static object GetFitEditorLabel(object c)
        {
            return ((ColorLabelDemo.MainForm)c).ValueText;
        }

        internal static object GetFitEditorCaption(object c)
        {
            return ((ColorLabelDemo.MainForm)c).ResultText;
        }

        internal static object GetNoteEditorValue(object c)
        {
            return ((App.Reporting.ReportForm)c).StatusText();
        }

        internal static object GetNoteEditorLabel(object c)
        {
            return ((App.Reporting.ReportForm)c).SummaryText();
        }

        internal static object GetNoteEditorCaption(object c)
        {
            return ((App.Reporting.ReportForm)c).FooterText();
        }

        /// <summary>
        /// Returns PathText, the fit text that SetHoleEditorDescription wrote.
        /// </summary>
        internal static object GetHoleEditorLabel(object c)
        {
            return ((ConfigEditor.MainForm)c).PathText;
        }

        internal static object GetHoleEditorCaption(object c)
        {
            return ((ConfigEditor.MainForm)c).LabelText;
        }

        internal static object GetHoleEditorDescription(object c)
        {
            return ((ConfigEditor.MainForm)c).CaptionText;
        }

        /// <summary>
        /// Each shaft getter casts to enIZpIaMSGl6GUyHPw5.ShaftEditor and returns one of its values
        /// for ApplyTolerance to cast to string.
        /// </summary>
        internal static object GetShaftEditorLabel(object c)
        {
            return ((enIZpIaMSGl6GUyHPw5.ShaftEditor)c).GetLabel();
        }

        internal static object GetShaftEditorCaption(object c)
        {
            return ((enIZpIaMSGl6GUyHPw5.ShaftEditor)c).GetCaption();
        }

        internal static object GetShaftEditorDescription(object c)
        {
            return ((enIZpIaMSGl6GUyHPw5.ShaftEditor)c).GetDescription();
        }

        /// <summary>
        /// Ordinal string equality after casting; two nulls compare equal, and a null never equals
        /// an empty string.
        /// </summary>
        internal static bool AreStringsEqual(object c, object d)
        {
            return (string)c == (string)d;
        }

        /// <summary>
        /// The SettingsStore2 result decides whether ApplyTolerance writes fit values or only plain
        /// tolerance types.
        /// </summary>
        internal static bool IsSettingEnabled()
        {
            return LQiI466uMVHIIn6T8Mh.SettingsStore2.IsEnabled();
        }

        /// <summary>
        /// Returns the Tag unchanged; ApplyTolerance tests it for null before casting it to a
        /// string array.
        /// </summary>
        internal static object GetControlTag(object c)
        {
            return ((Control)c).Tag;
        }

        /// <summary>
        /// Calls GraphicsRedraw2 on the document; modelDoc must be an IModelDoc2 or the cast
        /// throws.
        /// </summary>
        internal static void RedrawGraphics(object c)
        {
            ((IModelDoc2)c).GraphicsRedraw2();
        }

        /// <summary>
        /// Disposes any IDisposable; Dispose uses it for the components container.
        /// </summary>
        internal static void DisposeObject(object c)
        {
            ((IDisposable)c).Dispose();
        }

        /// <summary>
        /// This and SuspendPanelLayout do the same thing; each must be matched by a later
        /// ResumeLayout so the suspended layout runs.
        /// </summary>
        internal static void SuspendControlLayout(object c)
        {
            ((Control)c).SuspendLayout();
        }

        internal static void SuspendPanelLayout(object c)
        {
            ((Control)c).SuspendLayout();
        }

        /// <summary>
        /// The ToolStrip setters apply a color or grip margin to the whole strip, not to single
        /// items.
        /// </summary>
        internal static void SetToolStripBackColor(object c, Color d)
        {
            ((ToolStrip)c).BackColor = d;
        }

        internal static void SetToolStripGripMargin(object c, Padding d)
        {
            ((ToolStrip)c).GripMargin = d;
        }

        internal static object GetToolStripItems(object c)
        {
            return ((ToolStrip)c).Items;
        }

        /// <summary>
        /// Adds the items in array order, so the order of the array is the order of the toolbar
        /// buttons.
        /// </summary>
        internal static void AddToolStripItems(object c, object d)
        {
            ((ToolStripItemCollection)c).AddRange((System.Windows.Forms.ToolStripItem[])d);
        }

        internal static void SetControlName(object c, object d)
        {
            ((Control)c).Name = (string)d;
        }

        internal static void SetControlPadding(object c, Padding d)
        {
            ((Control)c).Padding = d;
        }

        internal static void SetControlSize(object c, System.Drawing.Size d)
        {
            ((Control)c).Size = d;
        }

        internal static void SetControlTabIndex(object c, int d)
        {
            ((Control)c).TabIndex = d;
        }

        internal static void SetControlText(object c, object d)
        {
            ((Control)c).Text = (string)d;
        }

        internal static void SetToolStripItemAutoToolTip(object c, bool d)
        {
            ((System.Windows.Forms.ToolStripItem)c).AutoToolTip = d;
        }

        /// <summary>
        /// Looks up a named resource; ResourceManager returns null when no resource has that name.
        /// </summary>
        internal static object GetResourceValue(object c, object d)
        {
            return ((System.Resources.ResourceManager)c).GetObject((string)d);
        }

        internal static void SetToolStripItemImage(object c, object d)
        {
            ((System.Windows.Forms.ToolStripItem)c).Image = (System.Drawing.Image)d;
        }

        internal static void SetToolStripItemName(object c, object d)
        {
            ((System.Windows.Forms.ToolStripItem)c).Name = (string)d;
        }

        internal static void SetToolStripItemSize(object c, System.Drawing.Size d)
        {
            ((System.Windows.Forms.ToolStripItem)c).Size = d;
        }

        internal static void SetToolStripItemText(object c, object d)
        {
            ((System.Windows.Forms.ToolStripItem)c).Text = (string)d;
        }

        internal static void SetToolStripItemToolTip(object c, object d)
        {
            ((System.Windows.Forms.ToolStripItem)c).ToolTipText = (string)d;
        }

        /// <summary>
        /// Adds a handler without removing earlier ones, so registering the same handler twice
        /// makes it run twice per click.
        /// </summary>
        internal static void AddToolStripItemClick(object c, object d)
        {
            ((System.Windows.Forms.ToolStripItem)c).Click += (EventHandler)d;
        }

        /// <summary>
        /// Both image getters return resources from the application's Resources class.
        /// </summary>
        internal static object GetPrimaryImage()
        {
            return swtoolbar.Properties.Resources.PrimaryImage;
        }

        internal static object GetSecondaryImage()
        {
            return swtoolbar.Properties.Resources.SecondaryImage;
        }

        internal static void SetControlDock(object c, System.Windows.Forms.DockStyle d)
        {
            ((Control)c).Dock = d;
        }

        internal static void SetControlBackColor(object c, Color d)
        {
            ((Control)c).BackColor = d;
        }

        internal static void SetButtonFlatStyle(object c, FlatStyle d)
        {
            ((ButtonBase)c).FlatStyle = d;
        }

        internal static void SetControlFont(object c, object d)
        {
            ((Control)c).Font = (Font)d;
        }

        internal static void SetButtonImageAlign(object c, System.Drawing.ContentAlignment d)
        {
            ((ButtonBase)c).ImageAlign = d;
        }

        internal static void SetButtonVisualStyle(object c, bool d)
        {
            ((ButtonBase)c).UseVisualStyleBackColor = d;
        }

        /// <summary>
        /// Same additive subscription as AddToolStripItemClick, but for a Control.
        /// </summary>
        internal static void AddControlClick(object c, object d)
        {
            ((Control)c).Click += (EventHandler)d;
        }

        /// <summary>
        /// Enabling a Windows Forms timer starts its Tick events on the UI thread at the set
        /// interval in milliseconds.
        /// </summary>
        internal static void SetTimerEnabled(object c, bool d)
        {
            ((System.Windows.Forms.Timer)c).Enabled = d;
        }

        internal static void SetTimerInterval(object c, int d)
        {
            ((System.Windows.Forms.Timer)c).Interval = d;
        }

        internal static void AddTimerTick(object c, object d)
        {
            ((System.Windows.Forms.Timer)c).Tick += (EventHandler)d;
        }

        /// <summary>
        /// Scaling size and mode are set on the ContainerControl; the designer sets them before
        /// controls are laid out.
        /// </summary>
        internal static void SetAutoScaleDimensions(object c, System.Drawing.SizeF d)
        {
            ((System.Windows.Forms.ContainerControl)c).AutoScaleDimensions = d;
        }

        internal static void SetAutoScaleMode(object c, AutoScaleMode d)
        {
            ((System.Windows.Forms.ContainerControl)c).AutoScaleMode = d;
        }

        internal static void SetFormClientSize(object c, System.Drawing.Size d)
        {
            ((Form)c).ClientSize = d;
        }

        internal static object GetFormControls(object c)
        {
            return ((Control)c).Controls;
        }

        internal static void SetFormBorderStyle(object c, FormBorderStyle d)
        {
            ((Form)c).FormBorderStyle = d;
        }

        internal static void SetFormMaximizeBox(object c, bool d)
        {
            ((Form)c).MaximizeBox = d;
        }

        internal static void SetPanelName(object c, object d)
        {
            ((Control)c).Name = (string)d;
        }

        internal static void SetFormShowIcon(object c, bool d)
        {
            ((Form)c).ShowIcon = d;
        }

        internal static void SetFormStartPosition(object c, FormStartPosition d)
        {
            ((Form)c).StartPosition = d;
        }

        /// <summary>
        /// The Closing and Load handlers are added with +=, so each runs once per event for every
        /// time it was registered.
        /// </summary>
        internal static void AddFormClosingHandler(object c, object d)
        {
            ((Form)c).FormClosing += (FormClosingEventHandler)d;
        }

        internal static void AddFormLoadHandler(object c, object d)
        {
            ((Form)c).Load += (EventHandler)d;
        }

        /// <summary>
        /// Resuming with true lays out the control at once, which lets any pending size changes
        /// take effect.
        /// </summary>
        internal static void ResumeControlLayout(object c, bool d)
        {
            ((Control)c).ResumeLayout(d);
        }

        /// <summary>
        /// Forces a layout pass immediately; the two Panel variants below do the same on any
        /// Control.
        /// </summary>
        internal static void PerformControlLayout(object c)
        {
            ((Control)c).PerformLayout();
        }

        internal static void ResumePanelLayout(object c, bool d)
        {
            ((Control)c).ResumeLayout(d);
        }

        internal static void PerformPanelLayout(object c)
        {
            ((Control)c).PerformLayout();
        }
        #endregion
    }
}
