using System.Drawing;
using System.Windows.Forms;

namespace AutoAuthorPpt
{
	// The form's layout (InitializeLayout, its renamed InitializeComponent) and ApplyStoredSettings are absent; both are
	// written from the fields and wrappers MainForm.cs uses: two radio options and the author text box that
	// PersistedControls restores and saves, the info label, the panel that receives the progress dialog's panel, and the
	// Load/FormClosing handlers.
	internal partial class MainForm
	{
		private void InitializeLayout(MainForm form)
		{
			components = new System.ComponentModel.Container();
			mainButton = new Button();
			closeButton = new Button();
			firstOption = new RadioButton();
			secondOption = new RadioButton();
			infoLabel = new Label();
			authorTextBox = new TextBox();
			progressHost = new Panel();
			SuspendControlLayout(form);

			SetAutoSize(infoLabel, true);
			SetLocation(infoLabel, new Point(8, 8));
			SetName(infoLabel, "infoLabel");
			SetText(infoLabel, promptText);
			SetTabIndex(infoLabel, 0);

			object[] options = { firstOption, secondOption };
			object[] optionTexts = { noteText, hintText };
			for (int i = 0; i < options.Length; i++)
			{
				SetAutoSize(options[i], true);
				SetLocation(options[i], new Point(8, 30 + i * 22));
				SetName(options[i], i == 0 ? "firstOption" : "secondOption");
				SetText(options[i], optionTexts[i]);
				SetTabStop(options[i], true);
				SetTabIndex(options[i], 1 + i);
			}

			SetAnchor(authorTextBox, AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
			SetBorderStyle(authorTextBox, BorderStyle.FixedSingle);
			SetMultiline(authorTextBox, true);
			SetScrollBars(authorTextBox, ScrollBars.Vertical);
			SetLocation(authorTextBox, new Point(8, 78));
			SetSize(authorTextBox, new Size(384, 80));
			SetName(authorTextBox, "authorTextBox");
			SetTabIndex(authorTextBox, 3);

			SetAnchor(progressHost, AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);
			SetLocation(progressHost, new Point(8, 166));
			SetSize(progressHost, new Size(384, 90));
			SetName(progressHost, "progressHost");
			SetTabIndex(progressHost, 4);

			object[] buttons = { mainButton, closeButton };
			object[] buttonTexts = { statusText, readyText };
			for (int i = 0; i < buttons.Length; i++)
			{
				SetAnchor(buttons[i], AnchorStyles.Bottom | AnchorStyles.Right);
				SetFlatStyle(buttons[i], FlatStyle.System);
				SetLocation(buttons[i], new Point(236 + i * 80, 264));
				SetSize(buttons[i], new Size(75, 25));
				SetName(buttons[i], i == 0 ? "mainButton" : "closeButton");
				SetText(buttons[i], buttonTexts[i]);
				SetTabIndex(buttons[i], 5 + i);
				SetUseVisualStyleBackColor(buttons[i], true);
			}

			SetAutoScaleDimensions(form, new SizeF(6F, 13F));
			SetAutoScaleMode(form, AutoScaleMode.Font);
			SetClientSize(form, new Size(400, 297));
			object controls = GetControls(form);
			foreach (object control in new[] { infoLabel, firstOption, secondOption, authorTextBox, progressHost, mainButton, closeButton })
			{
				AddControl(controls, control);
			}
			SetKeyPreview(form, true);
			SetControlName(form, "MainForm");
			SetShowIcon(form, false);
			SetStartPosition(form, FormStartPosition.CenterScreen);
			SetText(form, captionText);
			AddFormClosingHandler(form, new FormClosingEventHandler(MainForm_FormClosing));
			AddLoadHandler(form, new System.EventHandler(MainForm_Load));
			ResumeControlLayout(form, false);
			PerformLayout11(form);
		}

		/// <summary>
		/// Puts the values read from the store at construction into the controls: the first option is the default
		/// choice and the author text box starts with the stored author value. Load then restores whatever was saved
		/// for these controls under the settings section.
		/// </summary>
		private void ApplyStoredSettings()
		{
			SetChecked(firstOption, true);
			SetText(authorTextBox, authorValue ?? "");
		}
	}
}
