// Stand-in for SolidWorks SelectData objects (a CAD system is not rebuilt): the members the helpers call, on the in-memory documents.
namespace SolidWorks.Interop.sldworks
{
    public partial interface ISelectData { }
    public partial interface SelectData : ISelectData { }
}
