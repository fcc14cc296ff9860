using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using SolidWorks.Interop.sldworks;
using SolidWorksSheetDialog;

namespace SolidWorksToolbar3
{
    partial class ToolbarForm : Form
    {
        private System.ComponentModel.IContainer components = null;

        private string resourceText1;
        private string resourceText2;
        private string resourceText3;
        private string resourceText4;
        private string resourceText5;
        private string resourceText6;
        private string resourceText7;
        private string resourceText8;
        private string resourceText9;
        private string resourceText10;
        private string resourceText11;
        private string resourceText12;
        private string resourceText13;
        private string resourceText14;
        private string resourceText15;
        private string resourceText16;
        private string resourceText17;
        private string resourceText18;
        private string resourceText19;
        private string resourceText20;
        private string resourceText21;
        private string resourceText22;
        private string resourceText23;
        private string settingsKey;
        private bool isLoading;
        private ModelDoc2 modelDoc;
        private object mainPanel;
        private object contentPanel;
        private List<string> itemList;
        private string stateText1;
        private string stateText2;
        private string stateText3;
        private string stateText4;
        private bool optionEnabled;
        private SheetNameForm sheetNameForm;
        private int startLeft;
        private int startTop;
        private string resourceText24;
        private string resourceText25;
        private string resourceText26;
        private string resourceText27;
        private string resourceText28;
        private string resourceText29;
        private string resourceText30;
        private string resourceText31;
        private string resourceText32;
        private string resourceText33;
        private string resourceText34;
        private string resourceText35;
        private string resourceText36;
        private string resourceText37;
        private string resourceText38;
        private string resourceText39;
        private string resourceText40;
        private string resourceText41;
        private string resourceText42;
        private string resourceText43;
        private string resourceText44;
        private string resourceText45;
        private string resourceText46;
        private object statusLabel;
        private object inputTextBox;
        private Control headerPanel;
        private Control sheetPanel;
        private object sheetTabPage;
        private CheckBox flagCheckBox;
        private Control targetLabel;
        private object sizePanel;
        private Control sheetLink;
        private Control sheetPicture;
        private object optionsPanel;
        private object linksPanel;
        private Control movingLink;
        private Control searchPicture;
        private Control searchPanel;
        private object searchTabPage;
        private Control logTextBox;
        private object logPanel;
        private object logContainerPanel;
        private Control detailsPanel;
        private Control bottomPanel;
        private Control filterTextBox;
        private CheckBox optionCheckBox;

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        internal ToolbarForm(ModelDoc2 model)
        {
            resourceText1 = LookupResource(314532);
            resourceText2 = LookupResource(314600);
            resourceText3 = LookupResource(314924);
            resourceText4 = LookupResource(315016);
            resourceText5 = LookupResource(315108);
            resourceText6 = LookupResource(315200);
            resourceText7 = LookupResource(315268);
            resourceText8 = LookupResource(315384);
            resourceText9 = LookupResource(315628);
            resourceText10 = LookupResource(315744);
            resourceText11 = LookupResource(315964);
            resourceText12 = LookupResource(316016);
            resourceText13 = LookupResource(316068);
            resourceText14 = LookupResource(164958);
            resourceText15 = LookupResource(278098);
            resourceText16 = LookupResource(316264);
            resourceText17 = LookupResource(264814);
            resourceText18 = LookupResource(316396);
            resourceText19 = LookupResource(316528);
            resourceText20 = LookupResource(316620);
            resourceText21 = LookupResource(316944);
            resourceText22 = LookupResource(317012);
            resourceText23 = LookupResource(317192);
            settingsKey = LookupResource(317348);
            stateText1 = "";
            stateText2 = "";
            stateText3 = "";
            stateText4 = "";
            optionEnabled = true;
            resourceText24 = LookupResource(317382);
            resourceText25 = LookupResource(317498);
            resourceText26 = LookupResource(317590);
            resourceText27 = LookupResource(317746);
            resourceText28 = LookupResource(317798);
            resourceText29 = LookupResource(72296);
            resourceText30 = LookupResource(317890);
            resourceText31 = LookupResource(317918);
            resourceText32 = LookupResource(318010);
            resourceText33 = LookupResource(318102);
            resourceText34 = LookupResource(318154);
            resourceText35 = LookupResource(318206);
            resourceText36 = LookupResource(318298);
            resourceText37 = LookupResource(318366);
            resourceText38 = LookupResource(318458);
            resourceText39 = LookupResource(318526);
            resourceText40 = LookupResource(318682);
            resourceText41 = LookupResource(318750);
            resourceText42 = LookupResource(318818);
            resourceText43 = LookupResource(318950);
            resourceText44 = LookupResource(65278);
            resourceText45 = LookupResource(319130);
            resourceText46 = LookupResource(319286);
            InitializeLayout(this);
            RefreshView();
            modelDoc = model;
        }

        private void ToolbarForm_Load(object sender, EventArgs e)
        {
            isLoading = true;
            SetCheckBoxChecked(flagCheckBox, HasActiveSelection());
            CompareObjects(GetSettingsControls(), settingsKey);
            SetFormVisibility(GetParentForm(this), true);
            LoadView();
            isLoading = false;
        }

        private void ToolbarForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            CanSaveTo(GetSettingsControls(), settingsKey);
        }

        private Control[] GetSettingsControls()
        {
            Control[] controls = new Control[8];
            controls[0] = headerPanel;
            controls[1] = sheetPanel;
            controls[2] = optionCheckBox;
            controls[3] = detailsPanel;
            controls[4] = sheetPicture;
            controls[5] = searchPicture;
            controls[6] = bottomPanel;
            controls[7] = searchPanel;
            return controls;
        }

        private string GetFilterCaption()
        {
            bool c = IsNullOrEmptyString(GetControlText(filterTextBox));
            if (c)
            {
                return LookupResource(23720);
            }
            return LookupResource(20510);
        }
        private void AppendLog(string c)
        {
            object d = logTextBox;
            SetControlText(d, ConcatThree(GetControlText(d), GetNewLine(), c));
        }
        private void AppendLog(string c, string d)
        {
            object e = logTextBox;
            SetControlText(e, ConcatThree(GetControlText(e), GetNewLine(), JoinWithSeparator(c, d)));
        }

        private void runLink_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            RunProcess(false);
        }
        private void runAllLink_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            RunProcess(true);
        }
        private void optionCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            optionEnabled = IsCheckBoxChecked(optionCheckBox);
            UpdateList();
        }
        private void sheetLink_TextChanged(object sender, EventArgs e)
        {
            startLeft = GetControlLeftEdge(sheetLink) + GetClientRectangle(sheetLink).Width + 15;
            startTop = GetControlTop(sheetLink);
            SetControlX(movingLink, startLeft);
            SetControlY(movingLink, startTop);
            SetControlVisible(movingLink, true);
        }
        private void sheetLink_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            SheetNameForm dialog = new SheetNameForm(3);
            SetFormTopMost(dialog, true);
            SetControlX(dialog, GetControlLeft(this) + GetControlWidth(this));
            if (ShowFormDialog(dialog) == DialogResult.OK)
            {
                SetControlText(sheetLink, GetDialogValue(dialog));
                sheetNameForm = new SheetNameForm(3);
                ApplySheetSelection();
            }
        }
        private void movingLink_LinkClicked(object c, LinkLabelLinkClickedEventArgs d)
        {
            int e = ToInt32Value((GetControlLeftEdge(targetLabel) - startLeft) / 10);
            int o = ToInt32Value((GetControlTop(targetLabel) - startTop) / 10);
            BringControlToFront(movingLink);
            for (int step = 0; step < 10; step++)
            {
                SetControlX(movingLink, startLeft + ToInt32Value(step * e));
                SetControlY(movingLink, startTop + ToInt32Value(step * o));
                Pause(15);
                RefreshControl(this);
            }
            SetControlVisible(movingLink, false);
            SetControlText(targetLabel, GetControlText(movingLink));
        }

        internal static string LookupResource(int id)
        {
            return (string)StringResources.StringTable.GetString(id);
        }

        internal static bool HasActiveSelection()
        {
            return AppStorage.UserDataStore.GetFlag6();
        }

        internal static void SetCheckBoxChecked(object control, bool value)
        {
            ((CheckBox)control).Checked = value;
        }

        internal static int CompareObjects(object controls, object key)
        {
            return SettingsPersistence.SettingsManager.IndexOfKey(controls, key);
        }

        internal static object GetParentForm(object control)
        {
            return ((Control)control).FindForm();
        }

        internal static void SetFormVisibility(object form, bool value)
        {
            ProcessMonitor.Utilities.AppMonitor.SetTopMost(form, value);
        }

        internal static bool CanSaveTo(object controls, object key)
        {
            return SettingsPersistence.SettingsManager.MatchesControlText(controls, key);
        }

        internal static bool IsRadioChecked(object control)
        {
            return ((RadioButton)control).Checked;
        }

        internal static DialogResult ShowMessage(object text)
        {
            return MessageBox.Show((string)text);
        }

        internal static bool IsCheckBoxChecked(object control)
        {
            return ((CheckBox)control).Checked;
        }

        internal static void SetWaitCursor(bool value)
        {
            AppStorage.UserDataStore.SetFlag6(value);
        }

        internal static void ReleaseComObject(object value)
        {
            DiagnosticsLogging.DiagnosticLogger.ReportNoStack(value);
        }

        internal static object GetControlText(object control)
        {
            return ((Control)control).Text;
        }

        internal static bool IsNullOrEmptyString(object text)
        {
            return TextFileTools.TextHelpers2.IsEqualIgnoringCase(text);
        }

        internal static object GetNewLine()
        {
            return Environment.NewLine;
        }

        internal static object ConcatThree(object first, object second, object third)
        {
            return string.Concat((string)first, (string)second, (string)third);
        }

        internal static void SetControlText(object control, object text)
        {
            ((Control)control).Text = (string)text;
        }

        internal static object JoinWithSeparator(object first, object second)
        {
            return TextFormatting.MessageTemplates.FormatPair(first, second);
        }

        internal static void SetControlEnabled(object control, bool value)
        {
            ((Control)control).Enabled = value;
        }


        internal static int GetSelectedObjectCount5(object selectionManager)
        {
            return ((ISelectionMgr)selectionManager).GetSelectedObjectCount();
        }

        internal static object GetSelectionItem(object value)
        {
            return FileTools.FileHelper.ParseDirectorySpec(value);
        }

        internal static object ConcatTwo(object first, object second)
        {
            return string.Concat((string)first, (string)second);
        }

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

        internal static object RemoveFrom(object text, int start)
        {
            return ((string)text).Remove(start);
        }

        internal static int GetListCount(object list)
        {
            return ((List<string>)list).Count;
        }

        internal static object ReadListItem(object value)
        {
            return FileTools.FileHelper.GetTypeOrMemberName(value);
        }

        internal static int GetStringLength(object text)
        {
            return ((string)text).Length;
        }

        internal static object GetDirectoryName(object path)
        {
            return System.IO.Path.GetDirectoryName((string)path);
        }

        internal static bool FocusControl(object control)
        {
            return ((Control)control).Focus();
        }

        internal static object GetDialogValue(object dialog)
        {
            return ((SheetNameForm)dialog).GetSheetName();
        }


        internal static int GetControlLeft(object control)
        {
            return ((Control)control).Left;
        }

        internal static void SetControlLeft(object control, int value)
        {
            ((Control)control).Left = value;
        }

        internal static int GetModelDocType(object model)
        {
            return ((IModelDoc2)model).GetType();
        }

        internal static bool EndsWithText(object text, object value)
        {
            return ((string)text).EndsWith((string)value);
        }

        internal static object ReplaceText(object text, object oldValue, object newValue)
        {
            return ((string)text).Replace((string)oldValue, (string)newValue);
        }

        internal static bool TextEquals(object first, object second)
        {
            return (string)first == (string)second;
        }

        internal static bool FileExists(object path)
        {
            return System.IO.File.Exists((string)path);
        }

        internal static bool IsValidPath(object value)
        {
            return StartupDialogs.DialogHelper.ValidateInput(value);
        }

        internal static bool DirectoryExists(object path)
        {
            return System.IO.Directory.Exists((string)path);
        }

        internal static object CreateDirectory(object path)
        {
            return System.IO.Directory.CreateDirectory((string)path);
        }

        internal static void DeleteFile(object path)
        {
            System.IO.File.Delete((string)path);
        }

        internal static object ToLowerText(object text)
        {
            return ((string)text).ToLower();
        }

        internal static bool TextNotEquals(object first, object second)
        {
            return (string)first != (string)second;
        }

        internal static object ExecuteFileOperation(object first, object second, bool third, bool fourth)
        {
            return FileTools.FileHelper.ReadFileText(first, second, third, fourth);
        }

        internal static object GetExceptionMessage(object exception)
        {
            return ((Exception)exception).Message;
        }

        internal static object GetObjectTypeName(object value)
        {
            return ComponentSuppression.ComponentSuppressor.GetComponentModelDoc(value);
        }

        internal static bool SavePage(object first, object second, bool third, bool fourth, object fifth)
        {
            return FileTools.FileHelper.RemoveFolderContents(first, second, third, fourth, fifth);
        }

        internal static object GetSolidWorksApp()
        {
            return SolidWorksAutomation2.SolidWorksLauncher.GetApplication();
        }

        internal static void MoveFile(object source, object destination)
        {
            System.IO.File.Move((string)source, (string)destination);
        }


        internal static bool RebuildModel(object model)
        {
            return ((IModelDoc2)model).EditRebuild3();
        }

        internal static object InvokeMember(object first, object second, object third)
        {
            return TextFormatting.MessageTemplates.FormatTriple(first, second, third);
        }

        internal static void SaveModel(object model)
        {
            ((IModelDoc2)model).Save();
        }

        internal static void CloseForm(object form)
        {
            ((Form)form).Close();
        }

        internal static object WrapSelection(object value)
        {
            return SolidWorksDocumentTasks.SolidWorksDocumentHelper.GetDocument(value);
        }

        internal static bool IsDocumentOpen()
        {
            return Automation.UpdateScheduler.ShouldContinuePolling();
        }

        internal static bool ObjectsMatch(object first, object second)
        {
            return SolidWorksDocumentTasks.SolidWorksDocumentHelper.SaveDocumentAs(first, second);
        }

        internal static DialogResult ShowMessageWithTitle(object text, object caption)
        {
            return MessageBox.Show((string)text, (string)caption);
        }

        internal static object GetDocumentTitle(object value)
        {
            return FileTools.FileHelper.JoinLastTwoParts(value);
        }

        internal static Color GetRedColor()
        {
            return Color.Red;
        }

        internal static void SetForeColor(object control, Color value)
        {
            ((Control)control).ForeColor = value;
        }

        internal static Color GetYellowColor()
        {
            return Color.Yellow;
        }

        internal static object GetSettingsDefault()
        {
            return swtoolbar.Properties.Settings.Default;
        }



        internal static void SaveSettings(object settings)
        {
            ((System.Configuration.SettingsBase)settings).Save();
        }

        internal static void PersistSettings(object value)
        {
            DiagnosticsLogging.DiagnosticLogger.ClearReport(value);
        }


        internal static int GetIntValue(object value)
        {
            return ComponentSuppression.ComponentSuppressor.ApplySuppression(value);
        }

        internal static object ProcessSheet(object form, object model, object sheet, object name)
        {
            return ((SheetNameForm)form).ComposeSheetName((ModelDoc2)model, (Sheet)sheet, (string)name);
        }

        internal static int GetControlLeftEdge(object control)
        {
            return ((Control)control).Left;
        }

        internal static Rectangle GetClientRectangle(object control)
        {
            return ((Control)control).ClientRectangle;
        }

        internal static int GetControlTop(object control)
        {
            return ((Control)control).Top;
        }

        internal static void SetControlX(object control, int value)
        {
            ((Control)control).Left = value;
        }

        internal static void SetControlY(object control, int value)
        {
            ((Control)control).Top = value;
        }

        internal static void SetControlVisible(object control, bool value)
        {
            ((Control)control).Visible = value;
        }

        internal static void SetFormTopMost(object form, bool value)
        {
            ((Form)form).TopMost = value;
        }

        internal static int GetControlWidth(object control)
        {
            return ((Control)control).Width;
        }

        internal static DialogResult ShowFormDialog(object form)
        {
            return ((Form)form).ShowDialog();
        }

        internal static int ToInt32Value(int value)
        {
            return Convert.ToInt32(value);
        }

        internal static void BringControlToFront(object control)
        {
            ((Control)control).BringToFront();
        }

        internal static void Pause(int milliseconds)
        {
            System.Threading.Thread.Sleep(milliseconds);
        }

        internal static void RefreshControl(object control)
        {
            ((Control)control).Refresh();
        }

        internal static void DisposeObject(object value)
        {
            ((IDisposable)value).Dispose();
        }

        internal static void BeginInitControl(object control)
        {
            ((System.ComponentModel.ISupportInitialize)control).BeginInit();
        }

        internal static void SuspendControlLayout(object control)
        {
            ((Control)control).SuspendLayout();
        }

        internal static void SuspendFormLayout(object control)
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

        internal static void SetBorderStyle(object control, BorderStyle value)
        {
            ((TextBoxBase)control).BorderStyle = value;
        }

        internal static void SetFont(object control, object font)
        {
            ((Control)control).Font = (Font)font;
        }

        internal static void SetHideSelection(object control, bool value)
        {
            ((TextBoxBase)control).HideSelection = value;
        }

        internal static void SetLocation(object control, Point value)
        {
            ((Control)control).Location = value;
        }

        internal static void SetMultiline(object control, bool value)
        {
            ((TextBoxBase)control).Multiline = value;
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

        internal static void SetCheckState(object control, CheckState value)
        {
            ((CheckBox)control).CheckState = value;
        }

        internal static void SetFlatStyle(object control, FlatStyle value)
        {
            ((ButtonBase)control).FlatStyle = value;
        }

        internal static void SetUseVisualStyleBackColor(object control, bool value)
        {
            ((ButtonBase)control).UseVisualStyleBackColor = value;
        }

        internal static void SetBackgroundImageLayout(object control, ImageLayout value)
        {
            ((Control)control).BackgroundImageLayout = value;
        }

        internal static object GetToolbarImage()
        {
            return swtoolbar.Properties.Resources.i0fbpAdfbYx();
        }

        internal static void SetButtonImage(object control, object image)
        {
            ((ButtonBase)control).Image = (Image)image;
        }

        internal static void SetImageAlign(object control, ContentAlignment value)
        {
            ((ButtonBase)control).ImageAlign = value;
        }

        internal static void SetMargin(object control, Padding value)
        {
            ((Control)control).Margin = value;
        }

        internal static void SetTextImageRelation(object control, TextImageRelation value)
        {
            ((ButtonBase)control).TextImageRelation = value;
        }

        internal static void AddClickHandler(object control, object handler)
        {
            ((Control)control).Click += (EventHandler)handler;
        }

        internal static object GetDrawingIcon()
        {
            return swtoolbar.Properties.Resources.slddrw;
        }

        internal static void SetPictureImage(object control, object image)
        {
            ((PictureBox)control).Image = (Image)image;
        }

        internal static void SetPictureSizeMode(object control, PictureBoxSizeMode value)
        {
            ((PictureBox)control).SizeMode = value;
        }

        internal static void SetPictureTabIndex(object control, int value)
        {
            ((PictureBox)control).TabIndex = value;
        }

        internal static void SetPictureTabStop(object control, bool value)
        {
            ((PictureBox)control).TabStop = value;
        }

        internal static void AddCheckedChangedHandler(object control, object handler)
        {
            ((CheckBox)control).CheckedChanged += (EventHandler)handler;
        }

        internal static Color GetMagentaColor()
        {
            return Color.Magenta;
        }

        internal static void SetLinkColor(object control, Color value)
        {
            ((LinkLabel)control).LinkColor = value;
        }

        internal static void SetLinkTabStop(object control, bool value)
        {
            ((LinkLabel)control).TabStop = value;
        }

        internal static void AddLinkClickedHandler(object control, object handler)
        {
            ((LinkLabel)control).LinkClicked += (LinkLabelLinkClickedEventHandler)handler;
        }

        internal static void AddTextChangedHandler(object control, object handler)
        {
            ((Control)control).TextChanged += (EventHandler)handler;
        }

        internal static Color GetGrayColor()
        {
            return Color.Gray;
        }

        internal static object GetControlCollection(object control)
        {
            return ((Control)control).Controls;
        }

        internal static void AddControlToCollection(object collection, object control)
        {
            ((Control.ControlCollection)collection).Add((Control)control);
        }

        internal static void SetTabItemSize(object control, Size value)
        {
            ((TabControl)control).ItemSize = value;
        }

        internal static void SetTabPadding(object control, Point value)
        {
            ((TabControl)control).Padding = value;
        }

        internal static void SetSelectedTabIndex(object control, int value)
        {
            ((TabControl)control).SelectedIndex = value;
        }

        internal static void SetTabPageLocation(object control, Point value)
        {
            ((TabPage)control).Location = value;
        }

        internal static void SetControlPadding(object control, Padding value)
        {
            ((Control)control).Padding = value;
        }

        internal static void SetTabPageIndex(object control, int value)
        {
            ((TabPage)control).TabIndex = value;
        }

        internal static void SetGroupBoxTabStop(object control, bool value)
        {
            ((GroupBox)control).TabStop = value;
        }

        internal static void AddRadioCheckedHandler(object control, object handler)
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

        internal static void SetAutoScaleDimensions(object control, SizeF value)
        {
            ((ContainerControl)control).AutoScaleDimensions = value;
        }

        internal static void SetAutoScaleMode(object control, AutoScaleMode value)
        {
            ((ContainerControl)control).AutoScaleMode = value;
        }

        internal static void SetFormClientSize(object form, Size value)
        {
            ((Form)form).ClientSize = value;
        }

        internal static object GetFormControls(object control)
        {
            return ((Control)control).Controls;
        }

        internal static void SetMaximizeBox(object form, bool value)
        {
            ((Form)form).MaximizeBox = value;
        }

        internal static void SetMinimizeBox(object form, bool value)
        {
            ((Form)form).MinimizeBox = value;
        }

        internal static void SetControlName(object control, object name)
        {
            ((Control)control).Name = (string)name;
        }

        internal static void SetShowIcon(object form, bool value)
        {
            ((Form)form).ShowIcon = value;
        }

        internal static void SetTopMostFlag(object form, bool value)
        {
            ((Form)form).TopMost = value;
        }

        internal static void AddFormClosingHandler(object form, object handler)
        {
            ((Form)form).FormClosing += (FormClosingEventHandler)handler;
        }

        internal static void AddFormLoadHandler(object form, object handler)
        {
            ((Form)form).Load += (EventHandler)handler;
        }

        internal static void EndInitControl(object control)
        {
            ((System.ComponentModel.ISupportInitialize)control).EndInit();
        }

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
    }
}
