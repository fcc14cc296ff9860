// Stand-in for SolidWorks features: a component feature of an assembly's tree names its component in the XML
// (<feature name='bolt-1' type='...' component='bolt-1' />); the assembly links it to that component when it is read.
namespace SolidWorks.Interop.sldworks
{
    public partial class SwFeature
    {
        /// <summary>The name of the component the feature stands for, as read from the XML (linked by the assembly).</summary>
        internal string ComponentName;
    }
}
