// Stand-in enums: where a dimension value is set.
namespace SolidWorks.Interop.swconst
{
    public enum swSetValueInConfiguration_e
    {
        swSetValue_InThisConfiguration = 1,
        swSetValue_InAllConfigurations = 2,
        swSetValue_InSpecificConfigurations = 3,
    }
}

namespace SolidWorks.Interop.swconst
{
    /// <summary>Sketch segment kinds, as the stand-in's segments answer GetType (0 line, 1 arc).</summary>
    public enum swSketchSegments_e
    {
        swSketchLINE = 0,
        swSketchARC = 1,
    }

    /// <summary>End conditions of extrusions and cuts (1 = through all, as the hole check reads a hole's end condition).</summary>
    public enum swEndConditions_e
    {
        swEndCondBlind = 0,
        swEndCondThroughAll = 1,
    }
}
