/*
 * A WinForms dialog that collects colour and layer options, copies them into a
 * MaterialColorPalette, and runs drawing work either through a ProgressDialog with a fresh
 * SlideExporter or directly through ValidateDrawing. The constructor reads resource values and
 * settings-store flags into fields, builds the controls, and then passes the seven setting
 * controls and a settings key to CompareOptionValues. Closing the form passes the same controls
 * and key to CompareDocumentValues. ApplySettings must run before any drawing work, because
 * AssignComponentLayers reads the palette fields it sets while it walks components recursively and
 * creates one layer per derived name. The many small static members cast an object argument to a
 * WinForms, settings or SolidWorks type and forward a single call.
 */
namespace AuthorPptAddin
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Resources;
    using System.Windows.Forms;
    using ActiveDocHost;
    using AuthorPanelTools;
    using DrawingExport2;
    using ErrorReporting;
    using FileUtilities;
    using MaterialAppearance;
    using PptAuthorAddin;
    using PptExport;
    using SolidWorksDocumentTools;

    internal partial class AuthorPptForm : Form
    {
        /// <summary>
        /// Each resourceText field holds whatever GetResourceObject returns for a fixed id in the
        /// constructor. It is kept as object, so any use must cast it.
        /// </summary>
        private object resourceText1;
        private object resourceText2;
        private object resourceText3;
        private object resourceText4;
        private object resourceText5;
        private object resourceText6;
        private object resourceText7;
        private object resourceText8;
        private object resourceText9;
        private object resourceText10;
        private object resourceText11;
        private object resourceText12;
        private object resourceText13;
        /// <summary>
        /// Container for designer-created components. Dispose releases it only when disposing is
        /// true and it is non-null.
        /// </summary>
        private IContainer components;
        private Button runButton;
        internal object ActiveDocument;
        private RadioButton randomColorsRadio;
        private RadioButton customColorsRadio;
        private CheckBox keepExistingCheckBox;
        private CheckBox lockColorsCheckBox;
        private CheckBox applyChangesCheckBox;
        private CheckBox markChangesCheckBox;
        private Label statusLabel;
        private GroupBox panelControl1;
        private GroupBox panelControl2;
        private CheckBox extraOptionControl;
        private GroupBox panelControl3;
        private Button removeLayersButton;
        private Panel customColorsPanel;
        private object resourceText14;
        private object resourceText15;
        private object resourceText16;
        /// <summary>
        /// True only while the constructor runs CompareOptionValues, and cleared before the
        /// constructor returns.
        /// </summary>
        private bool isLoading;
        /// <summary>
        /// Created at the end of the constructor. ApplySettings overwrites its option fields before
        /// each run, CheckButton_Click forces two of them on, and AssignComponentLayers reads
        /// isEnabled and the colour cache.
        /// </summary>
        private MaterialColorPalette palette;
        /// <summary>
        /// Resource value used as the key for both the load-time CompareOptionValues call and the
        /// closing-time CompareDocumentValues call, so both sides refer to the same stored entry.
        /// </summary>
        private object settingsKey;
        private int modeIndex;
        private ProgressDialog progressDialog;
        /// <summary>
        /// Replaced with a new instance on every action click. RebuildActiveDocument later reads
        /// UseDefaultsFlag from whichever instance the last click created.
        /// </summary>
        private SlideExporter slideExporter;
        private object resourceLabel1;
        private object resourceLabel2;
        private object resourceLabel3;
        private object resourceLabel4;
        private object resourceLabel5;
        private object resourceLabel6;
        private object resourceLabel7;
        private object resourceLabel8;
        /// <summary>
        /// String forms of settings flags, taken with ToString at construction. They are snapshots
        /// and do not follow later changes in the settings store.
        /// </summary>
        private object autoAddAuthorText;
        private object autoAddLayerText;
        private object afterUpdateText;
        private object authorSource;
        private object authorPptText;
        private object autoAddAuthorName;
        private object autoAddAuthorValue;
        private object authorModeText;
        private object autoAddTextSetting;
        private object promptText;
        private object postUpdateText;
        /// <summary>
        /// Boolean copies of the same settings-store flags, read once in the constructor. Each
        /// getter queries the store separately from the string forms above.
        /// </summary>
        private bool autoAddAuthor;
        private bool autoAddLayer;
        private bool afterUpdate;
        private bool pptUpdate;
        private bool authorPpt;
        private bool linkPpt;
        private bool flagEnabled;
        private bool authorMode;
        private bool autoAddText;
        private bool prompt;
        private bool postUpdate;
        private object primaryName;
        private object secondaryName;
        private object modeText;
        private object viewCountText;
        /// <summary>
        /// Fixed integers assigned in the constructor before InitializeComponent runs.
        /// </summary>
        private int layoutStep1;
        private int layoutStep2;
        private int layoutStep3;
        private int layoutStep4;
        private int layoutStep5;
        private int layoutStep6;
        private int layoutStep7;
        private int layoutStep8;
        private int layoutStep9;
        private int layoutStep10;
        private int layoutStep11;
        /// <summary>
        /// Incremented once for each visible leaf component that receives a derived layer name,
        /// whether or not its layer was newly created. Components cleared in remove-layers mode are
        /// not counted.
        /// </summary>
        private int layerCount;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Order matters here. Fields are filled first, then InitializeComponent creates the
        /// controls, and only after that can SettingControls return real controls for
        /// CompareOptionValues. Before InitializeComponent those control fields would still be
        /// null.
        /// </summary>
        internal AuthorPptForm()
        {
            resourceText1 = GetResourceObject(264314);
            resourceText2 = GetResourceObject(264406);
            resourceText3 = GetResourceObject(264522);
            resourceText4 = GetResourceObject(264574);
            resourceText5 = GetResourceObject(264626);
            resourceText6 = GetResourceObject(264678);
            resourceText7 = GetResourceObject(148706);
            resourceText8 = GetResourceObject(264730);
            resourceText9 = GetResourceObject(264782);
            resourceText10 = GetResourceObject(100324);
            resourceText11 = GetResourceObject(264834);
            resourceText12 = GetResourceObject(148382);
            resourceText13 = GetResourceObject(264902);
            resourceText14 = GetResourceObject(264954);
            resourceText15 = GetResourceObject(265006);
            resourceText16 = GetResourceObject(265122);
            settingsKey = GetResourceObject(265278);
            modeIndex = 3;
            resourceLabel1 = GetResourceObject(31776);
            resourceLabel2 = GetResourceObject(31790);
            resourceLabel3 = GetResourceObject(31804);
            resourceLabel4 = GetResourceObject(31818);
            resourceLabel5 = GetResourceObject(31832);
            resourceLabel6 = GetResourceObject(31846);
            resourceLabel7 = GetResourceObject(31860);
            resourceLabel8 = GetResourceObject(31874);
            // The string and bool fields call the same getters twice, so the store is read two
            // times per flag. Both reads agree only if the store does not change in between.
            autoAddAuthorText = GetAutoAddAuthorFlag().ToString();
            autoAddLayerText = GetAutoAddLayerFlag().ToString();
            afterUpdateText = GetAfterUpdateFlag().ToString();
            authorSource = GetAuthorSource();
            authorPptText = GetAuthorPptFlag().ToString();
            autoAddAuthorName = GetAutoAddAuthorName();
            autoAddAuthorValue = GetAutoAddAuthorValue();
            authorModeText = GetAuthorModeFlag().ToString();
            autoAddTextSetting = GetAutoAddTextFlag().ToString();
            promptText = GetPromptFlag().ToString();
            postUpdateText = GetPostUpdateFlag().ToString();
            autoAddAuthor = GetAutoAddAuthorFlag();
            autoAddLayer = GetAutoAddLayerFlag();
            afterUpdate = GetAfterUpdateFlag();
            pptUpdate = GetPptUpdateFlag();
            authorPpt = GetAuthorPptFlag();
            linkPpt = GetLinkPptFlag();
            flagEnabled = GetFlagEnabled();
            authorMode = GetAuthorModeFlag();
            autoAddText = GetAutoAddTextFlag();
            prompt = GetPromptFlag();
            postUpdate = GetPostUpdateFlag();
            // Names and mode are read from the shared AppContext at construction. modeText is the
            // ToString form of CurrentMode.
            primaryName = AppContextLib.AppContext.PrimaryName;
            secondaryName = AppContextLib.AppContext.SecondaryName;
            modeText = AppContextLib.AppContext.CurrentMode.ToString();
            viewCountText = GetViewCount().ToString();
            layoutStep1 = 10;
            layoutStep2 = 20;
            layoutStep3 = 11;
            layoutStep4 = 12;
            layoutStep5 = 13;
            layoutStep6 = 20;
            layoutStep7 = 30;
            layoutStep8 = 31;
            layoutStep9 = 50;
            layoutStep10 = 60;
            layoutStep11 = 70;
            InitializeComponent();
            isLoading = true;
            // The count returned by CompareOptionValues is discarded. The call runs only for its
            // effect on the seven controls under settingsKey.
            CompareOptionValues(SettingControls, settingsKey);
            palette = new MaterialColorPalette();
            isLoading = false;
        }

        /// <summary>
        /// Hands the same seven controls and key to CompareDocumentValues on every close. The
        /// boolean result is ignored, and the close is never cancelled here.
        /// </summary>
        private void AuthorPptForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            CompareDocumentValues(SettingControls, settingsKey);
        }

        /// <summary>
        /// Builds a new seven-element array on each get, in a fixed order: the two radios, then
        /// lock, keep-existing, mark-changes, apply-changes and the extra option. Both settings
        /// calls receive this same order.
        /// </summary>
        private Control[] SettingControls
        {
            get
            {
                Control[] controls = new Control[7];
                controls[0] = randomColorsRadio;
                controls[1] = customColorsRadio;
                controls[2] = lockColorsCheckBox;
                controls[3] = keepExistingCheckBox;
                controls[4] = markChangesCheckBox;
                controls[5] = applyChangesCheckBox;
                controls[6] = extraOptionControl;
                return controls;
            }
        }

        /// <summary>
        /// The custom-colour panel is usable only while the custom radio is checked. Because the
        /// radios toggle as a group, this handler also runs when the random radio is chosen.
        /// </summary>
        private void CustomColorsRadio_CheckedChanged(object sender, EventArgs e)
        {
            customColorsPanel.Enabled = customColorsRadio.Checked;
        }

        /// <summary>
        /// Opens a ColorPalettes.ProgressArgs window built with argument 2, modelessly through
        /// Show, so the dialog stays usable.
        /// </summary>
        private void HelpLink_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            ColorPalettes.ProgressArgs window = new ColorPalettes.ProgressArgs(2);
            window.Show();
        }

        /// <summary>
        /// Shared handler for the action buttons. removeLayers is true only when the sender is
        /// removeLayersButton, and that switches palette.isEnabled on so AssignComponentLayers
        /// clears layers instead of assigning them. The active document is cached before the run,
        /// and the return value of GetActiveSession is dropped.
        /// </summary>
        private void ActionButton_Click(object sender, EventArgs e)
        {
            ApplySettings(sender == removeLayersButton);
            GetActiveSession();
            slideExporter = new SlideExporter();
            // ProcessDrawing is passed as the work action and RebuildActiveDocument as the
            // completion callback, together with the run button and two true flags.
            progressDialog.Run(slideExporter, runButton, new ProgressDialog.ActionKind(ProcessDrawing), new ProgressDialog.ActionCallback(RebuildActiveDocument), true, true);
        }

        /// <summary>
        /// Runs validation synchronously, without the progress dialog. The status label is hidden
        /// for the duration and shown again only after ValidateDrawing returns and any report has
        /// been logged.
        /// </summary>
        private void CheckButton_Click(object sender, EventArgs e)
        {
            ApplySettings(false);
            statusLabel.Visible = false;
            // Refreshes the document cache with true and 10 before validation reads the active
            // document.
            ActiveDocumentAccess.SolidWorksDocumentHelper.RefreshDocumentCache(true, 10);
            // The chained assignment sets both fields to true, overriding the mark-changes and
            // apply-changes checkbox values that ApplySettings copied just above.
            palette.hasChanges = palette.applyChanges = true;
            string report = ValidateDrawing((SolidWorks.Interop.sldworks.ModelDoc2)GetActiveDocumentObject(), true);
            // Only a non-empty report is logged, so a clean validation writes nothing.
            if (report.Length > 0)
            {
                ErrorLogger.Log(report);
            }
            statusLabel.Visible = true;
        }

        /// <summary>
        /// Rebuilds only when the last exporter's UseDefaultsFlag is set and an active document
        /// exists. The document is activated before EditRebuild3 is called on it.
        /// </summary>
        private void RebuildActiveDocument()
        {
            if (slideExporter.UseDefaultsFlag && SolidWorksDocumentHelper.ActiveDocument != null)
            {
                SolidWorksDocumentHelper.ActivateActiveDocument();
                ((SolidWorks.Interop.sldworks.IModelDoc2)SolidWorksDocumentHelper.ActiveDocument).EditRebuild3();
            }
        }

        /// <summary>
        /// Copies the current control states into the palette. skipRandomColors takes its value
        /// from randomColorsRadio.Checked as written.
        /// </summary>
        private void ApplySettings(bool removeLayers)
        {
            palette.isEnabled = removeLayers;
            palette.isLocked = lockColorsCheckBox.Checked;
            palette.keepExisting = keepExistingCheckBox.Checked;
            palette.skipRandomColors = randomColorsRadio.Checked;
            palette.hasChanges = markChangesCheckBox.Checked;
            palette.applyChanges = applyChangesCheckBox.Checked;
            // A new ProgressArgs(2) instance supplies the colour palette on every call, so the
            // palette is reloaded each time settings are applied.
            ColorPalettes.ProgressArgs colorSource = new ColorPalettes.ProgressArgs(2);
            palette.colorPalette = colorSource.GetColorPalette();
        }

        /// <summary>
        /// Depth-first walk: a component with children is only a branch and gets no layer itself,
        /// while hidden leaves are skipped. createdLayers is shared by ref across the whole
        /// recursion, so each layer name is created once per list passed in.
        /// </summary>
        private void AssignComponentLayers(SolidWorks.Interop.sldworks.DrawingDoc drawing, SolidWorks.Interop.sldworks.DrawingComponent component, ref List<string> createdLayers)
        {
            object[] children = (object[])component.GetChildren();
            if (children != null && children.Length > 0)
            {
                object[] items = children;
                for (int i = 0; i < items.Length; i++)
                {
                    SolidWorks.Interop.sldworks.DrawingComponent child = (SolidWorks.Interop.sldworks.DrawingComponent)items[i];
                    AssignComponentLayers(drawing, child, ref createdLayers);
                }
                return;
            }
            if (!component.Visible)
            {
                return;
            }
            // In remove-layers mode a leaf's layer is set to the empty string, and the method
            // returns before naming, layer creation and counting.
            if (palette.isEnabled)
            {
                component.Layer = "";
                return;
            }
            // Worked trace: "Asm/Bracket-3" loses its prefix to become "Bracket-3", then its
            // suffix to become "Bracket", and then two resource strings are removed wherever they
            // appear. A name ending in '/', such as "Asm/", becomes empty after the first step.
            string layerName = component.Name;
            // Substring starts after the last '/', so the slash itself is dropped. For example
            // "Sub/Part1-2" becomes "Part1-2".
            if (layerName.IndexOf('/') != -1)
            {
                layerName = layerName.Substring(layerName.LastIndexOf('/') + 1);
            }
            // Everything from the last '-' onward is cut, e.g. "Part1-2" becomes "Part1". A name
            // whose only '-' is at index 0 becomes empty here and goes to the path fallback below.
            if (layerName.IndexOf('-') != -1)
            {
                layerName = layerName.Remove(layerName.LastIndexOf('-'));
            }
            // Both removed values come from GetResourceObject and are cast to string. Replace
            // removes every occurrence, not only the first.
            layerName = layerName.Replace((string)GetResourceObject(4218), "").Replace((string)GetResourceObject(59486), "");
            // An empty name falls back to element 1 of GetPathParts applied to the model's path.
            // This requires at least two parts; fewer would throw IndexOutOfRangeException.
            if (layerName.Length == 0)
            {
                SolidWorks.Interop.sldworks.Component2 model = component.Component;
                string[] pathParts = (string[])GetPathParts(model.GetPathName());
                layerName = pathParts[1];
            }
            // List.Contains compares strings case-sensitively, so "Bracket" and "bracket" produce
            // two separate layers.
            if (!createdLayers.Contains(layerName))
            {
                // The new layer copies the first component's line style and the weight returned by
                // GetLineThickness. The thickness out value is read but not passed on.
                int lineStyle = component.GetLineStyle(1);
                double thickness = 0d;
                int lineWeight = component.GetLineThickness(1, out thickness);
                // The colour comes from the palette cache keyed by layer name, so every component
                // mapped to the same name shares one colour.
                int color = palette.GetCachedColorValue(layerName);
                // The layer name is passed as both the layer's name and its description.
                drawing.CreateLayer(layerName, layerName, color, lineStyle, lineWeight, true);
                createdLayers.Add(layerName);
            }
            // Counted and assigned for every visible leaf, including leaves whose layer already
            // existed in createdLayers.
            layerCount++;
            component.Layer = layerName;
        }

        /// <summary>
        /// Like the wrappers that follow, this casts its object argument and forwards one call. An
        /// argument of the wrong type throws InvalidCastException at the cast.
        /// </summary>
        internal static void DisposeObject(object target)
        {
            ((IDisposable)target).Dispose();
        }

        internal static void SuspendControlLayout(object control)
        {
            ((Control)control).SuspendLayout();
        }

        internal static void SuspendPanelLayout(object control)
        {
            ((Control)control).SuspendLayout();
        }

        internal static void SetControlAnchor(object control, AnchorStyles anchor)
        {
            ((Control)control).Anchor = anchor;
        }

        internal static void SetControlBackColor(object control, Color color)
        {
            ((Control)control).BackColor = color;
        }

        internal static void SetButtonFlatStyle(object button, FlatStyle style)
        {
            ((ButtonBase)button).FlatStyle = style;
        }

        internal static void SetControlFont(object control, object font)
        {
            ((Control)control).Font = (Font)font;
        }

        internal static void SetButtonImageAlign(object button, ContentAlignment alignment)
        {
            ((ButtonBase)button).ImageAlign = alignment;
        }

        internal static void SetControlLocation(object control, Point location)
        {
            ((Control)control).Location = location;
        }

        /// <summary>
        /// Integer-keyed lookup in the shared resource table. The constructor uses it for all the
        /// resource fields, and AssignComponentLayers uses it for the two strings it strips from
        /// names.
        /// </summary>
        internal static object GetResourceObject(int id)
        {
            return global::Resources.ResourceLookup.GetValue(id);
        }

        internal static void SetControlName(object control, object name)
        {
            ((Control)control).Name = (string)name;
        }

        internal static void SetControlSize(object control, Size size)
        {
            ((Control)control).Size = size;
        }

        internal static void SetControlTabIndex(object control, int index)
        {
            ((Control)control).TabIndex = index;
        }

        internal static void SetControlText(object control, object text)
        {
            ((Control)control).Text = (string)text;
        }

        internal static void SetButtonVisualStyleBackColor(object button, bool value)
        {
            ((ButtonBase)button).UseVisualStyleBackColor = value;
        }

        internal static void AddControlClickHandler(object control, object handler)
        {
            ((Control)control).Click += (EventHandler)handler;
        }

        /// <summary>
        /// Returns the live Controls collection, not a copy. GetChildControls does the same.
        /// </summary>
        internal static object GetControlsCollection(object control)
        {
            return ((Control)control).Controls;
        }

        internal static void AddChildControl(object collection, object control)
        {
            ((Control.ControlCollection)collection).Add((Control)control);
        }

        internal static void SetControlDock(object control, DockStyle dock)
        {
            ((Control)control).Dock = dock;
        }

        internal static void SetControlAutoSize(object control, bool value)
        {
            ((Control)control).AutoSize = value;
        }

        internal static void SetCheckBoxChecked(object checkBox, bool value)
        {
            ((CheckBox)checkBox).Checked = value;
        }

        internal static void SetCheckBoxCheckState(object checkBox, CheckState state)
        {
            ((CheckBox)checkBox).CheckState = state;
        }

        internal static void SetGroupBoxTabStop(object groupBox, bool value)
        {
            ((GroupBox)groupBox).TabStop = value;
        }

        internal static void SetLinkLabelTabStop(object linkLabel, bool value)
        {
            ((LinkLabel)linkLabel).TabStop = value;
        }

        internal static void AddLinkLabelClickHandler(object linkLabel, object handler)
        {
            ((LinkLabel)linkLabel).LinkClicked += (LinkLabelLinkClickedEventHandler)handler;
        }

        internal static Color GetBlueColor()
        {
            return Color.Blue;
        }

        internal static void SetControlForeColor(object control, Color color)
        {
            ((Control)control).ForeColor = color;
        }

        internal static void AddRadioCheckedChangedHandler(object radio, object handler)
        {
            ((RadioButton)radio).CheckedChanged += (EventHandler)handler;
        }

        internal static void SetRadioChecked(object radio, bool value)
        {
            ((RadioButton)radio).Checked = value;
        }

        internal static void SetRadioTabStop(object radio, bool value)
        {
            ((RadioButton)radio).TabStop = value;
        }

        internal static Color GetSilverColor()
        {
            return Color.Silver;
        }

        internal static void SetControlVisible(object control, bool value)
        {
            ((Control)control).Visible = value;
        }

        internal static void SetControlAllowDrop(object control, bool value)
        {
            ((Control)control).AllowDrop = value;
        }

        internal static void SetContainerAutoScaleDimensions(object container, SizeF dimensions)
        {
            ((ContainerControl)container).AutoScaleDimensions = dimensions;
        }

        internal static void SetContainerAutoScaleMode(object container, AutoScaleMode mode)
        {
            ((ContainerControl)container).AutoScaleMode = mode;
        }

        internal static void SetFormClientSize(object form, Size size)
        {
            ((Form)form).ClientSize = size;
        }

        internal static object GetChildControls(object control)
        {
            return ((Control)control).Controls;
        }

        /// <summary>
        /// Looks up a resource by name through ResourceManager.GetObject and returns it untyped, so
        /// callers must cast the result.
        /// </summary>
        internal static object GetResourceString(object manager, object name)
        {
            return ((ResourceManager)manager).GetObject((string)name);
        }

        internal static void SetFormIcon(object form, object icon)
        {
            ((Form)form).Icon = (Icon)icon;
        }

        internal static void SetFormKeyPreview(object form, bool value)
        {
            ((Form)form).KeyPreview = value;
        }

        internal static void SetFormName(object control, object name)
        {
            ((Control)control).Name = (string)name;
        }

        internal static void SetFormStartPosition(object form, FormStartPosition position)
        {
            ((Form)form).StartPosition = position;
        }

        internal static void AddFormClosingHandler(object form, object handler)
        {
            ((Form)form).FormClosing += (FormClosingEventHandler)handler;
        }

        internal static void AddFormLoadHandler(object form, object handler)
        {
            ((Form)form).Load += (EventHandler)handler;
        }

        /// <summary>
        /// Passing true for performLayout applies pending layout at once. ResumeFormLayout forwards
        /// identically.
        /// </summary>
        internal static void ResumeControlLayout(object control, bool performLayout)
        {
            ((Control)control).ResumeLayout(performLayout);
        }

        internal static void PerformControlLayout(object control)
        {
            ((Control)control).PerformLayout();
        }

        internal static void ResumeFormLayout(object control, bool performLayout)
        {
            ((Control)control).ResumeLayout(performLayout);
        }

        /// <summary>
        /// Each flag getter queries SettingsStore2 afresh when called. The form fields keep only
        /// the values read at construction.
        /// </summary>
        internal static bool GetAutoAddAuthorFlag()
        {
            return Factories.SettingsStore2.GetAutoAddAuthor();
        }

        internal static bool GetAutoAddLayerFlag()
        {
            return Factories.SettingsStore2.GetAutoAddLayer();
        }

        /// <summary>
        /// Reads the bAfterUpdate member directly rather than calling a getter method.
        /// </summary>
        internal static bool GetAfterUpdateFlag()
        {
            return Factories.SettingsStore2.bAfterUpdate;
        }

        internal static object GetAuthorSource()
        {
            return Factories.SettingsStore2.GetAuthorSource();
        }

        internal static bool GetAuthorPptFlag()
        {
            return Factories.SettingsStore2.GetAuthorPpt();
        }

        internal static object GetAutoAddAuthorName()
        {
            return Factories.SettingsStore2.bAutoAddAuthorPPTName;
        }

        internal static object GetAutoAddAuthorValue()
        {
            return Factories.SettingsStore2.bAutoAddAuthorPPTValue;
        }

        internal static bool GetAuthorModeFlag()
        {
            return Factories.SettingsStore2.GetAuthorMode();
        }

        internal static bool GetAutoAddTextFlag()
        {
            return Factories.SettingsStore2.GetAutoAddText();
        }

        internal static bool GetPromptFlag()
        {
            return Factories.SettingsStore2.GetPrompt();
        }

        internal static bool GetPostUpdateFlag()
        {
            return Factories.SettingsStore2.GetPostUpdate();
        }

        internal static bool GetPptUpdateFlag()
        {
            return Factories.SettingsStore2.GetPptUpdate();
        }

        internal static bool GetLinkPptFlag()
        {
            return Factories.SettingsStore2.GetLinkPpt();
        }

        internal static bool GetFlagEnabled()
        {
            return Factories.SettingsStore2.GetFlagEnabled();
        }

        internal static int GetViewCount()
        {
            return AppContextLib.AppContext.GetViewCount();
        }

        /// <summary>
        /// Returns the count from CountMatchingItems for the given controls and key.
        /// </summary>
        internal static int CompareOptionValues(object controls, object key)
        {
            return SettingsStore.SettingsManager.CountMatchingItems(controls, key);
        }

        internal static object GetFindForm(object control)
        {
            return ((Control)control).FindForm();
        }

        internal static void SetControlParent(object control, object parent)
        {
            ((Control)control).Parent = (Control)parent;
        }

        /// <summary>
        /// Returns MatchesControlValue's result for the controls and key. FormClosing ignores this
        /// result.
        /// </summary>
        internal static bool CompareDocumentValues(object controls, object key)
        {
            return SettingsStore.SettingsManager.MatchesControlValue(controls, key);
        }

        internal static bool IsRadioChecked(object radio)
        {
            return ((RadioButton)radio).Checked;
        }

        internal static void SetControlEnabled(object control, bool value)
        {
            ((Control)control).Enabled = value;
        }

        internal static void ShowControl(object control)
        {
            ((Control)control).Show();
        }

        /// <summary>
        /// Returns the document from GetOrCacheActiveDocument, caching it as a side effect.
        /// </summary>
        internal static object GetActiveSession()
        {
            return SolidWorksDocumentHelper.GetOrCacheActiveDocument();
        }

        /// <summary>
        /// Casts each argument and calls ProgressDialog.Run with the same parameter shape that
        /// ActionButton_Click uses.
        /// </summary>
        internal static void RunAuthorPpt(object dialog, object exporter, object button, object action, object callback, bool first, bool second)
        {
            ((ProgressDialog)dialog).Run((SlideExporter)exporter, (Button)button, (ProgressDialog.ActionKind)action, (ProgressDialog.ActionCallback)callback, first, second);
        }

        /// <summary>
        /// Forwards both values to RefreshDocumentCache, the same call CheckButton_Click makes with
        /// true and 10.
        /// </summary>
        internal static void SetSessionFlag(bool value, int count)
        {
            ActiveDocumentAccess.SolidWorksDocumentHelper.RefreshDocumentCache(value, count);
        }

        /// <summary>
        /// Calls GetActiveDocument with false. CheckButton_Click casts this result to ModelDoc2.
        /// </summary>
        internal static object GetActiveDocumentObject()
        {
            return SolidWorksDocumentHelper.GetActiveDocument(false);
        }

        internal static int GetStringLength(object text)
        {
            return ((string)text).Length;
        }

        /// <summary>
        /// Passes its argument to ErrorLogger.Log and disposes nothing.
        /// </summary>
        internal static void DisposeDocument(object message)
        {
            ErrorLogger.Log(message);
        }

        /// <summary>
        /// Returns the result of ActivateActiveDocument.
        /// </summary>
        internal static object GetSessionObject()
        {
            return SolidWorksDocumentHelper.ActivateActiveDocument();
        }

        internal static bool EditRebuildModel(object model)
        {
            return ((SolidWorks.Interop.sldworks.IModelDoc2)model).EditRebuild3();
        }

        internal static bool IsCheckBoxChecked(object checkBox)
        {
            return ((CheckBox)checkBox).Checked;
        }

        /// <summary>
        /// Adds a new row to the exporter with the given text. SetDocumentName instead appends text
        /// to the body.
        /// </summary>
        internal static void SetDocumentTitle(object exporter, object text)
        {
            ((SlideExporter)exporter).AppendNewRow((string)text);
        }

        /// <summary>
        /// Returns the integer from TryClassifyDocument for the document.
        /// </summary>
        internal static int GetDocumentCount(object document)
        {
            return SolidWorksDocumentTasks.SolidWorksDocumentHelper.TryClassifyDocument(document);
        }

        internal static void SetDocumentName(object exporter, object text)
        {
            ((SlideExporter)exporter).AppendToBody((string)text);
        }

        internal static void SetDocumentIndex(object exporter, int value)
        {
            ((SlideExporter)exporter).AppendIntegerValue(value);
        }

        internal static void SaveDocument(object model)
        {
            ((SolidWorks.Interop.sldworks.IModelDoc2)model).Save();
        }

        /// <summary>
        /// Forwards both arguments to CloseUnlistedDocument.
        /// </summary>
        internal static void CopyDocumentValue(object source, object target)
        {
            SolidWorksDocumentTasks.SolidWorksDocumentHelper.CloseUnlistedDocument(source, target);
        }

        internal static object GetBaseObject(object view)
        {
            return DrawingSheetReader.FindReferencedView(view);
        }

        /// <summary>
        /// The argument must be a List of SolidWorks View. The list is emptied in place, so every
        /// holder of that list sees it cleared.
        /// </summary>
        internal static void ClearViews(object views)
        {
            ((List<SolidWorks.Interop.sldworks.View>)views).Clear();
        }

        internal static bool IsNotificationEnabled()
        {
            return PptAddinSettings.CheckEmptyStringsEqual();
        }

        /// <summary>
        /// Returns GetDocumentTypeCode for the document.
        /// </summary>
        internal static int GetLayerCount(object document)
        {
            return SolidWorksDocumentTasks.SolidWorksDocumentHelper.GetDocumentTypeCode(document);
        }

        internal static bool IsComponentVisible(object component)
        {
            return ((SolidWorks.Interop.sldworks.IDrawingComponent)component).Visible;
        }

        /// <summary>
        /// These string wrappers mirror the inline steps of AssignComponentLayers. Each casts to
        /// string and throws NullReferenceException on null text.
        /// </summary>
        internal static int IndexOfDash(object text, char value)
        {
            return ((string)text).IndexOf(value);
        }

        internal static int LastIndexOfChar(object text, char value)
        {
            return ((string)text).LastIndexOf(value);
        }

        /// <summary>
        /// A start equal to the length returns an empty string, which is how LastIndexOf('/') + 1
        /// on "Asm/" yields "". A start beyond the length throws.
        /// </summary>
        internal static object SubstringFrom(object text, int start)
        {
            return ((string)text).Substring(start);
        }

        /// <summary>
        /// A start of -1 throws ArgumentOutOfRangeException, which is why AssignComponentLayers
        /// checks IndexOf before calling Remove.
        /// </summary>
        internal static object RemoveFrom(object text, int start)
        {
            return ((string)text).Remove(start);
        }

        internal static object ReplaceText(object text, object oldValue, object newValue)
        {
            return ((string)text).Replace((string)oldValue, (string)newValue);
        }

        /// <summary>
        /// Returns FileTools.ParseSearchPattern's result untyped. AssignComponentLayers casts it to
        /// string[] and reads element 1.
        /// </summary>
        internal static object GetPathParts(object path)
        {
            return FileTools.ParseSearchPattern(path);
        }

        /// <summary>
        /// Returns the palette's cached colour value for the name, the same value
        /// AssignComponentLayers passes to CreateLayer.
        /// </summary>
        internal static int GetLayerIndex(object colorPalette, object name)
        {
            return ((MaterialColorPalette)colorPalette).GetCachedColorValue((string)name);
        }
    }
}
