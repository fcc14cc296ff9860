// Stand-in for SolidWorks entities: the selection type of an edge or a face.
namespace SolidWorks.Interop.sldworks
{
    public partial interface IEntity
    {
        int GetType();
    }

    public partial class SwEdge
    {
        public int GetType() => (int)swconst.swSelectType_e.swSelEDGES;
    }

    public partial class SwFace
    {
        public int GetType() => (int)swconst.swSelectType_e.swSelFACES;
    }
}
