/*
 * Replaces text inside a string, and falls back to a whole-string comparison when the search is
 * not found. ReplaceOrFallback first tries a literal substring replacement. Only on a miss does it
 * compare both strings after NormalizeText has stripped the newline and the table strings and
 * lowercased the rest. Table strings come from StringTable by numeric id, and the static
 * constructor calls EmbeddedResourceLoader.EnsureInitialized before the first static call.
 */
using System.Runtime.CompilerServices;
using System.Text;

namespace TextHelpers
{
    internal partial class StringHelper
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public StringHelper()
        {
            WarmUpTextRuntime();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        static StringHelper()
        {
            RunTextStartup();
        }

        /// <summary>
        /// There are three outcomes: every occurrence is replaced when search occurs in text, the
        /// replacement alone is returned when the normalized forms match, and otherwise text comes
        /// back unchanged. For text "Abc" plus a newline and search "abc", IndexOf misses on case.
        /// Both then normalize to "abc" when neither holds the table strings, so the replacement is
        /// returned whole. An empty search is found at index 0, and string.Replace then throws
        /// ArgumentException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string ReplaceOrFallback(object text, object search, object replacement)
        {
            if (IndexOfText(text, search) != -1)
            {
                return (string)ReplaceText(text, search, replacement);
            }
            string normalizedText = (string)NormalizeObject(text);
            string normalizedSearch = (string)NormalizeObject(search);
            if (AreEqualText(normalizedText, normalizedSearch))
            {
                return (string)replacement;
            }
            return (string)text;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string NormalizeText(object text)
        {
            // The replacements run innermost first, removing Environment.NewLine and then the
            // table strings for ids 4592 and 20612. ToLower applies the current culture's casing
            // rules.
            return (string)ToLowerText(ReplaceText(ReplaceText(ReplaceText(ReplaceText(text, GetNewLine(), ""), GetCharacterByCode(4592), ""), GetCharacterByCode(4592), ""), GetCharacterByCode(20612), ""));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int IndexOfText(object text, object value)
        {
            // This is the culture-sensitive, case-sensitive string.IndexOf. It returns -1 when the
            // value is absent and 0 when the value is empty.
            return ((string)text).IndexOf((string)value);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ReplaceText(object text, object oldValue, object newValue)
        {
            return ((string)text).Replace((string)oldValue, (string)newValue);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object NormalizeObject(object text)
        {
            return NormalizeText(text);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool AreEqualText(object first, object second)
        {
            return (string)first == (string)second;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetNewLine()
        {
            return System.Environment.NewLine;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetCharacterByCode(int id)
        {
            return StringResources.StringTable.GetString(id);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ToLowerText(object text)
        {
            return ((string)text).ToLower();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void WarmUpTextRuntime()
        {
            Bootstrap2.Loader2.DoNothing();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void RunTextStartup()
        {
            EmbeddedResources.EmbeddedResourceLoader.EnsureInitialized();
        }
    }
}
