/*
 * Handles the form's button, check-box and link events, lays out two nested controls from three
 * numeric values, and runs two SolidWorks drawing edits; thin static wrappers cast an object to a
 * control or interface and set one member. The check-box handlers enable the controls that depend
 * on a box. Unless Flag01 is set, they also keep BrowseButton and ThumbnailPicture from both being
 * checked. SaveDrawingViewsAs saves, edits, closes and reopens a drawing and returns the reopened
 * document. FindDimensionByValue deletes display dimensions whose rounded value repeats one
 * already seen.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

using SolidWorks.Interop.sldworks;

namespace DrawingLayout
{
	internal partial class MainForm : Form
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void OnExitClicked(object c, EventArgs d)
		{
			this.DelegateToHelperFromIndex(46);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void OnCloseClicked(object c, EventArgs d)
		{
			this.DelegateToHelperFromIndex(46);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void OnHelpClicked(object c, EventArgs d)
		{
			this.DelegateToHelperFromIndex(51);
		}

		/// <summary>
		/// Each value is scaled by 1000 before it is used as a pixel amount. With the defaults from
		/// UpdateProgressBars (0.025, 0.005, 0.056) this gives left 25, top 5 and bottom height 56.
		/// If Value101 is 800 wide and 600 high, Value102 becomes 770 by 590, and Value104 is 56
		/// high with its top at 590 − 56 = 534. Any exception ends the method quietly, and the
		/// steps already run stay applied.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void OnRefreshTick(object c, EventArgs d)
		{
			try
			{
				int left = DecimalToShort(MultiplyDecimals(GetNumericValue(this.ProgressBar), 1000m));
				int top = DecimalToShort(MultiplyDecimals(GetNumericValue(this.StatusLabel), 1000m));
				int bottomHeight = DecimalToShort(MultiplyDecimals(GetNumericValue(this.ModelNameBox), 1000m));
				SetControlLeft(this.Value102, left);
				SetControlTop(this.Value102, top);
				SetControlWidth(this.Value102, GetControlWidth(this.Value101) - left - top);
				SetControlHeight(this.Value102, GetControlHeight(this.Value101) - top - top);
				SetControlHeight(this.Value104, bottomHeight);
				SetControlTop(this.Value104, GetControlHeight(this.Value102) - bottomHeight);
			}
			catch
			{
			}
		}

		/// <summary>
		/// The checked state of BrowseButton enables or disables two buttons. When Flag01 is false
		/// and both boxes are checked, ThumbnailPicture is cleared, so BrowseButton wins. When
		/// Flag01 is true, both boxes may stay checked.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void OnEnabledStateChanged(object c, EventArgs d)
		{
			bool enabled = GetCheckBoxChecked(this.BrowseButton);
			SetEnabled(this.ExportButton, enabled);
			SetEnabled(this.CancelButton, enabled);
			if (this.Flag01)
			{
				return;
			}
			if (GetCheckBoxChecked(this.BrowseButton) && GetCheckBoxChecked(this.ThumbnailPicture))
			{
				SetCheckBoxChecked(this.ThumbnailPicture, !GetCheckBoxChecked(this.BrowseButton));
			}
		}

		/// <summary>
		/// This mirrors OnEnabledStateChanged: ThumbnailPicture enables AuthorBox. When Flag01 is
		/// false and both boxes are checked, BrowseButton is cleared, so the box just checked wins.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void UpdateButtonStates(object c, EventArgs d)
		{
			SetEnabled(this.AuthorBox, GetCheckBoxChecked(this.ThumbnailPicture));
			if (this.Flag01)
			{
				return;
			}
			if (GetCheckBoxChecked(this.BrowseButton) && GetCheckBoxChecked(this.ThumbnailPicture))
			{
				SetCheckBoxChecked(this.BrowseButton, !GetCheckBoxChecked(this.ThumbnailPicture));
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void SyncOptionC(object c, EventArgs d)
		{
			SetEnabled(this.mgC9ladp9lX, GetCheckBoxChecked(this.PathTextBox));
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void SyncOptionB(object c, EventArgs d)
		{
			SetEnabled(this.OptionsPanel, GetCheckBoxChecked(this.SummaryLabel));
		}

		/// <summary>
		/// One check box drives the enabled state of two controls. The same value is assigned to
		/// enabled and then passed to both calls.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void SyncOptionA(object c, EventArgs d)
		{
			object title = this.TitleLabel;
			bool enabled;
			SetEnabled(this.Value087, enabled = GetCheckBoxChecked(this.DescriptionBox));
			SetEnabled(title, enabled);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void SyncOptionE(object c, EventArgs d)
		{
			object quality = this.QualityTrackBar;
			bool enabled;
			SetEnabled(this.Value114, enabled = GetCheckBoxChecked(this.PreviewPicture));
			SetEnabled(quality, enabled);
		}

		/// <summary>
		/// These three values become 25, 5 and 56 when OnRefreshTick scales them by 1000.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void UpdateProgressBars(object c, EventArgs d)
		{
			SetNumericValue(this.ProgressBar, DoubleToDecimal(0.025));
			SetNumericValue(this.StatusLabel, DoubleToDecimal(0.005));
			SetNumericValue(this.ModelNameBox, DoubleToDecimal(0.056));
		}

		/// <summary>
		/// If the dialog closes with anything other than OK, ScaleBox keeps its text. On OK, one
		/// localized text in the fetched value is replaced by a newline before the result is
		/// written.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void OnOutputLinkClicked(object c, LinkLabelLinkClickedEventArgs d)
		{
			DimensionTool.DimensionForm dimensionForm = new DimensionTool.DimensionForm(2);
			if (ShowDialogResult(dimensionForm) != DialogResult.OK)
			{
				return;
			}
			SetControlText(this.ScaleBox, ReplaceText(DelegateToHelperFetch(dimensionForm), GetLocalizedText(32070), GetNewLine()));
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void OnShowAboutClicked(object c, EventArgs d)
		{
			SetupDialogs.SetupForm setupForm = new SetupDialogs.SetupForm();
			ShowDialogResult(setupForm);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void OnLinkClicked(object c, LinkLabelLinkClickedEventArgs d)
		{
			this.DelegateToHelperFromIndex(46);
		}

		/// <summary>
		/// The first save gives the document path e, and the later CloseDoc and reopen use that
		/// same path. The caller must carry on with the returned document, because the one passed
		/// in has been closed.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private SolidWorks.Interop.sldworks.ModelDoc2 SaveDrawingViewsAs(SolidWorks.Interop.sldworks.ModelDoc2 c, SolidWorks.Interop.sldworks.DrawingDoc d, string e)
		{
			c.SaveAs(e);
			List<SolidWorks.Interop.sldworks.View> views = DrawingExport2.DrawingSheetReader.GetAllViews(d);
			foreach (SolidWorks.Interop.sldworks.View view in views)
			{
				// Views whose orientation name contains this localized text are left as they are.
				// The same test is repeated in each later loop, so the three loops see the same
				// subset of views.
				if (FindTextIndex(view.GetOrientationName(), GetLocalizedText(166506)) != -1)
				{
					continue;
				}
				// The view is selected by name before ReplaceViewBySketch is called on it.
				c.Extension.SelectByID2(view.Name, (string)GetLocalizedText(69320), 0.0, 0.0, 0.0, false, 0, null, 0);
				ReplaceViewBySketch(view);
			}
			RedrawGraphics(c);

			List<BoundsModel.ViewLayoutMeasurer> layouts = new List<BoundsModel.ViewLayoutMeasurer>();
			// Views are read again after the replacement, so only the views replaced by sketches
			// are measured here.
			views = DrawingExport2.DrawingSheetReader.GetAllViews(d);
			foreach (SolidWorks.Interop.sldworks.View view2 in views)
			{
				if (FindTextIndex(view2.GetOrientationName(), GetLocalizedText(166506)) != -1)
				{
					continue;
				}
				BoundsModel.ViewLayoutMeasurer item = new BoundsModel.ViewLayoutMeasurer(view2);
				layouts.Add(item);
			}
			c.SaveAs(e);
			((ISldWorks)global::BinderServices.SolidWorksSessionManager.SolidWorksApp).CloseDoc(e);
			// After the close there is a collection and a one-second pause, and only then is the
			// file reopened from path e.
			CollectGarbage();
			PauseThread(1000);

			SolidWorks.Interop.sldworks.ModelDoc2 reopened = null;
			reopened = (SolidWorks.Interop.sldworks.ModelDoc2)DelegateToHelperObject(e);
			SolidWorks.Interop.sldworks.DrawingDoc drawingDoc = null;
			drawingDoc = (SolidWorks.Interop.sldworks.DrawingDoc)(object)reopened;
			int num = 0;
			views = DrawingExport2.DrawingSheetReader.GetAllViews(drawingDoc);
			// layouts is read by position, so the views kept as they are are skipped here too.
			foreach (SolidWorks.Interop.sldworks.View view3 in views)
			{
				if (FindTextIndex(view3.GetOrientationName(), GetLocalizedText(166506)) != -1)
				{
					continue;
				}
				drawingDoc.ActivateView(view3.Name);
				// This index grows only for views that pass the filter. If the reopened drawing
				// has more such views than were measured, the list index throws.
				BoundsModel.ViewLayoutMeasurer layout = layouts[num++];
			}
			RedrawGraphics(reopened);
			return reopened;
		}

		/// <summary>
		/// Views are walked from last to first. For each value, rounded to 5 decimals, the first
		/// dimension seen is kept and every later one is deleted. For example, 0.1000001 and 0.1
		/// both become 0.1, so the second one found goes. Views with a zero count or a null
		/// dimension array are skipped.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private string FindDimensionByValue(SolidWorks.Interop.sldworks.ModelDoc2 c, SolidWorks.Interop.sldworks.DrawingDoc d)
		{
			List<SolidWorks.Interop.sldworks.View> views = DrawingExport2.DrawingSheetReader.GetAllViews(d);
			List<string> list = new List<string>();
			for (int i = GetViewCount(views) - 1; i >= 0; i--)
			{
				SolidWorks.Interop.sldworks.View view = views[i];
				if (GetDisplayDimensionCount3(view) == 0)
				{
					continue;
				}
				object displayDimensions = view.GetDisplayDimensions();
				if (displayDimensions == null)
				{
					continue;
				}
				// The view is activated before any of its dimensions are selected for deletion.
				d.ActivateView(view.Name);
				object[] dimensions = (object[])displayDimensions;
				for (int j = 0; j < dimensions.Length; j++)
				{
					SolidWorks.Interop.sldworks.DisplayDimension displayDimension = (SolidWorks.Interop.sldworks.DisplayDimension)dimensions[j];
					GetDimensionType(displayDimension);
					SolidWorks.Interop.sldworks.Dimension dimension = displayDimension.GetDimension2(0);
					double value = RoundValue(GetDimensionValue(dimension), 5);
					if (!list.Contains(value.ToString()))
					{
						list.Add(value.ToString());
						continue;
					}
					string nameForSelection = dimension.GetNameForSelection();
					// If the selection name does not already contain the localized prefix plus the
					// view name, one localized text in it is replaced by that pair. The dimension
					// is deleted only when SelectByID2 reports a successful selection.
					if (FindTextIndex(nameForSelection, ConcatStrings(GetLocalizedText(59486), view.Name)) == -1)
					{
						nameForSelection = (string)ReplaceText(nameForSelection, GetLocalizedText(166448), ConcatStrings(GetLocalizedText(59486), view.Name));
					}
					if (c.Extension.SelectByID2(nameForSelection, (string)GetLocalizedText(166466), 0.0, 0.0, 0.0, false, 0, null, 0))
					{
						DeleteModelEdit(c);
					}
				}
			}
			// The result is the empty string whatever was deleted.
			return "";
		}

		/// <summary>
		/// This and the following static helpers cast their argument directly. An object of the
		/// wrong type throws InvalidCastException, and null throws NullReferenceException.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void DisposeObject(object c)
		{
			((IDisposable)c).Dispose();
		}

		/// <summary>
		/// This runs once, before the first use of MainForm.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		static MainForm()
		{
			MainForm.InitializeCallSites();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void DisposeForm(object c, bool d)
		{
			((MainForm)c).Dispose(d);
		}

		/// <summary>
		/// These two return constant values and do nothing else.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool AlwaysTrue()
		{
			return true;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool AlwaysFalse()
		{
			return false;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SuspendControlLayout(object c)
		{
			((Control)c).SuspendLayout();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void BeginInitialize(object c)
		{
			((ISupportInitialize)c).BeginInit();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SuspendLayoutOf(object c)
		{
			((Control)c).SuspendLayout();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetControlAnchor(object c, AnchorStyles d)
		{
			((Control)c).Anchor = d;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetControlBackColor(object c, Color d)
		{
			((Control)c).BackColor = d;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetButtonFlatStyle(object c, FlatStyle d)
		{
			((ButtonBase)c).FlatStyle = d;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetButtonImageAlign(object c, ContentAlignment d)
		{
			((ButtonBase)c).ImageAlign = d;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetControlLocation(object c, Point d)
		{
			((Control)c).Location = d;
		}

		/// <summary>
		/// The text comes back as object, so callers cast it to string where a string is needed.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetLocalizedText(int c)
		{
			return Resources.ResourceLookup.GetString(c);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetControlName(object c, object d)
		{
			((Control)c).Name = (string)d;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetControlSize(object c, Size d)
		{
			((Control)c).Size = d;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetControlTabIndex(object c, int d)
		{
			((Control)c).TabIndex = d;
		}

		/// <summary>
		/// The value is cast to string, so a non-string object throws.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetControlText(object c, object d)
		{
			((Control)c).Text = (string)d;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetButtonUseVisualStyleBackColor(object c, bool d)
		{
			((ButtonBase)c).UseVisualStyleBackColor = d;
		}
	}
}
