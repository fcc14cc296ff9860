// Stand-in enums of the SolidWorks constants, valued as the stand-in's tree items number them.
namespace SolidWorks.Interop.swconst
{
    public enum swTreeControlItemType_e
    {
        swFeatureManagerItem_Feature = 1,
        swFeatureManagerItem_Component = 2,
    }
}

namespace SolidWorks.Interop.swconst
{
    public enum swUserPreferenceDoubleValue_e
    {
        // BodyMetrics.BodyInfo reads the material density as preference 7.
        swMaterialPropertyDensity = 7,
    }
}
