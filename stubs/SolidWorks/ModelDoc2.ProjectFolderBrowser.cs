// Stand-in for SolidWorks documents (project-folder browser members): open by type, delete a configuration, delete
// the design-table feature, and the feature-manager visibility flag of the extension.
using System;

namespace SolidWorks.Interop.sldworks
{
    public partial interface ISldWorks
    {
        object OpenDoc(string FileName, int Type);
    }

    public partial class SldWorksApplication
    {
        public object OpenDoc(string FileName, int Type) { int e = 0, w = 0; return OpenDoc6(FileName, Type, 0, "", ref e, ref w); }
    }

    public partial interface IModelDoc2
    {
        bool DeleteConfiguration2(string ConfigurationName);
        void DeleteDesignTable();
    }

    public partial class SwDocument
    {
        /// <summary>Removes the named configuration; the active (first) one and unknown names are kept (false).</summary>
        public bool DeleteConfiguration2(string ConfigurationName)
        {
            int index = Configurations.FindIndex(c => string.Equals(c, ConfigurationName, StringComparison.OrdinalIgnoreCase));
            if (index <= 0) return false;
            Configurations.RemoveAt(index);
            return true;
        }

        /// <summary>Removes the document's design-table features.</summary>
        public void DeleteDesignTable() => Features.RemoveAll(f => f.TypeName == "DesignTable");
    }

    public partial interface IModelDocExtension
    {
        void HideFeatureManager(bool Hide);
    }

    public partial class SwModelDocExtension
    {
        public bool FeatureManagerHidden;
        public void HideFeatureManager(bool Hide) { FeatureManagerHidden = Hide; }
    }
}
