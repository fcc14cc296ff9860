/*
 * Adds lookup helpers and extra state fields to SettingEntry, a ConfigHolder subtype. Each finder
 * scans its list in order and returns the first entry whose Label equals the key, in some cases
 * also matching IsInitialized, and returns null for a null list or no match. WrapAll builds one
 * SettingEntry per holder.
 */
namespace Settings
{
    using System.Collections.Generic;
    using System.Runtime.CompilerServices;
    using App.Config2;

    internal partial class SettingEntry : ConfigHolder
    {
        internal object Value;
        internal object Target;
        internal bool IsEnabled;
        internal bool IsVisible;
        internal bool IsSelected;
        internal bool IsLocked;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static ConfigHolder FindByKey(object key, List<ConfigHolder> entries)
        {
            if (entries == null)
            {
                return null;
            }
            foreach (ConfigHolder entry in entries)
            {
                // Both sides are cast to string, so the match is by string value; a key or Label
                // that is neither a string nor null throws InvalidCastException.
                if ((string)entry.Label == (string)key)
                {
                    return entry;
                }
            }
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static ConfigHolder FindByKeyAndFlag(object key, bool flag, List<ConfigHolder> entries)
        {
            if (entries == null)
            {
                return null;
            }
            foreach (ConfigHolder entry in entries)
            {
                // The flag must equal IsInitialized exactly, so passing false finds only entries
                // whose IsInitialized is false.
                if ((string)entry.Label == (string)key && entry.IsInitialized == flag)
                {
                    return entry;
                }
            }
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static SettingEntry FindEntryByKeyAndFlag(object key, bool flag, List<SettingEntry> entries)
        {
            if (entries == null)
            {
                return null;
            }
            foreach (SettingEntry entry in entries)
            {
                // This is the same search as FindByKeyAndFlag but over a SettingEntry list, so the
                // caller gets the subtype without a cast.
                if ((string)entry.Label == (string)key && entry.IsInitialized == flag)
                {
                    return entry;
                }
            }
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static List<SettingEntry> WrapAll(List<ConfigHolder> holders)
        {
            List<SettingEntry> result = new List<SettingEntry>();
            foreach (ConfigHolder holder in holders)
            {
                // Each holder goes through the SettingEntry(ConfigHolder) constructor, and the
                // result keeps the input order.
                SettingEntry entry = new SettingEntry(holder);
                result.Add(entry);
            }
            return result;
        }
    }
}
