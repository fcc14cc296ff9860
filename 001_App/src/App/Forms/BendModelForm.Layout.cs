using System.Drawing;
using System.Windows.Forms;

namespace App.Forms
{
    // Layout of the bend-model form (in no file): written from its fields and handlers. Mode radios (table lookup /
    // entered values) switch detailsPanel and gridOptionsPanel; three radio groups pick the end type and the two
    // standard texts; printerBox switches between entering the pitch and computing it from the length; the results
    // go to the reportCell grid (name, value, unit); actionButton builds the model.
    internal partial class BendModelForm
    {
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            SuspendLayout();
            Control Put(Control parent, Control c, int x, int y, int w, string name)
            {
                c.Name = name; c.Location = new Point(x, y); c.Width = w; parent.Controls.Add(c); return c;
            }
            GroupBox Group(int x, int y, int w, int h, string name) => (GroupBox)Put(this, new GroupBox { Height = h }, x, y, w, name);
            GroupBox mode = Group(8, 8, 300, 48, "modeGroup");
            Put(mode, showGridCheckBox = new RadioButton { Checked = true, Text = "Table" }, 8, 18, 130, "showGridCheckBox");
            Put(mode, exponentBox = new RadioButton { Text = "Values" }, 150, 18, 130, "exponentBox");
            Put(this, detailsPanel = new Panel { Height = 60 }, 8, 60, 300, "detailsPanel");
            Put(detailsPanel, filterTextBox = new TextBox(), 0, 4, 56, "filterTextBox");
            Put(detailsPanel, exportButton = new TextBox(), 60, 4, 56, "exportButton");
            Put(detailsPanel, angleBox = new TextBox(), 120, 4, 56, "angleBox");
            Put(detailsPanel, betaBox = new TextBox(), 180, 4, 56, "betaBox");
            Put(detailsPanel, gammaBox = new TextBox(), 240, 4, 56, "gammaBox");
            Put(this, gridOptionsPanel = new Panel { Height = 32, Enabled = false }, 8, 124, 300, "gridOptionsPanel");
            Put(gridOptionsPanel, footerLabel = new TextBox(), 0, 4, 90, "footerLabel");
            Put(gridOptionsPanel, cityBox = new TextBox(), 100, 4, 90, "cityBox");
            Put(gridOptionsPanel, activeCheckBox = new TextBox(), 200, 4, 90, "activeCheckBox");
            Put(this, printerBox = new CheckBox { Checked = true }, 8, 160, 24, "printerBox");
            Put(this, activePanel = new TextBox(), 36, 160, 120, "activePanel");
            Put(this, inactivePanel = new TextBox { Enabled = false }, 170, 160, 120, "inactivePanel");
            GroupBox ends = Group(320, 8, 260, 48, "endGroup");
            Put(ends, cancelButton = new RadioButton(), 8, 18, 80, "cancelButton");
            Put(ends, cutterBody = new RadioButton(), 90, 18, 80, "cutterBody");
            Put(ends, altTextBox = new RadioButton(), 172, 18, 80, "altTextBox");
            GroupBox first = Group(320, 60, 260, 48, "firstGroup");
            Put(first, activeSketch = new RadioButton(), 8, 18, 110, "activeSketch");
            Put(first, defaultTextBox = new TextBox(), 130, 18, 120, "defaultTextBox");
            GroupBox second = Group(320, 112, 260, 48, "secondGroup");
            Put(second, secondaryTextBox = new RadioButton(), 8, 18, 110, "secondaryTextBox");
            Put(second, fallbackTextBox = new TextBox(), 130, 18, 120, "fallbackTextBox");
            Put(this, saveButton = new RadioButton(), 320, 166, 120, "saveButton");
            Put(this, readOnlyFlag = new TextBox(), 450, 166, 130, "readOnlyFlag");
            Put(this, reportCell = new DataGridView { Height = 180, AllowUserToAddRows = false, ReadOnly = true, RowHeadersVisible = false }, 8, 196, 572, "reportCell");
            reportCell.Columns.Add("name", "");
            reportCell.Columns.Add("value", "");
            reportCell.Columns.Add("unit", "");
            Put(this, copyButton = new Label { Visible = false, ForeColor = Color.Red }, 8, 384, 572, "copyButton");
            Put(this, statusTextBox = new TextBox(), 8, 408, 200, "statusTextBox");
            Put(this, OIOKO2oAOU = new TextBox(), 216, 408, 120, "OIOKO2oAOU");
            Put(this, actionButton = new Button(), 344, 406, 110, "actionButton");
            Put(this, commandObject = new Button(), 462, 406, 118, "commandObject");
            showGridCheckBox.CheckedChanged += HandleCheckChanged;
            exponentBox.CheckedChanged += HandleCheckChanged;
            printerBox.CheckedChanged += OnUseSelectionChanged;
            actionButton.Click += OnCalculateClicked;
            cancelButton.Enter += RefreshStatus;
            cutterBody.Enter += RefreshStatus;
            altTextBox.Enter += RefreshStatus;
            MouseUp += OnHoverEnd;
            Load += HandleFormLoad;
            ClientSize = new Size(590, 440);
            Name = "BendModelForm";
            ResumeLayout(false);
        }
    }
}
