using System;
using System.Drawing;
using System.Windows.Forms;
using SolidWorks.Interop.sldworks;

namespace SheetForms
{
    // The pieces of MainForm that were missing: its layout (written from the fields and the layout helpers of
    // MainForm.cs), the run button's click handler and the action it hands to the tool-host panel.
    internal partial class MainForm
    {
        private void InitializeComponent()
        {
            hostPanel = new Panel();
            reservedField1 = new Label();
            settingControl1 = new TextBox();
            reservedField2 = new GroupBox();
            settingControl2 = new RadioButton();
            settingControl3 = new RadioButton();
            reservedField3 = new GroupBox();
            settingControl4 = new RadioButton();
            settingControl5 = new RadioButton();
            reservedField4 = new Button();
            SuspendControlLayout(this);
            BeginControlLayout(reservedField2);
            BeginControlLayout(reservedField3);

            SetAnchor(hostPanel, AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);
            SetLocation(hostPanel, new Point(0, 0));
            SetSize(hostPanel, new Size(460, 250));
            SetControlName(hostPanel, "hostPanel");
            SetTabIndex(hostPanel, 0);

            SetAutoSize(reservedField1, true);
            SetAnchor(reservedField1, AnchorStyles.Bottom | AnchorStyles.Left);
            SetLocation(reservedField1, new Point(8, 262));
            SetText(reservedField1, resourceText1);
            SetAnchor(settingControl1, AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);
            SetLocation(settingControl1, new Point(150, 258));
            SetSize(settingControl1, new Size(302, 20));
            SetControlName(settingControl1, "propertyNameTextBox");
            SetTabIndex(settingControl1, 1);

            // Where the paper size is written: the file's own properties or the active configuration's.
            SetAnchor(reservedField2, AnchorStyles.Bottom | AnchorStyles.Left);
            SetLocation(reservedField2, new Point(8, 286));
            SetSize(reservedField2, new Size(218, 70));
            SetText(reservedField2, resourceText2);
            SetRadioOption(settingControl2, "fileRadioButton", resourceText3, 20, 2);
            SetRadioOption(settingControl3, "configurationRadioButton", resourceText4, 42, 3);
            SetRadioChecked(settingControl2, true);
            AddControl(GetControlsOf(reservedField2), settingControl2);
            AddControl(GetControlsOf(reservedField2), settingControl3);

            // After the save: keep the drawing open, or close it unless it was open before the run.
            SetAnchor(reservedField3, AnchorStyles.Bottom | AnchorStyles.Left);
            SetLocation(reservedField3, new Point(234, 286));
            SetSize(reservedField3, new Size(218, 70));
            SetText(reservedField3, resourceText5);
            SetRadioOption(settingControl4, "keepOpenRadioButton", resourceText6, 20, 4);
            SetRadioOption(settingControl5, "closeRadioButton", resourceText7, 42, 5);
            SetRadioChecked(settingControl4, true);
            AddControl(GetControlsOf(reservedField3), settingControl4);
            AddControl(GetControlsOf(reservedField3), settingControl5);

            SetAnchor(reservedField4, AnchorStyles.Bottom | AnchorStyles.Right);
            SetFlatStyle(reservedField4, FlatStyle.Standard);
            SetImageAlign(reservedField4, ContentAlignment.MiddleLeft);
            SetLocation(reservedField4, new Point(352, 364));
            SetControlName(reservedField4, "runButton");
            SetSize(reservedField4, new Size(100, 28));
            SetTabIndex(reservedField4, 6);
            SetText(reservedField4, resourceText8);
            SetUseVisualStyleBackColor(reservedField4, true);
            AddClickHandler(reservedField4, new EventHandler(RunButton_Click));

            SetAutoScaleDimensions(this, new SizeF(6F, 13F));
            SetAutoScaleMode(this, AutoScaleMode.Font);
            SetClientSize(this, new Size(460, 400));
            object controls = GetChildControls(this);
            AddControl(controls, hostPanel);
            AddControl(controls, reservedField1);
            AddControl(controls, settingControl1);
            AddControl(controls, reservedField2);
            AddControl(controls, reservedField3);
            AddControl(controls, reservedField4);
            SetFormName(this, "MainForm");
            SetStartPosition(this, FormStartPosition.CenterScreen);
            SetText(this, resourceText9);
            AddFormClosingHandler(this, new FormClosingEventHandler(MainForm_FormClosing));
            AddLoadHandler(this, new EventHandler(MainForm_Load));
            ResumeLayoutDeferred(reservedField2, false);
            ResumeLayoutDeferred(reservedField3, false);
            ResumeControlLayout(this, false);
            PerformControlLayout(this);
        }

        private static void SetRadioOption(object radio, string name, object text, int top, int tabIndex)
        {
            SetAutoSize(radio, true);
            SetLocation(radio, new Point(10, top));
            SetControlName(radio, name);
            SetText(radio, text);
            SetRadioTabStop(radio, true);
            SetTabIndex(radio, tabIndex);
        }

        private void RunButton_Click(object sender, EventArgs e)
        {
            // A new exporter for each run; the options are read once, before the panel walks the documents.
            exportTarget = new DrawingDocs.SlideExporter();
            optionOne = GetRadioChecked(settingControl2);
            optionTwo = GetRadioChecked(settingControl4);
            RunSheetAction(toolbarForm, exportTarget, sender, new SwToolbarForms.ToolbarForm.MenuItemPredicate(ProcessDrawing), null);
        }

        /// <summary>
        /// The run on one drawing: each sheet's paper size is read and logged (document, sheet, paper size); the first
        /// sheet's paper size is written to the custom property named in the text box (none with an empty name), of
        /// the file or of the active configuration. The drawing is saved and, with the close option, closed unless it
        /// was open before the run. The result text is empty when the property was set (or none was asked for).
        /// </summary>
        private string ProcessDrawing(ModelDoc2 model, bool single)
        {
            if (ReadFlagEleven())
            {
                return "";
            }
            IDrawingDoc drawing = (IDrawingDoc)model;
            string path = model.GetPathName();
            string firstPaper = null;
            foreach (string sheetName in (string[])drawing.GetSheetNames())
            {
                drawing.ActivateSheet(sheetName);
                string paper = (string)GetSheetInfo(drawingViewHelper, drawing.GetCurrentSheet());
                if (firstPaper == null)
                {
                    firstPaper = paper;
                }
                SetSheetTitle(exportTarget, path);
                SetDocumentName(exportTarget, sheetName);
                SetDocumentPath(exportTarget, paper);
            }
            bool updated = true;
            object propertyName = GetControlText(settingControl1);
            if (firstPaper != null && !StringEquals(propertyName, pendingText))
            {
                string configuration = optionOne ? "" : ((Configuration)model.GetActiveConfiguration()).Name;
                updated = MatchFields(model, configuration, propertyName, firstPaper);
            }
            SaveModelDoc(model);
            if (!optionTwo)
            {
                ApplyPropertyValue(model, path);
            }
            return updated ? "" : (string)ReadFieldValue(resourceText10, propertyName, updated);
        }
    }
}
