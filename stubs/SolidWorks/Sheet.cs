// Stand-in for SolidWorks drawing sheets: name, paper size (metres), scale, the views on the sheet and its own notes.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;

namespace SolidWorks.Interop.sldworks
{
    public partial interface ISheet
    {
        string GetName();
        bool SetName(string NameIn);
        int GetSize(ref double Width, ref double Height);
        object GetProperties();
        object GetProperties2();
        bool SetScale(double Numerator, double Denominator, bool FirstAngle, bool ChangeViewScales);
        object GetViews();
        string CustomPropertyView { get; set; }
        string GetTemplateName();
        string GetSheetFormatName();
        bool SheetFormatVisible { get; set; }
        bool SaveFormat(string FileName);
    }

    public partial class SwSheet : Sheet
    {
        public DrawingDocument Drawing { get; }
        public string Name { get; set; }
        /// <summary>The paper size code (12 = user defined, as the code's literals use it).</summary>
        public int PaperSize { get; set; } = 12;
        public double Width { get; set; } = 0.42;
        public double Height { get; set; } = 0.297;
        public double ScaleNumerator { get; set; } = 1;
        public double ScaleDenominator { get; set; } = 1;
        public bool FirstAngle { get; set; } = true;
        public string TemplateName { get; set; } = "";
        public string CustomPropertyView { get; set; } = "";
        public bool SheetFormatVisible { get; set; } = true;
        public readonly List<SwView> Views = new List<SwView>();
        /// <summary>The sheet itself seen as the first view (GetFirstView).</summary>
        public SwView SheetView { get; }

        public SwSheet(DrawingDocument drawing, string name)
        {
            Drawing = drawing;
            Name = name;
            SheetView = new SwView(this, name, "", "") { IsSheet = true };
        }

        public SwView AddView(string name, string model, string configuration)
        {
            SwView view = new SwView(this, name, model, configuration);
            Views.Add(view);
            return view;
        }

        public string GetName() => Name;
        public bool SetName(string NameIn) { if (string.IsNullOrEmpty(NameIn)) return false; Name = NameIn; Drawing.Touch(); return true; }

        public int GetSize(ref double Width, ref double Height)
        {
            Width = this.Width;
            Height = this.Height;
            return PaperSize;
        }

        /// <summary>paper size, template, scale numerator, scale denominator, first angle, width, height.</summary>
        public object GetProperties() => new double[] { PaperSize, 0, ScaleNumerator, ScaleDenominator, FirstAngle ? 1 : 0, Width, Height };
        public object GetProperties2() => new double[] { PaperSize, 0, ScaleNumerator, ScaleDenominator, FirstAngle ? 1 : 0, Width, Height, 0 };

        public bool SetScale(double Numerator, double Denominator, bool FirstAngle, bool ChangeViewScales)
        {
            if (Numerator <= 0 || Denominator <= 0) return false;
            ScaleNumerator = Numerator;
            ScaleDenominator = Denominator;
            this.FirstAngle = FirstAngle;
            Drawing.Touch();
            return true;
        }

        public object GetViews() => Views.Cast<object>().ToArray();
        public string GetTemplateName() => TemplateName;
        public string GetSheetFormatName() => System.IO.Path.GetFileNameWithoutExtension(TemplateName);

        /// <summary>Writes the sheet format (name and size) to a file.</summary>
        public bool SaveFormat(string FileName)
        {
            try
            {
                new XElement("sheetformat", new XAttribute("name", Name), new XAttribute("width", Width), new XAttribute("height", Height)).Save(FileName);
                return true;
            }
            catch (Exception e) when (e is System.IO.IOException || e is UnauthorizedAccessException)
            {
                return false;
            }
        }

        internal XElement ToXml()
        {
            XElement e = new XElement("sheet", new XAttribute("name", Name), new XAttribute("paper", PaperSize),
                new XAttribute("width", Width), new XAttribute("height", Height),
                new XAttribute("scale", System.Xml.XmlConvert.ToString(ScaleNumerator) + ":" + System.Xml.XmlConvert.ToString(ScaleDenominator)), new XAttribute("template", TemplateName));
            foreach (SwView view in Views) e.Add(view.ToXml());
            foreach (SwNote note in SheetView.Notes) e.Add(note.ToXml());
            return e;
        }

        internal static SwSheet FromXml(DrawingDocument drawing, XElement e)
        {
            SwSheet sheet = new SwSheet(drawing, (string)e.Attribute("name"));
            sheet.PaperSize = (int?)e.Attribute("paper") ?? 12;
            sheet.Width = (double?)e.Attribute("width") ?? 0.42;
            sheet.Height = (double?)e.Attribute("height") ?? 0.297;
            string[] scale = ((string)e.Attribute("scale") ?? "1:1").Split(':');
            sheet.ScaleNumerator = System.Xml.XmlConvert.ToDouble(scale[0]);
            sheet.ScaleDenominator = System.Xml.XmlConvert.ToDouble(scale[1]);
            sheet.TemplateName = (string)e.Attribute("template") ?? "";
            foreach (XElement v in e.Elements("view")) sheet.Views.Add(SwView.FromXml(sheet, v));
            foreach (XElement n in e.Elements("note")) sheet.SheetView.Notes.Add(SwNote.FromXml(sheet.SheetView, n));
            return sheet;
        }
    }
}

namespace SolidWorks.Interop.sldworks
{
    public partial interface Sheet : ISheet { }
}
