/*
 * Sets up a settings form whose option controls are passed to SettingsStore.SettingsManager as one
 * ordered array, together with a key from ResourceLookup, when the form loads and again when it
 * closes. On load it also creates an AuthorPanelTools.ProgressDialog owned by the containing form
 * and moves that dialog's xHZQTHtkcua control into progressHost. Clicking a radio button turns the
 * options panel's other controls on or off to match firstRadio, then turns four check boxes back
 * on. The constructor fills text fields from ResourceLookup and takes flag values from
 * Factories.SettingsStore2 and AppContextLib.AppContext before InitializeComponent runs. Most
 * other members are static wrappers that cast an object argument and make one call.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;

namespace SolidWorksReport
{
    /// <summary>
    ///     Represents the Windows MainForm.
    /// </summary>
    internal partial class MainForm : Form
    {
        /// <summary>
        ///     Releases the unmanaged resources used by the
        ///     MainForm and optionally releases
        ///     the managed resources.
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // The components container is disposed only on the disposing path. DisposeObject casts
            // it to IDisposable, so a value that is not disposable would throw
            // InvalidCastException here.
            if (disposing && (components != null))
            {
                DisposeObject(components);
            }

            // base.Dispose runs in both paths, whether or not components was set, so the Form's
            // own cleanup is never skipped.
            base.Dispose(disposing);
        }

        /// <summary>
        /// The runtime runs this static constructor once, before the first instance is created or
        /// any static member is used, so StaticInitializer.Initialize has finished before the
        /// instance constructor reads any resources.
        /// </summary>
        static MainForm()
        {
            InitializeTypeData();
        }

        /// <summary>
        ///     Initializes a new instance of the MainForm class.
        /// </summary>
        internal MainForm()
        {
            // Each textNN field is set to the string that ResourceLookup.GetString returns for its
            // integer token, stored as object. The tokens are looked up once for each form
            // instance.
            text01 = GetResourceByToken(352782);
            text02 = GetResourceByToken(25406);
            text03 = GetResourceByToken(352874);
            text04 = GetResourceByToken(352926);
            text05 = GetResourceByToken(352978);
            text06 = GetResourceByToken(25458);
            text07 = GetResourceByToken(353046);
            text08 = GetResourceByToken(25510);
            text09 = GetResourceByToken(353098);
            text10 = GetResourceByToken(25538);
            text11 = GetResourceByToken(353150);
            text12 = GetResourceByToken(277726);
            text13 = GetResourceByToken(353218);
            text14 = GetResourceByToken(264782);
            text15 = GetResourceByToken(100324);
            text16 = GetResourceByToken(98008);
            text17 = GetResourceByToken(353270);
            text18 = GetResourceByToken(353362);
            text19 = GetResourceByToken(353454);
            text20 = GetResourceByToken(353546);
            text21 = GetResourceByToken(353638);
            text22 = GetResourceByToken(15400);
            text23 = GetResourceByToken(31670);
            text24 = GetResourceByToken(31698);
            text25 = GetResourceByToken(31726);
            text26 = GetResourceByToken(353690);
            text27 = GetResourceByToken(353742);
            text28 = GetResourceByToken(353794);
            text29 = GetResourceByToken(353862);
            text30 = GetResourceByToken(353890);
            text31 = GetResourceByToken(353918);
            text32 = GetResourceByToken(353970);
            text33 = GetResourceByToken(277570);
            text34 = GetResourceByToken(277674);
            text35 = GetResourceByToken(31642);
            text36 = GetResourceByToken(296838);
            // The same key is passed to both SettingsManager calls, in OnReportFormLoad and in
            // OnMainFormClosing, so both calls work with one value for each form.
            settingsKey = GetResourceByToken(354022);
            // OnReportFormLoad converts this value to the string "123" and passes it to the
            // ProgressDialog constructor.
            progressId = 123;
            text37 = GetResourceByToken(31776);
            text38 = GetResourceByToken(31790);
            text39 = GetResourceByToken(31804);
            text40 = GetResourceByToken(31818);
            text41 = GetResourceByToken(31832);
            text42 = GetResourceByToken(31846);
            text43 = GetResourceByToken(31860);
            text44 = GetResourceByToken(31874);
            // These fields hold the ToString form of each bool, so true becomes "True" and false
            // becomes "False". The same getters are called again below for the bool fields, so
            // each text and bool pair comes from two separate reads.
            exportReadyText = CheckExportReady().ToString();
            activeSlidesText = HasActiveSlidesCheck().ToString();
            afterUpdateText = IsAfterUpdateFlag().ToString();
            // selectedItem and the two author fields keep the raw object that SettingsStore2
            // returns, not its text.
            selectedItem = GetSelectedItem();
            pendingFormatText = HasPendingFormatChanges().ToString();
            authorPptName = GetAuthorPptName();
            authorPptValue = GetAuthorPptValue();
            markedForSaveText = IsMarkedForSaveFlag().ToString();
            enabledFlagText = IsEnabledFlag2().ToString();
            selectionValidText = IsSelectionValid2().ToString();
            documentOpenText = HasDocumentOpen().ToString();
            // These bool fields are captured once, when the form is constructed.
            exportReady = CheckExportReady();
            hasActiveSlides = HasActiveSlidesCheck();
            afterUpdate = IsAfterUpdateFlag();
            storedFlag = GetStoredFlag();
            pendingFormatChanges = HasPendingFormatChanges();
            templateLoaded = IsTemplateLoaded2();
            fileReadOnly = IsFileReadOnly();
            markedForSave = IsMarkedForSaveFlag();
            enabledFlag = IsEnabledFlag2();
            selectionValid = IsSelectionValid2();
            documentOpen = HasDocumentOpen();
            // contextText holds ProductVersion as text, and slideCountText holds the int from
            // GetSlideCount as text. For example, a count of 7 is stored as "7".
            contextValue1 = AppContextLib.AppContext.ProductName;
            contextValue2 = AppContextLib.AppContext.ProductCode;
            contextText = AppContextLib.AppContext.ProductVersion.ToString();
            slideCountText = GetSlideCount().ToString();
            // number12 through number17, selectionMode and selectionType are not assigned here, so
            // they start at 0. With both selection fields at 0, GetSelectionCode returns 3.
            number01 = 10;
            number02 = 20;
            number03 = 11;
            number04 = 12;
            number05 = 13;
            number06 = 20;
            number07 = 30;
            number08 = 31;
            number09 = 50;
            number10 = 60;
            number11 = 70;
            number18 = 2;
            number19 = 3;
            number20 = 2;
            number21 = 3;
            number22 = 2;
            firstFlag = true;
            secondFlag = true;
            // InitializeComponent runs after every field above has been assigned.
            InitializeComponent();
        }

        /// <summary>
        /// SettingsControls builds a new 19-entry array, which goes to CountMatchingItems with
        /// settingsKey, and the int result is discarded. FindForm returns null when this control is
        /// not on a form, and in that case the dialog receives a null owner.
        /// </summary>
        internal void OnReportFormLoad(object sender, EventArgs e)
        {
            CompareItems(SettingsControls, settingsKey);
            progressDialog = new AuthorPanelTools.ProgressDialog(progressId.ToString(), (Form)GetParentForm(this));
            // Setting Parent removes the dialog's control from its current container and adds it
            // to progressHost's Controls, so the control appears inside this form.
            SetParentControl(((AuthorPanelTools.ProgressDialog)progressDialog).xHZQTHtkcua, progressHost);
        }

        /// <summary>
        /// The same control order and settingsKey that were used on load are passed to
        /// MatchesControlValue. Its bool result is ignored and e.Cancel is left unchanged, so this
        /// handler does not stop the form from closing.
        /// </summary>
        private void OnMainFormClosing(object sender, FormClosingEventArgs e)
        {
            IsSameItem(SettingsControls, settingsKey);
        }

        /// <summary>
        /// Each read builds a new array in a fixed order: the five radios from fifth to first, then
        /// optionGroup, the check boxes and combo boxes, and the two groups last. Inserting or
        /// reordering entries changes the index of every later control, and SettingsManager
        /// receives those indexes on both load and closing.
        /// </summary>
        private Control[] SettingsControls
        {
            get
            {
                Control[] controls = new Control[19];
                controls[0] = (Control)fifthRadio;
                controls[1] = (Control)fourthRadio;
                controls[2] = (Control)thirdRadio;
                controls[3] = (Control)secondRadio;
                controls[4] = (Control)firstRadio;
                controls[5] = (Control)optionGroup;
                controls[6] = (Control)checkBox1;
                controls[7] = (Control)checkBox2;
                controls[8] = (Control)checkBox3;
                controls[9] = (Control)checkBox4;
                controls[10] = (Control)checkBox5;
                controls[11] = (Control)comboBox1;
                controls[12] = (Control)extraControl;
                controls[13] = (Control)comboBox2;
                controls[14] = (Control)checkBox6;
                controls[15] = (Control)checkBox7;
                controls[16] = (Control)checkBox8;
                controls[17] = (Control)radioGroup;
                controls[18] = (Control)settingsGroup;
                return controls;
            }
        }

        /// <summary>
        /// selectionMode is checked before selectionType, and the first match decides the result.
        /// For example, mode 0 with type 8 gives 5, but mode 1 with type 8 gives 2 because the mode
        /// rule matches first.
        /// </summary>
        internal int GetSelectionCode()
        {
            if (selectionMode == 2)
                return 1;
            if (selectionMode == 1)
                return 2;
            if (selectionMode == 3)
                return 4;
            if (selectionType == 2)
                return 1;
            if (selectionType == 1)
                return 2;
            if (selectionType == 8)
                return 5;
            if (selectionType == 3)
                return 4;
            return 3;
        }

        /// <summary>
        /// The comparison is ordinal and case-sensitive, and the first matching resource string
        /// sets the index. A value that matches none of them returns 2, which is the same result as
        /// a match on the third string.
        /// </summary>
        private int GetOptionIndex(string value)
        {
            if (StringEquals(value, GetResourceByToken(220706)))
                return 0;
            if (StringEquals(value, GetResourceByToken(352492)))
                return 1;
            if (StringEquals(value, GetResourceByToken(352500)))
                return 2;
            if (StringEquals(value, GetResourceByToken(352510)))
                return 3;
            if (StringEquals(value, GetResourceByToken(352522)))
                return 4;
            if (StringEquals(value, GetResourceByToken(352536)))
                return 5;
            return 2;
        }

        /// <summary>
        /// This handler acts only when the sender is a checked radio button, so it does nothing for
        /// a click that leaves the sender unchecked.
        /// </summary>
        private void OnOptionRadioClick(object sender, EventArgs e)
        {
            if (!GetRadioChecked(sender as RadioButton))
                return;

            // The panel's controls are enabled only while firstRadio is checked. For example, a
            // click that checks thirdRadio gives enabled = false.
            bool enabled = GetRadioChecked(firstRadio);
            // optionsPanel's ControlCollection is an ArrangedElementCollection. The enumerator is
            // walked by hand, and the finally block disposes it the same way foreach would.
            IEnumerator items = (IEnumerator)GetArrangedEnumerator(GetControls(optionsPanel));
            try
            {
                while (MoveNextItem(items))
                {
                    Control control = (Control)GetCurrentItem(items);
                    // This is an exact type match, so plain RadioButtons are skipped, but a
                    // control derived from RadioButton would still be enabled or disabled.
                    if (AreSameTypes(control.GetType(), typeof(RadioButton)))
                        continue;
                    SetEnabled(control, enabled);
                }
            }
            finally
            {
                IDisposable disposable = items as IDisposable;
                if (disposable != null)
                    DisposeObject(disposable);
            }

            // These four check boxes are turned on after the loop, so they stay enabled whichever
            // radio is checked. If these calls ran before the loop, the loop could disable the
            // boxes again whenever they are children of optionsPanel.
            SetEnabled(checkBox8, true);
            SetEnabled(checkBox4, true);
            SetEnabled(checkBox7, true);
            SetEnabled(checkBox3, true);
        }

        /// <summary>
        /// Most helpers from here on cast their object arguments to the type they need and make one
        /// member call. A wrong type throws InvalidCastException, and a null argument throws
        /// NullReferenceException at the member call.
        /// </summary>
        internal static void DisposeObject(object target)
        {
            ((IDisposable)target).Dispose();
        }

        /// <summary>
        /// SuspendControlLayout and SuspendContainerLayout do the same thing. Layout stays
        /// suspended until a matching ResumeLayoutWithFlag or ResumeContainerLayout call.
        /// </summary>
        internal static void SuspendControlLayout(object control)
        {
            ((Control)control).SuspendLayout();
        }

        internal static void SuspendContainerLayout(object control)
        {
            ((Control)control).SuspendLayout();
        }

        internal static void SetAnchor(object control, AnchorStyles value)
        {
            ((Control)control).Anchor = value;
        }

        internal static void SetBackColor(object control, Color value)
        {
            ((Control)control).BackColor = value;
        }

        /// <summary>
        /// SetFlatStyle, SetImageAlign and SetUseVisualStyleBackColor cast to ButtonBase, so they
        /// accept buttons, check boxes and radio buttons, but not other controls.
        /// </summary>
        internal static void SetFlatStyle(object control, FlatStyle value)
        {
            ((ButtonBase)control).FlatStyle = value;
        }

        internal static void SetFont(object control, object value)
        {
            ((Control)control).Font = (Font)value;
        }

        internal static void SetImageAlign(object control, ContentAlignment value)
        {
            ((ButtonBase)control).ImageAlign = value;
        }

        internal static void SetLocation(object control, Point value)
        {
            ((Control)control).Location = value;
        }

        /// <summary>
        /// Returns the looked-up string typed as object. Callers such as SetText and StringEquals
        /// cast it back to string.
        /// </summary>
        internal static object GetResourceByToken(int token)
        {
            return Resources.ResourceLookup.GetString(token);
        }

        /// <summary>
        /// SetControlName and SetControlNameOf are identical.
        /// </summary>
        internal static void SetControlName(object control, object value)
        {
            ((Control)control).Name = (string)value;
        }

        internal static void SetSize(object control, Size value)
        {
            ((Control)control).Size = value;
        }

        internal static void SetTabIndex(object control, int value)
        {
            ((Control)control).TabIndex = value;
        }

        internal static void SetText(object control, object value)
        {
            ((Control)control).Text = (string)value;
        }

        internal static void SetUseVisualStyleBackColor(object control, bool value)
        {
            ((ButtonBase)control).UseVisualStyleBackColor = value;
        }

        /// <summary>
        /// += adds the handler, so registering the same delegate twice makes it run twice on each
        /// click.
        /// </summary>
        internal static void AddClickHandler(object control, object handler)
        {
            ((Control)control).Click += (EventHandler)handler;
        }

        /// <summary>
        /// GetControls and GetChildControls both return the control's live Controls collection, not
        /// a copy.
        /// </summary>
        internal static object GetControls(object control)
        {
            return ((Control)control).Controls;
        }

        internal static void AddControl(object collection, object control)
        {
            ((Control.ControlCollection)collection).Add((Control)control);
        }

        internal static void SetDock(object control, DockStyle value)
        {
            ((Control)control).Dock = value;
        }

        internal static void SetGroupBoxTabStop(object control, bool value)
        {
            ((GroupBox)control).TabStop = value;
        }

        internal static void SetAutoSize(object control, bool value)
        {
            ((Control)control).AutoSize = value;
        }

        /// <summary>
        /// The handler must be an EventHandler delegate; a delegate of any other type fails the
        /// cast.
        /// </summary>
        internal static void AddCheckedChangedHandler(object control, object handler)
        {
            ((RadioButton)control).CheckedChanged += (EventHandler)handler;
        }

        internal static void SetRadioChecked(object control, bool value)
        {
            ((RadioButton)control).Checked = value;
        }

        internal static void SetRadioTabStop(object control, bool value)
        {
            ((RadioButton)control).TabStop = value;
        }

        internal static void SetCheckBoxChecked(object control, bool value)
        {
            ((CheckBox)control).Checked = value;
        }

        /// <summary>
        /// Setting Indeterminate through SetCheckState still makes CheckBox.Checked read true,
        /// because Checked is true for both the Checked and Indeterminate states.
        /// </summary>
        internal static void SetCheckState(object control, CheckState value)
        {
            ((CheckBox)control).CheckState = value;
        }

        internal static void SetFormattingEnabled(object control, bool value)
        {
            ((ListControl)control).FormattingEnabled = value;
        }

        internal static object GetComboItems(object control)
        {
            return ((ComboBox)control).Items;
        }

        /// <summary>
        /// A string[] also passes the object[] cast, through array covariance. AddRange appends the
        /// items after any that are already in the list.
        /// </summary>
        internal static void AddComboItems(object collection, object items)
        {
            ((ComboBox.ObjectCollection)collection).AddRange((object[])items);
        }

        /// <summary>
        /// The alpha value is 255, so the color is fully opaque. For example, MakeColor(255, 0, 0)
        /// gives opaque red. Any component outside 0 to 255 throws ArgumentException.
        /// </summary>
        internal static Color MakeColor(int red, int green, int blue)
        {
            return Color.FromArgb(red, green, blue);
        }

        internal static void SetForeColor(object control, Color value)
        {
            ((Control)control).ForeColor = value;
        }

        internal static void SetVisible(object control, bool value)
        {
            ((Control)control).Visible = value;
        }

        internal static void SetAllowDrop(object control, bool value)
        {
            ((Control)control).AllowDrop = value;
        }

        /// <summary>
        /// SetAutoScaleDimensions and SetAutoScaleMode cast to ContainerControl, so they accept a
        /// Form or any other container control.
        /// </summary>
        internal static void SetAutoScaleDimensions(object control, SizeF value)
        {
            ((ContainerControl)control).AutoScaleDimensions = value;
        }

        internal static void SetAutoScaleMode(object control, AutoScaleMode value)
        {
            ((ContainerControl)control).AutoScaleMode = value;
        }

        internal static void SetClientSize(object form, Size value)
        {
            ((Form)form).ClientSize = value;
        }

        internal static object GetChildControls(object control)
        {
            return ((Control)control).Controls;
        }

        internal static void SetKeyPreview(object form, bool value)
        {
            ((Form)form).KeyPreview = value;
        }

        internal static void SetControlNameOf(object control, object value)
        {
            ((Control)control).Name = (string)value;
        }

        internal static void SetShowIcon(object form, bool value)
        {
            ((Form)form).ShowIcon = value;
        }

        internal static void SetStartPosition(object form, FormStartPosition value)
        {
            ((Form)form).StartPosition = value;
        }

        /// <summary>
        /// The handler must be a FormClosingEventHandler; a plain EventHandler fails the cast.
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
        /// ResumeLayoutWithFlag and ResumeContainerLayout do the same thing. Passing true runs any
        /// pending layout immediately.
        /// </summary>
        internal static void ResumeLayoutWithFlag(object control, bool performLayout)
        {
            ((Control)control).ResumeLayout(performLayout);
        }

        internal static void PerformLayout2(object control)
        {
            ((Control)control).PerformLayout();
        }

        internal static void ResumeContainerLayout(object control, bool performLayout)
        {
            ((Control)control).ResumeLayout(performLayout);
        }

        /// <summary>
        /// Each SettingsStore2 wrapper reads again on every call. This is why the constructor's
        /// text and bool copies come from separate reads.
        /// </summary>
        internal static bool CheckExportReady()
        {
            return Factories.SettingsStore2.ayLLDJbngqf();
        }

        internal static bool HasActiveSlidesCheck()
        {
            return Factories.SettingsStore2.qyoLDTrW0q7();
        }

        /// <summary>
        /// Reads the bAfterUpdate member directly, without a method call.
        /// </summary>
        internal static bool IsAfterUpdateFlag()
        {
            return Factories.SettingsStore2.bAfterUpdate;
        }

        internal static object GetSelectedItem()
        {
            return Factories.SettingsStore2.s9CLcSu6FNW();
        }

        internal static bool HasPendingFormatChanges()
        {
            return Factories.SettingsStore2.i1mLcPDrGH0();
        }

        /// <summary>
        /// The two author values are returned as object, with no conversion.
        /// </summary>
        internal static object GetAuthorPptName()
        {
            return Factories.SettingsStore2.bAutoAddAuthorPPTName;
        }

        internal static object GetAuthorPptValue()
        {
            return Factories.SettingsStore2.bAutoAddAuthorPPTValue;
        }

        internal static bool IsMarkedForSaveFlag()
        {
            return Factories.SettingsStore2.MPkLcXdO3pn();
        }

        internal static bool IsEnabledFlag2()
        {
            return Factories.SettingsStore2.h0eLcxJpru2();
        }

        internal static bool IsSelectionValid2()
        {
            return Factories.SettingsStore2.KgkLDM1kh90();
        }

        internal static bool HasDocumentOpen()
        {
            return Factories.SettingsStore2.RMbLDVtBaFc();
        }

        internal static bool GetStoredFlag()
        {
            return Factories.SettingsStore2.ULtLczG0qHw();
        }

        internal static bool IsTemplateLoaded2()
        {
            return Factories.SettingsStore2.uXJLDOn0FUW();
        }

        internal static bool IsFileReadOnly()
        {
            return Factories.SettingsStore2.FHVLDksm9gx();
        }

        internal static int GetSlideCount()
        {
            return AppContextLib.AppContext.Wjb9by36Vcl();
        }

        /// <summary>
        /// The control array is passed through typed as object, and SettingsManager's int result is
        /// returned unchanged.
        /// </summary>
        internal static int CompareItems(object controls, object key)
        {
            return SettingsStore.SettingsManager.CountMatchingItems(controls, key);
        }

        /// <summary>
        /// FindForm walks up the parent chain to the containing Form and returns null if there is
        /// none.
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
        /// Passes the array and key through and returns SettingsManager's bool unchanged.
        /// </summary>
        internal static bool IsSameItem(object controls, object key)
        {
            return SettingsStore.SettingsManager.MatchesControlValue(controls, key);
        }

        internal static bool GetCheckBoxChecked(object control)
        {
            return ((CheckBox)control).Checked;
        }

        internal static bool GetRadioChecked(object control)
        {
            return ((RadioButton)control).Checked;
        }

        internal static object GetControlText(object control)
        {
            return ((Control)control).Text;
        }

        /// <summary>
        /// String == is ordinal and case-sensitive. Two nulls compare equal, but null and "" do
        /// not.
        /// </summary>
        internal static bool StringEquals(object first, object second)
        {
            return (string)first == (string)second;
        }

        /// <summary>
        /// The five arguments are cast and passed to ProgressDialog.Run in the same order. A kind
        /// or callback of the wrong type fails its cast before Run is called.
        /// </summary>
        internal static void RegisterButtonEntry(object dialog, object exporter, object button, object kind, object callback)
        {
            ((AuthorPanelTools.ProgressDialog)dialog).Run((PptExport.SlideExporter)exporter, (Button)button, (AuthorPanelTools.ProgressDialog.ActionKind)kind, (AuthorPanelTools.ProgressDialog.ActionCallback)callback);
        }

        /// <summary>
        /// SetEntryTitle forwards to AppendNewRow and SetEntryBody forwards to AppendToBody, each
        /// with the value cast to string.
        /// </summary>
        internal static void SetEntryTitle(object exporter, object value)
        {
            ((PptExport.SlideExporter)exporter).AppendNewRow((string)value);
        }

        internal static void SetEntryBody(object exporter, object value)
        {
            ((PptExport.SlideExporter)exporter).AppendToBody((string)value);
        }

        /// <summary>
        /// string.Concat treats a null part as empty, so ConcatThree("a", null, "c") returns "ac".
        /// </summary>
        internal static object ConcatThree(object first, object second, object third)
        {
            return string.Concat((string)first, (string)second, (string)third);
        }

        /// <summary>
        /// A null array throws ArgumentNullException, while null elements inside the array count as
        /// empty strings.
        /// </summary>
        internal static object ConcatAll(object values)
        {
            return string.Concat((string[])values);
        }

        /// <summary>
        /// Calls Save on the SolidWorks IModelDoc2 interop interface.
        /// </summary>
        internal static void SaveModelDoc(object model)
        {
            ((SolidWorks.Interop.sldworks.IModelDoc2)model).Save();
        }

        internal static object GetConfiguredValue()
        {
            return BinderServices.SolidWorksSessionManager.s5ck040Qxm2();
        }

        /// <summary>
        /// Takes no arguments and forwards to SessionCloser.RunShutdownSequence.
        /// </summary>
        internal static void ResetState()
        {
            Flags.SessionCloser.RunShutdownSequence();
        }

        internal static object ToLowerText(object value)
        {
            return ((string)value).ToLower();
        }

        /// <summary>
        /// Replace matches ordinally. An empty oldValue throws ArgumentException, and a null
        /// newValue removes every match.
        /// </summary>
        internal static object ReplaceText(object value, object oldValue, object newValue)
        {
            return ((string)value).Replace((string)oldValue, (string)newValue);
        }

        /// <summary>
        /// Control.ControlCollection derives from ArrangedElementCollection, so the result of
        /// GetControls can be passed in here.
        /// </summary>
        internal static object GetArrangedEnumerator(object collection)
        {
            return ((System.Windows.Forms.Layout.ArrangedElementCollection)collection).GetEnumerator();
        }

        internal static object GetCurrentItem(object enumerator)
        {
            return ((IEnumerator)enumerator).Current;
        }

        internal static Type GetTypeFromHandle(RuntimeTypeHandle handle)
        {
            return Type.GetTypeFromHandle(handle);
        }

        /// <summary>
        /// Compares Type identity, not assignability, so a derived type does not match its base
        /// type.
        /// </summary>
        internal static bool AreSameTypes(Type first, Type second)
        {
            return first == second;
        }

        internal static void SetEnabled(object control, bool value)
        {
            ((Control)control).Enabled = value;
        }

        /// <summary>
        /// Returns false once the enumerator is past the last item. GetCurrentItem is valid only
        /// after this returns true.
        /// </summary>
        internal static bool MoveNextItem(object enumerator)
        {
            return ((IEnumerator)enumerator).MoveNext();
        }

        /// <summary>
        /// In this file, only the static constructor calls this method.
        /// </summary>
        internal static void InitializeTypeData()
        {
            Startup5.StaticInitializer.Initialize();
        }

        #region Private members

        private object text01;
        private object text02;
        private object text03;
        private object text04;
        private object text05;
        private object text06;
        private object text07;
        private object text08;
        private object text09;
        private object text10;
        private object text11;
        private object text12;
        private object text13;
        private object text14;
        private object text15;
        private object text16;
        private object text17;
        private object text18;
        private object text19;
        private object text20;
        private object text21;
        private object text22;
        /// <summary>
        /// Disposed in Dispose only when disposing is true.
        /// </summary>
        private object components;
        private object bottomGroup;
        internal object ContentPanel;
        private object firstRadio;
        private object secondRadio;
        private object thirdRadio;
        private object fourthRadio;
        private object fifthRadio;
        /// <summary>
        /// OnOptionRadioClick turns this panel's non-radio children on or off.
        /// </summary>
        private object optionsPanel;
        private object element01;
        private object element02;
        private object element03;
        private object checkBox9;
        private object checkBox2;
        private object comboBox2;
        private object comboBox1;
        private object checkBox4;
        private object checkBox3;
        private object element04;
        private object element05;
        private object comboBox3;
        private object checkBox5;
        private object element06;
        private object extraControl;
        private object element07;
        private object element08;
        private object settingsGroup;
        private object radioGroup;
        private object checkBox8;
        private object checkBox7;
        private object checkBox6;
        private object checkBox1;
        private object optionGroup;
        private object element09;
        /// <summary>
        /// Receives the progress dialog's xHZQTHtkcua control in OnReportFormLoad.
        /// </summary>
        private object progressHost;
        private object element10;
        private object text23;
        private object text24;
        private object text25;
        private object text26;
        private object text27;
        private object text28;
        private object text29;
        private object text30;
        private object text31;
        private object text32;
        private object text33;
        private object text34;
        private object text35;
        private object text36;
        /// <summary>
        /// The same key is passed to both SettingsManager calls.
        /// </summary>
        private object settingsKey;
        private int progressId;
        /// <summary>
        /// Stored as object, so every use has to cast it to AuthorPanelTools.ProgressDialog.
        /// </summary>
        private object progressDialog;

        private object element11;
        private object text37;
        private object text38;
        private object text39;
        private object text40;
        private object text41;
        private object text42;
        private object text43;
        private object text44;
        /// <summary>
        /// Text copies of the flags, each holding "True" or "False". They are read separately from
        /// the bool fields below, so a pair can disagree if SettingsStore2 changes between the two
        /// reads.
        /// </summary>
        private object exportReadyText;
        private object activeSlidesText;
        private object afterUpdateText;
        private object selectedItem;
        private object pendingFormatText;
        private object authorPptName;
        private object authorPptValue;
        private object markedForSaveText;
        private object enabledFlagText;
        private object selectionValidText;
        private object documentOpenText;
        private bool exportReady;
        private bool hasActiveSlides;
        private bool afterUpdate;
        private bool storedFlag;
        private bool pendingFormatChanges;
        private bool templateLoaded;
        private bool fileReadOnly;
        private bool markedForSave;
        private bool enabledFlag;
        private bool selectionValid;
        private bool documentOpen;
        private object contextValue1;
        private object contextValue2;
        private object contextText;
        private object slideCountText;
        private int number01;
        private int number02;
        private int number03;
        private int number04;
        private int number05;
        private int number06;
        private int number07;
        private int number08;
        private int number09;
        private int number10;
        private int number11;
        /// <summary>
        /// These two fields decide the result of GetSelectionCode, with selectionMode checked
        /// first.
        /// </summary>
        private int selectionMode;
        private int selectionType;
        private int number12;
        private int number13;
        private int number14;
        private int number15;
        private int number16;
        private int number17;
        private int number18;
        private int number19;
        private int number20;
        private int number21;
        private int number22;
        private bool firstFlag;
        private bool secondFlag;

        #endregion
    }
}
