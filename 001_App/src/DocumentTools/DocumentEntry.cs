/*
 * Holds a path record with label, rank and flags, plus static text helpers that take values as
 * object. The two finders scan a list in order and return the first entry whose Path matches; one
 * of them also requires a matching IsPrimary flag. ComposeFileLabel takes a model, an optional
 * suffix and a format. It leaves the format untouched unless it begins with one of the looked-up
 * tokens; otherwise it rebuilds it as a wrapped string that ends in the model's bare file name.
 * Every string piece comes from the shared string table by numeric id, and each helper casts its
 * object arguments to string or IModelDoc2, so other types throw InvalidCastException.
 */
using System;
using System.Collections.Generic;
using SolidWorks.Interop.sldworks;

namespace DocumentTools
{
    partial class DocumentEntry
    {
        /// <summary>
        /// Both finders compare against this field with a string cast, so storing a non-string
        /// value here makes them throw.
        /// </summary>
        internal object Path;
        internal object Label;
        internal object Note;
        internal int Rank;
        internal bool IsPrimary;
        internal object Source;
        internal object Title;
        internal bool IsActive;
        internal bool IsDirty;
        internal bool IsReady;
        internal bool IsHidden;

        /// <summary>
        /// Defaults are set first; afterwards Path and Source both become
        /// the given path and Rank ends at 30, overriding the earlier 1.
        /// </summary>
        internal DocumentEntry(string path)
        {
            Path = "";
            Rank = 1;
            IsPrimary = true;
            Source = "";
            Title = "";
            IsReady = true;
            Source = path;
            Path = Source;
            Rank = 30;
        }

        /// <summary>
        /// Returns the first entry that matches both path and flag, or null for a null list, an
        /// empty list or no match; string == is ordinal and case-sensitive, and a null path matches
        /// entries whose Path is null.
        /// </summary>
        internal static DocumentEntry FindByPathAndFlag(object path, bool isPrimary, List<DocumentEntry> entries)
        {
            if (entries == null) return null;
            foreach (DocumentEntry entry in entries)
            {
                if (((string)entry.Path) == ((string)path))
                {
                    if (entry.IsPrimary == isPrimary)
                        return entry;
                }
            }
            return null;
        }

        /// <summary>
        /// Does the same scan as FindByPathAndFlag without the flag test, so when paths repeat, the
        /// earliest entry in list order wins whatever its IsPrimary value.
        /// </summary>
        internal static DocumentEntry FindByPath(object path, List<DocumentEntry> entries)
        {
            if (entries == null) return null;
            foreach (DocumentEntry entry in entries)
            {
                if (((string)entry.Path) == ((string)path))
                {
                    return entry;
                }
            }
            return null;
        }

        internal static string ComposeFileLabel(object model, object suffix, object format)
        {
            // The first test is case-insensitive through upper-casing and the next two through
            // lower-casing, but the format returned or rebuilt keeps its original casing.
            if (StartsWithText(ToUpperText(format), LookupString(3782)))
                return (string)format;
            if (!StartsWithText(ToLowerText(format), LookupString(3718)) && !StartsWithText(ToLowerText(format), LookupString(32356)))
                return (string)format;

            // Every occurrence of the wrapper token from id 18020 is removed, so the format adds
            // none of it between the two ends; then everything from the first '@' is dropped, e.g.
            // "abc@x" becomes "abc".
            format = ReplaceText(format, LookupString(18020), "");
            if (IndexOfChar(format, '@') != -1)
                format = RemoveFrom(format, IndexOfChar(format, '@'));

            // When the path is empty the title is used instead, and an extension chosen by
            // document type is appended unless the lower-cased title already ends with it; types
            // other than 1, 2 and 3 get nothing appended.
            string name = (string)GetDocumentPath(model);
            if (GetTextLength(name) == 0)
            {
                name = (string)GetDocumentTitle(model);
                int documentType = GetDocumentType(model);
                if (documentType == 1)
                {
                    if (!EndsWithText(ToLowerText(name), LookupString(2938)))
                        name = (string)ConcatText(name, LookupString(32368));
                }
                else if (documentType == 2)
                {
                    if (!EndsWithText(ToLowerText(name), LookupString(2920)))
                        name = (string)ConcatText(name, LookupString(32386));
                }
                else if (documentType == 3)
                {
                    if (!EndsWithText(ToLowerText(name), LookupString(15300)))
                        name = (string)ConcatText(name, LookupString(32404));
                }
            }

            // Keeps only the text after the last backslash: in "dir\sub\item" the last backslash
            // is at index 7, so "item" is kept.
            if (IndexOfChar(name, '\\') != -1)
                name = (string)SubstringFrom(name, LastIndexOfChar(name, '\\') + 1);

            // A null suffix throws NullReferenceException here because Length is read on the cast
            // null; an empty suffix leaves out both the suffix and its separator.
            if (GetTextLength(suffix) == 0)
            {
                return (string)JoinParts(new string[]
                {
                    (string)LookupString(18020),
                    (string)format,
                    (string)LookupString(9380),
                    name,
                    (string)LookupString(18020)
                });
            }

            // Same layout as the branch above, with the separator from id 13116 and the suffix
            // placed after the format and before the separator that precedes the name.
            return (string)JoinParts(new string[]
            {
                (string)LookupString(18020),
                (string)format,
                (string)LookupString(13116),
                (string)suffix,
                (string)LookupString(9380),
                name,
                (string)LookupString(18020)
            });
        }

        internal static object ToUpperText(object text)
        {
            return ((string)text).ToUpper();
        }

        /// <summary>
        /// Every token used in ComposeFileLabel comes through here by id, so the label's shape
        /// depends on the shared table's contents.
        /// </summary>
        internal static object LookupString(int id)
        {
            return Localization.StringTable.GetString(id);
        }

        internal static bool StartsWithText(object text, object prefix)
        {
            return ((string)text).StartsWith((string)prefix);
        }

        internal static object ToLowerText(object text)
        {
            return ((string)text).ToLower();
        }

        internal static object ReplaceText(object text, object oldValue, object newValue)
        {
            return ((string)text).Replace((string)oldValue, (string)newValue);
        }

        internal static int IndexOfChar(object text, char value)
        {
            return ((string)text).IndexOf(value);
        }

        internal static object RemoveFrom(object text, int startIndex)
        {
            return ((string)text).Remove(startIndex);
        }

        internal static object GetDocumentPath(object model)
        {
            return ((SolidWorks.Interop.sldworks.IModelDoc2)(model)).GetPathName();
        }


        internal static int GetTextLength(object text)
        {
            return ((string)text).Length;
        }

        internal static object GetDocumentTitle(object model)
        {
            return ((SolidWorks.Interop.sldworks.IModelDoc2)(model)).GetTitle();
        }
        /// <summary>
        /// Calls the interface's own GetType, which returns an int, rather than object.GetType.
        /// </summary>
        internal static int GetDocumentType(object model)
        {
            return ((SolidWorks.Interop.sldworks.IModelDoc2)(model)).GetType();
        }

        internal static bool EndsWithText(object text, object suffix)
        {
            return ((string)text).EndsWith((string)suffix);
        }

        internal static object ConcatText(object first, object second)
        {
            return String.Concat((string)first, (string)second);
        }

        internal static int LastIndexOfChar(object text, char value)
        {
            return ((string)text).LastIndexOf(value);
        }

        internal static object SubstringFrom(object text, int startIndex)
        {
            return ((string)text).Substring(startIndex);
        }

        /// <summary>
        /// Expects a string array; String.Concat treats null elements as empty.
        /// </summary>
        internal static object JoinParts(object parts)
        {
            return String.Concat(((string[])(parts)));
        }
    }
}
