/*
 * Draws a scaled cross-section picture onto drawPanel and handles the events that edit the Primary
 * and Secondary objects behind it. DrawScene reads sizes from BuildSnapshot() and fits them to the
 * panel. It then draws a rectangle with two offset lines, three concentric labelled circles and
 * ruler axes whose step is reduced to a single leading digit. Each change handler parses one
 * control's text into a field of Primary or Secondary and logs a failed parse only when logErrors
 * is set. The length and offset handlers then call DrawGauges, while the angle, clearance and mode
 * handlers only store the value.
 */
using System;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Measurements;

namespace App.Resources
{
	internal partial class CanvasForm : Form
	{
		/// <summary>
		/// Sizes come from BuildSnapshot() in model units and are multiplied by 1000, the same
		/// factor the clearance handlers divide by, so scale is pixels per input unit.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void DrawScene()
		{
			// Only 30% of Secondary.Clearance is used as the rectangle's width; a clearance of
			// 0.01 gives 0.003.
			double secondClearance = this.BuildSnapshot().Secondary.Clearance * 0.3;
			double secondHeight = this.PitchOf(this.BuildSnapshot().Secondary) * this.BuildSnapshot().Secondary.Length;
			double totalWidth = this.OuterRadiusOf(this.BuildSnapshot().Primary) + secondClearance;
			double totalHeight = this.CombineExtents(this.OuterRadiusOf(this.BuildSnapshot().Primary), secondHeight);
			totalWidth *= 1000.0;
			totalHeight *= 1000.0;
			// 15 pixels of each panel dimension are held back from the fit.
			int availableWidth = this.WidthOf(this.drawPanel) - 15;
			int availableHeight = this.HeightOf(this.drawPanel) - 15;
			// For a 500-pixel-wide panel (485 available) and a total width of 97, the width ratio
			// is 5.
			float scale = this.FitScale(availableWidth / (float)totalWidth, availableHeight / (float)totalHeight);
			// A zero or negative scale, such as on a panel narrower than 15 pixels, stops before
			// any Graphics is created.
			if (scale <= 0f)
			{
				return;
			}
			// 40% of the unused width becomes the left margin; 500 - 485 leaves 15, giving 6
			// pixels.
			float marginX = this.ToFloat(this.WidthOf(this.drawPanel) - totalWidth * scale) * 0.4f;
			// The factor 500 is half of 1000, so the value from OuterRadiusOf becomes the drawn
			// circle's diameter and outerRadius is its on-screen radius.
			float outerRadius = (float)this.OuterRadiusOf(this.BuildSnapshot().Primary) * 500f * scale;
			float halfHeight = (float)secondHeight * 500f * scale;
			float centerY = (float)(this.HeightOf(this.drawPanel) / 2.0);
			float centerX = outerRadius + marginX;
			// The rectangle's left edge sits on the pitch circle drawn below, whose radius uses
			// the same formula.
			float sectionX = centerX + this.ToFloat(this.PitchRadiusOf(this.BuildSnapshot().Primary)) * 500f * scale;
			Graphics graphics = (Graphics)this.CreateGraphicsOf(this.drawPanel);
			this.ClearSurface(graphics, this.SurfaceColor());
			float sectionWidth = this.ToFloat(secondClearance * 1000.0 * scale);
			PointF topLeft = new PointF(sectionX, centerY - halfHeight);
			PointF bottomLeft = new PointF(sectionX, centerY + halfHeight);
			PointF topRight = new PointF(sectionX + sectionWidth, centerY - halfHeight);
			PointF bottomRight = new PointF(sectionX + sectionWidth, centerY + halfHeight);
			this.DrawSegment(graphics, this.accentPen, topLeft, bottomLeft);
			this.DrawSegment(graphics, this.accentPen, topRight, bottomRight);
			this.DrawSegment(graphics, this.accentPen, topLeft, topRight);
			this.DrawSegment(graphics, this.accentPen, bottomLeft, bottomRight);
			// The forward line is shifted right of the rectangle's left edge by ForwardOffsetOf,
			// and the back line is shifted left by BackOffsetOf, both at the same scale.
			float forwardOffset = this.ToFloat(this.ForwardOffsetOf(this.BuildSnapshot().Secondary) * 1000.0 * scale);
			PointF forwardTop = new PointF(topLeft.X + forwardOffset, topLeft.Y);
			PointF forwardBottom = new PointF(bottomLeft.X + forwardOffset, bottomLeft.Y);
			this.DrawSegment(graphics, this.accentPen2, forwardTop, forwardBottom);
			float backOffset = this.ToFloat(this.BackOffsetOf(this.BuildSnapshot().Secondary) * 1000.0 * scale);
			PointF backTop = new PointF(topLeft.X - backOffset, topLeft.Y);
			PointF backBottom = new PointF(bottomLeft.X - backOffset, bottomLeft.Y);
			this.DrawSegment(graphics, this.accentPen2, backTop, backBottom);
			// The three factor pairs pick a different anchor point on each circle so the three
			// labels do not overlap.
			float dirX1 = (float)this.HorizontalFactor(0.5);
			float dirX2 = (float)this.HorizontalFactor(1.0);
			float dirX3 = (float)this.HorizontalFactor(1.4);
			float dirY1 = (float)this.VerticalFactor(0.5);
			float dirY2 = (float)this.VerticalFactor(1.0);
			float dirY3 = (float)this.VerticalFactor(1.4);

			float innerRadius = (float)this.InnerRadiusOf(this.BuildSnapshot().Primary) * 500f * scale;
			this.DrawEllipseF(graphics, this.ballPen, centerX - innerRadius, centerY - innerRadius, innerRadius * 2f, innerRadius * 2f);
			// Each leader runs from the anchor 20 pixels left and down, then 80 pixels left, and
			// the value is printed 2 pixels below its end; drops of 30, 20 and 10 stagger the
			// three labels.
			float labelX = centerX - innerRadius * dirX1;
			float labelY = centerY + innerRadius * dirY1;
			this.DrawSegmentF(graphics, this.ballPen, labelX, labelY, labelX - 20f, labelY + 30f);
			this.DrawSegmentF(graphics, this.ballPen, labelX - 20f, labelY + 30f, labelX - 80f, labelY + 30f);
			double innerLabel = RoundTo(this.InnerRadiusOf(this.BuildSnapshot().Primary) * 1000.0, 1);
			this.DrawText(graphics, this.ConcatText(this.GetString(116212), innerLabel.ToString()), this.FontOf(this), this.fillBrush, labelX - 80f, labelY + 32f);

			float pitchRadius = (float)this.PitchRadiusOf(this.BuildSnapshot().Primary) * 500f * scale;
			this.DrawEllipseF(graphics, this.borderPen, centerX - pitchRadius, centerY - pitchRadius, pitchRadius * 2f, pitchRadius * 2f);
			labelX = centerX - pitchRadius * dirX2;
			labelY = centerY + pitchRadius * dirY2;
			this.DrawSegmentF(graphics, this.borderPen, labelX, labelY, labelX - 20f, labelY + 20f);
			this.DrawSegmentF(graphics, this.borderPen, labelX - 20f, labelY + 20f, labelX - 80f, labelY + 20f);
			double pitchLabel = RoundTo(this.PitchRadiusOf(this.BuildSnapshot().Primary) * 1000.0, 2);
			this.DrawText(graphics, this.ConcatText(this.GetString(116222), pitchLabel.ToString()), this.FontOf(this), this.fillBrush, labelX - 80f, labelY + 22f);

			// Recomputed with the same formula as before, so its value is unchanged.
			outerRadius = (float)this.OuterRadiusOf(this.BuildSnapshot().Primary) * 500f * scale;
			this.DrawEllipseF(graphics, this.ballPen, centerX - outerRadius, centerY - outerRadius, outerRadius * 2f, outerRadius * 2f);
			labelX = centerX - outerRadius * dirX3;
			labelY = centerY + outerRadius * dirY3;
			this.DrawSegmentF(graphics, this.ballPen, labelX, labelY, labelX - 20f, labelY + 10f);
			this.DrawSegmentF(graphics, this.ballPen, labelX - 20f, labelY + 10f, labelX - 80f, labelY + 10f);
			double outerLabel = RoundTo(this.OuterRadiusOf(this.BuildSnapshot().Primary) * 1000.0, 1);
			this.DrawText(graphics, this.ConcatText(this.GetString(54834), outerLabel.ToString()), this.FontOf(this), this.fillBrush, labelX - 80f, labelY + 12f);

			// WidthOf gives an int, so the width is divided by 10 in integers before the division
			// by scale; width 500 and scale 5 give 10 units per tenth of the panel.
			double step = this.WidthOf(this.drawPanel) / 10 / scale;
			char[] digits = (char[])this.ToChars(step.ToString());
			// Characters matching either string from GetString are left unchanged. The first other
			// digit becomes 5 if it is 3 or more and is kept otherwise, and every later digit
			// becomes 0. Provided no digit matches those strings, 47 becomes 50 and 23 becomes 20.
			bool leadingFound = false;
			for (int i = 0; i < digits.Length; i++)
			{
				if (this.TextEquals(digits[i].ToString(), this.GetString(25400)))
				{
					continue;
				}
				if (leadingFound)
				{
					digits[i] = '0';
				}
				if (!this.TextDiffers(digits[i].ToString(), this.GetString(15156)))
				{
					continue;
				}
				leadingFound = true;
				if (ParseInt(digits[i].ToString()) >= 3)
				{
					digits[i] = '5';
				}
			}
			string text = "";
			foreach (char digit in digits)
			{
				text = (string)this.ConcatText(text, digit.ToString());
			}
			step = ParseDouble(text);
			// The negated comparison also catches NaN. Returning here leaves the circles drawn but
			// skips both axes.
			if (!(step > 0.0))
			{
				return;
			}
			this.DrawText(graphics, this.GetString(15156), this.FontOf(this), this.fillBrush, 4f, 4f);
			int tickStep = this.ToInt(step);
			this.DrawSegmentI(graphics, this.ballPen, 0, 0, this.WidthOf(this.drawPanel), 0);
			// Up to 49 labelled ticks are drawn along the top edge, one every tickStep units;
			// tickStep 10 at scale 5 puts them at 50, 100 and 150 pixels until they pass the panel
			// width.
			for (int k = 1; k < 50; k++)
			{
				int value = k * tickStep;
				int x = this.ToPixel(tickStep * k * scale);
				if (x > this.WidthOf(this.drawPanel))
				{
					break;
				}
				this.DrawSegmentI(graphics, this.ballPen, x, 0, x, 3);
				this.DrawText(graphics, value.ToString(), this.FontOf(this), this.fillBrush, this.IntToFloat(x - 4), 4f);
			}
			this.DrawSegmentI(graphics, this.ballPen, 0, 0, 0, this.HeightOf(this.drawPanel));
			// The left-edge ticks use the same spacing without labels, and leaving the loop ends
			// the method.
			for (int k = 1; k < 50; k++)
			{
				int y = this.ToPixel(tickStep * k * scale);
				if (y > this.HeightOf(this.drawPanel))
				{
					return;
				}
				this.DrawSegmentI(graphics, this.ballPen, 0, y, 3, y);
			}
		}

		/// <summary>
		/// Draws a dash-dot line on row y: a 10-pixel dash, a 3-pixel gap, a 3-pixel dot and a
		/// 3-pixel gap, repeated and clipped at endX. From 0 to 30 it draws 0–10, 13–16 and 19–29.
		/// Because the loop checks its condition after the first pass, a startX past endX still
		/// draws one segment back to endX.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void DrawTicks(Graphics g, Pen pen, int startX, int endX, int y)
		{
			do
			{
				int dashEnd = startX + 10;
				if (dashEnd > endX)
				{
					dashEnd = endX;
				}
				this.DrawSegmentI(g, pen, startX, y, dashEnd, y);
				if (dashEnd == endX)
				{
					return;
				}
				int dotStart = dashEnd + 3;
				if (dotStart >= endX)
				{
					return;
				}
				int dotEnd = dotStart + 3;
				if (dotEnd > endX)
				{
					dotEnd = endX;
				}
				this.DrawSegmentI(g, pen, dotStart, y, dotEnd, y);
				startX = dotEnd + 3;
			}
			while (startX <= endX);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void OnStartClick(object sender, EventArgs e)
		{
			this.RunAction(this.GetValue(this.spareSlotO));
		}

		/// <summary>
		/// A failed parse leaves Primary.Length as it was, but the gauges are redrawn anyway.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void OnCountChanged(object sender, EventArgs e)
		{
			try
			{
				this.BuildSnapshot().Primary.Length = ParseInt(this.GetText(this.ProductCode));
			}
			catch (Exception ex)
			{
				if (this.logErrors)
				{
					this.WriteLog(this.DescribeError(ex));
				}
			}
			this.DrawGauges();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void OnSecondCountChanged(object sender, EventArgs e)
		{
			try
			{
				this.BuildSnapshot().Secondary.Length = ParseInt(this.GetText(this.SecondCountSource));
			}
			catch (Exception ex)
			{
				if (this.logErrors)
				{
					this.WriteLog(this.DescribeError(ex));
				}
			}
			this.DrawGauges();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void OnAngleChanged(object sender, EventArgs e)
		{
			try
			{
				double num = ParseDouble(this.GetText(this.DateText));
				// Degrees are converted to radians, so 90 becomes about 1.5708, and both objects
				// get the same angle; no redraw follows.
				this.BuildSnapshot().Primary.Angle = this.BuildSnapshot().Secondary.Angle = num * 3.141592653589793 / 180.0;
			}
			catch (Exception ex)
			{
				if (this.logErrors)
				{
					this.WriteLog(this.DescribeError(ex));
				}
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void OnBlankEvent(object sender, EventArgs e)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void OnModeChanged(object sender, EventArgs e)
		{
			// Exactly one of the two objects is open: Primary when the status text equals the
			// fetched string, Secondary otherwise.
			bool isOpen = this.TextEquals(this.GetText(this.StatusText), this.GetString(38964));
			this.BuildSnapshot().Primary.IsOpen = isOpen;
			this.BuildSnapshot().Secondary.IsOpen = !isOpen;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void OnMassChanged(object sender, EventArgs e)
		{
			try
			{
				double num = ParseDouble(this.GetText(this.CompanyName));
				// Input is divided by 1000 before storing, so 250 becomes 0.25; DrawScene
				// multiplies by 1000 again.
				this.BuildSnapshot().Primary.Clearance = num / 1000.0;
			}
			catch (Exception ex)
			{
				if (this.logErrors)
				{
					this.WriteLog(this.DescribeError(ex));
				}
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void OnSecondMassChanged(object sender, EventArgs e)
		{
			try
			{
				double num = ParseDouble(this.GetText(this.EmailAddress));
				this.BuildSnapshot().Secondary.Clearance = num / 1000.0;
			}
			catch (Exception ex)
			{
				if (this.logErrors)
				{
					this.WriteLog(this.DescribeError(ex));
				}
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void OnDampingChanged(object sender, EventArgs e)
		{
			try
			{
				// Stored without scaling, unlike the clearance handlers.
				this.BuildSnapshot().Primary.Offset = ParseDouble(this.GetText(this.PhoneNumber));
			}
			catch (Exception ex)
			{
				if (this.logErrors)
				{
					this.WriteLog(this.DescribeError(ex));
				}
			}
			this.DrawGauges();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void OnStiffnessChanged(object sender, EventArgs e)
		{
			try
			{
				this.BuildSnapshot().Secondary.Offset = ParseDouble(this.GetText(this.AddressLine));
			}
			catch (Exception ex)
			{
				if (this.logErrors)
				{
					this.WriteLog(this.DescribeError(ex));
				}
			}
			this.DrawGauges();
		}
	}
}
