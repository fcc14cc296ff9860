// Members of shared classes that the batch drawing form calls and no file holds, written from
// their callers. Hidden texts go through the placeholder façade.
using System.Collections.Generic;
using System.Linq;
using SolidWorks.Interop.sldworks;

namespace DebugChecker
{
    internal static partial class AppHolder
    {
        /// <summary>inferred: the drawing templates the run may pick by name (the paths recently chosen).</summary>
        internal static List<string> UDbJrh0umyJ() { return GetRecentPaths(); }
    }
}

namespace DocumentUtilities
{
    internal partial class ConfigurationPathResolver
    {
        /// <summary>Opens a model (type by extension); null with the reason in error when it can't.</summary>
        internal static ModelDoc2 OpenModel(string path, string configuration, ref string error)
        {
            if (!System.IO.File.Exists(path)) { error = StringResources.StringTable.GetString(16022); return null; }
            int errors = 0, warnings = 0;
            ModelDoc2 model = (ModelDoc2)DebugChecker.AppHolder.SwApp.OpenDoc6(path, SwDocument.TypeOf(path), 1, configuration ?? "", ref errors, ref warnings);
            if (model == null) error = StringResources.StringTable.GetString(16022);
            return model;
        }

        /// <summary>The sheet layout of a drawing template (scale, sheet format, size); null with the reason when the
        /// template can't be read.</summary>
        internal BatchDrawingTool.ViewLayoutSettings DOpJRZtLwgm(string template, object sheetName, bool firstSheet, bool printable, ref string error)
        {
            if (string.IsNullOrEmpty(template) || !System.IO.File.Exists(template)) { error = StringResources.StringTable.GetString(52918); return null; }
            int errors = 0, warnings = 0;
            DrawingDoc drawing = DebugChecker.AppHolder.SwApp.OpenDoc6(template, 3, 1, "", ref errors, ref warnings) as DrawingDoc;
            Sheet sheet = drawing == null ? null : (Sheet)drawing.GetCurrentSheet();
            if (sheet == null) { error = StringResources.StringTable.GetString(52918); return null; }
            double[] p = (double[])sheet.GetProperties();
            return new BatchDrawingTool.ViewLayoutSettings { Scale1 = p[2], Scale2 = p[3], Width = p[5], Height = p[6], TemplateName = template };
        }

        internal List<View> EOcJRnmHKpK(DrawingDoc drawing) { return GetDrawingViews(drawing); }

        /// <summary>The file names (lower case) of the documents open now: the run leaves these open.</summary>
        internal List<string> v1VJReTYnuI(bool lowerCase)
        {
            return ((object[])DebugChecker.AppHolder.SwApp.GetDocuments()).Cast<ModelDoc2>().Select(d => lowerCase ? d.GetPathName().ToLower() : d.GetPathName()).ToList();
        }

        /// <summary>How many sheet-metal bodies the part holds (a flat-pattern view needs one).</summary>
        internal int Open(ModelDoc2 model)
        {
            object[] bodies = model is PartDoc part ? (object[])part.GetBodies2(0, true) : null;
            return bodies == null ? 0 : bodies.Count(b => ((IBody2)b).IsSheetMetal());
        }

        /// <summary>The part's flat-pattern feature (null when none).</summary>
        internal object Item(ModelDoc2 model, string name, bool first)
        {
            for (Feature f = (Feature)model.FirstFeature(); f != null; f = (Feature)f.GetNextFeature())
                if (f.GetTypeName2() == "FlatPattern") return f;
            return null;
        }

        /// <summary>Unsuppresses the flat pattern so a view can be made of it.</summary>
        internal void Remove(ModelDoc2 model, Feature feature) { feature.SetSuppression2(1, 2, null); model.EditRebuild3(); }

        /// <summary>The label of a view: the format with {x} tokens replaced by the model's custom properties.</summary>
        internal object SaveView(object format, ModelDoc2 model, object a, object b, object c)
        {
            string text = (string)format ?? "";
            CustomPropertyManager properties = model.Extension.get_CustomPropertyManager("");
            foreach (string name in (object[])properties.GetNames() ?? new object[0])
            {
                string value, resolved;
                properties.Get4(name, false, out value, out resolved);
                text = text.Replace("{" + name + "}", resolved);
            }
            return text.Length > 0 ? text : System.IO.Path.GetFileNameWithoutExtension(model.GetPathName());
        }

        /// <summary>Inserts the model's dimensions and notes into the drawing's views.</summary>
        internal void InsertAnnotations(ModelDoc2 drawingModel, View view)
        {
            ((IDrawingDoc)drawingModel).InsertModelAnnotations3(0, 32768, true, true, false, true);
        }
    }
}
