using System;
using System.Drawing;
using System.Windows.Forms;

namespace SolidWorksAutomation
{
	// Layout (InitializeComponent) and the preview refresh of the second helix builder, written from the form's fields and handlers:
	// style radios with their preview picture, two radio pairs, the mode pair with its dependent boxes, the read-only
	// pair, the input boxes, the values grid and the notice shown before SolidWorks 2012. Its build handler is in no file.
	partial class AutomationForm
	{
		/// <summary>Inferred: redraws the preview picture.</summary>
		void UpdatePreview(bool force) => previewPicture.Invalidate();

		void InitializeComponent()
		{
			SuspendLayout();
			int y = 12;
			Panel group = null;
			void Group(int rows) { group = new Panel { Location = new Point(12, y), Size = new Size(320, rows * 24) }; Controls.Add(group); y += rows * 24 + 4; }
			RadioButton Radio(object text, EventHandler handler, int row, int x = 0, bool check = false) { var r = new RadioButton { AutoSize = true, Text = (string)text, Location = new Point(x, row * 24), TabStop = true, Checked = check }; if (handler != null) r.CheckedChanged += handler; group.Controls.Add(r); return r; }
			TextBox Box(string name, int x, int row = 0, bool inGroup = false) { var t = new TextBox { Name = name, Location = new Point(x, inGroup ? row * 24 : y - 24), Size = new Size(100, 20) }; (inGroup ? group : (Control)this).Controls.Add(t); return t; }
			Group(3); styleRadio1 = Radio(textResource01, OnStyleRadioCheckedChanged, 0); styleRadio2 = Radio(textResource02, OnStyleRadioCheckedChanged, 1); styleRadio3 = Radio(textResource03, OnStyleRadioCheckedChanged, 2, 0, true);
			Group(1); firstGroupRadio1 = Radio(textResource04, null, 0); firstGroupRadio2 = Radio(textResource05, null, 0, 160);
			Group(1); secondGroupRadio1 = Radio(textResource06, null, 0); secondGroupRadio2 = Radio(textResource07, null, 0, 160);
			Group(2); modeRadio1 = Radio(textResource08, OnModeRadioCheckedChanged, 0); modeRadio2 = Radio(textResource09, OnModeRadioCheckedChanged, 1);
			modeControl1 = Box("modeControl1", 188, 0, true); modeControl2 = Box("modeControl2", 188, 1, true); modeControl2.Enabled = false; modeRadio1.Checked = true;
			readOnlyToggleCheckBox = new CheckBox { AutoSize = true, Text = (string)textResource10, Location = new Point(12, y) };
			readOnlyToggleCheckBox.CheckedChanged += OnReadOnlyToggleCheckedChanged; Controls.Add(readOnlyToggleCheckBox); y += 24;
			firstValueTextBox = Box("firstValueTextBox", 12); secondValueTextBox = Box("secondValueTextBox", 200);
			TextBox[] inputs = new TextBox[9];
			for (int i = 0; i < inputs.Length; i++) { y += 24; Controls.Add(new Label { AutoSize = true, Text = (string)(i % 2 == 0 ? textResource11 : textResource12), Location = new Point(12, y - 24) }); inputs[i] = Box("inputControl" + (i + 1), 200); }
			inputControl1 = inputs[0]; inputControl2 = inputs[1]; inputControl3 = inputs[2]; inputControl4 = inputs[3]; inputControl5 = inputs[4];
			inputControl6 = inputs[5]; inputControl7 = inputs[6]; inputControl8 = inputs[7]; inputControl9 = inputs[8];
			y += 4; initialFocusControl = inputControl1;
			newerVersionControl = new Button { Text = (string)textResource13, Location = new Point(12, y), Size = new Size(120, 26), UseVisualStyleBackColor = true };
			legacyVersionNotice = new Label { AutoSize = true, ForeColor = Color.Red, Text = (string)textResource14, Location = new Point(140, y + 6), Visible = false };
			previewPicture = new PictureBox { Location = new Point(340, 12), Size = new Size(260, 220), SizeMode = PictureBoxSizeMode.Zoom, TabStop = false };
			previewPicture.MouseMove += OnPanelMouseMove;
			control15 = new DataGridView { Location = new Point(340, 240), Size = new Size(260, 180), AllowUserToAddRows = false, AllowUserToDeleteRows = false, RowHeadersVisible = false, BackgroundColor = Color.AliceBlue };
			control15.Columns.AddRange(new DataGridViewColumn[] { new DataGridViewTextBoxColumn { HeaderText = (string)textResource15, Name = "Name" }, new DataGridViewTextBoxColumn { HeaderText = (string)textResource16, Name = "Value" } });
			Controls.AddRange(new Control[] { newerVersionControl, legacyVersionNotice, previewPicture, control15 });
			AutoScaleDimensions = new SizeF(6F, 13F);
			AutoScaleMode = AutoScaleMode.Font;
			ClientSize = new Size(612, Math.Max(y + 40, 432));
			Name = "AutomationForm";
			Text = (string)textResource17;
			Load += OnNoOpEvent;
			Shown += OnFocusInitialControl;
			ResumeLayout(false);
			PerformLayout();
		}
	}
}
