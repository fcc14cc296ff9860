using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ToolbarHost
{
	// The form's layout (its renamed InitializeComponent), written from the fields and handlers the form's code uses:
	// the input, level and output boxes, the calculate-and-save button and the level read on load.
	internal partial class MainForm
	{
		private void InitializeComponent()
		{
			components = new Container();
			inputLabel = new Label { Text = textResource01, Location = new Point(12, 15), AutoSize = true };
			inputBox = new TextBox { Location = new Point(120, 12), Size = new Size(120, 21) };
			levelLabel = new Label { Text = textResource02, Location = new Point(12, 42), AutoSize = true };
			levelBox = new TextBox { Location = new Point(120, 39), Size = new Size(120, 21) };
			outputLabel = new Label { Text = textResource03, Location = new Point(12, 69), AutoSize = true };
			outputBox = new TextBox { Location = new Point(120, 66), Size = new Size(120, 21), ReadOnly = true };
			calculateButton = new Button { Text = textResource04, Location = new Point(120, 96), Size = new Size(120, 25) };
			calculateButton.Click += CalculateAndSave;
			Controls.AddRange(new Control[] { inputLabel, inputBox, levelLabel, levelBox, outputLabel, outputBox, calculateButton });
			ClientSize = new Size(260, 135);
			Load += RefreshCountLabel;
		}
	}
}
