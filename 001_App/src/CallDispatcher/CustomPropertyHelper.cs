/*
 * Reads and writes SolidWorks custom properties through ICustomPropertyManager, for either a named
 * configuration or the file level when the configuration name is "". Reads go through
 * TryGetCustomProperty, which falls back from Get2 to Get3 and then, by revision number, to Get5
 * or Get4. Writes go through AddOrUpdateProperty, which sets a value, reads it back and may retry
 * with Set2 or delete and re-add it. Methods that take a component first resolve it if it is
 * suppressed, read or write its model, then restore the suppression state they saved, counting
 * these resolves in the shared FailureCount. Most small members are one-line wrappers that cast an
 * object argument to a string or interop interface, so an argument of the wrong type throws
 * InvalidCastException.
 */
using ConfigurationModels;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Runtime.CompilerServices;
using AddInHost;
using ApplicationLocator;
using ComReleaseHelper;
using Factories;
using Formatting2;
using Licensing;
using ResourceProvider;
using SolidWorksAutomation2;
using SolidWorks.Interop.sldworks;
using SolidWorks.Interop.swconst;


namespace CallDispatcher
{
internal partial class CustomPropertyHelper
{
    /// <summary>
    /// Localized strings that the static constructor fetches once from the string table by numeric
    /// id.
    /// </summary>
    private static object resourceText01;
    private static object resourceText02;
    private static object resourceText03;
    private static object resourceText04;
    private static object resourceText05;
    private static object resourceText06;
    private static object resourceText07;
    private static object resourceText08;
    private static object resourceText09;
    private static object resourceText10;
    private static object resourceText11;
    private static object resourceText12;
    private static object resourceText13;
    private static object resourceText14;
    private static object resourceText15;
    private static object resourceText16;
    private static object resourceText17;
    private static object resourceText18;
    private static object resourceText19;
    private static object resourceText20;
    private static object resourceText21;
    private static object resourceText22;
    private static object resourceText23;
    private static object resourceText24;
    private static object resourceText25;
    private static object resourceText26;
    private static object resourceText27;
    private static object resourceText28;
    private static object resourceText29;
    /// <summary>
    /// Incremented each time GetDocumentPropertyValues, ResolvePropertyValues,
    /// ResolveConfigurationValues or GetPropertyInfos has to resolve a suppressed component; a
    /// value of -1 stops the counting, and the static constructor starts it at 0.
    /// </summary>
    internal static int FailureCount;

    /// <summary>
    /// Runs the StartupHost bootstrapper on every construction, in addition to the run already made
    /// by the static constructor.
    /// </summary>
    internal CustomPropertyHelper()
    {
        InitializeServices();
    }

    /// <summary>
    /// Runs CleanCache and InitializeServices before any resource string is requested, so both
    /// bootstrappers have run before the first string table lookup.
    /// </summary>
    static CustomPropertyHelper()
    {
        CleanCache();
        InitializeServices();
        resourceText01 = GetLocalizedString(22532);
        resourceText02 = GetLocalizedString(22584);
        resourceText03 = GetLocalizedString(22636);
        resourceText04 = GetLocalizedString(3940);
        resourceText05 = GetLocalizedString(22688);
        resourceText06 = GetLocalizedString(22740);
        resourceText07 = GetLocalizedString(22792);
        resourceText08 = GetLocalizedString(22820);
        resourceText09 = GetLocalizedString(22848);
        resourceText10 = GetLocalizedString(22876);
        resourceText11 = GetLocalizedString(22928);
        resourceText12 = GetLocalizedString(22956);
        resourceText13 = GetLocalizedString(23008);
        resourceText14 = GetLocalizedString(23036);
        resourceText15 = GetLocalizedString(23064);
        resourceText16 = GetLocalizedString(23116);
        resourceText17 = GetLocalizedString(23168);
        resourceText18 = GetLocalizedString(23196);
        resourceText19 = GetLocalizedString(23224);
        resourceText20 = GetLocalizedString(23276);
        resourceText21 = GetLocalizedString(23304);
        resourceText22 = GetLocalizedString(23396);
        resourceText23 = GetLocalizedString(23464);
        resourceText24 = GetLocalizedString(23532);
        resourceText25 = GetLocalizedString(23584);
        resourceText26 = GetLocalizedString(23676);
        resourceText27 = GetLocalizedString(23728);
        resourceText28 = GetLocalizedString(23780);
        resourceText29 = GetLocalizedString(23832);
        FailureCount = 0;
    }

    /// <summary>
    /// Does nothing for a null document; otherwise it optionally activates the document by title,
    /// saves it, and optionally closes it by title, logging any exception with a localized prefix
    /// rather than rethrowing it.
    /// </summary>
    internal static void SaveDocumentAndClose(object document, bool activate, bool close)
    {
        if (document == null)
        {
            return;
        }
        try
        {
            if (activate)
            {
                // ActivateDoc2 writes its error code into errors, and the method goes on to Save
                // whatever that code is.
                int errors = 0;
                ((ISldWorks)ApplicationLocator.AppHost.SwApp).ActivateDoc2((string)GetDocumentTitle(document), true, ref errors);
            }
            SaveDocument(document);
            if (close)
            {
                // GetActiveDocument returns the application object, on which CloseDoc is called
                // with the document's title.
                CloseDocument(GetActiveDocument(), GetDocumentTitle(document));
            }
        }
        catch (Exception ex)
        {
            LogError(ConcatStrings(GetLocalizedString(22214), GetExceptionMessage(ex)));
        }
    }

    /// <summary>
    /// Passes resource string 22384 as the configuration name; GetPropertyValue compares a
    /// lowercased configuration name with that same string and, on a match, swaps in the model's
    /// active configuration.
    /// </summary>
    internal static string GetCustomProperty(object propertyName, object model)
    {
        return (string)ResolveDefaultPropertyValue(propertyName, model, GetLocalizedString(22384));
    }

    internal static string GetPropertyValue(object propertyName, object model, object configurationName)
    {
        // A null model, a null name or an empty name gives "" without touching the model, but
        // configurationName must not be null, because GetStringLength casts it and reads its
        // Length.
        if (model == null || propertyName == null || GetStringLength(propertyName) == 0)
        {
            return "";
        }
        // An empty configuration name is left as "" and selects the file-level property manager.
        if (GetStringLength(configurationName) > 0)
        {
            // Drawings are always read at file level, so any configuration name given for a
            // drawing is discarded.
            if (GetDocumentType(model) == (int)swDocumentTypes_e.swDocDRAWING)
            {
                configurationName = "";
            }
            // Only the argument is lowercased, so the match ignores the argument's case but needs
            // the resource string itself to be lowercase.
            if (StringsEqual(ToLowerString(configurationName), GetLocalizedString(22384)))
            {
                configurationName = GetConfigurationName(GetActiveConfiguration3(GetConfigurationManager(model)));
            }
        }
        CustomPropertyManager manager = (CustomPropertyManager)GetCustomPropertyManager(GetModelExtension(model), configurationName);
        string rawValue = "";
        string resolvedValue = "";
        // The success flag is discarded, so the caller gets only the evaluated value that the
        // fallback reads left in resolvedValue.
        TryGetCustomProperty(propertyName, manager, ref rawValue, ref resolvedValue);
        return resolvedValue;
    }

    internal static string ReadPropertyValue(object propertyName, object manager)
    {
        string rawValue = "";
        string resolvedValue = "";
        TryGetCustomProperty(propertyName, manager, ref rawValue, ref resolvedValue);
        return resolvedValue;
    }

    /// <summary>
    /// Get2 counts as success only when it gives a non-empty evaluated value. An empty result or an
    /// exception moves on to Get3, whose own return value is used. Only if Get3 throws does the
    /// third stage run: on revision 22 or later it calls Get5 and returns true whatever wasResolved
    /// holds, otherwise it returns Get4's result. An exception in that last stage gives false. For
    /// example, a property that exists with an empty value fails the Get2 check and gets its answer
    /// from Get3.
    /// </summary>
    internal static bool TryGetCustomProperty(object propertyName, object manager, ref string rawValue, ref string resolvedValue)
    {
        try
        {
            ((ICustomPropertyManager)manager).Get2((string)propertyName, out rawValue, out resolvedValue);
            if (GetStringLength(resolvedValue) > 0)
            {
                return true;
            }
        }
        catch
        {
        }
        try
        {
            return ((ICustomPropertyManager)manager).Get3((string)propertyName, false, out rawValue, out resolvedValue);
        }
        catch
        {
        }
        try
        {
            if (GetRevisionNumber() >= 22)
            {
                bool wasResolved = false;
                ((ICustomPropertyManager)manager).Get5((string)propertyName, false, out rawValue, out resolvedValue, out wasResolved);
                return true;
            }
            return ((ICustomPropertyManager)manager).Get4((string)propertyName, false, out rawValue, out resolvedValue);
        }
        catch
        {
            return false;
        }
    }

    /// <summary>
    /// Maps the same resource string to the active configuration as GetPropertyValue does, but has
    /// no null guard and no drawing rule, so a null configurationName throws in ToLowerString.
    /// </summary>
    internal static bool SetComponentProperty(object model, object configurationName, object propertyName, object value)
    {
        if (StringsEqual(ToLowerString(configurationName), GetLocalizedString(22384)))
        {
            configurationName = GetConfigurationName(GetActiveConfiguration3(GetConfigurationManager(model)));
        }
        CustomPropertyManager manager = (CustomPropertyManager)GetCustomPropertyManager(GetModelExtension(model), configurationName);
        return UpdatePropertyValue(manager, propertyName, value);
    }

    /// <summary>
    /// Pairs names and values by index only up to the shorter list. For example, 3 names and 2
    /// values write only the first two pairs, and the result counts the pairs for which
    /// AddOrUpdateProperty returned true. A null manager gives 0.
    /// </summary>
    internal static int CountSetProperties(object manager, List<string> propertyNames, List<string> values)
    {
        if (manager == null)
        {
            return 0;
        }
        int count = 0;
        int total = Math.Min(propertyNames.Count, values.Count);
        for (int i = 0; i < total; i++)
        {
            string propertyName = propertyNames[i];
            string value = values[i];
            bool updated = AddOrUpdateProperty(manager, propertyName, value);
            if (updated)
            {
                count++;
            }
        }
        return count;
    }

    /// <summary>
    /// Writes with Set and then reads back the stored raw expression, not the evaluated one, to
    /// check it against the requested value. The value must be non-null, because its length is
    /// read.
    /// </summary>
    internal static bool AddOrUpdateProperty(object manager, object propertyName, object value)
    {
        if (manager == null)
        {
            return false;
        }
        int result = SetPropertyValue(manager, propertyName, value);
        string storedValue = "";
        string resolvedValue = "";
        TryGetCustomProperty(propertyName, manager, ref storedValue, ref resolvedValue);
        // If the stored text differs from the requested value, the write did not take, and the
        // recovery path below runs.
        if (StringsDiffer(storedValue, value))
        {
            // On revision 22 or later, Set2 is tried first. If Set2 throws, result keeps Set's
            // return code.
            if (GetRevisionNumber() >= 22)
            {
                try
                {
                    result = SetPropertyValueEx(manager, propertyName, value);
                }
                catch
                {
                }
                TryGetCustomProperty(propertyName, manager, ref storedValue, ref resolvedValue);
                // If the text now matches, success depends on the code from the last Set or Set2
                // call being 0.
                if (StringsEqual(storedValue, value))
                {
                    if (GetStringLength(storedValue) != 0 || GetStringLength(value) <= 0)
                    {
                        return result == 0;
                    }
                    result = AddProperty(manager, propertyName, (int)swCustomInfoType_e.swCustomInfoText, value);
                    return result == 1;
                }
            }
            // Reached when the value still differs or the revision is below 22: the property is
            // removed and added again as a text property, and success means that Add2 returned 1.
            DeleteProperty(manager, propertyName);
            result = AddProperty(manager, propertyName, (int)swCustomInfoType_e.swCustomInfoText, value);
            return result == 1;
        }
        // The value matched on the first read-back, so success depends on Set having returned 0.
        if (GetStringLength(storedValue) != 0 || GetStringLength(value) <= 0)
        {
            return result == 0;
        }
        result = AddProperty(manager, propertyName, (int)swCustomInfoType_e.swCustomInfoText, value);
        return result == 1;
    }

    /// <summary>
    /// Returns false for a null component and writes "" for a null value. The property goes to the
    /// component's referenced configuration, or to the file level when fileLevel is true, and the
    /// component's model is then saved. Unlike the read methods, this method leaves FailureCount
    /// unchanged.
    /// </summary>
    internal static bool UpdatePropertyInModel(object component, object propertyName, object value, bool fileLevel)
    {
        if (component == null)
        {
            return false;
        }
        if (value == null)
        {
            value = "";
        }
        // The exact suppression state is saved before the component is resolved, so the restore
        // below puts back that state and not just "suppressed".
        bool wasSuppressed = IsComponentSuppressed(component);
        int suppression = GetComponentSuppression(component);
        if (wasSuppressed)
        {
            SetComponentSuppression(component, (int)swComponentSuppressionState_e.swComponentResolved);
        }
        ModelDoc2 model = (ModelDoc2)GetComponentModelDoc(component);
        bool updated = false;
        if (model != null)
        {
            string configurationName = (string)GetReferencedConfiguration(component);
            if (fileLevel)
            {
                configurationName = "";
            }
            try
            {
                CustomPropertyManager manager = (CustomPropertyManager)GetCustomPropertyManager(GetModelExtension(model), configurationName);
                // Any exception from the update or the save is logged, not thrown. If Save throws
                // after a successful update, updated stays true.
                updated = UpdatePropertyValue(manager, propertyName, value == null ? "" : value.ToString());
                SaveDocument(model);
            }
            catch (Exception ex)
            {
                LogExceptionMessage(GetExceptionMessage(ex));
            }
        }
        if (wasSuppressed)
        {
            SetComponentSuppression(component, suppression);
        }
        return updated;
    }

    /// <summary>
    /// Overwrites each entry of propertyNames in place with that property's evaluated value from
    /// the referenced configuration, using Get2 alone with no fallback, and returns the same array.
    /// At run time the array must be a string[]: the cast to object[] works through array
    /// covariance, but a plain object[] would fail the final cast to string[]. If the component has
    /// no model, the names come back unchanged.
    /// </summary>
    internal static string[] GetDocumentPropertyValues(object propertyNames, object component)
    {
        bool wasSuppressed = IsComponentSuppressed(component);
        int suppression = GetComponentSuppression(component);
        if (wasSuppressed)
        {
            if (FailureCount != -1)
            {
                FailureCount++;
            }
            SetComponentSuppression(component, (int)swComponentSuppressionState_e.swComponentResolved);
        }
        ModelDoc2 model = (ModelDoc2)GetComponentModelDoc(component);
        if (model != null)
        {
            CustomPropertyManager manager = (CustomPropertyManager)GetCustomPropertyManager(GetModelExtension(model), GetReferencedConfiguration(component));
            object[] names = (object[])propertyNames;
            for (int i = 0; i < names.Length; i++)
            {
                string rawValue = "";
                string resolvedValue = "";
                ((ICustomPropertyManager)manager).Get2((string)names[i], out rawValue, out resolvedValue);
                names[i] = resolvedValue;
            }
        }
        if (wasSuppressed)
        {
            SetComponentSuppression(component, suppression);
        }
        return (string[])propertyNames;
    }

    /// <summary>
    /// Returns a new array that lines up with propertyNames. Entries for empty names stay null, and
    /// with no component and no model every entry is null. Names that start with resource string
    /// 22406 are resolved again through ResolveBracketedValue, and that result replaces the plain
    /// Get2 value.
    /// </summary>
    internal static string[] ResolvePropertyValues(object propertyNames, object component, object model)
    {
        object[] names = (object[])propertyNames;
        string[] values = new string[names.Length];
        if (component == null)
        {
            if (model == null)
            {
                return values;
            }
            // With no component, properties come from the given model's active configuration.
            string configurationName = (string)GetConfigurationName(GetActiveConfiguration3(GetConfigurationManager(model)));
            CustomPropertyManager modelManager = (CustomPropertyManager)GetCustomPropertyManager(GetModelExtension(model), configurationName);
            for (int i = 0; i < names.Length; i++)
            {
                if (GetStringLength(names[i]) == 0)
                {
                    continue;
                }
                string rawValue = "";
                string resolvedValue = "";
                ((ICustomPropertyManager)modelManager).Get2((string)names[i], out rawValue, out resolvedValue);
                values[i] = resolvedValue;
                if (StartsWithText(names[i], GetLocalizedString(22406)))
                {
                    values[i] = (string)InvokeResolveBracketed(modelManager, names[i], component, model, configurationName);
                }
            }
            return values;
        }
        bool wasSuppressed = IsComponentSuppressed(component);
        int suppression = GetComponentSuppression(component);
        if (wasSuppressed)
        {
            if (FailureCount != -1)
            {
                FailureCount++;
            }
            SetComponentSuppression(component, (int)swComponentSuppressionState_e.swComponentResolved);
        }
        // When a component is given, the model argument is replaced by the component's own model,
        // and properties come from the component's referenced configuration.
        model = (ModelDoc2)GetComponentModelDoc(component);
        if (model != null)
        {
            CustomPropertyManager manager = (CustomPropertyManager)GetCustomPropertyManager(GetModelExtension(model), GetReferencedConfiguration(component));
            for (int i = 0; i < names.Length; i++)
            {
                if (GetStringLength(names[i]) == 0)
                {
                    continue;
                }
                string rawValue = "";
                string resolvedValue = "";
                ((ICustomPropertyManager)manager).Get2((string)names[i], out rawValue, out resolvedValue);
                values[i] = resolvedValue;
                if (StartsWithText(names[i], GetLocalizedString(22406)))
                {
                    values[i] = (string)InvokeResolveBracketed(manager, names[i], component, model, GetReferencedConfiguration(component));
                }
            }
        }
        if (wasSuppressed)
        {
            SetComponentSuppression(component, suppression);
        }
        return values;
    }

    /// <summary>
    /// Works like ResolvePropertyValues but always reads the file-level manager (configuration ""),
    /// whether the model comes from the argument or from the component.
    /// </summary>
    internal static string[] ResolveConfigurationValues(object propertyNames, object component, object model)
    {
        object[] names = (object[])propertyNames;
        string[] values = new string[names.Length];
        if (component == null)
        {
            if (model == null)
            {
                return values;
            }
            CustomPropertyManager modelManager = (CustomPropertyManager)GetCustomPropertyManager(GetModelExtension(model), "");
            for (int i = 0; i < names.Length; i++)
            {
                if (GetStringLength(names[i]) == 0)
                {
                    continue;
                }
                string rawValue = "";
                string resolvedValue = "";
                ((ICustomPropertyManager)modelManager).Get2((string)names[i], out rawValue, out resolvedValue);
                values[i] = resolvedValue;
                if (StartsWithText(names[i], GetLocalizedString(22406)))
                {
                    values[i] = (string)InvokeResolveBracketed(modelManager, names[i], component, model, "");
                }
            }
            return values;
        }
        bool wasSuppressed = IsComponentSuppressed(component);
        int suppression = GetComponentSuppression(component);
        if (wasSuppressed)
        {
            if (FailureCount != -1)
            {
                FailureCount++;
            }
            SetComponentSuppression(component, (int)swComponentSuppressionState_e.swComponentResolved);
        }
        model = (ModelDoc2)GetComponentModelDoc(component);
        if (model != null)
        {
            CustomPropertyManager manager = (CustomPropertyManager)GetCustomPropertyManager(GetModelExtension(model), "");
            for (int i = 0; i < names.Length; i++)
            {
                if (GetStringLength(names[i]) == 0)
                {
                    continue;
                }
                string rawValue = "";
                string resolvedValue = "";
                ((ICustomPropertyManager)manager).Get2((string)names[i], out rawValue, out resolvedValue);
                values[i] = resolvedValue;
                if (StartsWithText(names[i], GetLocalizedString(22406)))
                {
                    values[i] = (string)InvokeResolveBracketed(manager, names[i], component, model, "");
                }
            }
        }
        if (wasSuppressed)
        {
            SetComponentSuppression(component, suppression);
        }
        return values;
    }

    /// <summary>
    /// Tries each configuration name in order and returns the first non-empty value. For example,
    /// with ["A","B"], where "A" gives "" and "B" gives "5", the result is "5". No configurations,
    /// or only empty values, give "".
    /// </summary>
    internal static string ResolveFirstValue(object manager, object propertyName, object component, object model, object configurationNames)
    {
        object[] configurations = (object[])configurationNames;
        for (int i = 0; i < configurations.Length; i++)
        {
            string value = (string)InvokeResolveBracketed(manager, propertyName, component, model, configurations[i]);
            if (GetStringLength(value) > 0)
            {
                return value;
            }
        }
        return "";
    }

    /// <summary>
    /// A name longer than 6 characters that contains '[' and, after trailing whitespace is trimmed
    /// (TrimEnd with an empty array trims whitespace), ends with resource string 7996 is split into
    /// arguments by NumberFormatter.GetBracketArguments. With exactly two arguments, everything
    /// from the first '[' is cut off. For example, a '[' at index 5 leaves the first five
    /// characters. The base name is then looked up, and the lookup value and both arguments go to
    /// LookupByKey. Any other name is looked up directly with resolve set to true.
    /// </summary>
    internal static string ResolveBracketedValue(object manager, object propertyName, object component, object model, object configurationName)
    {
        if (GetStringLength(propertyName) > 6
            && EndsWithText(TrimEndChars(propertyName, new char[0]), GetLocalizedString(7996))
            && IndexOfChar(propertyName, '[') != -1)
        {
            List<string> arguments = NumberFormatter.GetBracketArguments(propertyName);
            if (GetListCount(arguments) == 2)
            {
                propertyName = RemoveFrom(propertyName, IndexOfChar(propertyName, '['));
                string value = (string)InvokeGetConfigurations(manager, propertyName, component, model, configurationName, true);
                return (string)LookupByKey(value, arguments[0], arguments[1]);
            }
        }
        return (string)InvokeGetConfigurations(manager, propertyName, component, model, configurationName, true);
    }

    /// <summary>
    /// Picks the configuration in one of three ways. A non-null options uses the model's active
    /// configuration, so the model must not be null. A null model uses the component's referenced
    /// configuration and model, resolving a suppressed component first, and returns null if the
    /// component has no model. A non-drawing model uses its active configuration if it has one, and
    /// a drawing keeps "". Configuration entries come first in the list, then file-level entries.
    /// An exception is reported, and whatever was collected so far is returned.
    /// </summary>
    internal static List<ConfigurationInfo> GetPropertyInfos(object model, object component, bool includeActiveConfiguration, bool includeFileProperties, object options)
    {
        List<ConfigurationInfo> result = new List<ConfigurationInfo>();
        try
        {
            bool wasSuppressed = false;
            int suppression = 0;
            string configurationName = "";
            if (options != null)
            {
                configurationName = ((IConfiguration)((IConfigurationManager)((IModelDoc2)model).ConfigurationManager).ActiveConfiguration).Name;
            }
            else if (model == null)
            {
                configurationName = ((IComponent2)component).ReferencedConfiguration;
                wasSuppressed = ((IComponent2)component).IsSuppressed();
                suppression = ((IComponent2)component).GetSuppression();
                if (wasSuppressed)
                {
                    if (FailureCount != -1)
                    {
                        FailureCount++;
                    }
                    ((IComponent2)component).SetSuppression2((int)swComponentSuppressionState_e.swComponentResolved);
                }
                model = (ModelDoc2)((IComponent2)component).GetModelDoc();
                if (model == null)
                {
                    return null;
                }
            }
            else if (((IModelDoc2)model).GetType() != (int)swDocumentTypes_e.swDocDRAWING)
            {
                object activeConfiguration = ((IModelDoc2)model).GetActiveConfiguration();
                if (activeConfiguration != null)
                {
                    Configuration configuration = (Configuration)activeConfiguration;
                    configurationName = ((IConfiguration)configuration).Name;
                }
            }
            // Configuration-level entries are skipped when no configuration name was found, as for
            // a drawing, even when they were requested.
            if (includeActiveConfiguration && configurationName.Length > 0)
            {
                ConfigurationInfo[] configurationInfos = GetConfigurationProperties(model, configurationName, null, options);
                if (configurationInfos != null && configurationInfos.Length > 0)
                {
                    result.AddRange(configurationInfos);
                }
            }
            if (includeFileProperties)
            {
                ConfigurationInfo[] fileInfos = GetConfigurationProperties(model, "", null, options);
                if (fileInfos != null && fileInfos.Length > 0)
                {
                    result.AddRange(fileInfos);
                }
            }
            // Suppression is restored only on the component path, and only if the component had
            // been suppressed.
            if (wasSuppressed && component != null)
            {
                ((IComponent2)component).SetSuppression2(suppression);
            }
        }
        catch (Exception ex)
        {
            ComCleanup.Report(string.Concat(ResourceProvider.StringTable.GetString(22484), ex.Message));
        }
        return result;
    }

    /// <summary>
    /// Returns null when the model has no active configuration; otherwise it returns the property
    /// names of the active configuration's manager.
    /// </summary>
    internal string[] GetConfigurationPropertyNames(ModelDoc2 model)
    {
        Configuration configuration = (Configuration)GetActiveConfiguration3(GetConfigurationManager(model));
        if (configuration == null)
        {
            return null;
        }
        string configurationName = (string)GetConfigurationName(configuration);
        ModelDocExtension extension = (ModelDocExtension)GetModelExtension(model);
        CustomPropertyManager manager = (CustomPropertyManager)GetCustomPropertyManager(extension, configurationName);
        return (string[])GetPropertyNames(manager);
    }

    /// <summary>
    /// Maps each configuration name to the property information GetConfigurationProperties gives
    /// for it with no component and no options. Hashtable.Add throws ArgumentException if a name
    /// repeats.
    /// </summary>
    internal Hashtable GetConfigurationPropertyTable(ModelDoc2 model)
    {
        Hashtable table = new Hashtable();
        string[] configurationNames = (string[])GetConfigurationNames2(model);
        foreach (string configurationName in configurationNames)
        {
            AddToHashtable(table, configurationName, GetComponentConfigurations(model, configurationName, null, null));
        }
        return table;
    }

    internal static void InitializeServices()
    {
        StartupHost.Bootstrapper.Initialize();
    }

    internal static bool AlwaysTrue()
    {
        return true;
    }

    internal static bool AlwaysFalse()
    {
        return false;
    }

    internal static object GetDocumentTitle(object model)
    {
        return ((IModelDoc2)model).GetTitle();
    }

    internal static void SaveDocument(object model)
    {
        ((IModelDoc2)model).Save();
    }

    /// <summary>
    /// Returns the application object, not a document; SaveDocumentAndClose passes it to
    /// CloseDocument.
    /// </summary>
    internal static object GetActiveDocument()
    {
        return ApplicationLocator.AppHost.GetSldWorks();
    }

    internal static void CloseDocument(object application, object title)
    {
        ((ISldWorks)application).CloseDoc((string)title);
    }

    /// <summary>
    /// Looks up a localized string in the string table by its numeric id.
    /// </summary>
    internal static object GetLocalizedString(int id)
    {
        return ResourceProvider.StringTable.GetString(id);
    }

    internal static object GetExceptionMessage(object exception)
    {
        return ((Exception)exception).Message;
    }

    internal static object ConcatStrings(object first, object second)
    {
        return string.Concat((string)first, (string)second);
    }

    internal static void LogError(object message)
    {
        ComCleanup.AddReportLine(message);
    }

    internal static object ToUpperString(object text)
    {
        return ((string)text).ToUpper();
    }

    /// <summary>
    /// Uses string.StartsWith(string), which compares under the current culture.
    /// </summary>
    internal static bool StartsWithText(object text, object prefix)
    {
        return ((string)text).StartsWith((string)prefix);
    }

    internal static object ToLowerString(object text)
    {
        // Lowercases under the current culture, and this is the form that the active-configuration
        // checks compare.
        return ((string)text).ToLower();
    }

    internal static object ReplaceText(object text, object oldValue, object newValue)
    {
        return ((string)text).Replace((string)oldValue, (string)newValue);
    }

    internal static int IndexOfChar(object text, char value)
    {
        return ((string)text).IndexOf(value);
    }

    internal static object RemoveFrom(object text, int startIndex)
    {
        return ((string)text).Remove(startIndex);
    }

    internal static object GetDocumentPath(object model)
    {
        return ((IModelDoc2)model).GetPathName();
    }

    /// <summary>
    /// Throws NullReferenceException for a null argument, which is why the callers check for null
    /// before calling it.
    /// </summary>
    internal static int GetStringLength(object text)
    {
        return ((string)text).Length;
    }

    internal static int GetDocumentType(object model)
    {
        return ((IModelDoc2)model).GetType();
    }

    internal static bool EndsWithText(object text, object suffix)
    {
        return ((string)text).EndsWith((string)suffix);
    }

    internal static int LastIndexOfChar(object text, char value)
    {
        return ((string)text).LastIndexOf(value);
    }

    internal static object SubstringFrom(object text, int startIndex)
    {
        return ((string)text).Substring(startIndex);
    }

    internal static object ConcatStringArray(object parts)
    {
        return string.Concat((string[])parts);
    }

    internal static int IndexOfText(object text, object value)
    {
        return ((string)text).IndexOf((string)value);
    }

    internal static object ConcatThreeStrings(object first, object second, object third)
    {
        return string.Concat((string)first, (string)second, (string)third);
    }

    internal static object ResolveDefaultPropertyValue(object propertyName, object model, object configurationName)
    {
        return GetPropertyValue(propertyName, model, configurationName);
    }

    /// <summary>
    /// Ordinal, case-sensitive comparison through the string equality operator; two nulls count as
    /// equal.
    /// </summary>
    internal static bool StringsEqual(object first, object second)
    {
        return (string)first == (string)second;
    }

    internal static object GetConfigurationManager(object model)
    {
        return ((IModelDoc2)model).ConfigurationManager;
    }

    internal static object GetActiveConfiguration3(object configurationManager)
    {
        return ((IConfigurationManager)configurationManager).ActiveConfiguration;
    }

    internal static object GetConfigurationName(object configuration)
    {
        return ((IConfiguration)configuration).Name;
    }

    internal static object GetModelExtension(object model)
    {
        return ((IModelDoc2)model).Extension;
    }

    /// <summary>
    /// The configuration name selects the manager, and "" gives the file-level manager.
    /// </summary>
    internal static object GetCustomPropertyManager(object extension, object configurationName)
    {
        return ((IModelDocExtension)extension).get_CustomPropertyManager((string)configurationName);
    }

    /// <summary>
    /// Compared with 22 to choose between Get5 and Get4 when reading, and to decide whether Set2 is
    /// tried when writing.
    /// </summary>
    internal static int GetRevisionNumber()
    {
        return ApplicationLocator.AppHost.CBFGXOJUSn();
    }

    /// <summary>
    /// Routes every write in this class through the set, read-back and re-add logic of
    /// AddOrUpdateProperty.
    /// </summary>
    internal static bool UpdatePropertyValue(object manager, object propertyName, object value)
    {
        return AddOrUpdateProperty(manager, propertyName, value);
    }

    internal static int SetPropertyValue(object manager, object propertyName, object value)
    {
        return ((ICustomPropertyManager)manager).Set((string)propertyName, (string)value);
    }

    internal static bool IsLicenseValid()
    {
        return LicenseChecker.eu1m1BcoC0P();
    }

    internal static DateTime GetCurrentTime()
    {
        return DateTime.Now;
    }

    /// <summary>
    /// Random.Next excludes maxValue, so the arguments 0 and 10 give a number from 0 to 9.
    /// </summary>
    internal static int NextRandom(object random, int minValue, int maxValue)
    {
        return ((Random)random).Next(minValue, maxValue);
    }

    internal static bool StringsDiffer(object first, object second)
    {
        return (string)first != (string)second;
    }

    internal static int SetPropertyValueEx(object manager, object propertyName, object value)
    {
        return ((ICustomPropertyManager)manager).Set2((string)propertyName, (string)value);
    }

    /// <summary>
    /// swCustomInfoText is the type passed by every caller here; success is judged by a return
    /// value of 1.
    /// </summary>
    internal static int AddProperty(object manager, object propertyName, int propertyType, object value)
    {
        return ((ICustomPropertyManager)manager).Add2((string)propertyName, propertyType, (string)value);
    }

    internal static int DeleteProperty(object manager, object propertyName)
    {
        return ((ICustomPropertyManager)manager).Delete((string)propertyName);
    }

    internal static bool IsComponentSuppressed(object component)
    {
        return ((IComponent2)component).IsSuppressed();
    }

    internal static int GetComponentSuppression(object component)
    {
        return ((IComponent2)component).GetSuppression();
    }

    /// <summary>
    /// Used both to resolve a component and to put back the state saved before resolving.
    /// </summary>
    internal static int SetComponentSuppression(object component, int state)
    {
        return ((IComponent2)component).SetSuppression2(state);
    }

    internal static object GetComponentModelDoc(object component)
    {
        return ((IComponent2)component).GetModelDoc();
    }

    internal static object GetReferencedConfiguration(object component)
    {
        return ((IComponent2)component).ReferencedConfiguration;
    }

    internal static void LogExceptionMessage(object message)
    {
        ComCleanup.Report(message);
    }

    internal static object GetFeatureCustomPropertyManager(object feature)
    {
        return ((IFeature)feature).CustomPropertyManager;
    }

    internal static object GetPropertyNames(object manager)
    {
        return ((ICustomPropertyManager)manager).GetNames();
    }

    internal static object InvokeResolveBracketed(object manager, object propertyName, object component, object model, object configurationName)
    {
        return ResolveBracketedValue(manager, propertyName, component, model, configurationName);
    }

    /// <summary>
    /// An empty trimChars array makes TrimEnd remove trailing whitespace.
    /// </summary>
    internal static object TrimEndChars(object text, object trimChars)
    {
        return ((string)text).TrimEnd((char[])trimChars);
    }

    internal static int GetListCount(object list)
    {
        return ((List<string>)list).Count;
    }

    /// <summary>
    /// Forwards to LookupPropertyValue with the resolve flag that ResolveBracketedValue passes as
    /// true.
    /// </summary>
    internal static object InvokeGetConfigurations(object manager, object propertyName, object component, object model, object configurationName, bool resolve)
    {
        return LookupPropertyValue(manager, propertyName, component, model, configurationName, resolve);
    }

    internal static object LookupByKey(object value, object first, object second)
    {
        return NumberFormatter.RILRGPbgNRc(value, first, second);
    }

    internal static object InvokeReadPropertyValue(object propertyName, object manager)
    {
        return ReadPropertyValue(propertyName, manager);
    }

    internal static object GetComponentModelDoc2(object component)
    {
        return ((IComponent2)component).GetModelDoc2();
    }

    internal static object GetBoundObject(object value)
    {
        return NumberFormatter.SplitPath(value);
    }


    internal static void WriteLog(object first, object second)
    {
        ComCleanup.AddReportValue(first, second);
    }


    internal static object GetSelectByIdString(object component)
    {
        return ((IComponent2)component).GetSelectByIDString();
    }

    internal static object SplitText(object text, object separators)
    {
        return ((string)text).Split((char[])separators);
    }


    internal static int GetDiagnosticsCount()
    {
        return AppInstance.GetDecimals();
    }

    /// <summary>
    /// Returns the helper's GetVolumeRounded result for the model, rounded to the given number of
    /// decimals.
    /// </summary>
    internal static double CalculateMassValue(object helper, object model, int decimals)
    {
        return ((DrawingFeatureHelper)helper).GetVolumeRounded((ModelDoc2)model, decimals);
    }

    /// <summary>
    /// Returns the helper's GetCenterMassRounded result for the model, rounded to the given number
    /// of decimals.
    /// </summary>
    internal static double CalculateVolumeValue(object helper, object model, int decimals)
    {
        return ((DrawingFeatureHelper)helper).GetCenterMassRounded((ModelDoc2)model, decimals);
    }

    /// <summary>
    /// Returns the helper's GetMassRounded result for the model, rounded to the given number of
    /// decimals.
    /// </summary>
    internal static double CalculateAreaValue(object helper, object model, int decimals)
    {
        return ((DrawingFeatureHelper)helper).GetMassRounded((ModelDoc2)model, decimals);
    }


    internal static object CalculateModelValue(object helper, object model)
    {
        return ((DrawingFeatureHelper)helper).GetSheetFormatName((ModelDoc2)model);
    }

    internal static double CalculateFeatureValue(object helper, object feature, object model, bool flag)
    {
        return ((DrawingFeatureHelper)helper).GetSheetMetalThicknessMm((Feature)feature, (ModelDoc2)model, flag);
    }

    /// <summary>
    /// Same in-place overwrite behaviour as GetDocumentPropertyValues, including the FailureCount
    /// increment.
    /// </summary>
    internal static object GetComponentPropertyValues(object propertyNames, object component)
    {
        return GetDocumentPropertyValues(propertyNames, component);
    }

    internal static void AddRangeToList(object list, object items)
    {
        ((ArrayList)list).AddRange((ICollection)items);
    }

    /// <summary>
    /// Used together with MoveNextItem, GetEnumeratorCurrent and DisposeObject. MoveNextItem must
    /// return true before GetEnumeratorCurrent is read.
    /// </summary>
    internal static object GetListEnumerator(object list)
    {
        return ((ArrayList)list).GetEnumerator();
    }

    internal static object GetEnumeratorCurrent(object enumerator)
    {
        return ((IEnumerator)enumerator).Current;
    }

    /// <summary>
    /// ArrayList.Add returns the index of the new item.
    /// </summary>
    internal static int AddToList(object list, object item)
    {
        return ((ArrayList)list).Add(item);
    }

    internal static bool MoveNextItem(object enumerator)
    {
        return ((IEnumerator)enumerator).MoveNext();
    }

    internal static void DisposeObject(object disposable)
    {
        ((IDisposable)disposable).Dispose();
    }

    internal static int GetArrayListCount(object list)
    {
        return ((ArrayList)list).Count;
    }


    internal static object GetListItem(object list, int index)
    {
        return ((ArrayList)list)[index];
    }

    internal static int GetPropertyType(object manager, object propertyName)
    {
        return ((ICustomPropertyManager)manager).GetType2((string)propertyName);
    }

    internal static object GetConfigurationNames2(object model)
    {
        return ((IModelDoc2)model).GetConfigurationNames();
    }

    internal static object GetComponentConfigurations(object model, object configurationName, object component, object options)
    {
        return GetConfigurationProperties(model, configurationName, component, options);
    }

    internal static void AddToHashtable(object table, object key, object value)
    {
        ((Hashtable)table).Add(key, value);
    }

    /// <summary>
    /// Runs the StaticInitializer bootstrapper; the static constructor calls this before
    /// InitializeServices.
    /// </summary>
    internal static void CleanCache()
    {
        StaticInitializer.Bootstrapper.Initialize();
    }
}
}
