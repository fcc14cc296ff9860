using System.Collections.Generic;

namespace PropertySync
{
    /// <summary>One custom property as the batch edit works on it (written from PropertySyncForm's uses, which cast each field): name, value and
    /// type to write back, the new name of a rename, and whether it was changed, is linked (its value an expression
    /// such as "SW-Mass@Part1.SLDPRT") and was applied.</summary>
    internal class PageEntry
    {
        internal object Name;
        internal object NewName;
        internal object Value;
        internal object RawValue;
        internal object Type = 30;
        internal bool IsChanged;
        internal bool IsLinked;
        internal bool IsApplied = true;

        internal PageEntry(string name, string value)
        {
            Name = name;
            NewName = name;
            Value = value ?? "";
            RawValue = Value;
            IsLinked = ((string)Value).StartsWith("\"") && ((string)Value).Contains("@");
        }

        internal static List<PageEntry> FromCacheEntries(List<ComboNamespace.CacheEntry> cached)
        {
            List<PageEntry> entries = new List<PageEntry>();
            if (cached == null) return entries;
            foreach (ComboNamespace.CacheEntry entry in cached) entries.Add(new PageEntry((string)entry.Name, entry.Value as string));
            return entries;
        }
    }
}
