/*
 * Returns false when no matching documents are open or the SelectionDialog closes with anything
 * but Cancel, and true only on Cancel.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Resources;
using SolidWorksDocumentTools2;

namespace SelectionWizard
{
	internal partial class StartupDialog
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal bool RunSelectionDialog()
		{
			List<string> list = DocumentHelpers.GetOpenDocumentPaths(false, true, false, false, false);
			if (list.Count <= 0)
			{
				return false;
			}
			SelectionDialog selectionDialog = new SelectionDialog();
			if (selectionDialog.ShowDialog() != DialogResult.Cancel)
			{
				return false;
			}
			return true;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public StartupDialog()
		{
			this.resourceText = ResourceLookup.GetString(287038);
		}

		private object resourceText;
	}
}
