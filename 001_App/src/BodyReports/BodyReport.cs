/*
 * Builds a report for one SolidWorks solid body from its bounding-box values, its edge, face and
 * vertex counts and its mass properties, and offers lookups over lists of such reports. The
 * constructor fills the fields and a Summary string, and FindBySummary compares reports by that
 * string. ReportText and CenterZMillimetres format the stored doubles. FindFaceClearance scans a
 * body's planar faces for the largest and can measure distances to its peers. TotalClearance runs
 * that scan over every solid body of a part. The static constructor calls
 * EmbeddedResourceLoader.EnsureInitialized before the type is first used.
 */
using System.Collections.Generic;
using System;
using SolidWorks.Interop.sldworks;
using SolidWorks.Interop.swconst;
using FaceGeometryAnalysis;
namespace BodyReports
{
    internal partial class BodyReport
    {
        internal object SourceBody;
        internal object BodyName;
        internal object Summary;
        internal int ItemCount;
        internal double BoxLength;
        internal double SurfaceArea;
        internal double MomentOfInertiaX;
        internal double CenterX;
        internal double CenterY;
        internal double CenterZ;
        internal double Mass;
        /// <summary>
        /// Casts report to BodyReport and returns the first list entry whose Summary string equals
        /// its Summary, so two bodies with equal box values, counts and mass values match; a null
        /// list or no match gives null.
        /// </summary>
        internal static BodyReport FindBySummary(object report, List<BodyReport> reports)
        {
            if (reports == null)
            {
                return null;
            }
            foreach (BodyReport item in reports)
            {
                if ((string)item.Summary == (string)((BodyReport)report).Summary)
                {
                    return item;
                }
            }
            return null;
        }
        /// <summary>
        /// Returns the first entry whose BodyName string equals name, or null for a null list or no
        /// match.
        /// </summary>
        internal static BodyReport FindByName(object name, List<BodyReport> reports)
        {
            if (reports == null)
            {
                return null;
            }
            foreach (BodyReport item in reports)
            {
                if ((string)item.BodyName == (string)name)
                {
                    return item;
                }
            }
            return null;
        }
        /// <summary>
        /// With no body but a model, the model is cast to PartDoc and its solid bodies are read; a
        /// body is taken only when there is exactly one. If none is found, the report keeps an
        /// empty name and summary and ItemCount 1.
        /// </summary>
        internal BodyReport(Body2 body, ModelDoc2 model)
        {
            PartDoc part;
            object[] bodies;
            object boxData;
            DocumentAccessors.BoundingBox box;
            double density;
            double[] massProperties;
            BodyName = "";
            Summary = "";
            ItemCount = 1;
            ResetMeasurements(this);
            if (body == null && model != null)
            {
                part = (PartDoc)model;
                bodies = (object[])part.GetBodies2((int)swBodyType_e.swSolidBody, true);
                if (bodies != null && bodies.Length == 1)
                {
                    body = (Body2)bodies[0];
                }
            }
            if (body == null)
            {
                return;
            }
            SourceBody = body;
            BodyName = body.Name;
            boxData = body.GetBodyBox();
            box = new DocumentAccessors.BoundingBox(boxData, 1d, 8);
            // Fields are copied only when the box has a positive Length, so otherwise they keep
            // the values left by ResetMeasurements.
            if (box.Length > 0d)
            {
                CenterX = box.SizeX;
                CenterY = box.SizeY;
                CenterZ = box.SizeZ;
                BoxLength = box.Length;
                SurfaceArea = box.Width;
                MomentOfInertiaX = box.Thickness;
            }
            // Every value appended to Summary is followed by the separator from string table entry
            // 9686, so the finished string ends with a separator.
            Summary = CenterX.ToString() + StringResources.StringTable.GetString(9686)
                + CenterY.ToString() + StringResources.StringTable.GetString(9686)
                + CenterZ.ToString() + StringResources.StringTable.GetString(9686);
            Summary = Summary + body.GetEdgeCount().ToString() + StringResources.StringTable.GetString(9686);
            Summary = Summary + body.GetFaceCount().ToString() + StringResources.StringTable.GetString(9686);
            Summary = Summary + body.GetVertexCount().ToString() + StringResources.StringTable.GetString(9686);
            // The density preference of the model is passed to GetMassProperties; entries 3, 4 and
            // 5 of the returned array go into Summary rounded to 6 places, and entry 5 is also
            // kept in Mass rounded to 3 places.
            density = model.GetUserPreferenceDoubleValue((int)swUserPreferenceDoubleValue_e.swMaterialPropertyDensity);
            massProperties = (double[])body.GetMassProperties(density);
            Summary = Summary + Math.Round(massProperties[3], 6).ToString() + StringResources.StringTable.GetString(9686);
            Summary = Summary + Math.Round(massProperties[4], 6).ToString() + StringResources.StringTable.GetString(9686);
            Summary = Summary + Math.Round(massProperties[5], 6).ToString() + StringResources.StringTable.GetString(9686);
            Mass = Math.Round(massProperties[5], 3);
        }
        /// <summary>
        /// Returns three values scaled by 1000 and joined by string table entry 86510. When
        /// MomentOfInertiaX differs from CenterZ, the order is CenterZ, CenterY, CenterX; otherwise
        /// it is MomentOfInertiaX, BoxLength, SurfaceArea. Each value is rounded to 8 places before
        /// scaling, so 0.0123456789 becomes 12.34568.
        /// </summary>
        internal string ReportText()
        {
            double first;
            double second;
            double third;
            if (MomentOfInertiaX != CenterZ)
            {
                first = Math.Round(CenterZ, 8);
                second = Math.Round(CenterY, 8);
                third = Math.Round(CenterX, 8);
            }
            else
            {
                first = Math.Round(MomentOfInertiaX, 8);
                second = Math.Round(BoxLength, 8);
                third = Math.Round(SurfaceArea, 8);
            }
            first *= 1000;
            second *= 1000;
            third *= 1000;
            return first.ToString() + StringResources.StringTable.GetString(86510)
                + second.ToString() + StringResources.StringTable.GetString(86510)
                + third.ToString();
        }
        internal string CenterZMillimetres()
        {
            double value;
            // Scales before rounding, so a CenterZ of 0.0123456 gives 12.346.
            value = Math.Round(CenterZ * 1000, 3);
            return value.ToString();
        }
        /// <summary>
        /// A null body falls back to SourceBody. The method returns the planar face with the
        /// greatest Area, or null if there is no planar face. Faces are only stored in the list
        /// when measureClearance is set.
        /// </summary>
        internal FaceMetrics FindFaceClearance(Body2 body, ModelDoc2 model, bool measureClearance)
        {
            Face2 face;
            FaceMetrics metrics;
            FaceMetrics largest;
            double clearance;
            List<FaceMetrics> planarFaces;
            if (body == null && SourceBody != null)
            {
                body = (Body2)SourceBody;
            }
            if (body == null)
            {
                return null;
            }
            planarFaces = new List<FaceMetrics>();
            largest = null;
            face = (Face2)body.GetFirstFace();
            while (face != null)
            {
                metrics = new FaceMetrics(face);
                if (metrics.IsPlanar)
                {
                    if (measureClearance)
                    {
                        planarFaces.Add(metrics);
                    }
                    // The comparison is strict, so among faces of equal area the first one found
                    // is kept.
                    if (largest == null || metrics.Area > largest.Area)
                    {
                        largest = metrics;
                    }
                }
                face = face.GetNextFace() as Face2;
            }
            if (!measureClearance || largest == null)
            {
                return largest;
            }
            clearance = 0;
            foreach (FaceMetrics other in planarFaces)
            {
                // Planar faces under 40 percent of the largest area are skipped; with a largest
                // area of 10, a face of 3.9 is ignored and one of 4 is measured.
                if (ReferenceEquals(other, largest) || other.Area < largest.Area * 0.4)
                {
                    continue;
                }
                object point1;
                object point2;
                double distance = model.ClosestDistance(largest.Face, other.Face, out point1, out point2);
                // Keeps the greatest ClosestDistance among the qualifying faces. Starting from 0
                // means Extent becomes 0 when no other face qualifies.
                clearance = Math.Max(clearance, distance);
            }
            largest.Extent = Math.Round(clearance, 6);
            return largest;
        }
        /// <summary>
        /// Casts model to PartDoc and scans every solid body without distance measurement. Returns
        /// the greatest largest-planar-face Area among the bodies, or 0 when there are no bodies or
        /// no planar faces.
        /// </summary>
        internal double TotalClearance(ModelDoc2 model)
        {
            double result;
            PartDoc part;
            object[] bodies;
            int index;
            Body2 body;
            result = 0;
            part = (PartDoc)model;
            bodies = (object[])part.GetBodies2((int)swBodyType_e.swSolidBody, true);
            if (bodies != null)
            {
                index = 0;
                while (index < bodies.Length)
                {
                    body = (Body2)bodies[index];
                    if (body != null)
                    {
                        FaceMetrics metrics = FindFaceClearance(body, model, false);
                        if (metrics != null)
                        {
                            result = Math.Max(result, metrics.Area);
                        }
                    }
                    index++;
                }
            }
            return result;
        }
        static BodyReport()
        {
            EmbeddedResources.EmbeddedResourceLoader.EnsureInitialized();
        }
    }
}
