// Stand-in for SolidWorks notes, annotations, documents and assemblies: a note's position lock, an
// annotation's leader switch, clearing a document's selection and the lightweight check of an assembly.
using System.Linq;

namespace SolidWorks.Interop.sldworks
{
    public partial interface INote
    {
        bool LockPosition { get; set; }
    }

    public partial class SwNote
    {
        public bool LockPosition { get; set; }
    }

    public partial interface IAnnotation
    {
        bool SetLeader3(int LeaderStyle, int LeaderSide, bool SmartArrowHeadStyle, bool Perpendicular, bool AllAround, bool Bent);
    }

    public partial class SwAnnotation
    {
        /// <summary>The leader style the note was given last (0 = none).</summary>
        public int LeaderStyle { get; set; }
        public bool SetLeader3(int LeaderStyle, int LeaderSide, bool SmartArrowHeadStyle, bool Perpendicular, bool AllAround, bool Bent)
        {
            this.LeaderStyle = LeaderStyle;
            return true;
        }
    }

    public partial interface IModelDoc2
    {
        void ClearSelection();
    }

    public partial class SwDocument
    {
        public void ClearSelection() { ClearSelection2(true); }
    }

    public partial interface IAssemblyDoc
    {
        bool LightweightAllResolved();
    }

    public partial class AssemblyDocument
    {
        /// <summary>True when no component of the assembly is lightweight (suppression state 1).</summary>
        public bool LightweightAllResolved() => Components.All(c => c.GetSuppression() != 1);
    }
}
