/*
 * Handles drawing documents by adding drawing callbacks to the shared document handler.
 */
using SolidWorks.Interop.sldworks;
using SolidWorks.Interop.swconst;
namespace ZalneVel
{
	public class DrawingEventHandler : DocumentEventHandler
	{
		public DrawingDoc doc;

		public DrawingEventHandler(ModelDoc2 modDoc, SwAddin addin) : base(modDoc, addin)
		{
			doc = (DrawingDoc)modDoc;
		}

		public int OnDestroy()
		{
			// Destroying the drawing removes the base handlers.
			base.DetachEventHandlers();
			return 0;
		}

		public int OnNewSelection()
		{
			return 0;
		}
	}

}
