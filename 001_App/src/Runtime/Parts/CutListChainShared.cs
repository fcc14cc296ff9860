// Missing shared pieces that the cut-list chain (SelectionHelpers, CutListExport, CutListTools, DocumentAccessors) calls,
// each written from its callers.
namespace App.State
{
    /// <summary>The debug switch under the name DocumentAccessors.BoundingBox reads.</summary>
    internal static partial class AppState
    {
        internal static bool IsDebugMode => ProcessMonitor.Utilities.AppMonitor.IsDebugMode;
    }
}

namespace App.Text
{
    /// <summary>
    /// The two cut-list options the cut-list builders read: isCaseSensitive keeps folders of cut-list types 1 and 3 and
    /// lets the collection go on past the first type-2 or sheet-metal folder; hasMatch drops folders marked "exclude from
    /// cut list". Their options page (ToolbarApp.MainForm's SaveCutListOptions, out of the build) sets them; off by default.
    /// </summary>
    internal static class TextMatcher
    {
        internal static bool isCaseSensitive;
        internal static bool hasMatch;
    }
}

namespace Bootstrap6
{
    /// <summary>The option that lets the cut-list collection go on past its first stopping folder; off by default.</summary>
    internal static class StartupFlags
    {
        internal static bool EnableStartup;
    }
}

namespace ComHelpers
{
    internal static partial class ComHelper
    {
        /// <summary>The count of cut-list folders handled in the current collection; reset when it ends.</summary>
        internal static int UsageCounter;

        /// <summary>
        /// The licence gate checked after each cut-list folder (index is 1-based): a licensed edition goes on. No licence
        /// is stored and no unlicensed allowance is named in any file, so unlicensed it stops after the first folder.
        /// </summary>
        internal static bool CanProcess(int index)
        {
            UsageCounter = index;
            return PptAuthorTools.PresentationAddin.AreEmptyStringsEqual();
        }
    }
}

namespace Caching3
{
    /// <summary>
    /// The holder a cut-list builder creates for its texts. Its three readers (BuildKey, BuildFullPath,
    /// JoinFirstAndSecond) were reached only from wrappers nothing calls, and no file says what they build: not written.
    /// </summary>
    internal class PathBuilder
    {
    }
}

namespace Conversion
{
    internal partial class UnitConverter
    {
        /// <summary>
        /// The length family's display factor (the counterpart of Conversions.NumericFormatter.GetScaleFactor for areas
        /// and UnitConversion.UnitConverter.GetScaleFactor for masses): the factor from the base unit (code 4) to unit d.
        /// -1 takes DefaultUnit, 0 keeps 1, and 1 takes the unit code held in c.
        /// </summary>
        internal static double GetWidthFactor(object c, short d)
        {
            if (d == -1)
            {
                d = DefaultUnit;
            }
            if (d == 0)
            {
                return 1.0;
            }
            if (d == 1)
            {
                d = ToUnitCode(c);
            }
            return GetUnitFactor((short)4, d);
        }
    }
}

namespace App.Conversion
{
    partial class ValueConverter
    {
        /// <summary>The display factor of unit d (-1 takes DefaultMode); the same as NumericFormatting.ValueFormatter.GetMultiplier.</summary>
        internal static double GetDepthFactor(object c, short d)
        {
            if (d == -1)
            {
                d = DefaultMode;
            }
            return NumericFormatting.ValueFormatter.GetMultiplier(c, d);
        }

        /// <summary>
        /// The factor from the unit code held in c to unit d (-1 takes DefaultMode, 1 means no conversion): the display
        /// factor of d divided by that of c's unit, as the other families' conversion factors are built.
        /// </summary>
        internal static double GetOffsetFactor(object c, short d)
        {
            if (d == -1)
            {
                d = DefaultMode;
            }
            if (d == 1)
            {
                return 1.0;
            }
            short source = ConvertToShort(c);
            return NumericFormatting.ValueFormatter.GetMultiplier(c, d) / NumericFormatting.ValueFormatter.GetMultiplier(c, source);
        }
    }
}
