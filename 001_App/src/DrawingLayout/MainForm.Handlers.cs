using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using SolidWorks.Interop.sldworks;
using AppInitializer = Bootstrap5.AppInitializer;
using DrawingSheetReader = DrawingExport2.DrawingSheetReader;
using ProgressDialog = AuthorPanelTools.ProgressDialog;
using SolidWorksSessionManager = BinderServices.SolidWorksSessionManager;

namespace DrawingLayout
{
	internal partial class MainForm : Form
	{
		/// <summary>
		/// Three calls, each given a freshly built control group or a single control, paired with a
		/// second value: the stored SavedControls or a localized string looked up by number.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void OnFormClosing(object sender, FormClosingEventArgs e)
		{
			AreEqualValues(BuildPrimaryControls(), SavedControls);
			AreEqualValues(BuildSecondaryControls(), GetLocalizedText(166106));
			IsValueMatch(LogoBox, GetLocalizedText(166132));
			AreEqualValues(BuildTertiaryControls(), GetLocalizedText(166162));
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private Control[] BuildPrimaryControls()
		{
			// A new array is built on every call, so nothing is cached between form closings; each
			// control's position is fixed by its index.
			Control[] controls = new Control[31];
			controls[0] = (Control)BrowseButton;
			controls[1] = (Control)CancelButton;
			controls[2] = (Control)ExportButton;
			controls[3] = (Control)ThumbnailPicture;
			controls[4] = (Control)AuthorBox;
			controls[5] = (Control)PathTextBox;
			controls[6] = (Control)mgC9ladp9lX;
			controls[7] = (Control)SummaryLabel;
			controls[8] = (Control)OptionsPanel;
			controls[9] = (Control)SettingsBox;
			controls[10] = (Control)SettingsBox;
			controls[11] = (Control)FooterLabel;
			controls[12] = (Control)PageBox;
			controls[13] = (Control)DescriptionBox;
			controls[14] = (Control)PreviewPicture;
			controls[15] = (Control)Value137;
			controls[16] = (Control)DepthBox;
			controls[17] = (Control)RotationBox;
			controls[18] = (Control)HeightBox;
			controls[19] = (Control)SizeBox;
			controls[20] = (Control)ProgressBar;
			controls[21] = (Control)StatusLabel;
			controls[22] = (Control)ModelNameBox;
			controls[23] = (Control)HelpLink;
			controls[24] = (Control)LicenseLink;
			controls[25] = (Control)Value119;
			controls[26] = (Control)LogoBox;
			controls[27] = (Control)ToolbarPanel;
			controls[28] = (Control)ScaleBox;
			controls[29] = (Control)LayerBox;
			controls[30] = (Control)FooterBox;
			return controls;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private Control[] BuildSecondaryControls()
		{
			Control[] controls = new Control[6];
			controls[0] = (Control)DocsLink;
			controls[1] = (Control)SupportLink;
			controls[2] = (Control)ForumLink;
			controls[3] = (Control)TitleLabel;
			controls[4] = (Control)QualityTrackBar;
			controls[5] = (Control)MarginBox;
			return controls;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private Control[] BuildTertiaryControls()
		{
			Control[] controls = new Control[9];
			controls[0] = (Control)ColorButton;
			controls[1] = (Control)ResetButton;
			controls[2] = (Control)RefreshButton;
			controls[3] = (Control)SaveButton;
			controls[4] = (Control)ApplyButton;
			controls[5] = (Control)BorderPanel;
			controls[6] = (Control)OpenButton;
			controls[7] = (Control)CloseButton;
			controls[8] = (Control)HelpButton;
			return controls;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private Control[] BuildExtraControls()
		{
			Control[] controls = new Control[5];
			controls[0] = (Control)OutputFolderBox;
			controls[1] = (Control)UnitsBox;
			controls[2] = (Control)NotesBox;
			controls[3] = (Control)FooterLabel;
			controls[4] = (Control)Value171;
			return controls;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void OnPathLinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			List<string> result = new List<string>();
			// The dialog's output text is read as whole lines, rebuilt in a new list and then
			// written back in one assignment at the end.
			string[] lines = (string[])GetTextLines(((ProgressDialog)ParamsSource).OutputTextBox);
			for (int i = 0; i < lines.Length; i++)
			{
				string line = lines[i];
				// The match is case-insensitive on the line's side only: the line is lowercased
				// before the search, while the localized text is used as given.
				if (FindTextIndex(ToLowerText(line), GetLocalizedText(19726)) != -1)
				{
					// A blank separator is added only when the previous kept line is non-empty.
					// This stops blank lines from doubling and means no blank is added before the
					// first line. For example, "a", "M b", "M c" (M marking a match) become "a",
					// "", "M b", "", "M c".
					if (GetListCount(result) > 0 && GetStringLength(result[GetListCount(result) - 1]) > 0)
					{
						result.Add("");
					}
				}
				result.Add(line);
			}
			SetTextLines(((ProgressDialog)ParamsSource).OutputTextBox, ToStringArray(result));
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void OnDocsLinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			// All three link handlers route through OpenLinkTarget with their own LinkLabel and no
			// event args; the sender and e they receive are ignored.
			OpenLinkTarget(DocsLink, null);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void OnSupportLinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			OpenLinkTarget(SupportLink, null);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void OnForumLinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			OpenLinkTarget(ForumLink, null);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void OnStateChanged(object sender, EventArgs e)
		{
			// Without a context object there is nowhere to store the choice, and the early return
			// keeps the assignment at the end from running on null.
			if (ContextHandle == null)
			{
				return;
			}
			// 8 is the default when no radio button is checked. Later checks overwrite earlier
			// ones, so if several were checked the last match in this order wins. For example,
			// only SaveButton checked gives RetryLimit 2.
			int value = 8;
			if (GetRadioChecked(ColorButton))
			{
				value = 8;
			}
			if (GetRadioChecked(ResetButton))
			{
				value = 7;
			}
			if (GetRadioChecked(RefreshButton))
			{
				value = 3;
			}
			if (GetRadioChecked(SaveButton))
			{
				value = 2;
			}
			if (GetRadioChecked(ApplyButton))
			{
				value = 1;
			}
			if (GetRadioChecked(BorderPanel))
			{
				value = 0;
			}
			((AppInitializer)ContextHandle).RetryLimit = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void OnModeChanged(object sender, EventArgs e)
		{
			if (ContextHandle == null)
			{
				return;
			}
			// The first checked button wins and returns at once. If none of the three is checked,
			// Priority is left unchanged.
			if (GetRadioChecked(HelpButton))
			{
				((AppInitializer)ContextHandle).Priority = 1;
				return;
			}
			if (GetRadioChecked(CloseButton))
			{
				((AppInitializer)ContextHandle).Priority = 2;
				return;
			}
			if (GetRadioChecked(OpenButton))
			{
				((AppInitializer)ContextHandle).Priority = 3;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void CloseModelDocument()
		{
			// Saving and closing run only in the locked state. Any exception from resolving,
			// saving or closing is shown to the user and the form stays open. If one occurs,
			// CurrentModel is left as it was.
			if (((AppInitializer)ContextHandle).IsLocked)
			{
				try
				{
					// An empty Key skips the save and close but still reaches the clearing of
					// CurrentModel below.
					if (GetStringLength(((AppInitializer)ContextHandle).Key) > 0)
					{
						ModelDoc2 model = ResolveActiveDocument();
						if (model != null)
						{
							// The document is saved before CloseDoc is called with the same Key,
							// so its changes are written before it is closed.
							SaveModelDoc(model);
							((ISldWorks)SolidWorksSessionManager.SolidWorksApp).CloseDoc((string)((AppInitializer)ContextHandle).Key);
						}
					}
					// This is reached only when nothing above threw, whether or not a document was
					// actually closed.
					this.CurrentModel = null;
				}
				catch (Exception ex)
				{
					// Passing this as the owner ties the message box to this form.
					MessageBox.Show(this, ex.Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
					return;
				}
			}
			// Runs when the close above succeeded or was not attempted.
			if (ActiveStep == 1)
			{
				// The form closes itself only when ActiveStep is 1; at any other step it stays
				// open.
				CloseForm(this);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private string ResolveOutputPath()
		{
			// A single message string is shared by reference across every ResolvePath call below,
			// so the caller gets its value as it stands after the last call made.
			string message = "";
			ResolvedDirectory = ((DrawingSheetReader)Resolver).ResolvePath((string)((AppInitializer)ContextHandle).ErrorMessage, null, true, ((AppInitializer)ContextHandle).IsLocked, ref message);
			// When Prefix equals ErrorMessage, ignoring case, the directory already resolved is
			// reused and one ResolvePath call is skipped.
			if (AreStringsEqual(ToLowerText(((AppInitializer)ContextHandle).Prefix), ToLowerText(((AppInitializer)ContextHandle).ErrorMessage)))
			{
				ResolvedPath = ResolvedDirectory;
			}
			else
			{
				ResolvedPath = ((DrawingSheetReader)Resolver).ResolvePath((string)((AppInitializer)ContextHandle).Prefix, null, true, ((AppInitializer)ContextHandle).IsLocked, ref message);
			}
			// The same reuse applies one step further down the chain: a Description equal to
			// Prefix takes ResolvedPath, so at minimum one resolution and at most three are
			// performed.
			if (AreStringsEqual(ToLowerText(((AppInitializer)ContextHandle).Description), ToLowerText(((AppInitializer)ContextHandle).Prefix)))
			{
				OutputPath = ResolvedPath;
			}
			else
			{
				OutputPath = ((DrawingSheetReader)Resolver).ResolvePath((string)((AppInitializer)ContextHandle).Description, null, true, ((AppInitializer)ContextHandle).IsLocked, ref message);
			}
			return message;
		}
	}
}
