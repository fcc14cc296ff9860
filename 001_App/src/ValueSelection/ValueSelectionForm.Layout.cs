using System.Drawing;
using System.Windows.Forms;

namespace ValueSelection
{
    // Layout written from the form's fields and handlers: two tab pages, the first with the two option buttons whose states
    // are restored on Load and kept on closing under settingsKey. The list fill, folder browse and file copy handlers are in
    // no file, so their controls are not laid out.
    internal partial class ValueSelectionForm
    {
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            tabControl = new TabControl(); control1 = new TabPage(); control2 = new TabPage();
            optionButton1 = new RadioButton(); optionButton2 = new RadioButton();
            tabControl.SuspendLayout(); control1.SuspendLayout(); SuspendLayout();
            tabControl.Dock = DockStyle.Fill; tabControl.Name = "tabControl"; tabControl.TabPages.AddRange(new[] { control1, control2 });
            control1.Name = "control1"; control1.Text = (string)resourceText4; control1.UseVisualStyleBackColor = true;
            control2.Name = "control2"; control2.Text = (string)resourceText5; control2.UseVisualStyleBackColor = true;
            optionButton1.Name = "optionButton1"; optionButton1.Text = (string)resourceText6; optionButton1.Location = new Point(12, 12);
            optionButton1.AutoSize = true; optionButton1.Checked = true; optionButton1.TabStop = true; optionButton1.Click += OnOption1Click;
            optionButton2.Name = "optionButton2"; optionButton2.Text = (string)resourceText7; optionButton2.Location = new Point(12, 40);
            optionButton2.AutoSize = true; optionButton2.Click += OnOption2Click;
            control1.Controls.Add(optionButton1); control1.Controls.Add(optionButton2);
            AutoScaleDimensions = new SizeF(6F, 13F); AutoScaleMode = AutoScaleMode.Font; ClientSize = new Size(360, 240);
            Controls.Add(tabControl); FormBorderStyle = FormBorderStyle.FixedDialog; MaximizeBox = false; ShowIcon = false;
            Name = "ValueSelectionForm"; Text = (string)resourceText1; StartPosition = FormStartPosition.CenterParent;
            Load += OnFormLoad; FormClosing += OnFormClosing;
            control1.ResumeLayout(false); tabControl.ResumeLayout(false); ResumeLayout(false);
        }

        /// <summary>Selects the mode: false is option 1, true is option 2 (inferred: the two option buttons follow it).</summary>
        private void SetMode(bool mode)
        {
            optionButton1.Checked = !mode;
            optionButton2.Checked = mode;
        }
    }
}
