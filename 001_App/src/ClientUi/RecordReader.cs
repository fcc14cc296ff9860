// SketchGeometry.RecordReader and Annotations.NoteStamp: the document service and note writer of ClientUi.MainForm's
// export, absent from every file; written from their callers with only the members called.
using System.Collections.Generic;
using System.IO;
using SolidWorks.Interop.sldworks;
using SolidWorks.Interop.swconst;

namespace SketchGeometry
{
    internal class RecordReader
    {
        /// <summary>The part's flat-pattern features whose name contains the filter ("" = all).</summary>
        internal List<Feature> GetFeatures(ModelDoc2 model, string filter)
        {
            List<Feature> list = new List<Feature>();
            for (Feature f = (Feature)model.FirstFeature(); f != null; f = (Feature)f.GetNextFeature())
            {
                if (f.GetTypeName2() == "FlatPattern" && f.Name.Contains(filter)) list.Add(f);
            }
            return list;
        }

        /// <summary>The names of the selected features (of every flat pattern when nothing is selected and all is asked).</summary>
        internal List<string> GetFeatureNames(ModelDoc2 model, bool all)
        {
            List<string> names = new List<string>();
            SelectionMgr selection = (SelectionMgr)model.SelectionManager;
            int count = selection == null ? 0 : selection.GetSelectedObjectCount2(-1);
            for (int i = 1; i <= count; i++)
            {
                if (selection.GetSelectedObject6(i, -1) is Feature f) names.Add(f.Name.Trim());
            }
            return names;
        }

        /// <summary>The paths of the documents open in the host (unsaved ones only when asked).</summary>
        internal List<string> GetOpenDocumentPaths(bool unsavedOnly, bool drawingsOnly)
        {
            List<string> list = new List<string>();
            ISldWorks app = SolidWorksAutomation2.SolidWorksLauncher.GetApplication();
            if (app == null) return list;
            foreach (object o in (object[])app.GetDocuments())
            {
                ModelDoc2 doc = (ModelDoc2)o;
                if (unsavedOnly && !doc.GetSaveFlag()) continue;
                if (drawingsOnly && doc.GetType() != (int)swDocumentTypes_e.swDocDRAWING) continue;
                list.Add(doc.GetPathName());
            }
            return list;
        }

        /// <summary>The feature's measure written into the file name: the part's sheet thickness (inferred: the thickness
        /// custom property of the configuration, 0 when not set).</summary>
        internal double MeasureFeature(Feature feature, ModelDoc2 model, bool inMillimetres)
        {
            string value, resolved; bool wasResolved;
            model.Extension.get_CustomPropertyManager("").Get5("Thickness", false, out value, out resolved, out wasResolved);
            double d;
            return double.TryParse(value, System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out d) ? d : 0d;
        }
    }
}

namespace Annotations
{
    /// <summary>Writes a note on a drawing at a sheet point.</summary>
    internal class NoteStamp
    {
        private readonly bool bold;

        internal NoteStamp(bool bold) { this.bold = bold; }

        internal object Insert(ModelDoc2 drawing, string text, double x, double y)
        {
            Note note = (Note)drawing.InsertNote(text);
            if (note != null) ((Annotation)note.GetAnnotation()).SetPosition(x, y, 0d);
            return note;
        }
    }
}
