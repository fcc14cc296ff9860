// The two property readers CustomPropertyHelper calls and no file holds, written from
// their callers (ResolveBracketedValue, GetPropertyInfos, GetConfigurationPropertyTable).
using System.Collections.Generic;
using ConfigurationModels;
using SolidWorks.Interop.sldworks;

namespace CallDispatcher
{
internal partial class CustomPropertyHelper
{
    /// <summary>
    /// The value of a property: through the given manager, or else the one of the configuration of the model (of the
    /// component's document when no model is given); resolved or as written.
    /// </summary>
    internal static string LookupPropertyValue(object manager, object propertyName, object component, object model, object configurationName, bool resolve)
    {
        if (manager == null)
        {
            if (model == null && component != null) model = GetComponentModelDoc2(component);
            if (model == null) return "";
            manager = GetCustomPropertyManager(GetModelExtension(model), configurationName ?? "");
        }
        string rawValue = "";
        string resolvedValue = "";
        TryGetCustomProperty(propertyName, manager, ref rawValue, ref resolvedValue);
        return (resolve ? resolvedValue : rawValue) ?? "";
    }

    /// <summary>The property entries of one configuration of the model ("" = the file level); none without a model.</summary>
    internal static ConfigurationInfo[] GetConfigurationProperties(object model, object configurationName, object component, object options)
    {
        if (model == null && component != null) model = GetComponentModelDoc2(component);
        if (model == null) return new ConfigurationInfo[0];
        object manager = GetCustomPropertyManager(GetModelExtension(model), configurationName ?? "");
        List<ConfigurationInfo> infos = new List<ConfigurationInfo>();
        object[] names = (object[])GetPropertyNames(manager);
        if (names == null) return infos.ToArray();
        foreach (object name in names)
        {
            string rawValue = "";
            string resolvedValue = "";
            TryGetCustomProperty(name, manager, ref rawValue, ref resolvedValue);
            infos.Add(new ConfigurationInfo { ConfigurationName = (string)configurationName ?? "", Name = (string)name, Value = rawValue, ResolvedValue = resolvedValue });
        }
        return infos.ToArray();
    }
}
}
