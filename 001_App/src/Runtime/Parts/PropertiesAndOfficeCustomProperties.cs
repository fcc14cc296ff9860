// CustomPropertyReader.ReadProperties, written from its callers (CustomPropertyEditor.PropertyEditorForm's replace passes):
// the property lines of one custom-property manager, as GetConfigurationProperties lists them for a document.
using System.Collections.Generic;
using App.Config2;

namespace App.CustomProperties
{
    internal partial class CustomPropertyReader
    {
        /// <summary>One line per property of the manager (only the named ones when names are given): name, type, raw and
        /// resolved value; isConfiguration marks lines read from a configuration (false: the document's own).</summary>
        internal static List<ConfigHolder> ReadProperties(object cpm, bool isConfiguration, object propNames)
        {
            List<ConfigHolder> lines = new List<ConfigHolder>();
            if (cpm == null) return lines;
            ICollection<string> wanted = propNames as ICollection<string>;
            foreach (string name in GetPropertyNames(cpm))
            {
                if (wanted != null && !wanted.Contains(name)) continue;
                string valRaw = "";
                string valOut = "";
                TryGetProperty(name, cpm, ref valRaw, ref valOut);
                ConfigHolder line = new ConfigHolder(name);
                line.ProtectedValue = valRaw;
                line.ProtectedSecondary = valOut;
                line.IsInitialized = isConfiguration;
                lines.Add(line);
            }
            return lines;
        }
    }
}
