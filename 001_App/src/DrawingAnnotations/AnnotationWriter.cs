/*
 * Inserts text notes into a SolidWorks drawing model and formats them from a TextLayout held in
 * Settings. CreateAnnotation and PlaceMultilineText follow the same steps. Each defaults Settings
 * if it is null and strips a resource-defined suffix from the text. It then wraps the text in
 * resource strings around the character size, inserts a note without balloon or leader, and
 * applies line spacing and font before positioning it. PlaceMultilineText also shifts the note
 * left by an amount based on its longest line, and OffsetAnnotations calls it once per non-empty
 * label, placed relative to a view's outline. The remaining static members each wrap one string,
 * math or API call on object-typed arguments.
 */
namespace DrawingAnnotations
{
	using System;
	using System.Collections.Generic;
	using System.Runtime.CompilerServices;
	using SolidWorks.Interop.sldworks;
	internal partial class AnnotationWriter
	{
		private object layerName;
		/// <summary>
		/// Holds a TextLayout typed as object, so every read casts it; the constructor may store
		/// null, and both note methods replace null with a default layout before reading it.
		/// </summary>
		internal object Settings;
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal AnnotationWriter(TextLayout layout)
		{
			layerName = ResolveResource(148950);
			Settings = layout;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal Annotation CreateAnnotation(ModelDoc2 model, DrawingDoc drawing, string text, double x, double y, bool onSheet)
		{
			if (Settings == null)
			{
				Settings = new TextLayout("", 2, 5.0, 3.0);
			}
			int justification = ((TextLayout) Settings).Justification;
			// The text is lowercased only for the comparison; when it ends with the resource
			// suffix, everything from its last '.' onward is removed from the original text.
			if (EndsWithText(ToLowerText(text), ResolveResource(6646)))
			{
				text = (string) TrimFromIndex(text, LastIndexOfChar(text, '.'));
			}
			// The note text is a resource string, the character size as text, a second resource
			// string, then the text; with size 5, "5" sits between the two resources ahead of the
			// text.
			string noteText = (string) ConcatFour(ResolveResource(132892), ((TextLayout) Settings).CharacterSize.ToString(), ResolveResource(132918), text);
			// When not placing on the sheet, editing switches to the drawing template so the note
			// goes there; it is then marked BehindSheet, and editing returns to the sheet before
			// returning.
			if (!onSheet)
			{
				EditDrawingTemplate(drawing);
			}
			Note note = (Note) model.InsertNote(noteText);
			note.Angle = 0.0;
			note.SetBalloon(0, 0);
			note.SetTextJustification(justification);
			Annotation annotation = (Annotation) note.GetAnnotation();
			annotation.SetLeader2(false, 0, false, false, false, false);
			GetDefaultObject();
			TextFormat format = (TextFormat) model.GetUserPreferenceTextFormat(0);
			// The layout's LineSpacing is divided by 1000, so 3.0 becomes 0.003 in the format.
			format.LineSpacing = ((TextLayout) Settings).LineSpacing / 1000.0;
			// An empty font name keeps the typeface from the user preference format.
			if (GetStringLength(((TextLayout) Settings).FontName) > 0)
			{
				format.TypeFaceName = (string) ((TextLayout) Settings).FontName;
			}
			annotation.SetTextFormat(7, false, format);
			if (!onSheet)
			{
				note.BehindSheet = true;
			}
			// Both positioning calls are attempted, and a failure of either is ignored.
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
			// Layer assignment is handed to ApplyLayer only when the layout enables it.
			if (((TextLayout) Settings).UseLayer)
			{
				ApplyLayer(model, annotation);
			}
			if (!onSheet)
			{
				EditDrawingSheet(drawing);
			}
			return annotation;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal Annotation PlaceMultilineText(ModelDoc2 model, string text, double x, double y)
		{
			if (Settings == null)
			{
				Settings = new TextLayout("", 2, 5.0, 3.0);
			}
			if (EndsWithText(ToLowerText(text), ResolveResource(6646)))
			{
				text = (string) TrimFromIndex(text, LastIndexOfChar(text, '.'));
			}
			string noteText = (string) ConcatFour(ResolveResource(132892), ((TextLayout) Settings).CharacterSize.ToString(), ResolveResource(132918), text);
			Note note = (Note) model.InsertNote(noteText);
			note.Angle = 0.0;
			note.SetBalloon(0, 0);
			Annotation annotation = (Annotation) note.GetAnnotation();
			annotation.SetLeader2(false, 0, false, false, false, false);
			TextFormat format = (TextFormat) model.GetUserPreferenceTextFormat(0);
			format.LineSpacing = ((TextLayout) Settings).LineSpacing / 1000.0;
			if (GetStringLength(((TextLayout) Settings).FontName) > 0)
			{
				format.TypeFaceName = (string) ((TextLayout) Settings).FontName;
			}
			annotation.SetTextFormat(7, false, format);
			try
			{
				// Newlines are replaced by a resource string and the result is split on '∴'; the
				// longest piece sets the leftward shift, and any failure here leaves x unchanged.
				object joined = ReplaceText(text, GetNewLine(), ResolveResource(101532));
				char[] separators = new char[1];
				separators[0] = '∴';
				string[] lines = (string[]) SplitText(joined, separators);
				int longest = 0;
				for (int i = 0; i < lines.Length; i++)
				{
					longest = MaxOf(longest, GetTextLength(lines[i]));
				}
				double sizeSpacing = ((TextLayout) Settings).CharacterSize / 1000.0;
				// Example: with format spacing 0.003, character size 5 (0.005) and a longest line
				// of 10 characters, x moves left by 0.25 * 10 * 0.008 = 0.02.
				x -= 0.25 * (longest * (GetLineSpacing(format) + sizeSpacing));
			}
			catch
			{
			}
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
			if (((TextLayout) Settings).UseLayer)
			{
				ApplyLayer(model, annotation);
			}
			return annotation;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void OffsetAnnotations(ModelDoc2 model, SheetAnnotation sheet, View view, List<AnnotationLabel> labels)
		{
			// The outline is read as x-min, y-min, x-max, y-max of the view.
			double[] outline = (double[]) view.GetOutline();
			double width = outline[2] - outline[0];
			double height = outline[3] - outline[1];
			double centerX = (outline[0] + outline[2]) / 2.0;
			double centerY = (outline[1] + outline[3]) / 2.0;
			double labelX, labelY;
			foreach (AnnotationLabel label in labels)
			{
				if (((string) label.Text).Length != 0)
				{
					// Runs before OffsetX and OffsetY are read below.
					label.ScaleOffsets(width, height);
					// centerX minus half the width equals the outline's left edge, so for an
					// outline of 0.1, 0.2, 0.3, 0.5 a label lands at (0.1 + OffsetX, 0.2 +
					// OffsetY).
					labelX = centerX - width * 0.5 + label.OffsetX;
					labelY = centerY - height * 0.5 + label.OffsetY;
					PlaceMultilineText(model, (string) label.Text, labelX, labelY);
				}
			}
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object ResolveResource(int id)
		{
			return TextResources.ResourceStrings.GetString(id);
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object ToLowerText(object text)
		{
			return ((string)
			text).ToLower();
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool EndsWithText(object text, object suffix)
		{
			return ((string)
			text).EndsWith((string) suffix);
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int LastIndexOfChar(object text, char value)
		{
			return ((string)
			text).LastIndexOf(value);
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object TrimFromIndex(object text, int index)
		{
			// Keeps only the characters before index.
			return ((string)
			text).Remove(
			index);
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object ConcatFour(object first, object second, object third, object fourth)
		{
			return string.Concat((string)first,
			(string) second, (string) third, (string) fourth);
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void EditDrawingTemplate(object drawing)
		{
			((IDrawingDoc)
			drawing).EditTemplate();
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetDefaultObject()
		{
			return null;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int GetStringLength(object text)
		{
			return ((string)
			text).Length;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void EditDrawingSheet(object drawing)
		{
			((IDrawingDoc)
			drawing).EditSheet();
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetNewLine()
		{
			return Environment.
			NewLine;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object ReplaceText(object text, object oldValue, object newValue)
		{
			return ((string)
			text).Replace((string) oldValue, (string) newValue);
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object SplitText(object text, object separators)
		{
			// Adjacent separators yield empty pieces, which count as length 0 in the longest-line
			// search.
			return ((string)
			text).Split((char[]) separators);
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int GetTextLength(object text)
		{
			return ((string) text).Length;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int MaxOf(int first, int second)
		{
			return
			Math.Max(first, second);
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static double GetLineSpacing(object format)
		{
			return ((ITextFormat)
			format).LineSpacing;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool TextEquals(object first, object second)
		{
			// Uses string equality by value, so two nulls compare equal.
			return (string) first == (string) second;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetExceptionMessage(object exception)
		{
			return ((Exception)
			exception).Message;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object ConcatText(object first, object second)
		{
			return string.Concat((string)first,
			(string) second);
		}
	}
}
