using System;
using System.Drawing;
using System.Windows.Forms;
using SolidWorks.Interop.sldworks;

namespace SolidWorksFormTools
{
	// Layout of the four-setting dialog, written from its fields and handlers: four check boxes saved under settingsKey
	// on closing (loaded back on Load), a status label naming the active model's feature of the searched type, and OK.
	internal partial class SolidWorksMainForm
	{
		private void InitializeComponent()
		{
			CheckBox[] boxes = { new CheckBox(), new CheckBox(), new CheckBox(), new CheckBox() };
			object[] texts = { label01, label02, label03, label04 };
			settingControl1 = boxes[0];
			settingControl2 = boxes[1];
			settingControl3 = boxes[2];
			settingControl4 = boxes[3];
			Label status = new Label { AutoSize = true, Location = new Point(12, 116), Name = "statusLabel" };
			statusLabel = status;
			Button ok = new Button { DialogResult = DialogResult.OK, Location = new Point(200, 140), Name = "control01", Size = new Size(75, 23), Text = (string)text06 };
			control01 = ok;
			SuspendLayout();
			for (int i = 0; i < boxes.Length; i++)
			{
				boxes[i].AutoSize = true;
				boxes[i].Location = new Point(12, 12 + 24 * i);
				boxes[i].Name = "settingControl" + (i + 1);
				boxes[i].Text = (string)texts[i];
				Controls.Add(boxes[i]);
			}
			ok.Click += (sender, e) => Close();
			Controls.Add(status);
			Controls.Add(ok);
			AcceptButton = ok;
			ClientSize = new Size(290, 175);
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = false;
			MinimizeBox = false;
			Name = "SolidWorksMainForm";
			StartPosition = FormStartPosition.CenterScreen;
			Text = (string)text01;
			Load += SolidWorksMainForm_Load;
			FormClosing += SolidWorksMainForm_FormClosing;
			ResumeLayout(false);
			PerformLayout();
		}

		/// <summary>Loads the four settings back; inferred: names the active model's feature of the searched type.</summary>
		private void SolidWorksMainForm_Load(object sender, EventArgs e)
		{
			global::SettingsStore.SettingsManager.CountMatchingItems(GetSettingControls(), settingsKey);
			ModelDoc2 model = (BinderServices.SolidWorksSessionManager.SolidWorksApp as ISldWorks)?.ActiveDoc as ModelDoc2;
			Feature feature = model == null ? null : FindFeatureByType(model);
			((Label)statusLabel).Text = feature == null ? (string)text17 : feature.Name;
		}
	}
}
