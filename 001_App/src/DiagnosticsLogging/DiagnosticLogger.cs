/*
 * Routes diagnostic messages through one of several entry points that each end in Dispatch.
 * Dispatch forwards the text and three flags, named show, withStack and log, to
 * ComHelper.ShowReport. Some entry points first build the text: they fill a template through
 * MessageTemplates, prepend a string looked up by id, or append an exception's Message. The Log*
 * methods send a numeric code and the text to WriteLog, not to Dispatch. ClearIfMissing and
 * ReportIfEnabled dispatch only when their check passes. Both constructors call InitializeRuntime,
 * and the static constructor first calls PrepareHost.
 */
using System;
using System.Linq;
using System.Text;
using System.Runtime.CompilerServices;

namespace DiagnosticsLogging
{
    internal partial class DiagnosticLogger
    {

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void Report(object message)
        {
            // Sets the show flag only, so neither the stack flag nor the log flag is set.
            Dispatch(message, true, false, false);


        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ReportWith(object message, object arg)
        {
            // FormatPair fills the template before dispatch, so the flags see only the finished
            // text.
            message = CombineText(message, arg);
            Dispatch(message, true, false, false);


        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ReportFatal(object message)
        {
            // Sets all three flags; ReportAll makes the same call.
            Dispatch(message, true, true, true);


        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ReportFatalWith(object message, object arg)
        {
            message = CombineText(message, arg);
            Dispatch(message, true, true, true);


        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ReportNoStack(object message)
        {
            // Sets show and log but not withStack.
            Dispatch(message, true, false, true);


        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ReportMessage(object message, object arg)
        {
            // Passes an empty string as the second template argument through ForwardMessage, which
            // ends in ReportMessageWithFormat.
            ForwardMessage(message, arg, "");


        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ReportMessageWithFormat(object message, object first, object second)
        {
            message = FormatText(message, first, second);
            // Uses the same flags as ReportNoStack, applied to the filled template.
            Dispatch(message, true, false, true);


        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ReportAll(object message)
        {
            Dispatch(message, true, true, true);


        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ReportTagged(object message, object arg)
        {
            // Goes through ForwardTagged to ReportTaggedFormat, which sets all three flags.
            ForwardTagged(message, arg, "");


        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ReportTaggedFormat(object message, object first, object second)
        {
            message = FormatText(message, first, second);
            Dispatch(message, true, true, true);


        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ReportSilently(object message)
        {
            // Sets only the log flag, so show and withStack are both false.
            Dispatch(message, false, false, true);


        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ClearReport(object message)
        {
            // All three flags are false.
            Dispatch(message, false, false, false);


        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ReportDetailed(object message, object arg)
        {
            // Goes through ForwardDetailed to ClearReportDetailed, which fills the template and
            // dispatches with all flags false.
            ForwardDetailed(message, arg, "");


        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ClearReportDetailed(object message, object first, object second)
        {
            message = FormatText(message, first, second);
            Dispatch(message, false, false, false);


        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ClearReportWithPrefix(object message)
        {
            // The looked-up string comes first; string.Concat treats a null on either side as
            // empty.
            message = ConcatText(LookupString(20612), message);
            Dispatch(message, false, false, false);


        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ClearIfMissing(object message)
        {
            // IndexOfText casts both arguments to string, so a non-string message throws
            // InvalidCastException. A null message makes string.IndexOf throw
            // ArgumentNullException. The message is dispatched only when it does not occur
            // anywhere in ReportedMessages, using the culture-sensitive string.IndexOf(string)
            // overload.
            if (IndexOfText(ComHelpers.ComHelper.ReportedMessages, message) < 0)
            {
                Dispatch(message, false, false,
                    false);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void LogFormattedCode(int code, object first, object second)
        {
            // The text is first, then looked-up string 9662, then second, then looked-up string
            // 9668, all as one string.
            LogCode(code, ConcatFourText(first, LookupString(9662), second, LookupString(9668)));


        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void LogMessageWithCode(int code, object exception)
        {
            // GetExceptionMessage casts to System.Exception, so any other object type throws
            // InvalidCastException before logging.
            LogCode(code, GetExceptionMessage(exception));


        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void LogExceptionWithCode(object message, object exception)
        {
            // The code is fixed at 100. The text is the caller's message, then looked-up string
            // 20612, then the exception's Message.
            LogCode(100, ConcatThreeText(message, LookupString(20612), GetExceptionMessage(exception)));


        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ReportIfEnabled(object message)
        {
            // Dispatch happens only when BuildInfo.IsBuildValid returns true; otherwise the
            // message is dropped without any output.
            if (IsRuntimeActive())
            {
                Dispatch(message, true, false,
                    false);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public DiagnosticLogger()
        {
            // Each new instance repeats the runtime initialisation that the static constructor
            // already ran.
            InitializeRuntime();

        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        static DiagnosticLogger()
        {
            // The static constructor runs once before the type is first used. PrepareHost runs
            // before InitializeRuntime, so embedded resources are set up before the loader call.
            PrepareHost();
            InitializeRuntime();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void Dispatch(object message, bool show, bool withStack, bool log)
        {
            // The single exit point for every non-Log entry point; the flags are passed through
            // unchanged.
            ComHelpers.ComHelper.ShowReport(message, show, withStack, log);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool AlwaysEnabled()
        {
            // Returns a constant, so callers that branch on it always take the true path.
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool NeverEnabled()
        {
            return false;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object CombineText(object format, object arg)
        {
            // Fills a one-argument template.
            return TextFormatting.MessageTemplates.FormatPair(format, arg);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ForwardMessage(object message, object first, object
            second)
        {
            // The three Forward methods only add a call level before their Report or ClearReport
            // counterparts.
            ReportMessageWithFormat(message, first, second);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object FormatText(object format, object first,
            object second)
        {
            // Fills a two-argument template.
            return TextFormatting.MessageTemplates.FormatTriple(format, first, second);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ForwardTagged(object message, object first, object second)
        {
            ReportTaggedFormat(message, first, second);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ForwardDetailed(object message, object first,
            object second)
        {
            ClearReportDetailed(message, first, second);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object LookupString(int id)
        {
            return StringResources.StringTable.GetString(id);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ConcatText(object first, object second)
        {
            return string.Concat((string) first, (string) second);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int IndexOfText(object text, object value)
        {
            // Returns the position of value within text, or -1 when it does not occur.
            return ((string) text).IndexOf((string) value);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ReportError(object message)
        {
            // Shows the message through DialogHelper rather than through Dispatch.
            StartupDialogs.DialogHelper.ShowMessage(message);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ConcatFourText(object first, object second,
            object third, object fourth)
        {
            // Each argument is cast to string, so a non-string argument throws; nulls concatenate
            // as empty.
            return string.Concat((string) first, (string) second, (string) third, (string) fourth);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void LogCode(int code, object message)
        {
            WriteLog(code, message);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetExceptionMessage(object exception)
        {
            // The exception's own Message text is returned, without inner exceptions or a stack
            // trace.
            return ((System.Exception) exception).Message;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ConcatThreeText(object first, object second,
            object third)
        {
            return string.Concat((string) first, (string) second, (string) third);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsRuntimeActive()
        {
            return HostEnvironment.BuildInfo.IsBuildValid();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsSecureMode()
        {
            // Returns a stored flag from UserDataStore.
            return AppStorage.UserDataStore.GetFlag8();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void InitializeRuntime()
        {
            Bootstrap2.Loader2.DoNothing();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void PrepareHost()
        {
            EmbeddedResources.EmbeddedResourceLoader.EnsureInitialized();
        }
    }
}
