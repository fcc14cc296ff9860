/*
 * Holds drawing-note options and uses them to build output file paths and to hide bend-linked
 * notes in a SolidWorks drawing view. ResolveFilePath can move a path under BasePath, then cleans
 * the file-name part and appends PathSuffix. HideViewNotes walks a view's notes, picks those whose
 * linked text matches resource strings, counts two kinds of text in preview mode and may flip the
 * view. ApplyBendNotePreferences copies two of the flags onto the model and view. All matched text
 * fragments come from GetResourceString by numeric id.
 */
using FileUtilities;
using SolidWorks.Interop.sldworks;
using System.Runtime.CompilerServices;

namespace DrawingNotes
{
	internal partial class NoteBendHelper
	{
		internal int ProgressCount = 0;

		internal object PathSuffix;

		internal bool AllowRetry;

		internal int ThresholdValue = 0;

		internal bool HasDefaults = false;

		internal object Placeholder;

		internal object BasePath;

		internal bool HasExtension = false;

		internal bool IsLocked = false;

		internal int DisplayMode = 0;

		internal bool IsDirty;

		internal bool ShowHiddenNotes = false;

		internal bool IsRecording = false;

		internal object LastSelection;

		internal int NoteIndex = 0;

		internal bool IsSaved = false;

		internal double Tolerance;

		internal bool UseCustomFont = false;

		internal bool ShowBendNotes = false;

		internal bool IsPreviewMode = false;

		internal bool PreferenceToggleEnabled;

		internal bool IsAlternateEnabled = false;

		internal bool IsVisibleOverride = false;

		internal bool SkipValidation = false;

		internal bool IsAutoFlip = false;

		internal object Label;

		internal bool IsCached = false;

		internal bool IsRotated = false;

		internal bool IsSelected = false;

		internal bool IsLinked = false;

		internal bool IsStale = false;

		internal bool IsReady;

		internal bool IsFlipped = false;

		internal bool IsHidden = false;

		internal bool IsLoaded;

		internal bool IsInitialized;

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal bool IsAnyOptionEnabled()
		{
			// True when either PreferenceToggleEnabled or IsAlternateEnabled is set.
			if (this.PreferenceToggleEnabled)
			{
				return true;
			}
			return this.IsAlternateEnabled;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal string ResolveFilePath(string path, string rootPath)
		{
			if (((string)this.BasePath).Length == 0)
			{
				rootPath = "";
			}
			string text = path;
			if (((string)this.BasePath).Length > 0)
			{
				// With HasExtension or no root, only the tail from the last backslash is kept, so
				// BasePath "D:\out" and path "C:\a\b.txt" give "D:\out\b.txt"; otherwise the part
				// after rootPath is kept, preserving subfolders.
				if (this.HasExtension || rootPath.Length <= 0)
				{
					text = (string)this.BasePath + path.Substring(path.LastIndexOf('\\'));
				}
				else
				{
					text = (string)this.BasePath + (string)GetResourceString(2712) + path.Substring(rootPath.Length);
				}
				text = FileUtilities.FileTools.NormalizeDottedPath(text);
			}
			// The parsed result is read as an array of at least two parts; only part 1 is
			// sanitized before the parts are rejoined with PathSuffix.
			string[] array = (string[])FileUtilities.FileTools.ParseSearchPattern(text);
			array[1] = FileUtilities.FileTools.SanitizeFileName(array[1]);
			text = array[0] + (string)GetResourceString(2712) + array[1] + (string)this.PathSuffix;
			return FileUtilities.FileTools.BuildPathSegments(text);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void HideViewNotes(ModelDoc2 model, DrawingDoc drawing, View view)
		{
			// In preview mode the notes are always walked; outside it they are walked only when
			// bend notes are to be hidden.
			if (this.ShowBendNotes && !this.IsPreviewMode)
			{
				return;
			}
			if (drawing == null)
			{
				drawing = (DrawingDoc)model;
			}
			// The view is activated before any note in it is selected by name.
			drawing.ActivateView(view.Name);
			int firstCount = 0;
			int secondCount = 0;
			Note note = (Note)view.GetFirstNote();
			while (note != null)
			{
				string text = note.GetText();
				string linkedText = note.PropertyLinkedText;
				// Only notes whose property-linked text holds one of three fragments are counted
				// or hidden.
				if (linkedText.IndexOf((string)GetResourceString(291912)) != -1
					|| linkedText.IndexOf((string)GetResourceString(291948)) != -1
					|| linkedText.IndexOf((string)GetResourceString(291976)) != -1)
				{
					if (this.IsPreviewMode)
					{
						// If text matches both groups, only the first count rises.
						if (text.IndexOf((string)GetResourceString(292006)) != -1
							|| text.ToLower().IndexOf((string)GetResourceString(292012)) != -1)
						{
							firstCount++;
						}
						else if (text.IndexOf((string)GetResourceString(292020)) != -1
							|| text.ToLower().IndexOf((string)GetResourceString(292026)) != -1)
						{
							secondCount++;
						}
					}
					if (!this.ShowBendNotes)
					{
						note.Visible = false;
						// Besides clearing Visible, the note is selected as "name + separator +
						// view name" and hidden through the model; the selection is cleared
						// afterwards.
						bool selected = model.Extension.SelectByID2(note.GetName() + (string)GetResourceString(59486) + view.Name, (string)GetResourceString(292038), 0.0, 0.0, 0.0, false, 0, null, 0);
						if (selected)
						{
							model.HideDimension();
							model.ClearSelection2(true);
						}
					}
				}
				note = (Note)note.GetNext();
			}
			// Ties leave the view as is; one first match against two second matches flips it.
			if (this.IsPreviewMode && secondCount > firstCount)
			{
				view.FlipView = true;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void ApplyBendNotePreferences(ModelDoc2 model, View view)
		{
			// Preference toggle 196 follows PreferenceToggleEnabled.
			model.SetUserPreferenceToggle(196, this.PreferenceToggleEnabled);
			view.ShowSheetMetalBendNotes = this.ShowBendNotes;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public NoteBendHelper()
		{
			// With these defaults ShowBendNotes is true, so HideViewNotes does nothing unless
			// preview mode is on, and an empty BasePath leaves ResolveFilePath without rebasing.
			this.PathSuffix = GetResourceString(24136);
			this.AllowRetry = true;
			this.ThresholdValue = 65;
			this.HasDefaults = true;
			this.Placeholder = "";
			this.BasePath = "";
			this.DisplayMode = 1;
			this.IsDirty = true;
			this.Tolerance = 0.025;
			this.ShowBendNotes = true;
			this.Label = "";
			this.IsCached = true;
			this.IsReady = true;
			this.IsLoaded = true;
			this.IsInitialized = true;
		}

		internal static object GetResourceString(int id)
		{
			return Resources.ResourceLookup.GetString(id);
		}
	}
}
