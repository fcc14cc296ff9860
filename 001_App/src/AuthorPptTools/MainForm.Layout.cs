namespace AuthorPptTools
{
    using System.Drawing;
    using System.Windows.Forms;

    // Layout of the form (its InitializeComponent is absent), written from the fields and handlers MainForm.cs uses:
    // the panel that receives the toolbar's presentation host, the three option controls that SettingControls persists,
    // and the Load/FormClosing handlers that restore and save them.
    internal partial class MainForm
    {
        private void InitializeComponent ()
        {
            components = new System.ComponentModel.Container ();
            hostPanel = new Panel ();
            optionControl1 = new CheckBox ();
            optionControl2 = new CheckBox ();
            optionControl3 = new CheckBox ();
            SuspendLayout ();

            Panel host = (Panel)hostPanel;
            host.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            host.Location = new Point (0, 0);
            host.Size = new Size (300, 330);
            host.Name = "hostPanel";
            host.TabIndex = 0;

            object[] options = { optionControl1, optionControl2, optionControl3 };
            object[] texts = { resourceText2, resourceText3, resourceText4 };
            for (int i = 0; i < options.Length; i++)
            {
                CheckBox option = (CheckBox)options[i];
                option.AutoSize = true;
                option.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
                option.Location = new Point (8, 336 + i * 22);
                option.Name = "optionControl" + (i + 1);
                option.Text = (string)texts[i];
                option.TabIndex = i + 1;
                option.UseVisualStyleBackColor = true;
            }

            AutoScaleDimensions = new SizeF (6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size (300, 404);
            Controls.Add (host);
            Controls.Add ((Control)optionControl1);
            Controls.Add ((Control)optionControl2);
            Controls.Add ((Control)optionControl3);
            Name = "MainForm";
            Text = (string)resourceText1;
            StartPosition = FormStartPosition.CenterScreen;
            Load += MainForm_Load;
            FormClosing += MainForm_FormClosing;
            ResumeLayout (false);
            PerformLayout ();
        }
    }
}
