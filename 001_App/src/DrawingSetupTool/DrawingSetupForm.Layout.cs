using System.Drawing;
using System.Windows.Forms;
using SolidWorks.Interop.sldworks;

namespace DrawingSetupTool
{
	internal partial class DrawingSetupForm
	{
		/// <summary>
		/// The layout (its designer code is in no file), written from the fields and handlers the form uses: a tab of
		/// setting boxes (the twenty controls its settings are saved from: check boxes, two radio buttons in a group,
		/// the sheet-name pattern with its link, the base folder with the default-directory box), the report button,
		/// the help link, the run button, and the host panel the shared toolbar panel is put in on load.
		/// </summary>
		private static void InitializeLayout(DrawingSetupForm form)
		{
			form.components = new System.ComponentModel.Container();
			TabControl tabs = new TabControl();
			TabPage settingsPage = new TabPage(), panelPage = new TabPage();
			form.control01 = tabs; form.control02 = settingsPage; form.control03 = panelPage;
			FlowLayoutPanel options = new FlowLayoutPanel { Dock = DockStyle.Fill, FlowDirection = FlowDirection.TopDown, AutoScroll = true };
			GroupBox group = new GroupBox { Size = new Size(240, 70) };
			form.control04 = group;
			SuspendControlLayout(form);

			object[] boxes = { form.settingControl01 = new CheckBox(), form.settingControl02 = new CheckBox(), form.settingControl03 = new CheckBox(),
				form.settingControl04 = new CheckBox(), form.settingControl05 = new CheckBox(), form.settingControl06 = new CheckBox(),
				form.settingControl07 = new CheckBox(), form.settingControl10 = new CheckBox(), form.settingControl11 = new CheckBox(),
				form.settingControl12 = new CheckBox(), form.settingControl13 = new CheckBox(), form.settingControl14 = new CheckBox(),
				form.settingControl15 = new CheckBox(), form.settingControl16 = new CheckBox(), form.settingControl17 = new CheckBox(),
				form.secondaryCheckBox = new CheckBox(), form.defaultDirectoryCheckBox = new CheckBox() };
			object[] texts = { form.caption01, form.caption02, form.caption03, form.caption04, form.caption05, form.caption06, form.caption07,
				form.caption10, form.caption11, form.caption12, form.caption13, form.caption14, form.caption15, form.caption16, form.caption17,
				form.caption18, form.caption19 };
			for (int i = 0; i < boxes.Length; i++)
			{
				SetControlName(boxes[i], "checkBox" + (i + 1));
				SetText(boxes[i], texts[i]);
				SetAutoSize(boxes[i], true);
				AddControl(GetControls(options), boxes[i]);
			}
			AddCheckedChangedHandler(form.defaultDirectoryCheckBox, new System.EventHandler(form.OnDefaultDirectoryCheckedChanged));

			form.settingControl08 = new RadioButton { Location = new Point(8, 18), AutoSize = true };
			form.settingControl09 = new RadioButton { Location = new Point(8, 42), AutoSize = true };
			SetText(form.settingControl08, form.caption08);
			SetText(form.settingControl09, form.caption09);
			SetRadioChecked(form.settingControl08, true);
			SetText(group, form.caption20);
			AddControl(GetControls(group), form.settingControl08);
			AddControl(GetControls(group), form.settingControl09);
			AddControl(GetControls(options), group);

			LinkLabel sheetNameLink = new LinkLabel { AutoSize = true };
			form.control05 = sheetNameLink;
			SetText(sheetNameLink, form.caption21);
			AddLinkClickedHandler(sheetNameLink, new LinkLabelLinkClickedEventHandler(form.OnSheetNameLinkClicked));
			form.sheetNameTextBox = new TextBox { Width = 240 };
			form.basePathTextBox = new TextBox { Width = 240 };
			SetControlName(form.sheetNameTextBox, "sheetNameTextBox");
			SetControlName(form.basePathTextBox, "basePathTextBox");
			Label baseLabel = new Label { AutoSize = true };
			SetText(baseLabel, form.caption22);
			Button report = new Button { AutoSize = true }, run = new Button { AutoSize = true };
			form.control07 = report; form.control08 = run;
			SetText(report, form.caption23);
			AddClickHandler(report, new System.EventHandler(form.OnReportClicked));
			SetText(run, form.caption24);
			SetItemImageOf(run, GetImageResourceA());
			SetControlName(run, "runButton");
			AddClickHandler(run, new System.EventHandler(form.OnRunClicked));
			LinkLabel help = new LinkLabel { AutoSize = true };
			form.control06 = help;
			SetText(help, form.caption25);
			SetForeColor(help, GetBlueColor());
			AddLinkClickedHandler(help, new LinkLabelLinkClickedEventHandler(form.OnHelpLinkClicked));
			foreach (object control in new object[] { sheetNameLink, form.sheetNameTextBox, baseLabel, form.basePathTextBox, report, run, help })
			{
				AddControl(GetControls(options), control);
			}

			// The shared toolbar panel is put into toolbarHost on load; shapesTarget is the panel handed to it.
			form.toolbarHost = new Panel { Dock = DockStyle.Fill };
			form.shapesTarget = new Panel { Dock = DockStyle.Bottom, Height = 4 };
			SetBorderStyle(form.toolbarHost, BorderStyle.FixedSingle);
			SetText(settingsPage, form.caption26);
			SetText(panelPage, form.caption27);
			AddControl(GetControls(settingsPage), options);
			AddControl(GetControls(panelPage), form.toolbarHost);
			AddControl(GetControls(panelPage), form.shapesTarget);
			AddControl(GetControls(tabs), settingsPage);
			AddControl(GetControls(tabs), panelPage);
			SetDock(tabs, DockStyle.Fill);
			SetSelectedTabIndex(tabs, 0);

			SetAutoScaleDimensions(form, new SizeF(6f, 12f));
			SetAutoScaleMode(form, AutoScaleMode.Font);
			SetClientSize(form, new Size(520, 560));
			AddControl(GetFormControls(form), tabs);
			SetKeyPreview(form, true);
			SetFormName(form, "DrawingSetupForm");
			SetText(form, form.caption28);
			SetStartPosition(form, FormStartPosition.CenterScreen);
			AddFormClosingHandler(form, new FormClosingEventHandler(form.HandleFormClosing));
			AddLoadHandler(form, new System.EventHandler(form.OnApplyClicked));
			ResumeLayoutWithFlag(form, false);
			PerformLayout6(form);
		}

		private static void SetItemImageOf(object button, object image) { ((ButtonBase)button).Image = (Image)image; }

		/// <summary>Puts back the setting controls' values saved when the form last closed (under settingsKey).</summary>
		private void LoadSettings()
		{
			SettingsPersistence.SettingsManager.IndexOfKey(this.GetSettingControls(), SettingsPersistence.SettingsManager.GetSettingValue(this.settingsKey) ?? "");
		}

		/// <summary>The run button: the toolbar panel runs ProcessDrawing on each listed drawing.</summary>
		private void OnRunClicked(object sender, System.EventArgs e)
		{
			RunSheetAction(this.toolbarForm, null, sender, new SwToolbarApp.ToolbarForm.MenuItemPredicate(this.ProcessDrawing), null);
		}

		/// <summary>
		/// The per-drawing run (in no file; inferred from the form's options and wrappers): with the first box each
		/// sheet is renamed from the sheet-name pattern (SheetNameForm's tokens), with the second the drawing is
		/// rebuilt, with the third zoomed to fit; then it is saved, and with the fourth box its PDF export data is
		/// built and it is saved as PDF at the output path (base folder, or the drawing's own). "" when done, else the message.
		/// </summary>
		private string ProcessDrawing(ModelDoc2 model, bool single)
		{
			if (model == null || model.GetType() != 3)
			{
				return (string)GetResourceString(86734);
			}
			DrawingDoc drawing = (DrawingDoc)model;
			string pattern = (string)GetControlText(this.sheetNameTextBox);
			if (IsCheckBoxChecked(this.settingControl01) && GetStringLength(pattern) > 0)
			{
				SolidWorksSheetDialog.SheetNameForm names = (SolidWorksSheetDialog.SheetNameForm)(this.sheetNameForm ?? new SolidWorksSheetDialog.SheetNameForm(1));
				names.SetSheetName(pattern);
				string active = ((Sheet)drawing.GetCurrentSheet()).GetName();
				foreach (string sheetName in (string[])drawing.GetSheetNames())
				{
					drawing.ActivateSheet(sheetName);
					Sheet sheet = (Sheet)drawing.GetCurrentSheet();
					string name = (string)GetSheetView(names, model, sheet);
					if (GetStringLength(name) > 0 && IsStringNotEqual(name, sheetName) && sheet.SetName(name) && AreStringsEqual(sheetName, active))
					{
						active = name;
					}
				}
				drawing.ActivateSheet(active);
			}
			if (IsCheckBoxChecked(this.settingControl02))
			{
				EditRebuild(model);
			}
			if (IsCheckBoxChecked(this.settingControl03))
			{
				ZoomToFit(model);
			}
			model.Save();
			if (IsCheckBoxChecked(this.settingControl04))
			{
				GetApplication();
				// The base folder is read at the run, under the load's rule (a folder that does not exist is none).
				object basePath = GetControlText(this.basePathTextBox);
				((PathUtilities.OutputPathOptions)this.pathOptions).basePath = DirectoryExists(basePath) ? (string)basePath : "";
				object data = GetViewModel(new DrawingPdfExport.DrawingPdfExporter(), model, true, 0);
				int errors = 0, warnings = 0;
				string path = (string)GetSheetOption(this.pathOptions, model.GetPathName(), ".pdf");
				if (!model.Extension.SaveAs(path, 0, 0, data, ref errors, ref warnings))
				{
					return path;
				}
			}
			return "";
		}
	}
}
