/*
 * Fits the drawing's views onto the current sheet and positions the first ones. It first caps the
 * sheet scale at the largest scale the views allow. It then raises the scale in steps while the
 * summed view area stays below a tolerance fraction of a measured area. Finally it places one, two
 * or three views, choosing among arrangements by the free width and height each leaves. Each scale
 * change is followed by a redraw before sizes are read again, so later steps work from the scale
 * just applied.
 */
using System.Windows.Forms;
using DrawingSheetScale;
using SolidWorks.Interop.sldworks;
using SolidWorksDrawingTools2;
using ViewAnalysis;
using SwView = SolidWorks.Interop.sldworks.View;

namespace DrawingLayout
{
    internal partial class DrawingLayoutForm : Form
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void ArrangeViewsOnSheet(ModelDoc2 model, DrawingDoc drawing)
        {
            Sheet sheet = (Sheet)drawing.GetCurrentSheet();
            SheetScaler scaler = new SheetScaler(null, sheet);
            double maxScale = scaler.ComputeMaxScale(DrawingViewHelper.GetDrawingViews(drawing));
            // The starting scale is ScaleDenominator / ScaleNumerator; for example, a ratio of 2
            // with maxScale 1.5 is cut to 1.5 and applied before growth starts.
            double scale = SheetScaler.ScaleDenominator / SheetScaler.ScaleNumerator;
            if (scale > maxScale)
            {
                SheetScaler.ApplyBestScale(sheet, maxScale, 1.0, true, false, ((StateFlags.ConfigurationData)configurationData).ExcludedNames);
                scale = maxScale;
            }

            double viewArea = SheetScaler.SumViewAreas(scaler.Views, false);
            // The step is fixed at one fifth of the starting scale, so growth is linear: from 1.0
            // the loop tries 1.2, then 1.4, and so on.
            double scaleStep = scale / 5;
            int attempts = 0;
            // The loop ends when the area reaches the threshold, or when a step would reach
            // maxScale (the scale then becomes maxScale). It also ends when SetScale fails (the
            // scale steps back to the last accepted value) or after the sixth accepted SetScale,
            // which breaks before any redraw or re-measure.
            while (viewArea < ReadMeasureA() * StateFlags.ConfigurationData.Tolerance)
            {
                scale += scaleStep;
                if (scale >= maxScale)
                {
                    scale = maxScale;
                    break;
                }
                bool scaleApplied = sheet.SetScale(scale, 1.0, true, false);
                if (!scaleApplied)
                {
                    scale -= scaleStep;
                    break;
                }
                attempts++;
                if (attempts > 5)
                {
                    break;
                }
                // The redraw comes before SumViewAreas so the re-measured area comes after the new
                // scale has been redrawn.
                RedrawModelGraphics(model);
                viewArea = SheetScaler.SumViewAreas(scaler.Views, false);
            }

            // The final scale goes through ApplyBestScale, so the value left by the loop, held at
            // or below maxScale, is applied the same way as the cap above.
            SheetScaler.ApplyBestScale(sheet, scale, 1.0, true, false, ((StateFlags.ConfigurationData)configurationData).ExcludedNames);
            RedrawModelGraphics(model);

            double left = SheetScaler.SheetMarginLeft;
            double availableHeight = ReadMeasureC();
            // When HeightLimit is zero or negative, the height comes from ReadMeasureI instead of
            // ReadMeasureC.
            if (SheetScaler.HeightLimit <= 0)
            {
                availableHeight = ReadMeasureI();
            }
            // The horizontal center is half of the measured width past the left margin. Vertical
            // positions hang down from SheetOffsetX less ViewGap, with the center half the
            // available height lower.
            double centerX = ReadMeasureB() * 0.5 + left;
            double centerY = SheetScaler.SheetOffsetX - availableHeight * 0.5 - SheetScaler.ViewGap;
            double top = SheetScaler.SheetOffsetX - SheetScaler.ViewGap;

            // The coordinates start at zero; with no views none of them are written.
            double x1 = 0, y1 = 0, x2 = 0, y2 = 0, x3 = 0, y3 = 0;
            int count = GetViewCount(scaler.Views);

            if (count == 1)
            {
                x1 = centerX;
                y1 = centerY;
            }
            else if (count == 2)
            {
                // Notes are read by the same index as the Views that later receive the
                // coordinates, so this branch needs at least two Notes.
                OutlineAnalyzer first = scaler.Notes[0];
                OutlineAnalyzer second = scaler.Notes[1];
                double freeWidth = ReadMeasureB() - first.Width - second.Width;
                double freeHeight = availableHeight - first.Height - second.Height;
                // Two views sit side by side when more width than height is left free, otherwise
                // they are stacked. Dividing by 3 gives equal gaps before, between and after; for
                // example, width 400 with views 100 and 120 wide leaves 180, so each gap is 60.
                if (freeWidth > freeHeight)
                {
                    y1 = y2 = centerY;
                    double spacing = freeWidth / 3;
                    x1 = left + spacing + GetListValueA(first);
                    x2 = x1 + GetListValueA(first) + spacing + GetListValueA(second);
                }
                else
                {
                    // In the stacked case both views share a column at 0.9 of the horizontal
                    // center.
                    x1 = x2 = centerX * 0.9;
                    double spacing = freeHeight / 3;
                    y1 = top - spacing - GetListValueB(first);
                    y2 = y1 - GetListValueB(first) - spacing - GetListValueB(second);
                }
            }
            else if (count >= 3)
            {
                OutlineAnalyzer first = scaler.Notes[0];
                OutlineAnalyzer second = scaler.Notes[1];
                OutlineAnalyzer third = scaler.Notes[2];

                // Four layouts are compared. Right-below puts the second view beside the first and
                // the third under it. Below-right puts the third beside the first and the second
                // under it. The others are a single row and a single column.
                double rightBelowWidth = ReadMeasureB() - first.Width - second.Width;
                double rightBelowHeight = availableHeight - first.Height - third.Height;
                double belowRightWidth = ReadMeasureB() - first.Width - third.Width;
                double belowRightHeight = availableHeight - first.Height - second.Height;
                double rowWidth = ReadMeasureB() - first.Width - second.Width - third.Width;
                double rowHeight = availableHeight - MaxOfTwo(first.Height, MaxOfTwo(second.Height, third.Height));
                double columnWidth = ReadMeasureB() - MaxOfTwo(first.Width, MaxOfTwo(second.Width, third.Width));
                double columnHeight = availableHeight - first.Height - second.Height - third.Height;

                // The expression |w − h| − (w + h) equals −2·min(w, h), so a lower score means a
                // larger smallest free dimension; w = 100 and h = 40 give 60 − 140 = −80.
                double rightBelowScore = AbsoluteValue(rightBelowWidth - rightBelowHeight) - (rightBelowWidth + rightBelowHeight);
                double belowRightScore = AbsoluteValue(belowRightWidth - belowRightHeight) - (belowRightWidth + belowRightHeight);
                double rowScore = AbsoluteValue(rowWidth - rowHeight) - (rowWidth + rowHeight);
                double columnScore = AbsoluteValue(columnWidth - columnHeight) - (columnWidth + columnHeight);

                // Every test is strict, so a layout wins only when its score is lowest alone; any
                // tie for lowest falls to the final right-below branch.
                if (columnScore < rowScore && columnScore < belowRightScore && columnScore < rightBelowScore)
                {
                    // Three stacked views leave four vertical gaps, hence the division by 4.
                    double spacing = columnHeight / 4;
                    x1 = x2 = x3 = centerX;
                    y1 = top - spacing - GetListValueB(first);
                    y2 = y1 - GetListValueB(first) - spacing - GetListValueB(second);
                    y3 = y2 - GetListValueB(second) - spacing - GetListValueB(third);
                }
                else if (rowScore < columnScore && rowScore < belowRightScore && rowScore < rightBelowScore)
                {
                    double spacing = rowWidth / 4;
                    // The row line is the middle of the free band below top, and each view's y is
                    // offset from it by its own GetListValueB.
                    double rowLine = top - rowHeight / 2;
                    y1 = rowLine - GetListValueB(first);
                    y2 = rowLine - GetListValueB(second);
                    y3 = rowLine - GetListValueB(third);
                    x1 = left + spacing + GetListValueA(first);
                    x2 = x1 + GetListValueA(first) + spacing + GetListValueA(second);
                    x3 = x2 + GetListValueA(second) + spacing + GetListValueA(third);
                }
                else if (belowRightScore < columnScore && belowRightScore < rowScore && belowRightScore < rightBelowScore)
                {
                    double spacingX = belowRightWidth / 3;
                    double spacingY = belowRightHeight / 3;
                    x1 = left + spacingX + GetListValueA(first);
                    // x1 − GetListValueA(first) equals left + spacingX, so the second view gets
                    // the same lead-in from the margin as the first.
                    x2 = x1 - GetListValueA(first) + GetListValueA(second);
                    x3 = x1 + GetListValueA(first) + spacingX + GetListValueA(third);
                    y1 = top - spacingY - GetListValueB(first);
                    y3 = top - spacingY - GetListValueB(third);
                    // If the second view's GetListValueA exceeds the first's by more than 10%, it
                    // drops below the lower of the first and third views. For example, 56 against
                    // 50 passes because the limit is 55; otherwise it goes below the first view
                    // only.
                    if (GetListValueA(second) > GetListValueA(first) * 1.1)
                    {
                        y2 = MinOfTwo(y1 - GetListValueB(first), y3 - GetListValueB(third)) - spacingY - GetListValueB(second);
                    }
                    else
                    {
                        y2 = y1 - GetListValueB(first) - spacingY - GetListValueB(second);
                    }
                }
                else
                {
                    double spacingX = rightBelowWidth / 3;
                    double spacingY = rightBelowHeight / 3;
                    x1 = left + spacingX + GetListValueA(first);
                    // This mirrors the below-right case with the roles of the second and third
                    // views swapped.
                    x3 = x1 - GetListValueA(first) + GetListValueA(third);
                    x2 = x1 + GetListValueA(first) + spacingX + GetListValueA(second);
                    y1 = top - spacingY - GetListValueB(first);
                    y2 = top - spacingY - GetListValueB(second);
                    if (GetListValueA(third) > GetListValueA(first) * 1.1)
                    {
                        y3 = MinOfTwo(y1 - GetListValueB(first), y2 - GetListValueB(second)) - spacingY - GetListValueB(third);
                    }
                    else
                    {
                        y3 = y1 - GetListValueB(first) - spacingY - GetListValueB(third);
                    }
                }
            }

            // Each view is positioned only if it exists. Only the first three views are placed; any
            // beyond the third keep their place.
            if (count > 0 && scaler.Views[0] != null)
            {
                SwView firstView = scaler.Views[0];
                firstView.Position = new double[] { x1, y1 };
            }
            if (count > 1 && scaler.Views[1] != null)
            {
                SwView secondView = scaler.Views[1];
                secondView.Position = new double[] { x2, y2 };
            }
            if (count > 2 && scaler.Views[2] != null)
            {
                SwView thirdView = scaler.Views[2];
                thirdView.Position = new double[] { x3, y3 };
            }
            // A last redraw shows the new positions.
            RedrawModelGraphics(model);
        }
    }
}
