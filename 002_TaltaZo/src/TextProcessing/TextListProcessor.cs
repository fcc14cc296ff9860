/*
 * Splits comma-separated text on both the ASCII comma and the fullwidth comma, rewrites tokens
 * through ordered chains of string replacements, and builds a summary string from the parts. Every
 * literal fragment comes from ResourceHost.StringTable through LookupString. The small wrappers
 * cast their object arguments to string or char[] and call the matching .NET string method. The
 * static constructor calls AppStarter.Initialize before it reads any table entries into the four
 * static fields.
 */
namespace TextProcessing
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Runtime.CompilerServices;
    using System.Windows.Forms;
    
    internal partial class TextListProcessor
    {
        /// <summary>
        /// These four fields are assigned once, in the static constructor, from string table
        /// entries.
        /// </summary>
        internal static object DefaultLabel;
        internal static object HeaderText;
        internal static object FooterText;
        internal static object EmptyMarker;
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static List<string> SplitAndCheckTokens(object text, ref bool hasMarker)
        {
            // An empty input leaves the list empty; a null input throws when Length is read on the
            // cast.
            List<string> tokens = new List<string>();
            if (((string)text).Length > 0)
            {
                // NormalizeInput runs before lowering, so its replacement keys are matched against
                // the original casing.
                text = NormalizeInput(text);
                string lowered = ((string)text).ToLower();
                char[] separators = new char[2];
                separators[0] = ',';
                separators[1] = '，';
                // Split keeps empty entries, so "a,,b" yields "a", "", "b" and a trailing comma
                // yields a final empty token.
                string[] parts = lowered.Split(separators);
                tokens.AddRange(parts);
            }
            // The flag is set even when the list is empty, and then it is false. The comparison is
            // exact and case-sensitive against the already lowered tokens.
            hasMarker = (tokens.Contains(ResourceHost.StringTable.GetString(7012)) || 
                tokens.Contains(ResourceHost.StringTable.GetString(7698)));
            return tokens;
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string NormalizeInput(object text)
        {
            // The replacements run only when IsPresent returns true; otherwise the text is
            // returned as it came in.
            if (IsPresent(text))
            {
                // The replacements apply in sequence and each one sees the output of the previous
                // one, so reordering them can change the result.
                text = ReplaceText(text, LookupString(590), LookupString(7764));
                text = ReplaceText(text, LookupString(3952), LookupString(7784));
                text = ReplaceText(text, LookupString(3978), LookupString(7804));
                text = ReplaceText(text, LookupString(4006), LookupString(7824));
                text = ReplaceText(text, LookupString(7844), LookupString(7850));
                text = ReplaceText(text, LookupString(7870), LookupString(7876));
                text = ReplaceText(text, LookupString(7896), LookupString(7902));
                text = ReplaceText(text, LookupString(7922), LookupString(7928));
                // Only one character is dropped here, whatever the length of the matched prefix.
                // The same table entry is appended after each keyword in BuildSummaryString.
                if (StartsWithText(text, LookupString(5250)))
                {
                    text = SubstringFrom(text, 1);
                }
            }
            return (string)text;
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string NormalizeKeyword(object text)
        {
            // Lowering comes first, so every replacement key below is matched against lowercase
            // text.
            text = ToLowerText(text);
            text = ReplaceText(text, LookupString(70), LookupString(7948));
            text = ReplaceText(text, LookupString(88), LookupString(7956));
            text = ReplaceText(text, LookupString(52), LookupString(7966));
            text = ReplaceText(text, LookupString(7976), LookupString(7994));
            text = ReplaceText(text, LookupString(8006), LookupString(8024));
            text = ReplaceText(text, LookupString(8036), LookupString(8054));
            text = ReplaceText(text, LookupString(8072), LookupString(8090));
            text = ReplaceText(text, LookupString(8104), LookupString(8122));
            return (string)text;
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsPresent(object text)
        {
            // The result depends only on FileTextHelper.ContainsDigit applied to the raw input.
            return FileIO.FileTextHelper.ContainsDigit(text);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object LookupString(int id)
        {
            return ResourceHost.StringTable.GetString(id);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ReplaceText(object text, object oldValue, object newValue)
        {
            // .NET Replace throws on a null or empty oldValue, so each table entry used as a key
            // must be non-empty.
            return ((string)text).Replace((string)oldValue, (string)newValue);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool StartsWithText(object text, object prefix)
        {
            return ((string)text).StartsWith((string)prefix);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object SubstringFrom(object text, int startIndex)
        {
            return ((string)text).Substring(startIndex);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ToLowerText(object text)
        {
            return ((string)text).ToLower();
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string BuildSummaryString(object text, bool combined, bool separate, bool appendSuffix)
        {
            char[] separators = new char[2];
            separators[0] = ',';
            separators[1] = '，';
            // These are the same two separators that SplitAndCheckTokens uses, so both methods see
            // the same parts for a given input.
            string[] parts = (string[])SplitText(text, separators);
            string result = "";
            if (parts.Length > 0)
            {
                // A single part switches combined mode to separate mode. For example, the input
                // "a" with combined=true produces only the per-part entry for "a".
                if (combined && parts.Length == 1)
                {
                    combined = false;
                    separate = true;
                }
                // In combined mode, keywords collects each normalized part followed by table entry
                // 5250. Conditions collects entry 8134, the raw part and entry 5410 for each part.
                // The final string places conditions twice, between entries 7152, 8140 and 8148.
                if (combined)
                {
                    string keywords = "";
                    string conditions = "";
                    for (int index = 0; index < parts.Length; index++)
                    {
                        string part = parts[index];
                        keywords = (string)ConcatThree(keywords, ToNormalizedKeyword(part), LookupString(5250));
                        conditions = (string)ConcatFour(conditions, LookupString(8134), part, LookupString(5410));
                    }
                    char[] semicolon = new char[1];
                    semicolon[0] = ';';
                    // TrimEnd removes every trailing occurrence of the character, not just one.
                    conditions = (string)TrimEndChars(conditions, semicolon);
                    char[] comma = new char[1];
                    comma[0] = ',';
                    keywords = (string)TrimEndChars(keywords, comma);
                    string[] pieces = new string[6];
                    pieces[0] = keywords;
                    pieces[1] = (string)LookupString(7152);
                    pieces[2] = conditions;
                    pieces[3] = (string)LookupString(8140);
                    pieces[4] = conditions;
                    pieces[5] = (string)LookupString(8148);
                    result = (string)ConcatAll(pieces);
                }
                // When combined stays true for two or more parts and separate is also true, these
                // per-part entries are appended after the combined block.
                if (separate)
                {
                    // Each part adds its normalized keyword, entry 7316, the raw part, entry 7324,
                    // the raw part again, and entry 8148. The parts are appended in input order.
                    for (int index = 0; index < parts.Length; index++)
                    {
                        string part = parts[index];
                        string previous = result;
                        string[] pieces = new string[7];
                        pieces[0] = previous;
                        pieces[1] = (string)ToNormalizedKeyword(part);
                        pieces[2] = (string)LookupString(7316);
                        pieces[3] = part;
                        pieces[4] = (string)LookupString(7324);
                        pieces[5] = part;
                        pieces[6] = (string)LookupString(8148);
                        result = (string)ConcatAll(pieces);
                    }
                }
            }
            // The suffix is appended even when result is still empty.
            if (appendSuffix)
            {
                result = (string)ConcatTwo(result, LookupString(7378));
            }
            char[] bar = new char[1];
            bar[0] = '|';
            // Trimming '|' happens last, after the suffix, so it also removes any trailing bars
            // that the suffix or the final piece ends with.
            result = (string)TrimEndChars(result, bar);
            return result;
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object SplitText(object text, object separators)
        {
            return ((string)text).Split((char[])separators);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ToNormalizedKeyword(object text)
        {
            return NormalizeKeyword(text);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ConcatThree(object first, object second, object third)
        {
            return string.Concat((string)first, (string)second, (string)third);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ConcatFour(object first, object second, object third, object fourth)
        {
            return string.Concat((string)first, (string)second, (string)third, (string)fourth);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object TrimEndChars(object text, object trimChars)
        {
            return ((string)text).TrimEnd((char[])trimChars);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ConcatAll(object values)
        {
            return string.Concat((string[])values);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ConcatTwo(object first, object second)
        {
            return string.Concat((string)first, (string)second);
        }
        /// <summary>
        /// Every instance constructor calls InitializeDependencies again, on top of the call
        /// already made by the static constructor.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public TextListProcessor()
        {
            InitializeDependencies();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        static TextListProcessor()
        {
            // Initialization has to finish before the table lookups below, which fill the static
            // fields.
            InitializeDependencies();
            DefaultLabel = LookupString(8154);
            HeaderText = LookupString(8204);
            FooterText = LookupString(8294);
            EmptyMarker = LookupString(8424);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void InitializeDependencies()
        {
            // Every initialization path in this class goes through this single call.
            StartupHelpers.AppStarter.Initialize();
        }
    }
}
