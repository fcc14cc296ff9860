/*
 * Takes a snapshot of a SolidWorks note (its text, name, linked text and position) and sets its
 * classification flags once, in the constructor. The static Tolerance is shared by all instances
 * and sets the X window for IsAnnotated, so it must be set before notes are built. FindMatch then
 * searches a list of snapshots by normalized text, and Distance measures how far apart two of them
 * are.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using SolidWorks.Interop.sldworks;
using TextResources;

namespace AnnotationTools
{
    partial class NoteAnnotation
    {
        static object defaultText;
        /// <summary>
        /// Read only when an instance is built, so changing it later does not reclassify notes that
        /// already exist.
        /// </summary>
        internal static double Tolerance;
        internal static double Offset;
        static object context;
        internal static object Label;
        internal object Name = "";
        internal double X;
        internal double Y;
        internal bool IsNoteType;
        internal object Text = "";
        internal object LinkedText = "";
        internal bool IsInvalid;
        internal bool IsAnnotated;
        internal bool IsListed;
        internal bool IsValid;

        static NoteAnnotation()
        {
            defaultText = ResourceStrings.GetString(218392);
            Tolerance = 0;
            Offset = 0;
            context = null;
            Label = "";
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetContext(object value)
        {
            context = value;
        }

        internal NoteAnnotation(Note note)
        {
            Text = note.GetText();
            Name = note.GetName();
            LinkedText = note.PropertyLinkedText;
            Annotation annotation = (Annotation)note.GetAnnotation();
            double[] position = (double[])annotation.GetPosition();
            X = position[0];
            Y = position[1];
            IsNoteType = annotation.OwnerType == 2;
            // The bounds are strict and move with Tolerance: at 0 the window is -0.19 < X < -0.01,
            // and at 0.5 it is 0.31 < X < 0.49. Y must lie strictly between 0.01 and 0.07.
            double minX = Tolerance - 0.19;
            double maxX = Tolerance - 0.01;
            if (X > minX)
            {
                if (X < maxX)
                {
                    if (Y > 0.01)
                    {
                        if (Y < 0.07)
                        {
                            IsAnnotated = true;
                        }
                    }
                }
            }
            // Resource string 6740 is removed first, the same normalization FindMatch uses, so the
            // lookup in the list returned by hAAoEMtpoU7 ignores that text.
            IsListed = ((ArrayList)hAAoEMtpoU7()).Contains(((string)LinkedText).Replace(ResourceStrings.GetString(6740), ""));
            if (((string)LinkedText).StartsWith(ResourceStrings.GetString(218384)))
            {
                IsInvalid = true;
            }
            // A mismatch only invalidates when the linked text does not contain Text, so linked
            // "AB-12" with text "12" passes. An empty Text gives IndexOf 0 and never invalidates
            // here.
            if ((string)LinkedText != (string)Text)
            {
                if (((string)LinkedText).IndexOf((string)Text) == -1)
                {
                    IsInvalid = true;
                }
            }
            IsValid = IsNoteType && IsAnnotated && !IsListed && !IsInvalid;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static NoteAnnotation FindMatch(List<NoteAnnotation> notes, object text, bool listedOnly, bool unlistedOnly)
        {
            text = ((string)text).Replace(ResourceStrings.GetString(6740), "");
            foreach (var note in notes)
            {
                if (listedOnly && !note.IsListed)
                {
                    continue;
                }
                if (unlistedOnly && note.IsListed)
                {
                    continue;
                }
                // The comparison is exact and case-sensitive, and it can match either the note's
                // own Text or its LinkedText.
                if (((string)note.Text).Replace(ResourceStrings.GetString(6740), "") == (string)text || ((string)note.LinkedText).Replace(ResourceStrings.GetString(6740), "") == (string)text)
                {
                    return note;
                }
            }
            return null;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static double Distance(object first, object second)
        {
            double dx = ((NoteAnnotation)first).X - ((NoteAnnotation)second).X;
            double dy = ((NoteAnnotation)first).Y - ((NoteAnnotation)second).Y;
            return Math.Sqrt(dx * dx + dy * dy);
        }
    }
}
