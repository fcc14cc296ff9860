/*
 * Scales the current drawing sheet to its views and then places those views. The scale is first
 * capped at the largest the views allow. It is then raised in steps until the summed view area
 * reaches ReadMeasureA() times the configured tolerance, and the model is redrawn so view outlines
 * reflect the final size. Up to five views and their outlines from the same SheetScaler are
 * registered with AddViewToList and get coordinates from a layout chosen by view count. Corner and
 * overlap checks can shift them before every position is written and the model is redrawn again.
 */
using System.Runtime.CompilerServices;
using DrawingSheetScale;
using ViewAnalysis;
using SolidWorksDrawingTools2;

namespace DrawingLayout {
    internal partial class DrawingLayoutForm : System.Windows.Forms.Form {
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ArrangeViews(SolidWorks.Interop.sldworks.ModelDoc2 c, SolidWorks.Interop.sldworks.DrawingDoc d) {
            var tb = (SolidWorks.Interop.sldworks.Sheet)d.GetCurrentSheet();
            // The scaler's Views and Notes lists are read by the same index below, so Views[i] is
            // always paired with Notes[i].
            var nma = new SheetScaler(null, tb);

            double maxScale = nma.GetMaximumScale(DrawingViewHelper.GetDrawingViews(d));
            // The starting scale comes from the static SheetScaler ratio, not from the sheet
            // itself; for example, a denominator of 2 over a numerator of 1 gives 2, which is then
            // cut to maxScale if that is smaller.
            double scale = SheetScaler.ScaleDenominator / SheetScaler.ScaleNumerator;

            if (scale > maxScale) {
                SheetScaler.ApplyBestScale(tb, maxScale, 1.0, true, false, ((StateFlags.ConfigurationData)configurationData).ExcludedNames);
                scale = maxScale;
            }

            double area = SheetScaler.SumViewAreas(nma.Views, false);
            // The step stays fixed from the possibly capped scale, so growth is linear: starting
            // at 0.5 with maxScale 0.8, the scale 0.6 is set, then 0.7, and 0.8 hits the cap and
            // falls back to 0.7.
            double step = scale / 5;
            var attempts = 0;

            // SumViewAreas is only read again after a redraw; if the first area already meets the
            // target, the body never runs and the starting scale is kept.
            while (area < ReadMeasureA() * StateFlags.ConfigurationData.Tolerance) {
                scale += step;

                // A step that would reach maxScale, or that SetScale rejects, is never applied, and
                // scale goes back to the last value set for the final ApplyBestScale.
                if (scale >= maxScale) { scale -= step; break; }

                if (!tb.SetScale(scale, 1.0, true, false)) { scale -= step; break; }

                // Attempts counts successful SetScale calls, and on the sixth the loop exits
                // without undoing the step, so that last applied scale is the one ApplyBestScale
                // receives.
                if (++attempts > 5) break;

                RedrawModelGraphics(c);
                area = SheetScaler.SumViewAreas(nma.Views, false);
            }

            // The redraw after the final scale refreshes the outline sizes that every layout
            // branch below reads.
            SheetScaler.ApplyBestScale(tb, scale, 1.0, true, false, ((StateFlags.ConfigurationData)configurationData).ExcludedNames);
            RedrawModelGraphics(c);

            double verticalGap = 0.01;
            // Only the first five views are placed; any beyond the fifth keep their place.
            int count = GetViewCount(nma.Views);

            SolidWorks.Interop.sldworks.View view1 = null, view2 = null, view3 = null, view4 = null, view5 = null;
            OutlineAnalyzer outline1 = null, outline2 = null, outline3 = null, outline4 = null, outline5 = null;

            // Views are registered with AddViewToList before any coordinate is computed; unused
            // slots stay null, and that is what skips their Position assignment at the end.
            if (count >= 1) {
                view1 = nma.Views[0];
                outline1 = nma.Notes[0];
                AddViewToList(outline1, view1);
            }

            if (count >= 2) {
                view2 = nma.Views[1];
                outline2 = nma.Notes[1];
                AddViewToList(outline2, view2);
            }

            if (count >= 3) {
                view3 = nma.Views[2];
                outline3 = nma.Notes[2];
                AddViewToList(outline3, view3);
            }

            if (count >= 4) {
                view4 = nma.Views[3];
                outline4 = nma.Notes[3];
                AddViewToList(outline4, view4);
            }

            if (count >= 5) {
                view5 = nma.Views[4];
                outline5 = nma.Notes[4];
                AddViewToList(outline5, view5);
            }

            double margin = SheetScaler.SheetMargin;
            double gap = SheetScaler.ViewGap;
            // Layouts measure x from margin and y from ReadMeasureD(), inside an area
            // ReadMeasureB() wide and ReadMeasureC() high; GetListValueA/B are added on both sides
            // of a coordinate, so they act as the reach from a view's position to its edge.
            double centerX = ReadMeasureB() * 0.5 + margin;
            double centerY = ReadMeasureC() * 0.5 + ReadMeasureD();

            double x1 = 0, x2 = 0, x3 = 0, x4 = 0, x5 = 0;
            double y1 = 0, y2 = 0, y3 = 0, y4 = 0, y5 = 0;

            if (count == 1) {
                x1 = centerX;
                y1 = centerY;
            }
            else if (count == 2) {
                // Two views go in a row or a column, whichever way leaves more spare length, split
                // into three equal gaps; with width 0.4 and view widths 0.1 and 0.14, spareX is
                // 0.16 and each gap about 0.053.
                var spareX = ReadMeasureB() - outline1.Width - outline2.Width;
                var spareY = ReadMeasureC() - outline1.Height - outline2.Height;

                if (spareX > spareY) {
                    y1 = y2 = centerY;
                    var gapX = spareX / 3;
                    x1 = margin + gapX + GetListValueA(outline1);
                    x2 = x1 + GetListValueA(outline1) + gapX + GetListValueA(outline2);
                }
                else {
                    x1 = x2 = centerX * 0.9;
                    var gapY = spareY / 3;
                    y1 = ReadMeasureD() + gapY + GetListValueB(outline1);
                    y2 = y1 + GetListValueB(outline1) + gapY + GetListValueB(outline2);
                }
            }
            else if (count == 3) {
                // Three views form an L, with view 2 above view 1 and view 3 right of view 1; the
                // gaps use only the widths of views 1 and 3 and the heights of views 1 and 2.
                var gapX = (ReadMeasureB() - outline1.Width - outline3.Width) / 3;
                var gapY = (ReadMeasureC() - outline1.Height - outline2.Height) / 3;

                x1 = x2 = margin + gapX + GetListValueA(outline1);
                x3 = x1 + GetListValueA(outline1) + gapX + GetListValueA(outline3);
                y1 = y3 = ReadMeasureD() + gapY + GetListValueB(outline1);
                y2 = y1 + GetListValueB(outline1) + gapY + GetListValueB(outline2);

                // If view 3's right edge passes ReadMeasureE() plus margin while its bottom is
                // below ReadMeasureF(), the bottom row is lifted to gap above ReadMeasureF() and
                // view 2 moves up by 40% of ReadMeasureF().
                if (x3 + GetListValueA(outline3) > ReadMeasureE() + margin && y3 - GetListValueB(outline3) < ReadMeasureF()) {
                    y1 = y3 = ReadMeasureF() + gap + GetListValueB(outline1);
                    y2 += ReadMeasureF() * 0.4;
                }
            }
            else if (count == 4) {
                var spareX = ReadMeasureB() - outline1.Width - outline3.Width;
                var spareY = ReadMeasureC() - outline1.Height - outline2.Height;
                // freeX and freeY leave room for the wider, or taller, of the two views that share
                // the right column or the top row.
                var freeX = ReadMeasureB() - outline1.Width - MaxOfTwo(outline3.Width, outline4.Width);
                var freeY = ReadMeasureC() - outline1.Height - MaxOfTwo(outline2.Height, outline4.Height);

                // When the right column has under 0.01 of free width but spareY exceeds view 4's
                // height plus margin, view 4 is stacked above view 2 on the left; otherwise the
                // else branch builds a 2 by 2 grid with view 4 above view 3.
                if (freeX < 0.01 && spareY > outline4.Height + margin) {
                    freeY -= MinOfTwo(outline2.Height, outline4.Height);

                    x1 = x2 = margin + spareX * 0.3 + GetListValueA(outline2);
                    x4 = margin + spareX * 0.3 + GetListValueA(outline4);
                    x3 = x1 + GetListValueA(outline1) + spareX * 0.3 + GetListValueA(outline3);
                    y1 = y3 = ReadMeasureD() + freeY * 0.3 + GetListValueB(outline1);
                    y2 = y1 + freeY * 0.3 + GetListValueB(outline1) + GetListValueB(outline2);
                    y4 = y2 + freeY * 0.2 + GetListValueB(outline2) + GetListValueB(outline4);
                }
                else {
                    var gapX = freeX / 3;
                    var gapY = freeY / 3;

                    x1 = x2 = margin + gapX * 0.8 + GetListValueA(outline1);
                    x3 = x4 = x1 + GetListValueA(outline1) + gapX + MaxOfTwo(GetListValueA(outline3), GetListValueA(outline4));
                    y1 = y3 = ReadMeasureD() + gapY + GetListValueB(outline1);
                    y2 = y4 = y1 + GetListValueB(outline1) + gapY + MaxOfTwo(GetListValueB(outline2), GetListValueB(outline4));
                }

                // This is the same corner check as for three views, with both upper views raised
                // by 30% of ReadMeasureF().
                if (x3 + GetListValueA(outline3) > ReadMeasureE() + margin && y3 - GetListValueB(outline3) < ReadMeasureF()) {
                    y1 = y3 = ReadMeasureF() + gap + GetListValueB(outline1);
                    y2 += ReadMeasureF() * 0.3;
                    y4 += ReadMeasureF() * 0.3;
                }

                // View 4 overlaps view 3 when its left edge is left of view 3's right edge and its
                // bottom is below view 3's top. If moving it right by the overlap stays under
                // SheetScaler.SheetOffsetY, view 4 goes right by 60% of the overlap and views 3
                // and 1 go left; otherwise view 4 rises by the full vertical overlap.
                if (x4 - GetListValueA(outline4) < x3 + GetListValueA(outline3) && y4 - GetListValueB(outline4) < y3 + GetListValueB(outline3)) {
                    var overlapX = x3 + GetListValueA(outline3) - (x4 - GetListValueA(outline4));
                    var overlapY = y3 + GetListValueB(outline3) - (y4 - GetListValueB(outline4));

                    if (x4 + overlapX + GetListValueA(outline4) < SheetScaler.SheetOffsetY) {
                        x4 += overlapX * 0.6;
                        x3 -= overlapX * 0.6;
                        x1 -= overlapX * 0.3;
                    }
                    else {
                        y4 += overlapY;
                    }
                }
            }
            else if (count >= 5) {
                var spareX = ReadMeasureB() - outline1.Width - outline3.Width;
                var spareY = ReadMeasureC() - outline1.Height - outline2.Height;
                var freeWidth = ReadMeasureB() - outline1.Width;
                var freeHeight = ReadMeasureC() - outline1.Height;

                bool sideBySide;

                // When horizontal spare is larger, views 4 and 5 go side by side if their widths
                // fit in 95% of the width left by view 1; otherwise sideBySide holds only when
                // their heights together exceed the height left by view 1.
                if (spareX > spareY) {
                    sideBySide = outline4.Width + outline5.Width < freeWidth * 0.95;
                }
                else {
                    sideBySide = !(outline4.Height + outline5.Height < freeHeight);
                }

                if (sideBySide) {
                    var gapX = freeWidth - MaxOfTwo(outline3.Width, outline4.Width) - outline5.Width;
                    var gapY = freeHeight - MaxOfTwo(outline2.Height, outline4.Height);

                    // With negative gaps clamped to zero, view 1's left edge is never placed left
                    // of margin on a crowded sheet.
                    if (gapX < 0) gapX = 0;
                    if (gapY < 0) gapY = 0;

                    x1 = x2 = margin + gapX * 0.2 + GetListValueA(outline1);
                    x3 = x1 + GetListValueA(outline1) + gapX * 0.2 + GetListValueA(outline3);
                    x4 = x1 + GetListValueA(outline1) + gapX * 0.2 + GetListValueA(outline4);
                    // View 5 goes right of whichever of views 3 and 4 reaches further right,
                    // midway between their y values, while view 4 hangs down from
                    // SheetScaler.SheetOffsetX by margin, its own extent and a gap share.
                    x5 = MaxOfTwo(x3 + GetListValueA(outline3), x4 + GetListValueA(outline4)) + gapX * 0.2 + GetListValueA(outline5);
                    y1 = y3 = ReadMeasureD() + gapY * 0.3 + GetListValueB(outline1);
                    y2 = y1 + GetListValueB(outline1) + GetListValueB(outline2) + gapY * 0.3;
                    y4 = SheetScaler.SheetOffsetX - margin - GetListValueB(outline4) - gapY * 0.2;
                    y5 = (y3 + y4) / 2;
                }
                else {
                    // Stacking needs view 4 under 1.3 times view 3's width and over 1.5 times view
                    // 2's height, and view 5 under 1.3 times view 1's width. View 5 then joins the
                    // left column, and the height budget weighs view 2, verticalGap and view 5
                    // together against view 4.
                    var stacked = outline4.Width < outline3.Width * 1.3
                        && outline4.Height > outline2.Height * 1.5
                        && outline5.Width < outline1.Width * 1.3;

                    var gapX = freeWidth - MaxOfTwo(outline3.Width, outline4.Width);
                    var gapY = freeHeight - MaxOfTwo(outline2.Height, outline4.Height) - outline5.Height;

                    if (stacked) {
                        gapY = freeHeight - MaxOfTwo(outline2.Height + verticalGap + outline5.Height, outline4.Height);
                    }

                    if (gapX < 0) gapX = 0;
                    if (gapY < 0) gapY = 0;

                    x1 = x2 = margin + gapX * 0.3 + GetListValueA(outline1);
                    x3 = x1 + GetListValueA(outline1) + gapX * 0.2 + GetListValueA(outline3);
                    x4 = x1 + GetListValueA(outline1) + gapX * 0.2 + GetListValueA(outline4);
                    // Without stacking, view 5 is centred on centerX and hung from
                    // SheetScaler.SheetOffsetX less gap.
                    x5 = centerX;

                    if (stacked) {
                        x5 = margin + gapX * 0.3 + GetListValueA(outline5);
                    }

                    y1 = y3 = ReadMeasureD() + gapY * 0.3 + GetListValueB(outline1);
                    y2 = y1 + GetListValueB(outline1) + GetListValueB(outline2) + gapY * 0.2;
                    y4 = y1 + GetListValueB(outline1) + GetListValueB(outline4) + gapY * 0.2;
                    y5 = SheetScaler.SheetOffsetX - gap - GetListValueB(outline5) - gapY * 0.2;
                }

                // This is the same overlap test as for four views, but the sideways fix moves both
                // views 4 and 5 right by the whole overlap and must leave room for view 5's width.
                if (x4 - GetListValueA(outline4) < x3 + GetListValueA(outline3) && y4 - GetListValueB(outline4) < y3 + GetListValueB(outline3)) {
                    var overlapX = x3 + GetListValueA(outline3) - (x4 - GetListValueA(outline4));
                    var overlapY = y3 + GetListValueB(outline3) - (y4 - GetListValueB(outline4));

                    if (x4 + overlapX + GetListValueA(outline4) + outline5.Width < SheetScaler.SheetOffsetY) {
                        x4 += overlapX;
                        x5 += overlapX;
                    }
                    else {
                        y4 += overlapY;
                    }
                }
            }

            // Positions are written only once every adjustment is done, so a count of zero moves
            // nothing.
            if (view1 != null) view1.Position = new double[] { x1, y1 };

            if (view2 != null) view2.Position = new double[] { x2, y2 };

            if (view3 != null) view3.Position = new double[] { x3, y3 };

            if (view4 != null) view4.Position = new double[] { x4, y4 };

            if (view5 != null) view5.Position = new double[] { x5, y5 };

            RedrawModelGraphics(c);
        }
    }
}
