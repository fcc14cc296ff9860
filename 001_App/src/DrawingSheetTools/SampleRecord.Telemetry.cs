// The two values DrawingSheetTools.MainForm.FindClosestRecord compares a sample by.
namespace Telemetry
{
    internal partial class SampleRecord
    {
        internal double Threshold;
        internal double Weight;
    }
}
