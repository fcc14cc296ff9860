/*
 * Shows a dialog of drawing-view options and places model views side by side on drawing sheets.
 * RefreshOptionStates passes the ten option controls and a settings key to
 * SettingsPersistence.SettingsManager, then copies the control states into the Show* flags. The OK
 * handler makes its own settings call, refreshes the flags and closes the form. Checking front
 * view disables six other options in the UI, and RefreshOptionStates clears the same six flags so
 * the two stay in step. CreateDrawingViews shares position through a StateTracking.TrackedState:
 * Offset is the running left edge and grows by each view's width, and Ratio keeps the tallest
 * height seen. The many static helpers each wrap a single cast and call on objects held in fields
 * typed as object.
 */
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace SolidWorksDrawingAutomation
{
    partial class DrawingViewForm : Form
    {

        object setting01;
        object setting02;
        object setting03;
        object setting04;
        object setting05;
        object setting06;
        object setting07;
        object setting08;
        object setting09;
        object setting10;
        object setting11;
        object setting12;
        object setting13;
        object setting14;
        object setting15;
        object setting16;
        object setting17;
        object setting18;
        object setting19;
        /// <summary>
        /// Appended to a resource string to form the key that both settings calls receive. A null
        /// suffix leaves the key equal to the resource string alone, because string concatenation
        /// treats null as empty.
        /// </summary>
        object settingsKeySuffix;

        /// <summary>
        /// RefreshOptionStates fills these flags from the controls. When ShowFrontView is true, the
        /// isometric, section, broken, crop, detail and auxiliary flags are forced false.
        /// </summary>
        internal bool ShowFrontView;
        internal bool ShowRightView;
        internal bool ShowTopView;
        internal bool ShowIsometricView;
        internal bool ShowSectionView;
        internal bool ShowDetailView;
        internal bool ShowAuxiliaryView;
        internal bool ShowBrokenView;
        internal bool ShowCropView;
        internal bool ShowIsoOnlyView;

        /// <summary>
        /// Must hold a DrawingAnnotations.AnnotationBuilder whenever CreateDrawingViews is given
        /// non-empty annotation text, because ExportViewImage casts it to that type.
        /// </summary>
        object annotationBuilder;
        object state01;
        object state02;
        object state03;
        object state04;
        object state05;
        object state06;
        object state07;
        object state08;
        object state09;
        object state10;
        object state11;
        object state12;
        object state13;
        object state14;
        object state15;
        object state16;
        object state17;
        /// <summary>
        /// Dispose releases this through IDisposable, and only when it is non-null.
        /// </summary>
        object components;
        /// <summary>
        /// The controls are stored as object and cast at each use. Right and top must be
        /// RadioButtons and the other eight must be CheckBoxes, or the read helpers throw
        /// InvalidCastException.
        /// </summary>
        object sectionViewCheckBox;
        object isometricViewCheckBox;
        object rightViewRadioButton;
        object topViewRadioButton;
        object isoOnlyViewCheckBox;
        object frontViewCheckBox;
        object auxiliaryViewCheckBox;
        object detailViewCheckBox;
        object cropViewCheckBox;
        object brokenViewCheckBox;
        object control01;
        object control02;
        object control03;
        object control04;
        object control05;
        object control06;
        object control07;
        object control08;
        object control09;
        object control10;

        /// <summary>
        /// Brings the Show* flags up to date from the current control states. OkButton_Click calls
        /// it before closing, so callers read the flags after the dialog ends.
        /// </summary>
        internal void RefreshOptionStates()
        {
            // The settings call runs first, so the flags below reflect the controls after whatever
            // that call does to them. Its int result is discarded.
            CompareValues(GetOptionControls(), ConcatStrings(GetResourceString(355326), settingsKeySuffix));
            ShowFrontView = IsCheckBoxChecked(frontViewCheckBox);
            // Right and top are read as radio buttons, so these two fields must hold RadioButton
            // instances.
            ShowRightView = IsRadioButtonChecked(rightViewRadioButton);
            ShowTopView = IsRadioButtonChecked(topViewRadioButton);
            ShowIsometricView = IsCheckBoxChecked(isometricViewCheckBox);
            ShowSectionView = IsCheckBoxChecked(sectionViewCheckBox);
            ShowDetailView = IsCheckBoxChecked(detailViewCheckBox);
            ShowAuxiliaryView = IsCheckBoxChecked(auxiliaryViewCheckBox);
            ShowBrokenView = IsCheckBoxChecked(brokenViewCheckBox);
            ShowCropView = IsCheckBoxChecked(cropViewCheckBox);
            ShowIsoOnlyView = IsCheckBoxChecked(isoOnlyViewCheckBox);
            // Matches FrontViewCheckBox_MouseClick. With front view on, the six options it
            // disables are forced off here even if their boxes are still checked. Right, top and
            // iso-only keep the values read above. Example: with front and section both checked,
            // ShowFrontView is true and ShowSectionView is false.
            if (ShowFrontView)
            {
                ShowIsometricView = ShowSectionView = ShowBrokenView = ShowCropView = ShowDetailView = ShowAuxiliaryView = false;
            }
        }

        /// <summary>
        /// Builds a new array of the ten option controls in a fixed order, and both settings calls
        /// receive that same order. A null field is stored as null, while a non-Control object
        /// throws InvalidCastException.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private Control[] GetOptionControls()
        {
            Control[] c = new Control[10];
            c[0] = (Control)frontViewCheckBox;
            c[1] = (Control)rightViewRadioButton;
            c[2] = (Control)topViewRadioButton;
            c[3] = (Control)isometricViewCheckBox;
            c[4] = (Control)sectionViewCheckBox;
            c[5] = (Control)detailViewCheckBox;
            c[6] = (Control)auxiliaryViewCheckBox;
            c[7] = (Control)brokenViewCheckBox;
            c[8] = (Control)cropViewCheckBox;
            c[9] = (Control)isoOnlyViewCheckBox;
            return c;
        }

        /// <summary>
        /// Calls the mouse handler directly so the enabled state of the six dependent options
        /// matches the front-view box when the form opens. Passing null works because the handler
        /// reads neither argument.
        /// </summary>
        void DrawingViewForm_Load(object sender, EventArgs e)
        {
            FrontViewCheckBox_MouseClick(null, null);
        }

        /// <summary>
        /// Calls SettingsManager.MatchesControlText with the controls and key and discards its
        /// bool. It then calls RefreshOptionStates, which makes its own settings call, and closes
        /// the form with the flags up to date.
        /// </summary>
        void OkButton_Click(object sender, EventArgs e)
        {
            ObjectsEqual(GetOptionControls(), ConcatStrings(GetResourceString(355326), settingsKeySuffix));
            RefreshOptionStates();
            CloseForm(this);
        }

        /// <summary>
        /// Closes without any settings call or refresh, so the Show* flags keep whatever
        /// RefreshOptionStates last wrote.
        /// </summary>
        void CancelButton_Click(object sender, EventArgs e)
        {
            CloseForm(this);
        }

        /// <summary>
        /// A checked front-view box disables crop, broken, auxiliary, detail, section and
        /// isometric, and an unchecked one re-enables them. Disabling leaves their Checked state
        /// unchanged, which is why RefreshOptionStates also clears their flags.
        /// </summary>
        void FrontViewCheckBox_MouseClick(object sender, MouseEventArgs e)
        {
            bool enabled = !IsCheckBoxChecked(frontViewCheckBox);
            SetControlEnabled(cropViewCheckBox, enabled);
            SetControlEnabled(brokenViewCheckBox, enabled);
            SetControlEnabled(auxiliaryViewCheckBox, enabled);
            SetControlEnabled(detailViewCheckBox, enabled);
            SetControlEnabled(sectionViewCheckBox, enabled);
            SetControlEnabled(isometricViewCheckBox, enabled);
        }

        /// <summary>
        /// Places one model view in a slot whose lower-left corner is (state.Offset, state.Scale)
        /// and whose size comes from the model's bounds, then shifts the slot for the next call.
        /// The drawing is activated before the view is created and the scale is fixed afterwards.
        /// Offset and Ratio are updated last, so the following call sees the new position.
        /// </summary>
        internal void CreateDrawingViews(StateTracking.TrackedState state, SolidWorks.Interop.sldworks.ModelDoc2 model, Geometry2.ModelDimensions dimensions, string annotationText)
        {
            // ComputeBounds must return a double[] with at least two entries, [0] used as the slot
            // width and [1] as its height. Any other type throws InvalidCastException, and a
            // shorter array throws IndexOutOfRangeException.
            double[] bounds = (double[])GetScaleSettings(dimensions);
            double left = state.Offset;
            double bottom = state.Scale;
            // Example: Offset 0.1, Scale 0.05 and bounds {0.2, 0.15} give left 0.1, bottom 0.05,
            // right 0.3 and top 0.2.
            double right = left + bounds[0];
            double top = bottom + bounds[1];
            // ActivateDoc2 writes its error code into this variable by reference.
            int errors = 0;
            ((SolidWorks.Interop.sldworks.ISldWorks)SolidWorksAutomation2.SolidWorksLauncher.SolidWorksApp).ActivateDoc2(((SolidWorks.Interop.sldworks.IModelDoc2)state.Label).GetPathName(), true, ref errors);
            _ = Caching.CacheEntry.ShortRate;
            // Center of the slot. With the example above, centerX = 0.1 + 0.1 = 0.2 and centerY =
            // 0.2 - 0.075 = 0.125, which equals bottom plus half the height.
            double centerX = left + bounds[0] * 0.5;
            double centerY = top - bounds[1] * 0.5;
            // Uses the model's path and the view name from GetShapeKind, and centers the view on
            // the slot with z 0. If the call returns null, the scale block is skipped but the
            // later steps still run with a null view.
            SolidWorks.Interop.sldworks.View view = ((SolidWorks.Interop.sldworks.IDrawingDoc)state.Tag).CreateDrawViewFromModelView3(model.GetPathName(), (string)GetViewName(dimensions), centerX, centerY, 0);
            if (view != null)
            {
                // The view follows the sheet scale, and the sheet is then set to 1:1 through
                // SetScale(1, 1, ...), so the view is shown at full size.
                view.UseParentScale = true;
                view.UseSheetScale = 1;
                RedrawModel(state.Label);
                ((SolidWorks.Interop.sldworks.ISheet)state.Key).SetScale(1, 1, true, false);
            }
            // When IsInitialized is set, this clears the selection, zooms to fit and sketches a
            // rectangle from (left, bottom) to (right, top) around the slot.
            if (StateTracking.TrackedState.IsInitialized)
            {
                ((SolidWorks.Interop.sldworks.IModelDoc2)state.Label).ClearSelection2(true);
                ZoomToFitView(state.Label);
                ((SolidWorks.Interop.sldworks.IModelDoc2)state.Label).SketchManager.CreateCornerRectangle(left, bottom, 0, right, top, 0);
            }
            // Inserts an annotation only for non-empty text, centered horizontally on the slot and
            // LongRate above its bottom edge. Null text throws in GetStringLength.
            if (GetStringLength(annotationText) > 0)
            {
                ExportViewImage(annotationBuilder, state.Label, annotationText, (left + right) / 2, bottom + Caching.CacheEntry.LongRate);
            }
            // Adds horizontal dimensions only when tracing is enabled and IsInitialized is false,
            // so this never runs in the same call as the outline rectangle above. The view passed
            // in is null if creation failed.
            if (StateTracking.TrackedState.IsTracingEnabled && !StateTracking.TrackedState.IsInitialized)
            {
                DrawingAutomation2.DrawingDimensionForm dimensionForm = new DrawingAutomation2.DrawingDimensionForm(4);
                AddDrawingView(dimensionForm, state.Label, state.Tag, view);
            }
            // Moves the left edge right by the width: in the example, Offset goes from 0.1 to 0.3.
            // Ratio keeps the largest height, so heights of 0.12 and then 0.15 leave it at 0.15.
            state.Offset += bounds[0];
            state.Ratio = MaxOfTwo(state.Ratio, bounds[1]);
            // Saves the document held in state.Label after every placement.
            SaveDocument(state.Label);
        }

        /// <summary>
        /// Releases components only on explicit disposal. When called with disposing false, only
        /// the base cleanup runs.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                DisposeObject(components);
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Runs once, before the first instance is created or any static member is used, so the
        /// embedded resources are initialized before any helper below runs.
        /// </summary>
        static DrawingViewForm()
        {
            InitializeLibraries();
        }

        /// <summary>
        /// Returns the table entry as object, and callers cast it; ConcatStrings, for example,
        /// casts it to string.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static System.Object GetResourceString(int id)
        {
            return StringResources.StringTable.GetString(id);
        }

        /// <summary>
        /// Casts the target to FontColorForm and returns the result of BuildSettings. A target of
        /// any other type throws InvalidCastException.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static System.Object GetStoredValue(System.Object target)
        {
            return ((FontColorPicker.FontColorForm)target).BuildSettings();
        }

        /// <summary>
        /// The value must be a string or null; any other type throws InvalidCastException on the
        /// cast.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetControlText(System.Object target, System.Object value)
        {
            ((System.Windows.Forms.Control)target).Text = (System.String)value;
        }

        /// <summary>
        /// Casts both arguments to string, so a non-string throws InvalidCastException. Null is
        /// accepted and treated as empty: ("ab", null) gives "ab".
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static System.Object ConcatStrings(System.Object first, System.Object second)
        {
            return (System.String)first + (System.String)second;
        }

        /// <summary>
        /// Returns the int from SettingsManager.IndexOfKey for the given arguments.
        /// RefreshOptionStates passes the control array and the key and ignores the result.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int CompareValues(System.Object first, System.Object second)
        {
            return SettingsPersistence.SettingsManager.IndexOfKey(first, second);
        }

        /// <summary>
        /// Checked is true for both the Checked and Indeterminate states, so an indeterminate box
        /// counts as selected. Passing a RadioButton here throws InvalidCastException.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool IsCheckBoxChecked(System.Object target)
        {
            return ((System.Windows.Forms.CheckBox)target).Checked;
        }

        /// <summary>
        /// Used for the right and top options. With AutoCheck on, only one radio button in a
        /// container can be checked at a time.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool IsRadioButtonChecked(System.Object target)
        {
            return ((System.Windows.Forms.RadioButton)target).Checked;
        }

        /// <summary>
        /// Returns the bool from SettingsManager.MatchesControlText, which OkButton_Click discards.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool ObjectsEqual(System.Object first, System.Object second)
        {
            return SettingsPersistence.SettingsManager.MatchesControlText(first, second);
        }

        /// <summary>
        /// Close raises the closing events. A form shown modelessly is disposed, while a form shown
        /// with ShowDialog is hidden instead.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void CloseForm(System.Object target)
        {
            ((System.Windows.Forms.Form)target).Close();
        }

        /// <summary>
        /// A disabled control keeps its Checked value; disabling only blocks user input.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetControlEnabled(System.Object target, System.Boolean value)
        {
            ((System.Windows.Forms.Control)target).Enabled = value;
        }

        /// <summary>
        /// The target must be a ModelDimensions; this returns the result of ComputeCoordinates as
        /// object.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static System.Object GetSettingsId(System.Object target)
        {
            return ((Geometry2.ModelDimensions)target).ComputeCoordinates();
        }

        /// <summary>
        /// Zooms the target document's active view to fit its contents, after the rectangle step
        /// has cleared the selection.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void ZoomToFitView(System.Object target)
        {
            ((SolidWorks.Interop.sldworks.IModelDoc2)target).ViewZoomtofit2();
        }

        /// <summary>
        /// Null throws NullReferenceException. An empty string gives 0, which CreateDrawingViews
        /// treats as no annotation.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int GetStringLength(System.Object target)
        {
            return ((System.String)target).Length;
        }

        /// <summary>
        /// Passes the text and point to AnnotationBuilder.InsertAnnotation and returns its result,
        /// which CreateDrawingViews discards. The builder must be an AnnotationBuilder and the
        /// model a ModelDoc2.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static System.Object ExportViewImage(System.Object builder, System.Object model, System.Object text, System.Double x, System.Double y)
        {
            return ((DrawingAnnotations.AnnotationBuilder)builder).InsertAnnotation((SolidWorks.Interop.sldworks.ModelDoc2)model, (System.String)text, x, y);
        }

        /// <summary>
        /// Returns ModelDimensions.ComputeSweep for the target. A target of any other type throws
        /// InvalidCastException.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static System.Double GetViewWidth(System.Object target)
        {
            return ((Geometry2.ModelDimensions)target).ComputeSweep();
        }

        /// <summary>
        /// Returns ModelDimensions.ComputeWeightedSum for the target, with the same cast rule as
        /// GetViewWidth.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static System.Double GetViewHeight(System.Object target)
        {
            return ((Geometry2.ModelDimensions)target).ComputeWeightedSum();
        }

        /// <summary>
        /// Calls CreateHorizontalDimensions on the given form with the model, drawing and view. The
        /// drawing must be a DrawingDoc, and a null view is passed through as it is.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void AddDrawingView(System.Object form, System.Object model, System.Object drawing, System.Object view)
        {
            ((DrawingAutomation2.DrawingDimensionForm)form).CreateHorizontalDimensions((SolidWorks.Interop.sldworks.ModelDoc2)model, (SolidWorks.Interop.sldworks.DrawingDoc)drawing, (SolidWorks.Interop.sldworks.View)view);
        }

        /// <summary>
        /// Math.Max returns NaN if either argument is NaN, so a single NaN height leaves
        /// state.Ratio NaN for every later call.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static System.Double MaxOfTwo(System.Double first, System.Double second)
        {
            return System.Math.Max(first, second);
        }

        /// <summary>
        /// Redraws the document's graphics right after the view is created, before the sheet scale
        /// is set.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void RedrawModel(System.Object target)
        {
            ((SolidWorks.Interop.sldworks.IModelDoc2)target).GraphicsRedraw2();
        }

        /// <summary>
        /// Calls Save on the document passed in, and any result of Save is dropped.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SaveDocument(System.Object target)
        {
            ((SolidWorks.Interop.sldworks.IModelDoc2)target).Save();
        }

        /// <summary>
        /// Returns ComputeBounds as object. CreateDrawingViews casts it to double[] and reads two
        /// entries from it.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static System.Object GetScaleSettings(System.Object target)
        {
            return ((Geometry2.ModelDimensions)target).ComputeBounds();
        }

        /// <summary>
        /// Returns GetShapeKind as object. CreateDrawingViews casts it to string to name the model
        /// view, so it must be a string or null.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static System.Object GetViewName(System.Object target)
        {
            return ((Geometry2.ModelDimensions)target).GetShapeKind();
        }

        /// <summary>
        /// The target must implement IDisposable, or the cast throws InvalidCastException.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void DisposeObject(System.Object target)
        {
            ((System.IDisposable)target).Dispose();
        }

        /// <summary>
        /// Has the same body as SuspendFormLayout. Layout stays suspended until a matching
        /// ResumeLayout call.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SuspendPanelLayout(System.Object target)
        {
            ((System.Windows.Forms.Control)target).SuspendLayout();
        }

        /// <summary>
        /// Suspensions nest, so each call needs its own ResumeLayout before layout runs again.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SuspendFormLayout(System.Object target)
        {
            ((System.Windows.Forms.Control)target).SuspendLayout();
        }

        /// <summary>
        /// With AutoSize on, the control sizes itself to its content, and the Size set through
        /// SetControlSize may then be overridden.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetControlAutoSize(System.Object target, System.Boolean value)
        {
            ((System.Windows.Forms.Control)target).AutoSize = value;
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static System.Drawing.Color GetBlueColor()
        {
            return System.Drawing.Color.Blue;
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetControlForeColor(System.Object target, System.Drawing.Color value)
        {
            ((System.Windows.Forms.Control)target).ForeColor = value;
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetControlLocation(System.Object target, System.Drawing.Point value)
        {
            ((System.Windows.Forms.Control)target).Location = value;
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetControlName(System.Object target, System.Object value)
        {
            ((System.Windows.Forms.Control)target).Name = (System.String)value;
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetControlSize(System.Object target, System.Drawing.Size value)
        {
            ((System.Windows.Forms.Control)target).Size = value;
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetControlTabIndex(System.Object target, System.Int32 value)
        {
            ((System.Windows.Forms.Control)target).TabIndex = value;
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetButtonVisualStyle(System.Object target, System.Boolean value)
        {
            ((System.Windows.Forms.ButtonBase)target).UseVisualStyleBackColor = value;
        }

        /// <summary>
        /// On a RadioButton with AutoCheck on, setting true unchecks the other radio buttons in the
        /// same container.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetRadioChecked(System.Object target, System.Boolean value)
        {
            ((System.Windows.Forms.RadioButton)target).Checked = value;
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetRadioTabStop(System.Object target, System.Boolean value)
        {
            ((System.Windows.Forms.RadioButton)target).TabStop = value;
        }

        /// <summary>
        /// The handler must be a MouseEventHandler or the cast throws InvalidCastException. Each
        /// call adds another subscription, so calling it twice runs the handler twice per click.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void AddMouseClickHandler(System.Object target, System.Object handler)
        {
            ((System.Windows.Forms.Control)target).MouseClick += (MouseEventHandler)handler;
        }

        /// <summary>
        /// Setting Checked also sets CheckState to Checked or Unchecked.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetCheckBoxChecked(System.Object target, System.Boolean value)
        {
            ((System.Windows.Forms.CheckBox)target).Checked = value;
        }

        /// <summary>
        /// Indeterminate makes Checked read true, and IsCheckBoxChecked then reports the box as
        /// selected.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetCheckBoxState(System.Object target, System.Windows.Forms.CheckState value)
        {
            ((System.Windows.Forms.CheckBox)target).CheckState = value;
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetControlAnchor(System.Object target, System.Windows.Forms.AnchorStyles value)
        {
            ((System.Windows.Forms.Control)target).Anchor = value;
        }

        /// <summary>
        /// Sets the background color of any Control; the value is applied directly with no check.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetControlBackColor(System.Object target, System.Drawing.Color value)
        {
            ((System.Windows.Forms.Control)target).BackColor = value;
        }

        /// <summary>
        /// Clicking a button whose DialogResult is not None sets the form's DialogResult, which
        /// closes a form shown with ShowDialog.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetButtonDialogResult(System.Object target, System.Windows.Forms.DialogResult value)
        {
            ((System.Windows.Forms.Button)target).DialogResult = value;
        }

        /// <summary>
        /// Changes how a ButtonBase is drawn; it has no effect on its click behavior.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetButtonFlatStyle(System.Object target, System.Windows.Forms.FlatStyle value)
        {
            ((System.Windows.Forms.ButtonBase)target).FlatStyle = value;
        }

        /// <summary>
        /// The handler must be an EventHandler. Repeated calls add duplicate subscriptions.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void AddClickHandler(System.Object target, System.Object handler)
        {
            ((System.Windows.Forms.Control)target).Click += (System.EventHandler)handler;
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static System.Drawing.Color GetGrayColor()
        {
            return System.Drawing.Color.Gray;
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetPanelBorderStyle(System.Object target, System.Windows.Forms.BorderStyle value)
        {
            ((System.Windows.Forms.Panel)target).BorderStyle = value;
        }

        /// <summary>
        /// Has the same body as GetChildControls and returns the live collection, so adding to it
        /// makes the target the new parent.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static System.Object GetControlCollection(System.Object target)
        {
            return ((System.Windows.Forms.Control)target).Controls;
        }

        /// <summary>
        /// Adding a control that already has a parent moves it out of that parent's collection.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void AddChildControl(System.Object target, System.Object value)
        {
            ((System.Windows.Forms.Control.ControlCollection)target).Add((System.Windows.Forms.Control)value);
        }

        /// <summary>
        /// Records the scale basis used at design time. At run time WinForms compares it with the
        /// current font or DPI, as AutoScaleMode selects, to resize the form.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetAutoScaleDimensions(System.Object target, System.Drawing.SizeF value)
        {
            ((System.Windows.Forms.ContainerControl)target).AutoScaleDimensions = value;
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetAutoScaleMode(System.Object target, System.Windows.Forms.AutoScaleMode value)
        {
            ((System.Windows.Forms.ContainerControl)target).AutoScaleMode = value;
        }

        /// <summary>
        /// Sets the size of the area inside the borders and title bar; the outer form size is
        /// larger by the frame.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetFormClientSize(System.Object target, System.Drawing.Size value)
        {
            ((System.Windows.Forms.Form)target).ClientSize = value;
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static System.Object GetChildControls(System.Object target)
        {
            return ((System.Windows.Forms.Control)target).Controls;
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetMaximizeBox(System.Object target, System.Boolean value)
        {
            ((System.Windows.Forms.Form)target).MaximizeBox = value;
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetMinimizeBox(System.Object target, System.Boolean value)
        {
            ((System.Windows.Forms.Form)target).MinimizeBox = value;
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetFormName(System.Object target, System.Object value)
        {
            ((System.Windows.Forms.Control)target).Name = (System.String)value;
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetShowIcon(System.Object target, System.Boolean value)
        {
            ((System.Windows.Forms.Form)target).ShowIcon = value;
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetStartPosition(System.Object target, System.Windows.Forms.FormStartPosition value)
        {
            ((System.Windows.Forms.Form)target).StartPosition = value;
        }

        /// <summary>
        /// Load is raised once, before the form is first shown, and DrawingViewForm_Load relies on
        /// this to set the dependent options.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void AddLoadHandler(System.Object target, System.Object handler)
        {
            ((System.Windows.Forms.Form)target).Load += (System.EventHandler)handler;
        }

        /// <summary>
        /// Passing true runs any pending layout immediately, while false only lifts the suspension.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void ResumeControlLayout(System.Object target, System.Boolean value)
        {
            ((System.Windows.Forms.Control)target).ResumeLayout(value);
        }

        /// <summary>
        /// Forces an immediate layout of the target's child controls.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void PerformControlLayout(System.Object target)
        {
            ((System.Windows.Forms.Control)target).PerformLayout();
        }

        /// <summary>
        /// Has the same body as ResumeControlLayout, and the same true-or-false rule applies.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void ResumeFormLayout(System.Object target, System.Boolean value)
        {
            ((System.Windows.Forms.Control)target).ResumeLayout(value);
        }

        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void PerformFormLayout(System.Object target)
        {
            ((System.Windows.Forms.Control)target).PerformLayout();
        }

        /// <summary>
        /// Called from the static constructor, so EnsureInitialized runs before the form type is
        /// first used.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void InitializeLibraries()
        {
            EmbeddedResources.EmbeddedResourceLoader.EnsureInitialized();
        }
    }


}
