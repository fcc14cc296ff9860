using System.Collections.Generic;
using SolidWorks.Interop.sldworks;

namespace BomExport2
{
    // The constructor's closing step and the two export paths of TryExportComponent, in no file of the first commit:
    // written as the plainest reading of their callers and of the helpers beside them (inferred): true means the
    // component is kept back, as the callers take it (AssemblyInspector.FindComponentForFeature, the numbering page).
    internal partial class BomExporter2
    {
        /// <summary>Closing step of the constructor: the options saved for the mode by its option dialog
        /// (ConfigurationDialogs.SettingsForm) are taken, and the name lists start empty.</summary>
        private void LoadModeOptions()
        {
            bool[] options = ConfigurationDialogs.SettingsForm.ReadOptions(exportMode);
            IsHeaderWritten = options[0];
            IsCountEnabled = options[1];
            IsDetailed = options[2];
            IsSorted = options[3];
            IsGrouped = options[4];
            ShowQuantities = options[5];
            nameList1 = new List<string>();
            nameList2 = new List<string>();
            nameList3 = new List<string>();
        }

        /// <summary>First path: a component that does not show in the BOM (suppressed, excluded or an envelope) is kept
        /// back from its callers (true; they skip it), output getting its model path and referenced configuration.</summary>
        private bool TryKeepBackHiddenComponent(Component2 component, ref string output)
        {
            if (component == null || !(GetSuppressionState(component) == 0 || IsExcludedFromBom(component) || IsEnvelopeComponent(component)))
            {
                return false;
            }
            output = (string)ConcatThree(component.GetPathName(), "\t", component.ReferencedConfiguration);
            return true;
        }

        /// <summary>Counting path: the component's path is counted in ValueTable; output is the path and its count.</summary>
        private bool TryCountComponent(Component2 component, object parent, ref string output)
        {
            if (component == null)
            {
                return false;
            }
            string key = component.GetPathName();
            int count = HasKey(ValueTable, key) ? (int)GetHashValue(ValueTable, key) + 1 : 1;
            ((System.Collections.Hashtable)ValueTable)[key] = count;
            output = (string)ConcatThree(key, "\t", count.ToString());
            return true;
        }
    }
}
