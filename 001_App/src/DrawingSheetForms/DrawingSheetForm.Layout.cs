using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using SolidWorks.Interop.sldworks;
using View = SolidWorks.Interop.sldworks.View;

namespace DrawingSheetForms
{
    // The pieces of DrawingSheetForm that were missing: its layout (written from the fields and the layout helpers of
    // DrawingSheetForm.cs), the Load/FormClosing handlers that build the tool-host panel and keep the options, and the action the
    // run button hands to the panel.
    internal partial class DrawingSheetForm
    {
        private void InitializeComponent()
        {
            runButton = new Button();
            hostPanel = new Panel();
            replacementGrid = new DataGridView();
            findColumn = new DataGridViewTextBoxColumn();
            replaceColumn = new DataGridViewTextBoxColumn();
            firstCheckBox = new CheckBox();
            secondCheckBox = new CheckBox();
            optionRadioButton = new RadioButton();
            alternateOption = new RadioButton();
            control4 = new Label();
            control5 = new Label();
            BeginInit4(replacementGrid);
            SuspendControlLayout(this);

            SetAnchor(hostPanel, AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);
            SetLocation(hostPanel, new Point(0, 0));
            SetSize(hostPanel, new Size(460, 250));
            SetName(hostPanel, "hostPanel");
            SetTabIndex(hostPanel, 0);

            SetAutoSize(control4, true);
            SetLocation(control4, new Point(8, 258));
            SetText(control4, resourceText1);
            SetAllowUserResizeRows(replacementGrid, false);
            SetBackgroundColor(replacementGrid, MakeColor(250, 250, 250));
            SetColumnHeadersHeightMode(replacementGrid, DataGridViewColumnHeadersHeightSizeMode.AutoSize);
            SetHeaderText(findColumn, columnText1);
            SetColumnName(findColumn, "findColumn");
            SetAutoSizeMode(findColumn, DataGridViewAutoSizeColumnMode.Fill);
            SetHeaderText(replaceColumn, columnText2);
            SetColumnName(replaceColumn, "replaceColumn");
            SetAutoSizeMode(replaceColumn, DataGridViewAutoSizeColumnMode.Fill);
            AddColumns(GetColumns(replacementGrid), new DataGridViewColumn[] { (DataGridViewColumn)findColumn, (DataGridViewColumn)replaceColumn });
            SetRowHeadersVisible(replacementGrid, false);
            SetRowHeight(GetRowTemplate(replacementGrid), 20);
            SetAnchor(replacementGrid, AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);
            SetLocation(replacementGrid, new Point(8, 276));
            SetSize(replacementGrid, new Size(444, 120));
            SetName(replacementGrid, "replacementGrid");
            SetTabIndex(replacementGrid, 1);

            SetAutoSize(control5, true);
            SetAnchor(control5, AnchorStyles.Bottom | AnchorStyles.Left);
            SetLocation(control5, new Point(8, 404));
            SetText(control5, resourceText2);
            object[] options = { firstCheckBox, secondCheckBox };
            object[] optionTexts = { resourceText3, resourceText4 };
            for (int i = 0; i < options.Length; i++)
            {
                SetAutoSize(options[i], true);
                SetAnchor(options[i], AnchorStyles.Bottom | AnchorStyles.Left);
                SetChecked(options[i], true);
                SetCheckState(options[i], CheckState.Checked);
                SetLocation(options[i], new Point(8 + i * 150, 424));
                SetText(options[i], optionTexts[i]);
                SetTabIndex(options[i], 2 + i);
            }
            object[] radios = { optionRadioButton, alternateOption };
            object[] radioTexts = { resourceText5, resourceText6 };
            for (int i = 0; i < radios.Length; i++)
            {
                SetAutoSize(radios[i], true);
                SetAnchor(radios[i], AnchorStyles.Bottom | AnchorStyles.Left);
                SetLocation(radios[i], new Point(8 + i * 150, 448));
                SetText(radios[i], radioTexts[i]);
                SetTabStop(radios[i], true);
                SetTabIndex(radios[i], 4 + i);
            }
            SetRadioChecked(optionRadioButton, true);

            SetAnchor(runButton, AnchorStyles.Bottom | AnchorStyles.Right);
            SetBackgroundImageLayout(runButton, ImageLayout.None);
            SetFlatStyle(runButton, FlatStyle.Standard);
            SetImage(runButton, GetButtonImage());
            SetImageAlign(runButton, ContentAlignment.MiddleLeft);
            SetLocation(runButton, new Point(352, 440));
            SetName(runButton, "runButton");
            SetSize(runButton, new Size(100, 28));
            SetTabIndex(runButton, 6);
            SetText(runButton, resourceText7);
            SetUseVisualStyle(runButton, true);
            AddClickHandler(runButton, new EventHandler(RunButton_Click));

            SetAutoScaleDimensions(this, new SizeF(6F, 13F));
            SetAutoScaleMode(this, AutoScaleMode.Font);
            SetClientSize(this, new Size(460, 476));
            object controls = GetControls(this);
            AddControl(controls, hostPanel);
            AddControl(controls, control4);
            AddControl(controls, replacementGrid);
            AddControl(controls, control5);
            AddControl(controls, firstCheckBox);
            AddControl(controls, secondCheckBox);
            AddControl(controls, optionRadioButton);
            AddControl(controls, alternateOption);
            AddControl(controls, runButton);
            SetKeyPreview(this, true);
            SetControlName(this, "DrawingSheetForm");
            SetShowIcon(this, false);
            SetStartPosition(this, FormStartPosition.CenterScreen);
            SetText(this, resourceText8);
            AddFormClosingHandler(this, new FormClosingEventHandler(DrawingSheetForm_FormClosing));
            AddLoadHandler(this, new EventHandler(DrawingSheetForm_Load));
            EndInit4(replacementGrid);
            ResumeControlLayout(this, false);
            PerformControlLayout(this);
        }

        private void DrawingSheetForm_Load(object sender, EventArgs e)
        {
            // The saved option states are read back first (key resourceText9), then the tool-host panel is built and
            // moved into the host panel: the active drawing, every open document, or a file list.
            CompareValues(GetOptionControls(), resourceText9);
            toolbarForm = new SwToolbarForms.ToolbarForm("123", (Form)FindParentForm(this));
            SetControlParent(((SwToolbarForms.ToolbarForm)toolbarForm).PresentationHost, hostPanel);
        }

        private void DrawingSheetForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            AreEqualValues(GetOptionControls(), resourceText9);
        }

        /// <summary>
        /// The run on one drawing (as NoteExportForm.ProcessDrawing does it): on each sheet the sheet's own notes get the
        /// grid's replacements, template notes (owner type 2, reached while the template is edited) with the second
        /// option, the others with the first; a whole-text match with the radio option, else each occurrence. Each key
        /// is tried on the text as the keys before it left it. A changed drawing is saved; each sheet and each changed
        /// key is written to the exporter.
        /// </summary>
        private string CanHandleMenuItem(ModelDoc2 model, bool single)
        {
            IDrawingDoc drawing = (IDrawingDoc)model;
            bool modified = false;
            foreach (string sheetName in (string[])drawing.GetSheetNames())
            {
                drawing.ActivateSheet(sheetName);
                SetSheetName(slideExporter, model.GetPathName());
                SetSheetTitle(slideExporter, sheetName);
                if (secondOptionChecked)
                {
                    EditDrawingTemplate(drawing);
                }
                View view = (View)drawing.GetFirstView();
                for (Note note = (Note)view.GetFirstNote(); note != null; note = (Note)note.GetNext())
                {
                    bool templateNote = GetAnnotationOwnerType(note.GetAnnotation()) == 2;
                    if (templateNote ? !secondOptionChecked : !firstOptionChecked)
                    {
                        continue;
                    }
                    foreach (KeyValuePair<string, string> pair in replacements)
                    {
                        string text = note.GetText();
                        string linkedText = note.PropertyLinkedText;
                        bool changed = false;
                        if (radioOptionChecked)
                        {
                            if (AreStringsEqual(text, pair.Key))
                            {
                                changed = note.SetText(pair.Value);
                            }
                            if (AreStringsEqual(linkedText, pair.Key))
                            {
                                note.PropertyLinkedText = pair.Value;
                                changed = AreStringsEqual(note.PropertyLinkedText, pair.Value);
                            }
                        }
                        else
                        {
                            if (IndexOfText(text, pair.Key) != -1)
                            {
                                changed = note.SetText((string)ReplaceText(text, pair.Key, pair.Value));
                            }
                            if (IndexOfText(linkedText, pair.Key) != -1)
                            {
                                string newLinkedText = (string)ReplaceText(linkedText, pair.Key, pair.Value);
                                note.PropertyLinkedText = newLinkedText;
                                changed = AreStringsEqual(note.PropertyLinkedText, newLinkedText);
                            }
                        }
                        if (changed)
                        {
                            modified = true;
                            SetSheetFormat(slideExporter, pair.Key);
                        }
                    }
                }
                if (secondOptionChecked)
                {
                    EditSheet3(drawing);
                }
            }
            if (modified)
            {
                SaveModelDoc(model);
            }
            return "";
        }
    }
}
