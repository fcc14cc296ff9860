// The lookup panel's missing pieces, written from what MainForm.cs uses: the constructor, the
// layout (the panel a host takes from SharedState, the size/fit/limit boxes, the fit labels) and
// the fit-label click handler, which follows the same family's ConfigEditor.MainForm.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ConfigBrowser
{
	internal partial class MainForm
	{
		internal MainForm()
		{
			InitializeComponent();
			// The fit tables are files under the program folder.
			this.dataPath = GetSessionState();
		}

		private void InitializeComponent()
		{
			Panel panel = FitPanels.FitPanelLayout.Build(this, "SharedState", new[] { "thresholdBox", "pathBox", "filterBox", "outputBox" }, false,
				HandleTextChanged, HandleButtonClick, HandleRunClick, FitPanels.FitPanelLayout.HoleFits, XMFZmfC2ER,
				HandleLabelMouseEnter, HandleLabelMouseLeave, out Control[] slots);
			this.thresholdBox = slots[0];
			this.pathBox = slots[1];
			this.filterBox = slots[2];
			this.outputBox = slots[3];
			this.SharedState = panel;
			this.hostControl = panel;
			AddLoadHandler(this, new EventHandler(HandleLoadEvent));
		}

		/// <summary>
		/// A fit label was clicked (or, with a null sender, the last fit again): the limits of that fit
		/// for the size in thresholdBox are looked up and shown, the larger first, in mm. A failure is
		/// logged.
		/// </summary>
		private void XMFZmfC2ER(object sender, EventArgs e)
		{
			try
			{
				FitPanels.FitPanelLayout.ShowLimits(sender, (Control)this.thresholdBox, (Control)this.pathBox, (Control)this.filterBox, (Control)this.outputBox, this.hoverBaseColor,
					fit => LookupRangeValues((string)ConcatStrings(WrapValue(ToUpperText(fit)), LookupString(71162)), (string)ConvertValue(fit)),
					GetDefaultCount(), (string)LookupString(7740), (value, digits) => (string)InvokeCalculation(new Formatting2.NumberFormatter(), value, digits));
			}
			catch (Exception exception)
			{
				LogException(GetExceptionMessage(exception));
			}
		}
	}
}
