using System.Drawing;
using System.Windows.Forms;
using SolidWorksDocumentTools2;

namespace SelectionWizard
{
	/// <summary>
	/// The selection dialog StartupDialog shows when documents are open (in no file; written from its caller):
	/// it lists the open documents, OK goes on, Cancel (or closing) gives DialogResult.Cancel.
	/// </summary>
	internal class SelectionDialog : Form
	{
		internal readonly ListBox DocumentList = new ListBox { Dock = DockStyle.Fill, IntegralHeight = false };

		internal SelectionDialog()
		{
			Button ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Dock = DockStyle.Right, Width = 80 };
			Button cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel, Dock = DockStyle.Right, Width = 80 };
			Panel buttons = new Panel { Dock = DockStyle.Bottom, Height = 30 };
			buttons.Controls.AddRange(new Control[] { ok, cancel });
			foreach (string path in DocumentHelpers.GetOpenDocumentPaths(false, true, false, false, false))
				DocumentList.Items.Add(path);
			Controls.Add(DocumentList);
			Controls.Add(buttons);
			AcceptButton = ok;
			CancelButton = cancel;
			ClientSize = new Size(420, 260);
			StartPosition = FormStartPosition.CenterScreen;
		}
	}
}
