/*
 * Walks a model's feature tree once, on construction, and sorts features into lists by comparing
 * each type name with strings from a resource table. One matching type fills Features, another
 * fills NamedFeatures along with their normalized names, and a third is used only when the first
 * finds nothing. SelectionNames is then built from Features. SelectFeaturesAndRebuild later
 * suppresses the matching features and rebuilds the model.
 */
using System;
using System.Collections.Generic;
using SolidWorks.Interop.sldworks;

namespace FeatureSuppression
{
  internal partial class FeatureScanner
  {
    internal List<Feature> Features;
    internal List<string> SelectionNames;
    internal List<Feature> NamedFeatures;
    internal List<string> FeatureNames;
    /// <summary>
    /// Set when any of the three type names is seen, even if the fallback list is discarded.
    /// </summary>
    internal bool IsModified;
    internal object ModelDoc;

    internal FeatureScanner(ModelDoc2 c)
    {
      ModelDoc = c;
      Features = new List<Feature>();
      SelectionNames = new List<string>();
      NamedFeatures = new List<Feature>();
      FeatureNames = new List<string>();
      ScanFeatures();
    }

    internal void SelectFeaturesAndRebuild()
    {
      try
      {
        foreach (Feature feature in Features)
        {
          string name = feature.Name;
          if (name.Length <= 0)
            continue;
          string typeName = feature.GetTypeName2();
          if (typeName != LookupString(322288))
            continue;
          // Passing false replaces the current selection, so EditSuppress2 acts on this feature
          // alone.
          feature.Select2(false, -1);
          ((IModelDoc2) ModelDoc).EditSuppress2();
        }
        ((IModelDoc2) ModelDoc).EditRebuild3();
      }
      catch
      {
      }
    }

    /// <summary>
    /// Linear, exact-match search of Features only; returns the first hit or null.
    /// </summary>
    internal Feature FindFeatureByName(string c)
    {
      foreach (Feature feature in Features)
      {
        if (feature.Name == c)
          return feature;
      }
      return null;
    }

    private void ScanFeatures()
    {
      Feature feature = (Feature) ((IModelDoc2) ModelDoc).FirstFeature();
      List<Feature> fallbackFeatures = null;
      while (feature != null)
      {
        string typeName = feature.GetTypeName();
        if (typeName != null)
        {
          if (typeName == LookupString(322288))
          {
            IsModified = true;
            Features.Add(feature);
          }
          else if (typeName == LookupString(322264))
          {
            IsModified = true;
            NamedFeatures.Add(feature);
            // Kept index-aligned with NamedFeatures, but normalized, so entries may differ from
            // feature.Name.
            FeatureNames.Add(TextFileTools.TextHelpers2.NormalizeText(feature.Name));
          }
          else if (typeName == LookupString(411860))
          {
            if (fallbackFeatures == null)
              fallbackFeatures = new List<Feature>();
            fallbackFeatures.Add(feature);
            IsModified = true;
          }
        }
        feature = (Feature) feature.GetNextFeature();
      }

      // With two fallback features and none of the first type, Features ends with those two;
      // otherwise they are dropped.
      if (fallbackFeatures != null && Features.Count == 0)
        Features.AddRange(fallbackFeatures.ToArray());

      string selectionType;
      for (int i = 0; i < Features.Count; i++)
      {
        // Keeps SelectionNames index-aligned with Features; the selection type is ignored.
        string selectionName = Features[i].GetNameForSelection(out selectionType);
        SelectionNames.Add(selectionName);
      }
    }

    private static string LookupString(int id)
    {
      return StringResources.StringTable.GetString(id);
    }
  }
}
