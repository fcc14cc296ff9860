// Stand-in for the document extension (more of the family): selection by name, mass properties, the sheet-metal
// template flag. Save-as and the custom property manager are in ModelDoc.AddinEvents.cs.
using System;
using System.Linq;

namespace SolidWorks.Interop.sldworks
{
    public partial interface IModelDocExtension
    {
        bool SelectByID2(string Name, string Type, double X, double Y, double Z, bool Append, int Mark, Callout Callout, int SelectOption);
        object CreateMassProperty();
        bool GetTemplateSheetMetal();
        bool SetUserPreferenceToggle(int UserPreferenceValue, int UserPreferenceOption, bool Value);
        bool SetUserPreferenceInteger(int UserPreferenceValue, int UserPreferenceOption, int Value);
        bool EditRebuildAll();
    }

    public partial class SwModelDocExtension
    {
        /// <summary>
        /// Selects by name: a feature, a component ("name@assembly"), a note ("name@view"), a view, a sheet or a
        /// dimension ("D1@feature"). The type text is not checked (the code passes hidden texts for it).
        /// </summary>
        public bool SelectByID2(string Name, string Type, double X, double Y, double Z, bool Append, int Mark, Callout Callout, int SelectOption)
        {
            object found = Find(Name ?? "");
            return found != null && Document.Selection.Select(found, Append, Mark);
        }

        private object Find(string name)
        {
            string head = name.Contains("@") ? name.Substring(0, name.IndexOf('@')) : name;
            string tail = name.Contains("@") ? name.Substring(name.IndexOf('@') + 1) : "";
            object feature = Document.FindFeature(name) ?? Document.FindFeature(head);
            if (feature != null && tail.Length == 0 || feature != null && Document.FindFeature(tail) == null) return feature;
            foreach (SwFeature owner in Document.AllFeatures().Where(f => f.Name == tail))
            {
                SwDisplayDimension d = owner.Dimensions.FirstOrDefault(x => x.Dimension.Name == head);
                if (d != null) return d;
            }
            if (Document is AssemblyDocument assembly) return assembly.AllComponents().FirstOrDefault(c => c.Name2 == head);
            if (Document is DrawingDocument drawing)
            {
                foreach (SwSheet sheet in drawing.Sheets)
                {
                    if (sheet.Name == name) return sheet;
                    foreach (SwView view in sheet.Views)
                    {
                        if (view.Name == name) return view;
                        if (view.Name == tail)
                        {
                            object item = (object)view.Notes.FirstOrDefault(n => n.Name == head) ?? view.Dimensions.FirstOrDefault(x => x.Dimension.Name == head);
                            if (item != null) return item;
                        }
                    }
                }
            }
            return feature;
        }

        public object CreateMassProperty() => Document is PartDocument part ? new SwMassProperty(part) : null;
        public bool GetTemplateSheetMetal() => Document.AllFeatures().Any(f => f.TypeName == "SheetMetal");
        public bool SetUserPreferenceToggle(int UserPreferenceValue, int UserPreferenceOption, bool Value) => Document.SetUserPreferenceToggle(UserPreferenceValue, Value);
        public bool SetUserPreferenceInteger(int UserPreferenceValue, int UserPreferenceOption, int Value) => Document.SetUserPreferenceDoubleValue(UserPreferenceValue, Value);
        public bool EditRebuildAll() => Document.EditRebuild3();
    }

    /// <summary>Mass properties of a part's bodies (density 1000 kg/m3, as water, when nothing else is known).</summary>
    public partial class SwMassProperty : MassProperty
    {
        private readonly PartDocument part;
        public SwMassProperty(PartDocument part) { this.part = part; }
        public bool UseSystemUnits { get; set; } = true;
        public double Volume => part.Bodies.Sum(b => b.Volume);
        public double Mass => Volume * 1000;
        public double SurfaceArea => part.Bodies.Sum(b => b.Faces.Sum(f => f.GetArea()));
    }
}
