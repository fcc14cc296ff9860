/*
 * Captures measurements of one SolidWorks body so the body can later be matched and described. The
 * constructor resolves the body, falling back to a part's only body. It copies bounding box values
 * into the numeric fields. It then builds a Fingerprint string from those values, the topology
 * counts and three rounded mass property entries. FindByFingerprint and FindByName search lists of
 * these objects by that string or by name. The formatting methods turn stored values into text
 * scaled by 1000, while FindClosestFace and ComputeMaxFaceExtent walk planar faces to find the
 * largest one and, optionally, its greatest distance to other large planar faces.
 */
using System.Collections.Generic;
using FaceGeometryAnalysis;
using Geometry;
using SolidWorks.Interop.sldworks;

namespace BodyMetrics
{
    internal class BodyInfo
    {
        /// <summary>
        /// Holds the Body2 the constructor resolved; FindClosestFace falls back to it when called
        /// with a null body.
        /// </summary>
        internal object Body;
        /// <summary>
        /// These keep their initial values when the constructor finds no body and returns early.
        /// </summary>
        internal object BodyName = "";
        internal object Fingerprint = "";
        internal int Flags = 1;
        internal double Volume;

        internal double SurfaceArea;

        internal double LengthZ;

        internal double CenterX;

        internal double CenterY;

        internal double CenterZ;

        /// <summary>
        /// Same mass property entry as the last fingerprint value, but rounded to 3 digits instead
        /// of 6.
        /// </summary>
        internal double Moment;

        /// <summary>
        /// Linear search returning the first candidate whose Fingerprint string equals that of
        /// info, which must be a BodyInfo; a null list or no match gives null.
        /// </summary>
        internal static BodyInfo FindByFingerprint(object info, List<BodyInfo> candidates)
        {
            if (candidates == null)
            {
                return null;
            }
            foreach (BodyInfo candidate in candidates)
            {
                if ((string)candidate.Fingerprint == (string)((BodyInfo)info).Fingerprint)
                {
                    return candidate;
                }
            }
            return null;
        }

        /// <summary>
        /// Same first-match search keyed on BodyName; name is compared as a string.
        /// </summary>
        internal static BodyInfo FindByName(object name, List<BodyInfo> candidates)
        {
            if (candidates == null)
            {
                return null;
            }
            foreach (BodyInfo candidate in candidates)
            {
                if ((string)candidate.BodyName == (string)name)
                {
                    return candidate;
                }
            }
            return null;
        }

        internal BodyInfo(Body2 body, ModelDoc2 model)
        {
            // With no body given, the part's body is used only when GetBodies2 returns exactly
            // one; zero or several bodies leave body null and the constructor stops with all
            // fields at their defaults.
            if (body == null && model != null)
            {
                PartDoc part = (PartDoc)model;
                object[] bodies = (object[])part.GetBodies2(0, true);
                if (bodies != null && bodies.Length == 1)
                {
                    body = (Body2)bodies[0];
                }
            }
            if (body == null)
            {
                return;
            }
            Body = body;
            BodyName = body.Name;
            object bodyBox = body.GetBodyBox();
            BoundingBox box = new BoundingBox(bodyBox, 1d, 8);
            // The box values are copied only when LengthX is positive; otherwise all six fields
            // stay 0 and the fingerprint starts with zeros. Note the mapping: CenterX, CenterY and
            // CenterZ take MaxSpan, Residual and MinSpan, while Volume and SurfaceArea take
            // LengthX and LengthY.
            if (box.LengthX > 0d)
            {
                CenterX = box.MaxSpan;
                CenterY = box.Residual;
                CenterZ = box.MinSpan;
                Volume = box.LengthX;
                SurfaceArea = box.LengthY;
                LengthZ = box.LengthZ;
            }
            // Every fingerprint value is followed by string resource 4176, so the result
            // alternates value and separator and ends with a separator.
            string[] parts = new string[6];
            parts[0] = CenterX.ToString();
            parts[1] = (string)LookupString(4176);
            parts[2] = CenterY.ToString();
            parts[3] = (string)LookupString(4176);
            parts[4] = CenterZ.ToString();
            parts[5] = (string)LookupString(4176);
            Fingerprint = JoinParts(parts);
            Fingerprint = ConcatStrings(Fingerprint, CountEdges(body).ToString(), LookupString(4176));
            Fingerprint = ConcatStrings(Fingerprint, CountFaces(body).ToString(), LookupString(4176));
            Fingerprint = ConcatStrings(Fingerprint, CountVertices(body).ToString(), LookupString(4176));
            // The density read from the model preference feeds GetMassProperties; entries 3 to 5
            // are rounded to 6 digits, so differences smaller than that rounding leave the
            // fingerprint unchanged.
            double density = model.GetUserPreferenceDoubleValue(7);
            double[] massProperties = (double[])body.GetMassProperties(density);
            Fingerprint = ConcatStrings(Fingerprint, RoundTo(massProperties[3], 6).ToString(), LookupString(4176));
            Fingerprint = ConcatStrings(Fingerprint, RoundTo(massProperties[4], 6).ToString(), LookupString(4176));
            Fingerprint = ConcatStrings(Fingerprint, RoundTo(massProperties[5], 6).ToString(), LookupString(4176));
            Moment = RoundTo(massProperties[5], 3);
        }

        /// <summary>
        /// Uses CenterZ, CenterY and CenterX when LengthZ differs from CenterZ, otherwise LengthZ,
        /// Volume and SurfaceArea; each is rounded to 8 digits, multiplied by 1000 and joined with
        /// string resource 23634, so a CenterZ of 0.0125 prints as 12.5.
        /// </summary>
        internal string FormatDimensions()
        {
            double first;
            double second;
            double third;
            if (LengthZ != CenterZ)
            {
                first = RoundTo(CenterZ, 8);
                second = RoundTo(CenterY, 8);
                third = RoundTo(CenterX, 8);
            }
            else
            {
                first = RoundTo(LengthZ, 8);
                second = RoundTo(Volume, 8);
                third = RoundTo(SurfaceArea, 8);
            }
            first *= 1000d;
            second *= 1000d;
            third *= 1000d;
            string[] parts = new string[5];
            parts[0] = first.ToString();
            parts[1] = (string)LookupString(23634);
            parts[2] = second.ToString();
            parts[3] = (string)LookupString(23634);
            parts[4] = third.ToString();
            return (string)JoinParts(parts);
        }

        /// <summary>
        /// Scales before rounding, so 0.012345678 becomes 12.345678 and then 12.346.
        /// </summary>
        internal string FormatCenterZ()
        {
            return RoundTo(CenterZ * 1000d, 3).ToString();
        }

        /// <summary>
        /// Walks every face of the body (or the stored Body), keeping planar ones, and picks the
        /// one with the greatest area; when measureGaps is set it also measures distances from that
        /// face to other large planar faces.
        /// </summary>
        internal FaceInspector FindClosestFace(Body2 body, ModelDoc2 model, bool measureGaps)
        {
            if (body == null && Body != null)
            {
                body = (Body2)Body;
            }
            if (body == null)
            {
                return null;
            }
            List<FaceInspector> planarFaces = new List<FaceInspector>();
            FaceInspector largest = null;
            Face2 face = (Face2)body.GetFirstFace();
            while (face != null)
            {
                FaceInspector inspector = new FaceInspector(face);
                if (inspector.IsPlanar)
                {
                    if (measureGaps)
                    {
                        planarFaces.Add(inspector);
                    }
                    // Strict comparison keeps the first face seen when two planar faces share the
                    // largest area.
                    if (largest == null || inspector.Area > largest.Area)
                    {
                        largest = inspector;
                    }
                }
                face = face.GetNextFace() as Face2;
            }
            // Without gap measurement the largest planar face is returned as is, or null if there
            // is none, and its Tolerance is left untouched.
            if (!measureGaps)
            {
                return largest;
            }
            if (largest == null)
            {
                return null;
            }
            double maxDistance = 0d;
            foreach (FaceInspector other in planarFaces)
            {
                if (other == largest)
                {
                    continue;
                }
                // Only faces with at least 40% of the largest area are measured; with a largest
                // area of 100 a face of 30 is skipped and one of 45 is measured.
                if (other.Area < largest.Area * 0.4)
                {
                    continue;
                }
                object point1;
                object point2;
                double distance = model.ClosestDistance(largest.Face, other.Face, out point1, out point2);
                maxDistance = Maximum(maxDistance, distance);
            }
            // Tolerance gets the greatest closest distance found, rounded to 6 digits, or 0 when
            // no other face qualified.
            largest.Tolerance = RoundTo(maxDistance, 6);
            return largest;
        }

        /// <summary>
        /// Returns the largest planar face area over all bodies of the part, calling
        /// FindClosestFace without gap measurement; returns 0 when there are no bodies or no planar
        /// faces. model must be a part document.
        /// </summary>
        internal double ComputeMaxFaceExtent(ModelDoc2 model)
        {
            double maxArea = 0d;
            PartDoc part = (PartDoc)model;
            object[] bodies = (object[])part.GetBodies2(0, true);
            if (bodies == null)
            {
                return maxArea;
            }
            foreach (object item in bodies)
            {
                Body2 body = (Body2)item;
                if (body == null)
                {
                    continue;
                }
                FaceInspector largest = FindClosestFace(body, model, false);
                if (largest == null)
                {
                    continue;
                }
                maxArea = Maximum(maxArea, largest.Area);
            }
            return maxArea;
        }

        internal static object LookupString(int id)
        {
            return Resources.ResourceLookup.GetString(id);
        }

        /// <summary>
        /// Concatenates without adding separators; callers place separators in the array
        /// themselves.
        /// </summary>
        internal static object JoinParts(object parts)
        {
            return string.Concat((string[])parts);
        }

        internal static int CountEdges(object body)
        {
            return ((IBody2)body).GetEdgeCount();
        }

        internal static object ConcatStrings(object first, object second, object third)
        {
            return string.Concat((string)first, (string)second, (string)third);
        }

        internal static int CountFaces(object body)
        {
            return ((IBody2)body).GetFaceCount();
        }

        internal static int CountVertices(object body)
        {
            return ((IBody2)body).GetVertexCount();
        }

        /// <summary>
        /// Math.Round's default midpoint rule rounds halves to the even digit.
        /// </summary>
        internal static double RoundTo(double value, int digits)
        {
            return System.Math.Round(value, digits);
        }

        internal static double Maximum(double first, double second)
        {
            return System.Math.Max(first, second);
        }
    }
}
