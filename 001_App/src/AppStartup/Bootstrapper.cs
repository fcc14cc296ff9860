/*
 * Gives one object a set of text and state fields plus static one-line helpers, most of which cast
 * an object argument and forward it to another class or a library call. The static constructor
 * runs InitializeStatics before any member is used. The instance constructor calls
 * InitializeRuntime and then reads resourceText from the string table. ResetState returns the
 * mutable fields to their starting values.
 */
using iTextSharp.text;
using iTextSharp.text.pdf;
using System;
namespace AppStartup
{
    partial class Bootstrapper
    {
        /// <summary>
        /// Set only in the constructor. ResetState leaves it as it is.
        /// </summary>
        object resourceText;
        internal object CachedValue;
        internal object Label;
        internal object Title;
        internal int RetryCount;
        internal object PendingData;
        internal object SessionState;
        /// <summary>
        /// Runtime setup runs before the resource lookup; Label and Title start as empty strings
        /// rather than null.
        /// </summary>
        internal Bootstrapper()
        {
            InitializeRuntime();
            resourceText = LoadResource(186944);
            Label = "";
            Title = "";
        }
        /// <summary>
        /// Clears every field except resourceText. Label and Title go back to empty strings, as in
        /// the constructor, not to null.
        /// </summary>
        internal void ResetState()
        {
            CachedValue = null;
            Label = "";
            Title = "";
            RetryCount = 0;
            PendingData = null;
            SessionState = null;
        }
        static Bootstrapper()
        {
            InitializeStatics();
        }
        internal static void InitializeRuntime()
        {
            Bootstrap2.Loader2.DoNothing();
        }
        internal static object LoadResource(int c)
        {
            return StringResources.StringTable.GetString(c);
        }
        internal static bool IsReady()
        {
            return true;
        }
        internal static bool IsDisabled()
        {
            return false;
        }
        /// <summary>
        /// The result comes from GetSelectedComponent. Nothing is wrapped here.
        /// </summary>
        internal static object WrapObject(object c)
        {
            return DocumentAutomation.SolidWorksDocumentUtils.GetSelectedComponent(c);
        }
        /// <summary>
        /// Returns a document type code, not a length.
        /// </summary>
        internal static int GetObjectLength(object c)
        {
            return SolidWorksDocumentTasks.SolidWorksDocumentHelper.GetDocumentTypeCode(c);
        }
        internal static object UnwrapObject(object c)
        {
            return ComponentSuppression.ComponentSuppressor.GetOwningModel(c);
        }
        /// <summary>
        /// A non-string argument throws InvalidCastException, and null throws
        /// NullReferenceException.
        /// </summary>
        internal static int GetStringLength(object c)
        {
            return ((string)c).Length;
        }
        internal static void LogValue(object c)
        {
            DiagnosticsLogging.DiagnosticLogger.ReportNoStack(c);
        }
        /// <summary>
        /// Returns whatever TryClassifyDocument returns; nothing is counted here.
        /// </summary>
        internal static int CountItems(object c)
        {
            return SolidWorksDocumentTasks.SolidWorksDocumentHelper.TryClassifyDocument(c);
        }
        internal static object GetExceptionMessage(object c)
        {
            return ((Exception)c).Message;
        }
        /// <summary>
        /// string.Concat treats a null argument as empty, so ConcatStrings(null, "a") gives "a".
        /// </summary>
        internal static object ConcatStrings(object c, object d)
        {
            return string.Concat((string)c, (string)d);
        }
        internal static void InitializeStatics()
        {
            EmbeddedResources.EmbeddedResourceLoader.EnsureInitialized();
        }
    }
}
