/*
 * Wraps one SolidWorks model view for the add-in, keeping the application, add-in, view and owning
 * document handler together. Detaching asks that owning handler to drop this view, while the
 * attach, destroy and repaint callbacks only report success.
 */
using System.Drawing.Drawing2D;
using System.Drawing.Text;
using System.ComponentModel.Design;
using System.Drawing.Imaging;

using SolidWorks.Interop.sldworks;
using SolidWorks.Interop.swconst;
using SolidWorksTools;
using System.Runtime.CompilerServices;
namespace ZalneVel
{
	public class DocView
	{
		public ISldWorks iSwApp;
		public SwAddin userAddin;
		public ModelView mView;
		public DocumentEventHandler parent;

		public DocView(SwAddin addin, IModelView mv, DocumentEventHandler doc)
		{
			this.userAddin = addin;
			this.mView = (ModelView)mv;
			// The application comes from the add-in rather than from the view.
			this.iSwApp = (ISldWorks)this.userAddin.SwApp;
			this.parent = doc;
		}

		public bool AttachEventHandlers()
		{
			// Subscribes to nothing, so there is nothing for detaching to undo here.
			return true;
		}

		// Detaches this view's event handler from the parent document.
		public bool DetachEventHandlers()
		{
			this.parent.DetachModelViewEventHandler(this.mView);
			return true;
		}

		public int OnDestroy(int destroyType)
		{
			// Destroy, hidden and any other value all end the same way, returning 0.
			switch (destroyType)
			{
				case (int)swDestroyNotifyType_e.swDestroyNotifyDestroy:
					{
						break;
					}
				case (int)swDestroyNotifyType_e.swDestroyNotifyHidden:
					{
						break;
					}
				default:
					break;
			}
			return 0;
		}
		
		
		// Called when a view is repainted.
		public int OnRepaint(int repaintType)
		{
			return 0;
		}
	}
}
