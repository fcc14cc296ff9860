// Stand-in for the SolidWorks calls of the belt-drive designer (App.Forms.BeltDriveForm): components added with
// their configuration, fixed/floated through the selection, coincident/concentric mates kept as a list, a circle by
// radius in the open sketch, a document title set and the last sketch reopened for editing.
using System.Collections.Generic;
using System.Linq;

namespace SolidWorks.Interop.sldworks
{
    public partial interface IAssemblyDoc
    {
        Component2 AddComponent5(string CompName, int ConfigOption, string NewConfigName, bool UseConfigForPartReferences, string ExistingConfigName, double X, double Y, double Z);
        void FixComponent();
        void UnfixComponent();
        object AddMate3(int MateTypeFromEnum, int AlignFromEnum, bool Flip, double Distance, double DistanceAbsUpperLimit, double DistanceAbsLowerLimit, double GearRatioNumerator, double GearRatioDenominator, double Angle, double AngleAbsUpperLimit, double AngleAbsLowerLimit, bool ForPositioningOnly, out int ErrorStatus);
    }

    public partial class AssemblyDocument
    {
        /// <summary>Each mate added: its type, alignment and the names of the selected entities.</summary>
        public readonly List<(int Type, int Align, string[] Entities)> Mates = new List<(int, int, string[])>();

        public Component2 AddComponent5(string CompName, int ConfigOption, string NewConfigName, bool UseConfigForPartReferences, string ExistingConfigName, double X, double Y, double Z)
            => AddComponent4(CompName, ExistingConfigName, X, Y, Z);

        public void FixComponent() { foreach (SwComponent c in Selection.Objects.OfType<SwComponent>()) c.IsFixedInPlace = true; Touch(); }
        public void UnfixComponent() { foreach (SwComponent c in Selection.Objects.OfType<SwComponent>()) c.IsFixedInPlace = false; Touch(); }

        /// <summary>A mate between the selected entities (at least two); error 1 and null otherwise.</summary>
        public object AddMate3(int MateTypeFromEnum, int AlignFromEnum, bool Flip, double Distance, double DistanceAbsUpperLimit, double DistanceAbsLowerLimit, double GearRatioNumerator, double GearRatioDenominator, double Angle, double AngleAbsUpperLimit, double AngleAbsLowerLimit, bool ForPositioningOnly, out int ErrorStatus)
        {
            string[] entities = Selection.Objects.Select(o => o is SwComponent c ? c.Name2 : o?.ToString()).ToArray();
            if (entities.Length < 2) { ErrorStatus = 1; return null; }
            Mates.Add((MateTypeFromEnum, AlignFromEnum, entities));
            Touch();
            ErrorStatus = 0;
            return Mates.Count;
        }
    }

    public partial class SwComponent
    {
        /// <summary>True once FixComponent fixed it.</summary>
        public bool IsFixedInPlace { get; set; }
    }

    public partial interface ISketchManager
    {
        object CreateCircleByRadius(double XC, double YC, double Zc, double Radius);
    }

    public partial class SwSketchManager
    {
        /// <summary>A circle of centre C and the radius in the open sketch (as the document's CreateCircle2).</summary>
        public object CreateCircleByRadius(double XC, double YC, double Zc, double Radius) => document.CreateCircle2(XC, YC, Zc, XC + Radius, YC, Zc);
    }

    public partial interface IModelDoc2
    {
        bool SetTitle2(string NewTitle);
        void EditSketch();
    }

    public partial class SwDocument
    {
        /// <summary>The title set with SetTitle2 (null when none).</summary>
        public string NewTitle { get; private set; }

        public bool SetTitle2(string NewTitle) { this.NewTitle = NewTitle; return true; }

        /// <summary>Reopens the last sketch for editing (no-op when a sketch is open or there is none).</summary>
        public void EditSketch()
        {
            if (OpenSketch != null) return;
            SwFeature last = AllFeatures().LastOrDefault(f => f.TypeName == "ProfileFeature");
            if (last?.Sketch != null) OpenSketch = last.Sketch;
        }
    }
}
