// The layout of FileOrganizer.MainForm (its designer part is not in the first commit), written from
// the form's own fields (controls, caption texts), handlers and layout setters.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace FileOrganizer
{
    internal partial class MainForm
    {
        private static Button NewButton(object text, Point location, EventHandler click)
        {
            Button button = new Button();
            SetControlLocation(button, location);
            SetControlSize(button, new Size(90, 25));
            SetControlText(button, text);
            SetUseVisualStyleBackColor(button, true);
            AddClickHandler(button, click);
            return button;
        }

        private static Label NewLabel(object text, Point location)
        {
            Label label = new Label();
            SetAutoSize(label, true);
            SetControlLocation(label, location);
            SetControlText(label, text);
            return label;
        }

        private static TextBox NewTextBox(string name, Point location, int width)
        {
            TextBox box = new TextBox();
            SetControlName(box, name);
            SetControlLocation(box, location);
            SetControlSize(box, new Size(width, 21));
            return box;
        }

        private void InitializeComponent()
        {
            // Folder row.
            control01 = NewLabel(text01, new Point(12, 15));
            textBoxFolder = NewTextBox("textBoxFolder", new Point(90, 12), 380);
            control02 = NewButton(text02, new Point(476, 10), button_Input_Click);
            // Extension change.
            control03 = new GroupBox();
            SetControlText(control03, text03);
            SetControlLocation(control03, new Point(12, 44));
            SetControlSize(control03, new Size(554, 56));
            SetGroupTabStop(control03, false);
            control04 = NewLabel(text04, new Point(10, 24));
            textBoxFromExtension = NewTextBox("textBoxFromExtension", new Point(90, 20), 100);
            control05 = NewLabel(text05, new Point(200, 24));
            textBoxToExtension = NewTextBox("textBoxToExtension", new Point(260, 20), 100);
            control06 = NewButton(text06, new Point(454, 18), button_Convert_Click);
            AddControl(GetControls(control03), control04);
            AddControl(GetControls(control03), textBoxFromExtension);
            AddControl(GetControls(control03), control05);
            AddControl(GetControls(control03), textBoxToExtension);
            AddControl(GetControls(control03), control06);
            // Find / replace in file and folder names.
            control07 = new GroupBox();
            SetControlText(control07, text07);
            SetControlLocation(control07, new Point(12, 106));
            SetControlSize(control07, new Size(554, 110));
            SetGroupTabStop(control07, false);
            control08 = NewLabel(text08, new Point(10, 24));
            textBoxFind = NewTextBox("textBoxFind", new Point(90, 20), 200);
            control09 = NewLabel(text09, new Point(10, 52));
            textBoxReplace = NewTextBox("textBoxReplace", new Point(90, 48), 200);
            checkBoxOverwrite = new CheckBox();
            SetControlName(checkBoxOverwrite, "checkBoxOverwrite");
            SetAutoSize(checkBoxOverwrite, true);
            SetControlLocation(checkBoxOverwrite, new Point(90, 80));
            SetControlText(checkBoxOverwrite, text10);
            control10 = NewButton(text11, new Point(454, 18), button_CheckToEdit_Click);
            control11 = NewButton(text12, new Point(454, 48), button_CheckToEditRe_Click);
            AddControl(GetControls(control07), control08);
            AddControl(GetControls(control07), textBoxFind);
            AddControl(GetControls(control07), control09);
            AddControl(GetControls(control07), textBoxReplace);
            AddControl(GetControls(control07), checkBoxOverwrite);
            AddControl(GetControls(control07), control10);
            AddControl(GetControls(control07), control11);
            // Name match of the delete walks.
            control12 = new GroupBox();
            SetControlText(control12, text13);
            SetControlLocation(control12, new Point(12, 222));
            SetControlSize(control12, new Size(554, 56));
            SetGroupTabStop(control12, false);
            radioButtonExactMatch = new RadioButton();
            SetControlName(radioButtonExactMatch, "radioButtonExactMatch");
            SetAutoSize(radioButtonExactMatch, true);
            SetControlLocation(radioButtonExactMatch, new Point(10, 24));
            SetControlText(radioButtonExactMatch, text14);
            SetRadioChecked(radioButtonExactMatch, true);
            SetRadioTabStop(radioButtonExactMatch, true);
            radioButtonContains = new RadioButton();
            SetControlName(radioButtonContains, "radioButtonContains");
            SetAutoSize(radioButtonContains, true);
            SetControlLocation(radioButtonContains, new Point(160, 24));
            SetControlText(radioButtonContains, text15);
            AddControl(GetControls(control12), radioButtonExactMatch);
            AddControl(GetControls(control12), radioButtonContains);
            // Folder flattening.
            control13 = NewButton(text16, new Point(476, 290), button_Go_Click);
            SetAutoScaleDimensions(this, new SizeF(6F, 12F));
            SetAutoScaleMode(this, AutoScaleMode.Font);
            SetClientSize(this, new Size(578, 326));
            AddControl(GetChildControls(this), control01);
            AddControl(GetChildControls(this), textBoxFolder);
            AddControl(GetChildControls(this), control02);
            AddControl(GetChildControls(this), control03);
            AddControl(GetChildControls(this), control07);
            AddControl(GetChildControls(this), control12);
            AddControl(GetChildControls(this), control13);
            SetControlNameText(this, "MainForm");
            SetControlText(this, text17);
        }
    }
}
