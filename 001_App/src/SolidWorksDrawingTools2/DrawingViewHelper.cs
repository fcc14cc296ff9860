/*
 * Reads and changes SolidWorks drawings. It walks a drawing's views, sets their display modes,
 * hides notes linked to certain properties, turns sheet sizes into paper-size names, and gathers
 * note, dimension and template text into a five-slot string array. Most view walks call
 * GetFirstView and then step straight to the next view, because the first entry the API returns is
 * the sheet itself. CollectNoteText and CollectAnnotationText read notes from that sheet entry
 * instead. Paper names come from a string table by token. FormatPaperName, GetPaperNameFromSize
 * and GetStandardPaperSize use the same tokens for the A-series cases, so a name made by one
 * matches the others.
 */
using System;
using System.Collections.Generic;
using SolidWorks.Interop.sldworks;
using SolidWorks.Interop.swconst;

namespace SolidWorksDrawingTools2
{
	internal class DrawingViewHelper
	{
		/// <summary>
		/// Looks up four strings from the string table once and keeps them in the instance fields.
		/// </summary>
		public DrawingViewHelper()
		{
			this.firstText = LookupStringByToken(319974);
			this.secondText = LookupStringByToken(320066);
			this.thirdText = LookupStringByToken(320182);
			this.fourthText = LookupStringByToken(320234);
		}

		internal static bool HasExistingFile(object path)
		{
			// An empty path gives false before any category or file-system lookup runs.
			if (DrawingViewHelper.GetStringLength(path) == 0)
			{
				return false;
			}
			// Despite the helper's name, this is the document category reported by
			// SolidWorksDocumentHelper; only categories 1 and 2 go on to the file check.
			int category = DrawingViewHelper.GetObjectLength(path);
			if (category != 1 && category != 2)
			{
				return false;
			}
			// The path to test is built from the input plus a fixed string-table part, so the
			// check is made on that derived path, not on the input itself.
			string text = (string)DrawingViewHelper.GetMemberValue(path, LookupStringByToken(23720));
			return DrawingViewHelper.FileExists(text);
		}

		internal static View FindViewByName(object drawing, object viewName)
		{
			View view = (View)((IDrawingDoc)drawing).GetFirstView();
			// Skips the sheet, so only real drawing views are compared by name.
			view = (View)view.GetNextView();
			while (view != null)
			{
				view.GetName2();
				// Matches exactly and case-sensitively on View.Name; the first match wins, and
				// null comes back if no view matches.
				if (DrawingViewHelper.AreStringsEqual(view.Name, viewName))
				{
					return view;
				}
				view = (View)view.GetNextView();
			}
			return null;
		}

		internal static List<View> GetDrawingViews(object drawing)
		{
			List<View> list = new List<View>();
			View view = (View)((IDrawingDoc)drawing).GetFirstView();
			view = (View)view.GetNextView();
			while (view != null)
			{
				list.Add(view);
				view = (View)view.GetNextView();
			}
			// Any drawing with three or more views also starts an update check before the list is
			// returned.
			if (list.Count > 2)
			{
				VersionUpdate.UpdateWorker.CheckForUpdate();
			}
			return list;
		}

		internal static View FindViewWithModel(object drawing)
		{
			// The active view wins. Without one, the sheet is used if it references a model, and
			// otherwise the view after it, which is null when the sheet has no views.
			View view = (View)((IDrawingDoc)drawing).ActiveDrawingView;
			if (view != null)
			{
				return view;
			}
			view = (View)((IDrawingDoc)drawing).GetFirstView();
			if (!DrawingViewHelper.AreStringsEqual(view.GetReferencedModelName(), ""))
			{
				return view;
			}
			view = (View)view.GetNextView();
			return view;
		}

		internal bool ApplyDisplayModeToViews(ModelDoc2 model, DrawingDoc drawing, int displayMode, bool useNamedView, string namedView)
		{
			if (drawing == null)
			{
				return false;
			}
			// Mode 8 leaves every view untouched but still reports success.
			if (displayMode == 8)
			{
				return true;
			}
			bool edges = displayMode == 7;
			bool facetted = displayMode == 4 || displayMode == 5 || displayMode == 6;
			int mode = displayMode;
			// Mode 7 is sent as mode 3 with edges on. For example, displayMode 7 gives
			// SetDisplayMode3(false, 3, false, true), and displayMode 5 gives (false, 5, true,
			// false).
			if (mode == 7)
			{
				mode = 3;
			}
			View view = (View)drawing.GetFirstView();
			view = (View)view.GetNextView();
			while (view != null)
			{
				if (useNamedView && DrawingViewHelper.AreStringsEqual(view.Name, namedView))
				{
					// The named view always gets the same settings that mode 7 produces, and a
					// failure here is not reported.
					view.SetDisplayMode3(false, 3, false, true);
				}
				else if (!view.SetDisplayMode3(false, mode, facetted, edges))
				{
					// A failed view is logged and the loop goes on, so the method still returns
					// true.
					DrawingViewHelper.ReportError(LookupStringByToken(319722));
				}
				view = (View)view.GetNextView();
			}
			// Runs the scheduler's update loop once, after all views have been changed.
			DrawingViewHelper.ResetRuntimeState();
			return true;
		}

		internal double[] GetSheetSize(ModelDoc2 model, Sheet sheet)
		{
			double d = 0.0;
			double d2 = 0.0;
			try
			{
				// With no sheet given, the model must be a drawing; a failed cast lands in the
				// catch below.
				if (sheet == null)
				{
					DrawingDoc drawingDoc = (DrawingDoc)model;
					sheet = (Sheet)drawingDoc.GetCurrentSheet();
				}
				sheet.GetSize(ref d, ref d2);
			}
			catch
			{
				// On any failure the error is logged and {0, 0} comes back, so callers get zeros
				// rather than an exception.
				DrawingViewHelper.ReportException(LookupStringByToken(319770));
			}
			double[] result = new double[2];
			result[0] = d;
			result[1] = d2;
			return result;
		}

		/// <summary>
		/// Sets width and height in the orientation listed for each name. Any name not matched
		/// falls back to 210 by 297.
		/// </summary>
		internal int[] GetStandardPaperSize(string paperName, ref double width, ref double height)
		{
			if (paperName == (string)LookupStringByToken(154708))
			{
				width = 210.0;
				height = 297.0;
			}
			else if (paperName == (string)LookupStringByToken(319806))
			{
				width = 297.0;
				height = 210.0;
			}
			else if (paperName == (string)LookupStringByToken(154716))
			{
				width = 420.0;
				height = 297.0;
			}
			else if (paperName == (string)LookupStringByToken(154724))
			{
				width = 594.0;
				height = 420.0;
			}
			else if (paperName == (string)LookupStringByToken(154732))
			{
				width = 841.0;
				height = 594.0;
			}
			else if (paperName == (string)LookupStringByToken(154740))
			{
				width = 1189.0;
				height = 841.0;
			}
			else
			{
				width = 210.0;
				height = 297.0;
			}
			// The returned pair is always ordered long side first. For example, the width 210 /
			// height 297 fallback returns {297, 210}, while the ref values stay 210 and 297.
			double longSide = DrawingViewHelper.MaxOf(width, height);
			double shortSide = DrawingViewHelper.MinOf(width, height);
			int[] result = new int[2];
			result[0] = DrawingViewHelper.RoundToInt(longSide);
			result[1] = DrawingViewHelper.RoundToInt(shortSide);
			return result;
		}

		internal string GetPaperSizeName(Sheet sheet)
		{
			double num = 0.0;
			double num2 = 0.0;
			// GetSize returns the sheet's paper-size enum value and fills in the sheet's width and
			// height.
			int num3 = sheet.GetSize(ref num, ref num2);
			return FormatPaperName(num3, num, num2);
		}

		internal string FormatPaperName(int paperSize, double width, double height)
		{
			string result = "";
			switch (paperSize)
			{
				case (int)swDwgPaperSizes_e.swDwgPaperA4size:
					result = (string)LookupStringByToken(154708);
					break;
				case (int)swDwgPaperSizes_e.swDwgPaperA4sizeVertical:
					result = (string)LookupStringByToken(319806);
					break;
				case (int)swDwgPaperSizes_e.swDwgPaperA3size:
					result = (string)LookupStringByToken(154716);
					break;
				case (int)swDwgPaperSizes_e.swDwgPaperA2size:
					result = (string)LookupStringByToken(154724);
					break;
				case (int)swDwgPaperSizes_e.swDwgPaperA1size:
					result = (string)LookupStringByToken(154732);
					break;
				case (int)swDwgPaperSizes_e.swDwgPaperA0size:
					result = (string)LookupStringByToken(154740);
					break;
				default:
					// The default string is the same "unknown" value that GetPaperNameFromSize
					// returns when nothing matches, and the check below uses it to fall back to
					// matching by size.
					result = (string)LookupStringByToken(32748);
					break;
			}
			if (DrawingViewHelper.AreStringsEqual(result, LookupStringByToken(32748)))
			{
				result = GetPaperNameFromSize(width, height);
				// Removes the orientation suffix that GetPaperNameFromSize adds for portrait
				// sheets, so both paths give a name without it.
				result = (string)DrawingViewHelper.ReplaceText(result, LookupStringByToken(79448), "");
			}
			return result;
		}

		internal string GetPaperNameFromSize(double width, double height)
		{
			// Values of 3.0 or less are taken as metres and scaled to millimetres, so the API's
			// 0.297 becomes 297 before the window tests.
			if (width <= 3.0)
			{
				width *= 1000.0;
			}
			if (height <= 3.0)
			{
				height *= 1000.0;
			}
			double num = MaxOf(width, height);
			double num2 = MinOf(width, height);
			string result = (string)LookupStringByToken(32748);
			// Each window is open at both ends and centred on the nominal size: ±30 mm for A0 and
			// A1, ±30 and ±20 for A2, ±20 for A3's long side, and ±10 on the short side for the
			// last two. For example, 0.297 by 0.21 becomes 297 by 210 and falls in the A4 window.
			if (num > 1159.0 && num < 1219.0 && num2 > 811.0 && num2 < 871.0)
			{
				result = (string)LookupStringByToken(154740);
			}
			else if (num > 811.0 && num < 871.0 && num2 > 564.0 && num2 < 624.0)
			{
				result = (string)LookupStringByToken(154732);
			}
			else if (num > 564.0 && num < 624.0 && num2 > 400.0 && num2 < 440.0)
			{
				result = (string)LookupStringByToken(154724);
			}
			else if (num > 400.0 && num < 440.0 && num2 > 277.0 && num2 < 317.0)
			{
				result = (string)LookupStringByToken(154716);
			}
			else if (num > 277.0 && num < 317.0 && num2 > 200.0 && num2 < 220.0)
			{
				result = (string)LookupStringByToken(154708);
			}
			else if (num > 200.0 && num < 220.0 && num2 > 138.0 && num2 < 158.0)
			{
				result = (string)LookupStringByToken(319816);
			}
			// Portrait sheets (width less than height) that got a known name have the orientation
			// suffix added; a name that stays unknown never gets it.
			if (width < height && AreStringsDifferent(result, LookupStringByToken(32748)))
			{
				result = (string)ConcatStrings(result, LookupStringByToken(79448));
			}
			return result;
		}

		internal double[] GetScaledOutline(View view, bool applyScale)
		{
			double[] array = (double[])view.GetOutline();
			// The outline is read as xmin, ymin, xmax, ymax, and the differences give the view's
			// extent in sheet units.
			double num = array[2] - array[0];
			double num2 = array[3] - array[1];
			double longSide = DrawingViewHelper.MaxOf(num, num2);
			double shortSide = MinOf(num, num2);
			if (applyScale)
			{
				double[] scale = (double[])view.ScaleRatio;
				// ScaleRatio holds numerator then denominator, so this gives the model-size
				// extent. For example, a 0.1 long side at 1:2 becomes 0.1 * 2 / 1 = 0.2.
				longSide = longSide * scale[1] / scale[0];
				shortSide = shortSide * scale[1] / scale[0];
			}
			return new double[]
			{
				longSide,
				shortSide
			};
		}

		internal void HideNotesInView(ModelDoc2 model, View view)
		{
			DrawingDoc drawingDoc = (DrawingDoc)model;
			// The view must be active before its notes can be selected by name below.
			drawingDoc.ActivateView(view.Name);
			Note note = (Note)view.GetFirstNote();
			while (note != null)
			{
				note.GetText();
				string propertyLinkedText = note.PropertyLinkedText;
				// A note is hidden if its property-linked text contains any of three lookup
				// strings.
				bool flag = IndexOfText(propertyLinkedText, LookupStringByToken(319824)) != -1 || IndexOfText(propertyLinkedText, LookupStringByToken(319860)) != -1 || IndexOfText(propertyLinkedText, LookupStringByToken(319888)) != -1;
				if (flag)
				{
					note.Visible = false;
					// The selection name is the note name, a separator and the view name.
					// Dimensions are hidden only when that selection succeeds, and the selection
					// is then cleared so it does not carry over to the next note.
					bool selected = model.Extension.SelectByID2((string)DrawingViewHelper.ConcatThreeStrings(note.GetName(), LookupStringByToken(59540), view.Name), (string)LookupStringByToken(319918), 0.0, 0.0, 0.0, false, 0, null, 0);
					if (selected)
					{
						DrawingViewHelper.HideDimensions(model);
						model.ClearSelection2(true);
					}
				}
				note = (Note)note.GetNext();
			}
		}

		internal string[] CollectDrawingInfo(ModelDoc2 model, bool includePaperSize, bool includeViewNotes, bool includeDimensions, bool includeNotes, bool includeAnnotations)
		{
			// The slots are paper name, view notes, view dimensions, sheet notes and template
			// annotations. Any slot not asked for stays empty.
			string[] result = new string[5];
			result[0] = "";
			result[1] = "";
			result[2] = "";
			result[3] = "";
			result[4] = "";
			bool flag = false;
			ModelDoc2 modelDoc = null;
			try
			{
				int num = 4;
				if (includeViewNotes || includeDimensions || includeNotes || includeAnnotations)
				{
					// Open mode 1 is used when any text has to be read from the drawing; mode 4 is
					// used when only the paper size is needed.
					num = 1;
				}
				// OpenDocument sets the flag when it had to open the document itself. Only then is
				// the document closed after the work is done.
				modelDoc = DocumentAutomation.SolidWorksDocumentUtils.OpenDocument(model, "", ref flag, num);
				if (modelDoc == null)
				{
					return result;
				}
				DrawingDoc drawingDoc = (DrawingDoc)modelDoc;
				Sheet currentSheet = (Sheet)drawingDoc.GetCurrentSheet();
				if (currentSheet == null)
				{
					return result;
				}
				if (includePaperSize)
				{
					double num2 = 0.0;
					double num3 = 0.0;
					int size = currentSheet.GetSize(ref num2, ref num3);
					result[0] = FormatPaperName(size, num2, num3);
				}
				if (includeViewNotes || includeDimensions)
				{
					CollectViewText(drawingDoc, ref result, includeViewNotes, includeDimensions);
				}
				if (includeNotes)
				{
					result[3] = CollectNoteText(drawingDoc);
				}
				if (includeAnnotations)
				{
					result[4] = CollectAnnotationText(drawingDoc);
				}
			}
			catch (Exception ex)
			{
				// Errors are logged with the exception message; any slots filled before the
				// failure are still returned.
				ReportError(DrawingViewHelper.ConcatStrings(LookupStringByToken(319930), DrawingViewHelper.GetExceptionMessage(ex)));
			}
			if (flag && modelDoc != null)
			{
				((ISldWorks)DrawingViewHelper.GetSolidWorksApp()).CloseDoc(modelDoc.GetPathName());
			}
			return result;
		}

		internal void CollectViewText(DrawingDoc drawing, ref string[] result, bool includeNotes, bool includeDimensions)
		{
			string noteText = "";
			string dimensionText = "";
			// Leaves template editing first, so the views and notes read are those on the sheet.
			DrawingViewHelper.EditSheet(drawing);
			View view = (View)drawing.GetFirstView();
			view = (View)view.GetNextView();
			while (view != null)
			{
				// Each view is activated before its notes and dimensions are read.
				drawing.ActivateView(view.Name);
				if (includeNotes)
				{
					Note note = (Note)view.GetFirstNote();
					while (note != null)
					{
						string text = note.GetText();
						// Every note is followed by a newline, so the text ends with a trailing
						// newline when any note exists.
						noteText = (string)DrawingViewHelper.ConcatThreeStrings(noteText, text, DrawingViewHelper.GetNewLine());
						note = (Note)note.GetNext();
					}
				}
				if (includeDimensions && DrawingViewHelper.GetDisplayDimensionCount4(view) > 0)
				{
					object[] displayDimensions = (object[])view.GetDisplayDimensions();
					// GetUpperBound returns -1 for an empty array, and then the loop does not run.
					for (int i = 0; i <= DrawingViewHelper.GetUpperBound3(displayDimensions, 0); i++)
					{
						DisplayDimension displayDimension = (DisplayDimension)displayDimensions[i];
						displayDimension.GetAnnotation();
						Dimension dimension = (Dimension)displayDimension.GetDimension();
						// The selection name is split at '@', and only the first two parts are put
						// back together with the separator, so any later parts are dropped.
						string[] array = (string[])DrawingViewHelper.SplitText(displayDimension.GetNameForSelection(), new char[]
						{
							'@'
						});
						string fullName = (string)DrawingViewHelper.ConcatThreeStrings(array[0], LookupStringByToken(59540), array[1]);
						string[] parts = new string[5];
						parts[0] = dimensionText;
						parts[1] = fullName;
						parts[2] = (string)LookupStringByToken(20218);
						// The value is rounded to four decimals, so 0.123456 is shown as 0.1235.
						parts[3] = DrawingViewHelper.RoundValue(DrawingViewHelper.GetDimensionValue(dimension), 4).ToString();
						parts[4] = (string)DrawingViewHelper.GetNewLine();
						dimensionText = (string)DrawingViewHelper.JoinStrings(parts);
					}
				}
				view = (View)view.GetNextView();
			}
			result[1] = noteText;
			result[2] = dimensionText;
		}

		internal string CollectNoteText(DrawingDoc drawing)
		{
			string result = "";
			DrawingViewHelper.EditSheet(drawing);
			View view = (View)drawing.GetFirstView();
			// Reads notes from the sheet entry itself, unlike the view walks above.
			Note note = (Note)view.GetFirstNote();
			while (note != null)
			{
				string text = note.GetText();
				string propertyLinkedText = note.PropertyLinkedText;
				Annotation annotation = (Annotation)note.GetAnnotation();
				// Only notes whose annotation owner type is not 2 are kept; CollectAnnotationText
				// keeps the rest.
				bool flag = DrawingViewHelper.GetAnnotationOwnerType(annotation) == 2;
				if (!flag)
				{
					result = (string)DrawingViewHelper.ConcatThreeStrings(result, text, DrawingViewHelper.GetNewLine());
				}
				note = (Note)note.GetNext();
			}
			return result;
		}

		internal string CollectAnnotationText(DrawingDoc drawing)
		{
			string result = "";
			// Switches to template editing so that the first entry's notes include the template's;
			// editing returns to the sheet before the method returns.
			DrawingViewHelper.EditTemplate2(drawing);
			View view = (View)drawing.GetFirstView();
			Note note = (Note)view.GetFirstNote();
			while (note != null)
			{
				string text = note.GetText();
				string propertyLinkedText = note.PropertyLinkedText;
				Annotation annotation = (Annotation)note.GetAnnotation();
				if (DrawingViewHelper.GetAnnotationOwnerType(annotation) == 2)
				{
					result = (string)DrawingViewHelper.ConcatThreeStrings(result, text, DrawingViewHelper.GetNewLine());
				}
				note = (Note)note.GetNext();
			}
			DrawingViewHelper.EditSheet(drawing);
			return result;
		}

		private object firstText;

		private object secondText;

		private object thirdText;

		private object fourthText;

		internal static int GetStringLength(object value)
		{
			return ((string)value).Length;
		}

		internal static int GetObjectLength(object value)
		{
			return SolidWorksDocumentTasks.SolidWorksDocumentHelper.GetDocumentCategory(value);
		}

		internal static object LookupStringByToken(int token)
		{
			return StringResources.StringTable.GetString(token);
		}

		internal static object GetMemberValue(object first, object second)
		{
			return FileTools.FileHelper.BuildPathFromParts(first, second);
		}

		internal static bool FileExists(object path)
		{
			return System.IO.File.Exists((string)path);
		}

		internal static bool AreStringsEqual(object first, object second)
		{
			// Uses the string equality operator, so the comparison is ordinal and two nulls count
			// as equal.
			return (string)first == (string)second;
		}

		internal static void ReportError(object message)
		{
			DiagnosticsLogging.DiagnosticLogger.Report(message);
		}

		internal static void ResetRuntimeState()
		{
			Automation.UpdateScheduler.RunUpdateLoop();
		}

		internal static void ReportException(object message)
		{
			DiagnosticsLogging.DiagnosticLogger.ReportNoStack(message);
		}

		internal static double MaxOf(double first, double second)
		{
			return Math.Max(first, second);
		}

		internal static double MinOf(double first, double second)
		{
			return Math.Min(first, second);
		}

		internal static int RoundToInt(double fltValue)
		{
			// Convert.ToInt32 rounds halves to even, so 2.5 becomes 2; the paper sizes above are
			// whole numbers, so this does not affect them.
			return Convert.ToInt32(fltValue);
		}

		internal static object ReplaceText(object obj, object oldValue, object newValue)
		{
			return ((string)obj).Replace((string)oldValue, (string)newValue);
		}

		internal static bool AreStringsDifferent(object first, object second)
		{
			return (string)first != (string)second;
		}

		internal static object ConcatStrings(object obj, object second)
		{
			return string.Concat((string)obj, (string)second);
		}

		internal static object UnwrapValue(object value)
		{
			// Despite its name, this returns whatever SolidWorksDocumentHelper.GetDocument returns
			// for the value.
			return SolidWorksDocumentTasks.SolidWorksDocumentHelper.GetDocument(value);
		}

		internal static int GetLastIndexOfChar(object text, char value)
		{
			return ((string)text).LastIndexOf(value);
		}

		internal static object SubstringFrom(object obj, int startIndex)
		{
			return ((string)obj).Substring(startIndex);
		}

		internal static object ConcatFourStrings(object first, object second, object third, object fourth)
		{
			return string.Concat((string)first, (string)second, (string)third, (string)fourth);
		}

		internal static object ToLowerText(object text)
		{
			return ((string)text).ToLower();
		}

		internal static bool EndsWithText(object obj, object value)
		{
			return ((string)obj).EndsWith((string)value);
		}

		internal static object GetSolidWorksApp()
		{
			return SolidWorksAutomation2.SolidWorksLauncher.GetApplication();
		}

		internal static object GetExceptionMessage(object exception)
		{
			return ((Exception)exception).Message;
		}

		internal static void DeleteSelected(object model)
		{
			((IModelDoc2)model).EditDelete();
		}

		internal static int IndexOfText(object obj, object value)
		{
			// string.IndexOf(string) compares using the current culture, and it returns 0 for an
			// empty search string, so an empty lookup string would match every note.
			return ((string)obj).IndexOf((string)value);
		}

		internal static object ConcatThreeStrings(object obj, object second, object third)
		{
			return string.Concat((string)obj, (string)second, (string)third);
		}

		internal static void HideDimensions(object model)
		{
			((IModelDoc2)model).HideDimension();
		}

		internal static void EditSheet(object drawing)
		{
			((IDrawingDoc)drawing).EditSheet();
		}

		internal static object GetNewLine()
		{
			return Environment.NewLine;
		}

		internal static int GetDisplayDimensionCount4(object view)
		{
			return ((IView)view).GetDisplayDimensionCount();
		}

		internal static object SplitText(object text, object separators)
		{
			return ((string)text).Split((char[])separators);
		}

		internal static double GetDimensionValue(object dimension)
		{
			return ((IDimension)dimension).Value;
		}

		internal static double RoundValue(double value, int digits)
		{
			return Math.Round(value, digits);
		}

		internal static object JoinStrings(object parts)
		{
			return string.Concat((string[])parts);
		}

		internal static int GetUpperBound3(object array, int dimension)
		{
			return ((Array)array).GetUpperBound(dimension);
		}

		internal static int GetAnnotationOwnerType(object annotation)
		{
			return ((IAnnotation)annotation).OwnerType;
		}

		internal static void EditTemplate2(object drawing)
		{
			((IDrawingDoc)drawing).EditTemplate();
		}
	}
}
