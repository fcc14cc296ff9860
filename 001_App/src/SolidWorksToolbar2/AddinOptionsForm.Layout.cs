using System.Drawing;
using System.Windows.Forms;
using SolidWorks.Interop.sldworks;

namespace SolidWorksToolbar2
{
	// The add-in options' layout (its InitializeComponent), written from the fields and handlers its code uses: the five
	// option boxes saved and restored under settingsKey, the panel that hosts the progress dialog's control, and the
	// load and closing handlers; and PrepareUserPreferences, which keeps the three SolidWorks preferences
	// ApplyUserPreferences writes back.
	internal partial class AddinOptionsForm
	{
		private void InitializeComponent()
		{
			object[] captions = { resourceText01, resourceText02, resourceText03, resourceText04, resourceText05 };
			CheckBox[] boxes = new CheckBox[5];
			for (int i = 0; i < 5; i++)
				boxes[i] = new CheckBox { Name = "settingControl" + (i + 1), Text = (string)captions[i], Location = new Point(12, 12 + 26 * i), AutoSize = true };
			settingControl1 = boxes[0];
			settingControl2 = boxes[1];
			settingControl3 = boxes[2];
			settingControl4 = boxes[3];
			settingControl5 = boxes[4];
			Panel host = new Panel { Name = "progressHost", Location = new Point(12, 148), Size = new Size(360, 60) };
			progressHost = host;
			Controls.AddRange(boxes);
			Controls.Add(host);
			ClientSize = new Size(384, 220);
			FormBorderStyle = FormBorderStyle.FixedDialog;
			StartPosition = FormStartPosition.CenterScreen;
			Text = (string)resourceText15;
			AddLoadHandler(this, new System.EventHandler(OnFormLoad));
			AddFormClosingHandler(this, new FormClosingEventHandler(ToolbarForm_FormClosing));
		}

		/// <summary>Reads the three integer preferences that ApplyUserPreferences writes back.</summary>
		private void PrepareUserPreferences()
		{
			ISldWorks app = (ISldWorks)GetSldWorksApp();
			savedPreference305 = app.GetUserPreferenceIntegerValue(305);
			savedPreference99 = app.GetUserPreferenceIntegerValue(99);
			savedPreference209 = app.GetUserPreferenceIntegerValue(209);
			refreshPreferences = false;
		}
	}
}
