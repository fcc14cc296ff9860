using SolidWorks.Interop.sldworks;

namespace AnnotationTools
{
	internal partial class DrawingNoteWriter
	{
		// Missing member, written from CreateAnnotation and its twin DrawingAnnotations.AnnotationBuilder.PlaceOnLayer: the
		// note goes on the layer named by Tag, made in the note colour (red + green*256 + blue*65536) when the model is a
		// drawing.
		internal void ApplyFallbackPosition(ModelDoc2 model, Annotation annotation)
		{
			string layer = Tag as string;
			if (string.IsNullOrEmpty(layer))
			{
				return;
			}
			if (model is DrawingDoc drawing)
			{
				drawing.CreateLayer(layer, layer, NoteColor.R + NoteColor.G * 256 + NoteColor.B * 65536, 0, 0, true);
			}
			annotation.Layer = layer;
		}
	}
}
