// PanelLayoutForm's layout and own working members (InitializeComponent, LoadLayout, RefreshState, UpdateSheets, popUpInfo),
// in no file of the first commit: written from the form's fields, the wrappers its layout code calls, its handlers and its
// twin SolidWorksToolbar3.ToolbarForm (same sheet-name chooser, moving link and state keys).
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using SolidWorks.Interop.sldworks;
using SolidWorks.Interop.swconst;

namespace SheetRenaming
{
    internal partial class PanelLayoutForm
    {
        private ToolTip toolTip;

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            toolTip = new ToolTip((System.ComponentModel.IContainer)components);
            headerPanel = new Panel();
            iconPictureBox = new PictureBox();
            componentTextControl = new TextBox();
            anchorControl = new LinkLabel();
            movingControl = new LinkLabel();
            targetControl = new Label();
            allSheetsCheckBox = new CheckBox();
            saveCheckBox = new CheckBox();
            topMostCheckBox = new CheckBox();
            suffixTextBox = new TextBox();
            stateControl5 = new CheckBox();
            licensedCheckBox = new CheckBox();
            closeButton = new Button();
            infoTextBox = new TextBox();
            infoLink = new LinkLabel();
            fullInfoLink = new LinkLabel();
            BeginInit3(iconPictureBox);
            SuspendLayoutControl(headerPanel);
            SuspendLayoutControl(this);
            // Header: drawing icon, the document's name (read only) and its validity in the tool tip.
            ((Control)headerPanel).Dock = DockStyle.Top;
            SetSize(headerPanel, new Size(360, 30));
            SetPictureImage(iconPictureBox, GetDrawingImage());
            SetSizeMode(iconPictureBox, PictureBoxSizeMode.Zoom);
            SetLocation(iconPictureBox, new Point(4, 4));
            SetSize(iconPictureBox, new Size(22, 22));
            SetTabStop(iconPictureBox, false);
            SetLocation(componentTextControl, new Point(30, 5));
            SetSize(componentTextControl, new Size(322, 20));
            SetReadOnly(componentTextControl, true);
            SetAnchor(componentTextControl, AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
            AddControl(GetControls(headerPanel), iconPictureBox);
            AddControl(GetControls(headerPanel), componentTextControl);
            // Sheet-name pattern chosen in the sheet-name dialog, the current sheet's name and the moving link between them.
            SetName(anchorControl, "anchorControl");
            SetText(anchorControl, text01);
            SetAutoSize(anchorControl, true);
            SetLocation(anchorControl, new Point(8, 40));
            AddLinkClickedHandler(anchorControl, new LinkLabelLinkClickedEventHandler(OnSelectSheetLinkClicked));
            AddTextChangedHandler(anchorControl, new EventHandler(OnShowMovingControl));
            SetName(targetControl, "targetControl");
            SetAutoSize(targetControl, true);
            SetLocation(targetControl, new Point(8, 64));
            SetName(movingControl, "movingControl");
            SetAutoSize(movingControl, true);
            SetLinkColor(movingControl, GetMagentaColor());
            SetVisible(movingControl, false);
            AddLinkClickedHandler(movingControl, new LinkLabelLinkClickedEventHandler(OnMoveLinkClicked));
            // Options (their states are kept under stateKey): all sheets, save after renaming, keep on top, suffix.
            CheckBox[] boxes = { (CheckBox)allSheetsCheckBox, (CheckBox)saveCheckBox, (CheckBox)topMostCheckBox, (CheckBox)stateControl5, (CheckBox)licensedCheckBox };
            object[] captions = { text02, text03, text04, text05, text06 };
            for (int i = 0; i < boxes.Length; i++)
            {
                SetName(boxes[i], "stateCheckBox" + i);
                SetText(boxes[i], captions[i]);
                SetAutoSize(boxes[i], true);
                SetLocation(boxes[i], new Point(8 + (i % 2) * 180, 90 + (i / 2) * 22));
            }
            SetCheckState(allSheetsCheckBox, CheckState.Checked);
            SetEnabled(licensedCheckBox, false);
            AddCheckedChangedHandler(topMostCheckBox, new EventHandler((s, e) => SetFormTopMostFlag(this, IsChecked(topMostCheckBox))));
            SetName(suffixTextBox, "suffixTextBox");
            SetLocation(suffixTextBox, new Point(8, 158));
            SetSize(suffixTextBox, new Size(170, 20));
            SetToolTip2(toolTip, suffixTextBox, text07);
            SetName(infoLink, "infoLink");
            SetText(infoLink, text08);
            SetAutoSize(infoLink, true);
            SetLocation(infoLink, new Point(190, 160));
            AddLinkClickedHandler(infoLink, new LinkLabelLinkClickedEventHandler(OnInfoLinkClicked));
            SetName(fullInfoLink, "fullInfoLink");
            SetText(fullInfoLink, text09);
            SetAutoSize(fullInfoLink, true);
            SetLocation(fullInfoLink, new Point(260, 160));
            AddLinkClickedHandler(fullInfoLink, new LinkLabelLinkClickedEventHandler(OnFullInfoLinkClicked));
            // Info / result box.
            SetName(infoTextBox, "infoTextBox");
            SetMultiline(infoTextBox, true);
            SetReadOnly(infoTextBox, true);
            SetHideSelection(infoTextBox, false);
            SetBorderStyle(infoTextBox, BorderStyle.FixedSingle);
            ((TextBox)infoTextBox).ScrollBars = ScrollBars.Vertical;
            SetLocation(infoTextBox, new Point(8, 186));
            SetSize(infoTextBox, new Size(344, 120));
            SetAnchor(infoTextBox, AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);
            SetName(closeButton, "closeButton");
            SetText(closeButton, text10);
            SetImage(closeButton, GetIconResource());
            SetImageAlign(closeButton, ContentAlignment.MiddleLeft);
            SetTextImageRelation(closeButton, TextImageRelation.ImageBeforeText);
            SetUseVisualStyleBackColor(closeButton, true);
            SetLocation(closeButton, new Point(272, 312));
            SetSize(closeButton, new Size(80, 24));
            SetAnchor(closeButton, AnchorStyles.Bottom | AnchorStyles.Right);
            AddClickHandler(closeButton, new EventHandler((s, e) => CloseForm(this)));
            foreach (object control in new[] { infoTextBox, closeButton, suffixTextBox, infoLink, fullInfoLink, allSheetsCheckBox, saveCheckBox, topMostCheckBox, stateControl5, licensedCheckBox, movingControl, targetControl, anchorControl, headerPanel })
            {
                AddControl(GetControls(this), control);
            }
            SetAutoScaleDimensions(this, new SizeF(6F, 13F));
            SetAutoScaleMode(this, AutoScaleMode.Font);
            SetClientSize(this, new Size(360, 342));
            SetMaximizeBox(this, false);
            SetMinimizeBox(this, false);
            SetShowIcon(this, false);
            SetFormName(this, "PanelLayoutForm");
            SetText(this, text11);
            AddLoadHandler(this, new EventHandler(OnFormLoad));
            AddFormClosingHandler(this, new FormClosingEventHandler(OnFormClosing));
            Shown += OnPanelLoad;
            EndInit3(iconPictureBox);
            ResumeLayoutControl(headerPanel, false);
            ResumeLayoutControl(this, false);
            PerformLayout2(this);
        }

        /// <summary>The drawing this panel works on, or null when the document is none or not a drawing.</summary>
        private DrawingDoc Drawing
        {
            get { return modelDoc != null && GetDocumentType(modelDoc) == (int)swDocumentTypes_e.swDocDRAWING ? modelDoc as DrawingDoc : null; }
        }

        /// <summary>The panel's own parts on show: the moving link hidden until a pattern is chosen, the info box empty.</summary>
        private void LoadLayout()
        {
            SetVisible(movingControl, false);
            if (isActive)
            {
                RefreshState();
            }
        }

        /// <summary>Shows the document's name (its validity as a name in the tool tip) and the current sheet; the sheet links
        /// work only on a drawing, the info links on any document.</summary>
        private void RefreshState()
        {
            SetText(componentTextControl, modelDoc == null ? "" : System.IO.Path.GetFileNameWithoutExtension(((IModelDoc2)modelDoc).GetPathName()));
            SetEnabled(anchorControl, Drawing != null);
            SetEnabled(infoLink, modelDoc != null);
            SetEnabled(fullInfoLink, modelDoc != null);
            SetText(targetControl, Drawing == null ? "" : ((Sheet)Drawing.GetCurrentSheet()).GetName());
            SetToolTip2(toolTip, componentTextControl, ComponentStatusText);
        }

        /// <summary>Renames the drawing's sheets (every sheet, or with the first option off only the current one) to the name the
        /// pattern shown on the pattern link composes (suffix from the suffix box), lists "old -> new" in the info box, saves with the second option
        /// and offers the current sheet's new name on the moving link.</summary>
        private void UpdateSheets()
        {
            DrawingDoc drawing = Drawing;
            if (drawing == null || sheetExporter == null)
            {
                SetText(infoTextBox, text12);
                return;
            }
            ((SolidWorksSheetDialog.SheetNameForm)sheetExporter).SetSheetName((string)GetText(anchorControl));
            string current = ((Sheet)drawing.GetCurrentSheet()).GetName();
            string currentNew = current;
            names = new List<string>();
            string[] sheetNames = (string[])drawing.GetSheetNames();
            for (int index = 0; index < sheetNames.Length; index++)
            {
                if (!IsChecked(allSheetsCheckBox) && !AreEqual(sheetNames[index], current))
                {
                    continue;
                }
                drawing.ActivateSheet(sheetNames[index]);
                Sheet sheet = (Sheet)drawing.GetCurrentSheet();
                ((SolidWorksSheetDialog.SheetNameForm)sheetExporter).SheetIndex = index;
                string newName = (string)ExportSheet(sheetExporter, modelDoc, sheet, GetText(suffixTextBox));
                if (GetLength(newName) > 0 && NotEqual(newName, sheetNames[index]) && sheet.SetName(newName))
                {
                    names.Add((string)ConcatThree(sheetNames[index], " -> ", newName));
                    if (AreEqual(sheetNames[index], current))
                    {
                        currentNew = newName;
                    }
                }
            }
            drawing.ActivateSheet(currentNew);
            if (IsChecked(saveCheckBox))
            {
                SaveModel(modelDoc);
            }
            SetText(infoTextBox, string.Join((string)GetNewLine(), names.ToArray()));
            SetText(movingControl, currentNew);
        }

        /// <summary>Shows the document's facts in the info box: its path and type, the selection count and the current sheet;
        /// the full form lists every sheet (with the name the chosen pattern would give it).</summary>
        private void popUpInfo(bool full)
        {
            if (modelDoc == null)
            {
                SetText(infoTextBox, text13);
                return;
            }
            IModelDoc2 doc = (IModelDoc2)modelDoc;
            List<string> lines = new List<string>();
            lines.Add(doc.GetPathName());
            lines.Add((string)ConcatThree(text14, " ", GetDocumentType(doc).ToString()));
            lines.Add((string)ConcatThree(text15, " ", GetSelectedCount(doc.SelectionManager).ToString()));
            DrawingDoc drawing = Drawing;
            if (drawing != null)
            {
                string current = ((Sheet)drawing.GetCurrentSheet()).GetName();
                string[] sheetNames = full ? (string[])drawing.GetSheetNames() : new[] { current };
                foreach (string name in sheetNames)
                {
                    string line = name;
                    if (full && sheetExporter != null)
                    {
                        drawing.ActivateSheet(name);
                        line = (string)ConcatThree(name, " -> ", ExportSheet(sheetExporter, modelDoc, drawing.GetCurrentSheet(), GetText(suffixTextBox)));
                    }
                    lines.Add(line);
                }
                drawing.ActivateSheet(current);
            }
            SetText(infoTextBox, string.Join((string)GetNewLine(), lines.ToArray()));
            SetVisible(infoTextBox, true);
        }
    }
}
