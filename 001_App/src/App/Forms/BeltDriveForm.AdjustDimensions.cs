/*
 * Pushes the current plot's body measurements into a SolidWorks model and then adjusts a few
 * dependent dimensions for two title-specific variants. AdjustDimensions reads the body from
 * GetPlotBody(CurrentPlot()) and scales each measurement by 1/1000 before writing it. It applies
 * and refreshes the model, then picks a variant branch by searching the document title for one of
 * two resource strings. The rest of the class is thin static wrappers that take untyped object
 * arguments, cast them to the WinForms, resource or string types they need, and make one call
 * each.
 */
using System;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
namespace App.Forms {
	using SolidWorks.Interop.sldworks;
using SolidWorks.Interop.swconst;
	internal partial class BeltDriveForm : Form {
		/// <summary>
		/// Writes seven base dimensions first, then reads the body again for the derived values.
		/// The variant dimensions are rewritten only when the measured value is more than 0.001
		/// from its target, so a second call on an already adjusted model changes nothing after the
		/// base block. The same model instance is returned.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]private ModelDoc2 AdjustDimensions(ModelDoc2 model) {
			Dimension dimension;
			double thickness, width, height, halfGap, wideGap, sideThickness, sideHeight, currentGap, gussetHeight, halfWidth, centerOffset, currentHeight;
			// Each base dimension is looked up by a resource-string name and set only in the
			// active configuration, so other configurations keep their values. Example: a body
			// Length of 250 becomes 0.25.
			dimension = (Dimension)GetDimension(model, GetResourceString(50868));
			SetDimensionSystemValue(dimension, ((PanelSpec.Body)GetPlotBody(CurrentPlot())).Length / 1000d, (int)swSetValueInConfiguration_e.swSetValue_InThisConfiguration);
			dimension = (Dimension)GetDimension(model, GetResourceString(50958));
			SetDimensionSystemValue(dimension, ((PanelSpec.Body)GetPlotBody(CurrentPlot())).Thickness / 1000d, (int)swSetValueInConfiguration_e.swSetValue_InThisConfiguration);
			dimension = (Dimension)GetDimension(model, GetResourceString(52040));
			SetDimensionSystemValue(dimension, ((PanelSpec.Body)GetPlotBody(CurrentPlot())).Width / 1000d, (int)swSetValueInConfiguration_e.swSetValue_InThisConfiguration);
			dimension = (Dimension)GetDimension(model, GetResourceString(52064));
			SetDimensionSystemValue(dimension, ((PanelSpec.Body)GetPlotBody(CurrentPlot())).Depth / 1000d, (int)swSetValueInConfiguration_e.swSetValue_InThisConfiguration);
			dimension = (Dimension)GetDimension(model, GetResourceString(52088));
			SetDimensionSystemValue(dimension, ((PanelSpec.Body)GetPlotBody(CurrentPlot())).Offset / 1000d, (int)swSetValueInConfiguration_e.swSetValue_InThisConfiguration);
			dimension = (Dimension)GetDimension(model, GetResourceString(52112));
			SetDimensionSystemValue(dimension, ((PanelSpec.Body)GetPlotBody(CurrentPlot())).Height / 1000d, (int)swSetValueInConfiguration_e.swSetValue_InThisConfiguration);
			dimension = (Dimension)GetDimension(model, GetResourceString(52136));
			// This dimension takes a value computed from the whole body rather than a single
			// field. The second variant branch below may overwrite it with 0.9 × height.
			SetDimensionSystemValue(dimension, ComputeBodyValue(GetPlotBody(CurrentPlot())) / 1000d, (int)swSetValueInConfiguration_e.swSetValue_InThisConfiguration);
			// The changes are applied and the model refreshed before any dimension is read back
			// for the variant checks.
			ApplyModelChanges(model);
			RefreshModel(model);
			thickness = ((PanelSpec.Body)GetPlotBody(CurrentPlot())).Thickness / 1000d;
			width = ((PanelSpec.Body)GetPlotBody(CurrentPlot())).Width / 1000d;
			height = ((PanelSpec.Body)GetPlotBody(CurrentPlot())).Height / 1000d;
			// FindSubstringIndex returns -1 when the marker is absent. The first marker is tested
			// first, so a title holding both markers takes this branch. A title holding neither
			// gets only the base dimensions.
			if (FindSubstringIndex(GetDocTitle(model), GetResourceString(53356)) != -1) {
				// Example: width 0.2, thickness 0.01 and height 0.5 give halfGap 0.095, wideGap
				// 0.1425 and sideHeight 0.45.
				halfGap = (width - thickness) * 0.5;
				wideGap = (width - thickness) * 0.75;
				sideThickness = thickness;
				sideHeight = height * 0.9;
				dimension = (Dimension)GetDimension(model, GetResourceString(52186));
				currentGap = GetDimensionValue(dimension, "");
				// The measured gap is divided by 1000 before it is compared, putting it on the
				// same scale as halfGap. The difference must exceed 0.001 before anything is
				// rewritten.
				if (AbsValue(currentGap / 1000d - halfGap) > 0.001) {
					// The model is rebuilt before the four values are set, and no rebuild follows
					// them here.
					RebuildModel(model);
					SetDimensionValue(model, halfGap, GetResourceString(53362));
					SetDimensionValue(model, wideGap, GetResourceString(53388));
					SetDimensionValue(model, sideThickness, GetResourceString(53414));
					SetDimensionValue(model, sideHeight, GetResourceString(53440));
				}
			} else if (FindSubstringIndex(GetDocTitle(model), GetResourceString(53464)) != -1) {
				gussetHeight = height * 0.9;
				halfWidth = width * 0.5;
				// Equals (width − thickness) / 2. With width 0.2 and thickness 0.01 this is 0.095,
				// and halfWidth is 0.1.
				centerOffset = width * 0.5 - thickness * 0.5;
				dimension = (Dimension)GetDimension(model, GetResourceString(52136));
				currentHeight = GetDimensionValue(dimension, "");
				// Same tolerance test as the other branch, applied to the dimension set from
				// ComputeBodyValue above. When it fails, that dimension is replaced by 0.9 ×
				// height.
				if (AbsValue(currentHeight / 1000d - gussetHeight) > 0.001) {
					RebuildModel(model);
					SetDimensionValue(model, gussetHeight, GetResourceString(52136));
					SetDimensionValue(model, halfWidth, GetResourceString(53470));
					SetDimensionValue(model, centerOffset, GetResourceString(53492));
				}
			}
			return model;
		}
		/// <summary>
		/// Runs once, before the first use of the type, whether that is an instance or one of the
		/// static helpers below.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)] static BeltDriveForm() {
			RunStartup();
		}
		/// <summary>
		/// The target must implement IDisposable, or the cast throws InvalidCastException.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]internal static void DisposeObject(object target) {
			((IDisposable)target).Dispose();
		}
		/// <summary>
		/// Calls the base Form disposal through a static entry that takes an untyped object. The
		/// argument must be a BeltDriveForm, or the cast throws InvalidCastException.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]internal static void DisposeForm(object form, bool disposing) {
			((BeltDriveForm)form).DisposeBase(disposing);
		}
		/// <summary>
		/// base.Dispose calls Form's implementation directly, so any Dispose override in this class
		/// is bypassed when this method is reached through DisposeForm.
		/// </summary>
		private void DisposeBase(bool disposing) {
			base.Dispose(disposing);
		}
		/// <summary>
		/// Each wrapper from here on casts its object argument to the type it needs. A wrong type
		/// throws InvalidCastException, and a null target throws NullReferenceException on the
		/// member access.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]internal static void SuspendControlLayout(object control) {
			((Control)control).SuspendLayout();
		}
		[MethodImpl(MethodImplOptions.NoInlining)]internal static void BeginControlLayout(object control) {
			((Control)control).SuspendLayout();
		}
		[MethodImpl(MethodImplOptions.NoInlining)]internal static void SetAutoScroll(object control, bool value) {
			((ScrollableControl)control).AutoScroll = value;
		}
		/// <summary>
		/// Alpha is fixed at 255. Each component must be in 0–255, or Color.FromArgb throws
		/// ArgumentException.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]internal static Color ColorFromArgb(int red, int green, int blue) {
			return Color.FromArgb(red, green, blue);
		}
		[MethodImpl(MethodImplOptions.NoInlining)]internal static void SetBackColor(object control, Color value) {
			((Control)control).BackColor = value;
		}
		/// <summary>
		/// Returns the live ControlCollection, typed as object, for passing on to AddControl.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]internal static object GetControls(object control) {
			return ((Control)control).Controls;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]internal static void AddControl(object collection, object control) {
			((Control.ControlCollection)collection).Add((Control)control);
		}
		[MethodImpl(MethodImplOptions.NoInlining)]internal static void SetDock(object control, DockStyle value) {
			((Control)control).Dock = value;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]internal static void SetLocation(object control, Point value) {
			((Control)control).Location = value;
		}
		/// <summary>
		/// Resolves every named dimension and title marker used by AdjustDimensions from an integer
		/// id.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]internal static string GetResourceString(int id) {
			return ResourceAccess.ResourceStrings.GetString(id);
		}
		[MethodImpl(MethodImplOptions.NoInlining)]internal static void SetName(object control, object value) {
			((Control)control).Name = (string)value;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]internal static void SetSize(object control, Size value) {
			((Control)control).Size = value;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]internal static void SetTabIndex(object control, int value) {
			((Control)control).TabIndex = value;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]internal static void AddClickHandler(object control, object handler) {
			((Control)control).Click += (EventHandler)handler;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]internal static void SetAutoSize(object control, bool value) {
			((Control)control).AutoSize = value;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]internal static void SetFont(object control, object value) {
			((Control)control).Font = (Font)value;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]internal static void SetTabStop(object label, bool value) {
			((Label)label).TabStop = value;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]internal static void SetText(object control, object value) {
			((Control)control).Text = (string)value;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]internal static void AddTextChangedHandler(object control, object handler) {
			((Control)control).TextChanged += (EventHandler)handler;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]internal static void SetFormattingEnabled(object control, bool value) {
			((ListControl)control).FormattingEnabled = value;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]internal static void SetItemHeight(object comboBox, int value) {
			((ComboBox)comboBox).ItemHeight = value;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]internal static object GetComboItems(object comboBox) {
			return ((ComboBox)comboBox).Items;
		}
		/// <summary>
		/// The items argument must be an object[]. An array of any other element type fails the
		/// cast.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]internal static void AddComboItemRange(object collection, object items) {
			((ComboBox.ObjectCollection)collection).AddRange((object[])items);
		}
		[MethodImpl(MethodImplOptions.NoInlining)]internal static void AddSelectedIndexChangedHandler(object comboBox, object handler) {
			((ComboBox)comboBox).SelectedIndexChanged += (EventHandler)handler;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]internal static void SetFlatStyle(object button, FlatStyle value) {
			((ButtonBase)button).FlatStyle = value;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]internal static void SetImageAlign(object button, ContentAlignment value) {
			((ButtonBase)button).ImageAlign = value;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]internal static void SetUseVisualStyleBackColor(object button, bool value) {
			((ButtonBase)button).UseVisualStyleBackColor = value;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]internal static void SetAnchor(object control, AnchorStyles value) {
			((Control)control).Anchor = value;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]internal static Color WhiteColor() {
			return Color.White;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]internal static void AddPaintHandler(object control, object handler) {
			((Control)control).Paint += (PaintEventHandler)handler;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]internal static void SetReadOnly(object textBox, bool value) {
			((TextBoxBase)textBox).ReadOnly = value;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]internal static void SetToolStripBackColor(object toolStrip, Color value) {
			((ToolStrip)toolStrip).BackColor = value;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]internal static object GetToolStripItems(object toolStrip) {
			return ((ToolStrip)toolStrip).Items;
		}
		/// <summary>
		/// The items must be passed as a ToolStripItem array or as an array of a ToolStripItem
		/// subtype.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]internal static void AddToolStripItems(object collection, object items) {
			((ToolStripItemCollection)collection).AddRange((ToolStripItem[])items);
		}
		/// <summary>
		/// ResourceManager.GetObject returns null when no resource has that name, and
		/// SetToolStripItemImage then sets a null image.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]internal static object GetResourceObject(object resources, object name) {
			return ((System.Resources.ResourceManager)resources).GetObject((string)name);
		}
		[MethodImpl(MethodImplOptions.NoInlining)]internal static void SetToolStripItemImage(object item, object value) {
			((ToolStripItem)item).Image = (Image)value;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]internal static void SetToolStripItemName(object item, object value) {
			((ToolStripItem)item).Name = (string)value;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]internal static void SetToolStripItemSize(object item, Size value) {
			((ToolStripItem)item).Size = value;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]internal static void SetToolStripItemText(object item, object value) {
			((ToolStripItem)item).Text = (string)value;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]internal static void AddToolStripItemClickHandler(object item, object handler) {
			((ToolStripItem)item).Click += (EventHandler)handler;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]internal static void SetAutoScaleDimensions(object container, SizeF value) {
			((ContainerControl)container).AutoScaleDimensions = value;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]internal static void SetAutoScaleMode(object container, AutoScaleMode value) {
			((ContainerControl)container).AutoScaleMode = value;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]internal static void SetClientSize(object form, Size value) {
			((Form)form).ClientSize = value;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]internal static object GetChildControls(object control) {
			return ((Control)control).Controls;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]internal static void SetControlName(object control, object value) {
			((Control)control).Name = (string)value;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]internal static void AddLoadHandler(object form, object handler) {
			((Form)form).Load += (EventHandler)handler;
		}
		/// <summary>
		/// Passing true makes the control lay out any pending changes immediately. Passing false
		/// only lifts the suspension.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]internal static void ResumeLayoutWithFlag(object control, bool performLayout) {
			((Control)control).ResumeLayout(performLayout);
		}
		[MethodImpl(MethodImplOptions.NoInlining)]internal static void PerformLayout3(object control) {
			((Control)control).PerformLayout();
		}
		[MethodImpl(MethodImplOptions.NoInlining)]internal static void ResumeControlLayout(object control, bool performLayout) {
			((Control)control).ResumeLayout(performLayout);
		}
		[MethodImpl(MethodImplOptions.NoInlining)]internal static void RunStaticInitializer() {
			global::Startup.AppStartup.Initialize();
		}
		[MethodImpl(MethodImplOptions.NoInlining)]internal static Color BlackColor() {
			return Color.Black;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]internal static Color GrayColor() {
			return Color.Gray;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]internal static Color RedColor() {
			return Color.Red;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]internal static object CallWithFlag(object value, bool flag) {
			return TreeXmlExport.TreeExportHelper.LoadTable(value, flag);
		}
		[MethodImpl(MethodImplOptions.NoInlining)]internal static object GetDefaultValue() {
			return HostBridge.DefaultValues.GetDefault();
		}
		/// <summary>
		/// String.Concat treats a null argument as an empty string, so null inputs do not throw
		/// here.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]internal static object ConcatStrings(object first, object second) {
			return String.Concat((string)first, (string)second);
		}
		[MethodImpl(MethodImplOptions.NoInlining)]internal static object GetControlText(object control) {
			return ((Control)control).Text;
		}
		/// <summary>
		/// A null value throws NullReferenceException on Trim.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]internal static object TrimString(object value) {
			return ((string)value).Trim();
		}
		[MethodImpl(MethodImplOptions.NoInlining)]internal static double ParseDouble(object value) {
			return System.Convert.ToDouble((string)value);
		}
		/// <summary>
		/// String == compares characters ordinally and treats two nulls as equal.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]internal static bool StringEquals(object first, object second) {
			return (string)first == (string)second;
		}
		/// <summary>
		/// A null oldValue makes Replace throw ArgumentNullException.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]internal static object ReplaceString(object value, object oldValue, object newValue) {
			return ((string)value).Replace((string)oldValue, (string)newValue);
		}
		/// <summary>
		/// FindForm returns null when the control is not placed on a form.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]internal static object FindParentForm(object control) {
			return ((Control)control).FindForm();
		}
		/// <summary>
		/// Passes the flag straight to AppState.ControlFlagHelper.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]internal static void SetFormFlag(object target, bool value) {
			AppState.ControlFlagHelper.SetFlag(target, value);
		}
		[MethodImpl(MethodImplOptions.NoInlining)]internal static bool GetFormFlag() {
			return AppState.ControlFlagHelper.GetFlag();
		}
	}
}
