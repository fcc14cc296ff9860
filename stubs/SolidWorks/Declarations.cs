// Stand-in: the coclass names over the project's own interop declarations (linked from 001_App/src/SolidWorks).
namespace SolidWorks.Interop.sldworks
{
    public partial interface Feature : IFeature { }
    public partial interface FeatureManager : IFeatureManager { }
    public partial interface FlatPatternFolder : IFlatPatternFolder { }
    public partial interface Loop2 : ILoop2 { }
    public partial interface MassProperty : IMassProperty { }
    public partial interface MathTransform : IMathTransform { }
    public partial interface MathUtility : IMathUtility { }
    public partial interface ICustomPropertyManager { }
    public partial interface CustomPropertyManager : ICustomPropertyManager { }
    public partial interface IEnumDisplayDimensions { }
    public partial interface EnumDisplayDimensions : IEnumDisplayDimensions { }
    public partial interface ITreeControlItem { }
    public partial interface TreeControlItem : ITreeControlItem { }
}
