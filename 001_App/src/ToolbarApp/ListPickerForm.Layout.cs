using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ToolbarApp
{
	// The list picker's layout (its InitializeComponent), written from the fields and handlers its code uses: the item
	// list, the Select and Close buttons and a caption label; the window bounds saved on closing are restored on load.
	internal partial class ListPickerForm
	{
		private void InitializeComponent()
		{
			components = new Container();
			thirdControl = new Label { Text = (string)textValue2, Location = new Point(12, 9), AutoSize = true };
			ListBox list = new ListBox { Location = new Point(12, 28), Size = new Size(300, 212), FormattingEnabled = true,
				Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right };
			itemListBox = list;
			Button select = new Button { Text = (string)textValue3, Location = new Point(156, 248), Size = new Size(75, 25),
				Anchor = AnchorStyles.Bottom | AnchorStyles.Right, UseVisualStyleBackColor = true };
			select.Click += SelectButton_Click;
			SetDialogResult(select, DialogResult.OK);
			firstControl = select;
			Button close = new Button { Text = (string)textValue4, Location = new Point(237, 248), Size = new Size(75, 25),
				Anchor = AnchorStyles.Bottom | AnchorStyles.Right, UseVisualStyleBackColor = true };
			close.Click += CloseButton_Click;
			secondControl = close;
			Controls.AddRange(new Control[] { (Control)thirdControl, list, select, close });
			AcceptButton = select;
			CancelButton = close;
			ClientSize = new Size(324, 285);
			MaximizeBox = false;
			MinimizeBox = false;
			ShowIcon = false;
			ShowInTaskbar = false;
			StartPosition = FormStartPosition.CenterParent;
			Text = (string)textValue1;
			FormClosing += MainForm_FormClosing;
			Load += MainForm_Load;
		}

		private void MainForm_Load(object sender, EventArgs e)
		{
			BindControlEvent(this, windowSettingsKey);
			// The coil tables there are: the one beside the program and the one kept in the user's data folder.
			List<string> entries = new List<string>();
			foreach (string path in new[] { DataFolderPath(), ConfigFilePath() })
			{
				if (FileExists(path))
				{
					entries.Add(path);
				}
			}
			AddItems(GetListItems(itemListBox), ToStringArray(entries));
		}
	}
}
