/*
 * Static forwarding helpers on MainForm for tree nodes, tool strips, combo boxes, grid rows, cells
 * and columns, list and dictionary counts, SolidWorks components, bodies and faces, and a range of
 * the application's own helper classes. Each helper takes its arguments untyped, then either casts
 * them and calls one member or passes them unchanged to one static method elsewhere, returning
 * that result as object, int, bool or double. No helper keeps state. NoInlining keeps each one a
 * separate call frame. A cast to the wrong runtime type throws InvalidCastException here, before
 * the target code runs.
 */
using System;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;

namespace App.Views
{
    internal partial class MainForm : Form
    {
        /// <summary>
        /// Casts c to a Bootstrapper and d to a SolidWorks AssemblyDoc, then runs that object's
        /// ProcessAssembly on the assembly; a null d passes through the cast unchanged.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void ProcessAssembly(object c, object d)
        {
            ((ComponentTools.Bootstrapper)c).ProcessAssembly((SolidWorks.Interop.sldworks.AssemblyDoc)d);
        }
        /// <summary>
        /// Indexes a TreeNodeCollection by position; valid indexes run from 0 to Count minus 1, as
        /// the WinForms indexer requires.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetTreeNodeAt(object c, int d)
        {
            return ((System.Windows.Forms.TreeNodeCollection)c)[d];
        }
        /// <summary>
        /// Expand opens only this node's own level of children; nested descendants keep their own
        /// expanded state.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void ExpandTreeNode(object c)
        {
            ((System.Windows.Forms.TreeNode)c).Expand();
        }
        /// <summary>
        /// Hands the integer unchanged to SolidWorksDocumentHelper.TrimOpenDocuments; no range
        /// check is made here.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void ReportErrorCode(int c)
        {
            ActiveDocumentAccess.SolidWorksDocumentHelper.TrimOpenDocuments(c);
        }
        /// <summary>
        /// Casts c to an AssemblyInspector and d to string, and returns whatever ParseComponentName
        /// yields; a d that is not a string throws InvalidCastException.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object FindNodeByName(object c, object d)
        {
            return ((ModelTools.AssemblyInspector)c).ParseComponentName((string)d);
        }
        /// <summary>
        /// Reads Message from any Exception subtype, because the cast accepts derived exceptions.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetExceptionMessage(object c)
        {
            return ((System.Exception)c).Message;
        }
        /// <summary>
        /// Passes the code and the payload unchanged to DiagnosticLogger.ReportWithCode.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void UpdateControlState(int c, object d)
        {
            DiagnosticsLogging.DiagnosticLogger.ReportWithCode(c, d);
        }
        /// <summary>
        /// Forwards c untouched to WindowAutomator.Reset, so any type check happens inside that
        /// method.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void ResetTreeNode(object c)
        {
            ProcessAutomation.WindowAutomator.Reset(c);
        }
        /// <summary>
        /// Asks the SolidWorks component interface whether the component is mirrored; c must
        /// implement IComponent2.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool IsComponentMirrored(object c)
        {
            return ((SolidWorks.Interop.sldworks.IComponent2)c).IsMirrored();
        }
        /// <summary>
        /// Passes all three arguments, in order, to WindowAutomator.ApplyTwoReplacements.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void BindTreeNodeData(object c, object d, object e)
        {
            ProcessAutomation.WindowAutomator.ApplyTwoReplacements(c, d, e);
        }
        /// <summary>
        /// Starts an enumeration over a TreeNodeCollection; read each element with MoveToNextItem
        /// and then GetCurrentItem.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetNodeEnumerator(object c)
        {
            return ((System.Windows.Forms.TreeNodeCollection)c).GetEnumerator();
        }
        /// <summary>
        /// Current is only defined after MoveToNextItem has returned true for the same enumerator.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetCurrentItem(object c)
        {
            return ((System.Collections.IEnumerator)c).Current;
        }
        /// <summary>
        /// Returns the node's Name key, which string lookups in a TreeNodeCollection use, not its
        /// displayed Text.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetNodeName(object c)
        {
            return ((System.Windows.Forms.TreeNode)c).Name;
        }
        /// <summary>
        /// Returns the node's ImageIndex into the tree's image list.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int GetNodeImageIndex(object c)
        {
            return ((System.Windows.Forms.TreeNode)c).ImageIndex;
        }
        /// <summary>
        /// Advances the enumerator and returns false once it has moved past the last element, which
        /// ends a walk built from these helpers.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool MoveToNextItem(object c)
        {
            return ((System.Collections.IEnumerator)c).MoveNext();
        }
        /// <summary>
        /// The argument must implement IDisposable, or the cast throws InvalidCastException before
        /// Dispose is reached.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void DisposeResource(object c)
        {
            ((System.IDisposable)c).Dispose();
        }
        /// <summary>
        /// Stores any object, null included, as the node's Tag.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetNodeTag(object c, object d)
        {
            ((System.Windows.Forms.TreeNode)c).Tag = d;
        }
        /// <summary>
        /// Forwards the three arguments, in order, to TreeNodeHelper.AddTreeNode.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void LinkTreeNode(object c, object d, object e)
        {
            TreeNodes.TreeNodeHelper.AddTreeNode(c, d, e);
        }
        /// <summary>
        /// Delegates to CustomPropertyReader.ReadPropertyValue with the same two objects and flag.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object InvokeMemberRead(object c, object d, bool e)
        {
            return App.CustomProperties.CustomPropertyReader.ReadPropertyValue(c, d, e);
        }
        /// <summary>
        /// Takes the same argument shape as InvokeMemberRead, but calls
        /// CustomPropertyReader.GetFirstProperty.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object InvokeMemberWrite(object c, object d, bool e)
        {
            return App.CustomProperties.CustomPropertyReader.GetFirstProperty(c, d, e);
        }
        /// <summary>
        /// Forwards c to DiagnosticLogger.ReportNoStack.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void RefreshControl(object c)
        {
            DiagnosticsLogging.DiagnosticLogger.ReportNoStack(c);
        }
        /// <summary>
        /// Forwards c to DiagnosticLogger.ReportError.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void DetachControl(object c)
        {
            DiagnosticsLogging.DiagnosticLogger.ReportError(c);
        }
        /// <summary>
        /// IsDisposed turns true once the control has been disposed; after that, using the control
        /// can throw ObjectDisposedException.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool IsControlDisposed(object c)
        {
            return ((System.Windows.Forms.Control)c).IsDisposed;
        }
        /// <summary>
        /// Forwards c to DiagnosticLogger.ReportIfEnabled.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void ActivateControl(object c)
        {
            DiagnosticsLogging.DiagnosticLogger.ReportIfEnabled(c);
        }
        /// <summary>
        /// Parent is null for a top-level node, so callers reach the tree's own Nodes collection
        /// another way.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetParentNode(object c)
        {
            return ((System.Windows.Forms.TreeNode)c).Parent;
        }
        /// <summary>
        /// Index is the node's zero-based position within its parent's collection.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int GetNodeIndex(object c)
        {
            return ((System.Windows.Forms.TreeNode)c).Index;
        }
        /// <summary>
        /// Inserts node e at position d. WinForms throws ArgumentException if the node already sits
        /// in a tree, so it must first be removed, for example with RemoveTreeNode.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void InsertTreeNode(object c, int d, object e)
        {
            ((System.Windows.Forms.TreeNodeCollection)c).Insert(d, (System.Windows.Forms.TreeNode)e);
        }
        /// <summary>
        /// Removes the given node from this collection; later siblings move up by one position.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void RemoveTreeNode(object c, object d)
        {
            ((System.Windows.Forms.TreeNodeCollection)c).Remove((System.Windows.Forms.TreeNode)d);
        }
        /// <summary>
        /// Forwards c to DiagnosticLogger.ClearReport.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void RefreshUiState(object c)
        {
            DiagnosticsLogging.DiagnosticLogger.ClearReport(c);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void ConfigureGrid(object c, object d, bool e, bool o, object @as, bool by)
        {
            ((ExcelExport.OfficeExporter)c).ExportGridToExcel((System.Windows.Forms.DataGridView)d, e, o, (string)@as, by);
        }
        /// <summary>
        /// Form.Close raises FormClosing, and a handler there can cancel the close.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void CloseForm(object c)
        {
            ((System.Windows.Forms.Form)c).Close();
        }
        /// <summary>
        /// Uses the culture-sensitive StartsWith(string) overload; for example "Part1" starts with
        /// "Part", and an empty d always matches.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool StartsWithText(object c, object d)
        {
            return ((string)c).StartsWith((string)d);
        }
        /// <summary>
        /// Returns the result of MessageTemplates.BoolToText for the flag, not the boxed bool
        /// itself.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object BoxBoolean(bool c)
        {
            return TextFormatting.MessageTemplates.BoolToText(c);
        }
        /// <summary>
        /// Casts both d and e to string and adds them as an entry on the ResourceDescriptor.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void StoreSetting(object c, object d, object e)
        {
            ((Configuration.ResourceDescriptor)c).AddEntry((string)d, (string)e);
        }
        /// <summary>
        /// Forwards c and the four flags, in order, to CutListBuilder.InitializeState in
        /// CutListTools.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void ApplyViewOptions(object c, bool d, bool e, bool o, bool @as)
        {
            CutListTools.CutListBuilder.InitializeState(c, d, e, o, @as);
        }
        /// <summary>
        /// Counts a List of CutListExport.CutListBuilder; a list of any other element type fails
        /// the cast.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int GetItemRecordCount(object c)
        {
            return ((System.Collections.Generic.List<CutListExport.CutListBuilder>)c).Count;
        }
        /// <summary>
        /// Counts a List of ConfigHolder; a list of any other element type fails the cast.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int GetBodyRecordCount(object c)
        {
            return ((System.Collections.Generic.List<App.Config2.ConfigHolder>)c).Count;
        }
        /// <summary>
        /// Looks up a value by string key on the same kind of ResourceDescriptor that StoreSetting
        /// adds entries to.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object LoadSetting(object c, object d)
        {
            return ((Configuration.ResourceDescriptor)c).FindValue((string)d);
        }
        /// <summary>
        /// Asks the SolidWorks component whether it is the root component.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool IsRootComponent(object c)
        {
            return ((SolidWorks.Interop.sldworks.IComponent2)c).IsRoot();
        }
        /// <summary>
        /// Asks the SolidWorks component whether it is currently suppressed.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool IsComponentSuppressed(object c)
        {
            return ((SolidWorks.Interop.sldworks.IComponent2)c).IsSuppressed();
        }
        /// <summary>
        /// Returns the int from ComponentSuppressor.ApplySuppression for c.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int CountItems(object c)
        {
            return ComponentSuppression.ComponentSuppressor.ApplySuppression(c);
        }
        /// <summary>
        /// Returns AppState.CheckPendingSync directly; it takes no arguments.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool IsFeatureAvailable()
        {
            return App.State.AppState.CheckPendingSync();
        }
        /// <summary>
        /// Returns ModelInspector.FormatMass for c.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object ReadCollectionValue(object c)
        {
            return SolidWorksFeatures.ModelInspector.FormatMass(c);
        }
        /// <summary>
        /// Returns ModelInspector.FormatSurfaceArea for c.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetCollectionHandle(object c)
        {
            return SolidWorksFeatures.ModelInspector.FormatSurfaceArea(c);
        }
        /// <summary>
        /// Returns ModelInspector.FormatVolume for c, with d passed as its integer argument.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetCollectionItemAt(object c, int d)
        {
            return SolidWorksFeatures.ModelInspector.FormatVolume(c, d);
        }
        /// <summary>
        /// Returns AppState.EvaluateReadiness directly.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool IsAdvancedMode()
        {
            return App.State.AppState.EvaluateReadiness();
        }
        /// <summary>
        /// The global:: prefix resolves Geometry from the root namespace, so a Geometry name nested
        /// under App cannot capture the lookup. It returns BoxBuilder.GetModelBox.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object BuildParameter(object c, short d, int e)
        {
            return global::Geometry.BoundingBoxes.BoxBuilder.GetModelBox(c, d, e);
        }
        /// <summary>
        /// Of the BoundingBox helpers here, only this one hands the object a ModelDoc2. The four
        /// getters that follow read from the same kind of object.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetActiveDocument(object c, object d)
        {
            ((DocumentAccessors.BoundingBox)c).SetActiveDocument((SolidWorks.Interop.sldworks.ModelDoc2)d);
        }
        /// <summary>
        /// Returns GetDocumentHandle from the BoundingBox instance.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetDocumentHandle(object c)
        {
            return ((DocumentAccessors.BoundingBox)c).GetDocumentHandle();
        }
        /// <summary>
        /// Returns GetDocumentTitle from the BoundingBox instance.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetDocumentTitle(object c)
        {
            return ((DocumentAccessors.BoundingBox)c).GetDocumentTitle();
        }
        /// <summary>
        /// Returns GetDocumentPath from the BoundingBox instance.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetDocumentPath(object c)
        {
            return ((DocumentAccessors.BoundingBox)c).GetDocumentPath();
        }
        /// <summary>
        /// Returns GetDocumentModel from the BoundingBox instance.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetDocumentModel(object c)
        {
            return ((DocumentAccessors.BoundingBox)c).GetDocumentModel();
        }
        /// <summary>
        /// Casts c to a DrawingViewHelper and d to ModelDoc2, then passes the five flags, in order,
        /// to CollectDrawingInfo.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object ExportModel(object c, object d, bool e, bool o, bool @as, bool by, bool @do)
        {
            return ((SolidWorksDrawingTools2.DrawingViewHelper)c).CollectDrawingInfo((SolidWorks.Interop.sldworks.ModelDoc2)d, e, o, @as, by, @do);
        }
        /// <summary>
        /// Forwards the three objects to DocumentExporter.Dispatch and returns its result.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object DispatchCommand(object c, object d, object e)
        {
            return DocumentExport.DocumentExporter.Dispatch(c, d, e);
        }
        /// <summary>
        /// Returns AppState.ValidateSession directly.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool IsDebugMode()
        {
            return App.State.AppState.ValidateSession();
        }
        /// <summary>
        /// Returns AppState.ShouldRetry directly.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool IsTraceEnabled()
        {
            return App.State.AppState.ShouldRetry();
        }
        /// <summary>
        /// Forwards c to EntryImporter.SaveEntries.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void ReleaseComObject(object c)
        {
            Importer.EntryImporter.SaveEntries(c);
        }
        /// <summary>
        /// Returns the number of faces on the SolidWorks body.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int GetBodyFaceCount(object c)
        {
            return ((SolidWorks.Interop.sldworks.IBody2)c).GetFaceCount();
        }
        /// <summary>
        /// Returns the face area as a double, in the units the SolidWorks API reports.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static double GetFaceArea(object c)
        {
            return ((SolidWorks.Interop.sldworks.IFace2)c).GetArea();
        }
        /// <summary>
        /// Passes the value and the format arguments, in order, to
        /// NumericFormatter.FormatWithSuffix.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object CreateFace(double c, object d, short e, int o, bool @as)
        {
            return Conversions.NumericFormatter.FormatWithSuffix(c, d, e, o, @as);
        }
        /// <summary>
        /// Casts d to a SolidWorks Loop2 and returns FaceMetrics.GetRoundedLoopLength, with e
        /// passed as its integer argument.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static double ComputeLoopMeasure(object c, object d, int e)
        {
            return ((FaceGeometryAnalysis.FaceMetrics)c).GetRoundedLoopLength((SolidWorks.Interop.sldworks.Loop2)d, e);
        }
        /// <summary>
        /// Same signature as CreateFace, but it calls UnitConverter.FormatConverted; global::
        /// resolves Conversion from the root namespace.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object CreateSurface(double c, object d, short e, int o, bool @as)
        {
            return global::Conversion.UnitConverter.FormatConverted(c, d, e, o, @as);
        }
        /// <summary>
        /// Casts d to a SolidWorks Face2 and returns FaceMetrics.GetEdgeIndexTable for that face.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetFaceAnalysis(object c, object d)
        {
            return ((FaceGeometryAnalysis.FaceMetrics)c).GetEdgeIndexTable((SolidWorks.Interop.sldworks.Face2)d);
        }
        /// <summary>
        /// Reads Text from any ToolStripItem, so menu items, buttons and labels all qualify.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetMenuItemText(object c)
        {
            return ((System.Windows.Forms.ToolStripItem)c).Text;
        }
        /// <summary>
        /// Trim drops leading and trailing whitespace and returns a new string, for example "
        /// Part1 " becomes "Part1".
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object TrimText(object c)
        {
            return ((string)c).Trim();
        }
        /// <summary>
        /// Counts an ArrangedElementCollection, such as a control's layout children.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int GetArrangedElementCount(object c)
        {
            return ((System.Windows.Forms.Layout.ArrangedElementCollection)c).Count;
        }
        /// <summary>
        /// Indexes a ToolStripItemCollection by zero-based position.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetToolStripItemAt(object c, int d)
        {
            return ((System.Windows.Forms.ToolStripItemCollection)c)[d];
        }
        /// <summary>
        /// Returns the item's Tag, which is null if none was assigned.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetToolStripItemTag(object c)
        {
            return ((System.Windows.Forms.ToolStripItem)c).Tag;
        }
        /// <summary>
        /// RemoveAt shifts later items down, so after removing index 2 the former item 3 sits at 2.
        /// Removing several items while counting upward therefore skips entries.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void RemoveToolStripItemAt(object c, int d)
        {
            ((System.Windows.Forms.ToolStripItemCollection)c).RemoveAt(d);
        }
        /// <summary>
        /// Returns the ComboBox.ObjectCollection that ClearComboItems and AddComboItem expect.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetComboItems(object c)
        {
            return ((System.Windows.Forms.ToolStripComboBox)c).Items;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void ClearComboItems(object c)
        {
            ((System.Windows.Forms.ComboBox.ObjectCollection)c).Clear();
        }
        /// <summary>
        /// Enumerates a WinForms BaseCollection, such as the grid's row and column collections,
        /// through the shared MoveToNextItem and GetCurrentItem helpers.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetCollectionEnumerator(object c)
        {
            return ((System.Windows.Forms.BaseCollection)c).GetEnumerator();
        }
        /// <summary>
        /// DataGridViewBand is the base of both rows and columns, so this helper serves either.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool IsBandVisible(object c)
        {
            return ((System.Windows.Forms.DataGridViewBand)c).Visible;
        }
        /// <summary>
        /// Returns the column's Name, which the string indexers on grid cells and columns match
        /// against.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetColumnName(object c)
        {
            return ((System.Windows.Forms.DataGridViewColumn)c).Name;
        }
        /// <summary>
        /// Add returns the zero-based index at which the item was placed.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int AddComboItem(object c, object d)
        {
            return ((System.Windows.Forms.ComboBox.ObjectCollection)c).Add(d);
        }
        /// <summary>
        /// When the grid lets users add rows, Count also includes the blank new-row placeholder.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int GetRowCount(object c)
        {
            return ((System.Windows.Forms.DataGridViewRowCollection)c).Count;
        }
        /// <summary>
        /// Gets an enumerator from any IEnumerable, for use with MoveToNextItem and GetCurrentItem.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetEnumeratorFor(object c)
        {
            return ((System.Collections.IEnumerable)c).GetEnumerator();
        }
        /// <summary>
        /// Returns the row's cell collection for lookup by column name or by index.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetRowCells(object c)
        {
            return ((System.Windows.Forms.DataGridViewRow)c).Cells;
        }
        /// <summary>
        /// Looks up a cell by column Name; a name that matches no column throws ArgumentException.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetCellByName(object c, object d)
        {
            return ((System.Windows.Forms.DataGridViewCellCollection)c)[(string)d];
        }
        /// <summary>
        /// Returns the cell's stored Value, which may be null or a boxed value type.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetCellValue(object c)
        {
            return ((System.Windows.Forms.DataGridViewCell)c).Value;
        }
        /// <summary>
        /// A dictionary's key count equals its entry count.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int GetKeyCount(object c)
        {
            return ((System.Collections.Generic.Dictionary<string, int>.KeyCollection)c).Count;
        }
        /// <summary>
        /// Uses the culture-sensitive EndsWith(string) overload; an empty d always matches.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool EndsWithText(object c, object d)
        {
            return ((string)c).EndsWith((string)d);
        }
        /// <summary>
        /// Forwards both arguments to WindowAutomator.ApplyReplacement.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void RegisterTreeEntry(object c, object d)
        {
            ProcessAutomation.WindowAutomator.ApplyReplacement(c, d);
        }
        /// <summary>
        /// Casts d to string and returns ColumnManager.GetColumnIndex for it.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int GetStringIndex(object c, object d)
        {
            return ((GridColumnTools.ColumnManager)c).GetColumnIndex((string)d);
        }
        /// <summary>
        /// Selected works on any band, row or column.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool IsBandSelected(object c)
        {
            return ((System.Windows.Forms.DataGridViewBand)c).Selected;
        }
        /// <summary>
        /// Indexes the cell collection by column position rather than by name.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetCellAt(object c, int d)
        {
            return ((System.Windows.Forms.DataGridViewCellCollection)c)[d];
        }
        /// <summary>
        /// Assigns the cell's Value directly.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetCellValue(object c, object d)
        {
            ((System.Windows.Forms.DataGridViewCell)c).Value = d;
        }
        /// <summary>
        /// Returns TextHelpers2.Unwrap for c.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object UnwrapObject(object c)
        {
            return TextFileTools.TextHelpers2.Unwrap(c);
        }
        /// <summary>
        /// Returns FileHelper.GetTypeOrMemberName for c.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object ResolveResult(object c)
        {
            return FileTools.FileHelper.GetTypeOrMemberName(c);
        }
        /// <summary>
        /// Returns FileHelper.JoinLastTwoParts for c.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object ResolveFallbackResult(object c)
        {
            return FileTools.FileHelper.JoinLastTwoParts(c);
        }
        /// <summary>
        /// Forwards both objects and the integer to ModelPathFormatter.SelectRange.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object SelectRange(object c, object d, int e)
        {
            return DocumentPathTools.ModelPathFormatter.SelectRange(c, d, e);
        }
        /// <summary>
        /// ArrayList.Add returns the new item's index, which equals the old Count: adding to a
        /// 3-item list returns 3.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int AddListItem(object c, object d)
        {
            return ((System.Collections.ArrayList)c).Add(d);
        }
        /// <summary>
        /// Forwards the three arguments, in order, to DataGridHelper.CopyCellValuesBetweenColumns.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void InsertListItem(object c, object d, object e)
        {
            DataGridTools.DataGridHelper.CopyCellValuesBetweenColumns(c, d, e);
        }
        /// <summary>
        /// Returns the ArrayList's current Count.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int GetListItemCount(object c)
        {
            return ((System.Collections.ArrayList)c).Count;
        }
        /// <summary>
        /// Returns the Tag of a row or column band.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetBandTag(object c)
        {
            return ((System.Windows.Forms.DataGridViewBand)c).Tag;
        }
        /// <summary>
        /// Casts d to string and returns ColumnManager.GetIndexedValue for it.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetIndexedValue(object c, object d)
        {
            return ((GridColumnTools.ColumnManager)c).GetIndexedValue((string)d);
        }
        /// <summary>
        /// Changing the ArrayList after this enumerator is created makes its next MoveNext throw
        /// InvalidOperationException.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetListEnumerator(object c)
        {
            return ((System.Collections.ArrayList)c).GetEnumerator();
        }
        /// <summary>
        /// Looks up a column in the grid's column collection by its Name.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetColumnByName(object c, object d)
        {
            return ((System.Windows.Forms.DataGridViewColumnCollection)c)[(string)d];
        }
    }
}
