/*
 * Arranges a drawing's first five views on its current sheet. It first measures every view and
 * picks a sheet scale that fits the largest unscaled view with room to spare. It then raises the
 * scale in small steps while the views cover too little of the sheet. Next it measures the first
 * five views again and computes a center for each, chosen by how many views there are, with view 1
 * at the lower left. All positions are applied together, followed by a rebuild.
 */
namespace BatchDrawingTool
{
    using System.Collections.Generic;
    using System.Runtime.CompilerServices;
    using System.Windows.Forms;
    using SolidWorks.Interop.sldworks;
    using View = SolidWorks.Interop.sldworks.View;
    using ViewBounds = SheetUtilities.ViewBounds;

    internal partial class BatchDrawingForm : Form
    {
        // Methods
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void LayOutViews(ModelDoc2 model, DrawingDoc drawing)
        {
            List<View> views = activeDocument.GetDrawingViews(drawing);
            double maxWidth = 0.0;
            double maxHeight = 0.0;
            double totalArea = 0.0;

            foreach (View view in views)
            {
                // Bounds are read after both view calls, so the sizes reflect those changes.
                // Dividing by the view's own scale gives a size that does not depend on scale,
                // while totalArea keeps the area on the sheet for the 30% test below.
                ApplyViewSetting(view, true);
                ApplyViewMode(view, 1);
                ViewBounds bounds = new ViewBounds(drawing, view, false);
                maxWidth = MaxOf(maxWidth, bounds.Width / GetViewScale(view));
                maxHeight = MaxOf(maxHeight, bounds.Height / GetViewScale(view));
                totalArea += bounds.Width * bounds.Height;
            }

            // The target is the largest scale at which the biggest width and height both fit, cut
            // to 80% and rounded to four places. Example: usable area 0.40 by 0.25 with maxima
            // 0.50 by 0.20 gives 0.8 and 1.25, so 0.8 × 0.8 = 0.64.
            double fitX = UsableWidth() / maxWidth;
            double fitY = UsableHeight() / maxHeight;
            double targetScale = MinOf(fitX, fitY);
            targetScale *= 0.8;
            targetScale = RoundTo(targetScale, 4);

            Sheet sheet = (Sheet)GetCurrentSheet(drawing);
            double currentScale = ViewBounds.ScaleNumerator / ViewBounds.ScaleDenominator;
            // The sheet is only scaled down here. currentScale keeps its old value, so after a
            // scale-down the loop's first step passes the target and the loop ends.
            if (currentScale > targetScale)
            {
                SetSheetScale(sheet, targetScale, 1.0, true, false);
            }

            // The scale grows by a fifth of its starting value while the views cover under 30% of
            // the sheet. The loop stops before reaching the target, when SetSheetScale fails, or
            // at the sixth change, which is not rebuilt inside the loop. Example: start 0.5,
            // target 0.8: 0.6 and 0.7 are applied, then 0.8 stops the loop.
            double scaleStep = currentScale / 5.0;
            int attempts = 0;
            while (totalArea < SheetArea() * 0.3)
            {
                currentScale += scaleStep;
                if (currentScale >= targetScale) break;
                bool scaled = SetSheetScale(sheet, currentScale, 1.0, true, false);
                if (!scaled) break;
                attempts++;
                if (attempts > 5) break;
                // The rebuild comes before TotalArea so the next test uses areas at the new scale.
                RebuildModel(model);
                totalArea = ViewBounds.TotalArea(views);
            }

            double stackGap = 0.01;
            int viewCount = CountViews(views);

            // Bounds are measured again after rescaling. Views past the fifth keep their place,
            // and each branch reads only the bounds its view count fills.
            View view1 = null;
            ViewBounds b1 = null;
            if (viewCount > 0) { view1 = views[0]; b1 = new ViewBounds(drawing, view1, false); }
            View view2 = null;
            ViewBounds b2 = null;
            if (viewCount > 1) { view2 = views[1]; b2 = new ViewBounds(drawing, view2, false); }
            View view3 = null;
            ViewBounds b3 = null;
            if (viewCount > 2) { view3 = views[2]; b3 = new ViewBounds(drawing, view3, false); }
            View view4 = null;
            ViewBounds b4 = null;
            if (viewCount > 3) { view4 = views[3]; b4 = new ViewBounds(drawing, view4, false); }
            View view5 = null;
            ViewBounds b5 = null;
            if (viewCount > 4) { view5 = views[4]; b5 = new ViewBounds(drawing, view5, false); }

            double marginX = ViewBounds.LeftMargin;
            double marginY = ViewBounds.EdgeMargin;
            // All coordinates below are view centers; the usable area starts at marginX across and
            // at BottomOffset() up.
            double centerX = UsableWidth() * 0.5 + marginX;
            double centerY = UsableHeight() * 0.5 + BottomOffset();

            double x1 = 0.0, x2 = 0.0, x3 = 0.0, x4 = 0.0, x5 = 0.0;
            double y1 = 0.0, y2 = 0.0, y3 = 0.0, y4 = 0.0, y5 = 0.0;

            if (viewCount == 1)
            {
                x1 = centerX;
                y1 = centerY;
            }
            else if (viewCount == 2)
            {
                // Views go side by side when more width than height is left over, with the spare
                // split into three equal gaps. Example: usable width 0.40 with widths 0.10 and
                // 0.15 leaves 0.15 and a gap of 0.05, so the centers are marginX+0.10 and
                // marginX+0.275.
                double spareX = UsableWidth() - b1.Width - b2.Width;
                double spareY = UsableHeight() - b1.Height - b2.Height;
                if (spareX > spareY)
                {
                    y1 = y2 = centerY;
                    double gapX = spareX / 3.0;
                    x1 = marginX + gapX + HalfWidth(b1);
                    x2 = x1 + HalfWidth(b1) + gapX + HalfWidth(b2);
                }
                else
                {
                    x1 = x2 = centerX * 0.9;
                    double gapY = spareY / 3.0;
                    y1 = BottomOffset() + gapY + HalfHeight(b1);
                    y2 = y1 + HalfHeight(b1) + gapY + HalfHeight(b2);
                }
            }
            else if (viewCount == 3)
            {
                // View 2 goes above view 1 and view 3 to its right, and the spare space in each
                // direction is split in thirds.
                double spareX = UsableWidth() - b1.Width - b3.Width;
                double spareY = UsableHeight() - b1.Height - b2.Height;
                double gapX = spareX / 3.0;
                double gapY = spareY / 3.0;
                x1 = x2 = marginX + gapX + HalfWidth(b1);
                x3 = x1 + HalfWidth(b1) + gapX + HalfWidth(b3);
                y1 = y3 = BottomOffset() + gapY + HalfHeight(b1);
                y2 = y1 + HalfHeight(b1) + gapY + HalfHeight(b2);
                // If view 3 runs past RightLimit() plus the margin while its bottom is below
                // LowerLimit(), the bottom row is lifted to marginY above that limit and view 2
                // rises by 40% of it.
                if (x3 + HalfWidth(b3) > RightLimit() + marginX && y3 - HalfHeight(b3) < LowerLimit())
                {
                    y1 = y3 = LowerLimit() + marginY + HalfHeight(b1);
                    y2 += LowerLimit() * 0.4;
                }
            }
            else if (viewCount == 4)
            {
                double spareX = UsableWidth() - b1.Width - b3.Width;
                double spareY = UsableHeight() - b1.Height - b2.Height;
                double spareXWide = UsableWidth() - b1.Width - MaxOf(b3.Width, b4.Width);
                double spareYTall = UsableHeight() - b1.Height - MaxOf(b2.Height, b4.Height);

                // If the right column has under 0.01 to spare but there is height for view 4, view
                // 4 goes above view 2 in the left column. spareYTall then drops by the smaller of
                // the two heights, since both now stack.
                if (spareXWide < 0.01 && spareY > b4.Height + marginX)
                {
                    spareYTall -= MinOf(b2.Height, b4.Height);
                    x1 = x2 = marginX + spareX * 0.3 + HalfWidth(b2);
                    x4 = marginX + spareX * 0.3 + HalfWidth(b4);
                    x3 = x1 + HalfWidth(b1) + spareX * 0.3 + HalfWidth(b3);
                    y1 = y3 = BottomOffset() + spareYTall * 0.3 + HalfHeight(b1);
                    y2 = y1 + spareYTall * 0.3 + HalfHeight(b1) + HalfHeight(b2);
                    y4 = y2 + spareYTall * 0.2 + HalfHeight(b2) + HalfHeight(b4);
                }
                else
                {
                    // Otherwise the views form a two-by-two grid, with each shared column or row
                    // sized by the larger of its two views.
                    double gapX = spareXWide / 3.0;
                    double gapY = spareYTall / 3.0;
                    x1 = x2 = marginX + gapX * 0.8 + HalfWidth(b1);
                    x3 = x4 = x1 + HalfWidth(b1) + gapX + MaxOf(HalfWidth(b3), HalfWidth(b4));
                    y1 = y3 = BottomOffset() + gapY + HalfHeight(b1);
                    y2 = y4 = y1 + HalfHeight(b1) + gapY + MaxOf(HalfHeight(b2), HalfHeight(b4));
                }

                if (x3 + HalfWidth(b3) > RightLimit() + marginX && y3 - HalfHeight(b3) < LowerLimit())
                {
                    y1 = y3 = LowerLimit() + marginY + HalfHeight(b1);
                    y2 += LowerLimit() * 0.3;
                    y4 += LowerLimit() * 0.3;
                }

                // This tests view 4's left and bottom edges against view 3's right and top edges.
                // If view 4 can move right by the overlap and still fit the sheet, views 3 and 4
                // part by 0.6 of it each and view 1 shifts by 0.3. Otherwise view 4 rises by the
                // vertical overlap.
                if (x4 - HalfWidth(b4) < x3 + HalfWidth(b3) && y4 - HalfHeight(b4) < y3 + HalfHeight(b3))
                {
                    double overlapX = x3 + HalfWidth(b3) - (x4 - HalfWidth(b4));
                    double overlapY = y3 + HalfHeight(b3) - (y4 - HalfHeight(b4));
                    if (x4 + overlapX + HalfWidth(b4) < ViewBounds.SheetWidth)
                    {
                        x4 += overlapX * 0.6;
                        x3 -= overlapX * 0.6;
                        x1 -= overlapX * 0.3;
                    }
                    else
                    {
                        y4 += overlapY;
                    }
                }
            }
            else if (viewCount >= 5)
            {
                double spareXPair = UsableWidth() - b1.Width - b3.Width;
                double spareYPair = UsableHeight() - b1.Height - b2.Height;
                double spareX = UsableWidth() - b1.Width;
                double spareY = UsableHeight() - b1.Height;

                bool stacked;
                // When more width is spare, stacked means views 4 and 5 fit side by side within
                // 95% of the width beside view 1. When more height is spare, it means they do not
                // fit one above the other.
                if (spareXPair > spareYPair)
                {
                    stacked = b4.Width + b5.Width < spareX * 0.95;
                }
                else
                {
                    stacked = !(b4.Height + b5.Height < spareY);
                }

                if (stacked)
                {
                    // View 4 is pinned near the top, sharing its left edge with view 3, and view 5
                    // sits right of both, halfway between them in height. Negative gaps are
                    // clamped to zero so that a crowded sheet does not push centers back past the
                    // margin.
                    double gapX = spareX - MaxOf(b3.Width, b4.Width) - b5.Width;
                    double gapY = spareY - MaxOf(b2.Height, b4.Height);
                    if (gapX < 0.0) gapX = 0.0;
                    if (gapY < 0.0) gapY = 0.0;
                    x1 = x2 = marginX + gapX * 0.2 + HalfWidth(b1);
                    x3 = x1 + HalfWidth(b1) + gapX * 0.2 + HalfWidth(b3);
                    x4 = x1 + HalfWidth(b1) + gapX * 0.2 + HalfWidth(b4);
                    x5 = MaxOf(x3 + HalfWidth(b3), x4 + HalfWidth(b4)) + gapX * 0.2 + HalfWidth(b5);
                    y1 = y3 = BottomOffset() + gapY * 0.3 + HalfHeight(b1);
                    y2 = y1 + HalfHeight(b1) + HalfHeight(b2) + gapY * 0.3;
                    y4 = ViewBounds.SheetHeight - marginX - HalfHeight(b4) - gapY * 0.2;
                    y5 = (y3 + y4) / 2.0;
                }
                else
                {
                    bool besideFirst = false;
                    // View 4 must be narrow next to view 3 and tall next to view 2, and view 5
                    // must be narrow next to view 1. Then view 5 joins the left column above view
                    // 2, with stackGap counted in the height budget.
                    if (b4.Width < b3.Width * 1.3 && b4.Height > b2.Height * 1.5 && b5.Width < b1.Width * 1.3)
                    {
                        besideFirst = true;
                    }

                    double gapX = spareX - MaxOf(b3.Width, b4.Width);
                    double gapY = spareY - MaxOf(b2.Height, b4.Height) - b5.Height;
                    if (besideFirst)
                    {
                        gapY = spareY - MaxOf(b2.Height + stackGap + b5.Height, b4.Height);
                    }
                    if (gapX < 0.0) gapX = 0.0;
                    if (gapY < 0.0) gapY = 0.0;

                    x1 = x2 = marginX + gapX * 0.3 + HalfWidth(b1);
                    x3 = x1 + HalfWidth(b1) + gapX * 0.2 + HalfWidth(b3);
                    x4 = x1 + HalfWidth(b1) + gapX * 0.2 + HalfWidth(b4);
                    // Otherwise view 5 is centered across the top edge.
                    x5 = centerX;
                    if (besideFirst)
                    {
                        x5 = marginX + gapX * 0.3 + HalfWidth(b5);
                    }
                    y1 = y3 = BottomOffset() + gapY * 0.3 + HalfHeight(b1);
                    y2 = y1 + HalfHeight(b1) + HalfHeight(b2) + gapY * 0.2;
                    y4 = y1 + HalfHeight(b1) + HalfHeight(b4) + gapY * 0.2;
                    y5 = ViewBounds.SheetHeight - marginY - HalfHeight(b5) - gapY * 0.2;
                }

                if (x4 - HalfWidth(b4) < x3 + HalfWidth(b3) && y4 - HalfHeight(b4) < y3 + HalfHeight(b3))
                {
                    double overlapX = x3 + HalfWidth(b3) - (x4 - HalfWidth(b4));
                    double overlapY = y3 + HalfHeight(b3) - (y4 - HalfHeight(b4));
                    // This check includes view 5's width, because view 5 moves right with view 4
                    // by the full overlap.
                    if (x4 + overlapX + HalfWidth(b4) + b5.Width < ViewBounds.SheetWidth)
                    {
                        x4 += overlapX;
                        x5 += overlapX;
                    }
                    else
                    {
                        y4 += overlapY;
                    }
                }
            }

            // Moves are applied only after every center is known, and the final rebuild also
            // covers a scale change the loop left unrebuilt.
            if (view1 != null) SetViewPosition(view1, new double[] { x1, y1 });
            if (view2 != null) SetViewPosition(view2, new double[] { x2, y2 });
            if (view3 != null) SetViewPosition(view3, new double[] { x3, y3 });
            if (view4 != null) SetViewPosition(view4, new double[] { x4, y4 });
            if (view5 != null) SetViewPosition(view5, new double[] { x5, y5 });

            RebuildModel(model);
        }
    }
}
