/*
 * Gathers dimension and equation data from an open SolidWorks model and its drawing by walking the
 * model's feature list from FirstFeature through GetNextFeature, each feature's display
 * dimensions, the equation manager's entries, and the drawing's views. Results come back as plain
 * collections of Dimension objects, names, label strings or values, and no state is kept between
 * calls. The methods that use EnumDisplayDimensions switch user preference toggle 32 on for the
 * walk and switch it back off afterwards only if it was off on entry.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using SolidWorks.Interop.sldworks;
namespace DimensionExtraction
{
    internal class DimensionScanner
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal ArrayList GetFeatureDimensions(ModelDoc2 model)
        {
            ArrayList dimensions = new ArrayList();
            Feature feature = (Feature)model.FirstFeature();
            while (feature != null)
            {
                // Display dimensions of a feature are walked through the feature's
                // GetNextDisplayDimension until it returns null.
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
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal ArrayList GetDimensionNames(ModelDoc2 model)
        {
            bool toggle = model.GetUserPreferenceToggle(32);
            if (!toggle)
            {
                // Toggle 32 is forced on only for the scan; the original setting is kept in toggle
                // so it can be restored below.
                model.SetUserPreferenceToggle(32, true);
            }
            ArrayList retDims = new ArrayList();
            Feature currentFeature = (Feature)model.FirstFeature();
            while (currentFeature != null)
            {
                EnumDisplayDimensions dimensionEnum = currentFeature.EnumDisplayDimensions();
                if (dimensionEnum != null)
                {
                    DisplayDimension displayDimension = null;
                    int fetched = 0;
                    // Next fetches one item at a time and leaves displayDimension null once the
                    // enumeration is exhausted, which ends the loop.
                    dimensionEnum.Next(1, out displayDimension, ref fetched);
                    while (displayDimension != null)
                    {
                        Dimension dimension = (Dimension)displayDimension.GetDimension();
                        retDims.Add(dimension.Name);
                        displayDimension.MarkedForDrawing = true;
                        dimensionEnum.Next(1, out displayDimension, ref fetched);
                    }
                }
                currentFeature = (Feature)currentFeature.GetNextFeature();
            }
            if (!toggle)
            {
                model.SetUserPreferenceToggle(32, toggle);
            }
            return retDims;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal List<DisplayDimension> ListDisplayDimensions(ModelDoc2 model, Feature feature)
        {
            if (model == null && feature == null)
            {
                return null;
            }
            if (feature == null)
            {
                SelectionMgr selectionMgr = (SelectionMgr)model.SelectionManager;
                if (selectionMgr.GetSelectedObjectCount() == 0)
                {
                    return null;
                }
                // With no feature passed in, the first selected object (selection indices start at
                // 1) is cast to Feature.
                feature = (Feature)selectionMgr.GetSelectedObject5(1);
            }
            bool toggle = model.GetUserPreferenceToggle(32);
            if (!toggle)
            {
                model.SetUserPreferenceToggle(32, true);
            }
            List<DisplayDimension> list = new List<DisplayDimension>();
            EnumDisplayDimensions enumDisplayDimensions = feature.EnumDisplayDimensions();
            if (enumDisplayDimensions != null)
            {
                DisplayDimension displayDimension = null;
                int fetched = 0;
                enumDisplayDimensions.Next(1, out displayDimension, ref fetched);
                while (displayDimension != null)
                {
                    list.Add(displayDimension);
                    enumDisplayDimensions.Next(1, out displayDimension, ref fetched);
                }
            }
            if (!toggle)
            {
                model.SetUserPreferenceToggle(32, toggle);
            }
            return list;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal List<string> GetEquationNames(ModelDoc2 model)
        {
            List<string> list = new List<string>();
            EquationMgr equationMgr = model.GetEquationMgr();
            int status = equationMgr.Status;
            int count = equationMgr.GetCount();
            for (int i = 0; i < count; i++)
            {
                string equ = equationMgr.get_Equation(i);
                string[] array = equ.Split(new char[] { '=' });
                if (array.Length == 2)
                {
                    list.Add(array[0].Replace(StringResources.StringTable.GetString(66556), ""));
                }
            }
            return list;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal Hashtable GetEquationTable(ModelDoc2 model)
        {
            Hashtable hashtable = new Hashtable();
            EquationMgr equationMgr = model.GetEquationMgr();
            int status = equationMgr.Status;
            int count = equationMgr.GetCount();
            for (int i = 0; i < count; i++)
            {
                string equ = equationMgr.get_Equation(i);
                string[] array = equ.Split(new char[] { '=' });
                if (array.Length == 2)
                {
                    hashtable.Add(array[0].Replace(StringResources.StringTable.GetString(66556), ""), array[1]);
                }
            }
            return hashtable;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal double GetEquationValue(string name, ModelDoc2 model)
        {
            EquationMgr equationMgr = model.GetEquationMgr();
            int count = equationMgr.GetCount();
            for (int i = 0; i < count; i++)
            {
                string equ = equationMgr.get_Equation(i);
                // String 66556 is removed before cutting at the first '=', so the comparison sees
                // only the bare left-hand name.
                equ = equ.Replace(StringResources.StringTable.GetString(66556), "");
                if (equ.IndexOf('=') != -1)
                {
                    equ = equ.Remove(equ.IndexOf('='));
                }
                equ = equ.Trim();
                if (equ.ToLower() == name.ToLower())
                {
                    return equationMgr.get_Value(i);
                }
            }
            // -1.0 means no equation matched, so callers cannot tell this apart from an equation
            // that really evaluates to -1.
            return -1.0;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal List<string> GetViewDimensionLabels(DrawingDoc drawing, ModelDoc2 model)
        {
            List<string> list = new List<string>();
            // The drawing is rebuilt before reading, so the views report their current display
            // dimensions.
            drawing.EditRebuild();
            View view = (View)drawing.GetFirstView();
            view = (View)view.GetNextView();
            while (view != null)
            {
                int count = view.GetDisplayDimensionCount();
                if (count > 0)
                {
                    object[] displayDimensions = (object[])view.GetDisplayDimensions();
                    // Uses GetUpperBound(0) to walk the returned array, relying on it matching the
                    // count checked above.
                    for (int i = 0; i <= displayDimensions.GetUpperBound(0); i++)
                    {
                        DisplayDimension displayDimension = (DisplayDimension)displayDimensions[i];
                        Annotation annotation = (Annotation)displayDimension.GetAnnotation();
                        Dimension dimension = (Dimension)displayDimension.GetDimension();
                        string selectionName = displayDimension.GetNameForSelection();
                        string[] parts = selectionName.Split(new char[] { '@' });
                        // For a selection name such as "D1@Sketch1@Part1", parts is
                        // ["D1","Sketch1","Part1"], so the label joins "D1" and "Sketch1" with
                        // string 59540 and drops everything after the second '@'. The name must
                        // contain at least one '@', or parts[1] throws.
                        string label = parts[0] + StringResources.StringTable.GetString(59540) + parts[1];
                        list.Add(label.ToLower());
                    }
                }
                // The model is redrawn once per view, including views that have no dimensions.
                model.GraphicsRedraw2();
                view = (View)view.GetNextView();
            }
            return list;
        }
    }
}
