// The text settings, the sheet and the label AnnotationWriter takes; no file holds them. Written from the
// writer's reads only (inferred: the constructor order follows its one call, new TextLayout("", 2, 5.0, 3.0)).
namespace DrawingAnnotations
{
    internal class TextLayout
    {
        /// <summary>Font name (empty: the document's font).</summary>
        internal object FontName;
        /// <summary>Text justification.</summary>
        internal int Justification;
        /// <summary>Character size, mm.</summary>
        internal double CharacterSize;
        /// <summary>Line spacing, mm.</summary>
        internal double LineSpacing;
        /// <summary>Whether the note is put on the writer's layer.</summary>
        internal bool UseLayer;

        internal TextLayout(string font, int justification, double size, double spacing)
        {
            FontName = font;
            Justification = justification;
            CharacterSize = size;
            LineSpacing = spacing;
        }
    }

    /// <summary>The sheet the labels of a view are written on (the writer takes it and reads nothing of it).</summary>
    internal class SheetAnnotation
    {
    }

    /// <summary>A label placed on a view: its text and its place as fractions of the view's width and height.</summary>
    internal class AnnotationLabel
    {
        internal object Text = "";
        internal double FractionX;
        internal double FractionY;
        internal double OffsetX;
        internal double OffsetY;

        /// <summary>Turns the fractions into offsets from the view outline's lower-left corner.</summary>
        internal void ScaleOffsets(double width, double height)
        {
            OffsetX = FractionX * width;
            OffsetY = FractionY * height;
        }
    }
}

namespace DrawingAnnotations
{
    internal partial class AnnotationWriter
    {
        /// <summary>Puts the written note on the writer's layer.</summary>
        private void ApplyLayer(SolidWorks.Interop.sldworks.ModelDoc2 model, SolidWorks.Interop.sldworks.Annotation annotation)
        {
            annotation.Layer = (string)layerName;
        }
    }
}
