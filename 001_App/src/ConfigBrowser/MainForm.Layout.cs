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
		/// <summary>The fits offered as labels; a click looks up that fit's limits.</summary>
		private static readonly string[] FitNames = { "H6", "H7", "H8", "H9", "H11", "G7", "F8", "JS7", "K7", "N7", "P7" };

		internal MainForm()
		{
			InitializeComponent();
			// The fit tables are files under the program folder.
			this.dataPath = GetSessionState();
		}

		private void InitializeComponent()
		{
			Panel panel = new Panel();
			SuspendControlLayout(panel);
			BeginLayoutSuspend(this);
			SetName(panel, "SharedState");
			SetSize(panel, new Size(330, 190));
			SetBackColor(panel, GetDefaultBackground());
			this.thresholdBox = AddBox(panel, "thresholdBox", 10, 10, false);
			this.pathBox = AddBox(panel, "pathBox", 120, 10, false);
			this.filterBox = AddBox(panel, "filterBox", 10, 40, true);
			this.outputBox = AddBox(panel, "outputBox", 120, 40, true);
			AddButton(panel, "lookupButton", "=", 230, new EventHandler(HandleButtonClick));
			AddButton(panel, "runButton", ">>", 280, new EventHandler(HandleRunClick));
			for (int i = 0; i < FitNames.Length; i++)
			{
				Label label = new Label();
				SetName(label, "fit" + FitNames[i]);
				SetText(label, FitNames[i]);
				SetLabelBorderStyle(label, BorderStyle.FixedSingle);
				SetLabelTextAlign(label, ContentAlignment.MiddleCenter);
				SetLocation(label, new Point(10 + (i % 6) * 52, 80 + (i / 6) * 30));
				SetSize(label, new Size(48, 24));
				SetBackColor(label, GetDefaultBackground());
				AddMouseEnterHandler(label, new EventHandler(HandleLabelMouseEnter));
				AddMouseLeaveHandler(label, new EventHandler(HandleLabelMouseLeave));
				AddClickHandler(label, new EventHandler(XMFZmfC2ER));
				AddControlToCollection(GetChildControls(panel), label);
			}
			this.SharedState = panel;
			this.hostControl = panel;
			SetClientSize(this, new Size(330, 190));
			AddControlToCollection(GetChildControls(this), panel);
			SetFormBorderStyle(this, FormBorderStyle.FixedSingle);
			SetMaximizeBox(this, false);
			SetShowIcon(this, false);
			SetStartPosition(this, FormStartPosition.CenterScreen);
			SetControlName(this, "MainForm");
			AddLoadHandler(this, new EventHandler(HandleLoadEvent));
			ResumeControlLayout(panel, false);
			ResumeLayoutPass(this, false);
			PerformControlLayout(this);
		}

		private TextBox AddBox(Panel panel, string name, int x, int y, bool prefixed)
		{
			TextBox box = new TextBox();
			SetName(box, name);
			SetLocation(box, new Point(x, y));
			SetSize(box, new Size(100, 21));
			if (prefixed)
			{
				AddTextChangedHandler(box, new EventHandler(HandleTextChanged));
			}
			AddControlToCollection(GetChildControls(panel), box);
			return box;
		}

		private void AddButton(Panel panel, string name, string text, int x, EventHandler click)
		{
			Button button = new Button();
			SetName(button, name);
			SetText(button, text);
			SetLocation(button, new Point(x, 8));
			SetSize(button, new Size(40, 23));
			SetUseVisualStyleBackColor(button, true);
			AddClickHandler(button, click);
			AddControlToCollection(GetChildControls(panel), button);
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
				if (sender != null)
				{
					Label label = (Label)sender;
					SetText(this.pathBox, GetText(label));
					SetBackColor(this.pathBox, this.hoverBaseColor);
				}
				if (GetStringLength(TrimText(GetText(this.thresholdBox))) == 0 || GetStringLength(GetText(this.pathBox)) == 0)
				{
					FocusControl(this.thresholdBox);
					return;
				}
				string fit = (string)GetText(this.pathBox);
				string tableName = (string)ConcatStrings(WrapValue(ToUpperText(fit)), LookupString(71162));
				string[] values = LookupRangeValues(tableName, (string)ConvertValue(fit));
				if (values == null)
				{
					SetText(this.filterBox, "");
					SetText(this.outputBox, "");
					return;
				}
				int digits = GetDefaultCount();
				double maximum = RoundValue(MaxDouble(ToDoubleValue(values[0]), ToDoubleValue(values[1])) / 1000d, digits);
				double minimum = RoundValue(MinDouble(ToDoubleValue(values[0]), ToDoubleValue(values[1])) / 1000d, digits);
				Formatting2.NumberFormatter formatter = new Formatting2.NumberFormatter();
				SetText(this.filterBox, maximum == 0d ? LookupString(7740) : InvokeCalculation(formatter, maximum, digits));
				SetText(this.outputBox, minimum == 0d ? LookupString(7740) : InvokeCalculation(formatter, minimum, digits));
			}
			catch (Exception exception)
			{
				LogException(GetExceptionMessage(exception));
			}
		}
	}
}
