/*
 * Shows the current system account name in a label and offers a text box for a user name. On load,
 * it restores a name saved in application settings, but only when the stored value starts with
 * this account's name plus a separator. On OK, it saves the trimmed entry back in that same
 * prefixed form. All control texts come from a string table looked up by numeric id.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Text;
using System.Windows.Forms;
using TaltaZo.Properties;

namespace UserSettingsApp
{
    internal class MainForm : Form
    {
        private IContainer components;
        private Button okButton;
        private Label promptLabel;
        private Label systemUserLabel;
        internal TextBox UserNameTextBox;

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                (this.components).Dispose();
            }
            base.Dispose(disposing);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void InitializeComponent()
        {
            this.okButton = new Button();
            this.promptLabel = new Label();
            this.UserNameTextBox = new TextBox();
            this.systemUserLabel = new Label();
            this.SuspendLayout();
            this.okButton.DialogResult = DialogResult.OK;
            this.okButton.Location = new Point(132, 146);
            this.okButton.Name = GetResourceText(5360);
            this.okButton.Size = new Size(75, 23);
            this.okButton.TabIndex = 0;
            this.okButton.Text = GetResourceText(836);
            this.okButton.UseVisualStyleBackColor = true;
            this.okButton.Click += new EventHandler(this.OkButton_Click);
            this.promptLabel.AutoSize = true;
            this.promptLabel.Location = new Point(22, 55);
            this.promptLabel.Name = GetResourceText(756);
            this.promptLabel.Size = new Size(137, 12);
            this.promptLabel.TabIndex = 1;
            this.promptLabel.Text = GetResourceText(5422);
            this.UserNameTextBox.Font = new Font(GetResourceText(5448), 11f, FontStyle.Regular, GraphicsUnit.Point, (byte)134);
            this.UserNameTextBox.Location = new Point(24, 85);
            this.UserNameTextBox.Name = GetResourceText(5456);
            this.UserNameTextBox.Size = new Size(304, 24);
            this.UserNameTextBox.TabIndex = 2;
            this.systemUserLabel.AutoSize = true;
            this.systemUserLabel.Location = new Point(22, 20);
            this.systemUserLabel.Name = GetResourceText(5476);
            this.systemUserLabel.Size = new Size(41, 12);
            this.systemUserLabel.TabIndex = 3;
            this.systemUserLabel.Text = GetResourceText(1252);
            this.AutoScaleDimensions = new SizeF(6f, 12f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(357, 194);
            this.Controls.Add(this.systemUserLabel);
            this.Controls.Add(this.UserNameTextBox);
            this.Controls.Add(this.promptLabel);
            this.Controls.Add(this.okButton);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = GetResourceText(5490);
            this.ShowIcon = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = GetResourceText(5518);
            this.Load += new EventHandler(this.MainForm_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal MainForm()
        {
            this.InitializeComponent();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal string LoadUserName()
        {
            // Empty trim-character arrays make TrimStart and TrimEnd strip whitespace.
            string systemUserName = Environment.UserName.TrimStart(new char[0]).TrimEnd(new char[0]);
            // Each call also refreshes the label, so both load and OK rewrite it.
            this.systemUserLabel.Text = GetResourceText(5552) + systemUserName;
            return systemUserName;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void MainForm_Load(object sender, EventArgs e)
        {
            // Decides whether a message box reports the restored name.
            bool showRestoredName = PathSettings.SettingsStore.IsLogChannelEightEnabled();
            string lastUsernameSaved = TaltaZo.Properties.Settings.Default.Z_UserName;
            // A value saved under another account fails this prefix check, so the text box stays
            // empty.
            if (!lastUsernameSaved.StartsWith(this.LoadUserName() + GetResourceText(5416)))
            {
                return;
            }
            try
            {
                // Takes everything after the first '='; for example "a=b=c" yields "b=c". Any
                // exception in this block leaves the form unchanged.
                string username = lastUsernameSaved.Substring(lastUsernameSaved.IndexOf('=') + 1);
                this.UserNameTextBox.Text = username;
                if (showRestoredName)
                {
                    MessageBox.Show(GetResourceText(5570) + username);
                }
            }
            catch
            {
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OkButton_Click(object sender, EventArgs e)
        {
            string enteredUserName = this.UserNameTextBox.Text.Trim();
            // Uses the same prefix-plus-separator layout that MainForm_Load checks, and Save
            // persists it for the next start.
            TaltaZo.Properties.Settings.Default.Z_UserName = this.LoadUserName() + GetResourceText(5416) + enteredUserName;
            TaltaZo.Properties.Settings.Default.Save();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string GetResourceText(int id)
        {
            return ResourceHost.StringTable.GetString(id);
        }
    }
}
