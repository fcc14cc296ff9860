/*
 * Builds a window with a two-page tab control whose names and captions come from a resource lookup
 * by numeric id.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace SettingsUi
{
	internal class SettingsForm : Form
	{
		private IContainer components;
		private TabControl tabControl;
		private TabPage firstPage;
		private TabPage secondPage;

		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		private static string GetResourceString(int id)
		{
			return global::Resources.ResourceLookup.GetString(id);
		}

		/// <summary>
		/// Layout stays suspended while properties are set and resumes at the end without forcing
		/// an immediate pass.
		/// </summary>
		private void InitializeComponent()
		{
			this.tabControl = new TabControl();
			this.firstPage = new TabPage();
			this.secondPage = new TabPage();
			this.tabControl.SuspendLayout();
			this.SuspendLayout();
			this.tabControl.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			this.tabControl.Controls.Add(this.firstPage);
			this.tabControl.Controls.Add(this.secondPage);
			this.tabControl.ItemSize = new Size(96, 24);
			this.tabControl.Location = new Point(71, 129);
			this.tabControl.Margin = new Padding(0);
			this.tabControl.Name = SettingsForm.GetResourceString(9614);
			this.tabControl.Padding = new Point(26, 3);
			this.tabControl.SelectedIndex = 0;
			this.tabControl.Size = new Size(433, 164);
			this.tabControl.TabIndex = 70;
			this.firstPage.Location = new Point(4, 28);
			this.firstPage.Margin = new Padding(0);
			this.firstPage.Name = SettingsForm.GetResourceString(9884);
			this.firstPage.Size = new Size(425, 132);
			this.firstPage.TabIndex = 1;
			this.firstPage.Text = SettingsForm.GetResourceString(269414);
			this.firstPage.UseVisualStyleBackColor = true;
			this.secondPage.Location = new Point(4, 28);
			this.secondPage.Margin = new Padding(0);
			this.secondPage.Name = SettingsForm.GetResourceString(9972);
			this.secondPage.Size = new Size(425, 132);
			this.secondPage.TabIndex = 2;
			this.secondPage.Text = SettingsForm.GetResourceString(269430);
			this.secondPage.UseVisualStyleBackColor = true;
			this.AutoScaleDimensions = new SizeF(6f, 12f);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.ClientSize = new Size(770, 511);
			this.Controls.Add(this.tabControl);
			this.Name = SettingsForm.GetResourceString(269446);
			this.Text = SettingsForm.GetResourceString(269446);
			this.Load += new EventHandler(this.SettingsForm_Load);
			this.tabControl.ResumeLayout(false);
			this.ResumeLayout(false);
		}

		internal SettingsForm()
		{
			this.InitializeComponent();
		}

		private void SettingsForm_Load(object sender, EventArgs e)
		{
		}
	}
}
