/*
 * Handles the sketch and dimension work on drawings, plus the event handlers that size and enable
 * this form's controls. CollectDimensionText and ConvertViewsToSketches both get the drawing's
 * views through the modelSource provider. Both act on the open model through selections, so a view
 * must be activated, or an entity selected, before the call that works on it. The remaining
 * handlers lay out controls from three numeric inputs scaled by 1000, and keep paired checkboxes
 * and their dependent controls in step.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using SolidWorks.Interop.sldworks;
using View = SolidWorks.Interop.sldworks.View;

namespace ComponentExport
{
	internal partial class DrawingLayoutForm : System.Windows.Forms.Form
	{
		/// <summary>
		/// Walks the views from last to first and keeps the first dimension found for each value
		/// rounded to five decimals. Every later dimension with the same rounded value is selected
		/// by name and deleted. For example, 10.000001 and 10.000004 both round to 10, so only the
		/// first one met survives. Always returns an empty string.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private string CollectDimensionText(ModelDoc2 model, DrawingDoc drawing)
		{
			List<View> views = ((DataBinder.DrawingViewProvider)modelSource).GetViews(drawing);
			List<string> seenValues = new List<string>();
			for (int viewIndex = GetViewCount(views) - 1; viewIndex >= 0; viewIndex--)
			{
				View view = views[viewIndex];
				if (GetDisplayDimensionCount2(view) == 0)
				{
					continue;
				}
				object dimensionList = GetDisplayDimensionList(view);
				if (dimensionList == null)
				{
					continue;
				}
				// The view is activated before its dimensions are selected, so the selection by
				// name resolves inside this view.
				ActivateNamedView(drawing, GetViewName(view));
				object[] dimensions = (object[])dimensionList;
				for (int i = 0; i < dimensions.Length; i++)
				{
					DisplayDimension displayDimension = (DisplayDimension)dimensions[i];
					ReadDisplayDimensionType(displayDimension);
					Dimension dimension = (Dimension)GetDisplayDimensionByIndex(displayDimension, 0);
					// The rounded value's string form is the duplicate key, so values that differ
					// only past the fifth decimal count as equal.
					double value = RoundToDecimals(ReadDimensionValue(dimension), 5);
					if (!seenValues.Contains(value.ToString()))
					{
						seenValues.Add(value.ToString());
						continue;
					}
					string selectionName = (string)GetDimensionSelectionName(dimension);
					// If the selection name does not already carry the view-name suffix, one
					// fragment of it is replaced with that suffix so SelectEntityById can find the
					// dimension in this view.
					if (FindSubstringIndex(selectionName, ConcatText(GetString(8328), GetViewName(view))) == -1)
					{
						selectionName = (string)ReplaceText(selectionName, GetString(360300), ConcatText(GetString(8328), GetViewName(view)));
					}
					bool selected = SelectEntityById(GetModelExtension(model), selectionName, GetString(245120), 0d, 0d, 0d, false, 0, null, 0);
					if (selected)
					{
						DeleteSelection(model);
					}
				}
			}
			return "";
		}

		/// <summary>
		/// Saves the drawing to path, selects and converts each view that passes the orientation
		/// filter, and records a layout for each such view. It then closes the file, waits one
		/// second, reopens it and returns the reopened model. The caller's model reference refers
		/// to the closed document afterwards.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private ModelDoc2 ConvertViewsToSketches(ModelDoc2 model, DrawingDoc drawing, string path)
		{
			SaveModelAs(model, path);
			List<View> views = ((DataBinder.DrawingViewProvider)modelSource).GetViews(drawing);
			foreach (View view in views)
			{
				// Views whose orientation name contains the filtered text are skipped here and in
				// both later loops, so the three loops see the same subset.
				if (FindSubstringIndex(GetViewOrientationName(view), GetString(109526)) != -1)
				{
					continue;
				}
				SelectEntityById(GetModelExtension(model), GetViewName(view), GetString(7302), 0d, 0d, 0d, false, 0, null, 0);
				ConvertViewToSketch(view);
			}
			RedrawGraphics(model);

			List<DrawingLayout.DrawingViewLayout> layouts = new List<DrawingLayout.DrawingViewLayout>();
			// The view list is fetched again after conversion, so the layouts are read from the
			// drawing's current views.
			views = ((DataBinder.DrawingViewProvider)modelSource).GetViews(drawing);
			foreach (View view in views)
			{
				if (FindSubstringIndex(GetViewOrientationName(view), GetString(109526)) != -1)
				{
					continue;
				}
				DrawingLayout.DrawingViewLayout layout = new DrawingLayout.DrawingViewLayout(view);
				layouts.Add(layout);
			}

			CloseDocument(AppHost.DocumentService.SwApp, path);
			ForceGarbageCollection();
			// The garbage collection and one-second pause come between closing and reopening the
			// same path.
			PauseThread(1000);

			ModelDoc2 reopenedModel = (ModelDoc2)OpenDocument(path);
			DrawingDoc reopenedDrawing = (DrawingDoc)reopenedModel;
			int layoutIndex = 0;
			views = ((DataBinder.DrawingViewProvider)modelSource).GetViews(reopenedDrawing);
			foreach (View view in views)
			{
				if (FindSubstringIndex(GetViewOrientationName(view), GetString(109526)) != -1)
				{
					continue;
				}
				ActivateNamedView(reopenedDrawing, GetViewName(view));
				// Layouts are matched to views by position. If the reopened drawing yields more
				// unfiltered views than were recorded, the indexer throws
				// ArgumentOutOfRangeException.
				DrawingLayout.DrawingViewLayout layout = layouts[layoutIndex++];
			}
			RedrawGraphics(reopenedModel);
			return reopenedModel;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void OnBrowseClicked(object sender, System.EventArgs e)
		{
			QrLabelTool.LabelExportForm form = new QrLabelTool.LabelExportForm((List<string>)null);
			ShowForm(form);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void OnRefreshClicked(object sender, System.EventArgs e)
		{
			QrLabelTool.LabelExportForm form = new QrLabelTool.LabelExportForm(4);
			ShowForm(form);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void OnMenuItemClicked(object sender, System.EventArgs e)
		{
			// The tag defaults to a table string. It is replaced by the menu item's Tag when one
			// is set. A sender that is not a ToolStripMenuItem makes the cast throw.
			string itemTag = (string)GetString(26284);
			if (sender != null)
			{
				ToolStripMenuItem menuItem = (ToolStripMenuItem)sender;
				if (GetItemTag(menuItem) != null)
				{
					itemTag = GetItemTag(menuItem).ToString();
				}
			}

			EntryHelpers.CountProvider provider = new EntryHelpers.CountProvider();
			string selectedEntry = (string)GetSelectedEntry(provider);
			if (selectedEntry != null && TextEquals(selectedEntry, GetString(7588)))
			{
				DimensionRecord record = new DimensionRecord();
				ShowForm(record);
			}
			else if (selectedEntry != null && TextEquals(selectedEntry, GetString(9988)))
			{
				TextBlock textBlock = new TextBlock("");
				ShowForm(textBlock);
			}
			else
			{
				NamedReference reference = new NamedReference(null, "");
				ShowReference(this, GetReferenceTarget(reference));
			}

			// These count checks run after the entry branch above, so one click can show two
			// forms. For a count of 8, the first check fails and a TextBlock opens. Only counts
			// below 4 reach ReleaseObject.
			int entryCount = GetEntryCount(provider);
			if (entryCount >= 10)
			{
				DimensionRecord record = new DimensionRecord();
				ShowForm(record);
				return;
			}
			if (entryCount >= 7)
			{
				TextBlock textBlock = new TextBlock("");
				ShowForm(textBlock);
				return;
			}
			if (entryCount >= 4)
			{
				DimensionCollection collection = new DimensionCollection();
				ShowForm(collection);
				return;
			}
			ReleaseObject(itemTag);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void OnToggleFlagClicked(object sender, System.EventArgs e)
		{
			OpenSessionWithOptions(51, true);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void OnPollTimerTick(object sender, System.EventArgs e)
		{
			try
			{
				// Each input is scaled by 1000 and narrowed to a short, so values outside the
				// short range throw. The empty catch swallows that, and the layout is left
				// unchanged. With the defaults set by ApplyDimensionTolerances, left is 25, top is
				// 5 and gap is 56.
				int left = ConvertDecimalToShort(MultiplyDecimals(GetNumericValue(dropTargetName), new decimal(1000)));
				int top = ConvertDecimalToShort(MultiplyDecimals(GetNumericValue(dateBox), new decimal(1000)));
				int gap = ConvertDecimalToShort(MultiplyDecimals(GetNumericValue(dragStartPoint), new decimal(1000)));
				SetControlLeft(stackTarget, left);
				SetControlTop(stackTarget, top);
				// The width leaves left plus top as margins, and the height leaves top twice. With
				// a container width of 800, the width is 800 − 25 − 5 = 770.
				SetControlWidth(stackTarget, GetControlWidth(clipboardContent) - left - top);
				SetControlHeight(stackTarget, GetControlHeight(clipboardContent) - top - top);
				SetControlHeight(lastEditedCell, gap);
				// lastEditedCell is pinned to the bottom of stackTarget, with a height equal to
				// gap.
				SetControlTop(lastEditedCell, GetControlHeight(stackTarget) - gap);
			}
			catch
			{
			}
		}

		/// <summary>
		/// checkA enables both metricValue and the browse button.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void SyncCheckBoxStates(object sender, System.EventArgs e)
		{
			object button = browseButton;
			bool enabled;
			SetControlEnabled(metricValue, enabled = IsChecked(checkA));
			SetControlEnabled(button, enabled);
			// Unless isArchived is set, checkA and checkB are exclusive: checking A clears B here,
			// and UpdateCheckStates clears A when B is checked.
			if (!isArchived && IsChecked(checkA) && IsChecked(checkB))
			{
				SetChecked(checkB, !IsChecked(checkA));
			}
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void UpdateCheckStates(object sender, System.EventArgs e)
		{
			SetControlEnabled(countLabel, IsChecked(checkB));
			if (!isArchived && IsChecked(checkA) && IsChecked(checkB))
			{
				SetChecked(checkA, !IsChecked(checkB));
			}
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void PropagateFirstOption(object sender, System.EventArgs e)
		{
			SetControlEnabled(descriptionBox, IsChecked(documentPath));
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void PropagateSecondOption(object sender, System.EventArgs e)
		{
			SetControlEnabled(dashboardWidget, IsChecked(outputPathBox));
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void PropagateThirdOption(object sender, System.EventArgs e)
		{
			object target = configNameBox;
			bool enabled;
			SetControlEnabled(changeSummary, enabled = IsChecked(finishBox));
			SetControlEnabled(target, enabled);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void PropagateFourthOption(object sender, System.EventArgs e)
		{
			object target = authorBox;
			bool enabled;
			SetControlEnabled(autoSaveInterval, enabled = IsChecked(backupRetention));
			SetControlEnabled(target, enabled);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void ApplyDimensionTolerances(object sender, System.EventArgs e)
		{
			// These defaults become 25, 5 and 56 once the poll handler scales them by 1000.
			SetNumericValue(dropTargetName, ConvertDoubleToDecimal(0.025));
			SetNumericValue(dateBox, ConvertDoubleToDecimal(0.005));
			SetNumericValue(dragStartPoint, ConvertDoubleToDecimal(0.056));
		}
	}
}
