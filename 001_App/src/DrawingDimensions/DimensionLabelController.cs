/*
 * Saves where each dimension annotation sits on a drawing sheet and later moves the annotations
 * back to those spots. RefreshDrawing takes the active document and keeps it as a drawing only
 * when it is one. CollectDimensionNames walks the drawing's views and fills dimensionValues with
 * each dimension's annotation position, keyed by the dimension's full name. RestoreDimensions
 * walks the views again and sets every annotation whose name is in the table back to its stored
 * position. Collect has to run first, because Restore does nothing while dimensionValues is null.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using ActiveDocumentAccess;
using DiagnosticsLogging;
using SolidWorks.Interop.sldworks;
using SolidWorks.Interop.swconst;
using SolidWorksDrawingTools2;
using StringResources;

namespace DrawingDimensions
{
    partial class DimensionLabelController
    {
        object firstText, secondText, thirdText;
        internal System.Windows.Forms.Label statusLabel;
        internal ModelDoc2 selectedDocument;
        internal DrawingDoc drawing;
        DrawingViewHelper drawingViewHelper;
        /// <summary>
        /// Maps a dimension's FullName to the position object from Annotation.GetPosition. It is
        /// filled by CollectDimensionNames, read by RestoreDimensions, and stays null until a
        /// collect runs.
        /// </summary>
        internal Hashtable dimensionValues;

        internal DimensionLabelController(System.Windows.Forms.Label label)
        {
            firstText = StringResources.StringTable.GetString(428760);
            secondText = StringResources.StringTable.GetString(68654);
            thirdText = StringResources.StringTable.GetString(192768);
            drawingViewHelper = new DrawingViewHelper();
            this.statusLabel = label;
        }

        internal void RefreshDrawing()
        {
            // Both fields are cleared first, so that when there is no active document they stay
            // null instead of keeping the previous document.
            selectedDocument = null;
            drawing = null;
            selectedDocument = (ModelDoc2)SolidWorksDocumentHelper.GetActiveDocument(false);
            if (selectedDocument != null)
            {
                // The as cast leaves drawing null when the active document is not a drawing, such
                // as a part or an assembly.
                drawing = selectedDocument as DrawingDoc;
            }
        }

        internal string CollectDimensionNames(ModelDoc2 swDrawing, DrawingDoc swDraw)
        {
            try
            {
                List<View> lsView = DrawingViewHelper.GetDrawingViews(swDraw);
                // A fresh table on each call throws away positions saved by any earlier collect.
                dimensionValues = new Hashtable();
                for (int i = lsView.Count - 1; i >= 0; i--)
                {
                    View swView = lsView[i];
                    if (swView.GetDisplayDimensionCount() == 0)
                    {
                        continue;
                    }
                    object[] vDisplayDimension = (object[])swView.GetDisplayDimensions();
                    if (vDisplayDimension != null)
                    {
                        swDraw.ActivateView(swView.Name);
                        foreach (DisplayDimension swDispDim in vDisplayDimension)
                        {
                            Dimension Dim = swDispDim.GetDimension2(0);
                            String name = Dim.FullName;
                            Annotation swAnn = (Annotation)swDispDim.GetAnnotation();
                            object PositionDimesnion = swAnn.GetPosition();
                            // The first entry wins. If the same FullName turns up in two views,
                            // the position kept comes from the view reached first, which is the
                            // later one in list order.
                            if (dimensionValues.ContainsKey(name))
                            {
                                continue;
                            }
                            dimensionValues.Add(name, PositionDimesnion);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // After a failure the table keeps the entries added before it, and the method
                // still returns an empty string.
                DiagnosticLogger.Log(StringResources.StringTable.GetString(428828) + ex.Message);
            }
            return "";
        }

        internal string RestoreDimensions(ModelDoc2 swDrawing, DrawingDoc swDraw)
        {
            try
            {
                // A null table means no collect has run, so nothing is moved.
                if (dimensionValues != null)
                {
                    List<View> lsView = DrawingViewHelper.GetDrawingViews(swDraw);
                    for (int i = lsView.Count - 1; i >= 0; i--)
                    {
                        View swView = lsView[i];
                        if (swView.GetDisplayDimensionCount() == 0)
                        {
                            continue;
                        }
                        object[] vDisplayDimension = (object[])swView.GetDisplayDimensions();
                        if (vDisplayDimension != null)
                        {
                            swDraw.ActivateView(swView.Name);
                            foreach (DisplayDimension swDispDim in vDisplayDimension)
                            {
                                Dimension Dim = swDispDim.GetDimension2(0);
                                String name = Dim.FullName;
                                Annotation swAnn = (Annotation)swDispDim.GetAnnotation();
                                bool IsName = dimensionValues.ContainsKey(name);
                                // Dimensions added after the collect have no entry and are left
                                // where they are.
                                if (!IsName)
                                {
                                    continue;
                                }
                                // The stored value is cast to an array of x, y and z. For example,
                                // a saved {0.1, 0.2, 0} puts the annotation back at x 0.1 and y
                                // 0.2.
                                double[] VeiVe = (double[])dimensionValues[name];
                                swAnn.SetPosition(VeiVe[0], VeiVe[1], VeiVe[2]);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // A failure partway through leaves the annotations already handled moved and the
                // rest untouched.
                DiagnosticLogger.Log(StringResources.StringTable.GetString(428828) + ex.Message);
            }
            return "";
        }
    }
}
