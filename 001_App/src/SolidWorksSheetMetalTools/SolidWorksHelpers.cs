/*
 * Works out configuration names, feature lookups, the sheet metal check, sheet thickness and
 * entity selection for SolidWorks models, each helper taking the model it acts on. Feature lookups
 * take the last entry of a list from LCkQsoD44nA and pass names on to other helpers. The sheet
 * metal check shares the static pathCache across calls, keyed by file name, so repeated checks on
 * saved files skip MNcQsn8OIha.
 */
namespace SolidWorksSheetMetalTools
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using SolidWorks.Interop.sldworks;

    internal partial class SolidWorksHelpers
    {
        /// <summary>
        /// Lowercased text from the last backslash of a document path, mapped to its sheet metal
        /// result. It is created lazily and cleared once it holds more than ten entries.
        /// </summary>
        internal static Dictionary<string, bool> pathCache;

        /// <summary>
        /// Names are compared lowercased, so "flat" blocks "Flat". With "flat" and "Flat_2"
        /// present, base "Flat" gives "Flat_3". If every suffix from 2 to 9999 is taken, baseName
        /// comes back unchanged.
        /// </summary>
        internal string BuildUniqueConfigurationName(ModelDoc2 model, string baseName)
        {
            string[] varray = (string[])model.GetConfigurationNames();
            ArrayList al = new ArrayList();
            foreach (string configName in varray)
            {
                al.Add(configName.ToLower());
            }
            if (!al.Contains(baseName.ToLower()))
            {
                return baseName;
            }
            for (int num3 = 2; num3 < 10000; num3++)
            {
                string newName = baseName + "_" + num3.ToString();
                if (!al.Contains(newName.ToLower()))
                {
                    baseName = newName;
                    return baseName;
                }
            }
            return baseName;
        }

        /// <summary>
        /// The last match is used. Selecting and unsuppressing happen before the stored setting is
        /// checked, and the selection is cleared after each step.
        /// </summary>
        internal Feature FindAndSelectFeature(ModelDoc2 model, string featureName, bool select)
        {
            List<Feature> features = LCkQsoD44nA(model, featureName, false);
            Feature feature = null;
            if (features.Count > 0)
            {
                feature = features[features.Count - 1];
            }
            if (feature == null)
            {
                return feature;
            }
            if (select)
            {
                feature.Select2(false, -1);
                // EditUnsuppress2 acts on the current selection, so the feature must be selected
                // first.
                if (feature.IsSuppressed())
                {
                    model.EditUnsuppress2();
                }
                model.ClearSelection2(true);
            }
            if (Factories.SettingsStore2.RMbLDVtBaFc())
            {
                CRlQspuGMEL(feature, model);
                model.ClearSelection2(true);
            }
            return feature;
        }

        /// <summary>
        /// A null model gives false without touching the cache.
        /// </summary>
        internal bool IsSheetMetalDocument(ModelDoc2 model)
        {
            if (model == null)
            {
                return false;
            }
            if (pathCache == null)
            {
                pathCache = new Dictionary<string, bool>();
            }
            string path = model.GetPathName();
            // Unsaved documents have an empty path, so the index is -1 and the cache is skipped.
            // "C:\Parts\Bracket.SLDPRT" gives 8, and the key becomes "\bracket.sldprt".
            int num2 = path.LastIndexOf('\\');
            if (num2 > 5)
            {
                path = path.Substring(num2).ToLower();
                if (pathCache.ContainsKey(path))
                {
                    return pathCache[path];
                }
            }
            else
            {
                path = "";
            }
            bool isSheetMetal = MNcQsn8OIha(model);
            if (path.Length > 0)
            {
                // Clearing before the add holds the cache at eleven entries or fewer. The key
                // cannot be a duplicate here, because a cached path already returned above.
                if (pathCache.Count > 10)
                {
                    pathCache.Clear();
                }
                pathCache.Add(path, isSheetMetal);
            }
            return isSheetMetal;
        }

        /// <summary>
        /// A null or flat pattern feature is swapped for the last entry from LCkQsoD44nA. If that
        /// list is empty, a flat pattern stays, but a null feature gives 0.
        /// </summary>
        internal double GetSheetMetalThickness(Feature feature, ModelDoc2 model, short unitSystem, int decimals)
        {
            if (feature == null || feature.GetTypeName2() == "FlatPattern")
            {
                List<Feature> features = LCkQsoD44nA(model, "", false);
                if (features.Count > 0)
                {
                    feature = features[features.Count - 1];
                }
                else if (feature == null)
                {
                    return 0.0;
                }
            }
            string featureName = "";
            if (feature != null)
            {
                featureName = feature.Name;
            }
            // Stays 0 when no sheet metal feature or definition is found. ConvertUnits then scales
            // it to unitSystem, rounded to the given decimals.
            double thickness = 0.0;
            Feature sheetMetalFeature = nNCQsd7KCAR(model, featureName);
            if (sheetMetalFeature != null)
            {
                SheetMetalFeatureData tc = sheetMetalFeature.GetDefinition() as SheetMetalFeatureData;
                if (tc != null)
                {
                    thickness = tc.Thickness;
                }
            }
            return CultureProvider.UnitFormatter.ConvertUnits(thickness, model, unitSystem, decimals);
        }

        /// <summary>
        /// Returns the first feature whose name list from PTf95H0WsQi contains name exactly, case
        /// included. Any exception ends the search with null.
        /// </summary>
        internal Feature FindFeatureContainingName(ModelDoc2 model, string name)
        {
            List<Feature> features = CollectionHost.BodyHelper.u1dLo4f4TXZ(model, true);
            SolidWorksFeatureTree.FeatureTreeScanner scanner = new SolidWorksFeatureTree.FeatureTreeScanner();
            try
            {
                foreach (Feature feature in features)
                {
                    string featureName = feature.Name;
                    List<string> names = scanner.PTf95H0WsQi(model, featureName);
                    if (names.Contains(name))
                    {
                        return feature;
                    }
                }
            }
            catch
            {
            }
            return null;
        }

        /// <summary>
        /// mark 1 selects by mark. Any other value uses Select4 with no selection data, and append
        /// is passed to both.
        /// </summary>
        internal bool SelectEntityByName(ModelDoc2 model, Component2 component, string entityName, bool append, int mark)
        {
            Body2 body = (Body2)component.GetBody();
            if (body == null)
            {
                return false;
            }
            // Names without "Thickness" (case-sensitive) are matched among the edges, ignoring
            // case. Other names are matched among the faces, where case must agree.
            if (entityName.IndexOf("Thickness") == -1)
            {
                object[] objArray = (object[])body.GetEdges();
                for (int num4 = 0; num4 < objArray.Length; num4++)
                {
                    Edge edge = (Edge)objArray[num4];
                    string name = model.GetEntityName(edge);
                    if (name.ToLower() == entityName.ToLower())
                    {
                        Entity entity = (Entity)edge;
                        if (mark != 1)
                        {
                            entity.Select4(append, null);
                        }
                        else
                        {
                            entity.SelectByMark(append, mark);
                        }
                        return true;
                    }
                }
                return false;
            }
            Face2 face = (Face2)body.GetFirstFace();
            while (face != null)
            {
                if (model.GetEntityName(face) == entityName)
                {
                    Entity entity = (Entity)face;
                    if (mark != 1)
                    {
                        entity.Select4(append, null);
                    }
                    else
                    {
                        entity.SelectByMark(append, mark);
                    }
                    return true;
                }
                face = face.GetNextFace() as Face2;
            }
            return false;
        }
    }
}
