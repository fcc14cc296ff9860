// Stand-in for SolidWorks drawings: the drawing's layers (name, description, colour, line style and
// weight, shown), kept with the drawing in memory, and a sheet's setup (paper, scale, projection, template, size).
using System.Collections.Generic;

namespace SolidWorks.Interop.sldworks
{
    public partial interface IDrawingDoc
    {
        bool CreateLayer(string Name, string Desc, int Color, int Style, int Width, bool On);
        bool SetupSheet5(string Name, int PaperSize, int TemplateIn, double Scale1, double Scale2, bool FirstAngle, string TemplateName, double Width, double Height, string PropertyViewName, bool RemoveModifiedNotes);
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
    
        /// <summary>Sets up the sheet of that name; false when there is none or the scale is not positive.</summary>
        public bool SetupSheet5(string Name, int PaperSize, int TemplateIn, double Scale1, double Scale2, bool FirstAngle, string TemplateName, double Width, double Height, string PropertyViewName, bool RemoveModifiedNotes)
        {
            SwSheet sheet = Sheets.Find(s => s.Name == Name);
            if (sheet == null || Scale1 <= 0 || Scale2 <= 0) return false;
            sheet.PaperSize = PaperSize;
            sheet.ScaleNumerator = Scale1;
            sheet.ScaleDenominator = Scale2;
            sheet.FirstAngle = FirstAngle;
            sheet.TemplateName = TemplateName ?? "";
            sheet.Width = Width;
            sheet.Height = Height;
            sheet.CustomPropertyView = PropertyViewName ?? "";
            Touch();
            return true;
        }
    }
}
