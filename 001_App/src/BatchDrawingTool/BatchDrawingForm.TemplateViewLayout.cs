using System.Collections.Generic;
using System.Runtime.CompilerServices;
using SolidWorks.Interop.sldworks;
using ViewBounds = SheetUtilities.ViewBounds;
using ConfigurationPathResolver = DocumentUtilities.ConfigurationPathResolver;

namespace BatchDrawingTool
{
    internal partial class BatchDrawingForm : System.Windows.Forms.Form
    {
        /// <summary>
        /// The layout math below only handles zero to five views. Views past the fifth are scaled,
        /// but they are never given a new position.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void LayoutViews(ModelDoc2 model, DrawingDoc drawing)
        {
            List<View> views = ((ConfigurationPathResolver)activeDocument).EOcJRnmHKpK(drawing);
            double maxWidthRatio = 0d;
            double maxHeightRatio = 0d;
            double occupiedArea = 0d;
            foreach (View view in views)
            {
                iDUH2r3sEUxg2NkXuhAU(view, true);
                NeUlFx3sVyYg417OlHTg(view, 1);
                ViewBounds bounds = new ViewBounds(drawing, view, false);
                // Each view's extent is divided by a per-view value, so the sheet scale is set by
                // the view whose ratio is largest. A view that is small but has an extreme ratio
                // can therefore limit the scale of every other view.
                maxWidthRatio = JeBipO3sKwftycwVIfsG(maxWidthRatio, bounds.mD4m6oRS0G / Kb7EiB3sxmBCJ6skeeKI(view));
                maxHeightRatio = JeBipO3sKwftycwVIfsG(maxHeightRatio, bounds.YDqm7QTkdg / Kb7EiB3sxmBCJ6skeeKI(view));
                // This running total is the area in use at the current scale. The growth loop
                // below keeps going while it is under 30% of the sheet area.
                occupiedArea += bounds.mD4m6oRS0G * bounds.YDqm7QTkdg;
            }

            double widthScale = WGXHwV3s8QK4nsdZ0miS() / maxWidthRatio;
            double heightScale = QXePbt3sHsRVwEL9cWDE() / maxHeightRatio;
            double scale = CZU2yL3smsU9o8N2kRS0(widthScale, heightScale);
            // Aims 20% below the largest scale that fits, leaving room for gaps and annotations.
            // Example: width scale 0.5 and height scale 0.4 give a smaller value of 0.4, which
            // becomes 0.32 before rounding to four places.
            scale *= 0.8;
            scale = RSr57c3sNWmd8Ax2cKRm(scale, 4);

            Sheet sheet = (Sheet)EmZP6P3syBcOnLSrRXlr(drawing);
            double currentScale = ViewBounds.SrIm4Y1DmL / ViewBounds.Y0kmv16crv;
            // The sheet is rescaled only when the current scale is larger than the target. A
            // smaller current scale is left for the stepping loop below, which raises it in steps.
            if (currentScale > scale)
            {
                w9qS7b3sO7mxdyCIVeZK(sheet, scale, 1d, true, false);
            }

            // The step is a fifth of the starting scale and stays fixed during the loop. Example:
            // from 0.1 each pass adds 0.02, so the fifth pass reaches 0.2.
            double scaleStep = currentScale / 5d;
            int attempts = 0;
            // This loop has three exits. It stops when the next step would reach the target scale,
            // when a step cannot be applied, or after more than five applied steps. The last exit
            // prevents endless looping when the area never reaches 30%.
            while (occupiedArea < o1xEfg3s4YtgU4SQtK8P() * 0.3)
            {
                currentScale += scaleStep;
                if (currentScale >= scale)
                {
                    break;
                }
                bool fits = w9qS7b3sO7mxdyCIVeZK(sheet, currentScale, 1d, true, false);
                if (!fits)
                {
                    break;
                }
                // The area must be measured again after every rescale. Otherwise the loop
                // condition would keep using the area from before the first step.
                CSZMr13sLlp2ovuntk9a(model);
                occupiedArea = ViewBounds.llDbGQrZfk(views);
                attempts++;
                if (attempts > 5)
                {
                    // On the last attempt the same scale is applied through a different call, and
                    // the area is measured once more. The layout below then sees the final sizes.
                    nYnj0L3sCYhPivlsrZTC(sheet, currentScale, 1d, true, false);
                    CSZMr13sLlp2ovuntk9a(model);
                    occupiedArea = ViewBounds.llDbGQrZfk(views);
                    break;
                }
            }

            // Views are matched to slots by list order. Index 0 is the anchor, and every other
            // view is placed relative to it. Reordering the list changes the whole layout.
            int viewCount = l4TCTa3szxEBtv5JdnlN(views);
            View view0 = null;
            ViewBounds bounds0 = null;
            // Bounds are read after the rescale, so widths and heights reflect the final scale.
            // Slots past viewCount stay null and are skipped when positions are written.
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

            double left = ViewBounds.MAumZElDsI;
            double centerX = WGXHwV3s8QK4nsdZ0miS() * 0.5 + left;
            double centerY = QXePbt3sHsRVwEL9cWDE() * 0.5 + SIPX0p3bYceFX1msgGeN();
            double x0 = 0d, x1 = 0d, x2 = 0d, x3 = 0d, x4 = 0d;
            double y0 = 0d, y1 = 0d, y2 = 0d, y3 = 0d, y4 = 0d;

            if (viewCount == 1)
            {
                x0 = centerX;
                y0 = centerY;
            }
            else if (viewCount == 2)
            {
                double freeWidth = WGXHwV3s8QK4nsdZ0miS() - bounds0.mD4m6oRS0G - bounds1.mD4m6oRS0G;
                double freeHeight = QXePbt3sHsRVwEL9cWDE() - bounds0.YDqm7QTkdg - bounds1.YDqm7QTkdg;
                // With two views, they go side by side when there is more spare width than spare
                // height, and stacked otherwise. Spare space is split into three equal gaps:
                // before, between and after.
                if (freeWidth > freeHeight)
                {
                    y0 = y1 = centerY;
                    double gapX = freeWidth / 3d;
                    x0 = left + gapX + MEFh7I3b3tHVdGjtnDQC(bounds0);
                    x1 = x0 + MEFh7I3b3tHVdGjtnDQC(bounds0) + gapX + MEFh7I3b3tHVdGjtnDQC(bounds1);
                }
                else
                {
                    // A stacked pair is pulled slightly left of the horizontal centre.
                    x0 = x1 = centerX * 0.9;
                    double gapY = freeHeight / 3d;
                    y0 = SIPX0p3bYceFX1msgGeN() + gapY + UfNfh73bJsFEyfpZAX8e(bounds0);
                    y1 = y0 + UfNfh73bJsFEyfpZAX8e(bounds0) + gapY + UfNfh73bJsFEyfpZAX8e(bounds1);
                }
            }
            else if (viewCount == 3)
            {
                double right = ViewBounds.sUkmSEkQ7C - ViewBounds.Br8monennA;
                double bottom = ViewBounds.Br8monennA;
                double top = ViewBounds.K71mapasXJ - ViewBounds.Br8monennA;
                // The title-block corner is only avoided when the first view fits beside it.
                // Requiring 5% clearance keeps a view from touching it. If the view does not fit
                // there, the bottom or right edge moves in to clear the block completely.
                if (jsOWHl3berrJfyLpDrxa() < bounds0.mD4m6oRS0G * 1.05)
                {
                    bottom = zffHN83b5e3xRAdHqokk();
                }
                if (aQgWhc3bl551DbXHfbwW() < bounds0.YDqm7QTkdg * 1.05)
                {
                    right = F29l3g3bvTUHSG3foihw();
                }
                double freeWidth = right - left - bounds0.mD4m6oRS0G - bounds2.mD4m6oRS0G;
                double freeHeight = top - bottom - bounds0.YDqm7QTkdg - bounds1.YDqm7QTkdg;
                double gapX = freeWidth / 3d;
                double gapY = freeHeight / 3d;
                x0 = x1 = left + gapX + MEFh7I3b3tHVdGjtnDQC(bounds0);
                x2 = x0 + MEFh7I3b3tHVdGjtnDQC(bounds0) + gapX + MEFh7I3b3tHVdGjtnDQC(bounds2);
                y1 = bottom + gapY + UfNfh73bJsFEyfpZAX8e(bounds1);
                y0 = y2 = y1 + UfNfh73bJsFEyfpZAX8e(bounds1) + UfNfh73bJsFEyfpZAX8e(bounds0) + gapY;
                // If view 1 reaches past the title block's left edge and below its top, views 0
                // and 1 move to a fixed column near the left edge. That column is derived from the
                // corner's width.
                if (x1 + MEFh7I3b3tHVdGjtnDQC(bounds1) > F29l3g3bvTUHSG3foihw()
                    && y1 - UfNfh73bJsFEyfpZAX8e(bounds1) < zffHN83b5e3xRAdHqokk())
                {
                    x0 = x1 = ViewBounds.MAumZElDsI + jsOWHl3berrJfyLpDrxa() * 0.5;
                }
            }
            else if (viewCount == 4)
            {
                // A positive value here means the corner can hold view 3 beside or above the title
                // block. The checks below drop that option when view 3 or view 0 would not fit in
                // the corner's height or width.
                bool keepCornerFree = ViewBounds.rAfmAL2Gma > 0d;
                double top = ViewBounds.K71mapasXJ - ViewBounds.Br8monennA;
                double right = ViewBounds.sUkmSEkQ7C - ViewBounds.Br8monennA;
                double bottom = ViewBounds.EP7mLu5RYL + ViewBounds.Br8monennA;
                if (keepCornerFree)
                {
                    if (aQgWhc3bl551DbXHfbwW() < CZU2yL3smsU9o8N2kRS0(bounds0.YDqm7QTkdg, bounds3.YDqm7QTkdg))
                    {
                        keepCornerFree = false;
                        right = F29l3g3bvTUHSG3foihw();
                        bottom = ViewBounds.Br8monennA;
                    }
                    else if (jsOWHl3berrJfyLpDrxa() < CZU2yL3smsU9o8N2kRS0(bounds0.mD4m6oRS0G, bounds3.mD4m6oRS0G)
                        || aQgWhc3bl551DbXHfbwW() > bounds0.YDqm7QTkdg * 1.2 + bounds3.YDqm7QTkdg * 1.2)
                    {
                        keepCornerFree = false;
                        bottom = zffHN83b5e3xRAdHqokk();
                    }
                }
                double areaWidth = right - left;
                double areaHeight = top - bottom;

                if (keepCornerFree)
                {
                    // The factor shrinks from 2.0 to 0.1 in steps of 0.1. The first factor at
                    // which view 3 fits above the block, or else to its side, selects that
                    // arrangement. When neither fits even at 0.1, positions stay at zero.
                    for (double factor = 2d; factor >= 0.1; factor -= 0.1)
                    {
                        double spareTop = aQgWhc3bl551DbXHfbwW() - bounds3.YDqm7QTkdg * factor;
                        double spareRight = jsOWHl3berrJfyLpDrxa() - bounds3.mD4m6oRS0G * factor;
                        double spareWidth = areaWidth - bounds0.mD4m6oRS0G * factor - bounds2.mD4m6oRS0G * factor - bounds3.mD4m6oRS0G * factor;
                        double spareHeight = areaHeight - bounds0.YDqm7QTkdg * factor - bounds1.YDqm7QTkdg * factor - bounds3.YDqm7QTkdg * factor;
                        // Fit is tested with scaled sizes, but the gaps below use the real sizes,
                        // so views keep their true spacing.
                        if (spareTop > 0d && spareWidth > 0d)
                        {
                            double gapX = (areaWidth - bounds0.mD4m6oRS0G - bounds2.mD4m6oRS0G - bounds3.mD4m6oRS0G) / 4d;
                            double gapY = (areaHeight - bounds0.YDqm7QTkdg - bounds1.YDqm7QTkdg) / 3d;
                            // View 3 is centred vertically in the height left above the title
                            // block.
                            double gapTop = (aQgWhc3bl551DbXHfbwW() - bounds3.YDqm7QTkdg) / 2d;
                            x0 = x1 = left + gapX + MEFh7I3b3tHVdGjtnDQC(bounds0);
                            x2 = x0 + MEFh7I3b3tHVdGjtnDQC(bounds0) + gapX + MEFh7I3b3tHVdGjtnDQC(bounds2);
                            x3 = x2 + MEFh7I3b3tHVdGjtnDQC(bounds2) + gapX + MEFh7I3b3tHVdGjtnDQC(bounds3);
                            y0 = y2 = top - gapY - UfNfh73bJsFEyfpZAX8e(bounds0);
                            y1 = y0 - UfNfh73bJsFEyfpZAX8e(bounds0) - gapY - UfNfh73bJsFEyfpZAX8e(bounds1);
                            y3 = top - gapTop - UfNfh73bJsFEyfpZAX8e(bounds3);
                            break;
                        }
                        if (spareRight > 0d && spareHeight > 0d)
                        {
                            double gapX = (areaWidth - bounds0.mD4m6oRS0G - bounds2.mD4m6oRS0G) / 3d;
                            double gapY = (areaHeight - bounds0.YDqm7QTkdg - bounds1.YDqm7QTkdg - bounds3.YDqm7QTkdg) / 4d;
                            x0 = x1 = left + gapX + MEFh7I3b3tHVdGjtnDQC(bounds0);
                            x2 = x0 + MEFh7I3b3tHVdGjtnDQC(bounds0) + gapX + MEFh7I3b3tHVdGjtnDQC(bounds2);
                            x3 = left + gapX + MEFh7I3b3tHVdGjtnDQC(bounds3);
                            y0 = y2 = top - gapY - UfNfh73bJsFEyfpZAX8e(bounds0);
                            y1 = y0 - UfNfh73bJsFEyfpZAX8e(bounds0) - gapY - UfNfh73bJsFEyfpZAX8e(bounds1);
                            y3 = y1 - UfNfh73bJsFEyfpZAX8e(bounds1) - gapY - UfNfh73bJsFEyfpZAX8e(bounds3);
                            break;
                        }
                    }
                }
                else
                {
                    double freeWidth = areaWidth - bounds0.mD4m6oRS0G - bounds2.mD4m6oRS0G;
                    double freeHeight = areaHeight - bounds0.YDqm7QTkdg - bounds1.YDqm7QTkdg;
                    double sideWidth = areaWidth - bounds0.mD4m6oRS0G - JeBipO3sKwftycwVIfsG(bounds2.mD4m6oRS0G, bounds3.mD4m6oRS0G);
                    double sideHeight = areaHeight - bounds0.YDqm7QTkdg - JeBipO3sKwftycwVIfsG(bounds1.YDqm7QTkdg, bounds3.YDqm7QTkdg);
                    // Three four-view arrangements are scored by leftover width and height. In 0,
                    // view 3 sits under view 2. In 1, view 3 is a fourth column beside view 2. In
                    // 2, view 3 is a third row under view 1.
                    double[] widths = new double[3];
                    widths[0] = sideWidth;
                    widths[1] = freeWidth - bounds3.mD4m6oRS0G;
                    widths[2] = CZU2yL3smsU9o8N2kRS0(areaWidth - bounds3.mD4m6oRS0G, freeWidth);
                    double[] heights = new double[3];
                    heights[0] = sideHeight;
                    heights[1] = CZU2yL3smsU9o8N2kRS0(freeHeight, areaHeight - bounds3.YDqm7QTkdg);
                    heights[2] = freeHeight - bounds3.YDqm7QTkdg;

                    int layout = -1;
                    // The required spare fraction starts at 90% of the area and relaxes by 5% per
                    // pass, down to -100%. The first arrangement to pass wins, so lower indexes
                    // win ties. When none pass at all, layout stays -1 and positions stay zero.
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

                    // Each gap divisor is one more than the number of views in that row or column,
                    // so the margins equal the gaps between views.
                    if (layout == 0)
                    {
                        double gapX = widths[0] / 3d;
                        double gapY = heights[0] / 3d;
                        x0 = x1 = left + gapX + MEFh7I3b3tHVdGjtnDQC(bounds0);
                        x2 = x0 + MEFh7I3b3tHVdGjtnDQC(bounds0) + gapX + MEFh7I3b3tHVdGjtnDQC(bounds2);
                        x3 = x0 + MEFh7I3b3tHVdGjtnDQC(bounds0) + gapX + MEFh7I3b3tHVdGjtnDQC(bounds3);
                        y0 = y2 = top - gapY - UfNfh73bJsFEyfpZAX8e(bounds0);
                        y1 = y0 - UfNfh73bJsFEyfpZAX8e(bounds0) - gapY - UfNfh73bJsFEyfpZAX8e(bounds1);
                        y3 = y0 - UfNfh73bJsFEyfpZAX8e(bounds0) - gapY - UfNfh73bJsFEyfpZAX8e(bounds3);
                    }
                    else if (layout == 1)
                    {
                        double gapX = widths[1] / 4d;
                        double gapY = heights[1] / 3d;
                        x0 = x1 = left + gapX + MEFh7I3b3tHVdGjtnDQC(bounds0);
                        x2 = x0 + MEFh7I3b3tHVdGjtnDQC(bounds0) + gapX + MEFh7I3b3tHVdGjtnDQC(bounds2);
                        x3 = x2 + MEFh7I3b3tHVdGjtnDQC(bounds2) + gapX + MEFh7I3b3tHVdGjtnDQC(bounds3);
                        y0 = y2 = top - gapY - UfNfh73bJsFEyfpZAX8e(bounds0);
                        y1 = y0 - UfNfh73bJsFEyfpZAX8e(bounds0) - gapY - UfNfh73bJsFEyfpZAX8e(bounds1);
                        y3 = top - gapY - UfNfh73bJsFEyfpZAX8e(bounds3);
                    }
                    else if (layout == 2)
                    {
                        double gapX = widths[2] / 3d;
                        double gapY = heights[2] / 4d;
                        x0 = x1 = left + gapX + MEFh7I3b3tHVdGjtnDQC(bounds0);
                        x2 = x0 + MEFh7I3b3tHVdGjtnDQC(bounds0) + gapX + MEFh7I3b3tHVdGjtnDQC(bounds2);
                        x3 = left + gapX + MEFh7I3b3tHVdGjtnDQC(bounds3);
                        y0 = y2 = top - gapY - UfNfh73bJsFEyfpZAX8e(bounds0);
                        y1 = y0 - UfNfh73bJsFEyfpZAX8e(bounds0) - gapY - UfNfh73bJsFEyfpZAX8e(bounds1);
                        y3 = y1 - UfNfh73bJsFEyfpZAX8e(bounds1) - gapY - UfNfh73bJsFEyfpZAX8e(bounds3);
                    }
                }
            }
            else if (viewCount >= 5)
            {
                double right = ViewBounds.sUkmSEkQ7C - ViewBounds.Br8monennA;
                // With five views the bottom edge always clears the title block. There is no
                // corner test for this case.
                double bottom = zffHN83b5e3xRAdHqokk();
                double top = ViewBounds.K71mapasXJ - ViewBounds.Br8monennA;
                double areaWidth = right - left;
                double areaHeight = top - bottom;
                double freeWidth = areaWidth - bounds0.mD4m6oRS0G - bounds2.mD4m6oRS0G;
                double freeHeight = areaHeight - bounds0.YDqm7QTkdg - bounds1.YDqm7QTkdg;

                // There are nine five-view arrangements. Each one has a leftover width and height
                // computed the same way as in the four-view case. Negative entries mean that
                // arrangement cannot fit.
                double[] widths = new double[9];
                widths[0] = areaWidth - bounds0.mD4m6oRS0G - JeBipO3sKwftycwVIfsG(bounds2.mD4m6oRS0G, bounds3.mD4m6oRS0G) - bounds4.mD4m6oRS0G;
                widths[1] = freeWidth - bounds3.mD4m6oRS0G - bounds4.mD4m6oRS0G;
                widths[2] = CZU2yL3smsU9o8N2kRS0(areaWidth - bounds4.mD4m6oRS0G, areaWidth - bounds0.mD4m6oRS0G - JeBipO3sKwftycwVIfsG(bounds2.mD4m6oRS0G, bounds3.mD4m6oRS0G));
                widths[3] = areaWidth - JeBipO3sKwftycwVIfsG(bounds0.mD4m6oRS0G, bounds4.mD4m6oRS0G) - JeBipO3sKwftycwVIfsG(bounds2.mD4m6oRS0G, bounds3.mD4m6oRS0G);
                widths[4] = CZU2yL3smsU9o8N2kRS0(freeWidth - bounds4.mD4m6oRS0G, areaWidth - bounds1.mD4m6oRS0G - bounds3.mD4m6oRS0G);
                widths[5] = CZU2yL3smsU9o8N2kRS0(freeWidth, areaWidth - JeBipO3sKwftycwVIfsG(bounds3.mD4m6oRS0G, bounds4.mD4m6oRS0G));
                widths[6] = CZU2yL3smsU9o8N2kRS0(freeWidth, areaWidth - bounds3.mD4m6oRS0G - bounds4.mD4m6oRS0G);
                widths[7] = freeWidth - bounds4.mD4m6oRS0G;
                widths[8] = areaWidth - bounds0.mD4m6oRS0G - JeBipO3sKwftycwVIfsG(JeBipO3sKwftycwVIfsG(bounds2.mD4m6oRS0G, bounds3.mD4m6oRS0G), bounds4.mD4m6oRS0G);

                double[] heights = new double[9];
                heights[0] = CZU2yL3smsU9o8N2kRS0(areaHeight - bounds0.YDqm7QTkdg - JeBipO3sKwftycwVIfsG(bounds1.YDqm7QTkdg, bounds3.YDqm7QTkdg), areaHeight - bounds4.YDqm7QTkdg);
                heights[1] = CZU2yL3smsU9o8N2kRS0(freeHeight, areaHeight - JeBipO3sKwftycwVIfsG(bounds3.YDqm7QTkdg, bounds4.YDqm7QTkdg));
                heights[2] = areaHeight - bounds0.YDqm7QTkdg - JeBipO3sKwftycwVIfsG(bounds1.YDqm7QTkdg, bounds3.YDqm7QTkdg) - bounds4.YDqm7QTkdg;
                heights[3] = CZU2yL3smsU9o8N2kRS0(freeHeight - bounds4.YDqm7QTkdg, areaHeight - bounds2.YDqm7QTkdg - bounds3.YDqm7QTkdg);
                heights[4] = areaHeight - JeBipO3sKwftycwVIfsG(bounds0.YDqm7QTkdg, bounds4.YDqm7QTkdg) - JeBipO3sKwftycwVIfsG(bounds1.YDqm7QTkdg, bounds3.YDqm7QTkdg);
                heights[5] = freeHeight - bounds3.YDqm7QTkdg - bounds4.YDqm7QTkdg;
                heights[6] = freeHeight - JeBipO3sKwftycwVIfsG(bounds3.YDqm7QTkdg, bounds4.YDqm7QTkdg);
                heights[7] = freeHeight - bounds3.YDqm7QTkdg;
                // For this arrangement, views 3 and 4 are stacked with 5% extra height each, so it
                // is scored with that margin included.
                heights[8] = areaHeight - bounds0.YDqm7QTkdg - JeBipO3sKwftycwVIfsG(bounds1.YDqm7QTkdg, bounds3.YDqm7QTkdg * 1.05 + bounds4.YDqm7QTkdg * 1.05);

                int layout = -1;
                // The five-view threshold starts lower, at 70%, because more views leave less
                // spare room.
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

                // When no arrangement passes any threshold, the fallback picks the one with the
                // largest sum of fourth powers of its leftover sizes. Arrangements with a negative
                // side are skipped. The fourth power favours one large leftover over two middling
                // ones. Example: leftovers of 0.3 and 0.1 score 81 + 1 = 82, which beats 0.2 and
                // 0.2 at 16 + 16 = 32.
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
                            // Multiplying by 100 keeps fourth powers of sub-unit sizes from
                            // shrinking toward zero. Example: 0.05 becomes 5, giving 625 instead
                            // of about 6e-6.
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
                    // If every arrangement has a negative side, best stays -1. The switch then
                    // matches no case, and every position stays zero.
                    layout = best;
                }

                switch (layout)
                {
                    case 0:
                        {
                            double gapX = widths[0] / 4d;
                            double gapY = heights[0] / 3d;
                            x0 = x1 = left + gapX + MEFh7I3b3tHVdGjtnDQC(bounds0);
                            x2 = x0 + MEFh7I3b3tHVdGjtnDQC(bounds0) + gapX + MEFh7I3b3tHVdGjtnDQC(bounds2);
                            x3 = x0 + MEFh7I3b3tHVdGjtnDQC(bounds0) + gapX + MEFh7I3b3tHVdGjtnDQC(bounds3);
                            // View 4 is placed to the right of whichever of views 2 and 3 reaches
                            // further right.
                            x4 = JeBipO3sKwftycwVIfsG(x2, x3) + JeBipO3sKwftycwVIfsG(MEFh7I3b3tHVdGjtnDQC(bounds2), MEFh7I3b3tHVdGjtnDQC(bounds3)) + gapX + MEFh7I3b3tHVdGjtnDQC(bounds4);
                            y0 = y2 = top - gapY - UfNfh73bJsFEyfpZAX8e(bounds0);
                            y1 = y0 - UfNfh73bJsFEyfpZAX8e(bounds0) - gapY - UfNfh73bJsFEyfpZAX8e(bounds1);
                            y3 = y0 - UfNfh73bJsFEyfpZAX8e(bounds0) - gapY - UfNfh73bJsFEyfpZAX8e(bounds3);
                            y4 = top - gapY - UfNfh73bJsFEyfpZAX8e(bounds4);
                            break;
                        }
                    case 1:
                        {
                            double gapX = widths[1] / 5d;
                            double gapY = heights[1] / 3d;
                            x0 = x1 = left + gapX + MEFh7I3b3tHVdGjtnDQC(bounds0);
                            x2 = x0 + MEFh7I3b3tHVdGjtnDQC(bounds0) + gapX + MEFh7I3b3tHVdGjtnDQC(bounds2);
                            x3 = x2 + MEFh7I3b3tHVdGjtnDQC(bounds2) + gapX + MEFh7I3b3tHVdGjtnDQC(bounds3);
                            x4 = x3 + MEFh7I3b3tHVdGjtnDQC(bounds3) + gapX + MEFh7I3b3tHVdGjtnDQC(bounds4);
                            y0 = y2 = top - gapY - UfNfh73bJsFEyfpZAX8e(bounds0);
                            y1 = y0 - UfNfh73bJsFEyfpZAX8e(bounds0) - gapY - UfNfh73bJsFEyfpZAX8e(bounds1);
                            y3 = top - gapY - UfNfh73bJsFEyfpZAX8e(bounds3);
                            y4 = top - gapY - UfNfh73bJsFEyfpZAX8e(bounds4);
                            break;
                        }
                    case 2:
                        {
                            double gapX = widths[2] / 4d;
                            double gapY = heights[2] / 3d;
                            x0 = x1 = left + gapX + MEFh7I3b3tHVdGjtnDQC(bounds0);
                            x2 = x0 + MEFh7I3b3tHVdGjtnDQC(bounds0) + gapX + MEFh7I3b3tHVdGjtnDQC(bounds2);
                            x3 = x0 + MEFh7I3b3tHVdGjtnDQC(bounds0) + gapX + MEFh7I3b3tHVdGjtnDQC(bounds3);
                            x4 = left + gapX + MEFh7I3b3tHVdGjtnDQC(bounds4);
                            y0 = y2 = top - gapY - UfNfh73bJsFEyfpZAX8e(bounds0);
                            y1 = y0 - UfNfh73bJsFEyfpZAX8e(bounds0) - gapY - UfNfh73bJsFEyfpZAX8e(bounds1);
                            y3 = y0 - UfNfh73bJsFEyfpZAX8e(bounds0) - gapY - UfNfh73bJsFEyfpZAX8e(bounds3);
                            // Here view 4 is anchored to the bottom edge, not the top, so the gap
                            // is measured upward from that edge.
                            y4 = bottom + gapY + UfNfh73bJsFEyfpZAX8e(bounds4);
                            break;
                        }
                    case 3:
                        {
                            double gapX = widths[3] / 3d;
                            double gapY = heights[3] / 4d;
                            x0 = x1 = left + gapX + MEFh7I3b3tHVdGjtnDQC(bounds0);
                            x2 = x0 + MEFh7I3b3tHVdGjtnDQC(bounds0) + gapX + MEFh7I3b3tHVdGjtnDQC(bounds2);
                            x3 = x0 + MEFh7I3b3tHVdGjtnDQC(bounds0) + gapX + MEFh7I3b3tHVdGjtnDQC(bounds3);
                            x4 = left + gapX + MEFh7I3b3tHVdGjtnDQC(bounds4);
                            y0 = y2 = top - gapY - UfNfh73bJsFEyfpZAX8e(bounds0);
                            y1 = y0 - UfNfh73bJsFEyfpZAX8e(bounds0) - gapY - UfNfh73bJsFEyfpZAX8e(bounds1);
                            y3 = y0 - UfNfh73bJsFEyfpZAX8e(bounds0) - gapY - UfNfh73bJsFEyfpZAX8e(bounds3);
                            y4 = bottom + gapY + UfNfh73bJsFEyfpZAX8e(bounds4);
                            break;
                        }
                    case 4:
                        {
                            double gapX = widths[4] / 4d;
                            double gapY = heights[4] / 3d;
                            x0 = x1 = left + gapX + MEFh7I3b3tHVdGjtnDQC(bounds0);
                            x2 = x0 + MEFh7I3b3tHVdGjtnDQC(bounds0) + gapX + MEFh7I3b3tHVdGjtnDQC(bounds2);
                            x3 = x0 + MEFh7I3b3tHVdGjtnDQC(bounds0) + gapX + MEFh7I3b3tHVdGjtnDQC(bounds3);
                            x4 = x2 + MEFh7I3b3tHVdGjtnDQC(bounds2) + gapX + MEFh7I3b3tHVdGjtnDQC(bounds4);
                            y0 = y2 = top - gapY - UfNfh73bJsFEyfpZAX8e(bounds0);
                            y1 = y0 - UfNfh73bJsFEyfpZAX8e(bounds0) - gapY - UfNfh73bJsFEyfpZAX8e(bounds1);
                            y3 = y0 - UfNfh73bJsFEyfpZAX8e(bounds0) - gapY - UfNfh73bJsFEyfpZAX8e(bounds3);
                            y4 = top - gapY - UfNfh73bJsFEyfpZAX8e(bounds4);
                            break;
                        }
                    case 5:
                        {
                            double gapX = widths[5] / 3d;
                            double gapY = heights[5] / 5d;
                            x0 = x1 = left + gapX + MEFh7I3b3tHVdGjtnDQC(bounds0);
                            x2 = x0 + MEFh7I3b3tHVdGjtnDQC(bounds0) + gapX + MEFh7I3b3tHVdGjtnDQC(bounds2);
                            x3 = left + gapX + MEFh7I3b3tHVdGjtnDQC(bounds3);
                            x4 = left + gapX + MEFh7I3b3tHVdGjtnDQC(bounds4);
                            y0 = y2 = top - gapY - UfNfh73bJsFEyfpZAX8e(bounds0);
                            y1 = y0 - UfNfh73bJsFEyfpZAX8e(bounds0) - gapY - UfNfh73bJsFEyfpZAX8e(bounds1);
                            y3 = y1 - UfNfh73bJsFEyfpZAX8e(bounds1) - gapY - UfNfh73bJsFEyfpZAX8e(bounds3);
                            y4 = y3 - UfNfh73bJsFEyfpZAX8e(bounds3) - gapY - UfNfh73bJsFEyfpZAX8e(bounds4);
                            break;
                        }
                    case 6:
                        {
                            // This arrangement spaces its two rows on their own. The top row uses
                            // the widths of views 0 and 2, and the bottom row uses the widths of
                            // views 3 and 4. The values are computed directly here, not read from
                            // the scored arrays.
                            double gapTopX = (areaWidth - bounds0.mD4m6oRS0G - bounds2.mD4m6oRS0G) / 3d;
                            double gapY = (areaHeight - bounds0.YDqm7QTkdg - bounds1.YDqm7QTkdg - JeBipO3sKwftycwVIfsG(bounds3.YDqm7QTkdg, bounds4.YDqm7QTkdg)) / 4d;
                            double gapBottomX = (areaWidth - bounds3.mD4m6oRS0G - bounds4.mD4m6oRS0G) / 3d;
                            x0 = x1 = left + gapTopX + MEFh7I3b3tHVdGjtnDQC(bounds0);
                            x2 = x0 + MEFh7I3b3tHVdGjtnDQC(bounds0) + gapTopX + MEFh7I3b3tHVdGjtnDQC(bounds2);
                            x3 = left + gapBottomX + MEFh7I3b3tHVdGjtnDQC(bounds3);
                            x4 = x3 + MEFh7I3b3tHVdGjtnDQC(bounds3) + gapBottomX + MEFh7I3b3tHVdGjtnDQC(bounds4);
                            y0 = y2 = top - gapY - UfNfh73bJsFEyfpZAX8e(bounds0);
                            y1 = y0 - UfNfh73bJsFEyfpZAX8e(bounds0) - gapY - UfNfh73bJsFEyfpZAX8e(bounds1);
                            y3 = y1 - UfNfh73bJsFEyfpZAX8e(bounds1) - gapY - UfNfh73bJsFEyfpZAX8e(bounds3);
                            y4 = y1 - UfNfh73bJsFEyfpZAX8e(bounds1) - gapY - UfNfh73bJsFEyfpZAX8e(bounds4);
                            break;
                        }
                    case 7:
                        {
                            double gapX = widths[7] / 4d;
                            double gapY = heights[7] / 4d;
                            x0 = x1 = left + gapX + MEFh7I3b3tHVdGjtnDQC(bounds0);
                            x2 = x0 + MEFh7I3b3tHVdGjtnDQC(bounds0) + gapX + MEFh7I3b3tHVdGjtnDQC(bounds2);
                            x3 = left + gapX + MEFh7I3b3tHVdGjtnDQC(bounds3);
                            x4 = x2 + MEFh7I3b3tHVdGjtnDQC(bounds2) + gapX + MEFh7I3b3tHVdGjtnDQC(bounds4);
                            y0 = y2 = top - gapY - UfNfh73bJsFEyfpZAX8e(bounds0);
                            y1 = y0 - UfNfh73bJsFEyfpZAX8e(bounds0) - gapY - UfNfh73bJsFEyfpZAX8e(bounds1);
                            y3 = y1 - UfNfh73bJsFEyfpZAX8e(bounds1) - gapY - UfNfh73bJsFEyfpZAX8e(bounds3);
                            y4 = top - gapY - UfNfh73bJsFEyfpZAX8e(bounds4);
                            break;
                        }
                    case 8:
                        {
                            double gapX = widths[8] / 3d;
                            double gapY = heights[8] / 4d;
                            x0 = x1 = left + gapX + MEFh7I3b3tHVdGjtnDQC(bounds0);
                            x2 = x0 + MEFh7I3b3tHVdGjtnDQC(bounds0) + gapX + MEFh7I3b3tHVdGjtnDQC(bounds2);
                            x3 = x0 + MEFh7I3b3tHVdGjtnDQC(bounds0) + gapX + MEFh7I3b3tHVdGjtnDQC(bounds3);
                            x4 = x0 + MEFh7I3b3tHVdGjtnDQC(bounds0) + gapX + MEFh7I3b3tHVdGjtnDQC(bounds4);
                            y0 = y2 = top - gapY - UfNfh73bJsFEyfpZAX8e(bounds0);
                            y1 = y0 - UfNfh73bJsFEyfpZAX8e(bounds0) - gapY - UfNfh73bJsFEyfpZAX8e(bounds1);
                            y3 = y0 - UfNfh73bJsFEyfpZAX8e(bounds0) - gapY - UfNfh73bJsFEyfpZAX8e(bounds3);
                            y4 = y3 - UfNfh73bJsFEyfpZAX8e(bounds3) - gapY - UfNfh73bJsFEyfpZAX8e(bounds4);
                            break;
                        }
                }
            }

            // Positions are applied only to views that exist. With zero views nothing moves, but
            // the drawing is still rebuilt.
            if (view0 != null)
            {
                ISrrQw3bW6D1gJ5pxHQO(view0, new double[] { x0, y0 });
            }
            if (view1 != null)
            {
                ISrrQw3bW6D1gJ5pxHQO(view1, new double[] { x1, y1 });
            }
            if (view2 != null)
            {
                ISrrQw3bW6D1gJ5pxHQO(view2, new double[] { x2, y2 });
            }
            if (view3 != null)
            {
                ISrrQw3bW6D1gJ5pxHQO(view3, new double[] { x3, y3 });
            }
            if (view4 != null)
            {
                ISrrQw3bW6D1gJ5pxHQO(view4, new double[] { x4, y4 });
            }
            // The final rebuild makes the moved views visible. Everything before it only sets
            // positions.
            CSZMr13sLlp2ovuntk9a(model);
        }
    }
}
