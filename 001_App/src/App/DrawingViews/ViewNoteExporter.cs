/*
 * Builds a quoted export path for a source file and processes the notes of one drawing view,
 * hiding notes whose linked property text matches resource strings and possibly flipping the view.
 * Settings live in instance fields whose defaults come from the constructor. ExportViewNotes and
 * ApplyViewSettings both read showBendNotes, and ApplyViewSettings also writes showAllNotes into a
 * document toggle. Text values are passed as object and cast to string in small static helpers, so
 * a non-string field value fails with InvalidCastException when it is first used.
 */
using System;
using System.Runtime.CompilerServices;
using SolidWorks.Interop.sldworks;

namespace App.DrawingViews
{
	internal partial class ViewNoteExporter
	{
		private const int NoteDisplayToggle = 196;
		internal int retryCount;
		internal object separatorText;
		internal bool isExporting;
		internal int letterCode;
		internal bool showBorder;
		internal object prefixText;
		/// <summary>
		/// An empty basePath makes BuildExportPath keep the source path as given before it is
		/// split.
		/// </summary>
		internal object basePath;
		internal bool isTextMode;
		internal bool includeHidden;
		internal int depth;
		internal bool hasErrors;
		internal bool useAbsolutePaths;
		internal bool isDirty;
		internal object fileFilter;
		internal int columnCount;
		internal bool autoHide;
		internal double tolerance;
		internal bool keepNotes;
		internal bool showBendNotes;
		internal bool skipHidden;
		internal bool showAllNotes;
		internal bool forceRefresh;
		internal bool isLocked;
		internal bool useSheetScale;
		internal bool keepSelection;
		internal object buffer;
		internal bool flipOnExport;
		internal bool isSelected;
		internal bool closeAfterExport;
		internal bool overwriteExisting;
		internal bool logDetails;
		internal bool hideDimensions;
		internal bool showTitles;
		internal bool useLeaderLines;
		internal bool useDefaultFont;
		internal bool includeSubfolders;
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[System.Runtime.CompilerServices.SpecialName]
		internal bool ShouldKeepNotes()
		{
			if (showAllNotes || forceRefresh)
			{
				return true;
			}
			return false;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal string BuildExportPath(string sourcePath, string rootPath)
		{
			if (GetLength(basePath) == 0)
			{
				rootPath = "";
			}
			string path = sourcePath;
			// With a base path, the source folder is replaced and the file name part is kept from
			// its last backslash onward, so basePath "D:\out" and source "C:\a\b.txt" give
			// "D:\out\b.txt"; this needs a backslash in the source, since LastIndexOf returns -1
			// and Substring(-1) throws.
			if (GetLength(basePath) > 0)
			{
				if (isTextMode)
				{
					path = (string)ConcatTwo(basePath, Substring6(sourcePath, FindLastIndex(sourcePath, '\\')));
				}
				else if (GetLength(rootPath) > 0)
				{
					// Relative mode appends the source text beyond rootPath's length after
					// resource 20140, so sourcePath must be at least as long as rootPath.
					path = (string)ConcatThree(basePath, GetResource(20140), Substring6(sourcePath, GetLength(rootPath)));
				}
				else
				{
					path = (string)ConcatTwo(basePath, Substring6(sourcePath, FindLastIndex(sourcePath, '\\')));
				}
				path = (string)ToUpperText(path);
			}
			// The helper's result is cast to string[] and indexes 0 and 1 are read, so it must
			// yield at least two elements; only the second is passed through TrimText before the
			// parts are rejoined around resource 20140 and separatorText is appended.
			string[] parts = (string[])SplitLines(path);
			parts[1] = (string)TrimText(parts[1]);
			path = (string)ConcatFour(parts[0], GetResource(20140), parts[1], separatorText);
			return (string)QuoteText(path);
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal void ExportViewNotes(ModelDoc2 model, DrawingDoc drawing, View view)
		{
			// With the constructor defaults (showBendNotes true, skipHidden false) the method
			// returns at once; it does work only when bend notes are off or skipHidden is on.
			if (showBendNotes && !skipHidden)
			{
				return;
			}
			if (drawing == null)
			{
				drawing = (DrawingDoc)model;
			}
			drawing.ActivateView(view.Name);
			int firstMatchCount = 0;
			int secondMatchCount = 0;
			// Notes are walked as a chain from GetFirstNote through GetNext until null.
			Note note = (Note)view.GetFirstNote();
			while (note != null)
			{
				string text = note.GetText();
				string linkedText = note.PropertyLinkedText;
				if (IndexOfText(linkedText, GetResource(319824)) != -1
					|| IndexOfText(linkedText, GetResource(319860)) != -1
					|| IndexOfText(linkedText, GetResource(319888)) != -1)
				{
					// In skipHidden mode each matching note adds to at most one counter because
					// the first pair of checks wins; each pair tests both the raw text and the
					// lowercased text.
					if (skipHidden)
					{
						if (IndexOfText(text, GetResource(86590)) != -1 || IndexOfText(ToLowerText(text), GetResource(455186)) != -1)
						{
							firstMatchCount++;
						}
						else if (IndexOfText(text, GetResource(86606)) != -1 || IndexOfText(ToLowerText(text), GetResource(455194)) != -1)
						{
							secondMatchCount++;
						}
					}
					if (!showBendNotes)
					{
						note.Visible = false;
						// The selection name joins the note name, a resource separator and the
						// view name, and only a successful select runs HideDimension and clears
						// the selection.
						bool selected = model.Extension.SelectByID2((string)ConcatThree(note.GetName(), GetResource(59540), view.Name), (string)GetResource(319918), 0d, 0d, 0d, false, 0, null, 0);
						if (selected)
						{
							HideDimensions(model);
							model.ClearSelection2(true);
						}
					}
				}
				note = (Note)note.GetNext();
			}
			// The comparison is strict, so counts of 1 and 2 flip the view while a 2–2 tie leaves
			// it unchanged.
			if (skipHidden && secondMatchCount > firstMatchCount)
			{
				view.FlipView = true;
			}
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal void ApplyViewSettings(ModelDoc2 model, View view)
		{
			// Writes showAllNotes into the document's user-preference toggle NoteDisplayToggle and
			// copies showBendNotes onto the view.
			model.SetUserPreferenceToggle(NoteDisplayToggle, showAllNotes);
			view.ShowSheetMetalBendNotes = showBendNotes;
		}
		public ViewNoteExporter()
		{
			InitializeRuntime();
			separatorText = GetResource(82636);
			isExporting = true;
			letterCode = 65;
			showBorder = true;
			prefixText = "";
			basePath = "";
			depth = 1;
			hasErrors = true;
			tolerance = 0.025;
			showBendNotes = true;
			buffer = "";
			flipOnExport = true;
			hideDimensions = true;
			useDefaultFont = true;
			includeSubfolders = true;
		}
		static ViewNoteExporter()
		{
			InitializeBindings();
		}
		/// <summary>
		/// Casts and then reads Length, so a null value throws NullReferenceException.
		/// </summary>
		internal static int GetLength(object c)
		{
			return ((string)c).Length;
		}
		internal static int FindLastIndex(object c, char d)
		{
			return ((string)c).LastIndexOf(d);
		}
		internal static object Substring6(object c, int d)
		{
			return ((string)c).Substring(d);
		}
		internal static object ConcatTwo(object c, object d)
		{
			return ((string)c) + ((string)d);
		}
		internal static object GetResource(int c)
		{
			return StringResources.StringTable.GetString(c);
		}
		internal static object ConcatThree(object c, object d, object e)
		{
			return ((string)c) + ((string)d) + ((string)e);
		}
		internal static object ToUpperText(object c)
		{
			return FileTools.FileHelper.ParseTypeName(c);
		}
		internal static object SplitLines(object c)
		{
			return FileTools.FileHelper.ParseDirectorySpec(c);
		}
		internal static object TrimText(object c)
		{
			return FileTools.FileHelper.ReplaceInvalidFileNameChars(c);
		}
		internal static object ConcatFour(object c, object d, object e, object o)
		{
			return ((string)c) + ((string)d) + ((string)e) + ((string)o);
		}
		internal static object QuoteText(object c)
		{
			return FileTools.FileHelper.FormatTimestampRecord(c);
		}
		internal static int IndexOfText(object c, object d)
		{
			return ((string)c).IndexOf((string)d);
		}
		internal static object ToLowerText(object c)
		{
			return ((string)c).ToLower();
		}
		internal static void HideDimensions(object c)
		{
			((IModelDoc2)c).HideDimension();
		}
		internal static void InitializeRuntime()
		{
			Bootstrap2.Loader2.DoNothing();
		}
		internal static void InitializeBindings()
		{
			EmbeddedResources.EmbeddedResourceLoader.EnsureInitialized();
		}
	}
}
