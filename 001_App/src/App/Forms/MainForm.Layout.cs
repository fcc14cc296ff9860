using System;
using System.Drawing;
using System.Windows.Forms;

namespace App.Forms
{
	/// <summary>
	/// Layout of the fit/tolerance lookup (MainForm.cs), written from the fields and handlers that file uses: the
	/// fit label (titleControl), the size box (subtitleControl), the two limit boxes (detailControl, statusControl),
	/// the fit labels that pick a fit, and the panel (SharedControl) that DimensionEditor2 hosts on its own form.
	/// </summary>
	internal partial class MainForm
	{
		/// <summary>The shaft and hole fits offered as labels; a click looks up that fit's limits. The lookup names its table by
		/// the upper-cased fit, so no two labels differ in case alone.</summary>
		private static readonly string[] FitNames = { "h6", "h9", "g6", "f7", "js6", "k6", "n6", "p6", "H7", "H8", "G7" };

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
			Panel panel = FitPanels.FitPanelLayout.Build(this, "sharedPanel", new[] { "sizeTextBox", "titleLabel", "upperTextBox", "lowerTextBox" }, true,
				OnValueTextChanged, OnCalculateClick, ClickFormButtons, FitNames, OnOptionLabelClick, OnLabelMouseEnter, OnLabelMouseLeave, out Control[] slots);
			subtitleControl = slots[0];
			titleControl = slots[1];
			detailControl = slots[2];
			statusControl = slots[3];
			hostControl = panel.Controls["applyButton"];
			SharedControl = panel;
			Shown += OnFormShown;
		}
	}
}
