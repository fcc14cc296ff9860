// Helper wrappers of GaugeForm that reach classes of other parts (ActiveDocumentAccess, SolidWorksFeatures,
// FeatureTreeScanner, AddinStateHost, BoolBoxHost, App.CustomProperties) and SolidWorks members the stand-in
// lacks; nothing in the form calls them. Moved here unchanged from GaugeForm.cs so the form builds before
// those parts do; this file joins the build when they are in.
using System;
using System.Windows.Forms;
using HelicalGearing;

namespace GaugeToolbar
{
    internal partial class GaugeForm
    {

        internal static bool IsPlaneSurface(object surface)
        {
            return ((SolidWorks.Interop.sldworks.ISurface)surface).IsPlane();
        }

        internal static object FindFeature(object reader, object document, object typeName)
        {
            return ((FeatureTreeScanner.FeatureTreeReader)reader).FindFeatureByTypeName((SolidWorks.Interop.sldworks.IModelDoc2)document, (string)typeName);
        }

        internal static void ClearSelection2(object document)
        {
            ((SolidWorks.Interop.sldworks.IModelDoc2)document).ClearSelection();
        }

        internal static bool CompareFourValues(object first, object second, object third, object fourth)
        {
            return App.CustomProperties.CustomPropertyReader.UpdateCustomProperty(first, second, third, fourth);
        }

        internal static void DeleteAllRelations2(object document)
        {
            ((SolidWorks.Interop.sldworks.IModelDoc2)document).DeleteAllRelations();
        }

        internal static void InsertCurveFileBegin2(object document)
        {
            ((SolidWorks.Interop.sldworks.IModelDoc2)document).InsertCurveFileBegin();
        }

        internal static bool InsertCurveFileEnd2(object document)
        {
            return ((SolidWorks.Interop.sldworks.IModelDoc2)document).InsertCurveFileEnd();
        }

    }
}
