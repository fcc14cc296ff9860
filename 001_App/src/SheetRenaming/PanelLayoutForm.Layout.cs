// PanelLayoutForm's layout and own working members (InitializeComponent, LoadLayout, RefreshState, UpdateSheets, popUpInfo),
// in no file of the first commit: written from the form's fields, the wrappers its layout code calls, its handlers and its
// twin SolidWorksToolbar3.ToolbarForm (same sheet-name chooser, moving link and state keys).
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using SolidWorks.Interop.sldworks;

namespace SheetRenaming
{
    internal partial class PanelLayoutForm
    {
        private ToolTip toolTip;

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            toolTip = new ToolTip((System.ComponentModel.IContainer)components);
            control1 = new Panel();
            control2 = new PictureBox();
            componentTextControl = new TextBox();
            anchorControl = new LinkLabel();
            movingControl = new LinkLabel();
            targetControl = new Label();
            stateControl1 = new CheckBox();
            stateControl2 = new CheckBox();
            stateControl3 = new CheckBox();
            stateControl4 = new TextBox();
            stateControl5 = new CheckBox();
            licensedCheckBox = new CheckBox();
            control3 = new Button();
            control4 = new TextBox();
            control5 = new LinkLabel();
            control6 = new LinkLabel();
            BeginInit3(control2);
            SuspendLayoutControl(control1);
            SuspendLayoutControl(this);
            // Header: drawing icon, the document's name (read only) and its validity in the tool tip.
            ((Control)control1).Dock = DockStyle.Top;
            SetSize(control1, new Size(360, 30));
            SetPictureImage(control2, GetDrawingImage());
            SetSizeMode(control2, PictureBoxSizeMode.Zoom);
            SetLocation(control2, new Point(4, 4));
            SetSize(control2, new Size(22, 22));
            SetTabStop(control2, false);
            SetLocation(componentTextControl, new Point(30, 5));
            SetSize(componentTextControl, new Size(322, 20));
            SetReadOnly(componentTextControl, true);
            SetAnchor(componentTextControl, AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
            AddControl(GetControls(control1), control2);
            AddControl(GetControls(control1), componentTextControl);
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
            CheckBox[] boxes = { (CheckBox)stateControl1, (CheckBox)stateControl2, (CheckBox)stateControl3, (CheckBox)stateControl5, (CheckBox)licensedCheckBox };
            object[] captions = { text02, text03, text04, text05, text06 };
            for (int i = 0; i < boxes.Length; i++)
            {
                SetName(boxes[i], "stateCheckBox" + i);
                SetText(boxes[i], captions[i]);
                SetAutoSize(boxes[i], true);
                SetLocation(boxes[i], new Point(8 + (i % 2) * 180, 90 + (i / 2) * 22));
            }
            SetCheckState(stateControl1, CheckState.Checked);
            SetEnabled(licensedCheckBox, false);
            AddCheckedChangedHandler(stateControl3, new EventHandler((s, e) => SetFormTopMostFlag(this, IsChecked(stateControl3))));
            SetName(stateControl4, "suffixTextBox");
            SetLocation(stateControl4, new Point(8, 158));
            SetSize(stateControl4, new Size(170, 20));
            SetToolTip2(toolTip, stateControl4, text07);
            SetName(control5, "infoLink");
            SetText(control5, text08);
            SetAutoSize(control5, true);
            SetLocation(control5, new Point(190, 160));
            AddLinkClickedHandler(control5, new LinkLabelLinkClickedEventHandler(OnInfoLinkClicked));
            SetName(control6, "fullInfoLink");
            SetText(control6, text09);
            SetAutoSize(control6, true);
            SetLocation(control6, new Point(260, 160));
            AddLinkClickedHandler(control6, new LinkLabelLinkClickedEventHandler(OnFullInfoLinkClicked));
            // Info / result box.
            SetName(control4, "infoTextBox");
            SetMultiline(control4, true);
            SetReadOnly(control4, true);
            SetHideSelection(control4, false);
            SetBorderStyle(control4, BorderStyle.FixedSingle);
            ((TextBox)control4).ScrollBars = ScrollBars.Vertical;
            SetLocation(control4, new Point(8, 186));
            SetSize(control4, new Size(344, 120));
            SetAnchor(control4, AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);
            SetName(control3, "closeButton");
            SetText(control3, text10);
            SetImage(control3, GetIconResource());
            SetImageAlign(control3, ContentAlignment.MiddleLeft);
            SetTextImageRelation(control3, TextImageRelation.ImageBeforeText);
            SetUseVisualStyleBackColor(control3, true);
            SetLocation(control3, new Point(272, 312));
            SetSize(control3, new Size(80, 24));
            SetAnchor(control3, AnchorStyles.Bottom | AnchorStyles.Right);
            AddClickHandler(control3, new EventHandler((s, e) => CloseForm(this)));
            foreach (object control in new[] { control4, control3, stateControl4, control5, control6, stateControl1, stateControl2, stateControl3, stateControl5, licensedCheckBox, movingControl, targetControl, anchorControl, control1 })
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
            EndInit3(control2);
            ResumeLayoutControl(control1, false);
            ResumeLayoutControl(this, false);
            PerformLayout2(this);
        }

        /// <summary>The drawing this panel works on, or null when the document is none or not a drawing.</summary>
        private DrawingDoc Drawing
        {
            get { return modelDoc != null && GetDocumentType(modelDoc) == 3 ? modelDoc as DrawingDoc : null; }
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
            SetEnabled(control5, modelDoc != null);
            SetEnabled(control6, modelDoc != null);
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
                SetText(control4, text12);
                return;
            }
            ((SolidWorksSheetDialog.SheetNameForm)sheetExporter).SetSheetName((string)GetText(anchorControl));
            string current = ((Sheet)drawing.GetCurrentSheet()).GetName();
            string currentNew = current;
            names = new List<string>();
            string[] sheetNames = (string[])drawing.GetSheetNames();
            for (int index = 0; index < sheetNames.Length; index++)
            {
                if (!IsChecked(stateControl1) && !AreEqual(sheetNames[index], current))
                {
                    continue;
                }
                drawing.ActivateSheet(sheetNames[index]);
                Sheet sheet = (Sheet)drawing.GetCurrentSheet();
                ((SolidWorksSheetDialog.SheetNameForm)sheetExporter).SheetIndex = index;
                string newName = (string)ExportSheet(sheetExporter, modelDoc, sheet, GetText(stateControl4));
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
            if (IsChecked(stateControl2))
            {
                SaveModel(modelDoc);
            }
            SetText(control4, string.Join((string)GetNewLine(), names.ToArray()));
            SetText(movingControl, currentNew);
        }

        /// <summary>Shows the document's facts in the info box: its path and type, the selection count and the current sheet;
        /// the full form lists every sheet (with the name the chosen pattern would give it).</summary>
        private void popUpInfo(bool full)
        {
            if (modelDoc == null)
            {
                SetText(control4, text13);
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
                        line = (string)ConcatThree(name, " -> ", ExportSheet(sheetExporter, modelDoc, drawing.GetCurrentSheet(), GetText(stateControl4)));
                    }
                    lines.Add(line);
                }
                drawing.ActivateSheet(current);
            }
            SetText(control4, string.Join((string)GetNewLine(), lines.ToArray()));
            SetVisible(control4, true);
        }
    }
}
