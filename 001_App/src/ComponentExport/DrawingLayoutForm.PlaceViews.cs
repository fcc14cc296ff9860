/*
 * Scales the current drawing sheet up until its views cover enough of it, then positions up to
 * five views using fixed arrangements chosen by how many views there are. A DrawingSheetScaler
 * built for the sheet supplies the maximum scale, the view list and a layout size for each view.
 * The order is fixed: scale and redraw first, then read each view's layout and offsets, then
 * compute every coordinate, and only then move the views and redraw. The modelSource and
 * filterCriteria fields are cast to a view provider and to export settings; any other type there
 * makes the casts throw.
 */
using DrawingLayout;
using DrawingSheetScaling;
using SolidWorks.Interop.sldworks;
using System.Windows.Forms;
using View = SolidWorks.Interop.sldworks.View;

namespace ComponentExport
{
    internal partial class DrawingLayoutForm : Form
    {
        /// <summary>
        /// Works in three stages: it sets the sheet scale, hands each view and its layout to
        /// AddViewToHost, and picks coordinates for each view from the gaps left between the layout
        /// boxes. Coordinates are kept in locals until the end, so no view moves until every
        /// position is known.
        /// </summary>
        private void PlaceDrawingViews(ModelDoc2 model, DrawingDoc drawing)
        {
            // The sheet is cast from GetCurrentSheet2, and the same sheet object is then scaled,
            // measured and laid out.
            Sheet sheet = (Sheet)GetCurrentSheet2(drawing);
            // The scaler is built without a first argument; later code uses only its Views,
            // Dimensions and GetMaximumScale.
            DrawingSheetScaler scaler = new DrawingSheetScaler(null, sheet);
            // maxScale is the upper limit for every scale that the later steps try.
            double maxScale = scaler.GetMaximumScale(((DataBinder.DrawingViewProvider)modelSource).GetViews(drawing));
            // Starting scale as a ratio. When it is over maxScale, the sheet is clamped first so
            // the area measured below reflects the clamped views, and the local scale variable
            // is lowered to match.
            double scale = DrawingSheetScaler.ScaleDenominator / DrawingSheetScaler.ScaleNumerator;
            // Example: a starting ratio of 2 with maxScale 1.5 sets the sheet to 1.5 here, and the
            // growth loop starts from 1.5.
            if (scale > maxScale)
            {
                DrawingSheetScaler.ApplySheetScale(sheet, maxScale, 1d, true, false, ((ExportInterop.ExportSettings)filterCriteria).ViewFilters);
                scale = maxScale;
            }

            // Grow the scale until the views cover enough of the sheet.
            double viewArea = DrawingSheetScaler.SumViewAreas(scaler.Views, false);
            // The step is one fifth of the starting scale and stays fixed for the whole loop, so
            // each try adds the same amount. Example: start 0.5 gives step 0.1.
            double scaleStep = scale / 5d;
            int attempts = 0;
            // The test runs against the area measured before the loop, so if enough area is
            // already covered, the sheet is never rescaled here.
            while (viewArea < GetUnitValueOne() * ExportInterop.ExportSettings.MinimumAreaRatio)
            {
                scale += scaleStep;
                // This check comes before the sheet is touched, so a scale at or past maxScale is
                // never applied. The step is taken back so that the final ApplySheetScale uses the
                // last value that was under the limit.
                if (scale >= maxScale)
                {
                    scale -= scaleStep;
                    break;
                }
                // A failed SetSheetScale also takes the step back and stops, leaving the last
                // accepted scale in place.
                if (!SetSheetScale(sheet, scale, 1d, true, false))
                {
                    scale -= scaleStep;
                    break;
                }
                // The count rises only after a scale has been set. The sixth success ends the loop
                // with that scale kept, so at most six steps are added. Example: start 0.5 and
                // step 0.1 can reach 1.1, if maxScale allows it.
                attempts++;
                if (attempts > 5)
                {
                    break;
                }
                // The graphics are redrawn before the area is measured again, so the next test
                // sees the new scale.
                RedrawGraphics(model);
                viewArea = DrawingSheetScaler.SumViewAreas(scaler.Views, false);
            }
            // Applies the last scale that succeeded. After a break on maxScale or a failed
            // SetSheetScale, the step that stopped the loop is taken back first.
            DrawingSheetScaler.ApplySheetScale(sheet, scale, 1d, true, false, ((ExportInterop.ExportSettings)filterCriteria).ViewFilters);
            RedrawGraphics(model);

            // GetViewCount selects the branch below. With zero views, every view stays null, no
            // branch runs, and only the final redraw happens.
            int viewCount = GetViewCount(scaler.Views);
            View view0 = null, view1 = null, view2 = null, view3 = null, view4 = null;
            DrawingViewLayout layout0 = null, layout1 = null, layout2 = null, layout3 = null, layout4 = null;
            // Only the first five views are read. Any further views in scaler.Views are neither
            // hosted nor moved here. View i is paired with Dimensions[i], so the two lists must be
            // in the same order.
            if (viewCount >= 1)
            {
                view0 = scaler.Views[0];
                layout0 = scaler.Dimensions[0];
                AddViewToHost(layout0, view0);
            }
            if (viewCount >= 2)
            {
                view1 = scaler.Views[1];
                layout1 = scaler.Dimensions[1];
                AddViewToHost(layout1, view1);
            }
            if (viewCount >= 3)
            {
                view2 = scaler.Views[2];
                layout2 = scaler.Dimensions[2];
                AddViewToHost(layout2, view2);
            }
            if (viewCount >= 4)
            {
                view3 = scaler.Views[3];
                layout3 = scaler.Dimensions[3];
                AddViewToHost(layout3, view3);
            }
            if (viewCount >= 5)
            {
                view4 = scaler.Views[4];
                layout4 = scaler.Dimensions[4];
                AddViewToHost(layout4, view4);
            }

            // TopMargin is used as the left edge in every branch below. centerX and centerY are
            // half of GetUnitValueTwo and GetUnitValueThree, shifted by TopMargin and by
            // GetUnitValueFour.
            double topMargin = DrawingSheetScaler.TopMargin;
            double centerX = GetUnitValueTwo() * 0.5 + topMargin;
            double centerY = GetUnitValueThree() * 0.5 + GetUnitValueFour();
            double x0 = 0d, x1 = 0d, x2 = 0d, x3 = 0d, x4 = 0d;
            double y0 = 0d, y1 = 0d, y2 = 0d, y3 = 0d, y4 = 0d;

            // A single view is put at the centre point and needs no layout sizes.
            if (viewCount == 1)
            {
                x0 = centerX;
                y0 = centerY;
            }
            else if (viewCount == 2)
            {
                // Spare space in each direction is GetUnitValueTwo or GetUnitValueThree less the
                // sizes of both views. Splitting it by 3 gives equal gaps before, between and
                // after the two views.
                double freeWidth = GetUnitValueTwo() - layout0.Width - layout1.Width;
                double freeHeight = GetUnitValueThree() - layout0.Height - layout1.Height;
                // The views are set side by side when more width than height is left over.
                // Example: values 0.4 and 0.3, widths 0.1 and 0.12, heights 0.08 and 0.1 give
                // freeWidth 0.18 against freeHeight 0.12, so they share centerY, with gaps of
                // 0.06.
                if (freeWidth > freeHeight)
                {
                    y0 = y1 = centerY;
                    double gap = freeWidth / 3d;
                    x0 = topMargin + gap + GetHostOffsetX(layout0);
                    x1 = x0 + GetHostOffsetX(layout0) + gap + GetHostOffsetX(layout1);
                }
                else
                {
                    // When stacked, both views share a column at 90% of centerX. y0 is measured up
                    // from GetUnitValueFour, and y1 is placed above it by adding view 0's offset,
                    // the gap and view 1's offset.
                    x0 = x1 = centerX * 0.9;
                    double gap = freeHeight / 3d;
                    y0 = GetUnitValueFour() + gap + GetHostOffsetY(layout0);
                    y1 = y0 + GetHostOffsetY(layout0) + gap + GetHostOffsetY(layout1);
                }
            }
            else if (viewCount == 3)
            {
                // Three views form an L: view 0 at top left, view 1 below it in the same column,
                // and view 2 to its right in the same row.
                double left = DrawingSheetScaler.TopMargin;
                double right = DrawingSheetScaler.SheetWidth - DrawingSheetScaler.LineWidth;
                double bottom = DrawingSheetScaler.LineWidth;
                double top = DrawingSheetScaler.SheetHeight - DrawingSheetScaler.LineWidth;
                // These two tests narrow the area. The bottom is raised to GetUnitValueSix when
                // GetUnitValueFive is under 1.2 times view 0's width. The right edge is pulled in
                // to GetUnitValueEight when GetUnitValueSeven is under 1.1 times view 0's height.
                if (GetUnitValueFive() < layout0.Width * 1.2)
                {
                    bottom = GetUnitValueSix();
                }
                if (GetUnitValueSeven() < layout0.Height * 1.1)
                {
                    right = GetUnitValueEight();
                }
                // Only views 0 and 2 share a row and only views 0 and 1 share a column, so these
                // are the sizes subtracted. Each spare amount is split into three gaps.
                double freeWidth = right - left - layout0.Width - layout2.Width;
                double freeHeight = top - bottom - layout0.Height - layout1.Height;
                double horizontalGap = freeWidth / 3d;
                double verticalGap = freeHeight / 3d;
                // Each coordinate is the edge plus a gap plus the view's own offset. The next view
                // in a row or column then adds the previous view's offset, another gap and its own
                // offset.
                x0 = x1 = left + horizontalGap + GetHostOffsetX(layout0);
                x2 = x0 + GetHostOffsetX(layout0) + horizontalGap + GetHostOffsetX(layout2);
                y1 = bottom + verticalGap + GetHostOffsetY(layout1);
                y0 = y2 = y1 + GetHostOffsetY(layout1) + GetHostOffsetY(layout0) + verticalGap;
                // When view 1's X plus its X offset passes GetUnitValueEight and its Y minus its Y
                // offset falls below GetUnitValueSix, the shared column is moved to TopMargin plus
                // half of GetUnitValueFive. x2 keeps the value computed from the earlier x0.
                if (x1 + GetHostOffsetX(layout1) > GetUnitValueEight() && y1 - GetHostOffsetY(layout1) < GetUnitValueSix())
                {
                    x0 = x1 = DrawingSheetScaler.TopMargin + GetUnitValueFive() * 0.5;
                }
            }
            else if (viewCount == 4)
            {
                // A positive LeftOffset turns on the offset mode, in which view 3 is fitted beside
                // a band described by GetUnitValueFive and GetUnitValueSeven. The bottom starts
                // above FooterHeight.
                bool useOffset = DrawingSheetScaler.LeftOffset > 0d;
                double left = DrawingSheetScaler.TopMargin;
                double top = DrawingSheetScaler.SheetHeight - DrawingSheetScaler.LineWidth;
                double right = DrawingSheetScaler.SheetWidth - DrawingSheetScaler.LineWidth;
                double bottom = DrawingSheetScaler.FooterHeight + DrawingSheetScaler.LineWidth;
                if (useOffset)
                {
                    // Offset mode is turned off in three cases. If GetUnitValueSeven is below the
                    // smaller height of views 0 and 3, the right edge and bottom both change. If
                    // GetUnitValueFive is below the smaller width, or GetUnitValueSeven exceeds
                    // 1.2 times the two heights added, only the bottom is raised to
                    // GetUnitValueSix.
                    if (GetUnitValueSeven() < MinOfDoubles(layout0.Height, layout3.Height))
                    {
                        useOffset = false;
                        right = GetUnitValueEight();
                        bottom = DrawingSheetScaler.LineWidth;
                    }
                    else if (GetUnitValueFive() < MinOfDoubles(layout0.Width, layout3.Width))
                    {
                        useOffset = false;
                        bottom = GetUnitValueSix();
                    }
                    else if (GetUnitValueSeven() > layout0.Height * 1.2 + layout3.Height * 1.2)
                    {
                        useOffset = false;
                        bottom = GetUnitValueSix();
                    }
                }
                // width and height are measured after the edge changes above, so both modes lay
                // out inside the narrowed area.
                double width = right - left;
                double height = top - bottom;

                if (useOffset)
                {
                    // The factor scales the view sizes only in the fit tests, starting at double
                    // size and shrinking by 0.1. The first factor that passes fixes the layout. If
                    // none passes, all four views keep coordinates of 0.
                    for (double factor = 2d; factor >= 0.1; factor -= 0.1)
                    {
                        double besideHeight = GetUnitValueSeven() - layout3.Height * factor;
                        double besideWidth = GetUnitValueFive() - layout3.Width * factor;
                        double rowWidth = width - layout0.Width * factor - layout2.Width * factor - layout3.Width * factor;
                        double columnHeight = height - layout0.Height * factor - layout1.Height * factor - layout3.Height * factor;
                        // The first choice puts view 3 as a third column in the top row. The gaps
                        // use the unscaled sizes: four horizontal gaps and three vertical ones. y3
                        // centres view 3 in a band of height GetUnitValueSeven measured down from
                        // the top.
                        if (besideHeight > 0d && rowWidth > 0d)
                        {
                            double horizontalGap = (width - layout0.Width - layout2.Width - layout3.Width) / 4d;
                            double verticalGap = (height - layout0.Height - layout1.Height) / 3d;
                            double cornerGap = (GetUnitValueSeven() - layout3.Height) / 2d;
                            x0 = x1 = left + horizontalGap + GetHostOffsetX(layout0);
                            x2 = x0 + GetHostOffsetX(layout0) + horizontalGap + GetHostOffsetX(layout2);
                            x3 = x2 + GetHostOffsetX(layout2) + horizontalGap + GetHostOffsetX(layout3);
                            y0 = y2 = top - verticalGap - GetHostOffsetY(layout0);
                            y1 = y0 - GetHostOffsetY(layout0) - verticalGap - GetHostOffsetY(layout1);
                            y3 = top - cornerGap - GetHostOffsetY(layout3);
                            break;
                        }
                        // The second choice puts view 3 under view 1 in the left column, with
                        // three horizontal gaps and four vertical ones. At each factor it is tried
                        // only after the row choice has failed.
                        if (besideWidth > 0d && columnHeight > 0d)
                        {
                            double horizontalGap = (width - layout0.Width - layout2.Width) / 3d;
                            double verticalGap = (height - layout0.Height - layout1.Height - layout3.Height) / 4d;
                            x0 = x1 = left + horizontalGap + GetHostOffsetX(layout0);
                            x2 = x0 + GetHostOffsetX(layout0) + horizontalGap + GetHostOffsetX(layout2);
                            x3 = left + horizontalGap + GetHostOffsetX(layout3);
                            y0 = y2 = top - verticalGap - GetHostOffsetY(layout0);
                            y1 = y0 - GetHostOffsetY(layout0) - verticalGap - GetHostOffsetY(layout1);
                            y3 = y1 - GetHostOffsetY(layout1) - verticalGap - GetHostOffsetY(layout3);
                            break;
                        }
                    }
                }
                else
                {
                    // Three candidates for where view 3 goes. Candidate 0 is a 2×2 grid with view
                    // 3 under view 2. Candidate 1 adds view 3 to the top row. Candidate 2 puts
                    // view 3 under view 1. Each entry in widths and heights is the space left over
                    // for that candidate.
                    double rowRest = width - layout0.Width - layout2.Width;
                    double columnRest = height - layout0.Height - layout1.Height;
                    double[] widths = new double[3];
                    // A shared column or row costs only its larger member, which is why
                    // MaxOfDoubles appears where two views stack. Where the free space depends on
                    // two different rows or columns, the smaller is kept with MinOfDoubles.
                    widths[0] = width - layout0.Width - MaxOfDoubles(layout2.Width, layout3.Width);
                    widths[1] = rowRest - layout3.Width;
                    widths[2] = MinOfDoubles(width - layout3.Width, rowRest);
                    double[] heights = new double[3];
                    heights[0] = height - layout0.Height - MaxOfDoubles(layout1.Height, layout3.Height);
                    heights[1] = MinOfDoubles(columnRest, height - layout3.Height);
                    heights[2] = columnRest - layout3.Height;

                    // The first candidate, by index, whose spare width and height both exceed a
                    // fill fraction of the area wins. Lower indexes win ties.
                    int arrangement = -1;
                    // The fraction drops from 0.9 by 0.05 and may go negative, which lets cramped
                    // candidates win. Example: width 0.4, height 0.3, widths {0.1, 0.05, 0.2} and
                    // heights {0.12, 0.2, 0.03} first pass near fill 0.2, picking candidate 0.
                    for (double fill = 0.9; fill >= -1d && arrangement < 0; fill -= 0.05)
                    {
                        for (int i = 0; i < 3; i++)
                        {
                            if (widths[i] > width * fill && heights[i] > height * fill)
                            {
                                arrangement = i;
                                break;
                            }
                        }
                    }

                    // If no candidate passes even at -1, arrangement stays -1, none of these
                    // blocks runs, and all coordinates stay 0.
                    if (arrangement == 0)
                    {
                        double horizontalGap = widths[0] / 3d;
                        double verticalGap = heights[0] / 3d;
                        x0 = x1 = left + horizontalGap + GetHostOffsetX(layout0);
                        x2 = x0 + GetHostOffsetX(layout0) + horizontalGap + GetHostOffsetX(layout2);
                        x3 = x0 + GetHostOffsetX(layout0) + horizontalGap + GetHostOffsetX(layout3);
                        y0 = y2 = top - verticalGap - GetHostOffsetY(layout0);
                        y1 = y0 - GetHostOffsetY(layout0) - verticalGap - GetHostOffsetY(layout1);
                        y3 = y0 - GetHostOffsetY(layout0) - verticalGap - GetHostOffsetY(layout3);
                    }
                    else if (arrangement == 1)
                    {
                        // Each gap divisor is one more than the number of views across or down.
                        // Candidate 1 has three columns, so 4, and two rows, so 3.
                        double horizontalGap = widths[1] / 4d;
                        double verticalGap = heights[1] / 3d;
                        x0 = x1 = left + horizontalGap + GetHostOffsetX(layout0);
                        x2 = x0 + GetHostOffsetX(layout0) + horizontalGap + GetHostOffsetX(layout2);
                        x3 = x2 + GetHostOffsetX(layout2) + horizontalGap + GetHostOffsetX(layout3);
                        y0 = y2 = top - verticalGap - GetHostOffsetY(layout0);
                        y1 = y0 - GetHostOffsetY(layout0) - verticalGap - GetHostOffsetY(layout1);
                        y3 = top - verticalGap - GetHostOffsetY(layout3);
                    }
                    else if (arrangement == 2)
                    {
                        // Candidate 2 has two columns and three rows, so the divisors are 3 and 4.
                        double horizontalGap = widths[2] / 3d;
                        double verticalGap = heights[2] / 4d;
                        x0 = x1 = left + horizontalGap + GetHostOffsetX(layout0);
                        x2 = x0 + GetHostOffsetX(layout0) + horizontalGap + GetHostOffsetX(layout2);
                        x3 = left + horizontalGap + GetHostOffsetX(layout3);
                        y0 = y2 = top - verticalGap - GetHostOffsetY(layout0);
                        y1 = y0 - GetHostOffsetY(layout0) - verticalGap - GetHostOffsetY(layout1);
                        y3 = y1 - GetHostOffsetY(layout1) - verticalGap - GetHostOffsetY(layout3);
                    }
                }
            }
            else if (viewCount >= 5)
            {
                // Five views are laid out above GetUnitValueSix, using the full sheet width minus
                // TopMargin and LineWidth.
                double left = DrawingSheetScaler.TopMargin;
                double right = DrawingSheetScaler.SheetWidth - DrawingSheetScaler.LineWidth;
                // The bottom is GetUnitValueSix in every case, with no check like the ones in the
                // three- and four-view branches.
                double bottom = GetUnitValueSix();
                double top = DrawingSheetScaler.SheetHeight - DrawingSheetScaler.LineWidth;
                double width = right - left;
                double height = top - bottom;
                double rowRest = width - layout0.Width - layout2.Width;
                double columnRest = height - layout0.Height - layout1.Height;

                // Each index matches one case of the switch below, and its entry is the spare
                // width that arrangement leaves. Views 0 and 1 always share the left column and
                // views 0 and 2 the top row. The cases differ in where views 3 and 4 go.
                double[] widths = new double[9];
                widths[0] = width - layout0.Width - MaxOfDoubles(layout2.Width, layout3.Width) - layout4.Width;
                widths[1] = rowRest - layout3.Width - layout4.Width;
                widths[2] = MinOfDoubles(width - layout4.Width, width - layout0.Width - MaxOfDoubles(layout2.Width, layout3.Width));
                widths[3] = width - MaxOfDoubles(layout0.Width, layout4.Width) - MaxOfDoubles(layout2.Width, layout3.Width);
                widths[4] = MinOfDoubles(rowRest - layout4.Width, width - layout1.Width - layout3.Width);
                widths[5] = MinOfDoubles(rowRest, width - MaxOfDoubles(layout3.Width, layout4.Width));
                widths[6] = MinOfDoubles(rowRest, width - layout3.Width - layout4.Width);
                widths[7] = rowRest - layout4.Width;
                widths[8] = width - layout0.Width - MaxOfDoubles(MaxOfDoubles(layout2.Width, layout3.Width), layout4.Width);

                // Spare heights for the same nine arrangements. A stacked pair is subtracted in
                // full, and side-by-side views subtract only the taller one.
                double[] heights = new double[9];
                heights[0] = MinOfDoubles(height - layout0.Height - MaxOfDoubles(layout1.Height, layout3.Height), height - layout4.Height);
                heights[1] = MinOfDoubles(columnRest, height - MaxOfDoubles(layout3.Height, layout4.Height));
                heights[2] = height - layout0.Height - MaxOfDoubles(layout1.Height, layout3.Height) - layout4.Height;
                heights[3] = MinOfDoubles(columnRest - layout4.Height, height - layout2.Height - layout3.Height);
                heights[4] = height - MaxOfDoubles(layout0.Height, layout4.Height) - MaxOfDoubles(layout1.Height, layout3.Height);
                heights[5] = columnRest - layout3.Height - layout4.Height;
                heights[6] = columnRest - MaxOfDoubles(layout3.Height, layout4.Height);
                heights[7] = columnRest - layout3.Height;
                // Candidate 8 stacks views 3 and 4 in one column, adding 5% to each of their
                // heights before comparing with view 1.
                heights[8] = height - layout0.Height - MaxOfDoubles(layout1.Height, layout3.Height * 1.05 + layout4.Height * 1.05);

                // The selection works as in the four-view case but starts at 0.7, so a candidate
                // is accepted with less spare space than there.
                int arrangement = -1;
                for (double fill = 0.7; fill >= -1d && arrangement < 0; fill -= 0.05)
                {
                    for (int i = 0; i < widths.Length; i++)
                    {
                        if (widths[i] > width * fill && heights[i] > height * fill)
                        {
                            arrangement = i;
                            break;
                        }
                    }
                }

                // When no candidate passes down to -1, a score picks among the candidates whose
                // spare width and height are both at least 0.
                if (arrangement < 0)
                {
                    int bestIndex = -1;
                    try
                    {
                        // Each spare size is multiplied by 100 and raised to the fourth power,
                        // then the two are added. Example: widths 0.05 and heights 0.02 score 625
                        // + 16 = 641, which beats 0.03 and 0.04 at 81 + 256 = 337, so one large
                        // spare side outweighs two middling ones.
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
                            // Only a strictly higher score replaces the best one, so a tie keeps
                            // the lower index. An exception inside this loop is swallowed, and the
                            // best index found before it is kept.
                            if (widthScore + heightScore > bestScore)
                            {
                                bestScore = widthScore + heightScore;
                                bestIndex = i;
                            }
                        }
                    }
                    catch
                    {
                    }
                    // With every candidate negative in some direction, bestIndex stays -1, the
                    // switch matches no case, and all five views keep coordinates of 0.
                    if (bestIndex >= 0)
                    {
                        arrangement = bestIndex;
                    }
                }

                // Within each case, the gap divisors count the views across and down plus one, and
                // each coordinate follows the rule of edge plus gap plus offsets.
                switch (arrangement)
                {
                    case 0:
                        {
                            // Case 0: views 2 and 3 stack in the second column, and view 4 takes a
                            // third column in the top row. It starts after the larger of the
                            // second column's positions and offsets.
                            double horizontalGap = widths[0] / 4d;
                            double verticalGap = heights[0] / 3d;
                            x0 = x1 = left + horizontalGap + GetHostOffsetX(layout0);
                            x2 = x0 + GetHostOffsetX(layout0) + horizontalGap + GetHostOffsetX(layout2);
                            x3 = x0 + GetHostOffsetX(layout0) + horizontalGap + GetHostOffsetX(layout3);
                            x4 = MaxOfDoubles(x2, x3) + MaxOfDoubles(GetHostOffsetX(layout2), GetHostOffsetX(layout3)) + horizontalGap + GetHostOffsetX(layout4);
                            y0 = y2 = top - verticalGap - GetHostOffsetY(layout0);
                            y1 = y0 - GetHostOffsetY(layout0) - verticalGap - GetHostOffsetY(layout1);
                            y3 = y0 - GetHostOffsetY(layout0) - verticalGap - GetHostOffsetY(layout3);
                            y4 = top - verticalGap - GetHostOffsetY(layout4);
                            break;
                        }
                    case 1:
                        {
                            // Case 1 puts views 0, 2, 3 and 4 in the top row and view 1 under view
                            // 0, so there are five horizontal gaps.
                            double horizontalGap = widths[1] / 5d;
                            double verticalGap = heights[1] / 3d;
                            x0 = x1 = left + horizontalGap + GetHostOffsetX(layout0);
                            x2 = x0 + GetHostOffsetX(layout0) + horizontalGap + GetHostOffsetX(layout2);
                            x3 = x2 + GetHostOffsetX(layout2) + horizontalGap + GetHostOffsetX(layout3);
                            x4 = x3 + GetHostOffsetX(layout3) + horizontalGap + GetHostOffsetX(layout4);
                            y0 = y2 = top - verticalGap - GetHostOffsetY(layout0);
                            y1 = y0 - GetHostOffsetY(layout0) - verticalGap - GetHostOffsetY(layout1);
                            y3 = top - verticalGap - GetHostOffsetY(layout3);
                            y4 = top - verticalGap - GetHostOffsetY(layout4);
                            break;
                        }
                    case 2:
                        {
                            // Cases 2 and 3 place the views the same way, a 2×2 grid with view 4
                            // measured up from the bottom in the left column. Only their gap
                            // divisors and spare sizes differ.
                            double horizontalGap = widths[2] / 4d;
                            double verticalGap = heights[2] / 3d;
                            x0 = x1 = left + horizontalGap + GetHostOffsetX(layout0);
                            x2 = x0 + GetHostOffsetX(layout0) + horizontalGap + GetHostOffsetX(layout2);
                            x3 = x0 + GetHostOffsetX(layout0) + horizontalGap + GetHostOffsetX(layout3);
                            x4 = left + horizontalGap + GetHostOffsetX(layout4);
                            y0 = y2 = top - verticalGap - GetHostOffsetY(layout0);
                            y1 = y0 - GetHostOffsetY(layout0) - verticalGap - GetHostOffsetY(layout1);
                            y3 = y0 - GetHostOffsetY(layout0) - verticalGap - GetHostOffsetY(layout3);
                            y4 = bottom + verticalGap + GetHostOffsetY(layout4);
                            break;
                        }
                    case 3:
                        {
                            // Case 3 divides its spare width by 3 and its spare height by 4, where
                            // case 2 uses 4 and 3.
                            double horizontalGap = widths[3] / 3d;
                            double verticalGap = heights[3] / 4d;
                            x0 = x1 = left + horizontalGap + GetHostOffsetX(layout0);
                            x2 = x0 + GetHostOffsetX(layout0) + horizontalGap + GetHostOffsetX(layout2);
                            x3 = x0 + GetHostOffsetX(layout0) + horizontalGap + GetHostOffsetX(layout3);
                            x4 = left + horizontalGap + GetHostOffsetX(layout4);
                            y0 = y2 = top - verticalGap - GetHostOffsetY(layout0);
                            y1 = y0 - GetHostOffsetY(layout0) - verticalGap - GetHostOffsetY(layout1);
                            y3 = y0 - GetHostOffsetY(layout0) - verticalGap - GetHostOffsetY(layout3);
                            y4 = bottom + verticalGap + GetHostOffsetY(layout4);
                            break;
                        }
                    case 4:
                        {
                            // Case 4 is the 2×2 grid with view 4 added to the top row after view
                            // 2.
                            double horizontalGap = widths[4] / 4d;
                            double verticalGap = heights[4] / 3d;
                            x0 = x1 = left + horizontalGap + GetHostOffsetX(layout0);
                            x2 = x0 + GetHostOffsetX(layout0) + horizontalGap + GetHostOffsetX(layout2);
                            x3 = x0 + GetHostOffsetX(layout0) + horizontalGap + GetHostOffsetX(layout3);
                            x4 = x2 + GetHostOffsetX(layout2) + horizontalGap + GetHostOffsetX(layout4);
                            y0 = y2 = top - verticalGap - GetHostOffsetY(layout0);
                            y1 = y0 - GetHostOffsetY(layout0) - verticalGap - GetHostOffsetY(layout1);
                            y3 = y0 - GetHostOffsetY(layout0) - verticalGap - GetHostOffsetY(layout3);
                            y4 = top - verticalGap - GetHostOffsetY(layout4);
                            break;
                        }
                    case 5:
                        {
                            // Case 5 stacks views 0, 1, 3 and 4 in the left column, with view 2 to
                            // the right of view 0. The height is split into five gaps.
                            double horizontalGap = widths[5] / 3d;
                            double verticalGap = heights[5] / 5d;
                            x0 = x1 = left + horizontalGap + GetHostOffsetX(layout0);
                            x2 = x0 + GetHostOffsetX(layout0) + horizontalGap + GetHostOffsetX(layout2);
                            x3 = left + horizontalGap + GetHostOffsetX(layout3);
                            x4 = left + horizontalGap + GetHostOffsetX(layout4);
                            y0 = y2 = top - verticalGap - GetHostOffsetY(layout0);
                            y1 = y0 - GetHostOffsetY(layout0) - verticalGap - GetHostOffsetY(layout1);
                            // View 3 is placed from y1 using view 1's vertical offset. The same
                            // pattern is used for y3 and y4 in case 6.
                            y3 = y1 - GetHostOffsetY(layout1) - verticalGap - GetHostOffsetY(layout3);
                            y4 = y3 - GetHostOffsetY(layout3) - verticalGap - GetHostOffsetY(layout4);
                            break;
                        }
                    case 6:
                        {
                            // Case 6 works out its gaps directly from the sizes rather than from
                            // widths[6] and heights[6]. Views 3 and 4 form a bottom row with its
                            // own gap. The row height is the taller of the two.
                            double upperGap = (width - layout0.Width - layout2.Width) / 3d;
                            double verticalGap = (height - layout0.Height - layout1.Height - MaxOfDoubles(layout3.Height, layout4.Height)) / 4d;
                            double lowerGap = (width - layout3.Width - layout4.Width) / 3d;
                            x0 = x1 = left + upperGap + GetHostOffsetX(layout0);
                            x2 = x0 + GetHostOffsetX(layout0) + upperGap + GetHostOffsetX(layout2);
                            x3 = left + lowerGap + GetHostOffsetX(layout3);
                            x4 = x3 + GetHostOffsetX(layout3) + lowerGap + GetHostOffsetX(layout4);
                            y0 = y2 = top - verticalGap - GetHostOffsetY(layout0);
                            y1 = y0 - GetHostOffsetY(layout0) - verticalGap - GetHostOffsetY(layout1);
                            y3 = y1 - GetHostOffsetY(layout1) - verticalGap - GetHostOffsetY(layout3);
                            y4 = y1 - GetHostOffsetY(layout1) - verticalGap - GetHostOffsetY(layout4);
                            break;
                        }
                    case 7:
                        {
                            // Case 7 spaces its views using widths[7] and heights[7].
                            double horizontalGap = widths[7] / 4d;
                            double verticalGap = heights[7] / 4d;
                            x0 = x1 = left + horizontalGap + GetHostOffsetX(layout0);
                            x2 = x0 + GetHostOffsetX(layout0) + horizontalGap + GetHostOffsetX(layout2);
                            x3 = left + horizontalGap + GetHostOffsetX(layout3);
                            x4 = x2 + GetHostOffsetX(layout2) + horizontalGap + GetHostOffsetX(layout4);
                            y0 = y2 = top - verticalGap - GetHostOffsetY(layout0);
                            y1 = y0 - GetHostOffsetY(layout0) - verticalGap - GetHostOffsetY(layout1);
                            y3 = y1 - GetHostOffsetY(layout1) - verticalGap - GetHostOffsetY(layout3);
                            y4 = top - verticalGap - GetHostOffsetY(layout4);
                            break;
                        }
                    case 8:
                        {
                            // Case 8 puts views 2, 3 and 4 in the second column, each one under
                            // the one before it, with three horizontal gaps and four vertical
                            // ones.
                            double horizontalGap = widths[8] / 3d;
                            double verticalGap = heights[8] / 4d;
                            x0 = x1 = left + horizontalGap + GetHostOffsetX(layout0);
                            x2 = x0 + GetHostOffsetX(layout0) + horizontalGap + GetHostOffsetX(layout2);
                            x3 = x0 + GetHostOffsetX(layout0) + horizontalGap + GetHostOffsetX(layout3);
                            x4 = x0 + GetHostOffsetX(layout0) + horizontalGap + GetHostOffsetX(layout4);
                            y0 = y2 = top - verticalGap - GetHostOffsetY(layout0);
                            y1 = y0 - GetHostOffsetY(layout0) - verticalGap - GetHostOffsetY(layout1);
                            y3 = y0 - GetHostOffsetY(layout0) - verticalGap - GetHostOffsetY(layout3);
                            y4 = y3 - GetHostOffsetY(layout3) - verticalGap - GetHostOffsetY(layout4);
                            break;
                        }
                }
            }

            // Only views that were filled in above are moved, each as an {x, y} pair. A branch
            // that set no coordinates leaves its views at 0, 0.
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
            // The final redraw shows all the moved views together, after the last view has been
            // placed.
            RedrawGraphics(model);
        }
    }
}
