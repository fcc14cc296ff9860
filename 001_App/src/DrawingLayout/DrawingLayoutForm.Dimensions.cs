/*
 * Removes repeated dimension values from a drawing's views, saves a copy of the drawing with views
 * replaced by sketches and loads it again, and keeps the form's checkboxes and numeric inputs in
 * step with the controls that depend on them. Dimension removal walks the views from last to first
 * and shares one list of rounded values across all of them. Because of that shared list, the first
 * dimension met with a given value stays and later ones are selected and deleted. The copy routine
 * closes the file at the target path and loads it again, so callers should continue with the
 * returned document. The static members at the end pass through to the string table and to stored
 * user settings.
 */
using AppStorage;
using Bootstrap2;
using DrawingAutomation2;
using AboutForm = ImageViewer.AboutForm;
using SolidWorks.Interop.sldworks;
using SolidWorksAutomation2;
using SolidWorksDrawingTools2;
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using ViewAnalysis;
using View = SolidWorks.Interop.sldworks.View;
namespace DrawingLayout
{
	internal partial class DrawingLayoutForm : Form
	{
		/// <summary>
		/// Returns an empty string in every case. Its only effect is the deletions made through the
		/// model's selection.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private string DeleteDuplicateDimensions(ModelDoc2 c, DrawingDoc d)
		{
			List<View> list = DrawingViewHelper.GetDrawingViews(d);
			List<string> list2 = new List<string>();
			// The list of seen values sits outside this loop, so a value repeated in any two views
			// counts as a duplicate.
			for (int i = GetViewCount(list) - 1; i >= 0; i--)
			{
				View view = list[i];
				// Views with no display dimensions are skipped before their dimension array is
				// requested.
				if (GetDisplayDimensionCount3(view) == 0)
				{
					continue;
				}
				object displayDimensions = view.GetDisplayDimensions();
				if (displayDimensions == null)
				{
					continue;
				}
				d.ActivateView(view.Name);
				object[] array = (object[])displayDimensions;
				for (int j = 0; j < array.Length; j++)
				{
					DisplayDimension displayDimension = (DisplayDimension)array[j];
					GetDisplayDimensionType(displayDimension);
					Dimension dimension = displayDimension.GetDimension2(0);
					// Values are compared after RoundValue(…, 5) and conversion to text. Two
					// dimensions whose rounded values print the same therefore match, whatever
					// view they belong to.
					double d2 = RoundValue(GetDimensionValue(dimension), 5);
					if (!list2.Contains(d2.ToString()))
					{
						list2.Add(d2.ToString());
						continue;
					}
					// When the selection name lacks the view-qualified fragment, one localized
					// fragment is replaced with another fragment joined to the view name, so the
					// name points at this view.
					string text = dimension.GetNameForSelection();
					if (FindTextPosition(text, JoinStrings(GetLocalizedText(59540), view.Name)) == -1)
					{
						text = (string)ReplaceText(text, GetLocalizedText(103934), JoinStrings(GetLocalizedText(59540), view.Name));
					}
					// Deletion happens only when selection succeeds. A name that cannot be
					// selected leaves the dimension in place.
					bool flag = c.Extension.SelectByID2(text, (string)GetLocalizedText(60338), 0.0, 0.0, 0.0, false, 0, null, 0);
					if (flag)
					{
						DeleteModelSelection(c);
					}
				}
			}
			return "";
		}

		/// <summary>
		/// Saves to path e, replaces every view whose orientation name lacks a certain localized
		/// fragment with a sketch, and saves again. It then closes the file, collects garbage,
		/// waits one second and loads the document back from e.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private ModelDoc2 SaveDrawingCopy(ModelDoc2 c, DrawingDoc d, string e)
		{
			c.SaveAs(e);
			List<View> list = DrawingViewHelper.GetDrawingViews(d);
			foreach (View current in list)
			{
				if (FindTextPosition(current.GetOrientationName(), GetLocalizedText(103970)) != -1)
				{
					continue;
				}
				c.Extension.SelectByID2(current.Name, (string)GetLocalizedText(103976), 0.0, 0.0, 0.0, false, 0, null, 0);
				ReplaceViewBySketch(current);
			}
			RedrawModelGraphics(c);
			// One OutlineAnalyzer is built for each non-skipped view before closing, in the same
			// order the views are walked after the reload.
			List<OutlineAnalyzer> list2 = new List<OutlineAnalyzer>();
			list = DrawingViewHelper.GetDrawingViews(d);
			foreach (View view in list)
			{
				if (FindTextPosition(view.GetOrientationName(), GetLocalizedText(103970)) == -1)
				{
					list2.Add(new OutlineAnalyzer(view));
				}
			}
			c.SaveAs(e);
			((ISldWorks)SolidWorksLauncher.SolidWorksApp).CloseDoc(e);
			CollectGarbage();
			PauseThread(1000);
			ModelDoc2 modelDoc = (ModelDoc2)UnwrapComObject(e);
			DrawingDoc drawingDoc = (DrawingDoc)modelDoc;
			int num = 0;
			list = DrawingViewHelper.GetDrawingViews(drawingDoc);
			foreach (View view2 in list)
			{
				if (FindTextPosition(view2.GetOrientationName(), GetLocalizedText(103970)) != -1)
				{
					continue;
				}
				drawingDoc.ActivateView(view2.Name);
				// num pairs each reopened view with the analyzer at the same position. This
				// requires the reloaded drawing to list at least as many non-skipped views as were
				// analyzed.
				_ = list2[num++];
			}
			RedrawModelGraphics(modelDoc);
			return modelDoc;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void OnSelectFolderClick(object sender, EventArgs e)
		{
			BoxInteger(46);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void OnCancelClick(object sender, EventArgs e)
		{
			BoxInteger(46);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void OnHelpClick(object sender, EventArgs e)
		{
			BoxInteger(51);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void OnProgressTick(object sender, EventArgs e)
		{
			try
			{
				// Each numeric input is multiplied by 1000 before conversion. For example, 0.025
				// becomes 25 and is used as the left offset of Spare223.
				int num = DecimalToShort(MultiplyDecimals(GetNumericValue(this.Spare228), 1000M));
				int num2 = DecimalToShort(MultiplyDecimals(GetNumericValue(this.Spare230), 1000M));
				int num5 = DecimalToShort(MultiplyDecimals(GetNumericValue(this.Spare227), 1000M));
				SetControlLeft(this.Spare223, num);
				SetControlTop(this.Spare223, num2);
				SetControlWidth(this.Spare223, GetControlWidth(this.Spare222) - num - num2);
				SetControlHeight(this.Spare223, GetControlHeight(this.Spare222) - num2 - num2);
				// Spare225 sits at the bottom of Spare223, with its height taken from Spare227.
				// For example, 0.056 gives a height of 56, placed 56 above Spare223's bottom edge.
				SetControlHeight(this.Spare225, num5);
				SetControlTop(this.Spare225, GetControlHeight(this.Spare223) - num5);
			}
			catch
			{
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void OnPdfOptionChanged(object sender, EventArgs e)
		{
			// Spare212 and Spare213 follow Spare211. Spare211 and Spare232 are kept exclusive:
			// checking one while the other is checked clears the other, except while Spare061 is
			// true.
			bool flag = GetCheckBoxState(this.Spare211);
			SetControlEnabled(this.Spare212, flag);
			SetControlEnabled(this.Spare213, flag);
			if (this.Spare061)
			{
				return;
			}
			if (GetCheckBoxState(this.Spare211) && GetCheckBoxState(this.Spare232))
			{
				SetCheckBoxState(this.Spare232, !GetCheckBoxState(this.Spare211));
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void OnRefreshOptions(object sender, EventArgs e)
		{
			// Mirror of OnPdfOptionChanged. Checking Spare232 clears Spare211 unless Spare061 is
			// true.
			SetControlEnabled(this.L4fR3QULU0, GetCheckBoxState(this.Spare232));
			if (this.Spare061)
			{
				return;
			}
			if (GetCheckBoxState(this.Spare211) && GetCheckBoxState(this.Spare232))
			{
				SetCheckBoxState(this.Spare211, !GetCheckBoxState(this.Spare232));
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void OnHeightSourceChanged(object sender, EventArgs e)
		{
			SetControlEnabled(this.zCURV8Ujoy, GetCheckBoxState(this.Spare210));
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void OnScaleSourceChanged(object sender, EventArgs e)
		{
			SetControlEnabled(this.Spare215, GetCheckBoxState(this.Spare209));
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void OnSourceToggled(object sender, EventArgs e)
		{
			bool enabled = GetCheckBoxState(this.Spare237);
			SetControlEnabled(this.Spare208, enabled);
			SetControlEnabled(this.eU4RygrUBK, enabled);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void OnTargetToggled(object sender, EventArgs e)
		{
			bool enabled = GetCheckBoxState(this.Spare236);
			SetControlEnabled(this.Spare235, enabled);
			SetControlEnabled(this.Spare234, enabled);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void OnLoadDefaultMargins(object sender, EventArgs e)
		{
			// After the ×1000 scaling in OnProgressTick, these defaults give 25, 5 and 56.
			SetNumericValue(this.Spare228, DoubleToDecimal(0.025));
			SetNumericValue(this.Spare230, DoubleToDecimal(0.005));
			SetNumericValue(this.Spare227, DoubleToDecimal(0.056));
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void OnHelpLinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			DrawingDimensionForm drawingDimensionForm = new DrawingDimensionForm(2);
			if (ShowModalForm(drawingDimensionForm) != DialogResult.OK)
			{
				return;
			}
			// The caption changes only after OK. A localized token in the entered text is replaced
			// by line breaks first.
			SetControlCaption(this.Spare262, ReplaceText(GetProvidedValue(drawingDimensionForm), GetLocalizedText(104042), GetNewLine()));
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void OnAboutClick(object sender, EventArgs e)
		{
			AboutForm aboutForm = new AboutForm();
			ShowModalForm(aboutForm);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void OnWebsiteLinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			BoxInteger(46);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override void Dispose(bool c)
		{
			// Spare204 is disposed only when c is true, and before the base form's disposal runs.
			if (c && this.Spare204 != null)
			{
				DisposeObject(this.Spare204);
			}
			DisposeFormInstance(this, c);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void RunStartupCheck()
		{
			Loader2.DoNothing();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetLocalizedText(int c)
		{
			// Resolves a localized string by its integer id. Callers cast the result to string
			// where needed.
			return StringResources.StringTable.GetString(c);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool ShouldShowPreview()
		{
			// This accessor and the ones after it each return a single value from UserDataStore
			// unchanged.
			return UserDataStore.GetFlag4();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool IsPdfExportEnabled()
		{
			return UserDataStore.GetFlag5();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool IsAfterUpdateEnabled()
		{
			return UserDataStore.bAfterUpdate;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetAuthorTemplate()
		{
			return UserDataStore.ResolveSecret();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool IsAutoSaveEnabled()
		{
			return UserDataStore.ReadBoolValue();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetAuthorPptName()
		{
			return UserDataStore.bAutoAddAuthorPPTName;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetAuthorPptValue()
		{
			return UserDataStore.bAutoAddAuthorPPTValue;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool IsTrialExpired()
		{
			return UserDataStore.GetFlag0();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool IsLicenseValid()
		{
			return UserDataStore.GetFlag1();
		}
	}
}
