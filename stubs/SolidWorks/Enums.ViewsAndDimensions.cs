// Stand-in enums for drawing views and dimensions.
namespace SolidWorks.Interop.swconst
{
    public enum swViewEntityType_e { swViewEntityType_Edge = 1, swViewEntityType_Vertex = 2 }
    public enum swAnnotationType_e { swDisplayDimension = 4 }
}
