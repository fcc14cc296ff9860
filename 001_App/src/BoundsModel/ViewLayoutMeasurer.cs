/*
 * Measures a drawing view and gathers its visible geometry in view coordinates. The constructor
 * reads the view's outline, centre and scale. CollectEdges and CollectVertices each fetch the math
 * utility and the model-to-view transform, walk the visible components, map model points through
 * TransformToView and widen the shared MinX/MaxX/MinY/MaxY box. Line edges are split by direction
 * into three sorted lists and circle edges go to an unsorted list. Vertices are kept in Vertices
 * and then copied into four sorted lists by which side of the box they touch, so calling
 * CollectEdges first changes which vertices count as extreme.
 */
using System;
using System.Collections.Generic;
using SolidWorks.Interop.sldworks;
using SolidWorks.Interop.swconst;
using System.Windows.Forms;

namespace BoundsModel
{
    class ViewLayoutMeasurer
    {
        /// <summary>
        /// Centre and size of the view outline, filled by MeasureOutline; Scale is the view's
        /// decimal scale factor.
        /// </summary>
        internal double CenterX;
        internal double CenterY;
        internal double Scale;
        internal double Width;
        internal double Height;

        /// <summary>
        /// Held as object and cast back at each use in TransformToView; both this and ViewTransform
        /// stay null until one of the Collect methods assigns them, so TransformToView fails if
        /// called before that.
        /// </summary>
        internal object MathUtility;

        internal object ViewTransform;

        /// <summary>
        /// Bounding box in view coordinates, widened by UpdateBounds for line endpoints and by
        /// AddVertex for vertices; circle edges never change it.
        /// </summary>
        internal double MinX, MaxX, MinY, MaxY;

        /// <summary>
        /// Filled by CollectEdges according to the code from CompareSegments: 1 goes to
        /// VerticalLines (sorted by MidpointY), 2 to HorizontalLines and 3 to OtherLines (both
        /// sorted by MidpointX).
        /// </summary>
        internal List<EntityGeometry.SegmentBounds> VerticalLines;
        internal List<EntityGeometry.SegmentBounds> HorizontalLines;
        internal List<EntityGeometry.SegmentBounds> OtherLines;
        internal List<EntityGeometry.SegmentBounds> CircleEdges;

        /// <summary>
        /// Vertices holds every collected vertex in discovery order; the other four hold copies of
        /// the vertices that lie on the box edges, filled at the end of CollectVertices.
        /// </summary>
        internal List<SegmentTracking.SegmentTracker> Vertices;
        internal List<SegmentTracking.SegmentTracker> VerticesByX;
        internal List<SegmentTracking.SegmentTracker> VerticesByY;
        internal List<SegmentTracking.SegmentTracker> ArcVertices;
        internal List<SegmentTracking.SegmentTracker> CircleVertices;

        internal ViewLayoutMeasurer(SolidWorks.Interop.sldworks.View c)
        {
            // Start values are outside the expected range so the first measured point replaces
            // them; a point with X or Y below -1000 would never raise MaxX or MaxY.
            MinX = 10000; MaxX = -1000;
            MinY = 10000; MaxY = -1000;

            VerticalLines = new List<EntityGeometry.SegmentBounds>();
            HorizontalLines = new List<EntityGeometry.SegmentBounds>();
            OtherLines = new List<EntityGeometry.SegmentBounds>();
            CircleEdges = new List<EntityGeometry.SegmentBounds>();


            Vertices = new List<SegmentTracking.SegmentTracker>();
            VerticesByX = new List<SegmentTracking.SegmentTracker>();
            VerticesByY = new List<SegmentTracking.SegmentTracker>();
            ArcVertices = new List<SegmentTracking.SegmentTracker>();
            CircleVertices = new List<SegmentTracking.SegmentTracker>();


            // A null view leaves the outline fields at zero, so the scaled and half sizes are zero
            // too.
            if (c != null)
            {
                MeasureOutline(c);
            }
        }

        internal void MeasureOutline(SolidWorks.Interop.sldworks.View c)
        {
            // The outline array is read as [minX, minY, maxX, maxY]; for (0.1, 0.2, 0.3, 0.5) this
            // gives Width 0.2, Height 0.3 and centre (0.2, 0.35).
            double[] XX = (double[])c.GetOutline();
            Width = (XX[2] - XX[0]);
            Height = (XX[3] - XX[1]);

            CenterX = (XX[0] + XX[2]) / 2;
            CenterY = (XX[1] + XX[3]) / 2;

            Scale = c.ScaleDecimal;
        }

        internal double ScaledWidth()
        {
            return Width * Scale;
        }

        internal double ScaledHeight()
        {
            return Height * Scale;
        }

        internal double HalfWidth()
        {
            return Width * 0.5;
        }

        internal double HalfHeight()
        {
            return Height * 0.5;
        }

        internal double[] TransformToView(double[] c)
        {
            double[] o;
            MathPoint d, e;

            // Wraps the three-element model point, multiplies it by the view transform and returns
            // the resulting coordinates; callers use only elements 0 and 1 as view X and Y.
            d = (MathPoint)((IMathUtility)MathUtility).CreatePoint(c);
            e = (MathPoint)d.MultiplyTransform((MathTransform)ViewTransform);

            o = (double[])e.ArrayData;
            return o;
        }

        internal void CollectSketchLines(SolidWorks.Interop.sldworks.View c)
        {
            SolidWorks.Interop.sldworks.Sketch sketch = null;
            short layerNo;

            // Sets the same shared transform state that CollectEdges and CollectVertices set, so
            // whichever method ran last decides what TransformToView uses.
            MathUtility = (SolidWorks.Interop.sldworks.MathUtility)((ISldWorks)BinderServices.SolidWorksSessionManager.SolidWorksApp).GetMathUtility();
            ViewTransform = c.ModelToViewTransform;

            List<double> result = new List<double>();
            List<double> x = new List<double>();
            List<double> y = new List<double>();

            object e;
            double[] lines;
            int n;

            sketch = (SolidWorks.Interop.sldworks.Sketch)c.GetSketch();
            layerNo = 1;

            // Only sketch layer 1 is read; with no lines on it the method returns before calling
            // GetLines2.
            if (sketch.GetLineCount2(layerNo) <= 0)
            {
                return;
            }

            e = sketch.GetLines2(layerNo);
            lines = (double[])e;

            // The returned array is read as 12 doubles per line, with offsets 6–8 taken as the
            // start point and 9–11 as the end point.
            for (n = 0; n < lines.Length; n = n + 12)
            {
                double[] line = new double[3];
                double[] YY = new double[3];

                line[0] = lines[n + 6];
                line[1] = lines[n + 7];
                line[2] = lines[n + 8];

                YY[0] = lines[n + 9];
                YY[1] = lines[n + 10];
                YY[2] = lines[n + 11];

                double[] start = TransformToView(line);
                double[] end = TransformToView(YY);

                // Rounding to 10 decimals removes transform noise before the 0.0001 equality
                // checks below.
                start[0] = Math.Round(start[0], 10);
                start[1] = Math.Round(start[1], 10);
                end[0] = Math.Round(end[0], 10);
                end[1] = Math.Round(end[1], 10);

                result.Add(start[0]);
                result.Add(start[1]);
                result.Add(end[0]);
                result.Add(end[1]);

                bool sameY = Math.Abs(start[1] - end[1]) < 0.0001;
                bool sameX = Math.Abs(start[0] - end[0]) < 0.0001;

                if (sameY)
                {
                    x.Add((start[0] + end[0]) / 2);
                    x.Add((start[1] + end[1]) / 2);
                }
                if (sameX)
                {
                    y.Add((start[0] + end[0]) / 2);
                    y.Add((start[1] + end[1]) / 2);
                }
            }
        }

        /// <summary>
        /// Classifies a segment by comparing each axis difference with a tenth of its length. For
        /// (0,0) to (0.5,10) the length is about 10.01 and |dx| = 0.5 &lt; 1.0, so it returns 2. A
        /// zero-length segment fails both strict comparisons and returns 3.
        /// </summary>
        internal int CompareSegments(double[] c, double[] d)
        {

            double e, o, f;

            e = Math.Abs(c[0] - d[0]);
            o = Math.Abs(c[1] - d[1]);
            f = DistanceBetween(c[0], c[1], d[0], d[1]);

            if (e < f * 0.1)
            {
                return 2;
            }

            else if (o < f * 0.1)
            {
                return 1;
            }

            else

                return 3;
        }

        /// <summary>
        /// Plain Euclidean distance between (c, d) and (e, o).
        /// </summary>
        internal double DistanceBetween(double c, double d, double e, double o)
        {
            double f, g;
            f = e - c;
            g = o - d;
            f = f * f;
            g = g * g;
            return Math.Sqrt(f + g);
        }
        internal double SpanX()
        {
            return MaxX - MinX;
        }

        internal double SpanY()
        {
            return MaxY - MinY;
        }

        internal void CollectEdges(SolidWorks.Interop.sldworks.ModelDoc2 c, SolidWorks.Interop.sldworks.DrawingDoc d, SolidWorks.Interop.sldworks.View e)
        {
            
            object[] array1;
            object[] array;
            SolidWorks.Interop.sldworks.Component2 component;
            SolidWorks.Interop.sldworks.Entity entity;
            SolidWorks.Interop.sldworks.Edge edge;
            SolidWorks.Interop.sldworks.Curve curve;
            EntityGeometry.SegmentBounds segment;

            double[] curveParams;
            double[] circleParams;

            MathUtility = (SolidWorks.Interop.sldworks.MathUtility)((ISldWorks)BinderServices.SolidWorksSessionManager.SolidWorksApp).GetMathUtility();

            ViewTransform = e.ModelToViewTransform;

            // The view is activated and each component's selection is cleared before its visible
            // edges are queried.
            d.ActivateView(e.Name);

            array = (object[])e.GetVisibleComponents();

            for (int i = 0; i < array.Length; i++)
            {
                c.ClearSelection2(true);

                component = (SolidWorks.Interop.sldworks.Component2)array[i];

                array1 = (object[])e.GetVisibleEntities2(component, (int)swViewEntityType_e.swViewEntityType_Edge);

                // Components with no visible edges or more than 120 of them are skipped entirely.
                if (array1 == null || array1.Length > 120)
                {
                    continue;
                }

                for (int j = 0; j < array1.Length; j++)
                {
                    entity = (SolidWorks.Interop.sldworks.Entity)array1[j];

                    edge = (SolidWorks.Interop.sldworks.Edge)entity;

                    curve = edge.GetCurve() as SolidWorks.Interop.sldworks.Curve;

                    // Every edge builds a segment, but only lines and circles are stored; other
                    // curve types are dropped.
                    segment = new EntityGeometry.SegmentBounds(entity);

                    if (curve.IsLine())
                    {
                        curveParams = (double[])edge.GetCurveParams2();

                        // Offset holds the curve length between the two parameter values at
                        // offsets 6 and 7, and the endpoints come from offsets 0–2 and 3–5 after
                        // mapping to view space.
                        segment.Offset = curve.GetLength2(curveParams[6], curveParams[7]);
                        segment.StartPoint = TransformToView(new double[] { curveParams[0], curveParams[1], curveParams[2] });
                        segment.EndPoint = TransformToView(new double[] { curveParams[3], curveParams[4], curveParams[5] });

                        UpdateBounds((double[])segment.StartPoint);
                        UpdateBounds((double[])segment.EndPoint);

                        segment.Index = CompareSegments((double[])segment.StartPoint, (double[])segment.EndPoint);

                        if (segment.Index == 1)
                        {
                            InsertSegmentSorted(VerticalLines, segment, false);
                        }
                        else if (segment.Index == 2)
                        {
                            InsertSegmentSorted(HorizontalLines, segment, true);
                        }
                        else
                        {
                            InsertSegmentSorted(OtherLines, segment, true);
                        }
                    }
                    else if (curve.IsCircle())
                    {
                        // From the circle parameters, the first three values (mapped to view
                        // space) become StartPoint and the seventh becomes Offset; EndPoint is not
                        // set and the bounds are not updated.
                        circleParams = (double[])curve.CircleParams;

                        segment.Offset = circleParams[6];
                        segment.StartPoint = TransformToView(new double[] { circleParams[0], circleParams[1], circleParams[2] });
                        segment.Index = 4;

                        CircleEdges.Add(segment);
                    }
                }
            }
        }

        void UpdateBounds(double[] c)
        {
            double d, e;
            d = c[0];
            e = c[1];

            if (d < MinX)
            {
                MinX = d;
            }
            if (d > MaxX)
            {
                MaxX = d;
            }
            if (e < MinY)
            {
                MinY = e;
            }
            if (e > MaxY)
            {
                MaxY = e;
            }
        }

        /// <summary>
        /// Keeps c ordered by MidpointX when e is true or by MidpointY when false. It scans from
        /// the end while the new value is strictly smaller, so equal values go after existing ones.
        /// Example: midpoints [1,3,5] with 4 stop at index 1, o = 2, giving [1,3,4,5]. A value of 6
        /// breaks at once, leaving o = Count, so it is appended.
        /// </summary>
        void InsertSegmentSorted(List<EntityGeometry.SegmentBounds> c, EntityGeometry.SegmentBounds d, bool e)
        {
            if (c.Count == 0)
            {
                c.Add(d);
                return;
            }

            int o = c.Count;
            for (int i = c.Count - 1; i >= 0; i--)
            {
                double current = c[i].MidpointX;
                double value = d.MidpointX;
                if (e == false)
                {
                    current = c[i].MidpointY();
                    value = d.MidpointY();
                }
                if (!(value < current))
                {
                    break;
                }
                o = i;
            }

            if (o <= c.Count - 1)
            {
                c.Insert(o, d);
                return;
            }

            c.Add(d);
        }

        internal void CollectVertices(SolidWorks.Interop.sldworks.ModelDoc2 c, SolidWorks.Interop.sldworks.DrawingDoc d, SolidWorks.Interop.sldworks.View e)
        {
            object[] array1;
            SolidWorks.Interop.sldworks.Component2 component;
            SolidWorks.Interop.sldworks.Entity entity;
            SolidWorks.Interop.sldworks.Vertex vertex;
            double[] point;
            SegmentTracking.SegmentTracker tracker;

            object[] array;
            int asss;

            MathUtility = (SolidWorks.Interop.sldworks.MathUtility)((ISldWorks)BinderServices.SolidWorksSessionManager.SolidWorksApp).GetMathUtility();

            ViewTransform = e.ModelToViewTransform;

            d.ActivateView(e.Name);

            array1 = (object[])e.GetVisibleComponents();

            for (int i = 0; i < array1.Length; i++)
            {
                c.ClearSelection2(true);

                component = (SolidWorks.Interop.sldworks.Component2)array1[i];

                array = (object[])e.GetVisibleEntities2(component, (int)swViewEntityType_e.swViewEntityType_Vertex);

                // Components with no visible vertices or more than 1000 of them are skipped.
                if (array == null || array.Length > 1000)
                {
                    continue;
                }

                for (int j = 0; j < array.Length; j++)
                {
                    entity = (SolidWorks.Interop.sldworks.Entity)array[j];

                    vertex = (SolidWorks.Interop.sldworks.Vertex)entity;

                    point = (double[])vertex.GetPoint();

                    double[] jhjh;
                    jhjh = new double[3] { point[0], point[1], point[2] };

                    double[] i7m;
                    i7m = TransformToView(jhjh);

                    // View coordinates are rounded and merged into the box inside AddVertex, not
                    // here.
                    AddVertex(entity, i7m);
                }
            }

            if (Vertices == null)
            {
                return;
            }

            // Each vertex's own coordinates already widened the box, so "<= MinX" here means
            // "equal to the smallest X". If CollectEdges pushed the box further out, these lists
            // can stay empty. A single vertex can land in several lists, for example at a corner.
            for (asss = Vertices.Count - 1; asss >= 0; asss = asss - 1)
            {
                tracker = Vertices[asss];

                // LowerBound holds view X and UpperBound holds view Y (set in AddVertex). The
                // X-extreme lists are sorted by Y (false) and the Y-extreme lists by X (true).
                if (tracker.LowerBound <= MinX)
                {
                    InsertVertexSorted(VerticesByX, tracker, false);
                }
                if (tracker.LowerBound >= MaxX)
                {
                    InsertVertexSorted(VerticesByY, tracker, false);
                }
                if (tracker.UpperBound <= MinY)
                {
                    InsertVertexSorted(ArcVertices, tracker, true);
                }
                if (tracker.UpperBound >= MaxY)
                {
                    InsertVertexSorted(CircleVertices, tracker, true);
                }
            }
        }

        void AddVertex(SolidWorks.Interop.sldworks.Entity c, double[] d)
        {
            SegmentTracking.SegmentTracker e;
            e = new SegmentTracking.SegmentTracker(c);
            // Rounds to 13 decimals so that tiny transform differences do not split vertices that
            // share a coordinate when they are compared with the box limits.
            e.LowerBound = Math.Round(d[0], 13);
            e.UpperBound = Math.Round(d[1], 13);
            
            if (e.LowerBound < MinX)
            {
                MinX = e.LowerBound;
            }
            if (e.LowerBound > MaxX)
            {
                MaxX = e.LowerBound;
            }
            if (e.UpperBound < MinY)
            {
                MinY = e.UpperBound;
            }
            if (e.UpperBound > MaxY)
            {
                MaxY = e.UpperBound;
            }
            Vertices.Add(e);
        }

        /// <summary>
        /// Same backward insertion as InsertSegmentSorted, keyed on LowerBound when e is true and
        /// on UpperBound when false. It inserts a new tracker carrying the same entity and bounds,
        /// so changing one list's entries does not change Vertices.
        /// </summary>
        void InsertVertexSorted(List<SegmentTracking.SegmentTracker> c, SegmentTracking.SegmentTracker d, bool e)
        {
            SegmentTracking.SegmentTracker o;
            int ooooo;

            o = new SegmentTracking.SegmentTracker((SolidWorks.Interop.sldworks.Entity)d.Entity);
            o.LowerBound = d.LowerBound;
            o.UpperBound = d.UpperBound;
            if ((c.Count == 0))
            {
                c.Add(o);
            }
            else
            {
                ooooo = c.Count;
                int i;
                for (i = (c.Count - 1); (i >= 0); i = (i - 1))
                {
                    double oo;
                    double oG;
                    oo = c[i].LowerBound;
                    oG = d.LowerBound;
                    if ((e == false))
                    {
                        oo = c[i].UpperBound;
                        oG = d.UpperBound;
                    }
                    if (!(oG < oo))
                    {
                        break;
                    }
                    ooooo = i;
                }
                if ((ooooo <= (c.Count - 1)))
                {
                    c.Insert(ooooo, o);
                }
                else
                {
                    c.Add(o);
                }
            }
        }
    }
}
