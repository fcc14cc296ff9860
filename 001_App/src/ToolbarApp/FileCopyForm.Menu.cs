using System;
using System.Windows.Forms;

namespace ToolbarApp
{
	// The two grid-menu handlers FileCopyForm's layout wires and no file holds, read from their menu captions:
	// "delete the selected files" and "clear the transfer warnings".
	internal partial class FileCopyForm
	{
		private void DeleteSelectedFiles(object sender, EventArgs e)
		{
			this.DeleteSelected(sender, e);
		}

		private void ClearStatusColumn(object sender, EventArgs e)
		{
			foreach (DataGridViewRow row in this.dgvFiles.Rows)
			{
				row.Cells["colStatus"].Value = "";
			}
		}
	}
}
