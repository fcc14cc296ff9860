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
			if (!IsLocked)
			{
				return;
			}

			if (TAvlLS3tgQgf9UV8GLtu(PreviousValue) > 0)
			{
				Byb0W83FxhsPKhRmKjV4(pageSetup, ExpandTokens((string)PreviousValue, model));
			}
			if (TAvlLS3tgQgf9UV8GLtu(DefaultValue) > 0)
			{
				p4Rd1v3FKxpYtMj6mbnF(pageSetup, ExpandTokens((string)DefaultValue, model));
			}
			if (TAvlLS3tgQgf9UV8GLtu(CurrentItem) > 0)
			{
				CbgikP3F8ZgIQKlYYxDI(pageSetup, ExpandTokens((string)CurrentItem, model));
			}
			// Font is applied to the header only when at least one header field is non-empty, so
			// an unused header keeps its existing font.
			if (NextValue != null && (TAvlLS3tgQgf9UV8GLtu(PreviousValue) > 0 || TAvlLS3tgQgf9UV8GLtu(DefaultValue) > 0 || TAvlLS3tgQgf9UV8GLtu(CurrentItem) > 0))
			{
				ERReNb3FN8g5wflN7fx7(G0tS8r3FHUkdphxKNMdN(pageSetup), NwJNdn3FmV71fYj4N4QE(NextValue));
				raVMwr3F4RqXKgm60lIV(G0tS8r3FHUkdphxKNMdN(pageSetup), X3UybD3FCWWQ02PcB1Vp(Xhs8V23FOqr7UufAZyi1(NextValue)));
			}

			if (TAvlLS3tgQgf9UV8GLtu(SourceValue) > 0)
			{
				kYiwQJ3FzxGqQiTtbWj8(pageSetup, ExpandTokens((string)SourceValue, model));
			}
			if (TAvlLS3tgQgf9UV8GLtu(ExtraValue) > 0)
			{
				qdwUSo3ZYI1pkOLHg7rw(pageSetup, ExpandTokens((string)ExtraValue, model));
			}
			if (TAvlLS3tgQgf9UV8GLtu(TargetValue) > 0)
			{
				fGuF5S3Z3aJNl23FquG4(pageSetup, ExpandTokens((string)TargetValue, model));
			}
			// Same rule for the footer: its font changes only when some footer field has text.
			if (NextValue != null && (TAvlLS3tgQgf9UV8GLtu(SourceValue) > 0 || TAvlLS3tgQgf9UV8GLtu(ExtraValue) > 0 || TAvlLS3tgQgf9UV8GLtu(TargetValue) > 0))
			{
				ERReNb3FN8g5wflN7fx7(HoIXMg3ZJ6CtA7Ef6i7B(pageSetup), NwJNdn3FmV71fYj4N4QE(NextValue));
				raVMwr3F4RqXKgm60lIV(HoIXMg3ZJ6CtA7Ef6i7B(pageSetup), X3UybD3FCWWQ02PcB1Vp(Xhs8V23FOqr7UufAZyi1(NextValue)));
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private string ExpandTokens(string text, ModelDoc2 model)
		{
			string title = (string)EpHeRC3FEhC58EorONxV(model);
			// Splits the document title into parts; the document-name placeholder uses parts[1],
			// so a title that yields fewer than two parts uses the whole title instead.
			string[] parts = (string[])u8CP553FrcvSaxwuH8XX(title);
			// ProcessedCount counts from zero, so the page number shown is one more, e.g.
			// ProcessedCount 0 prints as 1.
			text = (string)w3Abiw3F7NPSHeElc1nC(text, mfog353tjRvn6ZpSlPDj(71550), (ProcessedCount + 1).ToString());
			text = (string)w3Abiw3F7NPSHeElc1nC(text, mfog353tjRvn6ZpSlPDj(71562), TotalCount.ToString());
			text = (string)w3Abiw3F7NPSHeElc1nC(text, mfog353tjRvn6ZpSlPDj(71574), parts.Length > 1 ? parts[1] : title);
			text = (string)w3Abiw3F7NPSHeElc1nC(text, mfog353tjRvn6ZpSlPDj(71588), title);
			// Date and time are read separately, so they can differ slightly if the clock rolls
			// over between the two calls.
			text = (string)w3Abiw3F7NPSHeElc1nC(text, mfog353tjRvn6ZpSlPDj(71600), LAxdlO3oHfSmNYDwfgll().ToShortDateString());
			text = (string)w3Abiw3F7NPSHeElc1nC(text, mfog353tjRvn6ZpSlPDj(71612), LAxdlO3oHfSmNYDwfgll().ToShortTimeString());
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
			if (mmZo2u3g2OQpfWG8QXNK(dialog) != DialogResult.OK)
			{
				NextValue = null;
				xBG5vi3gdNbpEyhQogAO(ValueSource, "");
				return;
			}

			qPQiak3tZ6DUA0CKHBo7(ValueSource, o4K0au3ZebEE12G3SE5c(dialog));
			// The label shows the font name and size joined by a separator string.
			xBG5vi3gdNbpEyhQogAO(ValueSource, DcWHrS3ZlEmp0TPfHJ9M(NwJNdn3FmV71fYj4N4QE(o4K0au3ZebEE12G3SE5c(dialog)), mfog353tjRvn6ZpSlPDj(71364), (object)n9f2IK3Z5Hf7yqF2mY3O(o4K0au3ZebEE12G3SE5c(dialog))));
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void OnConfirmClick(object sender, EventArgs e)
		{
			if (isFontDialogShown)
			{
				return;
			}

			if (gk61TH3ofreIZSckieU9(CancelFlag))
			{
				pRManh3gmWLuwIXo3IuX(mfog353tjRvn6ZpSlPDj(71624), mfog353tjRvn6ZpSlPDj(3584));
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void OnValidateInput(object sender, EventArgs e)
		{
			if (isFontDialogShown)
			{
				return;
			}

			if (gk61TH3ofreIZSckieU9(lastMessage))
			{
				pRManh3gmWLuwIXo3IuX(mfog353tjRvn6ZpSlPDj(71678), mfog353tjRvn6ZpSlPDj(3584));
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void OnBrowseFolderClick(object sender, EventArgs e)
		{
			if (isFontDialogShown)
			{
				return;
			}

			// When the folder option is off, the path box is disabled and both the box and
			// customPrefix are emptied.
			if (!R9Q4173ov54lvcPXOktj(StartFlag))
			{
				YeoeJZ3oJ5EgKPpUXCvD(folderPathBox, false);
				string empty;
				xBG5vi3gdNbpEyhQogAO(folderPathBox, empty = "");
				customPrefix = empty;
				return;
			}

			FolderBrowserDialog dialog = new FolderBrowserDialog();
			Ms0BbC3Zvifq6HdFKgPG(dialog, qGb2DV3gu5ikq836qilQ());
			Mli2Q53ZWgBo4jqEjP7W(dialog, mfog353tjRvn6ZpSlPDj(71742));
			// Cancelling the browser leaves customPrefix empty but still shows a placeholder text
			// and keeps the box enabled.
			if (mmZo2u3g2OQpfWG8QXNK(dialog) != DialogResult.OK)
			{
				customPrefix = "";
				xBG5vi3gdNbpEyhQogAO(folderPathBox, mfog353tjRvn6ZpSlPDj(71802));
				YeoeJZ3oJ5EgKPpUXCvD(folderPathBox, true);
				return;
			}

			object selectedPath = s1tAVr3ZB93UVAGFJMpw(dialog);
			string path = (string)selectedPath;
			xBG5vi3gdNbpEyhQogAO(folderPathBox, selectedPath);
			customPrefix = path;
			YeoeJZ3oJ5EgKPpUXCvD(folderPathBox, true);
			ndlirk3gqwXKIAg6jjy8(s1tAVr3ZB93UVAGFJMpw(dialog));
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void OnCloseClick(object sender, EventArgs e)
		{
			if (isFontDialogShown)
			{
				return;
			}

			if (R9Q4173ov54lvcPXOktj(SizeSource))
			{
				pRManh3gmWLuwIXo3IuX(mfog353tjRvn6ZpSlPDj(71814), mfog353tjRvn6ZpSlPDj(3584));
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void LoadPrinterList(object sender, EventArgs e)
		{
			nXGK3P3Zs3fGWjcKNe4p(EdoT2f3Za5ALL9vAVXvo(HhwI25Camc));
			GqFSau3Zbpj8ZdXimEcF(EdoT2f3Za5ALL9vAVXvo(HhwI25Camc), mfog353tjRvn6ZpSlPDj(71384));
			try
			{
				bool found = false;
				PrinterSettings printerSettings = new PrinterSettings();
				z0895h3FdPudTaOYrnYD(printerSettings, fJ9ekN3tt7qIcnkERVdW(SourceQueue));
				IEnumerator enumerator = (IEnumerator)xSxwFA3FqRshJxQRVnxx(MoaDwH3F6Nvyy2hSc32G(printerSettings));
				try
				{
					while (ifyIiC3gKYDRomlNK32a(enumerator))
					{
						PaperSource paperSource = (PaperSource)Um2HKF3gk2auZfcMHXNk(enumerator);
						string sourceName = (string)TMPOKg3FX76CAoJ5OXS0(paperSource);
						GqFSau3Zbpj8ZdXimEcF(EdoT2f3Za5ALL9vAVXvo(HhwI25Camc), sourceName);
						// If the previously chosen source is not offered by this printer, the
						// selection falls back to the default entry.
						if (YBEauj3ge4Ys0dAp0Ojv(fJ9ekN3tt7qIcnkERVdW(HhwI25Camc), sourceName))
						{
							found = true;
						}
					}
				}
				finally
				{
					// The enumerator is disposed in finally so it is released even if reading a
					// source throws.
					IDisposable disposable = enumerator as IDisposable;
					if (disposable != null)
					{
						ObA6QS3g8wXgPvuE8ImH(disposable);
					}
				}
				if (!found)
				{
					xBG5vi3gdNbpEyhQogAO(HhwI25Camc, mfog353tjRvn6ZpSlPDj(71384));
				}
			}
			catch (Exception ex)
			{
				KGXV6t3t9T2LfjBFFWjl(CRLdGD3tiNcXfyNF2blY(mfog353tjRvn6ZpSlPDj(71864), uw3QRu3tLZLJDQyvCJbt(ex)));
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				ObA6QS3g8wXgPvuE8ImH(components);
			}
			base.Dispose(disposing);
		}
	}
}
