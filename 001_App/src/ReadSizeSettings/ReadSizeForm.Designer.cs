using System.Drawing;
using System.Windows.Forms;

namespace ReadSizeSettings
{
    partial class ReadSizeForm
    {
        // Layout written from the form's fields and handlers: two pairs of option buttons, the value box; the choices
        // are read on Load and saved on FormClosing.
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            GroupBox firstGroup = new GroupBox();
            GroupBox secondGroup = new GroupBox();
            Label valueLabel = new Label();
            option1RadioButton = new RadioButton();
            option2RadioButton = new RadioButton();
            option3RadioButton = new RadioButton();
            option4RadioButton = new RadioButton();
            valueControl = new TextBox();
            designerControl2 = firstGroup;
            designerControl3 = secondGroup;
            designerControl4 = valueLabel;
            SuspendLayout();
            firstGroup.Location = new Point(12, 12);
            firstGroup.Size = new Size(260, 70);
            firstGroup.Controls.Add(option1RadioButton);
            firstGroup.Controls.Add(option2RadioButton);
            option1RadioButton.Name = "option1RadioButton";
            option1RadioButton.Location = new Point(10, 18);
            option1RadioButton.Size = new Size(240, 20);
            option1RadioButton.Text = uiText2;
            option1RadioButton.Checked = true;
            option2RadioButton.Name = "option2RadioButton";
            option2RadioButton.Location = new Point(10, 42);
            option2RadioButton.Size = new Size(240, 20);
            option2RadioButton.Text = uiText3;
            secondGroup.Location = new Point(12, 88);
            secondGroup.Size = new Size(260, 70);
            secondGroup.Controls.Add(option3RadioButton);
            secondGroup.Controls.Add(option4RadioButton);
            option3RadioButton.Name = "option3RadioButton";
            option3RadioButton.Location = new Point(10, 18);
            option3RadioButton.Size = new Size(240, 20);
            option3RadioButton.Text = uiText5;
            option3RadioButton.Checked = true;
            option4RadioButton.Name = "option4RadioButton";
            option4RadioButton.Location = new Point(10, 42);
            option4RadioButton.Size = new Size(240, 20);
            option4RadioButton.Text = uiText6;
            valueLabel.Location = new Point(12, 170);
            valueLabel.Size = new Size(120, 20);
            valueLabel.Text = uiText7;
            valueControl.Name = "valueControl";
            valueControl.Location = new Point(140, 168);
            valueControl.Size = new Size(132, 20);
            ClientSize = new Size(284, 200);
            Controls.Add(firstGroup);
            Controls.Add(secondGroup);
            Controls.Add(valueLabel);
            Controls.Add(valueControl);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "ReadSizeForm";
            StartPosition = FormStartPosition.CenterScreen;
            Text = uiText1;
            Load += ReadSizeForm_Load;
            FormClosing += ReadSizeForm_FormClosing;
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
