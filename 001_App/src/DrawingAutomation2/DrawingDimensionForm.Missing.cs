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

namespace DrawingAutomation2
{
    // Members that DrawingExport2.DrawingExportForm calls and no file holds (DrawingAutomation.MainForm calls the same
    // steps as PrepareDrawing / FinishDrawing / GetResultText). Read as the plainest steps of this form's options.
    internal partial class DrawingDimensionForm
    {
        /// <summary>Starts a new drawing: the sizes dimensioned in an earlier drawing are forgotten.</summary>
        internal void PrepareDrawing(ModelDoc2 model, DrawingDoc drawing)
        {
            processedKeys = null;
            lastModelName = "";
        }

        /// <summary>Adds the dimensions the chosen direction asks for to the flat-pattern view.</summary>
        internal void AddViewAnnotations(ModelDoc2 model, DrawingDoc drawing, View view)
        {
            ProcessFlatPatternView(model, drawing, view);
        }

        /// <summary>The chosen text options (layer, annotation, font, prefix), joined by the note separator.</summary>
        internal object GetNoteText()
        {
            return string.Join(StringResources.StringTable.GetString(104042), (string)layerName, (string)annotationText, (string)fontName, (string)prefixText);
        }
    }
}
