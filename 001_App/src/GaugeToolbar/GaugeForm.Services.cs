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
        internal static object BoxBool(bool value)
        {
            return ActiveDocumentAccess.SolidWorksDocumentHelper.BoxBool(value);
        }

        internal static bool IsPlaneSurface(object surface)
        {
            return ((SolidWorks.Interop.sldworks.ISurface)surface).IsPlane();
        }

        internal static object GetModelServices(object application)
        {
            return SolidWorksAutomation2.SolidWorksLauncher.GetModelServices(application);
        }

        internal static SolidWorksFeatures.ModelInspector.FeatureNames GetDocumentHelper(object inspector, object document)
        {
            return ((SolidWorksFeatures.ModelInspector)inspector).FindFeatureNames((SolidWorks.Interop.sldworks.IModelDoc2)document);
        }

        internal static object GetDocumentOptions(object inspector, object document)
        {
            return ((SolidWorksFeatures.ModelInspector)inspector).FindFeatureByType((SolidWorks.Interop.sldworks.IModelDoc2)document);
        }

        internal static object FindFeature(object reader, object document, object typeName)
        {
            return ((FeatureTreeScanner.FeatureTreeReader)reader).FindFeatureByTypeName((SolidWorks.Interop.sldworks.IModelDoc2)document, (string)typeName);
        }

        internal static void ClearSelection2(object document)
        {
            ((SolidWorks.Interop.sldworks.IModelDoc2)document).ClearSelection();
        }

        internal static void ActivateSelectedFeature2(object document)
        {
            ((SolidWorks.Interop.sldworks.IModelDoc2)document).ActivateSelectedFeature();
        }

        internal static object GetViewProvider()
        {
            return AddinStateHost.UserDataStore.GetExecutableFolder();
        }

        internal static object GetDataAccessor(object first, object second, object third, object fourth)
        {
            return BoolBoxHost.MessageTemplates.FormatQuad(first, second, third, fourth);
        }

        internal static bool CompareFourValues(object first, object second, object third, object fourth)
        {
            return App.CustomProperties.CustomPropertyReader.UpdateCustomProperty(first, second, third, fourth);
        }

        internal static void DeleteAllRelations2(object document)
        {
            ((SolidWorks.Interop.sldworks.IModelDoc2)document).DeleteAllRelations();
        }

        internal static bool EditSuppress2(object document)
        {
            return ((SolidWorks.Interop.sldworks.IModelDoc2)document).EditSuppress();
        }

        internal static void InsertCurveFileBegin2(object document)
        {
            ((SolidWorks.Interop.sldworks.IModelDoc2)document).InsertCurveFileBegin();
        }

        internal static bool InsertCurveFileEnd2(object document)
        {
            return ((SolidWorks.Interop.sldworks.IModelDoc2)document).InsertCurveFileEnd();
        }

        internal static object BoxBoolAlternate(bool value)
        {
            return ActiveDocumentAccess.SolidWorksDocumentHelper.BoxBoolAlternate(value);
        }
    }
}
