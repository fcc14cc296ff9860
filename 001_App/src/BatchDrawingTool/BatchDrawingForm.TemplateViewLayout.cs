/*
 * Arranges up to five views of a drawing on its current sheet. A scale ceiling is derived from the
 * views' sizes at scale 1 and the usable sheet size. The sheet scale is then cut down to that
 * ceiling, or raised toward it in steps while the views cover less than 30% of the sheet, with a
 * rebuild after each step. Bounds are measured again, the view count picks a family of placements,
 * and spare widths and heights pick the arrangement within that family. Sheet geometry comes from
 * helper methods and static ViewBounds values, and the model is rebuilt once more after the
 * computed centers are applied.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using SolidWorks.Interop.sldworks;
using ViewBounds = SheetUtilities.ViewBounds;

namespace BatchDrawingTool
{
    internal partial class BatchDrawingForm : System.Windows.Forms.Form
    {
        /// <summary>
        /// Works in two phases: first the sheet scale, then a center point for each view. The model
        /// is used only for rebuilds; the drawing supplies views, bounds and the current sheet.
        /// Each view's role follows its list index. With three or more views, view0 anchors the
        /// top-left, view1 sits in the same column under it and view2 sits in the same row to its
        /// right. View3 and view4 move between arrangements.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void LayoutViews(ModelDoc2 model, DrawingDoc drawing)
        {
            // Views keep the order this call returns. Only the first five are positioned, and each
            // one's index decides its role.
            List<View> views = activeDocument.EOcJRnmHKpK(drawing);
            double maxWidthRatio = 0d;
            double maxHeightRatio = 0d;
            double occupiedArea = 0d;
            foreach (View view in views)
            {
                // Each view is switched to the sheet scale before it is measured, so later
                // sheet-scale changes resize all of them together.
                SetUseSheetScale(view, true);
                SetViewDisplayMode(view, 1);
                ViewBounds bounds = new ViewBounds(drawing, view, false);
                // Dividing the measured size by the view's own scale gives its size at scale 1, so
                // the two maxima are the largest unscaled width and height. The occupied area, by
                // contrast, adds up the sizes as measured now.
                maxWidthRatio = MaxOf(maxWidthRatio, bounds.Width / GetViewScale(view));
                maxHeightRatio = MaxOf(maxHeightRatio, bounds.Height / GetViewScale(view));
                occupiedArea += bounds.Width * bounds.Height;
            }

            // Each quotient is the scale at which the largest unscaled view would exactly span the
            // usable width or height. The larger of the two is taken, cut to 80% and passed to
            // RoundTo with 4. Example: usable width 0.4 over a widest ratio of 0.2 gives 2, and
            // usable height 0.25 over a tallest ratio of 0.25 gives 1. The ceiling is then 2 × 0.8
            // = 1.6.
            double widthScale = UsableWidth() / maxWidthRatio;
            double heightScale = UsableHeight() / maxHeightRatio;
            double scale = MaxOf(widthScale, heightScale);
            scale *= 0.8;
            scale = RoundTo(scale, 4);

            Sheet sheet = (Sheet)GetCurrentSheet(drawing);
            // currentScale is the ratio of ViewBounds.ScaleNumerator to ScaleDenominator, read
            // before any change. It is not updated when the sheet is cut down below, so the growth
            // loop starts from this value.
            double currentScale = ViewBounds.ScaleNumerator / ViewBounds.ScaleDenominator;
            // A scale above the ceiling is cut down to it; a smaller one is left for the loop to
            // grow.
            if (currentScale > scale)
            {
                SetSheetScale(sheet, scale, 1d, true, false);
            }

            // Each pass raises the scale by one fifth of its starting value, for as long as the
            // views cover less than 30% of the sheet area. The loop stops when the next value
            // would reach the ceiling, when SetSheetScale returns false, or after the sixth step.
            // Example: start 0.5, step 0.1, ceiling 1.0 tries 0.6, 0.7, 0.8 and 0.9, then stops at
            // 1.0 unless coverage got there first. If the sheet was just cut to the ceiling, the
            // first step already passes it and the loop exits at once.
            double scaleStep = currentScale / 5d;
            int attempts = 0;
            while (occupiedArea < SheetArea() * 0.3)
            {
                currentScale += scaleStep;
                if (currentScale >= scale)
                {
                    break;
                }
                bool fits = SetSheetScale(sheet, currentScale, 1d, true, false);
                if (!fits)
                {
                    break;
                }
                // The rebuild comes before TotalArea, so the coverage test sees the views at the
                // scale just applied.
                RebuildDocument(model);
                occupiedArea = ViewBounds.TotalArea(views);
                attempts++;
                // After the sixth step, the same scale is set again, the model is rebuilt and the
                // area is measured once more before leaving.
                if (attempts > 5)
                {
                    SetSheetScale(sheet, currentScale, 1d, true, false);
                    RebuildDocument(model);
                    occupiedArea = ViewBounds.TotalArea(views);
                    break;
                }
            }

            // Bounds are measured again here, after every scale change, so placement uses the
            // final sizes. Bounds stay null for missing views, and each branch below reads only
            // the bounds its view count guarantees.
            int viewCount = CountViews(views);
            View view0 = null;
            ViewBounds bounds0 = null;
            if (viewCount > 0)
            {
                view0 = views[0];
                bounds0 = new ViewBounds(drawing, view0, false);
            }
            View view1 = null;
            ViewBounds bounds1 = null;
            if (viewCount > 1)
            {
                view1 = views[1];
                bounds1 = new ViewBounds(drawing, view1, false);
            }
            View view2 = null;
            ViewBounds bounds2 = null;
            if (viewCount > 2)
            {
                view2 = views[2];
                bounds2 = new ViewBounds(drawing, view2, false);
            }
            View view3 = null;
            ViewBounds bounds3 = null;
            if (viewCount > 3)
            {
                view3 = views[3];
                bounds3 = new ViewBounds(drawing, view3, false);
            }
            View view4 = null;
            ViewBounds bounds4 = null;
            if (viewCount > 4)
            {
                view4 = views[4];
                bounds4 = new ViewBounds(drawing, view4, false);
            }

            // The points computed below are view centers, which is why each position adds half a
            // width or height to an edge or a gap. The center of the usable area is measured from
            // the left margin and from BottomOffset().
            double left = ViewBounds.LeftMargin;
            double centerX = UsableWidth() * 0.5 + left;
            double centerY = UsableHeight() * 0.5 + BottomOffset();
            double x0 = 0d, x1 = 0d, x2 = 0d, x3 = 0d, x4 = 0d;
            double y0 = 0d, y1 = 0d, y2 = 0d, y3 = 0d, y4 = 0d;

            // A single view is centered in the usable area.
            if (viewCount == 1)
            {
                x0 = centerX;
                y0 = centerY;
            }
            else if (viewCount == 2)
            {
                // Two views go side by side or stacked, whichever direction leaves more spare
                // length. That spare is split into three equal gaps: before, between and after.
                // Example: a usable width of 0.4 with views 0.1 and 0.15 wide leaves 0.15, so each
                // gap is 0.05. Then x0 = left + 0.1 and x1 = left + 0.275, leaving 0.05 to the
                // right of view1.
                double freeWidth = UsableWidth() - bounds0.Width - bounds1.Width;
                double freeHeight = UsableHeight() - bounds0.Height - bounds1.Height;
                if (freeWidth > freeHeight)
                {
                    y0 = y1 = centerY;
                    double gapX = freeWidth / 3d;
                    x0 = left + gapX + HalfWidth(bounds0);
                    x1 = x0 + HalfWidth(bounds0) + gapX + HalfWidth(bounds1);
                }
                else
                {
                    // When stacked, both views share an x at 90% of the center x, and view1 gets
                    // the higher y.
                    x0 = x1 = centerX * 0.9;
                    double gapY = freeHeight / 3d;
                    y0 = BottomOffset() + gapY + HalfHeight(bounds0);
                    y1 = y0 + HalfHeight(bounds0) + gapY + HalfHeight(bounds1);
                }
            }
            else if (viewCount == 3)
            {
                // Three views form an L. The area starts as the sheet inside EdgeMargin. When the
                // usable width is under 105% of view0's width, the bottom rises to LowerLimit().
                // When the usable height is under 105% of view0's height, the right side moves to
                // RightLimit().
                double right = ViewBounds.SheetWidth - ViewBounds.EdgeMargin;
                double bottom = ViewBounds.EdgeMargin;
                double top = ViewBounds.SheetHeight - ViewBounds.EdgeMargin;
                if (UsableWidth() < bounds0.Width * 1.05)
                {
                    bottom = LowerLimit();
                }
                if (UsableHeight() < bounds0.Height * 1.05)
                {
                    right = RightLimit();
                }
                // The width spare counts view0 and view2 and the height spare counts view0 and
                // view1; each is split into three gaps.
                double freeWidth = right - left - bounds0.Width - bounds2.Width;
                double freeHeight = top - bottom - bounds0.Height - bounds1.Height;
                double gapX = freeWidth / 3d;
                double gapY = freeHeight / 3d;
                x0 = x1 = left + gapX + HalfWidth(bounds0);
                x2 = x0 + HalfWidth(bounds0) + gapX + HalfWidth(bounds2);
                y1 = bottom + gapY + HalfHeight(bounds1);
                y0 = y2 = y1 + HalfHeight(bounds1) + HalfHeight(bounds0) + gapY;
                // If view1 would cross both RightLimit() on the right and LowerLimit() at the
                // bottom, the column holding view0 and view1 is re-centered in the usable width.
                // x2 keeps its earlier value.
                if (x1 + HalfWidth(bounds1) > RightLimit()
                    && y1 - HalfHeight(bounds1) < LowerLimit())
                {
                    x0 = x1 = ViewBounds.LeftMargin + UsableWidth() * 0.5;
                }
            }
            else if (viewCount == 4)
            {
                // For four views, a non-zero TableHeight starts in corner-free mode with the
                // bottom raised by BottomReserve. That mode is dropped, with right set to
                // RightLimit() and bottom to EdgeMargin, when the usable height is less than the
                // taller of view0 and view3. It is also dropped, with the bottom moved to
                // LowerLimit(), when the usable width is under the wider of the two or the usable
                // height exceeds 1.2 times their combined heights.
                bool keepCornerFree = ViewBounds.TableHeight > 0d;
                double top = ViewBounds.SheetHeight - ViewBounds.EdgeMargin;
                double right = ViewBounds.SheetWidth - ViewBounds.EdgeMargin;
                double bottom = ViewBounds.BottomReserve + ViewBounds.EdgeMargin;
                if (keepCornerFree)
                {
                    if (UsableHeight() < MaxOf(bounds0.Height, bounds3.Height))
                    {
                        keepCornerFree = false;
                        right = RightLimit();
                        bottom = ViewBounds.EdgeMargin;
                    }
                    else if (UsableWidth() < MaxOf(bounds0.Width, bounds3.Width)
                        || UsableHeight() > bounds0.Height * 1.2 + bounds3.Height * 1.2)
                    {
                        keepCornerFree = false;
                        bottom = LowerLimit();
                    }
                }
                double areaWidth = right - left;
                double areaHeight = top - bottom;

                if (keepCornerFree)
                {
                    // The factor, stepping down from 2 toward 0.1, scales view sizes only in the
                    // fit tests; the gaps use actual sizes. At the first factor whose test passes,
                    // view3 goes in one of two places. It becomes a fourth column right of view2,
                    // placed half the spare usable height down from the top, or it goes under
                    // view1 in the left column. The right-column test is tried first at each
                    // factor. If no factor passes, every coordinate stays zero.
                    for (double factor = 2d; factor >= 0.1; factor -= 0.1)
                    {
                        double spareTop = UsableHeight() - bounds3.Height * factor;
                        double spareRight = UsableWidth() - bounds3.Width * factor;
                        double spareWidth = areaWidth - bounds0.Width * factor - bounds2.Width * factor - bounds3.Width * factor;
                        double spareHeight = areaHeight - bounds0.Height * factor - bounds1.Height * factor - bounds3.Height * factor;
                        if (spareTop > 0d && spareWidth > 0d)
                        {
                            double gapX = (areaWidth - bounds0.Width - bounds2.Width - bounds3.Width) / 4d;
                            double gapY = (areaHeight - bounds0.Height - bounds1.Height) / 3d;
                            double gapTop = (UsableHeight() - bounds3.Height) / 2d;
                            x0 = x1 = left + gapX + HalfWidth(bounds0);
                            x2 = x0 + HalfWidth(bounds0) + gapX + HalfWidth(bounds2);
                            x3 = x2 + HalfWidth(bounds2) + gapX + HalfWidth(bounds3);
                            y0 = y2 = top - gapY - HalfHeight(bounds0);
                            y1 = y0 - HalfHeight(bounds0) - gapY - HalfHeight(bounds1);
                            y3 = top - gapTop - HalfHeight(bounds3);
                            break;
                        }
                        if (spareRight > 0d && spareHeight > 0d)
                        {
                            double gapX = (areaWidth - bounds0.Width - bounds2.Width) / 3d;
                            double gapY = (areaHeight - bounds0.Height - bounds1.Height - bounds3.Height) / 4d;
                            x0 = x1 = left + gapX + HalfWidth(bounds0);
                            x2 = x0 + HalfWidth(bounds0) + gapX + HalfWidth(bounds2);
                            x3 = left + gapX + HalfWidth(bounds3);
                            y0 = y2 = top - gapY - HalfHeight(bounds0);
                            y1 = y0 - HalfHeight(bounds0) - gapY - HalfHeight(bounds1);
                            y3 = y1 - HalfHeight(bounds1) - gapY - HalfHeight(bounds3);
                            break;
                        }
                    }
                }
                else
                {
                    // Without the free corner, three candidates get a spare width and height each.
                    // Index 0 makes a 2×2 grid with view3 beside view1. Index 1 makes view3 a
                    // fourth column in the top row. Index 2 makes view3 a third row in the left
                    // column.
                    double freeWidth = areaWidth - bounds0.Width - bounds2.Width;
                    double freeHeight = areaHeight - bounds0.Height - bounds1.Height;
                    double sideWidth = areaWidth - bounds0.Width - MaxOf(bounds2.Width, bounds3.Width);
                    double sideHeight = areaHeight - bounds0.Height - MaxOf(bounds1.Height, bounds3.Height);
                    double[] widths = new double[3];
                    widths[0] = sideWidth;
                    widths[1] = freeWidth - bounds3.Width;
                    widths[2] = MaxOf(areaWidth - bounds3.Width, freeWidth);
                    double[] heights = new double[3];
                    heights[0] = sideHeight;
                    heights[1] = MaxOf(freeHeight, areaHeight - bounds3.Height);
                    heights[2] = freeHeight - bounds3.Height;

                    int layout = -1;
                    // The threshold starts at 90% and drops by 0.05 to about -1. The first
                    // candidate, in index order, whose spare width and height both exceed that
                    // share of the area wins. Example: for an area of 0.4 by 0.25, a candidate at
                    // 0.9 needs more than 0.36 spare width and 0.225 spare height. Negative
                    // thresholds let an overfull candidate win. If none qualifies, layout stays -1
                    // and the coordinates stay zero.
                    for (double limit = 0.9; layout < 0 && limit >= -1d; limit -= 0.05)
                    {
                        for (int i = 0; i < 3; i++)
                        {
                            if (widths[i] > areaWidth * limit && heights[i] > areaHeight * limit)
                            {
                                layout = i;
                                break;
                            }
                        }
                    }

                    // view3's left edge lines up with view2's and its top edge with view1's,
                    // giving a 2×2 grid with three gaps each way.
                    if (layout == 0)
                    {
                        double gapX = widths[0] / 3d;
                        double gapY = heights[0] / 3d;
                        x0 = x1 = left + gapX + HalfWidth(bounds0);
                        x2 = x0 + HalfWidth(bounds0) + gapX + HalfWidth(bounds2);
                        x3 = x0 + HalfWidth(bounds0) + gapX + HalfWidth(bounds3);
                        y0 = y2 = top - gapY - HalfHeight(bounds0);
                        y1 = y0 - HalfHeight(bounds0) - gapY - HalfHeight(bounds1);
                        y3 = y0 - HalfHeight(bounds0) - gapY - HalfHeight(bounds3);
                    }
                    else if (layout == 1)
                    {
                        double gapX = widths[1] / 4d;
                        double gapY = heights[1] / 3d;
                        x0 = x1 = left + gapX + HalfWidth(bounds0);
                        x2 = x0 + HalfWidth(bounds0) + gapX + HalfWidth(bounds2);
                        x3 = x2 + HalfWidth(bounds2) + gapX + HalfWidth(bounds3);
                        y0 = y2 = top - gapY - HalfHeight(bounds0);
                        y1 = y0 - HalfHeight(bounds0) - gapY - HalfHeight(bounds1);
                        y3 = top - gapY - HalfHeight(bounds3);
                    }
                    else if (layout == 2)
                    {
                        double gapX = widths[2] / 3d;
                        double gapY = heights[2] / 4d;
                        x0 = x1 = left + gapX + HalfWidth(bounds0);
                        x2 = x0 + HalfWidth(bounds0) + gapX + HalfWidth(bounds2);
                        x3 = left + gapX + HalfWidth(bounds3);
                        y0 = y2 = top - gapY - HalfHeight(bounds0);
                        y1 = y0 - HalfHeight(bounds0) - gapY - HalfHeight(bounds1);
                        y3 = y1 - HalfHeight(bounds1) - gapY - HalfHeight(bounds3);
                    }
                }
            }
            else if (viewCount >= 5)
            {
                // For five or more views, the area runs from LowerLimit() up to the top edge
                // margin and across the sheet inside EdgeMargin. Nine candidates each get a spare
                // width and height from the views that share a row or column, and the switch below
                // holds the matching placements.
                double right = ViewBounds.SheetWidth - ViewBounds.EdgeMargin;
                double bottom = LowerLimit();
                double top = ViewBounds.SheetHeight - ViewBounds.EdgeMargin;
                double areaWidth = right - left;
                double areaHeight = top - bottom;
                double freeWidth = areaWidth - bounds0.Width - bounds2.Width;
                double freeHeight = areaHeight - bounds0.Height - bounds1.Height;

                double[] widths = new double[9];
                widths[0] = areaWidth - bounds0.Width - MaxOf(bounds2.Width, bounds3.Width) - bounds4.Width;
                widths[1] = freeWidth - bounds3.Width - bounds4.Width;
                widths[2] = MaxOf(areaWidth - bounds4.Width, areaWidth - bounds0.Width - MaxOf(bounds2.Width, bounds3.Width));
                widths[3] = areaWidth - MaxOf(bounds0.Width, bounds4.Width) - MaxOf(bounds2.Width, bounds3.Width);
                widths[4] = MaxOf(freeWidth - bounds4.Width, areaWidth - bounds1.Width - bounds3.Width);
                widths[5] = MaxOf(freeWidth, areaWidth - MaxOf(bounds3.Width, bounds4.Width));
                widths[6] = MaxOf(freeWidth, areaWidth - bounds3.Width - bounds4.Width);
                widths[7] = freeWidth - bounds4.Width;
                widths[8] = areaWidth - bounds0.Width - MaxOf(MaxOf(bounds2.Width, bounds3.Width), bounds4.Width);

                double[] heights = new double[9];
                heights[0] = MaxOf(areaHeight - bounds0.Height - MaxOf(bounds1.Height, bounds3.Height), areaHeight - bounds4.Height);
                heights[1] = MaxOf(freeHeight, areaHeight - MaxOf(bounds3.Height, bounds4.Height));
                heights[2] = areaHeight - bounds0.Height - MaxOf(bounds1.Height, bounds3.Height) - bounds4.Height;
                heights[3] = MaxOf(freeHeight - bounds4.Height, areaHeight - bounds2.Height - bounds3.Height);
                heights[4] = areaHeight - MaxOf(bounds0.Height, bounds4.Height) - MaxOf(bounds1.Height, bounds3.Height);
                heights[5] = freeHeight - bounds3.Height - bounds4.Height;
                heights[6] = freeHeight - MaxOf(bounds3.Height, bounds4.Height);
                heights[7] = freeHeight - bounds3.Height;
                heights[8] = areaHeight - bounds0.Height - MaxOf(bounds1.Height, bounds3.Height * 1.05 + bounds4.Height * 1.05);

                // This is the same threshold search as with four views, but it starts at 70%.
                int layout = -1;
                for (double limit = 0.7; layout < 0 && limit >= -1d; limit -= 0.05)
                {
                    for (int i = 0; i < widths.Length; i++)
                    {
                        if (widths[i] > areaWidth * limit && heights[i] > areaHeight * limit)
                        {
                            layout = i;
                            break;
                        }
                    }
                }

                // This fallback runs when no candidate passes. Among candidates with no negative
                // spare, the highest sum of fourth powers of the spares, taken in hundredths,
                // wins, which favors one large spare over two middling ones. Example: spares of
                // 0.05 and 0.02 score 5^4 + 2^4 = 641. An exception leaves best at the last value
                // found. If every candidate has a negative spare, best stays -1, no case matches
                // and the coordinates stay zero.
                if (layout < 0)
                {
                    int best = -1;
                    try
                    {
                        double bestScore = 0d;
                        for (int i = 0; i < widths.Length; i++)
                        {
                            if (widths[i] < 0d || heights[i] < 0d)
                            {
                                continue;
                            }
                            double widthScore = widths[i] * 100d;
                            double heightScore = heights[i] * 100d;
                            widthScore = widthScore * widthScore * widthScore * widthScore;
                            heightScore = heightScore * heightScore * heightScore * heightScore;
                            if (widthScore + heightScore > bestScore)
                            {
                                bestScore = widthScore + heightScore;
                                best = i;
                            }
                        }
                    }
                    catch
                    {
                    }
                    layout = best;
                }

                switch (layout)
                {
                    // A 2×2 grid is extended by view4 in the top row. view4 is placed past the
                    // larger of view2's and view3's centers plus the larger of their half-widths.
                    case 0:
                        {
                            double gapX = widths[0] / 4d;
                            double gapY = heights[0] / 3d;
                            x0 = x1 = left + gapX + HalfWidth(bounds0);
                            x2 = x0 + HalfWidth(bounds0) + gapX + HalfWidth(bounds2);
                            x3 = x0 + HalfWidth(bounds0) + gapX + HalfWidth(bounds3);
                            x4 = MaxOf(x2, x3) + MaxOf(HalfWidth(bounds2), HalfWidth(bounds3)) + gapX + HalfWidth(bounds4);
                            y0 = y2 = top - gapY - HalfHeight(bounds0);
                            y1 = y0 - HalfHeight(bounds0) - gapY - HalfHeight(bounds1);
                            y3 = y0 - HalfHeight(bounds0) - gapY - HalfHeight(bounds3);
                            y4 = top - gapY - HalfHeight(bounds4);
                            break;
                        }
                    // view0, view2, view3 and view4 form one top-aligned row with five horizontal
                    // gaps, and view1 sits under view0.
                    case 1:
                        {
                            double gapX = widths[1] / 5d;
                            double gapY = heights[1] / 3d;
                            x0 = x1 = left + gapX + HalfWidth(bounds0);
                            x2 = x0 + HalfWidth(bounds0) + gapX + HalfWidth(bounds2);
                            x3 = x2 + HalfWidth(bounds2) + gapX + HalfWidth(bounds3);
                            x4 = x3 + HalfWidth(bounds3) + gapX + HalfWidth(bounds4);
                            y0 = y2 = top - gapY - HalfHeight(bounds0);
                            y1 = y0 - HalfHeight(bounds0) - gapY - HalfHeight(bounds1);
                            y3 = top - gapY - HalfHeight(bounds3);
                            y4 = top - gapY - HalfHeight(bounds4);
                            break;
                        }
                    // The 2×2 grid gets view4 at the bottom-left, its bottom edge one gap above
                    // the bottom and its left edge aligned with view0's.
                    case 2:
                        {
                            double gapX = widths[2] / 4d;
                            double gapY = heights[2] / 3d;
                            x0 = x1 = left + gapX + HalfWidth(bounds0);
                            x2 = x0 + HalfWidth(bounds0) + gapX + HalfWidth(bounds2);
                            x3 = x0 + HalfWidth(bounds0) + gapX + HalfWidth(bounds3);
                            x4 = left + gapX + HalfWidth(bounds4);
                            y0 = y2 = top - gapY - HalfHeight(bounds0);
                            y1 = y0 - HalfHeight(bounds0) - gapY - HalfHeight(bounds1);
                            y3 = y0 - HalfHeight(bounds0) - gapY - HalfHeight(bounds3);
                            y4 = bottom + gapY + HalfHeight(bounds4);
                            break;
                        }
                    // The positions match case 2, but the width spare is split in three and the
                    // height spare in four.
                    case 3:
                        {
                            double gapX = widths[3] / 3d;
                            double gapY = heights[3] / 4d;
                            x0 = x1 = left + gapX + HalfWidth(bounds0);
                            x2 = x0 + HalfWidth(bounds0) + gapX + HalfWidth(bounds2);
                            x3 = x0 + HalfWidth(bounds0) + gapX + HalfWidth(bounds3);
                            x4 = left + gapX + HalfWidth(bounds4);
                            y0 = y2 = top - gapY - HalfHeight(bounds0);
                            y1 = y0 - HalfHeight(bounds0) - gapY - HalfHeight(bounds1);
                            y3 = y0 - HalfHeight(bounds0) - gapY - HalfHeight(bounds3);
                            y4 = bottom + gapY + HalfHeight(bounds4);
                            break;
                        }
                    // In the 2×2 grid, view4 continues the top row after view2.
                    case 4:
                        {
                            double gapX = widths[4] / 4d;
                            double gapY = heights[4] / 3d;
                            x0 = x1 = left + gapX + HalfWidth(bounds0);
                            x2 = x0 + HalfWidth(bounds0) + gapX + HalfWidth(bounds2);
                            x3 = x0 + HalfWidth(bounds0) + gapX + HalfWidth(bounds3);
                            x4 = x2 + HalfWidth(bounds2) + gapX + HalfWidth(bounds4);
                            y0 = y2 = top - gapY - HalfHeight(bounds0);
                            y1 = y0 - HalfHeight(bounds0) - gapY - HalfHeight(bounds1);
                            y3 = y0 - HalfHeight(bounds0) - gapY - HalfHeight(bounds3);
                            y4 = top - gapY - HalfHeight(bounds4);
                            break;
                        }
                    // view0, view1, view3 and view4 are stacked in the left column with five
                    // vertical gaps, and view2 sits beside view0. view1 is centered under view0,
                    // while view3 and view4 are left-aligned with it.
                    case 5:
                        {
                            double gapX = widths[5] / 3d;
                            double gapY = heights[5] / 5d;
                            x0 = x1 = left + gapX + HalfWidth(bounds0);
                            x2 = x0 + HalfWidth(bounds0) + gapX + HalfWidth(bounds2);
                            x3 = left + gapX + HalfWidth(bounds3);
                            x4 = left + gapX + HalfWidth(bounds4);
                            y0 = y2 = top - gapY - HalfHeight(bounds0);
                            y1 = y0 - HalfHeight(bounds0) - gapY - HalfHeight(bounds1);
                            y3 = y1 - HalfHeight(bounds1) - gapY - HalfHeight(bounds3);
                            y4 = y3 - HalfHeight(bounds3) - gapY - HalfHeight(bounds4);
                            break;
                        }
                    // The gaps here are computed directly rather than taken from the arrays. view3
                    // and view4 form a bottom row under view1 with their own horizontal gap, both
                    // top-aligned one gap below view1.
                    case 6:
                        {
                            double gapTopX = (areaWidth - bounds0.Width - bounds2.Width) / 3d;
                            double gapY = (areaHeight - bounds0.Height - bounds1.Height - MaxOf(bounds3.Height, bounds4.Height)) / 4d;
                            double gapBottomX = (areaWidth - bounds3.Width - bounds4.Width) / 3d;
                            x0 = x1 = left + gapTopX + HalfWidth(bounds0);
                            x2 = x0 + HalfWidth(bounds0) + gapTopX + HalfWidth(bounds2);
                            x3 = left + gapBottomX + HalfWidth(bounds3);
                            x4 = x3 + HalfWidth(bounds3) + gapBottomX + HalfWidth(bounds4);
                            y0 = y2 = top - gapY - HalfHeight(bounds0);
                            y1 = y0 - HalfHeight(bounds0) - gapY - HalfHeight(bounds1);
                            y3 = y1 - HalfHeight(bounds1) - gapY - HalfHeight(bounds3);
                            y4 = y1 - HalfHeight(bounds1) - gapY - HalfHeight(bounds4);
                            break;
                        }
                    // view3 goes under view1 in the left column and view4 continues the top row
                    // after view2, with four gaps each way.
                    case 7:
                        {
                            double gapX = widths[7] / 4d;
                            double gapY = heights[7] / 4d;
                            x0 = x1 = left + gapX + HalfWidth(bounds0);
                            x2 = x0 + HalfWidth(bounds0) + gapX + HalfWidth(bounds2);
                            x3 = left + gapX + HalfWidth(bounds3);
                            x4 = x2 + HalfWidth(bounds2) + gapX + HalfWidth(bounds4);
                            y0 = y2 = top - gapY - HalfHeight(bounds0);
                            y1 = y0 - HalfHeight(bounds0) - gapY - HalfHeight(bounds1);
                            y3 = y1 - HalfHeight(bounds1) - gapY - HalfHeight(bounds3);
                            y4 = top - gapY - HalfHeight(bounds4);
                            break;
                        }
                    // view2, view3 and view4 share a left edge one gap right of view0. view2 sits
                    // in view0's row, view3 in view1's row and view4 under view3.
                    case 8:
                        {
                            double gapX = widths[8] / 3d;
                            double gapY = heights[8] / 4d;
                            x0 = x1 = left + gapX + HalfWidth(bounds0);
                            x2 = x0 + HalfWidth(bounds0) + gapX + HalfWidth(bounds2);
                            x3 = x0 + HalfWidth(bounds0) + gapX + HalfWidth(bounds3);
                            x4 = x0 + HalfWidth(bounds0) + gapX + HalfWidth(bounds4);
                            y0 = y2 = top - gapY - HalfHeight(bounds0);
                            y1 = y0 - HalfHeight(bounds0) - gapY - HalfHeight(bounds1);
                            y3 = y0 - HalfHeight(bounds0) - gapY - HalfHeight(bounds3);
                            y4 = y3 - HalfHeight(bounds3) - gapY - HalfHeight(bounds4);
                            break;
                        }
                }
            }

            // Only views that exist are moved, and the single rebuild afterwards applies all the
            // new positions.
            if (view0 != null)
            {
                SetViewPosition(view0, new double[] { x0, y0 });
            }
            if (view1 != null)
            {
                SetViewPosition(view1, new double[] { x1, y1 });
            }
            if (view2 != null)
            {
                SetViewPosition(view2, new double[] { x2, y2 });
            }
            if (view3 != null)
            {
                SetViewPosition(view3, new double[] { x3, y3 });
            }
            if (view4 != null)
            {
                SetViewPosition(view4, new double[] { x4, y4 });
            }
            RebuildDocument(model);
        }
    }
}
