// The controls that BatchDrawingForm's layout (BatchDrawingForm.Layout.cs) creates and its field block
// (BatchDrawingForm.Fields.cs) does not declare.
using System.Windows.Forms;

namespace BatchDrawingTool
{
    internal partial class BatchDrawingForm : Form
    {
        private MenuStrip mainMenu;
        private ToolStripMenuItem toolMenu, generateMenuItem;
        private Label markLabel;
    }
}
