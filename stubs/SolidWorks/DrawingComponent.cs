// Stand-in for SolidWorks drawing components: the component tree a drawing view shows. The root stands for the
// view's model; an assembly's components are its children, in the assembly's order. A component is shown unless it
// is suppressed; its layer, line style and line weight are kept by the view (by component name), as the drawing keeps
// them, so a second walk of the same view sees what the first one set.
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace SolidWorks.Interop.sldworks
{
    public partial interface IDrawingComponent
    {
        string Name { get; }
        Component2 Component { get; }
        bool Visible { get; set; }
        string Layer { get; set; }
        object GetChildren();
        int GetLineStyle(int EdgeType);
        int GetLineThickness(int EdgeType, out double CustomThickness);
    }

    public partial interface DrawingComponent : IDrawingComponent { }

    public partial interface IView
    {
        DrawingComponent RootDrawingComponent { get; }
    }

    /// <summary>What the drawing keeps for one component of a view.</summary>
    public class SwComponentDisplay
    {
        public string Layer = "";
        public int LineStyle;
        public int LineWeight;
        public bool Hidden;
    }

    public partial class SwView
    {
        public readonly Dictionary<string, SwComponentDisplay> ComponentDisplay = new Dictionary<string, SwComponentDisplay>();

        public DrawingComponent RootDrawingComponent => Model.Length == 0 ? null : new SwDrawingComponent(this, null);
    }

    public class SwDrawingComponent : DrawingComponent
    {
        private readonly SwView view;
        private readonly SwComponent component;

        public SwDrawingComponent(SwView view, SwComponent component)
        {
            this.view = view;
            this.component = component;
        }

        /// <summary>The component's name; the root bears the model's file name.</summary>
        public string Name => component != null ? component.Name2 : Path.GetFileNameWithoutExtension(view.Model);

        public Component2 Component => component;

        private SwComponentDisplay Display
        {
            get
            {
                if (!view.ComponentDisplay.TryGetValue(Name, out SwComponentDisplay display))
                {
                    view.ComponentDisplay[Name] = display = new SwComponentDisplay();
                }
                return display;
            }
        }

        public bool Visible
        {
            get => !Display.Hidden && (component == null || component.Suppression != 0);
            set => Display.Hidden = !value;
        }

        public string Layer
        {
            get => Display.Layer;
            set => Display.Layer = value ?? "";
        }

        public object GetChildren()
        {
            IEnumerable<SwComponent> children = component != null ? component.Children
                : view.ReferencedDocument is AssemblyDocument assembly ? assembly.Components : Enumerable.Empty<SwComponent>();
            return children.Select(c => (object)new SwDrawingComponent(view, c)).ToArray();
        }

        public int GetLineStyle(int EdgeType) => Display.LineStyle;

        public int GetLineThickness(int EdgeType, out double CustomThickness)
        {
            CustomThickness = 0;
            return Display.LineWeight;
        }
    }
}
