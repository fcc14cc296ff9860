// Stand-in for SolidWorks bodies and faces. No geometry kernel: a body is a box with six faces.
using System.Collections.Generic;

namespace SolidWorks.Interop.sldworks
{
    public partial interface IPartDoc
    {
        object GetBodies2(int bodyType, bool visibleOnly);
    }

    public partial interface IBody2
    {
        int GetFaceCount();
        object GetFirstFace();
    }

    public partial interface Body2 : IBody2 { }

    public partial interface IFace2
    {
        object MaterialPropertyValues { get; set; }
        bool SetMaterialPropertyValues2(object values, int configurationOption, object configurationNames);
        object GetNextFace();
    }

    public partial interface Face2 : IFace2 { }

    public partial class PartDocument
    {
        public readonly List<SwBody> Bodies = new List<SwBody>();
        public object GetBodies2(int bodyType, bool visibleOnly) => Bodies.ToArray();
    }

    public partial class SwBody : Body2
    {
        public string Name { get; set; }
        public double[] Box { get; set; } = new double[6];
        public readonly List<SwFace> Faces = new List<SwFace>();

        public SwBody(string name)
        {
            Name = name;
            for (int i = 0; i < 6; i++) Faces.Add(new SwFace(this, i));
        }

        public int GetFaceCount() => Faces.Count;
        public object GetFirstFace() => Faces.Count > 0 ? Faces[0] : null;
    }

    public partial class SwFace : Face2
    {
        public SwBody Body { get; }
        public int Index { get; }
        public object MaterialPropertyValues { get; set; }
        public SwFace(SwBody body, int index) { Body = body; Index = index; }

        public bool SetMaterialPropertyValues2(object values, int configurationOption, object configurationNames)
        {
            MaterialPropertyValues = ((double[])values).Clone();
            return true;
        }

        public object GetNextFace() => Index + 1 < Body.Faces.Count ? Body.Faces[Index + 1] : null;
    }
}
