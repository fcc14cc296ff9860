// The property read App.Settings.Dialogs.ConfigurationDialog classifies documents by: the named custom properties of
// a model's configuration ("" = the document's own, not configuration-specific properties), evaluated, by name.
using System.Collections;
using System.Collections.Generic;

namespace SolidWorksPropertyTools
{
    internal partial class PropertyHelper
    {
        /// <summary>Name -> evaluated value of each named property ("" where the model lacks it); every property when no name is given.</summary>
        internal static Hashtable sYRLADyMbRk(object model, object configurationName, List<string> names)
        {
            Hashtable values = new Hashtable();
            object manager = App.CustomProperties.CustomPropertyReader.GetConfigCustomPropertyManager(model, configurationName);
            if (manager == null)
            {
                return values;
            }
            List<string> wanted = names != null && names.Count > 0 ? names : App.CustomProperties.CustomPropertyReader.GetPropertyNames(manager);
            foreach (string name in wanted)
            {
                if (!values.ContainsKey(name))
                {
                    values.Add(name, App.CustomProperties.CustomPropertyReader.GetResolvedValue(name, manager) ?? "");
                }
            }
            return values;
        }
    }
}
