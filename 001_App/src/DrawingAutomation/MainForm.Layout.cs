using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using SolidWorks.Interop.sldworks;
using App.DrawingViews;
using SolidWorks.Interop.swconst;

namespace DrawingAutomation
{
	// The pieces of MainForm in no file, written from its fields, persisted control list, settings summary and
	// handlers: the layout (captions are its own hidden texts label1..label34, text1..text20) and the button job.
	internal partial class MainForm
	{
		private static void ApplyFormDefaults(object form)
		{
			((Form)form).StartPosition = FormStartPosition.CenterScreen;
		}

		private void InitializeComponent()
		{
			SuspendLayout();
			GroupBox viewGroup = new GroupBox { Text = (string)label1, Location = new Point(12, 12), Size = new Size(300, 200) };
			GroupBox noteGroup = new GroupBox { Text = (string)label2, Location = new Point(320, 12), Size = new Size(300, 200) };
			GroupBox placeGroup = new GroupBox { Text = (string)label3, Location = new Point(12, 218), Size = new Size(608, 120) };
			control7 = Caption(viewGroup, label4, 20);
			control23 = Caption(viewGroup, label5, 42);
			control3 = Check(viewGroup, label6, 64);
			control2 = Check(viewGroup, label7, 86);
			control13 = Check(viewGroup, label8, 108);
			control12 = Check(viewGroup, label9, 130);
			control11 = Check(viewGroup, label10, 152);
			control10 = Check(viewGroup, label11, 174);

			reportCheckBox = Check(noteGroup, label12, 20);
			reportCheckBox.CheckedChanged += ReportCheckBox_CheckedChanged;
			reportTextBox = Box(noteGroup, 150, 20, 140);
			reportTextBox.Visible = false;
			LinkLabel reportLink = Link(noteGroup, label13, 150, 44);
			reportLink.LinkClicked += ReportLink_LinkClicked;
			control29 = Check(noteGroup, label14, 64);
			control28 = Check(noteGroup, label15, 86);
			control27 = Check(noteGroup, label16, 108);
			control30 = Check(noteGroup, label17, 130);
			control19 = Check(noteGroup, label18, 152);
			control31 = Check(noteGroup, label19, 174);

			control24 = Caption(placeGroup, label20, 20);
			dimensionsCheckBox = Check(placeGroup, label21, 42);
			dimensionsCheckBox.MouseClick += DimensionsCheckBox_MouseClick;
			dimensionsTextBox = Box(placeGroup, 150, 42, 140);
			control15 = Caption(placeGroup, label22, 66);
			optionsTextBox = Box(placeGroup, 150, 66, 120);
			LinkLabel optionsLink = Link(placeGroup, label23, 275, 68);
			optionsLink.LinkClicked += OptionsLink_LinkClicked;
			control5 = Caption(placeGroup, label24, 90);
			control16 = Box(placeGroup, 150, 90, 140);
			control25 = new Label { Text = (string)label25, Location = new Point(310, 20), Size = new Size(135, 17) };
			control26 = new RadioButton { Text = (string)label26, Location = new Point(310, 42), Size = new Size(135, 17), Checked = true };
			optionRadioButton = new RadioButton { Text = (string)label27, Location = new Point(310, 66), Size = new Size(135, 17) };
			optionRadioButton.CheckedChanged += OptionRadioButton_CheckedChanged;
			optionControl = new NumericUpDown { Location = new Point(450, 66), Size = new Size(60, 20), Enabled = false };
			positionControl1 = new NumericUpDown { Location = new Point(450, 42), Size = new Size(60, 20), Minimum = -1000, Maximum = 1000 };
			positionControl2 = new NumericUpDown { Location = new Point(515, 42), Size = new Size(60, 20), Minimum = -1000, Maximum = 1000 };
			control33 = Check(placeGroup, label28, 90);
			((Control)control33).Left = 310;
			placeGroup.Controls.AddRange(new Control[] { (Control)control25, (Control)control26, optionRadioButton, (Control)optionControl, (Control)positionControl1, (Control)positionControl2 });

			toolbarPanel = new Panel { Location = new Point(12, 344), Size = new Size(608, 40) };
			Button toolButton = new Button { Text = (string)label29, Location = new Point(12, 392), Size = new Size(140, 26) };
			toolButton.Click += ToolButton_Click;
			Button menuButton = new Button { Text = (string)label30, Location = new Point(160, 392), Size = new Size(140, 26) };
			menuButton.Click += MenuButton_Click;
			control1 = toolButton;
			control4 = menuButton;
			LinkLabel templateLink = Link(this, label31, 320, 396);
			templateLink.LinkClicked += OpenFolderLink_LinkClicked;
			LinkLabel exportLink = Link(this, label32, 420, 396);
			exportLink.Click += ExportLink_Click;
			LinkLabel aboutLink = Link(this, label33, 520, 396);
			aboutLink.Click += AboutLink_Click;

			Controls.AddRange(new Control[] { viewGroup, noteGroup, placeGroup, toolbarPanel, toolButton, menuButton });
			ClientSize = new Size(632, 428);
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = false;
			Text = (string)label34;
			Load += OnLoadDrawing;
			FormClosing += MainForm_FormClosing;
			ResumeLayout(false);
		}

		private static CheckBox Check(Control parent, object text, int top)
		{
			CheckBox checkBox = new CheckBox { Text = (string)text, Location = new Point(10, top), Size = new Size(135, 17) };
			parent.Controls.Add(checkBox);
			return checkBox;
		}

		private static Label Caption(Control parent, object text, int top)
		{
			Label label = new Label { Text = (string)text, Location = new Point(10, top), Size = new Size(135, 17) };
			parent.Controls.Add(label);
			return label;
		}

		private static TextBox Box(Control parent, int left, int top, int width)
		{
			TextBox textBox = new TextBox { Location = new Point(left, top), Size = new Size(width, 20) };
			parent.Controls.Add(textBox);
			return textBox;
		}

		private static LinkLabel Link(Control parent, object text, int left, int top)
		{
			LinkLabel link = new LinkLabel { Text = (string)text, Location = new Point(left, top), Size = new Size(95, 17) };
			parent.Controls.Add(link);
			return link;
		}

		/// <summary>
		/// The run of either button: a flat-pattern drawing of the active sheet-metal part, saved beside it under its
		/// name with the drawing extension. The dimension check box asks for the
		/// dimension form's steps, the report check box for the report annotations. Inferred: its body is in no file.
		/// </summary>
		private void HandleButtonClick()
		{
			ModelDoc2 model = (ModelDoc2)GetActiveDocument();
			if (model == null || model.GetType() != (int)swDocumentTypes_e.swDocPART)
			{
				return;
			}
			ViewNoteExporter exporter = (ViewNoteExporter)viewNoteExporter;
			exporter.keepSelection = IsChecked(dimensionsCheckBox);
			exporter.forceRefresh = IsChecked(dimensionsCheckBox);
			exporter.useSheetScale = IsChecked(reportCheckBox);
			string modelPath = model.GetPathName();
			string path = Path.ChangeExtension(modelPath, ".slddrw");
			if (clickedButton != null)
			{
				((Button)clickedButton).Enabled = false;
			}
			try
			{
				CreateFlatPatternDrawing(model, path);
			}
			finally
			{
				if (clickedButton != null)
				{
					((Button)clickedButton).Enabled = true;
				}
			}
		}
	}
}
