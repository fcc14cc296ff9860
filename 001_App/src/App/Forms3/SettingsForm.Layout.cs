// SettingsForm's layout (InitializeComponent), in no file of the first commit: written from the
// fields the form's code reads (eight setting controls kept under settingsKey, settingControl6's text for the editor, the
// host panel the progress panel moves into) and the stored options the constructor reads.
using System.Drawing;
using System.Windows.Forms;
using SolidWorks.Interop.sldworks;

using SolidWorks.Interop.swconst;
namespace App.Forms3
{
	internal partial class SettingsForm
	{
		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
			SuspendLayout();
			FlowLayoutPanel options = new FlowLayoutPanel { Dock = DockStyle.Top, Height = 104, FlowDirection = FlowDirection.TopDown, WrapContents = true };
			CheckBox[] boxes = new CheckBox[5];
			object[] captions = { text1, text2, text3, text4, text5 };
			bool[] states = { option1, option2, afterUpdate, option3, option4 };
			for (int i = 0; i < boxes.Length; i++)
			{
				boxes[i] = new CheckBox { Name = "settingControl" + (i + 1), Text = (string)captions[i], AutoSize = true, Checked = states[i] };
				options.Controls.Add(boxes[i]);
			}
			settingControl1 = boxes[0];
			settingControl2 = boxes[1];
			settingControl3 = boxes[2];
			settingControl4 = boxes[3];
			settingControl5 = boxes[4];
			settingControl6 = new TextBox { Name = "settingControl6", Text = (string)optionText, Width = 200 };
			ComboBox combo = new ComboBox { Name = "settingControl7", DropDownStyle = ComboBoxStyle.DropDownList, FormattingEnabled = true, Width = 120 };
			combo.Items.AddRange(new object[] { text6, text7, text8 });
			combo.SelectedIndex = 0;
			settingControl7 = combo;
			settingControl8 = new CheckBox { Name = "settingControl8", Text = (string)text9, AutoSize = true, Checked = option5 };
			options.Controls.AddRange(new Control[] { (Control)settingControl6, combo, (Control)settingControl8 });
			hostPanel = new Panel { Name = "hostPanel", Dock = DockStyle.Fill };
			Button runButton = new Button { Name = "runButton", Text = (string)text10, Dock = DockStyle.Bottom };
			runButton.Click += RunButton_Click;
			Controls.Add((Control)hostPanel);
			Controls.Add(runButton);
			Controls.Add(options);
			AutoScaleDimensions = new SizeF(6F, 13F);
			AutoScaleMode = AutoScaleMode.Font;
			ClientSize = new Size(480, 420);
			KeyPreview = true;
			Name = "SettingsForm";
			Text = (string)text14;
			FormClosing += OnFormClosing;
			Load += OnFormLoad;
			ResumeLayout(false);
			PerformLayout();
		}

		private void RunButton_Click(object sender, System.EventArgs e)
		{
			// A new log for each run; the progress panel walks its documents and runs ExportDocument on each.
			controlG = new global::PptExport.SlideExporter();
			RunProgressAction(progressDialog, controlG, sender, new global::AuthorPanelTools.ProgressDialog.ActionKind(ExportDocument), null);
		}

		/// <summary>
		/// The run on one document (in no file; written from the helpers beside RunProgressAction): behind the check the
		/// other panel runs keep, the document is activated and starts a log row with the size name of each sheet of a
		/// drawing; it is rebuilt, zoomed to fit and saved as a PDF with SheetPdfExporter's export data beside it (a PDF
		/// of that name deleted first), its path in the row's body. "" when done, else the PDF that was not written.
		/// </summary>
		private string ExportDocument(ModelDoc2 model, bool single)
		{
			if (CanCloseCurrentSession())
			{
				return "";
			}
			ActivateDoc(model);
			AddSlideRow(controlG, model.GetPathName());
			if (model.GetType() == (int)swDocumentTypes_e.swDocDRAWING)
			{
				DrawingDoc drawing = (DrawingDoc)model;
				string active = ((Sheet)drawing.GetCurrentSheet()).GetName();
				System.Collections.Generic.List<string> sizes = new System.Collections.Generic.List<string>();
				foreach (string name in (string[])drawing.GetSheetNames())
				{
					drawing.ActivateSheet(name);
					sizes.Add(GetSheetSizeName((Sheet)drawing.GetCurrentSheet()));
				}
				drawing.ActivateSheet(active);
				AddSixthCell(controlG, string.Join(" ", sizes));
			}
			RebuildModel(model);
			ZoomToFit(model);
			object path = System.IO.Path.ChangeExtension(model.GetPathName(), ".pdf");
			if (FileExists(path))
			{
				DeleteFile(path);
			}
			if (!RunDocumentAction(new global::SolidWorksDocumentTasks.SolidWorksDocumentHelper(), model, path, CreatePdfExportData(new global::SheetExport.SheetPdfExporter(), model, false, 0)))
			{
				return (string)path;
			}
			AddBodyCell(controlG, path);
			return "";
		}
	}
}
