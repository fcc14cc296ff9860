using SolidWorks.Interop.sldworks;

namespace AssemblyTools
{
    internal partial class ConfigurationWalker
    {
        /// <summary>
        /// DataExportTool's apply-materials job: sets the material of a part (for the named configuration, "" = the active
        /// one) and saves it; returns the material name set, or "" for a document that is no part.
        /// </summary>
        internal string ProcessDocument(string material, ModelDoc2 model, string configuration)
        {
            PartDoc part = model as PartDoc;
            if (part == null || string.IsNullOrEmpty(material)) return "";
            part.SetMaterialPropertyName2(configuration, "", material);
            int errors = 0, warnings = 0;
            model.Save3(1, ref errors, ref warnings);
            return material;
        }
    }
}
