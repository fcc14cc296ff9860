/*
 * Arranges the views on the current drawing sheet and then places them. It first clamps the sheet
 * scale to the largest scale the drawing bounds allow. It then raises the scale step by step until
 * the summed view area reaches a fill threshold. Finally it computes a centre position for up to
 * five views with a separate layout per view count, corrects some overlaps, and writes the
 * positions back. All geometry reads the DrawingSheetScaler built from the sheet, so its Views and
 * Dimensions lists are indexed in parallel.
 */
using System.Windows.Forms;
using System.Runtime.CompilerServices;
using Microsoft.Win32;
using Microsoft.VisualBasic;
using SolidWorks.Interop.sldworks;
using SolidWorks.Interop.swconst;
using System.Management;
using DrawingLayout;
using DrawingSheetScaling;

namespace ComponentExport
{
	internal partial class DrawingLayoutForm : Form
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void ArrangeDrawingViews(ModelDoc2 model, DrawingDoc drawing)
		{
			// The scaler is built from the active sheet, and its Views and Dimensions lists are
			// read after every rescale in this method.
			Sheet sheet = (Sheet)GetCurrentSheet2(drawing);
			DrawingSheetScaler scaler = new DrawingSheetScaler(null, sheet);
			double maxScale = scaler.CalculateMaxScale(((DataBinder.DrawingViewProvider)modelSource).GetDrawingBounds(drawing));
			// Current ratio of the two static scale values; if it is above what the drawing bounds
			// permit, the sheet is first clamped to maxScale.
			double scale = DrawingSheetScaler.ScaleDenominator / DrawingSheetScaler.ScaleNumerator;
			if (scale > maxScale)
			{
				DrawingSheetScaler.ApplySheetScale(sheet, maxScale, 1.0, true, false, ((ExportInterop.ExportSettings)filterCriteria).ScaleOptions);
				scale = maxScale;
			}
			double viewArea = DrawingSheetScaler.SumViewAreas(scaler.Views, false);
			// The step is a fifth of the starting scale. For example, scale 0.5 and maxScale 0.8
			// give a step of 0.1: the loop tries 0.6 and 0.7, then roughly 0.8 reaches maxScale
			// and is taken back to 0.7.
			double scaleStep = scale / 5.0;
			int attempts = 0;
			// Grows the scale while the summed view area is below GetUnitValueOne() times
			// MinFillRatio; views are redrawn before each re-measure so the area reflects the new
			// scale.
			while (viewArea < GetUnitValueOne() * ExportInterop.ExportSettings.MinFillRatio)
			{
				scale += scaleStep;
				if (scale >= maxScale)
				{
					scale -= scaleStep;
					break;
				}
				bool scaled = SetSheetScale(sheet, scale, 1.0, true, false);
				if (!scaled)
				{
					scale -= scaleStep;
					break;
				}
				attempts++;
				// Limits growth to six accepted SetSheetScale calls; the sixth breaks before
				// redrawing or re-measuring.
				if (attempts > 5)
				{
					break;
				}
				RedrawGraphics(model);
				viewArea = DrawingSheetScaler.SumViewAreas(scaler.Views, false);
			}
			// The sheet scale is applied again after the loop with the last scale that was set; a
			// step that reached maxScale or that SetSheetScale refused is taken back first.
			DrawingSheetScaler.ApplySheetScale(sheet, scale, 1.0, true, false, ((ExportInterop.ExportSettings)filterCriteria).ScaleOptions);
			RedrawGraphics(model);

			// Extra vertical gap, used only when view5 is stacked under view2 in the five-view
			// layout.
			double gap = 0.01;
			// Only the first five views are fetched and positioned; each is paired with the
			// Dimensions entry of the same index and passed to AddViewToHost before any offsets
			// are read.
			int viewCount = GetViewCount(scaler.Views);
			SolidWorks.Interop.sldworks.View view1 = null;
			SolidWorks.Interop.sldworks.View view2 = null;
			SolidWorks.Interop.sldworks.View view3 = null;
			SolidWorks.Interop.sldworks.View view4 = null;
			SolidWorks.Interop.sldworks.View view5 = null;
			DrawingViewLayout layout1 = null;
			DrawingViewLayout layout2 = null;
			DrawingViewLayout layout3 = null;
			DrawingViewLayout layout4 = null;
			DrawingViewLayout layout5 = null;
			if (viewCount >= 1)
			{
				view1 = scaler.Views[0];
				layout1 = scaler.Dimensions[0];
				AddViewToHost(layout1, view1);
			}
			if (viewCount >= 2)
			{
				view2 = scaler.Views[1];
				layout2 = scaler.Dimensions[1];
				AddViewToHost(layout2, view2);
			}
			if (viewCount >= 3)
			{
				view3 = scaler.Views[2];
				layout3 = scaler.Dimensions[2];
				AddViewToHost(layout3, view3);
			}
			if (viewCount >= 4)
			{
				view4 = scaler.Views[3];
				layout4 = scaler.Dimensions[3];
				AddViewToHost(layout4, view4);
			}
			if (viewCount >= 5)
			{
				view5 = scaler.Views[4];
				layout5 = scaler.Dimensions[4];
				AddViewToHost(layout5, view5);
			}

			double topMargin = DrawingSheetScaler.TopMargin;
			double lineWidth = DrawingSheetScaler.LineWidth;
			// centerX is half of GetUnitValueTwo() shifted by topMargin, and centerY is half of
			// GetUnitValueThree() shifted by GetUnitValueFour(); a single view goes exactly there.
			double centerX = GetUnitValueTwo() * 0.5 + topMargin;
			double centerY = GetUnitValueThree() * 0.5 + GetUnitValueFour();
			double x1 = 0.0;
			double x2 = 0.0;
			double x3 = 0.0;
			double x4 = 0.0;
			double x5 = 0.0;
			double y1 = 0.0;
			double y2 = 0.0;
			double y3 = 0.0;
			double y4 = 0.0;
			double y5 = 0.0;

			if (viewCount == 1)
			{
				x1 = centerX;
				y1 = centerY;
			}
			else if (viewCount == 2)
			{
				double freeWidth = GetUnitValueTwo() - layout1.Width - layout2.Width;
				double freeHeight = GetUnitValueThree() - layout1.Height - layout2.Height;
				// Two views are placed along the axis with more leftover space. The leftover is
				// cut into thirds, giving gaps before, between and after the views. With
				// GetUnitValueTwo() 0.4 and widths 0.1 each, freeWidth is 0.2 and each gap about
				// 0.067.
				if (freeWidth > freeHeight)
				{
					y1 = y2 = centerY;
					double spacingX = freeWidth / 3.0;
					x1 = topMargin + spacingX + GetHostOffsetX(layout1);
					x2 = x1 + GetHostOffsetX(layout1) + spacingX + GetHostOffsetX(layout2);
				}
				else
				{
					x1 = x2 = centerX * 0.9;
					double spacingY = freeHeight / 3.0;
					y1 = GetUnitValueFour() + spacingY + GetHostOffsetY(layout1);
					y2 = y1 + GetHostOffsetY(layout1) + spacingY + GetHostOffsetY(layout2);
				}
			}
			else if (viewCount == 3)
			{
				double freeWidth = GetUnitValueTwo() - layout1.Width - layout3.Width;
				double freeHeight = GetUnitValueThree() - layout1.Height - layout2.Height;
				double spacingX = freeWidth / 3.0;
				double spacingY = freeHeight / 3.0;
				// Views 1 and 2 share a column, and views 1 and 3 share a row; each next position
				// adds both views' host offsets plus one spacing.
				x1 = x2 = topMargin + spacingX + GetHostOffsetX(layout1);
				x3 = x1 + GetHostOffsetX(layout1) + spacingX + GetHostOffsetX(layout3);
				y1 = y3 = GetUnitValueFour() + spacingY + GetHostOffsetY(layout1);
				y2 = y1 + GetHostOffsetY(layout1) + spacingY + GetHostOffsetY(layout2);
				// When view3 reaches past GetUnitValueFive() plus the margin and its lower extent
				// dips under GetUnitValueSix(), the row is lifted above GetUnitValueSix() plus
				// lineWidth, and view2 moves by 40% of that value.
				if (x3 + GetHostOffsetX(layout3) > GetUnitValueFive() + topMargin && y3 - GetHostOffsetY(layout3) < GetUnitValueSix())
				{
					y1 = y3 = GetUnitValueSix() + lineWidth + GetHostOffsetY(layout1);
					y2 += GetUnitValueSix() * 0.4;
				}
			}
			else if (viewCount == 4)
			{
				double freeWidth = GetUnitValueTwo() - layout1.Width - layout3.Width;
				double freeHeight = GetUnitValueThree() - layout1.Height - layout2.Height;
				double remainingWidth = GetUnitValueTwo() - layout1.Width - MaxOfDoubles(layout3.Width, layout4.Width);
				double remainingHeight = GetUnitValueThree() - layout1.Height - MaxOfDoubles(layout2.Height, layout4.Height);
				// When views 1 and 3 leave almost no width but there is height for view4, view4
				// goes in the first column under view2. Otherwise the four views form a 2x2 grid,
				// with the second column and row spaced by the larger offset of the two views that
				// share them.
				if (remainingWidth < 0.01 && freeHeight > layout4.Height + topMargin)
				{
					remainingHeight -= MinOfDoubles(layout2.Height, layout4.Height);
					x1 = x2 = topMargin + freeWidth * 0.3 + GetHostOffsetX(layout2);
					x4 = topMargin + freeWidth * 0.3 + GetHostOffsetX(layout4);
					x3 = x1 + GetHostOffsetX(layout1) + freeWidth * 0.3 + GetHostOffsetX(layout3);
					y1 = y3 = GetUnitValueFour() + remainingHeight * 0.3 + GetHostOffsetY(layout1);
					y2 = y1 + remainingHeight * 0.3 + GetHostOffsetY(layout1) + GetHostOffsetY(layout2);
					y4 = y2 + remainingHeight * 0.2 + GetHostOffsetY(layout2) + GetHostOffsetY(layout4);
				}
				else
				{
					double spacingX = remainingWidth / 3.0;
					double spacingY = remainingHeight / 3.0;
					x1 = x2 = topMargin + spacingX * 0.8 + GetHostOffsetX(layout1);
					x3 = x4 = x1 + GetHostOffsetX(layout1) + spacingX + MaxOfDoubles(GetHostOffsetX(layout3), GetHostOffsetX(layout4));
					y1 = y3 = GetUnitValueFour() + spacingY + GetHostOffsetY(layout1);
					y2 = y4 = y1 + GetHostOffsetY(layout1) + spacingY + MaxOfDoubles(GetHostOffsetY(layout2), GetHostOffsetY(layout4));
				}
				if (x3 + GetHostOffsetX(layout3) > GetUnitValueFive() + topMargin && y3 - GetHostOffsetY(layout3) < GetUnitValueSix())
				{
					y1 = y3 = GetUnitValueSix() + lineWidth + GetHostOffsetY(layout1);
					y2 += GetUnitValueSix() * 0.3;
					y4 += GetUnitValueSix() * 0.3;
				}
				// If view4's extent overlaps view3's on both axes, views shift sideways while
				// view4 still fits inside SheetWidth: view4 moves right by 60% of the overlap,
				// view3 left by 60% and view1 by 30%. Otherwise view4 moves vertically by the
				// whole overlap.
				if (x4 - GetHostOffsetX(layout4) < x3 + GetHostOffsetX(layout3) && y4 - GetHostOffsetY(layout4) < y3 + GetHostOffsetY(layout3))
				{
					double overlapX = x3 + GetHostOffsetX(layout3) - (x4 - GetHostOffsetX(layout4));
					double overlapY = y3 + GetHostOffsetY(layout3) - (y4 - GetHostOffsetY(layout4));
					if (x4 + overlapX + GetHostOffsetX(layout4) < DrawingSheetScaler.SheetWidth)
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
				double freeWidth = GetUnitValueTwo() - layout1.Width - layout3.Width;
				double freeHeight = GetUnitValueThree() - layout1.Height - layout2.Height;
				double availableWidth = GetUnitValueTwo() - layout1.Width;
				double availableHeight = GetUnitValueThree() - layout1.Height;
				bool compact;
				// The compact test depends on which axis has more leftover space. It checks
				// whether views 4 and 5 fit side by side in 95% of the width, or whether their
				// stacked heights fill the available height.
				if (freeWidth > freeHeight)
				{
					compact = layout4.Width + layout5.Width < availableWidth * 0.95;
				}
				else
				{
					compact = layout4.Height + layout5.Height >= availableHeight;
				}
				if (compact)
				{
					double spaceX = availableWidth - MaxOfDoubles(layout3.Width, layout4.Width) - layout5.Width;
					double spaceY = availableHeight - MaxOfDoubles(layout2.Height, layout4.Height);
					// Negative spacing is clamped to zero so that crowded views are butted
					// together instead of being pulled back past the margin.
					if (spaceX < 0.0)
					{
						spaceX = 0.0;
					}
					if (spaceY < 0.0)
					{
						spaceY = 0.0;
					}
					x1 = x2 = topMargin + spaceX * 0.2 + GetHostOffsetX(layout1);
					x3 = x1 + GetHostOffsetX(layout1) + spaceX * 0.2 + GetHostOffsetX(layout3);
					x4 = x1 + GetHostOffsetX(layout1) + spaceX * 0.2 + GetHostOffsetX(layout4);
					// In the compact layout, view5 sits right of whichever of views 3 and 4
					// extends further. View4 hangs from SheetHeight down, and view5 is vertically
					// midway between views 3 and 4.
					x5 = MaxOfDoubles(x3 + GetHostOffsetX(layout3), x4 + GetHostOffsetX(layout4)) + spaceX * 0.2 + GetHostOffsetX(layout5);
					y1 = y3 = GetUnitValueFour() + spaceY * 0.3 + GetHostOffsetY(layout1);
					y2 = y1 + GetHostOffsetY(layout1) + GetHostOffsetY(layout2) + spaceY * 0.3;
					y4 = DrawingSheetScaler.SheetHeight - topMargin - GetHostOffsetY(layout4) - spaceY * 0.2;
					y5 = (y3 + y4) / 2.0;
				}
				else
				{
					bool stacked = false;
					// View5 stacks in the first column only when view4 is narrow compared with
					// view3, tall compared with view2, and view5 is narrow compared with view1.
					// The vertical spacing then reserves room for view2, the gap and view5
					// together.
					if (layout4.Width < layout3.Width * 1.3 && layout4.Height > layout2.Height * 1.5 && layout5.Width < layout1.Width * 1.3)
					{
						stacked = true;
					}
					double spaceX = availableWidth - MaxOfDoubles(layout3.Width, layout4.Width);
					double spaceY = availableHeight - MaxOfDoubles(layout2.Height, layout4.Height) - layout5.Height;
					if (stacked)
					{
						spaceY = availableHeight - MaxOfDoubles(layout2.Height + gap + layout5.Height, layout4.Height);
					}
					if (spaceX < 0.0)
					{
						spaceX = 0.0;
					}
					if (spaceY < 0.0)
					{
						spaceY = 0.0;
					}
					x1 = x2 = topMargin + spaceX * 0.3 + GetHostOffsetX(layout1);
					x3 = x1 + GetHostOffsetX(layout1) + spaceX * 0.2 + GetHostOffsetX(layout3);
					x4 = x1 + GetHostOffsetX(layout1) + spaceX * 0.2 + GetHostOffsetX(layout4);
					x5 = centerX;
					if (stacked)
					{
						x5 = topMargin + spaceX * 0.3 + GetHostOffsetX(layout5);
					}
					y1 = y3 = GetUnitValueFour() + spaceY * 0.3 + GetHostOffsetY(layout1);
					y2 = y1 + GetHostOffsetY(layout1) + GetHostOffsetY(layout2) + spaceY * 0.2;
					y4 = y1 + GetHostOffsetY(layout1) + GetHostOffsetY(layout4) + spaceY * 0.2;
					// View5 is anchored from the top, at SheetHeight minus lineWidth and its
					// offset. Otherwise it is centred horizontally unless stacked.
					y5 = DrawingSheetScaler.SheetHeight - lineWidth - GetHostOffsetY(layout5) - spaceY * 0.2;
				}
				if (x4 - GetHostOffsetX(layout4) < x3 + GetHostOffsetX(layout3) && y4 - GetHostOffsetY(layout4) < y3 + GetHostOffsetY(layout3))
				{
					double overlapX = x3 + GetHostOffsetX(layout3) - (x4 - GetHostOffsetX(layout4));
					double overlapY = y3 + GetHostOffsetY(layout3) - (y4 - GetHostOffsetY(layout4));
					// The five-view overlap fix moves views 4 and 5 right together if view5's
					// width still fits within SheetWidth; otherwise only view4 moves vertically.
					if (x4 + overlapX + GetHostOffsetX(layout4) + layout5.Width < DrawingSheetScaler.SheetWidth)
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

			// Positions are written only for views that were fetched. Coordinates for missing
			// views stay 0.0 and are never used.
			if (view1 != null)
			{
				SetViewPosition(view1, new double[] { x1, y1 });
			}
			if (view2 != null)
			{
				SetViewPosition(view2, new double[] { x2, y2 });
			}
			if (view3 != null)
			{
				SetViewPosition(view3, new double[] { x3, y3 });
			}
			if (view4 != null)
			{
				SetViewPosition(view4, new double[] { x4, y4 });
			}
			if (view5 != null)
			{
				SetViewPosition(view5, new double[] { x5, y5 });
			}
			RedrawGraphics(model);
		}
	}
}
