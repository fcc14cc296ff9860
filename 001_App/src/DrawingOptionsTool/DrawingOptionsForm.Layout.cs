using System;
using System.Drawing;
using System.Windows.Forms;

namespace DrawingOptionsTool
{
	// Layout of the form, written from its fields and handlers (the layout method was missing): the option controls that
	// DrawingOptionsForm_Load restores by name, grouped as view choices, margins, dimension toggles and folders.
	internal partial class DrawingOptionsForm
	{
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			GroupBox viewsGroup = new GroupBox();
			GroupBox marginsGroup = new GroupBox();
			GroupBox foldersGroup = new GroupBox();
			this.control01 = viewsGroup;
			this.control02 = marginsGroup;
			this.control03 = foldersGroup;
			this.SuspendLayout();

			// View choices (restored by name).
			object[] viewBoxes = { control10 = new CheckBox(), control11 = new CheckBox(), control12 = new CheckBox(), control13 = new CheckBox(),
				control14 = new CheckBox(), control15 = new CheckBox(), control16 = new CheckBox() };
			object[] viewTexts = { text10, text11, text12, text13, text14, text15, text16 };
			AddCheckBoxes(viewsGroup, viewBoxes, viewTexts, 10);
			((CheckBox)control10).Checked = true;
			viewsGroup.Text = (string)text01;
			viewsGroup.SetBounds(8, 8, 200, 20 + viewBoxes.Length * 24);

			// Margins and scale: labels with their boxes.
			object[] marginLabels = { control04 = new Label(), control05 = new Label(), control06 = new Label(), control07 = new Label() };
			object[] marginBoxes = { control18 = new TextBox(), control19 = new TextBox(), control20 = new TextBox(), control35 = new ComboBox() };
			object[] marginTexts = { text02, text03, text04, text05 };
			for (int i = 0; i < marginBoxes.Length; i++)
			{
				Label label = (Label)marginLabels[i];
				Control box = (Control)marginBoxes[i];
				label.Text = (string)marginTexts[i];
				label.SetBounds(8, 22 + i * 28, 90, 20);
				box.Name = "control" + (18 + i == 21 ? 35 : 18 + i);
				box.SetBounds(100, 20 + i * 28, 90, 20);
				marginsGroup.Controls.Add(label);
				marginsGroup.Controls.Add(box);
			}
			((Control)control18).Text = "10";
			((Control)control19).Text = "10";
			((Control)control20).Text = "10";
			ComboBox scaleBox = (ComboBox)control35;
			scaleBox.Items.AddRange(new object[] { "1:1", "1:2", "1:5", "1:10", "2:1" });
			scaleBox.Text = "1:1";
			scaleBox.SelectedIndexChanged += new EventHandler(this.OnOptionSelected);
			marginsGroup.Text = (string)text06;
			marginsGroup.SetBounds(216, 8, 200, 136);

			// Dimension toggles and output choices (restored by name).
			GroupBox dimensionsGroup = new GroupBox();
			this.control17 = dimensionsGroup;
			object[] dimensionBoxes = { control21 = new CheckBox(), control22 = new CheckBox(), control23 = new CheckBox(), control24 = new CheckBox(),
				control25 = new CheckBox(), control26 = new CheckBox(), control32 = new CheckBox(), control33 = new CheckBox(), control36 = new CheckBox() };
			object[] dimensionTexts = { text17, text18, text19, text20, text21, text22, text23, text24, text25 };
			AddCheckBoxes(dimensionsGroup, dimensionBoxes, dimensionTexts, 21);
			((CheckBox)control32).Name = "control32";
			((CheckBox)control33).Name = "control33";
			((CheckBox)control36).Name = "control36";
			dimensionsGroup.Text = (string)text07;
			dimensionsGroup.SetBounds(216, 150, 200, 20 + dimensionBoxes.Length * 24);

			// Template and output folders.
			object[] folderLabels = { control08 = new Label(), control09 = new Label() };
			object[] folderBoxes = { control28 = new TextBox(), control29 = new TextBox() };
			object[] folderTexts = { text26, text27 };
			for (int i = 0; i < folderBoxes.Length; i++)
			{
				((Label)folderLabels[i]).Text = (string)folderTexts[i];
				((Label)folderLabels[i]).SetBounds(8, 22 + i * 28, 90, 20);
				((Control)folderBoxes[i]).Name = "control" + (28 + i);
				((Control)folderBoxes[i]).SetBounds(100, 20 + i * 28, 300, 20);
				foldersGroup.Controls.Add((Control)folderLabels[i]);
				foldersGroup.Controls.Add((Control)folderBoxes[i]);
			}
			foldersGroup.Text = (string)text08;
			foldersGroup.SetBounds(8, 390, 408, 84);

			// OK / Cancel close the dialog with their result; the preview label shows the result text.
			Button okButton = new Button();
			Button cancelButton = new Button();
			Label resultLabel = new Label();
			this.control30 = okButton;
			this.control31 = cancelButton;
			this.control27 = resultLabel;
			this.control34 = new Panel();
			okButton.Text = (string)text28;
			okButton.DialogResult = DialogResult.OK;
			okButton.SetBounds(256, 482, 75, 24);
			cancelButton.Text = (string)text29;
			cancelButton.DialogResult = DialogResult.Cancel;
			cancelButton.SetBounds(340, 482, 75, 24);
			resultLabel.SetBounds(8, 486, 240, 20);
			((Panel)control34).SetBounds(8, 204, 200, 180);
			((Panel)control34).BorderStyle = BorderStyle.FixedSingle;

			this.AcceptButton = okButton;
			this.CancelButton = cancelButton;
			this.AutoScaleMode = AutoScaleMode.Font;
			this.ClientSize = new Size(424, 514);
			this.Controls.AddRange(new Control[] { viewsGroup, marginsGroup, dimensionsGroup, foldersGroup, (Control)control34, resultLabel, okButton, cancelButton });
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "DrawingOptionsForm";
			this.StartPosition = FormStartPosition.CenterScreen;
			this.Text = (string)text09;
			this.Load += new EventHandler(this.DrawingOptionsForm_Load);
			this.FormClosing += new FormClosingEventHandler(this.DrawingOptionsForm_FormClosing);
			this.ResumeLayout(false);
		}

		private void AddCheckBoxes(GroupBox group, object[] boxes, object[] texts, int firstNumber)
		{
			for (int i = 0; i < boxes.Length; i++)
			{
				CheckBox box = (CheckBox)boxes[i];
				box.AutoSize = true;
				box.Name = "control" + (firstNumber + i);
				box.Text = (string)texts[i];
				box.Location = new Point(10, 20 + i * 24);
				box.CheckedChanged += new EventHandler(this.OnOptionChanged);
				group.Controls.Add(box);
			}
		}
	}
}
