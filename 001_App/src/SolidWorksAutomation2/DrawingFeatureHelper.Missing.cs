// The own members of DrawingFeatureHelper that its pieces use and no file holds, each written from its callers.
using System;
using System.Collections;
using System.Collections.Generic;
using SolidWorks.Interop.sldworks;

namespace SolidWorksAutomation2
{
    internal partial class DrawingFeatureHelper
    {
        /// <summary>Two texts the static constructor resolves once (the placeholders of 8772 and 8824).</summary>
        internal static object LookupValueOne;
        internal static object LookupValueTwo;

        /// <summary>The title an image check appends its result to (IsValidImageFile).</summary>
        internal object ModelTitle = "";

        /// <summary>The last path IsMatchingPartComponent checked and its answer.</summary>
        internal string WeldmentCheckPath;
        internal bool WeldmentCheckResult;

        /// <summary>The document path GetCutListFeatures last read, its cut-list folders, and the path whose cut list was updated.</summary>
        internal object CutListPath;
        internal List<Feature> CutListFeatures;
        internal object UpdatedCutListPath;

        internal static string ToLowerString(object text) { return (string)ToLowerText(text); }

        /// <summary>A feature type name as compared against the type texts: without surrounding blanks.</summary>
        internal static string NormalizeText(object text) { return ((string)text ?? "").Trim(); }

        /// <summary>The features whose name begins with the text (every feature for ""), in tree order (inferred).</summary>
        internal List<Feature> FindFeatures(ModelDoc2 model, string name, bool includeSubFeatures)
        {
            List<Feature> result = new List<Feature>();
            for (Feature feature = (Feature)model.FirstFeature(); feature != null; feature = (Feature)feature.GetNextFeature())
            {
                if (feature.Name.StartsWith(name ?? "")) result.Add(feature);
                if (!includeSubFeatures) continue;
                for (Feature sub = (Feature)feature.GetFirstSubFeature(); sub != null; sub = (Feature)sub.GetNextSubFeature())
                {
                    if (sub.Name.StartsWith(name ?? "")) result.Add(sub);
                }
            }
            return result;
        }

        /// <summary>The top-level feature of that name, or null.</summary>
        internal Feature GetFeatureByName(ModelDoc2 model, string name)
        {
            for (Feature feature = (Feature)model.FirstFeature(); feature != null; feature = (Feature)feature.GetNextFeature())
            {
                if (feature.Name == name) return feature;
            }
            return null;
        }

        /// <summary>The licensed step on the feature GetLastFeatureByName found: it is selected (inferred).</summary>
        internal void ProcessFeature(Feature feature, ModelDoc2 model) { SelectFeature(feature, false, -1); }

        /// <summary>The body's size text: its box extents, largest first, joined with 'x' (inferred from ComputeEdgeLengths).</summary>
        internal string GetBodyDescription(ModelDoc2 model, Body2 body)
        {
            double[] sizes = ComputeEdgeLengths((double[])body.GetBodyBox());
            return sizes[0] + "x" + sizes[1] + "x" + sizes[2];
        }

        /// <summary>Saves a copy of the model at the image path; the path when the file is there, else "".</summary>
        internal string SaveModelImage(ModelDoc2 model, string path)
        {
            model.SaveAs3(path, 0, 2);
            return FileExists(path) ? path : "";
        }

        /// <summary>
        /// Adds the number in custom property 'key' of each unsuppressed component's referenced configuration (the file's
        /// own value when that is empty) to total, once per component name; with option set it walks into sub-assemblies.
        /// </summary>
        internal void AccumulateComponentValues(object[] children, bool option, string key, ref double total, ref Hashtable visited)
        {
            if (children == null) return;
            foreach (object item in children)
            {
                Component2 component = (Component2)item;
                if (component == null || component.IsSuppressed() || visited.ContainsKey(component.Name2)) continue;
                visited[component.Name2] = true;
                ModelDoc2 model = (ModelDoc2)component.GetModelDoc2();
                if (model != null)
                {
                    string text = model.Extension.get_CustomPropertyManager(component.ReferencedConfiguration).Get(key);
                    if (string.IsNullOrEmpty(text)) text = model.Extension.get_CustomPropertyManager("").Get(key);
                    double value;
                    if (double.TryParse(text, System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out value)) total += value;
                }
                if (option) AccumulateComponentValues((object[])component.GetChildren(), option, key, ref total, ref visited);
            }
        }
    }
}
