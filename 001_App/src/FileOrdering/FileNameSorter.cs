/*
 * Orders file paths by a key taken from each file name, grouping paths whose keys are equal. Each
 * path is cut after its last backslash, and its key comes from ExtractSortKey. The key is
 * left-padded with a looked-up string until it is at least 10 characters long. The unique keys are
 * sorted, and each key's group of paths is added in turn to the result. An empty input list gives
 * an empty result.
 */
using System.Collections;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace FileOrdering
{
    internal partial class FileNameSorter
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal List<string> OrderByFileName(List<string> paths)
        {
            Hashtable keyToPath = new Hashtable();
            List<string> keys = new List<string>();
            foreach (string path in paths)
            {
                string fileName = path;
                // Only backslash separates folders here, so with forward slashes the whole path is
                // used as the name.
                if (path.IndexOf('\\') != -1)
                {
                    fileName = path.Substring(path.LastIndexOf('\\') + 1);
                }

                string key = TextFileTools.TextHelpers2.ExtractSortKey(fileName);
                // Padding puts short keys into the same-length form before the string sort. For
                // example, a 3-character key is prefixed repeatedly until its length reaches 10 or
                // more.
                while (key.Length < 10)
                {
                    key = StringResources.StringTable.GetString(18348) + key;
                }

                // Paths that yield the same key share one entry and keep their input order.
                if (keyToPath.ContainsKey(key))
                {
                    ((List<string>)keyToPath[key]).Add(path);
                }
                else
                {
                    keys.Add(key);
                    keyToPath.Add(key, new List<string> { path });
                }
            }

            List<string> result = new List<string>();
            // List.Sort on strings uses the default culture-aware comparer, not ordinal order.
            keys.Sort();
            for (int i = 0; i < keys.Count; i++)
            {
                string sortKey = keys[i];
                // Paths within a group keep the order they had in the input list.
                result.AddRange((List<string>)keyToPath[sortKey]);
            }

            return result;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public FileNameSorter()
        {
            InitializeSorter();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        static FileNameSorter()
        {
            // Runs once per type, before the first use of FileNameSorter.
            StartUpSorter();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void InitializeSorter()
        {
            Bootstrap2.Loader2.DoNothing();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsAvailable()
        {
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsUnavailable()
        {
            return false;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void StartUpSorter()
        {
            EmbeddedResources.EmbeddedResourceLoader.EnsureInitialized();
        }
    }
}
