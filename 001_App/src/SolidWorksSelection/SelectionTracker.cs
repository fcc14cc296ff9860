/*
 * Caches a SolidWorks document's title, path, configuration, extension and selection manager, plus
 * the assembly and root component when the document is an assembly. Both constructors reset the
 * string fields and load the state, one from the active document and one from a given document.
 * UpdateSelectedComponent depends on the cached assembly and selection manager, so
 * LoadDocumentState must run first.
 */
using SolidWorks.Interop.sldworks;
using SolidWorks.Interop.swconst;

namespace SolidWorksSelection
{
    class SelectionTracker
    {
        internal object ActiveDocument;
        internal object ConfigurationName;
        internal object FirstPathPart;
        internal object DocumentPath;
        internal object DocumentTitle;
        /// <summary>
        /// Holds the document type code, and 0 when no document is loaded.
        /// </summary>
        internal int SelectionState;
        internal object SelectionManager;
        internal object ModelExtension;
        internal object RootComponent;
        internal object AssemblyDocument;
        internal object SelectedComponent;
        internal SelectionTracker()
        {
            DocumentTitle = "";
            DocumentPath = "";

            ConfigurationName = "";
            FirstPathPart = "";

            // The active document may be null; LoadDocumentState then leaves everything cleared.
            ModelDoc2 x = (ModelDoc2)ActiveDocumentAccess.SolidWorksDocumentHelper.GetActiveDocument();

            LoadDocumentState(x);
        }
        internal SelectionTracker(SolidWorks.Interop.sldworks.ModelDoc2 x)
        {
            FirstPathPart = "";
            DocumentPath = "";
            DocumentTitle = "";

            ConfigurationName = "";
            LoadDocumentState(x);
        }
        internal void LoadDocumentState(ModelDoc2 x)
        {
            // Cleared first so that loading a null document leaves no values from an earlier load.
            ActiveDocument = null;
            ConfigurationName = "";
            DocumentTitle = "";
            DocumentPath = "";
            SelectionState = 0;
            ModelExtension = null;
            SelectionManager = null;
            AssemblyDocument = null;
            RootComponent = null;

            if (x != null)        
            {                
                ActiveDocument = x;
                DocumentTitle = x.GetTitle();    
                DocumentPath = x.GetPathName();
                // Empty when the document has no active configuration.
                ConfigurationName = x.ConfigurationManager.ActiveConfiguration != null ? x.ConfigurationManager.ActiveConfiguration.Name : "";

                string[] names = FileTools.FileHelper.ParseDirectorySpec(DocumentPath);
                FirstPathPart = names[0];

                ModelExtension = ((IModelDoc2)ActiveDocument).Extension;
                SelectionManager = (SelectionMgr)((IModelDoc2)ActiveDocument).SelectionManager;
                SelectionState = SolidWorksDocumentTasks.SolidWorksDocumentHelper.GetDocumentTypeCode(x);

                // Only assemblies get AssemblyDocument and RootComponent; other types keep them
                // null.
                if (SelectionState == (int)swDocumentTypes_e.swDocASSEMBLY)
                {
                    IConfigurationManager cm = ((IModelDoc2)ActiveDocument).ConfigurationManager;
                    AssemblyDocument = (AssemblyDoc)ActiveDocument;
                    RootComponent = cm.ActiveConfiguration.GetRootComponent3(true);
                }
            }            
        }
        internal void UpdateSelectedComponent()
        {
            // Parts and drawings have no components, so any earlier selection is dropped.
            if (AssemblyDocument == null)
            {
                SelectedComponent = null;
                return;
            }
            // With nothing selected, SelectedComponent keeps its previous value.
            if (CountSelectedObjects(SelectionManager) != 0)
            {
                // SolidWorks selection indices start at 1, so this takes the component of the
                // first selected object.
                SelectedComponent = (Component2)((ISelectionMgr)SelectionManager).GetSelectedObjectsComponent2(1);
            }
        }
        internal static int CountSelectedObjects(object selectionManager)
        {
            return ((ISelectionMgr)selectionManager).GetSelectedObjectCount();
        }
    }
}
