/*
 * Gathers thin static forwarders that take their arguments as object and cast each one to the
 * SolidWorks interop interface, string or .NET type that the call needs. Each then makes one call
 * and hands back the raw result, so the rest of DrawingFeatureHelper can drive drawings, models,
 * features, mass properties, files and strings without typed references. A wrong runtime type
 * fails at the cast with InvalidCastException before the underlying call runs. Array-valued
 * SolidWorks results come back as object for the caller to unpack. Several calls depend on earlier
 * state, such as a current selection or opened sweep selections.
 */
using SolidWorks.Interop.sldworks;
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;

namespace SolidWorksAutomation2
{
	internal partial class DrawingFeatureHelper
    {
        /// <summary>
        /// NoInlining keeps each wrapper as its own call, so the JIT does not fold it into the
        /// caller. This one returns the int status from SetSuppression2 rather than a bool, and
        /// passes state through unchanged.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int SetComponentSuppression(object component, int state)
        {
            return ((SolidWorks.Interop.sldworks.IComponent2)component).SetSuppression2(state);
        }
		[MethodImpl(MethodImplOptions.NoInlining)]
        internal static double ParseDouble(object text)
        {
            return Convert.ToDouble((string)text);
        }
		[MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetComponentModelDoc(object component)
        {
            return ((SolidWorks.Interop.sldworks.IComponent2)component).GetModelDoc2();
        }
		/// <summary>
		/// Hashtable.Add throws ArgumentException when the key is already present and
		/// ArgumentNullException for a null key, so adding the same key twice fails rather than
		/// overwriting.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddToTable(object table, object key, object value)
        {
            ((Hashtable)table).Add(key, value);
        }
		[MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetActiveSheet(object drawing)
        {
            // The sheet returned here is the object that GetSheetProperties, SaveSheetFormat and
            // GetSheetViews below expect.
            return ((SolidWorks.Interop.sldworks.IDrawingDoc)drawing).GetCurrentSheet();
        }
		[MethodImpl(MethodImplOptions.NoInlining)]
        internal static double MaxOf(double first, double second)
        {
            // If either argument is NaN, Math.Max returns NaN, and MinOf behaves the same way.
            return Math.Max(first, second);
        }
		[MethodImpl(MethodImplOptions.NoInlining)]
        internal static double MinOf(double first, double second)
        {
            return Math.Min(first, second);
        }
		[MethodImpl(MethodImplOptions.NoInlining)]
        internal static int RoundToInt(double value)
        {
            // Convert.ToInt32 rounds to the nearest integer with ties to even, unlike a truncating
            // cast: 2.5 gives 2, 3.5 gives 4 and 2.7 gives 3. Values outside the int range throw
            // OverflowException.
            return Convert.ToInt32(value);
        }
		[MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetSheetProperties(object sheet)
        {
            // The sheet properties come back as a boxed array that the caller indexes.
            return ((SolidWorks.Interop.sldworks.ISheet)sheet).GetProperties();
        }
		[MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool StringEndsWith(object text, object suffix)
        {
            // EndsWith(string) compares using the current culture, and a null suffix throws
            // ArgumentNullException.
            return ((string)text).EndsWith((string)suffix);
        }
		[MethodImpl(MethodImplOptions.NoInlining)]
        internal static object TruncateString(object text, int startIndex)
        {
            // Remove keeps only the characters before startIndex: "Sheet1.slddrt".Remove(6) gives
            // "Sheet1". With startIndex equal to the length the text comes back unchanged, and a
            // larger index throws ArgumentOutOfRangeException.
            return ((string)text).Remove(startIndex);
        }
		[MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool SaveSheetFormat(object sheet, object fileName)
        {
            // Returns whether SolidWorks wrote the sheet format to fileName.
            return ((SolidWorks.Interop.sldworks.ISheet)sheet).SaveFormat((string)fileName);
        }
		[MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetActiveDrawingView(object drawing)
        {
            return ((SolidWorks.Interop.sldworks.IDrawingDoc)drawing).ActiveDrawingView;
        }
		[MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetViewOutline(object view)
        {
            // GetOutline returns the view's bounding box on the sheet as a boxed double array.
            return ((SolidWorks.Interop.sldworks.IView)view).GetOutline();
        }
		[MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetViewScaleRatio(object view)
        {
            // ScaleRatio is a two-element array: a 1:2 view yields {1, 2}.
            return ((SolidWorks.Interop.sldworks.IView)view).ScaleRatio;
        }
		[MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetSheetViews(object sheet)
        {
            // Returns the views on the given sheet as an object array whose elements GetViewName
            // and GetViewOutline accept.
            return ((SolidWorks.Interop.sldworks.ISheet)sheet).GetViews();
        }
		[MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetViewName(object view)
        {
            return ((SolidWorks.Interop.sldworks.IView)view).Name;
        }
		[MethodImpl(MethodImplOptions.NoInlining)]
        internal static void DeleteSelection(object model)
        {
            ((SolidWorks.Interop.sldworks.IModelDoc2)model).EditDelete();
        }
		[MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ReleaseObject(object comObject)
        {
            // Only forwards the object to ComReleaseHelper.ComCleanup.Release.
            ComReleaseHelper.ComCleanup.Release(comObject);
        }
		[MethodImpl(MethodImplOptions.NoInlining)]
        internal static double SquareRoot(double value)
        {
            // A negative input yields NaN rather than an exception.
            return Math.Sqrt(value);
        }
		[MethodImpl(MethodImplOptions.NoInlining)]
        internal static object EnumOpenDocuments(object application)
        {
            // Returns an enumerator over the documents the application has open.
            return ((SolidWorks.Interop.sldworks.ISldWorks)application).EnumDocuments2();
        }
		[MethodImpl(MethodImplOptions.NoInlining)]
        internal static object CreateMassProperties(object extension)
        {
            // The mass property object created here is what SetUseSystemUnits, GetMass,
            // GetMassVolume and GetSurfaceArea read.
            return ((SolidWorks.Interop.sldworks.IModelDocExtension)extension).CreateMassProperty();
        }
		[MethodImpl(MethodImplOptions.NoInlining)]
        internal static double GetMassVolume(object massProperty)
        {
            return ((SolidWorks.Interop.sldworks.IMassProperty)massProperty).Volume;
        }
		[MethodImpl(MethodImplOptions.NoInlining)]
        internal static double RoundTo(double value, int digits)
        {
            // Math.Round uses banker's rounding by default, so RoundTo(1.25, 1) gives 1.2, not
            // 1.3.
            return Math.Round(value, digits);
        }
		[MethodImpl(MethodImplOptions.NoInlining)]
        internal static double GetMass(object massProperty)
        {
            return ((SolidWorks.Interop.sldworks.IMassProperty)massProperty).Mass;
        }
		[MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetUseSystemUnits(object massProperty, bool useSystemUnits)
        {
            ((SolidWorks.Interop.sldworks.IMassProperty)massProperty).UseSystemUnits = useSystemUnits;
        }
		[MethodImpl(MethodImplOptions.NoInlining)]
        internal static double GetPreferenceDouble(object model, int preference)
        {
            // preference is a SolidWorks double-valued user preference id, passed through
            // unchanged.
            return ((SolidWorks.Interop.sldworks.IModelDoc2)model).GetUserPreferenceDoubleValue(preference);
        }
		[MethodImpl(MethodImplOptions.NoInlining)]
        internal static double GetSurfaceArea(object massProperty)
        {
            return ((SolidWorks.Interop.sldworks.IMassProperty)massProperty).SurfaceArea;
        }
		[MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool DirectoryExists(object path)
        {
            // Directory.Exists returns false for a null or empty path, or one it cannot access,
            // rather than throwing.
            return Directory.Exists((string)path);
        }
		[MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetParentDirectory(object path)
        {
            // GetDirectoryName strips the last segment: "C:\\Out\\a.pdf" gives "C:\\Out". A root
            // path or a null input gives null.
            return Path.GetDirectoryName((string)path);
        }
		[MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ActivateDocument(object application, object name)
        {
            return ((SolidWorks.Interop.sldworks.ISldWorks)application).ActivateDoc((string)name);
        }
		[MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool SetPreferenceToggle(object model, int preference, bool value)
        {
            // Returns whether SolidWorks accepted the new toggle value.
            return ((SolidWorks.Interop.sldworks.IModelDoc2)model).SetUserPreferenceToggle(preference, value);
        }
		[MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetFeatureByReversePosition(object model, int position)
        {
            // Counts from the end of the feature tree: position 0 is the last feature and 1 the
            // one before it.
            return ((SolidWorks.Interop.sldworks.IModelDoc2)model).FeatureByPositionReverse(position);
        }
		[MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool SelectFeature(object feature, bool append, int mark)
        {
            // With append false the feature replaces the current selection. mark tags the entry so
            // that GetSelectedObjectCount and GetSelectedObjectAt can filter by the same value.
            return ((SolidWorks.Interop.sldworks.IFeature)feature).Select2(append, mark);
        }
		[MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetFeatureManager(object model)
        {
            return ((SolidWorks.Interop.sldworks.IModelDoc2)model).FeatureManager;
        }
		[MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ShowFeatureBodies(object featureManager)
        {
            ((SolidWorks.Interop.sldworks.IFeatureManager)featureManager).ShowBodies();
        }
		[MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ShowNamedView(object model, object viewName, int viewId)
        {
            ((SolidWorks.Interop.sldworks.IModelDoc2)model).ShowNamedView2((string)viewName, viewId);
        }
		[MethodImpl(MethodImplOptions.NoInlining)]
        internal static void DeleteFile(object path)
        {
            // Deleting a file that does not exist is not an error, but a path whose directory is
            // missing throws DirectoryNotFoundException.
            File.Delete((string)path);
        }
		[MethodImpl(MethodImplOptions.NoInlining)]
        internal static object CreateDirectoryPath(object path)
        {
            // Creates every missing parent directory and succeeds when the directory already
            // exists. It returns the DirectoryInfo boxed as object.
            return Directory.CreateDirectory((string)path);
        }
		[MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ZoomToFitView(object model)
        {
            ((SolidWorks.Interop.sldworks.IModelDoc2)model).ViewZoomtofit2();
        }
		[MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ZoomInView(object model)
        {
            ((SolidWorks.Interop.sldworks.IModelDoc2)model).ViewZoomin();
        }
		[MethodImpl(MethodImplOptions.NoInlining)]
        internal static int SaveDocumentAs(object model, object fileName, int version, bool saveAsCopy, bool silent)
        {
            // Returns a SolidWorks save status code. saveAsCopy true writes the file while the
            // open document stays bound to its original path, and silent suppresses dialogs.
            return ((SolidWorks.Interop.sldworks.IModelDoc2)model).SaveAs2((string)fileName, version, saveAsCopy, silent);
        }
		[MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetSharedInstance()
        {
            return AddInHost.AppInstance.GetSharedInstance();
        }
		[MethodImpl(MethodImplOptions.NoInlining)]
        internal static object SubstringOf(object text, int startIndex, int length)
        {
            // "ABCDE".Substring(1, 3) gives "BCD". If startIndex plus length runs past the end, it
            // throws ArgumentOutOfRangeException.
            return ((string)text).Substring(startIndex, length);
        }
		[MethodImpl(MethodImplOptions.NoInlining)]
        internal static void MoveFile(object source, object destination)
        {
            // Throws IOException when the destination already exists.
            File.Move((string)source, (string)destination);
        }
		[MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetTempFolder()
        {
            // The returned path ends with a directory separator, so a file name can be appended
            // directly.
            return Path.GetTempPath();
        }
		[MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetImageWidth(object image)
        {
            // Width and height are in pixels. Read them before DisposeImage, because a disposed
            // Image throws on access.
            return ((System.Drawing.Image)image).Width;
        }
		[MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetImageHeight(object image)
        {
            return ((System.Drawing.Image)image).Height;
        }
		[MethodImpl(MethodImplOptions.NoInlining)]
        internal static void DisposeImage(object image)
        {
            ((System.Drawing.Image)image).Dispose();
        }
		[MethodImpl(MethodImplOptions.NoInlining)]
        internal static int AbsoluteValue(int value)
        {
            // Math.Abs(int.MinValue) throws OverflowException because the positive value does not
            // fit in an int.
            return Math.Abs(value);
        }
		[MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetSpecificFeatureData(object feature)
        {
            // The result's type depends on the feature, for example a sketch or a body folder, and
            // the caller casts it as needed. GetSpecificFeatureObject below returns the same kind
            // of object.
            return ((SolidWorks.Interop.sldworks.IFeature)feature).GetSpecificFeature2();
        }
		[MethodImpl(MethodImplOptions.NoInlining)]
        internal static int CountBodies(object folder)
        {
            // Returns a count only. GetFolderBodies returns the bodies themselves as an object
            // array.
            return ((SolidWorks.Interop.sldworks.IBodyFolder)folder).GetBodyCount();
        }
		[MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetFolderBodies(object folder)
        {
            return ((SolidWorks.Interop.sldworks.IBodyFolder)folder).GetBodies();
        }
		[MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetBodyName(object body)
        {
            return ((SolidWorks.Interop.sldworks.IBody2)body).Name;
        }
		[MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetPendingCount()
        {
            // Only forwards to ApplicationLocator.AppHost.GetPendingCount.
            return ApplicationLocator.AppHost.GetPendingCount();
        }
		[MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ClearSelections(object model, bool all)
        {
            ((SolidWorks.Interop.sldworks.IModelDoc2)model).ClearSelection2(all);
        }
		[MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool SelectBody(object body, bool append, object selectData)
        {
            // selectData is cast to the SelectData class, and a null passes that cast unchanged.
            return ((SolidWorks.Interop.sldworks.IBody2)body).Select2(append, (SolidWorks.Interop.sldworks.SelectData)selectData);
        }
		[MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ZoomToSelection(object model)
        {
            ((SolidWorks.Interop.sldworks.IModelDoc2)model).ViewZoomToSelection();
        }
		[MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetBodyFeatures(object body)
        {
            return ((SolidWorks.Interop.sldworks.IBody2)body).GetFeatures();
        }
		[MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetFeatureDefinition(object feature)
        {
            // The definition object is what the sweep, structural-member and sheet-metal wrappers
            // below cast to their feature-data interfaces.
            return ((SolidWorks.Interop.sldworks.IFeature)feature).GetDefinition();
        }
		[MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetSweepProfile(object sweepData)
        {
            return ((SolidWorks.Interop.sldworks.ISweepFeatureData)sweepData).Profile;
        }
		[MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetSpecificFeatureObject(object feature)
        {
            return ((SolidWorks.Interop.sldworks.IFeature)feature).GetSpecificFeature();
        }
		[MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetSketchSegmentList(object sketch)
        {
            // Takes the sketch object returned by GetSpecificFeatureObject and returns its
            // segments as an object array.
            return ((SolidWorks.Interop.sldworks.ISketch)sketch).GetSketchSegments();
        }
		[MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetSegmentCurve(object segment)
        {
            return ((SolidWorks.Interop.sldworks.ISketchSegment)segment).GetCurve();
        }
		[MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsConstructionGeometry(object segment)
        {
            return ((SolidWorks.Interop.sldworks.ISketchSegment)segment).ConstructionGeometry;
        }
		[MethodImpl(MethodImplOptions.NoInlining)]
        internal static double GetSegmentLength(object segment)
        {
            return ((SolidWorks.Interop.sldworks.ISketchSegment)segment).GetLength();
        }
		[MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetInstanceCount()
        {
            return AddInHost.AppInstance.GetInstanceCount();
        }
		[MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsCircleCurve(object curve)
        {
            // Check this before GetCircleParams, because the circle parameters only describe
            // curves that really are circles.
            return ((SolidWorks.Interop.sldworks.ICurve)curve).IsCircle();
        }
		[MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetCircleParams(object curve)
        {
            return ((SolidWorks.Interop.sldworks.ICurve)curve).CircleParams;
        }
		[MethodImpl(MethodImplOptions.NoInlining)]
        internal static double GetSweepWallThickness(object sweepData, bool forward)
        {
            return ((SolidWorks.Interop.sldworks.ISweepFeatureData)sweepData).GetWallThickness(forward);
        }
		[MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsLineCurve(object curve)
        {
            return ((SolidWorks.Interop.sldworks.ICurve)curve).IsLine();
        }
		[MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool AccessSweepSelections(object sweepData, object model, object component)
        {
            // Opens access to the sweep's selections so that Path and Profile can be read.
            // ReleaseSweepSelections closes it, so every successful call needs a matching release.
            return ((SolidWorks.Interop.sldworks.ISweepFeatureData)sweepData).AccessSelections(model, component);
        }
		[MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetSweepPath(object sweepData)
        {
            return ((SolidWorks.Interop.sldworks.ISweepFeatureData)sweepData).Path;
        }
		[MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ReleaseSweepSelections(object sweepData)
        {
            ((SolidWorks.Interop.sldworks.ISweepFeatureData)sweepData).ReleaseSelectionAccess();
        }
		[MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ConcatStrings(object parts)
        {
            // string.Concat treats null elements as empty, so {"a", null, "b"} gives "ab". A null
            // array throws.
            return string.Concat((string[])parts);
        }
		[MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetDoubleListCount(object list)
        {
            // LINQ Count() on a List uses the list's own Count, so it does not walk the elements.
            return ((List<double>)list).Count();
        }
		[MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetWeldmentProfilePath(object memberData)
        {
            return ((SolidWorks.Interop.sldworks.IStructuralMemberFeatureData)memberData).WeldmentProfilePath;
        }
		[MethodImpl(MethodImplOptions.NoInlining)]
        internal static object SplitByChars(object text, object separators)
        {
            // Empty entries are kept: splitting "a,,b" on ',' gives "a", "", "b".
            return ((string)text).Split((char[])separators);
        }
		[MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetPathSegment(object memberData, object body)
        {
            // Unlike the other body wrappers, this one casts body to the Body2 class rather than
            // the IBody2 interface.
            return ((SolidWorks.Interop.sldworks.IStructuralMemberFeatureData)memberData).GetPathSegmentAt((SolidWorks.Interop.sldworks.Body2)body);
        }
		[MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetBodyFaceCount(object body)
        {
            return ((SolidWorks.Interop.sldworks.IBody2)body).GetFaceCount();
        }
		[MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetBodyFaces(object body)
        {
            return ((SolidWorks.Interop.sldworks.IBody2)body).GetFaces();
        }
		[MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetFaceSurface(object face)
        {
            return ((SolidWorks.Interop.sldworks.IFace2)face).GetSurface();
        }
		[MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsCylinderSurface(object surface)
        {
            // Pair with GetCylinderParams, whose values describe a cylinder only when this returns
            // true.
            return ((SolidWorks.Interop.sldworks.ISurface)surface).IsCylinder();
        }
		[MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsPlaneSurface(object surface)
        {
            return ((SolidWorks.Interop.sldworks.ISurface)surface).IsPlane();
        }
		[MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetCylinderParams(object surface)
        {
            return ((SolidWorks.Interop.sldworks.ISurface)surface).CylinderParams;
        }
		[MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetFirstSubFeature2(object feature)
        {
            // Returns the first child feature. Calling GetNextSubFeature2 on each result until it
            // returns null walks all of them.
            return ((SolidWorks.Interop.sldworks.IFeature)feature).GetFirstSubFeature();
        }
		[MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsFeatureSuppressed(object feature)
        {
            return ((SolidWorks.Interop.sldworks.IFeature)feature).IsSuppressed();
        }
		[MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool SetFeatureSuppression(object feature, int state, int configurationOption, object configurationNames)
        {
            // configurationOption chooses which configurations are affected, and
            // configurationNames lists them when that option needs names.
            return ((SolidWorks.Interop.sldworks.IFeature)feature).SetSuppression2(state, configurationOption, configurationNames);
        }
		[MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool UnsuppressEdit(object model)
        {
            // Unsuppresses whatever is currently selected in the model, so the selection must be
            // made first.
            return ((SolidWorks.Interop.sldworks.IModelDoc2)model).EditUnsuppress2();
        }
		[MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetNextSubFeature2(object feature)
        {
            return ((SolidWorks.Interop.sldworks.IFeature)feature).GetNextSubFeature();
        }
		[MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetFeatureListCount(object list)
        {
            // The list must be a List of SolidWorks Feature objects, or the cast throws.
            return ((List<Feature>)list).Count();
        }
		[MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool CheckLicenseState()
        {
            // Only forwards to AddInHost.AppInstance.CheckLicenseState.
            return AddInHost.AppInstance.CheckLicenseState();
        }
		[MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetSheetMetalTemplate(object extension)
        {
            return ((SolidWorks.Interop.sldworks.IModelDocExtension)extension).GetTemplateSheetMetal();
        }
		[MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetFlatPatternFolder2(object featureManager)
        {
            // The folder returned here is the object that GetFlatPatternCount2 expects.
            return ((SolidWorks.Interop.sldworks.IFeatureManager)featureManager).GetFlatPatternFolder();
        }
		[MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetFlatPatternCount2(object folder)
        {
            return ((SolidWorks.Interop.sldworks.IFlatPatternFolder)folder).GetFlatPatternCount();
        }
		[MethodImpl(MethodImplOptions.NoInlining)]
        internal static int CountModelFeatures(object model)
        {
            return ((SolidWorks.Interop.sldworks.IModelDoc2)model).GetFeatureCount();
        }
		[MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool StringStartsWith(object text, object prefix)
        {
            // StartsWith(string) compares using the current culture, like StringEndsWith.
            return ((string)text).StartsWith((string)prefix);
        }
		[MethodImpl(MethodImplOptions.NoInlining)]
        internal static double GetSheetMetalThickness(object sheetMetalData)
        {
            // Reads the thickness from the sheet-metal feature data object.
            return ((SolidWorks.Interop.sldworks.ISheetMetalFeatureData)sheetMetalData).Thickness;
        }
		[MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetSelectionManager(object model)
        {
            return ((SolidWorks.Interop.sldworks.IModelDoc2)model).SelectionManager;
        }
		[MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetSelectedObjectCount(object selectionManager, int mark)
        {
            // Counts only the selected entries tagged with mark, where -1 counts every selection.
            return ((SolidWorks.Interop.sldworks.ISelectionMgr)selectionManager).GetSelectedObjectCount2(mark);
        }
		[MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetSelectedObjectAt(object selectionManager, int index, int mark)
        {
            // index is 1-based: valid values run from 1 to the count GetSelectedObjectCount
            // returns for the same mark.
            return ((SolidWorks.Interop.sldworks.ISelectionMgr)selectionManager).GetSelectedObject6(index, mark);
        }
		[MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetStringListCount(object list)
        {
            // The list must be a List of string, or the cast throws InvalidCastException.
            return ((List<string>)list).Count();
        }
    }
}
