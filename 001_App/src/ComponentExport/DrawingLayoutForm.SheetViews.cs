/*
 * Picks a scale for the current drawing sheet and then places up to three drawing views on it. A
 * DrawingSheetScaler is built over the sheet, and a target scale is taken from it. The sheet's
 * current scale is first capped at that target. It is then raised in fixed steps while the summed
 * view area stays below a threshold. After the final scale is applied and redrawn, the view sizes
 * in scaler.Dimensions and the static sheet metrics of DrawingSheetScaler set each view's
 * position. The layout depends on whether there are one, two or three views.
 */
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using DataBinder;
using DrawingLayout;
using DrawingSheetScaling;
using ExportInterop;
using SolidWorks.Interop.sldworks;

namespace ComponentExport
{
	internal partial class DrawingLayoutForm : Form
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void ArrangeSheetViews(ModelDoc2 model, DrawingDoc drawing)
		{
			Sheet sheet = (Sheet)this.GetCurrentSheet2(drawing);
			// The scaler is built with a null first argument and the current sheet. Its Views and
			// Dimensions lists drive both the area loop and the layout below.
			DrawingSheetScaler scaler = new DrawingSheetScaler(null, sheet);
			double targetScale = scaler.qGLwcQkx64e(((DrawingViewProvider)this.modelSource).yTcb5wUlLU(drawing));
			// Current scale as ScaleDenominator over ScaleNumerator. For example, 1 over 2 gives
			// 2.0, which is the value compared with targetScale.
			double scale = DrawingSheetScaler.ScaleDenominator / DrawingSheetScaler.ScaleNumerator;
			// This step can only lower the scale, never raise it. A scale above the target is
			// applied and replaced by the target.
			if (scale > targetScale)
			{
				DrawingSheetScaler.ApplySheetScale(sheet, targetScale, 1.0, true, false, ((ExportSettings)this.filterCriteria).JBbPvaVrQU);
				scale = targetScale;
			}
			double viewArea = DrawingSheetScaler.SumViewAreas(scaler.Views, false);
			// The step stays fixed at one fifth of the starting scale. From 0.5, the loop tries
			// 0.6, 0.7 and so on.
			double scaleStep = scale / 5.0;
			int attempts = 0;
			// The loop also ends when the next step would reach the target or the sheet rejects a
			// scale. In both cases the step is taken back. It also ends after six accepted scales.
			while (viewArea < this.GetUnitValueOne() * ExportSettings.GBYPuWZBrt)
			{
				scale += scaleStep;
				if (scale >= targetScale)
				{
					scale -= scaleStep;
					break;
				}
				bool applied = this.SetSheetScale(sheet, scale, 1.0, true, false);
				if (!applied)
				{
					scale -= scaleStep;
					break;
				}
				attempts++;
				// When attempts reaches 6, the loop breaks before any redraw or re-measure. That
				// sixth scale is kept and is not taken back.
				if (attempts > 5)
				{
					break;
				}
				// The redraw comes before the view areas are summed again, so the next test uses
				// the areas at the scale just set.
				this.RedrawGraphics(model);
				viewArea = DrawingSheetScaler.SumViewAreas(scaler.Views, false);
			}
			// The value in scale when the loop ends is applied here; a step that was rejected is
			// not included.
			DrawingSheetScaler.ApplySheetScale(sheet, scale, 1.0, true, false, ((ExportSettings)this.filterCriteria).JBbPvaVrQU);
			this.RedrawGraphics(model);

			double topMargin = DrawingSheetScaler.TopMargin;
			double usableHeight = this.GetUnitValueThree();
			// If LeftOffset is zero or less, GetUnitValueNine replaces GetUnitValueThree as the
			// usable height.
			if (DrawingSheetScaler.LeftOffset <= 0.0)
			{
				usableHeight = this.GetUnitValueNine();
			}
			// GetUnitValueTwo serves as the usable width. TopMargin is added as the horizontal
			// start, so centerX is the middle of that width.
			double centerX = this.GetUnitValueTwo() * 0.5 + topMargin;
			double topY = DrawingSheetScaler.SheetHeight - usableHeight * 0.5 - DrawingSheetScaler.LineWidth;
			// Each coordinate stays zero unless a branch below sets it. The first three existing
			// views are always positioned with these values.
			double x1 = 0.0;
			double x2 = 0.0;
			double x3 = 0.0;
			double y1 = 0.0;
			double y2 = 0.0;
			double y3 = 0.0;

			if (this.GetViewCount(scaler.Views) == 1)
			{
				x1 = centerX;
				y1 = topY;
			}
			else if (this.GetViewCount(scaler.Views) == 2)
			{
				DrawingViewLayout first = scaler.Dimensions[0];
				DrawingViewLayout second = scaler.Dimensions[1];
				double freeWidth = this.GetUnitValueTwo() - first.Width - second.Width;
				double freeHeight = usableHeight - first.mR81Tphy9jr - second.mR81Tphy9jr;
				// With more spare width than height, the two views sit side by side at topY. The
				// spare width is split into three equal gaps: left, between and right. For
				// example, 0.3 of spare width gives gaps of 0.1.
				if (freeWidth > freeHeight)
				{
					y1 = y2 = topY;
					double gapX = freeWidth / 3.0;
					x1 = topMargin + gapX + this.GetHostOffsetX(first);
					x2 = x1 + this.GetHostOffsetX(first) + gapX + this.GetHostOffsetX(second);
				}
				else
				{
					// Otherwise the two views are stacked in one column at 0.9 of centerX, with
					// the spare height split into three gaps.
					x1 = x2 = centerX * 0.9;
					double gapY = freeHeight / 3.0;
					y1 = DrawingSheetScaler.SheetHeight - DrawingSheetScaler.LineWidth - gapY - this.GetHostOffsetY(first);
					y2 = y1 - this.GetHostOffsetY(first) - gapY - this.GetHostOffsetY(second);
				}
			}
			else if (this.GetViewCount(scaler.Views) == 3)
			{
				DrawingViewLayout first = scaler.Dimensions[0];
				DrawingViewLayout second = scaler.Dimensions[1];
				DrawingViewLayout third = scaler.Dimensions[2];

				// Four arrangements are compared. In A, first and second sit side by side with
				// third below. In B, first and third sit side by side with second below. The other
				// two are a single row and a single column. The row's spare height and the
				// column's spare width use the largest view.
				double freeWidthA = this.GetUnitValueTwo() - first.Width - second.Width;
				double freeHeightA = usableHeight - first.mR81Tphy9jr - third.mR81Tphy9jr;
				double freeWidthB = this.GetUnitValueTwo() - first.Width - third.Width;
				double freeHeightB = usableHeight - first.mR81Tphy9jr - second.mR81Tphy9jr;
				double rowFreeWidth = this.GetUnitValueTwo() - first.Width - second.Width - third.Width;
				double rowFreeHeight = usableHeight - this.MaxOfDoubles(first.mR81Tphy9jr, this.MaxOfDoubles(second.mR81Tphy9jr, third.mR81Tphy9jr));
				double columnFreeWidth = this.GetUnitValueTwo() - this.MaxOfDoubles(first.Width, this.MaxOfDoubles(second.Width, third.Width));
				double columnFreeHeight = usableHeight - first.mR81Tphy9jr - second.mR81Tphy9jr - third.mR81Tphy9jr;

				double slackA = freeWidthA + freeHeightA;
				double slackB = freeWidthB + freeHeightB;
				double rowSlack = rowFreeWidth + rowFreeHeight;
				double columnSlack = columnFreeWidth + columnFreeHeight;

				// A lower score is better. It rewards spare width and height that are close to
				// each other and large in total. For example, spare width 0.2 and height 0.1 give
				// 0.1 − 0.3 = −0.2.
				double scoreA = this.AbsoluteValue(freeWidthA - freeHeightA) - slackA;
				double scoreB = this.AbsoluteValue(freeWidthB - freeHeightB) - slackB;
				double rowScore = this.AbsoluteValue(rowFreeWidth - rowFreeHeight) - rowSlack;
				double columnScore = this.AbsoluteValue(columnFreeWidth - columnFreeHeight) - columnSlack;

				// Each test uses strict less-than. Any tie therefore falls through to arrangement
				// A in the final else.
				if (columnScore < rowScore && columnScore < scoreB && columnScore < scoreA)
				{
					// Three stacked views leave four vertical gaps: above, two between and below.
					double columnGap = columnFreeHeight / 4.0;
					x3 = x2 = x1 = centerX;
					y1 = DrawingSheetScaler.SheetHeight - DrawingSheetScaler.LineWidth - columnGap - this.GetHostOffsetY(first);
					y2 = y1 - this.GetHostOffsetY(first) - columnGap - this.GetHostOffsetY(second);
					y3 = y2 - this.GetHostOffsetY(second) - columnGap - this.GetHostOffsetY(third);
				}
				else if (rowScore < columnScore && rowScore < scoreB && rowScore < scoreA)
				{
					double rowGap = rowFreeWidth / 4.0;
					// The row is centered vertically with half the spare height above it. Its four
					// horizontal gaps split the spare width.
					double rowTopGap = rowFreeHeight / 2.0;
					double rowY = DrawingSheetScaler.SheetHeight - DrawingSheetScaler.LineWidth - rowTopGap;
					y1 = rowY - this.GetHostOffsetY(first);
					y2 = rowY - this.GetHostOffsetY(second);
					y3 = rowY - this.GetHostOffsetY(third);
					x1 = DrawingSheetScaler.TopMargin + rowGap + this.GetHostOffsetX(first);
					x2 = x1 + this.GetHostOffsetX(first) + rowGap + this.GetHostOffsetX(second);
					x3 = x2 + this.GetHostOffsetX(second) + rowGap + this.GetHostOffsetX(third);
				}
				else if (scoreB < columnScore && scoreB < rowScore && scoreB < scoreA)
				{
					double gapXB = freeWidthB / 3.0;
					double gapYB = freeHeightB / 3.0;
					x1 = topMargin + gapXB + this.GetHostOffsetX(first);
					// Second goes under first: x2 is x1 shifted by the difference of their X
					// offsets.
					x2 = x1 - this.GetHostOffsetX(first) + this.GetHostOffsetX(second);
					x3 = x1 + this.GetHostOffsetX(first) + gapXB + this.GetHostOffsetX(third);
					y1 = DrawingSheetScaler.SheetHeight - DrawingSheetScaler.LineWidth - gapYB - this.GetHostOffsetY(first);
					y3 = DrawingSheetScaler.SheetHeight - DrawingSheetScaler.LineWidth - gapYB - this.GetHostOffsetY(third);
					// If second's X offset is more than 1.1 times first's, second drops below the
					// lower of first and third. For example, 0.06 against 0.05 is above 0.055, so
					// second goes below both. Otherwise it sits under first only.
					if (this.GetHostOffsetX(second) > this.GetHostOffsetX(first) * 1.1)
					{
						y2 = this.MinOfDoubles(y1 - this.GetHostOffsetY(first), y3 - this.GetHostOffsetY(third)) - gapYB - this.GetHostOffsetY(second);
					}
					else
					{
						y2 = y1 - this.GetHostOffsetY(first) - gapYB - this.GetHostOffsetY(second);
					}
				}
				else
				{
					// This mirrors arrangement B with second and third swapped: third goes under
					// first.
					double gapXA = freeWidthA / 3.0;
					double gapYA = freeHeightA / 3.0;
					x1 = topMargin + gapXA + this.GetHostOffsetX(first);
					x3 = x1 - this.GetHostOffsetX(first) + this.GetHostOffsetX(third);
					x2 = x1 + this.GetHostOffsetX(first) + gapXA + this.GetHostOffsetX(second);
					y1 = DrawingSheetScaler.SheetHeight - DrawingSheetScaler.LineWidth - gapYA - this.GetHostOffsetY(first);
					y2 = DrawingSheetScaler.SheetHeight - DrawingSheetScaler.LineWidth - gapYA - this.GetHostOffsetY(second);
					if (this.GetHostOffsetX(third) > this.GetHostOffsetX(first) * 1.1)
					{
						y3 = this.MinOfDoubles(y1 - this.GetHostOffsetY(first), y2 - this.GetHostOffsetY(second)) - gapYA - this.GetHostOffsetY(third);
					}
					else
					{
						y3 = y1 - this.GetHostOffsetY(first) - gapYA - this.GetHostOffsetY(third);
					}
				}
			}

			// A view is moved only if it exists in the list and is not null. Its position is
			// passed as an {x, y} array.
			if (this.GetViewCount(scaler.Views) > 0 && scaler.Views[0] != null)
			{
				this.SetViewPosition(scaler.Views[0], new double[]
				{
					x1,
					y1
				});
			}
			if (this.GetViewCount(scaler.Views) > 1 && scaler.Views[1] != null)
			{
				this.SetViewPosition(scaler.Views[1], new double[]
				{
					x2,
					y2
				});
			}
			if (this.GetViewCount(scaler.Views) > 2 && scaler.Views[2] != null)
			{
				this.SetViewPosition(scaler.Views[2], new double[]
				{
					x3,
					y3
				});
			}
			this.RedrawGraphics(model);
		}
	}
}
