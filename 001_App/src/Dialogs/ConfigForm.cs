/*
 * A Windows Forms form built around an Orbital.OrbitSolver: the constructor fetches eleven
 * string-table entries, calls RegisterForm and InitializeComponent, then writes the solver's
 * Tolerance into TargetControl as text. Every field is typed object, and most static helpers cast
 * their arguments to the needed Forms or solver type when they are used. A mismatched type
 * therefore fails only at run time, with InvalidCastException. The static constructor calls
 * EmbeddedResourceLoader.EnsureInitialized before any instance exists. Numeric text leaves through
 * ToString and can come back through ParseDouble, and both depend on the current culture.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace Dialogs
{
    internal partial class ConfigForm : Form
    {
        /// <summary>
        /// The resourceText fields hold the objects returned by GetResource for fixed ids, assigned
        /// once in the constructor and not reassigned anywhere in this class.
        /// </summary>
        private object resourceText1;
        private object resourceText2;
        private object resourceText3;
        private object resourceText4;
        private object resourceText5;
        private object resourceText6;
        private object resourceText7;
        /// <summary>
        /// Dispose reaches this field through DisposeObject, so when it is non-null it must
        /// implement IDisposable.
        /// </summary>
        private object components;
        private object control1;
        private object control2;
        private object control3;
        private object control4;
        private object control5;
        /// <summary>
        /// SetText casts this field to Control when the constructor writes the tolerance, so it
        /// must hold a Control by then. It is internal, unlike most fields, so other types in the
        /// assembly can read it.
        /// </summary>
        internal object TargetControl;
        private object control6;
        internal object ScrollPanel;
        private object control7;
        private object control8;
        private object control9;
        private object resourceText8;
        private object resourceText9;
        private object resourceText10;
        private object resourceText11;
        /// <summary>
        /// Holds the constructor argument. GetSourceValue, GetSourceNumber and GetSourceCount cast
        /// their argument to Orbital.OrbitSolver, so this is the object they expect.
        /// </summary>
        private object model;

        /// <summary>
        /// Disposes components only when called with disposing true and components is non-null. The
        /// base Form cleanup runs on every path.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected override void Dispose(bool disposing)
        {
            // On the finalizer path (disposing false), components is left alone.
            if (disposing && components != null)
                DisposeObject(components);
            base.Dispose(disposing);
        }

        /// <summary>
        /// The resources are fetched first, then the form is registered, then InitializeComponent
        /// runs. The solver is read only after that, because TargetControl must already exist for
        /// SetText to cast it.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal ConfigForm(Orbital.OrbitSolver valuationModel)
        {
            // Each id maps to one field in the fixed order shown. Every field gets whatever
            // StringTable.GetString returns for its id.
            resourceText1 = GetResource(18560);
            resourceText2 = GetResource(18628);
            resourceText3 = GetResource(18680);
            resourceText4 = GetResource(18708);
            resourceText5 = GetResource(18760);
            resourceText6 = GetResource(18828);
            resourceText7 = GetResource(18896);
            resourceText8 = GetResource(18964);
            resourceText9 = GetResource(19032);
            resourceText10 = GetResource(19100);
            resourceText11 = GetResource(19128);
            RegisterForm(this);
            InitializeComponent();
            // The model is stored before the cast below, which assumes it is an Orbital.OrbitSolver. A
            // null argument makes the Tolerance read throw.
            model = valuationModel;
            // Tolerance is formatted with the current culture. For example, 0.001 shows as
            // "0.001", or as "0,001" under a comma-decimal culture. ParseDouble reads it back
            // under the same culture.
            SetText(TargetControl, ((Orbital.OrbitSolver)model).Tolerance.ToString());
        }

        /// <summary>
        /// A static constructor runs once, before the first instance is created. So
        /// EnsureInitialized has completed before the instance constructor's first GetResource
        /// call.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        static ConfigForm()
        {
            InitializeStatics();
        }
        /// <summary>
        /// Any object that is not IDisposable throws InvalidCastException here instead of being
        /// skipped.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void DisposeObject(object target)
        {
            ((System.IDisposable)target).Dispose();
        }

        /// <summary>
        /// Calls to this helper should be matched by ResumeControlLayout on the same control, so
        /// that layout resumes afterwards.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SuspendControlLayout(object control)
        {
            ((System.Windows.Forms.Control)control).SuspendLayout();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetAutoSize(object control, bool value)
        {
            ((System.Windows.Forms.Control)control).AutoSize = value;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetLocation(object control, Point value)
        {
            ((System.Windows.Forms.Control)control).Location = value;
        }

        /// <summary>
        /// Returns the string-table entry as object. SetText, SetName and the concat helpers cast
        /// it back to string when it is used.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetResource(int id)
        {
            return StringResources.StringTable.GetString(id);
        }

        /// <summary>
        /// The body is identical to SetControlName. Both cast the value to string, so a non-string
        /// value throws InvalidCastException.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetName(object control, object value)
        {
            ((System.Windows.Forms.Control)control).Name = (string)value;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetSize(object control, Size value)
        {
            ((System.Windows.Forms.Control)control).Size = value;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetTabIndex(object control, int value)
        {
            ((System.Windows.Forms.Control)control).TabIndex = value;
        }

        /// <summary>
        /// The value must be a string or null. Any other type throws InvalidCastException before
        /// the Text property is touched.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetText(object control, object value)
        {
            ((System.Windows.Forms.Control)control).Text = (string)value;
        }

        /// <summary>
        /// Only works on a Label or a subclass of it. Other controls throw InvalidCastException.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetLabelTextAlign(object label, ContentAlignment value)
        {
            ((System.Windows.Forms.Label)label).TextAlign = value;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetFont(object control, object value)
        {
            ((System.Windows.Forms.Control)control).Font = (Font)value;
        }

        /// <summary>
        /// Accepts any TextBoxBase, such as TextBox or RichTextBox. Other controls throw.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetReadOnly(object textBox, bool value)
        {
            ((System.Windows.Forms.TextBoxBase)textBox).ReadOnly = value;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetBackColor(object control, Color value)
        {
            ((System.Windows.Forms.Control)control).BackColor = value;
        }

        /// <summary>
        /// Accepts any ListControl, which includes both ComboBox and ListBox.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetFormattingEnabled(object listControl, bool value)
        {
            ((System.Windows.Forms.ListControl)listControl).FormattingEnabled = value;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetItemHeight(object comboBox, int value)
        {
            ((System.Windows.Forms.ComboBox)comboBox).ItemHeight = value;
        }

        /// <summary>
        /// Returns the ComboBox.ObjectCollection as object. AddItems expects exactly this
        /// collection type as its first argument.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetItems(object comboBox)
        {
            return ((System.Windows.Forms.ComboBox)comboBox).Items;
        }

        /// <summary>
        /// AddRange appends in array order. For example, items ["a"] plus ["b","c"] gives a, b, c.
        /// A null array throws ArgumentNullException, and a value that is not object[] throws
        /// InvalidCastException.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void AddItems(object items, object values)
        {
            ((System.Windows.Forms.ComboBox.ObjectCollection)items).AddRange((object[])values);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetAnchor(object control, AnchorStyles value)
        {
            ((System.Windows.Forms.Control)control).Anchor = value;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetDialogResult(object button, DialogResult value)
        {
            ((System.Windows.Forms.Button)button).DialogResult = value;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetFlatStyle(object button, FlatStyle value)
        {
            ((System.Windows.Forms.ButtonBase)button).FlatStyle = value;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetUseVisualStyleBackColor(object button, bool value)
        {
            ((System.Windows.Forms.ButtonBase)button).UseVisualStyleBackColor = value;
        }

        /// <summary>
        /// AutoScaleDimensions and AutoScaleMode together set how the container scales when the
        /// display's font or DPI differs from design time.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetAutoScaleDimensions(object container, SizeF value)
        {
            ((System.Windows.Forms.ContainerControl)container).AutoScaleDimensions = value;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetAutoScaleMode(object container, AutoScaleMode value)
        {
            ((System.Windows.Forms.ContainerControl)container).AutoScaleMode = value;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetClientSize(object form, Size value)
        {
            ((System.Windows.Forms.Form)form).ClientSize = value;
        }

        /// <summary>
        /// Returns the Control.ControlCollection as object, for use as the first argument of
        /// AddControl.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetControls(object control)
        {
            return ((System.Windows.Forms.Control)control).Controls;
        }

        /// <summary>
        /// Adding a control appends it to the collection and makes the owning control its parent.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void AddControl(object controls, object control)
        {
            ((System.Windows.Forms.Control.ControlCollection)controls).Add((System.Windows.Forms.Control)control);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetMaximizeBox(object form, bool value)
        {
            ((System.Windows.Forms.Form)form).MaximizeBox = value;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetControlName(object control, object value)
        {
            ((System.Windows.Forms.Control)control).Name = (string)value;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetShowIcon(object form, bool value)
        {
            ((System.Windows.Forms.Form)form).ShowIcon = value;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetShowInTaskbar(object form, bool value)
        {
            ((System.Windows.Forms.Form)form).ShowInTaskbar = value;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetStartPosition(object form, FormStartPosition value)
        {
            ((System.Windows.Forms.Form)form).StartPosition = value;
        }

        /// <summary>
        /// The handler must be a System.EventHandler. Because it uses +=, registering the same
        /// handler twice makes it run twice on Load.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void AddLoadHandler(object form, object handler)
        {
            ((System.Windows.Forms.Form)form).Load += (System.EventHandler)handler;
        }

        /// <summary>
        /// Ends a SuspendControlLayout. Passing true applies pending layout at once, and false
        /// defers it until the next layout pass.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void ResumeControlLayout(object control, bool performLayout)
        {
            ((System.Windows.Forms.Control)control).ResumeLayout(performLayout);
        }

        /// <summary>
        /// Forces a layout pass now, whether or not layout changes are pending.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void PerformControlLayout(object control)
        {
            ((System.Windows.Forms.Control)control).PerformLayout();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetSourceValue(object source)
        {
            // The source must be an Orbital.OrbitSolver, or the cast throws InvalidCastException. The
            // same rule applies to GetSourceNumber and GetSourceCount.
            return ((Orbital.OrbitSolver)source).GetPrimaryBody();
        }

        /// <summary>
        /// Returns the double from the solver's ComputeDistance unchanged.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static double GetSourceNumber(object source)
        {
            return ((Orbital.OrbitSolver)source).ComputeDistance();
        }

        /// <summary>
        /// Each element is turned into text with ToString, and null elements add nothing. For
        /// example, {"a", 3, null} gives "a3". A null array throws ArgumentNullException.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object ConcatObjects(object values)
        {
            return string.Concat((object[])values);
        }

        /// <summary>
        /// Returns the int from the solver's SolveIterations unchanged.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int GetSourceCount(object source)
        {
            return ((Orbital.OrbitSolver)source).SolveIterations();
        }

        /// <summary>
        /// Each argument must be a string or null. Nulls count as empty, so ("x", null, "y", "z")
        /// gives "xyz".
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object ConcatStrings(object first, object second, object third, object fourth)
        {
            return string.Concat((string)first, (string)second, (string)third, (string)fourth);
        }

        /// <summary>
        /// A negative input returns NaN instead of throwing. For example, 9 gives 3 and -1 gives
        /// NaN.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static double SquareRoot(double value)
        {
            return System.Math.Sqrt(value);
        }

        /// <summary>
        /// Math.Round rounds a midpoint to the even digit. For example, 0.125 with 2 digits gives
        /// 0.12, while 0.375 gives 0.38. Digits outside 0 to 15 throw ArgumentOutOfRangeException.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static double RoundValue(double value, int digits)
        {
            return System.Math.Round(value, digits);
        }

        /// <summary>
        /// Returns the control's Text as object. It is usually passed to ParseDouble or the concat
        /// helpers.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetText(object control)
        {
            return ((System.Windows.Forms.Control)control).Text;
        }

        /// <summary>
        /// Parsing uses the current culture, matching how the constructor formats Tolerance. A null
        /// string returns 0, and text that is not a number throws FormatException.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static double ParseDouble(object text)
        {
            return System.Convert.ToDouble((string)text);
        }

        /// <summary>
        /// Returns false when the control cannot take focus, for example when it is hidden or
        /// disabled, so callers can check the result.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool FocusControl(object control)
        {
            return ((System.Windows.Forms.Control)control).Focus();
        }

        /// <summary>
        /// Returns null when the control is not placed on any form.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object FindParentForm(object control)
        {
            return ((System.Windows.Forms.Control)control).FindForm();
        }

        /// <summary>
        /// Passes both arguments unchanged to AppMonitor.SetTopMost, and does nothing else with the
        /// flag.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void ApplyEnabledState(object target, bool enabled)
        {
            ProcessMonitor.Utilities.AppMonitor.SetTopMost(target, enabled);
        }

        /// <summary>
        /// Called only from the static constructor, so it runs once for this type.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void InitializeStatics()
        {
            EmbeddedResources.EmbeddedResourceLoader.EnsureInitialized();
        }
    }
}
