using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.Drawing;

namespace SolidWorksFaceReport
{
    partial class MainForm
    {
        static internal object GetResourceString(int id)
        {
            return Resources.ResourceLookup.GetString(id);
        }
        #region Stupid Calls
        internal static bool CheckLicense()
        {
            return PptAuthorAddin.PptAddinSettings.CheckEmptyStringsEqual();
        }
        #endregion
        #region Nice Calls
        internal static void SetControlEnabled(object control, bool enabled)
        {
            ((Control)control).Enabled = enabled;
        }
        #endregion

        #region Common methods
        internal static void ReportObject(object value)
        {
            ErrorReporting.ErrorLogger.ReportNoStack(value);
        }
        internal static int GetStringLength(object text)
        {
            return ((string)text).Length;
        }

        #endregion
        internal static bool ConvertFlag(bool value)
        {
            return BinderServices.SolidWorksSessionManager.ICYk02BvQBs(value);
        }

        internal static object GetParentForm(object control)
        {
            return ((Control)control).FindForm();
        }

        internal static void ApplyFormState(object form, bool state)
        {
            AppHelpers.ShellHelper.SetTopMost(form, state);
        }

        internal static object GetSubdirectories(object directory)
        {
            return ((System.IO.DirectoryInfo)directory).GetDirectories();
        }

        internal static object GetFilesByPattern(object directory, object pattern)
        {
            return ((System.IO.DirectoryInfo)directory).GetFiles((string)pattern);
        }

        internal static object GetFullName(object entry)
        {
            return ((System.IO.FileSystemInfo)entry).FullName;
        }

        internal static int GetListCount(object list)
        {
            return ((System.Collections.Generic.List<string>)list).Count;
        }

        internal static object GetAsciiEncoding()
        {
            return System.Text.Encoding.ASCII;
        }

        internal static object TrimStartChars(object text, object chars)
        {
            return ((string)text).TrimStart((char[])chars);
        }

        internal static object TrimEndChars(object text, object chars)
        {
            return ((string)text).TrimEnd((char[])chars);
        }
        internal static object ReplaceText(object text, object oldValue, object newValue)
        {
            return ((string)text).Replace((string)oldValue, (string)newValue);
        }

        internal static object SplitText(object text, object separators)
        {
            return ((string)text).Split((char[])separators);
        }
        internal static double ParseDouble(object text)
        {
            return System.Convert.ToDouble((string)text);
        }
        internal static object ToDoubleArray(object list)
        {
            return ((System.Collections.Generic.List<double>)list).ToArray();
        }
        internal static System.Type ToSystemType(System.RuntimeTypeHandle handle)
        {
            return System.Type.GetTypeFromHandle(handle);
        }

        internal static object CreateConvertBinder(Microsoft.CSharp.RuntimeBinder.CSharpBinderFlags flags, System.Type targetType, System.Type context)
        {
            return Microsoft.CSharp.RuntimeBinder.Binder.Convert(flags, targetType, context);
        }

        internal static int CountBodyFaces(object body)
        {
            return ((SolidWorks.Interop.sldworks.IBody2)body).GetFaceCount();
        }

        internal static double GetFaceArea(object face)
        {
            return ((SolidWorks.Interop.sldworks.IFace2)face).GetArea();
        }

        internal static double MaxOf(double first, double second)
        {
            return System.Math.Max(first, second);
        }
        internal static object GetExceptionMessage(object exception)
        {
            return ((System.Exception)exception).Message;
        }
        internal static void LogError(object message)
        {
            ErrorReporting.ErrorLogger.Report(message);
        }
        internal static void DisposeObject(object disposable)
        {
            ((System.IDisposable)disposable).Dispose();
        }

        internal static void SuspendControlLayout(object control)
        {
            ((System.Windows.Forms.Control)control).SuspendLayout();
        }

        internal static void SetBackColor(object control, System.Drawing.Color color)
        {
            ((System.Windows.Forms.Control)control).BackColor = color;
        }

        internal static void SetFlatStyle(object button, System.Windows.Forms.FlatStyle style)
        {
            ((System.Windows.Forms.ButtonBase)button).FlatStyle = style;
        }

        internal static void SetLocation(object control, System.Drawing.Point location)
        {
            ((System.Windows.Forms.Control)control).Location = location;
        }

        internal static void SetControlName(object control, object name)
        {
            ((System.Windows.Forms.Control)control).Name = (string)name;
        }

        internal static void SetSize(object control, System.Drawing.Size size)
        {
            ((System.Windows.Forms.Control)control).Size = size;
        }

        internal static void SetTabIndex(object control, int index)
        {
            ((System.Windows.Forms.Control)control).TabIndex = index;
        }

        internal static void SetText(object control, object text)
        {
            ((System.Windows.Forms.Control)control).Text = (string)text;
        }

        internal static void SetUseVisualStyleBackColor(object button, bool value)
        {
            ((System.Windows.Forms.ButtonBase)button).UseVisualStyleBackColor = value;
        }

        internal static void AddClickHandler(object control, object handler)
        {
            ((System.Windows.Forms.Control)control).Click += (System.EventHandler)handler;
        }

        internal static void SetAutoSize(object control, bool value)
        {
            ((System.Windows.Forms.Control)control).AutoSize = value;
        }

        internal static System.Drawing.Color GetRedColor()
        {
            return System.Drawing.Color.Red;
        }

        internal static void SetForeColor(object control, System.Drawing.Color color)
        {
            ((System.Windows.Forms.Control)control).ForeColor = color;
        }

        internal static void SetAutoScaleDimensions(object container, System.Drawing.SizeF dimensions)
        {
            ((System.Windows.Forms.ContainerControl)container).AutoScaleDimensions = dimensions;
        }

        internal static void SetAutoScaleMode(object container, System.Windows.Forms.AutoScaleMode mode)
        {
            ((System.Windows.Forms.ContainerControl)container).AutoScaleMode = mode;
        }

        internal static void SetClientSize(object form, System.Drawing.Size size)
        {
            ((System.Windows.Forms.Form)form).ClientSize = size;
        }

        internal static object GetControls(object control)
        {
            return ((System.Windows.Forms.Control)control).Controls;
        }

        internal static void AddControl(object collection, object control)
        {
            ((System.Windows.Forms.Control.ControlCollection)collection).Add((System.Windows.Forms.Control)control);
        }

        internal static void SetMaximizeBox(object form, bool value)
        {
            ((System.Windows.Forms.Form)form).MaximizeBox = value;
        }

        internal static void SetComponentName(object control, object name)
        {
            ((System.Windows.Forms.Control)control).Name = (string)name;
        }

        internal static void SetShowIcon(object form, bool value)
        {
            ((System.Windows.Forms.Form)form).ShowIcon = value;
        }

        internal static void SetStartPosition(object form, System.Windows.Forms.FormStartPosition position)
        {
            ((System.Windows.Forms.Form)form).StartPosition = position;
        }

        internal static void AddFormClosingHandler(object form, object handler)
        {
            ((System.Windows.Forms.Form)form).FormClosing += (System.Windows.Forms.FormClosingEventHandler)handler;
        }

        internal static void AddLoadHandler(object form, object handler)
        {
            ((System.Windows.Forms.Form)form).Load += (System.EventHandler)handler;
        }

        internal static void ResumeControlLayout(object control, bool performLayout)
        {
            ((System.Windows.Forms.Control)control).ResumeLayout(performLayout);
        }

        internal static void PerformControlLayout(object control)
        {
            ((System.Windows.Forms.Control)control).PerformLayout();
        }
    }
}
