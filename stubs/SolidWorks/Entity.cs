// Stand-in for SolidWorks entities (faces, edges, vertices) as something that can be selected.
namespace SolidWorks.Interop.sldworks
{
    public partial interface IEntity
    {
        bool Select4(bool Append, SelectData Data);
        bool SelectByMark(bool Append, int Mark);
    }
}

namespace SolidWorks.Interop.sldworks
{
    public partial interface Entity : IEntity { }
}
