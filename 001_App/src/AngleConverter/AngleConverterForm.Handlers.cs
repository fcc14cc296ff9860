/*
 * Handles the converter window's events. Three radio buttons choose whether the degrees, radians
 * or value text box is the input, and Calculate reads that box and fills in the other two. Degrees
 * and radians convert into each other directly through PI. The value box is linked to an angle
 * through OrbitCalculator's TanResidualInDegrees and FindTangentRoot. The radio and select
 * handlers move focus to the box that matches the chosen input.
 */
using System;
using System.Windows.Forms;
using Ephemeris;
using static System.Math;

namespace AngleConverter
{
    partial class AngleConverterForm
    {
        /// <summary>
        /// When the value box starts empty, the degrees box gets a resource string, degrees becomes
        /// the input and one calculation runs. In every case the form found from this control,
        /// which for a form is the form itself, is then passed with false to the monitor's
        /// SetEnabledState.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void AngleConverterForm_Load(object sender, System.EventArgs e)
        {
            if (IsTextEqual(GetText(valueTextBox), ""))
            {
                SetText(degreesTextBox, GetResourceObject(11062));
                SetChecked(degreesRadioButton, true);
                Calculate();
            }
            SetControlEnabledState(GetParentForm(this), false);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void CalculateButton_Click(object sender, System.EventArgs e)
        {
            Calculate();
        }

        /// <summary>
        /// Only the box whose radio button is checked is read, so the checked button sets the
        /// direction; with none checked, nothing changes. Each output is rounded to 8 decimals
        /// before formatting; for example, 180 degrees gives radians PI rounded, 3.14159265.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void Calculate()
        {
            double x = 0;
            OrbitCalculator DJ = new OrbitCalculator();
            try
            {
                if (IsRadioChecked(degreesRadioButton))
                {
                    x = ParseDouble(GetText(degreesTextBox));
                    SetText(radiansTextBox, FormatNumber(RoundValue(x * PI / 180, 8)));
                    // The calculator gets the unrounded degrees and true, while the radians box
                    // shows only the rounded conversion.
                    x = ConvertAngleWithRounding(DJ, x, true);
                    SetText(valueTextBox, FormatNumber(RoundValue(x, 8)));
                }
                else if (IsRadioChecked(radiansRadioButton))
                {
                    x = ParseDouble(GetText(radiansTextBox));
                    SetText(degreesTextBox, FormatNumber(RoundValue(x * 180 / PI, 8)));
                    x = ConvertAngleWithRounding(DJ, x, false);
                    SetText(valueTextBox, FormatNumber(RoundValue(x, 8)));
                }
                else if (IsRadioChecked(valueRadioButton))
                {
                    x = ConvertAngleValue(DJ, ParseDouble(GetText(valueTextBox)));
                    SetText(radiansTextBox, FormatNumber(RoundValue(x, 8)));
                    SetText(degreesTextBox, FormatNumber(RoundValue(x * 180 / PI, 8)));
                }
            }
            catch (Exception ex)
            {
                // A parse or calculator failure puts the exception message in the value box. Boxes
                // written before the failure, such as radians in the degrees branch, keep their
                // new text.
                SetText(valueTextBox, GetExceptionMessage(ex));
            }
        }


        /// <summary>
        /// CheckedChanged fires both when a button is checked and when it is unchecked, so the
        /// guard lets only the newly checked button focus its box.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void DegreesRadioButton_CheckedChanged(object sender, System.EventArgs e)
        {
            if (IsRadioChecked(degreesRadioButton)) FocusControl(degreesTextBox);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void RadiansRadioButton_CheckedChanged(object sender, System.EventArgs e)
        {
            if (IsRadioChecked(radiansRadioButton)) FocusControl(radiansTextBox);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void ValueRadioButton_CheckedChanged(object sender, System.EventArgs e)
        {
            if (IsRadioChecked(valueRadioButton)) FocusControl(valueTextBox);
        }

        /// <summary>
        /// A button that is already checked is left alone. Setting Checked raises CheckedChanged,
        /// whose handler also focuses the same box.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void SelectDegrees_Click(object sender, System.EventArgs e)
        {
            if (!IsRadioChecked(degreesRadioButton))
            {
                SetChecked(degreesRadioButton, true);
                FocusControl(degreesTextBox);
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void SelectRadians_Click(object sender, System.EventArgs e)
        {
            if (!IsRadioChecked(radiansRadioButton))
            {
                SetChecked(radiansRadioButton, true);
                FocusControl(radiansTextBox);
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void SelectValue_Click(object sender, System.EventArgs e)
        {
            if (!IsRadioChecked(valueRadioButton))
            {
                SetChecked(valueRadioButton, true);
                FocusControl(valueTextBox);
            }
        }
    }
}
