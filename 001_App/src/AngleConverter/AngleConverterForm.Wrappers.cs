/*
 * Holds the form's fields and a set of static one-line helpers that take controls, values and
 * handlers typed as object. Each helper casts its arguments to the Windows Forms type and then
 * reads or writes one property, method or event. The handlers call these helpers rather than
 * touching controls directly, so passing an object of the wrong type throws InvalidCastException
 * at the call. Resource strings come from StringResources.StringTable by numeric id, and the
 * static constructor runs the embedded resource loader's initialization before any instance is
 * built.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Ephemeris;

namespace AngleConverter
{
    internal partial class AngleConverterForm : Form
    {
        /// <summary>
        /// Control and resource fields are typed object, so their real types are checked only by
        /// each helper's cast at run time.
        /// </summary>
        private object resourceString1;
        private object resourceString2;
        private object resourceString3;
        private object resourceString4;
        private object resourceString5;
        private object resourceString6;
        private object resourceString7;
        private object components;
        private object control1;
        private object valueTextBox;
        private object radiansTextBox;
        private object degreesTextBox;
        private object valueRadioButton;
        private object radiansRadioButton;
        private object degreesRadioButton;
        private object control2;
        private object control3;
        private object control4;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Managed components are released only on an explicit Dispose call, not during
            // finalization, and a null components is skipped.
            if (disposing && (components != null))
            {
                DisposeObject(components);
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The seven resource strings are fetched before InitializeComponent, so they are already
        /// set while it runs.
        /// </summary>
        internal AngleConverterForm()
        {
            resourceString5 = GetResourceObject(174402);
            resourceString1 = GetResourceObject(227598);
            resourceString2 = GetResourceObject(227650);
            resourceString3 = GetResourceObject(227702);
            resourceString4 = GetResourceObject(227730);
            resourceString6 = GetResourceObject(227758);
            resourceString7 = GetResourceObject(192936);
            InitializeComponent();
        }

        /// <summary>
        /// The runtime runs this once, before the first instance is created or any static member is
        /// used. The embedded resource loader is therefore initialized before any GetResourceObject
        /// call.
        /// </summary>
        static AngleConverterForm()
        {
            InitializeStaticResources();
        }

        internal static void DisposeObject(object value)
        {
            ((IDisposable)value).Dispose();
        }

        internal static void SuspendControlLayout(object control)
        {
            ((Control)control).SuspendLayout();
        }

        internal static void SetAnchor(object control, AnchorStyles value)
        {
            ((Control)control).Anchor = value;
        }

        internal static void SetBackColor(object control, Color value)
        {
            ((Control)control).BackColor = value;
        }

        internal static void SetButtonFlatStyle(object control, FlatStyle value)
        {
            ((ButtonBase)control).FlatStyle = value;
        }

        internal static void SetLocation(object control, Point value)
        {
            ((Control)control).Location = value;
        }

        /// <summary>
        /// Looks up a string by numeric id and returns it as object. SetText and SetControlName
        /// cast it back to string.
        /// </summary>
        internal static object GetResourceObject(int id)
        {
            return StringResources.StringTable.GetString(id);
        }

        /// <summary>
        /// SetControlName and SetDisplayName both write Name. A value that is not a string or null
        /// fails the cast.
        /// </summary>
        internal static void SetControlName(object control, object value)
        {
            ((Control)control).Name = (string)value;
        }

        internal static void SetSize(object control, Size value)
        {
            ((Control)control).Size = value;
        }

        internal static void SetTabIndex(object control, int value)
        {
            ((Control)control).TabIndex = value;
        }

        internal static void SetText(object control, object value)
        {
            ((Control)control).Text = (string)value;
        }

        internal static void SetUseVisualStyleBackColor(object control, bool value)
        {
            ((ButtonBase)control).UseVisualStyleBackColor = value;
        }

        /// <summary>
        /// The handler must be an EventHandler delegate; any other delegate type fails the cast
        /// before anything is subscribed.
        /// </summary>
        internal static void AddClickHandler(object control, object handler)
        {
            ((Control)control).Click += (EventHandler)handler;
        }

        internal static void SetBorderStyle(object control, BorderStyle value)
        {
            ((TextBoxBase)control).BorderStyle = value;
        }

        internal static void AddCheckedChangedHandler(object control, object handler)
        {
            ((RadioButton)control).CheckedChanged += (EventHandler)handler;
        }

        internal static void SetAutoSize(object control, bool value)
        {
            ((Control)control).AutoSize = value;
        }

        internal static void SetAutoScaleDimensions(object control, SizeF value)
        {
            ((ContainerControl)control).AutoScaleDimensions = value;
        }

        internal static void SetAutoScaleMode(object control, AutoScaleMode value)
        {
            ((ContainerControl)control).AutoScaleMode = value;
        }

        internal static void SetClientSize(object form, Size value)
        {
            ((Form)form).ClientSize = value;
        }

        /// <summary>
        /// Returns the child collection as object, so AddControl can cast it back to
        /// Control.ControlCollection and add to it.
        /// </summary>
        internal static object GetControls(object control)
        {
            return ((Control)control).Controls;
        }

        internal static void AddControl(object controls, object control)
        {
            ((Control.ControlCollection)controls).Add((Control)control);
        }

        internal static void SetFormBorderStyle(object form, FormBorderStyle value)
        {
            ((Form)form).FormBorderStyle = value;
        }

        internal static void SetMaximizeBox(object form, bool value)
        {
            ((Form)form).MaximizeBox = value;
        }

        internal static void SetMinimizeBox(object form, bool value)
        {
            ((Form)form).MinimizeBox = value;
        }

        internal static void SetDisplayName(object control, object value)
        {
            ((Control)control).Name = (string)value;
        }

        internal static void SetShowIcon(object form, bool value)
        {
            ((Form)form).ShowIcon = value;
        }

        internal static void SetStartPosition(object form, FormStartPosition value)
        {
            ((Form)form).StartPosition = value;
        }

        internal static void SetTag(object control, object value)
        {
            ((Control)control).Tag = value;
        }

        internal static void AddLoadHandler(object form, object handler)
        {
            ((Form)form).Load += (EventHandler)handler;
        }

        internal static void ResumeControlLayout(object control, bool performLayout)
        {
            ((Control)control).ResumeLayout(performLayout);
        }

        internal static void PerformControlLayout(object control)
        {
            ((Control)control).PerformLayout();
        }

        internal static object GetText(object control)
        {
            return ((Control)control).Text;
        }

        /// <summary>
        /// Compares string contents with ordinal ==, so case matters and null differs from an empty
        /// string.
        /// </summary>
        internal static bool IsTextEqual(object first, object second)
        {
            return (string)first == (string)second;
        }

        internal static void SetChecked(object control, bool value)
        {
            ((RadioButton)control).Checked = value;
        }

        internal static object GetParentForm(object control)
        {
            return ((Control)control).FindForm();
        }

        internal static void SetControlEnabledState(object form, bool value)
        {
            ProcessMonitor.Utilities.AppMonitor.SetEnabledState(form, value);
        }

        internal static bool IsRadioChecked(object control)
        {
            return ((RadioButton)control).Checked;
        }

        internal static double ParseDouble(object text)
        {
            return Convert.ToDouble((string)text);
        }

        /// <summary>
        /// Math.Round with digits rounds midpoints to even by default. Digits outside 0 to 15 throw
        /// ArgumentOutOfRangeException; callers pass 8.
        /// </summary>
        internal static double RoundValue(double value, int digits)
        {
            return Math.Round(value, digits);
        }

        /// <summary>
        /// Formats with the current culture, the same culture ParseDouble reads with, so text
        /// written here parses back on the same system.
        /// </summary>
        internal static object FormatNumber(double value)
        {
            return Convert.ToString(value);
        }

        /// <summary>
        /// Returns TanResidualInDegrees of the value with the inDegrees flag passed through. No
        /// rounding happens here; Calculate rounds afterwards through RoundValue.
        /// </summary>
        internal static double ConvertAngleWithRounding(object calculator, double value, bool inDegrees)
        {
            return ((OrbitCalculator)calculator).TanResidualInDegrees(value, inDegrees);
        }

        /// <summary>
        /// Calculate treats the returned root as radians and derives degrees from it.
        /// </summary>
        internal static double ConvertAngleValue(object calculator, double value)
        {
            return ((OrbitCalculator)calculator).FindTangentRoot(value);
        }

        internal static object GetExceptionMessage(object exception)
        {
            return ((Exception)exception).Message;
        }

        /// <summary>
        /// Focus returns false when the control cannot take focus, such as when it is hidden or
        /// disabled; the handlers ignore this result.
        /// </summary>
        internal static bool FocusControl(object control)
        {
            return ((Control)control).Focus();
        }

        internal static void InitializeStaticResources()
        {
            EmbeddedResources.EmbeddedResourceLoader.EnsureInitialized();
        }
    }
}
