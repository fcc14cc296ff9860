/*
 * Reads dimension and equation data out of a SolidWorks model document. Two methods walk the
 * feature tree from FirstFeature through GetNextFeature, gathering each feature's display
 * dimensions either as Dimension objects or as names. Another returns the display dimensions of
 * one feature, which is taken from the current selection when none is passed. The rest parse the
 * equation manager's equation strings, split at '=' with double quotes stripped, into names, a
 * name-to-right-side map or an evaluated value. The methods that enumerate display dimensions
 * switch user preference toggle 32 on while they run, and switch it back afterwards only if it was
 * off.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using SolidWorks.Interop.sldworks;
using SolidWorks.Interop.swconst;

namespace SolidWorksDimensions;

internal class DimensionScanner
{
    internal ArrayList CollectFeatureDimensions(ModelDoc2 c)
    {
        ArrayList array = new ArrayList();
        // The outer loop visits every feature in tree order. The inner loop asks for each next
        // display dimension by passing in the previous one, and stops at null.
        for (Feature feature = (Feature)c.FirstFeature(); feature != null; feature = (Feature)feature.GetNextFeature())
        {
            for (DisplayDimension displayDimension = (DisplayDimension)feature.GetFirstDisplayDimension(); displayDimension != null; displayDimension = (DisplayDimension)feature.GetNextDisplayDimension(displayDimension))
            {
                Dimension dimension = (Dimension)displayDimension.GetDimension();
                array.Add(dimension);
            }
        }
        return array;
    }

    internal ArrayList CollectDimensionNames(ModelDoc2 c)
    {
        // The original setting is kept so that it is restored only when this method changed it.
        bool userPreferenceToggle = c.GetUserPreferenceToggle(32);
        if (!userPreferenceToggle)
        {
            c.SetUserPreferenceToggle(32, true);
        }
        ArrayList arrayList = null;
        arrayList = new ArrayList();
        Feature feature = (Feature)c.FirstFeature();
        while (true)
        {
            if (feature == null)
            {
                break;
            }
            EnumDisplayDimensions enumDisplayDimensions = feature.EnumDisplayDimensions();
            if (enumDisplayDimensions != null)
            {
                DisplayDimension ppDisplayDim = null;
                int fetched = 0;
                // Next fetches one dimension per call, and the loop ends when it yields null.
                enumDisplayDimensions.Next(1, out ppDisplayDim, ref fetched);
                while (ppDisplayDim != null)
                {
                    Dimension dimension = (Dimension)ppDisplayDim.GetDimension();
                    arrayList.Add(dimension.Name);
                    // Each dimension found is also marked for drawing, which changes the model,
                    // and this mark is not undone.
                    ppDisplayDim.MarkedForDrawing = true;
                    enumDisplayDimensions.Next(1, out ppDisplayDim, ref fetched);
                }
            }
            feature = (Feature)feature.GetNextFeature();
        }
        if (!userPreferenceToggle)
        {
            c.SetUserPreferenceToggle(32, userPreferenceToggle);
        }
        return arrayList;
    }

    internal List<DisplayDimension> GetDisplayDimensions(ModelDoc2 c, Feature d)
    {
        if (c == null && d == null)
        {
            return null;
        }
        // With no feature given, the first selected object is used as the feature. The method
        // returns null when nothing is selected.
        if (d == null)
        {
            SelectionMgr selectionManager = (SelectionMgr)c.SelectionManager;
            if (selectionManager.GetSelectedObjectCount() == 0)
            {
                return null;
            }
            d = (Feature)selectionManager.GetSelectedObject5(1);
        }
        bool userPreferenceToggle = c.GetUserPreferenceToggle(32);
        if (!userPreferenceToggle)
        {
            c.SetUserPreferenceToggle(32, true);
        }
        List<DisplayDimension> list = new List<DisplayDimension>();
        EnumDisplayDimensions enumDisplayDimensions = d.EnumDisplayDimensions();
        if (enumDisplayDimensions != null)
        {
            DisplayDimension ppDisplayDim = null;
            int fetched = 0;
            enumDisplayDimensions.Next(1, out ppDisplayDim, ref fetched);
            while (ppDisplayDim != null)
            {
                list.Add(ppDisplayDim);
                enumDisplayDimensions.Next(1, out ppDisplayDim, ref fetched);
            }
        }
        if (!userPreferenceToggle)
        {
            c.SetUserPreferenceToggle(32, userPreferenceToggle);
        }
        return list;
    }

    internal List<string> GetEquationNames(ModelDoc2 c)
    {
        List<string> list = new List<string>();
        IEquationMgr equationMgr = c.GetEquationMgr();
        _ = equationMgr.Status;
        int count = equationMgr.GetCount();
        for (int i = 0; i < count; i++)
        {
            string equation = equationMgr.get_Equation(i);
            // Equations that do not split into exactly two parts are skipped. No trimming is done,
            // so "\"D1@Sketch1\" = 20" yields the name "D1@Sketch1" with a trailing space.
            string[] array = equation.Split('=');
            if (array.Length == 2)
            {
                list.Add(array[0].Replace("\"", ""));
            }
        }
        return list;
    }

    internal Hashtable GetEquationMap(ModelDoc2 c)
    {
        Hashtable hashtable = null;
        hashtable = new Hashtable();
        IEquationMgr equationMgr = c.GetEquationMgr();
        _ = equationMgr.Status;
        int count = equationMgr.GetCount();
        for (int i = 0; i < count; i++)
        {
            string equation = equationMgr.get_Equation(i);
            string[] array = equation.Split('=');
            if (array.Length == 2)
            {
                // Hashtable.Add throws on a duplicate key, so two equations with the same left
                // side make this call fail. The stored value is the raw right side, with quotes
                // and spaces kept.
                hashtable.Add(array[0].Replace("\"", ""), array[1]);
            }
        }
        return hashtable;
    }

    internal double GetEquationValue(string ddName, ModelDoc2 c)
    {
        IEquationMgr equationMgr = c.GetEquationMgr();
        int count = equationMgr.GetCount();
        for (int i = 0; i < count; i++)
        {
            string text = equationMgr.get_Equation(i);
            // Here the quotes are stripped from the whole string, and the name is the trimmed text
            // before the first '='. It is compared case-insensitively, so "\"Width\" = 10" matches
            // "width".
            text = text.Replace("\"", "");
            int num = text.IndexOf('=');
            if (num != -1)
            {
                text = text.Remove(num);
            }
            text = text.Trim();
            if (!(text.ToLower() == ddName.ToLower()))
            {
                continue;
            }
            // Only the first matching equation counts, and its evaluated value is returned.
            return equationMgr.get_Value(i);
        }
        // -1.0 means no equation matched, though it is indistinguishable from an equation whose
        // value is -1.
        return -1.0;
    }
}
