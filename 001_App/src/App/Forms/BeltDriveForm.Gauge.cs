/*
 * Draws a scaled gauge of two circle sets onto ComponentSlot17, with centers
 * CurrentPlot().CenterDistance apart. The gauge shows outer, inner and core diameters, an optional
 * bend-diameter pie, text labels and a ruler along the top and left edges. PaintGauge calls
 * DrawHatchLines for the dash-dot line joining the centers. Every value is read again through
 * CurrentPlot(), so the plot must not change during one paint. The two value-changed handlers pass
 * First or Second, cast to ProfileData.BendSettings, to ApplyDimensions.
 */
using System;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace App.Forms
{
    internal partial class BeltDriveForm : System.Windows.Forms.Form
    {
        /// <summary>
        /// Draws straight onto the control's surface with CreateGraphics, so the picture is cleared
        /// and redrawn on every call.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void PaintGauge()
        {
            // This is the span from the left edge of the first circle to the right edge of the
            // second. For example, center distance 100 with outer diameters 40 and 60 gives 100 +
            // 20 + 30 = 150.
            double totalLength = CurrentPlot().CenterDistance + GetOuterDiameter(CurrentPlot().First) * 0.5 + GetOuterDiameter(CurrentPlot().Second) * 0.5;
            double maxDiameter = Math.Max(GetOuterDiameter(CurrentPlot().First), GetOuterDiameter(CurrentPlot().Second));

            // Keeps 15 pixels free in each direction.
            int usableWidth = ComponentSlot17.Width - 15;
            int usableHeight = ComponentSlot17.Height - 15;

            // Pixels per unit is the smaller fit, so both the span and the larger circle fit. For
            // example, with usable 300 by 100 pixels, span 150 and max diameter 60, the fits are 2
            // and about 1.67, so 1.67 is used. A control under 15 pixels gives a negative scale
            // and nothing is drawn.
            float scale = Math.Min(usableWidth / (float)totalLength, usableHeight / (float)maxDiameter);
            if (scale <= 0f)
            {
                return;
            }

            float margin = 10f;
            float firstRadius = (float)GetOuterDiameter(CurrentPlot().First) * 0.5f * scale;
            float secondRadius = (float)GetOuterDiameter(CurrentPlot().Second) * 0.5f * scale;
            float centerY = (float)(ComponentSlot17.Height / 2d);
            // Offsetting by the radius puts the first circle's left edge exactly 10 pixels from
            // the border.
            float firstX = firstRadius + margin;
            float secondX = firstX + (float)CurrentPlot().CenterDistance * scale;

            Graphics graphics = ComponentSlot17.CreateGraphics();
            graphics.Clear(Color.White);

            // Draws the dash-dot axis only between the two centers, at mid-height.
            DrawHatchLines(graphics, (Pen)ComponentSlot32, Convert.ToInt32(firstX), Convert.ToInt32(secondX), Convert.ToInt32(centerY));

            graphics.DrawEllipse((Pen)ComponentSlot32, firstX - firstRadius, centerY - firstRadius, firstRadius * 2f, firstRadius * 2f);
            graphics.DrawEllipse((Pen)ComponentSlot32, secondX - secondRadius, centerY - secondRadius, secondRadius * 2f, secondRadius * 2f);

            float firstInner = (float)GetInnerDiameter(CurrentPlot().First) * 0.5f * scale;
            float secondInner = (float)GetInnerDiameter(CurrentPlot().Second) * 0.5f * scale;
            graphics.DrawEllipse((Pen)ComponentSlot31, firstX - firstInner, centerY - firstInner, firstInner * 2f, firstInner * 2f);
            graphics.DrawEllipse((Pen)ComponentSlot31, secondX - secondInner, centerY - secondInner, secondInner * 2f, secondInner * 2f);

            float firstCore = (float)GetCoreDiameter(CurrentPlot().First) * 0.5f * scale;
            float secondCore = (float)GetCoreDiameter(CurrentPlot().Second) * 0.5f * scale;
            graphics.DrawEllipse((Pen)ComponentSlot32, firstX - firstCore, centerY - firstCore, firstCore * 2f, firstCore * 2f);
            graphics.DrawEllipse((Pen)ComponentSlot32, secondX - secondCore, centerY - secondCore, secondCore * 2f, secondCore * 2f);

            // A bend diameter of zero or less skips its pie below.
            float firstArc = (float)((ProfileData.BendSettings)CurrentPlot().First).BendDiameter * 0.5f * scale;
            float secondArc = (float)((ProfileData.BendSettings)CurrentPlot().Second).BendDiameter * 0.5f * scale;

            if (firstArc > 0f)
            {
                // The pen depends on whether the matching control's background is white.
                Pen firstArcPen = ComponentSlot11.BackColor == Color.White ? (Pen)ComponentSlot31 : (Pen)ComponentSlot33;
                // The sweep of 360 degrees from a start of 170 covers the whole circle.
                graphics.DrawPie(firstArcPen, new RectangleF(firstX - firstArc, centerY - firstArc, firstArc * 2f, firstArc * 2f), 170f, 360f);
            }

            if (secondArc > 0f)
            {
                Pen secondArcPen = ComponentSlot13.BackColor == Color.White ? (Pen)ComponentSlot31 : (Pen)ComponentSlot33;
                graphics.DrawPie(secondArcPen, new RectangleF(secondX - secondArc, centerY - secondArc, secondArc * 2f, secondArc * 2f), 170f, 360f);
            }

            graphics.DrawString(GetResourceString(50606) + GetInnerDiameter(CurrentPlot().First).ToString(), Font, (Brush)ComponentSlot34, firstX - 20f, centerY + firstRadius);
            graphics.DrawString(GetResourceString(50606) + GetInnerDiameter(CurrentPlot().Second).ToString(), Font, (Brush)ComponentSlot34, secondX - 20f, centerY + secondRadius);
            graphics.DrawString(GetResourceString(50616) + GetOuterDiameter(CurrentPlot().First).ToString(), Font, (Brush)ComponentSlot34, firstX - 20f, centerY + firstRadius + 11f);
            graphics.DrawString(GetResourceString(50616) + GetOuterDiameter(CurrentPlot().Second).ToString(), Font, (Brush)ComponentSlot34, secondX - 20f, centerY + secondRadius + 11f);
            // The center-distance and body labels are centered between the two circles, just below
            // and just above the axis.
            graphics.DrawString(GetResourceString(50626) + CurrentPlot().CenterDistance.ToString(), Font, (Brush)ComponentSlot34, (firstX - 20f + secondX - 20f) / 2f, centerY + 5f);
            graphics.DrawString(GetResourceString(50638) + ((PanelSpec.Body)GetBody(CurrentPlot())).Value.ToString(), Font, (Brush)ComponentSlot34, (firstX - 20f + secondX - 20f) / 2f, centerY - 20f);

            // Rounds the step to the decimal place of its size band. For example, span 150 gives
            // 0.0015, which falls in the 0.001 band and rounds to 0.002.
            double step = totalLength / 100000d;

            if (step >= 0.1)
            {
                step = Math.Round(step, 1);
            }
            else if (step >= 0.01)
            {
                step = Math.Round(step, 2);
            }
            else if (step >= 0.001)
            {
                step = Math.Round(step, 3);
            }
            else if (step >= 0.0001)
            {
                step = Math.Round(step, 4);
            }
            else if (step >= 0.00001)
            {
                step = Math.Round(step, 5);
            }
            else
            {
                step = Math.Round(step, 6);
            }

            // Catches a step that rounds to zero (span below about 0.05) or is not a number.
            if (!(step > 0d))
            {
                return;
            }

            graphics.DrawString(GetResourceString(1770), Font, (Brush)ComponentSlot34, 4f, 4f);

            // For a step of 0.002 this gives ticks every 20 units.
            int tickStep = Convert.ToInt32(step * 10000d);

            graphics.DrawLine((Pen)ComponentSlot32, 0, 0, ComponentSlot17.Width, 0);

            // Draws at most 49 labelled ticks on the top edge. With tick 20 and scale 1.67, the
            // first tick lands near x = 33 and the loop stops once past the width.
            for (int i = 1; i < 50; i++)
            {
                int label = i * tickStep;
                int x = Convert.ToInt32(tickStep * i * scale);
                if (x > ComponentSlot17.Width)
                {
                    break;
                }

                graphics.DrawLine((Pen)ComponentSlot32, x, 0, x, 3);
                graphics.DrawString(label.ToString(), Font, (Brush)ComponentSlot34, Convert.ToSingle(x - 4), 4f);
            }

            graphics.DrawLine((Pen)ComponentSlot32, 0, 0, 0, ComponentSlot17.Height);

            // The left edge gets the same spacing without labels, and leaving the loop ends the
            // method.
            for (int i = 1; i < 50; i++)
            {
                int y = Convert.ToInt32(tickStep * i * scale);
                if (y > ComponentSlot17.Height)
                {
                    return;
                }

                graphics.DrawLine((Pen)ComponentSlot32, 0, y, 3, y);
            }
        }

        // 선 그리는 method.
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void DrawHatchLines(Graphics c, Pen d, int e, int o, int p)
        {
            // Repeats a 10-pixel dash, a 3-pixel gap, a 3-pixel dot and a 3-pixel gap from x = e
            // to x = o at height p, clipping the last piece at o. For example, with e = 10 and o =
            // 30 it draws 10–20 and 23–26, then a dash 29–30. When e starts beyond o, the body
            // still runs once and draws from e back to o.
            do
            {
                int dashEnd = e + 10;
                if (dashEnd > o)
                {
                    dashEnd = o;
                }

                c.DrawLine(d, e, p, dashEnd, p);

                if (dashEnd == o)
                {
                    return;
                }

                int dotStart = dashEnd + 3;
                if (dotStart >= o)
                {
                    return;
                }

                int dotEnd = dotStart + 3;
                if (dotEnd > o)
                {
                    dotEnd = o;
                }

                c.DrawLine(d, dotStart, p, dotEnd, p);

                e = dotEnd + 3;
            }
            while (e <= o);
        }

        /// <summary>
        /// Re-applies dimensions for the first settings whenever its value changes.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void HandleFirstValueChanged(object sender, EventArgs e)
        {
            ApplyDimensions((ProfileData.BendSettings)CurrentPlot().First);
        }

        /// <summary>
        /// Does the same for the second settings.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void HandleSecondValueChanged(object sender, EventArgs e)
        {
            ApplyDimensions((ProfileData.BendSettings)CurrentPlot().Second);
        }
    }
}
