// Stand-in for the SolidWorks drag operator: components added to a drag are moved by the transform handed
// to DragAsUI between BeginDrag and EndDrag; the transform is composed onto each component's placement.
using System.Collections.Generic;

namespace SolidWorks.Interop.sldworks
{
    public partial interface IAssemblyDoc
    {
        object GetDragOperator();
    }

    public partial class AssemblyDocument
    {
        public object GetDragOperator() => new SwDragOperator();
    }

    public partial interface IDragOperator
    {
        bool AddComponent(object Component, bool AppendFlag);
        bool DynamicClearanceEnabled { get; set; }
        int TransformType { get; set; }
        int DragMode { get; set; }
        bool BeginDrag();
        bool DragAsUI(MathTransform Transform);
        bool EndDrag();
    }

    public partial interface DragOperator : IDragOperator { }

    public partial class SwDragOperator : DragOperator
    {
        private readonly List<SwComponent> components = new List<SwComponent>();
        private bool dragging;
        public bool DynamicClearanceEnabled { get; set; } = true;
        public int TransformType { get; set; }
        public int DragMode { get; set; }

        public bool AddComponent(object Component, bool AppendFlag)
        {
            if (!AppendFlag) components.Clear();
            components.Add((SwComponent)Component);
            return true;
        }

        public bool BeginDrag() => dragging = components.Count > 0;

        public bool DragAsUI(MathTransform Transform)
        {
            if (!dragging) return false;
            SwMathTransform move = (SwMathTransform)Transform;
            foreach (SwComponent component in components)
            {
                SwMathTransform placed = (SwMathTransform)component.Transform2;
                double[] r = new double[9];
                for (int i = 0; i < 3; i++)
                    for (int j = 0; j < 3; j++)
                        r[i * 3 + j] = move.Rotation[i * 3] * placed.Rotation[j] + move.Rotation[i * 3 + 1] * placed.Rotation[3 + j] + move.Rotation[i * 3 + 2] * placed.Rotation[6 + j];
                component.Transform2 = new SwMathTransform { Rotation = r, Translation = move.Apply(placed.Translation) };
            }
            return true;
        }

        public bool EndDrag()
        {
            bool was = dragging;
            dragging = false;
            return was;
        }
    }
}
