/*
 * Parses a template expression into a leading head and a list of bracketed parts, and provides
 * text operations that the parts can drive. The constructor trims trailing whitespace from the
 * input, then checks the input's start and end against markers from the string table. On a match
 * it splits out either angle-bracketed or square-bracketed parts and keeps everything before the
 * first bracket as the head. A one-character part followed by a numeric part is folded into a
 * single wrapped part. The private Keep, Match, Split and Replace helpers each take the text plus
 * an argument list and consult emptyOnNoMatch when a search fails. The static helpers below them
 * wrap single string, char, list and conversion calls.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using TextFileTools;

namespace TemplateEngine
{
    partial class TemplateParser
    {
        /// <summary>
        /// Filled from the string table in the constructor; nothing in this class reads it
        /// afterwards.
        /// </summary>
        private object tokenText;
        /// <summary>
        /// The whole trimmed input when no bracketed parts were found, otherwise only the head that
        /// precedes the first bracket.
        /// </summary>
        internal object Result;
        /// <summary>
        /// Set to true only when at least one bracketed part was extracted; callers can use it to
        /// tell a parsed template from plain text passed back in Result.
        /// </summary>
        internal bool Completed;
        /// <summary>
        /// Bracketed parts in input order; it stays null when neither bracket form matched, and a
        /// part consumed by the numeric merge is blanked rather than removed, so indexes stay
        /// aligned.
        /// </summary>
        internal System.Collections.Generic.List<string> Parts;
        /// <summary>
        /// When true, a failed search in KeepUntil, KeepFrom, KeepBetween or MatchPattern yields an
        /// empty string instead of the unchanged input; nothing in this class sets it, so it stays
        /// false unless assigned elsewhere.
        /// </summary>
        private bool emptyOnNoMatch;
        /// <summary>
        /// Splits the input into head and parts, then merges each short marker part with a
        /// following numeric part. The angle-bracket form is tested first, so square brackets are
        /// only considered when that test fails. If no parts come out, Result holds the whole text
        /// and Completed stays false.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal TemplateParser(string text)
        {
            string head;
            string part, next;
            Prepare();
            tokenText = GetLocalizedString(432494);
            Result = "";
            // TrimEnd with an empty char array removes trailing whitespace, so the end-marker
            // checks below see the last visible character.
            text = (string)TrimEndChars(text, new char[0]);
            head = "";
            if (EndsWithText(text, GetLocalizedString(9446)) && !StartsWithText(text, GetLocalizedString(9674)))
            {
                Parts = TextHelpers2.ExtractAngleBracketed(text);
                // Head is the text up to, but not including, the first '<'; when there is no '<'
                // the whole text becomes the head.
                head = IndexOfChar(text, '<') < 0 ? text : (string)RemoveFromIndex(text, IndexOfChar(text, '<'));
            }
            else if (EndsWithText(text, GetLocalizedString(9668)) && !StartsWithText(text, GetLocalizedString(9662)))
            {
                Parts = TextHelpers2.ExtractSquareBracketed(text);
                // Head is the text cut at the first '['.
                head = (string)RemoveFromIndex(text, IndexOfChar(text, '['));
            }
            // Either no bracket form matched (Parts is still null) or extraction found nothing;
            // the input is then returned unchanged in Result.
            if (Parts == null || GetListCount(Parts) <= 0)
            {
                Result = text;
                return;
            }
            for (int index = 0; index < GetListCount(Parts); index++)
            {
                part = Parts[index];
                // Looks for a part that starts with the marker string, is shorter than two
                // characters, and is not the last part, so Parts[index + 1] exists. With three
                // parts, index may be 0 or 1 but not 2.
                if (StartsWithText(part, GetLocalizedString(25578)) && GetStringLength(part) < 2 && index <= GetListCount(Parts) - 2)
                {
                    next = Parts[index + 1];
                    if (IsNumeric(next))
                    {
                        // Wraps the marker part and its number between three table strings into
                        // one part.
                        Parts[index] = (string)ConcatArray(new string[] {
                            (string)GetLocalizedString(432586),
                            part,
                            (string)GetLocalizedString(432604),
                            next,
                            (string)GetLocalizedString(74370)
                        });
                        // The consumed number is blanked rather than removed so the list length
                        // and later indexes do not shift, and index++ skips it so it is not
                        // examined as a marker itself.
                        Parts[index + 1] = "";
                        index++;
                    }
                }
            }
            // Reached only when parts exist; Result becomes the head, which may be empty when the
            // text starts with a bracket.
            Completed = true;
            Result = head;
        }
        /// <summary>
        /// Ranks a character for pattern matching: 0 for punctuation, 1 for digits and other
        /// numeric characters, 2 for upper- or lower-case letters, 3 for code units 19968 through
        /// 40891, and -1 for anything else. Punctuation is tested first, so a character is given
        /// the first class that fits. For example '5' gives 1, 'A' gives 2, and a space gives -1.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private int GetCharClass(char value)
        {
            if (IsPunctuationChar(value))
            {
                return 0;
            }
            if (IsDigitChar(value))
            {
                return 1;
            }
            if (IsNumberChar(value))
            {
                return 1;
            }
            if (IsUpperChar(value))
            {
                return 2;
            }
            if (IsLowerChar(value))
            {
                return 2;
            }
            if (value < 19968 || value > 40891)
            {
                return -1;
            }
            return 3;
        }
        /// <summary>
        /// Turns a marker into a character index in text. A number is read as a literal index,
        /// clamped to the last index: "10" on a four-character text gives 3. Two prefixes scan
        /// forward or backward for a character class chosen by the marker's suffix, and any other
        /// marker is located with a plain substring search. The result can be -1 for not found, or
        /// fall outside the text once an offset is added, so callers clamp it.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private int FindPosition(string text, string marker)
        {
            int offset = 0;
            int wantedClass;
            if (IsNumeric(marker))
            {
                int position = ParseShort(marker);
                return MinOf(position, GetStringLength(text) - 1);
            }
            // A prefixed marker may end in a sign and one digit, such as "+2" or "-1". Those two
            // characters are stripped and applied as an offset to the index that is found.
            if (StartsWithText(marker, GetLocalizedString(432826)) || StartsWithText(marker, GetLocalizedString(432840)))
            {
                char last = CharAt(marker, GetStringLength(marker) - 1);
                char sign = CharAt(marker, GetStringLength(marker) - 2);
                if (IsNumberChar(last) && (sign == '+' || sign == '-'))
                {
                    marker = (string)SubstringOf(marker, 0, GetStringLength(marker) - 2);
                    offset = ParseShort(last.ToString());
                    if (sign == '-')
                    {
                        offset *= -1;
                    }
                }
            }
            // Each suffix test overwrites the last, so if several suffixes match, the later test
            // wins. If none matches, the value stays -1 and the scan looks for the first character
            // GetCharClass rates -1, such as a space.
            wantedClass = -1;
            if (EndsWithText(marker, GetLocalizedString(58566)))
            {
                wantedClass = 0;
            }
            if (EndsWithText(marker, GetLocalizedString(320584)))
            {
                wantedClass = 1;
            }
            if (EndsWithText(marker, GetLocalizedString(432850)))
            {
                wantedClass = 2;
            }
            if (EndsWithText(marker, GetLocalizedString(432858)))
            {
                wantedClass = 3;
            }
            // Returns the first matching index plus the offset. A hit at index 0 with offset -1
            // also returns -1, which callers read as not found.
            if (StartsWithText(marker, GetLocalizedString(432826)))
            {
                for (int forward = 0; forward < GetStringLength(text); forward++)
                {
                    if (wantedClass == GetCharClass(CharAt(text, forward)))
                    {
                        return forward + offset;
                    }
                }
                return -1;
            }
            // Same as the forward scan but returns the last character of the wanted class.
            if (StartsWithText(marker, GetLocalizedString(432840)))
            {
                for (int backward = GetStringLength(text) - 1; backward >= 0; backward--)
                {
                    if (wantedClass == GetCharClass(CharAt(text, backward)))
                    {
                        return backward + offset;
                    }
                }
                return -1;
            }
            // Plain substring lookup; a missing marker gives -1 plus the offset.
            return IndexOfText(text, marker) + offset;
        }
        /// <summary>
        /// Replaces every occurrence of args[0] with args[1], but only with exactly two arguments;
        /// an empty search string is skipped because string.Replace throws on it.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private string ReplaceArgument(string text, System.Collections.Generic.List<string> args) { if (args.Count == 2 && args[0].Length > 0) { text = text.Replace(args[0], args[1]); }; return text; }
        /// <summary>
        /// Splits text on args[0] and returns the piece chosen by the 1-based number in args[1];
        /// any other argument count returns the text unchanged.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private string SelectSplitPart(string text, System.Collections.Generic.List<string> args)
        {
            string separator = "", number = "";
            if (args.Count == 2)
            {
                separator = args[0];
                number = args[1];
            }
            else
            {
                return text;
            };
            string[] pieces = TextHelpers2.SplitByString(text, separator);
            // A number that fails to convert leaves the default of 1, so a bad index falls back to
            // the first piece.
            int position = 1;
            try
            {
                position = System.Convert.ToInt32(number);
            }
            catch
            {
            }
            ;
            // Zero is treated as 1; negative numbers count from the end. With pieces a, b, c: "2"
            // gives b, "-1" gives 3 + -1 = 2, which is c, and "-4" or "5" gives an empty string.
            if (position == 0)
            {
                position = 1;
            };
            if (position >= 1 && position <= pieces.Length)
            {
                return pieces[position - 1];
            }
            else if (position < 0)
            {
                position = pieces.Length + position;
                if (position >= 0 && position < pieces.Length)
                {
                    return pieces[position];
                }
                else
                {
                    return "";
                }
            };
            return "";
        }
        /// <summary>
        /// Keeps a prefix of text. A numeric marker is a length: "abcdef" with "3" gives "abc".
        /// Otherwise text is kept through the end of the first occurrence of the marker, so the
        /// marker is included.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private string KeepUntil(string text, System.Collections.Generic.List<string> args)
        {
            string marker = args[0];
            if (TextHelpers2.IsValidNumber(marker))
            {
                int length = System.Convert.ToInt16(marker);
                text = text.Substring(0, System.Math.Min(length, text.Length));
            }
            else
            {
                int found = text.IndexOf(marker);
                if (found == -1)
                {
                    if (emptyOnNoMatch)
                    {
                        return "";
                    }
                }
                else
                {
                    // For "key=value;rest" with ";", found is 9 and end is 10, which leaves
                    // "key=value;"; when the marker ends the text, nothing is removed.
                    int end = found + marker.Length;
                    if (text.Length > end)
                    {
                        text = text.Remove(end);
                    }
                };
            };
            return text;
        }
        /// <summary>
        /// Keeps a suffix of text. A numeric marker is a count from the end, and any other marker
        /// keeps text from the start of its first occurrence, so the marker is included.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private string KeepFrom(string text, System.Collections.Generic.List<string> args)
        {
            string marker = args[0];
            if (TextHelpers2.IsValidNumber(marker))
            {
                int length = System.Convert.ToInt16(marker);
                // Max with 0 keeps the whole text when the count exceeds its length: "abc" with
                // "5" gives start 0. "abcdef" with "2" gives start 4, which is "ef".
                int start = System.Math.Max(0, text.Length - length);
                text = text.Substring(start);
            }
            else
            {
                int found = text.IndexOf(marker);
                if (found == -1)
                {
                    if (emptyOnNoMatch)
                    {
                        return "";
                    }
                }
                else
                {
                    text = text.Substring(found);
                }
            };
            return text;
        }
        /// <summary>
        /// Cuts text to start at the position FindPosition gives for args[0], then optionally ends
        /// it at args[1]. A plain start marker stays in the result: "&lt;a&gt;42&lt;/a&gt;" with
        /// "&lt;a&gt;" and "&lt;/a&gt;" starts at 0, then cuts at index 5, which gives
        /// "&lt;a&gt;42".
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private string KeepBetween(string text, System.Collections.Generic.List<string> args)
        {
            int start = FindPosition(text, args[0]);
            if (start == -1)
            {
                if (emptyOnNoMatch)
                {
                    return "";
                }
            }
            else
            {
                // FindPosition may return a negative or too-large index once an offset is applied,
                // so it is clamped into 0 through the text's length.
                text = text.Substring(System.Math.Min(System.Math.Max(start, 0), text.Length));
            };
            if (args.Count >= 2)
            {
                // The end argument is either a maximum length or a marker searched for in the
                // already shortened text. The end marker is excluded, and if it is not found the
                // text is left as is.
                if (TextHelpers2.IsValidNumber(args[1]))
                {
                    int length = System.Convert.ToInt16(args[1]);
                    text = text.Substring(0, System.Math.Min(length, text.Length));
                }
                else
                {
                    int end = text.IndexOf(args[1]);
                    if (end != -1)
                    {
                        text = text.Remove(end);
                    };
                };
            };
            return text;
        }
        /// <summary>
        /// Keeps everything before the position FindPosition gives, excluding that character:
        /// "abc,def" with "," gives "abc". Not found (-1) or an index at or past the end leaves the
        /// text unchanged, and emptyOnNoMatch is not consulted.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private string KeepBefore(string text, System.Collections.Generic.List<string> args)
        {
            int position = FindPosition(text, args[0]);
            // Negative positions other than -1 come only from a negative offset; Max clamps them
            // to 0, which empties the text.
            if (position != -1 && position < text.Length)
            {
                text = text.Remove(System.Math.Max(position, 0));
            };
            return text;
        }
        /// <summary>
        /// Slides the pattern over text and returns the first window where every position matches.
        /// A pattern character matches on '*', on the same class when its class is 1, 2 or 3, or on
        /// exact equality, so punctuation and unclassified characters must match literally. For
        /// "x1B" with pattern "9a": the window at 0 fails on 'x', and the window at 1 matches a
        /// digit then a letter, which returns "1B".
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private string MatchPattern(string text, System.Collections.Generic.List<string> args)
        {
            string pattern = args[0];
            for (int start = 0; start < text.Length; start++)
            {
                for (int offset = 0; offset < pattern.Length; offset++)
                {
                    // Once a window runs past the end of the text, no later start can fit the
                    // pattern either, so the search ends here with the no-match result.
                    if (start + offset >= text.Length)
                    {
                        if (emptyOnNoMatch)
                        {
                            return "";
                        }
                        else
                        {
                            return text;
                        }
                    };
                    char patternChar = pattern[offset];
                    char textChar = text[start + offset];
                    int patternClass = GetCharClass(patternChar);
                    int textClass = GetCharClass(textChar);
                    if (patternChar == '*' || ((patternClass > 0) && (patternClass == textClass)) || patternChar == textChar)
                    {
                        if (offset == (pattern.Length - 1))
                        {
                            return text.Substring(start, pattern.Length);
                        }
                    }
                    else
                    {
                        break;
                    };
                };
            };
            // Also reached for an empty text or an empty pattern, since neither lets any window
            // complete.
            if (emptyOnNoMatch)
            {
                return "";
            }
            else
            {
                return text;
            }
        }
        /// <summary>
        /// Runs InitializeDependencies once, before the first use of the type.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        static TemplateParser()
        {
            InitializeDependencies();
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void Prepare()
        {
            Bootstrap2.Loader2.DoNothing();
        }
        /// <summary>
        /// Returns the string stored under id in the StringResources table; every marker compared
        /// in the constructor and in FindPosition comes from here.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetLocalizedString(int id)
        {
            return StringResources.StringTable.GetString(id);
        }
        /// <summary>
        /// Casts both arguments, so a non-string text or a non-char[] chars throws
        /// InvalidCastException.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object TrimEndChars(object text, object chars)
        {
            return ((string)text).TrimEnd((char[])chars);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool EndsWithText(object text, object value)
        {
            return ((string)text).EndsWith(((string)value));
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool StartsWithText(object text, object value)
        {
            return ((string)text).StartsWith(((string)value));
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int IndexOfChar(object text, char value)
        {
            return ((string)text).IndexOf(value);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object RemoveFromIndex(object text, int index)
        {
            return ((string)text).Remove(index);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int GetListCount(object list)
        {
            return ((System.Collections.Generic.List<string>)list).Count;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int GetStringLength(object text)
        {
            return ((string)text).Length;
        }
        /// <summary>
        /// Delegates to TextHelpers2.IsValidNumber; FindPosition and the constructor rely on it
        /// before any numeric conversion.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool IsNumeric(object text)
        {
            return TextHelpers2.IsValidNumber(text);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object ConcatArray(object values)
        {
            return string.Concat((string[])values);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool AlwaysTrue()
        {
            return true;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool AlwaysFalse()
        {
            return false;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool StringEquals(object first, object second)
        {
            return ((string)first) == ((string)second);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void RemoveItemAt(object list, int index)
        {
            ((System.Collections.Generic.List<string>)list).RemoveAt(index);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object ConcatStrings(object first, object second)
        {
            return string.Concat(((string)first), ((string)second));
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void TraceMessage(object message)
        {
            DiagnosticsLogging.DiagnosticLogger.ClearIfMissing(message);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object ToLowerText(object text)
        {
            return TextHelpers2.ToLowerCase(text);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object ToUpperText(object text)
        {
            return TextHelpers2.ReplacePattern(text);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object ToTitleText(object text)
        {
            return TextHelpers2.ToTitleCase(text);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object TrimText(object text)
        {
            return ((string)text).Trim();
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object TrimStartChars(object text, object chars)
        {
            return ((string)text).TrimStart((char[])chars);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object ExceptionMessage(object exception)
        {
            return ((System.Exception)exception).Message;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object ConcatThree(object first, object second, object third)
        {
            return string.Concat(((string)first), ((string)second), ((string)third));
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool IsPunctuationChar(char value)
        {
            return char.IsPunctuation(value);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool IsDigitChar(char value)
        {
            return char.IsDigit(value);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool IsNumberChar(char value)
        {
            return char.IsNumber(value);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool IsUpperChar(char value)
        {
            return char.IsUpper(value);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool IsLowerChar(char value)
        {
            return char.IsLower(value);
        }
        /// <summary>
        /// Convert.ToInt16 throws on text that is not an integer or lies outside -32768 through
        /// 32767.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static short ParseShort(object text)
        {
            return System.Convert.ToInt16((string)text);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int MinOf(int first, int second)
        {
            return System.Math.Min(first, second);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static char CharAt(object text, int index)
        {
            return ((string)text)[index];
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object SubstringOf(object text, int start, int length)
        {
            return ((string)text).Substring(start, length);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int IndexOfText(object text, object value)
        {
            return ((string)text).IndexOf((string)value);
        }
        /// <summary>
        /// Called from the static constructor, so it runs before any instance or static member is
        /// first used.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void InitializeDependencies()
        {
            EmbeddedResources.EmbeddedResourceLoader.EnsureInitialized();
        }
    }
}
