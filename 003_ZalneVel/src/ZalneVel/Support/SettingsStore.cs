/*
 * Keeps program settings in an XML file under the user's Personal folder, with a lazily filled
 * Hashtable cache of the child elements of one section. On first use, GetSettingsPath makes sure
 * the file exists by copying a template from the executable's folder or writing default content
 * built from resource strings. Readers go through ReadCacheText, which triggers LoadValueCache.
 * Writers update the cache and can write the matching node back and save the whole document. Flags
 * are stored as text and compared to a resource string without regard to case.
 */
using System;
using System.IO;
using System.Collections;
using System.Diagnostics;
using System.Xml;
using System.Text;

using System.Windows.Forms;
namespace ZalneVel.Support
{
internal class SettingsStore
{
    /// <summary>
    /// Null until the first LoadValueCache call and never reset after that, so later edits to the
    /// file are not seen. Keys are element names. Values are either InnerText strings from the file
    /// or whatever object a writer passed in, such as a bool, and are always read back through
    /// ToString.
    /// </summary>
    static object valueCache;
    /// <summary>
    /// Created together with valueCache, so any code that reaches it through LoadValueCache finds
    /// it non-null. Saving writes this whole loaded document back, which keeps elements outside the
    /// cached section as they were loaded.
    /// </summary>
    static object settingsDocument;

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)][System.Runtime.CompilerServices.SpecialName]
    internal static string DefaultSettingsFile()
    {
        // Returns the resource string at index 0 cast to string. The result is not combined with
        // any directory here.
        return (string)GetResourceString(0);
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [System.Runtime.CompilerServices.SpecialName]
    internal static string ExecutableDirectory()
    {
        // Uses the Location of the executing assembly, so the result is the folder holding this
        // code's assembly file.
        return
    System.IO
    .Path.GetDirectoryName
    (
    System.Reflection.Assembly.GetExecutingAssembly()
    .Location
    );
    }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [System.Runtime.CompilerServices.SpecialName]
    internal static string GetUserDataPath()
    {
        string userDataPath;
        // The resource string is appended directly with no separator, so it must supply its own
        // leading path separator.
        userDataPath = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal) + GetResourceString(46);
        // CreateDirectory also creates any missing parent folders, so the returned folder exists
        // after every call.
        if (!(Directory.Exists(userDataPath))) { Directory.CreateDirectory(userDataPath); }
        return userDataPath;
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [System.Runtime.CompilerServices.SpecialName]
    internal static string GetAssemblyDataPath()
    {
        string assemblyDataPath;
        assemblyDataPath = ExecutableDirectory() + GetResourceString(64);
        // Uses the same suffix as the template in GetSettingsPath. WriteDefaultFile swallows its
        // own errors, so the returned path may still name a missing file.
        if (!(File.Exists(assemblyDataPath))) { WriteDefaultFile(assemblyDataPath); }
        return assemblyDataPath;
    }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [System.Runtime.CompilerServices.SpecialName]
    static string GetSettingsPath() {
        string settingsPath;
        string settingsDirectory;
        string templatePath;
        // Order of fallbacks: an existing user file wins, then a copy of the template next to the
        // executable, and only if both fail the built-in default content.
        settingsPath = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal) + GetResourceString(96);
        if (File.Exists(settingsPath)) { return settingsPath; }
        settingsDirectory = Path.GetDirectoryName(settingsPath);
        // The folder must exist before File.Copy or the default write, because neither creates
        // directories on its own.
        if (!(Directory.Exists(settingsDirectory))) { Directory.CreateDirectory(settingsDirectory); }
        templatePath = ExecutableDirectory() + GetResourceString(64);
        // File.Copy does not overwrite by default. That cannot clash here because the earlier
        // return handled an existing file.
        if (File.Exists(templatePath)) { File.Copy(templatePath, settingsPath); }
        if (!(File.Exists(settingsPath))) { WriteDefaultFile(settingsPath); }
        return settingsPath;
    }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    static void WriteDefaultFile(object filePath) {
        try {
            // The content is two resource strings joined by a newline. WriteLine then adds a
            // trailing newline.
            string content = (string)GetResourceString(130);
            content = content + Environment.NewLine;
            content = content + GetResourceString(210);
            string directory = Path.GetDirectoryName((string)filePath);
            if (!(Directory.Exists(directory))) { Directory.CreateDirectory(directory); }
            // FileMode.Create truncates any existing file, so the defaults replace its whole
            // content.
            FileStream stream = File.Open((string)filePath, FileMode.Create, FileAccess.ReadWrite, FileShare.ReadWrite);
            // Encoding.UTF8 writes a byte order mark at the start of the file.
            TextWriter writer = new StreamWriter(stream, Encoding.UTF8);
            writer.WriteLine(content);
            writer.Close();
            writer.Dispose();
            stream.Close();
            stream.Dispose();
        }
        catch (Exception) { }

    }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [System.Runtime.CompilerServices.SpecialName]
    internal static Hashtable LoadValueCache()
    {
        // Only the first call reads the file. Every later call returns the same table, even if
        // that first load failed and left it empty.
        if ((valueCache == null))
        {
            string nodeName;
            valueCache = new Hashtable();
            settingsDocument = new XmlDocument();
            ((XmlDocument)settingsDocument).XmlResolver = null;

            try
            {
                ((XmlDocument)settingsDocument).Load(GetSettingsPath());
                System.Xml.XmlElement root = ((XmlDocument)settingsDocument).DocumentElement;
                // If this section is missing, reading its ChildNodes throws. The catch below
                // reports that, and the cache stays empty but non-null.
                System.Xml.XmlNode section = (root).SelectSingleNode((string)GetResourceString(270));
                foreach (System.Xml.XmlNode node in (section).ChildNodes)
                {
                    nodeName = node.Name;
                    // When element names repeat, the first occurrence wins and later ones are
                    // skipped. IsDebugMode reads this same partly filled table, so it sees the
                    // Debug entry only if that element came earlier in the file.
                    if (!(((Hashtable)valueCache).ContainsKey(nodeName)))
                    {
                        ((Hashtable)valueCache).Add(nodeName, node.InnerText);
                        continue;
                    }
                    if (IsDebugMode())
                    {
                        MessageBox.Show((string)GetResourceString(280));
                    }
                }
            }
            catch (System.Exception exc)
            {
                // Shown for a missing or unparsable file and for a missing section alike, with the
                // exception text appended to the resource prefix.
                MessageBox.Show(GetResourceString(318) + exc.Message);
            }
        }
        return (Hashtable)valueCache;
    }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static bool SaveSettingsXml()
    {
        // settingsDocument is read before LoadValueCache runs, so a load must already have
        // happened. Each cached key overwrites the text of its existing child element, or else is
        // appended as a new element. Exceptions are not caught, so the method returns true only
        // when the save completes.
        System.Xml.XmlElement root = ((XmlDocument)settingsDocument).DocumentElement;
        System.Xml.XmlNode section = (root).SelectSingleNode((string)GetResourceString(270));
        string nodeName;
        System.Xml.XmlNode existingNode;
        System.Xml.XmlElement newElement;
        foreach (object key in LoadValueCache().Keys)
        {
            nodeName = key.ToString();
            newElement = ((XmlDocument)settingsDocument).CreateElement(nodeName);
            newElement.InnerText = ((Hashtable)valueCache)[key].ToString();

            // The key is used as a relative XPath, so it matches a direct child element with that
            // name.
            existingNode = (section).SelectSingleNode(nodeName);
            if (existingNode != null)
            {
                existingNode.InnerText = ((Hashtable)valueCache)[key].ToString();
                continue;
            }
            (section).AppendChild(newElement);
        }
        ((XmlDocument)settingsDocument).Save(GetSettingsPath());
        return true;
    }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static bool SetConfigValue(cfgNames name,object value,bool save){return UpdateSettingNode(name.ToString(), value, save);}
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static bool UpdateSettingNode(object key, object value, bool save)
    {
        // A key whose first character is a digit gets a resource-string prefix, because XML
        // element names may not start with a digit. For example, "3D" is stored as that prefix
        // followed by "3D". An empty key makes Char.IsNumber throw.
        if (Char.IsNumber((string)key, 0))
        {
            key = GetResourceString(370) + (string)key;
        }
        // The value object is stored as given, so a bool stays a bool in the cache until it is
        // turned into text on save.
        if (!(LoadValueCache().ContainsKey(key)))
        {
            LoadValueCache().Add(key, value);
        }
        else
        {
            LoadValueCache()[key] = value;
        }
        // Without save, the change lives only in the cache. A later save through SaveSettingsXml
        // writes every cached entry, including this one.
        if (!save)
        {
            return true;
        }

        // Relies on the load having succeeded. If the file failed to parse or lacks the section,
        // only the cache is updated and false is returned.
        XmlElement root = ((XmlDocument)settingsDocument).DocumentElement;
        XmlNode section = root == null ? null : (root).SelectSingleNode((string)GetResourceString(270));
        if (section == null)
        {
            return false;
        }
        XmlNode existingNode = section.SelectSingleNode((string)key);
        if (existingNode != null)
        {
            // The stored value is written through ToString, so a bool is kept as its .NET text
            // form, and the readers below compare it ignoring case.
            existingNode.InnerText = ((Hashtable)valueCache)[key].ToString();
        }
        else
        {
            XmlElement newElement = ((XmlDocument)settingsDocument).CreateElement((string)key);
            newElement.InnerText = ((Hashtable)valueCache)[key].ToString();
            section.AppendChild(newElement);
        }
        ((XmlDocument)settingsDocument).Save(GetSettingsPath());

        return true;
    }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static string GetConfigText(cfgNames name){return ReadCacheText(name.ToString());}
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static string ReadCacheText(object key)
    {
        // Applies the same digit prefix as UpdateSettingNode so that reads and writes use the same
        // key. A key that is not present reads as an empty string.
        if (Char.IsNumber((string)key, 0)) { key = GetResourceString(370) + (string)key; }
        if ((LoadValueCache().Contains(key))) { return ((Hashtable)valueCache)[key].ToString(); }
        return "";
    }
    /// <summary>
    /// Debug module will be active?
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [System.Runtime.CompilerServices.SpecialName]
    internal static bool IsDebugMode()
    {
        // Returns true only when the stored text equals the resource string at index 378, ignoring
        // case.
        string settingText = GetConfigText(cfgNames.Debug);
        return
    string.Equals(settingText, (string)GetResourceString(378), StringComparison.OrdinalIgnoreCase);
    }
    /// <summary>
    /// Debug module will be active?
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [System.Runtime.CompilerServices.SpecialName]
    internal static void SetDebugMode(bool value)
    {
        // Passes save as false, so the Debug change is not written to disk here.
        SetConfigValue(cfgNames.Debug, value, false);
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [System.Runtime.CompilerServices.SpecialName]
    internal static bool IsAutoSaveAsDrawing()
    {
        string settingText;
        settingText = GetConfigText(cfgNames.autoSaveAsDrawing);
        return
    string.Equals(settingText, (string)GetResourceString(378), StringComparison.OrdinalIgnoreCase);
    }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [System.Runtime.CompilerServices.SpecialName]
    internal static void SetAutoSaveAsDrawing(bool value)
    {
        // Passes save as true, so the new value is written to the file at once.
        SetConfigValue(cfgNames.autoSaveAsDrawing, value, true);
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [System.Runtime.CompilerServices.SpecialName]
    internal static bool IsAutoAddAuthor()
    {
        string settingText;
        settingText = GetConfigText(cfgNames.autoAddAuthor);
        return
    string.Equals(settingText, (string)GetResourceString(378), StringComparison.OrdinalIgnoreCase);
    }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [System.Runtime.CompilerServices.SpecialName]
    internal static void SetAutoAddAuthor(bool value)
    {
        // Saved at once, like the other persisted flags.
        SetConfigValue(cfgNames.autoAddAuthor, value, true);
    }

    /// <summary>
    /// 自动在装配体中重命名
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [System.Runtime.CompilerServices.SpecialName]
    internal static bool IsRenameInAssembly()
    {
        string settingText;
        settingText = GetConfigText(cfgNames.ReNameInAsm);
        return
    string.Equals(settingText, (string)GetResourceString(378), StringComparison.OrdinalIgnoreCase);
    }
    /// <summary>
    /// 自动在装配体中重命名
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [System.Runtime.CompilerServices.SpecialName]
    internal static void SetRenameInAssembly(bool value)
    {
        // Saved at once through UpdateSettingNode.
        SetConfigValue(cfgNames.ReNameInAsm, value, true);
    }

    internal static bool bAddKYCommandBar
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        get
        {
            string settingText;
            // The key comes from a resource string rather than the enum. The result is negated
            // against a different resource string, so this flag is true unless the stored text
            // matches it.
            settingText = ReadCacheText(GetResourceString(390));
            return
            !string.Equals(settingText, (string)GetResourceString(426), StringComparison.OrdinalIgnoreCase);
        }
    }
    internal static bool bAddZalneVelBar
    {

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        get
        {
            string settingText;
            // Reads a key taken from a resource string and returns true only on a case-insensitive
            // match with the string at index 378.
            settingText = ReadCacheText(GetResourceString(440));
            return
            string.Equals(settingText, (string)GetResourceString(378), StringComparison.OrdinalIgnoreCase);
        }
    }
    internal static bool bOldAPI
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        get
        {
            string settingText;
            settingText = ReadCacheText(GetResourceString(470));
            return
            string.Equals(settingText, (string)GetResourceString(378), StringComparison.OrdinalIgnoreCase);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        set
        {
            // The setter uses the same resource key as the getter and saves at once.
            UpdateSettingNode(GetResourceString(470), value, true);
        }
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static object GetResourceString(int index)
    {
        // Every resource text in this class comes through this lookup by integer index. The result
        // is typed object, so callers cast it or concatenate it.
        return ResourceHost.ResourceLookup.GetString(index);
    }

    }
}
