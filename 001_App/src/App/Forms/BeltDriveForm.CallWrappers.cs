using System;
using System.Drawing;
using System.Windows.Forms;

namespace App.Forms
{
	internal partial class BeltDriveForm : Form
	{
        /// <summary>
        /// Every helper here carries NoInlining, so the JIT keeps each one as its own call. Each
        /// casts its object arguments: a wrong type throws InvalidCastException, and a null target
        /// fails at the member access. Setting Visible true on a tool item only records intent; the
        /// getter still reports false while its parent is hidden.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetToolItemVisible(object item, bool visible)
        {
            ((ToolStripItem)item).Visible = visible;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool FocusControl(object control)
        {
            // Focus returns false without throwing when the control can't take focus, such as when
            // it is hidden, disabled or has no handle yet.
            return ((Control)control).Focus();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetTableColumns(object table)
        {
            return ((System.Data.DataTable)table).Columns;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object AddTableColumn(object columns, object columnName, System.Type columnType)
        {
            // A name already used by another column in the table throws DuplicateNameException.
            return ((System.Data.DataColumnCollection)columns).Add((String)columnName, columnType);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object CreateTableRow(object table)
        {
            // NewRow builds a detached row with the table's columns and defaults. It is not
            // counted or found in Rows until AddTableRow adds it.
            return ((System.Data.DataTable)table).NewRow();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetTableRows(object table)
        {
            return ((System.Data.DataTable)table).Rows;
        }

        /// <summary>
        /// A row can be added only once and only to the table that created it. A second add or a
        /// foreign row throws ArgumentException.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void AddTableRow(object rows, object row)
        {
            ((System.Data.DataRowCollection)rows).Add((System.Data.DataRow)row);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetRowAt(object rows, int index)
        {
            // Indexes are zero-based in insertion order. An index at or beyond Count throws
            // IndexOutOfRangeException.
            return ((System.Data.DataRowCollection)rows)[index];
        }

        /// <summary>
        /// The column index is zero-based. A value that can't be stored as the column's type throws
        /// ArgumentException.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetRowValue(object row, int index, object value)
        {
            ((System.Data.DataRow)row)[index] = value;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object ReadMeasureSource(object model)
        {
            return ((Orbital.Simulation.OrbitalPairModel)model).PrimaryBody();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static double ReadMeasureLength(object model)
        {
            return ((Orbital.Simulation.OrbitalPairModel)model).Momentum;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int ReadMeasureCount(object model)
        {
            return ((Orbital.Simulation.OrbitalPairModel)model).CountIterations();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static double ReadHolderValue(object settings)
        {
            return ((ProfileData.BendSettings)settings).PitchDiameter;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static double ReadHolderScaled(object settings)
        {
            return ((ProfileData.BendSettings)settings).GetScaledValue();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static double ReadHolderTotal(object settings)
        {
            return ((ProfileData.BendSettings)settings).GetTotal();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void ShowControl(object control)
        {
            ((Control)control).Show();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool IsSessionActive()
        {
            return ClipboardTools.ClipboardReader.HasActiveSession();
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SendHostSignal(int signal)
        {
            AppState.ControlFlagHelper.SendSignal(signal);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void ApplyMetrics(object model, object body)
        {
            ((Orbital.Simulation.OrbitalPairModel)model).LinkNodes((PanelSpec.Body)body);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int GetTextLength(object text)
        {
            // Counts UTF-16 code units, so a character outside the Basic Multilingual Plane counts
            // as 2. A null string throws NullReferenceException.
            return ((String)text).Length;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void ClearComboItems(object items)
        {
            ((ComboBox.ObjectCollection)items).Clear();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static double RoundValue(double value)
        {
            // With no MidpointRounding argument, halves go to the even neighbour: 0.5 gives 0, 1.5
            // gives 2, 2.5 gives 2. NaN and infinities pass through unchanged.
            return Math.Round(value);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int AddComboItem(object items, object item)
        {
            // Returns the zero-based index where the item landed. In a sorted combo box that is
            // its sorted position, not the end. A null item throws ArgumentNullException.
            return ((ComboBox.ObjectCollection)items).Add(item);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static double ReadMeasureWeight(object model)
        {
            return ((Orbital.Simulation.OrbitalPairModel)model).ScaledRate();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static double SquareRootValue(double value)
        {
            // A negative input gives NaN, not an exception: the square root of -4 is NaN.
            return Math.Sqrt(value);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static double RoundToDigits(double value, int digits)
        {
            // digits must be 0 to 15 or ArgumentOutOfRangeException is thrown. Halves go to even,
            // so 1.25 at one digit gives 1.2. Decimal halves that aren't exact in binary round by
            // their stored value instead.
            return Math.Round(value, digits);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static DialogResult ShowFormDialog(object form)
        {
            // Blocks until the form closes. Closing a dialog hides the form without disposing it,
            // so the caller disposes it afterwards.
            return ((Form)form).ShowDialog();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetNewLineText()
        {
            // On Windows this is the two characters carriage return and line feed.
            return Environment.NewLine;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object JoinThreeStrings(object first, object second, object third)
        {
            // Null arguments are treated as empty strings, so the result is never null.
            return string.Concat((String)first, (String)second, (String)third);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static DialogResult ShowMessageWithCaption(object text, object caption)
        {
            return MessageBox.Show((String)text, (String)caption);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void RaiseFormPaint(object form, object args)
        {
            ((BeltDriveForm)form).OnPaint((PaintEventArgs)args);
        }

        /// <summary>
        /// If either argument is NaN the result is NaN, so a NaN is not filtered out.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static double MaxOfDoubles(double first, double second)
        {
            return Math.Max(first, second);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int GetControlWidth(object control)
        {
            return ((Control)control).Width;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int GetControlHeight(object control)
        {
            return ((Control)control).Height;
        }

        /// <summary>
        /// As with the double version, a NaN argument makes the result NaN.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static float MinOfSingles(float first, float second)
        {
            return Math.Min(first, second);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object CreateDrawingSurface(object control)
        {
            // The caller owns the returned Graphics and must dispose it. Anything drawn through it
            // is not kept and is wiped at the control's next repaint.
            return ((Control)control).CreateGraphics();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void ClearSurface(object graphics, Color color)
        {
            ((System.Drawing.Graphics)graphics).Clear(color);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int ConvertSingleToInt(float value)
        {
            // Convert.ToInt32 rounds to the nearest integer with halves going to even, instead of
            // truncating: 2.5f gives 2, 3.5f gives 4, -1.5f gives -2. NaN or a value outside the
            // int range throws OverflowException rather than wrapping.
            return Convert.ToInt32(value);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void DrawEllipseShape(object graphics, object pen, float x, float y, float width, float height)
        {
            ((System.Drawing.Graphics)graphics).DrawEllipse((Pen)pen, x, y, width, height);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static Color GetControlBackColor(object control)
        {
            return ((Control)control).BackColor;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool AreColorsEqual(Color first, Color second)
        {
            // Color == also compares the name and known-colour state, not only ARGB, so Color.Red
            // and Color.FromArgb(255, 0, 0) are not equal. Compare ToArgb() values when only the
            // shade matters.
            return first == second;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void DrawArcShape(object graphics, object pen, RectangleF bounds, float startAngle, float sweepAngle)
        {
            ((System.Drawing.Graphics)graphics).DrawArc((Pen)pen, bounds, startAngle, sweepAngle);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetControlFont(object control)
        {
            return ((Control)control).Font;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void DrawTextLabel(object graphics, object text, object font, object brush, float x, float y)
        {
            ((System.Drawing.Graphics)graphics).DrawString((String)text, (Font)font, (Brush)brush, x, y);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int ConvertDoubleToInt(double value)
        {
            // Same rounding as the float overload: 2.7 gives 3 where a cast would give 2, and 0.5
            // gives 0. NaN or out-of-range values throw OverflowException.
            return Convert.ToInt32(value);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void DrawLineSegment(object graphics, object pen, int x1, int y1, int x2, int y2)
        {
            ((System.Drawing.Graphics)graphics).DrawLine((Pen)pen, x1, y1, x2, y2);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static float ConvertIntToSingle(int value)
        {
            // float holds integers exactly only up to 16777216 (2^24). Above that, neighbours
            // collapse: 16777217 comes back as 16777216.
            return Convert.ToSingle(value);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetHostValue()
        {
            return AppState.ControlFlagHelper.GetValue();

        }


        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool IsLicenseValid()
        {
            return ehWV07ZjgmLuY0h58gp.ScriptHost.IsLicenseValid();

        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool SetHostFlag(bool flag)
        {
            return AppState.ControlFlagHelper.SetFlag(flag);

        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int GetHostCount()
        {
            return AppState.ControlFlagHelper.GetCount();

        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int GetCollectionCount(object collection)
        {
            // The cast to the shared base class lets this read Count from both row and column
            // collections.
            return ((System.Data.InternalDataCollectionBase)collection).Count;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static DialogResult ShowMessage(object text)
        {
            return MessageBox.Show((String)text);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object ResolveHostObject(object key)
        {
            return AppState.ControlFlagHelper.ResolveObject((key));
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetModelDocVisible(object model, bool visible)
        {
            ((SolidWorks.Interop.sldworks.IModelDoc2)model).Visible = visible;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object JoinStrings(object parts)
        {
            // A null array throws ArgumentNullException, and null elements count as empty. The
            // array must really be string[]: an object[] of strings fails the cast.
            return string.Concat((String[])parts);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool SetModelTitle(object model, object title)
        {
            return ((SolidWorks.Interop.sldworks.IModelDoc2)model).SetTitle2((String)title);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetModelParameter(object model, object name)
        {
            return ((SolidWorks.Interop.sldworks.IModelDoc2)model).Parameter((String)name);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int SetDimensionSystemValue(object dimension, double value, int configurationOption)
        {
            // SetSystemValue2 takes system units, meters for lengths and radians for angles,
            // whatever the document's display units are. A 25 mm length is passed as 0.025.
            // configurationOption decides which configurations receive the change.
            return ((SolidWorks.Interop.sldworks.IDimension)dimension).SetSystemValue2(value, configurationOption);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetSelectionManager(object model)
        {
            return ((SolidWorks.Interop.sldworks.IModelDoc2)model).SelectionManager;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void ClearModelSelection(object model, bool all)
        {
            ((SolidWorks.Interop.sldworks.IModelDoc2)model).ClearSelection2(all);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetModelExtension(object model)
        {
            return ((SolidWorks.Interop.sldworks.IModelDoc2)model).Extension;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool SelectEntityById(object extension, object name, object type, double x, double y, double z, bool append, int mark, object callout, int selectOption)
        {
            // With append false, the current selection is replaced rather than extended. mark tags
            // the selected item for features that read marked selections. Returns false when
            // nothing matched the name and type.
            return ((SolidWorks.Interop.sldworks.IModelDocExtension)extension).SelectByID2((string)name, (String)type, x, y, z, append, mark, (SolidWorks.Interop.sldworks.Callout)callout, selectOption);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetFeatureManager(object model)
        {
            return ((SolidWorks.Interop.sldworks.IModelDoc2)model).FeatureManager;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object CreateLinearPattern(object featureManager, int count1, double spacing1, int count2, double spacing2, bool flip1, bool flip2, object name1, object name2, bool seedOnly)
        {
            // The pattern is built from the current selection of seed features and direction
            // references, so that selection must be in place before this call. It returns null
            // when the pattern can't be built.
            return ((SolidWorks.Interop.sldworks.IFeatureManager)featureManager).FeatureLinearPattern2(count1, spacing1, count2, spacing2, flip1, flip2, (String)name1, (String)name2, seedOnly);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool SetSelectedFeatureProperties(object model, int color, double ambient, double diffuse, double specular, double shininess, double transparency, double emission, bool useDefault, bool suppressed, object name)
        {
            // Applies to whatever features are selected at the moment of the call, so the
            // selection must be made first.
            return ((SolidWorks.Interop.sldworks.IModelDoc2)model).SelectedFeatureProperties(color, ambient, diffuse, specular, shininess, transparency, emission, useDefault, suppressed, (String)name);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void ShowNamedModelView(object model, object viewName, int viewId)
        {
            ((SolidWorks.Interop.sldworks.IModelDoc2)model).ShowNamedView2((String)viewName, viewId);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetSketchManager(object model)
        {
            return ((SolidWorks.Interop.sldworks.IModelDoc2)model).SketchManager;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void InsertSketchMode(object sketchManager, bool rebuild)
        {
            ((SolidWorks.Interop.sldworks.ISketchManager)sketchManager).InsertSketch(rebuild);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void ZoomModelToFit(object model)
        {
            ((SolidWorks.Interop.sldworks.IModelDoc2)model).ViewZoomtofit2();
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static double ReadHolderBase(object settings)
        {
            return ((ProfileData.BendSettings)settings).GetBaseValue();
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object CreateCircleSketch(object sketchManager, double x, double y, double z, double radius)
        {
            // Centre and radius are in meters and are placed in the active sketch. A radius of
            // 0.01 is a 20 mm circle. Returns null when no sketch is open.
            return ((SolidWorks.Interop.sldworks.ISketchManager)sketchManager).CreateCircleByRadius(x, y, z, radius);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object CreateExtrusionFeature(object featureManager, bool singleDirection, bool flipSide, bool reverseDirection, int endCondition1, int endCondition2, double depth1, double depth2, bool draft1, bool draft2, bool draftOutward1, bool draftOutward2, double draftAngle1, double draftAngle2, bool offsetReverse1, bool offsetReverse2, bool translateSurface1, bool translateSurface2, bool merge, bool useFeatureScope, bool useAutoSelect, int startCondition, double startOffset, bool flipStartOffset)
        {
            // The extrusion consumes the sketch that is selected or was just closed. It returns
            // null when there is no usable profile, so the result must be checked before use.
            return ((SolidWorks.Interop.sldworks.IFeatureManager)featureManager).FeatureExtrusion2(singleDirection, flipSide, reverseDirection, endCondition1, endCondition2, depth1, depth2, draft1, draft2, draftOutward1, draftOutward2, draftAngle1, draftAngle2, offsetReverse1, offsetReverse2, translateSurface1, translateSurface2, merge, useFeatureScope, useAutoSelect, startCondition, startOffset, flipStartOffset);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetContourSelectionEnabled(object selectionManager, bool enabled)
        {
            ((SolidWorks.Interop.sldworks.ISelectionMgr)selectionManager).EnableContourSelection = enabled;
        }
        /// <summary>
        /// A NaN argument makes the result NaN rather than returning the other value.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static double MinOfDoubles(double first, double second)
        {
            return Math.Min(first, second);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object CreateCutFeature(object featureManager, bool singleDirection, bool flipSide, bool reverseDirection, int endCondition1, int endCondition2, double depth1, double depth2, bool draft1, bool draft2, bool draftOutward1, bool draftOutward2, double draftAngle1, double draftAngle2, bool offsetReverse1, bool offsetReverse2, bool translateSurface1, bool translateSurface2, bool normalCut, bool useFeatureScope, bool useAutoSelect, bool assemblyFeatureScope, bool autoSelectComponents, bool propagateFeatureToParts, int startCondition, double startOffset, bool flipStartOffset)
        {
            // Like the extrusion, the cut works from the current sketch or selection and returns
            // null when it cannot be made.
            return ((SolidWorks.Interop.sldworks.IFeatureManager)featureManager).FeatureCut3(singleDirection, flipSide, reverseDirection, endCondition1, endCondition2, depth1, depth2, draft1, draft2, draftOutward1, draftOutward2, draftAngle1, draftAngle2, offsetReverse1, offsetReverse2, translateSurface1, translateSurface2, normalCut, useFeatureScope, useAutoSelect, assemblyFeatureScope, autoSelectComponents, propagateFeatureToParts, startCondition, startOffset, flipStartOffset);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static float ConvertDoubleToSingle(double value)
        {
            // This cast never throws. Doubles beyond the float range become infinity, and digits
            // past about seven significant are lost: 0.1 becomes 0.100000001490116.
            return (float)value;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object RunProbe(object curve, float position)
        {
            return ((Keyways.BendCurveData)curve).Probe(position);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void ZoomModelTo(object model, double x1, double y1, double z1, double x2, double y2, double z2)
        {
            ((SolidWorks.Interop.sldworks.IModelDoc2)model).ViewZoomTo2(x1, y1, z1, x2, y2, z2);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object CreateCornerRectangleSketch(object sketchManager, double x1, double y1, double z1, double x2, double y2, double z2)
        {
            // The two points are opposite corners in meters, placed in the active sketch.
            return ((SolidWorks.Interop.sldworks.ISketchManager)sketchManager).CreateCornerRectangle(x1, y1, z1, x2, y2, z2);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetConfigurationManager(object model)
        {
            return ((SolidWorks.Interop.sldworks.IModelDoc2)model).ConfigurationManager;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetActiveConfiguration(object configurationManager)
        {
            return ((SolidWorks.Interop.sldworks.IConfigurationManager)configurationManager).ActiveConfiguration;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetConfigurationName(object configuration, object name)
        {
            ((SolidWorks.Interop.sldworks.IConfiguration)configuration).Name = (String)name;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetConfigurationName(object configuration)
        {
            return ((SolidWorks.Interop.sldworks.IConfiguration)configuration).Name;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetCustomPropertyManager(object extension, object configurationName)
        {
            return ((SolidWorks.Interop.sldworks.IModelDocExtension)extension).get_CustomPropertyManager((String)configurationName);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetHostDocument()
        {
            return AppState.ControlFlagHelper.GetDocument();

        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int AddCustomProperty(object propertyManager, object name, int type, object value)
        {
            // The value is passed as text even for numeric property types. The int result is a
            // status code, not a count.
            return ((SolidWorks.Interop.sldworks.ICustomPropertyManager)propertyManager).Add2((String)name, type, (String)value);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool SetUserPreference(object model, int preference, bool enabled)
        {
            return ((SolidWorks.Interop.sldworks.IModelDoc2)model).SetUserPreferenceToggle(preference, enabled);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool RebuildModel(object model)
        {
            // Returns false when the rebuild fails, which leaves errors in the model instead of
            // throwing.
            return ((SolidWorks.Interop.sldworks.IModelDoc2)model).EditRebuild3();
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void ClearModelRelations(object model)
        {
            ((SolidWorks.Interop.sldworks.IModelDoc2)model).DeleteAllRelations();

        }
        /// <summary>
        /// Angles are in radians, so degrees must be multiplied by π/180 first: 90 degrees is about
        /// 1.5708.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static double SineValue(double angle)
        {
            return Math.Sin(angle);
        }
        /// <summary>
        /// Near π/2 the result is very large but finite, because π/2 has no exact double value.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static double TangentValue(double angle)
        {
            return Math.Tan(angle);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static double CosineValue(double angle)
        {
            return Math.Cos(angle);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static double GetDimensionValue(object dimension, object configurationName)
        {
            return ((SolidWorks.Interop.sldworks.IDimension)dimension).GetValue2((String)configurationName);
        }
        /// <summary>
        /// Never throws for doubles, unlike the integer overloads at MinValue. Negative zero comes
        /// back as positive zero.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static double AbsoluteValue(double value)
        {
            return Math.Abs(value);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void LogMessage(object message)
        {
            TextFileUtilities.FileTextHelpers.ShowDebugMessage(message);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static double GetMetricsHeight(object body)
        {
            return ((PanelSpec.Body)body).PlateHeight;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static double ArcSineValue(double value)
        {
            // Input outside -1 to 1 gives NaN. The result is in radians between -π/2 and π/2: an
            // input of 0.5 gives about 0.5236.
            return Math.Asin(value);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static double GetDimensionRawValue(object dimension)
        {
            return ((SolidWorks.Interop.sldworks.IDimension)dimension).Value;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void EditActiveSketch(object model)
        {
            ((SolidWorks.Interop.sldworks.IModelDoc2)model).EditSketch();
        }
    }
}
