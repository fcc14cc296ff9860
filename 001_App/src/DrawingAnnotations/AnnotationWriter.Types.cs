// calc (round 5): the text settings, the sheet and the label AnnotationWriter takes; no file holds them. Written from the
// writer's reads only (inferred: the constructor order follows its one call, new TextLayout("", 2, 5.0, 3.0)).
namespace DrawingAnnotations
{
    internal class TextLayout
    {
        /// <summary>Font name (empty: the document's font).</summary>
        internal object FoES4XGXlp;
        /// <summary>Text justification.</summary>
        internal int He7SpmT7XE;
        /// <summary>Character size, mm.</summary>
        internal double MglSEdhc5l;
        /// <summary>Line spacing, mm.</summary>
        internal double NpWSVO4s6e;
        /// <summary>Whether the note is put on the writer's layer.</summary>
        internal bool dq8S6Abyd7;

        internal TextLayout(string font, int justification, double size, double spacing)
        {
            FoES4XGXlp = font;
            He7SpmT7XE = justification;
            MglSEdhc5l = size;
            NpWSVO4s6e = spacing;
        }
    }

    /// <summary>The sheet the labels of a view are written on (the writer takes it and reads nothing of it).</summary>
    internal class SheetAnnotation
    {
    }

    /// <summary>A label placed on a view: its text and its place as fractions of the view's width and height.</summary>
    internal class AnnotationLabel
    {
        internal object FKlCEhZuXCt = "";
        internal double FractionX;
        internal double FractionY;
        internal double J6jCVom0mfF;
        internal double pugCV3321Hw;

        /// <summary>Turns the fractions into offsets from the view outline's lower-left corner.</summary>
        internal void TAoCE2LUQma(double width, double height)
        {
            J6jCVom0mfF = FractionX * width;
            pugCV3321Hw = FractionY * height;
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
