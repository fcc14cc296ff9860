namespace BodyReports
{
    internal partial class BodyReport
    {
        /// <summary>Sets every measurement of the report to 0, the value a body with an empty box keeps.</summary>
        internal static void ResetMeasurements(BodyReport report)
        {
            report.BoxLength = 0d;
            report.SurfaceArea = 0d;
            report.MomentOfInertiaX = 0d;
            report.CenterX = 0d;
            report.CenterY = 0d;
            report.CenterZ = 0d;
            report.Mass = 0d;
        }
    }
}
