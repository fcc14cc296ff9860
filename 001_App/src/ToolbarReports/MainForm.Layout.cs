using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ToolbarReports
{
	// The form's layout, written from the fields and handlers the form's code uses: the size and grade boxes, the
	// result box, the look-up-and-save button and the saved grade read on load, on the panel (sharedState) that the
	// dimension tolerance editor hosts.
	internal partial class MainForm
	{
		private void InitializeComponent()
		{
			components = new Container();
			sizeLabel = new Label { Text = (string)resourceText1, Location = new Point(12, 15), AutoSize = true };
			sizeInput = new TextBox { Location = new Point(120, 12), Size = new Size(120, 21) };
			gradeLabel = new Label { Text = (string)resourceText2, Location = new Point(12, 42), AutoSize = true };
			gradeInput = new TextBox { Location = new Point(120, 39), Size = new Size(120, 21) };
			resultLabel = new Label { Text = (string)resourceText3, Location = new Point(12, 69), AutoSize = true };
			resultOutput = new TextBox { Location = new Point(120, 66), Size = new Size(120, 21), ReadOnly = true };
			Button button = new Button { Text = (string)resourceText4, Location = new Point(120, 96), Size = new Size(120, 25) };
			calculateButton = button;
			button.Click += OnGradeChanged;
			Panel host = new Panel { Location = new Point(0, 0), Size = new Size(260, 135) };
			sharedState = host;
			host.Controls.AddRange(new Control[] { (Control)sizeLabel, (Control)sizeInput, (Control)gradeLabel, (Control)gradeInput, (Control)resultLabel, (Control)resultOutput, button });
			Controls.Add(host);
			ClientSize = new Size(260, 135);
			Load += ShowSavedValue;
		}
	}
}
