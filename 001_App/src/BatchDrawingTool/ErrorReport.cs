// The batch form's report window, written from its callers.
using System.Windows.Forms;

namespace BatchDrawingTool
{
    /// <summary>The batch form's report window (its report menu): the text it is given, read-only.</summary>
    internal class ErrorReport : Form
    {
        internal ErrorReport(object text)
        {
            Text = StringResources.StringTable.GetString(3584);
            ClientSize = new System.Drawing.Size(480, 320);
            Controls.Add(new TextBox { Multiline = true, ReadOnly = true, ScrollBars = ScrollBars.Both, Dock = DockStyle.Fill, Text = text == null ? "" : text.ToString() });
        }
    }
}
