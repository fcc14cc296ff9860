/*
 * Keeps a model in CurrentModel next to the path stored in the context's Key.
 * ResolveActiveDocument reuses that model only while IsSynchronized is false and its path matches
 * Key; otherwise it looks the document up by Key through GetDrawingValue.
 */
using SolidWorks.Interop.sldworks;
using System.Windows.Forms;
using swconst;

namespace DrawingLayout
{
    internal partial class MainForm : Form
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private ModelDoc2 ResolveActiveDocument()
        {
            string c;
            if (!((Bootstrap5.AppInitializer)ContextHandle).IsSynchronized && CurrentModel != null)
            {
                c = ((IModelDoc2)CurrentModel).GetPathName();

                if (AreStringsEqual(c, ((Bootstrap5.AppInitializer)ContextHandle).Key))
                {
                    return (ModelDoc2)CurrentModel;
                }
            }

            // Reached when synchronized, when no model is held, or when the held model's path
            // differs from Key.
            return (ModelDoc2)GetDrawingValue(((Bootstrap5.AppInitializer)ContextHandle).Key);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void TrackDocument(SolidWorks.Interop.sldworks.ModelDoc2 c)
        {
            ((Bootstrap5.AppInitializer)ContextHandle).Key = c.GetPathName();
            // Key is always updated, but CurrentModel is only replaced when not synchronized.
            if (!((Bootstrap5.AppInitializer)ContextHandle).IsSynchronized)
            {
                CurrentModel = c;
            }
        }
    }
}
