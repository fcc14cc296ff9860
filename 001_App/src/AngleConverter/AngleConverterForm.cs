/*
 * A small Windows Forms dialog converts an angle between degrees, radians and the value from the
 * solver's TanMinusAngle, with one radio button per text box choosing which box is the input.
 * Calculate reads the checked radio button, parses that box, and fills the other two boxes,
 * rounding each to 8 decimals. It runs when the form loads with an empty third box, and on each
 * button click. Clicking a text box checks its radio button, and checking a radio button moves
 * focus to its box. Every control is held in an object field and reached through one-line static
 * helpers that cast it to the WinForms type they need, so a field of the wrong type throws
 * InvalidCastException inside the helper.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.CompilerServices;

namespace AngleConverter
{
    internal partial class AngleConverterForm : Form
    {
        /// <summary>
        /// Seven resource-backed values, each filled by LoadResource in the constructor before the
        /// two setup calls that take the form run.
        /// </summary>
        private object resourceString1;
        private object resourceString2;
        private object resourceString3;
        private object resourceString4;
        private object resourceString5;
        private object resourceString6;
        private object resourceString7;
        /// <summary>
        /// Disposed in Dispose only when it is non-null; it and the controls below are typed as
        /// object and cast by the helpers.
        /// </summary>
        private object components;
        private object calculateButton;
        private object involuteTextBox;
        private object radiansTextBox;
        private object degreesTextBox;
        private object involuteRadioButton;
        private object radiansRadioButton;
        private object degreesRadioButton;
        private object label1;
        private object label2;
        private object label3;
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal AngleConverterForm()
        {
            resourceString1 = LoadResource(114470);
            resourceString2 = LoadResource(296730);
            resourceString3 = LoadResource(296782);
            resourceString4 = LoadResource(296810);
            resourceString5 = LoadResource(296838);
            resourceString6 = LoadResource(296866);
            resourceString7 = LoadResource(123112);
            EWucdAlp1Txd5S7Ea1Xt(this);
            nNRka7o73b1();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void AngleConverterForm_Load(object sender, EventArgs e)
        {
            // Only when the third box's text equals the empty literal (an ordinal string
            // comparison) does the form seed the degrees box from a resource string, select
            // degrees and compute. If that box already holds text, every box is left as it was.
            if (AreStringsEqual(GetText(involuteTextBox), ""))
            {
                SetText(degreesTextBox, LoadResource(62582));
                // Setting Checked raises CheckedChanged when the value actually changes, which
                // moves focus to the degrees box before Calculate reads it.
                SetChecked(degreesRadioButton, true);
                Calculate();
            }
            // Runs on every load, whether the box was empty or not. It passes the owning form and
            // false on to SetFormEnabled.
            SetFormEnabled(GetParentForm(this), false);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void calculateButton_Click(object sender, EventArgs e)
        {
            Calculate();
        }

        /// <summary>
        /// Makes one solver per calculation and passes it to the static wrappers, so no solver
        /// state carries over between clicks.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void Calculate()
        {
            double value = default(double);
            Trajectories.TrajectorySolver solver = new Trajectories.TrajectorySolver();
            try
            {
                // Branches are tested in the order degrees, radians, third box. If none of them is
                // checked, no box changes.
                if (IsChecked(degreesRadioButton))
                {
                    value = ParseNumber(GetText(degreesTextBox));
                    // For example, 30 degrees gives 30·π/180 = 0.523598775..., which shows as
                    // 0.52359878.
                    SetText(radiansTextBox, FormatNumber(RoundValue(value * System.Math.PI / 180d, 8)));
                    // The unrounded input goes to the solver with isDegrees true, so the solver
                    // handles the unit itself. Only the displayed figures are rounded, never the
                    // value passed on.
                    value = ComputeTanMinusAngle(solver, value, true);
                    SetText(involuteTextBox, FormatNumber(RoundValue(value, 8)));
                }
                else if (IsChecked(radiansRadioButton))
                {
                    value = ParseNumber(GetText(radiansTextBox));
                    SetText(degreesTextBox, FormatNumber(RoundValue(value * 180d / System.Math.PI, 8)));
                    // Same call as the degrees branch but with isDegrees false, because the parsed
                    // value is already in radians.
                    value = ComputeTanMinusAngle(solver, value, false);
                    SetText(involuteTextBox, FormatNumber(RoundValue(value, 8)));
                }
                else if (IsChecked(involuteRadioButton))
                {
                    // SolveRoot turns the typed value into an angle, shown directly in the radians
                    // box and then converted to degrees. For example, a result of 0.5 shows
                    // 28.64788976 degrees.
                    value = CalculateValue(solver, ParseNumber(GetText(involuteTextBox)));
                    SetText(radiansTextBox, FormatNumber(RoundValue(value, 8)));
                    SetText(degreesTextBox, FormatNumber(RoundValue(value * 180d / System.Math.PI, 8)));
                }
            }
            catch (Exception ex)
            {
                // Any exception lands here, such as a FormatException from text that is not a
                // number in the current culture. Its message overwrites the third box even when
                // that box was the input, and boxes already written earlier in the try keep their
                // new values.
                SetText(involuteTextBox, GetExceptionMessage(ex));
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void degreesRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            // Moves focus only on the change to checked, not on the matching uncheck, which fires
            // the same event.
            if (IsChecked(degreesRadioButton))
            {
                FocusControl(degreesTextBox);
            }            
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void radiansRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            if (IsChecked(radiansRadioButton))
            {
                FocusControl(radiansTextBox);
            }            
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void involuteRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            if (IsChecked(involuteRadioButton))
            {
                FocusControl(involuteTextBox);
            }            
        }

        /// <summary>
        /// Clicking a box that is not the current input checks its radio button and focuses the
        /// box; the CheckedChanged handler also focuses it, so focus is requested twice. Clicking
        /// the box that is already the input does nothing.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void degreesTextBox_Click(object sender, EventArgs e)
        {
            if (!IsChecked(degreesRadioButton))
            {
                SetChecked(degreesRadioButton, true);
                FocusControl(degreesTextBox);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void radiansTextBox_Click(object sender, EventArgs e)
        {
            if (!IsChecked(radiansRadioButton))
            {
                SetChecked(radiansRadioButton, true);
                FocusControl(radiansTextBox);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void involuteTextBox_Click(object sender, EventArgs e)
        {
            if (!IsChecked(involuteRadioButton))
            {
                SetChecked(involuteRadioButton, true);
                FocusControl(involuteTextBox);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void Dispose(bool disposing)
        {
            // Components are disposed only on an explicit dispose, not from a finalizer; the base
            // call always runs so the form's own handles are released.
            if (disposing && components != null)
            {
                DisposeObject(components);
            }
            base.Dispose(disposing);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        static AngleConverterForm()
        {
            InitializeConfiguration();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object LoadResource(int id)
        {
            // Returns whatever ResourceLookup.GetString yields for the id, typed as object;
            // callers cast it to string when they use it as text.
            return Resources.ResourceLookup.GetString(id);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetText(object control)
        {
            return ((Control)control).Text;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool AreStringsEqual(object left, object right)
        {
            // Casts both sides to string and uses string ==, which compares values ordinally, so a
            // non-string argument throws InvalidCastException.
            return (string)left == (string)right;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetText(object control, object text)
        {
            ((Control)control).Text = (string)text;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetChecked(object radioButton, bool value)
        {
            ((RadioButton)radioButton).Checked = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetParentForm(object control)
        {
            return ((Control)control).FindForm();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetFormEnabled(object form, bool value)
        {
            // Sets no Enabled property; it forwards the form and the flag to
            // ShellHelper.SetTopMost.
            AppHelpers.ShellHelper.SetTopMost(form, value);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsChecked(object radioButton)
        {
            return ((RadioButton)radioButton).Checked;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double ParseNumber(object text)
        {
            return System.Convert.ToDouble((string)text);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double RoundValue(double value, int digits)
        {
            // Math.Round with a digit count rounds halves to even, so 0.125 at 2 digits gives
            // 0.12. The digit count must be 0 to 15 or it throws.
            return System.Math.Round(value, digits);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object FormatNumber(double value)
        {
            // Formats with the current culture and no padding, so 0.5 shows as 0.5 rather than
            // 0.50000000.
            return System.Convert.ToString(value);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double ComputeTanMinusAngle(object solver, double angle, bool isDegrees)
        {
            // The isDegrees flag tells the solver which unit the angle is in; Calculate passes
            // true from the degrees branch and false from the radians branch.
            return ((Trajectories.TrajectorySolver)solver).TanMinusAngle(angle, isDegrees);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double CalculateValue(object solver, double value)
        {
            // The only inverse step in the form; any exception the solver throws reaches
            // Calculate's catch.
            return ((Trajectories.TrajectorySolver)solver).SolveRoot(value);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetExceptionMessage(object exception)
        {
            return ((Exception)exception).Message;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool FocusControl(object control)
        {
            // Returns false if the control cannot take focus; every caller here ignores the
            // result.
            return ((Control)control).Focus();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void DisposeObject(object disposable)
        {
            ((IDisposable)disposable).Dispose();
        }

        /// <summary>
        /// Pairs with ResumeControlLayout, and layout stays suspended until the matching resume
        /// call.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SuspendControlLayout(object control)
        {
            ((Control)control).SuspendLayout();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetAnchor(object control, AnchorStyles value)
        {
            ((Control)control).Anchor = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetBackColor(object control, Color value)
        {
            ((Control)control).BackColor = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetFlatStyle(object button, FlatStyle value)
        {
            ((ButtonBase)button).FlatStyle = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetLocation(object control, Point value)
        {
            ((Control)control).Location = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetName(object control, object value)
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
        internal static void SetUseVisualStyleBackColor(object button, bool value)
        {
            ((ButtonBase)button).UseVisualStyleBackColor = value;
        }

        /// <summary>
        /// The handler must be an EventHandler; anything else throws InvalidCastException in the
        /// cast before it is attached.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddClickHandler(object control, object handler)
        {
            ((Control)control).Click += (EventHandler)handler;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetBorderStyle(object textBox, BorderStyle value)
        {
            ((TextBoxBase)textBox).BorderStyle = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddCheckedChangedHandler(object radioButton, object handler)
        {
            ((RadioButton)radioButton).CheckedChanged += (EventHandler)handler;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetAutoSize(object control, bool value)
        {
            ((Control)control).AutoSize = value;
        }

        /// <summary>
        /// Only applies to ContainerControl types, such as this form.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetAutoScaleDimensions(object container, SizeF value)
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
        internal static object GetControls(object control)
        {
            // Returns the child collection typed as object; AddControl casts it back to
            // Control.ControlCollection.
            return ((Control)control).Controls;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddControl(object controls, object control)
        {
            ((Control.ControlCollection)controls).Add((Control)control);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetFormBorderStyle(object form, FormBorderStyle value)
        {
            ((Form)form).FormBorderStyle = value;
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

        /// <summary>
        /// Does the same assignment as SetName.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlName(object control, object value)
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

        /// <summary>
        /// Stores the value as is, with no cast, since Tag accepts any object.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetTag(object control, object value)
        {
            ((Control)control).Tag = value;
        }

        /// <summary>
        /// Adds the handler to Form.Load, which fires once, before the form is first shown.
        /// </summary>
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

        /// <summary>
        /// Forces an immediate layout pass, separate from the one ResumeControlLayout may run.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void PerformControlLayout(object control)
        {
            ((Control)control).PerformLayout();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void InitializeConfiguration()
        {
            // Called only from the static constructor in this class, so it runs once before the
            // form is first used.
            Startup5.StaticInitializer.Initialize();
        }
    }
}
