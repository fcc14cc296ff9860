/*
 * Builds a settings form that reads the values of its controls into a QR code builder and a sheet
 * text processor. The instance constructor runs a startup hook and loads its captions and messages
 * by integer key from ResourceLookup. It then snapshots flags from SettingsStore2 and values from
 * AppContext, calls InitializeFormLayout, and hands the setting controls to SettingsManager
 * together with settingsSection. On Load it creates a ProgressDialog and moves that dialog's
 * content panel into dialogHost. On closing it passes the same control array and section to
 * SettingsManager again. The many static one-line helpers cast their object arguments and forward
 * to one control property, framework call or library method each.
 */
using Microsoft.CSharp.RuntimeBinder;
using SolidWorks.Interop.sldworks;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Resources;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace PptAuthorToolbar
{
    internal partial class MainForm : Form
    {
        /// <summary>
        /// The caption fields hold whatever GetResourceString returns for a fixed integer key. They
        /// are typed object, so a caller that needs text must cast. Each is assigned once, in the
        /// parameterless constructor.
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
        /// <summary>
        /// The same resource value is the second argument of CompareValues in the constructor and
        /// of IsSameControl in MainForm_FormClosing, so both calls refer to one settings section.
        /// </summary>
        private object settingsSection;
        /// <summary>
        /// Set to 3 in the constructor. Its decimal text, "3", is the first argument of the
        /// ProgressDialog created in MainForm_Load.
        /// </summary>
        private int dialogMode;
        /// <summary>
        /// Assigned only in MainForm_Load, so it stays null from construction until the Load event
        /// fires.
        /// </summary>
        private object progressDialog;
        private object pendingResult;
        /// <summary>
        /// Each message field is filled from its own integer resource key in the constructor.
        /// </summary>
        private object message1;
        private object message2;
        private object message3;
        private object message4;
        private object message5;
        private object message6;
        private object message7;
        private object message8;
        /// <summary>
        /// These text fields keep the settings values as bool.ToString output, "True" or "False",
        /// as they stood at construction. The two auto-add-author fields hold the raw values from
        /// SettingsStore2 and are not converted to text.
        /// </summary>
        private object flagOneText;
        private object flagTwoText;
        private object afterUpdateText;
        private object sessionObject;
        private object flagThreeText;
        private object autoAddAuthorName;
        private object autoAddAuthorValue;
        private object flagFourText;
        private object flagFiveText;
        private object flagSixText;
        private object flagSevenText;
        /// <summary>
        /// The bool fields call the same SettingsStore2 getters a second time. flagEight, flagNine
        /// and flagTen have no text counterpart.
        /// </summary>
        private bool flagOne;
        private bool flagTwo;
        private bool afterUpdateEnabled;
        private bool flagEight;
        private bool flagThree;
        private bool flagNine;
        private bool flagTen;
        private bool flagFour;
        private bool flagFive;
        private bool flagSix;
        private bool flagSeven;
        /// <summary>
        /// Copied once from AppContext in the constructor. Only ModeValue is turned into text here;
        /// the primary and secondary values are stored as returned.
        /// </summary>
        private object contextPrimary;
        private object contextSecondary;
        private object contextModeText;
        private object activeCountText;
        /// <summary>
        /// Fixed integers assigned in the constructor: 10, 20, 11, 12, 13, 20, 30, 31, 50, 60 and
        /// 70, in field order.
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
        /// Holds the result of BuildSettingsRecord on a SettingsForm created with argument 0 during
        /// construction.
        /// </summary>
        private object settingsRecord;
        /// <summary>
        /// Both objects are created in the constructor. ReadPageSettings writes into the builder
        /// and processor it receives as parameters, not into these fields.
        /// </summary>
        private object qrCodeBuilder;
        private object sheetTextProcessor;
        private object caption20;
        private object caption21;
        private object caption22;
        private object caption23;
        private object caption24;
        private object caption25;
        private object caption26;
        private object caption27;
        private object caption28;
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
        private object caption55;
        private object caption56;
        private object caption57;
        private object caption58;
        private object caption59;
        /// <summary>
        /// Container disposed by Dispose when it is called with true and the container is not null.
        /// </summary>
        private IContainer components;
        private Button formControl1;
        private TextBox sheetTextBox;
        private TabControl tabControl;
        private Button formControl2;
        private Button formControl3;
        private Button formControl4;
        private ComboBox errorCorrectionBox;
        private Button formControl5;
        private LinkLabel formControl6;
        private object formControl7;
        private ComboBox encodeModeBox;
        private object formControl8;
        private NumericUpDown versionInput;
        private NumericUpDown scaleInput;
        private ComboBox encodingTextBox;
        private object formControl9;
        /// <summary>
        /// The three margin radios map to Margin values 1, 2 and 4 in ReadPageSettings. Any other
        /// state, including settingControl8 being checked, gives 3.
        /// </summary>
        private RadioButton marginFourRadio;
        private RadioButton settingControl8;
        private RadioButton marginTwoRadio;
        private RadioButton marginOneRadio;
        /// <summary>
        /// Both tolerance inputs are divided by 1000 when read, so the control values are
        /// thousandths of the stored Tolerance and SizeTolerance.
        /// </summary>
        private NumericUpDown sizeToleranceInput;
        private NumericUpDown toleranceInput;
        private object formControl10;
        private object formControl11;
        private object formControl12;
        private object formControl13;
        private RadioButton qrModeRadio;
        private RadioButton settingControl2;
        private object formControl14;
        private object formControl15;
        private object formControl16;
        private object formControl17;
        private object formControl18;
        private object formControl19;
        private object formControl20;
        private object formControl21;
        private object formControl22;
        private object formControl23;
        private object formControl24;
        private RadioButton settingControl0;
        private object formControl25;
        private RadioButton settingControl16;
        private RadioButton templateModeRadio;
        private object formControl26;
        private object formControl27;
        private object formControl28;
        private object formControl29;
        private object formControl30;
        private object formControl31;
        private object formControl32;
        private object formControl33;
        private object formControl34;
        private object formControl35;
        private object formControl36;
        private object formControl37;
        /// <summary>
        /// Read into currentSheetText by ReadPageSettings. It is not in the GetSettingControls
        /// array, so it is never passed to SettingsManager.
        /// </summary>
        private TextBox currentSheetTextBox;
        private object formControl38;
        private CheckBox includeHiddenCheckBox;
        /// <summary>
        /// The panel that becomes the parent of the ProgressDialog content panel in MainForm_Load.
        /// </summary>
        private Panel dialogHost;
        private object formControl39;
        internal object sharedHost;
        /// <summary>
        /// Its text is parsed as a double and multiplied by 0.001 to give Spacing.
        /// </summary>
        private TextBox spacingTextBox;
        
        /// <summary>
        /// Parameterless constructor; the overload that takes a tab index chains to it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal MainForm()
        {
            // Runs before any field is set; the helper calls EntryStub.DoNothing.
            RunStartupTask();
            caption1 = GetResourceString(141990);
            caption2 = GetResourceString(142058);
            caption3 = GetResourceString(142190);
            caption4 = GetResourceString(142242);
            caption5 = GetResourceString(142358);
            caption6 = GetResourceString(142474);
            caption7 = GetResourceString(142590);
            caption8 = GetResourceString(142682);
            caption9 = GetResourceString(142774);
            caption10 = GetResourceString(142906);
            caption11 = GetResourceString(142998);
            caption12 = GetResourceString(143114);
            caption13 = GetResourceString(143182);
            caption14 = GetResourceString(143234);
            caption15 = GetResourceString(143302);
            caption16 = GetResourceString(143354);
            caption17 = GetResourceString(143446);
            caption18 = GetResourceString(29202);
            caption19 = GetResourceString(143626);
            settingsSection = GetResourceString(143718);
            // The mode value that MainForm_Load turns into the text "3" for the progress dialog.
            dialogMode = 3;
            message1 = GetResourceString(31776);
            message2 = GetResourceString(31790);
            message3 = GetResourceString(31804);
            message4 = GetResourceString(31818);
            message5 = GetResourceString(31832);
            message6 = GetResourceString(31846);
            message7 = GetResourceString(31860);
            message8 = GetResourceString(31874);
            // bool.ToString produces "True" or "False", so each text field records the flag as it
            // was at this moment.
            flagOneText = CheckFlagOne().ToString();
            flagTwoText = CheckFlagTwo().ToString();
            afterUpdateText = IsAfterUpdateEnabled().ToString();
            sessionObject = GetSessionObject();
            flagThreeText = CheckFlagThree().ToString();
            autoAddAuthorName = GetAutoAddAuthorName();
            autoAddAuthorValue = GetAutoAddAuthorValue();
            flagFourText = CheckFlagFour().ToString();
            flagFiveText = CheckFlagFive().ToString();
            flagSixText = CheckFlagSix().ToString();
            flagSevenText = CheckFlagSeven().ToString();
            // The same getters are called again to fill the bool fields. Each bool therefore comes
            // from a separate call to its getter, not from parsing the text above.
            flagOne = CheckFlagOne();
            flagTwo = CheckFlagTwo();
            afterUpdateEnabled = IsAfterUpdateEnabled();
            flagEight = CheckFlagEight();
            flagThree = CheckFlagThree();
            flagNine = CheckFlagNine();
            flagTen = CheckFlagTen();
            flagFour = CheckFlagFour();
            flagFive = CheckFlagFive();
            flagSix = CheckFlagSix();
            flagSeven = CheckFlagSeven();
            // Static AppContext values are captured once; later changes in AppContext do not reach
            // these fields.
            contextPrimary = AppContextLib.AppContext.PrimaryValue;
            contextSecondary = AppContextLib.AppContext.SecondaryValue;
            contextModeText = AppContextLib.AppContext.ModeValue.ToString();
            // The active count is stored as decimal text, for example 2 becomes "2".
            activeCountText = GetActiveCount().ToString();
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
            // A new builder and a new processor are created for every MainForm instance.
            qrCodeBuilder = new EventArgsHolder.QrCodeBuilder();
            sheetTextProcessor = new SheetTextExport.SheetTextProcessor();
            caption20 = GetResourceString(143742);
            caption21 = GetResourceString(143874);
            caption22 = GetResourceString(143990);
            caption23 = GetResourceString(144186);
            caption24 = GetResourceString(144302);
            caption25 = GetResourceString(144434);
            caption26 = GetResourceString(144502);
            caption27 = GetResourceString(144634);
            caption28 = GetResourceString(144702);
            caption29 = GetResourceString(144754);
            caption30 = GetResourceString(144886);
            caption31 = GetResourceString(144978);
            caption32 = GetResourceString(145070);
            caption33 = GetResourceString(26826);
            caption34 = GetResourceString(145162);
            caption35 = GetResourceString(145318);
            caption36 = GetResourceString(145370);
            caption37 = GetResourceString(145438);
            caption38 = GetResourceString(145506);
            caption39 = GetResourceString(145558);
            caption40 = GetResourceString(145610);
            caption41 = GetResourceString(145662);
            caption42 = GetResourceString(145714);
            caption43 = GetResourceString(130070);
            caption44 = GetResourceString(129966);
            caption45 = GetResourceString(130018);
            caption46 = GetResourceString(129914);
            caption47 = GetResourceString(145766);
            caption48 = GetResourceString(145858);
            caption49 = GetResourceString(145950);
            caption50 = GetResourceString(146042);
            caption51 = GetResourceString(98008);
            caption52 = GetResourceString(146070);
            caption53 = GetResourceString(146122);
            caption54 = GetResourceString(146342);
            caption55 = GetResourceString(146650);
            caption56 = GetResourceString(146702);
            caption57 = GetResourceString(146770);
            caption58 = GetResourceString(146822);
            caption59 = GetResourceString(146914);
            // Runs after every caption and message is assigned and before GetSettingControls
            // below. The array built there reads the control fields, so this call must come first.
            InitializeFormLayout();
            // This SettingsForm is created only so it can build a settings record. It is never
            // shown.
            SettingsDialogs.SettingsForm settingsForm = new SettingsDialogs.SettingsForm(0);
            settingsRecord = GetBindingValue(settingsForm);
            // The 19 setting controls are handed to SettingsManager.CountMatchingItems with
            // settingsSection. The returned count is discarded.
            CompareValues(GetSettingControls(), settingsSection);
        }
        
        /// <summary>
        /// Runs the full parameterless constructor first, so the tab control exists before its
        /// selected index is set to c.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal MainForm(int c) : this()
        {
            // TabControl.SelectedIndex throws ArgumentOutOfRangeException when the value is below
            // -1.
            SetTabSelectedIndex(tabControl, c);
        }
        
        /// <summary>
        /// Builds a new array of the 19 setting controls on each call. The constructor and
        /// MainForm_FormClosing both pass it to SettingsManager, so they see the same controls in
        /// the same order. The numbered settingControl names match their positions: 0, 2, 8 and 16.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        private Control[] GetSettingControls()
        {
            return new Control[]
            {
                settingControl0,
                qrModeRadio,
                settingControl2,
                toleranceInput,
                sizeToleranceInput,
                spacingTextBox,
                marginOneRadio,
                marginTwoRadio,
                settingControl8,
                marginFourRadio,
                scaleInput,
                versionInput,
                encodeModeBox,
                errorCorrectionBox,
                encodingTextBox,
                sheetTextBox,
                settingControl16,
                templateModeRadio,
                includeHiddenCheckBox
            };
        }
        
        /// <summary>
        /// The ProgressDialog is built at Load time rather than in the constructor, so this form
        /// already has its window when it is passed as the dialog's owner form.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void MainForm_Load(object sender, EventArgs e)
        {
            // FindForm walks up from the control until it reaches a Form. Called on a Form, it
            // returns that form itself, so the second argument here is this MainForm.
            progressDialog = new AuthorPanelTools.ProgressDialog(dialogMode.ToString(), (Form)FindParentForm(this));
            // Setting Parent moves the dialog's ContentPanel into dialogHost, so the dialog
            // content is drawn inside this form's panel.
            SetParentControl(((AuthorPanelTools.ProgressDialog)progressDialog).ContentPanel, dialogHost);
        }
        
        /// <summary>
        /// The bool from IsSameControl is ignored, and e.Cancel is not set, so closing always
        /// proceeds.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void MainForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            IsSameControl(GetSettingControls(), settingsSection);
        }
        
        /// <summary>
        /// Copies the state of the form's controls into the builder c and the processor d. The
        /// parameters are passed by ref but are never reassigned; only their members change. The
        /// steps run in order and end with ReleaseResources, so everything is read before that
        /// call.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void ReadPageSettings(ref EventArgsHolder.QrCodeBuilder c, ref SheetTextExport.SheetTextProcessor d)
        {
            // A checked QR mode radio sets useQrCode to true.
            d.useQrCode = IsRadioChecked(qrModeRadio);
            // The whole text is kept as accumulatedText. The next two lines split the same text
            // with GetSquareBracketParts and GetCurlyBraceParts.
            d.accumulatedText = GetControlText(sheetTextBox);
            d.itemNames = ValueComparison.TextFileHelper.GetSquareBracketParts(GetControlText(sheetTextBox));
            d.labelNames = ValueComparison.TextFileHelper.GetCurlyBraceParts(GetControlText(sheetTextBox));
            double spacing;
            // double.TryParse uses the current culture. For example "2.5" becomes 0.0025. On text
            // that does not parse, Spacing keeps its previous value.
            if (double.TryParse((string)GetControlText(spacingTextBox), out spacing))
                d.Spacing = spacing * 0.001;
            // The decimal is divided before converting to double. A control value of 50 gives 50 /
            // 1000 = 0.05.
            d.Tolerance = ToDoubleValue(DivideDecimal(GetNumericValue(toleranceInput), new decimal(1000)));
            d.SizeTolerance = ToDoubleValue(DivideDecimal(GetNumericValue(sizeToleranceInput), new decimal(1000)));
            // The checks run in order 1, 2, 4, and the first checked radio wins. With
            // settingControl8 checked, or with none checked, Margin becomes 3.
            if (IsRadioChecked(marginOneRadio))
            {
                d.Margin = 1;
            }
            else if (IsRadioChecked(marginTwoRadio))
            {
                d.Margin = 2;
            }
            else if (IsRadioChecked(marginFourRadio))
            {
                d.Margin = 4;
            }
            else
            {
                d.Margin = 3;
            }
            // The encode-mode combo text goes to QrCodeBuilder.DetectEncodeMode and the
            // error-correction text goes to DetectErrorCorrection.
            AddTextItem(c, GetControlText(encodeModeBox));
            AddTextEntry(c, GetControlText(errorCorrectionBox));
            // Convert.ToInt16 rounds a decimal to the nearest whole number, with ties going to the
            // even one, so 2.5 gives 2. It throws OverflowException outside -32768 to 32767.
            c.Scale = ToInt16Value(GetNumericValue(scaleInput));
            c.Version = ToInt16Value(GetNumericValue(versionInput));
            // The encoding combo text is trimmed of surrounding white space before it reaches
            // DetectTextEncoding.
            SetDisplayText(c, TrimText(GetControlText(encodingTextBox)));
            d.isTemplateMode = IsRadioChecked(templateModeRadio);
            d.includeHidden = IsCheckBoxChecked(includeHiddenCheckBox);
            d.currentSheetText = GetControlText(currentSheetTextBox);
            // Calls SessionCloser.RunShutdownSequence after every field has been copied.
            ReleaseResources();
        }
        
        /// <summary>
        /// Each of the five action buttons passes a fixed number to SelectAction: ActionOne gives 1
        /// and so on up to ActionFive, which gives 5.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ActionTwoButton_Click(object sender, EventArgs e)
        {
            SelectAction(2);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ActionFiveButton_Click(object sender, EventArgs e)
        {
            SelectAction(5);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ActionFourButton_Click(object sender, EventArgs e)
        {
            SelectAction(4);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ActionOneButton_Click(object sender, EventArgs e)
        {
            SelectAction(1);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ActionThreeButton_Click(object sender, EventArgs e)
        {
            SelectAction(3);
        }
        
        /// <summary>
        /// Opens a new SettingsForm(0) modally. The click handler's arguments are not used, and the
        /// dialog result is ignored.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SettingsLink_LinkClicked(object c, LinkLabelLinkClickedEventArgs d)
        {
            SettingsDialogs.SettingsForm e = new SettingsDialogs.SettingsForm(0);
            ShowFormDialog(e);
        }
        
        /// <summary>
        /// Disposes the components container only when called with true; the base Form dispose
        /// always runs afterwards.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void Dispose(bool c)
        {
            if (c && components != null)
            {
                DisposeObject(components);
            }
            base.Dispose(c);
        }
        
        /// <summary>
        /// Runs once, before the first instance is created or any static member is used, and calls
        /// StaticInitializer.Initialize.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        static MainForm()
        {
            InitializeStaticResources();
        }
        
        /// <summary>
        /// Called first in the parameterless constructor; it forwards to EntryStub.DoNothing.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void RunStartupTask()
        {
            Bootstrap4.EntryStub.DoNothing();
        }
        
        /// <summary>
        /// Looks up one value by integer key through ResourceLookup.GetString and returns it as
        /// object.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetResourceString(int c)
        {
            return Resources.ResourceLookup.GetString(c);
        }
        
        /// <summary>
        /// The flag getters each forward one call to Factories.SettingsStore2 and add no caching or
        /// default of their own.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool CheckFlagOne()
        {
            return Factories.SettingsStore2.GetFlagOne();
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool CheckFlagTwo()
        {
            return Factories.SettingsStore2.GetFlagTwo();
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsAfterUpdateEnabled()
        {
            // Reads the bAfterUpdate member directly instead of calling a getter.
            return Factories.SettingsStore2.bAfterUpdate;
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetSessionObject()
        {
            return Factories.SettingsStore2.GetSession();
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool CheckFlagThree()
        {
            return Factories.SettingsStore2.GetFlagThree();
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetAutoAddAuthorName()
        {
            // Returns the store's bAutoAddAuthorPPTName member as object. The next helper does the
            // same with bAutoAddAuthorPPTValue.
            return Factories.SettingsStore2.bAutoAddAuthorPPTName;
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetAutoAddAuthorValue()
        {
            return Factories.SettingsStore2.bAutoAddAuthorPPTValue;
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool CheckFlagFour()
        {
            return Factories.SettingsStore2.GetFlagFour();
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool CheckFlagFive()
        {
            return Factories.SettingsStore2.GetFlagFive();
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool CheckFlagSix()
        {
            return Factories.SettingsStore2.GetFlagSix();
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool CheckFlagSeven()
        {
            return Factories.SettingsStore2.GetFlagSeven();
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool CheckFlagEight()
        {
            return Factories.SettingsStore2.GetFlagEight();
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool CheckFlagNine()
        {
            return Factories.SettingsStore2.GetFlagNine();
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool CheckFlagTen()
        {
            return Factories.SettingsStore2.GetFlagTen();
        }
        
        /// <summary>
        /// Forwards to AppContext.GetActiveCount; the constructor stores the result as text.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetActiveCount()
        {
            return AppContextLib.AppContext.GetActiveCount();
        }
        
        /// <summary>
        /// Casts c to SettingsForm and returns its BuildSettingsRecord result. Any other type
        /// throws InvalidCastException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetBindingValue(object c)
        {
            return ((SettingsDialogs.SettingsForm)c).BuildSettingsRecord();
        }
        
        /// <summary>
        /// Forwards both arguments to SettingsManager.CountMatchingItems and returns the integer it
        /// gives.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int CompareValues(object c, object d)
        {
            return SettingsStore.SettingsManager.CountMatchingItems(c, d);
        }
        
        /// <summary>
        /// Casts c to TabControl and sets SelectedIndex to d.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetTabSelectedIndex(object c, int d)
        {
            ((TabControl)c).SelectedIndex = d;
        }
        
        /// <summary>
        /// Returns the nearest enclosing Form, or the control itself when it is a Form.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object FindParentForm(object c)
        {
            return ((Control)c).FindForm();
        }
        
        /// <summary>
        /// Reparents control c under d. The control is removed from its old parent's collection.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetParentControl(object c, object d)
        {
            ((Control)c).Parent = (Control)d;
        }
        
        /// <summary>
        /// Forwards to SettingsManager.MatchesControlValue and returns its bool.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsSameControl(object c, object d)
        {
            return SettingsStore.SettingsManager.MatchesControlValue(c, d);
        }
        
        /// <summary>
        /// The cast helpers from here on throw InvalidCastException when the argument has another
        /// type, and NullReferenceException when it is null.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsRadioChecked(object c)
        {
            return ((RadioButton)c).Checked;
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetControlText(object c)
        {
            // Returns Control.Text as object; callers cast it back to string before parsing or
            // splitting.
            return ((Control)c).Text;
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double ParseDouble(object c)
        {
            return Convert.ToDouble((string)c);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static decimal GetNumericValue(object c)
        {
            return ((NumericUpDown)c).Value;
        }
        
        /// <summary>
        /// decimal division; d equal to zero throws DivideByZeroException. ReadPageSettings always
        /// passes 1000.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static decimal DivideDecimal(decimal c, decimal d)
        {
            return c / d;
        }
        
        /// <summary>
        /// Converts a decimal to double. For example 0.05m gives 0.05, subject to double precision.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double ToDoubleValue(decimal c)
        {
            return Convert.ToDouble(c);
        }
        
        /// <summary>
        /// Passes text d to DetectEncodeMode on the QrCodeBuilder c.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddTextItem(object c, object d)
        {
            ((EventArgsHolder.QrCodeBuilder)c).DetectEncodeMode((string)d);
        }
        
        /// <summary>
        /// Passes text d to DetectErrorCorrection on the QrCodeBuilder c.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddTextEntry(object c, object d)
        {
            ((EventArgsHolder.QrCodeBuilder)c).DetectErrorCorrection((string)d);
        }
        
        /// <summary>
        /// Used for Scale and Version. Ties round to even, so 3.5 gives 4 and 2.5 gives 2.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static short ToInt16Value(decimal c)
        {
            return Convert.ToInt16(c);
        }
        
        /// <summary>
        /// string.Trim removes leading and trailing white space. A null string throws
        /// NullReferenceException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object TrimText(object c)
        {
            return ((string)c).Trim();
        }
        
        /// <summary>
        /// Passes text d to DetectTextEncoding on the QrCodeBuilder c.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetDisplayText(object c, object d)
        {
            ((EventArgsHolder.QrCodeBuilder)c).DetectTextEncoding((string)d);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsCheckBoxChecked(object c)
        {
            return ((CheckBox)c).Checked;
        }
        
        /// <summary>
        /// Forwards to SessionCloser.RunShutdownSequence; ReadPageSettings calls it as its last
        /// step.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ReleaseResources()
        {
            Flags.SessionCloser.RunShutdownSequence();
        }
        
        /// <summary>
        /// Returns the result of SolidWorksSessionManager.IsSolidWorksAvailable.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsLicenseValid()
        {
            return BinderServices.SolidWorksSessionManager.IsSolidWorksAvailable();
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetStringLength(object c)
        {
            return ((string)c).Length;
        }
        
        /// <summary>
        /// c is the message body and d is the window caption; the result is the button the user
        /// pressed.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static DialogResult ShowMessageWithTitle(object c, object d)
        {
            return MessageBox.Show((string)c, (string)d);
        }
        
        /// <summary>
        /// Control.Focus returns false when the control cannot take focus, for example when it is
        /// hidden or disabled.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool FocusControl(object c)
        {
            return ((Control)c).Focus();
        }
        
        /// <summary>
        /// File.Exists does not throw. It returns false for null, an empty string, an invalid path
        /// or a file the caller cannot read.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool FileExists(object c)
        {
            return File.Exists((string)c);
        }
        
        /// <summary>
        /// Casts all five arguments and calls ProgressDialog.ShowPanel with an exporter, a button,
        /// an action kind and a callback.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ShowSettingsPanel(object c, object d, object e, object o, object @as)
        {
            ((AuthorPanelTools.ProgressDialog)c).ShowPanel((PptExport.SlideExporter)d, (Button)e, (AuthorPanelTools.ProgressDialog.ActionKind)o, (AuthorPanelTools.ProgressDialog.ActionCallback)@as);
        }
        
        /// <summary>
        /// The SlideExporter helpers each forward to one Append method: AppendNewRow here, then
        /// AppendToBody, AppendFifthColumn, AppendSixthColumn, AppendBodyColumn,
        /// AppendBodyColumnBold and AppendIntegerValue.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetAuthorField(object c, object d)
        {
            ((PptExport.SlideExporter)c).AppendNewRow((string)d);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetCompanyField(object c, object d)
        {
            ((PptExport.SlideExporter)c).AppendToBody((string)d);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Type GetTypeFromHandle(RuntimeTypeHandle c)
        {
            return Type.GetTypeFromHandle(c);
        }
        
        
        /// <summary>
        /// Binder.Convert builds a runtime binder for a dynamic conversion, using flags c, target
        /// type d and context type e.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ConvertWithBinder(CSharpBinderFlags c, Type d, Type e)
        {
            return Binder.Convert(c, d, e);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetSubjectField(object c, object d)
        {
            ((PptExport.SlideExporter)c).AppendFifthColumn((string)d);
        }
        
        /// <summary>
        /// Casts d to ModelDoc2 and e to Sheet, and returns SheetTextProcessor.BuildReplacedText
        /// for that document and sheet.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object RunSheetStep(object c, object d, object e)
        {
            return ((SheetTextExport.SheetTextProcessor)c).BuildReplacedText((ModelDoc2)d, (Sheet)e);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetKeywordField(object c, object d)
        {
            ((PptExport.SlideExporter)c).AppendSixthColumn((string)d);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetCommentField(object c, object d)
        {
            ((PptExport.SlideExporter)c).AppendBodyColumn((string)d);
        }
        
        /// <summary>
        /// Calls ExportSheetText with a model document, a SensorFrame and a text argument, and
        /// returns its result as object.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ExportSheet(object c, object d, object e, object o)
        {
            return ((SheetTextExport.SheetTextProcessor)c).ExportSheetText((ModelDoc2)d, (SensorReadings.SensorFrame)e, (string)o);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetTemplateField(object c, object d)
        {
            ((PptExport.SlideExporter)c).AppendBodyColumnBold((string)d);
        }
        
        /// <summary>
        /// Forwards both doubles to LayoutMetrics.ComputeLayout.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetPosition(object c, double d, double e)
        {
            ((App.Layout.LayoutMetrics)c).ComputeLayout(d, e);
        }
        
        /// <summary>
        /// Calls DrawingNoteWriter.CreateAnnotation with the model, the drawing, text d, two
        /// doubles and a bool flag, and returns its result.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object InsertDrawingView(object c, object d, object e, object o, double @as, double by, bool @do)
        {
            return ((AnnotationTools.DrawingNoteWriter)c).CreateAnnotation((ModelDoc2)d, (DrawingDoc)e, (string)o, @as, by, @do);
        }
        
        /// <summary>
        /// Calls SheetTextProcessor.ApplyFormat for a model, a sheet and a SensorFrame.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ApplySheetFormat(object c, object d, object e, object o)
        {
            return ((SheetTextExport.SheetTextProcessor)c).ApplyFormat((ModelDoc2)d, (Sheet)e, (SensorReadings.SensorFrame)o);
        }
        
        /// <summary>
        /// EditRebuild3 rebuilds the model and returns its success as a bool.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool RebuildModel(object c)
        {
            return ((IModelDoc2)c).EditRebuild3();
        }
        
        /// <summary>
        /// Calls IModelDoc2.Save on the document; no result is returned.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SaveDocument(object c)
        {
            ((IModelDoc2)c).Save();
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetPageCount(object c, int d)
        {
            ((PptExport.SlideExporter)c).AppendIntegerValue(d);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetExceptionMessage(object c)
        {
            return ((Exception)c).Message;
        }
        
        /// <summary>
        /// string.Concat treats a null argument as an empty string.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ConcatStrings(object c, object d)
        {
            return string.Concat((string)c, (string)d);
        }
        
        /// <summary>
        /// Casts c to List&lt;string&gt; and returns its Count.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int CountListItems(object c)
        {
            return ((List<string>)c).Count;
        }
        
        /// <summary>
        /// Forwards to ProcessLauncher.UpdateStatus.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ClearLog()
        {
            ShellHelpers.ProcessLauncher.UpdateStatus();
        }
        
        /// <summary>
        /// Null elements count as empty strings; a null array throws ArgumentNullException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ConcatStringArray(object c)
        {
            return string.Concat((string[])c);
        }
        
        /// <summary>
        /// Forwards c to ProcessLauncher.ReleaseItem.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ReleaseObject(object c)
        {
            ShellHelpers.ProcessLauncher.ReleaseItem(c);
        }
        
        /// <summary>
        /// Returns FileTools.ParseSearchPattern applied to c.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object UnwrapObject(object c)
        {
            return FileUtilities.FileTools.ParseSearchPattern(c);
        }
        
        
        /// <summary>
        /// Passes all five arguments to TextFileHelper.FormatTemplate and returns its result.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object InvokeOperation(object c, object d, object e, object o, object @as)
        {
            return ValueComparison.TextFileHelper.FormatTemplate(c, d, e, o, @as);
        }
        
        /// <summary>
        /// Returns the bool result of SolidWorksDocumentHelper.SaveDocumentAs for c and d.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool CompareEquals(object c, object d)
        {
            return SolidWorksDocumentTasks.SolidWorksDocumentHelper.SaveDocumentAs(c, d);
        }
        
        /// <summary>
        /// Forwards three arguments to ProcessLauncher.AppendReplacedTwice.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AppendTwice(object c, object d, object e)
        {
            ShellHelpers.ProcessLauncher.AppendReplacedTwice(c, d, e);
        }
        
        
        /// <summary>
        /// string.EndsWith(string) compares using the current culture. A null suffix throws
        /// ArgumentNullException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool EndsWithText(object c, object d)
        {
            return ((string)c).EndsWith((string)d);
        }
        
        /// <summary>
        /// Replace matches ordinally and replaces every occurrence. A null or empty d throws, and a
        /// null e removes the matches.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ReplaceText(object c, object d, object e)
        {
            return ((string)c).Replace((string)d, (string)e);
        }
        
        /// <summary>
        /// Forwards to ProcessLauncher.AppendReplaced; the next helper forwards to
        /// ProcessLauncher.LoadFile.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddItemToList(object c, object d)
        {
            ShellHelpers.ProcessLauncher.AppendReplaced(c, d);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetItemChecked(object c, bool d)
        {
            ShellHelpers.ProcessLauncher.LoadFile(c, d);
        }
        
        /// <summary>
        /// Setting ImageLocation makes the PictureBox load its image from that path or URL.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetImageLocation(object c, object d)
        {
            ((PictureBox)c).ImageLocation = (string)d;
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static DialogResult ShowMessageBox(object c)
        {
            return MessageBox.Show((string)c);
        }
        
        /// <summary>
        /// ShowDialog blocks until the form closes and returns its DialogResult.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static DialogResult ShowFormDialog(object c)
        {
            return ((Form)c).ShowDialog();
        }
        
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlText(object c, object d)
        {
            ((Control)c).Text = (string)d;
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ShowControl(object c)
        {
            ((Control)c).Show();
        }
        
        /// <summary>
        /// Returns the result of FileTools.ShowOpenFileDialog called with the four arguments.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object CallDynamicMethod(object c, object d, object e, object o)
        {
            return FileUtilities.FileTools.ShowOpenFileDialog(c, d, e, o);
        }
        
        /// <summary>
        /// Hands QrCodeBuilder d to the processor through AttachQrBuilder.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AttachHandler(object c, object d)
        {
            ((SheetTextExport.SheetTextProcessor)c).AttachQrBuilder((EventArgsHolder.QrCodeBuilder)d);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void DisposeObject(object c)
        {
            ((IDisposable)c).Dispose();
        }
        
        /// <summary>
        /// The layout helpers from here to the end each set one property or call one method on a
        /// cast control. SuspendControlLayout and SuspendChildLayout do the same thing, as do the
        /// two Resume and the two Perform helpers.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SuspendControlLayout(object c)
        {
            ((Control)c).SuspendLayout();
        }
        
        /// <summary>
        /// BeginInit must be matched by EndInitialize on the same object; until EndInit runs,
        /// NumericUpDown delays checking its value against its range.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void BeginInitialize(object c)
        {
            ((ISupportInitialize)c).BeginInit();
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SuspendChildLayout(object c)
        {
            ((Control)c).SuspendLayout();
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetAnchor(object c, AnchorStyles d)
        {
            ((Control)c).Anchor = d;
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetBackColor(object c, Color d)
        {
            ((Control)c).BackColor = d;
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetFlatStyle(object c, FlatStyle d)
        {
            ((ButtonBase)c).FlatStyle = d;
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetImageAlign(object c, ContentAlignment d)
        {
            ((ButtonBase)c).ImageAlign = d;
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetLocation(object c, Point d)
        {
            ((Control)c).Location = d;
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetName(object c, object d)
        {
            ((Control)c).Name = (string)d;
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetSize(object c, Size d)
        {
            ((Control)c).Size = d;
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetTabIndex(object c, int d)
        {
            ((Control)c).TabIndex = d;
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetUseVisualStyleBackColor(object c, bool d)
        {
            ((ButtonBase)c).UseVisualStyleBackColor = d;
        }
        
        /// <summary>
        /// Adds the handler to the Click event; adding it twice makes it run twice per click.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddClickHandler(object c, object d)
        {
            ((Control)c).Click += (EventHandler)d;
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetBorderStyle(object c, BorderStyle d)
        {
            ((TextBoxBase)c).BorderStyle = d;
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetFont(object c, object d)
        {
            ((Control)c).Font = (Font)d;
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetMultiline(object c, bool d)
        {
            ((TextBoxBase)c).Multiline = d;
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetScrollBars(object c, ScrollBars d)
        {
            ((TextBox)c).ScrollBars = d;
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetControls(object c)
        {
            return ((Control)c).Controls;
        }
        
        /// <summary>
        /// Control.ControlCollection.Add sets the added control's parent to the owner of the
        /// collection.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddControl(object c, object d)
        {
            ((Control.ControlCollection)c).Add((Control)d);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetTabItemSize(object c, Size d)
        {
            ((TabControl)c).ItemSize = d;
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetTabPadding(object c, Point d)
        {
            ((TabControl)c).Padding = d;
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetTabPageLocation(object c, Point d)
        {
            ((TabPage)c).Location = d;
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetPadding(object c, Padding d)
        {
            ((Control)c).Padding = d;
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetTabPageIndex(object c, int d)
        {
            ((TabPage)c).TabIndex = d;
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetTabPageVisualStyle(object c, bool d)
        {
            ((TabPage)c).UseVisualStyleBackColor = d;
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetBackgroundImageLayout(object c, ImageLayout d)
        {
            ((Control)c).BackgroundImageLayout = d;
        }
        
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetButtonImage(object c, object d)
        {
            ((ButtonBase)c).Image = (Image)d;
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetTextAlign(object c, ContentAlignment d)
        {
            ((ButtonBase)c).TextAlign = d;
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetTextImageRelation(object c, TextImageRelation d)
        {
            ((ButtonBase)c).TextImageRelation = d;
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetAutoSize(object c, bool d)
        {
            ((Control)c).AutoSize = d;
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetVisible(object c, bool d)
        {
            ((Control)c).Visible = d;
        }
        
        /// <summary>
        /// The color helpers return fixed framework colors; ColorFromRgb builds an opaque one.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Color GetBlueColor()
        {
            return Color.Blue;
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetForeColor(object c, Color d)
        {
            ((Control)c).ForeColor = d;
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetRadioChecked(object c, bool d)
        {
            ((RadioButton)c).Checked = d;
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetRadioTabStop(object c, bool d)
        {
            ((RadioButton)c).TabStop = d;
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Color GetWhiteColor()
        {
            return Color.White;
        }
        
        /// <summary>
        /// Lowering Maximum below the current Value clamps Value down to it. Raising Minimum clamps
        /// Value up in the same way.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetMaximum(object c, decimal d)
        {
            ((NumericUpDown)c).Maximum = d;
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetMinimum(object c, decimal d)
        {
            ((NumericUpDown)c).Minimum = d;
        }
        
        /// <summary>
        /// Outside an initialization block, a value beyond Minimum or Maximum throws
        /// ArgumentOutOfRangeException, so the range should be set before the value.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetNumericValue(object c, decimal d)
        {
            ((NumericUpDown)c).Value = d;
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetFormattingEnabled(object c, bool d)
        {
            ((ListControl)c).FormattingEnabled = d;
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetComboItems(object c)
        {
            return ((ComboBox)c).Items;
        }
        
        /// <summary>
        /// Appends the items in array order; a null array throws ArgumentNullException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddComboItems(object c, object d)
        {
            ((ComboBox.ObjectCollection)c).AddRange((object[])d);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetSizeMode(object c, PictureBoxSizeMode d)
        {
            ((PictureBox)c).SizeMode = d;
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetPictureTabIndex(object c, int d)
        {
            ((PictureBox)c).TabIndex = d;
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetPictureTabStop(object c, bool d)
        {
            ((PictureBox)c).TabStop = d;
        }
        
        /// <summary>
        /// Alpha is fixed at 255; each component must be in 0 to 255, or ArgumentException is
        /// thrown.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Color ColorFromRgb(int c, int d, int e)
        {
            return Color.FromArgb(c, d, e);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetLinkTabStop(object c, bool d)
        {
            ((LinkLabel)c).TabStop = d;
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddLinkClickedHandler(object c, object d)
        {
            ((LinkLabel)c).LinkClicked += (LinkLabelLinkClickedEventHandler)d;
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetAllowDrop(object c, bool d)
        {
            ((Control)c).AllowDrop = d;
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetTag(object c, object d)
        {
            ((Control)c).Tag = d;
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Color GetGrayColor()
        {
            return Color.Gray;
        }
        
        /// <summary>
        /// Together with AutoScaleMode, this sets the reference dimensions the form scales its
        /// controls against.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetAutoScaleDimensions(object c, SizeF d)
        {
            ((ContainerControl)c).AutoScaleDimensions = d;
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetAutoScaleMode(object c, AutoScaleMode d)
        {
            ((ContainerControl)c).AutoScaleMode = d;
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetClientSize(object c, Size d)
        {
            ((Form)c).ClientSize = d;
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetFormControls(object c)
        {
            return ((Control)c).Controls;
        }
        
        /// <summary>
        /// ResourceManager.GetObject returns null when the name is not found.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetResourceObject(object c, object d)
        {
            return ((ResourceManager)c).GetObject((string)d);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetIcon(object c, object d)
        {
            ((Form)c).Icon = (Icon)d;
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetKeyPreview(object c, bool d)
        {
            ((Form)c).KeyPreview = d;
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetFormName(object c, object d)
        {
            ((Control)c).Name = (string)d;
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetStartPosition(object c, FormStartPosition d)
        {
            ((Form)c).StartPosition = d;
        }
        
        /// <summary>
        /// Registers a FormClosing handler on form c; it runs before the form closes and can set
        /// Cancel.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddFormClosingHandler(object c, object d)
        {
            ((Form)c).FormClosing += (FormClosingEventHandler)d;
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddLoadHandler(object c, object d)
        {
            ((Form)c).Load += (EventHandler)d;
        }
        
        /// <summary>
        /// A true argument lays out the pending changes at once; false only resumes layout.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ResumeControlLayout(object c, bool d)
        {
            ((Control)c).ResumeLayout(d);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void PerformControlLayout(object c)
        {
            ((Control)c).PerformLayout();
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void EndInitialize(object c)
        {
            ((ISupportInitialize)c).EndInit();
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ResumeFormLayout(object c, bool d)
        {
            ((Control)c).ResumeLayout(d);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void PerformFormLayout(object c)
        {
            ((Control)c).PerformLayout();
        }
        
        /// <summary>
        /// Called only from the static constructor; it forwards to StaticInitializer.Initialize.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void InitializeStaticResources()
        {
            Startup5.StaticInitializer.Initialize();
        }
    }
}
