using System;
namespace DrawingAnnotations
{
    // Missing constructor of AnnotationBuilder, written from its callers (FontColorForm.BuildSettings:
    // font name, justification 0-3, width and line spacing in thousandths).
    internal partial class AnnotationBuilder
    {
        internal AnnotationBuilder(string fontFaceName, int justification, double rawWidth, double rawLineSpacing)
        {
            FontFaceName = fontFaceName ?? string.Empty;
            Justification = justification;
            RawWidth = rawWidth;
            RawLineSpacing = rawLineSpacing;
            TextColor = BlackColor();
            Tag = string.Empty;
        }

        // Missing member, written from CreateAnnotation: with ShowOnSheet the note goes on the layer named by Tag, made
        // in the text colour (red + green*256 + blue*65536) when the model is a drawing.
        internal void PlaceOnLayer(SolidWorks.Interop.sldworks.ModelDoc2 model, SolidWorks.Interop.sldworks.Annotation annotation)
        {
            string layer = Tag as string;
            if (string.IsNullOrEmpty(layer)) return;
            if (model is SolidWorks.Interop.sldworks.DrawingDoc drawing)
                drawing.CreateLayer(layer, layer, TextColor.R + TextColor.G * 256 + TextColor.B * 65536, 0, 0, true);
            annotation.Layer = layer;
        }
    }
}
namespace AnnotationItems
{
    // Missing class, written from its callers (ReportViewer.MainForm, SheetSetup.SheetSetupForm,
    // DrawingAnnotations.AnnotationBuilder.AnnotateViewEntries): a text placed at a position measured from the
    // lower-left corner of a rectangle (a view outline or a template box).
    internal class TextSegment
    {
        internal static double SentinelWidth = -1.0;
        internal string SourceText;
        internal double StartPosition;
        internal double EndPosition;
        internal int Size;
        internal string Value;
        internal bool IsWrapped;
        internal bool IsCentered;
        internal double LeftOffset;
        internal double Extent;

        internal TextSegment(string text, double startPosition, double endPosition, int size)
        {
            SourceText = text;
            StartPosition = startPosition;
            EndPosition = endPosition;
            Size = size;
        }

        // Column 1 of the label grid.
        internal void ePqbuHSyWoQ(string value) { Value = value; }

        // The text written; falls back to the source text when no value was handed on.
        internal object FallbackText => string.IsNullOrEmpty(Value) ? SourceText : Value;

        // StartPosition is the distance from the left edge, EndPosition from the bottom edge; a centred segment is
        // placed about the middle of the width.
        internal void ComputeSegmentLayout(double width, double height)
        {
            LeftOffset = IsCentered ? width * 0.5 + StartPosition : StartPosition;
            Extent = EndPosition;
            if (IsWrapped) SentinelWidth = width;
        }
    }
}
