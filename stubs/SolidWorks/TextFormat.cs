// Stand-in for SolidWorks TextFormat objects (a CAD system is not rebuilt): the members the helpers call, on the in-memory documents.
namespace SolidWorks.Interop.sldworks
{
    public partial interface ITextFormat { }
    public partial interface TextFormat : ITextFormat { }
}
