using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using SolidWorks.Interop.sldworks;
using SolidWorksAutomation2;
using SolidWorksDrawingTools2;
using SwToolbarForms;

namespace DrawingLayout
{
	internal partial class DrawingLayoutForm : Form
	{
		/// <summary>
		/// Passes each control group, paired with a localized text entry, to comparison helpers
		/// whose results are discarded, so closing the form is never cancelled here.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void HandleFormClosing(object sender, FormClosingEventArgs e)
		{
			ValuesEqual(CollectLeftControls(), Spare062);
			ValuesEqual(CollectHeaderControls(), GetLocalizedText(103392));
			IsValueMatch(Spare243, GetLocalizedText(103418));
			ValuesEqual(CollectFooterControls(), GetLocalizedText(103448));
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private Control[] CollectLeftControls()
		{
			// Spare278 is listed twice, so this array has one more entry than distinct controls,
			// which matters to any code that counts or indexes it.
			return new Control[]
			{
				Spare211,
				Spare213,
				Spare212,
				Spare232,
				L4fR3QULU0,
				Spare210,
				zCURV8Ujoy,
				Spare209,
				Spare215,
				Spare278,
				Spare278,
				Spare216,
				Spare293,
				Spare237,
				Spare236,
				Spare258,
				Spare260,
				Spare261,
				Spare259,
				Spare257,
				Spare228,
				Spare230,
				Spare227,
				Spare242,
				Spare241,
				Spare240,
				Spare243,
				Spare256,
				Spare262,
				Spare291,
				Spare300
			};
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private Control[] CollectHeaderControls()
		{
			return new Control[]
			{
				Spare248,
				Spare247,
				Spare246,
				eU4RygrUBK,
				Spare234,
				Spare295
			};
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private Control[] CollectFooterControls()
		{
			return new Control[]
			{
				Spare268,
				Spare270,
				Spare272,
				Spare273,
				q8j5fMPULD,
				Spare269,
				Spare275,
				Spare276,
				Spare277
			};
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private Control[] CollectButtonControls()
		{
			return new Control[]
			{
				Spare214,
				Spare279,
				Spare251,
				Spare216,
				Spare292
			};
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void SplitPathsOnLinkClick(object sender, LinkLabelLinkClickedEventArgs e)
		{
			// Builds a new copy of the document text with a blank line inserted before each line
			// that contains the localized marker.
			List<string> lines = new List<string>();
			string[] sourceLines = (string[])GetTextLines(((ToolbarForm)Spare064).DocumentTextBox);
			for (int i = 0; i < sourceLines.Length; i++)
			{
				string line = sourceLines[i];
				// The line is lower-cased before the search, so matching is case-insensitive only
				// if the marker text is itself lower case.
				if (FindTextPosition(ToLowerText(line), GetLocalizedText(9458)) != -1
					&& GetListCount(lines) > 0
					&& GetTextLength(lines[GetListCount(lines) - 1]) > 0)
				{
					// A blank is added only when the output already has a line and that line is
					// not empty, so the text never starts with a blank and never gets two blanks
					// in a row; for example, "a", "Marker b" becomes "a", "", "Marker b".
					lines.Add("");
				}
				lines.Add(line);
			}
			// The whole text box is replaced in one call, after the loop has finished reading the
			// original lines.
			SetTextLines(((ToolbarForm)Spare064).DocumentTextBox, ListToArray(lines));
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void OpenDocsLink(object sender, LinkLabelLinkClickedEventArgs e)
		{
			OpenTextBoxTarget(Spare248, null);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void OpenWebsiteLink(object sender, LinkLabelLinkClickedEventArgs e)
		{
			OpenTextBoxTarget(Spare247, null);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void OpenSupportLink(object sender, LinkLabelLinkClickedEventArgs e)
		{
			OpenTextBoxTarget(Spare246, null);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void RefreshFieldStates(object sender, EventArgs e)
		{
			if (configurationData == null)
			{
				return;
			}
			// Starts at 8 when no listed radio is checked, and each later check overrides earlier
			// ones, so if Spare269 is checked the result is 0 whatever else is checked.
			int seats = 8;
			if (IsRadioChecked(Spare270))
			{
				seats = 7;
			}
			if (IsRadioChecked(Spare272))
			{
				seats = 3;
			}
			if (IsRadioChecked(Spare273))
			{
				seats = 2;
			}
			if (IsRadioChecked(q8j5fMPULD))
			{
				seats = 1;
			}
			if (IsRadioChecked(Spare269))
			{
				seats = 0;
			}
			((StateFlags.ConfigurationData)configurationData).MaxSeats = seats;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void UpdateStatusOnClick(object sender, EventArgs e)
		{
			if (configurationData == null)
			{
				return;
			}
			StateFlags.ConfigurationData config = (StateFlags.ConfigurationData)configurationData;
			// The first checked radio in this order wins, and RetryCount keeps its previous value
			// when none of the three is checked.
			if (IsRadioChecked(Spare277))
			{
				config.RetryCount = 1;
			}
			else if (IsRadioChecked(Spare276))
			{
				config.RetryCount = 2;
			}
			else if (IsRadioChecked(Spare275))
			{
				config.RetryCount = 3;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void CloseSolidWorksDocument()
		{
			StateFlags.ConfigurationData config = (StateFlags.ConfigurationData)configurationData;
			// Saving and closing happen only in silent mode, and only when a document path is set
			// and an active model resolves.
			if (config.IsSilentMode)
			{
				try
				{
					if (GetTextLength(config.DocumentToClose) > 0)
					{
						ModelDoc2 model = ResolveActiveModel();
						if (model != null)
						{
							SaveModelDocument(model);
							((ISldWorks)SolidWorksLauncher.SolidWorksApp).CloseDoc((string)config.DocumentToClose);
						}
					}
					// Any exception is swallowed, which skips this reset but still lets the
					// window-closing check below run.
					Spare120 = null;
				}
				catch
				{
				}
			}
			// Closes the form only when Spare060 is exactly 1, regardless of the silent-mode
			// outcome above.
			if (Spare060 == 1)
			{
				CloseWindow(this);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private string ResolvePathFields()
		{
			StateFlags.ConfigurationData config = (StateFlags.ConfigurationData)configurationData;
			DrawingViewHelper helper = (DrawingViewHelper)Spare112;
			string text = "";
			// The same text variable is passed by reference to every open call, so the return
			// value holds whatever the last call left in it.
			Spare117 = helper.OpenLayoutDocument(config.ServerUrl, null, true, config.IsSilentMode, ref text);
			// Reuses the previous result when the two paths match case-insensitively, to avoid
			// opening the same document twice.
			if (AreStringsEqual(ToLowerText(config.ClientId), ToLowerText(config.ServerUrl)))
			{
				Spare118 = Spare117;
			}
			else
			{
				Spare118 = helper.OpenLayoutDocument(config.ClientId, null, true, config.IsSilentMode, ref text);
			}
			// ContactEmail is compared only with ClientId, so it is opened again even when it
			// equals ServerUrl, unless it also equals ClientId.
			if (AreStringsEqual(ToLowerText(config.ContactEmail), ToLowerText(config.ClientId)))
			{
				Spare119 = Spare118;
			}
			else
			{
				Spare119 = helper.OpenLayoutDocument(config.ContactEmail, null, true, config.IsSilentMode, ref text);
			}
			return text;
		}
	}
}
