using System.Drawing;
using System.Windows.Forms;

namespace GridReporting
{
	// The form's layout (in no file), written from its fields and handlers: a tool strip (export to Office, send to window,
	// search box and button, filter list), the results grid, and at the bottom the auto-close check box with its countdown,
	// the kept filter text and the close button.
	internal partial class ResultsForm
	{
		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
			ToolbarPanel = new ToolStrip();
			GridContextMenu = new ContextMenuStrip(components);
			countdownTimer = new Timer(components);
			autoCloseCheckBox = new CheckBox();
			countdownText = new TextBox();
			actionButton = new Button();
			filterComboBox = new ToolStripComboBox();
			searchTextBox = new ToolStripTextBox();
			lastFilterBox = new TextBox();
			dataGrid = new DataGridView();
			SuspendLayout();
			ToolStripButton exportButton = new ToolStripButton(text1);
			exportButton.Click += ExportToOffice_Click;
			ToolStripButton sendButton = new ToolStripButton(text2);
			sendButton.Click += SendToWindow_Click;
			ToolStripButton searchButton = new ToolStripButton(text3);
			searchButton.Click += Search_Click;
			searchTextBox.Name = "searchTextBox";
			searchTextBox.KeyDown += searchTextBox_KeyDown;
			filterComboBox.Name = "filterComboBox";
			ToolbarPanel.Items.AddRange(new ToolStripItem[] { exportButton, sendButton, new ToolStripSeparator(), searchTextBox, searchButton, filterComboBox });
			ToolbarPanel.Dock = DockStyle.Top;
			dataGrid.Name = "dataGrid";
			dataGrid.Location = new Point(0, 28);
			dataGrid.Size = new Size(560, 300);
			dataGrid.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			dataGrid.AllowUserToAddRows = false;
			dataGrid.ContextMenuStrip = GridContextMenu;
			countdownTimer.Interval = 1000;
			countdownTimer.Tick += countdownTimer_Tick;
			autoCloseCheckBox.Name = "autoCloseCheckBox";
			autoCloseCheckBox.Text = text4;
			autoCloseCheckBox.Location = new Point(8, 336);
			autoCloseCheckBox.AutoSize = true;
			autoCloseCheckBox.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
			autoCloseCheckBox.CheckedChanged += autoCloseCheckBox_CheckedChanged;
			countdownText.Name = "countdownText";
			countdownText.ReadOnly = true;
			countdownText.Visible = false;
			countdownText.Location = new Point(140, 334);
			countdownText.Size = new Size(100, 22);
			countdownText.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
			lastFilterBox.Name = "lastFilterBox";
			lastFilterBox.Visible = false;
			lastFilterBox.Location = new Point(250, 334);
			lastFilterBox.Size = new Size(100, 22);
			actionButton.Name = "actionButton";
			actionButton.Text = text5;
			actionButton.DialogResult = DialogResult.Cancel;
			actionButton.Location = new Point(472, 332);
			actionButton.Size = new Size(80, 26);
			actionButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			ClientSize = new Size(560, 364);
			Controls.Add(dataGrid);
			Controls.Add(ToolbarPanel);
			Controls.Add(autoCloseCheckBox);
			Controls.Add(countdownText);
			Controls.Add(lastFilterBox);
			Controls.Add(actionButton);
			CancelButton = actionButton;
			Name = "ResultsForm";
			Text = text6;
			Load += ResultsForm_Load;
			FormClosing += ResultsForm_FormClosing;
			ResumeLayout(false);
			PerformLayout();
		}
	}
}
