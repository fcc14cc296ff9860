/*
 * Builds output file names for SolidWorks documents and saves a document copy, then checks the
 * size of the saved image and resizes it if needed. BuildOutputName gets a base path from
 * ResolveLeadingSegment, which splits the input with ParseSearchPattern and passes the parts to
 * ComposeKeyedPath; for document categories 1 and 2 it then swaps the extension for a suffix.
 * SaveDocumentCopy first deletes the target and creates its folder, then saves. If that save
 * leaves no file, it saves to a temp file and copies it into place. When ValidationStatus gives a
 * non-zero width and height, ImageMatchesTargetSize decides whether ResizeImageInPlace runs. Most
 * other members are one-line wrappers over string, file, SolidWorks or library calls, and the
 * static constructor runs the setup calls and caches resource strings.
 */
using SolidWorks.Interop.sldworks;
using System;
using System.Drawing;
using System.IO;
using System.Runtime.CompilerServices;

namespace DocumentUtilities
{
    internal partial class SolidWorksDocumentHelper
    {
        /// <summary>
        /// Nine resource strings are looked up once by the static constructor, after
        /// LoadConfiguration and InitializeState have run, and are kept for the life of the
        /// process.
        /// </summary>
        private static object resourceText1;
        private static object resourceText2;
        private static object resourceText3;
        private static object resourceText4;
        private static object resourceText5;
        private static object resourceText6;
        private static object resourceText7;
        private static object resourceText8;
        private static object resourceText9;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string BuildOutputName(object c, object d, object e)
        {
            // The base path comes from ResolveLeadingSegment and is returned unchanged whenever no
            // suffix applies.
            string output = (string)ResolveLeadingSegmentValue(c, d);
            int position = 0;
            string token = "";
            // Reads the first segment of e, starting at position 0; an empty result means no
            // suffix is wanted.
            string suffix = ReadNextSegment(e, ref position, ref token);
            if (GetStringLength(suffix) <= 0)
            {
                return output;
            }
            // LastIndexOf returns -1 when there is no dot, so the test below covers both a missing
            // extension and a dot within the first four characters. For example, with
            // "C:\a\part.SLDPRT" the dot is at index 9, so the name is kept up to "C:\a\part".
            int index = LastIndexOfChar(output, '.');
            if (index <= 3)
            {
                return output;
            }
            string stem = (string)TrimFromIndex(output, index);
            // Only categories 1 and 2 get the suffix. Any other category keeps the full base path,
            // extension included.
            int kind = GetExternalCount(c);
            if (kind == 1 || kind == 2)
            {
                // The result is the stem, then the suffix, then resource string 23570.
                // ResolveLeadingSegment also ends its paths with resource string 23570.
                output = (string)ConcatThree(stem, suffix, LookupString(23570));
            }
            return output;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string ResolveLeadingSegment(object c, object d)
        {
            // The split array must hold at least three elements, because ComposeKeyedPath reads
            // indexes 1 and 2 and the fallback below reads index 0.
            string[] array = (string[])SplitSegments(c);
            string result = (string)BuildKeyedPath(array, d, LookupString(23570));
            // A non-empty configured install path replaces array[0] and its separator as the
            // prefix; GetConfiguredValue is called again below for the concatenation.
            if (GetStringLength(GetConfiguredValue()) > 0)
            {
                return (string)ConcatTwo(GetConfiguredValue(), result);
            }
            return (string)ConcatThree(array[0], LookupString(77688), result);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string ComposeKeyedPath(object c, object d, object e)
        {
            // Element 2 is lowercased before it is compared with two resource strings. The
            // comparison is ordinal, so those strings only match if they equal the lowercased text
            // exactly.
            string output = (string)ToLowerCase(((object[])c)[2]);
            string text = (string)((object[])c)[1];
            if (AreStringsEqual(output, LookupString(19726)))
            {
                text = (string)ConcatTwo(text, LookupString(386178));
            }
            else if (AreStringsEqual(output, LookupString(32024)))
            {
                text = (string)ConcatTwo(text, LookupString(386190));
            }
            else if (GetStringLength(d) > 0)
            {
                // d is passed through SanitizeFileName before it is appended after resource
                // separator 2652.
                d = NormalizeValue(d);
                text = (string)ConcatThree(text, LookupString(2652), d);
            }
            return (string)ConcatTwo(text, e);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string SaveDocumentCopy(object c, object d, bool e)
        {
            // Deletes any existing target first, so the existence check below tells whether that
            // delete failed. In that case the existing file is returned without saving.
            SetOptionValue(d, false);
            if (FileExists(d))
            {
                return (string)d;
            }
            // Creates the target's folder with level argument 1 before the save.
            CheckOptionFlag(d, 1);
            ResetSession();
            // Preferences are saved and a sheet-metal preference is applied from
            // ValidationStatus.Version before the model is saved.
            ApplyUserPreference(c, BiVynccGWXvtW0PT1Ku.ValidationStatus.Version);
            ((IModelDoc2)c).SetUserPreferenceToggle(198, true);
            // e requests zoom-to-fit, and the ShowHidden flag adds a zoom-in, so the saved view
            // reflects these settings.
            if (e)
            {
                ZoomToFit(c);
            }
            if (BiVynccGWXvtW0PT1Ku.ValidationStatus.ShowHidden)
            {
                ZoomIn(c);
            }
            ((IModelDoc2)c).SaveAs2((string)d, 0, true, true);
            // Fallback when SaveAs2 produced no file: the document is saved to the temp path plus
            // the current tick count plus resource 23570, then copied or moved onto d with both
            // flags true. For example, ticks 638000000000000000 give a temp name containing that
            // number.
            if (!FileExists(d))
            {
                object o3 = GetSessionTag();
                string text = (string)ConcatObjects(o3, GetCurrentTime().Ticks, LookupString(23570));
                TryRegisterDocument(c, text);
                OpenDocument(text, d, true, true);
            }
            if (!FileExists(d))
            {
                // An empty string tells the caller that neither save attempt produced the file.
                return "";
            }
            // A zero Timeout or RetryLimit turns off the resize step. These two values serve as
            // the target width and height.
            if (BiVynccGWXvtW0PT1Ku.ValidationStatus.Timeout == 0)
            {
                return (string)d;
            }
            if (BiVynccGWXvtW0PT1Ku.ValidationStatus.RetryLimit == 0)
            {
                return (string)d;
            }
            // The resize is skipped when the image is already within tolerance of the target size.
            if (CheckImageDimensions(d))
            {
                return (string)d;
            }
            // Any failure in the resize is swallowed, so the path is still returned and the file
            // stays as saved.
            try
            {
                ImageProcessing.ImageProcessor processor = new ImageProcessing.ImageProcessor();
                ExportDocument(processor, d, BiVynccGWXvtW0PT1Ku.ValidationStatus.Timeout, BiVynccGWXvtW0PT1Ku.ValidationStatus.RetryLimit, 100);
            }
            catch
            {
            }
            return (string)d;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static bool ImageMatchesTargetSize(object c)
        {
            if (!FileExists(c))
            {
                return true;
            }
            System.Drawing.Bitmap bitmap = new System.Drawing.Bitmap((string)c);
            int num2 = GetImageWidth(bitmap);
            int num = GetImageHeight(bitmap);
            DisposeImage(bitmap);
            // Each side must differ from its target by less than 10 pixels. With a target of 800,
            // a width of 795 (difference 5) passes and 790 (difference 10) fails.
            if (AbsoluteValue(num2 - BiVynccGWXvtW0PT1Ku.ValidationStatus.Timeout) >= 10)
            {
                return false;
            }
            return AbsoluteValue(num - BiVynccGWXvtW0PT1Ku.ValidationStatus.RetryLimit) < 10;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public SolidWorksDocumentHelper()
        {
            InitializeState();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        static SolidWorksDocumentHelper()
        {
            LoadConfiguration();
            InitializeState();
            resourceText1 = LookupString(206024);
            resourceText2 = LookupString(221512);
            resourceText3 = LookupString(221596);
            resourceText4 = LookupString(221568);
            resourceText5 = LookupString(89404);
            resourceText6 = LookupString(221540);
            resourceText7 = LookupString(89272);
            resourceText8 = LookupString(118358);
            resourceText9 = LookupString(90380);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ResolveLeadingSegmentValue(object c, object d)
        {
            return ResolveLeadingSegment(c, d);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetStringLength(object c)
        {
            // A null argument throws NullReferenceException, because the cast keeps null and
            // Length is then read.
            return ((string)c).Length;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int LastIndexOfChar(object c, char d)
        {
            return ((string)c).LastIndexOf(d);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object TrimFromIndex(object c, int d)
        {
            // Remove(d) keeps only the characters before index d, so the dot and the extension are
            // dropped.
            return ((string)c).Remove(d);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetExternalCount(object c)
        {
            // Returns the category from GetDocumentCategory that BuildOutputName tests for 1 or 2.
            return SolidWorksDocumentTasks.SolidWorksDocumentHelper.GetDocumentCategory(c);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object LookupString(int c)
        {
            return Resources.ResourceLookup.GetString(c);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ConcatThree(object c, object d, object e)
        {
            return (string)c + (string)d + (string)e;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool AlwaysTrue()
        {
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool AlwaysFalse()
        {
            return false;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object SplitSegments(object c)
        {
            return FileUtilities.FileTools.ParseSearchPattern(c);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object BuildKeyedPath(object c, object d, object e)
        {
            return ComposeKeyedPath(c, d, e);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetConfiguredValue()
        {
            return BiVynccGWXvtW0PT1Ku.ValidationStatus.GetInstallPath();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ConcatTwo(object c, object d)
        {
            return (string)c + (string)d;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ToLowerCase(object c)
        {
            return ((string)c).ToLower();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool AreStringsEqual(object c, object d)
        {
            // Uses string equality, which is ordinal and case-sensitive, and two nulls count as
            // equal.
            return (string)c == (string)d;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object NormalizeValue(object c)
        {
            return FileUtilities.FileTools.SanitizeFileName(c);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool StartsWithText(object c, object d)
        {
            return ((string)c).StartsWith((string)d);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object SubstringAt(object c, int d, int e)
        {
            return ((string)c).Substring(d, e);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int IndexOfChar(object c, char d)
        {
            return ((string)c).IndexOf(d);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object FormatOutputName(object c, object d, object e)
        {
            return BuildOutputName(c, d, e);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool FileExists(object c)
        {
            return File.Exists((string)c);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object SaveDocument(object c, object d, bool e)
        {
            return SaveDocumentCopy(c, d, e);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetExceptionMessage(object c)
        {
            return ((Exception)c).Message;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void WriteLogEntry(int c, object d)
        {
            DiagnosticsLogging.DiagnosticLogger.Log(c, d);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetExternalLength(object c)
        {
            // Forwards to GetDocumentTypeCode.
            return SolidWorksDocumentTasks.SolidWorksDocumentHelper.GetDocumentTypeCode(c);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Type GetTypeFromHandle(RuntimeTypeHandle c)
        {
            return Type.GetTypeFromHandle(c);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ConvertWithBinder(Microsoft.CSharp.RuntimeBinder.CSharpBinderFlags c, Type d, Type e)
        {
            return Microsoft.CSharp.RuntimeBinder.Binder.Convert(c, d, e);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool AreStringsDifferent(object c, object d)
        {
            return (string)c != (string)d;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object SetOptionValue(object c, bool d)
        {
            // Forwards to DeleteFileWithMessage; SaveDocumentCopy passes false as the flag.
            return FileUtilities.FileTools.DeleteFileWithMessage(c, d);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool CheckOptionFlag(object c, int d)
        {
            // Forwards to CreateFolderLevel with the given level.
            return FileUtilities.FileTools.CreateFolderLevel(c, d);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ResetSession()
        {
            BinderServices.SolidWorksSessionManager.SavePreferences();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ApplyUserPreference(object c, int d)
        {
            SheetMetalTools.SheetMetalHelper.ApplyPreference(c, d);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ZoomToFit(object c)
        {
            ((IModelDoc2)c).ViewZoomtofit2();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ZoomIn(object c)
        {
            ((IModelDoc2)c).ViewZoomin();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetSessionTag()
        {
            // Returns the temp path that prefixes the fallback file name.
            return FileUtilities.FileTools.GetTempPath();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static DateTime GetCurrentTime()
        {
            return DateTime.Now;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ConcatObjects(object c, object d, object e)
        {
            // string.Concat formats the tick count as decimal text and treats null arguments as
            // empty.
            return string.Concat(c, d, e);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool TryRegisterDocument(object c, object d)
        {
            return SolidWorksDocumentTasks.SolidWorksDocumentHelper.SaveDocumentAs(c, d);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object OpenDocument(object c, object d, bool e, bool o)
        {
            // Copies or moves file c onto d with both flags passed through.
            return FileUtilities.FileTools.CopyOrMoveFile(c, d, e, o);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool CheckImageDimensions(object c)
        {
            return ImageMatchesTargetSize(c);
        }

        /// <summary>
        /// Calls ResizeImageInPlace with target width e, target height o and a final value a, which
        /// SaveDocumentCopy sets to 100.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ExportDocument(object c, object d, int e, int o, int a)
        {
            ((ImageProcessing.ImageProcessor)c).ResizeImageInPlace((string)d, e, o, a);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetImageWidth(object c)
        {
            return ((Image)c).Width;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetImageHeight(object c)
        {
            return ((Image)c).Height;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void DisposeImage(object c)
        {
            ((Image)c).Dispose();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int AbsoluteValue(int c)
        {
            return Math.Abs(c);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void InitializeState()
        {
            Bootstrap4.EntryStub.DoNothing();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void LoadConfiguration()
        {
            Startup5.StaticInitializer.Initialize();
        }

        /// <summary>
        /// Holds a dynamic call-site cache field. Its static constructor runs the same
        /// StaticInitializer as LoadConfiguration.
        /// </summary>
        private static class CallSiteHolder
        {
            public static CallSite<Func<CallSite, object, object[]>> CallSiteCache;

            [MethodImpl(MethodImplOptions.NoInlining)]
            static CallSiteHolder()
            {
                InitializeCallSites();
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static void InitializeCallSites()
            {
                Startup5.StaticInitializer.Initialize();
            }
        }
    }
}
