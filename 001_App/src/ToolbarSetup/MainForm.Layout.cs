using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ToolbarSetup
{
	// The form's layout (its renamed InitializeComponent), written from the fields and handlers the form's code uses:
	// the five saved option panels, the export folder box and the host that takes the toolbar form's presentation
	// panel. Opening builds the toolbar and restores the panels; closing saves them.
	internal partial class MainForm
	{
		private void ApplyLayout()
		{
			components = new Container();
			Control[] panels = new Control[5];
			object[] texts = { autoAddText, autoSaveText, afterUpdateText, previewText, titleText };
			for (int i = 0; i < panels.Length; i++)
			{
				panels[i] = new CheckBox { Text = (string)texts[i], Location = new Point(12, 12 + 24 * i), AutoSize = true };
			}
			settingsPanel1 = panels[0];
			settingsPanel2 = panels[1];
			settingsPanel3 = panels[2];
			settingsPanel4 = panels[3];
			settingsPanel5 = panels[4];
			extraControl1 = new Label { Text = (string)optionText, Location = new Point(12, 138), AutoSize = true };
			ExportFolder = new TextBox { Location = new Point(120, 135), Size = new Size(300, 21) };
			presenterHost = new Panel { Location = new Point(12, 166), Size = new Size(420, 220) };
			Controls.AddRange(panels);
			Controls.AddRange(new Control[] { (Control)extraControl1, (Control)ExportFolder, (Control)presenterHost });
			ClientSize = new Size(444, 398);
			Text = (string)captionText;
			Load += InitializePresenter;
			FormClosing += MainForm_FormClosing;
		}

		/// <summary>Takes the current values of the three SolidWorks preferences that ApplyUserPreferences writes back,
		/// once: later calls keep the first values.</summary>
		private void ApplyOptions()
		{
			SolidWorks.Interop.sldworks.ISldWorks app = (SolidWorks.Interop.sldworks.ISldWorks)GetSolidWorksApp();
			preferenceValue1 = app.GetUserPreferenceIntegerValue(305);
			preferenceValue2 = app.GetUserPreferenceIntegerValue(99);
			preferenceValue3 = app.GetUserPreferenceIntegerValue(209);
			optionsPending = false;
		}
	}
}
