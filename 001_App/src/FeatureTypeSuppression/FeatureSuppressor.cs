using SolidWorks.Interop.sldworks;
using SolidWorks.Interop.swconst;
using System.Collections.Generic;
using System.Xml.XPath;
using ValueComparison;

namespace FeatureTypeSuppression
{ 
    internal class FeatureSuppressor
    {
        private const string MainFeatureType = "MainFeatureType";
        private const string SubFeatureType = "SubFeatureType";
        private const string FallbackFeatureType = "FallbackFeatureType";

        internal bool isDirty;
        internal object model;
        internal List<Feature> features;
        internal List<string> selectionNames;
        internal List<Feature> subFeatures;
        internal List<string> featureNames;

        internal FeatureSuppressor(ModelDoc2 swDoc)
        {
            model = swDoc;
            features = new List<Feature>();
            selectionNames = new List<string>();
            subFeatures = new List<Feature>();
            featureNames = new List<string>();
            recurseIFeatures();
        }

        /// <summary>
        /// Follows the FirstFeature/GetNextFeature chain in tree order, collecting three kinds of
        /// feature. isDirty is set once any of them is seen.
        /// </summary>
        private void recurseIFeatures()
        {
            Feature feat = (Feature)((IModelDoc2)model).FirstFeature();
            List<Feature> fallback = null;
            string t;
            while (feat != null)
            {
                t = feat.GetTypeName();
                switch (t)
                {
                    case MainFeatureType:
                        isDirty = true;
                        features.Add(feat);
                        break;
                    case SubFeatureType:
                        isDirty = true;
                        subFeatures.Add(feat);
                        // featureNames stays index-aligned with subFeatures, one stripped name per
                        // entry.
                        featureNames.Add(TextFileHelper.StripTrailingMarks(feat.Name));
                        break;
                    case FallbackFeatureType:
                        if (fallback == null)
                        {
                            fallback = new List<Feature>();
                        }
                        fallback.Add(feat);
                        isDirty = true;
                        break;
                }
                feat = (Feature)feat.GetNextFeature();
            }

            // Fallback features join the main list only when no main-kind feature was found.
            if (fallback != null && features.Count == 0)
            {
                features.AddRange(fallback.ToArray());
            }

            // Runs after the fallback merge, so selectionNames matches features index for index.
            for (int j = 0; j < features.Count; j++)
            {
                string o;
                string n = features[j].GetNameForSelection(out o);
                selectionNames.Add(n);
            }
        }

        internal void SelectAllFeatures()
        {
            // Any exception stops further suppression and skips the rebuild without being
            // reported.
            try
            {
                foreach (Feature feat in features)
                {
                    string nm = feat.Name;
                    if (nm.Length <= 0)
                    {
                        continue;
                    }
                    string t = feat.GetTypeName2();
                    // Unnamed features and any that are not of the main kind are left
                    // unsuppressed.
                    if (t != MainFeatureType)
                    {
                        continue;
                    }
                    // Replacing the selection makes EditSuppress2 act on this one feature.
                    feat.Select2(false, -1);
                    ((IModelDoc2)model).EditSuppress2();
                }
                ((IModelDoc2)model).EditRebuild3();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Exact name match over the main list only, first hit wins; null if none.
        /// </summary>
        internal Feature FindFeature(string name)
        {
            foreach (Feature feat in features)
            {
                if (feat.Name == name)
                {
                    return feat;
                }
            }
            return null;
        }
    }
}
