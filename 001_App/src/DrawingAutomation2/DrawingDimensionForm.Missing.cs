using SolidWorks.Interop.sldworks;
using View = SolidWorks.Interop.sldworks.View;

namespace DrawingAutomation2
{
    // The member of DrawingDimensionForm that its own code calls and the file lacks, written from its caller
    // (DimensionFlatPatternViews) and the same job in DimensionTool.DimensionForm.ProcessView.
    internal partial class DrawingDimensionForm
    {
        /// <summary>
        /// Dimensions one flat-pattern view when the vertical option is on: direction 0 dimensions every edge,
        /// direction 1 the outer circles and edges, any other the outer vertices.
        /// </summary>
        private void ProcessFlatPatternView(ModelDoc2 model, DrawingDoc drawing, View view)
        {
            if (!isVertical)
            {
                return;
            }
            if (direction == 0)
            {
                CreateViewDimensions(model, drawing, view);
            }
            else if (direction == 1)
            {
                CreateHorizontalDimensions(model, drawing, view);
            }
            else
            {
                UpdateDimensionPositions(model, drawing, view);
            }
        }
    }
}
