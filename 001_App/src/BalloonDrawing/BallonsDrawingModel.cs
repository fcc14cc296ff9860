/*
 * Shows a dialog of drawing options and uses them to place model views on a drawing sheet.
 * LoadOptions restores the option controls' saved states and copies them into the public boolean
 * fields. The OK handler saves the control states before it reloads them, so a later LoadOptions
 * sees the same choices. BuildDrawingView places one view per call and moves a shared cursor in
 * the ModelOptions argument, so repeated calls lay views out left to right.
 */
using System;
using System.Windows.Forms;
using SolidWorks.Interop.sldworks;

namespace BalloonDrawing
{
	partial class BallonsDrawingModel : Form
	{
		private object field1;
		private object field2;
		private object field3;
		private object field4;
		private object field5;
		private object field6;
		private object field7;
		private object field8;
		private object field9;
		private object field10;
		private object field11;
		private object field12;
		private object field13;
		private object field14;
		private object field15;
		private object field16;
		private object field17;
		private object textSuffix;
		internal bool DefaultsOption;
		internal bool ExportOption;
		internal bool ExportFormatOption;
		internal bool ScaleOption;
		internal bool OffsetOption;
		internal bool DetailOption;
		internal bool ViewOption;
		internal bool DimensionOption;
		internal bool AutoRedrawOption;
		internal bool SaveOnExitOption;
		/// <summary>
		/// Disposes the designer's component container only on an explicit dispose, not during
		/// finalization.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				DisposeObject(this.components);
			}
			base.Dispose(disposing);
		}
		internal void LoadOptions()
		{
			// Restores the checked states of the listed controls under the key built from "Choose
			// one view" plus textSuffix, then reads them below.
			CompareObjects(this.GetOptionControls(), ConcatStrings("Choose one view", this.textSuffix));
			this.DefaultsOption = this.checkBoxDefaults.Checked;
			this.ExportOption = this.radioButtonExport.Checked;
			this.ExportFormatOption = this.radioButtonExportFormat.Checked;
			this.AutoRedrawOption = this.checkBoxAutoRedraw.Checked;
			this.OffsetOption = this.checkBoxOffset.Checked;
			this.ScaleOption = this.checkBoxScale.Checked;
			this.DimensionOption = this.checkBoxDimension.Checked;
			this.DetailOption = this.checkBoxDetail.Checked;
			this.ViewOption = this.checkBoxView.Checked;
			this.SaveOnExitOption = this.checkBoxSaveOnExit.Checked;
			// When Defaults is on, the six options that UpdateOptionStates disables are forced to
			// false. Export, ExportFormat and SaveOnExit keep their checked values.
			if (this.DefaultsOption)
			{
				this.ScaleOption = (this.OffsetOption = (this.DimensionOption = (this.AutoRedrawOption = (this.DetailOption = (this.ViewOption = false)))));
			}
		}
		/// <summary>
		/// The array order here is the order passed to both the restore and the save calls, so the
		/// two calls must see the same list.
		/// </summary>
		private Control[] GetOptionControls()
		{
			return new Control[]
			{
				this.checkBoxDefaults,
				this.radioButtonExport,
				this.radioButtonExportFormat,
				this.checkBoxScale,
				this.checkBoxOffset,
				this.checkBoxDetail,
				this.checkBoxView,
				this.checkBoxDimension,
				this.checkBoxAutoRedraw,
				this.checkBoxSaveOnExit
			};
		}
		/// <summary>
		/// Runs the enable and disable logic once on load so the controls match the restored
		/// Defaults state.
		/// </summary>
		private void HandleLoad(object sender, EventArgs e)
		{
			this.UpdateOptionStates(null, null);
		}
		private void OkButtonClick(object sender, EventArgs e)
		{
			// Saves the control states before LoadOptions restores them again, so the options it
			// copies match what the user chose.
			ObjectsMatch(this.GetOptionControls(), ConcatStrings("Choose one view", this.textSuffix));
			this.LoadOptions();
			this.Close();
		}
		private void CancelButtonClick(object sender, EventArgs e)
		{
			this.Close();
		}
		private void UpdateOptionStates(object sender, MouseEventArgs e)
		{
			this.checkBoxAutoRedraw.Enabled = !this.checkBoxDefaults.Checked;
			this.checkBoxDimension.Enabled = !this.checkBoxDefaults.Checked;
			this.checkBoxView.Enabled = !this.checkBoxDefaults.Checked;
			this.checkBoxDetail.Enabled = !this.checkBoxDefaults.Checked;
			this.checkBoxOffset.Enabled = !this.checkBoxDefaults.Checked;
			this.checkBoxScale.Enabled = !this.checkBoxDefaults.Checked;
		}
		internal void BuildDrawingView(ModelOptions c, ModelDoc2 d, ModelViewWrapper e, string o)
		{
			// array[0] and array[1] serve as the view's width and height in sheet units.
			double[] array = (double[])GetDoubleArray(e);
			double left = c.riWlSVU98L;
			double top = c.zTMlbrm0WQ;
			double right = left + array[0];
			double bottom = top + array[1];
			int errors = 0;
			((ISldWorks)ApplicationLocator.AppHost.SwApp).ActivateDoc2((string)GetModelPathName(c.LGclK9lE88), true, ref errors);
			// Centre of the box. For example, left 0.1, top 0.2, width 0.3 and height 0.4 give
			// right 0.4, bottom 0.6 and centre (0.25, 0.4).
			double centerX = left + array[0] * 0.5;
			double centerY = bottom - array[1] * 0.5;
			SolidWorks.Interop.sldworks.View view = (SolidWorks.Interop.sldworks.View)CreateDrawView(c.JOQlORQ505, GetModelPathName(d), GetOffsetLength(e), centerX, centerY, 0.0);
			// A view that failed to create leaves the scale settings unchanged.
			if (view != null)
			{
				SetUseParentScale(view, true);
				SetUseSheetScale(view, 1);
				RedrawGraphics(c.LGclK9lE88);
				SetSheetScale(c.Pxqlv3cOrj, 1.0, 1.0, true, false);
			}
			// The corner rectangle and the SketchBuilder step at 528 never both run, because the
			// second requires AMYlUQuw5P to be false.
			if (ModelOptions.AMYlUQuw5P)
			{
				ClearSelection(c.LGclK9lE88, true);
				ZoomToFitModel(c.LGclK9lE88);
				AddCornerRectangle(GetSketchManager(c.LGclK9lE88), left, top, 0.0, right, bottom, 0.0);
			}
			// o must not be null, because its length is read. An empty string skips the label.
			if (GetStringLength(o) > 0)
			{
				TemplateHolder templateHolder = new TemplateHolder(0);
				iJtrRj27VssLvm9tRiI.eMVqgG2TphA7WArcorn template = (iJtrRj27VssLvm9tRiI.eMVqgG2TphA7WArcorn)UnwrapTemplate(templateHolder);
				ViewCreator textAnnotationFactory = new ViewCreator(template);
				CreateModelView(textAnnotationFactory, c.LGclK9lE88, o, (left + right) / 2.0, top + Xsr8pQ3q6vs14ADsjVu.k4B0MT3ulXVRoWgZxEv.BGKRKSyJseR);
			}
			if (ModelOptions.hrLl7YvcoT && !ModelOptions.AMYlUQuw5P)
			{
				SketchBuilder sketchBuilder = new SketchBuilder(4);
				ApplyDrawingView(sketchBuilder, c.LGclK9lE88, c.JOQlORQ505, view);
			}
			// Moves the horizontal cursor past this view and keeps the tallest height seen, so the
			// next call places its view to the right.
			c.riWlSVU98L += array[0];
			c.WGMl1Yu2iQ = MaxOf(c.WGMl1Yu2iQ, array[1]);
			SaveModel(c.LGclK9lE88);
		}
		internal static void DisposeObject(object target)
		{
			((IDisposable)target).Dispose();
		}
	}
}
