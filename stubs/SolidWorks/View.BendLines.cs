// Stand-in for SolidWorks drawing views: the bend lines shown in a flat-pattern view.
using System.Collections.Generic;

namespace SolidWorks.Interop.sldworks
{
    public partial interface IView
    {
        int GetBendLineCount();
    }

    public partial class SwView
    {
        /// <summary>Bend lines of a flat-pattern view (sketch segments marked as bend lines).</summary>
        public readonly List<SwSketchSegment> BendLines = new List<SwSketchSegment>();
        public int GetBendLineCount() => BendLines.Count;
    }
}
