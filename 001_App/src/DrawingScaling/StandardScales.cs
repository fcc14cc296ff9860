using System.Collections.Generic;

namespace DrawingScaling
{
	// Missing from the folder; written from its callers (FindPresetScale / FindStandardScale(ratio, mode) of the
	// sheet-scale calculators): the built-in table of standard drawing scales, searched like a user's preset list.
	internal static class StandardScales
	{
		internal static readonly List<string> List = new List<string>
		{
			"1:1", "1:2", "1:5", "1:10", "1:20", "1:50", "1:100", "1:200", "1:500", "1:1000",
			"2:1", "5:1", "10:1", "20:1", "50:1"
		};
	}

	internal partial class SheetScaleCalculator
	{
		internal static double[] FindPresetScale(double ratio, int mode)
		{
			return FindNearestScaleEntry(ratio, mode, StandardScales.List);
		}
	}

	internal partial class SheetScaler
	{
		internal static double[] FindStandardScale(double ratio, int mode)
		{
			return ParseScaleRatios(ratio, mode, StandardScales.List);
		}
	}
}

namespace DrawingSheetScaling
{
	internal partial class DrawingSheetScaler
	{
		internal static double[] FindStandardScale(double ratio, int mode)
		{
			return FindNearestScale(ratio, mode, DrawingScaling.StandardScales.List);
		}
	}
}
