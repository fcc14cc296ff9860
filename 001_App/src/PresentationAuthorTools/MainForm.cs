/*
 * A Windows Forms window holding a panel of setting controls, with a progress dialog placed inside
 * it, plus many static one-line wrappers that cast object arguments to WinForms, settings-store
 * and document-export types and forward the call. The constructor loads captions by numeric
 * resource id and snapshots values from Factories.SettingsStore2, both as bools and as
 * "True"/"False" text. It then calls SetupControls and only after that creates the
 * OutputPathBuilder in authorSettings. Opening the page dialog and closing the form both pass the
 * same fourteen-control array and settingsSection to SettingsManager. Each wrapper does an
 * unchecked cast, so an argument of the wrong type throws InvalidCastException, and a null target
 * throws NullReferenceException on member access.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace PresentationAuthorTools
{
    internal partial class MainForm : Form
    {
        /// <summary>
        /// Localized captions, typed as object, each filled once in the constructor from a resource
        /// id.
        /// </summary>
        private object caption1;

        private object caption2;

        private object caption3;

        private object caption4;

        private object caption5;

        private object caption6;

        private object caption7;

        private object caption8;

        private object caption9;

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
        /// Disposed through DisposeObject in Dispose(bool), and only when it is non-null.
        /// </summary>
        private object components;

        internal object externalControl;

        private object uiElement1;

        private object uiElement2;

        private object uiElement3;

        /// <summary>
        /// Setting controls, declared here in a different order from the fixed index order that
        /// GetSettingControls gives them.
        /// </summary>
        private object settingControl2;

        private object settingControl9;

        private object settingControl8;

        private object settingControl7;

        private object settingControl6;

        private object settingControl1;

        private object settingControl4;

        private object settingControl5;

        private object settingControl3;

        private object settingControl10;

        private object settingControl11;

        /// <summary>
        /// Its Checked value is copied into authorSettings.useDefaultDirectory on each
        /// CheckedChanged; it sits at index 11 of the setting array.
        /// </summary>
        private object settingCheckBox;

        private object settingControl13;

        /// <summary>
        /// Receives the sheet name picked in OnSelectSheetLinkClicked and is the last entry, index
        /// 13, of the setting array.
        /// </summary>
        private object sheetNameControl;

        private object uiElement4;

        private object uiElement5;

        private object uiElement6;

        private object uiElement7;

        private object uiElement8;

        /// <summary>
        /// Becomes the parent of the progress dialog's xHZQTHtkcua control each time
        /// OnOpenPageDialogClick runs.
        /// </summary>
        private object dialogHost;

        private object uiElement9;

        private object uiElement10;

        private object caption25;

        private object caption26;

        private object caption27;

        private object caption28;

        private object caption29;

        private object caption30;

        private object caption31;

        /// <summary>
        /// Set true on entry to OnOpenPageDialogClick and false after its last step.
        /// </summary>
        private bool isLoading;

        /// <summary>
        /// Localized text used as the section argument to both SettingsManager calls, so opening
        /// and closing address the same section.
        /// </summary>
        private object settingsSection;

        /// <summary>
        /// Set to 12 in the constructor and passed to the ProgressDialog constructor as the text
        /// "12".
        /// </summary>
        private int dialogMode;

        /// <summary>
        /// Replaced with a new ProgressDialog on every OnOpenPageDialogClick, so only the latest
        /// instance stays referenced here.
        /// </summary>
        private object progressDialog;

        private object uiElement11;

        private object shortText1;

        private object shortText2;

        private object shortText3;

        private object shortText4;

        private object shortText5;

        private object shortText6;

        private object shortText7;

        private object shortText8;

        /// <summary>
        /// Text forms of store values, filled from their own store calls, separate from the bool
        /// fields below; if the store changed between the two calls, the text and the bool could
        /// disagree.
        /// </summary>
        private object autoAddAuthorText;

        private object openPresentationText;

        private object afterUpdateText;

        private object authorSettingValue;

        private object pageNumberingText;

        private object authorPptName;

        private object authorPptValue;

        private object authorNameText;

        private object slideNumbersText;

        private object templateAppliedText;

        private object selectedSlidesText;

        /// <summary>
        /// Bool snapshots taken once in the constructor; later store changes are not reflected
        /// unless they are read again.
        /// </summary>
        private bool autoAddAuthor;

        private bool hasOpenPresentation;

        private bool afterUpdate;

        private bool presentationReadOnly;

        private bool pageNumbering;

        private bool firstRunPending;

        private bool authorPromptNeeded;

        private bool hasAuthorName;

        private bool showSlideNumbers;

        private bool templateApplied;

        private bool hasSelectedSlides;

        /// <summary>
        /// Product name, code and version text read from AppContextLib.AppContext at construction.
        /// </summary>
        private object contextValue1;

        private object contextValue2;

        private object contextValue3;

        /// <summary>
        /// Decimal text of the count returned by GetSlideCount, taken once at construction.
        /// </summary>
        private object slideCountText;

        /// <summary>
        /// Fixed integers assigned in the constructor.
        /// </summary>
        private int layoutValue1;

        private int layoutValue2;

        private int layoutValue3;

        private int layoutValue4;

        private int layoutValue5;

        private int layoutValue6;

        private int layoutValue7;

        private int layoutValue8;

        private int layoutValue9;

        private int layoutValue10;

        private int layoutValue11;

        /// <summary>
        /// Holds an OutputPathBuilder; it stays null until the last line of the constructor.
        /// </summary>
        private object authorSettings;

        private object uiElement12;

        private bool optionFlag1;

        private bool optionFlag2;

        private object statusText;

        /// <summary>
        /// Read by count through GetListCount, which casts it to List&lt;string&gt;.
        /// </summary>
        private List<string> sheetNames;

        /// <summary>
        /// Reassigned to a new SheetNameForm(2) when the page dialog opens and after each accepted
        /// sheet selection.
        /// </summary>
        private object sheetSelector;

        /// <summary>
        /// On the disposing path it releases components before base cleanup; on the finalizer path,
        /// disposing is false and only the base runs.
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
        /// Order matters: the static store and context reads happen before SetupControls, and
        /// authorSettings is created only after SetupControls returns.
        /// </summary>
        internal MainForm()
        {
            // Runs Bootstrap4.EntryStub.DoNothing before any resource or settings read in this
            // constructor.
            RefreshAuthorData();
            // Each number is a key passed to Resources.ResourceLookup.GetString; the result is
            // stored unconverted as object.
            caption1 = GetLocalizedText(96176);
            caption2 = GetLocalizedText(96268);
            caption3 = GetLocalizedText(96360);
            caption4 = GetLocalizedText(96428);
            caption5 = GetLocalizedText(96496);
            caption6 = GetLocalizedText(96548);
            caption7 = GetLocalizedText(96600);
            caption8 = GetLocalizedText(96652);
            caption9 = GetLocalizedText(96704);
            caption10 = GetLocalizedText(96756);
            caption11 = GetLocalizedText(96808);
            caption12 = GetLocalizedText(96860);
            caption13 = GetLocalizedText(96912);
            caption14 = GetLocalizedText(96964);
            caption15 = GetLocalizedText(97032);
            caption16 = GetLocalizedText(97084);
            caption17 = GetLocalizedText(26286);
            caption18 = GetLocalizedText(97152);
            caption19 = GetLocalizedText(65958);
            caption20 = GetLocalizedText(66010);
            caption21 = GetLocalizedText(25618);
            caption22 = GetLocalizedText(26182);
            caption23 = GetLocalizedText(97220);
            caption24 = GetLocalizedText(97312);
            caption25 = GetLocalizedText(97380);
            caption26 = GetLocalizedText(97432);
            caption27 = GetLocalizedText(97628);
            caption28 = GetLocalizedText(97848);
            caption29 = GetLocalizedText(97940);
            caption30 = GetLocalizedText(90380);
            caption31 = GetLocalizedText(98008);
            settingsSection = GetLocalizedText(98060);
            // Passed later as dialogMode.ToString(), so the dialog receives the text "12".
            dialogMode = 12;
            shortText1 = GetLocalizedText(31776);
            shortText2 = GetLocalizedText(31790);
            shortText3 = GetLocalizedText(31804);
            shortText4 = GetLocalizedText(31818);
            shortText5 = GetLocalizedText(31832);
            shortText6 = GetLocalizedText(31846);
            shortText7 = GetLocalizedText(31860);
            shortText8 = GetLocalizedText(31874);
            // bool.ToString gives "True" or "False"; each of these flags is read from the store
            // again below for its bool field.
            autoAddAuthorText = IsAuthorAutoAddEnabled().ToString();
            openPresentationText = HasOpenPresentation().ToString();
            afterUpdateText = IsAfterUpdateEnabled().ToString();
            // Value-type settings are stored as returned, with no text conversion.
            authorSettingValue = GetAuthorSettingValue();
            pageNumberingText = IsPageNumberingEnabled().ToString();
            authorPptName = GetAuthorPPTName();
            authorPptValue = GetAuthorPPTValue();
            authorNameText = HasAuthorName().ToString();
            slideNumbersText = ShouldShowSlideNumbers().ToString();
            templateAppliedText = IsTemplateApplied().ToString();
            selectedSlidesText = HasSelectedSlides().ToString();
            // Second reads of the same flags, plus IsPresentationReadOnly, IsFirstRunPending and
            // IsAuthorPromptNeeded, which have no text form above.
            autoAddAuthor = IsAuthorAutoAddEnabled();
            hasOpenPresentation = HasOpenPresentation();
            afterUpdate = IsAfterUpdateEnabled();
            presentationReadOnly = IsPresentationReadOnly();
            pageNumbering = IsPageNumberingEnabled();
            firstRunPending = IsFirstRunPending();
            authorPromptNeeded = IsAuthorPromptNeeded();
            hasAuthorName = HasAuthorName();
            showSlideNumbers = ShouldShowSlideNumbers();
            templateApplied = IsTemplateApplied();
            hasSelectedSlides = HasSelectedSlides();
            contextValue1 = AppContextLib.AppContext.ProductName;
            contextValue2 = AppContextLib.AppContext.ProductCode;
            // The version object is converted to its string form here; the other two context
            // values are stored as returned.
            contextValue3 = AppContextLib.AppContext.ProductVersion.ToString();
            // The int from AppContext.Wjb9by36Vcl becomes decimal text, for example 7 becomes "7".
            slideCountText = GetSlideCount().ToString();
            // Fixed constants; value 20 appears twice, in layoutValue2 and layoutValue6.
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
            statusText = "";
            SetupControls();
            // This is assigned only after SetupControls has run, so
            // nothing it triggers can use authorSettings yet.
            // OnSettingCheckBoxCheckedChanged casts this field, so a CheckedChanged raised before
            // this line would hit a null reference.
            authorSettings = new PathUtilities.OutputPathBuilder();
        }
        /// <summary>
        /// Runs four steps in order: sends the setting controls and settingsSection to
        /// SettingsManager.CountMatchingItems, makes a new sheet selector, creates a progress
        /// dialog owned by this form, then moves the dialog's xHZQTHtkcua control into dialogHost.
        /// </summary>
        internal void OnOpenPageDialogClick(object sender, EventArgs e)
        {
            isLoading = true;
            // The count returned by CountMatchingItems is discarded.
            InvokeSlideOperation(GetSettingControls(), settingsSection);
            sheetSelector = new SolidWorksSheetDialog.SheetNameForm(2);
            // FindForm starts at the control itself, so called on this form it returns this form,
            // which becomes the dialog's owner argument.
            progressDialog = new AuthorPanelTools.ProgressDialog(dialogMode.ToString(), (Form)GetParentForm(this));
            // Assigning Parent removes the control from any previous parent's Controls and adds it
            // to dialogHost's, so it now draws inside this form.
            SetParentControl(((AuthorPanelTools.ProgressDialog)progressDialog).xHZQTHtkcua, dialogHost);
            isLoading = false;
        }
        /// <summary>
        /// Sends the same control array and section as the open handler; the bool result is ignored
        /// and e.Cancel is untouched, so this never stops the close.
        /// </summary>
        private void MainForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            ConfirmSlideOverwrite(GetSettingControls(), settingsSection);
        }
        /// <summary>
        /// Builds a new array on each call with a fixed order, for example index 11 is
        /// settingCheckBox and 13 is sheetNameControl; a null field yields a null entry, and a
        /// field that is not a Control throws InvalidCastException.
        /// </summary>
        [global::System.Runtime.CompilerServices.SpecialName]
        private Control[] GetSettingControls()
        {
            Control[] controls = new Control[14];
            controls[0] = (Control)settingControl1;
            controls[1] = (Control)settingControl2;
            controls[2] = (Control)settingControl3;
            controls[3] = (Control)settingControl4;
            controls[4] = (Control)settingControl5;
            controls[5] = (Control)settingControl6;
            controls[6] = (Control)settingControl7;
            controls[7] = (Control)settingControl8;
            controls[8] = (Control)settingControl9;
            controls[9] = (Control)settingControl10;
            controls[10] = (Control)settingControl11;
            controls[11] = (Control)settingCheckBox;
            controls[12] = (Control)settingControl13;
            controls[13] = (Control)sheetNameControl;
            return controls;
        }
        /// <summary>
        /// Copies the box's current Checked value into the OutputPathBuilder each time it changes,
        /// so the builder follows the box.
        /// </summary>
        private void OnSettingCheckBoxCheckedChanged(object sender, EventArgs e)
        {
            ((PathUtilities.OutputPathBuilder)authorSettings).useDefaultDirectory = IsCheckBoxChecked(settingCheckBox);
        }
        private bool ValidateDocument(SolidWorks.Interop.sldworks.ModelDoc2 document, string sheetName)
        {
            return false;
        }
        /// <summary>
        /// Shows a modal SheetNameForm(2); any result other than OK leaves sheetNameControl
        /// unchanged.
        /// </summary>
        private void OnSelectSheetLinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            SolidWorksSheetDialog.SheetNameForm selector = new SolidWorksSheetDialog.SheetNameForm(2);
            if (ShowFormDialog(selector) != DialogResult.OK)
            {
                return;
            }
            // On OK, the name from GetSheetName becomes the control's text, and sheetSelector is
            // then replaced by a fresh form rather than the one just shown.
            SetText(sheetNameControl, GetSelectedValue(selector));
            sheetSelector = new SolidWorksSheetDialog.SheetNameForm(2);
        }
        /// <summary>
        /// Forwards index 52 to ShellHelper.GetFormByIndex and discards the result;
        /// OnShowForm6Click does the same with 6.
        /// </summary>
        private void OnShowForm52Click(object sender, EventArgs e)
        {
            GetStringById(52);
        }
        private void OnShowForm6Click(object sender, EventArgs e)
        {
            GetStringById(6);
        }
        /// <summary>
        /// The runtime runs this once, before first use of MainForm, so
        /// Startup5.StaticInitializer.Initialize precedes the instance constructor.
        /// </summary>
        static MainForm()
        {
            InitializeStaticData();
        }

        /// <summary>
        /// Casts to IDisposable, so a target that does not implement it throws
        /// InvalidCastException; Dispose checks components for null before calling.
        /// </summary>
        internal static void DisposeObject(object target)
        {
            ((IDisposable)target).Dispose();
        }

        /// <summary>
        /// Returns a constant; AlwaysFalse below is its counterpart.
        /// </summary>
        internal static bool AlwaysTrue()
        {
            return true;
        }

        internal static bool AlwaysFalse()
        {
            return false;
        }

        /// <summary>
        /// SuspendLayout calls nest: each one must be matched by a ResumeLayout before layout runs
        /// again; SuspendChildLayout below has the same body.
        /// </summary>
        internal static void SuspendControlLayout(object control)
        {
            ((Control)control).SuspendLayout();
        }

        internal static void SuspendChildLayout(object control)
        {
            ((Control)control).SuspendLayout();
        }

        /// <summary>
        /// Returns the control's ControlCollection as object; GetChildControls below returns the
        /// same collection.
        /// </summary>
        internal static object GetControls(object control)
        {
            return ((Control)control).Controls;
        }

        internal static void AddControl(object collection, object control)
        {
            ((Control.ControlCollection)collection).Add((Control)control);
        }

        internal static void SetDock(object control, DockStyle dock)
        {
            ((Control)control).Dock = dock;
        }

        internal static void SetLocation(object control, Point location)
        {
            ((Control)control).Location = location;
        }

        /// <summary>
        /// Looks up the resource by id and returns the result as object.
        /// </summary>
        internal static object GetLocalizedText(int id)
        {
            return Resources.ResourceLookup.GetString(id);
        }

        /// <summary>
        /// SetFormName below has the same body; both cast the name to string.
        /// </summary>
        internal static void SetControlName(object control, object name)
        {
            ((Control)control).Name = (string)name;
        }

        internal static void SetSize(object control, Size size)
        {
            ((Control)control).Size = size;
        }

        internal static void SetTabIndex(object control, int index)
        {
            ((Control)control).TabIndex = index;
        }

        internal static void SetAutoSize(object control, bool value)
        {
            ((Control)control).AutoSize = value;
        }

        /// <summary>
        /// The text must be a string or null; any other type throws InvalidCastException.
        /// </summary>
        internal static void SetText(object control, object text)
        {
            ((Control)control).Text = (string)text;
        }

        internal static void SetVisible(object control, bool value)
        {
            ((Control)control).Visible = value;
        }

        internal static void SetAnchor(object control, AnchorStyles anchor)
        {
            ((Control)control).Anchor = anchor;
        }

        internal static void SetBackColor(object control, Color color)
        {
            ((Control)control).BackColor = color;
        }

        internal static void SetFlatStyle(object button, FlatStyle style)
        {
            ((ButtonBase)button).FlatStyle = style;
        }

        internal static void SetFont(object control, object font)
        {
            ((Control)control).Font = (Font)font;
        }

        internal static void SetImageAlign(object button, ContentAlignment alignment)
        {
            ((ButtonBase)button).ImageAlign = alignment;
        }

        internal static void SetUseVisualStyleBackColor(object button, bool value)
        {
            ((ButtonBase)button).UseVisualStyleBackColor = value;
        }

        /// <summary>
        /// Adds rather than replaces, so subscribing the same handler twice makes it run twice per
        /// click.
        /// </summary>
        internal static void AddClickHandler(object control, object handler)
        {
            ((Control)control).Click += (EventHandler)handler;
        }

        internal static void SetTabStop(object linkLabel, bool value)
        {
            ((LinkLabel)linkLabel).TabStop = value;
        }

        /// <summary>
        /// The handler must be a LinkLabelLinkClickedEventHandler; a plain EventHandler fails the
        /// cast.
        /// </summary>
        internal static void AddLinkClickedHandler(object linkLabel, object handler)
        {
            ((LinkLabel)linkLabel).LinkClicked += (LinkLabelLinkClickedEventHandler)handler;
        }

        /// <summary>
        /// Fixed color, not the system link color.
        /// </summary>
        internal static Color GetLinkColor()
        {
            return Color.Blue;
        }

        internal static void SetForeColor(object control, Color color)
        {
            ((Control)control).ForeColor = color;
        }

        /// <summary>
        /// The handler must be an EventHandler, cast from object.
        /// </summary>
        internal static void AddCheckedChangedHandler(object checkBox, object handler)
        {
            ((CheckBox)checkBox).CheckedChanged += (EventHandler)handler;
        }

        internal static void SetBorderStyle(object panel, BorderStyle style)
        {
            ((Panel)panel).BorderStyle = style;
        }

        internal static void SetFormattingEnabled(object listControl, bool value)
        {
            ((ListControl)listControl).FormattingEnabled = value;
        }

        internal static object GetItems(object comboBox)
        {
            return ((ComboBox)comboBox).Items;
        }

        /// <summary>
        /// The values must be an object[], which is appended in order to the items.
        /// </summary>
        internal static void AddItems(object items, object values)
        {
            ((ComboBox.ObjectCollection)items).AddRange((object[])values);
        }

        /// <summary>
        /// Assigning a value different from the current one raises CheckedChanged on the box.
        /// </summary>
        internal static void SetChecked(object checkBox, bool value)
        {
            ((CheckBox)checkBox).Checked = value;
        }

        /// <summary>
        /// Moving between Unchecked and Checked or Indeterminate flips Checked and raises
        /// CheckedChanged as well as CheckStateChanged.
        /// </summary>
        internal static void SetCheckState(object checkBox, CheckState state)
        {
            ((CheckBox)checkBox).CheckState = state;
        }

        /// <summary>
        /// Returns the system's current control text color rather than a fixed color.
        /// </summary>
        internal static Color GetControlTextColor()
        {
            return SystemColors.ControlText;
        }

        internal static void SetAllowDrop(object control, bool value)
        {
            ((Control)control).AllowDrop = value;
        }

        /// <summary>
        /// AutoScaleDimensions and AutoScaleMode together set how the container rescales when the
        /// screen's font or DPI differs.
        /// </summary>
        internal static void SetAutoScaleDimensions(object container, SizeF dimensions)
        {
            ((ContainerControl)container).AutoScaleDimensions = dimensions;
        }

        internal static void SetAutoScaleMode(object container, AutoScaleMode mode)
        {
            ((ContainerControl)container).AutoScaleMode = mode;
        }

        internal static void SetClientSize(object form, Size size)
        {
            ((Form)form).ClientSize = size;
        }

        internal static object GetChildControls(object control)
        {
            return ((Control)control).Controls;
        }

        internal static void SetKeyPreview(object form, bool value)
        {
            ((Form)form).KeyPreview = value;
        }

        internal static void SetFormName(object control, object name)
        {
            ((Control)control).Name = (string)name;
        }

        internal static void SetStartPosition(object form, FormStartPosition position)
        {
            ((Form)form).StartPosition = position;
        }

        /// <summary>
        /// The handler must be a FormClosingEventHandler, cast from object.
        /// </summary>
        internal static void AddFormClosingHandler(object form, object handler)
        {
            ((Form)form).FormClosing += (FormClosingEventHandler)handler;
        }

        internal static void AddLoadHandler(object form, object handler)
        {
            ((Form)form).Load += (EventHandler)handler;
        }

        /// <summary>
        /// With performLayout true, pending layout runs once the suspend count returns to zero;
        /// ResumeChildLayout has the same body.
        /// </summary>
        internal static void ResumeControlLayout(object control, bool performLayout)
        {
            ((Control)control).ResumeLayout(performLayout);
        }

        internal static void PerformControlLayout(object control)
        {
            ((Control)control).PerformLayout();
        }

        internal static void ResumeChildLayout(object control, bool performLayout)
        {
            ((Control)control).ResumeLayout(performLayout);
        }

        /// <summary>
        /// Calls only Bootstrap4.EntryStub.DoNothing.
        /// </summary>
        internal static void RefreshAuthorData()
        {
            Bootstrap4.EntryStub.DoNothing();
        }

        /// <summary>
        /// Each of these wrappers reads Factories.SettingsStore2 again on every call; nothing is
        /// cached here.
        /// </summary>
        internal static bool IsAuthorAutoAddEnabled()
        {
            return Factories.SettingsStore2.ayLLDJbngqf();
        }

        internal static bool HasOpenPresentation()
        {
            return Factories.SettingsStore2.qyoLDTrW0q7();
        }

        /// <summary>
        /// Reads a store field directly rather than calling a method.
        /// </summary>
        internal static bool IsAfterUpdateEnabled()
        {
            return Factories.SettingsStore2.bAfterUpdate;
        }

        internal static object GetAuthorSettingValue()
        {
            return Factories.SettingsStore2.s9CLcSu6FNW();
        }

        internal static bool IsPageNumberingEnabled()
        {
            return Factories.SettingsStore2.i1mLcPDrGH0();
        }

        /// <summary>
        /// Returns the store fields as object without conversion.
        /// </summary>
        internal static object GetAuthorPPTName()
        {
            return Factories.SettingsStore2.bAutoAddAuthorPPTName;
        }

        internal static object GetAuthorPPTValue()
        {
            return Factories.SettingsStore2.bAutoAddAuthorPPTValue;
        }

        internal static bool HasAuthorName()
        {
            return Factories.SettingsStore2.MPkLcXdO3pn();
        }

        internal static bool ShouldShowSlideNumbers()
        {
            return Factories.SettingsStore2.h0eLcxJpru2();
        }

        internal static bool IsTemplateApplied()
        {
            return Factories.SettingsStore2.KgkLDM1kh90();
        }

        internal static bool HasSelectedSlides()
        {
            return Factories.SettingsStore2.RMbLDVtBaFc();
        }

        internal static bool IsPresentationReadOnly()
        {
            return Factories.SettingsStore2.ULtLczG0qHw();
        }

        internal static bool IsFirstRunPending()
        {
            return Factories.SettingsStore2.uXJLDOn0FUW();
        }

        internal static bool IsAuthorPromptNeeded()
        {
            return Factories.SettingsStore2.FHVLDksm9gx();
        }

        /// <summary>
        /// Forwards to AppContext.Wjb9by36Vcl and returns its int.
        /// </summary>
        internal static int GetSlideCount()
        {
            return AppContextLib.AppContext.Wjb9by36Vcl();
        }

        /// <summary>
        /// Passes both arguments uncast to SettingsManager.CountMatchingItems and returns its
        /// count.
        /// </summary>
        internal static int InvokeSlideOperation(object controls, object section)
        {
            return SettingsStore.SettingsManager.CountMatchingItems(controls, section);
        }

        /// <summary>
        /// Walks up from the control to the nearest Form, including the control itself, and returns
        /// null if there is none.
        /// </summary>
        internal static object GetParentForm(object control)
        {
            return ((Control)control).FindForm();
        }

        internal static void SetParentControl(object control, object parent)
        {
            ((Control)control).Parent = (Control)parent;
        }

        /// <summary>
        /// Returns the bool from SettingsManager.MatchesControlValue for the given controls and
        /// section.
        /// </summary>
        internal static bool ConfirmSlideOverwrite(object controls, object section)
        {
            return SettingsStore.SettingsManager.MatchesControlValue(controls, section);
        }

        /// <summary>
        /// A null string throws NullReferenceException.
        /// </summary>
        internal static int GetStringLength(object text)
        {
            return ((string)text).Length;
        }

        internal static bool IsCheckBoxChecked(object checkBox)
        {
            return ((CheckBox)checkBox).Checked;
        }

        /// <summary>
        /// Returns a plain enumerator; callers advance it with MoveToNextElement and read
        /// GetCurrentElement only after MoveNext has returned true.
        /// </summary>
        internal static object GetArrangedElements(object collection)
        {
            return ((System.Windows.Forms.Layout.ArrangedElementCollection)collection).GetEnumerator();
        }

        internal static object GetCurrentElement(object enumerator)
        {
            return ((System.Collections.IEnumerator)enumerator).Current;
        }

        /// <summary>
        /// Turns a runtime type handle into its Type object.
        /// </summary>
        internal static Type ToSystemType(RuntimeTypeHandle handle)
        {
            return Type.GetTypeFromHandle(handle);
        }

        /// <summary>
        /// Compares Type objects with the inequality operator, so two handles to the same runtime
        /// type give false.
        /// </summary>
        internal static bool AreTypesDifferent(Type first, Type second)
        {
            return first != second;
        }

        internal static object GetControlText(object control)
        {
            return ((Control)control).Text;
        }

        /// <summary>
        /// Ordinal, case-sensitive comparison: "Ab" and "ab" differ, and null equals only null.
        /// </summary>
        internal static bool AreStringsEqual(object first, object second)
        {
            return (string)first == (string)second;
        }

        /// <summary>
        /// Removes leading and trailing white space; a null argument throws NullReferenceException.
        /// </summary>
        internal static object TrimString(object text)
        {
            return ((string)text).Trim();
        }

        internal static bool MoveToNextElement(object enumerator)
        {
            return ((System.Collections.IEnumerator)enumerator).MoveNext();
        }

        /// <summary>
        /// Casts all five arguments and starts ProgressDialog.Run with the exporter, button, action
        /// kind and callback.
        /// </summary>
        internal static void ConfigureWizardStep(object dialog, object exporter, object button, object kind, object callback)
        {
            ((AuthorPanelTools.ProgressDialog)dialog).Run((PptExport.SlideExporter)exporter, (Button)button, (AuthorPanelTools.ProgressDialog.ActionKind)kind, (AuthorPanelTools.ProgressDialog.ActionCallback)callback);
        }

        /// <summary>
        /// Passes the text to SlideExporter.AppendNewRow.
        /// </summary>
        internal static void SetStepTitle(object exporter, object text)
        {
            ((PptExport.SlideExporter)exporter).AppendNewRow((string)text);
        }

        /// <summary>
        /// Returns the result of SolidWorksDocumentHelper.ActivateDocument for the document.
        /// </summary>
        internal static bool IsEmptyValue(object document)
        {
            return ActiveDocHost.SolidWorksDocumentHelper.ActivateDocument(document);
        }

        /// <summary>
        /// Forwards the value uncast to FileTools.ParseSearchPattern.
        /// </summary>
        internal static object GetUnderlyingObject(object value)
        {
            return FileUtilities.FileTools.ParseSearchPattern(value);
        }

        /// <summary>
        /// Asks the sheet form to compose a name from the document, the sheet and the given name.
        /// </summary>
        internal static object ReadSheetValue(object selector, object document, object sheet, object name)
        {
            return ((SolidWorksSheetDialog.SheetNameForm)selector).ComposeSheetName((SolidWorks.Interop.sldworks.ModelDoc2)document, (SolidWorks.Interop.sldworks.Sheet)sheet, (string)name);
        }

        /// <summary>
        /// Builds a path from section and key, for example with the builder held in authorSettings.
        /// </summary>
        internal static object LookupSetting(object settings, object section, object key)
        {
            return ((PathUtilities.OutputPathBuilder)settings).BuildOutputPath((string)section, (string)key);
        }

        /// <summary>
        /// Returns the result of SolidWorksSessionManager.s5ck040Qxm2 unchanged.
        /// </summary>
        internal static object GetCurrentUserName()
        {
            return BinderServices.SolidWorksSessionManager.s5ck040Qxm2();
        }

        /// <summary>
        /// For "abcdef" with start 2 and length 3 it returns "cde"; a start plus length past the
        /// end throws ArgumentOutOfRangeException.
        /// </summary>
        internal static object GetSubstring(object text, int start, int length)
        {
            return ((string)text).Substring(start, length);
        }

        /// <summary>
        /// "42" gives 42; null gives 0, non-numeric text throws FormatException, and values beyond
        /// the Int32 range throw OverflowException.
        /// </summary>
        internal static int ParseInteger(object text)
        {
            return Convert.ToInt32((string)text);
        }

        /// <summary>
        /// For "abcdef" with start 2 it returns "cdef"; a start past the end throws
        /// ArgumentOutOfRangeException.
        /// </summary>
        internal static object GetSubstringFrom(object text, int start)
        {
            return ((string)text).Substring(start);
        }

        /// <summary>
        /// Calls ViewZoomtofit2 through the IModelDoc2 interface, so the document must implement
        /// it.
        /// </summary>
        internal static void ZoomToFit(object document)
        {
            ((SolidWorks.Interop.sldworks.IModelDoc2)document).ViewZoomtofit2();
        }

        /// <summary>
        /// Lowercases using the current culture's casing rules.
        /// </summary>
        internal static object ToLowerString(object text)
        {
            return ((string)text).ToLower();
        }

        /// <summary>
        /// Passes the document, the all-sheets flag and the sheet index to
        /// SheetPdfExporter.BuildPdfExportData.
        /// </summary>
        internal static object GetDocumentSheetInfo(object exporter, object document, bool allSheets, int index)
        {
            return ((SheetExport.SheetPdfExporter)exporter).BuildPdfExportData((SolidWorks.Interop.sldworks.ModelDoc2)document, allSheets, index);
        }

        /// <summary>
        /// Returns SessionCloser.CanCloseSession as is.
        /// </summary>
        internal static bool HasValidLicense()
        {
            return Flags.SessionCloser.CanCloseSession();
        }

        /// <summary>
        /// "ab" and "cd" give "abcd"; a null argument adds nothing.
        /// </summary>
        internal static object ConcatStrings(object first, object second)
        {
            return string.Concat((string)first, (string)second);
        }

        /// <summary>
        /// Forwards the value uncast to FileTools.BuildPathSegments.
        /// </summary>
        internal static object ReadComProperty(object value)
        {
            return FileUtilities.FileTools.BuildPathSegments(value);
        }

        /// <summary>
        /// Only the document and name are cast; the value reaches ApplyProperty as object.
        /// </summary>
        internal static bool ProcessSheetNames(object helper, object document, object name, object value)
        {
            return ((SolidWorksDocumentTasks.SolidWorksDocumentHelper)helper).ApplyProperty((SolidWorks.Interop.sldworks.ModelDoc2)document, (string)name, value);
        }

        /// <summary>
        /// All three values pass uncast to TextFileHelper.FormatTextWithFlag.
        /// </summary>
        internal static object InvokeMember(object text, object format, bool flag)
        {
            return ValueComparison.TextFileHelper.FormatTextWithFlag(text, format, flag);
        }

        /// <summary>
        /// Appends the text to the exporter's body; AddEntry below sends it to AppendSixthColumn
        /// instead.
        /// </summary>
        internal static void AddLine(object exporter, object text)
        {
            ((PptExport.SlideExporter)exporter).AppendToBody((string)text);
        }

        internal static void AddEntry(object exporter, object text)
        {
            ((PptExport.SlideExporter)exporter).AppendSixthColumn((string)text);
        }

        /// <summary>
        /// The argument must be a List&lt;string&gt;, for example sheetNames.
        /// </summary>
        internal static int GetListCount(object list)
        {
            return ((List<string>)list).Count;
        }

        /// <summary>
        /// On Windows this is the two-character carriage-return and line-feed sequence.
        /// </summary>
        internal static object GetNewLine()
        {
            return Environment.NewLine;
        }

        /// <summary>
        /// Joins the three strings in order, for example "a", "-" and "b" give "a-b".
        /// </summary>
        internal static object ConcatThreeStrings(object first, object second, object third)
        {
            return string.Concat((string)first, (string)second, (string)third);
        }

        /// <summary>
        /// Shows a modal box with only an OK button and returns the button result.
        /// </summary>
        internal static DialogResult ShowMessage(object text, object caption)
        {
            return MessageBox.Show((string)text, (string)caption);
        }

        /// <summary>
        /// Blocks until the form closes and returns its DialogResult.
        /// </summary>
        internal static DialogResult ShowFormDialog(object form)
        {
            return ((Form)form).ShowDialog();
        }

        /// <summary>
        /// Reads the chosen sheet name from the form, normally after ShowFormDialog has returned
        /// OK.
        /// </summary>
        internal static object GetSelectedValue(object selector)
        {
            return ((SolidWorksSheetDialog.SheetNameForm)selector).GetSheetName();
        }

        /// <summary>
        /// Forwards the index to ShellHelper.GetFormByIndex and returns that result as object.
        /// </summary>
        internal static object GetStringById(int index)
        {
            return AppHelpers.ShellHelper.GetFormByIndex(index);
        }

        /// <summary>
        /// Called only from the static constructor, so it runs once for the type.
        /// </summary>
        internal static void InitializeStaticData()
        {
            Startup5.StaticInitializer.Initialize();
        }
    }
}
