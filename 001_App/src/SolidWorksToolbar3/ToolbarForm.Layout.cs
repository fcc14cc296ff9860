// The sheet-renaming panel's layout and own working members (InitializeLayout, RefreshView, LoadView, UpdateList,
// ApplySheetSelection, RunProcess), in no file of the first commit: written from the form's fields, the wrappers its
// code calls, its handlers and its twin SheetRenaming.PanelLayoutForm (same sheet-name chooser and moving link).
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using SolidWorks.Interop.sldworks;
using SolidWorksSheetDialog;

namespace SolidWorksToolbar3
{
    partial class ToolbarForm
    {
        private ToolTip toolTip;
        private LinkLabel runLink;
        private LinkLabel runAllLink;

        private void InitializeLayout(Form form)
        {
            components = new System.ComponentModel.Container();
            toolTip = new ToolTip(components);
            headerPanel = new Panel(); sheetPanel = new Panel(); detailsPanel = new Panel(); bottomPanel = new Panel(); searchPanel = new Panel();
            sheetPicture = new PictureBox(); searchPicture = new PictureBox();
            sheetLink = new LinkLabel(); movingLink = new LinkLabel(); targetLabel = new Label();
            runLink = new LinkLabel(); runAllLink = new LinkLabel();
            flagCheckBox = new CheckBox(); optionCheckBox = new CheckBox();
            filterTextBox = new TextBox(); logTextBox = new TextBox(); inputTextBox = new TextBox(); statusLabel = new Label();
            BeginInitControl(sheetPicture);
            SuspendFormLayout(form);
            // Header: the document's name.
            headerPanel.Dock = DockStyle.Top; SetSize(headerPanel, new Size(360, 28)); SetName(headerPanel, "headerPanel");
            SetName(statusLabel, "statusLabel"); SetAutoSize(statusLabel, true); SetLocation(statusLabel, new Point(30, 7));
            SetPictureImage(sheetPicture, GetDrawingIcon()); SetPictureSizeMode(sheetPicture, PictureBoxSizeMode.Zoom);
            SetLocation(sheetPicture, new Point(4, 3)); SetSize(sheetPicture, new Size(22, 22)); SetPictureTabStop(sheetPicture, false);
            AddControlToCollection(GetControlCollection(headerPanel), sheetPicture);
            AddControlToCollection(GetControlCollection(headerPanel), statusLabel);
            // Sheet-name pattern link, the current sheet's name and the moving link between them.
            SetName(sheetLink, "sheetLink"); SetControlText(sheetLink, resourceText1); SetAutoSize(sheetLink, true); SetLocation(sheetLink, new Point(8, 36));
            AddLinkClickedHandler(sheetLink, new LinkLabelLinkClickedEventHandler(sheetLink_LinkClicked));
            AddTextChangedHandler(sheetLink, new EventHandler(sheetLink_TextChanged));
            SetName(targetLabel, "targetLabel"); SetAutoSize(targetLabel, true); SetLocation(targetLabel, new Point(8, 60));
            SetName(movingLink, "movingLink"); SetAutoSize(movingLink, true); SetLinkColor(movingLink, GetMagentaColor()); SetControlVisible(movingLink, false);
            AddLinkClickedHandler(movingLink, new LinkLabelLinkClickedEventHandler(movingLink_LinkClicked));
            // Options: all sheets (optionCheckBox), save after the run (flagCheckBox), the name suffix (filterTextBox).
            SetName(optionCheckBox, "optionCheckBox"); SetControlText(optionCheckBox, resourceText2); SetAutoSize(optionCheckBox, true);
            SetLocation(optionCheckBox, new Point(8, 84)); SetCheckState(optionCheckBox, CheckState.Checked);
            AddCheckedChangedHandler(optionCheckBox, new EventHandler(optionCheckBox_CheckedChanged));
            SetName(flagCheckBox, "flagCheckBox"); SetControlText(flagCheckBox, resourceText3); SetAutoSize(flagCheckBox, true); SetLocation(flagCheckBox, new Point(190, 84));
            SetName(filterTextBox, "filterTextBox"); SetLocation(filterTextBox, new Point(8, 108)); SetSize(filterTextBox, new Size(170, 20));
            SetToolTip2(toolTip, filterTextBox, resourceText4);
            // Run links.
            SetName(runLink, "runLink"); SetControlText(runLink, resourceText5); SetAutoSize(runLink, true); SetLocation(runLink, new Point(190, 110));
            AddLinkClickedHandler(runLink, new LinkLabelLinkClickedEventHandler(runLink_LinkClicked));
            SetName(runAllLink, "runAllLink"); SetControlText(runAllLink, resourceText6); SetAutoSize(runAllLink, true); SetLocation(runAllLink, new Point(270, 110));
            AddLinkClickedHandler(runAllLink, new LinkLabelLinkClickedEventHandler(runAllLink_LinkClicked));
            // The sheets a run works on, and the log pane.
            SetName(inputTextBox, "inputTextBox"); SetMultiline(inputTextBox, true); ((TextBox)inputTextBox).ReadOnly = true;
            SetLocation(inputTextBox, new Point(8, 134)); SetSize(inputTextBox, new Size(344, 60));
            SetName(logTextBox, "logTextBox"); SetMultiline(logTextBox, true); SetHideSelection(logTextBox, false); SetBorderStyle(logTextBox, BorderStyle.FixedSingle);
            ((TextBox)logTextBox).ScrollBars = ScrollBars.Vertical; SetLocation(logTextBox, new Point(8, 200)); SetSize(logTextBox, new Size(344, 110));
            SetAnchor(logTextBox, AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);
            SetName(detailsPanel, "detailsPanel"); SetName(bottomPanel, "bottomPanel"); SetName(searchPanel, "searchPanel"); SetName(sheetPanel, "sheetPanel");
            SetName(searchPicture, "searchPicture"); SetName(sheetPicture, "sheetPicture");
            foreach (object control in new object[] { logTextBox, inputTextBox, runAllLink, runLink, filterTextBox, flagCheckBox, optionCheckBox, movingLink, targetLabel, sheetLink, headerPanel })
            {
                AddControlToCollection(GetFormControls(form), control);
            }
            SetAutoScaleDimensions(form, new SizeF(6F, 13F));
            SetAutoScaleMode(form, AutoScaleMode.Font);
            SetFormClientSize(form, new Size(360, 318));
            SetMaximizeBox(form, false);
            SetMinimizeBox(form, false);
            SetShowIcon(form, false);
            SetControlName(form, "ToolbarForm");
            SetControlText(form, resourceText7);
            AddFormLoadHandler(form, new EventHandler(ToolbarForm_Load));
            AddFormClosingHandler(form, new FormClosingEventHandler(ToolbarForm_FormClosing));
            EndInitControl(sheetPicture);
            ResumeFormLayout(form, false);
            PerformControlLayout(form);
        }

        /// <summary>The drawing this panel works on, or null when the document is none or not a drawing.</summary>
        private DrawingDoc Drawing
        {
            get { return modelDoc != null && GetModelDocType(modelDoc) == 3 ? modelDoc as DrawingDoc : null; }
        }

        /// <summary>The panel's starting state: no sheets listed, the moving link hidden.</summary>
        private void RefreshView()
        {
            itemList = new List<string>();
            SetControlVisible(movingLink, false);
        }

        /// <summary>Shows the document's name and current sheet and lists the sheets a run works on.</summary>
        private void LoadView()
        {
            SetControlText(statusLabel, modelDoc == null ? "" : System.IO.Path.GetFileName(((IModelDoc2)modelDoc).GetPathName()));
            SetControlText(targetLabel, Drawing == null ? "" : ((Sheet)Drawing.GetCurrentSheet()).GetName());
            UpdateList();
        }

        /// <summary>The sheets a run works on: every sheet with the all-sheets option, else the current one.</summary>
        private void UpdateList()
        {
            itemList = new List<string>();
            DrawingDoc drawing = Drawing;
            if (drawing != null)
            {
                if (optionEnabled)
                    itemList.AddRange((string[])drawing.GetSheetNames());
                else
                    itemList.Add(((Sheet)drawing.GetCurrentSheet()).GetName());
            }
            SetControlText(inputTextBox, string.Join((string)GetNewLine(), itemList.ToArray()));
        }

        /// <summary>Takes the pattern chosen in the sheet-name dialog (shown on sheetLink) into the composer.</summary>
        private void ApplySheetSelection()
        {
            sheetNameForm.SetSheetName((string)GetControlText(sheetLink));
            UpdateList();
        }

        /// <summary>Renames the listed sheets (all: every sheet of the drawing) to the name the chosen pattern composes (the
        /// suffix from filterTextBox), logs "old -> new" for each, saves with flagCheckBox and offers the current sheet's
        /// new name on the moving link. Without a drawing or a chosen pattern the log says so (inferred).</summary>
        private void RunProcess(bool all)
        {
            DrawingDoc drawing = Drawing;
            if (drawing == null || sheetNameForm == null)
            {
                AppendLog(drawing == null ? resourceText8 : resourceText9);
                return;
            }
            string current = ((Sheet)drawing.GetCurrentSheet()).GetName(), currentNew = current;
            string[] names = (string[])drawing.GetSheetNames();
            for (int index = 0; index < names.Length; index++)
            {
                if (!all && !itemList.Contains(names[index]))
                    continue;
                drawing.ActivateSheet(names[index]);
                Sheet sheet = (Sheet)drawing.GetCurrentSheet();
                sheetNameForm.SheetIndex = index;
                string newName = (string)ProcessSheet(sheetNameForm, modelDoc, sheet, GetControlText(filterTextBox));
                if (GetStringLength(newName) > 0 && TextNotEquals(newName, names[index]) && sheet.SetName(newName))
                {
                    AppendLog((string)ConcatThree(names[index], " -> ", newName));
                    if (TextEquals(names[index], current))
                        currentNew = newName;
                }
            }
            drawing.ActivateSheet(currentNew);
            if (IsCheckBoxChecked(flagCheckBox))
                SaveModel(modelDoc);
            SetControlText(movingLink, currentNew);
            LoadView();
        }
    }
}
