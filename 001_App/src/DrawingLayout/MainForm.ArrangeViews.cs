/*
 * Scales the current sheet of a drawing to fit its views and then places up to five of those views
 * on it. The sheet scale is first capped at a scale fitted to all views. It is then grown in fixed
 * steps while the summed view area stays under a threshold, and the last accepted value is
 * applied. The first five views and their measured boxes are taken by index from the scaler's two
 * lists. A branch per view count computes x and y for each view: fixed centers for one, a row or a
 * column for two, an L shape for three, and for four or five a choice among candidate grids ranked
 * by the free width and height each would leave.
 */
using System.Windows.Forms;

using SolidWorks.Interop.sldworks;
using Bootstrap5;
using DrawingExport2;
using DrawingScaling;

namespace DrawingLayout
{
    internal partial class MainForm : Form
    {
        /// <summary>
        /// Works on the current sheet of d; c is only passed to RedrawGraphics. Views past the
        /// fifth keep their positions.
        /// </summary>
        private void ArrangeDrawingViews(ModelDoc2 c, DrawingDoc d)
        {
            Sheet sheet = (Sheet)d.GetCurrentSheet();
            // The scaler's sheetViews and labelEntries lists are read with the same index below,
            // so labelEntries[i] is used as the box of sheetViews[i].
            SheetScaler viewSet = new SheetScaler(null, sheet);
            // fitScale is the ceiling for all scaling that follows: the start value is clamped to
            // it, and the growth loop backs off before reaching it.
            double fitScale = viewSet.ComputeFitScale(DrawingSheetReader.GetAllViews(d));

            //Scale
            double scale = SheetScaler.ScaleDenominator / SheetScaler.ScaleNumerator;
            // scale is set to fitScale here, so the growth loop below starts from the fitted ratio
            // when fitScale has just been applied.
            if (scale > fitScale)
            {
                SheetScaler.ApplyBestScale(sheet, fitScale, 1, true, false, ((AppInitializer)ContextHandle).Tokens);
                scale = fitScale;
            }
            double area = SheetScaler.SumViewAreas(viewSet.sheetViews, false);
            // The step is a fifth of the starting scale, so a scale of 2 grows by 0.4 per pass.
            // The loop stops once the next value reaches fitScale, when SetScale refuses a value,
            // or after the sixth accepted change. When the next value reaches fitScale or SetScale
            // refuses it, scale goes back to the previous value. The value scale holds is the one
            // applied after the loop.
            double step = scale / 5;
            int attempts = 0;
            // Growth runs only while the summed view area is below GetDefaultScale() times
            // DefaultThreshold. If the area already meets that, the body never runs and the start
            // scale is applied again unchanged.
            while (area < GetDefaultScale() * AppInitializer.DefaultThreshold)
            {
                scale += step;
                // With scale 2, step 0.4 and fitScale 3, the passes try 2.4 and 2.8. The next
                // value, 3.2, reaches fitScale, so scale returns to 2.8 and the loop ends.
                if (scale >= fitScale) { scale -= step; break; }
                if (!sheet.SetScale(scale, 1, true, false)) { scale -= step; break; }
                attempts++;
                if (attempts > 5) break;
                RedrawGraphics(c);
                // The area is summed again after each accepted change and redraw, so the next test
                // of the loop condition uses the new scale.
                area = SheetScaler.SumViewAreas(viewSet.sheetViews, false);
            }
            // The final value goes through ApplyBestScale with the tokens of the AppInitializer
            // behind ContextHandle, the same call used for the fitted scale above.
            SheetScaler.ApplyBestScale(sheet, scale, 1, true, false, ((AppInitializer)ContextHandle).Tokens);
            RedrawGraphics(c);

            //Set views
            int viewCount = GetViewCount(viewSet.sheetViews);
            // Views and boxes start as null so that unused slots are skipped when positions are
            // written at the end. Slot i is filled only when viewCount is at least i + 1.
            View view0 = null;
            View view1 = null;
            View view2 = null;
            View view3 = null;
            View view4 = null;
            BoundsModel.ViewLayoutMeasurer box0 = null;
            BoundsModel.ViewLayoutMeasurer box1 = null;
            BoundsModel.ViewLayoutMeasurer box2 = null;
            BoundsModel.ViewLayoutMeasurer box3 = null;
            BoundsModel.ViewLayoutMeasurer box4 = null;
            if (viewCount >= 1)
            {
                view0 = viewSet.sheetViews[0];
                box0 = viewSet.labelEntries[0];
                AddViewToList(box0, view0);
            }
            if (viewCount >= 2)
            {
                view1 = viewSet.sheetViews[1];
                box1 = viewSet.labelEntries[1];
                AddViewToList(box1, view1);
            }
            if (viewCount >= 3)
            {
                view2 = viewSet.sheetViews[2];
                box2 = viewSet.labelEntries[2];
                AddViewToList(box2, view2);
            }
            if (viewCount >= 4)
            {
                view3 = viewSet.sheetViews[3];
                box3 = viewSet.labelEntries[3];
                AddViewToList(box3, view3);
            }
            if (viewCount >= 5)
            {
                view4 = viewSet.sheetViews[4];
                box4 = viewSet.labelEntries[4];
                AddViewToList(box4, view4);
            }

            // centerX and centerY place the single view and act as the shared coordinate of the
            // two-view layouts. margin is the left edge of the two-view row.
            double margin = SheetScaler.MinimumMargin;
            double centerX = GetDefaultMargin() * 0.5 + margin;
            double centerY = GetDefaultSpacing() * 0.5 + GetDefaultHeight();
            double x0 = 0, x1 = 0, x2 = 0, x3 = 0, x4 = 0;
            double y0 = 0, y1 = 0, y2 = 0, y3 = 0, y4 = 0;

            //Move views
            if (viewCount == 1)
            {
                x0 = centerX;
                y0 = centerY;
            }
            else if (viewCount == 2)
            {
                // The free width and height are what remains once both boxes are put side by side
                // or stacked; the larger one decides the arrangement. For example,
                // GetDefaultMargin() 300 with widths 100 and 80 leaves 120, and
                // GetDefaultSpacing() 200 with heights 90 and 70 leaves 40, so the views go in a
                // row with gaps of 40.
                double freeW = GetDefaultMargin() - box0.Width - box1.Width;
                double freeH = GetDefaultSpacing() - box0.Height - box1.Height;
                if (freeW > freeH)
                {
                    y0 = y1 = centerY;
                    // The free width is split into three equal gaps. The two x values differ by
                    // GetViewWidth of both boxes plus one gap.
                    double gap = freeW / 3;
                    x0 = margin + gap + GetViewWidth(box0);
                    x1 = x0 + GetViewWidth(box0) + gap + GetViewWidth(box1);
                }
                else
                {
                    // Stacked views share one x at 0.9 of centerX. Starting from
                    // GetDefaultHeight(), view1 gets the larger y.
                    x0 = x1 = centerX * 0.9;
                    double gap = freeH / 3;
                    y0 = GetDefaultHeight() + gap + GetViewHeight(box0);
                    y1 = y0 + GetViewHeight(box0) + gap + GetViewHeight(box1);
                }
            }
            else if (viewCount == 3)
            {
                // Three views form an L: view0 and view2 share the row with the larger y, view0
                // and view1 share the left column, and view1 takes the lower row.
                double left = SheetScaler.MinimumMargin;
                double right = SheetScaler.UpperBound - SheetScaler.Tolerance;
                double bottom = SheetScaler.Tolerance;
                double top = SheetScaler.TotalExtent - SheetScaler.Tolerance;
                // The usable area shrinks when view0 is large next to these sheet values. bottom
                // rises to GetSheetWidth() when GetDefaultWidth() is under 1.2 times its width.
                // right comes in to GetSheetScale() when GetSheetHeight() is under 1.1 times its
                // height.
                if (GetDefaultWidth() < box0.Width * 1.2)
                {
                    bottom = GetSheetWidth();
                }
                if (GetSheetHeight() < box0.Height * 1.1)
                {
                    right = GetSheetScale();
                }
                // Each gap is a third of the space left over. The width uses the upper-row boxes 0
                // and 2; the height uses the left-column boxes 0 and 1.
                double gapW = (right - left - box0.Width - box2.Width) / 3;
                double gapH = (top - bottom - box0.Height - box1.Height) / 3;
                x0 = x1 = left + gapW + GetViewWidth(box0);
                x2 = x0 + GetViewWidth(box0) + gapW + GetViewWidth(box2);
                y1 = bottom + gapH + GetViewHeight(box1);
                y0 = y2 = y1 + GetViewHeight(box1) + GetViewHeight(box0) + gapH;
                // When view1 reaches past GetSheetScale() in x and below GetSheetWidth() in y, the
                // left column moves to MinimumMargin plus half of GetDefaultWidth(). view2 keeps
                // its x.
                if (x1 + GetViewWidth(box1) > GetSheetScale() && y1 - GetViewHeight(box1) < GetSheetWidth())
                {
                    x0 = x1 = SheetScaler.MinimumMargin + GetDefaultWidth() * 0.5;
                }
            }
            else if (viewCount == 4)
            {
                // A positive GapBase starts the gap mode, which places view3 either as a third
                // column or as a third row. If any check below turns that mode off, the else
                // branch chooses among three fixed grids instead.
                bool useGap = SheetScaler.GapBase > 0;
                double left = SheetScaler.MinimumMargin;
                double top = SheetScaler.TotalExtent - SheetScaler.Tolerance;
                double right = SheetScaler.UpperBound - SheetScaler.Tolerance;
                double bottom = SheetScaler.SpacingOffset + SheetScaler.Tolerance;
                if (useGap)
                {
                    // Only the first check that holds applies. A sheet height under the smaller
                    // height of view0 and view3 also resets right and bottom. The width check and
                    // the tall-sheet check only raise bottom to GetSheetWidth().
                    if (GetSheetHeight() < MinOfTwo(box0.Height, box3.Height))
                    {
                        useGap = false;
                        right = GetSheetScale();
                        bottom = SheetScaler.Tolerance;
                    }
                    else if (GetDefaultWidth() < MinOfTwo(box0.Width, box3.Width))
                    {
                        useGap = false;
                        bottom = GetSheetWidth();
                    }
                    else if (GetSheetHeight() > box0.Height * 1.2 + box3.Height * 1.2)
                    {
                        useGap = false;
                        bottom = GetSheetWidth();
                    }
                }
                double areaW = right - left;
                double areaH = top - bottom;
                if (useGap)
                {
                    // factor runs 2, 1.9 and downward to about 0.1, shrinking the boxes in the
                    // test until one arrangement fits. factor enters only the test; the gaps below
                    // use the real box sizes. The first branch puts view3 in a third column to the
                    // right of view2, and the second puts it in a third row under view1. If no
                    // factor passes, every coordinate stays zero.
                    for (double factor = 2; factor >= 0.1; factor -= 0.1)
                    {
                        double restH = GetSheetHeight() - box3.Height * factor;
                        double restW = GetDefaultWidth() - box3.Width * factor;
                        double freeW = areaW - box0.Width * factor - box2.Width * factor - box3.Width * factor;
                        double freeH = areaH - box0.Height * factor - box1.Height * factor - box3.Height * factor;
                        if (restH > 0 && freeW > 0)
                        {
                            double gapW = (areaW - box0.Width - box2.Width - box3.Width) / 4;
                            double gapH = (areaH - box0.Height - box1.Height) / 3;
                            // offsetH measures view3's distance down from top as half of what
                            // GetSheetHeight() leaves after its height.
                            double offsetH = (GetSheetHeight() - box3.Height) / 2;
                            x0 = x1 = left + gapW + GetViewWidth(box0);
                            x2 = x0 + GetViewWidth(box0) + gapW + GetViewWidth(box2);
                            x3 = x2 + GetViewWidth(box2) + gapW + GetViewWidth(box3);
                            y0 = y2 = top - gapH - GetViewHeight(box0);
                            y1 = y0 - GetViewHeight(box0) - gapH - GetViewHeight(box1);
                            y3 = top - offsetH - GetViewHeight(box3);
                            break;
                        }
                        if (restW > 0 && freeH > 0)
                        {
                            double gapW = (areaW - box0.Width - box2.Width) / 3;
                            double gapH = (areaH - box0.Height - box1.Height - box3.Height) / 4;
                            x0 = x1 = left + gapW + GetViewWidth(box0);
                            x2 = x0 + GetViewWidth(box0) + gapW + GetViewWidth(box2);
                            x3 = left + gapW + GetViewWidth(box3);
                            y0 = y2 = top - gapH - GetViewHeight(box0);
                            y1 = y0 - GetViewHeight(box0) - gapH - GetViewHeight(box1);
                            y3 = y1 - GetViewHeight(box1) - gapH - GetViewHeight(box3);
                            break;
                        }
                    }
                }
                else
                {
                    // Index i holds the free width and height of one grid and matches case i of
                    // the switch. In grid 0, view3 sits under view2 and level with view1. In grid
                    // 1, view3 is a third column in the upper row. In grid 2, view3 is a third row
                    // under view1. Max picks the wider or taller of two boxes that share a line;
                    // Min picks the tighter of two lines.
                    double sideW = areaW - box0.Width - box2.Width;
                    double sideH = areaH - box0.Height - box1.Height;
                    double[] widths = new double[]
                    {
                        areaW - box0.Width - MaxOfTwo(box2.Width, box3.Width),
                        sideW - box3.Width,
                        MinOfTwo(areaW - box3.Width, sideW)
                    };
                    double[] heights = new double[]
                    {
                        areaH - box0.Height - MaxOfTwo(box1.Height, box3.Height),
                        MinOfTwo(sideH, areaH - box3.Height),
                        sideH - box3.Height
                    };

                    int layout = -1;
                    // The threshold ratio falls from 0.9 in steps of 0.05 until some grid leaves
                    // more than that share of both areaW and areaH. At a given ratio the lower
                    // index wins. For example, with areaW 400 and areaH 300, a grid leaving 180
                    // and 140 first passes at ratio 0.4 (160 and 120). If none passes by -1,
                    // layout stays -1, no case matches and the coordinates remain zero.
                    for (double ratio = 0.9; ratio >= -1 && layout < 0; ratio -= 0.05)
                    {
                        for (int i = 0; i < 3; i++)
                        {
                            if (widths[i] > areaW * ratio && heights[i] > areaH * ratio)
                            {
                                layout = i;
                                break;
                            }
                        }
                    }

                    double gapW;
                    double gapH;
                    switch (layout)
                    {
                        // Each gap divisor is the number of columns or rows plus one, so case 1,
                        // with three columns, uses a quarter of widths[1].
                        case 0:
                            gapW = widths[0] / 3;
                            gapH = heights[0] / 3;
                            x0 = x1 = left + gapW + GetViewWidth(box0);
                            x2 = x0 + GetViewWidth(box0) + gapW + GetViewWidth(box2);
                            x3 = x0 + GetViewWidth(box0) + gapW + GetViewWidth(box3);
                            y0 = y2 = top - gapH - GetViewHeight(box0);
                            y1 = y0 - GetViewHeight(box0) - gapH - GetViewHeight(box1);
                            y3 = y0 - GetViewHeight(box0) - gapH - GetViewHeight(box3);
                            break;
                        case 1:
                            gapW = widths[1] / 4;
                            gapH = heights[1] / 3;
                            x0 = x1 = left + gapW + GetViewWidth(box0);
                            x2 = x0 + GetViewWidth(box0) + gapW + GetViewWidth(box2);
                            x3 = x2 + GetViewWidth(box2) + gapW + GetViewWidth(box3);
                            y0 = y2 = top - gapH - GetViewHeight(box0);
                            y1 = y0 - GetViewHeight(box0) - gapH - GetViewHeight(box1);
                            y3 = top - gapH - GetViewHeight(box3);
                            break;
                        case 2:
                            gapW = widths[2] / 3;
                            gapH = heights[2] / 4;
                            x0 = x1 = left + gapW + GetViewWidth(box0);
                            x2 = x0 + GetViewWidth(box0) + gapW + GetViewWidth(box2);
                            x3 = left + gapW + GetViewWidth(box3);
                            y0 = y2 = top - gapH - GetViewHeight(box0);
                            y1 = y0 - GetViewHeight(box0) - gapH - GetViewHeight(box1);
                            y3 = y1 - GetViewHeight(box1) - gapH - GetViewHeight(box3);
                            break;
                    }
                }
            }
            else if (viewCount >= 5)
            {
                // Five or more views use the same scheme with nine candidate grids, a lower
                // starting ratio of 0.7 and GetSheetWidth() as the bottom bound. Only views 0 to 4
                // are placed.
                double left = SheetScaler.MinimumMargin;
                double right = SheetScaler.UpperBound - SheetScaler.Tolerance;
                double bottom = GetSheetWidth();
                double top = SheetScaler.TotalExtent - SheetScaler.Tolerance;
                double areaW = right - left;
                double areaH = top - bottom;
                double restW = areaW - box0.Width - box2.Width;
                double restH = areaH - box0.Height - box1.Height;

                // widths[i] and heights[i] are the free space of grid i and match case i below. A
                // Max stands for two boxes sharing a column or row; a Min stands for the tighter
                // of two separate lines. Case 6 computes its own gaps instead of using entry 6.
                double[] widths = new double[]
                {
                    areaW - box0.Width - MaxOfTwo(box2.Width, box3.Width) - box4.Width,
                    restW - box3.Width - box4.Width,
                    MinOfTwo(areaW - box4.Width, areaW - box0.Width - MaxOfTwo(box2.Width, box3.Width)),
                    areaW - MaxOfTwo(box0.Width, box4.Width) - MaxOfTwo(box2.Width, box3.Width),
                    MinOfTwo(restW - box4.Width, areaW - box1.Width - box3.Width),
                    MinOfTwo(restW, areaW - MaxOfTwo(box3.Width, box4.Width)),
                    MinOfTwo(restW, areaW - box3.Width - box4.Width),
                    restW - box4.Width,
                    areaW - box0.Width - MaxOfTwo(MaxOfTwo(box2.Width, box3.Width), box4.Width)
                };
                double[] heights = new double[]
                {
                    MinOfTwo(areaH - box0.Height - MaxOfTwo(box1.Height, box3.Height), areaH - box4.Height),
                    MinOfTwo(restH, areaH - MaxOfTwo(box3.Height, box4.Height)),
                    areaH - box0.Height - MaxOfTwo(box1.Height, box3.Height) - box4.Height,
                    MinOfTwo(restH - box4.Height, areaH - box2.Height - box3.Height),
                    areaH - MaxOfTwo(box0.Height, box4.Height) - MaxOfTwo(box1.Height, box3.Height),
                    restH - box3.Height - box4.Height,
                    restH - MaxOfTwo(box3.Height, box4.Height),
                    restH - box3.Height,
                    areaH - box0.Height - MaxOfTwo(box1.Height, box3.Height * 1.05 + box4.Height * 1.05)
                };

                int layout = -1;
                for (double ratio = 0.7; ratio >= -1 && layout < 0; ratio -= 0.05)
                {
                    for (int i = 0; i < widths.Length; i++)
                    {
                        if (widths[i] > areaW * ratio && heights[i] > areaH * ratio)
                        {
                            layout = i;
                            break;
                        }
                    }
                }
                // If no grid passes at any ratio, each grid with no negative entry is scored by
                // the fourth powers of its free width and height times 100, and the highest sum
                // wins. For example, free sizes 0.05 and 0.02 become 5 and 2 and score 625 + 16 =
                // 641. If every grid has a negative entry, layout stays -1 and no position is
                // computed.
                if (layout < 0)
                {
                    try
                    {
                        double best = 0;
                        for (int i = 0; i < widths.Length; i++)
                        {
                            if (widths[i] < 0 || heights[i] < 0) continue;
                            double w = widths[i] * 100;
                            double h = heights[i] * 100;
                            w = w * w * w * w;
                            h = h * h * h * h;
                            if (w + h > best)
                            {
                                best = w + h;
                                layout = i;
                            }
                        }
                    }
                    catch { }
                }

                double gapW;
                double gapH;
                switch (layout)
                {
                    case 0:
                        gapW = widths[0] / 4;
                        gapH = heights[0] / 3;
                        x0 = x1 = left + gapW + GetViewWidth(box0);
                        x2 = x0 + GetViewWidth(box0) + gapW + GetViewWidth(box2);
                        x3 = x0 + GetViewWidth(box0) + gapW + GetViewWidth(box3);
                        // view4 takes a third column beyond whichever of view2 and view3 reaches
                        // farther, and it sits in the upper row.
                        x4 = MaxOfTwo(x2, x3) + MaxOfTwo(GetViewWidth(box2), GetViewWidth(box3)) + gapW + GetViewWidth(box4);
                        y0 = y2 = top - gapH - GetViewHeight(box0);
                        y1 = y0 - GetViewHeight(box0) - gapH - GetViewHeight(box1);
                        y3 = y0 - GetViewHeight(box0) - gapH - GetViewHeight(box3);
                        y4 = top - gapH - GetViewHeight(box4);
                        break;
                    case 1:
                        gapW = widths[1] / 5;
                        gapH = heights[1] / 3;
                        x0 = x1 = left + gapW + GetViewWidth(box0);
                        x2 = x0 + GetViewWidth(box0) + gapW + GetViewWidth(box2);
                        x3 = x2 + GetViewWidth(box2) + gapW + GetViewWidth(box3);
                        x4 = x3 + GetViewWidth(box3) + gapW + GetViewWidth(box4);
                        y0 = y2 = top - gapH - GetViewHeight(box0);
                        y1 = y0 - GetViewHeight(box0) - gapH - GetViewHeight(box1);
                        y3 = top - gapH - GetViewHeight(box3);
                        y4 = top - gapH - GetViewHeight(box4);
                        break;
                    case 2:
                        gapW = widths[2] / 4;
                        gapH = heights[2] / 3;
                        x0 = x1 = left + gapW + GetViewWidth(box0);
                        x2 = x0 + GetViewWidth(box0) + gapW + GetViewWidth(box2);
                        x3 = x0 + GetViewWidth(box0) + gapW + GetViewWidth(box3);
                        x4 = left + gapW + GetViewWidth(box4);
                        y0 = y2 = top - gapH - GetViewHeight(box0);
                        y1 = y0 - GetViewHeight(box0) - gapH - GetViewHeight(box1);
                        y3 = y0 - GetViewHeight(box0) - gapH - GetViewHeight(box3);
                        // Here view4 is placed upward from the bottom bound, in the left column.
                        y4 = bottom + gapH + GetViewHeight(box4);
                        break;
                    case 3:
                        gapW = widths[3] / 3;
                        gapH = heights[3] / 4;
                        x0 = x1 = left + gapW + GetViewWidth(box0);
                        x2 = x0 + GetViewWidth(box0) + gapW + GetViewWidth(box2);
                        x3 = x0 + GetViewWidth(box0) + gapW + GetViewWidth(box3);
                        x4 = left + gapW + GetViewWidth(box4);
                        y0 = y2 = top - gapH - GetViewHeight(box0);
                        y1 = y0 - GetViewHeight(box0) - gapH - GetViewHeight(box1);
                        y3 = y0 - GetViewHeight(box0) - gapH - GetViewHeight(box3);
                        y4 = bottom + gapH + GetViewHeight(box4);
                        break;
                    case 4:
                        gapW = widths[4] / 4;
                        gapH = heights[4] / 3;
                        x0 = x1 = left + gapW + GetViewWidth(box0);
                        x2 = x0 + GetViewWidth(box0) + gapW + GetViewWidth(box2);
                        x3 = x0 + GetViewWidth(box0) + gapW + GetViewWidth(box3);
                        x4 = x2 + GetViewWidth(box2) + gapW + GetViewWidth(box4);
                        y0 = y2 = top - gapH - GetViewHeight(box0);
                        y1 = y0 - GetViewHeight(box0) - gapH - GetViewHeight(box1);
                        y3 = y0 - GetViewHeight(box0) - gapH - GetViewHeight(box3);
                        y4 = top - gapH - GetViewHeight(box4);
                        break;
                    case 5:
                        gapW = widths[5] / 3;
                        gapH = heights[5] / 5;
                        x0 = x1 = left + gapW + GetViewWidth(box0);
                        x2 = x0 + GetViewWidth(box0) + gapW + GetViewWidth(box2);
                        x3 = left + gapW + GetViewWidth(box3);
                        x4 = left + gapW + GetViewWidth(box4);
                        y0 = y2 = top - gapH - GetViewHeight(box0);
                        y1 = y0 - GetViewHeight(box0) - gapH - GetViewHeight(box1);
                        y3 = y1 - GetViewHeight(box1) - gapH - GetViewHeight(box3);
                        y4 = y3 - GetViewHeight(box3) - gapH - GetViewHeight(box4);
                        break;
                    case 6:
                        // Case 6 spaces the upper row (views 0 and 2) and a lower row (views 3 and
                        // 4) separately, using lowerGapW for the lower row. Both lower views hang
                        // one gap below view1.
                        gapW = (areaW - box0.Width - box2.Width) / 3;
                        gapH = (areaH - box0.Height - box1.Height - MaxOfTwo(box3.Height, box4.Height)) / 4;
                        double lowerGapW = (areaW - box3.Width - box4.Width) / 3;
                        x0 = x1 = left + gapW + GetViewWidth(box0);
                        x2 = x0 + GetViewWidth(box0) + gapW + GetViewWidth(box2);
                        x3 = left + lowerGapW + GetViewWidth(box3);
                        x4 = x3 + GetViewWidth(box3) + lowerGapW + GetViewWidth(box4);
                        y0 = y2 = top - gapH - GetViewHeight(box0);
                        y1 = y0 - GetViewHeight(box0) - gapH - GetViewHeight(box1);
                        y3 = y1 - GetViewHeight(box1) - gapH - GetViewHeight(box3);
                        y4 = y1 - GetViewHeight(box1) - gapH - GetViewHeight(box4);
                        break;
                    case 7:
                        gapW = widths[7] / 4;
                        gapH = heights[7] / 4;
                        x0 = x1 = left + gapW + GetViewWidth(box0);
                        x2 = x0 + GetViewWidth(box0) + gapW + GetViewWidth(box2);
                        x3 = left + gapW + GetViewWidth(box3);
                        x4 = x2 + GetViewWidth(box2) + gapW + GetViewWidth(box4);
                        y0 = y2 = top - gapH - GetViewHeight(box0);
                        y1 = y0 - GetViewHeight(box0) - gapH - GetViewHeight(box1);
                        y3 = y1 - GetViewHeight(box1) - gapH - GetViewHeight(box3);
                        y4 = top - gapH - GetViewHeight(box4);
                        break;
                    case 8:
                        gapW = widths[8] / 3;
                        gapH = heights[8] / 4;
                        x0 = x1 = left + gapW + GetViewWidth(box0);
                        x2 = x0 + GetViewWidth(box0) + gapW + GetViewWidth(box2);
                        x3 = x0 + GetViewWidth(box0) + gapW + GetViewWidth(box3);
                        // In case 8, views 2, 3 and 4 share the second column, with view3 and
                        // view4 stacked one below the other under view2's row.
                        x4 = x0 + GetViewWidth(box0) + gapW + GetViewWidth(box4);
                        y0 = y2 = top - gapH - GetViewHeight(box0);
                        y1 = y0 - GetViewHeight(box0) - gapH - GetViewHeight(box1);
                        y3 = y0 - GetViewHeight(box0) - gapH - GetViewHeight(box3);
                        y4 = y3 - GetViewHeight(box3) - gapH - GetViewHeight(box4);
                        break;
                }
            }

            // Only views picked up above get a position, set as a two-element array of x and y.
            if (view0 != null) view0.Position = new double[] { x0, y0 };
            if (view1 != null) view1.Position = new double[] { x1, y1 };
            if (view2 != null) view2.Position = new double[] { x2, y2 };
            if (view3 != null) view3.Position = new double[] { x3, y3 };
            if (view4 != null) view4.Position = new double[] { x4, y4 };
            // A single redraw after all the moves shows the new layout.
            RedrawGraphics(c);
        }
    }
}
