// StateFlags.ConfigurationData: the layout form's option set, in no file of the first commit; written from the
// members DrawingLayoutForm reads and sets (see its Handlers, ActiveModel and ArrangeViews pieces).
using System.Collections.Generic;

namespace StateFlags
{
    internal class ConfigurationData
    {
        /// <summary>Share of the usable sheet area the views should cover before the scale stops growing.</summary>
        internal static double Tolerance = 0.5;
        /// <summary>Preset scales ("1:2") offered to the sheet-scale choice besides the standard ones.</summary>
        internal List<string> ExcludedNames = new List<string>();
        internal int MaxSeats = 8;
        internal int RetryCount = 1;
        internal bool IsSilentMode;
        internal bool IsLoggingEnabled;
        internal string DocumentToClose = "";
        internal string ActiveModelPath = "";
        internal string ServerUrl = "";
        internal string ClientId = "";
        internal string ContactEmail = "";
    }
}
