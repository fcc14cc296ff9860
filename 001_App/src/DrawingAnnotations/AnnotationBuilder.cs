/*
 * Places text notes on a SolidWorks model or drawing and positions them. A group of static
 * wrappers forwards single string, formatting and document calls on object-typed arguments. The
 * instance fields hold the note settings: justification, font, a flag for PlaceOnLayer, and width
 * and line spacing stored in thousandths. CreateAnnotation builds the note text, inserts the note,
 * and clears its balloon and leader. It then applies a text format, shifts left-justified notes by
 * their widest line and sets the position. When the note is not for the current sheet, it wraps
 * the insertion in template editing and returns to sheet editing afterwards. AnnotateViewEntries
 * places one note per non-empty segment, measured from the lower-left corner of a view's outline.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using SolidWorks.Interop.sldworks;
namespace DrawingAnnotations
{
    internal partial class AnnotationBuilder
    {
        /// <summary>
        /// Runs before the first use of the type, so EmbeddedResourceLoader.EnsureInitialized has
        /// been called before any member of this class runs.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        static AnnotationBuilder()
        {
            InitializeStatics();
        }
        /// <summary>
        /// Calling this method also triggers the static constructor if it has not run yet.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void EnsureLoaded()
        {
            Bootstrap2.Loader2.DoNothing();
        }
        /// <summary>
        /// Callers cast the returned entry to string.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object LookupString(int id)
        {
            return StringResources.StringTable.GetString(id);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static System.Drawing.Color BlackColor()
        {
            return System.Drawing.Color.Black;
        }
        /// <summary>
        /// These wrappers cast their object arguments, so an argument of another type throws
        /// InvalidCastException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int IndexOfText(object text, object value)
        {
            return ((string)text).IndexOf((string)value);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ToLowerText(object text)
        {
            return ((string)text).ToLower();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool EndsWithText(object text, object suffix)
        {
            return ((string)text).EndsWith((string)suffix);
        }
        /// <summary>
        /// Returns -1 when the character does not occur.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int LastIndexOfChar(object text, char value)
        {
            return ((string)text).LastIndexOf(value);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object RemoveFrom(object text, int startIndex)
        {
            return ((string)text).Remove(startIndex);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ConcatFour(object first, object second, object third, object fourth)
        {
            return string.Concat((string)first, (string)second, (string)third, (string)fourth);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void EditDrawingTemplate(object drawing)
        {
            ((IDrawingDoc)drawing).EditTemplate();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object InitializeInterop()
        {
            return VersionUpdate.UpdateWorker.CheckForUpdate();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetLength(object text)
        {
            return ((string)text).Length;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetNewLine()
        {
            return Environment.NewLine;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ReplaceText(object text, object oldValue, object newValue)
        {
            return ((string)text).Replace((string)oldValue, (string)newValue);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object SplitText(object text, object separators)
        {
            return ((string)text).Split((char[])separators);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetDisplayWidth(object text)
        {
            return TextFileTools.TextHelpers2.GetDisplayWidth(text);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int Maximum(int first, int second)
        {
            return Math.Max(first, second);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double GetLineSpacing(object textFormat)
        {
            return ((ITextFormat)textFormat).LineSpacing;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void EditSheet2(object drawing)
        {
            ((IDrawingDoc)drawing).EditSheet();
        }
        /// <summary>
        /// Compares string values, so two nulls count as equal.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool TextEquals(object first, object second)
        {
            return (string)first == (string)second;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetExceptionMessage(object exception)
        {
            return ((Exception)exception).Message;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ConcatText(object first, object second)
        {
            return string.Concat((string)first, (string)second);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void WriteLog(object first, object second)
        {
            ProcessAutomation.WindowAutomator.ApplyReplacement(first, second);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void InitializeStatics()
        {
            EmbeddedResources.EmbeddedResourceLoader.EnsureInitialized();
        }
        private object primaryState;
        private object secondaryState;
        internal object FontFaceName;
        internal int Justification;
        internal int SheetIndex;
        internal double RawWidth;
        internal double RawLineSpacing;
        internal int FlagCount;
        internal bool ShowOnSheet;
        internal object Tag;
        internal System.Drawing.Color TextColor;
        /// <summary>
        /// Justification values 1, 2 and 3 pass through unchanged, and any other value gives 0. For
        /// example, 5 and -1 both give 0.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal int ResolveStatus()
        {
            if (this.Justification == 1)
            {
                return 1;
            }
            if (this.Justification == 2)
            {
                return 2;
            }
            if (this.Justification == 3)
            {
                return 3;
            }
            return 0;
        }
        /// <summary>
        /// Converts the stored thousandths, so a RawWidth of 2500 gives 2.5.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal double Width()
        {
            return this.RawWidth / 1000.0;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal double LineSpacing()
        {
            return this.RawLineSpacing / 1000.0;
        }
        /// <summary>
        /// Never touches a drawing: it passes null with onCurrentSheet true, so the
        /// template-editing branches are skipped.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal Annotation InsertAnnotation(ModelDoc2 model, string text, double x, double y)
        {
            return this.CreateAnnotation(model, null, text, x, y, true);
        }
        /// <summary>
        /// When onCurrentSheet is false, drawing must be non-null, because it is switched to
        /// template editing before the note is inserted and back to the sheet afterwards.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal Annotation CreateAnnotation(ModelDoc2 model, DrawingDoc drawing, string text, double x, double y, bool onCurrentSheet)
        {
            // Only the text is lower-cased before the suffix test, and the looked-up suffix is
            // used as stored.
            if (AnnotationBuilder.EndsWithText(AnnotationBuilder.ToLowerText(text), AnnotationBuilder.LookupString(23738)))
            {
                // Cuts the text from its last '.' onward, so "a.b.c" becomes "a.b".
                text = (string)AnnotationBuilder.RemoveFrom(text, AnnotationBuilder.LastIndexOfChar(text, '.'));
            }
            // Uses the raw stored width, not the value divided by 1000. RawWidth 2500 becomes
            // "2500" in the note text.
            string noteText = (string)AnnotationBuilder.ConcatFour(AnnotationBuilder.LookupString(369284), this.RawWidth.ToString(), AnnotationBuilder.LookupString(369310), text);
            // Switching to the template first means the note is inserted into the sheet format and
            // not onto the sheet.
            if (!onCurrentSheet)
            {
                AnnotationBuilder.EditDrawingTemplate(drawing);
            }
            Note note = (Note)model.InsertNote(noteText);
            note.Angle = 0.0;
            note.SetBalloon(0, 0);
            note.SetTextJustification(this.Justification);
            Annotation annotation = (Annotation)note.GetAnnotation();
            annotation.SetLeader2(false, 0, false, false, false, false);
            AnnotationBuilder.InitializeInterop();
            // Fetches a text format from the model's preferences, adjusts it and applies it to
            // this annotation alone. A RawLineSpacing of 1500 sets the line spacing to 1.5.
            TextFormat textFormat = (TextFormat)model.GetUserPreferenceTextFormat(0);
            textFormat.LineSpacing = this.RawLineSpacing / 1000.0;
            // An empty FontFaceName keeps the preference typeface, and the field must not be null.
            if (AnnotationBuilder.GetLength(this.FontFaceName) > 0)
            {
                textFormat.TypeFaceName = (string)this.FontFaceName;
            }
            annotation.SetTextFormat(7, false, textFormat);
            if (!onCurrentSheet)
            {
                note.BehindSheet = true;
            }
            // Only justification 0 gets this left shift, based on the widest line of the text.
            if (this.Justification == 0)
            {
                try
                {
                    // Each Environment.NewLine is replaced by a looked-up string before the split
                    // on '∴'. Adjacent separators yield empty lines, which only lower the maximum.
                    object normalized = AnnotationBuilder.ReplaceText(text, AnnotationBuilder.GetNewLine(), AnnotationBuilder.LookupString(9692));
                    string[] lines = (string[])AnnotationBuilder.SplitText(normalized, new char[] { '∴' });
                    int maxWidth = 0;
                    for (int index = 0; index < lines.Length; index++)
                    {
                        maxWidth = AnnotationBuilder.Maximum(maxWidth, AnnotationBuilder.GetDisplayWidth(lines[index]));
                    }
                    double charWidth = this.RawWidth / 1000.0;
                    // Example: with a widest line of 10, a line spacing of 1.5 read back from
                    // textFormat and a RawWidth of 2500, x drops by 0.25 × 10 × 4.0 = 10. Any
                    // failure here leaves x unchanged.
                    x -= 0.25 * (maxWidth * (AnnotationBuilder.GetLineSpacing(textFormat) + charWidth));
                }
                catch
                {
                }
            }
            // Both positioning calls get the same coordinates. A failure in one is ignored on its
            // own, so the other still runs.
            try
            {
                annotation.SetPosition2(x, y, 0.0);
            }
            catch
            {
            }
            try
            {
                annotation.SetPosition(x, y, 0.0);
            }
            catch
            {
            }
            if (this.ShowOnSheet)
            {
                this.PlaceOnLayer(model, annotation);
            }
            // Pairs with the template switch earlier so the drawing goes back to sheet editing.
            // This step is skipped if an earlier call throws.
            if (!onCurrentSheet)
            {
                AnnotationBuilder.EditSheet2(drawing);
            }
            return annotation;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void AnnotateViewEntries(ModelDoc2 model, ViewAnalysis.OutlineAnalyzer analyzer, View view, List<AnnotationItems.TextSegment> segments)
        {
            // Index 0 and 1 of the outline are treated as the minimum corner and index 2 and 3 as
            // the maximum. For example, {0.1, 0.2, 0.3, 0.5} gives a width of 0.2, a height of 0.3
            // and a centre of (0.2, 0.35).
            double[] outline = (double[])view.GetOutline();
            double width = outline[2] - outline[0];
            double height = outline[3] - outline[1];
            double centerX = (outline[0] + outline[2]) / 2.0;
            double centerY = (outline[1] + outline[3]) / 2.0;
            foreach (AnnotationItems.TextSegment segment in segments)
            {
                // Segments with empty FallbackText are skipped. A null FallbackText would throw
                // here.
                if (((string)segment.FallbackText).Length != 0)
                {
                    // Runs before LeftOffset and Extent are read, using the outline's width and
                    // height.
                    segment.ComputeSegmentLayout(width, height);
                    // Subtracting half the width from the centre gives the left edge, so with the
                    // example outline the note starts at 0.1 + LeftOffset and 0.2 + Extent.
                    double segmentX = centerX - width * 0.5 + segment.LeftOffset;
                    double segmentY = centerY - height * 0.5 + segment.Extent;
                    InsertAnnotation(model, (string)segment.FallbackText, segmentX, segmentY);
                }
            }
        }
    }
}
