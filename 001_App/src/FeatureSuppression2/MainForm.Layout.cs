using System.Drawing;
using System.Windows.Forms;

namespace FeatureSuppression2
{
    // Layout written from the form's fields and handlers: one tab with the DWG sheet-metal option boxes (each Tag is its part
    // of the option code the constructor sums; the 2048 box is exportOptionControl, enabled from version 22), the two
    // buttons that open the drawing layout and settings windows, the run button (MainForm.Missing.cs) and a text box for
    // result lines.
    internal partial class MainForm
    {
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            control01 = new TabControl(); control02 = new TabPage(); optionsPanel = new GroupBox();
            control03 = new CheckBox(); control04 = new CheckBox(); exportOptionControl = new CheckBox();
            control05 = new Button(); control06 = new Button(); control08 = new Button(); control07 = new TextBox();
            control01.SuspendLayout(); control02.SuspendLayout(); optionsPanel.SuspendLayout(); SuspendLayout();
            control01.Dock = DockStyle.Fill; control01.Name = "control01"; control01.TabPages.Add(control02);
            control02.Name = "control02"; control02.Text = (string)resourceText01; control02.UseVisualStyleBackColor = true;
            control02.Controls.Add(optionsPanel); control02.Controls.Add(control05); control02.Controls.Add(control06); control02.Controls.Add(control08); control02.Controls.Add(control07);
            optionsPanel.Name = "optionsPanel"; optionsPanel.Text = (string)resourceText02; optionsPanel.Location = new Point(8, 8); optionsPanel.Size = new Size(300, 100);
            SetBox(control03, "control03", resourceText03, 1, 20, true);
            SetBox(control04, "control04", resourceText04, 64, 44, false);
            SetBox(exportOptionControl, "exportOptionControl", resourceText05, 2048, 68, true);
            optionsPanel.Controls.Add(control03); optionsPanel.Controls.Add(control04); optionsPanel.Controls.Add(exportOptionControl);
            control05.Name = "control05"; control05.Text = (string)resourceText06; control05.Location = new Point(8, 116); control05.Size = new Size(140, 26);
            control05.UseVisualStyleBackColor = true; control05.Click += OnOpenDrawingLayout;
            control06.Name = "control06"; control06.Text = (string)resourceText07; control06.Location = new Point(168, 116); control06.Size = new Size(140, 26);
            control06.UseVisualStyleBackColor = true; control06.Click += OnOpenSettings;
            control08.Name = "control08"; control08.Text = (string)resourceText09; control08.Location = new Point(8, 148); control08.Size = new Size(300, 26);
            control08.UseVisualStyleBackColor = true; control08.Click += OnRunClick;
            control07.Name = "control07"; control07.Multiline = true; control07.ScrollBars = ScrollBars.Vertical; control07.Location = new Point(8, 182); control07.Size = new Size(300, 110);
            AutoScaleDimensions = new SizeF(6F, 13F); AutoScaleMode = AutoScaleMode.Font; ClientSize = new Size(330, 332);
            Controls.Add(control01); Name = "MainForm"; Text = (string)resourceText08; StartPosition = FormStartPosition.CenterScreen; ShowIcon = false;
            FormClosing += MainForm_FormClosing;
            optionsPanel.ResumeLayout(false); control02.ResumeLayout(false); control01.ResumeLayout(false); ResumeLayout(false);
        }

        private static void SetBox(CheckBox box, string name, object text, int tag, int top, bool isChecked)
        {
            box.Name = name; box.Text = (string)text; box.Tag = tag; box.Checked = isChecked;
            box.Location = new Point(12, top); box.Size = new Size(270, 20);
        }
    }
}
