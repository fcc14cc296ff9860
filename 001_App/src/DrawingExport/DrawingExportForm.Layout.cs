using System.Drawing;
using System.Windows.Forms;

namespace DrawingExport
{
	// Layout of the option page, written from its fields and the controls its load handler restores by Name (the
	// designer part was missing): labels, option check boxes, value boxes and choice lists in one column each.
	internal partial class DrawingExportForm
	{
		private void InitializeComponent()
		{
			SuspendLayout();
			Control[] controls = new Control[36];
			string[] captions = { message01, message02, message03, message04, message05, message06, message07, message08, message09 };
			string[] options = { message11, message12, message13, message14, message15, message16, message17, message18, message19, message20, message21 };
			for (int i = 0; i < 36; i++)
			{
				Control control;
				if (i < 9) control = new Label { Text = captions[i] };
				else if (i < 20) control = new CheckBox { Text = options[i - 9] };
				else if (i < 31) control = new TextBox();
				else if (i < 34) control = new ComboBox();
				else control = new RadioButton { Text = i == 34 ? message35 : message36 };
				control.Name = "control" + (i + 1).ToString("00");
				control.Location = new Point(12 + i / 12 * 200, 12 + i % 12 * 26);
				control.Size = new Size(190, 20);
				controls[i] = control;
			}
			control01 = controls[0]; control02 = controls[1]; control03 = controls[2]; control04 = controls[3];
			control05 = controls[4]; control06 = controls[5]; control07 = controls[6]; control08 = controls[7];
			control09 = controls[8]; control10 = controls[9]; control11 = controls[10]; control12 = controls[11];
			control13 = controls[12]; control14 = controls[13]; control15 = controls[14]; control16 = controls[15];
			control17 = controls[16]; control18 = controls[17]; control19 = controls[18]; control20 = controls[19];
			control21 = controls[20]; control22 = controls[21]; control23 = controls[22]; control24 = controls[23];
			control25 = controls[24]; control26 = controls[25]; control27 = controls[26]; control28 = controls[27];
			control29 = controls[28]; control30 = controls[29]; control31 = controls[30]; control32 = controls[31];
			control33 = controls[32]; control34 = controls[33]; control35 = controls[34]; control36 = controls[35];
			Controls.AddRange(controls);
			ClientSize = new Size(612, 330);
			FormBorderStyle = FormBorderStyle.FixedDialog;
			StartPosition = FormStartPosition.CenterScreen;
			Text = message10;
			Load += DrawingExportForm_Load;
			FormClosing += DrawingExportForm_FormClosing;
			ResumeLayout(false);
		}

		// The closing handler (in no file; its twin DrawingOptionsTool.DrawingOptionsForm has its place): the controls the
		// load handler restores are stored, under the same keys.
		private void DrawingExportForm_FormClosing(object sender, FormClosingEventArgs e)
		{
			foreach (Control control in new[] { control12, control15, control36, control13, control11, control14, control16, control10, control21,
				control22, control24, control23, control25, control26, control18, control19, control20, control28, control29, control32, control33,
				control35 })
			{
				SaveControlValue(control);
			}
		}
	}

	// The renderer the option page holds (constructed only; none of its members is called in any file).
	internal class ImageRenderer
	{
	}
}
