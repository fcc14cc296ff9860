/*
 * Builds a SolidWorks part from a SectionGeometry, either in a new part document or on a planar
 * face the user has selected in an open part. BuildCoilModel composes a title from form controls
 * and the geometry, makes sure an axis exists, then sketches and extrudes a base. It then sketches
 * a two-sided profile from ProfilePointCalculator and turns it into a body, by extrusion or by a
 * sweep along a helix. Finally it patterns that body around the axis. Feature names share one
 * suffix so that later steps can select earlier features by name, and AddRadiusDimension places
 * named radius dimensions in the open sketch.
 */
using System;
using System.Windows.Forms;
using SolidWorks.Interop.sldworks;
using SolidWorks.Interop.swconst;
using SketchGeometry;
using ProfileMath;
using Hosting;
using Measurements;

namespace App.Resources {
	internal partial class CanvasForm : Form {
		/// <summary>
		/// Returns false when no SolidWorks instance is found, when a new part cannot be created,
		/// or when any step of the sketch and feature sequence throws. Failures in the circular
		/// pattern and property steps after that block do not make it return false.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private bool BuildCoilModel(SectionGeometry c) {
			string title;
			string nameSuffix;
			IModelDoc2 model = null;
			Face2 face = null;
			double[] planeParams = null;
			FeatureManager featureManager;
			Feature pattern = null;
			CustomPropertyManager properties;

			if (GetSolidWorksApp() == null) {
				return false;
			}

			// The title is applied only when a new part is created. Offset is scaled by 1000 for
			// display, so an offset of 0.002 appears as 2.
			title = (string)ConcatFour(DecodeText(116256), GetControlText(SpeedSource), DecodeText(56294), c.Length.ToString());
			if (!c.Mirrored) {
				title = (string)ConcatThree(title, DecodeText(116266), DecodeText(116274));
			}
			if (c.Angle > 0d) {
				title = (string)CombineThree(title, c.IsOpen ? DecodeText(38964) : DecodeText(38938), GetControlText(DateText));
			}
			if (c.Offset > 0d) {
				title = (string)CombineThree(title, DecodeText(116282), (c.Offset * 1000d).ToString());
			}
			// This is the default suffix. When the model is built onto a selected face, it is
			// replaced by a random number so the new feature names differ from ones already in
			// that part.
			nameSuffix = DecodeText(48972);

			// The open part is reused only when exactly one face is selected and its surface is
			// planar. A non-planar face is dropped, and the code falls back to a new part.
			if (GetActiveDoc(GetSolidWorksApp()) != null) {
				model = (IModelDoc2)GetActiveDoc(HostExtensions.FrontPlane);
				if (GetDocType(model) == (int)swDocumentTypes_e.swDocPART) {
					SelectionMgr selectionManager = (SelectionMgr)GetSelectionManager(model);
					int selectedCount = GetSelectedObjectCount(selectionManager, -1);
					if (selectedCount == 1 && GetSelectedObjectType(selectionManager, 1, -1) == (int)swSelectType_e.swSelFACES) {
						face = (Face2)GetSelectedObject(selectionManager, 1, -1);
						ISurface surface = GetFaceSurface(face) as ISurface;
						if (IsPlanarSurface(surface)) {
							planeParams = (double[])GetPlaneParams(surface);
							Random random = new Random();
							int randomNumber = NextRandom(random, 15, 50);
							nameSuffix = randomNumber.ToString();
						} else {
							face = null;
						}
					}
				}
			}

			// If the user declines to build on the selected face, the plane data is also cleared,
			// so the sketch depth further down gets no face offset.
			if (face != null && ShowQuestion(DecodeText(116290), DecodeText(116324), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No) {
				face = null;
				planeParams = null;
			}

			if (face == null) {
				// Every path without a face reaches this point, so model is set from here on
				// unless part creation fails.
				model = (IModelDoc2)CreateNewPart("");
				if (model == null) {
					return false;
				}
				ApplyDocumentName(model, title);
			}

			try {
				RecordReader reader = new RecordReader();
				SketchPlaneNames planeNames = ReadPlaneNames(reader, model);
				string axisName = DecodeText(55310);
				// The axis is looked up again after InsertAxis runs. If the lookup still finds
				// nothing, axisName keeps its default value, and that value is used for the
				// pattern selection at the end.
				Feature axis = (Feature)FindAxisFeature(reader, model);
				if (axis == null) {
					SelectById(GetExtension(model), planeNames.FirstAxisPlane, DecodeText(37308), 0d, 0d, 0d, false, 0, null, 0);
					SelectById(GetExtension(model), planeNames.SecondAxisPlane, DecodeText(37308), 0d, 0d, 0d, true, 0, null, 0);
					InsertAxis(model, true);
				}
				axis = (Feature)FindAxisFeature(reader, model);
				if (axis != null) {
					SetFeatureName(axis, DecodeText(55310));
					axisName = (string)GetFeatureName(axis);
				}

				// On a new part the first sketch goes on a reference plane. On an existing part
				// the face is still selected, so only the view changes before the sketch is opened
				// on it.
				if (face == null) {
					SelectById(GetExtension(model), planeNames.SketchPlane, DecodeText(37308), 0d, 0d, 0d, false, 0, null, 0);
				} else {
					ShowNamedView(model, DecodeText(74848), 0);
				}
				InsertSketch(GetSketchManager(model), true);
				// The first sketch is a centerline plus circles: a single outer circle when
				// Mirrored is set, otherwise an inner circle and a mean-diameter circle. It is
				// extruded by Clearance.
				CreateCenterLine(model, -GetHalfWidth(c), GetInnerRadius(c), 0d, GetHalfWidth(c), GetOuterRadius(c), 0d);
				double centerX = 0d;
				if (c.Mirrored) {
					CreateCircle(model, 0d, 0d, 0d, GetOuterRadius(c));
				} else {
					CreateCircle(model, 0d, 0d, 0d, GetInnerRadius(c));
					CreateCircle(model, 0d, 0d, 0d, GetMeanDiameter(c) / 2d);
					// centerX lies just inside half the mean diameter (for example, a diameter of
					// 0.04 gives 0.0196), and it stays 0 when Mirrored is set. The face selections
					// below use it as their x coordinate.
					centerX = GetMeanDiameter(c) * 0.49;
				}
				InsertSketch(GetSketchManager(model), true);
				ExtrudeBoss(GetFeatureManager(model), true, false, false, 0, 0, c.Clearance, 0.01, false, false, false, false, 0.01745329251994, 0.01745329251994, false, false, false, false, true, true, true);
				NameLastFeature(model, 0, 0d, 0d, 0d, 0d, 0d, 0d, true, false, ConcatTwo(DecodeText(116344), nameSuffix));
				ShowNamedView(model, DecodeText(37970), 1);

				// The selection point sits at depth Clearance on a new part. When building on a
				// face, the plane parameter at index 5 is added to that depth.
				double sketchDepth = c.Clearance;
				if (face != null) {
					sketchDepth += planeParams[5];
				}
				SelectById(GetExtension(model), "", DecodeText(116360), centerX, 0d, sketchDepth, false, 0, null, 0);
				ShowNamedView(model, DecodeText(37970), 1);
				InsertSketch(GetSketchManager(model), true);

				ProfilePointCalculator calculator = new ProfilePointCalculator();
				double[,] points = (double[,])CalculateProfilePoints(calculator, c);
				// Row 100 of the point table holds the index of the last profile point, so the
				// points themselves are in rows 0 to lastIndex.
				short lastIndex = ToShort(GetArrayValue(points, 100, 0));
				CreateCenterLine(model, -GetArrayValue(points, lastIndex, 0), GetArrayValue(points, 0, 1), 0d, GetArrayValue(points, lastIndex, 0), GetArrayValue(points, lastIndex, 1), 0d);
				// The points are added once on the positive-x side and again mirrored to negative
				// x, each numbered lastIndex - index, so the numbering runs in reverse. Two arcs
				// about the origin then join the first points and the last points of both sides to
				// close the outline.
				for (int index = 0; index <= lastIndex; index++) {
					AddProfilePoint(model, lastIndex - index, GetArrayValue(points, index, 0), GetArrayValue(points, index, 1), 0d);
				}
				CreateArc(model, 0d, 0d, 0d, GetArrayValue(points, 0, 0), GetArrayValue(points, 0, 1), 0d, -GetArrayValue(points, 0, 0), GetArrayValue(points, 0, 1), 0d, 1);
				for (int index = 0; index <= lastIndex; index++) {
					AddProfilePoint(model, lastIndex - index, -GetArrayValue(points, index, 0), GetArrayValue(points, index, 1), 0d);
				}
				CreateArc(model, 0d, 0d, 0d, GetArrayValue(points, lastIndex, 0), GetArrayValue(points, lastIndex, 1), 0d, -GetArrayValue(points, lastIndex, 0), GetArrayValue(points, lastIndex, 1), 0d, 1);

				// For the mirrored shape, the first point on each side is selected, and a
				// constraint of Ratio * Width is applied only when both selections register. Any
				// exception here only shows a warning, and the build continues.
				if (c.Mirrored) {
					ClearSelection(model, true);
					CreateCenterLine(model, -GetArrayValue(points, 0, 0), GetArrayValue(points, 0, 1), 0d, GetArrayValue(points, 2, 0), GetArrayValue(points, 2, 1), 0d);
					try {
						SelectById(GetExtension(model), "", swSelectType_e.swSelSKETCHPOINTS.ToString(), GetArrayValue(points, 0, 0), GetArrayValue(points, 0, 1), 0d, false, 0, null, 0);
						SelectById(GetExtension(model), "", swSelectType_e.swSelSKETCHPOINTS.ToString(), -GetArrayValue(points, 0, 0), GetArrayValue(points, 0, 1), 0d, true, 0, null, 0);
						SelectionMgr pointSelection = (SelectionMgr)GetSelectionManager(model);
						int pointCount = GetSelectedObjectCount(pointSelection, -1);
						if (pointCount == 2) {
							ConstrainSelectedPoints(GetSketchManager(model), c.Ratio * c.Width, 1);
						}
					} catch (Exception) {
						ShowWarning(DecodeText(116372));
					}
				}

				// Preference toggle 10 is turned off while the dimension circles are added and is
				// turned back on afterwards.
				SetPreferenceToggle(HostExtensions.FrontPlane, 10, false);
				// Each radius gets its own circle and a named dimension. The angles 0.3 to 0.6
				// place the four dimension labels at separate positions.
				AddRadiusDimension(model, GetCoreRadius(c), 0.3, DecodeText(116408));
				AddRadiusDimension(model, GetOuterRadius(c), 0.4, DecodeText(116416));
				AddRadiusDimension(model, GetInnerRadius(c), 0.5, DecodeText(116424));
				AddRadiusDimension(model, GetHelixRadius(c), 0.6, DecodeText(116432));
				if (c.Mirrored) {
					SketchSegment line = (SketchSegment)CreateLine(GetSketchManager(model), 0d, 0d, 0d, 0d, GetOuterRadius(c), 0d);
					SelectSegment(line, true);
				}
				SetPreferenceToggle(HostExtensions.FrontPlane, 10, true);
				ToggleSketch(model, true);
				NameLastFeature(model, 0, 0d, 0d, 0d, 0d, 0d, 0d, true, false, ConcatTwo(DecodeText(83974), nameSuffix));

				// With Angle at zero or below, the profile is extruded: a cut when Mirrored is
				// set, a boss otherwise. With a positive Angle, it is swept along a helix instead.
				Feature body = null;
				if (c.Angle <= 0d) {
					if (c.Mirrored) {
						body = (Feature)ExtrudeCut(GetFeatureManager(model), true, false, false, 0, 0, c.Clearance, 0.01, false, false, false, false, 0d, 0d, false, false, false, false, false, true, true, true, true, false, 0, 0d, false);
						SetFeatureName(body, ConcatTwo(DecodeText(84148), nameSuffix));
						ClearSelection(model, true);
						SelectById(GetExtension(model), GetFeatureName(body), DecodeText(55284), 0d, 0d, 0d, false, 4, null, 0);
					} else {
						body = (Feature)ExtrudeBoss(GetFeatureManager(model), true, false, true, 0, 0, c.Clearance, 0.01, false, false, false, false, 0.01745329251994, 0.01745329251994, false, false, false, false, true, true, true);
						SetFeatureName(body, ConcatTwo(DecodeText(84148), nameSuffix));
						Rebuild(model);
						SelectFeature(body, false, 4);
					}
				} else {
					SelectById(GetExtension(model), "", DecodeText(116360), centerX, 0d, sketchDepth, false, 0, null, 0);
					ToggleSketch(model, true);
					CreateSketchLine(model, 0d, 0d, 0d, GetHelixRadius(c), 0d, 0d);
					ToggleSketch(model, true);
					// The helix receives the pitch followed by Clearance divided by the pitch. For
					// example, a clearance of 0.01 and a pitch of 0.0025 give 4.
					InsertHelix(model, true, c.IsOpen, false, true, 0, 0d, GetPitch(c), c.Clearance / GetPitch(c), 0d, 1.5707963267948966);
					NameLastFeature(model, 0, 0d, 0d, 0d, 0d, 0d, 0d, true, false, ConcatTwo(DecodeText(116440), nameSuffix));
					Rebuild(model);
					// The sweep selection depends on the suffixed names assigned earlier: the
					// profile sketch is selected with mark 1 and the helix with mark 4.
					SelectById(GetExtension(model), ConcatTwo(DecodeText(83974), nameSuffix), DecodeText(15222), 0d, 0d, 0d, false, 1, null, 0);
					SelectById(GetExtension(model), ConcatTwo(DecodeText(116440), nameSuffix), DecodeText(37472), 0d, 0d, 0d, true, 4, null, 0);
					if (c.Mirrored) {
						body = (Feature)InsertSweep(GetFeatureManager(model), false, true, 0, false, false, 0, 0, false, 0d, 0d, 0, 0, true, true, 0d, true, true, true, false);
					} else {
						body = (Feature)InsertSweepVariant(GetFeatureManager(model), false, false, 0, false, false, 0, 0, false, 0d, 0d, 0, 0, true, true, true, 0d, true);
					}
					ClearSelection(model, true);
					SelectById(GetExtension(model), GetFeatureName(body), DecodeText(55284), 0d, 0d, 0d, false, 4, null, 0);
				}
				// The axis is added to the existing body selection, so the circular pattern below
				// has both a seed feature and an axis selected.
				SelectById(GetExtension(model), axisName, DecodeText(55324), 0d, 0d, 0d, true, 1, null, 0);
				RefreshModel(model);
			} catch (Exception ex) {
				ShowMessage(ConcatTwo(DecodeText(116466), GetExceptionMessage(ex)), DecodeText(48638));
				return false;
			}

			// The pattern count is Length truncated to an int, spread over 6.2831853071796 radians
			// (a full turn). The major version decides which pattern call is tried first, and
			// every exception is swallowed so the next attempt can run.
			featureManager = (FeatureManager)GetFeatureManager(model);
			pattern = null;
			if (GetMajorVersion() > 20) {
				try {
					pattern = (Feature)CircularPatternLatest(featureManager, (int)c.Length, 6.2831853071796, false, DecodeText(116524), false, true, false);
				} catch {
				}
			} else {
				// The legacy call takes the spacing between copies rather than the total angle.
				// For example, a Length of 12 gives about 0.5236 radians per copy.
				double patternSpacing = 6.2831853071796 / c.Length;
				if (GetMajorVersion() != 20) {
					try {
						pattern = (Feature)CircularPatternLegacy(featureManager, (int)c.Length, patternSpacing, false, DecodeText(116524), false);
					} catch {
					}
				} else {
					try {
						pattern = (Feature)CircularPatternStandard(featureManager, (int)c.Length, 6.2831853071796, false, DecodeText(116524), true, true);
					} catch {
					}
				}
			}
			// The fallback chain tries the latest, standard and legacy calls in that order, each
			// with its final flag set to true. If every call fails, the model is kept without a
			// pattern and nothing is renamed.
			if (pattern == null) {
				try {
					pattern = (Feature)CircularPatternLatest(featureManager, (int)c.Length, 6.2831853071796, false, DecodeText(116524), true, true, false);
				} catch {
				}
			}
			if (pattern == null) {
				try {
					pattern = (Feature)CircularPatternStandard(featureManager, (int)c.Length, 6.2831853071796, false, DecodeText(116524), true, true);
				} catch {
				}
			}
			if (pattern == null) {
				try {
					pattern = (Feature)CircularPatternLegacy(featureManager, (int)c.Length, 6.2831853071796 / c.Length, false, DecodeText(116524), true);
				} catch {
				}
			}
			if (pattern != null && ShouldNamePattern()) {
				SetFeatureName(pattern, DecodeText(84764));
			}

			ShowNamedView(model, DecodeText(37248), 7);
			ZoomToFit(model);
			if (model == null) {
				return true;
			}

			// The configuration description and custom properties are written only to a newly
			// created part, not to a part the user was already editing.
			if (face == null) {
				SetConfigurationDescription(GetActiveConfiguration(GetConfigurationManager(model)), ConcatFour(DecodeText(23560), GetControlText(SpeedSource), DecodeText(56294), c.Length.ToString()));
				properties = (CustomPropertyManager)GetCustomPropertyManager(GetExtension(model), GetConfigurationName(GetActiveConfiguration(GetConfigurationManager(model))));
				AddCustomProperty(properties, DecodeText(55548), (int)swCustomInfoType_e.swCustomInfoText, GetReferenceText());
				AddCustomProperty(properties, DecodeText(32480), (int)swCustomInfoType_e.swCustomInfoText, c.Length.ToString());
				AddCustomProperty(properties, DecodeText(32488), (int)swCustomInfoType_e.swCustomInfoText, GetControlText(SpeedSource));
				AddCustomProperty(properties, DecodeText(116536), (int)swCustomInfoType_e.swCustomInfoText, GetControlText(DualToleranceText));
				AddCustomProperty(properties, DecodeText(32504), (int)swCustomInfoType_e.swCustomInfoText, GetControlText(DateText));
				AddCustomProperty(properties, DecodeText(32528), (int)swCustomInfoType_e.swCustomInfoText, c.IsOpen ? DecodeText(38964) : DecodeText(38938));
				AddCustomProperty(properties, DecodeText(116546), (int)swCustomInfoType_e.swCustomInfoText, GetControlText(AltitudeSource));
				AddCustomProperty(properties, DecodeText(116560), (int)swCustomInfoType_e.swCustomInfoText, GetControlText(CustomerName));
				AddCustomProperty(properties, DecodeText(116572), (int)swCustomInfoType_e.swCustomInfoText, c.Offset.ToString());
			}

			SetDocumentToggle(model, 198, true);
			FinalizeModel(model);
			RedrawModel(model);
			return true;
		}

		/// <summary>
		/// Draws a circle of the given radius at the origin and selects it. It then adds a
		/// dimension at that radius along the given angle in radians from the x axis, so that angle
		/// positions the label, and gives the dimension the supplied name.
		/// </summary>
		private void AddRadiusDimension(IModelDoc2 model, double radius, double angle, string name) {
			SketchSegment segment = (SketchSegment)CreateCircle(model, 0d, 0d, 0d, radius);
			SelectSegment(segment, true);
			DisplayDimension displayDimension = (DisplayDimension)AddDimension(model, radius * Cosine(angle), radius * Sine(angle), 0d);
			Dimension dimension = (Dimension)GetDimension(displayDimension);
			SetDimensionName(dimension, name);
		}
	}
}
