using System.Drawing;
using System.Windows.Forms;

namespace Launcher
{
	internal partial class SplashForm
	{
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.logoPictureBox = new PictureBox();
			this.defaultPictureBox = new PictureBox();
			this.linkLabel = new LinkLabel();
			this.label1 = new Label();
			this.label2 = new Label();
			this.label3 = new Label();
			this.closeButton = new Button();
			this.openFileButton = new Button();
			this.SuspendLayout();
			this.logoPictureBox.Location = new Point(20, 20);
			this.logoPictureBox.SizeMode = PictureBoxSizeMode.AutoSize;
			this.logoPictureBox.SizeChanged += this.logoPictureBox_SizeChanged;
			this.defaultPictureBox.Location = new Point(20, 20);
			this.defaultPictureBox.Size = new Size(64, 64);
			this.label1.Location = new Point(100, 20);
			this.label1.Size = new Size(300, 20);
			this.label1.Text = this.resourceText1;
			this.label2.Location = new Point(100, 45);
			this.label2.Size = new Size(300, 20);
			this.label2.Text = this.resourceText2;
			this.label3.Location = new Point(100, 70);
			this.label3.Size = new Size(300, 20);
			this.label3.Text = this.resourceText3;
			this.linkLabel.Location = new Point(100, 95);
			this.linkLabel.Size = new Size(300, 20);
			this.linkLabel.Text = this.resourceText4;
			this.linkLabel.LinkClicked += this.linkLabel_LinkClicked;
			this.openFileButton.Location = new Point(210, 130);
			this.openFileButton.Size = new Size(90, 26);
			this.openFileButton.Text = this.resourceText5;
			this.openFileButton.Click += this.openFileButton_Click;
			this.closeButton.Location = new Point(310, 130);
			this.closeButton.Size = new Size(90, 26);
			this.closeButton.Text = this.resourceText6;
			this.closeButton.Click += this.closeButton_Click;
			this.ClientSize = new Size(420, 170);
			this.Controls.AddRange(new Control[] { this.logoPictureBox, this.defaultPictureBox, this.label1, this.label2, this.label3, this.linkLabel, this.openFileButton, this.closeButton });
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.StartPosition = FormStartPosition.CenterScreen;
			this.Text = this.resourceText7;
			this.Load += this.SplashForm_Load;
			this.ResumeLayout(false);
		}
	}
}
