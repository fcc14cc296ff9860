/*
 * Collects string values per key and joins each repeated key's new value onto the stored one,
 * using a separator read from a string table. The static constructor initializes embedded
 * resources before any instance exists. The instance constructor then fetches the separator and
 * creates the dictionary, and AddOrAppend re-creates the dictionary if it is null.
 */
namespace StringCache
{
    using System.Collections.Generic;
    using System.Runtime.CompilerServices;

    internal partial class StringAccumulator
    {
        /// <summary>
        /// Keys use the default ordinal string comparison; a null key makes the lookup throw.
        /// </summary>
        internal Dictionary<string, string> entries;

        internal object separator;

        [MethodImpl(MethodImplOptions.NoInlining)]
        static StringAccumulator()
        {
            InitializeStatics();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal StringAccumulator()
        {
            if (IsReady())
            {
                PrepareState();
                // Since IsReady returns true, the separator is always set here; a null separator
                // would join values with nothing between them.
                separator = GetSeparator(4592);
            }

            EnsureEntries();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void EnsureEntries()
        {
            if (entries == null)
            {
                entries = new Dictionary<string, string>();
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void AddOrAppend(string key, string value)
        {
            EnsureEntries();
            if (entries.ContainsKey(key))
            {
                // With stored "x", new "y" and separator s, the entry becomes "x" + s + "y".
                entries[key] = (string)ConcatValues(entries[key], separator, value);
            }
            else
            {
                entries[key] = value;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void PrepareState()
        {
            Bootstrap2.Loader2.DoNothing();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetSeparator(int id)
        {
            return StringResources.StringTable.GetString(id);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsReady()
        {
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsSkipped()
        {
            return false;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ConcatValues(object first, object second, object third)
        {
            // Null operands concatenate as empty text; a non-string argument fails the cast.
            return (string)first + (string)second + (string)third;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void InitializeStatics()
        {
            EmbeddedResources.EmbeddedResourceLoader.EnsureInitialized();
        }
    }
}
