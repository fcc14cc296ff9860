using System;
using System.Drawing;
using System.Windows.Forms;
using SolidWorks.Interop.sldworks;

namespace SolidWorksSheetDialog
{
	// Layout and name composition of the form, written from the fields and helpers of SheetNameForm.cs (both were missing).
	internal partial class SheetNameForm
	{
		/// <summary>
		/// Builds the sheet name from the pattern in SheetName: each braced token is replaced by its value.
		/// Tokens resourceText8..11 stand for the document's file name, the sheet's name, the sheet's number and
		/// the sheet's paper size; any other token is read as a custom property of the document. With the first
		/// option the result is made safe as a file name, the second rebuilds the document before reading, the
		/// third pads the sheet number to two digits and the fourth reuses names already built for the same key.
		/// </summary>
		internal string ComposeSheetName(ModelDoc2 document, Sheet sheet, string suffix)
		{
			object sheetName = sheet == null ? "" : sheet.GetName();
			object key = ConcatThreeStrings(document.GetPathName(), sheetName, suffix);
			if (fourthOption && HasCachedSheet(sheetCache, key))
			{
				return (string)GetCachedSheet(sheetCache, key);
			}
			if (secondOption)
			{
				RebuildDocument(document);
			}
			object result = SheetName;
			foreach (string token in TextFileTools.TextHelpers2.ExtractCurlyBraced(SheetName))
			{
				object value;
				if (StringsEqual(token, resourceText8))
				{
					value = System.IO.Path.GetFileNameWithoutExtension(document.GetPathName());
				}
				else if (StringsEqual(token, resourceText9))
				{
					value = sheetName;
				}
				else if (StringsEqual(token, resourceText10))
				{
					value = (SheetIndex + 1).ToString();
					if (thirdOption && GetLength(value) < 2)
					{
						value = GetItemAt(value, 2);
					}
				}
				else if (StringsEqual(token, resourceText11))
				{
					value = sheet == null ? "" : ResolveSheetName(new SolidWorksDrawingTools2.DrawingViewHelper(), sheet);
				}
				else
				{
					value = FormatSheetName(null, token, null, document, "");
				}
				result = ReplaceText(result, ConcatThreeStrings("{", token, "}"), value);
			}
			result = ConcatStrings(result, suffix);
			if (firstOption)
			{
				result = NormalizeValue(result);
			}
			((System.Collections.Hashtable)sheetCache)[key] = result;
			return (string)result;
		}

		private void InitializeComponent()
		{
			dialogControl1 = new Button();
			dialogControl2 = new Button();
			dialogControl3 = new TextBox();
			firstCheckBox = new CheckBox();
			secondCheckBox = new CheckBox();
			thirdCheckBox = new CheckBox();
			fourthCheckBox = new CheckBox();
			SheetNameBox = new TextBox();
			tokenControl = new LinkLabel();
			SuspendControlLayout(this);

			SetBorderStyle(SheetNameBox, BorderStyle.FixedSingle);
			SetAnchor(SheetNameBox, AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
			SetLocation(SheetNameBox, new Point(12, 12));
			SetControlName(SheetNameBox, "SheetNameBox");
			SetSize(SheetNameBox, new System.Drawing.Size(360, 20));
			SetTabIndex(SheetNameBox, 0);

			SetAutoSize(tokenControl, true);
			SetLocation(tokenControl, new Point(12, 40));
			SetControlName(tokenControl, "tokenControl");
			SetTabIndex(tokenControl, 1);
			SetTabStop(tokenControl, true);
			SetText(tokenControl, ConcatThreeStrings("{", resourceText8, "}"));
			AddLinkClickedHandler(tokenControl, new LinkLabelLinkClickedEventHandler(TokenLink_LinkClicked));

			object[] checkBoxes = { firstCheckBox, secondCheckBox, thirdCheckBox, fourthCheckBox };
			object[] captions = { resourceText2, resourceText3, resourceText4, resourceText5 };
			for (int i = 0; i < checkBoxes.Length; i++)
			{
				SetAutoSize(checkBoxes[i], true);
				SetLocation(checkBoxes[i], new Point(12, 64 + i * 24));
				SetControlName(checkBoxes[i], ConcatStrings("checkBox", (i + 1).ToString()));
				SetTabIndex(checkBoxes[i], 2 + i);
				SetText(checkBoxes[i], captions[i]);
				SetUseVisualStyleBackColor(checkBoxes[i], true);
			}
			SetChecked(firstCheckBox, true);
			SetCheckState(firstCheckBox, CheckState.Checked);

			SetBackColor(dialogControl3, SystemColors.Control);
			SetBorderStyle(dialogControl3, BorderStyle.None);
			SetForeColor(dialogControl3, GetBlueColor());
			SetFont(dialogControl3, new Font(FontFamily.GenericSansSerif, 8f));
			SetMultiline(dialogControl3, true);
			SetScrollBars(dialogControl3, ScrollBars.Vertical);
			SetLocation(dialogControl3, new Point(12, 164));
			SetControlName(dialogControl3, "dialogControl3");
			SetSize(dialogControl3, new System.Drawing.Size(360, 60));
			SetTabIndex(dialogControl3, 6);
			SetText(dialogControl3, ConcatThreeStrings(resourceText6, Environment.NewLine, resourceText7));

			SetAnchor(dialogControl1, AnchorStyles.Bottom | AnchorStyles.Right);
			SetDialogResult(dialogControl1, DialogResult.OK);
			SetFlatStyle(dialogControl1, FlatStyle.System);
			SetLocation(dialogControl1, new Point(216, 234));
			SetControlName(dialogControl1, "dialogControl1");
			SetSize(dialogControl1, new System.Drawing.Size(75, 23));
			SetTabIndex(dialogControl1, 7);
			SetText(dialogControl1, "OK");
			AddClickHandler(dialogControl1, new EventHandler(OkButton_Click));

			SetAnchor(dialogControl2, AnchorStyles.Bottom | AnchorStyles.Right);
			SetDialogResult(dialogControl2, DialogResult.Cancel);
			SetFlatStyle(dialogControl2, FlatStyle.System);
			SetLocation(dialogControl2, new Point(297, 234));
			SetControlName(dialogControl2, "dialogControl2");
			SetSize(dialogControl2, new System.Drawing.Size(75, 23));
			SetTabIndex(dialogControl2, 8);
			SetText(dialogControl2, "Cancel");
			AddClickHandler(dialogControl2, new EventHandler(CancelButton_Click));

			SetAutoScaleDimensions(this, new SizeF(6f, 12f));
			SetAutoScaleMode(this, AutoScaleMode.Font);
			SetClientSize(this, new System.Drawing.Size(384, 269));
			object controls = GetControls(this);
			AddControl(controls, SheetNameBox);
			AddControl(controls, tokenControl);
			foreach (object checkBox in checkBoxes)
			{
				AddControl(controls, checkBox);
			}
			AddControl(controls, dialogControl3);
			AddControl(controls, dialogControl1);
			AddControl(controls, dialogControl2);
			SetMaximizeBox(this, false);
			SetName(this, "SheetNameForm");
			SetShowIcon(this, false);
			SetShowInTaskbar(this, false);
			SetStartPosition(this, FormStartPosition.CenterParent);
			SetText(this, resourceText1);
			AddLoadHandler(this, new EventHandler(SheetNameForm_Load));
			ResumeControlLayout(this, false);
			PerformControlLayout(this);
		}
	}
}
