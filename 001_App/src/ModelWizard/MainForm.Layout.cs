using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ModelWizard
{
    // Written layout (the designer part is in no file): built from the fields GetPanelControls,
    // ApplyVersionLimits and the handlers use, with the captions the field initializers read; the apply and export
    // buttons start the handlers of MainForm.Apply.cs.
    internal partial class MainForm
    {
        private void InitializeComponent()
        {
            components = new Container();
            DataGridView grid = new DataGridView { Name = "dgvParameters", Location = new Point(270, 12), Size = new Size(330, 300), AllowUserToAddRows = false, AllowUserToDeleteRows = false, RowHeadersVisible = false, BackgroundColor = Color.White };
            grid.Columns.Add("colName", (string)text16);
            grid.Columns.Add("colValue", (string)text17);
            control01 = grid;
            GroupBox versions = new GroupBox { Name = "grpVersion", Text = (string)text01, Location = new Point(12, 12), Size = new Size(250, 96) };
            RadioButton standard = Option("rbDefault", text02, 20, true), newer1 = Option("rbVersion1", text03, 44, false), newer2 = Option("rbVersion2", text04, 68, false);
            defaultRadio = standard; versionOption1 = newer1; versionOption2 = newer2;
            versions.Controls.AddRange(new Control[] { standard, newer1, newer2 });
            control02 = versions;
            Control[] inputs = new Control[6];
            for (int i = 0; i < 6; i++)
            {
                inputs[i] = new TextBox { Name = "txtParameter" + i, Location = new Point(130, 116 + i * 26), Size = new Size(132, 20) };
                Controls.Add(new Label { Name = "lblParameter" + i, Text = (string)LookupResource(335274 + i * 52), Location = new Point(12, 119 + i * 26), AutoSize = true });
            }
            panelControl0 = inputs[0]; panelControl1 = inputs[1]; panelControl2 = inputs[2];
            panelControl3 = inputs[3]; panelControl4 = inputs[4]; panelControl5 = inputs[5];
            inputControl = inputs[0];
            CheckBox keep = new CheckBox { Name = "chkKeepValues", Text = (string)text05, Location = new Point(12, 276), AutoSize = true };
            panelControl9 = keep;
            PictureBox picture = new PictureBox { Name = "picLogo", Location = new Point(12, 304), Size = new Size(250, 60), SizeMode = PictureBoxSizeMode.Zoom, TabStop = false, Cursor = Cursors.Hand };
            picture.Click += OnActivateInput;
            logoPicture = picture;
            Label hint = new Label { Name = "lblHint", Text = (string)text18, Location = new Point(270, 320), AutoSize = true, ForeColor = Color.Blue, Visible = false };
            control19 = hint;
            Button apply = new Button { Name = "btnApply", Text = (string)text19, Location = new Point(270, 340), Size = new Size(160, 26) };
            Button export = new Button { Name = "btnExport", Text = (string)text20, Location = new Point(440, 340), Size = new Size(160, 26) };
            apply.Click += OnApplyClick; export.Click += OnExportClick;
            control03 = apply; control04 = export;
            standard.CheckedChanged += OnOptionChanged; newer1.CheckedChanged += OnOptionChanged; newer2.CheckedChanged += OnOptionChanged;
            SuspendLayout();
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(612, 376);
            Name = "MainForm";
            Controls.AddRange(new Control[] { grid, versions, keep, picture, hint, apply, export });
            Controls.AddRange(inputs);
            foreach (Control c in Controls) c.MouseMove += OnFormMouseMove;
            MouseMove += OnFormMouseMove;
            ResumeLayout(false);
            PerformLayout();
        }

        private static RadioButton Option(string name, object text, int y, bool check)
        {
            return new RadioButton { Name = name, Text = (string)text, Location = new Point(8, y), AutoSize = true, Checked = check };
        }

        /// <summary>Restores the values saved under the form's name into the controls GetPanelControls lists, in its order.</summary>
        private void LoadInitialState()
        {
            string stored = SettingsStore.SettingsManager.ReadStringSetting(Name);
            if (stored.Length > 0)
                SettingsStore.SettingsManager.CountMatchingItems(GetPanelControls(), stored);
        }

        /// <summary>Shows or hides the hover hint (inferred: the mouse-move handler hides it).</summary>
        private void SetHoverState(bool show)
        {
            SetVisible(control19, show);
        }
    }
}
