/*
 * Keeps track of the active SolidWorks document and of a list of document paths, using static
 * state that every caller shares. The lookup methods start from GetActiveDocumentHandle, which
 * returns null when no document is active, and cast its result to the SolidWorks document
 * interfaces. GetOrCacheActiveDocument stores the active document and its path so that
 * ActivateActiveDocument can bring that same document back to the front later.
 * RefreshOpenDocuments resets the tracked list and, at most once per given number of seconds,
 * fetches the open document paths again. TrackDocument, UntrackDocument and TrimOpenDocuments then
 * add to that list, close entries in it, or cut it down oldest first.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Linq;
using SolidWorks.Interop.sldworks;
using SolidWorks.Interop.swconst;
using ActiveDocHost;
using BinderServices;
using Bootstrap4;
using ErrorReporting;
using FileUtilities;
using Resources;
using SolidWorksDocumentTools2;
using Startup5;
using Microsoft.CSharp.RuntimeBinder;
using System.Runtime.CompilerServices;

namespace ActiveDocHost {
    internal partial class SolidWorksDocumentHelper {
        static object resourceText1;
        static object resourceText2;
        static object resourceText3;
        static object resourceText4;
        static object resourceText5;
        static object resourceText6;
        static object resourceText7;
        /// <summary>
        /// Document captured by GetOrCacheActiveDocument, which ActivateActiveDocument reactivates
        /// and returns; it is null when nothing was active at capture time.
        /// </summary>
        internal static object ActiveDocument;
        /// <summary>
        /// Path of ActiveDocument at capture time, or an empty string when no document was active.
        /// </summary>
        internal static object ActiveDocumentPath;
        /// <summary>
        /// RefreshOpenDocuments sets this on every call, even when its time check then skips the
        /// refresh.
        /// </summary>
        internal static bool NoActiveDocument;
        /// <summary>
        /// Open document paths from the last refresh that passed the time check; it stays null
        /// until the first such refresh.
        /// </summary>
        internal static List<string> PendingDocumentPaths;
        /// <summary>
        /// Seconds since midnight at the last refresh that passed the time check, used to throttle
        /// later refreshes.
        /// </summary>
        static int lastRefreshSeconds;
        /// <summary>
        /// Paths in order of first addition, so index 0 is the oldest and TrimOpenDocuments closes
        /// from the front; it is null until the first refresh or track.
        /// </summary>
        internal static List<string> TrackedDocuments;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string GetActiveDocumentDirectory() {
            // Any exception from the document or path calls gives an empty string, which is the
            // same result as when no document is active or its path is empty.
            try {
                ModelDoc2 model = (ModelDoc2) SolidWorksDocumentHelper.GetActiveDocumentHandle();
                if (model != null) {
                    string filename = model.GetPathName();
                    if (SolidWorksDocumentHelper.GetStringLength(filename) > 0)
                        return (string) SolidWorksDocumentHelper.GetDirectoryNameOf(filename);
                }
            } catch {
                return "";
            }
            return "";
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static ModelDoc2 GetActiveDocumentWithPath(ref int cfgError) {
            ModelDoc2 modelDoc2 = (ModelDoc2) SolidWorksDocumentHelper.GetActiveDocumentHandle();
            // ClassifyDocumentPath reports through cfgError. The document is returned whatever
            // that reports, and cfgError is left untouched when no document is active.
            if (modelDoc2 != null)
                SolidWorksDocumentTasks.SolidWorksDocumentHelper.ClassifyDocumentPath(modelDoc2.GetPathName(), ref cfgError);
            return modelDoc2;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string GetActiveDocumentPath() {
            ModelDoc2 modelDoc2 = (ModelDoc2) SolidWorksDocumentHelper.GetActiveDocumentHandle();
            if (modelDoc2 == null)
                return "";
            // Joins the document's full path with a resource string through CombinePaths; returns
            // empty when no document is active.
            return (string) SolidWorksDocumentHelper.CombinePaths(modelDoc2.GetPathName(), SolidWorksDocumentHelper.LoadStringResource(4136));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool ActivateDocument(object c) {
            // Returns false without acting when no document is given or no application is
            // available; otherwise activates by title and returns true, ignoring the code written
            // into depth.
            if (c == null)
                return false;
            if (SolidWorksDocumentHelper.GetSolidWorksApplication() == null)
                return false;
            int depth = 0;
            ((ISldWorks) SolidWorksSessionManager.SolidWorksApp).ActivateDoc2(((IModelDoc2) c).GetTitle(), true, ref depth);
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static ModelDoc2 GetOrCacheActiveDocument() {
            // The cache is overwritten on every call, so a null result also clears the stored
            // path.
            SolidWorksDocumentHelper.ActiveDocument = SolidWorksDocumentHelper.GetActiveDocumentHandle();
            if (SolidWorksDocumentHelper.ActiveDocument == null)
                SolidWorksDocumentHelper.ActiveDocumentPath = "";
            else
                SolidWorksDocumentHelper.ActiveDocumentPath = ((IModelDoc2) SolidWorksDocumentHelper.ActiveDocument).GetPathName();
            return (ModelDoc2) SolidWorksDocumentHelper.ActiveDocument;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static ModelDoc2 ActivateActiveDocument() {
            int depth = 0;
            // When nothing is cached or no application is available, the cached value, possibly
            // null, is returned without activating; a failure during activation returns null
            // instead.
            if (SolidWorksDocumentHelper.ActiveDocument != null && SolidWorksDocumentHelper.GetSolidWorksApplication() != null) {
                try {
                    ((ISldWorks) SolidWorksSessionManager.SolidWorksApp).ActivateDoc2(((IModelDoc2) SolidWorksDocumentHelper.ActiveDocument).GetTitle(), true, ref depth);
                }
                catch {
                    return null;
                }
            }
            return (ModelDoc2) SolidWorksDocumentHelper.ActiveDocument;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void RefreshOpenDocuments(bool c, int d) {
            // Tracking is reset before the time check, so every call clears it even when the
            // refresh is skipped.
            SolidWorksDocumentHelper.TrackedDocuments = new List<string>();
            SolidWorksDocumentHelper.NoActiveDocument = SolidWorksDocumentHelper.GetActiveDocumentHandle() == null;
            DateTime now = SolidWorksDocumentHelper.GetCurrentTime();
            // Seconds since midnight: 14:05:30 gives 14*3600 + 5*60 + 30 = 50730.
            int seconds = now.Hour * 3600 + SolidWorksDocumentHelper.GetCurrentTime().Minute * 60 + SolidWorksDocumentHelper.GetCurrentTime().Second;
            // A call within d seconds of the last refresh returns early: with a last value of
            // 50730 and d of 60, a call at 50790 returns and one at 50791 refreshes. Across
            // midnight the gap is large, so 86390 followed by 10 gives 86380.
            if (SolidWorksDocumentHelper.AbsoluteValue(seconds - SolidWorksDocumentHelper.lastRefreshSeconds) <= d)
                return;
            SolidWorksDocumentHelper.lastRefreshSeconds = seconds;
            // The c flag is passed on to GetOpenDocumentPaths together with four fixed true flags.
            SolidWorksDocumentHelper.PendingDocumentPaths = DocumentHelpers.GetOpenDocumentPaths(c, true, true, true, true);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void TrackDocument(object c) {
            if (SolidWorksDocumentHelper.TrackedDocuments == null)
                SolidWorksDocumentHelper.TrackedDocuments = new List<string>();
            // Duplicates are ignored, so each path appears once and keeps its first position.
            if (!SolidWorksDocumentHelper.TrackedDocuments.Contains((string) c))
                SolidWorksDocumentHelper.TrackedDocuments.Add((string) c);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void UntrackDocument(object c) {
            // When tracking has never started, nothing is closed; otherwise the document is closed
            // in SolidWorks before being dropped from the list, even if it was not tracked.
            if (SolidWorksDocumentHelper.TrackedDocuments == null)
                return;
            ((ISldWorks) SolidWorksSessionManager.SolidWorksApp).CloseDoc((string) c);
            if (SolidWorksDocumentHelper.TrackedDocuments.Contains((string) c))
                SolidWorksDocumentHelper.TrackedDocuments.Remove((string) c);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void TrimOpenDocuments(int c) {
            if (SolidWorksDocumentHelper.TrackedDocuments == null)
                return;
            // Closes and removes the oldest entries until at most c remain. With five tracked and
            // c of 2, the first three are closed; a c of zero or below empties the list.
            while (SolidWorksDocumentHelper.GetTrackedCount(SolidWorksDocumentHelper.TrackedDocuments) > c) {
                ((ISldWorks) SolidWorksSessionManager.SolidWorksApp).CloseDoc(SolidWorksDocumentHelper.TrackedDocuments[0]);
                SolidWorksDocumentHelper.RemoveTrackedAt(SolidWorksDocumentHelper.TrackedDocuments, 0);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public SolidWorksDocumentHelper() {
            SolidWorksDocumentHelper.InitializeSolidWorksBindings();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        static SolidWorksDocumentHelper() {
            // The startup initializer runs before the resource strings are loaded and all shared
            // state is reset to its empty defaults.
            SolidWorksDocumentHelper.InitializeHelperState();
            SolidWorksDocumentHelper.InitializeSolidWorksBindings();
            SolidWorksDocumentHelper.resourceText1 = SolidWorksDocumentHelper.LoadStringResource(69440);
            SolidWorksDocumentHelper.resourceText2 = SolidWorksDocumentHelper.LoadStringResource(69556);
            SolidWorksDocumentHelper.resourceText3 = SolidWorksDocumentHelper.LoadStringResource(69672);
            SolidWorksDocumentHelper.resourceText4 = SolidWorksDocumentHelper.LoadStringResource(69764);
            SolidWorksDocumentHelper.resourceText5 = SolidWorksDocumentHelper.LoadStringResource(69984);
            SolidWorksDocumentHelper.resourceText6 = SolidWorksDocumentHelper.LoadStringResource(70100);
            SolidWorksDocumentHelper.resourceText7 = SolidWorksDocumentHelper.LoadStringResource(70168);
            SolidWorksDocumentHelper.ActiveDocument = null;
            SolidWorksDocumentHelper.ActiveDocumentPath = "";
            SolidWorksDocumentHelper.NoActiveDocument = false;
            SolidWorksDocumentHelper.PendingDocumentPaths = null;
            SolidWorksDocumentHelper.lastRefreshSeconds = 0;
            SolidWorksDocumentHelper.TrackedDocuments = null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetActiveDocumentHandle() {
            // The lookup methods above get the active document from here; a null return means none
            // is active.
            return SolidWorksDocumentHelper.QueryActiveDocument();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ReleaseComObject(object c) {
            FileUtilities.FileTools.OpenIfNotEmpty(c);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetExceptionMessage(object c) {
            return ((Exception)c).Message;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ConcatStrings(object c, object d) {
            return string.Concat((string)c, (string)d);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void LogObject(object c) {
            ErrorLogger.Log(c);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool AlwaysTrue() {
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool AlwaysFalse() {
            return false;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetStringLength(object c) {
            return ((string) c).Length;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetDirectoryNameOf(object c) {
            return Path.GetDirectoryName((string)c);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Type ResolveType(RuntimeTypeHandle c) {
            return Type.GetTypeFromHandle(c);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object CreateArgumentInfo(CSharpArgumentInfoFlags c, object d) {
            return CSharpArgumentInfo.Create(c, (string)d);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsSolidWorksRunning() {
            return SolidWorksSessionManager.HasActiveSession();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetSolidWorksApplication() {
            return SolidWorksSessionManager.GetApplication();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ConvertWithBinder(CSharpBinderFlags c, Type d, Type e) {
            return Binder.Convert(c, d, e);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetDocumentComType(object c) {
            // Returns the SolidWorks document type code from IModelDoc2.GetType, not the .NET
            // runtime type.
            return ((IModelDoc2) c).GetType();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object LoadStringResource(int c) {
            return ResourceLookup.GetString(c);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object CombinePaths(object c, object d) {
            return FileUtilities.FileTools.ComposeFilePath(c, d);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static DateTime GetCurrentTime() {
            return DateTime.Now;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int AbsoluteValue(int c) {
            return Math.Abs(c);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void RemoveTrackedAt(object c, int d) {
            ((List<string>) c).RemoveAt(d);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetTrackedCount(object c) {
            return ((List<string>) c).Count;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void InitializeSolidWorksBindings() {
            EntryStub.DoNothing();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void InitializeHelperState() {
            Startup5.StaticInitializer.Initialize();
        }
    }
}
