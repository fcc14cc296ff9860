// Stand-in for SolidWorks hole-wizard feature data (hole export): the sizes and end conditions of a hole feature
// and its placement sketch points, as plain values the caller sets and reads back. Hand it to a feature with
// Feature.ModifyDefinition to make it that feature's definition.
using System.Collections.Generic;

namespace SolidWorks.Interop.sldworks
{
    public partial interface WizardHoleFeatureData2
    {
        int EndCondition { get; }
        int CosmeticThreadType { get; }
        int ThreadEndCondition { get; }
        double ThreadDepth { get; }
        double ThreadDiameter { get; }
        double TapDrillDiameter { get; }
        double CounterBoreDepth { get; }
        double CounterBoreDiameter { get; }
        double HoleDiameter { get; }
        double CounterSinkDiameter { get; }
        double ThruHoleDiameter { get; }
        double Diameter { get; }
        int GetSketchPointCount();
        object GetSketchPoints();
    }

    public partial class SwWizardHoleFeatureData2 : WizardHoleFeatureData2
    {
        public int EndCondition { get; set; }
        public int CosmeticThreadType { get; set; } = -1;
        public int ThreadEndCondition { get; set; } = -1;
        public double ThreadDepth { get; set; }
        public double ThreadDiameter { get; set; }
        public double TapDrillDiameter { get; set; }
        public double CounterBoreDepth { get; set; }
        public double CounterBoreDiameter { get; set; }
        public double HoleDiameter { get; set; }
        public double CounterSinkDiameter { get; set; }
        public double ThruHoleDiameter { get; set; }
        public double Diameter { get; set; }
        public List<SketchPoint> SketchPoints { get; } = new List<SketchPoint>();
        public int GetSketchPointCount() => SketchPoints.Count;
        public object GetSketchPoints() => SketchPoints.ToArray();
    }
}
