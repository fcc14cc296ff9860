// Stand-in member the custom-property tool (OptionsDialog) calls: whether a component is a mirrored copy.
namespace SolidWorks.Interop.sldworks
{
    public partial interface IComponent2
    {
        bool IsMirrored();
    }

    public partial class SwComponent
    {
        /// <summary>Set when the component was placed as a mirror of another.</summary>
        public bool Mirrored { get; set; }
        public bool IsMirrored() => Mirrored;
    }
}
