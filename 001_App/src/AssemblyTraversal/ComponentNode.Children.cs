using System.Collections.Generic;
using SolidWorks.Interop.sldworks;

namespace AssemblyTraversal
{
    internal partial class ComponentNode
    {
        // The hole-wizard features of the component's model, each read into its exporter; an
        // unloaded component (no model) gives an empty list.
        internal static List<HoleWizardExport.HoleWizardExporter> BuildChildItems(Component2 c)
        {
            List<HoleWizardExport.HoleWizardExporter> items = new List<HoleWizardExport.HoleWizardExporter>();
            ModelDoc2 model = (ModelDoc2)c.GetModelDoc2();
            if (model == null)
                return items;
            Feature feature = (Feature)model.FirstFeature();
            while (feature != null)
            {
                if (feature.GetTypeName2() == "HoleWzd")
                    items.Add(new HoleWizardExport.HoleWizardExporter(feature));
                feature = (Feature)feature.GetNextFeature();
            }
            return items;
        }
    }
}
