/*
 * A Windows Forms form that holds settings, resource strings and application paths, and exposes a
 * large set of static helpers that take plain objects and cast them to the Windows Forms,
 * SolidWorks interop, settings store or exporter types they forward to. Field initializers read
 * SettingsStore2, AppContextLib.AppContext and ResourceLookup once per instance, before the
 * constructor calls InitializeComponent. The run handler passes the action controls and
 * settingsKey to SettingsManager, shows optionCheckBox only when pendingText has text, creates a
 * ProgressDialog and moves its content panel into dialogHost. The closing handler passes the same
 * controls and key to SettingsManager again.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using ActiveDocHost;
using AuthorPanelTools;
using BinderServices;
using CheckHost;
using Factories;
using FileUtilities;
using Flags;
using PptExport;
using Resources;
using SettingsStore;
using SheetExport;
using SolidWorksDocumentTools;
using ValueComparison;

namespace SheetExport2
{
    internal partial class ExportForm : Form
    {
        /// <summary>
        /// Each text field holds whatever ResourceLookup.GetString returns for its id, typed as
        /// object, so helpers such as SetText cast it back with (string). The lookups run again for
        /// every new form.
        /// </summary>
        private object text01 = GetStringById(332440);
        private object text02 = GetStringById(241860);
        private object text03 = GetStringById(332532);
        private object text04 = GetStringById(332600);
        private object text05 = GetStringById(332668);
        private object text06 = GetStringById(332736);
        private object text07 = GetStringById(96964);
        private object text08 = GetStringById(97032);
        private object text09 = GetStringById(25618);
        private object text10 = GetStringById(97084);
        private object text11 = GetStringById(26286);
        private object text12 = GetStringById(242728);
        private object text13 = GetStringById(97152);
        private object text14 = GetStringById(332804);
        private object text15 = GetStringById(26182);
        private object text16 = GetStringById(332920);
        private object text17 = GetStringById(333036);
        private object text18 = GetStringById(333168);
        private object text19 = GetStringById(97380);
        private object text20 = GetStringById(333492);
        private object text21 = GetStringById(333672);
        private object text22 = GetStringById(240552);
        private object text23 = GetStringById(240708);
        private object text24 = GetStringById(240840);
        private object text25 = GetStringById(240932);
        private object text26 = GetStringById(224644);
        private object text27 = GetStringById(241024);
        private object text28 = GetStringById(334044);
        private object text29 = GetStringById(334112);
        private object text30 = GetStringById(334164);
        private object text31 = GetStringById(334232);
        private object text32 = GetStringById(334348);
        private object text33 = GetStringById(90380);
        private object text34 = GetStringById(241288);
        private object text35 = GetStringById(241356);
        private object text36 = GetStringById(241408);
        private object text37 = GetStringById(143302);
        private object text38 = GetStringById(98008);
        private object text39 = GetStringById(334528);
        /// <summary>
        /// The same key goes to both SettingsManager calls, in HandleRunClick and in
        /// HandleFormClosing.
        /// </summary>
        private object settingsKey = GetStringById(334644);
        /// <summary>
        /// HandleRunClick passes this to the ProgressDialog constructor as the string "123".
        /// </summary>
        private int dialogId = 123;
        private object text40 = GetStringById(31776);
        private object text41 = GetStringById(31790);
        private object text42 = GetStringById(31804);
        private object text43 = GetStringById(31818);
        private object text44 = GetStringById(31832);
        private object text45 = GetStringById(31846);
        private object text46 = GetStringById(31860);
        private object text47 = GetStringById(31874);
        /// <summary>
        /// These are the text forms of the store values, "True" or "False" from bool.ToString. Each
        /// one calls the store separately from its matching bool field below, so the two agree only
        /// if the setting does not change between the calls.
        /// </summary>
        private object autoAddText = IsAutoAddEnabled().ToString();
        private object prefixText = IsPrefixEnabled().ToString();
        private object afterUpdateText = IsAfterUpdate().ToString();
        /// <summary>
        /// These are stored as the store returns them, with no string conversion.
        /// </summary>
        private object selectedItem = GetSelectedItem();
        private object debugModeText = IsDebugMode().ToString();
        private object authorPptName = GetAuthorPptName();
        private object authorPptValue = GetAuthorPptValue();
        private object autoSaveText = IsAutoSaveOn().ToString();
        private object autoRunText = IsAutoRun().ToString();
        private object exportText = IsExportEnabled().ToString();
        private object compactText = IsCompactMode().ToString();
        /// <summary>
        /// These are bool snapshots taken when the form is created. They do not follow later
        /// changes in SettingsStore2 unless they are assigned again.
        /// </summary>
        private bool autoAddEnabled = IsAutoAddEnabled();
        private bool prefixEnabled = IsPrefixEnabled();
        private bool afterUpdate = IsAfterUpdate();
        private bool logEnabled = IsLogEnabled();
        private bool debugMode = IsDebugMode();
        private bool trialExpired = IsTrialExpired();
        private bool syncEnabled = IsSyncEnabled();
        private bool autoSaveOn = IsAutoSaveOn();
        private bool autoRun = IsAutoRun();
        private bool exportEnabled = IsExportEnabled();
        private bool compactMode = IsCompactMode();
        /// <summary>
        /// Read once from AppContextLib.AppContext. viewCountText holds the count as text, for
        /// example 3 becomes "3".
        /// </summary>
        private object homePath = AppContextLib.AppContext.HomePath;
        private object dataPath = AppContextLib.AppContext.DataPath;
        private object editionText = AppContextLib.AppContext.Edition.ToString();
        private object viewCountText = GetViewCount().ToString();
        private int offsetA = 10;
        private int offsetB = 20;
        private int offsetC = 11;
        private int offsetD = 12;
        private int offsetE = 13;
        private int offsetF = 20;
        private int offsetG = 30;
        private int offsetH = 31;
        private int offsetI = 50;
        private int offsetJ = 60;
        private int offsetK = 70;
        /// <summary>
        /// HandleRunClick shows optionCheckBox only while this string has at least one character.
        /// GetLength casts it, so it must stay a string.
        /// </summary>
        private object pendingText = "";
        private bool firstRun = true;
        /// <summary>
        /// Each form gets its own helper. Its type matches the cast in ProcessDocument, so this
        /// field can be passed there as the helper argument.
        /// </summary>
        private object documentHelper = new SolidWorksDocumentTasks.SolidWorksDocumentHelper();

        /// <summary>
        /// Dispose disposes this only when it is non-null.
        /// </summary>
        private object components;
        /// <summary>
        /// The control fields are typed as object. Every use goes through a static helper that
        /// casts to the concrete control type, so a value of the wrong type throws
        /// InvalidCastException inside the helper, not where it was assigned.
        /// </summary>
        internal object MainPanel;
        private object element01;
        private object element02;
        private object element03;
        private object element04;
        private object element05;
        private object element06;
        private object element07;
        private object element08;
        private object control01;
        private object control02;
        private object control03;
        private object control04;
        private object control05;
        private object control06;
        private object control07;
        private object control08;
        private object control09;
        private object control10;
        private object control11;
        private object control12;
        private object control13;
        private object control14;
        private object control15;
        private object control16;
        private object control17;
        private object control18;
        /// <summary>
        /// This checkbox is part of ActionControls, its visibility is set by HandleRunClick, and
        /// its Checked state is copied into optionChecked.
        /// </summary>
        private object optionCheckBox;
        private object control20;
        private object dialogHost;
        private object progressDialog;
        /// <summary>
        /// Set true on entry to HandleRunClick and false on exit. If a call in between throws, it
        /// stays true, because nothing resets it in a finally block.
        /// </summary>
        private bool isRunning;
        private bool optionChecked;
        private bool stateFlag1;
        private bool stateFlag2;
        private bool stateFlag3;
        private bool stateFlag4;
        /// <summary>
        /// These lists have no initializer here, so they are null until assigned. GetListCount on a
        /// null list throws.
        /// </summary>
        private List<string> textListA;
        private List<string> textListB;

        /// <summary>
        /// Field initializers run before this body, so all settings reads and resource lookups
        /// finish before InitializeComponent creates the controls.
        /// </summary>
        internal ExportForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// base.Dispose runs in both branches. The components container is disposed only on an
        /// explicit dispose and only if it exists.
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
        /// The SettingsManager count is discarded. The dialog's parent is this form's containing
        /// Form, or null when the control is not on a form. The dialog's ContentPanel is then
        /// re-parented into dialogHost, which moves it out of the dialog. The dialog is not shown
        /// here.
        /// </summary>
        internal void HandleRunClick(object sender, EventArgs e)
        {
            isRunning = true;
            CompareStrings(ActionControls, settingsKey);
            SetVisible(optionCheckBox, GetLength(pendingText) > 0);
            progressDialog = new ProgressDialog(dialogId.ToString(), (Form)GetParentForm(this));
            SetParentControl(((ProgressDialog)progressDialog).ContentPanel, dialogHost);
            isRunning = false;
        }

        /// <summary>
        /// The bool result is ignored and e.Cancel is never set, so the close always proceeds from
        /// this handler.
        /// </summary>
        private void HandleFormClosing(object sender, FormClosingEventArgs e)
        {
            ConfirmClose(ActionControls, settingsKey);
        }

        /// <summary>
        /// Every read allocates a new array of 20 entries in a fixed order: control01 to control18,
        /// then optionCheckBox, then control20. A null field becomes a null entry, and a
        /// non-Control value throws on the cast.
        /// </summary>
        private Control[] ActionControls
        {
            get
            {
                return new Control[]
                {
                    (Control)control01,
                    (Control)control02,
                    (Control)control03,
                    (Control)control04,
                    (Control)control05,
                    (Control)control06,
                    (Control)control07,
                    (Control)control08,
                    (Control)control09,
                    (Control)control10,
                    (Control)control11,
                    (Control)control12,
                    (Control)control13,
                    (Control)control14,
                    (Control)control15,
                    (Control)control16,
                    (Control)control17,
                    (Control)control18,
                    (Control)optionCheckBox,
                    (Control)control20
                };
            }
        }

        /// <summary>
        /// Keeps optionChecked equal to the box's Checked value after each change.
        /// </summary>
        private void HandleOptionCheckedChanged(object sender, EventArgs e)
        {
            optionChecked = IsCheckedBox(optionCheckBox);
        }

        /// <summary>
        /// The activation result from LoadSessionState is discarded.
        /// </summary>
        private void RefreshActiveDocument()
        {
            LoadSessionState();
        }

        /// <summary>
        /// Returns false for every document and name, so no document is ever skipped by this check.
        /// </summary>
        private bool ShouldSkipDocument(SolidWorks.Interop.sldworks.ModelDoc2 document, string name)
        {
            return false;
        }

        /// <summary>
        /// Throws NullReferenceException for a null target. This is why Dispose checks components
        /// first.
        /// </summary>
        internal static void DisposeObject(object target)
        {
            ((IDisposable)target).Dispose();
        }

        /// <summary>
        /// Layout stays suspended until ResumeControlLayout or ResumeLayoutOf is called on the same
        /// control, so each suspend needs a matching resume.
        /// </summary>
        internal static void SuspendPanelLayout(object control)
        {
            ((Control)control).SuspendLayout();
        }

        /// <summary>
        /// Same behavior as SuspendPanelLayout.
        /// </summary>
        internal static void SuspendFormLayout(object control)
        {
            ((Control)control).SuspendLayout();
        }

        /// <summary>
        /// Returns the live ControlCollection. It is the form of collection that AddControlTo
        /// expects.
        /// </summary>
        internal static object GetControlsOf(object control)
        {
            return ((Control)control).Controls;
        }

        /// <summary>
        /// Adding a control that already has a parent moves it from the old parent's collection
        /// into this one.
        /// </summary>
        internal static void AddControlTo(object collection, object control)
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
        /// Called from the field initializers, so it runs once per text field for every form
        /// instance.
        /// </summary>
        internal static object GetStringById(int id)
        {
            return ResourceLookup.GetString(id);
        }

        /// <summary>
        /// A null name passes the cast; any value that is not a string throws InvalidCastException.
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
        /// Same cast rule as SetControlName: null is allowed, any other non-string throws.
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

        internal static void SetFont(object control, object font)
        {
            ((Control)control).Font = (Font)font;
        }

        internal static void SetLinkTabStop(object link, bool value)
        {
            ((LinkLabel)link).TabStop = value;
        }

        /// <summary>
        /// The handler must be exactly a LinkLabelLinkClickedEventHandler. A delegate of another
        /// type fails the cast when subscribing. AddCheckedChanged, AddClick, AddFormClosing and
        /// AddFormLoad follow the same rule with their own delegate types.
        /// </summary>
        internal static void AddLinkClicked(object link, object handler)
        {
            ((LinkLabel)link).LinkClicked += (LinkLabelLinkClickedEventHandler)handler;
        }

        internal static void SetFlatStyle(object button, FlatStyle style)
        {
            ((ButtonBase)button).FlatStyle = style;
        }

        /// <summary>
        /// Used with SetForeColor or SetBackColor, which take a Color, not an object.
        /// </summary>
        internal static Color GetRedColor()
        {
            return Color.Red;
        }

        internal static void SetForeColor(object control, Color color)
        {
            ((Control)control).ForeColor = color;
        }

        internal static void SetUseVisualStyleBackColor(object button, bool value)
        {
            ((ButtonBase)button).UseVisualStyleBackColor = value;
        }

        internal static void AddCheckedChanged(object checkBox, object handler)
        {
            ((CheckBox)checkBox).CheckedChanged += (EventHandler)handler;
        }

        internal static Color GetBlueColor()
        {
            return Color.Blue;
        }

        internal static void SetBackColor(object control, Color color)
        {
            ((Control)control).BackColor = color;
        }

        internal static void SetImageAlign(object button, ContentAlignment alignment)
        {
            ((ButtonBase)button).ImageAlign = alignment;
        }

        internal static void AddClick(object control, object handler)
        {
            ((Control)control).Click += (EventHandler)handler;
        }

        internal static void SetBorderStyle(object panel, BorderStyle style)
        {
            ((Panel)panel).BorderStyle = style;
        }

        /// <summary>
        /// Changing Checked raises CheckedChanged, which runs HandleOptionCheckedChanged if it is
        /// wired to this box.
        /// </summary>
        internal static void SetChecked(object checkBox, bool value)
        {
            ((CheckBox)checkBox).Checked = value;
        }

        /// <summary>
        /// Moving from Checked to Indeterminate leaves Checked true in both states, so
        /// CheckedChanged is not raised for that change.
        /// </summary>
        internal static void SetCheckState(object checkBox, CheckState state)
        {
            ((CheckBox)checkBox).CheckState = state;
        }

        internal static void SetAllowDrop(object control, bool value)
        {
            ((Control)control).AllowDrop = value;
        }

        /// <summary>
        /// Needs a ContainerControl such as a Form, because a plain Control has no
        /// AutoScaleDimensions.
        /// </summary>
        internal static void SetAutoScaleDimensions(object control, SizeF dimensions)
        {
            ((ContainerControl)control).AutoScaleDimensions = dimensions;
        }

        internal static void SetAutoScaleMode(object control, AutoScaleMode mode)
        {
            ((ContainerControl)control).AutoScaleMode = mode;
        }

        internal static void SetClientSize(object form, Size size)
        {
            ((Form)form).ClientSize = size;
        }

        /// <summary>
        /// Same behavior as GetControlsOf.
        /// </summary>
        internal static object GetControls(object control)
        {
            return ((Control)control).Controls;
        }

        internal static void SetKeyPreview(object form, bool value)
        {
            ((Form)form).KeyPreview = value;
        }

        /// <summary>
        /// Same behavior as SetControlName.
        /// </summary>
        internal static void SetName(object control, object name)
        {
            ((Control)control).Name = (string)name;
        }

        internal static void SetStartPosition(object form, FormStartPosition position)
        {
            ((Form)form).StartPosition = position;
        }

        internal static void AddFormClosing(object form, object handler)
        {
            ((Form)form).FormClosing += (FormClosingEventHandler)handler;
        }

        internal static void AddFormLoad(object form, object handler)
        {
            ((Form)form).Load += (EventHandler)handler;
        }

        /// <summary>
        /// Passing true lays out any changes made while layout was suspended, right away.
        /// </summary>
        internal static void ResumeControlLayout(object control, bool performLayout)
        {
            ((Control)control).ResumeLayout(performLayout);
        }

        internal static void PerformControlLayout(object control)
        {
            ((Control)control).PerformLayout();
        }

        /// <summary>
        /// Same behavior as ResumeControlLayout.
        /// </summary>
        internal static void ResumeLayoutOf(object control, bool performLayout)
        {
            ((Control)control).ResumeLayout(performLayout);
        }

        /// <summary>
        /// Each settings wrapper reads SettingsStore2 again on every call. Some call store methods
        /// and others read store fields directly.
        /// </summary>
        internal static bool IsAutoAddEnabled()
        {
            return SettingsStore2.IsAutoAddEnabled();
        }

        internal static bool IsPrefixEnabled()
        {
            return SettingsStore2.IsPrefixEnabled();
        }

        /// <summary>
        /// Reads the store field directly, not a method.
        /// </summary>
        internal static bool IsAfterUpdate()
        {
            return SettingsStore2.bAfterUpdate;
        }

        internal static object GetSelectedItem()
        {
            return SettingsStore2.GetSelectedItem();
        }

        internal static bool IsDebugMode()
        {
            return SettingsStore2.IsDebugMode();
        }

        /// <summary>
        /// Returns the store field as object. A value type is boxed.
        /// </summary>
        internal static object GetAuthorPptName()
        {
            return SettingsStore2.bAutoAddAuthorPPTName;
        }

        internal static object GetAuthorPptValue()
        {
            return SettingsStore2.bAutoAddAuthorPPTValue;
        }

        internal static bool IsAutoSaveOn()
        {
            return SettingsStore2.IsAutoSaveOn();
        }

        internal static bool IsAutoRun()
        {
            return SettingsStore2.IsAutoRun();
        }

        internal static bool IsExportEnabled()
        {
            return SettingsStore2.IsExportEnabled();
        }

        internal static bool IsCompactMode()
        {
            return SettingsStore2.IsCompactMode();
        }

        internal static bool IsLogEnabled()
        {
            return SettingsStore2.IsLogEnabled();
        }

        internal static bool IsTrialExpired()
        {
            return SettingsStore2.IsTrialExpired();
        }

        internal static bool IsSyncEnabled()
        {
            return SettingsStore2.IsSyncEnabled();
        }

        /// <summary>
        /// HandleRunClick does not use this; the count feeds viewCountText as text.
        /// </summary>
        internal static int GetViewCount()
        {
            return AppContextLib.AppContext.GetViewCount();
        }

        /// <summary>
        /// Despite its name, this returns SettingsManager.CountMatchingItems for the given controls
        /// and key.
        /// </summary>
        internal static int CompareStrings(object controls, object key)
        {
            return SettingsManager.CountMatchingItems(controls, key);
        }

        /// <summary>
        /// Throws NullReferenceException for null and InvalidCastException for any value that is
        /// not a string.
        /// </summary>
        internal static int GetLength(object text)
        {
            return ((string)text).Length;
        }

        /// <summary>
        /// FindForm returns null when the control is not on a form.
        /// </summary>
        internal static object GetParentForm(object control)
        {
            return ((Control)control).FindForm();
        }

        /// <summary>
        /// A null parent detaches the control. Otherwise it moves from its old parent's collection
        /// into the new one.
        /// </summary>
        internal static void SetParentControl(object control, object parent)
        {
            ((Control)control).Parent = (Control)parent;
        }

        /// <summary>
        /// Only returns SettingsManager.MatchesControlValue. It shows no prompt and cancels
        /// nothing.
        /// </summary>
        internal static bool ConfirmClose(object controls, object key)
        {
            return SettingsManager.MatchesControlValue(controls, key);
        }

        internal static bool IsCheckedBox(object checkBox)
        {
            return ((CheckBox)checkBox).Checked;
        }

        internal static int GetListCount(object list)
        {
            return ((List<string>)list).Count;
        }

        /// <summary>
        /// ControlCollection derives from ArrangedElementCollection, so the result of GetControls
        /// can be passed here.
        /// </summary>
        internal static object GetControlEnumerator(object collection)
        {
            return ((System.Windows.Forms.Layout.ArrangedElementCollection)collection).GetEnumerator();
        }

        /// <summary>
        /// Current is meaningful only after MoveNextItem has returned true on the same enumerator.
        /// </summary>
        internal static object GetEnumeratorCurrent(object enumerator)
        {
            return ((System.Collections.IEnumerator)enumerator).Current;
        }

        internal static Type GetTypeFromHandle(RuntimeTypeHandle handle)
        {
            return Type.GetTypeFromHandle(handle);
        }

        /// <summary>
        /// Compares Type objects. Two different types, such as Button and CheckBox, give true.
        /// </summary>
        internal static bool IsTypeDifferent(Type first, Type second)
        {
            return first != second;
        }

        internal static object GetControlText(object control)
        {
            return ((Control)control).Text;
        }

        /// <summary>
        /// String == is ordinal and case-sensitive: "A" and "a" compare unequal, and two nulls
        /// compare equal.
        /// </summary>
        internal static bool AreStringsEqual(object first, object second)
        {
            return (string)first == (string)second;
        }

        /// <summary>
        /// Removes leading and trailing whitespace only.
        /// </summary>
        internal static object TrimText(object text)
        {
            return ((string)text).Trim();
        }

        internal static bool MoveNextItem(object enumerator)
        {
            return ((System.Collections.IEnumerator)enumerator).MoveNext();
        }

        /// <summary>
        /// All five arguments must have the exact types RunStep expects, or the casts throw.
        /// </summary>
        internal static void InvokeRunStep(object dialog, object exporter, object button, object kind, object callback)
        {
            ((ProgressDialog)dialog).RunStep((SlideExporter)exporter, (Button)button, (ProgressDialog.ActionKind)kind, (ProgressDialog.ActionCallback)callback);
        }

        /// <summary>
        /// Returns whatever ActivateActiveDocument produces.
        /// </summary>
        internal static object LoadSessionState()
        {
            return SolidWorksDocumentHelper.ActivateActiveDocument();
        }

        /// <summary>
        /// ToLower uses the current culture.
        /// </summary>
        internal static object ToLowerText(object text)
        {
            return ((string)text).ToLower();
        }

        internal static void AddItemText(object exporter, object text)
        {
            ((SlideExporter)exporter).AppendNewRow((string)text);
        }

        /// <summary>
        /// For "abc" with start 1 the result is "bc". A start equal to the length gives an empty
        /// string, and a start past the length throws ArgumentOutOfRangeException.
        /// </summary>
        internal static object SubstringFrom(object text, int start)
        {
            return ((string)text).Substring(start);
        }

        /// <summary>
        /// string.Concat treats null parts as empty, so ("a", null, "c") gives "ac".
        /// </summary>
        internal static object ConcatThree(object first, object second, object third)
        {
            return string.Concat((string)first, (string)second, (string)third);
        }

        /// <summary>
        /// Returns -1 when the character is absent. For "dir\\file.txt" and '\\' it gives 3, and
        /// SubstringFrom at index 4 then gives "file.txt". If the result is -1, adding 1 gives
        /// index 0, which keeps the whole string.
        /// </summary>
        internal static int GetLastIndexOfChar(object text, char value)
        {
            return ((string)text).LastIndexOf(value);
        }

        internal static object ConcatTwo(object first, object second)
        {
            return string.Concat((string)first, (string)second);
        }

        /// <summary>
        /// "C:\\x\\y.txt" gives "C:\\x". A root path gives null.
        /// </summary>
        internal static object GetDirectoryPath(object path)
        {
            return System.IO.Path.GetDirectoryName((string)path);
        }

        internal static bool DirectoryExists(object path)
        {
            return System.IO.Directory.Exists((string)path);
        }

        /// <summary>
        /// Creates any missing parent folders and does not fail if the folder already exists.
        /// </summary>
        internal static object CreateDirectoryAt(object path)
        {
            return System.IO.Directory.CreateDirectory((string)path);
        }

        /// <summary>
        /// Despite its name, this returns the result of activating the document through
        /// SolidWorksDocumentHelper.
        /// </summary>
        internal static bool IsFileValid(object document)
        {
            return SolidWorksDocumentHelper.ActivateDocument(document);
        }

        internal static object GetActiveDocument()
        {
            return SolidWorksSessionManager.GetActiveDocument();
        }

        /// <summary>
        /// Forwards to AppendToBody. No file name is set by this call itself.
        /// </summary>
        internal static void SetFileName(object exporter, object text)
        {
            ((SlideExporter)exporter).AppendToBody((string)text);
        }

        internal static object GetExceptionMessage(object exception)
        {
            return ((Exception)exception).Message;
        }

        internal static void ZoomToFit(object document)
        {
            ((SolidWorks.Interop.sldworks.IModelDoc2)document).ViewZoomtofit2();
        }

        /// <summary>
        /// The flag and index pass straight through to BuildPdfExportData.
        /// </summary>
        internal static object ExportDocument(object exporter, object document, bool flag, int index)
        {
            return ((SheetPdfExporter)exporter).BuildPdfExportData((SolidWorks.Interop.sldworks.ModelDoc2)document, flag, index);
        }

        /// <summary>
        /// Returns SessionCloser.CanCloseSession unchanged.
        /// </summary>
        internal static bool IsLicensed()
        {
            return SessionCloser.CanCloseSession();
        }

        /// <summary>
        /// Keeps the characters before start: "abc" with start 1 gives "a". This is the opposite of
        /// SubstringFrom with the same index.
        /// </summary>
        internal static object RemoveFromStart(object text, int start)
        {
            return ((string)text).Remove(start);
        }

        /// <summary>
        /// Works with the form's documentHelper field, which already has the helper type this cast
        /// needs.
        /// </summary>
        internal static bool ProcessDocument(object helper, object document, object name, object options)
        {
            return ((SolidWorksDocumentTasks.SolidWorksDocumentHelper)helper).ApplyProperty((SolidWorks.Interop.sldworks.ModelDoc2)document, (string)name, options);
        }

        internal static object InvokeDynamic(object first, object second, bool flag)
        {
            return TextFileHelper.FormatTextWithFlag(first, second, flag);
        }

        internal static void AddLine(object exporter, object text)
        {
            ((SlideExporter)exporter).AppendSixthColumn((string)text);
        }

        /// <summary>
        /// Returns a binder for a dynamic conversion to type, created in the given context type.
        /// </summary>
        internal static object ConvertValue(Microsoft.CSharp.RuntimeBinder.CSharpBinderFlags flags, Type type, Type context)
        {
            return Microsoft.CSharp.RuntimeBinder.Binder.Convert(flags, type, context);
        }

        /// <summary>
        /// The cast to IAnnotation selects the interface's int-returning GetType, not
        /// object.GetType.
        /// </summary>
        internal static int GetAnnotationType(object annotation)
        {
            return ((SolidWorks.Interop.sldworks.IAnnotation)annotation).GetType();
        }

        internal static int GetViewListCount(object views)
        {
            return ((List<SolidWorks.Interop.sldworks.View>)views).Count;
        }

        internal static bool GetUseParentScale(object view)
        {
            return ((SolidWorks.Interop.sldworks.IView)view).UseParentScale;
        }

        /// <summary>
        /// Returns an int, unlike GetUseParentScale, which returns a bool.
        /// </summary>
        internal static int GetUseSheetScale(object view)
        {
            return ((SolidWorks.Interop.sldworks.IView)view).UseSheetScale;
        }

        internal static double GetScaleDecimal(object view)
        {
            return ((SolidWorks.Interop.sldworks.IView)view).ScaleDecimal;
        }

        /// <summary>
        /// Turns a negative scale such as -0.5 into 0.5.
        /// </summary>
        internal static double GetAbsoluteValue(double value)
        {
            return Math.Abs(value);
        }

        internal static bool RebuildModel(object document)
        {
            return ((SolidWorks.Interop.sldworks.IModelDoc2)document).EditRebuild3();
        }

        /// <summary>
        /// On Windows this is "\r\n".
        /// </summary>
        internal static object GetNewLine()
        {
            return System.Environment.NewLine;
        }

        /// <summary>
        /// Shows an OK-only box, with text as the message and caption as the title.
        /// </summary>
        internal static DialogResult ShowMessage(object text, object caption)
        {
            return MessageBox.Show((string)text, (string)caption);
        }

        /// <summary>
        /// Modal call that blocks until the form closes and returns its DialogResult.
        /// </summary>
        internal static DialogResult ShowFormDialog(object form)
        {
            return ((Form)form).ShowDialog();
        }
    }
}
