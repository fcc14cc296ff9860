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
			Panel panel = FitPanels.FitPanelLayout.Build(this, "ReservedSlot023", new[] { "codeTextBox", "titleLabel", "valueTextBox", "resultTextBox" }, true,
				OnNumberTextChanged, OnCalculateClick, OnResetButtons, FitNames, OnCategoryLabelClick, OnLabelMouseEnter, OnLabelMouseLeave, out Control[] slots);
			codeTextBox = (TextBox)slots[0];
			titleLabel = (Label)slots[1];
			valueTextBox = (TextBox)slots[2];
			resultTextBox = (TextBox)slots[3];
			ReservedSlot023 = panel;
			anchorControl = panel;
			Load += OnHeartbeat;
		}
	}
}
