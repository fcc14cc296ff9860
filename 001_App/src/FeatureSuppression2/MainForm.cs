/*
 * Builds a Windows Forms window for a SolidWorks add-in. Its constructor copies localized strings
 * and user settings into fields, then configures a ViewNoteExporter from the option checkboxes.
 * Order matters in the constructor: startup checks run first, then strings are read from
 * StringTable and flags from UserDataStore, then InitializeComponent runs, and only after that are
 * the exporter's options computed from the checked, enabled, tagged children of optionsPanel.
 * Event handlers open a drawing layout window or the settings window modelessly, and the closing
 * handler passes text to SettingsManager. Almost every other member is a static one-line wrapper
 * that casts its object arguments to a concrete Windows Forms, SolidWorks or project type and
 * forwards one call, so a wrong argument type shows up as an InvalidCastException inside that
 * wrapper.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Windows.Forms;
using System.Windows.Forms.Layout;
using SolidWorks.Interop.sldworks;
using App.DrawingViews;
using App.State;
using AppStorage;
using Bootstrap2;
using DiagnosticsLogging;
using DrawingDocs;
using DrawingLayout;
using DwgExport;
using EmbeddedResources;
using FeatureSuppression;
using FeatureTreeScanner;
using FileTools;
using DrawingPdfExport;
using SettingsApp;
using SettingsPersistence;
using SheetMetalTools;
using SolidWorksAutomation2;
using StringResources;
using TextFileTools;
using TextFormatting;
using ZipTasks;

namespace FeatureSuppression2
{
    internal partial class MainForm : Form
    {
        /// <summary>
        /// Strings fetched through LookupSetting in the constructor, one integer key each. They are
        /// all assigned before InitializeComponent runs, so code that reads them during component
        /// setup already sees them filled.
        /// </summary>
        object resourceText01;
        object resourceText02;
        object resourceText03;
        object resourceText04;
        object resourceText05;
        object resourceText06;
        object resourceText07;
        object resourceText08;
        object resourceText09;
        object resourceText10;
        object resourceText11;
        object resourceText12;
        object resourceText13;
        object resourceText14;
        object resourceText15;
        object resourceText16;
        object resourceText17;
        object resourceText18;
        object resourceText19;
        bool stateFlag;
        object resourceText20;
        int defaultCode;
        object spareValue1;
        /// <summary>
        /// SheetMetalHelper instance built in the constructor. CheckDocumentMatch and
        /// GetFeatureSubset take a helper as their first argument and cast it back to
        /// SheetMetalHelper, so this is the kind of object they expect.
        /// </summary>
        object sheetMetalHelper;
        object spareValue2;
        /// <summary>
        /// Eight more looked-up strings, filled from their own keys before the user flags are read.
        /// </summary>
        object resourceText21;
        object resourceText22;
        object resourceText23;
        object resourceText24;
        object resourceText25;
        object resourceText26;
        object resourceText27;
        object resourceText28;
        /// <summary>
        /// String forms of the user settings. The boolean ones hold "True" or "False" from
        /// bool.ToString, while authorName, authorKey and authorValue hold whatever UserDataStore
        /// returns, stored as object.
        /// </summary>
        object optionOneText;
        object optionTwoText;
        object afterUpdateText;
        object authorName;
        object flagZText;
        object authorKey;
        object authorValue;
        object suppressionText;
        object unsuppressOnlyText;
        object selectionModeText;
        object drawingModeText;
        /// <summary>
        /// Boolean copies of the same settings, plus flagTwoSet, previewEnabled and
        /// confirmRequired, which have no string counterpart. They are read when the form is
        /// constructed, so a later change in UserDataStore is not reflected until they are assigned
        /// again.
        /// </summary>
        bool optionOneEnabled;
        bool optionTwoEnabled;
        bool afterUpdateSet;
        bool flagTwoSet;
        bool flagZSet;
        bool previewEnabled;
        bool confirmRequired;
        bool suppressionEnabled;
        bool unsuppressOnly;
        bool selectionMode;
        bool drawingMode;
        /// <summary>
        /// Values taken from static members of SwToolbarApp.ToolbarForm when the form is
        /// constructed. scaleFactorText and featureCountText are stored as strings through
        /// ToString.
        /// </summary>
        object resourceLabel;
        object emptyValue;
        object scaleFactorText;
        object featureCountText;
        /// <summary>
        /// Fixed integers assigned in the constructor; number02 and number06 both get 20.
        /// </summary>
        int number01;
        int number02;
        int number03;
        int number04;
        int number05;
        int number06;
        int number07;
        int number08;
        int number09;
        int number10;
        int number11;
        /// <summary>
        /// ViewNoteExporter created after InitializeComponent. The constructor sets its separator
        /// text, two flags, showBorder and sheetMetalOptions. It is held as object, so every use
        /// has to cast it back.
        /// </summary>
        object noteExporter;
        object textValue1;
        object textValue2;
        object textValue3;
        object textValue4;
        /// <summary>
        /// String lists; GetListCount and ListToArray cast their argument to List&lt;string&gt;,
        /// the type these fields hold.
        /// </summary>
        List<string> itemsA;

        List<string> itemsB;

        bool spareFlag;
        /// <summary>
        /// SolidWorksDocumentHelper created in the constructor, before the second block of string
        /// lookups.
        /// </summary>
        object documentHelper;
        object resourceText29;
        object resourceText30;
        object resourceText31;
        object resourceText32;
        object resourceText33;
        object resourceText34;
        object resourceText35;
        object resourceText36;
        object resourceText37;
        object resourceText38;
        object resourceText39;
        object resourceText40;
        object resourceText41;
        object resourceText42;
        object resourceText43;
        object resourceText44;
        object resourceText45;
        object resourceText46;
        object resourceText47;
        object resourceText48;
        object resourceText49;
        object resourceText50;
        object resourceText51;
        object resourceText52;
        /// <summary>
        /// Container for designer components; Dispose releases it only when disposing is true and
        /// the container exists.
        /// </summary>
        System.ComponentModel.IContainer components;
        object spareValue3;
        internal object defaultTabIndex;
        /// <summary>
        /// Controls of the form's layout. The constructor scans the children of optionsPanel, and
        /// it enables or disables exportOptionControl from the SolidWorks major version.
        /// </summary>
        TabControl control01;
        TabPage control02;
        CheckBox control03;
        CheckBox control04;
        Button control05;
        Button control06;
        TextBox control07;
        Button control08;
        /// <summary>
        /// The constructor casts every child of this group box to CheckBox, so adding any other
        /// control type here makes construction throw InvalidCastException.
        /// </summary>
        GroupBox optionsPanel;
        object control09;
        /// <summary>
        /// Enabled only when GetSelectedTabIndex returns 22 or more. While disabled it is left out
        /// of the option sum even if it is checked.
        /// </summary>
        CheckBox exportOptionControl;
        object control10;
        object control11;
        object control12;
        object control13;
        object control14;
        object control15;
        object control16;
        object control17;
        object control18;
        object control19;
        object control20;
        object control21;
        object control22;
        object control23;
        object control24;
        object control25;
        object control26;

        /// <summary>
        /// The static constructor runs once, before the first MainForm is created or any static
        /// member is used, so embedded resources are prepared before the instance constructor
        /// starts its lookups.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        static MainForm()
        {
            InitializeDesigner();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal MainForm()
        {
            // RunStartupChecks comes first, so its work precedes every string lookup and settings
            // read below.
            RunStartupChecks();
            // Each LookupSetting call maps an integer key to a string from StringTable. The keys
            // are opaque here, and each field gets its own key.
            resourceText01 = LookupSetting(398776);
            resourceText02 = LookupSetting(398804);
            resourceText03 = LookupSetting(297224);
            resourceText04 = LookupSetting(398872);
            resourceText05 = LookupSetting(65718);
            resourceText06 = LookupSetting(216818);
            resourceText07 = LookupSetting(217422);
            resourceText08 = LookupSetting(398964);
            resourceText09 = LookupSetting(399032);
            resourceText10 = LookupSetting(399148);
            resourceText11 = LookupSetting(399216);
            resourceText12 = LookupSetting(399284);
            resourceText13 = LookupSetting(15090);
            resourceText14 = LookupSetting(399312);
            resourceText15 = LookupSetting(399364);
            resourceText16 = LookupSetting(399584);
            resourceText17 = LookupSetting(399764);
            resourceText18 = LookupSetting(399896);
            resourceText19 = LookupSetting(400076);
            resourceText20 = LookupSetting(298008);
            defaultCode = 123;
            sheetMetalHelper = new SheetMetalHelper();
            resourceText21 = LookupSetting(23522);
            resourceText22 = LookupSetting(23536);
            resourceText23 = LookupSetting(23550);
            resourceText24 = LookupSetting(23564);
            resourceText25 = LookupSetting(23578);
            resourceText26 = LookupSetting(23592);
            resourceText27 = LookupSetting(23606);
            resourceText28 = LookupSetting(23620);

            // Settings are read twice: first as display strings, then below as booleans.
            // bool.ToString gives "True" or "False", so a stored true becomes "True" here and true
            // in optionOneEnabled.
            optionOneText = IsOptionOneEnabled().ToString();
            optionTwoText = IsOptionTwoEnabled().ToString();
            afterUpdateText = IsAfterUpdateSet().ToString();
            authorName = GetAutoAddAuthorName();
            flagZText = IsFlagZSet().ToString();
            authorKey = GetAutoAddAuthorKey();
            authorValue = GetAutoAddAuthorValue();
            suppressionText = IsSuppressionEnabled().ToString();
            unsuppressOnlyText = IsUnsuppressOnly().ToString();
            selectionModeText = IsSelectionMode().ToString();
            drawingModeText = IsDrawingMode().ToString();

            // Boolean snapshot of the same flags. These calls go back to UserDataStore rather than
            // parsing the strings above.
            optionOneEnabled = IsOptionOneEnabled();
            optionTwoEnabled = IsOptionTwoEnabled();
            afterUpdateSet = IsAfterUpdateSet();
            flagTwoSet = IsFlagTwoSet();
            flagZSet = IsFlagZSet();
            previewEnabled = IsPreviewEnabled();
            confirmRequired = IsConfirmRequired();
            suppressionEnabled = IsSuppressionEnabled();
            unsuppressOnly = IsUnsuppressOnly();
            selectionMode = IsSelectionMode();
            drawingMode = IsDrawingMode();

            // These lines read static members of SwToolbarApp.ToolbarForm, so those members must
            // be usable before this form is built.
            resourceLabel = SwToolbarApp.ToolbarForm.ResourceLabel;
            emptyValue = SwToolbarApp.ToolbarForm.EmptyValue;
            scaleFactorText = SwToolbarApp.ToolbarForm.ScaleFactor.ToString();
            // GetFeatureCount returns ToolbarForm.GetStartupValue; an int such as 7 is stored as
            // the string "7".
            featureCountText = GetFeatureCount().ToString();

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

            textValue1 = "";
            textValue2 = "";
            textValue3 = "";
            textValue4 = "";

            documentHelper = new SolidWorksDocumentTasks.SolidWorksDocumentHelper();
            resourceText29 = LookupSetting(400168);
            resourceText30 = LookupSetting(400236);
            resourceText31 = LookupSetting(400520);
            resourceText32 = LookupSetting(400652);
            resourceText33 = LookupSetting(214826);
            resourceText34 = LookupSetting(214878);
            resourceText35 = LookupSetting(214930);
            resourceText36 = LookupSetting(214982);
            resourceText37 = LookupSetting(215010);
            resourceText38 = LookupSetting(215062);
            resourceText39 = LookupSetting(215114);
            resourceText40 = LookupSetting(215182);
            resourceText41 = LookupSetting(215234);
            resourceText42 = LookupSetting(400704);
            resourceText43 = LookupSetting(400756);
            resourceText44 = LookupSetting(400824);
            resourceText45 = LookupSetting(400876);
            resourceText46 = LookupSetting(400968);
            resourceText47 = LookupSetting(400996);
            resourceText48 = LookupSetting(22416);
            resourceText49 = LookupSetting(22468);
            resourceText50 = LookupSetting(401048);
            resourceText51 = LookupSetting(401372);
            resourceText52 = LookupSetting(401528);

            // InitializeComponent runs after every text field is filled and before any control
            // field is read. The exporter setup below needs optionsPanel and exportOptionControl,
            // which hold null until they are assigned.
            InitializeComponent();

            // The exporter is stored in noteExporter and also kept in a typed local, so its fields
            // can be set without repeated casts.
            noteExporter = new ViewNoteExporter();
            ViewNoteExporter exporter = (ViewNoteExporter)noteExporter;
            // The separator comes from another string key, and isExporting and includeHidden are
            // switched on for every form instance.
            exporter.separatorText = LookupSetting(82636);
            exporter.isExporting = true;
            exporter.includeHidden = true;
            // The assignment inside the call gives exporter.showBorder and the checkbox's Enabled
            // the same value. A major version of 22 or higher makes both true; 21 makes both
            // false. Because this runs before the loop, a disabled checkbox is already excluded
            // from the sum.
            SetControlEnabled(exportOptionControl, exporter.showBorder = GetSelectedTabIndex() >= 22);

            // Sum of the Tag values of the option checkboxes that count, meaning those that are
            // checked, tagged and enabled. For example, checked enabled boxes tagged 1 and 64 give
            // 65, and a checked box tagged 2048 that is disabled adds nothing.
            int total = 0;
            // GetControlChildren returns a Control.ControlCollection, which derives from
            // ArrangedElementCollection, so the cast inside GetLayoutEnumerator succeeds. The loop
            // is a hand-written foreach over that enumerator.
            IEnumerator enumerator = (IEnumerator)GetLayoutEnumerator(GetControlChildren(optionsPanel));
            try
            {
                while (MoveNextItem(enumerator))
                {
                    Control control = (Control)GetEnumeratorCurrent(enumerator);
                    // This is a cast, not a type test, so any child of optionsPanel that is not a
                    // CheckBox throws here.
                    CheckBox checkBox = (CheckBox)control;
                    // The null check on the tag comes before ToInt, so untagged checkboxes are
                    // skipped. A tag that Convert.ToInt32 cannot read, such as a non-numeric
                    // string, throws FormatException.
                    if (IsCheckBoxChecked(checkBox)
                        && GetControlTag(checkBox) != null
                        && IsControlEnabled(checkBox))
                    {
                        total += ToInt(GetControlTag(checkBox));
                    }
                }
            }
            finally
            {
                // The finally block disposes the enumerator only if it implements IDisposable, as
                // foreach does. It runs even when a cast or conversion above throws.
                IDisposable disposable = enumerator as IDisposable;
                if (disposable != null)
                {
                    DisposeItem(disposable);
                }
            }

            // The 2048 value is treated differently depending on the version. When showBorder is
            // true the sum is kept whole; otherwise 2048 is taken off once if the sum exceeds
            // 2047.
            if (exporter.showBorder)
            {
                // With showBorder true, a zero sum falls back to 2049, and any positive sum, such
                // as 2113, is used unchanged.
                exporter.sheetMetalOptions = total > 0 ? total : 2049;
            }
            else
            {
                // Only one 2048 is removed: 2113 becomes 65 and 2049 becomes 1, while 4100 becomes
                // 2052, which is still above 2047.
                if (total > 2047)
                {
                    total -= 2048;
                }
                // Without showBorder, a zero sum, or a sum of exactly 2048 reduced to 0, falls
                // back to 65. A negative sum also falls back, because the test is strictly greater
                // than zero.
                exporter.sheetMetalOptions = total > 0 ? total : 65;
            }
        }

        /// <summary>
        /// Runs while the form closes. It hands SettingsManager.MatchesControlText the zero-length
        /// array from GetTrackedControls together with the string in resourceText20. e.Cancel is
        /// left as it is, so the close goes ahead.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        void MainForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            ContainsControl(
              GetTrackedControls(),
              resourceText20
            );
        }

        /// <summary>
        /// Creates a new zero-length array on each call, so callers get no controls to match
        /// against.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        Control[] GetTrackedControls()
        {
            return new Control[0];
        }

        /// <summary>
        /// Creates a new DrawingLayoutForm, passing 2 to its constructor, and shows it modelessly.
        /// No instance is kept, so each click opens another window.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        void OnOpenDrawingLayout(object sender, EventArgs e)
        {
            DrawingLayoutForm layoutForm = new DrawingLayoutForm(2);
            ShowControl(
              layoutForm
            );
        }

        /// <summary>
        /// AppState.IsSaveRequested is set to true before the settings window is constructed, so
        /// the flag is already set while SettingsApp.MainForm is built and shown.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        void OnOpenSettings(object sender, EventArgs e)
        {
            App.State.AppState.IsSaveRequested = true;
            SettingsApp.MainForm settingsForm = new SettingsApp.MainForm();
            ShowControl(
              settingsForm
            );
        }

        /// <summary>
        /// Follows the dispose pattern: components is released only on an explicit Dispose, not on
        /// the finalizer path, and the base Form gets the call in both cases.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                DisposeItem(components);
            }
            base.Dispose(disposing);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void RunStartupChecks()
        {
            // Forwards to Loader2.DoNothing; the instance constructor calls this before any other
            // work.
            Loader2.DoNothing();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object LookupSetting(int key)
        {
            // Returns the StringTable entry for the key as object; callers store it in object
            // fields and cast it to string where needed.
            return StringResources.StringTable.GetString(key);
        }
        /// <summary>
        /// These readers query UserDataStore on every call and cache nothing, so two calls can see
        /// different values if the store changes in between.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsOptionOneEnabled()
        {
            return UserDataStore.GetFlag4();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsOptionTwoEnabled()
        {
            return UserDataStore.GetFlag5();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsAfterUpdateSet()
        {
            // Reads the bAfterUpdate member of UserDataStore directly rather than through a getter
            // method.
            return UserDataStore.bAfterUpdate;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetAutoAddAuthorName()
        {
            return UserDataStore.ResolveSecret();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsFlagZSet()
        {
            return UserDataStore.ReadBoolValue();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetAutoAddAuthorKey()
        {
            // Reads UserDataStore.bAutoAddAuthorPPTName; GetAutoAddAuthorValue below reads the
            // matching bAutoAddAuthorPPTValue.
            return UserDataStore.bAutoAddAuthorPPTName;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetAutoAddAuthorValue()
        {
            return UserDataStore.bAutoAddAuthorPPTValue;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsSuppressionEnabled()
        {
            return UserDataStore.GetFlag0();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsUnsuppressOnly()
        {
            return UserDataStore.GetFlag1();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsSelectionMode()
        {
            // Returns UserDataStore.IsStrictModeEnabled, which the constructor stores as
            // selectionMode.
            return UserDataStore.IsStrictModeEnabled();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsDrawingMode()
        {
            // Returns UserDataStore.IsPreviewEnabled, stored as drawingMode. previewEnabled is
            // filled from GetFlag8 instead, through IsPreviewEnabled below.
            return UserDataStore.IsPreviewEnabled();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsFlagTwoSet()
        {
            return UserDataStore.GetFlag2();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsPreviewEnabled()
        {
            return UserDataStore.GetFlag8();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsConfirmRequired()
        {
            return UserDataStore.GetFlag3();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetFeatureCount()
        {
            return SwToolbarApp.ToolbarForm.GetStartupValue();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetSelectedTabIndex()
        {
            // Returns SolidWorksLauncher.GetMajorVersion. The constructor compares the result with
            // 22 to set showBorder and the export checkbox.
            return SolidWorksLauncher.GetMajorVersion();
        }
        /// <summary>
        /// A disabled checkbox stops counting in the constructor's option sum, so calling this
        /// before the sum changes the exporter's options.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlEnabled(
            object target,
            bool value
        )
        {
            ((Control)target).Enabled = value;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetControlChildren(object target)
        {
            // Returns the live ControlCollection, not a copy, so adding or removing children
            // changes what later enumeration sees.
            return ((Control)target).Controls;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetLayoutEnumerator(object target)
        {
            // Works for any Control.Controls collection, because ControlCollection derives from
            // ArrangedElementCollection.
            return ((ArrangedElementCollection)target).GetEnumerator();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetEnumeratorCurrent(object target)
        {
            // Current has no valid item until MoveNext has returned true; the constructor's loop
            // reads it only after MoveNextItem succeeds.
            return ((IEnumerator)target).Current;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsCheckBoxChecked(object target)
        {
            return ((CheckBox)target).Checked;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetControlTag(object target)
        {
            // Tag is an arbitrary object; the constructor treats it as an integer to add to the
            // option sum.
            return ((Control)target).Tag;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsControlEnabled(object target)
        {
            return ((Control)target).Enabled;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int ToInt(object value)
        {
            // Convert.ToInt32 returns 0 for null and accepts boxed numbers and numeric strings
            // such as "64". It throws for text that is not a number, or for values outside the
            // Int32 range.
            return Convert.ToInt32(value);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool MoveNextItem(object target)
        {
            return ((IEnumerator)target).MoveNext();
        }
        /// <summary>
        /// Throws InvalidCastException if the argument does not implement IDisposable; the
        /// constructor checks with as before calling it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void DisposeItem(object target)
        {
            ((IDisposable)target).Dispose();
        }
        /// <summary>
        /// This and AlwaysFalse return constants regardless of any state.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool AlwaysTrue()
        {
            return true;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool AlwaysFalse()
        {
            return false;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ShutdownSolidWorks()
        {
            // Forwards to FeatureTreeReader.ResetCaches; nothing else happens in this method.
            FeatureTreeReader.ResetCaches();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int CompareObjects(
            object first,
            object second
        )
        {
            // Returns the int from SettingsManager.IndexOfKey for the two arguments, unchanged.
            return SettingsManager.IndexOfKey(
              first,
              second
            );
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetParentForm(object target)
        {
            // FindForm returns null when the control is not on a form, so callers must handle a
            // null result.
            return ((Control)target).FindForm();
        }
        /// <summary>
        /// Setting Parent moves the control into the parent's Controls collection and takes it out
        /// of any former parent; a null parent detaches it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlParent(
            object target,
            object parent
        )
        {
            ((Control)target).Parent = (Control)parent;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlVisible(
            object target,
            bool value
        )
        {
            ((Control)target).Visible = value;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetDefaultValue()
        {
            return ActiveDocumentAccess.SolidWorksDocumentHelper.q5iXvtJd6g();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ConcatStrings(
            object first,
            object second
        )
        {
            // String concatenation treats a null operand as empty, so null plus "x" gives "x"; a
            // non-string argument throws InvalidCastException.
            return ((string)first) + ((string)second);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlText(
            object target,
            object value
        )
        {
            ((Control)target).Text = (string)value;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool ContainsControl(
            object first,
            object second
        )
        {
            // Returns SettingsManager.MatchesControlText for the two arguments; the closing
            // handler calls it with an empty control array.
            return SettingsManager.MatchesControlText(
              first,
              second
            );
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsGlobalFlagSet()
        {
            // Reads GetFlag9; SetFlag writes the same flag through SetFlag9.
            return UserDataStore.GetFlag9();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ReleaseComObject(object value)
        {
            // Each of the three ReleaseComObject wrappers passes its value to a different
            // DiagnosticLogger method: ReportFatal here, Report in ReleaseComObjectTwo and
            // ReportNoStack in ReleaseComObjectFour.
            DiagnosticLogger.ReportFatal(value);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetObjectValue(object value)
        {
            // One of several FileHelper forwarders: ParseDirectorySpec here, BuildPathFromParts in
            // GetOrCreateValue, JoinFirstTwoParts in GetStringValue and IsLongerThanTwoChars in
            // IsEmptyValue.
            return FileHelper.ParseDirectorySpec(value);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetStringLength(object value)
        {
            // A null string throws NullReferenceException rather than returning 0.
            return ((string)value).Length;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ConcatStringArray(object value)
        {
            // string.Concat treats null elements as empty strings, but it throws
            // ArgumentNullException if the array itself is null.
            return string.Concat((string[])value);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool FileExists(object path)
        {
            // File.Exists returns false instead of throwing for null, empty or malformed paths,
            // and for paths the caller cannot read.
            return File.Exists((string)path);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetFlag(bool value)
        {
            UserDataStore.SetFlag9(value);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ReleaseComObjectTwo(object value)
        {
            DiagnosticLogger.Report(value);
        }
        /// <summary>
        /// Show opens the window modelessly and returns at once, so both click handlers finish
        /// while their new windows stay open.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ShowControl(object target)
        {
            ((Control)target).Show();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetOrCreateValue(
            object first,
            object second
        )
        {
            return FileHelper.BuildPathFromParts(
              first,
              second
            );
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetListCount(object list)
        {
            // Cast to List<string>; any other list type throws InvalidCastException.
            return ((List<string>)list).Count;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ListToArray(object list)
        {
            // ToArray returns a new array, so later changes to the list do not affect lines
            // already handed to a text box.
            return ((List<string>)list).ToArray();
        }
        /// <summary>
        /// Setting Lines replaces the whole Text of the box with the array joined by line breaks;
        /// it does not append.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetTextBoxLines(
            object target,
            object lines
        )
        {
            ((TextBoxBase)target).Lines = (string[])lines;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void StartProcessing(object exporter)
        {
            ((SlideExporter)exporter).BuildColumns();
        }
        /// <summary>
        /// Passes the exporter, the button and two delegates to ToolbarForm.ConfigureButton. The
        /// delegates must be exactly MenuItemPredicate and ActionHandler, because a delegate of
        /// another type with the same signature does not cast.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void RunButtonAction(
            object form,
            object exporter,
            object button,
            object predicate,
            object handler
        )
        {
            ((SwToolbarForms.ToolbarForm)form).ConfigureButton(
              (SlideExporter)exporter,
              (Button)button,
              (SwToolbarForms.ToolbarForm.MenuItemPredicate)predicate,
              (SwToolbarForms.ToolbarForm.ActionHandler)handler
            );
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ConcatThreeStrings(
            object first,
            object second,
            object third
        )
        {
            // As in ConcatStrings, null parts become empty: "a", null, "c" gives "ac".
            return ((string)first) + ((string)second) + ((string)third);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsEmptyValue(object value)
        {
            return FileHelper.IsLongerThanTwoChars(value);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ToLowerText(object value)
        {
            // ToLower uses the current culture, so results for some letters can differ between
            // machines; a null value throws.
            return ((string)value).ToLower();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool AreStringsDifferent(
            object first,
            object second
        )
        {
            // This comparison and AreStringsEqual are ordinal and case-sensitive: "Abc" and "abc"
            // differ, and two nulls count as equal.
            return (string)first != (string)second;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ConcatFourStrings(
            object first,
            object second,
            object third,
            object fourth
        )
        {
            return ((string)first) + ((string)second) + ((string)third) + ((string)fourth);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool AreStringsEqual(
            object first,
            object second
        )
        {
            return (string)first == (string)second;
        }
        /// <summary>
        /// Calls ZipUtility.CreateZipArchive with the two strings in the order they are given.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetItemPair(
            object zip,
            object first,
            object second
        )
        {
            ((ZipUtility)zip).CreateZipArchive(
              (string)first,
              (string)second
            );
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SleepThread(int milliseconds)
        {
            // Thread.Sleep blocks the calling thread; on the UI thread it freezes the window for
            // the whole interval.
            Thread.Sleep(milliseconds);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ReleaseComObjectFour(object value)
        {
            DiagnosticLogger.ReportNoStack(value);
        }
        /// <summary>
        /// The six text writers each call a different SlideExporter method: AppendRow here, then
        /// WriteNotesEntry, WriteRowEntry, WriteCellLine, WriteColumnEntry and WriteCountEntry in
        /// the others.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddTextLineOne(
            object exporter,
            object text
        )
        {
            ((SlideExporter)exporter).AppendRow((string)text);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddTextLineTwo(
            object exporter,
            object text
        )
        {
            ((SlideExporter)exporter).WriteNotesEntry((string)text);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetPageItemCount(object document)
        {
            // Returns the int from SolidWorksDocumentHelper.TryClassifyDocument for the document.
            return SolidWorksDocumentTasks.SolidWorksDocumentHelper.TryClassifyDocument(document);
        }
        /// <summary>
        /// Casts the helper to SheetMetalHelper and the model to ModelDoc2, and returns
        /// GetCachedPathResult for that model.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool CheckDocumentMatch(
            object helper,
            object model
        )
        {
            return ((SheetMetalHelper)helper).GetCachedPathResult(
              (ModelDoc2)model
            );
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddTextLineFive(
            object exporter,
            object text
        )
        {
            ((SlideExporter)exporter).WriteRowEntry((string)text);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetDefaultSetting()
        {
            // Returns SolidWorksLauncher.GetApplication typed as object, so callers must cast it
            // before use.
            return SolidWorksLauncher.GetApplication();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetStringValue(object value)
        {
            return FileHelper.JoinFirstTwoParts(value);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool EndsWithText(
            object text,
            object suffix
        )
        {
            // EndsWith(string) compares with the current culture rather than ordinally; a null
            // suffix throws ArgumentNullException.
            return ((string)text).EndsWith((string)suffix);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ReplaceText(
            object text,
            object oldValue,
            object newValue
        )
        {
            // Replaces every occurrence. A null newValue removes the matches, and a null oldValue
            // throws ArgumentNullException.
            return ((string)text).Replace((string)oldValue, (string)newValue);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object TrimText(object text)
        {
            // Trim removes only leading and trailing white space; spaces inside the text stay.
            return ((string)text).Trim();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ExecuteDocumentAction(object scanner)
        {
            ((FeatureScanner)scanner).SelectFeaturesAndRebuild();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetFeatureListCount(object list)
        {
            return ((List<Feature>)list).Count;
        }
        /// <summary>
        /// Returns SheetMetalHelper.FindLastFeatureNamed for the model and name, with the flag
        /// passed through unchanged.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetFeatureSubset(
            object helper,
            object model,
            object name,
            bool flag
        )
        {
            return ((SheetMetalHelper)helper).FindLastFeatureNamed(
              (ModelDoc2)model,
              (string)name,
              flag
            );
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetFeatureObject(object value)
        {
            return TextHelpers2.StripTrailingMarks(value);
        }
        /// <summary>
        /// Reports whether the feature is suppressed. EditSuppress2 and EditUnsuppress2 below act
        /// on the model's current selection, so the wanted features must be selected before those
        /// wrappers are called.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsFeatureSuppressed(object feature)
        {
            return ((IFeature)feature).IsSuppressed();
        }
        /// <summary>
        /// Returns whether EditUnsuppress2 succeeded on whatever is currently selected in the
        /// model.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool EditUnsuppressModel(object model)
        {
            return ((IModelDoc2)model).EditUnsuppress2();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddTextLineThree(
            object exporter,
            object text
        )
        {
            ((SlideExporter)exporter).WriteCellLine((string)text);
        }
        /// <summary>
        /// Returns DwgExporter.ExportFeatureToDwg for the model, feature, target path and note
        /// options. The ViewNoteExporter built in the constructor is the kind of object expected as
        /// the last argument.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool ProcessFeatureSuppression(
            object exporter,
            object model,
            object feature,
            object path,
            object noteOptions
        )
        {
            return ((DwgExporter)exporter).ExportFeatureToDwg(
              (ModelDoc2)model,
              (Feature)feature,
              (string)path,
              (ViewNoteExporter)noteOptions
            );
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool EditSuppressModel(object model)
        {
            return ((IModelDoc2)model).EditSuppress2();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddTextLineFour(
            object exporter,
            object text
        )
        {
            ((SlideExporter)exporter).WriteColumnEntry((string)text);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddTextLine(
            object exporter,
            object text
        )
        {
            ((SlideExporter)exporter).WriteCountEntry((string)text);
        }
        /// <summary>
        /// SuspendLayout calls nest, and each one needs a matching ResumeLayout before layout runs
        /// again.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SuspendControlLayout(object target)
        {
            ((Control)target).SuspendLayout();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SuspendControlLayoutTwo(object target)
        {
            ((Control)target).SuspendLayout();
        }
        /// <summary>
        /// ReportProgress on a BackgroundWorker throws InvalidOperationException unless this is
        /// true, so it must be set before the worker reports.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetWorkerReportsProgress(
            object worker,
            bool value
        )
        {
            ((BackgroundWorker)worker).WorkerReportsProgress = value;
        }
        /// <summary>
        /// CancelAsync throws InvalidOperationException unless this is true.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetWorkerSupportsCancellation(
            object worker,
            bool value
        )
        {
            ((BackgroundWorker)worker).WorkerSupportsCancellation = value;
        }
        /// <summary>
        /// Add also takes the control out of any previous parent collection.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddControlToCollection(
            object collection,
            object control
        )
        {
            ((Control.ControlCollection)collection).Add((Control)control);
        }
        /// <summary>
        /// A docked control ignores its Location, and its Size along the docked edges.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlDock(
            object target,
            DockStyle value
        )
        {
            ((Control)target).Dock = value;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlLocation(
            object target,
            Point value
        )
        {
            ((Control)target).Location = value;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlName(
            object target,
            object value
        )
        {
            ((Control)target).Name = (string)value;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlSize(
            object target,
            Size value
        )
        {
            ((Control)target).Size = value;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetTabIndex(
            object target,
            int value
        )
        {
            ((Control)target).TabIndex = value;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlAnchor(
            object target,
            AnchorStyles value
        )
        {
            ((Control)target).Anchor = value;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetTabControlItemSize(
            object target,
            Size value
        )
        {
            ((TabControl)target).ItemSize = value;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlMargin(
            object target,
            Padding value
        )
        {
            ((Control)target).Margin = value;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetTabControlPadding(
            object target,
            Point value
        )
        {
            ((TabControl)target).Padding = value;
        }
        /// <summary>
        /// Changing SelectedIndex raises the tab control's selection events; a value below -1
        /// throws ArgumentOutOfRangeException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetSelectedTabIndex(
            object target,
            int value
        )
        {
            ((TabControl)target).SelectedIndex = value;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetTabPageLocation(
            object target,
            Point value
        )
        {
            ((TabPage)target).Location = value;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlPadding(
            object target,
            Padding value
        )
        {
            ((Control)target).Padding = value;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetTabPageIndex(
            object target,
            int value
        )
        {
            ((TabPage)target).TabIndex = value;
        }
        /// <summary>
        /// When visual styles are on, UseVisualStyleBackColor makes the tab page draw its themed
        /// background instead of BackColor.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetTabPageVisualStyle(
            object target,
            bool value
        )
        {
            ((TabPage)target).UseVisualStyleBackColor = value;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlAutoSize(
            object target,
            bool value
        )
        {
            ((Control)target).AutoSize = value;
        }
        /// <summary>
        /// Child controls that have no font of their own inherit this one.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlFont(
            object target,
            object value
        )
        {
            ((Control)target).Font = (Font)value;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetLinkLabelTabStop(
            object target,
            bool value
        )
        {
            ((LinkLabel)target).TabStop = value;
        }
        /// <summary>
        /// Each call adds another subscription, so calling it twice makes the handler run twice per
        /// click. The same holds for AddClickHandler, AddFormClosingHandler and AddLoadHandler.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddLinkClickedHandler(
            object target,
            object handler
        )
        {
            ((LinkLabel)target).LinkClicked += (LinkLabelLinkClickedEventHandler)handler;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlBackColor(
            object target,
            Color value
        )
        {
            ((Control)target).BackColor = value;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetButtonFlatStyle(
            object target,
            FlatStyle value
        )
        {
            ((ButtonBase)target).FlatStyle = value;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetButtonImageAlign(
            object target,
            ContentAlignment value
        )
        {
            ((ButtonBase)target).ImageAlign = value;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetButtonVisualStyle(
            object target,
            bool value
        )
        {
            ((ButtonBase)target).UseVisualStyleBackColor = value;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddClickHandler(
            object target,
            object handler
        )
        {
            ((Control)target).Click += (EventHandler)handler;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetTextBoxBorderStyle(
            object target,
            BorderStyle value
        )
        {
            ((TextBoxBase)target).BorderStyle = value;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Color GetGrayColor()
        {
            return Color.Gray;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlForeColor(
            object target,
            Color value
        )
        {
            ((Control)target).ForeColor = value;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetTextBoxMultiline(
            object target,
            bool value
        )
        {
            ((TextBoxBase)target).Multiline = value;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetGroupBoxTabStop(
            object target,
            bool value
        )
        {
            ((GroupBox)target).TabStop = value;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Color GetBlueColor()
        {
            return Color.Blue;
        }
        /// <summary>
        /// Tag values set here are what the constructor sums for the option checkboxes, so they
        /// must be integers or integer strings to be counted without an exception.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlTag(
            object target,
            object value
        )
        {
            ((Control)target).Tag = value;
        }
        /// <summary>
        /// Checked and CheckState are linked: setting Checked to true sets CheckState to Checked,
        /// and Indeterminate also reads back as Checked true.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetCheckBoxChecked(
            object target,
            bool value
        )
        {
            ((CheckBox)target).Checked = value;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetCheckBoxState(
            object target,
            CheckState value
        )
        {
            ((CheckBox)target).CheckState = value;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlAllowDrop(
            object target,
            bool value
        )
        {
            ((Control)target).AllowDrop = value;
        }
        /// <summary>
        /// AutoScaleDimensions records the design-time font or DPI size. With AutoScaleMode set,
        /// controls are rescaled by the ratio to the current value; for example, 6x13 at design
        /// time and 12x26 at run time doubles sizes.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetContainerAutoScaleDimensions(
            object target,
            SizeF value
        )
        {
            ((ContainerControl)target).AutoScaleDimensions = value;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetContainerAutoScaleMode(
            object target,
            AutoScaleMode value
        )
        {
            ((ContainerControl)target).AutoScaleMode = value;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetFormClientSize(
            object target,
            Size value
        )
        {
            ((Form)target).ClientSize = value;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetFormControls(object target)
        {
            return ((Control)target).Controls;
        }
        /// <summary>
        /// With KeyPreview true, the form's key events fire before those of the focused control.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetFormKeyPreview(
            object target,
            bool value
        )
        {
            ((Form)target).KeyPreview = value;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlNameTwo(
            object target,
            object value
        )
        {
            ((Control)target).Name = (string)value;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetFormShowIcon(
            object target,
            bool value
        )
        {
            ((Form)target).ShowIcon = value;
        }
        /// <summary>
        /// StartPosition is read when the form is first shown, so it must be set before Show.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetFormStartPosition(
            object target,
            FormStartPosition value
        )
        {
            ((Form)target).StartPosition = value;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddFormClosingHandler(
            object target,
            object handler
        )
        {
            ((Form)target).FormClosing += (FormClosingEventHandler)handler;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddLoadHandler(
            object target,
            object handler
        )
        {
            ((Form)target).Load += (EventHandler)handler;
        }
        /// <summary>
        /// Passing true performs any pending layout at once; false leaves it until PerformLayout or
        /// the next layout event.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ResumeControlLayout(
            object target,
            bool value
        )
        {
            ((Control)target).ResumeLayout(
              value
            );
        }
        /// <summary>
        /// Forces a layout pass now, even while no layout is pending.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void PerformControlLayout(object target)
        {
            ((Control)target).PerformLayout();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ResumeControlLayoutTwo(
            object target,
            bool value
        )
        {
            ((Control)target).ResumeLayout(
              value
            );
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void InitializeDesigner()
        {
            // Calls EmbeddedResourceLoader.EnsureInitialized. The static constructor calls this
            // method, so it runs before any instance is created.
            EmbeddedResourceLoader.EnsureInitialized();
        }
    }
}
