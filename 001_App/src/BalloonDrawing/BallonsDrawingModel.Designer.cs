using System;
using System.Drawing;
using System.Windows.Forms;
using SolidWorks.Interop.sldworks;
using System.Runtime.CompilerServices;

namespace BalloonDrawing
{
	partial class BallonsDrawingModel
	{
		private System.ComponentModel.IContainer components;
		private CheckBox checkBoxOffset;
		private CheckBox checkBoxScale;
		private RadioButton radioButtonExport;
		private RadioButton radioButtonExportFormat;
		private CheckBox checkBoxSaveOnExit;
		private CheckBox checkBoxDefaults;
		private CheckBox checkBoxView;
		private CheckBox checkBoxDetail;
		private CheckBox checkBoxAutoRedraw;
		private CheckBox checkBoxDimension;
		private object control1;
		private object control2;
		private object control3;
		private object control4;
		private object control5;
		private object control6;
		private object control7;
		private object control8;
		private object control9;
		private object control10;
		private object control11;
		private object control12;
		private object control13;
		private object control14;
		private object control15;
		private object control16;
		private object control17;
		private object control18;
		private object control19;
		private object control20;
		private object control21;
		private object control22;
		private object control23;
		private object control24;
		private object control25;
		private object control26;
		private object control27;
		private object control28;
		private object control29;
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SuspendControlLayout(object control)
		{
			((Control)control).SuspendLayout();
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SuspendContainerLayout(object control)
		{
			((Control)control).SuspendLayout();
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetAutoSize(object control, bool value)
		{
			((Control)control).AutoSize = value;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static Color GetBlueColor()
		{
			return Color.Blue;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetForeColor(object control, Color value)
		{
			((Control)control).ForeColor = value;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetLocation(object control, Point value)
		{
			((Control)control).Location = value;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetControlName(object control, object value)
		{
			((Control)control).Name = (string)value;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetSize(object control, Size value)
		{
			((Control)control).Size = value;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetTabIndex(object control, int value)
		{
			((Control)control).TabIndex = value;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetText(object control, object value)
		{
			((Control)control).Text = (string)value;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetUseVisualStyleBackColor(object control, bool value)
		{
			((ButtonBase)control).UseVisualStyleBackColor = value;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetRadioChecked(object control, bool value)
		{
			((RadioButton)control).Checked = value;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetRadioTabStop(object control, bool value)
		{
			((RadioButton)control).TabStop = value;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void AddMouseClickHandler(object control, object handler)
		{
			((Control)control).MouseClick += (MouseEventHandler)handler;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetCheckBoxChecked(object control, bool value)
		{
			((CheckBox)control).Checked = value;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetCheckState(object control, CheckState value)
		{
			((CheckBox)control).CheckState = value;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetAnchor(object control, AnchorStyles value)
		{
			((Control)control).Anchor = value;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static Color MakeColorFromArgb(int red, int green, int blue)
		{
			return Color.FromArgb(red, green, blue);
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetBackColor(object control, Color value)
		{
			((Control)control).BackColor = value;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetDialogResult(object button, DialogResult value)
		{
			((Button)button).DialogResult = value;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetFlatStyle(object button, FlatStyle value)
		{
			((ButtonBase)button).FlatStyle = value;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void AddClickHandler(object control, object handler)
		{
			((Control)control).Click += (EventHandler)handler;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static Color GetGrayColor()
		{
			return Color.Gray;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetBorderStyle(object panel, BorderStyle value)
		{
			((Panel)panel).BorderStyle = value;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetControls(object control)
		{
			return ((Control)control).Controls;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void AddControlToCollection(object collection, object control)
		{
			((Control.ControlCollection)collection).Add((Control)control);
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetAutoScaleDimensions(object container, System.Drawing.SizeF value)
		{
			((ContainerControl)container).AutoScaleDimensions = value;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetAutoScaleMode(object container, AutoScaleMode value)
		{
			((ContainerControl)container).AutoScaleMode = value;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetClientSize(object form, Size value)
		{
			((Form)form).ClientSize = value;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetChildControls(object control)
		{
			return ((Control)control).Controls;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetMaximizeBox(object form, bool value)
		{
			((Form)form).MaximizeBox = value;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetMinimizeBox(object form, bool value)
		{
			((Form)form).MinimizeBox = value;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetControlIdentifier(object control, object value)
		{
			((Control)control).Name = (string)value;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetShowIcon(object form, bool value)
		{
			((Form)form).ShowIcon = value;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetStartPosition(object form, FormStartPosition value)
		{
			((Form)form).StartPosition = value;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void AddLoadHandler(object form, object handler)
		{
			((Form)form).Load += (EventHandler)handler;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void ResumeControlLayout(object control, bool performLayout)
		{
			((Control)control).ResumeLayout(performLayout);
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void PerformControlLayout(object control)
		{
			((Control)control).PerformLayout();
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void ResumeContainerLayout(object control, bool performLayout)
		{
			((Control)control).ResumeLayout(performLayout);
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void ApplyControlLayout(object control)
		{
			((Control)control).PerformLayout();
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object ConcatStrings(object first, object second)
		{
			return string.Concat((string)first, (string)second);
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int CompareObjects(object first, object second)
		{
			return AddInHost.AppInstance.RestoreControlStates(first, second);
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool IsCheckBoxChecked(object control)
		{
			return ((CheckBox)control).Checked;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool IsRadioChecked(object control)
		{
			return ((RadioButton)control).Checked;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool ObjectsMatch(object first, object second)
		{
			return AddInHost.AppInstance.SaveControlStates(first, second);
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void CloseForm(object form)
		{
			((Form)form).Close();
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetControlEnabled(object control, bool value)
		{
			((Control)control).Enabled = value;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object UnwrapModelView(object wrapper)
		{
			return ((ModelViewWrapper)wrapper).BYqLZ1YBam();
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetModelPathName(object model)
		{
			return ((IModelDoc2)model).GetPathName();
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void ZoomToFitModel(object model)
		{
			((IModelDoc2)model).ViewZoomtofit2();
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetSketchManager(object model)
		{
			return ((IModelDoc2)model).SketchManager;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object AddCornerRectangle(object sketchManager, double x1, double y1, double z1, double x2, double y2, double z2)
		{
			return ((ISketchManager)sketchManager).CreateCornerRectangle(x1, y1, z1, x2, y2, z2);
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void ClearSelection(object model, bool value)
		{
			((IModelDoc2)model).ClearSelection2(value);
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int GetStringLength(object text)
		{
			return ((string)text).Length;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object UnwrapTemplate(object holder)
		{
			return ((TemplateHolder)holder).aF39M2eIoZ();
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object CreateModelView(object creator, object model, object text, double x, double y)
		{
			return ((ViewCreator)creator).GJjEEU7fgfb((ModelDoc2)model, (string)text, x, y);
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static double GetPrimaryOffset(object wrapper)
		{
			return ((ModelViewWrapper)wrapper).RYJLslax8g();
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static double GetSecondaryOffset(object wrapper)
		{
			return ((ModelViewWrapper)wrapper).KxoLdcLgY0();
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object CreateDrawView(object drawing, object modelName, object viewName, double x, double y, double z)
		{
			return ((IDrawingDoc)drawing).CreateDrawViewFromModelView3((string)modelName, (string)viewName, x, y, z);
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetUseParentScale(object view, bool value)
		{
			((IView)view).UseParentScale = value;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetUseSheetScale(object view, int value)
		{
			((IView)view).UseSheetScale = value;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool SetSheetScale(object sheet, double numerator, double denominator, bool firstAngle, bool thirdAngle)
		{
			return ((ISheet)sheet).SetScale(numerator, denominator, firstAngle, thirdAngle);
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void ApplyDrawingView(object builder, object model, object drawing, object view)
		{
			((SketchBuilder)builder).pyqE5WTQSDq((ModelDoc2)model, (DrawingDoc)drawing, (SolidWorks.Interop.sldworks.View)view);
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static double MaxOf(double first, double second)
		{
			return Math.Max(first, second);
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void RedrawGraphics(object model)
		{
			((IModelDoc2)model).GraphicsRedraw2();
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SaveModel(object model)
		{
			((IModelDoc2)model).Save();
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetDoubleArray(object wrapper)
		{
			return ((ModelViewWrapper)wrapper).kS8Ly8WScD();
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetOffsetLength(object wrapper)
		{
			return ((ModelViewWrapper)wrapper).II8LkRcaxC();
		}
	}
}
