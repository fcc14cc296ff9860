/*
 * Holds a set of startup status values (pending value, detail and status text, retry count, last
 * error and result) and provides static one-line wrappers over resource lookup, document helper
 * calls, error reporting and string operations. The static constructor runs the bootstrap
 * initializer once, when the type is first used. Each instance then runs the runtime entry stub
 * and loads its resource text, and its text fields start empty.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Reflection.Emit;
using System.Runtime.CompilerServices;
using System.Runtime;

namespace App.Startup
{
    internal partial class StartupState
    {
        /// <summary>
        /// Set only in the constructor and left untouched by ResetFields, so it keeps its looked-up
        /// text across resets.
        /// </summary>
        private object resourceText;
        internal object pendingValue;
        internal object detailText;
        internal object statusText;
        internal int retryCount;
        internal object lastError;
        internal object lastResult;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal StartupState()
        {
            InitializeRuntime();
            resourceText = GetResourceText(459336);
            detailText = "";
            statusText = "";
        }

        /// <summary>
        /// Returns every field except resourceText to its starting state. The text fields become
        /// empty strings rather than null, matching what the constructor sets, while the other
        /// object fields become null and retryCount becomes zero.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void ResetFields()
        {
            pendingValue = null;
            detailText = string.Empty;
            statusText = string.Empty;
            retryCount = 0;
            lastError = null;
            lastResult = null;
        }

        /// <summary>
        /// Runs once before the first use of the type, so the bootstrap initializer has run before
        /// any instance constructor or static wrapper executes.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        static StartupState()
        {
            RunBootstrap();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void InitializeRuntime() => Bootstrap4.EntryStub.DoNothing();
[MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetResourceText(int c) => global::Resources.ResourceLookup.GetString(c);
[MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsEnabled() => true;
[MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsDisabled() => false;
[MethodImpl(MethodImplOptions.NoInlining)]
        internal static object PassThroughValue(object c) => SolidWorksDocumentTools2.DocumentHelpers.GetSelectedComponent(c);
[MethodImpl(MethodImplOptions.NoInlining)]
        internal static int ConvertToLength(object c) => SolidWorksDocumentTasks.SolidWorksDocumentHelper.GetDocumentTypeCode(c);
[MethodImpl(MethodImplOptions.NoInlining)]
        internal static object UnwrapValue(object c) => SolidWorksDocumentTools2.DocumentHelpers.ResolveComponentModel(c);
[MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetStringLength(object c) => ((string)c).Length;
[MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ReleaseValue(object c) => ErrorReporting.ErrorLogger.ReportNoStack(c);
[MethodImpl(MethodImplOptions.NoInlining)]
        internal static int ConvertToCount(object c) => SolidWorksDocumentTasks.SolidWorksDocumentHelper.TryClassifyDocument(c);
[MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetExceptionMessage(object c) => ((System.Exception)c).Message;
[MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ConcatStrings(object c, object d) => (string)c + (string)d;
[MethodImpl(MethodImplOptions.NoInlining)]
        internal static void RunBootstrap() => Startup5.StaticInitializer.Initialize();
    }
}
