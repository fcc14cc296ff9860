/*
 * Reads one SolidWorks Hole Wizard feature into point lists and a largest-diameter value. The
 * constructor copies values from the feature definition. It then stops early if the hole's
 * category flag on the static SketchPointMath is not set, or if every definition diameter is zero.
 * Otherwise it stores the feature's sketch points in CylinderPoints, and then walks the feature's
 * faces, adding circle-edge centres and cone origins to RevolvedPoints. Sketch points must be
 * loaded before the faces, because AssignNearestIndex searches CylinderPoints. Finally,
 * FindNearestPoints combines both lists into MergedPoints.
 */
namespace HoleWizardExport
{
    using System;
    using SolidWorks.Interop.sldworks;
    using System.Collections.Generic;
    
    internal class HoleWizardExporter
    {
        internal double Extent;

        internal int EndCondition = -1;

        internal int SketchPointCount;

        internal object Annotation = "";

        internal object TypeName = "";

        internal object FeatureName = "";

        internal int CosmeticThreadType = -1;

        internal object Label = "";

        /// <summary>
        /// Holds centres of circular edges and cone origins, each tagged by AssignNearestIndex.
        /// </summary>
        internal List<SketchPoints.PathPoint> RevolvedPoints;

        /// <summary>
        /// Left null whenever the constructor returns early.
        /// </summary>
        internal List<SketchPoints.PathPoint> MergedPoints;

        /// <summary>
        /// Holds one entry per sketch point, each with MatchIndex 100.
        /// </summary>
        internal List<SketchPoints.PathPoint> CylinderPoints;

        internal int ThreadEndCondition = -1;

        /// <summary>
        /// Holds the largest diameter found so far. Both the constructor and CollectFaceEdgePoints
        /// raise it.
        /// </summary>
        internal double MaxDepth;

        internal bool HasCosmeticThread()
        {
            // -1 is the field's initial value, so this is false until the definition supplies
            // another value.
            return CosmeticThreadType != -1;
        }

        internal HoleWizardExporter(SolidWorks.Interop.sldworks.Feature feature)
        {
            SolidWorks.Interop.sldworks.WizardHoleFeatureData2 holeData;
            double threadDepth;
            double threadDiameter;
            double tapDrillDiameter;
            double counterBoreDepth;
            double counterBoreDiameter;
            double holeDiameter;
            double counterSinkDiameter;
            double thruHoleDiameter;
            bool threaded;
            object[] sketchPoints;
            int pointIndex;
            SolidWorks.Interop.sldworks.SketchPoint sketchPoint;
            double[] coordinates;
            SketchPoints.PathPoint point;
            object[] faces;
            bool stopAfterRevolved;
            int faceIndex;
            SolidWorks.Interop.sldworks.Face2 face;
            SolidWorks.Interop.sldworks.Surface surface;
            double[] coneParams;
            SketchPoints.PathPoint conePoint;

            // Both lists are created before any early return, so callers see empty lists rather
            // than null.
            this.CylinderPoints = new List<SketchPoints.PathPoint>();
            this.RevolvedPoints = new List<SketchPoints.PathPoint>();
            this.TypeName = feature.GetTypeName2();
            this.FeatureName = feature.Name;
            holeData = ((SolidWorks.Interop.sldworks.WizardHoleFeatureData2)(feature.GetDefinition()));
            this.EndCondition = holeData.EndCondition;
            this.CosmeticThreadType = holeData.CosmeticThreadType;
            this.ThreadEndCondition = holeData.ThreadEndCondition;
            threadDepth = holeData.ThreadDepth;
            threadDiameter = holeData.ThreadDiameter;
            tapDrillDiameter = holeData.TapDrillDiameter;
            counterBoreDepth = holeData.CounterBoreDepth;
            counterBoreDiameter = holeData.CounterBoreDiameter;
            holeDiameter = holeData.HoleDiameter;
            counterSinkDiameter = holeData.CounterSinkDiameter;

            // A hole counts as threaded if any one test holds: its name contains the resource
            // string, ThreadEndCondition is non-negative, or ThreadDepth is positive.
            threaded = (((string)(this.FeatureName)).IndexOf(Resources.ResourceLookup.GetString(439304)) != -1)
                        || (this.ThreadEndCondition >= 0)
                        || (threadDepth > 0);
            // Each category (threaded, counterbored or countersunk, plain) is gated by its own
            // static flag. When the flag is false, only the names and conditions copied above are
            // set.
            if (threaded)
            {
                if (!SketchGeometry.SketchPointMath.IsInitialized)
                {
                    return;
                }
            }
            else
            {
                if ((counterBoreDepth > 0) 
                            || (counterBoreDiameter > 0) 
                            || (counterSinkDiameter > 0))
                {
                    if (!SketchGeometry.SketchPointMath.IsPending)
                    {
                        return;
                    }
                }
                else
                {
                    if (!SketchGeometry.SketchPointMath.IsDirty)
                    {
                        return;
                    }
                }
            }

            thruHoleDiameter = holeData.ThruHoleDiameter;
            // Chains Math.Max over six diameters. For example, tap drill 0.0085 and thread 0.01
            // with the others at 0 gives 0.01.
            this.MaxDepth = System.Math.Max(tapDrillDiameter, threadDiameter);
            this.MaxDepth = System.Math.Max(this.MaxDepth, counterBoreDiameter);
            this.MaxDepth = System.Math.Max(this.MaxDepth, holeDiameter);
            this.MaxDepth = System.Math.Max(this.MaxDepth, counterSinkDiameter);
            this.MaxDepth = System.Math.Max(this.MaxDepth, thruHoleDiameter);

            // holeData.Diameter is added only after this test, so a definition whose only non-zero
            // value is Diameter still returns here.
            if (this.MaxDepth <= 0)
            {
                return;
            }

            this.MaxDepth = System.Math.Max(this.MaxDepth, holeData.Diameter);
            this.SketchPointCount = holeData.GetSketchPointCount();
            // Adds the sketch point count, but at least 1. So 4 points add 4, and 0 points add 1.
            SketchGeometry.SketchPointMath.RetryCount += System.Math.Max(1, this.SketchPointCount);

            if (this.SketchPointCount > 0)
            {
                sketchPoints = ((object[])(holeData.GetSketchPoints()));
                pointIndex = 0;
                while (pointIndex < sketchPoints.Length)
                {
                    sketchPoint = ((SolidWorks.Interop.sldworks.SketchPoint)(sketchPoints[pointIndex]));
                    // Coordinates come from SketchPointMath.GetSketchPointCoordinates rather than
                    // from the point's own properties.
                    coordinates = ((double[])(SketchGeometry.SketchPointMath.GetSketchPointCoordinates(sketchPoint)));
                    point = default(SketchPoints.PathPoint);
                    point.X = coordinates[0];
                    point.Y = coordinates[1];
                    point.Z = coordinates[2];
                    point.MatchIndex = 100;
                    CylinderPoints.Add(point);
                    pointIndex++;
                }
            }

            faces = ((object[])(feature.GetFaces()));
            // Early stopping is allowed only with at most one sketch point and an EndCondition of
            // 0, 5 or 6.
            if (this.SketchPointCount > 1)
            {
                stopAfterRevolved = false;
            }
            else
            {
                stopAfterRevolved = (this.EndCondition == 0) 
                            || (this.EndCondition == 5) 
                            || (this.EndCondition == 6);
            }

            faceIndex = 0;
            while (faceIndex < faces.Length)
            {
                // The test runs before a face is processed, so faces 0 to 3 are always visited.
                // After that, the loop stops once three or more revolved points exist.
                if ((faceIndex > 3) 
                            && stopAfterRevolved 
                            && (RevolvedPoints.Count >= 3))
                {
                    break;
                }

                face = ((SolidWorks.Interop.sldworks.Face2)(faces[faceIndex]));
                surface = ((SolidWorks.Interop.sldworks.Surface)(face.GetSurface()));
                // A conical face passes both tests. Its circle-edge centres are added here, and
                // its cone origin below unless EndCondition is 1.
                if (surface.IsCylinder() 
                            || surface.IsRevolved() 
                            || surface.IsCone())
                {
                    CollectFaceEdgePoints(face);
                }

                if ((this.EndCondition != 1) 
                            && surface.IsCone())
                {
                    // The first three ConeParams2 values are the cone's origin.
                    coneParams = ((double[])(surface.ConeParams2));
                    conePoint = default(SketchPoints.PathPoint);
                    conePoint.X = coneParams[0];
                    conePoint.Y = coneParams[1];
                    conePoint.Z = coneParams[2];
                    AssignNearestIndex(ref conePoint);
                    RevolvedPoints.Add(conePoint);
                }

                faceIndex++;
            }

            // The flag is true exactly when AssignNearestIndex has been filling in MatchIndex
            // values.
            MergedPoints = SketchGeometry.SketchPointMath.FindNearestPoints(ref CylinderPoints, ref RevolvedPoints, (this.SketchPointCount > 1));
        }

        /// <summary>
        /// Handles each edge whose curve is a circle and skips all other edges. For each circle, it
        /// raises MaxDepth to the circle's diameter and adds the circle's centre to RevolvedPoints.
        /// </summary>
        internal void CollectFaceEdgePoints(SolidWorks.Interop.sldworks.Face2 face)
        {
            object[] edges;
            int edgeIndex;
            SolidWorks.Interop.sldworks.Edge edge;
            SolidWorks.Interop.sldworks.Curve curve;
            double[] circleParams;
            SketchPoints.PathPoint point;
            double diameter;
            edges = ((object[])(face.GetEdges()));
            edgeIndex = 0;
            while (edgeIndex < edges.Length)
            {
                edge = ((SolidWorks.Interop.sldworks.Edge)(edges[edgeIndex]));
                curve = edge.GetCurve() as SolidWorks.Interop.sldworks.Curve;
                if (curve.IsCircle())
                {
                    circleParams = ((double[])(curve.CircleParams));
                    // CircleParams holds the centre in elements 0 to 2 and the radius in element
                    // 6. A radius of 0.004 gives a diameter of 0.008.
                    diameter = (circleParams[6] * 2);
                    this.MaxDepth = System.Math.Max(this.MaxDepth, diameter);
                    point = default(SketchPoints.PathPoint);
                    point.X = circleParams[0];
                    point.Y = circleParams[1];
                    point.Z = circleParams[2];
                    AssignNearestIndex(ref point);
                    RevolvedPoints.Add(point);
                }

                edgeIndex++;
            }

        }

        /// <summary>
        /// Finds the CylinderPoints entry nearest to the point by linear search and writes its
        /// index to MatchIndex. With one sketch point or none, the point keeps the MatchIndex it
        /// already has.
        /// </summary>
        private void AssignNearestIndex(ref SketchPoints.PathPoint point)
        {
            double nearestDistance;
            int nearestIndex;
            int index;
            SketchPoints.PathPoint candidate;
            double distance;
            if (this.SketchPointCount <= 1)
            {
                return;
            }

            // Any point 10000 or more from every candidate ends with MatchIndex -1.
            nearestDistance = 10000.0;
            nearestIndex = -1;
            index = 0;
            while ((index < this.CylinderPoints.Count))
            {
                candidate = this.CylinderPoints[index];
                distance = SketchGeometry.SketchPointMath.PointDistance(candidate.X, candidate.Y, candidate.Z, point.X, point.Y, point.Z);
                // The comparison is strict, so on a tie the earlier index wins. For candidate
                // distances 3, 1 and 1, the index is 1.
                if ((distance < nearestDistance))
                {
                    nearestDistance = distance;
                    nearestIndex = index;
                }

                index = (index + 1);
            }

            point.MatchIndex = nearestIndex;
        }
    }
}
