/*
 * Rescales the current drawing sheet and places up to three of its views. The sheet scale is first
 * capped at the largest scale the scaler reports for all views. It is then raised in fixed steps
 * while the summed view area stays below a threshold, with a redraw between steps so each area
 * reading uses updated geometry. The chosen scale is then applied, and a layout is picked from the
 * view count and the views' measured sizes. The resulting coordinates are written to the first
 * three views, followed by a final redraw.
 */
using System.Windows.Forms;
using System.Runtime.CompilerServices;
using Microsoft.CSharp.RuntimeBinder;
using SolidWorks.Interop.sldworks;
using SolidWorks.Interop.swconst;
using DrawingScaling;
using DrawingExport2;
using Bootstrap5;

namespace DrawingLayout
{
    partial class MainForm:System.Windows.Forms.Form
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ArrangeDrawingViews(ModelDoc2 c, DrawingDoc d)
        {
            Sheet s = (Sheet)d.GetCurrentSheet();
            // The scaler's sheetViews and labelEntries are both read by index below:
            // labelEntries[i] supplies the sizes used to place sheetViews[i].
            SheetScaler scaler = new SheetScaler(null, s);

            double maxScale = scaler.GetMaxScale(DrawingSheetReader.GetAllViews(d));
            double sheetScale = SheetScaler.ScaleDenominator / SheetScaler.ScaleNumerator;
            // If the current ratio exceeds the cap, the cap is applied first so the growth loop
            // starts at or below maxScale.
            if (sheetScale > maxScale)
            {
                SheetScaler.ApplyBestScale(s, maxScale, 1, true, false, ((AppInitializer)ContextHandle).Tokens);
                sheetScale = maxScale;
            }

            double globalArea = SheetScaler.SumViewAreas(scaler.sheetViews, false);
            // The step is one fifth of the starting scale and stays fixed. For example, a start of
            // 2 gives a step of 0.4, so the loop tries 2.4, 2.8, 3.2 and so on.
            double step = sheetScale / 5;
            // The counter is checked after SetScale has succeeded and before any rollback, so at
            // most six increments are applied. With start 2 and step 0.4, the scale can reach 4.4.
            int maxIteration = 5;
            int iteration = 0;

            while (globalArea < GetDefaultScale() * AppInitializer.DefaultThreshold)
            {
                sheetScale += step;
                // A step that reaches the cap is undone before SetScale, so the loop never sets
                // maxScale or more.
                if (sheetScale >= maxScale)
                {
                    sheetScale -= step;
                    break;
                }
                bool isDone = s.SetScale(sheetScale, 1, true, false);
                // A rejected SetScale also rolls back to the last accepted value.
                if (!isDone)
                {
                    sheetScale -= step;
                    break;
                }
                iteration++;
                if (iteration > maxIteration)
                    break;
                // The redraw must come before re-summing, or the areas would still reflect the
                // previous scale.
                RedrawGraphics(c);
                globalArea = SheetScaler.SumViewAreas(scaler.sheetViews, false);
            }

            // After any break, sheetScale holds the last value that was accepted and stayed
            // below maxScale, or the clamped starting scale.
            SheetScaler.ApplyBestScale(s, sheetScale, 1, true, false, ((AppInitializer)ContextHandle).Tokens);
            RedrawGraphics(c);

            double margin = SheetScaler.MinimumMargin;
            double sheetHeight = GetDefaultSpacing();
            // A non-positive GapBase switches the usable height to GetMarginOffset.
            if (SheetScaler.GapBase <= 0)
                sheetHeight = GetMarginOffset();

            // GetDefaultMargin() serves as the usable width throughout: every spare-width figure
            // below subtracts view widths from it.
            double centerX = GetDefaultMargin() * 0.5 + margin;
            double centerY = SheetScaler.TotalExtent - sheetHeight * 0.5 - SheetScaler.Tolerance;
            double top = SheetScaler.TotalExtent - SheetScaler.Tolerance;

            double x1 = 0, x2 = 0, x3 = 0;
            double y1 = 0, y2 = 0, y3 = 0;

            // With zero views, all coordinates stay zero and no view is moved.
            int viewCount = GetViewCount(scaler.sheetViews);
            if (viewCount == 1)
            {
                x1 = centerX;
                y1 = centerY;
            }
            else if (viewCount == 2)
            {
                BoundsModel.ViewLayoutMeasurer first = scaler.labelEntries[0];
                BoundsModel.ViewLayoutMeasurer second = scaler.labelEntries[1];
                double freeWidth = GetDefaultMargin() - first.Width - second.Width;
                double freeHeight = sheetHeight - first.Height - second.Height;

                // More spare width than spare height places the two views side by side; otherwise
                // they are stacked. The spare space is split into three equal gaps. For example,
                // width 200 with views 60 and 50 leaves 90, giving a gap of 30.
                if (freeWidth > freeHeight)
                {
                    y1 = y2 = centerY;
                    double gap = freeWidth / 3;
                    // Each x adds the previous view's and its own GetViewWidth plus one gap to the
                    // x before it.
                    x1 = margin + gap + GetViewWidth(first);
                    x2 = x1 + GetViewWidth(first) + gap + GetViewWidth(second);
                }
                else
                {
                    // Stacked views share one x at 90% of centerX.
                    x1 = x2 = centerX * 0.9;
                    double gap = freeHeight / 3;
                    y1 = top - gap - GetViewHeight(first);
                    y2 = y1 - GetViewHeight(first) - gap - GetViewHeight(second);
                }
            }
            else if (viewCount >= 3)
            {
                BoundsModel.ViewLayoutMeasurer first = scaler.labelEntries[0];
                BoundsModel.ViewLayoutMeasurer second = scaler.labelEntries[1];
                BoundsModel.ViewLayoutMeasurer third = scaler.labelEntries[2];

                double widthFirstSecond = GetDefaultMargin() - first.Width - second.Width;
                double heightFirstThird = sheetHeight - first.Height - third.Height;
                double widthFirstThird = GetDefaultMargin() - first.Width - third.Width;
                double heightFirstSecond = sheetHeight - first.Height - second.Height;
                double widthRow = GetDefaultMargin() - first.Width - second.Width - third.Width;
                double heightRow = sheetHeight - MaxOfTwo(first.Height, MaxOfTwo(second.Height, third.Height));
                double widthColumn = GetDefaultMargin() - MaxOfTwo(first.Width, MaxOfTwo(second.Width, third.Width));
                double heightColumn = sheetHeight - first.Height - second.Height - third.Height;

                // Each arrangement scores |w - h| - (w + h) from its spare width w and height h.
                // This equals -2·min(w, h), so the lowest score keeps the most room in its tighter
                // direction. For example, w=90 and h=30 give 60 - 120 = -60.
                double scoreSecondRight = AbsoluteValue(widthFirstSecond - heightFirstThird) - (widthFirstSecond + heightFirstThird);
                double scoreSecondBelow = AbsoluteValue(widthFirstThird - heightFirstSecond) - (widthFirstThird + heightFirstSecond);
                double scoreRow = AbsoluteValue(widthRow - heightRow) - (widthRow + heightRow);
                double scoreColumn = AbsoluteValue(widthColumn - heightColumn) - (widthColumn + heightColumn);

                // All comparisons are strict, so any tie falls through to the final branch (second
                // to the right of first, third below).
                if (scoreColumn < scoreRow && scoreColumn < scoreSecondBelow && scoreColumn < scoreSecondRight)
                {
                    // A column splits its spare height into four gaps: above, between each pair
                    // and below.
                    double gap = heightColumn / 4;
                    x1 = x2 = x3 = centerX;
                    y1 = top - gap - GetViewHeight(first);
                    y2 = y1 - GetViewHeight(first) - gap - GetViewHeight(second);
                    y3 = y2 - GetViewHeight(second) - gap - GetViewHeight(third);
                }
                else if (scoreRow < scoreColumn && scoreRow < scoreSecondBelow && scoreRow < scoreSecondRight)
                {
                    double gap = widthRow / 4;
                    // A row shares one line, set half the spare row height below the top. Each
                    // view's y then subtracts its own height.
                    double rowY = top - heightRow / 2;
                    y1 = rowY - GetViewHeight(first);
                    y2 = rowY - GetViewHeight(second);
                    y3 = rowY - GetViewHeight(third);
                    x1 = margin + gap + GetViewWidth(first);
                    x2 = x1 + GetViewWidth(first) + gap + GetViewWidth(second);
                    x3 = x2 + GetViewWidth(second) + gap + GetViewWidth(third);
                }
                else if (scoreSecondBelow < scoreColumn && scoreSecondBelow < scoreRow && scoreSecondBelow < scoreSecondRight)
                {
                    // First and third sit side by side at the top, and second goes under first. If
                    // second is more than 10% wider than first, it drops below the lower of first
                    // and third.
                    double gapX = widthFirstThird / 3;
                    double gapY = heightFirstSecond / 3;
                    x1 = margin + gapX + GetViewWidth(first);
                    x2 = x1 - GetViewWidth(first) + GetViewWidth(second);
                    x3 = x1 + GetViewWidth(first) + gapX + GetViewWidth(third);
                    y1 = top - gapY - GetViewHeight(first);
                    y3 = top - gapY - GetViewHeight(third);
                    if (GetViewWidth(second) > GetViewWidth(first) * 1.1)
                        y2 = MinOfTwo(y1 - GetViewHeight(first), y3 - GetViewHeight(third)) - gapY - GetViewHeight(second);
                    else
                        y2 = y1 - GetViewHeight(first) - gapY - GetViewHeight(second);
                }
                else
                {
                    // This branch mirrors the one above: second sits right of first, and third
                    // goes below first with the same 10% width rule.
                    double gapX = widthFirstSecond / 3;
                    double gapY = heightFirstThird / 3;
                    x1 = margin + gapX + GetViewWidth(first);
                    x3 = x1 - GetViewWidth(first) + GetViewWidth(third);
                    x2 = x1 + GetViewWidth(first) + gapX + GetViewWidth(second);
                    y1 = top - gapY - GetViewHeight(first);
                    y2 = top - gapY - GetViewHeight(second);
                    if (GetViewWidth(third) > GetViewWidth(first) * 1.1)
                        y3 = MinOfTwo(y1 - GetViewHeight(first), y2 - GetViewHeight(second)) - gapY - GetViewHeight(third);
                    else
                        y3 = y1 - GetViewHeight(first) - gapY - GetViewHeight(third);
                }
            }

            // Positions are written only for indices that exist and hold a non-null view. Views
            // past the third keep their places.
            if (viewCount > 0 && scaler.sheetViews[0] != null)
            {
                SolidWorks.Interop.sldworks.View view = scaler.sheetViews[0];
                view.Position = new double[] { x1, y1 };
            }
            if (viewCount > 1 && scaler.sheetViews[1] != null)
            {
                SolidWorks.Interop.sldworks.View view = scaler.sheetViews[1];
                view.Position = new double[] { x2, y2 };
            }
            if (viewCount > 2 && scaler.sheetViews[2] != null)
            {
                SolidWorks.Interop.sldworks.View view = scaler.sheetViews[2];
                view.Position = new double[] { x3, y3 };
            }

            // The final redraw shows the moved views.
            RedrawGraphics(c);
        }
    }

}
