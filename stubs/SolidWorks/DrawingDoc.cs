// Stand-in for SolidWorks drawings: a drawing holds sheets; each sheet holds views of model files, and views hold
// notes and display dimensions. As in SolidWorks, a sheet's first "view" is the sheet itself; GetNextView on it
// gives the sheet's first drawing view.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;

namespace SolidWorks.Interop.sldworks
{
    public partial interface IDrawingDoc
    {
        object GetCurrentSheet();
        object GetFirstView();
        bool ActivateView(string ViewName);
        bool ActivateSheet(string Name);
        object GetSheetNames();
        int GetSheetCount();
        object ActiveDrawingView { get; }
        void EditSheet();
        void EditTemplate();
        bool NewSheet3(string Name, int PaperSize, int TemplateIn, double Scale1, double Scale2, bool FirstAngle, string TemplateName, double Width, double Height, string PropertyViewName);
        View CreateDrawViewFromModelView3(string ModelName, string ViewName, double LocX, double LocY, double LocZ);
    }

    public partial class DrawingDocument
    {
        public readonly List<SwSheet> Sheets = new List<SwSheet>();
        private int currentSheet;
        public bool EditingTemplate { get; private set; }
        public SwView ActiveView { get; private set; }

        /// <summary>The current sheet; a drawing without sheets gets its first ("Sheet1") on first use.</summary>
        public SwSheet CurrentSheet
        {
            get
            {
                if (Sheets.Count == 0) Sheets.Add(new SwSheet(this, "Sheet1"));
                if (currentSheet >= Sheets.Count) currentSheet = 0;
                return Sheets[currentSheet];
            }
        }

        public SwSheet AddSheet(string name)
        {
            SwSheet sheet = new SwSheet(this, name);
            Sheets.Add(sheet);
            return sheet;
        }

        public object GetCurrentSheet() => CurrentSheet;
        public object GetFirstView() => CurrentSheet.SheetView;

        public bool ActivateView(string ViewName)
        {
            SwView view = CurrentSheet.Views.FirstOrDefault(v => v.Name == ViewName);
            if (view == null) return false;
            ActiveView = view;
            return true;
        }

        public bool ActivateSheet(string Name)
        {
            int index = Sheets.FindIndex(s => s.Name == Name);
            if (index < 0) return false;
            currentSheet = index;
            ActiveView = null;
            return true;
        }

        public object GetSheetNames() => Sheets.Select(s => s.Name).ToArray();
        public int GetSheetCount() => Sheets.Count;
        public object ActiveDrawingView => ActiveView;
        public void EditSheet() => EditingTemplate = false;
        public void EditTemplate() => EditingTemplate = true;

        public bool NewSheet3(string Name, int PaperSize, int TemplateIn, double Scale1, double Scale2, bool FirstAngle, string TemplateName, double Width, double Height, string PropertyViewName)
        {
            if (Sheets.Any(s => s.Name == Name)) return false;
            SwSheet sheet = AddSheet(Name);
            sheet.PaperSize = PaperSize;
            sheet.Width = Width;
            sheet.Height = Height;
            sheet.SetScale(Scale1, Scale2, true, false);
            sheet.TemplateName = TemplateName ?? "";
            currentSheet = Sheets.Count - 1;
            Touch();
            return true;
        }

        /// <summary>A view of a model file on the current sheet, at (LocX, LocY).</summary>
        public View CreateDrawViewFromModelView3(string ModelName, string ViewName, double LocX, double LocY, double LocZ)
        {
            if (string.IsNullOrEmpty(ModelName)) return null;
            SwView view = CurrentSheet.AddView("Drawing View" + (Sheets.Sum(s => s.Views.Count) + 1), ModelName, "");
            view.Orientation = ViewName ?? "";
            view.X = LocX;
            view.Y = LocY;
            Touch();
            return view;
        }

        protected override void WriteTypeContent(XElement root)
        {
            foreach (SwSheet sheet in Sheets) root.Add(sheet.ToXml());
        }

        protected override void ReadTypeContent(XElement root)
        {
            foreach (XElement e in root.Elements("sheet")) Sheets.Add(SwSheet.FromXml(this, e));
        }
    }
}
