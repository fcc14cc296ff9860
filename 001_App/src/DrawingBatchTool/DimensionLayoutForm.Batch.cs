// DrawingDimensionTools.DimensionLayoutForm (ApiBridge/MainForm.Missing.cs) as DrawingBatchTool reads it: its layout text.
namespace DrawingDimensionTools
{
    internal partial class DimensionLayoutForm
    {
        internal object GetLayoutText() { return GetLayoutSummary(); }
    }
}
