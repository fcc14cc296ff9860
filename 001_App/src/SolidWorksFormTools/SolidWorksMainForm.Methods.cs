/*
 * Walks a model's feature list from FirstFeature through GetNextFeature and returns the first
 * feature whose type name equals either of two resource strings, or null when none matches.
 */
using System.Windows.Forms;
using System.Runtime.CompilerServices;
using SolidWorks;
using SolidWorks.Interop.sldworks;
using SolidWorks.Interop.swconst;
using System.Security;
using System.Drawing.Printing;

namespace SolidWorksFormTools
{
	internal partial class SolidWorksMainForm : Form
	{

        private Feature FindFeatureByType(ModelDoc2 model)
        {
            Feature feature = (Feature)model.FirstFeature();
            while (feature != null)
            {
                string typeName = feature.GetTypeName2();
                // The cast makes == a string value comparison, and both strings are looked up
                // again for every feature visited.
                if (typeName == (string)LoadResource(314976) || typeName == (string)LoadResource(314942))
                {
                    return feature;
                }
                feature = (Feature)feature.GetNextFeature();
            }
            return null;
        }

        private static object LoadResource(int id)
        {
            return global::Resources.ResourceLookup.GetString(id);
        }
    }
}
