/*
 * Fits up to five views on the current sheet of a SolidWorks drawing by first settling a sheet
 * scale and then computing and writing a position for each view. The scale starts from
 * SheetScaler's ratio and is capped by the largest scale the views allow. It is then raised in
 * fixed steps while the summed view area stays below a threshold. Views and their measurers are
 * paired by index from one SheetScaler, and the view count picks the layout branch. The first view
 * is the anchor: the others go at larger x (to its right) or larger y (above it). RedrawGraphics
 * runs after each scale change and again after the views are moved.
 */
namespace DrawingLayout;
internal partial class MainForm : System.Windows.Forms.Form {
    private void LayoutDrawingViews(
        SolidWorks.Interop.sldworks.ModelDoc2 c,
        SolidWorks.Interop.sldworks.DrawingDoc d)
    {
        var sheet = (SolidWorks.Interop.sldworks.Sheet)d.GetCurrentSheet();

        var viewSet = new DrawingScaling.SheetScaler(null, sheet);

        // fitScale is the ceiling for every later scale: the start value is clamped to it, and the
        // loop backs off before reaching it.
        var fitScale = viewSet.GetMaximumScale(DrawingExport2.DrawingSheetReader.GetAllViews(d));
        var scale = DrawingScaling.SheetScaler.ScaleDenominator / DrawingScaling.SheetScaler.ScaleNumerator;
        // If the starting ratio is already larger than the views allow, the sheet is rescaled to
        // fitScale at once and the loop starts from there.
        if (scale > fitScale)
        {
            DrawingScaling.SheetScaler.ApplyBestScale(sheet, fitScale, 1d, true, false, ((Bootstrap5.AppInitializer)ContextHandle).Tokens);
            scale = fitScale;
        }

        bool scaled;
        double occupied = DrawingScaling.SheetScaler.SumViewAreas(viewSet.sheetViews, false);
        // The step is a fifth of the scale at this point and stays fixed, so a scale of 0.5 grows
        // by 0.1 per pass.
        var scaleStep = scale / 5d;
        var attempt = 0;

        // Enlarge the sheet scale step by step while the views fill too little of the sheet.
        while (occupied < GetDefaultScale() * Bootstrap5.AppInitializer.DefaultThreshold)
        {
            // With a start of 0.5 and fitScale 2, the passes set 0.6, 0.7 and so on up to 1.1;
            // that sixth successful SetScale makes attempt 6 and ends the loop. If a step reaches
            // fitScale or SetScale fails, that step is undone before leaving.
            scale += scaleStep;
            if (scale >= fitScale)
            {
                scale -= scaleStep;
                break;
            }
            scaled = sheet.SetScale(scale, 1d, true, false);
            if (!scaled)
            {
                scale -= scaleStep;
                break;
            }
            attempt++;
            // Unlike the two breaks above, this break keeps the scale that was just set, and it
            // skips the redraw and the area reading.
            if (attempt > 5)
            {
                break;
            }
            RedrawGraphics(c);
            occupied = DrawingScaling.SheetScaler.SumViewAreas(viewSet.sheetViews, false);
        }

        // The final scale is applied even when the loop never ran. ContextHandle must be an
        // AppInitializer, or the cast throws.
        DrawingScaling.SheetScaler.ApplyBestScale(sheet, scale, 1d, true, false, ((Bootstrap5.AppInitializer)ContextHandle).Tokens);
        RedrawGraphics(c);

        const double minimumGap = 0.01;
        var viewCount = GetViewCount(viewSet.sheetViews);

        SolidWorks.Interop.sldworks.View firstView = null;
        SolidWorks.Interop.sldworks.View secondView = null;
        SolidWorks.Interop.sldworks.View thirdView = null;
        SolidWorks.Interop.sldworks.View fourthView = null;
        SolidWorks.Interop.sldworks.View fifthView = null;

        BoundsModel.ViewLayoutMeasurer first = null;
        BoundsModel.ViewLayoutMeasurer second = null;
        BoundsModel.ViewLayoutMeasurer third = null;
        BoundsModel.ViewLayoutMeasurer fourth = null;
        BoundsModel.ViewLayoutMeasurer fifth = null;

        // sheetViews and labelEntries are read at the same index, so both must hold at least
        // viewCount entries in matching order. Views past the fifth are never picked up.
        if (viewCount >= 1)
        {
            firstView = viewSet.sheetViews[0];
            first = viewSet.labelEntries[0];
            AddViewToList(first, firstView);
        }

        if (viewCount >= 2)
        {
            secondView = viewSet.sheetViews[1];
            second = viewSet.labelEntries[1];
            AddViewToList(second, secondView);
        }

        if (viewCount >= 3)
        {
            thirdView = viewSet.sheetViews[2];
            third = viewSet.labelEntries[2];
            AddViewToList(third, thirdView);
        }

        if (viewCount >= 4)
        {
            fourthView = viewSet.sheetViews[3];
            fourth = viewSet.labelEntries[3];
            AddViewToList(fourth, fourthView);
        }

        if (viewCount >= 5)
        {
            fifthView = viewSet.sheetViews[4];
            fifth = viewSet.labelEntries[4];
            AddViewToList(fifth, fifthView);
        }

        var margin = DrawingScaling.SheetScaler.MinimumMargin;
        var tolerance = DrawingScaling.SheetScaler.Tolerance;
        // centerX and centerY are used only for a lone view, the two-view cases and the fifth
        // view's default x.
        var centerX = GetDefaultMargin() * 0.5 + margin;
        var centerY = GetDefaultSpacing() * 0.5 + GetDefaultHeight();

        // Coordinates of views that don't exist stay 0 and are never written.
        double x1 = 0;
        double x2 = 0;
        double x3 = 0;
        double x4 = 0;
        double x5 = 0;
        double y1 = 0;
        double y2 = 0;
        double y3 = 0;
        double y4 = 0;
        double y5 = 0;

        if (viewCount == 1)
        {
            x1 = centerX;
            y1 = centerY;
        }
        else if (viewCount == 2)
        {
            // Free space is GetDefaultMargin() across or GetDefaultSpacing() up, minus both views'
            // full sizes. The two views line up along the axis that has more of it.
            var freeX = GetDefaultMargin() - first.Width - second.Width;
            var freeY = GetDefaultSpacing() - first.Height - second.Height;
            if (freeX > freeY)
            {
                // Side by side.
                y1 = y2 = centerY;
                // This leaves three equal gaps: before, between and after. The sums add
                // GetViewWidth on both sides of a position, so they use it as the distance from a
                // view's position to its edge. For example, margin 10, gapX 30 and values of 40
                // and 20 give x1 = 80 and x2 = 80 + 40 + 30 + 20 = 170.
                var gapX = freeX / 3d;
                x1 = margin + gapX + GetViewWidth(first);
                x2 = x1 + GetViewWidth(first) + gapX + GetViewWidth(second);
            }
            else
            {
                // One above the other.
                x1 = x2 = centerX * 0.9;
                var gapY = freeY / 3d;
                y1 = GetDefaultHeight() + gapY + GetViewHeight(first);
                y2 = y1 + GetViewHeight(first) + gapY + GetViewHeight(second);
            }
        }
        else if (viewCount == 3)
        {
            // The three views form an L. Second shares the first view's x at a larger y, and third
            // shares its y at a larger x.
            var freeX = GetDefaultMargin() - first.Width - third.Width;
            var freeY = GetDefaultSpacing() - first.Height - second.Height;
            var gapX = freeX / 3d;
            var gapY = freeY / 3d;
            x1 = x2 = margin + gapX + GetViewWidth(first);
            x3 = x1 + GetViewWidth(first) + gapX + GetViewWidth(third);
            y1 = y3 = GetDefaultHeight() + gapY + GetViewHeight(first);
            y2 = y1 + GetViewHeight(first) + gapY + GetViewHeight(second);

            // If the third view's right edge passes GetDefaultWidth() + margin while its lower
            // edge is below GetSheetWidth(), the row is lifted until the first view's lower edge
            // clears GetSheetWidth() by tolerance. The second view is shifted up by 0.4 ×
            // GetSheetWidth() rather than recomputed from the new y1.
            if (x3 + GetViewWidth(third) > GetDefaultWidth() + margin
                && y3 - GetViewHeight(third) < GetSheetWidth())
            {
                y1 = y3 = GetSheetWidth() + tolerance + GetViewHeight(first);
                y2 += GetSheetWidth() * 0.4;
            }
        }
        else if (viewCount == 4)
        {
            var freeX = GetDefaultMargin() - first.Width - third.Width;
            var freeY = GetDefaultSpacing() - first.Height - second.Height;
            // The side values subtract the larger of the two views that share a column (third,
            // fourth) or a row (second, fourth).
            var sideFreeX = GetDefaultMargin() - first.Width - MaxOfTwo(third.Width, fourth.Width);
            var sideFreeY = GetDefaultSpacing() - first.Height - MaxOfTwo(second.Height, fourth.Height);

            // When under 0.01 is left beside the first view but freeY still holds the fourth view
            // plus a margin, the fourth goes at the left in its own row above the second.
            // sideFreeY then also loses the smaller of the second and fourth heights, so the three
            // rows share what is left.
            if (sideFreeX < 0.01 && freeY > fourth.Height + margin)
            {
                sideFreeY -= MinOfTwo(second.Height, fourth.Height);
                x1 = x2 = margin + freeX * 0.3 + GetViewWidth(second);
                x4 = margin + freeX * 0.3 + GetViewWidth(fourth);
                x3 = x1 + GetViewWidth(first) + freeX * 0.3 + GetViewWidth(third);
                y1 = y3 = GetDefaultHeight() + sideFreeY * 0.3 + GetViewHeight(first);
                y2 = y1 + sideFreeY * 0.3 + GetViewHeight(first) + GetViewHeight(second);
                y4 = y2 + sideFreeY * 0.2 + GetViewHeight(second) + GetViewHeight(fourth);
            }
            else
            {
                // Otherwise the views form a 2×2 grid with each column and row spaced for its
                // larger view. Only 0.8 of a third of the side space goes on the left.
                var gapX = sideFreeX / 3d;
                var gapY = sideFreeY / 3d;
                x1 = x2 = margin + gapX * 0.8 + GetViewWidth(first);
                x3 = x4 = x1 + GetViewWidth(first) + gapX + MaxOfTwo(GetViewWidth(third), GetViewWidth(fourth));
                y1 = y3 = GetDefaultHeight() + gapY + GetViewHeight(first);
                y2 = y4 = y1 + GetViewHeight(first) + gapY + MaxOfTwo(GetViewHeight(second), GetViewHeight(fourth));
            }

            // This applies the same lift rule as for three views, with the upper views shifted by
            // 0.3 × GetSheetWidth().
            if (x3 + GetViewWidth(third) > GetDefaultWidth() + margin
                && y3 - GetViewHeight(third) < GetSheetWidth())
            {
                y1 = y3 = GetSheetWidth() + tolerance + GetViewHeight(first);
                y2 += GetSheetWidth() * 0.3;
                y4 += GetSheetWidth() * 0.3;
            }

            // Move the fourth view away from the third one where they overlap.
            if (x4 - GetViewWidth(fourth) < x3 + GetViewWidth(third)
                && y4 - GetViewHeight(fourth) < y3 + GetViewHeight(third))
            {
                // The overlaps are how far the fourth view's left edge runs inside the third's
                // right edge and how far its lower edge runs below the third's upper edge. Only
                // these two edge pairs are tested.
                var overlapX = x3 + GetViewWidth(third) - (x4 - GetViewWidth(fourth));
                var overlapY = y3 + GetViewHeight(third) - (y4 - GetViewHeight(fourth));
                // If pushing the fourth view right by the full overlap keeps its right edge under
                // UpperBound, the fourth moves 0.6 of it right and the third 0.6 left. An overlap
                // of 10 therefore opens a space of 12. Otherwise the fourth view moves up by
                // overlapY.
                if (x4 + overlapX + GetViewWidth(fourth) < DrawingScaling.SheetScaler.UpperBound)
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
            // roomX and roomY are the space beside and above the first view alone.
            var freeX = GetDefaultMargin() - first.Width - third.Width;
            var freeY = GetDefaultSpacing() - first.Height - second.Height;
            var roomX = GetDefaultMargin() - first.Width;
            var roomY = GetDefaultSpacing() - first.Height;

            bool wide;
            // When freeX exceeds freeY, wide means the fourth and fifth fit side by side in 95% of
            // roomX. Otherwise wide means they don't fit stacked in roomY.
            if (freeX > freeY)
            {
                wide = fourth.Width + fifth.Width < roomX * 0.95;
            }
            else
            {
                wide = !(fourth.Height + fifth.Height < roomY);
            }

            if (wide)
            {
                // Spare is clamped at zero so that oversized views are not pulled closer by a
                // negative gap.
                var spareX = roomX - MaxOfTwo(third.Width, fourth.Width) - fifth.Width;
                var spareY = roomY - MaxOfTwo(second.Height, fourth.Height);
                if (spareX < 0d)
                {
                    spareX = 0d;
                }
                if (spareY < 0d)
                {
                    spareY = 0d;
                }

                x1 = x2 = margin + spareX * 0.2 + GetViewWidth(first);
                x3 = x1 + GetViewWidth(first) + spareX * 0.2 + GetViewWidth(third);
                x4 = x1 + GetViewWidth(first) + spareX * 0.2 + GetViewWidth(fourth);
                x5 = MaxOfTwo(x3 + GetViewWidth(third), x4 + GetViewWidth(fourth)) + spareX * 0.2 + GetViewWidth(fifth);
                y1 = y3 = GetDefaultHeight() + spareY * 0.3 + GetViewHeight(first);
                y2 = y1 + GetViewHeight(first) + GetViewHeight(second) + spareY * 0.3;
                // The fourth view hangs down from TotalExtent by a margin, its half-height and 0.2
                // of spareY. The fifth sits midway in y between the first row and the fourth view.
                y4 = DrawingScaling.SheetScaler.TotalExtent - margin - GetViewHeight(fourth) - spareY * 0.2;
                y5 = (y3 + y4) / 2d;
            }
            else
            {
                var stacked = false;
                // stacked puts the fifth view at the top of the left column. It needs the fourth
                // view under 1.3× as wide as the third and over 1.5× as tall as the second, and
                // the fifth under 1.3× as wide as the first.
                if (fourth.Width < third.Width * 1.3
                    && fourth.Height > second.Height * 1.5
                    && fifth.Width < first.Width * 1.3)
                {
                    stacked = true;
                }

                var spareX = roomX - MaxOfTwo(third.Width, fourth.Width);
                var spareY = roomY - MaxOfTwo(second.Height, fourth.Height) - fifth.Height;
                if (stacked)
                {
                    // When stacked, the second and fifth views plus minimumGap compete with the
                    // fourth view for the height above the first.
                    spareY = roomY - MaxOfTwo(second.Height + minimumGap + fifth.Height, fourth.Height);
                }
                if (spareX < 0d)
                {
                    spareX = 0d;
                }
                if (spareY < 0d)
                {
                    spareY = 0d;
                }

                x1 = x2 = margin + spareX * 0.3 + GetViewWidth(first);
                x3 = x1 + GetViewWidth(first) + spareX * 0.2 + GetViewWidth(third);
                x4 = x1 + GetViewWidth(first) + spareX * 0.2 + GetViewWidth(fourth);
                // Unless stacked, the fifth view takes the centred x.
                x5 = centerX;
                if (stacked)
                {
                    x5 = margin + spareX * 0.3 + GetViewWidth(fifth);
                }
                y1 = y3 = GetDefaultHeight() + spareY * 0.3 + GetViewHeight(first);
                y2 = y1 + GetViewHeight(first) + GetViewHeight(second) + spareY * 0.2;
                y4 = y1 + GetViewHeight(first) + GetViewHeight(fourth) + spareY * 0.2;
                // The fifth view hangs from TotalExtent by tolerance, its half-height and 0.2 of
                // spareY.
                y5 = DrawingScaling.SheetScaler.TotalExtent - tolerance - GetViewHeight(fifth) - spareY * 0.2;
            }

            // Move the fourth view away from the third one where they overlap.
            if (x4 - GetViewWidth(fourth) < x3 + GetViewWidth(third)
                && y4 - GetViewHeight(fourth) < y3 + GetViewHeight(third))
            {
                var overlapX = x3 + GetViewWidth(third) - (x4 - GetViewWidth(fourth));
                var overlapY = y3 + GetViewHeight(third) - (y4 - GetViewHeight(fourth));
                // This is the same overlap test as for four views. Here the fourth and fifth views
                // both move right by the full overlap, but only if the fourth's shifted right edge
                // plus the fifth view's width stays under UpperBound. Otherwise the fourth view
                // moves up.
                if (x4 + overlapX + GetViewWidth(fourth) + fifth.Width < DrawingScaling.SheetScaler.UpperBound)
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

        // Position takes an {x, y} pair. Views left null are skipped, so with no views only the
        // scale changes.
        if (firstView != null)
        {
            firstView.Position = new[] { x1, y1 };
        }

        if (secondView != null)
        {
            secondView.Position = new[] { x2, y2 };
        }

        if (thirdView != null)
        {
            thirdView.Position = new[] { x3, y3 };
        }

        if (fourthView != null)
        {
            fourthView.Position = new[] { x4, y4 };
        }

        if (fifthView != null)
        {
            fifthView.Position = new[] { x5, y5 };
        }

        RedrawGraphics(c);
    }
}
