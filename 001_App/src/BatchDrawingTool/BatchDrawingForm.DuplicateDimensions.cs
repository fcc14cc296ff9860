/*
 * Removes dimensions in a SolidWorks drawing whose values repeat, each time by selecting the item
 * and calling EditDelete on the model. DeleteDuplicateDimensions walks the views from last to
 * first, rounds each dimension's system value to five decimals and deletes any later dimension
 * whose value was already seen anywhere in the drawing. The two label routines index the views
 * that have dimensions under count_ordinal keys, sort those keys as strings and walk the views in
 * that order. Both treat a dimension as a duplicate when its type-and-value key repeats within its
 * view, or when its name plus that key repeats in an earlier view. CollectAnnotationLabels
 * collects the duplicates for a view and deletes them afterwards, while CollectDimensionLabels
 * deletes each one as soon as it is found.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using SolidWorks.Interop.sldworks;
using View = SolidWorks.Interop.sldworks.View;

namespace BatchDrawingTool
{
    internal partial class BatchDrawingForm : Form
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        string DeleteDuplicateDimensions(ModelDoc2 model, DrawingDoc drawing)
        {
            List<View> views = activeDocument.GetDrawingViews(drawing);
            View view; int index;
            // Rounded values from every view go into this one list, so a duplicate is detected
            // across the whole drawing, not only within a single view.
            List<string> values = new List<string>();

            // Views are visited from the end of the list backwards, so the value that is kept is
            // the one first met in the last view.
            index = views.Count - 1;
            while (index >= 0)
            {
                view = views[index];

                if (view.GetDisplayDimensionCount() != 0)
                {
                    object dimsObj = view.GetDisplayDimensions();
                    if (dimsObj != null)
                    {
                        // The view is activated before its dimensions are selected by name below.
                        drawing.ActivateView(view.GetName2());
                        object[] dims; dims = (object[])dimsObj;

                        foreach (DisplayDimension displayDimension in dims)
                        {
                            Dimension dimension = (Dimension)displayDimension.GetDimension2(0);
                            // Rounding to five decimals lets 0.0100000001 and 0.01 both become
                            // 0.01, and the string form of that rounded double is the comparison
                            // key.
                            string value = Math.Round(dimension.SystemValue, 5).ToString();
                            if (!values.Contains(value))
                            {
                                values.Add(value);
                            }
                            else
                            {
                                string selName = dimension.GetNameForSelection();
                                // If the selection name does not yet contain the text from
                                // GetString(10804) followed by this view's name, one fragment is
                                // replaced to add it, so the name refers to this view.
                                if (selName.IndexOf(GetString(10804) + view.GetName2()) == -1)
                                {
                                    selName = selName.Replace(GetString(53496), GetString(10804) + view.GetName2());
                                }

                                // Append is false, so this replaces any earlier selection; if the
                                // selection fails, the duplicate is left in place.
                                bool selected = model.Extension.SelectByID2(selName, GetString(53514), 0.0, 0.0, 0.0, false, 0, null, 0);
                                if (selected)
                                {
                                    model.EditDelete();
                                }
                            }
                        }
                    }
                }
                index--;
            }

            return "";
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        string CollectAnnotationLabels(ModelDoc2 model, DrawingDoc drawing)
        {
            try
            {
                Hashtable hash_dvoji_podvoji = new Hashtable();
                ArrayList key_hash_dvo_pod = new ArrayList();
                View v = (View)drawing.GetFirstView();
                // Starting from GetNextView skips the first view that GetFirstView returns, so its
                // dimensions are never compared or deleted.
                v = (View)v.GetNextView();
                int j = 0, pohatLuka;
                while (v != null)
                {
                    pohatLuka = v.GetDisplayDimensionCount();
                    if (pohatLuka > 0)
                    {
                        j++;
                        // The key joins the dimension count with a running ordinal, so a view with
                        // 12 dimensions found second gives 12_2. The ordinal keeps keys unique, so
                        // Hashtable.Add does not throw when two views have equal counts.
                        hash_dvoji_podvoji.Add(pohatLuka.ToString() + "_" + j.ToString(), v);
                        key_hash_dvo_pod.Add(pohatLuka.ToString() + "_" + j.ToString());
                    }
                    v = (View)v.GetNextView();
                }

                // This list lasts across all views and holds the name-qualified keys, so the first
                // view in sorted order that has a given name, type and value keeps that dimension.
                System.Collections.ArrayList popunjene_pohat_luke = new System.Collections.ArrayList();
                // Keys sort as strings, so 12_2 comes before 3_1. This order decides which view's
                // copy survives.
                key_hash_dvo_pod.Sort();
                foreach (object kljuc in key_hash_dvo_pod)
                {
                    v = null;
                    v = (View)hash_dvoji_podvoji[kljuc];

                    ArrayList viewKeys = new ArrayList();
                    List<Annotation> anotacije = new List<Annotation>();
                    DisplayDimension DD = (DisplayDimension)v.GetFirstDisplayDimension5();
                    Annotation A = null;
                    Dimension D = null;

                    while (DD != null)
                    {
                        A = (Annotation)DD.GetAnnotation();
                        D = (Dimension)DD.GetDimension();
                        // The per-view key is the type plus the unrounded system value. A repeat
                        // within the view marks the annotation for deletion without looking at the
                        // name.
                        string key = DD.GetType().ToString() + "_" + D.SystemValue.ToString();

                        if (viewKeys.Contains(key))
                        {
                            anotacije.Add(A);
                        }
                        else
                        {
                            viewKeys.Add(key);
                            // Only the first occurrence within a view gets the name prefix and is
                            // checked against earlier views, so a match there needs the same name,
                            // type and value.
                            key = D.Name + "_" + key;
                            if (popunjene_pohat_luke.Contains(key))
                            {
                                anotacije.Add(A);
                            }
                            else
                            {
                                popunjene_pohat_luke.Add(key);
                            }
                        }
                        DD = (DisplayDimension)DD.GetNext3();
                    }

                    // Deletion starts only after the whole dimension chain of the view has been
                    // walked, and runs from the last collected annotation backwards, with the
                    // selection cleared before each delete.
                    int i = anotacije.Count - 1;
                    while (i >= 0)
                    {
                        A = anotacije[i];
                        model.ClearSelection2(true);
                        if (A.Select2(false, 0))
                        {
                            model.EditDelete();
                        }
                        i--;
                    }
                }
            }
            catch (Exception nnn)
            {
                // An exception stops work on the remaining views, but deletions already made stay
                // in place and the method still returns an empty string.
                MessageBox.Show(@"Something went wrong. Try again. Error:" + nnn.ToString());
            }
            return ("");
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        string CollectDimensionLabels(ModelDoc2 model, DrawingDoc drawing)
        {
            try
            {
                Hashtable viewTable = new Hashtable();
                ArrayList viewKeyList = new ArrayList();
                View v = (View)drawing.GetFirstView();
                v = (View)v.GetNextView();
                int j = 0, dimCount;
                while (v != null)
                {
                    dimCount = v.GetDisplayDimensionCount();
                    if (dimCount > 0)
                    {
                        j++;
                        viewTable.Add(dimCount.ToString() + "_" + j.ToString(), v);
                        viewKeyList.Add(dimCount.ToString() + "_" + j.ToString());
                    }
                    v = (View)v.GetNextView();
                }

                ArrayList drawingKeys = new ArrayList();
                viewKeyList.Sort();
                foreach (object viewKey in viewKeyList)
                {
                    v = null;
                    v = (View)viewTable[viewKey];
                    ArrayList viewKeys = new ArrayList();

                    // The dimensions are read as an array before any deletion, and each duplicate
                    // below is deleted as soon as it is found.
                    object dimsObj = v.GetDisplayDimensions();
                    if (dimsObj == null)
                    {
                        continue;
                    }
                    object[] dims = (object[])dimsObj;

                    for (int k = 0; k < dims.Length; k++)
                    {
                        if (dims[k] == null)
                        {
                            continue;
                        }

                        DisplayDimension dd = (DisplayDimension)dims[k];
                        Annotation a = (Annotation)dd.GetAnnotation();
                        Dimension dim = (Dimension)dd.GetDimension();
                        string s = dd.GetType().ToString() + "_" + dim.SystemValue.ToString();

                        // A repeat within the view is deleted and then skipped, so it is never
                        // added to drawingKeys or compared with other views.
                        if (viewKeys.Contains(s))
                        {
                            model.ClearSelection2(true);
                            if (a.Select2(false, 0))
                            {
                                model.EditDelete();
                            }
                            continue;
                        }

                        viewKeys.Add(s);
                        s = dim.Name + "_" + s;
                        // The name-qualified key matched one from an earlier view in sorted order,
                        // so this copy is deleted; otherwise it is recorded for the views that
                        // follow.
                        if (drawingKeys.Contains(s))
                        {
                            model.ClearSelection2(true);
                            if (a.Select2(false, 0))
                            {
                                model.EditDelete();
                            }
                        }
                        else
                        {
                            drawingKeys.Add(s);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception ends the loop over views; whatever was deleted before it stays
                // deleted.
                MessageBox.Show(@"Something went wrong. Try again. Error:" + ex.ToString());
            }
            return "";
        }
    }
}
