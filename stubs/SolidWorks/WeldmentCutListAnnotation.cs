// Stand-in for SolidWorks WeldmentCutListAnnotation objects (a CAD system is not rebuilt): the members the helpers call, on the in-memory documents.
namespace SolidWorks.Interop.sldworks
{
    public partial interface IWeldmentCutListAnnotation { }
    public partial interface WeldmentCutListAnnotation : IWeldmentCutListAnnotation { }
}
