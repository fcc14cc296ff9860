/*
 * Fills a SolidWorks page setup's header and footer slots from form fields and handles the form's
 * page-setup controls: font choice, output-folder choice, checkbox warnings and the paper-source
 * list. ApplyPageSetup passes each non-empty field text through ExpandTokens before writing it,
 * and applies the font held in NextValue to whichever of header or footer received text. Most
 * event handlers return at once while isFontDialogShown is set. The folder handler keeps
 * customPrefix and folderPathBox in step, and LoadPrinterList rebuilds PaperSourceCombo for the
 * printer named in SourceQueue.
 */
using System;
using System.Collections;
using System.Drawing.Printing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using SolidWorks.Interop.sldworks;

namespace App.Windows
{
	internal partial class ImportForm : Form
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void ApplyPageSetup(IPageSetup pageSetup, ModelDoc2 model)
		{
			// Nothing is written to the page setup unless IsLocked is true, so an unlocked form
			// leaves the setup exactly as it was.
			if (!IsLocked)
			{
				return;
			}

			// Each slot is set only when its field has text; an empty or zero-length field leaves
			// that slot's existing content untouched rather than clearing it.
			if (GetStringLength(PreviousValue) > 0)
			{
				SetLeftHeader(pageSetup, ExpandTokens((string)PreviousValue, model));
			}
			if (GetStringLength(DefaultValue) > 0)
			{
				SetRightHeader(pageSetup, ExpandTokens((string)DefaultValue, model));
			}
			if (GetStringLength(CurrentItem) > 0)
			{
				SetCenterHeader(pageSetup, ExpandTokens((string)CurrentItem, model));
			}
			// The header font is applied only when a font was chosen and at least one header slot
			// got text, so choosing a font alone changes nothing.
			if (NextValue != null && (GetStringLength(PreviousValue) > 0 || GetStringLength(DefaultValue) > 0 || GetStringLength(CurrentItem) > 0))
			{
				SetTypeFaceName(GetHeaderTextFormat(pageSetup), GetFontName(NextValue));
				// The point size is narrowed to a short for the API; for example, a 10.5 pt font
				// goes through FloatToShort before being set as the character height.
				SetCharHeightInPoints(GetHeaderTextFormat(pageSetup), FloatToShort(GetFontSizeInPoints(NextValue)));
			}

			if (GetStringLength(SourceValue) > 0)
			{
				SetLeftFooter(pageSetup, ExpandTokens((string)SourceValue, model));
			}
			if (GetStringLength(ExtraValue) > 0)
			{
				SetRightFooter(pageSetup, ExpandTokens((string)ExtraValue, model));
			}
			if (GetStringLength(TargetValue) > 0)
			{
				SetCenterFooter(pageSetup, ExpandTokens((string)TargetValue, model));
			}
			// The footer font check matches the header one, so header and footer fonts are decided
			// independently from the same NextValue.
			if (NextValue != null && (GetStringLength(SourceValue) > 0 || GetStringLength(ExtraValue) > 0 || GetStringLength(TargetValue) > 0))
			{
				SetTypeFaceName(GetFooterTextFormat(pageSetup), GetFontName(NextValue));
				SetCharHeightInPoints(GetFooterTextFormat(pageSetup), FloatToShort(GetFontSizeInPoints(NextValue)));
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private string ExpandTokens(string text, ModelDoc2 model)
		{
			string title = (string)GetDocumentPath(model);
			// Splits the document title into parts; the document-name placeholder uses parts[1],
			// so a title that yields fewer than two parts uses the whole title instead.
			string[] parts = (string[])SplitFileName(title);
			// The counter shown is one-based: with ProcessedCount at 0 and TotalCount at 3, the
			// two placeholders become "1" and "3".
			text = (string)ReplaceText(text, GetResourceString(71550), (ProcessedCount + 1).ToString());
			text = (string)ReplaceText(text, GetResourceString(71562), TotalCount.ToString());
			text = (string)ReplaceText(text, GetResourceString(71574), parts.Length > 1 ? parts[1] : title);
			text = (string)ReplaceText(text, GetResourceString(71588), title);
			// Date and time are read separately, so each placeholder reflects the moment of its
			// own replacement.
			text = (string)ReplaceText(text, GetResourceString(71600), GetCurrentDateTime().ToShortDateString());
			text = (string)ReplaceText(text, GetResourceString(71612), GetCurrentDateTime().ToShortTimeString());
			return text;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void OnFontLinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			if (isFontDialogShown)
			{
				return;
			}

			FontDialog dialog = new FontDialog();
			// Cancelling the dialog clears NextValue and the label, which stops ApplyPageSetup
			// from setting any header or footer font.
			if (ShowCommonDialog(dialog) != DialogResult.OK)
			{
				NextValue = null;
				SetControlText(ValueSource, "");
				return;
			}

			SetControlFont(ValueSource, GetDialogFont(dialog));
			// The label is drawn in the chosen font and shows its name and size joined by a
			// resource separator.
			SetControlText(ValueSource, ConcatThreeValues(GetFontName(GetDialogFont(dialog)), GetResourceString(71364), GetFontSize(GetDialogFont(dialog))));
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void OnConfirmClick(object sender, EventArgs e)
		{
			if (isFontDialogShown)
			{
				return;
			}

			// This handler only shows a warning when the box is checked and changes no state.
			if (IsChecked(CancelFlag))
			{
				ShowMessageWithTitle(GetResourceString(71624), GetResourceString(3584));
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void OnValidateInput(object sender, EventArgs e)
		{
			if (isFontDialogShown)
			{
				return;
			}

			if (IsChecked(lastMessage))
			{
				ShowMessageWithTitle(GetResourceString(71678), GetResourceString(3584));
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void OnBrowseFolderClick(object sender, EventArgs e)
		{
			if (isFontDialogShown)
			{
				return;
			}

			// When the option is unchecked, the path box is hidden and emptied and customPrefix is
			// reset, so no stale folder survives.
			if (!IsChecked(StartFlag))
			{
				SetControlVisible(folderPathBox, false);
				string empty;
				SetControlText(folderPathBox, empty = "");
				customPrefix = empty;
				return;
			}

			FolderBrowserDialog dialog = new FolderBrowserDialog();
			SetSelectedFolderPath(dialog, GetLastSelectedPath());
			SetFolderDialogDescription(dialog, GetResourceString(71742));
			// A cancelled browse leaves customPrefix empty but keeps the box visible with resource
			// text in place of a path.
			if (ShowCommonDialog(dialog) != DialogResult.OK)
			{
				customPrefix = "";
				SetControlText(folderPathBox, GetResourceString(71802));
				SetControlVisible(folderPathBox, true);
				return;
			}

			object selectedPath = GetSelectedFolderPath(dialog);
			string path = (string)selectedPath;
			SetControlText(folderPathBox, selectedPath);
			customPrefix = path;
			SetControlVisible(folderPathBox, true);
			// Saving the chosen folder lets the next browse open at the same location.
			SetLastSelectedPath(GetSelectedFolderPath(dialog));
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void OnCloseClick(object sender, EventArgs e)
		{
			if (isFontDialogShown)
			{
				return;
			}

			if (IsChecked(SizeSource))
			{
				ShowMessageWithTitle(GetResourceString(71814), GetResourceString(3584));
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void LoadPrinterList(object sender, EventArgs e)
		{
			ClearComboItems(GetComboItems(PaperSourceCombo));
			// The default entry is added first, so the list is never empty even if reading the
			// printer fails.
			AddComboItem(GetComboItems(PaperSourceCombo), GetResourceString(71384));
			try
			{
				bool found = false;
				PrinterSettings printerSettings = new PrinterSettings();
				// Paper sources are read for whichever printer name SourceQueue currently shows.
				SetPrinterName(printerSettings, GetControlText(SourceQueue));
				IEnumerator enumerator = (IEnumerator)GetPaperSourceEnumerator(GetPaperSources(printerSettings));
				try
				{
					while (MoveNextItem(enumerator))
					{
						PaperSource paperSource = (PaperSource)GetCurrentItem(enumerator);
						string sourceName = (string)GetPaperSourceName(paperSource);
						AddComboItem(GetComboItems(PaperSourceCombo), sourceName);
						if (StringsEqual(GetControlText(PaperSourceCombo), sourceName))
						{
							found = true;
						}
					}
				}
				finally
				{
					// The enumerator is disposed in finally when it supports IDisposable, matching
					// what a foreach loop would do.
					IDisposable disposable = enumerator as IDisposable;
					if (disposable != null)
					{
						DisposeObject(disposable);
					}
				}
				// If the combo's current text matches no source of this printer, it falls back to
				// the default entry.
				if (!found)
				{
					SetControlText(PaperSourceCombo, GetResourceString(71384));
				}
			}
			catch (Exception ex)
			{
				// Any failure while querying the printer is reported with the exception message
				// and does not propagate to the caller.
				ProcessItem(ConcatStrings(GetResourceString(71864), GetExceptionMessage(ex)));
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override void Dispose(bool disposing)
		{
			// Designer components are released only on explicit disposal, not when called from a
			// finalizer.
			if (disposing && components != null)
			{
				DisposeObject(components);
			}
			base.Dispose(disposing);
		}
	}
}
