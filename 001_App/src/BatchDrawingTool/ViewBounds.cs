// The sheet and view bounds that the batch form's layout and flat-pattern pieces use, written from their callers.
using System.Collections.Generic;
using SolidWorks.Interop.sldworks;

namespace SheetUtilities
{
    /// <summary>The size and scale of the current sheet and the layout margins (static: set by the batch run and by a
    /// bounds made with no view), and the bounds of one drawing view on the sheet (its outline) with the points and
    /// dimension places the auto-dimension routine uses.</summary>
    internal class ViewBounds
    {
        internal static double SheetWidth = 1d, SheetHeight = 1d, TableHeight, ScaleNumerator = 1d, ScaleDenominator = 1d;
        /// <summary>Gap left between neighbouring views (inferred value).</summary>
        internal static double Spacing = 0.01;
        /// <summary>Left margin, edge margin and bottom reserve (title block) read from the batch form.</summary>
        internal static double LeftMargin = 0.025, EdgeMargin = 0.005, BottomReserve = 0.056;

        internal double Left, Bottom, Right, Top;
        internal double Width => Right - Left;
        internal double Height => Top - Bottom;
        internal double HalfWidth => Width / 2;
        internal double HalfHeight => Height / 2;
        /// <summary>How far inside an edge a selection point lies, and the second try (inferred values).</summary>
        internal double VerticalMargin = 0.0002, HorizontalMargin = 0.0002, FallbackMargin = 0.001;
        /// <summary>Distance of a dimension's text from the view (inferred value).</summary>
        internal double DimensionOffset = 0.01;
        internal double VerticalDimensionX => Left - DimensionOffset;
        internal double VerticalDimensionY => (Top + Bottom) / 2;
        internal double HorizontalDimensionX => (Left + Right) / 2;
        internal double HorizontalDimensionY => Top + DimensionOffset;

        internal ViewBounds(DrawingDoc drawing, SolidWorks.Interop.sldworks.View view, bool withAnnotations)
        {
            if (view == null)
            {
                Sheet sheet = drawing == null ? null : (Sheet)drawing.GetCurrentSheet();
                if (sheet == null) return;
                double[] properties = (double[])sheet.GetProperties();
                ScaleNumerator = properties[2]; ScaleDenominator = properties[3];
                if (properties[5] > 0 && properties[6] > 0) { SheetWidth = properties[5]; SheetHeight = properties[6]; }
                return;
            }
            double[] outline = (double[])view.GetOutline();
            if (outline == null || outline.Length < 4) return;
            Left = outline[0]; Bottom = outline[1]; Right = outline[2]; Top = outline[3];
        }

        /// <summary>The area the views cover.</summary>
        internal static double TotalArea(List<SolidWorks.Interop.sldworks.View> views)
        {
            double area = 0;
            foreach (SolidWorks.Interop.sldworks.View view in views) { ViewBounds b = new ViewBounds(null, view, false); area += b.Width * b.Height; }
            return area;
        }

        // A point just inside one edge of the view, at the middle of that edge (the flags say which co-ordinate is kept
        // at the middle).
        internal double[] GetTopPoint(bool middleX, bool middleY, double margin) { return new[] { (Left + Right) / 2, Top - margin }; }
        internal double[] GetBottomPoint(bool middleX, bool middleY, double margin) { return new[] { (Left + Right) / 2, Bottom + margin }; }
        internal double[] GetLeftPoint(bool middleX, bool middleY, double margin) { return new[] { Left + margin, (Top + Bottom) / 2 }; }
        internal double[] GetRightPoint(bool middleX, bool middleY, double margin) { return new[] { Right - margin, (Top + Bottom) / 2 }; }
    }
}
