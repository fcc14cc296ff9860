// Stand-in: a component's external (in-context) references, as ComponentReferenceScan's scanner lists them.
// A component holds none until a test or tool adds them to ExternalReferences.
using System.Collections.Generic;
using System.Linq;

namespace SolidWorks.Interop.sldworks
{
    public partial interface IComponent2
    {
        void ListExternalFileReferences2(out object ModelPathName, out object ComponentPathName, out object Feature, out object DataType,
            out object Status, out object RefEntity, out object FeatComp, out int ConfigOption, out string ConfigName);
        int ListExternalFileReferencesCount();
    }

    public partial class SwComponent
    {
        /// <summary>The referenced files: the referenced model path and the name of the component in context.</summary>
        public readonly List<KeyValuePair<string, string>> ExternalReferences = new List<KeyValuePair<string, string>>();

        public void ListExternalFileReferences2(out object ModelPathName, out object ComponentPathName, out object Feature, out object DataType,
            out object Status, out object RefEntity, out object FeatComp, out int ConfigOption, out string ConfigName)
        {
            int n = ExternalReferences.Count;
            ModelPathName = n == 0 ? null : Enumerable.Repeat(Assembly?.Path ?? "", n).ToArray();
            ComponentPathName = n == 0 ? null : ExternalReferences.Select(r => r.Key).ToArray();
            FeatComp = n == 0 ? null : ExternalReferences.Select(r => r.Value).ToArray();
            Feature = n == 0 ? null : Enumerable.Repeat("", n).ToArray();
            DataType = Feature; Status = n == 0 ? null : Enumerable.Repeat(0, n).ToArray(); RefEntity = Feature;
            ConfigOption = 0; ConfigName = ReferencedConfiguration;
        }

        public int ListExternalFileReferencesCount() => ExternalReferences.Count;
    }
}
