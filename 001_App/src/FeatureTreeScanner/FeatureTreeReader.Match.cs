// FeatureTreeReader.GetItemTextsBelow: the texts of the feature-tree items below the item named by its caller
// (SheetMetalTools.SheetMetalHelper.FindFeatureInList looks a body up under each cut-list folder this way).
using System.Collections.Generic;
using SolidWorks.Interop.sldworks;
using SolidWorks.Interop.swconst;
using ActiveDocumentAccess;

namespace FeatureTreeScanner
{
    internal partial class FeatureTreeReader
    {
        /// <summary>
        /// Reads the model's feature tree (with the model active, the previous active document restored afterwards) and
        /// returns every item text below the item whose text, cut at '(', equals the name.
        /// </summary>
        internal List<string> GetItemTextsBelow(ModelDoc2 model, string itemName)
        {
            SolidWorksDocumentHelper.GetActiveModel(); SolidWorksDocumentHelper.ActivateDocument(model);
            List<string> names = new List<string>();
            TreeControlItem rootItem = model.FeatureManager.GetFeatureTreeRootItem2((int)swFeatMgrPane_e.swFeatMgrPaneBottom);
            CollectMatchingChildNames(rootItem, ref names, itemName, false);
            SolidWorksDocumentHelper.RestoreActiveModel();
            return names;
        }
    }
}
