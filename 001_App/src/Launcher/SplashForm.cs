/*
 * Shows a splash window whose logo is loaded from a file path made by joining the user locale with
 * a looked-up string; if that file is absent, the logo box is hidden so the default picture stays.
 * Only the constructor that takes a path shows the open-file button, which hands that path to
 * ErrorLogger.OpenFile. When the logo changes size, the form resizes around it.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.IO;
using System.Resources;
using System.Runtime.CompilerServices;
using System.Text;
using System.Windows.Forms;
using Resources;
using Factories;
using ErrorReporting;
using Toolkit.Reporting;
namespace Launcher
{
	internal partial class SplashForm : System.Windows.Forms.Form
	{
		/// <summary>
		/// Both constructors fill these seven strings from ResourceLookup before
		/// InitializeComponent runs.
		/// </summary>
		private string resourceText1;
		private string resourceText2;
		private string resourceText3;
		private string resourceText4;
		private string resourceText5;
		private string resourceText6;
		private string resourceText7;
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.PictureBox logoPictureBox;
		private System.Windows.Forms.LinkLabel linkLabel;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.PictureBox defaultPictureBox;
		private System.Windows.Forms.Button closeButton;
		private System.Windows.Forms.Button openFileButton;
		private string filePath;

		/// <summary>
		/// The components container is disposed only when c is true, but the base class is always
		/// disposed.
		/// </summary>
		protected override void Dispose(bool c)
		{
			if (c)
			{
				if (this.components != null)
				{
					this.components.Dispose();
				}
			}
			base.Dispose(c);
		}

		internal SplashForm()
		{
			this.resourceText1 = ResourceLookup.GetString(79864);
			this.resourceText2 = ResourceLookup.GetString(79956);
			this.resourceText3 = ResourceLookup.GetString(80112);
			this.resourceText4 = ResourceLookup.GetString(80164);
			this.resourceText5 = ResourceLookup.GetString(80448);
			this.resourceText6 = ResourceLookup.GetString(80708);
			this.resourceText7 = ResourceLookup.GetString(80968);
			this.filePath = "";
			this.InitializeComponent();
			// There is no path to open, so the button stays hidden and filePath remains empty.
			this.openFileButton.Visible = false;
		}

		internal SplashForm(string c)
		{
			this.resourceText1 = ResourceLookup.GetString(79864);
			this.resourceText2 = ResourceLookup.GetString(79956);
			this.resourceText3 = ResourceLookup.GetString(80112);
			this.resourceText4 = ResourceLookup.GetString(80164);
			this.resourceText5 = ResourceLookup.GetString(80448);
			this.resourceText6 = ResourceLookup.GetString(80708);
			this.resourceText7 = ResourceLookup.GetString(80968);
			this.filePath = "";
			this.InitializeComponent();
			// This runs after InitializeComponent and replaces the empty default set earlier.
			this.filePath = c;
			this.openFileButton.Visible = true;
		}

		private void SplashForm_Load(object c, System.EventArgs d)
		{
			string e;
			// The two strings are joined directly, with no separator added.
			e = SettingsStore2.GetUserLocale() + ResourceLookup.GetString(81148);
			if ((File.Exists(e) == true))
			{
				this.logoPictureBox.ImageLocation = e;
				this.defaultPictureBox.Visible = false;
			}
			else
			{
				this.logoPictureBox.Visible = false;
			}
		}

		private void closeButton_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}

		private void logoPictureBox_SizeChanged(object sender, System.EventArgs e)
		{
			// A logo 400 wide at top 20 with height 150 gives a form 460 wide and 250 high.
			this.Width = (this.logoPictureBox.Width + 60);
			this.Height = (this.logoPictureBox.Top + this.logoPictureBox.Height + 80);
			this.logoPictureBox.BringToFront();
			this.closeButton.BringToFront();
			this.Refresh();
		}

		private void linkLabel_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			// Passes a looked-up string to Workspace2.LogEntry; nothing else happens when the link
			// is clicked.
			Workspace2.LogEntry(ResourceLookup.GetString(81192));
		}

		private void openFileButton_Click(object sender, System.EventArgs e)
		{
			ErrorLogger.OpenFile(this.filePath);
		}
	}
}
