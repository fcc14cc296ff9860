// SettingsPersistence.SettingsManager is SettingsStore.SettingsManager under its callers' names; the
// loading of the XML settings file that SettingsStore.SettingsManager reads is written here.
using System.Collections;
using System.IO;
using System.Xml;

namespace SettingsStore
{
    internal partial class SettingsManager
    {
        private static void AttachInstance(object instance) { }

        /// <summary>
        /// Loads the settings table once from the settings file (elements under the section node);
        /// a missing or unreadable file gives an empty document with that section.
        /// </summary>
        private static object LoadSettingsTable()
        {
            if (settingsTable != null)
            {
                return settingsTable;
            }
            XmlDocument document = new XmlDocument();
            string section = (string)GetStringResource(328894);
            try
            {
                if (FileExists(GetSettingsPath()))
                {
                    LoadDocument(document, GetSettingsPath());
                }
            }
            catch (XmlException ex)
            {
                LogErrorQuietly(ex.Message);
                document = new XmlDocument();
            }
            if (document.DocumentElement == null)
            {
                document.AppendChild(document.CreateElement("settings"));
            }
            if (document.DocumentElement.SelectSingleNode(section) == null)
            {
                document.DocumentElement.AppendChild(document.CreateElement(section));
            }
            settingsDocument = document;
            settingsTable = ReadSection(document, section);
            return settingsTable;
        }

        private static Hashtable ReadSection(XmlDocument document, string section)
        {
            Hashtable table = new Hashtable();
            foreach (XmlNode node in document.DocumentElement.SelectSingleNode(section).ChildNodes)
            {
                if (!table.ContainsKey(node.Name))
                {
                    table.Add(node.Name, node.InnerText);
                }
            }
            return table;
        }

        /// <summary>Reads another settings file of the same form into a table of its own.</summary>
        internal static object LoadTable(object path)
        {
            XmlDocument document = new XmlDocument();
            document.XmlResolver = null;
            document.Load((string)path);
            return ReadSection(document, (string)GetStringResource(328894));
        }
    }
}

namespace SettingsPersistence
{
    internal static partial class SettingsManager
    {
        internal static int IndexOfKey(object controls, object key) { return SettingsStore.SettingsManager.CountMatchingItems(controls, key); }
        internal static bool MatchesControlText(object controls, object key) { return SettingsStore.SettingsManager.MatchesControlValue(controls, key); }
        internal static void BuildWindowStateString(object form, object key, bool save) { SettingsStore.SettingsManager.SaveWindowBounds(form, key, save); }
        internal static void SaveFormLocation(object form, object key, bool save) { SettingsStore.SettingsManager.SaveFormState(form, key, save); }
        internal static void ApplyWindowBounds(object form, object key) { SettingsStore.SettingsManager.RestoreWindowBounds(form, key); }
        internal static void RestoreWindowPosition(object form, object key) { SettingsStore.SettingsManager.RestoreWindowLocation(form, key); }
        internal static bool TrySaveSetting(object key, object value, bool save) { return SettingsStore.SettingsManager.SaveSetting(key, value, save); }
        internal static string GetSettingValue(object key) { return SettingsStore.SettingsManager.ReadStringSetting(key); }
        internal static object LoadTable(object path) { return SettingsStore.SettingsManager.LoadTable(path); }
        internal static string[] SplitSettingList(object value) { return SettingsStore.SettingsManager.SplitSettingList(value); }
        /// <summary>Writes the settings changed in memory only (saved with the flag off) to the settings file.</summary>
        internal static bool ResetSettings()
        {
            foreach (DictionaryEntry entry in new Hashtable((Hashtable)SettingsStore.SettingsManager.GetSettingsTable()))
            {
                SettingsStore.SettingsManager.SaveSetting(entry.Key, entry.Value, true);
            }
            return true;
        }
    }
}
