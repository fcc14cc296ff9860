using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace LoginApp
{
	internal partial class LoginForm : Form
	{
		private IContainer components;
		private Button okButton;
		private Label hintLabel;
		private Label userLabel;
		internal TextBox NameTextBox;

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			okButton = new Button();
			hintLabel = new Label();
			NameTextBox = new TextBox();
			userLabel = new Label();
			SuspendLayout();
			okButton.DialogResult = DialogResult.OK;
			okButton.Location = new Point(132, 146);
			okButton.Name = GetResourceString(1744);
			okButton.Size = new Size(75, 23);
			okButton.TabIndex = 0;
			okButton.Text = GetResourceString(1762);
			okButton.UseVisualStyleBackColor = true;
			okButton.Click += new EventHandler(OkButton_Click);
			hintLabel.AutoSize = true;
			hintLabel.Location = new Point(22, 55);
			hintLabel.Name = GetResourceString(1770);
			hintLabel.Size = new Size(137, 12);
			hintLabel.TabIndex = 1;
			hintLabel.Text = GetResourceString(1786);
			NameTextBox.Font = new Font(GetResourceString(1812), 11f, FontStyle.Regular, GraphicsUnit.Point, 134);
			NameTextBox.Location = new Point(24, 85);
			NameTextBox.Name = GetResourceString(1820);
			NameTextBox.Size = new Size(304, 24);
			NameTextBox.TabIndex = 2;
			userLabel.AutoSize = true;
			userLabel.Location = new Point(22, 20);
			userLabel.Name = GetResourceString(1840);
			userLabel.Size = new Size(41, 12);
			userLabel.TabIndex = 3;
			userLabel.Text = GetResourceString(1854);
			AutoScaleDimensions = new SizeF(6f, 12f);
			AutoScaleMode = AutoScaleMode.Font;
			ClientSize = new Size(357, 194);
			Controls.Add(userLabel);
			Controls.Add(NameTextBox);
			Controls.Add(hintLabel);
			Controls.Add(okButton);
			MaximizeBox = false;
			MinimizeBox = false;
			Name = GetResourceString(1870);
			ShowIcon = false;
			StartPosition = FormStartPosition.CenterScreen;
			Text = GetResourceString(1898);
			Load += new EventHandler(LoginForm_Load);
			ResumeLayout(false);
			PerformLayout();
		}

		internal LoginForm()
		{
			global::StartupHelper.StartupHelper.Initialize();
			InitializeComponent();
		}

		internal string UserGreeting()
		{
			string text = Environment.UserName.TrimStart(new char[0]).TrimEnd(new char[0]);
			userLabel.Text = GetResourceString(1932) + text;
			return text;
		}

		private void LoginForm_Load(object sender, EventArgs e)
		{
			bool debugEnabled = global::WindowLayoutTools.SettingsStore.GetDebugEnabled();
			string text = global::TaltaZo.Properties.Settings.Default.Z_UserName;
			if (text.StartsWith(UserGreeting() + GetResourceString(30)))
			{
				try
				{
					string text2 = text.Substring(text.IndexOf('=') + 1);
					NameTextBox.Text = text2;
					if (debugEnabled)
					{
						MessageBox.Show(GetResourceString(1950) + text2);
					}
				}
				catch
				{
				}
			}
		}

		private void OkButton_Click(object sender, EventArgs e)
		{
			string text = NameTextBox.Text.Trim();
			global::TaltaZo.Properties.Settings.Default.Z_UserName = UserGreeting() + GetResourceString(30) + text;
			global::TaltaZo.Properties.Settings.Default.Save();
		}

		internal static string GetResourceString(int id)
		{
			return (string)global::Localization.ResourceLookup.GetString(id);
		}
	}
}
