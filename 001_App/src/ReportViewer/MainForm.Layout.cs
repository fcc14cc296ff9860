// The pieces of ReportViewer.MainForm that the first commit lacks (constructor and layout), written from the
// form's fields, the helpers it calls on them and the handlers its other code names.
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace ReportViewer
{
	internal partial class MainForm
	{
		private LinkLabel fontColorLink;
		private LinkLabel manualLink;
		private LinkLabel videoLink;
		private LinkLabel previewLink;
		private LinkLabel closePreviewLink;
		private LinkLabel refreshPreviewLink;
		private Button mergeRowsButton;
		private Button closeButton;
		private Button okButton;

		/// <summary>mode is the FontColorForm mode its links open (callers pass 0 or 1).</summary>
		internal MainForm(int mode)
		{
			this.fontColorMode = mode;
			this.previewLabels = new List<Label>();
			InitializeComponent();
		}

		/// <summary>
		/// The grid holds the text (column 0), the position option written by the context menu (column 1, named by
		/// resource 271396) and the X and Y offsets (columns 2 and 3); the preview panel with its template box is
		/// hidden until the preview link is clicked.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			DataGridView grid = new DataGridView();
			ContextMenuStrip menu = new ContextMenuStrip((System.ComponentModel.IContainer)this.components);
			RadioButton radio1 = new RadioButton();
			RadioButton radio2 = new RadioButton();
			RadioButton radio3 = new RadioButton();
			CheckBox center = new CheckBox();
			Panel preview = new Panel();
			PictureBox template = new PictureBox();
			this.fontColorLink = new LinkLabel();
			this.manualLink = new LinkLabel();
			this.videoLink = new LinkLabel();
			this.previewLink = new LinkLabel();
			this.closePreviewLink = new LinkLabel();
			this.refreshPreviewLink = new LinkLabel();
			this.mergeRowsButton = new Button();
			this.closeButton = new Button();
			this.okButton = new Button();
			this.SuspendLayout();

			grid.Columns.Add("Text", "Text");
			grid.Columns.Add((string)GetResourceString(271396), (string)GetResourceString(271396));
			grid.Columns.Add("X", "X");
			grid.Columns.Add("Y", "Y");
			grid.Columns[0].Width = 260;
			grid.Location = new Point(8, 8);
			grid.Size = new Size(520, 240);
			grid.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right | AnchorStyles.Bottom;
			grid.ContextMenuStrip = menu;
			for (int i = 1; i <= 3; i++)
			{
				ToolStripMenuItem item = new ToolStripMenuItem(i.ToString());
				item.Click += this.PositionMenuItem_Click;
				menu.Items.Add(item);
			}

			radio1.Text = "1";
			radio1.Location = new Point(8, 256);
			radio1.AutoSize = true;
			radio1.Checked = true;
			radio2.Text = "2";
			radio2.Location = new Point(60, 256);
			radio2.AutoSize = true;
			radio3.Text = "3";
			radio3.Location = new Point(112, 256);
			radio3.AutoSize = true;
			center.Name = center.Text = "centerCheck";
			center.Location = new Point(164, 256);
			center.AutoSize = true;

			this.fontColorLink.Name = this.fontColorLink.Text = "fontColorLink";
			this.fontColorLink.Location = new Point(8, 288);
			this.fontColorLink.AutoSize = true;
			this.fontColorLink.LinkClicked += this.FontColorLink_LinkClicked;
			this.previewLink.Name = this.previewLink.Text = "previewLink";
			this.previewLink.Location = new Point(120, 288);
			this.previewLink.AutoSize = true;
			this.previewLink.LinkClicked += this.PreviewLink_LinkClicked;
			this.manualLink.Name = this.manualLink.Text = "manualLink";
			this.manualLink.Location = new Point(232, 288);
			this.manualLink.AutoSize = true;
			this.manualLink.LinkClicked += this.ManualLink_LinkClicked;
			this.videoLink.Name = this.videoLink.Text = "videoLink";
			this.videoLink.Location = new Point(344, 288);
			this.videoLink.AutoSize = true;
			this.videoLink.LinkClicked += this.VideoLink_LinkClicked;
			this.mergeRowsButton.Name = this.mergeRowsButton.Text = "mergeRowsButton";
			this.mergeRowsButton.Location = new Point(8, 316);
			this.mergeRowsButton.Size = new Size(120, 26);
			this.mergeRowsButton.Click += this.MergeRowsButton_Click;
			this.closeButton.Name = this.closeButton.Text = "closeButton";
			this.closeButton.Location = new Point(448, 316);
			this.closeButton.Size = new Size(80, 26);
			this.closeButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			this.closeButton.Click += this.CloseButton_Click;

			this.okButton.Name = this.okButton.Text = "okButton";
			this.okButton.Location = new Point(360, 316);
			this.okButton.Size = new Size(80, 26);
			this.okButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			this.okButton.DialogResult = DialogResult.OK;

			template.Location = new Point(20, 40);
			template.Size = new Size(460, 320);
			template.BorderStyle = BorderStyle.FixedSingle;
			this.closePreviewLink.Name = this.closePreviewLink.Text = "closePreviewLink";
			this.closePreviewLink.Location = new Point(4, 4);
			this.closePreviewLink.AutoSize = true;
			this.closePreviewLink.LinkClicked += this.ClosePreviewLink_LinkClicked;
			this.refreshPreviewLink.Name = this.refreshPreviewLink.Text = "refreshPreviewLink";
			this.refreshPreviewLink.Location = new Point(120, 4);
			this.refreshPreviewLink.AutoSize = true;
			this.refreshPreviewLink.LinkClicked += this.RefreshPreviewLink_LinkClicked;
			preview.Controls.Add(template);
			preview.Controls.Add(this.closePreviewLink);
			preview.Controls.Add(this.refreshPreviewLink);
			preview.BorderStyle = BorderStyle.FixedSingle;
			preview.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			preview.Visible = false;

			this.labelGrid = grid;
			this.cmsDataGridView = menu;
			this.option1Radio = radio1;
			this.option2Radio = radio2;
			this.option3Radio = radio3;
			this.centerCheck = center;
			this.previewPanel = preview;
			this.templateBox = template;
			// Callers that show the form as a dialog hide its own close button and take the rows on OK.
			this.SharedState = this.closeButton;

			this.ClientSize = new Size(536, 350);
			this.Controls.Add(preview);
			this.Controls.Add(grid);
			this.Controls.Add(radio1);
			this.Controls.Add(radio2);
			this.Controls.Add(radio3);
			this.Controls.Add(center);
			this.Controls.Add(this.fontColorLink);
			this.Controls.Add(this.previewLink);
			this.Controls.Add(this.manualLink);
			this.Controls.Add(this.videoLink);
			this.Controls.Add(this.mergeRowsButton);
			this.Controls.Add(this.closeButton);
			this.Controls.Add(this.okButton);
			this.AcceptButton = this.okButton;
			this.Name = "MainForm";
			this.Load += this.MainForm_Load;
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
