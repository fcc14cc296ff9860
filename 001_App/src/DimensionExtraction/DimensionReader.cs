/*
 * Walks a model's feature tree to collect dimensions, dimension names or display dimensions, and
 * reads the model's equations by index to pull out names, right-hand sides or values. Each feature
 * walk starts at FirstFeature and advances with GetNextFeature. MarkDimensionsForDrawing and
 * GetFeatureDisplayDimensions switch FeatureDimensionsToggle on before enumerating and switch it
 * back only if it was off beforehand. Each equation method takes the text before '=' with double
 * quotes stripped as the equation's name.
 */
using System;
using System.Collections;
using SolidWorks.Interop.sldworks;
using System.Collections.Generic;

namespace DimensionExtraction
{
    internal class DimensionReader
    {
        /// <summary>
        /// Preference toggle id passed to GetUserPreferenceToggle and SetUserPreferenceToggle
        /// around display-dimension enumeration.
        /// </summary>
        private const int FeatureDimensionsToggle = 32;

        /// <summary>
        /// Returns dimensions ordered by feature, then by each feature's display-dimension order. A
        /// feature without display dimensions adds nothing, and a model with no features gives an
        /// empty list.
        /// </summary>
        internal ArrayList CollectDimensions(ModelDoc2 model)
        {
            ArrayList dimensions = new ArrayList();
            Feature feature = (Feature)model.FirstFeature();
            while (feature != null)
            {
                DisplayDimension displayDimension = (DisplayDimension)feature.GetFirstDisplayDimension();
                while (displayDimension != null)
                {
                    Dimension dimension = (Dimension)displayDimension.GetDimension();
                    dimensions.Add(dimension);
                    displayDimension = (DisplayDimension)feature.GetNextDisplayDimension(displayDimension);
                }
                feature = (Feature)feature.GetNextFeature();
            }
            return dimensions;
        }

        internal ArrayList MarkDimensionsForDrawing(ModelDoc2 model)
        {
            bool toggleWasOn = model.GetUserPreferenceToggle(FeatureDimensionsToggle);
            // The toggle is forced on only for the walk. The matching check further down restores
            // it only when it was off, so a toggle that was already on stays on.
            if (!toggleWasOn) { model.SetUserPreferenceToggle(FeatureDimensionsToggle, true); }

            ArrayList names = new ArrayList();
            Feature feature = (Feature)model.FirstFeature();

            while (feature != null)
            {
                EnumDisplayDimensions enumerator = feature.EnumDisplayDimensions();
                if (enumerator != null)
                {
                    DisplayDimension displayDimension = null;
                    int fetched = 0;
                    // Fetches one display dimension per call. The loop ends when Next leaves the
                    // out value null.
                    enumerator.Next(1, out displayDimension, ref fetched);
                    while (displayDimension != null)
                    {
                        Dimension dimension = (Dimension)displayDimension.GetDimension();
                        names.Add(dimension.Name);
                        // Each dimension's name is recorded before it is marked, so the returned
                        // names follow the marking order.
                        displayDimension.MarkedForDrawing = true;
                        enumerator.Next(1, out displayDimension, ref fetched);
                    }
                }
                feature = (Feature)feature.GetNextFeature();
            }
            if (!toggleWasOn) { model.SetUserPreferenceToggle(FeatureDimensionsToggle, toggleWasOn); }

            return names;
        }


        internal List<DisplayDimension> GetFeatureDisplayDimensions(ModelDoc2 model, Feature feature)
        {
            if (model == null && feature == null)
            {
                return null;
            }
            // Without a feature argument, the first selected object is cast to Feature and used.
            // With nothing selected the method returns null before touching the toggle.
            if (feature == null)
            {
                SelectionMgr selectionManager = (SelectionMgr)model.SelectionManager;
                if (selectionManager.GetSelectedObjectCount() == 0)
                {
                    return null;
                }
                feature = (Feature)selectionManager.GetSelectedObject5(1);
            }
            bool toggleWasOn = model.GetUserPreferenceToggle(FeatureDimensionsToggle);
            if (!toggleWasOn)
            {
                model.SetUserPreferenceToggle(FeatureDimensionsToggle, true);
            }
            List<DisplayDimension> arrayList = new List<DisplayDimension>();
            // Enumerates only this one feature, not the whole tree. A feature with no enumerator
            // yields an empty list rather than null.
            EnumDisplayDimensions enumerator = feature.EnumDisplayDimensions();
            if (enumerator != null)
            {
                DisplayDimension displayDimension = null;
                int fetched = 0;
                enumerator.Next(1, out displayDimension, ref fetched);
                while (displayDimension != null)
                {
                    arrayList.Add(displayDimension);
                    enumerator.Next(1, out displayDimension, ref fetched);
                }
            }
            if (!toggleWasOn)
            {
                model.SetUserPreferenceToggle(FeatureDimensionsToggle, toggleWasOn);
            }
            return arrayList;
        }

        internal List<string> GetEquationNames(ModelDoc2 model)
        {
            List<string> names = new List<string>();
            EquationMgr equationManager = model.GetEquationMgr();
            int status = equationManager.Status;
            int count = equationManager.GetCount();
            for (int index = 0; index < count; index++)
            {
                string equation = equationManager.get_Equation(index);
                // Only equations with exactly one '=' are kept. For example, "\"D1@Sketch1\" = 10"
                // splits into "\"D1@Sketch1\" " and " 10", giving the name "D1@Sketch1 " with its
                // trailing space, because only quotes are removed.
                string[] parts = equation.Split('=');
                if (parts.Length == 2)
                {
                    names.Add(parts[0].Replace("\"", ""));
                }

            }
            return names;
        }


        internal Hashtable GetEquationTable(ModelDoc2 model)
        {
            Hashtable table = new Hashtable();
            EquationMgr equationManager = (EquationMgr)model.GetEquationMgr();
            int status = equationManager.Status;
            int count = equationManager.GetCount();
            for (int index = 0; index < count; index++)
            {
                string equation = equationManager.get_Equation(index);
                string[] parts = equation.Split('=');
                if (parts.Length == 2)
                {
                    // Hashtable.Add throws if two equations produce the same name text. The stored
                    // value is the right-hand side, untrimmed and unparsed.
                    table.Add(parts[0].Replace("\"", ""), parts[1]);
                }
            }
            return table;
        }

        /// <summary>
        /// Compares the name case-insensitively with each equation's trimmed left side and returns
        /// get_Value for the first index that matches. Returns -1 when no equation matches.
        /// </summary>
        internal double GetEquationValue(string name, ModelDoc2 model)
        {
            EquationMgr equationManager = (EquationMgr)model.GetEquationMgr();
            int count = equationManager.GetCount();
            for (int index = 0; index < count; index++)
            {
                string equation = equationManager.get_Equation(index);
                equation = equation.Replace("\"", "");
                if (equation.IndexOf('=') != -1)
                {
                    // Unlike the split in the other methods, any number of '=' is accepted here,
                    // and the text is cut at the first one. For example, "\"Len\" = 5" becomes
                    // "Len " and then "Len" after trimming.
                    equation = equation.Remove(equation.IndexOf('='));
                }
                equation = equation.Trim();
                if (equation.ToLower() == name.ToLower())
                {
                    return equationManager.get_Value(index);
                }
            }
            return -1;
        }
    }
}
