/*
 * Asks for a user name and stores it in application settings as the Windows account name, a
 * backslash and the typed name. On load, the saved name is restored only when the stored value
 * begins with the current account's prefix, so other accounts' entries are ignored. Load and OK
 * both call GetTrimmedUserName, which also writes the account name into the top label.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using TaltaZo.Properties;

namespace UserNameDialog
{
    internal partial class UserNameForm : Form
    {
        private IContainer components = null;
        private Button okButton;
        private Label promptLabel;
        private Label userLabel;
        internal TextBox userNameTextBox;

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.okButton = new Button();
            this.promptLabel = new Label();
            this.userNameTextBox = new TextBox();
            this.userLabel = new Label();
            base.SuspendLayout();
            this.okButton.DialogResult = DialogResult.OK;
            this.okButton.Location = new Point(132, 146);
            this.okButton.Name = "button1";
            this.okButton.Size = new Size(75, 23);
            this.okButton.TabIndex = 0;
            this.okButton.Text = "OK";
            this.okButton.UseVisualStyleBackColor = true;
            this.okButton.Click += this.OkButton_Click;
            this.promptLabel.AutoSize = true;
            this.promptLabel.Location = new Point(22, 55);
            this.promptLabel.Name = "label2";
            this.promptLabel.Size = new Size(137, 12);
            this.promptLabel.TabIndex = 1;
            this.promptLabel.Text = "Please enter your user name on AD";
            this.userNameTextBox.Font = new Font("Microsoft Sans Serif", 11f, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.userNameTextBox.Location = new Point(24, 85);
            this.userNameTextBox.Name = "textBox1";
            this.userNameTextBox.Size = new Size(304, 24);
            this.userNameTextBox.TabIndex = 2;
            this.userLabel.AutoSize = true;
            this.userLabel.Location = new Point(22, 20);
            this.userLabel.Name = "label3";
            this.userLabel.Size = new Size(41, 12);
            this.userLabel.TabIndex = 3;
            this.userLabel.Text = "label3";
            this.AutoScaleDimensions = new SizeF(6f, 12f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(357, 194);
            this.Controls.Add(this.userLabel);
            this.Controls.Add(this.userNameTextBox);
            this.Controls.Add(this.promptLabel);
            this.Controls.Add(this.okButton);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmWindow";
            this.ShowIcon = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Login";
            base.Load += this.UserNameForm_Load;
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        internal string GetTrimmedUserName()
        {
            // An empty trim-character array makes TrimStart and TrimEnd strip white space.
            string userName = Environment.UserName.TrimStart(new char[0]).TrimEnd(new char[0]);
            this.userLabel.Text = StringTable.GetString(4032) + userName;
            return userName;
        }

        private void UserNameForm_Load(object sender, EventArgs e)
        {
            bool showSavedName = FeatureFlags.IsDebugEnabled();
            string text = TaltaZo.Properties.Settings.Default.Z_UserName;
            // Account "bob" with stored "bob\alice" matches; stored "eve\alice" leaves the box
            // empty.
            if (text.StartsWith(this.GetTrimmedUserName() + "\\"))
            {
                try
                {
                    // Takes everything after the first backslash, so "bob\alice" gives "alice".
                    string savedName = text.Substring(text.IndexOf('\\') + 1);
                    this.userNameTextBox.Text = savedName;
                    if (showSavedName)
                    {
                        MessageBox.Show(StringTable.GetString(4056) + savedName);
                    }
                }
                catch
                {
                }
            }
        }

        private void OkButton_Click(object sender, EventArgs e)
        {
            string text = this.userNameTextBox.Text.Trim();
            // Typed "  alice " under account "bob" is stored as "bob\alice" and saved immediately.
            TaltaZo.Properties.Settings.Default.Z_UserName = (this.GetTrimmedUserName() + "\\") + text;
            TaltaZo.Properties.Settings.Default.Save();
        }

        internal UserNameForm()
        {
            LibraryInitializer.Initialize();
            this.InitializeComponent();
        }
    }
}
