// R5-2: the controls that BatchDrawingForm's layout (BatchDrawingForm.2.cs) creates and its field block
// (DrawingGeneratorForm.cs) does not declare.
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
