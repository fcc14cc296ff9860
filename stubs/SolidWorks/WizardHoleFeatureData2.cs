// Stand-in for SolidWorks hole-wizard feature data (hole check): the hole's depth, a plain value the caller sets.
namespace SolidWorks.Interop.sldworks
{
    public partial interface WizardHoleFeatureData2
    {
        double Depth { get; }
    }

    public partial class SwWizardHoleFeatureData2
    {
        public double Depth { get; set; }
    }
}
