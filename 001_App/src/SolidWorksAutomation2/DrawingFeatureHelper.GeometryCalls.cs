/*
 * Wraps single SolidWorks interop calls behind methods that take and return plain object, so
 * callers can hold documents, features, faces, edges, notes and bodies without naming interop
 * types. Each wrapper casts its argument to the interface it needs and makes one call or property
 * read. An argument of the wrong type throws InvalidCastException, and a null one reaches the
 * member call and throws NullReferenceException. Several wrappers act on the current selection, so
 * the select wrappers have to run first. A few wrappers only forward to the settings form, the
 * clock, Math.Abs, string methods or the bootstrapper.
 */
using System;

namespace SolidWorksAutomation2
{
        internal partial class DrawingFeatureHelper
        {

            /// <summary>
            /// NoInlining stops the JIT from folding this wrapper into its caller, so each interop
            /// call keeps its own stack frame; the other wrappers here carry the same attribute.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static bool EditSuppress(object model)
            {
                // EditSuppress2 suppresses whatever is selected in the model, so call SelectEntity
                // or SelectEntityByMark first; an empty selection gives false.
                return ((SolidWorks.Interop.sldworks.IModelDoc2)model).EditSuppress2();
            }

            /// <summary>
            /// Ignores any document and forwards to the main settings form, so the result is that
            /// form's cached value and changes only when the form's cache does.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static double ReadDoubleValue()
            {
                return SettingsApp.MainForm.GetCachedDelaySeconds();
            }

            /// <summary>
            /// Returns the sketch's line count as an int; only the ISketch cast can fail here, not
            /// an empty sketch.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static int GetSketchLineCount(object sketch)
            {
                return ((SolidWorks.Interop.sldworks.ISketch)sketch).GetLineCount();
            }

            /// <summary>
            /// Returns an ICustomBendAllowance as object, meant to be passed to ReadBendAllowance,
            /// ReadBendDeduction, ReadKFactor and ReadBendAllowanceType.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static object ReadCustomBendAllowance(object featureData)
            {
                return ((SolidWorks.Interop.sldworks.ISheetMetalFeatureData)featureData).GetCustomBendAllowance();
            }

            /// <summary>
            /// Lengths read through the API, such as this bend radius, are in meters, so a 2 mm
            /// radius reads back as 0.002.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static double ReadSheetMetalBendRadius(object featureData)
            {
                return ((SolidWorks.Interop.sldworks.ISheetMetalFeatureData)featureData).BendRadius;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static double ReadBendAllowance(object bendAllowance)
            {
                return ((SolidWorks.Interop.sldworks.ICustomBendAllowance)bendAllowance).BendAllowance;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static double ReadBendDeduction(object bendAllowance)
            {
                return ((SolidWorks.Interop.sldworks.ICustomBendAllowance)bendAllowance).BendDeduction;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static double ReadKFactor(object bendAllowance)
            {
                return ((SolidWorks.Interop.sldworks.ICustomBendAllowance)bendAllowance).KFactor;
            }

            /// <summary>
            /// The type code says which of the allowance, deduction or K-factor values is in force,
            /// so read it before choosing which of those three to use.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static int ReadBendAllowanceType(object bendAllowance)
            {
                return ((SolidWorks.Interop.sldworks.ICustomBendAllowance)bendAllowance).Type;
            }

            /// <summary>
            /// Returns an array of bodies as object; the body type code and visibleOnly filter
            /// which bodies the part reports.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static object GetPartBodies(object part, int bodyType, bool visibleOnly)
            {
                return ((SolidWorks.Interop.sldworks.IPartDoc)part).GetBodies2(bodyType, visibleOnly);
            }

            /// <summary>
            /// Area comes back in square meters, so a 10 mm by 20 mm face gives 0.0002.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static double GetFaceArea(object face)
            {
                return ((SolidWorks.Interop.sldworks.IFace2)face).GetArea();
            }

            /// <summary>
            /// With append false the entity replaces the current selection; with true it is added,
            /// which lets several entities be selected before one edit call.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static bool SelectEntity(object entity, bool append, object selectData)
            {
                return ((SolidWorks.Interop.sldworks.IEntity)entity).Select4(append, (SolidWorks.Interop.sldworks.SelectData)selectData);
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static int GetFaceEdgeCount(object face)
            {
                return ((SolidWorks.Interop.sldworks.IFace2)face).GetEdgeCount();
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static object GetFaceEdges(object face)
            {
                return ((SolidWorks.Interop.sldworks.IFace2)face).GetEdges();
            }

            /// <summary>
            /// The curve returned here has no start or end of its own, so GetCurveLength needs the
            /// edge's parameter range to measure just that edge.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static object GetEdgeCurve(object edge)
            {
                return ((SolidWorks.Interop.sldworks.IEdge)edge).GetCurve();
            }

            /// <summary>
            /// Measures the curve only between the two parameters, in meters; passing the same
            /// value for both gives zero length.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static double GetCurveLength(object curve, double startParameter, double endParameter)
            {
                return ((SolidWorks.Interop.sldworks.ICurve)curve).GetLength3(startParameter, endParameter);
            }

            /// <summary>
            /// The view name is cast to string, so a non-string argument throws
            /// InvalidCastException before SolidWorks is called.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static bool ActivateDrawingView(object drawing, object viewName)
            {
                return ((SolidWorks.Interop.sldworks.IDrawingDoc)drawing).ActivateView((string)viewName);
            }

            /// <summary>
            /// Notes form a chain: start here and call GetNextNote on each result until it returns
            /// null.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static object GetFirstViewNote(object view)
            {
                return ((SolidWorks.Interop.sldworks.IView)view).GetFirstNote();
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static object GetNoteText(object note)
            {
                return ((SolidWorks.Interop.sldworks.INote)note).GetText();
            }

            /// <summary>
            /// Gives the note text with its property links left unexpanded, while GetNoteText gives
            /// the text as shown.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static object GetNoteLinkedText(object note)
            {
                return ((SolidWorks.Interop.sldworks.INote)note).PropertyLinkedText;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static void SetNoteVisible(object note, bool visible)
            {
                ((SolidWorks.Interop.sldworks.INote)note).Visible = visible;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static object GetNoteName(object note)
            {
                return ((SolidWorks.Interop.sldworks.INote)note).GetName();
            }

            /// <summary>
            /// HideDimension acts on the selected dimension, so select the dimension before this
            /// call.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static void HideModelDimensions(object model)
            {
                ((SolidWorks.Interop.sldworks.IModelDoc2)model).HideDimension();
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static object GetNextNote(object note)
            {
                return ((SolidWorks.Interop.sldworks.INote)note).GetNext();
            }



            /// <summary>
            /// Local time from DateTime.Now, so differences taken across a daylight-saving change
            /// can be off by an hour.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static DateTime GetCurrentTime()
            {
                return DateTime.Now;
            }

            /// <summary>
            /// Returns false when SolidWorks refuses the change, for example when the folder is not
            /// a cut-list folder.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static bool SetAutomaticCutList2(object bodyFolder, bool enabled)
            {
                return ((SolidWorks.Interop.sldworks.IBodyFolder)bodyFolder).SetAutomaticCutList(enabled);
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static bool RefreshCutList(object bodyFolder)
            {
                return ((SolidWorks.Interop.sldworks.IBodyFolder)bodyFolder).UpdateCutList();
            }

            /// <summary>
            /// Math.Abs on a double never overflows; NaN stays NaN and -0.0 becomes 0.0.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static double GetAbsoluteValue(double value)
            {
                return Math.Abs(value);
            }

            /// <summary>
            /// Returns an array of six doubles in meters, the minimum corner then the maximum
            /// corner, for example [0,0,0,0.1,0.05,0.01] for a 100 by 50 by 10 mm plate.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static object GetBodyBoundingBox(object body)
            {
                return ((SolidWorks.Interop.sldworks.IBody2)body).GetBodyBox();
            }

            /// <summary>
            /// With exact true SolidWorks fits the box more tightly but works longer than with
            /// false.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static object GetPartBoundingBox(object part, bool exact)
            {
                return ((SolidWorks.Interop.sldworks.IPartDoc)part).GetPartBox(exact);
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static object GetAssemblyBox(object assembly, int options)
            {
                return ((SolidWorks.Interop.sldworks.IAssemblyDoc)assembly).GetBox(options);
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static bool IsPartWeldment(object part)
            {
                return ((SolidWorks.Interop.sldworks.IPartDoc)part).IsWeldment();
            }

            /// <summary>
            /// Density is in kilograms per cubic meter; the result is an array of mass values
            /// derived from the body's volume and that density.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static object GetBodyMassProperties(object body, double density)
            {
                return ((SolidWorks.Interop.sldworks.IBody2)body).GetMassProperties(density);
            }

            /// <summary>
            /// Returns -1 when the character is absent, so test for a negative result before using
            /// it as an index.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static int FindCharIndex(object text, char value)
            {
                return ((string)text).IndexOf(value);
            }

            /// <summary>
            /// TrimEnd with a null or empty char array trims trailing whitespace instead of no
            /// characters.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static object TrimTrailingChars(object text, object trimChars)
            {
                return ((string)text).TrimEnd((char[])trimChars);
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static object GetComponentBody(object component)
            {
                return ((SolidWorks.Interop.sldworks.IComponent2)component).GetBody();
            }

            /// <summary>
            /// Faces also form a chain: start with this face and call GetNextFace2 until it returns
            /// null.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static object GetBodyFirstFace(object body)
            {
                return ((SolidWorks.Interop.sldworks.IBody2)body).GetFirstFace();
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static object GetModelEntityName(object model, object entity)
            {
                return ((SolidWorks.Interop.sldworks.IModelDoc2)model).GetEntityName(entity);
            }

            /// <summary>
            /// The mark travels with the selection so a later feature call can tell the roles of
            /// several selected entities apart.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static bool SelectEntityByMark(object entity, bool append, int mark)
            {
                return ((SolidWorks.Interop.sldworks.IEntity)entity).SelectByMark(append, mark);
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static object GetNextFace2(object face)
            {
                return ((SolidWorks.Interop.sldworks.IFace2)face).GetNextFace();
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static object GetBodyEdges(object body)
            {
                return ((SolidWorks.Interop.sldworks.IBody2)body).GetEdges();
            }

            /// <summary>
            /// Only reruns the static bootstrapper; no document or SolidWorks object is touched
            /// directly here.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static void ResetSession()
            {
                StaticInitializer.Bootstrapper.Run();
            }
            /// <summary>
            /// Holds three strings; a default instance has all three null, so readers must handle
            /// null.
            /// </summary>
            internal struct FeatureInfo
            {
                internal string FirstText;
                internal string SecondText;
                internal string ThirdText;
            }
        }
}
