using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace SwToolbar
{
    // The form's layout (InitializeComponent), written from the fields and handlers of
    // DocumentCloseForm.cs: four close buttons, a cancel button, a prompt and the button panel.
    internal partial class DocumentCloseForm
    {
        private void InitializeComponent()
        {
            components = new Container();
            Button saveCloseActive = NewButton((string)localizedText1, DialogResult.OK, SaveCloseActiveButton_Click);
            Button closeActive = NewButton((string)localizedText2, DialogResult.OK, CloseActiveButton_Click);
            Button saveCloseAll = NewButton((string)localizedText3, DialogResult.OK, SaveCloseAllButton_Click);
            Button closeAll = NewButton((string)localizedText4, DialogResult.OK, CloseAllButton_Click);
            Button cancel = NewButton((string)localizedText5, DialogResult.Cancel, HandleNoOp);
            Label prompt = new Label { Text = (string)localizedText6, AutoSize = true, Dock = DockStyle.Top, Padding = new Padding(6) };
            FlowLayoutPanel panel = new FlowLayoutPanel { Dock = DockStyle.Fill, FlowDirection = FlowDirection.TopDown, Padding = new Padding(6) };
            panel.Controls.AddRange(new Control[] { saveCloseActive, closeActive, saveCloseAll, closeAll, cancel });
            control1 = saveCloseActive;
            control2 = closeActive;
            control3 = saveCloseAll;
            control4 = closeAll;
            control5 = cancel;
            control6 = prompt;
            control7 = panel;
            SuspendLayout();
            Controls.Add(panel);
            Controls.Add(prompt);
            AcceptButton = saveCloseActive;
            CancelButton = cancel;
            ClientSize = new Size(240, 230);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "DocumentCloseForm";
            StartPosition = FormStartPosition.CenterScreen;
            Text = (string)localizedText7;
            Load += DocumentCloseForm_Load;
            FormClosing += DocumentCloseForm_FormClosing;
            ResumeLayout(false);
            PerformLayout();
        }

        private static Button NewButton(string text, DialogResult result, System.EventHandler click)
        {
            Button button = new Button { Text = text, Size = new Size(210, 30), DialogResult = result };
            button.Click += click;
            return button;
        }
    }
}
