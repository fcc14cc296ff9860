// Stand-in for SolidWorks drawing views: alignment of a view to another view, and turning the
// selected view on the sheet (the angle is kept; a quarter turn swaps the view's width and height on the sheet).
using System;
using System.Linq;

namespace SolidWorks.Interop.sldworks
{
    public partial interface IView
    {
        bool RemoveAlignment();
        bool AlignWithView(int AlignType, object AlignWithView);
    }

    public partial class SwView
    {
        /// <summary>The view this one is aligned with and how (null when free).</summary>
        public SwView AlignedWith { get; set; }
        public int AlignType { get; set; }
        /// <summary>Turn of the view on the sheet, radians.</summary>
        public double Angle { get; set; }

        public bool RemoveAlignment()
        {
            AlignedWith = null;
            AlignType = 0;
            return true;
        }

        public bool AlignWithView(int AlignType, object AlignWithView)
        {
            if (!(AlignWithView is SwView other) || other == this) return false;
            AlignedWith = other;
            this.AlignType = AlignType;
            return true;
        }
    }

    public partial interface IDrawingDoc
    {
        bool DrawingViewRotate(double NewAngle);
        bool EditRebuild();
    }

    public partial class DrawingDocument
    {
        /// <summary>Turns the selected views by the angle; false when no view is selected.</summary>
        public bool DrawingViewRotate(double NewAngle)
        {
            SwView[] views = Selection.Objects.OfType<SwView>().ToArray();
            foreach (SwView view in views)
            {
                view.Angle += NewAngle;
                if (Math.Abs(Math.Sin(NewAngle)) > 0.5)
                {
                    double half = view.HalfWidth;
                    view.HalfWidth = view.HalfHeight;
                    view.HalfHeight = half;
                }
            }
            return views.Length > 0;
        }

    }
}

namespace SolidWorks.Interop.sldworks
{
    public partial interface IView
    {
        void SetDisplayTangentEdges2(int Mode);
    }

    public partial class SwView
    {
        /// <summary>How tangent edges are shown (the mode last set; 1 until set).</summary>
        public int TangentEdges { get; set; } = 1;

        public void SetDisplayTangentEdges2(int Mode) { TangentEdges = Mode; }
    }
}
