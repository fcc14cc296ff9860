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
		/// <summary>The hole fits offered as labels; a click looks up that fit's limits.</summary>
		private static readonly string[] FitNames = { "H6", "H7", "H8", "H9", "H11", "G7", "F8", "JS7", "K7", "N7", "P7" };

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
			Panel panel = new Panel();
			panel.Name = "sharedObject";
			panel.Size = new Size(330, 190);
			panel.BackColor = GetAliceBlueColor();
			titleBox = AddBox(panel, "titleBox", 10, 10, false);
			pathBox = AddBox(panel, "pathBox", 120, 10, false);
			labelBox = AddBox(panel, "labelBox", 10, 40, true);
			captionBox = AddBox(panel, "captionBox", 120, 40, true);
			Button lookupButton = new Button { Name = "lookupButton", Text = "=", Location = new Point(230, 8), Size = new Size(40, 23) };
			AddClickHandler(lookupButton, new EventHandler(HandleButtonClick));
			Button applyButton = new Button { Name = "applyButton", Text = ">>", Location = new Point(280, 8), Size = new Size(40, 23) };
			AddClickHandler(applyButton, new EventHandler(HandleApplyPathClick));
			panel.Controls.Add(lookupButton);
			panel.Controls.Add(applyButton);
			for (int i = 0; i < FitNames.Length; i++)
			{
				Label label = new Label();
				label.Name = "fit" + FitNames[i];
				label.Text = FitNames[i];
				label.BorderStyle = BorderStyle.FixedSingle;
				label.TextAlign = ContentAlignment.MiddleCenter;
				label.Location = new Point(10 + (i % 6) * 52, 80 + (i / 6) * 30);
				label.Size = new Size(48, 24);
				label.BackColor = GetAliceBlueColor();
				AddMouseEnterHandler(label, new EventHandler(HandleLabelMouseEnter));
				AddMouseLeaveHandler(label, new EventHandler(HandleLabelMouseLeave));
				AddClickHandler(label, new EventHandler(omS9Po4XRuZ));
				panel.Controls.Add(label);
			}
			sharedObject = panel;
			ownerControl = panel;
			ClientSize = panel.Size;
			Controls.Add(panel);
			FormBorderStyle = FormBorderStyle.FixedSingle;
			MaximizeBox = false;
			ShowIcon = false;
			StartPosition = FormStartPosition.CenterScreen;
			Name = "MainForm";
			Load += HandleLoad;
		}

		private TextBox AddBox(Panel panel, string name, int x, int y, bool prefixed)
		{
			TextBox box = new TextBox { Name = name, Location = new Point(x, y), Size = new Size(100, 21) };
			if (prefixed)
			{
				AddTextChangedHandler(box, new EventHandler(HandlePrefixTextChanged));
			}
			panel.Controls.Add(box);
			return box;
		}

		/// <summary>
		/// A fit label was clicked (or, with a null sender, the last fit again): the limits of that fit
		/// for the size in titleBox are looked up and shown, the larger first, in mm.
		/// </summary>
		private void omS9Po4XRuZ(object c, EventArgs d)
		{
			if (c != null)
			{
				Label label = (Label)c;
				SetText(pathBox, GetText(label));
				SetBackColor(pathBox, savedBackColor);
			}
			if (GetTextLength(TrimText(GetText(titleBox))) == 0 || GetTextLength(GetText(pathBox)) == 0)
			{
				FocusControl(titleBox);
				return;
			}
			string fit = (string)GetText(pathBox);
			string tableName = (string)ConcatStrings(GetNativeValue(ToUpperText(fit)), GetResourceString(71162));
			string[] values = GetRangeValues(tableName, (string)GetNativeValueAlt(fit));
			if (values == null)
			{
				SetText(labelBox, "");
				SetText(captionBox, "");
				return;
			}
			int digits = DialogService.ConnectionProvider.OgRNY27wL3k();
			double first = ToDoubleValue(values[0]);
			double second = ToDoubleValue(values[1]);
			double maximum = RoundDouble(MaxDouble(first, second) / 1000d, digits);
			double minimum = RoundDouble(MinDouble(first, second) / 1000d, digits);
			ValueComparison.TextFileHelper formatter = new ValueComparison.TextFileHelper();
			SetText(labelBox, maximum == 0d ? GetResourceString(8932) : InvokeNativeMethod(formatter, maximum, digits));
			SetText(captionBox, minimum == 0d ? GetResourceString(8932) : InvokeNativeMethod(formatter, minimum, digits));
		}
	}
}
