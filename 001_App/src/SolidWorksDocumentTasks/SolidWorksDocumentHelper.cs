/*
 * Wraps SolidWorks document handling: it classifies a document by a lowercased type name, splits a
 * name into name and configuration, derives name parts from a path or title, and saves, activates
 * and closes documents through the running SolidWorks application. Most steps reach the COM API or
 * other helpers through one-line forwarding methods further down, which cast their object
 * arguments to strings, lists or IModelDoc2. The GetDocument family funnels into ResolveDocument
 * and GetOrOpenDocument into OpenDocumentCore. Save-as calls write their error and warning codes
 * into the shared static saveErrors and saveWarnings fields. The static constructor initializes
 * the embedded resource loader before it fills the text fields from the string table.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using SolidWorks.Interop.sldworks;
using SolidWorks.Interop.swconst;

namespace SolidWorksDocumentTasks
{
    internal partial class SolidWorksDocumentHelper
    {
        /// <summary>
        /// Per-instance text taken from the string table when a helper is constructed; the static
        /// text fields below are filled once per type load instead.
        /// </summary>
        private object defaultText;

        /// <summary>
        /// Filled by the static constructor from fixed string-table ids, after the resource loader
        /// has been initialized.
        /// </summary>
        private static object text1;

        private static object text2;

        private static object text3;

        private static object text4;

        private static object text5;

        /// <summary>
        /// Error code from the latest save-as attempt. SaveDocumentAsWithMode and SaveDocumentCopy
        /// pass it by ref, so each attempt, including a fallback, overwrites the value left by the
        /// one before.
        /// </summary>
        internal static int saveErrors;

        /// <summary>
        /// Warning counterpart of saveErrors, overwritten in the same way by each save-as attempt.
        /// </summary>
        internal static int saveWarnings;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal SolidWorksDocumentHelper()
        {
            defaultText = LookupString(411186);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        static SolidWorksDocumentHelper()
        {
            // Runs before the five lookups, so the resource loader is initialized first.
            LoadConfiguration();
            text1 = LookupString(411464);
            text2 = LookupString(411556);
            text3 = LookupString(411624);
            text4 = LookupString(411740);
            text5 = LookupString(411808);
            // Both counters start at zero; after that they change only through the ref arguments
            // of the save-as calls.
            saveErrors = 0;
            saveWarnings = 0;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetDocumentCategory(object document)
        {
            // Returns the category written through the ref argument, not ClassifyDocumentPath's
            // return value. For a type name that matches no known name but contains the marker
            // text, this gives -1, while TryClassifyDocument gives 0.
            int category = -1;
            ClassifyDocumentPath(document, ref category);
            return category;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int TryClassifyDocument(object document)
        {
            int category = -1;
            // Returns the classifier's own result, so 0 marks a type name that contains the marker
            // text without matching a known name.
            return ClassifyDocumentPath(document, ref category);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetDocumentTypeCode(object document)
        {
            // A null document gives 0 without touching COM.
            if (document == null)
            {
                return 0;
            }

            // Every branch below returns the value it tests, so any non-null document gives its
            // model type unchanged.
            int type = GetModelType(document);
            if (type == 1)
            {
                return 1;
            }

            if (type == 2)
            {
                return 2;
            }

            if (type == 3)
            {
                return 3;
            }

            return type;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int ClassifyDocumentPath(object document, ref int category)
        {
            // The name comes from FileHelper.GetTypeOrMemberName and is lowercased with the
            // current culture. The candidates below are not lowercased, so each one matches only
            // if the string table holds it in lowercase.
            string typeName = (string)ToLowerText(ReadComValue(document));
            // An empty name is classified -1 before any table lookup.
            if (IsSameText(typeName, ""))
            {
                category = -1;
                return -1;
            }

            // Any of three table strings maps to category 1. The comparison is exact ordinal
            // equality, and the checks run in the order 1, 2, 3 with the first match winning.
            if (IsSameText(typeName, LookupString(23738))
                || IsSameText(typeName, LookupString(66508))
                || IsSameText(typeName, LookupString(411366)))
            {
                category = 1;
                return 1;
            }

            if (IsSameText(typeName, LookupString(9458)))
            {
                category = 2;
                return 2;
            }

            if (IsSameText(typeName, LookupString(20510))
                || IsSameText(typeName, LookupString(103574))
                || IsSameText(typeName, LookupString(167482)))
            {
                category = 3;
                return 3;
            }

            // From here the category is always -1, and only the return value separates a name
            // containing the marker text (0) from one that does not (-1). Example: a name that
            // equals no candidate but contains the marker returns 0 and leaves category at -1.
            category = -1;
            if (IndexOfText(typeName, LookupString(411384)) == -1)
            {
                return -1;
            }

            return 0;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string SplitConfigurationName(object name, ref string configuration)
        {
            // TrimEnd with an empty array strips trailing whitespace, so the suffix check
            // tolerates trailing spaces, but the name itself is not trimmed. This branch handles
            // the bracket form and the else branch handles the '∴'-separated form.
            if (EndsWithText(TrimEndChars(name, new char[0]), LookupString(9668)))
            {
                if (IndexOfText(name, LookupString(9662)) != -1)
                {
                    // Only the last extracted item is used as the configuration.
                    List<string> bracketed = TextFileTools.TextHelpers2.ExtractSquareBracketed(name);
                    if (CountItems(bracketed) > 0)
                    {
                        // The name is cut at its last '[' even when the caller already supplied a
                        // configuration; for example, "x [a][b]" becomes "x [a]".
                        name = RemoveFrom(name, LastIndexOfChar(name, '['));
                        // A configuration already given by the caller wins over the bracketed one.
                        if (IsSameText(configuration, ""))
                        {
                            configuration = bracketed[CountItems(bracketed) - 1];
                        }
                    }
                }
            }
            else if (IndexOfText(name, LookupString(9692)) != -1)
            {
                // The presence test uses a table string, while the split uses the literal '∴'.
                char[] separators = new char[1];
                separators[0] = '∴';
                string[] parts = (string[])SplitText(name, separators);
                // Unlike the bracket form, this overwrites any configuration passed in. For
                // example, "abc∴def∴ghi" gives name "abc" and configuration "def", and the third
                // piece is dropped. Split keeps empty pieces, so "∴def" gives an empty name.
                if (parts.Length >= 2)
                {
                    name = parts[0];
                    configuration = parts[1];
                }
            }

            // When neither form is present, the name comes back unchanged and the configuration is
            // left as passed.
            return (string)name;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string[] GetDocumentNameParts(object document, object path)
        {
            // Three slots, all null until filled. The title branch below fills only slots 1 and 2,
            // so slot 0 stays null there.
            string[] parts = new string[3];
            // GetTextLength needs a non-null string, so path must be at least empty. An empty path
            // is replaced by the open document's path name, which can itself be empty.
            if (GetTextLength(path) == 0 && document != null)
            {
                path = ((IModelDoc2)document).GetPathName();
            }

            if (GetTextLength(path) != 0)
            {
                // A non-empty path goes whole to FileHelper.ParseDirectorySpec, and its array
                // replaces the three slots.
                parts = (string[])ReadComArray(path);
                return parts;
            }

            // With neither a path nor a document, three nulls come back.
            if (document == null)
            {
                return parts;
            }

            // Slot 2 gets a table string chosen by model type 1, 2 or 3; any other type leaves it
            // null.
            int type = GetModelType(document);
            if (type == 1)
            {
                parts[2] = (string)LookupString(60320);
            }
            else if (type == 2)
            {
                parts[2] = (string)LookupString(411394);
            }
            else if (type == 3)
            {
                parts[2] = (string)LookupString(23720);
            }

            string title = ((IModelDoc2)document).GetTitle();
            // Both sides are lowercased, so the title loses its ending whenever it ends with slot
            // 2's text in any letter case. The cut removes everything from the last '.' onward.
            if (GetTextLength(title) > 0 && EndsWithText(ToLowerText(title), ToLowerText(parts[2])))
            {
                title = (string)RemoveFrom(title, LastIndexOfChar(title, '.'));
            }

            // Slot 1 holds the title, whether or not it was cut.
            parts[1] = title;
            return parts;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void CloseDocument(object document, bool activate, bool close)
        {
            if (document == null)
            {
                return;
            }

            // Any failure during activation, save or close is caught and reported through LogError
            // with a table prefix, so callers never see an exception.
            try
            {
                if (activate)
                {
                    int errors = 0;
                    // Activation runs only when the document is not already the active one. It
                    // goes by the document's path name, and the error code it returns is not
                    // examined.
                    if (((ISldWorks)SolidWorksAutomation2.SolidWorksLauncher.SolidWorksApp).ActiveDoc != (ModelDoc2)document)
                    {
                        ((ISldWorks)SolidWorksAutomation2.SolidWorksLauncher.SolidWorksApp)
                            .ActivateDoc3(((IModelDoc2)document).GetPathName(), false, 0, ref errors);
                    }
                }

                // The save runs whether or not activation or closing was requested.
                SaveModel(document);

                // Closing goes through GetSolidWorksApp, while activation above reads
                // SolidWorksLauncher.SolidWorksApp directly.
                if (close)
                {
                    ((ISldWorks)GetSolidWorksApp()).CloseDoc(((IModelDoc2)document).GetPathName());
                }
            }
            catch (Exception ex)
            {
                LogError(ConcatText(LookupString(411412), GetExceptionMessage(ex)));
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SaveDocument(object document)
        {
            if (document == null)
            {
                return;
            }

            int errors = 0;
            int warnings = 0;
            // Save3's error and warning codes stay in locals and are discarded; only the success
            // flag is used.
            bool saved = ((IModelDoc2)document).Save3(1, ref errors, ref warnings);
            // On failure the save flag is set again, so the document still reports unsaved changes
            // through HasUnsavedChanges.
            if (!saved)
            {
                MarkModelDirty(document);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void CloseUnlistedDocument(object document, object path)
        {
            // All exceptions are swallowed, so a failed close leaves no trace.
            try
            {
                // Returns when there is nothing to identify: no document and an empty path.
                if (document == null && GetTextLength(path) == 0)
                {
                    return;
                }

                // Hidden documents are left open. A null document with a path skips this check and
                // is judged by the path alone.
                if (document != null && !IsModelVisible(document))
                {
                    return;
                }

                if (GetTextLength(path) == 0 && document != null)
                {
                    path = ((IModelDoc2)document).GetPathName();
                }

                // If the path list is missing, every document that reaches here is closed.
                // Otherwise the lowercased path is looked up, so entries must be stored in
                // lowercase to count as listed.
                if (ActiveDocumentAccess.SolidWorksDocumentHelper.DocumentPaths == null
                    || !ActiveDocumentAccess.SolidWorksDocumentHelper.DocumentPaths.Contains((string)ToLowerText(path)))
                {
                    ((ISldWorks)GetSolidWorksApp()).CloseDoc((string)path);
                }
            }
            catch (Exception)
            {
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool SaveAndCloseDocument(object document, bool close)
        {
            if (document == null)
            {
                return false;
            }

            int errors = 0;
            int warnings = 0;
            // The save result is returned, but closing, when requested, happens even if the save
            // failed.
            bool saved = ((IModelDoc2)document).Save3(1, ref errors, ref warnings);
            if (close)
            {
                string name = ((IModelDoc2)document).GetPathName();
                // When there is no path name, the title is used to close the document.
                if (GetTextLength(name) == 0)
                {
                    name = ((IModelDoc2)document).GetTitle();
                }

                ((ISldWorks)GetSolidWorksApp()).CloseDoc(name);
            }

            return saved;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void CloseOpenDocument(object path, bool close)
        {
            // Only a document already open under this exact path is handled; otherwise the method
            // returns without opening anything.
            ModelDoc2 document =
                ((ISldWorks)SolidWorksAutomation2.SolidWorksLauncher.SolidWorksApp)
                    .GetOpenDocument((string)path);
            if (document == null)
            {
                return;
            }

            // Saves only when the document carries unsaved changes, whereas CloseDocument always
            // saves.
            if (HasUnsavedChanges(document))
            {
                SaveModel(document);
            }

            if (close)
            {
                ((ISldWorks)SolidWorksAutomation2.SolidWorksLauncher.SolidWorksApp)
                    .CloseDoc((string)path);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool SaveDocumentAs(object document, object path)
        {
            // Mode 1 selects save options 1 in SaveDocumentAsWithMode and skips the extra step
            // that mode 3 adds.
            return InvokeSaveDocumentAs(document, path, 1);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool SaveDocumentAsWithMode(object document, object path, int mode)
        {
            ModelDocExtension extension = ((IModelDoc2)document).Extension;
            int version = 0;
            // Mode 1 gives options 1; every other mode, including 3, gives options 2. Version 0 is
            // passed to both save calls.
            int options = 1;
            if (mode != 1)
            {
                options = 2;
            }

            // Extension.SaveAs is tried first. SaveAs4 runs only if that attempt reports failure,
            // using the same arguments, and both write into the shared static codes, so after a
            // fallback those codes describe the second attempt.
            bool saved = extension.SaveAs((string)path, version, options, null, ref saveErrors, ref saveWarnings);
            if (!saved)
            {
                saved = ((IModelDoc2)document).SaveAs4((string)path, version, options, ref saveErrors, ref saveWarnings);
            }

            // In mode 3 a file at the target path is resolved again through GetDocument, and the
            // returned document is discarded. The check runs even if both save attempts failed,
            // since File.Exists looks only at the disk.
            if (FileExists(path) && mode == 3)
            {
                GetDocumentForSave(path);
            }

            return saved;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string GetDocumentPath(object path, bool report)
        {
            string message = "";
            // Returns the message that ResolveDocument leaves behind, not a path, and the resolved
            // document is dropped. When report is set, a non-empty message is sent to
            // DiagnosticLogger.Report with the path appended.
            ResolveDocument(path, "", ref message, 0);
            if (report && GetTextLength(message) > 0)
            {
                ReleaseObject(ConcatText(message, path));
            }

            return message;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static ModelDoc2 GetDocument(
            object path
        )
        {
            string message = "";
            // Uses an empty configuration and a throwaway message. The trailing 0 is passed by all
            // three of these wrappers.
            return ResolveDocument(path, "", ref message, 0);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static ModelDoc2 GetDocumentByPath(
            object path,
            object configuration
        )
        {
            string message = "";
            return ResolveDocument(path, configuration, ref message, 0);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static ModelDoc2 GetDocumentWithPath(
            object path,
            object configuration,
            ref string message
        )
        {
            // Unlike the two wrappers above, this one hands the message back to the caller.
            return ResolveDocument(path, configuration, ref message, 0);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static ModelDoc2 GetOrOpenDocument(
            object path,
            object configuration,
            bool option,
            ref DrawingDocs.SlideExporter report
        )
        {
            string message = "";
            // A report entry is written only when opening failed and left a message. A null result
            // with an empty message is returned without any report.
            ModelDoc2 document = OpenDocumentCore(path, configuration, option, ref message);
            if (document == null && GetTextLength(message) > 0)
            {
                // The report is created only when needed and, being passed by ref, reaches the
                // caller, so one report can collect failures across calls.
                if (report == null)
                {
                    report = new DrawingDocs.SlideExporter();
                }

                // The entry line (path, table text, configuration, table text) is written only
                // while the report has no current row; the message line is written every time.
                if (report.currentRow == null)
                {
                    SetEntryPath(
                        report,
                        ConcatFourTexts(
                            path,
                            LookupString(9662),
                            configuration,
                            LookupString(9668)
                        )
                    );
                }

                SetEntryName(report, message);
            }

            return document;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal bool SaveDocumentCopy(
            ModelDoc2 document,
            string path
        )
        {
            // Makes up to three attempts, each only after the previous one fails: SaveAs3 with
            // version 4 and options 128, where a result of 0 means success; then Extension.SaveAs
            // with options 2; then SaveAs4 with options 1. The last two write the shared static
            // codes.
            int version = 4;
            int result = document.SaveAs3(path, version, 128);
            bool saved = result == 0;
            if (!saved)
            {
                ModelDocExtension extension = document.Extension;
                saved = extension.SaveAs(path, version, 2, null, ref saveErrors, ref saveWarnings);
                if (!saved)
                {
                    saved = document.SaveAs4(path, version, 1, ref saveErrors, ref saveWarnings);
                }
            }

            return saved;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object LookupString(int id)
        {
            // Every text in this class comes from the string table by numeric id.
            return StringResources.StringTable.GetString(id);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetModelType(object document)
        {
            // Calls IModelDoc2.GetType, the SolidWorks document type code, not object.GetType.
            return ((IModelDoc2)document).GetType();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ReadComValue(object value)
        {
            // Source of the type name that ClassifyDocumentPath classifies.
            return FileTools.FileHelper.GetTypeOrMemberName(value);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ToLowerText(object text)
        {
            // Uses the current culture's casing rules and throws on a null string.
            return ((string)text).ToLower();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsSameText(object first, object second)
        {
            // Ordinal, case-sensitive equality after casting; two nulls compare equal.
            return (string)first == (string)second;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int IndexOfText(object text, object value)
        {
            // Culture-sensitive search that returns -1 when the value is absent and 0 for an empty
            // value.
            return ((string)text).IndexOf((string)value);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object TrimEndChars(object text, object chars)
        {
            // An empty array trims whitespace, the same as calling TrimEnd with no characters.
            return ((string)text).TrimEnd((char[])chars);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool EndsWithText(object text, object value)
        {
            // Culture-sensitive and case-sensitive; GetDocumentNameParts lowercases both sides
            // first when case should not matter.
            return ((string)text).EndsWith((string)value);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int CountItems(object list)
        {
            return
                ((List<string>)list).Count;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int LastIndexOfChar(object text, char value)
        {
            // Returns -1 when the character is absent.
            return ((string)text).LastIndexOf(value);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object RemoveFrom(object text, int startIndex)
        {
            // Keeps the text before startIndex. A negative index throws, so callers must pass a
            // position found in the text.
            return ((string)text).Remove(startIndex);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object SplitText(object text, object separators)
        {
            // Keeps empty pieces between adjacent separators.
            return ((string)text).Split((char[])separators);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetTextLength(object text)
        {
            // Requires a non-null string; a null throws rather than counting as empty.
            return ((string)text).Length;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ReadComArray(object value)
        {
            // Forwards to FileHelper.ParseDirectorySpec; GetDocumentNameParts casts the result to
            // string[].
            return FileTools.FileHelper.ParseDirectorySpec(value);
        }

        /// <summary>
        /// Plain IModelDoc2.Save with no error reporting, used by CloseDocument and
        /// CloseOpenDocument.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SaveModel(object document)
        {
            ((IModelDoc2)document).Save();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetSolidWorksApp()
        {
            // Separate from the SolidWorksApp property that CloseDocument and CloseOpenDocument
            // read directly.
            return SolidWorksAutomation2.SolidWorksLauncher
                .GetApplication();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetExceptionMessage(object exception)
        {
            return ((Exception)exception).Message;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ConcatText(object first, object second)
        {
            // string.Concat treats a null piece as empty.
            return string.Concat((string)first, (string)second);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void LogError(object message)
        {
            // Error sink for CloseDocument.
            ProcessAutomation.WindowAutomator.ReportError(
                message
            );
        }

        /// <summary>
        /// Sets the dirty flag so the document counts as changed.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void MarkModelDirty(object document)
        {
            ((IModelDoc2)document).SetSaveFlag();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsModelVisible(object document)
        {
            return ((IModelDoc2)document).Visible;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool HasUnsavedChanges(object document)
        {
            // Read by CloseOpenDocument to decide whether to save.
            return ((IModelDoc2)document).GetSaveFlag();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool InvokeSaveDocumentAs(object document, object path, int mode)
        {
            // The only path from SaveDocumentAs into the mode-based save.
            return SaveDocumentAsWithMode(document, path, mode);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool FileExists(object path)
        {
            // File.Exists returns false rather than throwing for a null or invalid path.
            return System.IO.File.Exists((string)path);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetDocumentForSave(object path)
        {
            // Resolves with an empty configuration; used after a mode 3 save.
            return GetDocument(path);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ReleaseObject(object value)
        {
            // Forwards the value to DiagnosticLogger.Report; GetDocumentPath sends its message
            // text here.
            DiagnosticsLogging.DiagnosticLogger
                .Report(value);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object TrimText(object text)
        {
            // Trims leading and trailing whitespace.
            return ((string)text).Trim();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ReadComText(object value)
        {
            // Forwards to FileHelper.ParseTypeName.
            return FileTools.FileHelper
                .ParseTypeName(value);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void InvokeWithRange(object target, int start, int end)
        {
            // Passes the target and range unchanged to ShellHelper.ThrottleSave.
            Authoring.ShellHelper
                .ThrottleSave(target, start, end);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ReleaseResource(object target)
        {
            // Passes the target to ShellHelper.Release.
            Authoring.ShellHelper.Release(
                target
            );
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetComMember(
            object target,
            bool flag
        )
        {
            // Passes both arguments to SolidWorksLauncher.GetMember.
            return SolidWorksAutomation2.SolidWorksLauncher
                .GetMember(target, flag);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ConcatFourTexts(
            object first,
            object second,
            object third,
            object fourth
        )
        {
            // Null pieces become empty, so a null configuration still produces an entry line.
            return string.Concat((string)first, (string)second, (string)third, (string)fourth);
        }

        /// <summary>
        /// Writes the text as the report's shape entry; GetOrOpenDocument uses it for the
        /// path-and-configuration line.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetEntryPath(
            object report,
            object text
        )
        {
            ((DrawingDocs.SlideExporter)report).WriteShapeEntry((string)text);
        }

        /// <summary>
        /// Writes the text as a notes line; GetOrOpenDocument uses it for the open-failure message.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetEntryName(
            object report,
            object text
        )
        {
            ((DrawingDocs.SlideExporter)report).WriteNotesLine((string)text);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsPartMirrored(object part)
        {
            // Casts to IPartDoc, so it applies only to part documents.
            return ((IPartDoc)part).IsMirrored();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool HasComFlag(object value, int flag)
        {
            // Forwards to FileHelper.HasFlag.
            return FileTools.FileHelper
                .HasFlag(value, flag);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AssignComValue(object first, object second)
        {
            // Passes both values to DiagnosticLogger.ReportDetailed.
            DiagnosticsLogging.DiagnosticLogger.ReportDetailed(
                first,
                second
            );
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void LoadConfiguration()
        {
            // Called first in the static constructor, ahead of every string lookup there.
            EmbeddedResources
                .EmbeddedResourceLoader.EnsureInitialized();
        }
    }
}
