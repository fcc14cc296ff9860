// Stand-in for SolidWorks drawings: flat-pattern and unfolded views of a part on the current sheet.
using System.Linq;

namespace SolidWorks.Interop.sldworks
{
    public partial interface IDrawingDoc
    {
        View CreateFlatPatternViewFromModelView3(string ModelName, string ConfigName, double LocX, double LocY, double LocZ, bool HideBendLines, bool FlipView);
        View CreateUnfoldedViewAt3(double X, double Y, double Z, bool NotAligned);
        bool ChangeRefConfigurationOfFlatPatternView(string ModelName, string ConfigName);
    }

    public partial class DrawingDocument
    {
        public View CreateFlatPatternViewFromModelView3(string ModelName, string ConfigName, double LocX, double LocY, double LocZ, bool HideBendLines, bool FlipView)
        {
            SwView view = (SwView)CreateDrawViewFromModelView3(ModelName, "", LocX, LocY, LocZ);
            if (view == null) return null;
            view.FlatPattern = true;
            view.ReferencedConfiguration = ConfigName ?? "";
            return view;
        }

        /// <summary>A view of the selected view's model at (X, Y); null when no view is selected.</summary>
        public View CreateUnfoldedViewAt3(double X, double Y, double Z, bool NotAligned)
        {
            SwView parent = Selection.Objects.OfType<SwView>().FirstOrDefault();
            if (parent == null) return null;
            SwView view = CurrentSheet.AddView("Drawing View" + (Sheets.Sum(s => s.Views.Count) + 1), parent.Model, parent.ReferencedConfiguration);
            view.X = X;
            view.Y = Y;
            Touch();
            return view;
        }

        /// <summary>Points the selected flat-pattern view of that model at another configuration.</summary>
        public bool ChangeRefConfigurationOfFlatPatternView(string ModelName, string ConfigName)
        {
            SwView view = Selection.Objects.OfType<SwView>().FirstOrDefault(v => v.FlatPattern && v.Model == ModelName);
            if (view == null) return false;
            view.ReferencedConfiguration = ConfigName ?? "";
            Touch();
            return true;
        }
    }
}
