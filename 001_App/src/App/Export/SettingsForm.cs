/*
 * A Windows Forms settings dialog. Its constructor captures stored option flags and toolbar
 * values, then restores a fixed set of eleven controls through SettingsManager under one section
 * key, and it hands the same controls and key back to SettingsManager when the form closes. A tree
 * editor popup is created on first click and then reused as the drop-down for the selection
 * control. WriteLinkedProperty builds a property expression from the document's file name and
 * writes it to a feature or a document through CustomPropertyReader. Most of the other members are
 * static one-line wrappers that cast an object argument to a concrete type and forward one call,
 * so passing the wrong type raises InvalidCastException inside the wrapper.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using App.Config2;
using App.CustomProperties;
using AppStorage;
using Bootstrap2;
using ComboHistory;
using DiagnosticsLogging;
using DrawingDocs;
using EmbeddedResources;
using LinkLauncher;
using SettingsPersistence;
using SheetMetalTools;
using SolidWorks.Interop.sldworks;
using SolidWorksDocumentTasks;
using SolidWorksFeatures;
using TemplateEngine;
using TextFormatting;
using TreeViewEditor;

namespace App.Export
{
    internal partial class SettingsForm : Form
    {
        /// <summary>
        /// Caption strings. Like most fields here they are typed object. The constructor fills them
        /// by numeric id from the string table and nothing else in this class assigns them.
        /// </summary>
        private object caption01;
        private object caption02;
        private object caption03;
        private object caption04;
        private object caption05;
        private object caption06;
        private object caption07;
        private object caption08;
        private object caption09;
        private object caption10;
        private object caption11;
        private object caption12;
        private object caption13;
        private object caption14;
        private object caption15;
        private object caption16;
        private object caption17;
        private object caption18;
        private object caption19;
        private object caption20;
        private object caption21;
        private object caption22;
        private object caption23;
        private object caption24;
        /// <summary>
        /// Component container. Dispose releases it only when disposing is true and it is non-null.
        /// </summary>
        private object components;
        /// <summary>
        /// The control whose click opens the tree editor popup below it. It is enabled only while
        /// selectionRadioButton is checked, and it sits at index 3 of SavedControls.
        /// </summary>
        private object selectionControl;
        /// <summary>
        /// Sits at index 0 of SavedControls. Its CheckedChanged handler returns early while
        /// isLoading is true.
        /// </summary>
        private object showInfoCheckBox;
        private object control01;
        private object control02;
        private object control03;
        private object control04;
        private object control05;
        private object control06;
        private object control07;
        private object control08;
        /// <summary>
        /// Enabled only while secondaryRadioButton is checked; it sits at index 4 of SavedControls.
        /// </summary>
        private object secondaryControl;
        /// <summary>
        /// The two radio buttons occupy indexes 2 and 1 of SavedControls. Either one raises
        /// SourceRadioButton_CheckedChanged, which re-evaluates both.
        /// </summary>
        private object secondaryRadioButton;
        private object selectionRadioButton;
        /// <summary>
        /// Follows optionsCheckBox's checked state but is not part of SavedControls.
        /// </summary>
        private object dependentControl4;
        /// <summary>
        /// The three saved controls occupy indexes 6, 10 and 9 of SavedControls, in the order
        /// savedControl1, savedControl3, savedControl2.
        /// </summary>
        private object savedControl1;
        private object control09;
        private object savedControl3;
        private object control10;
        private object savedControl2;
        private object control11;
        private object control12;
        /// <summary>
        /// Sits at index 5 of SavedControls. Its checked state enables or disables the four
        /// dependent controls.
        /// </summary>
        private object optionsCheckBox;
        /// <summary>
        /// dependentControl2 and dependentControl1 are saved at indexes 8 and 7. dependentControl3,
        /// like dependentControl4, is only toggled and never saved.
        /// </summary>
        private object dependentControl2;
        private object dependentControl1;
        private object dependentControl3;
        private object control13;
        private object control14;
        /// <summary>
        /// Message strings looked up by id in the constructor.
        /// </summary>
        private object message01;
        private object message02;
        private object message03;
        private object message04;
        private object message05;
        private object message06;
        private object message07;
        private object message08;
        private object message09;
        /// <summary>
        /// Set only by the grid constructor, and only after the parameterless constructor has
        /// finished, so it is still null during the initial settings restore.
        /// </summary>
        private object dataGridView;
        /// <summary>
        /// True only for the duration of the CompareValues call in the constructor. Handlers that
        /// check it ignore events raised while saved values are being applied.
        /// </summary>
        private bool isLoading;
        /// <summary>
        /// Key text that pairs with SavedControls when values are restored in the constructor and
        /// handed back in FormClosing.
        /// </summary>
        private object settingsSection;
        /// <summary>
        /// Starts at 1 when the form is constructed.
        /// </summary>
        private int modeIndex;
        private object auxObjectA;
        private object auxObjectB;
        /// <summary>
        /// Eight key strings looked up by consecutive ids in the constructor.
        /// </summary>
        private object fieldKey01;
        private object fieldKey02;
        private object fieldKey03;
        private object fieldKey04;
        private object fieldKey05;
        private object fieldKey06;
        private object fieldKey07;
        private object fieldKey08;
        /// <summary>
        /// Text snapshots of stored flags taken at construction. Each one is the bool's ToString
        /// result, "True" or "False", read with the same reader that fills the matching bool field
        /// below.
        /// </summary>
        private object initialOptionAText;
        private object initialOptionBText;
        private object initialAfterUpdateText;
        /// <summary>
        /// Whatever ReadUserObject returns at construction.
        /// </summary>
        private object userObject;
        private object initialOptionCText;
        /// <summary>
        /// Copies of two UserDataStore fields taken at construction.
        /// </summary>
        private object autoAddAuthorName;
        private object autoAddAuthorValue;
        private object initialOptionDText;
        private object initialOptionEText;
        private object initialStrictModeText;
        private object initialPreviewText;
        /// <summary>
        /// Working copies of the stored flags. optionH, optionI and optionJ have no matching text
        /// snapshot.
        /// </summary>
        private bool optionA;
        private bool optionB;
        private bool afterUpdate;
        private bool optionH;
        private bool optionC;
        private bool optionI;
        private bool optionJ;
        private bool optionD;
        private bool optionE;
        private bool strictMode;
        private bool previewEnabled;
        /// <summary>
        /// Values copied from the toolbar form at construction. The scale factor and the startup
        /// value are stored as their ToString text.
        /// </summary>
        private object resourceLabel;
        private object emptyValue;
        private object scaleFactorText;
        private object startupValueText;
        /// <summary>
        /// Fixed integers set in the constructor. layoutValue02 and layoutValue06 are both 20.
        /// </summary>
        private int layoutValue01;
        private int layoutValue02;
        private int layoutValue03;
        private int layoutValue04;
        private int layoutValue05;
        private int layoutValue06;
        private int layoutValue07;
        private int layoutValue08;
        private int layoutValue09;
        private int layoutValue10;
        private int layoutValue11;
        /// <summary>
        /// Stays null until the first click on selectionControl. After that the same editor is
        /// moved, resized and shown again, and FormClosing asks it to save its tree.
        /// </summary>
        private object treeEditorForm;
        /// <summary>
        /// Created once in the constructor.
        /// </summary>
        private object sheetMetalHelper;
        private bool stateFlagA;
        /// <summary>
        /// pendingText and pendingValue start as empty strings rather than null.
        /// </summary>
        private object pendingText;
        private bool stateFlagB;
        private object pendingValue;
        private object pendingObject;
        private Dictionary<string, string> valueMap;
        private List<string> valueList;
        /// <summary>
        /// Set by ApplyAndCloseButton_Click before it calls OkButton_Click, so it is already true
        /// while that handler runs.
        /// </summary>
        private bool applyRequested;
        private bool stateFlagC;
        /// <summary>
        /// Property name passed to both write paths in WriteLinkedProperty. It starts as an empty
        /// string.
        /// </summary>
        private object propertyName;
        /// <summary>
        /// Defaults to true. While true, WriteLinkedProperty discards the expression it was given
        /// and builds one from string-table pieces and the document's file name.
        /// </summary>
        private bool useLinkedExpression;
        /// <summary>
        /// Defaults to false. When true, the document path of WriteLinkedProperty blanks the value
        /// before the expression is built, which selects the shorter three-part expression.
        /// </summary>
        private bool clearDirectValue;

        /// <summary>
        /// Standard Form dispose override that releases the component container along with the
        /// form.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void Dispose(bool disposing)
        {
            // The container is released only on an explicit dispose, not from the finalizer path;
            // the null check keeps the call from throwing when no container exists.
            if (disposing && components != null)
            {
                DisposeObject(components);
            }

            // Runs in every case so Form releases its handle and child controls.
            base.Dispose(disposing);
        }

        /// <summary>
        /// Initialization order matters. Strings and stored values are read first, then the
        /// controls are built, and only then are saved control values restored under the isLoading
        /// guard.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal SettingsForm()
        {
            // Runs before any string lookup or store read.
            ResetSettingsState();
            // Each id is only a key into StringResources.StringTable; the text it maps to comes
            // from that table.
            caption01 = GetLocalizedText(187780);
            caption02 = GetLocalizedText(187872);
            caption03 = GetLocalizedText(187940);
            caption04 = GetLocalizedText(188032);
            caption05 = GetLocalizedText(188084);
            caption06 = GetLocalizedText(188200);
            caption07 = GetLocalizedText(25388);
            caption08 = GetLocalizedText(25360);
            caption09 = GetLocalizedText(188252);
            caption10 = GetLocalizedText(188304);
            caption11 = GetLocalizedText(188372);
            caption12 = GetLocalizedText(188552);
            caption13 = GetLocalizedText(188620);
            caption14 = GetLocalizedText(188712);
            caption15 = GetLocalizedText(188804);
            caption16 = GetLocalizedText(188936);
            caption17 = GetLocalizedText(189068);
            caption18 = GetLocalizedText(189136);
            caption19 = GetLocalizedText(189252);
            caption20 = GetLocalizedText(189368);
            caption21 = GetLocalizedText(189460);
            caption22 = GetLocalizedText(189528);
            caption23 = GetLocalizedText(189580);
            caption24 = GetLocalizedText(189648);
            message01 = GetLocalizedText(89698);
            message02 = GetLocalizedText(164958);
            message03 = GetLocalizedText(189700);
            message04 = GetLocalizedText(189792);
            message05 = GetLocalizedText(189884);
            message06 = GetLocalizedText(189936);
            message07 = GetLocalizedText(189988);
            message08 = GetLocalizedText(190168);
            message09 = GetLocalizedText(190556);
            // Same lookup as the captions. This text is the section key used with SavedControls.
            settingsSection = GetLocalizedText(190608);
            modeIndex = 1;
            fieldKey01 = GetLocalizedText(23522);
            fieldKey02 = GetLocalizedText(23536);
            fieldKey03 = GetLocalizedText(23550);
            fieldKey04 = GetLocalizedText(23564);
            fieldKey05 = GetLocalizedText(23578);
            fieldKey06 = GetLocalizedText(23592);
            fieldKey07 = GetLocalizedText(23606);
            fieldKey08 = GetLocalizedText(23620);
            // Each flag reader is called twice, once here for the text snapshot and again below
            // for the bool copy.
            initialOptionAText = ReadBoolOptionA().ToString();
            initialOptionBText = ReadBoolOptionB().ToString();
            initialAfterUpdateText = ReadAfterUpdateFlag().ToString();
            userObject = ReadUserObject();
            initialOptionCText = ReadBoolOptionC().ToString();
            autoAddAuthorName = ReadAutoAddAuthorName();
            autoAddAuthorValue = ReadAutoAddAuthorValue();
            initialOptionDText = ReadBoolOptionD().ToString();
            initialOptionEText = ReadBoolOptionE().ToString();
            initialStrictModeText = ReadBoolOptionF().ToString();
            initialPreviewText = ReadBoolOptionG().ToString();
            optionA = ReadBoolOptionA();
            optionB = ReadBoolOptionB();
            afterUpdate = ReadAfterUpdateFlag();
            optionH = ReadBoolOptionH();
            optionC = ReadBoolOptionC();
            optionI = ReadBoolOptionI();
            optionJ = ReadBoolOptionJ();
            optionD = ReadBoolOptionD();
            optionE = ReadBoolOptionE();
            strictMode = ReadBoolOptionF();
            previewEnabled = ReadBoolOptionG();
            // These reads go through the static SwToolbarApp.ToolbarForm, which must be set before
            // this form is constructed or the property access throws NullReferenceException.
            resourceLabel = SwToolbarApp.ToolbarForm.ResourceLabel;
            emptyValue = SwToolbarApp.ToolbarForm.EmptyValue;
            scaleFactorText = SwToolbarApp.ToolbarForm.ScaleFactor.ToString();
            startupValueText = GetIntSetting().ToString();
            // Plain constants; no other member shown here reads them.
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
            sheetMetalHelper = new SheetMetalHelper();
            pendingText = "";
            pendingValue = "";
            propertyName = "";
            // The linked-expression path is the default for WriteLinkedProperty.
            useLinkedExpression = true;
            // Builds the controls. It must run before PrepareControls and before SavedControls is
            // read, because that property casts the control fields to Control.
            RunInitializeComponent(this);
            PrepareControls();
            // The guard covers only the restore call, so CheckedChanged events it triggers do not
            // act as user input. It is cleared straight afterwards so later clicks are handled
            // normally.
            isLoading = true;
            // The returned index is not used. Only the effect of restoring the saved controls
            // matters here.
            CompareValues(SavedControls, settingsSection);
            isLoading = false;
        }

        /// <summary>
        /// Chains to the parameterless constructor first, so the grid is stored only after controls
        /// are built and settings restored.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal SettingsForm(ref DataGridView grid)
            : this()
        {
            dataGridView = grid;
        }

        /// <summary>
        /// On close, the saved controls go back to SettingsManager first, then the popup editor
        /// saves its tree.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SettingsForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Uses the same eleven controls and the same key as the constructor, so values map
            // back to the same entries.
            ReportError(SavedControls, settingsSection);

            // A failure while saving the editor's tree is swallowed so that closing the form is
            // never blocked.
            try
            {
                if (treeEditorForm != null)
                {
                    DisposePreview(treeEditorForm);
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Builds a new array on every read. Restore and save both read this property, so they
        /// always see the same eleven controls in the same order. The order must not change, or
        /// values would be applied to different controls.
        /// </summary>
        private Control[] SavedControls
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                Control[] controls = new Control[11];
                controls[0] = (Control)showInfoCheckBox;
                controls[1] = (Control)selectionRadioButton;
                controls[2] = (Control)secondaryRadioButton;
                controls[3] = (Control)selectionControl;
                controls[4] = (Control)secondaryControl;
                controls[5] = (Control)optionsCheckBox;
                controls[6] = (Control)savedControl1;
                controls[7] = (Control)dependentControl1;
                controls[8] = (Control)dependentControl2;
                controls[9] = (Control)savedControl2;
                controls[10] = (Control)savedControl3;
                return controls;
            }
        }

        /// <summary>
        /// Turns the selection control into the anchor for a borderless tree editor popup. The
        /// popup sits directly under the control, matches its width, preselects the current text
        /// and is kept within the screen height.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SelectionControl_Click(object sender, EventArgs e)
        {
            try
            {
                Control control = (Control)selectionControl;

                // Exact type comparison, so a subclass of ComboBox does not match.
                if (AreTypesEqual(control.GetType(), typeof(ComboBox)))
                {
                    ComboBox comboBox = (ComboBox)(object)control;
                    // A drop-down height of 1 leaves the combo's own list almost no room, so the
                    // tree editor is what the user sees.
                    SetDropDownHeight(comboBox, 1);
                }

                // The editor is created once and reused on later clicks, which keeps the tree
                // state between openings.
                if (treeEditorForm == null)
                {
                    treeEditorForm = new TreeEditorForm(ref control);
                    SetFormBorderStyle(treeEditorForm, FormBorderStyle.None);
                }

                // The point (0, control height) in client coordinates is the control's bottom-left
                // corner. PointToScreen converts it so the borderless popup can be placed by
                // screen position.
                Point location = PointToScreen2(control, new Point(0, GetControlHeight(control)));
                SetFormLocation(treeEditorForm, location);
                SetControlWidth(treeEditorForm, GetControlWidth(control));
                ShowControl(treeEditorForm);

                string text = (string)GetControlText(control);

                // A culture-sensitive IndexOf looks for one string-table text inside the control
                // text. When it is found and a Tag exists, the Tag is read as a ConfigHolder and
                // its ProtectedSecondary replaces the text used to select a node. A failed cast or
                // read is ignored and the original text is kept.
                if (IndexOfText(text, GetLocalizedText(59540)) != -1 && GetControlTag(control) != null)
                {
                    try
                    {
                        ConfigHolder holder = (ConfigHolder)GetControlTag(control);
                        text = (string)holder.ProtectedSecondary;
                    }
                    catch (Exception)
                    {
                    }
                }

                // Selects the tree node that matches the chosen text.
                SetPreviewTitle(treeEditorForm, text);
                // Only the height of the primary screen's working area is compared against, not
                // its top offset.
                int screenHeight = GetWorkingArea(GetPrimaryScreen()).Height;

                // Worked example: with a working-area height of 1040, a popup top of 800 and a
                // current editor height of 350, 800 + 350 = 1150 exceeds 1040, so the height
                // becomes 240. Otherwise the height is reset to 350. The test uses whatever height
                // the editor has now, which can be a height left over from an earlier opening.
                if (location.Y + GetControlHeight(treeEditorForm) > screenHeight)
                {
                    SetControlHeight(treeEditorForm, screenHeight - location.Y);
                }
                else
                {
                    SetControlHeight(treeEditorForm, 350);
                }
            }
            catch (Exception ex)
            {
                // Any failure in positioning or showing the popup is logged with a string-table
                // prefix plus the exception message rather than thrown.
                LogError(ConcatStrings(GetLocalizedText(190624), GetExceptionMessage(ex)));
            }
        }

        /// <summary>
        /// Runs the same path as the OK button with the apply flag raised, passing null sender and
        /// args.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ApplyAndCloseButton_Click(object sender, EventArgs e)
        {
            applyRequested = true;
            OkButton_Click(null, null);
        }

        /// <summary>
        /// Writes a custom property either to a feature or to the document. When
        /// useLinkedExpression is true, the expression parameter is replaced by one built from
        /// string-table pieces around the configuration name or value and the file name. Returns
        /// whatever the chosen CustomPropertyReader call returns.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool WriteLinkedProperty(ModelDoc2 document, string value, Feature feature, string configurationName, string expression)
        {
            string pathName = document.GetPathName();
            // The file name is everything after the last backslash. Example: a path of
            // C:\parts\bracket.sldprt gives bracket.sldprt. With no backslash, LastIndexOf returns
            // -1, so the start index is 0 and the whole path is kept. A path that ends in a
            // backslash gives an empty name.
            string fileName = (string)SubstringFrom(pathName, LastIndexOfChar(pathName, '\\') + 1);

            // When a feature is given, the document path below is skipped entirely, so
            // clearDirectValue and value have no effect.
            if (feature != null)
            {
                // The configuration name sits between two string-table pieces, then a third piece,
                // the file name and a closing piece are appended, five parts in all.
                if (useLinkedExpression)
                {
                    string[] parts = new string[5];
                    parts[0] = (string)GetLocalizedText(190654);
                    parts[1] = configurationName;
                    parts[2] = (string)GetLocalizedText(59540);
                    parts[3] = fileName;
                    parts[4] = (string)GetLocalizedText(66556);
                    expression = (string)JoinStrings(parts);
                }

                // If useLinkedExpression is false, the caller's expression is passed through
                // unchanged.
                return RunExportCheck(feature, propertyName, expression);
            }

            if (clearDirectValue)
            {
                value = "";
            }

            // An empty value, including one blanked by clearDirectValue, gets a three-part
            // expression with no value part. A non-empty value is wrapped like the configuration
            // name in the feature path.
            if (useLinkedExpression)
            {
                if (GetStringLength(value) <= 0)
                {
                    expression = (string)ConcatThreeStrings(GetLocalizedText(190720), fileName, GetLocalizedText(66556));
                }
                else
                {
                    string[] parts = new string[5];
                    parts[0] = (string)GetLocalizedText(190688);
                    parts[1] = value;
                    parts[2] = (string)GetLocalizedText(59540);
                    parts[3] = fileName;
                    parts[4] = (string)GetLocalizedText(66556);
                    expression = (string)JoinStrings(parts);
                }
            }

            // Writes to the document's own custom properties.
            return ValidateExport(document, value, propertyName, expression);
        }

        /// <summary>
        /// When the box becomes checked outside loading, a new ResourceLoader's text is passed to
        /// DiagnosticLogger.ReportNoStack. Unchecking does nothing.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ShowInfoCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            if (isLoading)
            {
                return;
            }

            if (IsCheckBoxChecked(showInfoCheckBox))
            {
                ResourceLoader loader = new ResourceLoader();
                ReleaseObject(loader.ResourceText);
            }
        }

        /// <summary>
        /// Shared by both radio buttons. Each control's enabled state simply mirrors its own radio
        /// button, so both are updated whichever button raised the event.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SourceRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            SetControlEnabled(selectionControl, IsRadioChecked(selectionRadioButton));
            SetControlEnabled(secondaryControl, IsRadioChecked(secondaryRadioButton));
        }

        /// <summary>
        /// Passes true to SetAllOptions; the link below passes false.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SelectAllLink_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            SetAllOptions(true);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SelectNoneLink_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            SetAllOptions(false);
        }

        /// <summary>
        /// The four dependent controls always follow the check box together, whatever their
        /// previous state.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OptionsCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            bool enabled = IsCheckBoxChecked(optionsCheckBox);
            SetControlEnabled(dependentControl3, enabled);
            SetControlEnabled(dependentControl1, enabled);
            SetControlEnabled(dependentControl2, enabled);
            SetControlEnabled(dependentControl4, enabled);
        }

        /// <summary>
        /// Each click creates and shows a new non-modal MainForm instance.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OpenMainLink_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            MainForm form = new MainForm();
            ShowControl(form);
        }

        /// <summary>
        /// Runs once per application domain, before the first instance or static member of this
        /// class is used.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        static SettingsForm()
        {
            // Makes sure embedded resources are initialized before any string-table lookup made by
            // the constructor.
            InitializeStatics();
        }

        /// <summary>
        /// Called from Dispose. The argument must implement IDisposable or the cast throws.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void DisposeObject(object value)
        {
            ((IDisposable)value).Dispose();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SuspendControlLayout(object control)
        {
            ((Control)control).SuspendLayout();
        }

        /// <summary>
        /// Identical to SuspendControlLayout.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SuspendControl(object control)
        {
            ((Control)control).SuspendLayout();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlAnchor(object control, AnchorStyles anchor)
        {
            ((Control)control).Anchor = anchor;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlFont(object control, object font)
        {
            ((Control)control).Font = (Font)font;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetListFormatting(object control, bool enabled)
        {
            ((ListControl)control).FormattingEnabled = enabled;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlLocation(object control, Point location)
        {
            ((Control)control).Location = location;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlMargin(object control, Padding margin)
        {
            ((Control)control).Margin = margin;
        }

        /// <summary>
        /// Looks up text by numeric id in StringResources.StringTable. Every localized field and
        /// message in this class comes through here.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetLocalizedText(int id)
        {
            return StringResources.StringTable.GetString(id);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlName(object control, object name)
        {
            ((Control)control).Name = (string)name;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlSize(object control, Size size)
        {
            ((Control)control).Size = size;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetTabIndex(object control, int index)
        {
            ((Control)control).TabIndex = index;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlTag(object control, object tag)
        {
            ((Control)control).Tag = tag;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetAutoSize(object control, bool autoSize)
        {
            ((Control)control).AutoSize = autoSize;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlText(object control, object text)
        {
            ((Control)control).Text = (string)text;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetUseVisualStyleBackColor(object button, bool value)
        {
            ((ButtonBase)button).UseVisualStyleBackColor = value;
        }

        /// <summary>
        /// The handler argument must be an EventHandler delegate, or the cast throws before
        /// anything is subscribed.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddCheckedChangedHandler(object checkBox, object handler)
        {
            ((CheckBox)checkBox).CheckedChanged += (EventHandler)handler;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlBackColor(object control, Color color)
        {
            ((Control)control).BackColor = color;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetFlatStyle(object button, FlatStyle style)
        {
            ((ButtonBase)button).FlatStyle = style;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetButtonImage(object button, object image)
        {
            ((ButtonBase)button).Image = (Image)image;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetImageAlign(object button, ContentAlignment alignment)
        {
            ((ButtonBase)button).ImageAlign = alignment;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetTextImageRelation(object button, TextImageRelation relation)
        {
            ((ButtonBase)button).TextImageRelation = relation;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddClickHandler(object control, object handler)
        {
            ((Control)control).Click += (EventHandler)handler;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetControlsCollection(object control)
        {
            return ((Control)control).Controls;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddControlToCollection(object collection, object control)
        {
            ((Control.ControlCollection)collection).Add((Control)control);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetTabItemSize(object tabControl, Size size)
        {
            ((TabControl)tabControl).ItemSize = size;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetTabPadding(object tabControl, Point padding)
        {
            ((TabControl)tabControl).Padding = padding;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetSelectedTabIndex(object tabControl, int index)
        {
            ((TabControl)tabControl).SelectedIndex = index;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetTabPageLocation(object tabPage, Point location)
        {
            ((TabPage)tabPage).Location = location;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlPadding(object control, Padding padding)
        {
            ((Control)control).Padding = padding;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetTabPageIndex(object tabPage, int index)
        {
            ((TabPage)tabPage).TabIndex = index;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetTabPageVisualStyle(object tabPage, bool value)
        {
            ((TabPage)tabPage).UseVisualStyleBackColor = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetLinkTabStop(object linkLabel, bool tabStop)
        {
            ((LinkLabel)linkLabel).TabStop = tabStop;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddLinkClickedHandler(object linkLabel, object handler)
        {
            ((LinkLabel)linkLabel).LinkClicked += (LinkLabelLinkClickedEventHandler)handler;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlVisible(object control, bool visible)
        {
            ((Control)control).Visible = visible;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetComboItems(object comboBox)
        {
            return ((ComboBox)comboBox).Items;
        }

        /// <summary>
        /// The values must be an object array. A string array also passes the cast because arrays
        /// are covariant.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddComboItems(object items, object values)
        {
            ((ComboBox.ObjectCollection)items).AddRange((object[])values);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetRadioTabStop(object radioButton, bool tabStop)
        {
            ((RadioButton)radioButton).TabStop = tabStop;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddRadioCheckedHandler(object radioButton, object handler)
        {
            ((RadioButton)radioButton).CheckedChanged += (EventHandler)handler;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetRadioChecked(object radioButton, bool isChecked)
        {
            ((RadioButton)radioButton).Checked = isChecked;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetAutoScaleDimensions(object container, SizeF dimensions)
        {
            ((ContainerControl)container).AutoScaleDimensions = dimensions;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetAutoScaleMode(object container, AutoScaleMode mode)
        {
            ((ContainerControl)container).AutoScaleMode = mode;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetFormClientSize(object form, Size size)
        {
            ((Form)form).ClientSize = size;
        }

        /// <summary>
        /// Same result as GetControlsCollection.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetControlsOf(object control)
        {
            return ((Control)control).Controls;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetWidgetName(object control, object name)
        {
            ((Control)control).Name = (string)name;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetFormStartPosition(object form, FormStartPosition position)
        {
            ((Form)form).StartPosition = position;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddFormClosingHandler(object form, object handler)
        {
            ((Form)form).FormClosing += (FormClosingEventHandler)handler;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddFormLoadHandler(object form, object handler)
        {
            ((Form)form).Load += (EventHandler)handler;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ResumeControlLayout(object control, bool performLayout)
        {
            ((Control)control).ResumeLayout(performLayout);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void PerformControlLayout(object control)
        {
            ((Control)control).PerformLayout();
        }

        /// <summary>
        /// Identical to ResumeControlLayout.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ResumeLayoutDeferred(object control, bool performLayout)
        {
            ((Control)control).ResumeLayout(performLayout);
        }

        /// <summary>
        /// First call made by the constructor.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ResetSettingsState()
        {
            Loader2.DoNothing();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool ReadBoolOptionA()
        {
            return UserDataStore.GetFlag4();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool ReadBoolOptionB()
        {
            return UserDataStore.GetFlag5();
        }

        /// <summary>
        /// Reads a public UserDataStore field directly, unlike the neighbouring readers, which call
        /// methods.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool ReadAfterUpdateFlag()
        {
            return UserDataStore.bAfterUpdate;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ReadUserObject()
        {
            return UserDataStore.ResolveSecret();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool ReadBoolOptionC()
        {
            return UserDataStore.ReadBoolValue();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ReadAutoAddAuthorName()
        {
            return UserDataStore.bAutoAddAuthorPPTName;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ReadAutoAddAuthorValue()
        {
            return UserDataStore.bAutoAddAuthorPPTValue;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool ReadBoolOptionD()
        {
            return UserDataStore.GetFlag0();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool ReadBoolOptionE()
        {
            return UserDataStore.GetFlag1();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool ReadBoolOptionF()
        {
            return UserDataStore.IsStrictModeEnabled();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool ReadBoolOptionG()
        {
            return UserDataStore.IsPreviewEnabled();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool ReadBoolOptionH()
        {
            return UserDataStore.GetFlag2();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool ReadBoolOptionI()
        {
            return UserDataStore.GetFlag8();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool ReadBoolOptionJ()
        {
            return UserDataStore.GetFlag3();
        }

        /// <summary>
        /// Reads the startup value from the toolbar form; the constructor keeps only its text form.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetIntSetting()
        {
            return SwToolbarApp.ToolbarForm.GetStartupValue();
        }

        /// <summary>
        /// Forwards to SettingsManager.IndexOfKey. The constructor calls it to restore
        /// SavedControls under the section key.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int CompareValues(object controls, object key)
        {
            return SettingsManager.IndexOfKey(controls, key);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetFormOfControl(object control)
        {
            return ((Control)control).FindForm();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlParent(object control, object parent)
        {
            ((Control)control).Parent = (Control)parent;
        }

        /// <summary>
        /// Forwards to HistoryComboBox.BindHistory and returns its result.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsComboSelected(object history, object comboBox)
        {
            return ((HistoryComboBox)history).BindHistory((ComboBox)comboBox);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetControlText(object control)
        {
            return ((Control)control).Text;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object CallNamedMember(object first, object second)
        {
            return MessageTemplates.FormatPair(first, second);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ConcatStrings(object first, object second)
        {
            return string.Concat((string)first, (string)second);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetGridColumns(object grid)
        {
            return ((DataGridView)grid).Columns;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetBaseCollectionEnumerator(object collection)
        {
            return ((BaseCollection)collection).GetEnumerator();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetEnumeratorCurrent(object enumerator)
        {
            return ((IEnumerator)enumerator).Current;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsBandVisible(object band)
        {
            return ((DataGridViewBand)band).Visible;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetColumnName(object column)
        {
            return ((DataGridViewColumn)column).Name;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ConcatThreeStrings(object first, object second, object third)
        {
            return string.Concat((string)first, (string)second, (string)third);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int AddComboItem(object items, object item)
        {
            return ((ComboBox.ObjectCollection)items).Add(item);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool MoveNextEnumerator(object enumerator)
        {
            return ((IEnumerator)enumerator).MoveNext();
        }

        /// <summary>
        /// Forwards to SettingsManager.MatchesControlText. FormClosing calls it with the same
        /// controls and key the constructor used.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool ReportError(object controls, object key)
        {
            return SettingsManager.MatchesControlText(controls, key);
        }

        /// <summary>
        /// Asks the tree editor to save its tree. FormClosing calls it inside a catch-all.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void DisposePreview(object editor)
        {
            ((TreeEditorForm)editor).SaveTree();
        }

        /// <summary>
        /// Returns ComboBox's type handle whatever token is passed.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static RuntimeTypeHandle GetTypeHandle(int token)
        {
            return typeof(ComboBox).TypeHandle;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Type GetTypeFromHandle(RuntimeTypeHandle handle)
        {
            return Type.GetTypeFromHandle(handle);
        }

        /// <summary>
        /// Reference equality on Type objects, so only the exact same type matches.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool AreTypesEqual(Type first, Type second)
        {
            return first == second;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetDropDownHeight(object comboBox, int height)
        {
            ((ComboBox)comboBox).DropDownHeight = height;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetFormBorderStyle(object form, FormBorderStyle style)
        {
            ((Form)form).FormBorderStyle = style;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetControlHeight(object control)
        {
            return ((Control)control).Height;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Point PointToScreen2(object control, Point point)
        {
            return ((Control)control).PointToScreen(point);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetFormLocation(object form, Point location)
        {
            ((Form)form).Location = location;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetControlWidth(object control)
        {
            return ((Control)control).Width;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlWidth(object control, int width)
        {
            ((Control)control).Width = width;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ShowControl(object control)
        {
            ((Control)control).Show();
        }

        /// <summary>
        /// Culture-sensitive string search returning -1 when the value is absent. Both arguments
        /// must be strings.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int IndexOfText(object text, object value)
        {
            return ((string)text).IndexOf((string)value);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetControlTag(object control)
        {
            return ((Control)control).Tag;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetPreviewTitle(object editor, object text)
        {
            ((TreeEditorForm)editor).SelectNodeByText((string)text);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetPrimaryScreen()
        {
            return Screen.PrimaryScreen;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Rectangle GetWorkingArea(object screen)
        {
            return ((Screen)screen).WorkingArea;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlHeight(object control, int height)
        {
            ((Control)control).Height = height;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetExceptionMessage(object exception)
        {
            return ((Exception)exception).Message;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void LogError(object message)
        {
            DiagnosticLogger.Log(message);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsCheckBoxChecked(object checkBox)
        {
            return ((CheckBox)checkBox).Checked;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsRadioChecked(object radioButton)
        {
            return ((RadioButton)radioButton).Checked;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object TrimText(object text)
        {
            return ((string)text).Trim();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetStringLength(object text)
        {
            return ((string)text).Length;
        }

        /// <summary>
        /// Lower-cases using the current culture's rules.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ToLowerText(object text)
        {
            return ((string)text).ToLower();
        }

        /// <summary>
        /// Culture-sensitive prefix test.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool StartsWithText(object text, object value)
        {
            return ((string)text).StartsWith((string)value);
        }

        /// <summary>
        /// Forwards to DiagnosticLogger.ReportNoStack. The show-info check box handler uses it to
        /// report resource text.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ReleaseObject(object message)
        {
            DiagnosticLogger.ReportNoStack(message);
        }

        /// <summary>
        /// Matches a column by name in the grid's column collection.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool ContainsColumn(object columns, object name)
        {
            return ((DataGridViewColumnCollection)columns).Contains((string)name);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetGridRows(object grid)
        {
            return ((DataGridView)grid).Rows;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetEnumerable(object collection)
        {
            return ((IEnumerable)collection).GetEnumerator();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetRowCells(object row)
        {
            return ((DataGridViewRow)row).Cells;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetCellByName(object cells, object name)
        {
            return ((DataGridViewCellCollection)cells)[(string)name];
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetCellValue(object cell)
        {
            return ((DataGridViewCell)cell).Value;
        }

        /// <summary>
        /// Forwards to SlideExporter.BuildColumns.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void CloseSession(object exporter)
        {
            ((SlideExporter)exporter).BuildColumns();
        }

        /// <summary>
        /// Casts all four arguments to the toolbar's exporter, button and delegate types and
        /// forwards to ConfigureButton. Any mismatched argument throws before the call.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void RunOptionTask(object toolbar, object exporter, object button, object predicate, object handler)
        {
            ((SwToolbarForms.ToolbarForm)toolbar).ConfigureButton((SlideExporter)exporter, (Button)button, (SwToolbarForms.ToolbarForm.MenuItemPredicate)predicate, (SwToolbarForms.ToolbarForm.ActionHandler)handler);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object SplitText(object text, object separators)
        {
            return ((string)text).Split((char[])separators);
        }

        /// <summary>
        /// This wrapper and the four that follow each forward one string to a different
        /// SlideExporter writer. Their names do not match the writer they call, so check the target
        /// method before reusing one.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddSlideTitle(object exporter, object value)
        {
            ((SlideExporter)exporter).AppendRow((string)value);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddSlideNote(object exporter, object value)
        {
            ((SlideExporter)exporter).WriteCountEntry((string)value);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddSlideItem(object exporter, object value)
        {
            ((SlideExporter)exporter).WriteNotesEntry((string)value);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetSlideTitle(object exporter, object value)
        {
            ((SlideExporter)exporter).WriteColumnEntry((string)value);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetSlideProperty(object exporter, object value)
        {
            ((SlideExporter)exporter).WriteCellEntry((string)value);
        }

        /// <summary>
        /// Forwards to CutListHelper.FindFeatureByName and returns what it finds.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetPropertyValue(object source, object name)
        {
            return SelectionHelpers.CutListHelper.FindFeatureByName(source, name);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetSlideFooter(object exporter, object value)
        {
            ((SlideExporter)exporter).WriteRowEntry((string)value);
        }

        /// <summary>
        /// Forwards both flags to SolidWorksDocumentHelper.CloseDocument.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void WriteCellFlags(object document, bool first, bool second)
        {
            SolidWorksDocumentHelper.CloseDocument(document, first, second);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetListCount(object list)
        {
            return ((List<string>)list).Count;
        }

        /// <summary>
        /// Forwards to SolidWorksDocumentHelper.CloseUnlistedDocument with the document and the
        /// list.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddListItem(object document, object list)
        {
            SolidWorksDocumentHelper.CloseUnlistedDocument(document, list);
        }

        /// <summary>
        /// RemoveAt throws ArgumentOutOfRangeException for an index outside 0 to Count - 1.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void RemoveListItemAt(object list, int index)
        {
            ((List<string>)list).RemoveAt(index);
        }

        /// <summary>
        /// Returns -1 when the character is absent; WriteLinkedProperty relies on this to keep a
        /// whole path that has no backslash.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int LastIndexOfChar(object text, char value)
        {
            return ((string)text).LastIndexOf(value);
        }

        /// <summary>
        /// A start index equal to the string length returns an empty string rather than throwing.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object SubstringFrom(object text, int startIndex)
        {
            return ((string)text).Substring(startIndex);
        }

        /// <summary>
        /// Concatenates the parts in order with no separator; WriteLinkedProperty passes five-part
        /// arrays here.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object JoinStrings(object parts)
        {
            return string.Concat((string[])parts);
        }

        /// <summary>
        /// Feature path of WriteLinkedProperty: forwards to
        /// CustomPropertyReader.TryReadFeatureProperty and returns its result.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool RunExportCheck(object feature, object name, object expression)
        {
            return CustomPropertyReader.TryReadFeatureProperty(feature, name, expression);
        }

        /// <summary>
        /// Document path of WriteLinkedProperty: forwards to
        /// CustomPropertyReader.UpdateCustomProperty and returns its result.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool ValidateExport(object document, object value, object name, object expression)
        {
            return CustomPropertyReader.UpdateCustomProperty(document, value, name, expression);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlEnabled(object control, bool enabled)
        {
            ((Control)control).Enabled = enabled;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetGridRowAt(object rows, int index)
        {
            return ((DataGridViewRowCollection)rows)[index];
        }

        /// <summary>
        /// List.ToArray returns a new array, so later changes to the list do not affect it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ListToArray(object list)
        {
            return ((List<string>)list).ToArray();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetTextLines(object textBox, object lines)
        {
            ((TextBoxBase)textBox).Lines = (string[])lines;
        }

        /// <summary>
        /// Called only from the static constructor.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void InitializeStatics()
        {
            EmbeddedResourceLoader.EnsureInitialized();
        }
    }
}
