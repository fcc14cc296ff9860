/*
 * Reads lengths and thicknesses from SolidWorks bodies and features, finds features by name, type
 * or cut-list names, and hides certain notes in a drawing view. The length methods take model
 * values in meters and multiply by 1000 only when ExportConfig.ExportSettings.UseMillimeters is
 * set. They then round to the count returned by GetInstanceCount. Feature lookups go through
 * FindFeatures, GetFeatureByName and GetCutListFeatures. Selection-based steps such as
 * unsuppressing or hiding dimensions select first, act on the current selection, then clear it.
 */
#pragma warning disable
using System;
using System.Collections.Generic;

using SolidWorks.Interop.sldworks;

namespace SolidWorksAutomation2
{
    internal partial class DrawingFeatureHelper
    {
        /// <summary>
        /// Only the body's first feature is examined, and an empty string is returned when there is
        /// none or its type name matches neither resolved token. For the first token, lengths of
        /// all non-construction segments of the sweep path sketch are summed; for example, segments
        /// of 0.1 and 0.25 m plus a 0.05 m construction line give 0.35, or 350 in millimeter mode.
        /// The result is formatted with ToString under the current culture.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal string MeasureSweepLength(SolidWorks.Interop.sldworks.ModelDoc2 newDoc, SolidWorks.Interop.sldworks.Body2 sheetBody)
        {
            object[] bodyFeatures = (object[])GetBodyFeatures(sheetBody);
            if (bodyFeatures == null || bodyFeatures.Length == 0 || bodyFeatures[0] == null) return "";
            GetBodyName(sheetBody);
            SolidWorks.Interop.sldworks.Feature feature = (SolidWorks.Interop.sldworks.Feature)bodyFeatures[0];
            GetFeatureName(feature);
            string travelStr = feature.GetTypeName2();
            double travelLen = 0d;
            if (AreStringsEqual(NormalizeText(travelStr), ResolveStringToken(7900)))
            {
                SolidWorks.Interop.sldworks.SweepFeatureData featureData = (SolidWorks.Interop.sldworks.SweepFeatureData)feature.GetDefinition();
                // Selection access must be opened before the path can be read from the definition,
                // and it is released again before returning.
                featureData.AccessSelections(newDoc, null);
                SolidWorks.Interop.sldworks.Feature pathFeature = (SolidWorks.Interop.sldworks.Feature)GetSweepPath(featureData);
                SolidWorks.Interop.sldworks.Sketch sketchPath = (SolidWorks.Interop.sldworks.Sketch)pathFeature.GetSpecificFeature2();
                // When the path is not a sketch, no length is added and the method returns zero
                // formatted as a string.
                if (sketchPath != null)
                {
                    object[] segs = (object[])sketchPath.GetSketchSegments();
                    foreach (object temp in segs)
                    {
                        SolidWorks.Interop.sldworks.SketchSegment segment = (SolidWorks.Interop.sldworks.SketchSegment)temp;
                        if (!segment.ConstructionGeometry)
                        {
                            travelLen += segment.GetLength();
                        }
                    }
                    if (ExportConfig.ExportSettings.UseMillimeters)
                    {
                        travelLen *= 1000;
                    }
                    // The same count serves as the decimal places in ComputeEdgeLengths, so every
                    // length from this helper is rounded alike.
                    travelLen = RoundTo(travelLen, GetInstanceCount());
                }
                featureData.ReleaseSelectionAccess();
                return travelLen.ToString();
            }
            // The second token marks a structural member, whose length comes from the single path
            // segment that GetPathSegment picks for this body rather than from a sum.
            if (!AreStringsEqual(NormalizeText(travelStr), ResolveStringToken(7926))) return "";
            SolidWorks.Interop.sldworks.StructuralMemberFeatureData memberData = (SolidWorks.Interop.sldworks.StructuralMemberFeatureData)feature.GetDefinition();
            SolidWorks.Interop.sldworks.SketchSegment pathSegment = (SolidWorks.Interop.sldworks.SketchSegment)GetPathSegment(memberData, sheetBody);
            double memberLen = pathSegment.GetLength();
            if (ExportConfig.ExportSettings.UseMillimeters)
            {
                memberLen *= 1000;
            }
            memberLen = RoundTo(memberLen, GetInstanceCount());
            return memberLen.ToString();
        }

        /// <summary>
        /// Takes the last match from FindFeatures and returns null when there is none. With
        /// openVersion, the feature is selected and unsuppressed if suppressed. If
        /// CheckLicenseState passes, the feature also goes through ProcessFeature. The feature is
        /// returned either way.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal SolidWorks.Interop.sldworks.Feature GetLastFeatureByName(SolidWorks.Interop.sldworks.ModelDoc2 newDocument, string nameStr, bool openVersion)
        {
            List<SolidWorks.Interop.sldworks.Feature> baseFeatures = FindFeatures(newDocument, nameStr, false);
            SolidWorks.Interop.sldworks.Feature feature = null;
            if (baseFeatures.Count > 0)
            {
                feature = baseFeatures[baseFeatures.Count - 1];
            }
            if (feature == null)
            {
                return feature;
            }
            if (openVersion)
            {
                SelectFeature(feature, false, -1);
                if (IsFeatureSuppressed(feature))
                {
                    UnsuppressEdit(newDocument);
                }
                // The selection is cleared after each step so that the later ProcessFeature call
                // starts with no stale selection.
                ClearSelections(newDocument, true);
            }
            if (CheckLicenseState())
            {
                ProcessFeature(feature, newDocument);
                ClearSelections(newDocument, true);
            }
            return feature;

        }

        /// <summary>
        /// Returns the thickness in millimeters rounded to 4 places only when useModelAlso is true;
        /// otherwise it returns the raw model value, for example 0.0015 rather than 1.5.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal double GetSheetMetalThicknessMm(SolidWorks.Interop.sldworks.Feature sheetMetalFeature, SolidWorks.Interop.sldworks.ModelDoc2 newDocument, bool useModelAlso)
        {
            double thick = 0;
            List<SolidWorks.Interop.sldworks.Feature> fetBases; string fetName = "";
            SolidWorks.Interop.sldworks.Feature fetBase;
            SolidWorks.Interop.sldworks.SheetMetalFeatureData sheetMetalData;
            // A null feature, or one whose type differs from the resolved token, is replaced by
            // the last feature FindFeatures returns. If that search is empty, a non-null feature
            // passed in is kept, and only a null one yields zero.
            if (sheetMetalFeature == null || AreStringsDifferent(sheetMetalFeature.GetTypeName2(), ResolveStringToken(8042)))
            {
                fetBases = FindFeatures(newDocument, "", false);
                if (fetBases.Count > 0)
                {
                    sheetMetalFeature = fetBases[fetBases.Count - 1];
                }
                else if (sheetMetalFeature == null)
                {
                    return 0d;
                }
            }
            if (sheetMetalFeature != null)
            {
                fetName = sheetMetalFeature.Name;
            }
            // The feature is fetched again by name and its definition cast to sheet metal data;
            // any other definition leaves the thickness at zero.
            fetBase = GetFeatureByName(newDocument, fetName);
            if (fetBase != null)
            {
                sheetMetalData = fetBase.GetDefinition() as SolidWorks.Interop.sldworks.SheetMetalFeatureData; if (sheetMetalData != null) thick = sheetMetalData.Thickness;
            }
            if (useModelAlso)
            {
                thick *= 1000;
                thick = RoundTo(thick, 4);
            }
            return thick;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal List<string> ListFeatureNamesByType(SolidWorks.Interop.sldworks.ModelDoc2 newDocument, bool removeName)
        {
            List<string> retFeats = new List<string>();
            // Walks features from the end of the tree, so results come in reverse order, and stops
            // at the first null or after 500 positions. Type names are compared exactly with ==,
            // not through the NormalizeText comparison used elsewhere.
            for (int i = 0; i < 500; i++)
            {
                SolidWorks.Interop.sldworks.Feature feature = (SolidWorks.Interop.sldworks.Feature)newDocument.FeatureByPositionReverse(i);
                if (feature == null) break;
                string featName = feature.Name;
                string str = feature.GetTypeName2();
                if (str == ResourceProvider.StringTable.GetString(8154))
                {
                    // With removeName set, each name passes through CleanName before it is stored,
                    // so two features may yield the same entry.
                    if (removeName) featName = Formatting2.NumberFormatter.CleanName(featName);
                    retFeats.Add(featName);
                }
            }
            return retFeats;
        }

        /// <summary>
        /// Returns the first cut-list feature, in GetCutListFeatures order, whose collected names
        /// include famName. The match is an exact, case-sensitive List.Contains; null is returned
        /// when nothing matches.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal SolidWorks.Interop.sldworks.Feature FindFeatureByName(SolidWorks.Interop.sldworks.ModelDoc2 newDoc, string famName)
        {
            List<SolidWorks.Interop.sldworks.Feature> features = GetCutListFeatures(newDoc);

            // One collector instance is reused for every feature in the loop.
            FeatureNaming.FeatureNameCollector UD = new FeatureNaming.FeatureNameCollector();
            foreach (SolidWorks.Interop.sldworks.Feature feature in features)
            {
                string featureName = feature.Name;
                List<string> cfgs = UD.CollectNames(newDoc, featureName);
                if (!cfgs.Contains(famName)) continue;
                return feature;
            }
            return null;
        }

        /// <summary>
        /// The document must be a drawing, because it is cast to DrawingDoc, and the view is
        /// activated by name before its notes are walked.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal void UpdateDrawingNotes(SolidWorks.Interop.sldworks.ModelDoc2 newDocument, SolidWorks.Interop.sldworks.View optionView)
        {
            SolidWorks.Interop.sldworks.DrawingDoc newDrawing = (SolidWorks.Interop.sldworks.DrawingDoc)newDocument;
            ActivateDrawingView(newDrawing, optionView.Name);
            SolidWorks.Interop.sldworks.Note note = (SolidWorks.Interop.sldworks.Note)optionView.GetFirstNote();
            string name = "";
            while (note != null)
            {
                GetNoteText(note);
                name = (string)GetNoteLinkedText(note);

                // A note qualifies when its linked text contains any of the three resolved tokens.
                // It is then hidden and selected by its own name joined to the view name, so the
                // model dimensions tied to it can be hidden as well.
                if (name.IndexOf((string)ResolveStringToken(8404)) != -1 || name.IndexOf((string)ResolveStringToken(8440)) != -1 || name.IndexOf((string)ResolveStringToken(8468)) != -1)
                {
                    SetNoteVisible(note, false);
                    bool selected = SelectById(newDocument.Extension, (string)GetNoteName(note) + ResolveStringToken(8498) + optionView.Name, ResolveStringToken(8504), 0d, 0d, 0d, false, 0, null, 0);
                    // Dimensions are hidden only when the selection succeeded, since
                    // HideModelDimensions acts on whatever is currently selected.
                    if (selected)
                    {
                        HideModelDimensions(newDocument);
                        ClearSelections(newDocument, true);
                    }
                }
                note = (SolidWorks.Interop.sldworks.Note)note.GetNext();
            }
        }

        /// <summary>
        /// Expects two corner points as x1,y1,z1,x2,y2,z2. Slots 3 to 5 hold the X, Y and Z
        /// extents; slots 0 to 2 hold the same values sorted largest first. For example, corners
        /// (0,0,0) and (0.2,0.05,0.1) in millimeter mode give 200,100,50,200,50,100.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal double[] ComputeEdgeLengths(double[] sheetPoints)
        {
            double[] retPoints = new double[6];
            double travelX = Math.Abs(sheetPoints[0] - sheetPoints[3]);
            double travelY = Math.Abs(sheetPoints[1] - sheetPoints[4]);
            double travelZ = Math.Abs(sheetPoints[2] - sheetPoints[5]);
            if (ExportConfig.ExportSettings.UseMillimeters)
            {
                travelX *= 1000;
                travelY *= 1000;
                travelZ *= 1000;
            }
            int decimals = GetInstanceCount();
            travelX = RoundTo(travelX, decimals);
            travelY = RoundTo(travelY, decimals);
            travelZ = RoundTo(travelZ, decimals);
            retPoints[3] = travelX;
            retPoints[4] = travelY;
            retPoints[5] = travelZ;
            double max = MaxOf(travelX, MaxOf(travelY, travelZ));
            double min = MinOf(travelX, MinOf(travelY, travelZ));
            // The middle value is the total minus the largest and smallest, which still holds when
            // two or all three extents are equal.
            double mid = travelX + travelY + travelZ - max - min;
            retPoints[0] = max;
            retPoints[1] = mid;
            retPoints[2] = min;
            return retPoints;
        }
    }
}
