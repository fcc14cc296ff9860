// The layout of PptAuthorForm, in no file, written from its fields and handlers: a page with the tool-host
// panel (created on Load, as in PptPdfTools.MainForm) and a page with the ten saved options and the settings link; the
// run button's handler and the per-model job it hands to the panel.
using System.Drawing;
using System.Windows.Forms;

namespace PptAuthorAddin
{
	internal partial class PptAuthorForm
	{
		private static void ApplyFormDefaults(object form)
		{
			((Form)form).StartPosition = FormStartPosition.CenterScreen;
		}

		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
			control01 = new TabControl { Dock = DockStyle.Fill };
			control03 = new TabPage((string)text01);
			control05 = new TabPage((string)text02);
			control04 = new Panel { Dock = DockStyle.Fill, Name = "hostPanel" };
			control03.Controls.Add(control04);
			control02 = new TextBox { Width = 300 };
			control06 = new TextBox { Width = 300 };
			control12 = new CheckBox { Text = (string)text03, AutoSize = true };
			control13 = new CheckBox { Text = (string)text04, AutoSize = true };
			control14 = new CheckBox { Text = (string)text05, AutoSize = true };
			control15 = new CheckBox { Text = (string)text06, AutoSize = true };
			control16 = new CheckBox { Text = (string)text07, AutoSize = true };
			control17 = new CheckBox { Text = (string)text08, AutoSize = true };
			control18 = new CheckBox { Text = (string)text09, AutoSize = true };
			control19 = new CheckBox { Text = (string)text10, AutoSize = true };
			control20 = new LinkLabel { Text = (string)text11, AutoSize = true };
			control20.LinkClicked += SettingsLink_LinkClicked;
			FlowLayoutPanel options = new FlowLayoutPanel { Dock = DockStyle.Fill, FlowDirection = FlowDirection.TopDown, Padding = new Padding(8) };
			options.Controls.AddRange(new Control[] { control02, control06, control12, control13, control14, control15, control16, control17, control18, control19, control20 });
			control05.Controls.Add(options);
			control01.TabPages.Add(control03);
			control01.TabPages.Add(control05);
			control21 = new Button { Text = (string)text12, Dock = DockStyle.Bottom, Name = "runButton" };
			control21.Click += RunButton_Click;
			Controls.Add(control01);
			Controls.Add(control21);
			Name = "PptAuthorForm";
			Text = (string)text13;
			ClientSize = new Size(PanelWidth + 200, WindowHeight + 100);
			FormClosing += PptAuthorForm_FormClosing;
			Load += PptAuthorForm_Load;
		}

		private void PptAuthorForm_Load(object sender, System.EventArgs e)
		{
			SwToolbarForms.ToolbarForm toolbar = new SwToolbarForms.ToolbarForm((string)text13, FindForm());
			control22 = toolbar;
			toolbar.PresentationHost.Parent = control04;
			toolbar.SplitterPanel.Visible = false;
		}
			private void RunButton_Click(object sender, System.EventArgs e)
		{
			// A new log for each run; the panel walks its documents and runs SaveModelImage on each.
			SharedResource = new DrawingDocs.SlideExporter();
			RunButtonCommand(control22, SharedResource, sender, new SwToolbarForms.ToolbarForm.MenuItemPredicate(SaveModelImage), null);
		}

		/// <summary>
		/// The run on one model (in no file; inferred from the form's boxes and wrappers): it is activated and zoomed to
		/// fit, and its picture is saved as a copy named from the name template of the first box (property names between
		/// the markers, CustomPropertyReader.ExpandPropertyTemplate; the model's name when the box is empty) in the folder of
		/// the second box (the model's own when it does not exist), sized to the panel (PanelWidth x WindowHeight). The
		/// model and its image path make a log row (notes); the model is then closed unless it is listed as open before
		/// (CloseUnlistedDocument). "" when done, else the image that could not be written.
		/// </summary>
		private string SaveModelImage(SolidWorks.Interop.sldworks.ModelDoc2 model, bool single)
		{
			IsComObjectValid(model);
			ZoomToFitView(model);
			object template = GetControlText(control02);
			object name = GetStringLength(template) > 0 ? InvokeMethod(null, template, null, model, "") : System.IO.Path.GetFileNameWithoutExtension(model.GetPathName());
			object folder = GetControlText(control06);
			if (!DirectoryExists(folder))
			{
				folder = System.IO.Path.GetDirectoryName(model.GetPathName());
			}
			string path = System.IO.Path.Combine((string)folder, (string)ConcatFour(name, "", "", ".png"));
			int errors = 0, warnings = 0;
			if (!model.Extension.SaveAs(path, 0, 1, null, ref errors, ref warnings))
			{
				return path;
			}
			SetReplacement(imageHelper, path, PanelWidth, WindowHeight, 90);
			SetDialogTitle(SharedResource, model.GetPathName());
			SetDialogMessage(SharedResource, path);
			SetObjectProperty(model, "");
			return "";
		}
	}
}
