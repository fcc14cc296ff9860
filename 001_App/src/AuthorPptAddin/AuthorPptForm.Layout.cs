namespace AuthorPptAddin
{
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Windows.Forms;
    using AuthorPanelTools;
    using SolidWorks.Interop.sldworks;

    // The layout, the Load step and the per-drawing pass of AuthorPptForm: in no file, written from the form's fields,
    // its handlers and helpers, and from the same tool's other version (DrawingLayerExport.LayerExportForm).
    internal partial class AuthorPptForm
    {
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            panelControl1 = new GroupBox { Text = (string)resourceText1, Location = new Point(8, 8), Size = new Size(300, 110) };
            randomColorsRadio = new RadioButton { Name = "randomColorsRadio", Text = (string)resourceText2, Location = new Point(10, 20), AutoSize = true, Checked = true };
            customColorsRadio = new RadioButton { Name = "customColorsRadio", Text = (string)resourceText3, Location = new Point(10, 44), AutoSize = true };
            customColorsPanel = new Panel { Location = new Point(28, 66), Size = new Size(260, 36), Enabled = false };
            LinkLabel helpLink = new LinkLabel { Text = (string)resourceText4, Location = new Point(0, 8), AutoSize = true };
            customColorsPanel.Controls.Add(helpLink);
            panelControl1.Controls.AddRange(new Control[] { randomColorsRadio, customColorsRadio, customColorsPanel });
            panelControl2 = new GroupBox { Text = (string)resourceText5, Location = new Point(8, 122), Size = new Size(300, 150) };
            lockColorsCheckBox = new CheckBox { Name = "lockColorsCheckBox", Text = (string)resourceText6, Location = new Point(10, 20), AutoSize = true };
            keepExistingCheckBox = new CheckBox { Name = "keepExistingCheckBox", Text = (string)resourceText7, Location = new Point(10, 44), AutoSize = true };
            markChangesCheckBox = new CheckBox { Name = "markChangesCheckBox", Text = (string)resourceText8, Location = new Point(10, 68), AutoSize = true };
            applyChangesCheckBox = new CheckBox { Name = "applyChangesCheckBox", Text = (string)resourceText9, Location = new Point(10, 92), AutoSize = true, Checked = true };
            extraOptionControl = new CheckBox { Name = "extraOptionControl", Text = (string)resourceText10, Location = new Point(10, 116), AutoSize = true };
            panelControl2.Controls.AddRange(new Control[] { lockColorsCheckBox, keepExistingCheckBox, markChangesCheckBox, applyChangesCheckBox, extraOptionControl });
            runButton = new Button { Name = "runButton", Text = (string)resourceText11, Location = new Point(8, 280), Size = new Size(96, 28), UseVisualStyleBackColor = true };
            removeLayersButton = new Button { Name = "removeLayersButton", Text = (string)resourceText12, Location = new Point(110, 280), Size = new Size(96, 28), UseVisualStyleBackColor = true };
            Button checkButton = new Button { Name = "checkButton", Text = (string)resourceText13, Location = new Point(212, 280), Size = new Size(96, 28), UseVisualStyleBackColor = true };
            statusLabel = new Label { Name = "statusLabel", Text = (string)resourceText14, Location = new Point(8, 314), AutoSize = true };
            panelControl3 = new GroupBox { Text = (string)resourceText15, Location = new Point(316, 8), Size = new Size(320, 330), Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right };
            customColorsRadio.CheckedChanged += CustomColorsRadio_CheckedChanged;
            helpLink.LinkClicked += HelpLink_LinkClicked;
            runButton.Click += ActionButton_Click;
            removeLayersButton.Click += ActionButton_Click;
            checkButton.Click += CheckButton_Click;
            Controls.AddRange(new Control[] { panelControl1, panelControl2, runButton, removeLayersButton, checkButton, statusLabel, panelControl3 });
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(644, 346);
            Name = "AuthorPptForm";
            Text = (string)resourceText16;
            StartPosition = FormStartPosition.CenterScreen;
            FormClosing += AuthorPptForm_FormClosing;
            Load += AuthorPptForm_Load;
        }

        /// <summary>Creates the progress panel (mode modeIndex) and shows it inside the form.</summary>
        private void AuthorPptForm_Load(object sender, EventArgs e)
        {
            progressDialog = new ProgressDialog(modeIndex.ToString(), (Form)GetFindForm(this));
            SetControlParent(progressDialog.HostPanel, panelControl3);
            progressDialog.HostPanel.Dock = DockStyle.Fill;
        }

        /// <summary>The action the progress panel runs on each listed drawing: the layer pass below.</summary>
        private string ProcessDrawing(ModelDoc2 model, bool single)
        {
            return ValidateDrawing(model, single);
        }

        /// <summary>
        /// The layer pass on one drawing (the check button runs it on the active one): every visible leaf component of
        /// every view on every sheet goes on its layer (or, in remove mode, on none); then the drawing is rebuilt
        /// (applyChanges) and saved (hasChanges). The exporter row names the drawing and the count of assignments.
        /// Returns "" when done, else the message for a document that is not a drawing.
        /// </summary>
        private string ValidateDrawing(ModelDoc2 model, bool single)
        {
            if (model == null || GetLayerCount(model) != 3)
            {
                return (string)resourceText1;
            }
            DrawingDoc drawing = (DrawingDoc)model;
            List<string> createdLayers = new List<string>();
            layerCount = 0;
            string active = ((Sheet)drawing.GetCurrentSheet()).GetName();
            foreach (string sheetName in (string[])drawing.GetSheetNames())
            {
                drawing.ActivateSheet(sheetName);
                // The first view is the sheet itself; the model views follow it.
                for (SolidWorks.Interop.sldworks.View view = (SolidWorks.Interop.sldworks.View)((SolidWorks.Interop.sldworks.View)drawing.GetFirstView()).GetNextView(); view != null; view = (SolidWorks.Interop.sldworks.View)view.GetNextView())
                {
                    DrawingComponent root = view.RootDrawingComponent;
                    if (root != null)
                    {
                        AssignComponentLayers(drawing, root, ref createdLayers);
                    }
                }
            }
            drawing.ActivateSheet(active);
            if (slideExporter != null)
            {
                SetDocumentTitle(slideExporter, model.GetPathName());
                SetDocumentIndex(slideExporter, layerCount);
            }
            if (palette.applyChanges)
            {
                EditRebuildModel(model);
            }
            if (palette.hasChanges)
            {
                SaveDocument(model);
            }
            return "";
        }
    }
}
