// The fit panel's missing pieces, written from what MainForm.cs uses: the constructor and the
// layout (the panel a host takes from ReservedSlot023, the size box, the limit boxes, the fit
// title and the fit labels).
using System;
using System.Drawing;
using System.Windows.Forms;
using ValueComparison;

namespace ColorLabelDemo
{
	internal partial class MainForm
	{
		/// <summary>The shaft and hole fits offered as labels; a click looks up that fit's limits.</summary>
		private static readonly string[] FitNames = { "h6", "h7", "h9", "g6", "f7", "js6", "k6", "n6", "p6", "H7", "H8", "G7" };

		internal MainForm()
		{
			textHelper = new TextFileHelper();
			InitializeComponent();
			// The fit tables are files in the program folder.
			queryPrefix = AppStorage.UserDataStore.GetExecutableFolder();
		}

		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
			Panel panel = new Panel { Name = "ReservedSlot023", Size = new Size(330, 190), BackColor = Color.AliceBlue };
			codeTextBox = AddBox(panel, "codeTextBox", 10, 10, false);
			titleLabel = new Label { Name = "titleLabel", Location = new Point(120, 10), Size = new Size(100, 21), BorderStyle = BorderStyle.FixedSingle, TextAlign = ContentAlignment.MiddleCenter };
			panel.Controls.Add(titleLabel);
			valueTextBox = AddBox(panel, "valueTextBox", 10, 40, true);
			resultTextBox = AddBox(panel, "resultTextBox", 120, 40, true);
			Button calculateButton = new Button { Name = "calculateButton", Text = "=", Location = new Point(230, 8), Size = new Size(40, 23) };
			calculateButton.Click += OnCalculateClick;
			Button resetButton = new Button { Name = "resetButton", Text = ">>", Location = new Point(280, 8), Size = new Size(40, 23) };
			resetButton.Click += OnResetButtons;
			panel.Controls.Add(calculateButton);
			panel.Controls.Add(resetButton);
			for (int i = 0; i < FitNames.Length; i++)
			{
				Label label = new Label { Name = "fit" + FitNames[i], Text = FitNames[i], BorderStyle = BorderStyle.FixedSingle, TextAlign = ContentAlignment.MiddleCenter, BackColor = Color.AliceBlue };
				label.Location = new Point(10 + (i % 6) * 52, 80 + (i / 6) * 30);
				label.Size = new Size(48, 24);
				label.MouseEnter += OnLabelMouseEnter;
				label.MouseLeave += OnLabelMouseLeave;
				label.Click += OnCategoryLabelClick;
				panel.Controls.Add(label);
			}
			ReservedSlot023 = panel;
			anchorControl = panel;
			ClientSize = panel.Size;
			Controls.Add(panel);
			FormBorderStyle = FormBorderStyle.FixedSingle;
			MaximizeBox = false;
			ShowIcon = false;
			StartPosition = FormStartPosition.CenterScreen;
			Name = "MainForm";
			Load += OnHeartbeat;
		}

		private TextBox AddBox(Panel panel, string name, int x, int y, bool prefixed)
		{
			TextBox box = new TextBox { Name = name, Location = new Point(x, y), Size = new Size(100, 21) };
			if (prefixed)
			{
				box.TextChanged += OnNumberTextChanged;
			}
			panel.Controls.Add(box);
			return box;
		}
	}
}
