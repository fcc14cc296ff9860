/*
 * Runs a Windows Forms panel against a SolidWorks model document. The constructor fills several
 * dozen text fields by numeric resource id, builds the designer layout, and falls back to the
 * host's active document when none is passed in. On load, five controls are handed with stateKey
 * to LoadStates, and on closing the same five go to SaveStates. A sheet-name dialog fills the
 * anchor control, and a floating control slides from beside the anchor onto the target control.
 * Most fields are typed as object and cast at each use by the static one-line helpers at the end
 * of the class.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using System.Threading;
using System.Drawing;
using SolidWorks.Interop.sldworks;

namespace SheetRenaming
{
    internal partial class PanelLayoutForm : System.Windows.Forms.Form
    {
        #region user defined

        /// <summary>
        /// Each textNN field holds the object returned by LookupResource for a fixed id. All are
        /// assigned in the constructor before InitializeComponent runs, and they are cast back to
        /// string where they are read.
        /// </summary>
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

        private object text37;

        private object text38;

        private object text39;

        private object text40;

        private object text41;

        private object text42;

        private object text43;

        private object text44;

        private object text45;

        private object text46;

        private object text47;

        private object text48;

        /// <summary>
        /// The single key passed to both LoadStates on load and SaveStates on closing, so restore
        /// and save address the same stored entry.
        /// </summary>
        private object stateKey;

        /// <summary>
        /// True only while OnFormLoad runs its steps. It is raised before the license checkbox and
        /// control states are set and lowered after RefreshState returns.
        /// </summary>
        private bool isLoading;

        /// <summary>
        /// Either the document passed to the constructor or, when that is null, the host
        /// application's active document. It stays null when neither exists.
        /// </summary>
        private object modelDoc;

        private object item1;

        private object item2;

        private List<string> names;

        private object value1;

        private object value2;

        private object value3;

        private object value4;

        private object item3;

        /// <summary>
        /// Set to true in the constructor and set again in OnPanelLoad, just before LoadLayout
        /// runs.
        /// </summary>
        private bool isActive;

        /// <summary>
        /// Replaced with a fresh SheetNameForm(3) each time the sheet dialog closes with OK.
        /// ExportSheet casts whatever it is given to that type, so this field must hold a
        /// SheetNameForm when passed there.
        /// </summary>
        private object sheetExporter;

        /// <summary>
        /// startLeft and startTop are the starting point of the slide animation.
        /// OnShowMovingControl sets them and OnMoveLinkClicked reads them. If the move runs first,
        /// both are still zero and the slide starts from the container's origin.
        /// </summary>
        private int startLeft;

        private int startTop;

        private object text49;

        private object text50;

        private object text51;

        private object text52;

        private object text53;

        private object text54;

        private object text55;

        private object text56;

        private object text57;

        private object text58;

        private object text59;

        private object text60;

        private object text61;

        private object text62;

        private object text63;

        private object text64;

        private object text65;

        private object text66;

        /// <summary>
        /// Disposed in Dispose(true) only when it is not null.
        /// </summary>
        private object components;

        private object headerPanel;

        private object iconPictureBox;

        private object allSheetsCheckBox;

        private object saveCheckBox;

        private object topMostCheckBox;

        private object closeButton;

        private object suffixTextBox;

        private object licensedCheckBox;

        /// <summary>
        /// targetControl is where the moving control ends up, and it receives that control's text
        /// once the slide finishes.
        /// </summary>
        private object targetControl;

        private object componentTextControl;

        private object infoTextBox;

        /// <summary>
        /// anchorControl sets the slide's start point and receives the sheet name chosen in the
        /// dialog.
        /// </summary>
        private object anchorControl;

        private object stateControl5;

        private object infoLink;

        private object fullInfoLink;

        /// <summary>
        /// movingControl is shown beside the anchor, animated toward the target, and then hidden.
        /// </summary>
        private object movingControl;
        #endregion

        #region windows generated
        /// <summary>
        /// The order matters: the startup check runs first, then every resource lookup, then
        /// InitializeComponent, and only after that is the document chosen. The fields are
        /// therefore already filled by the time the designer code runs.
        /// </summary>
        internal PanelLayoutForm(ModelDoc2 doc)
        {
            // Runs before the first LookupResource call, so its setup comes before any string
            // lookup.
            RunStartupCheck();
            text01 = LookupResource(277416);
            text02 = LookupResource(277484);
            text03 = LookupResource(5010);
            text04 = LookupResource(277808);
            text05 = LookupResource(277876);
            text06 = LookupResource(278056);
            text07 = LookupResource(278212);
            text08 = LookupResource(278392);
            text09 = LookupResource(278636);
            text10 = LookupResource(278752);
            text11 = LookupResource(278868);
            text12 = LookupResource(278984);
            text13 = LookupResource(279100);
            text14 = LookupResource(279216);
            text15 = LookupResource(279308);
            text16 = LookupResource(279400);
            text17 = LookupResource(279452);
            text18 = LookupResource(279520);
            text19 = LookupResource(279588);
            text20 = LookupResource(279680);
            text21 = LookupResource(279796);
            text22 = LookupResource(279848);
            text23 = LookupResource(279916);
            text24 = LookupResource(279968);
            text25 = LookupResource(280060);
            text26 = LookupResource(125222);
            text27 = LookupResource(125290);
            text28 = LookupResource(125318);
            text29 = LookupResource(280176);
            text30 = LookupResource(280228);
            text31 = LookupResource(280472);
            text32 = LookupResource(186486);
            text33 = LookupResource(280564);
            text34 = LookupResource(280616);
            text35 = LookupResource(191366);
            text36 = LookupResource(280732);
            text37 = LookupResource(280928);
            text38 = LookupResource(281020);
            text39 = LookupResource(281072);
            text40 = LookupResource(281164);
            text41 = LookupResource(281384);
            text42 = LookupResource(281500);
            text43 = LookupResource(281696);
            text44 = LookupResource(281788);
            text45 = LookupResource(281944);
            text46 = LookupResource(281996);
            text47 = LookupResource(282048);
            text48 = LookupResource(282204);
            stateKey = LookupResource(282680);
            value1 = "";
            value2 = "";
            value3 = "";
            value4 = "";
            // isActive starts true for a new form, before any load event fires.
            isActive = true;
            text49 = LookupResource(282714);
            text50 = LookupResource(282830);
            text51 = LookupResource(282922);
            text52 = LookupResource(283014);
            text53 = LookupResource(283082);
            text54 = LookupResource(283174);
            text55 = LookupResource(283242);
            text56 = LookupResource(283398);
            text57 = LookupResource(283466);
            text58 = LookupResource(41134);
            text59 = LookupResource(283534);
            text60 = LookupResource(283602);
            text61 = LookupResource(283734);
            text62 = LookupResource(283786);
            text63 = LookupResource(283902);
            text64 = LookupResource(119948);
            text65 = LookupResource(284058);
            text66 = LookupResource(284214);
            InitializeComponent();
            modelDoc = doc;

            // The null test asks AppHost.GetActiveDocument, but the value stored comes from a
            // separate read of SwApp.ActiveDoc, cast through ISldWorks to ModelDoc2.
            if (modelDoc == null && GetActiveDocument() != null)
            {
                modelDoc = (ModelDoc2)((ISldWorks)AppHost.ControlStateOperations.SwApp).ActiveDoc;
            }
        }

        /// <summary>
        /// A static constructor runs once per type, before the first instance is created or any
        /// static member is used. InitializeResolver therefore runs even before RunStartupCheck in
        /// the first instance constructor.
        /// </summary>
        static PanelLayoutForm()
        {
            InitializeResolver();
        }

        [DebuggerNonUserCode()]
        protected override void Dispose(bool disposing)
        {
            // The finally block makes base.Dispose run even if disposing components throws.
            // Managed components are released only when disposing is true, not on the finalizer
            // path.
            try
            {
                if (disposing)
                {
                    if (components != null)
                    {
                        DisposeObject(components);
                    }
                }
            }
            finally
            {
                base.Dispose(disposing);
            }
        }
        #endregion

        /// <summary>
        /// Builds a new five-element array on each read, in a fixed order: all-sheets, save and
        /// top-most checkboxes, then the suffix box and the fifth state control. Load and close
        /// both read this property, so they always pass the same controls in the same order. A
        /// field that holds a non-Control object makes the cast throw.
        /// </summary>
        private Control[] StateControls
        {
            get
            {
                Control[] controls = new Control[5];
                controls[0] = (Control)allSheetsCheckBox;
                controls[1] = (Control)saveCheckBox;
                controls[2] = (Control)topMostCheckBox;
                controls[3] = (Control)suffixTextBox;
                controls[4] = (Control)stateControl5;
                return controls;
            }
        }

        /// <summary>
        /// Validates the current text of componentTextControl and returns one of two resource
        /// strings depending on the result. The text is read fresh on each access, not cached.
        /// </summary>
        private string ComponentStatusText
        {
            get
            {
                if (IsValidComponent(GetText(componentTextControl)))
                {
                    return (string)LookupResource(73080);
                }
                return (string)LookupResource(16488);
            }
        }

        /// <summary>
        /// Setting Checked raises CheckedChanged whenever the value actually changes, and that
        /// happens here while isLoading is still true. The int returned by LoadStates is discarded.
        /// </summary>
        private void OnFormLoad(object sender, System.EventArgs e)
        {
            isLoading = true;
            SetCheckBoxChecked(licensedCheckBox, IsLicensed());
            CompareValues(StateControls, stateKey);
            // FindForm called on a form returns that same form, so this enables this form through
            // AppHost's SetEnabled.
            SetWindowState(GetParentForm(this), true);
            RefreshState();
            isLoading = false;
        }

        /// <summary>
        /// Runs on every close request before the window goes away and leaves e.Cancel alone, so
        /// the bool returned by SaveStates does not stop the close.
        /// </summary>
        private void OnFormClosing(object sender, FormClosingEventArgs e)
        {
            MatchesValue(StateControls, stateKey);
        }

        /// <summary>
        /// The two info links differ only in the flag passed to popUpInfo: false here, true in
        /// OnFullInfoLinkClicked.
        /// </summary>
        private void OnInfoLinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            popUpInfo(false);
        }

        private void OnFullInfoLinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            popUpInfo(true);
        }

        private void OnPanelLoad(object sender, System.EventArgs e)
        {
            // isActive is raised before LoadLayout so that it is already true while the layout
            // loads.
            isActive = true;
            LoadLayout();
        }

        private void OnShowMovingControl(object sender, System.EventArgs e)
        {
            // The moving control is placed 15 pixels to the right of the anchor's client width and
            // top-aligned with it. For example, an anchor at Left 100 with a client width of 200
            // gives startLeft 100 + 200 + 15 = 315.
            startLeft = GetLeft(anchorControl) + GetClientRectangle(anchorControl).Width + 15;
            startTop = GetTop(anchorControl);
            SetLeftPosition(movingControl, startLeft);
            SetTop(movingControl, startTop);
            SetVisible(movingControl, true);
        }

        private void OnSelectSheetLinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // The sheet dialog is made top-most and its left edge is placed at this form's right
            // edge (Left + Width), so it opens beside the panel.
            SolidWorksSheetDialog.SheetNameForm pnl = new SolidWorksSheetDialog.SheetNameForm(3);
            {
                SetTopMost(pnl, true);
                SetLeftPosition(pnl, GetLeftEdge(this) + GetWidth(this));
                // ShowDialog blocks until the dialog closes, and only OK updates anything. The
                // anchor gets the chosen name from the dialog that was shown, while sheetExporter
                // gets a new, separate SheetNameForm(3) before UpdateSheets runs.
                if (ShowDialog3(pnl) == DialogResult.OK)
                {
                    SetText(anchorControl, GetRowData(pnl));
                    sheetExporter = new SolidWorksSheetDialog.SheetNameForm(3);
                    UpdateSheets();
                }
            }
        }

        private void OnMoveLinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // The offsets use integer division, which truncates toward zero. A target at Left 415
            // with startLeft 315 gives (100)/10 = 10. An offset of 97 gives 9, and -15 gives -1.
            // ToInt returns the int unchanged.
            int stepX = ToInt((GetLeft(targetControl) - startLeft) / 10);
            int stepY = ToInt((GetTop(targetControl) - startTop) / 10);
            // Brought to the front so that sibling controls do not cover it while it slides.
            BringToFront2(movingControl);

            // Steps 0 through 9 place the control at start + step × stride. With a stride of 10
            // from 315, Left runs 315, 325, … 405. It is then hidden, so it is never drawn at the
            // last stride position.
            for (int step = 0; step < 10; step++)
            {
                SetLeftPosition(movingControl, startLeft + ToInt(step * stepX));
                SetTop(movingControl, startTop + ToInt(step * stepY));
                // Sleeping 15 ms blocks the UI thread, so the loop takes at least 150 ms. Refresh
                // repaints synchronously on each step because the message loop is not pumping in
                // between.
                SleepThread(15);
                RefreshControl(this);
            }

            SetVisible(movingControl, false);
            // The text is copied only after the control is hidden, so the target shows the moving
            // control's text once the animation ends.
            SetText(targetControl, GetText(movingControl));
        }

        #region helpers

        internal static void RunStartupCheck()
        {
            BinderInitializer.Initializer.Run();
        }

        /// <summary>
        /// Returns object, so callers cast the result to string themselves. The int is only an id
        /// passed to ResourceStrings.GetString.
        /// </summary>
        internal static object LookupResource(int id)
        {
            return TextResources.ResourceStrings.GetString(id);
        }

        internal static object GetActiveDocument()
        {
            return AppHost.ControlStateOperations.GetActiveDocument();
        }

        internal static bool IsLicensed()
        {
            return FlagServices.ApplicationHelper.HxfCIsaxg9B();
        }

        internal static void SetCheckBoxChecked(object checkBox, bool value)
        {
            ((CheckBox)checkBox).Checked = value;
        }

        /// <summary>
        /// Passes the control array and key to LoadStates and returns its int result. OnFormLoad
        /// ignores that result.
        /// </summary>
        internal static int CompareValues(object controls, object key)
        {
            return FlagServices.ApplicationHelper.LoadStates(controls, key);
        }

        internal static object GetParentForm(object control)
        {
            return ((Control)control).FindForm();
        }

        internal static void SetWindowState(object form, bool value)
        {
            AppHost.ControlStateOperations.SetEnabled(form, value);
        }

        /// <summary>
        /// Passes the control array and key to SaveStates and returns its bool result.
        /// OnFormClosing ignores that result.
        /// </summary>
        internal static bool MatchesValue(object controls, object key)
        {
            return FlagServices.ApplicationHelper.SaveStates(controls, key);
        }

        internal static object GetSession()
        {
            return AppHost.ControlStateOperations.GetSession();
        }

        /// <summary>
        /// string.Concat treats null arguments as empty strings, so this and the other Concat
        /// wrappers never yield null.
        /// </summary>
        internal static object ConcatStrings(object first, object second)
        {
            return string.Concat((string)first, (string)second);
        }

        internal static DialogResult ShowMessage(object text, object caption)
        {
            return MessageBox.Show((string)text, (string)caption);
        }

        internal static void SetEnabled(object control, bool value)
        {
            ((Control)control).Enabled = value;
        }

        internal static int GetSelectedCount(object selectionMgr)
        {
            return ((ISelectionMgr)selectionMgr).GetSelectedObjectCount();
        }

        internal static void SetText(object control, object text)
        {
            ((Control)control).Text = (string)text;
        }

        internal static object ConcatFour(object first, object second, object third, object fourth)
        {
            return string.Concat((string)first, (string)second, (string)third, (string)fourth);
        }

        internal static object GetText(object control)
        {
            return ((Control)control).Text;
        }

        /// <summary>
        /// Returns -1 when the character is absent. Feeding that straight into SubstringFrom or
        /// RemoveFrom throws ArgumentOutOfRangeException.
        /// </summary>
        internal static int IndexOfChar(object text, char value)
        {
            return ((string)text).IndexOf(value);
        }

        internal static int LastIndexOfChar(object text, char value)
        {
            return ((string)text).LastIndexOf(value);
        }

        internal static object SubstringFrom(object text, int start)
        {
            return ((string)text).Substring(start);
        }

        /// <summary>
        /// Keeps only the characters before start. For example, "Sheet1.pdf" with start 6 gives
        /// "Sheet1".
        /// </summary>
        internal static object RemoveFrom(object text, int start)
        {
            return ((string)text).Remove(start);
        }

        internal static bool FileExists(object path)
        {
            return File.Exists((string)path);
        }

        /// <summary>
        /// Returns null for a root path such as "C:\", and throws if path is null-cast text that is
        /// invalid.
        /// </summary>
        internal static object GetDirectoryName(object path)
        {
            return Path.GetDirectoryName((string)path);
        }

        internal static int GetLength(object text)
        {
            return ((string)text).Length;
        }

        internal static bool FocusControl(object control)
        {
            return ((Control)control).Focus();
        }

        internal static bool IsChecked(object checkBox)
        {
            return ((CheckBox)checkBox).Checked;
        }

        internal static object GetRowData(object exporter)
        {
            return ((SolidWorksSheetDialog.SheetNameForm)exporter).GetSheetName();
        }

        internal static bool IsValidComponent(object value)
        {
            return ComponentValidation.ComponentValidator.IsValid(value);
        }

        /// <summary>
        /// Behaves the same as GetLeft, just as SetLeftEdge matches SetLeftPosition.
        /// </summary>
        internal static int GetLeftEdge(object control)
        {
            return ((Control)control).Left;
        }

        internal static void SetLeftEdge(object control, int value)
        {
            ((Control)control).Left = value;
        }

        /// <summary>
        /// Calls IModelDoc2's own GetType, which returns an int document type, not
        /// System.Object.GetType.
        /// </summary>
        internal static int GetDocumentType(object doc)
        {
            return ((IModelDoc2)doc).GetType();
        }

        internal static bool EndsWithText(object text, object value)
        {
            return ((string)text).EndsWith((string)value);
        }

        internal static object ConcatThree(object first, object second, object third)
        {
            return string.Concat((string)first, (string)second, (string)third);
        }

        internal static object GetNewLine()
        {
            return Environment.NewLine;
        }

        internal static object ReplaceText(object text, object oldValue, object newValue)
        {
            return ((string)text).Replace((string)oldValue, (string)newValue);
        }

        /// <summary>
        /// The string == operator compares by value, and two nulls compare equal. NotEqual is the
        /// exact negation.
        /// </summary>
        internal static bool AreEqual(object first, object second)
        {
            return (string)first == (string)second;
        }

        internal static DialogResult ShowMessageWithButtons(object text, object caption, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            return MessageBox.Show((string)text, (string)caption, buttons, icon);
        }

        internal static bool DirectoryExists(object path)
        {
            return Directory.Exists((string)path);
        }

        /// <summary>
        /// Does nothing if the directory already exists and returns its DirectoryInfo either way.
        /// </summary>
        internal static object CreateDirectory(object path)
        {
            return Directory.CreateDirectory((string)path);
        }

        /// <summary>
        /// File.Delete does not throw when the file is missing, only when the directory part of the
        /// path does not exist.
        /// </summary>
        internal static void DeleteFile(object path)
        {
            File.Delete((string)path);
        }

        internal static int GetListCount(object list)
        {
            return ((List<string>)list).Count;
        }

        /// <summary>
        /// Lowercases with the current culture's rules, so results can differ between machines with
        /// different locales.
        /// </summary>
        internal static object ToLowerText(object text)
        {
            return ((string)text).ToLower();
        }

        internal static bool NotEqual(object first, object second)
        {
            return (string)first != (string)second;
        }

        /// <summary>
        /// File.Move throws IOException if the destination file already exists.
        /// </summary>
        internal static void MoveFile(object source, object destination)
        {
            File.Move((string)source, (string)destination);
        }

        /// <summary>
        /// The array must be a string[] or the cast throws. Null elements count as empty.
        /// </summary>
        internal static object ConcatArray(object values)
        {
            return string.Concat((string[])values);
        }

        internal static object GetExceptionMessage(object exception)
        {
            return ((Exception)exception).Message;
        }

        /// <summary>
        /// This File.Copy overload does not overwrite and throws if the destination already exists.
        /// </summary>
        internal static void CopyFile(object source, object destination)
        {
            File.Copy((string)source, (string)destination);
        }

        /// <summary>
        /// Returns the bool from EditRebuild3 without acting on it, so callers decide what a failed
        /// rebuild means.
        /// </summary>
        internal static bool RebuildModel(object doc)
        {
            return ((IModelDoc2)doc).EditRebuild3();
        }

        internal static void SaveModel(object doc)
        {
            ((IModelDoc2)doc).Save();
        }

        internal static void CloseForm(object form)
        {
            ((Form)form).Close();
        }

        /// <summary>
        /// Local time, not UTC.
        /// </summary>
        internal static DateTime GetCurrentTime()
        {
            return DateTime.Now;
        }

        internal static object GetSettings()
        {
            return swtoolbar.Properties.Settings.Default;
        }

        /// <summary>
        /// Writes the current values of the settings object to its configured store.
        /// </summary>
        internal static void SaveSettings(object settings)
        {
            ((System.Configuration.SettingsBase)settings).Save();
        }

        internal static DialogResult ShowMessageOnly(object text)
        {
            return MessageBox.Show((string)text);
        }

        internal static bool IsComponentSuppressed(object component)
        {
            return ((IComponent2)component).IsSuppressed();
        }

        /// <summary>
        /// exporter must be a SheetNameForm, such as the sheetExporter set after a successful sheet
        /// choice. The result is returned as object for the caller to cast.
        /// </summary>
        internal static object ExportSheet(object exporter, object doc, object sheet, object path)
        {
            return ((SolidWorksSheetDialog.SheetNameForm)exporter).ComposeSheetName((ModelDoc2)doc, (Sheet)sheet, (string)path);
        }

        internal static int GetLeft(object control)
        {
            return ((Control)control).Left;
        }

        internal static Rectangle GetClientRectangle(object control)
        {
            return ((Control)control).ClientRectangle;
        }

        internal static int GetTop(object control)
        {
            return ((Control)control).Top;
        }

        internal static void SetLeftPosition(object control, int value)
        {
            ((Control)control).Left = value;
        }

        internal static void SetTop(object control, int value)
        {
            ((Control)control).Top = value;
        }

        internal static void SetVisible(object control, bool value)
        {
            ((Control)control).Visible = value;
        }

        internal static void SetTopMost(object form, bool value)
        {
            ((Form)form).TopMost = value;
        }

        internal static int GetWidth(object control)
        {
            return ((Control)control).Width;
        }

        internal static DialogResult ShowDialog3(object form)
        {
            return ((Form)form).ShowDialog();
        }

        /// <summary>
        /// Convert.ToInt32 on an int returns the same value. Rounding in the move step has already
        /// happened through integer division.
        /// </summary>
        internal static int ToInt(int value)
        {
            return Convert.ToInt32(value);
        }

        internal static void BringToFront2(object control)
        {
            ((Control)control).BringToFront();
        }

        /// <summary>
        /// Blocks the calling thread, which is the UI thread when called from a click handler.
        /// </summary>
        internal static void SleepThread(int milliseconds)
        {
            Thread.Sleep(milliseconds);
        }

        internal static void RefreshControl(object control)
        {
            ((Control)control).Refresh();
        }

        internal static void DisposeObject(object value)
        {
            ((IDisposable)value).Dispose();
        }

        /// <summary>
        /// Pairs with EndInit3. Property changes made between the two calls are applied together at
        /// EndInit.
        /// </summary>
        internal static void BeginInit3(object value)
        {
            ((System.ComponentModel.ISupportInitialize)value).BeginInit();
        }

        /// <summary>
        /// Pairs with ResumeLayoutControl. Layout is deferred until the matching resume, and
        /// passing true performs any pending layout at once.
        /// </summary>
        internal static void SuspendLayoutControl(object control)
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

        internal static void SetBorderStyle(object textBox, BorderStyle value)
        {
            ((TextBoxBase)textBox).BorderStyle = value;
        }

        internal static void SetFont(object control, object font)
        {
            ((Control)control).Font = (Font)font;
        }

        internal static void SetHideSelection(object textBox, bool value)
        {
            ((TextBoxBase)textBox).HideSelection = value;
        }

        internal static void SetLocation(object control, Point value)
        {
            ((Control)control).Location = value;
        }

        internal static void SetMultiline(object textBox, bool value)
        {
            ((TextBoxBase)textBox).Multiline = value;
        }

        internal static void SetName(object control, object name)
        {
            ((Control)control).Name = (string)name;
        }

        internal static void SetSize(object control, Size value)
        {
            ((Control)control).Size = value;
        }

        internal static void SetTabIndex(object control, int value)
        {
            ((Control)control).TabIndex = value;
        }

        internal static void SetToolTip2(object toolTip, object control, object text)
        {
            ((ToolTip)toolTip).SetToolTip((Control)control, (string)text);
        }

        internal static void SetAutoSize(object control, bool value)
        {
            ((Control)control).AutoSize = value;
        }

        internal static void SetCheckState(object checkBox, CheckState value)
        {
            ((CheckBox)checkBox).CheckState = value;
        }

        internal static void SetFlatStyle(object button, FlatStyle value)
        {
            ((ButtonBase)button).FlatStyle = value;
        }

        internal static void SetUseVisualStyleBackColor(object button, bool value)
        {
            ((ButtonBase)button).UseVisualStyleBackColor = value;
        }

        internal static void SetBackgroundImageLayout(object control, ImageLayout value)
        {
            ((Control)control).BackgroundImageLayout = value;
        }

        internal static object GetIconResource()
        {
            return swtoolbar.Properties.Resources.GetIcon();
        }

        internal static void SetImage(object button, object image)
        {
            ((ButtonBase)button).Image = (Image)image;
        }

        internal static void SetImageAlign(object button, ContentAlignment value)
        {
            ((ButtonBase)button).ImageAlign = value;
        }

        internal static void SetMargin(object control, Padding value)
        {
            ((Control)control).Margin = value;
        }

        internal static void SetTextImageRelation(object button, TextImageRelation value)
        {
            ((ButtonBase)button).TextImageRelation = value;
        }

        /// <summary>
        /// The handler must be an EventHandler instance. Any other delegate type makes the cast
        /// throw InvalidCastException before it is attached. The other Add…Handler helpers follow
        /// the same rule for their own delegate types.
        /// </summary>
        internal static void AddClickHandler(object control, object handler)
        {
            ((Control)control).Click += (EventHandler)handler;
        }

        internal static object GetDrawingImage()
        {
            return swtoolbar.Properties.Resources.slddrw;
        }

        internal static void SetPictureImage(object pictureBox, object image)
        {
            ((PictureBox)pictureBox).Image = (Image)image;
        }

        internal static void SetSizeMode(object pictureBox, PictureBoxSizeMode value)
        {
            ((PictureBox)pictureBox).SizeMode = value;
        }

        internal static void SetPictureTabIndex(object pictureBox, int value)
        {
            ((PictureBox)pictureBox).TabIndex = value;
        }

        internal static void SetTabStop(object pictureBox, bool value)
        {
            ((PictureBox)pictureBox).TabStop = value;
        }

        internal static void AddCheckedChangedHandler(object checkBox, object handler)
        {
            ((CheckBox)checkBox).CheckedChanged += (EventHandler)handler;
        }

        internal static void SetReadOnly(object textBox, bool value)
        {
            ((TextBoxBase)textBox).ReadOnly = value;
        }

        internal static Color GetMagentaColor()
        {
            return Color.Magenta;
        }

        internal static void SetLinkColor(object linkLabel, Color value)
        {
            ((LinkLabel)linkLabel).LinkColor = value;
        }

        internal static void SetLinkTabStop(object linkLabel, bool value)
        {
            ((LinkLabel)linkLabel).TabStop = value;
        }

        internal static void AddLinkClickedHandler(object linkLabel, object handler)
        {
            ((LinkLabel)linkLabel).LinkClicked += (LinkLabelLinkClickedEventHandler)handler;
        }

        internal static void AddTextChangedHandler(object control, object handler)
        {
            ((Control)control).TextChanged += (EventHandler)handler;
        }

        internal static void SetAutoScaleDimensions(object container, SizeF value)
        {
            ((ContainerControl)container).AutoScaleDimensions = value;
        }

        internal static void SetAutoScaleMode(object container, AutoScaleMode value)
        {
            ((ContainerControl)container).AutoScaleMode = value;
        }

        internal static void SetClientSize(object form, Size value)
        {
            ((Form)form).ClientSize = value;
        }

        internal static object GetControls(object control)
        {
            return ((Control)control).Controls;
        }

        internal static void AddControl(object controls, object control)
        {
            ((Control.ControlCollection)controls).Add((Control)control);
        }

        internal static void SetMaximizeBox(object form, bool value)
        {
            ((Form)form).MaximizeBox = value;
        }

        internal static void SetMinimizeBox(object form, bool value)
        {
            ((Form)form).MinimizeBox = value;
        }

        internal static void SetFormName(object control, object name)
        {
            ((Control)control).Name = (string)name;
        }

        internal static void SetShowIcon(object form, bool value)
        {
            ((Form)form).ShowIcon = value;
        }

        /// <summary>
        /// Same effect as SetTopMost. The form stays above non-top-most windows while set.
        /// </summary>
        internal static void SetFormTopMostFlag(object form, bool value)
        {
            ((Form)form).TopMost = value;
        }

        internal static void AddFormClosingHandler(object form, object handler)
        {
            ((Form)form).FormClosing += (FormClosingEventHandler)handler;
        }

        internal static void AddLoadHandler(object form, object handler)
        {
            ((Form)form).Load += (EventHandler)handler;
        }

        internal static void EndInit3(object value)
        {
            ((System.ComponentModel.ISupportInitialize)value).EndInit();
        }

        internal static void ResumeLayoutControl(object control, bool performLayout)
        {
            ((Control)control).ResumeLayout(performLayout);
        }

        internal static void PerformLayout2(object control)
        {
            ((Control)control).PerformLayout();
        }

        /// <summary>
        /// Called from the static constructor, so BootstrapLoader.Initialize runs before any
        /// instance of this form is created.
        /// </summary>
        internal static void InitializeResolver()
        {
            Bootstrap3.BootstrapLoader.Initialize();
        }
        #endregion
    }
}
