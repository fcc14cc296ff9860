/*
 * Places up to five drawing views on the current sheet of a SolidWorks drawing. It first settles
 * the sheet scale. The scale is capped at the fit scale that SheetScaler computes, then raised in
 * fixed steps while the summed view area stays below a threshold, with a redraw after each change
 * so the outlines are measured at the new scale. Each view is then paired with the outline at the
 * same index in scaler.Notes. A placement pattern is chosen from the view count and from the free
 * space each candidate pattern leaves. The computed coordinates are written to each view's
 * Position, followed by a last redraw.
 */
using System.Runtime.CompilerServices;
using SolidWorks.Interop.sldworks;
using DrawingSheetScale;
using SolidWorksDrawingTools2;
using ViewAnalysis;

namespace DrawingLayout
{
    internal partial class DrawingLayoutForm : System.Windows.Forms.Form
    {
        /// <summary>
        /// Coordinates grow rightward in x and upward in y: rows are stacked downward from top by
        /// subtracting, and the three-view case builds upward from bottom by adding. scaler.Views
        /// and scaler.Notes are read index for index, so the two lists must line up.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ArrangeViews2(ModelDoc2 model, DrawingDoc drawing)
        {
            Sheet sheet = (Sheet)drawing.GetCurrentSheet();
            SheetScaler scaler = new SheetScaler(null, sheet);
            // The fit scale is computed over every drawing view returned for the drawing and
            // serves as the ceiling for all later scale changes.
            double fitScale = scaler.ComputeFitScale(DrawingViewHelper.GetDrawingViews(drawing));
            // The current scale is taken as the ratio ScaleDenominator / ScaleNumerator of
            // SheetScaler's static values.
            double scale = SheetScaler.ScaleDenominator / SheetScaler.ScaleNumerator;
            // When the current scale exceeds the ceiling, the fit scale is applied to the sheet,
            // skipping the configured excluded names. It is also adopted locally so the growth
            // loop starts from it.
            if (scale > fitScale)
            {
                SheetScaler.ApplyBestScale(sheet, fitScale, 1d, true, false, ((StateFlags.ConfigurationData)configurationData).ExcludedNames);
                scale = fitScale;
            }

            // enlarge the scale step by step while the views cover too little of the sheet
            double usedArea = SheetScaler.SumViewAreas(scaler.Views, false);
            // The step is fixed at one fifth of the starting scale. For a start of 0.5 the step is
            // 0.1, so the loop tries 0.6, 0.7, 0.8 and so on.
            double step = scale / 5d;
            int attempts = 0;
            // The loop stops once the summed view area reaches ReadMeasureA() times the configured
            // Tolerance, or when one of the exits below fires.
            while (usedArea < ReadMeasureA() * StateFlags.ConfigurationData.Tolerance)
            {
                scale += step;
                // The scale is tested before SetScale, so a value at or above the fit scale is
                // never passed to the sheet inside this loop; either way the scale goes back to the
                // last one set.
                if (scale >= fitScale || !sheet.SetScale(scale, 1d, true, false))
                {
                    // The step is undone so scale again holds the last value the sheet accepted,
                    // and that value is the one applied after the loop.
                    scale -= step;
                    break;
                }
                attempts++;
                // At most six increases take effect. On the sixth, the loop exits before redrawing
                // and keeps that scale, which the call after the loop applies and redraws.
                if (attempts > 5)
                {
                    break;
                }
                // The redraw must come before the area is summed again; otherwise SumViewAreas
                // would measure the views at their previous size.
                RedrawModelGraphics(model);
                usedArea = SheetScaler.SumViewAreas(scaler.Views, false);
            }
            // The final scale goes through the same ApplyBestScale path as the cap above, again
            // with the excluded names.
            SheetScaler.ApplyBestScale(sheet, scale, 1d, true, false, ((StateFlags.ConfigurationData)configurationData).ExcludedNames);
            RedrawModelGraphics(model);

            // Only the first five views are placed. Any views beyond the fifth keep their current
            // positions, and slots past the count stay null and are skipped at the end.
            int viewCount = GetViewCount(scaler.Views);
            View view1 = null, view2 = null, view3 = null, view4 = null, view5 = null;
            OutlineAnalyzer outline1 = null, outline2 = null, outline3 = null, outline4 = null, outline5 = null;
            // Each view is paired with the outline at its own index and registered with
            // AddViewToList. The outline's Width and Height drive all spacing below.
            if (viewCount >= 1)
            {
                view1 = scaler.Views[0];
                outline1 = scaler.Notes[0];
                AddViewToList(outline1, view1);
            }
            if (viewCount >= 2)
            {
                view2 = scaler.Views[1];
                outline2 = scaler.Notes[1];
                AddViewToList(outline2, view2);
            }
            if (viewCount >= 3)
            {
                view3 = scaler.Views[2];
                outline3 = scaler.Notes[2];
                AddViewToList(outline3, view3);
            }
            if (viewCount >= 4)
            {
                view4 = scaler.Views[3];
                outline4 = scaler.Notes[3];
                AddViewToList(outline4, view4);
            }
            if (viewCount >= 5)
            {
                view5 = scaler.Views[4];
                outline5 = scaler.Notes[4];
                AddViewToList(outline5, view5);
            }

            double left = SheetScaler.VerticalMargin;
            // centerX and centerY mark the middle of a region ReadMeasureB() wide starting at left
            // and ReadMeasureC() high starting at ReadMeasureD().
            double centerX = ReadMeasureB() * 0.5 + left;
            double centerY = ReadMeasureC() * 0.5 + ReadMeasureD();
            double x1 = 0d, x2 = 0d, x3 = 0d, x4 = 0d, x5 = 0d;
            double y1 = 0d, y2 = 0d, y3 = 0d, y4 = 0d, y5 = 0d;

            if (viewCount == 1)
            {
                x1 = centerX;
                y1 = centerY;
            }
            else if (viewCount == 2)
            {
                // The free space is compared per axis to choose the arrangement. Example: B = 400
                // with widths 100 and 120 gives spareWidth 180; C = 280 with heights 90 and 80
                // gives spareHeight 110. The views go side by side with gaps of 60.
                double spareWidth = ReadMeasureB() - outline1.Width - outline2.Width;
                double spareHeight = ReadMeasureC() - outline1.Height - outline2.Height;
                if (spareWidth > spareHeight)
                {
                    // side by side
                    y1 = y2 = centerY;
                    // Three equal gaps: one before the first view, one between the views and one
                    // after the second. GetListValueA is added on both sides of a position, so it
                    // acts as the distance from a view's position to its left and right edges.
                    double gap = spareWidth / 3d;
                    x1 = left + gap + GetListValueA(outline1);
                    x2 = x1 + GetListValueA(outline1) + gap + GetListValueA(outline2);
                }
                else
                {
                    // one above the other
                    x1 = x2 = centerX * 0.9;
                    double gap = spareHeight / 3d;
                    y1 = ReadMeasureD() + gap + GetListValueB(outline1);
                    y2 = y1 + GetListValueB(outline1) + gap + GetListValueB(outline2);
                }
            }
            else if (viewCount == 3)
            {
                // The three-view frame runs from left to SheetOffsetY and from ViewGap to
                // SheetOffsetX, each inset by ViewGap.
                double right = SheetScaler.SheetOffsetY - SheetScaler.ViewGap;
                double bottom = SheetScaler.ViewGap;
                double top = SheetScaler.SheetOffsetX - SheetScaler.ViewGap;
                // When ReadMeasureE() is less than 1.2 times view 1's width, the bottom edge is
                // raised to ReadMeasureF(). Likewise, when ReadMeasureG() is under 1.1 times view
                // 1's height, the right edge is pulled in to ReadMeasureH().
                if (ReadMeasureE() < outline1.Width * 1.2)
                {
                    bottom = ReadMeasureF();
                }
                if (ReadMeasureG() < outline1.Height * 1.1)
                {
                    right = ReadMeasureH();
                }
                // View 1 sits top-left, view 2 below it and view 3 to its right. The horizontal
                // spare is therefore split around views 1 and 3, and the vertical spare around
                // views 2 and 1, each into three gaps.
                double gapX = (right - left - outline1.Width - outline3.Width) / 3d;
                double gapY = (top - bottom - outline1.Height - outline2.Height) / 3d;
                x1 = x2 = left + gapX + GetListValueA(outline1);
                x3 = x1 + GetListValueA(outline1) + gapX + GetListValueA(outline3);
                y2 = bottom + gapY + GetListValueB(outline2);
                // Rows are built from the bottom up: view 2 first, then views 1 and 3 one gap
                // above it.
                y1 = y3 = y2 + GetListValueB(outline2) + GetListValueB(outline1) + gapY;
                // When view 2's right side passes ReadMeasureH() while its bottom falls below
                // ReadMeasureF(), views 1 and 2 move to x = VerticalMargin + half of
                // ReadMeasureE(). View 3 keeps its x.
                if (x2 + GetListValueA(outline2) > ReadMeasureH() && y2 - GetListValueB(outline2) < ReadMeasureF())
                {
                    x1 = x2 = SheetScaler.VerticalMargin + ReadMeasureE() * 0.5;
                }
            }
            else if (viewCount == 4)
            {
                // Corner placement is tried only when CornerReserve is positive. Each of the three
                // checks below turns it off and redraws the frame with a different right or bottom
                // edge.
                bool useCorner = SheetScaler.CornerReserve > 0d;
                double top = SheetScaler.SheetOffsetX - SheetScaler.ViewGap;
                double right = SheetScaler.SheetOffsetY - SheetScaler.ViewGap;
                double bottom = SheetScaler.TopMargin + SheetScaler.ViewGap;
                if (useCorner)
                {
                    if (ReadMeasureG() < MinOfTwo(outline1.Height, outline4.Height))
                    {
                        useCorner = false;
                        right = ReadMeasureH();
                        bottom = SheetScaler.ViewGap;
                    }
                    else if (ReadMeasureE() < MinOfTwo(outline1.Width, outline4.Width))
                    {
                        useCorner = false;
                        bottom = ReadMeasureF();
                    }
                    else if (ReadMeasureG() > outline1.Height * 1.2 + outline4.Height * 1.2)
                    {
                        useCorner = false;
                        bottom = ReadMeasureF();
                    }
                }
                double width = right - left;
                double height = top - bottom;

                if (useCorner)
                {
                    // The factor scales view 4's outline only in the fit tests, running from 2
                    // down toward 0.1 in steps of 0.1. The gaps are computed from the unscaled
                    // sizes. The row test is tried before the column test at each factor, and the
                    // first factor that passes either test wins. If no factor passes, all four
                    // positions keep their initial 0.
                    for (double factor = 2d; factor >= 0.1; factor -= 0.1)
                    {
                        double cornerHeight = ReadMeasureG() - outline4.Height * factor;
                        double cornerWidth = ReadMeasureE() - outline4.Width * factor;
                        double rowSpace = width - outline1.Width * factor - outline3.Width * factor - outline4.Width * factor;
                        double columnSpace = height - outline1.Height * factor - outline2.Height * factor - outline4.Height * factor;
                        if (cornerHeight > 0d && rowSpace > 0d)
                        {
                            // fourth view in the top row
                            double gapX = (width - outline1.Width - outline3.Width - outline4.Width) / 4d;
                            double gapY = (height - outline1.Height - outline2.Height) / 3d;
                            // view 4 is centred vertically within a band ReadMeasureG() high
                            // measured down from top. It sits as a third column after view 3, with
                            // four horizontal gaps across three views.
                            double gapCorner = (ReadMeasureG() - outline4.Height) / 2d;
                            x1 = x2 = left + gapX + GetListValueA(outline1);
                            x3 = x1 + GetListValueA(outline1) + gapX + GetListValueA(outline3);
                            x4 = x3 + GetListValueA(outline3) + gapX + GetListValueA(outline4);
                            y1 = y3 = top - gapY - GetListValueB(outline1);
                            y2 = y1 - GetListValueB(outline1) - gapY - GetListValueB(outline2);
                            y4 = top - gapCorner - GetListValueB(outline4);
                            break;
                        }
                        if (cornerWidth > 0d && columnSpace > 0d)
                        {
                            // fourth view in the left column
                            double gapX = (width - outline1.Width - outline3.Width) / 3d;
                            // With view 4 stacked under view 2 in the left column, the height
                            // holds three views and therefore four gaps.
                            double gapY = (height - outline1.Height - outline2.Height - outline4.Height) / 4d;
                            x1 = x2 = left + gapX + GetListValueA(outline1);
                            x3 = x1 + GetListValueA(outline1) + gapX + GetListValueA(outline3);
                            x4 = left + gapX + GetListValueA(outline4);
                            y1 = y3 = top - gapY - GetListValueB(outline1);
                            y2 = y1 - GetListValueB(outline1) - gapY - GetListValueB(outline2);
                            y4 = y2 - GetListValueB(outline2) - gapY - GetListValueB(outline4);
                            break;
                        }
                    }
                }
                else
                {
                    // These are the three candidate arrangements for four views. Index 0 puts view
                    // 4 under view 3, index 1 puts it to the right of view 3 in the top row, and
                    // index 2 puts it under view 2 in the left column. Each pair of entries is the
                    // free width and height that arrangement leaves.
                    double restWidth = width - outline1.Width - outline3.Width;
                    double restHeight = height - outline1.Height - outline2.Height;
                    double[] widthSpaces = new double[]
                    {
                        width - outline1.Width - MaxOfTwo(outline3.Width, outline4.Width),
                        restWidth - outline4.Width,
                        MinOfTwo(width - outline4.Width, restWidth)
                    };
                    double[] heightSpaces = new double[]
                    {
                        height - outline1.Height - MaxOfTwo(outline2.Height, outline4.Height),
                        MinOfTwo(restHeight, height - outline4.Height),
                        restHeight - outline4.Height
                    };

                    int layout = -1;
                    // The required share of the frame starts at 90% and drops by 5% per pass. At
                    // each ratio the lowest index that passes wins. Example: with width 300 and
                    // height 200, the first pass needs spaces above 270 and 180. Because the ratio
                    // goes down to -1, a negative space can still qualify. If nothing qualifies,
                    // the layout stays -1 and the four positions keep 0.
                    for (double ratio = 0.9; ratio >= -1d && layout < 0; ratio -= 0.05)
                    {
                        for (int i = 0; i < 3 && layout < 0; i++)
                        {
                            if (widthSpaces[i] > width * ratio && heightSpaces[i] > height * ratio)
                            {
                                layout = i;
                            }
                        }
                    }

                    if (layout == 0)
                    {
                        // Each gap count is one more than the number of views along that axis: two
                        // columns and two rows here.
                        double gapX = widthSpaces[0] / 3d;
                        double gapY = heightSpaces[0] / 3d;
                        x1 = x2 = left + gapX + GetListValueA(outline1);
                        x3 = x1 + GetListValueA(outline1) + gapX + GetListValueA(outline3);
                        // view 4 shares view 3's column, one gap below view 1's row.
                        x4 = x1 + GetListValueA(outline1) + gapX + GetListValueA(outline4);
                        y1 = y3 = top - gapY - GetListValueB(outline1);
                        y2 = y1 - GetListValueB(outline1) - gapY - GetListValueB(outline2);
                        y4 = y1 - GetListValueB(outline1) - gapY - GetListValueB(outline4);
                    }
                    else if (layout == 1)
                    {
                        double gapX = widthSpaces[1] / 4d;
                        double gapY = heightSpaces[1] / 3d;
                        x1 = x2 = left + gapX + GetListValueA(outline1);
                        x3 = x1 + GetListValueA(outline1) + gapX + GetListValueA(outline3);
                        x4 = x3 + GetListValueA(outline3) + gapX + GetListValueA(outline4);
                        y1 = y3 = top - gapY - GetListValueB(outline1);
                        y2 = y1 - GetListValueB(outline1) - gapY - GetListValueB(outline2);
                        y4 = top - gapY - GetListValueB(outline4);
                    }
                    else if (layout == 2)
                    {
                        double gapX = widthSpaces[2] / 3d;
                        double gapY = heightSpaces[2] / 4d;
                        x1 = x2 = left + gapX + GetListValueA(outline1);
                        x3 = x1 + GetListValueA(outline1) + gapX + GetListValueA(outline3);
                        x4 = left + gapX + GetListValueA(outline4);
                        y1 = y3 = top - gapY - GetListValueB(outline1);
                        y2 = y1 - GetListValueB(outline1) - gapY - GetListValueB(outline2);
                        y4 = y2 - GetListValueB(outline2) - gapY - GetListValueB(outline4);
                    }
                }
            }
            else if (viewCount >= 5)
            {
                // The five-view frame always uses ReadMeasureF() as its bottom edge and does not
                // apply the three-view adjustments.
                double right = SheetScaler.SheetOffsetY - SheetScaler.ViewGap;
                double bottom = ReadMeasureF();
                double top = SheetScaler.SheetOffsetX - SheetScaler.ViewGap;
                double width = right - left;
                double height = top - bottom;
                double restWidth = width - outline1.Width - outline3.Width;
                double restHeight = height - outline1.Height - outline2.Height;

                // There are nine candidate arrangements for five views. In every case views 1 and
                // 3 share the top row and view 2 sits under view 1. The branches below show where
                // views 4 and 5 go for each index.
                double[] widthSpaces = new double[]
                {
                    width - outline1.Width - MaxOfTwo(outline3.Width, outline4.Width) - outline5.Width,
                    restWidth - outline4.Width - outline5.Width,
                    MinOfTwo(width - outline5.Width, width - outline1.Width - MaxOfTwo(outline3.Width, outline4.Width)),
                    width - MaxOfTwo(outline1.Width, outline5.Width) - MaxOfTwo(outline3.Width, outline4.Width),
                    MinOfTwo(restWidth - outline5.Width, width - outline2.Width - outline4.Width),
                    MinOfTwo(restWidth, width - MaxOfTwo(outline4.Width, outline5.Width)),
                    MinOfTwo(restWidth, width - outline4.Width - outline5.Width),
                    restWidth - outline5.Width,
                    width - outline1.Width - MaxOfTwo(MaxOfTwo(outline3.Width, outline4.Width), outline5.Width)
                };
                double[] heightSpaces = new double[]
                {
                    MinOfTwo(height - outline1.Height - MaxOfTwo(outline2.Height, outline4.Height), height - outline5.Height),
                    MinOfTwo(restHeight, height - MaxOfTwo(outline4.Height, outline5.Height)),
                    height - outline1.Height - MaxOfTwo(outline2.Height, outline4.Height) - outline5.Height,
                    MinOfTwo(restHeight - outline5.Height, height - outline3.Height - outline4.Height),
                    height - MaxOfTwo(outline1.Height, outline5.Height) - MaxOfTwo(outline2.Height, outline4.Height),
                    restHeight - outline4.Height - outline5.Height,
                    restHeight - MaxOfTwo(outline4.Height, outline5.Height),
                    restHeight - outline4.Height,
                    height - outline1.Height - MaxOfTwo(outline2.Height, outline4.Height * 1.05 + outline5.Height * 1.05)
                };

                int layout = -1;
                // This search works like the four-view search but starts at 70% and checks all
                // nine candidates per ratio, with lower indices winning ties.
                for (double ratio = 0.7; ratio >= -1d && layout < 0; ratio -= 0.05)
                {
                    for (int i = 0; i < widthSpaces.Length && layout < 0; i++)
                    {
                        if (widthSpaces[i] > width * ratio && heightSpaces[i] > height * ratio)
                        {
                            layout = i;
                        }
                    }
                }

                // When no ratio admits any candidate, the free spaces are scored instead.
                if (layout < 0)
                {
                    // no layout fits: take the one with the largest free space
                    int best = -1;
                    try
                    {
                        double bestScore = 0d;
                        for (int i = 0; i < widthSpaces.Length; i++)
                        {
                            // A candidate with a negative width or height space is never chosen
                            // here.
                            if (widthSpaces[i] < 0d || heightSpaces[i] < 0d)
                            {
                                continue;
                            }
                            // Scaling by 100 and raising to the fourth power lets the single
                            // largest space dominate the score. Example: spaces of 0.05 and 0.02
                            // become 5 and 2, scoring 625 + 16 = 641.
                            double w = widthSpaces[i] * 100d;
                            double h = heightSpaces[i] * 100d;
                            w = w * w * w * w;
                            h = h * h * h * h;
                            if (w + h > bestScore)
                            {
                                bestScore = w + h;
                                best = i;
                            }
                        }
                    }
                    catch
                    {
                    }
                    // Because layout is -1 at this point, the best-scoring candidate is adopted
                    // whenever one was found. Otherwise no branch below runs and all five
                    // positions keep 0.
                    if (layout != best && best >= 0)
                    {
                        layout = best;
                    }
                }

                if (layout == 0)
                {
                    // Layout 0: view 4 goes under view 3. View 5 gets a third column past the
                    // wider of views 3 and 4, at the top, giving four horizontal gaps.
                    double gapX = widthSpaces[0] / 4d;
                    double gapY = heightSpaces[0] / 3d;
                    x1 = x2 = left + gapX + GetListValueA(outline1);
                    x3 = x1 + GetListValueA(outline1) + gapX + GetListValueA(outline3);
                    x4 = x1 + GetListValueA(outline1) + gapX + GetListValueA(outline4);
                    x5 = MaxOfTwo(x3, x4) + MaxOfTwo(GetListValueA(outline3), GetListValueA(outline4)) + gapX + GetListValueA(outline5);
                    y1 = y3 = top - gapY - GetListValueB(outline1);
                    y2 = y1 - GetListValueB(outline1) - gapY - GetListValueB(outline2);
                    y4 = y1 - GetListValueB(outline1) - gapY - GetListValueB(outline4);
                    y5 = top - gapY - GetListValueB(outline5);
                }
                else if (layout == 1)
                {
                    // Layout 1: views 1, 3, 4 and 5 share the top row, giving five horizontal
                    // gaps.
                    double gapX = widthSpaces[1] / 5d;
                    double gapY = heightSpaces[1] / 3d;
                    x1 = x2 = left + gapX + GetListValueA(outline1);
                    x3 = x1 + GetListValueA(outline1) + gapX + GetListValueA(outline3);
                    x4 = x3 + GetListValueA(outline3) + gapX + GetListValueA(outline4);
                    x5 = x4 + GetListValueA(outline4) + gapX + GetListValueA(outline5);
                    y1 = y3 = top - gapY - GetListValueB(outline1);
                    y2 = y1 - GetListValueB(outline1) - gapY - GetListValueB(outline2);
                    y4 = top - gapY - GetListValueB(outline4);
                    y5 = top - gapY - GetListValueB(outline5);
                }
                else if (layout == 2)
                {
                    // Layout 2: view 4 goes under view 3, and view 5 sits at the bottom-left,
                    // measured up from bottom.
                    double gapX = widthSpaces[2] / 4d;
                    double gapY = heightSpaces[2] / 3d;
                    x1 = x2 = left + gapX + GetListValueA(outline1);
                    x3 = x1 + GetListValueA(outline1) + gapX + GetListValueA(outline3);
                    x4 = x1 + GetListValueA(outline1) + gapX + GetListValueA(outline4);
                    x5 = left + gapX + GetListValueA(outline5);
                    y1 = y3 = top - gapY - GetListValueB(outline1);
                    y2 = y1 - GetListValueB(outline1) - gapY - GetListValueB(outline2);
                    y4 = y1 - GetListValueB(outline1) - gapY - GetListValueB(outline4);
                    y5 = bottom + gapY + GetListValueB(outline5);
                }
                else if (layout == 3)
                {
                    // Layout 3: the positions match layout 2, but the gaps are split three ways
                    // across and four ways down.
                    double gapX = widthSpaces[3] / 3d;
                    double gapY = heightSpaces[3] / 4d;
                    x1 = x2 = left + gapX + GetListValueA(outline1);
                    x3 = x1 + GetListValueA(outline1) + gapX + GetListValueA(outline3);
                    x4 = x1 + GetListValueA(outline1) + gapX + GetListValueA(outline4);
                    x5 = left + gapX + GetListValueA(outline5);
                    y1 = y3 = top - gapY - GetListValueB(outline1);
                    y2 = y1 - GetListValueB(outline1) - gapY - GetListValueB(outline2);
                    y4 = y1 - GetListValueB(outline1) - gapY - GetListValueB(outline4);
                    y5 = bottom + gapY + GetListValueB(outline5);
                }
                else if (layout == 4)
                {
                    // Layout 4: view 4 goes under view 3, and view 5 takes a third column in the
                    // top row right of view 3.
                    double gapX = widthSpaces[4] / 4d;
                    double gapY = heightSpaces[4] / 3d;
                    x1 = x2 = left + gapX + GetListValueA(outline1);
                    x3 = x1 + GetListValueA(outline1) + gapX + GetListValueA(outline3);
                    x4 = x1 + GetListValueA(outline1) + gapX + GetListValueA(outline4);
                    x5 = x3 + GetListValueA(outline3) + gapX + GetListValueA(outline5);
                    y1 = y3 = top - gapY - GetListValueB(outline1);
                    y2 = y1 - GetListValueB(outline1) - gapY - GetListValueB(outline2);
                    y4 = y1 - GetListValueB(outline1) - gapY - GetListValueB(outline4);
                    y5 = top - gapY - GetListValueB(outline5);
                }
                else if (layout == 5)
                {
                    // Layout 5: views 1, 2, 4 and 5 form the left column with view 3 beside view
                    // 1, giving five vertical gaps.
                    double gapX = widthSpaces[5] / 3d;
                    double gapY = heightSpaces[5] / 5d;
                    x1 = x2 = left + gapX + GetListValueA(outline1);
                    x3 = x1 + GetListValueA(outline1) + gapX + GetListValueA(outline3);
                    x4 = left + gapX + GetListValueA(outline4);
                    x5 = left + gapX + GetListValueA(outline5);
                    y1 = y3 = top - gapY - GetListValueB(outline1);
                    y2 = y1 - GetListValueB(outline1) - gapY - GetListValueB(outline2);
                    y4 = y2 - GetListValueB(outline2) - gapY - GetListValueB(outline4);
                    y5 = y4 - GetListValueB(outline4) - gapY - GetListValueB(outline5);
                }
                else if (layout == 6)
                {
                    // Layout 6 computes its own gaps instead of using the arrays. The top row
                    // spreads views 1 and 3, a lower row spreads views 4 and 5 side by side under
                    // view 2, and the taller of the two sets the row height.
                    double gapTop = (width - outline1.Width - outline3.Width) / 3d;
                    double gapY = (height - outline1.Height - outline2.Height - MaxOfTwo(outline4.Height, outline5.Height)) / 4d;
                    double gapBottom = (width - outline4.Width - outline5.Width) / 3d;
                    x1 = x2 = left + gapTop + GetListValueA(outline1);
                    x3 = x1 + GetListValueA(outline1) + gapTop + GetListValueA(outline3);
                    x4 = left + gapBottom + GetListValueA(outline4);
                    x5 = x4 + GetListValueA(outline4) + gapBottom + GetListValueA(outline5);
                    y1 = y3 = top - gapY - GetListValueB(outline1);
                    y2 = y1 - GetListValueB(outline1) - gapY - GetListValueB(outline2);
                    y4 = y2 - GetListValueB(outline2) - gapY - GetListValueB(outline4);
                    y5 = y2 - GetListValueB(outline2) - gapY - GetListValueB(outline5);
                }
                else if (layout == 7)
                {
                    // Layout 7: view 4 goes under view 2 in the left column, and view 5 sits right
                    // of view 3 in the top row.
                    double gapX = widthSpaces[7] / 4d;
                    double gapY = heightSpaces[7] / 4d;
                    x1 = x2 = left + gapX + GetListValueA(outline1);
                    x3 = x1 + GetListValueA(outline1) + gapX + GetListValueA(outline3);
                    x4 = left + gapX + GetListValueA(outline4);
                    x5 = x3 + GetListValueA(outline3) + gapX + GetListValueA(outline5);
                    y1 = y3 = top - gapY - GetListValueB(outline1);
                    y2 = y1 - GetListValueB(outline1) - gapY - GetListValueB(outline2);
                    y4 = y2 - GetListValueB(outline2) - gapY - GetListValueB(outline4);
                    y5 = top - gapY - GetListValueB(outline5);
                }
                else if (layout == 8)
                {
                    // Layout 8: views 3, 4 and 5 are stacked in the second column, with view 4
                    // below view 1's row and view 5 below view 4.
                    double gapX = widthSpaces[8] / 3d;
                    double gapY = heightSpaces[8] / 4d;
                    x1 = x2 = left + gapX + GetListValueA(outline1);
                    x3 = x1 + GetListValueA(outline1) + gapX + GetListValueA(outline3);
                    x4 = x1 + GetListValueA(outline1) + gapX + GetListValueA(outline4);
                    x5 = x1 + GetListValueA(outline1) + gapX + GetListValueA(outline5);
                    y1 = y3 = top - gapY - GetListValueB(outline1);
                    y2 = y1 - GetListValueB(outline1) - gapY - GetListValueB(outline2);
                    y4 = y1 - GetListValueB(outline1) - gapY - GetListValueB(outline4);
                    y5 = y4 - GetListValueB(outline4) - gapY - GetListValueB(outline5);
                }
            }

            // Only views that exist get a new Position, as a two-element array holding x and y.
            if (view1 != null)
            {
                view1.Position = new double[] { x1, y1 };
            }
            if (view2 != null)
            {
                view2.Position = new double[] { x2, y2 };
            }
            if (view3 != null)
            {
                view3.Position = new double[] { x3, y3 };
            }
            if (view4 != null)
            {
                view4.Position = new double[] { x4, y4 };
            }
            if (view5 != null)
            {
                view5.Position = new double[] { x5, y5 };
            }
            // The final redraw shows the moved views.
            RedrawModelGraphics(model);
        }
    }
}
