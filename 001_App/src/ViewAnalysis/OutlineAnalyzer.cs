/*
 * Measures a drawing view: it reads the view's outline and scale, maps visible edges, sketch lines
 * and vertices from model space into view space, and records the smallest and largest X and Y it
 * meets. Straight edges are sorted by direction into lists ordered by average X or Y, and circles
 * are appended unsorted. Vertices become spans, and the spans lying on the recorded extremes are
 * copied into four sorted lists. TransformPoint relies on MathUtility and ModelToViewTransform,
 * which only the three Collect methods set, so one of them must run before any transform.
 */
using System;
using System.Collections.Generic;
using SolidWorks.Interop.sldworks;
using SolidWorks.Interop.swconst;
using GeometryBounds;
using EntityMetrics;
using SolidWorksAutomation2;

namespace ViewAnalysis
{
	internal partial class OutlineAnalyzer
	{
		internal double CenterX;

		internal double CenterY;

		/// <summary>
		/// View scale as a decimal factor, read from the view's ScaleDecimal.
		/// </summary>
		internal double Scale;

		internal double Width;

		internal double Height;

		internal object MathUtility;

		internal object ModelToViewTransform;

		/// <summary>
		/// Running extent of transformed points in view space. Edges and vertices update the same
		/// four fields, so a later collect pass tests against bounds widened by an earlier one.
		/// </summary>
		internal double MinX;

		internal double MaxX;

		internal double MinY;

		internal double MaxY;

		/// <summary>
		/// Straight edges classified 1, kept ascending by AverageY.
		/// </summary>
		internal List<BoundingBox> EdgesSortedByY;

		/// <summary>
		/// Straight edges classified 2, kept ascending by AverageX.
		/// </summary>
		internal List<BoundingBox> CircleEdges;

		/// <summary>
		/// Straight edges classified 3, kept ascending by AverageX.
		/// </summary>
		internal List<BoundingBox> OtherEdgesSortedByX;

		/// <summary>
		/// Circular edges, appended in discovery order.
		/// </summary>
		internal List<BoundingBox> AllEdges;

		/// <summary>
		/// One span per collected vertex: StartOffset holds view X and EndOffset holds view Y.
		/// </summary>
		internal List<SegmentInfo> VertexSpans;

		internal List<SegmentInfo> SpansSortedByY;

		internal List<SegmentInfo> ColumnSpans;

		internal List<SegmentInfo> RowSpans;

		internal List<SegmentInfo> HorizontalSpans;

		internal OutlineAnalyzer(View view)
		{
			EdgesSortedByY = new List<BoundingBox>();
			CircleEdges = new List<BoundingBox>();
			OtherEdgesSortedByX = new List<BoundingBox>();
			AllEdges = new List<BoundingBox>();
			VertexSpans = new List<SegmentInfo>();
			SpansSortedByY = new List<SegmentInfo>();
			ColumnSpans = new List<SegmentInfo>();
			RowSpans = new List<SegmentInfo>();
			HorizontalSpans = new List<SegmentInfo>();
			// The bounds start at sentinels, so the first recorded point normally replaces all
			// four. With no points, BoundsWidth returns -1000 - 10000 = -11000.
			MinX = 10000.0;
			MinY = 10000.0;
			MaxX = -1000.0;
			MaxY = -1000.0;
			if (view != null)
			{
				LoadOutline(view);
			}
		}

		internal void LoadOutline(View view)
		{
			// The code reads the outline as {x1, y1, x2, y2}. For example, {0.1, 0.2, 0.3, 0.5}
			// gives Width 0.2, Height 0.3 and a centre of (0.2, 0.35).
			double[] outline = (double[])view.GetOutline();
			Width = outline[2] - outline[0];
			Height = outline[3] - outline[1];
			CenterX = (outline[0] + outline[2]) / 2.0;
			CenterY = (outline[1] + outline[3]) / 2.0;
			Scale = ReadViewScale(view);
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

		internal double[] TransformPoint(double[] modelPoint)
		{
			// Wraps the model point as a MathPoint and applies the view's model-to-view transform
			// to it. The X and Y of the result are view coordinates.
			MathPoint point = (MathPoint)((IMathUtility)MathUtility).CreatePoint(modelPoint);
			MathPoint transformed = (MathPoint)point.MultiplyTransform((MathTransform)ModelToViewTransform);
			return (double[])transformed.ArrayData;
		}

		internal void CollectSketchLines(View view)
		{
			MathUtility = (MathUtility)((ISldWorks)SolidWorksLauncher.SolidWorksApp).GetMathUtility();
			ModelToViewTransform = view.ModelToViewTransform;
			List<double> coordinates = new List<double>();
			List<double> horizontalMidpoints = new List<double>();
			List<double> verticalMidpoints = new List<double>();
			Sketch sketch = (Sketch)view.GetSketch();
			// The same option value is passed to both the count call and the fetch call, so the
			// two calls agree.
			short crosshatchOption = 1;
			if (sketch.GetLineCount2(crosshatchOption) > 0)
			{
				double[] lines = (double[])sketch.GetLines2(crosshatchOption);
				// The code treats each line as 12 doubles. It takes the start point from offsets
				// 6–8 and the end point from offsets 9–11.
				for (int i = 0; i < lines.Length; i += 12)
				{
					double[] start = new double[3];
					start[0] = lines[i + 6];
					start[1] = lines[i + 7];
					start[2] = lines[i + 8];
					double[] end = new double[3];
					end[0] = lines[i + 9];
					end[1] = lines[i + 10];
					end[2] = lines[i + 11];
					double[] startPoint = TransformPoint(start);
					double[] endPoint = TransformPoint(end);
					startPoint[0] = RoundTo(startPoint[0], 10);
					startPoint[1] = RoundTo(startPoint[1], 10);
					endPoint[0] = RoundTo(endPoint[0], 10);
					endPoint[1] = RoundTo(endPoint[1], 10);
					coordinates.Add(startPoint[0]);
					coordinates.Add(startPoint[1]);
					coordinates.Add(endPoint[0]);
					coordinates.Add(endPoint[1]);
					// A 0.0001 tolerance decides horizontal and vertical. A zero-length line
					// passes both tests and is recorded in both midpoint lists.
					bool isHorizontal = AbsoluteValue(startPoint[1] - endPoint[1]) < 0.0001;
					bool isVertical = AbsoluteValue(startPoint[0] - endPoint[0]) < 0.0001;
					if (isHorizontal)
					{
						horizontalMidpoints.Add((startPoint[0] + endPoint[0]) / 2.0);
						horizontalMidpoints.Add((startPoint[1] + endPoint[1]) / 2.0);
					}
					if (isVertical)
					{
						verticalMidpoints.Add((startPoint[0] + endPoint[0]) / 2.0);
						verticalMidpoints.Add((startPoint[1] + endPoint[1]) / 2.0);
					}
				}
			}
		}

		/// <summary>
		/// Returns 2 when the X change is under 10% of the length, 1 when the Y change is, and 3
		/// otherwise. For example, (0,0)→(0.05,1) has length ≈1.00125, and 0.05 &lt; 0.1001 gives
		/// 2. A zero-length segment fails both strict tests and returns 3.
		/// </summary>
		internal int ClassifySegment(double[] start, double[] end)
		{
			double deltaX = AbsoluteValue(start[0] - end[0]);
			double deltaY = AbsoluteValue(start[1] - end[1]);
			double length = Distance(start[0], start[1], end[0], end[1]);
			if (deltaX < length * 0.1)
			{
				return 2;
			}
			if (deltaY < length * 0.1)
			{
				return 1;
			}
			return 3;
		}

		internal double Distance(double x1, double y1, double x2, double y2)
		{
			double dx = x2 - x1;
			dx *= dx;
			double dy = y2 - y1;
			dy *= dy;
			return SquareRoot(dx + dy);
		}

		internal double BoundsWidth()
		{
			return MaxX - MinX;
		}

		internal double BoundsHeight()
		{
			return MaxY - MinY;
		}

		internal void CollectViewEdges(ModelDoc2 model, DrawingDoc drawing, View view)
		{
			MathUtility = (MathUtility)((ISldWorks)SolidWorksLauncher.SolidWorksApp).GetMathUtility();
			ModelToViewTransform = view.ModelToViewTransform;
			drawing.ActivateView(view.Name);
			CountVisibleComponents(view);
			// Edges are read one component at a time, and the selection is cleared before each
			// component.
			object[] components = (object[])view.GetVisibleComponents();
			for (int i = 0; i < components.Length; i++)
			{
				model.ClearSelection2(true);
				Component2 component = (Component2)components[i];
				object[] entities = (object[])view.GetVisibleEntities2(component, (int)swViewEntityType_e.swViewEntityType_Edge);
				// Components with no edge array, or with more than 120 edges, are skipped.
				if (entities == null || entities.Length > 120)
				{
					continue;
				}
				for (int j = 0; j < entities.Length; j++)
				{
					Entity entity = (Entity)entities[j];
					Edge edge = (Edge)entity;
					Curve curve = edge.GetCurve() as Curve;
					BoundingBox box = new BoundingBox(entity);
					if (IsLineCurve(curve))
					{
						double[] curveParams = (double[])edge.GetCurveParams2();
						// ScaleFactor stores the curve length between parameters 6 and 7. The two
						// endpoints come from parameters 0–5 and are transformed into view space.
						box.ScaleFactor = curve.GetLength2(curveParams[6], curveParams[7]);
						box.StartPoint = TransformPoint(new double[3] { curveParams[0], curveParams[1], curveParams[2] });
						box.EndPoint = TransformPoint(new double[3] { curveParams[3], curveParams[4], curveParams[5] });
						UpdateBounds((double[])box.StartPoint);
						UpdateBounds((double[])box.EndPoint);
						// StartIndex holds the direction class, and that class chooses the target
						// list.
						box.StartIndex = ClassifySegment((double[])box.StartPoint, (double[])box.EndPoint);
						if (box.StartIndex == 1)
						{
							InsertSorted(EdgesSortedByY, box, false);
						}
						else if (box.StartIndex == 2)
						{
							InsertSorted(CircleEdges, box, true);
						}
						else
						{
							InsertSorted(OtherEdgesSortedByX, box, true);
						}
					}
					else if (IsCircleCurve(curve))
					{
						double[] circleParams = (double[])curve.CircleParams;
						box.ScaleFactor = circleParams[6];
						box.StartPoint = TransformPoint(new double[3] { circleParams[0], circleParams[1], circleParams[2] });
						box.StartIndex = 4;
						AllEdges.Add(box);
					}
				}
			}
		}

		private void UpdateBounds(double[] point)
		{
			double x = point[0];
			double y = point[1];
			if (x < MinX)
			{
				MinX = x;
			}
			if (x > MaxX)
			{
				MaxX = x;
			}
			if (y < MinY)
			{
				MinY = y;
			}
			if (y > MaxY)
			{
				MaxY = y;
			}
		}

		/// <summary>
		/// Walks back from the tail while the new value is strictly smaller, so equal keys land
		/// after existing ones and insertion stays stable. For example, inserting Y=3 into [1,3,5]
		/// stops at the existing 3 and gives [1,3,3,5].
		/// </summary>
		private void InsertSorted(List<BoundingBox> list, BoundingBox box, bool byX)
		{
			int index = list.Count;
			if (list.Count == 0)
			{
				list.Add(box);
			}
			else
			{
				for (int i = list.Count - 1; i >= 0; i--)
				{
					double existing = list[i].AverageX;
					double value = box.AverageX;
					if (!byX)
					{
						existing = list[i].AverageY();
						value = box.AverageY();
					}
					if (!(value < existing))
					{
						break;
					}
					index = i;
				}
				// If the loop never moved index, it is still Count, and the box is appended.
				if (index <= list.Count - 1)
				{
					list.Insert(index, box);
				}
				else
				{
					list.Add(box);
				}
			}
		}

		internal void CollectViewVertices(ModelDoc2 model, DrawingDoc drawing, View view)
		{
			MathUtility = (MathUtility)((ISldWorks)SolidWorksLauncher.SolidWorksApp).GetMathUtility();
			ModelToViewTransform = view.ModelToViewTransform;
			drawing.ActivateView(view.Name);
			CountVisibleComponents(view);
			object[] components = (object[])view.GetVisibleComponents();
			for (int i = 0; i < components.Length; i++)
			{
				model.ClearSelection2(true);
				Component2 component = (Component2)components[i];
				object[] entities = (object[])view.GetVisibleEntities2(component, (int)swViewEntityType_e.swViewEntityType_Vertex);
				// Components with no vertex array, or with more than 1000 vertices, are skipped.
				if (entities == null || entities.Length > 1000)
				{
					continue;
				}
				for (int j = 0; j < entities.Length; j++)
				{
					Entity entity = (Entity)entities[j];
					Vertex vertex = (Vertex)entity;
					double[] modelPoint = (double[])vertex.GetPoint();
					double[] viewPoint = TransformPoint(new double[3] { modelPoint[0], modelPoint[1], modelPoint[2] });
					AddVertex(entity, viewPoint);
				}
			}
			if (VertexSpans == null)
			{
				return;
			}
			// After all vertices are in, spans whose X or Y lies on a recorded extreme are copied
			// out. A corner vertex matches two tests and goes into two lists.
			for (int k = CountSpans(VertexSpans) - 1; k >= 0; k--)
			{
				SegmentInfo span = VertexSpans[k];
				// Spans on the left extreme are ordered by Y. Spans on the right extreme, also
				// ordered by Y, go to ColumnSpans.
				if (span.StartOffset <= MinX)
				{
					InsertSpanSorted(SpansSortedByY, span, false);
				}
				if (span.StartOffset >= MaxX)
				{
					InsertSpanSorted(ColumnSpans, span, false);
				}
				// Spans on the bottom and top extremes are ordered by X.
				if (span.EndOffset <= MinY)
				{
					InsertSpanSorted(RowSpans, span, true);
				}
				if (span.EndOffset >= MaxY)
				{
					InsertSpanSorted(HorizontalSpans, span, true);
				}
			}
		}

		private void AddVertex(Entity entity, double[] point)
		{
			SegmentInfo span = new SegmentInfo(entity);
			// Coordinates are rounded to 13 decimals before the bounds checks, so the equality
			// tests against MinX, MaxX, MinY and MaxY in CollectViewVertices match the exact
			// stored values.
			span.StartOffset = RoundTo(point[0], 13);
			span.EndOffset = RoundTo(point[1], 13);
			VertexSpans.Add(span);
			if (span.StartOffset < MinX)
			{
				MinX = span.StartOffset;
			}
			if (span.StartOffset > MaxX)
			{
				MaxX = span.StartOffset;
			}
			if (span.EndOffset < MinY)
			{
				MinY = span.EndOffset;
			}
			if (span.EndOffset > MaxY)
			{
				MaxY = span.EndOffset;
			}
		}

		private void InsertSpanSorted(List<SegmentInfo> list, SegmentInfo span, bool byX)
		{
			// Each list receives a new SegmentInfo with the same entity and offsets, not the
			// object held in VertexSpans. The ordering rules match InsertSorted, with StartOffset
			// as the X key and EndOffset as the Y key.
			SegmentInfo item = new SegmentInfo((Entity)span.EntityRef);
			item.StartOffset = span.StartOffset;
			item.EndOffset = span.EndOffset;
			int index = list.Count;
			if (list.Count == 0)
			{
				list.Add(item);
			}
			else
			{
				for (int i = list.Count - 1; i >= 0; i--)
				{
					double existing = list[i].StartOffset;
					double value = span.StartOffset;
					if (!byX)
					{
						existing = list[i].EndOffset;
						value = span.EndOffset;
					}
					if (!(value < existing))
					{
						break;
					}
					index = i;
				}
				if (index <= list.Count - 1)
				{
					list.Insert(index, item);
				}
				else
				{
					list.Add(item);
				}
			}
		}

		internal static double ReadViewScale(object view)
		{
			return ((IView)view).ScaleDecimal;
		}

		internal static double RoundTo(double value, int digits)
		{
			return Math.Round(value, digits);
		}

		internal static double AbsoluteValue(double value)
		{
			return Math.Abs(value);
		}

		internal static double SquareRoot(double value)
		{
			return Math.Sqrt(value);
		}

		internal static int CountVisibleComponents(object view)
		{
			return ((IView)view).GetVisibleComponentCount();
		}

		internal static bool IsLineCurve(object curve)
		{
			return ((ICurve)curve).IsLine();
		}

		internal static bool IsCircleCurve(object curve)
		{
			return ((ICurve)curve).IsCircle();
		}

		/// <summary>
		/// Takes an object and casts it back to the span list to count its elements.
		/// </summary>
		internal static int CountSpans(object spans)
		{
			return ((List<SegmentInfo>)spans).Count;
		}
	}
}
