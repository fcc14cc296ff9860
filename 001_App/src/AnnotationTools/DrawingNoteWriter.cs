/*
 * Inserts text notes into a SolidWorks model and positions them, including a batch path that
 * places labels relative to a drawing view's outline. AddNoteAt and PlaceLabelsOnView both end in
 * CreateAnnotation, which applies the instance's height, spacing, font and justification fields.
 * The many static helpers are thin casting wrappers over string, drawing-document and resource
 * calls.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using App.Layout;
using SolidWorks.Interop.sldworks;
using SolidWorks.Interop.swconst;

namespace AnnotationTools
{
	internal partial class DrawingNoteWriter
	{
		private object firstSlot;

		private object secondSlot;

		internal object FontName;

		internal int Justification;

		internal int RowCount;

		internal double TextHeight;

		internal double LineSpacing;

		internal int ColumnCount;

		internal bool UseFallbackPosition;

		internal object Tag;

		internal Color NoteColor;

		/// <summary>
		/// Justification values 1, 2 and 3 pass through unchanged; any other value, including
		/// negatives, yields 0.
		/// </summary>
		internal int GetJustificationCode()
		{
			if (Justification == 1)
			{
				return 1;
			}
			if (Justification == 2)
			{
				return 2;
			}
			if (Justification == 3)
			{
				return 3;
			}
			return 0;
		}

		/// <summary>
		/// Divides by 1000, so a TextHeight of 3.5 returns 0.0035.
		/// </summary>
		internal double GetTextHeightInMeters()
		{
			return TextHeight / 1000.0;
		}

		internal double GetLineSpacingInMeters()
		{
			return LineSpacing / 1000.0;
		}

		/// <summary>
		/// Passes a null drawing with onSheet true, so the template and sheet switches that would
		/// use the drawing are skipped.
		/// </summary>
		internal Annotation AddNoteAt(ModelDoc2 model, string text, double x, double y)
		{
			return CreateAnnotation(model, null, text, x, y, true);
		}

		/// <summary>
		/// When onSheet is false, drawing must be a non-null IDrawingDoc: editing moves into the
		/// template before insertion and back to the sheet at the end.
		/// </summary>
		internal Annotation CreateAnnotation(ModelDoc2 model, DrawingDoc drawing, string text, double x, double y, bool onSheet)
		{
			// If the lowercased text ends with the resource suffix, everything from the last '.'
			// onward is dropped.
			if (EndsWithText(ToLowerText(text), ResolveConstant(19744)))
			{
				text = (string)RemoveFrom(text, LastIndexOfChar(text, '.'));
			}
			// The note string is two resource strings interleaved with TextHeight and the text.
			string noteText = (string)ConcatFour(ResolveConstant(138788), TextHeight.ToString(), ResolveConstant(138814), text);
			if (!onSheet)
			{
				EditDrawingTemplate(drawing);
			}
			Note note = (Note)model.InsertNote(noteText);
			note.Angle = 0.0;
			note.SetBalloon((int)swBalloonStyle_e.swBS_None, (int)swBalloonFit_e.swBF_Tightest);
			note.SetTextJustification(Justification);
			Annotation annotation = (Annotation)note.GetAnnotation();
			annotation.SetLeader2(false, 0, false, false, false, false);
			GetSharedValue();
			// Starts from the document's detailing note format, so settings not overwritten here
			// keep the document defaults.
			TextFormat textFormat = (TextFormat)model.GetUserPreferenceTextFormat((int)swUserPreferenceTextFormat_e.swDetailingNoteTextFormat);
			textFormat.LineSpacing = LineSpacing / 1000.0;
			// An empty FontName leaves the document's typeface in place.
			if (GetStringLength(FontName) > 0)
			{
				textFormat.TypeFaceName = (string)FontName;
			}
			annotation.SetTextFormat(7, false, textFormat);
			if (!onSheet)
			{
				note.BehindSheet = true;
			}
			// Only justification 0 shifts x left by a quarter of the widest line times (line
			// spacing + height); with 10 bytes, spacing 0.001 and height 0.0035 that is
			// 0.25*10*0.0045 = 0.01125.
			if (Justification == 0)
			{
				try
				{
					// Newlines are replaced by a resource string, and the result is then split on
					// '∴'.
					object replaced = ReplaceText(text, GetNewLine(), ResolveConstant(59318));
					char[] separators = new char[1] { '∴' };
					string[] lines = (string[])SplitText(replaced, separators);
					int maxLength = 0;
					for (int i = 0; i < lines.Length; i++)
					{
						maxLength = MaxInt(maxLength, GetNoteLength(lines[i]));
					}
					double textHeight = TextHeight / 1000.0;
					// GetLineSpacing reads back the value assigned from LineSpacing above. Any
					// failure here is swallowed and the note keeps its unshifted x.
					x -= 0.25 * (maxLength * (GetLineSpacing(textFormat) + textHeight));
				}
				catch
				{
				}
			}
			// Both positioning calls are tried in turn, and each one's exception is ignored.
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
			// When set, the annotation is handed on to ApplyFallbackPosition after the positioning
			// calls.
			if (UseFallbackPosition)
			{
				ApplyFallbackPosition(model, annotation);
			}
			if (!onSheet)
			{
				EditDrawingSheet(drawing);
			}
			return annotation;
		}

		/// <summary>
		/// The outline is read as [xmin, ymin, xmax, ymax]. Since centerX - width*0.5 equals xmin,
		/// an outline (0.1, 0.2, 0.3, 0.5) puts each note at 0.1 + CurrentValue, 0.2 + Offset.
		/// </summary>
		internal void PlaceLabelsOnView(ModelDoc2 model, BoundsModel.ViewLayoutMeasurer measurer, View view, List<LayoutMetrics> items)
		{
			double[] outline = (double[])view.GetOutline();
			double width = outline[2] - outline[0];
			double height = outline[3] - outline[1];
			double centerX = (outline[0] + outline[2]) / 2.0;
			double centerY = (outline[1] + outline[3]) / 2.0;
			foreach (LayoutMetrics item in items)
			{
				// Items with empty text are skipped. ComputeLayout must run before CurrentValue
				// and Offset are read.
				if (((string)item.DisplayText).Length != 0)
				{
					item.ComputeLayout(width, height);
					double noteX = centerX - width * 0.5 + item.CurrentValue;
					double noteY = centerY - height * 0.5 + item.Offset;
					AddNoteAt(model, (string)item.DisplayText, noteX, noteY);
				}
			}
		}

		internal static object ResolveConstant(int id)
		{
			return Resources.ResourceLookup.GetString(id);
		}

		internal static Color GetDefaultColor()
		{
			return Color.Black;
		}

		/// <summary>
		/// Each wrapper below casts its object arguments, so a non-matching type throws
		/// InvalidCastException.
		/// </summary>
		internal static int IndexOfSubstring(object text, object value)
		{
			return ((string)text).IndexOf((string)value);
		}

		internal static object ToLowerText(object text)
		{
			return ((string)text).ToLower();
		}

		internal static bool EndsWithText(object text, object value)
		{
			return ((string)text).EndsWith((string)value);
		}

		internal static int LastIndexOfChar(object text, char value)
		{
			return ((string)text).LastIndexOf(value);
		}

		internal static object RemoveFrom(object text, int startIndex)
		{
			return ((string)text).Remove(startIndex);
		}

		internal static object ConcatFour(object first, object second, object third, object fourth)
		{
			return string.Concat((string)first, (string)second, (string)third, (string)fourth);
		}

		internal static void EditDrawingTemplate(object drawing)
		{
			((IDrawingDoc)drawing).EditTemplate();
		}

		internal static object GetSharedValue()
		{
			return UpdateCheck.UpdateChecker.CheckForUpdate();
		}

		internal static int GetStringLength(object text)
		{
			return ((string)text).Length;
		}

		internal static object GetNewLine()
		{
			return Environment.NewLine;
		}

		internal static object ReplaceText(object text, object oldValue, object newValue)
		{
			return ((string)text).Replace((string)oldValue, (string)newValue);
		}

		internal static object SplitText(object text, object separators)
		{
			return ((string)text).Split((char[])separators);
		}

		/// <summary>
		/// Measures bytes rather than characters, so multibyte text counts wider.
		/// </summary>
		internal static int GetNoteLength(object text)
		{
			return ValueComparison.TextFileHelper.GetByteLength(text);
		}

		internal static int MaxInt(int first, int second)
		{
			return Math.Max(first, second);
		}

		internal static double GetLineSpacing(object textFormat)
		{
			return ((ITextFormat)textFormat).LineSpacing;
		}

		internal static void EditDrawingSheet(object drawing)
		{
			((IDrawingDoc)drawing).EditSheet();
		}

		/// <summary>
		/// Uses string value equality, not reference equality.
		/// </summary>
		internal static bool EqualsText(object first, object second)
		{
			return (string)first == (string)second;
		}

		internal static object GetExceptionMessage(object exception)
		{
			return ((Exception)exception).Message;
		}

		internal static object ConcatTwo(object first, object second)
		{
			return string.Concat((string)first, (string)second);
		}

		internal static void BindValue(object first, object second)
		{
			ShellHelpers.ProcessLauncher.AppendReplaced(first, second);
		}
	}
}
