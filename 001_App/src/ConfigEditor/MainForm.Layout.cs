// The hole-fit panel's missing pieces, written from what MainForm.cs uses: the constructor, the
// layout (the panel that a host takes from sharedObject, the size/fit/limit boxes, the fit labels)
// and the fit-label click handler, which follows the same family's ColorLabelDemo.MainForm.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ConfigEditor
{
	internal partial class MainForm
	{
		internal MainForm()
		{
			InitializeComponent();
			// The fit tables are files in the program folder.
			tablePathPrefix = AppStorage.UserDataStore.GetExecutableFolder();
		}

		/// <summary>The panel that the tolerance editor hosts.</summary>
		internal Control MainPanel => (Control)sharedObject;

		private void InitializeComponent()
		{
			Panel panel = FitPanels.FitPanelLayout.Build(this, "sharedObject", new[] { "titleBox", "pathBox", "labelBox", "captionBox" }, false,
				HandlePrefixTextChanged, HandleButtonClick, HandleApplyPathClick, FitPanels.FitPanelLayout.HoleFits, omS9Po4XRuZ,
				HandleLabelMouseEnter, HandleLabelMouseLeave, out Control[] slots);
			titleBox = slots[0];
			pathBox = slots[1];
			labelBox = slots[2];
			captionBox = slots[3];
			sharedObject = panel;
			ownerControl = panel;
			Load += HandleLoad;
		}

		/// <summary>
		/// A fit label was clicked (or, with a null sender, the last fit again): the limits of that fit
		/// for the size in titleBox are looked up and shown, the larger first, in mm.
		/// </summary>
		private void omS9Po4XRuZ(object c, EventArgs d)
		{
			FitPanels.FitPanelLayout.ShowLimits(c, (Control)titleBox, (Control)pathBox, (Control)labelBox, (Control)captionBox, savedBackColor,
				fit => GetRangeValues((string)ConcatStrings(GetNativeValue(ToUpperText(fit)), GetResourceString(71162)), (string)GetNativeValueAlt(fit)),
				DialogService.ConnectionProvider.GetDecimals(), (string)GetResourceString(8932),
				(value, digits) => (string)InvokeNativeMethod(new ValueComparison.TextFileHelper(), value, digits));
		}
	}
}
