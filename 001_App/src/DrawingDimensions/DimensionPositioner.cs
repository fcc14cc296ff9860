/*
 * Records where every display dimension sits on a drawing and later moves each one back to that
 * spot, using the dimension's full name as the key. SaveDimensionPositions walks the drawing's
 * views and fills the savedPositions hashtable with each annotation's position.
 * RestoreDimensionPositions walks the views again and calls SetPosition for each name it finds in
 * that table. A save has to come before a restore, because a restore does nothing while
 * savedPositions is null. Both methods catch any exception, report it with a looked-up prefix and
 * return an empty string.
 */
using System.Collections.Generic;

namespace DrawingDimensions;

internal partial class DimensionPositioner
{
    private object resourceText1;

    private object resourceText2;

    private object resourceText3;

    /// <summary>
    /// Label passed to the constructor.
    /// </summary>
    internal object targetLabel;

    /// <summary>
    /// Whatever document the host reports as active, set by ReleaseDrawingReferences.
    /// </summary>
    internal object activeDrawingObject;

    /// <summary>
    /// The same object as activeDrawingObject, seen as a drawing, or null when the active document
    /// is not a drawing.
    /// </summary>
    internal object currentDrawing;

    private object sheetReader;

    /// <summary>
    /// Hashtable from dimension full name to the position object read from its annotation; null
    /// until the first save, and replaced by every save.
    /// </summary>
    internal object savedPositions;

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal DimensionPositioner(System.Windows.Forms.Label c)
    {
        resourceText1 = LookupString(476060);
        resourceText2 = LookupString(67082);
        resourceText3 = LookupString(261376);
        sheetReader = new DrawingExport2.DrawingSheetReader();
        targetLabel = c;
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal void ReleaseDrawingReferences()
    {
        // Both fields are cleared first, so they stay null if no document is active.
        activeDrawingObject = null;
        currentDrawing = null;
        activeDrawingObject = CreateBoxedValue(false);
        if (activeDrawingObject != null)
        {
            // The as-cast gives null instead of throwing when the active document is a part or an
            // assembly.
            currentDrawing = activeDrawingObject as SolidWorks.Interop.sldworks.DrawingDoc;
        }
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal string SaveDimensionPositions(SolidWorks.Interop.sldworks.ModelDoc2 c, SolidWorks.Interop.sldworks.DrawingDoc d)
    {
        try
        {
            List<SolidWorks.Interop.sldworks.View> list = DrawingExport2.DrawingSheetReader.GetAllViews(d);
            // A fresh table each call drops whatever an earlier save stored.
            savedPositions = new System.Collections.Hashtable();
            // Views are visited from last to first. With duplicate names, the first visited wins:
            // a name found in views 0 and 2 keeps view 2's position.
            for (int num = GetViewCount(list) - 1; num >= 0; num--)
            {
                SolidWorks.Interop.sldworks.View view = list[num];
                // Views without dimensions are skipped before their dimension array is requested.
                if (GetDimensionCount(view) == 0)
                {
                    continue;
                }
                object obj = view.GetDisplayDimensions();
                if (obj == null)
                {
                    continue;
                }
                // Each view is activated before its dimensions are read, as the restore pass does
                // before moving them.
                d.ActivateView(view.Name);
                object[] array = (object[])obj;
                for (int num3 = 0; num3 < array.Length; num3++)
                {
                    SolidWorks.Interop.sldworks.DisplayDimension displayDimension = (SolidWorks.Interop.sldworks.DisplayDimension)array[num3];
                    ReadDimensionType(displayDimension);
                    SolidWorks.Interop.sldworks.Dimension dimension = displayDimension.GetDimension2(0);
                    string text = dimension.FullName;
                    SolidWorks.Interop.sldworks.Annotation annotation = (SolidWorks.Interop.sldworks.Annotation)displayDimension.GetAnnotation();
                    object position = annotation.GetPosition();
                    // Hashtable.Add throws on an existing key, so this check keeps the first
                    // position and stops a repeated name from ending the whole pass.
                    if (!HasStoredKey(savedPositions, text))
                    {
                        StoreEntry(savedPositions, text, position);
                    }
                }
            }
        }
        catch (System.Exception ex)
        {
            // After a failure the table keeps whatever was stored before the exception.
            LogError(ConcatText(LookupString(476128), GetExceptionMessage(ex)));
        }
        return "";
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal string RestoreDimensionPositions(SolidWorks.Interop.sldworks.ModelDoc2 c, SolidWorks.Interop.sldworks.DrawingDoc d)
    {
        try
        {
            // A restore with no earlier save returns at once and changes nothing.
            if (savedPositions == null)
            {
                return "";
            }
            List<SolidWorks.Interop.sldworks.View> list = DrawingExport2.DrawingSheetReader.GetAllViews(d);
            for (int num = GetViewCount(list) - 1; num >= 0; num--)
            {
                SolidWorks.Interop.sldworks.View view = list[num];
                if (GetDimensionCount(view) == 0)
                {
                    continue;
                }
                object obj = view.GetDisplayDimensions();
                if (obj == null)
                {
                    continue;
                }
                d.ActivateView(view.Name);
                object[] array = (object[])obj;
                for (int num3 = 0; num3 < array.Length; num3++)
                {
                    SolidWorks.Interop.sldworks.DisplayDimension displayDimension = (SolidWorks.Interop.sldworks.DisplayDimension)array[num3];
                    ReadDimensionType(displayDimension);
                    SolidWorks.Interop.sldworks.Dimension dimension = displayDimension.GetDimension2(0);
                    string text = dimension.FullName;
                    SolidWorks.Interop.sldworks.Annotation annotation = (SolidWorks.Interop.sldworks.Annotation)displayDimension.GetAnnotation();
                    // Dimensions whose names were not present at save time stay where they are.
                    if (HasStoredKey(savedPositions, text))
                    {
                        // The stored object is cast to double[] and its first three values go in
                        // as x, y and z. A bad cast or a short array is caught below and logged.
                        double[] array2 = (double[])LoadStoredValue(savedPositions, text);
                        annotation.SetPosition(array2[0], array2[1], array2[2]);
                    }
                }
            }
        }
        catch (System.Exception ex)
        {
            LogError(ConcatText(LookupString(476128), GetExceptionMessage(ex)));
        }
        return "";
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static object LookupString(int c)
    {
        return Resources.ResourceLookup.GetString(c);
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static object CreateBoxedValue(bool c)
    {
        // Passes the flag unchanged to the host helper and returns its document, which may be
        // null.
        return ActiveDocHost.SolidWorksDocumentHelper.GetActiveDocument(c);
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static int GetViewCount(object c)
    {
        // The argument must be a List of views, or the cast throws.
        return ((List<SolidWorks.Interop.sldworks.View>)c).Count;
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static int GetDimensionCount(object c)
    {
        return ((SolidWorks.Interop.sldworks.IView)c).GetDisplayDimensionCount();
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static int ReadDimensionType(object c)
    {
        // Casting to IDisplayDimension makes this call the interop GetType, which returns an int,
        // not System.Object.GetType.
        return ((SolidWorks.Interop.sldworks.IDisplayDimension)c).GetType();
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static bool HasStoredKey(object c, object d)
    {
        // Keys are strings, so a match needs an equal full name, case included.
        return ((System.Collections.Hashtable)c).ContainsKey(d);
    }

    /// <summary>
    /// Throws ArgumentException if the key exists, which is why callers check HasStoredKey first.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static void StoreEntry(object c, object d, object e)
    {
        ((System.Collections.Hashtable)c).Add(d, e);
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static object GetExceptionMessage(object c)
    {
        return ((System.Exception)c).Message;
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static object ConcatText(object c, object d)
    {
        // Both arguments must be strings. string.Concat treats a null one as empty.
        return string.Concat((string)c, (string)d);
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static void LogError(object c)
    {
        ErrorReporting.ErrorLogger.Report(c);
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static object LoadStoredValue(object c, object d)
    {
        // The Hashtable indexer gives null for a key that is not present.
        return ((System.Collections.Hashtable)c)[d];
    }
}
