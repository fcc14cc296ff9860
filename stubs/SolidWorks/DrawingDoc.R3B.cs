// Stand-in for SolidWorks drawings (R3-B members): the drawing's layers (name, description, colour, line style and
// weight, shown), kept with the drawing in memory.
using System.Collections.Generic;

namespace SolidWorks.Interop.sldworks
{
    public partial interface IDrawingDoc
    {
        bool CreateLayer(string Name, string Desc, int Color, int Style, int Width, bool On);
    }

    public class SwLayer
    {
        public string Name, Description;
        public int Color, Style, Width;
        public bool On;
    }

    public partial class DrawingDocument
    {
        public readonly List<SwLayer> Layers = new List<SwLayer>();

        /// <summary>Adds the layer, or changes the one of that name; false for an empty name.</summary>
        public bool CreateLayer(string Name, string Desc, int Color, int Style, int Width, bool On)
        {
            if (string.IsNullOrEmpty(Name)) return false;
            SwLayer layer = Layers.Find(l => l.Name == Name);
            if (layer == null) Layers.Add(layer = new SwLayer { Name = Name });
            layer.Description = Desc;
            layer.Color = Color;
            layer.Style = Style;
            layer.Width = Width;
            layer.On = On;
            Touch();
            return true;
        }
    }
}
