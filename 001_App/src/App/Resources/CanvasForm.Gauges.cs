/*
 * Draws a scaled two-gear diagram on drawPanel, unless IsGateOpen passes and DrawScene is used
 * instead. It first fits both gears into the panel. It then draws inner, pitch and outer circles
 * for each gear with leader lines and rounded value labels, plus a rim circle in the non-external
 * case. It finishes with tick-marked rulers along the top and left edges. Every gear value is read
 * through a fresh BuildSnapshot() call, and the ruler spacing depends on the scale computed during
 * layout.
 */
using System;
using System.Drawing;
using SolidWorks.Interop.sldworks;
using SolidWorks.Interop.swconst;

using System.Windows.Forms;
using System.ComponentModel.Design;
using System.Data.OleDb;


using System.Net.Sockets;

using Microsoft.Office.Interop;
namespace App.Resources
{
	internal partial class CanvasForm : System.Windows.Forms.Form
    {
		private void DrawGauges()
        {
				// When IsGateOpen reports true, DrawScene takes over and none of the gauge drawing
				// below runs.
				if (IsGateOpen(GateSource))
				{
					DrawScene();
					return;
				}

				// For external gears the width is the sum of both outer radii and the height is
				// the larger outer radius. For example, outer radii 0.06 and 0.04 give 0.1 and
				// 0.06, which become 100 and 60 after the factor of 1000.
				double totalWidth = OuterRadius(BuildSnapshot().FirstGear) + OuterRadius(BuildSnapshot().SecondGear);
				double secondSize = OuterRadius(BuildSnapshot().SecondGear);
				if (!BuildSnapshot().IsExternal)
				{
					// In the non-external case the second gear's rim radius sets the width and the
					// second gear's share of the height.
					totalWidth = secondSize = RimRadius(BuildSnapshot().SecondGear);
				}
				double totalHeight = Math.Max(OuterRadius(BuildSnapshot().FirstGear), secondSize);
				totalWidth *= 1000d;
				totalHeight *= 1000d;

				int usableWidth = drawPanel.Width - 15;
				int usableHeight = drawPanel.Height - 15;
				// The scale fits the extents into the panel minus 15 pixels per axis. With a
				// 415x315 panel and the example above, min(400/100, 300/60) gives 4. A zero or
				// negative scale ends the method before the panel is cleared.
				float scale = Math.Min(usableWidth / (float)totalWidth, usableHeight / (float)totalHeight);
				if (scale <= 0f)
				{
					return;
				}
				// Shifts the drawing right by 40 percent of the horizontal slack, which in the
				// example is (415 - 100*4)*0.4 = 6 pixels.
				float margin = Convert.ToSingle(drawPanel.Width - totalWidth * scale) * 0.4f;

				// Radii become pixel radii with a factor of 500 times scale, while the extents
				// above used 1000.
				float firstOuter = (float)OuterRadius(BuildSnapshot().FirstGear) * 500f * scale;
				float centerY = (float)(drawPanel.Height / 2d);
				float firstX = firstOuter + margin;
				// The centres are spaced by the sum of the pitch radii, so the two drawn pitch
				// circles touch.
				float secondX = firstX + Convert.ToSingle(PitchRadius(BuildSnapshot().FirstGear) + PitchRadius(BuildSnapshot().SecondGear)) * 500f * scale;
				if (!BuildSnapshot().IsExternal)
				{
					// In the non-external layout the second centre sits one rim radius in from the
					// left. The first centre lies the pitch-radius difference to its right, so the
					// first pitch circle touches the second's from inside. Both centres then get
					// the margin.
					secondX = (float)secondSize * 500f * scale;
					double pitchOffset = (PitchRadius(BuildSnapshot().SecondGear) - PitchRadius(BuildSnapshot().FirstGear)) * 500d;
					firstX = secondX + (float)pitchOffset * scale;
					firstX += margin;
					secondX += margin;
				}

				Graphics graphics = drawPanel.CreateGraphics();
				graphics.Clear(Color.White);

				// Fixed angles of 0.5, 1 and 1.4 radians keep the inner, pitch and outer leader
				// lines apart. They point below-left on the first gear and above-right on the
				// second, through the mirrored signs.
				float cosHalf = (float)Math.Cos(0.5);
				float cosOne = (float)Math.Cos(1d);
				float cosWide = (float)Math.Cos(1.4);
				float sinHalf = (float)Math.Sin(0.5);
				float sinOne = (float)Math.Sin(1d);
				float sinWide = (float)Math.Sin(1.4);

				float firstInner = (float)InnerRadius(BuildSnapshot().FirstGear) * 500f * scale;
				float secondInner = (float)InnerRadius(BuildSnapshot().SecondGear) * 500f * scale;
				graphics.DrawEllipse(ballPen, firstX - firstInner, centerY - firstInner, firstInner * 2f, firstInner * 2f);
				graphics.DrawEllipse(accentPen2, secondX - secondInner, centerY - secondInner, secondInner * 2f, secondInner * 2f);
				float labelX = firstX - firstInner * cosHalf;
				float labelY = centerY + firstInner * sinHalf;
				graphics.DrawLine(ballPen, labelX, labelY, labelX - 20f, labelY + 30f);
				graphics.DrawLine(ballPen, labelX - 20f, labelY + 30f, labelX - 80f, labelY + 30f);
				// Labels show the radius times 1000, rounded to one decimal place, or two for the
				// pitch labels, after a decoded prefix.
				graphics.DrawString(DecodeText(116212) + Math.Round(InnerRadius(BuildSnapshot().FirstGear) * 1000d, 1).ToString(), this.Font, fillBrush, labelX - 80f, labelY + 32f);
				float tagX = secondX + secondInner * cosHalf;
				float tagY = centerY - secondInner * sinHalf;
				graphics.DrawLine(accentPen2, tagX, tagY, tagX + 20f, tagY - 20f);
				graphics.DrawLine(accentPen2, tagX + 20f, tagY - 20f, tagX + 40f, tagY - 20f);
				graphics.DrawString(DecodeText(116212) + Math.Round(InnerRadius(BuildSnapshot().SecondGear) * 1000d, 1).ToString(), this.Font, textBrush, tagX + 40f, tagY - 25f);

				float firstPitch = (float)PitchRadius(BuildSnapshot().FirstGear) * 500f * scale;
				float secondPitch = (float)PitchRadius(BuildSnapshot().SecondGear) * 500f * scale;
				graphics.DrawEllipse(borderPen, firstX - firstPitch, centerY - firstPitch, firstPitch * 2f, firstPitch * 2f);
				graphics.DrawEllipse(accentPen, secondX - secondPitch, centerY - secondPitch, secondPitch * 2f, secondPitch * 2f);
				labelX = firstX - firstPitch * cosOne;
				labelY = centerY + firstPitch * sinOne;
				graphics.DrawLine(borderPen, labelX, labelY, labelX - 20f, labelY + 20f);
				graphics.DrawLine(borderPen, labelX - 20f, labelY + 20f, labelX - 80f, labelY + 20f);
				graphics.DrawString(DecodeText(116222) + Math.Round(PitchRadius(BuildSnapshot().FirstGear) * 1000d, 2).ToString(), this.Font, fillBrush, labelX - 80f, labelY + 22f);
				tagX = secondX + secondPitch * cosOne;
				tagY = centerY - secondPitch * sinOne;
				graphics.DrawLine(accentPen, tagX, tagY, tagX + 20f, tagY - 20f);
				graphics.DrawLine(accentPen, tagX + 20f, tagY - 20f, tagX + 40f, tagY - 20f);
				graphics.DrawString(DecodeText(116222) + Math.Round(PitchRadius(BuildSnapshot().SecondGear) * 1000d, 2).ToString(), this.Font, textBrush, tagX + 40f, tagY - 25f);

				firstOuter = (float)OuterRadius(BuildSnapshot().FirstGear) * 500f * scale;
				float secondOuter = (float)OuterRadius(BuildSnapshot().SecondGear) * 500f * scale;
				graphics.DrawEllipse(ballPen, firstX - firstOuter, centerY - firstOuter, firstOuter * 2f, firstOuter * 2f);
				graphics.DrawEllipse(accentPen2, secondX - secondOuter, centerY - secondOuter, secondOuter * 2f, secondOuter * 2f);
				labelX = firstX - firstOuter * cosWide;
				labelY = centerY + firstOuter * sinWide;
				graphics.DrawLine(ballPen, labelX, labelY, labelX - 20f, labelY + 10f);
				graphics.DrawLine(ballPen, labelX - 20f, labelY + 10f, labelX - 80f, labelY + 10f);
				graphics.DrawString(DecodeText(54834) + Math.Round(OuterRadius(BuildSnapshot().FirstGear) * 1000d, 1).ToString(), this.Font, fillBrush, labelX - 80f, labelY + 12f);
				tagX = secondX + secondOuter * cosWide;
				tagY = centerY - secondOuter * sinWide;
				graphics.DrawLine(accentPen2, tagX, tagY, tagX + 20f, tagY - 20f);
				graphics.DrawLine(accentPen2, tagX + 20f, tagY - 20f, tagX + 40f, tagY - 20f);
				graphics.DrawString(DecodeText(54834) + Math.Round(OuterRadius(BuildSnapshot().SecondGear) * 1000d, 1).ToString(), this.Font, textBrush, tagX + 40f, tagY - 25f);

				// Only the non-external case draws the rim circle, the same radius that set the
				// layout width.
				if (!BuildSnapshot().IsExternal)
				{
					float rim = (float)RimRadius(BuildSnapshot().SecondGear) * 500f * scale;
					graphics.DrawEllipse(accentPen2, secondX - rim, centerY - rim, rim * 2f, rim * 2f);
				}

				//坐标
				double step = drawPanel.Width / 10 / scale;
				// The raw step is the panel width integer-divided by 10, then divided by scale,
				// and it is rounded through its text form. Characters matching the first decoded
				// text are skipped. The first character differing from the second decoded text
				// becomes '5' if its digit is 3 or more, and every later character becomes '0'.
				char[] digits = step.ToString().ToCharArray();
				bool leadingFound = false;
				for (int i = 0; i < digits.Length; i++)
				{
					if (digits[i].ToString() == DecodeText(25400))
					{
						continue;
					}
					if (leadingFound)
					{
						digits[i] = '0';
					}
					if (digits[i].ToString() != DecodeText(15156))
					{
						leadingFound = true;
						int digit = Convert.ToInt32(digits[i].ToString());
						if (digit >= 3)
						{
							digits[i] = '5';
						}
					}
				}
				string roundedText = "";
				foreach (char digit in digits)
				{
					roundedText = roundedText + digit.ToString();
				}
				step = Convert.ToDouble(roundedText);
				// A step that is not positive stops the method before the rulers are drawn,
				// leaving the circles on screen.
				if (!(step > 0d))
				{
					return;
				}

				graphics.DrawString(DecodeText(15156), this.Font, fillBrush, 4f, 4f);
				// Ticks fall every gridStep units converted to pixels, for at most 49 ticks or
				// until they pass the panel edge. For example, a step of 50 at scale 4 puts a tick
				// every 200 pixels.
				int gridStep = Convert.ToInt32(step);
				graphics.DrawLine(ballPen, 0, 0, drawPanel.Width, 0);
				for (int ck = 1; ck < 50; ck++)
				{
					int value = ck * gridStep;
					int x = Convert.ToInt32(gridStep * ck * scale);
					if (x > drawPanel.Width)
					{
						break;
					}
					graphics.DrawLine(ballPen, x, 0, x, 3);
					graphics.DrawString(value.ToString(), this.Font, fillBrush, Convert.ToSingle(x - 4), 4f);
				}

				graphics.DrawLine(ballPen, 0, 0, 0, drawPanel.Height);
				// The left ruler reuses the same spacing without labels, and passing the panel
				// height ends the method.
				for (int cv = 1; cv < 50; cv++)
				{
					int y = Convert.ToInt32(gridStep * cv * scale);
					if (y > drawPanel.Height)
					{
						return;
					}
					graphics.DrawLine(ballPen, 0, y, 3, y);
				}
		}
	}
}
