/*
 * Holds the drawing-view options dialog and places one model view per call onto a drawing sheet.
 * ReadOptionStates copies the check boxes and radio buttons into internal bool fields for other
 * code to read, and the auto-scale box clears and disables six layout options. CreateDrawingViews
 * uses a ValueCache as a running cursor: each call lays its view in the next slot to the right and
 * widens the cache's height record. The many one-line static helpers cast an untyped object to a
 * WinForms or SolidWorks type and make one call or property set, so a wrong type throws
 * InvalidCastException.
 */
using System;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using System.Drawing.Imaging;
using System.Windows.Forms.VisualStyles;
using SolidWorks.Interop.sldworks;
using SolidWorks.Interop.swconst;

using System.IO.Ports;
using System.Management;


namespace DrawingViewAutomation
{
	internal class DrawingViewForm : System.Windows.Forms.Form
	{
        /// <summary>
        /// Controls are held as plain object and cast at each use. The bool fields are a snapshot
        /// taken by ReadOptionStates, not live control state. settingsSection is appended to
        /// resource string 222352 to form the settings key, and noteWriter must be an
        /// AnnotationTools.DrawingNoteWriter for PlaceViewOnSheet.
        /// </summary>
        object formControl1; object formControl2; object formControl3; object formControl4; object formControl5; object formControl6; object formControl7; object formControl8; object formControl9; object formControl10; object formControl11; object formControl12; object formControl13; object formControl14; object formControl15; object formControl16; object formControl17; object components; object pageBorderCheckBox; object sheetBoxCheckBox; object firstRadioButton; object secondRadioButton; object notesCheckBox; object autoScaleCheckBox; object titleCheckBox; object labelCheckBox; object revisionCheckBox; object gridCheckBox; object formControl18; object formControl19; object formControl20; object formControl21; object formControl22; object formControl23; object formControl24; object formControl25; object formControl26; object formControl27; object formControl28; object formControl29; object formControl30; object formControl31; object formControl32; object formControl33; object formControl34; object formControl35; object formControl36; object formControl37; object formControl38; object formControl39; object formControl40; object formControl41; object formControl42; object formControl43; object formControl44; object formControl45; object formControl46; object settingsSection; internal bool autoScaleChecked; internal bool radioFirstChecked; internal bool radioSecondChecked; internal bool sheetBoxChecked; internal bool pageBorderChecked; internal bool labelChecked; internal bool titleChecked; internal bool gridChecked; internal bool revisionChecked; internal bool notesChecked; object noteWriter;

		protected override void Dispose(bool disposing)
		{
			// Managed members are released only on an explicit Dispose, not from a finalizer pass.
			if (disposing)
			{
				if (components != null)
				{
					DisposeObject(components);
				}
			}
			base.Dispose(disposing);
		}

        static DrawingViewForm()
        {
            // Runs once, before the first use of the type, so the shared initializer is called
            // before any instance or static member is reached.
            InitializeStatics();
        }

		internal void ReadOptionStates()
		{
			// Passes the ten option controls with the key built from resource 222352 and
			// settingsSection to SettingsManager.CountMatchingItems; its count is discarded. The
			// checked states are read only after this call returns.
			CompareObjects(GetOptionControls(), ConcatStrings(GetResourceString(222352), settingsSection));
			autoScaleChecked = IsCheckBoxChecked(autoScaleCheckBox);
			radioFirstChecked = IsRadioChecked(firstRadioButton);
			radioSecondChecked = IsRadioChecked(secondRadioButton);
			gridChecked = IsCheckBoxChecked(gridCheckBox);
			revisionChecked = IsCheckBoxChecked(revisionCheckBox);
			labelChecked = IsCheckBoxChecked(labelCheckBox);
			titleChecked = IsCheckBoxChecked(titleCheckBox);
			pageBorderChecked = IsCheckBoxChecked(pageBorderCheckBox);
			sheetBoxChecked = IsCheckBoxChecked(sheetBoxCheckBox);
			notesChecked = IsCheckBoxChecked(notesCheckBox);
			// When auto-scale is on, the six layout options are forced false whatever their boxes
			// show. These are the same six controls autoScaleCheckBox_MouseClick disables, while
			// notes and the two radio buttons are kept.
			if (autoScaleChecked)
			{
				sheetBoxChecked = pageBorderChecked = gridChecked = revisionChecked = labelChecked = titleChecked = false;
			}
		}

		/// <summary>
		/// The array order (auto-scale, two radios, sheet box, page border, label, title, grid,
		/// revision, notes) is shared by both settings calls with the same key, so reordering it
		/// changes which control each settings item is matched against.
		/// </summary>
		private System.Windows.Forms.Control[] GetOptionControls()
		{
			System.Windows.Forms.Control[] controls;
			{
				controls = new System.Windows.Forms.Control[10];
				controls[0] = (System.Windows.Forms.Control)autoScaleCheckBox;
				controls[1] = (System.Windows.Forms.Control)firstRadioButton;
				controls[2] = (System.Windows.Forms.Control)secondRadioButton;
				controls[3] = (System.Windows.Forms.Control)sheetBoxCheckBox; controls[4] = (System.Windows.Forms.Control)pageBorderCheckBox; controls[5] = (System.Windows.Forms.Control)labelCheckBox;
				controls[6] = (System.Windows.Forms.Control)titleCheckBox; controls[7] = (System.Windows.Forms.Control)gridCheckBox; controls[8] = (System.Windows.Forms.Control)revisionCheckBox;
				controls[9] = (System.Windows.Forms.Control)notesCheckBox;
			}
			return controls;
		}

		private void DrawingViewForm_Load(object sender, System.EventArgs e)
		{
			// Calls the click handler directly so the six dependent boxes start enabled or
			// disabled to match auto-scale's initial state; the handler ignores its null
			// arguments.
			autoScaleCheckBox_MouseClick(null, null);
		}

		private void okButton_Click(object sender, System.EventArgs e)
		{
			// Sends the controls and key to SettingsManager.MatchesControlValue before
			// ReadOptionStates refreshes the bool fields, then the form closes. Cancel closes
			// without either call.
			ObjectsEqual(GetOptionControls(), ConcatStrings(GetResourceString(222352), settingsSection));
			ReadOptionStates();
			CloseForm(this);
		}

		private void cancelButton_Click(object sender, System.EventArgs e)
		{
			CloseForm(this);
		}

		private void autoScaleCheckBox_MouseClick(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			// Checked auto-scale gives enabled = false, so the six boxes grey out; unchecking
			// re-enables them.
			bool enabled = !IsCheckBoxChecked(autoScaleCheckBox);
			SetControlEnabled(revisionCheckBox, enabled);
			SetControlEnabled(gridCheckBox, enabled);
			SetControlEnabled(titleCheckBox, enabled);
			SetControlEnabled(labelCheckBox, enabled);
			SetControlEnabled(pageBorderCheckBox, enabled);
			SetControlEnabled(sheetBoxCheckBox, enabled);
		}

		internal void CreateDrawingViews(App.Storage.ValueCache cache, SolidWorks.Interop.sldworks.ModelDoc2 model, Geometry.Metrics.ModelMetrics metrics, string label)
		{
			// extents[0] is taken as the view's width and extents[1] as its height; both slot
			// corners and the advance below come from them.
			double[] extents = (double[])GetSheetData(metrics);
			double left, bottom, right, top;
			// cache.Minimum is the horizontal cursor and cache.Maximum the fixed bottom edge.
			// Example: Minimum 0.1, Maximum 0.05, extents {0.2, 0.15} give left 0.1, bottom 0.05,
			// right 0.3, top 0.2.
			left = cache.Minimum;
			bottom = cache.Maximum;
			right = left + extents[0];
			top = bottom + extents[1];
			int errors = 0;
			// Activates the document at cache.Payload's path so the redraw, selection, sketch and
			// save calls that follow act on it.
			BinderServices.SolidWorksSessionManager.SolidWorksApp.ActivateDoc2(cache.Payload.GetPathName(), true, ref errors);
			double centerX = left + extents[0] * 0.5;
			// Equals bottom plus half the height; with the numbers above the view centre is (0.2,
			// 0.125).
			double centerY = top - extents[1] * 0.5;
			SolidWorks.Interop.sldworks.View view;
			// Creates the view on cache.Buffer from the model's file path, with the view name from
			// metrics and the slot centre as position.
			view = cache.Buffer.CreateDrawViewFromModelView3(model.GetPathName(), (string)GetSheetName(metrics), centerX, centerY, 0.0);
			// A null view skips the scale settings; placement, label and cursor advance still run.
			if (view != null)
			{
				// The view follows its parent's scale and the sheet scale; cache.Footer is then
				// set to a 1:1 scale.
				view.UseParentScale = true;
				view.UseSheetScale = 1;
				RedrawModel(cache.Payload);
				cache.Footer.SetScale(1.0, 1.0, true, false);
			}
			// In debug mode the slot is outlined with a sketch rectangle from (left, bottom) to
			// (right, top) after clearing the selection and zooming to fit.
			if (App.Storage.ValueCache.DebugMode)
			{
				cache.Payload.ClearSelection2(true);
				ZoomModelToFit(cache.Payload);
				cache.Payload.SketchManager.CreateCornerRectangle(left, bottom, 0.0, right, top, 0.0);
			}
			// An empty label adds no note; otherwise the note is centred horizontally on the slot
			// at bottom plus Caching.CacheEntry.LongRate.
			if (GetStringLength(label) > 0)
			{
				PlaceViewOnSheet(noteWriter, cache.Payload, label, (left + right) / 2, bottom + Caching.CacheEntry.LongRate);
			}
			// Vertical dimensions are added only outside debug mode, using a DimensionForm built
			// with argument 4.
			if (App.Storage.ValueCache.AddDimensions && !App.Storage.ValueCache.DebugMode)
			{
				DimensionTool.DimensionForm dimensionForm;
				dimensionForm = new DimensionTool.DimensionForm(4);
				BuildViewLayout(dimensionForm, cache.Payload, cache.Buffer, view);
			}
			// Advances the cursor by the width, so the next call starts at right (0.3 in the
			// example). Offset keeps the tallest height seen: an Offset of 0.1 becomes 0.15.
			cache.Minimum += extents[0];
			cache.Offset = MaxDouble(cache.Offset, extents[1]);
			// The document is saved after every view, not once at the end.
			SaveModel(cache.Payload);
		}

        /// <summary>
        /// The target must implement IDisposable; a non-null object that doesn't throws
        /// InvalidCastException.
        /// </summary>
        static internal void DisposeObject(object target) { ((System.IDisposable)target).Dispose(); }

        static internal void SuspendControlLayout(object control) { ((System.Windows.Forms.Control)control).SuspendLayout(); }

        static internal void SuspendFormLayout(object control) { ((System.Windows.Forms.Control)control).SuspendLayout(); }

        static internal void SetControlAutoSize(object control, bool value) { ((System.Windows.Forms.Control)control).AutoSize = value; }

        static internal System.Drawing.Color GetBlueColor() { return System.Drawing.Color.Blue; }

        static internal void SetControlForeColor(object control, System.Drawing.Color value) { ((System.Windows.Forms.Control)control).ForeColor = value; }

        static internal void SetControlLocation(object control, System.Drawing.Point value) { ((System.Windows.Forms.Control)control).Location = value; }

        /// <summary>
        /// Resources.ResourceLookup returns the string for the numeric id, typed as object for the
        /// helpers that take object.
        /// </summary>
        static internal object GetResourceString(int id) { return Resources.ResourceLookup.GetString(id); }

        static internal void SetControlName(object control, object value) { ((System.Windows.Forms.Control)control).Name = (string)value; }

        static internal void SetControlSize(object control, System.Drawing.Size value) { ((System.Windows.Forms.Control)control).Size = value; }

        static internal void SetControlTabIndex(object control, int value) { ((System.Windows.Forms.Control)control).TabIndex = value; }

        static internal void SetControlText(object control, object value) { ((System.Windows.Forms.Control)control).Text = (string)value; }

        static internal void SetButtonVisualStyle(object control, bool value) { ((System.Windows.Forms.ButtonBase)control).UseVisualStyleBackColor = value; }

        static internal void SetRadioChecked(object control, bool value) { ((System.Windows.Forms.RadioButton)control).Checked = value; }

        static internal void SetRadioTabStop(object control, bool value) { ((System.Windows.Forms.RadioButton)control).TabStop = value; }

        /// <summary>
        /// Adds the handler without removing any earlier one, so calling it twice fires the handler
        /// twice per click.
        /// </summary>
        static internal void AddControlMouseClick(object control, object handler) { ((System.Windows.Forms.Control)control).MouseClick += (System.Windows.Forms.MouseEventHandler)handler; }

        static internal void SetCheckBoxChecked(object control, bool value) { ((System.Windows.Forms.CheckBox)control).Checked = value; }

        static internal void SetCheckBoxState(object control, System.Windows.Forms.CheckState value) { ((System.Windows.Forms.CheckBox)control).CheckState = value; }

        static internal void SetControlAnchor(object control, System.Windows.Forms.AnchorStyles value) { ((System.Windows.Forms.Control)control).Anchor = value; }

        static internal void SetControlBackColor(object control, System.Drawing.Color value) { ((System.Windows.Forms.Control)control).BackColor = value; }

        static internal void SetButtonDialogResult(object control, System.Windows.Forms.DialogResult value) { ((System.Windows.Forms.Button)control).DialogResult = value; }

        static internal void SetButtonFlatStyle(object control, System.Windows.Forms.FlatStyle value) { ((System.Windows.Forms.ButtonBase)control).FlatStyle = value; }

        static internal void AddControlClick(object control, object handler) { ((System.Windows.Forms.Control)control).Click += (System.EventHandler)handler; }

        static internal System.Drawing.Color GetGrayColor() { return System.Drawing.Color.Gray; }

        static internal void SetPanelBorderStyle(object control, System.Windows.Forms.BorderStyle value) { ((System.Windows.Forms.Panel)control).BorderStyle = value; }

        static internal object GetControlControls(object control) { return ((System.Windows.Forms.Control)control).Controls; }

        /// <summary>
        /// Adding a control already in another collection moves it, as WinForms
        /// Control.ControlCollection.Add does.
        /// </summary>
        static internal void AddControlToCollection(object collection, object control) { ((System.Windows.Forms.Control.ControlCollection)collection).Add((System.Windows.Forms.Control)control); }

        static internal void SetContainerAutoScaleDimensions(object control, System.Drawing.SizeF value) { ((System.Windows.Forms.ContainerControl)control).AutoScaleDimensions = value; }

        static internal void SetContainerAutoScaleMode(object control, System.Windows.Forms.AutoScaleMode value) { ((System.Windows.Forms.ContainerControl)control).AutoScaleMode = value; }

        static internal void SetFormClientSize(object form, System.Drawing.Size value) { ((System.Windows.Forms.Form)form).ClientSize = value; }

        static internal object GetFormControls(object control) { return ((System.Windows.Forms.Control)control).Controls; }

        static internal void SetFormMaximizeBox(object form, bool value) { ((System.Windows.Forms.Form)form).MaximizeBox = value; }

        static internal void SetFormMinimizeBox(object form, bool value) { ((System.Windows.Forms.Form)form).MinimizeBox = value; }

        static internal void SetControlLabelName(object control, object value) { ((System.Windows.Forms.Control)control).Name = (string)value; }

        static internal void SetFormShowIcon(object form, bool value) { ((System.Windows.Forms.Form)form).ShowIcon = value; }

        static internal void SetFormStartPosition(object form, System.Windows.Forms.FormStartPosition value) { ((System.Windows.Forms.Form)form).StartPosition = value; }

        static internal void AddFormLoad(object form, object handler) { ((System.Windows.Forms.Form)form).Load += (System.EventHandler)handler; }

        static internal void ResumeControlLayout(object control, bool performLayout) { ((System.Windows.Forms.Control)control).ResumeLayout(performLayout); }

        static internal void PerformControlLayout(object control) { ((System.Windows.Forms.Control)control).PerformLayout(); }

        static internal void ResumeFormLayout(object control, bool performLayout) { ((System.Windows.Forms.Control)control).ResumeLayout(performLayout); }

        static internal void PerformFormLayout(object control) { ((System.Windows.Forms.Control)control).PerformLayout(); }

        /// <summary>
        /// Returns whatever SettingsForm.BuildSettingsRecord builds, typed as object.
        /// </summary>
        static internal object GetViewValue(object form) { return ((SettingsDialogs.SettingsForm)form).BuildSettingsRecord(); }

        /// <summary>
        /// string.Concat treats a null part as empty, so a null settingsSection yields the resource
        /// string alone.
        /// </summary>
        static internal object ConcatStrings(object first, object second) { return string.Concat((string)first, (string)second); }

        /// <summary>
        /// The controls array and the key string go through as object; the returned count comes
        /// from SettingsManager.CountMatchingItems.
        /// </summary>
        static internal int CompareObjects(object controls, object key) { return SettingsStore.SettingsManager.CountMatchingItems(controls, key); }

        static internal bool IsCheckBoxChecked(object control) { return ((System.Windows.Forms.CheckBox)control).Checked; }

        static internal bool IsRadioChecked(object control) { return ((System.Windows.Forms.RadioButton)control).Checked; }

        /// <summary>
        /// Returns the bool from SettingsManager.MatchesControlValue for the same controls and key.
        /// </summary>
        static internal bool ObjectsEqual(object controls, object key) { return SettingsStore.SettingsManager.MatchesControlValue(controls, key); }

        static internal void CloseForm(object form) { ((System.Windows.Forms.Form)form).Close(); }

        static internal void SetControlEnabled(object control, bool value) { ((System.Windows.Forms.Control)control).Enabled = value; }

        /// <summary>
        /// Returns whatever ModelMetrics.ComputeBounds produces, as object.
        /// </summary>
        static internal object GetSheetHandle(object metrics) { return ((Geometry.Metrics.ModelMetrics)metrics).ComputeBounds(); }

        static internal void ZoomModelToFit(object model) { ((SolidWorks.Interop.sldworks.IModelDoc2)model).ViewZoomtofit2(); }

        /// <summary>
        /// A null text throws NullReferenceException on Length rather than giving zero.
        /// </summary>
        static internal int GetStringLength(object text) { return ((string)text).Length; }

        /// <summary>
        /// Returns the result of DrawingNoteWriter.AddNoteAt for the model, text and sheet
        /// coordinates.
        /// </summary>
        static internal object PlaceViewOnSheet(object writer, object model, object text, double x, double y) { return ((AnnotationTools.DrawingNoteWriter)writer).AddNoteAt((SolidWorks.Interop.sldworks.ModelDoc2)model, (string)text, x, y); }

        /// <summary>
        /// Both sheet-size helpers return ModelMetrics terms unchanged, with no unit conversion.
        /// </summary>
        static internal double GetSheetWidth(object metrics) { return ((Geometry.Metrics.ModelMetrics)metrics).ComputeLateralTerm(); }

        static internal double GetSheetHeight(object metrics) { return ((Geometry.Metrics.ModelMetrics)metrics).ComputeVerticalTerm(); }

        static internal void BuildViewLayout(object form, object model, object drawing, object view) { ((DimensionTool.DimensionForm)form).CreateVerticalDimensions((SolidWorks.Interop.sldworks.ModelDoc2)model, (SolidWorks.Interop.sldworks.DrawingDoc)drawing, (SolidWorks.Interop.sldworks.View)view); }

        /// <summary>
        /// Math.Max returns NaN when either argument is NaN, so a NaN height would carry into
        /// cache.Offset.
        /// </summary>
        static internal double MaxDouble(double first, double second) { return Math.Max(first, second); }

        static internal void RedrawModel(object model) { ((SolidWorks.Interop.sldworks.IModelDoc2)model).GraphicsRedraw2(); }

        static internal void SaveModel(object model) { ((SolidWorks.Interop.sldworks.IModelDoc2)model).Save(); }

        /// <summary>
        /// CreateDrawingViews casts this result to double[] and reads indexes 0 and 1, so
        /// ComputeExtents must give an array of at least two doubles.
        /// </summary>
        static internal object GetSheetData(object metrics) { return ((Geometry.Metrics.ModelMetrics)metrics).ComputeExtents(); }

        /// <summary>
        /// The result is cast to string as the view name for CreateDrawViewFromModelView3.
        /// </summary>
        static internal object GetSheetName(object metrics) { return ((Geometry.Metrics.ModelMetrics)metrics).GetName(); }

        /// <summary>
        /// Called only from the static constructor.
        /// </summary>
        static internal void InitializeStatics() { Startup5.StaticInitializer.Initialize(); }
    }
}
