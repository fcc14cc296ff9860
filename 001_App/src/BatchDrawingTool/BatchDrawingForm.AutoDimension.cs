/*
 * Dimensions the drawing views of a saved copy of a drawing, using view bounds measured on the
 * original. The original is saved to copyPath, each view except the skipped one is selected and
 * prepared, and the model is rebuilt before bounds are read. The copy is then opened and, view by
 * view, edge points from those bounds are tried with looser margins and other selection types
 * until both edges of a pair are picked, and then a dimension is placed. The rebuilt copy is
 * returned, or the original model if preparing a view throws.
 */
using System;
using System.Collections.Generic;
using SolidWorks.Interop.sldworks;

namespace BatchDrawingTool
{
    internal partial class BatchDrawingForm : System.Windows.Forms.Form
    {
        /// <summary>
        /// The view whose name matches skippedViewName is left out of all three passes:
        /// preparation, bounds measurement and dimensioning.
        /// </summary>
        private ModelDoc2 BuildViewDimensions(ModelDoc2 model, DrawingDoc drawing, string skippedViewName, string copyPath)
        {
            // These locals are declared once and overwritten for each view in the last loop, so
            // nothing carries over from one view's picks except through the shared selection.
            List<View> views = null;
            List<SheetUtilities.ViewBounds> boundsList = null;
            SheetUtilities.ViewBounds bounds = null;
            ModelDoc2 copyDocument = null;
            DrawingDoc copyDrawing = null;
            int boundsIndex = 0;
            SheetUtilities.ViewBounds currentBounds = null;
            double[] topPoint = null;
            bool topSelected = false;
            double[] bottomPoint = null;
            bool bottomSelected = false;
            double[] leftPoint = null;
            bool leftSelected = false;
            double[] rightPoint = null;
            bool rightSelected = false;

            // The copy is written before any view is prepared or the model rebuilt.
            SaveDocumentCopy(model, copyPath);

            views = activeDocument.GetDrawingViews(drawing);
            foreach (View view in views)
            {
                if (!NamesMatch(GetViewName(view), skippedViewName))
                {
                    // The view is selected by name in the original document just before
                    // PrepareView runs on it.
                    SelectById(GetExtension(model), GetViewName(view), GetString(17064), 0d, 0d, 0d, false, 0, null, 0);
                    try
                    {
                        PrepareView(view);
                    }
                    catch (Exception)
                    {
                        // On failure the original model is returned, the remaining views are not
                        // prepared and no rebuild happens, even though the copy has already been
                        // saved.
                        return model;
                    }
                }
            }
            // Rebuilding before measuring means the bounds below reflect the prepared views.
            RebuildDocument(model);

            // Bounds are stored in the order of the non-skipped views, and the last loop reads
            // them back by position.
            boundsList = new List<SheetUtilities.ViewBounds>();
            views = activeDocument.GetDrawingViews(drawing);
            foreach (View view in views)
            {
                if (NamesMatch(GetViewName(view), skippedViewName))
                {
                    continue;
                }

                bounds = new SheetUtilities.ViewBounds(drawing, view, true);
                boundsList.Add(bounds);
            }

            // The idle wait and the fixed 1000 pause come before the copy is fetched by path.
            OpenDocument(DebugChecker.AppHolder.SwApp, copyPath);
            WaitForIdle();
            Pause(1000);

            copyDocument = (ModelDoc2)GetDocument(copyPath);
            copyDrawing = (DrawingDoc)copyDocument;

            boundsIndex = 0;
            views = activeDocument.GetDrawingViews(copyDrawing);
            foreach (View view in views)
            {
                if (NamesMatch(GetViewName(view), skippedViewName))
                {
                    continue;
                }

                ActivateView(copyDrawing, GetViewName(view));
                // Pairing by index relies on the copy listing its views in the same order and
                // skipping the same view; one more non-skipped view in the copy would run past the
                // end of the list.
                currentBounds = boundsList[boundsIndex++];

                // Each edge gets up to three tries: the vertical margin with one selection type,
                // then the fallback margin with a second type, then a third type at that same
                // fallback point.
                topPoint = currentBounds.GetTopPoint(true, false, currentBounds.VerticalMargin);
                topSelected = SelectById(GetExtension(copyDocument), "", GetString(40446), topPoint[0], topPoint[1], 0d, false, 0, null, 0);
                if (!topSelected)
                {
                    topPoint = currentBounds.GetTopPoint(true, false, currentBounds.FallbackMargin);
                    topSelected = SelectById(GetExtension(copyDocument), "", GetString(53584), topPoint[0], topPoint[1], 0d, false, 0, null, 0);
                    if (!topSelected)
                    {
                        topSelected = SelectById(GetExtension(copyDocument), "", GetString(53600), topPoint[0], topPoint[1], 0d, false, 0, null, 0);
                    }
                }

                bottomPoint = currentBounds.GetBottomPoint(true, false, currentBounds.VerticalMargin);
                // Only this first bottom try is nudged by 0.001 in y, and it passes true where the
                // top call passed false.
                bottomSelected = SelectById(GetExtension(copyDocument), "", GetString(40446), bottomPoint[0], bottomPoint[1] + 0.001, 0d, true, 0, null, 0);
                if (!bottomSelected)
                {
                    bottomPoint = currentBounds.GetBottomPoint(true, false, currentBounds.FallbackMargin);
                    bottomSelected = SelectById(GetExtension(copyDocument), "", GetString(53584), bottomPoint[0], bottomPoint[1], 0d, true, 0, null, 0);
                    if (!bottomSelected)
                    {
                        bottomSelected = SelectById(GetExtension(copyDocument), "", GetString(53600), bottomPoint[0], bottomPoint[1], 0d, true, 0, null, 0);
                    }
                }

                if (topSelected && bottomSelected)
                {
                    // The offset is added to y here, while the horizontal dimension adds it to x.
                    AddVerticalDimension(copyDocument, currentBounds.VerticalDimensionX, currentBounds.VerticalDimensionY + currentBounds.DimensionOffset, 0d);
                    ClearSelection(copyDocument, true);
                }
                // This clear runs whether or not a dimension was added, so a lone top or bottom
                // pick is not kept when the left and right edges are selected.
                ClearSelection(copyDocument, true);

                ActivateView(copyDrawing, GetViewName(view));

                // The two boolean flags are reversed compared with the top and bottom points.
                leftPoint = currentBounds.GetLeftPoint(false, true, currentBounds.HorizontalMargin);
                leftSelected = SelectById(GetExtension(copyDocument), "", GetString(40446), leftPoint[0], leftPoint[1], 0d, false, 0, null, 0);
                if (!leftSelected)
                {
                    leftPoint = currentBounds.GetLeftPoint(false, true, currentBounds.FallbackMargin);
                    leftSelected = SelectById(GetExtension(copyDocument), "", GetString(53584), leftPoint[0], leftPoint[1], 0d, false, 0, null, 0);
                    if (!leftSelected)
                    {
                        leftSelected = SelectById(GetExtension(copyDocument), "", GetString(53600), leftPoint[0], leftPoint[1], 0d, false, 0, null, 0);
                    }
                }

                rightPoint = currentBounds.GetRightPoint(false, true, currentBounds.HorizontalMargin);
                // This first right-edge attempt is nudged 0.001 along x.
                rightSelected = SelectById(GetExtension(copyDocument), "", GetString(40446), rightPoint[0] + 0.001, rightPoint[1], 0d, true, 0, null, 0);
                if (!rightSelected)
                {
                    rightPoint = currentBounds.GetRightPoint(false, true, currentBounds.FallbackMargin);
                    rightSelected = SelectById(GetExtension(copyDocument), "", GetString(53584), rightPoint[0], rightPoint[1], 0d, true, 0, null, 0);
                    if (!rightSelected)
                    {
                        rightSelected = SelectById(GetExtension(copyDocument), "", GetString(53600), rightPoint[0], rightPoint[1], 0d, true, 0, null, 0);
                    }
                    if (!rightSelected)
                    {
                        // With a right point at y = 0.05, this tries y from 0.049 to 0.051 in
                        // steps of 0.00002, about 101 picks with a fourth selection type, and
                        // stops at the first that succeeds.
                        for (double y = rightPoint[1] - 0.001; y <= rightPoint[1] + 0.001; y += 2e-05)
                        {
                            rightSelected = SelectById(GetExtension(copyDocument), "", GetString(53626), rightPoint[0], y, 0d, true, 0, null, 0);
                            if (rightSelected)
                            {
                                break;
                            }
                        }
                    }
                }

                if (leftSelected && rightSelected)
                {
                    AddHorizontalDimension(copyDocument, currentBounds.HorizontalDimensionX + currentBounds.DimensionOffset, currentBounds.HorizontalDimensionY, 0d);
                    ClearSelection(copyDocument, true);
                }
            }
            // The copy is rebuilt once, after every view has been processed.
            RebuildDocument(copyDocument);
            return copyDocument;
        }
    }
}
