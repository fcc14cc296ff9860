using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using SolidWorks.Interop.sldworks;
using View = SolidWorks.Interop.sldworks.View;

namespace DrawingLayerExport
{
	internal partial class LayerExportForm
	{
		/// <summary>
		/// The layout (its designer code is in no file), written from the fields and handlers the form uses: the colour
		/// choice (fixed / from the colour grid, whose link opens it), the five option boxes, the run button for the
		/// active drawing, the message label, and the shared toolbar panel (a file list, optionMode 3) with its run button.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.fixedColorRadioButton = new RadioButton();
			this.colorRadioButton = new RadioButton();
			this.colorOptionsControl = new Panel();
			this.linkLabel1 = new LinkLabel();
			this.busyCheckBox = new CheckBox();
			this.changedCheckBox = new CheckBox();
			this.completedCheckBox = new CheckBox();
			this.previewCheckBox = new CheckBox();
			this.extraOptionControl = new CheckBox();
			this.actionButton = new Button();
			this.exportButton = new Button();
			this.messageLabel = new Label();
			FlowLayoutPanel options = new FlowLayoutPanel();
			Panel host = new Panel();
			SuspendFormLayout(this);

			SetName(this.fixedColorRadioButton, "fixedColorRadioButton");
			SetText(this.fixedColorRadioButton, this.captionText1);
			SetAutoSize(this.fixedColorRadioButton, true);
			SetRadioChecked(this.fixedColorRadioButton, true);
			SetName(this.colorRadioButton, "colorRadioButton");
			SetText(this.colorRadioButton, this.captionText2);
			SetAutoSize(this.colorRadioButton, true);
			AddCheckedChangedHandler(this.colorRadioButton, new System.EventHandler(this.ColorRadioButton_CheckedChanged));
			SetName(this.linkLabel1, "colorGridLink");
			SetText(this.linkLabel1, this.captionText3);
			SetAutoSize(this.linkLabel1, true);
			AddLinkClickedHandler(this.linkLabel1, new LinkLabelLinkClickedEventHandler(this.ColorGridLink_LinkClicked));
			SetName(this.colorOptionsControl, "colorOptions");
			SetSize(this.colorOptionsControl, new Size(160, 24));
			SetControlEnabled(this.colorOptionsControl, false);
			AddControl(GetControls(this.colorOptionsControl), this.linkLabel1);

			object[] boxes = { this.busyCheckBox, this.changedCheckBox, this.completedCheckBox, this.previewCheckBox, this.extraOptionControl };
			object[] texts = { this.captionText4, this.captionText5, this.captionText6, this.captionText7, this.captionText8 };
			string[] names = { "busyCheckBox", "changedCheckBox", "completedCheckBox", "previewCheckBox", "extraOptionCheckBox" };
			for (int i = 0; i < boxes.Length; i++)
			{
				SetName(boxes[i], names[i]);
				SetText(boxes[i], texts[i]);
				SetAutoSize(boxes[i], true);
			}
			SetChecked(this.completedCheckBox, true);
			SetChecked(this.previewCheckBox, true);

			SetName(this.actionButton, "runButton");
			SetText(this.actionButton, this.captionText9);
			SetAutoSize(this.actionButton, true);
			AddClickHandler(this.actionButton, new System.EventHandler(this.RunButton_Click));
			SetName(this.exportButton, "exportButton");
			SetText(this.exportButton, this.captionText10);
			SetAutoSize(this.exportButton, true);
			SetName(this.messageLabel, "messageLabel");
			SetText(this.messageLabel, this.captionText11);
			SetAutoSize(this.messageLabel, true);
			SetForeColor(this.messageLabel, GetBlueColor());

			foreach (object control in new object[] { this.fixedColorRadioButton, this.colorRadioButton, this.colorOptionsControl, this.busyCheckBox,
				this.changedCheckBox, this.completedCheckBox, this.previewCheckBox, this.extraOptionControl, this.actionButton, this.exportButton, this.messageLabel })
			{
				AddControl(GetControls(options), control);
			}
			SetDock(options, DockStyle.Top);
			options.AutoSize = true;

			// The shared toolbar panel lists the drawings the export button runs over.
			this.toolbar = new SwToolbarForms.ToolbarForm(this.optionMode.ToString(), this);
			SetParentControl(((SwToolbarForms.ToolbarForm)this.toolbar).PresentationHost, host);
			SetControlVisible(((SwToolbarForms.ToolbarForm)this.toolbar).RightPanel, true);
			SetDock(host, DockStyle.Fill);

			SetAutoScaleDimensions(this, new SizeF(6f, 12f));
			SetAutoScaleMode(this, AutoScaleMode.Font);
			SetClientSize(this, new Size(640, 480));
			AddControl(GetFormControls(this), host);
			AddControl(GetFormControls(this), options);
			SetKeyPreview(this, true);
			SetControlName(this, "LayerExportForm");
			SetText(this, this.captionText12);
			SetStartPosition(this, FormStartPosition.CenterScreen);
			AddFormClosingHandler(this, new FormClosingEventHandler(this.LayerExportForm_FormClosing));
			AddLoadHandler(this, new System.EventHandler(this.LayerExportForm_Load));
			ResumeFormLayout(this, false);
			PerformControlLayout(this);
		}

		/// <summary>
		/// The per-drawing run (in no file; written from its callers: the run button gives it the active drawing, the
		/// toolbar panel each listed one): one layer per visible leaf component of every view on every sheet, coloured
		/// by the colorizer; then the drawing is rebuilt (completed box) and saved (preview box), the two the run
		/// button forces on for a drawing the panel does not save. Returns "" when done, else the message.
		/// </summary>
		private string ProcessDrawing(ModelDoc2 model, bool single)
		{
			if (model == null || GetObjectCount(model) != 3)
			{
				return (string)this.messageText1;
			}
			DrawingDoc drawing = (DrawingDoc)model;
			List<string> createdLayers = new List<string>();
			this.processedCount = 0;
			string active = ((Sheet)drawing.GetCurrentSheet()).GetName();
			foreach (string sheetName in (string[])drawing.GetSheetNames())
			{
				drawing.ActivateSheet(sheetName);
				// The first view is the sheet itself; the model views follow it.
				for (View view = (View)((View)drawing.GetFirstView()).GetNextView(); view != null; view = (View)view.GetNextView())
				{
					DrawingComponent root = view.RootDrawingComponent;
					if (root != null)
					{
						this.AssignLayers(drawing, root, ref createdLayers);
					}
				}
			}
			drawing.ActivateSheet(active);
			if (this.colorizer.isCompleted)
			{
				RebuildModel(model);
			}
			if (this.colorizer.showPreview)
			{
				SaveModel(model);
			}
			return "";
		}

		/// <summary>The action the toolbar panel runs on each listed drawing (it opens, saves and closes them).</summary>
		private string IsMenuItemAvailable(ModelDoc2 model, bool single)
		{
			return this.ProcessDrawing(model, single);
		}
	}
}
