// Stand-in for SolidWorks EnumDocuments2 objects (a CAD system is not rebuilt): the members the helpers call, on the in-memory documents.
namespace SolidWorks.Interop.sldworks
{
    public partial interface IEnumDocuments2 { }
    public partial interface EnumDocuments2 : IEnumDocuments2 { }
}
