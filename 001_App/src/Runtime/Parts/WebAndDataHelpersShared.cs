// What MachineId, WebServiceInvoker and WinFormsHelpers call and the first commit lacks, each written
// from its callers.
namespace DrawingTables
{
    internal static partial class CurveFileHelper
    {
        /// <summary>Logs an error text without showing it (MachineId.ReportError and the tools' LogError wrappers).</summary>
        internal static void ReportSilently(object message) { ErrorReporting.ErrorLogger.Log(message); }
    }
}

namespace WwXkqSRIcu4ZUV1VnvZ
{
    internal static partial class sp5HjmR4LTuIuutrACE
    {
        /// <summary>Reads the value stored under the name into value; with nothing stored, value keeps what it held
        /// (WebServiceProxy.GetCachedResult then keeps its "not read" -1).</summary>
        internal static void KCoCPTIIU8r(string name, ref string value)
        {
            string stored = AppStorage.UserDataStore.Read(name);
            if (!string.IsNullOrEmpty(stored))
            {
                value = stored;
            }
        }
    }
}

namespace PopupPlacement
{
    /// <summary>The reference region a pop-up is placed beside (WinFormsHelpers.UiHelpers.PositionFormOnScreen): its left
    /// edge, width and top on the screen. A negative left edge means no region is set.</summary>
    internal static class LayoutMetrics
    {
        internal static int Left = -1;
        internal static int Width;
        internal static int Top;
    }
}

namespace FileTextUtilities
{
    internal partial class FileHelper
    {
        /// <summary>Logs an error text without showing it (WinFormsHelpers.UiHelpers' catch blocks).</summary>
        internal static void ReportSilently(object message) { ErrorReporting.ErrorLogger.Log(message); }
    }
}
