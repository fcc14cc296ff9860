using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using ProcessMonitor.Utilities;
using SolidWorks.Interop.sldworks;

namespace DrawingExport2
{
	// Layout of the form, written from its fields, the three persisted control groups and its handlers (the designer
	// part was missing). Captions are the form's own hidden texts (text1..text36, text99..text106). The run button and the
	// export sequence it runs on the panel's documents (ExportDocument) were in no file either: written here (inferred).
	internal partial class DrawingExportForm
	{
		private void InitializeComponent()
		{
			SuspendLayout();
			GroupBox drawingGroup = new GroupBox { Text = text1, Location = new Point(12, 12), Size = new Size(300, 250) };
			GroupBox fileGroup = new GroupBox { Text = text2, Location = new Point(12, 268), Size = new Size(300, 210) };
			GroupBox noteGroup = new GroupBox { Text = text3, Location = new Point(320, 12), Size = new Size(300, 330) };
			GroupBox moreGroup = new GroupBox { Text = text4, Location = new Point(320, 348), Size = new Size(300, 130) };

			control02 = Check(drawingGroup, text5, 20);
			control03 = Check(drawingGroup, text6, 42);
			control05 = Check(drawingGroup, text7, 64);
			control04 = Check(drawingGroup, text8, 86);
			control06 = Check(drawingGroup, text9, 108);
			control62 = Check(drawingGroup, text10, 130);
			Label outputLabel = new Label { Text = text11, Location = new Point(10, 156), Size = new Size(280, 18) };
			outputPathTextBox = new TextBox { Location = new Point(10, 176), Size = new Size(250, 20) };
			LinkLabel outputPathLink = Link(drawingGroup, "...", 264, 178);
			outputPathLink.LinkClicked += OutputPathLink_LinkClicked;
			toolbarHost = new Panel { Location = new Point(10, 204), Size = new Size(280, 40) };
			drawingGroup.Controls.AddRange(new Control[] { outputLabel, outputPathTextBox, toolbarHost });

			RadioButton option1 = new RadioButton { Text = text12, Location = new Point(10, 20), Size = new Size(180, 20) };
			option1RadioButton = option1;
			control27 = new NumericUpDown { Location = new Point(200, 20), Size = new Size(90, 20) };
			RadioButton fileType = new RadioButton { Text = text13, Location = new Point(10, 44), Size = new Size(280, 20) };
			fileTypeRadioButton = fileType;
			option1.CheckedChanged += OptionRadioButton_CheckedChanged;
			fileType.CheckedChanged += OptionRadioButton_CheckedChanged;
			fileTypePanel = new Panel { Location = new Point(20, 66), Size = new Size(270, 136) };
			control35 = Check(fileTypePanel, text14, 0);
			control34 = Check(fileTypePanel, text15, 17);
			control33 = Check(fileTypePanel, text16, 34);
			control32 = Check(fileTypePanel, text17, 51);
			control31 = Check(fileTypePanel, text18, 68);
			control30 = Check(fileTypePanel, text19, 85);
			control29 = Check(fileTypePanel, text20, 102);
			control28 = Check(fileTypePanel, text21, 119);
			fileGroup.Controls.AddRange(new Control[] { option1, control27, fileType, fileTypePanel });

			RadioButton defaultMode = new RadioButton { Text = text22, Location = new Point(10, 20), Size = new Size(280, 20) };
			defaultModeRadioButton = defaultMode;
			defaultMode.CheckedChanged += DefaultModeRadioButton_CheckedChanged;
			control60 = new RadioButton { Text = text23, Location = new Point(10, 42), Size = new Size(280, 20) };
			control61 = new RadioButton { Text = text24, Location = new Point(10, 64), Size = new Size(280, 20) };
			control21 = new Label { Text = text25, Location = new Point(30, 88), Size = new Size(120, 18) };
			control20 = new NumericUpDown { Location = new Point(150, 86), Size = new Size(60, 20) };
			control14 = new TextBox { Location = new Point(215, 86), Size = new Size(75, 20) };
			noteGroup.Controls.AddRange(new Control[] { defaultMode, control60, control61, control21, control20, control14 });
			control63 = Check(noteGroup, text26, 112);
			control59 = Check(noteGroup, text27, 134);
			control58 = Check(noteGroup, text28, 156);
			control57 = Check(noteGroup, text29, 178);
			control56 = Check(noteGroup, text30, 200);
			control26 = Check(noteGroup, text31, 222);
			CheckBox report = Check(noteGroup, text32, 244);
			reportCheckBox = report;
			report.CheckedChanged += ReportCheckBox_CheckedChanged;
			reportTextBox = new TextBox { Location = new Point(150, 244), Size = new Size(140, 20), Visible = false };
			CheckBox note = Check(noteGroup, text33, 270);
			control23 = note;
			note.MouseClick += NoteCheckBox_MouseClick;
			noteTextBox = new TextBox { Location = new Point(150, 270), Size = new Size(140, 50), Multiline = true };
			noteGroup.Controls.AddRange(new Control[] { reportTextBox, noteTextBox });

			control09 = Check(moreGroup, text34, 20);
			control16 = Check(moreGroup, text35, 42);
			control17 = Check(moreGroup, text36, 64);
			control18 = Check(moreGroup, text99, 86);
			control67 = new NumericUpDown { Location = new Point(150, 20), Size = new Size(60, 20) };
			control68 = new NumericUpDown { Location = new Point(150, 42), Size = new Size(60, 20) };
			CheckBox message = Check(moreGroup, text100, 108);
			control65 = message;
			message.CheckedChanged += MessageCheckBox_CheckedChanged;
			moreGroup.Controls.AddRange(new Control[] { control67, control68 });

			LinkLabel monitorLink = Link(this, text101, 12, 490);
			monitorLink.LinkClicked += MonitorLink_LinkClicked;
			LinkLabel referenceLink = Link(this, text102, 132, 490);
			referenceLink.LinkClicked += ReferenceLink_LinkClicked;
			LinkLabel aboutLink = Link(this, text103, 252, 490);
			aboutLink.LinkClicked += AboutLink_LinkClicked;
			LinkLabel aboutPageLink = Link(this, text104, 372, 490);
			aboutPageLink.LinkClicked += AboutPageLink_LinkClicked;
			Button runButton = new Button { Text = text106, Location = new Point(500, 486), Size = new Size(120, 24) };
			runButton.Click += RunButton_Click;
			Controls.Add(runButton);

			Controls.AddRange(new Control[] { drawingGroup, fileGroup, noteGroup, moreGroup });
			ClientSize = new Size(632, 516);
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = false;
			StartPosition = FormStartPosition.CenterScreen;
			Text = text105;
			Load += RunExportSequence;
			FormClosing += DrawingExportForm_FormClosing;
			ResumeLayout(false);
		}

		private static CheckBox Check(Control parent, string text, int top)
		{
			CheckBox checkBox = new CheckBox { Text = text, Location = new Point(10, top), Size = new Size(135, 17) };
			parent.Controls.Add(checkBox);
			return checkBox;
		}

		private static LinkLabel Link(Control parent, string text, int left, int top)
		{
			LinkLabel link = new LinkLabel { Text = text, Location = new Point(left, top), Size = new Size(110, 17) };
			parent.Controls.Add(link);
			return link;
		}

		/// <summary>Runs the export sequence on each document of the tool panel (the active one by default).</summary>
		private void RunButton_Click(object sender, EventArgs e)
		{
			toolbarForm.ConfigureButton(drawingLog, (Button)sender, ExportDocument, null);
		}

		/// <summary>
		/// The export sequence on one document (inferred): a sheet-metal part gets its flat-pattern drawing beside it
		/// (dimensioned through the dimension form when the note box is ticked), then its flat pattern as DXF through
		/// DwgExporter with the options of the file group (sheet metal with the option code, or the ticked views).
		/// </summary>
		private string ExportDocument(ModelDoc2 model, bool single)
		{
			Feature feature = sheetMetalHelper.GetCachedPathResult(model) ? sheetMetalHelper.FindLastFeatureNamed(model, "", false) : null;
			if (feature == null)
			{
				return "no sheet-metal part";
			}
			viewNoteExporter.keepSelection = viewNoteExporter.forceRefresh = ((CheckBox)control23).Checked;
			viewNoteExporter.depth = fileTypeRadioButton.Checked ? 3 : 1;
			viewNoteExporter.sheetMetalOptions = (int)((NumericUpDown)control27).Value;
			UpdateFileFilter();
			if (textSegments == null)
			{
				textSegments = new System.Collections.Generic.List<AnnotationItems.TextSegment>();
			}
			string path = model.GetPathName();
			CreateFlatPatternDrawing(model, Path.ChangeExtension(path, ".slddrw"));
			return new DwgExport.DwgExporter(model).ExportFeatureToDwg(model, feature, Path.ChangeExtension(path, ".dxf"), viewNoteExporter) ? "" : "no DXF written";
		}

		/// <summary>Opens the program's about page: the about form of the id table (inferred).</summary>
		private void OpenAboutPage()
		{
			AppMonitor.GetFormById(120);
		}
	}
}
