// Stand-in for SolidWorks drawing views: a view shows a model file (path and configuration) at a position and scale
// on its sheet, and holds notes and display dimensions. The outline is the view's box on the sheet (metres).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;

namespace SolidWorks.Interop.sldworks
{
    public partial interface IView
    {
        string Name { get; set; }
        string GetName2();
        object GetNextView();
        object GetFirstNote();
        object GetOutline();
        string GetReferencedModelName();
        string ReferencedConfiguration { get; set; }
        ModelDoc2 ReferencedDocument { get; }
        object GetDisplayDimensions();
        int GetDisplayDimensionCount();
        object GetFirstDisplayDimension5();
        object Position { get; set; }
        object ScaleRatio { get; set; }
        double ScaleDecimal { get; set; }
        int UseSheetScale { get; set; }
        bool UseParentScale { get; set; }
        string GetOrientationName();
        bool SetDisplayMode3(bool UseParent, int Mode, bool Facetted, bool Edges);
        bool GetKeepLinkedToBOM();
        bool IsFlatPatternView();
        BendTableAnnotation InsertBendTable(bool UseAnchorPoint, double X, double Y, int AnchorType, string TableName, string TableTemplate);
        BomTableAnnotation InsertBomTable2(bool UseAnchorPoint, double X, double Y, int AnchorType, int BomType, string Configuration, string TableTemplate);
    }

    public partial class SwView : View
    {
        public SwSheet Sheet { get; }
        public bool IsSheet { get; set; }
        public string Name { get; set; }
        public string Model { get; set; }
        public string ReferencedConfiguration { get; set; }
        public string Orientation { get; set; } = "";
        public double X { get; set; }
        public double Y { get; set; }
        /// <summary>Half width and half height of the view on the sheet.</summary>
        public double HalfWidth { get; set; } = 0.05;
        public double HalfHeight { get; set; } = 0.05;
        public double ScaleNumerator { get; set; } = 1;
        public double ScaleDenominator { get; set; } = 1;
        public int UseSheetScale { get; set; } = 1;
        public bool UseParentScale { get; set; }
        public int DisplayMode { get; set; }
        public bool FlatPattern { get; set; }
        public bool KeepLinkedToBom { get; set; }
        public readonly List<SwNote> Notes = new List<SwNote>();
        public readonly List<SwDisplayDimension> Dimensions = new List<SwDisplayDimension>();
        public readonly List<object> Tables = new List<object>();

        public SwView(SwSheet sheet, string name, string model, string configuration)
        {
            Sheet = sheet;
            Name = name;
            Model = model ?? "";
            ReferencedConfiguration = configuration ?? "";
        }

        public SwNote AddNote(string name, string text)
        {
            SwNote note = new SwNote(this, name, text);
            Notes.Add(note);
            return note;
        }

        public SwDisplayDimension AddDimension(string name, double value)
        {
            SwDisplayDimension dimension = new SwDisplayDimension(Dimensions, new SwDimension(name, Name, value));
            Dimensions.Add(dimension);
            return dimension;
        }

        public string GetName2() => Name;

        /// <summary>From the sheet view: the first view of the sheet; from a view: the next on its sheet.</summary>
        public object GetNextView()
        {
            if (IsSheet) return Sheet.Views.Count > 0 ? Sheet.Views[0] : null;
            int index = Sheet.Views.IndexOf(this);
            return index >= 0 && index + 1 < Sheet.Views.Count ? Sheet.Views[index + 1] : null;
        }

        public object GetFirstNote() => Notes.Count > 0 ? Notes[0] : null;

        /// <summary>xmin, ymin, xmax, ymax on the sheet.</summary>
        public object GetOutline() => IsSheet
            ? new double[] { 0, 0, Sheet.Width, Sheet.Height }
            : new double[] { X - HalfWidth, Y - HalfHeight, X + HalfWidth, Y + HalfHeight };

        public string GetReferencedModelName() => Model;

        /// <summary>The referenced model if it is open (SolidWorks loads it with the drawing); the file is opened otherwise.</summary>
        public ModelDoc2 ReferencedDocument
        {
            get
            {
                if (Model.Length == 0) return null;
                SldWorksApplication app = Sheet.Drawing.App;
                ModelDoc2 open = app.GetOpenDocument(Model);
                if (open != null || !File.Exists(Model)) return open;
                SwDocument doc = SwDocument.Load(app, Model);
                doc.Visible = false;
                app.Documents.Add(doc);
                return doc;
            }
        }

        public object GetDisplayDimensions() => Dimensions.Cast<object>().ToArray();
        public int GetDisplayDimensionCount() => Dimensions.Count;
        public object GetFirstDisplayDimension5() => Dimensions.Count > 0 ? Dimensions[0] : null;

        public object Position
        {
            get => new double[] { X, Y };
            set { double[] p = (double[])value; X = p[0]; Y = p[1]; }
        }

        public object ScaleRatio
        {
            get => new double[] { ScaleNumerator, ScaleDenominator };
            set { double[] r = (double[])value; ScaleNumerator = r[0]; ScaleDenominator = r[1]; UseSheetScale = 0; }
        }

        public double ScaleDecimal
        {
            get => ScaleNumerator / ScaleDenominator;
            set { ScaleNumerator = value; ScaleDenominator = 1; UseSheetScale = 0; }
        }

        public string GetOrientationName() => Orientation;

        public bool SetDisplayMode3(bool UseParent, int Mode, bool Facetted, bool Edges)
        {
            DisplayMode = Mode;
            return true;
        }

        public bool GetKeepLinkedToBOM() => KeepLinkedToBom;
        public bool IsFlatPatternView() => FlatPattern;

        public BendTableAnnotation InsertBendTable(bool UseAnchorPoint, double X, double Y, int AnchorType, string TableName, string TableTemplate)
        {
            if (!FlatPattern) return null;
            SwBendTableAnnotation table = new SwBendTableAnnotation(this, TableName);
            table.Fill(TableTemplate);
            Tables.Add(table);
            return table;
        }

        /// <summary>A bill of materials of the referenced assembly's components (one row per component file).</summary>
        public BomTableAnnotation InsertBomTable2(bool UseAnchorPoint, double X, double Y, int AnchorType, int BomType, string Configuration, string TableTemplate)
        {
            if (!(ReferencedDocument is AssemblyDocument assembly)) return null;
            // An empty configuration name takes the view's referenced configuration.
            SwBomTableAnnotation table = new SwBomTableAnnotation(this, assembly, string.IsNullOrEmpty(Configuration) ? ReferencedConfiguration : Configuration);
            Tables.Add(table);
            KeepLinkedToBom = true;
            return table;
        }

        internal XElement ToXml()
        {
            XElement e = new XElement("view", new XAttribute("name", Name), new XAttribute("model", Model),
                new XAttribute("configuration", ReferencedConfiguration), new XAttribute("x", X), new XAttribute("y", Y),
                new XAttribute("scale", System.Xml.XmlConvert.ToString(ScaleNumerator) + ":" + System.Xml.XmlConvert.ToString(ScaleDenominator)));
            if (Orientation.Length > 0) e.Add(new XAttribute("orientation", Orientation));
            if (FlatPattern) e.Add(new XAttribute("flatPattern", true));
            foreach (SwNote note in Notes) e.Add(note.ToXml());
            foreach (SwDisplayDimension d in Dimensions) e.Add(new XElement("dimension", new XAttribute("name", d.Dimension.Name), new XAttribute("value", d.Dimension.SystemValue)));
            return e;
        }

        internal static SwView FromXml(SwSheet sheet, XElement e)
        {
            SwView view = new SwView(sheet, (string)e.Attribute("name"), (string)e.Attribute("model"), (string)e.Attribute("configuration"));
            view.X = (double?)e.Attribute("x") ?? 0;
            view.Y = (double?)e.Attribute("y") ?? 0;
            string[] scale = ((string)e.Attribute("scale") ?? "1:1").Split(':');
            view.ScaleNumerator = System.Xml.XmlConvert.ToDouble(scale[0]);
            view.ScaleDenominator = System.Xml.XmlConvert.ToDouble(scale[1]);
            view.Orientation = (string)e.Attribute("orientation") ?? "";
            view.FlatPattern = (bool?)e.Attribute("flatPattern") ?? false;
            foreach (XElement n in e.Elements("note")) view.Notes.Add(SwNote.FromXml(view, n));
            foreach (XElement d in e.Elements("dimension")) view.AddDimension((string)d.Attribute("name"), (double)d.Attribute("value"));
            return view;
        }
    }
}

namespace SolidWorks.Interop.sldworks
{
    public partial interface View : IView { }
}
