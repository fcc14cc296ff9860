using System.Drawing;
using System.Windows.Forms;
using Orbital.Simulation;

namespace App.Forms
{
	// The belt-drive designer's settings dialog (in no file; written from OnEditSettings): the centre distance and the
	// reduction coefficient of the drive, taken back by the form when the dialog closes with OK.
	internal class SettingsDialog : Form
	{
		internal TextBox ResultBox = new TextBox();
		internal TextBox CoefficientBox = new TextBox();

		internal SettingsDialog(OrbitalPairModel plot)
		{
			Text = StringResources.StringTable.GetString(50592);
			ClientSize = new Size(260, 110);
			FormBorderStyle = FormBorderStyle.FixedDialog;
			ResultBox.SetBounds(120, 12, 120, 21);
			CoefficientBox.SetBounds(120, 40, 120, 21);
			ResultBox.Text = plot.Scale.ToString();
			CoefficientBox.Text = plot.Coefficient.ToString();
			Button ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Bounds = new Rectangle(84, 75, 75, 23) };
			Button cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel, Bounds = new Rectangle(165, 75, 75, 23) };
			Controls.AddRange(new Control[] { new Label { Text = StringResources.StringTable.GetString(50626), Bounds = new Rectangle(12, 15, 100, 18) }, ResultBox,
				new Label { Text = StringResources.StringTable.GetString(50198), Bounds = new Rectangle(12, 43, 100, 18) }, CoefficientBox, ok, cancel });
			AcceptButton = ok;
			CancelButton = cancel;
		}
	}
}
