using SolidWorks.Interop.sldworks;

namespace TaltaZo
{
    /// <summary>The parts of the add-in's start that the start file calls and does not hold.</summary>
    public partial class SwAddin : IDocumentEventHost
    {
        /// <summary>The command group with the current API: the same group and items as the old one.</summary>
        public void AddCommandMgr()
        {
            AddCommandMgr_Old();
        }

        /// <summary>Builds the add-in's toolbar again (the popup item's "create the toolbar statically").</summary>
        public void addCommandMgrTab(object doc, bool rebuild)
        {
            if (!rebuild && iCmdMgr != null)
                return;
            if (iCmdMgr == null)
                iCmdMgr = iSwApp.GetCommandManager(addinID);
            RemoveCommandMgr();
            AddCommandMgr();
        }

        public bool AttachSwEvents()
        {
            SwEventPtr.FileNewNotify2 += OnFileNew;
            SwEventPtr.FileOpenPostNotify += FileOpenPostNotify;
            return true;
        }

        public bool DetachSwEvents()
        {
            SwEventPtr.FileNewNotify2 -= OnFileNew;
            SwEventPtr.FileOpenPostNotify -= FileOpenPostNotify;
            return true;
        }
    }
}
