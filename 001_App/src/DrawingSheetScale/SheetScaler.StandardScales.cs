namespace DrawingSheetScale
{
	// Missing from the folder; written from its caller (ApplyBestScale): the nearest of the built-in standard drawing
	// scales (DrawingScaling.StandardScales), searched like a user's preset list.
	internal partial class SheetScaler
	{
		internal static double[] FindStandardScale(double ratio, int mode)
		{
			return FindNearestScale(ratio, mode, DrawingScaling.StandardScales.List);
		}
	}
}
