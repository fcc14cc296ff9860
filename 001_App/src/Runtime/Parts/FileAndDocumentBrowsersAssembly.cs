// Members that SolidWorksAssemblyTools.ComponentSelectionForm calls and no file holds, written from its callers.
using System.Windows.Forms;

namespace MessageBoxes
{
    internal static class MessageBoxService
    {
        /// <summary>Asks the (hidden) question of the given id; true when the user answers yes.</summary>
        internal static bool WZg1V2MBKBq(int messageId, int kind, object owner, object argument)
        {
            return MessageBox.Show(owner as IWin32Window, StringResources.StringTable.GetString(messageId), StringResources.StringTable.GetString(kind), MessageBoxButtons.YesNo) == DialogResult.Yes;
        }
    }
}

namespace AppHost
{
    internal static partial class DocumentService
    {
        /// <summary>The active document (ComponentSelectionForm.GetActiveModelDoc).</summary>
        internal static object GetActiveDocument() { return ControlStateOperations.GetActiveDocument(); }
    }
}
