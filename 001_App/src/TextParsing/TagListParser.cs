/*
 * Splits tag text on the ASCII comma or the fullwidth comma '，' and builds a query string from the
 * items. Literal pieces come from StringResources.StringTable by numeric key. SplitLowercaseList
 * normalizes text that contains a letter, lowercases it, splits it, and reports through a ref flag
 * whether either of two table strings is among the items. BuildQueryString makes a grouped
 * segment, a per-item segment, or both, can append a suffix, and then trims trailing '|'. The
 * static constructor runs both initializers before it reads twelve table strings into static
 * fields.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace TextParsing
{
    partial class TagListParser
    {
        private static object FirstLookupText;
        private static object SecondLookupText;
        private static object ThirdLookupText;
        private static object FourthLookupText;
        private static object FifthLookupText;
        private static object SixthLookupText;
        private static object SeventhLookupText;
        private static object EighthLookupText;
        internal static object NinthLookupText;
        internal static object TenthLookupText;
        internal static object EleventhLookupText;
        internal static object TwelfthLookupText;

        /// <summary>
        /// c must be a string. An empty string skips normalization and splitting, so the result is
        /// an empty list and d becomes false. If normalization leaves "A,B，c" unchanged, the result
        /// is ["a","b","c"].
        /// </summary>
        internal static List<string> SplitLowercaseList(object c, ref bool d)
        {
            List<string> items = new List<string>();
            if (((string)c).Length > 0)
            {
                c = NormalizeInput(c);
                string lower = ((string)c).ToLower();
                // Empty entries are kept, so "a,,b" gives ["a","","b"] and a trailing comma adds a
                // final "".
                string[] parts = lower.Split(new char[2] { ',', '，' });
                items.AddRange(parts);
            }
            // d is always overwritten, whatever the caller passed in. Contains compares whole
            // items exactly, and nothing is trimmed, so " x" does not match "x".
            d = items.Contains(StringResources.StringTable.GetString(6812)) || items.Contains(StringResources.StringTable.GetString(352946));
            return items;
        }

        internal static bool IsValidValue(object c)
        {
            return TextFileTools.TextHelpers2.ContainsLetter(c);
        }

        /// <summary>
        /// Text with no letter, as judged by ContainsLetter, is returned untouched. Otherwise eight
        /// replacements run in sequence, each on the previous result. Reordering them can change
        /// the output when one replacement produces text that a later one searches for.
        /// </summary>
        internal static string NormalizeInput(object c)
        {
            if (!IsValidValue(c))
            {
                return (string)c;
            }

            c = ReplaceText(c, LookupString(488), LookupString(436824));
            c = ReplaceText(c, LookupString(508), LookupString(436844));
            c = ReplaceText(c, LookupString(528), LookupString(436864));
            c = ReplaceText(c, LookupString(550), LookupString(436884));
            c = ReplaceText(c, LookupString(11044), LookupString(436904));
            c = ReplaceText(c, LookupString(11050), LookupString(436924));
            c = ReplaceText(c, LookupString(11056), LookupString(436944));
            c = ReplaceText(c, LookupString(11062), LookupString(436964));

            // Substring(1) drops exactly one character, whatever the length of the matched prefix.
            if (StartsWithText(c, LookupString(9686)))
            {
                c = SubstringFrom(c, 1);
            }

            return (string)c;
        }

        /// <summary>
        /// d requests the grouped form, e requests the per-item form, and o appends a fixed suffix.
        /// </summary>
        internal static string BuildQueryString(object c, bool d, bool e, bool o)
        {
            // Empty entries are kept here too. Split returns at least one element, so an empty c
            // still yields one empty item.
            string[] parts = (string[])SplitText(c, new char[2] { ',', '，' });
            string result = "";

            if (parts.Length > 0)
            {
                // A single item with the grouped form requested falls back to the per-item form.
                // For example, "a" with d=true and e=false produces only the per-item segment.
                if (d && parts.Length == 1)
                {
                    d = false;
                    e = true;
                }

                if (d)
                {
                    string ids = "";
                    string fields = "";
                    // Each item adds ToText(item) plus the key-9686 string to ids, and adds the
                    // item wrapped in two table strings to fields.
                    for (int i = 0; i < parts.Length; ++i)
                    {
                        string item = parts[i];
                        ids = (string)ConcatThree(ids, ToText(item), LookupString(9686));
                        fields = (string)ConcatFour(fields, LookupString(86510), item, LookupString(154814));
                    }
                    // TrimEnd removes every trailing ';', including any that end the last item's
                    // own text.
                    fields = (string)TrimEndChars(fields, new char[1] { ';' });
                    ids = (string)TrimEndChars(ids, new char[1] { ',' });

                    // The result is ids, a separator, fields, a second separator, fields again,
                    // and a terminator. This assignment replaces result, which is still "" at this
                    // point.
                    string[] pieces = new string[6];
                    pieces[0] = ids;
                    pieces[1] = (string)LookupString(9680);
                    pieces[2] = fields;
                    pieces[3] = (string)LookupString(437002);
                    pieces[4] = fields;
                    pieces[5] = (string)LookupString(16500);
                    result = (string)JoinStrings(pieces);
                }

                // Per-item segments are appended to result. When both forms apply to two or more
                // items, they follow the grouped segment.
                if (e)
                {
                    for (int i = 0; i < parts.Length; ++i)
                    {
                        string item = parts[i];
                        string[] pieces = new string[7];
                        pieces[0] = result;
                        // The item goes through ToText once, and its raw text is used twice.
                        pieces[1] = (string)ToText(item);
                        pieces[2] = (string)LookupString(412928);
                        pieces[3] = item;
                        pieces[4] = (string)LookupString(412936);
                        pieces[5] = item;
                        pieces[6] = (string)LookupString(16500);
                        result = (string)JoinStrings(pieces);
                    }
                }
            }

            if (o)
            {
                result = (string)ConcatTwo(result, LookupString(412990));
            }
            // This trim runs after the optional suffix, so it also strips any '|' at the end of
            // that suffix.
            result = (string)TrimEndChars(result, new char[1] { '|' });
            return result;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public TagListParser()
        {
            // The instance constructor only calls InitializeRuntime, because the shared fields are
            // set by the static constructor.
            InitializeRuntime();
        }

        static TagListParser()
        {
            // Both initializers run before the first GetString call in this class.
            InitializeDefaults();
            InitializeRuntime();

            TagListParser.FirstLookupText = StringResources.StringTable.GetString(437010);
            TagListParser.SecondLookupText = StringResources.StringTable.GetString(437062);
            TagListParser.ThirdLookupText = StringResources.StringTable.GetString(437114);
            TagListParser.FourthLookupText = StringResources.StringTable.GetString(437182);
            TagListParser.FifthLookupText = StringResources.StringTable.GetString(168420);
            TagListParser.SixthLookupText = StringResources.StringTable.GetString(128800);
            TagListParser.SeventhLookupText = StringResources.StringTable.GetString(437234);
            TagListParser.EighthLookupText = StringResources.StringTable.GetString(128936);
            TagListParser.NinthLookupText = StringResources.StringTable.GetString(398638);
            TagListParser.TenthLookupText = StringResources.StringTable.GetString(437286);
            TagListParser.EleventhLookupText = StringResources.StringTable.GetString(437376);
            TagListParser.TwelfthLookupText = StringResources.StringTable.GetString(437506);
        }

        internal static object LookupString(int c)
        {
            return StringResources.StringTable.GetString(c);
        }

        internal static object ReplaceText(object c, object d, object e)
        {
            return ((string)c).Replace((string)d, (string)e);
        }

        internal static bool StartsWithText(object c, object d)
        {
            return ((string)c).StartsWith((string)d);
        }

        internal static object SubstringFrom(object c, int d)
        {
            return ((string)c).Substring(d);
        }

        internal static bool AlwaysTrue()
        {
            return true;
        }

        internal static bool AlwaysFalse()
        {
            return false;
        }

        internal static object ToLowerText(object c)
        {
            return ((string)c).ToLower();
        }

        internal static object SplitText(object c, object d)
        {
            return ((string)c).Split((char[])d);
        }

        /// <summary>
        /// Returns whatever EncodeValue returns, and BuildQueryString casts that result to string.
        /// </summary>
        internal static object ToText(object c)
        {
            return EncodeValue(c);
        }

        internal static object ConcatThree(object c, object d, object e)
        {
            return ((string)c + (string)d + (string)e);
        }

        internal static object ConcatFour(object c, object d, object e, object o)
        {
            return ((string)c + (string)d + (string)e + (string)o);
        }

        /// <summary>
        /// Removes every trailing occurrence of the given characters, not just one.
        /// </summary>
        internal static object TrimEndChars(object c, object d)
        {
            return ((string)c).TrimEnd((char[])d);
        }

        internal static object JoinStrings(object c)
        {
            // string.Concat treats null elements as empty strings.
            return string.Concat((string[])c);
        }

        internal static object ConcatTwo(object c, object d)
        {
            return ((string)c + (string)d);
        }

        internal static void InitializeRuntime()
        {
            Bootstrap2.Loader2.DoNothing();
        }

        internal static void InitializeDefaults()
        {
            EmbeddedResources.EmbeddedResourceLoader.EnsureInitialized();
        }
    }
}
