using System;
using System.Drawing;
using System.Windows.Forms;

namespace App.Forms
{
	/// <summary>
	/// Layout of the fit/tolerance lookup (MainForm.11.cs), written from the fields and handlers that file uses: the
	/// fit label (titleControl), the size box (subtitleControl), the two limit boxes (detailControl, statusControl),
	/// the fit labels that pick a fit, and the panel (SharedControl) that DimensionEditor2 hosts on its own form.
	/// </summary>
	internal partial class MainForm
	{
		/// <summary>The shaft and hole fits offered as labels; a click looks up that fit's limits.</summary>
		private static readonly string[] FitNames = { "h6", "h7", "h9", "g6", "f7", "js6", "k6", "n6", "p6", "H7", "H8", "G7" };

		internal MainForm()
		{
			textHelpers = new TextFileTools.TextHelpers2();
			InitializeComponent();
			// The fit tables are files in the program folder.
			queryPrefix = AppStorage.UserDataStore.GetExecutableFolder();
		}

		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
			Panel panel = new Panel { Name = "sharedPanel", Size = new Size(330, 190), BackColor = GetAliceBlue() };
			Label title = new Label { Name = "titleLabel", Location = new Point(120, 10), Size = new Size(100, 21), BorderStyle = BorderStyle.FixedSingle, TextAlign = ContentAlignment.MiddleCenter };
			panel.Controls.Add(title);
			titleControl = title;
			subtitleControl = AddBox(panel, "sizeTextBox", 10, 10, false);
			detailControl = AddBox(panel, "upperTextBox", 10, 40, true);
			statusControl = AddBox(panel, "lowerTextBox", 120, 40, true);
			Button calculate = new Button { Name = "calculateButton", Text = "=", Location = new Point(230, 8), Size = new Size(40, 23) };
			calculate.Click += OnCalculateClick;
			panel.Controls.Add(calculate);
			// Inside the panel, so it is not one of the form's direct buttons that it clicks.
			Button apply = new Button { Name = "applyButton", Text = ">>", Location = new Point(280, 8), Size = new Size(40, 23) };
			apply.Click += ClickFormButtons;
			panel.Controls.Add(apply);
			hostControl = apply;
			for (int i = 0; i < FitNames.Length; i++)
			{
				Label label = new Label { Name = "fit" + FitNames[i], Text = FitNames[i], BorderStyle = BorderStyle.FixedSingle, TextAlign = ContentAlignment.MiddleCenter, BackColor = GetAliceBlue() };
				label.Location = new Point(10 + (i % 6) * 52, 80 + (i / 6) * 30);
				label.Size = new Size(48, 24);
				label.MouseEnter += OnLabelMouseEnter;
				label.MouseLeave += OnLabelMouseLeave;
				label.Click += OnOptionLabelClick;
				panel.Controls.Add(label);
			}
			SharedControl = panel;
			ClientSize = panel.Size;
			Controls.Add(panel);
			FormBorderStyle = FormBorderStyle.FixedSingle;
			MaximizeBox = false;
			ShowIcon = false;
			StartPosition = FormStartPosition.CenterScreen;
			Name = "MainForm";
			Shown += OnFormShown;
		}

		private TextBox AddBox(Panel panel, string name, int x, int y, bool prefixed)
		{
			TextBox box = new TextBox { Name = name, Location = new Point(x, y), Size = new Size(100, 21) };
			if (prefixed)
			{
				box.TextChanged += OnValueTextChanged;
			}
			panel.Controls.Add(box);
			return box;
		}
	}
}
