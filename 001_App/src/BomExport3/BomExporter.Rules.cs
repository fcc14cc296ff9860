using System.Collections;
using System.Collections.Generic;
using SolidWorks.Interop.sldworks;

namespace BomExport3
{
    // The option setup and the two checks of TryIncludeComponent, in no file of the first commit; the same reading as
    // BomExport2.BomExporter2's export paths (inferred).
    partial class BomExporter
    {
        /// <summary>The name lists start empty.</summary>
        private void InitializeOptions()
        {
            includedNames = new List<string>();
            excludedNames = new List<string>();
            extraNames = new List<string>();
        }

        /// <summary>A component that shows in the BOM (resolved, not excluded, not an envelope) is taken; d gets its
        /// model path and referenced configuration.</summary>
        private bool MatchesIncludeRules(Component2 c, ref string d)
        {
            if (c == null || c.GetSuppression() == 0 || c.ExcludeFromBOM || c.IsEnvelope())
            {
                return false;
            }
            d = c.GetPathName() + "\t" + c.ReferencedConfiguration;
            return true;
        }

        /// <summary>The component's path is counted in componentTable; d gets the path and its count.</summary>
        private bool IsComponentValid(Component2 c, object parent, ref string d)
        {
            if (c == null)
            {
                return false;
            }
            Hashtable table = (Hashtable)componentTable;
            string key = c.GetPathName();
            int count = table.ContainsKey(key) ? (int)table[key] + 1 : 1;
            table[key] = count;
            d = key + "\t" + count;
            return true;
        }
    }
}
