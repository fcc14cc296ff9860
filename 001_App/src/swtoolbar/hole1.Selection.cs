using System.Windows.Forms;
using SolidWorks.Interop.sldworks;

namespace swtoolbar
{
    // hole1's start and end, written from its fields and ApplyHole: each left-button release in the active document's
    // view runs the step the user is on; closing the bar lets go of the mouse.
    public partial class hole1
    {
        private void StartSelection()
        {
            step = 0;
            model = BinderServices.SolidWorksSessionManager.GetActiveDocument();
            if (model == null)
            {
                return;
            }
            assembly = model as AssemblyDoc;
            modelExtension = model.Extension;
            modelView = (ModelView)model.ActiveView;
            mouse = modelView.GetMouse();
            ((DMouseEvents_Event)mouse).MouseLBtnUpNotify += ApplyHole;
        }

        private void hole1_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (mouse != null)
            {
                ((DMouseEvents_Event)mouse).MouseLBtnUpNotify -= ApplyHole;
                mouse = null;
            }
            stateTimer.Stop();
        }
    }
}
