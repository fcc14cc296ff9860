/*
 * Wraps SolidWorks document handling: it sorts a document into numeric kinds from its lowered path
 * text, saves in place, saves under a new path, saves copies, and closes documents by path or
 * title. Each save routine tries several SolidWorks save calls in turn and stops at the first one
 * that reports success. The SaveAs-style calls write their error and warning codes into the shared
 * static fields. Type initialization runs interop and session setup before any resource text is
 * read, and the instance constructor runs the session setup again. The small helper members cast
 * their object arguments and forward them to string, list, file or SolidWorks calls, so an
 * argument of the wrong type shows up as a cast exception inside the helper.
 */
namespace SolidWorksDocuments
{
    using SolidWorks.Interop.sldworks;
    using SolidWorks.Interop.swconst;
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Runtime.CompilerServices;

    internal partial class DocumentHelper
    {
        private object firstText;
        private object secondText;
        private object thirdText;
        private static object defaultText;

        /// <summary>
        /// Error and warning codes from the most recent SaveAs-style call. All callers share them,
        /// each such call overwrites the previous values, and type initialization sets both to 0.
        /// </summary>
        internal static int SaveErrors;
        internal static int SaveWarnings;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal DocumentHelper()
        {
            // Session setup runs before the three resource lookups. The static constructor has
            // already run it once, so it runs again for each new instance.
            PrepareSession();
            firstText = GetResourceString(239626);
            secondText = GetResourceString(239718);
            thirdText = GetResourceString(239786);
            // The instance is passed to eW2ISxNIN9jqLSa0wGMM only after all three text fields are
            // set.
            eW2ISxNIN9jqLSa0wGMM(this);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        static DocumentHelper()
        {
            // Interop setup comes first, then session setup, and only after both is the resource
            // text for defaultText read.
            InitializeInterop();
            PrepareSession();
            defaultText = GetResourceString(185642);
            SaveErrors = 0;
            SaveWarnings = 0;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int ClassifyDocument(object n)
        {
            // The kind written through the ref parameter is discarded; only the classification
            // code is returned.
            int docType = -1;
            return ClassifyDocumentExtension(n, ref docType);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int ClassifyDocumentExtension(object document, ref int docType)
        {
            // The path text is lowered with the current culture, and the checks below compare the
            // whole lowered text for exact equality, so a resource entry that contains uppercase
            // letters can never match.
            string documentName = (string)ToLowerString(GetDocumentPath(document));

            // Empty text gives -1 before any resource lookup happens.
            if (StringEquals(documentName, ""))
            {
                docType = -1;
                return -1;
            }

            // Three alternative texts map to kind 1, one text maps to kind 2 and three map to kind
            // 3. The first match wins, and for these matches the ref value equals the return code.
            if (StringEquals(documentName, GetResourceString(6646))
                || StringEquals(documentName, GetResourceString(79960))
                || StringEquals(documentName, GetResourceString(239902)))
            {
                docType = 1;
                return 1;
            }

            if (StringEquals(documentName, GetResourceString(33730)))
            {
                docType = 2;
                return 2;
            }

            if (StringEquals(documentName, GetResourceString(16488))
                || StringEquals(documentName, GetResourceString(16604))
                || StringEquals(documentName, GetResourceString(16586)))
            {
                docType = 3;
                return 3;
            }

            docType = -1;
            // When there is no exact match, text that merely contains this last resource string
            // returns 0, and any other text returns -1.
            if (IndexOfText(documentName, GetResourceString(239920)) == -1)
            {
                return -1;
            }
            return 0;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SaveAndCloseDocument(object oModel, bool activate, bool closeIt)
        {
            int nError = 0;
            // A null model returns quietly, before anything is activated, saved or closed.
            if ((oModel == null))
            {
                return;
            }

            try
            {
                // Activation goes through AppHost.ControlStateOperations.NJxFUPc2Xp, while closing
                // goes through GetSolidWorksApp.
                if (activate)
                {
                    nError = 0;
                    ((ISldWorks)AppHost.ControlStateOperations.NJxFUPc2Xp).ActivateDoc2(((IModelDoc2)oModel).GetTitle(), true, ref nError);
                }

                // The save runs whether or not activation happened. The close by title is reached
                // only if the save did not throw.
                SaveInPlace(oModel);

                if (closeIt)
                {
                    ((ISldWorks)GetSolidWorksApp()).CloseDoc(((IModelDoc2)oModel).GetTitle());
                }
            }
            catch (System.Exception ex)
            {
                // Any exception from activation, save or close is logged with a resource prefix
                // and swallowed, so callers get no sign that the save or close failed.
                LogMessage(ConcatStrings(GetResourceString(239930), GetExceptionMessage(ex)));
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void CloseDocumentByPath(object swModel, object PathToCloseMatchingName)
        {
            // An empty path is replaced by the model's own path. A null path throws here because
            // its length is read first. An empty path with a null model is passed on as empty.
            if (GetStringLength(PathToCloseMatchingName) == 0 && swModel != null)
            {
                PathToCloseMatchingName = ((IModelDoc2)swModel).GetPathName();
            }

            // documents listed in the settings stay open
            if (AppConfig.RIoZqvd9pcGimc116Hp.kHjCXaL3Fef.Contains((string)ToLowerString(PathToCloseMatchingName)))
            {
                // The settings list is checked with the lowered path, while CloseDoc receives the
                // path in its original case.
                return;
            }

            ((ISldWorks)GetSolidWorksApp()).CloseDoc((string)PathToCloseMatchingName);
        }

        // Save the document and, when asked, close it
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool SaveDocumentByTitle(object model, bool closeAfterSave)
        {
            // Save3 writes its codes into these locals, not into SaveErrors and SaveWarnings, and
            // they are then dropped.
            int e = 0, w = 0;
            bool retVal;
            string path;

            retVal = ((IModelDoc2)model).Save3((int)swSaveAsOptions_e.swSaveAsOptions_Silent, ref e, ref w);
            // The Save3 result is returned in both branches, and closing the document never
            // changes it.
            if (!closeAfterSave)
            {
                return retVal;
            }

            path = ((IModelDoc2)model).GetPathName();
            // A document that has never been saved to disk has an empty path, so it is closed by
            // its title instead.
            if (GetStringLength(path) == 0)
            {
                path = ((IModelDoc2)model).GetTitle();
            }

            ((ISldWorks)GetSolidWorksApp()).CloseDoc(path);
            return retVal;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool SaveDocumentAs(object swModelIn, object path)
        {
            int version = (int)swSaveAsVersion_e.swSaveAsCurrentVersion;
            int options = (int)swSaveAsOptions_e.swSaveAsOptions_Silent;

            // Extension.SaveAs is tried first with no export data. SaveAs4 is tried with the same
            // path, version and silent option only if that first call reports false, and both
            // calls write into the shared error and warning fields.
            ModelDocExtension swModelExt = ((IModelDoc2)swModelIn).Extension;
            bool saved = swModelExt.SaveAs((string)path, version, options, null, ref SaveErrors, ref SaveWarnings);
            if (!saved)
            {
                saved = ((IModelDoc2)swModelIn).SaveAs4((string)path, version, options, ref SaveErrors, ref SaveWarnings);
            }
            return saved;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static ModelDoc2 GetModelDoc(object swDocIn)
        {
            // Both lookups pass bNgowmBtFVq a fresh empty buffer by ref and ignore what it holds
            // afterwards. GetModelDoc passes an empty path, where GetModelDocForPath passes the
            // caller's path.
            string buffer = "";
            return bNgowmBtFVq(swDocIn, "", ref buffer);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static ModelDoc2 GetModelDocForPath(object swDocIn, object path)
        {
            string buffer = "";
            return bNgowmBtFVq(swDocIn, path, ref buffer);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal bool SaveCopyAs(ModelDoc2 model, string targetPath)
        {
            // All three attempts use the detached-drawing version value, and each later call runs
            // only when the one before it reports failure.
            int version = (int)swSaveAsVersion_e.swSaveAsDetachedDrawing;

            // SaveAs3 returns an error code in which 0 means success, so the comparison turns that
            // code into a bool.
            bool saved = model.SaveAs3(targetPath, version, (int)swSaveAsOptions_e.swSaveAsOptions_DetachedDrawing) == 0;
            if (saved)
            {
                return saved;
            }

            ModelDocExtension modelExt = model.Extension;
            // The second attempt switches to the copy option and, like the third attempt, writes
            // into the shared error and warning fields.
            saved = modelExt.SaveAs(targetPath, version, (int)swSaveAsOptions_e.swSaveAsOptions_Copy, null, ref SaveErrors, ref SaveWarnings);
            if (saved)
            {
                return saved;
            }

            saved = model.SaveAs4(targetPath, version, (int)swSaveAsOptions_e.swSaveAsOptions_Silent, ref SaveErrors, ref SaveWarnings);
            return saved;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal bool SaveCopyWithOptions(ModelDoc2 swAnyTypeModelDoc2, string FilePathOut, object exportData)
        {
            bool success = false;
            try
            {
                int version = (int)swSaveAsVersion_e.swSaveAsCurrentVersion;
                ModelDocExtension swModelDocExt = swAnyTypeModelDoc2.Extension;

                // exportData reaches only this first call. The fallbacks run in order, each only
                // if every attempt before it failed: first with the copy option, then with option
                // 0, then the plain one-argument SaveAs.
                success = swModelDocExt.SaveAs(FilePathOut, version, (int)swSaveAsOptions_e.swSaveAsOptions_Silent, exportData, ref SaveErrors, ref SaveWarnings);
                if (!success)
                {
                    success = swAnyTypeModelDoc2.SaveAs4(FilePathOut, version, (int)swSaveAsOptions_e.swSaveAsOptions_Copy, ref SaveErrors, ref SaveWarnings);
                }
                if (!success)
                {
                    int result = swAnyTypeModelDoc2.SaveAs3(FilePathOut, version, 0);
                    success = result == 0;
                }
                if (!success)
                {
                    success = swAnyTypeModelDoc2.SaveAs(FilePathOut);
                }
            }
            catch (System.Exception ex)
            {
                // An exception from any of the attempts is logged with a resource prefix and
                // reported to the caller as false.
                LogMessage(ConcatStrings(GetResourceString(239982), GetExceptionMessage(ex)));
                success = false;
            }
            return success;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void PrepareSession()
        {
            BinderInitializer.Initializer.Initialize();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetResourceString(int id)
        {
            return TextResources.ResourceStrings.GetString(id);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetDocumentPath(object document)
        {
            return ObjectWrapper.LookupHelper.zJaoc4Eabd4(document);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ToLowerString(object text)
        {
            // Lowering uses the current culture, so the result can depend on the thread's culture.
            return ((string)text).ToLower();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool StringEquals(object first, object second)
        {
            // The comparison is ordinal through string ==, so two nulls compare equal and no null
            // reference exception is thrown.
            return (string)first == (string)second;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int IndexOfText(object text, object value)
        {
            // IndexOf(string) is culture-sensitive. It returns -1 when the value is absent and 0
            // for an empty value.
            return ((string)text).IndexOf((string)value);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SaveInPlace(object document)
        {
            ((IModelDoc2)document).Save();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetSolidWorksApp()
        {
            return AppHost.ControlStateOperations.hVKepIjDNT();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetExceptionMessage(object exception)
        {
            return ((System.Exception)exception).Message;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ConcatStrings(object first, object second)
        {
            return string.Concat((string)first, (string)second);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void LogMessage(object message)
        {
            Diagnostics2.ErrorReporter.FU2CLGgFs9a(message);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetStringLength(object text)
        {
            // A null text throws NullReferenceException, so this cannot serve as a null-or-empty
            // check.
            return ((string)text).Length;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object TrimEndChars(object text, object chars)
        {
            // A null or empty char array trims trailing whitespace instead.
            return ((string)text).TrimEnd((char[])chars);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool EndsWithText(object text, object value)
        {
            return ((string)text).EndsWith((string)value);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetListCount(object list)
        {
            // Only a List<string> is accepted, and any other list type throws
            // InvalidCastException.
            return ((List<string>)list).Count;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int LastIndexOfChar(object text, char value)
        {
            // Returns -1 when the character does not occur, and that value is rejected as an index
            // by string.Remove.
            return ((string)text).LastIndexOf(value);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object RemoveFromIndex(object text, int startIndex)
        {
            // Keeps the characters before startIndex and drops the rest. An index past the end
            // throws ArgumentOutOfRangeException.
            return ((string)text).Remove(startIndex);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool StartsWithText(object text, object value)
        {
            // Like EndsWithText, this is a culture-sensitive comparison.
            return ((string)text).StartsWith((string)value);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ReplaceText(object text, object oldValue, object newValue)
        {
            // Every occurrence is replaced, and an empty oldValue throws ArgumentException.
            return ((string)text).Replace((string)oldValue, (string)newValue);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool FileExists(object path)
        {
            // Returns false, without throwing, for a null or malformed path or for a file the
            // process cannot access.
            return File.Exists((string)path);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetPosition(object target, int x, int y)
        {
            DisposeHost.DisposeRunner.YC2C8jQtsdO(target, x, y);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void RemoveItem(object item)
        {
            DisposeHost.DisposeRunner.c43C8pD8oh4(item);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsPartMirrored(object part)
        {
            // Throws InvalidCastException unless the object is a part document.
            return ((IPartDoc)part).IsMirrored();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void InitializeInterop()
        {
            Bootstrap3.BootstrapLoader.Initialize();
        }
    }
}
