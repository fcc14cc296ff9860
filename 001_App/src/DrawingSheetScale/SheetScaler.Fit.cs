using System;
using System.Collections.Generic;
using System.Linq;
using SolidWorks.Interop.sldworks;
using ViewAnalysis;
namespace DrawingSheetScale
{
 // The largest scale the sheet's views can take (the layout form's upper bound), and the margin names the
 // layout form reads; written from DrawingLayoutForm's calls. The left edge of the usable width is the vertical margin
 // (the usable width is the sheet width less ViewGap and VerticalMargin), as ComponentExport's copy reads it.
 internal partial class SheetScaler
 {
  internal static double SheetMargin => VerticalMargin;
  internal static double SheetMarginLeft => VerticalMargin;
  internal static double CornerReserve => ExtraMargin;
  internal static double HeightLimit => ExtraMargin;

  /// <summary>
  /// Keeps the views and their outlines (paired by index) and returns the largest sheet scale at which every
  /// view still fits the usable width and height and all views together fit the usable area.
  /// </summary>
  internal double ComputeFitScale(List<View> views)
  {
   Views = views;
   Notes = views.Select(v => new OutlineAnalyzer(v)).ToList();
   double scale = ScaleDenominator / ScaleNumerator;
   double used = SumViewAreas(views, false);
   if (used <= 0) return scale;
   double fit = scale * Math.Sqrt(ComputeRemainingArea() / used);
   foreach (OutlineAnalyzer outline in Notes)
   {
    if (outline.Width > 0) fit = Math.Min(fit, scale * ComputeAvailableHeight() / outline.Width);
    if (outline.Height > 0) fit = Math.Min(fit, scale * ComputeAvailableWidth() / outline.Height);
   }
   return fit;
  }
  internal double GetMaximumScale(List<View> views) { return ComputeFitScale(views); }
  internal double ComputeMaxScale(List<View> views) { return ComputeFitScale(views); }
 }
}
