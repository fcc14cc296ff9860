/*
 * Wraps a SolidWorks drawing note as a snapshot of its name, text, linked text and sheet position,
 * and sets classification flags when it is constructed. Before building any instance, callers pass
 * an ArrayList of normalized linked texts to SetCurrentNote, because the constructor reads it back
 * through GetActiveContext for its duplicate test. FindByText then searches a list of built
 * instances by normalized text, and DistanceBetween measures how far apart two of them lie. The
 * remaining static helpers are thin casts from object around single library calls.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Resources;

namespace Drawing.Annotations
{
    internal partial class NoteAnnotation
    {
        private static object markerText;
        /// <summary>
        /// Reference x value for the resolved window in the constructor, so it must be set before
        /// notes are built.
        /// </summary>
        internal static double BaseOffset;
        internal static double Threshold;
        /// <summary>
        /// Shared value returned by GetActiveContext; the constructor treats it as an ArrayList.
        /// </summary>
        private static object currentNote;
        internal static object blankText;
        internal object noteName;
        internal double positionX;
        internal double positionY;
        internal bool isOwnerTable;
        internal object text;
        internal object linkedText;
        internal bool isMismatch;
        internal bool isResolved;
        internal bool isDuplicate;
        internal bool isCandidate;

        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        internal static void SetCurrentNote(object note)
        {
            currentNote = note;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static NoteAnnotation FindByText(List<NoteAnnotation> notes, object searchText, bool onlyDuplicates, bool skipDuplicates)
        {
            // Resource string 50 is removed from the search text and from both note texts before
            // comparing, so matches ignore it wherever it appears.
            searchText = ((string)searchText).Replace(ResourceLookup.GetString(50), "");
            foreach (NoteAnnotation note in notes)
            {
                // If both filters are true, every note is skipped and the method returns null.
                if (onlyDuplicates && !note.isDuplicate)
                {
                    continue;
                }

                if (skipDuplicates && note.isDuplicate)
                {
                    continue;
                }

                // Either the note's own text or its property-linked text may match, and the first
                // note in list order wins.
                if (((string)note.text).Replace(ResourceLookup.GetString(50), "") == (string)searchText || ((string)note.linkedText).Replace(ResourceLookup.GetString(50), "") == (string)searchText)
                {
                    return note;
                }
            }

            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double DistanceBetween(object first, object second)
        {
            double dx = ((NoteAnnotation)first).positionX - ((NoteAnnotation)second).positionX;
            double dy = ((NoteAnnotation)first).positionY - ((NoteAnnotation)second).positionY;
            // Plain Euclidean distance in the x-y plane, for example (0,0) and (3,4) give 5.
            return SquareRoot(dx * dx + dy * dy);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal NoteAnnotation(SolidWorks.Interop.sldworks.Note note)
        {
            noteName = "";
            text = "";
            linkedText = "";
            text = note.GetText();
            noteName = note.GetName();
            linkedText = note.PropertyLinkedText;

            SolidWorks.Interop.sldworks.Annotation annotation = (SolidWorks.Interop.sldworks.Annotation)note.GetAnnotation();
            // Only the first two entries of the position array are kept; any further coordinate is
            // ignored.
            double[] position = (double[])annotation.GetPosition();
            positionX = position[0];
            positionY = position[1];
            isOwnerTable = GetOwnerType(annotation) == 2;

            // The window sits just left of BaseOffset, so with BaseOffset 0.42 a note counts as
            // resolved for x strictly between 0.23 and 0.41 and y strictly between 0.01 and 0.07.
            double lowerLimit = BaseOffset - 0.19;
            double upperLimit = BaseOffset - 0.01;
            if (positionX > lowerLimit && positionX < upperLimit && positionY > 0.01 && positionY < 0.07)
            {
                isResolved = true;
            }

            // The linked text, with resource string 50 removed, is looked up in the shared list,
            // and ArrayList.Contains compares strings by value.
            isDuplicate = ListContains(GetActiveContext(), ReplaceText(linkedText, LookupString(50), ""));
            if (StartsWithText(linkedText, LookupString(174908)))
            {
                isMismatch = true;
            }

            // A mismatch needs the texts to differ and the displayed text to be absent from the
            // linked text, so linked "ABC-1" with text "ABC" does not count, but linked "XYZ" with
            // text "ABC" does.
            if (IsDifferentText(linkedText, text) && IndexOfText(linkedText, text) == -1)
            {
                isMismatch = true;
            }

            // All four conditions must hold, so failing any single test rules the note out.
            isCandidate = isOwnerTable && isResolved && !isDuplicate && !isMismatch;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        static NoteAnnotation()
        {
            markerText = LookupString(174916);
            // With these zero defaults the resolved window is x between -0.19 and -0.01 until a
            // caller sets BaseOffset.
            BaseOffset = 0d;
            Threshold = 0d;
            currentNote = null;
            blankText = "";
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetTextLength(object value)
        {
            return ((string)value).Length;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static DialogResult ShowMessage(object message)
        {
            return MessageBox.Show((string)message);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetNewLine()
        {
            return Environment.NewLine;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object LookupString(int id)
        {
            return ResourceLookup.GetString(id);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ReplaceText(object value, object oldValue, object newValue)
        {
            return ((string)value).Replace((string)oldValue, (string)newValue);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object SplitText(object value, object separators)
        {
            return ((string)value).Split((char[])separators);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object TrimText(object value)
        {
            return ((string)value).Trim();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetActiveContext()
        {
            return currentNote;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool ListContains(object list, object item)
        {
            // The list argument must be an ArrayList, so if SetCurrentNote was never called the
            // null value makes Contains throw.
            return ((ArrayList)list).Contains(item);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int ListAdd(object list, object item)
        {
            return ((ArrayList)list).Add(item);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double SquareRoot(double value)
        {
            return Math.Sqrt(value);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetOwnerType(object annotation)
        {
            // The constructor compares this owner type with 2 to set isOwnerTable.
            return ((SolidWorks.Interop.sldworks.IAnnotation)annotation).OwnerType;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool StartsWithText(object value, object prefix)
        {
            return ((string)value).StartsWith((string)prefix);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsDifferentText(object first, object second)
        {
            return (string)first != (string)second;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int IndexOfText(object value, object part)
        {
            return ((string)value).IndexOf((string)part);
        }
    }
}
