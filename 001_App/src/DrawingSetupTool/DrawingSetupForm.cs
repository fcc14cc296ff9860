/*
 * Holds the state and handlers of a Windows Forms settings dialog that manages a sheet name, an
 * output base path and a hosted toolbar form. The constructor reads captions by number from
 * StringResources.StringTable and flags from AppStorage.UserDataStore. It then calls
 * InitializeLayout and LoadSettings, and only after those builds the font-color settings and the
 * OutputPathOptions and stores showPanel. OnApplyClicked and HandleFormClosing both pass the same
 * 20-control array from GetSettingControls, together with settingsKey, to SettingsManager. The
 * many static helpers that follow each cast object arguments to one concrete WinForms,
 * System.Data, SolidWorks interop or project type and forward a single call. A wrong argument type
 * therefore fails with InvalidCastException inside the helper.
 */
#pragma warning disable 1591

namespace DrawingSetupTool
{
    using System;
    using System.IO;
    using System.Reflection;

    internal partial class DrawingSetupForm : System.Windows.Forms.Form
    {
        /// <summary>
        /// caption01 through caption54 hold the objects that GetResourceString returns for fixed
        /// numeric ids in the constructor. They are typed object, so every reader has to cast them
        /// to string itself.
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
        private object caption25;
        private object caption26;
        private object caption27;
        private object caption28;
        /// <summary>
        /// Dispose hands this to DisposeObject only when it is non-null, and DisposeObject casts it
        /// to IDisposable. Whatever is stored here must therefore implement that interface, or
        /// disposal throws InvalidCastException.
        /// </summary>
        private object components;
        internal object sheetComboObject;
        private object control01;
        private object control02;
        private object control03;
        /// <summary>
        /// OnApplyClicked disables and unchecks this box whenever showRightPanel is true.
        /// </summary>
        private object secondaryCheckBox;
        /// <summary>
        /// settingControl01 to settingControl17, together with defaultDirectoryCheckBox,
        /// sheetNameTextBox and basePathTextBox, make up the 20 controls that GetSettingControls
        /// returns. What the settings store receives is the order of that array, not the order of
        /// the fields here.
        /// </summary>
        private object settingControl05;
        private object settingControl01;
        private object settingControl04;
        private object settingControl02;
        private object settingControl03;
        private object control04;
        private object settingControl06;
        private object settingControl07;
        private object settingControl08;
        private object settingControl09;
        private object control05;
        /// <summary>
        /// OnApplyClicked empties this box unless its text contains resource string 25890.
        /// OnSheetNameLinkClicked overwrites it with the dialog's sheet name after an OK result.
        /// </summary>
        private object sheetNameTextBox;
        /// <summary>
        /// OnDefaultDirectoryCheckedChanged copies its Checked state into
        /// pathOptions.useDefaultDirectory. When OnApplyClicked unchecks it, CheckedChanged is
        /// raised only if the box was checked before.
        /// </summary>
        private object defaultDirectoryCheckBox;
        /// <summary>
        /// OnApplyClicked reads this into pathOptions.basePath and clears both when the text does
        /// not name an existing directory.
        /// </summary>
        private object basePathTextBox;
        private object control06;
        private object settingControl12;
        private object settingControl13;
        private object settingControl11;
        private object settingControl10;
        private object settingControl14;
        /// <summary>
        /// OnApplyClicked makes this the Parent of the ToolbarForm's PresentationHost, so the
        /// toolbar content is drawn inside this control.
        /// </summary>
        private object toolbarHost;
        private object settingControl15;
        /// <summary>
        /// Handed to ToolbarForm.ShapesTarget, but only on the showRightPanel branch of
        /// OnApplyClicked.
        /// </summary>
        private object shapesTarget;
        private object control07;
        private object control08;
        private object control09;
        private object control10;
        private object settingControl16;
        private object settingControl17;
        private object control11;
        private object control12;
        private object control13;
        private object control14;
        private object caption29;
        private object caption30;
        private object caption31;
        private object caption32;
        private object caption33;
        private object caption34;
        private object caption35;
        private object caption36;
        private object caption37;
        private object caption38;
        private object caption39;
        private object caption40;
        private object caption41;
        private object caption42;
        private object caption43;
        private object caption44;

        private object caption45;
        private object caption46;
        private object caption47;
        private object caption48;
        private object caption49;
        private object caption50;
        private object caption51;
        private object caption52;
        private object caption53;
        private object caption54;
        /// <summary>
        /// OutputPathOptions instance, created only after InitializeLayout and LoadSettings have
        /// returned. Every use casts it, so any handler run during those two calls sees null here
        /// and cannot rely on it.
        /// </summary>
        private object pathOptions;
        /// <summary>
        /// Holds the result of BuildSettings on a FontColorForm created with argument 1. The form
        /// instance itself is not kept.
        /// </summary>
        private object fontColorSettings;
        /// <summary>
        /// Copy of the constructor's showPanel argument and the constructor's very last assignment.
        /// OnApplyClicked branches on it to show the toolbar's right panel and lock both check
        /// boxes.
        /// </summary>
        private bool showRightPanel;
        /// <summary>
        /// OnApplyClicked and each OK result of the sheet-name dialog replace this with a new
        /// SheetNameForm(1). The dialog the user actually sees is a separate local instance.
        /// </summary>
        private object sheetNameForm;
        /// <summary>
        /// Set to true at the start of OnApplyClicked and back to false at its end. The reset is
        /// reached only on the normal path, so an exception thrown in between leaves it true.
        /// </summary>
        private bool isLoading;
        /// <summary>
        /// Resource string 276140, passed with the 20 setting controls to SettingsManager by both
        /// OnApplyClicked and HandleFormClosing.
        /// </summary>
        private object settingsKey;
        /// <summary>
        /// Fixed at 3 in the constructor. OnApplyClicked passes its text, "3", as the first
        /// ToolbarForm constructor argument.
        /// </summary>
        private int toolbarMode;
        /// <summary>
        /// Created anew on each OnApplyClicked. Its owner is the Form returned by FindForm, which
        /// here is this form itself.
        /// </summary>
        private object toolbarForm;
        private object control15;
        private object caption55;
        private object caption56;
        private object caption57;
        private object caption58;
        private object caption59;
        private object caption60;
        private object caption61;
        private object caption62;
        /// <summary>
        /// String forms of stored flags, each "True" or "False" from bool.ToString. The constructor
        /// captures them before the bool copies further down, and calls each store accessor again
        /// for the bool. A text and its bool could therefore differ only if the store changed
        /// between the two calls.
        /// </summary>
        private object flag4Text;
        private object flag5Text;
        private object afterUpdateText;
        /// <summary>
        /// Holds whatever UserDataStore.ResolveSecret returns, read through GetCurrentDocument.
        /// </summary>
        private object resolvedSecret;
        private object boolValueText;
        /// <summary>
        /// Read straight from UserDataStore.bAutoAddAuthorPPTName, and autoAddAuthorValue below
        /// from bAutoAddAuthorPPTValue. Both are stored as object.
        /// </summary>
        private object autoAddAuthorName;

        private object autoAddAuthorValue;
        private object flag0Text;
        private object flag1Text;
        private object strictModeText;
        private object previewText;
        /// <summary>
        /// Bool copies of the store flags. flag2, flag8 and flag3 have no matching text field
        /// above.
        /// </summary>
        private bool flag4;
        private bool flag5;
        private bool afterUpdate;
        private bool flag2;
        private bool boolValue;
        private bool flag8;
        private bool flag3;
        private bool flag0;
        private bool flag1;
        private bool strictMode;
        private bool previewEnabled;
        /// <summary>
        /// resourceLabel and emptyValue are copied from ToolbarForm static members. scaleFactorText
        /// is ToolbarForm.ScaleFactor converted with ToString, and startupValueText is the int from
        /// ToolbarForm.GetStartupValue converted the same way.
        /// </summary>
        private object resourceLabel;
        private object emptyValue;
        private object scaleFactorText;
        private object startupValueText;
        /// <summary>
        /// Set once in the constructor: layoutValue1 to layoutValue11 become 10, 20, 11, 12, 13,
        /// 20, 30, 31, 50, 60 and 70. layoutValue2 and layoutValue6 share the value 20.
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
        private object extraItem1;

        private object extraItem2;

        private object extraItem3;
        private object extraItem4;

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected override void Dispose(bool disposing)
        {
            // Components are disposed only on the managed path. When disposing is false, as from a
            // finalizer, or when components is null, only the base class runs.
            if (disposing && this.components != null)
            {
                DrawingSetupForm.DisposeObject(this.components);
            }

            // Base disposal runs on every call and comes after components. Form disposal then
            // releases the child controls.
            base.Dispose(disposing);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal DrawingSetupForm(bool showPanel)
        {
            // The first step, ahead of any resource lookup or store read: it calls
            // Bootstrap2.Loader2.DoNothing through InvokeSolidWorksHook.
            DrawingSetupForm.InvokeSolidWorksHook();

            // Each caption comes from StringResources.StringTable by the numeric id passed here,
            // and is stored as the returned object without conversion or checking.
            this.caption01 = DrawingSetupForm.GetResourceString(272148);
            this.caption02 = DrawingSetupForm.GetResourceString(272216);
            this.caption03 = DrawingSetupForm.GetResourceString(272284);
            this.caption04 = DrawingSetupForm.GetResourceString(272336);
            this.caption05 = DrawingSetupForm.GetResourceString(272388);
            this.caption06 = DrawingSetupForm.GetResourceString(82076);
            this.caption07 = DrawingSetupForm.GetResourceString(272504);
            this.caption08 = DrawingSetupForm.GetResourceString(272572);
            this.caption09 = DrawingSetupForm.GetResourceString(272640);
            this.caption10 = DrawingSetupForm.GetResourceString(272708);
            this.caption11 = DrawingSetupForm.GetResourceString(272800);
            this.caption12 = DrawingSetupForm.GetResourceString(272892);
            this.caption13 = DrawingSetupForm.GetResourceString(98406);
            this.caption14 = DrawingSetupForm.GetResourceString(272960);
            this.caption15 = DrawingSetupForm.GetResourceString(273076);
            this.caption16 = DrawingSetupForm.GetResourceString(22152);
            this.caption17 = DrawingSetupForm.GetResourceString(273144);
            this.caption18 = DrawingSetupForm.GetResourceString(273212);
            this.caption19 = DrawingSetupForm.GetResourceString(21964);
            this.caption20 = DrawingSetupForm.GetResourceString(82440);
            this.caption21 = DrawingSetupForm.GetResourceString(273328);
            this.caption22 = DrawingSetupForm.GetResourceString(22244);
            this.caption23 = DrawingSetupForm.GetResourceString(22416);
            this.caption24 = DrawingSetupForm.GetResourceString(22312);
            this.caption25 = DrawingSetupForm.GetResourceString(22468);
            this.caption26 = DrawingSetupForm.GetResourceString(22364);
            this.caption27 = DrawingSetupForm.GetResourceString(103302);
            this.caption28 = DrawingSetupForm.GetResourceString(22032);
            this.caption29 = DrawingSetupForm.GetResourceString(16938);
            this.caption30 = DrawingSetupForm.GetResourceString(273420);
            this.caption31 = DrawingSetupForm.GetResourceString(273472);
            this.caption32 = DrawingSetupForm.GetResourceString(17354);
            this.caption33 = DrawingSetupForm.GetResourceString(273524);
            this.caption34 = DrawingSetupForm.GetResourceString(273616);
            this.caption35 = DrawingSetupForm.GetResourceString(273860);
            this.caption36 = DrawingSetupForm.GetResourceString(274360);
            this.caption37 = DrawingSetupForm.GetResourceString(274732);
            this.caption38 = DrawingSetupForm.GetResourceString(275312);
            this.caption39 = DrawingSetupForm.GetResourceString(80578);
            this.caption40 = DrawingSetupForm.GetResourceString(80734);
            this.caption41 = DrawingSetupForm.GetResourceString(80866);
            this.caption42 = DrawingSetupForm.GetResourceString(80958);
            this.caption43 = DrawingSetupForm.GetResourceString(81050);
            this.caption44 = DrawingSetupForm.GetResourceString(81118);
            this.caption45 = DrawingSetupForm.GetResourceString(23332);
            this.caption46 = DrawingSetupForm.GetResourceString(111820);
            this.caption47 = DrawingSetupForm.GetResourceString(275852);
            this.caption48 = DrawingSetupForm.GetResourceString(275904);
            this.caption49 = DrawingSetupForm.GetResourceString(275972);
            this.caption50 = DrawingSetupForm.GetResourceString(81630);
            this.caption51 = DrawingSetupForm.GetResourceString(81698);
            this.caption52 = DrawingSetupForm.GetResourceString(81750);
            this.caption53 = DrawingSetupForm.GetResourceString(37532);
            this.caption54 = DrawingSetupForm.GetResourceString(276088);
            this.settingsKey = DrawingSetupForm.GetResourceString(276140);
            this.toolbarMode = 3;
            this.caption55 = DrawingSetupForm.GetResourceString(23522);
            this.caption56 = DrawingSetupForm.GetResourceString(23536);
            this.caption57 = DrawingSetupForm.GetResourceString(23550);
            this.caption58 = DrawingSetupForm.GetResourceString(23564);
            this.caption59 = DrawingSetupForm.GetResourceString(23578);
            this.caption60 = DrawingSetupForm.GetResourceString(23592);
            this.caption61 = DrawingSetupForm.GetResourceString(23606);
            this.caption62 = DrawingSetupForm.GetResourceString(23620);

            // The text block runs first. The bool block below calls the same accessors again
            // rather than parsing these strings back; for example, a stored GetFlag4 of true
            // yields flag4Text "True" and flag4 true.
            this.flag4Text = DrawingSetupForm.IsOptionOneSet().ToString();
            this.flag5Text = DrawingSetupForm.IsOptionTwoSet().ToString();
            this.afterUpdateText = DrawingSetupForm.GetAfterUpdateFlag().ToString();
            this.resolvedSecret = DrawingSetupForm.GetCurrentDocument();
            this.boolValueText = DrawingSetupForm.IsSheetFlagSet().ToString();
            this.autoAddAuthorName = DrawingSetupForm.GetAutoAddAuthorName();
            this.autoAddAuthorValue = DrawingSetupForm.GetAutoAddAuthorValue();
            this.flag0Text = DrawingSetupForm.IsTzFlagSet().ToString();
            this.flag1Text = DrawingSetupForm.IsMGFlagSet().ToString();
            this.strictModeText = DrawingSetupForm.IsGp3FlagSet().ToString();
            this.previewText = DrawingSetupForm.IsL4FlagSet().ToString();

            // Bool snapshots taken once at construction. Later changes in UserDataStore are not
            // reflected in these fields.
            this.flag4 = DrawingSetupForm.IsOptionOneSet();
            this.flag5 = DrawingSetupForm.IsOptionTwoSet();
            this.afterUpdate = DrawingSetupForm.GetAfterUpdateFlag();
            this.flag2 = DrawingSetupForm.IsMuxFlagSet();
            this.boolValue = DrawingSetupForm.IsSheetFlagSet();
            this.flag8 = DrawingSetupForm.IsLfdFlagSet();
            this.flag3 = DrawingSetupForm.IsFlag3Set();
            this.flag0 = DrawingSetupForm.IsTzFlagSet();
            this.flag1 = DrawingSetupForm.IsMGFlagSet();
            this.strictMode = DrawingSetupForm.IsGp3FlagSet();
            this.previewEnabled = DrawingSetupForm.IsL4FlagSet();

            // Reads static members of ToolbarForm, so that type's static state must be usable
            // before this form is constructed.
            this.resourceLabel = SwToolbarApp.ToolbarForm.ResourceLabel;
            this.emptyValue = SwToolbarApp.ToolbarForm.EmptyValue;
            this.scaleFactorText = SwToolbarApp.ToolbarForm.ScaleFactor.ToString();
            this.startupValueText = DrawingSetupForm.GetDocumentType().ToString();

            // Plain integer assignments. They are made before InitializeLayout runs, so layout
            // code can already read them.
            this.layoutValue1 = 10;
            this.layoutValue2 = 20;
            this.layoutValue3 = 11;
            this.layoutValue4 = 12;
            this.layoutValue5 = 13;
            this.layoutValue6 = 20;
            this.layoutValue7 = 30;
            this.layoutValue8 = 31;
            this.layoutValue9 = 50;
            this.layoutValue10 = 60;
            this.layoutValue11 = 70;

            // Layout builds the controls first, then LoadSettings runs. pathOptions,
            // fontColorSettings and showRightPanel are assigned only after both, so during both
            // calls they still hold null, null and false.
            InitializeLayout(this);
            this.LoadSettings();

            // The FontColorForm is created with argument 1 only so that BuildSettings can be
            // called on it. The form object is not stored.
            FontColorPicker.FontColorForm colorForm = new FontColorPicker.FontColorForm(1);
            this.fontColorSettings = DrawingSetupForm.GetSheetFormat(colorForm);
            this.pathOptions = new PathUtilities.OutputPathOptions();
            // showRightPanel is assigned last. Any code run earlier in the constructor sees its
            // default of false.
            this.showRightPanel = showPanel;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal void OnApplyClicked(object sender, System.EventArgs e)
        {
            // Raised first, so the flag is already true while the control values below are
            // changed.
            this.isLoading = true;
            // Passes the 20 setting controls and settingsKey to SettingsManager.IndexOfKey through
            // CompareValues. The int it returns is discarded.
            DrawingSetupForm.CompareValues(this.GetSettingControls(), this.settingsKey);

            // Keeps the sheet name only when its text contains resource string 25890. For example,
            // when IndexOf finds the marker at position 3 the text stays, and when it returns -1
            // the box is emptied.
            if (DrawingSetupForm.IndexOfText(DrawingSetupForm.GetControlText(this.sheetNameTextBox), DrawingSetupForm.GetResourceString(25890)) == -1)
            {
                DrawingSetupForm.SetText(this.sheetNameTextBox, "");
            }

            // A fresh SheetNameForm(1) replaces any earlier instance on every call.
            this.sheetNameForm = new SolidWorksSheetDialog.SheetNameForm(1);
            // Builds the toolbar form from toolbarMode as text ("3") and the owning Form. FindForm
            // stops at the first Form, starting with the control it is called on, so for this form
            // it returns this form itself.
            this.toolbarForm = new SwToolbarForms.ToolbarForm(this.toolbarMode.ToString(), (System.Windows.Forms.Form)DrawingSetupForm.GetParentForm(this));
            // Re-parents the toolbar's PresentationHost into toolbarHost. Setting Parent also
            // removes the host from any previous parent's Controls.
            DrawingSetupForm.SetParentControl(((SwToolbarForms.ToolbarForm)this.toolbarForm).PresentationHost, this.toolbarHost);

            // Right-panel mode: shows the toolbar's RightPanel, hands it shapesTarget, and forces
            // both check boxes off and disabled.
            if (this.showRightPanel)
            {
                DrawingSetupForm.SetVisible(((SwToolbarForms.ToolbarForm)this.toolbarForm).RightPanel, true);
                ((SwToolbarForms.ToolbarForm)this.toolbarForm).ShapesTarget = this.shapesTarget;

                // Both boxes end up unchecked and disabled whatever LoadSettings restored.
                // Unchecking defaultDirectoryCheckBox therefore also clears
                // pathOptions.useDefaultDirectory through its CheckedChanged handler, but only if
                // that handler is attached and the box was checked.
                DrawingSetupForm.SetEnabled(this.secondaryCheckBox, false);
                DrawingSetupForm.SetChecked(this.secondaryCheckBox, false);
                DrawingSetupForm.SetEnabled(this.defaultDirectoryCheckBox, false);
                DrawingSetupForm.SetChecked(this.defaultDirectoryCheckBox, false);

                // Same test as before. When it failed there, the box was just set to empty, so
                // this branch tries a default name for a box that lacks the marker.
                if (DrawingSetupForm.IndexOfText(DrawingSetupForm.GetControlText(this.sheetNameTextBox), DrawingSetupForm.GetResourceString(25890)) == -1)
                {
                    // The default is whatever SettingsManager.GetSettingText returns for resource
                    // string 276160 and 14, reached through GetCharAt and cast to string.
                    string defaultName = (string)DrawingSetupForm.GetCharAt(DrawingSetupForm.GetResourceString(276160), 14);
                    // The default is applied only when it also contains the marker, so the box
                    // never receives a default without it.
                    if (DrawingSetupForm.IndexOfText(defaultName, DrawingSetupForm.GetResourceString(25890)) != -1)
                    {
                        DrawingSetupForm.SetText(this.sheetNameTextBox, defaultName);
                    }
                }
            }

            ((PathUtilities.OutputPathOptions)this.pathOptions).basePath = (string)DrawingSetupForm.GetControlText(this.basePathTextBox);
            // Directory.Exists returns false instead of throwing for null, empty, malformed or
            // inaccessible paths. Any of these resets the path to empty in both pathOptions and
            // the text box.
            if (!DrawingSetupForm.DirectoryExists(((PathUtilities.OutputPathOptions)this.pathOptions).basePath))
            {
                ((PathUtilities.OutputPathOptions)this.pathOptions).basePath = "";
                DrawingSetupForm.SetText(this.basePathTextBox, "");
            }

            // Cleared only after every control and option above has been updated.
            this.isLoading = false;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void HandleFormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
            // Passes the same 20 controls and settingsKey to SettingsManager.MatchesControlText.
            // The bool result is ignored and e.Cancel is never touched, so closing always goes
            // ahead.
            DrawingSetupForm.ShouldConfirmClose(this.GetSettingControls(), this.settingsKey);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private System.Windows.Forms.Control[] GetSettingControls()
        {
            // A fixed 20-slot array. Both OnApplyClicked and HandleFormClosing send this exact
            // layout, so inserting or reordering an entry changes what both of them pass on. A
            // null field leaves a null slot, and a field holding a non-Control throws
            // InvalidCastException.
            System.Windows.Forms.Control[] controls = new System.Windows.Forms.Control[20];
            controls[0] = (System.Windows.Forms.Control)this.settingControl01;
            controls[1] = (System.Windows.Forms.Control)this.settingControl02;
            controls[2] = (System.Windows.Forms.Control)this.settingControl03;
            controls[3] = (System.Windows.Forms.Control)this.settingControl04;
            controls[4] = (System.Windows.Forms.Control)this.settingControl05;
            controls[5] = (System.Windows.Forms.Control)this.settingControl06;
            controls[6] = (System.Windows.Forms.Control)this.settingControl07;
            // defaultDirectoryCheckBox takes index 7, between settingControl07 and
            // settingControl08.
            controls[7] = (System.Windows.Forms.Control)this.defaultDirectoryCheckBox;
            controls[8] = (System.Windows.Forms.Control)this.settingControl08;
            controls[9] = (System.Windows.Forms.Control)this.settingControl09;
            controls[10] = (System.Windows.Forms.Control)this.settingControl10;
            controls[11] = (System.Windows.Forms.Control)this.settingControl11;
            controls[12] = (System.Windows.Forms.Control)this.settingControl12;
            controls[13] = (System.Windows.Forms.Control)this.settingControl13;
            controls[14] = (System.Windows.Forms.Control)this.settingControl14;
            // The two text boxes take indexes 15 and 16, and settingControl15 to settingControl17
            // fill the last three slots.
            controls[15] = (System.Windows.Forms.Control)this.sheetNameTextBox;
            controls[16] = (System.Windows.Forms.Control)this.basePathTextBox;
            controls[17] = (System.Windows.Forms.Control)this.settingControl15;
            controls[18] = (System.Windows.Forms.Control)this.settingControl16;
            controls[19] = (System.Windows.Forms.Control)this.settingControl17;
            return controls;
        }

        /// <summary>
        /// Copies the check box state into pathOptions.useDefaultDirectory on every change. This
        /// needs pathOptions to be set, which happens only at the end of the constructor.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void OnDefaultDirectoryCheckedChanged(object sender, System.EventArgs e)
        {
            ((PathUtilities.OutputPathOptions)this.pathOptions).useDefaultDirectory = DrawingSetupForm.IsCheckBoxChecked(this.defaultDirectoryCheckBox);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private bool TryProcessDocument(SolidWorks.Interop.sldworks.ModelDoc2 document, string name)
        {
            return false;
        }

        /// <summary>
        /// Opens a modal SheetNameForm(1). On OK, the dialog's GetSheetName result becomes the text
        /// box text and sheetNameForm is replaced by another new instance, not the one just shown.
        /// Any other result changes nothing.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void OnSheetNameLinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
        {
            SolidWorksSheetDialog.SheetNameForm dialog = new SolidWorksSheetDialog.SheetNameForm(1);
            // ShowDialog blocks until the dialog closes and returns its DialogResult.
            if (ShowDialog7(dialog) == System.Windows.Forms.DialogResult.OK)
            {
                SetText(sheetNameTextBox, GetDialogValue(dialog));
                this.sheetNameForm = new SolidWorksSheetDialog.SheetNameForm(1);
            }
        }

        /// <summary>
        /// Opens a ReportViewer.MainForm(1) modelessly with Show. The handler returns at once and
        /// keeps no reference to the form.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void OnReportClicked(object sender, System.EventArgs e)
        {
            ReportViewer.MainForm reportForm = new ReportViewer.MainForm(1);
            ShowControl(reportForm);
        }

        /// <summary>
        /// Passes 46 to AppMonitor.GetFormById through OpenHelpTopic and ignores the object that
        /// comes back.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void OnHelpLinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
        {
            OpenHelpTopic(46);
        }

        /// <summary>
        /// Runs EmbeddedResourceLoader.EnsureInitialized once per application domain, before the
        /// first instance is created or any static member is used.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        static DrawingSetupForm()
        {
            InitializeStatics();
        }

        /// <summary>
        /// From here on, static helpers cast their object arguments at the point of use. A wrong
        /// type throws InvalidCastException inside the helper, and a null target throws
        /// NullReferenceException when its member is reached. NoInlining keeps each helper a
        /// separate stack frame.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void DisposeObject(object target)
        {
            ((System.IDisposable)target).Dispose();
        }

        /// <summary>
        /// SuspendControlLayout and SuspendPanelLayout do the same thing. Control keeps a suspend
        /// count, so each call needs a matching ResumeLayoutWithFlag or ResumeLayoutDeferred before
        /// layout runs again.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SuspendControlLayout(object c)
        {
            ((System.Windows.Forms.Control)c).SuspendLayout();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SuspendPanelLayout(object c)
        {
            ((System.Windows.Forms.Control)c).SuspendLayout();
        }

        /// <summary>
        /// Returns the ControlCollection. GetFormControls further down does the same for a form.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetControls(object c)
        {
            return ((System.Windows.Forms.Control)c).Controls;
        }

        /// <summary>
        /// c must be a ControlCollection, such as one from GetControls. Adding a control that
        /// already has a parent moves it out of that parent's collection.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void AddControl(object c, object d)
        {
            ((System.Windows.Forms.Control.ControlCollection)c).Add((System.Windows.Forms.Control)d);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetDock(object c, System.Windows.Forms.DockStyle d)
        {
            ((System.Windows.Forms.Control)c).Dock = d;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetLocation(object c, System.Drawing.Point d)
        {
            ((System.Windows.Forms.Control)c).Location = d;
        }

        /// <summary>
        /// The single path for every numbered string in this class. The result is returned as
        /// object, and callers cast it to string where they need one.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetResourceString(int c)
        {
            return StringResources.StringTable.GetString(c);
        }

        /// <summary>
        /// Same body as SetFormName. The name is what the Controls collection indexer and Find look
        /// up.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetControlName(object c, object d)
        {
            ((System.Windows.Forms.Control)c).Name = (string)d;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetSize(object c, System.Drawing.Size d)
        {
            ((System.Windows.Forms.Control)c).Size = d;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetTabIndex(object c, int d)
        {
            ((System.Windows.Forms.Control)c).TabIndex = d;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetAnchor(object c, System.Windows.Forms.AnchorStyles d)
        {
            ((System.Windows.Forms.Control)c).Anchor = d;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetBackColor(object c, System.Drawing.Color d)
        {
            ((System.Windows.Forms.Control)c).BackColor = d;
        }

        /// <summary>
        /// The cast is to ButtonBase, so c may be a Button, CheckBox or RadioButton.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetFlatStyle(object c, System.Windows.Forms.FlatStyle d)
        {
            ((System.Windows.Forms.ButtonBase)c).FlatStyle = d;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetFont(object c, object d)
        {
            ((System.Windows.Forms.Control)c).Font = (System.Drawing.Font)d;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetImageAlign(object c, System.Drawing.ContentAlignment d)
        {
            ((System.Windows.Forms.ButtonBase)c).ImageAlign = d;
        }

        /// <summary>
        /// A null d is accepted. Control then reads its Text back as an empty string.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetText(object c, object d)
        {
            ((System.Windows.Forms.Control)c).Text = (string)d;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetUseVisualStyleBackColor(object c, bool d)
        {
            ((System.Windows.Forms.ButtonBase)c).UseVisualStyleBackColor = d;
        }

        /// <summary>
        /// d must be an EventHandler. Every call adds another subscription, so calling twice with
        /// one delegate runs it twice per click.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void AddClickHandler(object c, object d)
        {
            ((System.Windows.Forms.Control)c).Click += (System.EventHandler)d;
        }

        /// <summary>
        /// TabControl only; sets the size of the tab headers.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetTabItemSize(object c, System.Drawing.Size d)
        {
            ((System.Windows.Forms.TabControl)c).ItemSize = d;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetMargin(object c, System.Windows.Forms.Padding d)
        {
            ((System.Windows.Forms.Control)c).Margin = d;
        }

        /// <summary>
        /// TabControl.Padding takes a Point for the space around each tab's text. SetPadding below
        /// takes a Padding for any Control.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetTabControlPadding(object c, System.Drawing.Point d)
        {
            ((System.Windows.Forms.TabControl)c).Padding = d;
        }

        /// <summary>
        /// Selects a tab by zero-based index. An index outside the page range is rejected by
        /// TabControl.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetSelectedTabIndex(object c, int d)
        {
            ((System.Windows.Forms.TabControl)c).SelectedIndex = d;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetTabPageLocation(object c, System.Drawing.Point d)
        {
            ((System.Windows.Forms.TabPage)c).Location = d;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetPadding(object c, System.Windows.Forms.Padding d)
        {
            ((System.Windows.Forms.Control)c).Padding = d;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetTabPageTabIndex(object c, int d)
        {
            ((System.Windows.Forms.TabPage)c).TabIndex = d;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetAutoSize(object c, bool d)
        {
            ((System.Windows.Forms.Control)c).AutoSize = d;
        }

        /// <summary>
        /// The TabStop helpers are split by type: LinkLabel here, then GroupBox and RadioButton
        /// further down. Each one fails the cast on any other control type.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetLinkTabStop(object c, bool d)
        {
            ((System.Windows.Forms.LinkLabel)c).TabStop = d;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void AddLinkClickedHandler(object c, object d)
        {
            ((System.Windows.Forms.LinkLabel)c).LinkClicked += (System.Windows.Forms.LinkLabelLinkClickedEventHandler)d;
        }

        /// <summary>
        /// Color.Blue here and Color.Red in GetRedColor, returned as values for SetForeColor or
        /// SetBackColor.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static System.Drawing.Color GetBlueColor()
        {
            return System.Drawing.Color.Blue;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetForeColor(object c, System.Drawing.Color d)
        {
            ((System.Windows.Forms.Control)c).ForeColor = d;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetVisible(object c, bool d)
        {
            ((System.Windows.Forms.Control)c).Visible = d;
        }

        /// <summary>
        /// CheckBox only. RadioButton also has CheckedChanged but is not a CheckBox, so passing one
        /// here fails the cast.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void AddCheckedChangedHandler(object c, object d)
        {
            ((System.Windows.Forms.CheckBox)c).CheckedChanged += (System.EventHandler)d;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static System.Drawing.Color GetRedColor()
        {
            return System.Drawing.Color.Red;
        }

        /// <summary>
        /// Panel only, since BorderStyle is set through the Panel type.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetBorderStyle(object c, System.Windows.Forms.BorderStyle d)
        {
            ((System.Windows.Forms.Panel)c).BorderStyle = d;
        }

        /// <summary>
        /// Setting Checked to true sets CheckState to Checked, and false sets Unchecked.
        /// SetCheckState below can also set Indeterminate, which reads back as Checked true.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetChecked(object c, bool d)
        {
            ((System.Windows.Forms.CheckBox)c).Checked = d;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetCheckState(object c, System.Windows.Forms.CheckState d)
        {
            ((System.Windows.Forms.CheckBox)c).CheckState = d;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetGroupBoxTabStop(object c, bool d)
        {
            ((System.Windows.Forms.GroupBox)c).TabStop = d;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetRadioTabStop(object c, bool d)
        {
            ((System.Windows.Forms.RadioButton)c).TabStop = d;
        }

        /// <summary>
        /// Checking a radio button whose AutoCheck is on unchecks its sibling radio buttons in the
        /// same container.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetRadioChecked(object c, bool d)
        {
            ((System.Windows.Forms.RadioButton)c).Checked = d;
        }

        /// <summary>
        /// The returned ToolStripItemCollection is what AddToolStripItems expects as c.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetToolStripItems(object c)
        {
            return ((System.Windows.Forms.ToolStrip)c).Items;
        }

        /// <summary>
        /// d must be a ToolStripItem array. The items are appended in array order.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void AddToolStripItems(object c, object d)
        {
            ((System.Windows.Forms.ToolStripItemCollection)c).AddRange((System.Windows.Forms.ToolStripItem[])d);
        }

        /// <summary>
        /// Returns the slddrw resource from swtoolbar.Properties.Resources as object, for use with
        /// SetItemImage.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetSldDrwIcon()
        {
            return swtoolbar.Properties.Resources.slddrw;
        }

        /// <summary>
        /// d must be an Image or null. null clears the item's image.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetItemImage(object c, object d)
        {
            ((System.Windows.Forms.ToolStripItem)c).Image = (System.Drawing.Image)d;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetItemName(object c, object d)
        {
            ((System.Windows.Forms.ToolStripItem)c).Name = (string)d;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetItemSize(object c, System.Drawing.Size d)
        {
            ((System.Windows.Forms.ToolStripItem)c).Size = d;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetItemText(object c, object d)
        {
            ((System.Windows.Forms.ToolStripItem)c).Text = (string)d;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void AddItemClickHandler(object c, object d)
        {
            ((System.Windows.Forms.ToolStripItem)c).Click += (System.EventHandler)d;
        }

        /// <summary>
        /// GetImageResourceA and GetImageResourceB return the images produced by
        /// Resources.GetImageA and Resources.GetImageB.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetImageResourceA()
        {
            return swtoolbar.Properties.Resources.GetImageA();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetImageResourceB()
        {
            return swtoolbar.Properties.Resources.GetImageB();
        }

        /// <summary>
        /// Allows the control to accept drag-and-drop. Drag events still need their own handlers.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetAllowDrop(object c, bool d)
        {
            ((System.Windows.Forms.Control)c).AllowDrop = d;
        }

        /// <summary>
        /// The two auto-scale helpers cast to ContainerControl, so c may be a Form or a
        /// UserControl.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetAutoScaleDimensions(object c, System.Drawing.SizeF d)
        {
            ((System.Windows.Forms.ContainerControl)c).AutoScaleDimensions = d;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetAutoScaleMode(object c, System.Windows.Forms.AutoScaleMode d)
        {
            ((System.Windows.Forms.ContainerControl)c).AutoScaleMode = d;
        }

        /// <summary>
        /// Sets the size of the area inside the borders. The outer Size grows to fit.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetClientSize(object c, System.Drawing.Size d)
        {
            ((System.Windows.Forms.Form)c).ClientSize = d;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetFormControls(object c)
        {
            return ((System.Windows.Forms.Control)c).Controls;
        }

        /// <summary>
        /// With KeyPreview true the form receives key events before the focused control does.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetKeyPreview(object c, bool d)
        {
            ((System.Windows.Forms.Form)c).KeyPreview = d;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetFormName(object c, object d)
        {
            ((System.Windows.Forms.Control)c).Name = (string)d;
        }

        /// <summary>
        /// StartPosition is applied when the form is first shown. Setting it after that has no
        /// effect on the current placement.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetStartPosition(object c, System.Windows.Forms.FormStartPosition d)
        {
            ((System.Windows.Forms.Form)c).StartPosition = d;
        }

        /// <summary>
        /// d must be a FormClosingEventHandler. This is how a handler such as HandleFormClosing is
        /// attached.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void AddFormClosingHandler(object c, object d)
        {
            ((System.Windows.Forms.Form)c).FormClosing += (System.Windows.Forms.FormClosingEventHandler)d;
        }

        /// <summary>
        /// d must be an EventHandler. Load is raised once, before the form is first displayed.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void AddLoadHandler(object c, object d)
        {
            ((System.Windows.Forms.Form)c).Load += (System.EventHandler)d;
        }

        /// <summary>
        /// ResumeLayoutWithFlag and ResumeLayoutDeferred have the same body. true performs pending
        /// layout at once, while false leaves it for a later PerformLayout such as PerformLayout6.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void ResumeLayoutWithFlag(object c, bool d)
        {
            ((System.Windows.Forms.Control)c).ResumeLayout(d);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void PerformLayout6(object c)
        {
            ((System.Windows.Forms.Control)c).PerformLayout();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void ResumeLayoutDeferred(object c, bool d)
        {
            ((System.Windows.Forms.Control)c).ResumeLayout(d);
        }

        /// <summary>
        /// Calls Bootstrap2.Loader2.DoNothing. The instance constructor calls it as its very first
        /// step.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void InvokeSolidWorksHook()
        {
            Bootstrap2.Loader2.DoNothing();
        }

        /// <summary>
        /// Each accessor below forwards to one member of AppStorage.UserDataStore. Go by the body
        /// rather than the name: for example, IsOptionOneSet reads GetFlag4 and IsGp3FlagSet reads
        /// IsStrictModeEnabled.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool IsOptionOneSet()
        {
            return AppStorage.UserDataStore.GetFlag4();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool IsOptionTwoSet()
        {
            return AppStorage.UserDataStore.GetFlag5();
        }

        /// <summary>
        /// Reads the bAfterUpdate field directly, so it returns the value at the moment of the
        /// call.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool GetAfterUpdateFlag()
        {
            return AppStorage.UserDataStore.bAfterUpdate;
        }

        /// <summary>
        /// Returns the result of UserDataStore.ResolveSecret unchanged, as object.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetCurrentDocument()
        {
            return AppStorage.UserDataStore.ResolveSecret();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool IsSheetFlagSet()
        {
            return AppStorage.UserDataStore.ReadBoolValue();
        }

        /// <summary>
        /// These two return the bAutoAddAuthorPPTName and bAutoAddAuthorPPTValue members as object.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetAutoAddAuthorName()
        {
            return AppStorage.UserDataStore.bAutoAddAuthorPPTName;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetAutoAddAuthorValue()
        {
            return AppStorage.UserDataStore.bAutoAddAuthorPPTValue;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool IsTzFlagSet()
        {
            // IsTzFlagSet reads GetFlag0 and IsMGFlagSet reads GetFlag1. The constructor keeps
            // their results as flag0 and flag1.
            return AppStorage.UserDataStore.GetFlag0();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool IsMGFlagSet()
        {
            return AppStorage.UserDataStore.GetFlag1();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool IsGp3FlagSet()
        {
            return AppStorage.UserDataStore.IsStrictModeEnabled();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool IsL4FlagSet()
        {
            return AppStorage.UserDataStore.IsPreviewEnabled();
        }

        /// <summary>
        /// IsMuxFlagSet, IsLfdFlagSet and IsFlag3Set feed flag2, flag8 and flag3. These three have
        /// no text copy.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool IsMuxFlagSet()
        {
            return AppStorage.UserDataStore.GetFlag2();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool IsLfdFlagSet()
        {
            return AppStorage.UserDataStore.GetFlag8();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool IsFlag3Set()
        {
            return AppStorage.UserDataStore.GetFlag3();
        }

        /// <summary>
        /// Returns ToolbarForm.GetStartupValue. The constructor stores its text as
        /// startupValueText.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int GetDocumentType()
        {
            return SwToolbarApp.ToolbarForm.GetStartupValue();
        }

        /// <summary>
        /// Calls BuildSettings on a FontColorForm and returns its result as object.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetSheetFormat(object c)
        {
            return ((FontColorPicker.FontColorForm)c).BuildSettings();
        }

        /// <summary>
        /// Returns SettingsManager.IndexOfKey for the control array and key. OnApplyClicked
        /// discards this int.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int CompareValues(object c, object d)
        {
            return SettingsPersistence.SettingsManager.IndexOfKey(c, d);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetControlText(object c)
        {
            return ((System.Windows.Forms.Control)c).Text;
        }

        /// <summary>
        /// String.IndexOf(string) is case- and culture-sensitive and returns -1 when d is absent.
        /// For example, "Sheet1" searched for "eet" gives 2. A null c throws NullReferenceException
        /// and a null d throws ArgumentNullException.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int IndexOfText(object c, object d)
        {
            return ((string)c).IndexOf((string)d);
        }

        /// <summary>
        /// Returns the first Form found walking up from c, starting with c itself. The result is
        /// null if c is not on a form.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetParentForm(object c)
        {
            return ((System.Windows.Forms.Control)c).FindForm();
        }

        /// <summary>
        /// Setting Parent removes c from its old parent's Controls and adds it to d's. A null d
        /// detaches c.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetParentControl(object c, object d)
        {
            ((System.Windows.Forms.Control)c).Parent = (System.Windows.Forms.Control)d;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetEnabled(object c, bool d)
        {
            ((System.Windows.Forms.Control)c).Enabled = d;
        }

        /// <summary>
        /// Returns SettingsManager.GetSettingText(c, d) as object. OnApplyClicked calls it with
        /// resource string 276160 and 14.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetCharAt(object c, int d)
        {
            return SettingsPersistence.SettingsManager.GetSettingText(c, d);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool DirectoryExists(object c)
        {
            return System.IO.Directory.Exists((string)c);
        }

        /// <summary>
        /// Returns SettingsManager.MatchesControlText for the control array and key.
        /// HandleFormClosing ignores the result.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool ShouldConfirmClose(object c, object d)
        {
            return SettingsPersistence.SettingsManager.MatchesControlText(c, d);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int GetStringLength(object c)
        {
            return ((string)c).Length;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool IsCheckBoxChecked(object c)
        {
            return ((System.Windows.Forms.CheckBox)c).Checked;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool IsRadioChecked(object c)
        {
            return ((System.Windows.Forms.RadioButton)c).Checked;
        }

        /// <summary>
        /// Calls BuildColumns on a SlideExporter.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void ClearSheetList(object c)
        {
            ((DrawingDocs.SlideExporter)c).BuildColumns();
        }

        /// <summary>
        /// Returns ReportViewer.MainForm.SelectedOption as an int.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int GetPageCount(object c)
        {
            return ((ReportViewer.MainForm)c).SelectedOption();
        }

        /// <summary>
        /// TextBoxBase.Lines returns a new array split at line breaks. Changing that array does not
        /// change the box; use SetTextLines for that.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetTextLines(object c)
        {
            return ((System.Windows.Forms.TextBoxBase)c).Lines;
        }

        /// <summary>
        /// c must be a ToolbarForm, d a SlideExporter and e a Button. predicate and handler must be
        /// ToolbarForm's MenuItemPredicate and ActionHandler delegates, which are passed on to
        /// ConfigureButton.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void RunSheetAction(object c, object d, object e, object predicate, object handler)
        {
            ((SwToolbarForms.ToolbarForm)c).ConfigureButton((DrawingDocs.SlideExporter)d, (System.Windows.Forms.Button)e, (SwToolbarForms.ToolbarForm.MenuItemPredicate)predicate, (SwToolbarForms.ToolbarForm.ActionHandler)handler);
        }

        /// <summary>
        /// The SlideExporter writers follow. AppendRow here, then WriteCellLine, WriteCellEntry,
        /// WriteNotesLine and WriteRowEntry in later helpers, each taking one string.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void AddSheetName(object c, object d)
        {
            ((DrawingDocs.SlideExporter)c).AppendRow((string)d);
        }

        /// <summary>
        /// Returns SolidWorksDocumentHelper.ActivateDocument for c.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool IsValidSource(object c)
        {
            return ActiveDocumentAccess.SolidWorksDocumentHelper.ActivateDocument(c);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static Type GetTypeFromHandle(RuntimeTypeHandle c)
        {
            return System.Type.GetTypeFromHandle(c);
        }

        /// <summary>
        /// Builds a C# runtime binder for a dynamic conversion. c is the binder flags, d the target
        /// type and e the context type from which accessibility is judged.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object ConvertBinder(Microsoft.CSharp.RuntimeBinder.CSharpBinderFlags c, Type d, Type e)
        {
            return Microsoft.CSharp.RuntimeBinder.Binder.Convert(c, d, e);
        }

        /// <summary>
        /// Returns FileHelper.FindExistingPath for c, as object.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetDynamicValue(object c)
        {
            return FileTools.FileHelper.FindExistingPath(c);
        }

        /// <summary>
        /// Returns the application object from SolidWorksLauncher.GetApplication.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetApplication()
        {
            return SolidWorksAutomation2.SolidWorksLauncher.GetApplication();
        }

        /// <summary>
        /// Returns DrawingSheetExporter.IsSingleDrawingOnly for the exporter c.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool IsSheetChecked(object c)
        {
            return ((DrawingExport.DrawingSheetExporter)c).IsSingleDrawingOnly();
        }

        /// <summary>
        /// Ordinal string comparison that handles null: two nulls count as equal. AreStringsEqual
        /// further down returns the opposite result.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool IsStringNotEqual(object c, object d)
        {
            return (string)c != (string)d;
        }

        /// <summary>
        /// Rebuilds the model through IModelDoc2.EditRebuild3 and returns its bool result.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool EditRebuild(object c)
        {
            return ((SolidWorks.Interop.sldworks.IModelDoc2)c).EditRebuild3();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void AddSheetRow(object c, object d)
        {
            ((DrawingDocs.SlideExporter)c).WriteCellLine((string)d);
        }

        /// <summary>
        /// null arguments are treated as empty, so ("ab", null) gives "ab". The three- and
        /// four-string versions below follow the same rule.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object ConcatStrings(object c, object d)
        {
            return string.Concat((string)c, (string)d);
        }

        /// <summary>
        /// c must be an Exception. Returns only its Message, not its type or stack trace.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetExceptionMessage(object c)
        {
            return ((System.Exception)c).Message;
        }

        /// <summary>
        /// Zooms the active view of the model to fit through IModelDoc2.ViewZoomtofit2.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void ZoomToFit(object c)
        {
            ((SolidWorks.Interop.sldworks.IModelDoc2)c).ViewZoomtofit2();
        }

        /// <summary>
        /// Lower-cases using the current culture, so the result can differ between system locales.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object ToLowerText(object c)
        {
            return ((string)c).ToLower();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool AreStringsEqual(object c, object d)
        {
            return (string)c == (string)d;
        }

        /// <summary>
        /// c must be a List of string. GetViewCount further down does the same for a List of View.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int GetListCount(object c)
        {
            return ((System.Collections.Generic.List<string>)c).Count;
        }

        /// <summary>
        /// Returns DrawingPdfExporter.BuildPdfExportData for the document d, flag e and int o.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetViewModel(object c, object d, bool e, int o)
        {
            return ((DrawingPdfExport.DrawingPdfExporter)c).BuildPdfExportData((SolidWorks.Interop.sldworks.ModelDoc2)d, e, o);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void AddSheetNameEntry(object c, object d)
        {
            ((DrawingDocs.SlideExporter)c).WriteCellEntry((string)d);
        }

        /// <summary>
        /// Returns Automation.UpdateScheduler.ShouldContinuePolling and takes no argument.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool IsSheetSelected()
        {
            return Automation.UpdateScheduler.ShouldContinuePolling();
        }

        /// <summary>
        /// Returns SheetNameForm.BuildSheetName for the model d and sheet e.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetSheetView(object c, object d, object e)
        {
            return ((SolidWorksSheetDialog.SheetNameForm)c).BuildSheetName((SolidWorks.Interop.sldworks.ModelDoc2)d, (SolidWorks.Interop.sldworks.Sheet)e);
        }

        /// <summary>
        /// Returns FileHelper.GetSecondElement for c.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetMappedValue(object c)
        {
            return FileTools.FileHelper.GetSecondElement(c);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object ConcatFourStrings(object c, object d, object e, object o)
        {
            return string.Concat((string)c, (string)d, (string)e, (string)o);
        }

        /// <summary>
        /// Returns OutputPathOptions.BuildOutputPath(d, e) for the options c, such as pathOptions.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetSheetOption(object c, object d, object e)
        {
            return ((PathUtilities.OutputPathOptions)c).BuildOutputPath((string)d, (string)e);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object ConcatThreeStrings(object c, object d, object e)
        {
            return string.Concat((string)c, (string)d, (string)e);
        }

        /// <summary>
        /// Returns false instead of throwing for null, empty or invalid paths and for directories.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool FileExists(object c)
        {
            return System.IO.File.Exists((string)c);
        }

        /// <summary>
        /// File.Delete does nothing when the file is missing, but it throws when the directory part
        /// of the path does not exist or the file is in use.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void DeleteFile(object c)
        {
            System.IO.File.Delete((string)c);
        }

        /// <summary>
        /// Forward to FileHelper.FormatTimestampRecord and FileHelper.ParseDirectorySpec
        /// respectively.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetSheetItem(object c)
        {
            return FileTools.FileHelper.FormatTimestampRecord(c);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetSheetItemText(object c)
        {
            return FileTools.FileHelper.ParseDirectorySpec(c);
        }

        /// <summary>
        /// Returns FileHelper.IsLongerThanTwoChars for c.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool IsSheetEmpty(object c)
        {
            return FileTools.FileHelper.IsLongerThanTwoChars(c);
        }

        /// <summary>
        /// Instance call on the helper c: SaveDocumentCopy writes the model d to the path e and
        /// returns its bool result.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool TrySetSheet(object c, object d, object e)
        {
            return ((SolidWorksDocumentTasks.SolidWorksDocumentHelper)c).SaveDocumentCopy((SolidWorks.Interop.sldworks.ModelDoc2)d, (string)e);
        }

        /// <summary>
        /// Returns MessageTemplates.FormatPairFlagged for c, d and the flag e.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object InvokeSheetMethod(object c, object d, bool e)
        {
            return TextFormatting.MessageTemplates.FormatPairFlagged(c, d, e);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetSheetLabel(object c, object d)
        {
            ((DrawingDocs.SlideExporter)c).WriteNotesLine((string)d);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetSheetDescription(object c, object d)
        {
            ((DrawingDocs.SlideExporter)c).WriteRowEntry((string)d);
        }

        /// <summary>
        /// Returns the part from index d on. For example, "abcd" from 1 gives "bcd", and d equal to
        /// the length gives an empty string. A larger d throws ArgumentOutOfRangeException.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object SubstringFrom(object c, int d)
        {
            return ((string)c).Substring(d);
        }

        /// <summary>
        /// Removes the given leading characters; for example, "00123" with '0' gives "123". A null
        /// or empty character array trims leading white space instead.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object TrimStartChars(object c, object d)
        {
            return ((string)c).TrimStart((char[])d);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetDataRows(object c)
        {
            return ((System.Data.DataTable)c).Rows;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetDataRow(object c, int d)
        {
            return ((System.Data.DataRowCollection)c)[d];
        }

        /// <summary>
        /// Sets a column by name. A name not in the row's table throws ArgumentException.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetDataRowValue(object c, object d, object e)
        {
            ((System.Data.DataRow)c)[(string)d] = e;
        }

        /// <summary>
        /// Calls SolidWorksDocumentHelper.CloseUnlistedDocument with c and d.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void ReleaseObject(object c, object d)
        {
            SolidWorksDocumentTasks.SolidWorksDocumentHelper.CloseUnlistedDocument(c, d);
        }

        /// <summary>
        /// Casting to IAnnotation selects the interface's own int-returning GetType, not
        /// Object.GetType.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int GetAnnotationType(object c)
        {
            return ((SolidWorks.Interop.sldworks.IAnnotation)c).GetType();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int GetViewCount(object c)
        {
            return ((System.Collections.Generic.List<SolidWorks.Interop.sldworks.View>)c).Count;
        }

        /// <summary>
        /// UseParentScale is a bool, while UseSheetScale comes back as an int. ScaleDecimal returns
        /// the view scale as a double.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool GetUseParentScale(object c)
        {
            return ((SolidWorks.Interop.sldworks.IView)c).UseParentScale;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int GetUseSheetScale(object c)
        {
            return ((SolidWorks.Interop.sldworks.IView)c).UseSheetScale;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static double GetScaleDecimal(object c)
        {
            return ((SolidWorks.Interop.sldworks.IView)c).ScaleDecimal;
        }

        /// <summary>
        /// Math.Abs: for example -0.5 gives 0.5, and NaN stays NaN.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static double AbsoluteValue(double c)
        {
            return System.Math.Abs(c);
        }

        /// <summary>
        /// Returns the result of UpdateWorker.CheckForUpdate, as object.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetActiveModel()
        {
            return VersionUpdate.UpdateWorker.CheckForUpdate();
        }

        /// <summary>
        /// Passes c to DiagnosticLogger.ReportNoStack.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void ReleaseComObject(object c)
        {
            DiagnosticsLogging.DiagnosticLogger.ReportNoStack(c);
        }

        /// <summary>
        /// Modal: blocks until the form closes, then returns its DialogResult.
        /// OnSheetNameLinkClicked checks this for OK.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static System.Windows.Forms.DialogResult ShowDialog7(object c)
        {
            return ((System.Windows.Forms.Form)c).ShowDialog();
        }

        /// <summary>
        /// Returns SheetNameForm.GetSheetName. OnSheetNameLinkClicked puts it into
        /// sheetNameTextBox.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetDialogValue(object c)
        {
            return ((SolidWorksSheetDialog.SheetNameForm)c).GetSheetName();
        }

        /// <summary>
        /// Returns DialogHelper.ValidateInputPair for c and d.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool IsEqualObject(object c, object d)
        {
            return StartupDialogs.DialogHelper.ValidateInputPair(c, d);
        }

        /// <summary>
        /// Returns the result of BomTableReader.ReadBomTable, as object.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetFilterItems(object c)
        {
            return ((BomTableExport.BomTableReader)c).ReadBomTable();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetDataColumns(object c)
        {
            return ((System.Data.DataTable)c).Columns;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetDataColumn(object c, object d)
        {
            // Looking up a column name that is not present returns null rather than throwing.
            // GetColumnOrdinal then fails on that null.
            return ((System.Data.DataColumnCollection)c)[(string)d];
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int GetColumnOrdinal(object c)
        {
            return ((System.Data.DataColumn)c).Ordinal;
        }

        /// <summary>
        /// InternalDataCollectionBase is the common base of the row, column and table collections,
        /// so any of them can be enumerated here. MoveNextItem must return true before
        /// GetCurrentItem is read.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetEnumerator13(object c)
        {
            return ((System.Data.InternalDataCollectionBase)c).GetEnumerator();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetCurrentItem(object c)
        {
            return ((System.Collections.IEnumerator)c).Current;
        }

        /// <summary>
        /// Reads a row value by zero-based column index, such as one from GetColumnOrdinal.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetRowItem(object c, int d)
        {
            return ((System.Data.DataRow)c)[d];
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool MoveNextItem(object c)
        {
            return ((System.Collections.IEnumerator)c).MoveNext();
        }

        /// <summary>
        /// Copies the list into a new array. Later changes to the list do not affect the array.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object ToStringArray(object c)
        {
            return ((System.Collections.Generic.List<string>)c).ToArray();
        }

        /// <summary>
        /// Replaces the whole text, joining the array with line breaks.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetTextLines(object c, object d)
        {
            ((System.Windows.Forms.TextBoxBase)c).Lines = (string[])d;
        }

        /// <summary>
        /// Returns the path from UserDataStore.GetDataFilePath, as object.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetSettingsValue()
        {
            return AppStorage.UserDataStore.GetDataFilePath();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetDataTables(object c)
        {
            return ((System.Data.DataSet)c).Tables;
        }

        /// <summary>
        /// Returns a table of the DataSet by zero-based index.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetDataTable(object c, int d)
        {
            return ((System.Data.DataTableCollection)c)[d];
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object AddDataColumn(object c, object d, System.Type e)
        {
            // Adds a typed column by name and returns the new DataColumn. A duplicate name throws
            // DuplicateNameException.
            return ((System.Data.DataColumnCollection)c).Add((string)d, e);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object NewDataRow(object c)
        {
            // The new row has the table's schema but is detached until it is passed to AddDataRow.
            return ((System.Data.DataTable)c).NewRow();
        }

        /// <summary>
        /// Sets a row value by zero-based column index. The value must convert to the column's
        /// type.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetRowValue(object c, int d, object e)
        {
            ((System.Data.DataRow)c)[d] = e;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void AddDataRow(object c, object d)
        {
            ((System.Data.DataRowCollection)c).Add((System.Data.DataRow)d);
        }

        /// <summary>
        /// Modeless: returns at once, unlike ShowDialog7.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void ShowControl(object c)
        {
            ((System.Windows.Forms.Control)c).Show();
        }

        /// <summary>
        /// Returns AppMonitor.GetFormById for the given id. OnHelpLinkClicked passes 46.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object OpenHelpTopic(int c)
        {
            return ProcessMonitor.Utilities.AppMonitor.GetFormById(c);
        }

        /// <summary>
        /// Called only from the static constructor. It runs
        /// EmbeddedResourceLoader.EnsureInitialized before any instance is built.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void InitializeStatics()
        {
            EmbeddedResources.EmbeddedResourceLoader.EnsureInitialized();
        }
    }
}

#pragma warning restore 1591
