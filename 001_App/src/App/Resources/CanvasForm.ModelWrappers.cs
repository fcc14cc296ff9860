/*
 * Thin static wrappers that take their targets typed as object, cast each one to a SolidWorks
 * interop interface, a WinForms control, a System.Data type or a geometry type, and forward a
 * single member call, returning that call's result unchanged. Callers can therefore hold model,
 * feature-manager, sketch-manager, table and control references as plain object and reach every
 * API through one named method. No wrapper keeps state of its own: the only shared state is the
 * SolidWorks document, its selection list and the controls passed in, so ordering rules such as
 * selecting before a feature call, beginning a curve before adding points, or adding columns
 * before filling rows rest with the callers. A wrong argument type fails at the cast with
 * InvalidCastException, and a null target fails at the member call with NullReferenceException.
 */
namespace App.Resources
{
    internal partial class CanvasForm : System.Windows.Forms.Form
    {
        /// <summary>
        /// NoInlining stops the JIT from folding this method into its callers, so each wrapper in
        /// this class stays a separate frame in stack traces and profiles; the same attribute sits
        /// on every method below. The value comes straight from SectionGeometry's own method, with
        /// no conversion or rounding here.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static double GetMeasureValue(object section)
        {
            return ((Measurements.SectionGeometry)section).HalfCenterSpan();
        }
        /// <summary>
        /// Draws a line in the sketch currently being edited and hands back the created segment as
        /// object. Coordinates pass through unchanged, so they are in the API's system units
        /// (metres), not in the document's display units.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object CreateLine2(object sketchManager, double x1, double y1, double z1, double x2, double y2, double z2)
        {
            return ((SolidWorks.Interop.sldworks.ISketchManager)sketchManager).CreateLine(x1, y1, z1, x2, y2, z2);
        }
        /// <summary>
        /// Forwards all 26 arguments to FeatureCut3 in the same order, so each position must match
        /// the interop signature exactly; swapping two bool flags still compiles but builds a
        /// different cut. The returned feature can be null when the cut cannot be built, so check
        /// it before selecting or patterning it.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object FeatureCut(object featureManager, bool singleEnded, bool flip, bool direction, int endCondition1, int endCondition2, double depth1, double depth2, bool draftOn1, bool draftOn2, bool draftOutward1, bool draftOutward2, double draftAngle1, double draftAngle2, bool offsetReverse1, bool offsetReverse2, bool translateSurface1, bool translateSurface2, bool normalCut, bool useFeatureScope, bool useAutoSelect, bool assemblyFeatureScope, bool autoSelectComponents, bool propagateFeatureToParts, int startCondition, double startOffset, bool flipStartOffset)
        {
            return ((SolidWorks.Interop.sldworks.IFeatureManager)featureManager).FeatureCut3(singleEnded, flip, direction, endCondition1, endCondition2, depth1, depth2, draftOn1, draftOn2, draftOutward1, draftOutward2, draftAngle1, draftAngle2, offsetReverse1, offsetReverse2, translateSurface1, translateSurface2, normalCut, useFeatureScope, useAutoSelect, assemblyFeatureScope, autoSelectComponents, propagateFeatureToParts, startCondition, startOffset, flipStartOffset);
        }
        /// <summary>
        /// Empties the document's selection list. Feature calls in this class read the current
        /// selection, so clearing first stops an earlier pick from becoming an input to the next
        /// feature.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void ClearSelection3(object model)
        {
            ((SolidWorks.Interop.sldworks.IModelDoc2)model).ClearSelection();
        }
        /// <summary>
        /// append true adds this feature to the existing selection instead of replacing it, and
        /// mark tags the entry so feature calls that need several roles, such as a swept profile
        /// and its path, can tell the picks apart. Returns false when the selection fails.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool SelectFeature(object feature, bool append, int mark)
        {
            return ((SolidWorks.Interop.sldworks.IFeature)feature).Select2(append, mark);
        }
        /// <summary>
        /// Unlike CreateLine2, this document-level call returns only a success flag, not the
        /// created segment. The second point lies on the circle, so the radius is the distance
        /// between the two points: a centre at (0,0,0) and a point at (0.01,0,0) give a 0.01 m
        /// radius.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool CreateCircle2(object model, double centerX, double centerY, double centerZ, double pointX, double pointY, double pointZ)
        {
            return ((SolidWorks.Interop.sldworks.IModelDoc2)model).CreateCircle(centerX, centerY, centerZ, pointX, pointY, pointZ);
        }
        /// <summary>
        /// A second measure read from the same SectionGeometry instance, returned without any
        /// change.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static double GetAltMeasureValue(object section)
        {
            return ((Measurements.SectionGeometry)section).ChordLength();
        }
        /// <summary>
        /// helixDefinition chooses which of height, pitch and revolutions drive the curve, and the
        /// angles are in radians. The wrapper returns nothing, so a failed insertion is not
        /// reported to the caller and shows up only as a missing feature.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void InsertHelix2(object model, bool reversed, bool clockwise, bool tapered, bool outward, int helixDefinition, double height, double pitch, double revolutions, double taperAngle, double startAngle)
        {
            ((SolidWorks.Interop.sldworks.IModelDoc2)model).InsertHelix(reversed, clockwise, tapered, outward, helixDefinition, height, pitch, revolutions, taperAngle, startAngle);
        }
        /// <summary>
        /// Forwards 19 arguments to InsertCutSwept4 in interop order. Several enum-like options are
        /// typed short, so int constants must be narrowed by the caller. The swept cut takes its
        /// profile and path from the current selection.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object InsertCutSwept(object featureManager, bool propagate, bool alignment, short twistControl, bool keepTangency, bool forceNonRational, short startMatchingType, short endMatchingType, bool isThinBody, double thickness1, double thickness2, short thinType, short pathAlign, bool useFeatureScope, bool useAutoSelect, double twistAngle, bool assemblyFeatureScope, bool autoSelectComponents, bool propagateFeatureToParts, bool mergeSmoothFaces)
        {
            return ((SolidWorks.Interop.sldworks.IFeatureManager)featureManager).InsertCutSwept4(propagate, alignment, twistControl, keepTangency, forceNonRational, startMatchingType, endMatchingType, isThinBody, thickness1, thickness2, thinType, pathAlign, useFeatureScope, useAutoSelect, twistAngle, assemblyFeatureScope, autoSelectComponents, propagateFeatureToParts, mergeSmoothFaces);
        }
        /// <summary>
        /// Forwards 17 arguments to InsertProtrusionSwept3. Its list differs from InsertCutSwept:
        /// it has a merge flag and none of the three assembly or component-propagation flags, so
        /// arguments cannot be copied position by position from one call to the other.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object InsertProtrusionSwept(object featureManager, bool propagate, bool alignment, short twistControl, bool keepTangency, bool forceNonRational, short startMatchingType, short endMatchingType, bool isThinBody, double thickness1, double thickness2, short thinType, short pathAlign, bool merge, bool useFeatureScope, bool useAutoSelect, double twistAngle, bool mergeSmoothFaces)
        {
            return ((SolidWorks.Interop.sldworks.IFeatureManager)featureManager).InsertProtrusionSwept3(propagate, alignment, twistControl, keepTangency, forceNonRational, startMatchingType, endMatchingType, isThinBody, thickness1, thickness2, thinType, pathAlign, merge, useFeatureScope, useAutoSelect, twistAngle, mergeSmoothFaces);
        }
        /// <summary>
        /// Blocks until the user closes the box. With only text and caption there is a single OK
        /// button, so the result is DialogResult.OK.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static System.Windows.Forms.DialogResult ShowMessage(object text, object caption)
        {
            return System.Windows.Forms.MessageBox.Show((string)text, (string)caption);
        }
        /// <summary>
        /// Three circular-pattern wrappers share their first five arguments; this one adds
        /// equalSpacing. The spacing is an angle in radians, and with equal spacing it covers the
        /// full span: a count of 6 with 2π spreads the instances π/3 (60°) apart.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object AddCircularPattern3(object featureManager, int count, double spacing, bool flipDirection, object directionName, bool geometryPattern, bool equalSpacing)
        {
            return ((SolidWorks.Interop.sldworks.IFeatureManager)featureManager).FeatureCircularPattern3(count, spacing, flipDirection, (string)directionName, geometryPattern, equalSpacing);
        }
        /// <summary>
        /// The shortest circular-pattern variant, with no equal-spacing flag, so the spacing angle
        /// cannot be spread evenly through this call.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object AddCircularPattern2(object featureManager, int count, double spacing, bool flipDirection, object directionName, bool geometryPattern)
        {
            return ((SolidWorks.Interop.sldworks.IFeatureManager)featureManager).FeatureCircularPattern2(count, spacing, flipDirection, (string)directionName, geometryPattern);
        }
        /// <summary>
        /// Adds varySketch after equalSpacing; the other arguments have the same meaning as in
        /// AddCircularPattern3.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object AddCircularPattern4(object featureManager, int count, double spacing, bool flipDirection, object directionName, bool geometryPattern, bool equalSpacing, bool varySketch)
        {
            return ((SolidWorks.Interop.sldworks.IFeatureManager)featureManager).FeatureCircularPattern4(count, spacing, flipDirection, (string)directionName, geometryPattern, equalSpacing, varySketch);
        }
        /// <summary>
        /// Changes only the view, not the geometry, so it can run at any point without affecting a
        /// rebuild.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void ZoomToFit(object model)
        {
            ((SolidWorks.Interop.sldworks.IModelDoc2)model).ViewZoomtofit2();
        }
        /// <summary>
        /// Entry point to configuration access: the manager returned here is what
        /// GetActiveConfiguration expects.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetConfigurationManager(object model)
        {
            return ((SolidWorks.Interop.sldworks.IModelDoc2)model).ConfigurationManager;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetActiveConfiguration(object configurationManager)
        {
            // Returns the live configuration object, so a later SetConfigurationName renames the
            // active configuration in the document itself.
            return ((SolidWorks.Interop.sldworks.IConfigurationManager)configurationManager).ActiveConfiguration;
        }
        /// <summary>
        /// Renaming changes the name GetCustomPropertyManager must be given afterwards; a property
        /// manager fetched by the old name belongs to the configuration as it was then named.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetConfigurationName(object configuration, object name)
        {
            ((SolidWorks.Interop.sldworks.IConfiguration)configuration).Name = (string)name;
        }
        /// <summary>
        /// Returned as object; callers cast it to string before using it, for example as the name
        /// for GetCustomPropertyManager.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetConfigurationName(object configuration)
        {
            return ((SolidWorks.Interop.sldworks.IConfiguration)configuration).Name;
        }
        /// <summary>
        /// Scopes custom properties to the named configuration; the name must match a configuration
        /// in this document.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetCustomPropertyManager(object extension, object configurationName)
        {
            return ((SolidWorks.Interop.sldworks.IModelDocExtension)extension).get_CustomPropertyManager((string)configurationName);
        }
        /// <summary>
        /// fieldType is a custom-info type code, and the value is always passed as text whatever
        /// that type. The int result is the API's status code, not a property index.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int AddCustomProperty(object propertyManager, object fieldName, int fieldType, object fieldValue)
        {
            return ((SolidWorks.Interop.sldworks.ICustomPropertyManager)propertyManager).Add2((string)fieldName, fieldType, (string)fieldValue);
        }
        /// <summary>
        /// Sets one document-level toggle preference chosen by its int code and reports through the
        /// bool whether the change was accepted.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool SetUserPreferenceToggle2(object model, int preference, bool value)
        {
            return ((SolidWorks.Interop.sldworks.IModelDoc2)model).SetUserPreferenceToggle(preference, value);
        }
        /// <summary>
        /// Removes every relation in the sketch being edited, leaving the entities unconstrained,
        /// so dimensions set afterwards no longer have to satisfy the earlier relations.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void DeleteAllRelations2(object model)
        {
            ((SolidWorks.Interop.sldworks.IModelDoc2)model).DeleteAllRelations();
        }
        /// <summary>
        /// EditRebuild3 rebuilds only the features that need it in the active configuration; false
        /// means the rebuild did not succeed.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool RebuildModel(object model)
        {
            return ((SolidWorks.Interop.sldworks.IModelDoc2)model).EditRebuild3();
        }
        /// <summary>
        /// File.Exists returns false instead of throwing for a null, empty or invalid path or one
        /// the process cannot read, so false does not always mean the file is absent.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool FileExists(object path)
        {
            return System.IO.File.Exists((string)path);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetTitle2(object model)
        {
            return ((SolidWorks.Interop.sldworks.IModelDoc2)model).GetTitle();
        }
        /// <summary>
        /// Brings the open document with this name to the front and returns it; if no open document
        /// matches, there is nothing to activate.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object ActivateDocument(object application, object name)
        {
            return ((SolidWorks.Interop.sldworks.ISldWorks)application).ActivateDoc((string)name);
        }
        /// <summary>
        /// values must be a string[]; null entries count as empty, so {"a", null, "b"} gives "ab",
        /// while a null array throws ArgumentNullException.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object ConcatStrings(object values)
        {
            return string.Concat((string[])values);
        }
        /// <summary>
        /// Looks up a dimension by its full name in the form "D1@Sketch1"; a name that does not
        /// match gives no dimension, and SetDimensionValue would then fail at its call.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetParameter(object model, object name)
        {
            return ((SolidWorks.Interop.sldworks.IModelDoc2)model).Parameter((string)name);
        }
        /// <summary>
        /// The value is in system units, metres or radians, so 25 mm is passed as 0.025.
        /// whichConfigurations picks which configurations receive it, and the int result is a
        /// status code.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int SetDimensionValue(object dimension, double value, int whichConfigurations)
        {
            return ((SolidWorks.Interop.sldworks.IDimension)dimension).SetSystemValue2(value, whichConfigurations);
        }
        /// <summary>
        /// The angle is in radians: TangentOf(π/4) is about 1, and near π/2 the result grows very
        /// large rather than reaching infinity, since π/2 has no exact double.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static double TangentOf(double angle)
        {
            return System.Math.Tan(angle);
        }
        /// <summary>
        /// Rounds toward zero: 3.9 gives 3 and -3.9 gives -3, unlike Math.Floor, which gives -4.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static double TruncateValue(double value)
        {
            return System.Math.Truncate(value);
        }
        /// <summary>
        /// Opens a curve-through-points sequence: call this once, then AddCurvePoint for each point
        /// in order, then EndCurveFile to build the curve.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void BeginCurveFile(object model)
        {
            ((SolidWorks.Interop.sldworks.IModelDoc2)model).InsertCurveFileBegin();
        }
        /// <summary>
        /// Points join the curve in call order; coordinates are in metres, and false means the
        /// point was rejected.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool AddCurvePoint(object model, double x, double y, double z)
        {
            return ((SolidWorks.Interop.sldworks.IModelDoc2)model).InsertCurveFilePoint(x, y, z);
        }
        /// <summary>
        /// Closes the sequence opened by BeginCurveFile; false means the curve could not be made
        /// from the collected points.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool EndCurveFile(object model)
        {
            return ((SolidWorks.Interop.sldworks.IModelDoc2)model).InsertCurveFileEnd();
        }
        /// <summary>
        /// View-only, like ZoomToFit; each call zooms in one step further.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void ZoomIn(object model)
        {
            ((SolidWorks.Interop.sldworks.IModelDoc2)model).ViewZoomin();
        }
        /// <summary>
        /// Patterns the selected features in up to two directions; spacings are in metres and each
        /// direction name is a string passed straight to the API.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object AddLinearPattern2(object featureManager, int count1, double spacing1, int count2, double spacing2, bool flipDirection1, bool flipDirection2, object directionName1, object directionName2, bool geometryPattern)
        {
            return ((SolidWorks.Interop.sldworks.IFeatureManager)featureManager).FeatureLinearPattern2(count1, spacing1, count2, spacing2, flipDirection1, flipDirection2, (string)directionName1, (string)directionName2, geometryPattern);
        }
        /// <summary>
        /// Draws a rectangle from two opposite corners and returns the API's result as object; the
        /// corners pass through in metres.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object CreateCornerRectangle2(object sketchManager, double x1, double y1, double z1, double x2, double y2, double z2)
        {
            return ((SolidWorks.Interop.sldworks.ISketchManager)sketchManager).CreateCornerRectangle(x1, y1, z1, x2, y2, z2);
        }
        /// <summary>
        /// Returns the table's live column collection, so columns added through AddColumn show up
        /// in the table at once.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetColumns(object table)
        {
            return ((System.Data.DataTable)table).Columns;
        }
        /// <summary>
        /// Turns a runtime type handle into its Type, the form AddColumn needs for a column's data
        /// type.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static System.Type ToType(System.RuntimeTypeHandle handle)
        {
            return System.Type.GetTypeFromHandle(handle);
        }
        /// <summary>
        /// Adding a column whose name the table already has throws DuplicateNameException; the new
        /// column is returned.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object AddColumn(object columns, object name, System.Type type)
        {
            return ((System.Data.DataColumnCollection)columns).Add((string)name, type);
        }
        /// <summary>
        /// The row has the table's schema but stays detached; it is not part of Rows until it is
        /// passed to AddRow.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object NewRow2(object table)
        {
            return ((System.Data.DataTable)table).NewRow();
        }
        /// <summary>
        /// Live collection: rows added through AddRow appear here, and GetRowAt indexes into it.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetRows(object table)
        {
            return ((System.Data.DataTable)table).Rows;
        }
        /// <summary>
        /// Adding a row that already belongs to this table or another one throws ArgumentException,
        /// so each row from NewRow2 can be added once.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void AddRow(object rows, object row)
        {
            ((System.Data.DataRowCollection)rows).Add((System.Data.DataRow)row);
        }
        /// <summary>
        /// Zero-based; an index outside the current rows throws IndexOutOfRangeException.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetRowAt(object rows, int index)
        {
            return ((System.Data.DataRowCollection)rows)[index];
        }
        /// <summary>
        /// Sets a cell by zero-based column position; the value is converted to the column's type,
        /// and a value that cannot be converted throws ArgumentException.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetRowValue(object row, int columnIndex, object value)
        {
            ((System.Data.DataRow)row)[columnIndex] = value;
        }
        /// <summary>
        /// Sets the control visible; for a form this shows it modelessly, so the call returns at
        /// once.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void ShowControl(object control)
        {
            ((System.Windows.Forms.Control)control).Show();
        }
        /// <summary>
        /// Passes the int straight to HostExtensions.OpenForm and does nothing else with it.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetMode(int mode)
        {
            Hosting.HostExtensions.OpenForm(mode);
        }
        /// <summary>
        /// Works on any IDisposable; an object that does not implement it fails at the cast before
        /// anything is released.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void DisposeObject(object value)
        {
            ((System.IDisposable)value).Dispose();
        }
        /// <summary>
        /// Dispose(bool) is protected on Form and reachable here only because this wrapper lives
        /// inside CanvasForm; true also releases managed resources such as child controls.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void DisposeForm(object form, bool disposing)
        {
            ((CanvasForm)form).Dispose(disposing);
        }
        /// <summary>
        /// Layout stays suspended until a matching ResumeLayout on the same control, so controls
        /// added in between are arranged once, not after each change.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SuspendChildLayout(object control)
        {
            ((System.Windows.Forms.Control)control).SuspendLayout();
        }
        /// <summary>
        /// Panel2 is the right or bottom panel, depending on the container's Orientation.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetPanel2(object splitContainer)
        {
            return ((System.Windows.Forms.SplitContainer)splitContainer).Panel2;
        }
        /// <summary>
        /// Same body as SuspendChildLayout; each suspended control needs its own ResumeLayout.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SuspendContentLayout(object control)
        {
            ((System.Windows.Forms.Control)control).SuspendLayout();
        }
        /// <summary>
        /// Live items collection; AddComboItems changes the combo box's list directly through it.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetComboItems(object comboBox)
        {
            return ((System.Windows.Forms.ComboBox)comboBox).Items;
        }
        /// <summary>
        /// Each element is shown through its ToString; a null array throws ArgumentNullException.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void AddComboItems(object items, object values)
        {
            ((System.Windows.Forms.ComboBox.ObjectCollection)items).AddRange((object[])values);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetLocation(object control, System.Drawing.Point location)
        {
            ((System.Windows.Forms.Control)control).Location = location;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetControlName(object control, object name)
        {
            ((System.Windows.Forms.Control)control).Name = (string)name;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetSize(object control, System.Drawing.Size size)
        {
            ((System.Windows.Forms.Control)control).Size = size;
        }
        /// <summary>
        /// Sets this control's position in the tab order among its siblings in the same parent.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetTabIndex(object control, int tabIndex)
        {
            ((System.Windows.Forms.Control)control).TabIndex = tabIndex;
        }
        /// <summary>
        /// += attaches one more subscription, so attaching the same handler twice makes it run
        /// twice per change. The handler must be an EventHandler, or the cast fails.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void AddTextChangedHandler(object control, object handler)
        {
            ((System.Windows.Forms.Control)control).TextChanged += (System.EventHandler)handler;
        }
        /// <summary>
        /// Fires when the selection index changes, whether from the user or from code, so a handler
        /// attached before items are selected also runs for that selection.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void AddSelectedIndexChangedHandler(object comboBox, object handler)
        {
            ((System.Windows.Forms.ComboBox)comboBox).SelectedIndexChanged += (System.EventHandler)handler;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetAnchor(object control, System.Windows.Forms.AnchorStyles anchor)
        {
            ((System.Windows.Forms.Control)control).Anchor = anchor;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetBackColor(object control, System.Drawing.Color color)
        {
            ((System.Windows.Forms.Control)control).BackColor = color;
        }
        /// <summary>
        /// Applies only to ButtonBase-derived controls such as buttons and radio buttons; other
        /// controls fail at the cast.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetFlatStyle(object button, System.Windows.Forms.FlatStyle style)
        {
            ((System.Windows.Forms.ButtonBase)button).FlatStyle = style;
        }
        /// <summary>
        /// When true, the visual style draws the button's background, so a color set through
        /// SetBackColor may not show.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetUseVisualStyleBackColor(object button, bool value)
        {
            ((System.Windows.Forms.ButtonBase)button).UseVisualStyleBackColor = value;
        }
        /// <summary>
        /// Each call adds another subscription, as with AddTextChangedHandler.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void AddClickHandler(object control, object handler)
        {
            ((System.Windows.Forms.Control)control).Click += (System.EventHandler)handler;
        }
        /// <summary>
        /// WinForms stores the tag without reading it; only the code that handles the control gives
        /// it meaning.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetTag2(object control, object tag)
        {
            ((System.Windows.Forms.Control)control).Tag = tag;
        }
        /// <summary>
        /// Fires both when a button becomes checked and when it is unchecked, so a group of N
        /// buttons raises two events per change of choice.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void AddCheckedChangedHandler(object radioButton, object handler)
        {
            ((System.Windows.Forms.RadioButton)radioButton).CheckedChanged += (System.EventHandler)handler;
        }
        /// <summary>
        /// Checking a radio button with AutoCheck unchecks the others in the same parent and raises
        /// CheckedChanged, so handlers attached beforehand run during setup.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetChecked(object radioButton, bool value)
        {
            ((System.Windows.Forms.RadioButton)radioButton).Checked = value;
        }
        /// <summary>
        /// Controls whether Tab can move focus to this radio button.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetTabStop(object radioButton, bool value)
        {
            ((System.Windows.Forms.RadioButton)radioButton).TabStop = value;
        }
        /// <summary>
        /// Live child collection of the control; AddControl adds to it in place.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetControls2(object control)
        {
            return ((System.Windows.Forms.Control)control).Controls;
        }
        /// <summary>
        /// A control that already has a parent is moved rather than copied, so it leaves its
        /// previous container.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void AddControl(object controls, object control)
        {
            ((System.Windows.Forms.Control.ControlCollection)controls).Add((System.Windows.Forms.Control)control);
        }
        /// <summary>
        /// Dock and Anchor are exclusive in WinForms; setting Dock overrides an Anchor set earlier
        /// through SetAnchor.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetDock(object control, System.Windows.Forms.DockStyle dock)
        {
            ((System.Windows.Forms.Control)control).Dock = dock;
        }
        /// <summary>
        /// Margin is read by the parent's layout when spacing controls and has no effect outside
        /// such layout.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetMargin(object control, System.Windows.Forms.Padding margin)
        {
            ((System.Windows.Forms.Control)control).Margin = margin;
        }
        /// <summary>
        /// The handler runs on every repaint of the control, not once.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void AddPaintHandler(object control, object handler)
        {
            ((System.Windows.Forms.Control)control).Paint += (System.Windows.Forms.PaintEventHandler)handler;
        }
        /// <summary>
        /// Docking with Fill lets the split container size itself to its parent.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetSplitDock(object splitContainer, System.Windows.Forms.DockStyle dock)
        {
            ((System.Windows.Forms.SplitContainer)splitContainer).Dock = dock;
        }
        /// <summary>
        /// Orientation decides whether SplitterDistance is measured across the width or the height,
        /// so set it before the distance.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetOrientation(object splitContainer, System.Windows.Forms.Orientation orientation)
        {
            ((System.Windows.Forms.SplitContainer)splitContainer).Orientation = orientation;
        }
        /// <summary>
        /// Scrollbars appear only when child controls extend past the visible area.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetAutoScroll(object control, bool value)
        {
            ((System.Windows.Forms.ScrollableControl)control).AutoScroll = value;
        }
        /// <summary>
        /// The distance is in pixels from the left or top edge; a value that does not fit between
        /// the two panels' minimum sizes throws.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetSplitterDistance(object splitContainer, int distance)
        {
            ((System.Windows.Forms.SplitContainer)splitContainer).SplitterDistance = distance;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetSplitterWidth(object splitContainer, int width)
        {
            ((System.Windows.Forms.SplitContainer)splitContainer).SplitterWidth = width;
        }
        /// <summary>
        /// A tool strip's own BackColor may be overridden by its renderer, depending on its render
        /// mode.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetToolStripBackColor(object toolStrip, System.Drawing.Color color)
        {
            ((System.Windows.Forms.ToolStrip)toolStrip).BackColor = color;
        }
        /// <summary>
        /// Live items collection; AddToolStripItems appends to it.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetToolStripItems(object toolStrip)
        {
            return ((System.Windows.Forms.ToolStrip)toolStrip).Items;
        }
        /// <summary>
        /// Items keep the array's order on the strip; a null array throws ArgumentNullException.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void AddToolStripItems(object items, object newItems)
        {
            ((System.Windows.Forms.ToolStripItemCollection)items).AddRange((System.Windows.Forms.ToolStripItem[])newItems);
        }
        /// <summary>
        /// ResourceManager.GetObject returns null when no resource has this name, and SetItemImage
        /// then leaves the item without an image.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetResourceObject(object resources, object name)
        {
            return ((System.Resources.ResourceManager)resources).GetObject((string)name);
        }
        /// <summary>
        /// The image must be an Image; a null one clears the item's picture.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetItemImage(object item, object image)
        {
            ((System.Windows.Forms.ToolStripItem)item).Image = (System.Drawing.Image)image;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetItemName(object item, object name)
        {
            ((System.Windows.Forms.ToolStripItem)item).Name = (string)name;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetItemSize(object item, System.Drawing.Size size)
        {
            ((System.Windows.Forms.ToolStripItem)item).Size = size;
        }
        /// <summary>
        /// Shown according to the item's display style; with image-only display the text is not
        /// visible.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetItemText(object item, object text)
        {
            ((System.Windows.Forms.ToolStripItem)item).Text = (string)text;
        }
        /// <summary>
        /// Each call adds another subscription, so attaching twice runs the handler twice per
        /// click.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void AddItemClickHandler(object item, object handler)
        {
            ((System.Windows.Forms.ToolStripItem)item).Click += (System.EventHandler)handler;
        }
    }
}
